using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ExampleHost;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.StandIn;
using QuadeVik;
using TellaTor;
using Xunit;
using Filtering = TellaTor.SmartMoverData.Filtering;
using Fields = TellaTor.SmartMoverData.SmartMoverObject.eOutputFields;
using static Tests.Common.Reflect;

namespace Tests.TellaTor
{
    /// <summary>
    /// Each test writes the settings file under Norvira DATA/SmartMover (pointing the services at the
    /// stand-in server on this machine) and puts the files found there back afterwards.
    /// </summary>
    public class SmartMoverTests : IDisposable
    {
        static readonly string Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Norvira DATA", "SmartMover");
        static readonly string[] SettingsFiles = new[] { "SmartMover.SSIS.Config", "SmartMover.SSIS.JobIds.Config", "SmartMover.SSIS.DefaultSettings.Config" }
            .Select(f => Path.Combine(Folder, f)).ToArray();
        readonly byte[][] kept = new byte[SettingsFiles.Length][];
        readonly string dir = Path.Combine(Path.GetTempPath(), "sm-tests-" + Guid.NewGuid().ToString("N"));
        readonly string input;
        readonly int port;

        public SmartMoverTests()
        {
            for (int i = 0; i < SettingsFiles.Length; ++i)
            {
                kept[i] = File.Exists(SettingsFiles[i]) ? File.ReadAllBytes(SettingsFiles[i]) : null;
                File.Delete(SettingsFiles[i]);
            }
            Directory.CreateDirectory(dir);
            input = Path.Combine(dir, "people.csv");
            File.WriteAllLines(input, new[]
            {
                "Id,First,Last,Company,Address,Address2,City,State,Zip",
                "1,Ann,Lee,,500 Imperial Hwy,,Brea,CA,92821",
                "2,Bob,Hart,,12 Oak St,\"MOVED TO: 40 Pine Rd, Austin, TX, 73301\",Dallas,TX,75201",
                "3,Cleo,Roy,,80 Wellington St,,Ottawa,ON,K1A 0A2",
                "4,,,Acme Ltd,1 Main St,\"MOVED TO: 9 Bay St, Toronto, ON, M5J 2N8\",Kingston,ON,K7L 3N6",
                "5,Dan,Ford,,77 Elm Ave,,Reno,NV,89501",
                "6,Eve,Marsh,,10 King St,,Toronto,ON,",
            });
            port = ServiceStandIn.ServiceServer.Start(0);
        }

        public void Dispose()
        {
            ServiceStandIn.ServiceServer.Stop();
            for (int i = 0; i < SettingsFiles.Length; ++i)
            {
                if (kept[i] != null)
                    File.WriteAllBytes(SettingsFiles[i], kept[i]);
                else
                    File.Delete(SettingsFiles[i]);
            }
            Directory.Delete(dir, true);
        }

        static string Assembly => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mdSmartMoverComponent.dll");

        string Url(string path) => "http://127.0.0.1:" + port + path;

        /// <summary>The settings file the component reads, the three services on this machine, batches of 2 on 2 threads.</summary>
        SmartMoverSettings WriteSettings(Action<SmartMoverSettings> change = null)
        {
            SmartMoverSettings settings = new SmartMoverSettings();
            settings.NCOAUrl = Url("/v3/SOAP/SmartMover");
            settings.CCOAUrl = Url("/v3/SOAP/SmartMover");
            settings.AddressCheckUrl = Url("/v2/SOAP/AddressCheck");
            settings.RecordsPerTransmission = 2;
            settings.TransmissionThreads = 2;
            settings.Retries = 1;
            settings.TimeOut = 30;
            change?.Invoke(settings);
            Assert.True(settings.Save());
            return settings;
        }

