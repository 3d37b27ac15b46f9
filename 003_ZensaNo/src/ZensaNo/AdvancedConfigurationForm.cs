/*
 * Edits the license key, data path, work path and two delete flags of a MatchUPSettings object
 * supplied by the caller. The constructor snapshots the incoming values so RestoreSettings can
 * roll Settings back on cancel or on a failed check. VerifyLicense runs when the form opens, when
 * the license box loses focus after an edit, and before Test and OK. It drives button enablement
 * and the status line through DisplayStatus. Test and OK write the edited values into Settings
 * before calling VerifyMatchUPObject, and undo them if it fails. The Activated handler decides
 * whether the delete-flag panel is shown and shows a balloon for any error passed in through
 * SetError.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuadeVik;

namespace ZensaNo
{
    public class AdvancedConfigurationForm : QuadeVik.MDSSISForm
    {
        /// <summary>
        /// Shared between a path button handler and cmdDataPathThread: the handler stores the
        /// starting path, the thread overwrites it only when the user picks OK, and the handler
        /// reads it back after Join.
        /// </summary>
        private string DataPathFolder;

        private MatchUPSettings Settings;
        /// <summary>
        /// Set by SetError before the form is shown; read once in the Activated handler and then
        /// cleared, so its balloon appears a single time.
        /// </summary>
        private MDSSISDataStore.ErrorInfo Error;

        /// <summary>
        /// Snapshot of Settings taken in the constructor; RestoreSettings copies these six values
        /// back.
        /// </summary>
        private String RestoreLicString;
        private MatchUPSettings.eMatchUPVersion RestoreLicenseMode;
        private String RestoreDataPath;
        private String RestoreWorkPath;
        private bool RestoreDeleteKeyFile;
        private bool RestorePassThrough;
        /// <summary>
        /// True only when the license text was edited while the box had focus; edLicense_Enter
        /// clears it, and edLicense_Leave re-verifies only when it is set.
        /// </summary>
        private bool LicenseTextChanged;
        /// <summary>
        /// True until the first Activated call finishes, so the height reduction happens at most
        /// once even though Activated fires each time the form regains focus.
        /// </summary>
        private bool OnInit = true;
        /// <summary>
        /// Set once the delete-flag panel has been made visible, which blocks the height reduction.
        /// </summary>
        private bool useFullHeight = false;

        private System.ComponentModel.IContainer components;
        private Button cmdDataPath;
        private TextBox edLicense;
        private Button cmdCancel;
        private Label stLicense;
        private TextBox edDataPath;
        private Label stDataPath;
        private Button cmdOk;
        private Button cmdTest;
        private Button cmdHelp;
        private Button cmdWorkPath;
        private TextBox edWorkPath;
        private Label stWorkPath;
        private CheckBox cbDeleteKeyFile;
        private CheckBox cbDeletePassThroughFiles;
        private Label stCommunityEdition;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel settingsPannel;
        private Panel btnPannel;
        private ProgressBar pbStatusProgress;
        private Label stStatusMsg;
        private ErrorProvider displayWarning;

        /// <summary>
        /// The snapshot is taken before InitializeControls runs, and before any handler can write
        /// edited values into Settings.
        /// </summary>
        public AdvancedConfigurationForm(ref MatchUPSettings settings_)
        {
            Settings = settings_;
            RestoreLicString = Settings.License;
            RestoreLicenseMode = Settings.MatchUPVersion;
            RestoreDataPath = Settings.DataPath;
            RestoreWorkPath = Settings.WorkPath;
            RestoreDeleteKeyFile = Settings.DeleteKeyFile;
            RestorePassThrough = Settings.DeletePassThroughFiles;

            InitializeComponent();
            InitializeControls();
        }

        /// <summary>
        /// Copies the settings into the controls and hides the flag panel. It then verifies the
        /// license without a balloon, so the status line and button states match the stored key on
        /// opening; the test result is discarded.
        /// </summary>
        private void InitializeControls()
        {
            // License/Expiration
            edLicense.Text = Settings.License;
            edDataPath.Text = Settings.DataPath;
            edWorkPath.Text = Settings.WorkPath;

            cbDeleteKeyFile.Checked = Settings.DeleteKeyFile;
            cbDeletePassThroughFiles.Checked = Settings.DeletePassThroughFiles;
            settingsPannel.Visible = false;
            ConfigurationTestForm.ConfigurationTest testResults = new ConfigurationTestForm.ConfigurationTest();
            VerifyLicense(ref testResults, false);
        }

        private void cmdDataPath_Click(object sender, System.EventArgs e)
        {
            try
            {
                DataPathFolder = edDataPath.Text;
                // The folder dialog runs on its own STA thread. Join blocks the UI thread until
                // that dialog closes, so DataPathFolder is safe to read on the next line. If the
                // user cancels, it still holds the starting text and the box is unchanged.
                System.Threading.Thread f = new System.Threading.Thread(new System.Threading.ThreadStart(cmdDataPathThread));
                f.SetApartmentState(System.Threading.ApartmentState.STA);
                f.Start();
                f.Join();
                edDataPath.Text = DataPathFolder;
            }
            catch (Exception ex)
            {
                MDMessageBox.Show(String.Format("FolderBrowserDialog exception: {0}", ex.Message), "FolderBrowserDialog", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdWorkPath_Click(object sender, System.EventArgs e)
        {
            try
            {
                DataPathFolder = edWorkPath.Text;
                // Reuses the same thread body and the same DataPathFolder field as the data path
                // button, only with the work path text as the starting folder.
                System.Threading.Thread f = new System.Threading.Thread(new System.Threading.ThreadStart(cmdDataPathThread));
                f.SetApartmentState(System.Threading.ApartmentState.STA);
                f.Start();
                f.Join();
                edWorkPath.Text = DataPathFolder;
            }
            catch (Exception ex)
            {
                MDMessageBox.Show(String.Format("FolderBrowserDialog exception: {0}", ex.Message), "FolderBrowserDialog", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Thread body for both path buttons. The caller's SetApartmentState call sets the thread's
        /// apartment; this attribute only has an effect on a program entry point.
        /// </summary>
        [STAThread()]
        public void cmdDataPathThread()
        {
            try
            {
                FolderBrowserDialog f = new FolderBrowserDialog();
                f.SelectedPath = DataPathFolder;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    DataPathFolder = f.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                MDMessageBox.Show(String.Format("FolderBrowserDialog exception: {0}", ex.Message), "FolderBrowserDialog", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns true only when no message was produced. Community and Lite licenses produce a
        /// message, so they return false but count as warnings and leave OK enabled. Expired,
        /// invalid or missing-DLL results are forced to Full, which makes them hard errors with
        /// only Test and OK left disabled. testResults gets its expiration and version only on
        /// success, except that LicenseMissing also records the version.
        /// </summary>
        private bool VerifyLicense(ref ConfigurationTestForm.ConfigurationTest testResults, bool showBaloon)
        {
            string errorMsg = null;
            string ShortMsg = GetLocalizedString("NoLicenseMode");
            DateTime licenseExpiration = new DateTime();
            MatchUPSettings.eMatchUPVersion LicenseMode = MatchUPSettings.eMatchUPVersion.NoLicense;

            // verify license key
            cmdTest.Enabled = false;
            // Both buttons start disabled. The success path re-enables both, the warning path
            // re-enables only OK, and a hard error leaves both disabled.
            cmdOk.Enabled = false;
            stCommunityEdition.Visible = false;
            DisplayStatus(GetLocalizedString("advProgVerifyLic"), 50, true, false);
            MatchUPSettings.eLicenseTest eLicTest = Settings.TestLicense(edLicense.Text, out LicenseMode);
            // The expiration is read only for the two no-error results; otherwise
            // licenseExpiration keeps its default DateTime, which is only copied out on the
            // success path.
            if (eLicTest == MatchUPSettings.eLicenseTest.NoErrors || eLicTest == MatchUPSettings.eLicenseTest.NoErrorsDemo)
            {
                // verify that we can read the expiration for the license
                Settings.GetLicenseDetails(edLicense.Text, ref licenseExpiration);
                testResults.Serial = Settings.SerialNumber;
            }
            if (LicenseMode == MatchUPSettings.eMatchUPVersion.Community || LicenseMode == MatchUPSettings.eMatchUPVersion.Lite)
            {
                stCommunityEdition.Visible = true;
                stCommunityEdition.Text = "Community Edition";
                if (LicenseMode == MatchUPSettings.eMatchUPVersion.Lite)
                {
                    stCommunityEdition.Text = "Lite Edition";
                }
                // This edition message can be replaced by a later branch; for example,
                // LicenseMissing overwrites errorMsg but keeps the mode returned by TestLicense.
                errorMsg = String.Format(GetLocalizedString("advEditionLicense"), stCommunityEdition.Text);
            }
            if (eLicTest == MatchUPSettings.eLicenseTest.LicenseMissing)
            {
                testResults.LicenseVersion = LicenseMode;
                errorMsg = GetLocalizedString("advMissingLicense");
            }
            else if (eLicTest == MatchUPSettings.eLicenseTest.LicenseExpired)
            {
                LicenseMode = MatchUPSettings.eMatchUPVersion.Full;
                errorMsg = GetLocalizedString("advExpiredLicense1");
                ShortMsg = GetLocalizedString("advExpiredLicense");
            }
            else if (eLicTest == MatchUPSettings.eLicenseTest.InvalidLicense)
            {
                LicenseMode = MatchUPSettings.eMatchUPVersion.Full;
                errorMsg = GetLocalizedString("advInvalidLicense1");
                ShortMsg = GetLocalizedString("advInvalidLicense");
            }
            else if (eLicTest == MatchUPSettings.eLicenseTest.DllsMissing)
            {
                LicenseMode = MatchUPSettings.eMatchUPVersion.Full;
                errorMsg = GetLocalizedString("advMissingDll1");
                ShortMsg = GetLocalizedString("advMissingDll");
            }

            // Example: a Lite key that returns NoErrors sets errorMsg and keeps LicenseMode at
            // Lite. The status then shows with the warning suffix, OK is enabled, Test stays
            // disabled and the method returns false.
            if (errorMsg != null)
            {
                if (LicenseMode != MatchUPSettings.eMatchUPVersion.Full)
                {
                    // The suffix is a marker that DisplayStatus strips off and then uses to choose
                    // the highlighted warning style.
                    DisplayStatus(errorMsg + "--warning", 100, true, false);
                    cmdOk.Enabled = true;
                }
                else
                {
                    DisplayStatus(String.Format(GetLocalizedString("vldAdvancedErrorMsg"), errorMsg), 100, true, true);
                    if (showBaloon)
                    {
                        edLicense.Focus();
                        SetBalloolAlign(MDBalloonTip.eBalloonAlignment.BottomLeft);
                        ShowBalloon(edLicense, ShortMsg, errorMsg);
                    }
                }
                return false;
            }
            else
            {
                testResults.LicenseExpiration = licenseExpiration;
                testResults.LicenseVersion = LicenseMode;
                // errorMsg is null here and show is false, so the status label and progress bar
                // are hidden.
                DisplayStatus(errorMsg, 0, false, false);
                cmdTest.Enabled = true;
                cmdOk.Enabled = true;
                return true;
            }
        }

        private void edLicense_Leave(object sender_, EventArgs e_)
        {
            if (!LicenseTextChanged)
            {
                return;
            }
            ConfigurationTestForm.ConfigurationTest testResults = new ConfigurationTestForm.ConfigurationTest();
            VerifyLicense(ref testResults, false);
        }

        /// <summary>
        /// Returns null when Str_ is null or empty, Str_ unchanged when removeStr is empty or not a
        /// suffix, and otherwise the trimmed text. Example: ("Lite--warning", "--warning") gives
        /// "Lite".
        /// </summary>
        private string StripEnd(string Str_, string removeStr)
        {
            string result = null;
            Int32 strLen = removeStr.Length;
            if (!String.IsNullOrEmpty(Str_))
            {
                if (String.IsNullOrEmpty(removeStr))
                {
                    return Str_;
                }
                if (Str_.EndsWith(removeStr))
                {
                    result = Str_.Substring(0, Str_.Length - strLen);
                }
                else
                {
                    result = Str_;
                }
            }
            return result;
        }

        /// <summary>
        /// Clears the error icon first so no earlier warning lingers. The warning style takes
        /// precedence over failure. Example: (msg + "--warning", 100, true, false) shows msg on a
        /// GreenYellow background with the icon's tooltip set to msg and the progress bar hidden.
        /// The progress value is set last, whether or not the bar is visible.
        /// </summary>
        private void DisplayStatus(string msg, Int32 progress_, bool show, bool failure)
        {
            bool warningVisible = false;
            displayWarning.SetError(stStatusMsg, "");
            if (!String.IsNullOrEmpty(msg) && msg.EndsWith("--warning"))
            {
                msg = StripEnd(msg, "--warning");
                warningVisible = true;
            }
            stStatusMsg.Visible = show;
            pbStatusProgress.Visible = show;
            stStatusMsg.Text = msg;
            stStatusMsg.ForeColor = Color.Black;
            stStatusMsg.BackColor = Color.Transparent;
            if (warningVisible)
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
            // Update repaints immediately, because the caller often goes on with blocking work on
            // the UI thread before the message loop can paint.
            stStatusMsg.Update();
            pbStatusProgress.Value = progress_;
            pbStatusProgress.Update();
        }

        /// <summary>
        /// Edited values are written into Settings before VerifyMatchUPObject so that the check
        /// sees them. On failure they are rolled back and OK is disabled. On success they stay in
        /// Settings; if the user later cancels, cmdCancel_Click rolls them back.
        /// </summary>
        private void cmdTest_Click(object sender, System.EventArgs e)
        {
            ConfigurationTestForm.ConfigurationTest testResults = new ConfigurationTestForm.ConfigurationTest();
            if (!VerifyLicense(ref testResults, true)) { return; }

            // verify MD data files
            Settings.MatchUPVersion = testResults.LicenseVersion;
            Settings.DataPath = edDataPath.Text;
            Settings.License = edLicense.Text;
            string InitResults;
            string MUBuildNo;
            string MUDatabaseExpiration;
            string MUDatabaseDate;
            if (!Settings.VerifyMatchUPObject(out InitResults, out MUBuildNo, out MUDatabaseExpiration, out MUDatabaseDate))
            {
                DisplayStatus(InitResults, 50, true, true);
                RestoreSettings();
                cmdOk.Enabled = false;
                return;
            }

            // Get MU Product data to display in ConfigurationTestForm
            testResults.MUInitialization = InitResults;
            testResults.MUBuildNo = MUBuildNo;
            testResults.MUDatabaseExpiration = MUDatabaseExpiration;
            testResults.MUDatabaseDate = MUDatabaseDate;
            // open ConfigurationTestForm
            ConfigurationTestForm dialog = new ConfigurationTestForm(testResults);
            dialog.StartPosition = FormStartPosition.CenterParent;
            // The form is hidden while the result dialog is modal and shown again once that dialog
            // closes.
            this.Hide();
            dialog.ShowDialog(this);
            this.Show();
            DisplayStatus(GetLocalizedString("advTestCompleted"), 100, true, false);
        }

        /// <summary>
        /// Re-verifies without a balloon. A version other than Full goes through LicenseModeForm:
        /// OK there returns the user to editing, and any other result closes this form as accepted.
        /// Only the Full path checks the data files and commits the work path and the two flags.
        /// </summary>
        private void cmdOk_Click(object sender, System.EventArgs e)
        {
            ConfigurationTestForm.ConfigurationTest testResults = new ConfigurationTestForm.ConfigurationTest();
            VerifyLicense(ref testResults, false);
            // license error
            if (testResults.LicenseVersion != MatchUPSettings.eMatchUPVersion.Full)
            {
                LicenseModeForm LicenseModeDialog = new LicenseModeForm(testResults.LicenseVersion);
                LicenseModeDialog.StartPosition = FormStartPosition.CenterParent;
                this.Hide();
                DialogResult dialogResult = LicenseModeDialog.ShowDialog(this);
                if (dialogResult == DialogResult.OK)
                {
                    this.Show();
                    return;
                }
                // Rolls data path, work path and flags back to the snapshot, then keeps only the
                // new version and license key.
                RestoreSettings();
                Settings.MatchUPVersion = testResults.LicenseVersion;
                Settings.License = edLicense.Text;

                this.DialogResult = DialogResult.OK;
                return;
            }
            Settings.MatchUPVersion = testResults.LicenseVersion;
            Settings.DataPath = edDataPath.Text;
            Settings.License = edLicense.Text;

            string InitResults;
            string MUBuildNo;
            string MUDatabaseExpiration;
            string MUDatabaseDate;
            // On failure every change is rolled back and the dialog stays open, showing the
            // failure text.
            if (!Settings.VerifyMatchUPObject(out InitResults, out MUBuildNo, out MUDatabaseExpiration, out MUDatabaseDate))
            {
                DisplayStatus(InitResults, 50, true, true);
                RestoreSettings();
                return;
            }
            // The work path and flags are written only after the data check has passed.
            Settings.WorkPath = edWorkPath.Text;
            Settings.DeleteKeyFile = cbDeleteKeyFile.Checked;
            Settings.DeletePassThroughFiles = cbDeletePassThroughFiles.Checked;

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Used by cancel and by failed checks in Test and OK.
        /// </summary>
        private void RestoreSettings()
        {
            Settings.License = RestoreLicString;
            Settings.MatchUPVersion = RestoreLicenseMode;
            Settings.DataPath = RestoreDataPath;
            Settings.WorkPath = RestoreWorkPath;
            Settings.DeleteKeyFile = RestoreDeleteKeyFile;
            Settings.DeletePassThroughFiles = RestorePassThrough;
        }

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            RestoreSettings();
            this.DialogResult = DialogResult.Cancel;
        }

        private void cmdHelp_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Any exception from opening the help page is ignored, so the dialog stays open.
                System.Diagnostics.Process.Start(MDHelpUrlsLoc.MatchUpAdvancedConfigurationHtm);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Has an effect only if it is called before the form is next activated, since the
        /// Activated handler reads Error and then clears it.
        /// </summary>
        public void SetError(MDSSISDataStore.ErrorInfo error_)
        {
            Error = error_;
        }

        private void edLicense_TextChanged(object sender, EventArgs e)
        {
            // Counting only edits made while the box has focus keeps the Text assignment in
            // InitializeControls from marking the license as changed.
            if (edLicense.Focused)
            {
                LicenseTextChanged = true;
            }
        }

        private void edLicense_Enter(object sender, EventArgs e)
        {
            if (edLicense.Focused)
            {
                LicenseTextChanged = false;
            }
        }

        /// <summary>
        /// Shows the flag panel when Shift is held or when either delete flag is off. Otherwise, on
        /// the first activation only, the form shrinks by the panel height plus 5 to hide the empty
        /// space. With the 52-pixel designer height, that is 57 pixels.
        /// </summary>
        private void AdvancedConfigurationForm_Activated(object sender, EventArgs e)
        {
            if (ModifierKeys == Keys.Shift || !Settings.DeleteKeyFile || !Settings.DeletePassThroughFiles)
            {
                settingsPannel.Visible = true;
                cbDeleteKeyFile.Visible = true;
                cbDeletePassThroughFiles.Visible = true;
                useFullHeight = true;
            }
            else if (OnInit && !useFullHeight)
            {
                this.Height -= this.settingsPannel.Height + 5;
            }
            // Error.Control is matched against control names, and only the license and data path
            // boxes are handled.
            if (Error != null && Error.Control == "edLicense")
            {
                edLicense.Focus();
                ShowBalloon(edLicense, Error.ShortMessage, Error.LongMessage);
            }
            else if (Error != null && Error.Control == "edDataPath")
            {
                edDataPath.Focus();
                ShowBalloon(edDataPath, Error.ShortMessage, Error.LongMessage);
            }

            Error = null;
            OnInit = false;
        }

        /// <summary>
        /// Disposes the designer container, which also holds the ErrorProvider, and then the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The license and path boxes sit directly on the form, and a two-row
        /// table holds the flag panel (row 0) and the button and status panel (row 1). The
        /// ErrorProvider is registered with components, so Dispose releases it, and the form's
        /// Activated event is wired to the handler above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedConfigurationForm));
            this.cmdDataPath = new Button();
            this.edLicense = new TextBox();
            this.cmdCancel = new Button();
            this.stLicense = new Label();
            this.edDataPath = new TextBox();
            this.stDataPath = new Label();
            this.cmdOk = new Button();
            this.cmdTest = new Button();
            this.cmdHelp = new Button();
            this.cmdWorkPath = new Button();
            this.edWorkPath = new TextBox();
            this.stWorkPath = new Label();
            this.cbDeleteKeyFile = new CheckBox();
            this.cbDeletePassThroughFiles = new CheckBox();
            this.stCommunityEdition = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.settingsPannel = new Panel();
            this.btnPannel = new Panel();
            this.pbStatusProgress = new ProgressBar();
            this.stStatusMsg = new Label();
            this.displayWarning = new ErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.settingsPannel.SuspendLayout();
            this.btnPannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.displayWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdDataPath
            // 
            this.cmdDataPath.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmdDataPath.ForeColor = SystemColors.ControlText;
            this.cmdDataPath.Image = ((Image)(resources.GetObject("cmdDataPath.Image")));
            this.cmdDataPath.Location = new Point(560, 35);
            this.cmdDataPath.Name = "cmdDataPath";
            this.cmdDataPath.Size = new Size(25, 20);
            this.cmdDataPath.TabIndex = 4;
            this.cmdDataPath.TabStop = false;
            this.cmdDataPath.UseVisualStyleBackColor = true;
            this.cmdDataPath.Click += new System.EventHandler(this.cmdDataPath_Click);
            // 
            // edLicense
            // 
            this.edLicense.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.edLicense.Location = new Point(171, 9);
            this.edLicense.Name = "edLicense";
            this.edLicense.Size = new Size(383, 20);
            this.edLicense.TabIndex = 1;
            this.edLicense.TextChanged += new System.EventHandler(this.edLicense_TextChanged);
            this.edLicense.Enter += new System.EventHandler(this.edLicense_Enter);
            this.edLicense.Leave += new System.EventHandler(this.edLicense_Leave);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new Point(383, 32);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 9;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // stLicense
            // 
            this.stLicense.BackColor = Color.Transparent;
            this.stLicense.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.stLicense.ForeColor = SystemColors.ControlText;
            this.stLicense.Location = new Point(12, 9);
            this.stLicense.Name = "stLicense";
            this.stLicense.Size = new Size(153, 20);
            this.stLicense.TabIndex = 0;
            this.stLicense.Text = "License Key:";
            this.stLicense.TextAlign = ContentAlignment.MiddleRight;
            // 
            // edDataPath
            // 
            this.edDataPath.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.edDataPath.Location = new Point(171, 35);
            this.edDataPath.Name = "edDataPath";
            this.edDataPath.Size = new Size(383, 20);
            this.edDataPath.TabIndex = 3;
            // 
            // stDataPath
            // 
            this.stDataPath.BackColor = Color.Transparent;
            this.stDataPath.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.stDataPath.ForeColor = SystemColors.ControlText;
            this.stDataPath.Location = new Point(6, 35);
            this.stDataPath.Name = "stDataPath";
            this.stDataPath.Size = new Size(156, 20);
            this.stDataPath.TabIndex = 2;
            this.stDataPath.Text = "Data File Path:";
            this.stDataPath.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new Point(302, 32);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size(75, 23);
            this.cmdOk.TabIndex = 8;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdTest
            // 
            this.cmdTest.Location = new Point(11, 31);
            this.cmdTest.Name = "cmdTest";
            this.cmdTest.Size = new Size(129, 23);
            this.cmdTest.TabIndex = 11;
            this.cmdTest.Text = "Test Configuration...";
            this.cmdTest.UseVisualStyleBackColor = true;
            this.cmdTest.Click += new System.EventHandler(this.cmdTest_Click);
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new Point(464, 32);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new Size(75, 23);
            this.cmdHelp.TabIndex = 10;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // cmdWorkPath
            // 
            this.cmdWorkPath.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmdWorkPath.ForeColor = SystemColors.ControlText;
            this.cmdWorkPath.Image = ((Image)(resources.GetObject("cmdWorkPath.Image")));
            this.cmdWorkPath.Location = new Point(560, 61);
            this.cmdWorkPath.Name = "cmdWorkPath";
            this.cmdWorkPath.Size = new Size(25, 20);
            this.cmdWorkPath.TabIndex = 7;
            this.cmdWorkPath.TabStop = false;
            this.cmdWorkPath.UseVisualStyleBackColor = true;
            this.cmdWorkPath.Click += new System.EventHandler(this.cmdWorkPath_Click);
            // 
            // edWorkPath
            // 
            this.edWorkPath.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.edWorkPath.Location = new Point(171, 61);
            this.edWorkPath.Name = "edWorkPath";
            this.edWorkPath.Size = new Size(383, 20);
            this.edWorkPath.TabIndex = 6;
            // 
            // stWorkPath
            // 
            this.stWorkPath.BackColor = Color.Transparent;
            this.stWorkPath.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.stWorkPath.ForeColor = SystemColors.ControlText;
            this.stWorkPath.Location = new Point(6, 61);
            this.stWorkPath.Name = "stWorkPath";
            this.stWorkPath.Size = new Size(156, 20);
            this.stWorkPath.TabIndex = 5;
            this.stWorkPath.Text = "Temporary Work File Path:";
            this.stWorkPath.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbDeleteKeyFile
            // 
            this.cbDeleteKeyFile.BackColor = Color.Transparent;
            this.cbDeleteKeyFile.Location = new Point(7, 2);
            this.cbDeleteKeyFile.Name = "cbDeleteKeyFile";
            this.cbDeleteKeyFile.Size = new Size(180, 20);
            this.cbDeleteKeyFile.TabIndex = 12;
            this.cbDeleteKeyFile.Text = "Delete Key File";
            this.cbDeleteKeyFile.UseVisualStyleBackColor = false;
            this.cbDeleteKeyFile.Visible = false;
            // 
            // cbDeletePassThroughFiles
            // 
            this.cbDeletePassThroughFiles.BackColor = Color.Transparent;
            this.cbDeletePassThroughFiles.Location = new Point(7, 26);
            this.cbDeletePassThroughFiles.Name = "cbDeletePassThroughFiles";
            this.cbDeletePassThroughFiles.Size = new Size(180, 20);
            this.cbDeletePassThroughFiles.TabIndex = 13;
            this.cbDeletePassThroughFiles.Text = "Delete PassThrough File(s)";
            this.cbDeletePassThroughFiles.UseVisualStyleBackColor = false;
            this.cbDeletePassThroughFiles.Visible = false;
            // 
            // stCommunityEdition
            // 
            this.stCommunityEdition.AutoSize = true;
            this.stCommunityEdition.BackColor = Color.Transparent;
            this.stCommunityEdition.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.stCommunityEdition.ForeColor = SystemColors.ControlText;
            this.stCommunityEdition.Location = new Point(171, 36);
            this.stCommunityEdition.Name = "stCommunityEdition";
            this.stCommunityEdition.Size = new Size(93, 13);
            this.stCommunityEdition.TabIndex = 14;
            this.stCommunityEdition.Text = "Community Edition";
            this.stCommunityEdition.TextAlign = ContentAlignment.MiddleCenter;
            this.stCommunityEdition.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.settingsPannel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnPannel, 0, 1);
            this.tableLayoutPanel1.Location = new Point(15, 87);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(573, 120);
            this.tableLayoutPanel1.TabIndex = 40;
            // 
            // settingsPannel
            // 
            this.settingsPannel.BackColor = Color.Transparent;
            this.settingsPannel.Controls.Add(this.cbDeleteKeyFile);
            this.settingsPannel.Controls.Add(this.cbDeletePassThroughFiles);
            this.settingsPannel.Location = new Point(3, 3);
            this.settingsPannel.Name = "settingsPannel";
            this.settingsPannel.Size = new Size(567, 52);
            this.settingsPannel.TabIndex = 0;
            // 
            // btnPannel
            // 
            this.btnPannel.BackColor = Color.Transparent;
            this.btnPannel.Controls.Add(this.stCommunityEdition);
            this.btnPannel.Controls.Add(this.pbStatusProgress);
            this.btnPannel.Controls.Add(this.cmdHelp);
            this.btnPannel.Controls.Add(this.cmdOk);
            this.btnPannel.Controls.Add(this.cmdCancel);
            this.btnPannel.Controls.Add(this.cmdTest);
            this.btnPannel.Controls.Add(this.stStatusMsg);
            this.btnPannel.Location = new Point(3, 61);
            this.btnPannel.Name = "btnPannel";
            this.btnPannel.Size = new Size(567, 56);
            this.btnPannel.TabIndex = 39;
            // 
            // pbStatusProgress
            // 
            this.pbStatusProgress.ImeMode = ImeMode.NoControl;
            this.pbStatusProgress.Location = new Point(11, 15);
            this.pbStatusProgress.Name = "pbStatusProgress";
            this.pbStatusProgress.Size = new Size(529, 13);
            this.pbStatusProgress.Style = ProgressBarStyle.Continuous;
            this.pbStatusProgress.TabIndex = 31;
            // 
            // stStatusMsg
            // 
            this.stStatusMsg.ImeMode = ImeMode.NoControl;
            this.stStatusMsg.Location = new Point(11, 0);
            this.stStatusMsg.Name = "stStatusMsg";
            this.stStatusMsg.Size = new Size(529, 27);
            this.stStatusMsg.TabIndex = 32;
            this.stStatusMsg.Text = "Click Test Configuration to verify License Key";
            // 
            // displayWarning
            // 
            this.displayWarning.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.displayWarning.ContainerControl = this;
            this.displayWarning.Icon = ((Icon)(resources.GetObject("displayWarning.Icon")));
            // 
            // AdvancedConfigurationForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(616, 213);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.cmdWorkPath);
            this.Controls.Add(this.edWorkPath);
            this.Controls.Add(this.stWorkPath);
            this.Controls.Add(this.cmdDataPath);
            this.Controls.Add(this.edLicense);
            this.Controls.Add(this.stLicense);
            this.Controls.Add(this.edDataPath);
            this.Controls.Add(this.stDataPath);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedConfigurationForm";
            this.ShowInTaskbar = false;
            this.Text = "Advanced Configuration";
            this.Activated += new System.EventHandler(this.AdvancedConfigurationForm_Activated);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.settingsPannel.ResumeLayout(false);
            this.btnPannel.ResumeLayout(false);
            this.btnPannel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.displayWarning)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
