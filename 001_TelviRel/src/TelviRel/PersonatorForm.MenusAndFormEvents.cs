using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Web.Script.Serialization;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using QuadeVik;

namespace TelviRel
{
  public partial class PersonatorForm : MDSSISForm
  {
    #region Events

    // Updates the checked states of the field type menus.
    private void SetMenuControlData()
    {
      // Each menu checks exactly the item equal to the value stored in Data. If the value matches
      // none of the listed types, no item in that menu is checked.
      mmDFTDT_STR.Checked = Data.OutputDataType == DataType.DT_STR;
      mmDFTDT_TEXT.Checked = Data.OutputDataType == DataType.DT_TEXT;
      mmDFTDT_WSTR.Checked = Data.OutputDataType == DataType.DT_WSTR;
      mmDFTDT_NTEXT.Checked = Data.OutputDataType == DataType.DT_NTEXT;

      mmLLFTDT_NUMERIC.Checked = Data.OutputLatLongDataType == DataType.DT_NUMERIC;
      mmLLFTDT_DECIMAL.Checked = Data.OutputLatLongDataType == DataType.DT_DECIMAL;
      mmLLFTDT_R4.Checked = Data.OutputLatLongDataType == DataType.DT_R4;
      mmLLFTDT_R8.Checked = Data.OutputLatLongDataType == DataType.DT_R8;
      mmLLFTDT_STR.Checked = Data.OutputLatLongDataType == DataType.DT_STR;
      mmLLFTDT_TEXT.Checked = Data.OutputLatLongDataType == DataType.DT_TEXT;
      mmLLFTDT_WSTR.Checked = Data.OutputLatLongDataType == DataType.DT_WSTR;
      mmLLFTDT_NTEXT.Checked = Data.OutputLatLongDataType == DataType.DT_NTEXT;

      mmCheckCreditInfo.Visible = Settings.OptsUseCredits;
    }

    /// <summary>
    /// All character field type handlers keep the same order: store the type, convert the character
    /// fields to it, then refresh the check marks so the menu shows the new type.
    /// </summary>
    private void mmDFTDT_STR_Click(object sender_, EventArgs e_)
    {
      Data.OutputDataType = DataType.DT_STR;
      // This reads Data.OutputDataType, so the assignment above must come first.
      Data.ChangeCharacterFieldType(Data.OutputDataType);
      SetMenuControlData();
    }

    private void mmDFTDT_TEXT_Click(object sender_, EventArgs e_)
    {
      Data.OutputDataType = DataType.DT_TEXT;
      Data.ChangeCharacterFieldType(Data.OutputDataType);
      SetMenuControlData();
    }

    private void mmDFTDT_WSTR_Click(object sender_, EventArgs e_)
    {
      Data.OutputDataType = DataType.DT_WSTR;
      Data.ChangeCharacterFieldType(Data.OutputDataType);
      SetMenuControlData();
    }

    private void mmDFTDT_NTEXT_Click(object sender_, EventArgs e_)
    {
      Data.OutputDataType = DataType.DT_NTEXT;
      Data.ChangeCharacterFieldType(Data.OutputDataType);
      SetMenuControlData();
    }

    /// <summary>
    /// The latitude/longitude menu offers string types as well as numeric ones.
    /// ChangeNumericFieldType receives whichever of them was picked.
    /// </summary>
    private void mmLLFTDT_NUMERIC_Click(object sender, EventArgs e)
    {
      Data.OutputLatLongDataType = DataType.DT_NUMERIC;
      Data.ChangeNumericFieldType(Data.OutputLatLongDataType);
      SetMenuControlData();
    }

    private void mmLLFTDT_DECIMAL_Click(object sender, EventArgs e)
    {
      Data.OutputLatLongDataType = DataType.DT_DECIMAL;
      Data.ChangeNumericFieldType(Data.OutputLatLongDataType);
      SetMenuControlData();
    }