        /// <summary>A new package set up the way the editor's OK saves it (SmartMoverData.SaveToMetaData).</summary>
        HostPackage Configure(Action<SmartMoverData> change = null)
        {
            HostPackage package = Host.New(Assembly, input);
            SmartMoverData data = new SmartMoverData();
            data.LoadFromMetaData(package.MetaData, null);
            SmartMoverData.SmartMoverObject sm = data.SmartMover;
            sm.NameFormat = SmartMoverData.SmartMoverObject.eNameFormat.ParsedName;
            sm.Country = SmartMoverData.SmartMoverObject.eCountries.USCanada;
            foreach (var map in new[] { "InNameFirst=First", "InNameLast=Last", "InCompany=Company", "InAddressLine1=Address",
                                        "InAddressLine2=Address2", "InCity=City", "InState=State", "InPostalCode=Zip" })
                sm.InputFields.Add(map.Split('=')[0], map.Split('=')[1]);
            sm.SelectedOutputList = new List<string>();
            foreach (var map in new[] { "AddressLine1=NewAddress", "City=NewCity", "State=NewState", "PostalCode=NewZip",
                                        "MoveTypeCode=MoveType", "CountryCode=CountryCode" })
            {
                string field = map.Split('=')[0];
                sm.OutputFields[(int)Enum.Parse(typeof(Fields), "Out" + field)].FieldName = map.Split('=')[1];
                sm.SelectedOutputList.Add(field);
            }
            data.Filter.OutputFields[0].FieldName = "Result";
            data.PassThru.AddPassThroughField("Id");
            data.OutputPinNames = new[] { "Moved", "US", "Canada", "Other" };
            SetFilter(data.Filter, 0, "[CM01]");
            SetFilter(data.Filter, 1, "[AS01]");
            SetFilter(data.Filter, 2, "[CS01]");
            data.OutputChanged = true;
            change?.Invoke(data);
            Assert.True(data.SaveToMetaData(package.MetaData));
            return package;
        }

        static void SetFilter(Filtering filter, int pin, string expression)
        {
            filter.FilterTypes[pin] = expression == "" ? Filtering.eFilterTypes.NoFilter : Filtering.eFilterTypes.CustomFilter;
            filter.CustomFilters[pin] = expression;
        }

        /// <summary>Rows of each output as "Id:Result:column".</summary>
        static Dictionary<string, List<string>> Rows(List<OutputRows> outputs, string column)
        {
            return outputs.ToDictionary(o => o.Name, o => o.Rows
                .Select(r => r[Array.IndexOf(o.Columns, "Id")] + ":" + r[Array.IndexOf(o.Columns, "Result")] + ":" + r[Array.IndexOf(o.Columns, column)])
                .OrderBy(s => s).ToList());
        }

        [Fact]
        public void New_CreatesOneInputAndFourOutputs()
        {
            HostPackage package = Host.New(Assembly, input);

            Assert.Equal("SmartMover", package.MetaData.Name);
            Assert.Equal(new[] { "SmartMover Input 1" }, package.MetaData.InputCollection.Cast<IDTSInput100>().Select(i => i.Name));
            Assert.Equal(new[] { "SmartMover Output 1", "SmartMover Output 2", "SmartMover Output 3", "SmartMover Output 4" },
                package.MetaData.OutputCollection.Cast<IDTSOutput100>().Select(o => o.Name));
        }

        [Fact]
        public void Run_WithoutALicence_StopsAtValidate()
        {
            WriteSettings();
            HostPackage package = Configure();

            Assert.Equal(1, Host.Run(package, new[] { input }, null));
            Assert.Contains(package.MetaData.Events, e => e.ToString().Contains("No License String was entered."));
        }

        /// <summary>
        /// The run from behind Validate's licence check (the host's execute step): the country of each
        /// row (postal code, else the address-check service), batches to the US and Canadian
        /// services, the filters, the pass-through column, the job ID saved and the reports written.
        /// </summary>
        [Fact]
        public void Execute_BehindTheCheck_FillsTheOutputsAndWritesTheReports()
        {
            WriteSettings();
            string ncoa = Path.Combine(dir, "ncoa.html"), cass = Path.Combine(dir, "cass.html");
            HostPackage package = Configure(d =>
            {
                d.SmartMover.SummaryReports = true;
                d.SmartMover.ListName = "Test list";
                d.SmartMover.COASummaryFile = ncoa;
                d.SmartMover.CASSFormFile = cass;
            });

            Dictionary<string, List<string>> outputs = Rows(Host.Execute(package, new[] { input }, null), "NewAddress");

            Assert.Equal(new[] { "2:CM01,AS01:40 Pine Rd", "4:CM01,CS01:9 Bay St" }, outputs["Moved"]);
            Assert.Equal(new[] { "1:AS01:500 Imperial Hwy", "5:AS01:77 Elm Ave" }, outputs["US"]);
            Assert.Equal(new[] { "3:CS01:80 Wellington St", "6:CS01:10 King St" }, outputs["Canada"]);
            Assert.Empty(outputs["Other"]);
            string jobId = new SmartMoverSettings().GetLastJobIdList()[0].Split('(')[0].Trim();
            Assert.Contains("<td>Records processed</td><td>3</td>", File.ReadAllText(ncoa));
            Assert.Contains("<td>" + jobId + "</td>", File.ReadAllText(cass));
        }

