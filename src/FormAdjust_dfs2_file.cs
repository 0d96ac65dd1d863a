/*
 * Collects the inputs for adjusting a dfs2 grid: for up to three runs, a point shape file with
 * statistics columns and a dfs2 file, plus an optional polyline shape file, exclusion filters and
 * extrapolation settings. Picking a shape file opens it, fills the column combo boxes from its
 * attribute table, picks default columns by caption prefix and caches the point coordinates in
 * float arrays for later use. All path combo boxes share one directory list through _pathList,
 * which updateComboBox_Path refreshes after each file is chosen. _okChanging is true while code
 * fills controls, and the run 1 load clears it briefly around direct calls to the run 2 handlers.
 * With five or more command line arguments the form loads the files, builds the output and closes
 * without user input.
 */
using DHI.Generic.MikeZero;
using DHI.Generic.MikeZero.DFS;
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using DHI.Generic.MikeZero.EUM;

#pragma warning disable 1591

namespace EvnoMex
{
	public partial class FormAdjust_dfs2_file : Form
	{
		private const int _nMaxFree = 50;
		/// <summary>
		/// Opened feature sets for the run 1, run 2 and run 3 point shape files and for the
		/// polyline shape file; _fs1 is null until a run 1 file has been opened.
		/// </summary>
		private DotSpatial.Data.IFeatureSet _fs1, _fs2, _fs3, _fsP;
		/// <summary>
		/// Point coordinates taken from the shape files; _fs1X and _fs1Y are filled by
		/// GetCoordinatesFromPointShape from the _nXYfs1 rows of _fs1.
		/// </summary>
		private float[] _fs1X, _fs2X, _fs3X, _fs1Y, _fs2Y, _fs3Y , _fsKX, _fsKY;
		private float[][] _fsPX, _fsPY;
		/// <summary>
		/// Row counts of the opened shape files; _nXYfs1 is taken from NumRows when the run 1 file
		/// is opened.
		/// </summary>
		private int _nXYfs1, _nXYfs2, _nXYfs3, _nXYfsP, _nXYfs;
		private float[] _st1;
		private float[] _st2;
		private float[] _st3;
		private int[] _nst12;
		private DFS2_2016r _dfs2FileIn1, _dfs2FileIn2, _dfs2FileIn3, _dfs2FileOut;
		private EUM_2012r _EUM;
		private FilePathList _pathList;
		private bool _okChanging;
		/// <summary>
		/// FilePath holds nine directory slots: slot 0 is the executable's folder, slot 8 the
		/// toolbox folder, and the slot with index ScalarVariables.Shp_input keeps the folder of
		/// the last run 1 shape file.
		/// </summary>
		private Registration _currentRegistration;
		private UsageTracking _UT;
		private Log _logfile;
		private bool _okESCpressed;
		/// <summary>
		/// Set once in the constructor from the argument count and never changed afterwards.
		/// </summary>
		private readonly bool _quietMode;