    private void mmLLFTDT_R4_Click(object sender, EventArgs e)
    {
      Data.OutputLatLongDataType = DataType.DT_R4;
      Data.ChangeNumericFieldType(Data.OutputLatLongDataType);
      SetMenuControlData();
    }

    private void mmLLFTDT_R8_Click(object sender, EventArgs e)
    {
      Data.OutputLatLongDataType = DataType.DT_R8;
      Data.ChangeNumericFieldType(Data.OutputLatLongDataType);
      SetMenuControlData();
    }

    private void mmLLFTDT_STR_Click(object sender, EventArgs e)
    {
      Data.OutputLatLongDataType = DataType.DT_STR;
      Data.ChangeNumericFieldType(Data.OutputLatLongDataType);
      SetMenuControlData();
    }

    private void mmLLFTDT_TEXT_Click(object sender, EventArgs e)
    {
      Data.OutputLatLongDataType = DataType.DT_TEXT;
      Data.ChangeNumericFieldType(Data.OutputLatLongDataType);
      SetMenuControlData();
    }

    private void mmLLFTDT_WSTR_Click(object sender, EventArgs e)
    {
      Data.OutputLatLongDataType = DataType.DT_WSTR;
      Data.ChangeNumericFieldType(Data.OutputLatLongDataType);
      SetMenuControlData();
    }

    private void mmLLFTDT_NTEXT_Click(object sender, EventArgs e)
    {
      Data.OutputLatLongDataType = DataType.DT_NTEXT;
      Data.ChangeNumericFieldType(Data.OutputLatLongDataType);
      SetMenuControlData();
    }

    private void UpdateRecentlyUsedMenus()
    {
      // Update the recently used cfgs and dsns files.
      Settings.UpdateRecentlyUsedCfgFileMenu(mmRecentCfg, new EventHandler(mmRecentCfg_Click));
      // Both menus are rebuilt with fresh click handlers. Call this after every add or remove so
      // menu positions keep matching list indexes.
      Settings.UpdateRecentlyUsedDSNSourcesMenu(mmRecentDSN, new EventHandler(mmRecentDSN_Click));
    }

    // The next is the help shortcuts.
    private void mmHelpContents_Click(object sender_, EventArgs e_)
    {
      LaunchLinkClicked(MDHelpUrlsLoc.PersonatorHtm);
    }

    private void mmHelpWebSite_Click(object sender_, EventArgs e_)
    {
      LaunchLinkClicked(MDHelpUrlsLoc.NorviraDataHtm);
    }

    private void mmHelpAbout_Click(object sender, EventArgs e)
    {
      AboutForm frmAbout = new AboutForm(Settings);
      // Window position is restored before the dialog shows and saved after it closes, whatever
      // the dialog result.
      Settings.SetWindowPos(frmAbout, PersonatorSettings.eForms.About);
      frmAbout.ShowDialog();
      Settings.SaveWindowPos(frmAbout, PersonatorSettings.eForms.About);
    }

