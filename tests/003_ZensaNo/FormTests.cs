using System;
using System.Collections.Generic;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExampleHost;
using Xunit;
using ZensaNo;

namespace Tests.ZensaNo
{
    public class FormTests
    {
        static readonly string[] People = { "First,Last,Street,Zip", "John,Smith,12 Main St,55101" };

        [Fact]
        public void GoldenRecordAndSurvivorshipAreUnavailableWithoutALicence()
        {
            HostPackage package = Part.New(Part.Csv("source", People));
            bool passThrough = false;
            Part.Drive(Part.OpenForm<MatchUPForm>, () => Host.Edit(package), form =>
            {
                // Early ticks can come before the form has finished loading. Returning false makes
                // Drive try again on the next tick.
                if (!Part.Field<TabPage>(form, "tpFieldMapping").Enabled) return false;
                Part.Call(form, "dgGoldenRecord_CellContentClick", null, new DataGridViewCellEventArgs(4, 0));
                Part.Field<RadioButton>(form, "rbSrvSurvivorship").Checked = true;
                // Setting Checked shows the prompt modally inside this tick. By the time the
                // prompt is dismissed, the form has put pass-through back.
                passThrough = Part.Field<RadioButton>(form, "rbSrvPassThrough").Checked;
                return true;
            });

            Assert.Equal(2, Part.Closed.Count(c => c == "UnavailableFeatureForm"));
            Assert.True(passThrough);
        }

        [Fact]
        public void SavedDefaultSettingsAreLoadedIntoANewComponent()
        {
            // The defaults file lives in the real config folder, not under Part.Root. It is
            // deleted in the finally so later new components do not start with "Apt Address".
            string defaults = Path.Combine(new MatchUPSettings().ConfigFilePath, "MatchUP.SSIS.DefaultSettings.Config");
            try
            {
                Part.Drive(Part.OpenForm<MatchUPForm>, () => Host.Edit(Part.New(Part.Csv("source", People))), form =>
                {
                    if (!Part.Field<TabPage>(form, "tpFieldMapping").Enabled) return false;
                    Part.Field<ComboBox>(form, "cbMatchcode").Text = "Apt Address";
                    Part.Call(form, "cmdSaveAsDefault_Click", null, EventArgs.Empty);
                    return true;
                });
                string matchcode = null;
                // A second package and form, so the matchcode text here can only come from the
                // saved defaults.
                Part.Drive(Part.OpenForm<MatchUPForm>, () => Host.Edit(Part.New(Part.Csv("source", People))), form =>
                {
                    if (!Part.Field<TabPage>(form, "tpFieldMapping").Enabled) return false;
                    matchcode = Part.Field<ComboBox>(form, "cbMatchcode").Text;
                    return true;
                });

                Assert.True(File.Exists(defaults));
                Assert.Equal("Apt Address", matchcode);
            }
            finally
            {
                File.Delete(defaults);
            }
        }

        [Fact]
        public void AdvancedConfigurationRefusesTheKeyAndTestsTheEngine()
        {
            MatchUPSettings settings = Part.Settings();
            AdvancedConfigurationForm advanced = new AdvancedConfigurationForm(ref settings);
            bool testEnabled = true;
            Part.Drive(() => advanced, () => advanced.ShowDialog(), form =>
            {
                // After the key is entered, the version stays NoLicense and the Test button stays
                // disabled, as asserted below.
                Part.Field<TextBox>(form, "edLicense").Text = "TRIAL-KEY-0001";
                Part.Call(form, "edLicense_Leave", null, EventArgs.Empty);
                testEnabled = Part.Field<Button>(form, "cmdTest").Enabled;
                return true;
            });
            string result, build, expiration, date;
            // The engine is verified directly because the Test button cannot be pressed.
            bool verified = settings.VerifyMatchUPObject(out result, out build, out expiration, out date);

            Assert.False(testEnabled);
            Assert.Equal(MatchUPSettings.eMatchUPVersion.NoLicense, settings.MatchUPVersion);
            Assert.True(verified, result);
            Assert.Equal("2700", build);
            Assert.Equal("2026-01-01", date);
        }

        [Fact]
        public void NewColumnNamedLikeAGuidOrTextInputIsSaved()
        {
            HostPackage package = Part.New(Part.Csv("source", "Id,Notes", "1,x"));
            Microsoft.SqlServer.Dts.StandIn.DtsInput input = (Microsoft.SqlServer.Dts.StandIn.DtsInput)package.MetaData.InputCollection[0];
            // The upstream columns are given GUID and NTEXT types. The saved column must still
            // come back as the DT_WSTR passed to the form.
            input.UpstreamColumns[0].SetDataTypeProperties(DataType.DT_GUID, 0, 0, 0, 0);
            input.UpstreamColumns[1].SetDataTypeProperties(DataType.DT_NTEXT, 0, 0, 0, 0);
            foreach (string name in new[] { "Id", "Notes" })
            {
                NewColumnForm form = new NewColumnForm(new List<MatchUPData.Survivorship.Column>(), input.GetVirtualInput().VirtualInputColumnCollection, DataType.DT_WSTR);
                // The form is never shown, so its Load handler is called directly.
                Part.Call(form, "NewColumnForm_Load", null, EventArgs.Empty);
                Part.Field<TextBox>(form, "edName").Text = name;

                Assert.True((bool)Part.Call(form, "SaveChanges"), name);
                Assert.Equal(DataType.DT_WSTR, form.GetColumn().DataType);
            }
        }

        [Fact]
        public void FullEditionFormsOpenBehindTheLicenceCheck()
        {
            HostPackage package = Part.New(Part.Csv("source", People));
            MatchUPData data = Part.Configure(package, "Address, Last Name", new[] { "Zip,Zip9", "Last,LastName", "Street,Address" });
            IDTSVirtualInputColumnCollection100 columns = package.MetaData.InputCollection[0].GetVirtualInput().VirtualInputColumnCollection;
            // Each form is only shown by Drive below. One may close itself with Cancel before it
            // appears, which the assert accepts.
            Form[] forms = {
                new GRMostCompleteForm(data, columns), new GRDataQuality(data, columns),
                new SurvivorshipForm(data.Survivor.Columns[0], true, columns, Part.Settings()),
                new NewColumnForm(data.Survivor.Columns, columns, DataType.DT_WSTR),
                new EvaluateOptForm(new List<string> { "T.F.T.T.T" }) };
            foreach (Form form in forms)
            {
                bool shown = false;
                // The step returns true on the first tick, so a form that does appear is closed at
                // once.
                Part.Drive(() => form, () => form.ShowDialog(), f => shown = true);
                Assert.True(shown || form.DialogResult == DialogResult.Cancel, form.GetType().Name);
            }
        }
    }
}
