/*
 * Edits the IP locator settings in a modal dialog that offers three processing modes: community,
 * web service and appliance. The constructor snapshots the license, the mode and the appliance
 * proxy values, then fills the controls from Settings, and only then sets InitDone, so handlers
 * fired during loading stay silent. Switching radio buttons moves the matching group box into the
 * second row of the layout table and resizes the form. The test buttons build an IPLocatorService
 * from the current control values and report through WebServiceTestForm. OK runs the chosen mode's
 * verification and copies control values into Settings. Cancel writes the snapshot back, because
 * several handlers change Settings before either button is pressed.
 */
#region Includes
using QuadeVik;
using System;
using System.Drawing;
using System.Windows.Forms;
#endregion
namespace SydeZo
{
    public partial class AdvancedConfigurationForm : MDSSISForm
    {
        // Private member variables
        private IPLocatorSettings			             Settings;		        // Component settings
        /// <summary>
        /// Set by SetError before the form shows; AdvancedConfigurationForm_Activated uses it once
        /// and then clears it.
        /// </summary>
        private MDSSISDataStore.ErrorInfo 			     Error;			        // Error Information
        /// <summary>
        /// Snapshot of the values Cancel puts back. rbProcessingMode_CheckedChanged and the test
        /// buttons write License, ProcessingMode and other settings straight into Settings while
        /// the dialog is open.
        /// </summary>
        private string						             RestoreLicString;              // Restore settings
        private IPLocatorSettings.eProcessingMode		 RestoreMode;		
        private bool						             RestoreProxyChecked;
        private string 						             RestoreProxyUrl;
        private string 					                 RestoreProxyUser;
        private string 						             RestoreProxyPassword;
        /// <summary>
        /// Extra pixels added to the client height in rbProcessingMode_CheckedChanged, on top of
        /// the group boxes and the button panel.
        /// </summary>
        private const int                                SPACE_PADDING = 30;

        private bool VerifiedConfigTested { get; set; }
        /// <summary>
        /// False while the constructor loads the controls. edLicense_Leave and VerifyLicense check
        /// it, so no license test or message box runs for values set during loading.
        /// </summary>
        private bool InitDone { get; set; }

