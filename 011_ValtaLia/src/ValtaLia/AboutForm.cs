/*
 * Sets up the About dialog. The constructor turns lines of the address text into links, tagging
 * each with a description that the click handler later tests, and fills the version, license and
 * customer-ID label templates with string.Format.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;

using System.Text.RegularExpressions;

using System.Reflection;

using Microsoft.SqlServer.Dts.Design;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

namespace ValtaLia
{
	public partial class AboutForm : QuadeVik.MDForm
	{
		public AboutForm(EVCSettings settings_)
		{
			InitializeComponent();

			Regex r;
			Match m;

			// Because '.' does not match line breaks, this matches the first line holding an '@'
			// with a dot after it.
			r = new Regex(@".*[@].*[.].*",RegexOptions.IgnoreCase | RegexOptions.Multiline);
			m = r.Match(lkAddress.Text);
			if (m.Success)
			{
				// This description also serves as the key the click handler compares against, so
				// both strings must stay identical.
				lkAddress.Links.Add(m.Groups[0].Index,m.Groups[0].Length,"Send an email to Norvira Data");
			}

			// Matches the first line containing at least two dots.
			r = new Regex(@".*[.].*[.].*",RegexOptions.IgnoreCase | RegexOptions.Multiline);
			m = r.Match(lkAddress.Text);
			if (m.Success)
			{
				lkAddress.Links.Add(m.Groups[0].Index,m.Groups[0].Length,"Visit Norvira Data's web site");
			}

			// Fills {0} with the file version and {1} with the build number from the first
			// AssemblyBuildNumber attribute.
			stVersion.Text = string.Format(stVersion.Text,((AssemblyFileVersionAttribute)AssemblyFileVersionAttribute.GetCustomAttribute(Assembly.GetExecutingAssembly(),typeof(AssemblyFileVersionAttribute))).Version,((AssemblyBuildNumber)(Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber),false)[0])).BuildNumber);

			string license = settings_.License;
			// A non-empty VariableLicense replaces License, and the chosen value also drives the
			// customer-ID lookup.
			if (!String.IsNullOrEmpty(settings_.VariableLicense))
			{
				license = settings_.VariableLicense;
			}

			stLicense.Text = string.Format(stLicense.Text,license);

			int customerId;
			if (settings_.GetCustomerId(license,out customerId))
			{
				stCustomerId.Text = string.Format(stCustomerId.Text,customerId);
			}
			else
			{
				stCustomerId.Text = string.Format(stCustomerId.Text,"<not specified>");
			}
		}

		private void lkAddress_LinkClicked(object sender_,LinkLabelLinkClickedEventArgs e_)
		{
			lkAddress.Links[lkAddress.Links.IndexOf(e_.Link)].Visited = true;

			// A link not tagged as email is passed to the shell as its own text.
			if ((string)e_.Link.LinkData == "Send an email to Norvira Data")
			{
				Process.Start("mailto:" + lkAddress.Text.Substring(e_.Link.Start,e_.Link.Length));
			}
			else
			{
				Process.Start(lkAddress.Text.Substring(e_.Link.Start,e_.Link.Length));
			}
		}

		private void cmdOk_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}
	}
}
