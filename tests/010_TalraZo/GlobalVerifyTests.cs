using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ExampleHost;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Xunit;

namespace Tests.TalraZo
{
    // The jobs of 010 (MD GlobalVerify) through the example host, the editor and the stand-ins.
    [Collection("TalraZo")]
    public class GlobalVerifyTests
    {
        readonly GlobalVerifyFixture fx;

        public GlobalVerifyTests(GlobalVerifyFixture fixture)
        {
            fx = fixture;
        }

        static string Assembly010
        {
            get { return typeof(global::TalraZo.GlobalVerify).Assembly.Location; }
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
                        {
                            return;
                        }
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
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        [Fact]
        public void New_MakesOneInputAndFourOutputs()
        {
            HostPackage package = Host.New(Assembly010, fx.InputCsv);
            Assert.Equal("MD GlobalVerify", package.MetaData.Name);
            Assert.Equal(1, package.MetaData.InputCollection.Count);
            Assert.Equal(new[] { "GlobalVerify Output 1", "GlobalVerify Output 2", "GlobalVerify Output 3", "GlobalVerify Output 4" },
                Enumerable.Range(0, 4).Select(i => package.MetaData.OutputCollection[i].Name).ToArray());
        }

        [Fact]
        public void Edit_SavesTheMappedColumnsToTheMetadata()
        {
            // The fixture drives GlobalVerifyForm: maps the columns and saves through cmdOk_Click.
            List<string> names = Columns(fx.Configured, 0);
            Assert.Contains("MD_AddressLine1", names);
            Assert.Contains("MD_NameFirst", names);
            Assert.Contains("MD_Subscriber", names);
            Assert.Contains("MD_Mailbox", names);
        }

        static List<string> Columns(HostPackage package, int output)
        {
            IDTSOutputColumnCollection100 columns = package.MetaData.OutputCollection[output].OutputColumnCollection;
            return Enumerable.Range(0, columns.Count).Select(i => columns[i].Name).ToList();
        }

        [Fact]
        public void Run_WithoutALicence_StopsAtValidateWithTheLicenceError()
        {
            HostPackage package = Host.Load(Save(fx.Configured));
            Assert.Equal(DTSValidationStatus.VS_ISBROKEN, Host.Validate(package));
            Assert.Contains(package.MetaData.Events, e => e.Kind == "error" && e.Description == "The license key is missing.");
        }

        string Save(HostPackage package)
        {
            string file = Path.Combine(fx.Dir, Guid.NewGuid().ToString("N") + ".pkg");
            Host.Save(package, file);
            return file;
        }

        [Fact]
        public void CloudRun_BehindTheLicenceCheck_FillsAndFiltersTheOutputsFromTheServices()
        {
            // Execute is the host's step after Validate: the run starts behind the licence check.
            HostPackage package = Host.Load(Save(fx.Configured));
            List<OutputRows> outputs = Host.Execute(package, new[] { fx.InputCsv }, null);
            OutputRows first = outputs.Single(o => o.Name == "GlobalVerify Output 1");
            OutputRows second = outputs.Single(o => o.Name == "GlobalVerify Output 2");
            Assert.Single(first.Rows);
            Assert.Single(second.Rows);
            Func<OutputRows, string, object> cell = (o, col) => o.Rows[0][Array.IndexOf(o.Columns, col)];
            Assert.Equal("100 Main Street", cell(first, "MD_AddressLine1"));
            Assert.Equal("100", cell(first, "MD_PremisesNumber"));
            Assert.Equal("US", cell(first, "MD_ISO2"));
            Assert.Equal("John", cell(first, "MD_NameFirst"));
            Assert.Equal("M", cell(first, "MD_Gender"));
            Assert.Equal("5550100", cell(first, "MD_Subscriber"));
            Assert.Equal("john.smith", cell(first, "MD_Mailbox"));
            Assert.Equal("example", cell(first, "MD_Domain"));
            // the codes of all four services are merged into one result string
            Assert.Equal(new[] { "AV11", "ES01", "NS01", "PS01" }, ((string)cell(first, "MD_Results")).Split(',').OrderBy(c => c).ToArray());
            Assert.Contains("AE01", (string)cell(second, "MD_Results"));
            Assert.Contains("EE01", (string)cell(second, "MD_Results"));
            Assert.Equal("London", cell(second, "MD_Locality"));
            // the Extras Output pin carries one row a record, keyed by the mapped Id column
            OutputRows extras = outputs.Single(o => o.Name == "Extras Output");
            Assert.Equal(new[] { "1|Springfield", "2|London" },
                extras.Rows.Select(r => r[Array.IndexOf(extras.Columns, "MD_RecordID")] + "|" + r[Array.IndexOf(extras.Columns, "MD_PlaceName")]).OrderBy(x => x).ToArray());
        }

        [Fact]
        public void CloudRun_BehindTheLicenceCheck_WithOnlySomeOutputsPrimedInAnotherOrder_KeepsEachOutputsRows()
        {
            // SSIS primes only the attached outputs, in any order: here output 2, then output 1.
            string[][] localities = Tests.Common.Primed.Run(Host.Load(Save(fx.Configured)), fx.InputCsv, "MD_Locality", 1, 0);
            Assert.Equal(new[] { "Springfield" }, localities[1]);  // output 1: complete addresses [AV11]
            Assert.Equal(new[] { "London" }, localities[0]);       // output 2: the rest
        }

        [Fact]
        public void CloudRun_BehindTheLicenceCheck_WhenOneServiceFailsAndTheOthersAnswerLater_FailsTheRun()
        {
            // The name service is unreachable and stops the run; the other three answer after it.
            string settings = File.ReadAllText(GlobalVerifyFixture.SettingsFile);
            File.WriteAllText(GlobalVerifyFixture.SettingsFile, System.Text.RegularExpressions.Regex.Replace(settings, "<GlobalNameUrl>http://[^/]*", "<GlobalNameUrl>http://127.0.0.1:1")
                .Replace("<AbortOnFailure>False", "<AbortOnFailure>True"));
            try
            {
                Assert.Throws<Exception>(() => Host.Execute(Host.Load(Save(fx.Configured)), new[] { fx.InputCsv }, null));
            }
            finally
            {
                File.WriteAllText(GlobalVerifyFixture.SettingsFile, settings);
            }
        }

        [Fact]
        public void CloudRun_BehindTheLicenceCheck_WithARecordFilteredToAnOutputNotPrimed_KeepsTheOtherRowsPassThrough()
        {
            // Id passed through; output 1 (record 1) is not attached, only output 2 (record 2) is.
            HostPackage package = Host.Load(Save(fx.Configured));
            global::TalraZo.GlobalVerifyData data = new global::TalraZo.GlobalVerifyData();
            data.LoadFromMetaData(package.MetaData, null);
            data.PassThru.AddPassThroughField("Id");
            Assert.True(data.SaveToMetaData(package.MetaData));
            Assert.Equal(new[] { "2" }, Tests.Common.Primed.Run(package, fx.InputCsv, "Id", 1)[0]);
        }

        [Fact]
        public void Edit_OpeningASettingsFile_UnchecksThePassThroughColumnsItLacks()
        {
            // a settings file without pass-through columns
            global::TalraZo.GlobalVerifyData stored = new global::TalraZo.GlobalVerifyData();
            stored.LoadFromMetaData(fx.Configured.MetaData, null);
            string file = Path.Combine(fx.Dir, "nopass.cfg");
            Assert.True(stored.SaveToXml(file));

            HostPackage package = Host.Load(Save(fx.Configured));
            bool done = false;
            using (WhileModal(f =>
            {
                if (f.GetType().Name != "GlobalVerifyForm")
                {
                    f.DialogResult = f.GetType().Name == "LicenseModeForm" ? DialogResult.Cancel : DialogResult.OK;
                    return true;
                }
                if (done)
                {
                    return false;
                }
                done = true;
                // Zip ticked as a pass-through column, then the file opened as cmdOpenCfg_Click does
                foreach (DataGridViewRow row in ((DataGridView)Field(f, "dgPTPassThrough")).Rows)
                {
                    if ((string)row.Cells[1].Value == "Zip")
                    {
                        row.Cells[0].Value = true;
                    }
                }
                Assert.True(((global::TalraZo.GlobalVerifyData)Field(f, "Data")).LoadFromXml(file));
                Call(f, "SetControlData");
                f.BeginInvoke(new Action(() => Call(f, "cmdOk_Click", null, EventArgs.Empty)));
                return true;
            }))
            {
                Assert.True(Host.Edit(package));
            }
            global::TalraZo.GlobalVerifyData saved = new global::TalraZo.GlobalVerifyData();
            saved.LoadFromMetaData(package.MetaData, null);
            Assert.False(saved.PassThru.IsPassThroughField("Zip"));
        }

        [Fact]
        public void SettingsFile_SavesAndLoadsTheMappingReadFromTheMetadata()
        {
            global::TalraZo.GlobalVerifyData saved = new global::TalraZo.GlobalVerifyData();
            saved.LoadFromMetaData(fx.Configured.MetaData, null);
            string file = Path.Combine(fx.Dir, "saved.cfg");
            Assert.True(saved.SaveToXml(file));

            global::TalraZo.GlobalVerifyData loaded = new global::TalraZo.GlobalVerifyData();
            Assert.True(loaded.LoadFromXml(file));
            Assert.Equal("MD_Subscriber", loaded.Phone.OutputFields[(int)global::TalraZo.GlobalVerifyData.PhoneObject.eOutputFields.POutPhoneSubscriberNumber].FieldName);
            Assert.Contains("OutLocality", loaded.Address.SelectedOutputList);
            Assert.Equal("Address1", loaded.Address.InputFields["InAddressLine1"]);
        }

        [Fact]
        public void Validate_ReportsTwoOutputsOfOneNameAndKeepsBothInTheList()
        {
            global::TalraZo.GlobalVerifyData data = new global::TalraZo.GlobalVerifyData();
            data.LoadFromMetaData(fx.Configured.MetaData, null);
            data.OutputColumnList = new Dictionary<string, string> { { "AVOutAddressLine1", "MD_Out" }, { "AVOutLocality", "MD_Out" } };
            // Behind the licence check: the state a Validate call meets after a passing first one.
            global::TalraZo.GlobalVerifyData.InitState = false;
            Assert.Contains(data.Validate(fx.Configured.MetaData, new global::TalraZo.GlobalVerifySettings()), e => e.LongMessage == "Output column name \"MD_Out\" is used for both AVOutAddressLine1 and AVOutLocality.");
            Assert.Equal(new[] { "AVOutAddressLine1", "AVOutLocality" }, data.OutputColumnList.Keys.ToArray());
        }
    }
}
