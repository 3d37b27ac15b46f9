/*
 * Shows a read-only dialog with the running assembly's file version and build number, plus a
 * property service response and version that the caller supplies in a ConfigurationTest. The
 * constructor stores the caller's values before building the controls, because InitializeControls
 * copies configTest into text boxes that InitializeComponent must already have created. The Close
 * button sets DialogResult to OK, which ends a modal showing of the form, and the Help button
 * opens a help page.
 */
#region USING DIRECTIVES
using System;
using System.Reflection;
using System.Windows.Forms;
using TalriRex.Resources;
using QuadeVik;
#endregion

namespace DorneVan
{
    public partial class WebServiceTestForm : MDSSISForm
    {
        public struct ConfigurationTest
        {
            public String Property { get; set; }
            public String PropertyVersion { get; set; }
        }

        private ConfigurationTest configTest;

        PropertySettings settings;

        public WebServiceTestForm(
                                    ConfigurationTest configTest_,
                                    PropertySettings  settings_
                                  )
        {
            this.configTest = configTest_;
            this.settings = settings_;
            InitializeComponent();
            InitializeControls();
        }

        private void InitializeControls()
        {
            edVersion.Text = ((AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyFileVersionAttribute))).Version;

            object[] attributes;
            attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false);
            // The executing assembly must carry an AssemblyBuildNumber attribute, because an empty
            // array makes this index throw.
            edBuildNo.Text = ((AssemblyBuildNumber)(attributes[0])).BuildNumber;

            edProperty.Text = configTest.Property;
            edPropertyVersion.Text = configTest.PropertyVersion;
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void cmdHelp_Click(object sender, EventArgs e)
        {
            // Process.Start hands the location to the shell, so it opens in the system's default
            // handler.
            System.Diagnostics.Process.Start(@MDHelpUrlsLoc.PropertyAdvancedConfigurationHtm);
        }
    }
}
