namespace ZensaNo
{
	using System;
	using System.ComponentModel;
	using System.Data.OleDb;
	using System.Diagnostics;
	using System.IO;
	using System.Windows.Forms;
	using System.Xml.XPath;
	using QuadeVik;

	using Microsoft.SqlServer.Dts.Design;
	using Microsoft.SqlServer.Dts.Runtime.Design;
	using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
	using Microsoft.SqlServer.Dts.Pipeline;
	using Microsoft.SqlServer.Dts.Runtime.Wrapper;
	using RuntimeWrapper = Microsoft.SqlServer.Dts.Runtime.Wrapper;

	public partial class MatchUPForm : MDSSISForm
	{
		#region Advanced Configuration

		private void mmAdvancedConfiguration_Click(object sender_, EventArgs e_)
		{
			AdvancedConfigurationForm dlg = new AdvancedConfigurationForm(ref Settings);
			Settings.SetWindowPos(dlg, MatchUPSettings.eForms.AdvancedConfiguration);
			DialogResult result = dlg.ShowDialog(this);
			Settings.SaveWindowPos(dlg, MatchUPSettings.eForms.AdvancedConfiguration);

			// Prompts only when the dialog was not confirmed and no license is set. Answering No
			// reopens the configuration dialog. That repeats until the user confirms it or accepts
			// Community Edition mode.
			if (result != DialogResult.OK && Settings.License == "")
			{
				result = MDMessageBox.Show($"Specified license is missing: Do you want to continue in Community Edition Mode?", "Missing License", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
				if(result == DialogResult.No) mmAdvancedConfiguration_Click(null, null);
				else ToggleCommunityLables(true);
			}
			// Runs on every path, so the matchcode controls reflect whatever configuration is now
			// in effect.
			InitializeMatchcodeControls();

		}

		#endregion

		private void SetAdvancedError(MDSSISDataStore.ErrorInfo error_)
		{
			AdvancedConfigurationForm form = new AdvancedConfigurationForm(ref Settings);
			Settings.SetWindowPos(form, MatchUPSettings.eForms.AdvancedConfiguration);
			form.SetError(error_);
			form.ShowDialog();
			Settings.SaveWindowPos(form, MatchUPSettings.eForms.AdvancedConfiguration);
		}


		#region Matchcode Editor

		private void mmMatchcodeEditor_Click(object sender_, EventArgs e_)
		{
			MatchcodeEditorForm dlg = new MatchcodeEditorForm(Settings, cbMatchcode.Text);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// The list is rebuilt from the data files because the editor may have added,
				// renamed or removed matchcodes.
				cbMatchcode.Items.Clear();
				mdMatchcodeList matchcodeList = new mdMatchcodeList();
				matchcodeList.SetPathToMatchUpFiles(Settings.DataPath);
				if (matchcodeList.InitializeDataFiles() == mdMatchcodeList.ProgramStatus.Success)
				{
					int matchcodeCount = matchcodeList.GetMatchcodeCount();
					for (int x = 0; x < matchcodeCount; x++)
						cbMatchcode.Items.Add(matchcodeList.GetMatchcodeName(x));
				}
				matchcodeList.Dispose();

				// Set after repopulating, since Items.Clear would otherwise leave a stale
				// selection.
				cbMatchcode.Text = dlg.GetMatchcodeName();
				// LastMatchcode serves as the old name, so the mappings are rebuilt from it to the
				// edited matchcode.
				if (dlg.HasMatchcodeChanged())
					SetMatchcodeMappings(LastMatchcode, cbMatchcode.Text, true);
			}
		}

		#endregion

		#region Field Type Menu Items

