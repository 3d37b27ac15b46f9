/*
 * Moves the dialog's settings between its controls and the shared Data store, and handles the
 * buttons and menus around that move. GetControlData reads every tab into Data and SetControlData
 * writes Data back to the tabs; each save or load path calls one of them around an XML file, a DSN
 * table or the component metadata. After a successful save or load, the file or DSN source is also
 * registered in Settings, and the recently used menus are rebuilt. cmdOk_Click gathers the
 * controls, validates them, lets the user jump to an error, then writes metadata and window
 * settings. The input tab keeps the In* flags and the static SeletedInputFields map, which is
 * rebuilt on each check, to enforce name and address rules and to flag two inputs mapped to the
 * same column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TellaTor
{
    public partial class SmartMoverForm : QuadeVik.MDSSISForm
    {
        /// <summary>
        /// Rebuilds both recent-item menus from the lists held by Settings and wires each item to
        /// its click handler, so it must run after every add or remove for the menus to match those
        /// lists.
        /// </summary>
        private void UpdateRecentlyUsedMenus()
        {
            Settings.UpdateRecentlyUsedCfgFileMenu(mmRecentCfg, mmRecentCfg_Click);
            Settings.UpdateRecentlyUsedDSNSourcesMenu(mmRecentDSN, mmRecentDSN_Click);
        }
        private void mmHelpContents_Click(object sender_, EventArgs e_)
        {
            System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.SmartMoverHtm);
        }
        private void mmHelpWebSite_Click(object sender_, EventArgs e_)
        {
            System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.NorviraDataHtm);
        }
        /// <summary>
        /// The About dialog's position is restored from Settings before it opens and stored again
        /// after it closes, so a moved dialog reopens in the same place.
        /// </summary>
        private void mmHelpAbout_Click(object sender_, EventArgs e_)
        {
            AboutForm form_ = new AboutForm(Settings);
            Settings.SetWindowPos(form_, SmartMoverSettings.eForms.About);
            form_.ShowDialog();
            Settings.SaveWindowPos(form_, SmartMoverSettings.eForms.About);
        }

        /// <summary>
        /// Controls are copied into Data only after the user confirms a file name, so cancelling
        /// the dialog leaves Data as it was. A path joins the recent list only when SaveToXml
        /// reports success.
        /// </summary>
        private void cmdSaveCfg_Click(object sender, EventArgs e)
        {
            SaveFileDialog save_ = new SaveFileDialog();

            save_.Filter = GetLocalizedString("smSaveCfg1");

            if (save_.ShowDialog() == DialogResult.OK)
            {
                GetControlData();
                if (Data.SaveToXml(save_.FileName))
                {
                    QuadeVik.MDMessageBox.Show(string.Format(GetLocalizedString("smSaveCfg2"), save_.FileName), GetLocalizedString("smSaveCfg4"),
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    Settings.AddCfgFile(save_.FileName);
                    UpdateRecentlyUsedMenus();
                }
                else
                {
                    QuadeVik.MDMessageBox.Show(string.Format(GetLocalizedString("smSaveCfg3"), save_.FileName), GetLocalizedString("smSaveCfg4"),
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
        }

        /// <summary>
        /// On a successful load, SetControlData pushes the loaded Data into the controls before the
        /// success message is shown. A failed load reports an error and does not touch the controls
        /// or the recent list.
        /// </summary>
        private void cmdOpenCfg_Click(object sender, EventArgs e)
        {
            OpenFileDialog open_ = new OpenFileDialog();

            open_.Filter = GetLocalizedString("smOpenCfg1");

            if (open_.ShowDialog() == DialogResult.OK)
            {
                if (Data.LoadFromXml(open_.FileName))
                {
                    SetControlData();

                    QuadeVik.MDMessageBox.Show(string.Format(GetLocalizedString("smOpenCfg2"), open_.FileName), GetLocalizedString("smOpenCfg5"),
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    Settings.AddCfgFile(open_.FileName);
                    UpdateRecentlyUsedMenus();
                }
                else
                {
                    QuadeVik.MDMessageBox.Show(string.Format(GetLocalizedString("smOpenCfg3"), open_.FileName), GetLocalizedString("smOpenCfg5"),
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// GetSelectedMenuPos turns the clicked menu item into an index into Settings.CfgFiles; a
        /// negative index means no match, and nothing happens.
        /// </summary>
        private void mmRecentCfg_Click(object sender_, EventArgs e_)
        {
            int fileno_ = Settings.GetSelectedMenuPos(sender_, mmRecentCfg);

            if (fileno_ >= 0)
            {
                if (Data.LoadFromXml(Settings.CfgFiles[fileno_]))
                {
                    SetControlData();

                    QuadeVik.MDMessageBox.Show(string.Format(GetLocalizedString("smOpenCfg2"), Settings.CfgFiles[fileno_]), GetLocalizedString("smOpenCfg5"),
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    // The path is added again after a good load so Settings records this use, and
                    // the menu is rebuilt from the updated list.
                    Settings.AddCfgFile(Settings.CfgFiles[fileno_]);
                    UpdateRecentlyUsedMenus();
                }
                else
                {
                    // When the file can't be loaded, the user can answer Yes to drop the entry
                    // from the recent list, by the same index.
                    if (QuadeVik.MDMessageBox.Show(string.Format(GetLocalizedString("smOpenCfg4"), Settings.CfgFiles[fileno_]), GetLocalizedString("smOpenCfg5"),
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Settings.RemoveCfgFile(fileno_);
                        UpdateRecentlyUsedMenus();
                    }
                }
            }
        }
        /// <summary>
        /// The setup form is built with true here and false in cmdOpenDSN_Click; in this file that
        /// flag is the only difference between the save and open calls.
        /// </summary>
        private void cmdSaveDSN_Click(object sender, EventArgs e)
        {
            QuadeVik.MDDSNSetupSourceForm setup_ = new QuadeVik.MDDSNSetupSourceForm(Connections, "", "", true);

            Settings.SetWindowPos(setup_, SmartMoverSettings.eForms.DSNSource);

            if (setup_.ShowDialog() == DialogResult.OK)
            {
                // Controls are read into Data only after the DSN dialog returns OK; the connection
                // string, table and setup name then all come from the dialog.
                GetControlData();

                if (Data.SaveToDSN(setup_.GetConnectionString(), setup_.GetTable(), setup_.GetSetupName()))
                {
                    QuadeVik.MDMessageBox.Show(string.Format(GetLocalizedString("smSaveDSN1"), setup_.GetSetupName(), setup_.GetTable()), GetLocalizedString("smSaveDSN2"),
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    Settings.AddDSNSource(setup_.GetConnectionString(), setup_.GetTable(), setup_.GetSetupName());
                    UpdateRecentlyUsedMenus();
                }
                else
                {
                    QuadeVik.MDMessageBox.Show(string.Format(GetLocalizedString("smSaveDSN3"), setup_.GetSetupName(), setup_.GetTable()), GetLocalizedString("smSaveDSN4"),
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // The window position is stored whatever the dialog result, because this line sits
            // outside the OK branch.
            Settings.SaveWindowPos(setup_, SmartMoverSettings.eForms.DSNSource);
        }

        /// <summary>
        /// Loads settings from a DSN table that the user picks, fills the controls from them and
        /// records the source in the recent DSN list; on failure only an error is shown.
        /// </summary>
        private void cmdOpenDSN_Click(object sender, EventArgs e)
        {
            QuadeVik.MDDSNSetupSourceForm setup_ = new QuadeVik.MDDSNSetupSourceForm(Connections, "", "", false);

            Settings.SetWindowPos(setup_, SmartMoverSettings.eForms.DSNSource);

            if (setup_.ShowDialog() == DialogResult.OK)
            {
                if (Data.LoadFromDSN(setup_.GetConnectionString(), setup_.GetTable(), setup_.GetSetupName()))
                {
                    SetControlData();

                    QuadeVik.MDMessageBox.Show(string.Format(GetLocalizedString("smOpenDSN1"), setup_.GetSetupName(), setup_.GetTable()), GetLocalizedString("smOpenDSN4"),
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    Settings.AddDSNSource(setup_.GetConnectionString(), setup_.GetTable(), setup_.GetSetupName());
                    UpdateRecentlyUsedMenus();
                }
                else
                {
                    QuadeVik.MDMessageBox.Show(string.Format(GetLocalizedString("smOpenDSN2"), setup_.GetSetupName(), setup_.GetTable()), GetLocalizedString("smOpenDSN4"),
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            Settings.SaveWindowPos(setup_, SmartMoverSettings.eForms.DSNSource);
        }
        /// <summary>
        /// Same flow as mmRecentCfg_Click, but the index selects a stored DSN source whose
        /// connection string, table and setup name are passed to LoadFromDSN.
        /// </summary>
        private void mmRecentDSN_Click(object sender_, EventArgs e_)
        {
            int fileno_ = Settings.GetSelectedMenuPos(sender_, mmRecentDSN);

            if (fileno_ >= 0)
            {
                if (Data.LoadFromDSN(Settings.DSNSources[fileno_].ConnectionString, Settings.DSNSources[fileno_].Table, Settings.DSNSources[fileno_].Setup))
                {
                    SetControlData();

                    QuadeVik.MDMessageBox.Show(string.Format(GetLocalizedString("smOpenDSN1"), Settings.DSNSources[fileno_].Setup,
                                                              Settings.DSNSources[fileno_].Table), GetLocalizedString("smOpenDSN4"),
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    Settings.AddDSNSource(Settings.DSNSources[fileno_].ConnectionString, Settings.DSNSources[fileno_].Table, Settings.DSNSources[fileno_].Setup);
                    UpdateRecentlyUsedMenus();
                }
                else
                {
                    if (QuadeVik.MDMessageBox.Show(string.Format(GetLocalizedString("smOpenDSN3"), Settings.DSNSources[fileno_].Setup,
                                                                  Settings.DSNSources[fileno_].Table), GetLocalizedString("smOpenDSN4"),
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Removes the source by index only after the user confirms; the menu is
                        // rebuilt so that the later indexes line up again.
                        Settings.RemoveDSNSource(fileno_);
                        UpdateRecentlyUsedMenus();
                    }
                }
            }
        }
        /// <summary>
        /// Writes the current control values to a fixed file name under Settings.ConfigFilePath. A
        /// message appears only on success; a failed save is silent.
        /// </summary>
        private void cmdSaveAsDefault_Click(object sender, EventArgs e)
        {
            GetControlData();
            string filename_ = System.IO.Path.Combine(Settings.ConfigFilePath, "SmartMover.SSIS.DefaultSettings.Config");

            if (Data.SaveToXml(filename_))
            {
                QuadeVik.MDMessageBox.Show(GetLocalizedString("smSaveDefault1"), GetLocalizedString("smSaveDefault2"),
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        ////////////////////////////
        // Control Saving and Restoring.
        private void GetControlData()
        {
            // PostOutPutList starts empty on every gather; cmdOk_Click later compares it with
            // PreOutPutList to decide whether the output changed.
            PostOutPutList = new Dictionary<string, string>();

            GetInputControlData();
            GetOptionControlData();
            GetOutputControlData();
            GetPassThroughControlData();
            GetOutputFilterControlData();            
        }
        private void SetControlData()
        {
            // PreOutPutList is reset before the tabs are filled, so it only holds what the current
            // Data produces.
            PreOutPutList = new Dictionary<string, string>();

            SetInputControlData();
            SetOptionControlData();
            SetOutputControlData();
            SetPassThroughControlData();
            SetOutputFilterControlData();
        }

        /// <summary>
        /// Reads the controls, validates them and, unless the user cancels from the error list,
        /// saves Data to the component metadata, stores Settings and closes with OK.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            PostOutPutList = new Dictionary<string, string>();

            GetControlData();
            /////////////////////////////////////////////
            // validate settings

            QuadeVik.MDSSISDataStore.ErrorInfo[] Errors = Data.Validate(ComponentMetaData, Settings);

            // Validate returns null when there is nothing to report; any non-null array shows the
            // error list before anything is saved.
            if (Errors != null)
            {
                QuadeVik.MDSSISErrorsForm errors_form_ = new QuadeVik.MDSSISErrorsForm(Errors);

                Settings.SetWindowPos(errors_form_, SmartMoverSettings.eForms.Errors);
                DialogResult result_ = errors_form_.ShowDialog();
                Settings.SaveWindowPos(errors_form_, SmartMoverSettings.eForms.Errors);
                // The first error whose short message contains "PAF" opens ExpiredPAFForm and
                // returns, so nothing is saved, whatever button closed the error list.
                for (int error = 0; error < Errors.Length; error++)
                {
                    if (Errors[error].ShortMessage.Contains("PAF"))
                    {
                        ExpiredPAFForm form = new ExpiredPAFForm(Settings, Errors[error].ShortMessage);
                        form.ShowDialog();
                        return;
                    }
                }
                // The error the user clicked, if any, sends focus to its tab. The tab is found by
                // comparing the error's Tab text with localized tab names.
                QuadeVik.MDSSISDataStore.ErrorInfo error_ = errors_form_.GetClickedError();

                if (error_ != null)
                {
                    if (error_.Tab == GetLocalizedString("vldInputRule"))
                    {
                        SetInputError(error_);
                    }
                    else if (error_.Tab == GetLocalizedString("vldOutputError"))
                    {
                        SetOutputError(error_);
                    }
                    else if (error_.Tab == GetLocalizedString("vldPassThroughError"))
                    {
                        SetPassThroughError(error_);
                    }
                    else if (error_.Tab == GetLocalizedString("vldFilterError"))
                    {
                        SetOutputFilterError(error_);
                    }
                }
                // Only Cancel stops the save here; any other result carries on to save, even
                // though errors were listed.
                if (result_ == DialogResult.Cancel)
                {
                    return;
                }
            }

            // A modeless status form shows progress in three steps (33, 66 and 100); Update
            // repaints it between steps, because the work runs on the UI thread.
            QuadeVik.MDStatusForm status_ = new QuadeVik.MDStatusForm();
            status_.SetCaption(GetLocalizedString("smOkStatus1"));
            status_.SetMessage(GetLocalizedString("smOkStatus2"));
            status_.SetProgress(33);
            status_.Show();
            status_.Update();

            // Output counts as changed when the gathered list differs from the list captured when
            // the controls were filled.
            Data.OutputChanged = QuadeVik.MDSSISDataStore.CheckOutputListForChanges(PostOutPutList, PreOutPutList);
            // Example: the old settings produced two output entries but the metadata now has zero
            // output columns, so OutputChanged is forced to true even if the lists match.
            if ((PreOutPutList.Count > 0) && (ComponentMetaData.OutputCollection[0].OutputColumnCollection.Count == 0))
            {   // no output from previous settings
                Data.OutputChanged = true;
            }

            // Metadata is written before Settings.Save, so a failure in saving window settings
            // can't leave metadata unsaved.
            Data.SaveToMetaData(ComponentMetaData);

            status_.SetMessage(GetLocalizedString("smOkStatus3"));
            status_.SetProgress(66);
            status_.Update();

            Settings.SaveWindowPos(this, SmartMoverSettings.eForms.SmartMover);
            Settings.Save();

            status_.SetMessage(GetLocalizedString("smOkStatus4"));
            status_.SetProgress(100);
            status_.Update();

            // Setting DialogResult on a modal form closes it once this handler returns; the status
            // form is closed right after.
            DialogResult = DialogResult.OK;
            status_.Close();
        }

        /// <summary>
        /// Cancel still stores the window position and Settings, but nothing is written to Data or
        /// the component metadata.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Settings.SaveWindowPos(this, SmartMoverSettings.eForms.SmartMover);
            Settings.Save();
        }

        /// <summary>
        /// Opens the help page that matches the selected tab; a tab not listed here opens nothing.
        /// </summary>
        private void cmdHelp_Click(object sender, EventArgs e)
        {
            if (tcTabControl.SelectedTab == tpInput)
            {
                System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.SmartMoverInputHtm);
            }
            else if (tcTabControl.SelectedTab == tpOutput)
            {
                System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.SmartMoverOutputHtm);
            }
            else if (tcTabControl.SelectedTab == tpOptions)
            {
                System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.SmartMoverOptionsHtm);
            }
            else if (tcTabControl.SelectedTab == tpPassThrough)
            {
                System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.SmartMoverPassThroughHtm);
            }
            else if (tcTabControl.SelectedTab == tpOutputFilter)
            {
                System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.SmartMoverOutputFilterHtm);
            }
        }

        ////////////////////////////
        // Input Controls.

        private void InitializeInputControls(List<QuadeVik.FieldColumns> fieldList)
        {
            // Collects the combo boxes of both input group boxes and builds InputObjects, indexed
            // by each box's eInputFields value.
            SeletedInputFields = new Dictionary<string, string>();

            GetCtrlsFromGrpBox(gbInName, ref InputCtrlList);
            GetCtrlsFromGrpBox(gbInAddress, ref InputCtrlList);

            // The array is sized by the number of collected boxes, so the eInputFields values must
            // run from 0 to that count minus one, or the store below goes out of range.
            InputObjects = new QuadeVik.MDSSISForm.FieldInfo[InputCtrlList.Count];

            foreach (QuadeVik.MDFieldComboBox combo_box_ in InputCtrlList)
            {
                // Example: "cbInCity" becomes "InCity", which Enum.Parse must find in
                // eInputFields, or it throws.
                string controlName_ = combo_box_.Name.Replace("cb", "");
                int controlNo_ = (int)Enum.Parse(typeof(SmartMoverData.SmartMoverObject.eInputFields), controlName_);

                // The stripped name is kept as FieldInfo's Control, which SetInputError matches
                // against error names.
                InputObjects[controlNo_] = new QuadeVik.MDSSISForm.FieldInfo(combo_box_, controlName_);
                // add control to balloon tip controls list
                BalloonTipsList.Add(
                    new QuadeVik.MDForm.ControlBalloonInfo(
                        combo_box_, GetLocalizedString(controlName_), GetLocalizedString(controlName_ + "1"))
                    );
            }
            // Balloon text for each box comes from resource keys named after the control, plus the
            // same name with "1" added for the long text.
            BalloonTipsList.Add(
                new QuadeVik.MDForm.ControlBalloonInfo(
                    cbDefaultCountry, GetLocalizedString("InDefaultCountry"), GetLocalizedString("InDefaultCountry1"))
                );

            InitializeFieldObjects(InputObjects, fieldList);

            // populate the extra controls.
            PopulateEnumComboBoxFromResource(cbDefaultCountry, typeof(SmartMoverData.SmartMoverObject.eCountries), "procOpt");

            // Called with nulls only to set the first enabled state of the name boxes; the handler
            // ignores its arguments.
            rbInNameType_CheckedChanged(null, null);
        }

        /// <summary>
        /// Fills the input boxes from Data.SmartMover.InputFields and marks boxes when inputs share
        /// a column.
        /// </summary>
        private void SetInputControlData()
        {
            foreach (QuadeVik.MDFieldComboBox combo_box_ in InputCtrlList)
            {
                string controleName_ = combo_box_.Name.Replace("cb", "");
                // Adds a "[None]" entry; text that starts with '[' is read everywhere in this file
                // as no column picked.
                combo_box_.AddSpecialField("[None]", false);

                int controlNo_ = (int)Enum.Parse(typeof(SmartMoverData.SmartMoverObject.eInputFields), controleName_);

                if (Data.SmartMover.InputFields.ContainsKey(controleName_))
                {
                    // Manually populate the Text property (instead of combo_box_.Text property) due to possible mismatch.
                    InputObjects[controlNo_].Field.Text = Data.SmartMover.InputFields[controleName_];

                    string fieldValue_;
                    string input1_;
                    string input2_;

                    // IsDupInputs checks every input box, so this box gets the warning when any
                    // two inputs share a column at the moment it is filled.
                    if (IsDupInputs(out fieldValue_, out input1_, out input2_))
                    {
                        inputWarning.SetError(combo_box_, string.Format(GetLocalizedString("vldInputRule6"), fieldValue_, input1_, input2_));
                        CtrlWithFlag.Add(combo_box_);
                    }
                }
            }

            rbInFullName.Checked = (Data.SmartMover.NameFormat == SmartMoverData.SmartMoverObject.eNameFormat.FullName);
            rbInParsedName.Checked = (Data.SmartMover.NameFormat == SmartMoverData.SmartMoverObject.eNameFormat.ParsedName);

            // Personal settings.
            cbDefaultCountry.SelectedIndex = QuadeVik.MDStringTagItem.FindItem(cbDefaultCountry.Items, (int)Data.SmartMover.Country);
        }

        /// <summary>
        /// Resets the In* flags and InputFields, then rebuilds them from the enabled boxes that
        /// have a real column, before the rules run.
        /// </summary>
        private void GetInputControlData()
        {
            bool selectedField = false;

            // The flags must be cleared first, because SetInputSelected only ever sets them to
            // true.
            InFirstName = InLastName = InCompanyName = InFullName = false;
            InAddress1 = InAddress2 = InCity = InState = InPostalCode = false;

            if (rbInFullName.Checked)
            {
                Data.SmartMover.NameFormat = SmartMoverData.SmartMoverObject.eNameFormat.FullName;
            }
            else
            {
                Data.SmartMover.NameFormat = SmartMoverData.SmartMoverObject.eNameFormat.ParsedName;
            }

            Data.SmartMover.InputFields.Clear();

            foreach (QuadeVik.MDFieldComboBox combo_box_ in InputCtrlList)
            {
                string controleName_ = combo_box_.Name.Replace("cb", "");
                bool enabled_ = combo_box_.Enabled;
                string fieldValue_ = combo_box_.Text;

                // Empty text and bracketed entries such as "[None]" count as no column.
                if ((fieldValue_ != "") && (fieldValue_[0] != '[')) // check if a column has been picked
                {
                    // Disabled boxes are skipped; for example, the parsed-name boxes are ignored
                    // while full name is chosen.
                    if (enabled_)
                    {
                        Data.SmartMover.InputFields.Add(controleName_, fieldValue_);
                        SetInputSelected(controleName_);
                        selectedField = true;
                    }
                }
            }

            ApplyInputFieldRules(selectedField);

            // The country enum is taken from the Value of the selected item's tag.
            Data.SmartMover.Country = (SmartMoverData.SmartMoverObject.eCountries)((QuadeVik.MDStringTagItem)cbDefaultCountry.SelectedItem).Value;
        }

        /// <summary>
        /// Walks SeletedInputFields in enumeration order, keeping the values already seen; on a
        /// repeat it reports the repeated column and two input names, each with "In" removed. If
        /// there are several repeats, the last one found wins.
        /// </summary>
        static public bool GetDupInput(out string val, out string input1, out string input2)
        {
            bool dupExist = false;
            val = null;
            input1 = null;
            input2 = null;

            List<string> valList = new List<string>();

            foreach (var idValue in SeletedInputFields)
            {
                if (!valList.Contains(idValue.Value))
                {
                    valList.Add(idValue.Value);
                }
                else
                {
                    // Example: {InCity: "Town", InState: "Town"} gives val "Town", input2 "State",
                    // and input1 "City", the first key holding that value.
                    input2 = (idValue.Key).Replace("In", "");
                    val = idValue.Value;
                    dupExist = true;
                    foreach (var idAtVal in SeletedInputFields)
                    {
                        if (idValue.Value.Equals(idAtVal.Value))
                        {
                            input1 = (idAtVal.Key).Replace("In", "");
                            break;
                        }
                    }
                }
            }
            return dupExist;
        }

        /// <summary>
        /// Rebuilds the static SeletedInputFields from every input box's text, keyed by name
        /// without "cb", including disabled boxes, then looks for shared columns.
        /// </summary>
        private bool IsDupInputs(out string dupVal, out string input1, out string input2)
        {
            dupVal = null;
            input1 = null;
            input2 = null;

            if (SeletedInputFields.Count > 0)
                SeletedInputFields.Clear();

            for (int i = 0; i < InputObjects.Length; i++)
            {
                if (InputObjects[i].Field.Text != "" && InputObjects[i].Field.Text[0] != '[')
                {
                    SeletedInputFields.Add(InputObjects[i].Field.Name.Replace("cb", ""), InputObjects[i].Field.Text);
                }
            }

            // With zero or one picked column there can't be a duplicate, so the search is skipped.
            if (SeletedInputFields.Count <= 1)
            {
                return false;
            }
            // key = input, value = selected input field (column)
            return GetDupInput(out dupVal, out input1, out input2);
        }

        /// <summary>
        /// Sets Data.InputFieldStatus in a fixed order: nothing picked, then duplicates, then the
        /// name rules, then the address rules; the first failing check decides the status.
        /// </summary>
        private void ApplyInputFieldRules(bool selectedField)
        {
            string val;
            string input1;
            string input2;

            bool dupFound = IsDupInputs(out val, out input1, out input2);

            if (!selectedField)
            {
                Data.InputFieldStatus = SmartMoverData.eInputFieldStatus.NoneSelected;
                return;
            }
            if (dupFound)
            {
                Data.InputFieldStatus = SmartMoverData.eInputFieldStatus.Warning;
                return;
            }

            Data.InputFieldStatus = SmartMoverData.eInputFieldStatus.Selected;

            // ensure name fields are matched together correctly
            if (rbInFullName.Checked)
            {
                // In full-name mode, a company column or a full-name column is enough to satisfy
                // the name rule.
                if (!InCompanyName && !InFullName)
                {
                    Data.InputFieldStatus = SmartMoverData.eInputFieldStatus.RequireNameAndAdress;
                }
            }
            else
            {
                // In parsed mode, first and last name must come as a pair; a company column alone
                // also satisfies the rule.
                if ((InLastName) && (!InFirstName))
                {
                    Data.InputFieldStatus = SmartMoverData.eInputFieldStatus.MissingFirstName;
                }
                else if ((!InLastName) && (InFirstName))
                {
                    Data.InputFieldStatus = SmartMoverData.eInputFieldStatus.MissingLastName;
                }
                else if ((!InLastName) && (!InFirstName) && (!InCompanyName))
                {
                    Data.InputFieldStatus = SmartMoverData.eInputFieldStatus.RequireNameAndAdress;
                }
            }

            // make name and address both required
            if (Data.InputFieldStatus != SmartMoverData.eInputFieldStatus.Selected)
                return;

            // Past this point an address line is picked, so the branch below sets Selected
            // whenever city plus state, or a postal code, is present.
            if (!InAddress1 && !InAddress2)
            {
                Data.InputFieldStatus = SmartMoverData.eInputFieldStatus.RequireNameAndAdress;
                return;
            }
            // ensure address fields are matched together correctly.
            if ((InState) && (!InCity))
            {
                Data.InputFieldStatus = SmartMoverData.eInputFieldStatus.MissingCity;
            }
            else if ((!InState) && (InCity))
            {
                Data.InputFieldStatus = SmartMoverData.eInputFieldStatus.MissingState;
            }
            else if ((InState && InCity) || InPostalCode)
            {
                // either city,state or zip is ok.
                Data.InputFieldStatus = SmartMoverData.eInputFieldStatus.MissingAddress;
                if ((InAddress1) || (InAddress2)) // They need an address too.
                    Data.InputFieldStatus = SmartMoverData.eInputFieldStatus.Selected;
            }
            // ensure they have at least one address.
            else if ((InAddress1) || (InAddress2))
            {
                // They need city,state,postal, anyone of them.
                Data.InputFieldStatus = SmartMoverData.eInputFieldStatus.MissingFullAddress;
                if ((InState && InCity) || InPostalCode)
                    Data.InputFieldStatus = SmartMoverData.eInputFieldStatus.Selected;
            }


        }
        /// <summary>
        /// Clears this box's warning, then re-checks for duplicates. If this box's column isn't the
        /// duplicated one, its flag is dropped and the method returns before the orphan cleanup.
        /// </summary>
        private void cbInput_DropDownClosed(object sender, EventArgs e)
        {
            QuadeVik.MDFieldComboBox fieldComboBox = (QuadeVik.MDFieldComboBox)sender;

            string controleName_ = fieldComboBox.Name.Replace("cb", "");
            inputWarning.SetError(fieldComboBox, "");

            if (fieldComboBox.Text != "" && fieldComboBox.Text[0] != '[')
            {
                string fieldValue_;
                string input1_;
                string input2_;

                if (IsDupInputs(out fieldValue_, out input1_, out input2_))
                {
                    string curFieldVal;
                    if (SeletedInputFields.TryGetValue(fieldComboBox.Name.Replace("cb", ""), out curFieldVal))
                    {
                        if (!curFieldVal.Equals(fieldValue_))
                        {
                            if (CtrlWithFlag.Contains(fieldComboBox))
                            {
                                inputWarning.SetError(fieldComboBox, "");
                                CtrlWithFlag.Remove(fieldComboBox);
                            }
                            return;
                        }
                    }
                    // This box holds the duplicated column, or it has no entry in the map, so it
                    // is flagged and tracked in CtrlWithFlag.
                    inputWarning.SetError(fieldComboBox, string.Format(GetLocalizedString("vldInputRule6"), fieldValue_, input1_, input2_));
                    CtrlWithFlag.Add(fieldComboBox);
                }
            }
            ClearOrphanCtrlsWithFlag();
        }

        /// <summary>
        /// Clears the warning on a flagged box whose text now matches only its own entry in
        /// InputObjects.
        /// </summary>
        private void ClearOrphanCtrlsWithFlag()
        {
            if (CtrlWithFlag.Count > 0)
            {
                foreach (Control ctrl in CtrlWithFlag)
                {
                    int cnt = 0;
                    for (int i = 0; i < InputObjects.Length; i++)
                    {
                        if (ctrl.Text.Equals(InputObjects[i].Field.Text))
                        {
                            cnt++;
                        }
                    }
                    if (cnt == 1)
                    {
                        inputWarning.SetError(ctrl, "");
                        CtrlWithFlag.Remove(ctrl);
                        // The loop stops after one removal, because changing CtrlWithFlag during
                        // the foreach would break its enumerator; at most one box is cleared per
                        // call.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Maps an input name to its In* flag; names not listed here, such as the prefix, middle
        /// and suffix boxes, set no flag.
        /// </summary>
        private void SetInputSelected(String name)
        {
            switch (name)
            {
                case "InNameFirst":
                    InFirstName = true;
                    break;
                case "InNameLast":
                    InLastName = true;
                    break;
                case "InAddressLine1":
                    InAddress1 = true;
                    break;
                case "InAddressLine2":
                    InAddress2 = true;
                    break;
                case "InCity":
                    InCity = true;
                    break;
                case "InState":
                    InState = true;
                    break;
                case "InPostalCode":
                    InPostalCode = true;
                    break;
                case "InCompany":
                    InCompanyName = true;
                    break;
                case "InNameFull":
                    InFullName = true;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Switches to the input tab. Errors named after a group box show a balloon on that group;
        /// any other error is matched to a field by its name without "cb".
        /// </summary>
        private void SetInputError(QuadeVik.MDSSISDataStore.ErrorInfo error_)
        {
            tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf(tpInput);

            if (error_.Control == "gbInName")
            {
                gbInName.Focus();
                SetBalloolAlign(QuadeVik.MDBalloonTip.eBalloonAlignment.RightMiddle);
                ShowBalloon(gbInName, error_.ShortMessage, error_.LongMessage);
                return;
            }
            if (error_.Control == "gbInAddress")
            {
                gbInAddress.Focus();

                SetBalloolAlign(QuadeVik.MDBalloonTip.eBalloonAlignment.RightMiddle);
                ShowBalloon(gbInAddress, error_.ShortMessage, error_.LongMessage);
                return;
            }
            for (int i = 0; i < InputObjects.Length; i++)
            {
                if (InputObjects[i].Control == error_.Control.Replace("cb", ""))
                {
                    InputObjects[i].Field.Focus();
                    InputObjects[i].Field.ShowBalloon(error_.ShortMessage, error_.LongMessage);
                }
            }
        }
        #region Name Control Updates

        /// <summary>
        /// Enables only the full-name box, or only the parsed-name boxes, according to the selected
        /// radio button.
        /// </summary>
        private void rbInNameType_CheckedChanged(object sender_, EventArgs e_)
        {
            cbInNameFull.Enabled = rbInFullName.Checked;
            cbInNamePrefix.Enabled = rbInParsedName.Checked;
            cbInNameFirst.Enabled = rbInParsedName.Checked;
            cbInNameMiddle.Enabled = rbInParsedName.Checked;
            cbInNameLast.Enabled = rbInParsedName.Checked;
            cbInNameSuffix.Enabled = rbInParsedName.Checked;
        }

        #endregion Name Control Updates


        ////////////////////////////
        // Option Controls.
        private void InitializeOptionControls()
        {
            // populate the extra controls.
            PopulateEnumComboBoxFromResource(cbOpProcessingType, typeof(SmartMoverData.SmartMoverObject.eProcessingType), "procPTOpt");

            // Mailing frequency runs from 1 to 52 and months requested from 6 to 48. Assigning a
            // value outside these ranges to a NumericUpDown throws, so SetOptionControlData needs
            // stored values that fit.
            edOpMailingFrequency.Minimum = 1;
            edOpMailingFrequency.Maximum = 52;

            edOpMonthsRequested.Minimum = 6;
            edOpMonthsRequested.Maximum = 48;

            BalloonTipsList.Add(
                new QuadeVik.MDForm.ControlBalloonInfo(
                    bnOpJobIdReport, GetLocalizedString("bnOpJobIdReport"), GetLocalizedString("bnOpJobIdReport1"))
                );
        }

        /// <summary>
        /// A non-empty ProcessingOptions string takes the place of the stored type, frequency and
        /// months. It needs at least three comma-separated parts, each with a colon.
        /// </summary>
        private void SetOptionControlData()
        {
            if (!string.IsNullOrEmpty(Data.SmartMover.ProcessingOptions))
            {
                string[] s_arr = Data.SmartMover.ProcessingOptions.Split(',');
                // Example: "X:A,Y:4,Z:12" splits into pairs, giving type A, frequency 4 and months
                // 12 from the text after each colon.
                string[][] s = s_arr.Select(t => t.Split(':')).ToArray();

                Data.SmartMover.ProcessingType = (SmartMoverData.SmartMoverObject.eProcessingType)Enum.Parse(typeof(SmartMoverData.SmartMoverObject.eProcessingType), s[0][1]);
                Data.SmartMover.MailingFrequency = Convert.ToInt32(s[1][1]);
                Data.SmartMover.MonthsRequested = Convert.ToInt32(s[2][1]);
            }
            
            cbOpProcessingType.SelectedIndex = QuadeVik.MDStringTagItem.FindItem(cbOpProcessingType.Items, (int)Data.SmartMover.ProcessingType);
            edOpMailingFrequency.Value = Data.SmartMover.MailingFrequency;
            edOpMonthsRequested.Value = Data.SmartMover.MonthsRequested;
            bnOpSummaryReports.Checked = Data.SmartMover.SummaryReports;
            edOpListName.Text = Data.SmartMover.ListName;
            edOpCOAFile.Text = Data.SmartMover.COASummaryFile;
            edOp3553File.Text = Data.SmartMover.CASSFormFile;
            bnOpJobId.Checked = Data.SmartMover.JobIDOverride;
            edOpJobId.Text = Data.SmartMover.OverridingJobID;
            chkAppendJobId.Checked = Data.SmartMover.AppendJobId;
            chkOutputJobId.Checked = Data.SmartMover.OutputJobId;

            // The handlers are run by hand so the controls that depend on these check boxes match
            // the values just loaded.
            bnOpSummaryReports_CheckedChanged(null, null);
            bnOpJobId_CheckedChanged(null, null);
        }

        private void GetOptionControlData()
        {
            Data.SmartMover.ProcessingType = (SmartMoverData.SmartMoverObject.eProcessingType)((QuadeVik.MDStringTagItem)cbOpProcessingType.SelectedItem).Value;
            Data.SmartMover.MailingFrequency = (int)edOpMailingFrequency.Value;
            Data.SmartMover.MonthsRequested = (int)edOpMonthsRequested.Value;
            // The string is built from the localized format; SetOptionControlData can only read it
            // back if that format gives the name:value, comma-separated layout it parses.
            Data.SmartMover.ProcessingOptions = string.Format(GetLocalizedString("smProcessingOptions"),
                                            Enum.GetName(typeof(SmartMoverData.SmartMoverObject.eProcessingType), Data.SmartMover.ProcessingType),
                                            edOpMailingFrequency.Value.ToString(),
                                            edOpMonthsRequested.Value.ToString());
            Data.SmartMover.SummaryReports = bnOpSummaryReports.Checked;
            Data.SmartMover.ListName = edOpListName.Text;
            Data.SmartMover.COASummaryFile = edOpCOAFile.Text;
            Data.SmartMover.CASSFormFile = edOp3553File.Text;
            Data.SmartMover.JobIDOverride = bnOpJobId.Checked;
            Data.SmartMover.OverridingJobID = edOpJobId.Text;
            Data.SmartMover.AppendJobId = chkAppendJobId.Checked;
            Data.SmartMover.OutputJobId = chkOutputJobId.Checked;
        }
    }
}