		private MenuStrip menuStrip1;
		private ToolStripMenuItem licenseToolStripMenuItem;
		private GroupBox groupBox_Dfs2In2;
		private Label label_Dfs2PathIn2;
		private TextBox textBox_Dfs2NameIn2;
		private Button button_Dfs2FileIn2;
		private Label label_Dfs2NameIn2;
		private StatusStrip statusStrip1;
		private ToolStripProgressBar toolStripProgressBar1;
		private ToolStripStatusLabel toolStripStatusLabel1;
		private OpenFileDialog openFileDialog_Dfs2FileIn;
		private TextBox textBox_Dfs2ProjIn2;
		private Label label_Dfs2ProjIn2;
		private TabControl tabControl1;
		private TabPage tabPageRun1;
		private TabPage tabPageRun2;
		private TabPage tabPageOp;
		private GroupBox groupBox_ShpIn1;
		private Label label_ShpPathIn1;
		private TextBox textBox_ShpNameIn1;
		private Button button_ShpFileIn1;
		private Label label_ShpNameIn1;
		private TextBox textBox_ShpProjIn1;
		private Label label_ShpProjIn1;
		private TextBox textBox_ShpRowsIn1;
		private Label label_ShpRowsIn1;
		private OpenFileDialog openFileDialog_ShpFileIn;
		private Button button_createDfs2;
		private ComboBox comboBox_Dfs2PathIn2;
		private ComboBox comboBox_ShpPathIn1;
		private GroupBox groupBox_ShpIn2;
		private ComboBox comboBox_ShpPathIn2;
		private TextBox textBox_ShpProjIn2;
		private Label label_ShpProjIn2;
		private TextBox textBox_ShpRowsIn2;
		private Label label_ShpRowsIn2;
		private Label label_ShpPathIn2;
		private TextBox textBox_ShpNameIn2;
		private Button button_ShpFileIn2;
		private Label label_ShpNameIn2;
		private GroupBox groupBox_Dfs2In1;
		private ComboBox comboBox_Dfs2PathIn1;
		private TextBox textBox_Dfs2ProjIn1;
		private Label label_Dfs2ProjIn1;
		private Label label_Dfs2PathIn1;
		private TextBox textBox_Dfs2NameIn1;
		private Button button_Dfs2FileIn1;
		private Label label_Dfs2NameIn1;
		private ComboBox comboBox_Items2;
		private Label label_Items2;
		private ComboBox comboBox_Items1;
		private Label label_Items1;
		private Label label_Stats1;
		private ComboBox comboBox_Stats1;
		private Label label_Stats2;
		private ComboBox comboBox_Stats2;
		private Label label_IDs1;
		private ComboBox comboBox_IDs1;
		private Label label_IDs2;
		private ComboBox comboBox_IDs2;
		private GroupBox groupBox_Polyline;
		private Label label_IDsP;
		private ComboBox comboBox_IDsP;
		private ComboBox comboBox_ShpPathInP;
		private TextBox textBox_ShpProjInP;
		private Label label_ShpProjInP;
		private TextBox textBox_ShpRowsInP;
		private Label label_ShpRowsInP;
		private Label label_ShpPathInP;
		private TextBox textBox_ShpNameInP;
		private Button button_ShpFileInP;
		private Label label_ShpNameInP;
		private CheckBox checkBox_Polyline;
		private Label label_Adjustment;
		private TextBox textBox_Exclude2b;
		private ComboBox comboBox_Adjustment;
		private Label label_Exclude2b;
		private Label label_Exclude1;
		private ComboBox comboBox_Exclude2;
		private TextBox textBox_Exclude1;
		private CheckBox checkBox_Exclude2;
		private CheckBox checkBox_Exclude1;
		private TextBox textBox_Exclude2a;
		private ComboBox comboBox_Exclude1;
		private Label label_Exclude2;
		private TabPage tabPageRun3;
		private GroupBox groupBox_ShpIn3;
		private Label label_IDs3;
		private ComboBox comboBox_IDs3;
		private Label label_Stats3;
		private ComboBox comboBox_Stats3;
		private ComboBox comboBox_ShpPathIn3;
		private TextBox textBox_ShpProjIn3;
		private Label label_ShpProjIn3;
		private TextBox textBox_ShpRowsIn3;
		private Label label_ShpRowsIn3;
		private Label label_ShpPathIn3;
		private TextBox textBox_ShpNameIn3;
		private Button button_ShpFileIn3;
		private Label label_ShpNameIn3;
		private GroupBox groupBox_Dfs2In3;
		private ComboBox comboBox_Items3;
		private Label label_Items3;
		private ComboBox comboBox_Dfs2PathIn3;
		private TextBox textBox_Dfs2ProjIn3;
		private Label label_Dfs2ProjIn3;
		private Label label_Dfs2PathIn3;
		private TextBox textBox_Dfs2NameIn3;
		private Button button_Dfs2FileIn3;
		private Label label_Dfs2NameIn3;
		private Label label_NumberOfRuns;
		private ComboBox comboBox_NumberOfRuns;
		private CheckBox checkBox_Extrapolation;
		private NumericUpDown numericUpDown_Extrapolation;
		private Label label_Extrapolation;
		private System.ComponentModel.IContainer components = null;
	
		/// <summary>
		/// Runs once before the first form is built; when the reported version number differs from
		/// the one expected here, the message from getInstallError is shown, but the form still
		/// goes on loading.
		/// </summary>
		static FormAdjust_dfs2_file()
		{
			var v = new DHI_Version();
			if (v.getVersionNumber() != 2019)
				MessageBox.Show(v.getInstallError(17));
		}
	
