/*
 * Drives the configuration dialog for a data-flow component: the constructor reads the component
 * metadata and preferences, builds each tab's field lists from the first input's columns, then
 * pushes the saved values into the controls. Each tab follows an Initialize, Set and Get pattern.
 * Initialize collects combo boxes from group boxes, slots them by enum value and queues balloon
 * tips. Set copies stored data into the controls and records current output mappings in
 * PreOutPutList, and Get copies the controls back into Data and fills PostOutPutList. The OK
 * handler runs every Get, validates, routes a clicked error to that tab's error method, compares
 * the two output lists and writes the metadata back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DorbeTec
{
    public partial class GlobalPersonatorForm : QuadeVik.MDSSISForm
    {
        private List<Control> AVInputCtrlList = new List<Control>();
        private List<Control> AVOutputCtrlList = new List<Control>();
        /// <summary>
        /// Which address panel is showing: 1 for panelAVFields1, 2 for panelAVFields2, 3 for
        /// panelAVOutColumns; the four navigation handlers keep it in step with the panel swap.
        /// </summary>
        private int AddrPage = 1;
        private List<Control> InNameCtrlList = new List<Control>();
        private List<Control> NameCtrlList = new List<Control>();
        /// <summary>
        /// One progress window serves a whole OK click: shown at the start, advanced as each tab is
        /// read and saved, hidden if the user cancels from the error list, and closed on success.
        /// </summary>
        private QuadeVik.MDStatusForm statusForm = new QuadeVik.MDStatusForm();

        /// <summary>
        /// Settings holds dialog preferences such as window positions, DisableTips, ProcessAction
        /// and LicenseMode, and is saved on both OK and Cancel; Data holds the component
        /// configuration read from and written back to the metadata.
        /// </summary>
        GlobalPersonatorSettings Settings = new GlobalPersonatorSettings();
        GlobalPersonatorData Data = new GlobalPersonatorData();

        /// <summary>
        /// Each Initialize method appends entries here while its controls are set up, and the
        /// constructor applies the whole list only after every tab is initialized.
        /// </summary>
        List<QuadeVik.MDForm.ControlBalloonInfo> BalloonTipsList = new List<QuadeVik.MDForm.ControlBalloonInfo>();

        List<Control> EmailCtrlList = new List<Control>();
        List<Control> PhoneCtrlList = new List<Control>();

        public GlobalPersonatorForm(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_,
                         Microsoft.SqlServer.Dts.Runtime.Connections connections_)
        {
            // Both must be assigned before Data.LoadFromMetaData and the input-column scan below,
            // which read ComponentMetaData.
            ComponentMetaData = componentMetaData_;
            Connections = connections_;

            // Load preferences
            Settings.Load(null);

            // Use this namespace to localize some QuadeVik (not all) strings
            SetQuadeVikResourceAssembly(typeof(TalriRex.Resources.QuadeVikLoc));

            // Use this namespace to localize GlobalPersonator Specific strings			
            SetResourceAssembly(typeof(TalriRex.Resources.GlobalPersonatorLoc));

            // Initialize all visual components of this dialog
            InitializeComponent();

            // Display version number of compatible dll file
            stVersion.Text = string.Format("Version: {0}", QuadeVik.MDSSISDataStore.GetVersion());

            UpdateRecentlyUsedMenus();

            // Restore the window position
            Settings.SetWindowPos(this, GlobalPersonatorSettings.eForms.GlobalPersonator);

            // Load previous settings
            Data.LoadFromMetaData(ComponentMetaData, null);

            // Set up the Process Mode combo
            Settings.ProcessAction = Data.RequestAction;

            // Only the first input is read; its virtual columns are the upstream columns the field
            // combo boxes can offer.
            Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumnCollection100 VirtualInput = ComponentMetaData.InputCollection[0]
                .GetVirtualInput().VirtualInputColumnCollection;

            List<QuadeVik.FieldColumns> Columns = new List<QuadeVik.FieldColumns>();
            for (int i = 0; i < VirtualInput.Count; i++)
            {
                // Each column is reduced to name, data type and length, and the resulting list is
                // handed to every tab's Initialize method.
                Columns.Add(new QuadeVik.FieldColumns(VirtualInput[i].Name, VirtualInput[i].DataType, VirtualInput[i].Length));
            }

            SeletedInputFields = new Dictionary<string, string>();

            // Setup each of tab controls
            InitializeNameControls(Columns);
            // These Initialize calls must come before SetControlData: they build the FieldInfo
            // arrays such as NameInObjects and AddrsOutObjects that the Set methods index into,
            // and they fill BalloonTipsList.
            InitializeAddressControls(Columns);
            InitializePhoneControls(Columns);
            InitializeEmailControls(Columns);
            InitializePassThroughControls(VirtualInput);
            InitializeOutputFilterControls(Columns);

            // Initialize the control list on the Action tab
            InitializeActionControls();

            // Set the control's initial state
            SetControlData();

            // Tips are attached only after every tab has queued its entries in BalloonTipsList.
            if (Settings.DisableTips == false)
            {
                SetControlBalloonTips(BalloonTipsList.ToArray());
            }

            SetMenuControlData();

            // The sum below equals tcAdditionalPanels.Location.X, so the form ends where that
            // panel starts; e.g. a tab control 600 wide with the panel at X 620 gives an offset of
            // 20 and a width of 620.
            var leftPanelPositionX = tcAdditionalPanels.Location.X - tcTabControl.Width;
            //Add the right side panel width to the original left side width
            this.Width = tcTabControl.Width +leftPanelPositionX ;
            // Reset after loading, so OutputColumnList only gets real content when the OK handler
            // assigns PostOutPutList.
            Data.OutputColumnList = new Dictionary<string, string>();
        }

        private void cmdCancel_Click(object sender_, EventArgs e_)
        {
            // Closes without reading the controls into Data or touching the metadata; only the
            // window position and preferences are kept.
            DialogResult = DialogResult.Cancel;
            Settings.SaveWindowPos(this, GlobalPersonatorSettings.eForms.GlobalPersonator);
            Settings.Save();
        }

        private void cmdOk_Click(object sender_, EventArgs e_)
        {
            PostOutPutList = new Dictionary<string, string>();

            Settings.StatusForm = statusForm;
            statusForm.SetCaption(GetLocalizedString("gvcOkStatus0"));
            statusForm.SetMessage(GetLocalizedString("gvcOkStatus01"));
            statusForm.Show();
            statusForm.Update();

            // Reads every tab into Data and fills PostOutPutList, moving the progress bar from 10
            // to 30.
            GetControlData();

            Data.OutputColumnList = PostOutPutList;

            // A null array means no errors; otherwise the error list is shown modally and may
            // report which error the user clicked.
            QuadeVik.MDSSISDataStore.ErrorInfo[] Errors = Data.Validate(ComponentMetaData, Settings);
            if (Errors != null)
            {
                // Show the error form
                QuadeVik.MDSSISErrorsForm ErrForm = new QuadeVik.MDSSISErrorsForm(Errors);
                Settings.SetWindowPos(ErrForm, GlobalPersonatorSettings.eForms.Errors);
                DialogResult dr_ = ErrForm.ShowDialog();
                Settings.SaveWindowPos(ErrForm, GlobalPersonatorSettings.eForms.Errors);

                // If the user clicked on an error, show that tab and field
                QuadeVik.MDSSISDataStore.ErrorInfo CE_ = ErrForm.GetClickedError();
                if (CE_ != null)
                {
                    // Errors are routed by comparing their Tab text with localized resource
                    // strings, so the validator must use the same resource values; an error whose
                    // tab matches none of these leaves the focus where it was.
                    if (CE_.Tab == GetLocalizedString("vldNameError"))
                    {
                        SetNameError(CE_);
                    }
                    else if (CE_.Tab == GetLocalizedString("vldAddressError") || CE_.Tab == GetLocalizedString("vldOutputColError"))
                    {
                        // Output-column errors are shown on the address tab too, whose handler
                        // searches the address output fields for the named control.
                        SetAddressError(CE_);
                    }
                    else if (CE_.Tab == GetLocalizedString("vldPhoneError"))
                    {
                        SetPhoneError(CE_);
                    }
                    else if (CE_.Tab == GetLocalizedString("vldEmailError"))
                    {
                        SetEmailError(CE_);
                    }
                    else if (CE_.Tab == GetLocalizedString("vldPassThruError"))
                    {
                        SetPassThroughError(CE_);
                    }
                    else if (CE_.Tab == GetLocalizedString("vldFilterError"))
                    {
                        SetOutputFilterError(CE_);
                    }
                }

                // Cancel on the error list keeps this dialog open for editing because DialogResult
                // is not set here; any other result continues and saves despite the errors.
                if (dr_ == DialogResult.Cancel)
                {
                    statusForm.Hide();
                    return;
                }
            }

            statusForm.SetCaption(GetLocalizedString("gvcOkStatus1"));
            statusForm.SetMessage(GetLocalizedString("gvcOkStatus2"));
            statusForm.SetProgress(75);
            statusForm.Update();

            // Compares the output mappings recorded by SetControlData when the dialog opened with
            // those just read from the controls.
            Data.OutputChanged = QuadeVik.MDSSISDataStore.CheckOutputListForChanges(PostOutPutList, PreOutPutList);
            // Forces a rewrite even when both lists match, e.g. both hold the same five mappings
            // while the first output still has no columns.
            if (PreOutPutList.Count > 0 && ComponentMetaData.OutputCollection[0].OutputColumnCollection.Count == 0)
            {
                Data.OutputChanged = true; // case when previously saves to extended table but not to output table
            }

            // Update the Pipeline with the settings
            Data.SaveToMetaData(ComponentMetaData);

            statusForm.SetMessage(GetLocalizedString("gvcOkStatus3"));
            statusForm.SetProgress(80);
            statusForm.Update();


            // Save the current window position			
            Settings.SaveWindowPos(this, GlobalPersonatorSettings.eForms.GlobalPersonator);

            // Save the current settings
            Settings.Save();

            statusForm.SetMessage(GetLocalizedString("gvcOkStatus4"));
            statusForm.SetProgress(100);
            statusForm.Update();

            // Return ok
            DialogResult = DialogResult.OK;
            statusForm.Close();
        }

        private void GetControlData()
        {
            // Each Get method appends to PostOutPutList, so it is recreated first; Dictionary.Add
            // throws on a repeated key, so output keys must be unique across all tabs.
            PostOutPutList = new Dictionary<string, string>();

            // Input columns page controls go here
            statusForm.SetProgress(10);
            statusForm.Update();
            GetNameControlData();

            statusForm.SetProgress(15);
            statusForm.Update();
            GetAddressControlData();

            statusForm.SetProgress(20);
            statusForm.Update();
            GetPhoneControlData();

            statusForm.SetProgress(25);
            statusForm.Update();
            GetEmailControlData();

            // The pass-through, filter and action reads do not advance the progress bar.
            GetPassThroughControlData();
            GetOutputFilterControlData();

            GetActionControlData();

            statusForm.SetProgress(30);
            statusForm.Update();
        }

        private void SetControlData()
        {
            // Each Set method records its currently mapped output columns here; the OK handler
            // later compares this snapshot with PostOutPutList.
            PreOutPutList = new Dictionary<string, string>();
            // Name goes first; its drop-down handlers also refresh the enable state of the name
            // option controls.
            SetNameControlData();
            SetAddressControlData();
            SetPhoneControlData();
            SetEmailControlData();
            SetPassThroughControlData();
            SetOutputFilterControlData();
            SetActionControlData();
        }

        private void SetMenuControlData()
        {
            // Exactly one item is checked when the stored type is one of these five; any other
            // type leaves all five unchecked.
            mmLLFTDT_NUMERIC.Checked = (Data.OutputLatLongDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NUMERIC);
            mmLLFTDT_R4.Checked = (Data.OutputLatLongDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R4);
            mmLLFTDT_R8.Checked = (Data.OutputLatLongDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8);
            mmLLFTDT_DECIMAL.Checked = (Data.OutputLatLongDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DECIMAL);
            mmLLFTDT_WSTR.Checked = (Data.OutputLatLongDataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR);
        }
        private void mmLLFTDT_NUMERIC_Click(object sender, EventArgs e)
        {
            // Each of these handlers stores the chosen latitude/longitude type, passes it to
            // Data.ChangeNumericFieldType, then re-syncs the check marks.
            Data.OutputLatLongDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NUMERIC;
            Data.ChangeNumericFieldType(Data.OutputLatLongDataType);
            SetMenuControlData();
        }

        private void mmLLFTDT_DECIMAL_Click(object sender, EventArgs e)
        {
            Data.OutputLatLongDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DECIMAL;
            Data.ChangeNumericFieldType(Data.OutputLatLongDataType);
            SetMenuControlData();
        }

        private void mmLLFTDT_R4_Click(object sender, EventArgs e)
        {
            Data.OutputLatLongDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R4;
            Data.ChangeNumericFieldType(Data.OutputLatLongDataType);
            SetMenuControlData();
        }

        private void mmLLFTDT_R8_Click(object sender, EventArgs e)
        {
            Data.OutputLatLongDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8;
            Data.ChangeNumericFieldType(Data.OutputLatLongDataType);
            SetMenuControlData();
        }

        private void mmLLFTDT_WSTR_Click(object sender, EventArgs e)
        {
            Data.OutputLatLongDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR;
            Data.ChangeNumericFieldType(Data.OutputLatLongDataType);
            SetMenuControlData();
        }

        // AVOutput (Address Verification) tab methods
        private void InitializeAVOutputControls(List<QuadeVik.FieldColumns> fieldList)
        {
            // The five group boxes feed one list whose count sizes AddrsOutObjects, so every
            // eOutputFields value reached below must be smaller than the number of combos
            // collected.
            GetCtrlsFromGrpBox(gbAVOutput, ref AVOutputCtrlList);
            GetCtrlsFromGrpBox(gbSubPremises, ref AVOutputCtrlList);
            GetCtrlsFromGrpBox(gbThoroughfare, ref AVOutputCtrlList);
            GetCtrlsFromGrpBox(gbDependentThoroughfare, ref AVOutputCtrlList);
            GetCtrlsFromGrpBox(gbRegional, ref AVOutputCtrlList);

            AddrsOutObjects = new QuadeVik.MDSSISForm.FieldInfo[AVOutputCtrlList.Count];
            // The foreach casts each control to MDFieldComboBox, so only such combos may be
            // collected. The name minus cbAV must be an eOutputFields name, since Enum.Parse
            // throws otherwise, and its value picks the slot; e.g. a combo cbAVX whose X equals 3
            // lands in AddrsOutObjects[3].
            foreach (QuadeVik.MDFieldComboBox cb in AVOutputCtrlList)
            {
                string OutControlColumn = cb.Name.Replace("cbAV", "");
                var ocnVal = (int)Enum.Parse(typeof(GlobalPersonatorData.AddressObject.eOutputFields), OutControlColumn);
                if (ocnVal >= 0)
                {
                    AddrsOutObjects[ocnVal] = new QuadeVik.MDSSISForm.FieldInfo(cb, OutControlColumn);
                }

                // Tip keys replace cbAV with A and add 1 for the title and 2 for the text, so
                // cbAVX looks up AX1 and AX2; Replace changes every occurrence, not just the
                // prefix.
                OutControlColumn = cb.Name.Replace("cbAV", "A");
                BalloonTipsList.Add(new QuadeVik.MDForm.ControlBalloonInfo(cb, GetLocalizedString(OutControlColumn + "1"), GetLocalizedString(OutControlColumn + "2")));
            }

            BalloonTipsList.Add(new QuadeVik.MDForm.ControlBalloonInfo(bnAVAdditionalColumns, GetLocalizedString("bnAVAdditionalColumns1"), GetLocalizedString("bnAVAdditionalColumns2")));
            BalloonTipsList.Add(new QuadeVik.MDForm.ControlBalloonInfo(bnAVOutColumnsBack, GetLocalizedString("bnAVOutColumnsBack1"), GetLocalizedString("bnAVOutColumnsBack2")));
            BalloonTipsList.Add(new QuadeVik.MDForm.ControlBalloonInfo(bnAVAddlBack, GetLocalizedString("bnAVAddlBack1"), GetLocalizedString("bnAVAddlBack2")));
            BalloonTipsList.Add(new QuadeVik.MDForm.ControlBalloonInfo(bnAVAddlOutColumns, GetLocalizedString("bnAVAddlOutColumns1"), GetLocalizedString("bnAVAddlOutColumns2")));

            InitializeFieldObjects(AddrsOutObjects, fieldList);
        }

        private void SetAVOutputControlData()
        {
            foreach (Control cb in AVOutputCtrlList)
            {
                string OutControlColumn = ((QuadeVik.MDFieldComboBox)cb).Name.Replace("cbAV", "");
                var ocnVal = (int)Enum.Parse(typeof(GlobalPersonatorData.AddressObject.eOutputFields), OutControlColumn);
                if (ocnVal >= 0)
                {
                    // Loads the stored field into the combo at the same enum slot; only non-empty
                    // texts count as mapped outputs in PreOutPutList.
                    SetFieldControlData(AddrsOutObjects[ocnVal], Data.Address.OutputFields[ocnVal]);
                    if (AddrsOutObjects[ocnVal].Field.Text != "")
                    {
                        PreOutPutList.Add(OutControlColumn, AddrsOutObjects[ocnVal].Field.Text);
                    }
                }
            }
        }

        private void GetAVOutputControlData()
        {
            foreach (QuadeVik.MDFieldComboBox cb in AVOutputCtrlList)
            {
                string OutControlColumn = cb.Name.Replace("cbAV", "");
                string mb = cb.Text;
                var ocnVal = (int)Enum.Parse(typeof(GlobalPersonatorData.AddressObject.eOutputFields), OutControlColumn);
                if (ocnVal >= 0)
                {
                    GetFieldControlData(AddrsOutObjects[ocnVal], ref Data.Address.OutputFields[ocnVal]);
                    // Text beginning with [ is a placeholder such as [None], not a column; the
                    // empty test runs first so Substring never sees an empty string. The field is
                    // written back to Data whether or not it counts as selected.
                    if (mb != "" && mb.Substring(0, 1) != "[")
                    {
                        PostOutPutList.Add(OutControlColumn, mb);
                        Data.Address.SelectedOutputList.Add(OutControlColumn);
                    }
                }
            }
        }

        /// <summary>
        /// Initialize the control list on the AV Options tab
        /// </summary>
        private void InitializeAVOptionControls()
        {
            // Each combo is filled from an enum, with item texts taken from resources under the
            // given key prefix.
            PopulateEnumComboBoxFromResource(cbAVOpOrigin, typeof(GlobalPersonatorData.eCountryOfOrigin), "gvcCty");
            PopulateEnumComboBoxFromResource(cbAVOpScript, typeof(GlobalPersonatorData.eOutputScript), "gvcScr");
            PopulateEnumComboBoxFromResource(cbAVOpDelimiter, typeof(GlobalPersonatorData.eLineSeparator), "gvcSep");
            PopulateEnumComboBoxFromResource(cbAVOpDeliveryLines, typeof(GlobalPersonatorData.eAddressStyles), "AOpt");

            BalloonTipsList.Add(new QuadeVik.MDForm.ControlBalloonInfo(cbAVOpOrigin, GetLocalizedString("AOpOrigin1"), GetLocalizedString("AOpOrigin2")));
            BalloonTipsList.Add(new QuadeVik.MDForm.ControlBalloonInfo(cbAVOpScript, GetLocalizedString("AOpScript1"), GetLocalizedString("AOpScript2")));
            BalloonTipsList.Add(new QuadeVik.MDForm.ControlBalloonInfo(cbAVOpDelimiter, GetLocalizedString("AOpDelimiter1"), GetLocalizedString("AOpDelimiter2")));
            BalloonTipsList.Add(new QuadeVik.MDForm.ControlBalloonInfo(cbAVOpDeliveryLines, GetLocalizedString("AOpDeliveryLines1"), GetLocalizedString("AOpDeliveryLines2")));

            // Selection looks up the items just added, so it must follow the Populate calls.
            SetAVOptionControlData();
        }

        private void SetAVOptionControlData()
        {
            // A stored value of 0 leaves the combo's selection unchanged.
            if ((int)Data.Opts.AddrCountryOfOrigin != 0)
            {
                cbAVOpOrigin.SelectedIndex = QuadeVik.MDStringTagItem.FindItem(cbAVOpOrigin.Items, (int)Data.Opts.AddrCountryOfOrigin);
            }

            // Each combo selects the index of the item whose tag matches the stored enum value as
            // an integer.
            cbAVOpScript.SelectedIndex = QuadeVik.MDStringTagItem.FindItem(cbAVOpScript.Items, (int)Data.Opts.OutputScript);
            cbAVOpDelimiter.SelectedIndex = QuadeVik.MDStringTagItem.FindItem(cbAVOpDelimiter.Items, (int)Data.Opts.LineSeparator);
            cbAVOpDeliveryLines.SelectedIndex = QuadeVik.MDStringTagItem.FindItem(cbAVOpDeliveryLines.Items, (int)Data.Opts.AddressStyle);
        }

        private void GetAVOptionControlData()
        {
            // Country defaults to None and changes only when a real item is shown; empty or
            // bracketed text keeps None.
            Data.Opts.AddrCountryOfOrigin = GlobalPersonatorData.eCountryOfOrigin.None;
            if (cbAVOpOrigin.Text != "" && cbAVOpOrigin.Text.Substring(0, 1) != "[")
            {
                Data.Opts.AddrCountryOfOrigin = (GlobalPersonatorData.eCountryOfOrigin)((QuadeVik.MDStringTagItem)cbAVOpOrigin.SelectedItem).Value;
            }

            // These three casts read SelectedItem directly, so each combo must have a selection
            // when OK is clicked.
            Data.Opts.OutputScript = (GlobalPersonatorData.eOutputScript)((QuadeVik.MDStringTagItem)cbAVOpScript.SelectedItem).Value;
            Data.Opts.LineSeparator = (GlobalPersonatorData.eLineSeparator)((QuadeVik.MDStringTagItem)cbAVOpDelimiter.SelectedItem).Value;
            Data.Opts.AddressStyle = (GlobalPersonatorData.eAddressStyles)((QuadeVik.MDStringTagItem)cbAVOpDeliveryLines.SelectedItem).Value;
        }

        private void SetPanelOnAddressTabPage(Panel addPanelField, Panel removePanelField)
        {
            // Swaps which panel sits on the address tab and moves the incoming one to
            // panelAVFields1's location, so all three pages occupy the same spot; panelAVFields1
            // keeps its Location while removed.
            tpAddress.Controls.Remove(removePanelField);
            tpAddress.Controls.Add(addPanelField);

            System.Drawing.Point loc = new System.Drawing.Point(panelAVFields1.Location.X, panelAVFields1.Location.Y);
            addPanelField.Location = loc;

            tpAddress.Refresh();
        }

        private void bnAVAdditionalColumns_Click(object sender, EventArgs e)
        {
            // Page flow: 1 to 2 here, 2 to 3 with bnAVAddlOutColumns, 2 to 1 with bnAVAddlBack, 3
            // to 2 with bnAVOutColumnsBack; each handler removes the panel of the page it leaves.
            AddrPage = 2;
            SetPanelOnAddressTabPage(panelAVFields2, panelAVFields1);
        }

        private void bnAVAddlOutColumns_Click(object sender, EventArgs e)
        {
            AddrPage = 3;
            SetPanelOnAddressTabPage(panelAVOutColumns, panelAVFields2);
        }

        private void bnAVAddlBack_Click(object sender, EventArgs e)
        {
            AddrPage = 1;
            SetPanelOnAddressTabPage(panelAVFields1, panelAVFields2);
        }

        private void bnAVOutColumnsBack_Click(object sender, EventArgs e)
        {
            AddrPage = 2;
            SetPanelOnAddressTabPage(panelAVFields2, panelAVOutColumns);
        }

        private void SetAddressError(QuadeVik.MDSSISDataStore.ErrorInfo error_)
        {
            tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf(tpAddress);
            // Names starting with cbAVIn are input fields and all others are searched among the
            // output fields; the first FieldInfo whose Control name matches gets focus and the
            // balloon, and no match leaves only the tab switch.
            if (error_.Control.StartsWith("cbAVIn"))
            {
                for (int i = 0; i < AddrsInObjects.Length; i++)
                {
                    if (AddrsInObjects[i].Control == error_.Control)
                    {
                        AddrsInObjects[i].Field.Focus();
                        AddrsInObjects[i].Field.ShowBalloon(error_.ShortMessage, error_.LongMessage);
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < AddrsOutObjects.Length; i++)
                {
                    if (AddrsOutObjects[i].Control == error_.Control)
                    {
                        AddrsOutObjects[i].Field.Focus();
                        AddrsOutObjects[i].Field.ShowBalloon(error_.ShortMessage, error_.LongMessage);
                        break;
                    }
                }
            }
        }

        // Action Tab methods
        private void ActionBalloonTipsList()
        {
            BalloonTipsList.Add(new QuadeVik.MDForm.ControlBalloonInfo(chkActCheck, GetLocalizedString("actCheck"), GetLocalizedString("actCheck1")));
            BalloonTipsList.Add(new QuadeVik.MDForm.ControlBalloonInfo(chkActVerify, GetLocalizedString("actVerify"), GetLocalizedString("actVerify1")));
        }

        private void InitializeActionControls()
        {
            ActionBalloonTipsList();
        }

        private void SetActionControlData()
        {
            // Convert.ToBoolean on the masked enum is true for any non-zero result, so each box
            // mirrors its own flag; e.g. Action equal to Check | Verify checks both boxes.
            chkActCheck.Checked = Convert.ToBoolean(Data.Opts.Action & GlobalPersonatorData.eAction.Check);
            chkActVerify.Enabled = true;

            // Verify was just enabled, so its check depends only on the Verify flag.
            chkActVerify.Checked = Convert.ToBoolean(Data.Opts.Action & GlobalPersonatorData.eAction.Verify) && chkActVerify.Enabled;
        }

        private void GetActionControlData()
        {
            // Flags and text are rebuilt from the check boxes, starting from None and an empty
            // string.
            Data.Opts.Action = GlobalPersonatorData.eAction.None;
            Data.Opts.ProcessAction = string.Empty;
            if (chkActCheck.Checked)
            {
                Data.Opts.Action = Data.Opts.Action | GlobalPersonatorData.eAction.Check;
                // ProcessAction is rebuilt from the boxes. Checking both gives "Check,Verify", and
                // checking only Verify gives ",Verify".
                Data.Opts.ProcessAction = Data.Opts.ProcessAction + "Check";
            }

            if (chkActVerify.Checked)
            {
                Data.Opts.Action = Data.Opts.Action | GlobalPersonatorData.eAction.Verify;
                Data.Opts.ProcessAction = Data.Opts.ProcessAction + ",Verify";
            }

            // The same text goes to Data.RequestAction and to the saved preferences; the
            // constructor copies RequestAction back into Settings.ProcessAction on the next open.
            Data.RequestAction = Settings.ProcessAction = Data.Opts.ProcessAction;
        }

        private void SetActionError(QuadeVik.MDSSISDataStore.ErrorInfo error_)
        {
            // Switches to the actions tab, focuses Verify and anchors the balloon top-left on the
            // actions group box.
            tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf(tpActions);
            chkActVerify.Focus();
            SetBalloolAlign(QuadeVik.MDBalloonTip.eBalloonAlignment.TopLeft);
            ShowBalloon(gbPersonatorActions, error_.ShortMessage, error_.LongMessage);
        }

        // Name methods
        private void InitializeNameControls(List<QuadeVik.FieldColumns> fieldList)
        {
            // Input combos come from one group box and output combos from the name and company
            // output boxes; each array is sized from its list count before InitNameControls fills
            // slots by enum value.
            GetCtrlsFromGrpBox(gbNSInput, ref InNameCtrlList);
            NameInObjects = new QuadeVik.MDSSISForm.FieldInfo[InNameCtrlList.Count];

            GetCtrlsFromGrpBox(gbNSOutput, ref NameCtrlList);
            GetCtrlsFromGrpBox(gbNSCompanyOutput, ref NameCtrlList);
            NameOutObjects = new QuadeVik.MDSSISForm.FieldInfo[NameCtrlList.Count];

            // With init true the FieldInfo slots are built and tips queued; stored values are
            // loaded later when SetNameControlData calls the same method with init false.
            InitNameControls(InNameCtrlList, true);
            InitNameControls(NameCtrlList, true);

            InitializeFieldObjects(NameInObjects, fieldList);
            InitializeFieldObjects(NameOutObjects, fieldList);

            // Initialize the name options tab controls
            InitializeNameOptionControls();
        }

        private void InitNameControls(List<Control> CtrlList, bool init)
        {
            int ocnVal = 0;

            foreach (QuadeVik.MDFieldComboBox cb in CtrlList)
            {
                // Replace removes every cb in the name, giving the enum name and resource stem;
                // e.g. cbNInFullName becomes NInFullName, whose tips are NInFullName1 and
                // NInFullName2.
                var OutControlColumn = cb.Name.Replace("cb", "");
                // Reference comparison picks the enum: only the InNameCtrlList instance is parsed
                // as eInputFields, any other list as eOutputFields.
                if (CtrlList == InNameCtrlList)
                {
                    ocnVal = (int)Enum.Parse(typeof(GlobalPersonatorData.NameObject.eInputFields), OutControlColumn);
                    if (ocnVal >= 0)
                    {
                        if (init)
                        {
                            NameInObjects[ocnVal] = new QuadeVik.MDSSISForm.FieldInfo(cb, OutControlColumn);
                        }
                        else
                        {
                            // Input combos are cleared, given a [None] choice, then set from
                            // Data.Name.InputFields under the key GetNameControlData saves,
                            // NInFullName or NInCompany; a missing key leaves them empty.
                            NameInObjects[ocnVal].Field.Text = "";
                            cb.AddSpecialField("[None]", false);
                            if (Data.Name.InputFields.ContainsKey(OutControlColumn))
                            {
                                NameInObjects[ocnVal].Field.Text = Data.Name.InputFields[OutControlColumn];
                            }
                        }
                    }
                }
                else
                {
                    ocnVal = (int)Enum.Parse(typeof(GlobalPersonatorData.NameObject.eOutputFields), OutControlColumn);
                    if (ocnVal >= 0)
                    {
                        if (init)
                        {
                            NameOutObjects[ocnVal] = new QuadeVik.MDSSISForm.FieldInfo(cb, OutControlColumn);
                        }
                        else
                        {
                            // Output combos load their stored field, and non-empty ones are
                            // recorded in PreOutPutList under the stripped name.
                            SetFieldControlData(NameOutObjects[ocnVal], Data.Name.OutputFields[ocnVal]);
                            if (NameOutObjects[ocnVal].Field.Text != "")
                            {
                                PreOutPutList.Add(OutControlColumn, NameOutObjects[ocnVal].Field.Text);
                            }
                        }
                    }
                }

                if (init)
                {
                    BalloonTipsList.Add(new QuadeVik.MDForm.ControlBalloonInfo(cb, GetLocalizedString(OutControlColumn + "1"),
                                                              GetLocalizedString(OutControlColumn + "2")));
                }
            }
        }

        private void SetNameControlData()
        {
            // Inputs must be restored before the drop-down handlers run, because those handlers
            // read the input combos' selections.
            InitNameControls(InNameCtrlList, false);
            InitNameControls(NameCtrlList, false);

            // Set the state of the name output fields
            cbNInFullName_DropDownClosed(null, null);
            // Runs after the full-name handler because it reads the ProcessNameOpts that handler
            // has just set; neither handler uses sender or e, so null is passed.
            cbNInCompany_DropDownClosed(null, null);
        }

        private void GetNameControlData()
        {
            // Flags and lists start cleared, so a dialog with neither name input mapped saves no
            // name processing.
            Data.ProcessNameOpts = false;
            Data.ProcessName = false;
            Data.Name.InputFields.Clear();
            Data.Name.SelectedOutputList.Clear();

            // ProcessName needs either input, while ProcessNameOpts, and with it the name options,
            // needs the full-name column; e.g. with only a company column, ProcessName is true,
            // ProcessNameOpts false and the options are not read.
            if ((cbNInFullName.Text != "" && cbNInFullName.Text.Substring(0, 1) != "[") || (cbNInCompany.Text != "" && cbNInCompany.Text.Substring(0, 1) != "["))
            {
                Data.ProcessName = true;

                if (cbNInFullName.Text != "" && cbNInFullName.Text.Substring(0, 1) != "[")
                {
                    Data.Name.InputFields.Add("NInFullName", cbNInFullName.Text);
                    Data.ProcessNameOpts = true;
                }

                if (cbNInCompany.Text != "" && cbNInCompany.Text.Substring(0, 1) != "[")
                {
                    Data.Name.InputFields.Add("NInCompany", cbNInCompany.Text);
                }

                foreach (QuadeVik.MDFieldComboBox cb in NameCtrlList)
                {
                    var OutControlColumn = cb.Name.Replace("cb", "");
                    string mb = cb.Text;
                    bool ocnEnable = cb.Enabled;
                    var ocnVal = (int)Enum.Parse(typeof(GlobalPersonatorData.NameObject.eOutputFields), OutControlColumn);
                    if (ocnVal >= 0)
                    {
                        // A disabled output combo is blanked before being copied, so its stored
                        // field is emptied and it is left out of PostOutPutList.
                        if (ocnEnable == false)
                        {
                            NameOutObjects[ocnVal].Field.Text = "";
                        }

                        GetFieldControlData(NameOutObjects[ocnVal], ref Data.Name.OutputFields[ocnVal]);
                        if (mb != "" && mb.Substring(0, 1) != "[" && ocnEnable)
                        {
                            PostOutPutList.Add(OutControlColumn, mb);
                            Data.Name.SelectedOutputList.Add(OutControlColumn);
                        }
                    }
                }
            }

            if (Data.ProcessNameOpts)
            {
                GetNameOptionControlData();
            }
        }

        private void SetNameError(QuadeVik.MDSSISDataStore.ErrorInfo error_)
        {
            tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf(tpName);
            if (error_.Control.Equals("cbNInFullName") || error_.Control.Equals("cbNInCompany"))
            {
                // Both input errors point at slot 0 of NameInObjects, whichever input the error
                // names.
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

        private void cbNInFullName_DropDownClosed(object sender, EventArgs e)
        {
            // Enabled only when a column is selected and it is not the [None] choice; the result
            // sets both process flags and enables every output combo except cbNOutCompany, which
            // the company handler owns.
            bool Enable = (cbNInFullName.SelectedIndex != -1 && cbNInFullName.Text != "[None]");
            gbNSOutput.Text = GetLocalizedString("OutputNameColumns");
            gbNSOutput.ForeColor = System.Drawing.Color.Blue;
            Data.ProcessName = true;
            Data.ProcessNameOpts = true;

            if (Enable == false)
            {
                gbNSOutput.Text = GetLocalizedString("NoInputNameSpecified");
                gbNSOutput.ForeColor = System.Drawing.Color.Gray;
                Data.ProcessName = false;
                Data.ProcessNameOpts = false;
            }

            foreach (QuadeVik.MDFieldComboBox cb in NameCtrlList)
            {
                if (!cb.Name.Equals("cbNOutCompany"))
                {
                    cb.Enabled = Enable;
                }
            }

            // The name options follow the full-name choice as well.
            SetNameOptionControlData();
        }

        private void cbNInCompany_DropDownClosed(object sender, EventArgs e)
        {
            // ProcessName is cleared only when there is no company column and ProcessNameOpts is
            // already false, so after both handlers run in order it is true whenever either input
            // is mapped.
            bool Enable = (cbNInCompany.SelectedIndex != -1 && cbNInCompany.Text != "[None]");
            gbNSCompanyOutput.Text = GetLocalizedString("OutputCompany");
            gbNSCompanyOutput.ForeColor = System.Drawing.Color.Blue;
            Data.ProcessName = true;

            if (Enable == false)
            {
                gbNSCompanyOutput.Text = GetLocalizedString("NoInputCompanySpecified");
                gbNSCompanyOutput.ForeColor = System.Drawing.Color.Gray;
                if (Data.ProcessNameOpts == false)
                {
                    Data.ProcessName = false;
                }
            }

            // Find returns null when no cbNOutCompany is in the list, and then no enable state
            // changes.
            Control cb2 = NameCtrlList.Find(cb => (
                cb.Name.Equals("cbNOutCompany")
            ));
            if (cb2 != null)
                cb2.Enabled = Enable;
        }

        /// <summary>
        /// Initialize the control list on the Name Options tab
        /// </summary>
        private void InitializeNameOptionControls()
        {
            // Both gender combos use the NGend resource prefix.
            PopulateEnumComboBoxFromResource(cbNameHint, typeof(GlobalPersonatorData.eNameOrderHints), "NHint");
            PopulateEnumComboBoxFromResource(cbGenderPopulation, typeof(GlobalPersonatorData.eGenderPopulation), "NGend");
            PopulateEnumComboBoxFromResource(cbGenderAggression, typeof(GlobalPersonatorData.eGenderAggression), "NGend");
            PopulateEnumComboBoxFromResource(cbMiddleNameLogic, typeof(GlobalPersonatorData.eMiddleNameLogic), "NMNL");

            BalloonTipsList.Add(new QuadeVik.MDForm.ControlBalloonInfo(cbNameHint, GetLocalizedString("NOptNameHint1"), GetLocalizedString("NOptNameHint2")));
            BalloonTipsList.Add(new QuadeVik.MDForm.ControlBalloonInfo(cbMiddleNameLogic, GetLocalizedString("NOptMiddleNameLogic1"), GetLocalizedString("NOptMiddleNameLogic2")));
            BalloonTipsList.Add(new QuadeVik.MDForm.ControlBalloonInfo(cbGenderAggression, GetLocalizedString("NOptGenderAggression1"), GetLocalizedString("NOptGenderAggression2")));
            BalloonTipsList.Add(new QuadeVik.MDForm.ControlBalloonInfo(cbGenderPopulation, GetLocalizedString("NOptGenderPopulation1"), GetLocalizedString("NOptGenderPopulation2")));

            // Selections come from Data.Opts; the full-name combo is not restored yet at this
            // point, so the enable state set below is recomputed later by the full-name drop-down
            // handler.
            cbNameHint.SelectedIndex = QuadeVik.MDStringTagItem.FindItem(cbNameHint.Items, (int)Data.Opts.NameOrderHint);
            cbMiddleNameLogic.SelectedIndex = QuadeVik.MDStringTagItem.FindItem(cbMiddleNameLogic.Items, (int)Data.Opts.MiddleNameLogic);
            cbGenderPopulation.SelectedIndex = QuadeVik.MDStringTagItem.FindItem(cbGenderPopulation.Items, (int)Data.Opts.GenderPopulation);
            cbGenderAggression.SelectedIndex = QuadeVik.MDStringTagItem.FindItem(cbGenderAggression.Items, (int)Data.Opts.GenderAggression);

            SetNameOptionControlData();
        }

        private void SetNameOptionControlData()
        {
            // Enable state of the name option controls

            var Enable = (Settings.LicenseMode == GlobalPersonatorSettings.eLicenseTest.LicenseMissing || (cbNInFullName.SelectedIndex != -1 && cbNInFullName.Text != "[None]"));
            // Options are enabled when the license test reports LicenseMissing or a real full-name
            // column is chosen; otherwise the group is greyed and relabelled.
            gbNameOptions.Text = GetLocalizedString("NameOptions");
            gbNameOptions.ForeColor = System.Drawing.Color.Blue;

            if (Enable == false)
            {
                gbNameOptions.Text = GetLocalizedString("NoInputNameSpecified");
                gbNameOptions.ForeColor = System.Drawing.Color.Gray;
            }

            // When disabled the correction box shows unchecked whatever Data.Opts holds; the
            // options are read back only when a full-name column is mapped, so this display does
            // not overwrite the stored value.
            bnCorrection.Checked = Data.Opts.FirstNameCorrection;
            if (Enable == false)
            {
                bnCorrection.Checked = false;
            }

            bnCorrection.Enabled = Enable;
            cbNameHint.Enabled = Enable;
            cbMiddleNameLogic.Enabled = Enable;
            cbGenderAggression.Enabled = Enable;
            cbGenderPopulation.Enabled = Enable;
        }

        private void GetNameOptionControlData()
        {
            // Called only from GetNameControlData when a full-name column is mapped; each combo
            // must have a selection, since SelectedItem is cast directly.
            Data.Opts.FirstNameCorrection = bnCorrection.Checked;
            Data.Opts.NameOrderHint = (GlobalPersonatorData.eNameOrderHints)((QuadeVik.MDStringTagItem)cbNameHint.SelectedItem).Value;
            Data.Opts.MiddleNameLogic = (GlobalPersonatorData.eMiddleNameLogic)((QuadeVik.MDStringTagItem)cbMiddleNameLogic.SelectedItem).Value;
            Data.Opts.GenderAggression = (GlobalPersonatorData.eGenderAggression) ((QuadeVik.MDStringTagItem)cbGenderAggression.SelectedItem).Value;
            Data.Opts.GenderPopulation = (GlobalPersonatorData.eGenderPopulation) ((QuadeVik.MDStringTagItem)cbGenderPopulation.SelectedItem).Value;
        }
    }
}
