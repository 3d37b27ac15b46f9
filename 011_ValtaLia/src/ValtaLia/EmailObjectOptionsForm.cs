/*
 * Edits a component's email-verification options and extra output-column mapping, held in the
 * EVCData and EVCSettings objects passed to the constructor. The constructor keeps those
 * references, builds the designer controls, then InitializeControls loads the checkboxes, mailbox
 * radio buttons and five column combo boxes from Data and Settings, enabling each by processing
 * mode, license and community state. The radio handler writes the mailbox mode into Data and
 * Settings as soon as a button changes, while cmdOk_Click copies the remaining choices back and
 * closes with OK. SetError stores a column error that the Activated handler later shows as a
 * balloon on the matching combo box.
 */
using System;
using System.Windows.Forms;

namespace ValtaLia
{
    public partial class EmailObjectOptionsForm : QuadeVik.MDSSISForm
    {
        private Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 ComponentMetaData;
        private EVCData Data;
        private EVCSettings Settings;
        private QuadeVik.MDSSISDataStore.ErrorInfo Error ;
        /// <summary>
        /// Pairs each output-column combo box with its output field name; entry 0 to 4 maps to
        /// Data.Email.OutputFields 1 to 5 in both InitializeControls and cmdOk_Click.
        /// </summary>
        private QuadeVik.MDSSISForm.FieldInfo[] EmailInfoObjects; 
        private String queryCustomerRet = String.Empty;
        /// <summary>
        /// Guards the one-time load of the wait spinner in the Activated handler.
        /// </summary>
        private bool timeToWaitLoaded = false;

        public EmailObjectOptionsForm(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, ref EVCData data_, EVCSettings settings_)
        {
            ComponentMetaData = componentMetaData_;
            Data = data_;
            Settings = settings_;
            queryCustomerRet = Settings.QueryCustomerInfo();

            // InitializeComponent must run first because InitializeControls sets properties on the
            // controls it creates; the columns offered come from the first input's virtual input.
            InitializeComponent();
            Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumnCollection100 col = ComponentMetaData.InputCollection[0].GetVirtualInput().VirtualInputColumnCollection;
            InitializeControls(col);
        }

        private void ConfigForCommunity()
        {
            // With OK disabled, the dialog can only end through Cancel or closing, so cmdOk_Click
            // never copies community-mode edits back.
            cmdOk.Enabled = false;
            this.Text += " ( Community Edition )";
        }

