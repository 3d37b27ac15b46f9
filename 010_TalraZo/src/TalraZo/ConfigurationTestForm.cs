/*
 * A modal dialog showing the running assembly's file version and build number, the license expiry
 * date and one list row per web service check. The caller fills a ConfigurationTest and passes it
 * to the constructor. InitializeControls then reads it once to fill the read-only text boxes and
 * the list view. Each list row gets a status icon chosen from keywords in that service's comment
 * text.
 */
using QuadeVik;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace TalraZo
{
	public class ConfigurationTestForm : MDSSISForm
	{
		#region Additiional Controls

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Button cmdHelp;
		private GroupBox gbComponent;
		private Label stLicenseExpiration;
		private TextBox edLicenseExpiration;
		private TextBox edVersion;
		private Label stVersion;
		private TextBox edBuildNo;
		private Label stBuildNo;
		private Button cmdOk;
		private ListView lvServices;
		private ColumnHeader colConnectivity;
		private ColumnHeader colServiceName;
		private ColumnHeader colVersion;
		private ColumnHeader colComments;
		private ImageList imgList;
		private GroupBox gbWebServiceInfo;
		#endregion

		#region data members
		/// <summary>
		/// Snapshot passed in by the caller; it is read only during InitializeControls.
		/// </summary>
		private ConfigurationTest ConfigTest;
		#endregion
		#region Class Definitions
		/// <summary>
		/// Holds on to the ConfigurationTest Script Information
		/// </summary>
		public class ConfigurationTest
		{
			/// <summary>
			/// Key , Value --> WebServiceName, WebServiceYes/No
			/// </summary>
			public Dictionary<string, string> WebSrvList = new Dictionary<string, string>();
			/// <summary>
			/// License Expiration date
			/// </summary>
			public DateTime LicenseExpiration;

			/// <summary>
			/// Dictionary.Add throws ArgumentException if the same service name is added twice.
			/// Values are expected in the "version#comments" form that InitializeControls splits.
			/// </summary>
			public void SetWebServInfo(string name, string listInfo)
			{
				WebSrvList.Add(name, listInfo);
			}
		}

		#endregion
		/// <summary>
		/// ConfigTest must be assigned before the two initializers run, because InitializeControls
		/// reads it and needs the controls InitializeComponent creates.
		/// </summary>
		public ConfigurationTestForm(ConfigurationTest configTest_)
		{
			ConfigTest = configTest_;
			InitializeComponent();
			InitializeControls();

			//add the focus to the ok button (serves as a cancel button once clicked)
			cmdOk.Focus();
			lvServices.Refresh();
		}

		private void InitializeControls()
		{
			// Both attributes are read from the executing assembly, so the assembly must carry
			// them for these casts and the [0] index to succeed.
			edVersion.Text = ((AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(),
				typeof(AssemblyFileVersionAttribute))).Version;

			edBuildNo.Text = ((AssemblyBuildNumber)(Assembly.GetExecutingAssembly().GetCustomAttributes(
				typeof(AssemblyBuildNumber), false))[0]).BuildNumber;

			//license expiration
			if (ConfigTest.LicenseExpiration.Year == 1)//if it is empty
			{
				edLicenseExpiration.Text = GetLocalizedString("tstNonExpiring");
			}
			else
			{
				edLicenseExpiration.Text = String.Format("{0:d}", ConfigTest.LicenseExpiration);
			}

			foreach (KeyValuePair<string, string> kvp in ConfigTest.WebSrvList)
			{
				int img_index = (int)MDTestIconTypes.eSuccess;
				string version = "0.0.0.0";
				string comments = "Not Available";
				string[] SplitStr = kvp.Value.Split('#');
				version = SplitStr[0];
				comments = SplitStr[1];
				// The upper-cased copy makes the keyword match case-insensitive, so "Failed" and
				// "error" both select the fail icon.
				string commentscheck = comments.ToUpper();
				if (commentscheck.Contains("FAIL") || commentscheck.Contains("ERROR") || commentscheck.Contains("MISSING")
					|| commentscheck.Contains("NOT VALID"))
				{
					img_index = (int)MDTestIconTypes.eFail;
				}
				// This check runs after the keyword check, so an exact "Not Available" comment
				// always ends up with the warning icon.
				if (comments.Equals("Not Available"))
				{
					img_index = (int)MDTestIconTypes.eWarning;
				}
				// The empty first column carries only the icon; the subitems follow the column
				// order of service name, version and comments.
				ListViewItem item = new ListViewItem("");
				item.ImageIndex = img_index;
				item.SubItems.Add(kvp.Key);
				item.SubItems.Add(version);

				item.SubItems.Add(comments);
				lvServices.Items.Add(item);
			}
			lvServices.Refresh();
		}
		private void cmdOk_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}


		private void cmdHelp_Click(object sender, EventArgs e)
		{
			try
			{
				// Any exception from opening the help page is swallowed, so a failed launch leaves
				// the dialog open and unchanged.
				System.Diagnostics.Process.Start(MDHelpUrlsLoc.GlobalVerifyAdvancedConfigurationHtm);
			}
			catch
			{

			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// lvServices uses imgList as its SmallImageList, so the ImageIndex set in
		/// InitializeControls selects the Success, Warn or Error icon in that order.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			SingleAssemblyComponentResourceManager resources = new SingleAssemblyComponentResourceManager(GetType());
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
			resources.ApplyResources(this.gbComponent, "gbComponent");
			this.gbComponent.BackColor = System.Drawing.Color.Transparent;
			this.gbComponent.Controls.Add(this.stLicenseExpiration);
			this.gbComponent.Controls.Add(this.edLicenseExpiration);
			this.gbComponent.Controls.Add(this.edVersion);
			this.gbComponent.Controls.Add(this.stVersion);
			this.gbComponent.Controls.Add(this.edBuildNo);
			this.gbComponent.Controls.Add(this.stBuildNo);
			this.gbComponent.ForeColor = System.Drawing.Color.Blue;
			this.gbComponent.Name = "gbComponent";
			this.gbComponent.TabStop = false;
			// 
			// stLicenseExpiration
			// 
			resources.ApplyResources(this.stLicenseExpiration, "stLicenseExpiration");
			this.stLicenseExpiration.BackColor = System.Drawing.Color.Transparent;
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
			resources.ApplyResources(this.lvServices, "lvServices");
			this.lvServices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colConnectivity,
            this.colServiceName,
            this.colVersion,
            this.colComments});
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
			resources.ApplyResources(this.gbWebServiceInfo, "gbWebServiceInfo");
			this.gbWebServiceInfo.BackColor = System.Drawing.Color.Transparent;
			this.gbWebServiceInfo.Controls.Add(this.lvServices);
			this.gbWebServiceInfo.ForeColor = System.Drawing.Color.Blue;
			this.gbWebServiceInfo.Name = "gbWebServiceInfo";
			this.gbWebServiceInfo.TabStop = false;
			// 
			// $this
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
	}
}