		/// <summary>
		/// Checks exactly one entry in each type menu, matching the stored type. A type not listed
		/// in a menu leaves all its entries unchecked.
		/// </summary>
		private void SetMenuControlData()
		{
			this.mmCntFTDT_NUMERIC.Checked = Data.MatchUP.OutputDupeCountDataType == DataType.DT_NUMERIC;
			this.mmCntFTDT_DECIMAL.Checked = Data.MatchUP.OutputDupeCountDataType == DataType.DT_DECIMAL;
			this.mmCntFTDT_R4.Checked = Data.MatchUP.OutputDupeCountDataType == DataType.DT_R4;
			this.mmCntFTDT_R8.Checked = Data.MatchUP.OutputDupeCountDataType == DataType.DT_R8;
			this.mmCntFTDT_I2.Checked = Data.MatchUP.OutputDupeCountDataType == DataType.DT_I2;
			this.mmCntFTDT_I4.Checked = Data.MatchUP.OutputDupeCountDataType == DataType.DT_I4;
			this.mmCntFTDT_I8.Checked = Data.MatchUP.OutputDupeCountDataType == DataType.DT_I8;
			this.mmCntFTDT_WSTR.Checked = Data.MatchUP.OutputDupeCountDataType == DataType.DT_WSTR;
			this.mmDGFTDT_NUMERIC.Checked = Data.MatchUP.OutputDupeGroupDataType == DataType.DT_NUMERIC;
			this.mmDGFTDT_DECIMAL.Checked = Data.MatchUP.OutputDupeGroupDataType == DataType.DT_DECIMAL;
			this.mmDGFTDT_R4.Checked = Data.MatchUP.OutputDupeGroupDataType == DataType.DT_R4;
			this.mmDGFTDT_R8.Checked = Data.MatchUP.OutputDupeGroupDataType == DataType.DT_R8;
			this.mmDGFTDT_I2.Checked = Data.MatchUP.OutputDupeGroupDataType == DataType.DT_I2;
			this.mmDGFTDT_I4.Checked = Data.MatchUP.OutputDupeGroupDataType == DataType.DT_I4;
			this.mmDGFTDT_I8.Checked = Data.MatchUP.OutputDupeGroupDataType == DataType.DT_I8;
			this.mmDGFTDT_WSTR.Checked = Data.MatchUP.OutputDupeGroupDataType == DataType.DT_WSTR;
		}

		private void mmCntFTDT_NUMERIC_Click(object sender, EventArgs e)
		{
			// Stores the type first, then applies it to the output column, then refreshes the
			// check marks. The same order is used in every handler below.
			Data.MatchUP.OutputDupeCountDataType = DataType.DT_NUMERIC;
			Data.ChangeDupeCountFieldType(Data.MatchUP.OutputDupeCountDataType);
			SetMenuControlData();
		}

		private void mmCntFTDT_DECIMAL_Click(object sender, EventArgs e)
		{
			Data.MatchUP.OutputDupeCountDataType = DataType.DT_DECIMAL;
			Data.ChangeDupeCountFieldType(Data.MatchUP.OutputDupeCountDataType);
			SetMenuControlData();
		}

		private void mmCntFTDT_R4_Click(object sender, EventArgs e)
		{
			Data.MatchUP.OutputDupeCountDataType = DataType.DT_R4;
			Data.ChangeDupeCountFieldType(Data.MatchUP.OutputDupeCountDataType);
			SetMenuControlData();
		}

		private void mmCntFTDT_R8_Click(object sender, EventArgs e)
		{
			Data.MatchUP.OutputDupeCountDataType = DataType.DT_R8;
			Data.ChangeDupeCountFieldType(Data.MatchUP.OutputDupeCountDataType);
			SetMenuControlData();
		}

		private void mmCntFTDT_I2_Click(object sender, EventArgs e)
		{
			Data.MatchUP.OutputDupeCountDataType = DataType.DT_I2;
			Data.ChangeDupeCountFieldType(Data.MatchUP.OutputDupeCountDataType);
			SetMenuControlData();
		}

		private void mmCntFTDT_I4_Click(object sender, EventArgs e)
		{
			Data.MatchUP.OutputDupeCountDataType = DataType.DT_I4;
			Data.ChangeDupeCountFieldType(Data.MatchUP.OutputDupeCountDataType);
			SetMenuControlData();
		}

