using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using TalriRex;
using TalriRex.Resources;
using QuadeVik;

namespace DorneVan
{
    public partial class PropertyForm : MDSSISForm
    {
        #region - Flags -
        /// <summary>
        /// Initialize the input field controls and add the [None]
        /// entry to each of them.
        /// </summary>
        /// <param name="FieldList"></param>
        private void InitializeInputControls(List<FieldColumns> FieldList)
        {
            // InputObjects must be created before the field lists can be filled.
            CreateInputObjects();
            // Every input combo is filled with the upstream columns.
            InitializeFieldObjects(InputObjects, FieldList);

            // [None] is added to every combo; names starting with '[' are treated elsewhere as no
            // selection.
            for (int i = 0; i < InputObjects.Length; i++)
            {
                // [None] is added as a special field.
                InputObjects[i].Field.AddSpecialField("[None]", false);
            }
        }

        /// <summary>
        /// Builds one FieldInfo per input combo plus one extra slot for the associated parcels
        /// combo.
        /// </summary>
        private void CreateInputObjects()
        {
            // The supported controls on the input tab go into this list.
            List<Control> SupControlList = new List<Control>();
            // Only non-label controls inside group boxes on the input tab are collected.
            GetTabPageCtrls(this.tpInput, ref SupControlList);

            // The extra slot at the end is for cbAssociatedParcels, which sits on the output tab.
            this.InputObjects = new FieldInfo[SupControlList.Count + 1];

            // i counts up through the input combos.
            int i = 0;
            // The control's name without "cb" is used as the key.
            string objName = null;
            // The foreach casts every collected control to MDFieldComboBox; any other non-label
            // control in an input group box would throw here.
            foreach (MDFieldComboBox ctrl in SupControlList)
            {
                // Stripping "cb" gives the key used in Data.input.InputFields, e.g. "cbInCity"
                // becomes "InCity".
                objName = ctrl.Name.Replace("cb", "");
                // Adds the FieldInfo for this control.
                this.InputObjects[i++] = new FieldInfo(ctrl, objName);
                // The tip resources are keyed by the stripped name and by that name plus "1".
                this.BalloonTipsList.Add(new MDForm.ControlBalloonInfo(ctrl,
                    GetLocalizedString(objName), GetLocalizedString(objName + "1")));          // message#1 : In[X] balloon tips
                                                                                   // message#2 : In[X]1 warnings
            }

            // The parcels combo uses a fixed key rather than one taken from its name.
            this.InputObjects[i] = new FieldInfo(cbAssociatedParcels,
                "AssocParcelsRecordID");
            // Adds the tip for the associated parcels combo.
            this.BalloonTipsList.Add(new MDForm.ControlBalloonInfo(cbAssociatedParcels,
                GetLocalizedString("InAssociatedParcelsRecordID"), GetLocalizedString("InAssociatedParcelsID1")));
            // Adds the tip for the associated parcels checkbox.
            this.BalloonTipsList.Add(new MDForm.ControlBalloonInfo(chkOutputAssocParcels,
                GetLocalizedString("chkOutputAssocParcels"), GetLocalizedString("chkOutputAssocParcels1")));
        }
        // Initialize control's data
        private void SetInputControlData()
        {
            // Outputs of IsDupInputs.
            string val, input1, input2;
            // Index into InputObjects.
            int i;
            // For each control, the stored field whose key equals the control's key is looked up.
            for (i = 0; i < this.InputObjects.Length; i++)
            {
                // Scans the stored input fields.
                foreach (KeyValuePair<string, string> record in Data.input.InputFields)
                {
                    // Equals is called on the string key, so this compares text.
                    if (record.Key.Equals(this.InputObjects[i].Control))
                    {
                        // Setting Text selects the stored column if it is in the combo list.
                        this.InputObjects[i].Field.Text = record.Value;

                        // Duplicates are checked after each assignment, so an earlier control may
                        // not yet see a later duplicate.
                        if (this.IsDupInputs(this.InputObjects[i].Field, out val, out input1, out input2))
                        {
                            // Sets the duplicate warning.
                            this.inputWarning.SetError(this.InputObjects[i].Field,
                                string.Format(
                                GetLocalizedString("vldInputRule6"),        // Field duplication error
                                val, input1, input2));
                            // A control can be added to CtrlWithFlag more than once.
                            this.CtrlWithFlag.Add(this.InputObjects[i].Field);
                        }
                        // Keys are unique, so the first match ends the search.
                        break;
                    }
                }
            }
        }
        // Initialize data's attributes by selected controls
        private void GetInputControlData()
        {
            // Set when at least one enabled control has a real selection.
            bool selectedField = false;
            // All flags are reset so they reflect only this pass.
            InAddress1 = InAccount = false;
            // Resets the remaining flags.
            InCity = InState = InPostalCode = InFIPS = InAPN = false;
            // Key and selected value for each control.
            string ctrlName, SelectedItem;
            // Enabled state of each control.
            bool objEnabled = false;

            // The stored input map is rebuilt fully from the controls.
            Data.input.InputFields.Clear();
            // Visits every input object.
            for (int i = 0; i < this.InputObjects.Length; i++)
            {
                // The key without "cb".
                ctrlName = this.InputObjects[i].Control;
                // The selected text.
                SelectedItem = this.InputObjects[i].Field.Text;
                // Disabled controls are skipped even when they show a value.
                objEnabled = this.InputObjects[i].Field.Enabled;

                //Checks with [None]
                if (SelectedItem != "" && SelectedItem[0] != '[')
                {
                    // Only enabled controls are stored.
                    if (objEnabled)
                    {
                        // Add would throw on a repeated key; keys come from distinct control
                        // names.
                        Data.input.InputFields.Add(ctrlName, SelectedItem);
                        // Sets the matching input flag.
                        SetInputSelected(ctrlName);
                        // Marks that a field was chosen.
                        selectedField = true;
                    }
                }
            } // For

            // The rules run after all flags are set because they combine several of them.
            ApplyInputFieldRules(selectedField);
        }

