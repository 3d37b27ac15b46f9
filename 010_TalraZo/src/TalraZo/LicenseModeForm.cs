/*
 * A fixed-size dialog shown when no license key is set. Load picks the localized title and
 * description, using the community-edition texts when the constructor flag is set. The Apply
 * License Key button closes the dialog with OK and Continue closes it with Cancel, and the caller
 * reads that result.
 */
using QuadeVik;
using System;
using System.Windows.Forms;

namespace TalraZo
{
	public class LicenseModeForm : MDForm
	{
		private bool communityEdition;

		private PictureBox pictureBox1;
		private Label stLicenseMode;
		private Button btnContinue;
		private Button btnSwitch;
		private LinkLabel lkNorviraData;
		private Label stModeDescription;

		public LicenseModeForm(bool commDemo)
		{
			communityEdition = commDemo;
			InitializeComponent();
		}

		private void LicenseModeForm_Load(object sender, EventArgs e)
		{
			stLicenseMode.Text = GetLocalizedString("NoLicenseMode");
			stModeDescription.Text = GetLocalizedString("NoLicenseText");

			// The community-edition texts replace the no-license texts, and the window caption
			// then copies whichever title was chosen.
			if (communityEdition)
			{
				stModeDescription.Text = GetLocalizedString("CommunityEditionText");
				stLicenseMode.Text = GetLocalizedString("CommunityEditionMode");
			}

			this.Text = stLicenseMode.Text;
		}

		private void lkNorviraData_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Nothing catches exceptions from Process.Start here, unlike the help button in the
			// configuration dialog.
			System.Diagnostics.Process.Start(MDHelpUrlsLoc.MDContactHtm);
		}

		/// <summary>
		/// The designer also sets DialogResult.OK on this button, so the handler and the property
		/// agree.
		/// </summary>
		private void btnSwitch_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		private void btnContinue_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		#region InitializeComponent
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseModeForm));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.stLicenseMode = new System.Windows.Forms.Label();
			this.btnContinue = new System.Windows.Forms.Button();
			this.btnSwitch = new System.Windows.Forms.Button();
			this.lkNorviraData = new System.Windows.Forms.LinkLabel();
			this.stModeDescription = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Image = TalriRex.Properties.Resources.NorviraData;
			this.pictureBox1.Location = new System.Drawing.Point(10, 12);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(105, 30);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 11;
			this.pictureBox1.TabStop = false;
			// 
			// stLicenseMode
			// 
			this.stLicenseMode.BackColor = System.Drawing.Color.Transparent;
			this.stLicenseMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.stLicenseMode.Location = new System.Drawing.Point(12, 46);
			this.stLicenseMode.Name = "stLicenseMode";
			this.stLicenseMode.Size = new System.Drawing.Size(389, 21);
			this.stLicenseMode.TabIndex = 3;
			this.stLicenseMode.Text = "No License Key Specified";
			// 
			// btnContinue
			// 
			this.btnContinue.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnContinue.Location = new System.Drawing.Point(407, 239);
			this.btnContinue.Name = "btnContinue";
			this.btnContinue.Size = new System.Drawing.Size(92, 23);
			this.btnContinue.TabIndex = 1;
			this.btnContinue.Text = "Continue";
			this.btnContinue.UseVisualStyleBackColor = true;
			this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
			// 
			// btnSwitch
			// 
			this.btnSwitch.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSwitch.Location = new System.Drawing.Point(296, 239);
			this.btnSwitch.Name = "btnSwitch";
			this.btnSwitch.Size = new System.Drawing.Size(105, 23);
			this.btnSwitch.TabIndex = 0;
			this.btnSwitch.Text = "Apply License Key";
			this.btnSwitch.UseVisualStyleBackColor = true;
			this.btnSwitch.Click += new System.EventHandler(this.btnSwitch_Click);
			// 
			// lkNorviraData
			// 
			this.lkNorviraData.BackColor = System.Drawing.Color.Transparent;
			this.lkNorviraData.LinkArea = new System.Windows.Forms.LinkArea(62, 12);
			this.lkNorviraData.Location = new System.Drawing.Point(12, 186);
			this.lkNorviraData.Name = "lkNorviraData";
			this.lkNorviraData.Size = new System.Drawing.Size(483, 28);
			this.lkNorviraData.TabIndex = 17;
			this.lkNorviraData.TabStop = true;
			this.lkNorviraData.Text = "To explore the full capabilities of this component, contact a Norvira Data sales representative at 1-800-555-0100.";
			this.lkNorviraData.UseCompatibleTextRendering = true;
			this.lkNorviraData.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkNorviraData_LinkClicked);
			// 
			// stModeDescription
			// 
			this.stModeDescription.BackColor = System.Drawing.Color.Transparent;
			this.stModeDescription.Location = new System.Drawing.Point(12, 77);
			this.stModeDescription.Name = "stModeDescription";
			this.stModeDescription.Size = new System.Drawing.Size(483, 100);
			this.stModeDescription.TabIndex = 18;
			this.stModeDescription.Text = "label1";
			// 
			// LicenseModeForm
			// 
			this.ClientSize = new System.Drawing.Size(511, 273);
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
			this.Text = "No License Specified";
			this.Load += new System.EventHandler(this.LicenseModeForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
