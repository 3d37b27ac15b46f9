/*
 * Fills in the about dialog at construction. It turns the email and web lines of the address label
 * into clickable links and puts the version, build number, license and customer ID into the format
 * placeholders that the designer set on the labels. A link click marks the link as visited and
 * starts either a mailto or the link's text, depending on the link data stored when the link was
 * added.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Reflection;

namespace IxsaTec
{
    public partial class AboutForm : QuadeVik.MDForm
    {
        public AboutForm(BusinessCoderSettings settings_)
        {
            InitializeComponent();

            // Add the links to the address label
            Regex regex;
            Match match;

            // Highlight the email address
            regex = new Regex(".*[@].*[.].*", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            match = regex.Match(lkAddress.Text);
            if (match.Success)
                lkAddress.Links.Add(match.Groups[0].Index, match.Groups[0].Length, GetLocalizedString("abtEmail"));

            // Highlight the web site
            regex = new Regex(".*[.].*[.].*", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            match = regex.Match(lkAddress.Text);
            if (match.Success)
                lkAddress.Links.Add(match.Groups[0].Index, match.Groups[0].Length, GetLocalizedString("abtWebSite"));


            // Add build number to version
            stVersion.Text = string.Format(stVersion.Text, ((AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyFileVersionAttribute))).Version, ((AssemblyBuildNumber)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false)[0]).BuildNumber);

            // Set the license
            stLicense.Text = string.Format(stLicense.Text, settings_.License);

            // Set the customer id
            int nCustomerId;
            // If no customer ID can be taken from the license, the placeholder gets the localized
            // "not specified" text instead.
            if (settings_.GetCustomerId(settings_.License, out nCustomerId))
                stCustomerId.Text = string.Format(stCustomerId.Text, nCustomerId);
            else
                stCustomerId.Text = string.Format(stCustomerId.Text, GetLocalizedString("abtNotSpecified"));
        }

        private void lkAddress_LinkClicked(object sender_, LinkLabelLinkClickedEventArgs e_)
        {
            // Mark the links as visited
            lkAddress.Links[lkAddress.Links.IndexOf(e_.Link)].Visited = true;

            // The link data set in the constructor identifies the email link. Any other link's
            // text is passed to the shell as a web address.
            if ((string)e_.Link.LinkData == GetLocalizedString("abtEmail"))
                Process.Start("mailto:" + lkAddress.Text.Substring(e_.Link.Start, e_.Link.Length));
            else
                Process.Start(lkAddress.Text.Substring(e_.Link.Start, e_.Link.Length));
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            // On a dialog shown modally, setting DialogResult closes it.
            DialogResult = DialogResult.Cancel;
        }
    }
}
