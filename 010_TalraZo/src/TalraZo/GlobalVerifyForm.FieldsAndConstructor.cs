/*
 * Windows Forms editor for a SQL Server Integration Services data-flow component: the constructor
 * reads settings, license variables and the component's metadata into Settings and Data, lists the
 * upstream columns, builds each tab's controls and then copies Data into them. For the name and
 * phone tabs, Initialize methods bind combo boxes into FieldInfo arrays indexed by enum position.
 * Set methods push Data into those controls and record existing outputs in PreOutPutList, while
 * Get methods copy the controls back into Data and PostOutPutList, so both dictionaries must
 * already exist when these run. Drop-down handlers enable or disable dependent controls and call
 * FlagDupInputs, which rebuilds SeletedInputFields and sets or clears inputWarning text when two
 * inputs point at the same column.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Globalization;
using System.Threading;
using System.Diagnostics;

using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Design;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using Microsoft.SqlServer.Dts.Design;
using Microsoft.SqlServer.Dts.Runtime;
using TalriRex.Resources;
using QuadeVik;

namespace TalraZo
{

    public partial class GlobalVerifyForm : MDSSISForm
    {
        List<Control>             AVInputCtrlList = new List<Control>();
        List<Control>             AVOutputCtrlList = new List<Control>();
        int                       AddrPage = 1;
        /// <summary>
        /// Email combo boxes; filled and read by the email tab's own routines.
        /// </summary>
        List<Control>             EmailCtrlList = new List<Control>();
        /// <summary>
        /// Phone combo boxes; GetPhoneControlData clears this and refills it from the phone output
        /// group box only, so after a save it no longer holds the input combo boxes.
        /// </summary>
        List<Control>             PhoneCtrlList = new List<Control>();
        /// <summary>
        /// Name input combo boxes; InitNameControls tells input from output by comparing a list's
        /// reference with this one.
        /// </summary>
        List<Control>             InNameCtrlList = new List<Control>();
        /// <summary>
        /// Address input bindings, used by SetSelectedFieldsList for any page name other than
        /// "Name" or "Phone".
        /// </summary>
        FieldInfo[]               AddrsInObjects;
        /// <summary>
        /// Phone input bindings, indexed by PhoneObject.eInputFields value; SetPhoneError treats
        /// index 0 as the phone number input.
        /// </summary>
        FieldInfo[]               PhoneInObjects;
        FieldInfo[]               PhoneOutObjects;
        /// <summary>
        /// Name output combo boxes from both the name and the company output group boxes, in that
        /// order.
        /// </summary>
        List<Control>             NameCtrlList = new List<Control>();
        /// <summary>
        /// Sized to the number of name input combo boxes, so every eInputFields value used by a
        /// control name must fall below that count.
        /// </summary>
        FieldInfo[]               NameInObjects;
        FieldInfo[]               NameOutObjects;
        MDStatusForm              statusForm = new MDStatusForm();

        IDTSComponentMetaData100  ComponentMetaData;
        Microsoft.SqlServer.Dts.Runtime.Connections Connections;
        GlobalVerifySettings      Settings = new GlobalVerifySettings();
        GlobalVerifyData          Data = new GlobalVerifyData();
        List<ControlBalloonInfo>  BalloonTipsList = new List<ControlBalloonInfo>();
        /// <summary>
        /// Key is a combo box name with every "cb" removed (cbPInCountry gives PInCountry), value
        /// is the chosen column text; holds only the page being checked and is rebuilt on each
        /// FlagDupInputs call.
        /// </summary>
        Dictionary<string, string> SeletedInputFields;
        /// <summary>
        /// Output column names chosen when the form is saved, filled by the Get methods.
        /// </summary>
        Dictionary<string, string> PostOutPutList;
        /// <summary>
        /// Output column names present when the controls were loaded, filled by the Set methods.
        /// </summary>
        Dictionary<string, string> PreOutPutList;

        /// <summary>
        /// Constructor for GlobalVerifyForm class
        /// </summary>
        public GlobalVerifyForm(IDTSComponentMetaData100 componentMetaData_, Microsoft.SqlServer.Dts.Runtime.Connections connections_, Microsoft.SqlServer.Dts.Runtime.Variables variables_)
        {
            ComponentMetaData = componentMetaData_;
            Connections = connections_;

            // Load Settings
            Settings.Load(null);

            // License variables are read before the culture is set and before LicenseMode is
            // checked below.
            Settings.LoadLicenseVariables(variables_);

            // Both cultures are switched before the resource assemblies are registered and the
            // controls are built, so later lookups on this thread run under the configured
            // language; an unknown culture name makes the CultureInfo constructor throw.
            if (!string.IsNullOrEmpty(Settings.DefaultLanguage))
            {
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Settings.DefaultLanguage);
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Settings.DefaultLanguage);
            }

            SetQuadeVikResourceAssembly(typeof(QuadeVikLoc));
            SetResourceAssembly(typeof(GlobalVerifyLoc));


            InitializeComponent();
            stVersion.Text = string.Format("Version: {0}", MDSSISDataStore.GetVersion());
            // With no license or a demo license, the license dialog opens modally before the
            // editor is shown; OK on it leads straight into the advanced configuration handler.
            if (Settings.LicenseMode == GlobalVerifySettings.eLicenseTest.LicenseMissing ||
                Settings.LicenseMode == GlobalVerifySettings.eLicenseTest.NoErrorsDemo)
            {
                // Need a License to use defaults
                LicenseModeForm licenseModeForm = new LicenseModeForm(Settings.LicenseMode == GlobalVerifySettings.eLicenseTest.NoErrorsDemo);
                // Position is restored before ShowDialog and saved after it, so the dialog reopens
                // where the user left it.
                Settings.SetWindowPos(licenseModeForm, GlobalVerifySettings.eForms.LicenseModeForm);
                System.Windows.Forms.DialogResult result = licenseModeForm.ShowDialog(this);
                Settings.SaveWindowPos(licenseModeForm, GlobalVerifySettings.eForms.LicenseModeForm);
                if (result == DialogResult.OK)
                {
                    mmAdvancedConfiguration_Click(null, null);
                }
            }

            UpdateRecentlyUsedMenus();

            Settings.SetWindowPos(this, GlobalVerifySettings.eForms.GlobalVerify);

            // Data is filled from the saved metadata before any control is built, so each
            // Initialize method below can already read Data.Opts.
            Data.LoadFromMetaData(ComponentMetaData, null);
            // Only the first input is read; its virtual input lists every upstream column, whether
            // or not it is selected.
            IDTSVirtualInputColumnCollection100 inputCol = ComponentMetaData.InputCollection[0].GetVirtualInput().VirtualInputColumnCollection;
            List<FieldColumns> fieldList = new List<FieldColumns>();
            for (int i = 0; i < inputCol.Count; i++)
            {
                fieldList.Add(new FieldColumns(inputCol[i].Name, inputCol[i].DataType, inputCol[i].Length));
            }
            // Created before any drop-down handler can run, because FlagDupInputs clears and
            // refills it.
            SeletedInputFields = new Dictionary<string, string>();
            InitializeNameControls(fieldList);
            InitializeAddressControls(fieldList);
            InitializePhoneControls(fieldList);
            InitializeEmailControls(fieldList);
            InitializePassThroughControls(inputCol);
            InitializeOutputFilterControls(fieldList);

            // An empty Version means the component holds no saved settings yet, so the shipped
            // default config file is loaded instead.
            if (Data.Version == "")
            {
                // new GlobalVerify component being set-up, go default the entries 
                string fileToLoad = System.IO.Path.Combine(Settings.ConfigFilePath, "GlobalVerify.SSIS.DefaultSettings.Config");
                if (!System.IO.File.Exists(fileToLoad))
                {
                    // Bad Default install
                    QuadeVik.MDMessageBox.Show(string.Format(GetLocalizedString("missingDefaultFile1"), fileToLoad), GetLocalizedString("missingDefaultFile"));
                }
                else
                {
                    Data.LoadFromXml(fileToLoad);
                    // Defaults are converted to the output data types stored in the same file, for
                    // both character and latitude/longitude fields.
                    Data.ChangeCharacterFieldType(Data.OutputDataType);
                    Data.ChangeNumericFieldType(Data.OutputLatLongDataType);
                }
            }


            // Only the fourth dot-separated part of the saved version is compared with the current
            // version number; for example a saved "1.0.0.1200" against a current "1300" gives 1200
            // < 1300 and switches the email URL to the V4 one, while an unparsable value on either
            // side leaves it unchanged.
            int currVer;
            int dataVer;
            if (!string.IsNullOrEmpty(Data.Version) &&
                Int32.TryParse(MDSSISDataStore.GetVersion(), out currVer) &&
                Int32.TryParse(Data.Version.Split('.')[3], out dataVer))
            {
                if (dataVer < currVer)
                {
                    Settings.GlobalEmailUrl = Settings.GlobalEmailV4Url;
                }
            }

            // Runs after the default config is loaded, so a new component shows those defaults.
            SetControlData();

            ToggleCommunityLables(false);

            if (!Settings.DisableTips)
            {
                // Tips gathered in BalloonTipsList by the Initialize methods are attached only
                // when tips are enabled.
                SetControlBalloonTips(BalloonTipsList.ToArray());
            }

            // data must be imported before the menu controls are set.
            SetMenuControlData();

            // The resulting width equals tcAdditionalPanels.Location.X: with X at 600 and a tab
            // control 580 wide, dif is 20 and Width becomes 600, so the form ends at the
            // additional panels' left edge.
            Point offset = tcAdditionalPanels.Location;
            int dif = offset.X - tcTabControl.Width;
            this.Width = tcTabControl.Width + dif;

            // The output column list starts empty each time the editor opens.
            Data.OutputColumnList = new Dictionary<string, string>();
        }

        void lkNoLicense_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link is marked visited before the contact page is opened.
            ToggleCommunityLables(true);
            Process.Start(MDHelpUrlsLoc.MDContactHtm);
        }
        /// <summary>
        /// The OK button shows only when LicenseMode is NoErrors; any other mode hides it and shows
        /// the localized license link instead.
        /// </summary>
        void ToggleCommunityLables(bool visited)
        {
            cmdOk.Visible = true;
            lkNoLicense.Visible = false;
            if (Settings.LicenseMode != GlobalVerifySettings.eLicenseTest.NoErrors)
            {
                cmdOk.Visible = false;
                lkNoLicense.Visible = true;
                lkNoLicense.Text = GetLocalizedString("NoLicenseLinkText");
                if (visited)
                {
                    lkNoLicense.LinkVisited = true;
                }
            }
        }

        #region Control Manipulation Routines

        // routines for using controls
        static void GetCtrlsFromPanel(Panel pan, ref List<Control> ctrlList)
        {
            // Only direct ComboBox children are taken; other controls and deeper nesting are
            // ignored.
            foreach (Control ctrl in pan.Controls)
            {
                if (ctrl is ComboBox)
                {
                    ctrlList.Add(ctrl);
                }
            }
        }
        /// <summary>
        /// Takes ComboBoxes placed directly in the group box plus those inside its child Panels
        /// (one level), in the group box's Controls order.
        /// </summary>
        static void GetCtrlsFromGrpBox(GroupBox grpBox, ref List<Control> ctrlList)
        {
            foreach (Control ctrl in grpBox.Controls)
            {
                if (ctrl is ComboBox || ctrl is Panel)
                {
                    if (ctrl is Panel)
                    {
                        GetCtrlsFromPanel((Panel)ctrl, ref ctrlList);
                    }
                    else
                    {
                        ctrlList.Add(ctrl);
                    }
                }
            }
        }
        /// <summary>
        /// Set Selected Fields list where input = dictionary key, and db column = dictionary value
        /// </summary>
        void SetSelectedFieldsList(ref List<Control> FieldCtrlList, Control ctrl, string page)
        {
            // Starts over on each call, so the dictionary reflects only the page now being
            // checked.
            if (SeletedInputFields.Count > 0)
            {
                SeletedInputFields.Clear();
            }

            FieldInfo[] inFields;

            // "Name" and "Phone" pick their own bindings; every other page name falls through to
            // the address bindings.
            switch (page)
            {
                case "Name":
                    inFields = NameInObjects;
                    break;
                case "Phone":
                    inFields = PhoneInObjects;
                    break;
                default:
                    inFields = AddrsInObjects;
                    break;
            }

            for (int i = 0; i < inFields.Length; i++)
            {
                // Combo boxes with no text are left out, so they never count as duplicates and
                // never reach FieldCtrlList.
                if (inFields[i].Field.Text != "")
                {
                    SeletedInputFields.Add(inFields[i].Field.Name.Replace("cb", ""), inFields[i].Field.Text);
                    FieldCtrlList.Add(inFields[i].Field);
                }
            }

            // A null ctrl comes from the handlers being run during loading; every duplicate pair
            // is then flagged on its second input.
            if (ctrl == null)
            {
                //Check whole dict for duplicates and flag everything that doesnt have an input without the flag
                string dupVal = "";
                string inputName1 = "";
                string inputName2 = "";

                if (SeletedInputFields.Count > 0)
                {
                    // Each pass removes the second input of the reported pair, shrinking the
                    // dictionary until HasDuplicateField finds no more; an existing warning is
                    // kept rather than overwritten.
                    while (MDSSISDataStore.HasDuplicateField(SeletedInputFields, ref dupVal, ref inputName1, ref inputName2))
                    {
                        Control flaggedctrl = FieldCtrlList.Find(x => x.Name.Replace("cb", "") == inputName2);
                        if (flaggedctrl != null)
                        {
                            if (inputWarning.GetError(flaggedctrl) == "")
                            {
                                inputWarning.SetError(flaggedctrl, string.Format(GetLocalizedString("vldInputWarning"), dupVal, inputName1, inputName2));
                            }

                            SeletedInputFields.Remove(inputName2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns if both input fields are flagged and the opposite is the control, if not takes the flag off the flagged input and returns false
        /// </summary>
        bool IsBothInputFlagged(List<Control> CtrlFlaggedList, string ctrlName, string input1, string input2)
        {
            // Make sure there are more than one control in the array
            if (CtrlFlaggedList.Count < 2)
            {
                // With fewer than two controls there is no pair to compare.
                return false;
            }

            int error = 0;
            // Controls are matched by name with "cb" removed, the same form used for the
            // dictionary keys.
            Control input1ctrl = CtrlFlaggedList.Find(x => x.Name.Replace("cb", "") == input1);
            Control input2ctrl = CtrlFlaggedList.Find(x => x.Name.Replace("cb", "") == input2);

            // Gets both inputs flag status
            string error1 = inputWarning.GetError(input1ctrl);
            string error2 = inputWarning.GetError(input2ctrl);

            // error counts how many of the two inputs already carry warning text, from 0 to 2.
            if (error1 != "")
            {
                error++;
            }

            if (error2 != "")
            {
                error++;
            }

            // if both flagged
            if (error == 2)
            {
                // if Flag Input List contains control.name
                if (error1.Contains(ctrlName) || error2.Contains(ctrlName))
                {
                    // Takes off the flag for the dup input
                    if (error1.Contains(ctrlName)) { inputWarning.SetError(input1ctrl, ""); } else { inputWarning.SetError(input2ctrl, ""); }

                    // removes from the selected input dict
                    SeletedInputFields.Remove(input1);
                    // Both inputs leave the dictionary whenever both are flagged, so the caller's
                    // duplicate loop moves on to the next pair.
                    SeletedInputFields.Remove(input2);
                    // True means the flag naming the current control was cleared and the caller
                    // skips flagging for this pair.
                    return true;
                }
                else
                {
                    // removes from the selected input dict
                    SeletedInputFields.Remove(input1);
                    SeletedInputFields.Remove(input2);
                }
            }

            return false;
        }

        /// <summary>
        /// Flag Duplicate Inputs
        /// </summary>
        void FlagDupInputs(Control ctrl, string page)
        {
            // Receives the non-empty input combo boxes of the page; entries are removed from it as
            // pairs are settled.
            List<Control> ctrlFlaggedList = new List<Control>();

            // Rebuilds SeletedInputFields; with ctrl null this call does all the flagging, and the
            // block below is skipped.
            SetSelectedFieldsList(ref ctrlFlaggedList, ctrl, page);

            // ControlList must contain control and count has to be greater than 1
            if (ctrl != null && SeletedInputFields.Count > 1)
            {
                string dupVal = "";
                string inputName1 = "";
                string inputName2 = "";
                // Example: on the phone page with cbPInPhoneNumber and cbPInCountry both set to
                // "Phone", closing cbPInCountry gives curControlName "PInCountry"; when that pair
                // is reported and neither is flagged, the lookup below first finds one of the two,
                // skips ctrl itself, and since cbPInPhoneNumber has no warning, cbPInCountry is
                // flagged and the loop stops.
                string curControlName = ctrl.Name.Replace("cb", "");

                // removes flag from control
                if (inputWarning.GetError(ctrl) != "")
                {
                    // The changed control's old warning is dropped first; it is set again below
                    // only if it still duplicates another input.
                    inputWarning.SetError(ctrl, "");
                }

                bool dupFound = false;

               
                // Finds dupliacte and removes flag from control and full input
                while (MDSSISDataStore.HasDuplicateField(SeletedInputFields, ref dupVal, ref inputName1, ref inputName2))
                {
                    // Two inputs both set to "[None]" are not a real duplicate, so the pair is
                    // dropped without any warning.
                    if (dupVal.Equals("[None]"))
                    {
                        SeletedInputFields.Remove(inputName1);
                        SeletedInputFields.Remove(inputName2);
                        continue;
                    }

                    // remove cb_ and focus on what the user is doing
                    if (!IsBothInputFlagged(ctrlFlaggedList, curControlName, inputName1, inputName2))
                    {
                        // Finds control in ControlList
                        Control flaggedctrl = ctrlFlaggedList.Find(x => x.Text.Equals(dupVal));

                        // takes off the flag before processing
                        if (flaggedctrl == ctrl)
                        {
                            ctrlFlaggedList.Remove(flaggedctrl);
                            flaggedctrl = ctrlFlaggedList.Find(x => x.Text.Equals(dupVal));
                        }

                        // current control name equals input1 or input2
                        if (curControlName.Equals(inputName1) || curControlName.Equals(inputName2))
                        {
                            // flagged control
                            if (inputWarning.GetError(flaggedctrl) == "")
                            {
                                inputWarning.SetError(ctrl, string.Format(GetLocalizedString("vldInputWarning"), dupVal, inputName1, inputName2));

                                // goes to exit the while statement
                                dupFound = true;
                                break;
                            }
                        }

                        // Removes control from controlList and returns it
                        if (ctrlFlaggedList.Contains(flaggedctrl))
                        {
                            // Dropping the other control from both collections lets the next
                            // HasDuplicateField call report a different pair.
                            ctrlFlaggedList.Remove(flaggedctrl);
                        }
                        SeletedInputFields.Remove(flaggedctrl.Name.Replace("cb", ""));
                    }
                }

                // When the changed control was not flagged, its change may have ended an earlier
                // duplicate, so at most one other control whose warning names it is cleared.
                if (!dupFound)
                {
                    foreach (KeyValuePair<string, string> fld in SeletedInputFields)
                    {
                        Control temp = ctrlFlaggedList.Find(x => x.Text.Equals(fld.Value));
                        // takes off the flag before processing
                        if (temp == ctrl)
                        {
                            ctrlFlaggedList.Remove(temp);
                            temp = ctrlFlaggedList.Find(x => x.Text.Equals(fld.Value));
                        }

                        if (temp != null && inputWarning.GetError(temp).Contains(curControlName))
                        {
                            inputWarning.SetError(temp, "");
                            break;
                        }
                    }
                }
            }
        }

        #endregion

        #region Phone tab controls

        /// <summary>
        /// Every phone combo box except the two country selectors is treated as either a column
        /// input (phone number, country) or an output column.
        /// </summary>
        void SetPhoneControlData()
        {
            int fld = 0;
            foreach (MDFieldComboBox fcb in PhoneCtrlList)
            {
                string name = fcb.Name.Replace("cb", "");
                if (!name.Equals("PInPhoneCountry") && !name.Equals("PInCountryOfOrigin"))
                {
                    if (name.Equals("PInPhoneNumber") || name.Equals("PInCountry"))
                    {
                        // "[None]" is added as a choice so a column input can be left unselected.
                        fcb.AddSpecialField("[None]", false);
                        // Enum.Parse throws an ArgumentException for a name that is not a member,
                        // so each combo box name minus "cb" must match an enum member.
                        fld = (int)Enum.Parse(typeof(GlobalVerifyData.PhoneObject.eInputFields), name);
                        if (fld >= 0)
                        {
                            PhoneInObjects[fld].Field.Text = "";
                            if (Data.Phone.InputFields.ContainsKey(name))
                            {
                                PhoneInObjects[fld].Field.Text = Data.Phone.InputFields[name];
                            }
                        }
                    }
                    else
                    {
                        fld = (int)Enum.Parse(typeof(GlobalVerifyData.PhoneObject.eOutputFields), name);
                        if (fld >= 0)
                        {
                            SetFieldControlData(PhoneOutObjects[fld], Data.Phone.OutputFields[fld]);
                            if (PhoneOutObjects[fld].Field.Text != "")
                            {
                                // Only outputs that already have a column name are recorded as
                                // pre-existing.
                                PreOutPutList.Add(name, PhoneOutObjects[fld].Field.Text);
                            }
                        }
                    }
                }
            }
            if (Data.Opts.PhoneCountry != GlobalVerifyData.eCountryOfOrigin.None)
            {
                // Country selectors are matched by the enum's integer value against each item's
                // tag; None leaves the current selection as is.
                cbPInPhoneCountry.SelectedIndex = MDStringTagItem.FindItem(cbPInPhoneCountry.Items, (int)Data.Opts.PhoneCountry);
            }
            if (Data.Opts.PhoneCountryOfOrigin != GlobalVerifyData.eCountryOfOrigin.None)
            {
                cbPInCountryOfOrigin.SelectedIndex = MDStringTagItem.FindItem(cbPInCountryOfOrigin.Items, (int)Data.Opts.PhoneCountryOfOrigin);
            }
            cbPOptCalling.Text = Data.Opts.DefaultCallingCode;
            // A saved wait time outside the spin box's range would make setting Value throw, so it
            // falls back to 2; for example a saved 30 with Maximum 10 shows 2.
            if (Data.Opts.PhoneTimeToWait > nudPOptTimeToWait.Maximum || Data.Opts.PhoneTimeToWait < nudPOptTimeToWait.Minimum)
            {
                nudPOptTimeToWait.Value = 2;
            }
            else
            {
                nudPOptTimeToWait.Value = Data.Opts.PhoneTimeToWait;
            }
            // Called with a null sender to refresh the enabled state from the loaded input, which
            // also runs the flag-all duplicate check.
            cbPInPhoneNumber_DropDownClosed(null, null);
        }

        void GetPhoneControlData()
        {
            PhoneCtrlList.Clear();

            Data.ProcessPhone = false;
            Data.Phone.InputFields.Clear();
            Data.Phone.SelectedOutputList.Clear();
            // Text starting with '[' (such as "[None]") counts as no column, like an empty text.
            if (cbPInPhoneNumber.Text != "" && cbPInPhoneNumber.Text[0] != '[')
            {
                Data.Phone.InputFields.Add("PInPhoneNumber", cbPInPhoneNumber.Text);
                Data.ProcessPhone = true;
                // The country input is stored only together with a phone number, and is optional.
                if (cbPInCountry.Text != "" && cbPInCountry.Text[0] != '[')
                {
                    Data.Phone.InputFields.Add("PInCountry", cbPInCountry.Text);
                }

                // Output columns are gathered only when a phone number input is chosen; without
                // one, no phone outputs are saved.
                GetCtrlsFromGrpBox(gbPhoneOutput, ref PhoneCtrlList);
                foreach (MDFieldComboBox ctrl in PhoneCtrlList)
                {
                    string name = ctrl.Name.Replace("cb", "");
                    string val = ctrl.Text;
                    int fld = (int)Enum.Parse(typeof(GlobalVerifyData.PhoneObject.eOutputFields), name);
                    if (fld >= 0)
                    {
                        GetFieldControlData(PhoneOutObjects[fld], ref Data.Phone.OutputFields[fld]);
                        if (val != "" && val[0] != '[')
                        {
                            // PostOutPutList receives only output combo boxes with a real column
                            // name.
                            PostOutPutList.Add(name, val);
                            Data.Phone.SelectedOutputList.Add(name);
                        }
                    }
                }
            }

            Data.Opts.PhoneCountry = GlobalVerifyData.eCountryOfOrigin.None;
            // Country options reset to None and take the selected item's tag value only when a
            // real entry is shown.
            if (cbPInPhoneCountry.Text != "" && cbPInPhoneCountry.Text[0] != '[')
            {
                Data.Opts.PhoneCountry = (GlobalVerifyData.eCountryOfOrigin)((QuadeVik.MDStringTagItem)cbPInPhoneCountry.SelectedItem).Value;
            }
            Data.Opts.PhoneCountryOfOrigin = GlobalVerifyData.eCountryOfOrigin.None;
            if (cbPInCountryOfOrigin.Text != "" && cbPInCountryOfOrigin.Text[0] != '[')
            {
                Data.Opts.PhoneCountryOfOrigin = (GlobalVerifyData.eCountryOfOrigin)((QuadeVik.MDStringTagItem)cbPInCountryOfOrigin.SelectedItem).Value;
            }
            // Real-time checked selects Premium; any other state selects Express.
            if (rbPOptRealTime.Checked)
            {
                Data.Opts.PhoneVerificationOption = GlobalVerifyData.ePhoneVerificationOption.Premium;
            }
            else
            {
                Data.Opts.PhoneVerificationOption = GlobalVerifyData.ePhoneVerificationOption.Express;
            }
            Data.Opts.DefaultCallingCode = cbPOptCalling.Text;
            Data.Opts.PhoneTimeToWait = (int)nudPOptTimeToWait.Value;
            Data.Opts.CallerID = bnPOptCallerID.Checked;
        }

        void cbPInPhoneNumber_DropDownClosed(object sender, EventArgs e)
        {
            // A phone number input is active only when an item is selected and it is not "[None]".
            bool enabled = (cbPInPhoneNumber.SelectedIndex != -1 && cbPInPhoneNumber.Text != "[None]");

            gbPhoneOutput.Text = "Output Columns";
            gbPhoneOutput.ForeColor = Color.Blue;
            Data.ProcessPhone = true;
            if (!enabled)
            {
                gbPhoneOutput.Text = GetLocalizedString("NoInputPhoneSpecified");
                gbPhoneOutput.ForeColor = Color.Gray;
                Data.ProcessPhone = false;
            }
            foreach (Control ctrl in PhoneCtrlList)
            {
                // Every phone combo box except the phone number input follows its state, as do all
                // phone options.
                if (!ctrl.Name.Equals("cbPInPhoneNumber"))
                {
                    ctrl.Enabled = enabled;
                }
            }
            foreach (System.Windows.Forms.Control ctrl in gbPhoneOptions.Controls)
            {
                ctrl.Enabled = enabled;
            }

            FlagDupInputs((Control)sender, "Phone");
        }

        void cbPInCountry_DropDownClosed(object sender, EventArgs e)
        {
            FlagDupInputs((Control)sender, "Phone");
        }

        /// <summary>
        /// The phone tab is brought forward before focusing the control named in the error.
        /// </summary>
        void SetPhoneError(MDSSISDataStore.ErrorInfo error_)
        {
            tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf(tpPhone);
            if (error_.Control.Equals("cbPInPhoneNumber"))
            {
                // Any error on the phone number input is shown on input binding 0.
                PhoneInObjects[0].Field.Focus();
                PhoneInObjects[0].Field.ShowBalloon(error_.ShortMessage, error_.LongMessage);
            }
            else
            {
                for (int i = 0; i < PhoneOutObjects.Length; i++)
                {
                    // Output errors are matched by the binding's Control name; when none matches,
                    // only the tab switch happens.
                    if (PhoneOutObjects[i].Control == error_.Control)
                    {
                        PhoneOutObjects[i].Field.Focus();
                        PhoneOutObjects[i].Field.ShowBalloon(error_.ShortMessage, error_.LongMessage);
                        break;
                    }
                }
            }
        }

        #region Name Controls
        /// <summary>
        /// Order matters: the control lists are filled first so the arrays can be sized to their
        /// counts, and the FieldInfo entries must exist before InitializeFieldObjects fills them.
        /// </summary>
        void InitializeNameControls(List<FieldColumns> fieldList)
        {
            GetCtrlsFromGrpBox(gbNSInput, ref InNameCtrlList);
            NameInObjects = new FieldInfo[InNameCtrlList.Count];
            GetCtrlsFromGrpBox(gbNSOutput, ref NameCtrlList);
            GetCtrlsFromGrpBox(gbNSCompanyOutput, ref NameCtrlList);
            NameOutObjects = new FieldInfo[NameCtrlList.Count];
            InitNameControls(InNameCtrlList, true);
            InitNameControls(NameCtrlList, true);
            InitializeFieldObjects(NameInObjects, fieldList);
            InitializeFieldObjects(NameOutObjects, fieldList);
            InitializeNameOptionControls();
        }

        /// <summary>
        /// With init true, a FieldInfo and a balloon tip are created for each control; with init
        /// false, the existing bindings are filled from Data.
        /// </summary>
        void InitNameControls(List<Control> CtrlList, bool init)
        {
            int fld = 0;
            foreach (MDFieldComboBox ctrl in CtrlList)
            {
                string name = ctrl.Name.Replace("cb", "");
                // Reference comparison picks between the input and output enums, so only the
                // InNameCtrlList instance itself is read as inputs.
                if (CtrlList == InNameCtrlList)
                {
                    fld = (int)Enum.Parse(typeof(GlobalVerifyData.NameObject.eInputFields), name);
                    if (fld >= 0)
                    {
                        if (init)
                        {
                            NameInObjects[fld] = new FieldInfo(ctrl, name);
                        }
                        else
                        {
                            NameInObjects[fld].Field.Text = "";
                            // "[None]" is offered so a name input can be left unselected.
                            ctrl.AddSpecialField("[None]", false);
                            if (Data.Name.InputFields.ContainsKey(name))
                            {
                                NameInObjects[fld].Field.Text = Data.Name.InputFields[name];
                            }
                        }
                    }
                }
                else
                {
                    fld = (int)Enum.Parse(typeof(GlobalVerifyData.NameObject.eOutputFields), name);
                    if (fld >= 0)
                    {
                        if (init)
                        {
                            NameOutObjects[fld] = new FieldInfo(ctrl, name);
                        }
                        else
                        {
                            SetFieldControlData(NameOutObjects[fld], Data.Name.OutputFields[fld]);
                            if (NameOutObjects[fld].Field.Text != "")
                            {
                                PreOutPutList.Add(name, NameOutObjects[fld].Field.Text);
                            }
                        }
                    }
                }

                if (init)
                {
                    // Tip text comes from resource keys made of the name plus "1" and "2", for
                    // example NInFullName1 and NInFullName2.
                    BalloonTipsList.Add(new ControlBalloonInfo(ctrl, GetLocalizedString(name + "1"), GetLocalizedString(name + "2")));
                }
            }
        }

        void SetNameControlData()
        {
            // Inputs are filled before outputs, then the handlers run with a null sender: full
            // name first, so the company handler's setting of ProcessName reflects both inputs.
            InitNameControls(InNameCtrlList, false);
            InitNameControls(NameCtrlList, false);
            cbNInFullName_DropDownClosed(null, null);
            cbNInCompany_DropDownClosed(null, null);
        }

        void GetNameControlData()
        {
            Data.ProcessNameOpts = false;
            Data.ProcessName = false;
            Data.Name.InputFields.Clear();
            Data.Name.SelectedOutputList.Clear();
            // Name processing runs when either a full name or a company column is chosen; name
            // options only with a full name.
            if (
                (cbNInFullName.Text != "" && cbNInFullName.Text[0] != '[') ||
                (cbNInCompany.Text != "" && cbNInCompany.Text[0] != '[')
                )
            {
                Data.ProcessName = true;
                if (cbNInFullName.Text != "" && cbNInFullName.Text[0] != '[')
                {
                    Data.Name.InputFields.Add("NInFullName", cbNInFullName.Text);
                    Data.ProcessNameOpts = true;
                }
                if (cbNInCompany.Text != "" && cbNInCompany.Text[0] != '[')
                {
                    Data.Name.InputFields.Add("NInCompany", cbNInCompany.Text);
                }
                // The country input is stored only when a full name or company input is chosen.
                if (cbNInCountry.Text != "" && cbNInCountry.Text[0] != '[')
                {
                    Data.Name.InputFields.Add("NInCountry", cbNInCountry.Text);
                }


                foreach (MDFieldComboBox ctrl in NameCtrlList)
                {
                    string name = ctrl.Name.Replace("cb", "");
                    string val = ctrl.Text;
                    bool enabled = ctrl.Enabled;
                    int fld = (int)Enum.Parse(typeof(GlobalVerifyData.NameObject.eOutputFields), name);
                    if (fld >= 0)
                    {
                        // Outputs disabled by a missing input are cleared before being stored, so
                        // they are saved empty even if they showed a column.
                        if (!enabled)
                        {
                            NameOutObjects[fld].Field.Text = "";
                        }

                        GetFieldControlData(NameOutObjects[fld], ref Data.Name.OutputFields[fld]);
                        if (val != "" && val[0] != '[' && enabled)
                        {
                            PostOutPutList.Add(name, val);
                            Data.Name.SelectedOutputList.Add(name);
                        }
                    }
                }
            }

            // Name options are read only when a full name input is chosen; otherwise the saved
            // options stay as they were.
            if (Data.ProcessNameOpts)
            {
                GetNameOptionControlData();
            }
        }

        void SetNameError(MDSSISDataStore.ErrorInfo error_)
        {
            tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf(tpName);
            // Errors on either the full name or the company input are shown on input binding 0.
            if (error_.Control.Equals("cbNInFullName") || error_.Control.Equals("cbNInCompany"))
            {
                NameInObjects[0].Field.Focus();
                NameInObjects[0].Field.ShowBalloon(error_.ShortMessage, error_.LongMessage);
            }
            else
            {
                for (int i = 0; i < NameOutObjects.Length; i++)
                {
                    if (NameOutObjects[i].Control == error_.Control)
                    {
                        NameOutObjects[i].Field.Focus();
                        NameOutObjects[i].Field.ShowBalloon(error_.ShortMessage, error_.LongMessage);
                        break;
                    }
                }
            }
        }

        void cbNInFullName_DropDownClosed(object sender, EventArgs e)
        {
            bool enabled = (cbNInFullName.SelectedIndex != -1 && cbNInFullName.Text != "[None]");

            gbNSOutput.Text = GetLocalizedString("OutputNameColumns");
            gbNSOutput.ForeColor = Color.Blue;
            // With no full name input, ProcessName is set to false even if a company is chosen;
            // the company handler run after it during loading sets it back.
            Data.ProcessName = true;
            Data.ProcessNameOpts = true;
            if (!enabled)
            {
                gbNSOutput.Text = GetLocalizedString("NoInputNameSpecified");
                gbNSOutput.ForeColor = Color.Gray;
                Data.ProcessName = false;
                Data.ProcessNameOpts = false;
            }
           
            foreach (Control ctrl in NameCtrlList)
            {
                // The company output is left to the company handler, since it depends on the
                // company input instead.
                if (!ctrl.Name.Equals("cbNOutCompany"))
                {
                    ctrl.Enabled = enabled;
                }
            }
            
                FlagDupInputs((Control)sender, "Name");

            SetNameOptionControlData();
        }

        void cbNInCompany_DropDownClosed(object sender, EventArgs e)
        {
            bool enabled = (cbNInCompany.SelectedIndex != -1 && cbNInCompany.Text != "[None]");

            gbNSCompanyOutput.Text = GetLocalizedString("OutputCompany");
            gbNSCompanyOutput.ForeColor = Color.Blue;
            Data.ProcessName = true;
            if (!enabled)
            {
                gbNSCompanyOutput.Text = GetLocalizedString("NoInputCompanySpecified");
                gbNSCompanyOutput.ForeColor = Color.Gray;
                // Without a company input, processing stays on only while a full name input keeps
                // ProcessNameOpts set.
                if (!Data.ProcessNameOpts)
                {
                    Data.ProcessName = false;
                }
            }
            Control ctrl = NameCtrlList.Find(cb => cb.Name.Equals("cbNOutCompany"));
            if (ctrl != null)
            {
                ctrl.Enabled = enabled;
            }


                FlagDupInputs((Control)sender, "Name");
            
        }

        void cbNInCountry_DropDownClosed(object sender, EventArgs e)
        {
            FlagDupInputs((Control)sender, "Name");
        }

        void InitializeNameOptionControls()
        {
            // Each combo box is filled from its enum using the resource prefix given ("NHint",
            // "NMNL") for the item text.
            PopulateEnumComboBoxFromResource(cbNameHint, typeof(GlobalVerifyData.eNameOrderHints), "NHint");
            PopulateEnumComboBoxFromResource(cbMiddleNameLogic, typeof(GlobalVerifyData.eMiddleNameLogic), "NMNL");

            BalloonTipsList.Add(new ControlBalloonInfo(cbNameHint, GetLocalizedString("NOptNameHint1"), GetLocalizedString("NOptNameHint2")));
            BalloonTipsList.Add(new ControlBalloonInfo(cbMiddleNameLogic, GetLocalizedString("NOptMiddleNameLogic1"), GetLocalizedString("NOptMiddleNameLogic2")));

            // Saved options are selected by matching their integer value with each item's tag.
            cbNameHint.SelectedIndex = MDStringTagItem.FindItem(cbNameHint.Items, (int)Data.Opts.NameOrderHint);
            cbMiddleNameLogic.SelectedIndex = MDStringTagItem.FindItem(cbMiddleNameLogic.Items, (int)Data.Opts.MiddleNameLogic);
            SetNameOptionControlData();
        }

        void SetNameOptionControlData()
        {
            // Options stay enabled without a license even when no full name input is chosen.
            bool enabled = Settings.LicenseMode == GlobalVerifySettings.eLicenseTest.LicenseMissing ||
                (cbNInFullName.SelectedIndex != -1 && cbNInFullName.Text != "[None]");

            gbNameOptions.Text = GetLocalizedString("NameOptions");
            gbNameOptions.ForeColor = Color.Blue;
            if (!enabled)
            {
                gbNameOptions.Text = GetLocalizedString("NoInputNameSpecified");
                gbNameOptions.ForeColor = Color.Gray;
            }
            // A disabled group shows the correction box unchecked, but Data keeps its saved value
            // until GetNameOptionControlData runs.
            bnCorrection.Checked = Data.Opts.FirstNameCorrection;
            if (!enabled)
            {
                bnCorrection.Checked = false;
            }
            bnCorrection.Enabled = enabled;
            cbNameHint.Enabled = enabled;
            cbMiddleNameLogic.Enabled = enabled;
            bnNSOptions.Enabled = enabled;
        }

        /// <summary>
        /// Both combo boxes must have a selected item, since their tag values are read directly.
        /// </summary>
        void GetNameOptionControlData()
        {
            Data.Opts.FirstNameCorrection = bnCorrection.Checked;
            Data.Opts.NameOrderHint = (GlobalVerifyData.eNameOrderHints)((QuadeVik.MDStringTagItem)cbNameHint.SelectedItem).Value;
            Data.Opts.MiddleNameLogic = (GlobalVerifyData.eMiddleNameLogic)((QuadeVik.MDStringTagItem)cbMiddleNameLogic.SelectedItem).Value;
        }

        #endregion
        #endregion
    }
}
