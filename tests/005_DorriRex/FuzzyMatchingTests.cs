using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorriRex;
using ExampleHost;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using QuadeVik;
using Xunit;
using MatchObject = DorriRex.FuzzyMatchingData.MatchObject;
using static Tests.Common.Reflect;

namespace Tests.DorriRex
{
    public class FuzzyMatchingTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "fm-tests-" + Guid.NewGuid().ToString("N"));
        readonly string source, compare;

        /// <summary>The settings files the component and its editor read and write, kept and put back around each test.</summary>
        static readonly string[] SettingsFiles =
        {
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Norvira DATA/FuzzyMatching/FuzzyMatching.SSIS.Config"),
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Norvira DATA/FuzzyMatching/FuzzyMatching.SSIS.DefaultSettings.Config"),
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Norvira DATA/Lookup & Replace/LookupReplace.SSIS.Config")
        };
        readonly byte[][] kept = new byte[SettingsFiles.Length][];

        public FuzzyMatchingTests()
        {
            for (int i = 0; i < SettingsFiles.Length; ++i)
                kept[i] = File.Exists(SettingsFiles[i]) ? File.ReadAllBytes(SettingsFiles[i]) : null;
            // A saved default setup would fill a new component's editor.
            File.Delete(SettingsFiles[1]);
            Directory.CreateDirectory(dir);
            source = Write("source.csv", "Id,Name,City", "1,Jon Smith,Springfield", "2,Maria Garcia,Shelbyville", "3,Mr. Robert Brown,Ogdenville");
            compare = Write("compare.csv", "Key,FullName,Town", "A,John Smith,Shelbyville", "B,Mary Garcia,Shelbyville", "C,Robert Brown,Capital City");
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

        string Write(string name, params string[] lines)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        static string Assembly => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mdFuzzyMatching.dll");

        /// <summary>A new package whose matches are set the way the editor's OK saves them (FuzzyMatchingData.SaveToMetaData).</summary>
        HostPackage Configure(Action<FuzzyMatchingData> setup, string left = null, string right = null)
        {
            HostPackage package = Host.New(Assembly, left ?? source, right ?? compare);
            FuzzyMatchingData data = new FuzzyMatchingData();
            data.LoadFromMetaData(package.MetaData);
            data.Match.OutputFields[0].FieldName = "MatchPercent";
            data.SourcePassThru.PassThroughPrefix = "S_";
            data.SourcePassThru.AddPassThroughField("Id");
            data.ComparePassThru.PassThroughPrefix = "C_";
            data.ComparePassThru.AddPassThroughField("Key");
            setup(data);
            Assert.True(data.SaveToMetaData(package.MetaData));
            return package;
        }

        static void AddMatch(FuzzyMatchingData data, string sourceField, string compareField, MatchObject.eCompareFunction function, double upper, double lower, MDSSISSettings.RegularExpression regEx = null)
        {
            data.Match.AddMatchField(sourceField, compareField, function, upper, lower, true, regEx ?? new MDSSISSettings.RegularExpression());
        }

        /// <summary>Output name -> rows as "S_Id/C_Key:percent".</summary>
        static Dictionary<string, List<string>> Pairs(List<OutputRows> outputs)
        {
            return outputs.ToDictionary(o => o.Name, o => o.Rows.Select(r =>
                r[Array.IndexOf(o.Columns, "S_Id")] + "/" + r[Array.IndexOf(o.Columns, "C_Key")] + ":" +
                Math.Round(Convert.ToDouble(r[Array.IndexOf(o.Columns, "MatchPercent")], System.Globalization.CultureInfo.InvariantCulture), 2)).ToList());
        }

        [Fact]
        public void New_CreatesSourceAndCompareInputsAndThreeOutputs()
        {
            HostPackage package = Host.New(Assembly, source, compare);

            Assert.Equal(new[] { "Source", "Compare" }, package.MetaData.InputCollection.Cast<IDTSInput100>().Select(i => i.Name));
            Assert.Equal(new[] { "Match", "PossibleMatch", "NonMatch" }, package.MetaData.OutputCollection.Cast<IDTSOutput100>().Select(o => o.Name));
        }

        [Fact]
        public void Run_WithoutLicence_SendsEveryPairToItsOutputWithScores()
        {
            HostPackage package = Configure(d => AddMatch(d, "Name", "FullName", MatchObject.eCompareFunction.Levenshtein, 85, 75));
            string outFolder = Path.Combine(dir, "out");

            Assert.Equal(DTSValidationStatus.VS_ISVALID, Host.Validate(package));
            Assert.Contains(package.MetaData.Events, e => e.ToString().Contains("Community Edition"));
            Dictionary<string, List<string>> pairs = Pairs(Host.Execute(package, new[] { source, compare }, outFolder));

            Assert.Equal(new[] { "1/A:88.89" }, pairs["Match"]);
            Assert.Equal(new[] { "2/B:81.82", "3/C:84.62" }, pairs["PossibleMatch"]);
            Assert.Equal(6, pairs["NonMatch"].Count);
            Assert.True(File.Exists(Path.Combine(outFolder, "NonMatch.csv")));
        }

        [Fact]
        public void Run_AppliesTheSearchAndReplaceBeforeComparing()
        {
            HostPackage package = Configure(d => AddMatch(d, "Name", "FullName", MatchObject.eCompareFunction.Exact, 100, 100,
                new MDSSISSettings.RegularExpression("", MDSSISSettings.RegularExpression.eType.Expression, @"^Mr\.? ", "")));

            Assert.Equal(DTSValidationStatus.VS_ISVALID, Host.Validate(package));
            Dictionary<string, List<string>> pairs = Pairs(Host.Execute(package, new[] { source, compare }, null));

            Assert.Equal(new[] { "3/C:100" }, pairs["Match"]);
        }

        [Fact]
        public void Validate_WithoutLicence_LimitsMatchFieldsAndAlgorithms()
        {
            HostPackage package = Configure(d =>
            {
                AddMatch(d, "Name", "FullName", MatchObject.eCompareFunction.JaroWinkler, 90, 80);
                AddMatch(d, "City", "Town", MatchObject.eCompareFunction.Exact, 100, 100);
                AddMatch(d, "Id", "Key", MatchObject.eCompareFunction.Exact, 100, 100);
            });

            Assert.Equal(DTSValidationStatus.VS_ISBROKEN, Host.Validate(package));
            Assert.Contains(package.MetaData.Events, e => e.ToString().Contains("limited to 2 Match Fields"));
            Assert.Contains(package.MetaData.Events, e => e.ToString().Contains("(Jaro-Winkler) specified for the 1st match condition is not allowed"));
        }

        /// <summary>Behind the licence check (Execute without Validate): an algorithm the Community Edition does not allow.</summary>
        [Fact]
        public void Execute_WithDoubleMetaphone_MatchesNamesThatSoundAlike()
        {
            string left = Write("left.csv", "Id,Name", "1,Smith", "2,Catherine");
            string right = Write("right.csv", "Key,FullName", "A,Schmidt", "B,Kathryn");
            HostPackage package = Configure(d => AddMatch(d, "Name", "FullName", MatchObject.eCompareFunction.DoubleMetaphone, 99, 80), left, right);

            Dictionary<string, List<string>> pairs = Pairs(Host.Execute(package, new[] { left, right }, null));

            Assert.Equal(new[] { "2/B:99.9" }, pairs["Match"]);
            Assert.Equal(new[] { "1/A:85" }, pairs["PossibleMatch"]);
        }

        /// <summary>Name scores 88.89 (above 85), City 0 (below 50): the rule decides the output.</summary>
        [Theory]
        [InlineData(MatchObject.eThresholdLogic.AllExceed, 1, "NonMatch", 44.44)]
        [InlineData(MatchObject.eThresholdLogic.AnyExceed, 1, "Match", 88.89)]
        [InlineData(MatchObject.eThresholdLogic.AverageExceed, 1, "PossibleMatch", 44.44)]
        [InlineData(MatchObject.eThresholdLogic.AtLeastExceed, 2, "NonMatch", 44.44)]
        public void Run_ThresholdLogicPicksTheOutput(MatchObject.eThresholdLogic logic, int atLeast, string output, double percent)
        {
            HostPackage package = Configure(d =>
            {
                AddMatch(d, "Name", "FullName", MatchObject.eCompareFunction.Levenshtein, 85, 75);
                AddMatch(d, "City", "Town", MatchObject.eCompareFunction.Exact, 100, 50);
                d.Match.ThresholdLogic = logic;
                d.Match.AvgUpperThreshold = 50;
                d.Match.AvgLowerThreshold = 40;
                d.Match.MinimalComparisons = atLeast;
            });

            Assert.Equal(DTSValidationStatus.VS_ISVALID, Host.Validate(package));
            Dictionary<string, List<string>> pairs = Pairs(Host.Execute(package, new[] { source, compare }, null));

            Assert.Contains("1/A:" + percent, pairs[output]);
        }

        [Theory]
        [InlineData(MatchObject.eCompareFunction.Jaro, "MARTHA", "MARHTA", 94.44)]
        [InlineData(MatchObject.eCompareFunction.JaroWinkler, "MARTHA", "MARHTA", 96.11)]
        [InlineData(MatchObject.eCompareFunction.Levenshtein, "KITTEN", "SITTING", 57.14)]
        [InlineData(MatchObject.eCompareFunction.Dice, "NIGHT", "NACHT", 50)]
        [InlineData(MatchObject.eCompareFunction.DoubleMetaphone, "SMITH", "SCHMIDT", 85)]
        [InlineData(MatchObject.eCompareFunction.DoubleMetaphone, "THOMAS", "JONES", 0)]
        [InlineData(MatchObject.eCompareFunction.MDKeyboard, "BOOK", "BOOT", 75)]
        [InlineData(MatchObject.eCompareFunction.SoundEx, "   ", "SMITH", 0)]
        [InlineData(MatchObject.eCompareFunction.Phonetex, "   ", "SMITH", 0)]
        public void Algorithms_ScoreKnownPairs(MatchObject.eCompareFunction function, string left, string right, double score)
        {
            FuzzyMatchingCompare comparer =
                function == MatchObject.eCompareFunction.Jaro ? new FuzzyMatchingJaro() :
                function == MatchObject.eCompareFunction.JaroWinkler ? new FuzzyMatchingJaroWinkler() :
                function == MatchObject.eCompareFunction.Levenshtein ? new FuzzyMatchingLevenshtein() :
                function == MatchObject.eCompareFunction.Dice ? new FuzzyMatchingDice(2) :
                function == MatchObject.eCompareFunction.MDKeyboard ? new FuzzyMatchingMDKeyboard() :
                function == MatchObject.eCompareFunction.SoundEx ? new FuzzyMatchingSoundEx() :
                function == MatchObject.eCompareFunction.Phonetex ? new FuzzyMatchingPhonetex() :
                (FuzzyMatchingCompare)new FuzzyMatchingDoubleMetaphone();

            Assert.Equal(score, Math.Round(comparer.Compare(left, right), 2));
        }

        [Fact]
        public void Validate_PassThroughErrorsNameTheirTab()
        {
            HostPackage package = Configure(d => AddMatch(d, "Name", "FullName", MatchObject.eCompareFunction.Exact, 100, 100));
            FuzzyMatchingData data = new FuzzyMatchingData();
            data.LoadFromMetaData(package.MetaData);
            data.SourcePassThru.PassThroughPrefix = "";
            data.ComparePassThru.PassThroughPrefix = "";
            data.ComparePassThru.AddPassThroughField("Id");

            MDSSISDataStore.ErrorInfo[] errors = data.Validate(package.MetaData, new FuzzyMatchingSettings());

            Assert.Contains(errors, e => e.Tab == "Source Pass-Through Columns" && e.Type == MDSSISDataStore.eErrorType.Warning);
            Assert.Contains(errors, e => e.Tab == "Compare Pass-Through Columns" && e.Type == MDSSISDataStore.eErrorType.Error);
        }

        [Fact]
        public void CfgFile_SaveAndOpenKeepTheMatches()
        {
            string cfg = Path.Combine(dir, "setup.cfg");
            FuzzyMatchingData saved = new FuzzyMatchingData();
            AddMatch(saved, "Name", "FullName", MatchObject.eCompareFunction.SoundEx, 99.5, 80,
                new MDSSISSettings.RegularExpression("", MDSSISSettings.RegularExpression.eType.Expression, "ST", "SAINT"));
            saved.Match.ThresholdLogic = MatchObject.eThresholdLogic.AtLeastExceed;
            saved.Match.MinimalComparisons = 1;
            saved.SourcePassThru.AddPassThroughField("Id");

            Assert.True(saved.SaveToXml(cfg));
            FuzzyMatchingData opened = new FuzzyMatchingData();
            Assert.True(opened.LoadFromXml(cfg));

            Assert.Equal(saved.Match.MatchFields[0].SaveString(), opened.Match.MatchFields[0].SaveString());
            Assert.Equal(MatchObject.eThresholdLogic.AtLeastExceed, opened.Match.ThresholdLogic);
            Assert.Equal("Id", opened.SourcePassThru.PassThroughFields[0].FieldName);
        }

        /// <summary>
        /// Answers the dialogs that come up while the action runs, on their own message loop: each
        /// visible form goes to handle first; a message box it leaves is answered No (the licence
        /// prompt: stay in the Community Edition), the errors list OK (save anyway).
        /// </summary>
        static void Drive(Func<Form, bool> handle, Action action)
        {
            Timer timer = new Timer { Interval = 150 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                {
                    if (handle(form))
                        continue;
                    if (form is MDMessageBox)
                        form.DialogResult = DialogResult.No;
                    else if (form is MDSSISErrorsForm)
                        form.DialogResult = DialogResult.OK;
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

        /// <summary>True when form is the last visible form opened, the one the user works in.</summary>
        static bool Top(Form form)
        {
            return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible) == form;
        }

        [Fact]
        public void Edit_MatchesGridAndOptionsAreSavedToTheMetaData()
        {
            HostPackage package = Host.New(Assembly, source, compare);
            bool done = false;

            Drive(form =>
            {
                if (!(form is FuzzyMatchingForm) || done || !Top(form))
                    return false;
                done = true;
                DataGridView grid = Field<DataGridView>(form, "dgMatchFields");
                grid.CurrentCell = grid.Rows[0].Cells[0];
                grid.Rows[0].Cells[0].Value = "Name";
                grid.Rows[0].Cells[1].Value = "FullName";
                grid.Rows[0].Cells[2].Value = "n-Gram";
                Field<RadioButton>(form, "rbAnyMatch").Checked = true;
                Field<TextBox>(form, "edMatchResult").Text = "MatchPercent";
                form.BeginInvoke((Action)(() => Field<Button>(form, "cmdOk").PerformClick()));
                return true;
            }, () => Assert.True(Host.Edit(package)));

            FuzzyMatchingSettings settings = new FuzzyMatchingSettings();
            settings.Load();
            IDTSCustomPropertyCollection100 properties = package.MetaData.CustomPropertyCollection;
            Assert.StartsWith(string.Format("Name,FullName,nGram,{0},{1},{2}", settings.DefaultUpperThreshold, settings.DefaultLowerThreshold, settings.DefaultWhiteSpace), (string)properties["FuzzyMatch0"].Value);
            Assert.Equal("AnyExceed", (string)properties["ThresholdLogic"].Value);
            Assert.Contains(package.MetaData.OutputCollection[0].OutputColumnCollection.Cast<IDTSOutputColumn100>(), c => c.Name == "MatchPercent");
            Assert.Contains(package.MetaData.InputCollection[0].InputColumnCollection.Cast<IDTSInputColumn100>(), c => c.Name == "Name");
        }

        /// <summary>The package passes Id and Key through; the opened .cfg file passes nothing through.</summary>
        [Fact]
        public void Edit_OpeningACfgFile_UnchecksThePassThroughColumnsItLacks()
        {
            string cfg = Path.Combine(dir, "nopass.cfg");
            FuzzyMatchingData stored = new FuzzyMatchingData();
            AddMatch(stored, "Name", "FullName", MatchObject.eCompareFunction.Exact, 100, 100);
            Assert.True(stored.SaveToXml(cfg));
            HostPackage package = Configure(d => AddMatch(d, "Name", "FullName", MatchObject.eCompareFunction.Exact, 100, 100));
            bool done = false, loaded = false;

            Drive(form =>
            {
                if (!(form is FuzzyMatchingForm) || done || !Top(form))
                    return false;
                done = true;
                // as cmdOpenCfg_Click does
                loaded = Field<FuzzyMatchingData>(form, "Data").LoadFromXml(cfg);
                Call(form, "SetControlData");
                form.BeginInvoke((Action)(() => Field<Button>(form, "cmdOk").PerformClick()));
                return true;
            }, () => Assert.True(Host.Edit(package)));

            FuzzyMatchingData saved = new FuzzyMatchingData();
            saved.LoadFromMetaData(package.MetaData);
            Assert.True(loaded);
            Assert.False(saved.SourcePassThru.IsPassThroughField("Id"));
            Assert.False(saved.ComparePassThru.IsPassThroughField("Key"));
        }

        /// <summary>A new default expression from Advanced Configuration's builder renews the empty last row; the next match takes it.</summary>
        [Fact]
        public void Edit_DefaultsFromAdvancedConfigurationReachTheNextMatch()
        {
            HostPackage package = Host.New(Assembly, source, compare);
            int step = 0;

            Drive(f =>
            {
                if (!Top(f) || f is MDMessageBox || f is MDSSISErrorsForm)
                    return false;
                if (f is MDRegExBuilderForm)
                {
                    Field<TextBox>(f, "edSearch").Text = "^DR ";
                    Field<TextBox>(f, "edReplace").Text = "";
                    f.BeginInvoke((Action)(() => Field<Button>(f, "cmdOk").PerformClick()));
                }
                else if (f is AdvancedConfigurationForm)
                {
                    string button = Field<TextBox>(f, "edSearch").Text == "^DR " ? "cmdOk" : "bnRegEx";
                    f.BeginInvoke((Action)(() => Field<Button>(f, button).PerformClick()));
                }
                else if (f is FuzzyMatchingForm && step == 0)
                {
                    step = 1;
                    f.BeginInvoke((Action)(() => f.GetType().GetMethod("mmAdvancedConfiguration_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty })));
                }
                else if (f is FuzzyMatchingForm && step == 1)
                {
                    step = 2;
                    DataGridView grid = Field<DataGridView>(f, "dgMatchFields");
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    grid.Rows[0].Cells[0].Value = "Name";
                    grid.Rows[0].Cells[1].Value = "FullName";
                    grid.Rows[0].Cells[2].Value = "Exact";
                    f.BeginInvoke((Action)(() => Field<Button>(f, "cmdOk").PerformClick()));
                }
                return true;
            }, () => Assert.True(Host.Edit(package)));

            Assert.EndsWith(",Expression,^DR ,", (string)package.MetaData.CustomPropertyCollection["FuzzyMatch0"].Value);
        }

        /// <summary>The editor's licence prompt answered Yes opens Advanced Configuration; its Test goes through mdLicense.</summary>
        [Fact]
        public void AdvancedConfiguration_TestReportsTheLicenceAsMissing()
        {
            HostPackage package = Host.New(Assembly, source, compare);
            List<string> messages = new List<string>();
            bool tested = false;

            Drive(f =>
            {
                if (!Top(f))
                    return true;
                if (f is MDMessageBox)
                {
                    messages.Add(Field<Label>(f, "stMessage").Text);
                    f.DialogResult = messages.Count == 1 ? DialogResult.Yes : DialogResult.OK;
                }
                else if (f is AdvancedConfigurationForm && !tested)
                {
                    tested = true;
                    f.BeginInvoke((Action)(() => Field<Button>(f, "cmdTest").PerformClick()));
                }
                else
                    f.DialogResult = DialogResult.Cancel;
                return true;
            }, () => Assert.False(Host.Edit(package)));

            Assert.StartsWith("The License Key is either missing or invalid.\n\nWould you like to go to the Advanced Configuration screen", messages[0]);
            Assert.StartsWith("The License Key is either missing or invalid. Please ensure", messages[1]);
        }

        /// <summary>The regular expressions live in the Lookup &amp; Replace file that the profiler shares.</summary>
        [Fact]
        public void Settings_FirstSaveWithoutItsOwnFile_KeepsTheSharedRegularExpressions()
        {
            File.Delete(SettingsFiles[0]);
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFiles[2]));
            File.WriteAllText(SettingsFiles[2], "<LookupReplace><RegularExpression><Name>Digits</Name><Search>[0-9]+</Search><Replace></Replace></RegularExpression></LookupReplace>");

            FuzzyMatchingSettings settings = new FuzzyMatchingSettings();
            Assert.False(settings.Load());
            Assert.True(settings.Save());
            FuzzyMatchingSettings again = new FuzzyMatchingSettings();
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
                Assert.False(new FuzzyMatchingSettings().Save());
            }
            finally
            {
                Directory.Delete(SettingsFiles[2]);
            }
        }

        [Fact]
        public void About_OpensWithTheBuildNumber()
        {
            AboutForm about = new AboutForm(new FuzzyMatchingSettings());
            string version = null;
            about.Shown += delegate { version = Field<Label>(about, "stVersion").Text; about.DialogResult = DialogResult.OK; };

            Assert.Equal(DialogResult.OK, about.ShowDialog());
            Assert.Equal("Version: 2.0.0.0 Build: 2.0.0", version);
        }
    }
}