        /// <summary>Fewer US records than one batch: FinalizeInput stops the run unless the threshold is overridden.</summary>
        [Fact]
        public void FinalizeInput_BelowTheUSMinimum_StopsUnlessOverridden()
        {
            WriteSettings(s => s.RecordsPerTransmission = 10);
            HostPackage package = Configure();

            Exception e = Assert.ThrowsAny<Exception>(() => Host.Execute(package, new[] { input }, null));
            Assert.Contains("Processing requires 100 or more records", e.Message);

            package = Configure();
            Field<SmartMoverData>(package.Component, "Data").OverrideLowRecordThreshHold = true;
            Assert.Equal(6, Host.Execute(package, new[] { input }, null).Sum(o => o.Rows.Count));
        }

        [Fact]
        public void Edit_OkShowsTheLicenceErrorAndSavesTheMapping()
        {
            WriteSettings();
            HostPackage package = Host.New(Assembly, input);
            bool done = false;
            string[] errors = null;
            List<SmartMoverData.eInputFieldStatus> missing = new List<SmartMoverData.eInputFieldStatus>();
            Timer timer = new Timer { Interval = 150 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                {
                    if (form is MDSSISErrorsForm)
                    {
                        errors = Field<MDSSISDataStore.ErrorInfo[]>(form, "ErrorInfo").Select(x => x.LongMessage).ToArray();
                        form.DialogResult = DialogResult.OK;
                    }
                    else if (form is MDMessageBox || form is TalriRex.Forms.CommunityEditionForm)
                        form.DialogResult = DialogResult.Cancel;
                    else if (form is SmartMoverForm && !done)
                    {
                        done = true;
                        Field<RadioButton>(form, "rbInParsedName").Checked = true;
                        foreach (var map in new[] { "cbInNameFirst=First", "cbInNameLast=Last", "cbInAddressLine1=Address", "cbInCity=City",
                                                    "cbInState=State", "cbInPostalCode=Zip", "cbOutAddressLine1=NewAddress", "cbOFResultCode=Result" })
                            Field<MDFieldComboBox>(form, map.Split('=')[0]).Text = map.Split('=')[1];
                        // A state without a city asks for the city, and the reverse.
                        foreach (string pair in new[] { "cbInCity=City", "cbInState=State" })
                        {
                            Field<MDFieldComboBox>(form, pair.Split('=')[0]).Text = "[None]";
                            Call(form, "GetInputControlData");
                            missing.Add(Field<SmartMoverData>(form, "Data").InputFieldStatus);
                            Field<MDFieldComboBox>(form, pair.Split('=')[0]).Text = pair.Split('=')[1];
                        }
                        Field<TextBox>(form, "edOFName1").Text = "Moved";
                        form.BeginInvoke((Action)(() => Field<Button>(form, "cmdOk").PerformClick()));
                    }
                }
            };
            timer.Start();
            try
            {
                Assert.True(Host.Edit(package));
            }
            finally
            {
                timer.Dispose();
            }

            Assert.Contains("No License String was entered.", errors);
            Assert.Equal(new[] { SmartMoverData.eInputFieldStatus.MissingCity, SmartMoverData.eInputFieldStatus.MissingState }, missing.ToArray());
            Assert.Equal("Moved", package.MetaData.OutputCollection[0].Name);
            Assert.Contains(package.MetaData.OutputCollection[0].OutputColumnCollection.Cast<IDTSOutputColumn100>(), c => c.Name == "NewAddress");
            Assert.Contains(package.MetaData.InputCollection[0].InputColumnCollection.Cast<IDTSInputColumn100>(), c => c.Name == "Zip");
            Assert.True(File.Exists(SettingsFiles[0]));
        }
    

