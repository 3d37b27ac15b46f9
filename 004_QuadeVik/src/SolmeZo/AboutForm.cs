/*
 * Shows an About dialog. On construction it turns the email line and web line of the address label
 * into links, and fills the version, library build and license labels from their designer text
 * templates. The description string given to each link in the constructor is what the click
 * handler later compares, to choose between a mailto: launch and a plain shell launch of the link
 * text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Text.RegularExpressions;

using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

namespace SolmeZo
{
	public class AboutForm : QuadeVik.MDForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pbLogo;
		private System.Windows.Forms.Label stTitle;
		private System.Windows.Forms.Label stLibBuild;
		private System.Windows.Forms.Label stLicense;
		private System.Windows.Forms.LinkLabel lkAddress;
		private System.Windows.Forms.Label stCopyright;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.Label stVersion;


		public AboutForm(CleanserSettings settings_)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            //
			//Highlight the email address
			//
			Regex r = new Regex(@".*[@].*[.].*", RegexOptions.IgnoreCase | RegexOptions.Multiline);
			// Without Singleline, .* cannot cross a line break, so the first match is the whole
			// first line holding an @ with a later dot: the email line.
			Match m = r.Match(lkAddress.Text);
			if (m.Success)
			{
				lkAddress.Links.Add(m.Groups[0].Index,m.Groups[0].Length, "Send an email to Norvira Data");
			}

			//
			//Highlight web addresses, anything.anything.anything
			//
			r = new Regex(@".*[.].*[.].*", RegexOptions.IgnoreCase | RegexOptions.Multiline);
			// This pattern needs two dots on one line, so the email line, with one dot, is skipped
			// and the www line matches.
			m = r.Match(lkAddress.Text);
			if (m.Success)
			{
				lkAddress.Links.Add(m.Groups[0].Index,m.Groups[0].Length, "Visit Norvira Data's web site");
			}


            //Get build number
			QuadeVik.ixdaLin cleaner = new QuadeVik.ixdaLin();

            AssemblyFileVersionAttribute version = (AssemblyFileVersionAttribute)System.Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyFileVersionAttribute));
            // Each label's designer text holds a {0} placeholder, which Format replaces with the
            // file version or library build.
            stVersion.Text = string.Format(stVersion.Text, version.Version);
            stLibBuild.Text = string.Format(stLibBuild.Text, cleaner.GetBuildNumber());
			// The cleaner object is only needed for its build number, so it is disposed at once.
			cleaner.Dispose();

			//update status
			stLicense.Text = string.Format(stLicense.Text, settings_.License);
		}

		private void lkAddress_LinkClicked(object sender_, LinkLabelLinkClickedEventArgs e_)
		{
			//Change visited status to true
			lkAddress.Links[lkAddress.Links.IndexOf(e_.Link)].Visited = true;

			//Go to web address or open new email
			try
			{
				// LinkData is the description added in the constructor, so the two strings must
				// stay identical for email links to get the mailto: prefix.
				if((string) e_.Link.LinkData == "Send an email to Norvira Data")
				{
					// The link's Start and Length cut its own text out of the label, for example
					// the email line.
					System.Diagnostics.Process.Start("mailto:" + lkAddress.Text.Substring(e_.Link.Start,e_.Link.Length));
				}
				else
				{
					System.Diagnostics.Process.Start(lkAddress.Text.Substring(e_.Link.Start,e_.Link.Length));
				}
			}
			catch
			{}
		}

		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult closes the form when it is shown modally.
			this.DialogResult = DialogResult.OK;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
			this.stCopyright = new System.Windows.Forms.Label();
			this.lkAddress = new System.Windows.Forms.LinkLabel();
			this.stLicense = new System.Windows.Forms.Label();
			this.stLibBuild = new System.Windows.Forms.Label();
			this.stTitle = new System.Windows.Forms.Label();
			this.pbLogo = new System.Windows.Forms.PictureBox();
			this.cmdOk = new System.Windows.Forms.Button();
			this.stVersion = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// stCopyright
			// 
			this.stCopyright.BackColor = System.Drawing.Color.Transparent;
			this.stCopyright.Location = new System.Drawing.Point(9, 245);
			this.stCopyright.Name = "stCopyright";
			this.stCopyright.Size = new System.Drawing.Size(320, 20);
			this.stCopyright.TabIndex = 12;
			this.stCopyright.Text = "Copyright © 2017 Norvira Data Corporation. All rights reserved.";
			this.stCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lkAddress
			// 
			this.lkAddress.BackColor = System.Drawing.Color.Transparent;
			this.lkAddress.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
			this.lkAddress.Location = new System.Drawing.Point(9, 74);
			this.lkAddress.Name = "lkAddress";
			this.lkAddress.Size = new System.Drawing.Size(320, 99);
			this.lkAddress.TabIndex = 8;
			this.lkAddress.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkAddress_LinkClicked);
			this.lkAddress.Text = "Norvira Data Corporation\r\n100 Example Street\r\nSpringfield, ST 00000" +
    "\r\n\r\n1-555-555-0100\r\ninfo@norviradata.example\r\nwww.norviradata.example";
			// 
			// stLicense
			// 
			this.stLicense.BackColor = System.Drawing.Color.Transparent;
			this.stLicense.Location = new System.Drawing.Point(12, 206);
			this.stLicense.Name = "stLicense";
			this.stLicense.Size = new System.Drawing.Size(363, 20);
			this.stLicense.TabIndex = 1;
			this.stLicense.Text = "License: {0}";
			this.stLicense.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// stLibBuild
			// 
			this.stLibBuild.BackColor = System.Drawing.Color.Transparent;
			this.stLibBuild.Location = new System.Drawing.Point(211, 189);
			this.stLibBuild.Name = "stLibBuild";
			this.stLibBuild.Size = new System.Drawing.Size(161, 20);
			this.stLibBuild.TabIndex = 9;
			this.stLibBuild.Text = "Library Build: {0}";
			this.stLibBuild.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// stTitle
			// 
			this.stTitle.BackColor = System.Drawing.Color.Transparent;
			this.stTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.stTitle.Location = new System.Drawing.Point(8, 41);
			this.stTitle.Name = "stTitle";
			this.stTitle.Size = new System.Drawing.Size(321, 21);
			this.stTitle.TabIndex = 6;
			this.stTitle.Text = "Generalized Cleanser";
			// 
			// pbLogo
			// 
			this.pbLogo.BackColor = System.Drawing.Color.Transparent;
			this.pbLogo.Image = global::TalriRex.Properties.Resources.NorviraData;
			this.pbLogo.Location = new System.Drawing.Point(12, 12);
			this.pbLogo.Name = "pbLogo";
			this.pbLogo.Size = new System.Drawing.Size(105, 30);
			this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbLogo.TabIndex = 7;
			this.pbLogo.TabStop = false;
			// 
			// cmdOk
			// 
			this.cmdOk.Location = new System.Drawing.Point(155, 280);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(75, 23);
			this.cmdOk.TabIndex = 0;
			this.cmdOk.Text = "Close";
			this.cmdOk.UseVisualStyleBackColor = true;
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// stVersion
			// 
			this.stVersion.BackColor = System.Drawing.Color.Transparent;
			this.stVersion.Location = new System.Drawing.Point(12, 189);
			this.stVersion.Name = "stVersion";
			this.stVersion.Size = new System.Drawing.Size(171, 20);
			this.stVersion.TabIndex = 13;
			this.stVersion.Text = "Component Version: {0}";
			this.stVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// AboutForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 315);
			this.Controls.Add(this.stVersion);
			this.Controls.Add(this.stLicense);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.stCopyright);
			this.Controls.Add(this.lkAddress);
			this.Controls.Add(this.stLibBuild);
			this.Controls.Add(this.stTitle);
			this.Controls.Add(this.pbLogo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.ShowInTaskbar = false;
			this.Text = "About";
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}


}
