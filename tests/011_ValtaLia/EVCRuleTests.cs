using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExampleHost;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.StandIn;
using ValtaLia;
using Xunit;
using static Tests.Common.Reflect;

namespace Tests.ValtaLia
{
    /// <summary>
    /// The rules the jobs rest on: output filters and output routing, validation errors, phone
    /// formats, web-service batching, the advanced configuration's tests and the settings files.
    /// </summary>
    public class EVCRuleTests : IDisposable
    {
        readonly string Folder = Path.Combine(Path.GetTempPath(), "evcr-" + Guid.NewGuid().ToString("N"));

        public EVCRuleTests()
        {
            Directory.CreateDirectory(Folder);
            if (File.Exists(EVCTests.ConfigFile))
                File.Delete(EVCTests.ConfigFile);
        }

        public void Dispose()
        {
            if (File.Exists(EVCTests.ConfigFile))
                File.Delete(EVCTests.ConfigFile);
            Directory.Delete(Folder, true);
        }

        string Csv(params string[] rows)
        {
            string file = Path.Combine(Folder, "in.csv");
            File.WriteAllLines(file, new[] { "FullName,Company,Address,City,State,Zip,Phone,Email" }.Concat(rows));
            return file;
        }

        [Fact]
        public void FiltersRouteEachRowToTheFirstMatchingOutputWhateverOrderTheBuffersCome()
        {
            string csv = Csv(",,1 Main St,Troy,NY,12180,,", "Ann Lee,,1 Main St,Troy,NY,12180,,");
            HostPackage package = EVCTests.New(csv);
            EVCTests.Map(package, d =>
            {
                d.Filter.FilterTypes[0] = EVCData.Filtering.eFilterTypes.CustomFilter;
                d.Filter.CustomFilters[0] = "[NE01]";
                d.Filter.FilterTypes[1] = EVCData.Filtering.eFilterTypes.NoFilter;
            });

            // PrimeOutput gets the outputs last to first, as SSIS may hand them.
            DtsBufferManager buffers = new DtsBufferManager(package.MetaData);
            PipelineComponent component = package.Component;
            component.BufferManager = buffers;
            DtsOutput[] outputs = package.MetaData.OutputCollection.Reverse().ToArray();
            PipelineBuffer[] outBuffers = outputs.Select(o => buffers.CreateBuffer(o.Buffer, PipelineBufferMode.Output)).ToArray();
            component.PreExecute();
            component.PrimeOutput(outputs.Length, outputs.Select(o => o.ID).ToArray(), outBuffers);
            DtsInput input = (DtsInput)package.MetaData.InputCollection[0];
            PipelineBuffer inBuffer = buffers.CreateBuffer(input.Buffer, PipelineBufferMode.Normal);
            int[] positions = input.UpstreamColumns.Select(c => Array.IndexOf(new[] { "FullName", "Company", "Address", "City", "State", "Zip", "Phone", "Email" }, c.Name)).ToArray();
            foreach (string line in File.ReadAllLines(csv).Skip(1))
            {
                string[] cells = line.Split(',');
                object[] row = new object[buffers.Columns(input.Buffer).Length];
                for (int c = 0; c < positions.Length; c++)
                    row[c] = cells[positions[c]];
                inBuffer.Rows.Add(row);
            }
            inBuffer.EndOfRowset = true;
            component.ProcessInput(input.ID, inBuffer);
            component.PostExecute();

            int results = Array.IndexOf(buffers.Columns(outputs[3].Buffer).Select(c => c.Name).ToArray(), "Results");
            Assert.Single(outBuffers[3].Rows);                       // output 1: no name parsed
            Assert.Contains("NE01", (string)outBuffers[3].Rows[0][results]);
            Assert.Single(outBuffers[2].Rows);                       // output 2: everything else
            Assert.Contains("NS01", (string)outBuffers[2].Rows[0][results]);
            Assert.Empty(outBuffers[0].Rows);
            Assert.True(outBuffers.All(b => b.EndOfRowset));
        }

        [Fact]
        public void ValidateRefusesDuplicateColumnsAndAFilterBehindNoFilter()
        {
            HostPackage package = EVCTests.New(Csv("Ann Lee,,1 Main St,Troy,NY,12180,,"));
            EVCTests.Map(package);
            EVCData data = new EVCData();
            data.LoadFromMetaData(package.MetaData, null);
            EVCSettings settings = new EVCSettings();
            settings.Load(null);

            // As the editor's OK checks its data before saving it.
            data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInLastName].FieldName = "FullName";
            data.Filter.FilterTypes[0] = EVCData.Filtering.eFilterTypes.NoFilter;
            data.Filter.FilterTypes[1] = EVCData.Filtering.eFilterTypes.CustomFilter;
            data.Filter.CustomFilters[1] = "[AS01]";
            string[] errors = data.Validate(package.MetaData, settings).Where(e => e.Type == QuadeVik.MDSSISDataStore.eErrorType.Error).Select(e => e.ShortMessage).ToArray();