        /// <summary>
        /// Keeps Data.input.InputFields in step with a single combo as soon as its dropdown closes.
        /// </summary>
        private void cbInput_DropDownClosed(object sender, EventArgs e)
        {
            // The combo that raised the event.
            Control combo = (Control)sender;
            // Outputs of IsDupInputs.
            string val, input1, input2;
            // Key without "cb", matching the keys GetInputControlData uses.
            string nameKey = combo.Name.Replace("cb", "");

            // Clear the menu tip no matter what
            this.inputWarning.SetError(combo, "");

            // Validate the the selection.
            if (combo.Text != "" && combo.Text[0] != '[')
            {
                // The duplicate check covers all combos, including this one's new value.
                if (this.IsDupInputs(combo, out val, out input1, out input2))
                {
                    // Set the flag
                    this.inputWarning.SetError(combo, string.Format(
                        GetLocalizedString("vldInputRule6"),        // Field duplication error
                        val, input1, input2));
                    // This control is added to the flagged list.
                    this.CtrlWithFlag.Add(combo);
                }

                // Add or update keeps one entry per key.
                if (!Data.input.InputFields.ContainsKey(nameKey))
                {
                    // Add
                    Data.input.InputFields.Add(nameKey, combo.Text);
                }
                else
                {
                    // Update
                    Data.input.InputFields[nameKey] = combo.Text;
                }
            }
            else
            {
                // A blank or bracketed choice such as [None] removes the stored mapping.
                if (Data.input.InputFields.ContainsKey(nameKey))
                {
                    // Removes the mapping.
                    Data.input.InputFields.Remove(nameKey);
                }
            }
            // Other controls flagged earlier may no longer be duplicates after this change.
            ClearOrphanCtrlsWithFlag();
        }

        /// <summary>
        /// Removes the warning from an input field whose
        /// value is no longer duplicated.
        /// </summary>
        private void ClearOrphanCtrlsWithFlag()
        {
            // Nothing to clear when no control is flagged.
            if (this.CtrlWithFlag.Count > 0)
            {
                // Number of stored fields sharing the control's value.
                int count;
                // The list is modified inside this loop, so the loop must stop right after a
                // removal.
                foreach (Control ctrl in this.CtrlWithFlag)
                {                    
                    // The count restarts for each control.
                    count = 0;
                    // Get the SelectedItem (value) of the curremt control and count how many
                    // controls have the same value selected.
                    foreach (KeyValuePair<string, string> input in Data.input.InputFields)
                    {
                        // Compares the control's text with each stored value.
                        if (ctrl.Text.Equals(input.Value))
                        {
                            // Counts the match.
                            count++;
                        }
                    }
                    // If count is 1, then the value is no longer duplicated and the
                    // error should be removed.
                    if (count == 1)
                    {
                        // Clears the warning.
                        this.inputWarning.SetError(ctrl, "");
                        // Removes the control from the flagged list.
                        this.CtrlWithFlag.Remove(ctrl);
                        // Only one flag is cleared per call, and the break avoids iterating a
                        // changed list.
                        break;
                    }
                }
            }        
        }