		public FormAdjust_dfs2_file(string[] args)
		{
			InitializeComponent();
			ActiveControl = button_Dfs2FileIn2;


			_fs1 = null;
			_fs2 = null;
			_fs3 = null;
			_fsP = null;
			_dfs2FileIn1 = new DFS2_2016r();
			_dfs2FileIn2 = new DFS2_2016r();
			_dfs2FileIn3 = new DFS2_2016r();
			_dfs2FileOut = new DFS2_2016r();
			_EUM = new EUM_2012r();
			// Without units data the form closes right after it is built, and nothing more is set up.
			if(!_EUM.okRead) { Close(); return; }
			// Kept true while the starting selections below are made, so the change handlers can
			// tell code-made changes from user changes.
			_okChanging = true;
			_currentRegistration = new Registration("Adjust_dfs2_file");
			_currentRegistration.FilePath = new String[9];
			_currentRegistration.FilePath[0] = Path.GetDirectoryName(Application.ExecutablePath);
			_currentRegistration.FilePath[8] = Registration.GetGartenixToolboxPath();
			_UT = new UsageTracking(_currentRegistration.MacAddress, _currentRegistration.ToolName[0], _currentRegistration.FilePath[8]);
			_currentRegistration.VerifyCodeInFile();
			_logfile = new Log();

			comboBox_NumberOfRuns.SelectedIndex = 0;
			comboBox_Adjustment.SelectedIndex = 1;
			// The check box handlers are run once with null arguments so that their effect matches
			// the starting check state set by InitializeComponent.
			checkBox_Exclude1_CheckedChanged(null, null);
			checkBox_Exclude2_CheckedChanged(null, null);
			checkBox_Polyline_CheckedChanged(null, null);
			_pathList = new FilePathList();
			// op -1 matches none of the combo boxes, so each path box either keeps its directory
			// (when its name box holds a file) or selects the toolbox folder.
			updateComboBox_Path(_currentRegistration.FilePath[8], -1);
			_okChanging = false;
			_okESCpressed = false;
			// Five arguments switch to unattended mode, which reads args[0] to args[4] by
			// position; with fewer the window opens as usual. The order is:
			// run 1 shape, run 1 grid, run 2 shape, run 2 grid, polyline shape.
			if (_quietMode = (args.Length > 4))
			{
				// The string overloads are used here because they skip the file dialogs and take
				// the path as given.
				button_ShpFileIn1_Click(args[0]);
				button_Dfs2FileIn1_Click(args[1]);
				button_ShpFileIn2_Click(args[2]);
				button_Dfs2FileIn2_Click(args[3]);
				// Unattended runs always use the first exclusion filter and the polyline file,
				// whatever the form's defaults are.
				checkBox_Exclude1.Checked = true;
				checkBox_Polyline.Checked = true;
				button_ShpFileInP_Click(args[4]);
				// The output is built with null sender and arguments, and the form is then closed,
				// so no window stays open in unattended mode.
				button_createDfs2_Click(null, null);
				Close();
			}
		}

