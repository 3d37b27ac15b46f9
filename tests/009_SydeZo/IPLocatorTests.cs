using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ExampleHost;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.StandIn;
using QuadeVik;
using SydeZo;
using Xunit;
using Filtering = SydeZo.IPLocatorData.Filtering;
using static Tests.Common.Reflect;

namespace Tests.SydeZo
{
    public class IPLocatorTests : IDisposable
    {
        static readonly string Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Norvira DATA/IPLocator");
        static readonly string[] SettingsFiles = { Path.Combine(Folder, "IPLocator.SSIS.Config"), Path.Combine(Folder, "IPLocator.SSIS.DefaultSettings.Config") };
        /// <summary>
        /// Holds each settings file's original bytes, or null when it did not exist. Dispose uses
        /// this to either write the file back or delete it.
        /// </summary>
        readonly byte[][] kept = new byte[SettingsFiles.Length][];
        readonly string dir = Path.Combine(Path.GetTempPath(), "ipl-tests-" + Guid.NewGuid().ToString("N"));
        readonly string input;
        readonly int port;

        public IPLocatorTests()
        {
            for (int i = 0; i < SettingsFiles.Length; ++i)
            {
                // The files are read before they are deleted, so every test starts with no
                // settings on disk and the originals still survive. File.Delete does not throw
                // when the file is absent.
                kept[i] = File.Exists(SettingsFiles[i]) ? File.ReadAllBytes(SettingsFiles[i]) : null;
                File.Delete(SettingsFiles[i]);
            }
            Directory.CreateDirectory(dir);
            input = Path.Combine(dir, "in.csv");
            // Five rows: a public IPv4, a private IPv4, text that is no address, another IPv4 and
            // an IPv6. Their per-row results are asserted in
            // Execute_BehindTheCheck_LocatesEveryRowAndFiltersItToItsOutput.
            File.WriteAllLines(input, new[] { "Id,IP,Name", "1,8.8.4.4,Alpha", "2,192.168.1.20,Beta", "3,not-an-ip,Gamma", "4,151.101.1.69,Delta", "5,2001:4860:4860::8888,Epsilon" });
            port = ServiceStandIn.ServiceServer.Start(0);
        }

