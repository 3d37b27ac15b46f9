using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;
using QuadeVik;


namespace TalraZo
{
    public partial class GlobalVerifyForm : MDSSISForm
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalVerifyForm));
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stAVInAddress3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stAVInAddress3.IconAlignment"))));
            this.stAVInAddress3.Name = "stAVInAddress3";
            resources.ApplyResources(this.stAVInAddress6, "stAVInAddress6");
            this.stAVInAddress6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stAVInAddress6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stAVInAddress6.IconAlignment"))));
            this.stAVInAddress6.Name = "stAVInAddress6";
            this.cbAVInAddressLine3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbAVInAddressLine3, "cbAVInAddressLine3");
            this.cbAVInAddressLine3.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbAVInAddressLine3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbAVInAddressLine3.IconAlignment"))));
            this.cbAVInAddressLine3.Name = "cbAVInAddressLine3";
            this.cbAVInAddressLine3.DropDownClosed += new System.EventHandler(this.InputField_DropDownClosed);
            resources.ApplyResources(this.stAVInAddress4, "stAVInAddress4");
            this.stAVInAddress4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stAVInAddress4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stAVInAddress4.IconAlignment"))));
            this.stAVInAddress4.Name = "stAVInAddress4";
            this.cbAVInAddressLine6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbAVInAddressLine6, "cbAVInAddressLine6");
            this.cbAVInAddressLine6.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbAVInAddressLine6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbAVInAddressLine6.IconAlignment"))));
            this.cbAVInAddressLine6.Name = "cbAVInAddressLine6";
            this.cbAVInAddressLine6.DropDownClosed += new System.EventHandler(this.InputField_DropDownClosed);
            this.cbAVInAddressLine4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbAVInAddressLine4, "cbAVInAddressLine4");
            this.cbAVInAddressLine4.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbAVInAddressLine4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbAVInAddressLine4.IconAlignment"))));
            this.cbAVInAddressLine4.Name = "cbAVInAddressLine4";
            this.cbAVInAddressLine4.DropDownClosed += new System.EventHandler(this.InputField_DropDownClosed);
            resources.ApplyResources(this.stAVInAddress5, "stAVInAddress5");
            this.stAVInAddress5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stAVInAddress5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stAVInAddress5.IconAlignment"))));
            this.stAVInAddress5.Name = "stAVInAddress5";
            this.cbAVInAddressLine5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbAVInAddressLine5, "cbAVInAddressLine5");
            this.cbAVInAddressLine5.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbAVInAddressLine5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbAVInAddressLine5.IconAlignment"))));
            this.cbAVInAddressLine5.Name = "cbAVInAddressLine5";
            this.cbAVInAddressLine5.DropDownClosed += new System.EventHandler(this.InputField_DropDownClosed);
            //
            // tpPhone
            //
            this.tpPhone.Controls.Add(this.gbPhoneOptions);
            this.tpPhone.Controls.Add(this.gbPhoneOutput);
            this.tpPhone.Controls.Add(this.stPhoneDesc);
            this.tpPhone.Controls.Add(this.gbPhoneInput);
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.tpPhone, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tpPhone.IconAlignment"))));
            resources.ApplyResources(this.tpPhone, "tpPhone");
            this.tpPhone.Name = "tpPhone";
            this.tpPhone.UseVisualStyleBackColor = true;
            //
            // gbPhoneOptions
            //
            this.gbPhoneOptions.BackColor = System.Drawing.Color.Transparent;
            this.gbPhoneOptions.Controls.Add(this.bnPOptCallerID);
            this.gbPhoneOptions.Controls.Add(this.lbTimeToWait);
            this.gbPhoneOptions.Controls.Add(this.nudPOptTimeToWait);
            this.gbPhoneOptions.Controls.Add(this.rbPOptFast);
            this.gbPhoneOptions.Controls.Add(this.rbPOptRealTime);
            this.gbPhoneOptions.Controls.Add(this.label2);
            this.gbPhoneOptions.Controls.Add(this.cbPOptCalling);
            resources.ApplyResources(this.gbPhoneOptions, "gbPhoneOptions");
            this.gbPhoneOptions.ForeColor = System.Drawing.Color.Blue;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.gbPhoneOptions, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gbPhoneOptions.IconAlignment"))));
            this.gbPhoneOptions.Name = "gbPhoneOptions";
            this.gbPhoneOptions.TabStop = false;
            //
            // bnPOptCallerID
            //
            this.bnPOptCallerID.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.bnPOptCallerID, "bnPOptCallerID");
            this.bnPOptCallerID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.bnPOptCallerID, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("bnPOptCallerID.IconAlignment"))));
            this.bnPOptCallerID.Name = "bnPOptCallerID";
            this.bnPOptCallerID.UseVisualStyleBackColor = false;
            //
            // lbTimeToWait
            //
            this.lbTimeToWait.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbTimeToWait, "lbTimeToWait");
            this.lbTimeToWait.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTimeToWait.Name = "lbTimeToWait";
            //
            // nudPOptTimeToWait
            //
            resources.ApplyResources(this.nudPOptTimeToWait, "nudPOptTimeToWait");
            this.nudPOptTimeToWait.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudPOptTimeToWait.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPOptTimeToWait.Name = "nudPOptTimeToWait";
            this.nudPOptTimeToWait.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            //
            // rbPOptFast
            //
            resources.ApplyResources(this.rbPOptFast, "rbPOptFast");
            this.rbPOptFast.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.rbPOptFast, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbPOptFast.IconAlignment"))));
            this.rbPOptFast.Name = "rbPOptFast";
            this.rbPOptFast.UseVisualStyleBackColor = true;
            //
            // rbPOptRealTime
            //
            resources.ApplyResources(this.rbPOptRealTime, "rbPOptRealTime");
            this.rbPOptRealTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.rbPOptRealTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbPOptRealTime.IconAlignment"))));
            this.rbPOptRealTime.Name = "rbPOptRealTime";
            this.rbPOptRealTime.UseVisualStyleBackColor = true;
            //
            // label2
            //
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.label2.Name = "label2";
            //
            // cbPOptCalling
            //
            resources.ApplyResources(this.cbPOptCalling, "cbPOptCalling");
            this.cbPOptCalling.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbPOptCalling, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbPOptCalling.IconAlignment"))));
            this.cbPOptCalling.Name = "cbPOptCalling";
            //
            // gbPhoneOutput
            //
            this.gbPhoneOutput.BackColor = System.Drawing.Color.Transparent;
            this.gbPhoneOutput.Controls.Add(this.lbCallerID);
            this.gbPhoneOutput.Controls.Add(this.cbPOutCallerID);
            this.gbPhoneOutput.Controls.Add(this.stPEOutPostalCode);
            this.gbPhoneOutput.Controls.Add(this.cbPOutPostalCode);
            this.gbPhoneOutput.Controls.Add(this.stPEOutInternationalPhoneNumber);
            this.gbPhoneOutput.Controls.Add(this.cbPOutInternationalPhoneNumber);
            this.gbPhoneOutput.Controls.Add(this.stPEOutCountryAbbreviation);
            this.gbPhoneOutput.Controls.Add(this.cbPOutCountryAbbreviation);
            this.gbPhoneOutput.Controls.Add(this.stPEOutCarrier);
            this.gbPhoneOutput.Controls.Add(this.cbPOutCarrier);
            this.gbPhoneOutput.Controls.Add(this.stPOutPhoneCountryDialingCode);
            this.gbPhoneOutput.Controls.Add(this.cbPOutPhoneCountryDialingCode);
            this.gbPhoneOutput.Controls.Add(this.stPhoneSubscriberNumber);
            this.gbPhoneOutput.Controls.Add(this.cbPOutPhoneSubscriberNumber);
            this.gbPhoneOutput.Controls.Add(this.stPEOutLongitude);
            this.gbPhoneOutput.Controls.Add(this.cbPOutLatitude);
            this.gbPhoneOutput.Controls.Add(this.stPEOutLatitude);
            this.gbPhoneOutput.Controls.Add(this.cbPOutLongitude);
            this.gbPhoneOutput.Controls.Add(this.stPELocality);
            this.gbPhoneOutput.Controls.Add(this.cbPOutLocality);
            this.gbPhoneOutput.Controls.Add(this.cbPOutAdministrativeArea);
            this.gbPhoneOutput.Controls.Add(this.stPEAdministrativeArea);
            this.gbPhoneOutput.Controls.Add(this.cbPOutPhoneNumber);
            this.gbPhoneOutput.Controls.Add(this.cbPOutCountryName);
            this.gbPhoneOutput.Controls.Add(this.stPEOutPhone);
            this.gbPhoneOutput.Controls.Add(this.stCountry);
            this.gbPhoneOutput.Controls.Add(this.cbPOutLanguage);
            this.gbPhoneOutput.Controls.Add(this.stPELanguage);
            this.gbPhoneOutput.Controls.Add(this.cbPOutPhoneInternationalPrefix);
            this.gbPhoneOutput.Controls.Add(this.cbPOutUTC);
            this.gbPhoneOutput.Controls.Add(this.stPEInternationalPrefix);
            this.gbPhoneOutput.Controls.Add(this.stPEUTC);
            this.gbPhoneOutput.Controls.Add(this.cbPOutPhoneNationPrefix);
            this.gbPhoneOutput.Controls.Add(this.stPENationalDestinationCode);
            this.gbPhoneOutput.Controls.Add(this.stPENationalSuffix);
            this.gbPhoneOutput.Controls.Add(this.stPEDST);
            this.gbPhoneOutput.Controls.Add(this.cbPOutPhoneNationalDestinationCode);
            this.gbPhoneOutput.Controls.Add(this.cbPOutDST);
            resources.ApplyResources(this.gbPhoneOutput, "gbPhoneOutput");
            this.gbPhoneOutput.ForeColor = System.Drawing.Color.Blue;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.gbPhoneOutput, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gbPhoneOutput.IconAlignment"))));
            this.gbPhoneOutput.Name = "gbPhoneOutput";
            this.gbPhoneOutput.TabStop = false;
            //
            // lbCallerID
            //
            resources.ApplyResources(this.lbCallerID, "lbCallerID");
            this.lbCallerID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.lbCallerID, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lbCallerID.IconAlignment"))));
            this.lbCallerID.Name = "lbCallerID";
            //
            // cbPOutCallerID
            //
            resources.ApplyResources(this.cbPOutCallerID, "cbPOutCallerID");
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbPOutCallerID, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbPOutCallerID.IconAlignment"))));
            this.cbPOutCallerID.Name = "cbPOutCallerID";
            //
            // stPEOutPostalCode
            //
            resources.ApplyResources(this.stPEOutPostalCode, "stPEOutPostalCode");
            this.stPEOutPostalCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stPEOutPostalCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stPEOutPostalCode.IconAlignment"))));
            this.stPEOutPostalCode.Name = "stPEOutPostalCode";
            //
            // cbPOutPostalCode
            //
            resources.ApplyResources(this.cbPOutPostalCode, "cbPOutPostalCode");
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbPOutPostalCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbPOutPostalCode.IconAlignment"))));
            this.cbPOutPostalCode.Name = "cbPOutPostalCode";
            //
            // stPEOutInternationalPhoneNumber
            //
            resources.ApplyResources(this.stPEOutInternationalPhoneNumber, "stPEOutInternationalPhoneNumber");
            this.stPEOutInternationalPhoneNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stPEOutInternationalPhoneNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stPEOutInternationalPhoneNumber.IconAlignment"))));
            this.stPEOutInternationalPhoneNumber.Name = "stPEOutInternationalPhoneNumber";
            //
            // cbPOutInternationalPhoneNumber
            //
            resources.ApplyResources(this.cbPOutInternationalPhoneNumber, "cbPOutInternationalPhoneNumber");
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbPOutInternationalPhoneNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbPOutInternationalPhoneNumber.IconAlignment"))));
            this.cbPOutInternationalPhoneNumber.Name = "cbPOutInternationalPhoneNumber";
            //
            // stPEOutCountryAbbreviation
            //
            resources.ApplyResources(this.stPEOutCountryAbbreviation, "stPEOutCountryAbbreviation");
            this.stPEOutCountryAbbreviation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stPEOutCountryAbbreviation, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stPEOutCountryAbbreviation.IconAlignment"))));
            this.stPEOutCountryAbbreviation.Name = "stPEOutCountryAbbreviation";
            //
            // cbPOutCountryAbbreviation
            //
            resources.ApplyResources(this.cbPOutCountryAbbreviation, "cbPOutCountryAbbreviation");
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbPOutCountryAbbreviation, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbPOutCountryAbbreviation.IconAlignment"))));
            this.cbPOutCountryAbbreviation.Name = "cbPOutCountryAbbreviation";
            //
            // stPEOutCarrier
            //
            resources.ApplyResources(this.stPEOutCarrier, "stPEOutCarrier");
            this.stPEOutCarrier.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stPEOutCarrier, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stPEOutCarrier.IconAlignment"))));
            this.stPEOutCarrier.Name = "stPEOutCarrier";
            //
            // cbPOutCarrier
            //
            resources.ApplyResources(this.cbPOutCarrier, "cbPOutCarrier");
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbPOutCarrier, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbPOutCarrier.IconAlignment"))));
            this.cbPOutCarrier.Name = "cbPOutCarrier";
            //
            // stPOutPhoneCountryDialingCode
            //
            resources.ApplyResources(this.stPOutPhoneCountryDialingCode, "stPOutPhoneCountryDialingCode");
            this.stPOutPhoneCountryDialingCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stPOutPhoneCountryDialingCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stPOutPhoneCountryDialingCode.IconAlignment"))));
            this.stPOutPhoneCountryDialingCode.Name = "stPOutPhoneCountryDialingCode";
            //
            // cbPOutPhoneCountryDialingCode
            //
            resources.ApplyResources(this.cbPOutPhoneCountryDialingCode, "cbPOutPhoneCountryDialingCode");
            this.cbPOutPhoneCountryDialingCode.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbPOutPhoneCountryDialingCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbPOutPhoneCountryDialingCode.IconAlignment"))));
            this.cbPOutPhoneCountryDialingCode.Name = "cbPOutPhoneCountryDialingCode";
            //
            // stPhoneSubscriberNumber
            //
            resources.ApplyResources(this.stPhoneSubscriberNumber, "stPhoneSubscriberNumber");
            this.stPhoneSubscriberNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stPhoneSubscriberNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stPhoneSubscriberNumber.IconAlignment"))));
            this.stPhoneSubscriberNumber.Name = "stPhoneSubscriberNumber";
            //
            // cbPOutPhoneSubscriberNumber
            //
            resources.ApplyResources(this.cbPOutPhoneSubscriberNumber, "cbPOutPhoneSubscriberNumber");
            this.cbPOutPhoneSubscriberNumber.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbPOutPhoneSubscriberNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbPOutPhoneSubscriberNumber.IconAlignment"))));
            this.cbPOutPhoneSubscriberNumber.Name = "cbPOutPhoneSubscriberNumber";
            //
            // stPEOutLongitude
            //
            resources.ApplyResources(this.stPEOutLongitude, "stPEOutLongitude");
            this.stPEOutLongitude.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stPEOutLongitude, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stPEOutLongitude.IconAlignment"))));
            this.stPEOutLongitude.Name = "stPEOutLongitude";
            //
            // cbPOutLatitude
            //
            resources.ApplyResources(this.cbPOutLatitude, "cbPOutLatitude");
            this.cbPOutLatitude.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbPOutLatitude, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbPOutLatitude.IconAlignment"))));
            this.cbPOutLatitude.Name = "cbPOutLatitude";
            //
            // stPEOutLatitude
            //
            resources.ApplyResources(this.stPEOutLatitude, "stPEOutLatitude");
            this.stPEOutLatitude.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stPEOutLatitude, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stPEOutLatitude.IconAlignment"))));
            this.stPEOutLatitude.Name = "stPEOutLatitude";
            //
            // cbPOutLongitude
            //
            resources.ApplyResources(this.cbPOutLongitude, "cbPOutLongitude");
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbPOutLongitude, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbPOutLongitude.IconAlignment"))));
            this.cbPOutLongitude.Name = "cbPOutLongitude";
            //
            // stPELocality
            //
            resources.ApplyResources(this.stPELocality, "stPELocality");
            this.stPELocality.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stPELocality, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stPELocality.IconAlignment"))));
            this.stPELocality.Name = "stPELocality";
            //
            // cbPOutLocality
            //
            resources.ApplyResources(this.cbPOutLocality, "cbPOutLocality");
            this.cbPOutLocality.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbPOutLocality, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbPOutLocality.IconAlignment"))));
            this.cbPOutLocality.Name = "cbPOutLocality";
            //
            // cbPOutAdministrativeArea
            //
            resources.ApplyResources(this.cbPOutAdministrativeArea, "cbPOutAdministrativeArea");
            this.cbPOutAdministrativeArea.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbPOutAdministrativeArea, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbPOutAdministrativeArea.IconAlignment"))));
            this.cbPOutAdministrativeArea.Name = "cbPOutAdministrativeArea";
            //
            // stPEAdministrativeArea
            //
            resources.ApplyResources(this.stPEAdministrativeArea, "stPEAdministrativeArea");
            this.stPEAdministrativeArea.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stPEAdministrativeArea, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stPEAdministrativeArea.IconAlignment"))));
            this.stPEAdministrativeArea.Name = "stPEAdministrativeArea";
            //
            // cbPOutPhoneNumber
            //
            resources.ApplyResources(this.cbPOutPhoneNumber, "cbPOutPhoneNumber");
            this.cbPOutPhoneNumber.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbPOutPhoneNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbPOutPhoneNumber.IconAlignment"))));
            this.cbPOutPhoneNumber.Name = "cbPOutPhoneNumber";
            //
            // cbPOutCountryName
            //
            resources.ApplyResources(this.cbPOutCountryName, "cbPOutCountryName");
            this.cbPOutCountryName.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbPOutCountryName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbPOutCountryName.IconAlignment"))));
            this.cbPOutCountryName.Name = "cbPOutCountryName";
            //
            // stPEOutPhone
            //
            resources.ApplyResources(this.stPEOutPhone, "stPEOutPhone");
            this.stPEOutPhone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stPEOutPhone, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stPEOutPhone.IconAlignment"))));
            this.stPEOutPhone.Name = "stPEOutPhone";
            //
            // stCountry
            //
            resources.ApplyResources(this.stCountry, "stCountry");
            this.stCountry.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stCountry, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stCountry.IconAlignment"))));
            this.stCountry.Name = "stCountry";
            //
            // cbPOutLanguage
            //
            resources.ApplyResources(this.cbPOutLanguage, "cbPOutLanguage");
            this.cbPOutLanguage.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbPOutLanguage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbPOutLanguage.IconAlignment"))));
            this.cbPOutLanguage.Name = "cbPOutLanguage";
            //
            // stPELanguage
            //
            resources.ApplyResources(this.stPELanguage, "stPELanguage");
            this.stPELanguage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stPELanguage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stPELanguage.IconAlignment"))));
            this.stPELanguage.Name = "stPELanguage";
            //
            // cbPOutPhoneInternationalPrefix
            //
            resources.ApplyResources(this.cbPOutPhoneInternationalPrefix, "cbPOutPhoneInternationalPrefix");
            this.cbPOutPhoneInternationalPrefix.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbPOutPhoneInternationalPrefix, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbPOutPhoneInternationalPrefix.IconAlignment"))));
            this.cbPOutPhoneInternationalPrefix.Name = "cbPOutPhoneInternationalPrefix";
            //
            // cbPOutUTC
            //
            resources.ApplyResources(this.cbPOutUTC, "cbPOutUTC");
            this.cbPOutUTC.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbPOutUTC, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbPOutUTC.IconAlignment"))));
            this.cbPOutUTC.Name = "cbPOutUTC";
            //
            // stPEInternationalPrefix
            //
            resources.ApplyResources(this.stPEInternationalPrefix, "stPEInternationalPrefix");
            this.stPEInternationalPrefix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stPEInternationalPrefix, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stPEInternationalPrefix.IconAlignment"))));
            this.stPEInternationalPrefix.Name = "stPEInternationalPrefix";
            //
            // stPEUTC
            //
            resources.ApplyResources(this.stPEUTC, "stPEUTC");
            this.stPEUTC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stPEUTC, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stPEUTC.IconAlignment"))));
            this.stPEUTC.Name = "stPEUTC";
            //
            // cbPOutPhoneNationPrefix
            //
            resources.ApplyResources(this.cbPOutPhoneNationPrefix, "cbPOutPhoneNationPrefix");
            this.cbPOutPhoneNationPrefix.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbPOutPhoneNationPrefix, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbPOutPhoneNationPrefix.IconAlignment"))));
            this.cbPOutPhoneNationPrefix.Name = "cbPOutPhoneNationPrefix";
            //
            // stPENationalDestinationCode
            //
            resources.ApplyResources(this.stPENationalDestinationCode, "stPENationalDestinationCode");
            this.stPENationalDestinationCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stPENationalDestinationCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stPENationalDestinationCode.IconAlignment"))));
            this.stPENationalDestinationCode.Name = "stPENationalDestinationCode";
            //
            // stPENationalSuffix
            //
            resources.ApplyResources(this.stPENationalSuffix, "stPENationalSuffix");
            this.stPENationalSuffix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stPENationalSuffix, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stPENationalSuffix.IconAlignment"))));
            this.stPENationalSuffix.Name = "stPENationalSuffix";
            //
            // stPEDST
            //
            resources.ApplyResources(this.stPEDST, "stPEDST");
            this.stPEDST.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stPEDST, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stPEDST.IconAlignment"))));
            this.stPEDST.Name = "stPEDST";
            //
            // cbPOutPhoneNationalDestinationCode
            //
            resources.ApplyResources(this.cbPOutPhoneNationalDestinationCode, "cbPOutPhoneNationalDestinationCode");
            this.cbPOutPhoneNationalDestinationCode.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbPOutPhoneNationalDestinationCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbPOutPhoneNationalDestinationCode.IconAlignment"))));
            this.cbPOutPhoneNationalDestinationCode.Name = "cbPOutPhoneNationalDestinationCode";
            //
            // cbPOutDST
            //
            resources.ApplyResources(this.cbPOutDST, "cbPOutDST");
            this.cbPOutDST.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbPOutDST, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbPOutDST.IconAlignment"))));
            this.cbPOutDST.Name = "cbPOutDST";
            //
            // stPhoneDesc
            //
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stPhoneDesc, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stPhoneDesc.IconAlignment"))));
            resources.ApplyResources(this.stPhoneDesc, "stPhoneDesc");
            this.stPhoneDesc.Name = "stPhoneDesc";
            //
            // gbPhoneInput
            //
            this.gbPhoneInput.BackColor = System.Drawing.Color.Transparent;
            this.gbPhoneInput.Controls.Add(this.stPInCountryOfOrigin);
            this.gbPhoneInput.Controls.Add(this.cbPInCountryOfOrigin);
            this.gbPhoneInput.Controls.Add(this.cbPInPhoneCountry);
            this.gbPhoneInput.Controls.Add(this.stPhoneDefaultCounrty);
            this.gbPhoneInput.Controls.Add(this.stPEInCountry);
            this.gbPhoneInput.Controls.Add(this.cbPInCountry);
            this.gbPhoneInput.Controls.Add(this.stPEInPhone);
            this.gbPhoneInput.Controls.Add(this.cbPInPhoneNumber);
            resources.ApplyResources(this.gbPhoneInput, "gbPhoneInput");
            this.gbPhoneInput.ForeColor = System.Drawing.Color.Blue;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.gbPhoneInput, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gbPhoneInput.IconAlignment"))));
            this.gbPhoneInput.Name = "gbPhoneInput";
            this.gbPhoneInput.TabStop = false;
            //
            // stPInCountryOfOrigin
            //
            resources.ApplyResources(this.stPInCountryOfOrigin, "stPInCountryOfOrigin");
            this.stPInCountryOfOrigin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stPInCountryOfOrigin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stPInCountryOfOrigin.IconAlignment"))));
            this.stPInCountryOfOrigin.Name = "stPInCountryOfOrigin";
            //
            // cbPInCountryOfOrigin
            //
            this.cbPInCountryOfOrigin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbPInCountryOfOrigin, "cbPInCountryOfOrigin");
            this.cbPInCountryOfOrigin.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbPInCountryOfOrigin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbPInCountryOfOrigin.IconAlignment"))));
            this.cbPInCountryOfOrigin.Name = "cbPInCountryOfOrigin";
            //
            // cbPInPhoneCountry
            //
            this.cbPInPhoneCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbPInPhoneCountry, "cbPInPhoneCountry");
            this.cbPInPhoneCountry.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbPInPhoneCountry, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbPInPhoneCountry.IconAlignment"))));
            this.cbPInPhoneCountry.Name = "cbPInPhoneCountry";
            //
            // stPhoneDefaultCounrty
            //
            resources.ApplyResources(this.stPhoneDefaultCounrty, "stPhoneDefaultCounrty");
            this.stPhoneDefaultCounrty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stPhoneDefaultCounrty, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stPhoneDefaultCounrty.IconAlignment"))));
            this.stPhoneDefaultCounrty.Name = "stPhoneDefaultCounrty";
            //
            // stPEInCountry
            //
            resources.ApplyResources(this.stPEInCountry, "stPEInCountry");
            this.stPEInCountry.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stPEInCountry, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stPEInCountry.IconAlignment"))));
            this.stPEInCountry.Name = "stPEInCountry";
            //
            // cbPInCountry
            //
            this.cbPInCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbPInCountry, "cbPInCountry");
            this.cbPInCountry.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbPInCountry, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbPInCountry.IconAlignment"))));
            this.cbPInCountry.Name = "cbPInCountry";
            this.cbPInCountry.DropDownClosed += new System.EventHandler(this.cbPInCountry_DropDownClosed);
            //
            // stPEInPhone
            //
            resources.ApplyResources(this.stPEInPhone, "stPEInPhone");
            this.stPEInPhone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stPEInPhone, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stPEInPhone.IconAlignment"))));
            this.stPEInPhone.Name = "stPEInPhone";
            //
            // cbPInPhoneNumber
            //
            this.cbPInPhoneNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbPInPhoneNumber, "cbPInPhoneNumber");
            this.cbPInPhoneNumber.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbPInPhoneNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbPInPhoneNumber.IconAlignment"))));
            this.cbPInPhoneNumber.Name = "cbPInPhoneNumber";
            this.cbPInPhoneNumber.DropDownClosed += new System.EventHandler(this.cbPInPhoneNumber_DropDownClosed);
            //
            // tcTabControl
            //
            this.tcTabControl.Controls.Add(this.tpName);
            this.tcTabControl.Controls.Add(this.tpAddress);
            this.tcTabControl.Controls.Add(this.tpPhone);
            this.tcTabControl.Controls.Add(this.tpEmail);
            this.tcTabControl.Controls.Add(this.tpPassThrough);
            this.tcTabControl.Controls.Add(this.tpOutputFilter);
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.tcTabControl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tcTabControl.IconAlignment"))));
            resources.ApplyResources(this.tcTabControl, "tcTabControl");
            this.tcTabControl.Multiline = true;
            this.tcTabControl.Name = "tcTabControl";
            this.tcTabControl.SelectedIndex = 0;
            this.tcTabControl.SelectedIndexChanged += new System.EventHandler(this.tcTabControl_IndexChanged);
            this.tcTabControl.Deselected += new System.Windows.Forms.TabControlEventHandler(this.tcTabControl_Deselected);
            //
            // tpEmail
            //
            this.tpEmail.Controls.Add(this.gbEmailOutputMore);
            this.tpEmail.Controls.Add(this.groupBox1);
            this.tpEmail.Controls.Add(this.gbAdvancedEmail);
            this.tpEmail.Controls.Add(this.gbEmailInput);
            this.tpEmail.Controls.Add(this.gbEmailOutput);
            this.tpEmail.Controls.Add(this.gbEmailOptions);
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.tpEmail, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tpEmail.IconAlignment"))));
            resources.ApplyResources(this.tpEmail, "tpEmail");
            this.tpEmail.Name = "tpEmail";
            this.tpEmail.UseVisualStyleBackColor = true;
            //
            // gbEmailOutputMore
            //
            this.gbEmailOutputMore.BackColor = System.Drawing.Color.Transparent;
            this.gbEmailOutputMore.Controls.Add(this.label41);
            this.gbEmailOutputMore.Controls.Add(this.cbEOutEmailAgeEstimated);
            this.gbEmailOutputMore.Controls.Add(this.label40);
            this.gbEmailOutputMore.Controls.Add(this.label39);
            this.gbEmailOutputMore.Controls.Add(this.label38);
            this.gbEmailOutputMore.Controls.Add(this.cbEOutBreachCount);
            this.gbEmailOutputMore.Controls.Add(this.cbEOutDomainTypeIndicator);
            this.gbEmailOutputMore.Controls.Add(this.cbEOutDomainAuthenticationStatus);
            resources.ApplyResources(this.gbEmailOutputMore, "gbEmailOutputMore");
            this.gbEmailOutputMore.ForeColor = System.Drawing.Color.Blue;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.gbEmailOutputMore, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gbEmailOutputMore.IconAlignment"))));
            this.gbEmailOutputMore.Name = "gbEmailOutputMore";
            this.gbEmailOutputMore.TabStop = false;
            //
            // label41
            //
            resources.ApplyResources(this.label41, "label41");
            this.label41.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.label41, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label41.IconAlignment"))));
            this.label41.Name = "label41";
            //
            // cbEOutEmailAgeEstimated
            //
            resources.ApplyResources(this.cbEOutEmailAgeEstimated, "cbEOutEmailAgeEstimated");
            this.cbEOutEmailAgeEstimated.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbEOutEmailAgeEstimated, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEOutEmailAgeEstimated.IconAlignment"))));
            this.cbEOutEmailAgeEstimated.Name = "cbEOutEmailAgeEstimated";
            //
            // label40
            //
            resources.ApplyResources(this.label40, "label40");
            this.label40.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.label40, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label40.IconAlignment"))));
            this.label40.Name = "label40";
            //
            // label39
            //
            resources.ApplyResources(this.label39, "label39");
            this.label39.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.label39, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label39.IconAlignment"))));
            this.label39.Name = "label39";
            //
            // label38
            //
            resources.ApplyResources(this.label38, "label38");
            this.label38.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.label38, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label38.IconAlignment"))));
            this.label38.Name = "label38";
            //
            // cbEOutBreachCount
            //
            resources.ApplyResources(this.cbEOutBreachCount, "cbEOutBreachCount");
            this.cbEOutBreachCount.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbEOutBreachCount, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEOutBreachCount.IconAlignment"))));
            this.cbEOutBreachCount.Name = "cbEOutBreachCount";
            //
            // cbEOutDomainTypeIndicator
            //
            resources.ApplyResources(this.cbEOutDomainTypeIndicator, "cbEOutDomainTypeIndicator");
            this.cbEOutDomainTypeIndicator.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbEOutDomainTypeIndicator, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEOutDomainTypeIndicator.IconAlignment"))));
            this.cbEOutDomainTypeIndicator.Name = "cbEOutDomainTypeIndicator";
            //
            // cbEOutDomainAuthenticationStatus
            //
            resources.ApplyResources(this.cbEOutDomainAuthenticationStatus, "cbEOutDomainAuthenticationStatus");
            this.cbEOutDomainAuthenticationStatus.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbEOutDomainAuthenticationStatus, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEOutDomainAuthenticationStatus.IconAlignment"))));
            this.cbEOutDomainAuthenticationStatus.Name = "cbEOutDomainAuthenticationStatus";
            //
            // groupBox1
            //
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.stOpOptions);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            //
            // stOpOptions
            //
            this.stOpOptions.ForeColor = System.Drawing.Color.Black;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stOpOptions, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stOpOptions.IconAlignment"))));
            resources.ApplyResources(this.stOpOptions, "stOpOptions");
            this.stOpOptions.Name = "stOpOptions";
            //
            // gbAdvancedEmail
            //
            this.gbAdvancedEmail.BackColor = System.Drawing.Color.Transparent;
            this.gbAdvancedEmail.Controls.Add(this.bnEOptAllowQuotes);
            this.gbAdvancedEmail.Controls.Add(this.bnEOptBounceCheck);
            this.gbAdvancedEmail.Controls.Add(this.bnEOptWhoIsLookup);
            this.gbAdvancedEmail.Controls.Add(this.bnEOptDomainCorrection);
            resources.ApplyResources(this.gbAdvancedEmail, "gbAdvancedEmail");
            this.gbAdvancedEmail.ForeColor = System.Drawing.Color.Blue;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.gbAdvancedEmail, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gbAdvancedEmail.IconAlignment"))));
            this.gbAdvancedEmail.Name = "gbAdvancedEmail";
            this.gbAdvancedEmail.TabStop = false;
            //
            // bnEOptAllowQuotes
            //
            resources.ApplyResources(this.bnEOptAllowQuotes, "bnEOptAllowQuotes");
            this.bnEOptAllowQuotes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnEOptAllowQuotes.Name = "bnEOptAllowQuotes";
            this.bnEOptAllowQuotes.UseVisualStyleBackColor = true;
            this.bnEOptAllowQuotes.CheckedChanged += new System.EventHandler(this.bnEOptAllowQuotes_CheckedChanged);
            //
            // bnEOptBounceCheck
            //
            resources.ApplyResources(this.bnEOptBounceCheck, "bnEOptBounceCheck");
            this.bnEOptBounceCheck.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnEOptBounceCheck.Name = "bnEOptBounceCheck";
            this.bnEOptBounceCheck.UseVisualStyleBackColor = true;
            this.bnEOptBounceCheck.CheckedChanged += new System.EventHandler(this.bnEOptBounceCheck_CheckedChanged);
            this.bnEOptBounceCheck.EnabledChanged += new System.EventHandler(this.bnEOptBounceCheck_EnabledChanged);
            //
            // bnEOptWhoIsLookup
            //
            resources.ApplyResources(this.bnEOptWhoIsLookup, "bnEOptWhoIsLookup");
            this.bnEOptWhoIsLookup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnEOptWhoIsLookup.Name = "bnEOptWhoIsLookup";
            this.bnEOptWhoIsLookup.UseVisualStyleBackColor = true;
            this.bnEOptWhoIsLookup.CheckStateChanged += new System.EventHandler(this.bnEOptWhoIsLookup_CheckedChanged);
            //
            // bnEOptDomainCorrection
            //
            resources.ApplyResources(this.bnEOptDomainCorrection, "bnEOptDomainCorrection");
            this.bnEOptDomainCorrection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnEOptDomainCorrection.Name = "bnEOptDomainCorrection";
            this.bnEOptDomainCorrection.UseVisualStyleBackColor = true;
            this.bnEOptDomainCorrection.CheckedChanged += new System.EventHandler(this.bnEOptDomainCorrection_CheckedChanged);
            //
            // gbEmailInput
            //
            this.gbEmailInput.BackColor = System.Drawing.Color.Transparent;
            this.gbEmailInput.Controls.Add(this.cbEInEmail);
            this.gbEmailInput.Controls.Add(this.stEInEmail);
            resources.ApplyResources(this.gbEmailInput, "gbEmailInput");
            this.gbEmailInput.ForeColor = System.Drawing.Color.Blue;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.gbEmailInput, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gbEmailInput.IconAlignment"))));
            this.gbEmailInput.Name = "gbEmailInput";
            this.gbEmailInput.TabStop = false;
            //
            // cbEInEmail
            //
            this.cbEInEmail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbEInEmail, "cbEInEmail");
            this.cbEInEmail.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbEInEmail, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEInEmail.IconAlignment"))));
            this.cbEInEmail.Name = "cbEInEmail";
            this.cbEInEmail.SelectedIndexChanged += new System.EventHandler(this.cbEInEmail_SelectedIndexChanged);
            //
            // stEInEmail
            //
            resources.ApplyResources(this.stEInEmail, "stEInEmail");
            this.stEInEmail.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stEInEmail, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stEInEmail.IconAlignment"))));
            this.stEInEmail.Name = "stEInEmail";
            //
            // gbEmailOutput
            //
            this.gbEmailOutput.BackColor = System.Drawing.Color.Transparent;
            this.gbEmailOutput.Controls.Add(this.cbEOutMXServer);
            this.gbEmailOutput.Controls.Add(this.stMXServer);
            this.gbEmailOutput.Controls.Add(this.cbEOutPrivacyFlag);
            this.gbEmailOutput.Controls.Add(this.label18);
            this.gbEmailOutput.Controls.Add(this.cbEOutDomainPrivateProxy);
            this.gbEmailOutput.Controls.Add(this.label15);
            this.gbEmailOutput.Controls.Add(this.cbEOutDomainAvailability);
            this.gbEmailOutput.Controls.Add(this.label16);
            this.gbEmailOutput.Controls.Add(this.label17);
            this.gbEmailOutput.Controls.Add(this.cbEOutDomainCountryCode);
            this.gbEmailOutput.Controls.Add(this.cbEOutDomainCountry);
            this.gbEmailOutput.Controls.Add(this.label9);
            this.gbEmailOutput.Controls.Add(this.label10);
            this.gbEmailOutput.Controls.Add(this.label11);
            this.gbEmailOutput.Controls.Add(this.cbEOutDomainPostalCode);
            this.gbEmailOutput.Controls.Add(this.cbEOutDomainOrganization);
            this.gbEmailOutput.Controls.Add(this.cbEOutDomainAddress1);
            this.gbEmailOutput.Controls.Add(this.label12);
            this.gbEmailOutput.Controls.Add(this.label13);
            this.gbEmailOutput.Controls.Add(this.label14);
            this.gbEmailOutput.Controls.Add(this.cbEOutDomainAdministrativeArea);
            this.gbEmailOutput.Controls.Add(this.cbEOutDomainLocality);
            this.gbEmailOutput.Controls.Add(this.cbEOutDomainEmail);
            this.gbEmailOutput.Controls.Add(this.label3);
            this.gbEmailOutput.Controls.Add(this.label4);
            this.gbEmailOutput.Controls.Add(this.label5);
            this.gbEmailOutput.Controls.Add(this.cbEOutDomainUpdatedDate);
            this.gbEmailOutput.Controls.Add(this.cbEOutDeliverabilityConfidenceScore);
            this.gbEmailOutput.Controls.Add(this.cbEOutDomainAgeEstimated);
            this.gbEmailOutput.Controls.Add(this.label6);
            this.gbEmailOutput.Controls.Add(this.label7);
            this.gbEmailOutput.Controls.Add(this.label8);
            this.gbEmailOutput.Controls.Add(this.cbEOutDomainCreatedDate);
            this.gbEmailOutput.Controls.Add(this.cbEOutDomainExpirationDate);
            this.gbEmailOutput.Controls.Add(this.cbEOutDateChecked);
            this.gbEmailOutput.Controls.Add(this.stDateChecked);
            this.gbEmailOutput.Controls.Add(this.stEOutMailBox);
            this.gbEmailOutput.Controls.Add(this.stEOutEmail);
            this.gbEmailOutput.Controls.Add(this.cbEOutTopLevelDomainName);
            this.gbEmailOutput.Controls.Add(this.cbEOutEmailAddress);
            this.gbEmailOutput.Controls.Add(this.cbEOutMailboxName);
            this.gbEmailOutput.Controls.Add(this.stEOutTopLevelDomainDesc);
            this.gbEmailOutput.Controls.Add(this.stEOutDomain);
            this.gbEmailOutput.Controls.Add(this.stEOutTopLevelDomain);
            this.gbEmailOutput.Controls.Add(this.cbEOutTopLevelDomain);
            this.gbEmailOutput.Controls.Add(this.cbEOutDomainName);
            resources.ApplyResources(this.gbEmailOutput, "gbEmailOutput");
            this.gbEmailOutput.ForeColor = System.Drawing.Color.Blue;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.gbEmailOutput, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gbEmailOutput.IconAlignment"))));
            this.gbEmailOutput.Name = "gbEmailOutput";
            this.gbEmailOutput.TabStop = false;
            //
            // cbEOutMXServer
            //
            resources.ApplyResources(this.cbEOutMXServer, "cbEOutMXServer");
            this.cbEOutMXServer.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbEOutMXServer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEOutMXServer.IconAlignment"))));
            this.cbEOutMXServer.Name = "cbEOutMXServer";
            //
            // stMXServer
            //
            resources.ApplyResources(this.stMXServer, "stMXServer");
            this.stMXServer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.stMXServer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stMXServer.IconAlignment"))));
            this.stMXServer.Name = "stMXServer";
            //
            // cbEOutPrivacyFlag
            //
            resources.ApplyResources(this.cbEOutPrivacyFlag, "cbEOutPrivacyFlag");
            this.cbEOutPrivacyFlag.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbEOutPrivacyFlag, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEOutPrivacyFlag.IconAlignment"))));
            this.cbEOutPrivacyFlag.Name = "cbEOutPrivacyFlag";
            //
            // label18
            //
            resources.ApplyResources(this.label18, "label18");
            this.label18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.label18, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label18.IconAlignment"))));
            this.label18.Name = "label18";
            //
            // cbEOutDomainPrivateProxy
            //
            resources.ApplyResources(this.cbEOutDomainPrivateProxy, "cbEOutDomainPrivateProxy");
            this.cbEOutDomainPrivateProxy.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbEOutDomainPrivateProxy, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEOutDomainPrivateProxy.IconAlignment"))));
            this.cbEOutDomainPrivateProxy.Name = "cbEOutDomainPrivateProxy";
            //
            // label15
            //
            resources.ApplyResources(this.label15, "label15");
            this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.label15, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label15.IconAlignment"))));
            this.label15.Name = "label15";
            //
            // cbEOutDomainAvailability
            //
            resources.ApplyResources(this.cbEOutDomainAvailability, "cbEOutDomainAvailability");
            this.cbEOutDomainAvailability.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbEOutDomainAvailability, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEOutDomainAvailability.IconAlignment"))));
            this.cbEOutDomainAvailability.Name = "cbEOutDomainAvailability";
            //
            // label16
            //
            resources.ApplyResources(this.label16, "label16");
            this.label16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.label16, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label16.IconAlignment"))));
            this.label16.Name = "label16";
            //
            // label17
            //
            resources.ApplyResources(this.label17, "label17");
            this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.label17, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label17.IconAlignment"))));
            this.label17.Name = "label17";
            //
            // cbEOutDomainCountryCode
            //
            resources.ApplyResources(this.cbEOutDomainCountryCode, "cbEOutDomainCountryCode");
            this.cbEOutDomainCountryCode.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbEOutDomainCountryCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEOutDomainCountryCode.IconAlignment"))));
            this.cbEOutDomainCountryCode.Name = "cbEOutDomainCountryCode";
            //
            // cbEOutDomainCountry
            //
            resources.ApplyResources(this.cbEOutDomainCountry, "cbEOutDomainCountry");
            this.cbEOutDomainCountry.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbEOutDomainCountry, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEOutDomainCountry.IconAlignment"))));
            this.cbEOutDomainCountry.Name = "cbEOutDomainCountry";
            //
            // label9
            //
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.label9, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label9.IconAlignment"))));
            this.label9.Name = "label9";
            //
            // label10
            //
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.label10, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label10.IconAlignment"))));
            this.label10.Name = "label10";
            //
            // label11
            //
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.label11, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label11.IconAlignment"))));
            this.label11.Name = "label11";
            //
            // cbEOutDomainPostalCode
            //
            resources.ApplyResources(this.cbEOutDomainPostalCode, "cbEOutDomainPostalCode");
            this.cbEOutDomainPostalCode.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbEOutDomainPostalCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEOutDomainPostalCode.IconAlignment"))));
            this.cbEOutDomainPostalCode.Name = "cbEOutDomainPostalCode";
            //
            // cbEOutDomainOrganization
            //
            resources.ApplyResources(this.cbEOutDomainOrganization, "cbEOutDomainOrganization");
            this.cbEOutDomainOrganization.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbEOutDomainOrganization, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEOutDomainOrganization.IconAlignment"))));
            this.cbEOutDomainOrganization.Name = "cbEOutDomainOrganization";
            //
            // cbEOutDomainAddress1
            //
            resources.ApplyResources(this.cbEOutDomainAddress1, "cbEOutDomainAddress1");
            this.cbEOutDomainAddress1.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbEOutDomainAddress1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEOutDomainAddress1.IconAlignment"))));
            this.cbEOutDomainAddress1.Name = "cbEOutDomainAddress1";
            //
            // label12
            //
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.label12, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label12.IconAlignment"))));
            this.label12.Name = "label12";
            //
            // label13
            //
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.label13, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label13.IconAlignment"))));
            this.label13.Name = "label13";
            //
            // label14
            //
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.label14, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label14.IconAlignment"))));
            this.label14.Name = "label14";
            //
            // cbEOutDomainAdministrativeArea
            //
            resources.ApplyResources(this.cbEOutDomainAdministrativeArea, "cbEOutDomainAdministrativeArea");
            this.cbEOutDomainAdministrativeArea.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbEOutDomainAdministrativeArea, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEOutDomainAdministrativeArea.IconAlignment"))));
            this.cbEOutDomainAdministrativeArea.Name = "cbEOutDomainAdministrativeArea";
            //
            // cbEOutDomainLocality
            //
            resources.ApplyResources(this.cbEOutDomainLocality, "cbEOutDomainLocality");
            this.cbEOutDomainLocality.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbEOutDomainLocality, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEOutDomainLocality.IconAlignment"))));
            this.cbEOutDomainLocality.Name = "cbEOutDomainLocality";
            //
            // cbEOutDomainEmail
            //
            resources.ApplyResources(this.cbEOutDomainEmail, "cbEOutDomainEmail");
            this.cbEOutDomainEmail.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbEOutDomainEmail, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEOutDomainEmail.IconAlignment"))));
            this.cbEOutDomainEmail.Name = "cbEOutDomainEmail";
            //
            // label3
            //
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
            this.label3.Name = "label3";
            //
            // label4
            //
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
            this.label4.Name = "label4";
            //
            // label5
            //
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.label5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label5.IconAlignment"))));
            this.label5.Name = "label5";
            //
            // cbEOutDomainUpdatedDate
            //
            resources.ApplyResources(this.cbEOutDomainUpdatedDate, "cbEOutDomainUpdatedDate");
            this.cbEOutDomainUpdatedDate.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbEOutDomainUpdatedDate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEOutDomainUpdatedDate.IconAlignment"))));
            this.cbEOutDomainUpdatedDate.Name = "cbEOutDomainUpdatedDate";
            //
            // cbEOutDeliverabilityConfidenceScore
            //
            resources.ApplyResources(this.cbEOutDeliverabilityConfidenceScore, "cbEOutDeliverabilityConfidenceScore");
            this.cbEOutDeliverabilityConfidenceScore.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbEOutDeliverabilityConfidenceScore, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEOutDeliverabilityConfidenceScore.IconAlignment"))));
            this.cbEOutDeliverabilityConfidenceScore.Name = "cbEOutDeliverabilityConfidenceScore";
            //
            // cbEOutDomainAgeEstimated
            //
            resources.ApplyResources(this.cbEOutDomainAgeEstimated, "cbEOutDomainAgeEstimated");
            this.cbEOutDomainAgeEstimated.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbEOutDomainAgeEstimated, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEOutDomainAgeEstimated.IconAlignment"))));
            this.cbEOutDomainAgeEstimated.Name = "cbEOutDomainAgeEstimated";
            //
            // label6
            //
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.label6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label6.IconAlignment"))));
            this.label6.Name = "label6";
            //
            // label7
            //
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.label7, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label7.IconAlignment"))));
            this.label7.Name = "label7";
            //
            // label8
            //
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.label8, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label8.IconAlignment"))));
            this.label8.Name = "label8";
            //
            // cbEOutDomainCreatedDate
            //
            resources.ApplyResources(this.cbEOutDomainCreatedDate, "cbEOutDomainCreatedDate");
            this.cbEOutDomainCreatedDate.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbEOutDomainCreatedDate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEOutDomainCreatedDate.IconAlignment"))));
            this.cbEOutDomainCreatedDate.Name = "cbEOutDomainCreatedDate";
            //
            // cbEOutDomainExpirationDate
            //
            resources.ApplyResources(this.cbEOutDomainExpirationDate, "cbEOutDomainExpirationDate");
            this.cbEOutDomainExpirationDate.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbEOutDomainExpirationDate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEOutDomainExpirationDate.IconAlignment"))));
            this.cbEOutDomainExpirationDate.Name = "cbEOutDomainExpirationDate";
            //
            // cbEOutDateChecked
            //
            resources.ApplyResources(this.cbEOutDateChecked, "cbEOutDateChecked");
            this.cbEOutDateChecked.FormattingEnabled = true;
            this.inputWarning.SetIconAlignment((System.Windows.Forms.Control)this.cbEOutDateChecked, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEOutDateChecked.IconAlignment"))));
            this.cbEOutDateChecked.Name = "cbEOutDateChecked";
            //
            // stDateChecked
            //
            resources.ApplyResources(this.stDateChecked, "stDateChecked");
            this.stDateChecked.ForeColor = System.Drawing.SystemColors.ControlText;
        }
    }
}