        /// <summary>
        /// Returns true when two entries share a value, e.g. {InCity: "Town", InState: "Town"}
        /// gives val "Town", input1 "City", input2 "State".
        /// </summary>
        public static bool GetDupInput(Dictionary<string, string> SeletedInputFields,
            out string val, out string input1, out string input2)
        {
            // In order to check for [None] It is separated from IsDupInputs().

            bool isDupFound = false;
            // All outputs stay null when no duplicate is found.
            val = input1 = input2 = null;

            // Values seen so far.
            List<string> tempList = new List<string>();
            // Checks each entry.
            foreach (KeyValuePair<string, string> record in SeletedInputFields)
            {
                // First time this value is seen.
                if (!tempList.Contains(record.Value))
                {
                    // Records the value.
                    tempList.Add(record.Value);
                }
                else
                {
                    // "In" is removed from the key, so input2 is the field's plain name.
                    input2 = record.Key.Replace("In", "");
                    // The duplicated value.
                    val = record.Value;
                    // A duplicate was found.
                    isDupFound = true;
                    // input1 is the first entry holding the same value in enumeration order.
                    foreach (KeyValuePair<string, string> record2 in SeletedInputFields)
                    {
                        // Same value.
                        if (record.Value.Equals(record2.Value))
                        {
                            // input1 is the first key with the value.
                            input1 = record2.Key.Replace("In", "");
                            // Stops at the first match.
                            break;
                        }
                    }
                }
            }
            // With several duplicates the outputs describe the last one found.
            return isDupFound;
        }

        /// <summary>
        /// Returns whether any two selected combos share a column; with a control given, false when
        /// that control's value is not the duplicated one.
        /// </summary>
        private bool IsDupInputs(Control ctrl, out string dupVal, out string input1, out string input2)
        {
            // Control elems are added to the Temporary List and more informations
            // are added to the dictionary if two same selections in the list
            // <name, value> are detected.
            List<Control> tempList = new List<Control>();
            // The default result.
            bool isDupFound = false;
            // The outputs start as null.
            dupVal = input1 = input2 = null;

            // Keys are control names without "cb"; values are the chosen column names.
            Dictionary<string, string> selectedInputList = new Dictionary<string, string>();

            // Visits every input combo.
            for (int i = 0; i < InputObjects.Length; i++)
            {
                // Blank and bracketed choices such as [None] are left out.
                if (this.InputObjects[i].Field.Text != "" &&
                    this.InputObjects[i].Field.Text[0] != '[')                          // Set a validation value.
                {
                    // Records the selected value.
                    selectedInputList.Add(
                        this.InputObjects[i].Field.Name.Replace("cb", ""),
                        this.InputObjects[i].Field.Text);
                    // Records the control.
                    tempList.Add(this.InputObjects[i].Field);
                }
            }
            // If the count of the list is less than 1, just return.
            if (tempList.Count <= 1)
            {
                // Zero or one selection cannot contain a duplicate.
                return isDupFound;
            }

            // If we have two or more items in the list, check for a duplicate value now.
            isDupFound = GetDupInput(selectedInputList, out dupVal, out input1, out input2);

            // If we don't have a control, just return the discovered info.
            if (ctrl == null) 
            {
                // A null control means a form-wide check with no warnings changed.
                return isDupFound;      // When call the main function, the ctrl parameter has null value.
            }

            // We have a control so we want to clear warning that was
            // set earlier in the selected index changed event.
            string SelectedInput;
            // The control's own value must differ from the duplicated value for it to be cleared.
            if (selectedInputList.TryGetValue(ctrl.Name.Replace("cb", ""), out SelectedInput) &&
                !SelectedInput.Equals(dupVal))
            {
                // This control is not part of the duplicate.
                isDupFound = false;
                // Clear only the warning that the flag has been set.
                if (CtrlWithFlag.Contains(ctrl))
                {
                    // Clears the warning.
                    inputWarning.SetError(ctrl, "");
                    // Removes the control from the flagged list.
                    CtrlWithFlag.Remove(ctrl);
                }// Clear the warning mark on the selected control
            } // The ctrl control holds no duplicate

            // Returns the result.
            return isDupFound;
        }

