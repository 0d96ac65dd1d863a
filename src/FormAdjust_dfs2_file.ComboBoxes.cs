/*
 * Keeps three groups of combo boxes aligned by item text, and switches related controls on or off
 * from other selections. When a box in a group gets a new selection, the handler looks for an item
 * with the same text in the other boxes of that group and selects it there. Text is compared with
 * ordinal, case-insensitive rules. The Stats and Items groups push the change in both directions,
 * while the IDsP box only pushes its text to IDs1, IDs2 and IDs3. All these handlers share the
 * _okChanging flag, which is raised around each SelectedIndex change made in code so that the
 * moved box's handler does not start a second round of syncing. The remaining handlers set Enabled
 * or Visible on dependent controls, close the log and call _UT.Record when the form closes, and
 * dispose the designer container.
 */
using System;
using System.Windows.Forms;

namespace EvnoMex
{
    public partial class FormAdjust_dfs2_file : Form
    {
        #region Combobox management opening
        /// <summary>
        /// Pushes the text selected in comboBox_IDsP to comboBox_IDs1, comboBox_IDs2 and
        /// comboBox_IDs3, in that order, each through the same check-search-select block.
        /// </summary>
        private void comboBox_IDsP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A true flag means this change was made in code by one of the sync blocks, not by the
            // user, so nothing is propagated and selections cannot bounce between boxes.
            if (!_okChanging)
            {
                string comboBox_IDsP_text = comboBox_IDsP.Items[comboBox_IDsP.SelectedIndex].ToString();
                // A target box with no selection (index -1) is left empty; only boxes that already
                // show an item are realigned.
                if (comboBox_IDs1.SelectedIndex > -1)
                {
                    string comboBox_IDs1_text = comboBox_IDs1.Items[comboBox_IDs1.SelectedIndex].ToString();
                    // If the target already shows the same text, ignoring case, the search is
                    // skipped and the box stays as it is.
                    if (!comboBox_IDs1_text.Equals(comboBox_IDsP_text, StringComparison.OrdinalIgnoreCase))
                    {
                        // Linear scan for the first item whose text matches. If no item matches,
                        // the target keeps its current selection. Example: IDsP picks "abc" while
                        // IDs1 holds "x" (selected) and "ABC"; j reaches 1, the texts match, and
                        // IDs1 moves to index 1.
                        for (int j = 0; j < comboBox_IDs1.Items.Count; j++)
                        {
                            comboBox_IDs1_text = comboBox_IDs1.Items[j].ToString();
                            if (comboBox_IDs1_text.Equals(comboBox_IDsP_text, StringComparison.OrdinalIgnoreCase))
                            {
                                // Setting SelectedIndex raises SelectedIndexChanged on the target
                                // box at once, inside this call, so the flag must already be
                                // raised before the assignment.
                                _okChanging = true;
                                if (comboBox_IDs1.SelectedIndex != j) comboBox_IDs1.SelectedIndex = j;
                                // Pushing j past the end ends the loop, acting as a break, so the
                                // first matching item wins when several items share a text.
                                j = comboBox_IDs1.Items.Count;
                                // Lowered right after the assignment so the next user selection in
                                // any box is handled again.
                                _okChanging = false;
                            }
                        }
                    }
                }

                // Same block for comboBox_IDs2, using the text read from IDsP above.
                if (comboBox_IDs2.SelectedIndex > -1)
                {
                    string comboBox_IDs2_text = comboBox_IDs2.Items[comboBox_IDs2.SelectedIndex].ToString();
                    if (!comboBox_IDs2_text.Equals(comboBox_IDsP_text, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int j = 0; j < comboBox_IDs2.Items.Count; j++)
                        {
                            comboBox_IDs2_text = comboBox_IDs2.Items[j].ToString();
                            if (comboBox_IDs2_text.Equals(comboBox_IDsP_text, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_IDs2.SelectedIndex != j) comboBox_IDs2.SelectedIndex = j;
                                j = comboBox_IDs2.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }

                // Same block for comboBox_IDs3. The operands of Equals are swapped here, which
                // does not change the result under OrdinalIgnoreCase.
                if (comboBox_IDs3.SelectedIndex > -1)
                {
                    string comboBox_IDs3_text = comboBox_IDs3.Items[comboBox_IDs3.SelectedIndex].ToString();
                    if (!comboBox_IDsP_text.Equals(comboBox_IDs3_text, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int j = 0; j < comboBox_IDs3.Items.Count; j++)
                        {
                            comboBox_IDs3_text = comboBox_IDs3.Items[j].ToString();
                            if (comboBox_IDsP_text.Equals(comboBox_IDs3_text, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_IDs3.SelectedIndex != j) comboBox_IDs3.SelectedIndex = j;
                                j = comboBox_IDs3.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pushes the text selected in comboBox_Stats1 to Stats2 and then Stats3. When this handler
        /// sets Stats2, the Stats2 handler sees _okChanging raised and returns, so Stats3 is set
        /// from here directly rather than by a chain through Stats2.
        /// </summary>
        private void comboBox_Stats1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                string comboBox_Stats1_text = comboBox_Stats1.Items[comboBox_Stats1.SelectedIndex].ToString();
                // Stats2 is realigned only if it already has a selection.
                if (comboBox_Stats2.SelectedIndex > -1)
                {
                    string comboBox_Stats2_text = comboBox_Stats2.Items[comboBox_Stats2.SelectedIndex].ToString();
                    if (!comboBox_Stats1_text.Equals(comboBox_Stats2_text, StringComparison.OrdinalIgnoreCase))
                    {
                        // First item with the same text, ignoring case, becomes selected, and the
                        // loop ends there. With no match, Stats2 keeps its item.
                        for (int j = 0; j < comboBox_Stats2.Items.Count; j++)
                        {
                            comboBox_Stats2_text = comboBox_Stats2.Items[j].ToString();
                            if (comboBox_Stats1_text.Equals(comboBox_Stats2_text, StringComparison.OrdinalIgnoreCase))
                            {
                                // Raised so the Stats2 handler, fired by the next line, ignores
                                // this change.
                                _okChanging = true;
                                if (comboBox_Stats2.SelectedIndex != j) comboBox_Stats2.SelectedIndex = j;
                                j = comboBox_Stats2.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }

                // Same block for Stats3, still compared against the text taken from Stats1.
                if (comboBox_Stats3.SelectedIndex > -1)
                {
                    string comboBox_Stats3_text = comboBox_Stats3.Items[comboBox_Stats3.SelectedIndex].ToString();
                    if (!comboBox_Stats1_text.Equals(comboBox_Stats3_text, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int j = 0; j < comboBox_Stats3.Items.Count; j++)
                        {
                            comboBox_Stats3_text = comboBox_Stats3.Items[j].ToString();
                            if (comboBox_Stats1_text.Equals(comboBox_Stats3_text, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_Stats3.SelectedIndex != j) comboBox_Stats3.SelectedIndex = j;
                                j = comboBox_Stats3.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of the Stats1 handler with Stats2 leading: its text is pushed to Stats1 and then
        /// Stats3. Because each of the three boxes has such a handler, the user can change any one
        /// of them and the other two follow.
        /// </summary>
        private void comboBox_Stats2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                string comboBox_Stats2_text = comboBox_Stats2.Items[comboBox_Stats2.SelectedIndex].ToString();
                // Stats1 is touched only when it shows an item.
                if (comboBox_Stats1.SelectedIndex > -1)
                {
                    string comboBox_Stats1_text = comboBox_Stats1.Items[comboBox_Stats1.SelectedIndex].ToString();
                    if (!comboBox_Stats1_text.Equals(comboBox_Stats2_text, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int j = 0; j < comboBox_Stats1.Items.Count; j++)
                        {
                            comboBox_Stats1_text = comboBox_Stats1.Items[j].ToString();
                            if (comboBox_Stats1_text.Equals(comboBox_Stats2_text, StringComparison.OrdinalIgnoreCase))
                            {
                                // Guard raised before the assignment fires the Stats1 handler, so
                                // that handler does not push Stats1's new text back out.
                                _okChanging = true;
                                if (comboBox_Stats1.SelectedIndex != j) comboBox_Stats1.SelectedIndex = j;
                                j = comboBox_Stats1.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }

                // Same search for Stats3. Example: Stats2 picks "Mean" and Stats3 has "MEAN" at
                // index 2; Stats3 becomes index 2.
                if (comboBox_Stats3.SelectedIndex > -1)
                {
                    string comboBox_Stats3_text = comboBox_Stats3.Items[comboBox_Stats3.SelectedIndex].ToString();
                    if (!comboBox_Stats2_text.Equals(comboBox_Stats3_text, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int j = 0; j < comboBox_Stats3.Items.Count; j++)
                        {
                            comboBox_Stats3_text = comboBox_Stats3.Items[j].ToString();
                            if (comboBox_Stats2_text.Equals(comboBox_Stats3_text, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_Stats3.SelectedIndex != j) comboBox_Stats3.SelectedIndex = j;
                                j = comboBox_Stats3.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stats3 leads here: its text is pushed to Stats1 and then Stats2, with the same guard and
        /// first-match rule.
        /// </summary>
        private void comboBox_Stats3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                string comboBox_Stats3_text = comboBox_Stats3.Items[comboBox_Stats3.SelectedIndex].ToString();
                // Skipped when Stats1 has no selection.
                if (comboBox_Stats1.SelectedIndex > -1)
                {
                    string comboBox_Stats1_text = comboBox_Stats1.Items[comboBox_Stats1.SelectedIndex].ToString();
                    if (!comboBox_Stats1_text.Equals(comboBox_Stats3_text, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int j = 0; j < comboBox_Stats1.Items.Count; j++)
                        {
                            comboBox_Stats1_text = comboBox_Stats1.Items[j].ToString();
                            if (comboBox_Stats1_text.Equals(comboBox_Stats3_text, StringComparison.OrdinalIgnoreCase))
                            {
                                // Guard keeps the Stats1 handler, raised by the next assignment,
                                // from syncing in turn.
                                _okChanging = true;
                                if (comboBox_Stats1.SelectedIndex != j) comboBox_Stats1.SelectedIndex = j;
                                j = comboBox_Stats1.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }

                // Stats2 is aligned to the Stats3 text in the same way.
                if (comboBox_Stats2.SelectedIndex > -1)
                {
                    string comboBox_Stats2_text = comboBox_Stats2.Items[comboBox_Stats2.SelectedIndex].ToString();
                    if (!comboBox_Stats3_text.Equals(comboBox_Stats2_text, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int j = 0; j < comboBox_Stats2.Items.Count; j++)
                        {
                            comboBox_Stats2_text = comboBox_Stats2.Items[j].ToString();
                            if (comboBox_Stats3_text.Equals(comboBox_Stats2_text, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_Stats2.SelectedIndex != j) comboBox_Stats2.SelectedIndex = j;
                                j = comboBox_Stats2.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same sync scheme for the Items group: the text chosen in Items1 is pushed to Items2 and
        /// then Items3.
        /// </summary>
        private void comboBox_Items1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                string comboBox_Items1_text = comboBox_Items1.Items[comboBox_Items1.SelectedIndex].ToString();

                // Items2 stays untouched while it has no selection.
                if (comboBox_Items2.SelectedIndex > -1)
                {
                    string comboBox_Items2_text = comboBox_Items2.Items[comboBox_Items2.SelectedIndex].ToString();
                    if (!comboBox_Items1_text.Equals(comboBox_Items2_text, StringComparison.OrdinalIgnoreCase))
                    {
                        // Scan stops at the first item equal to Items1's text, ignoring case. With
                        // no match, Items2 is left as it was.
                        for (int j = 0; j < comboBox_Items2.Items.Count; j++)
                        {
                            comboBox_Items2_text = comboBox_Items2.Items[j].ToString();
                            if (comboBox_Items1_text.Equals(comboBox_Items2_text, StringComparison.OrdinalIgnoreCase))
                            {
                                // Raised so the Items2 handler, fired by the assignment below,
                                // returns at once.
                                _okChanging = true;
                                if (comboBox_Items2.SelectedIndex != j) comboBox_Items2.SelectedIndex = j;
                                j = comboBox_Items2.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }

                // Same block for Items3.
                if (comboBox_Items3.SelectedIndex > -1)
                {
                    string comboBox_Items3_text = comboBox_Items3.Items[comboBox_Items3.SelectedIndex].ToString();
                    if (!comboBox_Items1_text.Equals(comboBox_Items3_text, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int j = 0; j < comboBox_Items3.Items.Count; j++)
                        {
                            comboBox_Items3_text = comboBox_Items3.Items[j].ToString();
                            if (comboBox_Items1_text.Equals(comboBox_Items3_text, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_Items3.SelectedIndex != j) comboBox_Items3.SelectedIndex = j;
                                j = comboBox_Items3.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Items2 leads: its text is pushed to Items1 and then Items3.
        /// </summary>
        private void comboBox_Items2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                string comboBox_Items2_text = comboBox_Items2.Items[comboBox_Items2.SelectedIndex].ToString();
                // Realigns Items1 only if it already shows an item.
                if (comboBox_Items1.SelectedIndex > -1)
                {
                    string comboBox_Items1_text = comboBox_Items1.Items[comboBox_Items1.SelectedIndex].ToString();
                    if (!comboBox_Items1_text.Equals(comboBox_Items2_text, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int j = 0; j < comboBox_Items1.Items.Count; j++)
                        {
                            comboBox_Items1_text = comboBox_Items1.Items[j].ToString();
                            if (comboBox_Items1_text.Equals(comboBox_Items2_text, StringComparison.OrdinalIgnoreCase))
                            {
                                // Guard stops the Items1 handler, fired by the assignment, from
                                // syncing back.
                                _okChanging = true;
                                if (comboBox_Items1.SelectedIndex != j) comboBox_Items1.SelectedIndex = j;
                                j = comboBox_Items1.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }

                // Same block for Items3, compared against Items2's text.
                if (comboBox_Items3.SelectedIndex > -1)
                {
                    string comboBox_Items3_text = comboBox_Items3.Items[comboBox_Items3.SelectedIndex].ToString();
                    if (!comboBox_Items3_text.Equals(comboBox_Items2_text, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int j = 0; j < comboBox_Items3.Items.Count; j++)
                        {
                            comboBox_Items3_text = comboBox_Items3.Items[j].ToString();
                            if (comboBox_Items3_text.Equals(comboBox_Items2_text, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_Items3.SelectedIndex != j) comboBox_Items3.SelectedIndex = j;
                                j = comboBox_Items3.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Items3 leads: its text is pushed to Items1 and then Items2, closing the loop so each of
        /// the three Items boxes can drive the other two.
        /// </summary>
        private void comboBox_Items3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                string comboBox_Items3_text = comboBox_Items3.Items[comboBox_Items3.SelectedIndex].ToString();
                // Items1 is skipped while it has no selection.
                if (comboBox_Items1.SelectedIndex > -1)
                {
                    string comboBox_Items1_text = comboBox_Items1.Items[comboBox_Items1.SelectedIndex].ToString();
                    if (!comboBox_Items1_text.Equals(comboBox_Items3_text, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int j = 0; j < comboBox_Items1.Items.Count; j++)
                        {
                            comboBox_Items1_text = comboBox_Items1.Items[j].ToString();
                            if (comboBox_Items1_text.Equals(comboBox_Items3_text, StringComparison.OrdinalIgnoreCase))
                            {
                                // Guard keeps the Items1 handler quiet during this assignment.
                                _okChanging = true;
                                if (comboBox_Items1.SelectedIndex != j) comboBox_Items1.SelectedIndex = j;
                                j = comboBox_Items1.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }
                // Same block for Items2, compared against Items3's text.
                if (comboBox_Items2.SelectedIndex > -1)
                {
                    string comboBox_Items2_text = comboBox_Items2.Items[comboBox_Items2.SelectedIndex].ToString();
                    if (!comboBox_Items3_text.Equals(comboBox_Items2_text, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int j = 0; j < comboBox_Items2.Items.Count; j++)
                        {
                            comboBox_Items2_text = comboBox_Items2.Items[j].ToString();
                            if (comboBox_Items3_text.Equals(comboBox_Items2_text, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_Items2.SelectedIndex != j) comboBox_Items2.SelectedIndex = j;
                                j = comboBox_Items2.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }
            }
        } 
        #endregion

        /// <summary>
        /// Index 0 of the number of runs is treated apart from every later index. The third shape
        /// and dfs2 input groups are usable only when the index is greater than 0, and an index of
        /// -1 (no selection) disables them as well.
        /// </summary>
        private void comboBox_NumberOfRuns_SelectedIndexChanged(object sender, EventArgs e)
        {
            groupBox_ShpIn3.Enabled = (comboBox_NumberOfRuns.SelectedIndex > 0);
            groupBox_Dfs2In3.Enabled = (comboBox_NumberOfRuns.SelectedIndex > 0);
            // The extrapolation controls show when the run index is above 0 or when the adjustment
            // index is 0. Example: run index 0 with adjustment index 1 hides them; run index 0
            // with adjustment index 0 shows them.
            checkBox_Extrapolation.Visible = (comboBox_NumberOfRuns.SelectedIndex > 0 || comboBox_Adjustment.SelectedIndex == 0);
            numericUpDown_Extrapolation.Visible = checkBox_Extrapolation.Visible;
            label_Extrapolation.Visible = checkBox_Extrapolation.Visible;
            // A hidden check box is forced to unchecked, so extrapolation can never stay on while
            // its controls cannot be seen.
            if (!checkBox_Extrapolation.Visible) checkBox_Extrapolation.Checked = false;
            // The label shows "[0,1]" only for run index 0; any other index, including -1, shows
            // "[-1,1]".
            label_Extrapolation.Text = "% outside the interval [" + (comboBox_NumberOfRuns.SelectedIndex == 0 ? "0" : "-1") + ",1]";
        }

        /// <summary>
        /// Repeats the visibility rule from the run-count handler, since that rule reads both combo
        /// boxes and must be rechecked when either one changes. The label text depends only on the
        /// run count, so it is not rebuilt here.
        /// </summary>
        private void comboBox_Adjustment_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkBox_Extrapolation.Visible = (comboBox_NumberOfRuns.SelectedIndex > 0 || comboBox_Adjustment.SelectedIndex == 0);
            numericUpDown_Extrapolation.Visible = checkBox_Extrapolation.Visible;
            label_Extrapolation.Visible = checkBox_Extrapolation.Visible;
            // Same reset as in the run-count handler: hiding the option also clears it.
            if (!checkBox_Extrapolation.Visible) checkBox_Extrapolation.Checked = false;
        }

        /// <summary>
        /// The first exclusion's combo box and text box are usable only while their check box is
        /// checked.
        /// </summary>
        private void checkBox_Exclude1_CheckedChanged(object sender, EventArgs e)
        {
            comboBox_Exclude1.Enabled = checkBox_Exclude1.Checked;
            textBox_Exclude1.Enabled = checkBox_Exclude1.Checked;
        }

        /// <summary>
        /// The second exclusion has two text boxes, and both follow the check box along with its
        /// combo box.
        /// </summary>
        private void checkBox_Exclude2_CheckedChanged(object sender, EventArgs e)
        {
            comboBox_Exclude2.Enabled = checkBox_Exclude2.Checked;
            textBox_Exclude2a.Enabled = checkBox_Exclude2.Checked;
            textBox_Exclude2b.Enabled = checkBox_Exclude2.Checked;
        }

        /// <summary>
        /// All polyline settings are enabled or disabled together through their group box.
        /// </summary>
        private void checkBox_Polyline_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_Polyline.Enabled = checkBox_Polyline.Checked;
        }

        /// <summary>
        /// On closing, a final line is written to the log before the log is closed. _UT.Record is
        /// called only after that.
        /// </summary>
        private void FormAdjust_dfs2_file_FormClosing(object sender, FormClosingEventArgs e)
        {
            _logfile.WriteLine("Leaving ... ");
            _logfile.Close(false);
            _UT.Record();
        }

        /// <summary>
        /// The designer container is disposed only on the disposing path and only if it was
        /// created. The base Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
