/*
 * Backs the pass-through grid, the output-filter tab and the menus of the verify dialog, moving
 * values between the form's controls and the shared Data and Settings objects. Each area follows
 * the same cycle: Initialize* builds the controls, Set*ControlData copies from Data into them,
 * Get*ControlData copies them back into Data, and Set*Error switches tab, focuses the offending
 * control and shows a balloon. Set records chosen output names in PreOutPutList and Get records
 * them in PostOutPutList, keyed by field or control name. The four output pins are handled through
 * parallel arrays filled in InitializeOutputFilterControls, which must run before any other
 * output-filter method. Saved filters from Settings.Filters appear in each pin's combo between a
 * leading no-filter entry and a trailing custom entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;

using TalriRex;
using QuadeVik;
using static TalraZo.GlobalVerifyData;


namespace TalraZo
{
    public partial class GlobalVerifyForm : MDSSISForm
    {
        //==================================
        // PassThrough
        //==================================
        private void InitializePassThroughControls(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumnCollection100 virtualColumns_)
        {
            // Each upstream column becomes one row of seven cells: checkbox, name, description,
            // data type, length, precision and scale. The other methods read the name back from
            // cell 1 and the check state from cell 0.
            foreach (Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumn100 virtualColumn in virtualColumns_)
            {
                DataGridViewRow newRow = new DataGridViewRow();

                newRow.Cells.Add(new MD_DataGridViewCheckBoxCell());

                int cellPos = newRow.Cells.Add(new DataGridViewTextBoxCell());
                newRow.Cells[cellPos].Value = virtualColumn.Name;

                cellPos = newRow.Cells.Add(new DataGridViewTextBoxCell());
                // Placeholder only; SetFieldsSelectedInfo later writes the description for this
                // row into cell 2.
                newRow.Cells[cellPos].Value = "";

                cellPos = newRow.Cells.Add(new DataGridViewTextBoxCell());
                newRow.Cells[cellPos].Value = virtualColumn.DataType.ToString();

                cellPos = newRow.Cells.Add(new DataGridViewTextBoxCell());
                newRow.Cells[cellPos].Value = virtualColumn.Length.ToString();

                cellPos = newRow.Cells.Add(new DataGridViewTextBoxCell());
                newRow.Cells[cellPos].Value = virtualColumn.Precision.ToString();

                cellPos = newRow.Cells.Add(new DataGridViewTextBoxCell());
                newRow.Cells[cellPos].Value = virtualColumn.Scale.ToString();

                // add the row to the sheet...
                dgPTPassThrough.Rows.Add(newRow);
            }

            // Places the header checkbox over the checkbox column's header, 5 pixels right and 6
            // down from the grid's corner; a grid at (10, 20) puts it at (15, 26).
            ptHeaderCheckbox.Location = new Point(dgPTPassThrough.Location.X + 5, dgPTPassThrough.Location.Y + 6);

            this.BalloonTipsList.Add(new MDForm.ControlBalloonInfo(ptHeaderCheckbox,
                                                                   this.GetLocalizedString("gvcPassThruCheck"),
                                                                   this.GetLocalizedString("gvcPassThruCheck1")));
        }

        /// <summary>
        /// Every grid row must already exist here, so InitializePassThroughControls has to run
        /// first. A name that Data lists as pass-through gets a checked box and a PreOutPutList
        /// entry.
        /// </summary>
        private void SetPassThroughControlData()
        {
            this.dgPTPassThrough.ClearSelection();

            for (int rowIter = 0; rowIter < this.dgPTPassThrough.Rows.Count; ++rowIter)
            {
                // Cell 1 was filled from the column name at build time, so its Value is expected
                // to be non-null.
                string fieldName = this.dgPTPassThrough.Rows[rowIter].Cells[1].Value.ToString();

                if (this.Data.PassThru.IsPassThroughField(fieldName))
                {
                    this.dgPTPassThrough.Rows[rowIter].Cells[0].Value = true;

                    // The guard keeps a repeated call from adding the same name twice.
                    if (!this.PreOutPutList.ContainsKey(fieldName))
                    {
                        this.PreOutPutList.Add(fieldName, fieldName);
                    }
                }
                else
                {
                    this.dgPTPassThrough.Rows[rowIter].Cells[0].Value = false;
                }

                // This runs after the checkbox is set, so its lock and forced uncheck for
                // predefined output fields win over the stored pass-through choice.
                SetFieldsSelectedInfo(rowIter);
            }

            // The header state is recomputed from column 0 only after every row has been set, so
            // it reflects the final values.
            this.ptHeaderCheckbox.CheckState = MD_DataGridViewCheckBoxCell.DetermineCheckBoxState(this.dgPTPassThrough, 0);

            this.dgPTPassThrough.ClearSelection();
        }

        /// <summary>
        /// Data's list is cleared and rebuilt from the grid, so any row left unchecked drops out of
        /// it.
        /// </summary>
        private void GetPassThroughControlData()
        {
            // pass through fields
            this.Data.PassThru.ClearPassThroughFields();

            for (int rowIter = 0; rowIter < this.dgPTPassThrough.Rows.Count; ++rowIter)
            {
                // A checkbox cell whose Value was never assigned holds null, and unboxing null to
                // bool would throw, so null counts as unchecked.
                if (this.dgPTPassThrough.Rows[rowIter].Cells[0].Value != null && (bool)this.dgPTPassThrough.Rows[rowIter].Cells[0].Value)
                {
                    string fieldName = this.dgPTPassThrough.Rows[rowIter].Cells[1].Value.ToString();

                    this.Data.PassThru.AddPassThroughField(fieldName);

                    this.PostOutPutList.Add(fieldName, fieldName);
                }
            }
        }

        private void ptHeaderCheckbox_Click(object sender, EventArgs e)
        {
            // Applies the header checkbox's state to column 0 of every row.
            MD_DataGridViewCheckBoxCell.FillCheckBoxState(this.dgPTPassThrough, 0, this.ptHeaderCheckbox);
        }

        private void dgPTPassThrough_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Row index -1 is the header row and is excluded. Only column 0 toggles. Cells locked
            // by SetFieldsSelectedInfo are left alone.
            if (this.dgPTPassThrough.CurrentCell != null &&
                e.RowIndex >= 0 &&
                e.ColumnIndex == 0 &&
                !this.dgPTPassThrough[e.ColumnIndex, e.RowIndex].ReadOnly)
            {
                // EditedFormattedValue includes any pending edit, so the cell flips from what the
                // user currently sees rather than from the committed value.
                this.dgPTPassThrough[e.ColumnIndex, e.RowIndex].Value = !(bool)this.dgPTPassThrough[e.ColumnIndex, e.RowIndex].EditedFormattedValue;
                this.ptHeaderCheckbox.CheckState = MD_DataGridViewCheckBoxCell.DetermineCheckBoxState(this.dgPTPassThrough, e.ColumnIndex);
            }
        }

        /// <summary>
        /// Classifies one row by asking Data whether its name is a predefined input field and a
        /// predefined output field. Both, or output only: the row gets a description and is locked
        /// unchecked. Input only, or neither: the row gets a description and stays editable.
        /// </summary>
        private void SetFieldsSelectedInfo(int index)
        {
            string inputField;
            bool isPreDefinedInput = this.Data.IsInputField(this.dgPTPassThrough.Rows[index].Cells[1].Value.ToString(), out inputField);

            string outputField;
            bool isPreDefinedOutput = this.Data.IsOutputField(this.dgPTPassThrough.Rows[index].Cells[1].Value.ToString(), out outputField);

            ((MD_DataGridViewCheckBoxCell)this.dgPTPassThrough.Rows[index].Cells[0]).ReadOnly = false;
            // The cell is unlocked first, so a row re-evaluated after its field stopped being an
            // output becomes editable again.
            if (isPreDefinedInput && isPreDefinedOutput)
            {
                this.dgPTPassThrough.Rows[index].Cells[2].Value = string.Format(GetLocalizedString("gvcPassThrough1"), inputField, outputField);
                ((MD_DataGridViewCheckBoxCell)this.dgPTPassThrough.Rows[index].Cells[0]).ReadOnly = true;
                // Only a cell that already holds a value is forced to false; a null cell stays
                // null, which GetPassThroughControlData also reads as unchecked.
                if (this.dgPTPassThrough.Rows[index].Cells[0].Value != null)
                {
                    this.dgPTPassThrough[0, index].Value = false;
                }
            }
            else if (isPreDefinedInput)
            {
                this.dgPTPassThrough.Rows[index].Cells[2].Value = string.Format(GetLocalizedString("gvcPassThrough2"), inputField);
            }
            else if (isPreDefinedOutput)
            {
                this.dgPTPassThrough.Rows[index].Cells[2].Value = string.Format(GetLocalizedString("gvcPassThrough3"), outputField);

                ((MD_DataGridViewCheckBoxCell)this.dgPTPassThrough.Rows[index].Cells[0]).ReadOnly = true;
                if (this.dgPTPassThrough.Rows[index].Cells[0].Value != null)
                {
                    this.dgPTPassThrough[0, index].Value = false;
                }
            }
            else
            {
                this.dgPTPassThrough.Rows[index].Cells[2].Value = this.GetLocalizedString("gvcPassThrough4");
            }
        }

        private void SetPassThroughError(MDSSISDataStore.ErrorInfo error_)
        {
            // Switches to the pass-through tab before focusing the grid, because a control on a
            // hidden tab page is not shown.
            this.tcTabControl.SelectedIndex = this.tcTabControl.TabPages.IndexOf(this.tpPassThrough);

            this.dgPTPassThrough.Focus();

            SetBalloolAlign(MDBalloonTip.eBalloonAlignment.TopMiddle);
            ShowBalloon(this.dgPTPassThrough, error_.ShortMessage, error_.LongMessage);
        }
        //==================================
        // Output Filter
        //==================================
        private void InitializeOutputFilterControls(List<FieldColumns> FieldList)
        {
            // One entry pairs the result-code combo with the ResultCode output field name; the
            // Set, Get and error methods all address it as FilterObjects[0].
            FilterObjects = new FieldInfo[1];
            FilterObjects[0] = new FieldInfo(cbOFResultCode, Filtering.eOutputFields.ResultCode.ToString());

            // Index i of these four arrays is the same output pin. It is also index i in
            // Data.OutputPinNames, FilterTypes, PreBuiltFilters and CustomFilters, and loops use
            // the lengths of these arrays interchangeably.
            edOFNames = new TextBox[] { edOFName1, edOFName2, edOFName3, edOFName4 };
            cbOFPreBuilts = new ComboBox[] { cbOFPreBuilt1, cbOFPreBuilt2, cbOFPreBuilt3, cbOFPreBuilt4 };
            edOFCustoms = new TextBox[] { edOFCustom1, edOFCustom2, edOFCustom3, edOFCustom4 };
            bnOFCustoms = new Button[] { bnOFCustom1, bnOFCustom2, bnOFCustom3, bnOFCustom4 };


            this.InitializeFieldObjects(FilterObjects, FieldList);

            this.PopulatePreBuiltRules();

            // A null sender updates every pin at once, setting custom-text contents and enabled
            // states to match the freshly populated combos.
            cbPreBuilt_SelectedIndexChanged(null, null);

            this.OutputFilterTipsList();
        }

        /// <summary>
        /// Rebuilds each pin's combo as: index 0 the no-filter entry, then one item per saved
        /// filter, then the custom entry last. With three saved filters Items.Count is 5, index 4
        /// is custom, and index k maps to Filters[k-1].
        /// </summary>
        private void PopulatePreBuiltRules()
        {
            for (int i = 0; i < cbOFPreBuilts.Length; ++i)
            {
                // The text is saved before Items.Clear and assigned back afterwards, so a combo
                // keeps its choice when the list is rebuilt, as long as an item with that name
                // still exists.
                string text = cbOFPreBuilts[i].Text;
                cbOFPreBuilts[i].Items.Clear();

                cbOFPreBuilts[i].Items.Add(this.GetLocalizedString("gvcOFPreBuilts1"));

                if (this.Settings.Filters != null)
                {
                    for (int iter = 0; iter < this.Settings.Filters.Length; ++iter)
                    {
                        cbOFPreBuilts[i].Items.Add(this.Settings.Filters[iter].Name);
                    }
                }

                cbOFPreBuilts[i].Items.Add(this.GetLocalizedString("gvcOFPreBuilts2"));

                cbOFPreBuilts[i].Text = text;
                // SelectedIndex -1 means the old text matches no item, for example after that
                // filter was deleted. The combo then falls back to custom if the pin has custom
                // text, otherwise to no filter.
                if (cbOFPreBuilts[i].SelectedIndex == -1 && edOFCustoms[i].Text != "")
                {
                    cbOFPreBuilts[i].SelectedIndex = cbOFPreBuilts[i].Items.Count - 1;
                }
                else if (cbOFPreBuilts[i].SelectedIndex == -1)
                {
                    cbOFPreBuilts[i].SelectedIndex = 0;
                }
            }
        }

        private void SetOutputFilterControlData()
        {
            // The indexer assignment below replaces an existing key rather than throwing, so this
            // method can run more than once.
            SetFieldControlData(this.FilterObjects[0], this.Data.Filter.OutputFields[0]);
            if (this.Data.Filter.OutputFields[0].FieldName != "")
            {
                PreOutPutList[this.FilterObjects[0].Control] = this.Data.Filter.OutputFields[0].FieldName;
            }

            // Maps each pin's filter type onto the combo layout built by PopulatePreBuiltRules. A
            // prebuilt filter is selected by its name, so it only shows if that name is still
            // among the saved filters.
            for (int i = 0; i < edOFNames.Length; ++i)
            {
                edOFNames[i].Text = this.Data.OutputPinNames[i];
                if (this.Data.Filter.FilterTypes[i] == Filtering.eFilterTypes.NoFilter)
                {
                    cbOFPreBuilts[i].SelectedIndex = 0;
                }
                else if (this.Data.Filter.FilterTypes[i] == Filtering.eFilterTypes.CustomFilter)
                {
                    cbOFPreBuilts[i].SelectedIndex = cbOFPreBuilts[i].Items.Count - 1;
                }
                else
                {
                    cbOFPreBuilts[i].Text = this.Data.Filter.PreBuiltFilters[i];
                }

                // Custom text is restored for every pin whatever its filter type, and it is
                // written after the combo selection.
                edOFCustoms[i].Text = this.Data.Filter.CustomFilters[i];
            }
        }

        /// <summary>
        /// Reverse of SetOutputFilterControlData. The stored prebuilt name changes only when a
        /// saved filter is selected; the other two branches leave PreBuiltFilters[i] as it was. The
        /// method returns true in every case.
        /// </summary>
        private bool GetOutputFilterControlData()
        {
            GetFieldControlData(this.FilterObjects[0], ref this.Data.Filter.OutputFields[0]);
            if (this.Data.Filter.OutputFields[0].FieldName != "")
            {
                // Unlike the Set side, this uses Add, so a second call with the same control name
                // would meet an existing key.
                this.PostOutPutList.Add(FilterObjects[0].Control, this.Data.Filter.OutputFields[0].FieldName);
            }

            for (int i = 0; i < edOFNames.Length; ++i)
            {
                this.Data.OutputPinNames[i] = edOFNames[i].Text;

                // filter...
                if (cbOFPreBuilts[i].SelectedIndex == 0)
                {
                    // Index 0 is no filter and the last index is custom; anything in between is a
                    // saved filter whose name is stored.
                    this.Data.Filter.FilterTypes[i] = Filtering.eFilterTypes.NoFilter;
                }
                else if (cbOFPreBuilts[i].SelectedIndex == cbOFPreBuilts[i].Items.Count - 1)
                {
                    this.Data.Filter.FilterTypes[i] = Filtering.eFilterTypes.CustomFilter;
                }
                else
                {
                    this.Data.Filter.PreBuiltFilters[i] = cbOFPreBuilts[i].Text;
                    this.Data.Filter.FilterTypes[i] = Filtering.eFilterTypes.PreBuiltFilter;
                }

                this.Data.Filter.CustomFilters[i] = edOFCustoms[i].Text;
            }

            return true;
        }

        /// <summary>
        /// error_.Control is a control name. It is checked first against the FilterObjects entries,
        /// then against the per-pin names, whose 1-based suffix selects the array slot:
        /// "edOFCustom3" maps to edOFCustoms[2]. A name that matches nothing leaves only the tab
        /// switched.
        /// </summary>
        private void SetOutputFilterError(MDSSISDataStore.ErrorInfo error_)
        {
            this.tcTabControl.SelectedIndex = this.tcTabControl.TabPages.IndexOf(this.tpOutputFilter);

            for (int iterFilter = 0; iterFilter < FilterObjects.Length; ++iterFilter)
            {
                if (FilterObjects[iterFilter].Control == error_.Control)
                {
                    FilterObjects[iterFilter].Field.Focus();
                    FilterObjects[iterFilter].Field.ShowBalloon(error_.ShortMessage, error_.LongMessage);
                    return;
                }
            }

            if (error_.Control.StartsWith("edOFName"))
            {
                for (int iter = 0; iter < edOFNames.Length; ++iter)
                {
                    // The suffix is iter + 1 because control names count pins from 1 while the
                    // arrays count from 0.
                    if (error_.Control == string.Format("edOFName{0}", (iter + 1)))
                    {
                        edOFNames[iter].Focus();
                        ShowBalloon(edOFNames[iter], error_.ShortMessage, error_.LongMessage);
                        return;
                    }
                }
            }
            else if (error_.Control.StartsWith("cbOFPreBuilt"))
            {
                for (int iter = 0; iter < cbOFPreBuilts.Length; ++iter)
                {
                    if (error_.Control == string.Format("cbOFPreBuilt{0}", (iter + 1)))
                    {
                        cbOFPreBuilts[iter].Focus();
                        ShowBalloon(cbOFPreBuilts[iter], error_.ShortMessage, error_.LongMessage);
                        return;
                    }
                }
            }
            else if (error_.Control.StartsWith("edOFCustom"))
            {
                for (int iter = 0; iter < edOFCustoms.Length; ++iter)
                {
                    if (error_.Control == string.Format("edOFCustom{0}", (iter + 1)))
                    {
                        edOFCustoms[iter].Focus();
                        ShowBalloon(edOFCustoms[iter], error_.ShortMessage, error_.LongMessage);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Index 0 clears the custom text. A saved filter copies its expression into the box. The
        /// custom entry keeps what the user typed. The custom box and builder button are enabled
        /// only for the custom entry.
        /// </summary>
        private void cbPreBuilt_SelectedIndexChanged(object sender_, EventArgs e_)
        {
            for (int i = 0; i < cbOFPreBuilts.Length; ++i)
            {
                // A null sender means "called from code" and updates every combo; a real sender
                // updates only its own.
                if (sender_ == null || cbOFPreBuilts[i] == (ComboBox)sender_)
                {
                    if (cbOFPreBuilts[i].SelectedIndex == 0)
                    {
                        edOFCustoms[i].Text = "";
                    }
                    else if (cbOFPreBuilts[i].SelectedIndex > 0 && cbOFPreBuilts[i].SelectedIndex < cbOFPreBuilts[i].Items.Count - 1)
                    {
                        // The combo's index is one past the filter's index in Settings.Filters:
                        // SelectedIndex 2 loads Filters[1].
                        edOFCustoms[i].Text = this.Settings.Filters[cbOFPreBuilts[i].SelectedIndex - 1].Expression;
                    }

                    edOFCustoms[i].Enabled = cbOFPreBuilts[i].SelectedIndex == cbOFPreBuilts[i].Items.Count - 1;
                    bnOFCustoms[i].Enabled = cbOFPreBuilts[i].SelectedIndex == cbOFPreBuilts[i].Items.Count - 1;
                    // A real sender matches exactly one combo, so the loop stops once that combo
                    // has been handled.
                    if (sender_ != null)
                        return;
                }
            }
        }

        /// <summary>
        /// Finds the pin whose button was clicked and opens the builder seeded with that pin's
        /// custom text. The text is replaced only when the builder closes with OK, but its window
        /// position is saved either way.
        /// </summary>
        private void bnOFCustom_Click(object sender_, EventArgs e)
        {
            for (int i = 0; i < bnOFCustoms.Length; ++i)
            {
                if (bnOFCustoms[i] == (Button)sender_)
                {
                    MDFilterBuilderForm form = new MDFilterBuilderForm(this.Settings.ResultCodes);
                    form.SetExpression(edOFCustoms[i].Text);

                    this.Settings.SetWindowPos(form, GlobalVerifySettings.eForms.FilterBuilder);

                    if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        edOFCustoms[i].Text = form.GetExpression();
                    }

                    this.Settings.SaveWindowPos(form, GlobalVerifySettings.eForms.FilterBuilder);
                    return;
                }
            }
        }

        private void lkOFResultCode_LinkClicked(object sender_, LinkLabelLinkClickedEventArgs e_)
        {
            // Marks the clicked link as visited before opening the help page through the shell.
            this.lkOFResultCode.Links[this.lkOFResultCode.Links.IndexOf(e_.Link)].Visited = true;
            Process.Start(MDHelpUrlsLoc.ResultsCodesHtm);
        }

        private void msOFPreBuilt_Opening(object sender_, CancelEventArgs e_)
        {
            ComboBox cb = (ComboBox)((ContextMenuStrip)sender_).SourceControl;
            // Delete applies only to a saved filter, so it is disabled on the no-filter entry at
            // index 0 and the custom entry at the last index.
            mmOFPreBuiltDelete.Enabled = (cb.SelectedIndex > 0 && cb.SelectedIndex < cb.Items.Count - 1);
        }

        private void mmOFPreBuiltDelete_Click(object sender_, EventArgs e_)
        {
            // The clicked menu item's owner is the context strip, and the strip's SourceControl is
            // the combo it was opened on.
            ComboBox cb = (ComboBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;

            for (int i = 0; i < cbOFPreBuilts.Length; ++i)
            {
                if (cbOFPreBuilts[i] == cb)
                {
                    // confirm remove...

                    if (MDMessageBox.Show(string.Format(this.GetLocalizedString("gvcOFPreBuiltDelete1"), cbOFPreBuilts[i].Text),
                                          this.GetLocalizedString("gvcOFPreBuiltDelete2"),
                                          MessageBoxButtons.YesNo,
                                          MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        // Answering anything but Yes leaves the loop, and the method then ends
                        // with nothing removed.
                        break;
                    }

                    // SelectedIndex - 1 turns the combo index into the Settings.Filters index. The
                    // rebuild that follows finds this combo's text missing, so it falls back to
                    // custom or no filter, and the null-sender call then refreshes every pin.
                    this.Settings.RemoveFilter(cbOFPreBuilts[i].SelectedIndex - 1);
                    PopulatePreBuiltRules();
                    cbPreBuilt_SelectedIndexChanged(null, null);
                    return;
                }
            }
        }

        /// <summary>
        /// Enables each edit command from the state of the text box the menu was opened on.
        /// </summary>
        private void msOFCustom_Opening(object sender_, CancelEventArgs e_)
        {
            TextBox txt = (TextBox)((ContextMenuStrip)sender_).SourceControl;

            // text editing contexts
            int iSelStart = txt.SelectionStart;
            int iSelLength = txt.SelectionLength;

            // Whitespace-only text cannot be saved as a filter.
            mmOFCustomSaveAs.Enabled = txt.Text.Trim() != "";
            mmOFCustomUndo.Enabled = txt.CanUndo;
            mmOFCustomCut.Enabled = iSelLength != 0;
            mmOFCustomCopy.Enabled = iSelLength != 0;
            mmOFCustomPaste.Enabled = Clipboard.ContainsText();
            mmOFCustomDelete.Enabled = iSelLength != 0;
            // Select All is disabled only when the whole text is already selected. For "abc",
            // start 0 and length 3 disable it. Empty text, with start 0 and length 0, also
            // disables it.
            mmOFCustomSelectAll.Enabled = iSelStart != 0 || iSelLength != txt.Text.Length;
        }

        /// <summary>
        /// Saving runs in three steps: warn if the expression already exists, validate it, then ask
        /// for a name and add it. After adding, every combo is rebuilt and this pin switches to the
        /// new entry.
        /// </summary>
        private void mmOFCustomSaveAs_Click(object sender_, EventArgs e_)
        {
            TextBox cb = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;

            for (int i = 0; i < edOFCustoms.Length; ++i)
            {
                if (edOFCustoms[i] == cb)
                {
                    int result;

                    // check if already exists...
                    if (this.Settings.Filters != null)
                    {
                        // When no expression matches, the loop leaves result equal to
                        // Filters.Length, and that is what the test below checks.
                        for (result = 0; result < this.Settings.Filters.Length; ++result)
                        {
                            // The comparison ignores case and uses the trimmed text, so "a OR b"
                            // and "A or B" count as the same filter.
                            if (string.Compare(this.Settings.Filters[result].Expression, edOFCustoms[i].Text.Trim(), true) == 0)
                            {
                                break;
                            }
                        }

                        // Because of the short-circuit, the question is asked only when a match
                        // was found, and answering No cancels the save.
                        if (result < Settings.Filters.Length &&
                            MDMessageBox.Show(string.Format(this.GetLocalizedString("gvcOFCustomSaveAs1"),
                                                            edOFCustoms[i].Text.Trim(),
                                                            this.Settings.Filters[result].Name),
                                              this.GetLocalizedString("gvcOFCustomSaveAs2"),
                                              MessageBoxButtons.YesNo,
                                              MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                    }


                    // check if valid...
                    try
                    {
                        // The evaluator is built and run only to prove the expression parses
                        // against the result codes; its result is discarded and any exception
                        // counts as invalid.
                        MDBinaryEvaluator evaluator = new MDBinaryEvaluator(edOFCustoms[i].Text.Trim(), this.Settings.ResultCodes);
                        evaluator.InitializeLocalizedResources(typeof(TalriRex.Resources.QuadeVikLoc));
                        evaluator.Evaluate(this.Settings.ResultCodes);
                    }
                    catch (Exception e)
                    {
                        MDMessageBox.Show(string.Format(this.GetLocalizedString("gvcOFCustomSaveAs3"),
                                                        edOFCustoms[i].Text.Trim(),
                                                        e.Message),
                                          this.GetLocalizedString("gvcOFCustomSaveAs4"),
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Error);
                        // Leaves the loop after the error message, so nothing is saved.
                        break;
                    }

                    MDFilterNameForm form = new MDFilterNameForm(this.Settings.Filters);

                    this.Settings.SetWindowPos(form, GlobalVerifySettings.eForms.FilterName);

                    if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        this.Settings.AddFilter(form.GetFilterName().Trim(), edOFCustoms[i].Text.Trim());
                        PopulatePreBuiltRules();
                        // PopulatePreBuiltRules has just restored this combo's old text, so the
                        // new name is assigned afterwards to select the saved entry.
                        cbOFPreBuilts[i].Text = form.GetFilterName().Trim();
                        cbPreBuilt_SelectedIndexChanged(null, null);
                    }

                    this.Settings.SaveWindowPos(form, GlobalVerifySettings.eForms.FilterName);
                    return;
                }
            }
        }

        /// <summary>
        /// Each of these edit handlers acts on the text box that opened the context menu, found
        /// through the item's owner strip.
        /// </summary>
        private void mmOFCustomUndo_Click(object sender_, EventArgs e_)
        {
            ((TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl).Undo();
        }

        private void mmOFCustomCut_Click(object sender_, EventArgs e_)
        {
            ((TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl).Cut();
        }

        private void mmOFCustomCopy_Click(object sender_, EventArgs e_)
        {
            ((TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl).Copy();
        }

        private void mmOFCustomPaste_Click(object sender_, EventArgs e_)
        {
            ((TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl).Paste();
        }

        private void mmOFCustomDelete_Click(object sender_, EventArgs e_)
        {
            ((TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl).Clear();
        }

        private void mmOFCustomSelectAll_Click(object sender_, EventArgs e_)
        {
            ((TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl).SelectAll();
        }

        private void OutputFilterTipsList()
        {
            // Registers one tip for the result-code combo and four per pin, so with four pins the
            // list gains seventeen entries.
            BalloonTipsList.Add(new MDForm.ControlBalloonInfo(cbOFResultCode,
                                                              this.GetLocalizedString("cbOFResultCode"),
                                                              this.GetLocalizedString("cbOFResultCode1")));

            for (int i = 0; i < edOFNames.Length; ++i)
            {
                BalloonTipsList.Add(new MDForm.ControlBalloonInfo(edOFNames[i],
                                                                  this.GetLocalizedString("edOFNames"),
                                                                  this.GetLocalizedString("edOFNames1")));

                BalloonTipsList.Add(new MDForm.ControlBalloonInfo(cbOFPreBuilts[i],
                                                                  this.GetLocalizedString("cbOFPreBuilts"),
                                                                  this.GetLocalizedString("cbOFPreBuilts1")));

                BalloonTipsList.Add(new MDForm.ControlBalloonInfo(edOFCustoms[i],
                                                                  this.GetLocalizedString("edOFCustoms"),
                                                                  this.GetLocalizedString("edOFCustoms1")));

                BalloonTipsList.Add(new MDForm.ControlBalloonInfo(bnOFCustoms[i],
                                                                  this.GetLocalizedString("bnOFCustom"),
                                                                  this.GetLocalizedString("bnOFCustom1")));
            }
        }


        //==================================
        // menu's
        //==================================
        private void mmAdvancedConfiguration_Click(object sender_, EventArgs e_)
        {
            // Settings is passed by reference to the dialog. The window position is saved whatever
            // the dialog returns, while the credit menu, the static state reset and the community
            // labels are updated only on OK.
            AdvancedConfigurationForm form = new AdvancedConfigurationForm(ref this.Settings);

            this.Settings.SetWindowPos(form, GlobalVerifySettings.eForms.AdvancedConfiguration);

            DialogResult dr = form.ShowDialog(this);

            this.Settings.SaveWindowPos(form, GlobalVerifySettings.eForms.AdvancedConfiguration);

            if (dr == DialogResult.OK)
            {
                mmCheckCreditInfo.Visible = this.Settings.OptsUseCredits;

                // need to refresh your data, because of the license or other advanced configurations have changed
                GlobalVerifyData.InitState = true;
                GlobalVerifyData.ReturnVal = null;

                ToggleCommunityLables(false);
            }
        }

        /// <summary>
        /// Checks the menu item matching the current lat/long output type, so at most one of the
        /// five is checked; a type outside the five leaves all unchecked.
        /// </summary>
        private void SetMenuControlData()
        {
            mmLLFTDT_NUMERIC.Checked = (this.Data.OutputLatLongDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NUMERIC);
            mmLLFTDT_R4.Checked = (this.Data.OutputLatLongDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R4);
            mmLLFTDT_R8.Checked = (this.Data.OutputLatLongDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8);
            mmLLFTDT_DECIMAL.Checked = (this.Data.OutputLatLongDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DECIMAL);
            mmLLFTDT_WSTR.Checked = (this.Data.OutputLatLongDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR);

            mmCheckCreditInfo.Visible = this.Settings.OptsUseCredits;
        }

        private void mmCheckCreditInfo_Click(object sender, EventArgs e)
        {
            // A non-empty variable license takes precedence over the stored license when looking
            // up the customer id.
            string license = this.Settings.License;
            if (!string.IsNullOrEmpty(this.Settings.VariableLicense))
            {
                license = this.Settings.VariableLicense;
            }

            int customerId = 0;
            this.Settings.GetCustomerId(license, out customerId);

            // The customer id and records-per-transmission fill the placeholders of the
            // credit-info URL format, together with a fixed comma-separated value.
            Process.Start(string.Format(MDHelpUrlsLoc.NorviraCreditInfoHtm, customerId, this.Settings.RecordsPerTransmission, "2757,2759,2761,2763"));
        }

        /// <summary>
        /// Each of the five type handlers sets the new type, asks Data to convert its numeric
        /// fields to it, and then refreshes the menu checks through SetMenuControlData.
        /// </summary>
        private void mmLLFTDT_NUMERIC_Click(object sender, EventArgs e)
        {
            this.Data.OutputLatLongDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NUMERIC;
            this.Data.ChangeNumericFieldType(this.Data.OutputLatLongDataType);
            SetMenuControlData();
        }

        private void mmLLFTDT_DECIMAL_Click(object sender, EventArgs e)
        {
            this.Data.OutputLatLongDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DECIMAL;
            this.Data.ChangeNumericFieldType(this.Data.OutputLatLongDataType);
            SetMenuControlData();
        }

        private void mmLLFTDT_R4_Click(object sender, EventArgs e)
        {
            this.Data.OutputLatLongDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R4;
            this.Data.ChangeNumericFieldType(this.Data.OutputLatLongDataType);
            SetMenuControlData();
        }

        private void mmLLFTDT_R8_Click(object sender, EventArgs e)
        {
            this.Data.OutputLatLongDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8;
            this.Data.ChangeNumericFieldType(this.Data.OutputLatLongDataType);
            SetMenuControlData();
        }

        private void mmLLFTDT_WSTR_Click(object sender, EventArgs e)
        {
            this.Data.OutputLatLongDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR;
            this.Data.ChangeNumericFieldType(this.Data.OutputLatLongDataType);
            SetMenuControlData();
        }

        private void UpdateRecentlyUsedMenus()
        {
            // Rebuilds both recent-item menus from Settings and wires their items to the click
            // handlers below.
            this.Settings.UpdateRecentlyUsedCfgFileMenu(this.mmRecentCfg, new EventHandler(this.mmRecentCfg_Click));
            this.Settings.UpdateRecentlyUsedDSNSourcesMenu(this.mmRecentDSN, new EventHandler(this.mmRecentDSN_Click));
        }

        private void mmHelpContents_Click(object sender_, EventArgs e_)
        {
            System.Diagnostics.Process.Start(MDHelpUrlsLoc.GlobalVerifyHtm);
        }

        private void mmHelpWebSite_Click(object sender_, EventArgs e_)
        {
            System.Diagnostics.Process.Start(MDHelpUrlsLoc.NorviraDataHtm);
        }

        private void mmHelpAbout_Click(object sender, EventArgs e)
        {
            AboutForm form = new AboutForm(this.Settings);

            this.Settings.SetWindowPos(form, GlobalVerifySettings.eForms.About);

            form.ShowDialog();

            this.Settings.SaveWindowPos(form, GlobalVerifySettings.eForms.About);
        }

        private void cmdSaveCfg_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = this.GetLocalizedString("gvcSaveCfg1");

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Control values are pulled into Data first so the saved file matches what is on
                // screen. A successful save is also added to the recent list.
                this.GetControlData();
                if (this.Data.SaveToXml(dialog.FileName))
                {
                    MDMessageBox.Show(string.Format(this.GetLocalizedString("gvcSaveCfg2"), dialog.FileName),
                                      this.GetLocalizedString("gvcSaveCfg4"),
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Information);

                    this.Settings.AddCfgFile(dialog.FileName);
                    this.UpdateRecentlyUsedMenus();
                }
                else
                {
                    MDMessageBox.Show(string.Format(this.GetLocalizedString("gvcSaveCfg3"), dialog.FileName),
                                      this.GetLocalizedString("gvcSaveCfg4"),
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Error);
                }
            }
        }

        private void cmdOpenCfg_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = this.GetLocalizedString("gvcOpenCfg1");

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Controls are refreshed from Data only when the load succeeds; on failure an
                // error is shown and the controls are not touched.
                if (this.Data.LoadFromXml(dialog.FileName))
                {
                    this.SetControlData();
                    MDMessageBox.Show(string.Format(this.GetLocalizedString("gvcOpenCfg2"), dialog.FileName),
                                      this.GetLocalizedString("gvcOpenCfg5"),
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Information);

                    this.Settings.AddCfgFile(dialog.FileName);
                    this.UpdateRecentlyUsedMenus();
                }
                else
                {
                    MDMessageBox.Show(string.Format(this.GetLocalizedString("gvcOpenCfg3"), dialog.FileName),
                                      this.GetLocalizedString("gvcOpenCfg5"),
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Error);
                }
            }
        }

        private void mmRecentCfg_Click(object sender_, EventArgs e_)
        {
            // A negative position means the sender did not match any item under mmRecentCfg, and
            // nothing happens.
            int pos = this.Settings.GetSelectedMenuPos(sender_, mmRecentCfg);

            if (pos >= 0)
            {
                if (this.Data.LoadFromXml(this.Settings.CfgFiles[pos]))
                {
                    SetControlData();
                    MDMessageBox.Show(string.Format(this.GetLocalizedString("gvcOpenCfg2"), this.Settings.CfgFiles[pos]),
                                      this.GetLocalizedString("gvcOpenCfg5"),
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Information);

                    // A successful open records the path again through AddCfgFile, as a fresh open
                    // does, and the menus are rebuilt.
                    this.Settings.AddCfgFile(this.Settings.CfgFiles[pos]);
                    this.UpdateRecentlyUsedMenus();
                }
                else
                {
                    // When the file cannot be loaded, the user may remove it from the recent list;
                    // answering No keeps the entry.
                    if (MDMessageBox.Show(string.Format(this.GetLocalizedString("gvcOpenCfg4"), this.Settings.CfgFiles[pos]),
                                          this.GetLocalizedString("gvcOpenCfg5"),
                                          MessageBoxButtons.YesNo,
                                          MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.Settings.RemoveCfgFile(pos);
                        this.UpdateRecentlyUsedMenus();
                    }
                }
            }
        }
    }
}