            Assert.Equal(new[] { "Duplicate Columns Specified", "Invalid Filter Placement" }, errors);
        }

        [Theory]
        [InlineData(EVCData.PhoneObject.ePhoneFormats.ParensAndDashes, "217", "(217) 555-0134")]
        [InlineData(EVCData.PhoneObject.ePhoneFormats.Periods, "", "555.0134 77")]
        public void PhoneNumbersAreBuiltInTheChosenFormat(EVCData.PhoneObject.ePhoneFormats format, string areaCode, string expected)
        {
            EVCData data = new EVCData();
            data.Phone.PhoneFormat = format;

            Assert.Equal(expected, data.Phone.BuildPhone(areaCode, "555", "0134", areaCode == "" ? "77" : ""));
        }

        [Fact]
        public void WebServiceBatchesFillUpToTheTransmissionSizeAndJoinTheResultCodes()
        {
            EVCData.WebServiceObject service = new EVCData.WebServiceObject(0, "", "None", "http://127.0.0.1:1/evc/name", "http://127.0.0.1:1/evc/address", "http://127.0.0.1:1/evc/rbdi", "http://127.0.0.1:1/evc/geocode", "http://127.0.0.1:1/evc/phone", "http://127.0.0.1:1/evc/email", false, "", "", "", false, 2, 10, 25);

            Assert.False(service.PutRecord(new EVCData.WebServiceObject.InputRecord { nFullName = "A" }));
            Assert.True(service.PutRecord(new EVCData.WebServiceObject.InputRecord { nFullName = "B" }));
            EVCData.WebServiceObject.OutputRecord record = new EVCData.WebServiceObject.OutputRecord();
            Assert.True(service.GetRecord(ref record));
            Assert.True(service.GetRecord(ref record));
            Assert.Equal(1, record.Id);
            Assert.False(service.GetRecord(ref record));
            Assert.Equal(0, service.RecordCount);

            record.nResult = "NS01";
            record.aResult = "";
            record.gResult = "";
            record.pResult = "PS01";
            record.eResult = "ES01,ES03";
            Assert.Equal("NS01,PS01,ES01,ES03", new EVCData().WSGetResultCode(record));
        }

        [Fact]
        public void NameServiceAnswerWithoutATransmissionResultKeepsItsRecords()
        {
            int port = ServiceStandIn.ServiceServer.FreePort();
            System.Net.HttpListener listener = new System.Net.HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            try
            {
                listener.BeginGetContext(r =>
                {
                    System.Net.HttpListenerContext context = listener.EndGetContext(r);
                    byte[] body = System.Text.Encoding.UTF8.GetBytes("{\"Version\":\"1\",\"Record\":[{\"RecordID\":\"0\",\"Results\":\"NS01\",\"Name\":{\"First\":\"John\",\"Last\":\"Smith\"}}]}");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }, null);
                EVCData.WebServiceObject service = new EVCData.WebServiceObject(0, "", "None", "http://127.0.0.1:" + port + "/name", "http://127.0.0.1:1/evc/address", "http://127.0.0.1:1/evc/rbdi", "http://127.0.0.1:1/evc/geocode", "http://127.0.0.1:1/evc/phone", "http://127.0.0.1:1/evc/email", false, "", "", "", false, 1, 10, 25);
                Assert.True(service.PutRecord(new EVCData.WebServiceObject.InputRecord { nFullName = "John Smith" }));

                Assert.Equal("", service.SubmitName());
                EVCData.WebServiceObject.OutputRecord record = new EVCData.WebServiceObject.OutputRecord();
                Assert.True(service.GetRecord(ref record));
                Assert.Equal("Smith", record.nLastName);
                Assert.Equal("NS01", record.nResult);
            }
            finally
            {
                listener.Close();
            }
        }

