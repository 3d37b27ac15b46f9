/*
 * Provides the editor dialog for an SSIS data flow profiling component: it lists the columns of
 * the component's first input in a grid, lets the user choose which to profile, pass through or
 * return results for, pick expected contents, analysis options and an output file, and writes
 * those choices back to the component metadata. All editing goes through the ProfilerData model.
 * SetControlData pushes it into the three tab pages and GetControlData pulls the controls back
 * into it. Each save path (OK, config file, DSN source, defaults file) calls GetControlData first,
 * and each load path calls SetControlData afterwards. ProfilerSettings keeps per-user state such
 * as license mode, window positions and recently used sources, and the license mode gates the
 * Results column, the append output mode and which notice links are shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using TalriRex.Forms;
using QuadeVik;


#pragma warning disable 1591, 0168, 0219
namespace PeldeVo
{
	/// <summary>
	/// Methods called here without a target and not defined in this class, such as
	/// GetLocalizedString, ShowBalloon, SetBalloolAlign, SetControlBalloonTips and the
	/// resource-assembly setters, come from the MDSSISForm base. The form is shown modally. It
	/// reports its outcome only through DialogResult, which becomes OK only after the metadata and
	/// settings saves in cmdOk_Click finish without throwing.
	/// </summary>
	public class ProfilerForm : MDSSISForm
	{
		// Private Data Members
		private ProfilerSettings Settings = new ProfilerSettings();
		/// <summary>
		/// Editable model of the component's configuration. The grid, options and output pages are
		/// filled from it and written back into it, and it is the object saved to the metadata, XML
		/// files and DSN tables or loaded from them.
		/// </summary>
		private ProfilerData Data = new ProfilerData();
		/// <summary>
		/// Tips collected by InitializeProfilerControls and InitializeOutputControls. The
		/// constructor registers them all in one call at its end, unless the user has disabled
		/// tips.
		/// </summary>
		private List<ControlBalloonInfo> BalloonTipsList = new List<ControlBalloonInfo>();
		/// <summary>
		/// Grid row of the last content click. InitializeProfilerControls sets it to -1, and
		/// cellComboBox_DropDownClosed does nothing until a click has stored a real row index here.
		/// </summary>
		private int SelectedRowIndex;

		// SSIS Specific Data Members
		private IDTSComponentMetaData100 metaData;
		/// <summary>
		/// Connection managers of the package. They are handed on unchanged to the advanced
		/// configuration, DSN setup and per-field advanced dialogs.
		/// </summary>
		private Connections Connections;

		// Profiler Specific Data
		private mdProfiler profiler;

		private List<Control> OptsTextBoxList;
		private List<Control> OptsCheckBoxList;

		/// <summary>
		/// The setup order matters. Settings and resource assemblies come first, so
		/// InitializeComponent and the license dialogs can use them. The metadata is loaded and the
		/// profiler created before any grid rows are built, because rows need profiler
		/// descriptions. Input, option and output controls are initialized before SetControlData,
		/// because it updates existing rows and reads the append radio's Enabled flag. Only then
		/// are the license rules reapplied and the tips registered.
		/// </summary>
		public ProfilerForm (IDTSComponentMetaData100 metaData_, Connections connections_)
		{
			metaData = metaData_;
			Connections = connections_;

			// Must run before anything below reads LicenseMode, ConfigFilePath, window positions
			// or the recent-item lists.
			Settings.Load ();
			// Both resource assemblies are set before InitializeComponent and before the first
			// GetLocalizedString call made by the Initialize methods.
			SetQuadeVikResourceAssembly (typeof (TalriRex.Resources.QuadeVikLoc));
			SetResourceAssembly (typeof (TalriRex.Resources.ProfilerLoc));

			InitializeComponent ();

			// The version text comes from the shared data store rather than from this component's
			// metadata.
			this.stVersion.Text = String.Format ("Version: {0}", MDSSISDataStore.GetVersion ());
			errCtrl.Text = "";

			// Demo and no-license modes get a prompt at startup. Demo mode first shows the edition
			// notice and opens the advanced configuration only if that notice returns OK.
			// No-license mode goes straight to the advanced configuration. The grid has no rows
			// yet at this point, so the license pass run inside the configuration handler only
			// touches the links and the append option. The later ToggleCommunityLables call
			// applies the rules to the grid.
			if (Settings.LicenseMode == ProfilerSettings.eLicenseMode.DemoLicense || Settings.LicenseMode == ProfilerSettings.eLicenseMode.NoLicense) {
				// Abort serves only as a non-OK starting value. In no-license mode the notice is
				// skipped and the mode test alone opens the configuration dialog.
				DialogResult res = DialogResult.Abort;
				if (Settings.LicenseMode == ProfilerSettings.eLicenseMode.DemoLicense) {
                    // This branch runs only in demo mode, so the constructor argument is true
                    // whenever this line executes.
                    CommunityEditionForm form = new CommunityEditionForm(Settings.LicenseMode == ProfilerSettings.eLicenseMode.DemoLicense);
					// Each dialog in this file follows the same pattern: restore its stored
					// position before ShowDialog and store the position again after it closes.
					Settings.SetWindowPos (form, ProfilerSettings.eForms.CommunityEditionForm);
					// The notice is owned by this form, so it stays in front of the editor while
					// it is open.
					res = form.ShowDialog (this);
					Settings.SaveWindowPos (form, ProfilerSettings.eForms.CommunityEditionForm);
				}
				if (res == DialogResult.OK || Settings.LicenseMode == ProfilerSettings.eLicenseMode.NoLicense) {
					// Invoke Config Advanced Dialog
					mmAdvancedConfiguration_Click (null, null);
				}
			}

			// Rebuilds the recent config file and DSN source submenus from Settings and wires
			// their items to the two recent-item click handlers.
			UpdateRecentlyUsedMenus ();
			Settings.SetWindowPos (this, ProfilerSettings.eForms.Profiler);

			// An empty Version after this load is what the following steps treat as a component
			// that has not been configured yet.
			Data.LoadFromMetaData (metaData_, null);
			// Must exist before InitializeProfilerControls, because FillDataTypeComboBox and
			// GuessDataType call its description methods for every row.
			profiler = new mdProfiler ();

			InitializeProfilerControls ();
			InitializeOptionControls ();
			InitializeOutputControls ();

			// This is the same path cmdSaveAsDefault writes to, so settings saved from the menu
			// become the starting point for new components.
			string DefSettingsFile = Path.Combine (Settings.ConfigFilePath, "Profiler.SSIS.DefaultSettings.Config");
			// The defaults file is read only when the metadata gave no Version and the file
			// exists. A component that is already configured keeps its own settings.
			if (Data.Version == "" && System.IO.File.Exists (DefSettingsFile)) {
				Data.LoadFromXml (DefSettingsFile);
			}

			// Expected contents are guessed from column names and types only if Version is still
			// empty at this point, that is, when neither the metadata nor the defaults file set
			// it.
			SetControlData (Data.Version == "");

			// Runs again now that the grid has rows, so the Results column lock, the demo clearing
			// of Results and the append fallback reach the loaded data.
			ToggleCommunityLables (false);

			if (!Settings.DisableTips){
				SetControlBalloonTips (BalloonTipsList.ToArray ());
			}
		}

		/// <summary>
		/// Marks nothing itself; it reapplies the license rules and opens the edition page in the
		/// default browser through the shell.
		/// </summary>
		private void lkCommunityEdition_LinkClicked (object sender, EventArgs e)
		{
			ToggleCommunityLables (true);
			Process.Start (MDHelpUrlsLoc.CommunityEditionHtm);
		}

		/// <summary>
		/// Shared by the three no-license links on the tab pages. It behaves like the edition link
		/// but opens the license page.
		/// </summary>
		private void lkNoLicense_LinkClicked (object sender, LinkLabelLinkClickedEventArgs e)
		{
			ToggleCommunityLables (true);
			Process.Start (MDHelpUrlsLoc.CommunityEditionLicenseHtm);
		}

		/// <summary>
		/// Applies the license mode to the UI. Each tab page shows only the notice link that
		/// matches the mode. The Results column is locked and cleared in demo mode, and the append
		/// output mode is disabled there.
		/// </summary>
		private void ToggleCommunityLables (bool visited)
		{
			// Links are found by their name with the tab index appended, lkCommunityEdition0 to 2
			// and lkNoLicense0 to 2 in the designer. A new tab page needs its own pair named with
			// the next index. Each pair shares one position, and since the mode cannot be both
			// demo and no-license, at most one link of a pair is visible.
			for (int i = 0; i < tcTabControl.TabCount; i++) {
				// The second argument makes Find search nested children, which is needed because
				// the links sit inside the tab pages and not directly on the form.
				Control[] ctrl = Controls.Find ("lkCommunityEdition" + i.ToString (), true);
				foreach (Control c in ctrl) {
					// Any control given one of these names must be a LinkLabel, or this cast
					// throws an InvalidCastException.
					LinkLabel lbl = (LinkLabel)c;
					lbl.Visible = (Settings.LicenseMode == ProfilerSettings.eLicenseMode.DemoLicense);
				}
				ctrl = Controls.Find ("lkNoLicense" + i.ToString (), true);
				foreach (Control c in ctrl) {
					LinkLabel lbl = (LinkLabel)c;
					lbl.Visible = (Settings.LicenseMode == ProfilerSettings.eLicenseMode.NoLicense);
				}

			}
			// Counts rows with Profile checked, but only outside demo mode. The header Results box
			// is enabled only when this count is above zero, so in demo mode it always ends up
			// disabled.
			int checkedCount = 0;
			for (int i = 0; i < dgInputField.RowCount; i++) {
				// Results is editable only on profiled rows and never in demo mode. The bool cast
				// relies on every Profile cell holding a bool; InitProfilerDataGrid seeds each one
				// with false and the handlers only assign bools.
				dgInputField [2, i].ReadOnly = (Settings.LicenseMode == ProfilerSettings.eLicenseMode.DemoLicense || !((Boolean)dgInputField [0, i].Value));
				if (Settings.LicenseMode == ProfilerSettings.eLicenseMode.DemoLicense) {
					// Demo mode also clears any Results choice that a loaded configuration had
					// set.
					dgInputField [2, i].Value = false;
				} else {
					if ((Boolean)dgInputField [0, i].Value)
						checkedCount++;
				}
			}
			// Repaints the grid so the changed read-only states and cleared values show at once.
			dgInputField.Refresh ();
			ckbResults.Enabled = (checkedCount > 0);
			// Append is not offered in demo mode. If it was selected, the selection falls back to
			// MustNotExist so the group never holds a disabled choice.
			rbOutAppend.Enabled = (Settings.LicenseMode != ProfilerSettings.eLicenseMode.DemoLicense);
			if (rbOutAppend.Checked && (!rbOutAppend.Enabled)) {
				rbOutAppend.Checked = false;
				rbOutMustNotExist.Checked = true;
			}
		}

		// Main Menu File Handling
		private void mmAdvancedConfiguration_Click (object sender_, EventArgs e_)
		{
			// Shows the advanced configuration dialog, which may change Settings through the ref
			// argument. If the dialog ends without OK while the license string is empty, the user
			// is asked whether to continue in demo mode. Answering No reopens the dialog
			// recursively, so the repetition ends only on OK, a stored license or Yes. The
			// constructor calls this with null arguments.
			bool toDemo = false;
			// Settings goes in by ref, so the license mode and license read just below reflect
			// whatever the dialog changed.
			AdvancedConfigurationForm form = new AdvancedConfigurationForm (Connections, ref Settings);
			Settings.SetWindowPos (form, ProfilerSettings.eForms.AdvancedConfiguration);
			DialogResult res = form.ShowDialog ();
			// Only a dialog that was not confirmed and left the license empty leads to the
			// fallback question; a confirmed dialog skips it.
			if (res != DialogResult.OK && Settings.License == "") {
				// Missing license.  Ask to use demo instead
				res = MDMessageBox.Show ("Specified license is missing: Do you want to continue in Community Edition Mode?", "Missing License",
                                         MessageBoxButtons.YesNo, MessageBoxIcon.Error);
				if (res == DialogResult.No) {
					mmAdvancedConfiguration_Click (null, null);
				}
			}
			// toDemo is true after a Yes to the fallback question, or when the dialog left the
			// mode set to demo.
			if (res == DialogResult.Yes || Settings.LicenseMode == ProfilerSettings.eLicenseMode.DemoLicense) {
				toDemo = true;
			}
			ToggleCommunityLables (toDemo);
			// Each recursion level stores the position of its own dialog once the inner levels
			// have returned.
			Settings.SaveWindowPos (form, ProfilerSettings.eForms.AdvancedConfiguration);
		}

		private void SetAdvancedError (MDSSISDataStore.ErrorInfo error_)
		{
			// Reopens the advanced configuration dialog with a validation error marked.
			// cmdOk_Click uses this for errors whose tab is named "Advanced Configuration", and
			// the dialog's result is not used.
			AdvancedConfigurationForm form = new AdvancedConfigurationForm (Connections, ref Settings);
			Settings.SetWindowPos (form, ProfilerSettings.eForms.AdvancedConfiguration);
			form.SetError (error_);
			form.ShowDialog ();
			Settings.SaveWindowPos (form, ProfilerSettings.eForms.AdvancedConfiguration);
		}

		private void UpdateRecentlyUsedMenus ()
		{
			// Rebuilds both recent-item submenus. It is called after every add and remove, so menu
			// positions stay in step with the Settings lists that GetSelectedMenuPos indexes into.
			Settings.UpdateRecentlyUsedCfgFileMenu (mmRecentCfg, new EventHandler (this.mmRecentCfg_Click));
			Settings.UpdateRecentlyUsedDSNSourcesMenu (mmRecentDSN, new EventHandler (this.mmRecentDSN_Click));
		}

		// About Menu
		private void mmHelpContents_Click (object sender, EventArgs e)
		{
			// Each help entry passes a URL string to Process.Start, which hands it to the shell
			// and the default browser.
			Process.Start (MDHelpUrlsLoc.ProfilerHtm);
		}

		private void mmHelpWebSite_Click (object sender, EventArgs e)
		{
			Process.Start (MDHelpUrlsLoc.NorviraDataHtm);
		}

		private void mmHelpAbout_Click (object sender, EventArgs e)
		{
			// The About dialog receives Settings, so it can read from the same settings object as
			// the editor.
			AboutForm form = new AboutForm (Settings);
			Settings.SetWindowPos (form, ProfilerSettings.eForms.About);
			form.ShowDialog ();
			Settings.SaveWindowPos (form, ProfilerSettings.eForms.About);
		}

		// Main Menu Config File Handling
		private void cmdSaveCfg_Click (object sender, EventArgs e)
		{
			// Creates a new dialog on each call, unlike the output-file browse button, which
			// reuses the designer's saveFileDialog.
			SaveFileDialog saveFileDialog = new SaveFileDialog ();
			saveFileDialog.Filter = GetLocalizedString ("proSaveCfg1");
			if (saveFileDialog.ShowDialog () == DialogResult.OK) {
				// Controls are copied into Data only after the user has chosen a file, so a
				// cancelled dialog leaves Data as it was.
				GetControlData ();
				// On success, the file goes to the recent list and the menus are rebuilt. On
				// failure, only an error box appears and the recent list is not touched.
				if (Data.SaveToXml (saveFileDialog.FileName)) {
					MDMessageBox.Show (String.Format (GetLocalizedString ("proSaveCfg2"), saveFileDialog.FileName),
					                   GetLocalizedString ("proSaveCfg4"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					Settings.AddCfgFile (saveFileDialog.FileName);
					UpdateRecentlyUsedMenus ();
				} else {
					MDMessageBox.Show (String.Format (GetLocalizedString ("proSaveCfg3"), saveFileDialog.FileName),
					                   GetLocalizedString ("proSaveCfg4"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void cmdOpenCfg_Click (object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog ();
			openFileDialog.Filter = GetLocalizedString ("proOpenCfg1");
			// A successful load replaces Data. SetControlData(false) then shows the loaded values
			// without guessing expected contents, because the file supplies them.
			if (openFileDialog.ShowDialog () == DialogResult.OK) {
				if (Data.LoadFromXml (openFileDialog.FileName)) {
					SetControlData (false);
					MDMessageBox.Show (String.Format (GetLocalizedString ("proOpenCfg2"), openFileDialog.FileName),
					                   GetLocalizedString ("proOpenCfg5"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					Settings.AddCfgFile (openFileDialog.FileName);
					UpdateRecentlyUsedMenus ();
				} else {
					MDMessageBox.Show (String.Format (GetLocalizedString ("proOpenCfg3"), openFileDialog.FileName),
					                   GetLocalizedString ("proOpenCfg5"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void mmRecentCfg_Click (object sender_, EventArgs e_)
		{
			// GetSelectedMenuPos turns the clicked item into an index into Settings.CfgFiles. Only
			// a non-negative index is acted on, so clicks on anything else are ignored.
			int index = Settings.GetSelectedMenuPos (sender_, mmRecentCfg);
			if (index >= 0) {
				// The file is loaded from its recorded path. If the load fails, the user may drop
				// the entry from the list by answering Yes.
				if (Data.LoadFromXml (Settings.CfgFiles[index])) {
					SetControlData (false);
					MDMessageBox.Show (String.Format (GetLocalizedString ("proOpenCfg2"), Settings.CfgFiles[index]),
					                   GetLocalizedString ("proOpenCfg5"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					// After a successful load, the file is added again just as a newly opened file
					// would be, and the menus are rebuilt.
					Settings.AddCfgFile (Settings.CfgFiles[index]);
					UpdateRecentlyUsedMenus ();
				} else {
					if (MDMessageBox.Show (String.Format (GetLocalizedString ("proOpenCfg4"), Settings.CfgFiles[index]),
					                       GetLocalizedString ("proOpenCfg5"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
						Settings.RemoveCfgFile (index);
						UpdateRecentlyUsedMenus ();
					}
				}
			}
		}

		private void cmdSaveDSN_Click (object sender, EventArgs e)
		{
			// The DSN dialog chooses a connection string, table and setup name. Save passes true
			// as the final constructor flag, and the open handler passes false.
			MDDSNSetupSourceForm form = new MDDSNSetupSourceForm (Connections, "", "", true);
			Settings.SetWindowPos (form, ProfilerSettings.eForms.DSNSource);
			if (form.ShowDialog () == DialogResult.OK){
				// Data is refreshed from the controls only after the dialog is confirmed.
				GetControlData();
				// The connection string, table and setup name chosen in the dialog name where the
				// configuration is stored. On success, the same three values are recorded together
				// as a recent DSN source.
				if (Data.SaveToDSN (form.GetConnectionString (), form.GetTable (), form.GetSetupName ())) {
					MDMessageBox.Show (String.Format (GetLocalizedString ("proSaveDSN1"), form.GetSetupName (), form.GetTable ()),
					                   GetLocalizedString ("proSaveDSN2"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					Settings.AddDSNSource (form.GetConnectionString (), form.GetTable (), form.GetSetupName ());
					UpdateRecentlyUsedMenus ();
				} else {
					MDMessageBox.Show (String.Format (GetLocalizedString ("proSaveDSN3"), form.GetSetupName (), form.GetTable ()),
					                   GetLocalizedString ("proSaveDSN4"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			// The dialog's position is stored whether or not it was confirmed.
			Settings.SaveWindowPos (form, ProfilerSettings.eForms.DSNSource);
		}

		private void cmdOpenDSN_Click (object sender, EventArgs e)
		{
			MDDSNSetupSourceForm form = new MDDSNSetupSourceForm (Connections, "", "", false);
			Settings.SetWindowPos (form, ProfilerSettings.eForms.DSNSource);
			if (form.ShowDialog () == DialogResult.OK) {
				// A successful load replaces Data and is shown without guessing, just like a
				// loaded config file.
				if (Data.LoadFromDSN (form.GetConnectionString (), form.GetTable (),form.GetSetupName ())) {
					SetControlData (false);
					MDMessageBox.Show (String.Format (GetLocalizedString ("proOpenDSN1"), form.GetSetupName (), form.GetTable ()),
					                   GetLocalizedString ("proOpenDSN4"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					Settings.AddDSNSource (form.GetConnectionString (), form.GetTable (),form.GetSetupName ());
					UpdateRecentlyUsedMenus ();
				} else {
					MDMessageBox.Show (String.Format (GetLocalizedString ("proOpenDSN2"), form.GetSetupName (), form.GetTable ()),
					                   GetLocalizedString ("proOpenDSN4"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			Settings.SaveWindowPos (form, ProfilerSettings.eForms.DSNSource);
		}

		private void mmRecentDSN_Click (object sender_, EventArgs e_)
		{
			// The clicked submenu item is mapped to an index into Settings.DSNSources; a negative
			// index is ignored.
			int index = Settings.GetSelectedMenuPos (sender_, mmRecentDSN);
			if (index >= 0) {
				// Each recent entry keeps its connection string, table and setup name together,
				// and all three are needed to find the stored configuration again.
				if (Data.LoadFromDSN (Settings.DSNSources[index].ConnectionString, Settings.DSNSources[index].Table, Settings.DSNSources[index].Setup)) {
					SetControlData (false);
					MDMessageBox.Show (String.Format (GetLocalizedString ("proOpenDSN1"),
					                                  Settings.DSNSources[index].Setup, Settings.DSNSources[index].Table),
					                   GetLocalizedString ("proOpenDSN4"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					Settings.AddDSNSource (Settings.DSNSources[index].ConnectionString,
					                       Settings.DSNSources[index].Table, Settings.DSNSources[index].Setup);
					UpdateRecentlyUsedMenus ();
				} else {
					if (MDMessageBox.Show (String.Format (GetLocalizedString ("proOpenDSN3"),
					                                       Settings.DSNSources[index].Setup, Settings.DSNSources[index].Table),
					                       GetLocalizedString ("proOpenDSN4"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
						// An entry that no longer loads can be removed from the list, which then
						// shifts the positions of later entries, so the menus are rebuilt at once.
						Settings.RemoveDSNSource (index);
						UpdateRecentlyUsedMenus ();
					}
				}
			}
		}

		private void cmdSaveAsDefault_Click (object sender, EventArgs e)
		{
			// Writes the current controls to the defaults file that the constructor reads for
			// components without a Version. The success message is the only feedback from this
			// handler.
			GetControlData ();
			string cfgFile = Path.Combine (Settings.ConfigFilePath, "Profiler.SSIS.DefaultSettings.Config");
			if (Data.SaveToXml (cfgFile)) {
				MDMessageBox.Show (GetLocalizedString ("proSaveDefault1"), GetLocalizedString ("proSaveDefault2"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		// Acquire/update Page Data
		private void GetControlData ()
		{
			// Order is grid, options, output. Each call writes its own part of Data, except that
			// the output page also writes the append mode and the timestamp flag into OptionInfo.
			GetProfilerControlData ();
			GetOptionControlData ();
			GetOutputControlData ();
		}

		private void SetControlData (bool guessDataTypes)
		{
			// The grid must already hold rows, because SetProfilerControlData only updates
			// existing rows by column name. guessDataTypes is passed only to the grid step.
			SetProfilerControlData (guessDataTypes);
			SetOptionControlData ();
			SetOutputControlData ();
		}

		// Dialog Buttons
		private void cmdOk_Click (object sender, EventArgs e)
		{
			// Validates Data and may route the user to the clicked error. It then saves Data to
			// the component metadata and Settings to disk while a status window shows progress.
			// Cancel in the error list keeps the editor open. Closing the list any other way goes
			// on to save even though errors were listed.
			MDStatusForm statusForm = null;
			try {
				// Controls are copied into Data first, so validation and the save both see what is
				// on screen.
				GetControlData ();
				// A null array means validation found nothing; any other array is shown in the
				// error list.
				MDSSISDataStore.ErrorInfo[] errors = Data.Validate (metaData, Settings);
				if (errors != null) {
					MDSSISErrorsForm errorsForm = new MDSSISErrorsForm (errors);
					Settings.SetWindowPos (errorsForm, ProfilerSettings.eForms.Errors);
					DialogResult res = errorsForm.ShowDialog ();
					Settings.SaveWindowPos (errorsForm, ProfilerSettings.eForms.Errors);
					// The error the user clicked in the list, if any, decides which page or dialog
					// gets focus and a balloon.
					MDSSISDataStore.ErrorInfo clickedError = errorsForm.GetClickedError ();
					if (clickedError != null) {
						// Routing compares the error's Tab text with the tab captions ("Input
						// Field", "Output") or with the literal "Advanced Configuration". Tab
						// captions and the Tab strings set by validation must therefore stay
						// identical.
						if (clickedError.Tab == tpProfileField.Text) {
							SetProfilerControlError (clickedError);
						} else if (clickedError.Tab == tpOutput.Text) {
							SetOutputControlError (clickedError);
						} else if (clickedError.Tab == "Advanced Configuration") {
							SetAdvancedError (clickedError);
						}
					}
					// Only Cancel stops here. Other results fall through to the save below.
					if (res == DialogResult.Cancel)
						return;
				}

				// Progress steps of 33, 66 and 100 mark the metadata save, the settings save and
				// completion.
				statusForm = new MDStatusForm ();
				statusForm.SetCaption (GetLocalizedString ("proOkStatus1"));
				statusForm.SetMessage (GetLocalizedString ("proOkStatus2"));
				statusForm.SetProgress (33);
				statusForm.Show ();
				// The UI thread stays busy between steps, so Update is called each time to paint
				// the status window before the next slow call.
				statusForm.Update ();

				// Stores the configuration on the component itself. This is the only place the
				// editor writes metadata.
				Data.SaveToMetaData (metaData);

				statusForm.SetMessage (GetLocalizedString ("proOkStatus3"));
				statusForm.SetProgress (66);
				statusForm.Update ();

				// The window position is stored into Settings before Settings.Save, so it is
				// persisted in the same write.
				Settings.SaveWindowPos (this, ProfilerSettings.eForms.Profiler);
				Settings.Save ();

				statusForm.SetMessage (GetLocalizedString ("proOkStatus4"));
				statusForm.SetProgress (100);
				statusForm.Update ();

				// Setting DialogResult ends the modal loop. This line is reached only if both
				// saves completed without throwing.
				this.DialogResult = DialogResult.OK;
				statusForm.Close ();
			} catch (Exception ex) {
				// An exception before DialogResult is set closes the status window and shows the
				// message with its stack trace. The editor stays open with the user's edits
				// intact.
				if (statusForm != null)
					statusForm.Close ();
				MDMessageBox.Show (String.Format ("Exception during Saving: \"{0}\"\n{1}", ex.Message, ex.StackTrace),
				                   "Error During MetaData Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void cmdCancel_Click (object sender, EventArgs e)
		{
			// The button's designer DialogResult already closes the form. The handler still stores
			// the window position and settings. Data is never saved to the metadata on this path,
			// so the component keeps its previous configuration.
			this.DialogResult = DialogResult.Cancel;
			Settings.SaveWindowPos (this, ProfilerSettings.eForms.Profiler);
			Settings.Save ();
		}

		private void cmdHelp_Click (object sender, EventArgs e)
		{
			// Opens the help page for the tab that is currently selected. Any other tab opens
			// nothing.
			if (tcTabControl.SelectedTab == tpProfileField) {
				Process.Start (MDHelpUrlsLoc.ProfilerInputHtm);
			} else if (tcTabControl.SelectedTab == tpOptions) {
				Process.Start (MDHelpUrlsLoc.ProfilerOptionsHtm);
			} else if (tcTabControl.SelectedTab == tpOutput) {
				Process.Start (MDHelpUrlsLoc.ProfilerOutputHtm);
			}
		}

		private void InitializeOutputControls ()
		{
			// Clears the path, registers the path's balloon tip, and sets whether append is
			// allowed. This runs before SetOutputControlData, which reads rbOutAppend.Enabled to
			// reject append in demo mode.
			edOutPutFile.Text = "";
			BalloonTipsList.Add (new ControlBalloonInfo (edOutPutFile, GetLocalizedString ("outFileNamet"), GetLocalizedString ("outFileName")));
			rbOutAppend.Enabled = (Settings.LicenseMode != ProfilerSettings.eLicenseMode.DemoLicense); // No append in Community Edition Mode
		}

		private void SetOutputControlData ()
		{
			// The output path lives in OutputInfo, while the timestamp flag and the append mode
			// live in OptionInfo.
			edOutPutFile.Text = Data.OutputInfo.OutputFile;
			cbOutFileTimeStamp.Checked = Data.OptionInfo.FileTimeStamp;
			// Each radio mirrors one AppendMode value, so exactly one of them is checked for any
			// of those three values.
			rbOutAppend.Checked = (Data.OptionInfo.AppendMode == mdProfiler.AppendMode.Append);
			rbOutOverwrite.Checked = (Data.OptionInfo.AppendMode == mdProfiler.AppendMode.Overwrite);
			rbOutMustNotExist.Checked = (Data.OptionInfo.AppendMode == mdProfiler.AppendMode.MustNotExist);

			// A loaded configuration that asks for append while append is disabled falls back to
			// MustNotExist.
			if (rbOutAppend.Checked && !rbOutAppend.Enabled) {
				rbOutAppend.Checked = false;
				rbOutMustNotExist.Checked = true;
			}

			// CheckedChanged fires only when the value actually changes. The handler is called
			// directly so the timestamp box is synced even when the append radio kept its previous
			// state.
			rbOutAppend_CheckedChanged (null, null);
		}

		private void GetOutputControlData ()
		{
			// The path text is stored as typed; an empty path is allowed here and is left to
			// validation and the run.
			Data.OutputInfo.OutputFile = edOutPutFile.Text;
			Data.OptionInfo.FileTimeStamp = cbOutFileTimeStamp.Checked;
			// Radios are read in the order append, overwrite, otherwise MustNotExist. A group with
			// nothing checked is saved as MustNotExist.
			if (rbOutAppend.Checked)
				Data.OptionInfo.AppendMode = mdProfiler.AppendMode.Append;
			else if (rbOutOverwrite.Checked)
				Data.OptionInfo.AppendMode = mdProfiler.AppendMode.Overwrite;
			else
				Data.OptionInfo.AppendMode = mdProfiler.AppendMode.MustNotExist;
		}

		private void SetOutputControlError (MDSSISDataStore.ErrorInfo error_)
		{
			// Switches to the Output tab first, so the balloon appears over a control that is
			// visible.
			tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf (tpOutput);
			// Only errors naming the output path box get focus and a balloon. Errors for other
			// controls only switch the tab.
			if (error_.Control == "edOutPutFile") {
				edOutPutFile.Focus ();
				SetBalloolAlign (MDBalloonTip.eBalloonAlignment.RightMiddle);
				ShowBalloon (edOutPutFile, error_.ShortMessage, error_.LongMessage);
			}
		}

		private void btnBrowse_Click (object sender, EventArgs e)
		{
			// Reuses the designer's saveFileDialog, filtered to profiler files, and pre-fills it
			// with the current path. The text box changes only when the user confirms.
			saveFileDialog.Filter = "profiler files (*.prf)|*.prf|All files (*.*)|*.*";
			saveFileDialog.FileName = edOutPutFile.Text;
			DialogResult result = saveFileDialog.ShowDialog ();
			if (result == DialogResult.OK) {
				edOutPutFile.Text = saveFileDialog.FileName;
			}
		}

		/// <summary>
		/// Append and the date/time suffix exclude each other. Choosing append clears and disables
		/// the timestamp box. Any other mode enables the box again and leaves its checked state as
		/// it is.
		/// </summary>
		private void rbOutAppend_CheckedChanged (object sender, EventArgs e)
		{
			if (rbOutAppend.Checked) {
				cbOutFileTimeStamp.Checked = false;
			}
			cbOutFileTimeStamp.Enabled = !rbOutAppend.Checked;
		}

		// Options Page
		private void InitializeOptionControls ()
		{
			foreach (Control c in gbAnalysisOptions.Controls) {
			}
			foreach (Control c in gbSetupOptions.Controls) {
			}
		}

		private void SetOptionControlData ()
		{
			// Straight one-to-one copies from OptionInfo to the Analysis Options page.
			// GetOptionControlData is the exact inverse, so a field added to one method must be
			// added to the other.
			edTableName.Text = Data.OptionInfo.TableName;
			edUserName.Text = Data.OptionInfo.UserName;
			edJobName.Text = Data.OptionInfo.JobName;
			edJobDescription.Text = Data.OptionInfo.JobDescription;

			ckbOptSortAnalysis.Checked = Data.OptionInfo.SortAnalysis;
			ckbOptMatchupAnalysis.Checked = Data.OptionInfo.MatchUpAnalysis;
			ckbOptRightFielderAnalysis.Checked = Data.OptionInfo.RightFielderAnalysis;
			ckbOptDataAggregation.Checked = Data.OptionInfo.DataAggregation;
		}

		private void GetOptionControlData ()
		{
			// Text boxes are stored exactly as typed, with no trimming and no check for emptiness
			// here.
			Data.OptionInfo.TableName = edTableName.Text;
			Data.OptionInfo.UserName = edUserName.Text;
			Data.OptionInfo.JobName = edJobName.Text;
			Data.OptionInfo.JobDescription = edJobDescription.Text;

			Data.OptionInfo.SortAnalysis = ckbOptSortAnalysis.Checked;
			Data.OptionInfo.MatchUpAnalysis = ckbOptMatchupAnalysis.Checked;
			Data.OptionInfo.RightFielderAnalysis = ckbOptRightFielderAnalysis.Checked;
			Data.OptionInfo.DataAggregation = ckbOptDataAggregation.Checked;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// Disposes the designer components, such as the two ErrorProviders, before the base
			// form releases its own resources.
			if (disposing && (components != null)) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfilerForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tcTabControl = new QuadeVik.MDTabControl();
            this.tpProfileField = new QuadeVik.MDTabPage();
            this.lkNoLicense0 = new System.Windows.Forms.LinkLabel();
            this.lkCommunityEdition0 = new System.Windows.Forms.LinkLabel();
            this.stInputFieldInfo = new System.Windows.Forms.Label();
            this.ckbResults = new System.Windows.Forms.CheckBox();
            this.ckbPassThrough = new System.Windows.Forms.CheckBox();
            this.ckbProfile = new System.Windows.Forms.CheckBox();
            this.stProfileFieldDesc = new System.Windows.Forms.Label();
            this.dgInputField = new System.Windows.Forms.DataGridView();
            this.dcProfile = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcPassThrough = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcResults = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dcColumnType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcPrecision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcScale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcAdvancedSettings = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcAdvancedBtn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tpOptions = new QuadeVik.MDTabPage();
            this.lkNoLicense1 = new System.Windows.Forms.LinkLabel();
            this.lkCommunityEdition1 = new System.Windows.Forms.LinkLabel();
            this.gbSetupOptions = new System.Windows.Forms.GroupBox();
            this.edJobDescription = new System.Windows.Forms.TextBox();
            this.edJobName = new System.Windows.Forms.TextBox();
            this.edUserName = new System.Windows.Forms.TextBox();
            this.edTableName = new System.Windows.Forms.TextBox();
            this.stJobDescription = new System.Windows.Forms.Label();
            this.stJobName = new System.Windows.Forms.Label();
            this.stUserName = new System.Windows.Forms.Label();
            this.stTableName = new System.Windows.Forms.Label();
            this.gbAnalysisOptions = new System.Windows.Forms.GroupBox();
            this.ckbOptSortAnalysis = new System.Windows.Forms.CheckBox();
            this.ckbOptRightFielderAnalysis = new System.Windows.Forms.CheckBox();
            this.ckbOptMatchupAnalysis = new System.Windows.Forms.CheckBox();
            this.ckbOptDataAggregation = new System.Windows.Forms.CheckBox();
            this.stGeneralAnalysisDesc = new System.Windows.Forms.Label();
            this.tpOutput = new QuadeVik.MDTabPage();
            this.lkNoLicense2 = new System.Windows.Forms.LinkLabel();
            this.lkCommunityEdition2 = new System.Windows.Forms.LinkLabel();
            this.stOutputPageDesc = new System.Windows.Forms.Label();
            this.gbOutFileStorage = new System.Windows.Forms.GroupBox();
            this.cbOutFileTimeStamp = new System.Windows.Forms.CheckBox();
            this.rbOutMustNotExist = new System.Windows.Forms.RadioButton();
            this.rbOutOverwrite = new System.Windows.Forms.RadioButton();
            this.rbOutAppend = new System.Windows.Forms.RadioButton();
            this.stOutAppendMode = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.edOutPutFile = new System.Windows.Forms.TextBox();
            this.stOutPutFile = new System.Windows.Forms.Label();
            this.errCtrl = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.mmFile = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdSaveCfg = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdOpenCfg = new System.Windows.Forms.ToolStripMenuItem();
            this.mmRecentCfg = new System.Windows.Forms.ToolStripMenuItem();
            this.mmFileSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdSaveDSN = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdOpenDSN = new System.Windows.Forms.ToolStripMenuItem();
            this.mmRecentDSN = new System.Windows.Forms.ToolStripMenuItem();
            this.mmFileSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdSaveAsDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.mmFileSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mmAdvancedConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelpContents = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelpSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mmHelpWebSite = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelpSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mmHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.stVersion = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.warningProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            // Every container suspends layout until all its properties and children are set. The
            // end of the method resumes and performs each layout, which avoids repeated layout
            // passes while the form is built.
            this.tcTabControl.SuspendLayout();
            this.tpProfileField.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgInputField)).BeginInit();
            this.tpOptions.SuspendLayout();
            this.gbSetupOptions.SuspendLayout();
            this.gbAnalysisOptions.SuspendLayout();
            this.tpOutput.SuspendLayout();
            this.gbOutFileStorage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.msMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // tcTabControl
            // 
            this.tcTabControl.Controls.Add(this.tpProfileField);
            this.tcTabControl.Controls.Add(this.tpOptions);
            this.tcTabControl.Controls.Add(this.tpOutput);
            this.tcTabControl.Location = new System.Drawing.Point(13, 47);
            this.tcTabControl.Name = "tcTabControl";
            this.tcTabControl.SelectedIndex = 0;
            this.tcTabControl.Size = new System.Drawing.Size(947, 482);
            this.tcTabControl.TabIndex = 2;
            // 
            // tpProfileField
            // 
            this.tpProfileField.Controls.Add(this.lkNoLicense0);
            this.tpProfileField.Controls.Add(this.lkCommunityEdition0);
            this.tpProfileField.Controls.Add(this.stInputFieldInfo);
            this.tpProfileField.Controls.Add(this.ckbResults);
            this.tpProfileField.Controls.Add(this.ckbPassThrough);
            this.tpProfileField.Controls.Add(this.ckbProfile);
            this.tpProfileField.Controls.Add(this.stProfileFieldDesc);
            this.tpProfileField.Controls.Add(this.dgInputField);
            this.tpProfileField.Location = new System.Drawing.Point(4, 22);
            this.tpProfileField.Name = "tpProfileField";
            this.tpProfileField.Padding = new System.Windows.Forms.Padding(3);
            this.tpProfileField.Size = new System.Drawing.Size(939, 456);
            this.tpProfileField.TabIndex = 0;
            // cmdOk_Click compares this caption with the Tab of a clicked validation error to
            // decide where to send focus.
            this.tpProfileField.Text = "Input Field";
            this.tpProfileField.UseVisualStyleBackColor = true;
            // 
            // lkNoLicense0
            // 
            this.lkNoLicense0.AutoSize = true;
            this.lkNoLicense0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lkNoLicense0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lkNoLicense0.LinkArea = new System.Windows.Forms.LinkArea(61, 21);
            // Placed at the same point as lkCommunityEdition0. ToggleCommunityLables shows at most
            // one of the two.
            this.lkNoLicense0.Location = new System.Drawing.Point(291, 423);
            // The trailing 0 is this tab page's index. ToggleCommunityLables builds exactly this
            // name to find the link.
            this.lkNoLicense0.Name = "lkNoLicense0";
            this.lkNoLicense0.Size = new System.Drawing.Size(380, 30);
            this.lkNoLicense0.TabIndex = 7;
            this.lkNoLicense0.TabStop = true;
            this.lkNoLicense0.Text = "No license Key has been specified for this component. \r\nClick www.calmeren.com" +
    " to obtain a Community Edition License Key.";
            this.lkNoLicense0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lkNoLicense0.UseCompatibleTextRendering = true;
            // All three no-license links share this one handler, and all three edition links share
            // theirs.
            this.lkNoLicense0.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkNoLicense_LinkClicked);
            // 
            // lkCommunityEdition0
            // 
            this.lkCommunityEdition0.AutoSize = true;
            this.lkCommunityEdition0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lkCommunityEdition0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lkCommunityEdition0.LinkArea = new System.Windows.Forms.LinkArea(73, 19);
            this.lkCommunityEdition0.Location = new System.Drawing.Point(291, 423);
            this.lkCommunityEdition0.Name = "lkCommunityEdition0";
            this.lkCommunityEdition0.Size = new System.Drawing.Size(354, 30);
            this.lkCommunityEdition0.TabIndex = 6;
            this.lkCommunityEdition0.TabStop = true;
            this.lkCommunityEdition0.Text = "You are currently using the Community Edition of this component. \r\nClick www.mel" +
    "issadata.com to purchase this component.";
            this.lkCommunityEdition0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lkCommunityEdition0.UseCompatibleTextRendering = true;
            this.lkCommunityEdition0.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCommunityEdition_LinkClicked);
            // 
            // stInputFieldInfo
            // 
            this.stInputFieldInfo.AutoSize = true;
            this.stInputFieldInfo.Location = new System.Drawing.Point(702, 430);
            this.stInputFieldInfo.Name = "stInputFieldInfo";
            this.stInputFieldInfo.Size = new System.Drawing.Size(137, 13);
            this.stInputFieldInfo.TabIndex = 5;
            this.stInputFieldInfo.Text = "No input field was selected.";
            // 
            // ckbResults
            // 
            this.ckbResults.Location = new System.Drawing.Point(168, 90);
            this.ckbResults.Margin = new System.Windows.Forms.Padding(0);
            this.ckbResults.Name = "ckbResults";
            this.ckbResults.Size = new System.Drawing.Size(13, 13);
            this.ckbResults.TabIndex = 4;
            // ThreeState lets the header box take any CheckState, including Indeterminate, which
            // the handlers assign from the grid column.
            this.ckbResults.ThreeState = true;
            // Click is used instead of CheckedChanged, so the code that assigns CheckState from
            // the grid does not start FillCheckBoxState again.
            this.ckbResults.Click += new System.EventHandler(this.ckbResults_Click);
            // 
            // ckbPassThrough
            // 
            this.ckbPassThrough.Location = new System.Drawing.Point(77, 90);
            this.ckbPassThrough.Margin = new System.Windows.Forms.Padding(0);
            this.ckbPassThrough.Name = "ckbPassThrough";
            this.ckbPassThrough.Size = new System.Drawing.Size(13, 13);
            this.ckbPassThrough.TabIndex = 3;
            this.ckbPassThrough.ThreeState = true;
            this.ckbPassThrough.Click += new System.EventHandler(this.ckbPassThrough_Click);
            // 
            // ckbProfile
            // 
            this.ckbProfile.Location = new System.Drawing.Point(18, 90);
            this.ckbProfile.Margin = new System.Windows.Forms.Padding(0);
            this.ckbProfile.Name = "ckbProfile";
            this.ckbProfile.Size = new System.Drawing.Size(13, 13);
            this.ckbProfile.TabIndex = 2;
            this.ckbProfile.ThreeState = true;
            this.ckbProfile.Click += new System.EventHandler(this.ckbProfile_Click);
            // 
            // stProfileFieldDesc
            // 
            this.stProfileFieldDesc.Location = new System.Drawing.Point(15, 14);
            this.stProfileFieldDesc.Name = "stProfileFieldDesc";
            this.stProfileFieldDesc.Size = new System.Drawing.Size(918, 54);
            this.stProfileFieldDesc.TabIndex = 0;
            this.stProfileFieldDesc.Text = resources.GetString("stProfileFieldDesc.Text");
            // 
            // dgInputField
            // 
            this.dgInputField.AllowUserToAddRows = false;
            this.dgInputField.AllowUserToDeleteRows = false;
            this.dgInputField.AllowUserToResizeRows = false;
            this.dgInputField.BackgroundColor = System.Drawing.Color.LightSlateGray;
            this.dgInputField.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgInputField.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // The order of this list fixes the column indices 0 to 10 used throughout the code:
            // Profile, PassThrough, Results, name, expected contents, type, length, precision,
            // scale, settings text and the advanced button.
            this.dgInputField.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcProfile,
            this.dcPassThrough,
            this.dcResults,
            this.dcColumnName,
            this.dcDataType,
            this.dcColumnType,
            this.dcLength,
            this.dcPrecision,
            this.dcScale,
            this.dcAdvancedSettings,
            this.dcAdvancedBtn});
            this.dgInputField.Location = new System.Drawing.Point(12, 84);
            // Only one cell can be selected, which keeps CurrentCell tied to the cell the user
            // last clicked.
            this.dgInputField.MultiSelect = false;
            this.dgInputField.Name = "dgInputField";
            this.dgInputField.RowHeadersVisible = false;
            this.dgInputField.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgInputField.Size = new System.Drawing.Size(921, 336);
            this.dgInputField.TabIndex = 1;
            // Content clicks toggle the checkbox columns, open the expected-contents list and
            // start the advanced dialog. The double-click version is forwarded to the same
            // handler.
            this.dgInputField.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgInputField_CellContentClick);
            this.dgInputField.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgInputField_CellContentDoubleClick);
            this.dgInputField.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgInputField_CellMouseClick);
            this.dgInputField.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgInputField_CellMouseDoubleClick);
            // Handling DataError stops the grid from showing its default error dialog for
            // formatting or parsing failures.
            this.dgInputField.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgInputField_DataError);
            // Used to hook the combo editing control's DropDownClosed event, so the OK state is
            // recomputed after a choice.
            this.dgInputField.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgInputField_EditingControlShowing);
            // 
            // dcProfile
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            // A null value in this column is displayed as unchecked.
            dataGridViewCellStyle1.NullValue = false;
            this.dcProfile.DefaultCellStyle = dataGridViewCellStyle1;
            this.dcProfile.HeaderText = "    Profile";
            this.dcProfile.Name = "dcProfile";
            this.dcProfile.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dcProfile.Width = 60;
            // 
            // dcPassThrough
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.NullValue = false;
            this.dcPassThrough.DefaultCellStyle = dataGridViewCellStyle2;
            this.dcPassThrough.HeaderText = "    PassThrough";
            this.dcPassThrough.Name = "dcPassThrough";
            this.dcPassThrough.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dcPassThrough.Width = 90;
            // 
            // dcResults
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.NullValue = false;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.dcResults.DefaultCellStyle = dataGridViewCellStyle3;
            this.dcResults.HeaderText = "    Results";
            this.dcResults.Name = "dcResults";
            this.dcResults.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dcResults.Width = 60;
            // 
            // dcColumnName
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.NullValue = false;
            this.dcColumnName.DefaultCellStyle = dataGridViewCellStyle4;
            this.dcColumnName.HeaderText = "Column Name";
            this.dcColumnName.Name = "dcColumnName";
            // Read-only because the name is the key that SetProfilerControlData and
            // GetProfilerControlData use to match saved settings.
            this.dcColumnName.ReadOnly = true;
            this.dcColumnName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dcColumnName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dcColumnName.Width = 168;
            // 
            // dcDataType
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dcDataType.DefaultCellStyle = dataGridViewCellStyle5;
            // Displayed as a combo box at all times, not only while editing, so the current
            // expected content is always visible.
            this.dcDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.dcDataType.HeaderText = "Expected Contents";
            this.dcDataType.Name = "dcDataType";
            this.dcDataType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dcDataType.Width = 120;
            // 
            // dcColumnType
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dcColumnType.DefaultCellStyle = dataGridViewCellStyle6;
            this.dcColumnType.HeaderText = "Data Type";
            this.dcColumnType.Name = "dcColumnType";
            // Holds the SSIS type name as text. GetProfilerControlData parses it back into a
            // DataType, so it must not be editable.
            this.dcColumnType.ReadOnly = true;
            this.dcColumnType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dcColumnType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dcColumnType.Width = 80;
            // 
            // dcLength
            // 
            this.dcLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dcLength.DefaultCellStyle = dataGridViewCellStyle7;
            this.dcLength.HeaderText = "Length";
            this.dcLength.Name = "dcLength";
            this.dcLength.ReadOnly = true;
            this.dcLength.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dcLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dcLength.Width = 46;
            // 
            // dcPrecision
            // 
            this.dcPrecision.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dcPrecision.DefaultCellStyle = dataGridViewCellStyle8;
            this.dcPrecision.HeaderText = "Precision";
            this.dcPrecision.Name = "dcPrecision";
            this.dcPrecision.ReadOnly = true;
            this.dcPrecision.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dcPrecision.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dcPrecision.Width = 56;
            // 
            // dcScale
            // 
            this.dcScale.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dcScale.DefaultCellStyle = dataGridViewCellStyle9;
            this.dcScale.HeaderText = "Scale";
            this.dcScale.Name = "dcScale";
            this.dcScale.ReadOnly = true;
            this.dcScale.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dcScale.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dcScale.Width = 40;
            // 
            // dcAdvancedSettings
            // 
            this.dcAdvancedSettings.HeaderText = "Settings";
            this.dcAdvancedSettings.Name = "dcAdvancedSettings";
            // Display-only summary. Advanced values are edited only through the per-field dialog.
            this.dcAdvancedSettings.ReadOnly = true;
            this.dcAdvancedSettings.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dcAdvancedSettings.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dcAdvancedSettings.Width = 168;
            // 
            // dcAdvancedBtn
            // 
            this.dcAdvancedBtn.HeaderText = "";
            this.dcAdvancedBtn.Name = "dcAdvancedBtn";
            this.dcAdvancedBtn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // Content clicks on this button column open the per-field advanced dialog, and only
            // for rows whose button cell is not read-only.
            this.dcAdvancedBtn.Text = "...";
            this.dcAdvancedBtn.Width = 30;
            // 
            // tpOptions
            // 
            this.tpOptions.Controls.Add(this.lkNoLicense1);
            this.tpOptions.Controls.Add(this.lkCommunityEdition1);
            this.tpOptions.Controls.Add(this.gbSetupOptions);
            this.tpOptions.Controls.Add(this.gbAnalysisOptions);
            this.tpOptions.Controls.Add(this.stGeneralAnalysisDesc);
            this.tpOptions.Location = new System.Drawing.Point(4, 22);
            this.tpOptions.Name = "tpOptions";
            this.tpOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tpOptions.Size = new System.Drawing.Size(939, 456);
            this.tpOptions.TabIndex = 2;
            this.tpOptions.Text = "Analysis Options";
            this.tpOptions.UseVisualStyleBackColor = true;
            // 
            // lkNoLicense1
            // 
            this.lkNoLicense1.AutoSize = true;
            this.lkNoLicense1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lkNoLicense1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lkNoLicense1.LinkArea = new System.Windows.Forms.LinkArea(58, 19);
            this.lkNoLicense1.Location = new System.Drawing.Point(293, 402);
            this.lkNoLicense1.Name = "lkNoLicense1";
            this.lkNoLicense1.Size = new System.Drawing.Size(353, 30);
            this.lkNoLicense1.TabIndex = 12;
            this.lkNoLicense1.TabStop = true;
            this.lkNoLicense1.Text = "No license has been specified for this component. \r\nClick www.calmeren.com to" +
    " obtain a Community Edition license.";
            this.lkNoLicense1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lkNoLicense1.UseCompatibleTextRendering = true;
            this.lkNoLicense1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkNoLicense_LinkClicked);
            // 
            // lkCommunityEdition1
            // 
            this.lkCommunityEdition1.AutoSize = true;
            this.lkCommunityEdition1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lkCommunityEdition1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lkCommunityEdition1.LinkArea = new System.Windows.Forms.LinkArea(73, 19);
            this.lkCommunityEdition1.Location = new System.Drawing.Point(291, 402);
            this.lkCommunityEdition1.Name = "lkCommunityEdition1";
            this.lkCommunityEdition1.Size = new System.Drawing.Size(354, 30);
            this.lkCommunityEdition1.TabIndex = 11;
            this.lkCommunityEdition1.TabStop = true;
            this.lkCommunityEdition1.Text = "You are currently using the Community Edition of this component. \r\nClick www.mel" +
    "issadata.com to purchase this component.";
            this.lkCommunityEdition1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lkCommunityEdition1.UseCompatibleTextRendering = true;
            this.lkCommunityEdition1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCommunityEdition_LinkClicked);
            // 
            // gbSetupOptions
            // 
            this.gbSetupOptions.Controls.Add(this.edJobDescription);
            this.gbSetupOptions.Controls.Add(this.edJobName);
            this.gbSetupOptions.Controls.Add(this.edUserName);
            this.gbSetupOptions.Controls.Add(this.edTableName);
            this.gbSetupOptions.Controls.Add(this.stJobDescription);
            this.gbSetupOptions.Controls.Add(this.stJobName);
            this.gbSetupOptions.Controls.Add(this.stUserName);
            this.gbSetupOptions.Controls.Add(this.stTableName);
            this.gbSetupOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbSetupOptions.ForeColor = System.Drawing.Color.Blue;
            this.gbSetupOptions.Location = new System.Drawing.Point(229, 172);
            this.gbSetupOptions.Name = "gbSetupOptions";
            this.gbSetupOptions.Size = new System.Drawing.Size(704, 136);
            this.gbSetupOptions.TabIndex = 10;
            this.gbSetupOptions.TabStop = false;
            this.gbSetupOptions.Text = "Setup Options";
            // 
            // edJobDescription
            // 
            this.edJobDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edJobDescription.ForeColor = System.Drawing.SystemColors.ControlText;
            this.edJobDescription.Location = new System.Drawing.Point(115, 105);
            this.edJobDescription.Name = "edJobDescription";
            this.edJobDescription.Size = new System.Drawing.Size(576, 20);
            this.edJobDescription.TabIndex = 7;
            // 
            // edJobName
            // 
            this.edJobName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edJobName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.edJobName.Location = new System.Drawing.Point(115, 79);
            this.edJobName.Name = "edJobName";
            this.edJobName.Size = new System.Drawing.Size(576, 20);
            this.edJobName.TabIndex = 6;
            // 
            // edUserName
            // 
            this.edUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edUserName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.edUserName.Location = new System.Drawing.Point(115, 53);
            this.edUserName.Name = "edUserName";
            this.edUserName.Size = new System.Drawing.Size(576, 20);
            this.edUserName.TabIndex = 5;
            // 
            // edTableName
            // 
            this.edTableName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edTableName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.edTableName.Location = new System.Drawing.Point(115, 27);
            this.edTableName.Name = "edTableName";
            this.edTableName.Size = new System.Drawing.Size(576, 20);
            this.edTableName.TabIndex = 4;
            // 
            // stJobDescription
            // 
            this.stJobDescription.AutoSize = true;
            this.stJobDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stJobDescription.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stJobDescription.Location = new System.Drawing.Point(26, 108);
            this.stJobDescription.Name = "stJobDescription";
            this.stJobDescription.Size = new System.Drawing.Size(83, 13);
            this.stJobDescription.TabIndex = 3;
            this.stJobDescription.Text = "Job Description:";
            // 
            // stJobName
            // 
            this.stJobName.AutoSize = true;
            this.stJobName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stJobName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stJobName.Location = new System.Drawing.Point(51, 82);
            this.stJobName.Name = "stJobName";
            this.stJobName.Size = new System.Drawing.Size(58, 13);
            this.stJobName.TabIndex = 2;
            this.stJobName.Text = "Job Name:";
            // 
            // stUserName
            // 
            this.stUserName.AutoSize = true;
            this.stUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stUserName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stUserName.Location = new System.Drawing.Point(46, 56);
            this.stUserName.Name = "stUserName";
            this.stUserName.Size = new System.Drawing.Size(63, 13);
            this.stUserName.TabIndex = 1;
            this.stUserName.Text = "User Name:";
            // 
            // stTableName
            // 
            this.stTableName.AutoSize = true;
            this.stTableName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stTableName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stTableName.Location = new System.Drawing.Point(41, 30);
            this.stTableName.Name = "stTableName";
            this.stTableName.Size = new System.Drawing.Size(68, 13);
            this.stTableName.TabIndex = 0;
            this.stTableName.Text = "Table Name:";
            // 
            // gbAnalysisOptions
            // 
            this.gbAnalysisOptions.Controls.Add(this.ckbOptSortAnalysis);
            this.gbAnalysisOptions.Controls.Add(this.ckbOptRightFielderAnalysis);
            this.gbAnalysisOptions.Controls.Add(this.ckbOptMatchupAnalysis);
            this.gbAnalysisOptions.Controls.Add(this.ckbOptDataAggregation);
            this.gbAnalysisOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAnalysisOptions.ForeColor = System.Drawing.Color.Blue;
            this.gbAnalysisOptions.Location = new System.Drawing.Point(17, 172);
            this.gbAnalysisOptions.Name = "gbAnalysisOptions";
            this.gbAnalysisOptions.Size = new System.Drawing.Size(206, 136);
            this.gbAnalysisOptions.TabIndex = 9;
            this.gbAnalysisOptions.TabStop = false;
            this.gbAnalysisOptions.Text = "Analysis Options";
            // 
            // ckbOptSortAnalysis
            // 
            this.ckbOptSortAnalysis.AutoSize = true;
            this.ckbOptSortAnalysis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbOptSortAnalysis.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ckbOptSortAnalysis.Location = new System.Drawing.Point(29, 29);
            this.ckbOptSortAnalysis.Name = "ckbOptSortAnalysis";
            this.ckbOptSortAnalysis.Size = new System.Drawing.Size(86, 17);
            this.ckbOptSortAnalysis.TabIndex = 0;
            this.ckbOptSortAnalysis.Text = "Sort Analysis";
            this.ckbOptSortAnalysis.UseVisualStyleBackColor = true;
            // 
            // ckbOptRightFielderAnalysis
            // 
            this.ckbOptRightFielderAnalysis.AutoSize = true;
            this.ckbOptRightFielderAnalysis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbOptRightFielderAnalysis.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ckbOptRightFielderAnalysis.Location = new System.Drawing.Point(29, 75);
            this.ckbOptRightFielderAnalysis.Name = "ckbOptRightFielderAnalysis";
            this.ckbOptRightFielderAnalysis.Size = new System.Drawing.Size(123, 17);
            this.ckbOptRightFielderAnalysis.TabIndex = 5;
            this.ckbOptRightFielderAnalysis.Text = "RightFielder Analysis";
            this.ckbOptRightFielderAnalysis.UseVisualStyleBackColor = true;
            // 
            // ckbOptMatchupAnalysis
            // 
            this.ckbOptMatchupAnalysis.AutoSize = true;
            this.ckbOptMatchupAnalysis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbOptMatchupAnalysis.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ckbOptMatchupAnalysis.Location = new System.Drawing.Point(29, 52);
            this.ckbOptMatchupAnalysis.Name = "ckbOptMatchupAnalysis";
            this.ckbOptMatchupAnalysis.Size = new System.Drawing.Size(109, 17);
            this.ckbOptMatchupAnalysis.TabIndex = 4;
            this.ckbOptMatchupAnalysis.Text = "Matchup Analysis";
            this.ckbOptMatchupAnalysis.UseVisualStyleBackColor = true;
            // 
            // ckbOptDataAggregation
            // 
            this.ckbOptDataAggregation.AutoSize = true;
            this.ckbOptDataAggregation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbOptDataAggregation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ckbOptDataAggregation.Location = new System.Drawing.Point(29, 98);
            this.ckbOptDataAggregation.Name = "ckbOptDataAggregation";
            this.ckbOptDataAggregation.Size = new System.Drawing.Size(109, 17);
            this.ckbOptDataAggregation.TabIndex = 2;
            this.ckbOptDataAggregation.Text = "Data Aggregation";
            this.ckbOptDataAggregation.UseVisualStyleBackColor = true;
            // 
            // stGeneralAnalysisDesc
            // 
            this.stGeneralAnalysisDesc.Location = new System.Drawing.Point(14, 17);
            this.stGeneralAnalysisDesc.Name = "stGeneralAnalysisDesc";
            this.stGeneralAnalysisDesc.Size = new System.Drawing.Size(906, 152);
            this.stGeneralAnalysisDesc.TabIndex = 3;
            this.stGeneralAnalysisDesc.Text = resources.GetString("stGeneralAnalysisDesc.Text");
            // 
            // tpOutput
            // 
            this.tpOutput.Controls.Add(this.lkNoLicense2);
            this.tpOutput.Controls.Add(this.lkCommunityEdition2);
            this.tpOutput.Controls.Add(this.stOutputPageDesc);
            this.tpOutput.Controls.Add(this.gbOutFileStorage);
            this.tpOutput.Location = new System.Drawing.Point(4, 22);
            this.tpOutput.Name = "tpOutput";
            this.tpOutput.Padding = new System.Windows.Forms.Padding(3);
            this.tpOutput.Size = new System.Drawing.Size(939, 456);
            this.tpOutput.TabIndex = 4;
            // Also compared with the Tab of a clicked validation error in cmdOk_Click.
            this.tpOutput.Text = "Output";
            this.tpOutput.UseVisualStyleBackColor = true;
            // 
            // lkNoLicense2
            // 
            this.lkNoLicense2.AutoSize = true;
            this.lkNoLicense2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lkNoLicense2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lkNoLicense2.LinkArea = new System.Windows.Forms.LinkArea(58, 19);
            this.lkNoLicense2.Location = new System.Drawing.Point(293, 403);
            this.lkNoLicense2.Name = "lkNoLicense2";
            this.lkNoLicense2.Size = new System.Drawing.Size(353, 30);
            this.lkNoLicense2.TabIndex = 18;
            this.lkNoLicense2.TabStop = true;
            this.lkNoLicense2.Text = "No license has been specified for this component. \r\nClick www.calmeren.com to" +
    " obtain a Community Edition license.";
            this.lkNoLicense2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lkNoLicense2.UseCompatibleTextRendering = true;
            this.lkNoLicense2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkNoLicense_LinkClicked);
            // 
            // lkCommunityEdition2
            // 
            this.lkCommunityEdition2.AutoSize = true;
            this.lkCommunityEdition2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lkCommunityEdition2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lkCommunityEdition2.LinkArea = new System.Windows.Forms.LinkArea(73, 19);
            this.lkCommunityEdition2.Location = new System.Drawing.Point(291, 403);
            this.lkCommunityEdition2.Name = "lkCommunityEdition2";
            this.lkCommunityEdition2.Size = new System.Drawing.Size(354, 30);
            this.lkCommunityEdition2.TabIndex = 17;
            this.lkCommunityEdition2.TabStop = true;
            this.lkCommunityEdition2.Text = "You are currently using the Community Edition of this component. \r\nClick www.mel" +
    "issadata.com to purchase this component.";
            this.lkCommunityEdition2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lkCommunityEdition2.UseCompatibleTextRendering = true;
            this.lkCommunityEdition2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCommunityEdition_LinkClicked);
            // 
            // stOutputPageDesc
            // 
            this.stOutputPageDesc.Location = new System.Drawing.Point(14, 15);
            this.stOutputPageDesc.Name = "stOutputPageDesc";
            this.stOutputPageDesc.Size = new System.Drawing.Size(919, 54);
            this.stOutputPageDesc.TabIndex = 16;
            this.stOutputPageDesc.Text = "Specify an output file that the profiler will use to store its results. If you don" +
    "\'t specify a path, a temporary file will be created.";
            // 
            // gbOutFileStorage
            // 
            this.gbOutFileStorage.Controls.Add(this.cbOutFileTimeStamp);
            this.gbOutFileStorage.Controls.Add(this.rbOutMustNotExist);
            this.gbOutFileStorage.Controls.Add(this.rbOutOverwrite);
            this.gbOutFileStorage.Controls.Add(this.rbOutAppend);
            this.gbOutFileStorage.Controls.Add(this.stOutAppendMode);
            this.gbOutFileStorage.Controls.Add(this.btnBrowse);
            this.gbOutFileStorage.Controls.Add(this.edOutPutFile);
            this.gbOutFileStorage.Controls.Add(this.stOutPutFile);
            this.gbOutFileStorage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbOutFileStorage.ForeColor = System.Drawing.Color.Blue;
            this.gbOutFileStorage.Location = new System.Drawing.Point(17, 72);
            this.gbOutFileStorage.Name = "gbOutFileStorage";
            this.gbOutFileStorage.Size = new System.Drawing.Size(916, 169);
            this.gbOutFileStorage.TabIndex = 0;
            this.gbOutFileStorage.TabStop = false;
            this.gbOutFileStorage.Text = "Output File Storage";
            // 
            // cbOutFileTimeStamp
            // 
            this.cbOutFileTimeStamp.AutoSize = true;
            this.cbOutFileTimeStamp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutFileTimeStamp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbOutFileTimeStamp.Location = new System.Drawing.Point(9, 50);
            this.cbOutFileTimeStamp.Name = "cbOutFileTimeStamp";
            this.cbOutFileTimeStamp.Size = new System.Drawing.Size(385, 17);
            this.cbOutFileTimeStamp.TabIndex = 7;
            this.cbOutFileTimeStamp.Text = "Automatically append the current date/time to the file name specified above.";
            this.cbOutFileTimeStamp.UseVisualStyleBackColor = true;
            // 
            // rbOutMustNotExist
            // 
            this.rbOutMustNotExist.AutoSize = true;
            this.rbOutMustNotExist.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbOutMustNotExist.ForeColor = System.Drawing.SystemColors.WindowText;
            this.rbOutMustNotExist.Location = new System.Drawing.Point(26, 143);
            this.rbOutMustNotExist.Name = "rbOutMustNotExist";
            this.rbOutMustNotExist.Size = new System.Drawing.Size(234, 17);
            this.rbOutMustNotExist.TabIndex = 6;
            this.rbOutMustNotExist.TabStop = true;
            this.rbOutMustNotExist.Text = "Cancel processing (an error will be reported).";
            this.rbOutMustNotExist.UseVisualStyleBackColor = true;
            // 
            // rbOutOverwrite
            // 
            this.rbOutOverwrite.AutoSize = true;
            this.rbOutOverwrite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbOutOverwrite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.rbOutOverwrite.Location = new System.Drawing.Point(26, 120);
            this.rbOutOverwrite.Name = "rbOutOverwrite";
            this.rbOutOverwrite.Size = new System.Drawing.Size(351, 17);
            this.rbOutOverwrite.TabIndex = 5;
            this.rbOutOverwrite.TabStop = true;
            this.rbOutOverwrite.Text = "Overwrite the existing file (previous processing results will be deleted).";
            this.rbOutOverwrite.UseVisualStyleBackColor = true;
            // 
            // rbOutAppend
            // 
            this.rbOutAppend.AutoSize = true;
            this.rbOutAppend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbOutAppend.ForeColor = System.Drawing.SystemColors.WindowText;
            this.rbOutAppend.Location = new System.Drawing.Point(26, 97);
            this.rbOutAppend.Name = "rbOutAppend";
            this.rbOutAppend.Size = new System.Drawing.Size(301, 17);
            this.rbOutAppend.TabIndex = 4;
            this.rbOutAppend.TabStop = true;
            this.rbOutAppend.Text = "Append new data to existing file (file must exist at run time).";
            this.rbOutAppend.UseVisualStyleBackColor = true;
            // Only the append radio is wired. Choosing overwrite or must-not-exist unchecks
            // append, which raises this same event, so the timestamp box is updated on every
            // change of mode.
            this.rbOutAppend.CheckedChanged += new System.EventHandler(this.rbOutAppend_CheckedChanged);
            // 
            // stOutAppendMode
            // 
            this.stOutAppendMode.AutoSize = true;
            this.stOutAppendMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutAppendMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutAppendMode.Location = new System.Drawing.Point(6, 80);
            this.stOutAppendMode.Name = "stOutAppendMode";
            this.stOutAppendMode.Size = new System.Drawing.Size(100, 13);
            this.stOutAppendMode.TabIndex = 3;
            this.stOutAppendMode.Text = "If output file exists...";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Image = global::TalriRex.Properties.Resources.OpenFolder;
            this.btnBrowse.Location = new System.Drawing.Point(863, 17);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(36, 23);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // edOutPutFile
            // 
            this.edOutPutFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edOutPutFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.edOutPutFile.Location = new System.Drawing.Point(90, 19);
            this.edOutPutFile.Name = "edOutPutFile";
            this.edOutPutFile.Size = new System.Drawing.Size(767, 20);
            this.edOutPutFile.TabIndex = 0;
            // 
            // stOutPutFile
            // 
            this.stOutPutFile.AutoSize = true;
            this.stOutPutFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stOutPutFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutPutFile.Location = new System.Drawing.Point(23, 22);
            this.stOutPutFile.Name = "stOutPutFile";
            this.stOutPutFile.Size = new System.Drawing.Size(61, 13);
            this.stOutPutFile.TabIndex = 2;
            this.stOutPutFile.Text = "Output File:";
            // 
            // errCtrl
            // 
            this.errCtrl.AutoSize = true;
            this.errCtrl.Location = new System.Drawing.Point(10, 31);
            this.errCtrl.Name = "errCtrl";
            this.errCtrl.Size = new System.Drawing.Size(21, 13);
            this.errCtrl.TabIndex = 7;
            this.errCtrl.Text = "EC";
            // 
            // pbLogo
            // 
            this.pbLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.Image = global::TalriRex.Properties.Resources.CalmeRen;
            this.pbLogo.Location = new System.Drawing.Point(17, 529);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(105, 30);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLogo.TabIndex = 0;
            this.pbLogo.TabStop = false;
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(722, 537);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 3;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(803, 537);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new System.Drawing.Point(885, 537);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 5;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmFile,
            this.mmHelp});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(972, 24);
            this.msMain.TabIndex = 0;
            this.msMain.Text = "menuStrip1";
            // 
            // mmFile
            // 
            this.mmFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdSaveCfg,
            this.cmdOpenCfg,
            this.mmRecentCfg,
            this.mmFileSeparator1,
            this.cmdSaveDSN,
            this.cmdOpenDSN,
            this.mmRecentDSN,
            this.mmFileSeparator2,
            this.cmdSaveAsDefault,
            this.mmFileSeparator3,
            this.mmAdvancedConfiguration});
            this.mmFile.Name = "mmFile";
            this.mmFile.Size = new System.Drawing.Size(37, 20);
            this.mmFile.Text = "&File";
            // 
            // cmdSaveCfg
            // 
            this.cmdSaveCfg.Name = "cmdSaveCfg";
            this.cmdSaveCfg.Size = new System.Drawing.Size(326, 22);
            this.cmdSaveCfg.Text = "Save as .cfg file...";
            this.cmdSaveCfg.Click += new System.EventHandler(this.cmdSaveCfg_Click);
            // 
            // cmdOpenCfg
            // 
            this.cmdOpenCfg.Name = "cmdOpenCfg";
            this.cmdOpenCfg.Size = new System.Drawing.Size(326, 22);
            this.cmdOpenCfg.Text = "Open .cfg file...";
            this.cmdOpenCfg.Click += new System.EventHandler(this.cmdOpenCfg_Click);
            // 
            // mmRecentCfg
            // 
            this.mmRecentCfg.Enabled = false;
            this.mmRecentCfg.Name = "mmRecentCfg";
            this.mmRecentCfg.Size = new System.Drawing.Size(326, 22);
            this.mmRecentCfg.Text = "Recent .cfg files";
            this.mmRecentCfg.Click += new System.EventHandler(this.mmRecentCfg_Click);
            // 
            // mmFileSeparator1
            // 
            this.mmFileSeparator1.Name = "mmFileSeparator1";
            this.mmFileSeparator1.Size = new System.Drawing.Size(323, 6);
            // 
            // cmdSaveDSN
            // 
            this.cmdSaveDSN.Name = "cmdSaveDSN";
            this.cmdSaveDSN.Size = new System.Drawing.Size(326, 22);
            this.cmdSaveDSN.Text = "Save to DSN source...";
            this.cmdSaveDSN.Click += new System.EventHandler(this.cmdSaveDSN_Click);
            // 
            // cmdOpenDSN
            // 
            this.cmdOpenDSN.Name = "cmdOpenDSN";
            this.cmdOpenDSN.Size = new System.Drawing.Size(326, 22);
            this.cmdOpenDSN.Text = "Open from DSN source...";
            this.cmdOpenDSN.Click += new System.EventHandler(this.cmdOpenDSN_Click);
            // 
            // mmRecentDSN
            // 
            this.mmRecentDSN.Enabled = false;
            this.mmRecentDSN.Name = "mmRecentDSN";
            this.mmRecentDSN.Size = new System.Drawing.Size(326, 22);
            this.mmRecentDSN.Text = "Recent DSN Sources";
            this.mmRecentDSN.Click += new System.EventHandler(this.mmRecentDSN_Click);
            // 
            // mmFileSeparator2
            // 
            this.mmFileSeparator2.Name = "mmFileSeparator2";
            this.mmFileSeparator2.Size = new System.Drawing.Size(323, 6);
            // 
            // cmdSaveAsDefault
            // 
            this.cmdSaveAsDefault.Name = "cmdSaveAsDefault";
            this.cmdSaveAsDefault.Size = new System.Drawing.Size(326, 22);
            this.cmdSaveAsDefault.Text = "Use the current settings for all new components";
            this.cmdSaveAsDefault.Click += new System.EventHandler(this.cmdSaveAsDefault_Click);
            // 
            // mmFileSeparator3
            // 
            this.mmFileSeparator3.Name = "mmFileSeparator3";
            this.mmFileSeparator3.Size = new System.Drawing.Size(323, 6);
            // 
            // mmAdvancedConfiguration
            // 
            this.mmAdvancedConfiguration.Name = "mmAdvancedConfiguration";
            this.mmAdvancedConfiguration.Size = new System.Drawing.Size(326, 22);
            this.mmAdvancedConfiguration.Text = "Advanced Configuration...";
            this.mmAdvancedConfiguration.Click += new System.EventHandler(this.mmAdvancedConfiguration_Click);
            // 
            // mmHelp
            // 
            this.mmHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmHelpContents,
            this.mmHelpSeparator1,
            this.mmHelpWebSite,
            this.mmHelpSeparator2,
            this.mmHelpAbout});
            this.mmHelp.Name = "mmHelp";
            this.mmHelp.Size = new System.Drawing.Size(44, 20);
            this.mmHelp.Text = "&Help";
            // 
            // mmHelpContents
            // 
            this.mmHelpContents.Name = "mmHelpContents";
            this.mmHelpContents.Size = new System.Drawing.Size(193, 22);
            this.mmHelpContents.Text = "Contents";
            this.mmHelpContents.Click += new System.EventHandler(this.mmHelpContents_Click);
            // 
            // mmHelpSeparator1
            // 
            this.mmHelpSeparator1.Name = "mmHelpSeparator1";
            this.mmHelpSeparator1.Size = new System.Drawing.Size(190, 6);
            // 
            // mmHelpWebSite
            // 
            this.mmHelpWebSite.Name = "mmHelpWebSite";
            this.mmHelpWebSite.Size = new System.Drawing.Size(193, 22);
            this.mmHelpWebSite.Text = "www.calmeren.com";
            this.mmHelpWebSite.Click += new System.EventHandler(this.mmHelpWebSite_Click);
            // 
            // mmHelpSeparator2
            // 
            this.mmHelpSeparator2.Name = "mmHelpSeparator2";
            this.mmHelpSeparator2.Size = new System.Drawing.Size(190, 6);
            // 
            // mmHelpAbout
            // 
            this.mmHelpAbout.Name = "mmHelpAbout";
            this.mmHelpAbout.Size = new System.Drawing.Size(193, 22);
            this.mmHelpAbout.Text = "About...";
            this.mmHelpAbout.Click += new System.EventHandler(this.mmHelpAbout_Click);
            // 
            // stVersion
            // 
            this.stVersion.BackColor = System.Drawing.Color.Transparent;
            this.stVersion.Location = new System.Drawing.Point(838, 27);
            this.stVersion.Name = "stVersion";
            this.stVersion.Size = new System.Drawing.Size(122, 20);
            this.stVersion.TabIndex = 1;
            this.stVersion.Text = "Version:";
            this.stVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            // Error icons are placed relative to controls on this form. SetFieldsSelectedInfo uses
            // this provider for the selection label.
            this.errorProvider.ContainerControl = this;
            // 
            // warningProvider
            // 
            this.warningProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.warningProvider.ContainerControl = this;
            this.warningProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("warningProvider.Icon")));
            this.warningProvider.RightToLeft = true;
            // 
            // ProfilerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // Pressing Escape triggers cmdCancel, which runs the same save of settings and window
            // position as a click.
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(972, 568);
            this.Controls.Add(this.errCtrl);
            this.Controls.Add(this.tcTabControl);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.msMain);
            this.Controls.Add(this.stVersion);
            // Fixed border, with maximize and minimize removed, because the controls use absolute
            // positions computed for this size.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.msMain;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProfilerForm";
            this.ShowInTaskbar = false;
            this.Text = "Profiler";
            this.tcTabControl.ResumeLayout(false);
            this.tpProfileField.ResumeLayout(false);
            this.tpProfileField.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgInputField)).EndInit();
            this.tpOptions.ResumeLayout(false);
            this.tpOptions.PerformLayout();
            this.gbSetupOptions.ResumeLayout(false);
            this.gbSetupOptions.PerformLayout();
            this.gbAnalysisOptions.ResumeLayout(false);
            this.gbAnalysisOptions.PerformLayout();
            this.tpOutput.ResumeLayout(false);
            this.tpOutput.PerformLayout();
            this.gbOutFileStorage.ResumeLayout(false);
            this.gbOutFileStorage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components;
		private QuadeVik.MDTabControl tcTabControl;
		private QuadeVik.MDTabPage tpProfileField;
		private QuadeVik.MDTabPage tpOptions;
		private QuadeVik.MDTabPage tpOutput;
		private System.Windows.Forms.DataGridView dgInputField;
		private System.Windows.Forms.PictureBox pbLogo;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdHelp;
		private System.Windows.Forms.MenuStrip msMain;
		private System.Windows.Forms.ToolStripMenuItem mmFile;
		private System.Windows.Forms.ToolStripMenuItem cmdSaveCfg;
		private System.Windows.Forms.ToolStripMenuItem cmdOpenCfg;
		private System.Windows.Forms.ToolStripMenuItem mmRecentCfg;
		private System.Windows.Forms.ToolStripSeparator mmFileSeparator1;
		private System.Windows.Forms.ToolStripMenuItem cmdSaveDSN;
		private System.Windows.Forms.ToolStripMenuItem cmdOpenDSN;
		private System.Windows.Forms.ToolStripMenuItem mmRecentDSN;
		private System.Windows.Forms.ToolStripSeparator mmFileSeparator2;
		private System.Windows.Forms.ToolStripMenuItem cmdSaveAsDefault;
		private System.Windows.Forms.ToolStripSeparator mmFileSeparator3;
		private System.Windows.Forms.ToolStripMenuItem mmAdvancedConfiguration;
		private System.Windows.Forms.ToolStripMenuItem mmHelp;
		private System.Windows.Forms.ToolStripMenuItem mmHelpContents;
		private System.Windows.Forms.ToolStripSeparator mmHelpSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mmHelpWebSite;
		private System.Windows.Forms.ToolStripSeparator mmHelpSeparator2;
		private System.Windows.Forms.ToolStripMenuItem mmHelpAbout;
		private System.Windows.Forms.Label stVersion;
		private System.Windows.Forms.Label stProfileFieldDesc;
		private System.Windows.Forms.CheckBox ckbProfile;
		private System.Windows.Forms.Label stGeneralAnalysisDesc;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.Label errCtrl;
		private System.Windows.Forms.ErrorProvider warningProvider;
		private System.Windows.Forms.GroupBox gbOutFileStorage;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.TextBox edOutPutFile;
		private System.Windows.Forms.Label stOutPutFile;
		private System.Windows.Forms.Label stOutputPageDesc;
		private System.Windows.Forms.CheckBox ckbResults;
		private System.Windows.Forms.CheckBox ckbPassThrough;
		private System.Windows.Forms.Label stInputFieldInfo;
		private System.Windows.Forms.GroupBox gbSetupOptions;
		private System.Windows.Forms.GroupBox gbAnalysisOptions;
		private System.Windows.Forms.CheckBox ckbOptSortAnalysis;
		private System.Windows.Forms.CheckBox ckbOptDataAggregation;
		private System.Windows.Forms.CheckBox ckbOptMatchupAnalysis;
		private System.Windows.Forms.CheckBox ckbOptRightFielderAnalysis;
		private System.Windows.Forms.Label stJobDescription;
		private System.Windows.Forms.Label stJobName;
		private System.Windows.Forms.Label stUserName;
		private System.Windows.Forms.Label stTableName;
		private System.Windows.Forms.TextBox edJobDescription;
		private System.Windows.Forms.TextBox edJobName;
		private System.Windows.Forms.TextBox edUserName;
		private System.Windows.Forms.TextBox edTableName;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dcProfile;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dcPassThrough;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dcResults;
		private System.Windows.Forms.DataGridViewTextBoxColumn dcColumnName;
		private System.Windows.Forms.DataGridViewComboBoxColumn dcDataType;
		private System.Windows.Forms.DataGridViewTextBoxColumn dcColumnType;
		private System.Windows.Forms.DataGridViewTextBoxColumn dcLength;
		private System.Windows.Forms.DataGridViewTextBoxColumn dcPrecision;
		private System.Windows.Forms.DataGridViewTextBoxColumn dcScale;
		private System.Windows.Forms.DataGridViewTextBoxColumn dcAdvancedSettings;
		private System.Windows.Forms.DataGridViewButtonColumn dcAdvancedBtn;
		private System.Windows.Forms.LinkLabel lkCommunityEdition0;
		private System.Windows.Forms.LinkLabel lkCommunityEdition1;
		private System.Windows.Forms.LinkLabel lkCommunityEdition2;
		private System.Windows.Forms.Label stOutAppendMode;
		private System.Windows.Forms.RadioButton rbOutAppend;
		private System.Windows.Forms.CheckBox cbOutFileTimeStamp;
		private System.Windows.Forms.RadioButton rbOutMustNotExist;
		private System.Windows.Forms.RadioButton rbOutOverwrite;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.LinkLabel lkNoLicense0;
		private System.Windows.Forms.LinkLabel lkNoLicense1;
		private System.Windows.Forms.LinkLabel lkNoLicense2;
		/// <summary>
		/// Combo editing control that the grid most recently showed. It is assigned in
		/// dgInputField_EditingControlShowing.
		/// </summary>
		private System.Windows.Forms.ComboBox cellComboBox;

        /// <summary>
        /// Builds the grid rows, disables OK until SetOkCmd first runs, and puts the three header
        /// checkboxes over the first three column headers. With the designer values (grid at 12,
        /// 84, column widths 60 and 90), this gives y = 90, x0 = 16, x1 = 76 and x2 = 76 + 90 + 2 =
        /// 168. Changing a column width therefore moves the header boxes with it.
        /// </summary>
        private void InitializeProfilerControls ()
		{
			// Input Field
			this.SelectedRowIndex = -1;

			// OK stays disabled until SetProfilerControlData calls SetOkCmd and finds a usable
			// selection.
			cmdOk.Enabled = false;

			InitProfilerDataGrid ();

			// Just below the Header of the dgInputField
			int y = this.dgInputField.Location.Y + 6;
			// The left edge of the Profile header, with a small inset, where the Profile header
			// box is placed.
			int x0 = this.dgInputField.Left + 4;

			// The width of the dgInputField Index and Source columns
			int x1 = x0 + this.dgInputField.Columns [0].Width;
			int x2 = x1 + this.dgInputField.Columns [1].Width + 2;

			ckbProfile.Location = new Point (x0, y);
			ckbPassThrough.Location = new Point (x1, y);
			ckbResults.Location = new Point (x2, y);

			// Registers one tip for each header checkbox. The constructor registers them all at
			// its end.
			BalloonTipsList.Add (new ControlBalloonInfo (ckbProfile, GetLocalizedString ("proProfileChkt"), GetLocalizedString ("proProfileChk")));
			BalloonTipsList.Add (new ControlBalloonInfo (ckbPassThrough, GetLocalizedString ("proPassThruChkt"), GetLocalizedString ("proPassThruChk")));
			BalloonTipsList.Add (new ControlBalloonInfo (ckbResults, GetLocalizedString ("proResultsChkt"), GetLocalizedString ("proResultsChk")));
		}

		/// <summary>
		/// Adds one row per column of the first input's virtual input, in its order, skipping
		/// binary types. Each row gets eleven cells matching the designer's column order, so cell
		/// indices here and in every handler must match that list. All checkboxes start unchecked
		/// and expected content starts as the placeholder.
		/// </summary>
		private void InitProfilerDataGrid ()
		{
			int idx = 0;
			// Removes any existing rows first, so calling this again does not duplicate rows.
			ClearDataGridViewControl ();
			DataGridViewRow row;
			// Only InputCollection[0] is read. The virtual input lists the upstream columns that
			// are available to the component, not only the ones it already uses.
			IDTSVirtualInputColumnCollection100 cols = metaData.InputCollection [0].GetVirtualInput ().VirtualInputColumnCollection;
			foreach (IDTSVirtualInputColumn100 col in cols) {
				// Not allowed to profile binary data: BYTES, IMAGE, GUID
				if (col.DataType == DataType.DT_BYTES || col.DataType == DataType.DT_IMAGE || col.DataType == DataType.DT_GUID) {
					continue;
				}

				// Rows are built cell by cell and added whole, so the grid never holds a row with
				// only some of its cells.
				row = new DataGridViewRow ();

				// Add returns the new cell's index, so idx runs from 0 to 10 in step with the grid
				// columns.
				idx = row.Cells.Add (new DataGridViewCheckBoxCell ());
				row.Cells [idx].Value = false;

				idx = row.Cells.Add (new DataGridViewCheckBoxCell ());
				row.Cells [idx].Value = false;

				// Results uses the custom checkbox cell and starts read-only, because Profile
				// starts unchecked.
				idx = row.Cells.Add (new MD_DataGridViewCheckBoxCell ());
				row.Cells [idx].Value = false;
				row.Cells [idx].ReadOnly = true;

				idx = row.Cells.Add (new DataGridViewTextBoxCell ());
				row.Cells [idx].Value = col.Name;

				idx = row.Cells.Add (new DataGridViewComboBoxCell ());
				// The choices depend on the column's SSIS type, so rows of different types offer
				// different expected contents.
				FillDataTypeComboBox ((DataGridViewComboBoxCell) row.Cells [idx], col.DataType);
				// The "[Select One]" placeholder means no choice has been made.
				// VerifyFieldHasExpectedContent tests for this exact text.
				row.Cells [idx].Value = "[Select One]";

				idx = row.Cells.Add (new DataGridViewTextBoxCell ());
				// The enum name, such as "DT_WSTR", is stored as text. GuessDataType compares
				// against these names and GetProfilerControlData parses them back with Enum.Parse.
				row.Cells [idx].Value = col.DataType.ToString ();

				idx = row.Cells.Add (new DataGridViewTextBoxCell ());
				// Length, precision and scale start as plain numbers. SetMaxValue may later
				// rewrite them in the form "value (max)".
				row.Cells [idx].Value = col.Length.ToString ();

				idx = row.Cells.Add (new DataGridViewTextBoxCell ());
				row.Cells [idx].Value = col.Precision.ToString ();

				idx = row.Cells.Add (new DataGridViewTextBoxCell ());
				row.Cells [idx].Value = col.Scale.ToString ();

				idx = row.Cells.Add (new DataGridViewTextBoxCell ());
				// The settings text stays empty until SetProfilerControlData finds advanced values
				// for the field.
				row.Cells [idx].Value = "";

				idx = row.Cells.Add (new MDDataGridViewButtonCell ());
				// The button cell starts read-only. The handlers then set it to the inverse of
				// Profile, and ProfilerAdvancedSetting uses that flag to decide whether a row is
				// profiled.
				row.Cells [idx].ReadOnly = true;
				row.Cells [idx].Value = "...";

				this.dgInputField.Rows.Add (row);
			}
		}

		/// <summary>
		/// Fills one row's expected-content list according to its SSIS type. Every description is
		/// trimmed with Substring(8), the same trimming GuessDataType uses, so a guessed value
		/// matches an item's text.
		/// </summary>
		private void FillDataTypeComboBox (DataGridViewComboBoxCell cell, DataType colDataType)
		{
			// Clears the list first, so a cell filled earlier does not keep stale items.
			cell.Items.Clear ();
			int itemIdx;
			String [] itemList;

			// Numeric types get only the numeric choice. Date and time types get the three date
			// orderings. Every other type gets the placeholder followed by each type the profiler
			// lists.
			switch (colDataType) {
				case DataType.DT_I1:
				case DataType.DT_I2:
				case DataType.DT_I4:
				case DataType.DT_I8:
				case DataType.DT_UI1:
				case DataType.DT_UI2:
				case DataType.DT_UI4:
				case DataType.DT_UI8:
				case DataType.DT_R4:
				case DataType.DT_R8:
				case DataType.DT_CY:
				case DataType.DT_DECIMAL:
				case DataType.DT_NUMERIC:
					cell.Items.Add (profiler.GetDataTypeDescription (mdProfiler.ProfilerDataType.DataTypeNumeric).Substring (8));
					break;

				case DataType.DT_DATE:
				case DataType.DT_DBDATE:
				case DataType.DT_DBTIME:
                case DataType.DT_DBTIMESTAMP:
				case DataType.DT_DBTIME2:
				case DataType.DT_DBTIMESTAMP2:
				case DataType.DT_DBTIMESTAMPOFFSET:
					cell.Items.Add (profiler.GetDataTypeDescription (mdProfiler.ProfilerDataType.DataTypeDateDMY).Substring (8));
					cell.Items.Add (profiler.GetDataTypeDescription (mdProfiler.ProfilerDataType.DataTypeDateMDY).Substring (8));
					cell.Items.Add (profiler.GetDataTypeDescription (mdProfiler.ProfilerDataType.DataTypeDateYMD).Substring (8));
					break;

				default:
					// GetDataTypeEnum returns a comma-separated list. Entries that don't parse as
					// integers are skipped, so a list such as "1,2,x" gives two items after the
					// placeholder.
					itemList = profiler.GetDataTypeEnum ().Split (new Char[] { ',' });

					cell.Items.Add ("[Select One]");
					foreach (String str in itemList) {
						if (Int32.TryParse (str, out itemIdx)) {
							cell.Items.Add (profiler.GetDataTypeDescription ((mdProfiler.ProfilerDataType) (itemIdx)).Substring (8));
						}
					}
					break;
			}
		}

		private void ClearDataGridViewControl ()
		{
			// A grid that has not been created yet leaves nothing to clear.
			if (dgInputField == null)
				return;

			if (dgInputField.RowCount > 0) {
				// Rows are removed from last to first, so each RemoveAt index stays valid while
				// the count shrinks.
				for (int i = dgInputField.RowCount - 1; i >= 0; i--) {
					dgInputField.Rows.RemoveAt (i);
				}
			}
		}

		/// <summary>
		/// Applies Data.SelectedProfileField to the existing grid rows by column name. A row whose
		/// saved entry profiles or passes through gets its checkboxes, expected content, size
		/// columns and read-only flags from that entry. A row with no entry gets a guessed expected
		/// content only when guessDataTypes is set. OK, the selection label and the header
		/// checkboxes are then recomputed from the grid.
		/// </summary>
		private void SetProfilerControlData (bool guessDataTypes)
		{
			int selectedCount = 0;

			for (int i = 0; i < dgInputField.RowCount; i++) {
				// Column 3 holds the upstream column name that InitProfilerDataGrid set, which is
				// the key used to match saved settings.
				String fieldName = dgInputField [3, i].Value.ToString ();
				// Equals is an exact, case-sensitive match. An upstream column that was renamed or
				// has different casing finds no saved entry and keeps its default row.
				ProfilerFieldInfo fieldSetting = Data.SelectedProfileField.Find (
					delegate (ProfilerFieldInfo pfi){ return pfi.columnName.Equals (fieldName); }
				);

				if (fieldSetting != null) {
					// A saved entry with neither Profile nor PassThrough set is skipped, and the
					// row keeps its defaults.
					if (fieldSetting.profile || fieldSetting.passThrough) {
						dgInputField [0, i].Value = fieldSetting.profile;
						dgInputField [1, i].Value = fieldSetting.passThrough;
						// Demo mode always shows Results unchecked, whatever the saved entry says.
						dgInputField [2, i].Value = (Settings.LicenseMode == ProfilerSettings.eLicenseMode.DemoLicense ?
						false : fieldSetting.results);
						dgInputField [4, i].Value = fieldSetting.expectContent;

						// Length, precision and scale show the saved value, with the saved maximum
						// in parentheses when one exists.
						SetMaxValue (i, eProfilerColumns.Length, fieldSetting.length, fieldSetting.maxLength);
						SetMaxValue (i, eProfilerColumns.Precision, fieldSetting.precision, fieldSetting.maxPrecision);
						SetMaxValue (i, eProfilerColumns.Scale, fieldSetting.scale, fieldSetting.maxScale);

						// If any advanced value is set, the settings column shows a fixed note.
						// The values themselves stay in Data.
						if (fieldSetting.defaultValue != null ||
						    fieldSetting.lowerBound != null ||
						    fieldSetting.upperBound != null ||
						    !string.IsNullOrEmpty (fieldSetting.regExValues)) {
							dgInputField [9, i].Value = "Advance Settings Implemented...";
						}

						// Results, expected content and the advanced button are editable only on
						// profiled rows, and Results is never editable in demo mode.
						dgInputField [2, i].ReadOnly = ((Settings.LicenseMode == ProfilerSettings.eLicenseMode.DemoLicense) || !fieldSetting.profile);
						dgInputField [4, i].ReadOnly = !fieldSetting.profile;
						dgInputField [10, i].ReadOnly = !fieldSetting.profile;
					}
				} else if (guessDataTypes) {
					// Rows without a saved entry get a guess from their name and SSIS type. Rows
					// that have an entry keep whatever it set.
					dgInputField [4, i].Value = GuessDataType (dgInputField [3, i].Value.ToString (), dgInputField [5, i].Value.ToString ());
				}
			}

			// selectedCount starts at 0 and returns as the number of profiled rows that have a
			// real expected content. The label and the Results header use that count.
			cmdOk.Enabled = SetOkCmd (ref selectedCount);
			SetFieldsSelectedInfo (selectedCount);
			// The Results header is enabled only when at least one valid profiled row exists and
			// the mode is not demo.
			ckbResults.Enabled = (selectedCount > 0 ? (Settings.LicenseMode != ProfilerSettings.eLicenseMode.DemoLicense) : false);
			ckbProfile.CheckState = MD_DataGridViewCheckBoxCell.DetermineCheckBoxState (dgInputField, 0);
			ckbPassThrough.CheckState = MD_DataGridViewCheckBoxCell.DetermineCheckBoxState (dgInputField, 1);
			ckbResults.CheckState = MD_DataGridViewCheckBoxCell.DetermineCheckBoxState (dgInputField, 2);

			// Clears the automatic first-cell selection, so no row looks chosen after loading.
			dgInputField.ClearSelection ();
		}

		/// <summary>
		/// Shows a size value with its optional maximum. For example, val 50 with maxVal "100"
		/// shows "50 (100)", while a null or empty maxVal shows "50".
		/// </summary>
		private void SetMaxValue (int row, eProfilerColumns col, int val, String maxVal)
		{
			if (maxVal != null && maxVal != "") {
				// The enum value is cast to a grid column index, so eProfilerColumns must follow
				// the designer's column order.
				dgInputField [(int) col, row].Value = string.Format ("{0} ({1})", val, maxVal);
			} else {
				dgInputField [(int) col, row].Value = val.ToString ();
			}
		}

		/// <summary>
		/// Returns whether OK may be enabled, and adds to the ref count the profiled rows that have
		/// a real expected content. For example, one row profiled with a chosen type plus one row
		/// that only passes through gives profile = 1 and true. Any profiled row left on the
		/// placeholder gives false. Rows that only pass through give 0 + 0 and false.
		/// </summary>
		private bool SetOkCmd (ref int profile)
		{
			int passthru = 0;
			bool errors = false;

			for (int i = 0; i < dgInputField.RowCount; i++) {
				// EditedFormattedValue includes the current cell's uncommitted edit, so a checkbox
				// just clicked counts before its value is committed.
				if ((Boolean) dgInputField [0, i].EditedFormattedValue) {
					// Pass-through is counted only inside profiled rows, so pass-through on its
					// own never enables OK.
					if ((Boolean) dgInputField [1, i].EditedFormattedValue)
						passthru++;

					// The helper increments the count for a valid row. A row left on the
					// placeholder marks an error, which disables OK regardless of the other rows.
					if (!VerifyFieldHasExpectedContent (i, ref profile))
						errors = true;
				}
			}

			if (errors || profile + passthru == 0)
				return false;

			return true;
		}

		/// <summary>
		/// Rebuilds Data.SelectedProfileField from the grid. Each row with Profile or PassThrough
		/// checked becomes a new entry. Sizes, and for profiled rows the advanced values, are
		/// carried over from the old entry with the same name. Rows with neither box checked are
		/// dropped, along with their advanced values.
		/// </summary>
		private void GetProfilerControlData ()
		{
			// The old entries are copied aside before the list is cleared, so they can still be
			// looked up by name during the rebuild.
			List<ProfilerFieldInfo> priorSettings = new List<ProfilerFieldInfo> ();

			foreach (ProfilerFieldInfo profCol in Data.SelectedProfileField) {
				priorSettings.Add (profCol);
			}
			Data.SelectedProfileField.Clear ();

			for (int i = 0; i < dgInputField.RowCount; i++) {
				// Both cells are seeded with false, so in practice every row passes this test. The
				// profile and pass-through test below decides what is kept.
				if (dgInputField [0, i].Value != null || dgInputField [1, i].Value != null) {
					ProfilerFieldInfo profCol = new ProfilerFieldInfo (dgInputField [3, i].Value.ToString ());

					profCol.profile = (Boolean) dgInputField [0, i].Value;
					profCol.passThrough = (Boolean) dgInputField [1, i].Value;
					profCol.results = (Boolean) dgInputField [2, i].Value;
					profCol.expectContent = dgInputField [4, i].Value.ToString ();
					// Parsed, ignoring case, from the enum name that InitProfilerDataGrid stored
					// as text, so the type round-trips.
					profCol.dataType = (DataType) Enum.Parse (typeof (DataType), dgInputField [5, i].Value.ToString (), true);

					// Keep structure, values should still be correct
					ProfilerFieldInfo priorSetting = priorSettings.Find (
                        delegate (ProfilerFieldInfo pfi){ return pfi.columnName.Equals (profCol.columnName); }
                    );

					// Sizes are copied from the old entry and not parsed from the grid, because
					// the grid text may carry the "(max)" suffix written by SetMaxValue.
					if (priorSetting != null) {
						profCol.length = priorSetting.length;
						profCol.precision = priorSetting.precision;
						profCol.scale = priorSetting.scale;
					}

					if (profCol.profile || profCol.passThrough) {
						// keep any advanced settings
						if (priorSetting != null && profCol.profile) {
							// Maximums, default, bounds and pattern survive only while the row
							// stays profiled. Unchecking Profile drops them at the next rebuild,
							// even if pass-through remains.
							profCol.maxScale = priorSetting.maxScale;
							profCol.maxPrecision = priorSetting.maxPrecision;
							profCol.maxLength = priorSetting.maxLength;

							profCol.defaultValue = priorSetting.defaultValue;
							profCol.upperBound = priorSetting.upperBound;
							profCol.lowerBound = priorSetting.lowerBound;
							profCol.regExValues = priorSetting.regExValues;
						}

						// Don't need to reset since it is adding to cleared list above
						Data.SelectedProfileField.Add (profCol);
					}
				}
			}
		}

		/// <summary>
		/// Updates the count label under the grid. For example, 3 checked out of 10 rows gives
		/// "There are 3 of 10 profile field(s) selected.", and 10 of 10 gives "All profile fields
		/// selected." Zero shows a message and an error icon beside the label.
		/// </summary>
		private void SetFieldsSelectedInfo (int totalChecked)
		{
			Label lab = stInputFieldInfo;
			int dataCount = this.dgInputField.RowCount;

			// Any earlier error icon is cleared first, so it disappears as soon as a valid
			// selection exists.
			errorProvider.SetError (lab, "");

			if (totalChecked > 0) {
				lab.Text = string.Format (@"There are {0} of {1} profile field(s) selected.", totalChecked, dataCount);
				if (totalChecked == dataCount) {
					lab.Text = "All profile fields selected.";
				}
			} else {
				lab.Text = "No Profile Field is Selected.";
				errorProvider.SetIconAlignment (lab, ErrorIconAlignment.MiddleLeft);
				errorProvider.SetError (lab, "You must select a Profile Field.");
			}
		}

		/// <summary>
		/// Reacts to clicks on cell content, depending on the column. Profile commits its value and
		/// updates OK, the count, the header box and the row's read-only flags. PassThrough and
		/// Results toggle their value. Expected contents opens its list. The button opens the
		/// advanced dialog.
		/// </summary>
		private void dgInputField_CellContentClick (object sender, DataGridViewCellEventArgs e)
		{
			if (dgInputField.CurrentCell != null) {

				// Header clicks arrive with RowIndex -1 and are ignored.
				if (0 <= e.RowIndex) {
					// Remembers the row, so the drop-down close handler knows that the user has
					// interacted with the grid.
					SelectedRowIndex = e.RowIndex;

					int profile = 0;
					switch (e.ColumnIndex) {
						// Ignore click on Column Name
						case (3):
							break;

						case (0):
							// The edited value already holds the new state. Copying it into Value
							// commits the toggle at once, so SetOkCmd and the header state see it.
							bool check = (Boolean) dgInputField [0, e.RowIndex].EditedFormattedValue;
							dgInputField [e.ColumnIndex, e.RowIndex].Value = check;

							cmdOk.Enabled = SetOkCmd (ref profile);
							SetFieldsSelectedInfo (profile);

							ckbProfile.CheckState = MD_DataGridViewCheckBoxCell.DetermineCheckBoxState (dgInputField, e.ColumnIndex);

							// The row's Results, expected-content and advanced button cells follow
							// the new Profile state. Results stays locked in demo mode either way.
							dgInputField [2, e.RowIndex].ReadOnly = ((Settings.LicenseMode == ProfilerSettings.eLicenseMode.DemoLicense) ||
								!check);
							dgInputField [4, e.RowIndex].ReadOnly = !check;
							dgInputField [10, e.RowIndex].ReadOnly = !check;

							// The Results header is enabled only while a valid profiled row exists
							// and the mode is not demo.
							ckbResults.Enabled = (profile > 0 ? (Settings.LicenseMode != ProfilerSettings.eLicenseMode.DemoLicense) : false);
							break;

						case (1):
							// PassThrough writes the opposite of its edited value. It only affects
							// OK and its own header box, not the count label or any read-only
							// flags.
							dgInputField [e.ColumnIndex, e.RowIndex].Value = !(Boolean) dgInputField [e.ColumnIndex, e.RowIndex].EditedFormattedValue;
							cmdOk.Enabled = SetOkCmd (ref profile);
							ckbPassThrough.CheckState = MD_DataGridViewCheckBoxCell.DetermineCheckBoxState (dgInputField, e.ColumnIndex);
							break;

						case (2):
							// Results changes only when the cell is editable and the mode is not
							// demo. A click that fails the test leaves the value and the header as
							// they were.
							if (!dgInputField [e.ColumnIndex, e.RowIndex].ReadOnly &&
								Settings.LicenseMode != ProfilerSettings.eLicenseMode.DemoLicense) {
								dgInputField [e.ColumnIndex, e.RowIndex].Value = !(Boolean) dgInputField [e.ColumnIndex, e.RowIndex].EditedFormattedValue;
								ckbResults.CheckState = MD_DataGridViewCheckBoxCell.DetermineCheckBoxState (dgInputField, e.ColumnIndex);
							}
							break;

						case (4):
							// Expected contents enters edit mode at once and opens its list, so
							// one click is enough to choose.
							dgInputField.BeginEdit (true);
							if (dgInputField.EditingControl != null)
								((ComboBox) dgInputField.EditingControl).DroppedDown = true;
							break;

						case (10):
							// Opens the per-field dialog. ProfilerAdvancedSetting itself ignores
							// rows whose button cell is read-only.
							ProfilerAdvancedSetting (e.RowIndex);
							break;

						default:
							break;
					}
				}
			}
			// Repaints after every content click, including ignored ones, so the button cells show
			// their current enabled look.
			dgInputField.Invalidate ();
		}

		private void dgInputField_CellContentDoubleClick (object sender, DataGridViewCellEventArgs e)
		{
			// The second of two quick clicks raises only the double-click event. Forwarding it
			// gives the same toggle, so fast clicks are not lost.
			dgInputField_CellContentClick (sender, e);
		}

		private void dgInputField_CellMouseClick (object sender, DataGridViewCellMouseEventArgs e)
		{
			// Any editable current cell enters edit mode on the first mouse click. The
			// expected-contents column also opens its list.
			if (dgInputField.CurrentCell != null && !dgInputField.CurrentCell.ReadOnly) {
				dgInputField.BeginEdit (true);
				if (dgInputField.EditingControl != null) {
					switch (dgInputField.CurrentCell.ColumnIndex) {
						case (4):
							((ComboBox) dgInputField.EditingControl).DroppedDown = true;
							break;
					}
				}
			}
		}

		private void dgInputField_CellMouseDoubleClick (object sender, DataGridViewCellMouseEventArgs e)
		{
			// Double-clicking the read-only size or settings columns (6 to 9) also opens the
			// per-field advanced dialog.
			if (dgInputField.CurrentCell != null && 0 <= e.RowIndex) {
				switch (e.ColumnIndex) {
					case (6):
					case (7):
					case (8):
					case (9):
						ProfilerAdvancedSetting (e.RowIndex);
						break;

					default:
						break;
				}
			}
		}

		/// <summary>
		/// Because a handler is attached, the grid does not show its default error dialog when a
		/// cell value cannot be formatted or parsed. Such errors are dropped here.
		/// </summary>
		private void dgInputField_DataError (object sender, DataGridViewDataErrorEventArgs e)
		{
		}

		/// <summary>
		/// Copies the grid into Data first, so the dialog edits the current list. It then opens the
		/// per-field advanced dialog, but only for rows whose button cell is editable, which the
		/// handlers keep equal to Profile being checked.
		/// </summary>
		private void ProfilerAdvancedSetting (int row)
		{
			// Save any changes that were made to regEx and advance settings
			GetProfilerControlData ();

			// Is the row flagged for Profile, if not ignore and don't show message
			if (!dgInputField [10, row].ReadOnly) {
				// The field list and the grid go in by ref together with the row, so the dialog
				// can read and update the entry and the row it was opened for.
				ProfilerAdvancedForm frm = new ProfilerAdvancedForm(ref Data.SelectedProfileField, ref dgInputField, row, Settings, Connections);
				frm.ShowDialog ();

				// To enable/disable button baseed on Results box
				dgInputField.Invalidate ();
			}
		}

		private void dgInputField_EditingControlShowing (object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			// The grid reuses one editing control for each column type. The handler is removed
			// before it is added, so the same combo never carries it twice.
			cellComboBox = e.Control as ComboBox;
			if (cellComboBox != null) {
				cellComboBox.DropDownClosed -= new System.EventHandler (this.cellComboBox_DropDownClosed);
				cellComboBox.DropDownClosed += new System.EventHandler (this.cellComboBox_DropDownClosed);
			}
		}

		/// <summary>
		/// Runs when the expected-contents list closes. It recomputes OK, the count label and the
		/// Profile and Results header boxes. SetOkCmd reads edited values, so the choice counts
		/// before the cell commits.
		/// </summary>
		private void cellComboBox_DropDownClosed (object sender, EventArgs e)
		{
			if (this.SelectedRowIndex != -1) {
				int count = 0;
				cmdOk.Enabled = SetOkCmd (ref count);
				SetFieldsSelectedInfo (count);
				ckbProfile.CheckState = MD_DataGridViewCheckBoxCell.DetermineCheckBoxState (dgInputField, 0);
				ckbResults.CheckState = MD_DataGridViewCheckBoxCell.DetermineCheckBoxState (dgInputField, 2);
			}
		}

		/// <summary>
		/// Checks one row. A profiled row still on the "[Select One]" placeholder gets an error
		/// text on its expected-content cell and a red name, and returns false. The ref count is
		/// raised only for rows that pass, for example 2 becomes 3 for a profiled row with a chosen
		/// type.
		/// </summary>
		private bool VerifyFieldHasExpectedContent (int row, ref int profile)
		{
			// Styles are reset first, so a row that has since been fixed loses its red name and
			// error text.
			this.dgInputField [3, row].Style.ForeColor = Color.Black;
			dgInputField [4, row].ErrorText = "";

			if ((Boolean) dgInputField [0, row].EditedFormattedValue == true) {
				DataGridViewComboBoxCell ecCell = (DataGridViewComboBoxCell) dgInputField.Rows [row].Cells [4];
				// Increments first and takes the increment back on failure, so the count in the
				// end includes only valid profiled rows.
				profile++;

				// The placeholder text is compared exactly; any other non-null choice is accepted.
				if (ecCell.EditedFormattedValue != null && ecCell.EditedFormattedValue.ToString ().Equals ("[Select One]")) {
					String msg = String.Format (GetLocalizedString ("ExpectedContentErr"),
						dgInputField [3, row].EditedFormattedValue.ToString ());
					dgInputField [4, row].ErrorText = msg;
					this.dgInputField [3, row].Style.ForeColor = Color.Red;

					profile--;
					return false;
				}
			}

			return true;
		}

		private void ckbProfile_Click (object sender, EventArgs e)
		{
			// Applies the header box to the Profile column of the grid.
			MD_DataGridViewCheckBoxCell.FillCheckBoxState (dgInputField, 0, ckbProfile);

			for (int i = 0; i < this.dgInputField.Rows.Count; ++i) {
				// Rows whose Profile cell is read-only are skipped. Every other row gets its
				// Results, expected-content and button flags from the header state, with Results
				// kept locked in demo mode.
				if (!dgInputField [0, i].ReadOnly) {
					dgInputField [2, i].ReadOnly = ((Settings.LicenseMode == ProfilerSettings.eLicenseMode.DemoLicense) ||
							!ckbProfile.Checked);
					dgInputField [4, i].ReadOnly = !ckbProfile.Checked;
					dgInputField [10, i].ReadOnly = !ckbProfile.Checked;
				}
			}
			// Repaints the grid at once, so the new read-only look shows before the counts below
			// are recomputed.
			dgInputField.Update ();
			dgInputField.Refresh ();

			ckbResults.CheckState = MD_DataGridViewCheckBoxCell.DetermineCheckBoxState (dgInputField, 2);

			int profile = 0;
			// Recomputes OK and the count label from the new Profile values.
			cmdOk.Enabled = SetOkCmd (ref profile);
			SetFieldsSelectedInfo (profile);
		}

		private void ckbPassThrough_Click (object sender, EventArgs e)
		{
			// Applies the header box to the PassThrough column and recomputes OK. The count label
			// is left as it is, because pass-through does not change it.
			MD_DataGridViewCheckBoxCell.FillCheckBoxState (dgInputField, 1, ckbPassThrough);

			int profile = 0;
			cmdOk.Enabled = SetOkCmd (ref profile);
		}

		private void ckbResults_Click (object sender, EventArgs e)
		{
			// Applies the header box to the Results column. The header is disabled in demo mode
			// and when no profiled row exists, so it can't be clicked then.
			MD_DataGridViewCheckBoxCell.FillCheckBoxState (dgInputField, 2, ckbResults);
		}

		private void SetProfilerControlError (MDSSISDataStore.ErrorInfo error_)
		{
			// Switches to the input tab and shows the error balloon on the tab page itself, not on
			// a single grid cell.
			tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf (tpProfileField);
			tpProfileField.Focus ();

			ShowBalloon (tpProfileField, error_.ShortMessage, error_.LongMessage);
		}

		/// <summary>
		/// Suggests an expected content for a row that has no saved setting. Numeric, date and
		/// boolean SSIS types map directly. String types are matched against the column name, and
		/// any other type returns the "[Select One]" placeholder. The result uses the same trimming
		/// as FillDataTypeComboBox, so it matches one of the row's items.
		/// </summary>
		private string GuessDataType (string columnName, string dataType)
		{
			// Generate an array to check for Name and Address input fields, array .
			string [][] regNames = {
				new string [] { @"^Full[_ \-]?Name$", @"^Name[_ \-]?Full$", @"^Full$", @"^Name$", @"^Name[_ \-]?1$", @"^Contact$", @"^Full[_ \-]?N.*$" },
				new string [] { @"^Inv[_ \-]?Name$", @"^Name[_ \-]?Inv$", @"^Inv$", @"^Inv.*[_ \-]?N.*$" },
				new string [] { @"^Prefix$", @"^Salutation$", @"Name[_ \-]?Pre.*$" },
				new string [] { @"^First[_ \-]?Name$", @"^F[_ \-]?N$", @"^F[_ \-]?Name$", @"^F[_ \-]?N.*$", @"^First$" },
				new string [] { @"^Middle[_ \-]?Name$", @"^M[_ \-]?N$", @"^M[_ \-]?Name$", @"^M[_ \-]?N.*$", @"^Middle$" },
				new string [] { @"^Last[_ \-]?Name$", @"^L[_ \-]?N$", @"^L[_ \-]?Name$", @"^L[_ \-]?N.*$", @"^Last$" },
				new string [] { @"^Suffix$", @"^Generational$", @"Name[_ \-]?Suf.*$" },
				new string [] { @"^Title$", @"^Dept$", @"Department$" },
				new string [] { @"^Company$", @"^CO$", @"^Organization$", @"^Org$", @"^Business$",
                                @"^Company[_ \-]?Name$", @"^Co[_ \-]?Name$", @"^Organization[_ \-]?Name$", @"^Org[_ \-]?Name$", @"^Business[_ \-]?Name$",
                                @"^Co$", @"^Cor.*$", @"^Com.*$" , @"^Org.*$", @"^Bus.*$"},
				new string [] { @"^Address$", @"^Street$", @"^Add$", @"^Addr$", @"^Str$",
                                @"^Street[_ \-]?Address$", @"^Delivery[_ \-]?Address$", @"^Business[_ \-]?Address$", @"^Mailing[_ \-]?Address$",
                                @"^Add.*1$", @"^Str.*1$" },
				new string [] { @"^City$", @"^Town$", @"^Municipality$", @"^Delivery[_ \-]?City$", @"^Mailing[_ \-]?City$", @"^Muni.*$" },
				new string [] { @"^State$", @"^Province$", @"^Delivery[_ \-]?State$", @"^Mailing[_ \-]?State$", @"^State[_ \-]?Code$", @"^St$", @"^Prov.*$" },
				new string [] { @"^Zip([_ \-]?Code)?$", @"^Delivery[_ \-]?Zip([_ \-]?Code)?$", @"^Mailing[_ \-]?Zip([_ \-]?Code)?$",
                                @"^Postal[_ \-]?Code$", @"^Post[_ \-]?Code$", @"^P[_ \-]?C$", @"^Zip.*$" },
				new string [] { @"^CitySt.*Zip$", @"^LastLine$", @"^CSZ$" },
				new string [] { @"^Country$", @"^Cntry$", @"^Ctry$" },
				new string [] { @"^Phone$", @"^Fax$", @"^.*Phone.*$", @"^.*Fax.*$" },
				new string [] { @"^E[_ \-]?Mail.*$" }
			};

			// Start simple, it is what is expected
			if (dataType == "DT_I1" || dataType == "DT_I2" || dataType == "DT_I4" || dataType == "DT_I8" ||
			    dataType == "DT_UI1" || dataType == "DT_UI2" || dataType == "DT_UI4" || dataType == "DT_UI8") {
				// Integers, floats and currency or decimal types all map to the numeric choice.
				return profiler.GetDataTypeDescription (mdProfiler.ProfilerDataType.DataTypeNumeric).Substring (8);
			} else if (dataType == "DT_R4" || dataType == "DT_R8") {
				return profiler.GetDataTypeDescription (mdProfiler.ProfilerDataType.DataTypeNumeric).Substring (8);
			} else if (dataType == "DT_CY" || dataType == "DT_DECIMAL" || dataType == "DT_NUMERIC") {
				return profiler.GetDataTypeDescription (mdProfiler.ProfilerDataType.DataTypeNumeric).Substring (8);
			} else if (dataType == "DT_DATE" || dataType == "DT_FILETIME" || dataType == "DT_DBDATE" ||
			           dataType == "DT_DBTIME" || dataType == "DT_DBTIMESTAMP" || dataType == "DT_DBTIME2" ||
			           dataType == "DT_DBTIMESTAMPOFFSET" || dataType == "DT_DBTIMESTAMP2") {
				// Every date and time type defaults to the year-month-day ordering.
				return profiler.GetDataTypeDescription (mdProfiler.ProfilerDataType.DataTypeDateYMD).Substring (8);
			} else if (dataType == "DT_BOOL") {
				return profiler.GetDataTypeDescription (mdProfiler.ProfilerDataType.DataTypeBoolean).Substring (8);
			} else if (dataType == "DT_STR" || dataType == "DT_WSTR" || dataType == "DT_TEXT" || dataType == "DT_NTEXT") {

				// Try matching up the field name with one of the Name or Address types we accept
				for (int i = 0; i < regNames.Length; ++i) {
					// Groups are tried in order and the first matching pattern wins. Patterns
					// without a leading ^ can match anywhere in the name. For example,
					// "FirstNamePrefix" matches the prefix group through "Name[_ \-]?Pre.*$"
					// before the first-name group is reached.
					for (int j = 0; j < regNames [i].Length; ++j) {
						// Matching ignores case, so "zip", "ZIP" and "Zip" all match the
						// postal-code patterns.
						Regex r = new Regex (regNames [i][j], RegexOptions.IgnoreCase);
						Match m = r.Match (columnName);

						if (m.Success) {
							// Group i is cast to ProfilerDataType value i + 1. For example,
							// "Company" first matches group 8 and gives value 9. Reordering,
							// inserting or removing groups therefore changes which type each name
							// returns.
							return profiler.GetDataTypeDescription ((mdProfiler.ProfilerDataType) (i + 1)).Substring (8);
						}
					}
				}

				// A string column whose name matches none of the patterns gets the plain string
				// choice.
				return profiler.GetDataTypeDescription (mdProfiler.ProfilerDataType.DataTypeString).Substring (8);
			}

			// Other types, such as DT_BYTES, DT_IMAGE or DT_GUID, get the placeholder, which
			// counts as no choice when the row is profiled.
			return "[Select One]";
		}
	}
}
#pragma warning restore 1591, 0219, 0168
