/*
 * Shows a fixed dialog with the running assembly's file version and build number, the license
 * expiration, and one list row per entry in the caller's ConfigurationTest. The caller must fill
 * ConfigurationTest before constructing the form, because the constructor reads it only once. Each
 * web service value is split into a version and a comment, and the comment selects the row's icon.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;

namespace TellaTor
{
    public partial class ConfigurationTestForm : QuadeVik.MDSSISForm
    {
        ConfigurationTest ConfigTest;

        public class ConfigurationTest
        {
            public DateTime LicenseExpiration = new DateTime();
            /// <summary>
            /// Maps service name to a "version#comment" string; Dictionary.Add throws if the same
            /// name is added twice.
            /// </summary>
            public Dictionary<string, string> WebSrvList = new Dictionary<string, string>();

            public void SetWebServInfo(string name, string listInfo)
            {
                WebSrvList.Add(name, listInfo);
            }
        }

        public ConfigurationTestForm(ConfigurationTest configTest_)
        {
            ConfigTest = configTest_;

            InitializeComponent();
            InitializeControls();

            cmdOk.Focus();
        }

        private void InitializeControls()
        {
            //Component
            edVersion.Text = ((AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyFileVersionAttribute))).Version;

            Assembly exe = Assembly.GetExecutingAssembly();
            object[] buildAttribs = exe.GetCustomAttributes(typeof(AssemblyBuildNumber), false);
            // The executing assembly must carry an AssemblyBuildNumber attribute, or indexing the
            // empty array throws.
            edBuildNo.Text = ((AssemblyBuildNumber)buildAttribs[0]).BuildNumber;
            
            // Year 1 is the default DateTime left by the field initializer, shown as non-expiring.
            if (ConfigTest.LicenseExpiration.Year == 1)
                edLicenseExpiration.Text = GetLocalizedString("tstNonExpiring");
            else
                edLicenseExpiration.Text = String.Format("{0:d}", ConfigTest.LicenseExpiration);

            //Web Service Info
            foreach (KeyValuePair<string, string> pair in ConfigTest.WebSrvList)
            {
                int iconIndex = 0;
                string webSrvVersion = "0.0.0.0";
                string webSrvComment = "Not Available";

                string[] dataSplit = pair.Value.Split('#');
                webSrvVersion = dataSplit[0];
                webSrvComment = dataSplit[1];

                //Fail and Issue Recieving Info Load Error Icon
                string upperCaseComment = webSrvComment.ToUpper();
                if (upperCaseComment.Contains("FAIL") ||
                    upperCaseComment.Contains("ERROR"))
                {
                    iconIndex = 2;
                }

                //version not available
                if (webSrvComment.Equals("Not Available"))
                {
                    iconIndex = 1;
                }
                
                // Icon indices 0, 1 and 2 map to the success, warning and error images; the first
                // column holds only the icon.
                ListViewItem lvi = new ListViewItem("");
                lvi.ImageIndex = iconIndex;
                lvi.SubItems.Add(pair.Key);		// Key Item
                lvi.SubItems.Add(webSrvVersion);		// Version Item
                lvi.SubItems.Add(webSrvComment);  // Comment Item
                lvServices.Items.Add(lvi);
            }

            lvServices.Refresh();
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void cmdHelp_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Any failure to open the help page is swallowed, and the dialog stays open.
                System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.SmartMoverAdvancedConfigurationHtm);
            }
            catch
            {
            }
        }
    }
}
