/*
 * The form's event handlers move setup data between the dialog's controls and the shared Data
 * store, and persist it to a DSN table, an XML defaults file or the component metadata.
 * GetControlData reads every tab into Data and rebuilds PostOutPutList; SetControlData pushes Data
 * back into the controls and rebuilds PreOutPutList. Save paths call the reader first, and load
 * paths call the writer only after a successful load. The OK handler validates, lets the user jump
 * to a reported error, decides whether output columns changed by comparing the two lists, then
 * writes metadata and settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using System.ComponentModel;
using System.Diagnostics;
using QuadeVik;
using System.IO;

namespace TalraZo
{
  public partial class GlobalVerifyForm : MDSSISForm
  {
    #region Event Handlers

    /// <summary>
    /// Stores the current control values as a named setup in a DSN table picked through the source
    /// form, created here with true where the open handler passes false.
    /// </summary>
    private void cmdSaveDSN_Click(Object sender, EventArgs e )
    {
      MDDSNSetupSourceForm saveForm =
        new MDDSNSetupSourceForm( Connections, "", "", true );
      Settings.SetWindowPos( saveForm, GlobalVerifySettings.eForms.DSNSource );
      if( saveForm.ShowDialog() == System.Windows.Forms.DialogResult.OK )
      {
        // Controls are read into Data before saving so edits not yet pulled from the form are
        // included; this also advances statusForm progress from 10 to 30.
        GetControlData();
        if( Data.SaveToDSN( saveForm.GetConnectionString(), saveForm.GetTable(),
          saveForm.GetSetupName() ) )
        {
          MDMessageBox.Show(
            String.Format( GetLocalizedString( "gvcSaveDSN1" ),
            saveForm.GetSetupName(), saveForm.GetTable() ),
            GetLocalizedString( "gvcSaveDSN2" ),
            MessageBoxButtons.OK, MessageBoxIcon.Information );

          // Only a successful save is added to the recent sources and the menu rebuilt, so a
          // failed target never shows up there.
          Settings.AddDSNSource(
            saveForm.GetConnectionString(), saveForm.GetTable(),
            saveForm.GetSetupName() );
          UpdateRecentlyUsedMenus();
        }
        else
        {
          MDMessageBox.Show(
            String.Format( GetLocalizedString( "gvcSaveDSN3" ),
            saveForm.GetSetupName(), saveForm.GetTable() ),
            GetLocalizedString( "gvcSaveDSN4" ),
            MessageBoxButtons.OK, MessageBoxIcon.Error );
        }
      }
      // The dialog's position is saved whether it was confirmed or cancelled.
      Settings.SaveWindowPos( saveForm, GlobalVerifySettings.eForms.DSNSource );
    }

    private void cmdOpenDSN_Click(Object sender, EventArgs e )
    {
      MDDSNSetupSourceForm openForm =
        new MDDSNSetupSourceForm( Connections, "", "", false );
      Settings.SetWindowPos( openForm, GlobalVerifySettings.eForms.DSNSource );
      if( openForm.ShowDialog() == System.Windows.Forms.DialogResult.OK )
      {
        // Controls are refreshed only when the load succeeds, so a failed load leaves the form
        // showing its previous values.
        if( Data.LoadFromDSN( openForm.GetConnectionString(),
          openForm.GetTable(), openForm.GetSetupName() ) )
        {
          SetControlData();
          MDMessageBox.Show(
            String.Format( GetLocalizedString( "gvcOpenDSN1" ),
            openForm.GetSetupName(), openForm.GetTable() ),
            GetLocalizedString( "gvcOpenDSN4" ),
            MessageBoxButtons.OK, MessageBoxIcon.Information );

          Settings.AddDSNSource( openForm.GetConnectionString(),
            openForm.GetTable(), openForm.GetSetupName() );
          UpdateRecentlyUsedMenus();
        }
        else
        {
          MDMessageBox.Show(
            String.Format( GetLocalizedString( "gvcOpenDSN2" ),
            openForm.GetSetupName(), openForm.GetTable() ),
            GetLocalizedString( "gvcOpenDSN4" ),
            MessageBoxButtons.OK, MessageBoxIcon.Error );
        }
      }
      Settings.SaveWindowPos( openForm, GlobalVerifySettings.eForms.DSNSource );
    }

    private void mmRecentDSN_Click( Object sender_, EventArgs e_ )
    {
      // A negative index means the clicked item was not matched to a recent source, and the click
      // is ignored.
      Int32 index = Settings.GetSelectedMenuPos( sender_, mmRecentDSN );
      if( index >= 0 )
      {
        if( Data.LoadFromDSN( Settings.DSNSources[ index ].ConnectionString,
          Settings.DSNSources[ index ].Table,
          Settings.DSNSources[ index ].Setup ) )
        {
          SetControlData();
          MDMessageBox.Show(
            String.Format( GetLocalizedString( "gvcOpenDSN1" ),
            Settings.DSNSources[ index ].Setup,
            Settings.DSNSources[ index ].Table ),
            GetLocalizedString( "gvcOpenDSN4" ),
            MessageBoxButtons.OK, MessageBoxIcon.Information );

          // The entry just loaded is handed back to AddDSNSource with the same values, then the
          // menu is rebuilt from Settings.
          Settings.AddDSNSource(
            Settings.DSNSources[ index ].ConnectionString,
            Settings.DSNSources[ index ].Table,
            Settings.DSNSources[ index ].Setup );
          UpdateRecentlyUsedMenus();
        }
        else
        {
          // On a failed load the user chooses whether to drop the entry: Yes removes it at the
          // same index and rebuilds the menu, No keeps it.
          if( MDMessageBox.Show(
            String.Format( GetLocalizedString( "gvcOpenDSN3" ),
            Settings.DSNSources[ index ].Setup,
            Settings.DSNSources[ index ].Table ),
            GetLocalizedString( "gvcOpenDSN4" ),
            MessageBoxButtons.YesNo, MessageBoxIcon.Question ) ==
            DialogResult.Yes )
          {
            Settings.RemoveDSNSource( index );
            UpdateRecentlyUsedMenus();
          }
        }
      }
    }

    private void cmdSaveAsDefault_Click(Object sender, EventArgs e )
    {
      GetControlData();
      // Defaults go to a fixed file name under ConfigFilePath; only success is reported, and a
      // failed write shows no message.
      String file = Path.Combine( Settings.ConfigFilePath,
        "GlobalVerify.SSIS.DefaultSettings.Config" );
      if( Data.SaveToXml( file ) )
      {
        MDMessageBox.Show(
          GetLocalizedString( "gvcSaveDefault1" ),
          GetLocalizedString( "gvcSaveDefault2" ),
          MessageBoxButtons.OK, MessageBoxIcon.Information );
      }
    }

    private void GetControlData()
    {
      // Starts from an empty PostOutPutList so entries from an earlier read do not linger before
      // the per-tab readers run.
      PostOutPutList = new Dictionary<String, String>();

      // Progress moves in steps from 10 to 30 while tabs are read; the OK handler later continues
      // from 75.
      statusForm.SetProgress( 10 );
      statusForm.Update();
      GetNameControlData();
      statusForm.SetProgress( 15 );
      statusForm.Update();
      GetAddressControlData();
      statusForm.SetProgress( 20 );
      statusForm.Update();
      GetPhoneControlData();
      statusForm.SetProgress( 25 );
      statusForm.Update();
      // Email, pass-through and filter reads share the final step to 30.
      GetEmailControlData();
      GetPassThroughControlData();
      GetOutputFilterControlData();
      statusForm.SetProgress( 30 );
      statusForm.Update();
    }

    private void SetControlData()
    {
      // PreOutPutList is rebuilt here and compared with PostOutPutList in the OK handler to decide
      // whether outputs changed.
      PreOutPutList = new Dictionary<String, String>();
      SetNameControlData();
      SetAddressControlData();
      SetPhoneControlData();
      SetEmailControlData();
      SetPassThroughControlData();
      SetOutputFilterControlData();
    }

    #region Bottom Button Handlers

    private void cmdOk_Click( Object sender_, EventArgs e_ )
    {
      PostOutPutList = new Dictionary<String, String>();
      // The status form is shown and handed to Settings before the controls are read, so the
      // progress steps in GetControlData are visible.
      Settings.StatusForm = statusForm;
      statusForm.SetCaption( GetLocalizedString( "gvcOkStatus0" ) );
      statusForm.SetMessage( GetLocalizedString( "gvcOkStatus01" ) );
      statusForm.Show();
      statusForm.Update();
      GetControlData();

      // Validation runs against the output list just read from the controls.
      Data.OutputColumnList = PostOutPutList;
      MDSSISDataStore.ErrorInfo[] Errors =
        Data.Validate( ComponentMetaData, Settings );
      // A null result means nothing was reported; any array opens the error form.
      if( Errors != null )
      {
        MDSSISErrorsForm errorForm = new MDSSISErrorsForm( Errors );
        Settings.SetWindowPos( errorForm, GlobalVerifySettings.eForms.Errors );
        DialogResult result = errorForm.ShowDialog();

        Settings.SaveWindowPos( errorForm, GlobalVerifySettings.eForms.Errors );

        // The picked error, or null, is routed by comparing its Tab text with localized tab names;
        // output-column errors go to the address tab, and an unmatched name is ignored.
        MDSSISDataStore.ErrorInfo errInf = errorForm.GetClickedError();
        if( errInf != null )
        {
          if( errInf.Tab == GetLocalizedString( "vldNameError" ) )
          {
            SetNameError( errInf );
          }
          else if( errInf.Tab == GetLocalizedString( "vldAddressError" ) ||
					         errInf.Tab == GetLocalizedString( "vldOutputColError" )  )
          {
            SetAddressError( errInf );
          }
          else if( errInf.Tab == GetLocalizedString( "vldPhoneError" ) )
          {
            SetPhoneError( errInf );
          }
          else if( errInf.Tab == GetLocalizedString( "vldEmailError" ) )
          {
            SetEmailError( errInf );
          }
          else if( errInf.Tab == GetLocalizedString( "vldPassThruError" ) )
          {
            SetPassThroughError( errInf );
          }
          else if( errInf.Tab == GetLocalizedString( "vldFilterError" ) )
          {
            SetOutputFilterError( errInf );
          }
        }
        // Only Cancel stops here, hiding the status form and leaving the dialog open unsaved; any
        // other result goes on to save despite the errors.
        if( result == DialogResult.Cancel )
        {
          statusForm.Hide();
          return;
        }
      }

      statusForm.SetCaption( GetLocalizedString( "gvcOkStatus1" ) );
      statusForm.SetMessage( GetLocalizedString( "gvcOkStatus2" ) );
      statusForm.SetProgress( 75 );
      statusForm.Update();

      // The flag is first set from the comparison of the list read now with the list loaded into
      // the controls.
      Data.OutputChanged = MDSSISDataStore.CheckOutputListForChanges(
										PostOutPutList, PreOutPutList );
     
      // The 1st time this is run for a new dataflow the output has not been set
      // and has a count of 0, so the output columns must be updated.

      if( PreOutPutList.Count > 0 && ComponentMetaData.OutputCollection[ 0 ].OutputColumnCollection.Count == 0 )
      {
        // Example: a new dataflow whose first output has no columns while PreOutPutList holds
        // three entries forces true even if both lists match.
        Data.OutputChanged = true;
      }

      // Metadata is written after the flag is settled, so the write sees the final OutputChanged
      // value.
      Data.SaveToMetaData( ComponentMetaData );

      statusForm.SetMessage( GetLocalizedString( "gvcOkStatus3" ) );
      statusForm.SetProgress( 80 );
      statusForm.Update();

      Settings.SaveWindowPos( this, GlobalVerifySettings.eForms.GlobalVerify );
      Settings.Save();

      statusForm.SetMessage( GetLocalizedString( "gvcOkStatus4" ) );
      statusForm.SetProgress( 100 );
      statusForm.Update();
      // Setting DialogResult closes the modal form once metadata and settings have been saved.
      DialogResult = System.Windows.Forms.DialogResult.OK;
      statusForm.Close();
    }

    private void cmdCancel_Click( Object sender_, EventArgs e_ )
    {
      // Cancel still saves window position and settings, but nothing from Data is written to the
      // metadata.
      DialogResult = System.Windows.Forms.DialogResult.Cancel;
      Settings.SaveWindowPos( this, GlobalVerifySettings.eForms.GlobalVerify );
      Settings.Save();
    }

    private void cmdHelp_Click( Object sender_, EventArgs e_ )
    {
      // On the address tab AddrPage picks the help page: 2 and 3 have their own, any other value
      // opens page 1; a tab matching none of the branches opens nothing.
      if( tcTabControl.SelectedTab == tpAddress )
      {
        switch( AddrPage )
        {
          case 2:
            Process.Start( MDHelpUrlsLoc.GlobalVerifyAddressPage2Htm);
            break;

          case 3:
            Process.Start( MDHelpUrlsLoc.GlobalVerifyAddressPage3Htm);
            break;

          default:
            Process.Start( MDHelpUrlsLoc.GlobalVerifyAddressPage1Htm);
            break;
        }
      }
      else if( tcTabControl.SelectedTab == tpName )
      {
        Process.Start( MDHelpUrlsLoc.GlobalVerifyNameHtm );
      }
      else if( tcTabControl.SelectedTab == tpPhone )
      {
        Process.Start( MDHelpUrlsLoc.GlobalVerifyPhoneHtm);
      }
      else if( tcTabControl.SelectedTab == tpEmail )
      {
        Process.Start( MDHelpUrlsLoc.GlobalVerifyEmailHtm);
      }
      else if( tcTabControl.SelectedTab == tpPassThrough )
      {
        Process.Start( MDHelpUrlsLoc.GlobalVerifyPassThroughHtm);
      }
      else if( tcTabControl.SelectedTab == tpOutputFilter )
      {
        Process.Start( MDHelpUrlsLoc.GlobalVerifyOutputFilterHtm);
      }
    }

    #endregion

    #endregion

    #region Control Handlers

    #region TabControl Handlers

    private void tcTabControl_IndexChanged( object sender, EventArgs e )
    {
      // Entering the pass-through tab re-reads the name, address, phone and email tabs into a
      // fresh PostOutPutList before filling the pass-through controls, so they are built from the
      // current outputs.
      if( tcTabControl.SelectedTab == tpPassThrough )
      {
        PostOutPutList = new Dictionary<String, String>();
        GetNameControlData();
        GetAddressControlData();
        GetPhoneControlData();
        GetEmailControlData();
        SetPassThroughControlData();
      }
    }

    private void tcTabControl_Deselected(object sender, TabControlEventArgs e)
    {
      if( e.TabPage == tpPassThrough )
      {
        // Leaving the pass-through tab reads its controls back into Data, pairing with the refresh
        // on entry.
        GetPassThroughControlData();
      }
    }

    #endregion

    #region Name Control Handlers

    private void bnAOptUSPreferredCityNames_CheckedChanged( object sender, EventArgs e )
    {
      // The label is set to the OFF text first and replaced with the ON text only when checked.
      bnAOptUSPreferredCityNames.Text = GetLocalizedString( "optAddrUSPreferredCityNamesOFF" );
      if( bnAOptUSPreferredCityNames.Checked )
      {
        bnAOptUSPreferredCityNames.Text = GetLocalizedString( "optAddrUSPreferredCityNamesON" );
      }
    }

    #endregion

    #region Address Control Handlers

    private void bnAOptDetailedResults_CheckedChanged( object sender, EventArgs e )
    {
      // Same pattern: OFF text by default, ON text when checked.
      bnAOptDetailedResults.Text = GetLocalizedString( "optAddrDetailedResultOFF" );
      if( bnAOptDetailedResults.Checked )
      {
        bnAOptDetailedResults.Text = GetLocalizedString( "optAddrDetailedResultON" );
      }
    }

    #endregion

    #region Email Control Handlers

    private void chkExtraOutput_CheckedChanged( object sender, EventArgs e )
    {
      // The option is written straight to Data.Opts, and the related combo box is usable only
      // while extra output is on.
      Data.Opts.UseExtraOutput = chkExtraOutput.Checked;

      cbAVInExtraOutput.Enabled = chkExtraOutput.Checked;
    }

    private void nudEOptTimeToWait_ValueChanged( object sender, EventArgs e )
    {
      // With bounce checking on, a wait below 25 is raised to 25, so 10 becomes 25; the new value
      // passes this test, so the event it raises changes nothing further.
      if( bnEOptBounceCheck.Checked && nudEOptTimeToWait.Value < 25 )
      {
        nudEOptTimeToWait.Value = 25;
      }
    }

    // When this control is checked it controls the enabling and disabling
    // of the bounce control as well as setting the checkbox false
    private void rbEOptFast_CheckedChanged( object sender, EventArgs e )
    {
      // Bounce checking is allowed only with real-time mode; leaving real-time disables it and
      // also clears its check.
      bnEOptBounceCheck.Enabled = rbEOptRealTime.Checked;
      bnEOptBounceCheck.Checked = bnEOptBounceCheck.Checked && bnEOptBounceCheck.Enabled;
    }

    private void bnEOptBounceCheck_EnabledChanged( object sender, EventArgs e )
    {
      // Re-applying Enabled here keeps the button tied to real-time mode if something else changes
      // it; assigning the same value raises no further event.
      bnEOptBounceCheck.Enabled = rbEOptRealTime.Checked;
    }

    #endregion

    #region NameObject Options Handlers

    private void bnNSOptions_Click( Object sender_, EventArgs e_ )
    {
      // Data is passed by ref, so the options form can change the store the main form uses; the
      // window position is restored before and saved after the dialog.
      NameObjectOptionsForm nopTempForm =
        new NameObjectOptionsForm( ref Data, Settings );
      Settings.SetWindowPos( nopTempForm, GlobalVerifySettings.eForms.NameObjectOptions );
      nopTempForm.ShowDialog();
      Settings.SaveWindowPos( nopTempForm, GlobalVerifySettings.eForms.NameObjectOptions );
    }

    #endregion

    #endregion

    #region  Windows  Form Designer  generated  code

    /// Clean up any resources being used.
    protected override void Dispose( bool disposing )
    {
      // The designer components are released only on an explicit Dispose, not from finalization.
      if( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #endregion
  }
}
