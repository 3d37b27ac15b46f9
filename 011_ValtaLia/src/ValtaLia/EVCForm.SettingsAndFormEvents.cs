/*
 * Handles the settings form's menu and button events: reopening recent .cfg files and database
 * setups, saving to a database or as the default XML file, confirming or cancelling, and opening
 * help for the active tab. Every load path reads stored settings into Data and then pushes them
 * into the controls with SetControlData. Every save path first copies the controls back into Data
 * with GetControlData, so the two sets of per-tab routines must stay in step. Successful loads and
 * saves are passed to the recent lists in Settings and the menus are rebuilt, and failed recent
 * entries can be removed on request. The OK handler validates, lets the user jump to a reported
 * error, applies per-tab corrections, writes the component metadata and persists Settings, while
 * the community-mode helpers rename a fixed set of output slots and blank the rest.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Runtime;
using Connections = Microsoft.SqlServer.Dts.Runtime.Connections;
using DataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType;
using DataObject = System.Windows.Forms.DataObject;
using DragDropEffects = System.Windows.Forms.DragDropEffects;
using DragEventArgs = System.Windows.Forms.DragEventArgs;
using QuadeVik;

namespace ValtaLia
{
	public partial class EVCForm : MDSSISForm
	{
		#region Private Variables


        #endregion
        #region Event Handlers

        /// <summary>
        /// Reopens a .cfg file picked from the recent menu. GetSelectedMenuPos turns the clicked
        /// item into an index into Settings.CfgFiles; a negative index means no match, and then
        /// nothing happens.
        /// </summary>
        private void mmRecentCfg_Click(object sender_, EventArgs e_)
        {
            int iRecentCfg = Settings.GetSelectedMenuPos(sender_, mmRecentCfg);

            if (iRecentCfg >= 0)
            {
                if (Data.LoadFromXml(Settings.CfgFiles[iRecentCfg]) == true)
                {
                    // The controls are refreshed only after a successful load, so a failed load
                    // leaves the form showing its previous values.
                    SetControlData();
                    MDMessageBox.Show(
                        $"{Settings.CfgFiles[iRecentCfg]} successfully loaded.", "Open .cfg File", 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The path is passed back to AddCfgFile after success, and the menus are
                    // redrawn from the updated list.
                    Settings.AddCfgFile(Settings.CfgFiles[iRecentCfg]);
                    UpdateRecentlyUsedMenus();
                }
                else
                {
                    // On failure the entry stays unless the user answers Yes. Removal is by index,
                    // so iRecentCfg must still point at the same entry when RemoveCfgFile runs.
                    DialogResult result = MDMessageBox.Show(string.Format(
                        "{0} could not be loaded. Remove it from the \"Recent .cfg Files\" list?", 
                        Settings.CfgFiles[iRecentCfg]), "Open .cfg File", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        Settings.RemoveCfgFile(iRecentCfg);
                        UpdateRecentlyUsedMenus();
                    }
                }
            }
        }
        /// <summary>
        /// Opens the database setup dialog in save mode (last argument true). The window position
        /// is restored before showing and saved afterwards, whatever the dialog result.
        /// </summary>
        private void cmdSaveDSN_Click(object sender_, EventArgs e_)
        {
            MDDSNSetupSourceForm f = new MDDSNSetupSourceForm(Connections, "", "", true);
            Settings.SetWindowPos(f, EVCSettings.eForms.DSNSource);

            if (f.ShowDialog() == DialogResult.OK)
            {
                // The controls are copied into Data only after OK; without this step the save
                // would write Data as last loaded rather than the user's current edits.
                GetControlData();
                if (Data.SaveToDSN(f.GetConnectionString(), f.GetTable(), f.GetSetupName()))
                {
                    MDMessageBox.Show($"'{f.GetSetupName()}' successfully saved in '{f.GetTable()}'.", 
                        "Save to DSN", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The connection string, table and setup name are recorded as a recent DSN
                    // source only when the save succeeded; a failed save leaves the recent list
                    // untouched.
                    Settings.AddDSNSource(f.GetConnectionString(), f.GetTable(), f.GetSetupName());
                    UpdateRecentlyUsedMenus();
                }
                else
                {
                    MDMessageBox.Show($"Unable to save '{f.GetSetupName()}' in '{f.GetTable()}'.", 
                        "Save to DSN", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }

            Settings.SaveWindowPos(f, EVCSettings.eForms.DSNSource);

        }

        /// <summary>
        /// Same dialog in open mode (last argument false). GetControlData is not called because a
        /// successful load overwrites Data and then refreshes the controls from it.
        /// </summary>
        private void cmdOpenDSN_Click(object sender_, EventArgs e_)
        {
            MDDSNSetupSourceForm f = new MDDSNSetupSourceForm(Connections, "", "", false);
            Settings.SetWindowPos(f, EVCSettings.eForms.DSNSource);
            if (f.ShowDialog() == DialogResult.OK)
            {
                if (Data.LoadFromDSN(f.GetConnectionString(), f.GetTable(), f.GetSetupName()))
                {
                    SetControlData();
                    MDMessageBox.Show($"'{f.GetSetupName()}' successfully loaded from '{f.GetTable()}'.", 
                        "Load from DSN", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Settings.AddDSNSource(f.GetConnectionString(), f.GetTable(), f.GetSetupName());
                    UpdateRecentlyUsedMenus();
                }
                else
                {
                    MDMessageBox.Show($"'{f.GetSetupName()}' could not be loaded from '{f.GetTable()}'.",
                        "Load from DSN", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            Settings.SaveWindowPos(f, EVCSettings.eForms.DSNSource);

        }

        /// <summary>
        /// Reloads a setup picked from the recent DSN menu. The index selects an entry in
        /// Settings.DSNSources, whose ConnectionString, Table and Setup values are passed to
        /// LoadFromDSN.
        /// </summary>
        private void mmRecentDSN_Click(object sender_, EventArgs e_)
        {
            int iRecentDSN = Settings.GetSelectedMenuPos(sender_, mmRecentDSN);

            if (iRecentDSN >= 0)
            {
                if (Data.LoadFromDSN(Settings.DSNSources[iRecentDSN].ConnectionString, 
                    Settings.DSNSources[iRecentDSN].Table, Settings.DSNSources[iRecentDSN].Setup))
                {
                    SetControlData();
                    MDMessageBox.Show(
                        $"'{Settings.DSNSources[iRecentDSN].Setup}' successfully loaded from '{Settings.DSNSources[iRecentDSN].Table}'.",
                        "Load from DSN", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The three values are read from the entry before AddDSNSource runs, so the
                    // call gets this entry's values even if the list changes inside it.
                    Settings.AddDSNSource(Settings.DSNSources[iRecentDSN].ConnectionString, 
                        Settings.DSNSources[iRecentDSN].Table, Settings.DSNSources[iRecentDSN].Setup);
                    UpdateRecentlyUsedMenus();
                }
                else
                {
                    // As with .cfg files, a failed entry is removed by index only when the user
                    // answers Yes.
                    DialogResult result = MDMessageBox.Show(string.Format(
                        "'{0}' could not be loaded from '{1}'. Remove it from the \"Recent DSN Files\" list?", 
                        Settings.DSNSources[iRecentDSN].Setup, Settings.DSNSources[iRecentDSN].Table), "Load from DSN",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        Settings.RemoveDSNSource(iRecentDSN);
                        UpdateRecentlyUsedMenus();
                    }
                }
            }
        }

        /// <summary>
        /// Stores the current control values as the default settings file in the common application
        /// data folder, built by joining the folder path with a fixed relative path.
        /// </summary>
        private void cmdSaveAsDefault_Click(object sender_, EventArgs e_)
        {
            GetControlData();

            if (Data.SaveToXml(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                               "//Norvira DATA/EVC/EVC.SSIS.DefaultSettings.Config"))
            {
                // Only success is reported; when SaveToXml returns false no message is shown.
                MDMessageBox.Show("Default settings saved.", 
                    "Save Default Settings", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Copies every tab's control values into Data, one tab at a time, in tab order.
        /// SetControlData below does the reverse, and the two lists must name the same tabs.
        /// </summary>
        private void GetControlData()
        {
            GetNameControlData();
            GetAddressControlData();
            GetGeoCodeControlData();
            GetPhoneEmailControlData();
            GetPassThroughControlData();
            GetOutputFilterControlData();
        }

        private void SetControlData()
        {
            SetNameControlData();
            SetAddressControlData();
            SetGeoCodeControlData();
            SetPhoneEmailControlData();
            SetPassThroughControlData();
            SetOutputFilterControlData();
        }

        /// <summary>
        /// Runs when the selected tab changes. Selecting Pass Through calls PassThroughTabClicked.
        /// In community mode, selecting Output Filter replays the pre-built filter selection
        /// handler with null sender and arguments, so that handler must not use them.
        /// </summary>
        private void tcTabControl_IndexChanged(object sender_, EventArgs e_)
        {
            if (tcTabControl.SelectedTab == tpPassThrough)
            {
                PassThroughTabClicked();
            }

            if (tcTabControl.SelectedTab == tpOutputFilter && Settings.IsCommunityMode())
            {
                cbPreBuilt_SelectedIndexChanged(null, null);
            }
        }

        #endregion

        #region Community Related Functions
        /// <summary>
        /// Renames fixed output slots for community mode: Name slots 1 to 3 and 7 to 9, Address
        /// slots 28 to 40, and the first Phone and Email slot. These are the same indices that
        /// AdjustOutputFieldsForCommunityMode keeps.
        /// </summary>
        private void InitializeCommunityDisplayControls()
        {
            // Need to make sure the proper names are displayed if Community mode
            InitCommunityControlText(ref Data.Name.OutputFields[1], "MD_First1");
            InitCommunityControlText(ref Data.Name.OutputFields[2], "MD_Middle1");
            InitCommunityControlText(ref Data.Name.OutputFields[3], "MD_LastName1");
            InitCommunityControlText(ref Data.Name.OutputFields[7], "MD_First2");
            InitCommunityControlText(ref Data.Name.OutputFields[8], "MD_Middle2");
            InitCommunityControlText(ref Data.Name.OutputFields[9], "MD_LastName2");

            InitCommunityControlText(ref Data.Address.OutputFields[28], "MD_AddressRange");
            InitCommunityControlText(ref Data.Address.OutputFields[29], "MD_PreDirectional");
            InitCommunityControlText(ref Data.Address.OutputFields[30], "MD_StreetName");
            InitCommunityControlText(ref Data.Address.OutputFields[31], "MD_Suffix");
            InitCommunityControlText(ref Data.Address.OutputFields[32], "MD_PostDirectional");
            InitCommunityControlText(ref Data.Address.OutputFields[33], "MD_SuiteName");
            InitCommunityControlText(ref Data.Address.OutputFields[34], "MD_SuiteRange");
            InitCommunityControlText(ref Data.Address.OutputFields[35], "MD_PrivateMailboxName");
            InitCommunityControlText(ref Data.Address.OutputFields[36], "MD_PrivateMailboxRange");
            InitCommunityControlText(ref Data.Address.OutputFields[37], "MD_RouteService");
            InitCommunityControlText(ref Data.Address.OutputFields[38], "MD_LockBox");
            InitCommunityControlText(ref Data.Address.OutputFields[39], "MD_DeliveryInstallation");
            InitCommunityControlText(ref Data.Address.OutputFields[40], "MD_ExtraInformation");

            InitCommunityControlText(ref Data.Phone.OutputFields[0], "MD_PhoneNumber");
            InitCommunityControlText(ref Data.Email.OutputFields[0], "MD_EmailAddress");
        }

        /// <summary>
        /// Does nothing outside community mode. In community mode it clears every output field of
        /// the named group except the kept slots. An unknown group name matches no case, but the
        /// first Filter field is still cleared.
        /// </summary>
        private void AdjustOutputFieldsForCommunityMode(string obj)
        {
            if (Settings.IsCommunityMode())
            {
                switch (obj)
                {
                    case "Name":
                    {
                        for (int i = 0; i < Data.Name.OutputFields.Length; i++)
                        {
                            // Each field is tested with the type's != operator against the kept
                            // slots rather than by index, so any field equal to a kept slot is
                            // also left alone.
                            if (Data.Name.OutputFields[i] != Data.Name.OutputFields[1] &&
                                Data.Name.OutputFields[i] != Data.Name.OutputFields[2] &&
                                Data.Name.OutputFields[i] != Data.Name.OutputFields[3] &&
                                Data.Name.OutputFields[i] != Data.Name.OutputFields[7] &&
                                Data.Name.OutputFields[i] != Data.Name.OutputFields[8] &&
                                Data.Name.OutputFields[i] != Data.Name.OutputFields[9])
                            {
                                ClearOutputField(ref Data.Name.OutputFields[i]);
                            }
                        }
                        break;
                    }
                    case "Address":
                    {
                        for (int i = 0; i < Data.Address.OutputFields.Length; i++)
                        {
                            if (Data.Address.OutputFields[i] != Data.Address.OutputFields[28] &&
                                Data.Address.OutputFields[i] != Data.Address.OutputFields[29] &&
                                Data.Address.OutputFields[i] != Data.Address.OutputFields[30] &&
                                Data.Address.OutputFields[i] != Data.Address.OutputFields[31] &&
                                Data.Address.OutputFields[i] != Data.Address.OutputFields[32] &&
                                Data.Address.OutputFields[i] != Data.Address.OutputFields[33] &&
                                Data.Address.OutputFields[i] != Data.Address.OutputFields[34] &&
                                Data.Address.OutputFields[i] != Data.Address.OutputFields[35] &&
                                Data.Address.OutputFields[i] != Data.Address.OutputFields[36] &&
                                Data.Address.OutputFields[i] != Data.Address.OutputFields[37] &&
                                Data.Address.OutputFields[i] != Data.Address.OutputFields[38] &&
                                Data.Address.OutputFields[i] != Data.Address.OutputFields[39] &&
                                Data.Address.OutputFields[i] != Data.Address.OutputFields[40])
                            {
                                ClearOutputField(ref Data.Address.OutputFields[i]);
                            }
                        }
                        break;
                    }
                    case "Phone":
                    {
                        for (int i = 0; i < Data.Phone.OutputFields.Length; i++)
                        {
                            // Phone and Email keep only slot 0; for example, a three-slot Phone
                            // array clears slots 1 and 2.
                            if (Data.Phone.OutputFields[i] != Data.Phone.OutputFields[0])
                            {
                                ClearOutputField(ref Data.Phone.OutputFields[i]);
                            }
                        }
                        break;
                    }
                    case "Email":
                    {
                        for (int i = 0; i < Data.Email.OutputFields.Length; i++)
                        {
                            if (Data.Email.OutputFields[i] != Data.Email.OutputFields[0])
                            {
                                ClearOutputField(ref Data.Email.OutputFields[i]);
                            }
                        }
                        break;
                    }
                }
                // Runs after whichever group was handled, so in community mode every call clears
                // Filter slot 0.
                ClearOutputField(ref Data.Filter.OutputFields[0]);
            }
        }

        /// <summary>
        /// Sets the slot's field name, then fills the matching combo boxes by substring. A first,
        /// middle or last name text sets both the 1 and 2 boxes, so during initialization each pair
        /// is written twice with the same values.
        /// </summary>
        private void InitCommunityControlText(ref MDSSISDataStore.OutputField outputField_, string text)
        {
            outputField_.FieldName = text;
            if (text.Contains("MD_First"))
            {
                cbNSFirst1.Text = "MD_First1";
                cbNSFirst2.Text = "MD_First2";
            }
            if (text.Contains("MD_Middle"))
            {
                cbNSMiddle1.Text = "MD_Middle1";
                cbNSMiddle2.Text = "MD_Middle2";
            }
            if (text.Contains("MD_Last"))
            {
                cbNSLast1.Text = "MD_LastName1";
                cbNSLast2.Text = "MD_LastName2";
            }
            if (text.Contains("MD_PhoneNumber"))
            {
                cbPEOutPhone.Text = "MD_PhoneNumber";
            }
            if (text.Contains("MD_EmailAddress"))
            {
                cbPEEmail.Text = "MD_EmailAddress";
            }
        }

        /// <summary>
        /// Resets a slot to an empty name, the DT_NULL type and size 0. The field is passed by ref
        /// so the change lands in the array element itself.
        /// </summary>
        private void ClearOutputField(ref MDSSISDataStore.OutputField outputField_)
        {
            outputField_.FieldName = "";
            outputField_.DataType = DataType.DT_NULL;
            outputField_.Size = 0;
        }

        #endregion

        /// <summary>
        /// Order matters here: the pass-through data is refreshed and the controls are copied into
        /// Data before Validate, so validation sees the user's current values.
        /// </summary>
        private void cmdOk_Click(object sender_, EventArgs e_)
		{
            PassThroughTabClicked();
            GetControlData();

            MDStatusForm _statusForm = new MDStatusForm();
            _statusForm.SetCaption("Saving");
            _statusForm.SetMessage("Validating Settings...");
            _statusForm.Show();
            _statusForm.Update();

            // validate and save
            MDSSISDataStore.ErrorInfo[] ei = Data.Validate(ComponentMetaData, Settings);
            // A null result means no errors. Otherwise the status form is closed before the modal
            // errors form is shown.
            if (ei != null)
            {
                _statusForm.Close();

                MDSSISErrorsForm f = new MDSSISErrorsForm(ei);
                Settings.SetWindowPos(f, EVCSettings.eForms.Errors);
                DialogResult dr = f.ShowDialog();
                Settings.SaveWindowPos(f, EVCSettings.eForms.Errors);

                // If the user picked an error, its Tab text is matched against the texts of tab
                // pages 0 to 5 or the literal advanced configuration name, and the matching
                // routine moves focus to that field.
                var clickedError = f.GetClickedError();

                // jump to the field with the error
                if (clickedError != null)
                {
                    if (clickedError.Tab == tcTabControl.TabPages[0].Text) SetNameError(clickedError);
                    else if (clickedError.Tab == tcTabControl.TabPages[1].Text) SetAddressError(clickedError);
                    else if (clickedError.Tab == tcTabControl.TabPages[2].Text) SetGeoCodeError(clickedError);
                    else if (clickedError.Tab == tcTabControl.TabPages[3].Text) SetPhoneEmailError(clickedError);
                    else if (clickedError.Tab == tcTabControl.TabPages[4].Text) SetPassThroughError(clickedError);
                    else if (clickedError.Tab == tcTabControl.TabPages[5].Text) SetOutputFilterError(clickedError);
                    else if (clickedError.Tab == "Advanced Configuration") SetAdvancedError(clickedError);
                }

                // Only Cancel stops the save. Any other result from the errors form goes on to
                // save even though validation reported errors.
                if (dr == DialogResult.Cancel)
                {
                    return;
                }
            }

            _statusForm.SetMessage("Saving SSIS Configuration...");
            _statusForm.SetProgress(33);
            _statusForm.Update();

            // The corrections run after validation and before SaveToMetaData, so the metadata gets
            // the corrected values.
            CorrectNameData();
            CorrectAddressData();
            CorrectGeoCodeData();
            CorrectPhoneEmailData();

            Data.SaveToMetaData(ComponentMetaData);

            _statusForm.SetMessage("Saving Settings...");
            _statusForm.SetProgress(66);
            _statusForm.Update();

            // The main window position is stored before Settings.Save so that it is written in the
            // same call.
            Settings.SaveWindowPos(this, EVCSettings.eForms.EVC);
            Settings.Save();

            _statusForm.SetMessage("Complete");
            _statusForm.SetProgress(100);
            _statusForm.Update();

            // Setting DialogResult closes the form when it is shown modally, returning OK to the
            // caller.
            DialogResult = DialogResult.OK;

            _statusForm.Close();
        }

        /// <summary>
        /// Cancel still saves the window position and the settings, but it does not call
        /// GetControlData, so control edits are not copied into Data.
        /// </summary>
        private void cmdCancel_Click(object sender_, EventArgs e_)
        {
            DialogResult = DialogResult.Cancel;
            Settings.SaveWindowPos(this, EVCSettings.eForms.EVC);
            Settings.Save();
        }

        /// <summary>
        /// Opens the help page for the selected tab; any tab not listed falls back to the general
        /// help page.
        /// </summary>
        private void cmdHelp_Click(object sender_, EventArgs e_)
        {
            if (tcTabControl.SelectedTab == tpNameSplit)
                System.Diagnostics.Process.Start(MDHelpUrlsLoc.ContactVerifyNameHtm);

            else if (tcTabControl.SelectedTab == tpAddressVerify)
                System.Diagnostics.Process.Start(MDHelpUrlsLoc.ContactVerifyAddressHtm);

            else if (tcTabControl.SelectedTab == tpGeoCode)
                System.Diagnostics.Process.Start(MDHelpUrlsLoc.ContactVerifyGeoCodeHtm);

            else if (tcTabControl.SelectedTab == tpPhoneEmail)
                System.Diagnostics.Process.Start(MDHelpUrlsLoc.ContactVerifyPhoneEmailHtm);

            else if (tcTabControl.SelectedTab == tpPassThrough)
                System.Diagnostics.Process.Start(MDHelpUrlsLoc.ContactVerifyPassThroughHtm);

            else if (tcTabControl.SelectedTab == tpOutputFilter)
                System.Diagnostics.Process.Start(MDHelpUrlsLoc.ContactVerifyOutputFilterHtm);

            else
                System.Diagnostics.Process.Start(MDHelpUrlsLoc.ContactVerifyHtm);
        }

        /// <summary>
        /// Standard WinForms dispose pattern: the designer's components are disposed only on
        /// explicit disposal, and then the base class is called.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
