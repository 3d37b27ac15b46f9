/*
 * Builds and drives the settings dialog for a data-flow pipeline component, and also handles the
 * actions, pass-through and output-filter menu parts of that dialog. The constructor loads saved
 * settings and the component metadata, fills every tab from the pipeline's virtual input columns,
 * and pushes the stored values into the controls. The Set…ControlData methods copy Data into the
 * controls, and the Get…ControlData methods read the controls back into Data. The two directions
 * share the Settings and Data objects and the BalloonTipsList that every Initialize step appends
 * to. The context-menu handlers find their target control through the menu's SourceControl, so one
 * menu serves several combo boxes or text boxes.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using TalriRex.Resources;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using QuadeVik;
using TalriRex.Forms;

#endregion

namespace TelviRel
{
    public partial class PersonatorForm : MDSSISForm
    {
        #region Screen Form
        List<Control> CtrlWithFlag = new List<Control>();
        int btnOption = 1;
        /// <summary>
        /// Holds the persisted dialog options, including licensing, window positions and the saved
        /// filters; constructor order requires Settings.Load to run before anything reads it.
        /// </summary>
        PersonatorSettings Settings = new PersonatorSettings();
        /// <summary>
        /// Holds the component configuration read from and written back to the pipeline metadata;
        /// the controls are filled from it and read back into it.
        /// </summary>
        PersonatorData Data = new PersonatorData();
        /// <summary>
        /// Each Initialize step appends to this list, and the constructor hands it to
        /// SetControlBalloonTips only after all of them have run.
        /// </summary>
        List<ControlBalloonInfo> BalloonTipsList = new List<ControlBalloonInfo>();

        public PersonatorForm(IDTSComponentMetaData100 componentMetaData_, Connections connections_)
        {
            ComponentMetaData = componentMetaData_;
            Connections = connections_;

            // The resource assemblies are registered before InitializeComponent so that localized
            // lookups made while building the controls can resolve.
            SetQuadeVikResourceAssembly(typeof(QuadeVikLoc));
            SetResourceAssembly(typeof (PersonatorLoc));

            InitializeComponent();
            
            Settings.Load(null);
            Data.LoadFromMetaData(ComponentMetaData);

            if (Settings.IsCommunityMode)
            {
                CommunityEditionForm cf = new CommunityEditionForm();
                Settings.SetWindowPos(cf, PersonatorSettings.eForms.CommunityEdition);
                DialogResult dr = cf.ShowDialog(this);
                Settings.SaveWindowPos(cf, PersonatorSettings.eForms.CommunityEdition);
                // Answering OK in the community dialog opens the advanced configuration straight
                // away; any other answer only marks the window title.
                if (dr == DialogResult.OK) mmAdvancedConfiguration_Click(null, null);
                else Text += " ( Community Edition )";
            }

            UpdateRecentlyUsedMenus();

            Settings.SetWindowPos(this, PersonatorSettings.eForms.Personator);
            // Upon opening the Personator GUI, if usecredits is true, set the
            // below setting automatically
            if (Settings.OptsUseCredits)
            {
                // The textual action and the flag value are set together so that the request
                // string and LicensedPackages agree.
                Data.RequestAction = "Check,Verify";
                Data.ActOpts.LicensedPackages = PersonatorData.ActionOpts.eAction.Check | PersonatorData.ActionOpts.eAction.Verify;
            }

            // Settings receives the package, option and action values after the credits override,
            // so it sees the forced Check,Verify choice.
            Settings.LicensedPackages = Data.ActOpts.LicensedPackages;
            Settings.ProcessOptions = Data.RequestOptions;
            Settings.ProcessAction = Data.RequestAction;
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            // Reads the build number from the first AssemblyBuildNumber attribute on the running
            // assembly and shows it in the status bar.
            object[] attribute = myAssembly.GetCustomAttributes(typeof(AssemblyBuildNumber), false);
            stVersion.Text = string.Format("Version: {0}", ((AssemblyBuildNumber)attribute[0]).BuildNumber);

            // Populate the input from PipeLine MetaData
            IDTSVirtualInputColumnCollection100 virtualColumns = ComponentMetaData.InputCollection[0].GetVirtualInput().VirtualInputColumnCollection;
            // Each virtual input column becomes a name, type and length entry, and the input and
            // output-filter tabs are populated from these entries.
            List<FieldColumns> cols = new List<FieldColumns>();
            for (int i = 0; i < virtualColumns.Count; i++)
            {
                cols.Add(new FieldColumns(virtualColumns[i].Name, virtualColumns[i].DataType, virtualColumns[i].Length));
            }

            InitializeInputControls(cols);
            InitializeActionControls();
            InitializeOptionsControls();
            InitializeOutputControls();
            // Pass-through takes the raw virtual columns instead of cols because its grid also
            // shows precision and scale.
            InitializePassThroughControls(virtualColumns);
            InitializeOutputFilterControls(cols);

            String defaultConfig = System.IO.Path.Combine(Settings.ConfigFilePath, "Personator.SSIS.DefaultSettings.Config");
            // A missing default settings file only produces a warning, and construction continues.
            if (!System.IO.File.Exists(defaultConfig))
                MDMessageBox.Show(string.Format(GetLocalizedString("missingDefaultFile1"), defaultConfig), GetLocalizedString("missingDefaultFile"));

            // An empty Version means the metadata held no saved configuration, so the defaults are
            // loaded from the config file and the licensed packages are queried.
            if (Data.Version == "")
            {
              Data.LoadFromXml(defaultConfig);
              Settings.QueryCustomerInfo(out Settings.LicensedPackages);

              // Change Character Field type first
              Data.ChangeCharacterFieldType(Data.OutputDataType);

              // Change Number Field types last
              Data.ChangeNumericFieldType(Data.OutputLatLongDataType);
            }

            // SetControlData runs after the defaults may have been loaded, so the controls show
            // either the saved or the default configuration.
            SetControlData();
            ToggleCommunityLables(false);

            if (Settings.EnableTips) SetControlBalloonTips(BalloonTipsList.ToArray()); 
            SetMenuControlData();

            // The output filter is restricted only after SetControlData, so the community
            // adjustment is applied on top of the loaded values.
            if (Settings.IsCommunityMode) AdjustOutputFilterForCommunityMode();
        }

        private void lkCommunityEdition_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ToggleCommunityLables(true);
            LaunchLinkClicked(MDHelpUrlsLoc.CommunityEditionHtm);
        }

        private void LaunchLinkClicked(string linkURL)
        {
            ToggleCommunityLables(true);
            // Any failure while opening the link is swallowed, so a missing browser does not break
            // the dialog.
            try { System.Diagnostics.Process.Start(linkURL); }
            catch { }
        }

        /// <summary>
        /// Searches the whole control tree for labels named lkCommunityEdition0 up to one less than
        /// the tab count. For example, with 4 tabs it looks for lkCommunityEdition0 through
        /// lkCommunityEdition3. Their visibility follows community mode, and passing true also
        /// marks them visited.
        /// </summary>
        void ToggleCommunityLables(bool visited)
        {
            for (int ctlIndex = 0; ctlIndex < tcTabControl.TabCount; ctlIndex++)
            {
                Control[] lb = Controls.Find("lkCommunityEdition" + ctlIndex.ToString(), true);
                foreach (Control ctl in lb)
                {
                    LinkLabel cllb = (LinkLabel)ctl;
                    cllb.Visible = Settings.IsCommunityMode;
                    if (visited) cllb.LinkVisited = true;
                }
            }
        }

        /// <summary>
        /// Appends to the caller's list without clearing it. Only controls that sit directly inside
        /// a GroupBox on the page are added, and their Labels are skipped; controls placed outside
        /// a group box, or nested deeper, are not added.
        /// </summary>
        public static void GetTabPageCtrls(TabPage tp, ref List<Control> ctrlList)
        {
            foreach (Control ctrl in tp.Controls)
            {
                if (ctrl is GroupBox)
                {
                    // don't include the Lable Control
                    foreach (Control item in ctrl.Controls)
                        if (!(item is Label)) ctrlList.Add(item);
                }
            }
        }
        #endregion

        #region Action
        void InitializeActionControls()
        {
            // The Append box is set from its bit in Action, and the click handler then runs so
            // that the option radio buttons match it.
            chkActAppend.Checked = Convert.ToBoolean(Data.ActOpts.Action & PersonatorData.ActionOpts.eAction.Append);
            chkActAppend_Click(null, null);

            ActionBalloonTipsList();
        }

        void ActionBalloonTipsList()
        {
            BalloonTipsList.Add(new ControlBalloonInfo(chkActCheck, GetLocalizedString("actCheck"), GetLocalizedString("actCheck1")));
            BalloonTipsList.Add(new ControlBalloonInfo(chkActVerify, GetLocalizedString("actVerify"), GetLocalizedString("actVerify1")));
            BalloonTipsList.Add(new ControlBalloonInfo(chkActMove, GetLocalizedString("actMove"), GetLocalizedString("actMove1")));
            BalloonTipsList.Add(new ControlBalloonInfo(chkActAppend, GetLocalizedString("actAppend"), GetLocalizedString("actAppend1")));
            BalloonTipsList.Add(new ControlBalloonInfo(rbOptBlank, GetLocalizedString("optBlank"), GetLocalizedString("optBlank1")));
            BalloonTipsList.Add(new ControlBalloonInfo(rbOptAlways, GetLocalizedString("optAlways"), GetLocalizedString("optAlways1")));
            BalloonTipsList.Add(new ControlBalloonInfo(rbOptCheckError, GetLocalizedString("optCheckError"), GetLocalizedString("optCheckError1")));
        }

        void chkActMove_CheckedChanged(object sender, EventArgs e)
        {
            if (chkActMove.Checked) btnOption = (int)Data.ActOpts.ActOptions;
        }

        /// <summary>
        /// The option radio buttons are usable only while Append is checked. Their selection comes
        /// from ActOptions in the order Always, then CheckError, then Blank as the fallback, so if
        /// ActOptions held both Always and CheckError, Always would be shown.
        /// </summary>
        void chkActAppend_Click(object sender, EventArgs e)
        {
            btnOption = (int)Data.ActOpts.ActOptions;
            rbOptBlank.Enabled = rbOptAlways.Enabled = rbOptCheckError.Enabled = chkActAppend.Checked;

            if (chkActAppend.Checked)
            {
                if (Convert.ToBoolean(Data.ActOpts.ActOptions & PersonatorData.ActionOpts.eActionOptions.Always)) rbOptAlways.Checked = true;
                else if (Convert.ToBoolean(Data.ActOpts.ActOptions & PersonatorData.ActionOpts.eActionOptions.CheckError)) rbOptCheckError.Checked = true;
                else rbOptBlank.Checked = true;
            }
            else rbOptBlank.Checked = rbOptAlways.Checked = rbOptCheckError.Checked = false;
        }

        /// <summary>
        /// ORs the selected option into ActOptions without clearing bits already set, so earlier
        /// option bits remain.
        /// </summary>
        void btnOption_Click(object sender, EventArgs e)
        {
            if (rbOptBlank.Checked) Data.ActOpts.ActOptions |= PersonatorData.ActionOpts.eActionOptions.Blank;
            else if (rbOptAlways.Checked) Data.ActOpts.ActOptions |= PersonatorData.ActionOpts.eActionOptions.Always;
            else if (rbOptCheckError.Checked) Data.ActOpts.ActOptions |= PersonatorData.ActionOpts.eActionOptions.CheckError;
        }

        void SetActionControlData()
        {
            // Each action checkbox is enabled only when its flag is present in the licensed
            // packages.
            chkActVerify.Enabled = Convert.ToBoolean(Settings.LicensedPackages & PersonatorData.ActionOpts.eAction.Verify);
            chkActAppend.Enabled = Convert.ToBoolean(Settings.LicensedPackages & PersonatorData.ActionOpts.eAction.Append);
            chkActMove.Enabled = Convert.ToBoolean(Settings.LicensedPackages & PersonatorData.ActionOpts.eAction.MoveUpdate);
            // When the licensed value is below Check, only the enabled states are updated and the
            // current check states are left as they are.
            if (Settings.LicensedPackages < PersonatorData.ActionOpts.eAction.Check) return;

            if (Data.ActOpts.Action >= PersonatorData.ActionOpts.eAction.Check)
            {
                // A box is checked only if Data requests the action and the license has enabled
                // it, so an unlicensed saved action shows unchecked.
                chkActVerify.Checked = Convert.ToBoolean(Data.ActOpts.Action & PersonatorData.ActionOpts.eAction.Verify) && (chkActVerify.Enabled);
                chkActAppend.Checked = Convert.ToBoolean(Data.ActOpts.Action & PersonatorData.ActionOpts.eAction.Append) && (chkActAppend.Enabled);
                chkActMove.Checked = Convert.ToBoolean(Data.ActOpts.Action & PersonatorData.ActionOpts.eAction.MoveUpdate) && (chkActMove.Enabled);

                rbOptBlank.Checked = Convert.ToBoolean(Data.ActOpts.ActOptions & PersonatorData.ActionOpts.eActionOptions.Blank);
                rbOptAlways.Checked = Convert.ToBoolean(Data.ActOpts.ActOptions & PersonatorData.ActionOpts.eActionOptions.Always);
                rbOptCheckError.Checked = Convert.ToBoolean(Data.ActOpts.ActOptions & PersonatorData.ActionOpts.eActionOptions.CheckError);

                // Running the Append handler after setting the radio buttons re-derives them from
                // ActOptions and sets their enabled state, and btnOption_Click then ORs the chosen
                // option back into ActOptions.
                chkActAppend_Click(null, null);
                btnOption_Click(null, null);
            }
        }

        void ReAdjustActionsPriorToSetting()
        {
            // Each action whose box is checked is subtracted from Action before the flags are
            // rebuilt. Any value that ends below Check is then set back to None.
            if (chkActVerify.Checked) Data.ActOpts.Action -= (int)PersonatorData.ActionOpts.eAction.Verify;
            if (chkActMove.Checked) Data.ActOpts.Action -= (int)PersonatorData.ActionOpts.eAction.MoveUpdate;
            if (chkActAppend.Checked) Data.ActOpts.Action -= (int)PersonatorData.ActionOpts.eAction.Append;
            
            if (Data.ActOpts.Action < PersonatorData.ActionOpts.eAction.Check)
                Data.ActOpts.Action = PersonatorData.ActionOpts.eAction.None;
        }      

        /// <summary>
        /// Rebuilds the action flags, the request string and the option string from the checkboxes.
        /// For example, with Check, Verify and Append set to Always checked, ProcessAction becomes
        /// "Check,Verify,Append" and ProcessOptions becomes "Append:Always;".
        /// </summary>
        void GetActionControlData()
        {
            Data.ActOpts.ProcessOptions = "";
            Data.ActOpts.ProcessAction = "";
            Data.ActOpts.Action = PersonatorData.ActionOpts.eAction.None;

            ReAdjustActionsPriorToSetting();

            if (chkActCheck.Checked)
            {
                Data.ActOpts.Action |= PersonatorData.ActionOpts.eAction.Check;
                Data.ActOpts.ProcessAction += "Check";
            }
            if (chkActVerify.Checked)
            {
                Data.ActOpts.Action |= PersonatorData.ActionOpts.eAction.Verify;
                Data.ActOpts.ProcessAction += ",Verify";
            }

            // Options are reset here so that an unchecked Append leaves no stale option bits.
            Data.ActOpts.ActOptions = PersonatorData.ActionOpts.eActionOptions.None;
            if (chkActAppend.Checked)
            {
                Data.ActOpts.Action |= PersonatorData.ActionOpts.eAction.Append;
                Data.ActOpts.ProcessAction += ",Append";

                if (rbOptBlank.Checked)
                {
                    Data.ActOpts.ActOptions |= PersonatorData.ActionOpts.eActionOptions.Blank;
                    Data.ActOpts.ProcessOptions += "Append:Blank;";
                }
                else if (rbOptAlways.Checked)
                {
                    Data.ActOpts.ActOptions |= PersonatorData.ActionOpts.eActionOptions.Always;
                    Data.ActOpts.ProcessOptions += "Append:Always;";
                }
                else if (rbOptCheckError.Checked)
                {
                    Data.ActOpts.ActOptions |= PersonatorData.ActionOpts.eActionOptions.CheckError;
                    Data.ActOpts.ProcessOptions += "Append:CheckError;";
                }
            }
            if (chkActMove.Checked)
            {
                Data.ActOpts.Action |= PersonatorData.ActionOpts.eAction.MoveUpdate;
                Data.ActOpts.ProcessAction += ",Move";

                // Flag the input status if Input has no Name or Address Input Fields
                if (!Data.EnableFreeForm)
                {
                    // A missing name input is tested first, so when both name and address inputs
                    // are absent the status is NoNameField.
                    if ((!(InLastName || InFirstName)) && !InFullName && !InCompanyName)
                        Data.InputFieldStatus = PersonatorData.eInputFieldStatus.NoNameField;
                    else if ((!(InAddress1 || InAddress2)) && !(InState || InCity) && !InZipCode)
                        Data.InputFieldStatus = PersonatorData.eInputFieldStatus.NoAddressField;
                }

                // Move always adds a strict confidence option to the option string.
                Data.ActOpts.ProcessOptions += "MoveConfidence:Strict;";
            }
            Data.ActOpts.LicensedPackages = Settings.LicensedPackages;
            // The same action string is stored both in Data for the component and in Settings for
            // later sessions.
            Data.RequestAction = Settings.ProcessAction = Data.ActOpts.ProcessAction;
        }

        void SetActionError(MDSSISDataStore.ErrorInfo error_)
        {
            // Switches to the Actions tab before focusing, so the balloon points at a control that
            // is visible.
            tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf(tpActions);
            chkActVerify.Focus();
            SetBalloolAlign(MDBalloonTip.eBalloonAlignment.TopLeft);
            ShowBalloon(gbPersonatorActions, error_.ShortMessage, error_.LongMessage);
        }
        #endregion

        #region Pass Thru
        /// <summary>
        /// Adds one row per virtual input column with seven cells in a fixed order: check box,
        /// column name, note, data type, length, precision and scale. Other methods read cells 0, 1
        /// and 2 by position, so this order must be kept.
        /// </summary>
        void InitializePassThroughControls(IDTSVirtualInputColumnCollection100 virtualColumns_)
        {
            int indx;
            DataGridViewRow row;
            // Add all Colums to grid, will display if avail
            foreach (IDTSVirtualInputColumn100 inCol in virtualColumns_)
            {
                row = new DataGridViewRow();
                indx = row.Cells.Add(new MD_DataGridViewCheckBoxCell());
                indx = row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells[indx].Value = inCol.Name;
                indx = row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells[indx].Value = "";
                indx = row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells[indx].Value = inCol.DataType.ToString();
                indx = row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells[indx].Value = inCol.Length.ToString();
                indx = row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells[indx].Value = inCol.Precision.ToString();
                indx = row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells[indx].Value = inCol.Scale.ToString();
                dgPTPassThrough.Rows.Add(row);
            }

            // Places the header check box over the first column's header, offset 10 pixels right
            // and 6 pixels down from the grid's corner.
            ptHeaderCheckbox.Location = new System.Drawing.Point(dgPTPassThrough.Left + 10, dgPTPassThrough.Top + 6);

            BalloonTipsList.Add(new ControlBalloonInfo(ptHeaderCheckbox, GetLocalizedString("perPassThruCheck"), GetLocalizedString("perPassThruCheck1")));
        }
        

        void SetPassThroughControlData()
        {
            dgPTPassThrough.ClearSelection();
            for (int i = 0; i < dgPTPassThrough.Rows.Count; i++)
            {
                string fieldname = dgPTPassThrough.Rows[i].Cells[1].Value.ToString();
                // A row is checked when Data already lists its column as pass-through, and the
                // name is recorded once in PreOutPutList.
                if (Data.PassThru.IsPassThroughField(fieldname))
                {
                    dgPTPassThrough.Rows[i].Cells[0].Value = true;
                    if (!PreOutPutList.ContainsKey(fieldname))
                      PreOutPutList.Add(fieldname, fieldname);
                }
                else
                    dgPTPassThrough.Rows[i].Cells[0].Value = false;
                // Runs after the check state is set, so a column that clashes with an output name
                // is unchecked and locked even if it was saved as pass-through.
                SetFieldsSelectedInfo(i);
            }
            // The header check box reflects the combined state of column 0 after every row has
            // been updated.
            ptHeaderCheckbox.CheckState = MD_DataGridViewCheckBoxCell.DetermineCheckBoxState(dgPTPassThrough, 0);
            dgPTPassThrough.ClearSelection();
        }

        private void ptHeaderCheckbox_Click(object sender, EventArgs e)
        {
            MD_DataGridViewCheckBoxCell.FillCheckBoxState(dgPTPassThrough, 0, ptHeaderCheckbox);
        }

        private void dgPTPassThrough_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only clicks on an editable check box cell in a data row are handled; header clicks
            // have a negative row index and are ignored.
            if ((dgPTPassThrough.CurrentCell != null) && (e.RowIndex >= 0) && (e.ColumnIndex == 0) && (!dgPTPassThrough[e.ColumnIndex, e.RowIndex].ReadOnly))
            {
                // The new value is the negation of the cell's current edited value, so each click
                // toggles it, and the header state is then recomputed.
                dgPTPassThrough[e.ColumnIndex, e.RowIndex].Value = (bool)dgPTPassThrough[e.ColumnIndex, e.RowIndex].EditedFormattedValue?false:true;
                ptHeaderCheckbox.CheckState = MD_DataGridViewCheckBoxCell.DetermineCheckBoxState(dgPTPassThrough, e.ColumnIndex);
            }
        }

        void GetPassThroughControlData()
        {
            // The pass-through list is cleared and rebuilt from the grid, so a row that is
            // unchecked drops out of it.
            Data.PassThru.ClearPassThroughFields();
            for (int i = 0; i < dgPTPassThrough.Rows.Count; i++)
            {
                // A cell that was never set holds null and is treated as unchecked.
                if ((dgPTPassThrough.Rows[i].Cells[0].Value != null) && (((bool)dgPTPassThrough.Rows[i].Cells[0].Value) == true))
                {
                    string fieldname = dgPTPassThrough.Rows[i].Cells[1].Value.ToString();
                    Data.PassThru.AddPassThroughField(fieldname);
                    // Names already in PostOutPutList are skipped, so each name is added once.
                    if (!PostOutPutList.ContainsKey(fieldname))
                        PostOutPutList.Add(fieldname, fieldname);
                }
            }
        }

        // we want to prevent the user from checking Column Name's that already exist
        void SetFieldsSelectedInfo(int index)
        {
            // Writes the explanatory note for a row into cell 2 and decides whether its check box
            // may be used. A name that both the input and the output use, or that only the output
            // uses, is locked and unchecked. A name used only by the input gets a note and stays
            // selectable.
            string iofield, ofNorviraField;
            bool isInField = Data.IsInputField(dgPTPassThrough.Rows[index].Cells[1].Value.ToString(), out iofield);
            bool isOutputField = Data.Output.IsOutputField(dgPTPassThrough.Rows[index].Cells[1].Value.ToString(), out ofNorviraField);
            
            // Exclude FreeForm or Standard Output
            if (Data.EnableFreeForm && !iofield.Equals("InFreeForm")) isInField = isOutputField = false;
            if (!Data.EnableFreeForm && iofield.Equals("InFreeForm")) isInField = isOutputField = false;

            ((MD_DataGridViewCheckBoxCell)dgPTPassThrough.Rows[index].Cells[0]).ReadOnly = false;
            if (isInField && isOutputField)     // if input and output use the same name
            {
                dgPTPassThrough.Rows[index].Cells[2].Value = string.Format(GetLocalizedString("perPTPassThrough1"), iofield, ofNorviraField);
                ((MD_DataGridViewCheckBoxCell)dgPTPassThrough.Rows[index].Cells[0]).ReadOnly = true;
                // Only a cell that already holds a value is forced to false; a cell that was never
                // set keeps null, which readers treat as unchecked.
                if (dgPTPassThrough.Rows[index].Cells[0].Value != null)
                    dgPTPassThrough[0, index].Value = false;
            }
            else if (isInField)                // if Input Field, only note it
            {
                dgPTPassThrough.Rows[index].Cells[2].Value = string.Format(GetLocalizedString("perPTPassThrough2"), iofield);
            }
            else if (isOutputField)       // if Output Field, Do not allow use of Output Field Name
            {
                dgPTPassThrough.Rows[index].Cells[2].Value = string.Format(GetLocalizedString("perPTPassThrough3"), ofNorviraField);
                ((MD_DataGridViewCheckBoxCell)dgPTPassThrough.Rows[index].Cells[0]).ReadOnly = true;
                if (dgPTPassThrough.Rows[index].Cells[0].Value != null)
                    dgPTPassThrough[0, index].Value = false;
            }
            else
            {
               dgPTPassThrough.Rows[index].Cells[2].Value = GetLocalizedString("perPTPassThrough4");
            }               
        }

        void SetPassThroughError(MDSSISDataStore.ErrorInfo error_)
        {
            tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf(tpPassThrough);
            dgPTPassThrough.Focus();
            SetBalloolAlign(MDBalloonTip.eBalloonAlignment.TopMiddle);
            ShowBalloon(dgPTPassThrough, error_.ShortMessage, error_.LongMessage);
        }
        #endregion

        #region Output Filter : Menu Options
        private void msOFPreBuilt_Opening(object sender_, System.ComponentModel.CancelEventArgs e_)
        {
            ComboBox cbSelectedPreBuilt = (ComboBox)((ContextMenuStrip)sender_).SourceControl;
            // Delete is offered only for entries strictly between the first and the last. For
            // example, with 5 items, only indexes 1 to 3 can be deleted.
            mmOFPreBuiltDelete.Enabled = cbSelectedPreBuilt.SelectedIndex > 0 && cbSelectedPreBuilt.SelectedIndex < cbSelectedPreBuilt.Items.Count - 1;
        }

        private void mmOFPreBuiltDelete_Click(object sender_, EventArgs e_)
        {
            // The clicked menu item's owner menu identifies which of the prebuilt combo boxes it
            // was opened on.
            ComboBox cbSelectedPreBuilt = (ComboBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;
            for (int i = 0; i < cbOFPreBuilts.Length; i++)
            {
                if (cbOFPreBuilts[i] == cbSelectedPreBuilt)
                {
                    if (MDMessageBox.Show(string.Format(GetLocalizedString("perOFPreBuiltDelete1"), cbOFPreBuilts[i].Text), GetLocalizedString("perOFPreBuiltDelete2"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) break;
                    // The stored filter index is one less than the combo index, so combo item 2
                    // removes filter 1.
                    Settings.RemoveFilter(cbOFPreBuilts[i].SelectedIndex - 1);
                    // The combo boxes are repopulated and the selection handler runs so that the
                    // related text reflects the removal.
                    PopulatePreBuiltRules();
                    cbPreBuilt_SelectedIndexChanged(null, null);
                    break;
                }
            }
        }

        private void msOFCustom_Opening(object sender_, System.ComponentModel.CancelEventArgs e_)
        {
            TextBox tbSelectedCustom = (TextBox)((ContextMenuStrip)sender_).SourceControl;
            int start = tbSelectedCustom.SelectionStart;
            int length = tbSelectedCustom.SelectionLength;

            // Save As needs non-blank text. Cut, Copy and Delete need a selection, and Paste needs
            // text on the clipboard.
            mmOFCustomSaveAs.Enabled = tbSelectedCustom.Text.Trim() != "";
            mmOFCustomUndo.Enabled = tbSelectedCustom.CanUndo;
            mmOFCustomCut.Enabled = (length != 0);
            mmOFCustomCopy.Enabled = (length != 0);
            mmOFCustomPaste.Enabled = Clipboard.ContainsText();
            mmOFCustomDelete.Enabled = (length != 0);
            // Select All is disabled only when the whole text is already selected. For example,
            // with "abc", start 0 and length 3, it is disabled.
            mmOFCustomSelectAll.Enabled = (start != 0 || length != tbSelectedCustom.Text.Length);
        }

        private void mmOFCustomSaveAs_Click(object sender_, EventArgs e_)
        {
            TextBox tbSelectedCustom = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;
            // edOFCustoms and cbOFPreBuilts are parallel arrays, so the index found here also
            // selects the matching prebuilt combo below.
            for (int i = 0; i < edOFCustoms.Length; i++)
            {
                if (edOFCustoms[i] == tbSelectedCustom)
                {
                    if (Settings.Filters != null)
                    {
                        for (int j = 0; j < Settings.Filters.Length; j++)
                        {
                            // The comparison ignores case. If an existing filter has the same
                            // expression the user is asked; No aborts the save and Yes continues
                            // with a new name.
                            if (String.Compare(Settings.Filters[j].Expression, edOFCustoms[i].Text.Trim(), true) == 0)
                            {
                                if (MDMessageBox.Show(string.Format(GetLocalizedString("perOFCustomSaveAs1"), edOFCustoms[i].Text.Trim(), Settings.Filters[j].Name),
                                    GetLocalizedString("perOFCustomSaveAs2"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                                break;
                            }
                        }
                    }
                    try
                    {
                        // The expression is parsed and evaluated against the result codes before
                        // saving; any exception shows its message and cancels the save.
                        MDBinaryEvaluator be = new MDBinaryEvaluator(edOFCustoms[i].Text.Trim(), Settings.ResultCodes);
                        be.InitializeLocalizedResources(typeof(QuadeVikLoc));
                        be.Evaluate(Settings.ResultCodes);
                    }
                    catch (Exception exp)
                    {
                        MDMessageBox.Show(string.Format(GetLocalizedString("perOFCustomSaveAs3"), edOFCustoms[i].Text.Trim(), exp.Message),
                            GetLocalizedString("perOFCustomSaveAs4"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    MDFilterNameForm nform = new MDFilterNameForm(Settings.Filters);
                    Settings.SetWindowPos(nform, PersonatorSettings.eForms.FilterName);
                    if (nform.ShowDialog() == DialogResult.OK)
                    {
                        // The filter is saved under the trimmed name, and the matching combo then
                        // shows that name so the new filter is selected.
                        Settings.AddFilter(nform.GetFilterName().Trim(), edOFCustoms[i].Text.Trim());
                        PopulatePreBuiltRules();
                        cbOFPreBuilts[i].Text = nform.GetFilterName().Trim();
                        cbPreBuilt_SelectedIndexChanged(null, null);
                    }
                    // The window position is saved whether the name dialog was accepted or
                    // cancelled.
                    Settings.SaveWindowPos(nform, PersonatorSettings.eForms.FilterName);
                    break;
                }
            }
        }

        private void mmOFCustomUndo_Click(object sender_, EventArgs e_)
        {
            TextBox tbSelectedCustom = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;
            tbSelectedCustom.Undo();
        }

        private void mmOFCustomCut_Click(object sender_, EventArgs e_)
        {
            TextBox tbSelectedCustom = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;
            tbSelectedCustom.Cut();
        }

        private void mmOFCustomCopy_Click(object sender_, EventArgs e_)
        {
            TextBox tbSelectedCustom = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;
            tbSelectedCustom.Copy();
        }

        private void mmOFCustomPaste_Click(object sender_, EventArgs e_)
        {
            TextBox tbSelectedCustom = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;
            tbSelectedCustom.Paste();
        }

        private void mmOFCustomDelete_Click(object sender_, EventArgs e_)
        {
            TextBox tbSelectedCustom = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;
            // Clear empties the whole text box, not just the selection.
            tbSelectedCustom.Clear();
        }

        private void mmOFCustomSelectAll_Click(object sender_, EventArgs e_)
        {
            TextBox tbSelectedCustom = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender_).Owner).SourceControl;
            tbSelectedCustom.SelectAll();
        }
        #endregion

        private void mmCheckCreditInfo_Click(object sender, EventArgs e)
        {
            int customerId;
            Settings.GetCustomerId(Settings.License, out customerId);
            // The URL is built from the customer id, the records-per-transmission setting and a
            // fixed literal passed as is.
            string linkURL = string.Format(MDHelpUrlsLoc.NorviraCreditInfoHtm, customerId, Settings.RecordsPerTransmission, "2755");
            LaunchLinkClicked(linkURL);
        }

        private void mmAdvancedConfiguration_Click(object sender_, EventArgs e_)
        {
            // Settings is passed by reference, so the dialog can replace the object this form
            // uses.
            AdvancedConfigurationForm acf = new AdvancedConfigurationForm(ref Settings);
            Settings.SetWindowPos(acf, PersonatorSettings.eForms.AdvancedConfiguration);
            DialogResult dr = acf.ShowDialog(this);
            if (dr != DialogResult.OK)
            {
                // A cancelled dialog in community mode marks the title; an accepted one leaves it
                // unchanged.
                if (Settings.IsCommunityMode) Text += " ( Community Edition )";
            }
             
            Settings.SaveWindowPos(acf, PersonatorSettings.eForms.AdvancedConfiguration);

            // Credit-based use shows the credit menu and disables the social security and IP
            // address inputs.
            mmCheckCreditInfo.Visible = Settings.OptsUseCredits;

            cbInSocialSecurity.Enabled = !Settings.OptsUseCredits;
            cbInIPAddress.Enabled = !Settings.OptsUseCredits;

            // Under credits, the licensed packages from Settings are copied into Data before the
            // action controls are refreshed from them.
            if (Settings.OptsUseCredits) Data.ActOpts.LicensedPackages = Settings.LicensedPackages;
            ToggleCommunityLables(false);
            SetActionControlData();
            UpdateOutputControl();
        }
    }
}