        private void InitializeControls(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumnCollection100 virtualColumns_)
        {
            // Outside Dlls mode each option shows as checked whatever Data holds; only Dlls mode
            // uses the stored flag. Example: WebServices mode with CorrectSyntax false still
            // checks the box.
            bnCorrectSyntax.Checked = (Settings.ProcessingMode != EVCSettings.eProcessingMode.Dlls || Data.Email.CorrectSyntax);
            bnDatabaseLookup.Checked = (Settings.ProcessingMode != EVCSettings.eProcessingMode.Dlls || Data.Email.DatabaseLookup);
            bnStandardizeCasing.Checked = (Settings.ProcessingMode != EVCSettings.eProcessingMode.Dlls || Data.Email.StandardizeCasing);
            bnUpdateDomains.Checked = (Settings.ProcessingMode != EVCSettings.eProcessingMode.Dlls || Data.Email.UpdateDomain);
            bnFuzzyLookup.Checked = (Settings.ProcessingMode != EVCSettings.eProcessingMode.Dlls || Data.Email.FuzzyLookup);


            /*
             * Mail Box States : ( Premium , Express , None )
             * ---------------------------------------------
                Premium State : rbnPremiumMode.Checked = true , rbnExpressMode.Checked = false
                Express State : rbnPremiumMode.Checked = false , rbnExpressMode.Checked = true
                None    State : rbnPremiumMode.Checked = false , rbnExpressMode.Checked = false
            */

            rbnPremiumMode.Checked = ((Data.Email.MailboxLookupMode == QuadeVik.mdEmail.eMailboxLookupMode.Premium) &&
                                      (Settings.ProcessingMode != EVCSettings.eProcessingMode.Community) &&
                                      (Settings.ProcessingMode != EVCSettings.eProcessingMode.Dlls) &&
                                      (Settings.LicensedPackages == EVCData.Options.eMailboxOption.MailboxValidation));

            // Setting either button to true raises rbnMailboxMode_CheckedChanged, which writes the
            // mode into Data and Settings during setup. Unlike Premium, Express does not need the
            // MailboxValidation license.
            rbnExpressMode.Checked = ((Data.Email.MailboxLookupMode == QuadeVik.mdEmail.eMailboxLookupMode.Express) &&
                                      (Settings.ProcessingMode != EVCSettings.eProcessingMode.Community) &&
                                      (Settings.ProcessingMode != EVCSettings.eProcessingMode.Dlls));

            EmailInfoObjects = new QuadeVik.MDSSISForm.FieldInfo[5] {
                                                                        new QuadeVik.MDSSISForm.FieldInfo(cbMailBox, EVCData.EmailObject.eOutputFields.EOutMailBox.ToString()), 
                                                                        new QuadeVik.MDSSISForm.FieldInfo(cbDomain, EVCData.EmailObject.eOutputFields.EOutDomain.ToString()),
                                                                        new QuadeVik.MDSSISForm.FieldInfo(cbTopLevelDomain, EVCData.EmailObject.eOutputFields.EOutTopLevelDomain.ToString()), 
                                                                        new QuadeVik.MDSSISForm.FieldInfo(cbTopLevelDomainDesc, EVCData.EmailObject.eOutputFields.EOutTopLevelDomainDesc.ToString()), 
                                                                        new QuadeVik.MDSSISForm.FieldInfo(cbDateChecked, EVCData.EmailObject.eOutputFields.EOutDateChecked.ToString())
                                                                     };
            InitializeFieldObjects(EmailInfoObjects, virtualColumns_);

            // Offset by one: control 0 takes OutputFields[1], and this form does not touch
            // OutputFields[0].
            SetFieldControlData(EmailInfoObjects[0], Data.Email.OutputFields[1]);
            SetFieldControlData(EmailInfoObjects[1], Data.Email.OutputFields[2]);
            SetFieldControlData(EmailInfoObjects[2], Data.Email.OutputFields[3]);
            SetFieldControlData(EmailInfoObjects[3], Data.Email.OutputFields[4]);
            SetFieldControlData(EmailInfoObjects[4], Data.Email.OutputFields[5]);

            // Check to see if this is DLL mode
            bnCorrectSyntax.Enabled = Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls;
            bnDatabaseLookup.Enabled = Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls;
            bnStandardizeCasing.Enabled = Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls;
            bnUpdateDomains.Enabled = Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls;
            bnFuzzyLookup.Enabled = Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls;

            // Premium needs the license and a non-community mode, but the else branch below
            // disables it as well outside WebServices and WebAppliance, so Dlls mode with the
            // license still leaves both buttons disabled.
            rbnPremiumMode.Enabled = ( Settings.LicensedPackages == EVCData.Options.eMailboxOption.MailboxValidation) && (Settings.ProcessingMode != EVCSettings.eProcessingMode.Community);
            if (( Settings.ProcessingMode == EVCSettings.eProcessingMode.WebServices ) ||
                         ( Settings.ProcessingMode == EVCSettings.eProcessingMode.WebAppliance)) {
                rbnExpressMode.Enabled = true;
            }
            else {
                rbnExpressMode.Enabled = rbnPremiumMode.Enabled = false;
            }

            // Falls back to Express when neither button was restored, for example a stored mode of
            // None in WebServices mode; this also fires the radio handler. In Dlls mode both stay
            // unchecked, and OK then saves None.
            if (rbnPremiumMode.Checked == false && rbnExpressMode.Checked == false && Settings.ProcessingMode != EVCSettings.eProcessingMode.Dlls) {
                rbnExpressMode.Checked = true;
            }

            cbMailBox.Enabled = !Settings.IsCommunityMode();
            cbDomain.Enabled = !Settings.IsCommunityMode();
            cbTopLevelDomain.Enabled = !Settings.IsCommunityMode();
            cbTopLevelDomainDesc.Enabled = !Settings.IsCommunityMode();
            // Unlike the other four columns, DateChecked also stays disabled in Dlls mode.
            cbDateChecked.Enabled = !Settings.IsCommunityMode() && Settings.ProcessingMode != EVCSettings.eProcessingMode.Dlls;

            if (Settings.IsCommunityMode())
                ConfigForCommunity();

            // The wait time applies only to the two web modes; elsewhere the spinner is disabled,
            // yet OK still saves its value.
            nudPOptTimeToWait.Enabled = Settings.ProcessingMode == EVCSettings.eProcessingMode.WebAppliance || Settings.ProcessingMode == EVCSettings.eProcessingMode.WebServices;
        }