		/// <summary>
		/// Refills all seven path combo boxes from the list returned for filePath; op selects which
		/// box is being set (0 to 2 shape runs 1 to 3, 3 to 5 dfs2 runs 1 to 3, 6 polyline). That
		/// box, and any box whose name text is empty, selects filePath; every other box keeps the
		/// directory it showed. Example: op 0 with filePath "D:\a" while run 2 shows "C:\b" with a
		/// name entered leaves run 1 on "D:\a" and run 2 on "C:\b".
		/// </summary>
		private void updateComboBox_Path(String filePath, int op)
		{
			string[] paths = _pathList.updatePathList(filePath);
			if (paths.Length > 0)
			{
				string currPath;
				// The selected string is read before Items.Clear, because clearing drops the
				// selection; a box with no selection passes "" to GetIndex.
				if (op != 0 && textBox_ShpNameIn1.Text.Length != 0) currPath = comboBox_ShpPathIn1.SelectedIndex == -1 ? "" : comboBox_ShpPathIn1.Items[comboBox_ShpPathIn1.SelectedIndex].ToString();
				else currPath=filePath;
				comboBox_ShpPathIn1.Items.Clear();
				comboBox_ShpPathIn1.Items.AddRange(paths);
				// The drop-down is widened only when the list reports a positive width, so the
				// width from the designer stays otherwise.
				if(_pathList.maxWidth>0) comboBox_ShpPathIn1.DropDownWidth = _pathList.maxWidth;
				comboBox_ShpPathIn1.SelectedIndex = _pathList.GetIndex(currPath);

				if (op != 1 && textBox_ShpNameIn2.Text.Length != 0) currPath = comboBox_ShpPathIn2.SelectedIndex == -1 ? "" : comboBox_ShpPathIn2.Items[comboBox_ShpPathIn2.SelectedIndex].ToString();
				else currPath=filePath;
				comboBox_ShpPathIn2.Items.Clear();
				comboBox_ShpPathIn2.Items.AddRange(paths);
				if(_pathList.maxWidth>0) comboBox_ShpPathIn2.DropDownWidth = _pathList.maxWidth;
				comboBox_ShpPathIn2.SelectedIndex = _pathList.GetIndex(currPath);

				if (op != 2 && textBox_ShpNameIn3.Text.Length != 0) currPath = comboBox_ShpPathIn3.SelectedIndex == -1 ? "" : comboBox_ShpPathIn3.Items[comboBox_ShpPathIn3.SelectedIndex].ToString();
				else currPath=filePath;
				comboBox_ShpPathIn3.Items.Clear();
				comboBox_ShpPathIn3.Items.AddRange(paths);
				if(_pathList.maxWidth>0) comboBox_ShpPathIn3.DropDownWidth = _pathList.maxWidth;
				comboBox_ShpPathIn3.SelectedIndex = _pathList.GetIndex(currPath);

				if (op != 3 && textBox_Dfs2NameIn1.Text.Length != 0) currPath = comboBox_Dfs2PathIn1.SelectedIndex == -1 ? "" : comboBox_Dfs2PathIn1.Items[comboBox_Dfs2PathIn1.SelectedIndex].ToString();
				else currPath=filePath;
				comboBox_Dfs2PathIn1.Items.Clear();
				comboBox_Dfs2PathIn1.Items.AddRange(paths);
				if(_pathList.maxWidth>0) comboBox_Dfs2PathIn1.DropDownWidth = _pathList.maxWidth;
				comboBox_Dfs2PathIn1.SelectedIndex = _pathList.GetIndex(currPath);

				if (op != 4 && textBox_Dfs2NameIn2.Text.Length != 0) currPath = comboBox_Dfs2PathIn2.SelectedIndex == -1 ? "" : comboBox_Dfs2PathIn2.Items[comboBox_Dfs2PathIn2.SelectedIndex].ToString();
				else currPath=filePath;
				comboBox_Dfs2PathIn2.Items.Clear();
				comboBox_Dfs2PathIn2.Items.AddRange(paths);
				if(_pathList.maxWidth>0) comboBox_Dfs2PathIn2.DropDownWidth = _pathList.maxWidth;
				comboBox_Dfs2PathIn2.SelectedIndex = _pathList.GetIndex(currPath);

				if (op != 5 && textBox_Dfs2NameIn3.Text.Length != 0) currPath = comboBox_Dfs2PathIn3.SelectedIndex == -1 ? "" : comboBox_Dfs2PathIn3.Items[comboBox_Dfs2PathIn3.SelectedIndex].ToString();
				else currPath=filePath;
				comboBox_Dfs2PathIn3.Items.Clear();
				comboBox_Dfs2PathIn3.Items.AddRange(paths);
				if(_pathList.maxWidth>0) comboBox_Dfs2PathIn3.DropDownWidth = _pathList.maxWidth;
				comboBox_Dfs2PathIn3.SelectedIndex = _pathList.GetIndex(currPath);

				if (op != 6 && textBox_ShpNameInP.Text.Length != 0) currPath = comboBox_ShpPathInP.SelectedIndex == -1 ? "" : comboBox_ShpPathInP.Items[comboBox_ShpPathInP.SelectedIndex].ToString();
				else currPath=filePath;
				comboBox_ShpPathInP.Items.Clear();
				comboBox_ShpPathInP.Items.AddRange(paths);
				if(_pathList.maxWidth>0) comboBox_ShpPathInP.DropDownWidth = _pathList.maxWidth;
				comboBox_ShpPathInP.SelectedIndex = _pathList.GetIndex(currPath);
			}
			else
			{
				// An empty directory list leaves every path box with no entries.
				comboBox_ShpPathIn1.Items.Clear();
				comboBox_ShpPathIn2.Items.Clear();
				comboBox_ShpPathIn3.Items.Clear();
				comboBox_Dfs2PathIn1.Items.Clear();
				comboBox_Dfs2PathIn2.Items.Clear();
				comboBox_Dfs2PathIn3.Items.Clear();
				comboBox_ShpPathInP.Items.Clear();
			}
		}
		
