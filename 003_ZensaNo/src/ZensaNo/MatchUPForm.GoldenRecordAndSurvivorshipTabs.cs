/*
 * Runs the Golden Record and Survivorship tabs of the MatchUP editor form. Golden-record grid rows
 * map through GRAlgorithmOrder to algorithms: double-clicks either toggle an algorithm's enabled
 * flag or open its settings dialog, and then refresh that row's summary text. The Survivorship tab
 * switches between an advanced survivorship grid and a simple pass-through checkbox grid. Both
 * grids are built from Data.Survivor.Columns, and survivorship grid row i stays paired with
 * Columns[i]. The flags SrvSurvivorshipChanging and SrvAllNoneChanging are set around code-driven
 * control changes so that the matching handlers skip the change instead of prompting or converting
 * data again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZensaNo
{
    public partial class MatchUPForm : QuadeVik.MDSSISForm
    {
        /// <summary>
        /// Column 1 is the enabled checkbox and column 3 is the settings summary. The row index is
        /// turned into an algorithm through GRAlgorithmOrder, and that enum's int value indexes
        /// GRAlgorithmEnabled. For example, if GRAlgorithmOrder[0] is MostComplete, then row 0
        /// reads and writes GRAlgorithmEnabled[(int)MostComplete].
        /// </summary>
        private void dgGoldenRecord_CellDoubleClick(object sender_, DataGridViewCellEventArgs e_)
        {
            // A RowIndex of -1 means the header row was double-clicked, so it is ignored.
            if(e_.RowIndex < 0)
            {
                return;
            }

            if(e_.RowIndex >= 0 && e_.RowIndex < dgGoldenRecord.RowCount && e_.ColumnIndex == 1)
            {
                // Changing algorithms is only allowed in the Full edition; other editions get an
                // explanatory dialog, and Data is not touched.
                if(Settings.MatchUPVersion != MatchUPSettings.eMatchUPVersion.Full)
                {
                    UnavailableFeatureForm unavailableFeatureForm = new UnavailableFeatureForm(Settings.MatchUPVersion);
                    unavailableFeatureForm.ShowDialog();
                }
                else
                {
                    // EditedFormattedValue is read because the checkbox's pending state may not
                    // yet be committed to Value when this event fires.
                    Data.MatchUP.GRAlgorithmEnabled[(int)Data.MatchUP.GRAlgorithmOrder[e_.RowIndex]] = (bool)dgGoldenRecord.Rows[e_.RowIndex].Cells[1].EditedFormattedValue;
                    // Cells 2 and 3 are greyed out while the algorithm is disabled, and shown in
                    // normal text while it is enabled.
                    dgGoldenRecord.Rows[e_.RowIndex].Cells[2].Style.ForeColor = Data.MatchUP.GRAlgorithmEnabled[(int)Data.MatchUP.GRAlgorithmOrder[e_.RowIndex]] ? SystemColors.WindowText : SystemColors.GrayText;
                    dgGoldenRecord.Rows[e_.RowIndex].Cells[3].Style.ForeColor = Data.MatchUP.GRAlgorithmEnabled[(int)Data.MatchUP.GRAlgorithmOrder[e_.RowIndex]] ? SystemColors.WindowText : SystemColors.GrayText;
                }
            }
            else if(e_.RowIndex < dgGoldenRecord.RowCount && e_.ColumnIndex == 3)
            {
                // Opening an algorithm's settings is also limited to the Full edition, and the
                // method returns before any prompt is shown.
                if(Settings.MatchUPVersion != MatchUPSettings.eMatchUPVersion.Full)
                {
                    UnavailableFeatureForm unavailableFeatureForm = new UnavailableFeatureForm(Settings.MatchUPVersion);
                    unavailableFeatureForm.ShowDialog();
                    return;
                }
                // For a disabled algorithm, the user must agree to enable it before its settings
                // open. Answering No leaves both the grid and Data unchanged.
                if((bool)dgGoldenRecord.Rows[e_.RowIndex].Cells[1].Value == false)
                {
                    if(QuadeVik.MDMessageBox.Show(string.Format("You have not enabled the {0} algorithm and cannot change settings until you do so.\n\nWould you like to enable {0} now?", GRAlgorithms[(int)Data.MatchUP.GRAlgorithmOrder[e_.RowIndex]]), "Algorithm Not Enabled", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                    // The data flag, the checkbox cell and both text colours are all updated here,
                    // so they match what a checkbox toggle would produce.
                    Data.MatchUP.GRAlgorithmEnabled[(int)Data.MatchUP.GRAlgorithmOrder[e_.RowIndex]] = true;
                    dgGoldenRecord.Rows[e_.RowIndex].Cells[1].Value = true;
                    dgGoldenRecord.Rows[e_.RowIndex].Cells[2].Style.ForeColor = SystemColors.WindowText;
                    dgGoldenRecord.Rows[e_.RowIndex].Cells[3].Style.ForeColor = SystemColors.WindowText;
                }
                // Each algorithm opens its own dialog; an enum value outside these four cases
                // opens nothing.
                switch(Data.MatchUP.GRAlgorithmOrder[e_.RowIndex])
                {
                    case MatchUPData.MatchUPObject.eGRAlgorithm.LastUpdated:
                    GRLastUpdatedForm();
                    break;

                    case MatchUPData.MatchUPObject.eGRAlgorithm.MostComplete:
                    GRMostCompleteForm();
                    break;

                    case MatchUPData.MatchUPObject.eGRAlgorithm.QualityScore:
                    GRDataQualityScoreForm();
                    break;

                    case MatchUPData.MatchUPObject.eGRAlgorithm.CustomExpression:
                    GRCustomExpressionForm();
                    break;
                }
                // The summary is rebuilt from Data after the dialog closes, whether or not
                // anything was changed.
                dgGoldenRecord.Rows[e_.RowIndex].Cells[3].Value = GRSettingsString(Data.MatchUP.GRAlgorithmOrder[e_.RowIndex]);
            }
        }

        /// <summary>
        /// This dialog and the two that follow are given Data and the virtual input columns of the
        /// input at SourcePin. Their window position is restored before the modal dialog opens and
        /// saved after it closes.
        /// </summary>
        private void GRLastUpdatedForm()
        {
            Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumnCollection100 virtualColumns = ComponentMetaData.InputCollection[SourcePin].GetVirtualInput().VirtualInputColumnCollection;
            GRLastUpdatedForm grLastUpdatedForm = new GRLastUpdatedForm(Data, virtualColumns);
            Settings.SetWindowPos(grLastUpdatedForm, MatchUPSettings.eForms.GRLastUpdated);
            grLastUpdatedForm.ShowDialog();
            Settings.SaveWindowPos(grLastUpdatedForm, MatchUPSettings.eForms.GRLastUpdated);
        }

        private void GRMostCompleteForm()
        {
            Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumnCollection100 virtualColumns = ComponentMetaData.InputCollection[SourcePin].GetVirtualInput().VirtualInputColumnCollection;
            GRMostCompleteForm grMostCompleteForm = new GRMostCompleteForm(Data, virtualColumns);
            Settings.SetWindowPos(grMostCompleteForm, MatchUPSettings.eForms.GRMostComplete);
            grMostCompleteForm.ShowDialog();
            Settings.SaveWindowPos(grMostCompleteForm, MatchUPSettings.eForms.GRMostComplete);
        }

        private void GRDataQualityScoreForm()
        {
            Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumnCollection100 virtualColumns = ComponentMetaData.InputCollection[SourcePin].GetVirtualInput().VirtualInputColumnCollection;
            GRDataQuality grDataQuality = new GRDataQuality(Data, virtualColumns);
            Settings.SetWindowPos(grDataQuality, MatchUPSettings.eForms.GRDataQualityScore);
            grDataQuality.ShowDialog();
            Settings.SaveWindowPos(grDataQuality, MatchUPSettings.eForms.GRDataQualityScore);
        }

        private void GRCustomExpressionForm()
        {
            // The expression builder is seeded with the current custom expression and sort order,
            // and uses the Order option.
            QuadeVik.MDExpressionBuilderForm expressionBuilderForm = new QuadeVik.MDExpressionBuilderForm(Settings.GoldenRecordExpressions, QuadeVik.MDExpressionBuilderForm.eOptions.Order);
            expressionBuilderForm.SetExpression(Data.MatchUP.GRCustomExpression);
            expressionBuilderForm.SetOrder(Data.MatchUP.GRCustomOrder);
            expressionBuilderForm.SetHelpURL(QuadeVik.MDHelpUrlsLoc.MatchUpOptionsHtm);
            Settings.SetWindowPos(expressionBuilderForm, MatchUPSettings.eForms.ExpressionBuilder);
            // Only OK writes the expression and order back; if the dialog is cancelled, Data keeps
            // its earlier values.
            if(expressionBuilderForm.ShowDialog() == DialogResult.OK)
            {
                Data.MatchUP.GRCustomExpression = (MatchUPEvaluator)expressionBuilderForm.GetExpression();
                Data.MatchUP.GRCustomOrder = expressionBuilderForm.GetOrder();
            }
            Settings.SaveWindowPos(expressionBuilderForm, MatchUPSettings.eForms.ExpressionBuilder);
        }

        /// <summary>
        /// Builds the text shown in column 3 of the golden-record grid from the current settings of
        /// the given algorithm.
        /// </summary>
        private string GRSettingsString(MatchUPData.MatchUPObject.eGRAlgorithm algorithm_)
        {
            string txt = "";
            switch(algorithm_)
            {
                case MatchUPData.MatchUPObject.eGRAlgorithm.LastUpdated:
                // An Ascending order with the column "ModDate" gives "Earliest ModDate"; any other
                // order gives "Latest ModDate".
                return string.Format("{0} {1}", Data.MatchUP.GRLastUpdatedOrder == MatchUPData.MatchUPObject.eGRSortOrder.Ascending ? "Earliest" : "Latest", Data.MatchUP.GRLastUpdatedColumn);

                case MatchUPData.MatchUPObject.eGRAlgorithm.MostComplete:
                // Joins the columns with ", ". For example, ["A","B"] gives "A, B", and an empty
                // array gives "".
                for(int i = 0; i < Data.MatchUP.GRMostCompleteColumns.Length; i++)
                {
                    txt += string.Format("{0}{1}", i > 0 ? ", " : "", Data.MatchUP.GRMostCompleteColumns[i]);
                }
                return txt;

                case MatchUPData.MatchUPObject.eGRAlgorithm.QualityScore:
                // Each enabled rule, in GRDataQualityRulesOrder sequence, is appended with a
                // trailing ", ". For example, "Score: Rule1, Rule2, " is trimmed to "Score: Rule1,
                // Rule2".
                txt = string.Format("{0}: ", Data.MatchUP.GRDataQualityColumn);
                for(int i = 0; i < Data.MatchUP.GRDataQualityRulesOrder.Length; i++)
                {
                    if(Data.MatchUP.GRDataQualityRulesEnabled[(int)Data.MatchUP.GRDataQualityRulesOrder[i]])
                    {
                        txt += string.Format("{0}, ", Data.MatchUP.GRDataQualityRulesOrder[i].ToString());
                    }
                }
                // The last two characters are cut off. If no rule is enabled, this removes the ":
                // " after the column name instead.
                txt = txt.Substring(0, txt.Length - 2);
                return txt;

                case MatchUPData.MatchUPObject.eGRAlgorithm.CustomExpression:
                // An Ascending order shows "Lowest" and any other order shows "Highest", followed
                // by the expression text.
                return string.Format("{0} {1}", Data.MatchUP.GRCustomOrder == QuadeVik.MDExpressionBuilderForm.eOrder.Ascending ? "Lowest" : "Highest", Data.MatchUP.GRCustomExpression.Expression);

                default:
                return "";
            }
        }

        /// <summary>
        /// Control changes go through Invoke. Every
        /// column gets a survivorship row, but only columns that exist in the upstream input get a
        /// pass-through row.
        /// </summary>
        private void InitializeSurvivorshipControls(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumnCollection100 virtualColumns_)
        {
            // Rows are added in Columns order, which keeps survivorship grid row i paired with
            // Columns[i]; pass-through rows are matched later by name instead.
            foreach(MatchUPData.Survivorship.Column column in Data.Survivor.Columns)
            {
                AddSurvivorshipRow(column);
                if(IsVirtualColumn(column.Name, virtualColumns_))
                {
                    AddPassThroughRow(column);
                }
            }
            // Centres the all/none checkbox over the header cell of the first pass-through column.
            // For example, a column 40 wide and a checkbox 14 wide give an offset of 13 past the
            // grid's left edge plus half its margin.
            this.Invoke(new MyAction(() => { cbSrvCheckAllNone.Location = new Point(dgSrvPassThrough.Left + (dgSrvPassThrough.Margin.Size.Width / 2) + ((dgSrvPassThrough.Columns[0].Width - cbSrvCheckAllNone.Width) / 2),
                                                                                       dgSrvPassThrough.Top + (dgSrvPassThrough.Margin.Size.Height / 2) + ((dgSrvPassThrough.ColumnHeadersHeight - cbSrvCheckAllNone.Height) / 2)); }));
            // The flag keeps cbSrvCheckAllNone_CheckStateChanged from treating this code-driven
            // state change as a user click.
            this.Invoke(new MyAction(() => { SrvAllNoneChanging = true; cbSrvCheckAllNone.CheckState = DeterminePassThroughCheckBoxState(dgSrvPassThrough); SrvAllNoneChanging = false; }));

            // The flag stops rbSrvSurvivorship_CheckedChanged from prompting or converting data
            // while the saved mode is being shown.
            this.Invoke(new MyAction(() => { SrvSurvivorshipChanging = true; rbSrvSurvivorship.Checked = Data.Survivor.UseSurvivorship; rbSrvPassThrough.Checked = !Data.Survivor.UseSurvivorship; SrvSurvivorshipChanging = false; }));
            // Only the grid for the current mode is visible; the all/none checkbox follows
            // pass-through mode, and the add and remove buttons follow survivorship mode.
            this.Invoke(new MyAction(() => { dgSrvSurvivorship.Visible = Data.Survivor.UseSurvivorship; }));
            this.Invoke(new MyAction(() => { dgSrvPassThrough.Visible = !Data.Survivor.UseSurvivorship; }));
            this.Invoke(new MyAction(() => { cbSrvCheckAllNone.Visible = !Data.Survivor.UseSurvivorship; }));
            this.Invoke(new MyAction(() => { cbSrvCheckAllNone.BringToFront(); }));
            this.Invoke(new MyAction(() => { bnSrvAddColumn.Visible = Data.Survivor.UseSurvivorship; }));
            this.Invoke(new MyAction(() => { bnSrvRemoveColumn.Visible = Data.Survivor.UseSurvivorship; }));
            // Remove is disabled while there are no rows, because bnSrvRemoveColumn_Click needs a
            // current row.
            this.Invoke(new MyAction(() => { bnSrvRemoveColumn.Enabled = dgSrvSurvivorship.Rows.Count > 0; }));
        }

        private void SetSurvivorshipControlData()
        {
            // The flag is cleared and the handler is then called directly. This runs the edition
            // check, ConvertToComplexSurvivorship and the grid rebuild even if no CheckedChanged
            // event fires.
            if(Data.Survivor.UseSurvivorship)
            {
                SrvSurvivorshipChanging = false;
                rbSrvSurvivorship.Checked = true;
                rbSrvSurvivorship_CheckedChanged(rbSrvSurvivorship, null);
            }
        }

        private void GetSurvivorshipControlData()
        {
            // Writes the selected mode back to Data, and then has the survivorship data refresh
            // its stack expressions.
            Data.Survivor.UseSurvivorship = rbSrvSurvivorship.Checked;
            Data.Survivor.UpdateStackExpressions();
        }

        public void SurvivorshipTabClicked()
        {
            // Refreshes the pass-through usages each time the tab is clicked.
            UpdatePassThroughUsages();
        }

        /// <summary>
        /// Builds cells in grid column order: name, consolidation combo, source summary,
        /// prioritization summary, and a "..." button. Column 4 is handled by
        /// dgSrvSurvivorship_CellContentClick.
        /// </summary>
        private void AddSurvivorshipRow(MatchUPData.Survivorship.Column survivorshipColumn)
        {
            int colPos;
            var vals = Enum.GetValues(typeof(MatchUPData.Survivorship.eConsolidation));
            DataGridViewRow dgRow = new DataGridViewRow();
            colPos = dgRow.Cells.Add(new DataGridViewTextBoxCell());
            dgRow.Cells[colPos].Value = survivorshipColumn.Name;
            colPos = dgRow.Cells.Add(new DataGridViewComboBoxCell());
            // The combo offers the display name of each eConsolidation value. The value set below
            // must be one of these names, and dgSrvSurvivorship_CellValueChanged parses it back
            // with ParseConsolidationName.
            for(int i = 0; i < vals.Length; i++)
            {
                ((DataGridViewComboBoxCell)dgRow.Cells[colPos]).Items.Add(MatchUPData.Survivorship.ConsolidationName((MatchUPData.Survivorship.eConsolidation)vals.GetValue(i)));
            }
            dgRow.Cells[colPos].Value = MatchUPData.Survivorship.ConsolidationName(survivorshipColumn.Consolidation);
            colPos = dgRow.Cells.Add(new DataGridViewTextBoxCell());
            dgRow.Cells[colPos].Value = SurvivorshipSourceSettingsString(survivorshipColumn);
            colPos = dgRow.Cells.Add(new DataGridViewTextBoxCell());
            dgRow.Cells[colPos].Value = SurvivorshipPrioritizationSettingString(survivorshipColumn);
            colPos = dgRow.Cells.Add(new DataGridViewButtonCell());
            dgRow.Cells[colPos].Value = "...";
            // The row is built first and then added through Invoke, so the grid change runs on the
            // control's thread.
            this.Invoke(new MyAction(() => { dgSrvSurvivorship.Rows.Add(dgRow); }));
        }

        /// <summary>
        /// Builds seven cells: output checkbox, name, an empty cell, data type, length, precision
        /// and scale. The name cell is the key later used for a case-insensitive lookup in Columns.
        /// </summary>
        private void AddPassThroughRow(MatchUPData.Survivorship.Column survivorshipColumn)
        {
            DataGridViewRow dgRow = new DataGridViewRow();
            int colPos = dgRow.Cells.Add(new QuadeVik.MDDataGridViewCheckBoxCell());
            dgRow.Cells[colPos].Value = survivorshipColumn.Output;
            colPos = dgRow.Cells.Add(new DataGridViewTextBoxCell());
            dgRow.Cells[colPos].Value = survivorshipColumn.Name;
            colPos = dgRow.Cells.Add(new DataGridViewTextBoxCell());
            dgRow.Cells[colPos].Value = "";
            colPos = dgRow.Cells.Add(new DataGridViewTextBoxCell());
            dgRow.Cells[colPos].Value = survivorshipColumn.DataType.ToString();
            colPos = dgRow.Cells.Add(new DataGridViewTextBoxCell());
            dgRow.Cells[colPos].Value = survivorshipColumn.Length.ToString();
            colPos = dgRow.Cells.Add(new DataGridViewTextBoxCell());
            dgRow.Cells[colPos].Value = survivorshipColumn.Precision.ToString();
            colPos = dgRow.Cells.Add(new DataGridViewTextBoxCell());
            dgRow.Cells[colPos].Value = survivorshipColumn.Scale.ToString();
            this.Invoke(new MyAction(() => { dgSrvPassThrough.Rows.Add(dgRow); }));
        }

        /// <summary>
        /// Handles both radio buttons, telling them apart by sender. The flag blocks the nested
        /// events raised when this code flips Checked itself.
        /// </summary>
        private void rbSrvSurvivorship_CheckedChanged(object sender_, EventArgs e_)
        {
            if(!SrvSurvivorshipChanging)
            {
                SrvSurvivorshipChanging = true;

                // Switching to pass-through throws away the advanced settings, so the user must
                // confirm. Answering No puts the radio buttons back, and the flag keeps that from
                // running the handler again.
                if(sender_ == rbSrvPassThrough && rbSrvPassThrough.Checked)
                {
                    if(QuadeVik.MDMessageBox.Show("If you switch to 'Simple PassThrough', you will lose any Advanced Survivorship settings that you may have set\n\nAre you sure you want to do this?", "Switch to Simple Pass-Through", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        rbSrvSurvivorship.Checked = true;
                        rbSrvPassThrough.Checked = false;
                    }
                    else
                    {
                        // After conversion, the pass-through grid is rebuilt from every column.
                        // Unlike initialization, it is not filtered by IsVirtualColumn.
                        Data.Survivor.ConvertToSimplePassThrough(ComponentMetaData);

                        dgSrvPassThrough.Rows.Clear();
                        foreach(MatchUPData.Survivorship.Column column in Data.Survivor.Columns)
                        {
                            AddPassThroughRow(column);
                        }

                        UpdatePassThroughUsages();

                        dgSrvSurvivorship.Visible = false;
                        dgSrvPassThrough.Visible = true;
                        cbSrvCheckAllNone.Visible = true;
                        cbSrvCheckAllNone.BringToFront();
                        bnSrvAddColumn.Visible = false;
                        bnSrvRemoveColumn.Visible = false;

                        // The all/none state is recomputed while its flag is set, so the new state
                        // does not toggle every row.
                        SrvAllNoneChanging = true;
                        cbSrvCheckAllNone.CheckState = DeterminePassThroughCheckBoxState(dgSrvPassThrough);
                        SrvAllNoneChanging = false;
                    }
                }
                else if(sender_ == rbSrvSurvivorship && rbSrvSurvivorship.Checked)
                {
                    // Advanced survivorship needs the Full edition; otherwise pass-through is
                    // selected again and Data stays as it was.
                    if(Settings.MatchUPVersion != MatchUPSettings.eMatchUPVersion.Full)
                    {
                        UnavailableFeatureForm unavailableFeature = new UnavailableFeatureForm(Settings.MatchUPVersion);
                        unavailableFeature.ShowDialog();
                        rbSrvSurvivorship.Checked = false;
                        rbSrvPassThrough.Checked = true;
                    }
                    else
                    {
                        // The data is converted first and the grid is then rebuilt row by row from
                        // Columns, so row indexes match list indexes again.
                        Data.Survivor.ConvertToComplexSurvivorship(ComponentMetaData);

                        dgSrvSurvivorship.Rows.Clear();
                        foreach(MatchUPData.Survivorship.Column column in Data.Survivor.Columns)
                        {
                            AddSurvivorshipRow(column);
                        }

                        dgSrvSurvivorship.Visible = true;
                        dgSrvPassThrough.Visible = false;
                        cbSrvCheckAllNone.Visible = false;
                        bnSrvAddColumn.Visible = true;
                        bnSrvRemoveColumn.Visible = true;
                    }

                }
                SrvSurvivorshipChanging = false;
            }
        }

        private void cbSrvCheckAllNone_CheckStateChanged(object sender, EventArgs e)
        {
            if(!SrvAllNoneChanging)
            {
                SrvAllNoneChanging = true;
                // If DeterminePassThroughCheckBoxState reports Checked, every editable box is
                // cleared; any other state sets them. For example, a mixed grid with 2 of 5 boxes
                // checked becomes all checked.
                bool value = DeterminePassThroughCheckBoxState(dgSrvPassThrough) == CheckState.Checked ? false : true;
                for(int row = 0; row < dgSrvPassThrough.Rows.Count; row++)
                {
                    // Read-only rows keep their current value, and their columns' Output is left
                    // unchanged.
                    if(!dgSrvPassThrough.Rows[row].Cells[0].ReadOnly)
                    {
                        dgSrvPassThrough.Rows[row].Cells[0].Value = value;
                        // The column is found by name, since pass-through rows may be a subset
                        // of Data.Survivor.Columns.
                        MatchUPData.Survivorship.Column col = Data.Survivor.Columns.Find(c => string.Compare(c.Name, (string)dgSrvPassThrough.Rows[row].Cells[1].Value, true) == 0);
                        // A row whose name matches no column changes only in the grid.
                        if(col != null)
                        {
                            col.Output = value;
                        }
                    }
                }
                // The checkbox is reset to the computed state of the grid, replacing whatever
                // state the user's click produced.
                cbSrvCheckAllNone.CheckState = DeterminePassThroughCheckBoxState(dgSrvPassThrough);
                SrvAllNoneChanging = false;
            }
        }

        /// <summary>
        /// Retry from NewColumnForm adds the column and reopens the dialog for another one. OK adds
        /// the column and stops, and any other result adds nothing.
        /// </summary>
        private void bnSrvAddColumn_Click(object sender, EventArgs e)
        {
            Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumnCollection100 virtualColumns = ComponentMetaData.InputCollection[SourcePin].GetVirtualInput().VirtualInputColumnCollection;
            NewColumnForm newColumnForm;
            DialogResult result;
            do
            {
                // A new form is created on each pass and given the current Columns, which already
                // include any columns added in earlier passes.
                newColumnForm = new NewColumnForm(Data.Survivor.Columns, virtualColumns, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR);
                Settings.SetWindowPos(newColumnForm, MatchUPSettings.eForms.NewSurvivorship);
                result = newColumnForm.ShowDialog();
                if(result == DialogResult.OK || result == DialogResult.Retry)
                {
                    // The column and its row are both appended at the end, which keeps grid index
                    // and list index the same.
                    Data.Survivor.Columns.Add(newColumnForm.GetColumn());
                    AddSurvivorshipRow(Data.Survivor.Columns[Data.Survivor.Columns.Count - 1]);
                    // The environment service supplies the pipeline task host, whose variables are
                    // added to both expressions next to the upstream virtual columns.
                    Microsoft.SqlServer.Dts.Design.IDtsPipelineEnvironmentService envService = (Microsoft.SqlServer.Dts.Design.IDtsPipelineEnvironmentService)ServiceProvider.GetService(typeof(Microsoft.SqlServer.Dts.Design.IDtsPipelineEnvironmentService));
                    Data.Survivor.Columns[Data.Survivor.Columns.Count - 1].SourceExpression.AddColumns(virtualColumns);
                    Data.Survivor.Columns[Data.Survivor.Columns.Count - 1].SourceExpression.AddVariables(((Microsoft.SqlServer.Dts.Runtime.DtsContainer)envService.PipelineTaskHost).Variables);
                    Data.Survivor.Columns[Data.Survivor.Columns.Count - 1].PrioritizationExpression.AddColumns(virtualColumns);
                    Data.Survivor.Columns[Data.Survivor.Columns.Count - 1].PrioritizationExpression.AddVariables(((Microsoft.SqlServer.Dts.Runtime.DtsContainer)envService.PipelineTaskHost).Variables);

                    // Scrolls so that the newly added last row is visible.
                    dgSrvSurvivorship.FirstDisplayedScrollingRowIndex = dgSrvSurvivorship.RowCount - 1;
                    bnSrvRemoveColumn.Enabled = dgSrvSurvivorship.Rows.Count > 0;
                }
                Settings.SaveWindowPos(newColumnForm, MatchUPSettings.eForms.NewSurvivorship);
            } while(result == DialogResult.Retry);
        }

        private void bnSrvRemoveColumn_Click(object sender, EventArgs e)
        {
            // The current grid row is used as the index into Columns, which depends on the two
            // staying in the same order.
            int row = dgSrvSurvivorship.CurrentRow.Index;
            if(QuadeVik.MDMessageBox.Show(string.Format("Do you really want to remove '{0}'?", Data.Survivor.Columns[row].Name), "Remove Column", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Data.Survivor.Columns.RemoveAt(row);
                dgSrvSurvivorship.Rows.RemoveAt(row);
                // Stack positions and expressions are recalculated after removal, and the summary
                // cells of every remaining row are then rebuilt from the updated columns.
                Data.Survivor.CalculateStackPositions();

                Data.Survivor.UpdateStackExpressions();

                for(int rowIndex = 0; rowIndex < dgSrvSurvivorship.RowCount; rowIndex++)
                {
                    dgSrvSurvivorship.Rows[rowIndex].Cells[2].Value = SurvivorshipSourceSettingsString(Data.Survivor.Columns[rowIndex]);
                    dgSrvSurvivorship.Rows[rowIndex].Cells[3].Value = SurvivorshipPrioritizationSettingString(Data.Survivor.Columns[rowIndex]);
                }
                bnSrvRemoveColumn.Enabled = dgSrvSurvivorship.Rows.Count > 0;
            }
        }

        private void dgSrvSurvivorship_CellContentClick(object sender_, DataGridViewCellEventArgs e_)
        {
            // Column 4 is the "..." button. It opens the column's survivorship settings and then
            // refreshes that row's two summary cells.
            if(e_.RowIndex >= 0 && e_.RowIndex < dgSrvSurvivorship.RowCount && e_.ColumnIndex == 4)
            {
                SurvivorshipForm(Data.Survivor.Columns[e_.RowIndex]);
                dgSrvSurvivorship.Rows[e_.RowIndex].Cells[2].Value = SurvivorshipSourceSettingsString(Data.Survivor.Columns[e_.RowIndex]);
                dgSrvSurvivorship.Rows[e_.RowIndex].Cells[3].Value = SurvivorshipPrioritizationSettingString(Data.Survivor.Columns[e_.RowIndex]);
            }
        }

        private void dgSrvSurvivorship_CellDoubleClick(object sender_, DataGridViewCellEventArgs e_)
        {
            // Double-clicking the name opens NewColumnForm filled with this column. On OK the
            // whole column object is replaced, but only the name cell is refreshed.
            if(e_.RowIndex >= 0 && e_.RowIndex < dgSrvSurvivorship.RowCount && e_.ColumnIndex == 0)
            {
                Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumnCollection100 virtualColumns = null;
                virtualColumns = ComponentMetaData.InputCollection[SourcePin].GetVirtualInput().VirtualInputColumnCollection;
                NewColumnForm newColumnForm = new NewColumnForm(Data.Survivor.Columns, virtualColumns, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR);
                newColumnForm.SetColumn(Data.Survivor.Columns[e_.RowIndex]);
                Settings.SetWindowPos(newColumnForm, MatchUPSettings.eForms.NewSurvivorship);
                if(newColumnForm.ShowDialog() == DialogResult.OK)
                {
                    Data.Survivor.Columns[e_.RowIndex] = newColumnForm.GetColumn();
                    dgSrvSurvivorship.Rows[e_.RowIndex].Cells[0].Value = Data.Survivor.Columns[e_.RowIndex].Name;
                }
                Settings.SaveWindowPos(newColumnForm, MatchUPSettings.eForms.NewSurvivorship);
            }
            else if(e_.RowIndex >= 0 && e_.RowIndex < dgSrvSurvivorship.RowCount)
            {
                // Double-clicking either summary cell does the same as the "..." button.
                if(e_.ColumnIndex == 2 || e_.ColumnIndex == 3)
                {
                    SurvivorshipForm(Data.Survivor.Columns[e_.RowIndex]);
                    dgSrvSurvivorship.Rows[e_.RowIndex].Cells[2].Value = SurvivorshipSourceSettingsString(Data.Survivor.Columns[e_.RowIndex]);
                    dgSrvSurvivorship.Rows[e_.RowIndex].Cells[3].Value = SurvivorshipPrioritizationSettingString(Data.Survivor.Columns[e_.RowIndex]);
                }
            }
        }

        private void dgSurvivorship_CellMouseClick(object sender_, DataGridViewCellMouseEventArgs e_)
        {
            // Starts editing on a single click. For the consolidation column, it also drops the
            // combo list open, so the user can choose with one click.
            if(dgSrvSurvivorship.CurrentCell != null)
            {
                dgSrvSurvivorship.BeginEdit(true);
                if(dgSrvSurvivorship.EditingControl != null && dgSrvSurvivorship.CurrentCell.ColumnIndex == 1)
                {
                    ((ComboBox)dgSrvSurvivorship.EditingControl).DroppedDown = true;
                }
            }
        }//dgSurvivorship_CellMouseClick

        private void dgSrvSurvivorship_CellValueChanged(object sender_, DataGridViewCellEventArgs e_)
        {
            // The bounds check against Columns.Count skips rows that have no matching column. The
            // display name is parsed back to an enum, this row's summaries are rebuilt, stack
            // positions are recalculated, and UpdateSurvivorshipRows then refreshes the grid.
            if(e_.ColumnIndex == 1 && e_.RowIndex >= 0 && e_.RowIndex < Data.Survivor.Columns.Count)
            {
                Data.Survivor.Columns[e_.RowIndex].Consolidation = MatchUPData.Survivorship.ParseConsolidationName(dgSrvSurvivorship.Rows[e_.RowIndex].Cells[1].Value.ToString());
                dgSrvSurvivorship.Rows[e_.RowIndex].Cells[2].Value = SurvivorshipSourceSettingsString(Data.Survivor.Columns[e_.RowIndex]);
                dgSrvSurvivorship.Rows[e_.RowIndex].Cells[3].Value = SurvivorshipPrioritizationSettingString(Data.Survivor.Columns[e_.RowIndex]);
                Data.Survivor.CalculateStackPositions();

                UpdateSurvivorshipRows();
            }
        }

        private void dgSrvSurvivorship_MouseDown(object sender_, MouseEventArgs e_)
        {
            // Stores the pressed row and a drag-threshold rectangle centred on the press point.
            // For example, with a 4x4 DragSize, a press at (100,50) gives a rectangle starting at
            // (98,48). A RowIndex of -1 sets Rectangle.Empty, which turns off dragging.
            dragFromIndex = dgSrvSurvivorship.HitTest(e_.X, e_.Y).RowIndex;
            if(dragFromIndex != -1)
            {
                Size dragSize = SystemInformation.DragSize;
                dragFromRect = new Rectangle(new Point(e_.X - dragSize.Width / 2, e_.Y - dragSize.Height / 2), dragSize);
            }
            else
            {
                dragFromRect = Rectangle.Empty;
            }
        }

        private void dgSrvSurvivorship_MouseMove(object sender_, MouseEventArgs e_)
        {
            if((e_.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // A drag starts only while the left button is held and the pointer has left the
                // threshold rectangle, so small jitters during a click start no drag.
                if(dragFromRect != Rectangle.Empty && !dragFromRect.Contains(e_.X, e_.Y))
                {
                    dgSrvSurvivorship.DoDragDrop(dgSrvSurvivorship.Rows[dragFromIndex], DragDropEffects.Move);
                }
            }
        }

        private void dgSrvSurvivorship_DragOver(object sender_, DragEventArgs e_)
        {
            e_.Effect = DragDropEffects.Move;
        }

        private void dgSrvSurvivorship_CellEnter(object sender_, DataGridViewCellEventArgs e_)
        {
            // Drops are accepted only when the current cell is in the name column;
            // dgSrvSurvivorship_DragDrop checks this flag.
            dragContent = false;
            if(dgSrvSurvivorship.CurrentCell != null && dgSrvSurvivorship.CurrentCell.ColumnIndex == 0)
            {
                dragContent = true;
            }
        }

        private void dgSrvSurvivorship_DragDrop(object sender_, DragEventArgs e_)
        {
            if(!dragContent)
            {
                return;
            }

            MatchUPData.Survivorship.Column col = new MatchUPData.Survivorship.Column();
            int colCount = Data.Survivor.Columns.Count;
            if(e_.Effect == DragDropEffects.Move)
            {
                //if the drop target is not the header
                Point clientPoint = dgSrvSurvivorship.PointToClient(new Point(e_.X, e_.Y));
                int dataHitTestRow = dgSrvSurvivorship.HitTest(clientPoint.X, clientPoint.Y).RowIndex;
                // Both the source row and the target row must be valid indexes into Columns;
                // otherwise nothing moves.
                if(dragFromIndex < 0 || dragFromIndex >= colCount || dataHitTestRow < 0 || dataHitTestRow >= colCount)
                {//check for a valid row
                    return;
                }
                col = Data.Survivor.Columns[dragFromIndex];
                // Clearing the flag lets the direct handler call below rebuild the grid; a drop on
                // the same row sets the flag instead, so that call does nothing.
                SrvSurvivorshipChanging = false;
                //insert the item into a different spot
                if(dragFromIndex < dataHitTestRow)
                {//inserting effectively pushes things down by 1, so if we are moving down, we need to move to the row after...
                    // Example: [A,B,C,D,E] with B moved from 1 to 3. Inserting at 4 gives
                    // [A,B,C,D,B,E], and removing at 1 gives [A,C,D,B,E], so B ends up at index 3.
                    Data.Survivor.Columns.Insert(dataHitTestRow + 1, col);
                    Data.Survivor.Columns.RemoveAt(dragFromIndex);
                }
                else if(dragFromIndex > dataHitTestRow)
                {
                    // Example: moving D from 3 to 1 removes it first and then inserts it, giving
                    // [A,D,B,C,E].
                    Data.Survivor.Columns.RemoveAt(dragFromIndex);
                    Data.Survivor.Columns.Insert(dataHitTestRow, col);
                }
                else
                {
                    SrvSurvivorshipChanging = true;
                }
                // Rebuilds the survivorship grid from the reordered Columns through the radio
                // handler. The rebuild happens only if rbSrvSurvivorship is checked, and it also
                // runs the edition check and conversion.
                rbSrvSurvivorship_CheckedChanged(rbSrvSurvivorship, null);
                SrvSurvivorshipChanging = false;
            }
        }

        private void dgSrvPassThrough_CellContentClick(object sender_, DataGridViewCellEventArgs e_)
        {
            // Recomputes the all/none state with its flag set, then copies the pending checkbox
            // state into the matching column's Output. EditedFormattedValue is read because the
            // click has not committed Value yet.
            if(e_.ColumnIndex == 0 && e_.RowIndex >= 0 && e_.RowIndex < dgSrvPassThrough.Rows.Count)
            {
                SrvAllNoneChanging = true;
                cbSrvCheckAllNone.CheckState = DeterminePassThroughCheckBoxState(dgSrvPassThrough);
                SrvAllNoneChanging = false;
                MatchUPData.Survivorship.Column col = Data.Survivor.Columns.Find(c => string.Compare(c.Name, (string)dgSrvPassThrough.Rows[e_.RowIndex].Cells[1].Value, true) == 0);
                if(col != null)
                {
                    col.Output = (bool)dgSrvPassThrough.Rows[e_.RowIndex].Cells[0].EditedFormattedValue;
                }
            }
        }

        private void dgSrvPassThrough_CellContentDoubleClick(object sender_, DataGridViewCellEventArgs e_)
        {
            // Does the same as a single click, so the second click of a fast double-click also
            // updates the all/none state and Output.
            if(e_.ColumnIndex == 0 && e_.RowIndex >= 0 && e_.RowIndex < dgSrvPassThrough.Rows.Count)
            {
                SrvAllNoneChanging = true;
                cbSrvCheckAllNone.CheckState = DeterminePassThroughCheckBoxState(dgSrvPassThrough);
                SrvAllNoneChanging = false;
                MatchUPData.Survivorship.Column col = Data.Survivor.Columns.Find(c => string.Compare(c.Name, (string)dgSrvPassThrough.Rows[e_.RowIndex].Cells[1].Value, true) == 0);
                if(col != null)
                {
                    col.Output = (bool)dgSrvPassThrough.Rows[e_.RowIndex].Cells[0].EditedFormattedValue;
                }
            }
        }
    }
}