        private void cmdOk_Click(object sender_, EventArgs e_)
        {
            Data.Email.CorrectSyntax = bnCorrectSyntax.Checked;
            Data.Email.DatabaseLookup = bnDatabaseLookup.Checked;
            Data.Email.StandardizeCasing = bnStandardizeCasing.Checked;
            Data.Email.UpdateDomain = bnUpdateDomains.Checked;
            Data.Email.FuzzyLookup = bnFuzzyLookup.Checked ;
            // Neither button checked means None; otherwise it keeps the mode already written by
            // rbnMailboxMode_CheckedChanged instead of reading the buttons again.
            Data.Email.MailboxLookupMode = ((rbnPremiumMode.Checked == false && rbnExpressMode.Checked == false) ? QuadeVik.mdEmail.eMailboxLookupMode.None : Data.Email.MailboxLookupMode);

            Settings.MailboxLookupMode = Data.Email.MailboxLookupMode;
            // With no decimal places set on the spinner, the cast yields a whole value within its
            // designer range.
            Settings.EmailTimeToWait = (int) nudPOptTimeToWait.Value;

            // Each combo is read back by ref into the same slot it was loaded from.
            GetFieldControlData(EmailInfoObjects[0], ref Data.Email.OutputFields[1]);
            GetFieldControlData(EmailInfoObjects[1], ref Data.Email.OutputFields[2]);
            GetFieldControlData(EmailInfoObjects[2], ref Data.Email.OutputFields[3]);
            GetFieldControlData(EmailInfoObjects[3], ref Data.Email.OutputFields[4]);
            GetFieldControlData(EmailInfoObjects[4], ref Data.Email.OutputFields[5]);
           
            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void EmailObjectOptionsForm_Activated(object sender, EventArgs e)
        {
            // Error comes from SetError; the column whose control matches gets focus and a
            // balloon, and Error is then cleared so the balloon shows on one activation only.
            if (Error != null)
            {
                for (int i = 0; i < EmailInfoObjects.Length; i++)
                {
                    if (EmailInfoObjects[i].Control == Error.Control)
                    {
                        EmailInfoObjects[i].Field.Focus();
                        EmailInfoObjects[i].Field.ShowBalloon(Error.ShortMessage, Error.LongMessage);
                        break;
                    }
                }
                Error = null;
            }
            // The spinner is loaded from Settings on the first activation only, so edits survive
            // the form regaining focus. The designer limits it to the range 5 to
            // 45, with a default of 25.
            if (!timeToWaitLoaded)
            {
                // The NumericUpDown setter throws if Settings holds a value outside the spinner's
                // minimum and maximum.
                nudPOptTimeToWait.Value = (decimal) Settings.EmailTimeToWait;
                timeToWaitLoaded = true;
            }
        }

        private void cmdCancel_Click(object sender_, EventArgs e_)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void cmdHelp_Click(object sender, EventArgs e)
        {
            // Starts the help address through Process.Start, which hands it to the system's
            // default handler.
            System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.ContactVerifyEmailAdditionalOutputHtm);
        }

        public void SetError(QuadeVik.MDSSISDataStore.ErrorInfo error_)
        {
            // Stored until the next activation, when EmailObjectOptionsForm_Activated points the
            // user at the failing column.
            Error = error_;
        }

        public static bool HasControlId(string control_)
        {
            // Exact, case-sensitive match against the five email output field names plus one phone
            // field name; a null or unknown id returns false.
            string[] ids = 
            {
                EVCData.PhoneObject.eOutputFields.POutCity.ToString(),
                EVCData.EmailObject.eOutputFields.EOutMailBox.ToString(),
                EVCData.EmailObject.eOutputFields.EOutDomain.ToString(),
                EVCData.EmailObject.eOutputFields.EOutTopLevelDomain.ToString(),
                EVCData.EmailObject.eOutputFields.EOutTopLevelDomainDesc.ToString(),
                EVCData.EmailObject.eOutputFields.EOutDateChecked.ToString()
            };

            foreach (string id in ids)
            {
                if (id == control_)
                {
                    return true;
                }
            }

            return false;
        }

        private void rbnMailboxMode_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to both buttons, so one switch raises it once for the button turned off and
            // once for the button turned on; the checked state at each call decides the mode.
            if (rbnPremiumMode.Checked == true)
                Data.Email.MailboxLookupMode = QuadeVik.mdEmail.eMailboxLookupMode.Premium;

            // If neither button is checked, Express is forced on, so this handler never leaves the
            // mode at None. Example: Premium turned off with Express still off re-checks Express
            // and sets Express.
            if (rbnExpressMode.Checked == true || (rbnPremiumMode.Checked == false && rbnExpressMode.Checked == false)) // By Default , we should have Express Mode checked
            {
                rbnExpressMode.Checked = true;
                Data.Email.MailboxLookupMode = QuadeVik.mdEmail.eMailboxLookupMode.Express;
            }

            // Settings takes the mode immediately, before OK is pressed.
            Settings.MailboxLookupMode = Data.Email.MailboxLookupMode;
        }
    }
}
