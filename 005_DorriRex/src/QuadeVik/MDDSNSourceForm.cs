/*
 * A dialog that lets the user pick an OLE DB connection from a Connections list and then a table
 * in it. Choosing a connection opens it and fills the table list. For one specific error code the
 * user is asked for credentials, which are added to the connection string before a retry. OK
 * checks the choices before closing. When new tables are allowed, a typed name is accepted and the
 * user confirms when that table is not found. Callers read the results through GetConnectionString
 * and GetTable.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Microsoft.SqlServer.Dts.Runtime;

namespace QuadeVik
	{
	public class MDDSNSourceForm	: MDSSISForm
	{
	private Connections Connections;
	private bool AllowNewTable;
	private System.ComponentModel.IContainer components;
	/// <summary>
	/// User and Password stay empty until the credential prompt fills them; once set, they are
	/// added to every connection string built afterwards.
	/// </summary>
	private string User = "";
	private string Password = "";
	
	public MDDSNSourceForm( Connections connections_,
						    string connection_,
							string table_,
							bool allowNewTable_ )
		{
		Connections = connections_;
		AllowNewTable = allowNewTable_;
		InitializeLocalizedResources(QuadeVikResourceAssembly);
		InitializeComponent();

		// An editable table box lets the user type a name that is not in the list.
		if( AllowNewTable )
			{
			cbTable.DropDownStyle = ComboBoxStyle.DropDown;
			}
		//
		// populate connection box:
		//
		for( int i = 0; i < Connections.Count; ++i )
			{
			cbConnection.Items.Add( Connections[i].Name.Trim( ) );
			// The connection whose string matches exactly is preselected; if more than one
			// matches, the last one wins.
			if( Connections[i].ConnectionString == connection_ )
				{
				cbConnection.SelectedIndex = i;
				}
			}
		// Fills the table list for the starting selection; with no match it only clears the list.
		cbConnection_SelectedIndexChanged( null, null );
		cbTable.Text = table_;
		}
	public string GetConnectionString( )
		{
		if( User != "" )
			{
			// For example, "Provider=X;Data Source=Y" with user u and password p becomes
			// "Provider=X;Data Source=Y;User Id=u;Password=p".
			return( String.Format( "{0};User Id={1};Password={2}", Connections[cbConnection.SelectedIndex].ConnectionString, User, Password ) );
			}
		if( cbConnection.SelectedIndex < 0 )
			{
			return( "" );
			}
		return( Connections[cbConnection.SelectedIndex].ConnectionString );
		}

	 public string GetTable( )
		{
		 return( cbTable.Text );
		}
	private bool TableExists( string table_ )
		{
		for( int i = 0; i < cbTable.Items.Count; ++i )
			{
			if( table_ == cbTable.Items[i].ToString() )
				{
				return( true );
				}
			}
		return( false );
		}
	private void cbConnection_SelectedIndexChanged( object sender_, EventArgs e_ )
		{
		cbTable.Items.Clear( );
		if( cbConnection.SelectedIndex >= 0 )
			{
			// The loop runs again only after the user accepts the credential prompt; every other
			// path ends at a break.
			while( true )
				{
				try
					{
					OleDbConnection con = new OleDbConnection( GetConnectionString( ) );
					con.Open( );

					// The fourth restriction filters on TABLE_TYPE, so only rows of type "TABLE"
					// are listed.
					DataTable tables = con.GetOleDbSchemaTable( OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" } );
					foreach( DataRow row in tables.Rows )
						{
						cbTable.Items.Add( row["TABLE_NAME"].ToString().Trim() );
						}
					con.Close( );
					break;
					}
				catch( OleDbException e1_ )
					{
					// Cancelling the credential prompt falls through to the break below without
					// showing a message.
					if( e1_.ErrorCode == -2147217843 )
						{
						MDDSNUserForm form = new MDDSNUserForm( );
						form.SetMessage( e1_.Message );
						if( form.ShowDialog( ) == DialogResult.OK )
							{
							User = form.GetUserName( );
							Password = form.GetPassword( );
							continue;
							}
						}
					else
						{
						MDMessageBox.Show(String.Format( GetLocalizedString("dsnSetup1"), e1_.Message), GetLocalizedString("dsnSetup1t"), MessageBoxButtons.OK, MessageBoxIcon.Hand );
						break;
						}
					}
				catch( System.Exception e2_ )
					{
					MDMessageBox.Show( String.Format(GetLocalizedString("dsnSetup1"), e2_.Message), GetLocalizedString("dsnSetup1t"), MessageBoxButtons.OK, MessageBoxIcon.Hand );
					}
				break;
				}
			}
		}
	private void cmdOk_Click( object sender_, EventArgs e_ )
		{
		// create ends up true when the typed table already exists; an empty name or a failed
		// connection leaves it false.
		bool create = false;

		if( cbConnection.SelectedIndex < 0 )
			{
			MDMessageBox.Show( GetLocalizedString("dsnSetup11"), GetLocalizedString("dsnSetup11t"), MessageBoxButtons.OK, MessageBoxIcon.Hand );;
			return;
			}

		try
			{
			OleDbConnection con = new OleDbConnection( GetConnectionString( ) );
			con.Open( );
			if( cbTable.Text != "" )
				{
				create = MDSSISDataStore.TableExists( con, cbTable.Text );
				}
			con.Close( );
			}
		catch( Exception )
			{
			}

		// In new-table mode a name is required. If the table is not found, the user must answer
		// Yes, or the dialog stays open.
		if( AllowNewTable )
			{
			if( cbTable.Text == "" )
				{
				MDMessageBox.Show(GetLocalizedString("dsnSetup5"), GetLocalizedString("dsnSetup5t"), MessageBoxButtons.OK, MessageBoxIcon.Hand );;
				return;
				}
			if( !create && MDMessageBox.Show( String.Format( GetLocalizedString("dsnSetup7"), cbTable.Text ), GetLocalizedString("dsnSetup7t"), MessageBoxButtons.YesNo, MessageBoxIcon.Question ) != DialogResult.Yes )
				{
				return;
				}
			}
		else if( cbTable.SelectedIndex < 0 )
			{
			// Otherwise the user must pick one of the listed tables.
			MDMessageBox.Show(GetLocalizedString("dsnSetup5"), GetLocalizedString("dsnSetup5t"), MessageBoxButtons.OK, MessageBoxIcon.Hand );;
			return;
			}

		// Setting DialogResult closes the modal dialog with OK.
		DialogResult = DialogResult.OK;
		}
	private void cmdCancel_Click( object sender, EventArgs e )
		{
		DialogResult = DialogResult.Cancel;
		}

	protected override void Dispose( bool disposing )
		{
		if( disposing && components != null )
			{
			components.Dispose( );
			}
		base.Dispose( disposing );
		}

	/// <summary>
	/// Layout and text come from resources; both combo boxes start as DropDownList, and the
	/// constructor may then make the table box editable.
	/// </summary>
	private void InitializeComponent()
		{
		MDForm.SingleAssemblyComponentResourceManager resources = new MDForm.SingleAssemblyComponentResourceManager(this.GetType());
		this.cmdCancel = new System.Windows.Forms.Button();
		this.cmdOk = new System.Windows.Forms.Button();
		this.cbTable = new System.Windows.Forms.ComboBox();
		this.stTable = new System.Windows.Forms.Label();
		this.cbConnection = new System.Windows.Forms.ComboBox();
		this.stConnection = new System.Windows.Forms.Label();
		this.SuspendLayout();
		// 
		// cmdCancel
		// 
		resources.ApplyResources(this.cmdCancel, "cmdCancel");
		this.cmdCancel.Name = "cmdCancel";
		this.cmdCancel.UseVisualStyleBackColor = true;
		this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
		// 
		// cmdOk
		// 
		resources.ApplyResources(this.cmdOk, "cmdOk");
		this.cmdOk.Name = "cmdOk";
		this.cmdOk.UseVisualStyleBackColor = true;
		this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
		// 
		// cbTable
		// 
		resources.ApplyResources(this.cbTable, "cbTable");
		this.cbTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cbTable.FormattingEnabled = true;
		this.cbTable.Name = "cbTable";
		// 
		// stTable
		// 
		resources.ApplyResources(this.stTable, "stTable");
		this.stTable.BackColor = System.Drawing.Color.Transparent;
		this.stTable.Name = "stTable";
		// 
		// cbConnection
		// 
		resources.ApplyResources(this.cbConnection, "cbConnection");
		this.cbConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cbConnection.FormattingEnabled = true;
		this.cbConnection.Name = "cbConnection";
		this.cbConnection.SelectedIndexChanged += new System.EventHandler(this.cbConnection_SelectedIndexChanged);
		// 
		// stConnection
		// 
		resources.ApplyResources(this.stConnection, "stConnection");
		this.stConnection.BackColor = System.Drawing.Color.Transparent;
		this.stConnection.Name = "stConnection";
		// 
		// MDDSNSourceForm
		// 
		resources.ApplyResources(this, "$this");
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.cmdCancel);
		this.Controls.Add(this.cmdOk);
		this.Controls.Add(this.cbTable);
		this.Controls.Add(this.stTable);
		this.Controls.Add(this.cbConnection);
		this.Controls.Add(this.stConnection);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "MDDSNSourceForm";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.ResumeLayout(false);
		}

	private System.Windows.Forms.Button cmdCancel;
	private System.Windows.Forms.Button cmdOk;
	private System.Windows.Forms.ComboBox cbTable;
	private System.Windows.Forms.Label stTable;
	private System.Windows.Forms.ComboBox cbConnection;
	private System.Windows.Forms.Label stConnection;

	}
}