		/// <summary>
		/// Checks the registration again before the about box is shown, so the box shows the
		/// current state; the using block disposes the dialog after it closes.
		/// </summary>
		private void licenseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			_currentRegistration.VerifyCodeInFile();
			using (FormAbout about = new FormAbout(_currentRegistration, "Tool to adjust a dfs2 file based on MIKE SHE statistics"))
				about.ShowDialog();
		}

		/// <summary>
		/// Sets up and shows the file dialog for the run 1 shape file, then passes the chosen name
		/// to the string overload, which does the loading.
		/// </summary>
		private void button_ShpFileIn1_Click(object sender, EventArgs e)
		{
			_okChanging = true;
			// The dialog starts in the folder selected for run 1; the toolbox folder is used only
			// when no folder is selected and the dialog has no starting folder yet.
			if (comboBox_ShpPathIn1.SelectedIndex >= 0 && comboBox_ShpPathIn1.Items.Count>0) //i.e. not -1
			{
				openFileDialog_ShpFileIn.InitialDirectory = comboBox_ShpPathIn1.Items[comboBox_ShpPathIn1.SelectedIndex].ToString();
			}
			else 
			{
				if (openFileDialog_ShpFileIn.InitialDirectory.Length == 0 && _currentRegistration.FilePath[8] != null)
				{
					openFileDialog_ShpFileIn.InitialDirectory = _currentRegistration.FilePath[8];
				}
			}

			// An existing name is shown again in the dialog, otherwise the "*.shp" pattern lists
			// only shape files.
			openFileDialog_ShpFileIn.FileName = textBox_ShpNameIn1.Text.Length>0 ? textBox_ShpNameIn1.Text : "*.shp";
			toolStripStatusLabel1.Text = "Opening shape file ...";
			openFileDialog_ShpFileIn.DefaultExt=".shp";
			if (openFileDialog_ShpFileIn.ShowDialog() != DialogResult.Cancel)
			{
				button_ShpFileIn1_Click(openFileDialog_ShpFileIn.FileName);
			}
			else
			{
				_logfile.WriteLine("Canceled. Input shape file not entered.");
				toolStripStatusLabel1.Text = "";
			}
			// The create button is updated even after a cancel, so its state follows the current
			// set of inputs.
			button_createDfs2_Enabled(true);
			_okChanging = false;
			this.Focus();
		}

