using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using TalriRex;
using QuadeVik;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

namespace DorneVan
{
    public partial class PropertyForm : MDSSISForm
    {
        /// <summary>
        /// Initialize the check box. 
        /// </summary>
        /// <param name="virtualColumns_"></param>
        private void InitializePassThroughControls(
            IDTSVirtualInputColumnCollection100 virtualColumns_)
        {
            // The status map is rebuilt here, with one entry per virtual input column; Add would
            // throw if two columns shared a name.
            PassThruListStatus = new Dictionary<string, string>();                  // Instantiates the list
            // index is reused for each added cell so values go into the cell just created.
            int index;
            DataGridViewRow dgvr;
            bool isInput;
            bool isOutput;

            // The cell order becomes the column order: checkbox 0, name 1, usage 2, type 3, length
            // 4, precision 5, scale 6; other methods index cells by these numbers.
            foreach (IDTSVirtualInputColumn100 vCol in virtualColumns_)
            {
                // A row is built per upstream column in the grid's column order.
                dgvr = new DataGridViewRow();                                              // Instantiates the DataGridViewRow
                // A custom checkbox cell is used, so the header helpers can read and fill this
                // column.
                index = dgvr.Cells.Add(new MD_DataGridViewCheckBoxCell());                    // Instantiates the check box cell.
                // The field name cell at index 1 is the key used everywhere else to look up
                // status.
                index = dgvr.Cells.Add(new DataGridViewTextBoxCell());          // Instantiates the field name cell.
                // The name is stored as the cell value and read back with ToString.
                dgvr.Cells[index].Value = vCol.Name;                            // Set this input field name to the field name cell.

                // Check pass-through field existence in the input list and output list respectively
                isInput = Data.IsInputField(vCol.Name);
                // Status is worked out from Data, which at this point holds the values from the
                // component metadata.
                isOutput = Data.IsOutputField(vCol.Name);

                // Determine each field's existence status based on the input and output lists 
                if (isInput && isOutput != false)       // input & output collection
                {
                    // In both lists.
                    PassThruListStatus.Add(vCol.Name, "BOTH");
                }
                else if (isInput)                       // input collection
                {
                    // In the input list only.
                    PassThruListStatus.Add(vCol.Name, "INPUT");
                }
                else if (isOutput)                      // output collection
                {
                    // In the output list only.
                    PassThruListStatus.Add(vCol.Name, "OUTPUT");
                }
                else                                    // no where
                {
                    // In neither list.
                    PassThruListStatus.Add(vCol.Name, "UNUSED");
                }

                // Here, add cells which are data information to a DataGridViewRows.
                index = dgvr.Cells.Add(new DataGridViewTextBoxCell());          // Instantiates the current usage cell.
                // The usage cell at index 2 is left empty here; SetFieldsSelectedInfo fills it.
                index = dgvr.Cells.Add(new DataGridViewTextBoxCell());          // Instantiates the data type cell.
                // The data type value is stored as text.
                dgvr.Cells[index].Value = vCol.DataType.ToString();             // Set this input data type to the data type cell.
                index = dgvr.Cells.Add(new DataGridViewTextBoxCell());          // Instantiates the length cell.
                // Length, precision and scale are stored as text for display only.
                dgvr.Cells[index].Value = (vCol.Length).ToString();             // Set this input length to the length cell.
                index = dgvr.Cells.Add(new DataGridViewTextBoxCell());          // Instantiates the precision cell.
                // Precision as text.
                dgvr.Cells[index].Value = (vCol.Precision).ToString();          // Set this input precision to the precision cell.
                index = dgvr.Cells.Add(new DataGridViewTextBoxCell());          // Instantiates the scale cell.
                // Scale as text.
                dgvr.Cells[index].Value = (vCol.Scale).ToString();              // Set this input scale to the scale cell.

                // Finally, add a DataGridViewRows to a DataGridView.
                dgPTPassThrough.Rows.Add(dgvr);
                // *Note: DataGridView must have ContentAlignment.MiddleLeft in a DataGridViewCellStyle object.
            }

            // Adjust the check box header based on the data grid view.
            ptHeaderCheckbox.Location = new Point(dgPTPassThrough.Left + 10, dgPTPassThrough.Top + 6);       // Locate a checkbox header on a DataGridView

            // Set a list of BalloonTipsList
            this.BalloonTipsList.Add(new MDForm.ControlBalloonInfo(ptHeaderCheckbox,
                GetLocalizedString("proPassThruCheck"),         // proPassThruCheck
                GetLocalizedString("proPassThruCheck1"))); 
        }