        public void Dispose()
        {
            // The server is stopped before the files are restored, so no late request runs against
            // a half-restored configuration.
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

        static string Assembly => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mdIPLocatorComponent.dll");

        string CloudUrl => "http://127.0.0.1:" + port + "/v4/web/iplocation/doiplocation";

        /// <summary>Writes the settings file the component reads (IPLocatorSettings.Save), pointing the service at this machine.</summary>
        IPLocatorSettings WriteSettings(IPLocatorSettings.eProcessingMode mode, Action<IPLocatorSettings> change = null)
        {
            IPLocatorSettings settings = new IPLocatorSettings();
            settings.ProcessingMode = mode;
            settings.WSUrl = CloudUrl;
            // With the five input rows, 2 records per transmission gives 3 requests (2, 2 and 1
            // rows), spread over 2 threads.
            settings.WSRecordsPerTransmission = 2;
            settings.WSTransmissionThreads = 2;
            settings.WSRetries = 1;
            // Runs after the defaults, so a test can override any of them, including WSUrl.
            change?.Invoke(settings);
            // Fails fast if the file cannot be written; otherwise the run would silently use
            // whatever settings it finds.
            Assert.True(settings.Save());
            return settings;
        }

        /// <summary>A new package set up the way the editor's OK saves it (IPLocatorData.SaveToMetaData).</summary>
        HostPackage Configure(Action<IPLocatorData> change = null)
        {
            HostPackage package = Host.New(Assembly, input);
            IPLocatorData data = new IPLocatorData();
            data.LoadFromMetaData(package.MetaData, null);
            // Output fields are set by position, so this list must keep the order of OutputFields.
            // Index 1 is the one validated as OutLongitude.
            data.IPLocator.InputFields[0].FieldName = "IP";
            string[] outputs = { "Lat", "Long", "Zip", "Region", "ISP", "Domain", "City", "Country", "Abbr", "UTC", "Speed", "Type", "Continent", "ProxyType", "ProxyDescription" };
            for (int i = 0; i < outputs.Length; ++i)
                data.IPLocator.OutputFields[i].FieldName = outputs[i];
            data.Filter.OutputFields[0].FieldName = "Result";
            data.PassThru.AddPassThroughField("Id");
            data.PassThru.AddPassThroughField("Name");
            // ExecuteBehindTheCheck keys its result by these names.
            data.OutputPinNames = new[] { "Located", "Invalid", "Rest", "Unused" };
            // Only pins 0 and 1 get custom filters; pins 2 and 3 keep what IPLocatorData starts
            // with.
            SetFilter(data.Filter, 0, "[IS01]");
            SetFilter(data.Filter, 1, "[IE01]");
            change?.Invoke(data);
            Assert.True(data.SaveToMetaData(package.MetaData));
            return package;
        }

        static void SetFilter(Filtering filter, int pin, string expression)
        {
            // An empty expression means no filter on that pin.
            filter.FilterTypes[pin] = expression == "" ? Filtering.eFilterTypes.NoFilter : Filtering.eFilterTypes.CustomFilter;
            filter.CustomFilters[pin] = expression;
        }

        /// <summary>
        /// The run from behind PreExecute's Community Edition check: what PreExecute runs after it
        /// (Data.LoadFromMetaData, Data.WSPreExecute), then the host's PrimeOutput, ProcessInput and
        /// PostExecute on the component. primeOrder gives the order the outputs are primed in.
        /// </summary>
        Dictionary<string, List<string>> ExecuteBehindTheCheck(HostPackage package, string column = "City", int[] primeOrder = null)
        {
            DtsComponentMetaData meta = package.MetaData;
            IPLocator component = (IPLocator)package.Component;
            DtsBufferManager buffers = new DtsBufferManager(meta);
            component.BufferManager = buffers;
            // This is the component's own private instance, so the loads below reach the object it
            // runs with.
            IPLocatorData data = Field<IPLocatorData>(component, "Data");
            data.LoadFromMetaData(meta, null);
            data.WSPreExecute(component, meta, buffers);

            // primeOrder holds indexes into OutputCollection; by default it is metadata order 0 to
            // 3.
            DtsOutput[] outputs = (primeOrder ?? new[] { 0, 1, 2, 3 }).Select(i => (DtsOutput)meta.OutputCollection[i]).ToArray();
            // Buffers, ids and outputs stay in the same order, so outBuffers[i] belongs to
            // outputs[i].
            PipelineBuffer[] outBuffers = outputs.Select(o => buffers.CreateBuffer(o.Buffer, PipelineBufferMode.Output)).ToArray();
            component.PrimeOutput(outputs.Length, outputs.Select(o => o.ID).ToArray(), outBuffers);

            DtsInput inputPin = (DtsInput)meta.InputCollection[0];
            List<string[]> rows = Csv.Read(input);
            PipelineBuffer buffer = buffers.CreateBuffer(inputPin.Buffer, PipelineBufferMode.Normal);
            // Maps each upstream column to its position in the CSV header.
            int[] positions = inputPin.UpstreamColumns.Select(c => Array.IndexOf(rows[0], c.Name)).ToArray();
            foreach (string[] row in rows.Skip(1))
            {
                // Sized to the whole buffer. Only the first positions get upstream values; the
                // remaining columns start null.
                object[] values = new object[buffers.Columns(inputPin.Buffer).Length];
                for (int c = 0; c < positions.Length; ++c)
                    values[c] = row[positions[c]];
                buffer.Rows.Add(values);
                // Directions runs parallel to Rows, one list per row.
                buffer.Directions.Add(new List<int>());
            }
            // As the host sends it: the last buffer holds rows and is flagged end of rowset.
            buffer.EndOfRowset = true;
            component.ProcessInput(inputPin.ID, buffer);
            component.PostExecute();

            Dictionary<string, List<string>> result = new Dictionary<string, List<string>>();
            for (int i = 0; i < outputs.Length; ++i)
            {
                string[] names = buffers.Columns(outputs[i].Buffer).Select(c => c.Name).ToArray();
                // The component must close every output, including ones that received no rows.
                Assert.True(outBuffers[i].EndOfRowset);
                // Each row is rendered as "Id:Result:column", for example "1:IS01:City 8-8". The
                // list is sorted because two transmission threads can return rows in any order.
                result[outputs[i].Name] = outBuffers[i].Rows
                    .Select(r => r[Array.IndexOf(names, "Id")] + ":" + r[Array.IndexOf(names, "Result")] + ":" + r[Array.IndexOf(names, column)])
                    .OrderBy(s => s).ToList();
            }
            return result;
        }

        [Fact]
        public void New_CreatesOneInputAndFourNumberedOutputs()
        {
            HostPackage package = Host.New(Assembly, input);

            Assert.Equal("IP Locator", package.MetaData.Name);
            Assert.Equal(new[] { "IPLocator Input 1" }, package.MetaData.InputCollection.Cast<IDTSInput100>().Select(i => i.Name));
            Assert.Equal(new[] { "IPLocator Output 1", "IPLocator Output 2", "IPLocator Output 3", "IPLocator Output 4" },
                package.MetaData.OutputCollection.Cast<IDTSOutput100>().Select(o => o.Name));
        }

        [Fact]
        public void Edit_OkSavesMappingFiltersAndSettings()
        {
            WriteSettings(IPLocatorSettings.eProcessingMode.Community);
            HostPackage package = Host.New(Assembly, input);
            bool done = false, warned = false;
            // Host.Edit shows a modal dialog and blocks the test thread, so a timer on the UI loop
            // answers the forms every 150 ms.
            Timer timer = new Timer { Interval = 150 };
            timer.Tick += delegate
            {
                // This is a snapshot, because closing forms changes OpenForms while it is being
                // enumerated.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                {
                    if (form is MDSSISErrorsForm)
                    {
                        // The test requires that this form appeared at least once.
                        warned = true;
                        form.DialogResult = DialogResult.OK;
                    }
                    else if (form is MDMessageBox || form is TalriRex.Forms.CommunityEditionForm)
                        form.DialogResult = DialogResult.Cancel;
                    else if (form is IPLocatorForm && !done)
                    {
                        done = true;
                        Field<MDFieldComboBox>(form, "cbInIPAddress").Text = "IP";
                        Field<MDFieldComboBox>(form, "mdFieldcbCity").Text = "City";
                        Field<MDFieldComboBox>(form, "cbOFResultCode").Text = "Result";
                        Field<TextBox>(form, "edOFName1").Text = "Located";
                        ComboBox preBuilt = Field<ComboBox>(form, "cbOFPreBuilt1");
                        // The last pre-built entry is chosen so the typed custom expression is
                        // what gets saved as FilterType1 "CustomFilter".
                        preBuilt.SelectedIndex = preBuilt.Items.Count - 1;
                        Field<TextBox>(form, "edOFCustom1").Text = "[IS01]";
                        // The click is posted, so it runs after this tick handler returns rather
                        // than nested inside it.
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
                // The timer is disposed even when Edit throws, so it cannot close forms in later
                // tests.
                timer.Dispose();
            }

            Assert.True(warned);
            IDTSCustomPropertyCollection100 properties = package.MetaData.CustomPropertyCollection;
            Assert.Equal("CustomFilter", (string)properties["FilterType1"].Value);
            Assert.Equal("[IS01]", (string)properties["CustomFilter1"].Value);
            Assert.Equal("Located", package.MetaData.OutputCollection[0].Name);
            Assert.Contains(package.MetaData.OutputCollection[0].OutputColumnCollection.Cast<IDTSOutputColumn100>(), c => c.Name == "City");
            Assert.Contains(package.MetaData.InputCollection[0].InputColumnCollection.Cast<IDTSInputColumn100>(), c => c.Name == "IP");
            // OK must also write the processing mode back to the settings file.
            Assert.Contains("<ProcessingMode>Community</ProcessingMode>", File.ReadAllText(SettingsFiles[0]));
        }

        [Fact]
        public void Run_InCommunityMode_StopsInPreExecute()
        {
            WriteSettings(IPLocatorSettings.eProcessingMode.Community);
            HostPackage package = Configure();

            Assert.Equal(DTSValidationStatus.VS_ISVALID, Host.Validate(package));
            // Validation passes in Community mode; only execution stops, in PreExecute.
            Exception e = Assert.ThrowsAny<Exception>(() => Host.Execute(package, new[] { input }, null));
            Assert.Contains("Community Edition Mode", e.Message);
        }

        [Fact]
        public void Validate_InWebServiceMode_RefusesTheMissingLicence()
        {
            WriteSettings(IPLocatorSettings.eProcessingMode.WebServices);
            HostPackage package = Configure();

            // WebServices mode with no License set.
            Assert.Equal(DTSValidationStatus.VS_ISBROKEN, Host.Validate(package));
            Assert.Contains(package.MetaData.Events, e => e.ToString().Contains("IP Locator License check failed"));
        }

        [Fact]
        public void Execute_BehindTheCheck_LocatesEveryRowAndFiltersItToItsOutput()
        {
            WriteSettings(IPLocatorSettings.eProcessingMode.WebServices, s => s.License = "customer-7");
            HostPackage package = Configure();

            Dictionary<string, List<string>> outputs = ExecuteBehindTheCheck(package);

            Assert.Equal(new[] { "1:IS01:City 8-8", "4:IS01:City 151-101" }, outputs["Located"]);
            Assert.Equal(new[] { "3:IE01:" }, outputs["Invalid"]);
            Assert.Equal(new[] { "2:IE02:", "5:IS02:" }, outputs["Rest"]);
            Assert.Empty(outputs["Unused"]);
        }

        /// <summary>Buffers primed in another order than the outputs' metadata order still get the rows of their own filter.</summary>
        [Fact]
        public void PrimeOutput_InAnotherOrder_KeepsEachOutputsRows()
        {
            WriteSettings(IPLocatorSettings.eProcessingMode.WebServices, s => s.License = "customer-7");
            HostPackage package = Configure();

            // Outputs are primed in reverse, so buffer 0 belongs to metadata output 3.
            Dictionary<string, List<string>> outputs = ExecuteBehindTheCheck(package, "Country", new[] { 3, 2, 1, 0 });

            Assert.Equal(new[] { "1:IS01:Country II", "4:IS01:Country VX" }, outputs["Located"]);
            Assert.Equal(new[] { "3:IE01:" }, outputs["Invalid"]);
            // Only the count is checked here.
            Assert.Equal(2, outputs["Rest"].Count);
        }

        /// <summary>Appliance mode posts to the appliance's own URL; the cloud URL points nowhere.</summary>
        [Fact]
        public void Execute_InApplianceMode_UsesTheApplianceUrl()
        {
            WriteSettings(IPLocatorSettings.eProcessingMode.WebAppliance, s =>
            {
                s.License = "customer-7";
                // The cloud URL uses port 1 and fallback is off, so a located row can only have
                // come through WAIpLocatorUrl.
                s.WSUrl = "http://127.0.0.1:1/v4/web/iplocation/doiplocation";
                s.WAUrl = "http://127.0.0.1:" + port;
                s.WAIpLocatorUrl = s.WAUrl + "/v2/soap/service.svc";
                // With five rows this gives 2 requests (3 and 2 rows) on one thread.
                s.WARecordsPerTransmission = 3;
                s.WATransmissionThreads = 1;
                s.WAUseWebServiceOnFailure = false;
            });
            HostPackage package = Configure();

            Dictionary<string, List<string>> outputs = ExecuteBehindTheCheck(package, "Lat");

            Assert.Equal(new[] { "1:IS01:-79.6667", "4:IS01:15.5370" }, outputs["Located"]);
        }

        /// <summary>A service that can't be reached: every retry fails, the run fires the error and stops.</summary>
        [Fact]
        public void Execute_WhenTheServiceFailsAndAbortIsSet_Stops()
        {
            WriteSettings(IPLocatorSettings.eProcessingMode.WebServices, s =>
            {
                s.License = "customer-7";
                s.WSUrl = "http://127.0.0.1:" + port + "/nothing/here";
            });
            HostPackage package = Configure();

            Assert.ThrowsAny<Exception>(() => ExecuteBehindTheCheck(package));
            DtsEvent[] events;
            // The snapshot is taken under a lock on the list, so it is not read while events are
            // being added.
            lock (package.MetaData.Events) events = package.MetaData.Events.ToArray();
            Assert.Contains(events, e => e.ToString().StartsWith("error:") && e.ToString().Contains("IPLocator error"));
        }

        [Fact]
        public void Validate_ErrorsNameTheTabAndControlTheEditorRoutesTo()
        {
            WriteSettings(IPLocatorSettings.eProcessingMode.Community);
            HostPackage package = Configure(d =>
            {
                // An empty IP input field is expected to report Input/InIPAddress. "Lat" on output
                // 1 repeats output 0's name and is expected to report Output/OutLongitude.
                d.IPLocator.InputFields[0].FieldName = "";
                d.IPLocator.OutputFields[1].FieldName = "Lat";
            });
            IPLocatorData data = new IPLocatorData();
            data.LoadFromMetaData(package.MetaData, null);
            IPLocatorSettings settings = new IPLocatorSettings();
            settings.Load(null);

            MDSSISDataStore.ErrorInfo[] errors = data.Validate(package.MetaData, settings);

            Assert.Contains(errors, e => e.Type == MDSSISDataStore.eErrorType.Error && e.Tab == "Input" && e.Control == "InIPAddress");
            Assert.Contains(errors, e => e.Type == MDSSISDataStore.eErrorType.Error && e.Tab == "Output" && e.Control == "OutLongitude");
        }

        [Fact]
        public void FilterOutput_FirstMatchingPinWinsAndNoMatchGoesToPinZero()
        {
            IPLocatorData data = new IPLocatorData();
            SetFilter(data.Filter, 0, "[IE01]");
            SetFilter(data.Filter, 1, "[IS01] OR [IS02]");
            SetFilter(data.Filter, 2, "[IS02]");
            SetFilter(data.Filter, 3, "[IS03]");
            // FilterOutput is used here only after PreExecute.
            data.Filter.PreExecute(new IPLocatorSettings(), new DtsComponentMetaData(), null);

            // IS01 skips pin 0 and matches pin 1. IS02 matches pins 1 and 2, and the first match
            // wins, so 1. IE01 gives 0, and IS03 gives 3. IE02 matches nothing, so it goes to 0.
            Assert.Equal(new[] { 1, 1, 0, 3, 0 }, new[] { "IS01", "IS02", "IE01", "IS03", "IE02" }.Select(data.Filter.FilterOutput));
        }

        /// <summary>
        /// Clicks a context-menu item as opened from source (Mono shows its own menu on a right
        /// click in a text box and sets no SourceControl when a strip is shown from code).
        /// </summary>
        static void ClickMenu(Form form, string strip, Control source, string item)
        {
            // Sets the private source_control field of Mono's strip, so the handler sees the given
            // control as its SourceControl.
            typeof(ContextMenuStrip).GetField("source_control", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Field<ContextMenuStrip>(form, strip), source);
            // Handlers are found by name, item + "_Click", among non-public instance methods.
            MethodInfo handler = form.GetType().GetMethod(item + "_Click", BindingFlags.Instance | BindingFlags.NonPublic);
            form.BeginInvoke((Action)(() => handler.Invoke(form, new object[] { Field<ToolStripMenuItem>(form, item), EventArgs.Empty })));
        }

        /// <summary>A custom expression saved as a pre-built filter (checked, named) fills the slot; deleting it empties the lists.</summary>
        [Fact]
        public void PreBuiltFilter_SaveAsThenDelete()
        {
            WriteSettings(IPLocatorSettings.eProcessingMode.Community);
            HostPackage package = Configure();
            int step = 0, ticks = 0;
            string[] afterSave = null, afterDelete = null;
            Timer timer = new Timer { Interval = 150 };
            using (IPLocatorForm form = new IPLocatorForm(package.MetaData, null))
            {
                ComboBox preBuilt = Field<ComboBox>(form, "cbOFPreBuilt1");
                TextBox edCustom = Field<TextBox>(form, "edOFCustom1");
                timer.Tick += delegate
                {
                    // The last visible form in OpenForms is taken as the one on top.
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                    // Filters can be null before any filter has been saved; null is treated as
                    // empty.
                    MDSSISSettings.Filter[] filters = Field<IPLocatorSettings>(form, "Settings").Filters ?? new MDSSISSettings.Filter[0];
                    // After 100 ticks (about 15 s at 150 ms) the editor is cancelled, so a missing
                    // dialog cannot hang the run.
                    if (++ticks > 100)
                        form.DialogResult = DialogResult.Cancel;
                    else if (top is MDFilterNameForm)
                    {
                        Field<TextBox>(top, "edFilterName").Text = "Found";
                        top.BeginInvoke((Action)(() => Field<Button>(top, "cmdOk").PerformClick()));
                    }
                    else if (top is MDMessageBox)
                        top.DialogResult = DialogResult.Yes;
                    else if (top == form && step == 0)
                    {
                        step = 1;
                        ClickMenu(form, "msOFCustom", edCustom, "mmOFCustomSaveAs");
                    }
                    else if (top == form && step == 1 && filters.Length == 1)
                    {
                        step = 2;
                        afterSave = new[] { preBuilt.Text, filters[0].Expression };
                        ClickMenu(form, "msOFPreBuilt", preBuilt, "mmOFPreBuiltDelete");
                    }
                    else if (top == form && step == 2 && filters.Length == 0)
                    {
                        afterDelete = new[] { preBuilt.Text, edCustom.Text };
                        form.DialogResult = DialogResult.Cancel;
                    }
                };
                timer.Start();
                try
                {
                    form.ShowDialog();
                }
                finally
                {
                    timer.Dispose();
                }
            }

            Assert.Equal(new[] { "Found", "[IS01]" }, afterSave);
            // After the delete the combo box falls back to "(Custom)", and the custom text stays.
            Assert.Equal(new[] { "(Custom)", "[IS01]" }, afterDelete);
        }

        /// <summary>A task saved by an older build gets the current cloud URL when its editor opens.</summary>
        [Fact]
        public void Editor_OnATaskFromAnOlderBuild_UpdatesTheServiceUrl()
        {
            WriteSettings(IPLocatorSettings.eProcessingMode.Community);
            HostPackage package = Configure();
            package.MetaData.CustomPropertyCollection["IPLocatorVersion"].Value = "1.0.0.0";

            using (IPLocatorForm form = new IPLocatorForm(package.MetaData, null))
            {
                IPLocatorSettings settings = Field<IPLocatorSettings>(form, "Settings");
                Assert.Equal(settings.WSIplocatorUrl, settings.WSUrl);
            }
        }

        /// <summary>Advanced Configuration's service test (run past its licence check) shows the service's answer.</summary>
        [Fact]
        public void TestService_ShowsTheServicesAnswer()
        {
            IPLocatorSettings settings = new IPLocatorSettings();
            string shown = null;
            Timer timer = new Timer { Interval = 150 };
            timer.Tick += delegate
            {
                foreach (WebServiceTestForm form in Application.OpenForms.OfType<WebServiceTestForm>().Where(f => f.Visible).ToArray())
                {
                    shown = Field<TextBox>(form, "edIPLocator").Text + " / " + Field<TextBox>(form, "edNameParserVersion").Text;
                    form.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            try
            {
                using (AdvancedConfigurationForm form = new AdvancedConfigurationForm(ref settings))
                    form.TestService("customer-7", 7, CloudUrl, false, "", "", "", true, 10, 30, 0, "IP Locator Service (MD Cloud)", false);
            }
            finally
            {
                timer.Dispose();
            }

            // The answer shows the retry count first and the version last.
            Assert.StartsWith("Success (0 retries", shown);
            Assert.EndsWith(" / 4.0.0", shown);
        }
    }
}
