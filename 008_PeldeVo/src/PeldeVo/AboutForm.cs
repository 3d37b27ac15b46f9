using System;
using System.Drawing;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PeldeVo
{
	public class AboutForm : QuadeVik.MDForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pbLogo;
		private System.Windows.Forms.Label stTitle;
		private System.Windows.Forms.Label stVersion;
		private System.Windows.Forms.Label stLibBuild;
		private System.Windows.Forms.Label stLicense;
		private System.Windows.Forms.LinkLabel lkAddress;
		private System.Windows.Forms.Label stCopyright;
		private System.Windows.Forms.Button cmdOk;

		/// <summary>
		/// The labels hold {0} placeholders from InitializeComponent; each is filled once here with
		/// the component version, the profiler library's build and the license.
		/// </summary>
		public AboutForm(ProfilerSettings settings_)
		{
			InitializeComponent();

			// The e-mail line and the web line of the address become links.
			Match m = Regex.Match(lkAddress.Text, @".*[@].*[.].*", RegexOptions.Multiline);
			// With Multiline each pattern matches within one line, and the match's offsets into
			// Text become the link span that the click handler cuts out again.
			if (m.Success)
			{
				// This text also marks the link's kind: the click handler compares against it to
				// decide on the mailto: prefix, so both must stay identical.
				lkAddress.Links.Add(m.Index, m.Length, "Send an email to Norvira Data");
			}
			m = Regex.Match(lkAddress.Text, @"^www[.].*[.].*", RegexOptions.Multiline);
			if (m.Success)
			{
				lkAddress.Links.Add(m.Index, m.Length, "Visit Norvira Data's web site");
			}

			// The assembly must carry AssemblyFileVersionAttribute, or version is null here.
			AssemblyFileVersionAttribute version = (AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyFileVersionAttribute));
			stVersion.Text = string.Format(stVersion.Text, version.Version);

			QuadeVik.mdProfiler profiler = new QuadeVik.mdProfiler();
			stLibBuild.Text = string.Format(stLibBuild.Text, profiler.GetBuildNumber());
			profiler.Dispose();

			stLicense.Text = string.Format(stLicense.Text, settings_.License);
		}

		private void lkAddress_LinkClicked(object sender_, LinkLabelLinkClickedEventArgs e_)
		{
			lkAddress.Links[lkAddress.Links.IndexOf(e_.Link)].Visited = true;
			// Any failure to start the mail client or browser is swallowed, so the dialog stays
			// open.
			try
			{
				string target = lkAddress.Text.Substring(e_.Link.Start, e_.Link.Length);
				System.Diagnostics.Process.Start((string)e_.Link.LinkData == "Send an email to Norvira Data" ? "mailto:" + target : target);
			}
			catch
			{ }
		}

		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pbLogo = new System.Windows.Forms.PictureBox();
			this.stTitle = new System.Windows.Forms.Label();
			this.lkAddress = new System.Windows.Forms.LinkLabel();
			this.stVersion = new System.Windows.Forms.Label();
			this.stLibBuild = new System.Windows.Forms.Label();
			this.stLicense = new System.Windows.Forms.Label();
			this.stCopyright = new System.Windows.Forms.Label();
			this.cmdOk = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// pbLogo
			// 
			this.pbLogo.BackColor = System.Drawing.Color.Transparent;
			this.pbLogo.Image = global::TalriRex.Properties.Resources.CalmeRen;
			this.pbLogo.Location = new System.Drawing.Point(12, 12);
			this.pbLogo.Name = "pbLogo";
			this.pbLogo.Size = new System.Drawing.Size(105, 30);
			this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbLogo.TabStop = false;
			// 
			// stTitle
			// 
			this.stTitle.BackColor = System.Drawing.Color.Transparent;
			this.stTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.stTitle.Location = new System.Drawing.Point(8, 45);
			this.stTitle.Name = "stTitle";
			this.stTitle.Size = new System.Drawing.Size(321, 21);
			this.stTitle.Text = "Profiler";
			// 
			// lkAddress
			// 
			this.lkAddress.BackColor = System.Drawing.Color.Transparent;
			this.lkAddress.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
			this.lkAddress.Location = new System.Drawing.Point(9, 74);
			this.lkAddress.Name = "lkAddress";
			this.lkAddress.Size = new System.Drawing.Size(320, 99);
			this.lkAddress.TabIndex = 1;
			this.lkAddress.Text = "Norvira Data Corporation\r\n100 Example Street\r\nSpringfield, ST 00000\r\n\r\n1-555-555-0100\r\ninfo@norviradata.example\r\nwww.norviradata.example";
			this.lkAddress.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkAddress_LinkClicked);
			// 
			// stVersion
			// 
			this.stVersion.BackColor = System.Drawing.Color.Transparent;
			this.stVersion.Location = new System.Drawing.Point(12, 180);
			this.stVersion.Name = "stVersion";
			this.stVersion.Size = new System.Drawing.Size(190, 20);
			this.stVersion.Text = "Component Version: {0}";
			// 
			// stLibBuild
			// 
			this.stLibBuild.BackColor = System.Drawing.Color.Transparent;
			this.stLibBuild.Location = new System.Drawing.Point(211, 180);
			this.stLibBuild.Name = "stLibBuild";
			this.stLibBuild.Size = new System.Drawing.Size(161, 20);
			this.stLibBuild.Text = "Library Build: {0}";
			// 
			// stLicense
			// 
			this.stLicense.BackColor = System.Drawing.Color.Transparent;
			this.stLicense.Location = new System.Drawing.Point(12, 203);
			this.stLicense.Name = "stLicense";
			this.stLicense.Size = new System.Drawing.Size(363, 20);
			this.stLicense.Text = "License: {0}";
			// 
			// stCopyright
			// 
			this.stCopyright.BackColor = System.Drawing.Color.Transparent;
			this.stCopyright.Location = new System.Drawing.Point(9, 240);
			this.stCopyright.Name = "stCopyright";
			this.stCopyright.Size = new System.Drawing.Size(363, 20);
			this.stCopyright.Text = "Copyright © Norvira Data Corporation. All rights reserved.";
			// 
			// cmdOk
			// 
			this.cmdOk.Location = new System.Drawing.Point(155, 275);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(75, 23);
			this.cmdOk.TabIndex = 0;
			this.cmdOk.Text = "Close";
			this.cmdOk.UseVisualStyleBackColor = true;
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// AboutForm
			// 
			this.AcceptButton = this.cmdOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 310);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.stCopyright);
			this.Controls.Add(this.stLicense);
			this.Controls.Add(this.stLibBuild);
			this.Controls.Add(this.stVersion);
			this.Controls.Add(this.lkAddress);
			this.Controls.Add(this.stTitle);
			this.Controls.Add(this.pbLogo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.ShowInTaskbar = false;
			this.Text = "About";
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