        /// <summary>
        /// Set control datas when you see pass-through tab. 
        /// </summary>
        private void SetPassThroughControlData()
        {
            // The selection is cleared before and after the loop so no row looks highlighted.
            dgPTPassThrough.ClearSelection();

            for (int i = 0; i < dgPTPassThrough.Rows.Count; i++)
            {
                // Checkbox values are reset to false before status is applied, so unchecked rows
                // end up false and not null.
                dgPTPassThrough[0, i].Value = false;                        // Set the default value of the passthru field
                // The name comes from column 1; a null value here would throw.
                string fieldName = dgPTPassThrough[1, i].Value.ToString();
                // true makes SetFieldsSelectedInfo recompute status from the input and output
                // lists.
                SetFieldsSelectedInfo(fieldName, i, true);

                // PreOutPutList must already exist; SetOutputControlData creates it and runs
                // earlier in SetControlData.
                if ((bool)dgPTPassThrough[0, i].Value &&
                    !PreOutPutList.ContainsKey(
                    fieldName))
                {
                    // A name is added once even if this method runs again after a tab switch.
                    PreOutPutList.Add(fieldName, fieldName);
                }   // only if the field wasn't previously in the list    
            }   // for datagrid rows

            // Set the check box into the pass-through header.
            ptHeaderCheckbox.CheckState = MD_DataGridViewCheckBoxCell.DetermineCheckBoxState(dgPTPassThrough, 0);

            // The grid is cleared again because setting values can select cells.
            dgPTPassThrough.ClearSelection();
        }

        /// <summary>
        /// Modify the existence status based on the new list after being checked.
        /// </summary>
        /// <param name="isChecked"></param>
        /// <param name="fieldName"></param>
        private void ResetPassThruStatus(bool isChecked, string fieldName)
        {
            // Status is recomputed from the current lists plus the new checkbox state.
            bool isInput = Data.IsInputField(fieldName);
            bool isOutput = Data.IsOutputField(fieldName);

            // UNUSED is the fallback when no branch below applies.
            PassThruListStatus[fieldName] = "UNUSED";           // Default vaule is unused type.
            // Checked branch.
            if (isChecked)
            {
                // This branch wins whenever the field is an input, even if it is also an output.
                if (isInput)    
                {
                    // INPUT status.
                    PassThruListStatus[fieldName] = "INPUT";    // Appear the input field with the astric(*).
                }
                else if (isInput && isOutput != false)
                {
                    // BOTH status.
                    PassThruListStatus[fieldName] = "BOTH";     // Both case does not appear the astric(*).
                }
                else if (!isInput)                              // case when the pass-through field is checked, and
                {                                               //           the input field does not exist.
                    // OUTPUT status for a checked field that is not an input.
                    PassThruListStatus[fieldName] = "OUTPUT";   // Not appear the astric(*).
                }
            }
            else    // isChecked == false
            {
                // An unchecked input field stays INPUT.
                if (isInput)            // This case, none of results are choiced. because the checkbox
                {                       // is disabled and stay in the input status.
                    // INPUT status.
                    PassThruListStatus[fieldName] = "INPUT";    
                }
                else if (isOutput)      // When the pass-through datas are unchecked, they are changed
                {                       // to the output status as indicated by a blue astric(*).
                    // An unchecked field that is an output is marked OUTPUT; a field in neither
                    // list stays UNUSED.
                    PassThruListStatus[fieldName] = "OUTPUT";
                }
            }   // if (isChecked)
        }

