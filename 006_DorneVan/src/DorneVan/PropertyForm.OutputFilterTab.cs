/*
 * Runs the output filter tab: one result-code field combo plus four filter slots, each made of a
 * pin name box, a pre-built filter combo, a custom expression box and a builder button. Every
 * pre-built combo holds the no-filter entry at index 0, then the saved filters in the order of
 * settings.Filters, then the custom-filter entry last, and all index arithmetic here depends on
 * that layout. The slot arrays must exist before the combos are populated or refreshed. The Set
 * and Get methods copy Data.filter into the controls and back, and SetOutputFilterError brings the
 * control named by a validation error to the front.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using DorneVan;
using TalriRex;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using QuadeVik;
using TalriRex.Resources;

namespace DorneVan
{
    public partial class PropertyForm : MDSSISForm
    {
        /// <summary>
        /// Initialize the output filter controls. 
        /// </summary>
        /// <param name="FieldList"></param>
        private void InitializeOutputFilterControls(List<FieldColumns> FieldList)
        {
            // Only the result code field is handled as a FieldInfo, keyed by the enum name, so
            // SetOutputFilterError can match it by that string.
            FilterObjects = new FieldInfo[1];
            FilterObjects[0] = new FieldInfo(cbOFResultCode, PropertyData.Filtering.eOutputFields.ResultCode.ToString());
            // These four parallel arrays form the slots: index i of each belongs to one slot and
            // matches index i of Data.outputPinNames and the Data.filter arrays.
            edOFNames = new TextBox[] { edOFName1, edOFName2, edOFName3, edOFName4 };
            cbOFPreBuilts = new ComboBox[] { cbOFPreBuilt1, cbOFPreBuilt2, cbOFPreBuilt3, cbOFPreBuilt4 };
            edOFCustoms = new TextBox[] { edOFCustom1, edOFCustom2, edOFCustom3, edOFCustom4 };
            bnOFCustoms = new Button[] { bnOFCustom1, bnOFCustom2, bnOFCustom3, bnOFCustom4 };

            InitializeFieldObjects(FilterObjects, FieldList);
            // Populate must run before the refresh below, because the refresh reads Items.Count to
            // find the custom entry.
            PopulatePreBuiltRules();

            // Every slot is refreshed here.
            cbPreBuilt_SelectedIndexChanged(null, null);
            // These tips must be added here, before the constructor passes BalloonTipsList to
            // SetControlBalloonTips.
            OutputFilterTipsList();
        }

        /// <summary>
        /// Populate the pre built list.
        /// </summary>
        private void PopulatePreBuiltRules()
        {
            for (int i = 0; i < this.cbOFPreBuilts.Length; i++)
            {
                // The current text is kept because Items.Clear drops the selection, so a rebuild
                // after Save As or Delete can reselect the same entry by name.
                string SelectedItem = this.cbOFPreBuilts[i].Text;
                this.cbOFPreBuilts[i].Items.Clear();
                this.cbOFPreBuilts[i].Items.Add(GetLocalizedString("proOFPreBuilts1"));     // proOFPreBuilts1, "<no filter>"

                if (settings.Filters != null)
                {
                    for (int j = 0; j < settings.Filters.Length; j++)
                    {
                        this.cbOFPreBuilts[i].Items.Add(settings.Filters[j].Name);
                    }
                }
                this.cbOFPreBuilts[i].Items.Add(GetLocalizedString("proOFPreBuilts2"));     // proOFPreBuilts2, "<custom filter>"

                this.cbOFPreBuilts[i].Text = SelectedItem;
                // If the old name is gone, a slot that still has expression text falls back to the
                // custom entry; otherwise it falls back to no filter.
                if (this.cbOFPreBuilts[i].SelectedIndex == -1 && this.edOFCustoms[i].Text != "")
                    this.cbOFPreBuilts[i].SelectedIndex = this.cbOFPreBuilts[i].Items.Count - 1;     // Custom Filter
                else if (this.cbOFPreBuilts[i].SelectedIndex == -1)
                    this.cbOFPreBuilts[i].SelectedIndex = 0;    // No filter
            }
        }

        /// <summary>
        /// Set the control data for the output filter.
        /// </summary>
        private void SetOutputFilterControlData()
        {
            // This relies on SetOutputControlData having created a fresh PreOutPutList earlier in
            // SetControlData, since Dictionary.Add throws on a repeated key.
            SetFieldControlData(FilterObjects[0], Data.filter.outputFields[0]);
            if (Data.filter.outputFields[0].FieldName != "")
            {
                PreOutPutList.Add(FilterObjects[0].Control, Data.filter.outputFields[0].FieldName);
            }

            for (int i = 0; i < this.edOFNames.Length; i++)
            {
                edOFNames[i].Text = Data.outputPinNames[i];
                // Setting SelectedIndex fires cbPreBuilt_SelectedIndexChanged, which may rewrite
                // the custom box; that is why the stored custom text is assigned after it.
                if (Data.filter.filterTypes[i] == PropertyData.Filtering.eFilterTypes.NoFilter)
                {
                    cbOFPreBuilts[i].SelectedIndex = 0;
                }
                else if (Data.filter.filterTypes[i] == PropertyData.Filtering.eFilterTypes.CustomFilter)
                {
                    cbOFPreBuilts[i].SelectedIndex = cbOFPreBuilts[i].Items.Count - 1;
                }
                else
                {
                    cbOFPreBuilts[i].Text = Data.filter.preBuiltFilters[i];
                }
                // Restored last so that the saved expression wins over whatever the index change
                // wrote.
                edOFCustoms[i].Text = Data.filter.customFilters[i];
            }
        }

        /// <summary>
        /// Get the control data for the output filter.
        /// </summary>
        private bool GetOutputFilterControlData()
        {
            // PostOutPutList is created by GetControlData or the tab change handler before this
            // runs.
            GetFieldControlData(FilterObjects[0], ref Data.filter.outputFields[0]);
            Data.filter.ResultOutColumnName = Data.filter.outputFields[0].FieldName;
            if (Data.filter.outputFields[0].FieldName != "")
            {
                PostOutPutList.Add(FilterObjects[0].Control, Data.filter.outputFields[0].FieldName);
            }

            for (int i = 0; i < this.edOFNames.Length; i++)
            {
                Data.outputPinNames[i] = edOFNames[i].Text;
                // This is the inverse of the mapping in SetOutputFilterControlData.
                // preBuiltFilters[i] is only written for a saved filter, so the other two cases
                // keep the old name.
                if (cbOFPreBuilts[i].SelectedIndex == 0)
                {
                    Data.filter.filterTypes[i] = PropertyData.Filtering.eFilterTypes.NoFilter;
                }
                else if (cbOFPreBuilts[i].SelectedIndex == cbOFPreBuilts[i].Items.Count - 1)
                {
                    Data.filter.filterTypes[i] = PropertyData.Filtering.eFilterTypes.CustomFilter;
                }
                else
                {
                    Data.filter.preBuiltFilters[i] = cbOFPreBuilts[i].Text;
                    Data.filter.filterTypes[i] = PropertyData.Filtering.eFilterTypes.PreBuiltFilter;
                }
                // Stored for every type; for a saved filter it holds the expression the change
                // handler copied in.
                Data.filter.customFilters[i] = edOFCustoms[i].Text;
            }
            // Always true; no failure path exists.
            return true;
        }

        /// <summary>
        /// Set the error for the output filter tab.
        /// </summary>
        /// <param name="error_"></param>
        private void SetOutputFilterError(MDSSISDataStore.ErrorInfo error_)   
        {
            // Output filter tab is brought to the front
            this.tcTabControl.SelectedIndex = this.tcTabControl.TabPages.IndexOf(this.tpOutputFilter);

            // The result code is matched on the raw control name; no "cb" prefix is stripped,
            // unlike the input tab.
            for (int i = 0; i < this.FilterObjects.Length; i++)
            {
                if (this.FilterObjects[i].Control == error_.Control)
                {
                    // Error control gets the focus
                    this.FilterObjects[i].Field.Focus();
                    // pops up the error's tooltip
                    this.FilterObjects[i].Field.ShowBalloon(error_.ShortMessage, error_.LongMessage);
                    return;
                }
            }
            // Slot names are 1-based, so "edOFName3" maps to index 2. A name with no matching slot
            // leaves only the tab switch done.
            if (error_.Control.StartsWith("edOFName"))
            {
                for (int i = 0; i < this.edOFNames.Length; i++)
                {
                    if (error_.Control == String.Format("edOFName{0}", i + 1))
                    {
                        this.edOFNames[i].Focus();
                        this.ShowBalloon(this.edOFNames[i], error_.ShortMessage, error_.LongMessage);
                        return;
                    }
                }
            }
            if (error_.Control.StartsWith("cbOFPreBuilt"))
            {
                for (int i = 0; i < this.cbOFPreBuilts.Length; i++)
                {
                    if (error_.Control == String.Format("cbOFPreBuilt{0}", i + 1))
                    {
                        this.cbOFPreBuilts[i].Focus();
                        this.ShowBalloon(this.cbOFPreBuilts[i], error_.ShortMessage, error_.LongMessage);
                        return;
                    }
                }
            }
            if (error_.Control.StartsWith("edOFCustom"))
            {
                for (int i = 0; i < this.edOFCustoms.Length; i++)
                {
                    if (error_.Control == String.Format("edOFCustom{0}", i + 1))
                    {
                        this.edOFCustoms[i].Focus();
                        this.ShowBalloon(this.edOFCustoms[i], error_.ShortMessage, error_.LongMessage);
                        return;
                    }
                }
            }
        }

        #region --- Generic PreBuilt Event Handlers ---
        /// <summary>
        /// Event is fired when the OF PreBuilt combo list is selected.
        /// With a null sender the first combo box is updated.
        /// </summary>
        /// <param name="sender_">The control that is calling this event.</param>
        /// <param name="e_"></param>
        private void cbPreBuilt_SelectedIndexChanged(object sender_, EventArgs e_)
        {
            // A null sender updates every slot.
            for (int i = 0; i < cbOFPreBuilts.Length; i++)
            {
                // Slots are matched by reference. A real sender stops at its own slot, while a
                // null sender refreshes all four.
                if (sender_ == null || cbOFPreBuilts[i] == sender_)
                {
                    // Index k between the ends loads settings.Filters[k - 1], so index 2 shows
                    // Filters[1]. The custom entry leaves the box text untouched so the user's
                    // typing survives.
                    if (cbOFPreBuilts[i].SelectedIndex == 0)
                    {
                        // No filter
                        edOFCustoms[i].Text = "";
                    }
                    else if (cbOFPreBuilts[i].SelectedIndex > 0 &&
                        cbOFPreBuilts[i].SelectedIndex < cbOFPreBuilts[i].Items.Count - 1)
                    {
                        // This is a saved filter, use the selected
                        // filter's expression in the <edOF#> textbox.
                        edOFCustoms[i].Text =
                            settings.Filters[cbOFPreBuilts[i].SelectedIndex - 1].Expression;
                    }

                    // Only the custom entry makes the expression box and builder button editable;
                    // saved filters are shown read-only.
                    edOFCustoms[i].Enabled =
                        cbOFPreBuilts[i].SelectedIndex == cbOFPreBuilts[i].Items.Count - 1;
                    bnOFCustoms[i].Enabled =
                        cbOFPreBuilts[i].SelectedIndex == cbOFPreBuilts[i].Items.Count - 1;

                    // A combo's own event stops after its slot.
                    if (sender_ != null)
                        break;
                }
            }
        }

        /// <summary>
        /// Event handler for <Custom#> buttons.
        /// </summary>
        /// <param name="sender_"></param>
        /// <param name="e"></param>
        private void bnOFCustom_Click(object sender_, EventArgs e)
        {
            // The slot is found by button reference so one handler serves all four buttons.
            for (int i = 0; i < bnOFCustoms.Length; i++)
            {
                if (bnOFCustoms[i] == sender_)
                {
                    MDFilterBuilderForm frm = new MDFilterBuilderForm(settings.ResultCodes);

                    // The builder starts from the current text, and its result is written back
                    // only on OK.
                    frm.SetExpression(edOFCustoms[i].Text);
                    settings.SetWindowPos(frm, PropertySettings.eForms.FilterBuilder);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        edOFCustoms[i].Text = frm.GetExpression();
                    }
                    // The window position is saved whether the dialog was accepted or not.
                    settings.SaveWindowPos(frm, PropertySettings.eForms.FilterBuilder);
                    return;
                }
            }
        }
        #endregion

        /// <summary>
        /// Display the results code page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lkResultCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The clicked link is marked visited before the results code page opens through the
            // shell.
            lkResultCode.Links[lkResultCode.Links.IndexOf(e.Link)].Visited = true;
            Process.Start(MDHelpUrlsLoc.PropertyResultsCodesHtm);
        }

        /// <summary>
        /// Collect a list of all output filter tooltips to be
        /// added to the <Tips> tooltip collection.
        /// </summary>
        private void OutputFilterTipsList()
        {
            // One tip for the result combo plus four per slot gives 17 entries. All slots share
            // the same tip texts.
            this.BalloonTipsList.Add(new MDForm.ControlBalloonInfo(cbOFResultCode,
                GetLocalizedString("cbOFResultCode"), GetLocalizedString("cbOFResultCode1")));

            for (int i = 0; i < this.edOFNames.Length; i++)
            {
                this.BalloonTipsList.Add(new MDForm.ControlBalloonInfo(edOFNames[i],
                    GetLocalizedString("edOFNames"), GetLocalizedString("edOFNames1")));
                this.BalloonTipsList.Add(new MDForm.ControlBalloonInfo(cbOFPreBuilts[i],
                    GetLocalizedString("cbOFPreBuilts"), GetLocalizedString("cbOFPreBuilts1")));
                this.BalloonTipsList.Add(new MDForm.ControlBalloonInfo(edOFCustoms[i],
                     GetLocalizedString("edOFCustoms"), GetLocalizedString("edOFCustoms1")));
                this.BalloonTipsList.Add(new MDForm.ControlBalloonInfo(bnOFCustoms[i],
                    GetLocalizedString("bnOFCustom"), GetLocalizedString("bnOFCustom1")));
            }
        }
    }
}
