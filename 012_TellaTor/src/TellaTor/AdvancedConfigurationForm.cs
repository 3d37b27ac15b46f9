/*
 * Backs a dialog that edits advanced connection settings: license key, proxy, compression, thread
 * count, transaction size, timeout, retries and abort-on-failure. The constructor snapshots the
 * license, mode and proxy values before any edit, then InitializeControls copies Settings into the
 * controls and hooks the text boxes inside the four spin boxes so a typed entry is range-checked
 * when focus leaves. VerifyLicense checks the proxy fields and the license and, on success, writes
 * the license and proxy values into Settings. Test Configuration and OK then probe three web
 * services built from the current control values, and the TestedOK flag lets OK skip its own probe
 * after a passing test. OK writes every field back and closes with DialogResult.OK; Cancel, and a
 * test with two or more failed services, put the snapshot back through RestoreSettings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TellaTor;
using QuadeVik;

namespace TellaTor
{
    public partial class AdvancedConfigurationForm : MDSSISForm
    {
        /// <summary>
        /// Edits are written straight into this object, so RestoreSettings is the only way to undo
        /// what VerifyLicense stored.
        /// </summary>
        private SmartMoverSettings Settings; // memory instance of all current settings
        /// <summary>
        /// Non-empty means the license came from outside the dialog; edLicense is then disabled and
        /// this value, not the text box, is tested.
        /// </summary>
        private string SessionLicense; // license entered by the user

        /// <summary>
        /// Pending error set through SetError; shown once by the Activated handler and then
        /// cleared.
        /// </summary>
        private MDSSISDataStore.ErrorInfo Error; // keep track of any error messages
        /// <summary>
        /// The four text boxes below are the editing children of the spin boxes, taken in
        /// InitializeControls so their TextChanged and Validating events can be hooked.
        /// </summary>
        private TextBox tbThreads; // textbox object of Threads spinbox
        private TextBox tbTransactionSize; // textbox object of TransactionSize spinbox
        private TextBox tbTimeOut; // textbox object of TimeOut spinbox
        private TextBox tbRetries; // textbox object of Retries spinbox
        /// <summary>
        /// The Last* strings hold the most recent text typed while the spin box had focus; the
        /// Validating handlers parse these rather than the control value.
        /// </summary>
        private string LastThreads; // keep track of the last textbox entry
        private string LastTransactionSize; // keep track of the last textbox entry
        private string LastTimeout; // keep track of the last textbox entry
        private string LastRetries; // keep track of the last textbox entry

        /// <summary>
        /// Snapshot of the values VerifyLicense can overwrite, taken in the constructor before any
        /// control is filled; RestoreSettings copies them back.
        /// </summary>
        private string RestoreLicString;
        private bool RestoreMode;
        private bool RestoreProxyChecked;
        private string RestoreProxyUrl;
        private string RestoreProxyUser;
        private string RestoreProxyPassword;

        /// <summary>
        /// Set only by a passing cmdTest_Click run; cleared whenever the license field is left, so
        /// OK has to re-probe after a license change.
        /// </summary>
        private bool TestedOK; // did we run a successful webservice test
        /// <summary>
        /// Filled as an out argument by VerifyLicense and handed to the test results dialog.
        /// </summary>
        private DateTime LicExpiration; // when the license expires

        #region -- Startup / Exit ------

        /// <summary>
        /// The snapshot has to be taken before InitializeComponent and InitializeControls, because
        /// the latter calls edLicense_Leave and cbProxy_CheckedChanged, and later verification
        /// writes into Settings.
        /// </summary>
        public AdvancedConfigurationForm(ref SmartMoverSettings settings_, string sessionLicense_)
        {
            Settings = settings_;
            RestoreLicString = Settings.License;
            RestoreMode = Settings.IsCommunityMode;
            RestoreProxyChecked = Settings.Proxy;
            RestoreProxyUrl = Settings.ProxyUrl;
            RestoreProxyUser = Settings.ProxyUser;
            RestoreProxyPassword = Settings.ProxyPassword;
            SessionLicense = sessionLicense_;
            InitializeComponent();
            InitializeControls();
        }

        /// <summary>
        /// Must run after InitializeComponent, since it fills and hooks the designer-created
        /// controls.
        /// </summary>
        void InitializeControls()
        {
            // display the current settings (and keep track of textboxes)

            if (SessionLicense != "")
            {
                // With a session license the box shows both values, for example "ABC
                // (Variable=XYZ)", and is disabled on the next line so it cannot be edited.
                edLicense.Text = string.Format("{0} (Variable={1})", Settings.License, SessionLicense);
            }
            else
            {
                edLicense.Text = Settings.License;
            }
            edLicense.Enabled = (SessionLicense == "");

            cbProxy.Checked = Settings.Proxy;
            edProxy.Text = Settings.ProxyUrl;
            edProxyUser.Text = Settings.ProxyUser;
            edProxyPassword.Text = Settings.ProxyPassword;
            cbCompressed.Checked = Settings.Compression;

            // Assigning Value throws if the stored number falls outside the spin box Minimum and
            // Maximum, so Settings must already hold in-range values.
            edThreads.Value = Settings.TransmissionThreads;
            edTransactionSize.Value = Settings.RecordsPerTransmission;
            edTimeOut.Value = Settings.TimeOut;
            edRetries.Value = Settings.Retries;
            cbAbortOnFailure.Checked = Settings.AbortOnFailure;
        
            // have balloon pop when user changes value
            tbThreads = (TextBox)(edThreads.Controls[1]);
            // The cast assumes child index 1 of each NumericUpDown is its editing TextBox.
            tbThreads.TextChanged += new EventHandler(edThreads_TextChanged);
            tbThreads.Validating += new System.ComponentModel.CancelEventHandler(edThreads_Validating);
            tbTransactionSize = (TextBox)(edTransactionSize.Controls[1]);
            tbTransactionSize.TextChanged += new EventHandler(edTransactionSize_TextChanged);
            tbTransactionSize.Validating += new System.ComponentModel.CancelEventHandler(edTransactionSize_Validating);
            tbTimeOut = (TextBox)(edTimeOut.Controls[1]);
            tbTimeOut.TextChanged += new EventHandler(edTimeOut_TextChanged);
            tbTimeOut.Validating += new System.ComponentModel.CancelEventHandler(edTimeOut_Validating);
            tbRetries = (TextBox)(edRetries.Controls[1]);
            tbRetries.TextChanged += new EventHandler(edRetries_TextChanged);
            tbRetries.Validating += new System.ComponentModel.CancelEventHandler(edRetries_Validating);

            // for Validating check to make sure we don't log invalide entry
            LastThreads = edThreads.Text;
            // Seeded here because TextChanged only records text while the spin box is focused, so
            // the values set above are not captured by it.
            LastTransactionSize = edTransactionSize.Text;
            LastTimeout = edTimeOut.Text;
            LastRetries = edRetries.Text;

            // Hides the status label and progress bar until a verification starts.
            DisplayStatus("", 0, false, false); // hide status bar
            // Passing null sender and args fills the customer id only; edLicense_Leave skips
            // VerifyLicense in that case, so no balloon appears at startup.
            edLicense_Leave(null, null); // get this the customer id

            // Called once by hand so the proxy fields start enabled or disabled to match the
            // loaded checkbox.
            cbProxy_CheckedChanged(null, null);

            if (SessionLicense != "")
            {
                MDMessageBox.Show("The License String was specified using the License SSIS variable. You cannot change the variable here, you must use SSIS | Variables to change it.", "License String is Read-Only", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
#endregion




        #region -- Private Methods ------

        /// <summary>
        /// progress_ goes straight into ProgressBar.Value, whose default range is 0 to 100; callers
        /// pass values such as 10, 30, 70 and 100.
        /// </summary>
        private void DisplayStatus(string msg, int progress_, bool show, bool failure)
        {
            // display the progress bar

            stStatusMsg.Visible = show;
            pbStatusProgress.Visible = show;
            stStatusMsg.Text = msg;

            // default to success (green)
            pbStatusProgress.ForeColor = Color.Green;
            stStatusMsg.ForeColor = Color.Black;
            if (failure)
            {
                stStatusMsg.ForeColor = Color.Red;
                pbStatusProgress.ForeColor = Color.Red;
            }

            // Update forces an immediate repaint, since the web service calls that follow run on
            // the UI thread and would otherwise block painting until they finish.
            stStatusMsg.Update();
            pbStatusProgress.Value = progress_;
            pbStatusProgress.Update();
        }


        /// <summary>
        /// Returns true only if the proxy fields pass IsProxyValid and none of the license checks
        /// match; customerId and expiration come back from Settings.TestLicense whatever the
        /// outcome.
        /// </summary>
        private bool VerifyLicense(ref int customerId, bool queryCustInfo, out DateTime expiration)
        {
            // queryCustInfo: if no messages returned, do we query the customer info
            //                service to see if it's available for the given user?

            string errorMsg = null;
            // Default balloon title, kept for the two LicenseMissing branches, which set only the
            // message.
            string error = GetLocalizedString("advInvalidLicense");
            expiration = new DateTime();

            // IsProxyValid has already shown its own balloon, so this path returns without
            // touching the status bar.
            if (!IsProxyValid())
            {
                return false;
            }

            SmartMoverSettings.eLicenseTest licTest;
            if (SessionLicense == "")
            {
                licTest = Settings.TestLicense(edLicense.Text, out expiration, out customerId);
            }
            else
            {
                licTest = Settings.TestLicense(SessionLicense, out expiration, out customerId);
            }

            // test the components
            if (edLicense.Text == "")
            {
                errorMsg = GetLocalizedString("advMissingLicense1");
                error = GetLocalizedString("advMissingLicense");
            }
            else if (SessionLicense == "" && customerId == 0)
            {
                errorMsg = GetLocalizedString("advMissingCustomerId1");
                error = GetLocalizedString("advMissingCustomerId");
            }
            else if (SessionLicense == "" && licTest == SmartMoverSettings.eLicenseTest.LicenseMissing)
            {
                errorMsg = GetLocalizedString("advInvalidLicense1");
            }
            else if (SessionLicense == "" && licTest == SmartMoverSettings.eLicenseTest.LicenseExpired)
            {
                errorMsg = GetLocalizedString("advExpiredLicense1");
                error = GetLocalizedString("advExpiredLicense");
            }
            else if (SessionLicense != "" && customerId == 0)
            {
                errorMsg = GetLocalizedString("advMissingCustomerId2");
                error = GetLocalizedString("advMissingCustomerId");
            }
            else if (SessionLicense != "" && licTest == SmartMoverSettings.eLicenseTest.LicenseMissing)
            {
                errorMsg = GetLocalizedString("advInvalidLicense2");
            }
            else if (SessionLicense != "" && licTest == SmartMoverSettings.eLicenseTest.LicenseExpired)
            {
                errorMsg = GetLocalizedString("advExpiredLicense2");
            }
            else
            {
                // save all the entered settings
                Settings.License = edLicense.Text;
                Settings.Proxy = cbProxy.Checked;
                Settings.ProxyUrl = edProxy.Text;
                Settings.ProxyUser = edProxyUser.Text;
                Settings.ProxyPassword = edProxyPassword.Text;
            }

            if (errorMsg != null)
            {
                DisplayStatus(GetLocalizedString("advProgVerifyLic") + " - Failed.", 10, true, true);

                // A failed check switches Settings into community mode; a later successful OK
                // clears it and Cancel restores the original value.
                Settings.IsCommunityMode = true;
                edLicense.Focus();
                SetBalloolAlign(MDBalloonTip.eBalloonAlignment.BottomLeft);
                // With a proxy in use and a message whose text lacks "License", the failure is
                // reported against the proxy field instead, wrapping the message in the proxy
                // hint.
                if (cbProxy.Checked && !errorMsg.Contains("License"))
                {
                    edProxy.Focus();
                    error = GetLocalizedString("advInvalidProxyURL");
                    errorMsg = string.Format(GetLocalizedString("VerifyProxySetting"), errorMsg);
                    ShowBalloon(edProxy, error, errorMsg);
                }
                else
                    ShowBalloon(edLicense, error, errorMsg);
                return false;
            }
            else
                return true;
        }
#endregion


#region --- UI events ------

        /// <summary>
        /// Verifies the license, probes the three services with the current control values, shows
        /// the results in ConfigurationTestForm, then decides pass or fail.
        /// </summary>
        private void cmdTest_Click(object sender_, System.EventArgs e_)
        {
            int customerId = 0;
            int errorCount = 0;
            string reachError = null;
            string wsError;
            string pafErrorCode = null;
            TestedOK = false;

            ConfigurationTestForm.ConfigurationTest cfg = new ConfigurationTestForm.ConfigurationTest();
            DisplayStatus(GetLocalizedString("advProgVerifyLic"), 10, true, false);
            // Returns early with the balloon already shown by VerifyLicense, leaving TestedOK
            // false.
            if (!VerifyLicense(ref customerId, true, out LicExpiration)) return; // show license errors
            cfg.LicenseExpiration = LicExpiration;

            // reachable?
            int timeout = 1;
            // Progress starts at 30 and gains 20 per service, so the three probes show 30, 50 and
            // 70.
            int lastPercentComplete = 30;
            NCOAService ncoaWs = new NCOAService(customerId, Settings.NCOAUrl, cbProxy.Checked, edProxy.Text, edProxyUser.Text, edProxyPassword.Text, cbCompressed.Checked, (int)edTimeOut.Value, (int)edRetries.Value);
            CCOAService ccoaWs = new CCOAService(customerId, Settings.CCOAUrl, cbProxy.Checked, edProxy.Text, edProxyUser.Text, edProxyPassword.Text, cbCompressed.Checked, (int)edTimeOut.Value, (int)edRetries.Value);
            AddressCheckService acWs = new AddressCheckService(Settings.AddressCheckUrl, cbProxy.Checked, edProxy.Text, edProxyUser.Text, edProxyPassword.Text, cbCompressed.Checked, (int)edTimeOut.Value, (int)edRetries.Value);
            COAService[] webServs = new COAService[] { ncoaWs, ccoaWs, acWs };
            foreach (COAService ws in webServs)
            {
                // path[1] is the second dot-separated segment of the service object's string form,
                // used both as the status text argument and as the result key.
                var path = ws.ToString().Split(new Char[] { '.' });
                DisplayStatus(string.Format(GetLocalizedString("advProgWebSrv"), path[1]), lastPercentComplete, true, false);

                // Each failure is counted; only the first error text is kept, and a PAF error code
                // is taken from the first failing service other than the address check.
                if (!ws.TestWebService(out wsError, timeout))
                {
                    errorCount++;
                    if (string.IsNullOrEmpty(reachError))
                        reachError = wsError;
                    if (ws != acWs && string.IsNullOrEmpty(pafErrorCode))
                        pafErrorCode = ws.GetPAFErrorCode();
                }
                // Stored as "version#error" for every service, passing or failing, so the results
                // dialog can show each one.
                cfg.SetWebServInfo(path[1], string.Format("{0}#{1}", ws.GetVersion(), wsError));
                lastPercentComplete += 20;

            }

            var dlg = new ConfigurationTestForm(cfg);
            dlg.StartPosition = FormStartPosition.CenterParent;

            // The dialog is hidden while the modal results form is open and shown again after it
            // closes.
            this.Hide();
            dlg.ShowDialog(this);
            this.Show();

            // With three services, up to one failure still counts as a pass; two or more undo the
            // license and proxy values stored by VerifyLicense.
            if (errorCount >= 2)
            {
                DisplayStatus(reachError, 70, true, true);
                RestoreSettings();
                // The expired-PAF form appears only when a failing service reported a code.
                if (!String.IsNullOrEmpty(pafErrorCode))
                {
                    // license out-of-date error
                    var expForm = new ExpiredPAFForm(Settings, pafErrorCode);
                    expForm.StartPosition = FormStartPosition.CenterParent;
                    expForm.ShowDialog(this);
                }
            }
            else
            {
                DisplayStatus(GetLocalizedString("advProgWebSrvSuccess"), 100, true, false);
                TestedOK = true;
            }
        }


        /// <summary>
        /// Looks up the customer id for the session license if one is set, otherwise for the typed
        /// text; zero is shown as an empty box.
        /// </summary>
        private void edLicense_Leave(object sender_, System.EventArgs e_)
        {
            // try to fetch CustomerID

            int customerId;
            if (SessionLicense != "")
            {
                Settings.GetCustomerId(SessionLicense, out customerId);
            }
            else
            {
                Settings.GetCustomerId(edLicense.Text, out customerId);
            }

            if (customerId != 0)
                edCustomerId.Text = customerId.ToString();
            else
                edCustomerId.Text = "";
            TestedOK = false;

            // Both arguments are null only when InitializeControls calls this by hand; a real
            // Leave event also runs VerifyLicense to show any license balloon at once.
            if (sender_ != null && e_ != null)
            {
                VerifyLicense(ref customerId, false, out LicExpiration);
            }
        }


        /// <summary>
        /// Also called with nulls from InitializeControls to set the starting state.
        /// </summary>
        private void cbProxy_CheckedChanged(object sender_, System.EventArgs e_)
        {
            edProxy.Enabled = cbProxy.Checked;
            edProxyUser.Enabled = cbProxy.Checked;
            edProxyPassword.Enabled = cbProxy.Checked;
        }


        /// <summary>
        /// Only typing by the user is recorded; text changes while the control is unfocused, such
        /// as the initial load, are ignored.
        /// </summary>
        private void edThreads_TextChanged(object sender_, System.EventArgs e_)
        {
            if (edThreads.Focused)
                LastThreads = tbThreads.Text;
        }


        /// <summary>
        /// Text that fails to parse leaves val at 0, below the Minimum of 1, so it is rejected; for
        /// example "25" is above the Maximum of 20, so Cancel is set, focus stays, and the balloon
        /// names the range 1 to 20.
        /// </summary>
        private void edThreads_Validating(object sender_, System.ComponentModel.CancelEventArgs e_)
        {
            // validate object on Focus change

            int val = 0;
            int.TryParse(LastThreads, out val);

            // don't show error if we're trying to cancel
            if (!cmdCancel.Focused)
            {
                if (val > edThreads.Maximum || val < edThreads.Minimum)
                {
                    tbThreads.Text = LastThreads;
                    e_.Cancel = true;
                    ShowBalloon(edThreads, GetLocalizedString("advInvalidTransCount2"), string.Format(GetLocalizedString("advInvalidTransCount1"), edThreads.Minimum, edThreads.Maximum));
                }
            }
        }


        /// <summary>
        /// Same focus rule as edThreads_TextChanged.
        /// </summary>
        private void edTransactionSize_TextChanged(object sender_, System.EventArgs e_)
        {
            if (edTransactionSize.Focused)
                LastTransactionSize = tbTransactionSize.Text;
        }


        /// <summary>
        /// This handler is attached both to the spin box in the designer and to its inner text box
        /// in InitializeControls, so it can run for either control; the check itself matches
        /// edThreads_Validating.
        /// </summary>
        private void edTransactionSize_Validating(object sender_, System.ComponentModel.CancelEventArgs e_)
        {
            // validate object on Focus change

            int val = 0;
            int.TryParse(LastTransactionSize, out val);

            // don't show error if we're trying to cancel
            if (!cmdCancel.Focused)
            {
                if (val > edTransactionSize.Maximum || val < edTransactionSize.Minimum)
                {
                    tbTransactionSize.Text = LastTransactionSize;
                    e_.Cancel = true;
                    ShowBalloon(edTransactionSize, GetLocalizedString("advInvalidTransSize2"), string.Format(GetLocalizedString("advInvalidTransSize1"), edTransactionSize.Minimum, edTransactionSize.Maximum));
                }
            }
        }


        /// <summary>
        /// Same focus rule as edThreads_TextChanged.
        /// </summary>
        private void edTimeOut_TextChanged(object sender_, System.EventArgs e_)
        {
            if (edTimeOut.Focused)
                LastTimeout = tbTimeOut.Text;
        }


        /// <summary>
        /// Allowed range is 1 to 360 seconds; empty or non-numeric text parses to 0 and is
        /// rejected.
        /// </summary>
        private void edTimeOut_Validating(object sender_, System.ComponentModel.CancelEventArgs e_)
        {
            // validate object on Focus change

            int val = 0;
            int.TryParse(LastTimeout, out val);

            // don't show error if we're trying to cancel
            if (!cmdCancel.Focused)
            {
                if (val > edTimeOut.Maximum || val < edTimeOut.Minimum)
                {
                    tbTimeOut.Text = LastTimeout;
                    e_.Cancel = true;
                    ShowBalloon(edTimeOut, GetLocalizedString("advInvalidTimeout2"), string.Format(GetLocalizedString("advInvalidTimeout1"), edTimeOut.Minimum, edTimeOut.Maximum));
                }
            }
        }


        /// <summary>
        /// Same focus rule as edThreads_TextChanged.
        /// </summary>
        private void edRetries_TextChanged(object sender_, System.EventArgs e_)
        {
            if (edRetries.Focused)
                LastRetries = tbRetries.Text;
        }


        /// <summary>
        /// Minimum here is 0 and Maximum 30, so unlike the other spin boxes empty or non-numeric
        /// text parses to 0 and passes.
        /// </summary>
        private void edRetries_Validating(object sender_, System.ComponentModel.CancelEventArgs e_)
        {
            // validate object on Focus change

            int val = 0;
            int.TryParse(LastRetries, out val);

            // don't show error if we're trying to cancel
            if (!cmdCancel.Focused)
            {
                if (val > edRetries.Maximum || val < edRetries.Minimum)
                {
                    tbRetries.Text = LastRetries;
                    e_.Cancel = true;
                    ShowBalloon(edRetries, GetLocalizedString("advInvalidRetries2"), string.Format(GetLocalizedString("advInvalidRetries1"), edRetries.Minimum, edRetries.Maximum));
                }
            }
        }


        /// <summary>
        /// Skips the license check and probes when a test has just passed; otherwise runs them
        /// itself and leaves the form open on the first license error, second service failure or
        /// exception.
        /// </summary>
        private void cmdOk_Click(object sender_, System.EventArgs e_)
        {
            int customerId = 0;
            string wsError;
            string reachError = null;
            
            if (!TestedOK)
            {
                // do a quick webservice check
                DisplayStatus(GetLocalizedString("advProgVerifyLic"), 20, true, false);
                if (!VerifyLicense(ref customerId, true, out LicExpiration))
                {
                    return; // show license errors
                }

                // Same probe sequence as cmdTest_Click, but it stops as soon as a second service
                // fails instead of showing a results dialog.
                int timeout = 1;
                int lastPercentComplete = 30;
                int errorCount = 0;
                try
                {
                    NCOAService ncoaWs = new NCOAService(customerId, Settings.NCOAUrl, cbProxy.Checked, edProxy.Text, edProxyUser.Text, edProxyPassword.Text, cbCompressed.Checked, (int)edTimeOut.Value, (int)edRetries.Value);
                    CCOAService ccoaWs = new CCOAService(customerId, Settings.CCOAUrl, cbProxy.Checked, edProxy.Text, edProxyUser.Text, edProxyPassword.Text, cbCompressed.Checked, (int)edTimeOut.Value, (int)edRetries.Value);
                    AddressCheckService acWs = new AddressCheckService(Settings.AddressCheckUrl, cbProxy.Checked, edProxy.Text, edProxyUser.Text, edProxyPassword.Text, cbCompressed.Checked, (int)edTimeOut.Value, (int)edRetries.Value);
                    COAService[] webServs = new COAService[] { ncoaWs, ccoaWs, acWs };
                    foreach (COAService ws in webServs)
                    {
                        var path = ws.ToString().Split(new Char[] { '.' });
                        DisplayStatus(string.Format(GetLocalizedString("advProgWebSrv"), path[1]), lastPercentComplete, true, false);

                        if (!ws.TestWebService(out wsError, timeout))
                        {
                            errorCount++;
                            if (string.IsNullOrEmpty(reachError))
                                reachError = wsError;
                        }
                        // The balloon shows the fault code and description of the service that
                        // caused the second failure, while the status bar shows the first error
                        // text kept.
                        if (errorCount >= 2)
                        {
                            DisplayStatus(reachError, lastPercentComplete, true, true);
                            cmdOk.Focus();
                            SetBalloolAlign(MDBalloonTip.eBalloonAlignment.BottomRight);
                            ShowBalloon(cmdOk, GetLocalizedString("advWebServiceError"), string.Format(GetLocalizedString("advWebServiceError1"), ws.GetLastFaultCode(), ws.GetLastFaultDescription(ws.GetLastFaultCode())));

                            return; // do not close the form
                        }
                        lastPercentComplete += 20;
                    }

                }
                catch (Exception e)
                {
                    // this shouldn't happen (it's the fault webservice error)
                    cmdOk.Focus();
                    DisplayStatus(GetLocalizedString("advProgWebSrvFail"), 75, true, true);
                    SetBalloolAlign(MDBalloonTip.eBalloonAlignment.BottomRight);
                    ShowBalloon(cmdOk, GetLocalizedString("advWebServiceError"), string.Format(GetLocalizedString("advWebServiceError2"), e.Message));
                    return; // do not close the form
                }
            }
            // The license itself is not written here; it was stored by the VerifyLicense call on
            // this path or during the earlier test.
            DisplayStatus(GetLocalizedString("advProgWebSrvSuccess"), 100, true, false);

            // Save the entered data

            Settings.Proxy = cbProxy.Checked;
            Settings.ProxyUrl = edProxy.Text;
            Settings.ProxyUser = edProxyUser.Text;
            Settings.ProxyPassword = edProxyPassword.Text;
            Settings.Compression = cbCompressed.Checked;
            Settings.TransmissionThreads = (int)edThreads.Value;
            Settings.RecordsPerTransmission = (int)edTransactionSize.Value;
            Settings.TimeOut = (int)edTimeOut.Value;
            Settings.Retries = (int)edRetries.Value;
            Settings.AbortOnFailure = cbAbortOnFailure.Checked;
            // Setting DialogResult on a modal form closes it, so it is the last step after all
            // values are stored.
            Settings.IsCommunityMode = false;

            // save settings and exit out
            DialogResult = DialogResult.OK;
        }


        /// <summary>
        /// Only the license, mode and proxy values need restoring; the other settings are written
        /// only by cmdOk_Click.
        /// </summary>
        private void cmdCancel_Click(object sender_, System.EventArgs e_)
        {
            RestoreSettings();
            DialogResult = DialogResult.Cancel;
        }


        private void cmdHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors from starting the help page are swallowed so the dialog stays usable.
                System.Diagnostics.Process.Start(MDHelpUrlsLoc.SmartMoverAdvancedConfigurationHtm);
            }
            catch { } // consume any errors
        }


        /// <summary>
        /// Shows a pending license error once; Error is cleared afterwards so later activations
        /// show nothing.
        /// </summary>
        private void AdvancedConfigurationForm_Activated(object sender_, System.EventArgs e_)
        {
            if (Error != null && Error.Control == "edLicense")
            {
                edLicense.Focus();
                ShowBalloon(edLicense, Error.ShortMessage, Error.LongMessage);
            }
            Error = null;
        }
#endregion


        /// <summary>
        /// Must be called before the form is activated for the error to appear.
        /// </summary>
        public void SetError(MDSSISDataStore.ErrorInfo error_)
        {
            Error = error_;
        }

        /// <summary>
        /// Reverts only the fields captured in the constructor, undoing what VerifyLicense and the
        /// failure path changed.
        /// </summary>
        void RestoreSettings()
        {
            Settings.License = RestoreLicString;
            Settings.IsCommunityMode = RestoreMode;
            Settings.Proxy = RestoreProxyChecked;
            Settings.ProxyUrl = RestoreProxyUrl;
            Settings.ProxyUser = RestoreProxyUser;
            Settings.ProxyPassword = RestoreProxyPassword;
        }


        /// <summary>
        /// Checks nothing when the proxy is off; when it is on, focus moves to edProxy even if the
        /// URL passes, and the URL must be non-empty and contain a colon, as in the URL:port format
        /// asked for on screen.
        /// </summary>
        bool IsProxyValid()
        {
            bool result = true;
            if (cbProxy.Checked)
            {
                SetBalloolAlign(MDBalloonTip.eBalloonAlignment.BottomLeft);
                edProxy.Focus();
                if (edProxy.Text == "")
                {
                    ShowBalloon(edProxy, GetLocalizedString("advInvalidProxyURL"), GetLocalizedString("advMissingProxyURL"));
                    result = false;
                }
                else if (!edProxy.Text.Contains(":"))
                {
                    ShowBalloon(edProxy, GetLocalizedString("advInvalidProxyURL"),GetLocalizedString("advInvalidProxyURL1"));
                    result = false;
                }
            }
            return result;
        }
    }
}