        /// <summary>
        /// The snapshot must be taken before InitializeControls. Setting the radio buttons there
        /// fires rbProcessingMode_CheckedChanged, which can write a new ProcessingMode into
        /// Settings.
        /// </summary>
        public AdvancedConfigurationForm(ref IPLocatorSettings settings_)
        {
            InitDone = false;
            Settings = settings_;

            RestoreLicString = Settings.License;
            RestoreMode = Settings.ProcessingMode;
            RestoreProxyChecked = Settings.WAProxy;
            RestoreProxyUrl = Settings.WAProxyUrl;
            RestoreProxyUser = Settings.WAProxyUser;
            RestoreProxyPassword = Settings.WAProxyPassword;

            InitializeComponent();
            InitializeControls();
            InitDone = true;
        }
        /// <summary>
        /// Only the radio button whose condition is true changes state, so only its CheckedChanged
        /// fires. For example, a stored mode of Unknown checks rbCommunity, and the handler then
        /// writes Community into Settings. Each NumericUpDown assignment throws if the stored value
        /// is outside the control's range: threads 1 to 20, timeout 1 to 360, retries 0 to 30,
        /// transaction size 10 to 100.
        /// </summary>
        private void InitializeControls()
        {
            edLicense.Text = Settings.License;
            VerifiedConfigTested = false;
            rbWebService.Checked =       (Settings.ProcessingMode == IPLocatorSettings.eProcessingMode.WebServices);
            rbAppliance.Checked =        (Settings.ProcessingMode == IPLocatorSettings.eProcessingMode.WebAppliance);
            // Default to the community edition if nothing else is specified
            rbCommunity.Checked =        (Settings.ProcessingMode == IPLocatorSettings.eProcessingMode.Community || Settings.ProcessingMode == IPLocatorSettings.eProcessingMode.Unknown);
            
            cbWSProxy.Checked =          Settings.WSProxy;
            edWSProxy.Text =             Settings.WSProxyUrl;
            edWSProxyUser.Text =         Settings.WSProxyUser;
            edWSProxyPassword.Text =     Settings.WSProxyPassword;
            edWSThreads.Value =          Settings.WSTransmissionThreads;
            edWSTransactionSize.Value =  Settings.WSRecordsPerTransmission;
            edWSTimeOut.Value =          Settings.WSTimeOut;
            edWSRetries.Value =          Settings.WSRetries;
            cbWSAbortOnFailure.Checked = Settings.WSAbortOnFailure;
            cbWSCompressed.Checked =     Settings.WSCompression;
            
            edAppURL.Text =              Settings.WAUrl;
            cbAppProxy.Checked =         Settings.WAProxy;
            edAppProxy.Text =            Settings.WAProxyUrl;
            cbAppCompressed.Checked =    Settings.WACompression;
            edAppThreads.Value =         Settings.WATransmissionThreads;
            edAppTransactionSize.Value = Settings.WARecordsPerTransmission;
            edAppTimeOut.Value =         Settings.WATimeOut;
            edAppRetries.Value =         Settings.WARetries;
            cbAppAbortOnFailure.Checked =Settings.WAAbortOnFailure;
            cbAppWSBackup.Checked =      Settings.WAUseWebServiceOnFailure;
            // Called directly because CheckedChanged fires only on a change. A proxy box that
            // loads unchecked would otherwise leave its URL, user and password fields enabled.
            cbWSProxy_CheckedChanged(null, null);
            cbAppProxy_CheckedChanged(null, null);
            // Fills the customer ID from the license; InitDone is still false here, so no
            // validation message appears.
            edLicense_Leave(null, null);
            ShowCreditIfAvailable();
        }

