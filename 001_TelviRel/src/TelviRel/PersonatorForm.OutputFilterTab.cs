/*
 * Moves the Output Filter tab's settings into Data.Filter and Data.OutputPinNames and keeps the
 * tab's controls consistent. The result-code field sits in FilterObjects[0]. Each output row is
 * spread over the parallel arrays edOFNames, cbOFPreBuilts, edOFCustoms and bnOFCustoms, which
 * share an index. A prebuilt combo holds "no filter" first, Settings.Filters entries in between
 * and a custom entry last, and cbPreBuilt_SelectedIndexChanged uses that layout to fill or clear
 * each row's custom text. Community mode locks most of the tab.
 */
using System;
using System.Windows.Forms;

using QuadeVik;

namespace TelviRel
{
    public partial class PersonatorForm : MDSSISForm
    {
        #region Global vars for Output Filter

        #endregion

        /// <summary>
        /// Returns true on every path. The loop runs over edOFNames and indexes the other row
        /// arrays with the same i, so those arrays must be at least as long.
        /// </summary>
        private bool GetOutputFilterControlData()
        {
            GetFieldControlData(FilterObjects[0], ref Data.Filter.OutputFields[0]);

            Data.Filter.ResultOutColumnName = Data.Filter.OutputFields[0].FieldName;

            // The result column is added to PostOutPutList, keyed by the control name, only when a
            // column name was entered.
            if (this.Data.Filter.OutputFields[0].FieldName != "")
            {
                PostOutPutList.Add(FilterObjects[0].Control, Data.Filter.OutputFields[0].FieldName);
            }

            for (int i = 0; i < edOFNames.Length; i++)
            {
                Data.OutputPinNames[i] = edOFNames[i].Text;
                // Index 0 means no filter and the last index a custom filter. Any other index stores
                // the combo text as a prebuilt filter name.
                if (cbOFPreBuilts[i].SelectedIndex == 0)
                {
                    Data.Filter.FilterTypes[i] = PersonatorData.Filtering.eFilterTypes.NoFilter;
                }
                else if (cbOFPreBuilts[i].SelectedIndex == cbOFPreBuilts[i].Items.Count - 1)
                {
                    Data.Filter.FilterTypes[i] = PersonatorData.Filtering.eFilterTypes.CustomFilter;
                }
                else
                {
                    // PreBuiltFilters is written only for a prebuilt choice; other rows keep
                    // whatever entry they already had.
                    Data.Filter.PreBuiltFilters[i] = cbOFPreBuilts[i].Text;
                    Data.Filter.FilterTypes[i] = PersonatorData.Filtering.eFilterTypes.PreBuiltFilter;
                }
                // The custom text is stored for every row: for a prebuilt choice it holds the
                // copied prebuilt expression, and the selection handler clears it for no filter.
                Data.Filter.CustomFilters[i] = edOFCustoms[i].Text;
            }

            return true;
        }

