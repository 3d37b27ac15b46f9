using System;
using System.IO;
using System.Windows.Forms;
using ExampleHost;
using ServiceStandIn;
using Xunit;

namespace Tests.TalraZo
{
    // The services stand-in on a local port, the part's settings file pointing at it, and one
    // package configured through the editor (name, address, phone and e-mail mapped).
    public class GlobalVerifyFixture : IDisposable
    {
        /// <summary>
        /// The settings file sits in the machine-wide application data folder, so every test on the
        /// machine shares it. The constructor keeps its old text and Dispose puts it back.
        /// </summary>
        public static readonly string SettingsDir = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Norvira DATA", "GlobalVerify");
        public static readonly string SettingsFile = Path.Combine(SettingsDir, "GlobalVerify.SSIS.Config");
        readonly string saved;

        /// <summary>
        /// Each fixture instance gets its own folder (a GUID without dashes), so two runs never
        /// share the CSV or the data path.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "gv010-" + Guid.NewGuid().ToString("N"));
        public readonly string InputCsv;
        public readonly string DataPath;
        public HostPackage Configured;

        public GlobalVerifyFixture()
        {
            Directory.CreateDirectory(Dir);
            DataPath = Directory.CreateDirectory(Path.Combine(Dir, "data")).FullName;
            InputCsv = Path.Combine(Dir, "in.csv");
            // Row 1 is complete. Row 2 has no company or zip and a malformed e-mail, and the cloud
            // test expects AE01 and EE01 for it, on output 2.
            File.WriteAllText(InputCsv,
                "Id,FullName,Company,Address1,City,Zip,Country,Phone,Email\n" +
                "1,Mr John Smith,Acme Ltd,100 Main Street,Springfield,62701,US,+1 217 555 0100,john.smith@example.com\n" +
                "2,Jane Doe,,12 High Street,London,,GB,020 7946 0000,jane@@bad\n");

            int port = ServiceServer.Start(0);
            string url = "http://127.0.0.1:" + port;
            // Null records that no file existed, so Dispose deletes the file instead of restoring
            // it.
            saved = File.Exists(SettingsFile) ? File.ReadAllText(SettingsFile) : null;
            Directory.CreateDirectory(SettingsDir);
            // The empty License is what the licence tests rest on. OnPremiseOptions USA,CAN is the
            // country list the routing theory checks, and DataPath is the folder made above.
            File.WriteAllText(SettingsFile,
                "<GlobalVerify><License></License>" +
                "<GlobalAddressUrl>" + url + "/v3/WEB/GlobalAddress/doGlobalAddress</GlobalAddressUrl>" +
                "<GlobalNameUrl>" + url + "/V3/WEB/GlobalName/doGlobalName</GlobalNameUrl>" +
                "<GlobalPhoneUrl>" + url + "/v4/WEB/GlobalPhone</GlobalPhoneUrl>" +
                "<GlobalEmailUrl>" + url + "/v4/WEB/GlobalEmail/doGlobalEmail</GlobalEmailUrl>" +
                "<TransmissionThreads>1</TransmissionThreads><RecordsPerTransmission>10</RecordsPerTransmission>" +
                "<Retries>0</Retries><TimeOut>20</TimeOut><AbortOnFailure>False</AbortOnFailure>" +
                "<OnPremiseOptions>USA,CAN</OnPremiseOptions><DataPath>" + DataPath + "</DataPath>" +
                "</GlobalVerify>");

            Configured = Host.New(typeof(global::TalraZo.GlobalVerify).Assembly.Location, InputCsv);
            bool done = false;
            using (GlobalVerifyTests.WhileModal(f =>
            {
                // Every other modal dialog is dismissed: LicenseModeForm with Cancel, all others
                // with OK.
                if (f.GetType().Name != "GlobalVerifyForm")
                {
                    f.DialogResult = f.GetType().Name == "LicenseModeForm" ? DialogResult.Cancel : DialogResult.OK;
                    return true;
                }
                // The editor is filled only once. Later ticks pass over it while the posted save
                // closes it.
                if (done)
                {
                    return false;
                }
                done = true;
                string[,] map = {
                    { "cbNInFullName", "FullName" }, { "cbNInCompany", "Company" },
                    { "cbNOutNameFirst", "MD_NameFirst" }, { "cbNOutNameLast", "MD_NameLast" }, { "cbNOutGender", "MD_Gender" },
                    { "cbAVInAddressLine1", "Address1" }, { "cbAVInLocality", "City" }, { "cbAVInPostalCode", "Zip" }, { "cbAVInCountry", "Country" },
                    { "cbAVOutAddressLine1", "MD_AddressLine1" }, { "cbAVOutLocality", "MD_Locality" }, { "cbAVOutPremisesNumber", "MD_PremisesNumber" },
                    { "cbAVOutCountryISO3166_1_Alpha2", "MD_ISO2" },
                    { "cbPInPhoneNumber", "Phone" }, { "cbPOutPhoneSubscriberNumber", "MD_Subscriber" },
                    { "cbEInEmail", "Email" }, { "cbEOutMailboxName", "MD_Mailbox" }, { "cbEOutDomainName", "MD_Domain" },
                    { "cbOFResultCode", "MD_Results" } };
                // The first pass sets the inputs, so the handlers below see which inputs are
                // mapped.
                for (int i = 0; i < map.GetLength(0); i++)
                {
                    ((ComboBox)GlobalVerifyTests.Field(f, map[i, 0])).Text = map[i, 1];
                }
                // as a user's pick in the drop-downs: the handlers enable the matching outputs
                foreach (string[] h in new[] { new[] { "cbNInFullName", "cbNInFullName_DropDownClosed" }, new[] { "cbNInCompany", "cbNInCompany_DropDownClosed" },
                                               new[] { "cbPInPhoneNumber", "cbPInPhoneNumber_DropDownClosed" }, new[] { "cbAVInAddressLine1", "InputField_DropDownClosed" },
                                               new[] { "cbEInEmail", "cbEInEmail_SelectedIndexChanged" } })
                {
                    // The handlers are invoked through reflection, with the combo box as sender,
                    // as a real drop-down event would do.
                    GlobalVerifyTests.Call(f, h[1], GlobalVerifyTests.Field(f, h[0]), EventArgs.Empty);
                }
                // Mapped again after the handlers, so the combo boxes end with these names
                // whatever the handlers set.
                for (int i = 0; i < map.GetLength(0); i++)
                {
                    ((ComboBox)GlobalVerifyTests.Field(f, map[i, 0])).Text = map[i, 1];
                }
                // the Extras Output pin, keyed by the Id column
                ((CheckBox)GlobalVerifyTests.Field(f, "chkExtraOutput")).Checked = true;
                ((ComboBox)GlobalVerifyTests.Field(f, "cbAVInExtraOutput")).Text = "Id";
                // output 1 takes complete addresses only, output 2 (no filter) the rest
                ComboBox preBuilt = (ComboBox)GlobalVerifyTests.Field(f, "cbOFPreBuilt1");
                // The last pre-built entry is picked; edOFCustom1 then holds the expression [AV11]
                // for output 1.
                preBuilt.SelectedIndex = preBuilt.Items.Count - 1;
                ((TextBox)GlobalVerifyTests.Field(f, "edOFCustom1")).Text = "[AV11]";
                // OK stays hidden without a licence; the save behind it is called directly.
                f.BeginInvoke(new Action(() => GlobalVerifyTests.Call(f, "cmdOk_Click", null, EventArgs.Empty)));
                // True ends this tick's walk over the open forms.
                return true;
            }))
            {
                // Edit returns only when every dialog is closed; the using then disposes the timer
                // so no later dialog is answered.
                Assert.True(Host.Edit(Configured));
            }
        }

        public void Dispose()
        {
            // The server is stopped before the settings file is restored.
            ServiceServer.Stop();
            if (saved != null)
            {
                File.WriteAllText(SettingsFile, saved);
            }
            else
            {
                File.Delete(SettingsFile);
            }
        }
    }

    /// <summary>
    /// Tests in this collection share one fixture instance and, per xUnit, do not run in parallel
    /// with each other, which the shared settings file requires.
    /// </summary>
    [CollectionDefinition("TalraZo")]
    public class GlobalVerifyCollection : ICollectionFixture<GlobalVerifyFixture>
    {
    }
}
