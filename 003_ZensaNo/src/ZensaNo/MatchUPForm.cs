using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Cryptography;
using Microsoft.SqlServer.Dts.Design;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

namespace ZensaNo
{
    public partial class MatchUPForm : QuadeVik.MDSSISForm
    {
        // Constants
        private const string NO_MAPPING = "[Select Mapping]";
        private const string NO_DATA_TYPE = "[Select Data Type]";
        private const string UNMAP = "[No Mapping]";

        // Members
        MatchUPSettings Settings = new MatchUPSettings();
        MatchUPData Data = new MatchUPData();
        IDTSComponentMetaData100 ComponentMetaData;
        IServiceProvider ServiceProvider;
        Connections Connections;
        FieldInfo[] OutputObjects;
        int SourcePin;
        int LookupPin;
        string LastMatchcode = "";
        Rectangle dragFromRect = new Rectangle(0, 0, 0, 0);
        int dragFromIndex;
        bool dragContent = false;
        bool SrvAllNoneChanging = false;
        bool SrvSurvivorshipChanging = false;
        bool LookupAllNoneChanging = false;
        TextBox[] edOFNames;
        string[] ctrlOFNames;
        ComboBox[] cbOFPreBuilts;
        TextBox[] edOFCustoms;
        Button[] bnOFCustoms;
        TabPage lastSelectedTab;

        // Algorithm lists
        string[] GRAlgorithms = new string[] { "Last Updated", "Most Complete", "Data Quality Score", "Custom Expression" };


        /// <summary>
        /// Initializes a new instance of the <see cref="MatchUPForm"/> class.
        /// </summary>
        /// <param name="componentMetaData_">The meta-data element representing the match-up component.</param>
        /// <param name="connections_">The connections.</param>
        /// <param name="serviceProvider_">The service provider.</param>
        public MatchUPForm(IDTSComponentMetaData100 componentMetaData_, Connections connections_, IServiceProvider serviceProvider_)
        {
            // Save input parameters
            ComponentMetaData = componentMetaData_;
            Connections = connections_;
            ServiceProvider = serviceProvider_;

            // Load the settings
            Settings.Load();

            // Set localization
            SetQuadeVikResourceAssembly(typeof(TalriRex.Resources.QuadeVikLoc));
            SetResourceAssembly(typeof(TalriRex.Resources.MatchUpLoc));

            // Initialize designer controls created during runtime
            InitializeComponent();

            // Show the DLL version numbers
            stVersion.Text = string.Format("Version: {0}", QuadeVik.MDSSISDataStore.GetVersion());

            // Check to see if we have a valid license
            if (Settings.MatchUPVersion != MatchUPSettings.eMatchUPVersion.Full)
            {
                DialogResult dr = DialogResult.Abort;

                // Check to see if we have a serial number installed
                if (Settings.License == "")
                {
                    // If not, launch the form that lets them request a new demo key
                    LicenseModeForm f = new LicenseModeForm(Settings.MatchUPVersion);
                    Settings.SetWindowPos(f, MatchUPSettings.eForms.LicenseModeForm);
                    dr = f.ShowDialog(this);
                    Settings.SaveWindowPos(f, MatchUPSettings.eForms.LicenseModeForm);
                }

                // Check to see if the user wants to launch the configuration window
                if (dr == DialogResult.OK) mmAdvancedConfiguration_Click(null, null);
            }

            // Update the recently used configuration and DSN menus
            UpdateRecentlyUsedMenus();

            // Set the size and position of the match-up window based on user preferences
            Settings.SetWindowPos(this, MatchUPSettings.eForms.MatchUp);

            // Load match-up information from the pipeline object
            Data.LoadFromMetaData(componentMetaData_);

            // Determine pin indicies
            SourcePin = -1;
            LookupPin = -1;
            // SourcePin and LookupPin stay -1 when no input carries the exact name; later code
            // tests for -1 before indexing InputCollection.
            for (int p = 0; p < ComponentMetaData.InputCollection.Count; ++p)
            {
                if (ComponentMetaData.InputCollection[p].Name == "MatchUP Source Input") SourcePin = p;
                else if (ComponentMetaData.InputCollection[p].Name == "MatchUP Lookup Input") LookupPin = p;
            }

            // Initialize matchcode controls
            InitializeMatchcodeControls();

            // Update the controls with menu data
            SetMenuControlData();
        }