        [Fact]
        public void AdvancedConfigurationTestsTheServicesBehindTheCustomerCheck()
        {
            int port = ServiceStandIn.ServiceServer.Start(0);
            try
            {
                EVCTests.WriteConfig("WebServices", "http://127.0.0.1:" + port + "/evc", "http://127.0.0.1:" + port + "/evc");
                EVCSettings settings = new EVCSettings();
                settings.Load(null);
                AdvancedConfigurationForm form = new AdvancedConfigurationForm(ref settings);

                // Web services: the licence yields no customer id, so every check stops there.
                WebServiceTestForm.ConfigurationTest ws = form.TestWebServices();
                Assert.Equal("NoId: Customer Id is empty.", ws.AddressVerifier);

                // The appliance is asked without a customer check and answers the test record.
                form.Controls.OfType<System.Windows.Forms.ComboBox>().Single(c => c.Name == "cbProcessingMode").SelectedIndex = (int)EVCSettings.eProcessingMode.WebAppliance;
                WebServiceTestForm.ConfigurationTest wa = form.TestWebServices();
                Assert.Equal("Success", wa.NameParser);
                Assert.Equal("Success", wa.AddressVerifier);
                Assert.Equal("Success", wa.PhoneVerifier);
                Assert.Equal("Success", wa.EmailVerifier);
                Assert.Equal("3342", wa.AddressVerifierVersion);
            }
            finally
            {
                ServiceStandIn.ServiceServer.Stop();
            }
        }

        [Fact]
        public void WebServiceTestReportsAnEmptyUrlAsFailed_GoesOnWithTheOthers_AndTheFormStaysOpen()
        {
            int port = ServiceStandIn.ServiceServer.Start(0);
            try
            {
                // No settings file: every URL box is empty; only the appliance's name service is set.
                EVCSettings settings = new EVCSettings();
                settings.Load(null);
                AdvancedConfigurationForm form = new AdvancedConfigurationForm(ref settings);
                form.Controls.OfType<ComboBox>().Single(c => c.Name == "cbProcessingMode").SelectedIndex = (int)EVCSettings.eProcessingMode.WebAppliance;
                form.Controls.Find("edWANameUrl", true)[0].Text = "http://127.0.0.1:" + port + "/evc/name";
                List<string> seen = new List<string>();
                bool clicked = false;
                using (Timer timer = new Timer { Interval = 200 })
                {
                    timer.Tick += (o, e) =>
                    {
                        WebServiceTestForm results = Application.OpenForms.OfType<WebServiceTestForm>().FirstOrDefault(f => f.Visible);
                        if (results != null)
                        {
                            seen.Add(Field<TextBox>(results, "edNameParser").Text);
                            seen.Add(Field<TextBox>(results, "edAddressVerifier").Text);
                            results.DialogResult = DialogResult.OK;
                        }
                        else if (!clicked)
                        {
                            clicked = true;
                            form.BeginInvoke((Action)(() =>
                            {
                                Call(form, "cmdWebServiceTest_Click", null, EventArgs.Empty);
                                seen.Add("open: " + (form.Visible && !form.IsDisposed));
                                form.DialogResult = DialogResult.Cancel;
                            }));
                        }
                    };
                    timer.Start();
                    form.ShowDialog();
                }
                Assert.Equal(new[] { "Success", "Connectivity: Invalid URI: The URI is empty.", "open: True" }, seen);
            }
            finally
            {
                ServiceStandIn.ServiceServer.Stop();
            }
        }

        [Fact]
        public void SettingsAndConfigurationFilesRoundTrip()
        {
            EVCTests.WriteConfig("WebAppliance", "http://127.0.0.1:9/evc", "http://127.0.0.1:8/wa", false);
            EVCSettings settings = new EVCSettings();
            settings.Load(null);
            Assert.Equal(EVCSettings.eProcessingMode.WebAppliance, settings.ProcessingMode);
            Assert.Equal("http://127.0.0.1:8/wa/address", settings.WAAddressUrl);
            Assert.False(settings.WAUseWebServiceOnFailure);
            settings.License = "";
            settings.WSPhoneUrl = "http://127.0.0.1:7/phone";
            Assert.True(settings.Save());

            EVCSettings again = new EVCSettings();
            again.Load(null);
            Assert.Equal("http://127.0.0.1:7/phone", again.WSPhoneUrl);
            Assert.True(again.IsCommunityMode());                     // no licence: community edition

            // A saved configuration (File > Save) loads back into a new component's data.
            HostPackage package = EVCTests.New(Csv("Ann Lee,,1 Main St,Troy,NY,12180,,"));
            EVCTests.Map(package, d => d.Phone.PhoneFormat = EVCData.PhoneObject.ePhoneFormats.Dashes);
            EVCData data = new EVCData();
            data.LoadFromMetaData(package.MetaData, null);
            string file = Path.Combine(Folder, "evc.cfg");
            Assert.True(data.SaveToXml(file));
            EVCData loaded = new EVCData();
            Assert.True(loaded.LoadFromXml(file));
            Assert.Equal("FullName", loaded.Name.InputFields[0].FieldName);
            Assert.Equal("Domain", loaded.Email.OutputFields[(int)EVCData.EmailObject.eOutputFields.EOutDomain].FieldName);
            Assert.Equal(EVCData.PhoneObject.ePhoneFormats.Dashes, loaded.Phone.PhoneFormat);
        }