        // Applying a set of inputting rules when controls belong to 
        // each tab, to which there are controls connected to the main 
        // component editor window are changed.
        private void ApplyInputFieldRules(bool selectedField)       
        {
            // Outputs of IsDupInputs.
            string val, input1, input2;
            // The duplicate check covers the whole form, so a null control is passed.
            bool foundDup = IsDupInputs(null, out val, out input1, out input2);

            // This is where you search for a duplicate.
            if (!selectedField) // All Input field is not selected
            {
                // No selection ends the rules with NoneSelected.
                Data.InputFieldStatus = PropertyData.eInputFieldStatus.NoneSelected;
                // Stops the rules.
                return;
            }
            // selected field > 0
            Data.InputFieldStatus = PropertyData.eInputFieldStatus.Selected;
            // The duplicate check outranks every later rule, so a form with a repeated column
            // reports foundDup even when FIPS, City, State or address choices are also incomplete.
            // foundDup was computed before the selectedField test, but it only takes effect here,
            // after at least one enabled field was chosen; with nothing selected the status stays
            // NoneSelected. Selected was set just above so that it remains the result when no
            // later rule fires, for example when only a country or free form field is mapped and
            // none of the flags checked below is true. Each rule returns as soon as it sets a
            // status, so exactly one status is reported per pass and the order of these blocks
            // decides which problem the user sees first. Moving a rule above this one would let it
            // hide a duplicate.
            if (foundDup)
            {
                // A duplicate outranks every later rule.
                Data.InputFieldStatus = PropertyData.eInputFieldStatus.foundDup;
                // Stops the rules.
                return;                 // Rules 6, Field selection error
            }

            // Apn -> FIPS
            if (!InAPN && !InAccount && InFIPS)
            {
                // FIPS alone needs APN or Account.
                Data.InputFieldStatus = PropertyData.eInputFieldStatus.MissingAPNorAccount;
                // Stops the rules.
                return;     // Rules 7 When you select a FIPS Field, you have to select an APN or Account
            }
            // APN or Account needs FIPS.
            if (!InFIPS)
            {
                // APN or Account without FIPS.
                if (InAPN || InAccount)
                {
                    // Missing FIPS.
                    Data.InputFieldStatus = PropertyData.eInputFieldStatus.MissingFIPS;
                    // Stops the rules.
                    return; // Rules 8 When you select an APN or Account Field, you have to select a FIPS
                }
            }

            // State -> City
            if (InState && !InCity)
            {
                // Status for a State chosen without a City.
                Data.InputFieldStatus = PropertyData.eInputFieldStatus.MissingState;
                // Stops the rules.
                return;     // Rules 9  When you select a State without a City
            }
            // This check is reached only when the State-without-City test above did not fire, so
            // the two tests together require City and State to be chosen together or not at all.
            // With City chosen and State not, the status becomes MissingCity; with State alone the
            // earlier test already returned MissingState. When both are chosen, neither test fires
            // and the pair counts as a full locality in the address rule that follows. When
            // neither is chosen, the address rule depends on Postal Code alone. Both flags come
            // from SetInputSelected and are reset at the start of GetInputControlData, so they
            // describe only the current selection, and only enabled combos with a real value can
            // set them. This check also sits after the FIPS rules, so an APN or Account problem is
            // reported before any City or State problem.
            if (!InState && InCity)
            {
                // Status for a City chosen without a State.
                Data.InputFieldStatus = PropertyData.eInputFieldStatus.MissingCity;
                // Stops the rules.
                return;     // Rules 10 When you select a City without a State
            }

            // PostalCode -> addr1|(city+state)
            if ((InState && InCity) || InPostalCode)
            {
                // City plus State, or Postal Code, also needs an address line.
                Data.InputFieldStatus = PropertyData.eInputFieldStatus.MissingAddress;

                // An address line is present.
                if (InAddress1)
                {
                    // Address line present.
                    Data.InputFieldStatus = PropertyData.eInputFieldStatus.Selected;
                    // Stops the rules.
                    return;     
                }
            }
            else if (InAddress1)
            {
                // An address line alone needs City plus State or Postal Code.
                Data.InputFieldStatus = PropertyData.eInputFieldStatus.MissingFullAddress;

                // Inside this else branch the condition is always false.
                if ((InState && InCity) || InPostalCode)
                {
                    // Sets Selected.
                    Data.InputFieldStatus = PropertyData.eInputFieldStatus.Selected;
                }
            }
        }

