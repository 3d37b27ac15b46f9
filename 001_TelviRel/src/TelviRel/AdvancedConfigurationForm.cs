/*
 * Shows a modal dialog for editing the advanced connection settings held in a shared settings
 * object, and checks them before accepting. The constructor snapshots the license, credit, mode
 * and proxy values, fills the controls from the settings, and hooks the inner text box of each of
 * the four numeric spinners so it remembers the last text typed. License checks go through
 * VerifyLicense, which writes the license and proxy values into the settings before querying
 * customer info. Test and OK both build a service from the current control values, send one sample
 * record and retry TestRecordSet. OK commits the rest and closes with DialogResult.OK, while
 * Cancel or a failed Test puts the snapshot back through RestoreSettings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace TelviRel
{
	/// <summary>
	/// ShowBalloon, SetBalloolAlign and GetLocalizedString are not defined here and come from the
	/// base form; every validation message below goes through them.
	/// </summary>
	public class AdvancedConfigurationForm : QuadeVik.MDSSISForm
	{
		private System.ComponentModel.IContainer components;
		TextBox edProxyPassword;
		Label stProxyPassword;
		TextBox edProxyUser;
		Label stProxyUser;
		Label stProxy1;
		TextBox edProxyUrl;
		Label stProxy;
		CheckBox cbProxy;
		TextBox edLicense;
		Label stLicense;
		Button cmdHelp;
		Label stThreads1;
		Label stThreads;
		NumericUpDown edThreads;
		CheckBox cbAbortOnFailure;
		Label stTransactionSize1;
		Label stTransactionSize;
		NumericUpDown edTransactionSize;
		CheckBox cbCompressed;
		TextBox edCustomerId;
		Label stRetries1;
		Label stRetries;
		NumericUpDown edRetries;
		Label stTimeOut1;
		Label stTimeOut;
		NumericUpDown edTimeOut;
		Label label1;
		Button cmdTest;
		Button cmdCancel;
		Button cmdOk;
		Label stCustomerId;
		private TextBox edRequestOptions;
		private Label stRequestOptions;
		private Label stSpecialSettings;
		private TextBox edRequestAction;
		private Label stRequestAction;
		private TableLayoutPanel tableLayoutPanel1;
		private Panel settingsPannel;
		private Panel btnPannel;
		private Label stStatusMsg;
		private ProgressBar pbStatusProgress;
		private LinkLabel lkCreditDetail;
		/// <summary>
		/// Shared with the caller, so each assignment made here is visible outside the dialog even
		/// before OK is pressed.
		/// </summary>
		PersonatorSettings Settings;
		TextBox tbThreads;
		TextBox tbTransactionSize;
		TextBox tbTimeOut;
		TextBox tbRetries;
		/// <summary>
		/// The last text typed into each spinner's inner text box, recorded only while that spinner
		/// has focus and read back by the matching Validating handler.
		/// </summary>
		string LastThreads;
		string LastTransactionSize;
		string LastTimeout;
		string LastRetries;
		/// <summary>
		/// A snapshot taken in the constructor before any control can change the settings;
		/// RestoreSettings writes these fields back.
		/// </summary>
		string RestoreLicString;
		bool RestoreOptsUseCredits;
		bool RestoreMode;
		bool RestoreProxyChecked;
		string RestoreProxyUrl;
		string RestoreProxyUser;
		string RestoreProxyPassword;
		/// <summary>
		/// Set only by a Test run that ends without a fatal error, and cleared when the license box
		/// loses focus, so OK skips its own verification only when the current license has already
		/// been tested.
		/// </summary>
		bool TestedOK = false;
		/// <summary>
		/// The out target of every VerifyLicense call; cmdTest_Click passes it on to the test
		/// result.
		/// </summary>
		System.DateTime LicExpirattion;
		private Label stCreditInfo;

		/// <summary>
		/// components is checked for null because InitializeComponent never assigns it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedConfigurationForm));
			this.edProxyPassword = new System.Windows.Forms.TextBox();
			this.stProxyPassword = new System.Windows.Forms.Label();
			this.edProxyUser = new System.Windows.Forms.TextBox();
			this.stProxyUser = new System.Windows.Forms.Label();
			this.stProxy1 = new System.Windows.Forms.Label();
			this.edProxyUrl = new System.Windows.Forms.TextBox();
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
			this.cbCompressed = new System.Windows.Forms.CheckBox();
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
			this.stCustomerId = new System.Windows.Forms.Label();
			this.edRequestOptions = new System.Windows.Forms.TextBox();
			this.stRequestOptions = new System.Windows.Forms.Label();
			this.stSpecialSettings = new System.Windows.Forms.Label();
			this.edRequestAction = new System.Windows.Forms.TextBox();
			this.stRequestAction = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.settingsPannel = new System.Windows.Forms.Panel();
			this.btnPannel = new System.Windows.Forms.Panel();
			this.lkCreditDetail = new System.Windows.Forms.LinkLabel();
			this.stStatusMsg = new System.Windows.Forms.Label();
			this.pbStatusProgress = new System.Windows.Forms.ProgressBar();
			this.stCreditInfo = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.edThreads)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edTransactionSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edRetries)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edTimeOut)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.settingsPannel.SuspendLayout();
			this.btnPannel.SuspendLayout();
			this.SuspendLayout();
			// edProxyPassword
			resources.ApplyResources(this.edProxyPassword, "edProxyPassword");
			this.edProxyPassword.Name = "edProxyPassword";
			this.edProxyPassword.UseSystemPasswordChar = true;
			// stProxyPassword
			this.stProxyPassword.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.stProxyPassword, "stProxyPassword");
			this.stProxyPassword.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stProxyPassword.Name = "stProxyPassword";
			// edProxyUser
			resources.ApplyResources(this.edProxyUser, "edProxyUser");
			this.edProxyUser.Name = "edProxyUser";
			// stProxyUser
			this.stProxyUser.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.stProxyUser, "stProxyUser");
			this.stProxyUser.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stProxyUser.Name = "stProxyUser";
			// stProxy1
			this.stProxy1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.stProxy1, "stProxy1");
			this.stProxy1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stProxy1.Name = "stProxy1";
			// edProxyUrl
			resources.ApplyResources(this.edProxyUrl, "edProxyUrl");
			this.edProxyUrl.Name = "edProxyUrl";
			// stProxy
			this.stProxy.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.stProxy, "stProxy");
			this.stProxy.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stProxy.Name = "stProxy";
			// cbProxy
			this.cbProxy.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.cbProxy, "cbProxy");
			this.cbProxy.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbProxy.Name = "cbProxy";
			this.cbProxy.UseVisualStyleBackColor = false;
			this.cbProxy.Click += new System.EventHandler(this.cbProxy_Click);
			// edLicense
			resources.ApplyResources(this.edLicense, "edLicense");
			this.edLicense.Name = "edLicense";
			this.edLicense.Leave += new System.EventHandler(this.edLicense_Leave);
			// stLicense
			this.stLicense.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.stLicense, "stLicense");
			this.stLicense.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stLicense.Name = "stLicense";
			// cmdHelp
			resources.ApplyResources(this.cmdHelp, "cmdHelp");
			this.cmdHelp.Name = "cmdHelp";
			this.cmdHelp.UseVisualStyleBackColor = true;
			this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
			// stThreads1
			this.stThreads1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.stThreads1, "stThreads1");
			this.stThreads1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stThreads1.Name = "stThreads1";
			// stThreads
			this.stThreads.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.stThreads, "stThreads");
			this.stThreads.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stThreads.Name = "stThreads";
			// edThreads
			resources.ApplyResources(this.edThreads, "edThreads");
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
			this.edThreads.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.edThreads.Validating += new System.ComponentModel.CancelEventHandler(this.edThreads_Validating);
			// cbAbortOnFailure
			this.cbAbortOnFailure.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.cbAbortOnFailure, "cbAbortOnFailure");
			this.cbAbortOnFailure.Name = "cbAbortOnFailure";
			this.cbAbortOnFailure.UseVisualStyleBackColor = false;
			// stTransactionSize1
			this.stTransactionSize1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.stTransactionSize1, "stTransactionSize1");
			this.stTransactionSize1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stTransactionSize1.Name = "stTransactionSize1";
			// stTransactionSize
			this.stTransactionSize.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.stTransactionSize, "stTransactionSize");
			this.stTransactionSize.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stTransactionSize.Name = "stTransactionSize";
			// edTransactionSize
			resources.ApplyResources(this.edTransactionSize, "edTransactionSize");
			this.edTransactionSize.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.edTransactionSize.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.edTransactionSize.Name = "edTransactionSize";
			this.edTransactionSize.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.edTransactionSize.Validating += new System.ComponentModel.CancelEventHandler(this.edTransactionSize_Validating);
			// cbCompressed
			this.cbCompressed.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.cbCompressed, "cbCompressed");
			this.cbCompressed.Name = "cbCompressed";
			this.cbCompressed.UseVisualStyleBackColor = false;
			// edCustomerId
			resources.ApplyResources(this.edCustomerId, "edCustomerId");
			this.edCustomerId.Name = "edCustomerId";
			this.edCustomerId.ReadOnly = true;
			// stRetries1
			this.stRetries1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.stRetries1, "stRetries1");
			this.stRetries1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stRetries1.Name = "stRetries1";
			// stRetries
			this.stRetries.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.stRetries, "stRetries");
			this.stRetries.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stRetries.Name = "stRetries";
			// edRetries
			resources.ApplyResources(this.edRetries, "edRetries");
			this.edRetries.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
			this.edRetries.Name = "edRetries";
			this.edRetries.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.edRetries.Validating += new System.ComponentModel.CancelEventHandler(this.edRetries_Validating);
			// stTimeOut1
			this.stTimeOut1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.stTimeOut1, "stTimeOut1");
			this.stTimeOut1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stTimeOut1.Name = "stTimeOut1";
			// stTimeOut
			this.stTimeOut.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.stTimeOut, "stTimeOut");
			this.stTimeOut.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stTimeOut.Name = "stTimeOut";
			// edTimeOut
			resources.ApplyResources(this.edTimeOut, "edTimeOut");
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
			this.edTimeOut.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.edTimeOut.Validating += new System.ComponentModel.CancelEventHandler(this.edTimeOut_Validating);
			// label1
			this.label1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.Color.Brown;
			this.label1.Name = "label1";
			// cmdTest
			resources.ApplyResources(this.cmdTest, "cmdTest");
			this.cmdTest.Name = "cmdTest";
			this.cmdTest.UseVisualStyleBackColor = true;
			this.cmdTest.Click += new System.EventHandler(this.cmdTest_Click);
			// cmdCancel
			resources.ApplyResources(this.cmdCancel, "cmdCancel");
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// cmdOk
			resources.ApplyResources(this.cmdOk, "cmdOk");
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.UseVisualStyleBackColor = true;
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// stCustomerId
			this.stCustomerId.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.stCustomerId, "stCustomerId");
			this.stCustomerId.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stCustomerId.Name = "stCustomerId";
			// edRequestOptions
			resources.ApplyResources(this.edRequestOptions, "edRequestOptions");
			this.edRequestOptions.Name = "edRequestOptions";
			// stRequestOptions
			this.stRequestOptions.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.stRequestOptions, "stRequestOptions");
			this.stRequestOptions.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stRequestOptions.Name = "stRequestOptions";
			// stSpecialSettings
			this.stSpecialSettings.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.stSpecialSettings, "stSpecialSettings");
			this.stSpecialSettings.ForeColor = System.Drawing.Color.Brown;
			this.stSpecialSettings.Name = "stSpecialSettings";
			// edRequestAction
			resources.ApplyResources(this.edRequestAction, "edRequestAction");
			this.edRequestAction.Name = "edRequestAction";
			// stRequestAction
			this.stRequestAction.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.stRequestAction, "stRequestAction");
			this.stRequestAction.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stRequestAction.Name = "stRequestAction";
			// tableLayoutPanel1
			this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.settingsPannel, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnPannel, 0, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// settingsPannel
			this.settingsPannel.BackColor = System.Drawing.Color.Transparent;
			this.settingsPannel.Controls.Add(this.stSpecialSettings);
			this.settingsPannel.Controls.Add(this.stRequestOptions);
			this.settingsPannel.Controls.Add(this.edRequestOptions);
			this.settingsPannel.Controls.Add(this.stRequestAction);
			this.settingsPannel.Controls.Add(this.edRequestAction);
			resources.ApplyResources(this.settingsPannel, "settingsPannel");
			this.settingsPannel.Name = "settingsPannel";
			// btnPannel
			this.btnPannel.BackColor = System.Drawing.Color.Transparent;
			this.btnPannel.Controls.Add(this.lkCreditDetail);
			this.btnPannel.Controls.Add(this.stStatusMsg);
			this.btnPannel.Controls.Add(this.pbStatusProgress);
			this.btnPannel.Controls.Add(this.cmdTest);
			this.btnPannel.Controls.Add(this.cmdOk);
			this.btnPannel.Controls.Add(this.cmdCancel);
			this.btnPannel.Controls.Add(this.cmdHelp);
			resources.ApplyResources(this.btnPannel, "btnPannel");
			this.btnPannel.Name = "btnPannel";
			// lkCreditDetail
			resources.ApplyResources(this.lkCreditDetail, "lkCreditDetail");
			this.lkCreditDetail.Name = "lkCreditDetail";
			this.lkCreditDetail.TabStop = true;
			this.lkCreditDetail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCreditDetail_LinkClicked);
			// stStatusMsg
			resources.ApplyResources(this.stStatusMsg, "stStatusMsg");
			this.stStatusMsg.Name = "stStatusMsg";
			// pbStatusProgress
			resources.ApplyResources(this.pbStatusProgress, "pbStatusProgress");
			this.pbStatusProgress.Name = "pbStatusProgress";
			this.pbStatusProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			// stCreditInfo
			resources.ApplyResources(this.stCreditInfo, "stCreditInfo");
			this.stCreditInfo.BackColor = System.Drawing.Color.Transparent;
			this.stCreditInfo.Name = "stCreditInfo";
			// AdvancedConfigurationForm
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.stCreditInfo);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.edProxyPassword);
			this.Controls.Add(this.stProxyPassword);
			this.Controls.Add(this.edProxyUser);
			this.Controls.Add(this.stProxyUser);
			this.Controls.Add(this.stProxy1);
			this.Controls.Add(this.edProxyUrl);
			this.Controls.Add(this.stProxy);
			this.Controls.Add(this.cbProxy);
			this.Controls.Add(this.edLicense);
			this.Controls.Add(this.stLicense);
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
			this.Controls.Add(this.stCustomerId);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AdvancedConfigurationForm";
			this.ShowInTaskbar = false;
			this.Activated += new System.EventHandler(this.AdvancedConfigurationForm_Activated);
			((System.ComponentModel.ISupportInitialize)(this.edThreads)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edTransactionSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edRetries)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edTimeOut)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.settingsPannel.ResumeLayout(false);
			this.settingsPannel.PerformLayout();
			this.btnPannel.ResumeLayout(false);
			this.btnPannel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// True until the first Activated event, so the special-settings panel is collapsed only
		/// once.
		/// </summary>
		bool OnInit = true;
		/// <summary>
		/// The snapshot must be taken before InitializeControls, because that calls edLicense_Leave
		/// and other handlers that read from the settings.
		/// </summary>
		public AdvancedConfigurationForm(ref PersonatorSettings settings_)
		{
			Settings = settings_;
			RestoreLicString = Settings.License;
			RestoreOptsUseCredits = Settings.OptsUseCredits;
			RestoreMode = Settings.IsCommunityMode;
			RestoreProxyChecked = Settings.Proxy;
			RestoreProxyUrl = Settings.ProxyUrl;
			RestoreProxyUser = Settings.ProxyUser;
			RestoreProxyPassword = Settings.ProxyPassword;

			InitializeComponent();
			InitializeControls();
		}

		/// <summary>
		/// Setting a NumericUpDown Value outside its range throws, so the stored thread count must
		/// stay within 1–20, the timeout within 1–360 and the retries at most 30.
		/// </summary>
		private void InitializeControls()
		{
			edLicense.Text = Settings.License;
			cbProxy.Checked = Settings.Proxy;
			edProxyUrl.Text = Settings.ProxyUrl;
			edProxyUser.Text =  Settings.ProxyUser;
			edProxyPassword.Text = Settings.ProxyPassword;
			cbCompressed.Checked = Settings.Compression;
			edThreads.Value = Settings.TransmissionThreads;
			edTransactionSize.Value = Settings.RecordsPerTransmission;
			edTimeOut.Value = Settings.TimeOut;
			edRetries.Value = Settings.Retries;
			cbAbortOnFailure.Checked = Settings.AbortOnFailure;

            edRequestOptions.Text = Settings.ProcessSpecialOptions;
            edRequestAction.Text = Settings.ProcessSpecialAction;

			// The cast assumes the spinner's second child control is its editable text box; the
			// handlers are hooked on that inner box so they see raw typed text before the spinner
			// clamps it.
			tbThreads = (TextBox) edThreads.Controls[1];
			tbThreads.TextChanged += new EventHandler(this.edThreads_TextChanged);
			tbThreads.Validating += new CancelEventHandler(this.edThreads_Validating);

			tbTransactionSize = (TextBox) edTransactionSize.Controls[1];
			tbTransactionSize.TextChanged += new EventHandler(this.edTransactionSize_TextChanged);
			tbTransactionSize.Validating += new CancelEventHandler(this.edTransactionSize_Validating);

			tbTimeOut = (TextBox) edTimeOut.Controls[1];
			tbTimeOut.TextChanged += new EventHandler(this.edTimeOut_TextChanged);
			tbTimeOut.Validating += new CancelEventHandler(this.edTimeOut_Validating);

			tbRetries = (TextBox) edRetries.Controls[1];
			tbRetries.TextChanged +=  new EventHandler(this.edRetries_TextChanged);
			tbRetries.Validating += new CancelEventHandler(this.edRetries_Validating);

			// Seeds the remembered text so a Validating event that fires before any typing
			// compares against the loaded value.
			LastThreads = edThreads.Text;
			LastTransactionSize = edTransactionSize.Text;
			LastTimeout = edTimeOut.Text;
			LastRetries = edRetries.Text;

			// Called with null arguments, edLicense_Leave only fills the customer ID and skips the
			// license check, and cbProxy_Click only syncs the proxy fields' enabled state.
			DisplayStatus("", 0, false);
			edLicense_Leave(null, null);
			cbProxy_Click(null, null);
			ShowCreditIfAvailable();
		}

		/// <summary>
		/// Only an all-digit reply counts as a credit balance: "250" is shown as a count, while "",
		/// "-5" or any text falls through to the credit-issue message.
		/// </summary>
		void ShowCreditIfAvailable()
		{
			string creditInfo_ = Settings.GetCreditAvailable(edLicense.Text);
			Boolean hasValidCreditInfo_ = Regex.IsMatch(creditInfo_, @"^\d+$");

			if (hasValidCreditInfo_ == true)
			{
				stCreditInfo.Text = string.Format("Available Credits:  {0}", creditInfo_);
			}
			else
			{
				stCreditInfo.Text = "You have credit issue, click on \"Get Credit Detail Info\" link below.";
			}

			// Both the label and the link are hidden unless credits are in use, whatever text was
			// set above.
			lkCreditDetail.Visible = Settings.OptsUseCredits;
			stCreditInfo.Visible = Settings.OptsUseCredits;
		}

		/// <summary>
		/// Update forces an immediate repaint because the service calls that follow run on the UI
		/// thread and would otherwise block painting.
		/// </summary>
		void DisplayStatus(string msg, int progress_, bool show)
		{
			stStatusMsg.Visible = show;
			pbStatusProgress.Visible = show;
			stStatusMsg.Text = msg;
			stStatusMsg.Update();
			pbStatusProgress.Value = progress_;
			pbStatusProgress.Update();
		}

		/// <summary>
		/// Checks run in a fixed order: proxy validity, then an empty license, a missing or expired
		/// license, and a zero customer ID. Only when all of these pass and queryCustInfo is true
		/// are customer details queried.
		/// </summary>
		bool VerifyLicense(bool queryCustInfo, out System.DateTime expiration)
		{
			string error_ = null;
			int customer_;
			string hint2_ = GetLocalizedString("advInvalidLicense2");
			expiration = new System.DateTime();
			PersonatorSettings.eLicenseTest ret_;
			string lic = edLicense.Text.Trim();

			if (IsProxyValid() == false)
			{
				return false;
			}

			// TestLicense runs before the empty check, so expiration and customer_ are set even
			// when the license box is blank.
			ret_ = Settings.TestLicense(lic, out expiration, out customer_);

			if (lic == "")
			{
				error_ = GetLocalizedString("advMissingLicense1");
				hint2_ = GetLocalizedString("advMissingLicense2");
			}
			else if (ret_ == PersonatorSettings.eLicenseTest.LicenseMissing)
			{
				error_ = GetLocalizedString("advInvalidLicense1");
			}
			else if (ret_ == PersonatorSettings.eLicenseTest.LicenseExpired)
			{
				error_ = GetLocalizedString("advExpiredLicense1");
				hint2_ = GetLocalizedString("advExpiredLicense2");
			}
			else if (customer_ == 0)
			{
				error_ = GetLocalizedString("advMissingCustomerId1");
				hint2_ = GetLocalizedString("advMissingCustomerId2");
			}
			else if (queryCustInfo == true)
			{
				// These writes to the shared settings happen before OK commits anything; Cancel
				// and a fatal Test undo them through RestoreSettings.
				Settings.License = lic;
				Settings.Proxy = cbProxy.Checked;
				Settings.ProxyUrl = edProxyUrl.Text;
				Settings.ProxyUser = edProxyUser.Text;
				Settings.ProxyPassword = edProxyPassword.Text;
				error_ = Settings.QueryCustomerInfo(out Settings.LicensedPackages);
			}

			// Runs on both the success and failure paths, so the credit display tracks the license
			// just checked.
			ShowCreditIfAvailable();

			if (error_ != null)
			{
				DisplayStatus(GetLocalizedString("advProgress1") + " - Failed.", 10, true);
				// Any failed check switches the settings to community mode; only a successful OK
				// sets it back to false.
				Settings.IsCommunityMode = true;
				edLicense.Focus();
				SetBalloolAlign(QuadeVik.MDBalloonTip.eBalloonAlignment.BottomLeft) ;

				// With a proxy on, an error whose text lacks "License" is treated as a connection
				// problem, and the balloon moves to the proxy URL with a prefixed message.
				if (cbProxy.Checked == true && error_.Contains("License") == false)
				{
					edProxyUrl.Focus();
					hint2_ = GetLocalizedString("advInvalidProxyURL");
					error_ = string.Format("Verify your Proxy settings are valid.\r\n\r\n{0}", error_);
					ShowBalloon(edProxyUrl, hint2_, error_);
				}
				else
				{
					ShowBalloon(edLicense, hint2_, error_);
				}

				return false;
			}

			return true;
		}

		/// <summary>
		/// The result dialog is shown whatever the outcome. A fatal error then puts back the
		/// snapshot, while success marks the settings as tested so OK can skip its own round trip.
		/// </summary>
		private void cmdTest_Click(object sender_, System.EventArgs e_)
		{
			bool fatal_ = false;
			int retries_;
			double serviceTime_ = 0;
			TestedOK = false;
			ConfigurationTestForm.ConfigurationTest test_ = new ConfigurationTestForm.ConfigurationTest();

			DisplayStatus(GetLocalizedString("advProgress1"), 50, true);

			if (VerifyLicense(true, out LicExpirattion) == false)
			{
				return;
			}

			test_.LicenseExpiration = LicExpirattion;

			try
			{
                if (edRequestOptions.Text != "")
                {
                    Settings.ProcessSpecialOptions = edRequestOptions.Text;
                }
                else
                {
                    Settings.ProcessSpecialOptions = "";
                }

                if (edRequestAction.Text != "")
                {
                    Settings.ProcessSpecialAction = edRequestAction.Text;
                }
                else
                {
                    Settings.ProcessSpecialAction = "";
                }

				PersonatorService service = new PersonatorService(Settings, cbProxy.Checked, edProxyUrl.Text, edProxyUser.Text,
				                 edProxyPassword.Text, cbCompressed.Checked, (int)edTransactionSize.Value, (int)edTimeOut.Value, (int)edRetries.Value);

				DisplayStatus(GetLocalizedString("advProgress2"), 75, true);
				PersonatorService.InputRecord rec = new PersonatorService.InputRecord();
				rec.InputFields = new System.Collections.Generic.List<RecField>();
				rec.InputFields.Add(new RecField("CompanyName", "Example Company"));
				rec.InputFields.Add(new RecField("AddressLine1", "100 Sample Street"));
				rec.InputFields.Add(new RecField("City", "Sampletown"));
				rec.InputFields.Add(new RecField("State", "CA"));
				rec.InputFields.Add(new RecField("PostalCode", "90000"));

				// Repeats PutRecord until it returns true; nothing else in the body ends the loop.
				do
				{
				} while (service.PutRecord(rec) == false);

				// Up to edRetries+1 attempts: with retries at 3, attempts 0–3 run. If all fail,
				// retries_ ends at 4, which skips both result branches below, so WebSrvCheck keeps
				// the last error text.
				for (retries_ = 0; retries_ <= (int)edRetries.Value; ++retries_)
				{
					try
					{
						System.DateTime start = System.DateTime.Now;
						service.TestRecordSet(Settings);
						serviceTime_ = (System.DateTime.Now - start).TotalSeconds;
						break;
					}
					catch (System.Exception ex_)
					{
						test_.WebSrvCheck = string.Format(GetLocalizedString("advWebServiceError2"), ex_.Message);
						DisplayStatus(GetLocalizedString("advProgress4"), 85, true);
						// fatal_ stays true once any attempt throws, even if a later attempt
						// succeeds, so the snapshot is then restored after the result dialog
						// closes.
						fatal_ = true; // fatal connection error
					}
				}

				// retries_ equals the number of failed attempts before the success: a first-try
				// success reports 0 with the elapsed seconds of that call.
				if (retries_ <= (int)edRetries.Value && service.GetLastFaultCode().Trim() == "")
				{
					test_.WebSrvCheck = string.Format(GetLocalizedString("advTestResult1"), retries_, serviceTime_);
					test_.WebSrvVersion = service.GetVersion();
				}
				else if (retries_ <= (int)edRetries.Value)
				{
					test_.WebSrvVersion = string.Format("{0}: {1}", service.GetLastFaultCode(), service.GetLastFaultDescription(service.GetLastFaultCode()));
				}
			}
			catch (Exception ex_)
			{
				test_.WebSrvCheck = string.Format(GetLocalizedString("advWebServiceError2"), ex_.Message);
				DisplayStatus(GetLocalizedString("advProgress4"), 50, true);
				fatal_ = true; // fatal connection error
			}

			ConfigurationTestForm confTestDlg_ = new ConfigurationTestForm(test_, Settings);
            confTestDlg_.StartPosition = FormStartPosition.CenterParent;

			// The form is hidden while the result dialog is modal, then shown again.
			Hide();
			confTestDlg_.ShowDialog(this);
			Show();

			if (fatal_ == true)
			{
				RestoreSettings();
				return;
			}

			DisplayStatus(GetLocalizedString("advProgress3"), 100, true);
			TestedOK = true;
		}

		/// <summary>
		/// Called by the form with real arguments when focus leaves the box, or with nulls from
		/// InitializeControls; only the former also runs the license check.
		/// </summary>
		private void edLicense_Leave(object sender_, System.EventArgs e_)
		{
			int customerId_;
			Settings.GetCustomerId(edLicense.Text.Trim(), out customerId_);
			// A zero customer ID leaves the box empty rather than showing 0.
			edCustomerId.Text = (customerId_ == 0) ? "" : customerId_.ToString();
			TestedOK = false;

			if (sender_ != null && e_ != null)
			{
				VerifyLicense(false, out LicExpirattion);
			}
		}

		private void cbProxy_Click(object sender, System.EventArgs e)
		{
			edProxyUrl.Enabled = cbProxy.Checked;
			edProxyUser.Enabled = cbProxy.Checked;
			edProxyPassword.Enabled = cbProxy.Checked;
		}

		private void edThreads_TextChanged(object sender_, System.EventArgs e_)
		{
			if (edThreads.Focused == true)
			{
				LastThreads = tbThreads.Text;
			}
		}

		/// <summary>
		/// A value that fails to parse becomes 0, which is below the minimum of 1 and is rejected.
		/// For example, "25" parses to 25, exceeds 20, and cancelling keeps focus in the spinner.
		/// </summary>
		private void edThreads_Validating(object sender_, System.ComponentModel.CancelEventArgs e_)
		{
			int val_ = 0;
			int.TryParse(LastThreads, out val_);

			// Skipped when Cancel has focus, so the dialog can be cancelled while a spinner holds
			// out-of-range text.
			if (cmdCancel.Focused == false)
			{
				if (val_ > edThreads.Maximum || val_ < edThreads.Minimum)
				{
					tbThreads.Text = LastThreads;
					e_.Cancel = true;
					ShowBalloon(edThreads, GetLocalizedString("advInvalidTransCount2"), string.Format(GetLocalizedString("advInvalidTransCount1"), edThreads.Minimum, edThreads.Maximum));
				}
			}
		}

		private void edTransactionSize_TextChanged(object sender_, System.EventArgs e_)
		{
			if (edTransactionSize.Focused == true)
			{
				LastTransactionSize = tbTransactionSize.Text;
			}
		}

		/// <summary>
		/// The designer sets only Minimum and Increment here, so the upper bound is the spinner's
		/// default Maximum.
		/// </summary>
		private void edTransactionSize_Validating(object sender_, System.ComponentModel.CancelEventArgs e_)
		{
			int val_ = 0;
			int.TryParse(LastTransactionSize, out val_);

			if (cmdCancel.Focused == false)
			{
				if (val_ > edTransactionSize.Maximum || val_ < edTransactionSize.Minimum)
				{
					tbTransactionSize.Text = LastTransactionSize;
					e_.Cancel = true;
					ShowBalloon(edTransactionSize, GetLocalizedString("advInvalidTransSize2"), string.Format(GetLocalizedString("advInvalidTransSize1"), edTransactionSize.Minimum, edTransactionSize.Maximum));
				}
			}
		}

		private void edTimeOut_TextChanged(object sender_, System.EventArgs e_)
		{
			if (edTimeOut.Focused == true)
			{
				LastTimeout = tbTimeOut.Text;
			}
		}

		private void edTimeOut_Validating(object sender_, System.ComponentModel.CancelEventArgs e_)
		{
			int val_ = 0;
			int.TryParse(LastTimeout, out val_);

			if (cmdCancel.Focused == false)
			{
				if (val_ > edTimeOut.Maximum || val_ < edTimeOut.Minimum)
				{
					tbTimeOut.Text = LastTimeout;
					e_.Cancel = true;
					ShowBalloon(edTimeOut, GetLocalizedString("advInvalidTimeout2"), string.Format(GetLocalizedString("advInvalidTimeout1"), edTimeOut.Minimum, edTimeOut.Maximum));
				}
			}
		}

		private void edRetries_TextChanged(object sender_, System.EventArgs e_)
		{
			if (edRetries.Focused == true)
			{
				LastRetries = tbRetries.Text;
			}
		}

		/// <summary>
		/// No Minimum is set for this spinner, so unparsable text becomes 0 and passes.
		/// </summary>
		private void edRetries_Validating(object sender_, System.ComponentModel.CancelEventArgs e_)
		{
			int val_ = 0;
			int.TryParse(LastRetries, out val_);

			if (cmdCancel.Focused == false)
			{
				if (val_ > edRetries.Maximum || val_ < edRetries.Minimum)
				{
					tbRetries.Text = LastRetries;
					e_.Cancel = true;
					ShowBalloon(edRetries, GetLocalizedString("advInvalidRetries2"), string.Format(GetLocalizedString("advInvalidRetries1"), edRetries.Minimum, edRetries.Maximum));
				}
			}
		}

		private void cmdOk_Click(object sender_, System.EventArgs e_)
		{
			// TestedOK lets a successful Test stand in for this whole block; otherwise the same
			// license check, sample record and retry loop run here.
			if (TestedOK == false)
			{
				DisplayStatus(GetLocalizedString("advProgress1"), 50, true);

				if (VerifyLicense(true, out LicExpirattion) == false)
				{
					return;
				}

				try
				{
                    if (edRequestOptions.Text != "")
                    {
                        Settings.ProcessSpecialOptions = edRequestOptions.Text;
                    }
                    else
                    {
                        Settings.ProcessSpecialOptions = "";
                    }

                    if (edRequestAction.Text != "")
                    {
                        Settings.ProcessSpecialAction = edRequestAction.Text;
                    }
                    else
                    {
                        Settings.ProcessSpecialAction = "";
                    }

					PersonatorService service = new PersonatorService(Settings, cbProxy.Checked, edProxyUrl.Text, edProxyUser.Text,
					                 edProxyPassword.Text, cbCompressed.Checked, (int)edTransactionSize.Value, (int)edTimeOut.Value, (int)edRetries.Value);

					DisplayStatus(GetLocalizedString("advProgress2"), 75, true);
					PersonatorService.InputRecord rec = new PersonatorService.InputRecord();
					rec.InputFields = new System.Collections.Generic.List<RecField>();
					rec.InputFields.Add(new RecField("CompanyName", "Example Company"));
					rec.InputFields.Add(new RecField("AddressLine1", "100 Sample Street"));
					rec.InputFields.Add(new RecField("City", "Sampletown"));
					rec.InputFields.Add(new RecField("State", "CA"));
					rec.InputFields.Add(new RecField("PostalCode", "90000"));

					do
					{
					}
					while (service.PutRecord(rec) == false);

					string error_ = "";
					int retries_;

					// With retries at 2, up to three attempts run. error_ is cleared on the
					// successful one, so only an all-failed run leaves a message.
					for (retries_ = 0; retries_ <= (int)edRetries.Value; ++retries_)
					{
						try
						{
							service.TestRecordSet(Settings);
							error_ = "";
							break;
						}
						catch (System.Exception ex_)
						{
							error_ = ex_.Message;
							DisplayStatus(GetLocalizedString("advProgress4"), 85, true);
						}
					}

					// A fault code returned by a completed attempt is reported on the retries box
					// and stops OK without committing.
					if (retries_ <= (int)edRetries.Value && service.GetLastFaultCode().Trim() != "")
					{
						edRetries.Focus();
						SetBalloolAlign(QuadeVik.MDBalloonTip.eBalloonAlignment.BottomRight) ;
						ShowBalloon(edRetries, GetLocalizedString("advWebServiceError"), string.Format(GetLocalizedString("advWebServiceError1"), service.GetLastFaultCode(), service.GetLastFaultDescription(service.GetLastFaultCode())));
						return;
					}

					// error_ keeps the message of the last exception only when no attempt
					// succeeded.
					if (error_ != "")
					{
						cmdOk.Focus();
						SetBalloolAlign(QuadeVik.MDBalloonTip.eBalloonAlignment.BottomRight) ;
						ShowBalloon(cmdOk, GetLocalizedString("advWebServiceError"), string.Format(GetLocalizedString("advWebServiceError2"), error_));
						return;
					}
				}
				catch (System.Exception ex)
				{
					cmdOk.Focus();
					DisplayStatus(GetLocalizedString("advProgress4"), 85, true);
					SetBalloolAlign(QuadeVik.MDBalloonTip.eBalloonAlignment.BottomRight) ;
					ShowBalloon(cmdOk, GetLocalizedString("advWebServiceError"), string.Format(GetLocalizedString("advWebServiceError2"), ex.Message));
					return;
				}
			}

			// Commits the connection values; the license and proxy fields were already written by
			// VerifyLicense, and the proxy fields are written again here.
			DisplayStatus(GetLocalizedString("advProgress3"), 100, true);
			Settings.Proxy = cbProxy.Checked;
			Settings.ProxyUrl = edProxyUrl.Text;
			Settings.ProxyUser = edProxyUser.Text;
			Settings.ProxyPassword = edProxyPassword.Text;
			Settings.Compression = cbCompressed.Checked;
			Settings.TransmissionThreads = (int)edThreads.Value;
			Settings.RecordsPerTransmission  = (int)edTransactionSize.Value;
			Settings.TimeOut = (int)edTimeOut.Value;
			Settings.Retries = (int)edRetries.Value;
			Settings.AbortOnFailure = cbAbortOnFailure.Checked;
			Settings.IsCommunityMode = false;
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		private void lkCreditDetail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
                // Builds the credit-detail address from a format string, the customer ID text, the
                // transaction size text and a fixed literal, then opens it; any failure is
                // ignored.
                string norviraCreditInfoHtm = string.Format(QuadeVik.MDHelpUrlsLoc.NorviraCreditInfoHtm, edCustomerId.Text, edTransactionSize.Text, "2755");
				Process.Start(norviraCreditInfoHtm);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Only the values captured in the constructor are restored; values such as
		/// ProcessSpecialOptions written during Test stay changed.
		/// </summary>
		void RestoreSettings()
		{
			Settings.OptsUseCredits = RestoreOptsUseCredits;
			Settings.License = RestoreLicString;
			Settings.IsCommunityMode = RestoreMode;
			Settings.Proxy = RestoreProxyChecked;
			Settings.ProxyUrl = RestoreProxyUrl;
			Settings.ProxyUser = RestoreProxyUser;
			Settings.ProxyPassword = RestoreProxyPassword;
		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			RestoreSettings();
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		private void cmdHelp_Click(object sender, System.EventArgs e)
		{
			try
			{
				Process.Start(QuadeVik.MDHelpUrlsLoc.PersonatorAdvancedConfigurationHtm);
			}
			catch
			{
			}
		}

		private void AdvancedConfigurationForm_Activated(object sender, System.EventArgs e)
		{
			// Holding Shift, or having either special value set, reveals the special-settings
			// panel. Otherwise the form is shrunk once, by the panel's height plus 5, on first
			// activation.
			if (Control.ModifierKeys == Keys.Shift || Settings.ProcessSpecialOptions != "" || Settings.ProcessSpecialAction != "")
            {
                settingsPannel.Visible = true;
            }
			else if (OnInit == true)
            {
                this.Height -= (settingsPannel.Height + 5);
            }

			OnInit = false;
		}

		private bool IsProxyValid()
		{
			bool ret = true;

			// Focus moves to the proxy URL whenever the proxy is on, even when the URL passes.
			if (cbProxy.Checked == true)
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
	}
}