		private void mmCntFTDT_I8_Click(object sender, EventArgs e)
		{
			Data.MatchUP.OutputDupeCountDataType = DataType.DT_I8;
			Data.ChangeDupeCountFieldType(Data.MatchUP.OutputDupeCountDataType);
			SetMenuControlData();
		}

		private void mmCntFTDT_WSTR_Click(object sender, EventArgs e)
		{
			Data.MatchUP.OutputDupeCountDataType = DataType.DT_WSTR;
			Data.ChangeDupeCountFieldType(Data.MatchUP.OutputDupeCountDataType);
			SetMenuControlData();
		}

		private void mmDGFTDT_NUMERIC_Click(object sender, EventArgs e)
		{
			Data.MatchUP.OutputDupeGroupDataType = DataType.DT_NUMERIC;
			Data.ChangeDupeGroupFieldType(Data.MatchUP.OutputDupeGroupDataType);
			SetMenuControlData();
		}

		private void mmDGFTDT_DECIMAL_Click(object sender, EventArgs e)
		{
			Data.MatchUP.OutputDupeGroupDataType = DataType.DT_DECIMAL;
			Data.ChangeDupeGroupFieldType(Data.MatchUP.OutputDupeGroupDataType);
			SetMenuControlData();
		}

		private void mmDGFTDT_R4_Click(object sender, EventArgs e)
		{
			Data.MatchUP.OutputDupeGroupDataType = DataType.DT_R4;
			Data.ChangeDupeGroupFieldType(Data.MatchUP.OutputDupeGroupDataType);
			SetMenuControlData();
		}

		private void mmDGFTDT_R8_Click(object sender, EventArgs e)
		{
			Data.MatchUP.OutputDupeGroupDataType = DataType.DT_R8;
			Data.ChangeDupeGroupFieldType(Data.MatchUP.OutputDupeGroupDataType);
			SetMenuControlData();
		}

		private void mmDGFTDT_I2_Click(object sender, EventArgs e)
		{
			Data.MatchUP.OutputDupeGroupDataType = DataType.DT_I2;
			Data.ChangeDupeGroupFieldType(Data.MatchUP.OutputDupeGroupDataType);
			SetMenuControlData();
		}

		private void mmDGFTDT_I4_Click(object sender, EventArgs e)
		{
			Data.MatchUP.OutputDupeGroupDataType = DataType.DT_I4;
			Data.ChangeDupeGroupFieldType(Data.MatchUP.OutputDupeGroupDataType);
			SetMenuControlData();
		}

		private void mmDGFTDT_I8_Click(object sender, EventArgs e)
		{
			Data.MatchUP.OutputDupeGroupDataType = DataType.DT_I8;
			Data.ChangeDupeGroupFieldType(Data.MatchUP.OutputDupeGroupDataType);
			SetMenuControlData();
		}

		private void mmDGFTDT_WSTR_Click(object sender, EventArgs e)
		{
			Data.MatchUP.OutputDupeGroupDataType = DataType.DT_WSTR;
			Data.ChangeDupeGroupFieldType(Data.MatchUP.OutputDupeGroupDataType);
			SetMenuControlData();
		}

		#endregion

		#region Help Menu Items

		private void UpdateRecentlyUsedMenus()
		{
			Settings.UpdateRecentlyUsedCfgFileMenu(mmRecentCfg, new EventHandler(mmRecentCfg_Click));
			Settings.UpdateRecentlyUsedDSNSourcesMenu(mmRecentDSN, new EventHandler(mmRecentDSN_Click));
		}

		private void mmHelpContents_Click(object sender_, EventArgs e_)
		{
			Process.Start(MDHelpUrlsLoc.MatchUpHtm);
		}

		private void mmHelpWebSite_Click(object sender_, EventArgs e_)
		{
			Process.Start(MDHelpUrlsLoc.NorviraDataHtm);
		}

		private void mmHelpAbout_Click(object sender_, EventArgs e_)
		{
			AboutForm dlg = new AboutForm(Settings);
			Settings.SetWindowPos(dlg, MatchUPSettings.eForms.About);
			dlg.ShowDialog();
			Settings.SaveWindowPos(dlg, MatchUPSettings.eForms.About);
		}

