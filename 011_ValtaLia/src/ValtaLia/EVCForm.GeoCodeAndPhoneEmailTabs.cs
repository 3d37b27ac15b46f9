/*
 * Drives the geocode and phone/email tabs of the component's editor form. It sends validation
 * errors to the field or option dialog they belong to, and it enables, relabels and recolours
 * controls from the processing mode, the licensed products and the current column choices.
 * Start-up fills the phone format list and PhoneEmailObjects and binds them to the pipeline's
 * virtual input columns. It then calls SetPhoneEmailControlData, which loads the saved field names
 * and replays the selection handlers so enabled states match the loaded data.
 * GetPhoneEmailControlData copies the choices back into Data, and CorrectPhoneEmailData blanks
 * output names that have no input or license. Option buttons and error routing open modal
 * sub-forms that get Data by ref, with their window position restored before showing and saved
 * after closing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Design;
using QuadeVik;
using static ValtaLia.EVCData;

namespace ValtaLia
{
	///<summary>interface for the form</summary>
	public partial class EVCForm : MDSSISForm
    {
		/// <summary>
		/// Moves to the geocode tab and looks through GeoCodeObjects for the entry whose Control id
		/// matches the error. If one matches, that field gets focus and shows the error balloon.
		/// Otherwise, if the id belongs to the output columns dialog, that dialog opens with the
		/// error preset. If neither matches, only the tab change happens.
		/// </summary>
		private void SetGeoCodeError( MDSSISDataStore.ErrorInfo error_ )
		{
			// The tab is switched first so the field is visible before it takes focus and shows
			// the balloon.
			tcTabControl.SelectedIndex = 2;

			for ( int i = 0; i < GeoCodeObjects.Length; i++ )
			{
				if ( GeoCodeObjects[i].Control == error_.Control )
				{
					GeoCodeObjects[i].Field.Focus();
					GeoCodeObjects[i].Field.ShowBalloon( error_.ShortMessage, error_.LongMessage );

					// The first match wins, so later entries with the same id are never checked.
					return;
				}
			}

			if ( GeoCoderObjectOutputColumnsForm.HasControlId( error_.Control ) )
			{
				// The dialog gets Data by ref, so changes made there land in this form's Data.
				GeoCoderObjectOutputColumnsForm form_ = new GeoCoderObjectOutputColumnsForm( this.ComponentMetaData, ref this.Data, Settings );
				// The position is restored before ShowDialog and saved after it returns, so the
				// dialog reopens where the user left it.
				Settings.SetWindowPos( form_, EVCSettings.eForms.GeoCoderObjectOutputColumns );
				form_.SetError( error_ );
				form_.ShowDialog();
				Settings.SaveWindowPos( form_, EVCSettings.eForms.GeoCoderObjectOutputColumns );

				return;
			}
		}

		///<summary>toggle controls based on which geocode options are selected in ui</summary>
		private void cbGCInAddress_SelectedIndexChanged( System.Object sender_, System.EventArgs e_ )
		{
			// True when "not geocode" is chosen, when the address key option is chosen but no key
			// column is picked, or when input address is chosen and all seven address columns are
			// empty. A column counts as empty when it shows "[None]" or has no selection (index
			// -1). Example: input address with only City set gives false.
			bool disable_address_ctrls_ = ( ( rbGCNotGeoCode.Checked ) ||
											( rbGCAddressKey.Checked && ( this.cbGCInAddressKey.Text == "[None]" || this.cbGCInAddressKey.SelectedIndex == -1 ) ) ||
											( rbGCInputAddress.Checked && ( ( this.cbGCInAddress.Text == "[None]" || this.cbGCInAddress.SelectedIndex == -1 )
																		  && ( this.cbGCInAddress2.Text == "[None]" || this.cbGCInAddress2.SelectedIndex == -1 )
																		  && ( this.cbGCInCity.Text == "[None]" || this.cbGCInCity.SelectedIndex == -1 )
																		  && ( this.cbGCInState.Text == "[None]" || this.cbGCInState.SelectedIndex == -1 )
																		  && ( this.cbGCInZip.Text == "[None]" || this.cbGCInZip.SelectedIndex == -1 )
																		  && ( this.cbGCInLatitude.Text == "[None]" || this.cbGCInLatitude.SelectedIndex == -1 )
																		  && ( this.cbGCInLongitude.Text == "[None]" || this.cbGCInLongitude.SelectedIndex == -1 ) ) ) );


			// Working copy of the licensed flags. The probes below clear a bit when its data files
			// fail to initialize, and only the accuracy indicators further down read this copy.
			EVCSettings.eLicenses licenses_ = Settings.LicensedProducts;
			// A non-empty variable license is used first; otherwise the stored license is used.
			string license_ = (string.IsNullOrEmpty(Settings.VariableLicense)) ? (Settings.License) : (Settings.VariableLicense);
			// Data files are probed only in Dlls mode. In the other modes licenses_ keeps the
			// flags exactly as Settings holds them.
			if ( Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls )
			{
				// check if geopoint data files are available
				if ( ( licenses_ & EVCSettings.eLicenses.GeoPoint ) != 0 )
				{
					// Each probe makes a new object, sets license and path, initializes and
					// disposes it. Any status other than ErrorNone clears that product's bit.
					// Example: GeoPoint is licensed but its files are missing, so the bit is
					// cleared and the High indicator is not chosen.
					mdGeo interface_ = new mdGeo();
					interface_.SetLicenseString( license_ );
					interface_.SetPathToGeoPointDataFiles( Settings.DataPath );
					QuadeVik.mdGeo.ProgramStatus program_status_ = interface_.InitializeDataFiles();
					interface_.Dispose();
					if ( program_status_ != QuadeVik.mdGeo.ProgramStatus.ErrorNone )
						licenses_ &= ~EVCSettings.eLicenses.GeoPoint;
				}

				// check if geocode data files are available
				if ( ( licenses_ & EVCSettings.eLicenses.GeoCode ) != 0 )
				{
					mdGeo interface_ = new mdGeo();
					interface_.SetLicenseString( license_ );
					interface_.SetPathToGeoCodeDataFiles( Settings.DataPath );
					QuadeVik.mdGeo.ProgramStatus program_status_ = interface_.InitializeDataFiles();
					interface_.Dispose();
					if ( program_status_ != QuadeVik.mdGeo.ProgramStatus.ErrorNone )
						licenses_ &= ~EVCSettings.eLicenses.GeoCode;
				}

				// check if geocode canada data files are available
				if ( ( licenses_ & EVCSettings.eLicenses.GeoCodeCanada ) != 0 )
				{
					// The Canada probe sets both the geocode and the geopoint paths before it
					// initializes.
					mdGeo interface_ = new mdGeo();
					interface_.SetLicenseString( license_ );
					interface_.SetPathToGeoCodeDataFiles( Settings.DataPath );
					interface_.SetPathToGeoPointDataFiles( Settings.DataPath );
					QuadeVik.mdGeo.ProgramStatus program_status_ = interface_.InitializeDataFiles();
					interface_.Dispose();
					if ( program_status_ != QuadeVik.mdGeo.ProgramStatus.ErrorNone )
						licenses_ &= ~EVCSettings.eLicenses.GeoCodeCanada;
				}

				// check if address data files are available
				if ( ( licenses_ & EVCSettings.eLicenses.Address ) != 0 )
				{
					// Community mode checks the address bit by initializing mdParse on the data
					// path instead of mdAddr.
					if ( Settings.IsCommunityMode() )
					{
						mdParse interface_ = new mdParse();
						mdParse.ProgramStatus program_status_ = interface_.Initialize( Settings.DataPath );
						interface_.Dispose();
						if ( program_status_ != mdParse.ProgramStatus.ErrorNone )
							licenses_ &= ~EVCSettings.eLicenses.Address;
					}
					else
					{
						// check if addr key data files are available
						mdAddr interface_ = new mdAddr();
						// This object gets its license from mdLicense.DecryptString rather than
						// from the license chosen above.
						interface_.SetLicenseString( mdLicense.DecryptString( "KnSOdbHKy7bly0KQ/cPWaM==nVKZuQI+P5Op0L5YxGb6FW==" ) );
						interface_.SetPathToUSFiles( Settings.DataPath );
						// The addr key path is set only when the build number parses as an integer
						// above 2757. An empty or non-numeric build skips it, and the files are
						// initialized without that path.
						string build_num_ = interface_.GetBuildNumber();
						int build_number_;
						if ( !string.IsNullOrEmpty( build_num_ ) && int.TryParse( build_num_, out build_number_ ) && build_number_ > 2757 )
							interface_.SetPathToAddrKeyDataFiles( Settings.DataPath );
						QuadeVik.mdAddr.ProgramStatus program_status_ = interface_.InitializeDataFiles();
						interface_.Dispose();
						if ( program_status_ != mdAddr.ProgramStatus.ErrorNone )
							licenses_ &= ~EVCSettings.eLicenses.Address;
					}
				}
			}

			// toggle enabled controls based on various user settings
			bool disable_input_ctrls_ = false;
			// This check reads Settings.LicensedProducts, not the probed copy. It takes this
			// branch only when none of the four address or geo bits is set in Dlls mode, which
			// greys the groups and disables the output controls.
			if ( Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls &&
				( Settings.LicensedProducts & ( EVCSettings.eLicenses.Address | EVCSettings.eLicenses.GeoCode | EVCSettings.eLicenses.GeoCodeCanada | EVCSettings.eLicenses.GeoPoint ) ) == 0 )
			{
				this.gbGCInput.Text = "(GeoCode Obj Not Licensed)";
				this.gbGCInput.ForeColor = Color.Gray;
				this.gbGCReprocessInput.ForeColor = Color.Gray;
				this.gbGCOutput.Text = "(GeoCode Obj Not Licensed)";
				this.gbGCOutput.ForeColor = Color.Gray;

				disable_input_ctrls_ = true;
			}
			else if ( disable_address_ctrls_ )
			{
				this.gbGCInput.Text = "Input Address";
				this.gbGCInput.ForeColor = Color.Blue;
				this.gbGCReprocessInput.ForeColor = Color.Blue;
				this.gbGCOutput.Text = "(No Input Address Specified)";
				this.gbGCOutput.ForeColor = Color.Gray;

				disable_input_ctrls_ = true;
			}
			else
			{
				this.gbGCInput.Text = "Input Address";
				this.gbGCInput.ForeColor = Color.Blue;
				this.gbGCReprocessInput.ForeColor = Color.Blue;
				this.gbGCOutput.Text = "Output Columns";
				this.gbGCOutput.ForeColor = Color.Blue;
			}

			// Picks the US accuracy indicator, and the first matching branch wins. GeoPoint usable
			// in Dlls mode, or either web mode, gives High. Otherwise a non-Dlls mode or a usable
			// GeoCode gives Medium. Otherwise Dlls mode with a usable Address gives Low. Anything
			// else gives None. Exactly one picture is visible and only its label is bold.
			if ( ( Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls && ( licenses_ & EVCSettings.eLicenses.GeoPoint ) != 0 )
				|| Settings.ProcessingMode == EVCSettings.eProcessingMode.WebServices || Settings.ProcessingMode == EVCSettings.eProcessingMode.WebAppliance )
			{
				this.pbGCHigh.Visible = true;
				this.pbGCMedium.Visible = this.pbGCLow.Visible = this.pbGCNone.Visible = false;

				// A new Font is built from the label's current font with only the style changed.
				this.stGCHigh.Font = new System.Drawing.Font( this.stGCHigh.Font , FontStyle.Bold );
				this.stGCMedium.Font = new System.Drawing.Font( this.stGCMedium.Font , FontStyle.Regular );
				this.stGCLow.Font = new System.Drawing.Font( this.stGCLow.Font , FontStyle.Regular );
			}
			else if ( Settings.ProcessingMode != EVCSettings.eProcessingMode.Dlls || ( licenses_ & EVCSettings.eLicenses.GeoCode ) != 0 )
			{
				this.pbGCMedium.Visible = true;
				this.pbGCHigh.Visible = this.pbGCLow.Visible = this.pbGCNone.Visible = false;

				this.stGCHigh.Font = new System.Drawing.Font( this.stGCHigh.Font , FontStyle.Regular );
				this.stGCMedium.Font = new System.Drawing.Font( this.stGCMedium.Font , FontStyle.Bold );
				this.stGCLow.Font = new System.Drawing.Font( this.stGCLow.Font , FontStyle.Regular );
			}
			else if ( Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls && ( licenses_ & EVCSettings.eLicenses.Address ) != 0 )
			{
				this.pbGCLow.Visible = true;
				this.pbGCHigh.Visible = this.pbGCMedium.Visible = this.pbGCNone.Visible = false;

				this.stGCHigh.Font = new System.Drawing.Font( this.stGCHigh.Font , FontStyle.Regular );
				this.stGCMedium.Font = new System.Drawing.Font( this.stGCMedium.Font , FontStyle.Regular );
				this.stGCLow.Font = new System.Drawing.Font( this.stGCLow.Font , FontStyle.Bold );
			}
			else
			{
				this.pbGCNone.Visible = true;
				this.pbGCHigh.Visible = this.pbGCMedium.Visible = this.pbGCLow.Visible = false;

				this.stGCHigh.Font = new System.Drawing.Font( this.stGCHigh.Font , FontStyle.Regular );
				this.stGCMedium.Font = new System.Drawing.Font( this.stGCMedium.Font , FontStyle.Regular );
				this.stGCLow.Font = new System.Drawing.Font( this.stGCLow.Font , FontStyle.Regular );
			}

			// The Canada indicator is only ever set to Medium or None here. Medium needs a
			// non-Dlls mode or a GeoCodeCanada bit that survived probing.
			if ( Settings.ProcessingMode != EVCSettings.eProcessingMode.Dlls || ( licenses_ & EVCSettings.eLicenses.GeoCodeCanada ) != 0 )
			{
				this.pbGCMediumCan.Visible = true;
				this.pbGCHighCan.Visible = this.pbGCLowCan.Visible = this.pbGCNoneCan.Visible = false;

				this.stGCHighCan.Font = new System.Drawing.Font( this.stGCHighCan.Font , FontStyle.Regular );
				this.stGCMediumCan.Font = new System.Drawing.Font( this.stGCMediumCan.Font , FontStyle.Bold );
				this.stGCLowCan.Font = new System.Drawing.Font( this.stGCLowCan.Font , FontStyle.Regular );
			}
			else
			{
				this.pbGCNoneCan.Visible = true;
				this.pbGCHighCan.Visible = this.pbGCMediumCan.Visible = this.pbGCLowCan.Visible = false;

				this.stGCHighCan.Font = new System.Drawing.Font( this.stGCHighCan.Font , FontStyle.Regular );
				this.stGCMediumCan.Font = new System.Drawing.Font( this.stGCMediumCan.Font , FontStyle.Regular );
				this.stGCLowCan.Font = new System.Drawing.Font( this.stGCLowCan.Font , FontStyle.Regular );
			}

			// The radio buttons are always enabled outside Dlls mode. In Dlls mode the address
			// object option needs the Address bit, and the other two need any of Address, GeoCode
			// or GeoPoint.
			this.rbGCAddressObject.Enabled = ( Settings.ProcessingMode != EVCSettings.eProcessingMode.Dlls ||
				( Settings.LicensedProducts & EVCSettings.eLicenses.Address ) != 0 );
			this.rbGCAddressKey.Enabled = ( Settings.ProcessingMode != EVCSettings.eProcessingMode.Dlls ||
				( Settings.LicensedProducts & ( EVCSettings.eLicenses.Address | EVCSettings.eLicenses.GeoCode | EVCSettings.eLicenses.GeoPoint ) ) != 0 );
			this.rbGCInputAddress.Enabled = ( Settings.ProcessingMode != EVCSettings.eProcessingMode.Dlls ||
				( Settings.LicensedProducts & ( EVCSettings.eLicenses.Address | EVCSettings.eLicenses.GeoCode | EVCSettings.eLicenses.GeoPoint ) ) != 0 );

			// Each column combo also needs its own radio button checked, so switching radios
			// changes which combos can be used.
			this.cbGCInAddressKey.Enabled = this.rbGCAddressKey.Checked &&
				( Settings.ProcessingMode != EVCSettings.eProcessingMode.Dlls ||
				( Settings.LicensedProducts & ( EVCSettings.eLicenses.Address | EVCSettings.eLicenses.GeoCode | EVCSettings.eLicenses.GeoPoint ) ) != 0 );
			this.cbGCInAddress.Enabled = this.rbGCInputAddress.Checked &&
				( Settings.ProcessingMode != EVCSettings.eProcessingMode.Dlls ||
				( Settings.LicensedProducts & ( EVCSettings.eLicenses.Address | EVCSettings.eLicenses.GeoCode | EVCSettings.eLicenses.GeoPoint ) ) != 0 );

			this.cbGCInAddress2.Enabled = this.rbGCInputAddress.Checked &&
				( Settings.ProcessingMode != EVCSettings.eProcessingMode.Dlls ||
				( Settings.LicensedProducts & ( EVCSettings.eLicenses.Address | EVCSettings.eLicenses.GeoCode | EVCSettings.eLicenses.GeoPoint ) ) != 0 );
			this.cbGCInCity.Enabled = this.rbGCInputAddress.Checked &&
				( Settings.ProcessingMode != EVCSettings.eProcessingMode.Dlls ||
				( Settings.LicensedProducts & ( EVCSettings.eLicenses.Address | EVCSettings.eLicenses.GeoCode | EVCSettings.eLicenses.GeoPoint ) ) != 0 );
			this.cbGCInState.Enabled = this.rbGCInputAddress.Checked &&
				( Settings.ProcessingMode != EVCSettings.eProcessingMode.Dlls ||
				( Settings.LicensedProducts & ( EVCSettings.eLicenses.Address | EVCSettings.eLicenses.GeoCode | EVCSettings.eLicenses.GeoPoint ) ) != 0 );
			this.cbGCInZip.Enabled = this.rbGCInputAddress.Checked &&
				( Settings.ProcessingMode != EVCSettings.eProcessingMode.Dlls ||
				( Settings.LicensedProducts & ( EVCSettings.eLicenses.Address | EVCSettings.eLicenses.GeoCode | EVCSettings.eLicenses.GeoPoint ) ) != 0 );
			// && binds tighter than ||, so any non-Dlls mode enables the latitude and longitude
			// combos whatever disable_address_ctrls_ holds. In Dlls mode they need a licensed bit
			// and enabled address controls. Neither combo depends on which radio is checked.
			this.cbGCInLatitude.Enabled = Settings.ProcessingMode != EVCSettings.eProcessingMode.Dlls ||
				( Settings.LicensedProducts & ( EVCSettings.eLicenses.Address | EVCSettings.eLicenses.GeoCode | EVCSettings.eLicenses.GeoPoint ) ) != 0 && !disable_address_ctrls_;
			this.cbGCInLongitude.Enabled = Settings.ProcessingMode != EVCSettings.eProcessingMode.Dlls ||
				( Settings.LicensedProducts & ( EVCSettings.eLicenses.Address | EVCSettings.eLicenses.GeoCode | EVCSettings.eLicenses.GeoPoint ) ) != 0 && !disable_address_ctrls_;

			// The output controls follow disable_input_ctrls_, which either the not-licensed
			// branch or the no-input branch sets.
			this.cbGCOutLatitude.Enabled = !disable_input_ctrls_;
			this.cbGCOutLongitude.Enabled = !disable_input_ctrls_;
			this.bnGCOutputColumns.Enabled = !disable_input_ctrls_;

			// Community mode is applied last so its overrides replace everything set above.
			if ( Settings.IsCommunityMode() ) this.ToggleAddressCommunityCtrls();
		}

		/// <summary>
		/// Turns geocoding off for community mode. It checks "not geocode", disables the radios and
		/// the latitude/longitude combos, and shows the None indicator with regular fonts for both
		/// the US and Canada rows.
		/// </summary>
		private void ToggleAddressCommunityCtrls()
		{
			this.cbGCOutLatitude.Enabled = false;
			this.cbGCOutLongitude.Enabled = false;
			this.cbGCInLatitude.Enabled = false;
			this.cbGCInLongitude.Enabled = false;
			// The radios are disabled after this check, so the user cannot move away from "not
			// geocode".
			this.rbGCNotGeoCode.Checked = true;
			rbGCAddressObject.Enabled = false;
			rbGCAddressKey.Enabled = false;
			rbGCInputAddress.Enabled = false;

			this.pbGCHigh.Visible = false;
			this.pbGCMedium.Visible = false;
			this.pbGCLow.Visible = false;
			this.pbGCNone.Visible = true;

			this.stGCHigh.Font = new System.Drawing.Font( this.stGCHigh.Font, FontStyle.Regular );
			this.stGCMedium.Font = new System.Drawing.Font( this.stGCMedium.Font, FontStyle.Regular );
			this.stGCLow.Font = new System.Drawing.Font( this.stGCLow.Font, FontStyle.Regular );

			this.pbGCHighCan.Visible = false;
			this.pbGCMediumCan.Visible = false;
			this.pbGCLowCan.Visible = false;
			this.pbGCNoneCan.Visible = true;

			this.stGCHighCan.Font = new System.Drawing.Font( this.stGCHighCan.Font, FontStyle.Regular );
			this.stGCMediumCan.Font = new System.Drawing.Font( this.stGCMediumCan.Font, FontStyle.Regular );
			this.stGCLowCan.Font = new System.Drawing.Font( this.stGCLowCan.Font, FontStyle.Regular );
		}

		///<summary>show geocode options form when user clicks options button</summary>
		private void bnGCOutputColumns_Click( System.Object sender_, System.EventArgs e_ )
		{
			// Same dialog as the error path, but without a preset error.
			GeoCoderObjectOutputColumnsForm form_ = new GeoCoderObjectOutputColumnsForm( this.ComponentMetaData, ref this.Data, Settings );
			Settings.SetWindowPos( form_, EVCSettings.eForms.GeoCoderObjectOutputColumns );
			form_.ShowDialog();
			Settings.SaveWindowPos( form_, EVCSettings.eForms.GeoCoderObjectOutputColumns );
		}

		///<summary>create field combo boxes for phone and email options</summary>
		private void InitializePhoneEmailControls( IDTSVirtualInputColumnCollection100 virtualColumns_ )
		{
			// Each item pairs a sample display string with the ePhoneFormats value as its integer
			// tag. The tag is what gets saved: FindItem looks items up by it, and
			// GetPhoneEmailControlData casts it back to the enum.
			this.cbPEFormat.Items.Add( new MDStringTagItem( "(800) 800-6245", (int)PhoneObject.ePhoneFormats.ParensAndDashes ) );
			this.cbPEFormat.Items.Add( new MDStringTagItem( "(800) 800 6245", (int)PhoneObject.ePhoneFormats.ParensAndSpaces ) );
			this.cbPEFormat.Items.Add( new MDStringTagItem( "800-800-6245", (int)PhoneObject.ePhoneFormats.Dashes ) );
			this.cbPEFormat.Items.Add( new MDStringTagItem( "800 800 6245", (int)PhoneObject.ePhoneFormats.Spaces ) );
			this.cbPEFormat.Items.Add( new MDStringTagItem( "800.800.6245", (int)PhoneObject.ePhoneFormats.Periods ) );
			this.cbPEFormat.Items.Add( new MDStringTagItem( "8008006245", (int)PhoneObject.ePhoneFormats.None ) );

			// The array order is fixed. Slots 0–1 are inputs, 2–6 are phone outputs and 7 is the
			// email output. SetPhoneEmailControlData, GetPhoneEmailControlData and the error
			// lookup all depend on these positions, so a new entry must be added in all of them.
			this.PhoneEmailObjects = new MDSSISForm.FieldInfo[8];
			this.PhoneEmailObjects[0] = new FieldInfo( this.cbPEInPhone, PhoneObject.eInputFields.PInPhoneNumber.ToString() );
			this.PhoneEmailObjects[1] = new FieldInfo( this.cbPEInEmail, EmailObject.eInputFields.EInEmail.ToString() );
			this.PhoneEmailObjects[2] = new FieldInfo( this.cbPEOutPhone, PhoneObject.eOutputFields.POutPhone.ToString() );
			this.PhoneEmailObjects[3] = new FieldInfo( this.cbPEAreaCode, PhoneObject.eOutputFields.POutAreaCode.ToString() );
			this.PhoneEmailObjects[4] = new FieldInfo( this.cbPEPrefix, PhoneObject.eOutputFields.POutPrefix.ToString() );
			this.PhoneEmailObjects[5] = new FieldInfo( this.cbPESuffix, PhoneObject.eOutputFields.POutSuffix.ToString() );
			this.PhoneEmailObjects[6] = new FieldInfo( this.cbPEExtension, PhoneObject.eOutputFields.POutExtension.ToString() );
			this.PhoneEmailObjects[7] = new FieldInfo( this.cbPEEmail, EmailObject.eOutputFields.EOutEmail.ToString() );

			// The combos are bound to the virtual input columns first, and "[None]" is then added
			// to the two input combos only.
			InitializeFieldObjects( this.PhoneEmailObjects, virtualColumns_ );

			this.cbPEInPhone.AddSpecialField( "[None]", false );
			this.cbPEInEmail.AddSpecialField( "[None]", false );

			// Runs last so the combos already hold their items when the saved names are put into
			// them.
			this.SetPhoneEmailControlData();
		}

		///<summary>set data in form controls with data in local data object</summary>
		private void SetPhoneEmailControlData()
		{
			// Each slot gets the saved name at the matching position. Phone.OutputFields 0–4 line
			// up with phone, area code, prefix, suffix and extension in slots 2–6.
			this.SetMDComboBoxTextSafely( this.PhoneEmailObjects[0].Field, this.Data.Phone.InputFields[0].FieldName );
			this.SetMDComboBoxTextSafely( this.PhoneEmailObjects[1].Field, this.Data.Email.InputFields[0].FieldName );

			this.SetMDComboBoxTextSafely( this.PhoneEmailObjects[2].Field, this.Data.Phone.OutputFields[0].FieldName );
			this.SetMDComboBoxTextSafely( this.PhoneEmailObjects[3].Field, this.Data.Phone.OutputFields[1].FieldName );
			this.SetMDComboBoxTextSafely( this.PhoneEmailObjects[4].Field, this.Data.Phone.OutputFields[2].FieldName );
			this.SetMDComboBoxTextSafely( this.PhoneEmailObjects[5].Field, this.Data.Phone.OutputFields[3].FieldName );
			this.SetMDComboBoxTextSafely( this.PhoneEmailObjects[6].Field, this.Data.Phone.OutputFields[4].FieldName );
			this.SetMDComboBoxTextSafely( this.PhoneEmailObjects[7].Field, this.Data.Email.OutputFields[0].FieldName );

			//find out whether the phone format is already in the list of predefined formats
			this.SetPhoneEmailSelectedIndexSafely( MDStringTagItem.FindItem( this.cbPEFormat.Items, (int)this.Data.Phone.PhoneFormat ) );

			// trigger appropriate controls enabled based on input selections
			this.cbPEInPhone_SelectedIndexChanged( null, null );
			this.cbPEInEmail_SelectedIndexChanged( null, null );
		}

		/// <summary>
		/// When called off the UI thread, this re-enters itself on the combo's thread through
		/// Invoke, which waits for it to finish. It then sets SelectedIndex directly.
		/// </summary>
		private void SetPhoneEmailSelectedIndexSafely( int index )
		{
			if ( this.cbPEFormat.InvokeRequired )
			{
				SetSelectedIndexDelegate d =
					new SetSelectedIndexDelegate( SetPhoneEmailSelectedIndexSafely );
				this.cbPEFormat.Invoke( d, new object[] { index } );
			}
			else
			{
				this.cbPEFormat.SelectedIndex = index;
			}
		}

		/// <summary>
		/// The index picks both the prebuilt combo and its matching custom text box. If nothing is
		/// selected, non-empty custom text selects the last item and empty custom text selects the
		/// first. An existing selection is left unchanged.
		/// </summary>
		private void SetPrebuildFilterSelectedIndexSafely( int index )
		{
			if ( this.cbOFPreBuilts[index].InvokeRequired )
			{
				SetSelectedIndexDelegate d =
					new SetSelectedIndexDelegate( SetPrebuildFilterSelectedIndexSafely );
				this.cbOFPreBuilts[index].Invoke( d , new object[] { index } );
			}
			else
			{
				if ( this.cbOFPreBuilts[index].SelectedIndex == -1 && edOFCustoms[index].Text != "" )
					this.cbOFPreBuilts[index].SelectedIndex = this.cbOFPreBuilts[index].Items.Count - 1;
				else if ( this.cbOFPreBuilts[index].SelectedIndex == -1 )
					this.cbOFPreBuilts[index].SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Does nothing when the combo or the text is null. An empty string is still applied. Off
		/// the UI thread it re-invokes itself on the combo's thread.
		/// </summary>
		private void SetComboBoxTextSafely( ComboBox cb , string text )
		{
			if ( cb != null )
			{
				if ( text != null )
				{
					if ( cb.InvokeRequired )
					{
						SetTextDelegate d =
							new SetTextDelegate( SetComboBoxTextSafely );
						cb.Invoke( d , new object[] { cb , text } );
					}
					else
					{
						cb.Text = text;
					}
				}
			}
		}

		/// <summary>
		/// Same as SetComboBoxTextSafely for MDFieldComboBox. A null name from Data leaves the
		/// combo's current text in place.
		/// </summary>
		private void SetMDComboBoxTextSafely( MDFieldComboBox cb , string text )
		{
			if ( cb != null )
			{
				if ( text != null )
				{
					if ( cb.InvokeRequired )
					{
						SetMDTextDelegate d =
							new SetMDTextDelegate( SetMDComboBoxTextSafely );
						cb.Invoke( d , new object[] { cb , text } );
					}
					else
					{
						cb.Text = text;
					}
				}
			}
		}

		/// <summary>
		/// The index is passed on unchecked, and -1 clears the selection.
		/// </summary>
		private void SetComboBoxIndexSafely( ComboBox cb , int index )
		{
			if ( cb != null )
			{
				if ( cb.InvokeRequired )
				{
					SetCBSelectedIndexDelegate d =
						new SetCBSelectedIndexDelegate( SetComboBoxIndexSafely );
					cb.Invoke( d , new object[] { cb , index } );
				}
				else
				{
					cb.SelectedIndex = index;
				}
			}
		}

		///<summary>transfer phone and email control data from form to local data object</summary>
		private void GetPhoneEmailControlData()
		{
			// Uses the same slot-to-field mapping as SetPhoneEmailControlData. The ref arguments
			// write straight into Data's field arrays.
			this.GetFieldControlData( this.PhoneEmailObjects[0] , ref this.Data.Phone.InputFields[0] );
			this.GetFieldControlData( this.PhoneEmailObjects[1] , ref this.Data.Email.InputFields[0] );

			this.GetFieldControlData( this.PhoneEmailObjects[2] , ref this.Data.Phone.OutputFields[0] );
			this.GetFieldControlData( this.PhoneEmailObjects[3] , ref this.Data.Phone.OutputFields[1] );
			this.GetFieldControlData( this.PhoneEmailObjects[4] , ref this.Data.Phone.OutputFields[2] );
			this.GetFieldControlData( this.PhoneEmailObjects[5] , ref this.Data.Phone.OutputFields[3] );
			this.GetFieldControlData( this.PhoneEmailObjects[6] , ref this.Data.Phone.OutputFields[4] );
			this.GetFieldControlData( this.PhoneEmailObjects[7] , ref this.Data.Email.OutputFields[0] );

			// Turns the selected item's integer tag back into the phone format enum.
			this.Data.Phone.PhoneFormat = (PhoneObject.ePhoneFormats)((MDStringTagItem)this.cbPEFormat.SelectedItem).Value;
			// Runs after the names are copied, so the community adjustment sees the new values.
			this.AdjustOutputFieldsForCommunityMode( "Phone" );
		}

		/// <summary>
		/// Blanks every phone output name when phone is unlicensed in Dlls mode or the input phone
		/// name is the empty string, and does the same for email. Example: an input phone name of
		/// "" sets all five phone output names to "".
		/// </summary>
		private void CorrectPhoneEmailData()
		{
			if ( ( Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls &&
				( Settings.LicensedProducts & EVCSettings.eLicenses.Phone ) == 0 ) ||
				this.Data.Phone.InputFields[0].FieldName == "" )
			{
				for ( int i = 0; i < this.Data.Phone.OutputFields.Length; i++ )
					this.Data.Phone.OutputFields[i].FieldName = "";
			}

			if ( ( Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls && ( Settings.LicensedProducts & EVCSettings.eLicenses.Email ) == 0 ) ||
				this.Data.Email.InputFields[0].FieldName == "" )
			{
				for ( int i = 0; i < this.Data.Email.OutputFields.Length; i++ )
					this.Data.Email.OutputFields[i].FieldName = "";
			}
		}

		/// <summary>
		/// Moves to the phone/email tab and looks up the field the same way as the geocode errors.
		/// If none matches, it checks the phone options dialog's ids before the email one, and the
		/// first that claims the id opens with the error.
		/// </summary>
		private void SetPhoneEmailError( MDSSISDataStore.ErrorInfo error_ )
		{
			this.tcTabControl.SelectedIndex = 3;

			for ( int i = 0; i < this.PhoneEmailObjects.Length; i++ )
			{
				if ( this.PhoneEmailObjects[i].Control == error_.Control )
				{
					this.PhoneEmailObjects[i].Field.Focus();
					this.PhoneEmailObjects[i].Field.ShowBalloon( error_.ShortMessage , error_.LongMessage );

					return;
				}
			}

			if ( PhoneObjectOptionsForm.HasControlId( error_.Control ) )
			{
				PhoneObjectOptionsForm form_ = new PhoneObjectOptionsForm( this.ComponentMetaData , ref this.Data , Settings );
				Settings.SetWindowPos( form_ , EVCSettings.eForms.PhoneObjectOutputColumns );
				form_.SetError( error_ );
				form_.ShowDialog();
				Settings.SaveWindowPos( form_ , EVCSettings.eForms.PhoneObjectOutputColumns );

				return;
			}
			else if ( EmailObjectOptionsForm.HasControlId( error_.Control ) )
			{
				EmailObjectOptionsForm form_ = new EmailObjectOptionsForm( this.ComponentMetaData , ref this.Data , Settings );
				Settings.SetWindowPos( form_ , EVCSettings.eForms.EmailObjectOptions );
				form_.SetError( error_ );
				form_.ShowDialog();
				Settings.SaveWindowPos( form_ , EVCSettings.eForms.EmailObjectOptions );

				return;
			}
		}

		///<summary>toggle phone controls based on what is selected, and whether phone object is licensed</summary>
		private void cbPEInPhone_SelectedIndexChanged( System.Object sender_ , System.EventArgs e_ )
		{
			// Controls are disabled only in Dlls mode without the Phone bit, and are always
			// enabled in the web modes.
			bool disable_ctrls_ = ( Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls && ( Settings.LicensedProducts & EVCSettings.eLicenses.Phone ) == 0 );
			if ( disable_ctrls_ )
			{
				this.gbPEInputPhone.Text = "(Phone Obj Not Licensed)";
				this.gbPEInputPhone.ForeColor = Color.Gray;
				this.gbPEOutputPhone.Text = "(Phone Obj Not Licensed)";
				this.gbPEOutputPhone.ForeColor = Color.Gray;
			}
			else if ( this.cbPEInPhone.SelectedIndex == -1 || this.cbPEInPhone.Text == "[None]" )
			{
				this.gbPEInputPhone.Text = "Input Phone";
				this.gbPEInputPhone.ForeColor = Color.Blue;
				this.gbPEOutputPhone.Text = "(No Input Phone Specified)";
				this.gbPEOutputPhone.ForeColor = Color.Gray;
			}
			else
			{
				this.gbPEInputPhone.Text = "Input Phone";
				this.gbPEInputPhone.ForeColor = Color.Blue;
				this.gbPEOutputPhone.Text = "Output Phone Components";
				this.gbPEOutputPhone.ForeColor = Color.Blue;
			}

			// The input combo stays usable whenever phone is licensed. The output controls also
			// need a real input column chosen.
			this.cbPEInPhone.Enabled = !disable_ctrls_;
			this.cbPEOutPhone.Enabled = !disable_ctrls_ &&
				( this.cbPEInPhone.SelectedIndex != -1 && this.cbPEInPhone.Text != "[None]" );
			this.cbPEFormat.Enabled = !disable_ctrls_ &&
				( this.cbPEInPhone.SelectedIndex != -1 && this.cbPEInPhone.Text != "[None]" );
			// Area code, prefix, suffix and extension are also turned off in community mode.
			this.cbPEAreaCode.Enabled = !disable_ctrls_ &&
				( cbPEInPhone.SelectedIndex != -1 && this.cbPEInPhone.Text != "[None]" )&& !(Settings.IsCommunityMode());
			this.cbPEPrefix.Enabled = !disable_ctrls_ &&
				( cbPEInPhone.SelectedIndex != -1 && this.cbPEInPhone.Text != "[None]" ) && !( Settings.IsCommunityMode() );
			this.cbPESuffix.Enabled = !disable_ctrls_ &&
				( this.cbPEInPhone.SelectedIndex != -1 && this.cbPEInPhone.Text != "[None]" ) && !( Settings.IsCommunityMode() );
			this.cbPEExtension.Enabled = !disable_ctrls_ &&
				( this.cbPEInPhone.SelectedIndex != -1 && this.cbPEInPhone.Text != "[None]" )&& !( Settings.IsCommunityMode() );
			this.bnPEOutputColumns.Enabled = !disable_ctrls_ &&
				( this.cbPEInPhone.SelectedIndex != -1 && this.cbPEInPhone.Text != "[None]" );

			// In community mode, every slot whose Control id contains one of these substrings has
			// its text cleared on each call, so an earlier choice in those combos does not
			// survive.
			for ( int i = 0; i < PhoneEmailObjects.Length; i++ )
			{
				string control = PhoneEmailObjects[i].Control;
				if ( Settings.IsCommunityMode() )
				{
					if ( control.Contains( "AreaCode" ) || control.Contains( "Prefix" ) || control.Contains( "Suffix" )
						|| control.Contains( "Extension" ) )
						PhoneEmailObjects[i].Field.Text = "";
				}
			}
			// Called after the clearing above so it works on the already-cleared fields.
			AdjustOutputFieldsForCommunityMode( "Phone" );
		}

		///<summary>toggle email controls based on what is selected, and whether email object is licensed</summary>
		private void cbPEInEmail_SelectedIndexChanged( System.Object sender_ , System.EventArgs e_ )
		{
			// Same rule as the phone handler, using the Email bit.
			bool disable_ctrls_ = ( Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls && ( Settings.LicensedProducts & EVCSettings.eLicenses.Email ) == 0 );

			if ( disable_ctrls_ )
			{
				this.gbPEInputEmail.Text = "(Email Obj Not Licensed)";
				this.gbPEInputEmail.ForeColor = Color.Gray;
				this.gbPEOutputEmail.Text = "(Email Obj Not Licensed)";
				this.gbPEOutputEmail.ForeColor = Color.Gray;
			}
			else if ( this.cbPEInEmail.SelectedIndex == -1 || this.cbPEInEmail.Text == "[None]" )
			{
				this.gbPEInputEmail.Text = "Input Email";
				this.gbPEInputEmail.ForeColor = Color.Blue;
				this.gbPEOutputEmail.Text = "(No Input Email Specified)";
				this.gbPEOutputEmail.ForeColor = Color.Gray;
			}
			else
			{
				this.gbPEInputEmail.Text = "Input Email";
				this.gbPEInputEmail.ForeColor = Color.Blue;
				this.gbPEOutputEmail.Text = "Output Email Components";
				this.gbPEOutputEmail.ForeColor = Color.Blue;
			}

			this.cbPEInEmail.Enabled = !disable_ctrls_;
			this.cbPEEmail.Enabled = !disable_ctrls_ &&
				( this.cbPEInEmail.SelectedIndex != -1 && this.cbPEInEmail.Text != "[None]" );
			// The options button follows the same rule as the email output combo.
			this.bnPEOptions.Enabled = !disable_ctrls_ &&
				( this.cbPEInEmail.SelectedIndex != -1 && this.cbPEInEmail.Text != "[None]" );

			AdjustOutputFieldsForCommunityMode( "Email" );
		}

		///<summary>show phone object options form when user clicks options button</summary>
		private void bnPEOutputColumns_Click( System.Object sender , System.EventArgs e )
		{
			// The dialog's window position is stored under PhoneObjectOutputColumns, the same key
			// the error path uses, so both openings share one position.
			PhoneObjectOptionsForm form_ = new PhoneObjectOptionsForm( this.ComponentMetaData , ref this.Data , Settings );
			Settings.SetWindowPos( form_ , EVCSettings.eForms.PhoneObjectOutputColumns );
			form_.ShowDialog();
			Settings.SaveWindowPos( form_ , EVCSettings.eForms.PhoneObjectOutputColumns );
		}

		///<summary>show email object options form when user clicks options button</summary>
		private void bnPEOptions_Click( System.Object sender_ , System.EventArgs e_ )
		{
			// The email options dialog's window position is stored under EmailObjectOptions,
			// shared with the error path in SetPhoneEmailError.
			EmailObjectOptionsForm form_ = new EmailObjectOptionsForm( this.ComponentMetaData , ref this.Data , Settings );
			Settings.SetWindowPos( form_ , EVCSettings.eForms.EmailObjectOptions );
			form_.ShowDialog();
			Settings.SaveWindowPos( form_ , EVCSettings.eForms.EmailObjectOptions );
		}
	}
}
