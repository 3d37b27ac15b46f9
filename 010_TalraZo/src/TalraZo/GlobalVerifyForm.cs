/*
 * Backs the address, email and phone tabs of a verification settings form by tying combo boxes and
 * option controls to the shared Data object. Each section follows the same cycle: Initialize
 * gathers the combo boxes from group boxes, strips a name prefix and parses the rest as an enum
 * member to place a FieldInfo at that index, and registers localized balloon tips. Set copies
 * saved values from Data into the controls, and Get reads them back, treating blank text or text
 * starting with '[' as unset. The Initialize methods allocate the FieldInfo arrays and control
 * lists, so they must run before any Set, Get or error method. Set and Get also fill PreOutPutList
 * and PostOutPutList with the output columns chosen before and after editing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using QuadeVik;

namespace TalraZo
{
    public partial class GlobalVerifyForm : MDSSISForm
    {
        #region ADDRESS CONTROL METHODS
        #region Address Controls
        /// <summary>
        /// Runs input, output and option setup in that order; InitializeAVOptionControls already
        /// applies the saved option values itself, so SetAVOptionControlData runs once here and
        /// again from SetAddressControlData.
        /// </summary>
        void InitializeAddressControls (List<FieldColumns> fieldList) {
            InitializeAVInputControls (fieldList);
            InitializeAVOutputControls (fieldList);
            InitializeAVOptionControls ();
        }

        /// <summary>
        /// SetAVInputControlData finishes by refreshing which output combos are enabled from the
        /// input selections, and SetAVOutputControlData then fills those output combos.
        /// </summary>
        void SetAddressControlData () {
            SetAVInputControlData ();
            SetAVOutputControlData ();
            SetAVOptionControlData ();
        }

        /// <summary>
        /// GetAVInputControlData sets Data.ProcessAddr to true only when at least one address input
        /// column is chosen, so output columns and options are read back only in that case.
        /// </summary>
        void GetAddressControlData () {
            GetAVInputControlData ();
            Data.Address.SelectedOutputList.Clear ();  // New List on Execute

            // When no input is chosen, the cleared SelectedOutputList stays empty and the output
            // FieldInfo entries in Data keep their earlier values.
            if (Data.ProcessAddr) {
                GetAVOutputControlData ();
                GetAVOptionControlData ();
            }
        }
        #endregion

        #region Address Input Controls
        /// <summary>
        /// Builds AVInputCtrlList from the input group box plus the extras box, then fills
        /// AddrsInObjects, whose index for each combo is its eInputFields value.
        /// </summary>
        void InitializeAVInputControls (List<FieldColumns> fieldList) {
            string     inpField = null;
            int        index    = 0;

            // The extras box supplies the extra-output combo, which is then handled like any other
            // address input.
            GetCtrlsFromGrpBox (gbAVInput, ref AVInputCtrlList);
            GetCtrlsFromGrpBox (gbExtrasOutput, ref AVInputCtrlList);

            // Redim without DefaultCountry control by subtracting 1
            AddrsInObjects = new FieldInfo [AVInputCtrlList.Count - 1];

            // Every control gathered from these group boxes is cast to MDFieldComboBox, so a
            // control of any other type in them would throw InvalidCastException here.
            foreach (MDFieldComboBox input in AVInputCtrlList) {
                // For example, "cbAVInExtraOutput" becomes "InExtraOutput", which must be an
                // eInputFields member name, because Enum.Parse throws ArgumentException for any
                // other name.
                inpField = input.Name.Replace ("cbAV", "");

                if (!inpField.Equals ("InDefaultCountry")) {
                    // The parsed value is used directly as the array index, so every eInputFields
                    // value used by a combo must be below AddrsInObjects.Length.
                    index = (int)Enum.Parse (typeof (GlobalVerifyData.AddressObject.eInputFields), inpField);

                    if (index >= 0) {
                        if (inpField.Equals ("InExtraOutput")) {
                            // The extra-output combo is bound under the key "InExtraOutputID", not
                            // under its own stripped name.
                            AddrsInObjects [index] = new FieldInfo (input, "InExtraOutputID");
                        } else {
                            AddrsInObjects [index] = new FieldInfo (input, inpField);
                        }
                    }
                }

                // Runs for every combo, default country included; balloon keys use an "A" prefix,
                // so "cbAVInExtraOutput" looks up "AInExtraOutput1" and "AInExtraOutput2".
                inpField = input.Name.Replace ("cbAV", "A");

                BalloonTipsList.Add (new ControlBalloonInfo (
                    input, GetLocalizedString (inpField + "1"), GetLocalizedString (inpField + "2")));
            }

            // Set ballon tip for Extra Output
            BalloonTipsList.Add (new ControlBalloonInfo (
                chkExtraOutput, GetLocalizedString ("chkExtraOutput"), GetLocalizedString ("chkExtraOutput1")));

            // InitializeFieldObjects receives the filled array together with the caller's column
            // list.
            InitializeFieldObjects (AddrsInObjects, fieldList);

            // Fills the default country combo with eCountryOfOrigin members, using the resource
            // prefix "gvcCty" for the text of each item.
            PopulateEnumComboBoxFromResource (cbAVInDefaultCountry,
                typeof (GlobalVerifyData.eCountryOfOrigin), "gvcCty");
        }

        /// <summary>
        /// Restores the saved input column choices. Each combo first gets a "[None]" entry, and
        /// then any saved text in Data.Address.InputFields under its stripped name is put into the
        /// matching FieldInfo.
        /// </summary>
        void SetAVInputControlData () {
            int           fieldID  = 0;
            string        inpField = null;

            foreach (MDFieldComboBox input in AVInputCtrlList) {
                inpField = input.Name.Replace ("cbAV", "");

                // The default country combo holds enum items, not column names, so it gets no
                // "[None]" entry and no FieldInfo.
                if (!inpField.Equals ("InDefaultCountry")) {				// Skip Default Country
                    input.AddSpecialField ("[None]", false);

                    fieldID = (int)Enum.Parse (typeof (GlobalVerifyData.AddressObject.eInputFields), inpField);

                    // ContainsKey guards the dictionary lookup, so a field that was never saved
                    // keeps whatever text it already has.
                    if (fieldID >= 0 && Data.Address.InputFields.ContainsKey (inpField)) {
                        AddrsInObjects [fieldID].Field.Text = Data.Address.InputFields [inpField];
                    }
                }
            }

            // Initialize DefaultCountry Control
            if ((int)Data.Opts.AddrDefaultCountry != 0) {
                cbAVInDefaultCountry.SelectedIndex = MDStringTagItem.FindItem (
                    cbAVInDefaultCountry.Items, (int)Data.Opts.AddrDefaultCountry);
            }

            // Calling the handler with a null sender skips its country-combo test and rechecks
            // duplicates and output enablement against the restored inputs.
            InputField_DropDownClosed (null, null);
        }

        /// <summary>
        /// Rebuilds Data.Address.InputFields from scratch, so fields cleared by the user are
        /// dropped rather than kept from an earlier save.
        /// </summary>
        void GetAVInputControlData () {
            string inpField = null;
            string strData  = null;

            Data.ProcessAddr = false;
            Data.Address.InputFields.Clear ();

            foreach (MDFieldComboBox input in AVInputCtrlList) {
                inpField = input.Name.Replace ("cbAV", "");
                strData  = input.Text;

                if (!inpField.Equals ("InDefaultCountry")) {                // Skip Default Country
                    // The empty check must come first: `&&` short-circuits, so `strData[0]` is
                    // never read on an empty string, which would throw IndexOutOfRangeException.
                    if (strData != "" && strData [0] != '[') {              // Ignore blank or [None]
                        Data.Address.InputFields.Add (inpField, strData);
                        Data.ProcessAddr = true;
                    }
                }
            }

            // Resets the country to None first, so a blank or bracketed choice saves None instead
            // of keeping the previous country.
            Data.Opts.AddrDefaultCountry = GlobalVerifyData.eCountryOfOrigin.None;
            // Only the text is checked; the cast that follows assumes SelectedItem is an
            // MDStringTagItem whenever the text is set.
            if (cbAVInDefaultCountry.Text != "" && cbAVInDefaultCountry.Text[0] != '[') {
                Data.Opts.AddrDefaultCountry = (GlobalVerifyData.eCountryOfOrigin)
                    ((MDStringTagItem)cbAVInDefaultCountry.SelectedItem).Value;
            }
        }

        /// <summary>
        /// Also called directly with null arguments from SetAVInputControlData, so comboBox can be
        /// null and the null test must come before Name is read.
        /// </summary>
        void InputField_DropDownClosed (object sender, EventArgs e) {
            MDFieldComboBox comboBox = (MDFieldComboBox)sender;

            // Closing the default country drop-down changes no column mapping, so the duplicate
            // check and output toggle are skipped.
            if (comboBox != null && comboBox.Name.Equals ("cbAVInDefaultCountry")) return;

            // Passes the "Addrs" key to FlagDupInputs, which handles the duplicate check for the
            // address inputs.
            FlagDupInputs (comboBox, "Addrs");

            ToggleOutputFields ();
        }

        /// <summary>
        /// Enables the address output area only when some input other than the default country
        /// holds a real column; for example, a single input showing "[None]" leaves everything
        /// disabled.
        /// </summary>
        void ToggleOutputFields () {
            bool enableFields = false;

            // If one of the AV access fields specified 
            foreach (MDFieldComboBox input in AVInputCtrlList) {
                if (!input.Name.Equals ("cbAVInDefaultCountry") && input.Text != "" && input.Text[0] != '[') {
                    enableFields = true;
                    break;
                }
            }

            // Sets the enabled-state heading first and then overrides it below when no input is
            // chosen, so both cases share one path.
            gbAVOutput.Text      = GetLocalizedString ("OutputColumns");
            gbAVOutput.ForeColor = Color.Blue;

            // The additional-columns button follows the same state, so the later output pages
            // can't be reached without an address input.
            bnAVAdditionalColumns.Enabled = enableFields;
            if (!enableFields) {
                gbAVOutput.Text      = GetLocalizedString ("NoInputAddressSpecified");
                gbAVOutput.ForeColor = Color.Gray;
            }

            // Enables/Disables all controls on Output Tab
            foreach (Control control in AVOutputCtrlList) {
                (control as MDFieldComboBox).Enabled = enableFields;
            }
        }
        #endregion

        #region Address Output Controls
        /// <summary>
        /// Merges the combos of six output group boxes into one list, so AddrsOutObjects is sized
        /// to the total and indexed by eOutputFields values.
        /// </summary>
        void InitializeAVOutputControls (List<FieldColumns> fieldList) {
            int outIndex = 0;

            GetCtrlsFromGrpBox (gbAVOutput, ref AVOutputCtrlList);
            GetCtrlsFromGrpBox (gbSubPremises, ref AVOutputCtrlList);
            GetCtrlsFromGrpBox (gbThoroughfare, ref AVOutputCtrlList);
            GetCtrlsFromGrpBox (gbDependentThoroughfare, ref AVOutputCtrlList);
            GetCtrlsFromGrpBox (gbRegional, ref AVOutputCtrlList);
            GetCtrlsFromGrpBox (gbAdAVOutput, ref AVOutputCtrlList);

            AddrsOutObjects = new FieldInfo [AVOutputCtrlList.Count];

            foreach (MDFieldComboBox output in AVOutputCtrlList) {
                string outField = output.Name.Replace ("cbAV", "");
                
                // Enum.Parse throws for a name that is not in eOutputFields, so every combo in
                // these boxes must be named "cbAV" plus an output field name.
                outIndex = (int)Enum.Parse (typeof (GlobalVerifyData.AddressObject.eOutputFields), outField);

                // Only negative enum values fail this test; a value at or above the array length
                // would throw IndexOutOfRangeException on the next line.
                if (outIndex >= 0) {
                    AddrsOutObjects [outIndex] = new FieldInfo (output, outField);
                }

                // Output tips use the same "A" prefix scheme as the inputs, keyed "A<field>1" and
                // "A<field>2".
                outField = output.Name.Replace ("cbAV", "A");

                BalloonTipsList.Add (new ControlBalloonInfo (
                    output, GetLocalizedString (outField + "1"), GetLocalizedString (outField + "2")));
            }

            // Set ballon tip for All Additional Columns
            BalloonTipsList.Add (new ControlBalloonInfo (
                bnAVAdditionalColumns, GetLocalizedString ("bnAVAdditionalColumns1"), 
                GetLocalizedString ("bnAVAdditionalColumns2")));
            // Registers balloon tips for the page navigation buttons on the address tab.
            BalloonTipsList.Add (new ControlBalloonInfo (
                bnAVOutColumnsBack, GetLocalizedString ("bnAVOutColumnsBack1"), 
                GetLocalizedString ("bnAVOutColumnsBack2")));
            BalloonTipsList.Add (new ControlBalloonInfo (
                bnAVAddlBack, GetLocalizedString ("bnAVAddlBack1"), 
                GetLocalizedString ("bnAVAddlBack2")));
            BalloonTipsList.Add (new ControlBalloonInfo (
                bnAVAddlOutColumns, GetLocalizedString ("bnAVAddlOutColumns1"), 
                GetLocalizedString ("bnAVAddlOutColumns2")));

            // Binds the output FieldInfo array to the caller's column list, as is done for the
            // inputs.
            InitializeFieldObjects (AddrsOutObjects, fieldList);
        }

        /// <summary>
        /// Loads each output combo from the Data.Address.OutputFields entry at the same enum index,
        /// then records every non-empty result in PreOutPutList under its stripped name.
        /// </summary>
        void SetAVOutputControlData () {
            string ctrlName = null;

            foreach (Control control in AVOutputCtrlList) {
                ctrlName = (control as MDFieldComboBox).Name.Replace ("cbAV", "");

                int ctrlIndex = (int)Enum.Parse (typeof (GlobalVerifyData.AddressObject.eOutputFields), ctrlName);

                if (ctrlIndex >= 0) {
                    // Data.Address.OutputFields must have an entry for every eOutputFields value
                    // used by a combo, because it shares the same index as AddrsOutObjects.
                    SetFieldControlData (AddrsOutObjects [ctrlIndex], Data.Address.OutputFields [ctrlIndex]);
                    if (AddrsOutObjects [ctrlIndex].Field.Text != "") {
                        PreOutPutList.Add (ctrlName, AddrsOutObjects [ctrlIndex].Field.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Reads each output combo back into Data.Address.OutputFields through a ref to the array
        /// element, so the helper can write that element in place.
        /// </summary>
        void GetAVOutputControlData () {
            string outField = null;
            string outValue = null;

            foreach (MDFieldComboBox output in AVOutputCtrlList) {
                outField = output.Name.Replace ("cbAV", "");
                // The text is captured before GetFieldControlData runs, and the later test for
                // selected columns uses this captured value.
                outValue = output.Text;
                
				int ctrlIndex = (int)Enum.Parse (typeof (GlobalVerifyData.AddressObject.eOutputFields), outField);

                if (ctrlIndex >= 0) {
                    GetFieldControlData (AddrsOutObjects [ctrlIndex], ref Data.Address.OutputFields [ctrlIndex]);

                    // Only real column names go into PostOutPutList and SelectedOutputList; blank
                    // and bracketed entries are still written back through GetFieldControlData
                    // above.
                    if (outValue != "" && outValue [0] != '[') {
                        PostOutPutList.Add (outField, outValue);
                        Data.Address.SelectedOutputList.Add (outField);
                    }
                }
            }
        }
        #endregion

        #region Address Option Controls
        /// <summary>
        /// Fills the five option combos from their enums using resource prefixes, loads the three
        /// check boxes from Data.Opts, and registers tips. Selections are applied only at the end,
        /// once every combo has its items.
        /// </summary>
        void InitializeAVOptionControls () {
            PopulateEnumComboBoxFromResource (
                cbAVOpOrigin, typeof (GlobalVerifyData.eCountryOfOrigin), "gvcCty");
            PopulateEnumComboBoxFromResource (
                cbAVOpScript, typeof (GlobalVerifyData.eOutputScript), "gvcScr");
            PopulateEnumComboBoxFromResource (
                cbAVOpDelimiter, typeof (GlobalVerifyData.eLineSeparator), "gvcSep");
            PopulateEnumComboBoxFromResource (
                cbAVOpDeliveryLines, typeof (GlobalVerifyData.eAddressStyles), "AOpt");
            PopulateEnumComboBoxFromResource (
                cbAVOpUSStandardizationType, typeof (GlobalVerifyData.eUSStandardizationType), "gvcStdType");

            bnAOptUSPreferredCityNames.Checked = Data.Opts.USPreferredCityNames;
            bnAOptDetailedResults.Checked      = Data.Opts.DetailedResults;
            // The extra-output check box is loaded only here, not in SetAVOptionControlData, so
            // calling that method again does not reload it.
            chkExtraOutput.Checked             = Data.Opts.UseExtraOutput;

            // The handlers are called directly, so any state they derive from the checked value is
            // applied as if the user had clicked.
            bnAOptUSPreferredCityNames_CheckedChanged (null, null);
            bnAOptDetailedResults_CheckedChanged (null, null);

            // Set ballon tip for Option Controls
            BalloonTipsList.Add (new ControlBalloonInfo (
                cbAVOpOrigin, GetLocalizedString ("AOpOrigin1"), GetLocalizedString ("AOpOrigin2")));
            BalloonTipsList.Add (new ControlBalloonInfo (
                cbAVOpScript, GetLocalizedString ("AOpScript1"), GetLocalizedString ("AOpScript2")));
            BalloonTipsList.Add (new ControlBalloonInfo (
                cbAVOpDelimiter, GetLocalizedString ("AOpDelimiter1"), GetLocalizedString ("AOpDelimiter2")));
            BalloonTipsList.Add (new ControlBalloonInfo (
                cbAVOpDeliveryLines, GetLocalizedString ("AOpDeliveryLines1"), GetLocalizedString ("AOpDeliveryLines2")));
            BalloonTipsList.Add (new ControlBalloonInfo (
                cbAVOpUSStandardizationType, GetLocalizedString ("AOpUSStandardizationType1"), GetLocalizedString ("AOpUSStandardizationType2")));
            BalloonTipsList.Add (new ControlBalloonInfo (
                bnAOptDetailedResults, GetLocalizedString ("AOptDetailedResults1"), GetLocalizedString ("AOptDetailedResults2")));
            BalloonTipsList.Add (new ControlBalloonInfo (
                bnAOptUSPreferredCityNames, GetLocalizedString ("AOptUSPreferredCityNames1"), GetLocalizedString ("AOptUSPreferredCityNames2")));

            // Must come after the Populate calls, because FindItem searches the combo's Items,
            // which are empty until the combos are filled.
            SetAVOptionControlData ();
        }

        void SetAVOptionControlData () {
            // A zero country of origin leaves the combo unselected; the other four options are
            // always looked up by their tag value.
            if ((int)Data.Opts.AddrCountryOfOrigin != 0) {
                cbAVOpOrigin.SelectedIndex = MDStringTagItem.FindItem (cbAVOpOrigin.Items, (int)Data.Opts.AddrCountryOfOrigin);
            }

            cbAVOpScript.SelectedIndex             = MDStringTagItem.FindItem (cbAVOpScript.Items, (int)Data.Opts.OutputScript);
            cbAVOpDelimiter.SelectedIndex          = MDStringTagItem.FindItem (cbAVOpDelimiter.Items, (int)Data.Opts.LineSeparator);
            cbAVOpDeliveryLines.SelectedIndex      = MDStringTagItem.FindItem (cbAVOpDeliveryLines.Items, (int)Data.Opts.AddressStyle);
            cbAVOpUSStandardizationType.SelectedIndex = MDStringTagItem.FindItem(cbAVOpUSStandardizationType.Items, (int)Data.Opts.USStandardizationType);
        }

        /// <summary>
        /// Copies the option controls back into Data.Opts; the country of origin resets to None
        /// unless a real country is shown.
        /// </summary>
        void GetAVOptionControlData () {
            Data.Opts.AddrCountryOfOrigin = GlobalVerifyData.eCountryOfOrigin.None;
            if (cbAVOpOrigin.Text != "" && cbAVOpOrigin.Text [0] != '[') {
                Data.Opts.AddrCountryOfOrigin = (GlobalVerifyData.eCountryOfOrigin)
                    ((MDStringTagItem)cbAVOpOrigin.SelectedItem).Value;
            }

            // Unlike the origin, these four casts assume each combo has a selected item; a null
            // SelectedItem would throw NullReferenceException.
            Data.Opts.OutputScript = (GlobalVerifyData.eOutputScript)
                ((MDStringTagItem)cbAVOpScript.SelectedItem).Value;
            Data.Opts.LineSeparator = (GlobalVerifyData.eLineSeparator)
                ((MDStringTagItem)cbAVOpDelimiter.SelectedItem).Value;
            Data.Opts.AddressStyle = (GlobalVerifyData.eAddressStyles)
                ((MDStringTagItem)cbAVOpDeliveryLines.SelectedItem).Value;
            Data.Opts.USStandardizationType = (GlobalVerifyData.eUSStandardizationType)
                ((MDStringTagItem)cbAVOpUSStandardizationType.SelectedItem).Value;

            Data.Opts.USPreferredCityNames = bnAOptUSPreferredCityNames.Checked;
            Data.Opts.DetailedResults      = bnAOptDetailedResults.Checked;
            Data.Opts.UseExtraOutput       = chkExtraOutput.Checked;
        }
        #endregion

        #region Address Buttons
        #region Additional Output Columns
        /// <summary>
        /// Swaps one panel for another on the address tab and places the incoming panel at
        /// panelAVFields1's location, so every page appears in the same spot.
        /// </summary>
        void SetPanelOnAddressTabPage (Panel addPanelField, Panel removePanelField) {
            tpAddress.Controls.Remove (removePanelField);
            tpAddress.Controls.Add (addPanelField);
            // panelAVFields1.Location keeps its value while that panel is off the tab, so it still
            // serves as the anchor on later pages.
            addPanelField.Location = new Point (panelAVFields1.Location.X, panelAVFields1.Location.Y);
            tpAddress.Refresh ();
        }

        private void bnAVAdditionalColumns_Click (object sender, EventArgs e) {
            // AddrPage records the visible page: 1 for panelAVFields1, 2 for panelAVFields2, 3 for
            // panelAVOutColumns and 4 for panelAVFields3, and each button moves one step along
            // that chain.
            AddrPage = 2;
            // Each handler removes the panel its page number says is showing; reaching a page
            // outside this chain would leave the wrong panel in place.
            SetPanelOnAddressTabPage (panelAVFields2, panelAVFields1);
        }

        private void bnAVAddlOutColumns_Click (object sender, EventArgs e) {
            AddrPage = 3;
            SetPanelOnAddressTabPage (panelAVOutColumns, panelAVFields2);
        }

        private void bnAVMoreOutColumns_Click (object sender, EventArgs e) {
            AddrPage = 4;
            SetPanelOnAddressTabPage (panelAVFields3, panelAVOutColumns);
        }

        private void bnAVAddlBack_Click (object sender, EventArgs e) {
            AddrPage = 1;
            SetPanelOnAddressTabPage (panelAVFields1, panelAVFields2);
        }

        private void bnAVOutColumnsBack_Click (object sender, EventArgs e) {
            AddrPage = 2;
            SetPanelOnAddressTabPage (panelAVFields2, panelAVOutColumns);
        }

        private void bnAVMoreOutColumnsBack_Click (object sender, EventArgs e) {
            AddrPage = 3;
            SetPanelOnAddressTabPage (panelAVOutColumns, panelAVFields3);
        }
        #endregion

        #region Check Address in Error Array
        /// <summary>
        /// Switches to the address tab, finds the FieldInfo whose Control name matches the error,
        /// focuses it and shows the error text in a balloon.
        /// </summary>
        void SetAddressError (MDSSISDataStore.ErrorInfo error_) {
            tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf (tpAddress);

            // Names starting with "cbAVIn" are searched among the inputs and all other names among
            // the outputs; when nothing matches, only the tab switch happens.
            if (error_.Control.StartsWith ("cbAVIn")) {
                for (int count = 0; count < AddrsInObjects.Length; count++) {
                    if (AddrsInObjects [count].Control == error_.Control) {
                        AddrsInObjects [count].Field.Focus ();
                        AddrsInObjects [count].Field.ShowBalloon (error_.ShortMessage, error_.LongMessage);
                        break;
                    }
                }
            } else {
                for (int count = 0; count < AddrsOutObjects.Length; count++) {
                    if (AddrsOutObjects [count].Control == error_.Control) {
                        AddrsOutObjects [count].Field.Focus ();
                        AddrsOutObjects [count].Field.ShowBalloon (error_.ShortMessage, error_.LongMessage);
                        break;
                    }
                }
            }
        }
        #endregion
        #endregion
        #endregion ADDRESS CONTROL METHODS

        #region EMAIL CONTROL METHODS
        #region Email Input Controls
        /// <summary>
        /// Sets up the email tab. A single input FieldInfo covers cbEInEmail, the output combos
        /// from two group boxes fill EmailOutObjects by eOutputFields index, and the option
        /// controls get tips keyed on their names without the "rb", "nud" or "bn" prefix.
        /// </summary>
        void InitializeEmailControls (List<FieldColumns> fieldList) {
            EmailInObjects    = new FieldInfo [1];
            EmailInObjects[0] = new FieldInfo (cbEInEmail, "EInEmail");

            BalloonTipsList.Add (new ControlBalloonInfo (
                cbEInEmail, GetLocalizedString ("EInEmail1"), GetLocalizedString ("EInEmail12")));

            // Redim without EmailInputControl
            GetCtrlsFromGrpBox (gbEmailOutput, ref EmailCtrlList);
            // EmailCtrlList holds only output combos, so the array is sized to the full count.
            GetCtrlsFromGrpBox (gbEmailOutputMore, ref EmailCtrlList);
            EmailOutObjects = new FieldInfo [EmailCtrlList.Count];

            int outdexIndex = 0;
            foreach (MDFieldComboBox output in EmailCtrlList) {
                // String.Replace removes every "cb", not just the leading one, so any later "cb"
                // in a name would also be cut before Enum.Parse.
                string outField = output.Name.Replace ("cb", "");
                
                outdexIndex = (int)Enum.Parse (typeof (GlobalVerifyData.EmailObject.eOutputFields), outField);

                if (outdexIndex >= 0) {
                    EmailOutObjects[outdexIndex] = new FieldInfo (output, outField);
                }

                BalloonTipsList.Add (new ControlBalloonInfo (
                    output, GetLocalizedString (outField + "1"), GetLocalizedString (outField + "2")));
            }

            // Set ballon tip for Option Controls
            foreach (Control control in gbEmailOptions.Controls) {
                // Every other control type in the options box is skipped and gets no tip.
                if (control is RadioButton) {
                    BalloonTipsList.Add (new ControlBalloonInfo (
                        control, GetLocalizedString (control.Name.Replace ("rb", "") + "1"), 
                        GetLocalizedString (control.Name.Replace ("rb", "") + "2")));
                } else if (control is NumericUpDown) {
                    BalloonTipsList.Add (new ControlBalloonInfo (
                        control, GetLocalizedString (control.Name.Replace ("nud", "") + "1"), 
                        GetLocalizedString (control.Name.Replace ("nud", "") + "2")));
                } else if (control is CheckBox) {
                    BalloonTipsList.Add (new ControlBalloonInfo (
                        control, GetLocalizedString (control.Name.Replace ("bn", "") + "1"), 
                        GetLocalizedString (control.Name.Replace ("bn", "") + "2")));
                }
            }

            // In the advanced box, only check boxes get tips.
            foreach (Control control in gbAdvancedEmail.Controls) {
                if (control is CheckBox) {
                    BalloonTipsList.Add (new ControlBalloonInfo (
                        control, GetLocalizedString (control.Name.Replace ("bn", "") + "1"), 
                        GetLocalizedString (control.Name.Replace ("bn", "") + "2")));
                }
            }

            InitializeFieldObjects (EmailInObjects, fieldList);
            InitializeFieldObjects (EmailOutObjects, fieldList);
            // Option controls are loaded last, after both FieldInfo arrays are bound.
            InitializeEmailOptionControls ();
        }

        /// <summary>
        /// Derives the radio states from the flags in MailboxValidation; Convert.ToBoolean on the
        /// masked enum gives true for any non-zero result, so if neither flag is set, both radios
        /// stay unchecked.
        /// </summary>
        void InitializeEmailOptionControls () {
            rbEOptFast.Checked     = Convert.ToBoolean (
                Data.Opts.MailboxValidation & GlobalVerifyData.eMailboxValidation.Express);
            rbEOptRealTime.Checked = Convert.ToBoolean (
                Data.Opts.MailboxValidation & GlobalVerifyData.eMailboxValidation.Premium);

            bnEOptDomainCorrection.Checked = Data.Opts.DomainCorrection;
            bnEOptWhoIsLookup.Checked      = Data.Opts.WhoIsLookup;
            // Bounce checking is only available with real-time validation, and a saved BounceCheck
            // is dropped when that mode is off.
            bnEOptBounceCheck.Enabled      = rbEOptRealTime.Checked;
            bnEOptBounceCheck.Checked      = Data.Opts.BounceCheck && bnEOptBounceCheck.Enabled;
            // Applies the same 25 minimum as the bounce-check handler; for example, a saved wait
            // of 10 with bounce check on becomes 25.
            if (bnEOptBounceCheck.Checked && (int)nudEOptTimeToWait.Value < 25) {
                nudEOptTimeToWait.Value = 25;
            }
            bnEOptAllowQuotes.Checked      = Data.Opts.AllowQuotes;

            // Calling the handlers directly sets the ON/OFF labels for the loaded states.
            bnEOptBounceCheck_CheckedChanged (null, null);
            bnEOptDomainCorrection_CheckedChanged (null, null);
            bnEOptWhoIsLookup_CheckedChanged (null, null);
            rbVerifyMailBoxOpt_Click (null, null);
        }

        /// <summary>
        /// Restores the email input and output columns and the wait time from Data. The input text
        /// is cleared first, so an empty InputFields shows nothing.
        /// </summary>
        void SetEmailControlData () {
            cbEInEmail.AddSpecialField ("[None]", false);
            EmailInObjects [0].Field.Text = "";

            if (Data.Email.InputFields.Count > 0) {
                // Assumes a non-empty InputFields holds the "EInEmail" key, which is the only key
                // that GetEmailControlData adds.
                EmailInObjects [0].Field.Text = Data.Email.InputFields ["EInEmail"];
            }

            string ctrlName = null;
            foreach (Control control in EmailCtrlList) {
                ctrlName = (control as MDFieldComboBox).Name.Replace ("cb", "");

                int ctrlIndex = (int)Enum.Parse (typeof (GlobalVerifyData.EmailObject.eOutputFields), ctrlName);

                if (ctrlIndex >= 0) {
                    // Same pairing as the address outputs: Data.Email.OutputFields and
                    // EmailOutObjects share each eOutputFields index.
                    SetFieldControlData (EmailOutObjects [ctrlIndex], Data.Email.OutputFields [ctrlIndex]);
                    if (EmailOutObjects [ctrlIndex].Field.Text != "") {
                        PreOutPutList.Add (ctrlName, EmailOutObjects [ctrlIndex].Field.Text);
                    }
                }
            }

            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
            // an out-of-range saved wait falls back to 25 instead.
            if (Data.Opts.EmailTimeToWait > nudEOptTimeToWait.Maximum || Data.Opts.EmailTimeToWait < nudEOptTimeToWait.Minimum) {
                nudEOptTimeToWait.Value = 25;
            } else {
                nudEOptTimeToWait.Value = (decimal)Data.Opts.EmailTimeToWait;
            }

            // Refreshes the enabled state and headings from the restored input, as if the
            // selection had changed.
            cbEInEmail_SelectedIndexChanged (null, null);
        }

        /// <summary>
        /// Reads the email tab back into Data; outputs and options are saved only when a real email
        /// column is chosen, while the wait time is always saved.
        /// </summary>
        void GetEmailControlData () {
            Data.Email.SelectedOutputList.Clear ();
            Data.Email.InputFields.Clear ();
            Data.ProcessEmail = false;

            // The empty check comes first, so Text[0] is never read on an empty string.
            if (cbEInEmail.Text != "" && cbEInEmail.Text [0] != '[') {
                Data.Email.InputFields.Add ("EInEmail", cbEInEmail.Text);
                Data.ProcessEmail = true;

                string outField = null;
                string outValue = null;

                foreach (MDFieldComboBox output in EmailCtrlList) {
                    outField = output.Name.Replace ("cb", "");
                    outValue = output.Text;

                    int ctrlIndex = (int)Enum.Parse (typeof (GlobalVerifyData.EmailObject.eOutputFields), outField);

                    if (ctrlIndex >= 0) {
                        GetFieldControlData (EmailOutObjects[ctrlIndex], ref Data.Email.OutputFields[ctrlIndex]);

                        if (outValue != "" && outValue [0] != '[') {
                            PostOutPutList.Add (outField, outValue);
                            Data.Email.SelectedOutputList.Add (outField);
                        }
                    }
                }

                Data.Opts.DomainCorrection = bnEOptDomainCorrection.Checked;
                Data.Opts.WhoIsLookup      = bnEOptWhoIsLookup.Checked;
                Data.Opts.BounceCheck      = bnEOptBounceCheck.Checked;
                Data.Opts.AllowQuotes      = bnEOptAllowQuotes.Checked;

                // Any state other than real-time checked, including no radio checked, saves
                // Express.
                if (rbEOptRealTime.Checked) {
                    Data.Opts.MailboxValidation = GlobalVerifyData.eMailboxValidation.Premium;
                } else {
                    Data.Opts.MailboxValidation = GlobalVerifyData.eMailboxValidation.Express;
                }
            }

            // Saved outside the input check, so the wait time persists even when email processing
            // is off.
            Data.Opts.EmailTimeToWait = (int)(nudEOptTimeToWait.Value);
        }
        #endregion

        /// <summary>
        /// Unlike the address tab, a real choice here needs a selected item: typed text matching no
        /// item leaves SelectedIndex at -1 and disables the section.
        /// </summary>
        private void cbEInEmail_SelectedIndexChanged (object sender, EventArgs e) {
            bool enableFields = (cbEInEmail.SelectedIndex != -1 && cbEInEmail.Text != "[None]");

            gbEmailOutput.Text      = GetLocalizedString ("OutputColumns");
            gbEmailOutput.ForeColor = Color.Blue;

            gbEmailOptions.Text      = GetLocalizedString ("EmailOptions");
            gbEmailOptions.ForeColor = Color.Blue;

            // Also sets Data.ProcessEmail, so changing the selection updates the processing flag
            // before GetEmailControlData sets it again.
            Data.ProcessEmail = true;
            if (!enableFields) {
                gbEmailOutput.Text      = GetLocalizedString ("NoInputEmailSpecified");
                gbEmailOutput.ForeColor = Color.Gray;
                gbEmailOptions.Text = GetLocalizedString ("NoInputEmailSpecified");
                gbEmailOptions.ForeColor = Color.Gray;

                Data.ProcessEmail       = false;
            }

            // Enables/Disables all controls on Output Tab
            foreach (Control control in EmailCtrlList) {
                (control as MDFieldComboBox).Enabled = enableFields;
            }

            // Enables or disables every control in both option boxes together with the output
            // combos.
            foreach (Control control in gbEmailOptions.Controls) {
                control.Enabled = enableFields;
            }

            foreach (Control control in gbAdvancedEmail.Controls) {
                control.Enabled = enableFields;
            }
        }

        private void rbVerifyMailBoxOpt_Click (object sender, EventArgs e) {
        }

        private void bnEOptDomainCorrection_CheckedChanged (object sender, EventArgs e) {
            // The label defaults to the OFF text and switches to the ON text when checked; the
            // next two handlers follow the same pattern.
            bnEOptDomainCorrection.Text = GetLocalizedString ("optEmailDomainCorrectionOFF");
            if (bnEOptDomainCorrection.Checked) {
                bnEOptDomainCorrection.Text = GetLocalizedString ("optEmailDomainCorrectionON");
            }
        }

        private void bnEOptWhoIsLookup_CheckedChanged (object sender, EventArgs e) {
            bnEOptWhoIsLookup.Text = GetLocalizedString ("optEmailWhoIsLookupOFF");
            if (bnEOptWhoIsLookup.Checked) {
                bnEOptWhoIsLookup.Text = GetLocalizedString ("optEmailWhoIsLookupON");
            }
        }

        private void bnEOptBounceCheck_CheckedChanged (object sender, EventArgs e) {
            bnEOptBounceCheck.Text = GetLocalizedString ("optEmailBounceCheckOFF");
            if (bnEOptBounceCheck.Checked) {
                bnEOptBounceCheck.Text = GetLocalizedString ("optEmailBounceCheckON");
            }

            // Raising the value here also covers a user turning bounce checking on while the wait
            // is below 25.
            if (bnEOptBounceCheck.Checked && (int)nudEOptTimeToWait.Value < 25) {
                nudEOptTimeToWait.Value = 25; // Enforce min value
            }
        }

        private void bnEOptAllowQuotes_CheckedChanged (object sender, EventArgs e) {
            bnEOptAllowQuotes.Text = GetLocalizedString ("optEmailAllowQuotesOFF");
            if (bnEOptAllowQuotes.Checked) {
                bnEOptAllowQuotes.Text = GetLocalizedString ("optEmailAllowQuotesON");
            }
        }

        /// <summary>
        /// The email input is matched by its exact name "cbEInEmail"; any other control name is
        /// searched among the outputs.
        /// </summary>
        void SetEmailError (MDSSISDataStore.ErrorInfo error_) {
            tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf (tpEmail);

            if (error_.Control.Equals ("cbEInEmail")) {
                EmailInObjects [0].Field.Focus ();
                EmailInObjects [0].Field.ShowBalloon (error_.ShortMessage, error_.LongMessage);
            } else {
                for (int count = 0; count < EmailOutObjects.Length; count++) {
                    if (EmailOutObjects [count].Control == error_.Control) {
                        EmailOutObjects [count].Field.Focus ();
                        EmailOutObjects [count].Field.ShowBalloon (error_.ShortMessage, error_.LongMessage);
                        break;
                    }
                }
            }
        }
        #endregion EMAIL CONTROL METHODS

        #region PHONE CONTROL METHODS
        #region Phone Input Controls
        /// <summary>
        /// Sets up the phone tab from one control list that holds the input box's combos followed
        /// by the output box's combos. Names without "cb" decide each combo's role: two country
        /// combos get only tips, two inputs go to PhoneInObjects, and the rest go to
        /// PhoneOutObjects.
        /// </summary>
        void InitializePhoneControls (List<FieldColumns> fieldList) {
            int index = 0;

            GetCtrlsFromGrpBox (gbPhoneInput, ref PhoneCtrlList);

            // Redim without PhoneInCountry and PhoneInCountryOfOrigin
            PhoneInObjects = new FieldInfo [PhoneCtrlList.Count - 2];

            GetCtrlsFromGrpBox (gbPhoneOutput, ref PhoneCtrlList);

            // Redim without the input controls
            PhoneOutObjects = new FieldInfo [PhoneCtrlList.Count - 4];

            foreach (MDFieldComboBox phone in PhoneCtrlList) {
                string field = phone.Name.Replace ("cb", "");

                // The country combos hold enum items, not columns, so they get a tip but no
                // FieldInfo; continue skips the shared tip below, so no combo gets two tips.
                if (field.Equals ("PInPhoneCountry") || field.Equals ("PInCountryOfOrigin")) {
                    BalloonTipsList.Add (new ControlBalloonInfo (
                        phone, GetLocalizedString (field + "1"), GetLocalizedString (field + "2")));
                    continue;
                } else if (field.Equals ("PInPhoneNumber") || field.Equals ("PInCountry")) {
                    index = (int)Enum.Parse (typeof (GlobalVerifyData.PhoneObject.eInputFields), field);
                    PhoneInObjects [index] = new FieldInfo (phone, field);
                } else {
                    // Any name that isn't one of the four input names must parse as an
                    // eOutputFields member, or Enum.Parse throws.
                    index = (int)Enum.Parse (typeof (GlobalVerifyData.PhoneObject.eOutputFields), field);
                    PhoneOutObjects [index] = new FieldInfo (phone, field);
                }

                BalloonTipsList.Add (new ControlBalloonInfo (
                    phone, GetLocalizedString (field + "1"), GetLocalizedString (field + "2")));
            }

            // Set ballon tip for Option Controls
            foreach (Control control in gbPhoneOptions.Controls) {
                // The combo check comes first, so option-box combos get tips keyed on their names
                // without "cb".
                if (control is MDFieldComboBox) {
                    BalloonTipsList.Add (new ControlBalloonInfo (
                        control, GetLocalizedString (control.Name.Replace ("cb", "") + "1"), 
                        GetLocalizedString (control.Name.Replace ("cb", "") + "2")));
                } else if (control is RadioButton) {
                    BalloonTipsList.Add (new ControlBalloonInfo (
                        control, GetLocalizedString (control.Name.Replace ("rb", "") + "1"), 
                        GetLocalizedString (control.Name.Replace ("rb", "") + "2")));
                } else if (control is NumericUpDown) {
                    BalloonTipsList.Add (new ControlBalloonInfo (
                        control, GetLocalizedString (control.Name.Replace ("nud", "") + "1"), 
                        GetLocalizedString (control.Name.Replace ("nud", "") + "2")));
                } else if (control is CheckBox) {
                    BalloonTipsList.Add (new ControlBalloonInfo (
                        control, GetLocalizedString (control.Name.Replace ("bn", "") + "1"), 
                        GetLocalizedString (control.Name.Replace ("bn", "") + "2")));
                }
            }

            InitializeFieldObjects (PhoneInObjects, fieldList);
            InitializeFieldObjects (PhoneOutObjects, fieldList);

            // As with email, each radio is checked when its flag is set in
            // PhoneVerificationOption, and both stay unchecked when neither flag is set.
            rbPOptFast.Checked     = Convert.ToBoolean (
                Data.Opts.PhoneVerificationOption & GlobalVerifyData.ePhoneVerificationOption.Express);
            rbPOptRealTime.Checked = Convert.ToBoolean (
                Data.Opts.PhoneVerificationOption & GlobalVerifyData.ePhoneVerificationOption.Premium);
            bnPOptCallerID.Checked = Data.Opts.CallerID;

            // Both country combos get the same eCountryOfOrigin items with the "gvcCty" prefix,
            // matching the address country combos.
            PopulateEnumComboBoxFromResource (cbPInPhoneCountry, typeof (GlobalVerifyData.eCountryOfOrigin), "gvcCty");
            PopulateEnumComboBoxFromResource (cbPInCountryOfOrigin, typeof (GlobalVerifyData.eCountryOfOrigin), "gvcCty");
        }
        #endregion
        #endregion
    }
}
