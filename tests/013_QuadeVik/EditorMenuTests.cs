using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ExampleHost;
using IxsaTec;
using Xunit;
using static Tests.QuadeVik013.BusinessCoderFixture;

namespace Tests.QuadeVik013
{
    // The editor's menus: output filters, settings files, the lat/long type menu and About.
    [Collection("QuadeVik013")]
    public class EditorMenuTests
    {
        readonly BusinessCoderFixture fx;

        public EditorMenuTests(BusinessCoderFixture fixture)
        {
            fx = fixture;
            fx.WriteSettings();
        }

        // Opens the editor on the package, runs drive on it inside its modal loop (other dialogs go
        // to onDialog, which returns the result to close them with) and cancels it.
        static void Drive(HostPackage package, Action<Form> drive, Func<Form, DialogResult> onDialog)
        {
            bool done = false;
            using (WhileModal(f =>
            {
                if (f.GetType().Name != "BusinessCoderForm")
                {
                    f.DialogResult = onDialog(f);
                    return true;
                }
                if (done)
                    return false;
                done = true;
                f.BeginInvoke(new Action(() =>
                {
                    try { drive(f); }
                    finally { f.DialogResult = DialogResult.Cancel; }
                }));
                return true;
            }))
            {
                Assert.False(Host.Edit(package));
            }
        }