        /// <summary>The package passes Id through; the opened .cfg file passes nothing through.</summary>
        [Fact]
        public void Edit_OpeningACfgFile_UnchecksThePassThroughColumnsItLacks()
        {
            WriteSettings();
            HostPackage package = Configure();
            SmartMoverData stored = new SmartMoverData();
            stored.LoadFromMetaData(package.MetaData, null);
            stored.PassThru.ClearPassThroughFields();
            string file = Path.Combine(dir, "nopass.cfg");
            Assert.True(stored.SaveToXml(file));
            bool done = false, loaded = false;
            Timer timer = new Timer { Interval = 150 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                {
                    if (form is MDSSISErrorsForm)
                        form.DialogResult = DialogResult.OK;
                    else if (form is MDMessageBox || form is TalriRex.Forms.CommunityEditionForm)
                        form.DialogResult = DialogResult.Cancel;
                    else if (form is SmartMoverForm && !done)
                    {
                        done = true;
                        // as cmdOpenCfg_Click does
                        loaded = Field<SmartMoverData>(form, "Data").LoadFromXml(file);
                        Call(form, "SetControlData");
                        form.BeginInvoke((Action)(() => Field<Button>(form, "cmdOk").PerformClick()));
                    }
                }
            };
            timer.Start();
            try
            {
                Assert.True(Host.Edit(package));
            }
            finally
            {
                timer.Dispose();
            }

            SmartMoverData saved = new SmartMoverData();
            saved.LoadFromMetaData(package.MetaData, null);
            Assert.True(loaded);
            Assert.False(saved.PassThru.IsPassThroughField("Id"));
        }

        /// <summary>The advanced configuration's test step behind its licence check: the three services built with their test constructors, then the results form.</summary>
        [Fact]
        public void TestServices_AnswerAndTheResultsFormListsThem()
        {
            Type[] types = { typeof(COAService).Assembly.GetType("TellaTor.NCOAService"), typeof(COAService).Assembly.GetType("TellaTor.CCOAService") };
            List<COAService> services = types.Select(t => (COAService)Activator.CreateInstance(t, 0, Url("/v3/SOAP/SmartMover"), false, "", "", "", true, 30, 1)).ToList();
            services.Add(new AddressCheckService(Url("/v2/SOAP/AddressCheck"), false, "", "", "", true, 30, 1));
            ConfigurationTestForm.ConfigurationTest cfg = new ConfigurationTestForm.ConfigurationTest();
            foreach (COAService ws in services)
            {
                string result;
                Assert.True(ws.TestWebService(out result, 1), result);
                cfg.SetWebServInfo(ws.ToString().Split('.')[1], string.Format("{0}#{1}", ws.GetVersion(), result));
            }
            services.Add((COAService)Activator.CreateInstance(types[0], 0, "http://127.0.0.1:1/", false, "", "", "", true, 30, 0));
            string failure;
            Assert.False(services[3].TestWebService(out failure, 1));

            using (ConfigurationTestForm form = new ConfigurationTestForm(cfg))
            {
                ListView list = Field<ListView>(form, "lvServices");
                Assert.Equal(new[] { "NCOAService", "CCOAService", "AddressCheckService" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.StartsWith("Succeeded after 0 retries", i.SubItems[3].Text));
            }
            Assert.StartsWith("The web service could not be reached", failure);
        }

        /// <summary>Reprint Reports: the job ID picked from the saved list, both reports saved, the job ID put first in the list.</summary>
        [Fact]
        public void ReprintReports_SavesBothReportsOfTheChosenJob()
        {
            SmartMoverSettings settings = WriteSettings();
            settings.SaveLastJobIdToXmlFile("OLDJOB (1/1/2026)");
            settings.SaveLastJobIdToXmlFile("JOB42 (2/1/2026)");
            SmartMoverData data = new SmartMoverData();
            data.LoadFromMetaData(Configure().MetaData, null);
            string ncoa = Path.Combine(dir, "r-ncoa.html"), cass = Path.Combine(dir, "r-cass.html");
            Timer timer = new Timer { Interval = 150 };
            string shown = null;
            timer.Tick += delegate
            {
                Form box = Application.OpenForms.OfType<MDMessageBox>().FirstOrDefault(f => f.Visible);
                ReprintReportsForm form = Application.OpenForms.OfType<ReprintReportsForm>().FirstOrDefault(f => f.Visible);
                if (box != null)
                {
                    shown = string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text));
                    box.DialogResult = DialogResult.OK;
                }
                else if (form != null && shown == null)
                    form.BeginInvoke((Action)(() => Field<Button>(form, "cmdOk").PerformClick()));
                else if (form != null)
                    form.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
            DialogResult result;
            try
            {
                using (ReprintReportsForm form = new ReprintReportsForm(settings, data, ncoa, cass))
                {
                    // As the editor that opens it has set them: the resources of the shared message box.
                    form.SetQuadeVikResourceAssembly(typeof(MDForm).Assembly.GetType("TalriRex.Resources.QuadeVikLoc"));
                    result = form.ShowDialog();
                }
            }
            finally
            {
                timer.Dispose();
            }

            Assert.True(result == DialogResult.OK, shown);
            Assert.Contains("<td>JOB42</td>", File.ReadAllText(ncoa));
            Assert.Contains("CASS Summary", File.ReadAllText(cass));
            Assert.StartsWith("JOB42 (", settings.GetLastJobIdList()[0]);
            Assert.Equal(3, settings.GetLastJobIdList().Count);
        }

