/*
 * A dialog that lets the user choose a column for each of seven phone output fields: city, state,
 * county, county FIPS, country code, time zone and time zone code. The constructor stores the
 * component metadata, data and settings, builds the controls, and then fills each combo box from
 * the first input's virtual columns and the stored output field values. OK copies every selection
 * back into Data.Phone.OutputFields, while Cancel writes nothing. A caller can queue an error with
 * SetError before showing the form. The form's first activation then focuses the matching field
 * and shows the error in a balloon.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using QuadeVik;
using static QuadeVik.MDSSISDataStore;      // for ErrorInfo
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

namespace ValtaLia
{
	public class PhoneObjectOptionsForm : QuadeVik.MDSSISForm
    {
        private System.Windows.Forms.GroupBox gbOutputPhone;
        private System.Windows.Forms.Label stCity;
        private QuadeVik.MDFieldComboBox cbCity;
        private QuadeVik.MDFieldComboBox cbState;
        private System.Windows.Forms.Label stState;
        private QuadeVik.MDFieldComboBox cbCounty;
        private System.Windows.Forms.Label stCounty;
        private QuadeVik.MDFieldComboBox cbCountyFIPS;
        private System.Windows.Forms.Label stCountyFIPS;
        private QuadeVik.MDFieldComboBox cbTimeZone;
        private System.Windows.Forms.Label stTimeZone;
        private System.Windows.Forms.Label stCountryCode;
        private QuadeVik.MDFieldComboBox cbPECountryCode;
        private System.Windows.Forms.Label stTimeZoneCode;
        private QuadeVik.MDFieldComboBox cbTimeZoneCode;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdHelp;

        private IDTSComponentMetaData100 ComponentMetaData;
        private EVCData Data;
        private EVCSettings Settings;
        /// <summary>
        /// Pending error set through SetError. The Activated handler reads it once and then clears
        /// it.
        /// </summary>
        private QuadeVik.MDSSISDataStore.ErrorInfo Error;

        /// <summary>
        /// Pairs each combo box with its output field name. Slots 0 to 6 must keep the same meaning
        /// in InitializeControls, cmdOk_Click and the Activated lookup.
        /// </summary>
        private QuadeVik.MDSSISForm.FieldInfo[] PhoneInfoObjects;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		public PhoneObjectOptionsForm(IDTSComponentMetaData100 componentMetaData_, 
                                      ref EVCData data_,
                                      EVCSettings  settings_)
		{
			//
			// Required for Windows Form Designer support
			//
			ComponentMetaData = componentMetaData_;
			Data              = data_;
            Settings          = settings_;
            // Must run before InitializeControls, because the FieldInfo entries capture the combo
            // box instances created here.
            InitializeComponent();


            // Only the virtual columns of input 0 are offered in the combo boxes.
            IDTSVirtualInputColumnCollection100 virtualColumns = ComponentMetaData.InputCollection[(int)0].GetVirtualInput().VirtualInputColumnCollection;

            InitializeControls(virtualColumns);
		}

        /// <summary>
        /// Leaves the values visible but read-only: every mapped field is disabled and OK can no
        /// longer be clicked. It needs PhoneInfoObjects to be filled first, which is why it runs
        /// last in InitializeControls.
        /// </summary>
        private void ConfigForCommunity()
        {
            this.cmdOk.Enabled = false;
            this.Text += " ( Community Edition )";
            this.TopMost = true;
            for(int ii=0; ii<PhoneInfoObjects.Length; ii++)
            {
                PhoneInfoObjects[ii].Field.Enabled = false;
            }
        }

        private void InitializeControls(IDTSVirtualInputColumnCollection100 virtualColumns_)
        {
            // Seven slots, one for each output field listed in HasControlId.
            PhoneInfoObjects = new FieldInfo[7];

            PhoneInfoObjects[0] = new FieldInfo(this.cbCity, EVCData.PhoneObject.eOutputFields.POutCity.ToString());
            PhoneInfoObjects[1] = new FieldInfo(this.cbState, EVCData.PhoneObject.eOutputFields.POutState.ToString());
            PhoneInfoObjects[2] = new FieldInfo(this.cbCounty, EVCData.PhoneObject.eOutputFields.POutCounty.ToString());
            PhoneInfoObjects[3] = new FieldInfo(this.cbCountyFIPS, EVCData.PhoneObject.eOutputFields.POutCountyFIPS.ToString());
            PhoneInfoObjects[4] = new FieldInfo(this.cbPECountryCode, EVCData.PhoneObject.eOutputFields.POutCountryCode.ToString());
            PhoneInfoObjects[5] = new FieldInfo(this.cbTimeZone, EVCData.PhoneObject.eOutputFields.POutTimeZone.ToString());
            PhoneInfoObjects[6] = new FieldInfo(this.cbTimeZoneCode, EVCData.PhoneObject.eOutputFields.POutTimeZoneCode.ToString());

            // The base form receives the virtual input columns before any stored value is applied
            // to a field.
            InitializeFieldObjects(PhoneInfoObjects, virtualColumns_);

            // The array slot and the OutputFields index are chosen separately; the index is the
            // enum value cast to int. Changing either one needs the same change in cmdOk_Click.
            this.SetFieldControlData(PhoneInfoObjects[0], Data.Phone.OutputFields[(int)EVCData.PhoneObject.eOutputFields.POutCity]);
            this.SetFieldControlData(PhoneInfoObjects[1], Data.Phone.OutputFields[(int)EVCData.PhoneObject.eOutputFields.POutState]);
            this.SetFieldControlData(PhoneInfoObjects[2], Data.Phone.OutputFields[(int)EVCData.PhoneObject.eOutputFields.POutCounty]);
            this.SetFieldControlData(PhoneInfoObjects[3], Data.Phone.OutputFields[(int)EVCData.PhoneObject.eOutputFields.POutCountyFIPS]);
            this.SetFieldControlData(PhoneInfoObjects[4], Data.Phone.OutputFields[(int)EVCData.PhoneObject.eOutputFields.POutCountryCode]);
            this.SetFieldControlData(PhoneInfoObjects[5], Data.Phone.OutputFields[(int)EVCData.PhoneObject.eOutputFields.POutTimeZone]);
            this.SetFieldControlData(PhoneInfoObjects[6], Data.Phone.OutputFields[(int)EVCData.PhoneObject.eOutputFields.POutTimeZoneCode]);

            // County and county FIPS can only be edited in Dlls processing mode. In other modes
            // they stay disabled, but OK still writes their current values back.
            this.cbCounty.Enabled    = (Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls);
            this.cbCountyFIPS.Enabled = (Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls);

            // This check runs after the enable flags, so community mode overrides them and also
            // disables county and county FIPS.
            if( Settings.IsCommunityMode() )
            {
                this.ConfigForCommunity();
            }
        }

        /// <summary>
        /// Writes through ref into the same OutputFields entries that InitializeControls read,
        /// using the same slot-to-enum pairing.
        /// </summary>
        private void cmdOk_Click(object sender, System.EventArgs e)
        {
            GetFieldControlData(PhoneInfoObjects[0], ref Data.Phone.OutputFields[(int)EVCData.PhoneObject.eOutputFields.POutCity] );
            GetFieldControlData(PhoneInfoObjects[1], ref Data.Phone.OutputFields[(int)EVCData.PhoneObject.eOutputFields.POutState] );
            GetFieldControlData(PhoneInfoObjects[2], ref Data.Phone.OutputFields[(int)EVCData.PhoneObject.eOutputFields.POutCounty] );
            GetFieldControlData(PhoneInfoObjects[3], ref Data.Phone.OutputFields[(int)EVCData.PhoneObject.eOutputFields.POutCountyFIPS] );
            GetFieldControlData(PhoneInfoObjects[4], ref Data.Phone.OutputFields[(int)EVCData.PhoneObject.eOutputFields.POutCountryCode] );
            GetFieldControlData(PhoneInfoObjects[5], ref Data.Phone.OutputFields[(int)EVCData.PhoneObject.eOutputFields.POutTimeZone] );
            GetFieldControlData(PhoneInfoObjects[6], ref Data.Phone.OutputFields[(int)EVCData.PhoneObject.eOutputFields.POutTimeZoneCode] );

            this.DialogResult = DialogResult.OK;
        }

		/// <summary>
		/// Activated fires every time the form regains focus. Clearing Error afterwards means the
		/// balloon appears only once. If no entry matches the error's Control, nothing is shown,
		/// but the error is still cleared.
		/// </summary>
		private void PhoneObjectOptionsForm_Activated(object sender, System.EventArgs e)
        {
            if(Error != null)
            {
                for(int ii = 0; ii<PhoneInfoObjects.Length; ii++)
                {
                    if(PhoneInfoObjects[ii].Control == Error.Control)
                    {
                        PhoneInfoObjects[ii].Field.Focus();
    			        PhoneInfoObjects[ii].Field.ShowBalloon(Error.ShortMessage, Error.LongMessage);
                        break;
                    }
                }
                Error = null;
            }
		}

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void cmdHelp_Click(object sender, System.EventArgs e)
        {
	        // Opens the help page through Process.Start, using a URL constant from QuadeVik.
	        Process.Start(QuadeVik.MDHelpUrlsLoc.ContactVerifyPhoneAdditionalOutputHtm);
        }

        /// <summary>
        /// This only has an effect if it is called before the form is next activated, because Error
        /// is read only in the Activated handler.
        /// </summary>
        public void SetError(QuadeVik.MDSSISDataStore.ErrorInfo error_)
        {
            Error = error_;
        }

        /// <summary>
        /// Builds the same seven enum names used as field identifiers in InitializeControls. It
        /// returns true only on an exact, case-sensitive match; a null or unknown id returns false.
        /// </summary>
        public static bool HasControlId(string control_)
        {
            string[] cId = {EVCData.PhoneObject.eOutputFields.POutCity.ToString(),
                            EVCData.PhoneObject.eOutputFields.POutState.ToString(),
                            EVCData.PhoneObject.eOutputFields.POutCounty.ToString(),
                            EVCData.PhoneObject.eOutputFields.POutCountyFIPS.ToString(),
                            EVCData.PhoneObject.eOutputFields.POutCountryCode.ToString(),
                            EVCData.PhoneObject.eOutputFields.POutTimeZone.ToString(),
                            EVCData.PhoneObject.eOutputFields.POutTimeZoneCode.ToString()
                           };

            foreach(string id in cId)
            {
                if(id == control_)
                    return true;
            }

            return false;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer components are disposed only on an explicit Dispose; the base cleanup
			// runs in both cases.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhoneObjectOptionsForm));
			this.gbOutputPhone = new System.Windows.Forms.GroupBox();
			this.stCity = new System.Windows.Forms.Label();
			this.cbCity = new QuadeVik.MDFieldComboBox();
			this.cbState = new QuadeVik.MDFieldComboBox();
			this.stState = new System.Windows.Forms.Label();
			this.cbCounty = new QuadeVik.MDFieldComboBox();
			this.stCounty = new System.Windows.Forms.Label();
			this.cbCountyFIPS = new QuadeVik.MDFieldComboBox();
			this.stCountyFIPS = new System.Windows.Forms.Label();
			this.cbTimeZone = new QuadeVik.MDFieldComboBox();
			this.stTimeZone = new System.Windows.Forms.Label();
			this.stCountryCode = new System.Windows.Forms.Label();
			this.cbPECountryCode = new QuadeVik.MDFieldComboBox();
			this.stTimeZoneCode = new System.Windows.Forms.Label();
			this.cbTimeZoneCode = new QuadeVik.MDFieldComboBox();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cmdHelp = new System.Windows.Forms.Button();
			this.gbOutputPhone.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbOutputPhone
			// 
			this.gbOutputPhone.BackColor = System.Drawing.Color.Transparent;
			this.gbOutputPhone.Controls.Add(this.stCity);
			this.gbOutputPhone.Controls.Add(this.cbCity);
			this.gbOutputPhone.Controls.Add(this.cbState);
			this.gbOutputPhone.Controls.Add(this.stState);
			this.gbOutputPhone.Controls.Add(this.cbCounty);
			this.gbOutputPhone.Controls.Add(this.stCounty);
			this.gbOutputPhone.Controls.Add(this.cbCountyFIPS);
			this.gbOutputPhone.Controls.Add(this.stCountyFIPS);
			this.gbOutputPhone.Controls.Add(this.cbTimeZone);
			this.gbOutputPhone.Controls.Add(this.stTimeZone);
			this.gbOutputPhone.Controls.Add(this.stCountryCode);
			this.gbOutputPhone.Controls.Add(this.cbPECountryCode);
			this.gbOutputPhone.Controls.Add(this.stTimeZoneCode);
			this.gbOutputPhone.Controls.Add(this.cbTimeZoneCode);
			this.gbOutputPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbOutputPhone.ForeColor = System.Drawing.Color.Blue;
			this.gbOutputPhone.Location = new System.Drawing.Point(12, 12);
			this.gbOutputPhone.Name = "gbOutputPhone";
			this.gbOutputPhone.Size = new System.Drawing.Size(283, 210);
			this.gbOutputPhone.TabIndex = 0;
			this.gbOutputPhone.TabStop = false;
			this.gbOutputPhone.Text = "Output Phone Columns";
			// 
			// stCity
			// 
			this.stCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stCity.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stCity.Location = new System.Drawing.Point(6, 17);
			this.stCity.Name = "stCity";
			this.stCity.Size = new System.Drawing.Size(100, 21);
			this.stCity.TabIndex = 0;
			this.stCity.Text = "City:";
			this.stCity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbCity
			// 
			this.cbCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbCity.FormattingEnabled = true;
			this.cbCity.Location = new System.Drawing.Point(112, 16);
			this.cbCity.Name = "cbCity";
			this.cbCity.Size = new System.Drawing.Size(164, 21);
			this.cbCity.TabIndex = 1;
			// 
			// cbState
			// 
			this.cbState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbState.FormattingEnabled = true;
			this.cbState.Location = new System.Drawing.Point(112, 43);
			this.cbState.Name = "cbState";
			this.cbState.Size = new System.Drawing.Size(164, 21);
			this.cbState.TabIndex = 3;
			// 
			// stState
			// 
			this.stState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stState.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stState.Location = new System.Drawing.Point(6, 43);
			this.stState.Name = "stState";
			this.stState.Size = new System.Drawing.Size(100, 21);
			this.stState.TabIndex = 2;
			this.stState.Text = "State/Province:";
			this.stState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbCounty
			// 
			this.cbCounty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbCounty.FormattingEnabled = true;
			this.cbCounty.Location = new System.Drawing.Point(112, 70);
			this.cbCounty.Name = "cbCounty";
			this.cbCounty.Size = new System.Drawing.Size(164, 21);
			this.cbCounty.TabIndex = 5;
			// 
			// stCounty
			// 
			this.stCounty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stCounty.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stCounty.Location = new System.Drawing.Point(6, 70);
			this.stCounty.Name = "stCounty";
			this.stCounty.Size = new System.Drawing.Size(100, 21);
			this.stCounty.TabIndex = 4;
			this.stCounty.Text = "County Name:";
			this.stCounty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbCountyFIPS
			// 
			this.cbCountyFIPS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbCountyFIPS.FormattingEnabled = true;
			this.cbCountyFIPS.Location = new System.Drawing.Point(112, 97);
			this.cbCountyFIPS.Name = "cbCountyFIPS";
			this.cbCountyFIPS.Size = new System.Drawing.Size(164, 21);
			this.cbCountyFIPS.TabIndex = 7;
			// 
			// stCountyFIPS
			// 
			this.stCountyFIPS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stCountyFIPS.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stCountyFIPS.Location = new System.Drawing.Point(6, 98);
			this.stCountyFIPS.Name = "stCountyFIPS";
			this.stCountyFIPS.Size = new System.Drawing.Size(100, 21);
			this.stCountyFIPS.TabIndex = 6;
			this.stCountyFIPS.Text = "County FIPS:";
			this.stCountyFIPS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbTimeZone
			// 
			this.cbTimeZone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbTimeZone.FormattingEnabled = true;
			this.cbTimeZone.Location = new System.Drawing.Point(112, 151);
			this.cbTimeZone.Name = "cbTimeZone";
			this.cbTimeZone.Size = new System.Drawing.Size(164, 21);
			this.cbTimeZone.TabIndex = 11;
			// 
			// stTimeZone
			// 
			this.stTimeZone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stTimeZone.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stTimeZone.Location = new System.Drawing.Point(6, 151);
			this.stTimeZone.Name = "stTimeZone";
			this.stTimeZone.Size = new System.Drawing.Size(100, 21);
			this.stTimeZone.TabIndex = 10;
			this.stTimeZone.Text = "Time Zone:";
			this.stTimeZone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// stCountryCode
			// 
			this.stCountryCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stCountryCode.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stCountryCode.Location = new System.Drawing.Point(6, 124);
			this.stCountryCode.Name = "stCountryCode";
			this.stCountryCode.Size = new System.Drawing.Size(100, 21);
			this.stCountryCode.TabIndex = 8;
			this.stCountryCode.Text = "Country Code:";
			this.stCountryCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbPECountryCode
			// 
			this.cbPECountryCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbPECountryCode.FormattingEnabled = true;
			this.cbPECountryCode.Location = new System.Drawing.Point(112, 124);
			this.cbPECountryCode.Name = "cbPECountryCode";
			this.cbPECountryCode.Size = new System.Drawing.Size(164, 21);
			this.cbPECountryCode.TabIndex = 9;
			// 
			// stTimeZoneCode
			// 
			this.stTimeZoneCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stTimeZoneCode.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stTimeZoneCode.Location = new System.Drawing.Point(6, 178);
			this.stTimeZoneCode.Name = "stTimeZoneCode";
			this.stTimeZoneCode.Size = new System.Drawing.Size(100, 21);
			this.stTimeZoneCode.TabIndex = 12;
			this.stTimeZoneCode.Text = "Time Zone Code:";
			this.stTimeZoneCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbTimeZoneCode
			// 
			this.cbTimeZoneCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbTimeZoneCode.FormattingEnabled = true;
			this.cbTimeZoneCode.Location = new System.Drawing.Point(112, 178);
			this.cbTimeZoneCode.Name = "cbTimeZoneCode";
			this.cbTimeZoneCode.Size = new System.Drawing.Size(164, 21);
			this.cbTimeZoneCode.TabIndex = 13;
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(139, 228);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdOk
			// 
			this.cmdOk.Location = new System.Drawing.Point(58, 228);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(75, 23);
			this.cmdOk.TabIndex = 1;
			this.cmdOk.Text = "OK";
			this.cmdOk.UseVisualStyleBackColor = true;
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// cmdHelp
			// 
			this.cmdHelp.Location = new System.Drawing.Point(220, 228);
			this.cmdHelp.Name = "cmdHelp";
			this.cmdHelp.Size = new System.Drawing.Size(75, 23);
			this.cmdHelp.TabIndex = 3;
			this.cmdHelp.Text = "Help";
			this.cmdHelp.UseVisualStyleBackColor = true;
			this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
			// 
			// PhoneObjectOptionsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(304, 259);
			this.Controls.Add(this.cmdHelp);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.gbOutputPhone);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PhoneObjectOptionsForm";
			this.ShowInTaskbar = false;
			this.Text = "Output Phone Columns";
			this.Activated += new System.EventHandler(this.PhoneObjectOptionsForm_Activated);
			this.gbOutputPhone.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
