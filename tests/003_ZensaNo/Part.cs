using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ExampleHost;
using QuadeVik;
using ZensaNo;

namespace Tests.ZensaNo
{
    /// <summary>
    /// What the tests share: the part's settings file (pointing the data path at a copy of the
    /// shipped matchcode files and the work path at a folder of its own), CSV files, packages
    /// made by the example host and configured through MatchUPData as the editor's OK does.
    /// </summary>
    static class Part
    {
        /// <summary>
        /// CodeBase gives the assembly's original path, and the MatchUP data folder is looked for
        /// next to it.
        /// </summary>
        public static readonly string Bin = Path.GetDirectoryName(new Uri(typeof(MatchUPData).Assembly.CodeBase).LocalPath);
        /// <summary>
        /// A new folder for each test run, so copied files and work files from different runs never
        /// mix.
        /// </summary>
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "Tests.ZensaNo." + Guid.NewGuid().ToString("N"));
        public static readonly string DataPath = Path.Combine(Root, "data");
        public static readonly string WorkPath = Path.Combine(Root, "work");

        /// <summary>
        /// Runs before the first use of Part. It rewrites the settings file that every later
        /// MatchUPSettings.Load reads, so each run points at its own data and work folders.
        /// </summary>
        static Part()
        {
            Directory.CreateDirectory(DataPath);
            Directory.CreateDirectory(WorkPath);
            // The engine's files are copied so a test that edits a matchcode changes only this
            // run's copy.
            foreach (string file in Directory.GetFiles(Path.Combine(Bin, "MatchUP")))
                File.Copy(file, Path.Combine(DataPath, Path.GetFileName(file)));
            MatchUPSettings settings = new MatchUPSettings();
            Directory.CreateDirectory(settings.ConfigFilePath);
            File.WriteAllText(Path.Combine(settings.ConfigFilePath, "MatchUP.SSIS.Config"),
                "<MatchUP><License></License><DataPath>" + DataPath + "</DataPath><WorkPath>" + WorkPath + "</WorkPath>" +
                "<DeleteKeyFile>True</DeleteKeyFile><DeletePassThroughFiles>True</DeletePassThroughFiles></MatchUP>");
        }

        public static MatchUPSettings Settings()
        {
            MatchUPSettings settings = new MatchUPSettings();
            settings.Load();
            return settings;
        }

        public static string Csv(string name, params string[] lines)
        {
            // Each CSV gets its own folder, so two files with the same name in one test do not
            // overwrite each other.
            string dir = Path.Combine(Root, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, name + ".csv");
            File.WriteAllLines(file, lines);
            return file;
        }

        public static HostPackage New(params string[] csvFiles)
        {
            return Host.New(Path.Combine(Bin, "mdMatchUPComponent.dll"), csvFiles);
        }

        /// <summary>
        /// Sets the matchcode and its mappings (one "column=Mapping" per mapping item, "" for an
        /// unmapped one), the four output columns and every source column passed through, then
        /// lets more_ change the rest before SaveToMetaData.
        /// </summary>
        public static MatchUPData Configure(HostPackage package_, string matchcode_, string[] source_, string[] lookup_ = null, Action<MatchUPData> more_ = null)
        {
            MatchUPData data = new MatchUPData();
            data.LoadFromMetaData(package_.MetaData);
            data.MatchUP.MatchcodeName = matchcode_;
            // Cleared first, so mappings loaded from the metadata do not remain beside the new
            // ones.
            data.MatchUP.ClearMappings();
            foreach (string map in source_)
                data.MatchUP.AddSourceMapping(map);
            // A null lookup_ means no lookup mappings.
            foreach (string map in lookup_ ?? new string[0])
                data.MatchUP.AddLookupMapping(map);
            data.MatchUP.OutputFields[0].FieldName = "ResultCodes";
            data.MatchUP.OutputFields[1].FieldName = "DupeGroup";
            data.MatchUP.OutputFields[2].FieldName = "DupeCount";
            data.MatchUP.OutputFields[3].FieldName = "MatchKey";
            foreach (MatchUPData.Survivorship.Column column in data.Survivor.Columns)
                column.Output = true;
            if (more_ != null)
                more_(data);
            data.SaveToMetaData(package_.MetaData);
            return data;
        }