        /// <summary>
        /// The event is invoked when the pass-through header checkbox is clicked.
        /// </summary>
        /// <param name="sender_">The ptHeaderCheckbox object.</param>
        /// <param name="e"></param>
        private void ptHeaderCheckbox_Click(object sender, EventArgs e)
        {
            // After checking a check box, this method is invoked.
            MD_DataGridViewCheckBoxCell.FillCheckBoxState(dgPTPassThrough, 0, ptHeaderCheckbox);

            // The stored pass-through list is emptied; GetPassThroughControlData refills it later.
            Data.passThru.ClearPassThroughFields();
            string fieldName;

            // Each row is brought in line with the new header state.
            for (int i = 0; i < dgPTPassThrough.Rows.Count; i++)
            {
                // The name comes from column 1.
                fieldName = dgPTPassThrough[1, i].Value.ToString();

                // Modify the existence status based on the new list after being checked.
                ResetPassThruStatus((bool)dgPTPassThrough[0, i].Value, fieldName);

                // false keeps the status just set by ResetPassThruStatus.
                SetFieldsSelectedInfo(fieldName, i, false);
            }       // for
        }

        /// <summary>
        /// The event is invoked when the cells on a DataGridView are clicked.
        /// Receive a pass-through field when a pass-through checkbox is checked.
        /// </summary>
        /// <param name="sender_">The dgPTPassThrough object.</param>
        /// <param name="e_"></param>
        private void dgPTPassThrough_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // e.RowIndex == -1 means the header was clicked.
            // ColumnIndex == 0 means the event invoked when the checkboxes on the pass-through column are clicked.
            if (dgPTPassThrough.CurrentCell != null && e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                // EditedFormattedValue is read because Value may not yet reflect the click in
                // progress; the result is inverted and stored.
                dgPTPassThrough[0, e.RowIndex].Value = ((bool)dgPTPassThrough[0, e.RowIndex].EditedFormattedValue) ? false : true;
                // The name comes from column 1.
                string fieldName = dgPTPassThrough[1, e.RowIndex].Value.ToString();

                // Status follows the new checkbox value.
                ResetPassThruStatus((bool)dgPTPassThrough[0, e.RowIndex].Value, fieldName);

                // Modify a fieldName much appropriately.
                SetFieldsSelectedInfo(fieldName, e.RowIndex, false);

                // Synchronize the checkbox in the pass-through header.
                int countCheckStatus = 0;           // Count the checked rows.
                // Read-only rows are left out of the count but not out of RowCount, so a grid with
                // read-only rows cannot reach the fully checked state.
                for (int i = 0; i < dgPTPassThrough.RowCount; i++)
                {
                    // The cast assumes every checkbox value is a bool, which
                    // SetPassThroughControlData ensures.
                    if (!dgPTPassThrough[0, i].ReadOnly && (bool)dgPTPassThrough[0, i].Value)
                    {
                        // Counts checked rows.
                        countCheckStatus++;         // Count for all checked rows.
                    }
                }

                // Set the header checkbox based on the checked count.
                if (countCheckStatus == 0)
                {
                    // No rows checked.
                    ptHeaderCheckbox.CheckState = CheckState.Unchecked;                     // nothing
                }
                else if(countCheckStatus == dgPTPassThrough.RowCount)
                {
                    // All rows checked.
                    ptHeaderCheckbox.CheckState = CheckState.Checked;                       // checked all
                }
                else if (countCheckStatus > 0 && countCheckStatus < dgPTPassThrough.RowCount)
                {
                    // Some rows checked.
                    ptHeaderCheckbox.CheckState = CheckState.Indeterminate;                // Partially checked
                }
            }
        }

        /// <summary>
        /// Set pass-through field list.
        /// </summary>
        private void GetPassThroughControlData()
        {
            // The list is rebuilt from scratch, so rows unchecked since the last read are dropped.
            Data.passThru.ClearPassThroughFields();
            // Each checked row becomes a pass-through field.
            for (int i = 0; i < dgPTPassThrough.Rows.Count; i++)
            {
                // Checks if the box is currently checked.
                if (dgPTPassThrough[0, i].Value != null && (bool)dgPTPassThrough[0, i].Value)
                {
                    // The name comes from column 1.
                    string fieldName = dgPTPassThrough[1, i].Value.ToString();
                    // Adds the pass-through field.
                    Data.passThru.AddPassThroughField(fieldName);
                    // The check keeps a name that is also an output column from throwing on Add.
                    if (!PostOutPutList.ContainsKey(fieldName))
                    {
                        // Adds the name to the post output list.
                        PostOutPutList.Add(fieldName, fieldName);
                    }
                }
            }
        }

