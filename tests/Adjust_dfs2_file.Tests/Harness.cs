/*
 * Shared test plumbing. Ui serializes every test body onto one STA thread. Tool opens the form and
 * reaches its private controls and handlers by reflection, while a timer closes any modal box the
 * form raises. Station, Scenario and Data write the shapefiles and dfs2 grids the form reads, each
 * set in a fresh temporary directory. A test builds a Scenario and passes its paths to Tool.Load;
 * Tool.Create then clicks Create and reads the output back with Data.ReadGrid. Test
 * parallelization is off for the assembly, since Tool keeps its current instance in a static field
 * and all forms share the one UI thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DHI.Generic.MikeZero;
using DHI.Generic.MikeZero.DFS.dfs123;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO.Esri;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvnoMex.Tests
{
    /// <summary>
    /// Runs every test body on one UI thread, as Mono's WinForms expects.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Work items for the UI thread. Each test body is queued here and run in order.
        /// </summary>
        private static readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();

        static Ui()
        {
            // The thread consumes the queue for the life of the process. As a background thread it
            // doesn't keep the process alive once the runner finishes.
            Thread thread = new Thread(() => { foreach (Action action in _queue.GetConsumingEnumerable()) action(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            // The wrapper catches the body's exception, so the UI thread keeps serving later
            // tests.
            _queue.Add(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
                finally
                {
                    // Every form still open is disposed after each body, passed or failed, so the
                    // next test starts with none. The list is copied first because disposing
                    // removes forms from OpenForms.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
                    done.Set();
                }
            });
            done.Wait();
            // ExceptionDispatchInfo keeps the original stack trace, so the failure surfaces on the
            // calling test thread as if the body had thrown there.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }
    }

    /// <summary>
    /// The form as Program creates it, with its private members reached by reflection. Every
    /// modal box or dialog it opens is closed at once and its caption and text (a dialog's: the
    /// texts of its controls) kept in Messages.
    /// </summary>
    sealed class Tool
    {
        public readonly FormAdjust_dfs2_file Form;
        public readonly List<string> Messages = new List<string>();
        public readonly List<Form> Dialogs = new List<Form>();
        /// <summary>
        /// Only the most recently created Tool's timer closes dialogs. Older timers dispose
        /// themselves on their next tick.
        /// </summary>
        private static Tool _current;

        public Tool(params string[] args)
        {
            _current = this;
            // A WinForms timer ticks on the UI thread, also while a modal box runs its own message
            // loop. That is how a modal opened inside a handler gets closed without blocking the
            // test.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 20 };
            closer.Tick += (s, e) =>
            {
                if (_current == this) CloseModals();
                else closer.Dispose();
            };
            closer.Start();
            // The timer is started before the form is built because the constructor itself may
            // show modal boxes, for example when it is given file arguments.
            Form = new FormAdjust_dfs2_file(args);
            // A run with file arguments can dispose the form within its constructor, and Show is
            // skipped then.
            if (!Form.IsDisposed) Form.Show();
        }

        private void CloseModals()
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                // If the modal form's type has a private msgbox_text field, its value is the text;
                // any other dialog is described by its controls' texts joined with newlines. Each
                // entry reads "caption: text".
                Messages.Add(open.Text + ": " + (text == null ? string.Join("\n", open.Controls.Cast<Control>().Select(c => c.Text)) : text.GetValue(open)));
                Dialogs.Add(open);
                open.Close();
            }
        }

        public T Get<T>(string name)
        {
            // An unknown field name makes GetField return null, and the call then fails with a
            // NullReferenceException.
            return (T)typeof(FormAdjust_dfs2_file).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public void Set(string name, object value)
        {
            typeof(FormAdjust_dfs2_file).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, value);
        }

        public object Call(string name, params object[] args)
        {
            // Methods are matched by name and argument count. With a single argument the parameter
            // must be a string, which picks the file-path overload that tests pass. Single throws
            // if no method, or more than one, matches.
            MethodInfo method = typeof(FormAdjust_dfs2_file).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .Single(m => m.Name == name && m.GetParameters().Length == args.Length && (args.Length != 1 || m.GetParameters()[0].ParameterType == typeof(string)));
            return method.Invoke(Form, args);
        }

        /// <summary>
        /// A handler with (sender, e), as the window calls it.
        /// </summary>
        public void Click(string handler)
        {
            Call(handler, null, EventArgs.Empty);
        }

        public ComboBox Combo(string name)
        {
            return Get<ComboBox>(name);
        }

        public string Text(string name)
        {
            return Get<Control>(name).Text;
        }

        public void Load(Scenario s)
        {
            // Each run's station file is loaded before its grid, run 1 before run 2.
            Call("button_ShpFileIn1_Click", s.Shp1);
            Call("button_Dfs2FileIn1_Click", s.Grid1);
            Call("button_ShpFileIn2_Click", s.Shp2);
            Call("button_Dfs2FileIn2_Click", s.Grid2);
            if (s.Shp3 != null)
            {
                // A third run's files are loaded only after the runs combo is set to its second
                // entry.
                Combo("comboBox_NumberOfRuns").SelectedIndex = 1;
                Call("button_ShpFileIn3_Click", s.Shp3);
                Call("button_Dfs2FileIn3_Click", s.Grid3);
            }
        }

        /// <summary>
        /// Clicks Create, as enabled by the loaded files, and returns the adjusted item.
        /// </summary>
        public float[,] Create(Scenario s)
        {
            // Asserting that the button is enabled makes a scenario that failed to load fail here,
            // rather than later as a missing output file.
            Assert.True(Get<Button>("button_createDfs2").Enabled);
            Click("button_createDfs2_Click");
            // Item 0 of the output is the adjusted K.
            return Data.ReadGrid(s.Output, 0);
        }
    }

    struct Station
    {
        public int Id;
        public string Name;
        public double X, Y, Mae, Layer;
        public string DataType;

        // A station at the centre of cell (column, row) of Data's grid.
        public Station(string name, int column, int row, double mae, string dataType = "head", double layer = 1)
        {
            // For example, column 3, row 2 gives Id 33.
            Id = 10 + column + 10 * row;
            Name = name;
            // Points sit at cell centres: column 1 gives X = 1000 + 1.5 * 100 = 1150.
            X = Data.X0 + (column + 0.5) * Data.D;
            Y = Data.Y0 + (row + 0.5) * Data.D;
            Mae = mae;
            DataType = dataType;
            Layer = layer;
        }
    }

    /// <summary>
    /// The input files of one adjustment: run grids of nX x nY cells holding K = 1, 3 and 5 for
    /// runs 1, 2 and 3 and a second item Sy, and the runs' station files.
    /// </summary>
    sealed class Scenario
    {
        public string Dir, Shp1, Shp2, Shp3, Grid1, Grid2, Grid3;

        /// <summary>
        /// prj, when given, is passed to the shapefile writer for every station file.
        /// gridProjection names the projection in every grid header.
        /// </summary>
        public Scenario(Station[] run1, Station[] run2, Station[] run3 = null, string gridProjection = "NON-UTM", string prj = null, int nX = 5, int nY = 4)
        {
            Dir = Data.NewDir();
            Shp1 = Data.Points(Dir, "run1", run1, prj);
            Shp2 = Data.Points(Dir, "run2", run2, prj);
            // Run 1's grid holds K = 1 and Sy = 0.1, and run 2's holds K = 3 and Sy = 0.2.
            Grid1 = Data.Grid(Dir, "run1.dfs2", nX, nY, gridProjection, 1f, 0.1f);
            Grid2 = Data.Grid(Dir, "run2.dfs2", nX, nY, gridProjection, 3f, 0.2f);
            if (run3 != null)
            {
                Shp3 = Data.Points(Dir, "run3", run3, prj);
                Grid3 = Data.Grid(Dir, "run3.dfs2", nX, nY, gridProjection, 5f, 0.3f);
            }
        }

        public string Output
        {
            // The adjusted output is named after run 1's grid and lies beside it.
            get { return Path.Combine(Dir, "run1_adjusted.dfs2"); }
        }
    }

    static class Data
    {
        /// <summary>
        /// X0 and Y0 are the grid origin written to every header, and D is the cell size in both
        /// directions. Station places its points from these same values.
        /// </summary>
        public const double X0 = 1000, Y0 = 2000, D = 100;
        /// <summary>
        /// The delete value of every test grid, which output cells past the trial limit also carry.
        /// </summary>
        public const float NoData = 1e-35f;
        public const string Utm32 = "PROJCS[\"WGS_1984_UTM_Zone_32N\",GEOGCS[\"GCS_WGS_1984\",DATUM[\"D_WGS_1984\",SPHEROID[\"WGS_1984\",6378137.0,298.257223563]],PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]],PROJECTION[\"Transverse_Mercator\"],PARAMETER[\"False_Easting\",500000.0],PARAMETER[\"False_Northing\",0.0],PARAMETER[\"Central_Meridian\",9.0],PARAMETER[\"Scale_Factor\",0.9996],PARAMETER[\"Latitude_Of_Origin\",0.0],UNIT[\"Meter\",1.0]]";
        public const string Wgs84 = "GEOGCS[\"GCS_WGS_1984\",DATUM[\"D_WGS_1984\",SPHEROID[\"WGS_1984\",6378137.0,298.257223563]],PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]]";

        public static string NewDir()
        {
            // A new GUID-named folder per call keeps each test's files apart.
            string dir = Path.Combine(Path.GetTempPath(), "adjust_dfs2_tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string Points(string dir, string name, Station[] stations, string prj = null)
        {
            string path = Path.Combine(dir, name + ".shp");
            // The log texts in the tests show that the form's exclusion options read the Data_type
            // and Layer fields.
            Shapefile.WriteAllFeatures(stations.Select(s => (IFeature)new Feature(new Point(s.X, s.Y), new AttributesTable
            {
                { "Id", s.Id }, { "Name", s.Name }, { "MAE", s.Mae }, { "Data_type", s.DataType }, { "Layer", s.Layer }
            })), path, prj);
            return path;
        }

        public static string Lines(string dir, string name, params (string Name, double[] XY)[] lines)
        {
            string path = Path.Combine(dir, name + ".shp");
            // XY holds flat x, y pairs, so four numbers make a two-point line. Each feature's Id
            // is its index, and its Name ties it to the station of that name.
            Shapefile.WriteAllFeatures(lines.Select((l, n) => (IFeature)new Feature(
                new LineString(Enumerable.Range(0, l.XY.Length / 2).Select(i => new Coordinate(l.XY[2 * i], l.XY[2 * i + 1])).ToArray()),
                new AttributesTable { { "Id", n }, { "Name", l.Name } })), path);
            return path;
        }

        /// <summary>
        /// A grid with one constant value per item (K, then Sy), written through the SDK stand-in.
        /// </summary>
        public static string Grid(string dir, string name, int nX, int nY, string projection, params float[] itemValues)
        {
            string path = Path.Combine(dir, name);
            Dfs2Builder builder = Dfs2Builder.Create("test grid", "tests");
            // Rotation is 0, and all grids share the same origin and cell size, so they differ
            // only in cell count and projection name.
            builder.SetGrid(projection, X0, Y0, 0, nX, nY, (float)D, (float)D);
            builder.SetDeleteValue(NoData);
            builder.SetNumberOfTimeSteps(1);
            string[] names = { "K", "Sy", "Extra" };
            // Item names come from the fixed list, so at most three values can be given.
            for (int i = 0; i < itemValues.Length; i++) builder.AddItem(names[i], new EumQuantity(0, "-"));
            builder.CreateFile(path);
            Dfs2File file = builder.GetFile();
            // Each item holds one value repeated over all nX * nY cells of the single time step.
            for (int i = 0; i < itemValues.Length; i++) file.WriteItemTimeStep(i, 0, Enumerable.Repeat(itemValues[i], nX * nY).ToArray());
            file.Close();
            return path;
        }

        /// <summary>
        /// One item of a grid, read through the program's DFS2_2016r.
        /// </summary>
        public static float[,] ReadGrid(string path, int item)
        {
            DFS2_2016r grid = new DFS2_2016r { FileName = Path.GetFileName(path), FilePath = Path.GetDirectoryName(path) };
            grid.ReadHeader();
            // A failure here names the unreadable path instead of failing later in ReadMatrix.
            Assert.True(grid.OkHeader, path + " can't be read");
            // kI selects which item ReadMatrix loads into Values.
            grid.kI = item;
            grid.ReadMatrix();
            grid.Close();
            return grid.Values;
        }
    }
}
