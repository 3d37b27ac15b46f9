/*
 * Shows a read-only dialog with the license and configuration details the caller supplies, plus
 * the running assembly's file version and build number. The caller fills a ConfigurationTest and
 * passes it to the constructor. InitializeComponent builds the controls, and then
 * InitializeControls copies each value into its read-only text box. The Close button only sets
 * DialogResult to OK, which ends a modal display.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using QuadeVik;

namespace ZensaNo
{
	public class ConfigurationTestForm : QuadeVik.MDSSISForm
	{
		/// <summary>
		/// Plain data holder filled by the caller. Its defaults are empty strings, a default
		/// DateTime and the Community license version, so an unfilled instance still displays.
		/// </summary>
		public class ConfigurationTest
		{
			public string									Serial						= "";
			/// <summary>
			/// A default DateTime has year 1, which InitializeControls shows as "(Non Expiring)"
			/// rather than as a date.
			/// </summary>
			public DateTime									LicenseExpiration			= new DateTime();
			public MatchUPSettings.eMatchUPVersion			LicenseVersion				= MatchUPSettings.eMatchUPVersion.Community;
			public string									MUInitialization			= "";
			public string									MUDatabaseDate				= "";
			public string									MUDatabaseExpiration		= "";
			public string									MUBuildNo					= "";
		}

		private ConfigurationTest								ConfigTest;
	
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.TextBox edMUInitialization;
		private System.Windows.Forms.Label stMUInitialization;
		private System.Windows.Forms.TextBox edBuildNo;
		private System.Windows.Forms.Label stBuildNo;
		private System.Windows.Forms.Label stSerial;
		private System.Windows.Forms.TextBox edVersion;
		private System.Windows.Forms.TextBox edSerial;
		private System.Windows.Forms.Label stVersion;
		private System.Windows.Forms.Label stLicenseExpiration;
		private System.Windows.Forms.TextBox edLicenseExpiration;
		private System.Windows.Forms.GroupBox gbComponent;
		private System.Windows.Forms.GroupBox gbMatchUP;
		private System.Windows.Forms.TextBox edMUBuildNo;
		private System.Windows.Forms.Label stMUBuildNo;
		private System.Windows.Forms.TextBox edMUDatabaseExpiration;
		private System.Windows.Forms.Label stMUDatabaseExpiration;
		private System.Windows.Forms.TextBox edMUDatabaseDate;
		private System.Windows.Forms.Label stMUDatabaseDate;
		private System.Windows.Forms.Label stLicenseVersion;
		private System.Windows.Forms.TextBox edLicenseVersion;


		/// <summary>
		/// Class Initializer.
		/// </summary>
		public ConfigurationTestForm(ConfigurationTest configTest_)
		{
			ConfigTest							= configTest_;

			InitializeComponent();
			
			// Must follow InitializeComponent, because the text boxes it writes to are null until
			// that call creates them.
			InitializeControls();
		}

		
		/// <summary>
		/// initialize form controls.
		/// </summary>
		private void InitializeControls()
		{
			//
			// component config:
			//
			edSerial.Text						= ConfigTest.Serial;
			// Only an unset DateTime has year 1, so that value is the non-expiring marker. Any
			// other value is written in yyyy-MM-dd form.
			if (ConfigTest.LicenseExpiration.Year		== 1)
			{
				edLicenseExpiration.Text		= "(Non Expiring)";
			}
			else
			{
				edLicenseExpiration.Text		= string.Format("{0:yyyy-MM-dd}", ConfigTest.LicenseExpiration);
			}
			// The executing assembly must carry an AssemblyFileVersionAttribute, or the null
			// result throws when Version is read.
			edVersion.Text						= ((AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyFileVersionAttribute))).Version;
			
			// get build number from assembly metadata
			Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false);
			// Reads the first AssemblyBuildNumber attribute on the assembly. With none present,
			// indexing [0] throws IndexOutOfRangeException.
			edBuildNo.Text						= ((AssemblyBuildNumber)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false)[0]).BuildNumber;
			edLicenseVersion.Text				= ConfigTest.LicenseVersion	.ToString();
			
						
			edMUInitialization.Text				= ConfigTest.MUInitialization;
			edMUDatabaseDate.Text				= ConfigTest.MUDatabaseDate;
			edMUDatabaseExpiration.Text			= ConfigTest.MUDatabaseExpiration;
			edMUBuildNo.Text					= ConfigTest.MUBuildNo;
		}
			
		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		#region Windows Form Designer generated code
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationTestForm));
			this.cmdOk = new System.Windows.Forms.Button();
			this.edMUInitialization = new System.Windows.Forms.TextBox();
			this.stMUInitialization = new System.Windows.Forms.Label();
			this.edBuildNo = new System.Windows.Forms.TextBox();
			this.stBuildNo = new System.Windows.Forms.Label();
			this.stSerial = new System.Windows.Forms.Label();
			this.edVersion = new System.Windows.Forms.TextBox();
			this.edSerial = new System.Windows.Forms.TextBox();
			this.stVersion = new System.Windows.Forms.Label();
			this.stLicenseExpiration = new System.Windows.Forms.Label();
			this.edLicenseExpiration = new System.Windows.Forms.TextBox();
			this.gbComponent = new System.Windows.Forms.GroupBox();
			this.stLicenseVersion = new System.Windows.Forms.Label();
			this.edLicenseVersion = new System.Windows.Forms.TextBox();
			this.gbMatchUP = new System.Windows.Forms.GroupBox();
			this.edMUBuildNo = new System.Windows.Forms.TextBox();
			this.stMUBuildNo = new System.Windows.Forms.Label();
			this.edMUDatabaseExpiration = new System.Windows.Forms.TextBox();
			this.stMUDatabaseExpiration = new System.Windows.Forms.Label();
			this.edMUDatabaseDate = new System.Windows.Forms.TextBox();
			this.stMUDatabaseDate = new System.Windows.Forms.Label();
			this.gbComponent.SuspendLayout();
			this.gbMatchUP.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdOk
			// 
			this.cmdOk.Location = new System.Drawing.Point(413, 221);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(75, 23);
			this.cmdOk.TabIndex = 2;
			this.cmdOk.Text = "Close";
			this.cmdOk.UseVisualStyleBackColor = true;
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// edMUInitialization
			// 
			this.edMUInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.edMUInitialization.Location = new System.Drawing.Point(136, 16);
			this.edMUInitialization.Name = "edMUInitialization";
			this.edMUInitialization.ReadOnly = true;
			this.edMUInitialization.Size = new System.Drawing.Size(333, 20);
			this.edMUInitialization.TabIndex = 1;
			// 
			// stMUInitialization
			// 
			this.stMUInitialization.BackColor = System.Drawing.Color.Transparent;
			this.stMUInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stMUInitialization.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stMUInitialization.Location = new System.Drawing.Point(9, 16);
			this.stMUInitialization.Name = "stMUInitialization";
			this.stMUInitialization.Size = new System.Drawing.Size(121, 20);
			this.stMUInitialization.TabIndex = 0;
			this.stMUInitialization.Text = "Initialization:";
			this.stMUInitialization.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// edBuildNo
			// 
			this.edBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.edBuildNo.Location = new System.Drawing.Point(369, 42);
			this.edBuildNo.Name = "edBuildNo";
			this.edBuildNo.ReadOnly = true;
			this.edBuildNo.Size = new System.Drawing.Size(100, 20);
			this.edBuildNo.TabIndex = 9;
			// 
			// stBuildNo
			// 
			this.stBuildNo.BackColor = System.Drawing.Color.Transparent;
			this.stBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stBuildNo.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stBuildNo.Location = new System.Drawing.Point(242, 42);
			this.stBuildNo.Name = "stBuildNo";
			this.stBuildNo.Size = new System.Drawing.Size(121, 20);
			this.stBuildNo.TabIndex = 8;
			this.stBuildNo.Text = "Build Number:";
			this.stBuildNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// stSerial
			// 
			this.stSerial.BackColor = System.Drawing.Color.Transparent;
			this.stSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stSerial.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stSerial.Location = new System.Drawing.Point(9, 16);
			this.stSerial.Name = "stSerial";
			this.stSerial.Size = new System.Drawing.Size(121, 20);
			this.stSerial.TabIndex = 0;
			this.stSerial.Text = "Customer ID:";
			this.stSerial.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// edVersion
			// 
			this.edVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.edVersion.Location = new System.Drawing.Point(136, 42);
			this.edVersion.Name = "edVersion";
			this.edVersion.ReadOnly = true;
			this.edVersion.Size = new System.Drawing.Size(100, 20);
			this.edVersion.TabIndex = 3;
			// 
			// edSerial
			// 
			this.edSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.edSerial.Location = new System.Drawing.Point(136, 16);
			this.edSerial.Name = "edSerial";
			this.edSerial.ReadOnly = true;
			this.edSerial.Size = new System.Drawing.Size(100, 20);
			this.edSerial.TabIndex = 1;
			// 
			// stVersion
			// 
			this.stVersion.BackColor = System.Drawing.Color.Transparent;
			this.stVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stVersion.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stVersion.Location = new System.Drawing.Point(9, 42);
			this.stVersion.Name = "stVersion";
			this.stVersion.Size = new System.Drawing.Size(121, 20);
			this.stVersion.TabIndex = 2;
			this.stVersion.Text = "Component Version:";
			this.stVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// stLicenseExpiration
			// 
			this.stLicenseExpiration.BackColor = System.Drawing.Color.Transparent;
			this.stLicenseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stLicenseExpiration.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stLicenseExpiration.Location = new System.Drawing.Point(242, 19);
			this.stLicenseExpiration.Name = "stLicenseExpiration";
			this.stLicenseExpiration.Size = new System.Drawing.Size(121, 20);
			this.stLicenseExpiration.TabIndex = 6;
			this.stLicenseExpiration.Text = "License Key Expiration:";
			this.stLicenseExpiration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// edLicenseExpiration
			// 
			this.edLicenseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.edLicenseExpiration.Location = new System.Drawing.Point(369, 19);
			this.edLicenseExpiration.Name = "edLicenseExpiration";
			this.edLicenseExpiration.ReadOnly = true;
			this.edLicenseExpiration.Size = new System.Drawing.Size(100, 20);
			this.edLicenseExpiration.TabIndex = 7;
			// 
			// gbComponent
			// 
			this.gbComponent.BackColor = System.Drawing.Color.Transparent;
			this.gbComponent.Controls.Add(this.stLicenseVersion);
			this.gbComponent.Controls.Add(this.edLicenseVersion);
			this.gbComponent.Controls.Add(this.stSerial);
			this.gbComponent.Controls.Add(this.edLicenseExpiration);
			this.gbComponent.Controls.Add(this.stLicenseExpiration);
			this.gbComponent.Controls.Add(this.stVersion);
			this.gbComponent.Controls.Add(this.edSerial);
			this.gbComponent.Controls.Add(this.edBuildNo);
			this.gbComponent.Controls.Add(this.edVersion);
			this.gbComponent.Controls.Add(this.stBuildNo);
			this.gbComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbComponent.ForeColor = System.Drawing.Color.Blue;
			this.gbComponent.Location = new System.Drawing.Point(8, 12);
			this.gbComponent.Name = "gbComponent";
			this.gbComponent.Size = new System.Drawing.Size(480, 99);
			this.gbComponent.TabIndex = 0;
			this.gbComponent.TabStop = false;
			this.gbComponent.Text = "SSIS Component";
			// 
			// stLicenseVersion
			// 
			this.stLicenseVersion.BackColor = System.Drawing.Color.Transparent;
			this.stLicenseVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stLicenseVersion.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stLicenseVersion.Location = new System.Drawing.Point(9, 68);
			this.stLicenseVersion.Name = "stLicenseVersion";
			this.stLicenseVersion.Size = new System.Drawing.Size(121, 20);
			this.stLicenseVersion.TabIndex = 4;
			this.stLicenseVersion.Text = "License Key Version:";
			this.stLicenseVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// edLicenseVersion
			// 
			this.edLicenseVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.edLicenseVersion.Location = new System.Drawing.Point(136, 68);
			this.edLicenseVersion.Name = "edLicenseVersion";
			this.edLicenseVersion.ReadOnly = true;
			this.edLicenseVersion.Size = new System.Drawing.Size(100, 20);
			this.edLicenseVersion.TabIndex = 5;
			// 
			// gbMatchUP
			// 
			this.gbMatchUP.BackColor = System.Drawing.Color.Transparent;
			this.gbMatchUP.Controls.Add(this.edMUBuildNo);
			this.gbMatchUP.Controls.Add(this.stMUBuildNo);
			this.gbMatchUP.Controls.Add(this.edMUDatabaseExpiration);
			this.gbMatchUP.Controls.Add(this.stMUDatabaseExpiration);
			this.gbMatchUP.Controls.Add(this.edMUDatabaseDate);
			this.gbMatchUP.Controls.Add(this.stMUDatabaseDate);
			this.gbMatchUP.Controls.Add(this.stMUInitialization);
			this.gbMatchUP.Controls.Add(this.edMUInitialization);
			this.gbMatchUP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbMatchUP.ForeColor = System.Drawing.Color.Blue;
			this.gbMatchUP.Location = new System.Drawing.Point(8, 117);
			this.gbMatchUP.Name = "gbMatchUP";
			this.gbMatchUP.Size = new System.Drawing.Size(480, 98);
			this.gbMatchUP.TabIndex = 1;
			this.gbMatchUP.TabStop = false;
			this.gbMatchUP.Text = "MatchUp Object";
			// 
			// edMUBuildNo
			// 
			this.edMUBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.edMUBuildNo.Location = new System.Drawing.Point(369, 42);
			this.edMUBuildNo.Name = "edMUBuildNo";
			this.edMUBuildNo.ReadOnly = true;
			this.edMUBuildNo.Size = new System.Drawing.Size(100, 20);
			this.edMUBuildNo.TabIndex = 5;
			// 
			// stMUBuildNo
			// 
			this.stMUBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stMUBuildNo.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stMUBuildNo.Location = new System.Drawing.Point(242, 42);
			this.stMUBuildNo.Name = "stMUBuildNo";
			this.stMUBuildNo.Size = new System.Drawing.Size(121, 20);
			this.stMUBuildNo.TabIndex = 4;
			this.stMUBuildNo.Text = "Build Number:";
			this.stMUBuildNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// edMUDatabaseExpiration
			// 
			this.edMUDatabaseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.edMUDatabaseExpiration.Location = new System.Drawing.Point(136, 68);
			this.edMUDatabaseExpiration.Name = "edMUDatabaseExpiration";
			this.edMUDatabaseExpiration.ReadOnly = true;
			this.edMUDatabaseExpiration.Size = new System.Drawing.Size(100, 20);
			this.edMUDatabaseExpiration.TabIndex = 7;
			// 
			// stMUDatabaseExpiration
			// 
			this.stMUDatabaseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stMUDatabaseExpiration.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stMUDatabaseExpiration.Location = new System.Drawing.Point(9, 68);
			this.stMUDatabaseExpiration.Name = "stMUDatabaseExpiration";
			this.stMUDatabaseExpiration.Size = new System.Drawing.Size(121, 20);
			this.stMUDatabaseExpiration.TabIndex = 6;
			this.stMUDatabaseExpiration.Text = "Database Expiration:";
			this.stMUDatabaseExpiration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// edMUDatabaseDate
			// 
			this.edMUDatabaseDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.edMUDatabaseDate.Location = new System.Drawing.Point(136, 42);
			this.edMUDatabaseDate.Name = "edMUDatabaseDate";
			this.edMUDatabaseDate.ReadOnly = true;
			this.edMUDatabaseDate.Size = new System.Drawing.Size(100, 20);
			this.edMUDatabaseDate.TabIndex = 3;
			// 
			// stMUDatabaseDate
			// 
			this.stMUDatabaseDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stMUDatabaseDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stMUDatabaseDate.Location = new System.Drawing.Point(9, 42);
			this.stMUDatabaseDate.Name = "stMUDatabaseDate";
			this.stMUDatabaseDate.Size = new System.Drawing.Size(121, 20);
			this.stMUDatabaseDate.TabIndex = 2;
			this.stMUDatabaseDate.Text = "Database Date:";
			this.stMUDatabaseDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ConfigurationTestForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(497, 254);
			this.Controls.Add(this.gbMatchUP);
			this.Controls.Add(this.gbComponent);
			this.Controls.Add(this.cmdOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfigurationTestForm";
			this.ShowInTaskbar = false;
			this.Text = "Test Configuration Results";
			this.gbComponent.ResumeLayout(false);
			this.gbComponent.PerformLayout();
			this.gbMatchUP.ResumeLayout(false);
			this.gbMatchUP.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
