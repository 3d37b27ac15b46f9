/*
 * Edits a GlobalVerifySettings object: license, proxy, compression, thread, batch, timeout and
 * retry counts, request options, processing mode and on-premise country choice. The constructor
 * snapshots the license, mode and proxy fields, and RestoreSettings writes them back on Cancel, a
 * failed Test or a declined license prompt. UseLicenseToSetupInterface tests the license text and
 * decides which panels and buttons appear. cbProcessingMode_DropDownClosed, also called directly
 * with null arguments, swaps the country panels for the chosen mode. Test and OK both run
 * VerifyLicense, then optional cloud and on-premise checks, and OK finally copies every control
 * value into Settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace TalraZo
{
    public partial class AdvancedConfigurationForm : QuadeVik.MDSSISForm
    {
        /// <summary>
        /// Settings object read in InitializeControls and written by OK, Test, the verification
        /// helpers and RestoreSettings.
        /// </summary>
        private GlobalVerifySettings Settings;

        /// <summary>
        /// True until the first Activated event, so the hidden options panel trims the form height
        /// only once.
        /// </summary>
        private bool OnInit = true;
        /// <summary>
        /// Edit boxes inside the four NumericUpDown spinners, taken in InitializeControls so raw
        /// typed text can be tracked before the spinner parses it.
        /// </summary>
        private TextBox tbThreads;
        private TextBox tbTransactionSize;
        private TextBox tbTimeOut;
        private TextBox tbRetries;

        /// <summary>
        /// Last text typed into each spinner while it had focus; the Validating handlers parse
        /// these, not Value, so an out-of-range entry is caught before the spinner clamps it.
        /// </summary>
        private string LastThreads;
        private string LastTransactionSize;
        private string LastTimeout;
        private string LastRetries;

        /// <summary>
        /// Snapshot taken in the constructor before any edit; RestoreSettings writes only these
        /// fields back.
        /// </summary>
        private string RestoreLicString;
        private bool RestoreProxyChecked;
        private string RestoreProxyUrl;
        private string RestoreProxyUser;
        private string RestoreProxyPassword;

        private GlobalVerifySettings.eLicenseTest RestoreMode;
        private GlobalVerifySettings.eProcessingMode RestoreProcessingMode;
        /// <summary>
        /// Set only after a successful Test and cleared by any edit to license, mode, country ticks
        /// or data path; when true, OK saves without re-running the checks.
        /// </summary>
        private bool TestedOK;

        /// <summary>
        /// Once Shift is held during an activation this stays true, so later activations keep the
        /// options panel visible.
        /// </summary>
        private bool ShowOptions;
        /// <summary>
        /// Width and group height from the initial layout; hiding the on-premise group subtracts
        /// gbOnPremise.Width + 25 from DefaultWidth, and the single-country layout shrinks the
        /// group from DefaultOnPremiseHeight.
        /// </summary>
        private int DefaultWidth;
        private int DefaultOnPremiseHeight;
        /// <summary>
        /// Comma-separated ISO codes of the chosen on-premise countries, or the marker
        /// "OnPremiseOnly" when loaded from Settings.OnPremiseOptions.
        /// </summary>
        private string OpSelectedCountry;
        /// <summary>
        /// Folder path shared between cmdDataPath_Click and the folder-browser thread.
        /// </summary>
        private string DataPathFolder;
        /// <summary>
        /// Comma-separated country codes from the license; with one licensed country it holds a
        /// single code, passed straight to Iso3ToCountryName.
        /// </summary>
        private string LicensedCountryList;
        /// <summary>
        /// Licensed country count: below 0 makes Test and OK show the bad-DLL message and close, 0
        /// means no on-premise countries, 1 uses the single checkbox, more uses the grid or list.
        /// </summary>
        private int nLicensedCountry;
        /// <summary>
        /// Set when the license box is typed in while focused and cleared on Enter, so Leave
        /// re-runs the full setup only after a real edit.
        /// </summary>
        private bool LicenseTextChanged;
        /// <summary>
        /// Maps each country code to its localized name; rebuilt by each populate method and used
        /// in Hybrid mode to map grid rows back to codes.
        /// </summary>
        private Dictionary<string, string> IsoCountryPair;

        private bool OnPremiseServices;
        private bool CloudServices;
        private int CustomerId;
        /// <summary>
        /// Caches a successful VerifyLicense; Test clears it to force a fresh check, as does a
        /// license edit.
        /// </summary>
        private bool LicenseVerifiedDone = false;

        private GlobalVerifySettings.eLicenseTest LicenseMode;
        private GlobalVerifySettings.eProcessingMode ProcessingMode;

        /// <summary>
        /// Expiry returned by TestLicense, passed to the test-results dialog.
        /// </summary>
        private DateTime LicExpiration;

        /// <summary>
        /// Snapshot fields are filled before InitializeComponent, and InitializeControls must run
        /// after it because it reads and hooks the created controls.
        /// </summary>
        public AdvancedConfigurationForm(ref GlobalVerifySettings settings_)
        {
            Settings = settings_;
            LicenseMode = Settings.LicenseMode;
            ProcessingMode = Settings.ProcessingMode;
            RestoreLicString = Settings.License;
            RestoreMode = LicenseMode;
            RestoreProcessingMode = ProcessingMode;
            RestoreProxyChecked = Settings.Proxy;
            RestoreProxyUrl = Settings.ProxyUrl;
            RestoreProxyUser = Settings.ProxyUser;
            RestoreProxyPassword = Settings.ProxyPassword;

            InitializeComponent();
            InitializeControls();
        }

        private void InitializeControls()
        {
            DefaultWidth = this.Width;
            DefaultOnPremiseHeight = gbOnPremise.Height;
            edLicense.Text = Settings.License;
            DataPathFolder = Settings.DataFilePath;
            cbProxy.Checked = Settings.Proxy;
            edProxyUrl.Text = Settings.ProxyUrl;
            edProxyUser.Text = Settings.ProxyUser;
            edProxyPassword.Text = Settings.ProxyPassword;
            cbCompressed.Checked = Settings.Compression;

            // An out-of-range stored value keeps the value set in InitializeComponent, e.g. 50
            // threads exceeds the maximum of 20 and leaves 3. edTransactionSize gets no Maximum
            // there, so the NumericUpDown default of 100 applies and a stored 500 keeps 100.
            edThreads.Value = (decimal)Settings.TransmissionThreads > edThreads.Maximum || (decimal)Settings.TransmissionThreads < edThreads.Minimum ? (decimal)edThreads.Value :  (decimal)Settings.TransmissionThreads;
            edTransactionSize.Value = (decimal)Settings.RecordsPerTransmission > edTransactionSize.Maximum || (decimal)Settings.RecordsPerTransmission < edTransactionSize.Minimum ? (decimal)edTransactionSize.Value : (decimal)Settings.RecordsPerTransmission;
            // Timeout and retries use the same guard, so a stored value outside 1..600 or 0..30
            // keeps the designer default.
            edTimeOut.Value = (decimal)Settings.TimeOut > edTimeOut.Maximum || (decimal)Settings.TimeOut < edTimeOut.Minimum ? (decimal)edTimeOut.Value : (decimal)Settings.TimeOut;
            edRetries.Value = (decimal)Settings.Retries > edRetries.Maximum || (decimal)Settings.Retries < edRetries.Minimum ? (decimal)edRetries.Value : (decimal)Settings.Retries;

            cbAbortOnFailure.Checked = Settings.AbortOnFailure;

            edRequestOptions.Text = Settings.RequestOptions;
            edRequestRecordOptions.Text = Settings.RequestRecordOptions;

            // The cast takes the spinner's second child control as its edit box. The same
            // Validating handler is also hooked on the spinner in InitializeComponent, so the
            // range check runs for both.
            tbThreads = (TextBox)edThreads.Controls[1];
            tbThreads.TextChanged += new System.EventHandler(this.edThreads_TextChanged);
            tbThreads.Validating += new System.ComponentModel.CancelEventHandler(this.edThreads_Validating);
            tbTransactionSize = (TextBox)edTransactionSize.Controls[1];
            tbTransactionSize.TextChanged += new System.EventHandler(this.edTransactionSize_TextChanged);
            tbTransactionSize.Validating += new System.ComponentModel.CancelEventHandler(this.edTransactionSize_Validating);
            tbTimeOut = (TextBox)edTimeOut.Controls[1];
            tbTimeOut.TextChanged += new System.EventHandler(this.edTimeOut_TextChanged);
            tbTimeOut.Validating += new System.ComponentModel.CancelEventHandler(this.edTimeOut_Validating);
            tbRetries = (TextBox)edRetries.Controls[1];
            tbRetries.TextChanged += new System.EventHandler(this.edRetries_TextChanged);
            tbRetries.Validating += new System.ComponentModel.CancelEventHandler(this.edRetries_Validating);

            // Seeds the tracked text with the loaded values so a Validating event before any
            // typing parses a real number.
            LastThreads = edThreads.Text;
            LastTransactionSize = edTransactionSize.Text;
            LastTimeout = edTimeOut.Text;
            LastRetries = edRetries.Text;

            // Called with null arguments only to sync the proxy fields' enabled state with the
            // loaded checkbox.
            cbProxy_Click(null, null);
            UseLicenseToSetupInterface();
        }


        /// <summary>
        /// Rebuilds the interface from the current license text. Buttons and service flags start
        /// off and the license is tested; the first matching error branch wins, and a valid license
        /// with customer id 0 is reported before the DLL and success branches. On success, country
        /// count and cloud package decide the panels, and both buttons are enabled again.
        /// </summary>
        private void UseLicenseToSetupInterface()
        {
            string errorMsg = null;

            cmdTest.Enabled = false;
            cmdOk.Enabled = false;
            OnPremiseServices = false;
            CloudServices = false;
            DisplayStatus("", 0, false, false);

            cbProcessingMode.Visible = false;
            stProcessMode.Visible = false;
            // The combo index is the enum value cast to int, so items are ordered Cloud Only (0),
            // On Premise Only (1), Hybrid (2), matching the switch in
            // cbProcessingMode_DropDownClosed.
            cbProcessingMode.SelectedIndex = (int)ProcessingMode;

            LicenseMode = Settings.TestLicense(edLicense.Text, out LicExpiration, out CustomerId);

            if (LicenseMode == GlobalVerifySettings.eLicenseTest.LicenseMissing)
                errorMsg = GetLocalizedString("advMissingLicense");
            else if (LicenseMode == GlobalVerifySettings.eLicenseTest.NoErrorsDemo)
                errorMsg = GetLocalizedString("advCommunityEdition");
            else if (LicenseMode == GlobalVerifySettings.eLicenseTest.LicenseExpired)
                errorMsg = GetLocalizedString("advExpiredLicense");
            else if (LicenseMode == GlobalVerifySettings.eLicenseTest.InvalidLicense)
                errorMsg = GetLocalizedString("advInvalidLicense1");
            else if (CustomerId == 0)
                errorMsg = GetLocalizedString("advMissingCustomerId");
            else if (LicenseMode == GlobalVerifySettings.eLicenseTest.DllsMissing)
                errorMsg = GetLocalizedString("advBadLicenseDll2");
            else if (LicenseMode == GlobalVerifySettings.eLicenseTest.NoErrors)
            {
                // Saved selection is loaded here so the country panels can pre-tick it.
                OpSelectedCountry = Settings.OnPremiseOptions;
                singleCountryPanel.Visible = false;

                nLicensedCountry = Settings.GetLicensedCountryCount(edLicense.Text);
                if (nLicensedCountry > 0)
                {
                    OnPremiseServices = true;
                    DisplayStatus(GetLocalizedString("advProgCheckWebPkg"), 50, true, false);
                    // Assignment inside the condition: CloudServices keeps the package result and
                    // the success message shows only when it is true.
                    if (CloudServices = Settings.LicenseHasCloudService())
                        DisplayStatus(GetLocalizedString("advProgCheckWebPkgOk"), 100, true, false);

                    LicensedCountryList = Settings.GetLicensedCountryList(edLicense.Text);
                    //Single  Licensed Country
                    if (nLicensedCountry == 1)
                    {
                        SetOnPremiseCountrySelected();
                    }
                    else // Multi Licensed Country
                    {
                        PopulateMultiCountryView();
                    }
                }
                else if (nLicensedCountry == 0 && Settings.ProcessingMode == GlobalVerifySettings.eProcessingMode.CloudOnly)
                {
                    OnPremiseServices = true;
                    cbProcessingMode_DropDownClosed(null, null);
                }

                if (OnPremiseServices)
                {
                    cbProcessingMode.Visible = true;
                    stProcessMode.Visible = true;
                }

                if (CustomerId != 0)
                {
                    edCustomerId.Text = CustomerId.ToString();
                    ShowCreditIfAvailable();
                }

                cmdTest.Enabled = true;
                cmdOk.Enabled = true;
            }

            // Missing license and community edition are shown as a green-yellow warning with OK
            // left enabled; other errors are red and leave both buttons disabled.
            if (errorMsg != null)
            {
                this.Width = DefaultWidth; // reset width to allow expander link (otherwise width was shrunk down)
                if (LicenseMode == GlobalVerifySettings.eLicenseTest.LicenseMissing || LicenseMode == GlobalVerifySettings.eLicenseTest.NoErrorsDemo)
                {
                    DisplayStatus(errorMsg + "--warning", 100, true, false);
                    cmdOk.Enabled = true;
                }
                else
                    DisplayStatus(string.Format(GetLocalizedString("vldAdvancedErrorMsg"), errorMsg), 50, true, true);

                // Starting from the reset width, the result is always DefaultWidth minus the group
                // width minus 25, so repeated calls never shrink twice.
                this.Width -= (gbOnPremise.Width + 25);
            }
        }

        /// <summary>
        /// Swaps which panel sits in the country layout: one is removed, the other added and moved
        /// to multiCountryPanel's location so every variant occupies the same spot.
        /// </summary>
        private void SetCountryPanel(Panel addPanelField, Panel removePanelField)
        {
            tpCountryView.Controls.Remove(removePanelField);
            tpCountryView.Controls.Add(addPanelField);
            addPanelField.Location = new Point(multiCountryPanel.Location.X, multiCountryPanel.Location.Y);
            tpCountryView.Refresh();
        }

        /// <summary>
        /// Fills the grid with one row per licensed code whose localized "gvcCty" + code string is
        /// non-empty: a checkbox cell plus a name cell. A repeated code is skipped by the map
        /// check, e.g. "DEU,FRA,DEU" gives two rows.
        /// </summary>
        private void PopulateMultiCountryView()
        {
            string[] Countrys = LicensedCountryList.Split(',');

            IsoCountryPair = new Dictionary<string, string>();
            if (dgCountry.Rows.Count > 1)
            {
                dgCountry.Rows.Clear();
                dgCountry.Refresh();
            }
            
            foreach (string iso in Countrys)
            {
                string countryName = GetLocalizedString("gvcCty" + iso);
                if ( !String.IsNullOrEmpty(countryName) && !IsoCountryPair.ContainsKey(iso) )
                {
                    DataGridViewRow row = new DataGridViewRow();
                    row.Cells.Add(new QuadeVik.MD_DataGridViewCheckBoxCell());

                    int colIndex = row.Cells.Add(new DataGridViewTextBoxCell());
                    row.Cells[colIndex].Value = countryName;
                    IsoCountryPair.Add(iso, row.Cells[colIndex].Value.ToString());

                    dgCountry.Rows.Add(row);
                }
            }


            // Places the header checkbox over the first column's header, 5 and 6 pixels in from
            // the grid's corner.
            headerCheckbox.Location = new Point(dgCountry.Location.X + 5, dgCountry.Location.Y + 6);
            SetOnPremiseCountrySelected();
        }

        /// <summary>
        /// Read-only list used in On Premise Only mode; same code-to-name mapping and duplicate
        /// skipping as the grid, sized to the grid's height so the layout does not jump when panels
        /// swap.
        /// </summary>
        private void PopulateCountryList()
        {
            string[] CountrieIso = LicensedCountryList.Split(',');
            IsoCountryPair = new Dictionary<string, string>();

            if (lbCountryList.Items.Count > 1)
                lbCountryList.Items.Clear();

            foreach (string iso in CountrieIso)
            {
                if( !IsoCountryPair.ContainsKey(iso) )
                {
                    string CountryName = GetLocalizedString("gvcCty" + iso);
                    if( !String.IsNullOrEmpty(CountryName) )
                    {
                        lbCountryList.Items.Add(CountryName);
                        IsoCountryPair.Add(iso, CountryName);
                    }
                }
            }

            countryListPanel.Visible = true;
            countryListPanel.Height = lbCountryList.Height = dgCountry.Height;
            singleCountryPanel.Visible = false;
        }

        /// <summary>
        /// Restores the data path and mode for the current license. With cloud service, Hybrid with
        /// no saved countries falls back to Cloud Only, and Hybrid with several countries restores
        /// the grid. Without cloud service the mode is forced to On Premise Only. The last step
        /// hands over to cbProcessingMode_DropDownClosed so panel visibility and credits follow the
        /// final mode.
        /// </summary>
        private void SetOnPremiseCountrySelected()
        {
            edDataPath.Text = DataPathFolder;
            cbProcessingMode.SelectedIndex = (int)ProcessingMode;
            if (CloudServices)
            {
                if (ProcessingMode == GlobalVerifySettings.eProcessingMode.Hybrid && string.IsNullOrEmpty(OpSelectedCountry))
                {
                    ProcessingMode = GlobalVerifySettings.eProcessingMode.CloudOnly;
                    cbProcessingMode.SelectedIndex = (int)ProcessingMode;
                }

                if (ProcessingMode == GlobalVerifySettings.eProcessingMode.Hybrid && nLicensedCountry > 1)
                {
                    gbOnPremise.Height = DefaultOnPremiseHeight;
                    if (singleCountryPanel.Visible)
                    {
                        SetCountryPanel(multiCountryPanel, singleCountryPanel);
                        singleCountryPanel.Visible = false;
                        countryListPanel.Visible = false;
                    }
                }
            }
            else
            {
                ProcessingMode = GlobalVerifySettings.eProcessingMode.OnPremiseOnly;
                cbProcessingMode.SelectedIndex = (int)ProcessingMode;

                if (nLicensedCountry > 1)
                {
                    PopulateCountryList();
                    gbOnPremise.Height = DefaultOnPremiseHeight;
                    if (singleCountryPanel.Visible)
                        SetCountryPanel(countryListPanel, multiCountryPanel);

                }
            }

            // Single-country layout: the group shrinks by the grid panel height minus 15, only
            // when still at its default height, so repeated calls do not shrink it again.
            if (nLicensedCountry == 1)
            {
                countryListPanel.Visible = false;
                singleCountryPanel.Visible = true;
                chkSingleCountry.Text = QuadeVik.IsoConverter.Iso3ToCountryName(LicensedCountryList);
                // Substring test on the comma list: saved "DEU,FRA" with licensed "FRA" ticks the
                // box.
                chkSingleCountry.Checked = !string.IsNullOrEmpty(OpSelectedCountry) && OpSelectedCountry.Contains(LicensedCountryList);

                SetCountryPanel(singleCountryPanel, multiCountryPanel);
                if (gbOnPremise.Height == DefaultOnPremiseHeight)
                    gbOnPremise.Height -= (multiCountryPanel.Height - 15);
            }
            cbProcessingMode_DropDownClosed(null, null);
        }

        /// <summary>
        /// Writes the on-premise choice into Settings. DataFilePath is always written; Cloud Only
        /// or no countries store an empty string; On Premise Only stores the literal marker and
        /// returns without touching OpSelectedCountry, so callers see its earlier value. In Hybrid,
        /// ticked rows are mapped back to codes.
        /// </summary>
        private void GetOnPremiseCountrySelected()
        {
            Settings.DataFilePath = edDataPath.Text;
            if (ProcessingMode == GlobalVerifySettings.eProcessingMode.CloudOnly || nLicensedCountry == 0)
            {
                Settings.OnPremiseOptions = "";
                return;
            }

            if (ProcessingMode == GlobalVerifySettings.eProcessingMode.OnPremiseOnly)
            {
                Settings.OnPremiseOptions = "OnPremiseOnly";
                return;
            }
            
            OpSelectedCountry = null;
            if (nLicensedCountry > 1)
            {
                string Iso;
                for (int i = 0; i < dgCountry.Rows.Count; i++)
                {
                    // A checkbox cell that was never clicked holds null, so it counts as unticked.
                    if (dgCountry.Rows[i].Cells[0].Value != null && (bool)dgCountry.Rows[i].Cells[0].Value)
                    {
                        Iso = QuadeVik.IsoConverter.GetIso3FromCountryName(dgCountry.Rows[i].Cells[1].Value.ToString());
                        if (!String.IsNullOrEmpty(Iso))
                            OpSelectedCountry += Iso + ",";
                    }
                }
            }
            else if (chkSingleCountry.Checked)
            {
                OpSelectedCountry = LicensedCountryList;
            }
            
            // Drops the trailing comma left by the loop, e.g. "DEU,FRA," becomes "DEU,FRA"; with
            // nothing ticked the value stays null and null is stored.
            if (!string.IsNullOrEmpty( OpSelectedCountry))
                OpSelectedCountry = OpSelectedCountry.TrimEnd(',');

            Settings.OnPremiseOptions = OpSelectedCountry;
        }


        /// <summary>
        /// Hands the header box's state to FillCheckBoxState for column 0, the checkbox column.
        /// </summary>
        private void headerCheckbox_Click(System.Object sender, System.EventArgs e)
        {
            QuadeVik.MD_DataGridViewCheckBoxCell.FillCheckBoxState(dgCountry, 0, headerCheckbox);
        }

        /// <summary>
        /// Toggles the checkbox by hand on a click in column 0 of a data row. EditedFormattedValue
        /// is read so a pending uncommitted edit counts. The header's tri-state is then recomputed
        /// and any earlier Test result is invalidated.
        /// </summary>
        private void dgCountry_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgCountry.CurrentCell != null && e.RowIndex >= 0 && e.ColumnIndex == 0 && !dgCountry[e.ColumnIndex, e.RowIndex].ReadOnly)
            {
                dgCountry[e.ColumnIndex, e.RowIndex].Value = !(bool)dgCountry[e.ColumnIndex, e.RowIndex].EditedFormattedValue;
                headerCheckbox.CheckState = QuadeVik.MD_DataGridViewCheckBoxCell.DetermineCheckBoxState(dgCountry, e.ColumnIndex);
                TestedOK = false;
            }
        }

        /// <summary>
        /// Applies the combo's mode to the layout and fields, from the user or from code with null
        /// arguments. Panels are hidden and the width reset first, so each case starts from the
        /// same state. With no licensed countries the index is forced to Cloud Only.
        /// </summary>
        private void cbProcessingMode_DropDownClosed(System.Object sender, System.EventArgs e)
        {
            TestedOK = false;
            countryListPanel.Visible = false;
            singleCountryPanel.Visible = false;
            this.Width = DefaultWidth;

            if(nLicensedCountry == 0)
            {
                cbProcessingMode.SelectedIndex = 0;
            }

                switch (cbProcessingMode.SelectedIndex)
            {
                case 1:  // "On Premise Only"
                    ProcessingMode = GlobalVerifySettings.eProcessingMode.OnPremiseOnly;
                    OnPremiseServices = true;
                    stSelectCountries.Text = "License Country Available:";
                    if (nLicensedCountry > 1)
                    {
                        stSelectCountries.Text = "License Countries Available:";
                        PopulateCountryList();
                        gbOnPremise.Height = DefaultOnPremiseHeight;

                        SetCountryPanel(countryListPanel, multiCountryPanel);
                    }

                    break;

                case 2:  // "Hybrid"
                    ProcessingMode = GlobalVerifySettings.eProcessingMode.Hybrid;

                    if (nLicensedCountry > 1)
                    {
                        int rowIndex = -1;

                        SetCountryPanel(multiCountryPanel, multiCountryPanel);
                        gbOnPremise.Height = DefaultOnPremiseHeight;
                        stSelectCountries.Text = "Select Country:";

                        // With a saved selection the header is unchecked and pushed to the column
                        // first, so only the saved codes end up re-ticked below.
                        string tmpSelect = OpSelectedCountry;
                        if (!String.IsNullOrEmpty(tmpSelect))
                        {
                            headerCheckbox.Checked = false;
                            QuadeVik.MD_DataGridViewCheckBoxCell.FillCheckBoxState(dgCountry, 0, headerCheckbox);
                        }

                        // No saved selection, or the On Premise Only marker, pre-ticks every
                        // licensed country.
                        if (String.IsNullOrEmpty(OpSelectedCountry) || OpSelectedCountry.Equals("OnPremiseOnly"))
                            tmpSelect = LicensedCountryList;


                        for (int i = 0; i < dgCountry.Rows.Count; i++)
                        {
                            string country = dgCountry.Rows[i].Cells[1].Value.ToString();
                            if (IsoCountryPair.ContainsValue(country))
                            {
                                KeyValuePair<string, string> isoCountry = IsoCountryPair.FirstOrDefault(x => x.Value == country);
                                string iso = isoCountry.Key;
                                // Substring match on the comma list, so "DEU,FRA" ticks the rows
                                // for DEU and FRA.
                                if (tmpSelect.Contains(iso))
                                {
                                    dgCountry.Rows[i].Cells[0].Value = true;
                                    if (rowIndex < 0 )
                                        rowIndex = i;
                                }
                            }
                        }
                        headerCheckbox.CheckState = QuadeVik.MD_DataGridViewCheckBoxCell.DetermineCheckBoxState(dgCountry, 0);
                        // Scrolls to the first ticked row, or the top when none was ticked.
                        if (rowIndex < 0 )
                            rowIndex = 0;
                        dgCountry.FirstDisplayedScrollingRowIndex = rowIndex;
                    }
                    break;

                default: // "Cloud Only"
                    ProcessingMode = GlobalVerifySettings.eProcessingMode.CloudOnly;
                    // Hides the on-premise group; the width was reset to DefaultWidth above, so it
                    // is subtracted once.
                    if(this.Width == DefaultWidth )
                        this.Width -= gbOnPremise.Width + 25;
                    break;
            }

            if (nLicensedCountry == 1)
            {
                stSelectCountries.Text = "Select Country:";
                singleCountryPanel.Visible = true;
                // The single-country checkbox is editable only in Hybrid; On Premise Only always
                // ticks it, Cloud Only shows the saved state disabled.
                chkSingleCountry.Enabled = ProcessingMode == GlobalVerifySettings.eProcessingMode.Hybrid;
                chkSingleCountry.Text = QuadeVik.IsoConverter.Iso3ToCountryName(LicensedCountryList);
                chkSingleCountry.Checked = !string.IsNullOrEmpty(OpSelectedCountry) && OpSelectedCountry.Contains(LicensedCountryList);
                if (ProcessingMode == GlobalVerifySettings.eProcessingMode.OnPremiseOnly)
                    chkSingleCountry.Checked = true;
                SetCountryPanel(singleCountryPanel, multiCountryPanel);
                if (gbOnPremise.Height == DefaultOnPremiseHeight)
                    gbOnPremise.Height -= (multiCountryPanel.Height - 15);
            }

            // Reports whether the mode is Cloud Only for credit use before ShowCreditIfAvailable
            // reads the credit settings.
            Settings.LicenseUseCredits(edLicense.Text, ProcessingMode == GlobalVerifySettings.eProcessingMode.CloudOnly);
            ShowCreditIfAvailable();
        }

        /// <summary>
        /// Tests the four cloud services with the license, proxy and timeout copied from the
        /// controls. Progress starts at 30 and rises 15 per service. With cmdTest true, the first
        /// error goes to result and every tested service's "version#error" goes into configTest.
        /// With cmdTest false, each error is shown and failure needs every service to fail, e.g.
        /// two failures of four return false.
        /// </summary>
        private bool VerifyCloudServices(ref ConfigurationTestForm.ConfigurationTest configTest, Boolean cmdTest, ref string result )
        {
            bool failure = false;
            string errorMsg = null;

            GlobalVerifySettings settings = Settings;
            settings.License = edLicense.Text;
            settings.Proxy = cbProxy.Checked;
            settings.ProxyPassword = edProxyPassword.Text;
            settings.ProxyUser = edProxyUser.Text;
            settings.ProxyUrl = edProxyUrl.Text;
            settings.TimeOut = (int)edTimeOut.Value;

            int webFailedCt = 0;
            int nProgress = 30;
            GlobalNameService nameService = new GlobalNameService(settings);
            GlobalAddressService addressService = new GlobalAddressService(settings);
            GlobalPhoneService phoneService = new GlobalPhoneService(settings);
            GlobalEmailService emailService = new GlobalEmailService(settings);
            GlobalCloudServices[] services = new GlobalCloudServices[] { nameService, addressService, phoneService, emailService };
            foreach (GlobalCloudServices service in services)
            {
                // The second dot-separated part of ToString() serves as the display name; with the
                // default ToString of a type "Ns.GlobalPhoneService" that is "GlobalPhoneService".
                string[] svcName = service.ToString().Split('.');
                if (ProcessingMode == GlobalVerifySettings.eProcessingMode.OnPremiseOnly && svcName[1].Contains("Address"))
                    continue;

                DisplayStatus(string.Format(GetLocalizedString("advProgWebSrv"), svcName[1]), nProgress, true, false);
                if (service.TestWebService(out errorMsg, 1) == false)
                {
                    if (cmdTest)
                    {
                        if (!failure)
                        {
                            failure = true;
                            result = errorMsg;
                        }
                        configTest.SetWebServInfo(svcName[1], string.Format("{0}#{1}", service.GetVersion(), errorMsg));
                    }
                    else
                    {
                        DisplayStatus(errorMsg, nProgress, true, true);
                        webFailedCt++;
                        if (webFailedCt == services.Length)
                            failure = true;
                    }
                }
                else if (cmdTest)
                    configTest.SetWebServInfo(svcName[1], string.Format("{0}#{1}", service.GetVersion(), errorMsg));

                nProgress += 15;
            }
            
            return failure;
        }

        /// <summary>
        /// Returns Str_ without a trailing removeStr, e.g. "Missing license--warning" gives
        /// "Missing license"; null or empty Str_ gives null, and an empty removeStr returns Str_
        /// unchanged.
        /// </summary>
        private string StripEnd(string Str_, string removeStr )
        {
            string ret = null;
            int removeLen = removeStr.Length;
            if( !string.IsNullOrEmpty( Str_))
            {
                if (string.IsNullOrEmpty(removeStr))
                    return Str_;
                else if (Str_.EndsWith(removeStr))
                    ret = Str_.Substring(0, Str_.Length - removeLen);
                else
                    ret = Str_;
            }
            return ret;
        }

        /// <summary>
        /// Both credit controls follow OptsUseCredits. An all-digit credit string such as "1500" is
        /// shown as a count; anything else shows a prompt pointing at the detail link.
        /// </summary>
        void ShowCreditIfAvailable()
        {
            lkCreditDetail.Visible = Settings.OptsUseCredits;
            stCreditInfo.Visible = Settings.OptsUseCredits;

            if (Regex.IsMatch(Settings.LicenseCreditInfo, @"^\d+$"))
            {
                stCreditInfo.Text = string.Format("Available Credits:  {0}", Settings.LicenseCreditInfo); 
            }
            else
                stCreditInfo.Text = "You have credit issue, click on \"Get Credit Detailed\" link below.";
        }

        /// <summary>
        /// Single status-line writer. A message ending in "--warning" is stripped and shown on
        /// green-yellow with the error-provider icon; failure shows red text. Either case hides the
        /// progress bar. The error icon is cleared on every call so an old warning never lingers.
        /// </summary>
        private void DisplayStatus(string msg, int progress_, bool show, bool failure)
        {
            var isWarning = false;
            displayWarning.SetError(stStatusMsg, "");
            if( !string.IsNullOrEmpty( msg ) && msg.EndsWith("--warning") )
            {
                msg = StripEnd(msg, "--warning");
                isWarning = true;
            }

            stStatusMsg.Visible = show;
            pbStatusProgress.Visible = show;

            stStatusMsg.Text = msg;
            stStatusMsg.ForeColor = Color.Black;
            stStatusMsg.BackColor = Color.Transparent;
            if (isWarning)
            {
                stStatusMsg.BackColor = Color.GreenYellow;
                displayWarning.SetError(stStatusMsg, msg);
                pbStatusProgress.Visible = false;
            }
            else if (failure)
            {
                stStatusMsg.ForeColor = Color.Red;
                pbStatusProgress.Visible = false;
            }

            // Update forces an immediate repaint because the slow license and service checks that
            // follow run on the UI thread.
            stStatusMsg.Update();
            pbStatusProgress.Value = progress_;
            pbStatusProgress.Update();
        }

        /// <summary>
        /// Validates proxy and license, caching success in LicenseVerifiedDone. Branches are
        /// checked in order and the first match sets the message. In the final branch a NoErrors
        /// license is stored in Settings. Failure leaves Test and OK disabled, except the
        /// missing/demo warning which re-enables OK; showBalloon adds a balloon on the license or
        /// proxy box.
        /// </summary>
        private bool VerifyLicense(bool showBalloon)
        {
            if (!IsProxyValid())
                return false;

            if (LicenseVerifiedDone)
                return true;

            DisplayStatus(GetLocalizedString("advProgVerifyLic"), 20, true, false);
            string errorMsg = null;
            string errorHeader = GetLocalizedString("NoLicenseMode");
            cmdTest.Enabled = false;
            cmdOk.Enabled = false;

            LicenseMode = Settings.TestLicense(edLicense.Text, out LicExpiration, out CustomerId);
            // The country count is refreshed only for a fully valid license, so a failing license
            // keeps the earlier count.
            if (LicenseMode == GlobalVerifySettings.eLicenseTest.NoErrors)
            {
                nLicensedCountry = Settings.GetLicensedCountryCount(edLicense.Text);
            }

            if (LicenseMode == GlobalVerifySettings.eLicenseTest.NoErrorsDemo)
            {
                errorMsg = GetLocalizedString("advCommunityEditionText");
                errorHeader = GetLocalizedString("CommunityEditionMode");
                OnPremiseServices = false; CloudServices = false;
            }
            else if (LicenseMode == GlobalVerifySettings.eLicenseTest.NoErrors && ProcessingMode == GlobalVerifySettings.eProcessingMode.CloudOnly)
            {
                DisplayStatus(GetLocalizedString("advProgCheckWebPkg"), 50, true, false);
                if (String.IsNullOrEmpty(Settings.License))
                    Settings.License = edLicense.Text;
                if (!(CloudServices = Settings.LicenseHasCloudService()))
                {
                    errorMsg = GetLocalizedString("advWebServiceError3");
                    errorHeader = GetLocalizedString("advInvalidLicenset");
                    OnPremiseServices = false;
                }
            }
            else if (LicenseMode == GlobalVerifySettings.eLicenseTest.LicenseMissing)
                errorMsg = GetLocalizedString("advMissingLicense");
            else if (LicenseMode == GlobalVerifySettings.eLicenseTest.LicenseExpired)
            {
                errorMsg = GetLocalizedString("advExpiredLicense");
                errorHeader = GetLocalizedString("advExpiredLicenset");
            }
            else if (LicenseMode == GlobalVerifySettings.eLicenseTest.InvalidLicense)
            {
                errorMsg = GetLocalizedString("advInvalidLicense1");
                errorHeader = GetLocalizedString("advInvalidLicenset");
            }
            else if (CustomerId == 0)
            {
                errorMsg = GetLocalizedString("advMissingCustomerId");
                errorHeader = GetLocalizedString("advMissingCustomerIdt");
            }
            else if (nLicensedCountry < 0)
            {
                errorMsg = GetLocalizedString("advBadLicenseDll2");
                errorHeader = GetLocalizedString("advBadLicenseDllt");
            }
            else
            {
                if (nLicensedCountry > 0)
                    OnPremiseServices = true;

                DisplayStatus(GetLocalizedString("advProgCheckWebPkg"), 50, true, false);
                if( LicenseMode == GlobalVerifySettings.eLicenseTest.NoErrors )
                {
                    Settings.LicenseMode = LicenseMode;
                    Settings.License = edLicense.Text;
                }
                // The license is rejected only when it offers neither cloud service nor any
                // on-premise country.
                if (!(CloudServices = Settings.LicenseHasCloudService()) && OnPremiseServices == false)
                {
                    errorMsg = GetLocalizedString("advInvalidLicense2");
                    errorHeader = GetLocalizedString("advInvalidLicenset");
                }
            }

            ShowCreditIfAvailable();

            if (errorMsg != null)
            {
                if (LicenseMode == GlobalVerifySettings.eLicenseTest.LicenseMissing || LicenseMode == GlobalVerifySettings.eLicenseTest.NoErrorsDemo)
                {
                    DisplayStatus(errorMsg + "--warning", 100, true, false);
                    cmdOk.Enabled = true;
                }
                else
                {
                    DisplayStatus(string.Format(GetLocalizedString("vldAdvancedErrorMsg"), errorMsg), 50, true, true);
                    if (showBalloon)
                    {
                        edLicense.Focus();
                        SetBalloolAlign(QuadeVik.MDBalloonTip.eBalloonAlignment.BottomLeft);
                        // With the proxy on, an error text without "License" is treated as a proxy
                        // problem and the balloon moves to the proxy URL box.
                        if (cbProxy.Checked && !errorMsg.Contains("License"))
                        {
                            edProxyUrl.Focus();
                            errorHeader = GetLocalizedString("advInvalidProxyURL");
                            errorMsg = string.Format(GetLocalizedString("VerifyProxySetting"), errorMsg);
                            ShowBalloon(edProxyUrl, errorHeader, errorMsg);
                        }
                        else
                            ShowBalloon(edLicense, errorHeader, errorMsg);
                    }
                }
                return false;
            }

            cmdTest.Enabled = true;
            cmdOk.Enabled = true;
            LicenseVerifiedDone = true;
            DisplayStatus(errorMsg, 0, true, false);
            return true;
        }

        /// <summary>
        /// Runs a full check with balloons and shows the results dialog. Verification is forced
        /// fresh by clearing the cache; non-empty request options are stored. On-premise checks run
        /// only when a country is selected, and their "release#error" entry is recorded even on
        /// failure. A failure restores the snapshot fields, success sets TestedOK.
        /// </summary>
        private void cmdTest_Click(System.Object sender_, System.EventArgs e_)
        {
            TestedOK = false;
            if( nLicensedCountry < 0 )
            {
                DisplayBadDllMsg();
                return;
            }

            bool failed = false;
            string testResult = null;
            string errMsg = null;
            ConfigurationTestForm.ConfigurationTest listTest = new ConfigurationTestForm.ConfigurationTest();
            listTest.LicenseExpiration = LicExpiration;

            LicenseVerifiedDone = false;
            if (VerifyLicense(true) == false)
                return;

            if (edRequestOptions.Text != "")
                Settings.RequestOptions = edRequestOptions.Text;
            if (edRequestRecordOptions.Text != "")
                Settings.RequestRecordOptions = edRequestRecordOptions.Text;

            if (CloudServices)
            {
                failed = VerifyCloudServices(ref listTest, true, ref errMsg);
                // In Cloud Only mode the on-premise branch below is skipped even when countries
                // are licensed.
                if (ProcessingMode == GlobalVerifySettings.eProcessingMode.CloudOnly)
                    OnPremiseServices = false;
            }

            if (OnPremiseServices)
            {
                GetOnPremiseCountrySelected();
                if (!String.IsNullOrEmpty(OpSelectedCountry))
                {
                    string rls = null;

                    errMsg = Settings.CheckForRequiredDlls();
                    if (!string.IsNullOrEmpty(errMsg))
                    {
                        if (!failed)
                        {
                            failed = true;
                            testResult = errMsg;
                        }
                    }
                    else
                    {
                        GlobalOnPremiseProcess onPremiseGlob = new GlobalOnPremiseProcess();
                        DisplayStatus(GetLocalizedString("advProgOnPremiseLic"), 85, true, false);
                        if (onPremiseGlob.TestOnPremiseSrv(edDataPath.Text, edLicense.Text, out errMsg, out rls) == false)
                        {
                            if (!failed)
                            {
                                failed = true;
                                testResult = errMsg;
                            }
                        }
                    }
                    listTest.SetWebServInfo("GlobalAddress(On Premise)", string.Format("{0}#{1}", rls, errMsg));
                }
            }

            ConfigurationTestForm testForm = new ConfigurationTestForm(listTest);
            testForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            // The form hides while the modal results dialog is open, then shows again.
            Hide();
            testForm.ShowDialog(this);
            base.Show();

            if (failed)
            {
                DisplayStatus(testResult, 100, true, true);
                RestoreSettings();
            }
            else
            {
                DisplayStatus(GetLocalizedString("advProgWebSrvSuccess"), 100, true, false);
                TestedOK = true;
            }
        }

        /// <summary>
        /// Shows the DLL error in status and a message box, then cancels: the snapshot is restored
        /// and DialogResult.Cancel closes the dialog.
        /// </summary>
        private void DisplayBadDllMsg()
        {
            DisplayStatus(GetLocalizedString("advBadLicenseDll"), 50, true, true);
            cmdOk.Enabled = false;
            QuadeVik.MDMessageBox.Show(GetLocalizedString("advBadLicenseDll"), GetLocalizedString("advBadLicenseDllt"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            cmdCancel_Click(null, null);
        }

        /// <summary>
        /// The customer id is refreshed on every leave, but the full interface rebuild runs only
        /// after text was typed during this visit.
        /// </summary>
        private void edLicense_Leave(System.Object sender_, System.EventArgs e_)
        {
            TestedOK = false;
            Settings.GetCustomerId(edLicense.Text, out CustomerId);
            if(CustomerId != 0)
                edCustomerId.Text = CustomerId.ToString();
            else
                edCustomerId.Text = "";

            if (LicenseTextChanged)
            {
                LicenseVerifiedDone = false;
                UseLicenseToSetupInterface();
            }
        }

        private void cbProxy_Click(System.Object sender, System.EventArgs e)
        {
            edProxyUrl.Enabled = cbProxy.Checked;
            edProxyUser.Enabled = cbProxy.Checked;
            edProxyPassword.Enabled = cbProxy.Checked;
        }

        /// <summary>
        /// Recording only while focused keeps programmatic text changes, such as the loaded values,
        /// out of the tracked text.
        /// </summary>
        private void edThreads_TextChanged(System.Object sender_, System.EventArgs e_)
        {
            if (edThreads.Focused)
                LastThreads = tbThreads.Text;
        }

        /// <summary>
        /// Unparsable text becomes 0, below the minimum of 1, so "abc" is rejected and the balloon
        /// shows 1 to 20. e_.Cancel keeps focus in the box. The check is skipped while Cancel has
        /// focus so the dialog can still be dismissed.
        /// </summary>
        private void edThreads_Validating(System.Object sender_, System.ComponentModel.CancelEventArgs e_)
        {
            int num = 0;
            int.TryParse(LastThreads, out num);
            if (!cmdCancel.Focused)
            {
                if ((decimal)num > edThreads.Maximum || (decimal)num < edThreads.Minimum)
                {
                    tbThreads.Text = LastThreads;
                    e_.Cancel = true;
                    ShowBalloon(edThreads, GetLocalizedString("advInvalidTransCount2"), string.Format(GetLocalizedString("advInvalidTransCount1"), edThreads.Minimum, edThreads.Maximum));
                }
            }
        }

        private void edTransactionSize_TextChanged(System.Object sender_, System.EventArgs e_)
        {
            if (edTransactionSize.Focused)
                LastTransactionSize = tbTransactionSize.Text;
        }

        /// <summary>
        /// Range is 10 to the default maximum of 100, so 5 or 150 are rejected and the typed text
        /// is put back with focus held.
        /// </summary>
        private void edTransactionSize_Validating(System.Object sender_, System.ComponentModel.CancelEventArgs e_)
        {
            int num = 0;
            int.TryParse(LastTransactionSize, out num);
            if (!cmdCancel.Focused)
            {
                if ((decimal)num > edTransactionSize.Maximum || (decimal)num < edTransactionSize.Minimum)
                {
                    tbTransactionSize.Text = LastTransactionSize;
                    e_.Cancel = true;
                    ShowBalloon(edTransactionSize, GetLocalizedString("advInvalidTransSize2"), string.Format(GetLocalizedString("advInvalidTransSize1"), edTransactionSize.Minimum, edTransactionSize.Maximum));
                }
            }
        }

        private void edTimeOut_TextChanged(System.Object sender_, System.EventArgs e_)
        {
            if ( edTimeOut.Focused)
                LastTimeout = tbTimeOut.Text;
        }

        /// <summary>
        /// Range is 1 to 600; an empty or unparsable entry parses to 0 and is rejected.
        /// </summary>
        private void edTimeOut_Validating(System.Object sender_, System.ComponentModel.CancelEventArgs e_)
        {
            int num = 0;
            int.TryParse(LastTimeout, out num);
            if (!cmdCancel.Focused)
            {
                if ((decimal)num > edTimeOut.Maximum || (decimal)num < edTimeOut.Minimum)
                {
                    tbTimeOut.Text = LastTimeout;
                    e_.Cancel = true;
                    ShowBalloon(edTimeOut, GetLocalizedString("advInvalidTimeout2"), string.Format(GetLocalizedString("advInvalidTimeout1"), edTimeOut.Minimum, edTimeOut.Maximum));
                }
            }
        }

        private void edRetries_TextChanged(System.Object sender_, System.EventArgs e_)
        {
            if (edRetries.Focused)
                LastRetries = tbRetries.Text;
        }

        /// <summary>
        /// Minimum is the default 0, so unparsable text parses to 0 and passes; only values above
        /// 30 are rejected.
        /// </summary>
        private void edRetries_Validating(System.Object sender_, System.ComponentModel.CancelEventArgs e_)
        {
            int num = 0;
            int.TryParse(LastRetries, out num);
            if (!cmdCancel.Focused)
            {
                if ((decimal)num > edRetries.Maximum || (decimal)num < edRetries.Minimum)
                {
                    tbRetries.Text = LastRetries;
                    e_.Cancel = true;
                    ShowBalloon(edRetries, GetLocalizedString("advInvalidRetries2"), string.Format(GetLocalizedString("advInvalidRetries1"), edRetries.Minimum, edRetries.Maximum));
                }
            }
        }

        /// <summary>
        /// Saves the dialog. A negative country count takes the bad-DLL path. Without a successful
        /// Test, the license is verified without balloons, then cloud and on-premise services are
        /// checked and any failure returns early with the form still open. Reaching the end copies
        /// all control values into Settings and closes with OK.
        /// </summary>
        private void cmdOk_Click(System.Object sender_, System.EventArgs e_)
        {
            if (nLicensedCountry < 0 )
            {
                DisplayBadDllMsg();
                return;
            }

            string errMsg = null;
            bool verifyFailed = false;
            if( !TestedOK )
            {
                DisplayStatus(GetLocalizedString("advProgVerifyLic"), 20, true, false);
                if (VerifyLicense(false) == false)
                {
                    // For a missing or demo license, the license-mode dialog's OK returns to this
                    // form; any other result restores the snapshot but keeps the current license
                    // text and mode and closes with OK.
                    if( LicenseMode == GlobalVerifySettings.eLicenseTest.LicenseMissing || LicenseMode == GlobalVerifySettings.eLicenseTest.NoErrorsDemo )
                    {
                        LicenseModeForm saveLicenseModeForm = new LicenseModeForm( LicenseMode == GlobalVerifySettings.eLicenseTest.NoErrorsDemo );

                        saveLicenseModeForm.StartPosition = FormStartPosition.CenterParent;
                        this.Hide();
                        if (saveLicenseModeForm.ShowDialog(this) == DialogResult.OK)
                            this.Show();
                        else
                        {
                            RestoreSettings();
                            Settings.LicenseMode = LicenseMode;
                            Settings.License = edLicense.Text;
                            DialogResult = DialogResult.OK;
                        }
                    }
                    return;
                }

                if (LicenseMode != GlobalVerifySettings.eLicenseTest.LicenseMissing || LicenseMode != GlobalVerifySettings.eLicenseTest.NoErrorsDemo)
                {
                    try
                    {
                        if (CloudServices)
                        {
                            ConfigurationTestForm.ConfigurationTest badTest = null;
                            verifyFailed = VerifyCloudServices(ref badTest, false, ref errMsg);

                            if (ProcessingMode == GlobalVerifySettings.eProcessingMode.CloudOnly)
                                OnPremiseServices = false;
                        }

                        if (OnPremiseServices)
                        {
                            GetOnPremiseCountrySelected();
                            // The on-premise check is skipped once a cloud check has failed, so
                            // the cloud error below is the one reported.
                            if ( !verifyFailed && !string.IsNullOrEmpty(OpSelectedCountry))
                            {
                                string rls = null;
                                errMsg = Settings.CheckForRequiredDlls();
                                if (!string.IsNullOrEmpty(errMsg))
                                {
                                    DisplayStatus(errMsg, 100, true, true);
                                    return;
                                }

                                GlobalOnPremiseProcess onPremiseGlob = new GlobalOnPremiseProcess();
                                DisplayStatus(GetLocalizedString("advProgOnPremiseLic"), 85, true, false);
                                if (onPremiseGlob.TestOnPremiseSrv(edDataPath.Text, edLicense.Text, out errMsg, out rls) == false)
                                {
                                    edDataPath.Focus();
                                    DisplayStatus(errMsg, 100, true, true);
                                    return;
                                }
                            }
                        }

                        if (verifyFailed)
                        {
                            cmdOk.Focus();
                            DisplayStatus(GetLocalizedString("advWebServiceError3"), 100, true, true);
                            SetBalloolAlign(QuadeVik.MDBalloonTip.eBalloonAlignment.BottomRight);
                            ShowBalloon(cmdOk, GetLocalizedString("advWebServiceError"), GetLocalizedString("advWebServiceError3"));
                            return;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        cmdOk.Focus();
                        DisplayStatus(GetLocalizedString("advProgWebSrvFail"), 100, true, true);
                        SetBalloolAlign(QuadeVik.MDBalloonTip.eBalloonAlignment.BottomRight);
                        ShowBalloon(cmdOk, GetLocalizedString("advWebServiceError"), string.Format(GetLocalizedString("advWebServiceError2"), ex.Message));
                        return;
                    }
                }
            }

            DisplayStatus(GetLocalizedString("advProgWebSrvSuccess"), 100, true, false);
            // DataFilePath and OnPremiseOptions are not part of this copy;
            // GetOnPremiseCountrySelected writes them during Test or the on-premise check above.
            Settings.License = edLicense.Text;
            Settings.LicenseMode = LicenseMode;
            Settings.ProcessingMode = ProcessingMode;
            Settings.Proxy = cbProxy.Checked;
            Settings.ProxyUrl = edProxyUrl.Text;
            Settings.ProxyUser = edProxyUser.Text;
            Settings.ProxyPassword = edProxyPassword.Text;
            Settings.Compression = cbCompressed.Checked;
            Settings.TransmissionThreads = (int)edThreads.Value;
            Settings.RecordsPerTransmission = (int)edTransactionSize.Value;
            Settings.TimeOut = (int)edTimeOut.Value;
            Settings.Retries = (int)edRetries.Value;
            Settings.AbortOnFailure = cbAbortOnFailure.Checked;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Restores the snapshot fields; DialogResult.Cancel then closes the modal dialog.
        /// </summary>
        private void cmdCancel_Click(System.Object sender, System.EventArgs e)
        {
            RestoreSettings();
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Exceptions from launching the help page are ignored.
        /// </summary>
        private void cmdHelp_Click(System.Object sender, System.EventArgs e)
        {
            try
            { System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.GlobalVerifyAdvancedConfigurationHtm); }
            catch { }
        }

        /// <summary>
        /// Runs on every activation. The options panel is hidden unless Shift is held now or was
        /// held earlier. On the first activation without Shift the form height shrinks by the panel
        /// height plus 5, and OnInit stops that from repeating.
        /// </summary>
        private void AdvancedConfigurationForm_Activated(System.Object sender, System.EventArgs e)
        {
            settingsPannel.Visible = false;
            if (ModifierKeys == Keys.Shift || ShowOptions)
            {
                settingsPannel.Visible = true;
                ShowOptions = true;
            }
            else if (OnInit)
                this.Height -= settingsPannel.Height + 5;

            OnInit = false;
        }

        /// <summary>
        /// Only license, license mode, processing mode and the four proxy fields are rolled back;
        /// other settings written during Test stay.
        /// </summary>
        private void RestoreSettings()
        {
            Settings.License = RestoreLicString;
            Settings.LicenseMode = RestoreMode;
            Settings.ProcessingMode = RestoreProcessingMode;
            Settings.Proxy = RestoreProxyChecked;
            Settings.ProxyUrl = RestoreProxyUrl;
            Settings.ProxyUser = RestoreProxyUser;
            Settings.ProxyPassword = RestoreProxyPassword;
        }

        /// <summary>
        /// Fills the credit-info URL template with the customer id, the transaction-size text and a
        /// fixed code list; launch exceptions are ignored.
        /// </summary>
        private void lkCreditDetail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(string.Format(QuadeVik.MDHelpUrlsLoc.NorviraCreditInfoHtm ,edCustomerId.Text, edTransactionSize.Text, "2757,2759,2761,2763"));
            }
            catch { }
        }

        /// <summary>
        /// Always true when the proxy is off. When on, an empty URL or one without a colon is
        /// rejected with a balloon, e.g. "proxy.local" fails and "proxy.local:8080" passes.
        /// </summary>
        private bool IsProxyValid()
        {
            bool ret = true;
            if ( cbProxy.Checked )
            {
                SetBalloolAlign(QuadeVik.MDBalloonTip.eBalloonAlignment.BottomLeft);
                edProxyUrl.Focus();
                if (edProxyUrl.Text == "")
                {
                    ShowBalloon(edProxyUrl, GetLocalizedString("advInvalidProxyURL"), GetLocalizedString("advMissingProxyURL"));
                    ret = false;
                }
                else if (edProxyUrl.Text.Contains(":") == false)
                {
                    ShowBalloon(edProxyUrl, GetLocalizedString("advInvalidProxyURL"), GetLocalizedString("advInvalidProxyURL1"));
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// FolderBrowserDialog needs a single-threaded apartment, so it runs on a new thread set to
        /// STA before Start. Join blocks until the dialog closes, so DataPathFolder has its final
        /// value before it is copied back.
        /// </summary>
        private void cmdDataPath_Click(object sender, EventArgs e)
        {
            try
            {
                DataPathFolder = edDataPath.Text;
                TestedOK = false;
                System.Threading.Thread thread = new System.Threading.Thread(this.cmdDataPathThread);
                thread.SetApartmentState(System.Threading.ApartmentState.STA);
                thread.Start();
                thread.Join();
                edDataPath.Text = DataPathFolder;
            }
            catch (Exception ex)
            {
                QuadeVik.MDMessageBox.Show(string.Format("FolderBrowserDialog exception: {0}", ex.Message), "FolderBrowserDialog", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        [STAThread]
        public void cmdDataPathThread()
        {
            try
            {
                FolderBrowserDialog fileDialog = new FolderBrowserDialog();
                fileDialog.SelectedPath = DataPathFolder;
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    DataPathFolder = fileDialog.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                QuadeVik.MDMessageBox.Show(string.Format("FolderBrowserDialog exception: {0}", ex.Message), "FolderBrowserDialog", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Only edits made while focused count, so setting the text in InitializeControls does not
        /// mark it changed.
        /// </summary>
        private void edLicense_TextChanged(object sender, EventArgs e)
        {
            if (edLicense.Focused)
            {
                LicenseTextChanged = true;
            }
        }

        /// <summary>
        /// Reset on each entry so Leave sees only changes made during this visit.
        /// </summary>
        private void edLicense_Enter(object sender, EventArgs e)
        {
            if (edLicense.Focused)
                LicenseTextChanged = false;
        }

        /// <summary>
        /// Typing a path invalidates an earlier Test; a browsed path is invalidated in
        /// cmdDataPath_Click.
        /// </summary>
        private void edDataPath_TextChanged(object sender, EventArgs e)
        {
            if (edDataPath.Focused)
            {
                TestedOK = false;
            }
        }

    }
}
