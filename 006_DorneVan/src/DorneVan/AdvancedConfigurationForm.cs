/*
 * A Windows Forms dialog that edits the license key, proxy and web-service transmission options
 * held in a shared PropertySettings object. The constructor snapshots the license, proxy and
 * credit-use values so that Cancel, or a failed service test on OK, can write them back through
 * RestoreSettings. Test and OK run the same chain: license check, customer id lookup, an optional
 * proxy check, then a live service call in TestTransaction. Each step is reported in a status
 * label and progress bar. OK skips the chain when an earlier test succeeded (TestedOK), and
 * leaving the license box clears that flag. On success, OK copies every control into settings and
 * closes the dialog with DialogResult.OK.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Diagnostics;

using QuadeVik;
//======================================================================================================================
//======================================================================================================================
namespace DorneVan
{
  public class AdvancedConfigurationForm : MDSSISForm
  {
    #region Dialog Components

    private TextBox edProxyPassword;
    private Label stProxyPassword;
    private TextBox edProxyUser;
    private Label stProxyUser;
    private Label stProxy1;
    private TextBox edProxy;
    private Label stProxy;
    private System.Windows.Forms.CheckBox chkProxy;
    private TextBox edLicense;
    private Label stLicense;

    private Button cmdHelp;
    private Label stThreads1;
    private Label stThreads;
    private NumericUpDown edThreads;
    private CheckBox chkAbortOnFailure;
    private Label stTransactionSize1;
    private Label stTransactionSize;
    private NumericUpDown edTransactionSize;
    private CheckBox chkCompressed;
    private TextBox edCustomerId;
    private Label stRetries1;
    private Label stRetries;
    private NumericUpDown edRetries;
    private Label stTimeOut1;
    private Label stTimeOut;
    private NumericUpDown edTimeOut;
    private Label label1;
    private System.Windows.Forms.Button cmdTest;
    private System.Windows.Forms.Button cmdCancel;
    private System.Windows.Forms.Button cmdOk;
    private Label label2;
    private Label stStatusMsg;
    private ProgressBar pbStatusProgress;
    private Label stCreditInfo;
    private LinkLabel lkCreditDetail;

    #endregion
    //--------------------------------------------------------------------------------------------------------------------

    #region Dialog Data
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Shared settings object. The form writes into it before OK is committed; VerifyLicense and
    /// both button handlers set License. That is why Cancel and a failed OK need the Restore*
    /// snapshot.
    /// </summary>
    private PropertySettings settings;
    private PropertyData     Data;
    /// <summary>
    /// Pending error handed in through SetError. AdvancedConfigurationForm_Activated consumes it on
    /// the next activation and then clears it.
    /// </summary>
    private MDSSISDataStore.ErrorInfo Error;
    
    /// <summary>
    /// The edit boxes inside the four NumericUpDown controls, taken from their child collections so
    /// that raw typed text can be tracked before the spin control parses it.
    /// </summary>
    TextBox tbThreads;
    TextBox tbTransactionSize;
    TextBox tbTimeOut;
    TextBox tbRetries;
    
    /// <summary>
    /// Raw text last typed into each spin box while it reported focus. The Validating handlers
    /// range-check these strings rather than the controls' Value.
    /// </summary>
    private string LastThreads;
    private string LastTransactionSize;
    private string LastTimeout; 
    private string LastRetries;

    /// <summary>
    /// Values captured in the constructor before any edit. Only these six are restored;
    /// compression, threads, size, timeout, retries and abort are written to settings only on a
    /// successful OK.
    /// </summary>
    private string RestoreLicString;
    private bool   RestoreOptsUseCredits;
    private bool   RestoreProxyChecked;
    private string RestoreProxyUrl;
    private string RestoreProxyUser;    
    private string RestoreProxyPassword;
    
    /// <summary>
    /// Set by VerifyService when the live test passes. Cleared at the start of cmdTest_Click and on
    /// every edLicense_Leave, so OK re-runs the whole chain after the key box is touched.
    /// </summary>
    private bool      TestedOK;
    /// <summary>
    /// Receives the expiration reported by settings.TestLicense through VerifyLicense's out
    /// parameter.
    /// </summary>
    private DateTime  LicExpiration;
    #endregion

    //--------------------------------------------------------------------------------------------------------------------
    #region Add and Remove
    protected override void Dispose( bool disposing )
    {
      if(disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }
    #endregion

    #region Windows Form Designer generated code
    /// <summary>
    /// Builds the layout and sets the spin ranges. Threads run 1 to 10 (default 5). Transaction
    /// size has minimum 1, step 10 and default 100, and keeps NumericUpDown's default maximum of
    /// 100. Timeout runs 1 to 360 (default 30). Retries run from the default minimum 0 up to 10
    /// (default 3). The Validating handlers read these bounds back through Minimum and Maximum.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedConfigurationForm));
      this.edProxyPassword = new System.Windows.Forms.TextBox();
      this.stProxyPassword = new System.Windows.Forms.Label();
      this.edProxyUser = new System.Windows.Forms.TextBox();
      this.stProxyUser = new System.Windows.Forms.Label();
      this.stProxy1 = new System.Windows.Forms.Label();
      this.edProxy = new System.Windows.Forms.TextBox();
      this.stProxy = new System.Windows.Forms.Label();
      this.chkProxy = new System.Windows.Forms.CheckBox();
      this.edLicense = new System.Windows.Forms.TextBox();
      this.stLicense = new System.Windows.Forms.Label();
      this.cmdHelp = new System.Windows.Forms.Button();
      this.stThreads1 = new System.Windows.Forms.Label();
      this.stThreads = new System.Windows.Forms.Label();
      this.edThreads = new System.Windows.Forms.NumericUpDown();
      this.chkAbortOnFailure = new System.Windows.Forms.CheckBox();
      this.stTransactionSize1 = new System.Windows.Forms.Label();
      this.stTransactionSize = new System.Windows.Forms.Label();
      this.edTransactionSize = new System.Windows.Forms.NumericUpDown();
      this.chkCompressed = new System.Windows.Forms.CheckBox();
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
      this.label2 = new System.Windows.Forms.Label();
      this.stStatusMsg = new System.Windows.Forms.Label();
      this.pbStatusProgress = new System.Windows.Forms.ProgressBar();
      this.stCreditInfo = new System.Windows.Forms.Label();
      this.lkCreditDetail = new System.Windows.Forms.LinkLabel();
      ((System.ComponentModel.ISupportInitialize)(this.edThreads)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edTransactionSize)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edRetries)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edTimeOut)).BeginInit();
      this.SuspendLayout();
      // 
      // edProxyPassword
      // 
      this.edProxyPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.edProxyPassword.Location = new System.Drawing.Point(436, 152);
      this.edProxyPassword.Name = "edProxyPassword";
      this.edProxyPassword.Size = new System.Drawing.Size(80, 20);
      this.edProxyPassword.TabIndex = 42;
      this.edProxyPassword.UseSystemPasswordChar = true;
      // 
      // stProxyPassword
      // 
      this.stProxyPassword.BackColor = System.Drawing.Color.Transparent;
      this.stProxyPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.stProxyPassword.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stProxyPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.stProxyPassword.Location = new System.Drawing.Point(362, 152);
      this.stProxyPassword.Name = "stProxyPassword";
      this.stProxyPassword.Size = new System.Drawing.Size(68, 20);
      this.stProxyPassword.TabIndex = 41;
      this.stProxyPassword.Text = "Password:";
      this.stProxyPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // edProxyUser
      // 
      this.edProxyUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.edProxyUser.Location = new System.Drawing.Point(271, 153);
      this.edProxyUser.Name = "edProxyUser";
      this.edProxyUser.Size = new System.Drawing.Size(80, 20);
      this.edProxyUser.TabIndex = 40;
      // 
      // stProxyUser
      // 
      this.stProxyUser.BackColor = System.Drawing.Color.Transparent;
      this.stProxyUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.stProxyUser.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stProxyUser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.stProxyUser.Location = new System.Drawing.Point(166, 153);
      this.stProxyUser.Name = "stProxyUser";
      this.stProxyUser.Size = new System.Drawing.Size(99, 20);
      this.stProxyUser.TabIndex = 39;
      this.stProxyUser.Text = "User Name:";
      this.stProxyUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // stProxy1
      // 
      this.stProxy1.BackColor = System.Drawing.Color.Transparent;
      this.stProxy1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.stProxy1.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stProxy1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.stProxy1.Location = new System.Drawing.Point(200, 105);
      this.stProxy1.Name = "stProxy1";
      this.stProxy1.Size = new System.Drawing.Size(316, 20);
      this.stProxy1.TabIndex = 36;
      this.stProxy1.Text = "(URL specified below in the format URL:port)";
      this.stProxy1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // edProxy
      // 
      this.edProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.edProxy.Location = new System.Drawing.Point(183, 129);
      this.edProxy.Name = "edProxy";
      this.edProxy.Size = new System.Drawing.Size(334, 20);
      this.edProxy.TabIndex = 38;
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
      this.stProxy.TabIndex = 37;
      this.stProxy.Text = "Proxy URL:";
      this.stProxy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // chkProxy
      // 
      this.chkProxy.BackColor = System.Drawing.Color.Transparent;
      this.chkProxy.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chkProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.chkProxy.ForeColor = System.Drawing.SystemColors.ControlText;
      this.chkProxy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.chkProxy.Location = new System.Drawing.Point(11, 108);
      this.chkProxy.Name = "chkProxy";
      this.chkProxy.Size = new System.Drawing.Size(185, 17);
      this.chkProxy.TabIndex = 35;
      this.chkProxy.Text = "Use Proxy:";
      this.chkProxy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chkProxy.UseVisualStyleBackColor = false;
      this.chkProxy.Click += new System.EventHandler(this.chkProxy_Click);
      // 
      // edLicense
      // 
      this.edLicense.Location = new System.Drawing.Point(183, 8);
      this.edLicense.Name = "edLicense";
      this.edLicense.Size = new System.Drawing.Size(336, 20);
      this.edLicense.TabIndex = 32;
      this.edLicense.Leave += new System.EventHandler(this.edLicense_Leave);
      // 
      // stLicense
      // 
      this.stLicense.BackColor = System.Drawing.Color.Transparent;
      this.stLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.stLicense.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stLicense.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.stLicense.Location = new System.Drawing.Point(8, 8);
      this.stLicense.Name = "stLicense";
      this.stLicense.Size = new System.Drawing.Size(170, 20);
      this.stLicense.TabIndex = 31;
      this.stLicense.Text = "License Key:";
      this.stLicense.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // cmdHelp
      // 
      this.cmdHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.cmdHelp.Location = new System.Drawing.Point(436, 362);
      this.cmdHelp.Name = "cmdHelp";
      this.cmdHelp.Size = new System.Drawing.Size(75, 23);
      this.cmdHelp.TabIndex = 59;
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
      this.stThreads1.TabIndex = 46;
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
      this.stThreads.TabIndex = 44;
      this.stThreads.Text = "Maximum Threads:";
      this.stThreads.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // edThreads
      // 
      this.edThreads.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.edThreads.Location = new System.Drawing.Point(184, 198);
      this.edThreads.Maximum = new decimal(new int[] {
            10,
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
      this.edThreads.TabIndex = 45;
      this.edThreads.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.edThreads.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
      this.edThreads.Validating += new System.ComponentModel.CancelEventHandler(this.edThreads_Validating);
      // 
      // chkAbortOnFailure
      // 
      this.chkAbortOnFailure.BackColor = System.Drawing.Color.Transparent;
      this.chkAbortOnFailure.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chkAbortOnFailure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.chkAbortOnFailure.Location = new System.Drawing.Point(11, 302);
      this.chkAbortOnFailure.Name = "chkAbortOnFailure";
      this.chkAbortOnFailure.Size = new System.Drawing.Size(185, 17);
      this.chkAbortOnFailure.TabIndex = 56;
      this.chkAbortOnFailure.Text = "Abort on Critical Errors:";
      this.chkAbortOnFailure.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chkAbortOnFailure.UseVisualStyleBackColor = false;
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
      this.stTransactionSize1.TabIndex = 49;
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
      this.stTransactionSize.TabIndex = 47;
      this.stTransactionSize.Text = "Maximum Transaction Size:";
      this.stTransactionSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // edTransactionSize
      // 
      this.edTransactionSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.edTransactionSize.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.edTransactionSize.Location = new System.Drawing.Point(184, 224);
      this.edTransactionSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.edTransactionSize.Name = "edTransactionSize";
      this.edTransactionSize.Size = new System.Drawing.Size(62, 20);
      this.edTransactionSize.TabIndex = 48;
      this.edTransactionSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.edTransactionSize.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
      this.edTransactionSize.Validating += new System.ComponentModel.CancelEventHandler(this.edTransactionSize_Validating);
      // 
      // chkCompressed
      // 
      this.chkCompressed.BackColor = System.Drawing.Color.Transparent;
      this.chkCompressed.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chkCompressed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.chkCompressed.Location = new System.Drawing.Point(11, 175);
      this.chkCompressed.Name = "chkCompressed";
      this.chkCompressed.Size = new System.Drawing.Size(185, 17);
      this.chkCompressed.TabIndex = 43;
      this.chkCompressed.Text = "Enable Compression:";
      this.chkCompressed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chkCompressed.UseVisualStyleBackColor = false;
      // 
      // edCustomerId
      // 
      this.edCustomerId.Location = new System.Drawing.Point(183, 34);
      this.edCustomerId.Name = "edCustomerId";
      this.edCustomerId.ReadOnly = true;
      this.edCustomerId.Size = new System.Drawing.Size(106, 20);
      this.edCustomerId.TabIndex = 33;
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
      this.stRetries1.TabIndex = 55;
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
      this.stRetries.TabIndex = 53;
      this.stRetries.Text = "Number of Retries:";
      this.stRetries.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // edRetries
      // 
      this.edRetries.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.edRetries.Location = new System.Drawing.Point(183, 276);
      this.edRetries.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.edRetries.Name = "edRetries";
      this.edRetries.Size = new System.Drawing.Size(62, 20);
      this.edRetries.TabIndex = 54;
      this.edRetries.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
      this.stTimeOut1.TabIndex = 52;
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
      this.stTimeOut.TabIndex = 50;
      this.stTimeOut.Text = "Request Timeout:";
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
      this.edTimeOut.TabIndex = 51;
      this.edTimeOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.edTimeOut.Value = new decimal(new int[] {
            30,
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
      this.label1.Location = new System.Drawing.Point(7, 78);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(509, 36);
      this.label1.TabIndex = 34;
      this.label1.Text = "Only change the settings below under the direction of Norvira Data's support staff. Please leave them alone unless instructed otherwise.";
      // 
      // cmdTest
      // 
      this.cmdTest.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.cmdTest.Location = new System.Drawing.Point(10, 362);
      this.cmdTest.Name = "cmdTest";
      this.cmdTest.Size = new System.Drawing.Size(139, 23);
      this.cmdTest.TabIndex = 60;
      this.cmdTest.Text = "Test Configuration...";
      this.cmdTest.UseVisualStyleBackColor = true;
      this.cmdTest.Click += new System.EventHandler(this.cmdTest_Click);
      // 
      // cmdCancel
      // 
      this.cmdCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.cmdCancel.Location = new System.Drawing.Point(357, 362);
      this.cmdCancel.Name = "cmdCancel";
      this.cmdCancel.Size = new System.Drawing.Size(75, 23);
      this.cmdCancel.TabIndex = 58;
      this.cmdCancel.Text = "Cancel";
      this.cmdCancel.UseVisualStyleBackColor = true;
      this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
      // 
      // cmdOk
      // 
      this.cmdOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.cmdOk.Location = new System.Drawing.Point(276, 362);
      this.cmdOk.Name = "cmdOk";
      this.cmdOk.Size = new System.Drawing.Size(75, 23);
      this.cmdOk.TabIndex = 57;
      this.cmdOk.Text = "OK";
      this.cmdOk.UseVisualStyleBackColor = true;
      this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.BackColor = System.Drawing.Color.Transparent;
      this.label2.Location = new System.Drawing.Point(109, 37);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(68, 13);
      this.label2.TabIndex = 61;
      this.label2.Text = "Customer ID:";
      // 
      // stStatusMsg
      // 
      this.stStatusMsg.BackColor = System.Drawing.Color.Transparent;
      this.stStatusMsg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.stStatusMsg.Location = new System.Drawing.Point(14, 331);
      this.stStatusMsg.Name = "stStatusMsg";
      this.stStatusMsg.Size = new System.Drawing.Size(474, 12);
      this.stStatusMsg.TabIndex = 63;
      this.stStatusMsg.Text = "Verifying...";
      this.stStatusMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // pbStatusProgress
      // 
      this.pbStatusProgress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.pbStatusProgress.Location = new System.Drawing.Point(12, 346);
      this.pbStatusProgress.Name = "pbStatusProgress";
      this.pbStatusProgress.Size = new System.Drawing.Size(498, 12);
      this.pbStatusProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
      this.pbStatusProgress.TabIndex = 62;
      // 
      // stCreditInfo
      // 
      this.stCreditInfo.AutoSize = true;
      this.stCreditInfo.BackColor = System.Drawing.Color.Transparent;
      this.stCreditInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.stCreditInfo.Location = new System.Drawing.Point(110, 58);
      this.stCreditInfo.Name = "stCreditInfo";
      this.stCreditInfo.Size = new System.Drawing.Size(83, 13);
      this.stCreditInfo.TabIndex = 64;
      this.stCreditInfo.Text = "Available Credit:";
      this.stCreditInfo.Visible = false;
      // 
      // lkCreditDetail
      // 
      this.lkCreditDetail.AutoSize = true;
      this.lkCreditDetail.BackColor = System.Drawing.Color.Transparent;
      this.lkCreditDetail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lkCreditDetail.Location = new System.Drawing.Point(160, 366);
      this.lkCreditDetail.Name = "lkCreditDetail";
      this.lkCreditDetail.Size = new System.Drawing.Size(114, 13);
      this.lkCreditDetail.TabIndex = 65;
      this.lkCreditDetail.TabStop = true;
      this.lkCreditDetail.Text = "Get Credit Detail Info...";
      this.lkCreditDetail.Visible = false;
      this.lkCreditDetail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCreditDetail_LinkClicked);
      // 
      // AdvancedConfigurationForm
      // 
      this.ClientSize = new System.Drawing.Size(526, 398);
      this.Controls.Add(this.lkCreditDetail);
      this.Controls.Add(this.stCreditInfo);
      this.Controls.Add(this.stStatusMsg);
      this.Controls.Add(this.pbStatusProgress);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.edProxyPassword);
      this.Controls.Add(this.stProxyPassword);
      this.Controls.Add(this.edProxyUser);
      this.Controls.Add(this.stProxyUser);
      this.Controls.Add(this.stProxy1);
      this.Controls.Add(this.edProxy);
      this.Controls.Add(this.stProxy);
      this.Controls.Add(this.chkProxy);
      this.Controls.Add(this.edLicense);
      this.Controls.Add(this.stLicense);
      this.Controls.Add(this.cmdHelp);
      this.Controls.Add(this.stThreads1);
      this.Controls.Add(this.stThreads);
      this.Controls.Add(this.edThreads);
      this.Controls.Add(this.chkAbortOnFailure);
      this.Controls.Add(this.stTransactionSize1);
      this.Controls.Add(this.stTransactionSize);
      this.Controls.Add(this.edTransactionSize);
      this.Controls.Add(this.chkCompressed);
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
      this.MinimizeBox = false;
      this.Name = "AdvancedConfigurationForm";
      this.Text = "Advanced Configuration ";
      this.Activated += new System.EventHandler(this.AdvancedConfigurationForm_Activated);
      ((System.ComponentModel.ISupportInitialize)(this.edThreads)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edTransactionSize)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edRetries)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edTimeOut)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
    #region Constructor

    //--------------------------------------------------------------------------------------------------------------------
    //--------------------------------------------------------------------------------------------------------------------
    public AdvancedConfigurationForm(ref PropertySettings settings_, PropertyData data_)
    {
      Data = data_;
      settings = settings_;

      // Snapshot taken straight from the incoming settings, before any control exists, so it
      // reflects the state as it was when the dialog opened.
      RestoreLicString     = settings_.License;
      RestoreProxyChecked  = settings.WSProxy;
      RestoreProxyUrl      = settings.WSProxyUrl;
      RestoreProxyUser     = settings.WSProxyUser;
      RestoreProxyPassword = settings.WSProxyPassword;
      RestoreOptsUseCredits= settings.OptsUseCredits;
      
      // InitializeControls dereferences the controls, so it must run after InitializeComponent has
      // created them.
      InitializeComponent();
      InitializeControls();
    }
   
    //--------------------------------------------------------------------------------------------------------------------
    //--------------------------------------------------------------------------------------------------------------------
    private void InitializeControls()
    {
      edLicense.Text             = settings.License;
      chkProxy.Checked           = settings.WSProxy;  
      edProxy.Text               = settings.WSProxyUrl;    
      edProxyUser.Text           = settings.WSProxyUser;  
      edProxyPassword.Text       = settings.WSProxyPassword;  
      chkCompressed.Checked      = settings.WSCompression;  
      // Assigning Value outside a NumericUpDown's Minimum and Maximum throws
      // ArgumentOutOfRangeException. A stored thread count of 0 or 11, or a timeout of 400, would
      // fail here.
      edThreads.Value            = settings.WSTransmissionThreads;
      edTransactionSize.Value    = settings.WSRecordsPerTransmission;
      edTimeOut.Value            = settings.WSTimeOut;
      edRetries.Value            = settings.WSRetries;    
      chkAbortOnFailure.Checked  = settings.WSAbortOnFailure;  

       // Index 1 of a NumericUpDown's Controls is its edit box, which the cast depends on.
       // Validating is now hooked on both the spin control and its inner box, so the same check
       // can run for each.
       tbThreads = (TextBox)edThreads.Controls[1];
       tbThreads.TextChanged += edThreads_TextChanged;
       tbThreads.Validating  += edThreads_Validating;

       tbTransactionSize = (TextBox)edTransactionSize.Controls[1];
       tbTransactionSize.TextChanged += edTransactionSize_TextChanged;
       tbTransactionSize.Validating  += edTransactionSize_Validating;

       tbTimeOut = (TextBox)edTimeOut.Controls[1];
       tbTimeOut.TextChanged += edTimeOut_TextChanged;
       tbTimeOut.Validating  += edTimeOut_Validating;

       tbRetries = (TextBox)edRetries.Controls[1];
       tbRetries.TextChanged += edRetries_TextChanged;
       tbRetries.Validating  += edRetries_Validating;

      // Seeds the Last* strings from the values just loaded, so validation has a number even if
      // the user never types.
      LastThreads        = edThreads.Text;
      LastTransactionSize= edTransactionSize.Text;
      LastTimeout        = edTimeOut.Text;
      LastRetries        = edRetries.Text;

      // Hides the status line and resets the progress bar to 0 until a test starts.
      DisplayStatus("", 0, false);
      // Null arguments make edLicense_Leave fill the customer id box and clear TestedOK without
      // running VerifyLicense. This keeps balloons from appearing when the dialog opens.
      edLicense_Leave(null, null);
      // Brings the proxy boxes' Enabled state into line with the loaded checkbox.
      chkProxy_Click(null, null);

      ShowCreditIfAvailable();
    }
    //--------------------------------------------------------------------------------------------------------------------


    //--------------------------------------------------------------------------------------------------------------------
    //--------------------------------------------------------------------------------------------------------------------
    private void DisplayStatus(string msg, int progress_, bool show)
    {
      // A message ending in "- Failed." (the suffix TestTransaction appends) is treated as an
      // error. It is shown in red, and the progress bar is hidden even when show is true.
      bool bError = false;

      if (string.IsNullOrEmpty(msg) == false)
        if (msg.EndsWith("- Failed."))
        {
          bError = true;
        }
                
      stStatusMsg.Visible = show;
      pbStatusProgress.Visible = show;

      stStatusMsg.Text = msg;
      stStatusMsg.ForeColor = System.Drawing.Color.Black;
      stStatusMsg.BackColor = System.Drawing.Color.Transparent;

      if (bError)
      {
        stStatusMsg.ForeColor = System.Drawing.Color.Red;
        pbStatusProgress.Visible = false;
      }
      // Update forces an immediate repaint, because the test chain runs entirely inside one click
      // handler and the label would otherwise not redraw until it returns.
      stStatusMsg.Update();

      // Value is set even while the bar is hidden. Callers pass 0 to 100, the ProgressBar's
      // default range; values outside it throw.
      pbStatusProgress.Value = progress_;
      pbStatusProgress.Update();
    }
    //--------------------------------------------------------------------------------------------------------------------


    //--------------------------------------------------------------------------------------------------------------------
    //--------------------------------------------------------------------------------------------------------------------
    private bool IsProxyValid()
    {
      string saError = string.Empty;

      // Returns true without checking when the proxy box is unchecked. Otherwise
      // PropertyService.VerifyProxy checks the unsaved text box values, not the stored proxy
      // fields.
      if(chkProxy.Checked == true)
        if(!PropertyService.VerifyProxy(settings, edProxy.Text, edProxyUser.Text, edProxyPassword.Text, out saError))
        {
          edProxy.Focus();
          SetBalloolAlign(QuadeVik.MDBalloonTip.eBalloonAlignment.BottomLeft);
          // A proxy failure leaves the bar at 65, the proxy step's position, and shows the
          // returned error text in both the status line and the balloon.
          DisplayStatus (saError + ": " + GetLocalizedString("advProgress3f"), 65, true);
          ShowBalloon(edProxy, GetLocalizedString("advInvalidProxyURL"), saError);	
          return false;
        }
      return true;
    }
    //--------------------------------------------------------------------------------------------------------------------


    //--------------------------------------------------------------------------------------------------------------------
    //--------------------------------------------------------------------------------------------------------------------
    private bool VerifyLicense(ref int customerId, out DateTime expiration)
    {
      // detail defaults to the generic invalid-license text, which only the LicenseMissing branch
      // leaves in place.
      String message = null, detail = GetLocalizedString("advInvalidLicense");
      expiration = new DateTime();

      // TestLicense runs before the empty-text check, so customerId and expiration always come
      // from it. The checks below take the first match: empty text, LicenseMissing,
      // LicenseExpired, then customerId 0. For example, a non-empty expired key reports expiry
      // even when its customer id is 0.
      PropertySettings.eLicenseTest test = settings.TestLicense(edLicense.Text, out expiration, out customerId);

      if (edLicense.Text == "")
	      {
		      message = GetLocalizedString("advMissingLicense1");
		      detail = GetLocalizedString("advMissingLicense2");		      
	      }
      else if(test == PropertySettings.eLicenseTest.LicenseMissing)
	      {
	        message = (GetLocalizedString("advInvalidLicense2"));
	      }
      else if(test == PropertySettings.eLicenseTest.LicenseExpired)
	      {
		      message = GetLocalizedString("advExpiredLicense1");
		      detail = GetLocalizedString("advExpiredLicense2");
	      }
      else if(customerId == 0)

	      {
	        message = GetLocalizedString("advMissingCustomerId1");
 	      detail = GetLocalizedString("advMissingCustomerId2");
	      }

      // Refreshes the credit display whichever way the check goes, before the early return below.
      ShowCreditIfAvailable();

      if(message != null)
	      {
          DisplayStatus(GetLocalizedString("advProgress1f"), 33, true);
	        edLicense.Focus();
          SetBalloolAlign(QuadeVik.MDBalloonTip.eBalloonAlignment.BottomLeft);
	        ShowBalloon(edLicense, detail, message);
          return false;	
	      }

       // The key is written into the shared settings as soon as it passes. From here on, only
       // RestoreSettings undoes it.
       settings.License = edLicense.Text;
       ShowCreditIfAvailable();
      return true;	
  }

    //--------------------------------------------------------------------------------------------------------------------
    //--------------------------------------------------------------------------------------------------------------------
    private void edLicense_Leave(object sender_, EventArgs e_)
    {
      int customerId;
      // The box is blanked when the lookup yields 0, so an unrecognised key leaves no stale id
      // from an earlier key.
      settings.GetCustomerId(edLicense.Text, out customerId);   //fill customer id

      if (customerId != 0)
	      edCustomerId.Text = customerId.ToString();
      else
        edCustomerId.Text = "";

      TestedOK =false;

      // Only a real focus-leave event, with both arguments non-null, runs the full verification
      // and its balloons.
      if (sender_ != null && e_ != null)
        VerifyLicense (ref customerId, out LicExpiration);
    }
    //--------------------------------------------------------------------------------------------------------------------
    //--------------------------------------------------------------------------------------------------------------------
    private void ShowCreditIfAvailable()
    {
      // Visibility follows OptsUseCredits. The text shows a count only when LicenseCreditInfo is
      // all digits: "250" becomes "Available Credits:  250", while "" or "n/a" gets the
      // credit-issue message.
      lkCreditDetail.Visible = settings.OptsUseCredits;
      stCreditInfo.Visible   = settings.OptsUseCredits;

      if (Regex.IsMatch(settings.LicenseCreditInfo, @"^\d+$"))
        stCreditInfo.Text = string.Format("Available Credits:  {0}", settings.LicenseCreditInfo);
      else
        stCreditInfo.Text = "You have credit issue, click on \"Get Credit Detailed\" link below.";

      lkCreditDetail.Visible = settings.OptsUseCredits;
      stCreditInfo.Visible   = settings.OptsUseCredits;    
    }

    //--------------------------------------------------------------------------------------------------------------------
    //--------------------------------------------------------------------------------------------------------------------
    private void RestoreSettings()
    {
      // Writes back the six snapshot values. Control edits to other fields never reached settings
      // unless OK had already committed them.
      settings.OptsUseCredits   = RestoreOptsUseCredits;
      settings.License          = RestoreLicString;
      settings.WSProxy          = RestoreProxyChecked;
      settings.WSProxyUrl       = RestoreProxyUrl;
      settings.WSProxyUser      = RestoreProxyUser;
      settings.WSProxyPassword  = RestoreProxyPassword;
    }

    #endregion

    //--------------------------------------------------------------------------------------------------------------------
    #region Button Events
    private void cmdOk_Click(object sender, EventArgs e)
    {
      int customerId=0;

      // A test that passed earlier (TestedOK) lets OK commit directly. Any license edit or new
      // test clears the flag, forcing this chain to run again.
      if (!TestedOK)
      {
        DisplayStatus(GetLocalizedString("advProgress1"), 33, true);

        // VerifyLicense has already shown its own balloon and status, so a failure simply stops
        // here.
        if (!VerifyLicense(ref customerId, out LicExpiration))
          return;

        settings.License = edLicense.Text;
        //--------------------------------------------------------------
        DisplayStatus(GetLocalizedString("advProgress2"), 40, true);
        
        // The returned success flag is checked here as well; VerifyLicense only rejected a
        // customer id of 0.
        if (!settings.GetCustomerId(edLicense.Text, out customerId))
          {
            DisplayStatus (GetLocalizedString("advProgress2f"), 40, true);
		        edLicense.Focus();
            SetBalloolAlign(QuadeVik.MDBalloonTip.eBalloonAlignment.BottomRight);
		        ShowBalloon(edLicense, GetLocalizedString("advInvalidLicense"), GetLocalizedString("advInvalidLicense2"));	
            return ;
	        }

        // Progress positions mark the steps: 33 license, 40 customer id, 65 proxy, 75 service.
        if(chkProxy.Checked == true)
        {  
          DisplayStatus(GetLocalizedString("advProgress3"), 65, true);
          
          if(!IsProxyValid())
	          return ;
        }

        //--------------------------------------------------------------
        DisplayStatus(GetLocalizedString("advProgress4"), 75, true);

        // A failed service call rolls settings back to the snapshot. The balloon embeds
        // stStatusMsg.Text, which TestTransaction has just set to the failure message.
        if (!VerifyService())
        {
          RestoreSettings();
          cmdOk.Focus();
          SetBalloolAlign(QuadeVik.MDBalloonTip.eBalloonAlignment.BottomRight);
          ShowBalloon(cmdOk, GetLocalizedString("advWebServiceError"), string.Format(GetLocalizedString("advWebServiceError1"), stStatusMsg.Text));
          return;
        }
      }
      
      // The commit step, reached either after the full chain or after an earlier successful test.
      // Every option is taken from the controls.
      settings.License  = edLicense.Text;
           
      settings.WSProxy = chkProxy.Checked;  
      settings.WSProxyUrl = edProxy.Text;    
      settings.WSProxyUser = edProxyUser.Text;  
      settings.WSProxyPassword = edProxyPassword.Text;  

      settings.WSCompression  = chkCompressed.Checked;          
      settings.WSTransmissionThreads = (int)edThreads.Value;
      settings.WSRecordsPerTransmission = (int)edTransactionSize.Value;
      settings.WSTimeOut  = (int)edTimeOut.Value;                 
      settings.WSRetries  = (int)edRetries.Value;               
     
      settings.WSAbortOnFailure  = chkAbortOnFailure.Checked ; 
     
      // Setting DialogResult on a modally shown form closes it.
      DialogResult = DialogResult.OK;
    }
    //--------------------------------------------------------------------------------------------------------------------
  
    //--------------------------------------------------------------------------------------------------------------------
    //--------------------------------------------------------------------------------------------------------------------
    private void cmdTest_Click(object sender, EventArgs e)
    {
      int customerId=0;
      // Cleared first, so a failing test also makes a later OK retest. VerifyService sets it back
      // to true on success.
      TestedOK = false;
      
      DisplayStatus(GetLocalizedString("advProgress1"), 33, true);   
      if (!VerifyLicense(ref customerId, out LicExpiration))
	      return;

      // Unlike OK, a failed test does not call RestoreSettings, so the license key accepted here
      // stays in the shared settings.
      settings.License = edLicense.Text;
      
      //--------------------------------------------------------------
      DisplayStatus(GetLocalizedString("advProgress2"), 40, true);
        
      if (!settings.GetCustomerId(edLicense.Text, out customerId))
	      {
          DisplayStatus (GetLocalizedString("advProgress2f"), 40, true);
		      edLicense.Focus();
          SetBalloolAlign(QuadeVik.MDBalloonTip.eBalloonAlignment.BottomRight);
		      ShowBalloon(edLicense, GetLocalizedString("advInvalidLicense"), GetLocalizedString("advInvalidLicense2"));
          return ;	
	      }


      if(chkProxy.Checked == true)
    	  {  
        DisplayStatus(GetLocalizedString("advProgress3"), 65, true);
          
        if(!IsProxyValid())
	        return ;

      }

      //--------------------------------------------------------------
      DisplayStatus(GetLocalizedString("advProgress4"), 75, true);

      // On failure, TestTransaction has already put the red "- Failed." message in the status
      // line.
      if (!VerifyService())
      {
          return;
      }
       
      // Reaching 100 means every step passed and the result dialog has already been shown and
      // closed.
      DisplayStatus(GetLocalizedString("advProgress5"), 100, true);
    }
    //--------------------------------------------------------------------------------------------------------------------

    //--------------------------------------------------------------------------------------------------------------------
    //--------------------------------------------------------------------------------------------------------------------
    private void cmdCancel_Click(object sender, EventArgs e)
    {
      // Undoes license and proxy values written into settings during tests before closing with
      // Cancel.
      RestoreSettings();

      DialogResult = DialogResult.Cancel;
    }
    //--------------------------------------------------------------------------------------------------------------------
    #endregion
    //--------------------------------------------------------------------------------------------------------------------
    #region Control Events
    //--------------------------------------------------------------------------------------------------------------------
    private void edThreads_TextChanged(object sender_, System.EventArgs e_)
    {
      // Records text only while edThreads reports focus, so values set in code while it is
      // unfocused do not overwrite the last typed entry.
      if (edThreads.Focused)
        LastThreads = tbThreads.Text;
    }
    //--------------------------------------------------------------------------------------------------------------------
    //--------------------------------------------------------------------------------------------------------------------
    private void edThreads_Validating(object sender_, System.ComponentModel.CancelEventArgs e_)
    {
      int value = 0;
      // Unparsable text leaves value at 0. For example, "abc" becomes 0, which is below the
      // minimum of 1, so it is rejected.
      int.TryParse(LastThreads, out value);
      
      // The check is skipped while cmdCancel reports focus. Cancelling e_ keeps focus in the spin
      // box, and the balloon quotes the range, here 1 to 10.
      if (cmdCancel.Focused == false)
        if (value > edThreads.Maximum || value < edThreads.Minimum)
        {
        	tbThreads.Text = LastThreads;
        	e_.Cancel = true;
          ShowBalloon(edThreads, GetLocalizedString("advInvalidTransCount2"), string.Format (GetLocalizedString("advInvalidTransCount1"), edThreads.Minimum, edThreads.Maximum));
        }
    }
    
    //--------------------------------------------------------------------------------------------------------------------    
    //--------------------------------------------------------------------------------------------------------------------
    private void edTransactionSize_TextChanged(object sender_, System.EventArgs e_)
    {
      if (edTransactionSize.Focused)
       LastTransactionSize = tbTransactionSize.Text;
    }
    //--------------------------------------------------------------------------------------------------------------------
    //--------------------------------------------------------------------------------------------------------------------
    private void edTransactionSize_Validating(object sender_, System.ComponentModel.CancelEventArgs e_)
    {
      int value = 0;
      // Range here is 1 to 100. "150" and an empty entry (parsed as 0) are both rejected.
      int.TryParse(LastTransactionSize, out value);

      if (cmdCancel.Focused == false)
        if (value > edTransactionSize.Maximum || value < edTransactionSize.Minimum)
        {
          tbTransactionSize.Text = LastTransactionSize;
          e_.Cancel = true;
          ShowBalloon(edTransactionSize, GetLocalizedString("advInvalidTransSize2"), string.Format(GetLocalizedString("advInvalidTransSize1"), edTransactionSize.Minimum, edTransactionSize.Maximum));
      }
    }
    //--------------------------------------------------------------------------------------------------------------------
        
   //--------------------------------------------------------------------------------------------------------------------
    //--------------------------------------------------------------------------------------------------------------------
    private void edTimeOut_TextChanged(object sender_, System.EventArgs e_)
    {
      if (edTimeOut.Focused)
        LastTimeout = tbTimeOut.Text;
    }
    //--------------------------------------------------------------------------------------------------------------------
    //--------------------------------------------------------------------------------------------------------------------
    private void edTimeOut_Validating(object sender_, System.ComponentModel.CancelEventArgs e_)
    {
      int value = 0;
      // Range here is 1 to 360. "400" is rejected, and so is "0".
      int.TryParse(LastTimeout, out value);

      if (cmdCancel.Focused == false)
        if (value > edTimeOut.Maximum || value < edTimeOut.Minimum)
        {
          tbTimeOut.Text = LastTimeout;
          e_.Cancel = true;
          ShowBalloon(edTimeOut, GetLocalizedString("advInvalidTimeout2"), string.Format(GetLocalizedString("advInvalidTimeout1"), edTimeOut.Minimum, edTimeOut.Maximum));
        }
    }
    //--------------------------------------------------------------------------------------------------------------------

    //--------------------------------------------------------------------------------------------------------------------
    //--------------------------------------------------------------------------------------------------------------------
    private void edRetries_TextChanged(object sender_, System.EventArgs e_)
    {
      if (edRetries.Focused)
        LastRetries = tbRetries.Text;
    }
    //--------------------------------------------------------------------------------------------------------------------
    //--------------------------------------------------------------------------------------------------------------------
    private void edRetries_Validating(object sender_, System.ComponentModel.CancelEventArgs e_)
    {
      int value = 0;
      // The minimum here is 0, so unparsable text such as "abc", which parses as 0, passes, while
      // "11" is rejected.
      int.TryParse(LastRetries, out value);

      if (cmdCancel.Focused == false)

        if (value > edRetries.Maximum || value < edRetries.Minimum)
        {
          tbRetries.Text = LastRetries;
          e_.Cancel = true;
          ShowBalloon(edRetries, GetLocalizedString("advInvalidRetries2"), string.Format(GetLocalizedString("advInvalidRetries1"), edRetries.Minimum, edRetries.Maximum));
        }
    }
    //--------------------------------------------------------------------------------------------------------------------
    //--------------------------------------------------------------------------------------------------------------------
    private void lkCreditDetail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // Opens the credit-info address with the shell's default handler. Any exception is
      // swallowed, so a failure leaves the click with no visible effect.
      try
      {
        System.Diagnostics.Process.Start(MDHelpUrlsLoc.NorviraCreditInfoHtm);
      }
      catch
      {}
    }
    //--------------------------------------------------------------------------------------------------------------------
    
    //--------------------------------------------------------------------------------------------------------------------
    //--------------------------------------------------------------------------------------------------------------------
    private void chkProxy_Click(object sender, EventArgs e)
    {
      // Proxy fields are editable only while the box is checked. Their text is still saved on OK
      // either way.
      edProxy.Enabled    = chkProxy.Checked;   
      edProxyUser.Enabled   = chkProxy.Checked;   
      edProxyPassword.Enabled= chkProxy.Checked; 
    }
    //--------------------------------------------------------------------------------------------------------------------

    //--------------------------------------------------------------------------------------------------------------------
    //--------------------------------------------------------------------------------------------------------------------
    private void cmdHelp_Click(object sender, EventArgs e)
    {
      // Same kind of shell launch as the credit link, but without a try, so a failure propagates
      // out of the click handler.
      System.Diagnostics.Process.Start(MDHelpUrlsLoc.PropertyAdvancedConfigurationHtm);
    }
    //--------------------------------------------------------------------------------------------------------------------
    //--------------------------------------------------------------------------------------------------------------------
    private void AdvancedConfigurationForm_Activated(object sender, EventArgs e)
    {
      // Only an error tied to "edLicense" produces a balloon. Error is cleared on every
      // activation, so each pending error is shown at most once, and errors for other controls are
      // dropped.
      if (Error != null && Error.Control == "edLicense")
      {
        edLicense.Focus();
        ShowBalloon(edLicense, Error.ShortMessage, Error.LongMessage);
      }
      Error = null;
    }
    //--------------------------------------------------------------------------------------------------------------------
    #endregion
    //--------------------------------------------------------------------------------------------------------------------
    #region Internal Functions
    //--------------------------------------------------------------------------------------------------------------------
    public bool VerifyService()
    {
      WebServiceTestForm.ConfigurationTest test = new WebServiceTestForm.ConfigurationTest();

      // The service is built from the unsaved control values, not the stored WS fields. Thread
      // count and abort-on-failure are not passed in.
      bool   usingProxy         = chkProxy.Checked;
      string proxyPath          = edProxy.Text;
      string proxyUser          = edProxyUser.Text;
      string proxyPass          = edProxyPassword.Text;

      Int32 recordsPerTransaction = (int)edTransactionSize.Value;
      bool  useCompression        = chkCompressed.Checked;
      int   timeout               = (int)edTimeOut.Value; 
      int   retries               = (int)edRetries.Value; 
           
      var webService = new PropertyService (settings, usingProxy, proxyPath, proxyUser, proxyPass, useCompression, recordsPerTransaction, timeout, retries);

      string result, version;
      // TestedOK records the outcome directly, so a failure here also clears any earlier pass.
      TestedOK = TestTransaction(webService, out result, out version);

      if(TestedOK)
      {
        test.Property = result; 
        test.PropertyVersion = version; 
        WebServiceTestForm dialog = new WebServiceTestForm(test, settings);
        dialog.StartPosition = FormStartPosition.CenterParent;
        // The result dialog is shown modally while this form is hidden, and the form reappears
        // once it closes.
        Hide();
        dialog.ShowDialog(this);
        Show();
      }
      return TestedOK;

    }   

    //--------------------------------------------------------------------------------------------------------------------
    //--------------------------------------------------------------------------------------------------------------------
    private bool TestTransaction(PropertyService webService, out string result_, out string version_)
    {
      bool testFailed    = false;
      string errorString = "";
      double duration    = 0.00;

      result_  = version_  = "";
      
      try
      {
        int i;
        // The loop runs from 0 through Retries inclusive, giving Retries + 1 attempts. With 3
        // retries and success on the third attempt, i is 2 and the result reads "Success (2
        // retries, ... sec)".
        for (i = 0; i <= edRetries.Value; i++)
          {
            try
            {
              DateTime transactionStarted = DateTime.Now;
              // A returned non-empty string is a service-reported error. It breaks the loop like a
              // success, so it is not retried.
              errorString = webService.SubmitPropertyTest();
              // Duration covers only the attempt that returned, not earlier failed ones.
              duration = (DateTime.Now - transactionStarted).TotalSeconds;
              testFailed = false;
              break;
            }
            catch(Exception e)
            {
              // Each thrown attempt overwrites result_, so after every attempt fails it holds the
              // last exception's message.
              result_ = e.Message;
              testFailed = true;
            }
          }
          
        // i stays within Retries only when the loop broke. If every attempt threw, i ends at
        // Retries + 1 and the testFailed flag from the last catch decides.
        if(i <= edRetries.Value && errorString == "")
          {
            result_  = string.Format("Success ({0} retries, {1} sec)", i, duration);
            version_ = webService.GetVersion();
          }
          else if (errorString != "")
          {
            // Service errors are reported as code and description, for example "code:
            // description", and count as failure.
            result_ = string.Format("{0}: {1}", errorString, webService.GetLastFaultDescription(errorString)); 
            testFailed = true;
          }
        }
        catch (Exception e)
        {
          // Covers exceptions from GetVersion or GetLastFaultDescription, which sit outside the
          // per-attempt catch.
          result_   = e.Message;    
          testFailed = true;
        }        
        if (testFailed == true)
          {
            // The "- Failed." suffix makes DisplayStatus show the text in red and hide the bar.
            DisplayStatus(result_+ " - Failed.", 50, true);
            return false;
          }    
        return true;
    }
    //--------------------------------------------------------------------------------------------------------------------

    //--------------------------------------------------------------------------------------------------------------------
    //--------------------------------------------------------------------------------------------------------------------
    public void SetError(MDSSISDataStore.ErrorInfo error_)
    {
      // Only stores the error. It appears when AdvancedConfigurationForm_Activated next runs, so
      // it should be set before the form is shown.
      Error = error_;
    }
    //--------------------------------------------------------------------------------------------------------------------

    //--------------------------------------------------------------------------------------------------------------------
    #endregion
    //--------------------------------------------------------------------------------------------------------------------
  }
}
//======================================================================================================================
//======================================================================================================================
