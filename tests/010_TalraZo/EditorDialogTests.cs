using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ExampleHost;
using Xunit;

namespace Tests.TalraZo
{
    // The editor's own dialogs: name options (job 5), advanced configuration (job 6), about (job 7).
    [Collection("TalraZo")]
    public class EditorDialogTests
    {
        readonly GlobalVerifyFixture fx;

        public EditorDialogTests(GlobalVerifyFixture fixture)
        {
            fx = fixture;
        }

        [Theory]
        [InlineData("bnNSOptions_Click", "NameObjectOptionsForm")]
        [InlineData("mmAdvancedConfiguration_Click", "AdvancedConfigurationForm")]
        [InlineData("mmHelpAbout_Click", "AboutForm")]
        public void EditorCommand_OpensItsDialog(string handler, string dialog)
        {
            HostPackage package = Host.New(typeof(global::TalraZo.GlobalVerify).Assembly.Location, fx.InputCsv);
            List<string> seen = new List<string>();
            Form editor = null;
            using (GlobalVerifyTests.WhileModal(f =>
            {
                if (f.GetType().Name == "GlobalVerifyForm")
                {
                    // The editor comes back into view after the dialog closes; the second time it
                    // is seen, it is cancelled.
                    if (editor != null)
                    {
                        // back from the dialog: leave the editor
                        f.DialogResult = DialogResult.Cancel;
                        return true;
                    }
                    editor = f;
                    // Posted, so the handler runs from the editor's own message loop after this
                    // callback returns.
                    f.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            GlobalVerifyTests.Call(f, handler, null, EventArgs.Empty);
                        }
                        catch (Exception e)
                        {
                            // The exception is recorded in seen, so a failing handler shows up in
                            // the assertion instead of escaping the UI loop.
                            seen.Add(e.InnerException.ToString());
                        }
                    }));
                    return true;
                }
                // Every other form is recorded by type name and closed.
                seen.Add(f.GetType().Name);
                f.DialogResult = DialogResult.Cancel;
                return true;
            }))
            {
                // The editor is cancelled, so Edit returns false.
                Assert.False(Host.Edit(package));
            }
            Assert.Contains(dialog, seen);
        }
    }
}