        /// <summary>
        /// Field objects match the error by exact Control name. Row controls use 1-based suffixes,
        /// so "edOFName1" points to edOFNames[0]. If no name matches, only the tab changes.
        /// </summary>
        private void SetOutputFilterError(MDSSISDataStore.ErrorInfo error_)
        {
            this.tcTabControl.SelectedIndex = this.tcTabControl.TabPages.IndexOf(tpOutputFilter);
            for (int i = 0; i < FilterObjects.Length; i++)
            {
                if(FilterObjects[i].Control == error_.Control)
                {
                    FilterObjects[i].Field.Focus();
                    FilterObjects[i].Field.ShowBalloon(error_.ShortMessage, error_.LongMessage);
                    return; 
                }
            }

            if (error_.Control.StartsWith("edOFName"))
            {
                for(int i=0; i<edOFNames.Length; i++)
                {
                    if (error_.Control == string.Format("edOFName{0}", i + 1))
                    {
                        edOFNames[i].Focus();
                        ShowBalloon(edOFNames[i], error_.ShortMessage, error_.LongMessage);
                        return;
                    }
                }
            }

            if (error_.Control.StartsWith("cbOFPreBuilt"))
            {
                for (int i = 0; i < cbOFPreBuilts.Length; i++)
                {
                    if (error_.Control == string.Format("cbOFPreBuilt{0}", i + 1))
                    {
                        cbOFPreBuilts[i].Focus();
                        ShowBalloon(cbOFPreBuilts[i], error_.ShortMessage, error_.LongMessage);
                        return;
                    }
                }
            }

            if (error_.Control.StartsWith("edOFCustom"))
            {
                for (int i = 0; i < edOFCustoms.Length; i++)
                {
                    if (error_.Control == string.Format("edOFCustom{0}", i + 1))
                    {
                        edOFCustoms[i].Focus();
                        ShowBalloon(edOFCustoms[i], error_.ShortMessage, error_.LongMessage);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// A null sender refreshes every row; otherwise only the row owning the sender is updated,
        /// and the loop stops there. A middle index k copies Settings.Filters[k - 1].Expression, so
        /// index 2 shows the second filter's expression. The custom entry leaves the text for the
        /// user, and only that entry enables the edit box and its button.
        /// </summary>
        private void cbPreBuilt_SelectedIndexChanged(object sender_, EventArgs e_)
        {
            for (int i = 0; i < cbOFPreBuilts.Length; i++)
            {
                if (sender_ == null || cbOFPreBuilts[i] == sender_)
                {
                    if (cbOFPreBuilts[i].SelectedIndex == 0)
                    {
                        edOFCustoms[i].Text = "";
                    }
                    else if (cbOFPreBuilts[i].SelectedIndex > 0 && cbOFPreBuilts[i].SelectedIndex < cbOFPreBuilts[i].Items.Count - 1)
                    {
                        edOFCustoms[i].Text = Settings.Filters[cbOFPreBuilts[i].SelectedIndex - 1].Expression;
                    }

                    edOFCustoms[i].Enabled = cbOFPreBuilts[i].SelectedIndex == cbOFPreBuilts[i].Items.Count - 1;
                    bnOFCustoms[i].Enabled = cbOFPreBuilts[i].SelectedIndex == cbOFPreBuilts[i].Items.Count - 1;

                    if (sender_ != null)
                        break;
                }
            }

            // Runs last so that community mode overrides the enabled states just set.
            this.AdjustOutputFilterForCommunityMode();
        }

        /// <summary>
        /// Outside community mode nothing is changed. Inside it, every filter control is disabled,
        /// and then only the first output name box is enabled again.
        /// </summary>
        private void AdjustOutputFilterForCommunityMode()
        {
            if (Settings.IsCommunityMode)
            {
                cbOFResultCode.Enabled = !Settings.IsCommunityMode;
                for (int i = 0; i < edOFNames.Length; i++)
                {
                    edOFNames[i].Enabled = !Settings.IsCommunityMode; 
                    cbOFPreBuilts[i].Enabled = !Settings.IsCommunityMode;
                    edOFCustoms[i].Enabled = !Settings.IsCommunityMode;
                    bnOFCustoms[i].Enabled = !Settings.IsCommunityMode;
                }

                edOFNames[0].Enabled = true;
            }
        }

        /// <summary>
        /// Opens the filter builder for the clicked row, preloaded with that row's expression. The
        /// text is replaced only when the dialog returns OK, while the window position is saved
        /// either way.
        /// </summary>
        private void bnOFCustom_Click(object sender_, EventArgs e)
        {
            for (int i = 0; i < bnOFCustoms.Length; i++)
            {
                if (bnOFCustoms[i] == sender_)
                {
                    MDFilterBuilderForm filterBuilder = new MDFilterBuilderForm(Settings.ResultCodes);
                    filterBuilder.SetExpression(edOFCustoms[i].Text);
                    Settings.SetWindowPos(filterBuilder, PersonatorSettings.eForms.FilterBuilder);
                    if (filterBuilder.ShowDialog() == DialogResult.OK)
                    {
                        edOFCustoms[i].Text = filterBuilder.GetExpression();
                    }
                    Settings.SaveWindowPos(filterBuilder, PersonatorSettings.eForms.FilterBuilder);

                    return;
                }
            }
        }

        private void lkOFResultCode_LinkClicked(object sender_, LinkLabelLinkClickedEventArgs e_)
        {
            // Marks the clicked link as visited before opening the result-codes help page.
            lkOFResultCode.Links[lkOFResultCode.Links.IndexOf(e_.Link)].Visited = true;
            this.LaunchLinkClicked(MDHelpUrlsLoc.ResultsCodesHtm);
        }

        /// <summary>
        /// Every row registers the same four localized tip keys, so all rows show the same help
        /// text.
        /// </summary>
        private void OutputFilterTipsList()
        {
            this.BalloonTipsList.Add(new MDForm.ControlBalloonInfo(this.cbOFResultCode, this.GetLocalizedString("cbOFResultCode"), this.GetLocalizedString("cbOFResultCode1")));
            for (int i = 0; i < edOFNames.Length; i++)
            {
                BalloonTipsList.Add(new MDForm.ControlBalloonInfo(edOFNames[i], GetLocalizedString("edOFNames"), GetLocalizedString("edOFNames1")));
                BalloonTipsList.Add(new MDForm.ControlBalloonInfo(cbOFPreBuilts[i], GetLocalizedString("cbOFPreBuilts"), GetLocalizedString("cbOFPreBuilts1")));
                BalloonTipsList.Add(new MDForm.ControlBalloonInfo(edOFCustoms[i], GetLocalizedString("edOFCustoms"), GetLocalizedString("edOFCustoms1")));
                BalloonTipsList.Add(new MDForm.ControlBalloonInfo(bnOFCustoms[i], GetLocalizedString("bnOFCustom"), GetLocalizedString("bnOFCustom1")));
            }
        }
    }
}
