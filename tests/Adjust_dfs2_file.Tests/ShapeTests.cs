/*
 * Drives the tool's main form through its shape-file buttons, run-linked column lists and option
 * controls, then checks the resulting text boxes, list contents, selections, enabled states and
 * messages. Each test builds a Scenario of station sets in a temporary folder, creates a new Tool
 * inside Ui.Run, and invokes named handlers or sets controls directly. Loading files through the
 * point and polyline buttons fills per-run name, row-count, projection and column fields. The
 * tests also cover refusals, which leave the fields empty and add error messages.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvnoMex.Tests
{
    public class ShapeTests
    {
        /// <summary>
        /// Expected column names, in order, of each point file's attribute table; every column list
        /// of a loaded run should hold exactly these.
        /// </summary>
        private static readonly string[] Columns = { "Id", "Name", "MAE", "Data_type", "Layer" };

        [Fact]
        public void LoadPointFile_FillsNameRowsProjectionAndColumnsWithDefaults()
        {
            Ui.Run(() =>
            {
                // Run 1 gets two stations, so its row count should read "2"; the Data.Utm32
                // projection should show up as the UTM zone text.
                Scenario s = new Scenario(new[] { new Station("P1", 1, 1, 2), new Station("P2", 3, 2, 1) }, new[] { new Station("P1", 1, 1, 1) }, prj: Data.Utm32);
                Tool tool = new Tool();
                tool.Call("button_ShpFileIn1_Click", s.Shp1);
                Assert.Equal("run1.shp", tool.Text("textBox_ShpNameIn1"));
                Assert.Equal("WGS_1984_UTM_Zone_32N", tool.Text("textBox_ShpProjIn1"));
                Assert.Equal("2", tool.Text("textBox_ShpRowsIn1"));
                foreach (string list in new[] { "comboBox_IDs1", "comboBox_Stats1", "comboBox_Exclude1", "comboBox_Exclude2" })
                {
                    // Loading run 1 also fills both exclusion lists with the same columns as its
                    // ID and statistics lists.
                    Assert.Equal(Columns, tool.Combo(list).Items.Cast<string>());
                }
                // Default selections follow from the column order: IDs takes Name, Stats takes
                // MAE, Exclude1 takes Data_type and Exclude2 takes Layer.
                Assert.Equal(new[] { "Name", "MAE", "Data_type", "Layer" },
                    new[] { "comboBox_IDs1", "comboBox_Stats1", "comboBox_Exclude1", "comboBox_Exclude2" }.Select(c => tool.Combo(c).SelectedItem));
                Assert.Empty(tool.Messages);
            });
        }

        [Fact]
        public void PointFile_IsRefused_WhenUsedByAnotherRun_OfAnotherType_OrUnreadable_AndAMissingFileOnlyCancels()
        {
            Ui.Run(() =>
            {
                Scenario s = new Scenario(new[] { new Station("P1", 1, 1, 2) }, new[] { new Station("P1", 1, 1, 1) }, new[] { new Station("P1", 1, 1, 1) });
                string lines = Data.Lines(s.Dir, "lines", ("L1", new double[] { 0, 0, 10, 10 }));
                string broken = Path.Combine(s.Dir, "broken.shp");
                File.WriteAllText(broken, "not a shape file");
                Tool tool = new Tool();
                tool.Call("button_ShpFileIn1_Click", s.Shp1);

                // Five attempts give four messages, traced in order: run 1's file reused for run 2
                // and for run 3 gives two "different for each run" errors, the line file gives the
                // type error, the unparsable file gives the open error, and the nonexistent path
                // adds nothing.
                tool.Call("button_ShpFileIn2_Click", s.Shp1);
                tool.Call("button_ShpFileIn3_Click", s.Shp1);
                tool.Call("button_ShpFileIn2_Click", lines);
                tool.Call("button_ShpFileIn3_Click", broken);
                tool.Call("button_ShpFileIn2_Click", Path.Combine(s.Dir, "missing.shp"));
                // Carriage returns are stripped so the expected texts compare with plain \n line
                // breaks.
                Assert.Equal(new[]
                {
                    "Error Message: Shape files need to be different for each run .",
                    "Error Message: Shape files need to be different for each run .",
                    "Error Message: Shape file of type Line\nPlease select a POINT shape file.",
                    "Error Message: Unable to open shape file."
                }, tool.Messages.Select(m => m.Replace("\r", "")));
                // Every refused load leaves runs 2 and 3 with empty name and row fields.
                foreach (string field in new[] { "textBox_ShpNameIn2", "textBox_ShpRowsIn2", "textBox_ShpNameIn3", "textBox_ShpRowsIn3" })
                {
                    Assert.Equal("", tool.Text(field));
                }
                // Run 2's ID list stays empty because none of its loads succeeded.
                Assert.Empty(tool.Combo("comboBox_IDs2").Items);
            });
        }

        [Fact]
        public void LoadPolylineFile_FillsItsIdList_AndAPointFileIsRefused()
        {
            Ui.Run(() =>
            {
                Scenario s = new Scenario(new[] { new Station("P1", 1, 1, 2) }, new[] { new Station("P1", 1, 1, 1) });
                // Two polylines, one with two vertices and one with three, so the polyline row
                // count should read "2".
                string lines = Data.Lines(s.Dir, "lines", ("L1", new double[] { 0, 0, 10, 10 }), ("L2", new double[] { 0, 0, 10, 10, 20, 0 }));
                Tool tool = new Tool();
                // The polyline group is usable only after its check box is ticked.
                tool.Get<CheckBox>("checkBox_Polyline").Checked = true;
                Assert.True(tool.Get<GroupBox>("groupBox_Polyline").Enabled);
                tool.Call("button_ShpFileInP_Click", lines);
                Assert.Equal("lines.shp", tool.Text("textBox_ShpNameInP"));
                Assert.Equal("2", tool.Text("textBox_ShpRowsInP"));
                // The polyline ID list holds only the Id and Name columns of the line file.
                Assert.Equal(new[] { "Id", "Name" }, tool.Combo("comboBox_IDsP").Items.Cast<string>());
                Assert.Empty(tool.Messages);

                // A point file in the polyline slot is refused, and the earlier polyline name and
                // IDs are cleared.
                tool.Call("button_ShpFileInP_Click", s.Shp2);
                Assert.Equal(new[] { "Error Message: Shape file of type Point\nPlease select a POLYLINE shape file." }, tool.Messages.Select(m => m.Replace("\r", "")));
                Assert.Equal("", tool.Text("textBox_ShpNameInP"));
                Assert.Empty(tool.Combo("comboBox_IDsP").Items);
            });
        }

        [Fact]
        public void ChoosingAColumnOrItemInOneRun_SelectsTheSameNameInTheOthers()
        {
            Ui.Run(() =>
            {
                Scenario s = new Scenario(new[] { new Station("P1", 1, 1, 2) }, new[] { new Station("P1", 1, 1, 1) });
                string lines = Data.Lines(s.Dir, "lines", ("L1", new double[] { 0, 0, 10, 10 }));
                Tool tool = new Tool();
                tool.Get<CheckBox>("checkBox_Polyline").Checked = true;
                tool.Load(s);
                tool.Call("button_ShpFileInP_Click", lines);
                // The polyline ID list starts on Name, the same column the point runs select by
                // default.
                Assert.Equal("Name", tool.Combo("comboBox_IDsP").SelectedItem);
                // Picking a column in run 1 moves runs 2 and the polyline list to the same name.
                tool.Combo("comboBox_IDs1").SelectedItem = "Id";
                Assert.Equal("Id", tool.Combo("comboBox_IDs2").SelectedItem);
                Assert.Equal("Id", tool.Combo("comboBox_IDsP").SelectedItem);
                // Linking works in both directions: a change in run 2 moves run 1 as well.
                tool.Combo("comboBox_IDs2").SelectedItem = "MAE";
                Assert.Equal("MAE", tool.Combo("comboBox_IDs1").SelectedItem);
                tool.Combo("comboBox_Stats2").SelectedItem = "Layer";
                Assert.Equal("Layer", tool.Combo("comboBox_Stats1").SelectedItem);
                // Item lists are linked by name too, not just column lists.
                tool.Combo("comboBox_Items1").SelectedItem = "Sy";
                Assert.Equal("Sy", tool.Combo("comboBox_Items2").SelectedItem);
            });
        }

        [Fact]
        public void Options_EnableRun3_ShowExtrapolationWhereItApplies_AndEnableExclusionFields()
        {
            Ui.Run(() =>
            {
                Tool tool = new Tool();
                tool.Get<TabControl>("tabControl1").SelectedTab = tool.Get<TabPage>("tabPageOp");
                CheckBox extrapolation = tool.Get<CheckBox>("checkBox_Extrapolation");
                // With the default number of runs, run 3 is disabled and the extrapolation option
                // is hidden.
                Assert.False(tool.Get<GroupBox>("groupBox_ShpIn3").Enabled);
                Assert.False(extrapolation.Visible);

                // Adjustment index 0 shows the extrapolation box with the [0,1] interval.
                tool.Combo("comboBox_Adjustment").SelectedIndex = 0;
                Assert.True(extrapolation.Visible);
                Assert.Equal("% outside the interval [0,1]", tool.Text("label_Extrapolation"));
                extrapolation.Checked = true;
                // Switching to adjustment index 2 hides the box and also unchecks it, so a hidden
                // option cannot stay active.
                tool.Combo("comboBox_Adjustment").SelectedIndex = 2;
                Assert.False(extrapolation.Visible);
                Assert.False(extrapolation.Checked);

                // Choosing run-count index 1 enables run 3's shape and dfs2 groups, shows the
                // extrapolation box again and widens its interval to [-1,1].
                tool.Combo("comboBox_NumberOfRuns").SelectedIndex = 1;
                Assert.True(tool.Get<GroupBox>("groupBox_ShpIn3").Enabled);
                Assert.True(tool.Get<GroupBox>("groupBox_Dfs2In3").Enabled);
                Assert.True(extrapolation.Visible);
                Assert.Equal("% outside the interval [-1,1]", tool.Text("label_Extrapolation"));

                // Each exclusion's list and text fields stay disabled until its check box is
                // ticked; exclusion 2 has two text fields, a and b.
                Assert.False(tool.Combo("comboBox_Exclude1").Enabled);
                tool.Get<CheckBox>("checkBox_Exclude1").Checked = true;
                Assert.True(tool.Combo("comboBox_Exclude1").Enabled && tool.Get<TextBox>("textBox_Exclude1").Enabled);
                Assert.False(tool.Get<TextBox>("textBox_Exclude2a").Enabled);
                tool.Get<CheckBox>("checkBox_Exclude2").Checked = true;
                Assert.True(tool.Combo("comboBox_Exclude2").Enabled && tool.Get<TextBox>("textBox_Exclude2a").Enabled && tool.Get<TextBox>("textBox_Exclude2b").Enabled);
            });
        }
    }
}