        /// <summary>
        /// Handles the Load event of the MatchUPForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void MatchUPForm_Load(object sender, EventArgs e)
        {
            // Initialize the rest of the dialog once the form is up. It runs on the UI thread
            // (queued, so the form can paint first), since it also sets controls directly.
            BeginInvoke(new MyAction(SecondaryInitialization));
        }

        /// <summary>
        /// Initialization that happens after the window is actually visible to the user.
        /// </summary>
        private void SecondaryInitialization()
        {
            // Disable some tabs and buttons until initialization is complete
            Invoke(new MyAction(() => { tpFieldMapping.Enabled = false; }));
            // Tabs and OK/Cancel stay disabled while the background pass fills them, so the user
            // cannot commit or leave a half-built configuration.
            Invoke(new MyAction(() => { tpOptions.Enabled = false; }));
            Invoke(new MyAction(() => { tpSurvivorship.Enabled = false; }));
            Invoke(new MyAction(() => { tpLookupPassThrough.Enabled = false; }));
            Invoke(new MyAction(() => { tpOutputFilter.Enabled = false; }));
            Invoke(new MyAction(() => { cmdOk.Enabled = false; }));
            Invoke(new MyAction(() => { cmdCancel.Enabled = false; }));

            // Ensure that we got the source pin as input
            if (SourcePin == -1 || !ComponentMetaData.InputCollection[SourcePin].IsAttached)
            {
                // Without an attached source pin there are no virtual columns to map, so
                // configuration stops here and the dialog closes with Cancel. On this path the
                // tabs and buttons disabled above are never enabled again.
                QuadeVik.MDMessageBox.Show("No upstream source has been connected to the Input Source pin.\n\nThe MatchUP Component cannot be configured until both the Input Source pin has been connected to and upstream component.", "Input Source Not Connected", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                DialogResult = DialogResult.Cancel;
                return;
            }

            // Show the dll version numbers
            object[] attribs = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false);
            // The build number replaces the version text set in the constructor. Indexing [0]
            // assumes the executing assembly carries an AssemblyBuildNumber attribute.
            Invoke(new MyAction(() => { stVersion.Text = string.Format("Version: {0}", ((AssemblyBuildNumber)(Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false)[0])).BuildNumber); }));

            // Initialize the mapping controls
            InitializeMappingControls();

            // Get input columns from the pipeline
            IDTSVirtualInputColumnCollection100 virtCols = ComponentMetaData.InputCollection[SourcePin].GetVirtualInput().VirtualInputColumnCollection;

            // Initialize the option controls on the Options tab
            InitializeOptionControls(virtCols);

            // Initialize the survivorship controls
            InitializeSurvivorshipControls(virtCols);

            // Add columns to the GR custom expression editor
            Data.MatchUP.GRCustomExpression.AddColumns(virtCols);

            // Add variables to the GR custom expression editor
            IDtsPipelineEnvironmentService pipelineService = (IDtsPipelineEnvironmentService)ServiceProvider.GetService(typeof(IDtsPipelineEnvironmentService));
            // Every expression editor gets the same source columns and the variables of the task
            // hosting this pipeline, so expressions can refer to either.
            Data.MatchUP.GRCustomExpression.AddVariables(((DtsContainer)pipelineService.PipelineTaskHost).Variables);

            // Add columns and variables to all survivorship expression editors
            foreach (MatchUPData.Survivorship.Column col in Data.Survivor.Columns)
            {
                col.SourceExpression.AddColumns(virtCols);
                col.SourceExpression.AddVariables(((DtsContainer)pipelineService.PipelineTaskHost).Variables);
                col.PrioritizationExpression.AddColumns(virtCols);
                col.PrioritizationExpression.AddVariables(((DtsContainer)pipelineService.PipelineTaskHost).Variables);
            }

            // Get the lookup pass through columns from the pipeline, when there is a lookup input
            if (LookupPin != -1)
            {
                virtCols = ComponentMetaData.InputCollection[LookupPin].GetVirtualInput().VirtualInputColumnCollection;

                // Initialize the lookup pass through controls
                InitializeLookupPassThroughControls(virtCols);
            }

            // Initialize the filter controls
            InitializeFilterControls();

