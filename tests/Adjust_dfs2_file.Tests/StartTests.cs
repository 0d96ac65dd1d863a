/*
 * Checks the tool's start-up state, its About entry and how the folder lists steer the file
 * dialogs. Each test opens a fresh Tool inside Ui.Run and reads controls, recorded dialogs and
 * messages by name.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvnoMex.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_OpensTheWindowWithToolFolderSelectedAndCreateDisabled()
        {
            Ui.Run(() =>
            {
                Tool tool = new Tool();
                Assert.False(tool.Form.IsDisposed);
                Assert.Empty(tool.Messages);
                // Tab titles are compared exactly, including "Run3" without a space.
                Assert.Equal(new[] { "Run 1", "Run 2", "Run3", "Options" }, tool.Get<TabControl>("tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Equal("About", tool.Get<ToolStripMenuItem>("licenseToolStripMenuItem").Text);
                // All seven path lists, for shape, dfs2 and polyline inputs, start on the toolbox
                // folder given by Registration.
                string toolFolder = Registration.GetGartenixToolboxPath();
                foreach (string list in new[] { "comboBox_ShpPathIn1", "comboBox_ShpPathIn2", "comboBox_ShpPathIn3", "comboBox_Dfs2PathIn1", "comboBox_Dfs2PathIn2", "comboBox_Dfs2PathIn3", "comboBox_ShpPathInP" })
                {
                    Assert.Equal(toolFolder, tool.Combo(list).SelectedItem);
                }
                // Creating the output is disabled until inputs are loaded.
                Assert.False(tool.Get<Button>("button_createDfs2").Enabled);
            });
        }

        [Fact]
        public void About_ShowsTheToolAndATrial()
        {
            Ui.Run(() =>
            {
                Tool tool = new Tool();
                tool.Click("licenseToolStripMenuItem_Click");
                // About opens exactly one FormAbout dialog, and its text names the tool, its
                // purpose and a trial licence.
                Assert.IsType<FormAbout>(tool.Dialogs.Single());
                string text = tool.Messages.Single();
                Assert.Contains("Adjust_dfs2_file", text);
                Assert.Contains("Tool to adjust a dfs2 file based on MIKE SHE statistics", text);
                Assert.Contains("Trial version", text);
            });
        }

        [Fact]
        public void PathList_ChoosingAFolderOpensTheDialogThere()
        {
            Ui.Run(() =>
            {
                Scenario s = new Scenario(new[] { new Station("P1", 1, 1, 2) }, new[] { new Station("P1", 1, 1, 1) });
                Tool tool = new Tool();
                // Loading run 1's grid selects that grid's folder in other path lists, such as run
                // 2's shape list.
                tool.Call("button_Dfs2FileIn1_Click", s.Grid1);
                ComboBox paths = tool.Combo("comboBox_ShpPathIn2");
                Assert.Equal(s.Dir, paths.SelectedItem);
                // Picking a folder from the list opens exactly one shape dialog whose starting
                // directory is that folder.
                paths.SelectedItem = Registration.GetGartenixToolboxPath();
                OpenFileDialog dialog = tool.Get<OpenFileDialog>("openFileDialog_ShpFileIn");
                Assert.Single(tool.Dialogs);
                Assert.Equal(Registration.GetGartenixToolboxPath(), dialog.InitialDirectory);
            });
        }
    }
}