        /// <summary>
        /// Set on the type of field after a dgPTPassThrough is checked.
        /// </summary>
        /// <param name="fieldName">The field name used in the dgPTPassThrough.</param>
        /// <param name="index">The row count of the dgPTPassThrough.</param>
        /// <param name="checkState">If true, the status is recomputed from the input and output lists.</param>
        private void SetFieldsSelectedInfo(
            string fieldName,
            int index,
            bool checkState)
        {
            // Both lists are queried on every call, even when checkState is false and the result
            // is not used.
            bool isInput = Data.IsInputField(fieldName);
            bool isOutput = Data.IsOutputField(fieldName);
         
            // This is RE-CHECKING function, so be careful

            if (checkState)
            {
                // With checkState true, status is derived from the lists alone and the checkbox is
                // ignored.
                if (isInput && isOutput != false)
                {
                    // BOTH status.
                    PassThruListStatus[fieldName] = "BOTH";    // Not Changed (*)Black only
                }
                else if (isInput)
                {
                    // INPUT status.
                    PassThruListStatus[fieldName] = "INPUT";   // The field both (*)Black and (*)Blue are used.
                }
                else if (isOutput)
                {
                    // OUTPUT status.
                    PassThruListStatus[fieldName] = "OUTPUT";  // Added (*)Blue
                }
                else
                {
                    // UNUSED status.
                    PassThruListStatus[fieldName] = "UNUSED";
                }
            }

            // Set the previous state.
            bool isChecked = (bool)dgPTPassThrough[0, index].Value;

            // The checkbox is cleared first; only BOTH, OUTPUT and the saved INPUT value set it
            // back.
            dgPTPassThrough[0, index].Value = false;
            // A field missing from PassThruListStatus throws here; every grid row was added to it
            // in InitializePassThroughControls.
            switch (PassThruListStatus[fieldName])
            {
                // BOTH status.
                case "BOTH":
                    // The BOTH text takes the field name twice, for {0} and {1} in the resource.
                    dgPTPassThrough[2, index].Value = string.Format(
                        GetLocalizedString("proPassThruBoth"),      // proPassThruBoth for formatting
                        fieldName, fieldName);
                    // A field in both lists always shows as checked.
                    dgPTPassThrough[0, index].Value = true;
                    // End of BOTH case.
                    break;
                // INPUT status.
                case "INPUT":
                    // Usage text for INPUT.
                    dgPTPassThrough[2, index].Value = string.Format(
                        GetLocalizedString("proPassThruInput"),     // proPassThruInput for formatting
                        fieldName);
                    // An input-only field keeps the checkbox value it had before this call.
                    dgPTPassThrough[0, index].Value = isChecked;    // Immutable state
                    // End of INPUT case.
                    break;
                // OUTPUT status.
                case "OUTPUT":
                    // Usage text for OUTPUT.
                    dgPTPassThrough[2, index].Value = string.Format(
                        GetLocalizedString("proPassThruOutput"),   // proPassThruOutput for formatting
                        fieldName);
                    // An output-only field always shows as checked.
                    dgPTPassThrough[0, index].Value = true;
                    // End of OUTPUT case.
                    break;
                // UNUSED status.
                case "UNUSED":
                    // An unused field keeps the false set above.
                    dgPTPassThrough[2, index].Value = GetLocalizedString("proPassThruUnused");
                    // End of UNUSED case.
                    break;
            }
            return;
        }

        /// <summary>
        /// Sets the error for the pass-thru
        /// tab and displays the error.
        /// </summary>
        /// <param name="error_">The error to set and display.</param>
        private void SetPassThroughError(MDSSISDataStore.ErrorInfo error_)
        {
            // The tab is switched before focusing the grid so the balloon appears on a visible
            // control.
            this.tcTabControl.SelectedIndex =
                this.tcTabControl.TabPages.IndexOf(this.tpPassThrough);
            // Focus on the grid.
            this.dgPTPassThrough.Focus();

            // Show the balloon tip under the data grid view.
            this.SetBalloolAlign(MDBalloonTip.eBalloonAlignment.TopMiddle);
            // Pass-through errors are shown on the grid as a whole, not on a single row.
            this.ShowBalloon(this.dgPTPassThrough, error_.ShortMessage, error_.LongMessage);
        }

    }
}
