/*
 * Read-only dialog that shows the component's version, build number, license expiry, a web-service
 * check result and whether the license covers each action package. The caller fills a
 * ConfigurationTest with the values and passes it in with the settings. The constructor stores
 * both before InitializeControls reads them, after InitializeComponent has created the controls.
 * Each package name from the action enum becomes a list row, and AddFeatureSupport sets that row's
 * icon index and status text.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using QuadeVik;
using System.ComponentModel;
using System.Resources;
using TalriRex.Resources;

namespace TelviRel
{
    public class ConfigurationTestForm : QuadeVik.MDSSISForm
    {
        /// <summary>
        /// Plain value holder that the caller fills in. A LicenseExpiration left at its default
        /// marks a non-expiring license.
        /// </summary>
        public class ConfigurationTest
        {
            public DateTime LicenseExpiration = new DateTime();
            public string WebSrvCheck = "";
            public string WebSrvVersion = "";
        }

        private ConfigurationTestForm.ConfigurationTest ConfigTest;
        private PersonatorSettings Settings;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button cmdHelp;
        private System.Windows.Forms.GroupBox gbInternationalCheck;
        private System.Windows.Forms.TextBox edWebSrvVersion;
        private System.Windows.Forms.Label stWebSrvVersion;
        private System.Windows.Forms.TextBox edWebSrvCheck;
        private System.Windows.Forms.Label stWebSrvCheck;
        private System.Windows.Forms.GroupBox gbComponent;
        private System.Windows.Forms.Label stLicenseExpiration;
        private System.Windows.Forms.TextBox edLicenseExpiration;
        private System.Windows.Forms.TextBox edVersion;
        private System.Windows.Forms.Label stVersion;
        private System.Windows.Forms.TextBox edBuildNo;
        private System.Windows.Forms.Label stBuildNo;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.ListView lvFeatures;
        private System.Windows.Forms.ColumnHeader colFeatures;
        private System.Windows.Forms.ColumnHeader colStatus;

        public ConfigurationTestForm(ConfigurationTestForm.ConfigurationTest configTest_, PersonatorSettings settings_)
        {
            ConfigTest = configTest_;
            Settings = settings_;

            // InitializeControls writes into the controls, so they must exist first and these two
            // calls cannot swap.
            InitializeComponent();
            InitializeControls();
        }

        private void InitializeControls()
        {
            edVersion.Text = ((AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyFileVersionAttribute))).Version;

            Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false);
            // The build number comes from the first AssemblyBuildNumber attribute on the executing
            // assembly, and indexing element zero throws if there is none.
            edBuildNo.Text = ((AssemblyBuildNumber)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false)[0]).BuildNumber;

            // A default DateTime falls in year 1, so Year == 1 means no expiration was supplied.
            // Any other value is shown with the current culture's short date pattern ({0:d}).
            if (ConfigTest.LicenseExpiration.Year == 1)
            {
                edLicenseExpiration.Text = GetLocalizedString("tstNonExpiring");
            }
            else
            {
                edLicenseExpiration.Text = string.Format("{0:d}", ConfigTest.LicenseExpiration);
            }

            string webSrvCheckUpper = ConfigTest.WebSrvCheck.ToUpper();
            edWebSrvCheck.Text = ConfigTest.WebSrvCheck;
            edWebSrvVersion.Text = ConfigTest.WebSrvVersion;

            // The check ignores case, so a result such as "Connection failed" upper-cases to
            // contain FAIL and both web-service boxes turn tomato red.
            if (webSrvCheckUpper.Contains("FAIL") || webSrvCheckUpper.Contains("ERROR"))
            {
                edWebSrvCheck.BackColor = Color.Tomato;
                edWebSrvVersion.BackColor = Color.Tomato;
            }

            //Available features
            if (Settings.TokenResult != PersonatorTokenServer.eTokenServerResult.Unknown)
            {
                foreach (string pkgName in Enum.GetNames(typeof(PersonatorData.ActionOpts.eAction)))
                {
                    if (pkgName != "None")
                    {
                        // Each row starts at index 2 (Error.ico in imgList) with the advPkgStatus
                        // text. AddFeatureSupport overwrites both only when it finds a better
                        // status.
                        int imgIndex = 2;
                        string pkgStatus = GetLocalizedString("advPkgStatus");

                        AddFeatureSupport(pkgName, ref pkgStatus, ref imgIndex);

                        //Add to list
                        ListViewItem lvItem = new ListViewItem();
                        lvItem.Text = pkgName;
                        lvItem.ImageIndex = imgIndex;
                        lvItem.SubItems.Add(pkgStatus);
                        lvFeatures.Items.Add(lvItem);
                    }//eAction == None
                }//foreach pkg
            }

            lvFeatures.Refresh();
        }

        /// <summary>
        /// Turns the appropriate package on or off
        /// </summary>
        private bool AddFeatureSupport(string pkg,ref string pkgStatus, ref int imgIndex)
        {
            // Returns true when it sets a status. Licensed packages get Success.ico (0) and
            // advPkgStatus1, and unlicensed GeoCode or GeoPoint get Warn.ico (1) and
            // advPkgStatus2. Anything else, including a name that fails to parse, keeps the
            // caller's defaults and returns false.
            bool pkgStatusUpdate = false;

            PersonatorData.ActionOpts.eAction ePkg = PersonatorData.ActionOpts.eAction.None;
            if (EnumTryParse(pkg, out ePkg))
            {
                if (ePkg == PersonatorData.ActionOpts.eAction.None)
                {
                    return pkgStatusUpdate;
                }

                // LicensedPackages is a flag set, and masking it with this one flag is non-zero,
                // and so true, only when the package is licensed. For example, with Check and
                // Verify licensed, testing Verify keeps the Verify bit and succeeds, while testing
                // Append yields zero.
                if (Convert.ToBoolean(Settings.LicensedPackages & ePkg))
                {
                    imgIndex = 0;//Success.ico
                    pkgStatus = GetLocalizedString("advPkgStatus1");
                    pkgStatusUpdate = true;
                }

                if (!pkgStatusUpdate)
                {
                    if (ePkg == PersonatorData.ActionOpts.eAction.GeoCode || ePkg == PersonatorData.ActionOpts.eAction.GeoPoint)
                    {
                        pkgStatusUpdate = true;
                        pkgStatus = GetLocalizedString("advPkgStatus2");
                        imgIndex = 1; //Warn.ico
                    }
                }
            }//Parse

            return pkgStatusUpdate;
        }
        
        /// <summary>
        /// Wraps Enum.Parse so that any exception, such as for an unknown name, yields the enum's
        /// default value and false instead of propagating.
        /// </summary>
        private bool EnumTryParse<TEnum>(string pkg, out TEnum ePkg) where TEnum : struct, IConvertible
        {
            try
            {
                ePkg = (TEnum)Enum.Parse(typeof(TEnum), pkg);
            }
            catch
            {
                ePkg = default(TEnum);
                return false;
            }

            return true;
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }


        private void cmdHelp_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens the localized help address with the shell's default handler. Any failure
                // to launch is swallowed so the dialog stays open.
                Process.Start(GetLocalizedString("hlpAdvConfigURL"));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-generated layout. The imgList key order (Success, Warn, Error at 0, 1, 2) must
        /// match the image indexes that InitializeControls and AddFeatureSupport assign.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationTestForm));
            this.cmdHelp = new System.Windows.Forms.Button();
            this.gbInternationalCheck = new System.Windows.Forms.GroupBox();
            this.edWebSrvVersion = new System.Windows.Forms.TextBox();
            this.stWebSrvVersion = new System.Windows.Forms.Label();
            this.edWebSrvCheck = new System.Windows.Forms.TextBox();
            this.stWebSrvCheck = new System.Windows.Forms.Label();
            this.gbComponent = new System.Windows.Forms.GroupBox();
            this.lvFeatures = new System.Windows.Forms.ListView();
            this.colFeatures = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.stLicenseExpiration = new System.Windows.Forms.Label();
            this.edLicenseExpiration = new System.Windows.Forms.TextBox();
            this.edVersion = new System.Windows.Forms.TextBox();
            this.stVersion = new System.Windows.Forms.Label();
            this.edBuildNo = new System.Windows.Forms.TextBox();
            this.stBuildNo = new System.Windows.Forms.Label();
            this.cmdOk = new System.Windows.Forms.Button();
            this.gbInternationalCheck.SuspendLayout();
            this.gbComponent.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdHelp
            // 
            resources.ApplyResources(this.cmdHelp, "cmdHelp");
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // gbInternationalCheck
            // 
            this.gbInternationalCheck.BackColor = System.Drawing.Color.Transparent;
            this.gbInternationalCheck.Controls.Add(this.edWebSrvVersion);
            this.gbInternationalCheck.Controls.Add(this.stWebSrvVersion);
            this.gbInternationalCheck.Controls.Add(this.edWebSrvCheck);
            this.gbInternationalCheck.Controls.Add(this.stWebSrvCheck);
            resources.ApplyResources(this.gbInternationalCheck, "gbInternationalCheck");
            this.gbInternationalCheck.ForeColor = System.Drawing.Color.Blue;
            this.gbInternationalCheck.Name = "gbInternationalCheck";
            this.gbInternationalCheck.TabStop = false;
            // 
            // edWebSrvVersion
            // 
            resources.ApplyResources(this.edWebSrvVersion, "edWebSrvVersion");
            this.edWebSrvVersion.Name = "edWebSrvVersion";
            this.edWebSrvVersion.ReadOnly = true;
            // 
            // stWebSrvVersion
            // 
            resources.ApplyResources(this.stWebSrvVersion, "stWebSrvVersion");
            this.stWebSrvVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stWebSrvVersion.Name = "stWebSrvVersion";
            // 
            // edWebSrvCheck
            // 
            resources.ApplyResources(this.edWebSrvCheck, "edWebSrvCheck");
            this.edWebSrvCheck.Name = "edWebSrvCheck";
            this.edWebSrvCheck.ReadOnly = true;
            // 
            // stWebSrvCheck
            // 
            resources.ApplyResources(this.stWebSrvCheck, "stWebSrvCheck");
            this.stWebSrvCheck.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stWebSrvCheck.Name = "stWebSrvCheck";
            // 
            // gbComponent
            // 
            this.gbComponent.BackColor = System.Drawing.Color.Transparent;
            this.gbComponent.Controls.Add(this.lvFeatures);
            this.gbComponent.Controls.Add(this.stLicenseExpiration);
            this.gbComponent.Controls.Add(this.edLicenseExpiration);
            this.gbComponent.Controls.Add(this.edVersion);
            this.gbComponent.Controls.Add(this.stVersion);
            this.gbComponent.Controls.Add(this.edBuildNo);
            this.gbComponent.Controls.Add(this.stBuildNo);
            resources.ApplyResources(this.gbComponent, "gbComponent");
            this.gbComponent.ForeColor = System.Drawing.Color.Blue;
            this.gbComponent.Name = "gbComponent";
            this.gbComponent.TabStop = false;
            // 
            // lvFeatures
            // 
            this.lvFeatures.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFeatures,
            this.colStatus});
            resources.ApplyResources(this.lvFeatures, "lvFeatures");
            this.lvFeatures.FullRowSelect = true;
            this.lvFeatures.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvFeatures.Name = "lvFeatures";
            this.lvFeatures.SmallImageList = this.imgList;
            this.lvFeatures.UseCompatibleStateImageBehavior = false;
            this.lvFeatures.View = System.Windows.Forms.View.Details;
            // 
            // colFeatures
            // 
            resources.ApplyResources(this.colFeatures, "colFeatures");
            // 
            // colStatus
            // 
            resources.ApplyResources(this.colStatus, "colStatus");
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "Success.ico");
            this.imgList.Images.SetKeyName(1, "Warn.ico");
            this.imgList.Images.SetKeyName(2, "Error.ico");
            // 
            // stLicenseExpiration
            // 
            this.stLicenseExpiration.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stLicenseExpiration, "stLicenseExpiration");
            this.stLicenseExpiration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stLicenseExpiration.Name = "stLicenseExpiration";
            // 
            // edLicenseExpiration
            // 
            resources.ApplyResources(this.edLicenseExpiration, "edLicenseExpiration");
            this.edLicenseExpiration.Name = "edLicenseExpiration";
            this.edLicenseExpiration.ReadOnly = true;
            // 
            // edVersion
            // 
            resources.ApplyResources(this.edVersion, "edVersion");
            this.edVersion.Name = "edVersion";
            this.edVersion.ReadOnly = true;
            // 
            // stVersion
            // 
            resources.ApplyResources(this.stVersion, "stVersion");
            this.stVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stVersion.Name = "stVersion";
            // 
            // edBuildNo
            // 
            resources.ApplyResources(this.edBuildNo, "edBuildNo");
            this.edBuildNo.Name = "edBuildNo";
            this.edBuildNo.ReadOnly = true;
            // 
            // stBuildNo
            // 
            resources.ApplyResources(this.stBuildNo, "stBuildNo");
            this.stBuildNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stBuildNo.Name = "stBuildNo";
            // 
            // cmdOk
            // 
            resources.ApplyResources(this.cmdOk, "cmdOk");
            this.cmdOk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // ConfigurationTestForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.gbInternationalCheck);
            this.Controls.Add(this.gbComponent);
            this.Controls.Add(this.cmdOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationTestForm";
            this.ShowInTaskbar = false;
            this.gbInternationalCheck.ResumeLayout(false);
            this.gbInternationalCheck.PerformLayout();
            this.gbComponent.ResumeLayout(false);
            this.gbComponent.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
