/*
 * Shows a modal notice naming the current license edition (Community, Lite or none) and offers to
 * apply a license key or continue. The constructor stores the mode. The Load handler picks
 * localized heading and description texts for that mode and shows the community-edition link only
 * in the no-license case. The two buttons map to dialog results that depend on the mode. Both
 * links open help addresses through Process.Start.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using QuadeVik;
using static ZensaNo.MatchUPSettings;

namespace ZensaNo
{
	/// <summary>
	/// Summary description for LicenseModeForm.
	/// </summary>
	public class LicenseModeForm : MDForm
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label stLicenseMode;
		private System.Windows.Forms.Button btnContinue;
		private System.Windows.Forms.Button btnSwitch;
		private System.Windows.Forms.LinkLabel lkLicenseMode;
		private System.Windows.Forms.LinkLabel lkNorviraData;
		private System.Windows.Forms.Label stModeDescription;
		/// <summary>
		/// Set in the constructor and read by the Load handler and the Continue handler.
		/// </summary>
		private eMatchUPVersion LicenseMode;

          private void InitializeComponent()
          {
               System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseModeForm));
               this.pictureBox1 = new System.Windows.Forms.PictureBox();
               this.stLicenseMode = new System.Windows.Forms.Label();
               this.btnContinue = new System.Windows.Forms.Button();
               this.btnSwitch = new System.Windows.Forms.Button();
               this.lkLicenseMode = new System.Windows.Forms.LinkLabel();
               this.lkNorviraData = new System.Windows.Forms.LinkLabel();
               this.stModeDescription = new System.Windows.Forms.Label();
               ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
               this.SuspendLayout();
               // 
               // pictureBox1
               // 
               this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
               this.pictureBox1.Image = global::TalriRex.Properties.Resources.NorviraData;
               this.pictureBox1.Location = new System.Drawing.Point(10, 12);
               this.pictureBox1.Name = "pictureBox1";
               this.pictureBox1.Size = new System.Drawing.Size(105, 30);
               this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
               this.pictureBox1.TabIndex = 11;
               this.pictureBox1.TabStop = false;
               // 
               // stLicenseMode
               // 
               this.stLicenseMode.BackColor = System.Drawing.Color.Transparent;
               this.stLicenseMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
               this.stLicenseMode.Location = new System.Drawing.Point(12, 46);
               this.stLicenseMode.Name = "stLicenseMode";
               this.stLicenseMode.Size = new System.Drawing.Size(256, 21);
               this.stLicenseMode.TabIndex = 3;
               this.stLicenseMode.Text = "No License Key Specified";
               // 
               // btnContinue
               // 
               this.btnContinue.DialogResult = System.Windows.Forms.DialogResult.Cancel;
               this.btnContinue.Location = new System.Drawing.Point(407, 239);
               this.btnContinue.Name = "btnContinue";
               this.btnContinue.Size = new System.Drawing.Size(104, 23);
               this.btnContinue.TabIndex = 1;
               this.btnContinue.Text = "Continue";
               this.btnContinue.UseVisualStyleBackColor = true;
               this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
               // 
               // btnSwitch
               // 
               this.btnSwitch.DialogResult = System.Windows.Forms.DialogResult.OK;
               this.btnSwitch.Location = new System.Drawing.Point(297, 239);
               this.btnSwitch.Name = "btnSwitch";
               this.btnSwitch.Size = new System.Drawing.Size(104, 23);
               this.btnSwitch.TabIndex = 0;
               this.btnSwitch.Text = "Apply License Key";
               this.btnSwitch.UseVisualStyleBackColor = true;
               this.btnSwitch.Click += new System.EventHandler(this.btnSwitch_Click);
               // 
               // lkLicenseMode
               // 
               this.lkLicenseMode.BackColor = System.Drawing.Color.Transparent;
               this.lkLicenseMode.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
               this.lkLicenseMode.LinkArea = new System.Windows.Forms.LinkArea(78, 90);
               this.lkLicenseMode.Location = new System.Drawing.Point(16, 171);
               this.lkLicenseMode.Name = "lkLicenseMode";
               this.lkLicenseMode.Size = new System.Drawing.Size(483, 26);
               this.lkLicenseMode.TabIndex = 12;
               this.lkLicenseMode.TabStop = true;
               this.lkLicenseMode.Text = "A limited-feature Community Edition version of this product is available at:\r\nhttp" +
        "://www.norviradata.example/free-trials/data-quality-components-for-ssis-community.htm" +
        ".";
               this.lkLicenseMode.UseCompatibleTextRendering = true;
               this.lkLicenseMode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkLicenseMode_LinkClicked);
               // 
               // lkNorviraData
               // 
               this.lkNorviraData.BackColor = System.Drawing.Color.Transparent;
               this.lkNorviraData.LinkArea = new System.Windows.Forms.LinkArea(62, 12);
               this.lkNorviraData.Location = new System.Drawing.Point(16, 208);
               this.lkNorviraData.Name = "lkNorviraData";
               this.lkNorviraData.Size = new System.Drawing.Size(483, 28);
               this.lkNorviraData.TabIndex = 17;
               this.lkNorviraData.TabStop = true;
               this.lkNorviraData.Text = "To explore the full capabilities of this component, contact a Norvira Data sales " +
        "representative at 1-800-555-0100.";
               this.lkNorviraData.UseCompatibleTextRendering = true;
               this.lkNorviraData.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkNorviraData_LinkClicked);
               // 
               // stModeDescription
               // 
               this.stModeDescription.BackColor = System.Drawing.Color.Transparent;
               this.stModeDescription.Location = new System.Drawing.Point(16, 74);
               this.stModeDescription.Name = "stModeDescription";
               this.stModeDescription.Size = new System.Drawing.Size(483, 108);
               this.stModeDescription.TabIndex = 18;
               this.stModeDescription.Text = "label1";
               // 
               // LicenseModeForm
               // 
               this.ClientSize = new System.Drawing.Size(521, 273);
               this.Controls.Add(this.lkLicenseMode);
               this.Controls.Add(this.stModeDescription);
               this.Controls.Add(this.lkNorviraData);
               this.Controls.Add(this.pictureBox1);
               this.Controls.Add(this.stLicenseMode);
               this.Controls.Add(this.btnContinue);
               this.Controls.Add(this.btnSwitch);
               this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
               this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
               this.MaximizeBox = false;
               this.MinimizeBox = false;
               this.Name = "LicenseModeForm";
               this.Text = "No License Key Specified";
               this.Load += new System.EventHandler(this.LicenseModeForm_Load);
               ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
               this.ResumeLayout(false);
               this.PerformLayout();

          }

          public LicenseModeForm(eMatchUPVersion licMode)
		{
               LicenseMode = licMode;
               InitializeComponent();
		}

          private void LicenseModeForm_Load(object sender, EventArgs e)
          {
               lkLicenseMode.Visible = false;
               // Any value other than Community or Lite falls to the default branch and is treated
               // as no license.
               switch (LicenseMode)
               {
                    case eMatchUPVersion.Community:
                         stLicenseMode.Text = GetLocalizedString("CommunityEdMode");
                         stModeDescription.Text = GetLocalizedString("CommunityEditionText");
                         break;
                    case eMatchUPVersion.Lite:
                         stLicenseMode.Text = GetLocalizedString("LiteEdMode");
                         stModeDescription.Text = GetLocalizedString("LiteEditionText");
                         break;
                    case eMatchUPVersion.NoLicense:
                    default:
                         stLicenseMode.Text = GetLocalizedString("NoLicenseMode");
                         stModeDescription.Text = GetLocalizedString("NoLicenseText");
                         lkLicenseMode.Visible = true;
                         break;
               }

               // The window title copies the localized heading chosen above.
               this.Text = stLicenseMode.Text;
          }

          private void lkNorviraData_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
          {
               System.Diagnostics.Process.Start(MDHelpUrlsLoc.MDContactHtm);
          }

          private void lkLicenseMode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
          {
               System.Diagnostics.Process.Start(MDHelpUrlsLoc.CommunityEditionLicenseHtm);
          }

          private void btnSwitch_Click(object sender, EventArgs e)
          {
               this.DialogResult = DialogResult.OK;  
          }

          private void btnContinue_Click(object sender, EventArgs e)
          {
               // The designer sets this button's DialogResult to Cancel. This handler keeps Cancel
               // for Community and Lite but returns OK in any other mode, so without a license
               // both buttons give OK.
               if (LicenseMode == eMatchUPVersion.Community || LicenseMode == eMatchUPVersion.Lite)
               {
                    this.DialogResult = DialogResult.Cancel;
               }
               else
               {
                    this.DialogResult = DialogResult.OK;
               }
          }

    }
}
