/*
 * Presents and edits the web-service connection settings held in a shared BusinessCoderSettings
 * object: license, proxy, compression, thread count, records per transmission, timeout, retries
 * and abort-on-failure. The constructor builds the controls and then loads them from the settings.
 * It also hooks the inner text boxes of the numeric spinners so that typed text can be
 * range-checked before the spinner commits it. Both the Test and OK buttons check the license with
 * VerifyLicense and check the proxy URL, then call TestService. TestService sends generated test
 * data through TestTransaction's retry loop and shows the outcome in WebServiceTestForm. OK copies
 * the control values back into the settings and closes the dialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using QuadeVik;

namespace IxsaTec
{
	/// <summary>
	/// Summary description for AdvancedConfigurationForm.
	/// </summary>
	public class AdvancedConfigurationForm : MDSSISForm
    {
        /// <summary>
        /// Shared settings object, read into the controls at construction and written back on OK.
        /// VerifyLicense and cmdTest_Click also write some of its fields before the user confirms.
        /// </summary>
        BusinessCoderSettings settings;
        /// <summary>
        /// Passed unchanged to each BusinessCoderService built in TestService.
        /// </summary>
        BusinessCoderData data;
        /// <summary>
        /// Set by SetError and consumed once by the Activated handler, which then clears it.
        /// </summary>
        MDSSISDataStore.ErrorInfo Error;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox edProxyPassword;
		private System.Windows.Forms.TextBox edProxyUser;
		private System.Windows.Forms.Label stProxyUser;
		private System.Windows.Forms.Label stProxy1;
		private System.Windows.Forms.TextBox edProxy;
		private System.Windows.Forms.Label stProxy;
		private System.Windows.Forms.CheckBox cbProxy;
		private System.Windows.Forms.TextBox edLicense;
		private System.Windows.Forms.Label stLicense;
		private System.Windows.Forms.Button cmdHelp;
		private System.Windows.Forms.Label stThreads1;
		private System.Windows.Forms.Label stThreads;
        private System.Windows.Forms.NumericUpDown edThreads;
		private System.Windows.Forms.CheckBox cbAbortOnFailure;
		private System.Windows.Forms.Label stTransactionSize1;
		private System.Windows.Forms.Label stTransactionSize;
		private System.Windows.Forms.NumericUpDown edTransactionSize;
		private System.Windows.Forms.TextBox edCustomerId;
		private System.Windows.Forms.Label stRetries1;
		private System.Windows.Forms.Label stRetries;
        private System.Windows.Forms.NumericUpDown edRetries;
		private System.Windows.Forms.Label stTimeOut1;
		private System.Windows.Forms.Label stTimeOut;
        private System.Windows.Forms.NumericUpDown edTimeOut;

		/// <summary>
		/// Editable text part of each NumericUpDown, taken as Controls[1] in InitializeControls; it
		/// holds what the user types before the spinner commits a Value.
		/// </summary>
		private TextBox tbThreads;
		private TextBox tbTransactionSize;
		private TextBox tbTimeOut;
		private TextBox tbRetries;
		/// <summary>
		/// Last text typed into each spinner while it had focus; the Validating handlers parse it
		/// to range-check the entry. For transaction size, only the initial text is stored and no
		/// handler is attached.
		/// </summary>
		private string LastThreads;
		private string LastTransactionSize;
		private string LastTimeout;
		private string LastRetries;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button cmdTest;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdOk;
		private CheckBox cbCompressed;
		private System.Windows.Forms.Label stCreditInfo;
		private System.Windows.Forms.LinkLabel lkCreditDetail;
		/// <summary>
		/// Set true in the constructor before InitializeControls runs, so the initial
		/// edLicense_Leave call already runs VerifyLicense and can show a message box; it also
		/// gates the message box inside VerifyLicense.
		/// </summary>
		private bool initDone;
		/// <summary>
		/// Set true only when cmdTest_Click reaches its end; while true, cmdOk_Click skips the
		/// license, proxy and service checks.
		/// </summary>
		private bool TestedOK;

        /// <summary>
        /// settings_ is passed by ref, but only the reference is kept, so edits land on the
        /// caller's object. InitializeComponent must run first because InitializeControls reads and
        /// hooks the controls it creates.
        /// </summary>
        public AdvancedConfigurationForm(ref BusinessCoderSettings settings_,  BusinessCoderData data_)
        {
            settings = settings_;
            data = data_;
            initDone = true;
            InitializeComponent();
            InitializeControls();
        }

        private void cmdHelp_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(MDHelpUrlsLoc.BusinessCoderTutorialHtm);
        }

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

		/// <summary>
		/// Closes with OK only if the license passes, the proxy URL is present when a proxy is
		/// chosen, and TestService returns without throwing; any other case leaves the dialog open
		/// with a message.
		/// </summary>
		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			int customerId = 0;

            if (!TestedOK)
            {
                if (!VerifyLicense(ref customerId, true))
                {
                    return;
                }
                if (cbProxy.Checked  &&  edProxy.Text == "")
                {
                    MDMessageBox.Show(GetLocalizedString("advMissingProxyURL1"), GetLocalizedString("advMissingProxyURL2"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // TestTransaction catches exceptions from the request itself, so only failures in
                // TestService's other steps reach this catch; a failed result shown in the test
                // dialog does not stop OK.
                try
                {
                    TestService(settings.License, settings.WSUrl,
                        cbProxy.Checked, edProxy.Text, edProxyUser.Text, edProxyPassword.Text,
                        cbCompressed.Checked, (int)edTransactionSize.Value, (int)edTimeOut.Value, (int)edRetries.Value,
                        "Business Coder Service (MD Cloud)",
                        settings.OptsUseCredits);
                }
                catch (Exception exc)
                {
                    MDMessageBox.Show(string.Format(GetLocalizedString("advWebServiceError3"), exc.Message), GetLocalizedString("advWebServiceError2"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

			// Copies every control into the settings only after the checks above, so a rejected OK
			// leaves these fields as they were (apart from what VerifyLicense wrote).
			settings.License = edLicense.Text;
			settings.WSProxy = cbProxy.Checked;
			settings.WSProxyUrl = edProxy.Text;
			settings.WSProxyUser = edProxyUser.Text;
			settings.WSProxyPassword = edProxyPassword.Text;
            settings.WSCompression = cbCompressed.Checked;
            // The casts from decimal cannot overflow, because each spinner's Minimum and Maximum
            // bound its Value.
            settings.WSTransmissionThreads = (int)edThreads.Value;
            settings.WSRecordsPerTransmission = (int)edTransactionSize.Value;
            settings.WSTimeOut = (int)edTimeOut.Value;
            settings.WSRetries = (int)edRetries.Value;
            settings.WSAbortOnFailure = cbAbortOnFailure.Checked;

			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Runs the same checks as OK, but first rejects a license from which no customer ID can be
		/// parsed.
		/// </summary>
		private void cmdTest_Click(object sender, EventArgs e)
		{
			int customerId;
			bool proxy = cbProxy.Checked;
			string proxyUrl = edProxy.Text;
			string proxyUser = edProxyUser.Text;
			string proxyPassword = edProxyPassword.Text;
			bool compression = cbCompressed.Checked;
			int timeOut = (int)edTimeOut.Value;
			int retries = (int)edRetries.Value;

			TestedOK = false;
			// Written before any check, so the typed license reaches the shared settings even if
			// the test fails or the dialog is later cancelled.
			settings.License = edLicense.Text;
			if (!settings.GetCustomerId(edLicense.Text, out customerId))
			{
				MDMessageBox.Show("The license is either missing or invalid. Please ensure that you have pasted the complete license (and no extra information).", "Invalid License", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			if (!VerifyLicense(ref customerId, true))
			{
				return;
			}

			if (proxy  &&  proxyUrl == "")
			{
				MDMessageBox.Show("You have specified to process via a Proxy Server, but did not specify the URL for that server.", "Invalid Proxy Setting", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Sends one record per transmission instead of the spinner's value, so the test stays
			// one small request.
			TestService(settings.License, settings.WSUrl,
				proxy, proxyUrl, proxyUser, proxyPassword,
				compression, 1, timeOut, retries,
				"Business Coder (MD Cloud)",
                settings.OptsUseCredits);

			// Reached only if every check passed and TestService returned without throwing.
			TestedOK = true;
		}

		/// <summary>
		/// Also called directly from InitializeControls with null arguments to fill the read-only
		/// customer ID box; an ID of 0 leaves the box empty.
		/// </summary>
		private void edLicense_Leave(object sender_, EventArgs e_)
		{
			int customerId;

			settings.GetCustomerId(edLicense.Text, out customerId);
			if (customerId != 0)
			{
				edCustomerId.Text = customerId.ToString();
			}
			else
			{
				edCustomerId.Text = "";
			}

			if (initDone)
			{
				VerifyLicense(ref customerId, false);
			}
		}

		/// <summary>
		/// Records text only while the spinner has focus, so Value changes made in code don't
		/// overwrite what the user typed.
		/// </summary>
		private void edThreads_TextChanged(object sender_, EventArgs e_)
		{
			if (edThreads.Focused)
			{
				LastThreads = tbThreads.Text;
			}
		}

		/// <summary>
		/// Unparseable text leaves newValue at 0, below the minimum of 1, so it is rejected. For
		/// example, "25" exceeds the maximum of 20, so focus is kept and the balloon quotes 1 and
		/// 20. When Cancel has focus the check is skipped, so the user can still leave.
		/// </summary>
		private void edThreads_Validating(object sender_, System.ComponentModel.CancelEventArgs e_)
		{
			int newValue = 0;

			int.TryParse(LastThreads, out newValue);

			if (!cmdCancel.Focused)
			{
				if ((newValue > edThreads.Maximum) ||
					(newValue < edThreads.Minimum))
				{
					tbThreads.Text = LastThreads;
					e_.Cancel = true;

					ShowBalloon(edThreads, GetLocalizedString("advInvalidTransCount2"), String.Format(GetLocalizedString("advInvalidTransCount1"), edThreads.Minimum, edThreads.Maximum));
				}
			}
		}

		private void edTimeOut_TextChanged(object sender_, EventArgs e_)
		{
			if (edTimeOut.Focused)
			{
				LastTimeout = tbTimeOut.Text;
			}
		}

		/// <summary>
		/// Same pattern as the thread check, with the range 1 to 360 seconds set in the designer.
		/// </summary>
		private void edTimeOut_Validating(object sender_, System.ComponentModel.CancelEventArgs e_)
		{
			int newValue = 0;

			int.TryParse(LastTimeout, out newValue);

			if (!cmdCancel.Focused)
			{
				if ((newValue > edTimeOut.Maximum) ||
					(newValue < edTimeOut.Minimum))
				{
					tbTimeOut.Text = LastTimeout;
					e_.Cancel = true;

					ShowBalloon(edTimeOut, GetLocalizedString("advInvalidTimeout2"), String.Format(GetLocalizedString("advInvalidTimeout1"), edTimeOut.Minimum, edTimeOut.Maximum));
				}
			}
		}

		private void edRetries_TextChanged(object sender_, EventArgs e_)
		{
			if (edRetries.Focused)
			{
				LastRetries = tbRetries.Text;
			}
		}

		/// <summary>
		/// No Minimum is set in the designer, so the NumericUpDown default of 0 applies. Empty text
		/// parses to 0 and is accepted; "31" is rejected against the maximum of 30.
		/// </summary>
		private void edRetries_Validating(object sender_, System.ComponentModel.CancelEventArgs e_)
		{
			int newValue = 0;

			int.TryParse(LastRetries, out newValue);

			if (!cmdCancel.Focused)
			{
				if ((newValue > edRetries.Maximum) ||
					(newValue < edRetries.Minimum))
				{
					tbRetries.Text = LastRetries;
					e_.Cancel = true;

					ShowBalloon(edRetries, GetLocalizedString("advInvalidRetries2"), string.Format(GetLocalizedString("advInvalidRetries1"), edRetries.Minimum, edRetries.Maximum));
				}
			}
		}

		/// <summary>
		/// Enables the proxy fields only while the proxy box is checked.
		/// </summary>
		private void cbProxy_CheckedChanged(object sender_, EventArgs e_)
		{
            edProxy.Enabled = cbProxy.Checked;
			edProxyUser.Enabled = cbProxy.Checked;
			edProxyPassword.Enabled = cbProxy.Checked;
		}

        /// <summary>
        /// Any failure to launch the page is ignored.
        /// </summary>
        private void lkCreditDetail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(MDHelpUrlsLoc.NorviraCreditInfoHtm);
            }
            catch
            {
                // Ignore
            }
        }

        /// <summary>
        /// The error's target is matched by control name, and only the license box is handled.
        /// Error is cleared on every activation, so the balloon shows at most once.
        /// </summary>
        private void AdvancedConfigurationForm_Activated(object sender, EventArgs e)
        {
            if (Error != null  &&  Error.Control == edLicense.Name)
            {
                edLicense.Focus();

                ShowBalloon(edLicense, Error.ShortMessage, Error.LongMessage);
            }
            Error = null;
        }

		/// <summary>
		/// Returns true only when no message was produced. The checks run in this order: empty
		/// text, missing license, expired license, zero customer ID, then the optional customer
		/// query. Only the first match sets the message, and it is shown only when initDone is set.
		/// </summary>
		private bool VerifyLicense(ref int customerId, bool queryCustInfo)
		{
			string msg = null;
			string title = GetLocalizedString("advInvalidLicense2");

            BusinessCoderSettings.eLicenseTest status;
            DateTime expirationDate;
            // Runs even for empty text and always overwrites the caller's customerId through the
            // out parameter.
            status = settings.TestLicense(edLicense.Text, out expirationDate, out customerId);
			if (edLicense.Text == "")
			{
				msg = GetLocalizedString("advMissingLicense1");
				title = GetLocalizedString("advMissingLicense2");
			}
			else if (status == BusinessCoderSettings.eLicenseTest.LicenseMissing)
			{
				msg = GetLocalizedString("advInvalidLicense1");
			}
			else if (status == BusinessCoderSettings.eLicenseTest.LicenseExpired)
			{
				msg = GetLocalizedString("advExpiredLicense1");
				title = GetLocalizedString("advExpiredLicense2");
			}
			else if (customerId == 0)
			{
				msg = GetLocalizedString("advMissingCustomerId1");
				title = GetLocalizedString("advMissingCustomerId2");
			}
            else if (queryCustInfo)
            {
                // The proxy fields are copied into the settings first, presumably so
                // QueryCustomerInfo can reach the service through them; a non-null return is
                // treated as an error message.
                settings.License = edLicense.Text;
                settings.WSProxy = cbProxy.Checked;
                settings.WSProxyUrl = edProxy.Text;
                settings.WSProxyUser = edProxyUser.Text;
                settings.WSProxyPassword = edProxyPassword.Text;
                if (!settings.OptsUseCredits)
                {
                    msg = settings.QueryCustomerInfo();
                }
            }

			if (msg != null)
			{
				if (initDone)
				{
					MDMessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				return false;
			}

			return true;
		}

        /// <summary>
        /// Shows a status dialog at 33, 66 and 100 percent while it builds the service, generates
        /// test data and runs TestTransaction. It then shows the result dialog, restoring and
        /// saving its window position through the settings; configuration_ appears only in the
        /// status text.
        /// </summary>
        public void TestService(string license_, string propertyURL, bool proxy_, string proxyUrl_, string proxyUser_, string proxyPassword_, bool compression_,
            int recsPerTransmission_, int timeOut_, int retries_, string configuration_, bool useCredits_)
        {
            WebServiceTestForm.ConfigurationTest testResult = new WebServiceTestForm.ConfigurationTest();

            MDStatusForm statusDlg = new MDStatusForm();
            statusDlg.SetCaption("Testing Configuration");
            statusDlg.SetMessage(string.Format("Testing {0}...", configuration_));
            statusDlg.Show();
            statusDlg.Update();

            BusinessCoderService businessCoderService = new BusinessCoderService(data, license_, propertyURL, proxy_, proxyUrl_, proxyUser_, proxyPassword_, compression_, recsPerTransmission_, timeOut_, retries_, useCredits_);
            statusDlg.SetMessage("Adding records to be sent...");
            statusDlg.SetProgress(33);
            businessCoderService.GenerateTestData();


            statusDlg.SetMessage("Testing Property Web Service...");
            statusDlg.SetProgress(66);
            string result;
            string version;
            TestTransaction(businessCoderService, retries_, out result, out version);
            statusDlg.SetProgress(100);
            statusDlg.SetMessage("Done!");
            statusDlg.Close();
            testResult.BusinessCoder = result;
            testResult.BusinessCoderVersion = version;

            WebServiceTestForm dlg = new WebServiceTestForm(testResult, settings);
            settings.SetWindowPos(dlg, BusinessCoderSettings.eForms.WebServiceTest);

            dlg.ShowDialog();

            settings.SaveWindowPos(dlg, BusinessCoderSettings.eForms.WebServiceTest);

            return;
        }

        /// <summary>
        /// Makes up to retries_ + 1 attempts and stops at the first that doesn't throw. For
        /// example, with retries_ = 3, success on the third attempt leaves retryCtr = 2 and
        /// produces "Success (2 retries, …)". If all four attempts throw, retryCtr ends at 4,
        /// neither branch runs, and result_ keeps the last exception message. A non-empty status
        /// becomes "status: fault description". The return value is always true.
        /// </summary>
        private bool TestTransaction(BusinessCoderService webService, int retries_, out string result_, out string version_)
        {
            int retryCtr;
            string requestStatus = "";
            double webServiceTime = 0;

            result_ = version_ = "";
            try 
            {
                // Retry processing.
                for (retryCtr = 0; retryCtr <= retries_; retryCtr++)
                {
                    try
                    {
                        DateTime webServiceStart = DateTime.Now;
                        requestStatus = webService.SubmitRequest();
                        webServiceTime = (DateTime.Now - webServiceStart).TotalSeconds;
                        break;
                    }
                    catch (Exception exc)
                    {
                        result_ = exc.Message;
                    }
                }


                if (retryCtr <= retries_ && requestStatus == "")
                {
                    result_ = string.Format("Success ({0} retries, {1} sec)", retryCtr, webServiceTime);
                    version_ = webService.GetVersion();
                }
                else if (requestStatus != "")
                {
                    result_ = string.Format("{0}: {1}", requestStatus, webService.GetLastFaultDescription(requestStatus));
                }
            }
            catch (Exception exc)
            {
                result_ = exc.Message;
            }

            return true;
        }

		/// <summary>
		/// Loads the settings into the controls, attaches text tracking to the spinner text boxes,
		/// seeds the Last* values, then runs the license and proxy handlers once.
		/// </summary>
		private void InitializeControls()
        {
			edLicense.Text = settings.License;
			cbProxy.Checked = settings.WSProxy;
			edProxyUser.Text = settings.WSProxyUser;
			edProxyPassword.Text = settings.WSProxyPassword;
			cbCompressed.Checked = settings.WSCompression;

            edThreads.Value = settings.WSTransmissionThreads;
            edTimeOut.Value = settings.WSTimeOut;
            edRetries.Value = settings.WSRetries;
            // Raises Maximum before assigning Value, because NumericUpDown throws when Value is
            // outside its range. For example, a stored 100 against the designer maximum of 1 lifts
            // Maximum to 100. The other spinners need stored values within their designer ranges.
            edTransactionSize.Maximum = Math.Max(edTransactionSize.Maximum, settings.WSRecordsPerTransmission);
            edTransactionSize.Value = settings.WSRecordsPerTransmission;

            cbAbortOnFailure.Checked = settings.WSAbortOnFailure;

			edProxy.Text = settings.WSProxyUrl;

			// Add change event handlers
			tbThreads = (TextBox)edThreads.Controls[1];
			// Relies on index 1 of the NumericUpDown's child controls being its editable text
			// part; the cast fails otherwise.
			tbThreads.TextChanged += new EventHandler(edThreads_TextChanged);
			tbThreads.Validating += new System.ComponentModel.CancelEventHandler(edThreads_Validating);

			tbTransactionSize = (TextBox)edTransactionSize.Controls[1];

			tbTimeOut = (TextBox)edTimeOut.Controls[1];
			tbTimeOut.TextChanged += new EventHandler(edTimeOut_TextChanged);
			tbTimeOut.Validating += new System.ComponentModel.CancelEventHandler(edTimeOut_Validating);

			tbRetries = (TextBox)edRetries.Controls[1];
			tbRetries.TextChanged += new EventHandler(edRetries_TextChanged);
			tbRetries.Validating += new System.ComponentModel.CancelEventHandler(edRetries_Validating);

			// Save current values so that it can be restored later if needed
			LastThreads = edThreads.Text;
			// The seeds match the loaded values, so validating before any typing compares the
			// current text.
			LastTransactionSize = edTransactionSize.Text;
			LastTimeout = edTimeOut.Text;
			LastRetries = edRetries.Text;

            edLicense_Leave(null, null);

            // Called explicitly because assigning Checked raises CheckedChanged only when the
            // value actually changes, so an unchanged false would leave the proxy fields' enabled
            // state unsynced.
            cbProxy_CheckedChanged(null, null);
		}

        /// <summary>
        /// Shows "Available Credits: n" only when the returned string is all digits, such as "250".
        /// Any other text, including an empty string, shows the credit-issue prompt. Both the label
        /// and the link are visible only in credit mode.
        /// </summary>
        private void ShowCreditIfAvailable()
        {
            string creditStr = settings.GetCreditAvailable(edLicense.Text);
            if( System.Text.RegularExpressions.Regex.IsMatch(creditStr, "^\\d+$") )
            {
                stCreditInfo.Text = string.Format( "Available Credits:  {0}", creditStr);
            }
            else
            {
                stCreditInfo.Text = "You have credit issue, click on \"Get Credit Detail Info\" link below.";
            }

            lkCreditDetail.Visible = settings.OptsUseCredits;
            stCreditInfo.Visible = settings.OptsUseCredits;
        }

        /// <summary>
        /// Must be called before the form is activated for the balloon to appear.
        /// </summary>
        public void SetError(MDSSISDataStore.ErrorInfo error_)
        {
            Error = error_;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedConfigurationForm));
            this.label2 = new System.Windows.Forms.Label();
            this.edProxyPassword = new System.Windows.Forms.TextBox();
            this.edProxyUser = new System.Windows.Forms.TextBox();
            this.stProxyUser = new System.Windows.Forms.Label();
            this.stProxy1 = new System.Windows.Forms.Label();
            this.edProxy = new System.Windows.Forms.TextBox();
            this.stProxy = new System.Windows.Forms.Label();
            this.cbProxy = new System.Windows.Forms.CheckBox();
            this.edLicense = new System.Windows.Forms.TextBox();
            this.stLicense = new System.Windows.Forms.Label();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.stThreads1 = new System.Windows.Forms.Label();
            this.stThreads = new System.Windows.Forms.Label();
            this.edThreads = new System.Windows.Forms.NumericUpDown();
            this.cbAbortOnFailure = new System.Windows.Forms.CheckBox();
            this.stTransactionSize1 = new System.Windows.Forms.Label();
            this.stTransactionSize = new System.Windows.Forms.Label();
            this.edTransactionSize = new System.Windows.Forms.NumericUpDown();
            this.edCustomerId = new System.Windows.Forms.TextBox();
            this.stRetries1 = new System.Windows.Forms.Label();
            this.stRetries = new System.Windows.Forms.Label();
            this.edRetries = new System.Windows.Forms.NumericUpDown();
            this.stTimeOut1 = new System.Windows.Forms.Label();
            this.stTimeOut = new System.Windows.Forms.Label();
            this.edTimeOut = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdTest = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cbCompressed = new System.Windows.Forms.CheckBox();
            this.stCreditInfo = new System.Windows.Forms.Label();
            this.lkCreditDetail = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.edThreads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTransactionSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTimeOut)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(109, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 91;
            this.label2.Text = "Customer ID:";
            // 
            // edProxyPassword
            // 
            this.edProxyPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edProxyPassword.Location = new System.Drawing.Point(436, 155);
            this.edProxyPassword.Name = "edProxyPassword";
            this.edProxyPassword.Size = new System.Drawing.Size(80, 20);
            this.edProxyPassword.TabIndex = 6;
            this.edProxyPassword.UseSystemPasswordChar = true;
            // 
            // edProxyUser
            // 
            this.edProxyUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edProxyUser.Location = new System.Drawing.Point(271, 155);
            this.edProxyUser.Name = "edProxyUser";
            this.edProxyUser.Size = new System.Drawing.Size(80, 20);
            this.edProxyUser.TabIndex = 5;
            // 
            // stProxyUser
            // 
            this.stProxyUser.BackColor = System.Drawing.Color.Transparent;
            this.stProxyUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stProxyUser.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stProxyUser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stProxyUser.Location = new System.Drawing.Point(166, 154);
            this.stProxyUser.Name = "stProxyUser";
            this.stProxyUser.Size = new System.Drawing.Size(99, 20);
            this.stProxyUser.TabIndex = 70;
            this.stProxyUser.Text = "User Name:";
            this.stProxyUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stProxy1
            // 
            this.stProxy1.BackColor = System.Drawing.Color.Transparent;
            this.stProxy1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stProxy1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stProxy1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stProxy1.Location = new System.Drawing.Point(200, 107);
            this.stProxy1.Name = "stProxy1";
            this.stProxy1.Size = new System.Drawing.Size(316, 20);
            this.stProxy1.TabIndex = 67;
            this.stProxy1.Text = "(URL specified below in the format URL:port)";
            this.stProxy1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edProxy
            // 
            this.edProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edProxy.Location = new System.Drawing.Point(183, 129);
            this.edProxy.Name = "edProxy";
            this.edProxy.Size = new System.Drawing.Size(334, 20);
            this.edProxy.TabIndex = 4;
            // 
            // stProxy
            // 
            this.stProxy.BackColor = System.Drawing.Color.Transparent;
            this.stProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stProxy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stProxy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stProxy.Location = new System.Drawing.Point(14, 128);
            this.stProxy.Name = "stProxy";
            this.stProxy.Size = new System.Drawing.Size(163, 20);
            this.stProxy.TabIndex = 68;
            this.stProxy.Text = "Proxy URL:";
            this.stProxy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbProxy
            // 
            this.cbProxy.BackColor = System.Drawing.Color.Transparent;
            this.cbProxy.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbProxy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbProxy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbProxy.Location = new System.Drawing.Point(11, 110);
            this.cbProxy.Name = "cbProxy";
            this.cbProxy.Size = new System.Drawing.Size(185, 17);
            this.cbProxy.TabIndex = 3;
            this.cbProxy.Text = "Use Proxy:";
            this.cbProxy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbProxy.UseVisualStyleBackColor = false;
            this.cbProxy.CheckedChanged += new System.EventHandler(this.cbProxy_CheckedChanged);
            // 
            // edLicense
            // 
            this.edLicense.Location = new System.Drawing.Point(183, 5);
            this.edLicense.Name = "edLicense";
            this.edLicense.Size = new System.Drawing.Size(336, 20);
            this.edLicense.TabIndex = 1;
            this.edLicense.Leave += new System.EventHandler(this.edLicense_Leave);
            // 
            // stLicense
            // 
            this.stLicense.BackColor = System.Drawing.Color.Transparent;
            this.stLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stLicense.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stLicense.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stLicense.Location = new System.Drawing.Point(8, 5);
            this.stLicense.Name = "stLicense";
            this.stLicense.Size = new System.Drawing.Size(170, 20);
            this.stLicense.TabIndex = 62;
            this.stLicense.Text = "License Key:";
            this.stLicense.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmdHelp
            // 
            this.cmdHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdHelp.Location = new System.Drawing.Point(445, 325);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 17;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // stThreads1
            // 
            this.stThreads1.BackColor = System.Drawing.Color.Transparent;
            this.stThreads1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stThreads1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stThreads1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stThreads1.Location = new System.Drawing.Point(251, 198);
            this.stThreads1.Name = "stThreads1";
            this.stThreads1.Size = new System.Drawing.Size(266, 20);
            this.stThreads1.TabIndex = 76;
            this.stThreads1.Text = "number of simultaneous transactions";
            this.stThreads1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stThreads
            // 
            this.stThreads.BackColor = System.Drawing.Color.Transparent;
            this.stThreads.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stThreads.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stThreads.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stThreads.Location = new System.Drawing.Point(11, 198);
            this.stThreads.Name = "stThreads";
            this.stThreads.Size = new System.Drawing.Size(166, 20);
            this.stThreads.TabIndex = 74;
            stThreads.Text = "Maximum Threads:";
            this.stThreads.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edThreads
            // 
            this.edThreads.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edThreads.Location = new System.Drawing.Point(184, 198);
            this.edThreads.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.edThreads.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edThreads.Name = "edThreads";
            this.edThreads.Size = new System.Drawing.Size(62, 20);
            this.edThreads.TabIndex = 8;
            this.edThreads.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.edThreads.Validating += new System.ComponentModel.CancelEventHandler(this.edThreads_Validating);
            // 
            // cbAbortOnFailure
            // 
            this.cbAbortOnFailure.BackColor = System.Drawing.Color.Transparent;
            this.cbAbortOnFailure.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbAbortOnFailure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbAbortOnFailure.Location = new System.Drawing.Point(11, 302);
            this.cbAbortOnFailure.Name = "cbAbortOnFailure";
            this.cbAbortOnFailure.Size = new System.Drawing.Size(185, 17);
            this.cbAbortOnFailure.TabIndex = 12;
            this.cbAbortOnFailure.Text = "Abort on Critical Errors:";
            this.cbAbortOnFailure.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbAbortOnFailure.UseVisualStyleBackColor = false;
            // 
            // stTransactionSize1
            // 
            this.stTransactionSize1.BackColor = System.Drawing.Color.Transparent;
            this.stTransactionSize1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stTransactionSize1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stTransactionSize1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stTransactionSize1.Location = new System.Drawing.Point(251, 224);
            this.stTransactionSize1.Name = "stTransactionSize1";
            this.stTransactionSize1.Size = new System.Drawing.Size(266, 20);
            this.stTransactionSize1.TabIndex = 79;
            this.stTransactionSize1.Text = "number of records to send per transaction";
            this.stTransactionSize1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stTransactionSize
            // 
            this.stTransactionSize.BackColor = System.Drawing.Color.Transparent;
            this.stTransactionSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stTransactionSize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stTransactionSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stTransactionSize.Location = new System.Drawing.Point(11, 224);
            this.stTransactionSize.Name = "stTransactionSize";
            this.stTransactionSize.Size = new System.Drawing.Size(166, 20);
            this.stTransactionSize.TabIndex = 77;
            stTransactionSize.Text = "Maximum Transaction Size:";
            this.stTransactionSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edTransactionSize
            // 
            this.edTransactionSize.Enabled = false;
            this.edTransactionSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edTransactionSize.Location = new System.Drawing.Point(184, 224);
            this.edTransactionSize.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edTransactionSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edTransactionSize.Name = "edTransactionSize";
            this.edTransactionSize.Size = new System.Drawing.Size(62, 20);
            this.edTransactionSize.TabIndex = 9;
            this.edTransactionSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // edCustomerId
            // 
            this.edCustomerId.Location = new System.Drawing.Point(183, 31);
            this.edCustomerId.Name = "edCustomerId";
            this.edCustomerId.ReadOnly = true;
            this.edCustomerId.Size = new System.Drawing.Size(106, 20);
            this.edCustomerId.TabIndex = 2;
            // 
            // stRetries1
            // 
            this.stRetries1.BackColor = System.Drawing.Color.Transparent;
            this.stRetries1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stRetries1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stRetries1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stRetries1.Location = new System.Drawing.Point(251, 276);
            this.stRetries1.Name = "stRetries1";
            this.stRetries1.Size = new System.Drawing.Size(266, 20);
            this.stRetries1.TabIndex = 85;
            this.stRetries1.Text = "number of failed request attempts";
            this.stRetries1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stRetries
            // 
            this.stRetries.BackColor = System.Drawing.Color.Transparent;
            this.stRetries.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stRetries.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stRetries.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stRetries.Location = new System.Drawing.Point(11, 276);
            this.stRetries.Name = "stRetries";
            this.stRetries.Size = new System.Drawing.Size(166, 20);
            this.stRetries.TabIndex = 83;
            stRetries.Text = "Number of Retries:";
            this.stRetries.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edRetries
            // 
            this.edRetries.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edRetries.Location = new System.Drawing.Point(183, 276);
            this.edRetries.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.edRetries.Name = "edRetries";
            this.edRetries.Size = new System.Drawing.Size(62, 20);
            this.edRetries.TabIndex = 11;
            this.edRetries.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.edRetries.Validating += new System.ComponentModel.CancelEventHandler(this.edRetries_Validating);
            // 
            // stTimeOut1
            // 
            this.stTimeOut1.BackColor = System.Drawing.Color.Transparent;
            this.stTimeOut1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stTimeOut1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stTimeOut1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stTimeOut1.Location = new System.Drawing.Point(251, 250);
            this.stTimeOut1.Name = "stTimeOut1";
            this.stTimeOut1.Size = new System.Drawing.Size(266, 20);
            this.stTimeOut1.TabIndex = 82;
            this.stTimeOut1.Text = "seconds to wait before a request times out";
            this.stTimeOut1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stTimeOut
            // 
            this.stTimeOut.BackColor = System.Drawing.Color.Transparent;
            this.stTimeOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stTimeOut.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stTimeOut.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stTimeOut.Location = new System.Drawing.Point(11, 250);
            this.stTimeOut.Name = "stTimeOut";
            this.stTimeOut.Size = new System.Drawing.Size(166, 20);
            this.stTimeOut.TabIndex = 80;
            stTimeOut.Text = "Request Timeout:";
            this.stTimeOut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edTimeOut
            // 
            this.edTimeOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edTimeOut.Location = new System.Drawing.Point(183, 250);
            this.edTimeOut.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.edTimeOut.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edTimeOut.Name = "edTimeOut";
            this.edTimeOut.Size = new System.Drawing.Size(62, 20);
            this.edTimeOut.TabIndex = 10;
            this.edTimeOut.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.edTimeOut.Validating += new System.ComponentModel.CancelEventHandler(this.edTimeOut_Validating);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Brown;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(7, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(509, 34);
            this.label1.TabIndex = 65;
            this.label1.Text = "Only change the settings below under the direction of Norvira Data\'s support staf" +
    "f. Please leave them alone unless instructed otherwise.";
            // 
            // cmdTest
            // 
            this.cmdTest.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdTest.Location = new System.Drawing.Point(11, 325);
            this.cmdTest.Name = "cmdTest";
            this.cmdTest.Size = new System.Drawing.Size(139, 23);
            this.cmdTest.TabIndex = 13;
            this.cmdTest.Text = "Test Configuration...";
            this.cmdTest.UseVisualStyleBackColor = true;
            this.cmdTest.Click += new System.EventHandler(this.cmdTest_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdCancel.Location = new System.Drawing.Point(364, 325);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 15;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdOk.Location = new System.Drawing.Point(283, 325);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 14;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cbCompressed
            // 
            this.cbCompressed.BackColor = System.Drawing.Color.Transparent;
            this.cbCompressed.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCompressed.Enabled = false;
            this.cbCompressed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbCompressed.Location = new System.Drawing.Point(11, 175);
            this.cbCompressed.Name = "cbCompressed";
            this.cbCompressed.Size = new System.Drawing.Size(185, 17);
            this.cbCompressed.TabIndex = 7;
            this.cbCompressed.Text = "Enable Compression:";
            this.cbCompressed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCompressed.UseVisualStyleBackColor = false;
            // 
            // stCreditInfo
            // 
            this.stCreditInfo.AutoSize = true;
            this.stCreditInfo.BackColor = System.Drawing.Color.Transparent;
            this.stCreditInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stCreditInfo.Location = new System.Drawing.Point(107, 53);
            this.stCreditInfo.Name = "stCreditInfo";
            this.stCreditInfo.Size = new System.Drawing.Size(83, 13);
            this.stCreditInfo.TabIndex = 92;
            this.stCreditInfo.Text = "Available Credit:";
            this.stCreditInfo.Visible = false;
            // 
            // lkCreditDetail
            // 
            this.lkCreditDetail.AutoSize = true;
            this.lkCreditDetail.BackColor = System.Drawing.Color.Transparent;
            this.lkCreditDetail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lkCreditDetail.Location = new System.Drawing.Point(168, 328);
            this.lkCreditDetail.Name = "lkCreditDetail";
            this.lkCreditDetail.Size = new System.Drawing.Size(114, 13);
            this.lkCreditDetail.TabIndex = 93;
            this.lkCreditDetail.TabStop = true;
            this.lkCreditDetail.Text = "Get Credit Detail Info...";
            this.lkCreditDetail.Visible = false;
            this.lkCreditDetail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCreditDetail_LinkClicked);
            // 
            // AdvancedConfigurationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(526, 357);
            this.Controls.Add(this.lkCreditDetail);
            this.Controls.Add(this.stCreditInfo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.edProxyPassword);
            this.Controls.Add(this.edProxyUser);
            this.Controls.Add(this.stProxyUser);
            this.Controls.Add(this.stProxy1);
            this.Controls.Add(this.edProxy);
            this.Controls.Add(this.stProxy);
            this.Controls.Add(this.cbProxy);
            this.Controls.Add(this.edLicense);
            this.Controls.Add(this.stLicense);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.stThreads1);
            this.Controls.Add(this.stThreads);
            this.Controls.Add(this.edThreads);
            this.Controls.Add(this.cbAbortOnFailure);
            this.Controls.Add(this.stTransactionSize1);
            this.Controls.Add(this.stTransactionSize);
            this.Controls.Add(this.edTransactionSize);
            this.Controls.Add(this.cbCompressed);
            this.Controls.Add(this.edCustomerId);
            this.Controls.Add(this.stRetries1);
            this.Controls.Add(this.stRetries);
            this.Controls.Add(this.edRetries);
            this.Controls.Add(this.stTimeOut1);
            this.Controls.Add(this.stTimeOut);
            this.Controls.Add(this.edTimeOut);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdTest);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "AdvancedConfigurationForm";
            this.Text = "AdvancedConfigurationForm";
            this.Activated += new System.EventHandler(this.AdvancedConfigurationForm_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.edThreads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTransactionSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTimeOut)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
