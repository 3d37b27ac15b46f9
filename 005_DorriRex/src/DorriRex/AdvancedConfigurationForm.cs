/*
 * Edits the licence key, the default thresholds, the whitespace option and the default regular
 * expression for new fuzzy matching components, plus the global ignore-case flag. The constructor
 * loads Settings into the controls. bnRegEx_Click and cmdOk_Click write values back to Settings,
 * while Cancel only closes the dialog. cmdTest_Click checks the key as currently typed and shows
 * the results in a separate test dialog. A caller may queue an error with SetError before showing
 * the form, and the next activation focuses the named control and shows a balloon.
 */
using System;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Runtime;
using QuadeVik;

namespace DorriRex
{
    public partial class AdvancedConfigurationForm : MDSSISForm
    {
        private Connections Connections;
        private FuzzyMatchingSettings Settings;
        /// <summary>
        /// Pending error set by SetError, consumed and cleared on the next activation of the form.
        /// </summary>
        private MDSSISDataStore.ErrorInfo Error;

        public AdvancedConfigurationForm(Connections connections_, ref FuzzyMatchingSettings settings_)
        {
            Connections = connections_;
            Settings = settings_;

            // The controls are created here, so this must run before InitializeControls fills them
            // from Settings.
            InitializeComponent();

            InitializeControls();
        }

        private void InitializeControls()
        {
            edLicense.Text = Settings.License;
            edUpperThreshold.Value = (decimal)Settings.DefaultUpperThreshold;
            edLowerThreshold.Value = (decimal)Settings.DefaultLowerThreshold;
            cbRemoveWhiteSpace.Checked = Settings.DefaultWhiteSpace;
            edSearch.Text = Settings.DefaultRegEx.ShowSearchString();
            edReplace.Text = Settings.DefaultRegEx.ShowReplaceString();
            // Search and replace boxes are editable only for an Expression-type regex; for other
            // types they only display the text from ShowSearchString and ShowReplaceString.
            edSearch.Enabled = (Settings.DefaultRegEx.Type == MDSSISSettings.RegularExpression.eType.Expression);
            edReplace.Enabled = (Settings.DefaultRegEx.Type == MDSSISSettings.RegularExpression.eType.Expression);
            // Ignore case is a static setting on MDSSISSettings rather than part of this Settings
            // object, and cmdOk_Click writes it back there.
            cbIgnoreCase.Checked = MDSSISSettings.RegularExpressionIgnoreCase;
        }

        private void bnRegEx_Click(object sender, EventArgs e)
        {
            MDRegExBuilderForm form = new MDRegExBuilderForm(Connections, Settings);

            form.SetRegularExpression(Settings.DefaultRegEx);
            form.SetHelpURL(MDHelpUrlsLoc.FuzzyMatchHtm);
            // The builder's window position is restored before it is shown and saved after it
            // closes, whatever its result.
            Settings.SetWindowPos(form, FuzzyMatchingSettings.eForms.RegExBuilder);
            if (form.ShowDialog() == DialogResult.OK)
            {
                // The accepted expression goes into Settings right away rather than in
                // cmdOk_Click, and the boxes are refreshed by the same rule as in
                // InitializeControls.
                Settings.DefaultRegEx = form.GetRegularExpression();
                edSearch.Text = Settings.DefaultRegEx.ShowSearchString();
                edReplace.Text = Settings.DefaultRegEx.ShowReplaceString();
                edSearch.Enabled = (Settings.DefaultRegEx.Type == MDSSISSettings.RegularExpression.eType.Expression);
                edReplace.Enabled = (Settings.DefaultRegEx.Type == MDSSISSettings.RegularExpression.eType.Expression);
            }
            Settings.SaveWindowPos(form, FuzzyMatchingSettings.eForms.RegExBuilder);
        }

