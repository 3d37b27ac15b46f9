/*
 * A modal dialog in an SSIS component designer where the user picks which column receives each of
 * fourteen geocode output values. The constructor builds the controls, then InitializeControls
 * pairs each combo box with an output-field name, loads the current choices from
 * Data.GeoCode.OutputFields, and disables fields by license and community mode. The OK handler is
 * where this form's code writes the selections back into the same OutputFields entries. SetError
 * stores a validation error from outside, and the next Activated event shows it as a balloon on
 * the matching field and then clears it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using QuadeVik;

namespace ValtaLia {
  public class GeoCoderObjectOutputColumnsForm : QuadeVik.MDSSISForm {

    #region Variables

    IDTSComponentMetaData100 ComponentMetaData = null;
    EVCData Data = null;
    EVCSettings Settings = null;
    private MDSSISDataStore.ErrorInfo Error = null;

    /// <summary>
    /// The order of this array is significant: element i is loaded from and saved to
    /// Data.GeoCode.OutputFields[i + 2].
    /// </summary>
    QuadeVik.MDSSISForm.FieldInfo[] GeoCodeObjects = null;

    #endregion

    /// <summary>
    /// Data keeps the object that data_ referred to at construction, so the form changes that
    /// object's contents; assigning a new object to the field would not change the caller's
    /// variable. InitializeComponent must run before InitializeControls, because the combo boxes
    /// that InitializeControls wraps are created there.
    /// </summary>
    public GeoCoderObjectOutputColumnsForm( IDTSComponentMetaData100 componentMetaData_, ref EVCData data_, EVCSettings settings_ ) {

      ComponentMetaData = componentMetaData_;
      Data = data_;
      Settings = settings_;
      InitializeComponent();

      // Only the first input's virtual columns are offered as choices for the fields.
      IDTSVirtualInputColumnCollection100 vInputs = ComponentMetaData.InputCollection[0].GetVirtualInput().VirtualInputColumnCollection;
      InitializeControls( vInputs );
    }

    private void ConfigForCommunity() {
      // Disabling OK means the save path in cmdOk_Click cannot run. The loop reads GeoCodeObjects,
      // so this method only works after InitializeControls has filled it.
      this.cmdOk.Enabled = false;
      this.TopMost = true;
      this.Text = this.Text + " ( Community Edition )";
      for( int i = 0; i < GeoCodeObjects.Length; i++ ) {
        GeoCodeObjects[i].Field.Enabled = false;
      }
    }

    private void InitializeControls( IDTSVirtualInputColumnCollection100 virtualColumns_ ) {
      // Keep this order in step with the index pairs below and in cmdOk_Click. Each name comes
      // from the output-field enum's ToString, and these are the same names that HasControlId
      // checks.
      GeoCodeObjects = new FieldInfo[] {
        new FieldInfo( this.cbCounty,EVCData.GeoCodeObject.eOutputFields.GOutCounty.ToString() ),
        new FieldInfo( this.cbCountyFIPS,EVCData.GeoCodeObject.eOutputFields.GOutCountyFIPS.ToString() ),
        new FieldInfo( this.cbPlaceCode,EVCData.GeoCodeObject.eOutputFields.GOutPlaceCode.ToString() ),
        new FieldInfo( this.cbPlaceName,EVCData.GeoCodeObject.eOutputFields.GOutPlaceName.ToString() ),
        new FieldInfo( this.cbTimeZone,EVCData.GeoCodeObject.eOutputFields.GOutTimeZone.ToString() ),
        new FieldInfo( this.cbTimeZoneCode,EVCData.GeoCodeObject.eOutputFields.GOutTimeZoneCode.ToString() ),
        new FieldInfo( this.cbCBSACode,EVCData.GeoCodeObject.eOutputFields.GOutCBSACode.ToString() ),
        new FieldInfo( this.cbCBSALevel,EVCData.GeoCodeObject.eOutputFields.GOutCBSALevel.ToString() ),
        new FieldInfo( this.cbCBSATitle,EVCData.GeoCodeObject.eOutputFields.GOutCBSATitle.ToString() ),
        new FieldInfo( this.cbCBSADivisionCode,EVCData.GeoCodeObject.eOutputFields.GOutCBSADivisionCode.ToString() ),
        new FieldInfo( this.cbCBSADivisionLevel,EVCData.GeoCodeObject.eOutputFields.GOutCBSADivisionLevel.ToString() ),
        new FieldInfo( this.cbCBSADivisionTitle,EVCData.GeoCodeObject.eOutputFields.GOutCBSADivisionTitle.ToString() ),
        new FieldInfo( this.cbCensusBlock,EVCData.GeoCodeObject.eOutputFields.GOutCensusBlock.ToString() ),
        new FieldInfo( this.cbCensusTract,EVCData.GeoCodeObject.eOutputFields.GOutCensusTract.ToString() ) };

      // The array and the upstream columns go to the base class before any saved value is loaded
      // into a control.
      this.InitializeFieldObjects( GeoCodeObjects, virtualColumns_ );

      // Load data into fields
      this.SetFieldControlData( this.GeoCodeObjects[0], this.Data.GeoCode.OutputFields[2] );
      // There is a fixed offset of two: GeoCodeObjects[0] (county) uses OutputFields[2], and
      // GeoCodeObjects[13] (census tract) uses OutputFields[15]. OutputFields[0] and [1] are not
      // touched by this form.
      this.SetFieldControlData( this.GeoCodeObjects[1], this.Data.GeoCode.OutputFields[3] );
      this.SetFieldControlData( this.GeoCodeObjects[2], this.Data.GeoCode.OutputFields[4] );
      this.SetFieldControlData( this.GeoCodeObjects[3], this.Data.GeoCode.OutputFields[5] );
      this.SetFieldControlData( this.GeoCodeObjects[4], this.Data.GeoCode.OutputFields[6] );
      this.SetFieldControlData( this.GeoCodeObjects[5], this.Data.GeoCode.OutputFields[7] );
      this.SetFieldControlData( this.GeoCodeObjects[6], this.Data.GeoCode.OutputFields[8] );
      this.SetFieldControlData( this.GeoCodeObjects[7], this.Data.GeoCode.OutputFields[9] );
      this.SetFieldControlData( this.GeoCodeObjects[8], this.Data.GeoCode.OutputFields[10] );
      this.SetFieldControlData( this.GeoCodeObjects[9], this.Data.GeoCode.OutputFields[11] );
      this.SetFieldControlData( this.GeoCodeObjects[10], this.Data.GeoCode.OutputFields[12] );
      this.SetFieldControlData( this.GeoCodeObjects[11], this.Data.GeoCode.OutputFields[13] );
      this.SetFieldControlData( this.GeoCodeObjects[12], this.Data.GeoCode.OutputFields[14] );
      this.SetFieldControlData( this.GeoCodeObjects[13], this.Data.GeoCode.OutputFields[15] );

      // The AND is zero only when neither the GeoCode flag nor the GeoPoint flag is set in
      // LicensedProducts. In that case ten controls are disabled, including place code and place
      // name in the geographic group. County, county FIPS, time zone and time zone code stay
      // enabled.
      if( 0 == ( this.Settings.LicensedProducts & ( EVCSettings.eLicenses.GeoCode | EVCSettings.eLicenses.GeoPoint ) ) ) {
        this.gbCensus.Text = "Census Information (not available at Zip Code level)";
        this.gbCensus.ForeColor = Color.Gray;
        this.cbPlaceCode.Enabled = false;
        this.cbPlaceName.Enabled = false;
        this.cbCBSACode.Enabled = false;
        this.cbCBSALevel.Enabled = false;
        this.cbCBSATitle.Enabled = false;
        this.cbCBSADivisionCode.Enabled = false;
        this.cbCBSADivisionLevel.Enabled = false;
        this.cbCBSADivisionTitle.Enabled = false;
        this.cbCensusBlock.Enabled = false;
        this.cbCensusTract.Enabled = false;
      }

      // This runs after the license check, so in community mode every field ends up disabled,
      // whatever the license.
      if( this.Settings.IsCommunityMode() ) {
        this.ConfigForCommunity();
      }
    }

    #region Events

    /// <summary>
    /// This must mirror the load in InitializeControls index for index, or selections would be
    /// saved to the wrong output field. Setting DialogResult is what ends a dialog shown modally.
    /// </summary>
    void cmdOk_Click( object sender, EventArgs e ) {
      // Save all data
      this.GetFieldControlData( GeoCodeObjects[0], ref Data.GeoCode.OutputFields[2] );
      this.GetFieldControlData( GeoCodeObjects[1], ref Data.GeoCode.OutputFields[3] );
      this.GetFieldControlData( GeoCodeObjects[2], ref Data.GeoCode.OutputFields[4] );
      this.GetFieldControlData( GeoCodeObjects[3], ref Data.GeoCode.OutputFields[5] );
      this.GetFieldControlData( GeoCodeObjects[4], ref Data.GeoCode.OutputFields[6] );
      this.GetFieldControlData( GeoCodeObjects[5], ref Data.GeoCode.OutputFields[7] );
      this.GetFieldControlData( GeoCodeObjects[6], ref Data.GeoCode.OutputFields[8] );
      this.GetFieldControlData( GeoCodeObjects[7], ref Data.GeoCode.OutputFields[9] );
      this.GetFieldControlData( GeoCodeObjects[8], ref Data.GeoCode.OutputFields[10] );
      this.GetFieldControlData( GeoCodeObjects[9], ref Data.GeoCode.OutputFields[11] );
      this.GetFieldControlData( GeoCodeObjects[10], ref Data.GeoCode.OutputFields[12] );
      this.GetFieldControlData( GeoCodeObjects[11], ref Data.GeoCode.OutputFields[13] );
      this.GetFieldControlData( GeoCodeObjects[12], ref Data.GeoCode.OutputFields[14] );
      this.GetFieldControlData( GeoCodeObjects[13], ref Data.GeoCode.OutputFields[15] );
      this.DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Activated fires each time the form gains focus, so an error set with SetError before the
    /// form is shown or reactivated appears then.
    /// </summary>
    private void GeoCoderObjectOutputColumnsForm_Activated( object sender, EventArgs e ) {
      // Check if there is an error.  Highlight the field with the error, and select the field.
      if( null != Error ) {
        for( int i = 0; i < GeoCodeObjects.Length; i++ ) {
          // The stored error's Control is compared with each entry's Control, and the loop stops
          // at the first match. If nothing matches, no balloon appears.
          if( GeoCodeObjects[i].Control == Error.Control ) {
            GeoCodeObjects[i].Field.Focus();
            GeoCodeObjects[i].Field.ShowBalloon( Error.ShortMessage, Error.LongMessage );
            break;
          }
        }
        // The error is cleared even when no field matched, so it is shown at most once.
        Error = null;
      }
    }

    private void cmdCancel_Click( object sender, EventArgs e ) {
      // Selections are not saved on Cancel.
      this.DialogResult = DialogResult.Cancel;
    }

    private void cmdHelp_Click( object sender, EventArgs e ) {
      // Process.Start hands this location to the shell, which opens it in the default handler.
      System.Diagnostics.Process.Start( MDHelpUrlsLoc.ContactVerifyGeoCodeOutputHtm );
    }
    
    #endregion

    /// <summary>
    /// Called to configure the error that occurred with user selections while validating.
    /// This function causes the form to display the error when the user returns.
    /// </summary>
    public void SetError( MDSSISDataStore.ErrorInfo error_ ) {
      // Only stores the error. It is displayed by the Activated handler.
      Error = error_;
    }

    /// <summary>
    /// Called to check if the control is handled by this object.
    /// </summary>
    public static bool HasControlId( string control_ ) {
      // This is static, so callers can route an error to this form before creating one. The list
      // holds the same fourteen names as InitializeControls; the order differs, but only
      // membership matters here.
      string[] names = new string[] {
        EVCData.GeoCodeObject.eOutputFields.GOutCounty.ToString(),
        EVCData.GeoCodeObject.eOutputFields.GOutCountyFIPS.ToString(),
        EVCData.GeoCodeObject.eOutputFields.GOutPlaceCode.ToString(),
        EVCData.GeoCodeObject.eOutputFields.GOutPlaceName.ToString(),
        EVCData.GeoCodeObject.eOutputFields.GOutTimeZone.ToString(),
        EVCData.GeoCodeObject.eOutputFields.GOutTimeZoneCode.ToString(),
        EVCData.GeoCodeObject.eOutputFields.GOutCBSACode.ToString(),
        EVCData.GeoCodeObject.eOutputFields.GOutCBSALevel.ToString(),
        EVCData.GeoCodeObject.eOutputFields.GOutCBSATitle.ToString(),
        EVCData.GeoCodeObject.eOutputFields.GOutCBSADivisionCode.ToString(),
        EVCData.GeoCodeObject.eOutputFields.GOutCBSADivisionTitle.ToString(),
        EVCData.GeoCodeObject.eOutputFields.GOutCBSADivisionLevel.ToString(),
        EVCData.GeoCodeObject.eOutputFields.GOutCensusBlock.ToString(),
        EVCData.GeoCodeObject.eOutputFields.GOutCensusTract.ToString()
      };
      foreach( string name in names ) {
        // The comparison is exact and case-sensitive. A null argument returns false, because none
        // of the enum names is null.
        if( name == control_ ) {
          return true;
        }
      }
      return false;
    }

    #region Windows Form Designer generated code

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Designer-generated disposal: the components container is released only when disposing is
    /// true, then the base form disposes its controls.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      if( disposing && ( components != null ) ) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Designer-generated layout: it creates the two group boxes, fourteen field combo boxes with
    /// their labels, and the OK, Cancel and Help buttons. It also wires the click and Activated
    /// handlers that the methods above depend on.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( GeoCoderObjectOutputColumnsForm ) );
      this.gbGeographic = new System.Windows.Forms.GroupBox();
      this.cbPlaceName = new QuadeVik.MDFieldComboBox();
      this.stPlaceName = new System.Windows.Forms.Label();
      this.cbPlaceCode = new QuadeVik.MDFieldComboBox();
      this.stPlaceCode = new System.Windows.Forms.Label();
      this.stCounty = new System.Windows.Forms.Label();
      this.cbCounty = new QuadeVik.MDFieldComboBox();
      this.cbTimeZoneCode = new QuadeVik.MDFieldComboBox();
      this.stTimeZoneCode = new System.Windows.Forms.Label();
      this.cbTimeZone = new QuadeVik.MDFieldComboBox();
      this.stTimeZone = new System.Windows.Forms.Label();
      this.stCountyFIPS = new System.Windows.Forms.Label();
      this.cbCountyFIPS = new QuadeVik.MDFieldComboBox();
      this.gbCensus = new System.Windows.Forms.GroupBox();
      this.cbCensusTract = new QuadeVik.MDFieldComboBox();
      this.stCensusTract = new System.Windows.Forms.Label();
      this.cbCensusBlock = new QuadeVik.MDFieldComboBox();
      this.stCensusBlock = new System.Windows.Forms.Label();
      this.cbCBSADivisionTitle = new QuadeVik.MDFieldComboBox();
      this.stCBSADivisionTitle = new System.Windows.Forms.Label();
      this.cbCBSADivisionLevel = new QuadeVik.MDFieldComboBox();
      this.stCBSADivisionLevel = new System.Windows.Forms.Label();
      this.cbCBSADivisionCode = new QuadeVik.MDFieldComboBox();
      this.stCBSADivisionCode = new System.Windows.Forms.Label();
      this.cbCBSATitle = new QuadeVik.MDFieldComboBox();
      this.stCBSATitle = new System.Windows.Forms.Label();
      this.cbCBSALevel = new QuadeVik.MDFieldComboBox();
      this.stCBSALevel = new System.Windows.Forms.Label();
      this.cbCBSACode = new QuadeVik.MDFieldComboBox();
      this.stCBSACode = new System.Windows.Forms.Label();
      this.cmdCancel = new System.Windows.Forms.Button();
      this.cmdOk = new System.Windows.Forms.Button();
      this.cmdHelp = new System.Windows.Forms.Button();
      this.gbGeographic.SuspendLayout();
      this.gbCensus.SuspendLayout();
      this.SuspendLayout();
      //
      // gbGeographic
      //
      this.gbGeographic.BackColor = System.Drawing.Color.Transparent;
      this.gbGeographic.Controls.Add( this.cbPlaceName );
      this.gbGeographic.Controls.Add( this.stPlaceName );
      this.gbGeographic.Controls.Add( this.cbPlaceCode );
      this.gbGeographic.Controls.Add( this.stPlaceCode );
      this.gbGeographic.Controls.Add( this.stCounty );
      this.gbGeographic.Controls.Add( this.cbCounty );
      this.gbGeographic.Controls.Add( this.cbTimeZoneCode );
      this.gbGeographic.Controls.Add( this.stTimeZoneCode );
      this.gbGeographic.Controls.Add( this.cbTimeZone );
      this.gbGeographic.Controls.Add( this.stTimeZone );
      this.gbGeographic.Controls.Add( this.stCountyFIPS );
      this.gbGeographic.Controls.Add( this.cbCountyFIPS );
      this.gbGeographic.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.gbGeographic.ForeColor = System.Drawing.Color.Blue;
      this.gbGeographic.Location = new System.Drawing.Point( 9, 12 );
      this.gbGeographic.Name = "gbGeographic";
      this.gbGeographic.Size = new System.Drawing.Size( 594, 130 );
      this.gbGeographic.TabIndex = 0;
      this.gbGeographic.TabStop = false;
      this.gbGeographic.Text = "Geographic Information";
      //
      // cbPlaceName
      //
      this.cbPlaceName.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.cbPlaceName.FormattingEnabled = true;
      this.cbPlaceName.Location = new System.Drawing.Point( 419, 46 );
      this.cbPlaceName.Name = "cbPlaceName";
      this.cbPlaceName.Size = new System.Drawing.Size( 164, 21 );
      this.cbPlaceName.TabIndex = 7;
      //
      // stPlaceName
      //
      this.stPlaceName.BackColor = System.Drawing.Color.Transparent;
      this.stPlaceName.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.stPlaceName.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stPlaceName.Location = new System.Drawing.Point( 303, 46 );
      this.stPlaceName.Name = "stPlaceName";
      this.stPlaceName.Size = new System.Drawing.Size( 116, 21 );
      this.stPlaceName.TabIndex = 6;
      this.stPlaceName.Text = "Place Name:";
      this.stPlaceName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // cbPlaceCode
      //
      this.cbPlaceCode.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.cbPlaceCode.FormattingEnabled = true;
      this.cbPlaceCode.Location = new System.Drawing.Point( 419, 18 );
      this.cbPlaceCode.Name = "cbPlaceCode";
      this.cbPlaceCode.Size = new System.Drawing.Size( 164, 21 );
      this.cbPlaceCode.TabIndex = 5;
      //
      // stPlaceCode
      //
      this.stPlaceCode.BackColor = System.Drawing.Color.Transparent;
      this.stPlaceCode.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.stPlaceCode.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stPlaceCode.Location = new System.Drawing.Point( 303, 18 );
      this.stPlaceCode.Name = "stPlaceCode";
      this.stPlaceCode.Size = new System.Drawing.Size( 116, 21 );
      this.stPlaceCode.TabIndex = 4;
      this.stPlaceCode.Text = "Place Code:";
      this.stPlaceCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // stCounty
      //
      this.stCounty.BackColor = System.Drawing.Color.Transparent;
      this.stCounty.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.stCounty.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stCounty.Location = new System.Drawing.Point( 8, 19 );
      this.stCounty.Name = "stCounty";
      this.stCounty.Size = new System.Drawing.Size( 125, 21 );
      this.stCounty.TabIndex = 0;
      this.stCounty.Text = "County Name:";
      this.stCounty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // cbCounty
      //
      this.cbCounty.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.cbCounty.FormattingEnabled = true;
      this.cbCounty.Location = new System.Drawing.Point( 133, 19 );
      this.cbCounty.Name = "cbCounty";
      this.cbCounty.Size = new System.Drawing.Size( 164, 21 );
      this.cbCounty.TabIndex = 1;
      //
      // cbTimeZoneCode
      //
      this.cbTimeZoneCode.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.cbTimeZoneCode.FormattingEnabled = true;
      this.cbTimeZoneCode.Location = new System.Drawing.Point( 420, 100 );
      this.cbTimeZoneCode.Name = "cbTimeZoneCode";
      this.cbTimeZoneCode.Size = new System.Drawing.Size( 164, 21 );
      this.cbTimeZoneCode.TabIndex = 11;
      //
      // stTimeZoneCode
      //
      this.stTimeZoneCode.BackColor = System.Drawing.Color.Transparent;
      this.stTimeZoneCode.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.stTimeZoneCode.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stTimeZoneCode.Location = new System.Drawing.Point( 303, 100 );
      this.stTimeZoneCode.Name = "stTimeZoneCode";
      this.stTimeZoneCode.Size = new System.Drawing.Size( 116, 21 );
      this.stTimeZoneCode.TabIndex = 10;
      this.stTimeZoneCode.Text = "Time Zone Code:";
      this.stTimeZoneCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // cbTimeZone
      //
      this.cbTimeZone.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.cbTimeZone.FormattingEnabled = true;
      this.cbTimeZone.Location = new System.Drawing.Point( 420, 74 );
      this.cbTimeZone.Name = "cbTimeZone";
      this.cbTimeZone.Size = new System.Drawing.Size( 164, 21 );
      this.cbTimeZone.TabIndex = 9;
      //
      // stTimeZone
      //
      this.stTimeZone.BackColor = System.Drawing.Color.Transparent;
      this.stTimeZone.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.stTimeZone.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stTimeZone.Location = new System.Drawing.Point( 303, 74 );
      this.stTimeZone.Name = "stTimeZone";
      this.stTimeZone.Size = new System.Drawing.Size( 116, 21 );
      this.stTimeZone.TabIndex = 8;
      this.stTimeZone.Text = "Time Zone:";
      this.stTimeZone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // stCountyFIPS
      //
      this.stCountyFIPS.BackColor = System.Drawing.Color.Transparent;
      this.stCountyFIPS.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.stCountyFIPS.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stCountyFIPS.Location = new System.Drawing.Point( 8, 46 );
      this.stCountyFIPS.Name = "stCountyFIPS";
      this.stCountyFIPS.Size = new System.Drawing.Size( 125, 21 );
      this.stCountyFIPS.TabIndex = 2;
      this.stCountyFIPS.Text = "County FIPS:";
      this.stCountyFIPS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // cbCountyFIPS
      //
      this.cbCountyFIPS.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.cbCountyFIPS.FormattingEnabled = true;
      this.cbCountyFIPS.Location = new System.Drawing.Point( 133, 46 );
      this.cbCountyFIPS.Name = "cbCountyFIPS";
      this.cbCountyFIPS.Size = new System.Drawing.Size( 164, 21 );
      this.cbCountyFIPS.TabIndex = 3;
      //
      // gbCensus
      //
      this.gbCensus.BackColor = System.Drawing.Color.Transparent;
      this.gbCensus.Controls.Add( this.cbCensusTract );
      this.gbCensus.Controls.Add( this.stCensusTract );
      this.gbCensus.Controls.Add( this.cbCensusBlock );
      this.gbCensus.Controls.Add( this.stCensusBlock );
      this.gbCensus.Controls.Add( this.cbCBSADivisionTitle );
      this.gbCensus.Controls.Add( this.stCBSADivisionTitle );
      this.gbCensus.Controls.Add( this.cbCBSADivisionLevel );
      this.gbCensus.Controls.Add( this.stCBSADivisionLevel );
      this.gbCensus.Controls.Add( this.cbCBSADivisionCode );
      this.gbCensus.Controls.Add( this.stCBSADivisionCode );
      this.gbCensus.Controls.Add( this.cbCBSATitle );
      this.gbCensus.Controls.Add( this.stCBSATitle );
      this.gbCensus.Controls.Add( this.cbCBSALevel );
      this.gbCensus.Controls.Add( this.stCBSALevel );
      this.gbCensus.Controls.Add( this.cbCBSACode );
      this.gbCensus.Controls.Add( this.stCBSACode );
      this.gbCensus.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.gbCensus.ForeColor = System.Drawing.Color.Blue;
      this.gbCensus.Location = new System.Drawing.Point( 9, 148 );
      this.gbCensus.Name = "gbCensus";
      this.gbCensus.Size = new System.Drawing.Size( 594, 131 );
      this.gbCensus.TabIndex = 1;
      this.gbCensus.TabStop = false;
      this.gbCensus.Text = "Census Information";
      //
      // cbCensusTract
      //
      this.cbCensusTract.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.cbCensusTract.FormattingEnabled = true;
      this.cbCensusTract.Location = new System.Drawing.Point( 420, 100 );
      this.cbCensusTract.Name = "cbCensusTract";
      this.cbCensusTract.Size = new System.Drawing.Size( 164, 21 );
      this.cbCensusTract.TabIndex = 15;
      //
      // stCensusTract
      //
      this.stCensusTract.BackColor = System.Drawing.Color.Transparent;
      this.stCensusTract.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.stCensusTract.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stCensusTract.Location = new System.Drawing.Point( 303, 100 );
      this.stCensusTract.Name = "stCensusTract";
      this.stCensusTract.Size = new System.Drawing.Size( 116, 21 );
      this.stCensusTract.TabIndex = 14;
      this.stCensusTract.Text = "Census Tract:";
      this.stCensusTract.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // cbCensusBlock
      //
      this.cbCensusBlock.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.cbCensusBlock.FormattingEnabled = true;
      this.cbCensusBlock.Location = new System.Drawing.Point( 420, 73 );
      this.cbCensusBlock.Name = "cbCensusBlock";
      this.cbCensusBlock.Size = new System.Drawing.Size( 164, 21 );
      this.cbCensusBlock.TabIndex = 13;
      //
      // stCensusBlock
      //
      this.stCensusBlock.BackColor = System.Drawing.Color.Transparent;
      this.stCensusBlock.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.stCensusBlock.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stCensusBlock.Location = new System.Drawing.Point( 303, 73 );
      this.stCensusBlock.Name = "stCensusBlock";
      this.stCensusBlock.Size = new System.Drawing.Size( 116, 21 );
      this.stCensusBlock.TabIndex = 12;
      this.stCensusBlock.Text = "Census Block:";
      this.stCensusBlock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // cbCBSADivisionTitle
      //
      this.cbCBSADivisionTitle.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.cbCBSADivisionTitle.FormattingEnabled = true;
      this.cbCBSADivisionTitle.Location = new System.Drawing.Point( 420, 46 );
      this.cbCBSADivisionTitle.Name = "cbCBSADivisionTitle";
      this.cbCBSADivisionTitle.Size = new System.Drawing.Size( 164, 21 );
      this.cbCBSADivisionTitle.TabIndex = 11;
      //
      // stCBSADivisionTitle
      //
      this.stCBSADivisionTitle.BackColor = System.Drawing.Color.Transparent;
      this.stCBSADivisionTitle.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.stCBSADivisionTitle.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stCBSADivisionTitle.Location = new System.Drawing.Point( 303, 46 );
      this.stCBSADivisionTitle.Name = "stCBSADivisionTitle";
      this.stCBSADivisionTitle.Size = new System.Drawing.Size( 116, 21 );
      this.stCBSADivisionTitle.TabIndex = 10;
      this.stCBSADivisionTitle.Text = "CBSA Division Title:";
      this.stCBSADivisionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // cbCBSADivisionLevel
      //
      this.cbCBSADivisionLevel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.cbCBSADivisionLevel.FormattingEnabled = true;
      this.cbCBSADivisionLevel.Location = new System.Drawing.Point( 420, 19 );
      this.cbCBSADivisionLevel.Name = "cbCBSADivisionLevel";
      this.cbCBSADivisionLevel.Size = new System.Drawing.Size( 164, 21 );
      this.cbCBSADivisionLevel.TabIndex = 9;
      //
      // stCBSADivisionLevel
      //
      this.stCBSADivisionLevel.BackColor = System.Drawing.Color.Transparent;
      this.stCBSADivisionLevel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.stCBSADivisionLevel.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stCBSADivisionLevel.Location = new System.Drawing.Point( 303, 19 );
      this.stCBSADivisionLevel.Name = "stCBSADivisionLevel";
      this.stCBSADivisionLevel.Size = new System.Drawing.Size( 116, 21 );
      this.stCBSADivisionLevel.TabIndex = 8;
      this.stCBSADivisionLevel.Text = "CBSA Division Level:";
      this.stCBSADivisionLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // cbCBSADivisionCode
      //
      this.cbCBSADivisionCode.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.cbCBSADivisionCode.FormattingEnabled = true;
      this.cbCBSADivisionCode.Location = new System.Drawing.Point( 133, 100 );
      this.cbCBSADivisionCode.Name = "cbCBSADivisionCode";
      this.cbCBSADivisionCode.Size = new System.Drawing.Size( 164, 21 );
      this.cbCBSADivisionCode.TabIndex = 7;
      //
      // stCBSADivisionCode
      //
      this.stCBSADivisionCode.BackColor = System.Drawing.Color.Transparent;
      this.stCBSADivisionCode.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.stCBSADivisionCode.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stCBSADivisionCode.Location = new System.Drawing.Point( 8, 100 );
      this.stCBSADivisionCode.Name = "stCBSADivisionCode";
      this.stCBSADivisionCode.Size = new System.Drawing.Size( 125, 21 );
      this.stCBSADivisionCode.TabIndex = 6;
      this.stCBSADivisionCode.Text = "CBSA Division Code:";
      this.stCBSADivisionCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // cbCBSATitle
      //
      this.cbCBSATitle.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.cbCBSATitle.FormattingEnabled = true;
      this.cbCBSATitle.Location = new System.Drawing.Point( 133, 73 );
      this.cbCBSATitle.Name = "cbCBSATitle";
      this.cbCBSATitle.Size = new System.Drawing.Size( 164, 21 );
      this.cbCBSATitle.TabIndex = 5;
      //
      // stCBSATitle
      //
      this.stCBSATitle.BackColor = System.Drawing.Color.Transparent;
      this.stCBSATitle.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.stCBSATitle.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stCBSATitle.Location = new System.Drawing.Point( 8, 73 );
      this.stCBSATitle.Name = "stCBSATitle";
      this.stCBSATitle.Size = new System.Drawing.Size( 125, 21 );
      this.stCBSATitle.TabIndex = 4;
      this.stCBSATitle.Text = "CBSA Title:";
      this.stCBSATitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // cbCBSALevel
      //
      this.cbCBSALevel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.cbCBSALevel.FormattingEnabled = true;
      this.cbCBSALevel.Location = new System.Drawing.Point( 133, 46 );
      this.cbCBSALevel.Name = "cbCBSALevel";
      this.cbCBSALevel.Size = new System.Drawing.Size( 164, 21 );
      this.cbCBSALevel.TabIndex = 3;
      //
      // stCBSALevel
      //
      this.stCBSALevel.BackColor = System.Drawing.Color.Transparent;
      this.stCBSALevel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.stCBSALevel.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stCBSALevel.Location = new System.Drawing.Point( 8, 46 );
      this.stCBSALevel.Name = "stCBSALevel";
      this.stCBSALevel.Size = new System.Drawing.Size( 125, 21 );
      this.stCBSALevel.TabIndex = 2;
      this.stCBSALevel.Text = "CBSA Level:";
      this.stCBSALevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // cbCBSACode
      //
      this.cbCBSACode.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.cbCBSACode.FormattingEnabled = true;
      this.cbCBSACode.Location = new System.Drawing.Point( 133, 19 );
      this.cbCBSACode.Name = "cbCBSACode";
      this.cbCBSACode.Size = new System.Drawing.Size( 164, 21 );
      this.cbCBSACode.TabIndex = 1;
      //
      // stCBSACode
      //
      this.stCBSACode.BackColor = System.Drawing.Color.Transparent;
      this.stCBSACode.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.stCBSACode.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stCBSACode.Location = new System.Drawing.Point( 8, 19 );
      this.stCBSACode.Name = "stCBSACode";
      this.stCBSACode.Size = new System.Drawing.Size( 125, 21 );
      this.stCBSACode.TabIndex = 0;
      this.stCBSACode.Text = "CBSA Code:";
      this.stCBSACode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // cmdCancel
      //
      this.cmdCancel.Location = new System.Drawing.Point( 447, 285 );
      this.cmdCancel.Name = "cmdCancel";
      this.cmdCancel.Size = new System.Drawing.Size( 75, 23 );
      this.cmdCancel.TabIndex = 3;
      this.cmdCancel.Text = "Cancel";
      this.cmdCancel.UseVisualStyleBackColor = true;
      this.cmdCancel.Click += new System.EventHandler( this.cmdCancel_Click );
      //
      // cmdOk
      //
      this.cmdOk.Location = new System.Drawing.Point( 366, 285 );
      this.cmdOk.Name = "cmdOk";
      this.cmdOk.Size = new System.Drawing.Size( 75, 23 );
      this.cmdOk.TabIndex = 2;
      this.cmdOk.Text = "OK";
      this.cmdOk.UseVisualStyleBackColor = true;
      this.cmdOk.Click += new System.EventHandler( this.cmdOk_Click );
      //
      // cmdHelp
      //
      this.cmdHelp.Location = new System.Drawing.Point( 528, 285 );
      this.cmdHelp.Name = "cmdHelp";
      this.cmdHelp.Size = new System.Drawing.Size( 75, 23 );
      this.cmdHelp.TabIndex = 4;
      this.cmdHelp.Text = "Help";
      this.cmdHelp.UseVisualStyleBackColor = true;
      this.cmdHelp.Click += new System.EventHandler( this.cmdHelp_Click );
      //
      // GeoCoderObjectOutputColumnsForm
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size( 613, 314 );
      this.Controls.Add( this.cmdHelp );
      this.Controls.Add( this.cmdCancel );
      this.Controls.Add( this.cmdOk );
      this.Controls.Add( this.gbCensus );
      this.Controls.Add( this.gbGeographic );
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "GeoCoderObjectOutputColumnsForm";
      this.ShowInTaskbar = false;
      this.Text = "Output GeoCode Columns";
      this.Activated += new System.EventHandler( this.GeoCoderObjectOutputColumnsForm_Activated );
      this.gbGeographic.ResumeLayout( false );
      this.gbCensus.ResumeLayout( false );
      this.ResumeLayout( false );

    }

    /// <summary>
    /// Designer-created controls. The cb fields are the combo boxes wrapped in GeoCodeObjects, and
    /// the st fields are their labels.
    /// </summary>
    private System.Windows.Forms.GroupBox gbGeographic;
    private QuadeVik.MDFieldComboBox cbPlaceName;
    private System.Windows.Forms.Label stPlaceName;
    private QuadeVik.MDFieldComboBox cbPlaceCode;
    private System.Windows.Forms.Label stPlaceCode;
    private System.Windows.Forms.Label stCounty;
    private QuadeVik.MDFieldComboBox cbCounty;
    private QuadeVik.MDFieldComboBox cbTimeZoneCode;
    private System.Windows.Forms.Label stTimeZoneCode;
    private QuadeVik.MDFieldComboBox cbTimeZone;
    private System.Windows.Forms.Label stTimeZone;
    private System.Windows.Forms.Label stCountyFIPS;
    private QuadeVik.MDFieldComboBox cbCountyFIPS;
    private System.Windows.Forms.GroupBox gbCensus;
    private QuadeVik.MDFieldComboBox cbCensusTract;
    private System.Windows.Forms.Label stCensusTract;
    private QuadeVik.MDFieldComboBox cbCensusBlock;
    private System.Windows.Forms.Label stCensusBlock;
    private QuadeVik.MDFieldComboBox cbCBSADivisionTitle;
    private System.Windows.Forms.Label stCBSADivisionTitle;
    private QuadeVik.MDFieldComboBox cbCBSADivisionLevel;
    private System.Windows.Forms.Label stCBSADivisionLevel;
    private QuadeVik.MDFieldComboBox cbCBSADivisionCode;
    private System.Windows.Forms.Label stCBSADivisionCode;
    private QuadeVik.MDFieldComboBox cbCBSATitle;
    private System.Windows.Forms.Label stCBSATitle;
    private QuadeVik.MDFieldComboBox cbCBSALevel;
    private System.Windows.Forms.Label stCBSALevel;
    private QuadeVik.MDFieldComboBox cbCBSACode;
    private System.Windows.Forms.Label stCBSACode;
    private System.Windows.Forms.Button cmdCancel;
    private System.Windows.Forms.Button cmdOk;
    private System.Windows.Forms.Button cmdHelp;

    #endregion
  }
}
