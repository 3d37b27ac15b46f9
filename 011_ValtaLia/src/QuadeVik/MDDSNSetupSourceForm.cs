/*
 * Implements a Windows Forms dialog where the user picks an SSIS connection manager, a table
 * reached over OLE DB through it, and a setup name stored in that table. Picking a connection
 * lists the database tables, and picking a table checks its structure and lists the distinct
 * SETUPNAME values. When the provider refuses a login with the error code checked below, a second
 * dialog asks for a user name and password. These are kept in the User and Password fields and
 * appended to later connection strings. OK checks the choices against the database before closing,
 * and callers then read GetConnectionString, GetTable and GetSetupName.
 */
using System;
using Microsoft.SqlServer.Dts.Runtime;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;

namespace QuadeVik
{
	public class MDDSNSetupSourceForm : MDSSISForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label stConnection;
		private System.Windows.Forms.ComboBox cbConnection;
		private System.Windows.Forms.ComboBox cbTable;
		private System.Windows.Forms.Label stTable;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.Button cmdCancel;
		private ComboBox cbSetupName;
		private Label stSetupName;
		private Button bnCreateTable;
		/// <summary>
		/// Indexed by cbConnection.SelectedIndex, which lines up because the constructor adds one
		/// combo item per connection in enumeration order; the names are trimmed only for display.
		/// </summary>
		private Connections Connections;
		/// <summary>
		/// Makes the table and setup combos editable, enables bnCreateTable, and selects which
		/// validation branch cmdOk_Click uses.
		/// </summary>
		private bool AllowNewTable;

		public MDDSNSetupSourceForm(Connections connections_,
									string        connection_,
									string        table_,
									bool          allowNewTable_)
		{
			Connections = connections_;
			AllowNewTable = allowNewTable_;
			InitializeLocalizedResources(QuadeVikResourceAssembly);

			//Required for Windows Form Designer support				
			InitializeComponent();

			// Editable DropDown combos let the user type a table or setup name that is not listed
			// yet; otherwise they stay DropDownList as set in InitializeComponent.
			if (AllowNewTable)
			{
				cbTable.DropDownStyle      = ComboBoxStyle.DropDown;
				cbSetupName.DropDownStyle = ComboBoxStyle.DropDown;
				bnCreateTable.Enabled  = true;
			}
			
			foreach (ConnectionManager connection in Connections)
			{
				cbConnection.Items.Add(connection.Name.Trim());
			}

			// The explicit call with a null sender loads the table list even if setting Text
			// raised no selection change, for example when connection_ matches no item.
			// cbTable.Text is set afterwards so it can match a table just loaded.
			cbConnection.Text = connection_;
			cbConnection_SelectedIndexChanged(null, null);
			cbTable.Text      = table_;
		}

		/// <summary>
		/// An empty User means no credentials have been entered, so connection strings are used as
		/// stored.
		/// </summary>
		private string User = "";
		private string Password = "";