        /// <summary>A Country column decides first, then the postal code's form, then the address-check service; a fixed country wins over all.</summary>
        [Fact]
        public void DetermineCountry_ColumnThenPostalCodeThenService()
        {
            WriteSettings();
            SmartMoverData data = new SmartMoverData();
            data.SmartMover.Country = SmartMoverData.SmartMoverObject.eCountries.USCanada;
            AddressCheckService check = new AddressCheckService(data, new SmartMoverSettings());
            Func<string, AddressCheckService.eCountry> country = record => check.DetermineCountry(
                record.Split(';').Select(f => new RecField(f.Split('=')[0], f.Split('=')[1])).ToList());

            Assert.Equal(AddressCheckService.eCountry.Canada, country("Country=CA;PostalCode=92821"));
            Assert.Equal(AddressCheckService.eCountry.US, country("PostalCode=92821-1234;State=ON"));
            Assert.Equal(AddressCheckService.eCountry.Canada, country("PostalCode=K1A0A2"));
            Assert.Equal(AddressCheckService.eCountry.Canada, country("State=QC;PostalCode=H2X"));
            Assert.Equal(AddressCheckService.eCountry.US, country("State=NV;PostalCode="));
            data.SmartMover.Country = SmartMoverData.SmartMoverObject.eCountries.US;
            Assert.Equal(AddressCheckService.eCountry.US, country("Country=CA"));
        }

        class Mapper : COAService
        {
            public Mapper(SmartMoverData data) : base(data, new SmartMoverSettings()) { }
            public List<RecField> Map(object response)
            {
                OutputRecords[0].OutputFields = new List<RecField>();
                GetOutputRecordFields(response, 0);
                return OutputRecords[0].OutputFields;
            }
        }

        /// <summary>Batches fill to RecordsPerTransmission and start again at slot 0; the answer's properties that are output names become the record's fields, the delivery point code and check digit joined.</summary>
        [Fact]
        public void Batching_AndResponseMapping()
        {
            WriteSettings();
            Mapper service = new Mapper(new SmartMoverData());
            COAService.InputRecord record = new COAService.InputRecord { InputFields = new List<RecField>() };

            Assert.Equal(new[] { false, true, false }, new[] { service.PutRecord(record), service.PutRecord(record), service.PutRecord(record) });
            Assert.Equal(1, service.RecordCount);
            Assert.Equal(3, service.RecordsProcessed);

            List<RecField> fields = service.Map(new dorvaVel.ResponseRecord { RecordID = "0", Results = "CS01", City = "Ottawa", DeliveryPointCode = "12", DeliveryPointCheckDigit = "3" });
            Assert.Equal("Ottawa", fields.Single(f => f.Field == "City").Value);
            Assert.Equal("123", fields.Single(f => f.Field == "DeliveryPointCheckDigit").Value);
            Assert.Equal(" ", fields.Single(f => f.Field == "State").Value);
            Assert.DoesNotContain(fields, f => f.Field == "RecordID" || f.Field == "Results" || f.Field == "DeliveryPointCode");
        }