		#endregion

		#region Config File Events

		private void cmdSaveCfg_Click(object sender_, EventArgs e_)
		{
			SaveFileDialog SaveAs = new SaveFileDialog();
			SaveAs.Filter = "cfg files (*.cfg)|*.cfg|All files (*.*)|*.*";

			if (SaveAs.ShowDialog() == DialogResult.OK)
			{
				// Gathers the current form values before writing, without a status window.
				GetControlData(null);
				if (Data.SaveToXml(SaveAs.FileName))
				{
					MDMessageBox.Show($"{SaveAs.FileName} successfully saved.", "Save as .cfg File", MessageBoxButtons.OK, MessageBoxIcon.Information);
					// The file is added to the recent list only after a successful save.
					Settings.AddCfgFile(SaveAs.FileName);
					UpdateRecentlyUsedMenus();
				}
				else MDMessageBox.Show($"Unable to save {SaveAs.FileName}.", "Save as .cfg File", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void cmdOpenCfg_Click(object sender_, EventArgs e_)
		{
			OpenFileDialog OpenCfg = new OpenFileDialog();
			OpenCfg.Filter = "cfg files (*.cfg)|*.cfg|All files (*.*)|*.*";

			if (OpenCfg.ShowDialog() == DialogResult.OK)
			{
				// Controls are refreshed from Data only when the load succeeds.
				if (Data.LoadFromXml(OpenCfg.FileName))
				{
					SetControlData();
					MDMessageBox.Show($"{OpenCfg.FileName} successfully loaded.", "Open .cfg File", MessageBoxButtons.OK, MessageBoxIcon.Information);
					Settings.AddCfgFile(OpenCfg.FileName);
					UpdateRecentlyUsedMenus();
				}
				else MDMessageBox.Show($"{OpenCfg.FileName} could not be loaded.", "Open .cfg File", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

		}

		private void mmRecentCfg_Click(object sender_, EventArgs e_)
		{
			// A negative position means the sender is not one of the recent entries.
			int pos = Settings.GetSelectedMenuPos(sender_, mmRecentCfg);
			if (pos >= 0)
			{
				if (Data.LoadFromXml(Settings.CfgFiles[pos]))
				{
					SetControlData();
					MDMessageBox.Show($"{Settings.CfgFiles[pos]} successfully loaded.", "Open .cfg File", MessageBoxButtons.OK, MessageBoxIcon.Information);
					// Re-adds the loaded entry to the recent list.
					Settings.AddCfgFile(Settings.CfgFiles[pos]);
					UpdateRecentlyUsedMenus();
				}
				else
				{
					if (MDMessageBox.Show($"{Settings.CfgFiles[pos]} could not be loaded. Remove it from the \"Recent .cfg Files\" list?", "Open .cfg File", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// The entry is removed by position only when the user agrees. A failed
						// load otherwise leaves the list unchanged.
						Settings.RemoveCfgFile(pos);
						UpdateRecentlyUsedMenus();
					}
				}
			}
		}

		#endregion

		#region DSN Events

		private void cmdSaveDSN_Click(object sender_, EventArgs e_)
		{
			// The final flag is true here for saving and false in cmdOpenDSN_Click for loading.
			MDDSNSetupSourceForm Dlg = new MDDSNSetupSourceForm(Connections, "", "", true);
			Settings.SetWindowPos(Dlg, MatchUPSettings.eForms.DSNSource);
			if (Dlg.ShowDialog() == DialogResult.OK)
			{
				GetControlData(null);
				if (Data.SaveToDSN(Dlg.GetConnectionString(), Dlg.GetTable(), Dlg.GetSetupName()))
				{
					MDMessageBox.Show($"'{Dlg.GetSetupName()}' successfully saved in '{Dlg.GetTable()}'.", "Save to DSN", MessageBoxButtons.OK, MessageBoxIcon.Information);
					Settings.AddDSNSource(Dlg.GetConnectionString(), Dlg.GetTable(), Dlg.GetSetupName());
					UpdateRecentlyUsedMenus();
				}
				else MDMessageBox.Show($"Unable to save '{Dlg.GetSetupName()}' in '{Dlg.GetTable()}'.", "Save to DSN", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// The dialog's position is stored whether or not it was confirmed.
			Settings.SaveWindowPos(Dlg, MatchUPSettings.eForms.DSNSource);
		}

		private void cmdOpenDSN_Click(object sender_, EventArgs e_)
		{
			MDDSNSetupSourceForm Dlg = new MDDSNSetupSourceForm(Connections, "", "", false);
			Settings.SetWindowPos(Dlg, MatchUPSettings.eForms.DSNSource);
			if (Dlg.ShowDialog() == DialogResult.OK)
			{
				if (Data.LoadFromDSN(Dlg.GetConnectionString(), Dlg.GetTable(), Dlg.GetSetupName()))
				{
					SetControlData();
					MDMessageBox.Show($"'{Dlg.GetSetupName()}' successfully loaded from '{Dlg.GetTable()}'.", "Load from DSN", MessageBoxButtons.OK, MessageBoxIcon.Information);
					Settings.AddDSNSource(Dlg.GetConnectionString(), Dlg.GetTable(), Dlg.GetSetupName());
					UpdateRecentlyUsedMenus();
				}
				else MDMessageBox.Show($"'{Dlg.GetSetupName()}' could not be loaded from '{Dlg.GetTable()}'.", "Load from DSN", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			Settings.SaveWindowPos(Dlg, MatchUPSettings.eForms.DSNSource);
		}

		private void mmRecentDSN_Click(object sender_, EventArgs e_)
		{
			int pos = Settings.GetSelectedMenuPos(sender_, mmRecentDSN);
			if (pos >= 0)
			{
				if (Data.LoadFromDSN(Settings.DSNSources[pos].ConnectionString, Settings.DSNSources[pos].Table, Settings.DSNSources[pos].Setup))
				{
					SetControlData();
					MDMessageBox.Show($"'{Settings.DSNSources[pos].Setup}' successfully loaded from '{Settings.DSNSources[pos].Table}'.", "Load from DSN", MessageBoxButtons.OK, MessageBoxIcon.Information);
					// Re-adds the loaded source to the recent list with the same connection, table
					// and setup.
					Settings.AddDSNSource(Settings.DSNSources[pos].ConnectionString, Settings.DSNSources[pos].Table, Settings.DSNSources[pos].Setup);
					UpdateRecentlyUsedMenus();
				}
				else
				{
					if (MDMessageBox.Show($"'{Settings.DSNSources[pos].Setup}' could not be loaded from '{Settings.DSNSources[pos].Table}'. Remove it from the \"Recent DSN Files\" list?", "Load from DSN", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// Removed only on Yes, as with the cfg list.
						Settings.RemoveDSNSource(pos);
						UpdateRecentlyUsedMenus();
					}
				}
			}
		}

		#endregion

		#region Default Settings

		private void cmdSaveAsDefault_Click(object sender_, EventArgs e_)
		{
			GetControlData(null);
			// Writes the default settings file under the all-users application data folder. A
			// failed save shows no message.
			if (Data.SaveToXml(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"/Norvira DATA\MatchUP/MatchUP.SSIS.DefaultSettings.Config"))
				MDMessageBox.Show("Default settings saved.", "Save Default Settings", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		#endregion

		void GetControlData(MDStatusForm statusForm)
		{
			// Progress runs from 50 to 75 when a status window is given. Passing null skips all
			// progress updates.
			if(statusForm != null) { statusForm.SetProgress(50); statusForm.Update(); }
			GetMatchcodeControlData();
			if(statusForm != null) { statusForm.SetProgress(55); statusForm.Update(); }
			GetMappingControlData();
			if(statusForm != null) { statusForm.SetProgress(60); statusForm.Update(); }
			GetOptionControlData();
			if(statusForm != null) { statusForm.SetProgress(65); statusForm.Update(); }
			GetSurvivorshipControlData();
			if(statusForm != null) { statusForm.SetProgress(70); statusForm.Update(); }
			// Lookup pass-through and filter data are gathered under a single progress step.
			GetLookupPassThroughControlData();
			GetFilterControlData();
			if(statusForm != null) { statusForm.SetProgress(75); statusForm.Update(); }
		}

		void SetControlData()
		{
			// Loads every tab from Data. The lookup pass-through tab is set before survivorship
			// here, the reverse of the order in GetControlData.
			SetMatchcodeControlData();
			SetMappingControlData();
			SetOptionControlData();
			SetLookupPassThroughControlData();
			SetSurvivorshipControlData();
			SetFilterControlData();
		}

		#region Form Events

		private void tcTabControl_Selecting(object sender_, TabControlCancelEventArgs e_)
		{
            // Blocks switching to a disabled tab.
            e_.Cancel = !e_.TabPage.Enabled;
		}

		private void tcTabControl_SelectedIndexChanged(object sender_, EventArgs e_)
		{
			// Reads the mapping grid back into Data when leaving that tab. Without this, edits
			// there would be missed by the tabs that read Data next.
			if (lastSelectedTab == tpFieldMapping) GetMappingControlData();
			if (tcTabControl.SelectedTab == tpFieldMapping) MappingTabClicked();
			else if (tcTabControl.SelectedTab == tpSurvivorship) SurvivorshipTabClicked();
			else if (tcTabControl.SelectedTab == tpLookupPassThrough) LookupPassThroughTabClicked();
			// Updated last, so the next change knows which tab was being left.
			lastSelectedTab = tcTabControl.SelectedTab;
		}

		private void cmdOk_Click(object sender, EventArgs e)
		{
			MDStatusForm okStatus = new MDStatusForm();
			okStatus.SetCaption(GetLocalizedString("muOkStatus0"));
			okStatus.SetMessage(GetLocalizedString("muOkStatus01"));
			okStatus.Show();
			okStatus.Update();
			// Refreshes the lookup pass-through tab before gathering, so its state is current even
			// if that tab was never opened.
			LookupPassThroughTabClicked();
			// GetControlData moves the status bar from 50 to 75. The steps below continue it at
			// 80, 90 and 100.
			GetControlData(okStatus);

			MDSSISDataStore.ErrorInfo[] errors = Data.Validate(ComponentMetaData, Settings, null);
			// A null result means validation found nothing to report.
			if (errors != null)
			{
				MDSSISDataStore.ErrorInfo error;
				MDSSISErrorsForm dlg = new MDSSISErrorsForm(errors);
				Settings.SetWindowPos(dlg, MatchUPSettings.eForms.Errors);
				DialogResult result = dlg.ShowDialog();
				Settings.SaveWindowPos(dlg, MatchUPSettings.eForms.Errors);
				error = dlg.GetClickedError();
				if(error != null)
				{
					// Routes the clicked error by the tab text carried in the error. These strings
					// must match the ones Validate produces, or the click does nothing.
					if(error.Tab == "Matchcode") SetMatchcodeControlError(error);
					else if(error.Tab == "Field Mapping") SetMappingControlError(error);
					else if(error.Tab == "Options") SetOptionControlError(error);
					else if(error.Tab == "Survivorship/Pass-Through") SetSurvivorshipControlError(error);
					else if(error.Tab == "Lookup Pass-Through Columns") SetLookupPassThroughControlError(error);
					else if(error.Tab == "Output Filter") SetFilterControlError(error);
					else if(error.Tab == "Advanced Configuration") SetAdvancedError(error);
					else if(error.Tab == "Golden Record: Last Updated") SetGRLastUpdatedError(error);
					else if(error.Tab == "Golden Record: Most Complete") SetGRMostCompleteError(error);
					else if(error.Tab == "Golden Record: Data Quality Score") SetGRDataQualityError(error);
					else if(error.Tab == "Golden Record: Custom Expression") SetGRCustomExpressionError(error);
				}
                // Only Cancel in the errors dialog keeps this form open. Any other result goes on
                // to save the settings despite the listed errors.
                if (result == DialogResult.Cancel)
                {
					okStatus.Hide();
                    return;
                }
			}

			okStatus.SetCaption(GetLocalizedString("muOkStatus1"));
			okStatus.SetMessage(GetLocalizedString("muOkStatus2"));
			okStatus.SetProgress(80);
			okStatus.Update();
			// Writes the gathered settings into the component metadata; this is what the package
			// keeps.
			Data.SaveToMetaData(ComponentMetaData);

			okStatus.SetMessage(GetLocalizedString("muOkStatus3"));
			okStatus.SetProgress(90);
			okStatus.Update();
			// Window position and settings are saved on both OK and Cancel.
			Settings.SaveWindowPos(this, MatchUPSettings.eForms.MatchUp);
			Settings.Save();

			okStatus.SetMessage(GetLocalizedString("muOkStatus4"));
			okStatus.SetProgress(100);
			okStatus.Update();
			// Setting DialogResult is what closes this modal form. The status window is closed
			// right after.
			DialogResult = DialogResult.OK;
			okStatus.Close();
		}

		private void cmdCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Settings.SaveWindowPos(this, MatchUPSettings.eForms.MatchUp);
			Settings.Save();
		}

		private void cmdHelp_Click(object sender, EventArgs e)
		{
			// Opens help for the selected tab. Any other tab opens nothing.
			if (tcTabControl.SelectedTab == tpMatchcode)
				Process.Start(MDHelpUrlsLoc.MatchUpMatchcodeHtm);
			else if (tcTabControl.SelectedTab == tpFieldMapping)
				Process.Start(MDHelpUrlsLoc.MatchUpFieldMappingHtm);
			else if (tcTabControl.SelectedTab == tpOptions)
				Process.Start(MDHelpUrlsLoc.MatchUpOptionsHtm);
			else if (tcTabControl.SelectedTab == tpSurvivorship)
				Process.Start(MDHelpUrlsLoc.MatchUpSurvivorshipPassThroughHtm);
			else if (tcTabControl.SelectedTab == tpLookupPassThrough)
				Process.Start(MDHelpUrlsLoc.GlobalVerifyPassThroughHtm);
			else if (tcTabControl.SelectedTab == tpOutputFilter)
				Process.Start(MDHelpUrlsLoc.GlobalVerifyOutputFilterHtm);
		}

		#endregion

		#region Mapping Fixup

#if SHISTORICALMAPPING_SECOND_COPY // sHISTORICALMAPPING is built from MatchUPForm.GridColumnsAndLookupOptions.cs
		/// <summary>
		/// Snapshot of one mapping slot under the previous matchcode: the item label, the data type
		/// chosen for the input, the item type the matchcode expects, and the mapped input column.
		/// </summary>
		struct sHISTORICALMAPPING
		{
			public string Label;
			public QuadeVik.mdMatchcode.MatchcodeMapping MapSource;
			public QuadeVik.mdMatchcode.MatchcodeMapping MapTarget;
			public string Field;
		}

#endif
		private void SetMatchcodeMappings(string oldMatchcode_, string newMatchcode_, bool matchcodeEdited_ = false)
		{
			// Skips the rebuild only when a previous matchcode exists, the name is unchanged and
			// the matchcode editor did not change its items.
			// With an empty LastMatchcode the mappings are rebuilt even for the same name, which
			// is how the first selection gets its initial mappings.
			if(!matchcodeEdited_ && !string.IsNullOrEmpty(LastMatchcode) && oldMatchcode_.Equals(newMatchcode_))
				return;

			// Pulls the grid into Data first, so the snapshot below holds the user's current edits
			// rather than the last stored values.
			GetMappingControlData();
			sHISTORICALMAPPING[] sSourceMappingList = null;
			sHISTORICALMAPPING[] sLookupMappingList = null;
			// With no previous matchcode both history lists stay null, and DetermineFieldMapping
			// receives null for them.
			if (this.LastMatchcode != "")
			{
				//
				// setup our temporary mapping lists
				//
				mdMatchcode matchcode = new mdMatchcode();
				matchcode.SetPathToMatchUpFiles(Settings.DataPath);
				if (matchcode.InitializeDataFiles() == mdMatchcode.ProgramStatus.Success && 
					matchcode.FindMatchcode(oldMatchcode_) != 0)
				{
					// The array is sized by the existing mapping count, but the loop stops at the
					// smaller of that count and the old matchcode's item count. Any trailing
					// entries keep default values, so Label and Field are null. Matchcode items
					// are 1-based: array slot 0 describes item 1.
					sSourceMappingList = new sHISTORICALMAPPING[this.Data.MatchUP.SourceMappings.Count];
					for (int x = 0; x < this.Data.MatchUP.SourceMappings.Count && x < matchcode.GetMappingItemCount(); x++)
					{
						sSourceMappingList[x].Label = matchcode.GetMappingItemLabel(x + 1);
						sSourceMappingList[x].MapSource = this.Data.MatchUP.SourceMappings[x].DataType;
						sSourceMappingList[x].MapTarget = matchcode.GetMappingItemType(x + 1);
						sSourceMappingList[x].Field = this.Data.MatchUP.SourceMappings[x].InputField;
					}

					// Built the same way as the source list, but from the lookup mappings.
					sLookupMappingList = new sHISTORICALMAPPING[this.Data.MatchUP.LookupMappings.Count];
					for (int x = 0; x < this.Data.MatchUP.LookupMappings.Count && x < matchcode.GetMappingItemCount(); x++)
					{
						sLookupMappingList[x].Label = matchcode.GetMappingItemLabel(x + 1);
						sLookupMappingList[x].MapSource = this.Data.MatchUP.LookupMappings[x].DataType;
						sLookupMappingList[x].MapTarget = matchcode.GetMappingItemType(x + 1);
						sLookupMappingList[x].Field = this.Data.MatchUP.LookupMappings[x].InputField;
					}
				}

				matchcode.Dispose();
			}

			//
			// clear all control mappings
			//
			Data.MatchUP.ClearMappings();

			mdMatchcode matchcodeList = new mdMatchcode();
			matchcodeList.SetPathToMatchUpFiles(Settings.DataPath);
			if (matchcodeList.InitializeDataFiles() != mdMatchcode.ProgramStatus.Success || matchcodeList.FindMatchcode(newMatchcode_) == 0)
			{
				matchcodeList.Dispose();
				return;
			}

			// Adds one blank General entry per matchcode item to both the source and lookup lists.
			// This keeps index x lined up with item x + 1 in the loops that follow.
			for (int x = 0; x < matchcodeList.GetMappingItemCount(); x++)
			{
				Data.MatchUP.AddSourceMapping("", mdMatchcode.MatchcodeMapping.General);
				Data.MatchUP.AddLookupMapping("", mdMatchcode.MatchcodeMapping.General);
			}

			// Reads the columns offered upstream on the source input. These are the columns the
			// new mappings are matched against.
			IDTSVirtualInputColumnCollection100 SourceInput = ComponentMetaData.InputCollection[SourcePin].GetVirtualInput().VirtualInputColumnCollection;
			for (int x = 0; x < matchcodeList.GetMappingItemCount(); x++)
				DetermineFieldMapping(Data.MatchUP.SourceMappings[x], SourceInput, sSourceMappingList, matchcodeList, x + 1);

			// Lookup mappings are filled only when a lookup input exists and is attached.
			// Otherwise they stay as the blank General entries added above.
			if (LookupPin != -1 && ComponentMetaData.InputCollection[LookupPin].IsAttached)
			{
				IDTSVirtualInputColumnCollection100 LookupInput = ComponentMetaData.InputCollection[LookupPin].GetVirtualInput().VirtualInputColumnCollection;
				for (int x = 0; x < matchcodeList.GetMappingItemCount(); x++)
					DetermineFieldMapping(Data.MatchUP.LookupMappings[x], LookupInput, sLookupMappingList, matchcodeList, x + 1);
			}

			// Pushes the rebuilt mappings back into the grid. The matchcode object is disposed
			// only afterwards.
			SetMappingControlData();

			matchcodeList.Dispose();
		}
		#endregion
	}
}