		public string GetConnectionString()
		{
			// Credentials from the login prompt are appended to every later connection string until
			// another connection is picked.
			if (User != "")
			{
				// Example: stored "Provider=P;Data Source=D" with User "u" and Password "p" gives
				// "Provider=P;Data Source=D;User Id=u;Password=p".
				return string.Format("{0};User Id={1};Password={2}", Connections[cbConnection.SelectedIndex].ConnectionString, User, Password);
			}
			// An empty result means no connection is chosen, and bnCreateTable_Click tests for
			// exactly that.
			if (cbConnection.SelectedIndex < 0) return "";
			return Connections[cbConnection.SelectedIndex].ConnectionString;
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
		/// Compares exactly, case included, against the names currently listed in the combo; the
		/// database is not queried.
		/// </summary>
		private bool TableExists(string table_)
		{
			for (int i = 0; i < cbTable.Items.Count; i++)
			{
				if (table_ == cbTable.Items[i].ToString()) return true;
			}
			return false;
		}

		private bool SetupExists(string setup_)
		{
			for (int i = 0; i < cbSetupName.Items.Count; i++)
			{
				if (setup_ == cbSetupName.Items[i].ToString()) return true;
			}
			return false;
		}

		private void cbConnection_SelectedIndexChanged(System.Object sender_, System.EventArgs e_)
		{
			// The table list is cleared first, so any failure below leaves it empty rather than
			// showing tables from the previous connection.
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
				// Each pass rebuilds the connection string, so a retry after the credential prompt
				// includes the new User and Password. The loop ends on success, when the prompt is
				// cancelled, or on any other error.
				while (true)
				{
					try
					{
						OleDbConnection conn = new OleDbConnection(GetConnectionString());
						conn.Open();
						System.Data.DataTable schema;
						schema = conn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables,
							new object[] { null, null, null, "TABLE" });
						foreach (System.Data.DataRow row in schema.Rows)
						{
							cbTable.Items.Add(row["TABLE_NAME"].ToString().Trim());
						}					
						conn.Close();
					}
					catch (System.Data.OleDb.OleDbException ex)
					{ 
						// Only this provider code leads to a credential prompt; any other
						// OleDbException is reported and ends the loop.
						if (ex.ErrorCode == -2147217843)
						{
							// user name/password missing
							MDDSNUserForm dlg = new MDDSNUserForm();
							dlg.SetMessage(ex.Message);

							// Cancelling the prompt stops retrying and leaves the table list
							// empty.
							if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
								break;

							User     = dlg.GetUserName();
							Password = dlg.GetPassword();
						}
						else
						{
							MDMessageBox.Show(string.Format(GetLocalizedString("dsnSetup1"), ex.Message),
										      GetLocalizedString("dsnSetup1t"),
										 	  MessageBoxButtons.OK,
											  MessageBoxIcon.Error);
							break;
						}
						// Retries the connection with the credentials just entered.
						continue;
					}
					catch (System.Exception ex)
					{
						// Other exceptions are reported once and then fall through to the break
						// below.
						MDMessageBox.Show(string.Format(GetLocalizedString("dsnSetup1"), ex.Message),
										  GetLocalizedString("dsnSetup1t"),
										  MessageBoxButtons.OK,
										  MessageBoxIcon.Error);
					}
					break;
				}
			}
		}

		/// <summary>
		/// In editable mode, typing a name that matches a listed table does not change
		/// SelectedIndex, so this reloads the setup names for the typed table.
		/// </summary>
		private void cbTable_Leave(object sender_, System.EventArgs e_)
		{
			if (AllowNewTable && cbTable.SelectedIndex < 0 && TableExists(cbTable.Text))
				cbTable_SelectedIndexChanged(null, null);
		}

		/// <summary>
		/// Loads the setup names for the table in cbTable. If the structure check fails, a message
		/// is shown and the list stays empty.
		/// </summary>
		private void cbTable_SelectedIndexChanged(object sender_, System.EventArgs e_)
		{
			cbSetupName.Items.Clear();
			if (cbTable.Text != "")
			{
				try
				{
					OleDbConnection conn = new OleDbConnection(GetConnectionString());
					conn.Open();
					if (!MDSSISDataStore.TableStructureValid(conn, cbTable.Text))
					{
						MDMessageBox.Show(string.Format(GetLocalizedString("dsnSetup2"), cbTable.Text),
											GetLocalizedString("dsnSetup2t"),
											MessageBoxButtons.OK,
											MessageBoxIcon.Error);
						return;
					}
					// Double quotes inside the name are doubled, so my"tab becomes "my""tab".
					OleDbCommand cmd = new OleDbCommand(string.Format("SELECT DISTINCT SETUPNAME FROM \"{0}\"", cbTable.Text.Replace("\"", "\"\"")), conn);
					OleDbDataReader dr = cmd.ExecuteReader();
					while (dr.Read())
					{
						cbSetupName.Items.Add(dr.GetString(0).Trim());
					}
					dr.Close();
					conn.Close();
				}
				catch (System.Exception ex)
				{
                    MDMessageBox.Show(string.Format(GetLocalizedString("dsnSetup3"), cbTable.Text, ex.Message),
										      GetLocalizedString("dsnSetup3t"),
										 	  MessageBoxButtons.OK,
											  MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Checks in order that a connection is chosen, that a name is given, that it is not
		/// already listed, and that the user confirms. Only then does it ask MDSSISDataStore to
		/// create the table.
		/// </summary>
		private void bnCreateTable_Click(object sender, EventArgs e)
		{
			if (GetConnectionString() == "")
			{
				MDMessageBox.Show(GetLocalizedString("dsnSetup4"),
								  GetLocalizedString("dsnSetup4t"),
								  MessageBoxButtons.OK,
								  MessageBoxIcon.Error);
				return;
			}

			if (cbTable.Text == "")
			{
				MDMessageBox.Show(GetLocalizedString("dsnSetup5"),
								  GetLocalizedString("dsnSetup5t"),
								  MessageBoxButtons.OK,
								  MessageBoxIcon.Error);
				return;
			}

			if (TableExists(cbTable.Text))
			{
				MDMessageBox.Show(string.Format(GetLocalizedString("dsnSetup6"), cbTable.Text),
								  GetLocalizedString("dsnSetup6t"),
								  MessageBoxButtons.OK,
								  MessageBoxIcon.Error);
				return;
			}

			if (MDMessageBox.Show(string.Format(GetLocalizedString("dsnSetup7"), cbTable.Text),
								  GetLocalizedString("dsnSetup7t"),
								  MessageBoxButtons.YesNo,
								  MessageBoxIcon.Question) != DialogResult.Yes)
				return;

			try
			{
				OleDbConnection conn;
				if (MDSSISDataStore.CreateDSNSource(GetConnectionString(), cbTable.Text, "", out conn))
				{
					MDMessageBox.Show(string.Format(GetLocalizedString("dsnSetup8"), cbTable.Text),
									  GetLocalizedString("dsnSetup8t"),
									  MessageBoxButtons.OK,
									  MessageBoxIcon.Asterisk);
					// The null sender refreshes the table list without clearing the credentials.
					// The setup list is cleared of names from the previously chosen table.
					cbConnection_SelectedIndexChanged(null, null);
					cbSetupName.Items.Clear();
				}
				else
				{
					MDMessageBox.Show(string.Format(GetLocalizedString("dsnSetup9"), cbTable.Text),
									  GetLocalizedString("dsnSetup9t"),
									  MessageBoxButtons.OK,
									  MessageBoxIcon.Error);
				}
			}
			catch (System.Exception ex)
			{
				MDMessageBox.Show(string.Format(GetLocalizedString("dsnSetup10"), ex.Message),
					              GetLocalizedString("dsnSetup10t"),
								  MessageBoxButtons.OK,
								  MessageBoxIcon.Error);
			}
		}

		private void cmdOk_Click(object sender_, System.EventArgs e_)
		{
			// All four flags start false.
			bool err = false, ok1 = err, ok2 = err, ok3 = err;
			if (cbConnection.SelectedIndex < 0)
			{
				MDMessageBox.Show(GetLocalizedString("dsnSetup11"),
								  GetLocalizedString("dsnSetup11t"),
								  MessageBoxButtons.OK,
								  MessageBoxIcon.Error);
				return;
			}
            // Exceptions are swallowed, so a failed connection or check leaves the remaining flags
            // false and is handled below as a missing table.
            try
            {
				OleDbConnection conn = new OleDbConnection(GetConnectionString());
				conn.Open();
				// Each check runs only if the one before passed: ok1 means the table exists, ok2
				// that its structure is valid, ok3 that the setup name is present.
				if (cbTable.Text != "") ok1 = MDSSISDataStore.TableExists(conn, cbTable.Text);
				if (ok1) ok2 = MDSSISDataStore.TableStructureValid(conn, cbTable.Text);
				if (ok1 && ok2) ok3 = MDSSISDataStore.SetupExists(conn, cbTable.Text, cbSetupName.Text);
				conn.Close();
			}
			catch
			{}
			if (AllowNewTable)
			{
				if (cbTable.Text == "")
				{
					MDMessageBox.Show(GetLocalizedString("dsnSetup5"),
									  GetLocalizedString("dsnSetup5t"),
									  MessageBoxButtons.OK,
									  MessageBoxIcon.Error);
					return;
				}

				// A missing table only needs confirmation here with the same question as the
				// create button. No table is created in this method.
				if (!ok1)
				{
					if (MDMessageBox.Show(string.Format(GetLocalizedString("dsnSetup7"), cbTable.Text),
									  GetLocalizedString("dsnSetup7t"),
									  MessageBoxButtons.YesNo,
									  MessageBoxIcon.Question) != DialogResult.Yes)
						return;
				}
				else if (!ok2)
				{
					MDMessageBox.Show(string.Format(GetLocalizedString("dsnSetup12"), cbTable.Text),
									  GetLocalizedString("dsnSetup12t"),
									  MessageBoxButtons.OK,
									  MessageBoxIcon.Error);
					return;
				}

				if (cbSetupName.Text == "")
				{
					MDMessageBox.Show(GetLocalizedString("dsnSetup13"),
									  GetLocalizedString("dsnSetup13t"),
									  MessageBoxButtons.OK,
									  MessageBoxIcon.Error);
					return;
				}

				// An existing setup asks dsnSetup14, a new setup in an existing table asks
				// dsnSetup15, and a table that does not exist yet asks nothing more.
				if (ok1 && ok3)
				{
					if (MDMessageBox.Show(string.Format(GetLocalizedString("dsnSetup14"), cbSetupName.Text),
									  GetLocalizedString("dsnSetup14t"),
									  MessageBoxButtons.YesNo,
									  MessageBoxIcon.Question) != DialogResult.Yes)
						return;
				}
				else if (ok1)
				{
					if (MDMessageBox.Show(string.Format(GetLocalizedString("dsnSetup15"), cbSetupName.Text),
									  GetLocalizedString("dsnSetup15t"),
									  MessageBoxButtons.YesNo,
									  MessageBoxIcon.Question) != DialogResult.Yes)
						return;
				}
			}
			else
			{
				// Without AllowNewTable, only items picked from the lists are accepted, and the
				// database flags are not consulted.
				if (cbTable.SelectedIndex < 0)
				{
					MDMessageBox.Show(GetLocalizedString("dsnSetup5"),
									  GetLocalizedString("dsnSetup5t"),
									  MessageBoxButtons.OK,
									  MessageBoxIcon.Error);
					return;
				}

				if (cbSetupName.SelectedIndex < 0)
				{
					MDMessageBox.Show(GetLocalizedString("dsnSetup13"),
									  GetLocalizedString("dsnSetup13t"),
									  MessageBoxButtons.OK,
									  MessageBoxIcon.Error);
					return;
				}
			}
			// Setting DialogResult closes the modal dialog and returns OK to the caller of
			// ShowDialog.
			DialogResult = DialogResult.OK;
		}

		private void cmdCancel_Click(object sender_, System.EventArgs e_)
		{
			DialogResult = DialogResult.Cancel;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			MDForm.SingleAssemblyComponentResourceManager resources = new MDForm.SingleAssemblyComponentResourceManager(this.GetType());
			this.stConnection = new System.Windows.Forms.Label();
			this.cbConnection = new System.Windows.Forms.ComboBox();
			this.cbTable = new System.Windows.Forms.ComboBox();
			this.stTable = new System.Windows.Forms.Label();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cbSetupName = new System.Windows.Forms.ComboBox();
			this.stSetupName = new System.Windows.Forms.Label();
			this.bnCreateTable = new System.Windows.Forms.Button();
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
			this.cbConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbConnection.FormattingEnabled = true;
			this.cbConnection.Name = "cbConnection";
			this.cbConnection.SelectedIndexChanged += new System.EventHandler(this.cbConnection_SelectedIndexChanged);
			// 
			// cbTable
			// 
			resources.ApplyResources(this.cbTable, "cbTable");
			this.cbTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTable.FormattingEnabled = true;
			this.cbTable.Name = "cbTable";
			this.cbTable.SelectedIndexChanged += new System.EventHandler(this.cbTable_SelectedIndexChanged);
			this.cbTable.Leave += new System.EventHandler(this.cbTable_Leave);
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
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// cmdCancel
			// 
			resources.ApplyResources(this.cmdCancel, "cmdCancel");
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cbSetupName
			// 
			resources.ApplyResources(this.cbSetupName, "cbSetupName");
			this.cbSetupName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
			this.bnCreateTable.Click += new System.EventHandler(this.bnCreateTable_Click);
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
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MDDSNSetupSourceForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);

		}
		#endregion
	}

	/// <summary>
	/// Modal prompt for a user name and password, opened by cbConnection_SelectedIndexChanged after
	/// a login failure. The caller reads the fields only when ShowDialog returns OK.
	/// </summary>
	public class MDDSNUserForm : MDSSISForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label stUserName;
		private System.Windows.Forms.TextBox edUserName;
		private System.Windows.Forms.TextBox edPassword;
		private System.Windows.Forms.Label stPassword;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Label stMessage;

		public MDDSNUserForm()
		{
			InitializeLocalizedResources(QuadeVikResourceAssembly);

			//Required for Windows Form Designer support				
			InitializeComponent();
		}

		private void cmdOk_Click(object sender_, System.EventArgs e_)
		{
			DialogResult = DialogResult.OK;
		}

		private void cmdCancel_Click(object sender_, System.EventArgs e_)
		{
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Called before ShowDialog to show the provider's error text above the input fields.
		/// </summary>
		public void SetMessage(string message_)
		{
			stMessage.Text = message_;
		}

		public string GetUserName() {  return edUserName.Text; }

		public string GetPassword() { return edPassword.Text; }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			MDForm.SingleAssemblyComponentResourceManager resources = new MDForm.SingleAssemblyComponentResourceManager(this.GetType());
			this.stUserName = new System.Windows.Forms.Label();
			this.edUserName = new System.Windows.Forms.TextBox();
			this.edPassword = new System.Windows.Forms.TextBox();
			this.stPassword = new System.Windows.Forms.Label();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.stMessage = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// stUserName
			// 
			resources.ApplyResources(this.stUserName, "stUserName");
			this.stUserName.BackColor = System.Drawing.Color.Transparent;
			this.stUserName.Name = "stUserName";
			// 
			// edUserName
			// 
			resources.ApplyResources(this.edUserName, "edUserName");
			this.edUserName.Name = "edUserName";
			// 
			// edPassword
			// 
			resources.ApplyResources(this.edPassword, "edPassword");
			this.edPassword.Name = "edPassword";
			// 
			// stPassword
			// 
			resources.ApplyResources(this.stPassword, "stPassword");
			this.stPassword.BackColor = System.Drawing.Color.Transparent;
			this.stPassword.Name = "stPassword";
			// 
			// cmdOk
			// 
			resources.ApplyResources(this.cmdOk, "cmdOk");
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.UseVisualStyleBackColor = true;
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// cmdCancel
			// 
			resources.ApplyResources(this.cmdCancel, "cmdCancel");
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// stMessage
			// 
			resources.ApplyResources(this.stMessage, "stMessage");
			this.stMessage.BackColor = System.Drawing.Color.Transparent;
			this.stMessage.Name = "stMessage";
			// 
			// MDDSNUserForm
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.stMessage);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.edPassword);
			this.Controls.Add(this.stPassword);
			this.Controls.Add(this.edUserName);
			this.Controls.Add(this.stUserName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MDDSNUserForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}

}
