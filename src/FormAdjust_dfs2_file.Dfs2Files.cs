/*
 * Loads up to three dfs2 input files into numbered slots and decides whether the create button may
 * be enabled. Each loader gets a path either from the shared open-file dialog or from a string
 * argument. It stores the name and folder on that slot's reader, records the folder in
 * _currentRegistration.FilePath and the slot's path combo box, and reads the header. On success it
 * fills the slot's item combo box, replays the item handler of another loaded slot with
 * _okChanging set to false, and resets the slot's kT to 0. Each loader finishes by calling
 * button_createDfs2_Enabled(false), which compares the grids of the loaded files, and
 * CopyOutFromIn prepares the output reader from slot 1 under an "_adjusted" file name.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Linq;


using DotSpatial.Topology;

namespace EvnoMex
{
    public partial class FormAdjust_dfs2_file : Form
    {
        /// <summary>
        /// Loads slot 1 from a given path without showing a dialog. _okChanging is true for the
        /// whole run, except while another slot's handler is replayed, and is false once the method
        /// returns. A path that does not exist goes to the branch that the dialog loaders use on
        /// Cancel.
        /// </summary>
        private void button_Dfs2FileIn1_Click(String filename)
        {
            _okChanging = true;
            String filenamePath;
            int i;
            // The slot's selected path entry wins as the dialog's start folder. Element 8 of
            // _currentRegistration.FilePath is used only when nothing is selected and the dialog
            // has no start folder yet.
            if (comboBox_Dfs2PathIn1.SelectedIndex > -1 && comboBox_Dfs2PathIn1.Items.Count > 0)
            {
                openFileDialog_Dfs2FileIn.InitialDirectory = comboBox_Dfs2PathIn1.Items[comboBox_Dfs2PathIn1.SelectedIndex].ToString();
            }
            else
            {
                if (openFileDialog_Dfs2FileIn.InitialDirectory.Length == 0 && _currentRegistration.FilePath[8] != null)
                    openFileDialog_Dfs2FileIn.InitialDirectory = _currentRegistration.FilePath[8];
            }
            // The shared dialog keeps this name and start folder even though this overload opens
            // no dialog.
            openFileDialog_Dfs2FileIn.FileName = filename;
            toolStripStatusLabel1.Text = "Opening dfs2 file ...";
            openFileDialog_Dfs2FileIn.DefaultExt = ".dfs2";
            if (File.Exists(filename))
            {
                // The reader gets the bare name and the folder separately, so C:\data\a.dfs2
                // becomes a.dfs2 and C:\data.
                textBox_Dfs2NameIn1.Text = Path.GetFileName(filename);
                filenamePath = Path.GetDirectoryName(filename);
                _dfs2FileIn1.FileName = textBox_Dfs2NameIn1.Text;
                _dfs2FileIn1.FilePath = filenamePath;
                // Slot 1 stores its folder at the ScalarVariables.Dfs2_input index, while slots 2
                // and 3 use the fixed indexes 6 and 7. updateComboBox_Path gets 3, 4 and 5 for the
                // three slots.
                _currentRegistration.FilePath[(int)ScalarVariables.Dfs2_input] = _dfs2FileIn1.FilePath;
                UpdateInitialDir(_dfs2FileIn1.FilePath);
                updateComboBox_Path(filenamePath, 3);
                // ReadHeader sets OkHeader, which decides below between filling the slot's
                // controls and clearing them.
                _dfs2FileIn1.ReadHeader(true, false);
                if (_dfs2FileIn1.OkHeader)
                {
                    textBox_Dfs2ProjIn1.Text = _dfs2FileIn1.ProjName;
                    toolStripStatusLabel1.Text = "Input dfs2 file read successfully";
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
                    comboBox_Items1.Items.Clear();
                    // The drop-down shows at most 10 rows, or fewer when the file has fewer items;
                    // nI = 3 and nIs = 2 give 5 rows.
                    comboBox_Items1.MaxDropDownItems = 10;
                    if (_dfs2FileIn1.nI + _dfs2FileIn1.nIs < 10) comboBox_Items1.MaxDropDownItems = _dfs2FileIn1.nI + _dfs2FileIn1.nIs;
                    // Entries from ListI come first and ListIs follows them, so an index below nI
                    // points into ListI and index nI + k points to ListIs[k].
                    for (i = 0; i < _dfs2FileIn1.nI; i++)
                    {
                        comboBox_Items1.Items.Add(_dfs2FileIn1.ListI[i]);
                    }
                    for (i = 0; i < _dfs2FileIn1.nIs; i++)
                    {
                        comboBox_Items1.Items.Add(_dfs2FileIn1.ListIs[i]);
                    }
                    // A single item leaves nothing to choose, so the box is enabled only for two
                    // or more.
                    comboBox_Items1.Enabled = (_dfs2FileIn1.nI + _dfs2FileIn1.nIs) > 1;
                    comboBox_Items1.SelectedIndex = 0;

                    // Slot 1 replays slot 2's item handler if slot 2 has items, and otherwise slot
                    // 3's. The handler runs with _okChanging false, and true is restored
                    // afterwards so the rest of this method still sees true.
                    if (comboBox_Items2.Items.Count > 0)
                    {
                        _okChanging = false;
                        comboBox_Items2_SelectedIndexChanged(null, null);
                        _okChanging = true;
                    }
                    else
                    {
                        if (comboBox_Items3.Items.Count > 0)
                        {
                            _okChanging = false;
                            comboBox_Items3_SelectedIndexChanged(null, null);
                            _okChanging = true;
                        }
                    }

                    // kT is reset only after the replayed handler has run.
                    _dfs2FileIn1.kT = 0;
                }
                else
                {
                    // A header that fails to read clears the name, projection and item list and
                    // empties the progress bar. The reader keeps the new name and folder, so a
                    // later run of the cancel branch compares them with an empty text box and
                    // leaves OkHeader false.
                    textBox_Dfs2NameIn1.Text = "";
                    textBox_Dfs2ProjIn1.Text = "";
                    comboBox_Items1.Items.Clear();
                    toolStripStatusLabel1.Text = "Input dfs2 file not read";
                    toolStripProgressBar1.Value = 0;
                }
            }
            else
            {
                // OkHeader is rebuilt from what is on screen. It stays true only if the reader's
                // name still equals the name text box and its folder equals the selected path
                // entry, both compared case-insensitively, so a file loaded earlier survives a
                // missing or canceled choice.
                _logfile.WriteLine("Canceled. Input dfs2 file not read.");
                _dfs2FileIn1.OkHeader = _dfs2FileIn1.FileName != null && _dfs2FileIn1.FileName.Equals(textBox_Dfs2NameIn1.Text, StringComparison.OrdinalIgnoreCase) && _dfs2FileIn1.FilePath != null && _dfs2FileIn1.FilePath.Equals(comboBox_Dfs2PathIn1.Items[comboBox_Dfs2PathIn1.SelectedIndex].ToString(), StringComparison.OrdinalIgnoreCase);
                // An empty status label means the earlier file still stands.
                if (!_dfs2FileIn1.OkHeader) toolStripStatusLabel1.Text = "Input dfs2 file not read."; else toolStripStatusLabel1.Text = "";
            }
            // Passing false makes the enable check compare grids and report a mismatch.
            button_createDfs2_Enabled(false);
            _okChanging = false;
        }

        /// <summary>
        /// Lets the user pick a file for slot 2 through the shared dialog. Apart from the dialog,
        /// the steps match the path overload for this slot.
        /// </summary>
        private void button_Dfs2FileIn2_Click(object sender, EventArgs e)
        {
            _okChanging = true;
            String filenamePath;
            int i;
            if (comboBox_Dfs2PathIn2.SelectedIndex > -1 && comboBox_Dfs2PathIn2.Items.Count > 0)
            {
                openFileDialog_Dfs2FileIn.InitialDirectory = comboBox_Dfs2PathIn2.Items[comboBox_Dfs2PathIn2.SelectedIndex].ToString();
            }
            else
            {
                if (openFileDialog_Dfs2FileIn.InitialDirectory.Length == 0 && _currentRegistration.FilePath[8] != null)
                    openFileDialog_Dfs2FileIn.InitialDirectory = _currentRegistration.FilePath[8];
            }
            // An empty name text box puts the *.dfs2 pattern in the dialog's name field instead.
            openFileDialog_Dfs2FileIn.FileName = textBox_Dfs2NameIn2.Text.Length > 0 ? textBox_Dfs2NameIn2.Text : "*.dfs2";
            toolStripStatusLabel1.Text = "Opening dfs2 file ...";
            openFileDialog_Dfs2FileIn.DefaultExt = ".dfs2";
            // Any dialog result other than Cancel is treated as a chosen file.
            if (openFileDialog_Dfs2FileIn.ShowDialog() != DialogResult.Cancel)
            {
                textBox_Dfs2NameIn2.Text = Path.GetFileName(openFileDialog_Dfs2FileIn.FileName);
                filenamePath = Path.GetDirectoryName(openFileDialog_Dfs2FileIn.FileName);
                _dfs2FileIn2.FileName = textBox_Dfs2NameIn2.Text;
                _dfs2FileIn2.FilePath = filenamePath;
                // Slot 2 records its folder at index 6 and passes 4 to updateComboBox_Path.
                _currentRegistration.FilePath[6] = _dfs2FileIn2.FilePath;
                UpdateInitialDir(_dfs2FileIn2.FilePath);
                updateComboBox_Path(filenamePath, 4);
                _dfs2FileIn2.ReadHeader(true, false);
                if (_dfs2FileIn2.OkHeader)
                {
                    textBox_Dfs2ProjIn2.Text = _dfs2FileIn2.ProjName;
                    toolStripStatusLabel1.Text = "Input dfs2 file read successfully";
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
                    comboBox_Items2.Items.Clear();
                    comboBox_Items2.MaxDropDownItems = 10;
                    if (_dfs2FileIn2.nI + _dfs2FileIn2.nIs < 10) comboBox_Items2.MaxDropDownItems = _dfs2FileIn2.nI + _dfs2FileIn2.nIs;
                    for (i = 0; i < _dfs2FileIn2.nI; i++)
                    {
                        comboBox_Items2.Items.Add(_dfs2FileIn2.ListI[i]);
                    }
                    for (i = 0; i < _dfs2FileIn2.nIs; i++)
                    {
                        comboBox_Items2.Items.Add(_dfs2FileIn2.ListIs[i]);
                    }
                    // The selection is set to kI and then to 0, so the box ends on its first
                    // entry; each actual change of SelectedIndex raises SelectedIndexChanged.
                    comboBox_Items2.SelectedIndex = _dfs2FileIn2.kI;
                    comboBox_Items2.Enabled = (_dfs2FileIn2.nI + _dfs2FileIn2.nIs) > 1;
                    comboBox_Items2.SelectedIndex = 0;

                    // Slot 2 replays slot 1's handler first and falls back to slot 3's.
                    if (comboBox_Items1.Items.Count > 0)
                    {
                        _okChanging = false;
                        comboBox_Items1_SelectedIndexChanged(null, null);
                        _okChanging = true;
                    }
                    else
                    {
                        if (comboBox_Items3.Items.Count > 0)
                        {
                            _okChanging = false;
                            comboBox_Items3_SelectedIndexChanged(null, null);
                            _okChanging = true;
                        }
                    }
                    // As in slot 1, kT is reset after the replayed handler.
                    _dfs2FileIn2.kT = 0;
                }
                else
                {
                    textBox_Dfs2NameIn2.Text = "";
                    textBox_Dfs2ProjIn2.Text = "";
                    comboBox_Items2.Items.Clear();
                    toolStripStatusLabel1.Text = "Input dfs2 file not read";
                    toolStripProgressBar1.Value = 0;
                }
            }
            else
            {
                _logfile.WriteLine("Canceled. Input dfs2 file not read.");
                // OkHeader is rebuilt the same way as in slot 1, against slot 2's name box and
                // path combo box.
                _dfs2FileIn2.OkHeader = _dfs2FileIn2.FileName != null && _dfs2FileIn2.FileName.Equals(textBox_Dfs2NameIn2.Text, StringComparison.OrdinalIgnoreCase) && _dfs2FileIn2.FilePath != null && _dfs2FileIn2.FilePath.Equals(comboBox_Dfs2PathIn2.Items[comboBox_Dfs2PathIn2.SelectedIndex].ToString(), StringComparison.OrdinalIgnoreCase);
                if (!_dfs2FileIn2.OkHeader) toolStripStatusLabel1.Text = "Input dfs2 file not read."; else toolStripStatusLabel1.Text = "";
            }
            button_createDfs2_Enabled(false);
            _okChanging = false;
        }

        /// <summary>
        /// Loads slot 2 from a given path. It mirrors the dialog overload above, with File.Exists
        /// taking the place of the dialog result.
        /// </summary>
        private void button_Dfs2FileIn2_Click(String filename)
        {
            _okChanging = true;
            String filenamePath;
            int i;
            if (comboBox_Dfs2PathIn2.SelectedIndex > -1 && comboBox_Dfs2PathIn2.Items.Count > 0)
            {
                openFileDialog_Dfs2FileIn.InitialDirectory = comboBox_Dfs2PathIn2.Items[comboBox_Dfs2PathIn2.SelectedIndex].ToString();
            }
            else
            {
                if (openFileDialog_Dfs2FileIn.InitialDirectory.Length == 0 && _currentRegistration.FilePath[8] != null)
                    openFileDialog_Dfs2FileIn.InitialDirectory = _currentRegistration.FilePath[8];
            }
            openFileDialog_Dfs2FileIn.FileName = filename;
            toolStripStatusLabel1.Text = "Opening dfs2 file ...";
            openFileDialog_Dfs2FileIn.DefaultExt = ".dfs2";
            // A missing file leaves the slot's text boxes as they were and only rebuilds OkHeader
            // below.
            if (File.Exists(filename))
            {
                textBox_Dfs2NameIn2.Text = Path.GetFileName(filename);
                filenamePath = Path.GetDirectoryName(filename);
                _dfs2FileIn2.FileName = textBox_Dfs2NameIn2.Text;
                _dfs2FileIn2.FilePath = filenamePath;
                _currentRegistration.FilePath[6] = _dfs2FileIn2.FilePath;
                UpdateInitialDir(_dfs2FileIn2.FilePath);
                updateComboBox_Path(filenamePath, 4);
                _dfs2FileIn2.ReadHeader(true, false);
                if (_dfs2FileIn2.OkHeader)
                {
                    textBox_Dfs2ProjIn2.Text = _dfs2FileIn2.ProjName;
                    toolStripStatusLabel1.Text = "Input dfs2 file read successfully";
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
                    comboBox_Items2.Items.Clear();
                    comboBox_Items2.MaxDropDownItems = 10;
                    if (_dfs2FileIn2.nI + _dfs2FileIn2.nIs < 10) comboBox_Items2.MaxDropDownItems = _dfs2FileIn2.nI + _dfs2FileIn2.nIs;
                    for (i = 0; i < _dfs2FileIn2.nI; i++)
                    {
                        comboBox_Items2.Items.Add(_dfs2FileIn2.ListI[i]);
                    }
                    for (i = 0; i < _dfs2FileIn2.nIs; i++)
                    {
                        comboBox_Items2.Items.Add(_dfs2FileIn2.ListIs[i]);
                    }
                    comboBox_Items2.SelectedIndex = _dfs2FileIn2.kI;
                    comboBox_Items2.Enabled = (_dfs2FileIn2.nI + _dfs2FileIn2.nIs) > 1;
                    comboBox_Items2.SelectedIndex = 0;

                    // As in the dialog overload, slot 1 is replayed first and slot 3 is the
                    // fallback.
                    if (comboBox_Items1.Items.Count > 0)
                    {
                        _okChanging = false;
                        comboBox_Items1_SelectedIndexChanged(null, null);
                        _okChanging = true;
                    }
                    else
                    {
                        if (comboBox_Items3.Items.Count > 0)
                        {
                            _okChanging = false;
                            comboBox_Items3_SelectedIndexChanged(null, null);
                            _okChanging = true;
                        }
                    }
                    _dfs2FileIn2.kT = 0;
                }
                else
                {
                    textBox_Dfs2NameIn2.Text = "";
                    textBox_Dfs2ProjIn2.Text = "";
                    comboBox_Items2.Items.Clear();
                    toolStripStatusLabel1.Text = "Input dfs2 file not read";
                    toolStripProgressBar1.Value = 0;
                }
            }
            else
            {
                _logfile.WriteLine("Canceled. Input dfs2 file not read.");
                _dfs2FileIn2.OkHeader = _dfs2FileIn2.FileName != null && _dfs2FileIn2.FileName.Equals(textBox_Dfs2NameIn2.Text, StringComparison.OrdinalIgnoreCase) && _dfs2FileIn2.FilePath != null && _dfs2FileIn2.FilePath.Equals(comboBox_Dfs2PathIn2.Items[comboBox_Dfs2PathIn2.SelectedIndex].ToString(), StringComparison.OrdinalIgnoreCase);
                if (!_dfs2FileIn2.OkHeader) toolStripStatusLabel1.Text = "Input dfs2 file not read."; else toolStripStatusLabel1.Text = "";
            }
            button_createDfs2_Enabled(false);
            _okChanging = false;
        }

        /// <summary>
        /// Dialog loader for slot 3, which the enable check requires only when
        /// comboBox_NumberOfRuns is not at index 0.
        /// </summary>
        private void button_Dfs2FileIn3_Click(object sender, EventArgs e)
        {
            _okChanging = true;
            String filenamePath;
            int i;
            if (comboBox_Dfs2PathIn3.SelectedIndex > -1 && comboBox_Dfs2PathIn3.Items.Count > 0)
            {
                openFileDialog_Dfs2FileIn.InitialDirectory = comboBox_Dfs2PathIn3.Items[comboBox_Dfs2PathIn3.SelectedIndex].ToString();
            }
            else
            {
                if (openFileDialog_Dfs2FileIn.InitialDirectory.Length == 0 && _currentRegistration.FilePath[8] != null)
                    openFileDialog_Dfs2FileIn.InitialDirectory = _currentRegistration.FilePath[8];
            }
            openFileDialog_Dfs2FileIn.FileName = textBox_Dfs2NameIn3.Text.Length > 0 ? textBox_Dfs2NameIn3.Text : "*.dfs2";
            toolStripStatusLabel1.Text = "Opening dfs2 file ...";
            openFileDialog_Dfs2FileIn.DefaultExt = ".dfs2";
            if (openFileDialog_Dfs2FileIn.ShowDialog() != DialogResult.Cancel)
            {
                textBox_Dfs2NameIn3.Text = Path.GetFileName(openFileDialog_Dfs2FileIn.FileName);
                filenamePath = Path.GetDirectoryName(openFileDialog_Dfs2FileIn.FileName);
                _dfs2FileIn3.FileName = textBox_Dfs2NameIn3.Text;
                _dfs2FileIn3.FilePath = filenamePath;
                // Slot 3 records its folder at index 7 and passes 5 to updateComboBox_Path.
                _currentRegistration.FilePath[7] = _dfs2FileIn3.FilePath;
                UpdateInitialDir(_dfs2FileIn3.FilePath);
                updateComboBox_Path(filenamePath, 5);
                _dfs2FileIn3.ReadHeader(true, false);
                if (_dfs2FileIn3.OkHeader)
                {
                    textBox_Dfs2ProjIn3.Text = _dfs2FileIn3.ProjName;
                    toolStripStatusLabel1.Text = "Input dfs2 file read successfully";
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
                    comboBox_Items3.Items.Clear();
                    comboBox_Items3.MaxDropDownItems = 10;
                    if (_dfs2FileIn3.nI + _dfs2FileIn3.nIs < 10) comboBox_Items3.MaxDropDownItems = _dfs2FileIn3.nI + _dfs2FileIn3.nIs;
                    for (i = 0; i < _dfs2FileIn3.nI; i++)
                    {
                        comboBox_Items3.Items.Add(_dfs2FileIn3.ListI[i]);
                    }
                    for (i = 0; i < _dfs2FileIn3.nIs; i++)
                    {
                        comboBox_Items3.Items.Add(_dfs2FileIn3.ListIs[i]);
                    }
                    comboBox_Items3.SelectedIndex = _dfs2FileIn3.kI;
                    comboBox_Items3.Enabled = (_dfs2FileIn3.nI + _dfs2FileIn3.nIs) > 1;
                    comboBox_Items3.SelectedIndex = 0;

                    // Slot 3 replays slot 1's handler if slot 1 has items, and otherwise slot 2's.
                    if (comboBox_Items1.Items.Count > 0)
                    {
                        _okChanging = false;
                        comboBox_Items1_SelectedIndexChanged(null, null);
                        _okChanging = true;
                    }
                    else
                    {
                        if (comboBox_Items2.Items.Count > 0)
                        {
                            _okChanging = false;
                            comboBox_Items2_SelectedIndexChanged(null, null);
                            _okChanging = true;
                        }
                    }
                    _dfs2FileIn3.kT = 0;
                }
                else
                {
                    textBox_Dfs2NameIn3.Text = "";
                    textBox_Dfs2ProjIn3.Text = "";
                    comboBox_Items3.Items.Clear();
                    toolStripStatusLabel1.Text = "Input dfs2 file not read";
                    toolStripProgressBar1.Value = 0;
                }
            }
            else
            {
                _logfile.WriteLine("Canceled. Input dfs2 file not read.");
                _dfs2FileIn3.OkHeader = _dfs2FileIn3.FileName != null && _dfs2FileIn3.FileName.Equals(textBox_Dfs2NameIn3.Text, StringComparison.OrdinalIgnoreCase) && _dfs2FileIn3.FilePath != null && _dfs2FileIn3.FilePath.Equals(comboBox_Dfs2PathIn3.Items[comboBox_Dfs2PathIn3.SelectedIndex].ToString(), StringComparison.OrdinalIgnoreCase);
                if (!_dfs2FileIn3.OkHeader) toolStripStatusLabel1.Text = "Input dfs2 file not read."; else toolStripStatusLabel1.Text = "";
            }
            button_createDfs2_Enabled(false);
            _okChanging = false;
        }

        /// <summary>
        /// Path loader for slot 3. It matches the dialog version, except that File.Exists decides
        /// between loading and rebuilding OkHeader.
        /// </summary>
        private void button_Dfs2FileIn3_Click(String filename)
        {
            _okChanging = true;
            String filenamePath;
            int i;
            if (comboBox_Dfs2PathIn3.SelectedIndex > -1 && comboBox_Dfs2PathIn3.Items.Count > 0)
            {
                openFileDialog_Dfs2FileIn.InitialDirectory = comboBox_Dfs2PathIn3.Items[comboBox_Dfs2PathIn3.SelectedIndex].ToString();
            }
            else
            {
                if (openFileDialog_Dfs2FileIn.InitialDirectory.Length == 0 && _currentRegistration.FilePath[8] != null)
                    openFileDialog_Dfs2FileIn.InitialDirectory = _currentRegistration.FilePath[8];
            }
            openFileDialog_Dfs2FileIn.FileName = filename;
            toolStripStatusLabel1.Text = "Opening dfs2 file ...";
            openFileDialog_Dfs2FileIn.DefaultExt = ".dfs2";
            if (File.Exists(filename))
            {
                textBox_Dfs2NameIn3.Text = Path.GetFileName(filename);
                filenamePath = Path.GetDirectoryName(filename);
                _dfs2FileIn3.FileName = textBox_Dfs2NameIn3.Text;
                _dfs2FileIn3.FilePath = filenamePath;
                _currentRegistration.FilePath[7] = _dfs2FileIn3.FilePath;
                UpdateInitialDir(_dfs2FileIn3.FilePath);
                updateComboBox_Path(filenamePath, 5);
                _dfs2FileIn3.ReadHeader(true, false);
                if (_dfs2FileIn3.OkHeader)
                {
                    textBox_Dfs2ProjIn3.Text = _dfs2FileIn3.ProjName;
                    toolStripStatusLabel1.Text = "Input dfs2 file read successfully";
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
                    comboBox_Items3.Items.Clear();
                    comboBox_Items3.MaxDropDownItems = 10;
                    if (_dfs2FileIn3.nI + _dfs2FileIn3.nIs < 10) comboBox_Items3.MaxDropDownItems = _dfs2FileIn3.nI + _dfs2FileIn3.nIs;
                    for (i = 0; i < _dfs2FileIn3.nI; i++)
                    {
                        comboBox_Items3.Items.Add(_dfs2FileIn3.ListI[i]);
                    }
                    for (i = 0; i < _dfs2FileIn3.nIs; i++)
                    {
                        comboBox_Items3.Items.Add(_dfs2FileIn3.ListIs[i]);
                    }
                    comboBox_Items3.SelectedIndex = _dfs2FileIn3.kI;
                    comboBox_Items3.Enabled = (_dfs2FileIn3.nI + _dfs2FileIn3.nIs) > 1;
                    comboBox_Items3.SelectedIndex = 0;

                    // Slot 1 is replayed first and slot 2 is the fallback, as in the dialog
                    // overload.
                    if (comboBox_Items1.Items.Count > 0)
                    {
                        _okChanging = false;
                        comboBox_Items1_SelectedIndexChanged(null, null);
                        _okChanging = true;
                    }
                    else
                    {
                        if (comboBox_Items2.Items.Count > 0)
                        {
                            _okChanging = false;
                            comboBox_Items2_SelectedIndexChanged(null, null);
                            _okChanging = true;
                        }
                    }
                    _dfs2FileIn3.kT = 0;
                }
                else
                {
                    textBox_Dfs2NameIn3.Text = "";
                    textBox_Dfs2ProjIn3.Text = "";
                    comboBox_Items3.Items.Clear();
                    toolStripStatusLabel1.Text = "Input dfs2 file not read";
                    toolStripProgressBar1.Value = 0;
                }
            }
            else
            {
                _logfile.WriteLine("Canceled. Input dfs2 file not read.");
                // The earlier slot 3 file counts as loaded only if its name and folder still match
                // the controls.
                _dfs2FileIn3.OkHeader = _dfs2FileIn3.FileName != null && _dfs2FileIn3.FileName.Equals(textBox_Dfs2NameIn3.Text, StringComparison.OrdinalIgnoreCase) && _dfs2FileIn3.FilePath != null && _dfs2FileIn3.FilePath.Equals(comboBox_Dfs2PathIn3.Items[comboBox_Dfs2PathIn3.SelectedIndex].ToString(), StringComparison.OrdinalIgnoreCase);
                if (!_dfs2FileIn3.OkHeader) toolStripStatusLabel1.Text = "Input dfs2 file not read."; else toolStripStatusLabel1.Text = "";
            }
            button_createDfs2_Enabled(false);
            _okChanging = false;
        }

        /// <summary>
        /// Sets button_createDfs2.Enabled from two conditions: all needed shapefile names are
        /// filled in, and all needed dfs2 headers have been read. A third shapefile and a third
        /// dfs2 file are needed unless comboBox_NumberOfRuns is at index 0, and the P shapefile is
        /// needed only when checkBox_Polyline is checked. The grid comparison and its error message
        /// run only when okCheckShp is false.
        /// </summary>
        private void button_createDfs2_Enabled(Boolean okCheckShp)
        {
            Boolean okShp = textBox_ShpNameIn1.Text.Length > 0 && textBox_ShpNameIn2.Text.Length > 0 && (textBox_ShpNameIn3.Text.Length > 0 || comboBox_NumberOfRuns.SelectedIndex == 0) && (textBox_ShpNameInP.Text.Length > 0 || !checkBox_Polyline.Checked); 
            Boolean okDfs2 = _dfs2FileIn1.OkHeader && _dfs2FileIn2.OkHeader && (_dfs2FileIn3.OkHeader || comboBox_NumberOfRuns.SelectedIndex == 0) ;
            Single diffMax;
            // With okCheckShp true and a shapefile name missing, nothing else is checked and okShp
            // keeps the button disabled.
            if (okCheckShp && !okShp) { }
            else
            {
                // Grids are compared only when the caller passes false and all needed headers have
                // been read. With okCheckShp true, okDfs2 stays the header check alone.
                if (!okCheckShp && okDfs2)
                {
                    // The tolerance is 0.1 percent of the larger mean cell size of files 1 and 2.
                    // If file 1 has dX = dY = 100 and file 2 has dX = dY = 50, the means are 100
                    // and 50, so diffMax = 0.1 and cell sizes must differ by less than 0.1 in each
                    // direction.
                    diffMax = (new Single[] { (_dfs2FileIn1.dX + _dfs2FileIn1.dY) / 2, (_dfs2FileIn2.dX + _dfs2FileIn2.dY) / 2 }).Max() * 0.001f;
                    // Cell counts must match exactly; only the cell sizes get the tolerance.
                    okDfs2 = _dfs2FileIn1.nX == _dfs2FileIn2.nX && _dfs2FileIn1.nY == _dfs2FileIn2.nY && Math.Abs(_dfs2FileIn1.dX - _dfs2FileIn2.dX) < diffMax && Math.Abs(_dfs2FileIn1.dY - _dfs2FileIn2.dY) < diffMax;
                    // Only index 1 adds the third file, compared against file 1 with the tolerance
                    // taken from files 1 and 2. At other indexes above 0, file 3 needs only a read
                    // header.
                    if (okDfs2 && comboBox_NumberOfRuns.SelectedIndex == 1)
                    {
                        okDfs2 = _dfs2FileIn1.nX == _dfs2FileIn3.nX && _dfs2FileIn1.nY == _dfs2FileIn3.nY && Math.Abs(_dfs2FileIn1.dX - _dfs2FileIn3.dX) < diffMax && Math.Abs(_dfs2FileIn1.dY - _dfs2FileIn3.dY) < diffMax;
                    }
                    // The message appears on each call that finds a mismatch, and okDfs2 then
                    // keeps the button disabled.
                    if (!okDfs2) MessageBox.Show("Error: Grid of the dfs2 files have to be same", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Both the shapefile and the dfs2 condition must hold.
            button_createDfs2.Enabled = (okShp && okDfs2 );
        }

        /// <summary>
        /// Prepares _dfs2FileOut from slot 1 when its header was read; otherwise _dfs2FileOut is
        /// left as it was.
        /// </summary>
        private void CopyOutFromIn()
        {
            String[] fileSplit;
            int j;
            if (_dfs2FileIn1.OkHeader)
            {
                // The output starts as the object returned by Clone, so its header values come
                // from file 1.
                _dfs2FileOut = _dfs2FileIn1.Clone();
                if (_dfs2FileOut.FileName != null)
                {
                    // The name is cut at every dot and rebuilt with "_adjusted" placed before the
                    // last part. For example, run.v2.dfs2 splits into run, v2 and dfs2, the loop
                    // adds .v2, and the result is run.v2_adjusted.dfs2.
                    fileSplit = _dfs2FileIn1.FileName.Split('.');
                    _dfs2FileOut.FileName = fileSplit[0];
                    for (j=1; j < (fileSplit.Length - 1); j++) {
                        _dfs2FileOut.FileName += "." + fileSplit[j];
                    }
                    // After the loop j equals Length - 1, which is the last part. A name with no
                    // dot has no extension to keep.
                    _dfs2FileOut.FileName += j < fileSplit.Length ? "_adjusted." + fileSplit[j] : "_adjusted";
                }
            }
        }

    }
}
