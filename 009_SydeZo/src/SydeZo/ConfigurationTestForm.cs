/*
 * Shows a read-only dialog of configuration test results. It lists the license expiration, the
 * component's file version and build number taken from assembly attributes, and the IP locator
 * object's initialization text, database date, database expiration and build number from a
 * caller-supplied ConfigurationTest. The constructor stores its inputs, builds the designer
 * controls, then fills them and fits the window to the results panel. Close returns an OK dialog
 * result and Help opens a help page.
 */
using System;
using System.Reflection;
using SydeZo;

namespace SydeZo
{
    public class ConfigurationTestForm : QuadeVik.MDSSISForm
    {
        public ConfigurationTestForm(ConfigurationTestForm.ConfigurationTest configTest_, IPLocatorSettings settings_)
        {
            // The fields must be set before InitializeControls runs, because it reads ConfigTest
            // to fill the text boxes.
            ConfigTest = configTest_;
            Settings = settings_;

            InitializeComponent();
            InitializeControls();
        }

        private void InitializeControls()
        {
            // Captured after InitializeComponent, so this is the designer height of 230.
            FullModHeight = tlpTestResultsPanel.Height;
            // Year 1 is what an unset DateTime holds, since ConfigurationTest defaults
            // LicenseExpiration to new DateTime(), so it is shown as non-expiring rather than as
            // 0001-01-01.
            if (ConfigTest.LicenseExpiration.Year == 1)
                edLicenseExpiration.Text = "(Non Expiring)";
            else
                edLicenseExpiration.Text = string.Format("{0:yyyy-MM-dd}", ConfigTest.LicenseExpiration);

            // The cast result is dereferenced directly, so the executing assembly must carry an
            // AssemblyFileVersionAttribute.
            edVersion.Text = ((AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyFileVersionAttribute))).Version;
            Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false);
            // Indexing [0] requires at least one AssemblyBuildNumber attribute on the executing
            // assembly, or this throws.
            edBuildNo.Text = ((AssemblyBuildNumber)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false)[0]).BuildNumber;

            edIPOInitialization.Text = ConfigTest.IPOInitialization;
            edIPODatabaseDate.Text = ConfigTest.IPODatabaseDate;
            edIPODatabaseExpiration.Text = ConfigTest.IPODatabaseExpiration;
            edIPOBuildNo.Text = ConfigTest.IPOBuildNo;

            // This shrinks the client area from the designer's 1187x244 to 582x230, so
            // gbParseObject, placed at x=608, falls outside the visible area.
            ClientSize = new System.Drawing.Size(tlpTestResultsPanel.Width, FullModHeight);
        }

        private void cmdOk_Click(object sender_, System.EventArgs e_)
        {
            // Setting DialogResult on a modally shown form closes it and returns OK to the caller.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void cmdHelp_Click(object sender, System.EventArgs e)
        {
            // Process.Start hands this location to the shell, which opens it with the default
            // handler.
            System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.IPLocatorAdvancedConfigurationHtm);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing_)
        {
            if (disposing_)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing_);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationTestForm));
            this.tlpTestResultsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.gbIPLocatorObject = new System.Windows.Forms.GroupBox();
            this.edIPOBuildNo = new System.Windows.Forms.TextBox();
            this.stNOBuildNo = new System.Windows.Forms.Label();
            this.edIPODatabaseExpiration = new System.Windows.Forms.TextBox();
            this.stNODatabaseExpiration = new System.Windows.Forms.Label();
            this.edIPODatabaseDate = new System.Windows.Forms.TextBox();
            this.stNODatabaseDate = new System.Windows.Forms.Label();
            this.edIPOInitialization = new System.Windows.Forms.TextBox();
            this.stNOInitialization = new System.Windows.Forms.Label();
            this.gbIPLocator = new System.Windows.Forms.GroupBox();
            this.edBuildNo = new System.Windows.Forms.TextBox();
            this.stBuildNo = new System.Windows.Forms.Label();
            this.edVersion = new System.Windows.Forms.TextBox();
            this.stVersion = new System.Windows.Forms.Label();
            this.edLicenseExpiration = new System.Windows.Forms.TextBox();
            this.stLicenseExpiration = new System.Windows.Forms.Label();
            this.panCmdBtns = new System.Windows.Forms.Panel();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.gbParseObject = new System.Windows.Forms.GroupBox();
            this.edPIPLocBldNo = new System.Windows.Forms.TextBox();
            this.stPIPLocBldNo = new System.Windows.Forms.Label();
            this.edPIPLocInit = new System.Windows.Forms.TextBox();
            this.stIPLocInit = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.edPBuildNo = new System.Windows.Forms.TextBox();
            this.edPVersion = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.edPLicenseExpiration = new System.Windows.Forms.TextBox();
            this.tlpTestResultsPanel.SuspendLayout();
            this.gbIPLocatorObject.SuspendLayout();
            this.gbIPLocator.SuspendLayout();
            this.panCmdBtns.SuspendLayout();
            this.gbParseObject.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpTestResultsPanel
            // 
            this.tlpTestResultsPanel.BackColor = System.Drawing.Color.Transparent;
            this.tlpTestResultsPanel.ColumnCount = 1;
            this.tlpTestResultsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTestResultsPanel.Controls.Add(this.gbIPLocatorObject, 0, 1);
            this.tlpTestResultsPanel.Controls.Add(this.gbIPLocator, 0, 0);
            this.tlpTestResultsPanel.Controls.Add(this.panCmdBtns, 0, 8);
            this.tlpTestResultsPanel.Location = new System.Drawing.Point(0, 0);
            this.tlpTestResultsPanel.Name = "tlpTestResultsPanel";
            this.tlpTestResultsPanel.RowCount = 9;
            this.tlpTestResultsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTestResultsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTestResultsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTestResultsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTestResultsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTestResultsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTestResultsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTestResultsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTestResultsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTestResultsPanel.Size = new System.Drawing.Size(582, 230);
            this.tlpTestResultsPanel.TabIndex = 9;
            // 
            // gbIPLocatorObject
            // 
            this.gbIPLocatorObject.BackColor = System.Drawing.Color.Transparent;
            this.gbIPLocatorObject.Controls.Add(this.edIPOBuildNo);
            this.gbIPLocatorObject.Controls.Add(this.stNOBuildNo);
            this.gbIPLocatorObject.Controls.Add(this.edIPODatabaseExpiration);
            this.gbIPLocatorObject.Controls.Add(this.stNODatabaseExpiration);
            this.gbIPLocatorObject.Controls.Add(this.edIPODatabaseDate);
            this.gbIPLocatorObject.Controls.Add(this.stNODatabaseDate);
            this.gbIPLocatorObject.Controls.Add(this.edIPOInitialization);
            this.gbIPLocatorObject.Controls.Add(this.stNOInitialization);
            this.gbIPLocatorObject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbIPLocatorObject.ForeColor = System.Drawing.Color.Blue;
            this.gbIPLocatorObject.Location = new System.Drawing.Point(3, 82);
            this.gbIPLocatorObject.Name = "gbIPLocatorObject";
            this.gbIPLocatorObject.Size = new System.Drawing.Size(568, 100);
            this.gbIPLocatorObject.TabIndex = 1;
            this.gbIPLocatorObject.TabStop = false;
            this.gbIPLocatorObject.Text = "IP Locator Object";
            // 
            // edIPOBuildNo
            // 
            this.edIPOBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edIPOBuildNo.Location = new System.Drawing.Point(459, 45);
            this.edIPOBuildNo.Name = "edIPOBuildNo";
            this.edIPOBuildNo.ReadOnly = true;
            this.edIPOBuildNo.Size = new System.Drawing.Size(100, 20);
            this.edIPOBuildNo.TabIndex = 7;
            // 
            // stNOBuildNo
            // 
            this.stNOBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stNOBuildNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNOBuildNo.Location = new System.Drawing.Point(239, 45);
            this.stNOBuildNo.Name = "stNOBuildNo";
            this.stNOBuildNo.Size = new System.Drawing.Size(217, 20);
            this.stNOBuildNo.TabIndex = 6;
            this.stNOBuildNo.Text = "Build Number:";
            this.stNOBuildNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edIPODatabaseExpiration
            // 
            this.edIPODatabaseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edIPODatabaseExpiration.Location = new System.Drawing.Point(130, 71);
            this.edIPODatabaseExpiration.Name = "edIPODatabaseExpiration";
            this.edIPODatabaseExpiration.ReadOnly = true;
            this.edIPODatabaseExpiration.Size = new System.Drawing.Size(100, 20);
            this.edIPODatabaseExpiration.TabIndex = 5;
            // 
            // stNODatabaseExpiration
            // 
            this.stNODatabaseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stNODatabaseExpiration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNODatabaseExpiration.Location = new System.Drawing.Point(6, 71);
            this.stNODatabaseExpiration.Name = "stNODatabaseExpiration";
            this.stNODatabaseExpiration.Size = new System.Drawing.Size(121, 20);
            this.stNODatabaseExpiration.TabIndex = 4;
            this.stNODatabaseExpiration.Text = "Database Expiration:";
            this.stNODatabaseExpiration.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // edIPODatabaseDate
            // 
            this.edIPODatabaseDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edIPODatabaseDate.Location = new System.Drawing.Point(130, 45);
            this.edIPODatabaseDate.Name = "edIPODatabaseDate";
            this.edIPODatabaseDate.ReadOnly = true;
            this.edIPODatabaseDate.Size = new System.Drawing.Size(100, 20);
            this.edIPODatabaseDate.TabIndex = 3;
            // 
            // stNODatabaseDate
            // 
            this.stNODatabaseDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stNODatabaseDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNODatabaseDate.Location = new System.Drawing.Point(6, 45);
            this.stNODatabaseDate.Name = "stNODatabaseDate";
            this.stNODatabaseDate.Size = new System.Drawing.Size(121, 20);
            this.stNODatabaseDate.TabIndex = 2;
            this.stNODatabaseDate.Text = "Database Date:";
            this.stNODatabaseDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // edIPOInitialization
            // 
            this.edIPOInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edIPOInitialization.Location = new System.Drawing.Point(130, 19);
            this.edIPOInitialization.Name = "edIPOInitialization";
            this.edIPOInitialization.ReadOnly = true;
            this.edIPOInitialization.Size = new System.Drawing.Size(429, 20);
            this.edIPOInitialization.TabIndex = 1;
            // 
            // stNOInitialization
            // 
            this.stNOInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stNOInitialization.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNOInitialization.Location = new System.Drawing.Point(6, 19);
            this.stNOInitialization.Name = "stNOInitialization";
            this.stNOInitialization.Size = new System.Drawing.Size(121, 20);
            this.stNOInitialization.TabIndex = 0;
            this.stNOInitialization.Text = "Initialization:";
            this.stNOInitialization.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gbIPLocator
            // 
            this.gbIPLocator.BackColor = System.Drawing.Color.Transparent;
            this.gbIPLocator.Controls.Add(this.edBuildNo);
            this.gbIPLocator.Controls.Add(this.stBuildNo);
            this.gbIPLocator.Controls.Add(this.edVersion);
            this.gbIPLocator.Controls.Add(this.stVersion);
            this.gbIPLocator.Controls.Add(this.edLicenseExpiration);
            this.gbIPLocator.Controls.Add(this.stLicenseExpiration);
            this.gbIPLocator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbIPLocator.ForeColor = System.Drawing.Color.Blue;
            this.gbIPLocator.Location = new System.Drawing.Point(3, 3);
            this.gbIPLocator.Name = "gbIPLocator";
            this.gbIPLocator.Size = new System.Drawing.Size(568, 73);
            this.gbIPLocator.TabIndex = 0;
            this.gbIPLocator.TabStop = false;
            this.gbIPLocator.Text = "IP Locator SSIS Component";
            // 
            // edBuildNo
            // 
            this.edBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edBuildNo.Location = new System.Drawing.Point(459, 44);
            this.edBuildNo.Name = "edBuildNo";
            this.edBuildNo.ReadOnly = true;
            this.edBuildNo.Size = new System.Drawing.Size(100, 20);
            this.edBuildNo.TabIndex = 5;
            // 
            // stBuildNo
            // 
            this.stBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stBuildNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stBuildNo.Location = new System.Drawing.Point(239, 44);
            this.stBuildNo.Name = "stBuildNo";
            this.stBuildNo.Size = new System.Drawing.Size(217, 20);
            this.stBuildNo.TabIndex = 4;
            this.stBuildNo.Text = "Build Number:";
            this.stBuildNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edVersion
            // 
            this.edVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edVersion.Location = new System.Drawing.Point(130, 22);
            this.edVersion.Name = "edVersion";
            this.edVersion.ReadOnly = true;
            this.edVersion.Size = new System.Drawing.Size(100, 20);
            this.edVersion.TabIndex = 1;
            // 
            // stVersion
            // 
            this.stVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stVersion.Location = new System.Drawing.Point(3, 22);
            this.stVersion.Name = "stVersion";
            this.stVersion.Size = new System.Drawing.Size(121, 20);
            this.stVersion.TabIndex = 0;
            this.stVersion.Text = "Component Version:";
            this.stVersion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // edLicenseExpiration
            // 
            this.edLicenseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edLicenseExpiration.Location = new System.Drawing.Point(459, 21);
            this.edLicenseExpiration.Name = "edLicenseExpiration";
            this.edLicenseExpiration.ReadOnly = true;
            this.edLicenseExpiration.Size = new System.Drawing.Size(100, 20);
            this.edLicenseExpiration.TabIndex = 3;
            // 
            // stLicenseExpiration
            // 
            this.stLicenseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stLicenseExpiration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stLicenseExpiration.Location = new System.Drawing.Point(239, 21);
            this.stLicenseExpiration.Name = "stLicenseExpiration";
            this.stLicenseExpiration.Size = new System.Drawing.Size(217, 20);
            this.stLicenseExpiration.TabIndex = 2;
            this.stLicenseExpiration.Text = "License Expiration:";
            this.stLicenseExpiration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panCmdBtns
            // 
            this.panCmdBtns.Controls.Add(this.cmdOk);
            this.panCmdBtns.Controls.Add(this.cmdHelp);
            this.panCmdBtns.Location = new System.Drawing.Point(3, 188);
            this.panCmdBtns.Name = "panCmdBtns";
            this.panCmdBtns.Size = new System.Drawing.Size(568, 36);
            this.panCmdBtns.TabIndex = 6;
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(403, 9);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 6;
            this.cmdOk.Text = "Close";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new System.Drawing.Point(484, 9);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 7;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // gbParseObject
            // 
            this.gbParseObject.BackColor = System.Drawing.Color.Transparent;
            this.gbParseObject.Controls.Add(this.edPIPLocBldNo);
            this.gbParseObject.Controls.Add(this.stPIPLocBldNo);
            this.gbParseObject.Controls.Add(this.edPIPLocInit);
            this.gbParseObject.Controls.Add(this.stIPLocInit);
            this.gbParseObject.Controls.Add(this.label4);
            this.gbParseObject.Controls.Add(this.label2);
            this.gbParseObject.Controls.Add(this.label3);
            this.gbParseObject.Controls.Add(this.edPBuildNo);
            this.gbParseObject.Controls.Add(this.edPVersion);
            this.gbParseObject.Controls.Add(this.label1);
            this.gbParseObject.Controls.Add(this.edPLicenseExpiration);
            this.gbParseObject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbParseObject.ForeColor = System.Drawing.Color.Blue;
            this.gbParseObject.Location = new System.Drawing.Point(608, 5);
            this.gbParseObject.Name = "gbParseObject";
            this.gbParseObject.Size = new System.Drawing.Size(568, 158);
            this.gbParseObject.TabIndex = 10;
            this.gbParseObject.TabStop = false;
            this.gbParseObject.Text = "Community Objects";
            // 
            // edPIPLocBldNo
            // 
            this.edPIPLocBldNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edPIPLocBldNo.Location = new System.Drawing.Point(462, 134);
            this.edPIPLocBldNo.Name = "edPIPLocBldNo";
            this.edPIPLocBldNo.ReadOnly = true;
            this.edPIPLocBldNo.Size = new System.Drawing.Size(100, 20);
            this.edPIPLocBldNo.TabIndex = 24;
            // 
            // stPIPLocBldNo
            // 
            this.stPIPLocBldNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stPIPLocBldNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPIPLocBldNo.Location = new System.Drawing.Point(344, 134);
            this.stPIPLocBldNo.Name = "stPIPLocBldNo";
            this.stPIPLocBldNo.Size = new System.Drawing.Size(112, 19);
            this.stPIPLocBldNo.TabIndex = 23;
            this.stPIPLocBldNo.Text = "Build Number:";
            this.stPIPLocBldNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edPIPLocInit
            // 
            this.edPIPLocInit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edPIPLocInit.Location = new System.Drawing.Point(130, 110);
            this.edPIPLocInit.Name = "edPIPLocInit";
            this.edPIPLocInit.ReadOnly = true;
            this.edPIPLocInit.Size = new System.Drawing.Size(432, 20);
            this.edPIPLocInit.TabIndex = 22;
            // 
            // stIPLocInit
            // 
            this.stIPLocInit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stIPLocInit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stIPLocInit.Location = new System.Drawing.Point(5, 113);
            this.stIPLocInit.Name = "stIPLocInit";
            this.stIPLocInit.Size = new System.Drawing.Size(121, 20);
            this.stIPLocInit.TabIndex = 21;
            this.stIPLocInit.Text = "IP Locator Initialization:";
            this.stIPLocInit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(86, 79);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(396, 2);
            this.label4.TabIndex = 20;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(341, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 20);
            this.label2.TabIndex = 19;
            this.label2.Text = "Build Number:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(239, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(217, 20);
            this.label3.TabIndex = 18;
            this.label3.Text = "License Expiration:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edPBuildNo
            // 
            this.edPBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edPBuildNo.Location = new System.Drawing.Point(462, 41);
            this.edPBuildNo.Name = "edPBuildNo";
            this.edPBuildNo.ReadOnly = true;
            this.edPBuildNo.Size = new System.Drawing.Size(100, 20);
            this.edPBuildNo.TabIndex = 17;
            // 
            // edPVersion
            // 
            this.edPVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edPVersion.Location = new System.Drawing.Point(133, 19);
            this.edPVersion.Name = "edPVersion";
            this.edPVersion.ReadOnly = true;
            this.edPVersion.Size = new System.Drawing.Size(100, 20);
            this.edPVersion.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(6, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 20);
            this.label1.TabIndex = 14;
            this.label1.Text = "Component Version:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // edPLicenseExpiration
            // 
            this.edPLicenseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edPLicenseExpiration.Location = new System.Drawing.Point(462, 18);
            this.edPLicenseExpiration.Name = "edPLicenseExpiration";
            this.edPLicenseExpiration.ReadOnly = true;
            this.edPLicenseExpiration.Size = new System.Drawing.Size(100, 20);
            this.edPLicenseExpiration.TabIndex = 16;
            // 
            // ConfigurationTestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1187, 244);
            this.Controls.Add(this.gbParseObject);
            this.Controls.Add(this.tlpTestResultsPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationTestForm";
            this.ShowInTaskbar = false;
            this.Text = "Test Configuration Results";
            this.tlpTestResultsPanel.ResumeLayout(false);
            this.gbIPLocatorObject.ResumeLayout(false);
            this.gbIPLocatorObject.PerformLayout();
            this.gbIPLocator.ResumeLayout(false);
            this.gbIPLocator.PerformLayout();
            this.panCmdBtns.ResumeLayout(false);
            this.gbParseObject.ResumeLayout(false);
            this.gbParseObject.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TableLayoutPanel tlpTestResultsPanel;
        private System.Windows.Forms.GroupBox gbIPLocatorObject;
        private System.Windows.Forms.TextBox edIPOBuildNo;
        private System.Windows.Forms.Label stNOBuildNo;
        private System.Windows.Forms.TextBox edIPODatabaseExpiration;
        private System.Windows.Forms.Label stNODatabaseExpiration;
        private System.Windows.Forms.TextBox edIPODatabaseDate;
        private System.Windows.Forms.Label stNODatabaseDate;
        private System.Windows.Forms.TextBox edIPOInitialization;
        private System.Windows.Forms.Label stNOInitialization;
        private System.Windows.Forms.GroupBox gbIPLocator;
        private System.Windows.Forms.TextBox edBuildNo;
        private System.Windows.Forms.Label stBuildNo;
        private System.Windows.Forms.TextBox edVersion;
        private System.Windows.Forms.Label stVersion;
        private System.Windows.Forms.TextBox edLicenseExpiration;
        private System.Windows.Forms.Label stLicenseExpiration;
        private System.Windows.Forms.Panel panCmdBtns;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdHelp;
        private System.Windows.Forms.GroupBox gbParseObject;
        private System.Windows.Forms.TextBox edPIPLocBldNo;
        private System.Windows.Forms.Label stPIPLocBldNo;
        private System.Windows.Forms.TextBox edPIPLocInit;
        private System.Windows.Forms.Label stIPLocInit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox edPBuildNo;
        private System.Windows.Forms.TextBox edPVersion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox edPLicenseExpiration;

        /// <summary>
        /// Holds the values shown in the dialog, filled by the caller before the form is built. The
        /// strings default to empty so that unset text boxes stay blank.
        /// </summary>
        public class ConfigurationTest
        {
            public IPLocatorSettings.eLicenses LicensedProducts;
            public DateTime LicenseExpiration = new DateTime();
            public String IPOInitialization = "";
            public String IPODatabaseDate = "";
            public String IPODatabaseExpiration = "";
            public String IPOBuildNo = "";
        }

        private ConfigurationTestForm.ConfigurationTest ConfigTest;
        private SydeZo.IPLocatorSettings Settings;
        /// <summary>
        /// Set from the results panel height and used as the form's client height.
        /// </summary>
        private int FullModHeight;
    }
}
