using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExampleHost;
using QuadeVik;
using Xunit;
using ZensaNo;

namespace Tests.ZensaNo
{
    public class EditorTests
    {
        [Fact]
        public void MatchcodeEditorEditsACopyAndOkCopiesItBack()
        {
            // The test edits the shared copy of the matchcode file under DataPath, so the finally
            // puts its text back for the other tests that read it.
            string mainFile = Path.Combine(Part.DataPath, "mdMatchUp.mc");
            string original = File.ReadAllText(mainFile);
            MatchcodeEditorForm editor = new MatchcodeEditorForm(Part.Settings(), "Address, Last Name");
            int matchcodes = 0, rows = 0;
            try
            {
                // Without a licence the editor is read-only and has no OK button; the test presses
                // OK behind that.
                Part.Drive(() => editor, () => editor.ShowDialog(), form =>
                {
                    matchcodes = Part.Field<ComboBox>(form, "cbMatchcode").Items.Count;
                    rows = Part.Field<DataGridView>(form, "dgMatchcode").Rows.Count;
                    // The file is checked before OK, so the later read proves that OK wrote the
                    // description back and the Leave handler did not.
                    Assert.DoesNotContain("Description=Only the street", File.ReadAllText(mainFile));
                    Part.Field<TextBox>(form, "edMCDesc").Text = "Only the street";
                    Part.Call(form, "edMCDesc_Leave", null, EventArgs.Empty);
                    Part.Call(form, "cmdOk_Click", null, EventArgs.Empty);
                    return true;
                });

                Assert.Equal(9, matchcodes);
                Assert.Equal(5, rows);
                Assert.Equal(DialogResult.OK, editor.DialogResult);
                Assert.False(editor.HasMatchcodeChanged());
                // A fresh engine object reads the files from disk again, so the description it
                // finds is the one OK saved.
                mdMatchcode matchcode = new mdMatchcode();
                matchcode.SetPathToMatchUpFiles(Part.DataPath);
                Assert.Equal(mdMatchcode.ProgramStatus.Success, matchcode.InitializeDataFiles());
                Assert.Equal(1, matchcode.FindMatchcode("Address, Last Name"));
                Assert.Equal("Only the street", matchcode.GetDescription());
            }
            finally
            {
                File.WriteAllText(mainFile, original);
            }
        }
    }
}
