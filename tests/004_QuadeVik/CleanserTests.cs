using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ExampleHost;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.StandIn;
using QuadeVik;
using SolmeZo;
using Xunit;

namespace Tests.QuadeVik004
{
    /// <summary>
    /// The Generalized Cleanser (004) as the example host joins it: new, edit, run, and the rules
    /// the run rests on. No licence is installed, so the component runs in community mode.
    /// </summary>
    public class CleanserTests
    {
        static readonly string Bin = Path.GetDirectoryName(typeof(Cleanser).Assembly.Location);
        static readonly string ConfigPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Norvira DATA", "Cleanser");

        static string Csv(params string[] lines)
        {
            string file = Path.Combine(Path.GetTempPath(), "people" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(file, string.Join("\n", lines) + "\n");
            return file;
        }

        static HostPackage New(string csv)
        {
            return Host.New(Path.Combine(Bin, "ixdaLinComponent.dll"), csv);
        }

        static FieldOperations Op(eOperations op, Action<FieldOperations> set = null, eTrigger trigger = eTrigger.None, string triggerStr = "")
        {
            FieldOperations f = new FieldOperations(op, trigger, triggerStr);
            if (set != null)
                set(f);
            return f;
        }

        /// <summary>What the editor's OK does with its fields (GetControlData, then SaveToMetaData).</summary>
        static void Configure(HostPackage package, IEnumerable<CleanseFieldInfo> fields, params string[] passThrough)
        {
            CleanserData data = new CleanserData();
            data.LoadFromMetaData(package.MetaData);
            data.SelectedCleanserField.Clear();
            data.InputFields.Clear();
            data.Cleanser.ClearOutputFields();
            foreach (string name in passThrough)
            {
                data.Cleanser.AddPassThroughField(name);
                data.InputFields.Add(name, "PassThrough");
            }
            foreach (CleanseFieldInfo cfi in fields)
            {
                data.InputFields.Add(cfi.source, "InputType");
                data.SelectedCleanserField.Add(cfi);
                if (!string.IsNullOrEmpty(cfi.output))
                    data.Cleanser.AddOutputFields(cfi.source, DataType.DT_WSTR, 255);
                data.Cleanser.AddOutputFields(string.IsNullOrEmpty(cfi.output) ? cfi.source : cfi.output, DataType.DT_WSTR, 255);
                if (!string.IsNullOrEmpty(cfi.outputResultCodes))
                    data.Cleanser.AddOutputFields(cfi.outputResultCodes, DataType.DT_WSTR, 255);
            }
            data.OutputChanged = true;
            Assert.True(data.SaveToMetaData(package.MetaData));
        }

        static CleanseFieldInfo Field(string source, params FieldOperations[] ops)
        {
            CleanseFieldInfo cfi = new CleanseFieldInfo(source, eFieldType.General);
            cfi.fieldOperations.AddRange(ops);
            return cfi;
        }

        /// <summary>Validate, then the run itself; returns the output's rows as column -> values.</summary>
        static Dictionary<string, string[]> Run(HostPackage package, string csv)
        {
            Assert.Equal(DTSValidationStatus.VS_ISVALID, Host.Validate(package));
            OutputRows output = Host.Execute(package, new[] { csv }, null).Single();
            Dictionary<string, string[]> columns = new Dictionary<string, string[]>();
            for (int c = 0; c < output.Columns.Length; c++)
                columns[output.Columns[c]] = output.Rows.Select(r => r[c] == null ? null : r[c].ToString()).ToArray();
            return columns;
        }

        static object Get(object form, string name)
        {
            return form.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
        }

        static void Call(object form, string name, params object[] args)
        {
            form.GetType().GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// Runs a dialog-opening step on an STA thread while a timer hands each open form to
        /// drive(form), posted to the form so that a dialog it opens is driven on a later tick; any
        /// form still open after 30 s is cancelled, so nothing waits for a click.
        /// </summary>
        static T WithForms<T>(Func<T> step, Action<Form> drive)
        {
            T result = default(T);
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                DateTime end = DateTime.Now.AddSeconds(30);
                HashSet<Form> driving = new HashSet<Form>();
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    {
                        if (DateTime.Now > end)
                            form.DialogResult = DialogResult.Cancel;
                        else if (driving.Add(form))
                            form.BeginInvoke((Action)(() => { try { drive(form); } finally { driving.Remove(form); } }));
                    }
                };
                timer.Start();
                try { result = step(); }
                catch (Exception e) { error = e; }
                timer.Stop();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                throw error;
            return result;
        }

        /// <summary>The stored rules the editor loads: "Names" upper-cases.</summary>
        static void NamesRule()
        {
            CleanseFieldInfo rule = new CleanseFieldInfo("Names", "");
            rule.fieldOperations.Add(Op(eOperations.Case, f => f.casingMode = eCasingMode.Upper));
            new SerializeRules(new List<CleanseFieldInfo> { rule }).SaveSerializeRules(Path.Combine(ConfigPath, "Cleanser.Rules.txt"));
        }

        /// <summary>A field under the rule "Names" whose own operation lower-cases, so it differs from the rule.</summary>
        static CleanseFieldInfo LowerNames(string source)
        {
            CleanseFieldInfo cfi = Field(source, Op(eOperations.Case, f => f.casingMode = eCasingMode.Lower));
            cfi.operGrpName = "Names";
            return cfi;
        }

        static string Operation(HostPackage package, string column)
        {
            return (string)package.MetaData.InputCollection[0].InputColumnCollection.Cast<Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSInputColumn100>()
                .Single(c => c.Name == column).CustomPropertyCollection["Operation-1"].Value;
        }

        /// <summary>The installer's default settings, which a new component's editor loads: no rules.</summary>
        static void DefaultSettingsFile()
        {
            Directory.CreateDirectory(ConfigPath);
            File.WriteAllText(Path.Combine(ConfigPath, "Cleanser.SSIS.DefaultSettings.Config"), "<Cleanser><Version>1.0.0</Version></Cleanser>");
        }

        [Fact]
        public void NewGivesOneInputAndOneOutputNamedFromTheResources()
        {
            HostPackage package = New(Csv("Name", "x"));
            Assert.Equal("MD Generalized Cleanser", package.MetaData.Name);
            Assert.Equal("Generalized Cleanser Source Input", package.MetaData.InputCollection.Single().Name);
            Assert.Equal("Generalized Cleanser Output 1", package.MetaData.OutputCollection.Single().Name);
            Assert.Equal(1, package.MetaData.InputCollection[0].GetVirtualInput().VirtualInputColumnCollection.Count);
        }

        [Fact]
        public void EditAddsAnOperationAndOkSavesItToThePackage()
        {
            DefaultSettingsFile();
            string csv = Csv("FirstName,LastName", "john,smith");
            HostPackage package = New(csv);
            List<string> seen = new List<string>();
            bool done = false;

            bool ok = WithForms(() => Host.Edit(package), form =>
            {
                seen.Add(form.GetType().Name);
                if (form is CleanserForm && !done)
                {
                    done = true;
                    DataGridView fields = (DataGridView)Get(form, "dgCleanseFields");
                    Assert.Equal("Last Name", fields[1, 1].Value);   // the guessed field type
                    fields.CurrentCell = fields[0, 1];
                    Call(form, "dgCleanseFields_CellMouseClick", fields, new DataGridViewCellMouseEventArgs(0, 1, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
                    ((Button)Get(form, "bnAdd")).PerformClick();
                    ComboBox casing = (ComboBox)Get(form, "cbCasingMode");
                    casing.SelectedIndex = (int)eCasingMode.Upper;
                    Call(form, "GetControlValue", casing, EventArgs.Empty);
                    ((Button)Get(form, "cmdOk")).PerformClick();
                }
                else if (!(form is CleanserForm))
                    form.DialogResult = DialogResult.Cancel;   // the community-edition prompt
            });

            Assert.True(ok, string.Join(",", seen));
            Assert.Contains("CommunityEditionForm", seen);
            Assert.Equal("Case;Upper", Operation(package, "LastName"));
            Assert.Equal(new[] { "SMITH" }, Run(package, csv)["LastName"]);
        }

        [Fact]
        public void EditDropsAnOperationBelowTheLastRowOrAtTheTopEdgeAndOkSavesTheNewOrder()
        {
            DefaultSettingsFile();
            string csv = Csv("FirstName,LastName", "john,smith");
            HostPackage package = New(csv);
            Configure(package, new[] { Field("LastName",
                Op(eOperations.Case, f => f.casingMode = eCasingMode.Upper),
                Op(eOperations.Case, f => f.casingMode = eCasingMode.Lower),
                Op(eOperations.Case, f => f.casingMode = eCasingMode.Mixed)) });
            bool done = false;

            bool ok = WithForms(() => Host.Edit(package), form =>
            {
                if (form is CleanserForm && !done)
                {
                    done = true;
                    DataGridView fields = (DataGridView)Get(form, "dgCleanseFields");
                    fields.CurrentCell = fields[0, 1];
                    Call(form, "dgCleanseFields_CellMouseClick", fields, new DataGridViewCellMouseEventArgs(0, 1, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
                    DataGridView ops = (DataGridView)Get(form, "dgFieldOperation");
                    // Upper is dropped below the last row, then Mixed (by then second) on the top edge.
                    foreach (int[] drag in new[] { new[] { 0, ops.Height - 5 }, new[] { 1, 2 } })
                    {
                        System.Drawing.Rectangle from = ops.GetRowDisplayRectangle(drag[0], false);
                        Call(form, "dgFieldOperation_MouseDown", ops, new MouseEventArgs(MouseButtons.Left, 1, from.X + 20, from.Y + from.Height / 2, 0));
                        System.Drawing.Point to = ops.PointToScreen(new System.Drawing.Point(100, drag[1]));
                        Call(form, "dgFieldOperation_DragDrop", ops, new DragEventArgs(new DataObject(ops.Rows[drag[0]]), 0, to.X, to.Y, DragDropEffects.Move, DragDropEffects.Move));
                    }
                    ((Button)Get(form, "cmdOk")).PerformClick();
                }
                else if (!(form is CleanserForm))
                    form.DialogResult = DialogResult.Cancel;   // the community-edition prompt
            });

            Assert.True(ok);
            Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSInputColumn100 last = package.MetaData.InputCollection[0].InputColumnCollection
                .Cast<Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSInputColumn100>().Single(c => c.Name == "LastName");
            Assert.Equal(new[] { "Case;Mixed", "Case;Lower", "Case;Upper" },
                new[] { 1, 2, 3 }.Select(i => (string)last.CustomPropertyCollection["Operation-" + i].Value));
            Assert.Equal(new[] { "SMITH" }, Run(package, csv)["LastName"]);
        }

        [Fact]
        public void EditLoadsAConfigurationFileIntoTheRowsOfAnInputWithAGuidColumn()
        {
            DefaultSettingsFile();
            HostPackage package = New(Csv("Id,FirstName,LastName", "1,john,smith"));
            ((DtsInput)package.MetaData.InputCollection[0]).UpstreamColumns[0].DataType = DataType.DT_GUID;   // no grid row
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cfg");
            CleanserData data = new CleanserData();
            data.InputFields.Add("LastName", "InputType");
            data.SelectedCleanserField.Add(Field("LastName", Op(eOperations.Case, f => f.casingMode = eCasingMode.Upper)));
            Assert.True(data.SaveToXml(file));
            bool done = false;

            bool ok = WithForms(() => Host.Edit(package), form =>
            {
                if (form is CleanserForm && !done)
                {
                    done = true;
                    Call(form, "cmdOpenCfg_Click", null, EventArgs.Empty);
                    ((Button)Get(form, "cmdOk")).PerformClick();
                }
                else if (!(form is CleanserForm) && !Tests.Common.FileDialogs.PickFile(form, file))
                    form.DialogResult = DialogResult.Cancel;   // the community-edition prompt, the "loaded" message
            });

            Assert.True(ok);
            Assert.Equal("Case;Upper", Operation(package, "LastName"));
        }

        [Fact]
        public void EditKeepsTheSavedPassThroughColumnsAndOkLeavesTheOthersOut()
        {
            DefaultSettingsFile();
            HostPackage package = New(Csv("Id,City,LastName", "1,paris,smith"));
            Configure(package, new[] { Field("LastName", Op(eOperations.Case, f => f.casingMode = eCasingMode.Upper)) }, "Id");
            bool done = false;

            bool ok = WithForms(() => Host.Edit(package), form =>
            {
                if (form is CleanserForm && !done)
                {
                    done = true;
                    ((Button)Get(form, "cmdOk")).PerformClick();
                }
                else if (!(form is CleanserForm))
                    form.DialogResult = DialogResult.Cancel;   // the community-edition prompt
            });

            Assert.True(ok);
            Assert.Equal(new[] { "Id", "LastName" }, package.MetaData.OutputCollection[0].OutputColumnCollection
                .Cast<IDTSOutputColumn100>().Select(c => c.Name).OrderBy(n => n));
        }

        [Fact]
        public void EditOpensWhenTwoFieldsChangedTheSameRule()
        {
            DefaultSettingsFile();
            NamesRule();
            HostPackage package = New(Csv("FirstName,LastName", "john,smith"));
            Configure(package, new[] { LowerNames("FirstName"), LowerNames("LastName") });
            List<string> seen = new List<string>();

            WithForms(() => Host.Edit(package), form =>
            {
                seen.Add(form.GetType().Name);
                form.DialogResult = DialogResult.Cancel;
            });

            Assert.Contains("CleanserForm", seen);
        }

        [Fact]
        public void OkAsksWhatToDoWithARuleThatAnAddedOperationChanged()
        {
            DefaultSettingsFile();
            NamesRule();
            HostPackage package = New(Csv("FirstName,LastName", "john,smith"));
            CleanseFieldInfo names = Field("LastName", Op(eOperations.Case, f => f.casingMode = eCasingMode.Upper));
            names.operGrpName = "Names";
            Configure(package, new[] { names });
            List<string> seen = new List<string>();
            bool done = false;

            bool ok = WithForms(() => Host.Edit(package), form =>
            {
                seen.Add(form.GetType().Name);
                if (form is CleanserForm && !done)
                {
                    done = true;
                    DataGridView fields = (DataGridView)Get(form, "dgCleanseFields");
                    fields.CurrentCell = fields[0, 1];
                    Call(form, "dgCleanseFields_CellMouseClick", fields, new DataGridViewCellMouseEventArgs(0, 1, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
                    ((Button)Get(form, "bnAdd")).PerformClick();
                    ((Button)Get(form, "cmdOk")).PerformClick();
                }
                else if (form is FlagModifedRulesForms)
                    ((Button)Get(form, "cmdOk")).PerformClick();   // update the rule
                else if (!(form is CleanserForm))
                    form.DialogResult = DialogResult.Cancel;   // the community-edition prompt
            });

            Assert.True(ok);
            Assert.Contains("FlagModifedRulesForms", seen);
        }

        [Fact]
        public void SaveToFileStopsAtAnOutputNameClashLikeOk()
        {
            DefaultSettingsFile();
            HostPackage package = New(Csv("FirstName,LastName", "john,smith"));
            CleanseFieldInfo last = Field("LastName", Op(eOperations.Case, f => f.casingMode = eCasingMode.Upper));
            last.output = "md_LastName";
            last.outputResultCodes = "md_LastName";
            Configure(package, new[] { last });
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cfg");
            List<string> seen = new List<string>();
            bool done = false;

            WithForms(() => Host.Edit(package), form =>
            {
                seen.Add(form.GetType().Name);
                if (form is CleanserForm && !done)
                {
                    done = true;
                    Call(form, "cmdSaveCfg_Click", null, EventArgs.Empty);
                    form.DialogResult = DialogResult.Cancel;
                }
                else if (!(form is CleanserForm) && !Tests.Common.FileDialogs.PickFile(form, file))
                    form.DialogResult = DialogResult.Cancel;   // the community-edition prompt, the error list
            });

            Assert.Contains("MDSSISErrorsForm", seen);
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void RunCleansesTheChosenColumnsThroughTheirChains()
        {
            string csv = Csv("FirstName,LastName,City", "john,SMITH,new  york", "mary,o'brien,boston");
            HostPackage package = New(csv);
            CleanseFieldInfo last = Field("LastName",
                Op(eOperations.Case, f => f.casingMode = eCasingMode.Mixed),
                Op(eOperations.SearchReplace, f => { f.search = "Smith"; f.replace = "Smyth"; }));
            last.output = "md_LastName";
            last.outputResultCodes = "mr_LastName";
            Configure(package, new[] {
                Field("FirstName", Op(eOperations.Case, f => f.casingMode = eCasingMode.Upper)),
                last }, "City");

            Dictionary<string, string[]> rows = Run(package, csv);

            Assert.Equal(new[] { "JOHN", "MARY" }, rows["FirstName"]);
            Assert.Equal(new[] { "SMITH", "o'brien" }, rows["LastName"]);
            Assert.Equal(new[] { "Smyth", "O'Brien" }, rows["md_LastName"]);
            Assert.Equal(new[] { "KC01,KS01", "KC01,KS02" }, rows["mr_LastName"]);
            Assert.Equal(new[] { "new  york", "boston" }, rows["City"]);
        }

        [Fact]
        public void ExpressionsSeeTheirOwnFieldAsInputAndTriggersPickTheRows()
        {
            string csv = Csv("FirstName,LastName", "ann,lee", "mary,smith");
            HostPackage package = New(csv);
            CleanseFieldInfo first = Field("FirstName",
                Op(eOperations.Expression, f => f.expressionStr = "UPPER(__INPUT__) + \"/\" + LastName", eTrigger.Expression, "LEN(__INPUT__) > 3"));
            first.outputResultCodes = "mr_FirstName";
            CleanseFieldInfo last = Field("LastName",
                Op(eOperations.Case, f => f.casingMode = eCasingMode.Upper, eTrigger.RegularExpression, "^s"));
            last.outputResultCodes = "mr_LastName";
            Configure(package, new[] { first, last });

            Dictionary<string, string[]> rows = Run(package, csv);

            Assert.Equal(new[] { "ann", "MARY/smith" }, rows["FirstName"]);
            Assert.Equal(new[] { "KE03", "KE01" }, rows["mr_FirstName"]);
            Assert.Equal(new[] { "lee", "SMITH" }, rows["LastName"]);
            Assert.Equal(new[] { "KC03", "KC01" }, rows["mr_LastName"]);
        }

        [Fact]
        public void ValidateReportsASearchAndReplaceSavedWithoutASearchText()
        {
            HostPackage package = New(Csv("Name", "smith"));
            Configure(package, new[] { Field("Name", Op(eOperations.SearchReplace)) });

            Assert.Equal(DTSValidationStatus.VS_ISCORRUPT, Host.Validate(package));
            Assert.Contains(package.MetaData.Events, e => e.ToString().Contains("Missing Search"));
        }

        [Fact]
        public void ValidateRejectsNoColumnsAndAnExpressionThatDoesNotParse()
        {
            HostPackage package = New(Csv("Name", "x"));
            CleanserSettings settings = new CleanserSettings();
            settings.Load(null);
            CleanserData data = new CleanserData();
            Assert.Equal("Source Field", data.Validate(package.MetaData, settings).Single().Tab);

            data.SelectedCleanserField.Add(Field("Name", Op(eOperations.Expression, f => f.expressionStr = "UPPER(Name")));
            Assert.Equal("Invalid Expression", data.Validate(package.MetaData, settings).Single().Tab);
        }

        [Fact]
        public void PassThroughColumnsAreSavedOnceWhenTheSettingsAreCollectedAgain()
        {
            HostPackage package = New(Csv("Name,City", "x,y"));
            CleanserData data = new CleanserData();
            data.LoadFromMetaData(package.MetaData);
            for (int i = 0; i < 2; i++)   // e.g. Save Settings, then OK
            {
                data.InputFields.Clear();
                data.SelectedCleanserField.Clear();
                data.Cleanser.ClearOutputFields();
                data.Cleanser.AddPassThroughField("City");
                data.InputFields.Add("City", "PassThrough");
                data.InputFields.Add("Name", "InputType");
                data.SelectedCleanserField.Add(Field("Name", Op(eOperations.Case)));
                data.Cleanser.AddOutputFields("Name", DataType.DT_WSTR, 255);
            }
            data.OutputChanged = true;
            data.SaveToMetaData(package.MetaData);

            Assert.Equal(new[] { "Name", "City" }, package.MetaData.OutputCollection[0].OutputColumnCollection
                .Cast<IDTSOutputColumn100>().Select(c => c.Name).OrderByDescending(n => n));
        }

        [Fact]
        public void SettingsFileKeepsEachColumnsOperationsAndOptions()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cfg");
            CleanserData data = new CleanserData();
            CleanseFieldInfo name = Field("Name",
                Op(eOperations.SearchReplace, f => { f.search = "St"; f.replace = "Street"; f.cleanseOption[eCleanseOption.PartialWord] = "True"; }),
                Op(eOperations.Punctuation, f => f.punctuationMode = ePunctuationMode.Strip, eTrigger.RegularExpression, "\\."));
            name.operGrpName = "Streets";
            data.InputFields.Add("Name", "InputType");
            data.SelectedCleanserField.Add(name);
            Assert.True(data.SaveToXml(file));

            CleanserData loaded = new CleanserData();
            Assert.True(loaded.LoadFromXml(file, new List<QuadeVik.FieldColumns> { new QuadeVik.FieldColumns("Name", DataType.DT_WSTR, 50) }));

            CleanseFieldInfo back = loaded.SelectedCleanserField.Single();
            Assert.Equal("Streets", back.operGrpName);
            Assert.Equal("Street", back.fieldOperations[0].replace);
            Assert.Equal("True", back.fieldOperations[0].cleanseOption[eCleanseOption.PartialWord]);
            Assert.Equal(ePunctuationMode.Strip, back.fieldOperations[1].punctuationMode);
            Assert.Equal("\\.", back.fieldOperations[1].triggerExpStr);
        }

        [Fact]
        public void OperationRulesFormAddsANewRuleAndRefusesADuplicateName()
        {
            CleanserSettings settings = new CleanserSettings();
            settings.CleanserRules = new List<CleanseFieldInfo> { new CleanseFieldInfo("Names", "") };
            OperationRulesForm form = new OperationRulesForm("[Select Rule]", "", settings);
            form.SetQuadeVikResourceAssembly(Type.GetType("TalriRex.Resources.QuadeVikLoc, QuadeVik"));   // as CleanserForm does
            TextBox name = (TextBox)Get(form, "edName");

            name.Text = "Streets";
            Call(form, "bnAddUpdate_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("Streets", form.RuleName);

            int shown = 0;
            WithForms(() => { name.Text = "Names"; Call(form, "bnAddUpdate_Click", null, EventArgs.Empty); return 0; },
                box => { shown++; box.DialogResult = DialogResult.OK; });   // the duplicate-name message
            Assert.Equal(1, shown);
            Assert.Equal(DialogResult.Ignore, form.DialogResult);
        }

        [Fact]
        public void RulesFileRoundTripsRulesWithTheirOperations()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            CleanseFieldInfo rule = new CleanseFieldInfo("Company", "Company names");
            rule.fieldOperations.Add(Op(eOperations.Case, f => { f.casingMode = eCasingMode.Mixed; f.cleanseOption[eCleanseOption.CasingAcronym] = "True"; }));
            rule.fieldOperations.Add(Op(eOperations.RegularExpression, f => { f.search = "\\s+"; f.replace = "-"; }, eTrigger.Expression, "LEN(__INPUT__) > 0"));
            new SerializeRules(new List<CleanseFieldInfo> { rule }).SaveSerializeRules(file);

            Rule back = new SerializeRules(file).RuleList.Rules.Single();

            Assert.Equal("Company names", back.Description);
            Assert.False(back.IsRuleModified(back, rule));
        }

        [Fact]
        public void AboutShowsTheEnginesBuildNumber()
        {
            AboutForm form = new AboutForm(new CleanserSettings());
            Assert.Equal("Library Build: 1.0.0 (stand-in)", ((Label)Get(form, "stLibBuild")).Text);
        }

        [Fact]
        public void ExpressionColumnReadFromTheBufferAfterANullRowKeepsItsType()
        {
            HostPackage package = New(Csv("Name", "ann"));
            IDTSInput100 input = package.MetaData.InputCollection[0];
            IDTSVirtualInput100 virtualInput = input.GetVirtualInput();
            virtualInput.SetUsageType(virtualInput.VirtualInputColumnCollection[0].LineageID, DTSUsageType.UT_READONLY);
            DtsBufferManager manager = new DtsBufferManager(package.MetaData);
            PipelineBuffer buffer = manager.CreateBuffer(input.Buffer, PipelineBufferMode.Normal);
            int column = manager.FindColumnByLineageID(input.Buffer, input.InputColumnCollection[0].LineageID);
            buffer.Rows.Add(new object[buffer.ColumnCount]);
            buffer.Rows.Add(new object[buffer.ColumnCount]);
            buffer.Rows[1][column] = "ann";

            MDExpressionEvaluator expression = new MDExpressionEvaluator();
            expression.AddColumns(virtualInput.VirtualInputColumnCollection);
            expression.ParseExpression("UPPER([Name])");
            expression.TestEvaluate();
            buffer.NextRow();
            expression.SetColumnValues(buffer, manager, input.Buffer, input.InputColumnCollection);
            Assert.Null(expression.Evaluate());
            buffer.NextRow();
            expression.SetColumnValues(buffer, manager, input.Buffer, input.InputColumnCollection);
            Assert.Equal("ANN", expression.Evaluate());
        }
    }
}