        #region Event Handlers
        private void AdvancedConfigurationForm_Load(object sender, EventArgs e)
        {
            ;
        }
        /// <summary>
        /// Each mode copies only its own group's values. A failed verification returns early and
        /// leaves DialogResult unset, so the dialog stays open with the entered values intact.
        /// </summary>
        private void cmdOk_Click(object sender_, EventArgs e_)
        {
            if (rbCommunity.Checked)
            {
                Settings.ProcessingMode = IPLocatorSettings.eProcessingMode.Community;
            }
            else if (rbWebService.Checked)
            {
                if (!VerifyWebService())
                {
                    return;
                }
                Settings.License = edLicense.Text;
                Settings.ProcessingMode = IPLocatorSettings.eProcessingMode.WebServices;
                Settings.WSProxy = cbWSProxy.Checked;
                Settings.WSProxyUrl = edWSProxy.Text;
                Settings.WSProxyUser = edWSProxyUser.Text;
                Settings.WSProxyPassword = edWSProxyPassword.Text;
                Settings.WSCompression = cbWSCompressed.Checked;
                Settings.WSTransmissionThreads = (int)edWSThreads.Value;
                Settings.WSRecordsPerTransmission = (int)edWSTransactionSize.Value;
                Settings.WSTimeOut = (int)edWSTimeOut.Value;
                Settings.WSRetries = (int)edWSRetries.Value;
                Settings.WSAbortOnFailure = cbWSAbortOnFailure.Checked;
            }
            else if (rbAppliance.Checked)
            {
                // Short-circuit: the web service check runs only when failover is checked and the
                // appliance check has already passed.
                if (!VerifyAppliance() || (cbAppWSBackup.Checked && !VerifyWebService()))
                {
                    return;
                }
                Settings.ProcessingMode = IPLocatorSettings.eProcessingMode.WebAppliance;
                Settings.WAProxy = cbAppProxy.Checked;
                Settings.WAProxyUrl = edAppProxy.Text;
                Settings.WAProxyUser = edAppProxyUser.Text;
                Settings.WAProxyPassword = edAppProxyPassword.Text;
                if(Settings.WAUrl != edAppURL.Text)
                {
                    Settings.WAUrl = edAppURL.Text;
                }
                Settings.WATransmissionThreads = (int)edAppThreads.Value;
                Settings.WARecordsPerTransmission = (int)edAppTransactionSize.Value;
                Settings.WATimeOut = (int)edAppTimeOut.Value;
                Settings.WARetries = (int)edAppRetries.Value;
                Settings.WAAbortOnFailure = cbAppAbortOnFailure.Checked;
                Settings.WAUseWebServiceOnFailure = cbAppWSBackup.Checked;
            }
            // Every mode that passes verification reaches this line, including community, which
            // skips all service checks.
            Settings.SetLicense(edLicense.Text);
            // Setting DialogResult on a modal form closes it and returns OK to the ShowDialog
            // caller.
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Maps the four known failure codes from TestLicense to a message and a caption; any other
        /// result leaves msg null and counts as valid. The message box is suppressed during loading
        /// and in community mode, but false is still returned.
        /// </summary>
        private bool VerifyLicense()
        {
            IPLocatorSettings.eLicenseTest result = Settings.TestLicense(edLicense.Text);
            string msg = null;
            string caption = "Invalid License";
            if (result == IPLocatorSettings.eLicenseTest.DllsMissing)
            {
                msg = "One or more DLLs are missing. Please ensure that the product has been installed correctly.";
                caption = "Invalid or Missing DLLs";
            }
            else if (result == IPLocatorSettings.eLicenseTest.LicenseMissing)
            {
                msg = "The license is either missing or invalid. Please ensure that you have pasted the complete license (and no extra information).";
            }
            else if (result == IPLocatorSettings.eLicenseTest.LicenseExpired)
            {
                msg = "The license has expired. Please ensure that you have pasted the most recent license issued to you.";
            }
            else if (result == IPLocatorSettings.eLicenseTest.NotEnterprise)
            {
                msg = "The license does not contain an activation for SSIS components. Please contact Norvira DATA at 800-555-0100 for a new license.";
            }
            // Runs before the result is decided, so the credit label reflects the typed license
            // even when the license fails.
            ShowCreditIfAvailable();
            if (msg != null)
            {
                if (InitDone && !rbCommunity.Checked)
                {
                    MDMessageBox.Show(msg, caption,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return false;
            }
            return true;
        }
        /// <summary>
        /// Also called with null arguments from InitializeControls and
        /// rbProcessingMode_CheckedChanged. The boolean from GetCustomerId is ignored here, and a
        /// customer ID of 0 shows as an empty box rather than "0".
        /// </summary>
        private void edLicense_Leave(object sender_, EventArgs e_)
        {
            int customerId;

            Settings.GetCustomerId(edLicense.Text, out customerId);

            if(customerId != 0)
                edWSCustomerId.Text = customerId.ToString();
            else
                edWSCustomerId.Text = "";

            if (InitDone)
            {
                VerifyLicense();
            }
        }
        /// <summary>
        /// All three radio buttons share this handler and sit in one panel, so one switch raises it
        /// twice: once for the button losing its check and once for the button gaining it. Both
        /// calls read the current Checked states and produce the same layout. Worked height: 304
        /// for the mode box, plus 33 for the buttons, plus 30 padding, gives 367 for community.
        /// Adding 341 for the web service box gives 708; adding 334 for the appliance box gives
        /// 701.
        /// </summary>
        private void rbProcessingMode_CheckedChanged(object sender_, EventArgs e_)
        {
            int newHeight = gbProcessingMode.Height + btnPannel.Height + SPACE_PADDING;
            edLicense.Enabled = false;

            if(rbWebService.Checked || rbAppliance.Checked)
            {
                edLicense.Enabled = true;
            }

            if (rbCommunity.Checked)
            {
                Settings.ProcessingMode = IPLocatorSettings.eProcessingMode.Community;
                edLicense.Enabled = false;
            }
            else
            {
                edLicense_Leave(null, null);
            }

            gbWebService.Visible = rbWebService.Checked;
            gbAppliance.Visible = rbAppliance.Checked;

            // Row 1 of tableLayoutPanel1 holds at most one settings group box, and removing it
            // first frees the cell for the new one. The cast relies on only group boxes being
            // placed there.
            GroupBox oldProcessingGB = (GroupBox)tableLayoutPanel1.GetControlFromPosition(0,1);
            if (oldProcessingGB != null)
            {
                tableLayoutPanel1.Controls.Remove(oldProcessingGB);
            }

            if (rbWebService.Checked)
            {
                Settings.ProcessingMode = IPLocatorSettings.eProcessingMode.WebServices;
                edLicense_Leave(null, null);
                tableLayoutPanel1.Controls.Add(gbWebService, 0, 1);
                newHeight += gbWebService.Height;
            }
            else if (rbAppliance.Checked)
            {
                Settings.ProcessingMode = IPLocatorSettings.eProcessingMode.WebAppliance;
                tableLayoutPanel1.Controls.Add(gbAppliance, 0, 1);
                newHeight += gbAppliance.Height;
            }

            tableLayoutPanel1.Refresh();
            // Width follows the layout table, 603 at design time. This shrinks the 1244-wide
            // designer client area, which holds both group boxes beside the table, down to the
            // table alone.
            ClientSize = new Size(tableLayoutPanel1.Width, newHeight);
        }
        /// <summary>
        /// The three proxy fields follow the checkbox. Their text is kept while they are disabled,
        /// and cmdOk still saves it.
        /// </summary>
        private void cbWSProxy_CheckedChanged(object sender_, EventArgs e_)
        {
            edWSProxy.Enabled = cbWSProxy.Checked;
            edWSProxyUser.Enabled = cbWSProxy.Checked;
            edWSProxyPassword.Enabled = cbWSProxy.Checked;
        }
        private void cbAppProxy_CheckedChanged(object sender_, EventArgs e_)
        {
            edAppProxy.Enabled = cbAppProxy.Checked;
            edAppProxyUser.Enabled = cbAppProxy.Checked;
            edAppProxyPassword.Enabled = cbAppProxy.Checked;
        }
        /// <summary>
        /// Puts back the constructor snapshot: the license, the processing mode and the four
        /// appliance proxy values.
        /// </summary>
        private void RestoreSettings()
        {
            Settings.License = RestoreLicString;
            Settings.ProcessingMode = RestoreMode;
            Settings.WAProxy = RestoreProxyChecked;
            Settings.WAProxyUrl = RestoreProxyUrl;
            Settings.WAProxyUser = RestoreProxyUser;
            Settings.WAProxyPassword = RestoreProxyPassword;
        }


        private void cmdCancel_Click(object sender, EventArgs e)
        {
            RestoreSettings();
            DialogResult = DialogResult.Cancel;
        }
        private void cmdHelp_Click(object sender, EventArgs e)
        {
            // Opens the help page with the system's default handler. Unlike in
            // lkCreditDetail_LinkClicked, an exception from Process.Start is not caught here.
            System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.IPLocatorAdvancedConfigurationHtm);
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Activated fires each time the form regains focus, so clearing Error after the first pass
        /// stops the balloon from reappearing. Only errors tagged for edLicense get a balloon;
        /// other errors are dropped.
        /// </summary>
        private void AdvancedConfigurationForm_Activated(object sender_, EventArgs e_)
        {
            if (Error != null && Error.Control == "edLicense")
            {
                edLicense.Focus();
                ShowBalloon(edLicense, Error.ShortMessage, Error.LongMessage);
            }

            Error = null;
        }
        #endregion

        #region VALNETRO
        /// <summary>
        /// Tests the web service group's current values without saving them, except that License is
        /// written into Settings first. The checks run in order: customer ID from the license, the
        /// full license test, then a proxy URL when the proxy box is checked. Any failure shows a
        /// message and stops.
        /// </summary>
        private void cevneVoTest_Click(object sender_, EventArgs e_)
        {
            int customerId;
            bool proxy = cbWSProxy.Checked;
            string proxyUrl = edWSProxy.Text;
            string proxyUser = edWSProxyUser.Text;
            string proxyPassword = edWSProxyPassword.Text;
            int recsPerTransmission = (int)edWSTransactionSize.Value;
            bool compression = cbWSCompressed.Checked;
            int timeOut = (int)edWSTimeOut.Value;
            int retries = (int)edWSRetries.Value;

            // TestService receives Settings.License, so this field must hold the typed text.
            // Cancel puts the original back through RestoreSettings.
            Settings.License = edLicense.Text;

            if (!Settings.GetCustomerId(edLicense.Text, out customerId))
            {
                MDMessageBox.Show("The license is either missing or invalid. Please ensure that you have pasted the complete license (and no extra information).", "Invalid License",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!VerifyLicense())
            {
                return;
            }
            if ((proxy == true) && (proxyUrl == ""))
            {
                MDMessageBox.Show("You have specified to process via a Proxy Server, but did not specify the URL for that server.", "Invalid Proxy Setting",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            TestService(Settings.License, customerId,
                Settings.WSUrl, proxy, proxyUrl, proxyUser, proxyPassword, compression, recsPerTransmission, timeOut, retries, "IP Locator Service (MD Cloud)",
                 Settings.OptsUseCredits);
        }

        /// <summary>
        /// Shows a status window while one fixed sample record is queued and submitted. It then
        /// shows WebServiceTestForm with the outcome, restoring and saving that form's window
        /// position around ShowDialog. The service is built with 0 in the argument slot after
        /// timeOut_; retries_ is applied by the TestTransaction loop instead.
        /// </summary>
        public void TestService(string licKey_, int customerId_,
            string ipLocatorURL,
            bool proxy_, string proxyUrl_, string proxyUser_, string proxyPassword_, bool compression_, int recsPerTransmission_, int timeOut_, int retries_, string configuration_, bool useCredits_)
        {
            WebServiceTestForm.ConfigurationTest test = new WebServiceTestForm.ConfigurationTest();

            MDStatusForm statusForm = new MDStatusForm();
            statusForm.SetCaption("Testing Configuration");
            statusForm.SetMessage(string.Format("Testing {0}...", configuration_));
            statusForm.Show();
            statusForm.Update();

            IPLocatorService iplWebService = new IPLocatorService(licKey_, customerId_,
                ipLocatorURL, proxy_, proxyUrl_, proxyUser_, proxyPassword_, compression_, recsPerTransmission_, timeOut_, 0, useCredits_);

            IPLocatorService.InputRecord ipLocRecord = new IPLocatorService.InputRecord();
            ipLocRecord.IP = "203.0.113.45";

            statusForm.SetMessage("Adding records to be sent...");
            statusForm.SetProgress(33);
            // Calls PutRecord repeatedly, with no delay, until it returns true.
            do
            {
            }
            while (!iplWebService.PutRecord(ipLocRecord));

            statusForm.SetMessage("Testing IP Locator...");
            statusForm.SetProgress(66);
            // SubmitIPLocator is passed as a WebServiceTestFunction; the outcome text and the
            // version go straight into the ConfigurationTest fields.
            TestTransaction(iplWebService, iplWebService.SubmitIPLocator, retries_, out test.IPLocator, out test.IPLocatorVersion);

            statusForm.SetProgress(100);
            statusForm.SetMessage("Done!");
            statusForm.Close();

            WebServiceTestForm frm = new WebServiceTestForm(test, Settings);
            Settings.SetWindowPos(frm, IPLocatorSettings.eForms.WebServiceTest);
            frm.ShowDialog();
            Settings.SaveWindowPos(frm, IPLocatorSettings.eForms.WebServiceTest);
        }

        /// <summary>
        /// Makes up to retries_ + 1 attempts and stops at the first call that returns without
        /// throwing. Example with retries_ 3: two throws and then a clean return leave i at 2 and
        /// result_ as "Success (2 retries, t sec)". If all four calls throw, i ends at 4, neither
        /// branch matches, and result_ keeps the last exception message. A non-empty error name
        /// becomes "name: fault description". Every path returns true, and callers read only the
        /// out values.
        /// </summary>
        private bool TestTransaction(IPLocatorService webService, WebServiceTestFunction serviceFunction_, int retries_, out string result_, out string version_)
        {
            int i;
            string errName = "";
            double time = 0.0;
            result_ = version_ = "";
            DateTime start;

            try
            {
                // Submit the transaction
                for (i = 0; i <= retries_; i++)
                {
                    try
                    {
                        start = DateTime.Now;
                        errName = serviceFunction_();
                        // Time is measured for the attempt that returned; earlier attempts that
                        // threw are not included.
                        time = (DateTime.Now - start).TotalSeconds;
                        break;
                    }
                    catch (Exception e)
                    {
                        result_ = e.Message;
                    }
                }
                // i <= retries_ tells a break apart from a loop that used up all its attempts.
                if ((i <= retries_) && (errName == ""))
                {
                    result_ = string.Format("Success ({0} retries, {1} sec)", i, time);
                    version_ = webService.GetVersion();
                }
                else if (errName != "")
                {
                    result_ = string.Format("{0}: {1}", errName, webService.GetLastFaultDescription(errName));
                }
            }
            catch (Exception e_)
            {
                // Catches failures from GetVersion or GetLastFaultDescription and reports them in
                // result_.
                result_ = e_.Message;
            }

            return true;
        }
        /// <summary>
        /// cmdOk uses this for web service mode and for appliance failover. It asks the service for
        /// the customer's status and sorts it. Connectivity, NoId and Unknown count as connectivity
        /// problems, Invalid and NoPackage as license problems, and Valid as success. An error or
        /// any exception inside the try shows a message and returns false.
        /// </summary>
        private bool VerifyWebService()
        {
            int customerId;

            if (!Settings.GetCustomerId(edLicense.Text, out customerId))
            {
                MDMessageBox.Show("The license is either missing or invalid. Please ensure that you have pasted the complete license (and no extra information).", "Invalid License",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            IPLocatorService.eCustomerStatus ipLocatorResult = IPLocatorService.eCustomerStatus.Unknown;
            string ipLocatorMessage = string.Empty;
            bool connectivityIssue = false;
            bool licenseIssue = false;
            int success = 0;

            try
            {
                IPLocatorService iplWebService = new IPLocatorService(Settings.License, customerId,
                    Settings.WSUrl, cbWSProxy.Checked, edWSProxy.Text, edWSProxyUser.Text, edWSProxyPassword.Text, cbWSCompressed.Checked, (int)edWSTransactionSize.Value, (int)edWSTimeOut.Value, 0, Settings.OptsUseCredits);

                MDStatusForm statusForm = new MDStatusForm();
                statusForm.SetCaption("Testing Configuration");
                statusForm.Show();

                statusForm.SetMessage(string.Format("Testing IP Locator Service..."));
                statusForm.SetProgress(33);
                statusForm.Update();
                ipLocatorResult = iplWebService.CheckService(out ipLocatorMessage, Settings);
                connectivityIssue |= ipLocatorResult == IPLocatorService.eCustomerStatus.Connectivity || ipLocatorResult == IPLocatorService.eCustomerStatus.NoId || ipLocatorResult == IPLocatorService.eCustomerStatus.Unknown;
                licenseIssue |= ipLocatorResult == IPLocatorService.eCustomerStatus.Invalid || ipLocatorResult == IPLocatorService.eCustomerStatus.NoPackage;
                success += (ipLocatorResult == IPLocatorService.eCustomerStatus.Valid) ? 1 : 0;
                statusForm.SetProgress(67);
                statusForm.Update();

                statusForm.Close();

                // Build message
                string msg;

                // Check for errors
                if ((success == 0) || connectivityIssue)
                {
                    // Reached when the single check did not return Valid, since success counts
                    // only Valid results, or when it reported a connectivity problem. The status
                    // text from CheckService follows the header.
                    msg = string.Format("Error(s) verifying services:\n");

                    if (ipLocatorResult != IPLocatorService.eCustomerStatus.Valid)
                    {
                        msg += string.Format("\n{0}: {1}", "IP Locator", ipLocatorMessage);
                    }

                    MDMessageBox.Show(msg, "ValneTro Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Check for warnings
                if (licenseIssue)
                {
                    msg = string.Format("Warning(s) verifying services:\n");

                    if (ipLocatorResult != IPLocatorService.eCustomerStatus.Valid)
                    {
                        msg += string.Format("\n{0}: {1}", "IPLocator Service", ipLocatorMessage);
                    }
                    msg += "Do you want to save anyway?";
                    if (MDMessageBox.Show(msg, "ValneTro Warning",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return false;
                    }
                }
            }
            catch (Exception e_)
            {
                MDMessageBox.Show(e_.Message, "ValneTro Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }


        #endregion
        #region APPLIANCE
        /// <summary>
        /// Only the proxy URL is validated here. The result of GetCustomerId is ignored, and WAUrl
        /// and WAIpLocatorUrl are written into Settings before the test. Zero is passed for
        /// retries_, so TestTransaction makes a single attempt, and credits are not used.
        /// </summary>
        private void cmdApplianceTest_Click(object sender_, EventArgs e_)
        {
            int customerId;
            bool proxy = cbAppProxy.Checked;
            string proxyUrl = edAppProxy.Text;
            string proxyUser = edAppProxyUser.Text;
            string proxyPassword = edAppProxyPassword.Text;
            bool compression = cbAppCompressed.Checked;
            int recsPerTransmission = (int)edAppTransactionSize.Value;
            int timeOut = (int)edAppTimeOut.Value;
            int retries = (int)edAppRetries.Value;

            if ((proxy == true) && (proxyUrl == ""))
            {
                MDMessageBox.Show("You have specified to process via a Proxy Server, but did not specify the URL for that server.", "Invalid Proxy Setting",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Need to do WA test
            Settings.GetCustomerId(edLicense.Text, out customerId);
            Settings.WAUrl = edAppURL.Text;
            // Example: a server URL of "server" becomes "server/v2/soap/service.svc"; a trailing
            // slash in the box would produce a double slash.
            Settings.WAIpLocatorUrl = edAppURL.Text + "/v2/soap/service.svc";
            TestService(Settings.License, customerId, Settings.WAIpLocatorUrl, proxy, proxyUrl, proxyUser, proxyPassword,
            compression, recsPerTransmission, timeOut, 0, "ValneTro (Appliance)", false);
        }
        /// <summary>
        /// Uses the same status sorting as VerifyWebService, but calls CheckAppliance and puts
        /// connectivity problems under the warning prompt instead of the error. It also writes
        /// WAUrl and WAIpLocatorUrl into Settings before contacting the server, so both change even
        /// when verification fails.
        /// </summary>
        private bool VerifyAppliance()
        {
            int customerId;
            string ipLocatorMessage;
            bool connectivityIssue = false;
            bool licenseIssue = false;
            int success = 0;
            try
            {

                IPLocatorService.eCustomerStatus ipLocatorResult = IPLocatorService.eCustomerStatus.Unknown;  

                Settings.GetCustomerId(edLicense.Text, out customerId);
                Settings.WAUrl = edAppURL.Text;
                Settings.WAIpLocatorUrl = edAppURL.Text + "/v2/soap/service.svc";

                IPLocatorService iplWebService = new IPLocatorService(Settings.License, customerId, Settings.WAIpLocatorUrl, cbAppProxy.Checked, edAppProxy.Text, edAppProxyUser.Text, edAppProxyPassword.Text, cbAppCompressed.Checked, (int)edAppTransactionSize.Value, (int)edAppTimeOut.Value, 0, false);

                MDStatusForm statusForm = new MDStatusForm();
                statusForm.SetCaption("Testing Configuration");
                statusForm.Show();

                statusForm.SetMessage(string.Format("Testing IPLocator Service..."));

                statusForm.SetProgress(33);
                statusForm.Update();
                ipLocatorResult = iplWebService.CheckAppliance(out ipLocatorMessage);
                connectivityIssue |= ipLocatorResult == IPLocatorService.eCustomerStatus.Connectivity || ipLocatorResult == IPLocatorService.eCustomerStatus.NoId || ipLocatorResult == IPLocatorService.eCustomerStatus.Unknown;
                licenseIssue |= ipLocatorResult == IPLocatorService.eCustomerStatus.Invalid || ipLocatorResult == IPLocatorService.eCustomerStatus.NoPackage;
                success += (ipLocatorResult == IPLocatorService.eCustomerStatus.Valid) ? 1 : 0;
                statusForm.SetProgress(67);
                statusForm.Update();

                statusForm.Close();

                // Build message
                string msg;

                // Check for errors
                if (success == 0)
                {
                    msg = string.Format("Error(s) verifying services:\n");

                    if (ipLocatorResult != IPLocatorService.eCustomerStatus.Valid)
                    {
                        msg += string.Format("\n{0}: {1}", "IP Locator", ipLocatorMessage);
                    }
                    MDMessageBox.Show(msg, "Appliance Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Check for warnings
                if (licenseIssue || connectivityIssue)
                {
                    msg = string.Format("Warning(s) verifying services:\n");

                    if (ipLocatorResult != IPLocatorService.eCustomerStatus.Valid)
                    {
                        msg += string.Format("\n{0}: {1}", "IP Locator", ipLocatorMessage);
                    }
                    msg += "Do you want to save anyway?";
                    if (MDMessageBox.Show(msg, "Appliance Warning",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return false;
                    }
                }
            }
            catch (Exception e_)
            {
                MDMessageBox.Show(e_.Message, "Appliance Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }


            return true;
        }

        #endregion
        #region Error Info

        /// <summary>
        /// Call this before the form is shown; the error is displayed on the next Activated event.
        /// </summary>
        public void SetError(MDSSISDataStore.ErrorInfo error_)
        {
            Error = error_;
        }

        #endregion
        #region Credit Info


        /// <summary>
        /// Exceptions from Process.Start are swallowed, so a failed launch makes the click do
        /// nothing.
        /// </summary>
        private void lkCreditDetail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(MDHelpUrlsLoc.NorviraCreditInfoHtm);
            }
            catch
            {
                //do nothing
            }
        }

        /// <summary>
        /// Only an all-digit string counts as a balance: "250" shows "Available Credits:  250",
        /// while an empty string, "-5" or "12.5" shows the credit-issue text. Regex.IsMatch throws
        /// on null, so GetCreditAvailable must return a string. Both credit controls are visible
        /// only when the credits option is on.
        /// </summary>
        private void ShowCreditIfAvailable()
        {
            string credit = Settings.GetCreditAvailable(edLicense.Text);
            if (System.Text.RegularExpressions.Regex.IsMatch(credit, @"^\d+$"))
            {
                stCreditInfo.Text = $@"Available Credits:  {credit}";
            }
            else
            {
                stCreditInfo.Text = @"You have credit issue, click on ""Get Credit Detail Info"" link below.";
            }
            lkCreditDetail.Visible = Settings.OptsUseCredits;
            stCreditInfo.Visible = Settings.OptsUseCredits;
        }

        #endregion

        /// <summary>
        /// Signature for the service calls that TestTransaction can retry. It returns an error
        /// name, and an empty string means success.
        /// </summary>
        private delegate string WebServiceTestFunction();
    }
}
