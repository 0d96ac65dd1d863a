/*
 * Loads the point shape files for runs 2 and 3, the polyline shape file and the first dfs2 input
 * into the form, checking each choice and filling the related text boxes and drop-down lists. Each
 * shape handler picks a start folder, checks that the file exists and differs from the files
 * already chosen, and then calls OpenShapeFile. OpenShapeFile reads the file named in the shared
 * open dialog, checks its feature type and keeps it in the field for its slot. On success the
 * handler shows the projection and row count, refills the column lists and copies coordinates into
 * float arrays; on failure it clears that slot's controls. The _okChanging flag is held true for
 * the length of each handler and cleared around direct calls to the other runs' selection
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using DotSpatial.Data;
using DotSpatial.Projections;
using DotSpatial.Topology;
using DHI.Generic.MikeZero.DFS;
using DHI.Generic.MikeZero;
using DHI.Generic.MikeZero.DFS.dfs123;
using DHI.Generic.MikeZero.EUM;

namespace EvnoMex
{
  public partial class FormAdjust_dfs2_file : Form
  {
    #region Methods

    /// <summary>
    /// Loads the run 2 point shape file from a full path, without showing the dialog; a path that
    /// does not exist only produces a log line and an empty status text.
    /// </summary>
    private void button_ShpFileIn2_Click(string filename)
    {
      // Get shape file name and file path
      _okChanging = true;
      // The start folder comes from the selected entry of the run 2 path list; only when none is
      // selected and the dialog has no folder yet is the path stored at index 8 of the
      // registration used.
      if (comboBox_ShpPathIn2.SelectedIndex >= 0 && comboBox_ShpPathIn2.Items.Count > 0)
      {
        openFileDialog_ShpFileIn.InitialDirectory = comboBox_ShpPathIn2.Items[comboBox_ShpPathIn2.SelectedIndex].ToString();
      }
      else if (openFileDialog_ShpFileIn.InitialDirectory.Length == 0
                && _currentRegistration.FilePath[8] != null)
      {
        openFileDialog_ShpFileIn.InitialDirectory = _currentRegistration.FilePath[8];
      }
      // OpenShapeFile opens whatever name the shared dialog holds, so this assignment must come
      // before that call.
      openFileDialog_ShpFileIn.FileName = filename;
      toolStripStatusLabel1.Text = "Opening shape file ...";
      openFileDialog_ShpFileIn.DefaultExt = ".shp";

      if (File.Exists(filename))
      {
        string fileDir = Path.GetDirectoryName(filename);

        // The folder is stored for this slot before the file is checked, so it is kept even if the
        // file is later rejected.
        _currentRegistration.FilePath[(int)ScalarVariables.Shp_in2] = fileDir;
        UpdateInitialDir(fileDir);

        // The full path is compared with the first point file's path, ignoring case, so the same
        // file cannot be loaded twice. With no path selected for run 1 there is nothing to compare.
        bool okFiles = comboBox_ShpPathIn1.SelectedIndex == -1 || !openFileDialog_ShpFileIn.FileName.Equals(Path.Combine(comboBox_ShpPathIn1.Items[comboBox_ShpPathIn1.SelectedIndex].ToString(), textBox_ShpNameIn1.Text), StringComparison.OrdinalIgnoreCase);
        if (okFiles)
        {
          textBox_ShpNameIn2.Text = Path.GetFileName(openFileDialog_ShpFileIn.FileName);
          okFiles = OpenShapeFile((int)ScalarVariables.Shp_in2);
        }
        else
          MessageBox.Show("Shape files need to be different for each run .", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);

        if (okFiles)
        {
          toolStripStatusLabel1.Text = "Shape file opened.";
          toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;

          // The projection name falls back to the geographic info name, and then to an empty box.
          if (_fs2.Projection.Name != null)
            textBox_ShpProjIn2.Text = _fs2.Projection.Name;
          else if (_fs2.Projection.GeographicInfo.Name != null)
            textBox_ShpProjIn2.Text = _fs2.Projection.GeographicInfo.Name;
          else
            textBox_ShpProjIn2.Text = "";
          // The row count sizes the coordinate arrays built at the end of this branch.
          _nXYfs2 = _fs2.NumRows();
          textBox_ShpRowsIn2.Text = _nXYfs2.ToString("0");

          toolStripStatusLabel1.Text = "Shape file opened.";
          toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;

          // Update list of available identifiers
          int IDsel = comboBox_IDs2.SelectedIndex;
          // Previous selections are read before the lists are cleared, so they can be restored
          // when the new file has enough columns.
          int STsel = comboBox_Stats2.SelectedIndex;
          comboBox_IDs2.Items.Clear();
          comboBox_Stats2.Items.Clear();
          int IDdef = -1, STdef = -1;
          // Both lists get every column caption. The default identifier is the last column whose
          // caption starts with Name, and the default statistic is the last one starting with MAE,
          // case ignored. With captions ID, Name, MAE_Q and Name2, IDdef ends as 3 and STdef as 2.
          for (int i = 0; i < _fs2.DataTable.Columns.Count; i++)
          {
            comboBox_IDs2.Items.Add(_fs2.DataTable.Columns[i].Caption);
            comboBox_Stats2.Items.Add(_fs2.DataTable.Columns[i].Caption);
            if (_fs2.DataTable.Columns[i].Caption.Length >= 4 && _fs2.DataTable.Columns[i].Caption.Substring(0, 4).Equals("Name", StringComparison.OrdinalIgnoreCase))
              IDdef = i;
            if (_fs2.DataTable.Columns[i].Caption.Length >= 3 && _fs2.DataTable.Columns[i].Caption.Substring(0, 3).Equals("MAE", StringComparison.OrdinalIgnoreCase))
              STdef = i;
          }
          comboBox_IDs2.SelectedIndex = 0;
          comboBox_Stats2.SelectedIndex = 0;
          // This run picks its own defaults only while run 1 has no columns listed; otherwise the
          // run 1 selection handlers are run again, with _okChanging false during those calls.
          if (comboBox_IDs1.Items.Count == 0)
          {
            // Select default time series
            if (IDsel > -1 && IDsel < comboBox_IDs2.Items.Count)
              comboBox_IDs2.SelectedIndex = IDsel;
            else if (IDdef > -1)
              comboBox_IDs2.SelectedIndex = IDdef;
            // A kept index must still fit the new list. For example, index 5 with only four
            // columns falls through to the MAE default, and with no MAE column the list stays at
            // index 0.
            if (STsel > -1 && STsel < comboBox_Stats2.Items.Count)
              comboBox_Stats2.SelectedIndex = STsel;
            else if (STdef > -1)
              comboBox_Stats2.SelectedIndex = STdef;
          }
          else
          {
            _okChanging = false;
            comboBox_ID1_SelectedIndexChanged(null, null);
            comboBox_Stats1_SelectedIndexChanged(null, null);
            _okChanging = true;
          }

          // Provide path for in2 data solution
          GetCoordinatesFromPointShape(_fs2, _nXYfs2, out _fs2X, out _fs2Y);
        } // Ok shape file open
        else
        {
          // For a rejected or unreadable file the run 2 controls are emptied. _fs2 keeps any
          // earlier feature set, because OpenShapeFile stores only accepted files.
          textBox_ShpNameIn2.Text = "";
          textBox_ShpProjIn2.Text = "";
          textBox_ShpRowsIn2.Text = "";
          comboBox_IDs2.Items.Clear();
          comboBox_Stats2.Items.Clear();
          toolStripProgressBar1.Value = 0;
        } // Else
        // The path list is updated with the folder whether or not the file was accepted.
        updateComboBox_Path(fileDir, 1);
      }
      else
      {
        // A missing file takes this branch and is logged as a cancellation.
        _logfile.WriteLine("Canceled. Input shape file not entered.");
        toolStripStatusLabel1.Text = "";
      }
      button_createDfs2_Enabled(true);
      _okChanging = false;
    }

    /// <summary>
    /// Shows the open dialog for run 3, proposing the name already in the run 3 box or a *.shp
    /// filter, and hands the chosen path to the overload that does the loading. The start folder is
    /// set here as well as in the overload because the dialog opens before the overload runs.
    /// </summary>
    private void button_ShpFileIn3_Click(object sender, EventArgs e)
    {
      // Get shape file name and file path
      _okChanging = true;
      if (comboBox_ShpPathIn3.SelectedIndex >= 0 && comboBox_ShpPathIn3.Items.Count > 0)
      {
        openFileDialog_ShpFileIn.InitialDirectory = comboBox_ShpPathIn3.Items[comboBox_ShpPathIn3.SelectedIndex].ToString();
      }
      else if (openFileDialog_ShpFileIn.InitialDirectory.Length == 0
                && _currentRegistration.FilePath[8] != null)
      {
        openFileDialog_ShpFileIn.InitialDirectory = _currentRegistration.FilePath[8];
      }
      openFileDialog_ShpFileIn.FileName = (textBox_ShpNameIn3.Text.Length > 0 ? textBox_ShpNameIn3.Text : "*.shp");
      toolStripStatusLabel1.Text = "Opening shape file ...";
      openFileDialog_ShpFileIn.DefaultExt = ".shp";
      if (openFileDialog_ShpFileIn.ShowDialog() != DialogResult.Cancel)
      {
        // The overload ends by setting _okChanging to false, so the flag is already cleared when
        // control returns here.
        button_ShpFileIn3_Click(openFileDialog_ShpFileIn.FileName);
      }
      else
      {
        _logfile.WriteLine("Canceled. Input shape file not entered.");
      }
      button_createDfs2_Enabled(true);
      _okChanging = false;
    }

    /// <summary>
    /// Follows the same sequence as the run 2 loader, for slot Shp_in3 and the _fs3 fields, with a
    /// duplicate check against both earlier runs.
    /// </summary>
    private void button_ShpFileIn3_Click(string filename)
    {
      // Get shape file name and file path
      _okChanging = true;
      if (comboBox_ShpPathIn3.SelectedIndex >= 0 && comboBox_ShpPathIn3.Items.Count > 0)
      {
        openFileDialog_ShpFileIn.InitialDirectory = comboBox_ShpPathIn3.Items[comboBox_ShpPathIn3.SelectedIndex].ToString();
      }
      else if (openFileDialog_ShpFileIn.InitialDirectory.Length == 0
                && _currentRegistration.FilePath[8] != null)
      {
        openFileDialog_ShpFileIn.InitialDirectory = _currentRegistration.FilePath[8];
      }
      openFileDialog_ShpFileIn.FileName = filename;
      toolStripStatusLabel1.Text = "Opening shape file ...";
      openFileDialog_ShpFileIn.DefaultExt = ".shp";

      if (File.Exists(filename))
      {
        string fileDir = Path.GetDirectoryName(filename);

        _currentRegistration.FilePath[(int)ScalarVariables.Shp_in3] = fileDir;
        UpdateInitialDir(fileDir);

        // The third file must differ from both the first and the second file; a path list with no
        // selected item has no file to compare with.
        bool okFiles = (comboBox_ShpPathIn1.SelectedIndex == -1 || !openFileDialog_ShpFileIn.FileName.Equals(Path.Combine(comboBox_ShpPathIn1.Items[comboBox_ShpPathIn1.SelectedIndex].ToString(), textBox_ShpNameIn1.Text), StringComparison.OrdinalIgnoreCase))
                      && (comboBox_ShpPathIn2.SelectedIndex == -1 || !openFileDialog_ShpFileIn.FileName.Equals(Path.Combine(comboBox_ShpPathIn2.Items[comboBox_ShpPathIn2.SelectedIndex].ToString(), textBox_ShpNameIn2.Text), StringComparison.OrdinalIgnoreCase));
        if (okFiles)
        {
          textBox_ShpNameIn3.Text = Path.GetFileName(openFileDialog_ShpFileIn.FileName);
          okFiles =  OpenShapeFile((int)ScalarVariables.Shp_in3);
        }
        else
          MessageBox.Show("Shape files need to be different for each run .", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);

        if (okFiles)
        {
          toolStripStatusLabel1.Text = "Shape file opened.";
          toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;

          if (_fs3.Projection.Name != null)
            textBox_ShpProjIn3.Text = _fs3.Projection.Name;
          else if (_fs3.Projection.GeographicInfo.Name != null)
            textBox_ShpProjIn3.Text = _fs3.Projection.GeographicInfo.Name;
          else
            textBox_ShpProjIn3.Text = "";
          _nXYfs3 = _fs3.NumRows();
          textBox_ShpRowsIn3.Text = _nXYfs3.ToString("0");

          toolStripStatusLabel1.Text = "Shape file opened.";
          toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;

          // Update list of available identifiers
          int IDsel = comboBox_IDs3.SelectedIndex;
          int STsel = comboBox_Stats3.SelectedIndex;
          comboBox_IDs3.Items.Clear();
          comboBox_Stats3.Items.Clear();
          int IDdef = -1, STdef = -1;
          for (int i = 0; i < _fs3.DataTable.Columns.Count; i++)
          {
            comboBox_IDs3.Items.Add(_fs3.DataTable.Columns[i].Caption);
            comboBox_Stats3.Items.Add(_fs3.DataTable.Columns[i].Caption);
            if (_fs3.DataTable.Columns[i].Caption.Length >= 4 && _fs3.DataTable.Columns[i].Caption.Substring(0, 4).Equals("Name", StringComparison.OrdinalIgnoreCase))
              IDdef = i;
            if (_fs3.DataTable.Columns[i].Caption.Length >= 3 && _fs3.DataTable.Columns[i].Caption.Substring(0, 3).Equals("MAE", StringComparison.OrdinalIgnoreCase))
              STdef = i;
          }
          comboBox_IDs3.SelectedIndex = 0;
          comboBox_Stats3.SelectedIndex = 0;
          // As with run 2, run 3 picks its own defaults only while run 1 has an empty identifier
          // list.
          if (comboBox_IDs1.Items.Count == 0)
          {
            // Select default time series
            if (IDsel > -1 && IDsel < comboBox_IDs3.Items.Count)
              comboBox_IDs3.SelectedIndex = IDsel;
            else if (IDdef > -1)
              comboBox_IDs3.SelectedIndex = IDdef;
            if (STsel > -1 && STsel < comboBox_Stats3.Items.Count)
              comboBox_Stats3.SelectedIndex = STsel;
            else if (STdef > -1)
              comboBox_Stats3.SelectedIndex = STdef;
          }
          else
          {
            _okChanging = false;
            comboBox_ID1_SelectedIndexChanged(null, null);
            comboBox_Stats1_SelectedIndexChanged(null, null);
            _okChanging = true;
          }

          // Provide path for in3 data solution
          GetCoordinatesFromPointShape(_fs3, _nXYfs3, out _fs3X, out _fs3Y);
        } // Ok shape file open
        else
        {
          textBox_ShpNameIn3.Text = "";
          textBox_ShpProjIn3.Text = "";
          textBox_ShpRowsIn3.Text = "";
          comboBox_IDs3.Items.Clear();
          comboBox_Stats3.Items.Clear();
          toolStripProgressBar1.Value = 0;
        } // Else
        // The run 3 folder goes to the path list under index 2, whether or not the file was
        // accepted.
        updateComboBox_Path(fileDir, 2);
      }
      else
      {
        _logfile.WriteLine("Canceled. Input shape file not entered.");
        toolStripStatusLabel1.Text = "";
      }
      button_createDfs2_Enabled(true);
      _okChanging = false;
    }

    /// <summary>
    /// Shows the open dialog for the polyline file and passes the chosen path to the string
    /// overload. A cancel logs the event and clears the status text before
    /// button_createDfs2_Enabled(true) is called.
    /// </summary>
    private void button_ShpFileInP_Click(object sender, EventArgs e)
    {
      // Get shape file name and file path
      _okChanging = true;
      if (comboBox_ShpPathInP.SelectedIndex >= 0 && comboBox_ShpPathInP.Items.Count > 0)
      {
        openFileDialog_ShpFileIn.InitialDirectory = comboBox_ShpPathInP.Items[comboBox_ShpPathInP.SelectedIndex].ToString();
      }
      else if (openFileDialog_ShpFileIn.InitialDirectory.Length == 0
                && _currentRegistration.FilePath[8] != null)
      {
        openFileDialog_ShpFileIn.InitialDirectory = _currentRegistration.FilePath[8];
      }
      openFileDialog_ShpFileIn.FileName = (textBox_ShpNameInP.Text.Length > 0 ? textBox_ShpNameInP.Text : "*.shp");
      toolStripStatusLabel1.Text = "Opening shape file ...";
      openFileDialog_ShpFileIn.DefaultExt = ".shp";
      if (openFileDialog_ShpFileIn.ShowDialog() != DialogResult.Cancel)
      {
        button_ShpFileInP_Click(openFileDialog_ShpFileIn.FileName);
      }
      else
      {
        _logfile.WriteLine("Canceled. Input shape file not entered.");
        toolStripStatusLabel1.Text = "";
      }
      button_createDfs2_Enabled(true);
      _okChanging = false;
    }

    /// <summary>
    /// Loads the polyline shape file. It differs from the point loaders in the required feature
    /// type, in having a single identifier list and in building nested coordinate arrays.
    /// </summary>
    private void button_ShpFileInP_Click(string filename)
    {
      // Get shape file name and file path
      _okChanging = true;
      if (comboBox_ShpPathInP.SelectedIndex >= 0 && comboBox_ShpPathInP.Items.Count > 0)
      {
        openFileDialog_ShpFileIn.InitialDirectory = comboBox_ShpPathInP.Items[comboBox_ShpPathInP.SelectedIndex].ToString();
      }
      else if (openFileDialog_ShpFileIn.InitialDirectory.Length == 0
                && _currentRegistration.FilePath[8] != null)
      {
        openFileDialog_ShpFileIn.InitialDirectory = _currentRegistration.FilePath[8];
      }
      openFileDialog_ShpFileIn.FileName = filename;
      toolStripStatusLabel1.Text = "Opening shape file ...";
      openFileDialog_ShpFileIn.DefaultExt = ".shp";

      if (File.Exists(filename))
      {
        string fileDir = Path.GetDirectoryName(filename);

        _currentRegistration.FilePath[(int)ScalarVariables.Shp_inP] = fileDir;
        UpdateInitialDir(fileDir);

        // The polyline file is compared only with the run 1 file, using the same case-insensitive
        // full-path test.
        bool okFiles = comboBox_ShpPathIn1.SelectedIndex == -1 || !openFileDialog_ShpFileIn.FileName.Equals(Path.Combine(comboBox_ShpPathIn1.Items[comboBox_ShpPathIn1.SelectedIndex].ToString(), textBox_ShpNameIn1.Text), StringComparison.OrdinalIgnoreCase);
        if (okFiles)
        {
          textBox_ShpNameInP.Text = Path.GetFileName(openFileDialog_ShpFileIn.FileName);
          okFiles = OpenShapeFile((int)ScalarVariables.Shp_inP);
        }
        else
          MessageBox.Show("Shape files need to be different for each run .", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);

        if (okFiles)
        {
          toolStripStatusLabel1.Text = "Shape file opened.";
          toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;

          if (_fsP.Projection.Name != null)
            textBox_ShpProjInP.Text = _fsP.Projection.Name;
          else if (_fsP.Projection.GeographicInfo.Name != null)
            textBox_ShpProjInP.Text = _fsP.Projection.GeographicInfo.Name;
          else
            textBox_ShpProjInP.Text = "";
          _nXYfsP = _fsP.NumRows();
          textBox_ShpRowsInP.Text = _nXYfsP.ToString("0");

          toolStripStatusLabel1.Text = "Shape file opened.";
          toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;

          // Update list of available identifiers
          int IDsel = comboBox_IDsP.SelectedIndex;
          comboBox_IDsP.Items.Clear();
          int IDdef = -1;
          // Only an identifier list is kept for polylines; the default is again the last caption
          // starting with Name.
          for (int i = 0; i < _fsP.DataTable.Columns.Count; i++)
          {
            comboBox_IDsP.Items.Add(_fsP.DataTable.Columns[i].Caption);
            if (_fsP.DataTable.Columns[i].Caption.Length >= 4 && _fsP.DataTable.Columns[i].Caption.Substring(0, 4).Equals("Name", StringComparison.OrdinalIgnoreCase))
              IDdef = i;
          }
          comboBox_IDsP.SelectedIndex = 0;
          // Defaults apply only when neither run 1 nor run 2 has listed columns; otherwise the
          // handler of the first run that has columns is run again, and run 1 takes precedence.
          if (comboBox_IDs1.Items.Count == 0 && comboBox_IDs2.Items.Count == 0)
          {
            // Select default time series
            if (IDsel > -1 && IDsel < comboBox_IDsP.Items.Count)
              comboBox_IDsP.SelectedIndex = IDsel;
            else if (IDdef > -1)
              comboBox_IDsP.SelectedIndex = IDdef;
          }
          else
          {
            if (comboBox_IDs1.Items.Count != 0)
            {
              _okChanging = false;
              comboBox_ID1_SelectedIndexChanged(null, null);
              _okChanging = true;
            }
            else
            {
              _okChanging = false;
              comboBox_ID2_SelectedIndexChanged(null, null);
              _okChanging = true;
            }
          }

          // Provide path for polyline data solution
          GetCoordinatesFromLineShape();
        } // Ok shape file open
        else
        {
          textBox_ShpNameInP.Text = "";
          textBox_ShpProjInP.Text = "";
          textBox_ShpRowsInP.Text = "";
          comboBox_IDsP.Items.Clear();
          toolStripProgressBar1.Value = 0;
        } // Else
        updateComboBox_Path(fileDir, 6);
      }
      else
      {
        _logfile.WriteLine("Canceled. Input shape file not entered.");
        toolStripStatusLabel1.Text = "";
      }
      button_createDfs2_Enabled(true);
      _okChanging = false;
    }

    /// <summary>
    /// Opens the file currently named in the shared shape dialog and checks its geometry: slots
    /// numbered below Shp_inP must hold points, and Shp_inP and later slots must hold lines.
    /// Returns true only when the file opened and matched. The feature set is then stored in _fs1,
    /// _fs2 or _fs3, and any other slot value stores it in _fsP.
    /// </summary>
    bool OpenShapeFile(int op)
    {
      bool okFile;
      try
      {
        IFeatureSet fs = FeatureSet.Open(openFileDialog_ShpFileIn.FileName);
        if (op < (int)ScalarVariables.Shp_inP)
        {
          // A polygon file chosen for run 2, for instance, fails here, and the message shows its
          // actual type.
          okFile = fs.FeatureType.Equals(FeatureType.Point);
          if (!okFile)
          {
            MessageBox.Show("Shape file of type " + fs.FeatureType.ToString()
                              + Environment.NewLine + "Please select a POINT shape file.",
                            "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            toolStripStatusLabel1.Text = "Shape file of wrong type.";
          }
        }
        else
        {
          okFile = fs.FeatureType.Equals(FeatureType.Line);
          if (!okFile)
          {
            MessageBox.Show("Shape file of type " + fs.FeatureType.ToString()
                                                  + Environment.NewLine + "Please select a POLYLINE shape file.",
                            "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            toolStripStatusLabel1.Text = "Shape file of wrong type.";
          }
        }
        // A wrong type leaves the slot's field untouched, so an earlier accepted file stays in
        // place.
        if (okFile)
        {
          if (op == (int)ScalarVariables.Shp_input)
            _fs1 = fs;
          else if (op == (int)ScalarVariables.Shp_in2)
            _fs2 = fs;
          else if (op == (int)ScalarVariables.Shp_in3)
            _fs3 = fs;
          else
            _fsP = fs;
        }
      }
      catch
      {
        // Any exception thrown while opening or checking is reported as an unreadable file and
        // returns false.
        okFile = false;
        MessageBox.Show("Unable to open shape file.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
        toolStripStatusLabel1.Text = "Unable to open shape file.";
      }
      return okFile;
    }

    /// <summary>
    /// Obtains from a point shape the matrices with coordinates X & Y
    /// </summary>
    /// <param name="fs">Point shape feature set</param>
    /// <param name="nXYfs">Number of rows in feature set</param>
    /// <param name="fsX">Output X coordinates</param>
    /// <param name="fsY">Output Y coordinates</param>
    void GetCoordinatesFromPointShape(IFeatureSet fs, int nXYfs, out float[] fsX, out float[] fsY)
    {
      // Takes the first coordinate of each feature in rows 0 to nXYfs-1 and stores it as a float.
      // Near a northing of 6123456.78 a float can only step by 0.5, so that value is held as
      // 6123457. An nXYfs of zero gives empty arrays.
      fsX = new float[nXYfs];
      fsY = new float[nXYfs];
      for (int i = 0; i < nXYfs; i++)
      {
        // Callers pass the row count from NumRows, which keeps i within the feature range.
        fsX[i] = (float)fs.GetFeature(i).Coordinates[0].X;
        fsY[i] = (float)fs.GetFeature(i).Coordinates[0].Y;
      }
    }

    /// <summary>
    /// Obtains from a polyline shape the matrices with coordinates X & Y, separated by line
    /// </summary>
    void GetCoordinatesFromLineShape()
    {
      // Builds jagged arrays indexed by line and then by vertex, sized from _nXYfsP, so _nXYfsP
      // must be set from _fsP before this call, as the polyline loader does. A line with 4
      // vertices gets a _fsPX[i] of length 4, and X and Y keep the vertex order of Coordinates.
      _fsPX = new float[_nXYfsP][];
      _fsPY = new float[_nXYfsP][];
      for (int i = 0; i < _nXYfsP; i++)
      {
        int nP = _fsP.GetFeature(i).NumPoints;
        _fsPX[i] = new float[nP];
        _fsPY[i] = new float[nP];
        for (int k = 0; k < nP; k++)
        {
          _fsPX[i][k] = (float)_fsP.GetFeature(i).Coordinates[k].X;
          _fsPY[i][k] = (float)_fsP.GetFeature(i).Coordinates[k].Y;
        }
      }
    }

    /// <summary>
    /// Lets the user choose the first dfs2 input, records its name and folder, reads the header and
    /// fills the item list from it. Unlike the shape handlers, it finishes with
    /// button_createDfs2_Enabled(false).
    /// </summary>
    private void button_Dfs2FileIn1_Click(object sender, EventArgs e)
    {
      // Get dfs file and name
      _okChanging = true;
      if (comboBox_Dfs2PathIn1.SelectedIndex >= 0 && comboBox_Dfs2PathIn1.Items.Count > 0)
      {
        openFileDialog_Dfs2FileIn.InitialDirectory = comboBox_Dfs2PathIn1.Items[comboBox_Dfs2PathIn1.SelectedIndex].ToString();
      }
      else if (openFileDialog_Dfs2FileIn.InitialDirectory.Length == 0
                && _currentRegistration.FilePath[8] != null)
      {
        openFileDialog_Dfs2FileIn.InitialDirectory = _currentRegistration.FilePath[8];
      }
      openFileDialog_Dfs2FileIn.FileName = (textBox_Dfs2NameIn1.Text.Length > 0 ? textBox_Dfs2NameIn1.Text : "*.dfs2");
      toolStripStatusLabel1.Text = "Opening dfs2 file ...";
      openFileDialog_Dfs2FileIn.DefaultExt = ".dfs2";
      if (openFileDialog_Dfs2FileIn.ShowDialog() != DialogResult.Cancel)
      {
        textBox_Dfs2NameIn1.Text = Path.GetFileName(openFileDialog_Dfs2FileIn.FileName);
        string filePath = Path.GetDirectoryName(openFileDialog_Dfs2FileIn.FileName);
        // The name and folder are stored on _dfs2FileIn1 and in the registration before the header
        // is read, so they are kept even if reading fails.
        _dfs2FileIn1.FileName = textBox_Dfs2NameIn1.Text;
        _dfs2FileIn1.FilePath = filePath;
        _currentRegistration.FilePath[(int)ScalarVariables.Dfs2_input] = _dfs2FileIn1.FilePath;
        UpdateInitialDir(_dfs2FileIn1.FilePath);
        updateComboBox_Path(filePath, 3);

        // Open file to read information about items in order to populate drop-down lists.
        _dfs2FileIn1.ReadHeader(true, false);
        if (_dfs2FileIn1.OkHeader)
        {
          textBox_Dfs2ProjIn1.Text = _dfs2FileIn1.ProjName;
          toolStripStatusLabel1.Text = "Input dfs2 file read successfully";
          toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;

          // List items
          comboBox_Items1.Items.Clear();
          comboBox_Items1.MaxDropDownItems = 10;
          // The drop-down shows at most 10 rows, and fewer when the file has fewer items: nI = 3
          // and nIs = 2 give 5.
          if (_dfs2FileIn1.nI + _dfs2FileIn1.nIs < 10)
            comboBox_Items1.MaxDropDownItems = _dfs2FileIn1.nI + _dfs2FileIn1.nIs;
          // ListI entries come first and ListIs entries after them, so list index k below nI names
          // ListI[k] and index nI + j names ListIs[j].
          for (int i = 0; i < _dfs2FileIn1.nI; i++)
            comboBox_Items1.Items.Add(_dfs2FileIn1.ListI[i]);
          for (int i = 0; i < _dfs2FileIn1.nIs; i++)
            comboBox_Items1.Items.Add(_dfs2FileIn1.ListIs[i]);
          // The list is enabled only when there is a choice, that is, more than one item.
          comboBox_Items1.Enabled = (_dfs2FileIn1.nI + _dfs2FileIn1.nIs > 1);
          comboBox_Items1.SelectedIndex = 0;

          // If run 2 already has items, its handler is run again; otherwise run 3's handler runs
          // if run 3 has items. _okChanging is false during either call.
          if (comboBox_Items2.Items.Count > 0)
          {
            _okChanging = false;
            comboBox_Items2_SelectedIndexChanged(null, null);
            _okChanging = true;
          }
          else if (comboBox_Items3.Items.Count > 0)
          {
            _okChanging = false;
            comboBox_Items3_SelectedIndexChanged(null, null);
            _okChanging = true;
          }
          // kT is reset to 0 after each header that reads successfully.
          _dfs2FileIn1.kT = 0;
        }
        else
        {
          // A header that fails to read clears the name, the projection and the item list.
          textBox_Dfs2NameIn1.Text = "";
          textBox_Dfs2ProjIn1.Text = "";
          comboBox_Items1.Items.Clear();
          toolStripStatusLabel1.Text = "Input dfs2 file not read";
          toolStripProgressBar1.Value = 0;
        }
      }
      else
      {
        _logfile.WriteLine("Canceled. Input dfs2 file not read.");
        // After a cancel, the header counts as valid only if the stored name and folder still
        // match the name box and the selected path entry, case ignored. After an earlier failed
        // read the name box is empty while FileName still holds the old name, so this test gives
        // false.
        _dfs2FileIn1.OkHeader = _dfs2FileIn1.FileName != null && _dfs2FileIn1.FileName.Equals(textBox_Dfs2NameIn1.Text, StringComparison.OrdinalIgnoreCase)
                                && _dfs2FileIn1.FilePath != null && _dfs2FileIn1.FilePath.Equals(comboBox_Dfs2PathIn1.Items[comboBox_Dfs2PathIn1.SelectedIndex].ToString(), StringComparison.OrdinalIgnoreCase);
        if (!_dfs2FileIn1.OkHeader)
          toolStripStatusLabel1.Text = "Input dfs2 file not read.";
        else
          toolStripStatusLabel1.Text = "";
      }
      button_createDfs2_Enabled(false);
      _okChanging = false;
    }
   #endregion
  } // Class
}// Namespace
