/*
 * Positions the address-output labels and column combo boxes, and builds the third tab's grouped
 * mapping panel.
 */
using System;
using System.Drawing;
using QuadeVik;

namespace DorbeTec
{
    public partial class GlobalPersonatorForm : MDSSISForm
    {
        #region GUI Code
        private void InitializeComponentPart4()
        {
            this.cbAVOutCountrySubdivisionCode.TabIndex = 85;
            this.stAdministrativeArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stAdministrativeArea.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAdministrativeArea.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stAdministrativeArea.Location = new System.Drawing.Point(311, 83);
            this.stAdministrativeArea.Name = "stAdministrativeArea";
            this.stAdministrativeArea.Size = new System.Drawing.Size(170, 20);
            this.stAdministrativeArea.TabIndex = 83;
            this.stAdministrativeArea.Text = "Administrative Area:";
            this.stAdministrativeArea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stDependentLocality
            // 
            this.stDependentLocality.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stDependentLocality.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stDependentLocality.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stDependentLocality.Location = new System.Drawing.Point(311, 31);
            this.stDependentLocality.Name = "stDependentLocality";
            this.stDependentLocality.Size = new System.Drawing.Size(170, 20);
            this.stDependentLocality.TabIndex = 81;
            this.stDependentLocality.Text = "Dependent Locality:";
            this.stDependentLocality.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stPostalCode
            // 
            this.stPostalCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stPostalCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPostalCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stPostalCode.Location = new System.Drawing.Point(311, 109);
            this.stPostalCode.Name = "stPostalCode";
            this.stPostalCode.Size = new System.Drawing.Size(170, 20);
            this.stPostalCode.TabIndex = 84;
            this.stPostalCode.Text = "Postal Code:";
            this.stPostalCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stLocality
            // 
            this.stLocality.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stLocality.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stLocality.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stLocality.Location = new System.Drawing.Point(311, 57);
            this.stLocality.Name = "stLocality";
            this.stLocality.Size = new System.Drawing.Size(170, 20);
            this.stLocality.TabIndex = 82;
            this.stLocality.Text = "Locality:";
            this.stLocality.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAVOutDependentLocality
            // 
            this.cbAVOutDependentLocality.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutDependentLocality.FormattingEnabled = true;
            this.cbAVOutDependentLocality.Location = new System.Drawing.Point(487, 27);
            this.cbAVOutDependentLocality.Name = "cbAVOutDependentLocality";
            this.cbAVOutDependentLocality.Size = new System.Drawing.Size(124, 21);
            this.cbAVOutDependentLocality.TabIndex = 12;
            // 
            // cbAVOutPostalCode
            // 
            this.cbAVOutPostalCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutPostalCode.FormattingEnabled = true;
            this.cbAVOutPostalCode.Location = new System.Drawing.Point(487, 108);
            this.cbAVOutPostalCode.Name = "cbAVOutPostalCode";
            this.cbAVOutPostalCode.Size = new System.Drawing.Size(124, 21);
            this.cbAVOutPostalCode.TabIndex = 15;
            // 
            // cbAVOutLocality
            // 
            this.cbAVOutLocality.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutLocality.FormattingEnabled = true;
            this.cbAVOutLocality.Location = new System.Drawing.Point(487, 54);
            this.cbAVOutLocality.Name = "cbAVOutLocality";
            this.cbAVOutLocality.Size = new System.Drawing.Size(124, 21);
            this.cbAVOutLocality.TabIndex = 13;
            // 
            // cbAVOutAdministrativeArea
            // 
            this.cbAVOutAdministrativeArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutAdministrativeArea.FormattingEnabled = true;
            this.cbAVOutAdministrativeArea.Location = new System.Drawing.Point(487, 81);
            this.cbAVOutAdministrativeArea.Name = "cbAVOutAdministrativeArea";
            this.cbAVOutAdministrativeArea.Size = new System.Drawing.Size(124, 21);
            this.cbAVOutAdministrativeArea.TabIndex = 14;
            // 
            // stAVOutLongitude
            // 
            this.stAVOutLongitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stAVOutLongitude.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVOutLongitude.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stAVOutLongitude.Location = new System.Drawing.Point(8, 317);
            this.stAVOutLongitude.Name = "stAVOutLongitude";
            this.stAVOutLongitude.Size = new System.Drawing.Size(166, 21);
            this.stAVOutLongitude.TabIndex = 76;
            this.stAVOutLongitude.Text = "Longitude:";
            this.stAVOutLongitude.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAVOutLatitude
            // 
            this.cbAVOutLatitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutLatitude.FormattingEnabled = true;
            this.cbAVOutLatitude.Location = new System.Drawing.Point(180, 297);
            this.cbAVOutLatitude.Name = "cbAVOutLatitude";
            this.cbAVOutLatitude.Size = new System.Drawing.Size(124, 21);
            this.cbAVOutLatitude.TabIndex = 10;
            // 
            // stAVOutLatitude
            // 
            this.stAVOutLatitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stAVOutLatitude.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVOutLatitude.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stAVOutLatitude.Location = new System.Drawing.Point(8, 293);
            this.stAVOutLatitude.Name = "stAVOutLatitude";
            this.stAVOutLatitude.Size = new System.Drawing.Size(166, 21);
            this.stAVOutLatitude.TabIndex = 74;
            this.stAVOutLatitude.Text = "Latitude:";
            this.stAVOutLatitude.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAVOutCountryName
            // 
            this.cbAVOutCountryName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutCountryName.FormattingEnabled = true;
            this.cbAVOutCountryName.Location = new System.Drawing.Point(180, 270);
            this.cbAVOutCountryName.Name = "cbAVOutCountryName";
            this.cbAVOutCountryName.Size = new System.Drawing.Size(124, 21);
            this.cbAVOutCountryName.TabIndex = 9;
            // 
            // stAVOutCountry
            // 
            this.stAVOutCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stAVOutCountry.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVOutCountry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stAVOutCountry.Location = new System.Drawing.Point(8, 269);
            this.stAVOutCountry.Name = "stAVOutCountry";
            this.stAVOutCountry.Size = new System.Drawing.Size(166, 21);
            this.stAVOutCountry.TabIndex = 75;
            this.stAVOutCountry.Text = "Country Name:";
            this.stAVOutCountry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAVOutLongitude
            // 
            this.cbAVOutLongitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutLongitude.Location = new System.Drawing.Point(180, 324);
            this.cbAVOutLongitude.Name = "cbAVOutLongitude";
            this.cbAVOutLongitude.Size = new System.Drawing.Size(124, 21);
            this.cbAVOutLongitude.TabIndex = 11;
            // 
            // cbAVOutAddressLine5
            // 
            this.cbAVOutAddressLine5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutAddressLine5.FormattingEnabled = true;
            this.cbAVOutAddressLine5.Location = new System.Drawing.Point(180, 162);
            this.cbAVOutAddressLine5.Name = "cbAVOutAddressLine5";
            this.cbAVOutAddressLine5.Size = new System.Drawing.Size(124, 21);
            this.cbAVOutAddressLine5.TabIndex = 5;
            // 
            // stAVOutAddress6
            // 
            this.stAVOutAddress6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stAVOutAddress6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVOutAddress6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stAVOutAddress6.Location = new System.Drawing.Point(8, 188);
            this.stAVOutAddress6.Name = "stAVOutAddress6";
            this.stAVOutAddress6.Size = new System.Drawing.Size(166, 20);
            this.stAVOutAddress6.TabIndex = 64;
            this.stAVOutAddress6.Text = "Address Line 6:";
            this.stAVOutAddress6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stAVOutAddress7
            // 
            this.stAVOutAddress7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stAVOutAddress7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVOutAddress7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stAVOutAddress7.Location = new System.Drawing.Point(8, 215);
            this.stAVOutAddress7.Name = "stAVOutAddress7";
            this.stAVOutAddress7.Size = new System.Drawing.Size(166, 20);
            this.stAVOutAddress7.TabIndex = 65;
            this.stAVOutAddress7.Text = "Address Line 7:";
            this.stAVOutAddress7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stAVOutAddress5
            // 
            this.stAVOutAddress5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stAVOutAddress5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVOutAddress5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stAVOutAddress5.Location = new System.Drawing.Point(8, 161);
            this.stAVOutAddress5.Name = "stAVOutAddress5";
            this.stAVOutAddress5.Size = new System.Drawing.Size(166, 20);
            this.stAVOutAddress5.TabIndex = 63;
            this.stAVOutAddress5.Text = "Address Line 5:";
            this.stAVOutAddress5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stAVOutAddress8
            // 
            this.stAVOutAddress8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stAVOutAddress8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVOutAddress8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stAVOutAddress8.Location = new System.Drawing.Point(8, 242);
            this.stAVOutAddress8.Name = "stAVOutAddress8";
            this.stAVOutAddress8.Size = new System.Drawing.Size(166, 20);
            this.stAVOutAddress8.TabIndex = 66;
            this.stAVOutAddress8.Text = "Address Line 8:";
            this.stAVOutAddress8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAVOutAddressLine6
            // 
            this.cbAVOutAddressLine6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutAddressLine6.FormattingEnabled = true;
            this.cbAVOutAddressLine6.Location = new System.Drawing.Point(180, 189);
            this.cbAVOutAddressLine6.Name = "cbAVOutAddressLine6";
            this.cbAVOutAddressLine6.Size = new System.Drawing.Size(124, 21);
            this.cbAVOutAddressLine6.TabIndex = 6;
            // 
            // cbAVOutAddressLine7
            // 
            this.cbAVOutAddressLine7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutAddressLine7.FormattingEnabled = true;
            this.cbAVOutAddressLine7.Location = new System.Drawing.Point(180, 216);
            this.cbAVOutAddressLine7.Name = "cbAVOutAddressLine7";
            this.cbAVOutAddressLine7.Size = new System.Drawing.Size(124, 21);
            this.cbAVOutAddressLine7.TabIndex = 7;
            // 
            // cbAVOutAddressLine8
            // 
            this.cbAVOutAddressLine8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutAddressLine8.FormattingEnabled = true;
            this.cbAVOutAddressLine8.Location = new System.Drawing.Point(180, 243);
            this.cbAVOutAddressLine8.Name = "cbAVOutAddressLine8";
            this.cbAVOutAddressLine8.Size = new System.Drawing.Size(124, 21);
            this.cbAVOutAddressLine8.TabIndex = 8;
            // 
            // cbAVOutOrganization
            // 
            this.cbAVOutOrganization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutOrganization.FormattingEnabled = true;
            this.cbAVOutOrganization.Location = new System.Drawing.Point(180, 30);
            this.cbAVOutOrganization.Name = "cbAVOutOrganization";
            this.cbAVOutOrganization.Size = new System.Drawing.Size(124, 21);
            this.cbAVOutOrganization.TabIndex = 0;
            // 
            // stAVOutOrganization
            // 
            this.stAVOutOrganization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stAVOutOrganization.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVOutOrganization.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stAVOutOrganization.Location = new System.Drawing.Point(8, 31);
            this.stAVOutOrganization.Name = "stAVOutOrganization";
            this.stAVOutOrganization.Size = new System.Drawing.Size(166, 21);
            this.stAVOutOrganization.TabIndex = 62;
            this.stAVOutOrganization.Text = "Organization:";
            this.stAVOutOrganization.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAVOutAddressLine1
            // 
            this.cbAVOutAddressLine1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutAddressLine1.FormattingEnabled = true;
            this.cbAVOutAddressLine1.Location = new System.Drawing.Point(180, 54);
            this.cbAVOutAddressLine1.Name = "cbAVOutAddressLine1";
            this.cbAVOutAddressLine1.Size = new System.Drawing.Size(124, 21);
            this.cbAVOutAddressLine1.TabIndex = 1;
            // 
            // stAVOutAddress1
            // 
            this.stAVOutAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stAVOutAddress1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVOutAddress1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stAVOutAddress1.Location = new System.Drawing.Point(8, 57);
            this.stAVOutAddress1.Name = "stAVOutAddress1";
            this.stAVOutAddress1.Size = new System.Drawing.Size(166, 21);
            this.stAVOutAddress1.TabIndex = 54;
            this.stAVOutAddress1.Text = "Address Line 1:";
            this.stAVOutAddress1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stAVOutAddress2
            // 
            this.stAVOutAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stAVOutAddress2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVOutAddress2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stAVOutAddress2.Location = new System.Drawing.Point(8, 83);
            this.stAVOutAddress2.Name = "stAVOutAddress2";
            this.stAVOutAddress2.Size = new System.Drawing.Size(166, 21);
            this.stAVOutAddress2.TabIndex = 56;
            this.stAVOutAddress2.Text = "Address Line 2:";
            this.stAVOutAddress2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAVOutAddressLine2
            // 
            this.cbAVOutAddressLine2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutAddressLine2.FormattingEnabled = true;
            this.cbAVOutAddressLine2.Location = new System.Drawing.Point(180, 81);
            this.cbAVOutAddressLine2.Name = "cbAVOutAddressLine2";
            this.cbAVOutAddressLine2.Size = new System.Drawing.Size(124, 21);
            this.cbAVOutAddressLine2.TabIndex = 2;
            // 
            // stAVOutAddress3
            // 
            this.stAVOutAddress3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stAVOutAddress3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVOutAddress3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stAVOutAddress3.Location = new System.Drawing.Point(8, 109);
            this.stAVOutAddress3.Name = "stAVOutAddress3";
            this.stAVOutAddress3.Size = new System.Drawing.Size(166, 21);
            this.stAVOutAddress3.TabIndex = 59;
            this.stAVOutAddress3.Text = "Address Line 3:";
            this.stAVOutAddress3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAVOutAddressLine3
            // 
            this.cbAVOutAddressLine3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutAddressLine3.FormattingEnabled = true;
            this.cbAVOutAddressLine3.Location = new System.Drawing.Point(180, 108);
            this.cbAVOutAddressLine3.Name = "cbAVOutAddressLine3";
            this.cbAVOutAddressLine3.Size = new System.Drawing.Size(124, 21);
            this.cbAVOutAddressLine3.TabIndex = 3;
            // 
            // stAVOutAddress4
            // 
            this.stAVOutAddress4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stAVOutAddress4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stAVOutAddress4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stAVOutAddress4.Location = new System.Drawing.Point(8, 135);
            this.stAVOutAddress4.Name = "stAVOutAddress4";
            this.stAVOutAddress4.Size = new System.Drawing.Size(166, 21);
            this.stAVOutAddress4.TabIndex = 61;
            this.stAVOutAddress4.Text = "Address Line 4:";
            this.stAVOutAddress4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAVOutAddressLine4
            // 
            this.cbAVOutAddressLine4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutAddressLine4.FormattingEnabled = true;
            this.cbAVOutAddressLine4.Location = new System.Drawing.Point(180, 135);
            this.cbAVOutAddressLine4.Name = "cbAVOutAddressLine4";
            this.cbAVOutAddressLine4.Size = new System.Drawing.Size(124, 21);
            this.cbAVOutAddressLine4.TabIndex = 4;
            // 
            // stOutISO3166_N
            // 
            this.stOutISO3166_N.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stOutISO3166_N.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutISO3166_N.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stOutISO3166_N.Location = new System.Drawing.Point(311, 312);
            this.stOutISO3166_N.Name = "stOutISO3166_N";
            this.stOutISO3166_N.Size = new System.Drawing.Size(170, 20);
            this.stOutISO3166_N.TabIndex = 52;
            this.stOutISO3166_N.Text = "Country Number:";
            this.stOutISO3166_N.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stOutISO3166_3
            // 
            this.stOutISO3166_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stOutISO3166_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutISO3166_3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stOutISO3166_3.Location = new System.Drawing.Point(311, 285);
            this.stOutISO3166_3.Name = "stOutISO3166_3";
            this.stOutISO3166_3.Size = new System.Drawing.Size(170, 20);
            this.stOutISO3166_3.TabIndex = 51;
            this.stOutISO3166_3.Text = "CountryISO3:";
            this.stOutISO3166_3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stOutISO3166_2
            // 
            this.stOutISO3166_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stOutISO3166_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutISO3166_2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stOutISO3166_2.Location = new System.Drawing.Point(311, 258);
            this.stOutISO3166_2.Name = "stOutISO3166_2";
            this.stOutISO3166_2.Size = new System.Drawing.Size(170, 20);
            this.stOutISO3166_2.TabIndex = 50;
            this.stOutISO3166_2.Text = "Country Code:";
            this.stOutISO3166_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAVOutCountryNumber
            // 
            this.cbAVOutCountryNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutCountryNumber.FormattingEnabled = true;
            this.cbAVOutCountryNumber.Location = new System.Drawing.Point(487, 312);
            this.cbAVOutCountryNumber.Name = "cbAVOutCountryNumber";
            this.cbAVOutCountryNumber.Size = new System.Drawing.Size(124, 21);
            this.cbAVOutCountryNumber.TabIndex = 21;
            // 
            // cbAVOutCountryISO3
            // 
            this.cbAVOutCountryISO3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutCountryISO3.FormattingEnabled = true;
            this.cbAVOutCountryISO3.Location = new System.Drawing.Point(487, 285);
            this.cbAVOutCountryISO3.Name = "cbAVOutCountryISO3";
            this.cbAVOutCountryISO3.Size = new System.Drawing.Size(124, 21);
            this.cbAVOutCountryISO3.TabIndex = 20;
            // 
            // cbAVOutCountryCode
            // 
            this.cbAVOutCountryCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutCountryCode.FormattingEnabled = true;
            this.cbAVOutCountryCode.Location = new System.Drawing.Point(487, 258);
            this.cbAVOutCountryCode.Name = "cbAVOutCountryCode";
            this.cbAVOutCountryCode.Size = new System.Drawing.Size(124, 21);
            this.cbAVOutCountryCode.TabIndex = 19;
            // 
            // stOutISO3166Country
            // 
            this.stOutISO3166Country.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stOutISO3166Country.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutISO3166Country.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stOutISO3166Country.Location = new System.Drawing.Point(310, 232);
            this.stOutISO3166Country.Name = "stOutISO3166Country";
            this.stOutISO3166Country.Size = new System.Drawing.Size(177, 20);
            this.stOutISO3166Country.TabIndex = 46;
            this.stOutISO3166Country.Text = "ISO 3166-1 Country Code:";
            this.stOutISO3166Country.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stOutAddressKey
            // 
            this.stOutAddressKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stOutAddressKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutAddressKey.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stOutAddressKey.Location = new System.Drawing.Point(311, 188);
            this.stOutAddressKey.Name = "stOutAddressKey";
            this.stOutAddressKey.Size = new System.Drawing.Size(170, 20);
            this.stOutAddressKey.TabIndex = 45;
            this.stOutAddressKey.Text = "Address Key:";
            this.stOutAddressKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stOutAddressType
            // 
            this.stOutAddressType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stOutAddressType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutAddressType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stOutAddressType.Location = new System.Drawing.Point(311, 161);
            this.stOutAddressType.Name = "stOutAddressType";
            this.stOutAddressType.Size = new System.Drawing.Size(170, 20);
            this.stOutAddressType.TabIndex = 44;
            this.stOutAddressType.Text = "Address Type:";
            this.stOutAddressType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stOutFormattedAddress
            // 
            this.stOutFormattedAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stOutFormattedAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOutFormattedAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stOutFormattedAddress.Location = new System.Drawing.Point(311, 135);
            this.stOutFormattedAddress.Name = "stOutFormattedAddress";
            this.stOutFormattedAddress.Size = new System.Drawing.Size(170, 20);
            this.stOutFormattedAddress.TabIndex = 43;
            this.stOutFormattedAddress.Text = "Formatted Address:";
            this.stOutFormattedAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAVOutAddressKey
            // 
            this.cbAVOutAddressKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutAddressKey.FormattingEnabled = true;
            this.cbAVOutAddressKey.Location = new System.Drawing.Point(487, 189);
            this.cbAVOutAddressKey.Name = "cbAVOutAddressKey";
            this.cbAVOutAddressKey.Size = new System.Drawing.Size(124, 21);
            this.cbAVOutAddressKey.TabIndex = 18;
            // 
            // cbAVOutAddressType
            // 
            this.cbAVOutAddressType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutAddressType.FormattingEnabled = true;
            this.cbAVOutAddressType.Location = new System.Drawing.Point(487, 162);
            this.cbAVOutAddressType.Name = "cbAVOutAddressType";
            this.cbAVOutAddressType.Size = new System.Drawing.Size(124, 21);
            this.cbAVOutAddressType.TabIndex = 17;
            // 
            // cbAVOutFormattedAddress
            // 
            this.cbAVOutFormattedAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutFormattedAddress.FormattingEnabled = true;
            this.cbAVOutFormattedAddress.Location = new System.Drawing.Point(487, 135);
            this.cbAVOutFormattedAddress.Name = "cbAVOutFormattedAddress";
            this.cbAVOutFormattedAddress.Size = new System.Drawing.Size(124, 21);
            this.cbAVOutFormattedAddress.TabIndex = 16;

            this.mdTabPage3.Controls.Add(this.panelAVOutColumns);
            this.mdTabPage3.Location = new System.Drawing.Point(4, 22);
            this.mdTabPage3.Name = "mdTabPage3";
            this.mdTabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.mdTabPage3.Size = new System.Drawing.Size(644, 506);
            this.mdTabPage3.TabIndex = 4;
            this.mdTabPage3.Text = "Addtl Address Output";
            this.mdTabPage3.UseVisualStyleBackColor = true;
            //
            // panelAVOutColumns
            //
            this.panelAVOutColumns.BackColor = System.Drawing.Color.Transparent;
            this.panelAVOutColumns.Controls.Add(this.stMoreOutputColumns);
            this.panelAVOutColumns.Controls.Add(this.label3);
            this.panelAVOutColumns.Controls.Add(this.stPageBack2);
            this.panelAVOutColumns.Controls.Add(this.stPageNumber3);
            this.panelAVOutColumns.Controls.Add(this.gbRegional);
            this.panelAVOutColumns.Controls.Add(this.gbDependentThoroughfare);
            this.panelAVOutColumns.Controls.Add(this.gbSubPremises);
            this.panelAVOutColumns.Controls.Add(this.gbThoroughfare);
            this.panelAVOutColumns.Controls.Add(this.bnAVOutColumnsBack);
            this.panelAVOutColumns.Location = new System.Drawing.Point(0, 1);
            this.panelAVOutColumns.Name = "panelAVOutColumns";
            this.panelAVOutColumns.Size = new System.Drawing.Size(644, 509);
            this.panelAVOutColumns.TabIndex = 14;
            //
            // stMoreOutputColumns
            //
            this.stMoreOutputColumns.AutoSize = true;
            this.stMoreOutputColumns.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.stMoreOutputColumns.ForeColor = System.Drawing.Color.Blue;
            this.stMoreOutputColumns.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stMoreOutputColumns.Location = new System.Drawing.Point(228, 14);
            this.stMoreOutputColumns.Name = "stMoreOutputColumns";
            this.stMoreOutputColumns.Size = new System.Drawing.Size(189, 16);
            this.stMoreOutputColumns.TabIndex = 54;
            this.stMoreOutputColumns.Text = "Additional Output Columns";
            //
            // label3
            //
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(9, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(626, 29);
            this.label3.TabIndex = 53;
            this.label3.Text = "Map your address output fields." + Environment.NewLine + " - Specify an existing output column to overwrite.";
            //
            // stPageBack2
            //
            this.stPageBack2.AutoSize = true;
            this.stPageBack2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.stPageBack2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stPageBack2.Location = new System.Drawing.Point(3, 485);
            this.stPageBack2.Name = "stPageBack2";
            this.stPageBack2.Size = new System.Drawing.Size(66, 13);
            this.stPageBack2.TabIndex = 52;
            this.stPageBack2.Text = "To Page 2";
            //
            // stPageNumber3
            //
            this.stPageNumber3.AutoSize = true;
            this.stPageNumber3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.stPageNumber3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stPageNumber3.Location = new System.Drawing.Point(565, 485);
            this.stPageNumber3.Name = "stPageNumber3";
            this.stPageNumber3.Size = new System.Drawing.Size(73, 13);
            this.stPageNumber3.TabIndex = 4;
            this.stPageNumber3.Text = "Page 3 of 3";
            //
            // gbRegional
            //
            this.gbRegional.BackColor = System.Drawing.Color.Transparent;
            this.gbRegional.Controls.Add(this.cbAVOutPostBox);
            this.gbRegional.Controls.Add(this.stPostBox);
            this.gbRegional.Controls.Add(this.cbAVOutDoubleDependentLocality);
            this.gbRegional.Controls.Add(this.stParsedPostalFacilityColumns);
            this.gbRegional.Controls.Add(this.cbAVOutSubNationalArea);
            this.gbRegional.Controls.Add(this.stSubNationalArea);
            this.gbRegional.Controls.Add(this.cbAVOutSubAdministrativeArea);
            this.gbRegional.Controls.Add(this.stSubAdministrativeArea);
            this.gbRegional.Controls.Add(this.stDoubleDependentLocality);
            this.gbRegional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbRegional.ForeColor = System.Drawing.Color.Blue;
            this.gbRegional.Location = new System.Drawing.Point(6, 243);
            this.gbRegional.Name = "gbRegional";
            this.gbRegional.Size = new System.Drawing.Size(315, 211);
            this.gbRegional.TabIndex = 1;
            this.gbRegional.TabStop = false;
            this.gbRegional.Text = "Parsed Regional Columns";
            //
            // cbAVOutPostBox
            //
            this.cbAVOutPostBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutPostBox.FormattingEnabled = true;
            this.cbAVOutPostBox.Location = new System.Drawing.Point(152, 149);
            this.cbAVOutPostBox.Name = "cbAVOutPostBox";
            this.cbAVOutPostBox.Size = new System.Drawing.Size(157, 21);
            this.cbAVOutPostBox.TabIndex = 0;
            //
            // stPostBox
            //
            this.stPostBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stPostBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPostBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stPostBox.Location = new System.Drawing.Point(30, 148);
            this.stPostBox.Name = "stPostBox";
            this.stPostBox.Size = new System.Drawing.Size(117, 20);
            this.stPostBox.TabIndex = 1;
            this.stPostBox.Text = "Post Box:";
            this.stPostBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbAVOutDoubleDependentLocality
            //
            this.cbAVOutDoubleDependentLocality.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutDoubleDependentLocality.FormattingEnabled = true;
            this.cbAVOutDoubleDependentLocality.Location = new System.Drawing.Point(152, 26);
            this.cbAVOutDoubleDependentLocality.Name = "cbAVOutDoubleDependentLocality";
            this.cbAVOutDoubleDependentLocality.Size = new System.Drawing.Size(157, 21);
            this.cbAVOutDoubleDependentLocality.TabIndex = 0;
            //
            // stParsedPostalFacilityColumns
            //
            this.stParsedPostalFacilityColumns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.stParsedPostalFacilityColumns.ForeColor = System.Drawing.Color.Blue;
            this.stParsedPostalFacilityColumns.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stParsedPostalFacilityColumns.Location = new System.Drawing.Point(8, 125);
            this.stParsedPostalFacilityColumns.Name = "stParsedPostalFacilityColumns";
            this.stParsedPostalFacilityColumns.Size = new System.Drawing.Size(194, 20);
            this.stParsedPostalFacilityColumns.TabIndex = 3;
            this.stParsedPostalFacilityColumns.Text = "Parsed Postal Facility Columns";
            this.stParsedPostalFacilityColumns.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbAVOutSubNationalArea
            //
            this.cbAVOutSubNationalArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutSubNationalArea.FormattingEnabled = true;
            this.cbAVOutSubNationalArea.Location = new System.Drawing.Point(152, 56);
            this.cbAVOutSubNationalArea.Name = "cbAVOutSubNationalArea";
            this.cbAVOutSubNationalArea.Size = new System.Drawing.Size(157, 21);
            this.cbAVOutSubNationalArea.TabIndex = 1;
            //
            // stSubNationalArea
            //
            this.stSubNationalArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stSubNationalArea.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSubNationalArea.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stSubNationalArea.Location = new System.Drawing.Point(11, 56);
            this.stSubNationalArea.Name = "stSubNationalArea";
            this.stSubNationalArea.Size = new System.Drawing.Size(136, 20);
            this.stSubNationalArea.TabIndex = 8;
            this.stSubNationalArea.Text = "Sub-National Area:";
            this.stSubNationalArea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbAVOutSubAdministrativeArea
            //
            this.cbAVOutSubAdministrativeArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutSubAdministrativeArea.FormattingEnabled = true;
            this.cbAVOutSubAdministrativeArea.Location = new System.Drawing.Point(152, 83);
            this.cbAVOutSubAdministrativeArea.Name = "cbAVOutSubAdministrativeArea";
            this.cbAVOutSubAdministrativeArea.Size = new System.Drawing.Size(157, 21);
            this.cbAVOutSubAdministrativeArea.TabIndex = 2;
            //
            // stSubAdministrativeArea
            //
            this.stSubAdministrativeArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stSubAdministrativeArea.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSubAdministrativeArea.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stSubAdministrativeArea.Location = new System.Drawing.Point(9, 85);
            this.stSubAdministrativeArea.Name = "stSubAdministrativeArea";
            this.stSubAdministrativeArea.Size = new System.Drawing.Size(138, 20);
            this.stSubAdministrativeArea.TabIndex = 7;
            this.stSubAdministrativeArea.Text = "Sub-Administrative Area:";
            this.stSubAdministrativeArea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // stDoubleDependentLocality
            //
            this.stDoubleDependentLocality.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stDoubleDependentLocality.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stDoubleDependentLocality.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stDoubleDependentLocality.Location = new System.Drawing.Point(6, 27);
            this.stDoubleDependentLocality.Name = "stDoubleDependentLocality";
            this.stDoubleDependentLocality.Size = new System.Drawing.Size(141, 20);
            this.stDoubleDependentLocality.TabIndex = 6;
            this.stDoubleDependentLocality.Text = "Double-Dependent Locality:";
            this.stDoubleDependentLocality.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // gbDependentThoroughfare
            //
            this.gbDependentThoroughfare.BackColor = System.Drawing.Color.Transparent;
            this.gbDependentThoroughfare.Controls.Add(this.cbAVOutDependentThoroughfarePostDirection);
            this.gbDependentThoroughfare.Controls.Add(this.cbAVOutDependentThoroughfare);
            this.gbDependentThoroughfare.Controls.Add(this.stDependentThoroughfarePostDirection);
            this.gbDependentThoroughfare.Controls.Add(this.stDependentThoroughfare);
            this.gbDependentThoroughfare.Controls.Add(this.cbAVOutDependentThoroughfarePreDirection);
            this.gbDependentThoroughfare.Controls.Add(this.stDependentThoroughfareTrailingType);
            this.gbDependentThoroughfare.Controls.Add(this.stDependentThoroughfarePreDirection);
            this.gbDependentThoroughfare.Controls.Add(this.cbAVOutDependentThoroughfareTrailingType);
            this.gbDependentThoroughfare.Controls.Add(this.cbAVOutDependentThoroughfareLeadingType);
            this.gbDependentThoroughfare.Controls.Add(this.stDependentThoroughfareName);
            this.gbDependentThoroughfare.Controls.Add(this.stDependentThoroughfareLeadingType);
            this.gbDependentThoroughfare.Controls.Add(this.cbAVOutDependentThoroughfareName);
            this.gbDependentThoroughfare.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbDependentThoroughfare.ForeColor = System.Drawing.Color.Blue;
            this.gbDependentThoroughfare.Location = new System.Drawing.Point(6, 55);
            this.gbDependentThoroughfare.Name = "gbDependentThoroughfare";
            this.gbDependentThoroughfare.Size = new System.Drawing.Size(315, 185);
            this.gbDependentThoroughfare.TabIndex = 0;
            this.gbDependentThoroughfare.TabStop = false;
            this.gbDependentThoroughfare.Text = "Parsed Dependent Thoroughfare Columns";
            //
            // cbAVOutDependentThoroughfarePostDirection
            //
            this.cbAVOutDependentThoroughfarePostDirection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutDependentThoroughfarePostDirection.FormattingEnabled = true;
            this.cbAVOutDependentThoroughfarePostDirection.Location = new System.Drawing.Point(152, 154);
            this.cbAVOutDependentThoroughfarePostDirection.Name = "cbAVOutDependentThoroughfarePostDirection";
            this.cbAVOutDependentThoroughfarePostDirection.Size = new System.Drawing.Size(157, 21);
            this.cbAVOutDependentThoroughfarePostDirection.TabIndex = 5;
            //
            // cbAVOutDependentThoroughfare
            //
            this.cbAVOutDependentThoroughfare.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutDependentThoroughfare.FormattingEnabled = true;
            this.cbAVOutDependentThoroughfare.Location = new System.Drawing.Point(152, 19);
            this.cbAVOutDependentThoroughfare.Name = "cbAVOutDependentThoroughfare";
            this.cbAVOutDependentThoroughfare.Size = new System.Drawing.Size(157, 21);
            this.cbAVOutDependentThoroughfare.TabIndex = 0;
            //
            // stDependentThoroughfarePostDirection
            //
            this.stDependentThoroughfarePostDirection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stDependentThoroughfarePostDirection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stDependentThoroughfarePostDirection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stDependentThoroughfarePostDirection.Location = new System.Drawing.Point(22, 151);
            this.stDependentThoroughfarePostDirection.Name = "stDependentThoroughfarePostDirection";
            this.stDependentThoroughfarePostDirection.Size = new System.Drawing.Size(125, 20);
            this.stDependentThoroughfarePostDirection.TabIndex = 11;
            this.stDependentThoroughfarePostDirection.Text = "Post-Direction:";
            this.stDependentThoroughfarePostDirection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // stDependentThoroughfare
            //
            this.stDependentThoroughfare.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stDependentThoroughfare.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stDependentThoroughfare.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stDependentThoroughfare.Location = new System.Drawing.Point(22, 21);
            this.stDependentThoroughfare.Name = "stDependentThoroughfare";
            this.stDependentThoroughfare.Size = new System.Drawing.Size(125, 20);
            this.stDependentThoroughfare.TabIndex = 6;
            this.stDependentThoroughfare.Text = "Thoroughfare:";
            this.stDependentThoroughfare.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbAVOutDependentThoroughfarePreDirection
            //
            this.cbAVOutDependentThoroughfarePreDirection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutDependentThoroughfarePreDirection.FormattingEnabled = true;
            this.cbAVOutDependentThoroughfarePreDirection.Location = new System.Drawing.Point(152, 46);
            this.cbAVOutDependentThoroughfarePreDirection.Name = "cbAVOutDependentThoroughfarePreDirection";
            this.cbAVOutDependentThoroughfarePreDirection.Size = new System.Drawing.Size(157, 21);
            this.cbAVOutDependentThoroughfarePreDirection.TabIndex = 1;
            //
            // stDependentThoroughfareTrailingType
            //
            this.stDependentThoroughfareTrailingType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stDependentThoroughfareTrailingType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stDependentThoroughfareTrailingType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stDependentThoroughfareTrailingType.Location = new System.Drawing.Point(22, 125);
            this.stDependentThoroughfareTrailingType.Name = "stDependentThoroughfareTrailingType";
            this.stDependentThoroughfareTrailingType.Size = new System.Drawing.Size(125, 20);
            this.stDependentThoroughfareTrailingType.TabIndex = 10;
            this.stDependentThoroughfareTrailingType.Text = "Trailing Type:";
            this.stDependentThoroughfareTrailingType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // stDependentThoroughfarePreDirection
            //
            this.stDependentThoroughfarePreDirection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stDependentThoroughfarePreDirection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stDependentThoroughfarePreDirection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stDependentThoroughfarePreDirection.Location = new System.Drawing.Point(22, 47);
            this.stDependentThoroughfarePreDirection.Name = "stDependentThoroughfarePreDirection";
            this.stDependentThoroughfarePreDirection.Size = new System.Drawing.Size(125, 20);
            this.stDependentThoroughfarePreDirection.TabIndex = 7;
            this.stDependentThoroughfarePreDirection.Text = "Pre-Direction:";
            this.stDependentThoroughfarePreDirection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbAVOutDependentThoroughfareTrailingType
            //
            this.cbAVOutDependentThoroughfareTrailingType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutDependentThoroughfareTrailingType.FormattingEnabled = true;
            this.cbAVOutDependentThoroughfareTrailingType.Location = new System.Drawing.Point(152, 127);
            this.cbAVOutDependentThoroughfareTrailingType.Name = "cbAVOutDependentThoroughfareTrailingType";
            this.cbAVOutDependentThoroughfareTrailingType.Size = new System.Drawing.Size(157, 21);
            this.cbAVOutDependentThoroughfareTrailingType.TabIndex = 4;
            //
            // cbAVOutDependentThoroughfareLeadingType
            //
            this.cbAVOutDependentThoroughfareLeadingType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutDependentThoroughfareLeadingType.FormattingEnabled = true;
            this.cbAVOutDependentThoroughfareLeadingType.Location = new System.Drawing.Point(152, 73);
            this.cbAVOutDependentThoroughfareLeadingType.Name = "cbAVOutDependentThoroughfareLeadingType";
            this.cbAVOutDependentThoroughfareLeadingType.Size = new System.Drawing.Size(157, 21);
            this.cbAVOutDependentThoroughfareLeadingType.TabIndex = 2;
            //
            // stDependentThoroughfareName
            //
            this.stDependentThoroughfareName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stDependentThoroughfareName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stDependentThoroughfareName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stDependentThoroughfareName.Location = new System.Drawing.Point(22, 99);
            this.stDependentThoroughfareName.Name = "stDependentThoroughfareName";
            this.stDependentThoroughfareName.Size = new System.Drawing.Size(125, 20);
            this.stDependentThoroughfareName.TabIndex = 9;
            this.stDependentThoroughfareName.Text = "Name:";
            this.stDependentThoroughfareName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // stDependentThoroughfareLeadingType
            //
            this.stDependentThoroughfareLeadingType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stDependentThoroughfareLeadingType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stDependentThoroughfareLeadingType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stDependentThoroughfareLeadingType.Location = new System.Drawing.Point(22, 73);
            this.stDependentThoroughfareLeadingType.Name = "stDependentThoroughfareLeadingType";
            this.stDependentThoroughfareLeadingType.Size = new System.Drawing.Size(125, 20);
            this.stDependentThoroughfareLeadingType.TabIndex = 8;
            this.stDependentThoroughfareLeadingType.Text = "Leading Type:";
            this.stDependentThoroughfareLeadingType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbAVOutDependentThoroughfareName
            //
            this.cbAVOutDependentThoroughfareName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutDependentThoroughfareName.FormattingEnabled = true;
            this.cbAVOutDependentThoroughfareName.Location = new System.Drawing.Point(152, 100);
            this.cbAVOutDependentThoroughfareName.Name = "cbAVOutDependentThoroughfareName";
            this.cbAVOutDependentThoroughfareName.Size = new System.Drawing.Size(157, 21);
            this.cbAVOutDependentThoroughfareName.TabIndex = 3;
            //
            // gbSubPremises
            //
            this.gbSubPremises.BackColor = System.Drawing.Color.Transparent;
            this.gbSubPremises.Controls.Add(this.cbAVOutSubPremises);
            this.gbSubPremises.Controls.Add(this.cbAVOutBuilding);
            this.gbSubPremises.Controls.Add(this.stBuilding);
            this.gbSubPremises.Controls.Add(this.cbAVOutSubPremisesType);
            this.gbSubPremises.Controls.Add(this.stSubPremisesType);
            this.gbSubPremises.Controls.Add(this.cbAVOutSubPremisesNumber);
            this.gbSubPremises.Controls.Add(this.stSubPremisesNumber);
            this.gbSubPremises.Controls.Add(this.stSubPremises);
            this.gbSubPremises.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbSubPremises.ForeColor = System.Drawing.Color.Blue;
            this.gbSubPremises.Location = new System.Drawing.Point(327, 299);
            this.gbSubPremises.Name = "gbSubPremises";
            this.gbSubPremises.Size = new System.Drawing.Size(311, 155);
            this.gbSubPremises.TabIndex = 3;
            this.gbSubPremises.TabStop = false;
            this.gbSubPremises.Text = "Parsed Sub-Premises Columns";
            //
            // cbAVOutSubPremises
            //
            this.cbAVOutSubPremises.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutSubPremises.FormattingEnabled = true;
            this.cbAVOutSubPremises.Location = new System.Drawing.Point(134, 37);
            this.cbAVOutSubPremises.Name = "cbAVOutSubPremises";
            this.cbAVOutSubPremises.Size = new System.Drawing.Size(157, 21);
            this.cbAVOutSubPremises.TabIndex = 1;
            //
            // cbAVOutBuilding
            //
            this.cbAVOutBuilding.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutBuilding.FormattingEnabled = true;
            this.cbAVOutBuilding.Location = new System.Drawing.Point(134, 14);
            this.cbAVOutBuilding.Name = "cbAVOutBuilding";
            this.cbAVOutBuilding.Size = new System.Drawing.Size(157, 21);
            this.cbAVOutBuilding.TabIndex = 0;
            //
            // stBuilding
            //
            this.stBuilding.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stBuilding.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stBuilding.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stBuilding.Location = new System.Drawing.Point(6, 15);
            this.stBuilding.Name = "stBuilding";
            this.stBuilding.Size = new System.Drawing.Size(125, 20);
            this.stBuilding.TabIndex = 4;
            this.stBuilding.Text = "Building:";
            this.stBuilding.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbAVOutSubPremisesType
            //
            this.cbAVOutSubPremisesType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutSubPremisesType.FormattingEnabled = true;
            this.cbAVOutSubPremisesType.Location = new System.Drawing.Point(134, 60);
            this.cbAVOutSubPremisesType.Name = "cbAVOutSubPremisesType";
            this.cbAVOutSubPremisesType.Size = new System.Drawing.Size(157, 21);
            this.cbAVOutSubPremisesType.TabIndex = 2;
            //
            // stSubPremisesType
            //
            this.stSubPremisesType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stSubPremisesType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSubPremisesType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stSubPremisesType.Location = new System.Drawing.Point(6, 60);
            this.stSubPremisesType.Name = "stSubPremisesType";
            this.stSubPremisesType.Size = new System.Drawing.Size(125, 20);
            this.stSubPremisesType.TabIndex = 6;
            this.stSubPremisesType.Text = "Sub-Premises Type:";
            this.stSubPremisesType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbAVOutSubPremisesNumber
            //
            this.cbAVOutSubPremisesNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutSubPremisesNumber.FormattingEnabled = true;
            this.cbAVOutSubPremisesNumber.Location = new System.Drawing.Point(134, 83);
            this.cbAVOutSubPremisesNumber.Name = "cbAVOutSubPremisesNumber";
            this.cbAVOutSubPremisesNumber.Size = new System.Drawing.Size(157, 21);
            this.cbAVOutSubPremisesNumber.TabIndex = 3;
            //
            // stSubPremisesNumber
            //
            this.stSubPremisesNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stSubPremisesNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSubPremisesNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stSubPremisesNumber.Location = new System.Drawing.Point(6, 82);
            this.stSubPremisesNumber.Name = "stSubPremisesNumber";
            this.stSubPremisesNumber.Size = new System.Drawing.Size(125, 20);
            this.stSubPremisesNumber.TabIndex = 7;
            this.stSubPremisesNumber.Text = "Sub-Premises Number:";
            this.stSubPremisesNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // stSubPremises
            //
            this.stSubPremises.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stSubPremises.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSubPremises.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stSubPremises.Location = new System.Drawing.Point(6, 38);
            this.stSubPremises.Name = "stSubPremises";
            this.stSubPremises.Size = new System.Drawing.Size(125, 20);
            this.stSubPremises.TabIndex = 5;
            this.stSubPremises.Text = "Sub Premises:";
            this.stSubPremises.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // gbThoroughfare
            //
            this.gbThoroughfare.BackColor = System.Drawing.Color.Transparent;
            this.gbThoroughfare.Controls.Add(this.stThoroughfarePostDirection);
            this.gbThoroughfare.Controls.Add(this.cbAVOutThoroughfarePostDirection);
            this.gbThoroughfare.Controls.Add(this.stThoroughfareTrailingType);
            this.gbThoroughfare.Controls.Add(this.cbAVOutThoroughfareTrailingType);
            this.gbThoroughfare.Controls.Add(this.stThoroughfareName);
            this.gbThoroughfare.Controls.Add(this.cbAVOutThoroughfareName);
            this.gbThoroughfare.Controls.Add(this.stThoroughfareLeadingType);
            this.gbThoroughfare.Controls.Add(this.cbAVOutThoroughfareLeadingType);
            this.gbThoroughfare.Controls.Add(this.stThoroughfarePreDirection);
            this.gbThoroughfare.Controls.Add(this.cbAVOutThoroughfarePreDirection);
            this.gbThoroughfare.Controls.Add(this.stThoroughfare);
            this.gbThoroughfare.Controls.Add(this.cbAVOutThoroughfare);
            this.gbThoroughfare.Controls.Add(this.stPremisesNumber);
            this.gbThoroughfare.Controls.Add(this.cbAVOutPremisesNumber);
            this.gbThoroughfare.Controls.Add(this.stPremisesType);
            this.gbThoroughfare.Controls.Add(this.cbAVOutPremisesType);
            this.gbThoroughfare.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbThoroughfare.ForeColor = System.Drawing.Color.Blue;
            this.gbThoroughfare.Location = new System.Drawing.Point(327, 55);
            this.gbThoroughfare.Name = "gbThoroughfare";
            this.gbThoroughfare.Size = new System.Drawing.Size(311, 238);
            this.gbThoroughfare.TabIndex = 2;
            this.gbThoroughfare.TabStop = false;
            this.gbThoroughfare.Text = "Parsed Thoroughfare Columns";
            //
            // stThoroughfarePostDirection
            //
            this.stThoroughfarePostDirection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stThoroughfarePostDirection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stThoroughfarePostDirection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stThoroughfarePostDirection.Location = new System.Drawing.Point(6, 203);
            this.stThoroughfarePostDirection.Name = "stThoroughfarePostDirection";
            this.stThoroughfarePostDirection.Size = new System.Drawing.Size(125, 20);
            this.stThoroughfarePostDirection.TabIndex = 15;
            this.stThoroughfarePostDirection.Text = "Post-Direction:";
            this.stThoroughfarePostDirection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbAVOutThoroughfarePostDirection
            //
            this.cbAVOutThoroughfarePostDirection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutThoroughfarePostDirection.FormattingEnabled = true;
            this.cbAVOutThoroughfarePostDirection.Location = new System.Drawing.Point(133, 204);
            this.cbAVOutThoroughfarePostDirection.Name = "cbAVOutThoroughfarePostDirection";
            this.cbAVOutThoroughfarePostDirection.Size = new System.Drawing.Size(157, 21);
            this.cbAVOutThoroughfarePostDirection.TabIndex = 7;
            //
            // stThoroughfareTrailingType
            //
            this.stThoroughfareTrailingType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stThoroughfareTrailingType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stThoroughfareTrailingType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stThoroughfareTrailingType.Location = new System.Drawing.Point(6, 176);
            this.stThoroughfareTrailingType.Name = "stThoroughfareTrailingType";
            this.stThoroughfareTrailingType.Size = new System.Drawing.Size(125, 20);
            this.stThoroughfareTrailingType.TabIndex = 14;
            this.stThoroughfareTrailingType.Text = "Trailing Type:";
            this.stThoroughfareTrailingType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbAVOutThoroughfareTrailingType
            //
            this.cbAVOutThoroughfareTrailingType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutThoroughfareTrailingType.FormattingEnabled = true;
            this.cbAVOutThoroughfareTrailingType.Location = new System.Drawing.Point(133, 177);
            this.cbAVOutThoroughfareTrailingType.Name = "cbAVOutThoroughfareTrailingType";
            this.cbAVOutThoroughfareTrailingType.Size = new System.Drawing.Size(157, 21);
            this.cbAVOutThoroughfareTrailingType.TabIndex = 6;
            //
            // stThoroughfareName
            //
            this.stThoroughfareName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stThoroughfareName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stThoroughfareName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stThoroughfareName.Location = new System.Drawing.Point(6, 149);
            this.stThoroughfareName.Name = "stThoroughfareName";
            this.stThoroughfareName.Size = new System.Drawing.Size(125, 20);
            this.stThoroughfareName.TabIndex = 13;
            this.stThoroughfareName.Text = "Name:";
            this.stThoroughfareName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbAVOutThoroughfareName
            //
            this.cbAVOutThoroughfareName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutThoroughfareName.FormattingEnabled = true;
            this.cbAVOutThoroughfareName.Location = new System.Drawing.Point(133, 150);
            this.cbAVOutThoroughfareName.Name = "cbAVOutThoroughfareName";
            this.cbAVOutThoroughfareName.Size = new System.Drawing.Size(157, 21);
            this.cbAVOutThoroughfareName.TabIndex = 5;
            //
            // stThoroughfareLeadingType
            //
            this.stThoroughfareLeadingType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stThoroughfareLeadingType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stThoroughfareLeadingType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stThoroughfareLeadingType.Location = new System.Drawing.Point(6, 95);
            this.stThoroughfareLeadingType.Name = "stThoroughfareLeadingType";
        }
        #endregion
    }
}
