/*
 * Fills the form's survivorship, lookup pass-through and output-filter tabs from Data and
 * Settings, and copies user edits back. It also sends each validation error to the control named
 * in error_.Control. Grid rows and the filter control arrays line up by index with the lists they
 * edit: row i of dgSrvSurvivorship with Data.Survivor.Columns[i], and filter slot i with
 * Data.OutputPinNames[i] and the Data.Filter arrays. The usage-refresh methods call GetControlData
 * first so their read-only state and usage text reflect the latest edits. The
 * LookupAllNoneChanging flag keeps code-driven changes to the header check box from running the
 * check-all handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Design;
using QuadeVik;
using static ZensaNo.MatchUPData;

namespace ZensaNo
{
    /// <summary>
    /// Summary description for MatchUPForm.
    /// </summary>
    public partial class MatchUPForm : MDSSISForm
    {
        #region Method: DeterminePassThroughCheckBoxState
        // Determines the state of the check box in the header of the pass throught column
        private System.Windows.Forms.CheckState DeterminePassThroughCheckBoxState(DataGridView dataGrid_)
        {
            // trueCount counts the rows whose column-0 cell holds a Boolean that is true. It reads
            // EditedFormattedValue, so a click that has not been committed yet still counts.
            int trueCount = 0;

            // Count the number of checked items in the view
            for (int i = 0; i < dataGrid_.Rows.Count; i++)
            {
                // A null or non-Boolean cell counts as unchecked. With 5 rows, 5 checked gives
                // Checked, 2 gives Indeterminate and 0 gives Unchecked. An empty grid gives
                // Unchecked because the zero test comes first.
                if (dataGrid_.Rows[i].Cells[0].Value != null && dataGrid_.Rows[i].Cells[0].Value.GetType() == typeof(Boolean))
                    trueCount += ((Boolean)dataGrid_.Rows[i].Cells[0].EditedFormattedValue) ? 1 : 0;
            }

            // Set the states based on the count
            if (trueCount == 0)
                return System.Windows.Forms.CheckState.Unchecked;
            else if (trueCount == dataGrid_.Rows.Count)
                return System.Windows.Forms.CheckState.Checked;
            else
                return System.Windows.Forms.CheckState.Indeterminate;
        }
        #endregion

        #region Methods: Populating Survivorship grids
        /// <summary>
        /// A column whose Consolidation lies between StackGroupA and StackGroupH and whose
        /// StackPosition is above 0 follows its group's first column. It shows a placeholder naming
        /// the group instead of its own source. Other columns show the source column name or the
        /// source expression text, chosen by SurvivorshipSource.
        /// </summary>
        private string SurvivorshipSourceSettingsString(Survivorship.Column column_)
        {
            if (column_.Consolidation >= Survivorship.eConsolidation.StackGroupA && column_.Consolidation <= Survivorship.eConsolidation.StackGroupH && column_.StackPosition > 0)
            {
                return String.Format("[Same as first {0} column]", Survivorship.ConsolidationName(column_.Consolidation));
            }
            else
            {
                return (column_.SurvivorshipSource == Survivorship.eOutputSource.Column) ? column_.SourceColumn : column_.SourceExpression.Expression;
            }
        }

        /// <summary>
        /// Uses the same secondary stack-group test as the source text. A Default prioritization
        /// shows fixed text. Any other shows the direction words followed by the expression, e.g. a
        /// descending order gives "Highest to Lowest " plus the expression.
        /// </summary>
        private string SurvivorshipPrioritizationSettingString(Survivorship.Column column_)
        {
            if (column_.Consolidation >= Survivorship.eConsolidation.StackGroupA && column_.Consolidation <= Survivorship.eConsolidation.StackGroupH && column_.StackPosition > 0)
            {
                return String.Format("[Same as first {0} column]", Survivorship.ConsolidationName(column_.Consolidation));
            }
            else
            {
                if (column_.Prioritization == Survivorship.ePrioritization.Default)
                    return "Default (use Golden Record Selection order)";
                else
                    return String.Format("{0} {1}", (column_.PrioritizationOrder == QuadeVik.MDExpressionBuilderForm.eOrder.Ascending) ? "Lowest to Highest" : "Highest to Lowest", column_.PrioritizationExpression.Expression);
            }
        }
        #endregion

        #region Methods: Button clicks - show the forms
        /// <summary>
        /// Secondary stack-group columns are refused with an error box before any editor is built,
        /// so only the first column of a group can be changed.
        /// </summary>
        private void SurvivorshipForm(Survivorship.Column survivorshipColumn_)
        {
            if (survivorshipColumn_.Consolidation >= Survivorship.eConsolidation.StackGroupA && survivorshipColumn_.Consolidation <= Survivorship.eConsolidation.StackGroupH && survivorshipColumn_.StackPosition > 0)
            {
                MDMessageBox.Show("The survivorship settings for all secondary Stack Group columns must match the settings of the primary one.\n\nIf you want to need to alter the settings, locate the first (top) output column of this Stack Group and modify its settings.", "Cannot Edit Secondary Column Settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Check if algorithms are enabled
            Boolean enabled = false;
            // enabled becomes true if any GRAlgorithmEnabled entry is true. An empty array leaves
            // it false.
            for (int i = 0; i < Data.MatchUP.GRAlgorithmEnabled.Length; i++)
                enabled |= Data.MatchUP.GRAlgorithmEnabled[i];

            // The editor receives the virtual columns of the source input pin so it can offer them
            // as source choices.
            IDTSVirtualInputColumnCollection100 virtualColumns = ComponentMetaData.InputCollection[SourcePin].GetVirtualInput().VirtualInputColumnCollection;
            SurvivorshipForm survivorshipForm = new SurvivorshipForm(survivorshipColumn_, enabled, virtualColumns, Settings);

            // Show the form
            Settings.SetWindowPos(survivorshipForm, MatchUPSettings.eForms.Survivorship);
            // ShowDialog blocks until the editor closes. The dialog result is not inspected here.
            survivorshipForm.ShowDialog();
            // The window position is saved after the dialog closes, whatever button closed it.
            Settings.SaveWindowPos(survivorshipForm, MatchUPSettings.eForms.Survivorship);
        }
        #endregion

        #region Method: SetSurvivorshipControlError
        /// <summary>
        /// Grid errors carry "gridName:row:column" in error_.Control. For example,
        /// "dgSrvSurvivorship:3:2" selects row 3, column 2 of the survivorship grid. A control that
        /// matches neither radio button nor either grid prefix leaves errorGrid null, so only the
        /// tab is switched.
        /// </summary>
        private void SetSurvivorshipControlError(MDSSISDataStore.ErrorInfo error_)
        {
            // Stays null unless a grid prefix matches, which skips the cell-selection block below.
            DataGridView errorGrid = null;

            // Focus on the correct tab
            tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf(tpSurvivorship);

            // Radio-button errors are shown on the button itself and return early, before any grid
            // handling.
            if (error_.Control == "rbSrvPassThrough")
            {
                rbSrvPassThrough.Focus();
                ShowBalloon(rbSrvPassThrough, error_.ShortMessage, error_.LongMessage);
                return;
            }
            else if (error_.Control == "rbSrvSurvivorship")
            {
                rbSrvSurvivorship.Focus();
                ShowBalloon(rbSrvSurvivorship, error_.ShortMessage, error_.LongMessage);
                return;
            }
            else if (error_.Control.Substring(0, 16) == "dgSrvPassThrough")
                errorGrid = dgSrvPassThrough;
            else if (error_.Control.Substring(0, 17) == "dgSrvSurvivorship")
                errorGrid = dgSrvSurvivorship;

            // The balloon is shown on the grid first. When the indices are valid it is then moved
            // under the offending cell.
            if (errorGrid != null)
            {
                // [0] is "dgSrvPassThrough" or "dgSrvSurvivorship".
                // [1] is the row index
                // [2] is the column index
                string[] parts = error_.Control.Split(':');

                // Select the appropriate cell
                errorGrid.Focus();
                ShowBalloon(errorGrid, error_.ShortMessage, error_.LongMessage);

                // With fewer than three parts there is no cell to select, so the balloon stays at
                // its default position on the grid.
                if (parts.Length >= 3)
                {
                    // Int32.Parse throws if the row or column part is not a number.
                    int rowIndex = Int32.Parse(parts[1]);
                    int columnIndex = Int32.Parse(parts[2]);
                    // The row test is evaluated first, so for a non-negative row index Rows[0] is
                    // read only when the grid has rows. The column limit is taken from the cell
                    // count of row 0.
                    if (rowIndex < errorGrid.RowCount && columnIndex < errorGrid.Rows[0].Cells.Count)
                    {
                        // Selecting the cell makes the error location visible in the grid.
                        errorGrid.Rows[rowIndex].Cells[columnIndex].Selected = true;

                        // Position the balloon tip below the cell
                        Rectangle cellRect = errorGrid.RectangleToScreen(errorGrid.GetCellDisplayRectangle(columnIndex, rowIndex, true));
                        // Anchors the balloon at the bottom-right corner of the cell in screen
                        // coordinates. The cell rectangle is converted with RectangleToScreen
                        // because Balloon takes screen positions.
                        Balloon.SetBalloonPosition(cellRect.X + cellRect.Width, cellRect.Y + cellRect.Height);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns true on the first virtual column whose name matches exactly, using
        /// String.Compare's case-sensitive, culture-aware comparison. An empty collection returns
        /// false.
        /// </summary>
        private Boolean IsVirtualColumn(String columnName_, IDTSVirtualInputColumnCollection100 virtualColumns_)
        {
            foreach (IDTSVirtualInputColumn100 virtualColumn in virtualColumns_)
            {
                // A compare result of zero means the two names are equal under that comparison.
                if (String.Compare(columnName_, virtualColumn.Name) == 0)
                    return true;
            }

            // Reached only when no virtual column matched.
            return false;
        }

        #region Methods: Rows needing updates
        /// <summary>
        /// Row i is refreshed from Data.Survivor.Columns[i]. The grid must not have more rows than
        /// there are survivorship columns, and they must be in the same order.
        /// </summary>
        private void UpdateSurvivorshipRows()
        {
            // Update the Survivorship Source and Prioritization columns
            for (int i = 0; i < dgSrvSurvivorship.Rows.Count; i++)
            {
                // Cell 2 holds the source text and cell 3 the prioritization text, rebuilt after
                // an edit so secondary stack-group rows show the placeholder again.
                dgSrvSurvivorship.Rows[i].Cells[2].Value = SurvivorshipSourceSettingsString(Data.Survivor.Columns[i]);
                // Uses the same stack-group test as the source text, so both cells of a row agree.
                dgSrvSurvivorship.Rows[i].Cells[3].Value = SurvivorshipPrioritizationSettingString(Data.Survivor.Columns[i]);
            }
        }

        /// <summary>
        /// Refreshes the usage text (cell 2) and lock state of every source pass-through row from
        /// the current input and output mappings.
        /// </summary>
        private void UpdatePassThroughUsages()
        {
            // Filled by IsInputField with the mapped input field name when the column is used as
            // an input.
            String fieldName;
            // Filled by IsOutputField with the output mapping name when the column is used as an
            // output.
            String outputMapName;

            // Pulls the current control values into Data first, so IsInputField and IsOutputField
            // see mappings the user has just changed.
            GetControlData(null);

            // Walks every row of the source pass-through grid.
            for (int i = 0; i < dgSrvPassThrough.Rows.Count; i++)
            {
                // Cell 1 holds the column name. The Source record type restricts the input lookup
                // to source-side mappings.
                bool isInputUsed = Data.IsInputField(dgSrvPassThrough.Rows[i].Cells[1].Value.ToString(), MatchUPObject.eRecordType.Source, out fieldName);
                // The output check uses the same column name, independent of record type.
                bool isOutputUsed = Data.IsOutputField(dgSrvPassThrough.Rows[i].Cells[1].Value.ToString(), out outputMapName);

                // A column used by an output is forced on and made read-only, so the user cannot
                // clear it while the output uses it. Input-only and unused rows stay editable and
                // keep their current check.
                if (isInputUsed && isOutputUsed)
                {
                    // Forcing true here also changes what DeterminePassThroughCheckBoxState
                    // reports for this grid.
                    dgSrvPassThrough.Rows[i].Cells[0].Value = true;
                    // Shows both the input field name and the output map name.
                    dgSrvPassThrough.Rows[i].Cells[2].Value = "Input: " + fieldName + " Output: " + outputMapName;
                    ((DataGridViewCheckBoxCell)dgSrvPassThrough.Rows[i].Cells[0]).ReadOnly = true;
                }
                else if (isInputUsed)
                {
                    // An input-only column keeps whatever check state the user chose.
                    dgSrvPassThrough.Rows[i].Cells[2].Value = "Input: " + fieldName;
                    ((DataGridViewCheckBoxCell)dgSrvPassThrough.Rows[i].Cells[0]).ReadOnly = false;
                }
                else if (isOutputUsed)
                {
                    // Output use alone is also enough to lock the row checked.
                    dgSrvPassThrough.Rows[i].Cells[0].Value = true;
                    // Shows only the output map name.
                    dgSrvPassThrough.Rows[i].Cells[2].Value = "Output: " + outputMapName;
                    ((DataGridViewCheckBoxCell)dgSrvPassThrough.Rows[i].Cells[0]).ReadOnly = true;
                }
                else
                {
                    // Marks the row as unused and unlocks its check box.
                    dgSrvPassThrough.Rows[i].Cells[2].Value = "Unused";
                    ((DataGridViewCheckBoxCell)dgSrvPassThrough.Rows[i].Cells[0]).ReadOnly = false;
                }
            }
        }
        #endregion

        #region Methods: Lookup Pass Through

        // Populates the form with the lookup pass-through values
        private void InitializeLookupPassThroughControls(IDTSVirtualInputColumnCollection100 virtualColumns_)
        {
            // Holds the index returned by each Cells.Add, so the value is written to the cell just
            // added.
            int cell;
            // Shared with resultAction below. Invoke runs synchronously, so each call adds the row
            // just built before the next iteration replaces it.
            DataGridViewRow row = null;

            // Create a result action
            MyAction resultAction = delegate()
            {
                // Adding rows runs on the form's thread through Invoke.
                dgLookupPassThrough.Rows.Add(row);
            };

            // Populate the data grid
            foreach (IDTSVirtualInputColumn100 virtualColumn in virtualColumns_)
            {
                // Cell layout per row: 0 check box, 1 column name, 2 usage text (blank until a
                // usage refresh), 3 data type, 4 length, 5 precision, 6 scale.
                row = new DataGridViewRow();

                // Create new cells and set their values
                row.Cells.Add(new MDDataGridViewCheckBoxCell());
                // Column 1 is the name that the pass-through list and the usage checks key on.
                cell = row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells[cell].Value = virtualColumn.Name;

                // Left empty here; the tab-click refresh fills it with the usage text.
                cell = row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells[cell].Value = "";

                cell = row.Cells.Add(new DataGridViewTextBoxCell());
                // Data type, length, precision and scale are shown as text only.
                row.Cells[cell].Value = virtualColumn.DataType.ToString();

                cell = row.Cells.Add(new DataGridViewTextBoxCell());
                // Length comes from the virtual column metadata.
                row.Cells[cell].Value = virtualColumn.Length.ToString();

                cell = row.Cells.Add(new DataGridViewTextBoxCell());
                // Precision comes from the virtual column metadata.
                row.Cells[cell].Value = virtualColumn.Precision.ToString();

                cell = row.Cells.Add(new DataGridViewTextBoxCell());
                // Scale comes from the virtual column metadata.
                row.Cells[cell].Value = virtualColumn.Scale.ToString();

                // Add the row to the data grid
                this.Invoke(resultAction);
            }

            // Populate all the pass-through values
            SetLookupPassThroughControlData();

            // Get the new label position
            this.Invoke((MyAction)delegate()
            {
                // Centers the all/none check box over the column-0 header: horizontally within the
                // first column's width, vertically within ColumnHeadersHeight, offset by half the
                // grid margin.
                cbLookupCheckAllNone.Location = new System.Drawing.Point(dgLookupPassThrough.Left + dgLookupPassThrough.Margin.Size.Width / 2 + (dgLookupPassThrough.Columns[0].Width - cbLookupCheckAllNone.Width) / 2, dgLookupPassThrough.Top + dgLookupPassThrough.Margin.Size.Height / 2 + (dgLookupPassThrough.ColumnHeadersHeight - cbLookupCheckAllNone.Height) / 2);
            });

            this.Invoke((MyAction)delegate()
            {
                // Raising the flag makes cbLookupCheckAllNone_CheckStateChanged ignore this
                // code-driven state change.
                LookupAllNoneChanging = true;
                // The header box starts out reflecting the check states just loaded from
                // LookupPassThru.
                cbLookupCheckAllNone.CheckState = DeterminePassThroughCheckBoxState(dgLookupPassThrough);
                // Lowered again so later user clicks on the header box are handled.
                LookupAllNoneChanging = false;
            });

            this.Invoke((MyAction)delegate()
            {
                // Keeps the check box drawn above the grid header it overlaps.
                cbLookupCheckAllNone.BringToFront();
            });
        }

        // Sets the pass-through values to the form
        private void SetLookupPassThroughControlData()
        {
            // A row is checked exactly when its name (cell 1) is in Data.LookupPassThru. Every row
            // is overwritten, including read-only ones.
            for (int i = 0; i < dgLookupPassThrough.Rows.Count; i++)
            {
                // Membership in the stored pass-through list decides the check state.
                if (Data.LookupPassThru.IsPassThroughField(dgLookupPassThrough.Rows[i].Cells[1].Value.ToString()))
                {
                    // Marks a stored pass-through column as checked.
                    dgLookupPassThrough.Rows[i].Cells[0].Value = true;
                }
                else
                {
                    // Any column not in the stored list is cleared.
                    dgLookupPassThrough.Rows[i].Cells[0].Value = false;
                }
            }
        }

        // Gets the pass-through values from the form and stores them in MatchUPSettings
        private void GetLookupPassThroughControlData()
        {
            // Clear the current values
            Data.LookupPassThru.ClearPassThroughFields();

            // Add new values
            for (int i = 0; i < dgLookupPassThrough.Rows.Count; i++)
            {
                // The list is rebuilt from scratch, so a row not added here is dropped. Rows with
                // a null value, unchecked rows and read-only rows (those locked by an output
                // mapping) are skipped.
                if (dgLookupPassThrough.Rows[i].Cells[0].Value != null && (Boolean)dgLookupPassThrough.Rows[i].Cells[0].Value && !((DataGridViewCheckBoxCell)dgLookupPassThrough.Rows[i].Cells[0]).ReadOnly)
                {
                    // Stores the column name from cell 1, the same key used when loading.
                    Data.LookupPassThru.AddPassThroughField(dgLookupPassThrough.Rows[i].Cells[1].Value.ToString());
                }
            }
        }
        #endregion

        #region Method: SetLookupPassThroughControlError
        /// <summary>
        /// Lookup pass-through errors only bring their tab forward; no control is focused and no
        /// balloon is shown.
        /// </summary>
        private void SetLookupPassThroughControlError(MDSSISDataStore.ErrorInfo error_)
        {
            // Focus on the correct tab
            tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf(tpLookupPassThrough);
        }
        #endregion

        #region Methods: Check All/None
        #region Mechanism for checking all or none
        /// <summary>
        /// Clicking the header box checks every editable row unless all rows are already checked,
        /// in which case it clears them. For example, 3 of 5 checked gives Indeterminate, so all
        /// editable rows become checked.
        /// </summary>
        private void cbLookupCheckAllNone_CheckStateChanged(object sender_, EventArgs e_)
        {
            // Skips changes made from code while the flag is raised, including the one set at the
            // end of this handler.
            if (!LookupAllNoneChanging)
            {
                // Raised because assigning CheckState below raises this event again.
                LookupAllNoneChanging = true;
                // checkState is true unless every row is already checked.
                Boolean checkState = (DeterminePassThroughCheckBoxState(dgLookupPassThrough) != CheckState.Checked);

                // Applies the new state to each row in turn.
                for (int i = 0; i < dgLookupPassThrough.Rows.Count; i++)
                {
                    // Read-only rows keep their value, so they are left as they are.
                    if (!dgLookupPassThrough.Rows[i].Cells[0].ReadOnly)
                        dgLookupPassThrough.Rows[i].Cells[0].Value = checkState;
                }

                // The box is recomputed from the rows rather than set to checkState, since
                // read-only rows can leave the grid only partly checked.
                cbLookupCheckAllNone.CheckState = DeterminePassThroughCheckBoxState(dgLookupPassThrough);
                // Lowered so the next user click on the header box is handled.
                LookupAllNoneChanging = false;
            }
        }
        #endregion

        #region Events: Triggered when a data grid cell is clicked
        /// <summary>
        /// Keeps the header box in step after a user toggles a row's check box.
        /// </summary>
        private void dgLookupPassThrough_CellContentClick(object sender_, DataGridViewCellEventArgs e_)
        {
            // Column 0 is the check box. Row index -1 is the header row and is excluded.
            if (e_.ColumnIndex == 0 && (e_.RowIndex >= 0 && e_.RowIndex < dgLookupPassThrough.Rows.Count))
            {
                // Stops the resulting CheckStateChanged from running the check-all logic.
                LookupAllNoneChanging = true;
                // DeterminePassThroughCheckBoxState reads EditedFormattedValue, so the click being
                // handled is already counted.
                cbLookupCheckAllNone.CheckState = DeterminePassThroughCheckBoxState(dgLookupPassThrough);
                // Lowered so the header box responds to user clicks again.
                LookupAllNoneChanging = false;
            }
        }
        #endregion
        #endregion

        #region Method: LookupPassThroughTabClicked
        // Called when the lookup pass-though tab is clicked
        private void LookupPassThroughTabClicked()
        {
            // Filled by IsInputField with the mapped lookup input field name.
            String fieldName;
            // Filled by IsOutputField with the output mapping name.
            String outputMapName;

            // Same refresh as UpdatePassThroughUsages, but for the lookup grid, with input usage
            // checked against the Lookup record type. GetControlData runs first so current edits
            // are in Data.
            GetControlData(null);

            // Walks every row of the lookup pass-through grid.
            for (int i = 0; i < dgLookupPassThrough.Rows.Count; i++)
            {
                // Cell 1 holds the column name; the Lookup record type limits the input check to
                // lookup-side mappings.
                bool isInputUsed = Data.IsInputField(dgLookupPassThrough.Rows[i].Cells[1].Value.ToString(), MatchUPObject.eRecordType.Lookup, out fieldName);
                // The output check uses the same column name.
                bool isOutputUsed = Data.IsOutputField(dgLookupPassThrough.Rows[i].Cells[1].Value.ToString(), out outputMapName);

                // As in the source grid, output use forces the row checked and read-only.
                // Read-only rows are then left out by GetLookupPassThroughControlData.
                if (isInputUsed && isOutputUsed)
                {
                    // Forcing true also changes the header box state the next time it is computed.
                    dgLookupPassThrough.Rows[i].Cells[0].Value = true;
                    // Shows both the input field name and the output map name.
                    dgLookupPassThrough.Rows[i].Cells[2].Value = "Input: " + fieldName + " Output: " + outputMapName;
                    ((DataGridViewCheckBoxCell)dgLookupPassThrough.Rows[i].Cells[0]).ReadOnly = true;
                }
                else if (isInputUsed)
                {
                    // An input-only column keeps the user's choice.
                    dgLookupPassThrough.Rows[i].Cells[2].Value = "Input: " + fieldName;
                    ((DataGridViewCheckBoxCell)dgLookupPassThrough.Rows[i].Cells[0]).ReadOnly = false;
                }
                else if (isOutputUsed)
                {
                    // Output use alone also locks the row checked.
                    dgLookupPassThrough.Rows[i].Cells[0].Value = true;
                    // Shows only the output map name.
                    dgLookupPassThrough.Rows[i].Cells[2].Value = "Output: " + outputMapName;
                    ((DataGridViewCheckBoxCell)dgLookupPassThrough.Rows[i].Cells[0]).ReadOnly = true;
                }
                else
                {
                    // Unused rows are unlocked so they can be freely toggled.
                    dgLookupPassThrough.Rows[i].Cells[2].Value = "Unused";
                    ((DataGridViewCheckBoxCell)dgLookupPassThrough.Rows[i].Cells[0]).ReadOnly = false;
                }
            }
        }
        #endregion

        #region Methods: Output Filter
        // Initializes the form the output filter settings
        private void InitializeFilterControls()
        {
            // Populate the arrays with the object names for the source output pins at the corresponding indices in the arrays
            this.edOFNames = new System.Windows.Forms.TextBox[] { this.edSourceName1, this.edSourceName2, this.edSourceName3, this.edSourceName4, this.edLookupName1 };
            // Index i in every filter array refers to the same output: indices 0 to 3 are source
            // outputs and 4 is the lookup output. ctrlOFNames[i] is the error-control name matched
            // to edOFNames[i] in SetFilterControlError.
            this.ctrlOFNames = new String[] { "edSourceName1", "edSourceName2", "edSourceName3", "edSourceName4", "edSourceName5" };

            // Populate the array with the pre-built combo boxes at the same indices to their corresponding names
            this.cbOFPreBuilts = new ComboBox[] { this.cbSourcePreBuilt1, this.cbSourcePreBuilt2, this.cbSourcePreBuilt3, this.cbSourcePreBuilt4, this.cbLookUpPreBuilt };

            // Populate the array with the custom text boxes at the same indices to their corresponding names
            this.edOFCustoms = new TextBox[] { this.edSourceCustom1, this.edSourceCustom2, this.edSourceCustom3, this.edSourceCustom4, this.edLookUpCustom };

            // Populate the array with the custom buttons at the same indices to their corresponding names
            this.bnOFCustoms = new Button[] { this.bnSourceCustom1, this.bnSourceCustom2, this.bnSourceCustom3, this.bnSourceCustom4, this.bnLookUpCustom };

            // Disable the lookup name box if there is no lookup input pin
            if (LookupPin < 0 || !ComponentMetaData.InputCollection[LookupPin].IsAttached)
            {
                // LookupPin is tested first so that a negative pin never indexes InputCollection.
                // The later steps run in this order because SetFilterControlData selects items by
                // position and by name, which needs the combo lists filled first.
                this.Invoke((MyAction)delegate()
                {
                    // Disables only the lookup output name box; the lookup filter controls are
                    // unaffected.
                    this.edLookupName1.Enabled = false;
                });
            }

            // Populate the pre-built combo box with the stored pre-built rules and set their selected indices
            PopulatePreBuiltRules();

            // Set the data to the controls
            SetFilterControlData();

            // Set the custom text boxes
            cbOFPreBuilt_SelectedIndexChanged(null, null);
        }

        // Populates the pre-built rule controls
        private void PopulatePreBuiltRules()
        {
            // To populate the pre-built rules, first we clear all the current items in the combo box
            // then we take several steps:
            // 1. Add the word "(none)" as the first item
            // 2. Add all the valid pre-built rules
            // 3. Add the word "Custom Rule..." to the end of the list
            // 4. If there is a pre-built rule (i.e. the first and last items are not selected)
            //    select it in the combo box; otherwise if there is a saved custom rule select the "Custom Rule..."
            for (int i = 0; i < cbOFPreBuilts.Length; i++)
            {
                // Hold the selected text when we remove items
                String selectedText = cbOFPreBuilts[i].Text;
                // Each combo is rebuilt as: index 0 "(none)", indices 1 to N the Settings.Filters
                // names in order, and index N+1 "Custom Rule...". With 3 filters there are 5
                // items, and index k from 1 to 3 maps to Settings.Filters[k-1].
                this.Invoke((MyAction)delegate() { cbOFPreBuilts[i].Items.Clear(); });
                // "(none)" is always item 0, which other methods read as NoFilter.
                this.Invoke((MyAction)delegate() { cbOFPreBuilts[i].Items.Add("(none)"); });

                // Only add existing pre-builts if there are some
                if (Settings.Filters != null)
                {
                    for (int j = 0; j < Settings.Filters.Length; j++)
                    {
                        // j is read inside the delegate, but Invoke runs it before the loop
                        // advances.
                        this.Invoke((MyAction)delegate() { cbOFPreBuilts[i].Items.Add(Settings.Filters[j].Name); });
                    }
                }

                // Now add the custom rule text to the end of the list
                this.Invoke((MyAction)delegate() { cbOFPreBuilts[i].Items.Add("Custom Rule..."); });

                // Set the pre-built rule if one exists, or the custom rule if one exists
                this.Invoke((MyAction)delegate() { cbOFPreBuilts[i].Text = selectedText; });

                // Restoring the old text selects an item only if that name still exists. If the
                // rule was deleted, the combo falls back to "Custom Rule..." when custom text is
                // present, otherwise to "(none)".
                if (cbOFPreBuilts[i].SelectedIndex == -1 && edOFCustoms[i].Text != "")
                {
                    // Keeps a saved custom expression selected as a custom rule.
                    this.Invoke((MyAction)delegate() { cbOFPreBuilts[i].Text = "Custom Rule..."; });
                }
                else if (cbOFPreBuilts[i].SelectedIndex == -1)
                {
                    // With no matching item and no custom text, the combo shows no filter.
                    this.Invoke((MyAction)delegate() { cbOFPreBuilts[i].Text = "(none)"; });
                }
            }
        }

        // Sets the filter data in the controls
        private void SetFilterControlData()
        {
            // Set the output pin names
            for (int i = 0; i < edOFNames.Length; i++)
            {
                // Data.OutputPinNames must hold at least as many entries as edOFNames (five).
                this.Invoke((MyAction)delegate() { edOFNames[i].Text = Data.OutputPinNames[i]; });
            }

            // Set the selected index and custom filters
            for (int i = 0; i < cbOFPreBuilts.Length; i++)
            {
                // NoFilter selects item 0 and CustomFilter selects the last item. A pre-built
                // filter is chosen by name, which selects nothing if that rule no longer exists in
                // Settings.Filters.
                if (Data.Filter.FilterTypes[i] == Filtering.eFilterTypes.NoFilter)
                {
                    // Item 0 is "(none)".
                    this.Invoke((MyAction)delegate() { cbOFPreBuilts[i].SelectedIndex = 0; });
                }
                else if (Data.Filter.FilterTypes[i] == Filtering.eFilterTypes.CustomFilter)
                {
                    // The last item is "Custom Rule...".
                    this.Invoke((MyAction)delegate() { cbOFPreBuilts[i].SelectedIndex = cbOFPreBuilts[i].Items.Count - 1; });
                }
                else
                {
                    // Setting Text selects the item whose name matches the stored pre-built filter
                    // name.
                    this.Invoke((MyAction)delegate() { cbOFPreBuilts[i].Text = Data.Filter.PreBuiltFilters[i]; });
                }

                // The stored custom expression is restored even when a pre-built or no filter is
                // selected.
                this.Invoke((MyAction)delegate() { edOFCustoms[i].Text = Data.Filter.CustomFilters[i]; });
            }
        }

        // Gets the filter data from the controls
        private Boolean GetFilterControlData()
        {
            // Get the output pin names
            for (int i = 0; i < edOFNames.Length; i++)
            {
                // Output pin names are copied back by index, mirroring SetFilterControlData.
                Data.OutputPinNames[i] = edOFNames[i].Text;
            }

            // Maps each combo selection back to a filter type by position.
            for (int i = 0; i < cbOFPreBuilts.Length; i++)
            {
                // Get new settings
                if (cbOFPreBuilts[i].SelectedIndex == 0)
                {
                    // Item 0 means no filter.
                    Data.Filter.FilterTypes[i] = Filtering.eFilterTypes.NoFilter;
                }
                else if (cbOFPreBuilts[i].SelectedIndex == cbOFPreBuilts[i].Items.Count - 1)
                {
                    // The last item means a custom filter.
                    Data.Filter.FilterTypes[i] = Filtering.eFilterTypes.CustomFilter;
                }
                else
                {
                    // Only the rule's name is stored for a pre-built filter, not its expression.
                    // Loading looks the name up again in the combo.
                    Data.Filter.PreBuiltFilters[i] = cbOFPreBuilts[i].Text;
                    // Any middle item is a pre-built filter.
                    Data.Filter.FilterTypes[i] = Filtering.eFilterTypes.PreBuiltFilter;
                }

                // Get the custom filter regardless of it is used
                Data.Filter.CustomFilters[i] = edOFCustoms[i].Text;
            }

            // No check here can fail, so the result is always true.
            return true;
        }
        #endregion

        #region Method: SetFilterControlError
        /// <summary>
        /// Brings the filter tab forward, then focuses the control whose name matches
        /// error_.Control among name boxes, pre-built combos and custom boxes. A name that matches
        /// none only switches the tab.
        /// </summary>
        private void SetFilterControlError(MDSSISDataStore.ErrorInfo error_)
        {
            // Focus on the correct tab
            this.tcTabControl.SelectedIndex = this.tcTabControl.TabPages.IndexOf(this.tpOutputFilter);

            // Name boxes are matched through ctrlOFNames, so "edSourceName5" focuses the lookup
            // name box at index 4.
            for (int i = 0; i < edOFNames.Length; i++)
            {
                // Exact, case-sensitive string match against the stored control name.
                if (error_.Control == ctrlOFNames[i])
                {
                    // Focus moves to the name box before the balloon appears on it.
                    this.edOFNames[i].Focus();
                    // Shows the short and long error messages on that control.
                    this.ShowBalloon(this.edOFNames[i], error_.ShortMessage, error_.LongMessage);
                    // Stops at the first matching name box.
                    break;
                }
            }

            // Source combos are matched as cbSourcePreBuilt1 to cbSourcePreBuilt5.
            // "cbLookUpPreBuilt" matches on the first pass of the loop.
            for (int i = 0; i < cbOFPreBuilts.Length; i++)
            {
                // The number in the name is one more than the array index.
                if (error_.Control == String.Format("cbSourcePreBuilt{0}", i + 1))
                {
                    // Focus moves to the matching combo.
                    this.cbOFPreBuilts[i].Focus();
                    // Shows the error messages on that combo.
                    this.ShowBalloon(this.cbOFPreBuilts[i], error_.ShortMessage, error_.LongMessage);
                    // Stops at the first matching combo.
                    break;
                }
                else if (error_.Control.Equals("cbLookUpPreBuilt"))
                {
                    // The lookup combo is handled by name rather than by index.
                    this.cbLookUpPreBuilt.Focus();
                    // Shows the error messages on the lookup combo.
                    this.ShowBalloon(this.cbLookUpPreBuilt, error_.ShortMessage, error_.LongMessage);
                    // Stops once the lookup combo has been handled.
                    break;
                }
            }

            // Custom boxes follow the same pattern, edSourceCustom1 to edSourceCustom5 or
            // "edLookUpCustom". This loop returns instead of breaking, since it is the last check.
            for (int i = 0; i < edOFCustoms.Length; i++)
            {
                // As with the combos, the number in the name is one more than the array index.
                if (error_.Control == String.Format("edSourceCustom{0}", i + 1))
                {
                    // Focus moves to the matching custom box.
                    this.edOFCustoms[i].Focus();
                    // Shows the error messages on that custom box.
                    this.ShowBalloon(this.edOFCustoms[i], error_.ShortMessage, error_.LongMessage);
                    // Nothing is left to check after a match.
                    return;
                }
                else if (error_.Control.Equals("edLookUpCustom"))
                {
                    // The lookup custom box is handled by name.
                    this.edLookUpCustom.Focus();
                    // Shows the error messages on the lookup custom box.
                    this.ShowBalloon(this.edLookUpCustom, error_.ShortMessage, error_.LongMessage);
                    // Nothing is left to check after a match.
                    return;
                }
            }
        }
        #endregion

        #region Filters click events
        // Launches a new browser session to the result codes help
        private void lkCustomerFilterDesc_LinkClicked(object sender_, LinkLabelLinkClickedEventArgs e_)
        {
            // Marks the clicked link as visited, then hands the help location to the shell through
            // Process.Start.
            lkCustomerFilterDesc.Links[lkCustomerFilterDesc.Links.IndexOf(e_.Link)].Visited = true;
            // Opens the location stored in MDHelpUrlsLoc.ResultsCodesHtm.
            System.Diagnostics.Process.Start(MDHelpUrlsLoc.ResultsCodesHtm);
        }

        // Updates the custom rule controls for the selected rule
        private void cbOFPreBuilt_SelectedIndexChanged(object sender_, EventArgs e_)
        {
            // If the object name doesn't match the sender_, don't update it
            for (int i = 0; i < cbOFPreBuilts.Length; i++)
            {
                // A null sender refreshes every output slot and never returns early. A combo
                // sender refreshes only its own slot and then returns.
                if (sender_ == null || (ComboBox)sender_ == cbOFPreBuilts[i])
                {
                    // Perform this action when '(none)' is selected
                    MyAction makeCustomTextInvisible = delegate()
                    {
                        // "(none)" hides both the custom text box and its builder button.
                        edOFCustoms[i].Visible = false;
                        bnOFCustoms[i].Visible = false;
                    };

                    // Perform this action when a pre-built filter is selected
                    MyAction updateCustomTextWithPreBuilt = delegate()
                    {
                        // Combo index k maps to Settings.Filters[k-1]; e.g. index 2 shows the
                        // expression of Settings.Filters[1]. This overwrites the custom box with
                        // the pre-built text.
                        edOFCustoms[i].Text = Settings.Filters[cbOFPreBuilts[i].SelectedIndex - 1].Expression;
                    };

                    // With "Custom Rule..." or no selection (-1), neither action runs, so the
                    // user's custom text is kept.
                    if (cbOFPreBuilts[i].SelectedIndex == 0)
                        this.Invoke(makeCustomTextInvisible);
                    else if (cbOFPreBuilts[i].SelectedIndex > 0 && cbOFPreBuilts[i].SelectedIndex < cbOFPreBuilts[i].Items.Count - 1)
                        this.Invoke(updateCustomTextWithPreBuilt);

                    // Show the custom rule controls for any selected rule
                    MyAction makeCustomTextVisible = delegate()
                    {
                        // Any selection other than "(none)", including -1, shows the custom
                        // controls.
                        if (cbOFPreBuilts[i].SelectedIndex != 0)
                        {
                            edOFCustoms[i].Visible = true;
                            bnOFCustoms[i].Visible = true;
                        }
                    };
                    // Runs after the hide-or-fill step, so only "(none)" leaves the controls
                    // hidden.
                    this.Invoke(makeCustomTextVisible);

                    // Since the pre-built rule input controls are disabled, only a custom rule can be edited
                    MyAction updateCustomEnabling = delegate()
                    {
                        // Only the last item makes the text editable and enables the builder
                        // button. Pre-built text stays read-only.
                        Boolean isCustom = (cbOFPreBuilts[i].SelectedIndex == cbOFPreBuilts[i].Items.Count - 1);
                        edOFCustoms[i].ReadOnly = !isCustom;
                        bnOFCustoms[i].Enabled = isCustom;
                    };
                    // Applied whatever was selected, including "(none)".
                    this.Invoke(updateCustomEnabling);

                    // Only event calls stop after their own combo; refresh calls with a null
                    // sender continue through all slots.
                    if (sender_ != null)
                        return;
                }
            }
        }
        #endregion

        #region Methods: MouseClicks
        /// <summary>
        /// The combo is taken from the context menu's SourceControl.
        /// </summary>
        private void msOFPreBuilt_Opening(object sender_, System.ComponentModel.CancelEventArgs e_)
        {
            ComboBox comboBox = (ComboBox)((ContextMenuStrip)sender_).SourceControl;
            // Delete is offered only for pre-built entries, indices 1 to Items.Count-2, never for
            // "(none)" or "Custom Rule...".
            this.mmOFPreBuiltDelete.Enabled = comboBox.SelectedIndex > 0 && comboBox.SelectedIndex < comboBox.Items.Count - 1;
        }

        private void mmOFPreBuiltDelete_Click(object sender_, EventArgs e_)
        {
            // The menu item's Owner is the context menu strip, whose SourceControl is the combo
            // that was right-clicked.
            ComboBox comboBox = (ComboBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;
            for (int i = 0; i < cbOFPreBuilts.Length; i++)
            {
                // Finds which output slot the right-clicked combo belongs to.
                if (cbOFPreBuilts[i] == comboBox)
                {
                    // Confirm they want to delete the rule
                    if (MDMessageBox.Show(String.Format("Remove \"{0}\" filter?\n\nComponents that currently use this filter will still work (the filter will appear as a 'Custom Rule').", cbOFPreBuilts[i].Text), "Remove Pre-Built Rule", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                        break;

                    // Converts the combo index back to a Settings.Filters index with the same -1
                    // offset used when filling the list.
                    this.Settings.RemoveFilter(cbOFPreBuilts[i].SelectedIndex - 1);
                    // Every combo is rebuilt. Any combo that had the removed rule selected falls
                    // back to "Custom Rule..." or "(none)" as PopulatePreBuiltRules decides.
                    PopulatePreBuiltRules();
                    // A null sender refreshes the custom controls of all slots after the lists
                    // change.
                    cbOFPreBuilt_SelectedIndexChanged(null, null);
                    // Stops once the matching combo has been handled.
                    return;
                }
            }
        }

        /// <summary>
        /// The text box is taken from the context menu's SourceControl.
        /// </summary>
        private void msOFCustom_Opening(object sender_, System.ComponentModel.CancelEventArgs e_)
        {
            TextBox textBox = (TextBox)((ContextMenuStrip)sender_).SourceControl;
            // Selection position is read before the menu items are enabled.
            int selectionStart = textBox.SelectionStart;
            // A zero selection length disables cut, copy and delete.
            int selectionLength = textBox.SelectionLength;

            // Save As needs non-blank text.
            this.mmOFCustomSaveAs.Enabled = (textBox.Text.Trim() != "");
            // Undo follows the text box's own undo buffer.
            this.mmOFCustomUndo.Enabled = textBox.CanUndo;
            this.mmOFCustomCut.Enabled = (selectionLength != 0);
            this.mmOFCustomCopy.Enabled = (selectionLength != 0);
            // Paste is offered only when the clipboard holds text.
            this.mmOFCustomPaste.Enabled = Clipboard.ContainsText();
            this.mmOFCustomDelete.Enabled = (selectionLength != 0);
            // Select All is disabled only when the whole text is already selected. Empty text with
            // the caret at 0 also counts as fully selected.
            this.mmOFCustomSelectAll.Enabled = selectionStart != 0 || selectionLength != textBox.Text.Length;
        }

        /// <summary>
        /// Saves the slot's custom expression as a new pre-built rule after a duplicate check and a
        /// validity check.
        /// </summary>
        private void mmOFCustomSaveAs_Click(object sender_, EventArgs e_)
        {
            // Resolves the text box through the menu item's owning strip.
            TextBox textBox = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;
            for (int i = 0; i < edOFCustoms.Length; i++)
            {
                // Finds which output slot the text box belongs to.
                if (edOFCustoms[i] == textBox)
                {
                    // Check if the text is the same as any existing rules
                    if (Settings.Filters != null)
                    {
                        // Declared outside the loop so it can be read afterwards; it equals
                        // Settings.Filters.Length when no rule matched.
                        int ruleIndex;
                        // Stops at the first matching rule.
                        for (ruleIndex = 0; ruleIndex < Settings.Filters.Length; ruleIndex++)
                        {
                            // Compares the trimmed text with each stored expression, ignoring
                            // case.
                            if (String.Compare(this.Settings.Filters[ruleIndex].Expression, this.edOFCustoms[i].Text.Trim(), true) == 0)
                                break;
                        }

                        // A match only prompts; answering No cancels the save, and Yes continues
                        // with a duplicate expression.
                        if (ruleIndex < Settings.Filters.Length && MDMessageBox.Show(String.Format("Your custom expression \"{0}\" is identical to the one in the \"{1}\" pre-built rule.\n\nDo you still want to save this one?", this.edOFCustoms[i].Text.Trim(), Settings.Filters[ruleIndex].Name), "Save as Pre-Built Rule", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            return;
                    }

                    // Check the validity of the rule
                    try
                    {
                        // Create the evaluator, get all the fields in the rule, check that they are valid result codes, pass in the result codes and evaluate
                        QuadeVik.MDBinaryEvaluator evaluator = new MDBinaryEvaluator(this.edOFCustoms[i].Text.Trim(), Settings.ResultCodes);
                        // The expression is built and evaluated against Settings.ResultCodes. Any
                        // exception from either step counts as invalid.
                        evaluator.Evaluate(this.Settings.ResultCodes);
                    }
                    catch (Exception except)
                    {
                        // Shows the exception message inside the error text.
                        MDMessageBox.Show(String.Format("Your custom expression \"{0}\" has an error: {1}\n\nOnly valid expressions may be Saved.", this.edOFCustoms[i].Text.Trim(), except.Message), "Save as Pre-Built Rule", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Leaves the loop without saving anything.
                        break;
                    }

                    // Show the name form
                    MDFilterNameForm filterNameForm = new MDFilterNameForm(Settings.Filters);

                    // Show the form
                    Settings.SetWindowPos(filterNameForm, MatchUPSettings.eForms.FilterName);
                    // Only OK adds the rule, using the trimmed name and expression.
                    if (filterNameForm.ShowDialog() == DialogResult.OK)
                    {
                        // Add the filter
                        Settings.AddFilter(filterNameForm.GetFilterName().Trim(), this.edOFCustoms[i].Text.Trim());

                        // Repopulate the box
                        PopulatePreBuiltRules();

                        // Set it to the new filter name
                        cbOFPreBuilts[i].Text = filterNameForm.GetFilterName().Trim();

                        // Update the visible text area with the pre-built statement
                        cbOFPreBuilt_SelectedIndexChanged(null, null);
                    }
                    // The window position is saved whether or not the dialog was accepted.
                    Settings.SaveWindowPos(filterNameForm, MatchUPSettings.eForms.FilterName);
                    // Stops after the matching text box has been handled.
                    break;
                }
            }
        }

        /// <summary>
        /// Each edit command below runs on the text box that opened the context menu, found through
        /// the menu item's owning strip.
        /// </summary>
        private void mmOFCustomUndo_Click(object sender_, EventArgs e_)
        {
            ((TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl).Undo();
        }

        /// <summary>
        /// Cuts the selection of that text box.
        /// </summary>
        private void mmOFCustomCut_Click(object sender_, EventArgs e_)
        {
            ((TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl).Cut();
        }

        /// <summary>
        /// Copies the selection of that text box.
        /// </summary>
        private void mmOFCustomCopy_Click(object sender_, EventArgs e_)
        {
            ((TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl).Copy();
        }

        /// <summary>
        /// Pastes the clipboard text into that text box.
        /// </summary>
        private void mmOFCustomPaste_Click(object sender_, EventArgs e_)
        {
            ((TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl).Paste();
        }

        /// <summary>
        /// Delete empties the whole text box through Clear, not only the selection.
        /// </summary>
        private void mmOFCustomDelete_Click(object sender_, EventArgs e_)
        {
            ((TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl).Clear();
        }

        /// <summary>
        /// Selects all text in that text box.
        /// </summary>
        private void mmOFCustomSelectAll_Click(object sender_, EventArgs e_)
        {
            ((TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl).SelectAll();
        }
        #endregion

        #region Methods: Filter Click Building Events
        // Opens the filter builder and sets the text box to the newly built one if the action was executed
        private void bnOFCustom_Click(object sender_, EventArgs e_)
        {
            // Finds which slot's button was clicked; the builder is seeded with that slot's
            // current custom text.
            for (int i = 0; i < bnOFCustoms.Length; i++)
            {
                // Matches the sender against each builder button.
                if (bnOFCustoms[i] == sender_)
                {
                    // The builder receives the known result codes.
                    MDFilterBuilderForm filterBuilderForm = new MDFilterBuilderForm(Settings.ResultCodes);
                    // Starts the builder from the expression already in the box.
                    filterBuilderForm.SetExpression(edOFCustoms[i].Text);

                    // Show the form
                    Settings.SetWindowPos(filterBuilderForm, MatchUPSettings.eForms.FilterBuilder);
                    // Only OK replaces the text; Cancel leaves the custom expression unchanged.
                    if (filterBuilderForm.ShowDialog() == DialogResult.OK)
                    {
                        // Copies the built expression into the custom box.
                        edOFCustoms[i].Text = filterBuilderForm.GetExpression();
                    }
                    // Saves the builder's window position however it was closed.
                    Settings.SaveWindowPos(filterBuilderForm, MatchUPSettings.eForms.FilterBuilder);
                    // Stops after the matching button has been handled.
                    return;
                }
            }
        }
        #endregion
    }
}