        /// <summary>
        /// Set the user selected input field to true to signify
        /// that it is enabled.
        /// </summary>
        /// <param name="name">The editor's name as set at the component level.</param>
        /// <remarks>Input fields are name from cb (EXAMPLE: InZip = cbInZip) </remarks>
        private void SetInputSelected(string name)
        {
            // Only the listed keys set flags; other keys such as country or free form set nothing.
            switch (name)
            {
                // APN.
                case "InAPN":
                    // Sets the APN flag.
                    InAPN = true;
                    // End of APN case.
                    break;
                // Account.
                case "InAccount":
                    // Sets the Account flag.
                    InAccount = true;
                    // End of Account case.
                    break;
                // FIPS.
                case "InFIPS":
                    // Sets the FIPS flag.
                    InFIPS = true;
                    // End of FIPS case.
                    break;
                // Address line 1.
                case "InAddressLine1":
                // Either address line counts as an address for the rules.
                case "InAddressLine2":
                    // Sets the address flag.
                    InAddress1 = true;
                    // End of address case.
                    break;
                // City.
                case "InCity":
                    // Sets the City flag.
                    InCity = true;
                    // End of City case.
                    break;
                // State.
                case "InState":
                    // Sets the State flag.
                    InState = true;
                    // End of State case.
                    break;
                // Postal Code.
                case "InPostalCode":
                    // Sets the Postal Code flag.
                    InPostalCode = true;
                    // End of Postal Code case.
                    break;
                // Other keys.
                default:
                    // Nothing to set.
                    break;
            }
        }

        // Input tab error data setting
        private void SetInputError(MDSSISDataStore.ErrorInfo error_)
        {
            // Input tab is brought to the front
            this.tcTabControl.SelectedIndex = this.tcTabControl.TabPages.IndexOf(this.tpInput);

            // Error control contained in gbInAddressFields group box gets the focus
            if (error_.Control == "gbInAddressFields")
            {
                // Group-level errors are shown on the group box.
                this.gbInAddressFields.Focus();
                // pops up the error's tooltip
                this.SetBalloolAlign(MDBalloonTip.eBalloonAlignment.RightMiddle);
                // Shows the group box balloon.
                this.ShowBalloon(this.gbInAddressFields, error_.ShortMessage, error_.LongMessage);
                // Stops here.
                return;
            }

            // The group box case has already returned, so only single fields are matched here.
            // InputObjects includes the extra last slot for cbAssociatedParcels, whose key is the
            // fixed "AssocParcelsRecordID" rather than a name taken from the control. Replace
            // removes every "cb" in the error's control name, not just the leading one, which
            // gives the same key shape CreateInputObjects built: "cbInCity" becomes "InCity" and
            // matches that combo's key. An error whose name matches no key leaves the input tab
            // shown but focuses no field and shows no balloon. Keys come from distinct control
            // names, so at most one slot can match, and the loop returns on the first match.
            for (int i = 0; i < this.InputObjects.Length; i++)
            {
                // error_.Control may carry the "cb" prefix; it is stripped to match the stored
                // keys.
                if (this.InputObjects[i].Control == error_.Control.Replace("cb", ""))//Remove "cb"
                {
                    // Error control gets the focus
                    this.InputObjects[i].Field.Focus();
                    // pops up the error's tooltip
                    this.InputObjects[i].Field.ShowBalloon(error_.ShortMessage, error_.LongMessage);
                    // Stops after the first match.
                    return;
                }
            }
        }
        #endregion
    }
}
