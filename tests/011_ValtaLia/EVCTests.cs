using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExampleHost;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using ValtaLia;
using Xunit;
using static Tests.Common.Reflect;

namespace Tests.ValtaLia
{
    /// <summary>
    /// The part's jobs through the example host: add, edit, and the community, web-service and
    /// appliance runs. The settings file (Norvira DATA/EVC/EVC.SSIS.Config) is written per test and
    /// removed afterwards; no file means no licence, which is community mode.
    /// </summary>
    public class EVCTests : IDisposable
    {
        internal static readonly string ConfigFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Norvira DATA", "EVC", "EVC.SSIS.Config");
        readonly string Folder = Path.Combine(Path.GetTempPath(), "evc-" + Guid.NewGuid().ToString("N"));

        public EVCTests()
        {
            Directory.CreateDirectory(Folder);
            if (File.Exists(ConfigFile))
                File.Delete(ConfigFile);
        }

        public void Dispose()
        {
            if (File.Exists(ConfigFile))
                File.Delete(ConfigFile);
            Directory.Delete(Folder, true);
        }

        internal static void WriteConfig(string mode, string ws, string wa, bool failOver = true)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigFile));
            Func<string, string> urls = b => b == null ? "" : string.Format("<NameURL>{0}/name</NameURL><AddressURL>{0}/address</AddressURL><RBDIURL>{0}/rbdi</RBDIURL><GeoCodeURL>{0}/geocode</GeoCodeURL><PhoneURL>{0}/phone</PhoneURL><EmailURL>{0}/email</EmailURL>", b);
            File.WriteAllText(ConfigFile, string.Format("<EVC><License>TESTKEY</License><ProcessingMode>{0}</ProcessingMode><WebServices>{1}<TimeOut>10</TimeOut></WebServices><WebAppliance>{2}<TimeOut>10</TimeOut><UseWebServiceOnFailure>{3}</UseWebServiceOnFailure></WebAppliance></EVC>", mode, urls(ws), urls(wa), failOver));
        }

        string Csv(params string[] rows)
        {
            string file = Path.Combine(Folder, "contacts.csv");
            File.WriteAllLines(file, new[] { "FullName,Company,Address,City,State,Zip,Phone,Email" }.Concat(rows));
            return file;
        }

        internal static HostPackage New(string csv)
        {
            return Host.New(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "elveTro.dll"), csv);
        }

        /// <summary>Maps the CSV's columns to the objects' inputs and names the outputs, as the editor's OK does.</summary>
        internal static void Map(HostPackage package, Action<EVCData> more = null)
        {
            EVCData data = new EVCData();
            data.LoadFromMetaData(package.MetaData, null);
            data.Name.InputFields[(int)EVCData.NameObject.eInputFields.NInFullName].FieldName = "FullName";
            data.Name.OutputFields[(int)EVCData.NameObject.eOutputFields.NOutFirst1].FieldName = "First";
            data.Name.OutputFields[(int)EVCData.NameObject.eOutputFields.NOutLast1].FieldName = "Last";
            data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInAddress].FieldName = "Address";
            data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInCity].FieldName = "City";
            data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInState].FieldName = "State";
            data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInZip].FieldName = "Zip";
            data.Address.OutputFields[(int)EVCData.AddressObject.eOutputFields.AOutAddress].FieldName = "OutAddress";
            data.Address.OutputFields[(int)EVCData.AddressObject.eOutputFields.AOutZip].FieldName = "OutZip";
            data.Address.OutputFields[(int)EVCData.AddressObject.eOutputFields.AOutParsedRange].FieldName = "Range";
            data.Address.OutputFields[(int)EVCData.AddressObject.eOutputFields.AOutParsedName].FieldName = "Street";
            data.Address.OutputFields[(int)EVCData.AddressObject.eOutputFields.AOutParsedSuffix].FieldName = "Suffix";
            data.Phone.InputFields[(int)EVCData.PhoneObject.eInputFields.PInPhoneNumber].FieldName = "Phone";
            data.Phone.OutputFields[(int)EVCData.PhoneObject.eOutputFields.POutPhone].FieldName = "OutPhone";
            data.Email.InputFields[(int)EVCData.EmailObject.eInputFields.EInEmail].FieldName = "Email";
            data.Email.OutputFields[(int)EVCData.EmailObject.eOutputFields.EOutDomain].FieldName = "Domain";
            data.Filter.OutputFields[(int)EVCData.Filtering.eOutputFields.ResultCode].FieldName = "Results";
            if (more != null)
                more(data);
            data.SaveToMetaData(package.MetaData);
        }

        internal static Dictionary<string, string> Row(OutputRows output, int row)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            for (int c = 0; c < output.Columns.Length; c++)
                values[output.Columns[c]] = Convert.ToString(output.Rows[row][c]);
            return values;
        }

        /// <summary>
        /// Drives the modal dialogs Host.Edit opens: the editor gets its columns set by name, then
        /// more (if given) run on it, and OK clicked; the community edition notice and any message
        /// or error list is closed.
        /// </summary>
        internal static bool EditWith(HostPackage package, Dictionary<string, string> columns, List<string> seen, Action<EVCForm> more = null)
        {
            bool done = false;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (o, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Visible || !form.Modal)
                        continue;
                    if (!seen.Contains(form.GetType().Name))
                        seen.Add(form.GetType().Name);
                    if (form is EVCForm)
                    {
                        if (done)
                            continue;
                        done = true;
                        foreach (KeyValuePair<string, string> column in columns)
                            form.Controls.Find(column.Key, true)[0].Text = column.Value;
                        if (more != null)
                            more((EVCForm)form);
                        // Posted, so the errors list OK opens is closed by a later tick.
                        Button ok = (Button)form.Controls.Find("cmdOk", true)[0];
                        form.BeginInvoke((Action)(() => ok.PerformClick()));
                    }
                    else
                    {
                        form.DialogResult = DialogResult.OK;
                    }
                }
            };
            timer.Start();
            try
            {
                return Host.Edit(package);
            }
            finally
            {
                timer.Stop();
            }
        }

        [Fact]
        public void EditorSavesTheMappedColumnsOnOk()
        {
            HostPackage package = New(Csv("Ann Lee,,1 Main St,Troy,NY,12180,518-555-0100,ann@example.com"));
            List<string> seen = new List<string>();

            bool ok = EditWith(package, new Dictionary<string, string> {
                { "cbNSFullName", "FullName" }, { "cbNSLast1", "LastName" }, { "cbAVInAddress", "Address" }, { "cbAVInCity", "City" },
                { "cbAVInState", "State" }, { "cbAVInZip", "Zip" }, { "cbPEInPhone", "Phone" }, { "cbPEInEmail", "Email" } }, seen);

            Assert.True(ok);
            Assert.Contains("MDSSISErrorsForm", seen);          // OK validates: the community edition warning is listed
            EVCData data = new EVCData();
            data.LoadFromMetaData(package.MetaData, null);
            Assert.Equal("FullName", data.Name.InputFields[(int)EVCData.NameObject.eInputFields.NInFullName].FieldName);
            Assert.Equal("LastName", data.Name.OutputFields[(int)EVCData.NameObject.eOutputFields.NOutLast1].FieldName);
            Assert.Equal("Zip", data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInZip].FieldName);
            Assert.Equal("Email", data.Email.InputFields[(int)EVCData.EmailObject.eInputFields.EInEmail].FieldName);
            Assert.Contains(package.MetaData.OutputCollection[0].OutputColumnCollection.Cast<IDTSOutputColumn100>(), c => c.Name == "LastName");
        }

        /// <summary>The package passes Company through; the opened .cfg file passes nothing through.</summary>
        [Fact]
        public void EditorOpeningACfgFileUnchecksThePassThroughColumnsItLacks()
        {
            HostPackage package = New(Csv("Ann Lee,Acme,1 Main St,Troy,NY,12180,518-555-0100,ann@example.com"));
            Map(package, d => d.PassThru.AddPassThroughField("Company"));
            string cfg = Path.Combine(Folder, "nopass.cfg");
            EVCData stored = new EVCData();
            stored.LoadFromMetaData(package.MetaData, null);
            stored.PassThru.ClearPassThroughFields();
            Assert.True(stored.SaveToXml(cfg));
            bool loaded = false;

            Assert.True(EditWith(package, new Dictionary<string, string>(), new List<string>(), form =>
            {
                // as cmdOpenCfg_Click does
                loaded = Field<EVCData>(form, "Data").LoadFromXml(cfg);
                Call(form, "SetControlData");
            }));

            EVCData saved = new EVCData();
            saved.LoadFromMetaData(package.MetaData, null);
            Assert.True(loaded);
            Assert.False(saved.PassThru.IsPassThroughField("Company"));
        }

        [Fact]
        public void EditorSubDialogsAndAboutOpenWithTheirResources()
        {
            HostPackage package = New(Csv("Ann Lee,,1 Main St,Troy,NY,12180,,"));
            Map(package);
            EVCData data = new EVCData();
            data.LoadFromMetaData(package.MetaData, null);
            EVCSettings settings = new EVCSettings();
            settings.Load(null);

            Form[] forms =
            {
                new NameObjectOptionsForm(ref data, settings),
                new AddressObjectOptionsForm(ref data, settings),
                new AddressObjectInputColumnsForm(package.MetaData, ref data, settings),
                new AddressObjectAddressInfoForm(package.MetaData, ref data, settings),
                new GeoCoderObjectOutputColumnsForm(package.MetaData, ref data, settings),
                new PhoneObjectOptionsForm(package.MetaData, ref data, settings),
                new EmailObjectOptionsForm(package.MetaData, ref data, settings),
                new AboutForm(settings),
            };

            Assert.All(forms, f => Assert.NotNull(f.Icon));
            Assert.Contains("1.0.0.4", forms.Last().Controls.Find("stVersion", true)[0].Text);
            Assert.Contains("trademarks", forms.Last().Controls.Find("stTrademark", true)[0].Text);
            foreach (Form f in forms)
                f.Dispose();
        }

        [Fact]
        public void NewGivesOneInputFourOutputsAndTheUpstreamColumns()
        {
            HostPackage package = New(Csv("Ann Lee,,1 Main St,Troy,NY,12180,,"));

            Assert.Equal(new[] { "Contact Verification Input 1" }, package.MetaData.InputCollection.Cast<IDTSInput100>().Select(i => i.Name));
            Assert.Equal(4, package.MetaData.OutputCollection.Count);
            Assert.Equal("Contact Verification Output 4", package.MetaData.OutputCollection[3].Name);
            Assert.Equal(8, package.MetaData.InputCollection[0].GetVirtualInput().VirtualInputColumnCollection.Count);
        }

        [Fact]
        public void CommunityRunParsesNamesAddressesPhonesAndEmails()
        {
            HostPackage package = New(Csv("Mr. John Q Smith,,123 North Main Street Apt 4,Springfield,IL,62701,(217) 555-0134 x12,John.Smith@Example.COM",
                                          "Mary Jones,,,,,,,"));
            Map(package);

            Assert.Equal(Microsoft.SqlServer.Dts.Pipeline.Wrapper.DTSValidationStatus.VS_ISVALID, Host.Validate(package));
            Assert.Contains(package.MetaData.Events, e => e.ToString().Contains("Community Edition"));
            List<OutputRows> outputs = Host.Execute(package, new[] { Csv("Mr. John Q Smith,,123 North Main Street Apt 4,Springfield,IL,62701,(217) 555-0134 x12,John.Smith@Example.COM", "Mary Jones,,,,,,,") }, null);

            OutputRows first = outputs.Single(o => o.Name == "Contact Verification Output 1");
            Assert.Equal(2, first.Rows.Count);
            Dictionary<string, string> row = Row(first, 0);
            Assert.Equal("Smith", row["Last"]);
            Assert.Equal("", row["First"]);                 // community mode writes the last names only
            Assert.Equal("123", row["Range"]);
            Assert.Equal("MAIN", row["Street"]);
            Assert.Equal("ST", row["Suffix"]);
            Assert.Equal("", row["OutAddress"]);            // no address verification without a licence
            Assert.Equal("(217) 555-0134 12", row["OutPhone"]);
            Assert.Equal("example.com", row["Domain"]);
            Assert.Equal("Jones", Row(first, 1)["Last"]);
        }

        const string Rows1 = "Mr. John Q Smith,,123 North Main Street Apt 4,Springfield,IL,62701-1234,(217) 555-0134,John.Smith@Example.COM";
        const string Rows2 = "Mary Jones,,PO Box 77,Ottawa,ON,K1A 0B1,555-0100,mary@@example";

        [Fact]
        public void WebServiceRunIsStoppedByValidateAndFillsTheOutputsBehindTheCheck()
        {
            int port = ServiceStandIn.ServiceServer.Start(0);
            try
            {
                WriteConfig("WebServices", "http://127.0.0.1:" + port + "/evc", null);
                string csv = Csv(Rows1, Rows2);
                HostPackage package = New(csv);
                Map(package);

                Assert.Equal(DTSValidationStatus.VS_ISBROKEN, Host.Validate(package));
                Assert.Contains(package.MetaData.Events, e => e.ToString().Contains("Invalid license string."));

                OutputRows first = Host.Execute(package, new[] { csv }, null).Single(o => o.Name == "Contact Verification Output 1");
                Assert.Equal(2, first.Rows.Count);
                Dictionary<string, string> row = Row(first, 0);
                Assert.Equal("John", row["First"]);
                Assert.Equal("Smith", row["Last"]);
                Assert.Equal("123 N MAIN ST APT 4", row["OutAddress"]);
                Assert.Equal("62701-1234", row["OutZip"]);
                Assert.Equal("(217) 555-0134", row["OutPhone"]);
                Assert.Equal("example.com", row["Domain"]);
                Assert.Equal("AC10,AS01,ES01,ES03,NS01,PS01", row["Results"]);
                Assert.Equal("EE01", Row(first, 1)["Results"].Split(',').First(c => c.StartsWith("E")));
            }
            finally
            {
                ServiceStandIn.ServiceServer.Stop();
            }
        }

        [Fact]
        public void WebServiceRunFailsWhenItsOnlyBatchCannotBeSent()
        {
            // Nothing listens on port 1, so the one short batch fails on every service.
            WriteConfig("WebServices", "http://127.0.0.1:1/evc", null);
            string csv = Csv(Rows1);
            HostPackage package = New(csv);
            Map(package);

            Exception e = Assert.ThrowsAny<Exception>(() => Host.Execute(package, new[] { csv }, null));
            Assert.Contains("Error detected in SubmitTransmission", e.Message);
        }

        [Fact]
        public void ApplianceRunUsesSoapAndFailsOverToTheWebServices()
        {
            int port = ServiceStandIn.ServiceServer.Start(0);
            try
            {
                string csv = Csv(Rows1);
                HostPackage package = New(csv);
                Map(package);

                // E-mail goes to the web service in both modes.
                WriteConfig("WebAppliance", "http://127.0.0.1:" + port + "/evc", "http://127.0.0.1:" + port + "/appliance");
                Dictionary<string, string> soap = Row(Host.Execute(package, new[] { csv }, null).Single(o => o.Name == "Contact Verification Output 1"), 0);
                Assert.Equal("Smith", soap["Last"]);
                Assert.Equal("123 N MAIN ST APT 4", soap["OutAddress"]);
                Assert.DoesNotContain(package.MetaData.Events, e => e.ToString().Contains("FAILOVER"));

                WriteConfig("WebAppliance", "http://127.0.0.1:" + port + "/evc", "http://127.0.0.1:1/appliance");
                Dictionary<string, string> failover = Row(Host.Execute(package, new[] { csv }, null).Single(o => o.Name == "Contact Verification Output 1"), 0);
                Assert.Equal("123 N MAIN ST APT 4", failover["OutAddress"]);
                Assert.Contains(package.MetaData.Events, e => e.ToString().Contains("FAILOVER: Processing moved"));
            }
            finally
            {
                ServiceStandIn.ServiceServer.Stop();
            }
        }
    }
}