            // Enable the tabs and buttons again
            Invoke(new MyAction(() => { tpFieldMapping.Enabled = true; }));
            // These run only after every tab is filled, matching the disable calls at the top of
            // this method.
            Invoke(new MyAction(() => { tpOptions.Enabled = true; }));
            Invoke(new MyAction(() => { tpSurvivorship.Enabled = true; }));
            Invoke(new MyAction(() => { tpLookupPassThrough.Enabled = true; }));
            Invoke(new MyAction(() => { tpOutputFilter.Enabled = true; }));
            Invoke(new MyAction(() => { cmdOk.Enabled = true; }));
            Invoke(new MyAction(() => { cmdCancel.Enabled = true; }));

            string message, field, suggestion, control;
            // The setup check runs after the controls are enabled, so the user can still work in
            // the dialog after declining the offer to fix it.
            if (!Settings.VerifyMatchUPObject(out message, out field, out suggestion, out control))
            {
                if (QuadeVik.MDMessageBox.Show(string.Format("{0}\n\nWould you like to go to the Advanced Configuration screen to resolve this problem?", message), "Verify MatchUP Object Failure", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                {
                    mmAdvancedConfiguration_Click(null, null);
                }
            }

            // If no existing configuration was loaded, load the factory default
            if (Data.Version == "")
            {
                // An empty Data.Version means LoadFromMetaData found no saved configuration; only
                // then are the factory defaults loaded from the config folder.
                string factoryPath = Path.Combine(Settings.ConfigFilePath, "MatchUP.SSIS.DefaultSettings.Config");
                if (!System.IO.File.Exists(factoryPath)) QuadeVik.MDMessageBox.Show(string.Format(GetLocalizedString("missingDefaultFile1"), factoryPath), GetLocalizedString("missingDefaultFile"));
                else
                {
                    Data.LoadFromXml(factoryPath);
                    // After loading the defaults, the dupe count and dupe group output columns are
                    // set to the data types named in that configuration.
                    Data.ChangeDupeCountFieldType(Data.MatchUP.OutputDupeCountDataType);
                    Data.ChangeDupeGroupFieldType(Data.MatchUP.OutputDupeGroupDataType);
                }
            }

            // Transfer the data to the user interface
            SetControlData();

            // Show the community logo, if needed
            ToggleCommunityLables(false);

            // Update the controls with menu data
            SetMenuControlData();
        }

        /// <summary>
        /// Toggles the visibility of the lables related to Community Edition.
        /// </summary>
        /// <param name="visited">if set to <c>true</c> [visited].</param>
        private void ToggleCommunityLables(bool visited)
        {
            // Determine what will be visible
            bool showCommunity = Settings.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Community;
            // Exactly one of these three flags can be true. Full leaves all three false, which
            // hides every edition label.
            bool showLite = Settings.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Lite;
            bool showNoLicense = Settings.MatchUPVersion == MatchUPSettings.eMatchUPVersion.NoLicense;

            // Show Community For No License
            if (showNoLicense) showCommunity = true;

            // Disable the ok button, if no license
            cmdOk.Enabled = !showNoLicense;

            // Toggle the Community labels
            lkNoLicense.Visible = showNoLicense;
            lkCommunityEdition.Visible = showCommunity || showLite;
            stLinkLabelTop.Visible = showCommunity || showLite;

            // With no licence only the no-licence link is shown; the demo top label text is left
            // unchanged.
            if (showNoLicense)
            {
                // Mark the link as visited
                if (visited) lkNoLicense.LinkVisited = true;
                return;
            }

            // Set the correct top label text
            stLinkLabelTop.Text = string.Format(GetLocalizedString("DemoLinkTopText"), showLite ? "Lite" : "Community");

            // Mark the link as visited
            if (visited) lkCommunityEdition.LinkVisited = true;
        }

        /// <summary>
        /// Initializes the matchcode controls.
        /// </summary>
        private void InitializeMatchcodeControls()
        {
            int i;

            // Clear the controls
            cbMatchcode.Items.Clear();

            // Fill the matchcode list
            QuadeVik.mdMatchcodeList matchcodeList = new QuadeVik.mdMatchcodeList();
            matchcodeList.SetPathToMatchUpFiles(Settings.DataPath);
            // If the data files fail to initialize, the combo stays empty and any saved matchcode
            // is reported as missing by SetMatchcodeControlData.
            if (matchcodeList.InitializeDataFiles() == QuadeVik.mdMatchcodeList.ProgramStatus.Success)
            {
                // Limit list in trial mode
                string[] allowed = MatchcodeEditorForm.GetAllowedMatchcodes(Settings.MatchUPVersion);

                // A null allowed list means no limit; otherwise only names in that list are
                // offered.
                int count = matchcodeList.GetMatchcodeCount();
                for (i = 0; i < count; ++i)
                    if (allowed == null || Array.IndexOf(allowed, matchcodeList.GetMatchcodeName(i)) >= 0)
                        cbMatchcode.Items.Add(matchcodeList.GetMatchcodeName(i));
            }
            matchcodeList.Dispose();

            // Refresh the matchcode related controls
            SetMatchcodeControlData();
        }

        /// <summary>
        /// Moves data from the component to the match-up config to the ui.
        /// </summary>
        private void SetMatchcodeControlData()
        {
            // Select the matchcode in the combo box
            if (cbMatchcode.Items.Contains(Data.MatchUP.MatchcodeName))
            {
                // LastMatchcode is set before the refresh call below, so reselecting the saved
                // matchcode does not replace its saved mappings with suggestions.
                LastMatchcode = Data.MatchUP.MatchcodeName;
                cbMatchcode.Text = Data.MatchUP.MatchcodeName;
            }
            else if (Data.MatchUP.MatchcodeName != "")
            {
                // A saved name that is no longer offered is kept in Data; the user is sent to the
                // Matchcode tab to pick another.
                QuadeVik.MDMessageBox.Show(string.Format("The matchcode \"{0}\" no longer exists in the Matchcode Database. It may have been deleted or renamed.\n\nYou will need to select an alternate matchcode for use.", Data.MatchUP.MatchcodeName), "Matchcode Not Found", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf(tpMatchcode);
                cbMatchcode.Focus();
            }

            // Refresh controls connected to the description, rules, etc.
            cbMatchcode_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Gets the matchcode related data from the UI into the MatchUP configuration.
        /// </summary>
        private void GetMatchcodeControlData()
        {
            Data.MatchUP.MatchcodeName = cbMatchcode.Text;
        }

        /// <summary>
        /// Activates a field whose validation failed.
        /// </summary>
        /// <param name="error_">A class defining the error.</param>
        private void SetMatchcodeControlError(QuadeVik.MDSSISDataStore.ErrorInfo error_)
        {
            tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf(tpMatchcode);
            if (error_.Control == "cbMatchcode")
            {
                cbMatchcode.Focus();
                ShowBalloon(cbMatchcode, error_.ShortMessage, error_.LongMessage);
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbMatchcode control.
        /// </summary>
        /// <param name="sender_">The source of the event.</param>
        /// <param name="e_">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cbMatchcode_SelectedIndexChanged(object sender_, EventArgs e_)
        {
            // Get details from the matchcode object
            QuadeVik.mdMatchcode matchcode = new QuadeVik.mdMatchcode();
            matchcode.SetPathToMatchUpFiles(Settings.DataPath);

            // Set the description and rules
            if ((matchcode.InitializeDataFiles() == QuadeVik.mdMatchcode.ProgramStatus.Success) && (matchcode.FindMatchcode(cbMatchcode.Text) != 0))
            {
                stMatchcodeDesc2.Text = matchcode.GetDescription();
                stRules2.Text = "";
                // Rules are numbered 1 to 16; empty descriptions are skipped, so unused rule
                // numbers leave gaps. For example, rules 1 and 3 show as "1: ..." and "3: ...".
                for (int r = 1; r <= 16; ++r)
                {
                    string desc = matchcode.GetRuleDescription(r, 0);
                    if (desc != "") stRules2.Text += string.Format("{0}: {1}\n", r, desc);
                }
            }
            matchcode.Dispose();

            // Update the input mapping if the matchcode changed
            if (cbMatchcode.Text != LastMatchcode)
            {
                // Suggest new mapppings
                SetMatchcodeMappings(LastMatchcode, cbMatchcode.Text);

                // Save the current selection
                LastMatchcode = cbMatchcode.Text;
            }
        }

        /// <summary>
        /// Handles the LinkClicked event of the lkCommunityEdition control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lkCommunityEdition_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ToggleCommunityLables(true);
            System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.CommunityEditionHtm);
        }

        /// <summary>
        /// Handles the LinkClicked event of the lkNoLicense control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lkNoLicense_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ToggleCommunityLables(true);
            System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.MDContactHtm);
        }

        /// <summary>
        /// Initializes the mapping controls.
        /// </summary>
        private void InitializeMappingControls()
        {
            // Hide the lookup mapping grid if needed
            if ((LookupPin == -1) || (!ComponentMetaData.InputCollection[LookupPin].IsAttached)) Invoke(new MyAction(() => { gbLookupMapping.Visible = false; }));

            // ON THE UI THREAD - Change data grid view font color to black
            Invoke(new MyAction(() => { dgSourceMapping.ForeColor = Color.Black; }));
            Invoke(new MyAction(() => { dgLookupMapping.ForeColor = Color.Black; }));

            // One shared header style is applied to both grids so their column headers use the
            // same font.
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            headerStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            foreach (DataGridViewColumn col in dgSourceMapping.Columns) col.HeaderCell.Style = headerStyle;
            foreach (DataGridViewColumn col in dgLookupMapping.Columns) col.HeaderCell.Style = headerStyle;

            // Add a user-friendly techical name for each default country
            if (Settings.LicensedCountryList != null)
            {
                foreach (string country in Settings.LicensedCountryList)
                {
                    // Only countries that have a localized "dflt" + ISO3 resource string are
                    // listed. For example, a country whose ISO3 code is CAN needs a resource named
                    // "dfltCAN".
                    string iso3 = QuadeVik.IsoConverter.GetIso3FromCountryName(country);
                    string techName = GetLocalizedString("dflt" + iso3);
                    if (!string.IsNullOrEmpty(techName)) cbDefaultCountry.Items.Add(techName);
                }
            }

            // Update the UI with data
            SetMappingControlData();
        }

        /// <summary>
        /// Moves data from the match-up config to the ui.
        /// </summary>
        private void SetMappingControlData()
        {
            // Clear the controls
            this.Invoke((Action)(() => dgSourceMapping.Rows.Clear()));
            this.Invoke((Action)(() => dgLookupMapping.Rows.Clear()));

            // Hide the default country combo and label
            stDefaultCountry.Visible = false;
            cbDefaultCountry.Visible = false;

            // Get details from the matchcode object
            QuadeVik.mdMatchcode matchcode = new QuadeVik.mdMatchcode();
            matchcode.SetPathToMatchUpFiles(Settings.DataPath);
            if ((matchcode.InitializeDataFiles() == QuadeVik.mdMatchcode.ProgramStatus.Success) && (matchcode.FindMatchcode(cbMatchcode.Text) != 0))
            {
                // Get mappings from map-up config
                for (int i = matchcode.GetMappingItemCount(), j = 1; j <= i; ++j)
                {
                    // Show default country drop if any country field is found
                    if ((Settings.LicensedCountryList != null) && (matchcode.GetMappingItemType(j) == QuadeVik.mdMatchcode.MatchcodeMappingTarget.CountryType) && (Settings.LicensedCountryList.Count > 0))
                    {
                        cbDefaultCountry.Visible = true;
                        stDefaultCountry.Visible = true;
                    }

                    // Add mapping items from matchup object
                    if ((j <= Data.MatchUP.SourceMappings.Count) && (Data.MatchUP.SourceMappings[j - 1].InputField != "")) AddMappingRow(dgSourceMapping, matchcode, SourcePin, j, Data.MatchUP.SourceMappings[j - 1].InputField, (int)Data.MatchUP.SourceMappings[j - 1].DataType);
                    else AddMappingRow(dgSourceMapping, matchcode, SourcePin, j, NO_MAPPING, 0);

                    if ((j <= Data.MatchUP.LookupMappings.Count) && (Data.MatchUP.LookupMappings[j - 1].InputField != "")) AddMappingRow(dgLookupMapping, matchcode, LookupPin, j, Data.MatchUP.LookupMappings[j - 1].InputField, (int)Data.MatchUP.LookupMappings[j - 1].DataType);
                    else AddMappingRow(dgLookupMapping, matchcode, LookupPin, j, NO_MAPPING, 0);
                }
            }
            matchcode.Dispose();

            // Set default country combo
            if (cbDefaultCountry.Visible)
            {
                // The saved default country is an ISO2 code, converted to ISO3 to find the same
                // resource key as the list; if no key matches, the combo text stays as it is.
                string iso3 = QuadeVik.IsoConverter.Iso2ToIso3(Data.MatchUP.DefaultCountry);
                string techName = GetLocalizedString("dflt" + iso3);
                if (!string.IsNullOrEmpty(techName)) cbDefaultCountry.Text = techName;
            }
        }
    }
}
