/*
 * Builds the list of grid cell positions and run values that the dfs2 adjustment works from, and
 * keeps the form's selection controls in step. GetPointIndexes reads ID, statistic and exclusion
 * columns from the run shape files, matches run 1 points to runs 2 and 3 by ID, and turns each
 * kept point or refined polyline into fractional cell indexes through Get1PointIndexes. It fills
 * the shared arrays _fsKX, _fsKY, _st1, _st2, _st3 and _nst12 and the count _nXYfs, which later
 * code reads. If it reprojected feature sets in memory, it reopens them from file before
 * returning. The combo box handlers use the _okChanging flag so that a selection made by code does
 * not start another round of handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing.Drawing2D;
using Microsoft.Win32; // for Registry

using DHI.Generic.MikeZero;
using DHI.Generic.MikeZero.EUM;
using DHI.Generic.MikeZero.DFS;
using DHI.Generic.MikeZero.DFS.dfs123;
using DotSpatial.Projections;
using DotSpatial.Data;
using DotSpatial.Topology;

namespace EvnoMex
    {
    public partial class FormAdjust_dfs2_file : System.Windows.Forms.Form
        {
        /// <summary>
        /// Returns the number of placed points that fall inside the grid, 0 when none do, or -1
        /// when the user declines to go on (after a failed reprojection or with under half the
        /// points inside). op (1, 2 or 3) picks the run whose feature set is reprojected, whose
        /// coordinates place single points, and which is reopened at the end.
        /// </summary>
        int GetPointIndexes(int op)
            {
            // Set only after a real reprojection, because that changes the feature sets in memory
            // and the end of the method must reopen them from file.
            bool done_reproject = false;
            //reprojection?
            bool go_reproject = false;
            // Reprojection needs three things: projection text for shape 1, a defined dfs
            // projection type, and a dfs projection name other than "NON-UTM" (any case).
            if ( 
                (textBox_ShpProjIn1.Text.Length>0) &&
                (_dfs2FileOut.projectionType != DHI.Generic.MikeZero.DFS.ProjectionType.Undefined) && 
                (!_dfs2FileOut.ProjName.Equals("NON-UTM", StringComparison.OrdinalIgnoreCase))
                ) 
                { 
                go_reproject = true;
                }
            // Logged whenever the test above fails, whichever of the three conditions caused it.
            if (!go_reproject) _logfile.WriteLine("Unknown projection case => No reprojection of the points.");

            bool same_projection = false;
            // The projections count as equal when the dfs projection name matches, ignoring case,
            // either the typed projection text or the ESRI string of _fs1's projection. _fs1 is
            // used whatever op is.
            if (
                 (go_reproject) && 
                 ( (_dfs2FileOut.ProjName.Equals(textBox_ShpProjIn1.Text, StringComparison.OrdinalIgnoreCase)) || 
                   (_dfs2FileOut.ProjName.Equals(_fs1.Projection.ToEsriString(), StringComparison.OrdinalIgnoreCase))
                 )
               )
                {
                same_projection = true;
                }

            if (same_projection) _logfile.WriteLine("Shape file projection assumed equal as projection in output dfs file grid => No reprojection of the points.");
            // Reprojection runs only when it is possible and the projections were not judged
            // equal.
            if (!same_projection && go_reproject) 
                {
                _logfile.WriteLine("Shape file projection assumed different from projection in output dfs file grid => Points reprojected to dfs projection.");

                //reproject fs1, fs2 and fs3
                if (!_fs1.CanReproject)
                    {
                    // If DotSpatial cannot reproject _fs1, the user can go on with the coordinates
                    // unchanged (Yes), or answer No and get -1.
                    string ErrorStr = ".CanReproject = false, which indicates that DotSpatial.Projections is not loaded.";
                    _logfile.WriteLine("Error: " + ErrorStr);
                    if (System.Windows.Forms.MessageBox.Show(ErrorStr + Environment.NewLine + "Do you still want to continue the processing as equal projections?", "Warning Message", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                        return -1;
                        }
                    }
                else
                    {
                    // The dfs projection name is read as an ESRI projection string and used as the
                    // target for every Reproject call below.
                    ProjectionInfo ProjOutDfs = DotSpatial.Projections.ProjectionInfo.FromEsriString(_dfs2FileOut.ProjName);
                    // Only the feature set selected by op is reprojected and its coordinate arrays
                    // refreshed. The matching loop below places single points with run op's
                    // coordinates.
                    if (op == 1) 
                        { 
                        // After each Reproject the cached coordinate arrays are rebuilt, so the
                        // arrays follow the reprojected features.
                        _fs1.Reproject(ProjOutDfs);
                        GetCoordinatesFromPointShape(_fs1, _nXYfs1, out _fs1X, out _fs1Y);
                        }
                    else if (op == 2)
                        {
                        _fs2.Reproject(ProjOutDfs);
                        GetCoordinatesFromPointShape(_fs2, _nXYfs2, out _fs2X, out _fs2Y);
                        }
                    else if (op == 3) 
                        {
                        _fs3.Reproject(ProjOutDfs);
                        GetCoordinatesFromPointShape(_fs3, _nXYfs3, out _fs3X, out _fs3Y);
                        }
                    // Polyline vertices are placed on the grid too, so they take its projection.
                    if (checkBox_Polyline.Checked && _fsP.CanReproject)
                        {
                        // The polyline set is reprojected only when it is in use and can be
                        // reprojected. The end of the method repeats the same test when it reopens
                        // it.
                        _fsP.Reproject(ProjOutDfs);
                        GetCoordinatesFromLineShape();
                        }
                    // Reached only in the branch that did reproject, so the reopen at the end
                    // happens only when coordinates were really changed.
                    done_reproject = true;
                    }
                }

            //get string values from selected column
            string[] sfs1 = GetStrValues(_fs1, _nXYfs1,comboBox_IDs1.SelectedIndex);
            // These ID strings are the keys matched below with a case-insensitive compare. Only
            // run 1's list drives the loop.
            string[] sfs2 = GetStrValues(_fs2, _nXYfs2, comboBox_IDs2.SelectedIndex);
            string[] sfs3 = null;
            // Index 1 of comboBox_NumberOfRuns turns on a third run. Otherwise sfs3, tmp3 and kc3
            // stay unused.
            if (comboBox_NumberOfRuns.SelectedIndex == 1)
                {
                sfs3 = GetStrValues(_fs3, _nXYfs3, comboBox_IDs3.SelectedIndex);
                }
            string[] sfsP = null;
            if (checkBox_Polyline.Checked)
                {
                // Polyline IDs are read only when the polyline option is checked. sfsP stays null
                // otherwise, and the search below is skipped.
                sfsP = GetStrValues(_fsP, _nXYfsP, comboBox_IDsP.SelectedIndex);
                }

            //get values from selected column
            float[] tmp1 = GetDblValues(_fs1, _nXYfs1, comboBox_Stats1.SelectedIndex, _dfs2FileOut.NoDataValue);
            // Cells that fail to parse come back as the dfs NoDataValue, so a missing statistic
            // moves on as no-data rather than stopping the run.
            float[] tmp2 = GetDblValues(_fs2, _nXYfs2, comboBox_Stats2.SelectedIndex, _dfs2FileOut.NoDataValue);
            float[] tmp3 = null;
            if (comboBox_NumberOfRuns.SelectedIndex == 1)
                {
                tmp3 = GetDblValues(_fs3, _nXYfs3, comboBox_Stats3.SelectedIndex, _dfs2FileOut.NoDataValue);
                }

            //exclude string
            string[] sEx1 = GetStrValues(_fs1, _nXYfs1, comboBox_Exclude1.SelectedIndex);

            //exclude values
            float[] dEx2 = GetDblValues(_fs1, _nXYfs1, comboBox_Exclude2.SelectedIndex, _dfs2FileOut.NoDataValue);
            // Both bounds of the numeric exclusion range start at 0 and are overwritten only when
            // parsing succeeds.
            float rangeEx2a = 0;
            float rangeEx2b = 0;
            if (checkBox_Exclude2.Checked)
                {
                // The checkbox is overwritten with the parse result. If either bound fails, the
                // option is off for the loop below and also shows as unchecked on the form.
                checkBox_Exclude2.Checked =
                    (Math0D.TryParse(textBox_Exclude2a.Text, 0.0f, ref rangeEx2a)) &&
                    (Math0D.TryParse(textBox_Exclude2b.Text, 0.0f, ref rangeEx2b));
                if (!checkBox_Exclude2.Checked)
                    {
                    _logfile.WriteLine(" Error while parsing range = " + textBox_Exclude2a.Text + "," + textBox_Exclude2b.Text + ". Option dissabled.");
                    }
                }


            // Sized for one entry per run 1 point, the most that single points can use. Each
            // matched polyline grows these arrays below, and the end trims them to _nXYfs.
            _fsKX = new float[_nXYfs1]; //allocate too much... but see below
            _fsKY = new float[_nXYfs1];
            // _nXYfs is the write index into the arrays above and, at the end, the number of
            // filled entries.
            _nXYfs = 0;
            //to pass data vectors:
            _st1 = new float[_nXYfs1];
            _st2 = new float[_nXYfs1];
            _st3 = new float[_nXYfs1];
            _nst12 = new int[_nXYfs1];//number of points of the polyline (1 for a single point)

            int nPin = 0;//number of points inside the grid area
            int n2 = 0;//extra number of points
            // Points slightly outside the cell index range still count as inside. For example kx =
            // -0.05 passes (-0.05 + 0.1 >= 0), while kx = -0.2 does not.
            float tol = 0.1f; //tolerance of grid cell (in the perimeter)

            _logfile.WriteLine("List of point coordinates in dfs projection and equivalent gridcell indexes:");
            // Header of the comma-separated log table. Each point line below writes its fields in
            // this order.
            string str4 = "Point ID, Easting, Northing, x, y, kx, ky, Run1 " +
                                                              comboBox_Stats1.Items[comboBox_Stats1.SelectedIndex].ToString() +
                                                              ", Run2 "+comboBox_Stats2.Items[comboBox_Stats2.SelectedIndex].ToString();
            if (comboBox_NumberOfRuns.SelectedIndex == 1)
                {
                str4 += ", Run3 " + comboBox_Stats3.Items[comboBox_Stats3.SelectedIndex].ToString();
                }
            _logfile.WriteLine(str4);
            // Single points are placed with the coordinates of run op, the run reprojected above.
            float[] fsOpX = op == 2 ? _fs2X : op == 3 ? _fs3X : _fs1X;
            float[] fsOpY = op == 2 ? _fs2Y : op == 3 ? _fs3Y : _fs1Y;
            // Output order follows run 1. A run 1 point is kept only if it passes both exclusions
            // and its ID is found in run 2, and also in run 3 when three runs are set.
            for (int kc1 = 0; kc1 < _nXYfs1; kc1++) //NOTE: we use the from shape1 as a template! (and all shapes must have the same IDs!)
                    {
                    // The exclusion is a case-insensitive prefix match. Text "OBS" excludes
                    // "obs_12" but not "XOBS". The length check stops Substring from throwing on
                    // shorter values.
                    if ((checkBox_Exclude1.Checked) &&
                        (sEx1[kc1].Length >= textBox_Exclude1.Text.Length) &&
                        (sEx1[kc1].Substring(0, textBox_Exclude1.Text.Length).Equals(textBox_Exclude1.Text, StringComparison.OrdinalIgnoreCase))) 
                        {
                        _logfile.WriteLine(" Warning: Point with Run 1 ID = '" + sfs1[kc1] + "' excluded by user, since field " + comboBox_Exclude1.Items[comboBox_Exclude1.SelectedIndex] + " = " + sEx1[kc1]);
                        continue;
                        }
                    // The range is inclusive at both ends. With bounds 0 and 5, the values 0, 2.5
                    // and 5 are excluded. NoData values are never excluded by this rule.
                    if ((checkBox_Exclude2.Checked) &&
                        (dEx2[kc1]!=_dfs2FileOut.NoDataValue) &&
                        (rangeEx2a<=dEx2[kc1]) && (dEx2[kc1]<=rangeEx2b)
                        )
                        {
                        _logfile.WriteLine(" Warning: Point with Run 1 ID = '" + sfs1[kc1] + "' excluded by user, since field " + comboBox_Exclude2.Items[comboBox_Exclude2.SelectedIndex] + " = " + dEx2[kc1]);
                        continue;
                        }

                    // Linear search for the first run 2 row with the same ID. Setting j to _nXYfs2
                    // ends the loop, so a duplicate ID always resolves to its first row.
                    int kc2 = -1;
                    for (int j= 0; j<_nXYfs2; j++)
                        {
                        if (sfs1[kc1].Equals(sfs2[j], StringComparison.OrdinalIgnoreCase))//append to selection of points
                            {
                            kc2 = j;
                            j = _nXYfs2;
                            }
                        }
                    // A run 1 ID missing from run 2 is logged and skipped, and it uses no slot in
                    // the output arrays.
                    if (kc2 == -1) { _logfile.WriteLine(" Warning: Point with Run 1 ID = '" + sfs1[kc1] + "' not found in Run 2 => point ignored!"); continue; }

                    int kc3 = -1;
                    if (comboBox_NumberOfRuns.SelectedIndex == 1)
                        {
                        for (int j = 0; j < _nXYfs3; j++)
                            {
                            if (sfs1[kc1].Equals(sfs3[j], StringComparison.OrdinalIgnoreCase))//append to selection of points
                                {
                                kc3 = j;
                                j = _nXYfs3;
                                }
                            }
                        }
                    // With three runs, an ID missing from run 3 is skipped too, even though it was
                    // found in run 2.
                    if ((comboBox_NumberOfRuns.SelectedIndex == 1)&&(kc3 == -1)) { _logfile.WriteLine(" Warning: Point with Run 1 ID = '" + sfs1[kc1] + "' not found in Run 3 => point ignored!"); continue; }


                    //find related data in polyline shape
                    int kc12 =- 1;
                    // kc12 stays -1 unless the polyline option is on and the ID is present. That
                    // sends the point to the single point branch.
                    if (checkBox_Polyline.Checked)
                    {
                        for (int j = 0; j < _nXYfsP; j++)
                        {
                            if (sfs1[kc1].Equals(sfsP[j], StringComparison.OrdinalIgnoreCase))
                            {
                            kc12 = j;
                            j = _nXYfsP;
                            }
                        }
                    }

                    // A matched polyline replaces the single point. Each of its refined vertices
                    // becomes an entry, and every entry carries the same run values as the ID.
                    if (kc12 > -1)//append polyline points
                        {
                        //point to polyline
                        PolylineL PLj = new PolylineL(_fsPX[kc12], _fsPY[kc12], 0);
                        //need cleaning
                        float rpoly = _dfs2FileOut.dX / 100.0f;
                        // The cleaning distance is one hundredth of the cell width, for example
                        // 0.5 when dX is 50.
                        PLj.CleanPoints(rpoly); //number of cleaned points <= npP
                        //refine polyline: add points to ensure a fine line (step at most dX/2)
                        PolylineL PLj_refined = PLj.ForceMaxDistance(_dfs2FileOut.dX / 2, rpoly);

                        // The arrays are grown by the refined vertex count before the loop, so
                        // every vertex of this polyline gets a slot at _nXYfs.
                        _fsKX = Math1D.ReDim( _fsKX, _fsKX.Length + PLj_refined.nP);
                        _fsKY = Math1D.ReDim( _fsKY, _fsKX.Length + PLj_refined.nP);
                        _st1 = Math1D.ReDim( _st1, _fsKX.Length + PLj_refined.nP);
                        _st2 = Math1D.ReDim( _st2, _fsKX.Length + PLj_refined.nP);
                        _st3 = Math1D.ReDim( _st3, _fsKX.Length + PLj_refined.nP);
                        _nst12 = Math1D.ReDim( _nst12, _fsKX.Length + PLj_refined.nP);

                        //for each polyline point, append to vectors
                        for (int pj=0; pj< PLj_refined.nP; pj++)
                            {
                            // Each vertex is converted on its own. The reprojected polyline
                            // coordinates are used directly, whatever op is.
                            Get1PointIndexes((float)PLj_refined.P[pj].X, (float)PLj_refined.P[pj].Y, out float x, out float y, out _fsKX[_nXYfs], out _fsKY[_nXYfs]);
                            _st1[_nXYfs] = tmp1[kc1];
                            _st2[_nXYfs] = tmp2[kc2];
                            if (comboBox_NumberOfRuns.SelectedIndex == 1)
                                {
                                _st3[_nXYfs] = tmp3[kc3];
                                }
                            // Every entry of a polyline stores that polyline's vertex count, while
                            // a single point stores 1. This lets entries be told apart as polyline
                            // vertices or single points.
                            _nst12[_nXYfs] = PLj_refined.nP; //number of points of this polyline

                            string str3 = sfs1[kc1] + ", " +
                                          PLj_refined.P[pj].X.ToString("0.00") + ", " + PLj_refined.P[pj].Y.ToString("0.00") + ", " + x.ToString("0.00") + ", " + y.ToString("0.00") + ", " +
                                          _fsKX[_nXYfs].ToString("0.00") + ", " + _fsKY[_nXYfs].ToString("0.00") + ", " + _st1[_nXYfs].ToString() + ", " + _st2[_nXYfs].ToString() ;
                            if (comboBox_NumberOfRuns.SelectedIndex == 1)
                                {
                                str3 += ", "+_st3[_nXYfs].ToString();
                                }
                            str3 += ", Polyline point " + (pj+1).ToString() +" out of "+ PLj_refined.nP.ToString();
                            // The inside test uses grid index bounds widened by tol. With nX = 10,
                            // kx from -0.1 to 9.1 counts as inside.
                            if ((0 <= _fsKX[_nXYfs] + tol) && (_fsKX[_nXYfs] <= _dfs2FileOut.nX - 1 + tol) && (0 <= _fsKY[_nXYfs] + tol) && (_fsKY[_nXYfs] <= _dfs2FileOut.nY - 1 + tol))
                                {
                                nPin++;//points inside the grid area
                                }
                            else str3 += ", Warning: point outside the grid area.";
                            _logfile.WriteLine(str3);
                            _nXYfs++;
                            }
                        // A polyline adds nP - 1 to the expected total, since its ID was already
                        // counted once. A 5-vertex polyline adds 4.
                        n2 += PLj_refined.nP-1;//1 point already considered
                        }
                    else//append point value
                        {
                        // Single points use the coordinates of run op, whatever the other runs'
                        // positions are.
                        int kcOp = op == 2 ? kc2 : op == 3 ? kc3 : kc1;
                        // kcOp is the matching row in run op, so the position comes from run op
                        // while the values still come from each run's own row.
                        Get1PointIndexes(fsOpX[kcOp], fsOpY[kcOp], out float x, out float y, out _fsKX[_nXYfs], out _fsKY[_nXYfs]);
                        _st1[_nXYfs] = tmp1[kc1];
                        _st2[_nXYfs] = tmp2[kc2];
                        if (comboBox_NumberOfRuns.SelectedIndex == 1)
                            {
                            _st3[_nXYfs] = tmp3[kc3];
                            }
                        _nst12[_nXYfs] = 1; //since single point

                        string str3 = sfs1[kc1] + ", " +
                                      fsOpX[kcOp].ToString("0.00") + ", " + fsOpY[kcOp].ToString("0.00") + ", " + x.ToString("0.00") + ", " + y.ToString("0.00") + ", " +
                                      _fsKX[_nXYfs].ToString("0.00") + ", " + _fsKY[_nXYfs].ToString("0.00") + ", " + _st1[_nXYfs].ToString() + ", " + _st2[_nXYfs].ToString();
                        if (comboBox_NumberOfRuns.SelectedIndex == 1)
                            {
                            str3 += ", "+ _st3[_nXYfs].ToString();
                            }
                        if ((0 <= _fsKX[_nXYfs] + tol) && (_fsKX[_nXYfs] <= _dfs2FileOut.nX - 1 + tol) && (0 <= _fsKY[_nXYfs] + tol) && (_fsKY[_nXYfs] <= _dfs2FileOut.nY - 1 + tol))
                         {
                        nPin++;//points inside the grid area
                        }
                      else str3 += ", Warning: point outside the grid area.";
                        _logfile.WriteLine(str3);
                        _nXYfs++;
                        }
                    } //next polyline ID from shape file 1

                 // The expected count is each run's row count plus the extra polyline vertices.
                 // Run 1 with 10 rows, one 5-vertex polyline (n2 = 4) and one excluded point gives
                 // 13 entries against 14 expected, so 1 is logged as ignored.
                 if (_nXYfs < _nXYfs1 + n2 || _nXYfs < _nXYfs2 + n2 || ((comboBox_NumberOfRuns.SelectedIndex == 1) && (_nXYfs < _nXYfs3 + n2)))
                     { 
                     string str2 = "Warning: Total number of points ignored (because no matching IDs and exclusions)= " + (_nXYfs1 + n2 - _nXYfs).ToString() + " for Run 1, " + (_nXYfs2 + n2 - _nXYfs).ToString()+" for Run 2";
                     if (comboBox_NumberOfRuns.SelectedIndex == 1)
                        {
                        str2 += ", " + (_nXYfs3 + n2 - _nXYfs).ToString() + " for Run 3";
                        }
                     _logfile.WriteLine(str2);
                     }
                 // The message compares points inside with run 1's expected total, not with the
                 // entries actually written.
                 string strX = "Number of points inside the grid area = " + nPin.ToString() + " out of a total of " + (_nXYfs1 + n2).ToString() + " in shape file from Run 1.";
                 // No point inside: an error is shown and nPin stays 0, which is what the method
                 // returns.
                 if (nPin==0)
                {
                strX = "Error: " + strX+".";
                _logfile.WriteLine(strX);
                System.Windows.Forms.MessageBox.Show(strX + Environment.NewLine + "Processing aborted!", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                 else {
                _logfile.WriteLine("Warning: " + strX);
                // The user is asked only when fewer than half the expected points are inside. With
                // 14 expected and 6 inside, 6 < 7 asks, and a No answer makes the result -1.
                if ((nPin< 0.5* (_nXYfs1 + n2)) && (System.Windows.Forms.MessageBox.Show(strX + Environment.NewLine + "Do you still want to continue the processing?", "Warning Message", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No))
                    {
                    nPin = -1;
                    }
                 }
            // The arrays are trimmed to the filled count only on success. After a 0 or -1 result
            // they keep their working size.
            if (nPin > 0)
                {
                _fsKX = Math1D.ReDim(_fsKX, _nXYfs);
                _fsKY = Math1D.ReDim(_fsKY, _nXYfs);
                _st1 = Math1D.ReDim(_st1, _nXYfs);
                _st2 = Math1D.ReDim(_st2, _nXYfs);
                _st3 = Math1D.ReDim(_st3, _nXYfs);
                }
            // Reprojection changed the feature sets only in memory. Reopening run op's file
            // restores its original coordinates for later calls.
            if (done_reproject) //reproject back 
                {
                // The reopen reads run op's own file, not the shape file loaded last.
                openFileDialog_ShpFileIn.FileName = System.IO.Path.Combine(_currentRegistration.FilePath[op], op == 1 ? textBox_ShpNameIn1.Text : op == 2 ? textBox_ShpNameIn2.Text : textBox_ShpNameIn3.Text);
                // The file name is set on the dialog first, since OpenShapeFile is given only the
                // index op.
                OpenShapeFile(op);
                if (op == 1)
                    {
                    // The row count and cached coordinates are refreshed from the reopened set, so
                    // they match it again.
                    _nXYfs1 = _fs1.NumRows();
                    GetCoordinatesFromPointShape(_fs1, _nXYfs1, out _fs1X, out _fs1Y);
                     }
                else if (op == 2)
                    {
                    _nXYfs2 = _fs2.NumRows();
                    GetCoordinatesFromPointShape(_fs2, _nXYfs2, out _fs2X, out _fs2Y);
                    }
                else
                    {
                    _nXYfs3 = _fs3.NumRows();
                    GetCoordinatesFromPointShape(_fs3, _nXYfs3, out _fs3X, out _fs3Y);
                    }
                // The polyline file, if it was reprojected above, is reopened the same way.
                if (checkBox_Polyline.Checked && _fsP.CanReproject)
                    {
                    // The polyline file is rebuilt from its registered folder and name, and its
                    // vertex arrays are refreshed after reopening.
                    openFileDialog_ShpFileIn.FileName = System.IO.Path.Combine(_currentRegistration.FilePath[(int)ScalarVariables.Shp_inP], textBox_ShpNameInP.Text);
                    OpenShapeFile((int)ScalarVariables.Shp_inP);
                    GetCoordinatesFromLineShape();
                    }
                }   
            // The method gives nPin: the points inside the grid, 0, or -1 after a No answer.
            return nPin;
            }



        //convert from E,N projection to x and y in meter (x along grid dFSx direction), in model grid, float values (i.e. x= 0.0 at the lower left corner of first cell)
        void Get1PointIndexes(float E, float N, out float x, out float y, out float kx, out float ky)
            {
            //left cell corner at _dfs2FileOut.Easting, _dfs2FileOut.Northing

            //change x and y to fulfil the model grid: including effect of angle (dFSxy, dFSyx)
            //E=Easting + x * cos - y * sin
            //N=Northing + x * sin + y * cos
            double dE = E - _dfs2FileOut.Easting;
            // dE and dN are the offsets from the grid origin stored in the dfs file.
            double dN = N - _dfs2FileOut.Northing;
            // Rotation is stored in degrees and turned into radians for Math.Cos and Math.Sin.
            double angle = _dfs2FileOut.Rotation / 180.0 * Math.PI;
            double cos = Math.Cos(angle);
            double sin = Math.Sin(angle);
            // The offset is rotated by the grid angle. With rotation 0, x = dE and y = dN.
            x = (float)(dE * cos - dN * sin);
            y = (float)(dN * cos + dE * sin);

            // For example, with rotation 0, dE = 250, dN = 120 and dX = dY = 100: x = 250 and kx =
            // 2.5 - 0.5 = 2.0, while y = 120 and ky = 1.2 - 0.5 = 0.7.
            kx = x / _dfs2FileOut.dX - 0.5f; //minus 0.5 since x is in the middle of the gridcell, while we want left corner
            ky = y / _dfs2FileOut.dY - 0.5f;
            }

        /// <summary>
        /// Reads column kc as text from the first nXYfs rows of the attribute table. The table must
        /// have at least that many rows, and a DBNull cell gives an empty string.
        /// </summary>
        string[] GetStrValues(IFeatureSet fs, int nXYfs, int kc)//column index must be defined
            {
            DataTable dtable = fs.DataTable;
            string[] x = new string[nXYfs];
            for (int i = 0; i < nXYfs; i++)
                {
                object[] myRow = dtable.Rows[i].ItemArray;
                x[i] = myRow[kc].ToString();
                }
            return x;
            }

        /// <summary>
        /// Same row walk as GetStrValues, but each cell is parsed with the invariant culture. A
        /// cell that fails, such as "n/a" or an empty value, gets NoData0 instead of throwing,
        /// while "3.5" gives 3.5.
        /// </summary>
        float[] GetDblValues(IFeatureSet fs, int nXYfs, int kc, float NoData0)//column index must be defined
            {
            DataTable dtable = fs.DataTable;
            float[] x = new float[nXYfs];
            for (int i = 0; i < nXYfs; i++)
                {
                object[] myRow = dtable.Rows[i].ItemArray;
                try
                    {
                    x[i] = float.Parse(myRow[kc].ToString(), CultureInfo.InvariantCulture);
                    }
                catch
                    {
                    x[i] = NoData0;
                    }
                }
            return x;
            }

        /// <summary>
        /// Switching tabs clears the progress bar and status text.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
            {
            toolStripProgressBar1.Value = 0;
            toolStripStatusLabel1.Text = "";
            }
        /// <summary>
        /// Fills each dialog's start folder only if it has none yet. A folder already set is kept,
        /// and a null or empty sDir changes nothing.
        /// </summary>
        void UpdateInitialDir(string sDir)
            {
            if (!string.IsNullOrEmpty(sDir))
                {
                if (openFileDialog_ShpFileIn.InitialDirectory.Length == 0) openFileDialog_ShpFileIn.InitialDirectory = sDir;
                if (openFileDialog_Dfs2FileIn.InitialDirectory.Length == 0) openFileDialog_Dfs2FileIn.InitialDirectory = sDir;
                }
            }

        /// <summary>
        /// Picking another folder clears the file name and opens the browse handler at once. This
        /// is skipped while _okChanging is set, as it is when code changes selections.
        /// </summary>
        private void comboBox_ShpPathIn1_SelectedIndexChanged(object sender, EventArgs e)
            {
            if (!_okChanging)
                {
                textBox_ShpNameIn1.Text = "";
                button_ShpFileIn1_Click(null, null);
                }
            }
        /// <summary>
        /// Same pattern as run 1: a new folder clears the run 2 file name and reopens the browse
        /// step.
        /// </summary>
        private void comboBox_ShpPathIn2_SelectedIndexChanged(object sender, EventArgs e)
            {
            if (!_okChanging)
                {
                textBox_ShpNameIn2.Text = "";
                button_ShpFileIn2_Click(null, null);
                }
            }
        /// <summary>
        /// Same pattern for the run 3 shape file.
        /// </summary>
        private void comboBox_ShpPathIn3_SelectedIndexChanged(object sender, EventArgs e)
            {
            if (!_okChanging)
                {
                textBox_ShpNameIn3.Text = "";
                button_ShpFileIn3_Click(null, null);
                }
            }
        /// <summary>
        /// Same pattern for the polyline shape file.
        /// </summary>
        private void comboBox_ShpPathInP_SelectedIndexChanged(object sender, EventArgs e)
            {
            if (!_okChanging)
                {
                textBox_ShpNameInP.Text = "";
                button_ShpFileInP_Click(null, null);
                }
            }

        /// <summary>
        /// Same pattern for the run 1 dfs2 file. The _okChanging guard keeps a selection set by
        /// code from opening a dialog.
        /// </summary>
        private void comboBox_Dfs2PathIn1_SelectedIndexChanged(object sender, EventArgs e)
            {
            if (!_okChanging)
                {
                textBox_Dfs2NameIn1.Text = "";
                button_Dfs2FileIn1_Click(null, null);
                }
            }
        
        /// <summary>
        /// Escape raises _okESCpressed. Other keys leave it unchanged, and this handler never
        /// clears it.
        /// </summary>
        private void FormAdjust_dfs2_file_KeyDown(object sender, KeyEventArgs e)
            {
            if (e.KeyCode == Keys.Escape)
                {
                _okESCpressed = true;
                }
            }

        /// <summary>
        /// Same pattern for the run 2 dfs2 file.
        /// </summary>
        private void comboBox_Dfs2PathIn2_SelectedIndexChanged(object sender, EventArgs e)
            {
            if (!_okChanging)
                {
                textBox_Dfs2NameIn2.Text = "";
                button_Dfs2FileIn2_Click(null, null);
                }
            }
        /// <summary>
        /// Same pattern for the run 3 dfs2 file.
        /// </summary>
        private void comboBox_Dfs2PathIn3_SelectedIndexChanged(object sender, EventArgs e)
            {
            if (!_okChanging)
                {
                textBox_Dfs2NameIn3.Text = "";
                button_Dfs2FileIn3_Click(null, null);
                }
            }


        /// <summary>
        /// When run 1's ID column changes, the run 2, run 3 and polyline ID combos move to the item
        /// with the same text, ignoring case. A combo with no selection, or with no matching item,
        /// is left as it is.
        /// </summary>
        private void comboBox_ID1_SelectedIndexChanged(object sender, EventArgs e)
            {
            if (!_okChanging)
                {
                if (comboBox_IDs2.SelectedIndex > -1)
                    {
                    string stmp = comboBox_IDs1.Items[comboBox_IDs1.SelectedIndex].ToString();
                    string stmp2 = comboBox_IDs2.Items[comboBox_IDs2.SelectedIndex].ToString();
                    if (!stmp.Equals(stmp2, StringComparison.OrdinalIgnoreCase)) //string is different from comboBox1 
                        {
                        int ii = 0;
                        while (ii < comboBox_IDs2.Items.Count)
                            {
                            stmp2 = comboBox_IDs2.Items[ii].ToString();
                            if (stmp.Equals(stmp2, StringComparison.OrdinalIgnoreCase))
                                {
                                // The flag is raised before the assignment because setting
                                // SelectedIndex fires that combo's handler right away. With the
                                // flag up, that handler does nothing and no cascade starts.
                                _okChanging = true;
                                if (comboBox_IDs2.SelectedIndex != ii) comboBox_IDs2.SelectedIndex = ii;
                                // Setting ii to Count ends the loop after the first matching item,
                                // and the following ii++ keeps it past the end.
                                ii = comboBox_IDs2.Items.Count;
                                _okChanging = false;
                                }
                            ii++;
                            }
                        }
                    }
                // The same search is repeated for run 3. It compares against run 1's current text,
                // not against the run 2 result.
                if (comboBox_IDs3.SelectedIndex > -1)
                    {
                    string stmp = comboBox_IDs1.Items[comboBox_IDs1.SelectedIndex].ToString();
                    string stmp2 = comboBox_IDs3.Items[comboBox_IDs3.SelectedIndex].ToString();
                    if (!stmp.Equals(stmp2, StringComparison.OrdinalIgnoreCase)) //string is different from comboBox1 
                        {
                        int ii = 0;
                        while (ii < comboBox_IDs3.Items.Count)
                            {
                            stmp2 = comboBox_IDs3.Items[ii].ToString();
                            if (stmp.Equals(stmp2, StringComparison.OrdinalIgnoreCase))
                                {
                                _okChanging = true;
                                if (comboBox_IDs3.SelectedIndex != ii) comboBox_IDs3.SelectedIndex = ii;
                                ii = comboBox_IDs3.Items.Count;
                                _okChanging = false;
                                }
                            ii++;
                            }
                        }
                    }
                // The polyline combo is synced the same way, so all ID columns name the same field
                // when one exists.
                if (comboBox_IDsP.SelectedIndex > -1)
                    {
                    string stmp = comboBox_IDs1.Items[comboBox_IDs1.SelectedIndex].ToString();
                    string stmp2 = comboBox_IDsP.Items[comboBox_IDsP.SelectedIndex].ToString();
                    if (!stmp.Equals(stmp2, StringComparison.OrdinalIgnoreCase)) //string is different from comboBox1 
                        {
                        int ii = 0;
                        while (ii < comboBox_IDsP.Items.Count)
                            {
                            stmp2 = comboBox_IDsP.Items[ii].ToString();
                            if (stmp.Equals(stmp2, StringComparison.OrdinalIgnoreCase))
                                {
                                _okChanging = true;
                                if (comboBox_IDsP.SelectedIndex != ii) comboBox_IDsP.SelectedIndex = ii;
                                ii = comboBox_IDsP.Items.Count;
                                _okChanging = false;
                                }
                            ii++;
                            }
                        }
                    }
                }
            }
        /// <summary>
        /// Mirror of the run 1 handler, driven by run 2's selected text. It reads that text before
        /// checking the other combos, so run 2 must have a selection when this runs.
        /// </summary>
        private void comboBox_ID2_SelectedIndexChanged(object sender, EventArgs e)
            {
            if (!_okChanging)
                {
                string stmp = comboBox_IDs2.Items[comboBox_IDs2.SelectedIndex].ToString();

                if (comboBox_IDs1.SelectedIndex > -1)
                    {
                    string stmp2 = comboBox_IDs1.Items[comboBox_IDs1.SelectedIndex].ToString();
                    if (!stmp2.Equals(stmp, StringComparison.OrdinalIgnoreCase)) //string is different from comboBox2 
                        {
                        int ii = 0;
                        while (ii < comboBox_IDs1.Items.Count)
                            {
                            stmp2 = comboBox_IDs1.Items[ii].ToString();
                            if (stmp2.Equals(stmp, StringComparison.OrdinalIgnoreCase))
                                {
                                _okChanging = true;
                                if (comboBox_IDs1.SelectedIndex != ii) comboBox_IDs1.SelectedIndex = ii;
                                ii = comboBox_IDs1.Items.Count;
                                _okChanging = false;
                                }
                            ii++;
                            }
                        }
                    }
                // Run 3 is matched to run 2's text only when run 3 already has a selection.
                if (comboBox_IDs3.SelectedIndex > -1)
                    {
                    string stmp2 = comboBox_IDs3.Items[comboBox_IDs3.SelectedIndex].ToString();
                    if (!stmp.Equals(stmp2, StringComparison.OrdinalIgnoreCase)) //string is different from comboBox2 
                        {
                        int ii = 0;
                        while (ii < comboBox_IDs3.Items.Count)
                            {
                            stmp2 = comboBox_IDs3.Items[ii].ToString();
                            if (stmp.Equals(stmp2, StringComparison.OrdinalIgnoreCase))
                                {
                                _okChanging = true;
                                if (comboBox_IDs3.SelectedIndex != ii) comboBox_IDs3.SelectedIndex = ii;
                                ii = comboBox_IDs3.Items.Count;
                                _okChanging = false;
                                }
                            ii++;
                            }
                        }
                    }
                // The polyline combo follows run 2's text under the same flag guard.
                if (comboBox_IDsP.SelectedIndex > -1)
                    {
                    string stmp2 = comboBox_IDsP.Items[comboBox_IDsP.SelectedIndex].ToString();
                    if (!stmp2.Equals(stmp, StringComparison.OrdinalIgnoreCase)) //string is different from comboBox2 
                        {
                        int ii = 0;
                        while (ii < comboBox_IDsP.Items.Count)
                            {
                            stmp2 = comboBox_IDsP.Items[ii].ToString();
                            if (stmp2.Equals(stmp, StringComparison.OrdinalIgnoreCase))
                                {
                                _okChanging = true;
                                if (comboBox_IDsP.SelectedIndex != ii) comboBox_IDsP.SelectedIndex = ii;
                                ii = comboBox_IDsP.Items.Count;
                                _okChanging = false;
                                }
                            ii++;
                            }
                        }
                    }
                }
            }
        /// <summary>
        /// Mirror handler driven by run 3's text. It syncs run 1, run 2 and the polyline combo in
        /// that order.
        /// </summary>
        private void comboBox_IDs3_SelectedIndexChanged(object sender, EventArgs e)
            {
            if (!_okChanging)
                {
                string stmp = comboBox_IDs3.Items[comboBox_IDs3.SelectedIndex].ToString();
                if (comboBox_IDs1.SelectedIndex > -1)
                    {
                    string stmp2 = comboBox_IDs1.Items[comboBox_IDs1.SelectedIndex].ToString();
                    if (!stmp2.Equals(stmp, StringComparison.OrdinalIgnoreCase)) 
                        {
                        int ii = 0;
                        while (ii < comboBox_IDs1.Items.Count)
                            {
                            stmp2 = comboBox_IDs1.Items[ii].ToString();
                            if (stmp2.Equals(stmp, StringComparison.OrdinalIgnoreCase)) 
                                {
                                _okChanging = true;
                                if (comboBox_IDs1.SelectedIndex != ii) comboBox_IDs1.SelectedIndex = ii;
                                ii = comboBox_IDs1.Items.Count;
                                _okChanging = false;
                                }
                            ii++;
                            }
                        }
                    }
                if (comboBox_IDs2.SelectedIndex > -1) 
                    {
                    string stmp2 = comboBox_IDs2.Items[comboBox_IDs2.SelectedIndex].ToString();
                    if (!stmp2.Equals(stmp, StringComparison.OrdinalIgnoreCase)) 
                        {
                        int ii = 0;
                        while (ii < comboBox_IDs2.Items.Count)
                            {
                            stmp2 = comboBox_IDs2.Items[ii].ToString();
                            if (stmp2.Equals(stmp, StringComparison.OrdinalIgnoreCase)) 
                                {
                                _okChanging = true;
                                if (comboBox_IDs2.SelectedIndex != ii) comboBox_IDs2.SelectedIndex = ii;
                                ii = comboBox_IDs2.Items.Count;
                                _okChanging = false;
                                }
                            ii++;
                            }
                        }
                    }
                // The polyline combo is updated last, with the flag raised around the assignment
                // as in the other handlers.
                if (comboBox_IDsP.SelectedIndex > -1)
                    {
                    string stmp2 = comboBox_IDsP.Items[comboBox_IDsP.SelectedIndex].ToString();
                    if (!stmp2.Equals(stmp, StringComparison.OrdinalIgnoreCase)) 
                        {
                        int ii = 0;
                        while (ii < comboBox_IDsP.Items.Count)
                            {
                            stmp2 = comboBox_IDsP.Items[ii].ToString();
                            if (stmp2.Equals(stmp, StringComparison.OrdinalIgnoreCase)) 
                                {
                                _okChanging = true;
                                if (comboBox_IDsP.SelectedIndex != ii) comboBox_IDsP.SelectedIndex = ii;
                                ii = comboBox_IDsP.Items.Count;
                                _okChanging = false;
                                }
                            ii++;
                            }
                        }
                    }                
                }
            }
        }
    }