        // Opens the context menu on the control and tells whether the item is enabled there.
        static bool Offered(Form f, string menu, string item, Control source)
        {
            ContextMenuStrip strip = (ContextMenuStrip)Field(f, menu);
            // as a right click on the control does (Mono's Show leaves SourceControl unset)
            typeof(ContextMenuStrip).GetMethod("SetSourceControl", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(strip, new object[] { source });
            strip.Show(source, Point.Empty);
            ToolStripMenuItem entry = (ToolStripMenuItem)Field(f, item);
            bool enabled = entry.Enabled;
            strip.Close();
            return enabled;
        }

        static void Click(Form f, string menu, string item, Control source)
        {
            Assert.True(Offered(f, menu, item, source), item + " is enabled");
            Call(f, item + "_Click", Field(f, item), EventArgs.Empty);
        }

        [Fact]
        public void OutputFilter_SaveAsPreBuiltThenDeleteIt()
        {
            bool saved = false, deleted = false, deleteOfferedOnCustom = true;
            Drive(Host.Load(fx.Save(fx.Configured)), f =>
            {
                ComboBox preBuilt = (ComboBox)Field(f, "cbOFPreBuilt2");
                TextBox custom = (TextBox)Field(f, "edOFCustom2");
                preBuilt.SelectedIndex = preBuilt.Items.Count - 1;
                custom.Text = "[AS02] OR [AS12]";
                deleteOfferedOnCustom = Offered(f, "msOFPreBuilt", "mmOFPreBuiltDelete", preBuilt);
                Click(f, "msOFCustom", "mmOFCustomSaveAs", custom);
                saved = preBuilt.Text == "Small" && preBuilt.SelectedIndex == 1 && !custom.Enabled;
                Click(f, "msOFPreBuilt", "mmOFPreBuiltDelete", preBuilt);
                deleted = !preBuilt.Items.Contains("Small");
            }, d =>
            {
                if (d is QuadeVik.MDFilterNameForm)
                    ((TextBox)Field(d, "edFilterName")).Text = "Small";
                return d is QuadeVik.MDMessageBox ? DialogResult.Yes : DialogResult.OK;
            });
            Assert.False(deleteOfferedOnCustom);
            Assert.True(saved);
            Assert.True(deleted);
        }

        [Fact]
        public void SaveAsDefault_IsWhatANewComponentsEditorStartsFromAndReopensFromTheRecentList()
        {
            string before = File.ReadAllText(SettingsFile);
            Drive(Host.Load(fx.Save(fx.Configured)), f =>
            {
                Call(f, "mmLLFTDT_R8_Click", null, EventArgs.Empty);
                Assert.True(((ToolStripMenuItem)Field(f, "mmLLFTDT_R8")).Checked);
                Assert.False(((ToolStripMenuItem)Field(f, "mmLLFTDT_WSTR")).Checked);
                Call(f, "cmdSaveAsDefault_Click", null, EventArgs.Empty);
            }, d => DialogResult.OK);
            // the settings file is left as it was; the default file holds the configuration
            Assert.Equal(before, File.ReadAllText(SettingsFile));
            Assert.True(File.Exists(DefaultFile));

            string company = null, reopened = null;
            bool r8 = false;
            Drive(Host.New(typeof(BusinessCoder).Assembly.Location, fx.InputCsv), f =>
            {
                ComboBox combo = (ComboBox)Field(f, "cbCompanyName");
                company = combo.Text;
                r8 = ((ToolStripMenuItem)Field(f, "mmLLFTDT_R8")).Checked;
                // the same file opened again from the recent list
                combo.Text = "[None]";
                ((BusinessCoderSettings)Field(f, "settings")).AddCfgFile(DefaultFile);
                Call(f, "UpdateRecentlyUsedMenus");
                Call(f, "mmRecentCfg_Click", ((ToolStripMenuItem)Field(f, "mmRecentCfg")).DropDownItems[0], EventArgs.Empty);
                reopened = combo.Text;
            }, d => DialogResult.OK);
            File.Delete(DefaultFile);
            Assert.Equal("Company", company);
            Assert.True(r8);
            Assert.Equal("Company", reopened);
        }

        [Fact]
        public void SaveConfiguration_ThenOpenConfiguration_WritesTheFileAndReadsItBackIntoTheControls()
        {
            string file = Path.Combine(fx.Dir, "setup.cfg"), reopened = null;
            List<string> said = new List<string>();
            Drive(Host.Load(fx.Save(fx.Configured)), f =>
            {
                ComboBox combo = (ComboBox)Field(f, "cbCompanyName");
                Call(f, "cmdSaveCfg_Click", null, EventArgs.Empty);
                combo.Text = "[None]";
                Call(f, "cmdOpenCfg_Click", null, EventArgs.Empty);
                reopened = combo.Text;
            }, d =>
            {
                if (!Tests.Common.FileDialogs.PickFile(d, file))
                    said.Add(d.Text + ": " + ((Label)Field(d, "stMessage")).Text);
                return DialogResult.OK;
            });
            Assert.True(File.Exists(file));
            Assert.Equal("Company", reopened);
            Assert.Equal(new[] { "Save Configuration: Configuration saved to \"" + file + "\".", "Open Configuration: Configuration loaded from \"" + file + "\"." }, said);
        }

        // The package passes Id through; the opened configuration file passes nothing through.
        [Fact]
        public void OpenConfiguration_UnchecksThePassThroughColumnsItLacks()
        {
            HostPackage package = Host.Load(fx.Save(fx.Configured));
            string file = Path.Combine(fx.Dir, "nopass.cfg");
            BusinessCoderData stored = new BusinessCoderData();
            stored.LoadFromMetaData(package.MetaData, null);
            stored.passThru.ClearPassThroughFields();
            Assert.True(stored.SaveToXml(file));
            bool done = false, loaded = false;
            using (WhileModal(f =>
            {
                if (f.GetType().Name != "BusinessCoderForm")
                {
                    f.DialogResult = DialogResult.OK;
                    return true;
                }
                if (done)
                    return false;
                done = true;
                // as cmdOpenCfg_Click does
                loaded = ((BusinessCoderData)Field(f, "data")).LoadFromXml(file);
                Call(f, "SetControlData");
                f.BeginInvoke(new Action(() => SaveBehindTheCheck(f)));
                return true;
            }))
            {
                Assert.True(Host.Edit(package));
            }
            BusinessCoderData saved = new BusinessCoderData();
            saved.LoadFromMetaData(package.MetaData, null);
            Assert.True(loaded);
            Assert.False(saved.passThru.IsPassThroughField("Id"));
        }

        [Fact]
        public void About_ShowsTheLicenceAndNoCustomerIdWithoutOne()
        {
            BusinessCoderSettings settings = new BusinessCoderSettings();
            settings.Load(null);
            using (AboutForm about = new AboutForm(settings))
            {
                Assert.Contains("TEST-LICENSE", ((Label)Field(about, "stLicense")).Text);
                Assert.Contains("Not specified", ((Label)Field(about, "stCustomerId")).Text);
            }
        }
    }
}
