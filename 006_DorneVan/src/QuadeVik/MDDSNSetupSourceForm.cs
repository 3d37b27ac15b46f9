/*
 * Dialog for choosing an OLE DB connection from the package's connection managers, a table in it
 * and a setup name stored in that table. Picking a connection opens it and lists its tables; when
 * login fails it asks for a user name and password and keeps them in fields that
 * GetConnectionString appends. Picking a table checks its structure and lists its distinct
 * SETUPNAME values. When new tables are allowed, names can be typed and a button creates the
 * table. The OK handler validates the choices before setting DialogResult, after which callers
 * read GetConnectionString, GetTable and GetSetupName.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

namespace QuadeVik
{
    public class MDDSNSetupSourceForm : MDSSISForm
    {
        private System.ComponentModel.IContainer components = null;
        private Label stConnection;
        private ComboBox cbConnection;
        private ComboBox cbTable;
        private Label stTable;
        private Button cmdOk;
        private Button cmdCancel;
        private ComboBox cbSetupName;
        private Label stSetupName;
        private Button bnCreateTable;

        /// <summary>
        /// Combo items are added in this collection's order, so cbConnection.SelectedIndex indexes
        /// straight into it.
        /// </summary>
        private Connections Connections;
        private bool AllowNewTable;

        /// <summary>
        /// Credentials entered after a login failure; a non-empty User makes GetConnectionString
        /// append both.
        /// </summary>
        string User = "";
        string Password = "";

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: texts and positions come from the localized resources, and the
        /// connection, table, OK, Cancel and create handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            MDForm.SingleAssemblyComponentResourceManager resources = new MDForm.SingleAssemblyComponentResourceManager(this.GetType());
            this.stConnection = new Label();
            this.cbConnection = new ComboBox();
            this.cbTable = new ComboBox();
            this.stTable = new Label();
            this.cmdOk = new Button();
            this.cmdCancel = new Button();
            this.cbSetupName = new ComboBox();
            this.stSetupName = new Label();
            this.bnCreateTable = new Button();
            this.SuspendLayout();
            // 
            // stConnection
            // 
            resources.ApplyResources(this.stConnection, "stConnection");
            this.stConnection.BackColor = System.Drawing.Color.Transparent;
            this.stConnection.Name = "stConnection";
            // 
            // cbConnection
            // 
            resources.ApplyResources(this.cbConnection, "cbConnection");
            this.cbConnection.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbConnection.FormattingEnabled = true;
            this.cbConnection.Name = "cbConnection";
            this.cbConnection.SelectedIndexChanged += new EventHandler(this.cbConnection_SelectedIndexChanged);
            // 
            // cbTable
            // 
            resources.ApplyResources(this.cbTable, "cbTable");
            this.cbTable.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTable.FormattingEnabled = true;
            this.cbTable.Name = "cbTable";
            this.cbTable.SelectedIndexChanged += new EventHandler(this.cbTable_SelectedIndexChanged);
            this.cbTable.Leave += new EventHandler(this.cbTable_Leave);
            // 
            // stTable
            // 
            resources.ApplyResources(this.stTable, "stTable");
            this.stTable.BackColor = System.Drawing.Color.Transparent;
            this.stTable.Name = "stTable";
            // 
            // cmdOk
            // 
            resources.ApplyResources(this.cmdOk, "cmdOk");
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            resources.ApplyResources(this.cmdCancel, "cmdCancel");
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            // 
            // cbSetupName
            // 
            resources.ApplyResources(this.cbSetupName, "cbSetupName");
            this.cbSetupName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSetupName.FormattingEnabled = true;
            this.cbSetupName.Name = "cbSetupName";
            // 
            // stSetupName
            // 
            resources.ApplyResources(this.stSetupName, "stSetupName");
            this.stSetupName.BackColor = System.Drawing.Color.Transparent;
            this.stSetupName.Name = "stSetupName";
            // 
            // bnCreateTable
            // 
            resources.ApplyResources(this.bnCreateTable, "bnCreateTable");
            this.bnCreateTable.Name = "bnCreateTable";
            this.bnCreateTable.UseVisualStyleBackColor = true;
            this.bnCreateTable.Click += new EventHandler(this.bnCreateTable_Click);
            // 
            // MDDSNSetupSourceForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.bnCreateTable);
            this.Controls.Add(this.cbSetupName);
            this.Controls.Add(this.stSetupName);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cbTable);
            this.Controls.Add(this.stTable);
            this.Controls.Add(this.cbConnection);
            this.Controls.Add(this.stConnection);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MDDSNSetupSourceForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        public MDDSNSetupSourceForm(Connections connections_, string connection_, string table_, bool allowNewTable_)
        {
            Connections = connections_;
            AllowNewTable = allowNewTable_;

            InitializeLocalizedResources(MDForm.QuadeVikResourceAssembly);
            InitializeComponent();

            // Editable combos let the user type a table or setup name that is not in the lists,
            // which the create button and the OK checks then handle.
            if (AllowNewTable)
            {
                cbTable.DropDownStyle = ComboBoxStyle.DropDown;
                cbSetupName.DropDownStyle = ComboBoxStyle.DropDown;
                bnCreateTable.Enabled = true;
            }

            // Fill the Connections Combobox
            foreach (ConnectionManager Connection in Connections)
            {
                // Names are trimmed, so the connection text passed in must match the trimmed name
                // to select an item.
                cbConnection.Items.Add(Connection.Name.Trim());
            }

            // The direct call with a null sender loads the table list for whichever connection the
            // text selected, without clearing credentials; with no match the list stays empty.
            cbConnection.Text = connection_;
            cbConnection_SelectedIndexChanged(null, null);

            // Set after the table list is loaded so the text can match a listed table.
            cbTable.Text = table_;
        }

        public string GetConnectionString()
        {
            // With credentials, e.g. "Provider=P;Data Source=D" becomes "Provider=P;Data
            // Source=D;User Id=u;Password=p".
            if (User != "")
            {
                return string.Format(
                    "{0};User Id={1};Password={2}",
                    Connections[cbConnection.SelectedIndex].ConnectionString,
                    User,
                    Password);
            }
            else
            {
                // No connection selected yields an empty string, which bnCreateTable_Click treats
                // as a missing connection.
                if (cbConnection.SelectedIndex < 0)
                {
                    return "";
                }

                return Connections[cbConnection.SelectedIndex].ConnectionString;
            }
        }

        public string GetTable()
        {
            return cbTable.Text;
        }

        public string GetSetupName()
        {
            return cbSetupName.Text;
        }

        /// <summary>
        /// Exact, case-sensitive match against the table names loaded into the combo, not a
        /// database query.
        /// </summary>
        bool TableExists(string table_)
        {
            for (int TableCounter = 0; TableCounter < cbTable.Items.Count; TableCounter++)
            {
                if (table_ == cbTable.Items[TableCounter].ToString())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same exact match as TableExists, against the loaded setup names.
        /// </summary>
        bool SetupExists(string setup_)
        {
            for (int TableCounter = 0; TableCounter < cbSetupName.Items.Count; TableCounter++)
            {
                if (setup_ == cbSetupName.Items[TableCounter].ToString())
                {
                    return true;
                }
            }

            return false;
        }

        private void cbConnection_SelectedIndexChanged(object sender_, EventArgs e_)
        {
            // Cleared first so a failed load leaves no stale tables from the previous connection.
            cbTable.Items.Clear();

            // Credentials belong to the connection they were entered for; a refresh of the same
            // connection (called with no sender) keeps them.
            if (sender_ != null)
            {
                User = "";
                Password = "";
            }

            if (cbConnection.SelectedIndex >= 0)
            {
                // Retries only after a login prompt is accepted; success, a cancelled prompt and
                // every other error all break out.
                while (true)
                {
                    try
                    {
                        // Rebuilt each pass so credentials entered on the previous pass are used.
                        OleDbConnection Connection = new OleDbConnection(GetConnectionString());
                        Connection.Open();

                        // Restrictions are catalog, schema, table name and table type, so only
                        // objects of type TABLE are listed.
                        DataTable Tables = Connection.GetOleDbSchemaTable(
                            OleDbSchemaGuid.Tables,
                            new object[] { null, null, null, "TABLE" });

                        foreach (DataRow Table in Tables.Rows)
                        {
                            cbTable.Items.Add(Table["TABLE_NAME"].ToString().Trim());
                        }

                        Connection.Close();
                    }
                    catch (OleDbException Exc)
                    {
                        // Is this a login error?
                        if (Exc.ErrorCode == unchecked((int)0x80040E4D))
                        {
                            MDDSNUserForm UserForm = new MDDSNUserForm();
                            UserForm.SetMessage(Exc.Message);
                            // OK stores the credentials and the continue below retries; Cancel
                            // gives up with an empty table list.
                            if (UserForm.ShowDialog() == DialogResult.OK)
                            {
                                User = UserForm.GetUserName();
                                Password = UserForm.GetPassword();
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            // Any other OLE DB error is shown once and ends the loop without
                            // retrying.
                            MDMessageBox.Show(string.Format(GetLocalizedString("dsnSetup1"), Exc.Message),
                                GetLocalizedString("dsnSetup1t"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                        }
                        continue;
                    }
                    catch (Exception Exc)
                    {
                        MDMessageBox.Show(string.Format(GetLocalizedString("dsnSetup1"), Exc.Message),
                            GetLocalizedString("dsnSetup1t"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    }
                    break;
                }
            }
        }

        private void cbTable_Leave(object sender_, EventArgs e_)
        {
            // Covers a name typed rather than picked, where SelectedIndex stays below zero but the
            // text matches a listed table.
            if (AllowNewTable
            && cbTable.SelectedIndex < 0
            && TableExists(cbTable.Text))
            {
                cbTable_SelectedIndexChanged(null, null);
            }
        }

        private void cbTable_SelectedIndexChanged(object sender_, EventArgs e_)
        {
            // Cleared before loading so an invalid table or a failed query shows no setups from
            // the previous table.
            cbSetupName.Items.Clear();

            if (cbTable.Text != "")
            {
                try
                {
                    OleDbConnection Connection = new OleDbConnection(GetConnectionString());
                    Connection.Open();

                    // Check the Table Structure
                    if (!MDSSISDataStore.TableStructureValid(Connection, cbTable.Text))
                    {
                        Connection.Close();
                        MDMessageBox.Show(string.Format(GetLocalizedString("dsnSetup2"), cbTable.Text),
                            GetLocalizedString("dsnSetup2t"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    // The name is quoted as an identifier with embedded quotes doubled, e.g.
                    // my"tab becomes "my""tab".
                    OleDbCommand Query = new OleDbCommand(
                        string.Format(
                            "SELECT DISTINCT SETUPNAME FROM \"{0}\"",
                            cbTable.Text.Replace("\"", "\"\"")),
                        Connection);
                    OleDbDataReader Reader = Query.ExecuteReader();

                    while (Reader.Read())
                    {
                        cbSetupName.Items.Add(Reader.GetString(0).Trim());
                    }

                    Reader.Close();
                    Connection.Close();
                }
                catch (Exception Exc)
                {
                    // Any failure is reported with the table name; setups read before the failure
                    // stay in the list.
                    MDMessageBox.Show(string.Format(GetLocalizedString("dsnSetup3"), cbTable.Text, Exc.Message),
                        GetLocalizedString("dsnSetup3t"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void bnCreateTable_Click(object sender, EventArgs e)
        {
            // Checks run in order: a connection is selected, a name is entered, the name is not
            // already a listed table, and the user confirms.
            if (GetConnectionString() == "")
            {
                MDMessageBox.Show(GetLocalizedString("dsnSetup4"),
                    GetLocalizedString("dsnSetup4t"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (cbTable.Text == "")
            {
                MDMessageBox.Show(GetLocalizedString("dsnSetup5"),
                    GetLocalizedString("dsnSetup5t"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (TableExists(cbTable.Text))
            {
                MDMessageBox.Show(string.Format(GetLocalizedString("dsnSetup6"), cbTable.Text),
                    GetLocalizedString("dsnSetup6t"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (MDMessageBox.Show(string.Format(GetLocalizedString("dsnSetup7"), cbTable.Text),
                GetLocalizedString("dsnSetup7t"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                OleDbConnection Connection;
                // A false result is reported as a failure below; exceptions go to the catch.
                if (MDSSISDataStore.CreateDSNSource(
                    GetConnectionString(),
                    cbTable.Text,
                    "",
                    out Connection))
                {
                    // After success the table list is reloaded with a null sender, keeping
                    // credentials, so the new table appears; its setup list starts empty.
                    MDMessageBox.Show(string.Format(GetLocalizedString("dsnSetup8"), cbTable.Text),
                        GetLocalizedString("dsnSetup8t"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    // Refresh the Table Combobox
                    cbConnection_SelectedIndexChanged(null, null);

                    // Clear the Setup List
                    cbSetupName.Items.Clear();
                }
                else
                {
                    MDMessageBox.Show(string.Format(GetLocalizedString("dsnSetup9"), cbTable.Text),
                        GetLocalizedString("dsnSetup9t"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception Exc)
            {
                MDMessageBox.Show(string.Format(GetLocalizedString("dsnSetup10"), Exc.Message),
                    GetLocalizedString("dsnSetup10t"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void cmdOk_Click(object sender_, EventArgs e_)
        {
            bool TableFound = false;
            bool TableValid = false;
            bool SetupFound = false;

            if (cbConnection.SelectedIndex < 0)
            {
                MDMessageBox.Show(GetLocalizedString("dsnSetup11"),
                    GetLocalizedString("dsnSetup11t"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The database probe swallows every exception, leaving all three flags false, so an
            // unreachable database is handled below like a missing table.
            try
            {
                OleDbConnection Connection = new OleDbConnection(GetConnectionString());
                Connection.Open();
                if (cbTable.Text != "")
                {
                    TableFound = MDSSISDataStore.TableExists(Connection, cbTable.Text);
                }
                // Each flag is checked only when the previous one holds: structure only for a
                // found table, setup only in a valid table.
                if (TableFound)
                {
                    TableValid = MDSSISDataStore.TableStructureValid(Connection, cbTable.Text);
                }
                if (TableFound && TableValid)
                {
                    SetupFound = MDSSISDataStore.SetupExists(Connection, cbTable.Text, cbSetupName.Text);
                }
                Connection.Close();
            }
            catch
            {
            }

            // Typed names are allowed here: a missing table needs the same confirmation the create
            // button asks for, an existing table must have a valid structure, and a setup name is
            // required.
            if (AllowNewTable)
            {
                if (cbTable.Text == "")
                {
                    MDMessageBox.Show(GetLocalizedString("dsnSetup5"),
                        GetLocalizedString("dsnSetup5t"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                if (!TableFound)
                {
                    if (MDMessageBox.Show(string.Format(GetLocalizedString("dsnSetup7"), cbTable.Text),
                        GetLocalizedString("dsnSetup7t"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }
                }
                else
                {
                    if (!TableValid)
                    {
                        MDMessageBox.Show(string.Format(GetLocalizedString("dsnSetup12"), cbTable.Text),
                            GetLocalizedString("dsnSetup12t"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }

                if (cbSetupName.Text == "")
                {
                    MDMessageBox.Show(GetLocalizedString("dsnSetup13"),
                        GetLocalizedString("dsnSetup13t"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // An existing setup needs confirmation with dsnSetup14 and a new setup in an
                // existing table with dsnSetup15; a new table needs no further prompt, since the
                // short-circuit skips the second dialog when TableFound is false.
                if (TableFound
                && SetupFound == true)
                {
                    if (MDMessageBox.Show(string.Format(GetLocalizedString("dsnSetup14"), cbSetupName.Text),
                        GetLocalizedString("dsnSetup14t"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }
                }
                else if (TableFound
                && MDMessageBox.Show(string.Format(GetLocalizedString("dsnSetup15"), cbSetupName.Text),
                    GetLocalizedString("dsnSetup15t"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }
            else
            {
                // Without new tables, both a table and a setup must be selected from the lists.
                if (cbTable.SelectedIndex < 0)
                {
                    MDMessageBox.Show(GetLocalizedString("dsnSetup5"),
                        GetLocalizedString("dsnSetup5t"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                if (cbSetupName.SelectedIndex < 0)
                {
                    MDMessageBox.Show(GetLocalizedString("dsnSetup13"),
                        GetLocalizedString("dsnSetup13t"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            // Setting DialogResult closes a form shown with ShowDialog and returns this value to
            // the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void cmdCancel_Click(object sender_, EventArgs e_)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
