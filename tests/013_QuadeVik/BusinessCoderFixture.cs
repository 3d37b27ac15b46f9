using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ExampleHost;
using IxsaTec;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using ServiceStandIn;
using Xunit;

namespace Tests.QuadeVik013
{
    // The services stand-in on a local port, the part's settings file pointing at it (SSIS_TESTER=1 is
    // the code's own switch that sends the token calls to the file's TokenServerURL), and one package
    // configured through the editor: company, address, phone and web mapped, Id passed through,
    // MD_Results as result column, output 1 filtered on [AS13].
    public class BusinessCoderFixture : IDisposable
    {
        public static readonly string SettingsDir = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Norvira DATA", "BusinessCoder");
        public static readonly string SettingsFile = Path.Combine(SettingsDir, "BusinessCoder.SSIS.Config");
        public static readonly string DefaultFile = Path.Combine(SettingsDir, "BusinessCoder.SSIS.DefaultSettings.Config");
        readonly string savedSettings, savedDefault, savedTester;

        public readonly string Dir = Path.Combine(Path.GetTempPath(), "bc013-" + Guid.NewGuid().ToString("N"));
        public readonly string InputCsv;
        public readonly string Url;
        public readonly HostPackage Configured;
        public bool ContactsOffered = true;

        public BusinessCoderFixture()
        {
            Directory.CreateDirectory(Dir);
            InputCsv = Path.Combine(Dir, "in.csv");
            File.WriteAllText(InputCsv,
                "Id,Company,Address,City,State,Zip,Phone,Web\n" +
                "1,Acme Widgets Inc,100 Main St,Springfield,il,62701-1234,(217) 555-0100,https://www.acme.example/\n" +
                "2,Zeta Co,12 Oak Ave,Riverton,WY,82501,,\n" +
                "3,,5 Elm St,Dayton,OH,45402,,\n");

            Url = "http://127.0.0.1:" + ServiceServer.Start(0);
            savedTester = Environment.GetEnvironmentVariable("SSIS_TESTER");
            Environment.SetEnvironmentVariable("SSIS_TESTER", "1");
            savedSettings = File.Exists(SettingsFile) ? File.ReadAllText(SettingsFile) : null;
            savedDefault = File.Exists(DefaultFile) ? File.ReadAllText(DefaultFile) : null;
            WriteSettings();

            Configured = Host.New(typeof(IxsaTec.BusinessCoder).Assembly.Location, InputCsv);
            bool done = false;
            using (WhileModal(f =>
            {
                if (f.GetType().Name != "BusinessCoderForm")
                {
                    f.DialogResult = DialogResult.OK;
                    return true;
                }
                if (done)
                    return false;
                done = true;
                ContactsOffered = ((CheckBox)Field(f, "chkOutputContacts")).Enabled;
                string[,] map = { { "cbCompanyName", "Company" }, { "cbAddressLine1", "Address" }, { "cbCity", "City" },
                    { "cbState", "State" }, { "cbPostalCode", "Zip" }, { "cbCompanyPhone", "Phone" }, { "cbWebAddress", "Web" } };
                for (int i = 0; i < map.GetLength(0); i++)
                    ((ComboBox)Field(f, map[i, 0])).Text = map[i, 1];
                DataGridView grid = (DataGridView)Field(f, "dgPTPassThrough");
                grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == "Id").Cells[0].Value = true;
                TreeView tree = (TreeView)Field(f, "tvOutputCol");
                foreach (string node in new[] { "Phone", "WebAddress", "EmployeesEstimate" })
                    tree.Nodes.Find(node, true)[0].Checked = true;
                ((TextBox)Field(f, "edResultsCode")).Text = "MD_Results";
                ComboBox preBuilt = (ComboBox)Field(f, "cbOFPreBuilt1");
                preBuilt.SelectedIndex = preBuilt.Items.Count - 1;
                ((TextBox)Field(f, "edOFCustom1")).Text = "[AS13]";
                f.BeginInvoke(new Action(() => SaveBehindTheCheck(f)));
                return true;
            }))
            {
                Assert.True(Host.Edit(Configured));
            }
        }

        // OK's errors form refuses to go on without a licence (its OK button is disabled), so the
        // steps cmdOk_Click takes after it are called here: gather the controls, write the metadata,
        // save the settings, close with OK.
        internal static void SaveBehindTheCheck(Form f)
        {
            Call(f, "GetControlData");
            ((BusinessCoderData)Field(f, "data")).SaveToMetaData((IDTSComponentMetaData100)Field(f, "componentMetaData"));
            ((BusinessCoderSettings)Field(f, "settings")).Save();
            f.DialogResult = DialogResult.OK;
        }

        public void WriteSettings()
        {
            Directory.CreateDirectory(SettingsDir);
            File.WriteAllText(SettingsFile,
                "<BusinessCoder><License>TEST-LICENSE</License><TokenServerURL>" + Url + "/v3/JSON/service.svc</TokenServerURL>" +
                "<WebServices><URL>" + Url + "/WEB/BusinessCoder/doBusinessCoderUS</URL><TransmissionThreads>2</TransmissionThreads>" +
                "<RecordsPerTransmission>2</RecordsPerTransmission><Retries>1</Retries><TimeOut>20</TimeOut>" +
                "<AbortOnFailure>False</AbortOnFailure></WebServices></BusinessCoder>");
        }

        public string Save(HostPackage package)
        {
            string file = Path.Combine(Dir, Guid.NewGuid().ToString("N") + ".pkg");
            Host.Save(package, file);
            return file;
        }

        public void Dispose()
        {
            ServiceServer.Stop();
            Environment.SetEnvironmentVariable("SSIS_TESTER", savedTester);
            Restore(SettingsFile, savedSettings);
            Restore(DefaultFile, savedDefault);
            Directory.Delete(Dir, true);
        }

        static void Restore(string file, string text)
        {
            if (text != null)
                File.WriteAllText(file, text);
            else if (File.Exists(file))
                File.Delete(file);
        }

        // Runs onForm on a timer inside the modal loops of the dialogs that open until the timer is
        // disposed, so no dialog is left waiting for a click.
        internal static Timer WhileModal(Func<Form, bool> onForm)
        {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                {
                    try
                    {
                        if (f.Visible && f.Modal && onForm(f))
                            return;
                    }
                    catch (Exception)
                    {
                        f.DialogResult = DialogResult.Abort;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        internal static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
        }

        internal static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(o, args);
        }
    }

    [CollectionDefinition("QuadeVik013")]
    public class BusinessCoderCollection : ICollectionFixture<BusinessCoderFixture>
    {
    }
}