        private void cmdTest_Click(Object sender_, EventArgs e_)
        {
            FuzzyMatchingSettings.eLicenseTest result;

            ConfigurationTestForm.ConfigurationTest test = new ConfigurationTestForm.ConfigurationTest();
            // Tests the key as typed, which may differ from Settings.License until OK is pressed.
            result = Settings.TestLicense(edLicense.Text);

            // Missing DLLs and a missing or invalid key stop here without the test dialog; an
            // expired key shows an error but still goes on to the dialog.
            if (result == FuzzyMatchingSettings.eLicenseTest.DllsMissing)
            {
                MDMessageBox.Show("One or more DLLs are missing. Please ensure that the product has been installed correctly.",
                                  "Invalid or Missing DLLs",
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
                return;
            }

            if (result == FuzzyMatchingSettings.eLicenseTest.LicenseMissing)
            {
                MDMessageBox.Show("The License Key is either missing or invalid. Please ensure that you have pasted the complete License Key (and no extra information).",
                                  "Invalid License Key",
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
                return;
            }

            if (result == FuzzyMatchingSettings.eLicenseTest.LicenseExpired)
            {
                MDMessageBox.Show("The License Key has expired. Please ensure that you have pasted the most recent License Key issued to you.",
                                  "Invalid License Key",
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
                test.Licensing = "License Key Expired.";
            }
            else
            {
                // Any other result is reported as no errors.
                test.Licensing = "No Errors.";
            }

            // Fills the expiration and serial fields of test through the ref parameters.
            Settings.GetLicenseDetails(edLicense.Text, ref test.LicenseExpiration, ref test.Serial);

            ConfigurationTestForm form = new ConfigurationTestForm(test, Settings);
            Settings.SetWindowPos(form, FuzzyMatchingSettings.eForms.ConfigurationTest);
            form.ShowDialog();
            Settings.SaveWindowPos(form, FuzzyMatchingSettings.eForms.ConfigurationTest);
        }

        private void cmdOk_Click(Object sender_, EventArgs e_)
        {
            Settings.License = edLicense.Text;
            Settings.DefaultUpperThreshold = (double)edUpperThreshold.Value;
            Settings.DefaultLowerThreshold = (double)edLowerThreshold.Value;
            Settings.DefaultWhiteSpace = cbRemoveWhiteSpace.Checked;
            // For non-Expression types the boxes hold display text only, so Search and Replace are
            // copied back only for Expression and otherwise stay unchanged.
            if (Settings.DefaultRegEx.Type == MDSSISSettings.RegularExpression.eType.Expression)
            {
                Settings.DefaultRegEx.Search = edSearch.Text;
                Settings.DefaultRegEx.Replace = edReplace.Text;
            }
            MDSSISSettings.RegularExpressionIgnoreCase = cbIgnoreCase.Checked;
            // Setting DialogResult closes the form when it is shown modally.
            DialogResult = DialogResult.OK;
        }

        ///////////////////////////////////////////////////////////////////////
        //
        //  Cancel the Dialog Box.
        //
        private void cmdCancel_Click(Object sender_, EventArgs e_)
        {
            DialogResult = DialogResult.Cancel;
        }

        ///////////////////////////////////////////////////////////////////////
        //
        //  Help
        //
        private void cmdHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(MDHelpUrlsLoc.FuzzyMatchAdvancedConfigurationHtm);
        }

        ///////////////////////////////////////////////////////////////////////
        //
        //  Function used to set the error to display.
        //
        public void SetError(MDSSISDataStore.ErrorInfo error_)
        {
            Error = error_;
        }

        ///////////////////////////////////////////////////////////////////////
        //
        //  Balloon Tooltip
        //
        private void AdvancedConfigurationForm_Activated(object sender_, EventArgs e_)
        {
            // Only an error naming edLicense is shown; an error for any other control is dropped,
            // since Error is cleared either way.
            if (Error != null && Error.Control == "edLicense")
            {
                edLicense.Focus();
                ShowBalloon(edLicense, Error.ShortMessage, Error.LongMessage);
            }
            Error = null;
        }
    }
}
