namespace TellaTor
{
    partial class ConfigurationTestForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationTestForm));
            this.cmdHelp = new System.Windows.Forms.Button();
            this.gbComponent = new System.Windows.Forms.GroupBox();
            this.stLicenseExpiration = new System.Windows.Forms.Label();
            this.edLicenseExpiration = new System.Windows.Forms.TextBox();
            this.edVersion = new System.Windows.Forms.TextBox();
            this.stVersion = new System.Windows.Forms.Label();
            this.edBuildNo = new System.Windows.Forms.TextBox();
            this.stBuildNo = new System.Windows.Forms.Label();
            this.lvServices = new System.Windows.Forms.ListView();
            this.colConnectivity = new System.Windows.Forms.ColumnHeader();
            this.colServiceName = new System.Windows.Forms.ColumnHeader();
            this.colVersion = new System.Windows.Forms.ColumnHeader();
            this.colComments = new System.Windows.Forms.ColumnHeader();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.cmdOk = new System.Windows.Forms.Button();
            this.gbWebServiceInfo = new System.Windows.Forms.GroupBox();
            this.gbComponent.SuspendLayout();
            this.gbWebServiceInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdHelp
            // 
            resources.ApplyResources(this.cmdHelp, "cmdHelp");
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // gbComponent
            // 
            this.gbComponent.BackColor = System.Drawing.Color.Transparent;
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
            // lvServices
            // 
            this.lvServices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colConnectivity,
            this.colServiceName,
            this.colVersion,
            this.colComments});
            resources.ApplyResources(this.lvServices, "lvServices");
            this.lvServices.FullRowSelect = true;
            this.lvServices.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvServices.Name = "lvServices";
            this.lvServices.SmallImageList = this.imgList;
            this.lvServices.UseCompatibleStateImageBehavior = false;
            this.lvServices.View = System.Windows.Forms.View.Details;
            // 
            // colConnectivity
            // 
            resources.ApplyResources(this.colConnectivity, "colConnectivity");
            // 
            // colServiceName
            // 
            resources.ApplyResources(this.colServiceName, "colServiceName");
            // 
            // colVersion
            // 
            resources.ApplyResources(this.colVersion, "colVersion");
            // 
            // colComments
            // 
            resources.ApplyResources(this.colComments, "colComments");
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "Success.ico");
            this.imgList.Images.SetKeyName(1, "Warn.ico");
            this.imgList.Images.SetKeyName(2, "Error.ico");
            // 
            // cmdOk
            // 
            resources.ApplyResources(this.cmdOk, "cmdOk");
            this.cmdOk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // gbWebServiceInfo
            // 
            this.gbWebServiceInfo.BackColor = System.Drawing.Color.Transparent;
            this.gbWebServiceInfo.Controls.Add(this.lvServices);
            resources.ApplyResources(this.gbWebServiceInfo, "gbWebServiceInfo");
            this.gbWebServiceInfo.ForeColor = System.Drawing.Color.Blue;
            this.gbWebServiceInfo.Name = "gbWebServiceInfo";
            this.gbWebServiceInfo.TabStop = false;
            // 
            // ConfigurationTestForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbWebServiceInfo);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.gbComponent);
            this.Controls.Add(this.cmdOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationTestForm";
            this.ShowInTaskbar = false;
            this.gbComponent.ResumeLayout(false);
            this.gbComponent.PerformLayout();
            this.gbWebServiceInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button cmdHelp;
        private System.Windows.Forms.GroupBox gbComponent;
        private System.Windows.Forms.Label stLicenseExpiration;
        private System.Windows.Forms.TextBox edLicenseExpiration;
        private System.Windows.Forms.TextBox edVersion;
        private System.Windows.Forms.Label stVersion;
        private System.Windows.Forms.TextBox edBuildNo;
        private System.Windows.Forms.Label stBuildNo;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.ListView lvServices;
        private System.Windows.Forms.ColumnHeader colConnectivity;
        private System.Windows.Forms.ColumnHeader colServiceName;
        private System.Windows.Forms.ColumnHeader colVersion;
        private System.Windows.Forms.ColumnHeader colComments;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.GroupBox gbWebServiceInfo;
    }
}
