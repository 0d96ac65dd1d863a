/*
 * Drives the adjustment form end to end. Each test builds a Scenario of station shapefiles and
 * constant-valued run grids, loads it through the Tool harness and clicks Create. It then reads
 * back the written grid, weights file, log and captured message boxes to check them. Every body
 * runs inside Ui.Run, so it executes on the shared UI thread, and any forms left open are disposed
 * afterwards. In the two-run cases run 1's K is 1 and run 2's is 3, so an output K of 1 + 2c means
 * a run choice of c at that cell.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;
using Xunit;

namespace EvnoMex.Tests
{
    public class CreateTests
    {
        /// <summary>
        /// Calls its action for every message the UI thread's loop pumps. Returning false leaves
        /// each message to be dispatched as usual, so the form still receives it.
        /// </summary>
        private sealed class EscapeFilter : IMessageFilter
        {
            private readonly Action _onMessage;

            public EscapeFilter(Action onMessage)
            {
                _onMessage = onMessage;
            }

            public bool PreFilterMessage(ref Message m)
            {
                _onMessage();
                return false;
            }
        }

        private const float Tol = 1e-4f;

        /// <summary>
        /// The log is named after run 1's adjusted output and sits in the scenario directory.
        /// </summary>
        private static string LogOf(Scenario s)
        {
            return File.ReadAllText(Path.Combine(s.Dir, "run1_adjusted.log"));
        }

        [Fact]
        public void Create_TwoRuns_SpreadsTheRunChoiceByInverseSquaredDistance_CopiesOtherItems_AndAsATrialSaves50x50()
        {
            Ui.Run(() =>
            {
                // Run 2 is better at P1 (choice 1), run 1 at P2 (choice 0); K is 1 in run 1, 3 in run 2.
                Scenario s = new Scenario(new[] { new Station("P1", 1, 1, 2), new Station("P2", 3, 2, 1) },
                                          new[] { new Station("P1", 1, 1, 1), new Station("P2", 3, 2, 2) }, nX: 55);
                Tool tool = new Tool();
                tool.Load(s);
                float[,] k = tool.Create(s);
                // k is indexed [row, column]. Cell (1,1) holds P1, where run 2 wins, so it takes
                // run 2's K of 3.
                Assert.Equal(3f, k[1, 1], 4);
                // P2 sits at column 3, row 2, where run 1 wins, so that cell keeps run 1's K of 1.
                Assert.Equal(1f, k[2, 3], 4);
                // Cell (1,2) lies 1 cell from P1 and sqrt(2) from P2: choice 1 / (1 + 1/2) = 2/3.
                Assert.Equal(1 + 2 * 2f / 3, k[1, 2], 4);
                // With 55 columns, column 52 is past the first 50 that a trial writes, so it holds
                // the delete value.
                Assert.Equal(Data.NoData, k[0, 52]);
                // Item 1 (Sy) is copied from run 1 unchanged as 0.1 up to column 49 and is
                // likewise cut off at column 50.
                float[,] sy = Data.ReadGrid(s.Output, 1);
                Assert.Equal(0.1f, sy[3, 49]);
                Assert.Equal(Data.NoData, sy[3, 50]);
                // The weights file stores the interpolated run choice itself, here the 2/3 of cell
                // (1,2).
                Assert.Equal(2f / 3, Data.ReadGrid(Path.Combine(s.Dir, "run1_adjusted_Weights.dfs2"), 0)[1, 2], 4);
                // The trial notice is the only modal box shown during the whole Create.
                Assert.Equal(new[] { "Trial version notification: Only the first 50x50 values were saved." }, tool.Messages);
                Assert.Contains("Successful attempt to create file run1_adjusted.dfs2", LogOf(s));
            });
        }

        [Fact]
        public void Create_TwoRuns_EachAdjustmentMode_AndExtrapolation()
        {
            Ui.Run(() =>
            {
                // Statistics (run 1, run 2) at A, B and C; a cell on a station takes its choice.
                Scenario s = new Scenario(new[] { new Station("A", 0, 0, -2), new Station("B", 4, 0, 1), new Station("C", 2, 3, -2) },
                                          new[] { new Station("A", 0, 0, 3), new Station("B", 4, 0, 2), new Station("C", 2, 3, -1) });
                Tool tool = new Tool();
                tool.Load(s);
                ComboBox mode = tool.Combo("comboBox_Adjustment");
                // Mode index 0 blends by the zero crossing of the two statistics.
                mode.SelectedIndex = 0;
                // Zero crossing -s1 / (s2 - s1): A 0.4, B -1 and C 2, clamped to [0,1].
                float[,] k = tool.Create(s);
                // Choices of 0.4, 0 and 1 give K = 1 + 2c: 1.8 at A (row 0, column 0), 1 at B
                // (column 4) and 3 at C (row 3, column 2).
                Assert.Equal(new[] { 1.8f, 1f, 3f }, new[] { k[0, 0], k[0, 4], k[3, 2] }.Select(v => (float)System.Math.Round(v, 4)));
                tool.Get<CheckBox>("checkBox_Extrapolation").Checked = true;
                k = tool.Create(s);
                // With extrapolation the choice leaves [0,1]. B's K of 0 and C's of 4 correspond
                // to choices of -0.5 and 1.5, so B's -1 and C's 2 are still held to half a run
                // beyond either end.
                Assert.Equal(new[] { 1.8f, 0f, 4f }, new[] { k[0, 0], k[0, 4], k[3, 2] }.Select(v => (float)System.Math.Round(v, 4)));
                mode.SelectedIndex = 1;
                k = tool.Create(s);
                // With these statistics mode 1 picks run 1 at each station, the lower statistic of
                // every pair, so K is 1 everywhere.
                Assert.Equal(new[] { 1f, 1f, 1f }, new[] { k[0, 0], k[0, 4], k[3, 2] });
                mode.SelectedIndex = 2;
                k = tool.Create(s);
                // Mode 2 picks run 2 at each station, the higher statistic of every pair, so K is
                // 3 everywhere.
                Assert.Equal(new[] { 3f, 3f, 3f }, new[] { k[0, 0], k[0, 4], k[3, 2] });
            });
        }

        [Fact]
        public void Create_ThreeRuns_EachAdjustmentMode()
        {
            // Per mode: statistics (run 1, run 2, run 3) at A and B, and K at their cells (runs give 1, 3, 5).
            var cases = new[]
            {
                new { Mode = 0, A = new[] { -1.0, 1, 2 }, B = new[] { 2.0, 3, 1 }, K = new[] { 2f, 5f } },
                new { Mode = 1, A = new[] { 2.0, 4, 1.5 }, B = new[] { 3.0, 2, 2 }, K = new[] { 1 + 4 * 5f / 6, 3f } },
                new { Mode = 2, A = new[] { 2.0, 1.5, 1 }, B = new[] { 1.0, 2, 3 }, K = new[] { 1 + 2 * 1f / 6, 5f } }
            };
            // Each case runs in its own Ui.Run, so it gets fresh files and a new form, and the
            // previous case's form has already been disposed.
            foreach (var c in cases)
            {
                Ui.Run(() =>
                {
                    // Run r's statistics for A and B come from index r of the case's arrays. A
                    // sits on cell (0,0) and B on column 4, row 3, the last cell of the default 5
                    // by 4 grid.
                    Station[][] runs = Enumerable.Range(0, 3).Select(r => new[] { new Station("A", 0, 0, c.A[r]), new Station("B", 4, 3, c.B[r]) }).ToArray();
                    Scenario s = new Scenario(runs[0], runs[1], runs[2]);
                    Tool tool = new Tool();
                    tool.Load(s);
                    tool.Combo("comboBox_Adjustment").SelectedIndex = c.Mode;
                    float[,] k = tool.Create(s);
                    Assert.Equal(c.K[0], k[0, 0], 4);
                    Assert.Equal(c.K[1], k[3, 4], 4);
                    // Only the header is read. Its first item name must record run 1 as choice 0,
                    // run 2 as 1 and run 3 as -1.
                    DFS2_2016r weights = new DFS2_2016r { FileName = "run1_adjusted_Weights.dfs2", FilePath = s.Dir };
                    weights.ReadHeader(true, false);
                    Assert.Equal("Run Choice; Run1=>0, Run2=>1, Run3=>-1", weights.ListI[0]);
                });
            }
        }

        [Fact]
        public void Create_ExcludesStationsByTextPrefixAndByValueRange()
        {
            Ui.Run(() =>
            {
                // P2's run-1 record has Data_type "Discharge q" and Layer 2, the attributes that
                // the two exclusion options test.
                Scenario s = new Scenario(new[] { new Station("P1", 1, 1, 2), new Station("P2", 3, 2, 1, "Discharge q", 2) },
                                          new[] { new Station("P1", 1, 1, 1), new Station("P2", 3, 2, 2) });
                Tool tool = new Tool();
                tool.Load(s);
                CheckBox byText = tool.Get<CheckBox>("checkBox_Exclude1");
                CheckBox byRange = tool.Get<CheckBox>("checkBox_Exclude2");
                byText.Checked = true;
                tool.Get<TextBox>("textBox_Exclude1").Text = "disch";
                // With P2 dropped only P1 remains, where run 2 wins, so P2's own cell also takes K
                // = 3. The lower-case "disch" matched "Discharge q", so the prefix test ignores
                // case.
                Assert.Equal(3f, tool.Create(s)[2, 3]);
                Assert.Contains("Point with Run 1 ID = 'P2' excluded by user, since field Data_type = Discharge q", LogOf(s));

                byText.Checked = false;
                byRange.Checked = true;
                // The range 2 to 3 contains P2's layer 2, which excludes P2 again with the same
                // effect.
                tool.Get<TextBox>("textBox_Exclude2a").Text = "2";
                tool.Get<TextBox>("textBox_Exclude2b").Text = "3";
                Assert.Equal(3f, tool.Create(s)[2, 3]);
                Assert.Contains("excluded by user, since field Layer = 2", LogOf(s));

                // An unparsable bound makes Create uncheck the range option and log it, so P2 is
                // kept and its cell returns to run 1's K of 1.
                tool.Get<TextBox>("textBox_Exclude2b").Text = "x";
                Assert.Equal(1f, tool.Create(s)[2, 3]);
                Assert.False(byRange.Checked);
                Assert.Contains("Error while parsing range = 2,x. Option dissabled.", LogOf(s));
            });
        }

        [Fact]
        public void Create_ReprojectsPointsAndPolylinesOfAnotherProjection_AndKeepsRun1PointsForTheNextCreate()
        {
            Ui.Run(() =>
            {
                CoordinateSystemFactory factory = new CoordinateSystemFactory();
                // Stations are placed by grid cell as usual and then moved into
                // longitude/latitude, so the tool has to reproject them into the grids' UTM
                // projection to find the same cells.
                MathTransform toLonLat = new CoordinateTransformationFactory().CreateFromCoordinateSystems(factory.CreateFromWkt(Data.Utm32), factory.CreateFromWkt(Data.Wgs84)).MathTransform;
                Station[] InLonLat(params Station[] stations)
                {
                    for (int i = 0; i < stations.Length; i++) toLonLat.Transform(ref stations[i].X, ref stations[i].Y);
                    return stations;
                }
                // The station shapefiles carry a WGS84 .prj, while the grids name the UTM
                // projection.
                Scenario s = new Scenario(InLonLat(new Station("P1", 1, 1, 2), new Station("P2", 3, 2, 1)),
                                          InLonLat(new Station("P1", 1, 1, 1), new Station("P2", 3, 2, 2)), gridProjection: Data.Utm32, prj: Data.Wgs84);
                Tool tool = new Tool();
                tool.Load(s);
                // The polyline file, loaded last, matches no station.
                tool.Get<CheckBox>("checkBox_Polyline").Checked = true;
                tool.Call("button_ShpFileInP_Click", Data.Lines(s.Dir, "lines", ("L1", new double[] { 9, 0, 9.1, 0.1 })));
                // Two Creates in a row must give the cells of the unprojected two-run test. The
                // second one would differ if the first had lost run 1's points or transformed them
                // twice.
                for (int create = 0; create < 2; create++)
                {
                    float[,] k = tool.Create(s);
                    Assert.Equal(3f, k[1, 1], 3);
                    Assert.Equal(1f, k[2, 3], 3);
                    Assert.Equal(1 + 2 * 2f / 3, k[1, 2], 3);
                }
                Assert.Empty(tool.Messages);
                Assert.Contains("Points reprojected to dfs projection", LogOf(s));

                // P2's polyline down column 3, in the stations' projection, is reprojected with them.
                double[] line = { 1350, 2050, 1350, 2350 };
                toLonLat.Transform(ref line[0], ref line[1]);
                toLonLat.Transform(ref line[2], ref line[3]);
                string lines = Data.Lines(s.Dir, "lonlat_lines", ("P2", line));
                // This time the .prj marks the line as WGS84, so it has to be reprojected along
                // with the stations.
                File.WriteAllText(Path.ChangeExtension(lines, ".prj"), Data.Wgs84);
                tool.Call("button_ShpFileInP_Click", lines);
                float[,] kLine = tool.Create(s);
                // Each cell the line crosses takes P2's choice, run 1, so rows 0 to 3 of column 3
                // hold K = 1.
                Assert.Equal(new[] { 1f, 1f, 1f, 1f }, Enumerable.Range(0, 4).Select(row => (float)Math.Round(kLine[row, 3], 3)));
                Assert.DoesNotContain("outside the grid area", LogOf(s));
            });
        }

        [Fact]
        public void Create_WithNoPointInsideTheGrid_WritesNothing_AndClosingEndsTheLogAndRecordsUsage()
        {
            Ui.Run(() =>
            {
                // Column 20 lies outside the 5-column grid, so no station falls inside it.
                Scenario s = new Scenario(new[] { new Station("P1", 20, 1, 2) }, new[] { new Station("P1", 20, 1, 1) });
                string usage = Path.Combine(Registration.GetGartenixToolboxPath(), "UsageTracking.txt");
                // Usage lines are counted before the form opens, since the file may already hold
                // lines from earlier tests.
                int nUsage = File.Exists(usage) ? File.ReadAllLines(usage).Length : 0;
                Tool tool = new Tool();
                tool.Load(s);
                // Create reports the empty point set in a single modal box and writes neither the
                // output nor the weights file.
                tool.Click("button_createDfs2_Click");
                Assert.Contains("Error Message: Error: Number of points inside the grid area = 0 out of a total of 1", tool.Messages.Single());
                Assert.False(File.Exists(s.Output));
                Assert.False(File.Exists(Path.Combine(s.Dir, "run1_adjusted_Weights.dfs2")));

                // Closing the form, not Create, ends the log with "Leaving ..." and appends one
                // usage line naming the tool.
                tool.Form.Close();
                string[] log = File.ReadAllLines(Path.Combine(s.Dir, "run1_adjusted.log"));
                Assert.Contains("No points to process =>  Processing aborted!", log);
                Assert.Equal("Leaving ...", log.Last().Trim());
                string[] usageLines = File.ReadAllLines(usage);
                Assert.Equal(nUsage + 1, usageLines.Length);
                Assert.Contains("Adjust_dfs2_file", usageLines.Last());
            });
        }

        [Fact]
        public void Unattended_FiveFiles_WriteTheOutputWithStationsExcludedAndPolylinesApplied_AndEndWithoutWindow()
        {
            Ui.Run(() =>
            {
                // P2's polyline runs down column 3; P3 is a discharge station, excluded by default.
                Scenario s = new Scenario(new[] { new Station("P1", 1, 1, 2), new Station("P2", 3, 2, 1), new Station("P3", 0, 3, 1, "discharge") },
                                          new[] { new Station("P1", 1, 1, 1), new Station("P2", 3, 2, 2), new Station("P3", 0, 3, 2) });
                string lines = Data.Lines(s.Dir, "lines", ("P2", new double[] { 1350, 2050, 1350, 2350 }));
                // Five file arguments (run 1 stations, run 1 grid, run 2 stations, run 2 grid,
                // polylines) make the form run without input, write the output and dispose itself.
                Tool tool = new Tool(s.Shp1, s.Grid1, s.Shp2, s.Grid2, lines);
                Assert.True(tool.Form.IsDisposed);
                Assert.Empty(tool.Messages);
                // Only default settings apply here, so the discharge station is excluded without
                // any option being set.
                float[,] k = Data.ReadGrid(s.Output, 0);
                Assert.Equal(3f, k[1, 1], 4);
                Assert.Equal(new[] { 1f, 1f, 1f, 1f }, Enumerable.Range(0, 4).Select(row => k[row, 3]));
                // P3's own choice, run 1, would give K = 1 at its cell (row 3, column 0). A value
                // above 1 shows the cell was interpolated from P1 and P2 instead.
                Assert.True(k[3, 0] > 1.01f);
                Assert.True(File.Exists(Path.Combine(s.Dir, "run1_adjusted_Weights.dfs2")));
                Assert.Contains("Polyline point 7 out of 7", LogOf(s));
                Assert.Contains("'P3' excluded by user", LogOf(s));
            });
        }

        [Fact]
        public void Escape_DuringCreate_StopsBetweenItems()
        {
            Ui.Run(() =>
            {
                // The three-item grids written next replace the scenario's two-item ones, so the
                // item loop has more than one step to stop between. At 50 by 50 the trial limit
                // cuts nothing.
                Scenario s = new Scenario(new[] { new Station("P1", 1, 1, 2) }, new[] { new Station("P1", 1, 1, 1) }, nX: 50, nY: 50);
                Data.Grid(s.Dir, "run1.dfs2", 50, 50, "NON-UTM", 1f, 0.1f, 7f);
                Data.Grid(s.Dir, "run2.dfs2", 50, 50, "NON-UTM", 3f, 0.2f, 8f);
                Tool tool = new Tool();
                tool.Load(s);
                ToolStripProgressBar progress = tool.Get<ToolStripProgressBar>("toolStripProgressBar1");
                Button create = tool.Get<Button>("button_createDfs2");
                MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
                // Esc as the window delivers it, while the item loop's DoEvents dispatches the
                // progress bar's messages: a WM_KEYDOWN to the focused Create button
                EscapeFilter escape = new EscapeFilter(() =>
                {
                    // The key is injected straight into the button's WndProc only while progress
                    // lies strictly between zero and its maximum, that is, during the item loop.
                    if (progress.Value > 0 && progress.Value < progress.Maximum) wndProc.Invoke(create, new object[] { Message.Create(create.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero) });
                });
                // The filter is application-wide on this thread, so it is removed right after the
                // click to keep later tests free of injected keys.
                Application.AddMessageFilter(escape);
                tool.Click("button_createDfs2_Click");
                Application.RemoveMessageFilter(escape);
                Assert.Contains("Process Aborted by user", LogOf(s));
                Assert.Equal("Process Aborted by user", tool.Get<ToolStripStatusLabel>("toolStripStatusLabel1").Text);
            });
        }
    }
}
