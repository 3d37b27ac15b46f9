/*
 * Maps SSIS input columns to the name, address and geocode settings held in the shared Data
 * object, and keeps each tab's controls enabled or disabled according to Settings (processing
 * mode, licence bits, community mode). Each tab follows the same path: Initialize builds a
 * FieldInfo array pairing combo boxes with field names, Set copies Data into the controls and
 * refreshes their enabled state, Get copies the controls back into Data and clears mappings the
 * chosen options don't use, and Correct blanks mappings that are unlicensed or too incomplete to
 * run. GetGeoCodeControlData compares its fields with Data.Address, so address values should be
 * read back first for that comparison to see current choices. The Set*Error methods turn a stored
 * error into a tab switch plus a balloon on the matching control.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Pipeline;


namespace ValtaLia
{
    public partial class EVCForm : QuadeVik.MDSSISForm
    {

        /// <summary>
        /// Only the stored mappings in Data.Name.OutputFields are rewritten; the input mappings and
        /// the combo boxes on the form are left as they are, so the controls show old text until
        /// they are loaded from Data again.
        /// </summary>
        private void CorrectNameData()
        {
            // Name outputs are cleared when Dlls or community mode lacks the Name licence bit, or
            // when the first name input is unmapped. The standardized company output, fed by the
            // company input, is the one entry kept, found by reference comparison, so its mapping
            // survives even when every other output is emptied.
            if (((Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls || Settings.IsCommunityMode()) && ((Settings.LicensedProducts & EVCSettings.eLicenses.Name) == 0)) ||
                  Data.Name.InputFields[0].FieldName == "")
            {
                //clear names fields if invalid data
                for (int i = 0; i < Data.Name.OutputFields.Length; i++) if ((object)Data.Name.OutputFields[i] != (object)Data.Name.OutputFields[(int)EVCData.NameObject.eOutputFields.NOutStdCompanyName]) Data.Name.OutputFields[i].FieldName = "";
            }
            
        }

        /// <summary>
        /// Every NameObjects entry whose Control matches the error gets focus and a balloon,
        /// because the loop has no early return; if several match, the last one keeps focus. If
        /// none match, the only visible effect is the tab switch.
        /// </summary>
        private void SetNameError(QuadeVik.MDSSISDataStore.ErrorInfo error_)
        {
            // Tab 0 is used as the name tab, as tab 1 is for address errors below; changing the
            // tab order means changing these indices.
            tcTabControl.SelectedIndex = 0;
            for (int i = 0; i < NameObjects.Length; i++)
            {
                if (NameObjects[i].Control == error_.Control)
                {
                    NameObjects[i].Field.Focus();
                    NameObjects[i].Field.ShowBalloon(error_.ShortMessage, error_.LongMessage);
                }
            }
        }

        // adjust HighPerf versus DLL options on form
        private void cbInName_SelectedIndexChanged(object sender_, EventArgs e_)
        {
            // Licensing is only checked in Dlls mode; any other processing mode counts as
            // licensed. Example: WebServices mode with no licence bits gives true, Dlls mode
            // without the Name bit gives false. Unlike CorrectNameData, community mode is not part
            // of this test.
            bool isNameLicensed = ((Settings.ProcessingMode != EVCSettings.eProcessingMode.Dlls || ((Settings.LicensedProducts & EVCSettings.eLicenses.Name) != 0)));
            bool isNameEnabled = true;
            // A combo counts as unselected both when nothing is picked (index -1) and when its
            // "[None]" special entry is picked.
            bool noFullNameSelected = (cbNSFullName.SelectedIndex == -1) || (cbNSFullName.Text == "[None]");
            bool noCompanyNameSelected = (cbNSCompanyName.SelectedIndex == -1) || (cbNSCompanyName.Text == "[None]");

            // adjust labels based on name license and selection
            if (!isNameLicensed)
            {
                gbNSInput.Text = "(Name Obj Not Licensed)"; gbNSInput.ForeColor = Color.Gray;
                gbNSOutput.Text = "(Name Obj Not Licensed)"; gbNSOutput.ForeColor = Color.Gray;
                isNameEnabled = false;
            }
            else if (noFullNameSelected && noCompanyNameSelected)
            {
                // Licensed but with neither full name nor company chosen: the input group stays
                // active so a column can be picked, while the output group is greyed.
                gbNSInput.Text = "Input Name"; gbNSInput.ForeColor = Color.Blue;
                gbNSOutput.Text = "(No Input Name Specified)"; gbNSOutput.ForeColor = Color.Gray;
                isNameEnabled = false; // if no name field selected, disable other controls
            }
            else
            {
                gbNSInput.Text = "Input Name"; gbNSInput.ForeColor = Color.Blue;
                gbNSOutput.Text = "Output Components"; gbNSOutput.ForeColor = Color.Blue;
            }
            // The full name and company inputs follow only the licence, not isNameEnabled; if they
            // followed isNameEnabled, having neither selected would disable the very controls
            // needed to select one.
            cbNSFullName.Enabled = isNameLicensed;
            cbNSPrefix1.Enabled = isNameEnabled;
            cbNSFirst1.Enabled = isNameEnabled;
            cbNSMiddle1.Enabled = isNameEnabled;
            cbNSLast1.Enabled = isNameEnabled;
            cbNSSuffix1.Enabled = isNameEnabled;
            cbNSGender1.Enabled = isNameEnabled;
            cbNSSalutation.Enabled = isNameEnabled;
            cbNSPrefix2.Enabled = isNameEnabled;
            cbNSFirst2.Enabled = isNameEnabled;
            cbNSMiddle2.Enabled = isNameEnabled;
            cbNSLast2.Enabled = isNameEnabled;
            cbNSSuffix2.Enabled = isNameEnabled;
            cbNSGender2.Enabled = isNameEnabled;
            bnNSOptions.Enabled = isNameEnabled;
            cbNSCompanyName.Enabled = isNameLicensed;
            cbNSStdCompanyName.Enabled = isNameEnabled;
            // This runs after the licence-based assignments, so outside Dlls mode both company
            // combos end up disabled even when the Name object is licensed.
            if (Settings.ProcessingMode != EVCSettings.eProcessingMode.Dlls) //in non-dll mode, disable company fields
            {
                cbNSCompanyName.Enabled = false;
                cbNSStdCompanyName.Enabled = false;
            }
            //adjust fields for community mode
            if (Settings.IsCommunityMode())
            {
                // Community adjustments come last so they override the enabled states set above.
                ToggleNameCommunityControls();
            }
            // name out fields
            AdjustOutputFieldsForCommunityMode("Name");
        }

        /// <summary>
        /// Index 0 is skipped, so the first NameObjects entry keeps its enabled state and text in
        /// both modes. Outside community mode every other entry is enabled. In community mode every
        /// other entry is disabled and emptied, except that entries whose Control contains
        /// NOutFirst, NOutMiddle or NOutLast keep their text. Example: "NOutSuffix1" is disabled
        /// and cleared, "NOutFirst1" is disabled but keeps its column.
        /// </summary>
        private void ToggleNameCommunityControls()
        {
            for (int i = 1; i < NameObjects.Length; i++)
            {
                string control = NameObjects[i].Control;
                NameObjects[i].Field.Enabled = !Settings.IsCommunityMode();

                if (Settings.IsCommunityMode())
                {
                    // Any entry whose Control name contains NOutLast turns both last-name combos
                    // back on, whatever the loop set for them at earlier indices.
                    if (control.Contains("NOutLast"))
                    {
                        cbNSLast1.Enabled = cbNSLast2.Enabled = true; 
                    }
                    if (!(control.Contains("NOutFirst") || control.Contains("NOutMiddle") || control.Contains("NOutLast")))
                    {
                        NameObjects[i].Field.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// The window position is restored before the modal dialog opens and stored after it
        /// closes; Data is passed by ref so the dialog works on the form's own settings object.
        /// </summary>
        private void bnNSOptions_Click(System.Object sender_, System.EventArgs e_)
        {
            NameObjectOptionsForm optionsForm = new NameObjectOptionsForm(ref Data, Settings);
            Settings.SetWindowPos(optionsForm, EVCSettings.eForms.NameObjectOptions);
            optionsForm.ShowDialog();
            Settings.SaveWindowPos(optionsForm, EVCSettings.eForms.NameObjectOptions);
        }




        /// <summary>
        /// The array order is a contract: positions 0-7 are the inputs and 8-16 the outputs, and
        /// Set/GetAddressControlData index positions 0-3 by enum value and 4-16 by literal number,
        /// so inserting or reordering an entry means changing both methods.
        /// </summary>
        private void InitializeAddressControls(IDTSVirtualInputColumnCollection100 virtualColumns_)
        {
            AddressObjects = new FieldInfo[17];
            AddressObjects[0] = new FieldInfo(cbAVInLast, EVCData.AddressObject.eInputFields.AInLastName.ToString());
            AddressObjects[1] = new FieldInfo(cbAVInCompany, EVCData.AddressObject.eInputFields.AInCompany.ToString());
            AddressObjects[2] = new FieldInfo(cbAVInAddress, EVCData.AddressObject.eInputFields.AInAddress.ToString());
            AddressObjects[3] = new FieldInfo(cbAVInAddress2, EVCData.AddressObject.eInputFields.AInAddress2.ToString());
            AddressObjects[4] = new FieldInfo(cbAVInCity, EVCData.AddressObject.eInputFields.AInCity.ToString());
            AddressObjects[5] = new FieldInfo(cbAVInState, EVCData.AddressObject.eInputFields.AInState.ToString());
            AddressObjects[6] = new FieldInfo(cbAVInZip, EVCData.AddressObject.eInputFields.AInZip.ToString());
            AddressObjects[7] = new FieldInfo(cbAVInCountry, EVCData.AddressObject.eInputFields.AInCountryCode.ToString());
            AddressObjects[8] = new FieldInfo(cbAVOutAddress, EVCData.AddressObject.eOutputFields.AOutAddress.ToString());
            AddressObjects[9] = new FieldInfo(cbAVOutAddress2, EVCData.AddressObject.eOutputFields.AOutAddress2.ToString());
            AddressObjects[10] = new FieldInfo(cbAVOutCity, EVCData.AddressObject.eOutputFields.AOutCity.ToString());
            AddressObjects[11] = new FieldInfo(cbAVOutState, EVCData.AddressObject.eOutputFields.AOutState.ToString());
            AddressObjects[12] = new FieldInfo(cbAVOutZip, EVCData.AddressObject.eOutputFields.AOutZip.ToString());
            AddressObjects[13] = new FieldInfo(cbAVOutCountry, EVCData.AddressObject.eOutputFields.AOutCountryCode.ToString());
            AddressObjects[14] = new FieldInfo(cbAVOutAddressKey, EVCData.AddressObject.eOutputFields.AOutAddressKey.ToString());
            AddressObjects[15] = new FieldInfo(cbAVOutNorviraDataAddressKey, EVCData.AddressObject.eOutputFields.AOutAddressMDAddressKey.ToString());
            AddressObjects[16] = new FieldInfo(cbAVOutNorviraDataAddressKeyBase, EVCData.AddressObject.eOutputFields.AOutAddressMDAddressKeyBase.ToString());
            InitializeFieldObjects(AddressObjects, virtualColumns_);

            // The "[None]" entries are added after InitializeFieldObjects has filled the lists
            // from the virtual columns, and only to input combos; output combos get no "[None]"
            // entry.
            cbAVInLast.AddSpecialField("[None]", false);
            cbAVInCompany.AddSpecialField("[None]", false);
            cbAVInAddress.AddSpecialField("[None]", false);
            cbAVInAddress2.AddSpecialField("[None]", false);
            cbAVInCity.AddSpecialField("[None]", false);
            cbAVInState.AddSpecialField("[None]", false);
            cbAVInZip.AddSpecialField("[None]", false);
            cbAVInCountry.AddSpecialField("[None]", false);

            // SetAddressControlData and GetAddressControlData treat SelectedIndex 0 of cbAVInLast
            // as Name Object 1 and index 1 as Name Object 2, so the positions these two entries
            // take in the list must stay in line with that mapping.
            cbAVInLast.AddSpecialField("[NameObject Last Name 2]", true);
            cbAVInLast.AddSpecialField("[NameObject Last Name 1]", true);

            // Loading runs only after every list entry has been added, so saved field names and
            // the special last-name entries can be matched against items that already exist.
            SetAddressControlData();
        }

        /// <summary>
        /// Fills each address combo from the stored field name, then lets LastNameMode override the
        /// last-name selection, then runs the address change handler to set group labels and
        /// enabled states. Names are written with the "safely" helper for every address combo,
        /// rather than SetFieldControlData as the geocode tab uses.
        /// </summary>
        private void SetAddressControlData()
        {
            SetMDComboBoxTextSafely(AddressObjects[(int)EVCData.AddressObject.eInputFields.AInLastName].Field, Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInLastName].FieldName);
            SetMDComboBoxTextSafely(AddressObjects[(int)EVCData.AddressObject.eInputFields.AInCompany].Field, Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInCompany].FieldName);
            SetMDComboBoxTextSafely(AddressObjects[(int)EVCData.AddressObject.eInputFields.AInAddress].Field, Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInAddress].FieldName);
            SetMDComboBoxTextSafely(AddressObjects[(int)EVCData.AddressObject.eInputFields.AInAddress2].Field, Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInAddress2].FieldName);
            SetMDComboBoxTextSafely(AddressObjects[4].Field, Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInCity].FieldName);
            SetMDComboBoxTextSafely(AddressObjects[5].Field, Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInState].FieldName);
            SetMDComboBoxTextSafely(AddressObjects[6].Field, Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInZip].FieldName);
            SetMDComboBoxTextSafely(AddressObjects[7].Field, Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInCountryCode].FieldName);
            SetMDComboBoxTextSafely(AddressObjects[8].Field, Data.Address.OutputFields[(int)EVCData.AddressObject.eOutputFields.AOutAddress].FieldName);
            SetMDComboBoxTextSafely(AddressObjects[9].Field, Data.Address.OutputFields[(int)EVCData.AddressObject.eOutputFields.AOutAddress2].FieldName);
            SetMDComboBoxTextSafely(AddressObjects[10].Field, Data.Address.OutputFields[(int)EVCData.AddressObject.eOutputFields.AOutCity].FieldName);
            SetMDComboBoxTextSafely(AddressObjects[11].Field, Data.Address.OutputFields[(int)EVCData.AddressObject.eOutputFields.AOutState].FieldName);
            SetMDComboBoxTextSafely(AddressObjects[12].Field, Data.Address.OutputFields[(int)EVCData.AddressObject.eOutputFields.AOutZip].FieldName);
            SetMDComboBoxTextSafely(AddressObjects[13].Field, Data.Address.OutputFields[(int)EVCData.AddressObject.eOutputFields.AOutCountryCode].FieldName);
            SetMDComboBoxTextSafely(AddressObjects[14].Field, Data.Address.OutputFields[(int)EVCData.AddressObject.eOutputFields.AOutAddressKey].FieldName);
            SetMDComboBoxTextSafely(AddressObjects[15].Field, Data.Address.OutputFields[(int)EVCData.AddressObject.eOutputFields.AOutAddressMDAddressKey].FieldName);
            SetMDComboBoxTextSafely(AddressObjects[16].Field, Data.Address.OutputFields[(int)EVCData.AddressObject.eOutputFields.AOutAddressMDAddressKeyBase].FieldName);
            // In SpecifiedField mode neither branch runs, so cbAVInLast keeps the stored column
            // name set above.
            if (Data.Address.LastNameMode == EVCData.AddressObject.eLastNameModes.LastNameFromNameObject1) { SetComboBoxIndexSafely(cbAVInLast, 0); }
            else if (Data.Address.LastNameMode == EVCData.AddressObject.eLastNameModes.LastNameFromNameObject2) { SetComboBoxIndexSafely(cbAVInLast, 1); }
            // The handler reads only control state, so calling it directly with null sender and
            // arguments is enough to refresh the tab.
            cbAVInAddress_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Reverses SetAddressControlData. The last-name column mapping is copied even when a name
        /// object mode is chosen; the mode itself is decided from cbAVInLast's index, with any
        /// index other than 0 or 1 (including -1) meaning SpecifiedField.
        /// </summary>
        private void GetAddressControlData()
        {
            GetFieldControlData(AddressObjects[(int)EVCData.AddressObject.eInputFields.AInLastName], ref Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInLastName]);
            GetFieldControlData(AddressObjects[(int)EVCData.AddressObject.eInputFields.AInCompany], ref Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInCompany]);
            GetFieldControlData(AddressObjects[(int)EVCData.AddressObject.eInputFields.AInAddress], ref Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInAddress]);
            GetFieldControlData(AddressObjects[(int)EVCData.AddressObject.eInputFields.AInAddress2], ref Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInAddress2]);
            GetFieldControlData(AddressObjects[4], ref Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInCity]);
            GetFieldControlData(AddressObjects[5], ref Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInState]);
            GetFieldControlData(AddressObjects[6], ref Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInZip]);
            GetFieldControlData(AddressObjects[7], ref Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInCountryCode]);
            GetFieldControlData(AddressObjects[8], ref Data.Address.OutputFields[(int)EVCData.AddressObject.eOutputFields.AOutAddress]);
            GetFieldControlData(AddressObjects[9], ref Data.Address.OutputFields[(int)EVCData.AddressObject.eOutputFields.AOutAddress2]);
            GetFieldControlData(AddressObjects[10], ref Data.Address.OutputFields[(int)EVCData.AddressObject.eOutputFields.AOutCity]);
            GetFieldControlData(AddressObjects[11], ref Data.Address.OutputFields[(int)EVCData.AddressObject.eOutputFields.AOutState]);
            GetFieldControlData(AddressObjects[12], ref Data.Address.OutputFields[(int)EVCData.AddressObject.eOutputFields.AOutZip]);
            GetFieldControlData(AddressObjects[13], ref Data.Address.OutputFields[(int)EVCData.AddressObject.eOutputFields.AOutCountryCode]);
            GetFieldControlData(AddressObjects[14], ref Data.Address.OutputFields[(int)EVCData.AddressObject.eOutputFields.AOutAddressKey]);
            GetFieldControlData(AddressObjects[15], ref Data.Address.OutputFields[(int)EVCData.AddressObject.eOutputFields.AOutAddressMDAddressKey]);
            GetFieldControlData(AddressObjects[16], ref Data.Address.OutputFields[(int)EVCData.AddressObject.eOutputFields.AOutAddressMDAddressKeyBase]);
            if (cbAVInLast.SelectedIndex == 0) { Data.Address.LastNameMode = EVCData.AddressObject.eLastNameModes.LastNameFromNameObject1; }
            else if (cbAVInLast.SelectedIndex == 1) { Data.Address.LastNameMode = EVCData.AddressObject.eLastNameModes.LastNameFromNameObject2; }
            else { Data.Address.LastNameMode = EVCData.AddressObject.eLastNameModes.SpecifiedField; }
            // Called after all values are copied, so community-mode output rules are applied to
            // the freshly read mappings.
            AdjustOutputFieldsForCommunityMode("Address");
        }

        /// <summary>
        /// Clears every address mapping, country, company and last name included, in two cases:
        /// Dlls mode without the Address licence bit, or none of address, address 2, city, state
        /// and zip mapped. Example: only country and company mapped gives all five empty, so
        /// everything is blanked. Community mode is not part of this test.
        /// </summary>
        private void CorrectAddressData()
        {
            if (((Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls) && ((Settings.LicensedProducts & EVCSettings.eLicenses.Address) == 0))
                || (Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInAddress].FieldName == ""
                    && Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInAddress2].FieldName == ""
                    && Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInCity].FieldName == ""
                    && Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInState].FieldName == ""
                    && Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInZip].FieldName == ""))
            {
                //clear all address fields if invalid data
                for (int i = 0; i < Data.Address.InputFields.Length; i++) Data.Address.InputFields[i].FieldName = "";
                for (int i = 0; i < Data.Address.OutputFields.Length; i++) Data.Address.OutputFields[i].FieldName = "";
            }
        }

        /// <summary>
        /// Looks for the failing control in three places in order: the combos on this tab, then the
        /// input columns dialog, then the additional info dialog; the first match handles the error
        /// and the method returns. If nothing matches, only the tab switch happens.
        /// </summary>
        private void SetAddressError(QuadeVik.MDSSISDataStore.ErrorInfo error_)
        {
            tcTabControl.SelectedIndex = 1;
            for (int i = 0; i < AddressObjects.Length; i++)
            {
                if (AddressObjects[i].Control == error_.Control)
                {
                    AddressObjects[i].Field.Focus();
                    AddressObjects[i].Field.ShowBalloon(error_.ShortMessage, error_.LongMessage);
                    return;
                }
            }
            if (AddressObjectInputColumnsForm.HasControlId(error_.Control))
            {
                // SetError is called before ShowDialog so the dialog opens already pointing at the
                // failing control; window position is restored and saved around the modal call as
                // for the button handlers.
                AddressObjectInputColumnsForm columnsForm = new AddressObjectInputColumnsForm(this.ComponentMetaData, ref Data, Settings);
                Settings.SetWindowPos(columnsForm, EVCSettings.eForms.AddressObjectInputColumns);
                columnsForm.SetError(error_);
                columnsForm.ShowDialog();
                Settings.SaveWindowPos(columnsForm, EVCSettings.eForms.AddressObjectInputColumns);
                return;
            }
            if (AddressObjectAddressInfoForm.HasControlId(error_.Control))
            {
                AddressObjectAddressInfoForm infoForm = new AddressObjectAddressInfoForm(this.ComponentMetaData, ref Data, Settings);
                Settings.SetWindowPos(infoForm, EVCSettings.eForms.AddressObjectAddressInfo);
                infoForm.SetError(error_);
                infoForm.ShowDialog();
                Settings.SaveWindowPos(infoForm, EVCSettings.eForms.AddressObjectAddressInfo);
                return;
            }
            
        }

        /// <summary>
        /// Recomputes the address tab's labels and enabled states from the current selections and
        /// Settings. An address is missing when neither address line is chosen, or when city or
        /// state is missing and zip is missing too. Example: address set, city set, state "[None]",
        /// zip set gives false, since zip alone is enough; address set, city "[None]", zip "[None]"
        /// gives true.
        /// </summary>
        private void cbAVInAddress_SelectedIndexChanged(System.Object sender_, System.EventArgs e_)
        {
            // control enabling/disabling
            bool noAddress = ((cbAVInAddress.Text == "[None]" || cbAVInAddress.SelectedIndex == -1) && (cbAVInAddress2.Text == "[None]" || cbAVInAddress2.SelectedIndex == -1)) ||
                ((cbAVInCity.Text == "[None]" || cbAVInCity.SelectedIndex == -1 || cbAVInState.Text == "[None]" || cbAVInState.SelectedIndex == -1) && 
                (cbAVInZip.Text == "[None]" || cbAVInZip.SelectedIndex == -1));
            
            // As for names, only Dlls mode consults the Address licence bit; every other
            // processing mode counts as licensed.
            bool isAddressLicensed = ((Settings.ProcessingMode != EVCSettings.eProcessingMode.Dlls) || ((Settings.LicensedProducts & EVCSettings.eLicenses.Address) != 0));
            if (!isAddressLicensed)
            {
                gbAVInput.Text = "(Address Obj Not Licensed)"; gbAVInput.ForeColor = Color.Gray;
                gbAVOutput.Text = "(Address Obj Not Licensed)"; gbAVOutput.ForeColor = Color.Gray;
            }
            else if (noAddress)
            {
                gbAVInput.Text = "Input Address"; gbAVInput.ForeColor = Color.Blue;
                gbAVOutput.Text = "(No Input Address Specified)"; gbAVOutput.ForeColor = Color.Gray;
            }
            else
            {
                gbAVInput.Text = "Input Address"; gbAVInput.ForeColor = Color.Blue;
                gbAVOutput.Text = "Output Address"; gbAVOutput.ForeColor = Color.Blue;
            }

            // Input combos and the input columns button depend only on the licence, so a user can
            // still choose the missing address columns while the outputs are disabled.
            cbAVInLast.Enabled = isAddressLicensed;
            cbAVInCompany.Enabled = isAddressLicensed;
            cbAVInAddress.Enabled = isAddressLicensed;
            cbAVInAddress2.Enabled = isAddressLicensed;
            cbAVInCity.Enabled = isAddressLicensed;
            cbAVInState.Enabled = isAddressLicensed;
            cbAVInZip.Enabled = isAddressLicensed;
            cbAVInCountry.Enabled = isAddressLicensed;
            // Output combos need a licence, a complete enough address and a mode other than
            // community mode.
            cbAVOutAddress.Enabled = isAddressLicensed && !noAddress && !Settings.IsCommunityMode();
            cbAVOutAddress2.Enabled = isAddressLicensed && !noAddress && !Settings.IsCommunityMode();
            cbAVOutCity.Enabled = isAddressLicensed && !noAddress && !Settings.IsCommunityMode();
            cbAVOutState.Enabled = isAddressLicensed && !noAddress && !Settings.IsCommunityMode();
            cbAVOutZip.Enabled = isAddressLicensed && !noAddress && !Settings.IsCommunityMode();
            cbAVOutCountry.Enabled = isAddressLicensed && !noAddress && !Settings.IsCommunityMode();
            cbAVOutAddressKey.Enabled = isAddressLicensed && !noAddress && !Settings.IsCommunityMode();
            // The last two key outputs (AddressObjects 15 and 16) ignore the licence bit and are
            // disabled only in WebServices mode, with no address, or in community mode.
            cbAVOutNorviraDataAddressKey.Enabled = (Settings.ProcessingMode != EVCSettings.eProcessingMode.WebServices) && !noAddress && !Settings.IsCommunityMode();
            cbAVOutNorviraDataAddressKeyBase.Enabled = (Settings.ProcessingMode != EVCSettings.eProcessingMode.WebServices) && !noAddress && !Settings.IsCommunityMode();

            bnAVInputColumns.Enabled = isAddressLicensed;
            bnAVOptions.Enabled = isAddressLicensed && !noAddress;
            bnAVAdditionalInfo.Enabled = isAddressLicensed && !noAddress;

            // Select Output text
            stSelectOutput.Visible = Settings.IsCommunityMode();

            // The width is reset to 226 on every call so that leaving community mode restores the
            // normal button after it was narrowed to 157 below.
            bnAVAdditionalInfo.Size = new System.Drawing.Size(226, 23);
            if (Settings.IsCommunityMode())
            {
                // In community mode the additional info button is enabled even when the address is
                // unlicensed or incomplete, overriding the assignment above.
                bnAVAdditionalInfo.Size = new System.Drawing.Size(157, 23);
                bnAVAdditionalInfo.Enabled = true;
                // In community mode every address combo, inputs included, has its text emptied on
                // each run of this handler before the community output rules are applied.
                for (int i = 0; i < AddressObjects.Length; i++) AddressObjects[i].Field.Text = "";
                AdjustOutputFieldsForCommunityMode("Address");
            }
        }

        private void bnAVInputColumns_Click(System.Object sender_, System.EventArgs e_)
        {
            AddressObjectInputColumnsForm columnsForm = new AddressObjectInputColumnsForm(this.ComponentMetaData, ref Data, Settings);
            Settings.SetWindowPos(columnsForm, EVCSettings.eForms.AddressObjectInputColumns);
            columnsForm.ShowDialog();
            Settings.SaveWindowPos(columnsForm, EVCSettings.eForms.AddressObjectInputColumns);
        }

        private void bnAVOptions_Click(System.Object sender_, System.EventArgs e_)
        {
            AddressObjectOptionsForm optionsForm = new AddressObjectOptionsForm(ref Data, Settings);
            Settings.SetWindowPos(optionsForm, EVCSettings.eForms.AddressObjectOptions);
            optionsForm.ShowDialog();
            Settings.SaveWindowPos(optionsForm, EVCSettings.eForms.AddressObjectOptions);
        }
        private void bnAVAdditionalInfo_Click(System.Object sender_, System.EventArgs e_)
        {
            AddressObjectAddressInfoForm infoForm = new AddressObjectAddressInfoForm(this.ComponentMetaData, ref Data, Settings);
            Settings.SetWindowPos(infoForm, EVCSettings.eForms.AddressObjectAddressInfo);
            infoForm.ShowDialog();
            Settings.SaveWindowPos(infoForm, EVCSettings.eForms.AddressObjectAddressInfo);
            // The dialog works on Data, so the tab's enabled states are recomputed from the
            // controls after it closes.
            cbAVInAddress_SelectedIndexChanged(null, null); //update enabled/disabled states
        }


        /// <summary>
        /// Positions 0-7 are geocode inputs and 8-9 the latitude and longitude outputs;
        /// Set/GetGeoCodeControlData use literal 8 and 9 for the outputs, so the order must stay
        /// fixed. Only inputs get a "[None]" entry.
        /// </summary>
        private void InitializeGeoCodeControls(IDTSVirtualInputColumnCollection100 virtualColumns_)
        {
            GeoCodeObjects = new FieldInfo[10];
            GeoCodeObjects[0] = new FieldInfo(cbGCInAddressKey, EVCData.GeoCodeObject.eInputFields.GInAddressKey.ToString());
            GeoCodeObjects[1] = new FieldInfo(cbGCInAddress, EVCData.GeoCodeObject.eInputFields.GInAddress.ToString());
            GeoCodeObjects[2] = new FieldInfo(cbGCInAddress2, EVCData.GeoCodeObject.eInputFields.GInAddress2.ToString());
            GeoCodeObjects[3] = new FieldInfo(cbGCInCity, EVCData.GeoCodeObject.eInputFields.GInCity.ToString());
            GeoCodeObjects[4] = new FieldInfo(cbGCInState, EVCData.GeoCodeObject.eInputFields.GInState.ToString());
            GeoCodeObjects[5] = new FieldInfo(cbGCInZip, EVCData.GeoCodeObject.eInputFields.GInZip.ToString());
            GeoCodeObjects[6] = new FieldInfo(cbGCInLatitude, EVCData.GeoCodeObject.eInputFields.GInLatitude.ToString());
            GeoCodeObjects[7] = new FieldInfo(cbGCInLongitude, EVCData.GeoCodeObject.eInputFields.GInLongitude.ToString());
            GeoCodeObjects[8] = new FieldInfo(cbGCOutLatitude, EVCData.GeoCodeObject.eOutputFields.GOutLatitude.ToString());
            GeoCodeObjects[9] = new FieldInfo(cbGCOutLongitude, EVCData.GeoCodeObject.eOutputFields.GOutLongitude.ToString());
            InitializeFieldObjects(GeoCodeObjects, virtualColumns_);

            cbGCInAddressKey.AddSpecialField("[None]", false);
            cbGCInAddress.AddSpecialField("[None]", false);
            cbGCInAddress2.AddSpecialField("[None]", false);
            cbGCInCity.AddSpecialField("[None]", false);
            cbGCInState.AddSpecialField("[None]", false);
            cbGCInZip.AddSpecialField("[None]", false);
            cbGCInLatitude.AddSpecialField("[None]", false);
            cbGCInLongitude.AddSpecialField("[None]", false);
            
            // Each picture box fills the gap between pbGCHigh's left edge and its label column,
            // less 2 pixels, and spans from the top of the High label to the bottom of the Low
            // label. Example: stGCHigh.Left 200 and pbGCHigh.Left 150 give width 48. The medium
            // and low boxes reuse pbGCHigh.Left, so all three get the same size.
            pbGCHigh.Width = stGCHigh.Left - pbGCHigh.Left - 2;
            pbGCHigh.Height = stGCLow.Bottom - stGCHigh.Top;
            pbGCMedium.Width = stGCHigh.Left - pbGCHigh.Left - 2;
            pbGCMedium.Height = stGCLow.Bottom - stGCHigh.Top;
            pbGCLow.Width = stGCHigh.Left - pbGCHigh.Left - 2;
            pbGCLow.Height = stGCLow.Bottom - stGCHigh.Top;
            // The Canada set uses the same sizing, measured from pbGCHighCan and its own High and
            // Low labels.
            pbGCHighCan.Width = stGCHighCan.Left - pbGCHighCan.Left - 2;
            pbGCHighCan.Height = stGCLowCan.Bottom - stGCHighCan.Top;
            pbGCMediumCan.Width = stGCHighCan.Left - pbGCHighCan.Left - 2;
            pbGCMediumCan.Height = stGCLowCan.Bottom - stGCHighCan.Top;
            pbGCLowCan.Width = stGCHighCan.Left - pbGCHighCan.Left - 2;
            pbGCLowCan.Height = stGCLowCan.Bottom - stGCHighCan.Top;
            SetGeoCodeControlData();
        }

        /// <summary>
        /// Each radio button is set by its own equality test, so exactly one is checked when
        /// AddressSource is one of the four handled values; if it is any other value, none is
        /// checked and GetGeoCodeControlData would then store SpecifiedFields.
        /// </summary>
        private void SetGeoCodeControlData()
        {
            SetFieldControlData(GeoCodeObjects[(int)EVCData.GeoCodeObject.eInputFields.GInAddressKey], Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInAddressKey]);
            SetFieldControlData(GeoCodeObjects[(int)EVCData.GeoCodeObject.eInputFields.GInAddress], Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInAddress]);
            SetFieldControlData(GeoCodeObjects[(int)EVCData.GeoCodeObject.eInputFields.GInAddress2], Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInAddress2]);
            SetFieldControlData(GeoCodeObjects[(int)EVCData.GeoCodeObject.eInputFields.GInCity], Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInCity]);
            SetFieldControlData(GeoCodeObjects[(int)EVCData.GeoCodeObject.eInputFields.GInState], Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInState]);
            SetFieldControlData(GeoCodeObjects[(int)EVCData.GeoCodeObject.eInputFields.GInZip], Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInZip]);
            SetFieldControlData(GeoCodeObjects[(int)EVCData.GeoCodeObject.eInputFields.GInLatitude], Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInLatitude]);
            SetFieldControlData(GeoCodeObjects[(int)EVCData.GeoCodeObject.eInputFields.GInLongitude], Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInLongitude]);

            SetFieldControlData(GeoCodeObjects[8], Data.GeoCode.OutputFields[(int)EVCData.GeoCodeObject.eOutputFields.GOutLatitude]);
            SetFieldControlData(GeoCodeObjects[9], Data.GeoCode.OutputFields[(int)EVCData.GeoCodeObject.eOutputFields.GOutLongitude]);

            rbGCNotGeoCode.Checked = (Data.GeoCode.AddressSource == EVCData.GeoCodeObject.eAddressSource.NoGeoCode);
            rbGCAddressObject.Checked = (Data.GeoCode.AddressSource == EVCData.GeoCodeObject.eAddressSource.AddressObject);
            rbGCAddressKey.Checked = (Data.GeoCode.AddressSource == EVCData.GeoCodeObject.eAddressSource.AddressKey);
            rbGCInputAddress.Checked = (Data.GeoCode.AddressSource == EVCData.GeoCodeObject.eAddressSource.SpecifiedFields);
            // The change handler is invoked with null arguments after loading so the tab's state
            // follows the loaded values.
            cbGCInAddress_SelectedIndexChanged(null, null);
        }

        private void GetGeoCodeControlData()
        {
            // In community mode nothing on the geocode tab is read back, so Data.GeoCode keeps
            // whatever it held before.
            if (Settings.IsCommunityMode()) return;
            GetFieldControlData(GeoCodeObjects[(int)EVCData.GeoCodeObject.eInputFields.GInAddressKey], ref Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInAddressKey]);
            GetFieldControlData(GeoCodeObjects[(int)EVCData.GeoCodeObject.eInputFields.GInAddress], ref Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInAddress]);
            GetFieldControlData(GeoCodeObjects[(int)EVCData.GeoCodeObject.eInputFields.GInAddress2], ref Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInAddress2]);
            GetFieldControlData(GeoCodeObjects[(int)EVCData.GeoCodeObject.eInputFields.GInCity], ref Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInCity]);
            GetFieldControlData(GeoCodeObjects[(int)EVCData.GeoCodeObject.eInputFields.GInState], ref Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInState]);
            GetFieldControlData(GeoCodeObjects[(int)EVCData.GeoCodeObject.eInputFields.GInZip], ref Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInZip]);
            GetFieldControlData(GeoCodeObjects[(int)EVCData.GeoCodeObject.eInputFields.GInLatitude], ref Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInLatitude]);
            GetFieldControlData(GeoCodeObjects[(int)EVCData.GeoCodeObject.eInputFields.GInLongitude], ref Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInLongitude]);
            
            GetFieldControlData(GeoCodeObjects[8], ref Data.GeoCode.OutputFields[(int)EVCData.GeoCodeObject.eOutputFields.GOutLatitude]);
            GetFieldControlData(GeoCodeObjects[9], ref Data.GeoCode.OutputFields[(int)EVCData.GeoCodeObject.eOutputFields.GOutLongitude]);

            // determine address source
            if (rbGCNotGeoCode.Checked) 
            { 
                Data.GeoCode.AddressSource = EVCData.GeoCodeObject.eAddressSource.NoGeoCode;
                // Choosing not to geocode also drops the latitude and longitude input mappings,
                // which the other sources keep.
                Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInLatitude].FieldName = "";
                Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInLongitude].FieldName = "";
            }
            else if (rbGCAddressObject.Checked) { Data.GeoCode.AddressSource = EVCData.GeoCodeObject.eAddressSource.AddressObject; }
            else if (rbGCAddressKey.Checked) { Data.GeoCode.AddressSource = EVCData.GeoCodeObject.eAddressSource.AddressKey; }  
            else { Data.GeoCode.AddressSource = EVCData.GeoCodeObject.eAddressSource.SpecifiedFields; }

            // remove non source data
            if (Data.GeoCode.AddressSource != EVCData.GeoCodeObject.eAddressSource.AddressKey)
            {
                // Only the AddressKey source keeps an address key mapping.
                Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInAddressKey].FieldName = "";
            }
            // If GeoCode fields match the Address fields, set AddressSource to AddressObject and clear out the input fields.
            if (Data.GeoCode.AddressSource == EVCData.GeoCodeObject.eAddressSource.SpecifiedFields 
                && (Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInAddress].FieldName != "" || Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInAddress2].FieldName != "")
                && ((Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInCity].FieldName != "" && Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInState].FieldName != "") || Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInZip].FieldName != ""))
            {
                if (Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInAddress].FieldName == Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInAddress].FieldName
                    && Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInAddress2].FieldName == Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInAddress2].FieldName
                    && Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInCity].FieldName == Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInCity].FieldName
                    && Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInState].FieldName == Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInState].FieldName
                    && Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInZip].FieldName == Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInZip].FieldName)
                {
                    Data.GeoCode.AddressSource = EVCData.GeoCodeObject.eAddressSource.AddressObject;
                    Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInAddress].FieldName = "";
                    Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInAddress2].FieldName = "";
                    Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInCity].FieldName = "";
                    Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInState].FieldName = "";
                    Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInZip].FieldName = "";
                    // Returning here skips the final block, which would only clear the same five
                    // fields again now that the source is no longer SpecifiedFields; latitude and
                    // longitude input mappings are kept.
                    return;
                }
            }
            // Every source other than SpecifiedFields drops the five address field mappings, so
            // only the chosen source's inputs survive.
            if (Data.GeoCode.AddressSource != EVCData.GeoCodeObject.eAddressSource.SpecifiedFields)
            {
                Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInAddress].FieldName = "";
                Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInAddress2].FieldName = "";
                Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInCity].FieldName = "";
                Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInState].FieldName = "";
                Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInZip].FieldName = "";
            }
        }

        /// <summary>
        /// Blanks every geocode mapping when Dlls mode has none of the Address, GeoCode,
        /// GeoCodeCanada or GeoPoint licence bits, when no geocoding is chosen, when AddressKey is
        /// chosen with no key column, or when SpecifiedFields is chosen with all five address
        /// fields empty. AddressSource itself is never changed. Because &amp;&amp; binds tighter
        /// than ||, each source is paired with its own emptiness test.
        /// </summary>
        private void CorrectGeoCodeData()
        {
            if (((Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls) && ((Settings.LicensedProducts & (EVCSettings.eLicenses.Address | EVCSettings.eLicenses.GeoCode | EVCSettings.eLicenses.GeoCodeCanada | EVCSettings.eLicenses.GeoPoint)) == 0))
                || (Data.GeoCode.AddressSource == EVCData.GeoCodeObject.eAddressSource.NoGeoCode
                    || Data.GeoCode.AddressSource == EVCData.GeoCodeObject.eAddressSource.AddressKey && Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInAddressKey].FieldName == ""
                    || Data.GeoCode.AddressSource == EVCData.GeoCodeObject.eAddressSource.SpecifiedFields && Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInAddress].FieldName == "" && Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInAddress2].FieldName == "" && Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInCity].FieldName == "" && Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInState].FieldName == "" && Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInZip].FieldName == ""))
            {
                //clear all geocode fields if invalid data
                for (int i = 0; i < Data.GeoCode.InputFields.Length; i++) Data.GeoCode.InputFields[i].FieldName = "";
                for (int i = 0; i < Data.GeoCode.OutputFields.Length; i++) Data.GeoCode.OutputFields[i].FieldName = "";
            }
            // These two steps run whether or not everything was cleared above, applying the same
            // per-source cleanup as GetGeoCodeControlData to data that did not pass through that
            // method, for example in community mode where it returns early.
            if (Data.GeoCode.AddressSource != EVCData.GeoCodeObject.eAddressSource.AddressKey)
            {
                Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInAddressKey].FieldName = "";
            }
            // Unlike GetGeoCodeControlData, the Address object comparison is not made here, so
            // specified fields that duplicate the address tab are kept as they are.
            if (Data.GeoCode.AddressSource != EVCData.GeoCodeObject.eAddressSource.SpecifiedFields)
            {
                Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInAddress].FieldName = "";
                Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInAddress2].FieldName = "";
                Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInCity].FieldName = "";
                Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInState].FieldName = "";
                Data.GeoCode.InputFields[(int)EVCData.GeoCodeObject.eInputFields.GInZip].FieldName = "";
            }
        }

    }
}
