using System; using System.Linq; using System.Windows.Forms; using Xunit; using SolmeZo; using ExampleHost; using System.IO;
namespace Tests.QuadeVik004 {
public class TmpHand {
  static object G(object o, string n) { var t=o.GetType(); while(t!=null){ var f=t.GetField(n, System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.Public); if(f!=null) return f.GetValue(o); t=t.BaseType;} return null; }
  static void C(object o, string n, params object[] a) => o.GetType().GetMethod(n, System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance).Invoke(o, a);
  static void Log(string s) { Console.WriteLine("HAND: " + s); }
  static string Texts(Control c) => string.Join(" | ", c.Controls.Cast<Control>().SelectMany(x => new[]{x}.Concat(x.Controls.Cast<Control>())).Where(x => (x is Label || x is TextBox) && !string.IsNullOrEmpty(x.Text)).Select(x => x.Name + "=" + x.Text.Replace("\n"," ")));
  [Fact] public void Hand() {
    string csv = Path.GetTempFileName()+".csv"; File.WriteAllText(csv, "FirstName,LastName\njohn,smith\n");
    var package = Host.New(Path.Combine(Path.GetDirectoryName(typeof(Cleanser).Assembly.Location), "ixdaLinComponent.dll"), csv);
    bool done=false;
    var t = typeof(CleanserTests).GetMethod("WithForms", System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Static).MakeGenericMethod(typeof(bool));
    t.Invoke(null, new object[]{ (Func<bool>)(() => Host.Edit(package)), (Action<Form>)(form => {
       string n = form.GetType().Name;
       if (form is CleanserForm) { if (done) return; done = true;
         var fields = (DataGridView)G(form, "dgCleanseFields");
         fields.CurrentCell = fields[0, 0];
         C(form, "dgCleanseFields_CellMouseClick", fields, new DataGridViewCellMouseEventArgs(0, 0, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
         ((Button)G(form, "bnAdd")).PerformClick();
         var ops=(DataGridView)G(form,"dgFieldOperation"); ops[1,0].Value="Expression"; C(form,"GetFieldOperations"); C(form,"UpdateOperationDetails", false);
         var ed=(TextBox)G(form,"edExpressionStr"); ed.Text="UPPER(FirstName"; Log("leave expression box with UPPER(FirstName");
         C(form,"edExpressionStr_Leave", ed, EventArgs.Empty);
         Log("warning: " + ((ErrorProvider)G(form,"warningProvider")).GetError(ed));
         Log("expression builder"); C(form,"bnExpPreBuilt_Click", null, EventArgs.Empty);
         string lr = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Norvira DATA", "Lookup & Replace", "Cleanser.LookupReplace.SSIS.Config");
         Log("lookup-replace file exists: " + File.Exists(lr) + (File.Exists(lr) ? " " + File.ReadAllText(lr).Length + " bytes" : ""));
         ((Button)G(form, "bnAdd")).PerformClick();
         ops[1,1].Value="Regular Expression Search Replace"; C(form,"GetFieldOperations"); C(form,"UpdateOperationDetails", false);
         var rx=(TextBox)G(form,"edRegexSearch"); rx.Text="([a-z"; Log("leave regex box with ([a-z"); C(form,"edRegexSearch_Leave", rx, EventArgs.Empty);
         Log("warning: " + ((ErrorProvider)G(form,"warningProvider")).GetError(rx));
         Log("regex builder"); C(form,"bnRegexPreBuild_Click", null, EventArgs.Empty);
         Log("move up on row 0"); ops.CurrentCell = ops[0,0]; G(form,"selectedOper"); form.GetType().GetField("selectedOper", System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance).SetValue(form, 0);
         C(form,"MoveRowUpOrDown", G(form,"bnUp"), EventArgs.Empty); Log("ops after up: " + ops[1,0].Value + ", " + ops[1,1].Value);
         Log("save as default"); C(form,"cmdSaveAsDefault_Click", null, EventArgs.Empty);
         string def = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Norvira DATA", "Cleanser", "Cleanser.SSIS.DefaultSettings.Config");
         Log("default file: " + File.ReadAllText(def).Length + " bytes, FirstName=" + File.ReadAllText(def).Contains("<FirstName>"));
         Log("restore package settings"); C(form,"mmRestorePkgSettings_Click", null, EventArgs.Empty); Log("ops rows after restore: " + ops.RowCount);
         Log("save DSN"); C(form,"cmdSaveDSN_Click", null, EventArgs.Empty);
         Log("advanced"); C(form,"cmdAdvanced_Click", G(form,"mmAdvancedConfiguration"), EventArgs.Empty);
         Log("about"); C(form,"mmHelpAbout_Click", null, EventArgs.Empty);
         form.DialogResult = DialogResult.Cancel;
       } else if (n == "AdvancedConfigurationForm") {
         Log(n + ": " + Texts(form));
         ((TextBox)G(form,"edLicense")).Text = "SOMEKEY-1234";
         C(form,"cmdTest_Click", null, EventArgs.Empty);
         Log(n + " after Test: status=" + ((Label)G(form,"stStatusMsg")).Text + " customer=" + ((TextBox)G(form,"edCustomerId")).Text);
         form.DialogResult = DialogResult.Cancel;
       } else {
         Log(n + " '" + form.Text + "': " + Texts(form));
         form.DialogResult = n.Contains("MessageBox") && form.Text.Contains("Expression") ? DialogResult.No : n.Contains("Builder") ? DialogResult.OK : DialogResult.Cancel;
       } }) });
  }
}}
