using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using ExampleHost;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using PeldeVo;
using QuadeVik;
using TalriRex.Forms;
using Xunit;

namespace Tests.PeldeVo
{
    public class ProfilerTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "prof-tests-" + Guid.NewGuid().ToString("N"));
        readonly string people;

        /// <summary>The settings files the component and its editor read and write, kept and put back around each test.</summary>
        static readonly string[] SettingsFiles =
        {
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Norvira DATA/Profiler/Profiler.SSIS.Config"),
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Norvira DATA/Profiler/Profiler.SSIS.DefaultSettings.Config"),
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Norvira DATA/Lookup & Replace/LookupReplace.SSIS.Config")
        };
        readonly byte[][] kept = new byte[SettingsFiles.Length][];

        public ProfilerTests()
        {
            for (int i = 0; i < SettingsFiles.Length; ++i)
                kept[i] = File.Exists(SettingsFiles[i]) ? File.ReadAllBytes(SettingsFiles[i]) : null;
            File.Delete(SettingsFiles[1]);
            Directory.CreateDirectory(dir);
            people = Path.Combine(dir, "people.csv");
            File.WriteAllLines(people, new[] {
                "Id,Name,Zip,Email,Amount,Joined",
                "1,John Smith,12345,john@example.com,10.5,2021-03-04",
                "2,Mary Jones,12345-6789,mary@example,20,2021-03-05",
                "3,John Smith,12345,john@example.com,10.5,2021-03-04",
                "4,Ann  Lee,K1A 0B1,ann@example.org,abc,2022-01-15",
                "5,,999,,7.25," });
        }

        public void Dispose()
        {
            for (int i = 0; i < SettingsFiles.Length; ++i)
            {
                if (kept[i] != null)
                    File.WriteAllBytes(SettingsFiles[i], kept[i]);
                else
                    File.Delete(SettingsFiles[i]);
            }
            Directory.Delete(dir, true);
        }

        static string Assembly => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mdProfilerComponent.dll");

        static ProfilerFieldInfo Field(string name, string expected, bool profile = true, bool passThrough = false, bool results = false)
        {
            return new ProfilerFieldInfo(name) { profile = profile, passThrough = passThrough, results = results, expectContent = expected, dataType = DataType.DT_WSTR };
        }

        /// <summary>A new package set up the way the editor's OK saves it (ProfilerData.SaveToMetaData).</summary>
        HostPackage Configure(Action<ProfilerData> setup = null)
        {
            HostPackage package = Host.New(Assembly, people);
            ProfilerData data = new ProfilerData();
            data.LoadFromMetaData(package.MetaData, null);
            data.SelectedProfileField.Add(Field("Id", "", profile: false, passThrough: true));
            data.SelectedProfileField.Add(Field("Name", "FullName"));
            data.SelectedProfileField.Add(Field("Zip", "ZipPostalCode"));
            data.SelectedProfileField.Add(Field("Email", "Email"));
            data.SelectedProfileField.Add(Field("Amount", "Numeric", results: true));
            data.SelectedProfileField.Add(Field("Joined", "DateYMD"));
            data.OutputInfo.OutputFile = Path.Combine(dir, "people.prf");
            data.OptionInfo.TableName = "people";
            data.OptionInfo.UserName = "tester";
            setup?.Invoke(data);
            Assert.True(data.SaveToMetaData(package.MetaData));
            return package;
        }

        static Dictionary<string, OutputRows> Run(HostPackage package, string csv)
        {
            return Host.Execute(package, new[] { csv }, null).ToDictionary(o => o.Name);
        }

        static object Cell(OutputRows output, int row, string column)
        {
            return output.Rows[row][Array.IndexOf(output.Columns, column)];
        }

        /// <summary>The row of a per-column output whose ColumnName is column.</summary>
        static object[] RowOf(OutputRows output, string column, string key = null, object value = null)
        {
            return output.Rows.Single(r => (string)r[Array.IndexOf(output.Columns, "ColumnName")] == column && (key == null || Equals(Convert.ToString(r[Array.IndexOf(output.Columns, key)]), Convert.ToString(value))));
        }

        static object Stat(OutputRows counts, string column, string statistic)
        {
            return RowOf(counts, column)[Array.IndexOf(counts.Columns, statistic)];
        }

        [Fact]
        public void Run_BehindTheLicenceCheck_FillsTheSummaryOutputsAndWritesTheReport()
        {
            HostPackage package = Configure(d =>
            {
                ProfilerFieldInfo amount = d.SelectedProfileField.Single(f => f.columnName == "Amount");
                amount.lowerBound = "8";
                amount.upperBound = "15";
            });

            Dictionary<string, OutputRows> outputs = Run(package, people);

            OutputRows pass = outputs["PassThru & Result Codes"];
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, pass.Rows.Select(r => Convert.ToString(Cell(pass, pass.Rows.IndexOf(r), "Id"))));
            Assert.Equal(new[] { "", "AboveRange", "", "AboveRange,InvalidData", "BelowRange" }, pass.Rows.Select(r => (string)r[Array.IndexOf(pass.Columns, "md_Amount")]));

            OutputRows session = outputs["Profile Session"];
            Assert.Equal("people", Cell(session, 0, "TableName"));
            Assert.Equal("tester", Cell(session, 0, "UserName"));

            OutputRows overall = outputs["Overall Record Counts"];
            Assert.Equal(5, Cell(overall, 0, "RecordCount"));
            Assert.Equal(4, Cell(overall, 0, "ExactMatchDistinctCount"));
            Assert.Equal(1, Cell(overall, 0, "ExactMatchDupesCount"));
            Assert.Equal(2, Cell(overall, 0, "ExactMatchLargestGroup"));

            OutputRows counts = outputs["Column-Based Counts"];
            Assert.Equal(new[] { "Name", "Zip", "Email", "Amount", "Joined" }, counts.Rows.Select(r => (string)r[0]));
            Assert.Equal(1, Stat(counts, "Name", "EmptyCount"));
            Assert.Equal(4, Stat(counts, "Name", "DistinctCount"));
            Assert.Equal(1, Stat(counts, "Name", "MultiSpaceCount"));
            Assert.Equal(3, Stat(counts, "Zip", "ZipCodeCount"));
            Assert.Equal(1, Stat(counts, "Zip", "Plus4Count"));
            Assert.Equal(1, Stat(counts, "Zip", "PostalCodeCount"));
            Assert.Equal(1, Stat(counts, "Zip", "ZipCodePostalCodeInvalidCount"));
            Assert.Equal(1, Stat(counts, "Email", "EmailSyntaxCount"));
            Assert.Equal(20.0, Stat(counts, "Amount", "NumericMaxValue"));
            Assert.Equal(12.0625, Stat(counts, "Amount", "NumericAvgValue"));
            Assert.Equal(1, Stat(counts, "Amount", "BelowRangeCount"));
            Assert.Equal(1, Stat(counts, "Amount", "InvalidDataCount"));
            Assert.Equal("2022-01-15", Stat(counts, "Joined", "DateMaxValue"));

            Assert.Equal(2, RowOf(outputs["Value Frequencies"], "Name", "Value", "John Smith")[2]);
            Assert.Equal(2, RowOf(outputs["Length Frequencies"], "Zip", "Length", 5)[2]);
            Assert.Equal("^[0-9]{5}$", RowOf(outputs["Pattern & RegEx Frequencies"], "Zip", "Value", "99999")[2]);
            Assert.Equal(3, outputs["Sound-Alike Frequencies"].Rows.Count(r => (string)r[0] == "Name"));
            Assert.Equal(2, RowOf(outputs["Date-Time Frequencies"], "Joined", "Value", "2021-03-04")[2]);
            Assert.Equal(2, RowOf(outputs["Word Value Frequencies"], "Name", "Value", "Smith")[2]);
            Assert.Equal(3, RowOf(outputs["Word Length Frequencies"], "Name", "Length", 4)[2]);

            XmlDocument report = new XmlDocument();
            report.Load(Path.Combine(dir, "people.prf"));
            Assert.Equal("5", report.SelectSingleNode("/ProfilerReport/Session/Table/@RecordCount").Value);
            Assert.Equal("20", report.SelectSingleNode("/ProfilerReport/Session/Column[@Name='Amount']/Statistics/@NumericMaxValue").Value);
        }
        [Fact]
        public void New_GivesOneInputAndTheElevenNamedOutputs()
        {
            HostPackage package = Host.New(Assembly, people);

            Assert.Equal("MD Profiler", package.MetaData.Name);
            Assert.Equal(new[] { "Profiler Source Input" }, package.MetaData.InputCollection.Cast<IDTSInput100>().Select(i => i.Name));
            Assert.Equal(Profiler.DefaultOutputPins, package.MetaData.OutputCollection.Cast<IDTSOutput100>().Select(o => o.Name));
        }

        [Fact]
        public void Run_WithoutLicence_StopsAtValidate()
        {
            HostPackage package = Configure();

            Assert.Equal(1, Host.Run(package, new[] { people }, Path.Combine(dir, "out")));
            Assert.Contains(package.MetaData.Events, e => e.ToString().Contains("No valid license"));
            Assert.False(File.Exists(Path.Combine(dir, "people.prf")));
        }

        /// <summary>
        /// Answers the dialogs that come up while the action runs, on their own message loop: the
        /// last visible form goes to handle.
        /// </summary>
        static void Drive(Action<Form> handle, Action action)
        {
            Timer timer = new Timer { Interval = 150 };
            Form last = null;
            timer.Tick += delegate
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (top != null && top != last)
                {
                    last = top;
                    handle(top);
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        static void Click(Form form, string button)
        {
            form.BeginInvoke((Action)(() => Get<Button>(form, button).PerformClick()));
        }

        /// <summary>
        /// Without a licence the editor opens Advanced Configuration, then offers the Community
        /// Edition; the grid shows the default settings and guessed contents, and OK is refused by
        /// the licence error.
        /// </summary>
        [Fact]
        public void Edit_NewComponentTakesTheDefaultSettingsAndIsNotSavedWithoutALicence()
        {
            HostPackage package = Host.New(Assembly, people);
            ProfilerData defaults = new ProfilerData();
            defaults.LoadFromMetaData(package.MetaData, null);
            defaults.SelectedProfileField.Add(Field("Zip", "String"));
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFiles[1]));
            Assert.True(defaults.SaveToXml(SettingsFiles[1]));
            List<string> seen = new List<string>(), errors = new List<string>();
            Dictionary<string, object[]> grid = new Dictionary<string, object[]>();
            bool okEnabled = true;

            Drive(form =>
            {
                seen.Add(form.GetType().Name);
                if (form is AdvancedConfigurationForm)
                    Click(form, "cmdCancel");
                else if (form is MDMessageBox)
                    form.DialogResult = DialogResult.Yes;
                else if (form is MDSSISErrorsForm)
                {
                    errors.AddRange(Get<ListView>(form, "lvErrorStatus").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                    okEnabled = Get<Button>(form, "cmdOk").Enabled;
                    form.DialogResult = DialogResult.Cancel;
                }
                else if (form is ProfilerForm && grid.Count == 0)
                {
                    DataGridView dg = Get<DataGridView>(form, "dgInputField");
                    foreach (DataGridViewRow row in dg.Rows)
                        grid[(string)row.Cells[3].Value] = new[] { row.Cells[0].Value, row.Cells[4].Value };
                    Click(form, "cmdOk");
                }
                else if (form is ProfilerForm)
                    form.DialogResult = DialogResult.Cancel;
            }, () => Assert.False(Host.Edit(package)));

            Assert.Equal(new[] { "AdvancedConfigurationForm", "MDMessageBox", "ProfilerForm", "MDSSISErrorsForm", "ProfilerForm" }, seen);
            Assert.Equal(new object[] { true, "String" }, grid["Zip"]);
            Assert.Equal(new object[] { false, "FullName" }, grid["Name"]);
            Assert.Equal(new object[] { false, "Email" }, grid["Email"]);
            Assert.Equal(new[] { "Advanced Configuration", "Output" }, errors);
            Assert.False(okEnabled);
            Assert.Equal(0, package.MetaData.CustomPropertyCollection.Count);
        }

        /// <summary>The advanced form writes its limits into the column's settings and the grid; the run counts against them.</summary>
        [Fact]
        public void AdvancedSettings_LimitsReachTheColumnAndTheRun()
        {
            ProfilerData data = new ProfilerData();
            data.SelectedProfileField.Add(new ProfilerFieldInfo("Name") { profile = true, expectContent = "FullName", length = 255 });
            DataGridView grid = new DataGridView();
            for (int i = 0; i < 11; i++)
                grid.Columns.Add("c" + i, "c" + i);
            grid.Rows.Add(true, false, false, "Name", "FullName", "DT_WSTR", "255", "0", "0", "", "...");
            grid.Rows.Add(false, false, false, "Other", "String", "DT_WSTR", "255", "0", "0", "", "...");
            ProfilerSettings settings = new ProfilerSettings { DisableTips = true };

            foreach (int row in new[] { 0, 1 })
                using (ProfilerAdvancedForm form = new ProfilerAdvancedForm(ref data.SelectedProfileField, ref grid, row, settings, null))
                {
                    form.Show();
                    ((CheckBox)form.Controls.Find("chkMaxLength", true)[0]).Checked = true;
                    ((NumericUpDown)form.Controls.Find("tbMaxLength", true)[0]).Value = 8;
                    ((CheckBox)form.Controls.Find("chkDefaultValue", true)[0]).Checked = true;
                    ((TextBox)form.Controls.Find("tbDefault", true)[0]).Text = "John Smith";
                    ((Button)form.Controls.Find("cmdOk", true)[0]).PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }

            ProfilerFieldInfo name = data.SelectedProfileField[0];
            Assert.Equal("8", name.maxLength);
            Assert.Equal("John Smith", name.defaultValue);
            Assert.Equal("255 (8)", grid[6, 0].Value);
            Assert.Equal("Advance Settings Implemented...", grid[9, 0].Value);
            Assert.Equal("", grid[9, 1].Value);

            HostPackage package = Configure(d => d.SelectedProfileField[1] = name);
            OutputRows counts = Run(package, people)["Column-Based Counts"];
            Assert.Equal(3, Stat(counts, "Name", "AboveSizeCount"));
            Assert.Equal(2, Stat(counts, "Name", "DefaultValueCount"));
        }

        /// <summary>More digits than an int holds are a number above 0 like any other: leaving the box keeps the form, which takes its maximum.</summary>
        [Fact]
        public void AdvancedSettings_LeavingMaxLengthWithALongNumberTakesTheMaximum()
        {
            List<ProfilerFieldInfo> fields = new List<ProfilerFieldInfo> { new ProfilerFieldInfo("Name") { profile = true, expectContent = "FullName", length = 255 } };
            DataGridView grid = new DataGridView();
            for (int i = 0; i < 11; i++)
                grid.Columns.Add("c" + i, "c" + i);
            grid.Rows.Add(true, false, false, "Name", "FullName", "DT_WSTR", "255", "0", "0", "", "...");

            using (ProfilerAdvancedForm form = new ProfilerAdvancedForm(ref fields, ref grid, 0, new ProfilerSettings { DisableTips = true }, null))
            {
                form.Show();
                Get<CheckBox>(form, "chkMaxLength").Checked = true;
                NumericUpDown maxLength = Get<NumericUpDown>(form, "tbMaxLength");
                // typed into the box's text field; the box's own Text would clamp it at once
                maxLength.Controls.OfType<TextBox>().Single().Text = "99999999999";
                form.GetType().GetMethod("tbMaxLength_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { maxLength, EventArgs.Empty });
                Assert.Equal(65536, maxLength.Value);
            }
        }

        [Fact]
        public void Settings_XmlFileRestoresColumnsLimitsAndOptions()
        {
            string file = Path.Combine(dir, "profiler.cfg");
            ProfilerData saved = new ProfilerData();
            saved.LoadFromMetaData(Configure(d =>
            {
                d.SelectedProfileField[1].maxLength = "20";
                d.SelectedProfileField[1].regExValues = "^J\t^M";
                d.OptionInfo.AppendMode = mdProfiler.AppendMode.Append;
                d.OptionInfo.SortAnalysis = true;
            }).MetaData, null);
            Assert.True(saved.SaveToXml(file));

            ProfilerData loaded = new ProfilerData();
            loaded.LoadFromMetaData(Host.New(Assembly, people).MetaData, null);
            Assert.True(loaded.LoadFromXml(file));

            Assert.Equal(new[] { "Id:passThru", "Name:profile", "Zip:profile", "Email:profile", "Amount:profile, results", "Joined:profile" },
                loaded.SelectedProfileField.Select(f => f.columnName + ":" + f.GetProfileFieldProcessFlags()));
            Assert.Equal("20", loaded.SelectedProfileField[1].maxLength);
            Assert.Equal("^J\t^M", loaded.SelectedProfileField[1].regExValues);
            Assert.Equal(mdProfiler.AppendMode.Append, loaded.OptionInfo.AppendMode);
            Assert.True(loaded.OptionInfo.SortAnalysis);
            Assert.Equal("people", loaded.OptionInfo.TableName);
            Assert.False(loaded.LoadFromXml(Path.Combine(dir, "missing.cfg")));
        }

        /// <summary>The regular expressions live in the Lookup &amp; Replace file that fuzzy matching shares.</summary>
        [Fact]
        public void Settings_FirstSaveWithoutItsOwnFile_KeepsTheSharedRegularExpressions()
        {
            File.Delete(SettingsFiles[0]);
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFiles[2]));
            File.WriteAllText(SettingsFiles[2], "<LookupReplace><RegularExpression><Name>Digits</Name><Search>[0-9]+</Search><Replace></Replace></RegularExpression></LookupReplace>");

            ProfilerSettings settings = new ProfilerSettings();
            Assert.False(settings.Load());
            Assert.True(settings.Save());
            ProfilerSettings again = new ProfilerSettings();
            Assert.True(again.Load());
            Assert.Equal(new[] { "Digits" }, again.RegularExpressions.Select(r => r.Name));
        }

        /// <summary>A folder where the shared Lookup &amp; Replace file belongs: the file cannot be written.</summary>
        [Fact]
        public void Settings_SaveReportsASharedFileItCannotWrite()
        {
            File.Delete(SettingsFiles[2]);
            Directory.CreateDirectory(SettingsFiles[2]);
            try
            {
                Assert.False(new ProfilerSettings().Save());
            }
            finally
            {
                Directory.Delete(SettingsFiles[2]);
            }
        }

        [Fact]
        public void Validate_ChecksColumnsAndTheOutputFile()
        {
            HostPackage package = Configure();
            ProfilerData data = new ProfilerData();
            data.LoadFromMetaData(package.MetaData, null);
            ProfilerSettings settings = new ProfilerSettings { LicenseMode = ProfilerSettings.eLicenseMode.FullLicense };
            Func<string[]> messages = () => (data.Validate(package.MetaData, settings) ?? new MDSSISDataStore.ErrorInfo[0]).Select(e => e.Type + ":" + e.ShortMessage).ToArray();

            Assert.Empty(messages());
            File.WriteAllText(data.OutputInfo.OutputFile, "");
            Assert.Equal(new[] { "Error:Output File Already Exists" }, messages());
            data.OptionInfo.FileTimeStamp = true;
            Assert.Empty(messages());
            data.OptionInfo.FileTimeStamp = false;
            data.OptionInfo.AppendMode = mdProfiler.AppendMode.Overwrite;
            Assert.Equal(new[] { "Warning:Output File Will Be Overwritten" }, messages());
            data.OutputInfo.OutputFile = " ";
            data.SelectedProfileField[2].expectContent = "";
            Assert.Equal(new[] { "Warning:No Output File Specified", "Error:The 'Expected' setting was not specified for one or more of the columns you are profiling" }, messages());
            data.SelectedProfileField.ForEach(f => f.profile = false);
            Assert.Equal(new[] { "Warning:No Output File Specified", "Error:No columns have been selected for profiling" }, messages());
        }

        [Fact]
        public void Run_AppendAddsASessionAndAMissingFolderStopsPreExecute()
        {
            Run(Configure(d => d.OptionInfo.AppendMode = mdProfiler.AppendMode.Append), people);
            Run(Configure(d => d.OptionInfo.AppendMode = mdProfiler.AppendMode.Append), people);
            XmlDocument report = new XmlDocument();
            report.Load(Path.Combine(dir, "people.prf"));
            Assert.Equal(2, report.SelectNodes("/ProfilerReport/Session").Count);

            HostPackage stamped = Configure(d => d.OptionInfo.FileTimeStamp = true);
            Assert.IsType<DateTime>(Cell(Run(stamped, people)["Profile Session"], 0, "ProfileStart"));
            Assert.Single(Directory.GetFiles(dir, "people_*.prf"));

            HostPackage missing = Configure(d => d.OutputInfo.OutputFile = Path.Combine(dir, "no", "such.prf"));
            Exception e = Assert.Throws<Exception>(() => Run(missing, people));
            Assert.Equal("Error detected in PreExecute", e.Message);
            Assert.Contains(missing.MetaData.Events, ev => ev.ToString().Contains("The output folder does not exist"));
        }

        [Fact]
        public void AdvancedConfiguration_KeepsTheRefusedLicenceAndTheTestFormShowsTheDetails()
        {
            ProfilerSettings settings = new ProfilerSettings();
            using (AdvancedConfigurationForm form = new AdvancedConfigurationForm(null, ref settings))
            {
                form.Show();
                Get<TextBox>(form, "edLicense").Text = "NOT-A-LICENCE";
                Get<TextBox>(form, "edDataPath").Text = dir;
                Get<Button>(form, "cmdOk").PerformClick();
            }
            Assert.Equal("NOT-A-LICENCE", settings.License);
            Assert.Equal(dir, settings.DataPath);
            Assert.Equal(ProfilerSettings.eLicenseMode.NoLicense, settings.LicenseMode);

            // The editor has set its strings for every dialog it opens.
            new MDForm().SetResourceAssembly(Type.GetType("TalriRex.Resources.ProfilerLoc, mdProfilerComponent"));
            ConfigurationTestForm.ConfigurationTest test = new ConfigurationTestForm.ConfigurationTest { ObjInitialization = "Invalid DataPath: /x", ObjBuildNo = "1.0.0" };
            using (ConfigurationTestForm form = new ConfigurationTestForm(test))
            {
                Assert.Equal("1.0.0.0", Get<TextBox>(form, "edVersion").Text);
                Assert.Equal("71.0.2", Get<TextBox>(form, "edBuildNo").Text);
                Assert.Equal("Non-expiring", Get<TextBox>(form, "edLicenseExpiration").Text);
                Assert.Equal(System.Drawing.Color.Red, Get<TextBox>(form, "edObjInitialization").BackColor);
            }
        }

        [Fact]
        public void About_ShowsVersionsAndLicence()
        {
            using (AboutForm form = new AboutForm(new ProfilerSettings { License = "KEY" }))
            {
                Assert.Equal("Component Version: 1.0.0.0", Get<Label>(form, "stVersion").Text);
                Assert.Equal("Library Build: 1.0.0", Get<Label>(form, "stLibBuild").Text);
                Assert.Equal("License: KEY", Get<Label>(form, "stLicense").Text);
                Assert.Equal(2, Get<LinkLabel>(form, "lkAddress").Links.Count);
            }
        }
    }
}
