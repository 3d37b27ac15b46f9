using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExampleHost;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using QuadeVik;
using Xunit;
using ZensaNo;

namespace Tests.ZensaNo
{
    public class EditTests
    {
        static string Property(HostPackage package_, string name_)
        {
            IDTSCustomProperty100 property = package_.MetaData.CustomPropertyCollection.Cast<IDTSCustomProperty100>().FirstOrDefault(p => p.Name == name_);
            return property == null ? null : property.Value.ToString();
        }

        [Fact]
        public void EditSuggestsMappingsAndSavesOnOk()
        {
            HostPackage package = Part.New(Part.Csv("source", "First,Last,Street,Zip", "John,Smith,12 Main St,55101"), Part.Csv("lookup", "Last,Street,Zip"));
            bool saved = false;
            System.Drawing.Size size = System.Drawing.Size.Empty;
            // The OK button stays disabled without a licence; the test clicks behind that check.
            Part.Drive(Part.OpenForm<MatchUPForm>, () => saved = Host.Edit(package), form =>
            {
                if (!Part.Field<TabPage>(form, "tpFieldMapping").Enabled) return false;
                size = form.ClientSize;
                Part.Field<ComboBox>(form, "cbMatchcode").Text = "Address, Last Name";
                Part.Call(form, "cmdOk_Click", null, EventArgs.Empty);
                return true;
            });

            Assert.True(saved);
            // The editor opens at its designed 783x572 client size at least (the font may scale it up).
            Assert.True(size.Width >= 783 && size.Height >= 572, size.ToString());
            Assert.Equal("LicenseModeForm", Part.Closed[0]);
            Assert.Equal("Address, Last Name", Property(package, "MatchcodeName"));
            Assert.Equal(new[] { "Zip,Zip9", "Last,LastName", "Street,Address" }, new[] { Property(package, "SourceMapping0"), Property(package, "SourceMapping1"), Property(package, "SourceMapping2") });
        }

        /// <summary>The package passes the lookup's Id through; the opened .cfg file passes nothing through.</summary>
        [Fact]
        public void OpeningACfgFileUnchecksTheLookupPassThroughColumnsItLacks()
        {
            HostPackage package = Part.New(Part.Csv("source", "Last,Street,Zip", "Smith,12 Main St,55101"), Part.Csv("lookup", "Id,Last,Street,Zip"));
            string[] mappings = { "Zip,Zip9", "Last,LastName", "Street,Address" };
            MatchUPData stored = Part.Configure(package, "Address, Last Name", mappings, mappings, d => d.LookupPassThru.AddPassThroughField("Id"));
            stored.LookupPassThru.ClearPassThroughFields();
            string cfg = Path.Combine(Part.Root, Guid.NewGuid().ToString("N") + ".cfg");
            Assert.True(stored.SaveToXml(cfg));
            bool saved = false, loaded = false;
            Part.Drive(Part.OpenForm<MatchUPForm>, () => saved = Host.Edit(package), form =>
            {
                if (!Part.Field<TabPage>(form, "tpFieldMapping").Enabled) return false;
                // as cmdOpenCfg_Click does
                loaded = Part.Field<MatchUPData>(form, "Data").LoadFromXml(cfg);
                Part.Call(form, "SetControlData");
                Part.Call(form, "cmdOk_Click", null, EventArgs.Empty);
                return true;
            });

            MatchUPData data = new MatchUPData();
            data.LoadFromMetaData(package.MetaData);
            Assert.True(saved);
            Assert.True(loaded);
            Assert.False(data.LookupPassThru.IsPassThroughField("Id"));
        }

        [Fact]
        public void ChangingTheMatchcodeKeepsTheMappingsMadeForTheSameItems()
        {
            HostPackage package = Part.New(Part.Csv("source", "First,Last,Surname,Street,Zip", "John,Smith,Smith,12 Main St,55101"));
            string lastName = null, firstName = null;
            Part.Drive(Part.OpenForm<MatchUPForm>, () => Host.Edit(package), form =>
            {
                if (!Part.Field<TabPage>(form, "tpFieldMapping").Enabled) return false;
                ComboBox matchcode = Part.Field<ComboBox>(form, "cbMatchcode");
                DataGridView grid = Part.Field<DataGridView>(form, "dgSourceMapping");
                matchcode.Text = "Address, Last Name";
                grid.Rows[1].Cells[1].Value = "Surname";
                matchcode.Text = "Address, Last Name, First Name";
                lastName = grid.Rows[1].Cells[1].Value.ToString();
                firstName = grid.Rows[2].Cells[1].Value.ToString();
                return true;
            });

            Assert.Equal("Surname", lastName);
            Assert.Equal("First", firstName);
        }

        [Fact]
        public void EditingTheItemsOfTheSelectedMatchcodeRebuildsItsMappings()
        {
            string mainFile = Path.Combine(Part.DataPath, "mdMatchUp.mc");
            string original = File.ReadAllText(mainFile);
            HostPackage package = Part.New(Part.Csv("source", "First,Last,Surname,Street,Zip", "John,Smith,Smith,12 Main St,55101"));
            MatchUPData data = null;
            try
            {
                // The matchcode editor is read-only without a licence: the test adds a First Name
                // component and presses its OK behind that check.
                Part.Drive(() => (Form)Part.OpenForm<MatchcodeEditorForm>() ?? Part.OpenForm<MatchUPForm>(), () => Host.Edit(package), form =>
                {
                    if (form is MatchcodeEditorForm)
                    {
                        mdMatchcodeComponent firstName = new mdMatchcodeComponent();
                        firstName.SetComponentType(mdMatchcode.MatchcodeComponentType.FirstName);
                        Part.Field<mdMatchcode>(form, "Matchcode").AddMatchcodeItem(firstName);
                        Part.Call(form, "cmdOk_Click", null, EventArgs.Empty);
                        return false;
                    }
                    if (!Part.Field<TabPage>(form, "tpFieldMapping").Enabled || data != null) return data != null;
                    data = Part.Field<MatchUPData>(form, "Data");
                    Part.Field<ComboBox>(form, "cbMatchcode").Text = "Address, Last Name";
                    Part.Field<DataGridView>(form, "dgSourceMapping").Rows[1].Cells[1].Value = "Surname";
                    form.BeginInvoke((Action)(() => Part.Call(form, "mmMatchcodeEditor_Click", null, EventArgs.Empty)));
                    return false;
                });
            }
            finally
            {
                File.WriteAllText(mainFile, original);
            }

            Assert.Equal(new[] { "Zip", "Surname", "Street", "First" }, data.MatchUP.SourceMappings.Select(m => m.InputField));
        }

        [Fact]
        public void AboutShowsFromTheHelpMenu()
        {
            HostPackage package = Part.New(Part.Csv("source", "First,Last", "John,Smith"));
            Part.Drive(Part.OpenForm<MatchUPForm>, () => Host.Edit(package), form =>
            {
                Part.Call(form, "mmHelpAbout_Click", null, EventArgs.Empty);
                return true;
            });

            Assert.Contains("AboutForm", Part.Closed);
        }
    }
}
