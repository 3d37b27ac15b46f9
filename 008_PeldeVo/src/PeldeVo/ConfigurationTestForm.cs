/*
 * Shows a fixed-size, read-only dialog that reports the results of a configuration test. The
 * caller fills a ConfigurationTest with customer, license-expiration and profiler-object values
 * and passes it to the constructor. The constructor stores it, builds the controls, and then
 * copies the values into text boxes. Component version and build number come from attributes on
 * the executing assembly, not from the test object. Close returns OK from the dialog, and Help
 * opens a help URL and ignores any failure.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

//----------------------------------------------------------------------------------------------

namespace PeldeVo
{
  //--------------------------------------------------------------------

  public class ConfigurationTestForm: QuadeVik.MDSSISForm
  {
    //------------------------------------------------------------------
    public class ConfigurationTest
    {
      public string                                           CustomerID           = "";
      /// <summary>
      /// Left at default(DateTime), whose year is 1, InitializeControls shows a localized
      /// non-expiring text instead of a date.
      /// </summary>
      public DateTime                                         LicenseExpiration    = new DateTime();

      /// <summary>
      /// Any value other than exactly "No error.", including the empty default, colors the
      /// initialization box red.
      /// </summary>
      public string                                           ObjInitialization    = "";
      public string                                           ObjDatabaseDate      = "";
      public string                                           ObjBuildNo           = "";
    }

    //------------------------------------------------------------------

    private   System.ComponentModel.IContainer                components           = null;
    private   System.Windows.Forms.TextBox                    edBuildNo;
    private   System.Windows.Forms.Label                      stBuildNo;
    private   System.Windows.Forms.TextBox                    edVersion;
    private   System.Windows.Forms.Label                      stVersion;
    private   System.Windows.Forms.TextBox                    edLicenseExpiration;
    private   System.Windows.Forms.Label                      stLicenseExpiration;
    private   System.Windows.Forms.TextBox                    edCustomerID;
    private   System.Windows.Forms.Label                      stCustomerID;
    private   System.Windows.Forms.TextBox                    edObjInitialization;
    private   System.Windows.Forms.Label                      stObjInitialization;
    private   System.Windows.Forms.Button                     cmdOk;
    private   System.Windows.Forms.Button                     cmdHelp;
    private   System.Windows.Forms.GroupBox                   gbProfilerObject;
    private   System.Windows.Forms.TextBox                    edObjBuildNo;
    private   System.Windows.Forms.Label                      stObjBuildNo;
    private   System.Windows.Forms.TextBox                    edObjDatabaseDate;
    private   System.Windows.Forms.Label                      stObjDatabaseDate;
    private   System.Windows.Forms.GroupBox                   gbComponentInfo;

    /// <summary>
    /// Assigned in the constructor before the controls are filled; InitializeControls dereferences
    /// it, so a null argument throws there.
    /// </summary>
    private   ConfigurationTest                               ConfigTest;

    //-----------------------------------------------------------------------------

    protected   override    void Dispose(bool disposing)
    {
      // Designer components are released only on explicit disposal, not when disposing is false on
      // the finalizer path.
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    //------------------------------------------------------------------
    private   void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager   resources  = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationTestForm));
      this.edBuildNo = new System.Windows.Forms.TextBox();
      this.stBuildNo = new System.Windows.Forms.Label();
      this.edVersion = new System.Windows.Forms.TextBox();
      this.stVersion = new System.Windows.Forms.Label();
      this.edLicenseExpiration = new System.Windows.Forms.TextBox();
      this.stLicenseExpiration = new System.Windows.Forms.Label();
      this.edCustomerID = new System.Windows.Forms.TextBox();
      this.stCustomerID = new System.Windows.Forms.Label();
      this.edObjInitialization = new System.Windows.Forms.TextBox();
      this.stObjInitialization = new System.Windows.Forms.Label();
      this.cmdOk = new System.Windows.Forms.Button();
      this.cmdHelp = new System.Windows.Forms.Button();
      this.gbProfilerObject = new System.Windows.Forms.GroupBox();
      this.edObjBuildNo = new System.Windows.Forms.TextBox();
      this.stObjBuildNo = new System.Windows.Forms.Label();
      this.edObjDatabaseDate = new System.Windows.Forms.TextBox();
      this.stObjDatabaseDate = new System.Windows.Forms.Label();
      this.gbComponentInfo = new System.Windows.Forms.GroupBox();
      this.gbProfilerObject.SuspendLayout();
      this.gbComponentInfo.SuspendLayout();
      this.SuspendLayout();
      // 
      // edBuildNo
      // 
      this.edBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.edBuildNo.Location = new System.Drawing.Point(410, 45);
      this.edBuildNo.Name = "edBuildNo";
      this.edBuildNo.ReadOnly = true;
      this.edBuildNo.Size = new System.Drawing.Size(100, 20);
      this.edBuildNo.TabIndex = 7;
      // 
      // stBuildNo
      // 
      this.stBuildNo.BackColor = System.Drawing.Color.Transparent;
      this.stBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.stBuildNo.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stBuildNo.Location = new System.Drawing.Point(283, 45);
      this.stBuildNo.Name = "stBuildNo";
      this.stBuildNo.Size = new System.Drawing.Size(121, 20);
      this.stBuildNo.TabIndex = 6;
      this.stBuildNo.Text = "Build Number:";
      this.stBuildNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // edVersion
      // 
      this.edVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.edVersion.Location = new System.Drawing.Point(177, 45);
      this.edVersion.Name = "edVersion";
      this.edVersion.ReadOnly = true;
      this.edVersion.Size = new System.Drawing.Size(100, 20);
      this.edVersion.TabIndex = 3;
      // 
      // stVersion
      // 
      this.stVersion.BackColor = System.Drawing.Color.Transparent;
      this.stVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.stVersion.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stVersion.Location = new System.Drawing.Point(50, 45);
      this.stVersion.Name = "stVersion";
      this.stVersion.Size = new System.Drawing.Size(121, 20);
      this.stVersion.TabIndex = 2;
      this.stVersion.Text = "Component Version:";
      this.stVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // edLicenseExpiration
      // 
      this.edLicenseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.edLicenseExpiration.Location = new System.Drawing.Point(410, 22);
      this.edLicenseExpiration.Name = "edLicenseExpiration";
      this.edLicenseExpiration.ReadOnly = true;
      this.edLicenseExpiration.Size = new System.Drawing.Size(100, 20);
      this.edLicenseExpiration.TabIndex = 5;
      // 
      // stLicenseExpiration
      // 
      this.stLicenseExpiration.BackColor = System.Drawing.Color.Transparent;
      this.stLicenseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.stLicenseExpiration.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stLicenseExpiration.Location = new System.Drawing.Point(283, 22);
      this.stLicenseExpiration.Name = "stLicenseExpiration";
      this.stLicenseExpiration.Size = new System.Drawing.Size(121, 20);
      this.stLicenseExpiration.TabIndex = 4;
      this.stLicenseExpiration.Text = "License Key Expiration:";
      this.stLicenseExpiration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // edCustomerID
      // 
      this.edCustomerID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.edCustomerID.Location = new System.Drawing.Point(177, 19);
      this.edCustomerID.Name = "edCustomerID";
      this.edCustomerID.ReadOnly = true;
      this.edCustomerID.Size = new System.Drawing.Size(100, 20);
      this.edCustomerID.TabIndex = 1;
      // 
      // stCustomerID
      // 
      this.stCustomerID.BackColor = System.Drawing.Color.Transparent;
      this.stCustomerID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.stCustomerID.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stCustomerID.Location = new System.Drawing.Point(50, 19);
      this.stCustomerID.Name = "stCustomerID";
      this.stCustomerID.Size = new System.Drawing.Size(121, 20);
      this.stCustomerID.TabIndex = 0;
      this.stCustomerID.Text = "Customer ID:";
      this.stCustomerID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // edObjInitialization
      // 
      this.edObjInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.edObjInitialization.Location = new System.Drawing.Point(130, 19);
      this.edObjInitialization.Name = "edObjInitialization";
      this.edObjInitialization.ReadOnly = true;
      this.edObjInitialization.Size = new System.Drawing.Size(380, 20);
      this.edObjInitialization.TabIndex = 9;
      // 
      // stObjInitialization
      // 
      this.stObjInitialization.BackColor = System.Drawing.Color.Transparent;
      this.stObjInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.stObjInitialization.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stObjInitialization.Location = new System.Drawing.Point(6, 16);
      this.stObjInitialization.Name = "stObjInitialization";
      this.stObjInitialization.Size = new System.Drawing.Size(121, 20);
      this.stObjInitialization.TabIndex = 8;
      this.stObjInitialization.Text = "Initialization:";
      this.stObjInitialization.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // cmdOk
      // 
      this.cmdOk.Location = new System.Drawing.Point(382, 188);
      this.cmdOk.Name = "cmdOk";
      this.cmdOk.Size = new System.Drawing.Size(75, 23);
      this.cmdOk.TabIndex = 10;
      this.cmdOk.Text = "Close";
      this.cmdOk.UseVisualStyleBackColor = true;
      this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
      // 
      // cmdHelp
      // 
      this.cmdHelp.Location = new System.Drawing.Point(463, 188);
      this.cmdHelp.Name = "cmdHelp";
      this.cmdHelp.Size = new System.Drawing.Size(75, 23);
      this.cmdHelp.TabIndex = 11;
      this.cmdHelp.Text = "Help";
      this.cmdHelp.UseVisualStyleBackColor = true;
      this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
      // 
      // gbProfilerObject
      // 
      this.gbProfilerObject.BackColor = System.Drawing.Color.Transparent;
      this.gbProfilerObject.Controls.Add(this.edObjBuildNo);
      this.gbProfilerObject.Controls.Add(this.stObjBuildNo);
      this.gbProfilerObject.Controls.Add(this.stObjInitialization);
      this.gbProfilerObject.Controls.Add(this.edObjInitialization);
      this.gbProfilerObject.Controls.Add(this.edObjDatabaseDate);
      this.gbProfilerObject.Controls.Add(this.stObjDatabaseDate);
      this.gbProfilerObject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.gbProfilerObject.ForeColor = System.Drawing.Color.Blue;
      this.gbProfilerObject.Location = new System.Drawing.Point(10, 100);
      this.gbProfilerObject.Name = "gbProfilerObject";
      this.gbProfilerObject.Size = new System.Drawing.Size(528, 82);
      this.gbProfilerObject.TabIndex = 12;
      this.gbProfilerObject.TabStop = false;
      this.gbProfilerObject.Text = "Profiler Object";
      // 
      // edObjBuildNo
      // 
      this.edObjBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.edObjBuildNo.Location = new System.Drawing.Point(410, 44);
      this.edObjBuildNo.Name = "edObjBuildNo";
      this.edObjBuildNo.ReadOnly = true;
      this.edObjBuildNo.Size = new System.Drawing.Size(100, 20);
      this.edObjBuildNo.TabIndex = 7;
      // 
      // stObjBuildNo
      // 
      this.stObjBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.stObjBuildNo.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stObjBuildNo.Location = new System.Drawing.Point(268, 44);
      this.stObjBuildNo.Name = "stObjBuildNo";
      this.stObjBuildNo.Size = new System.Drawing.Size(136, 20);
      this.stObjBuildNo.TabIndex = 6;
      this.stObjBuildNo.Text = "Build Number:";
      this.stObjBuildNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // edObjDatabaseDate
      // 
      this.edObjDatabaseDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.edObjDatabaseDate.Location = new System.Drawing.Point(130, 45);
      this.edObjDatabaseDate.Name = "edObjDatabaseDate";
      this.edObjDatabaseDate.ReadOnly = true;
      this.edObjDatabaseDate.Size = new System.Drawing.Size(100, 20);
      this.edObjDatabaseDate.TabIndex = 3;
      // 
      // stObjDatabaseDate
      // 
      this.stObjDatabaseDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.stObjDatabaseDate.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stObjDatabaseDate.Location = new System.Drawing.Point(6, 45);
      this.stObjDatabaseDate.Name = "stObjDatabaseDate";
      this.stObjDatabaseDate.Size = new System.Drawing.Size(121, 20);
      this.stObjDatabaseDate.TabIndex = 2;
      this.stObjDatabaseDate.Text = "Database Date:";
      this.stObjDatabaseDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // gbComponentInfo
      // 
      this.gbComponentInfo.BackColor = System.Drawing.Color.Transparent;
      this.gbComponentInfo.Controls.Add(this.edLicenseExpiration);
      this.gbComponentInfo.Controls.Add(this.stLicenseExpiration);
      this.gbComponentInfo.Controls.Add(this.stVersion);
      this.gbComponentInfo.Controls.Add(this.edBuildNo);
      this.gbComponentInfo.Controls.Add(this.edCustomerID);
      this.gbComponentInfo.Controls.Add(this.stBuildNo);
      this.gbComponentInfo.Controls.Add(this.edVersion);
      this.gbComponentInfo.Controls.Add(this.stCustomerID);
      this.gbComponentInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.gbComponentInfo.ForeColor = System.Drawing.Color.Blue;
      this.gbComponentInfo.Location = new System.Drawing.Point(10, 10);
      this.gbComponentInfo.Name = "gbComponentInfo";
      this.gbComponentInfo.Size = new System.Drawing.Size(528, 84);
      this.gbComponentInfo.TabIndex = 13;
      this.gbComponentInfo.TabStop = false;
      this.gbComponentInfo.Text = "Profiler SSIS Component";
      // 
      // ConfigurationTestForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(548, 219);
      this.Controls.Add(this.gbProfilerObject);
      this.Controls.Add(this.cmdHelp);
      this.Controls.Add(this.cmdOk);
      this.Controls.Add(this.gbComponentInfo);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ConfigurationTestForm";
      this.ShowInTaskbar = false;
      this.Text = "Test Configuration Results";
      this.gbProfilerObject.ResumeLayout(false);
      this.gbProfilerObject.PerformLayout();
      this.gbComponentInfo.ResumeLayout(false);
      this.gbComponentInfo.PerformLayout();
      this.ResumeLayout(false);

    }

    //------------------------------------------------------------------
    public ConfigurationTestForm(ConfigurationTest configTest_)
    {
      // Stored first because InitializeControls, run two steps later, reads it.
      ConfigTest   = configTest_;

      InitializeComponent();

      // Must follow InitializeComponent, since it writes into the text boxes that method creates.
      InitializeControls();

      cmdOk.Focus(); 
    }

    //------------------------------------------------------------------
    private void InitializeControls()
    {
      // The cast result is dereferenced directly, so the executing assembly must carry an
      // AssemblyFileVersionAttribute.
      edVersion.Text          = ((System.Reflection.AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(System.Reflection.Assembly.GetExecutingAssembly(), typeof(System.Reflection.AssemblyFileVersionAttribute))).Version;
      // Takes the first AssemblyBuildNumber attribute; indexing [0] requires at least one to be
      // present on the assembly.
      edBuildNo.Text          = ((AssemblyBuildNumber)System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false)[0]).BuildNumber;

      //~~~

      if (ConfigTest.LicenseExpiration.Year == 1)
      {
        // Year 1 can only come from an unset DateTime, so a localized text is shown rather than a
        // meaningless first-of-year-1 date.
        edLicenseExpiration.Text = GetLocalizedString("tstNonExpiring"); 
      }
      else
      {
        // {0:d} uses the current culture's short date pattern.
        edLicenseExpiration.Text = string.Format("{0:d}", ConfigTest.LicenseExpiration);
      }

      //~~~

      edCustomerID.Text       = ConfigTest.CustomerID;
      edObjBuildNo.Text       = ConfigTest.ObjBuildNo;
      edObjDatabaseDate.Text  = ConfigTest.ObjDatabaseDate;
      edObjInitialization.Text= ConfigTest.ObjInitialization; 

      // string.Compare is case-sensitive here, so "no error." also turns the box red.
      if (string.Compare(ConfigTest.ObjInitialization, "No error.") != 0)
      {
        edObjInitialization.BackColor = System.Drawing.Color.Red;
      }
    } 
        
    //------------------------------------------------------------------
    void cmdOk_Click(object sender_, EventArgs e_)
    {
      // Setting DialogResult on a modally shown form closes it and makes ShowDialog return OK.
      DialogResult = System.Windows.Forms.DialogResult.OK; 
    }

    private void cmdHelp_Click(object sender, EventArgs e)
    {
      try
      {
        // Any exception from starting the help URL, such as no registered handler, is swallowed so
        // Help cannot crash the dialog.
        System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.ProfilerAdvancedConfigurationHtm);
      }
      catch
      {
      }
    }
  }

  //----------------------------------------------------------------------------------------------
}

//----------------------------------------------------------------------------------------------
