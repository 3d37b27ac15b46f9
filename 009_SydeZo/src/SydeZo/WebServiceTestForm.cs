/*
 * Shows a read-only results dialog with the running assembly's file version and build number, plus
 * the service response and version text carried in a ConfigurationTest object. The constructor
 * stores its arguments, builds the controls and then fills them, so the test fields must be set
 * before the form is created. Close returns OK, and Help opens a help page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuadeVik;

namespace SydeZo
{
  public class WebServiceTestForm : MDSSISForm
  {

    public class ConfigurationTest
    {
      /// <summary>
      /// Both fields start empty, so a test object that was never filled leaves the matching boxes
      /// blank.
      /// </summary>
      public string IPLocator = "";
      public string IPLocatorVersion = "";
      public ConfigurationTest()
      {
      }
    }

    private ConfigurationTest ConfigTest;
    private IPLocatorSettings Settings;
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.GroupBox gbIPlocator;
    private System.Windows.Forms.TextBox edNameParserVersion;
    private System.Windows.Forms.Label stNameParserVersion;
    private System.Windows.Forms.TextBox edIPLocator;
    private System.Windows.Forms.Label stNameParser;
    private System.Windows.Forms.GroupBox gbComponent;
    private System.Windows.Forms.TextBox edVersion;
    private System.Windows.Forms.Label stVersion;
    private System.Windows.Forms.TextBox edBuildNo;
    private System.Windows.Forms.Label stBuildNo;
    private System.Windows.Forms.Button cmdHelp;
    private System.Windows.Forms.Button cmdOk;

    public WebServiceTestForm(ConfigurationTest configTest_, IPLocatorSettings settings_)
    {
      ConfigTest = configTest_;
      Settings = settings_;

      // InitializeComponent must come before InitializeControls, which writes into the text boxes
      // it creates.
      InitializeComponent();
      InitializeControls();
    }

    private void InitializeControls()
    {
      // Setup Dataflow Component
      edVersion.Text = ((System.Reflection.AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(System.Reflection.Assembly.GetExecutingAssembly(), typeof(System.Reflection.AssemblyFileVersionAttribute))).Version;
      System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false);
      // Takes the first AssemblyBuildNumber attribute on the executing assembly; if there is none,
      // indexing element 0 throws inside the constructor.
      edBuildNo.Text = ((AssemblyBuildNumber)System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false)[0]).BuildNumber;
      edIPLocator.Text = ConfigTest.IPLocator;
      edNameParserVersion.Text = ConfigTest.IPLocatorVersion;
    }

    private void cmdOk_Click(object sender, EventArgs e)
    {
      // Setting DialogResult on a modally shown form closes it and returns OK to ShowDialog.
      this.DialogResult = DialogResult.OK;
    }

    private void cmdHelp_Click(object sender, EventArgs e)
    {
      System.Diagnostics.Process.Start(MDHelpUrlsLoc.IPLocatorAdvancedConfigurationHtm);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebServiceTestForm));
      this.gbIPlocator = new System.Windows.Forms.GroupBox();
      this.edNameParserVersion = new System.Windows.Forms.TextBox();
      this.stNameParserVersion = new System.Windows.Forms.Label();
      this.edIPLocator = new System.Windows.Forms.TextBox();
      this.stNameParser = new System.Windows.Forms.Label();
      this.gbComponent = new System.Windows.Forms.GroupBox();
      this.edVersion = new System.Windows.Forms.TextBox();
      this.stVersion = new System.Windows.Forms.Label();
      this.edBuildNo = new System.Windows.Forms.TextBox();
      this.stBuildNo = new System.Windows.Forms.Label();
      this.cmdHelp = new System.Windows.Forms.Button();
      this.cmdOk = new System.Windows.Forms.Button();
      this.gbIPlocator.SuspendLayout();
      this.gbComponent.SuspendLayout();
      this.SuspendLayout();
      // 
      // gbIPlocator
      // 
      this.gbIPlocator.BackColor = System.Drawing.Color.Transparent;
      this.gbIPlocator.Controls.Add(this.edNameParserVersion);
      this.gbIPlocator.Controls.Add(this.stNameParserVersion);
      this.gbIPlocator.Controls.Add(this.edIPLocator);
      this.gbIPlocator.Controls.Add(this.stNameParser);
      this.gbIPlocator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.gbIPlocator.ForeColor = System.Drawing.Color.Blue;
      this.gbIPlocator.Location = new System.Drawing.Point(12, 67);
      this.gbIPlocator.Name = "gbIPlocator";
      this.gbIPlocator.Size = new System.Drawing.Size(568, 75);
      this.gbIPlocator.TabIndex = 3;
      this.gbIPlocator.TabStop = false;
      this.gbIPlocator.Text = "IP Locator Web Service";
      // 
      // edNameParserVersion
      // 
      this.edNameParserVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.edNameParserVersion.Location = new System.Drawing.Point(133, 45);
      this.edNameParserVersion.Name = "edNameParserVersion";
      this.edNameParserVersion.ReadOnly = true;
      this.edNameParserVersion.Size = new System.Drawing.Size(100, 20);
      this.edNameParserVersion.TabIndex = 3;
      // 
      // stNameParserVersion
      // 
      this.stNameParserVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.stNameParserVersion.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stNameParserVersion.Location = new System.Drawing.Point(6, 45);
      this.stNameParserVersion.Name = "stNameParserVersion";
      this.stNameParserVersion.Size = new System.Drawing.Size(121, 20);
      this.stNameParserVersion.TabIndex = 2;
      this.stNameParserVersion.Text = "Version:";
      this.stNameParserVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // edIPLocator
      // 
      this.edIPLocator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.edIPLocator.Location = new System.Drawing.Point(133, 19);
      this.edIPLocator.Name = "edIPLocator";
      this.edIPLocator.ReadOnly = true;
      this.edIPLocator.Size = new System.Drawing.Size(429, 20);
      this.edIPLocator.TabIndex = 1;
      // 
      // stNameParser
      // 
      this.stNameParser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.stNameParser.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stNameParser.Location = new System.Drawing.Point(6, 19);
      this.stNameParser.Name = "stNameParser";
      this.stNameParser.Size = new System.Drawing.Size(121, 20);
      this.stNameParser.TabIndex = 0;
      this.stNameParser.Text = "Service Response:";
      this.stNameParser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // gbComponent
      // 
      this.gbComponent.BackColor = System.Drawing.Color.Transparent;
      this.gbComponent.Controls.Add(this.edVersion);
      this.gbComponent.Controls.Add(this.stVersion);
      this.gbComponent.Controls.Add(this.edBuildNo);
      this.gbComponent.Controls.Add(this.stBuildNo);
      this.gbComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.gbComponent.ForeColor = System.Drawing.Color.Blue;
      this.gbComponent.Location = new System.Drawing.Point(12, 12);
      this.gbComponent.Name = "gbComponent";
      this.gbComponent.Size = new System.Drawing.Size(568, 49);
      this.gbComponent.TabIndex = 2;
      this.gbComponent.TabStop = false;
      this.gbComponent.Text = "IP Locator Component";
      // 
      // edVersion
      // 
      this.edVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.edVersion.Location = new System.Drawing.Point(133, 19);
      this.edVersion.Name = "edVersion";
      this.edVersion.ReadOnly = true;
      this.edVersion.Size = new System.Drawing.Size(100, 20);
      this.edVersion.TabIndex = 1;
      // 
      // stVersion
      // 
      this.stVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.stVersion.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stVersion.Location = new System.Drawing.Point(6, 19);
      this.stVersion.Name = "stVersion";
      this.stVersion.Size = new System.Drawing.Size(121, 20);
      this.stVersion.TabIndex = 0;
      this.stVersion.Text = "Component Version:";
      this.stVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // edBuildNo
      // 
      this.edBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.edBuildNo.Location = new System.Drawing.Point(462, 19);
      this.edBuildNo.Name = "edBuildNo";
      this.edBuildNo.ReadOnly = true;
      this.edBuildNo.Size = new System.Drawing.Size(100, 20);
      this.edBuildNo.TabIndex = 3;
      // 
      // stBuildNo
      // 
      this.stBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.stBuildNo.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stBuildNo.Location = new System.Drawing.Point(335, 19);
      this.stBuildNo.Name = "stBuildNo";
      this.stBuildNo.Size = new System.Drawing.Size(121, 20);
      this.stBuildNo.TabIndex = 2;
      this.stBuildNo.Text = "Build Number:";
      this.stBuildNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // cmdHelp
      // 
      this.cmdHelp.Location = new System.Drawing.Point(505, 166);
      this.cmdHelp.Name = "cmdHelp";
      this.cmdHelp.Size = new System.Drawing.Size(75, 23);
      this.cmdHelp.TabIndex = 10;
      this.cmdHelp.Text = "Help";
      this.cmdHelp.UseVisualStyleBackColor = true;
      this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
      // 
      // cmdOk
      // 
      this.cmdOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cmdOk.ForeColor = System.Drawing.SystemColors.ControlText;
      this.cmdOk.Location = new System.Drawing.Point(424, 166);
      this.cmdOk.Name = "cmdOk";
      this.cmdOk.Size = new System.Drawing.Size(75, 23);
      this.cmdOk.TabIndex = 9;
      this.cmdOk.Text = "Close";
      this.cmdOk.UseVisualStyleBackColor = true;
      this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
      // 
      // WebServiceTestForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(603, 199);
      this.Controls.Add(this.cmdHelp);
      this.Controls.Add(this.cmdOk);
      this.Controls.Add(this.gbIPlocator);
      this.Controls.Add(this.gbComponent);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "WebServiceTestForm";
      this.ShowInTaskbar = false;
      this.Text = "Test Configuration Results";
      this.gbIPlocator.ResumeLayout(false);
      this.gbIPlocator.PerformLayout();
      this.gbComponent.ResumeLayout(false);
      this.gbComponent.PerformLayout();
      this.ResumeLayout(false);

    }
  }
}
