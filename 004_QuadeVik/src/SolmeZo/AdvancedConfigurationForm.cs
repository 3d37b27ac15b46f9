/*
 * Shows and edits a CleanserSettings object: on opening it fills the license and data path boxes
 * from the settings, checks that the required DLLs are present and reads the component and library
 * build numbers. Test and OK both run TestConfigSettings, which calls VerifyLicense, then checks
 * that the data folder exists, then runs a sample cleanse through an ixdaLin instance. The
 * TestedOK field caches a full pass, and editing the license or the data path clears it so the
 * next OK tests again. License is saved to Settings by VerifyLicense and DataFilePath by OK.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using QuadeVik;
using System.Drawing;
using System.IO;
using System.Threading;

namespace SolmeZo
{
    public partial class AdvancedConfigurationForm : MDSSISForm
    {
        /// <summary>
        /// Read when the form opens; VerifyLicense writes License, LicenseInfo and IsCommunityMode
        /// into it, and OK writes DataFilePath.
        /// </summary>
        private CleanserSettings Settings;
        /// <summary>
        /// True only after a complete TestConfigSettings pass; leaving the license box, browsing,
        /// or typing in the path box resets it.
        /// </summary>
        private bool TestedOK = false;
        private DateTime LicExpiration;
        /// <summary>
        /// Passes the folder between the UI thread and the browse thread started in
        /// cmdDataPath_Click.
        /// </summary>
        private string DataPathFolder;

        public AdvancedConfigurationForm(ref CleanserSettings settings_)
        {
            Settings = settings_;
            InitializeComponent();
            // Must follow InitializeComponent, because it writes into the controls that call
            // creates.
            InitializeControls();
        }

        //-------------------------------------------------------------------------
        private void InitializeControls()
        {
            edLicense.Text = Settings.License;
            edLicenseExpiration.Text = Settings.LicenseExpiration.ToString();
            edDataPath.Text = Settings.DataFilePath;

            // An empty result means every required DLL was found; anything else is the message
            // shown to the user.
            string cr = Settings.CheckForRequiredDlls();
            if (String.IsNullOrEmpty(cr))
            {
                var dllVersion = (System.Reflection.AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(System.Reflection.Assembly.GetExecutingAssembly(), typeof(System.Reflection.AssemblyFileVersionAttribute));
                edCompVersion.Text = dllVersion.Version;
                // A temporary instance is made only to read the build number and is disposed at
                // once.
                ixdaLin cl = new ixdaLin();
                edLibBuildNo.Text = cl.GetBuildNumber();
                cl.Dispose();
            }
            else
            {
                // With DLLs missing, Test and OK stay disabled, and the message is shown in red
                // with the progress bar hidden, before any license check.
                cmdTest.Enabled = false;
                cmdOk.Enabled = false;
                DisplayStatus(cr, 100, true, true);
                return;
            }
            DisplayStatus("", 0, false, false);
            // Null arguments make edLicense_Leave fill only the customer ID and skip
            // VerifyLicense, so no balloon appears when the form opens.
            edLicense_Leave(null, null);
        }
        //-------------------------------------------------------------------------
        private void DisplayStatus(string msg, int progress_, bool show, bool failure)
        {
            stStatusMsg.Visible = show;
            pbStatusProgress.Visible = show;
            stStatusMsg.Text = msg;
            stStatusMsg.ForeColor = Color.Black;
            stStatusMsg.BackColor = Color.Transparent;

            // On failure the text turns red and the progress bar is hidden even when show is true.
            if (failure)
            {
                stStatusMsg.ForeColor = Color.Red;
                pbStatusProgress.Visible = false;
            }
            // Update repaints at once, because the test steps run on the UI thread without pumping
            // messages between them.
            stStatusMsg.Update();
            pbStatusProgress.Value = progress_;
            pbStatusProgress.Update();
        }
        //-------------------------------------------------------------------------
        private bool VerifyLicense(ref int customerId, out DateTime expiration)
        {
            string errMsg = null;
            string msgCaption = GetLocalizedString("advInvalidLicense"); ;
            expiration = new DateTime();

            // Cleared on each call so that only a demo result sets it.
            Settings.IsCommunityMode = false;

            CleanserSettings.eLicenseTest r = Settings.LicenseInfo = Settings.TestLicense(edLicense.Text, out expiration, out customerId);
            edLicenseExpiration.Text = LicExpiration.ToString();
            // Checks run in order: empty text first, then missing or invalid, then expired; a demo
            // key is accepted without the customer ID check, while any other result with
            // customerId 0 fails with the missing customer ID message.
            if (edLicense.Text == "")
            {
                errMsg = GetLocalizedString("advMissingLicense1");
                msgCaption = GetLocalizedString("advMissingLicense");
            }
            else if (r == CleanserSettings.eLicenseTest.LicenseMissing ||
                r == CleanserSettings.eLicenseTest.InvalidLicense)
            {
                errMsg = GetLocalizedString("advInvalidLicense1");
            }
            else if (r == CleanserSettings.eLicenseTest.LicenseExpired)
            {
                errMsg = GetLocalizedString("advExpiredLicense1");
                msgCaption = GetLocalizedString("advExpiredLicense");
            }
            else if (r == CleanserSettings.eLicenseTest.NoErrorsDemo)
            {
                Settings.IsCommunityMode = true;
            }
            else if (customerId == 0)
            {
                errMsg = GetLocalizedString("advMissingCustomerId1");
            }

            // On failure the key is not saved; the box gets focus and a balloon explains why.
            if (errMsg != null)
            {
                DisplayStatus(GetLocalizedString("advProgVerifyLic"), 10, true, true);
                edLicense.Focus();
                SetBalloolAlign(MDBalloonTip.eBalloonAlignment.BottomLeft);
                ShowBalloon(edLicense, msgCaption, errMsg);
                return false;
            }
            else
            {
                Settings.License = edLicense.Text;
                return true;
            }
        }
        //-------------------------------------------------------------------------
        private bool TestConfigSettings()
        {
            int customerId = 0;

            // A cached pass returns at once, so pressing Test and then OK with no edits in between
            // runs the checks once.
            if (TestedOK == true)
            {
                return true;
            }
            TestedOK = false;
            DisplayStatus(GetLocalizedString("advProgVerifyLic"), 30, true, false);

            // The out argument writes straight into the LicExpiration field.
            if (!VerifyLicense(ref customerId, out LicExpiration))
            {
                return false;        // error message is displayed by VerifyLicense
            }
            DisplayStatus("Testing DataPath", 60, true, false);
            // Directory.Exists returns false for an empty or nonexistent path, so either case
            // fails here.
            if (!Directory.Exists(edDataPath.Text))
            {
                DisplayStatus(string.Format("Invalid DataPath: {0}", edDataPath.Text), 70, true, true);
                edDataPath.Focus();
                return false;
            }

            DisplayStatus("Testing Generalized Cleanser Object", 70, true, false);
            // Sets up an upper-casing general cleanse on the chosen data folder;
            // InitializeDataFiles must report ErrorNone before Cleanse is called.
            ixdaLin cl = new ixdaLin();
            cl.SetLicenseString(edLicense.Text);
            cl.SetPathToCleanserDataFiles(edDataPath.Text);
            cl.SetOperationMode(ixdaLin.CleanseOperation.OperationCase);
            cl.SetFieldDataType(ixdaLin.FieldDataType.DataTypeGeneral);
            cl.SetCasingMode(ixdaLin.CasingMode.CaseUpper);
            if (cl.InitializeDataFiles() != ixdaLin.ProgramStatus.ErrorNone)
            {
                DisplayStatus(string.Format("Generalized Cleanser Initialization Error: {0}", cl.GetInitializeErrorString()), 70, true, true);
                return false;
            }

            // Any result code other than "KC01" for this sample string counts as failure.
            cl.Cleanse("this string should be upper case");
            if (!cl.GetResultCode().Equals("KC01"))
            {
                DisplayStatus(string.Format("Generalized Cleanser operation failed: {0}", cl.GetResultCodeDescription(cl.GetResultCode())), 90, true, true);
                return false;
            }
            cl.Dispose();

            DisplayStatus(GetLocalizedString("advProgress"), 100, true, false);
            return true;
        }
        //-------------------------------------------------------------------------
        private void cmdTest_Click(object sender_, EventArgs e_)
        {
            TestedOK = TestConfigSettings();
        }
        //-------------------------------------------------------------------------
        private void edLicense_Leave(object sender_, EventArgs e_)
        {
            // Derives the customer ID from the key text without full verification; 0 leaves the
            // box blank.
            Settings.GetCustomerId(edLicense.Text, out int id);
            if (id != 0)
            {
                edCustomerId.Text = id.ToString();
            }
            else
            {
                edCustomerId.Text = "";
            }
            TestedOK = false;
            // Only a real Leave event, with both sender and args set, runs full verification and
            // can show a balloon.
            if (sender_ != null && e_ != null)
                VerifyLicense(ref id, out LicExpiration);
        }
        //-------------------------------------------------------------------------
        private void cmdOk_Click(object sender_, EventArgs e_)
        {
            TestedOK = TestConfigSettings();
            // Without a pass DialogResult is left unset, so the dialog stays open.
            if (!TestedOK) return;

            // The data path reaches Settings only here, after a passing test.
            Settings.DataFilePath = edDataPath.Text;

            DialogResult = DialogResult.OK;
        }
        //-------------------------------------------------------------------------
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        //-------------------------------------------------------------------------
        private void cmdHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from opening the help page is ignored.
                System.Diagnostics.Process.Start(MDHelpUrlsLoc.CleanserAdvancedConfigurationHtm);
            }
            catch
            {
            }
        }
        //-------------------------------------------------------------------------
        private void cmdDataPath_Click(object sender, EventArgs e)
        {
            try
            {
                // Copied into the field so the browse thread can preselect the current path.
                DataPathFolder = edDataPath.Text;
                TestedOK = false;
                // FolderBrowserDialog needs an STA thread, so it runs on its own STA thread; Join
                // blocks the form until the dialog closes, so DataPathFolder is final when read
                // back.
                Thread cmdThread = new Thread(new ThreadStart(this.cmdDataPathThread));
                cmdThread.SetApartmentState(ApartmentState.STA);
                cmdThread.Start();
                cmdThread.Join();
                // After Cancel the field still holds the old text, so the box is left unchanged.
                edDataPath.Text = DataPathFolder;
            }
            catch (Exception ex)
            {
                MDMessageBox.Show(string.Format("FolderBrowserDialog exception: {0}", ex.Message), "FolderBrowserDialog", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        //-------------------------------------------------------------------------
        [STAThread]
        public void cmdDataPathThread()
        {
            try
            {
                var dlg = new FolderBrowserDialog();
                dlg.SelectedPath = DataPathFolder;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    DataPathFolder = dlg.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                MDMessageBox.Show(string.Format("FolderBrowserDialog exception: {0}", ex.Message), "FolderBrowserDialog", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        //-------------------------------------------------------------------------
        private void edDataPath_TextChanged(object sender, EventArgs e)
        {
            // Only typing resets the flag; text set by code, such as from InitializeControls or a
            // browse result, leaves it, since browsing clears it itself.
            if (edDataPath.Focused)
            {
                TestedOK = false;
            }
        }
    }
}
