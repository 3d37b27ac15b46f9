/*
 * Shows the results of a configuration test in a fixed-size dialog, with one group box per
 * component filled from a ConfigurationTest data holder. The constructor stores that holder and
 * the settings, builds the designer controls, and then runs InitializeControls. InitializeControls
 * shows or hides each group by testing license bit flags. FullModHeight starts at the table
 * panel's designed height, and each group that is hidden subtracts its own height, so the final
 * value sets the dialog's client height. In community mode the table's top cell is replaced by
 * gbParseObject, a summary group. The GeoCoder last-usage button later reuses FullModHeight when
 * it widens or narrows the dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;  

using QuadeVik;

namespace ValtaLia
{
	/// <summary>
	/// Modal results dialog. When it is shown with ShowDialog, setting DialogResult in cmdOk_Click
	/// closes it.
	/// </summary>
	public class ConfigurationTestForm : MDSSISForm
	{
		private System.Windows.Forms.GroupBox gbNameObject;
		private System.Windows.Forms.GroupBox gbAllObjects;
		private System.Windows.Forms.GroupBox gbAddressObject;
		private System.Windows.Forms.GroupBox gbPhoneObject;
		private System.Windows.Forms.GroupBox gbEmailObject;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.TextBox edNOInitialization;
		private System.Windows.Forms.Label stNOInitialization;
		private System.Windows.Forms.TextBox edLicenseExpiration;
		private System.Windows.Forms.Label stLicenseExpiration;
		private System.Windows.Forms.TextBox edNOBuildNo;
		private System.Windows.Forms.Label stNOBuildNo;
		private System.Windows.Forms.TextBox edNODatabaseExpiration;
		private System.Windows.Forms.Label stNODatabaseExpiration;
		private System.Windows.Forms.TextBox edNODatabaseDate;
		private System.Windows.Forms.Label stNODatabaseDate;
		private System.Windows.Forms.TextBox edAOCanadianDatabaseExpiration;
		private System.Windows.Forms.Label stAOCanadianDatabaseExpiration;
		private System.Windows.Forms.TextBox edAOCanadianDatabaseDate;
		private System.Windows.Forms.Label stAOCanadianDatabaseDate;
		private System.Windows.Forms.TextBox edAOBuildNo;
		private System.Windows.Forms.Label stAOBuildNo;
		private System.Windows.Forms.TextBox edAODatabaseExpiration;
		private System.Windows.Forms.Label stAODatabaseExpiration;
		private System.Windows.Forms.TextBox edAODatabaseDate;
		private System.Windows.Forms.Label stAODatabaseDate;
		private System.Windows.Forms.TextBox edAOInitialization;
		private System.Windows.Forms.Label stAOInitialization;
		private System.Windows.Forms.TextBox edPOBuildNo;
		private System.Windows.Forms.Label stPOBuildNo;
		private System.Windows.Forms.TextBox edPODatabaseDate;
		private System.Windows.Forms.Label stPODatabaseDate;
		private System.Windows.Forms.TextBox edPOInitialization;
		private System.Windows.Forms.Label stPOInitialization;
		private System.Windows.Forms.TextBox edEOBuildNo;
		private System.Windows.Forms.Label stEOBuildNo;
		private System.Windows.Forms.TextBox edEODatabaseExpiration;
		private System.Windows.Forms.Label stEODatabaseExpiration;
		private System.Windows.Forms.TextBox edEODatabaseDate;
		private System.Windows.Forms.Label stEODatabaseDate;
		private System.Windows.Forms.TextBox edEOInitialization;
		private System.Windows.Forms.Label stEOInitialization;
		private System.Windows.Forms.TextBox edAORBDIDatabaseDate;
		private System.Windows.Forms.Label stAORBDIDatabaseDate;
		private System.Windows.Forms.GroupBox gbGeoCoderObject;
		private System.Windows.Forms.TextBox edGOBuildNo;
		private System.Windows.Forms.Label stGOBuildNo;
		private System.Windows.Forms.TextBox edGOInitialization;
		private System.Windows.Forms.Label stGOInitialization;
		private System.Windows.Forms.TextBox edVersion;
		private System.Windows.Forms.Label stVersion;
		private System.Windows.Forms.TextBox edBuildNo;
		private System.Windows.Forms.Label stBuildNo;
		private System.Windows.Forms.Button cmdHelp;
		private System.Windows.Forms.TextBox edGODatabaseExpiration;
		private System.Windows.Forms.Label stGODatabaseExpiration;
		private System.Windows.Forms.TextBox edGODatabaseDate;
		private System.Windows.Forms.Label stGODatabaseDate;
	    /// <summary>
	    /// A single-column table with nine rows. The designer puts gbAllObjects in row 0, Name in
	    /// row 1, Address in row 3, GeoCoder in row 5, Phone in row 6, Email in row 7 and the
	    /// button panel in row 8, and leaves rows 2 and 4 empty.
	    /// </summary>
	    private System.Windows.Forms.TableLayoutPanel tlpTestResultsPanel;
	    /// <summary>
	    /// The designer places this group at x=989, outside the client width that
	    /// InitializeControls sets, so it only shows once community mode moves it into the table.
	    /// </summary>
	    private System.Windows.Forms.GroupBox gbParseObject;
	    private System.Windows.Forms.TextBox edParseBldNo;
	    private System.Windows.Forms.Label stParseBldNo;
	    private System.Windows.Forms.TextBox edParseInit;
	    private System.Windows.Forms.Label stParseInit;
	    private System.Windows.Forms.Panel panCmdBtns;
	    private System.Windows.Forms.TextBox edPEmailBldNo;
	    private System.Windows.Forms.Label stPEmailBldNo;
	    private System.Windows.Forms.TextBox edPEmailInit;
	    private System.Windows.Forms.Label stEmailInit;
	    private System.Windows.Forms.TextBox edPPhoneBldNo;
	    private System.Windows.Forms.Label stPPhoneBldNo;
	    private System.Windows.Forms.TextBox edPPhoneInit;
	    private System.Windows.Forms.Label stPPhoneInit;
	    private System.Windows.Forms.TextBox edPNameBldNo;
	    private System.Windows.Forms.Label stPNameBldNo;
	    private System.Windows.Forms.TextBox edPNameInit;
	    private System.Windows.Forms.Label stNameInit;
	    private System.Windows.Forms.Label label4;
	    private System.Windows.Forms.Label label2;
	    private System.Windows.Forms.Label label3;
	    private System.Windows.Forms.TextBox edPBuildNo;
	    private System.Windows.Forms.TextBox edPVersion;
	    private System.Windows.Forms.Label label1;
	    private System.Windows.Forms.TextBox edPLicenseExpiration;
	    /// <summary>
	    /// Sits at x=588, to the right of the table panel, and is seen only while
	    /// btnGeoCodeLastUsage_Click has widened the client area.
	    /// </summary>
	    private System.Windows.Forms.GroupBox gbUsageLogMsg;
	    private System.Windows.Forms.RichTextBox rtbGeoLogMsg;
	    private System.Windows.Forms.Button btnGeoCodeLastUsage;
	    private IContainer components;
		
		/// <summary>
		/// Holds the same object the caller passed in, so clearing GOLastUsageMessage in community
		/// mode also changes the caller's copy.
		/// </summary>
		private ConfigurationTestForm.ConfigurationTest ConfigTest;
		private EVCSettings Settings;
		/// <summary>
		/// Running client height in pixels. For example, with the designed 666 and both the Name
		/// (100) and Phone (73) groups hidden, it ends at 493.
		/// </summary>
		private int FullModHeight;
		
		/// <summary>
		/// InitializeControls must run after InitializeComponent, because it reads control sizes
		/// and writes to controls that only exist after that call.
		/// </summary>
		public ConfigurationTestForm(ConfigurationTestForm.ConfigurationTest configTest_, EVCSettings settings_)
		{
			ConfigTest = configTest_;
			Settings = settings_;
			InitializeComponent();
			InitializeControls();
		}

		private void InitializeControls()
		{
		    // Every later adjustment is relative to this designed height, so groups hidden here
		    // must subtract their own Height to keep the dialog tight.
		    FullModHeight = tlpTestResultsPanel.Height;

		    // An unset DateTime has year 1, so a default LicenseExpiration shows as "(Non
		    // Expiring)" instead of a date.
		    if(ConfigTest.LicenseExpiration.Year == 1)
			    edLicenseExpiration.Text = "(Non Expiring)";
		    else
			    edLicenseExpiration.Text = String.Format("{0:yyyy-MM-dd}", ConfigTest.LicenseExpiration);
			
			// Needs the executing assembly to carry an AssemblyFileVersionAttribute, because the
			// result of GetCustomAttribute is cast and dereferenced directly.
			edVersion.Text = ((AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyFileVersionAttribute))).Version;

			Assembly asm = Assembly.GetExecutingAssembly();
			object [] oCusAttrs = asm.GetCustomAttributes(typeof(AssemblyBuildNumber), false);
			// Indexing element 0 needs at least one AssemblyBuildNumber attribute on the executing
			// assembly.
			AssemblyBuildNumber attr = (AssemblyBuildNumber)oCusAttrs[0];
			
			string sBuildNumber = attr.BuildNumber;
			edBuildNo.Text = sBuildNumber;
			
			//Name Object
			if((ConfigTest.LicensedProducts & EVCSettings.eLicenses.Name) == 0)
			{
				gbNameObject.Visible = false;
				FullModHeight -= gbNameObject.Height;
			}
			// The text boxes are filled whether or not the group is visible.
			edNOInitialization.Text = ConfigTest.NOInitialization;
			edNODatabaseDate.Text = ConfigTest.NODatabaseDate;
			edNODatabaseExpiration.Text = ConfigTest.NODatabaseExpiration;
			edNOBuildNo.Text = ConfigTest.NOBuildNo;

            //Address Object
            if ((ConfigTest.LicensedProducts & EVCSettings.eLicenses.Address) == 0)
			{
				gbAddressObject.Visible = false;
				FullModHeight -= gbAddressObject.Height;
			}
			edAOInitialization.Text = ConfigTest.AOInitialization;
			edAODatabaseDate.Text = ConfigTest.AODatabaseDate;
			edAODatabaseExpiration.Text = ConfigTest.AODatabaseExpiration;
			
			//Check to see if user has Address and RBDI Licensed
			if( ( ConfigTest.LicensedProducts & EVCSettings.eLicenses.Address) != 0 && (ConfigTest.LicensedProducts & EVCSettings.eLicenses.RBDI) == 0 )
				edAORBDIDatabaseDate.Text = "(Not Licensed)";
			else
				edAORBDIDatabaseDate.Text = ConfigTest.AORBDIDatabaseDate;
			
			//Check to see if user has Address and Canada Licensed
			if( (ConfigTest.LicensedProducts & EVCSettings.eLicenses.Address) != 0 && (ConfigTest.LicensedProducts & EVCSettings.eLicenses.AddressCanada) == 0 )
			{
				// "(Not Licensed)" appears only when Address is licensed but the add-on is not.
				// When Address itself is unlicensed, the whole group is hidden and the raw values
				// are copied instead. The RBDI date above follows the same rule.
				edAOCanadianDatabaseDate.Text = "(Not Licensed)";
				edAOCanadianDatabaseExpiration.Text = "(Not Licensed)";
			}
			else
			{
				edAOCanadianDatabaseDate.Text = ConfigTest.AOCanadianDatabaseDate;
				edAOCanadianDatabaseExpiration.Text = ConfigTest.AOCanadianDatabaseExpiration;
			}
			
			edAOBuildNo.Text = ConfigTest.AOBuildNo;
			
			//GeoCoder Object
			if( (ConfigTest.LicensedProducts & EVCSettings.eLicenses.GeoCode) != 0 && ((ConfigTest.LicensedProducts & EVCSettings.eLicenses.GeoPoint) != 0) && (ConfigTest.LicensedProducts & EVCSettings.eLicenses.GeoCodeCanada) != 0)
				gbGeoCoderObject.Text = "GeoCoder/GeoPoint Object (US && Canada)";
			else if( (ConfigTest.LicensedProducts & EVCSettings.eLicenses.GeoCode) != 0 && ((ConfigTest.LicensedProducts & EVCSettings.eLicenses.GeoPoint) != 0) )
				gbGeoCoderObject.Text = "GeoCoder/GeoPoint Object (US)";
			else if( ( ConfigTest.LicensedProducts & EVCSettings.eLicenses.GeoPoint) != 0 && (ConfigTest.LicensedProducts & EVCSettings.eLicenses.GeoCodeCanada) != 0)
				gbGeoCoderObject.Text = "GeoPoint Object (US && Canada)";
			else if( (ConfigTest.LicensedProducts & EVCSettings.eLicenses.GeoPoint) != 0)
				gbGeoCoderObject.Text = "GeoPoint Object (US)";
			else if( (ConfigTest.LicensedProducts & EVCSettings.eLicenses.GeoCode) != 0 && (ConfigTest.LicensedProducts & EVCSettings.eLicenses.GeoCodeCanada) != 0)
				gbGeoCoderObject.Text = "GeoCoder Object (US && Canada)";
			else if( (ConfigTest.LicensedProducts & EVCSettings.eLicenses.GeoCode) != 0)
				gbGeoCoderObject.Text = "GeoCoder Object (US)";
			else if( (ConfigTest.LicensedProducts & EVCSettings.eLicenses.GeoCodeCanada) != 0)
				gbGeoCoderObject.Text = "GeoCoder Object (Canada)";
			else
			{
				// Reached only when none of GeoCode, GeoPoint or GeoCodeCanada is set. The
				// branches above test combined flags before single ones, so GeoCode plus GeoPoint
				// without Canada gets "(US)". The doubled "&&" in those titles is how WinForms
				// shows one literal ampersand.
				gbGeoCoderObject.Visible = false;
				FullModHeight -= gbGeoCoderObject.Height;
			}
			
			
			edGOInitialization.Text = ConfigTest.GOInitialization;
			edGODatabaseDate.Text = ConfigTest.GODatabaseDate;
			edGODatabaseExpiration.Text = ConfigTest.GODatabaseExpiration;
			edGOBuildNo.Text = ConfigTest.GOBuildNo;
			
			//Phone Verify Object
			if( (ConfigTest.LicensedProducts & EVCSettings.eLicenses.Phone) == 0 )
			{
				gbPhoneObject.Visible = false;
				FullModHeight -= gbPhoneObject.Height;
			}
			edPOInitialization.Text = ConfigTest.POInitialization;
			edPODatabaseDate.Text = ConfigTest.PODatabaseDate;
			edPOBuildNo.Text = ConfigTest.POBuildNo;
			
			//Email Verify Object
			if( (ConfigTest.LicensedProducts & EVCSettings.eLicenses.Email) == 0 )
			{
				gbEmailObject.Visible = false;
				FullModHeight -= gbEmailObject.Height;
			}
			edEOInitialization.Text = ConfigTest.EOInitialization;
			edEODatabaseDate.Text = ConfigTest.EODatabaseDate;
			edEODatabaseExpiration.Text = ConfigTest.EODatabaseExpiration;
			edEOBuildNo.Text = ConfigTest.EOBuildNo;

		    if (Settings.IsCommunityMode())
		    {
		        // Clearing the message here keeps the usage-log button hidden in community mode,
		        // because the check below then sees an empty string.
		        ConfigTest.GOLastUsageMessage = String.Empty;
                ShowCommunityEditionObjects();
            }

            // The width is the table panel's width, which keeps gbUsageLogMsg and the off-form
            // gbParseObject outside the visible area.
            ClientSize = new Size(tlpTestResultsPanel.Width, FullModHeight);

		    // The button stays hidden, as the designer set it, unless a non-empty usage message
		    // exists.
		    if (!String.IsNullOrEmpty(ConfigTest.GOLastUsageMessage))
		    {
		        btnGeoCodeLastUsage.Visible = true;
                rtbGeoLogMsg.Text = ConfigTest.GOLastUsageMessage;
            }
		}

	    /// <summary>
	    /// Must run after InitializeControls has filled the main group boxes, since it copies their
	    /// formatted text. The height changes do not check what was already hidden. With all groups
	    /// licensed, the height goes 666 → 593 (All Objects) → 537 (buttons) → 437 → 364 → 264,
	    /// then +342 for the parse group = 606.
	    /// </summary>
	    private void ShowCommunityEditionObjects()
	    {
	        FullModHeight -= gbAllObjects.Height;
	        FullModHeight -= panCmdBtns.Height;

            //hide all unnecssary objects
	        gbNameObject.Visible = false;
	        FullModHeight -= gbNameObject.Height;
            gbPhoneObject.Visible = false;
	        FullModHeight -= gbPhoneObject.Height;
            gbEmailObject.Visible = false;
	        FullModHeight -= gbEmailObject.Height;
            
	        // Copies the already formatted text, so "(Non Expiring)" and the version string carry
	        // over unchanged.
	        edPVersion.Text = edVersion.Text;
	        edPLicenseExpiration.Text = edLicenseExpiration.Text;
	        edPBuildNo.Text = edBuildNo.Text;

            // Name, Phone and Email values appear here in place of their own hidden group boxes.
            edPNameInit.Text = ConfigTest.NOInitialization;
	        edPNameBldNo.Text = ConfigTest.NOBuildNo;
            edParseInit.Text = ConfigTest.ParseObjInit;
	        edParseBldNo.Text = ConfigTest.ParseOBuildNo;
            edPPhoneInit.Text = ConfigTest.POInitialization;
	        edPPhoneBldNo.Text = ConfigTest.POBuildNo;
            edPEmailInit.Text = ConfigTest.EOInitialization;
	        edPEmailBldNo.Text = ConfigTest.EOBuildNo;

        	// Remove the existing control from the upper-left cell
	        Control controlToMove = tlpTestResultsPanel.GetControlFromPosition(0, 0);
	        
            if (controlToMove != null)
	        {
	            tlpTestResultsPanel.Controls.Remove(controlToMove);
	        }

	        gbParseObject.Text = "All Objects";
	        // Adds the summary group's designed height, 342, to the running total.
	        FullModHeight += gbParseObject.Height;
	        tlpTestResultsPanel.Controls.Add(gbParseObject, 0, 0);

	        // Forces the table to redraw after the cell swap.
	        tlpTestResultsPanel.Refresh();
	    }

		private void cmdOk_Click(object sender_, System.EventArgs e_)
		{
			// No other state is saved, so closing here only reports OK to the caller.
			this.DialogResult = DialogResult.OK;
		}

		private void cmdHelp_Click(object sender, EventArgs e)
		{
			// Process.Start hands the help location to the system's default handler.
			System.Diagnostics.Process.Start( MDHelpUrlsLoc.ContactVerifyHtm );
		}

		private void btnGeoCodeLastUsage_Click(object sender, EventArgs e)
		{
			// The text ending in ">>" marks the collapsed state. Expanding widens the client area
			// by the log group's width plus a 10-pixel gap; with designed sizes that is 582 + 378
			// + 10 = 970. The height stays FullModHeight in both states.
			if(btnGeoCodeLastUsage.Text.EndsWith(">>"))
			{
				btnGeoCodeLastUsage.Text = "<< Geo Code Last Usage";
				ClientSize = new Size(tlpTestResultsPanel.Width + gbUsageLogMsg.Width + 10, FullModHeight);
				return;
			}
			btnGeoCodeLastUsage.Text = "Geo Code Last Usage >>";
			ClientSize = new Size(tlpTestResultsPanel.Width, FullModHeight);
		}

		// <summary>
		// Overridden to free components.
		// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the components container is disposed here; the child controls are disposed
			// through the base Form.
			if(disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		// <summary>
		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationTestForm));
            this.gbNameObject = new System.Windows.Forms.GroupBox();
            this.edNOBuildNo = new System.Windows.Forms.TextBox();
            this.stNOBuildNo = new System.Windows.Forms.Label();
            this.edNODatabaseExpiration = new System.Windows.Forms.TextBox();
            this.stNODatabaseExpiration = new System.Windows.Forms.Label();
            this.edNODatabaseDate = new System.Windows.Forms.TextBox();
            this.stNODatabaseDate = new System.Windows.Forms.Label();
            this.edNOInitialization = new System.Windows.Forms.TextBox();
            this.stNOInitialization = new System.Windows.Forms.Label();
            this.gbAllObjects = new System.Windows.Forms.GroupBox();
            this.edBuildNo = new System.Windows.Forms.TextBox();
            this.stBuildNo = new System.Windows.Forms.Label();
            this.edVersion = new System.Windows.Forms.TextBox();
            this.stVersion = new System.Windows.Forms.Label();
            this.edLicenseExpiration = new System.Windows.Forms.TextBox();
            this.stLicenseExpiration = new System.Windows.Forms.Label();
            this.gbAddressObject = new System.Windows.Forms.GroupBox();
            this.edAORBDIDatabaseDate = new System.Windows.Forms.TextBox();
            this.stAORBDIDatabaseDate = new System.Windows.Forms.Label();
            this.edAOCanadianDatabaseExpiration = new System.Windows.Forms.TextBox();
            this.stAOCanadianDatabaseExpiration = new System.Windows.Forms.Label();
            this.edAOCanadianDatabaseDate = new System.Windows.Forms.TextBox();
            this.stAOCanadianDatabaseDate = new System.Windows.Forms.Label();
            this.edAOBuildNo = new System.Windows.Forms.TextBox();
            this.stAOBuildNo = new System.Windows.Forms.Label();
            this.edAODatabaseExpiration = new System.Windows.Forms.TextBox();
            this.stAODatabaseExpiration = new System.Windows.Forms.Label();
            this.edAODatabaseDate = new System.Windows.Forms.TextBox();
            this.stAODatabaseDate = new System.Windows.Forms.Label();
            this.edAOInitialization = new System.Windows.Forms.TextBox();
            this.stAOInitialization = new System.Windows.Forms.Label();
            this.gbPhoneObject = new System.Windows.Forms.GroupBox();
            this.edPOBuildNo = new System.Windows.Forms.TextBox();
            this.stPOBuildNo = new System.Windows.Forms.Label();
            this.edPODatabaseDate = new System.Windows.Forms.TextBox();
            this.stPODatabaseDate = new System.Windows.Forms.Label();
            this.edPOInitialization = new System.Windows.Forms.TextBox();
            this.stPOInitialization = new System.Windows.Forms.Label();
            this.gbEmailObject = new System.Windows.Forms.GroupBox();
            this.edEOBuildNo = new System.Windows.Forms.TextBox();
            this.stEOBuildNo = new System.Windows.Forms.Label();
            this.edEODatabaseExpiration = new System.Windows.Forms.TextBox();
            this.stEODatabaseExpiration = new System.Windows.Forms.Label();
            this.edEODatabaseDate = new System.Windows.Forms.TextBox();
            this.stEODatabaseDate = new System.Windows.Forms.Label();
            this.edEOInitialization = new System.Windows.Forms.TextBox();
            this.stEOInitialization = new System.Windows.Forms.Label();
            this.cmdOk = new System.Windows.Forms.Button();
            this.gbGeoCoderObject = new System.Windows.Forms.GroupBox();
            this.btnGeoCodeLastUsage = new System.Windows.Forms.Button();
            this.edGOBuildNo = new System.Windows.Forms.TextBox();
            this.stGOBuildNo = new System.Windows.Forms.Label();
            this.edGODatabaseExpiration = new System.Windows.Forms.TextBox();
            this.stGODatabaseExpiration = new System.Windows.Forms.Label();
            this.edGODatabaseDate = new System.Windows.Forms.TextBox();
            this.stGODatabaseDate = new System.Windows.Forms.Label();
            this.edGOInitialization = new System.Windows.Forms.TextBox();
            this.stGOInitialization = new System.Windows.Forms.Label();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.tlpTestResultsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panCmdBtns = new System.Windows.Forms.Panel();
            this.gbParseObject = new System.Windows.Forms.GroupBox();
            this.edPEmailBldNo = new System.Windows.Forms.TextBox();
            this.stPEmailBldNo = new System.Windows.Forms.Label();
            this.edPEmailInit = new System.Windows.Forms.TextBox();
            this.stEmailInit = new System.Windows.Forms.Label();
            this.edPPhoneBldNo = new System.Windows.Forms.TextBox();
            this.stPPhoneBldNo = new System.Windows.Forms.Label();
            this.edPPhoneInit = new System.Windows.Forms.TextBox();
            this.stPPhoneInit = new System.Windows.Forms.Label();
            this.edPNameBldNo = new System.Windows.Forms.TextBox();
            this.stPNameBldNo = new System.Windows.Forms.Label();
            this.edPNameInit = new System.Windows.Forms.TextBox();
            this.stNameInit = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.edPBuildNo = new System.Windows.Forms.TextBox();
            this.edPVersion = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.edPLicenseExpiration = new System.Windows.Forms.TextBox();
            this.edParseBldNo = new System.Windows.Forms.TextBox();
            this.stParseBldNo = new System.Windows.Forms.Label();
            this.edParseInit = new System.Windows.Forms.TextBox();
            this.stParseInit = new System.Windows.Forms.Label();
            this.gbUsageLogMsg = new System.Windows.Forms.GroupBox();
            this.rtbGeoLogMsg = new System.Windows.Forms.RichTextBox();
            this.gbNameObject.SuspendLayout();
            this.gbAllObjects.SuspendLayout();
            this.gbAddressObject.SuspendLayout();
            this.gbPhoneObject.SuspendLayout();
            this.gbEmailObject.SuspendLayout();
            this.gbGeoCoderObject.SuspendLayout();
            this.tlpTestResultsPanel.SuspendLayout();
            this.panCmdBtns.SuspendLayout();
            this.gbParseObject.SuspendLayout();
            this.gbUsageLogMsg.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbNameObject
            // 
            this.gbNameObject.BackColor = System.Drawing.Color.Transparent;
            this.gbNameObject.Controls.Add(this.edNOBuildNo);
            this.gbNameObject.Controls.Add(this.stNOBuildNo);
            this.gbNameObject.Controls.Add(this.edNODatabaseExpiration);
            this.gbNameObject.Controls.Add(this.stNODatabaseExpiration);
            this.gbNameObject.Controls.Add(this.edNODatabaseDate);
            this.gbNameObject.Controls.Add(this.stNODatabaseDate);
            this.gbNameObject.Controls.Add(this.edNOInitialization);
            this.gbNameObject.Controls.Add(this.stNOInitialization);
            this.gbNameObject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbNameObject.ForeColor = System.Drawing.Color.Blue;
            this.gbNameObject.Location = new System.Drawing.Point(3, 82);
            this.gbNameObject.Name = "gbNameObject";
            this.gbNameObject.Size = new System.Drawing.Size(568, 100);
            this.gbNameObject.TabIndex = 1;
            this.gbNameObject.TabStop = false;
            this.gbNameObject.Text = "Name Object";
            // 
            // edNOBuildNo
            // 
            this.edNOBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edNOBuildNo.Location = new System.Drawing.Point(459, 45);
            this.edNOBuildNo.Name = "edNOBuildNo";
            this.edNOBuildNo.ReadOnly = true;
            this.edNOBuildNo.Size = new System.Drawing.Size(100, 20);
            this.edNOBuildNo.TabIndex = 7;
            // 
            // stNOBuildNo
            // 
            this.stNOBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stNOBuildNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNOBuildNo.Location = new System.Drawing.Point(239, 45);
            this.stNOBuildNo.Name = "stNOBuildNo";
            this.stNOBuildNo.Size = new System.Drawing.Size(217, 20);
            this.stNOBuildNo.TabIndex = 6;
            this.stNOBuildNo.Text = "Build Number:";
            this.stNOBuildNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edNODatabaseExpiration
            // 
            this.edNODatabaseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edNODatabaseExpiration.Location = new System.Drawing.Point(130, 71);
            this.edNODatabaseExpiration.Name = "edNODatabaseExpiration";
            this.edNODatabaseExpiration.ReadOnly = true;
            this.edNODatabaseExpiration.Size = new System.Drawing.Size(100, 20);
            this.edNODatabaseExpiration.TabIndex = 5;
            // 
            // stNODatabaseExpiration
            // 
            this.stNODatabaseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stNODatabaseExpiration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNODatabaseExpiration.Location = new System.Drawing.Point(6, 71);
            this.stNODatabaseExpiration.Name = "stNODatabaseExpiration";
            this.stNODatabaseExpiration.Size = new System.Drawing.Size(121, 20);
            this.stNODatabaseExpiration.TabIndex = 4;
            this.stNODatabaseExpiration.Text = "Database Expiration:";
            this.stNODatabaseExpiration.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // edNODatabaseDate
            // 
            this.edNODatabaseDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edNODatabaseDate.Location = new System.Drawing.Point(130, 45);
            this.edNODatabaseDate.Name = "edNODatabaseDate";
            this.edNODatabaseDate.ReadOnly = true;
            this.edNODatabaseDate.Size = new System.Drawing.Size(100, 20);
            this.edNODatabaseDate.TabIndex = 3;
            // 
            // stNODatabaseDate
            // 
            this.stNODatabaseDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stNODatabaseDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNODatabaseDate.Location = new System.Drawing.Point(6, 45);
            this.stNODatabaseDate.Name = "stNODatabaseDate";
            this.stNODatabaseDate.Size = new System.Drawing.Size(121, 20);
            this.stNODatabaseDate.TabIndex = 2;
            this.stNODatabaseDate.Text = "Database Date:";
            this.stNODatabaseDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // edNOInitialization
            // 
            this.edNOInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edNOInitialization.Location = new System.Drawing.Point(130, 19);
            this.edNOInitialization.Name = "edNOInitialization";
            this.edNOInitialization.ReadOnly = true;
            this.edNOInitialization.Size = new System.Drawing.Size(429, 20);
            this.edNOInitialization.TabIndex = 1;
            // 
            // stNOInitialization
            // 
            this.stNOInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stNOInitialization.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNOInitialization.Location = new System.Drawing.Point(6, 19);
            this.stNOInitialization.Name = "stNOInitialization";
            this.stNOInitialization.Size = new System.Drawing.Size(121, 20);
            this.stNOInitialization.TabIndex = 0;
            this.stNOInitialization.Text = "Initialization:";
            this.stNOInitialization.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gbAllObjects
            // 
            this.gbAllObjects.BackColor = System.Drawing.Color.Transparent;
            this.gbAllObjects.Controls.Add(this.edBuildNo);
            this.gbAllObjects.Controls.Add(this.stBuildNo);
            this.gbAllObjects.Controls.Add(this.edVersion);
            this.gbAllObjects.Controls.Add(this.stVersion);
            this.gbAllObjects.Controls.Add(this.edLicenseExpiration);
            this.gbAllObjects.Controls.Add(this.stLicenseExpiration);
            this.gbAllObjects.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAllObjects.ForeColor = System.Drawing.Color.Blue;
            this.gbAllObjects.Location = new System.Drawing.Point(3, 3);
            this.gbAllObjects.Name = "gbAllObjects";
            this.gbAllObjects.Size = new System.Drawing.Size(568, 73);
            this.gbAllObjects.TabIndex = 0;
            this.gbAllObjects.TabStop = false;
            this.gbAllObjects.Text = "All Objects";
            // 
            // edBuildNo
            // 
            this.edBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edBuildNo.Location = new System.Drawing.Point(459, 44);
            this.edBuildNo.Name = "edBuildNo";
            this.edBuildNo.ReadOnly = true;
            this.edBuildNo.Size = new System.Drawing.Size(100, 20);
            this.edBuildNo.TabIndex = 5;
            // 
            // stBuildNo
            // 
            this.stBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stBuildNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stBuildNo.Location = new System.Drawing.Point(239, 44);
            this.stBuildNo.Name = "stBuildNo";
            this.stBuildNo.Size = new System.Drawing.Size(217, 20);
            this.stBuildNo.TabIndex = 4;
            this.stBuildNo.Text = "Build Number:";
            this.stBuildNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edVersion
            // 
            this.edVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edVersion.Location = new System.Drawing.Point(130, 22);
            this.edVersion.Name = "edVersion";
            this.edVersion.ReadOnly = true;
            this.edVersion.Size = new System.Drawing.Size(100, 20);
            this.edVersion.TabIndex = 1;
            // 
            // stVersion
            // 
            this.stVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stVersion.Location = new System.Drawing.Point(3, 22);
            this.stVersion.Name = "stVersion";
            this.stVersion.Size = new System.Drawing.Size(121, 20);
            this.stVersion.TabIndex = 0;
            this.stVersion.Text = "Component Version:";
            this.stVersion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // edLicenseExpiration
            // 
            this.edLicenseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edLicenseExpiration.Location = new System.Drawing.Point(459, 21);
            this.edLicenseExpiration.Name = "edLicenseExpiration";
            this.edLicenseExpiration.ReadOnly = true;
            this.edLicenseExpiration.Size = new System.Drawing.Size(100, 20);
            this.edLicenseExpiration.TabIndex = 3;
            // 
            // stLicenseExpiration
            // 
            this.stLicenseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stLicenseExpiration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stLicenseExpiration.Location = new System.Drawing.Point(239, 21);
            this.stLicenseExpiration.Name = "stLicenseExpiration";
            this.stLicenseExpiration.Size = new System.Drawing.Size(217, 20);
            this.stLicenseExpiration.TabIndex = 2;
            this.stLicenseExpiration.Text = "License Expiration:";
            this.stLicenseExpiration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbAddressObject
            // 
            this.gbAddressObject.BackColor = System.Drawing.Color.Transparent;
            this.gbAddressObject.Controls.Add(this.edAORBDIDatabaseDate);
            this.gbAddressObject.Controls.Add(this.stAORBDIDatabaseDate);
            this.gbAddressObject.Controls.Add(this.edAOCanadianDatabaseExpiration);
            this.gbAddressObject.Controls.Add(this.stAOCanadianDatabaseExpiration);
            this.gbAddressObject.Controls.Add(this.edAOCanadianDatabaseDate);
            this.gbAddressObject.Controls.Add(this.stAOCanadianDatabaseDate);
            this.gbAddressObject.Controls.Add(this.edAOBuildNo);
            this.gbAddressObject.Controls.Add(this.stAOBuildNo);
            this.gbAddressObject.Controls.Add(this.edAODatabaseExpiration);
            this.gbAddressObject.Controls.Add(this.stAODatabaseExpiration);
            this.gbAddressObject.Controls.Add(this.edAODatabaseDate);
            this.gbAddressObject.Controls.Add(this.stAODatabaseDate);
            this.gbAddressObject.Controls.Add(this.edAOInitialization);
            this.gbAddressObject.Controls.Add(this.stAOInitialization);
            this.gbAddressObject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAddressObject.ForeColor = System.Drawing.Color.Blue;
            this.gbAddressObject.Location = new System.Drawing.Point(3, 188);
            this.gbAddressObject.Name = "gbAddressObject";
            this.gbAddressObject.Size = new System.Drawing.Size(568, 125);
            this.gbAddressObject.TabIndex = 2;
            this.gbAddressObject.TabStop = false;
            this.gbAddressObject.Text = "Address Object";
            // 
            // edAORBDIDatabaseDate
            // 
            this.edAORBDIDatabaseDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edAORBDIDatabaseDate.Location = new System.Drawing.Point(133, 97);
            this.edAORBDIDatabaseDate.Name = "edAORBDIDatabaseDate";
            this.edAORBDIDatabaseDate.ReadOnly = true;
            this.edAORBDIDatabaseDate.Size = new System.Drawing.Size(100, 20);
            this.edAORBDIDatabaseDate.TabIndex = 7;
            // 
            // stAORBDIDatabaseDate
            // 
            this.stAORBDIDatabaseDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stAORBDIDatabaseDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAORBDIDatabaseDate.Location = new System.Drawing.Point(6, 97);
            this.stAORBDIDatabaseDate.Name = "stAORBDIDatabaseDate";
            this.stAORBDIDatabaseDate.Size = new System.Drawing.Size(121, 20);
            this.stAORBDIDatabaseDate.TabIndex = 6;
            this.stAORBDIDatabaseDate.Text = "RBDI Database Date:";
            this.stAORBDIDatabaseDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // edAOCanadianDatabaseExpiration
            // 
            this.edAOCanadianDatabaseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edAOCanadianDatabaseExpiration.Location = new System.Drawing.Point(462, 71);
            this.edAOCanadianDatabaseExpiration.Name = "edAOCanadianDatabaseExpiration";
            this.edAOCanadianDatabaseExpiration.ReadOnly = true;
            this.edAOCanadianDatabaseExpiration.Size = new System.Drawing.Size(100, 20);
            this.edAOCanadianDatabaseExpiration.TabIndex = 11;
            // 
            // stAOCanadianDatabaseExpiration
            // 
            this.stAOCanadianDatabaseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stAOCanadianDatabaseExpiration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAOCanadianDatabaseExpiration.Location = new System.Drawing.Point(239, 71);
            this.stAOCanadianDatabaseExpiration.Name = "stAOCanadianDatabaseExpiration";
            this.stAOCanadianDatabaseExpiration.Size = new System.Drawing.Size(217, 20);
            this.stAOCanadianDatabaseExpiration.TabIndex = 10;
            this.stAOCanadianDatabaseExpiration.Text = "Canadian Database Expiration:";
            this.stAOCanadianDatabaseExpiration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edAOCanadianDatabaseDate
            // 
            this.edAOCanadianDatabaseDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edAOCanadianDatabaseDate.Location = new System.Drawing.Point(462, 45);
            this.edAOCanadianDatabaseDate.Name = "edAOCanadianDatabaseDate";
            this.edAOCanadianDatabaseDate.ReadOnly = true;
            this.edAOCanadianDatabaseDate.Size = new System.Drawing.Size(100, 20);
            this.edAOCanadianDatabaseDate.TabIndex = 9;
            // 
            // stAOCanadianDatabaseDate
            // 
            this.stAOCanadianDatabaseDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stAOCanadianDatabaseDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAOCanadianDatabaseDate.Location = new System.Drawing.Point(239, 45);
            this.stAOCanadianDatabaseDate.Name = "stAOCanadianDatabaseDate";
            this.stAOCanadianDatabaseDate.Size = new System.Drawing.Size(217, 20);
            this.stAOCanadianDatabaseDate.TabIndex = 8;
            this.stAOCanadianDatabaseDate.Text = "Canadian Database Date:";
            this.stAOCanadianDatabaseDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edAOBuildNo
            // 
            this.edAOBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edAOBuildNo.Location = new System.Drawing.Point(462, 97);
            this.edAOBuildNo.Name = "edAOBuildNo";
            this.edAOBuildNo.ReadOnly = true;
            this.edAOBuildNo.Size = new System.Drawing.Size(100, 20);
            this.edAOBuildNo.TabIndex = 13;
            // 
            // stAOBuildNo
            // 
            this.stAOBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stAOBuildNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAOBuildNo.Location = new System.Drawing.Point(239, 97);
            this.stAOBuildNo.Name = "stAOBuildNo";
            this.stAOBuildNo.Size = new System.Drawing.Size(217, 20);
            this.stAOBuildNo.TabIndex = 12;
            this.stAOBuildNo.Text = "Build Number:";
            this.stAOBuildNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edAODatabaseExpiration
            // 
            this.edAODatabaseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edAODatabaseExpiration.Location = new System.Drawing.Point(133, 71);
            this.edAODatabaseExpiration.Name = "edAODatabaseExpiration";
            this.edAODatabaseExpiration.ReadOnly = true;
            this.edAODatabaseExpiration.Size = new System.Drawing.Size(100, 20);
            this.edAODatabaseExpiration.TabIndex = 5;
            // 
            // stAODatabaseExpiration
            // 
            this.stAODatabaseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stAODatabaseExpiration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAODatabaseExpiration.Location = new System.Drawing.Point(6, 71);
            this.stAODatabaseExpiration.Name = "stAODatabaseExpiration";
            this.stAODatabaseExpiration.Size = new System.Drawing.Size(121, 20);
            this.stAODatabaseExpiration.TabIndex = 4;
            this.stAODatabaseExpiration.Text = "Database Expiration:";
            this.stAODatabaseExpiration.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // edAODatabaseDate
            // 
            this.edAODatabaseDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edAODatabaseDate.Location = new System.Drawing.Point(133, 45);
            this.edAODatabaseDate.Name = "edAODatabaseDate";
            this.edAODatabaseDate.ReadOnly = true;
            this.edAODatabaseDate.Size = new System.Drawing.Size(100, 20);
            this.edAODatabaseDate.TabIndex = 3;
            // 
            // stAODatabaseDate
            // 
            this.stAODatabaseDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stAODatabaseDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAODatabaseDate.Location = new System.Drawing.Point(6, 45);
            this.stAODatabaseDate.Name = "stAODatabaseDate";
            this.stAODatabaseDate.Size = new System.Drawing.Size(121, 20);
            this.stAODatabaseDate.TabIndex = 2;
            this.stAODatabaseDate.Text = "Database Date:";
            this.stAODatabaseDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // edAOInitialization
            // 
            this.edAOInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edAOInitialization.Location = new System.Drawing.Point(133, 19);
            this.edAOInitialization.Name = "edAOInitialization";
            this.edAOInitialization.ReadOnly = true;
            this.edAOInitialization.Size = new System.Drawing.Size(429, 20);
            this.edAOInitialization.TabIndex = 1;
            // 
            // stAOInitialization
            // 
            this.stAOInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stAOInitialization.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAOInitialization.Location = new System.Drawing.Point(6, 19);
            this.stAOInitialization.Name = "stAOInitialization";
            this.stAOInitialization.Size = new System.Drawing.Size(121, 20);
            this.stAOInitialization.TabIndex = 0;
            this.stAOInitialization.Text = "Initialization:";
            this.stAOInitialization.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gbPhoneObject
            // 
            this.gbPhoneObject.BackColor = System.Drawing.Color.Transparent;
            this.gbPhoneObject.Controls.Add(this.edPOBuildNo);
            this.gbPhoneObject.Controls.Add(this.stPOBuildNo);
            this.gbPhoneObject.Controls.Add(this.edPODatabaseDate);
            this.gbPhoneObject.Controls.Add(this.stPODatabaseDate);
            this.gbPhoneObject.Controls.Add(this.edPOInitialization);
            this.gbPhoneObject.Controls.Add(this.stPOInitialization);
            this.gbPhoneObject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbPhoneObject.ForeColor = System.Drawing.Color.Blue;
            this.gbPhoneObject.Location = new System.Drawing.Point(3, 425);
            this.gbPhoneObject.Name = "gbPhoneObject";
            this.gbPhoneObject.Size = new System.Drawing.Size(568, 73);
            this.gbPhoneObject.TabIndex = 4;
            this.gbPhoneObject.TabStop = false;
            this.gbPhoneObject.Text = "Phone Object";
            // 
            // edPOBuildNo
            // 
            this.edPOBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edPOBuildNo.Location = new System.Drawing.Point(462, 45);
            this.edPOBuildNo.Name = "edPOBuildNo";
            this.edPOBuildNo.ReadOnly = true;
            this.edPOBuildNo.Size = new System.Drawing.Size(100, 20);
            this.edPOBuildNo.TabIndex = 5;
            // 
            // stPOBuildNo
            // 
            this.stPOBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stPOBuildNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPOBuildNo.Location = new System.Drawing.Point(239, 45);
            this.stPOBuildNo.Name = "stPOBuildNo";
            this.stPOBuildNo.Size = new System.Drawing.Size(217, 20);
            this.stPOBuildNo.TabIndex = 4;
            this.stPOBuildNo.Text = "Build Number:";
            this.stPOBuildNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edPODatabaseDate
            // 
            this.edPODatabaseDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edPODatabaseDate.Location = new System.Drawing.Point(133, 45);
            this.edPODatabaseDate.Name = "edPODatabaseDate";
            this.edPODatabaseDate.ReadOnly = true;
            this.edPODatabaseDate.Size = new System.Drawing.Size(100, 20);
            this.edPODatabaseDate.TabIndex = 3;
            // 
            // stPODatabaseDate
            // 
            this.stPODatabaseDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stPODatabaseDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPODatabaseDate.Location = new System.Drawing.Point(6, 45);
            this.stPODatabaseDate.Name = "stPODatabaseDate";
            this.stPODatabaseDate.Size = new System.Drawing.Size(121, 20);
            this.stPODatabaseDate.TabIndex = 2;
            this.stPODatabaseDate.Text = "Database Date:";
            this.stPODatabaseDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // edPOInitialization
            // 
            this.edPOInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edPOInitialization.Location = new System.Drawing.Point(133, 19);
            this.edPOInitialization.Name = "edPOInitialization";
            this.edPOInitialization.ReadOnly = true;
            this.edPOInitialization.Size = new System.Drawing.Size(429, 20);
            this.edPOInitialization.TabIndex = 1;
            // 
            // stPOInitialization
            // 
            this.stPOInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stPOInitialization.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPOInitialization.Location = new System.Drawing.Point(6, 19);
            this.stPOInitialization.Name = "stPOInitialization";
            this.stPOInitialization.Size = new System.Drawing.Size(121, 20);
            this.stPOInitialization.TabIndex = 0;
            this.stPOInitialization.Text = "Initialization:";
            this.stPOInitialization.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gbEmailObject
            // 
            this.gbEmailObject.BackColor = System.Drawing.Color.Transparent;
            this.gbEmailObject.Controls.Add(this.edEOBuildNo);
            this.gbEmailObject.Controls.Add(this.stEOBuildNo);
            this.gbEmailObject.Controls.Add(this.edEODatabaseExpiration);
            this.gbEmailObject.Controls.Add(this.stEODatabaseExpiration);
            this.gbEmailObject.Controls.Add(this.edEODatabaseDate);
            this.gbEmailObject.Controls.Add(this.stEODatabaseDate);
            this.gbEmailObject.Controls.Add(this.edEOInitialization);
            this.gbEmailObject.Controls.Add(this.stEOInitialization);
            this.gbEmailObject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbEmailObject.ForeColor = System.Drawing.Color.Blue;
            this.gbEmailObject.Location = new System.Drawing.Point(3, 504);
            this.gbEmailObject.Name = "gbEmailObject";
            this.gbEmailObject.Size = new System.Drawing.Size(568, 100);
            this.gbEmailObject.TabIndex = 5;
            this.gbEmailObject.TabStop = false;
            this.gbEmailObject.Text = "Email Object";
            // 
            // edEOBuildNo
            // 
            this.edEOBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edEOBuildNo.Location = new System.Drawing.Point(462, 45);
            this.edEOBuildNo.Name = "edEOBuildNo";
            this.edEOBuildNo.ReadOnly = true;
            this.edEOBuildNo.Size = new System.Drawing.Size(100, 20);
            this.edEOBuildNo.TabIndex = 7;
            // 
            // stEOBuildNo
            // 
            this.stEOBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stEOBuildNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stEOBuildNo.Location = new System.Drawing.Point(239, 45);
            this.stEOBuildNo.Name = "stEOBuildNo";
            this.stEOBuildNo.Size = new System.Drawing.Size(217, 20);
            this.stEOBuildNo.TabIndex = 6;
            this.stEOBuildNo.Text = "Build Number:";
            this.stEOBuildNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edEODatabaseExpiration
            // 
            this.edEODatabaseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edEODatabaseExpiration.Location = new System.Drawing.Point(133, 71);
            this.edEODatabaseExpiration.Name = "edEODatabaseExpiration";
            this.edEODatabaseExpiration.ReadOnly = true;
            this.edEODatabaseExpiration.Size = new System.Drawing.Size(100, 20);
            this.edEODatabaseExpiration.TabIndex = 5;
            // 
            // stEODatabaseExpiration
            // 
            this.stEODatabaseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stEODatabaseExpiration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stEODatabaseExpiration.Location = new System.Drawing.Point(6, 71);
            this.stEODatabaseExpiration.Name = "stEODatabaseExpiration";
            this.stEODatabaseExpiration.Size = new System.Drawing.Size(121, 20);
            this.stEODatabaseExpiration.TabIndex = 4;
            this.stEODatabaseExpiration.Text = "Database Expiration:";
            this.stEODatabaseExpiration.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // edEODatabaseDate
            // 
            this.edEODatabaseDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edEODatabaseDate.Location = new System.Drawing.Point(133, 45);
            this.edEODatabaseDate.Name = "edEODatabaseDate";
            this.edEODatabaseDate.ReadOnly = true;
            this.edEODatabaseDate.Size = new System.Drawing.Size(100, 20);
            this.edEODatabaseDate.TabIndex = 3;
            // 
            // stEODatabaseDate
            // 
            this.stEODatabaseDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stEODatabaseDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stEODatabaseDate.Location = new System.Drawing.Point(6, 45);
            this.stEODatabaseDate.Name = "stEODatabaseDate";
            this.stEODatabaseDate.Size = new System.Drawing.Size(121, 20);
            this.stEODatabaseDate.TabIndex = 2;
            this.stEODatabaseDate.Text = "Database Date:";
            this.stEODatabaseDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // edEOInitialization
            // 
            this.edEOInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edEOInitialization.Location = new System.Drawing.Point(133, 19);
            this.edEOInitialization.Name = "edEOInitialization";
            this.edEOInitialization.ReadOnly = true;
            this.edEOInitialization.Size = new System.Drawing.Size(429, 20);
            this.edEOInitialization.TabIndex = 1;
            // 
            // stEOInitialization
            // 
            this.stEOInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stEOInitialization.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stEOInitialization.Location = new System.Drawing.Point(6, 19);
            this.stEOInitialization.Name = "stEOInitialization";
            this.stEOInitialization.Size = new System.Drawing.Size(121, 20);
            this.stEOInitialization.TabIndex = 0;
            this.stEOInitialization.Text = "Initialization:";
            this.stEOInitialization.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(403, 9);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 6;
            this.cmdOk.Text = "Close";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // gbGeoCoderObject
            // 
            this.gbGeoCoderObject.BackColor = System.Drawing.Color.Transparent;
            this.gbGeoCoderObject.Controls.Add(this.btnGeoCodeLastUsage);
            this.gbGeoCoderObject.Controls.Add(this.edGOBuildNo);
            this.gbGeoCoderObject.Controls.Add(this.stGOBuildNo);
            this.gbGeoCoderObject.Controls.Add(this.edGODatabaseExpiration);
            this.gbGeoCoderObject.Controls.Add(this.stGODatabaseExpiration);
            this.gbGeoCoderObject.Controls.Add(this.edGODatabaseDate);
            this.gbGeoCoderObject.Controls.Add(this.stGODatabaseDate);
            this.gbGeoCoderObject.Controls.Add(this.edGOInitialization);
            this.gbGeoCoderObject.Controls.Add(this.stGOInitialization);
            this.gbGeoCoderObject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbGeoCoderObject.ForeColor = System.Drawing.Color.Blue;
            this.gbGeoCoderObject.Location = new System.Drawing.Point(3, 319);
            this.gbGeoCoderObject.Name = "gbGeoCoderObject";
            this.gbGeoCoderObject.Size = new System.Drawing.Size(568, 100);
            this.gbGeoCoderObject.TabIndex = 3;
            this.gbGeoCoderObject.TabStop = false;
            this.gbGeoCoderObject.Text = "GeoCoder Object";
            // 
            // btnGeoCodeLastUsage
            // 
            this.btnGeoCodeLastUsage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnGeoCodeLastUsage.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnGeoCodeLastUsage.Location = new System.Drawing.Point(381, 71);
            this.btnGeoCodeLastUsage.Name = "btnGeoCodeLastUsage";
            this.btnGeoCodeLastUsage.Size = new System.Drawing.Size(181, 23);
            this.btnGeoCodeLastUsage.TabIndex = 8;
            this.btnGeoCodeLastUsage.Text = "Geo Code Last Usage >>";
            this.btnGeoCodeLastUsage.UseVisualStyleBackColor = true;
            this.btnGeoCodeLastUsage.Visible = false;
            this.btnGeoCodeLastUsage.Click += new System.EventHandler(this.btnGeoCodeLastUsage_Click);
            // 
            // edGOBuildNo
            // 
            this.edGOBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edGOBuildNo.Location = new System.Drawing.Point(462, 45);
            this.edGOBuildNo.Name = "edGOBuildNo";
            this.edGOBuildNo.ReadOnly = true;
            this.edGOBuildNo.Size = new System.Drawing.Size(100, 20);
            this.edGOBuildNo.TabIndex = 7;
            // 
            // stGOBuildNo
            // 
            this.stGOBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stGOBuildNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGOBuildNo.Location = new System.Drawing.Point(239, 45);
            this.stGOBuildNo.Name = "stGOBuildNo";
            this.stGOBuildNo.Size = new System.Drawing.Size(217, 20);
            this.stGOBuildNo.TabIndex = 6;
            this.stGOBuildNo.Text = "Build Number:";
            this.stGOBuildNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edGODatabaseExpiration
            // 
            this.edGODatabaseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edGODatabaseExpiration.Location = new System.Drawing.Point(133, 71);
            this.edGODatabaseExpiration.Name = "edGODatabaseExpiration";
            this.edGODatabaseExpiration.ReadOnly = true;
            this.edGODatabaseExpiration.Size = new System.Drawing.Size(100, 20);
            this.edGODatabaseExpiration.TabIndex = 5;
            // 
            // stGODatabaseExpiration
            // 
            this.stGODatabaseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stGODatabaseExpiration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGODatabaseExpiration.Location = new System.Drawing.Point(6, 71);
            this.stGODatabaseExpiration.Name = "stGODatabaseExpiration";
            this.stGODatabaseExpiration.Size = new System.Drawing.Size(121, 20);
            this.stGODatabaseExpiration.TabIndex = 4;
            this.stGODatabaseExpiration.Text = "Database Expiration:";
            this.stGODatabaseExpiration.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // edGODatabaseDate
            // 
            this.edGODatabaseDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edGODatabaseDate.Location = new System.Drawing.Point(133, 45);
            this.edGODatabaseDate.Name = "edGODatabaseDate";
            this.edGODatabaseDate.ReadOnly = true;
            this.edGODatabaseDate.Size = new System.Drawing.Size(100, 20);
            this.edGODatabaseDate.TabIndex = 3;
            // 
            // stGODatabaseDate
            // 
            this.stGODatabaseDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stGODatabaseDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGODatabaseDate.Location = new System.Drawing.Point(6, 45);
            this.stGODatabaseDate.Name = "stGODatabaseDate";
            this.stGODatabaseDate.Size = new System.Drawing.Size(121, 20);
            this.stGODatabaseDate.TabIndex = 2;
            this.stGODatabaseDate.Text = "Database Date:";
            this.stGODatabaseDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // edGOInitialization
            // 
            this.edGOInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edGOInitialization.Location = new System.Drawing.Point(133, 19);
            this.edGOInitialization.Name = "edGOInitialization";
            this.edGOInitialization.ReadOnly = true;
            this.edGOInitialization.Size = new System.Drawing.Size(429, 20);
            this.edGOInitialization.TabIndex = 1;
            // 
            // stGOInitialization
            // 
            this.stGOInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stGOInitialization.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGOInitialization.Location = new System.Drawing.Point(6, 19);
            this.stGOInitialization.Name = "stGOInitialization";
            this.stGOInitialization.Size = new System.Drawing.Size(121, 20);
            this.stGOInitialization.TabIndex = 0;
            this.stGOInitialization.Text = "Initialization:";
            this.stGOInitialization.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new System.Drawing.Point(484, 9);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 7;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // tlpTestResultsPanel
            // 
            this.tlpTestResultsPanel.BackColor = System.Drawing.Color.Transparent;
            this.tlpTestResultsPanel.ColumnCount = 1;
            this.tlpTestResultsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTestResultsPanel.Controls.Add(this.gbAddressObject, 0, 3);
            this.tlpTestResultsPanel.Controls.Add(this.gbNameObject, 0, 1);
            this.tlpTestResultsPanel.Controls.Add(this.gbAllObjects, 0, 0);
            this.tlpTestResultsPanel.Controls.Add(this.panCmdBtns, 0, 8);
            this.tlpTestResultsPanel.Controls.Add(this.gbEmailObject, 0, 7);
            this.tlpTestResultsPanel.Controls.Add(this.gbPhoneObject, 0, 6);
            this.tlpTestResultsPanel.Controls.Add(this.gbGeoCoderObject, 0, 5);
            this.tlpTestResultsPanel.Location = new System.Drawing.Point(4, 2);
            this.tlpTestResultsPanel.Name = "tlpTestResultsPanel";
            this.tlpTestResultsPanel.RowCount = 9;
            this.tlpTestResultsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTestResultsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTestResultsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTestResultsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTestResultsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTestResultsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTestResultsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTestResultsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTestResultsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTestResultsPanel.Size = new System.Drawing.Size(582, 666);
            this.tlpTestResultsPanel.TabIndex = 8;
            // 
            // panCmdBtns
            // 
            this.panCmdBtns.Controls.Add(this.cmdOk);
            this.panCmdBtns.Controls.Add(this.cmdHelp);
            this.panCmdBtns.Location = new System.Drawing.Point(3, 610);
            this.panCmdBtns.Name = "panCmdBtns";
            this.panCmdBtns.Size = new System.Drawing.Size(568, 56);
            this.panCmdBtns.TabIndex = 6;
            // 
            // gbParseObject
            // 
            this.gbParseObject.BackColor = System.Drawing.Color.Transparent;
            this.gbParseObject.Controls.Add(this.edPEmailBldNo);
            this.gbParseObject.Controls.Add(this.stPEmailBldNo);
            this.gbParseObject.Controls.Add(this.edPEmailInit);
            this.gbParseObject.Controls.Add(this.stEmailInit);
            this.gbParseObject.Controls.Add(this.edPPhoneBldNo);
            this.gbParseObject.Controls.Add(this.stPPhoneBldNo);
            this.gbParseObject.Controls.Add(this.edPPhoneInit);
            this.gbParseObject.Controls.Add(this.stPPhoneInit);
            this.gbParseObject.Controls.Add(this.edPNameBldNo);
            this.gbParseObject.Controls.Add(this.stPNameBldNo);
            this.gbParseObject.Controls.Add(this.edPNameInit);
            this.gbParseObject.Controls.Add(this.stNameInit);
            this.gbParseObject.Controls.Add(this.label4);
            this.gbParseObject.Controls.Add(this.label2);
            this.gbParseObject.Controls.Add(this.label3);
            this.gbParseObject.Controls.Add(this.edPBuildNo);
            this.gbParseObject.Controls.Add(this.edPVersion);
            this.gbParseObject.Controls.Add(this.label1);
            this.gbParseObject.Controls.Add(this.edPLicenseExpiration);
            this.gbParseObject.Controls.Add(this.edParseBldNo);
            this.gbParseObject.Controls.Add(this.stParseBldNo);
            this.gbParseObject.Controls.Add(this.edParseInit);
            this.gbParseObject.Controls.Add(this.stParseInit);
            this.gbParseObject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbParseObject.ForeColor = System.Drawing.Color.Blue;
            this.gbParseObject.Location = new System.Drawing.Point(989, 12);
            this.gbParseObject.Name = "gbParseObject";
            this.gbParseObject.Size = new System.Drawing.Size(568, 342);
            this.gbParseObject.TabIndex = 9;
            this.gbParseObject.TabStop = false;
            this.gbParseObject.Text = "Community Objects";
            // 
            // edPEmailBldNo
            // 
            this.edPEmailBldNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edPEmailBldNo.Location = new System.Drawing.Point(462, 312);
            this.edPEmailBldNo.Name = "edPEmailBldNo";
            this.edPEmailBldNo.ReadOnly = true;
            this.edPEmailBldNo.Size = new System.Drawing.Size(100, 20);
            this.edPEmailBldNo.TabIndex = 32;
            // 
            // stPEmailBldNo
            // 
            this.stPEmailBldNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stPEmailBldNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPEmailBldNo.Location = new System.Drawing.Point(344, 311);
            this.stPEmailBldNo.Name = "stPEmailBldNo";
            this.stPEmailBldNo.Size = new System.Drawing.Size(112, 20);
            this.stPEmailBldNo.TabIndex = 31;
            this.stPEmailBldNo.Text = "Build Number:";
            this.stPEmailBldNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edPEmailInit
            // 
            this.edPEmailInit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edPEmailInit.Location = new System.Drawing.Point(130, 287);
            this.edPEmailInit.Name = "edPEmailInit";
            this.edPEmailInit.ReadOnly = true;
            this.edPEmailInit.Size = new System.Drawing.Size(432, 20);
            this.edPEmailInit.TabIndex = 30;
            // 
            // stEmailInit
            // 
            this.stEmailInit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stEmailInit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stEmailInit.Location = new System.Drawing.Point(6, 290);
            this.stEmailInit.Name = "stEmailInit";
            this.stEmailInit.Size = new System.Drawing.Size(121, 20);
            this.stEmailInit.TabIndex = 29;
            this.stEmailInit.Text = "Email Initialization:";
            this.stEmailInit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // edPPhoneBldNo
            // 
            this.edPPhoneBldNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edPPhoneBldNo.Location = new System.Drawing.Point(462, 252);
            this.edPPhoneBldNo.Name = "edPPhoneBldNo";
            this.edPPhoneBldNo.ReadOnly = true;
            this.edPPhoneBldNo.Size = new System.Drawing.Size(100, 20);
            this.edPPhoneBldNo.TabIndex = 28;
            // 
            // stPPhoneBldNo
            // 
            this.stPPhoneBldNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stPPhoneBldNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPPhoneBldNo.Location = new System.Drawing.Point(344, 251);
            this.stPPhoneBldNo.Name = "stPPhoneBldNo";
            this.stPPhoneBldNo.Size = new System.Drawing.Size(112, 20);
            this.stPPhoneBldNo.TabIndex = 27;
            this.stPPhoneBldNo.Text = "Build Number:";
            this.stPPhoneBldNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edPPhoneInit
            // 
            this.edPPhoneInit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edPPhoneInit.Location = new System.Drawing.Point(130, 228);
            this.edPPhoneInit.Name = "edPPhoneInit";
            this.edPPhoneInit.ReadOnly = true;
            this.edPPhoneInit.Size = new System.Drawing.Size(432, 20);
            this.edPPhoneInit.TabIndex = 26;
            // 
            // stPPhoneInit
            // 
            this.stPPhoneInit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stPPhoneInit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPPhoneInit.Location = new System.Drawing.Point(5, 231);
            this.stPPhoneInit.Name = "stPPhoneInit";
            this.stPPhoneInit.Size = new System.Drawing.Size(121, 20);
            this.stPPhoneInit.TabIndex = 25;
            this.stPPhoneInit.Text = "Phone Initialization:";
            this.stPPhoneInit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // edPNameBldNo
            // 
            this.edPNameBldNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edPNameBldNo.Location = new System.Drawing.Point(462, 134);
            this.edPNameBldNo.Name = "edPNameBldNo";
            this.edPNameBldNo.ReadOnly = true;
            this.edPNameBldNo.Size = new System.Drawing.Size(100, 20);
            this.edPNameBldNo.TabIndex = 24;
            // 
            // stPNameBldNo
            // 
            this.stPNameBldNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stPNameBldNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPNameBldNo.Location = new System.Drawing.Point(344, 134);
            this.stPNameBldNo.Name = "stPNameBldNo";
            this.stPNameBldNo.Size = new System.Drawing.Size(112, 19);
            this.stPNameBldNo.TabIndex = 23;
            this.stPNameBldNo.Text = "Build Number:";
            this.stPNameBldNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edPNameInit
            // 
            this.edPNameInit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edPNameInit.Location = new System.Drawing.Point(130, 110);
            this.edPNameInit.Name = "edPNameInit";
            this.edPNameInit.ReadOnly = true;
            this.edPNameInit.Size = new System.Drawing.Size(432, 20);
            this.edPNameInit.TabIndex = 22;
            // 
            // stNameInit
            // 
            this.stNameInit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stNameInit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNameInit.Location = new System.Drawing.Point(5, 113);
            this.stNameInit.Name = "stNameInit";
            this.stNameInit.Size = new System.Drawing.Size(121, 20);
            this.stNameInit.TabIndex = 21;
            this.stNameInit.Text = "Name Initialization:";
            this.stNameInit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(86, 79);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(396, 2);
            this.label4.TabIndex = 20;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(341, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 20);
            this.label2.TabIndex = 19;
            this.label2.Text = "Build Number:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(239, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(217, 20);
            this.label3.TabIndex = 18;
            this.label3.Text = "License Expiration:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edPBuildNo
            // 
            this.edPBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edPBuildNo.Location = new System.Drawing.Point(462, 41);
            this.edPBuildNo.Name = "edPBuildNo";
            this.edPBuildNo.ReadOnly = true;
            this.edPBuildNo.Size = new System.Drawing.Size(100, 20);
            this.edPBuildNo.TabIndex = 17;
            // 
            // edPVersion
            // 
            this.edPVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edPVersion.Location = new System.Drawing.Point(133, 19);
            this.edPVersion.Name = "edPVersion";
            this.edPVersion.ReadOnly = true;
            this.edPVersion.Size = new System.Drawing.Size(100, 20);
            this.edPVersion.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(6, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 20);
            this.label1.TabIndex = 14;
            this.label1.Text = "Component Version:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // edPLicenseExpiration
            // 
            this.edPLicenseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edPLicenseExpiration.Location = new System.Drawing.Point(462, 18);
            this.edPLicenseExpiration.Name = "edPLicenseExpiration";
            this.edPLicenseExpiration.ReadOnly = true;
            this.edPLicenseExpiration.Size = new System.Drawing.Size(100, 20);
            this.edPLicenseExpiration.TabIndex = 16;
            // 
            // edParseBldNo
            // 
            this.edParseBldNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edParseBldNo.Location = new System.Drawing.Point(462, 194);
            this.edParseBldNo.Name = "edParseBldNo";
            this.edParseBldNo.ReadOnly = true;
            this.edParseBldNo.Size = new System.Drawing.Size(100, 20);
            this.edParseBldNo.TabIndex = 13;
            // 
            // stParseBldNo
            // 
            this.stParseBldNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stParseBldNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stParseBldNo.Location = new System.Drawing.Point(344, 193);
            this.stParseBldNo.Name = "stParseBldNo";
            this.stParseBldNo.Size = new System.Drawing.Size(112, 20);
            this.stParseBldNo.TabIndex = 12;
            this.stParseBldNo.Text = "Build Number:";
            this.stParseBldNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edParseInit
            // 
            this.edParseInit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edParseInit.Location = new System.Drawing.Point(130, 169);
            this.edParseInit.Name = "edParseInit";
            this.edParseInit.ReadOnly = true;
            this.edParseInit.Size = new System.Drawing.Size(432, 20);
            this.edParseInit.TabIndex = 1;
            // 
            // stParseInit
            // 
            this.stParseInit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stParseInit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stParseInit.Location = new System.Drawing.Point(5, 172);
            this.stParseInit.Name = "stParseInit";
            this.stParseInit.Size = new System.Drawing.Size(121, 20);
            this.stParseInit.TabIndex = 0;
            this.stParseInit.Text = "Parse Initialization:";
            this.stParseInit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gbUsageLogMsg
            // 
            this.gbUsageLogMsg.BackColor = System.Drawing.Color.Transparent;
            this.gbUsageLogMsg.Controls.Add(this.rtbGeoLogMsg);
            this.gbUsageLogMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbUsageLogMsg.ForeColor = System.Drawing.Color.Blue;
            this.gbUsageLogMsg.Location = new System.Drawing.Point(588, 5);
            this.gbUsageLogMsg.Name = "gbUsageLogMsg";
            this.gbUsageLogMsg.Size = new System.Drawing.Size(378, 649);
            this.gbUsageLogMsg.TabIndex = 10;
            this.gbUsageLogMsg.TabStop = false;
            this.gbUsageLogMsg.Text = "GeoCoder Last Usage Log:";
            // 
            // rtbGeoLogMsg
            // 
            this.rtbGeoLogMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rtbGeoLogMsg.Location = new System.Drawing.Point(11, 19);
            this.rtbGeoLogMsg.Name = "rtbGeoLogMsg";
            this.rtbGeoLogMsg.ReadOnly = true;
            this.rtbGeoLogMsg.ShowSelectionMargin = true;
            this.rtbGeoLogMsg.Size = new System.Drawing.Size(355, 620);
            this.rtbGeoLogMsg.TabIndex = 1;
            this.rtbGeoLogMsg.Text = "";
            this.rtbGeoLogMsg.WordWrap = false;
            // 
            // ConfigurationTestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1569, 680);
            this.Controls.Add(this.gbUsageLogMsg);
            this.Controls.Add(this.tlpTestResultsPanel);
            this.Controls.Add(this.gbParseObject);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationTestForm";
            this.ShowInTaskbar = false;
            this.Text = "Test Configuration Results";
            this.gbNameObject.ResumeLayout(false);
            this.gbNameObject.PerformLayout();
            this.gbAllObjects.ResumeLayout(false);
            this.gbAllObjects.PerformLayout();
            this.gbAddressObject.ResumeLayout(false);
            this.gbAddressObject.PerformLayout();
            this.gbPhoneObject.ResumeLayout(false);
            this.gbPhoneObject.PerformLayout();
            this.gbEmailObject.ResumeLayout(false);
            this.gbEmailObject.PerformLayout();
            this.gbGeoCoderObject.ResumeLayout(false);
            this.gbGeoCoderObject.PerformLayout();
            this.tlpTestResultsPanel.ResumeLayout(false);
            this.panCmdBtns.ResumeLayout(false);
            this.gbParseObject.ResumeLayout(false);
            this.gbParseObject.PerformLayout();
            this.gbUsageLogMsg.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// Plain data carrier filled by the caller before it builds the dialog. Each string
		/// defaults to "", so unset values show as empty text boxes.
		/// </summary>
		public class ConfigurationTest
		{
			public string NOInitialization = "";
			public string NODatabaseDate = "";
			public string NODatabaseExpiration = "";
			public string NOBuildNo = "";
			public string AOInitialization = "";
			public string AODatabaseDate = "";
			public string AODatabaseExpiration = "";
			public string AOCanadianDatabaseDate = "";
			public string AOCanadianDatabaseExpiration = "";
			public string AORBDIDatabaseDate = "";
			public string AOBuildNo = "";
		    public string ParseObjInit = "";
		    public string ParseOBuildNo = "";
			public string GOInitialization = "";
			public string GODatabaseDate = "";
			public string GODatabaseExpiration = "";
			public string GOBuildNo = "";
			public string GOLastUsageMessage = "";
			public string POInitialization = "";
			public string PODatabaseDate = "";
			public string POBuildNo = "";
			public string EOInitialization = "";
			public string EODatabaseDate = "";
			public string EODatabaseExpiration = "";
			public string EOBuildNo = "";
			/// <summary>
			/// Bit flags tested with &amp;. With the default 0, all five product groups (Name,
			/// Address, GeoCoder, Phone, Email) are hidden, leaving only All Objects and the
			/// buttons.
			/// </summary>
			public EVCSettings.eLicenses LicensedProducts = 0;
			/// <summary>
			/// Left unset, this is default(DateTime) with year 1, which InitializeControls displays
			/// as "(Non Expiring)".
			/// </summary>
			public DateTime LicenseExpiration;
		}
	}
}