        [Fact]
        public void FilterOutput_FirstMatchingOutputWinsAndNoMatchGoesToTheFirst()
        {
            WriteSettings();
            SmartMoverData data = new SmartMoverData();
            SetFilter(data.Filter, 0, "[CM01]");
            SetFilter(data.Filter, 1, "[AS01] OR [CS01]");
            SetFilter(data.Filter, 2, "[AE01]");
            SetFilter(data.Filter, 3, "[CS01]");
            data.Filter.PreExecute(new SmartMoverSettings(), new DtsComponentMetaData(), null);

            Assert.Equal(new[] { 0, 1, 1, 2, 0 }, new[] { "CM01,AS01", "AS01", "CS01", "AE01", "DS01" }.Select(data.Filter.FilterOutput));
        }

        /// <summary>Settings saved to a file load back whole: the mapping, the chosen outputs, the options, pass-through and filters.</summary>
        [Fact]
        public void SaveToXml_LoadsBack()
        {
            WriteSettings();
            SmartMoverData saved = new SmartMoverData();
            saved.LoadFromMetaData(Configure(d => d.SmartMover.ListName = "Spring list").MetaData, null);
            string file = Path.Combine(dir, "settings.cfg");
            Assert.True(saved.SaveToXml(file));

            SmartMoverData loaded = new SmartMoverData();
            Assert.True(loaded.LoadFromXml(file));

            Assert.Equal("Spring list", loaded.SmartMover.ListName);
            Assert.Equal("Zip", loaded.SmartMover.InputFields["InPostalCode"]);
            Assert.Equal("NewAddress", loaded.SmartMover.OutputFields[(int)Fields.OutAddressLine1].FieldName);
            Assert.Contains("MoveTypeCode", loaded.SmartMover.SelectedOutputList);
            Assert.True(loaded.PassThru.IsPassThroughField("Id"));
            Assert.Equal("[CS01]", loaded.Filter.CustomFilters[2]);
        }

        /// <summary>Outputs primed in another order than their metadata order still get their own buffers.</summary>
        [Fact]
        public void PrimeOutput_InAnotherOrder_MapsEachPinToItsOwnBuffer()
        {
            WriteSettings();
            HostPackage package = Configure();
            SmartMoverData data = new SmartMoverData();
            data.LoadFromMetaData(package.MetaData, null);
            DtsBufferManager buffers = new DtsBufferManager(package.MetaData);
            DtsOutput[] outputs = new[] { 3, 1, 0, 2 }.Select(i => (DtsOutput)package.MetaData.OutputCollection[i]).ToArray();
            Microsoft.SqlServer.Dts.Pipeline.PipelineBuffer[] primed = outputs.Select(o => buffers.CreateBuffer(o.Buffer, Microsoft.SqlServer.Dts.Pipeline.PipelineBufferMode.Output)).ToArray();

            data.PrimeOutput(package.MetaData, 4, outputs.Select(o => o.ID).ToArray(), primed);

            int[] pins = Field<int[]>(data, "OutputPins");
            Microsoft.SqlServer.Dts.Pipeline.PipelineBuffer[] byPin = Field<Microsoft.SqlServer.Dts.Pipeline.PipelineBuffer[]>(data, "OutputBuffers");
            for (int k = 0; k < 4; ++k)
                Assert.Same(primed[Array.FindIndex(outputs, o => o.Name == data.OutputPinNames[k])], byPin[pins[k]]);
        }

        [Fact]
        public void About_ShowsVersionAndLicence()
        {
            WriteSettings(s => s.License = "NOT-A-KEY");
            using (AboutForm form = new AboutForm(new SmartMoverSettings()))
            {
                Assert.Equal("Version: 1.2.0.1 Build: 1", Field<Label>(form, "stVersion").Text);
                Assert.Equal("License: NOT-A-KEY", Field<Label>(form, "stLicense").Text);
                Assert.Equal("Customer ID: not specified", Field<Label>(form, "stCustomerId").Text);
            }
        }
    }
}