		/// <summary>
		/// Loads the run 1 shape file from a full path, either chosen in the dialog or given on the
		/// command line. A path that does not exist is handled like a cancel: it is logged and
		/// nothing else changes.
		/// </summary>
		private void button_ShpFileIn1_Click(string filename)
		{
			_okChanging = true;

			if (comboBox_ShpPathIn1.SelectedIndex >= 0 && comboBox_ShpPathIn1.Items.Count>0) //i.e. not -1
			{
				openFileDialog_ShpFileIn.InitialDirectory = comboBox_ShpPathIn1.Items[comboBox_ShpPathIn1.SelectedIndex].ToString();
			}
			else 
			{
				if (openFileDialog_ShpFileIn.InitialDirectory.Length == 0 && _currentRegistration.FilePath[8] != null)
				{
					openFileDialog_ShpFileIn.InitialDirectory = _currentRegistration.FilePath[8];
				}
			}

			openFileDialog_ShpFileIn.FileName = filename;
			toolStripStatusLabel1.Text = "Opening shape file ...";
			openFileDialog_ShpFileIn.DefaultExt = ".shp";

			if (File.Exists(filename))
			{
				String dirname = Path.GetDirectoryName(filename);
				// The folder is stored in the registration and passed on to UpdateInitialDir, so
				// the dialogs reopen there next time.
				_currentRegistration.FilePath[(int)ScalarVariables.Shp_input] = dirname;
				UpdateInitialDir(dirname);

				bool okOpen = false;
				// Compares the chosen file with the run 2 file, ignoring case. With no path
				// selected for run 2 there is no run 2 file to compare with.
				if (comboBox_ShpPathIn2.SelectedIndex > -1 && openFileDialog_ShpFileIn.FileName.Equals(Path.Combine(comboBox_ShpPathIn2.Items[comboBox_ShpPathIn2.SelectedIndex].ToString(), textBox_ShpNameIn2.Text),
					StringComparison.OrdinalIgnoreCase))
				{
					System.Windows.Forms.MessageBox.Show("Shape files need to be different for each run.", "Error Message",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
				}
				else
				{
					textBox_ShpNameIn1.Text = Path.GetFileName(filename);
					// The code below reads _fs1 once this returns true, so a true result must
					// leave the run 1 feature set loaded.
					okOpen = OpenShapeFile((int)ScalarVariables.Shp_input);
				}

				// A failed or refused load clears the run 1 name, projection, row count and column
				// lists, so no stale data from an earlier file stays on screen.
				if (!okOpen)
				{
					textBox_ShpNameIn1.Text = "";
					textBox_ShpProjIn1.Text = "";
					textBox_ShpRowsIn1.Text = "";
					comboBox_IDs1.Items.Clear();
					comboBox_Stats1.Items.Clear();
					toolStripProgressBar1.Value = 0;
				}
				else
				{
					toolStripStatusLabel1.Text = "Shape file opened.";
					toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;

					// The projection name is preferred, then the geographic name; when both are
					// null the box is left empty.
					if (_fs1.Projection.Name != null)
						textBox_ShpProjIn1.Text = _fs1.Projection.Name;
					else if (_fs1.Projection.GeographicInfo.Name != null)
						textBox_ShpProjIn1.Text = _fs1.Projection.GeographicInfo.Name;
					else
						textBox_ShpProjIn1.Text = "";

					_nXYfs1 = _fs1.NumRows();
					textBox_ShpRowsIn1.Text = _nXYfs1.ToString("0");

					toolStripStatusLabel1.Text = "Shape file opened.";
					toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;

					// The four column selections are saved before the lists are cleared, since
					// Items.Clear resets SelectedIndex to -1.
					int selectedIndex_Name = comboBox_IDs1.SelectedIndex;
					int selectedIndex_Stat = comboBox_Stats1.SelectedIndex;
					int selectedIndex_Exclude1 = comboBox_Exclude1.SelectedIndex;
					int selectedIndex_Exclude2 = comboBox_Exclude2.SelectedIndex;

					comboBox_IDs1.Items.Clear();
					comboBox_Stats1.Items.Clear();
					comboBox_Exclude1.Items.Clear();
					comboBox_Exclude2.Items.Clear();

					int Name_Index = -1;
					int MAE_Index = -1;
					int Data_type_Index = -1;
					int Layer_Index = -1;

					// Every attribute column is offered in all four column lists, and columns are
					// matched by caption prefix, ignoring case. The Length guards keep Substring
					// from throwing on short captions. A later match overwrites an earlier one:
					// with captions "ID", "Name_1", "MAE", "Name2" the name column becomes index 3
					// and the MAE column index 2.
					for (int i = 0; i < _fs1.DataTable.Columns.Count; i++)
					{
						comboBox_IDs1.Items.Add(_fs1.DataTable.Columns[i].Caption);
						comboBox_Stats1.Items.Add(_fs1.DataTable.Columns[i].Caption);
						comboBox_Exclude1.Items.Add(_fs1.DataTable.Columns[i].Caption);
						comboBox_Exclude2.Items.Add(_fs1.DataTable.Columns[i].Caption);

						if (_fs1.DataTable.Columns[i].Caption.Length >= 4 && _fs1.DataTable.Columns[i].Caption.Substring(0, 4).Equals("Name", StringComparison.OrdinalIgnoreCase)) Name_Index = i;
						if (_fs1.DataTable.Columns[i].Caption.Length >= 3 && _fs1.DataTable.Columns[i].Caption.Substring(0, 3).Equals("MAE", StringComparison.OrdinalIgnoreCase)) MAE_Index = i;
						if (_fs1.DataTable.Columns[i].Caption.Length >= 9 && _fs1.DataTable.Columns[i].Caption.Substring(0, 9).Equals("Data_type", StringComparison.OrdinalIgnoreCase)) Data_type_Index = i;
						if (_fs1.DataTable.Columns[i].Caption.Length >= 5 && _fs1.DataTable.Columns[i].Caption.Substring(0, 5).Equals("Layer", StringComparison.OrdinalIgnoreCase)) Layer_Index = i;
					}

					// Index 0 is the fallback for any list whose saved choice and matched column
					// are both missing.
					comboBox_IDs1.SelectedIndex = 0;
					comboBox_Stats1.SelectedIndex = 0;
					comboBox_Exclude1.SelectedIndex = 0;
					comboBox_Exclude2.SelectedIndex = 0;

					// With run 2 columns not loaded yet, a saved choice that is still in range is
					// kept, and the matched column is used otherwise. Example: a saved index of 5
					// on a new file with 4 columns is out of range, so the Name column is chosen.
					if (comboBox_IDs2.Items.Count == 0)
					{
						if (-1 < selectedIndex_Name && selectedIndex_Name < comboBox_IDs1.Items.Count)
							comboBox_IDs1.SelectedIndex = selectedIndex_Name;
						else if (Name_Index > -1)
							comboBox_IDs1.SelectedIndex = Name_Index;

						if (-1 < selectedIndex_Stat && selectedIndex_Stat < comboBox_Stats1.Items.Count)
							comboBox_Stats1.SelectedIndex = selectedIndex_Stat;
						else if (MAE_Index > -1)
							comboBox_Stats1.SelectedIndex = MAE_Index;
					}
					else
					{
						// When run 2 already has columns, the run 2 selection handlers are run
						// instead of restoring the run 1 choice, with _okChanging cleared only for
						// the length of those calls.
						_okChanging = false;
						comboBox_ID2_SelectedIndexChanged(null, null);
						comboBox_Stats2_SelectedIndexChanged(null, null);
						_okChanging = true;
					}

					// The two exclusion columns follow the same rule, falling back to the
					// Data_type and Layer columns.
					if (-1 < selectedIndex_Exclude1 && selectedIndex_Exclude1 < comboBox_Exclude1.Items.Count)
						comboBox_Exclude1.SelectedIndex = selectedIndex_Exclude1;
					else if (Data_type_Index > -1)
						comboBox_Exclude1.SelectedIndex = Data_type_Index;

					if (-1 < selectedIndex_Exclude2 && selectedIndex_Exclude2 < comboBox_Exclude2.Items.Count)
						comboBox_Exclude2.SelectedIndex = selectedIndex_Exclude2;
					else if (Layer_Index > -1)
						comboBox_Exclude2.SelectedIndex = Layer_Index;

					// The point coordinates are read only after a successful load and use the row
					// count just read, so the arrays match the current file.
					GetCoordinatesFromPointShape(_fs1, _nXYfs1, out _fs1X, out _fs1Y);
				}
				// op 0 makes the run 1 path box select the folder of this file, while the other
				// boxes keep their directories.
				updateComboBox_Path(dirname, 0);
			}
			else
			{
				_logfile.WriteLine("Canceled. Input shape file not entered.");
				toolStripStatusLabel1.Text = "";
			}
			button_createDfs2_Enabled(true);
			_okChanging = false;
			this.Focus();
		}

		/// <summary>
		/// Same steps as the run 1 dialog but with the run 2 path box and name, passing the chosen
		/// file on to the run 2 string overload.
		/// </summary>
		private void button_ShpFileIn2_Click(object sender, EventArgs e)
		{
			_okChanging = true;
			// The run 2 folder is used when one is selected; otherwise the toolbox folder is used
			// only when the dialog has no starting folder yet.
			if (comboBox_ShpPathIn2.SelectedIndex >= 0 && comboBox_ShpPathIn2.Items.Count>0) //i.e. not -1
			{
				openFileDialog_ShpFileIn.InitialDirectory = comboBox_ShpPathIn2.Items[comboBox_ShpPathIn2.SelectedIndex].ToString();
			}
			else 
			{
				if (openFileDialog_ShpFileIn.InitialDirectory.Length == 0 && _currentRegistration.FilePath[8] != null)
				{
					openFileDialog_ShpFileIn.InitialDirectory = _currentRegistration.FilePath[8];
				}
			}

			openFileDialog_ShpFileIn.FileName = textBox_ShpNameIn2.Text.Length>0 ? textBox_ShpNameIn2.Text : "*.shp";
			toolStripStatusLabel1.Text = "Opening shape file ...";
			openFileDialog_ShpFileIn.DefaultExt=".shp";
			if (openFileDialog_ShpFileIn.ShowDialog() != DialogResult.Cancel)
			{
				button_ShpFileIn2_Click(openFileDialog_ShpFileIn.FileName);
			}
			else
			{
				_logfile.WriteLine("Canceled. Input shape file not entered.");
				toolStripStatusLabel1.Text = "";
			}
			button_createDfs2_Enabled(true);
			_okChanging = false;
		}
	}
}
