/*
 * Checks how the form loads dfs2 grids, including refusing unreadable files and grids whose cell
 * counts differ between runs. It also checks that a grid written through DFS2_2016r with a 50-cell
 * limit reads back with its header intact and its cells beyond the limit as the delete value.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvnoMex.Tests
{
    public class GridTests
    {
        [Fact]
        public void LoadGrid_FillsProjectionAndItems_AndAnUnreadableFileIsNotRead()
        {
            Ui.Run(() =>
            {
                string dir = Data.NewDir();
                Tool tool = new Tool();
                for (int run = 1; run <= 3; run++)
                {
                    // Each run's grid carries its own projection name and three items, so the text
                    // box and item list show which file each run button filled. The first item, K,
                    // is selected.
                    tool.Call("button_Dfs2FileIn" + run + "_Click", Data.Grid(dir, "run" + run + ".dfs2", 5, 4, "PROJ" + run, 1f, 2f, 3f));
                    Assert.Equal("PROJ" + run, tool.Text("textBox_Dfs2ProjIn" + run));
                    Assert.Equal(new object[] { "K", "Sy", "Extra" }, tool.Combo("comboBox_Items" + run).Items.Cast<object>());
                    Assert.Equal(0, tool.Combo("comboBox_Items" + run).SelectedIndex);
                }

                string broken = Path.Combine(dir, "broken.dfs2");
                File.WriteAllText(broken, "not a grid");
                // Loading a non-dfs2 file over run 1's good one clears the projection, the item
                // list and the name instead of keeping the earlier values.
                tool.Call("button_Dfs2FileIn1_Click", broken);
                Assert.Equal("", tool.Text("textBox_Dfs2ProjIn1"));
                Assert.Empty(tool.Combo("comboBox_Items1").Items);
                Assert.Equal("Input dfs2 file not read", tool.Get<ToolStripStatusLabel>("toolStripStatusLabel1").Text);
                // The refused name is cleared, so a later cancel doesn't take its header as read.
                Assert.Equal("", tool.Text("textBox_Dfs2NameIn1"));
                // A path that doesn't exist gets a status text that differs from the unreadable
                // case only by its final period.
                tool.Call("button_Dfs2FileIn1_Click", Path.Combine(dir, "missing.dfs2"));
                Assert.Equal("Input dfs2 file not read.", tool.Get<ToolStripStatusLabel>("toolStripStatusLabel1").Text);
            });
        }

        [Fact]
        public void GridsOfDifferentCellCounts_AreRefused_AndCreateStaysDisabled()
        {
            Ui.Run(() =>
            {
                Scenario s = new Scenario(new[] { new Station("P1", 1, 1, 2) }, new[] { new Station("P1", 1, 1, 1) });
                Tool tool = new Tool();
                tool.Call("button_ShpFileIn1_Click", s.Shp1);
                tool.Call("button_ShpFileIn2_Click", s.Shp2);
                tool.Call("button_Dfs2FileIn1_Click", s.Grid1);
                // Run 2's grid has 6 columns against run 1's 5. The refusal comes as a modal
                // error, and Create stays disabled.
                tool.Call("button_Dfs2FileIn2_Click", Data.Grid(s.Dir, "wide.dfs2", 6, 4, "NON-UTM", 3f, 0.2f));
                Assert.Equal(new[] { "Error Message: Error: Grid of the dfs2 files have to be same" }, tool.Messages);
                Assert.False(tool.Get<Button>("button_createDfs2").Enabled);

                // Loading a matching grid for run 2 is enough to enable Create again.
                tool.Call("button_Dfs2FileIn2_Click", s.Grid2);
                Assert.True(tool.Get<Button>("button_createDfs2").Enabled);
            });
        }

        [Fact]
        public void WrittenGrid_ReadsBack_AndAsATrialCellsPast50ReadBackAsNoData()
        {
            string dir = Data.NewDir();
            // 55 rows by 60 columns, so both the row limit and the column limit of 50 are crossed.
            DFS2_2016r grid = new DFS2_2016r
            {
                FileName = "written.dfs2", FilePath = dir, ProjName = "NON-UTM", Easting = 10, Northing = 20, Rotation = 5,
                nX = 60, nY = 55, dX = 25, dY = 30, NoDataValue = -99, nT = 1, nI = 1,
                NameI = new[] { "Weights" }, QuantityI = new[] { new EUM_2012r().GetQuantityFromDescription("fraction") },
                Values = new float[55, 60]
            };
            // Each value encodes its own position as row * 100 + column, so a misplaced cell would
            // show.
            for (int j = 0; j < 55; j++) for (int k = 0; k < 60; k++) grid.Values[j, k] = j * 100 + k;
            // The empty file is created first, and the builder's file is taken from it before any
            // values are written.
            Assert.True(grid.CreateEmptyFile("title", "tests"));
            grid.Dfs2File = grid.Builder.GetFile();
            // Only the first 50 rows and columns are written.
            grid.WriteMatrix(false, 50);
            // Closing ends writing before the same file is opened for reading.
            grid.Close();

            DFS2_2016r read = new DFS2_2016r { FileName = "written.dfs2", FilePath = dir };
            read.ReadHeader();
            Assert.True(read.OkHeader);
            Assert.Equal(new object[] { "NON-UTM", 10.0, 20.0, 5.0, 60, 55, 25f, 30f, -99f, 1, 1, "Weights" },
                new object[] { read.ProjName, read.Easting, read.Northing, read.Rotation, read.nX, read.nY, read.dX, read.dY, read.NoDataValue, read.nT, read.nI, read.ListI[0] });
            read.ReadMatrix();
            read.Close();
            for (int j = 0; j < 55; j++)
            {
                for (int k = 0; k < 60; k++)
                {
                    // Cells with a row or column of 50 or more read back as the delete value -99.
                    Assert.Equal(j < 50 && k < 50 ? j * 100 + k : -99f, read.Values[j, k]);
                }
            }
        }
    }
}