    private void cmdSaveCfg_Click(object sender, EventArgs e)
    {
      SaveFileDialog fd = new SaveFileDialog();
      fd.Filter = GetLocalizedString("perSaveCfg1");
      // Controls are read into Data only after a file is chosen, so cancelling the file dialog
      // leaves Data as it was. The file joins the recent list only when the save succeeds.
      if (fd.ShowDialog() == DialogResult.OK)
      {
        // Get the control data.
        GetControlData();

        // Save the config file.
        if (Data.SaveToXml(fd.FileName))
        {
          // Tell the user it was saved.
          MDMessageBox.Show(string.Format(GetLocalizedString("perSaveCfg2"), fd.FileName), GetLocalizedString("perSaveCfg4"), MessageBoxButtons.OK, MessageBoxIcon.Information);

          // Add file to used config list.
          Settings.AddCfgFile(fd.FileName);

          // Update the recenlty used menu control(s).
          UpdateRecentlyUsedMenus();
        }
        else
        {
          // Tell the user it failed to save.
          MDMessageBox.Show(string.Format(GetLocalizedString("perSaveCfg3"), fd.FileName), GetLocalizedString("perSaveCfg4"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }

    private void cmdOpenCfg_Click(object sender, EventArgs e)
    {
      OpenFileDialog fd = new OpenFileDialog();
      fd.Filter = GetLocalizedString("perOpenCfg1");
      // Controls are refreshed and the file is remembered only when loading succeeds. A failed
      // load leaves the controls showing their previous values.
      if (fd.ShowDialog() == DialogResult.OK)
      {
        // Load the config file.
        if (Data.LoadFromXml(fd.FileName))
        {
          // Set the control data.
          SetControlData();

          // Tell the user it was loaded.
          MDMessageBox.Show(string.Format(GetLocalizedString("perOpenCfg2"), fd.FileName), GetLocalizedString("perOpenCfg5"), MessageBoxButtons.OK, MessageBoxIcon.Information);

          // Add file to used config list.
          Settings.AddCfgFile(fd.FileName);

          // Update the recenlty used menu control(s).
          UpdateRecentlyUsedMenus();
        }
        else
        {
          // Tell the user it failed to load.
          MDMessageBox.Show(string.Format(GetLocalizedString("perOpenCfg3"), fd.FileName), GetLocalizedString("perOpenCfg5"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }

    private void mmRecentCfg_Click(object sender_, EventArgs e_)
    {
      // A negative position means the sender is not one of the menu's entries, and nothing
      // happens. A failed load offers to drop the entry by this index, and the menu is then
      // rebuilt to match the shortened list.
      int iCfgFile = Settings.GetSelectedMenuPos(sender_, mmRecentCfg);
      if (iCfgFile >= 0)
      {
        // Load the config file.
        if (Data.LoadFromXml(Settings.CfgFiles[iCfgFile]))
        {
          // Set the control data.
          SetControlData();

          // Tell the user it was loaded.
          MDMessageBox.Show(string.Format(GetLocalizedString("perOpenCfg2"), Settings.CfgFiles[iCfgFile]), GetLocalizedString("perOpenCfg5"), MessageBoxButtons.OK, MessageBoxIcon.Information);

          // Add file to used config list.
          Settings.AddCfgFile(Settings.CfgFiles[iCfgFile]);

          // Update the recenlty used menu control(s).
          UpdateRecentlyUsedMenus();
        }
        else
        {
          // Ask if the user wants to remove it from the list.
          if (MDMessageBox.Show(string.Format(GetLocalizedString("perOpenCfg4"), Settings.CfgFiles[iCfgFile]), GetLocalizedString("perOpenCfg5"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          {
            // Remove it.
            Settings.RemoveCfgFile(iCfgFile);

            // Update the recenlty used menu control(s).
            UpdateRecentlyUsedMenus();
          }
        }
      }
    }

    private void cmdSaveDSN_Click(object sender, EventArgs e)
    {
      // The fourth argument is true here and false in cmdOpenDSN_Click; the other settings are the
      // same.
      MDDSNSetupSourceForm frmDSN = new MDDSNSetupSourceForm(Connections, "", "", true);
      Settings.SetWindowPos(frmDSN, PersonatorSettings.eForms.DSNSource);
      if (frmDSN.ShowDialog() == DialogResult.OK)
      {
        // Get the control data.
        GetControlData();

        // Save the setup to the data source.
        if (Data.SaveToDSN(frmDSN.GetConnectionString(), frmDSN.GetTable(), frmDSN.GetSetupName()))
        {
          // Tell the user it was saved.
          MDMessageBox.Show(string.Format(GetLocalizedString("perSaveDSN1"), frmDSN.GetSetupName(), frmDSN.GetTable()), GetLocalizedString("perSaveDSN2"), MessageBoxButtons.OK, MessageBoxIcon.Information);

          // Add the source to the used list.
          Settings.AddDSNSource(frmDSN.GetConnectionString(), frmDSN.GetTable(), frmDSN.GetSetupName());

          // Update the recenlty used menu control(s).
          UpdateRecentlyUsedMenus();
        }
        else
        {
          // Tell the user it failed to save.
          MDMessageBox.Show(string.Format(GetLocalizedString("perSaveDSN3"), frmDSN.GetSetupName(), frmDSN.GetTable()), GetLocalizedString("perSaveDSN4"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
      // Saved even when the user cancels, so the next DSN dialog reopens where this one was.
      Settings.SaveWindowPos(frmDSN, PersonatorSettings.eForms.DSNSource);
    }

    private void cmdOpenDSN_Click(object sender, EventArgs e)
    {
      MDDSNSetupSourceForm frmDSN = new MDDSNSetupSourceForm(Connections, "", "", false);
      Settings.SetWindowPos(frmDSN, PersonatorSettings.eForms.DSNSource);
      if (frmDSN.ShowDialog() == DialogResult.OK)
      {
        // Load the setup from the data source.
        if (Data.LoadFromDSN(frmDSN.GetConnectionString(), frmDSN.GetTable(), frmDSN.GetSetupName()))
        {
          // Set the control data.
          SetControlData();

          // Tell the user it was loaded.
          MDMessageBox.Show(string.Format(GetLocalizedString("perOpenDSN1"), frmDSN.GetSetupName(), frmDSN.GetTable()), GetLocalizedString("perOpenDSN4"), MessageBoxButtons.OK, MessageBoxIcon.Information);

          // Add the source to the used list.
          Settings.AddDSNSource(frmDSN.GetConnectionString(), frmDSN.GetTable(), frmDSN.GetSetupName());

          // Update the recenlty used menu control(s).
          UpdateRecentlyUsedMenus();
        }
        else
        {
          // Tell the user it failed to load.
          MDMessageBox.Show(string.Format(GetLocalizedString("perOpenDSN2"), frmDSN.GetSetupName(), frmDSN.GetTable()), GetLocalizedString("perOpenDSN4"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
      Settings.SaveWindowPos(frmDSN, PersonatorSettings.eForms.DSNSource);
    }

    private void mmRecentDSN_Click(object sender_, EventArgs e_)
    {
      // Same flow as mmRecentCfg_Click, but the connection string, table and setup name come from
      // the stored entry at this index.
      int iDSNItem = Settings.GetSelectedMenuPos(sender_, mmRecentDSN);
      if (iDSNItem >= 0)
      {
        // Load the setup from the data source.
        if (Data.LoadFromDSN(Settings.DSNSources[iDSNItem].ConnectionString, Settings.DSNSources[iDSNItem].Table, Settings.DSNSources[iDSNItem].Setup))
        {
          // Set the control data.
          SetControlData();

          // Tell the user it was loaded.
          MDMessageBox.Show(string.Format(GetLocalizedString("perOpenDSN1"), Settings.DSNSources[iDSNItem].Setup, Settings.DSNSources[iDSNItem].Table), GetLocalizedString("perOpenDSN4"), MessageBoxButtons.OK, MessageBoxIcon.Information);

          // Add the source to the used list.
          Settings.AddDSNSource(Settings.DSNSources[iDSNItem].ConnectionString, Settings.DSNSources[iDSNItem].Table, Settings.DSNSources[iDSNItem].Setup);

          // Update the recenlty used menu control(s).
          UpdateRecentlyUsedMenus();
        }
        else
        {
          // Ask if the user wants to remove it from the list.
          if (MDMessageBox.Show(string.Format(GetLocalizedString("perOpenDSN3"), Settings.DSNSources[iDSNItem].Setup, Settings.DSNSources[iDSNItem].Table), GetLocalizedString("perOpenDSN4"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          {
            // Remove it.
            Settings.RemoveDSNSource(iDSNItem);

            // Update the recenlty used menu control(s).
            UpdateRecentlyUsedMenus();
          }
        }
      }
    }

    /// <summary>
    /// Default settings go to the common application data folder, which every user on the machine
    /// shares. The path mixes '/' and '\' separators, and Windows accepts both.
    /// </summary>
    private void cmdSaveAsDefault_Click(object sender, EventArgs e)
    {
      // Get the control data.
      GetControlData();

      // Save the config file.
      if (Data.SaveToXml(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/Norvira DATA\\Personator/Personator.SSIS.DefaultSettings.Config"))
      {
        // Tell the user it was saved.
        MDMessageBox.Show(GetLocalizedString("perSaveDefault1"), GetLocalizedString("perSaveDefault2"), MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }

    // Gets all data from the controls.
    private void GetControlData()
    {
      // PostOutPutList starts empty so the list compared in cmdOk_Click holds only what this pass
      // collects.
      PostOutPutList = new Dictionary<string, string>();
      GetInputControlData();
      GetActionControlData();
      GetOptionsControlData();
      GetOutputControlData();
      GetPassThroughControlData();
      GetOutputFilterControlData();
    }

    // Sets all data to the controls.
    private void SetControlData()
    {
      // PreOutPutList starts empty before the controls are filled. It is the baseline that
      // cmdOk_Click compares against to detect output changes.
      PreOutPutList = new Dictionary<string, string>();
      SetInputControlData();
      SetActionControlData();
      SetOptionsControlData();
      SetOutputControlData();
      SetPassThroughControlData();
      SetOutputFilterControlData();
    }

    private void cmdOk_Click(object sender_, EventArgs e_)
    {
      // Get the control data.
      PostOutPutList = new Dictionary<string, string>();
      GetControlData();

      // Validate.
      MDSSISDataStore.ErrorInfo[] mdErrors = Data.Validate(ComponentMetaData, Settings);
      // A null result means no errors, and saving goes ahead at once.
      if (mdErrors != null)
      {
        // Show the errors.
        MDSSISErrorsForm frmErrors = new MDSSISErrorsForm(mdErrors);
        Settings.SetWindowPos(frmErrors, PersonatorSettings.eForms.Errors);
        // The dialog result is kept so the cancel check below can run after jumping to the clicked
        // error.
        DialogResult diaRes = frmErrors.ShowDialog();
        Settings.SaveWindowPos(frmErrors, PersonatorSettings.eForms.Errors);

        // Go to the error.
        MDSSISDataStore.ErrorInfo mdClickedError = frmErrors.GetClickedError();
        if (mdClickedError != null)
        {
          // Tab names are compared with the same localized strings, so they must match the text
          // Validate puts in ErrorInfo.Tab.
          if (mdClickedError.Tab == GetLocalizedString("vldInputError"))
          {
            SetInputError(mdClickedError);
          }
          else if (mdClickedError.Tab == GetLocalizedString("vldActionError"))
          {
            SetActionError(mdClickedError);
          }
          else if (mdClickedError.Tab == GetLocalizedString("vldOutputError"))
          {
            SetOutputError(mdClickedError);
          }
          else if (mdClickedError.Tab == GetLocalizedString("vldPassThroughError"))
          {
            SetPassThroughError(mdClickedError);
          }
          else if (mdClickedError.Tab == GetLocalizedString("vldFilterError"))
          {
            SetOutputFilterError(mdClickedError);
          }
          else if (mdClickedError.Tab == GetLocalizedString("vldLicPkgs"))
          {
            // Licence package errors are fixed in the advanced configuration dialog, not on a tab.
            mmAdvancedConfiguration_Click(null, null);
          }
        }

        // If they have canceled.
        if (diaRes == DialogResult.Cancel)
        {
          // Only a cancel in the errors dialog keeps this form open. Any other result saves the
          // setup even though errors were reported.
          return;
        }
      }

      // Setup the status bar.
      MDStatusForm frmStatus = new MDStatusForm();
      frmStatus.SetCaption(GetLocalizedString("perOkStatus1"));
      frmStatus.SetMessage(GetLocalizedString("perOkStatus2"));
      frmStatus.SetProgress(33);
      frmStatus.Show();
      frmStatus.Update();

      // Check if the output columns changed.
      Data.OutputChanged = MDSSISDataStore.CheckOutputListForChanges(PostOutPutList, PreOutPutList);
      // A previous output list with no output columns on the component forces a change, so the
      // columns get built. This reads OutputCollection[0], so the component must have at least one
      // output.
      if (PreOutPutList.Count > 0 && ComponentMetaData.OutputCollection[0].OutputColumnCollection.Count == 0)
      {
        // Set for me.
        Data.OutputChanged = true;
      }

      // Save the results to memory.
      Data.SaveToMetaData(ComponentMetaData);
      frmStatus.SetMessage(GetLocalizedString("perOkStatus3"));
      frmStatus.SetProgress(66);
      frmStatus.Update();

      // Save the window pos.
      Settings.SaveWindowPos(this, PersonatorSettings.eForms.Personator);

      // Save the settings.
      Settings.Save();

      // All all done, store results, close and exit.
      frmStatus.SetMessage(GetLocalizedString("perOkStatus4"));
      frmStatus.SetProgress(100);
      frmStatus.Update();
      // Setting DialogResult closes this modal form once the handler returns. The status form is
      // closed afterwards.
      this.DialogResult = DialogResult.OK;
      frmStatus.Close();
    }

    private void cmdCancel_Click(object sender_, EventArgs e_)
    {
      // Cancelling still saves the window position and the settings, but Data is never written to
      // the component metadata.
      this.DialogResult = DialogResult.Cancel;

      // Save the window pos.
      Settings.SaveWindowPos(this, PersonatorSettings.eForms.Personator);

      // Save the settings.
      Settings.Save();
    }

    // Show the help for the selected tabl.
    private void cmdHelp_Click(object sender_, EventArgs e_)
    {
      if (tcTabControl.SelectedTab == tpInput)
      {
        LaunchLinkClicked(MDHelpUrlsLoc.PersonatorInputHtm);
      }
      else if (tcTabControl.SelectedTab == tpOutput)
      {
        LaunchLinkClicked(MDHelpUrlsLoc.PersonatorOutputHtm);
      }
      else if (tcTabControl.SelectedTab == tpActions)
      {
        LaunchLinkClicked(MDHelpUrlsLoc.PersonatorActionsHtm);
      }
      else if (tcTabControl.SelectedTab == tpOptions)
      {
        LaunchLinkClicked(MDHelpUrlsLoc.PersonatorOptionsHtm);
      }
      else if (tcTabControl.SelectedTab == tpPassThrough)
      {
        LaunchLinkClicked(MDHelpUrlsLoc.PersonatorPassThroughHtm);
      }
      else if (tcTabControl.SelectedTab == tpOutputFilter)
      {
        LaunchLinkClicked(MDHelpUrlsLoc.PersonatorOutputFilterHtm);
      }
    }

    // Refresh the newly selected tab.
    private void tcTabControl_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The pass-through tab lists columns based on the current input and output choices, so those
      // are read first. PostOutPutList is reset because the output step adds to it.
      if (tcTabControl.SelectedTab == tpPassThrough)
      {
        // Get the input and output list.
        PostOutPutList = new Dictionary<string, string>();
        GetInputControlData();
        GetOutputControlData();

        // Update the pass through tab.
        SetPassThroughControlData();
      }
      else if (tcTabControl.SelectedTab == tpOutputFilter)
      {
        // In community mode, entering the filter tab reapplies the selected prebuilt filter.
        if (Settings.IsCommunityMode == true)
        {
          cbPreBuilt_SelectedIndexChanged(null, null);
        }
      }
    }

    // Keep the pass through data when leaving its tab.
    private void tcTabControl_Deselected(object sender, TabControlEventArgs e)
    {
      // Pass-through choices are stored whenever this tab is left, so switching tabs does not lose
      // them.
      if (e.TabPage == tpPassThrough)
      {
        GetPassThroughControlData();
      }
    }
    #endregion // Events

  }
}