        [Fact]
        public void ConfigurationFileKeepsTheMailboxLookupMode()
        {
            EVCData data = new EVCData();
            data.Email.MailboxLookupMode = QuadeVik.mdEmail.eMailboxLookupMode.Express;
            string file = Path.Combine(Folder, "mailbox.cfg");
            Assert.True(data.SaveToXml(file));
            EVCData loaded = new EVCData();
            Assert.True(loaded.LoadFromXml(file));
            Assert.Equal(QuadeVik.mdEmail.eMailboxLookupMode.Express, loaded.Email.MailboxLookupMode);
        }

        [Fact]
        public void TokenServiceQueryGivesNoMailboxPackageWithoutALicence()
        {
            int port = ServiceStandIn.ServiceServer.Start(0);
            try
            {
                EVCSettings settings = new EVCSettings();
                settings.ProcessingMode = EVCSettings.eProcessingMode.WebServices;
                settings.License = "TESTKEY";
                settings.TokenServerJsonURL = "http://127.0.0.1:" + port + "/token";
                settings.LicensedPackages = EVCData.Options.eMailboxOption.MailboxValidation;

                Assert.Equal("InvalidCustomerId", settings.QueryCustomerInfo());
                Assert.Equal(EVCData.Options.eMailboxOption.None, settings.LicensedPackages);
            }
            finally
            {
                ServiceStandIn.ServiceServer.Stop();
            }
        }

        [Fact]
        public void LocalEnginesBehindTheLicenceCheckWriteTheFormsAndTheGeoCoderLog()
        {
            string csv = Csv("Ann Lee,,1 Main St,Troy,NY,12180-0001,,");
            HostPackage package = EVCTests.New(csv);
            string cass = Path.Combine(Folder, "cass.txt"), soa = Path.Combine(Folder, "soa.txt"), log = Path.Combine(Folder, "geo.log");
            EVCTests.Map(package, d =>
            {
                d.Address.CASSForm.SaveToFile = d.Address.SOAForm.SaveToFile = true;
                d.Address.CASSForm.ProcessorName = "Acme Mail";
                d.Address.CASSForm.FileName = cass;
                d.Address.SOAForm.FileName = soa;
                d.GeoCode.AddressSource = EVCData.GeoCodeObject.eAddressSource.AddressObject;
            });
            EVCData data = new EVCData();
            data.LoadFromMetaData(package.MetaData, null);
            // The settings a licensed local installation has; the licence check itself is not passed.
            EVCSettings settings = new EVCSettings { ProcessingMode = EVCSettings.eProcessingMode.Dlls, GeoLoggingPath = log, LicensedProducts = EVCSettings.eLicenses.Address | EVCSettings.eLicenses.GeoPoint };
            DtsBufferManager buffers = new DtsBufferManager(package.MetaData);
            DtsInput input = (DtsInput)package.MetaData.InputCollection[0];
            PipelineBuffer buffer = buffers.CreateBuffer(input.Buffer, PipelineBufferMode.Normal);
            string[] cells = File.ReadAllLines(csv)[1].Split(',');
            buffer.Rows.Add(cells.Cast<object>().Concat(new object[buffers.Columns(input.Buffer).Length - cells.Length]).ToArray());

            Assert.True(data.Address.PreExecute(settings, package.MetaData, buffers));
            Assert.True(data.GeoCode.PreExecute(settings, package.MetaData, buffers));
            buffer.NextRow();
            data.Address.ProcessInput(package.MetaData, input.ID, buffer);
            data.GeoCode.ProcessInput(package.MetaData, input.ID, buffer);
            Assert.Equal("AS01,GE02,", data.Address.GetResultCode() + data.GeoCode.GetResultCode());
            data.Address.PostExecute(package.MetaData);
            data.GeoCode.PostExecute(package.MetaData);

            Assert.Contains("B1 Processor: Acme Mail", File.ReadAllText(cass));
            Assert.Contains("Records verified: 1", File.ReadAllText(cass));
            Assert.True(File.Exists(soa));
            Assert.StartsWith("12180\t0001\t01\tGE02", File.ReadAllText(log));
        }
    }
}
