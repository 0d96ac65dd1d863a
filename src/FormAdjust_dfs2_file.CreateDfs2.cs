/*
 * Builds an adjusted dfs2 grid by blending the gridded results of two or three model runs, using
 * per-point statistics to decide how far the output should lean towards each run. The click
 * handler first logs every chosen input and option, then copies each item of Run 1 to the output,
 * except the item picked in comboBox_Items1. For that item it turns the statistics held in _st1,
 * _st2 and _st3 at the _nXYfs points (_fsKX, _fsKY) into a weight per point, interpolates those
 * weights onto the output grid, and saves them as a separate _Weights.dfs2 file. It then mixes the
 * matching Run 1, Run 2 and optional Run 3 grids cell by cell. The point arrays, _nst12 and the
 * output file settings are read as shared form state, so CopyOutFromIn and GetPointIndexes must
 * run before the item loop.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using DHI.Generic.MikeZero;
using DHI.Generic.MikeZero.DFS;
using DHI.Generic.MikeZero.EUM;

using DotSpatial.Data;
using DotSpatial.Projections;
using DotSpatial.Topology;

using System.IO;

namespace EvnoMex
{
    public partial class FormAdjust_dfs2_file : Form
    {
        #region Create dfs2 file
        private void button_createDfs2_Click(object sender, EventArgs e)
        {
            // The progress bar is reset and Application.DoEvents lets the status text repaint
            // before the long work starts. The tab control is disabled so that no setting can
            // change while the run is in progress.
            toolStripProgressBar1.Value = 0;
            toolStripStatusLabel1.Text = "Creating adjusted dfs2 file ...";
            Application.DoEvents();
            tabControl1.Enabled = false;

            // This must come before the log is opened, because the log is placed by
            // _dfs2FileOut.FilePath and FileName.
            CopyOutFromIn();

            _logfile.Open(_dfs2FileOut.FilePath, _dfs2FileOut.FileName, "Log file created by Adjust_dfs2_file");

            // Every combo box logged here needs a selection, because Items[SelectedIndex] throws
            // when SelectedIndex is -1.
            _logfile.WriteLine(groupBox_ShpIn1.Text + " for Run 1:");
            _logfile.WriteLine(label_ShpNameIn1.Text + " " + textBox_ShpNameIn1.Text);
            _logfile.WriteLine(label_ShpProjIn1.Text + " " + textBox_ShpProjIn1.Text);
            _logfile.WriteLine(label_ShpRowsIn1.Text + " " + textBox_ShpRowsIn1.Text);
            _logfile.WriteLine(label_IDs1.Text + " " + comboBox_IDs1.Items[comboBox_IDs1.SelectedIndex].ToString());
            _logfile.WriteLine(label_Stats1.Text + " " + comboBox_Stats1.Items[comboBox_Stats1.SelectedIndex].ToString());

            _logfile.WriteLine(groupBox_Dfs2In1.Text + " for Run 1:");
            _logfile.WriteLine(label_Dfs2NameIn1.Text + " " + textBox_Dfs2NameIn1.Text);
            _logfile.WriteLine(label_Dfs2PathIn1.Text + " " + comboBox_Dfs2PathIn1.Items[comboBox_Dfs2PathIn1.SelectedIndex].ToString());
            _logfile.WriteLine(label_Dfs2ProjIn1.Text + " " + textBox_Dfs2ProjIn1.Text);
            _logfile.WriteLine(label_Items1.Text + " " + comboBox_Items1.Items[comboBox_Items1.SelectedIndex].ToString());

            _logfile.WriteLine(groupBox_ShpIn2.Text + " for Run 2:");
            _logfile.WriteLine(label_ShpNameIn2.Text + " " + textBox_ShpNameIn2.Text);
            _logfile.WriteLine(label_ShpProjIn2.Text + " " + textBox_ShpProjIn2.Text);
            _logfile.WriteLine(label_ShpRowsIn2.Text + " " + textBox_ShpRowsIn2.Text);
            _logfile.WriteLine(label_IDs2.Text + " " + comboBox_IDs2.Items[comboBox_IDs2.SelectedIndex].ToString());
            _logfile.WriteLine(label_Stats2.Text + " " + comboBox_Stats2.Items[comboBox_Stats2.SelectedIndex].ToString());

            _logfile.WriteLine(groupBox_Dfs2In2.Text + " for Run 2:");
            _logfile.WriteLine(label_Dfs2NameIn2.Text + " " + textBox_Dfs2NameIn2.Text);
            _logfile.WriteLine(label_Dfs2PathIn2.Text + " " + comboBox_Dfs2PathIn2.Items[comboBox_Dfs2PathIn2.SelectedIndex].ToString());
            _logfile.WriteLine(label_Dfs2ProjIn2.Text + " " + textBox_Dfs2ProjIn2.Text);
            _logfile.WriteLine(label_Items2.Text + " " + comboBox_Items2.Items[comboBox_Items2.SelectedIndex].ToString());

            // SelectedIndex 1 means three runs and 0 means two runs, and the code uses this test
            // throughout to decide whether Run 3 is used.
            if (comboBox_NumberOfRuns.SelectedIndex == 1) 
            {
                _logfile.WriteLine(groupBox_ShpIn3.Text + " for Run 3:");
                _logfile.WriteLine(label_ShpNameIn3.Text + " " + textBox_ShpNameIn3.Text);
                _logfile.WriteLine(label_ShpProjIn3.Text + " " + textBox_ShpProjIn3.Text);
                _logfile.WriteLine(label_ShpRowsIn3.Text + " " + textBox_ShpRowsIn3.Text);
                _logfile.WriteLine(label_IDs3.Text + " " + comboBox_IDs3.Items[comboBox_IDs3.SelectedIndex].ToString());
                _logfile.WriteLine(label_Stats3.Text + " " + comboBox_Stats3.Items[comboBox_Stats3.SelectedIndex].ToString());

                _logfile.WriteLine(groupBox_Dfs2In3.Text + " for Run 3:");
                _logfile.WriteLine(label_Dfs2NameIn3.Text + " " + textBox_Dfs2NameIn3.Text);
                _logfile.WriteLine(label_Dfs2PathIn3.Text + " " + comboBox_Dfs2PathIn3.Items[comboBox_Dfs2PathIn3.SelectedIndex].ToString());
                _logfile.WriteLine(label_Dfs2ProjIn3.Text + " " + textBox_Dfs2ProjIn3.Text);
                _logfile.WriteLine(label_Items3.Text + " " + comboBox_Items3.Items[comboBox_Items3.SelectedIndex].ToString());
            }

            _logfile.WriteLine("Options:");
            _logfile.WriteLine(label_Adjustment.Text + " " + comboBox_Adjustment.Items[comboBox_Adjustment.SelectedIndex].ToString());
            // Exclusion and polyline options are logged only when their check boxes are ticked, so
            // the log records just the options that are active.
            if (checkBox_Exclude1.Checked) _logfile.WriteLine(checkBox_Exclude1.Text + " " + comboBox_Exclude1.Items[comboBox_Exclude1.SelectedIndex].ToString() + " " + label_Exclude1.Text + " " + textBox_Exclude1.Text);
            if (checkBox_Exclude2.Checked) _logfile.WriteLine(checkBox_Exclude2.Text + " " + comboBox_Exclude2.Items[comboBox_Exclude2.SelectedIndex].ToString() + " " + label_Exclude2.Text + " " + textBox_Exclude2a.Text + " " + label_Exclude2b.Text + " " + textBox_Exclude2b.Text);
            if (checkBox_Polyline.Checked)
            {
                _logfile.WriteLine(checkBox_Polyline.Text);
                _logfile.WriteLine(label_ShpNameInP.Text + " " + textBox_ShpNameInP.Text);
                _logfile.WriteLine(label_ShpProjInP.Text + " " + textBox_ShpProjInP.Text);
                _logfile.WriteLine(label_ShpRowsInP.Text + " " + textBox_ShpRowsInP.Text);
                _logfile.WriteLine(label_IDsP.Text + " " + comboBox_IDsP.Items[comboBox_IDsP.SelectedIndex].ToString());
            }
            if (checkBox_Extrapolation.Checked) _logfile.WriteLine(checkBox_Extrapolation.Text + " " + numericUpDown_Extrapolation.Value + " " + label_Extrapolation.Text);

            // If there are no points, the handler returns before any output file is created and
            // only re-enables the form. The log is shown unless quiet mode is on.
            if (GetPointIndexes(1) < 1)
            {
                _logfile.WriteLine("No points to process =>  Processing aborted!");

                if (!_quietMode)  _logfile.Display();

                tabControl1.Enabled = true;
                return;
            }

            _currentRegistration.VerifyCodeInFile();

            // The output has a single time step, so each item is written once.
            _dfs2FileOut.nT = 1;

            // CreateEmptyFile reports success as a bool. On false, the handler skips all
            // processing and logs the failure in the else branch.
            if (_dfs2FileOut.CreateEmptyFile("Created from " + textBox_Dfs2NameIn1.Text + " and " + textBox_Dfs2NameIn2.Text, "Adjust_dfs2_file"))
            {
                // The file handle comes from the builder once the empty file exists, and
                // WriteMatrix needs it.
                _dfs2FileOut.Dfs2File = _dfs2FileOut.Builder.GetFile();

                _dfs2FileIn1.ReadHeader();
                _dfs2FileIn2.ReadHeader();
                if (comboBox_NumberOfRuns.SelectedIndex == 1) _dfs2FileIn3.ReadHeader();

                _okESCpressed = false;

                // The loop visits every item of Run 1, nI plus nIs of them, and writes output item
                // kI from input item kI.
                for (int kI = 0; kI < _dfs2FileIn1.nI + _dfs2FileIn1.nIs; kI++)
                {
                    // _okESCpressed can only change while Application.DoEvents runs at the end of
                    // each pass. When it is set, the loop stops before reading the next item and
                    // the remaining items are left unwritten.
                    if (_okESCpressed)
                    {
                        kI = _dfs2FileIn1.nI + _dfs2FileIn1.nIs;
                        break;
                    }

                    _dfs2FileIn1.kI = kI;
                    _dfs2FileIn1.ReadMatrix();

                    // Items other than the selected one pass through from Run 1 without any
                    // change.
                    if (_dfs2FileIn1.kI != comboBox_Items1.SelectedIndex)
                    {
                        _dfs2FileOut.Values = _dfs2FileIn1.Values;
                    }
                    else
                    {
                        // s0 holds the weight or run choice for each point, and s12 holds the
                        // spread of the run statistics at that point divided by _nst12. Both are
                        // handed to the interpolation.
                        float[] s0 = new float[_nXYfs];
                        float[] s12 = new float[_nXYfs];

                        _logfile.WriteLine("Finding best value choice and weight ...");

                        string sHeading = "#, kx, ky, Run1 " + comboBox_Stats1.Items[comboBox_Stats1.SelectedIndex].ToString() + ", Run2 " + comboBox_Stats2.Items[comboBox_Stats2.SelectedIndex].ToString();
                        if (comboBox_NumberOfRuns.SelectedIndex == 1) sHeading += ", Run3 " + comboBox_Stats3.Items[comboBox_Stats3.SelectedIndex].ToString();

                        _logfile.WriteLine(sHeading + ", choice, weight");

                        // Weights are limited to [0, 1] for two runs and to [-1, 1] for three
                        // runs. With extrapolation on, both ends widen by the percentage divided
                        // by 100. For example, 20 gives 0.2, so two runs allow [-0.2, 1.2].
                        float min = (comboBox_NumberOfRuns.SelectedIndex == 0) ? 0 : -1;
                        float max = 1;

                        if (checkBox_Extrapolation.Checked)
                        {
                            float ExtraR = ((float)numericUpDown_Extrapolation.Value) / 100;

                            min -= ExtraR;
                            max += ExtraR;
                        }

                        for (int i = 0; i < _nXYfs; i++)
                        {
                            if (comboBox_NumberOfRuns.SelectedIndex == 0)
                            {
                                // Equal statistics give weight 0, which keeps Run 1. This also
                                // avoids a zero denominator in the formula below.
                                if (_st1[i] == _st2[i])
                                {
                                    s0[i] = 0;
                                }
                                else if (comboBox_Adjustment.SelectedIndex == 0)
                                {
                                    // ( 0 - s1 ) / ( s2 - s1 )
                                    s0[i] = -_st1[i] / (_st2[i] - _st1[i]);
                                    // The zero crossing is found by linear interpolation and then
                                    // clamped. For example, s1 = -2 and s2 = 2 give 0.5. s1 = 1
                                    // and s2 = 3 give -0.5, which is clamped to min, that is 0, or
                                    // -0.2 with 20% extrapolation.
                                    if (s0[i] > max) s0[i] = max;
                                    else if (s0[i] < min) s0[i] = min;
                                }
                                else if (comboBox_Adjustment.SelectedIndex == 1)
                                {
                                    // Adjustment 1 picks whole runs: 0 (Run 1) when its statistic
                                    // is smaller, otherwise 1 (Run 2). Adjustment 2 below picks
                                    // the larger one in the same way.
                                    s0[i] = (_st1[i] < _st2[i]) ? 0 : 1;
                                }
                                else if (comboBox_Adjustment.SelectedIndex == 2)
                                {
                                    s0[i] = (_st1[i] > _st2[i]) ? 0 : 1;
                                }

                                // The weight of each point in the interpolation grows with how
                                // much the two runs differ there.
                                s12[i] = Math.Abs(_st1[i] - _st2[i]) / _nst12[i];
                                _logfile.WriteLine(i.ToString() + ", " + _fsKX[i].ToString("0.00") + ", " + _fsKY[i].ToString("0.00") + ", " + _st1[i] + ", " + _st2[i] + ", " + s0[i].ToString("0.00") + ", " + s12[i].ToString("0.00000"));
                            }
                            else
                            {
                                // Three runs are placed at x = 0 (Run 1), x = 1 (Run 2) and x = -1
                                // (Run 3), and s gives the extremes of the three statistics.
                                float[] s = { _st1[i], _st2[i], _st3[i] };

                                // All three equal gives weight 0, so Run 1 is kept.
                                if (s.Max() == s.Min())
                                {
                                    s0[i] = 0;
                                }
                                else
                                {
                                    // Polynomial through 3 points, 
                                    //      y(x) = a x^2 + b x + c 
                                    // such that s3 at x = -1, s1 at x = 0, and s2 at x = 1

                                    // a = (-2 s1 + s2 + s3) / 2
                                    // b = (s2 - s3) / 2
                                    // c = s1

                                    float a = (-2 * _st1[i] + _st2[i] + _st3[i]) / 2;
                                    float b = (_st2[i] - _st3[i]) / 2;

                                    // xt is the vertex of the parabola, -b / (2a). A zero a means
                                    // the fit is a straight line, so xt falls back to 0. Example:
                                    // s3 = 4, s1 = 1, s2 = 0 give a = 1, b = -2, xt = 1, so the
                                    // minimum lies at Run 2.
                                    float xt = (a == 0) ? 0 : -b / (2 * a);

                                    // When all statistics are negative, the largest one, closest
                                    // to zero, wins. When all are positive, the smallest wins.
                                    // Ties prefer Run 2, then Run 3, then Run 1.
                                    if (comboBox_Adjustment.SelectedIndex == 0)
                                    {
                                        // Select the weight where the statistic crosses zero, or else the run closest to zero
                                        if (s.Max() < 0)
                                        {
                                            if (_st2[i] >= _st1[i] && _st2[i] >= _st3[i])
                                            {
                                                s0[i] = 1;
                                            }
                                            else if (_st3[i] >= _st1[i] && _st3[i] >= _st2[i])
                                            {
                                                s0[i] = -1;
                                            }
                                            else
                                            {
                                                s0[i] = 0;
                                            }
                                        }
                                        else if (s.Min() > 0)
                                        {
                                            if (_st2[i] <= _st1[i] && _st2[i] <= _st3[i])
                                            {
                                                s0[i] = 1;
                                            }
                                            else if (_st3[i] <= _st1[i] && _st3[i] <= _st2[i])
                                            {
                                                s0[i] = -1;
                                            }
                                            else
                                            {
                                                s0[i] = 0;
                                            }
                                        }
                                        else
                                        {
                                            // 0 - s1 = x * (s2 - s1)
                                            // 0 - s1 = -x * (s3 - s1)
                                            if (_st1[i] * _st2[i] <= 0)
                                            {
                                                s0[i] = -_st1[i] / (_st2[i] - _st1[i]);
                                            }
                                            else
                                            {
                                                s0[i] = _st1[i] / (_st3[i] - _st1[i]);
                                            }
                                        }
                                    }
                                    else if (comboBox_Adjustment.SelectedIndex == 1)
                                    {
                                        // For adjustment 1 (smallest statistic), a > 0 means the
                                        // parabola opens upward and xt is its minimum, clamped to
                                        // the allowed range. Otherwise the run with the smallest
                                        // statistic is taken, with ties going to Run 2, then Run
                                        // 3, then Run 1.
                                        if (a > 0)
                                        {
                                            s0[i] = xt;
                                            if (s0[i] < min) s0[i] = min;
                                            else if (s0[i] > max) s0[i] = max;
                                        }
                                        else if (_st2[i] <= _st1[i] && _st2[i] <= _st3[i])
                                        {
                                            s0[i] = 1;
                                        }
                                        else if (_st3[i] <= _st1[i] && _st3[i] <= _st2[i])
                                        {
                                            s0[i] = -1;
                                        }
                                        else
                                        {
                                            s0[i] = 0;
                                        }
                                    }
                                    else if (comboBox_Adjustment.SelectedIndex == 2)
                                    {
                                        // Adjustment 2 mirrors adjustment 1. A downward parabola
                                        // (a < 0) has its maximum at xt; otherwise the run with
                                        // the largest statistic is taken.
                                        if (a < 0)
                                        {
                                            s0[i] = xt;
                                            if (s0[i] < min) s0[i] = min;
                                            else if (s0[i] > max) s0[i] = max;
                                        }
                                        else if (_st2[i] >= _st1[i] && _st2[i] >= _st3[i])
                                        {
                                            s0[i] = 1;
                                        }
                                        else if (_st3[i] >= _st1[i] && _st3[i] >= _st2[i])
                                        {
                                            s0[i] = -1;
                                        }
                                        else
                                        {
                                            s0[i] = 0;
                                        }
                                    }
                                }

                                // For three runs, the spread is the full range of the three
                                // statistics.
                                s12[i] = (s.Max() - s.Min()) / _nst12[i];

                                _logfile.WriteLine(i.ToString() + ", " + _fsKX[i].ToString("0.00") + ", " + _fsKY[i].ToString("0.00") + ", " + _st1[i] + ", " + _st2[i] + ", " + _st3[i] + ", " + s0[i].ToString("0.00") + ", " + s12[i].ToString("0.00000"));
                            }
                        }

                        // This builds the weight grid s0Xin from the point values s0 and s12 at
                        // their coordinates. The result is indexed [row, column] over the output's
                        // nY by nX cells, and cells equal to the output NoDataValue are treated as
                        // missing below.
                        float[,] s0Xin = Math2D.InverseSquaredDistance(s0, s12, _fsKY, _fsKX, _nXYfs, _dfs2FileOut.NoDataValue, float.MaxValue, false, _dfs2FileOut.nY, _dfs2FileOut.nX, 0, 1, 0, 1, _dfs2FileOut.NoDataValue);

                        DFS2_2016r dfs2FileWeight;
                        // The weight file is cloned from the output definition, so it shares the
                        // same grid. It is then cut down to one item, with a fraction quantity and
                        // a _Weights name suffix.
                        dfs2FileWeight = _dfs2FileOut.Clone();
                        dfs2FileWeight.FileName = Path.GetFileNameWithoutExtension(_dfs2FileOut.FileName) + "_Weights.dfs2";
                        dfs2FileWeight.nI = 1;
                        dfs2FileWeight.nIs = 0;
                        // The item name records the meaning of the weights: 0 keeps Run 1, 1 takes
                        // Run 2 and -1 takes Run 3.
                        dfs2FileWeight.NameI[0] = "Run Choice; Run1=>0, Run2=>1";
                        if (comboBox_NumberOfRuns.SelectedIndex == 1) dfs2FileWeight.NameI[0] += ", Run3=>-1";
                        dfs2FileWeight.QuantityI[0] = _EUM.GetQuantityFromDescription("Fraction");

                        if (dfs2FileWeight.CreateEmptyFile("Created from " + textBox_Dfs2NameIn1.Text + " and " + textBox_Dfs2NameIn2.Text, "Adjust_dfs2_file"))
                        {
                            dfs2FileWeight.Dfs2File = dfs2FileWeight.Builder.GetFile();

                            dfs2FileWeight.Values = s0Xin;
                            dfs2FileWeight.kI = 0;

                            // The same registration flag and _nMaxFree limit as the main output
                            // are passed, so without full functionality only part of the grid is
                            // saved, as the notice at the end reports.
                            dfs2FileWeight.WriteMatrix(_currentRegistration.OkFullFunctionality, _nMaxFree);

                            // The weight file is closed here. If it could not be created, only a
                            // log line is written and blending still goes ahead with s0Xin.
                            dfs2FileWeight.Close();

                            _logfile.WriteLine("Intermediate file with the map of weights created as " + dfs2FileWeight.FileName);
                        }
                        else
                        {
                            _logfile.WriteLine("Intermediate dfs2 file with the map of weights not created.");
                        }

                        // Run 2 and Run 3 are read at their own selected item, which may differ
                        // from the item index used for Run 1.
                        _dfs2FileIn2.kI = comboBox_Items2.SelectedIndex;
                        _dfs2FileIn2.ReadMatrix();

                        if (comboBox_NumberOfRuns.SelectedIndex == 1)
                        {
                            _dfs2FileIn3.kI = comboBox_Items3.SelectedIndex;
                            _dfs2FileIn3.ReadMatrix();
                        }

                        // A fresh array is used so that the output does not write into the Run 1
                        // values that are still being read.
                        _dfs2FileOut.Values = new float[_dfs2FileOut.nY, _dfs2FileOut.nX];

                        // The loops take their size from Run 1, so every input grid, the output
                        // and s0Xin are expected to share its nY by nX dimensions.
                        for (int j = 0; j < _dfs2FileIn1.nY; j++)
                        {
                            for (int k = 0; k < _dfs2FileIn1.nX; k++)
                            {
                                // A missing value in any run used, or in the weight grid, makes
                                // the output cell missing.
                                if ((_dfs2FileIn1.Values[j, k] == _dfs2FileIn1.NoDataValue) || (_dfs2FileIn2.Values[j, k] == _dfs2FileIn2.NoDataValue) || (comboBox_NumberOfRuns.SelectedIndex == 1 && _dfs2FileIn3.Values[j, k] == _dfs2FileIn3.NoDataValue) || (s0Xin[j, k] == dfs2FileWeight.NoDataValue))
                                {
                                    _dfs2FileOut.Values[j, k] = _dfs2FileOut.NoDataValue;
                                }
                                else if (s0Xin[j, k] >= 0  || comboBox_NumberOfRuns.SelectedIndex == 0)
                                {
                                    _dfs2FileOut.Values[j, k] = _dfs2FileIn1.Values[j, k] * (1 - s0Xin[j, k]) + _dfs2FileIn2.Values[j, k] * s0Xin[j, k];
                                }
                                else
                                {
                                    // A negative weight w in three-run mode blends towards Run 3.
                                    // For example, w = -0.5 gives 0.5 v1 + 0.5 v3.
                                    _dfs2FileOut.Values[j, k] = _dfs2FileIn1.Values[j, k] * (1 + s0Xin[j, k]) - _dfs2FileIn3.Values[j, k] * s0Xin[j, k];
                                }
                            }
                        }
                    }

                    // Each output item is written at the same index it was read from in Run 1.
                    _dfs2FileOut.kI = kI;
                    _dfs2FileOut.WriteMatrix(_currentRegistration.OkFullFunctionality, _nMaxFree);

                    // The progress value uses integer arithmetic. For example, a maximum of 100
                    // with 3 items gives 33, 66 and then 100.
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum * (kI + 1) / (_dfs2FileIn1.nI + _dfs2FileIn1.nIs);
                    Application.DoEvents();
                }

                // All inputs and the output are closed on success and on an ESC abort alike, so an
                // aborted run leaves a partly written file.
                _dfs2FileIn1.Close();
                _dfs2FileIn2.Close();
                if (comboBox_NumberOfRuns.SelectedIndex == 1) _dfs2FileIn3.Close();
                _dfs2FileOut.Close();

                // The log and status bar report either the abort or success, depending on the ESC
                // flag.
                _logfile.WriteLine((_okESCpressed) ? "Process Aborted by user" : "Successful attempt to create file " + _dfs2FileOut.FileName);
                toolStripStatusLabel1.Text = (_okESCpressed) ? "Process Aborted by user" : "dfs2 file created.";

                // The notice appears only when the grid is larger than the free size in either
                // direction and full functionality is off.
                if (!_currentRegistration.OkFullFunctionality && (_dfs2FileOut.nX > _nMaxFree || _dfs2FileOut.nY > _nMaxFree)) MessageBox.Show("Only the first " + _nMaxFree.ToString("0") + "x" + _nMaxFree.ToString("0") + " values were saved.", "Trial version notification", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // The execution counter goes up whenever the output file was created, even if the
                // run was then aborted.
                _UT.nExecutions++;
            }
            else
            {
                // If the output cannot be created, no input is read and only the name and folder
                // are logged.
                _logfile.WriteLine("Failed attempt to create file " + _dfs2FileOut.FileName);
                _logfile.WriteLine("In " + _dfs2FileOut.FilePath);

                toolStripStatusLabel1.Text = "Failed attempt to create file.";
            }
            // The log is closed on both create paths, and it is shown to the user unless quiet
            // mode is on.
            _logfile.Close(!_quietMode);

            // The form is re-enabled once the create attempt has finished, whether it succeeded,
            // was aborted or failed.
            tabControl1.Enabled = true;
        }
        #endregion
    }
}
