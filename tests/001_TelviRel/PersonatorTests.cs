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
using TelviRel;
using Xunit;
using Filtering = TelviRel.PersonatorData.Filtering;
using static Tests.Common.Reflect;

namespace Tests.TelviRel
{
    /// <summary>
    /// The Personator component through the example host, with the settings files under
    /// Norvira DATA/Personator written for each test (and restored after) and the service stand-in
    /// on a local port.
    /// </summary>
    public class PersonatorTests : IDisposable
    {
        static readonly string Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Norvira DATA/Personator");
        static readonly string[] SettingsFiles = { Path.Combine(Folder, "Personator.SSIS.Config"), Path.Combine(Folder, "Personator.SSIS.DefaultSettings.Config") };
        readonly byte[][] kept = new byte[SettingsFiles.Length][];
        readonly string dir = Path.Combine(Path.GetTempPath(), "per-tests-" + Guid.NewGuid().ToString("N"));
        readonly string input;
        readonly int port;

        public PersonatorTests()
        {
            Directory.CreateDirectory(Folder);
            for (int i = 0; i < SettingsFiles.Length; ++i)
            {
                kept[i] = File.Exists(SettingsFiles[i]) ? File.ReadAllBytes(SettingsFiles[i]) : null;
                File.Delete(SettingsFiles[i]);
            }
            // The defaults file the installer puts beside the settings file.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../001_TelviRel/Personator.SSIS.DefaultSettings.Config"), SettingsFiles[1]);
            Directory.CreateDirectory(dir);
            input = Path.Combine(dir, "in.csv");
            File.WriteAllLines(input, new[] {
                "Id,Name,Company,Street,Town,St,Zip,Phone,Email",
                "1,Mr. John Q Sample Jr,Example Company,100 Sample Street Apt 4,Sampletown,ca,90000,(555) 555-0123 x12,John.Sample@Example.COM",
                "2,Jane Doe,,12 Oak Ave,,,9000,555-0199,jane.doe@",
                "3,Smith,,,,,,," });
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

        static string Assembly => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mdPersonatorComponent.dll");

        /// <summary>Writes the settings file the component reads (PersonatorSettings.Save), pointing the services at this machine.</summary>
        PersonatorSettings WriteSettings(string license = "", Action<PersonatorSettings> change = null)
        {
            PersonatorSettings settings = new PersonatorSettings();
            settings.License = license;
            settings.PersonatorUrl = "http://127.0.0.1:" + port + "/v3/SOAP/Service.svc";
            settings.TokenServerURL = "http://127.0.0.1:" + port + "/v3/SOAP/Token.svc";
            settings.TransmissionThreads = 2;
            settings.RecordsPerTransmission = 2;
            settings.Retries = 1;
            settings.TimeOut = 10;
            change?.Invoke(settings);
            Assert.True(settings.Save());
            return settings;
        }

        /// <summary>A new package set up the way the editor's OK saves it (PersonatorData.SaveToMetaData).</summary>
        HostPackage Configure(Action<PersonatorData> change = null)
        {
            HostPackage package = Host.New(Assembly, input);
            PersonatorData data = new PersonatorData();
            data.LoadFromMetaData(package.MetaData);
            foreach (string[] map in new[] { new[] { "InFullName", "Name" }, new[] { "InCompanyName", "Company" }, new[] { "InAddressLine1", "Street" },
                new[] { "InCity", "Town" }, new[] { "InState", "St" }, new[] { "InPostalCode", "Zip" }, new[] { "InPhoneNumber", "Phone" }, new[] { "InEmailAddress", "Email" } })
                data.Personator.InputFields.Add(map[0], map[1]);
            data.RequestAction = "Check";
            data.RequestOptions = "SalutationFormat:Formal;";
            data.Filter.OutputFields[0].FieldName = "MD_Results";
            data.PassThru.AddPassThroughField("Id");
            data.OutputPinNames = new[] { "Verified", "Errors", "Rest", "Unused" };
            SetFilter(data.Filter, 0, "[AS01]");
            SetFilter(data.Filter, 1, "[AE01] OR [AE02]");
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

        /// <summary>Runs the host's steps from behind Validate; primeOrder is the order the outputs are primed in.</summary>
        static Dictionary<string, List<Dictionary<string, object>>> Execute(HostPackage package, string csv, int[] primeOrder)
        {
            DtsComponentMetaData meta = package.MetaData;
            PipelineComponent component = package.Component;
            DtsBufferManager buffers = new DtsBufferManager(meta);
            component.BufferManager = buffers;
            component.PreExecute();
            DtsOutput[] outputs = primeOrder.Select(i => (DtsOutput)meta.OutputCollection[i]).ToArray();
            PipelineBuffer[] outBuffers = outputs.Select(o => buffers.CreateBuffer(o.Buffer, PipelineBufferMode.Output)).ToArray();
            component.PrimeOutput(outputs.Length, outputs.Select(o => o.ID).ToArray(), outBuffers);

            DtsInput inputPin = (DtsInput)meta.InputCollection[0];
            List<string[]> rows = Csv.Read(csv);
            int[] positions = inputPin.UpstreamColumns.Select(c => Array.IndexOf(rows[0], c.Name)).ToArray();
            PipelineBuffer buffer = buffers.CreateBuffer(inputPin.Buffer, PipelineBufferMode.Normal);
            foreach (string[] row in rows.Skip(1))
            {
                object[] values = new object[buffers.Columns(inputPin.Buffer).Length];
                for (int c = 0; c < positions.Length; ++c)
                    values[c] = row[positions[c]];
                buffer.Rows.Add(values);
                buffer.Directions.Add(new List<int>());
            }
            // As the host sends it: the last buffer holds rows and is flagged end of rowset.
            buffer.EndOfRowset = true;
            component.ProcessInput(inputPin.ID, buffer);
            component.PostExecute();

            var result = new Dictionary<string, List<Dictionary<string, object>>>();
            for (int i = 0; i < outputs.Length; ++i)
            {
                string[] names = buffers.Columns(outputs[i].Buffer).Select(c => c.Name).ToArray();
                result[outputs[i].Name] = outBuffers[i].Rows.Select(r => names.Select((n, k) => new { n, v = r[k] }).ToDictionary(p => p.n, p => p.v))
                    .OrderBy(r => (string)r["Id"]).ToList();
            }
            return result;
        }

        /// <summary>Shows a form from a timer tick so the test can act on it, and closes dialogs the code opens on top.</summary>
        static void WithDialogs(Action show, Action<Form> act)
        {
            Timer timer = new Timer { Interval = 150 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                    act(form);
            };
            timer.Start();
            try { show(); }
            finally { timer.Dispose(); }
        }

        [Fact]
        public void New_CreatesOneInputAndFourOutputs()
        {
            HostPackage package = Host.New(Assembly, input);

            Assert.Equal("Personator", package.MetaData.Name);
            Assert.Equal(1, package.MetaData.InputCollection.Count);
            Assert.Equal(new[] { "Personator Output 1", "Personator Output 2", "Personator Output 3", "Personator Output 4" },
                package.MetaData.OutputCollection.Cast<IDTSOutput100>().Select(o => o.Name));
        }

        [Fact]
        public void Edit_OkSavesInputsOutputsCustomFilterAndSettings()
        {
            WriteSettings();
            HostPackage package = Host.New(Assembly, input);
            bool done = false, warned = false;
            WithDialogs(() => Assert.True(Host.Edit(package)), form =>
            {
                if (form is MDSSISErrorsForm)
                {
                    warned = true;
                    form.DialogResult = DialogResult.OK;
                }
                else if (form is MDMessageBox || form is TalriRex.Forms.CommunityEditionForm)
                    form.DialogResult = DialogResult.Cancel;
                else if (form is PersonatorForm && !done)
                {
                    done = true;
                    Field<MDFieldComboBox>(form, "cbInFullName").Text = "Name";
                    Field<MDFieldComboBox>(form, "cbInAddressLine1").Text = "Street";
                    Field<MDFieldComboBox>(form, "cbInPostalCode").Text = "Zip";
                    Field<TextBox>(form, "edOFName1").Text = "Verified";
                    ComboBox preBuilt = Field<ComboBox>(form, "cbOFPreBuilt1");
                    preBuilt.SelectedIndex = preBuilt.Items.Count - 1;
                    Field<TextBox>(form, "edOFCustom1").Text = "[AS01]";
                    form.BeginInvoke((Action)(() => Field<Button>(form, "cmdOk").PerformClick()));
                }
            });

            // Community mode is an error the errors form shows; OK there saves anyway.
            Assert.True(warned);
            IDTSCustomPropertyCollection100 properties = package.MetaData.CustomPropertyCollection;
            Assert.Equal("CustomFilter", (string)properties["FilterType1"].Value);
            Assert.Equal("[AS01]", (string)properties["CustomFilter1"].Value);
            Assert.Equal("Verified", package.MetaData.OutputCollection[0].Name);
            string[] columns = package.MetaData.OutputCollection[0].OutputColumnCollection.Cast<IDTSOutputColumn100>().Select(c => c.Name).ToArray();
            Assert.Contains("MD_NameFull", columns);
            Assert.Contains("MD_Results", columns);
            Assert.Equal(new[] { "Name", "Street", "Zip" }, package.MetaData.InputCollection[0].InputColumnCollection.Cast<IDTSInputColumn100>().Select(c => c.Name).OrderBy(n => n));
            Assert.Contains("127.0.0.1:" + port, File.ReadAllText(SettingsFiles[0]));
        }

        /// <summary>The package passes Id through; the opened settings file passes nothing through.</summary>
        [Fact]
        public void Edit_OpeningASettingsFile_UnchecksThePassThroughColumnsItLacks()
        {
            WriteSettings();
            HostPackage package = Configure();
            PersonatorData stored = new PersonatorData();
            stored.LoadFromMetaData(package.MetaData);
            stored.PassThru.ClearPassThroughFields();
            string file = Path.Combine(dir, "nopass.cfg");
            Assert.True(stored.SaveToXml(file));
            bool done = false, loaded = false;
            WithDialogs(() => Assert.True(Host.Edit(package)), form =>
            {
                if (form is MDSSISErrorsForm)
                    form.DialogResult = DialogResult.OK;
                else if (form is MDMessageBox || form is TalriRex.Forms.CommunityEditionForm)
                    form.DialogResult = DialogResult.Cancel;
                else if (form is PersonatorForm && !done)
                {
                    done = true;
                    // as cmdOpenCfg_Click does
                    loaded = Field<PersonatorData>(form, "Data").LoadFromXml(file);
                    Call(form, "SetControlData");
                    form.BeginInvoke((Action)(() => Field<Button>(form, "cmdOk").PerformClick()));
                }
            });

            PersonatorData saved = new PersonatorData();
            saved.LoadFromMetaData(package.MetaData);
            Assert.True(loaded);
            Assert.False(saved.PassThru.IsPassThroughField("Id"));
        }

        [Fact]
        public void Run_WithoutLicence_StopsAtValidate()
        {
            WriteSettings();
            HostPackage package = Configure();

            Assert.NotEqual(0, Host.Run(package, new[] { input }, null));
            Assert.Contains(package.MetaData.Events, e => e.Kind == "error" && e.Description.Contains("Community Edition"));
        }

        [Fact]
        public void Execute_BehindTheCheck_VerifiesEveryRowAndRoutesItByResultCode()
        {
            WriteSettings();
            HostPackage package = Configure();

            List<OutputRows> outputs = Host.Execute(package, new[] { input }, null);

            Func<string, List<Dictionary<string, object>>> rows = name =>
            {
                OutputRows o = outputs.Single(x => x.Name == name);
                return o.Rows.Select(r => o.Columns.Select((n, k) => new { n, v = r[k] }).ToDictionary(p => p.n, p => p.v)).ToList();
            };
            Dictionary<string, object> first = rows("Verified").Single();
            Assert.Equal("1", first["Id"]);
            Assert.Equal("Mr. John Q Sample Jr", first["MD_NameFull"]);
            Assert.Equal("(555) 555-0123 12", first["MD_PhoneNumber"]);
            Assert.Equal("john.sample@example.com", first["MD_EmailAddress"]);
            Assert.Equal("CA", first["MD_State"]);
            Assert.Equal("NS01,AS01,PS01,ES01", first["MD_Results"]);
            Dictionary<string, object> second = rows("Errors").Single();
            Assert.Equal("2", second["Id"]);
            Assert.Equal("NS01,AE02,PE01,EE01", second["MD_Results"]);
            Assert.Equal("3", rows("Rest").Single()["Id"]);
            Assert.Empty(rows("Unused"));
        }

        [Fact]
        public void PrimeOutput_InAnotherOrder_KeepsEachOutputsRows()
        {
            WriteSettings();
            HostPackage package = Configure();

            var result = Execute(package, input, new[] { 3, 2, 1, 0 });

            Assert.Equal(new[] { "1" }, result["Verified"].Select(r => r["Id"]));
            Assert.Equal(new[] { "2" }, result["Errors"].Select(r => r["Id"]));
            Assert.Equal(new[] { "3" }, result["Rest"].Select(r => r["Id"]));
            Assert.Empty(result["Unused"]);
        }

        [Fact]
        public void Execute_WhenTheServiceIsGoneAndAbortIsSet_Stops()
        {
            WriteSettings(change: s => { s.PersonatorUrl = "http://127.0.0.1:1/v3/SOAP/Service.svc"; s.AbortOnFailure = true; });
            HostPackage package = Configure();

            Assert.ThrowsAny<Exception>(() => Host.Execute(package, new[] { input }, null));
            Assert.Contains(package.MetaData.Events, e => e.Kind == "error" && e.Description.StartsWith("Personator failed"));
        }

        /// <summary>A package saved by this build reads its output selection from the output columns (the version is compared as a number).</summary>
        [Fact]
        public void LoadFromMetaData_KeepsTheSelectionSavedByThisBuild()
        {
            HostPackage package = Configure(data =>
            {
                data.Output.FieldSelected.Clear();
                data.Output.FieldSelected.Add("MD_NameFirst", "NameDetails");
            });

            PersonatorData loaded = new PersonatorData();
            loaded.LoadFromMetaData(package.MetaData);

            Assert.Equal("1.0.0.10000", loaded.Version);
            // With its group, so a settings file saved from it keeps the selection.
            Assert.Equal(new[] { "MD_NameFirst:NameDetails" }, loaded.Output.FieldSelected.Select(p => p.Key + ":" + p.Value));
        }

        [Fact]
        public void FilterOutput_FirstMatchingPinWinsAndNoMatchGoesToPinZero()
        {
            PersonatorSettings settings = new PersonatorSettings();
            PersonatorData data = new PersonatorData();
            SetFilter(data.Filter, 0, "[AS01] AND [PS01]");
            SetFilter(data.Filter, 1, "[AE02]");
            SetFilter(data.Filter, 2, "[NS01]");
            SetFilter(data.Filter, 3, "[ES01]");
            data.Filter.PreExecute(settings, new DtsComponentMetaData(), null);

            Assert.Equal(0, data.Filter.FilterOutput("NS01,AS01,PS01"));
            Assert.Equal(1, data.Filter.FilterOutput("NS01,AE02"));
            Assert.Equal(2, data.Filter.FilterOutput("NS01,AS01"));
            Assert.Equal(0, data.Filter.FilterOutput("PE01"));
        }

        /// <summary>The editor's input rules and request strings (opened with a licence the stand-in refuses, so no Community Edition prompt).</summary>
        [Fact]
        public void Editor_InputRulesAndRequestStrings()
        {
            WriteSettings("NOT-A-LICENSE");
            HostPackage package = Host.New(Assembly, input);
            using (PersonatorForm form = new PersonatorForm(package.MetaData, null))
            {
                PersonatorData data = Field<PersonatorData>(form, "Data");
                Field<MDFieldComboBox>(form, "cbInFullName").Text = "Name";
                Field<MDFieldComboBox>(form, "cbInState").Text = "St";
                Call(form, "GetInputControlData");
                Assert.Equal(PersonatorData.eInputFieldStatus.MissingCity, data.InputFieldStatus);

                Field<MDFieldComboBox>(form, "cbInState").Text = "[None]";
                Field<MDFieldComboBox>(form, "cbInCity").Text = "Town";
                Call(form, "GetInputControlData");
                Assert.Equal(PersonatorData.eInputFieldStatus.MissingState, data.InputFieldStatus);

                // The request strings are rebuilt on each OK, not added to.
                Field<CheckBox>(form, "chkActCheck").Checked = true;
                Call(form, "GetActionControlData");
                Call(form, "GetActionControlData");
                Assert.Equal("Check", data.RequestAction);

                // One column of a group ahead of part of the next group: every name is sent, no group.
                data.RequestColumns = "";
                Assert.Equal("NameFirst,MailboxName,DomainName", (string)Call(form, "SelectedFieldsGrouped",
                    new Dictionary<string, string> { { "NameFirst", "NameDetails" }, { "MailboxName", "EmailDetails" }, { "DomainName", "EmailDetails" } }));

                // The token service refused the licence: nothing is licensed, and Validate says so.
                PersonatorSettings settings = Field<PersonatorSettings>(form, "Settings");
                Assert.Equal(PersonatorTokenServer.eTokenServerResult.InvalidCustomerId, settings.TokenResult);
                Assert.Equal(PersonatorData.ActionOpts.eAction.None, settings.LicensedPackages);
            }
        }

        [Fact]
        public void AdvancedConfiguration_TestRefusesTheLicenceAndTheTestFormShowsThePackages()
        {
            PersonatorSettings settings = WriteSettings(change: s => s.RecordsPerTransmission = 10);
            using (AdvancedConfigurationForm form = new AdvancedConfigurationForm(ref settings))
            {
                Field<TextBox>(form, "edLicense").Text = "NOT-A-LICENSE";
                form.Show();
                Call(form, "cmdTest_Click", null, EventArgs.Empty);
                Assert.True(settings.IsCommunityMode);
                Assert.Contains("Failed", Field<Label>(form, "stStatusMsg").Text);
            }

            // Behind the check: the test form lists each package with the token service's answer.
            settings.TokenResult = PersonatorTokenServer.eTokenServerResult.NoError;
            settings.LicensedPackages = PersonatorData.ActionOpts.eAction.Check;
            var test = new ConfigurationTestForm.ConfigurationTest { WebSrvCheck = "Passed", WebSrvVersion = "1.0.0.0" };
            using (ConfigurationTestForm form = new ConfigurationTestForm(test, settings))
            {
                ListView features = Field<ListView>(form, "lvFeatures");
                Assert.Equal(7, features.Items.Count);
                Assert.Equal(0, features.Items.Cast<ListViewItem>().Single(i => i.Text == "Check").ImageIndex);
                Assert.Equal(2, features.Items.Cast<ListViewItem>().Single(i => i.Text == "Verify").ImageIndex);
            }
        }

        [Fact]
        public void SettingsAndConfigFiles_RoundTrip()
        {
            WriteSettings(change: s => { s.ProcessSpecialAction = "Check,Verify"; s.AddFilter("Good", "[AS01]"); });
            PersonatorSettings settings = new PersonatorSettings();
            settings.Load(null);
            Assert.Equal("Check,Verify", settings.ProcessSpecialAction);
            Assert.Equal("http://127.0.0.1:" + port + "/v3/SOAP/Service.svc", settings.PersonatorUrl);
            Assert.Equal(2, settings.TransmissionThreads);
            Assert.Equal("Good", settings.Filters.Single().Name);
            Assert.True(settings.IsCommunityMode);

            HostPackage package = Configure();
            PersonatorData data = new PersonatorData();
            data.LoadFromMetaData(package.MetaData);
            string file = Path.Combine(dir, "setup.cfg");
            Assert.True(data.SaveToXml(file));
            PersonatorData read = new PersonatorData();
            Assert.True(read.LoadFromXml(file));
            Assert.Equal("Street", read.Personator.InputFields["InAddressLine1"]);
            Assert.Equal("[AE01] OR [AE02]", read.Filter.CustomFilters[1]);
            Assert.Equal(new[] { "Id" }, read.PassThru.PassThroughFields.Select(f => f.FieldName));
        }

        [Fact]
        public void AboutAndCommunityForms_Open()
        {
            PersonatorSettings settings = WriteSettings();
            using (AboutForm about = new AboutForm(settings))
            {
                about.Show();
                Assert.Contains(about.Controls.OfType<Label>(), l => l.Text == "Version: 1.0.0.10000 Build: 1");
            }
            using (var community = new TalriRex.Forms.CommunityEditionForm())
            {
                community.Show();
                Assert.True(community.Visible);
            }
        }
    }
}
