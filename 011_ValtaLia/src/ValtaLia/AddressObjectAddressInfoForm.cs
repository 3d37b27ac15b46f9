/*
 * A settings dialog for a data flow component that lets the user set 32 additional address output
 * columns, each through a combo box tied to one slot of Data.Address.OutputFields. The constructor
 * builds the controls, then InitializeControls pairs every combo box with an output-field id,
 * hands the pairs and the component's virtual input columns to the base class, and loads each box
 * from its slot. Enabled state then depends on Settings: processing mode, licensed products and
 * community mode. OK writes every box back into the same slots, Cancel leaves them alone, and an
 * error passed in through SetError is shown as a balloon on the matching box the first time the
 * form activates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

namespace ValtaLia
{
	public class AddressObjectAddressInfoForm : QuadeVik.MDSSISForm
	{
		/// <summary>
		/// Metadata of the component being edited; only its first input is read here, to get the
		/// virtual columns offered in the combo boxes.
		/// </summary>
		private Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 ComponentMetaData;

		/// <summary>
		/// Configuration object whose Address.OutputFields slots are read when the form opens and
		/// written back when OK is pressed.
		/// </summary>
		private EVCData Data;
		/// <summary>
		/// Processing mode and license settings that decide which boxes are enabled.
		/// </summary>
		private EVCSettings Settings;

		/// <summary>
		/// Error waiting to be shown; set by SetError before the form is shown and cleared on the
		/// first activation, so the balloon appears once.
		/// </summary>
		private QuadeVik.MDSSISDataStore.ErrorInfo Error;

		/// <summary>
		/// Pairs each combo box with its output-field id; built in InitializeControls and shared by
		/// the load, save, error-focus and community code, all of which depend on its index order.
		/// </summary>
		private QuadeVik.MDSSISForm.FieldInfo[] AddressInfoObjects;

		/// <summary>
		/// Designer container released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private QuadeVik.MDFieldComboBox cbAddressTypeCode;
		private System.Windows.Forms.Label stAddressTypeCode;
		private QuadeVik.MDFieldComboBox cbAddressTypeString;
		private System.Windows.Forms.Label stAddressTypeString;
		private QuadeVik.MDFieldComboBox cbZipType;
		private System.Windows.Forms.Label stZipType;
		private QuadeVik.MDFieldComboBox cbCMRA;
		private System.Windows.Forms.Label stCMRA;
		private QuadeVik.MDFieldComboBox cbCityAbbreviation;
		private System.Windows.Forms.Label stCityAbbreviation;
		private QuadeVik.MDFieldComboBox cbCounty;
		private System.Windows.Forms.Label stCounty;
		private QuadeVik.MDFieldComboBox cbCountyFIPS;
		private System.Windows.Forms.Label stCountyFIPS;
		private QuadeVik.MDFieldComboBox cbTimeZone;
		private System.Windows.Forms.Label stTimeZone;
		private QuadeVik.MDFieldComboBox cbTimeZoneCode;
		private System.Windows.Forms.Label stTimeZoneCode;
		private QuadeVik.MDFieldComboBox cbeLotNumber;
		private System.Windows.Forms.Label steLotNumber;
		private QuadeVik.MDFieldComboBox cbCongressionalDistrict;
		private System.Windows.Forms.Label stCongressionalDistrict;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdOk;
		private QuadeVik.MDFieldComboBox cbCarrierRoute;
		private System.Windows.Forms.Label stCarrierRoute;
		private System.Windows.Forms.GroupBox gbAddressInfo;
		private System.Windows.Forms.GroupBox gbGeographic;
		private QuadeVik.MDFieldComboBox cbRBDI;
		private System.Windows.Forms.Label stRBDI;
		private QuadeVik.MDFieldComboBox cbeLotOrder;
		private System.Windows.Forms.Label steLotOrder;
		private System.Windows.Forms.Label stSuite;
		private QuadeVik.MDFieldComboBox cbSuite;
		private System.Windows.Forms.Label stUrbanization;
		private QuadeVik.MDFieldComboBox cbUrbanization;
		private QuadeVik.MDFieldComboBox cbDeliveryPoint;
		private System.Windows.Forms.Label stDeliveryPoint;
		private QuadeVik.MDFieldComboBox cbPlus4;
		private System.Windows.Forms.Label stPlus4;
		private QuadeVik.MDFieldComboBox cbPrivateMailbox;
		private System.Windows.Forms.Label stPrivateMailbox;
		private System.Windows.Forms.GroupBox gbParsedAddress;
		private QuadeVik.MDFieldComboBox cbSuiteRange;
		private QuadeVik.MDFieldComboBox cbRange;
		private System.Windows.Forms.Label stSuiteRange;
		private System.Windows.Forms.Label stRange;
		private QuadeVik.MDFieldComboBox cbSuiteName;
		private System.Windows.Forms.Label stPreDirectional;
		private System.Windows.Forms.Label stSuiteName;
		private QuadeVik.MDFieldComboBox cbPreDirectional;
		private QuadeVik.MDFieldComboBox cbPostDirectional;
		private System.Windows.Forms.Label stName;
		private System.Windows.Forms.Label stPostDirectional;
		private QuadeVik.MDFieldComboBox cbName;
		private QuadeVik.MDFieldComboBox cbSuffix;
		private System.Windows.Forms.Label stSuffix;
		private QuadeVik.MDFieldComboBox cbGarbage;
		private System.Windows.Forms.Label stGarbage;
		private QuadeVik.MDFieldComboBox cbDeliveryInstallation;
		private System.Windows.Forms.Label stDeliveryInstallation;
		private QuadeVik.MDFieldComboBox cbLockBox;
		private System.Windows.Forms.Label stLockBox;
		private QuadeVik.MDFieldComboBox cbRouteService;
		private System.Windows.Forms.Label stRouteService;
		private QuadeVik.MDFieldComboBox cbPrivateMailboxRange;
		private System.Windows.Forms.Label stPrivateMailboxRange;
		private QuadeVik.MDFieldComboBox cbPrivateMailboxName;
		private System.Windows.Forms.Label stPrivateMailboxName;
		private System.Windows.Forms.Button cmdHelp;

		
		/// <summary>
		/// data_ is stored in Data, so later OK clicks act on that stored reference.
		/// </summary>
		public AddressObjectAddressInfoForm(IDTSComponentMetaData100 componentMetaData_, ref EVCData data_, EVCSettings settings_) : base()
		{
			ComponentMetaData = componentMetaData_;

			Data = data_;
			Settings = settings_;

			// Must run before InitializeControls, because the combo-box fields stay null until the
			// designer code creates them.
			InitializeComponent();

			// Takes the virtual input of input 0, which assumes the component has at least one
			// input; those columns are what InitializeFieldObjects gets to work with.
			IDTSVirtualInputColumnCollection100 vColumns = ComponentMetaData.InputCollection[0].GetVirtualInput().VirtualInputColumnCollection;
			InitializeControls(vColumns);
		}

		/// <summary>
		/// Disables and blanks the leading entries of AddressInfoObjects up to, but not including,
		/// the first one whose id is AOutParsedRange. With the current order that is entries 0 to
		/// 18 (address and geographic boxes), while entries 19 to 31 (parsed address columns) stay
		/// usable. If no entry had that id, every box would be disabled.
		/// </summary>
		private void ConfigForCommunity()
		{
			Text += " ( Community Edition )";

			for (int i = 0; i < AddressInfoObjects.Length; i++)
			{
				// Control holds the id string passed to the FieldInfo constructor, so this
				// compares ids, not control objects; reordering AddressInfoObjects changes which
				// boxes get disabled.
				if (AddressInfoObjects[i].Control.Equals(EVCData.AddressObject.eOutputFields.AOutParsedRange.ToString()))
					break;

				AddressInfoObjects[i].Field.Enabled = false;
				AddressInfoObjects[i].Field.Text = "";

			}
		}

		/// <summary>
		/// Builds the id table, fills each box from its OutputFields slot, then applies the enable
		/// rules, with community mode applied last so it can override them.
		/// </summary>
		private void InitializeControls(IDTSVirtualInputColumnCollection100 virtualColumns_)
		{
			// The size must match the number of entries assigned below; an unassigned slot would
			// stay null and fail in the loops that dereference every entry.
			AddressInfoObjects = new QuadeVik.MDSSISForm.FieldInfo[32];

			// Each id is the enum member's name from ToString; HasControlId builds the same list,
			// so the two must change together.
			AddressInfoObjects[0] = new QuadeVik.MDSSISForm.FieldInfo(cbSuite,     EVCData.AddressObject.eOutputFields.AOutSuite.ToString());
			AddressInfoObjects[1] = new QuadeVik.MDSSISForm.FieldInfo(cbPrivateMailbox,      EVCData.AddressObject.eOutputFields.AOutPrivateMailbox.ToString());
			AddressInfoObjects[2] = new QuadeVik.MDSSISForm.FieldInfo(cbUrbanization,    EVCData.AddressObject.eOutputFields.AOutUrbanization.ToString());
			AddressInfoObjects[3] = new QuadeVik.MDSSISForm.FieldInfo(cbPlus4,          EVCData.AddressObject.eOutputFields.AOutPlus4.ToString());
			AddressInfoObjects[4] = new QuadeVik.MDSSISForm.FieldInfo(cbDeliveryPoint,  EVCData.AddressObject.eOutputFields.AOutDP.ToString());
			AddressInfoObjects[5] = new QuadeVik.MDSSISForm.FieldInfo(cbCarrierRoute,   EVCData.AddressObject.eOutputFields.AOutCRRT.ToString());
			AddressInfoObjects[6] = new QuadeVik.MDSSISForm.FieldInfo(cbZipType,        EVCData.AddressObject.eOutputFields.AOutZipType.ToString());
			AddressInfoObjects[7] = new QuadeVik.MDSSISForm.FieldInfo(cbAddressTypeCode,    EVCData.AddressObject.eOutputFields.AOutAddressType.ToString());
			AddressInfoObjects[8] = new QuadeVik.MDSSISForm.FieldInfo(cbAddressTypeString,   EVCData.AddressObject.eOutputFields.AOutAddressTypeString.ToString());
			AddressInfoObjects[9] = new QuadeVik.MDSSISForm.FieldInfo(cbCMRA,           EVCData.AddressObject.eOutputFields.AOutCMRA.ToString());
			AddressInfoObjects[10] = new QuadeVik.MDSSISForm.FieldInfo(cbeLotNumber,    EVCData.AddressObject.eOutputFields.AOutELotNo.ToString());
			AddressInfoObjects[11] = new QuadeVik.MDSSISForm.FieldInfo(cbeLotOrder,     EVCData.AddressObject.eOutputFields.AOutELotOrder.ToString());
			AddressInfoObjects[12] = new QuadeVik.MDSSISForm.FieldInfo(cbRBDI,          EVCData.AddressObject.eOutputFields.AOutRBDI.ToString());
			AddressInfoObjects[13] = new QuadeVik.MDSSISForm.FieldInfo(cbCityAbbreviation,    EVCData.AddressObject.eOutputFields.AOutCityAbbreviation.ToString());
			AddressInfoObjects[14] = new QuadeVik.MDSSISForm.FieldInfo(cbCounty,              EVCData.AddressObject.eOutputFields.AOutCounty.ToString());
			AddressInfoObjects[15] = new QuadeVik.MDSSISForm.FieldInfo(cbCountyFIPS,          EVCData.AddressObject.eOutputFields.AOutCountyFIPS.ToString());
			AddressInfoObjects[16] = new QuadeVik.MDSSISForm.FieldInfo(cbCongressionalDistrict,    EVCData.AddressObject.eOutputFields.AOutCongressionalDistrict.ToString());
			AddressInfoObjects[17] = new QuadeVik.MDSSISForm.FieldInfo(cbTimeZone,            EVCData.AddressObject.eOutputFields.AOutTimeZone.ToString());
			AddressInfoObjects[18] = new QuadeVik.MDSSISForm.FieldInfo(cbTimeZoneCode,        EVCData.AddressObject.eOutputFields.AOutTimeZoneCode.ToString());
			AddressInfoObjects[19] = new QuadeVik.MDSSISForm.FieldInfo(cbRange,             EVCData.AddressObject.eOutputFields.AOutParsedRange.ToString());
			AddressInfoObjects[20] = new QuadeVik.MDSSISForm.FieldInfo(cbPreDirectional,    EVCData.AddressObject.eOutputFields.AOutParsedPreDir.ToString());
			AddressInfoObjects[21] = new QuadeVik.MDSSISForm.FieldInfo(cbName,              EVCData.AddressObject.eOutputFields.AOutParsedName.ToString());
			AddressInfoObjects[22] = new QuadeVik.MDSSISForm.FieldInfo(cbSuffix,            EVCData.AddressObject.eOutputFields.AOutParsedSuffix.ToString());
			AddressInfoObjects[23] = new QuadeVik.MDSSISForm.FieldInfo(cbPostDirectional,   EVCData.AddressObject.eOutputFields.AOutParsedPostDir.ToString());
			AddressInfoObjects[24] = new QuadeVik.MDSSISForm.FieldInfo(cbSuiteName,         EVCData.AddressObject.eOutputFields.AOutParsedSuiteName.ToString());
			AddressInfoObjects[25] = new QuadeVik.MDSSISForm.FieldInfo(cbSuiteRange,        EVCData.AddressObject.eOutputFields.AOutParsedSuiteRange.ToString());
			AddressInfoObjects[26] = new QuadeVik.MDSSISForm.FieldInfo(cbPrivateMailboxName,        EVCData.AddressObject.eOutputFields.AOutParsedPrivateMailboxName.ToString());
			AddressInfoObjects[27] = new QuadeVik.MDSSISForm.FieldInfo(cbPrivateMailboxRange,       EVCData.AddressObject.eOutputFields.AOutParsedPrivateMailboxRange.ToString());
			AddressInfoObjects[28] = new QuadeVik.MDSSISForm.FieldInfo(cbRouteService,      EVCData.AddressObject.eOutputFields.AOutParsedRouteService.ToString());
			AddressInfoObjects[29] = new QuadeVik.MDSSISForm.FieldInfo(cbLockBox,           EVCData.AddressObject.eOutputFields.AOutParsedLockBox.ToString());
			AddressInfoObjects[30] = new QuadeVik.MDSSISForm.FieldInfo(cbDeliveryInstallation,  EVCData.AddressObject.eOutputFields.AOutParsedDeliveryInstallation.ToString());
			AddressInfoObjects[31] = new QuadeVik.MDSSISForm.FieldInfo(cbGarbage,           EVCData.AddressObject.eOutputFields.AOutParsedGarbage.ToString());

			// Called after the table is complete and before any SetFieldControlData, since it
			// receives the whole table and the virtual columns.
			InitializeFieldObjects(AddressInfoObjects, virtualColumns_);

			// The array index and the OutputFields slot are not in step: for example 0 maps to
			// slot 2, 1 to 9, 2 to 3 and 5 to 17. cmdOk_Click must use exactly the same pairs or
			// values would be saved into the wrong slots.
			SetFieldControlData(AddressInfoObjects[0], Data.Address.OutputFields[2]);
			SetFieldControlData(AddressInfoObjects[1],  Data.Address.OutputFields[9]);
			
            SetFieldControlData(AddressInfoObjects[2], Data.Address.OutputFields[3]);

            SetFieldControlData(AddressInfoObjects[3], Data.Address.OutputFields[7]);
            SetFieldControlData(AddressInfoObjects[4], Data.Address.OutputFields[8]);
            SetFieldControlData(AddressInfoObjects[5], Data.Address.OutputFields[17]);
            SetFieldControlData(AddressInfoObjects[6], Data.Address.OutputFields[16]);
            SetFieldControlData(AddressInfoObjects[7], Data.Address.OutputFields[12]);
            SetFieldControlData(AddressInfoObjects[8], Data.Address.OutputFields[13]);
            SetFieldControlData(AddressInfoObjects[9], Data.Address.OutputFields[18]);
            SetFieldControlData(AddressInfoObjects[10], Data.Address.OutputFields[19]);
            SetFieldControlData(AddressInfoObjects[11], Data.Address.OutputFields[20]);
            SetFieldControlData(AddressInfoObjects[12], Data.Address.OutputFields[21]);
            SetFieldControlData(AddressInfoObjects[13], Data.Address.OutputFields[22]);
            SetFieldControlData(AddressInfoObjects[14], Data.Address.OutputFields[23]);
            SetFieldControlData(AddressInfoObjects[15], Data.Address.OutputFields[24]);
            SetFieldControlData(AddressInfoObjects[16], Data.Address.OutputFields[25]);
            SetFieldControlData(AddressInfoObjects[17], Data.Address.OutputFields[26]);
            SetFieldControlData(AddressInfoObjects[18], Data.Address.OutputFields[27]);

            // From here the mapping is a fixed offset: entry 19 goes to slot 28, up to entry 31
            // going to slot 40 (index + 9).
            SetFieldControlData(AddressInfoObjects[19], Data.Address.OutputFields[28]);
            SetFieldControlData(AddressInfoObjects[20], Data.Address.OutputFields[29]);
            SetFieldControlData(AddressInfoObjects[21], Data.Address.OutputFields[30]);
            SetFieldControlData(AddressInfoObjects[22], Data.Address.OutputFields[31]);
            SetFieldControlData(AddressInfoObjects[23], Data.Address.OutputFields[32]);
            SetFieldControlData(AddressInfoObjects[24], Data.Address.OutputFields[33]);
            SetFieldControlData(AddressInfoObjects[25], Data.Address.OutputFields[34]);
            SetFieldControlData(AddressInfoObjects[26], Data.Address.OutputFields[35]);
            SetFieldControlData(AddressInfoObjects[27], Data.Address.OutputFields[36]);
            SetFieldControlData(AddressInfoObjects[28], Data.Address.OutputFields[37]);
            SetFieldControlData(AddressInfoObjects[29], Data.Address.OutputFields[38]);
            SetFieldControlData(AddressInfoObjects[30], Data.Address.OutputFields[39]);
            SetFieldControlData(AddressInfoObjects[31], Data.Address.OutputFields[40]);

			// disable options if DLLs not in use
			cbCMRA.Enabled = (Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls);
			// Same rule as CMRA: eLot boxes are enabled only when ProcessingMode is Dlls, and
			// disabled in every other mode.
			cbeLotNumber.Enabled    = (Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls);
			cbeLotOrder.Enabled    = (Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls);

			// Enabled only when Data.Address.RBDI is true and either the RBDI license bit is set
			// or the mode is WebServices. For example, Dlls mode without the RBDI bit stays
			// disabled even with Address.RBDI true, and WebServices mode with Address.RBDI false
			// is disabled too.
			cbRBDI.Enabled  	    = ((Settings.LicensedProducts & EVCSettings.eLicenses.RBDI) != 0 || Settings.ProcessingMode == EVCSettings.eProcessingMode.WebServices)
                 && Data.Address.RBDI;

			// County and time zone boxes also follow the Dlls-only rule.
			cbCounty.Enabled      		= (Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls);
			cbCountyFIPS.Enabled  		  = (Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls);
			cbTimeZone.Enabled  		  = (Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls);
			cbTimeZoneCode.Enabled		  = (Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls);

			// Runs after the enable rules above, so in community mode the leading boxes end up
			// disabled whatever mode or license would otherwise allow.
			if (Settings.IsCommunityMode())
			{
				ConfigForCommunity();
			}
		}

		/// <summary>
		/// Copies every box back into its OutputFields slot through ref, using the same index pairs
		/// as InitializeControls, then sets DialogResult to OK, which closes a dialog shown with
		/// ShowDialog.
		/// </summary>
		private void cmdOk_Click(object sender_, System.EventArgs e_)
		{
            // Disabled and community-blanked boxes are passed on as well; what is stored for them
            // is left to GetFieldControlData.
            GetFieldControlData(AddressInfoObjects[0], ref Data.Address.OutputFields[2]);
            GetFieldControlData(AddressInfoObjects[1], ref Data.Address.OutputFields[9]);
            GetFieldControlData(AddressInfoObjects[2], ref Data.Address.OutputFields[3]);
            GetFieldControlData(AddressInfoObjects[3], ref Data.Address.OutputFields[7]);
            GetFieldControlData(AddressInfoObjects[4], ref Data.Address.OutputFields[8]);
            GetFieldControlData(AddressInfoObjects[5], ref Data.Address.OutputFields[17]);
            GetFieldControlData(AddressInfoObjects[6], ref Data.Address.OutputFields[16]);
            GetFieldControlData(AddressInfoObjects[7], ref Data.Address.OutputFields[12]);
            GetFieldControlData(AddressInfoObjects[8], ref Data.Address.OutputFields[13]);
            GetFieldControlData(AddressInfoObjects[9], ref Data.Address.OutputFields[18]);
            GetFieldControlData(AddressInfoObjects[10], ref Data.Address.OutputFields[19]);
            GetFieldControlData(AddressInfoObjects[11], ref Data.Address.OutputFields[20]);
            GetFieldControlData(AddressInfoObjects[12], ref Data.Address.OutputFields[21]);
            GetFieldControlData(AddressInfoObjects[13], ref Data.Address.OutputFields[22]);
            GetFieldControlData(AddressInfoObjects[14], ref Data.Address.OutputFields[23]);
            GetFieldControlData(AddressInfoObjects[15], ref Data.Address.OutputFields[24]);
            GetFieldControlData(AddressInfoObjects[16], ref Data.Address.OutputFields[25]);
            GetFieldControlData(AddressInfoObjects[17], ref Data.Address.OutputFields[26]);
            GetFieldControlData(AddressInfoObjects[18], ref Data.Address.OutputFields[27]);

            // Parsed address entries 19 to 31 again write slots 28 to 40.
            GetFieldControlData(AddressInfoObjects[19], ref Data.Address.OutputFields[28]);
            GetFieldControlData(AddressInfoObjects[20], ref Data.Address.OutputFields[29]);
            GetFieldControlData(AddressInfoObjects[21], ref Data.Address.OutputFields[30]);
            GetFieldControlData(AddressInfoObjects[22], ref Data.Address.OutputFields[31]);
            GetFieldControlData(AddressInfoObjects[23], ref Data.Address.OutputFields[32]);
            GetFieldControlData(AddressInfoObjects[24], ref Data.Address.OutputFields[33]);
            GetFieldControlData(AddressInfoObjects[25], ref Data.Address.OutputFields[34]);
            GetFieldControlData(AddressInfoObjects[26], ref Data.Address.OutputFields[35]);
            GetFieldControlData(AddressInfoObjects[27], ref Data.Address.OutputFields[36]);
            GetFieldControlData(AddressInfoObjects[28], ref Data.Address.OutputFields[37]);
            GetFieldControlData(AddressInfoObjects[29], ref Data.Address.OutputFields[38]);
            GetFieldControlData(AddressInfoObjects[30], ref Data.Address.OutputFields[39]);
            GetFieldControlData(AddressInfoObjects[31], ref Data.Address.OutputFields[40]);

			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Shows a pending error on the box whose id matches Error.Control, giving that box focus
		/// and a balloon with the short and long messages. Only the first match is used.
		/// </summary>
		private void AddressObjectAddressInfoForm_Activated(object sender_, EventArgs e_)
		{
			if (Error != null)
			{
				for (int i = 0; i < AddressInfoObjects.Length; i++)
				{
					if (AddressInfoObjects[i].Control == Error.Control)
					{
						AddressInfoObjects[i].Field.Focus();
						AddressInfoObjects[i].Field.ShowBalloon(Error.ShortMessage, Error.LongMessage);
						break;
					}
				}

				// Cleared even when no box matched, so later activations, such as returning from
				// another window, do not show the balloon again.
				Error = null;
			}
		}

		/// <summary>
		/// Leaves Data unchanged; only OK writes the boxes back.
		/// </summary>
		private void cmdCancel_Click(object sender_, System.EventArgs e_)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void cmdHelp_Click(object sender_, EventArgs e_)
		{			
			// Opens the help target named by the shared constant through the shell.
			System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.ContactVerifyAddressAdditionalOutputHtm);
		}

		/// <summary>
		/// Must be called before the form is shown or reactivated, because the error is only read
		/// in the Activated handler.
		/// </summary>
		public void SetError(QuadeVik.MDSSISDataStore.ErrorInfo error_)
		{
			Error = error_;
		}

		/// <summary>
		/// Tells callers whether an id belongs to this dialog, for example to decide which form
		/// should show an error for that id. The list repeats the 32 ids of InitializeControls and
		/// must be kept in step with it.
		/// </summary>
		public static bool HasControlId(string control_)
		{
			string[] aControls = new string[]
			{
				EVCData.AddressObject.eOutputFields.AOutSuite.ToString(),
				EVCData.AddressObject.eOutputFields.AOutPrivateMailbox.ToString(),
				EVCData.AddressObject.eOutputFields.AOutUrbanization.ToString(),
				EVCData.AddressObject.eOutputFields.AOutPlus4.ToString(),
				EVCData.AddressObject.eOutputFields.AOutDP.ToString(),
				EVCData.AddressObject.eOutputFields.AOutCRRT.ToString(),
				EVCData.AddressObject.eOutputFields.AOutZipType.ToString(),
				EVCData.AddressObject.eOutputFields.AOutAddressType.ToString(),
				EVCData.AddressObject.eOutputFields.AOutAddressTypeString.ToString(),
				EVCData.AddressObject.eOutputFields.AOutCMRA.ToString(),
				EVCData.AddressObject.eOutputFields.AOutELotNo.ToString(),
				EVCData.AddressObject.eOutputFields.AOutELotOrder.ToString(),
				EVCData.AddressObject.eOutputFields.AOutRBDI.ToString(),
				EVCData.AddressObject.eOutputFields.AOutCityAbbreviation.ToString(),
				EVCData.AddressObject.eOutputFields.AOutCounty.ToString(),
				EVCData.AddressObject.eOutputFields.AOutCountyFIPS.ToString(),
				EVCData.AddressObject.eOutputFields.AOutCongressionalDistrict.ToString(),
				EVCData.AddressObject.eOutputFields.AOutTimeZone.ToString(),
				EVCData.AddressObject.eOutputFields.AOutTimeZoneCode.ToString(),
				EVCData.AddressObject.eOutputFields.AOutParsedRange.ToString(),
				EVCData.AddressObject.eOutputFields.AOutParsedPreDir.ToString(),
				EVCData.AddressObject.eOutputFields.AOutParsedName.ToString(),
				EVCData.AddressObject.eOutputFields.AOutParsedSuffix.ToString(),
				EVCData.AddressObject.eOutputFields.AOutParsedPostDir.ToString(),
				EVCData.AddressObject.eOutputFields.AOutParsedSuiteName.ToString(),
				EVCData.AddressObject.eOutputFields.AOutParsedSuiteRange.ToString(),
				EVCData.AddressObject.eOutputFields.AOutParsedPrivateMailboxName.ToString(),
				EVCData.AddressObject.eOutputFields.AOutParsedPrivateMailboxRange.ToString(),
				EVCData.AddressObject.eOutputFields.AOutParsedRouteService.ToString(),
				EVCData.AddressObject.eOutputFields.AOutParsedLockBox.ToString(),
				EVCData.AddressObject.eOutputFields.AOutParsedDeliveryInstallation.ToString(),
				EVCData.AddressObject.eOutputFields.AOutParsedGarbage.ToString()
			};

			// Linear, case-sensitive search with string equality; a null or unknown id falls
			// through to false.
			foreach (string control in aControls)
				if (control == control_)
					return true;

			return false;
		}

#region Designer
#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is released here, and only when disposing is true, not
			// during finalization.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// The base Form handles its own controls and handle.
			base.Dispose(disposing);
		}

#endregion

#region InitializeComponent

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AddressObjectAddressInfoForm));
            this.cbAddressTypeCode = new QuadeVik.MDFieldComboBox();
            this.stAddressTypeCode = new System.Windows.Forms.Label();
            this.cbAddressTypeString = new QuadeVik.MDFieldComboBox();
            this.stAddressTypeString = new System.Windows.Forms.Label();
            this.cbZipType = new QuadeVik.MDFieldComboBox();
            this.stZipType = new System.Windows.Forms.Label();
            this.cbCMRA = new QuadeVik.MDFieldComboBox();
            this.stCMRA = new System.Windows.Forms.Label();
            this.cbCityAbbreviation = new QuadeVik.MDFieldComboBox();
            this.stCityAbbreviation = new System.Windows.Forms.Label();
            this.cbCounty = new QuadeVik.MDFieldComboBox();
            this.stCounty = new System.Windows.Forms.Label();
            this.cbCountyFIPS = new QuadeVik.MDFieldComboBox();
            this.stCountyFIPS = new System.Windows.Forms.Label();
            this.cbTimeZone = new QuadeVik.MDFieldComboBox();
            this.stTimeZone = new System.Windows.Forms.Label();
            this.cbTimeZoneCode = new QuadeVik.MDFieldComboBox();
            this.stTimeZoneCode = new System.Windows.Forms.Label();
            this.cbeLotNumber = new QuadeVik.MDFieldComboBox();
            this.steLotNumber = new System.Windows.Forms.Label();
            this.cbCongressionalDistrict = new QuadeVik.MDFieldComboBox();
            this.stCongressionalDistrict = new System.Windows.Forms.Label();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cbCarrierRoute = new QuadeVik.MDFieldComboBox();
            this.stCarrierRoute = new System.Windows.Forms.Label();
            this.gbAddressInfo = new System.Windows.Forms.GroupBox();
            this.cbPrivateMailbox = new QuadeVik.MDFieldComboBox();
            this.cbRBDI = new QuadeVik.MDFieldComboBox();
            this.stPrivateMailbox = new System.Windows.Forms.Label();
            this.stRBDI = new System.Windows.Forms.Label();
            this.cbDeliveryPoint = new QuadeVik.MDFieldComboBox();
            this.cbeLotOrder = new QuadeVik.MDFieldComboBox();
            this.stDeliveryPoint = new System.Windows.Forms.Label();
            this.steLotOrder = new System.Windows.Forms.Label();
            this.cbPlus4 = new QuadeVik.MDFieldComboBox();
            this.stPlus4 = new System.Windows.Forms.Label();
            this.stSuite = new System.Windows.Forms.Label();
            this.cbSuite = new QuadeVik.MDFieldComboBox();
            this.stUrbanization = new System.Windows.Forms.Label();
            this.cbUrbanization = new QuadeVik.MDFieldComboBox();
            this.gbGeographic = new System.Windows.Forms.GroupBox();
            this.gbParsedAddress = new System.Windows.Forms.GroupBox();
            this.cbGarbage = new QuadeVik.MDFieldComboBox();
            this.cbSuiteRange = new QuadeVik.MDFieldComboBox();
            this.stGarbage = new System.Windows.Forms.Label();
            this.cbRange = new QuadeVik.MDFieldComboBox();
            this.cbDeliveryInstallation = new QuadeVik.MDFieldComboBox();
            this.stSuiteRange = new System.Windows.Forms.Label();
            this.stDeliveryInstallation = new System.Windows.Forms.Label();
            this.stRange = new System.Windows.Forms.Label();
            this.cbLockBox = new QuadeVik.MDFieldComboBox();
            this.cbSuiteName = new QuadeVik.MDFieldComboBox();
            this.stLockBox = new System.Windows.Forms.Label();
            this.stPreDirectional = new System.Windows.Forms.Label();
            this.cbRouteService = new QuadeVik.MDFieldComboBox();
            this.stSuiteName = new System.Windows.Forms.Label();
            this.stRouteService = new System.Windows.Forms.Label();
            this.cbPreDirectional = new QuadeVik.MDFieldComboBox();
            this.cbPrivateMailboxRange = new QuadeVik.MDFieldComboBox();
            this.cbPostDirectional = new QuadeVik.MDFieldComboBox();
            this.stPrivateMailboxRange = new System.Windows.Forms.Label();
            this.stName = new System.Windows.Forms.Label();
            this.cbPrivateMailboxName = new QuadeVik.MDFieldComboBox();
            this.stPrivateMailboxName = new System.Windows.Forms.Label();
            this.stPostDirectional = new System.Windows.Forms.Label();
            this.cbName = new QuadeVik.MDFieldComboBox();
            this.cbSuffix = new QuadeVik.MDFieldComboBox();
            this.stSuffix = new System.Windows.Forms.Label();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.gbAddressInfo.SuspendLayout();
            this.gbGeographic.SuspendLayout();
            this.gbParsedAddress.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbAddressTypeCode
            // 
            this.cbAddressTypeCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAddressTypeCode.FormattingEnabled = true;
            this.cbAddressTypeCode.Location = new System.Drawing.Point(474, 46);
            this.cbAddressTypeCode.Name = "cbAddressTypeCode";
            this.cbAddressTypeCode.Size = new System.Drawing.Size(164, 21);
            this.cbAddressTypeCode.TabIndex = 15;
            // 
            // stAddressTypeCode
            // 
            this.stAddressTypeCode.BackColor = System.Drawing.Color.Transparent;
            this.stAddressTypeCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stAddressTypeCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAddressTypeCode.Location = new System.Drawing.Point(336, 46);
            this.stAddressTypeCode.Name = "stAddressTypeCode";
            this.stAddressTypeCode.Size = new System.Drawing.Size(132, 21);
            this.stAddressTypeCode.TabIndex = 14;
            this.stAddressTypeCode.Text = "Address Type Code:";
            this.stAddressTypeCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAddressTypeString
            // 
            this.cbAddressTypeString.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAddressTypeString.FormattingEnabled = true;
            this.cbAddressTypeString.Location = new System.Drawing.Point(474, 73);
            this.cbAddressTypeString.Name = "cbAddressTypeString";
            this.cbAddressTypeString.Size = new System.Drawing.Size(164, 21);
            this.cbAddressTypeString.TabIndex = 17;
            // 
            // stAddressTypeString
            // 
            this.stAddressTypeString.BackColor = System.Drawing.Color.Transparent;
            this.stAddressTypeString.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stAddressTypeString.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAddressTypeString.Location = new System.Drawing.Point(336, 73);
            this.stAddressTypeString.Name = "stAddressTypeString";
            this.stAddressTypeString.Size = new System.Drawing.Size(132, 21);
            this.stAddressTypeString.TabIndex = 16;
            this.stAddressTypeString.Text = "Address Type String:";
            this.stAddressTypeString.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbZipType
            // 
            this.cbZipType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbZipType.FormattingEnabled = true;
            this.cbZipType.Location = new System.Drawing.Point(474, 19);
            this.cbZipType.Name = "cbZipType";
            this.cbZipType.Size = new System.Drawing.Size(164, 21);
            this.cbZipType.TabIndex = 13;
            // 
            // stZipType
            // 
            this.stZipType.BackColor = System.Drawing.Color.Transparent;
            this.stZipType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stZipType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stZipType.Location = new System.Drawing.Point(336, 19);
            this.stZipType.Name = "stZipType";
            this.stZipType.Size = new System.Drawing.Size(132, 21);
            this.stZipType.TabIndex = 12;
            this.stZipType.Text = "Zip Code Type:";
            this.stZipType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbCMRA
            // 
            this.cbCMRA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCMRA.FormattingEnabled = true;
            this.cbCMRA.Location = new System.Drawing.Point(474, 100);
            this.cbCMRA.Name = "cbCMRA";
            this.cbCMRA.Size = new System.Drawing.Size(164, 21);
            this.cbCMRA.TabIndex = 19;
            // 
            // stCMRA
            // 
            this.stCMRA.BackColor = System.Drawing.Color.Transparent;
            this.stCMRA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stCMRA.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stCMRA.Location = new System.Drawing.Point(336, 100);
            this.stCMRA.Name = "stCMRA";
            this.stCMRA.Size = new System.Drawing.Size(132, 21);
            this.stCMRA.TabIndex = 18;
            this.stCMRA.Text = "CMRA:";
            this.stCMRA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbCityAbbreviation
            // 
            this.cbCityAbbreviation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCityAbbreviation.FormattingEnabled = true;
            this.cbCityAbbreviation.Location = new System.Drawing.Point(166, 19);
            this.cbCityAbbreviation.Name = "cbCityAbbreviation";
            this.cbCityAbbreviation.Size = new System.Drawing.Size(164, 21);
            this.cbCityAbbreviation.TabIndex = 1;
            // 
            // stCityAbbreviation
            // 
            this.stCityAbbreviation.BackColor = System.Drawing.Color.Transparent;
            this.stCityAbbreviation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stCityAbbreviation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stCityAbbreviation.Location = new System.Drawing.Point(9, 19);
            this.stCityAbbreviation.Name = "stCityAbbreviation";
            this.stCityAbbreviation.Size = new System.Drawing.Size(151, 21);
            this.stCityAbbreviation.TabIndex = 0;
            this.stCityAbbreviation.Text = "City Abbreviation:";
            this.stCityAbbreviation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbCounty
            // 
            this.cbCounty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCounty.FormattingEnabled = true;
            this.cbCounty.Location = new System.Drawing.Point(166, 46);
            this.cbCounty.Name = "cbCounty";
            this.cbCounty.Size = new System.Drawing.Size(164, 21);
            this.cbCounty.TabIndex = 3;
            // 
            // stCounty
            // 
            this.stCounty.BackColor = System.Drawing.Color.Transparent;
            this.stCounty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stCounty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stCounty.Location = new System.Drawing.Point(9, 46);
            this.stCounty.Name = "stCounty";
            this.stCounty.Size = new System.Drawing.Size(151, 21);
            this.stCounty.TabIndex = 2;
            this.stCounty.Text = "County Name:";
            this.stCounty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbCountyFIPS
            // 
            this.cbCountyFIPS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCountyFIPS.FormattingEnabled = true;
            this.cbCountyFIPS.Location = new System.Drawing.Point(166, 73);
            this.cbCountyFIPS.Name = "cbCountyFIPS";
            this.cbCountyFIPS.Size = new System.Drawing.Size(164, 21);
            this.cbCountyFIPS.TabIndex = 5;
            // 
            // stCountyFIPS
            // 
            this.stCountyFIPS.BackColor = System.Drawing.Color.Transparent;
            this.stCountyFIPS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stCountyFIPS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stCountyFIPS.Location = new System.Drawing.Point(9, 73);
            this.stCountyFIPS.Name = "stCountyFIPS";
            this.stCountyFIPS.Size = new System.Drawing.Size(151, 21);
            this.stCountyFIPS.TabIndex = 4;
            this.stCountyFIPS.Text = "County FIPS:";
            this.stCountyFIPS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbTimeZone
            // 
            this.cbTimeZone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTimeZone.FormattingEnabled = true;
            this.cbTimeZone.Location = new System.Drawing.Point(474, 46);
            this.cbTimeZone.Name = "cbTimeZone";
            this.cbTimeZone.Size = new System.Drawing.Size(164, 21);
            this.cbTimeZone.TabIndex = 9;
            // 
            // stTimeZone
            // 
            this.stTimeZone.BackColor = System.Drawing.Color.Transparent;
            this.stTimeZone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stTimeZone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stTimeZone.Location = new System.Drawing.Point(336, 45);
            this.stTimeZone.Name = "stTimeZone";
            this.stTimeZone.Size = new System.Drawing.Size(132, 21);
            this.stTimeZone.TabIndex = 8;
            this.stTimeZone.Text = "Time Zone:";
            this.stTimeZone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbTimeZoneCode
            // 
            this.cbTimeZoneCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTimeZoneCode.FormattingEnabled = true;
            this.cbTimeZoneCode.Location = new System.Drawing.Point(474, 73);
            this.cbTimeZoneCode.Name = "cbTimeZoneCode";
            this.cbTimeZoneCode.Size = new System.Drawing.Size(164, 21);
            this.cbTimeZoneCode.TabIndex = 11;
            // 
            // stTimeZoneCode
            // 
            this.stTimeZoneCode.BackColor = System.Drawing.Color.Transparent;
            this.stTimeZoneCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stTimeZoneCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stTimeZoneCode.Location = new System.Drawing.Point(336, 72);
            this.stTimeZoneCode.Name = "stTimeZoneCode";
            this.stTimeZoneCode.Size = new System.Drawing.Size(132, 21);
            this.stTimeZoneCode.TabIndex = 10;
            this.stTimeZoneCode.Text = "Time Zone Code:";
            this.stTimeZoneCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbeLotNumber
            // 
            this.cbeLotNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbeLotNumber.FormattingEnabled = true;
            this.cbeLotNumber.Location = new System.Drawing.Point(474, 127);
            this.cbeLotNumber.Name = "cbeLotNumber";
            this.cbeLotNumber.Size = new System.Drawing.Size(164, 21);
            this.cbeLotNumber.TabIndex = 21;
            // 
            // steLotNumber
            // 
            this.steLotNumber.BackColor = System.Drawing.Color.Transparent;
            this.steLotNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.steLotNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.steLotNumber.Location = new System.Drawing.Point(336, 127);
            this.steLotNumber.Name = "steLotNumber";
            this.steLotNumber.Size = new System.Drawing.Size(132, 21);
            this.steLotNumber.TabIndex = 20;
            this.steLotNumber.Text = "eLot Number:";
            this.steLotNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbCongressionalDistrict
            // 
            this.cbCongressionalDistrict.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCongressionalDistrict.FormattingEnabled = true;
            this.cbCongressionalDistrict.Location = new System.Drawing.Point(474, 19);
            this.cbCongressionalDistrict.Name = "cbCongressionalDistrict";
            this.cbCongressionalDistrict.Size = new System.Drawing.Size(164, 21);
            this.cbCongressionalDistrict.TabIndex = 7;
            // 
            // stCongressionalDistrict
            // 
            this.stCongressionalDistrict.BackColor = System.Drawing.Color.Transparent;
            this.stCongressionalDistrict.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stCongressionalDistrict.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stCongressionalDistrict.Location = new System.Drawing.Point(336, 19);
            this.stCongressionalDistrict.Name = "stCongressionalDistrict";
            this.stCongressionalDistrict.Size = new System.Drawing.Size(132, 21);
            this.stCongressionalDistrict.TabIndex = 6;
            this.stCongressionalDistrict.Text = "Congressional District:";
            this.stCongressionalDistrict.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(502, 560);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(421, 560);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 3;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cbCarrierRoute
            // 
            this.cbCarrierRoute.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCarrierRoute.FormattingEnabled = true;
            this.cbCarrierRoute.Location = new System.Drawing.Point(166, 155);
            this.cbCarrierRoute.Name = "cbCarrierRoute";
            this.cbCarrierRoute.Size = new System.Drawing.Size(164, 21);
            this.cbCarrierRoute.TabIndex = 11;
            // 
            // stCarrierRoute
            // 
            this.stCarrierRoute.BackColor = System.Drawing.Color.Transparent;
            this.stCarrierRoute.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stCarrierRoute.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stCarrierRoute.Location = new System.Drawing.Point(9, 155);
            this.stCarrierRoute.Name = "stCarrierRoute";
            this.stCarrierRoute.Size = new System.Drawing.Size(151, 21);
            this.stCarrierRoute.TabIndex = 10;
            this.stCarrierRoute.Text = "Carrier Route:";
            this.stCarrierRoute.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbAddressInfo
            // 
            this.gbAddressInfo.BackColor = System.Drawing.Color.Transparent;
            this.gbAddressInfo.Controls.Add(this.cbPrivateMailbox);
            this.gbAddressInfo.Controls.Add(this.cbRBDI);
            this.gbAddressInfo.Controls.Add(this.stPrivateMailbox);
            this.gbAddressInfo.Controls.Add(this.stRBDI);
            this.gbAddressInfo.Controls.Add(this.cbDeliveryPoint);
            this.gbAddressInfo.Controls.Add(this.cbeLotOrder);
            this.gbAddressInfo.Controls.Add(this.stDeliveryPoint);
            this.gbAddressInfo.Controls.Add(this.steLotOrder);
            this.gbAddressInfo.Controls.Add(this.cbPlus4);
            this.gbAddressInfo.Controls.Add(this.stAddressTypeCode);
            this.gbAddressInfo.Controls.Add(this.stPlus4);
            this.gbAddressInfo.Controls.Add(this.cbAddressTypeCode);
            this.gbAddressInfo.Controls.Add(this.stSuite);
            this.gbAddressInfo.Controls.Add(this.cbeLotNumber);
            this.gbAddressInfo.Controls.Add(this.cbSuite);
            this.gbAddressInfo.Controls.Add(this.stUrbanization);
            this.gbAddressInfo.Controls.Add(this.steLotNumber);
            this.gbAddressInfo.Controls.Add(this.cbUrbanization);
            this.gbAddressInfo.Controls.Add(this.stAddressTypeString);
            this.gbAddressInfo.Controls.Add(this.cbAddressTypeString);
            this.gbAddressInfo.Controls.Add(this.stZipType);
            this.gbAddressInfo.Controls.Add(this.cbCarrierRoute);
            this.gbAddressInfo.Controls.Add(this.cbZipType);
            this.gbAddressInfo.Controls.Add(this.stCarrierRoute);
            this.gbAddressInfo.Controls.Add(this.cbCMRA);
            this.gbAddressInfo.Controls.Add(this.stCMRA);
            this.gbAddressInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAddressInfo.ForeColor = System.Drawing.Color.Blue;
            this.gbAddressInfo.Location = new System.Drawing.Point(8, 12);
            this.gbAddressInfo.Name = "gbAddressInfo";
            this.gbAddressInfo.Size = new System.Drawing.Size(650, 211);
            this.gbAddressInfo.TabIndex = 0;
            this.gbAddressInfo.TabStop = false;
            this.gbAddressInfo.Text = "Address Information";
            // 
            // cbPrivateMailbox
            // 
            this.cbPrivateMailbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPrivateMailbox.FormattingEnabled = true;
            this.cbPrivateMailbox.Location = new System.Drawing.Point(166, 46);
            this.cbPrivateMailbox.Name = "cbPrivateMailbox";
            this.cbPrivateMailbox.Size = new System.Drawing.Size(164, 21);
            this.cbPrivateMailbox.TabIndex = 3;
            // 
            // cbRBDI
            // 
            this.cbRBDI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbRBDI.FormattingEnabled = true;
            this.cbRBDI.Location = new System.Drawing.Point(474, 180);
            this.cbRBDI.Name = "cbRBDI";
            this.cbRBDI.Size = new System.Drawing.Size(164, 21);
            this.cbRBDI.TabIndex = 25;
            // 
            // stPrivateMailbox
            // 
            this.stPrivateMailbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stPrivateMailbox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPrivateMailbox.Location = new System.Drawing.Point(9, 47);
            this.stPrivateMailbox.Name = "stPrivateMailbox";
            this.stPrivateMailbox.Size = new System.Drawing.Size(151, 21);
            this.stPrivateMailbox.TabIndex = 2;
            this.stPrivateMailbox.Text = "Private Mailbox:";
            this.stPrivateMailbox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stRBDI
            // 
            this.stRBDI.BackColor = System.Drawing.Color.Transparent;
            this.stRBDI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stRBDI.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stRBDI.Location = new System.Drawing.Point(336, 179);
            this.stRBDI.Name = "stRBDI";
            this.stRBDI.Size = new System.Drawing.Size(132, 21);
            this.stRBDI.TabIndex = 24;
            this.stRBDI.Text = "Delivery Indication:";
            this.stRBDI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbDeliveryPoint
            // 
            this.cbDeliveryPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDeliveryPoint.FormattingEnabled = true;
            this.cbDeliveryPoint.Location = new System.Drawing.Point(166, 128);
            this.cbDeliveryPoint.Name = "cbDeliveryPoint";
            this.cbDeliveryPoint.Size = new System.Drawing.Size(164, 21);
            this.cbDeliveryPoint.TabIndex = 9;
            // 
            // cbeLotOrder
            // 
            this.cbeLotOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbeLotOrder.FormattingEnabled = true;
            this.cbeLotOrder.Location = new System.Drawing.Point(474, 153);
            this.cbeLotOrder.Name = "cbeLotOrder";
            this.cbeLotOrder.Size = new System.Drawing.Size(164, 21);
            this.cbeLotOrder.TabIndex = 23;
            // 
            // stDeliveryPoint
            // 
            this.stDeliveryPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stDeliveryPoint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stDeliveryPoint.Location = new System.Drawing.Point(9, 128);
            this.stDeliveryPoint.Name = "stDeliveryPoint";
            this.stDeliveryPoint.Size = new System.Drawing.Size(151, 21);
            this.stDeliveryPoint.TabIndex = 8;
            this.stDeliveryPoint.Text = "Delivery Point && Check Digit:";
            this.stDeliveryPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // steLotOrder
            // 
            this.steLotOrder.BackColor = System.Drawing.Color.Transparent;
            this.steLotOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.steLotOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.steLotOrder.Location = new System.Drawing.Point(336, 152);
            this.steLotOrder.Name = "steLotOrder";
            this.steLotOrder.Size = new System.Drawing.Size(132, 21);
            this.steLotOrder.TabIndex = 22;
            this.steLotOrder.Text = "eLot Order:";
            this.steLotOrder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPlus4
            // 
            this.cbPlus4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPlus4.FormattingEnabled = true;
            this.cbPlus4.Location = new System.Drawing.Point(166, 101);
            this.cbPlus4.Name = "cbPlus4";
            this.cbPlus4.Size = new System.Drawing.Size(164, 21);
            this.cbPlus4.TabIndex = 7;
            // 
            // stPlus4
            // 
            this.stPlus4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stPlus4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPlus4.Location = new System.Drawing.Point(9, 101);
            this.stPlus4.Name = "stPlus4";
            this.stPlus4.Size = new System.Drawing.Size(151, 21);
            this.stPlus4.TabIndex = 6;
            this.stPlus4.Text = "Plus 4:";
            this.stPlus4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stSuite
            // 
            this.stSuite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stSuite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSuite.Location = new System.Drawing.Point(9, 19);
            this.stSuite.Name = "stSuite";
            this.stSuite.Size = new System.Drawing.Size(151, 21);
            this.stSuite.TabIndex = 0;
            this.stSuite.Text = "Suite:";
            this.stSuite.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbSuite
            // 
            this.cbSuite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSuite.FormattingEnabled = true;
            this.cbSuite.Location = new System.Drawing.Point(166, 19);
            this.cbSuite.Name = "cbSuite";
            this.cbSuite.Size = new System.Drawing.Size(164, 21);
            this.cbSuite.TabIndex = 1;
            // 
            // stUrbanization
            // 
            this.stUrbanization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stUrbanization.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stUrbanization.Location = new System.Drawing.Point(9, 73);
            this.stUrbanization.Name = "stUrbanization";
            this.stUrbanization.Size = new System.Drawing.Size(151, 21);
            this.stUrbanization.TabIndex = 4;
            this.stUrbanization.Text = "Urbanization:";
            this.stUrbanization.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbUrbanization
            // 
            this.cbUrbanization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUrbanization.FormattingEnabled = true;
            this.cbUrbanization.Location = new System.Drawing.Point(166, 73);
            this.cbUrbanization.Name = "cbUrbanization";
            this.cbUrbanization.Size = new System.Drawing.Size(164, 21);
            this.cbUrbanization.TabIndex = 5;
            // 
            // gbGeographic
            // 
            this.gbGeographic.BackColor = System.Drawing.Color.Transparent;
            this.gbGeographic.Controls.Add(this.stCityAbbreviation);
            this.gbGeographic.Controls.Add(this.cbCityAbbreviation);
            this.gbGeographic.Controls.Add(this.stCounty);
            this.gbGeographic.Controls.Add(this.cbCounty);
            this.gbGeographic.Controls.Add(this.cbTimeZoneCode);
            this.gbGeographic.Controls.Add(this.cbCongressionalDistrict);
            this.gbGeographic.Controls.Add(this.stTimeZoneCode);
            this.gbGeographic.Controls.Add(this.stCongressionalDistrict);
            this.gbGeographic.Controls.Add(this.cbTimeZone);
            this.gbGeographic.Controls.Add(this.stTimeZone);
            this.gbGeographic.Controls.Add(this.stCountyFIPS);
            this.gbGeographic.Controls.Add(this.cbCountyFIPS);
            this.gbGeographic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbGeographic.ForeColor = System.Drawing.Color.Blue;
            this.gbGeographic.Location = new System.Drawing.Point(8, 229);
            this.gbGeographic.Name = "gbGeographic";
            this.gbGeographic.Size = new System.Drawing.Size(650, 106);
            this.gbGeographic.TabIndex = 1;
            this.gbGeographic.TabStop = false;
            this.gbGeographic.Text = "Geographic Information";
            // 
            // gbParsedAddress
            // 
            this.gbParsedAddress.BackColor = System.Drawing.Color.Transparent;
            this.gbParsedAddress.Controls.Add(this.cbGarbage);
            this.gbParsedAddress.Controls.Add(this.cbSuiteRange);
            this.gbParsedAddress.Controls.Add(this.stGarbage);
            this.gbParsedAddress.Controls.Add(this.cbRange);
            this.gbParsedAddress.Controls.Add(this.cbDeliveryInstallation);
            this.gbParsedAddress.Controls.Add(this.stSuiteRange);
            this.gbParsedAddress.Controls.Add(this.stDeliveryInstallation);
            this.gbParsedAddress.Controls.Add(this.stRange);
            this.gbParsedAddress.Controls.Add(this.cbLockBox);
            this.gbParsedAddress.Controls.Add(this.cbSuiteName);
            this.gbParsedAddress.Controls.Add(this.stLockBox);
            this.gbParsedAddress.Controls.Add(this.stPreDirectional);
            this.gbParsedAddress.Controls.Add(this.cbRouteService);
            this.gbParsedAddress.Controls.Add(this.stSuiteName);
            this.gbParsedAddress.Controls.Add(this.stRouteService);
            this.gbParsedAddress.Controls.Add(this.cbPreDirectional);
            this.gbParsedAddress.Controls.Add(this.cbPrivateMailboxRange);
            this.gbParsedAddress.Controls.Add(this.cbPostDirectional);
            this.gbParsedAddress.Controls.Add(this.stPrivateMailboxRange);
            this.gbParsedAddress.Controls.Add(this.stName);
            this.gbParsedAddress.Controls.Add(this.cbPrivateMailboxName);
            this.gbParsedAddress.Controls.Add(this.stPrivateMailboxName);
            this.gbParsedAddress.Controls.Add(this.stPostDirectional);
            this.gbParsedAddress.Controls.Add(this.cbName);
            this.gbParsedAddress.Controls.Add(this.cbSuffix);
            this.gbParsedAddress.Controls.Add(this.stSuffix);
            this.gbParsedAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbParsedAddress.ForeColor = System.Drawing.Color.Blue;
            this.gbParsedAddress.Location = new System.Drawing.Point(8, 342);
            this.gbParsedAddress.Name = "gbParsedAddress";
            this.gbParsedAddress.Size = new System.Drawing.Size(650, 212);
            this.gbParsedAddress.TabIndex = 2;
            this.gbParsedAddress.TabStop = false;
            this.gbParsedAddress.Text = "Parsed Address Columns";
            // 
            // cbGarbage
            // 
            this.cbGarbage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbGarbage.FormattingEnabled = true;
            this.cbGarbage.Location = new System.Drawing.Point(474, 153);
            this.cbGarbage.Name = "cbGarbage";
            this.cbGarbage.Size = new System.Drawing.Size(164, 21);
            this.cbGarbage.TabIndex = 25;
            // 
            // cbSuiteRange
            // 
            this.cbSuiteRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSuiteRange.FormattingEnabled = true;
            this.cbSuiteRange.Location = new System.Drawing.Point(166, 179);
            this.cbSuiteRange.Name = "cbSuiteRange";
            this.cbSuiteRange.Size = new System.Drawing.Size(164, 21);
            this.cbSuiteRange.TabIndex = 13;
            // 
            // stGarbage
            // 
            this.stGarbage.BackColor = System.Drawing.Color.Transparent;
            this.stGarbage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stGarbage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stGarbage.Location = new System.Drawing.Point(336, 153);
            this.stGarbage.Name = "stGarbage";
            this.stGarbage.Size = new System.Drawing.Size(132, 21);
            this.stGarbage.TabIndex = 24;
            this.stGarbage.Text = "Extra Information:";
            this.stGarbage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbRange
            // 
            this.cbRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbRange.FormattingEnabled = true;
            this.cbRange.Location = new System.Drawing.Point(166, 19);
            this.cbRange.Name = "cbRange";
            this.cbRange.Size = new System.Drawing.Size(164, 21);
            this.cbRange.TabIndex = 1;
            // 
            // cbDeliveryInstallation
            // 
            this.cbDeliveryInstallation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDeliveryInstallation.FormattingEnabled = true;
            this.cbDeliveryInstallation.Location = new System.Drawing.Point(474, 126);
            this.cbDeliveryInstallation.Name = "cbDeliveryInstallation";
            this.cbDeliveryInstallation.Size = new System.Drawing.Size(164, 21);
            this.cbDeliveryInstallation.TabIndex = 23;
            // 
            // stSuiteRange
            // 
            this.stSuiteRange.BackColor = System.Drawing.Color.Transparent;
            this.stSuiteRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stSuiteRange.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSuiteRange.Location = new System.Drawing.Point(9, 179);
            this.stSuiteRange.Name = "stSuiteRange";
            this.stSuiteRange.Size = new System.Drawing.Size(151, 21);
            this.stSuiteRange.TabIndex = 12;
            this.stSuiteRange.Text = "Suite Range:";
            this.stSuiteRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stDeliveryInstallation
            // 
            this.stDeliveryInstallation.BackColor = System.Drawing.Color.Transparent;
            this.stDeliveryInstallation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stDeliveryInstallation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stDeliveryInstallation.Location = new System.Drawing.Point(336, 126);
            this.stDeliveryInstallation.Name = "stDeliveryInstallation";
            this.stDeliveryInstallation.Size = new System.Drawing.Size(132, 21);
            this.stDeliveryInstallation.TabIndex = 22;
            this.stDeliveryInstallation.Text = "Delivery Installation:";
            this.stDeliveryInstallation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stRange
            // 
            this.stRange.BackColor = System.Drawing.Color.Transparent;
            this.stRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stRange.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stRange.Location = new System.Drawing.Point(9, 19);
            this.stRange.Name = "stRange";
            this.stRange.Size = new System.Drawing.Size(151, 21);
            this.stRange.TabIndex = 0;
            this.stRange.Text = "Address Range:";
            this.stRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbLockBox
            // 
            this.cbLockBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbLockBox.FormattingEnabled = true;
            this.cbLockBox.Location = new System.Drawing.Point(474, 99);
            this.cbLockBox.Name = "cbLockBox";
            this.cbLockBox.Size = new System.Drawing.Size(164, 21);
            this.cbLockBox.TabIndex = 21;
            // 
            // cbSuiteName
            // 
            this.cbSuiteName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSuiteName.FormattingEnabled = true;
            this.cbSuiteName.Location = new System.Drawing.Point(166, 152);
            this.cbSuiteName.Name = "cbSuiteName";
            this.cbSuiteName.Size = new System.Drawing.Size(164, 21);
            this.cbSuiteName.TabIndex = 11;
            // 
            // stLockBox
            // 
            this.stLockBox.BackColor = System.Drawing.Color.Transparent;
            this.stLockBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stLockBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stLockBox.Location = new System.Drawing.Point(336, 99);
            this.stLockBox.Name = "stLockBox";
            this.stLockBox.Size = new System.Drawing.Size(132, 21);
            this.stLockBox.TabIndex = 20;
            this.stLockBox.Text = "Lock Box:";
            this.stLockBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stPreDirectional
            // 
            this.stPreDirectional.BackColor = System.Drawing.Color.Transparent;
            this.stPreDirectional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stPreDirectional.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPreDirectional.Location = new System.Drawing.Point(9, 46);
            this.stPreDirectional.Name = "stPreDirectional";
            this.stPreDirectional.Size = new System.Drawing.Size(151, 21);
            this.stPreDirectional.TabIndex = 2;
            this.stPreDirectional.Text = "Pre-Directional:";
            this.stPreDirectional.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbRouteService
            // 
            this.cbRouteService.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbRouteService.FormattingEnabled = true;
            this.cbRouteService.Location = new System.Drawing.Point(474, 72);
            this.cbRouteService.Name = "cbRouteService";
            this.cbRouteService.Size = new System.Drawing.Size(164, 21);
            this.cbRouteService.TabIndex = 19;
            // 
            // stSuiteName
            // 
            this.stSuiteName.BackColor = System.Drawing.Color.Transparent;
            this.stSuiteName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stSuiteName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSuiteName.Location = new System.Drawing.Point(9, 152);
            this.stSuiteName.Name = "stSuiteName";
            this.stSuiteName.Size = new System.Drawing.Size(151, 21);
            this.stSuiteName.TabIndex = 10;
            this.stSuiteName.Text = "Suite Name:";
            this.stSuiteName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stRouteService
            // 
            this.stRouteService.BackColor = System.Drawing.Color.Transparent;
            this.stRouteService.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stRouteService.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stRouteService.Location = new System.Drawing.Point(336, 72);
            this.stRouteService.Name = "stRouteService";
            this.stRouteService.Size = new System.Drawing.Size(132, 21);
            this.stRouteService.TabIndex = 18;
            this.stRouteService.Text = "Route Service:";
            this.stRouteService.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPreDirectional
            // 
            this.cbPreDirectional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPreDirectional.FormattingEnabled = true;
            this.cbPreDirectional.Location = new System.Drawing.Point(166, 46);
            this.cbPreDirectional.Name = "cbPreDirectional";
            this.cbPreDirectional.Size = new System.Drawing.Size(164, 21);
            this.cbPreDirectional.TabIndex = 3;
            // 
            // cbPrivateMailboxRange
            // 
            this.cbPrivateMailboxRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPrivateMailboxRange.FormattingEnabled = true;
            this.cbPrivateMailboxRange.Location = new System.Drawing.Point(474, 45);
            this.cbPrivateMailboxRange.Name = "cbPrivateMailboxRange";
            this.cbPrivateMailboxRange.Size = new System.Drawing.Size(164, 21);
            this.cbPrivateMailboxRange.TabIndex = 17;
            // 
            // cbPostDirectional
            // 
            this.cbPostDirectional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPostDirectional.FormattingEnabled = true;
            this.cbPostDirectional.Location = new System.Drawing.Point(166, 125);
            this.cbPostDirectional.Name = "cbPostDirectional";
            this.cbPostDirectional.Size = new System.Drawing.Size(164, 21);
            this.cbPostDirectional.TabIndex = 9;
            // 
            // stPrivateMailboxRange
            // 
            this.stPrivateMailboxRange.BackColor = System.Drawing.Color.Transparent;
            this.stPrivateMailboxRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stPrivateMailboxRange.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPrivateMailboxRange.Location = new System.Drawing.Point(336, 45);
            this.stPrivateMailboxRange.Name = "stPrivateMailboxRange";
            this.stPrivateMailboxRange.Size = new System.Drawing.Size(132, 21);
            this.stPrivateMailboxRange.TabIndex = 16;
            this.stPrivateMailboxRange.Text = "Private Mailbox Range:";
            this.stPrivateMailboxRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stName
            // 
            this.stName.BackColor = System.Drawing.Color.Transparent;
            this.stName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stName.Location = new System.Drawing.Point(9, 73);
            this.stName.Name = "stName";
            this.stName.Size = new System.Drawing.Size(151, 21);
            this.stName.TabIndex = 4;
            this.stName.Text = "Street Name:";
            this.stName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPrivateMailboxName
            // 
            this.cbPrivateMailboxName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPrivateMailboxName.FormattingEnabled = true;
            this.cbPrivateMailboxName.Location = new System.Drawing.Point(474, 19);
            this.cbPrivateMailboxName.Name = "cbPrivateMailboxName";
            this.cbPrivateMailboxName.Size = new System.Drawing.Size(164, 21);
            this.cbPrivateMailboxName.TabIndex = 15;
            // 
            // stPrivateMailboxName
            // 
            this.stPrivateMailboxName.BackColor = System.Drawing.Color.Transparent;
            this.stPrivateMailboxName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stPrivateMailboxName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPrivateMailboxName.Location = new System.Drawing.Point(336, 19);
            this.stPrivateMailboxName.Name = "stPrivateMailboxName";
            this.stPrivateMailboxName.Size = new System.Drawing.Size(132, 21);
            this.stPrivateMailboxName.TabIndex = 14;
            this.stPrivateMailboxName.Text = "Private Mailbox Name:";
            this.stPrivateMailboxName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stPostDirectional
            // 
            this.stPostDirectional.BackColor = System.Drawing.Color.Transparent;
            this.stPostDirectional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stPostDirectional.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPostDirectional.Location = new System.Drawing.Point(9, 125);
            this.stPostDirectional.Name = "stPostDirectional";
            this.stPostDirectional.Size = new System.Drawing.Size(151, 21);
            this.stPostDirectional.TabIndex = 8;
            this.stPostDirectional.Text = "Post-Directional:";
            this.stPostDirectional.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbName
            // 
            this.cbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbName.FormattingEnabled = true;
            this.cbName.Location = new System.Drawing.Point(166, 73);
            this.cbName.Name = "cbName";
            this.cbName.Size = new System.Drawing.Size(164, 21);
            this.cbName.TabIndex = 5;
            // 
            // cbSuffix
            // 
            this.cbSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSuffix.FormattingEnabled = true;
            this.cbSuffix.Location = new System.Drawing.Point(166, 100);
            this.cbSuffix.Name = "cbSuffix";
            this.cbSuffix.Size = new System.Drawing.Size(164, 21);
            this.cbSuffix.TabIndex = 7;
            // 
            // stSuffix
            // 
            this.stSuffix.BackColor = System.Drawing.Color.Transparent;
            this.stSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stSuffix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSuffix.Location = new System.Drawing.Point(9, 100);
            this.stSuffix.Name = "stSuffix";
            this.stSuffix.Size = new System.Drawing.Size(151, 21);
            this.stSuffix.TabIndex = 6;
            this.stSuffix.Text = "Suffix:";
            this.stSuffix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new System.Drawing.Point(583, 560);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 5;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // AddressObjectAddressInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(668, 592);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.gbParsedAddress);
            this.Controls.Add(this.gbGeographic);
            this.Controls.Add(this.gbAddressInfo);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddressObjectAddressInfoForm";
            this.ShowInTaskbar = false;
            this.Text = "Additional Output Columns";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.AddressObjectAddressInfoForm_Activated);
            this.gbAddressInfo.ResumeLayout(false);
            this.gbGeographic.ResumeLayout(false);
            this.gbParsedAddress.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		
#endregion
#endregion
	}
}