        public static OutputRows Output(List<OutputRows> outputs_, string name_)
        {
            return outputs_.First(o => o.Name == name_);
        }

        /// <summary>The value of column_ in each row, in row order.</summary>
        public static string[] Column(OutputRows output_, string column_)
        {
            // column_ must be one of the output's column names.
            int c = Array.IndexOf(output_.Columns, column_);
            return output_.Rows.Select(r => r[c] == null ? null : r[c].ToString()).ToArray();
        }

        /// <summary>Each row as "Name:DupeCount:ResultCodes", sorted.</summary>
        public static string[] Summary(OutputRows output_, string nameColumn_)
        {
            string[] names = Column(output_, nameColumn_), counts = Column(output_, "DupeCount"), codes = Column(output_, "ResultCodes");
            // Sorted so the comparison does not depend on the order the component writes rows in.
            // An example entry is "John:2:MS02,MS06".
            return Enumerable.Range(0, names.Length).Select(i => names[i] + ":" + counts[i] + ":" + codes[i]).OrderBy(s => s).ToArray();
        }

        public static object Call(object target_, string method_, params object[] args_)
        {
            // Lookup is by name only. An overloaded name throws AmbiguousMatchException, and an
            // unknown one leaves GetMethod returning null.
            return target_.GetType().GetMethod(method_, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target_, args_);
        }

        public static T Field<T>(object target_, string field_)
        {
            // An unknown field name leaves GetField returning null. A field of another type fails
            // the cast.
            return (T)target_.GetType().GetField(field_, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target_);
        }

        /// <summary>
        /// Shows form_ modally; every 200 ms step_ is called with the open forms until it returns
        /// true, and any other modal dialog that comes up is closed.
        /// </summary>
        public static readonly List<string> Closed = new List<string>();

        /// <summary>
        /// Runs open_ (which shows modal forms) while one timer closes with OK, every 200 ms, any
        /// modal form other than main_ (noting its type in Closed), and another, once main_ is
        /// shown, calls step_ until it returns true; then main_ is closed if still open. (Two
        /// timers: Mono does not tick a timer again while its own Tick runs.)
        /// </summary>
        public static void Drive(Func<Form> main_, Action open_, Func<Form, bool> step_)
        {
            // Cleared for each Drive, so assertions count only the dialogs of this call.
            Closed.Clear();
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
            System.Windows.Forms.Timer stepper = new System.Windows.Forms.Timer { Interval = 200 };
            int ticks = 0;
            closer.Tick += (s, e) =>
            {
                // Evaluated again on each tick, because OpenForm returns null until the form is
                // open.
                Form main = main_();
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only other modal, visible forms are closed. Modeless forms and main_ itself
                    // are left alone.
                    if (open != main && open.Modal && open.Visible)
                    {
                        // Message boxes carry their caption so tests can tell them apart.
                        Closed.Add(open.GetType().Name + (open is MDMessageBox ? ":" + open.Text : ""));
                        // Setting DialogResult on a modal form ends its ShowDialog, which returns
                        // OK.
                        open.DialogResult = DialogResult.OK;
                    }
                }
            };
            stepper.Tick += (s, e) =>
            {
                Form main = main_();
                // ticks counts only the ticks while main_ is visible. After 150 of them, about 30
                // s at 200 ms, main_ is closed even if step_ never returned true, so the test ends
                // instead of hanging.
                if (main != null && main.Visible && (step_(main) || ++ticks > 150))
                {
                    stepper.Stop();
                    // step_ may already have closed main_, for example by pressing OK.
                    if (main.Visible) main.Close();
                }
            };
            closer.Start();
            stepper.Start();
            try
            {
                // open_ blocks in the modal message loop, and both timers tick from that loop on
                // this thread.
                open_();
            }
            finally
            {
                // Stopped in the finally so these timers never fire during the next Drive.
                closer.Stop();
                stepper.Stop();
            }
        }

        /// <summary>The open form of type T, or null.</summary>
        public static T OpenForm<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault();
        }
    }
}
