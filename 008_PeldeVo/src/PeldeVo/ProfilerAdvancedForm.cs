/*
 * Edits the optional profiling limits of one grid row at a time and writes them back into the
 * shared ProfilerFieldInfo list and the grid. LoadData reads the row's field name (grid column 3)
 * and data type (column 5), finds the matching info by column name and copies its stored values
 * into the controls. SaveData copies the controls back into the same info object and refreshes
 * grid columns Length, Precision, Scale and 9. Previous and Next save first, then move rowIndex to
 * the nearest row whose info has profile set, then reload. OK saves the current row; Cancel saves
 * nothing, but rows already left through Previous or Next keep their saved edits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Microsoft.SqlServer.Dts.Runtime;

using DataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType;

using PeldeVo.Misc;

namespace PeldeVo
{
    public partial class ProfilerAdvancedForm : QuadeVik.MDSSISForm
    {
        /// <summary>
        /// Filled in the constructor with every control that gets a hover tip; built even when tips
        /// are turned off.
        /// </summary>
        List<QuadeVik.MDForm.ControlBalloonInfo> BalloonTipsList = new List<QuadeVik.MDForm.ControlBalloonInfo>();

        /// <summary>
        /// Captured once in Load from the designer Text, which still holds its {0} placeholder;
        /// LoadData always formats from this mask, so moving between rows does not format an
        /// already formatted title.
        /// </summary>
        string textMask;
        /// <summary>
        /// Same idea for the status label, whose mask takes the field name, the 1-based row
        /// position and the grid's row count.
        /// </summary>
        string statusTextMask;
        DataGridView dataGridView;
        /// <summary>
        /// Items are changed in place by SaveData, so the caller's list holds the edits once the
        /// form closes.
        /// </summary>
        List<ProfilerFieldInfo> profileList;
        /// <summary>
        /// Grid row being edited; only Previous and Next change it.
        /// </summary>
        int rowIndex;
        Connections connections;
        ProfilerSettings settings;

        #region Constructor
        public ProfilerAdvancedForm(ref List<ProfilerFieldInfo> prof_, ref DataGridView dataGridView_, int row_, ProfilerSettings settings_, Connections con_)
        {
            dataGridView = dataGridView_;
            rowIndex = row_;
            profileList = prof_;

            settings = settings_;

            connections = con_;

            // Controls must exist before the loop below walks this.Controls.
            InitializeComponent();

            string locToken = "", locName = "";

            //Build list of names for the controls that are to have the mouse hover tooltips activated for them
            foreach (Control c in this.Controls)
            {
                // Only direct children of the form are visited, so the buttons inside pnButtons
                // get no tip. Example: chkScale gives the token "adSetchkScale" and the name
                // "adSetScale".
                locToken = string.Concat("adSet",
                                         c.Name);

                if (c is CheckBox)
                {
                    locName = c.Name.Replace("chk", "adSet");
                }
                else if (c is Button)
                {
                    // Buttons without the "bn" prefix get no tip.
                    if (!c.Name.StartsWith("bn"))
                        continue;

                    locName = c.Name.Replace("bn", "adSet");
                }

                BalloonTipsList.Add(new QuadeVik.MDForm.ControlBalloonInfo(c, GetLocalizedString(locName), GetLocalizedString(locToken)));
            }

            if (!settings.DisableTips)
            {
                SetControlBalloonTips(BalloonTipsList.ToArray());
            }
        }
        #endregion

        #region Form Methods
        /// <summary>
        /// Restores the saved window position, then fills the controls for the starting row.
        /// </summary>
        private void ProfilerAdvancedForm_Load(object sender, EventArgs e)
        {
            // Cache approprate text for optimization later on
            textMask = this.Text;
            statusTextMask = stSelectedProfile.Text;
            settings.SetWindowPos(this, ProfilerSettings.eForms.ProfilerAdvanced);

            LoadData();
        }

        /// <summary>
        /// The NumericUpDown maxima are set before their values, so each value is checked against
        /// the range chosen for the current data type.
        /// </summary>
        private void LoadData()
        {
            string fieldName = GetFieldName(rowIndex);
            DataType dataType = GetDataType(rowIndex);

            this.Text = string.Format(textMask, fieldName);
            this.stSelectedProfile.Text = string.Format(statusTextMask, fieldName, rowIndex + 1, dataGridView.RowCount);

            // Match is by exact, case-sensitive column name; with no match the value controls keep
            // what they showed before, while the title, status and navigation buttons still
            // update.
            ProfilerFieldInfo info = profileList.Find(pfi => pfi.columnName.Equals(fieldName));
            if (info != null)
            {
                chkScale.Enabled = (dataType == DataType.DT_DECIMAL || dataType == DataType.DT_NUMERIC || info.expectContent == "Numeric");
                chkPrecision.Enabled = (dataType == DataType.DT_CY || dataType == DataType.DT_DECIMAL || dataType == DataType.DT_NUMERIC || info.expectContent == "Numeric");
                chkMaxLength.Enabled = ((dataType == DataType.DT_TEXT || dataType == DataType.DT_NTEXT || dataType == DataType.DT_WSTR || dataType == DataType.DT_STR) ? true : false);

                // Maxima are only ever raised or lowered here, so for other types they keep the
                // designer values or those set for an earlier row.
                if (dataType == DataType.DT_CY)
                {
                    tbPrecision.Maximum = 19;
                }
                else if (dataType == DataType.DT_DECIMAL)
                {
                    tbScale.Maximum = 28;
                    tbPrecision.Maximum = 29;
                }
                else if (dataType == DataType.DT_NUMERIC || info.expectContent == "Numeric")
                {
                    tbScale.Maximum = 38;
                    tbPrecision.Maximum = 38;
                }

                if (dataType == DataType.DT_DECIMAL || dataType == DataType.DT_NUMERIC ||
                    info.expectContent == "Numeric")
                {
                    // A null or empty stored maximum means the limit is off.
                    chkScale.Checked = !string.IsNullOrEmpty(info.maxScale);
                    if (chkScale.Checked)
                    {
                        decimal dValue;
                        // If parsing fails, dValue stays 0 and 0 is shown. Example: "12" shows 12.
                        decimal.TryParse(info.maxScale, out dValue);
                        tbScale.Value = dValue;
                    }
                    else
                    {
                        // With the limit off, the box shows the column's own scale as a starting
                        // value.
                        tbScale.Value = info.scale;
                    }
                }
                else
                {
                    chkScale.Checked = false;
                    tbScale.Value = info.scale;
                }

                if (dataType == DataType.DT_CY || dataType == DataType.DT_DECIMAL || dataType == DataType.DT_NUMERIC ||
                    info.expectContent == "Numeric")
                {
                    chkPrecision.Checked = !string.IsNullOrEmpty(info.maxPrecision);
                    if (chkPrecision.Checked)
                    {
                        decimal dValue;
                        decimal.TryParse(info.maxPrecision, out dValue);
                        tbPrecision.Value = dValue;
                    }
                    else
                    {
                        tbPrecision.Value = info.precision;
                    }
                }
                else
                {
                    chkPrecision.Checked = false;
                    tbPrecision.Value = info.precision;
                }

                if (dataType == DataType.DT_TEXT || dataType == DataType.DT_NTEXT || dataType == DataType.DT_WSTR || dataType == DataType.DT_STR)
                {
                    chkMaxLength.Checked = !string.IsNullOrEmpty(info.maxLength);
                    if (chkMaxLength.Checked)
                    {
                        decimal dValue;
                        decimal.TryParse(info.maxLength, out dValue);
                        tbMaxLength.Value = dValue;
                    }
                    else
                    {
                        tbMaxLength.Value = info.length;
                    }
                }
                else
                {
                    chkMaxLength.Checked = false;
                    tbMaxLength.Value = info.length;
                }

                chkDefaultValue.Checked = !string.IsNullOrEmpty(info.defaultValue);
                // An empty default counts as unset, so the box is cleared but left unchecked.
                tbDefault.Text = info.defaultValue ?? "";

                // Bounds are on when either end is set; the other box may stay empty.
                chkBounds.Checked = !string.IsNullOrEmpty(info.lowerBound) || !string.IsNullOrEmpty(info.upperBound);
                tbLower.Text = info.lowerBound ?? "";
                tbUpper.Text = info.upperBound ?? "";

                chkRegEx.Checked = !string.IsNullOrEmpty(info.regExValues);
                lbRegEx.Items.Clear();
                if (!string.IsNullOrEmpty(info.regExValues))
                {
                    // Patterns are kept as one tab-separated string. Example: "^a\t^b" fills two
                    // list items.
                    string[] values = info.regExValues.Split('\t');
                    for (int i = 0; i < values.Length; i++)
                    {
                        lbRegEx.Items.Add(values[i]);
                    }
                }
            }
            // Walks back at least one row and stops at row 0 or at the first profiled row.
            // Example: from row 3, with row 2 unprofiled and row 1 profiled, cRow ends at 1 and
            // Previous is enabled; from row 0, cRow is -1 and Previous is disabled.
            int cRow = rowIndex;
            do
            {
                cRow --;
            }
            while (cRow > 0 && !IsProfiled(cRow));

            bnPrevious.Enabled = (cRow >= 0 && IsProfiled(cRow));

            // Mirror of the backward walk; it stops at the last row, which the check below still
            // tests.
            cRow = rowIndex;
            do
            {
                cRow++;
            }
            while (cRow < dataGridView.Rows.Count - 1 && !IsProfiled(cRow));

            bnNext.Enabled = (cRow < dataGridView.Rows.Count && IsProfiled(cRow));

            // Called directly to sync the enabled state, since setting Checked to its current
            // value raises no event.
            chkScale_CheckedChanged(null, null);
            chkPrecision_CheckedChanged(null, null);
            chkMaxLength_CheckStateChanged(null, null);
            cbDefaultValue_CheckedChanged(null, null);
            cbBounds_CheckedChanged(null, null);
            cbRegEx_CheckedChanged(null, null);
        }

        /// <summary>
        /// Each unchecked option is stored as null, which LoadData later reads as off.
        /// </summary>
        private void SaveData()
        {
            string fieldName = GetFieldName(rowIndex);
            DataType dataType = GetDataType(rowIndex);

            ProfilerFieldInfo info = profileList.Find(pfi => pfi.columnName.Equals(fieldName));
            if (info != null)
            {
                info.maxScale = chkScale.Checked ? tbScale.Value.ToString() : null;
                info.maxPrecision = chkPrecision.Checked ? tbPrecision.Value.ToString() : null;
                info.maxLength = chkMaxLength.Checked ? tbMaxLength.Value.ToString() : null;
                // A checked but empty default is stored as "", which is not null and so still
                // counts as set for column 9 below.
                info.defaultValue = chkDefaultValue.Checked ? tbDefault.Text : null;
                info.lowerBound = chkBounds.Checked ? tbLower.Text : null;
                info.upperBound = chkBounds.Checked ? tbUpper.Text : null;
                if (chkRegEx.Checked)
                {
                    // Rejoins the list with a tab only between items. Example: items "a" and "b"
                    // give "a\tb"; a checked, empty list gives "".
                    info.regExValues = "";
                    for (int i = 0; i < lbRegEx.Items.Count; i++)
                    {
                        info.regExValues = string.Format("{0}{1}{2}",
                            info.regExValues,
                            (!string.IsNullOrEmpty(info.regExValues)) ? "\t" : "",
                            lbRegEx.Items[i]
                        );
                    }
                }
                else
                {
                    info.regExValues = null;
                }

                // Shows each column's own value with the user's maximum beside it.
                SetMaxValue(eProfilerColumns.Length, info.length, info.maxLength);
                SetMaxValue(eProfilerColumns.Precision, info.precision, info.maxPrecision);
                SetMaxValue(eProfilerColumns.Scale, info.scale, info.maxScale);

                // Column 9 is written only when some advanced option is set; nothing here clears
                // it otherwise.
                if (info.defaultValue != null ||
                    info.lowerBound != null || info.upperBound != null ||
                    !string.IsNullOrEmpty(info.regExValues))
                    dataGridView[9, rowIndex].Value = string.Format("Advance Settings Implemented...");
            }
        }

        /// <summary>
        /// Example: val 10 with maxVal "8" writes "10 (8)"; a null or whitespace-only maxVal writes
        /// "10".
        /// </summary>
        private void SetMaxValue(eProfilerColumns col, int val, string maxVal)
        {
            if (maxVal != null && maxVal.Trim() != "")
                dataGridView[(int)col, rowIndex].Value = string.Format("{0} ({1})", val, maxVal);
            else
                dataGridView[(int)col, rowIndex].Value = val.ToString();
        }
        #endregion

        #region Controls Event Handlers

        // Validate Input
        private void chkScale_CheckedChanged(object sender, EventArgs e) { tbScale.Enabled = chkScale.Checked; }
        private void chkPrecision_CheckedChanged(object sender, EventArgs e) { tbPrecision.Enabled = chkPrecision.Checked; }
        private void chkMaxLength_CheckStateChanged(object sender, EventArgs e) { tbMaxLength.Enabled = chkMaxLength.Checked; }
		/// <summary>
		/// Runs when focus leaves the box. Digits only are accepted, and leading zeros are allowed.
		/// Example: "007" passes, while "000" trims to "" and is refused as zero. Focus is put back
		/// so the user can correct the value.
		/// </summary>
		private void tbMaxLength_Leave(object sender, System.EventArgs e)
		{
			string selectedValue = tbMaxLength.Text.Trim();
			if (!System.Text.RegularExpressions.Regex.IsMatch(selectedValue, "^\\d+$"))
			{
				System.Windows.Forms.MessageBox.Show("The value must be numeric.", "Invalid Number");
				tbMaxLength.Focus();
			}
            else if (selectedValue.TrimStart('0') == "")
            {
                System.Windows.Forms.MessageBox.Show("The value must be greater than 0.", "Invalid Number");
                tbMaxLength.Focus();
            }
		}
        private void cbDefaultValue_CheckedChanged(object sender, EventArgs e) { tbDefault.Enabled = chkDefaultValue.Checked; }
        private void cbBounds_CheckedChanged(object sender, EventArgs e) { tbLower.Enabled = tbUpper.Enabled = chkBounds.Checked; }
        /// <summary>
        /// Toggles the list and the Add button, then re-evaluates Delete, which also depends on the
        /// selection.
        /// </summary>
        private void cbRegEx_CheckedChanged(object sender, EventArgs e) { lbRegEx.Enabled = bnAddRegEx.Enabled = chkRegEx.Checked; lbRegEx_SelectedIndexChanged(null, null); }
        /// <summary>
        /// Delete is enabled only when regex checking is on and a valid item is selected.
        /// </summary>
        private void lbRegEx_SelectedIndexChanged(object sender, EventArgs e) { bnRemoveRegEx.Enabled = (chkRegEx.Checked && lbRegEx.Items.Count > 0 && lbRegEx.SelectedIndex >= 0 && lbRegEx.SelectedIndex < lbRegEx.Items.Count) ? true : false; }

        /// <summary>
        /// Saves before moving so this row's edits are kept. The walk has no lower stop; it relies
        /// on the button being enabled only when LoadData found a profiled row behind.
        /// </summary>
        private void bnPrevious_Click(object sender, EventArgs e)
        {
            SaveData();
            do
            {
                --rowIndex;
            }
            while (!IsProfiled(rowIndex));
            LoadData();
        }

        /// <summary>
        /// Same as Previous, moving forward; it relies on LoadData having found a profiled row
        /// ahead.
        /// </summary>
        private void bnNext_Click(object sender, EventArgs e)
        {
            SaveData();
            do
            {
                ++rowIndex;
            }
            while (!IsProfiled(rowIndex));
            LoadData();
        }

        /// <summary>
        /// Opens the builder prefilled with the selected pattern as its search text and replaces
        /// the item only on OK. The builder's window position is saved whatever the result.
        /// </summary>
        private void lbRegEx_DoubleClick(object sender, EventArgs e)
        {
            if (lbRegEx.SelectedIndex >= 0 && lbRegEx.SelectedIndex < lbRegEx.Items.Count)
            {
                QuadeVik.MDSSISSettings.RegularExpression regEx = new QuadeVik.MDSSISSettings.RegularExpression("", QuadeVik.MDSSISSettings.RegularExpression.eType.Expression, lbRegEx.SelectedItem.ToString(), "");
                QuadeVik.MDRegExBuilderForm form = new QuadeVik.MDRegExBuilderForm(connections, settings);
                form.SetRegularExpression(regEx);
                form.SetHelpURL(QuadeVik.MDHelpUrlsLoc.ProfilerAdvancedSettingsHtm);

                settings.SetWindowPos(form, ProfilerSettings.eForms.RegExBuilder);
                DialogResult dr = form.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    lbRegEx.Items[lbRegEx.SelectedIndex] = form.GetRegularExpression().Search;
                }
                settings.SaveWindowPos(form, ProfilerSettings.eForms.RegExBuilder);
            }
        }

        /// <summary>
        /// Opens an empty builder; a pattern is appended only when the dialog returns OK.
        /// </summary>
        private void bnAddRegEx_Click(object sender, EventArgs e)
        {
            QuadeVik.MDSSISSettings.RegularExpression regEx = new QuadeVik.MDSSISSettings.RegularExpression("", QuadeVik.MDSSISSettings.RegularExpression.eType.Expression, "", "");
            QuadeVik.MDRegExBuilderForm form = new QuadeVik.MDRegExBuilderForm(connections, settings);
            form.SetRegularExpression(regEx);
            form.SetHelpURL(QuadeVik.MDHelpUrlsLoc.ProfilerAdvancedSettingsHtm);

            settings.SetWindowPos(form, ProfilerSettings.eForms.RegExBuilder);
            DialogResult dr = form.ShowDialog();
            if (dr == DialogResult.OK)
            {
                lbRegEx.Items.Add(form.GetRegularExpression().Search);
            }
            settings.SaveWindowPos(form, ProfilerSettings.eForms.RegExBuilder);
        }

        /// <summary>
        /// Removes the selected pattern only after a Yes answer.
        /// </summary>
        private void bnRemoveRegEx_Click(object sender, EventArgs e)
        {
            if (lbRegEx.SelectedIndex >= 0 && lbRegEx.SelectedIndex < lbRegEx.Items.Count)
            {
                DialogResult dr = QuadeVik.MDMessageBox.Show(string.Format("Remove Regular Expression: \"{0}\"?", lbRegEx.SelectedItem.ToString()), "Remove Regular Expression", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    lbRegEx.Items.RemoveAt(lbRegEx.SelectedIndex);
                }
            }
        }
        /// <summary>
        /// Saves only the current row; the dialog result then closes the modal form.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            SaveData();
            settings.SaveWindowPos(this, ProfilerSettings.eForms.ProfilerAdvanced);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Discards unsaved edits on the current row only.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Any failure to open the help page is ignored.
        /// </summary>
        private void cmdHelp_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.ProfilerAdvancedSettingsHtm);
            }
            catch { }
        }

        #endregion

        #region Helper Methods
        /// <summary>
        /// Any exception, such as a null cell value or a row outside the grid, yields "", which
        /// matches no column name in IsProfiled.
        /// </summary>
        private string GetFieldName(int row)
        {
            try
            {
                return dataGridView[3, row].Value.ToString();
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Parses grid column 5 case-insensitively. Example: "dt_i4" gives DT_I4. Unreadable or
        /// unknown text falls back to DT_STR.
        /// </summary>
        private DataType GetDataType(int row)
        {
            try
            {
                return (DataType)Enum.Parse(
                    typeof(DataType),
                    dataGridView[5, row].Value.ToString(),
                    true);
            }
            catch { }
            return DataType.DT_STR;
        }

        /// <summary>
        /// Rows with no matching info count as not profiled.
        /// </summary>
        private bool IsProfiled(int row)
        {
            string fieldName = GetFieldName(row);
            ProfilerFieldInfo info = profileList.Find(pfi => pfi.columnName.Equals(fieldName));

            if (info != null)
                return info.profile;

            return false;
        }
        #endregion
    }
}
