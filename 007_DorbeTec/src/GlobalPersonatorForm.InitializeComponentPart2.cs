using QuadeVik;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Design;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System;
using System.Windows.Forms;

namespace DorbeTec
{
    /// <summary>
    /// Summary description for DorbeTec.
    /// </summary>
    public partial class GlobalPersonatorForm : MDSSISForm
    {

        #region Designer code 

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponentPart2()
        {
			this.panelAVFields1.Size = new System.Drawing.Size(639, 498);
			this.panelAVFields1.TabIndex = 10;
			// 
			// gbAddressOptions
			// 
			this.gbAddressOptions.Controls.Add(this.stAVOpOrigin);
			this.gbAddressOptions.Controls.Add(this.cbAVOpOrigin);
			this.gbAddressOptions.Controls.Add(this.stAVOpDeliveryLines);
			this.gbAddressOptions.Controls.Add(this.stAVOpDelimiter);
			this.gbAddressOptions.Controls.Add(this.cbAVOpDeliveryLines);
			this.gbAddressOptions.Controls.Add(this.cbAVOpDelimiter);
			this.gbAddressOptions.Controls.Add(this.stAVOpScript);
			this.gbAddressOptions.Controls.Add(this.cbAVOpScript);
			this.gbAddressOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			this.gbAddressOptions.ForeColor = System.Drawing.Color.Blue;
			this.gbAddressOptions.Location = new System.Drawing.Point(5, 370);
			this.gbAddressOptions.Name = "gbAddressOptions";
			this.gbAddressOptions.Size = new System.Drawing.Size(626, 77);
			this.gbAddressOptions.TabIndex = 10;
			this.gbAddressOptions.TabStop = false;
			this.gbAddressOptions.Text = "Address Options";
			// 
			// stAVOpOrigin
			// 
			this.stAVOpOrigin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stAVOpOrigin.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stAVOpOrigin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stAVOpOrigin.Location = new System.Drawing.Point(6, 41);
			this.stAVOpOrigin.Name = "stAVOpOrigin";
			this.stAVOpOrigin.Size = new System.Drawing.Size(155, 20);
			this.stAVOpOrigin.TabIndex = 9;
			this.stAVOpOrigin.Text = "Country of Origin:";
			this.stAVOpOrigin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbAVOpOrigin
			// 
			this.cbAVOpOrigin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAVOpOrigin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbAVOpOrigin.FormattingEnabled = true;
			this.cbAVOpOrigin.Location = new System.Drawing.Point(163, 43);
			this.cbAVOpOrigin.Name = "cbAVOpOrigin";
			this.cbAVOpOrigin.Size = new System.Drawing.Size(124, 21);
			this.cbAVOpOrigin.TabIndex = 8;
			// 
			// stAVOpDeliveryLines
			// 
			this.stAVOpDeliveryLines.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stAVOpDeliveryLines.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stAVOpDeliveryLines.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stAVOpDeliveryLines.Location = new System.Drawing.Point(292, 44);
			this.stAVOpDeliveryLines.Name = "stAVOpDeliveryLines";
			this.stAVOpDeliveryLines.Size = new System.Drawing.Size(189, 20);
			this.stAVOpDeliveryLines.TabIndex = 7;
			this.stAVOpDeliveryLines.Text = "Delivery Lines:";
			this.stAVOpDeliveryLines.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// stAVOpDelimiter
			// 
			this.stAVOpDelimiter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stAVOpDelimiter.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stAVOpDelimiter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stAVOpDelimiter.Location = new System.Drawing.Point(293, 17);
			this.stAVOpDelimiter.Name = "stAVOpDelimiter";
			this.stAVOpDelimiter.Size = new System.Drawing.Size(189, 20);
			this.stAVOpDelimiter.TabIndex = 6;
			this.stAVOpDelimiter.Text = "Line Separator:";
			this.stAVOpDelimiter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbAVOpDeliveryLines
			// 
			this.cbAVOpDeliveryLines.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAVOpDeliveryLines.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbAVOpDeliveryLines.FormattingEnabled = true;
			this.cbAVOpDeliveryLines.Location = new System.Drawing.Point(487, 45);
			this.cbAVOpDeliveryLines.Name = "cbAVOpDeliveryLines";
			this.cbAVOpDeliveryLines.Size = new System.Drawing.Size(124, 21);
			this.cbAVOpDeliveryLines.TabIndex = 3;
			// 
			// cbAVOpDelimiter
			// 
			this.cbAVOpDelimiter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAVOpDelimiter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbAVOpDelimiter.FormattingEnabled = true;
			this.cbAVOpDelimiter.Location = new System.Drawing.Point(488, 18);
			this.cbAVOpDelimiter.Name = "cbAVOpDelimiter";
			this.cbAVOpDelimiter.Size = new System.Drawing.Size(124, 21);
			this.cbAVOpDelimiter.TabIndex = 2;
			// 
			// stAVOpScript
			// 
			this.stAVOpScript.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stAVOpScript.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stAVOpScript.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stAVOpScript.Location = new System.Drawing.Point(6, 15);
			this.stAVOpScript.Name = "stAVOpScript";
			this.stAVOpScript.Size = new System.Drawing.Size(155, 20);
			this.stAVOpScript.TabIndex = 5;
			this.stAVOpScript.Text = "Output Script:";
			this.stAVOpScript.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbAVOpScript
			// 
			this.cbAVOpScript.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAVOpScript.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbAVOpScript.FormattingEnabled = true;
			this.cbAVOpScript.Location = new System.Drawing.Point(163, 16);
			this.cbAVOpScript.Name = "cbAVOpScript";
			this.cbAVOpScript.Size = new System.Drawing.Size(124, 21);
			this.cbAVOpScript.TabIndex = 1;
			// 
			// bnAVAdditionalColumns
			// 
			this.bnAVAdditionalColumns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bnAVAdditionalColumns.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bnAVAdditionalColumns.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.bnAVAdditionalColumns.Location = new System.Drawing.Point(504, 462);
			this.bnAVAdditionalColumns.Name = "bnAVAdditionalColumns";
			this.bnAVAdditionalColumns.Size = new System.Drawing.Size(126, 23);
			this.bnAVAdditionalColumns.TabIndex = 11;
			this.bnAVAdditionalColumns.Text = "Next >";
			this.bnAVAdditionalColumns.UseVisualStyleBackColor = true;
			this.bnAVAdditionalColumns.Click += new System.EventHandler(this.bnAVAdditionalColumns_Click);
			// 
			// stAVInDesc
			// 
			this.stAVInDesc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stAVInDesc.Location = new System.Drawing.Point(7, 13);
			this.stAVInDesc.Name = "stAVInDesc";
			this.stAVInDesc.Size = new System.Drawing.Size(626, 56);
			this.stAVInDesc.TabIndex = 8;
			this.stAVInDesc.Text = "Map your address input fields. At least one Address Line and the country is requi" +
    "red. \r\n- Select the Address Options for your process.\r\n\r\nClick on the Next button" +
    " to access the Address Output columns.";
			// 
			// gbAVInput
			// 
			this.gbAVInput.BackColor = System.Drawing.Color.Transparent;
			this.gbAVInput.Controls.Add(this.label8);
			this.gbAVInput.Controls.Add(this.cbAVInDefaultCountry);
			this.gbAVInput.Controls.Add(this.stAVInDefaultCountry);
			this.gbAVInput.Controls.Add(this.stAVInCountry);
			this.gbAVInput.Controls.Add(this.cbAVInAdministrativeArea);
			this.gbAVInput.Controls.Add(this.cbAVInCountry);
			this.gbAVInput.Controls.Add(this.stAVInAdministrativeArea);
			this.gbAVInput.Controls.Add(this.stAVInAddress8);
			this.gbAVInput.Controls.Add(this.stAVInOrganization);
			this.gbAVInput.Controls.Add(this.cbAVInPostalCode);
			this.gbAVInput.Controls.Add(this.cbAVInAddressLine8);
			this.gbAVInput.Controls.Add(this.stAVInPostalCode);
			this.gbAVInput.Controls.Add(this.cbAVInOrganization);
			this.gbAVInput.Controls.Add(this.stAVInAddress1);
			this.gbAVInput.Controls.Add(this.cbAVInAddressLine1);
			this.gbAVInput.Controls.Add(this.stAVInLocality);
			this.gbAVInput.Controls.Add(this.stAVInAddress7);
			this.gbAVInput.Controls.Add(this.stAVInAddress2);
			this.gbAVInput.Controls.Add(this.cbAVInLocality);
			this.gbAVInput.Controls.Add(this.cbAVInAddressLine2);
			this.gbAVInput.Controls.Add(this.cbAVInAddressLine7);
			this.gbAVInput.Controls.Add(this.stAVInAddress3);
			this.gbAVInput.Controls.Add(this.stAVInAddress6);
			this.gbAVInput.Controls.Add(this.cbAVInAddressLine3);
			this.gbAVInput.Controls.Add(this.stAVInAddress4);
			this.gbAVInput.Controls.Add(this.cbAVInAddressLine6);
			this.gbAVInput.Controls.Add(this.cbAVInAddressLine4);
			this.gbAVInput.Controls.Add(this.stAVInAddress5);
			this.gbAVInput.Controls.Add(this.cbAVInAddressLine5);
			this.gbAVInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			this.gbAVInput.ForeColor = System.Drawing.Color.Blue;
			this.gbAVInput.Location = new System.Drawing.Point(5, 72);
			this.gbAVInput.Name = "gbAVInput";
			this.gbAVInput.Size = new System.Drawing.Size(626, 292);
			this.gbAVInput.TabIndex = 9;
			this.gbAVInput.TabStop = false;
			this.gbAVInput.Text = "Input Columns";
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label8.Location = new System.Drawing.Point(293, 103);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(189, 20);
			this.label8.TabIndex = 36;
			this.label8.Text = "Country:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbAVInDefaultCountry
			// 
			this.cbAVInDefaultCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAVInDefaultCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbAVInDefaultCountry.FormattingEnabled = true;
			this.cbAVInDefaultCountry.Location = new System.Drawing.Point(488, 174);
			this.cbAVInDefaultCountry.Name = "cbAVInDefaultCountry";
			this.cbAVInDefaultCountry.Size = new System.Drawing.Size(124, 21);
			this.cbAVInDefaultCountry.TabIndex = 17;
			// 
			// stAVInDefaultCountry
			// 
			this.stAVInDefaultCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stAVInDefaultCountry.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stAVInDefaultCountry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stAVInDefaultCountry.Location = new System.Drawing.Point(293, 148);
			this.stAVInDefaultCountry.Name = "stAVInDefaultCountry";
			this.stAVInDefaultCountry.Size = new System.Drawing.Size(313, 20);
			this.stAVInDefaultCountry.TabIndex = 18;
			this.stAVInDefaultCountry.Text = "If Country field is not specified or is empty, use country:";
			this.stAVInDefaultCountry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// stAVInCountry
			// 
			this.stAVInCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stAVInCountry.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stAVInCountry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stAVInCountry.Location = new System.Drawing.Point(293, 171);
			this.stAVInCountry.Name = "stAVInCountry";
			this.stAVInCountry.Size = new System.Drawing.Size(189, 20);
			this.stAVInCountry.TabIndex = 35;
			this.stAVInCountry.Text = "Country:";
			this.stAVInCountry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbAVInAdministrativeArea
			// 
			this.cbAVInAdministrativeArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAVInAdministrativeArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbAVInAdministrativeArea.FormattingEnabled = true;
			this.cbAVInAdministrativeArea.Location = new System.Drawing.Point(488, 46);
			this.cbAVInAdministrativeArea.Name = "cbAVInAdministrativeArea";
			this.cbAVInAdministrativeArea.Size = new System.Drawing.Size(124, 21);
			this.cbAVInAdministrativeArea.TabIndex = 13;
			this.cbAVInAdministrativeArea.DropDownClosed += new System.EventHandler(this.InputField_DropDownClosed);
			// 
			// cbAVInCountry
			// 
			this.cbAVInCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAVInCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbAVInCountry.FormattingEnabled = true;
			this.cbAVInCountry.Location = new System.Drawing.Point(488, 102);
			this.cbAVInCountry.Name = "cbAVInCountry";
			this.cbAVInCountry.Size = new System.Drawing.Size(124, 21);
			this.cbAVInCountry.TabIndex = 16;
			this.cbAVInCountry.DropDownClosed += new System.EventHandler(this.InputField_DropDownClosed);
			// 
			// stAVInAdministrativeArea
			// 
			this.stAVInAdministrativeArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stAVInAdministrativeArea.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stAVInAdministrativeArea.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stAVInAdministrativeArea.Location = new System.Drawing.Point(293, 48);
			this.stAVInAdministrativeArea.Name = "stAVInAdministrativeArea";
			this.stAVInAdministrativeArea.Size = new System.Drawing.Size(189, 23);
			this.stAVInAdministrativeArea.TabIndex = 32;
			this.stAVInAdministrativeArea.Text = "Administrative Area:";
			this.stAVInAdministrativeArea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// stAVInAddress8
			// 
			this.stAVInAddress8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stAVInAddress8.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stAVInAddress8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stAVInAddress8.Location = new System.Drawing.Point(6, 232);
			this.stAVInAddress8.Name = "stAVInAddress8";
			this.stAVInAddress8.Size = new System.Drawing.Size(155, 20);
			this.stAVInAddress8.TabIndex = 27;
			this.stAVInAddress8.Text = "Address Line 8:";
			this.stAVInAddress8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// stAVInOrganization
			// 
			this.stAVInOrganization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stAVInOrganization.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stAVInOrganization.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stAVInOrganization.Location = new System.Drawing.Point(6, 16);
			this.stAVInOrganization.Name = "stAVInOrganization";
			this.stAVInOrganization.Size = new System.Drawing.Size(155, 20);
			this.stAVInOrganization.TabIndex = 19;
			this.stAVInOrganization.Text = "Company:";
			this.stAVInOrganization.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbAVInPostalCode
			// 
			this.cbAVInPostalCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAVInPostalCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbAVInPostalCode.FormattingEnabled = true;
			this.cbAVInPostalCode.Location = new System.Drawing.Point(488, 75);
			this.cbAVInPostalCode.Name = "cbAVInPostalCode";
			this.cbAVInPostalCode.Size = new System.Drawing.Size(124, 21);
			this.cbAVInPostalCode.TabIndex = 15;
			this.cbAVInPostalCode.DropDownClosed += new System.EventHandler(this.InputField_DropDownClosed);
			// 
			// cbAVInAddressLine8
			// 
			this.cbAVInAddressLine8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAVInAddressLine8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbAVInAddressLine8.FormattingEnabled = true;
			this.cbAVInAddressLine8.Location = new System.Drawing.Point(163, 231);
			this.cbAVInAddressLine8.Name = "cbAVInAddressLine8";
			this.cbAVInAddressLine8.Size = new System.Drawing.Size(124, 21);
			this.cbAVInAddressLine8.TabIndex = 8;
			this.cbAVInAddressLine8.DropDownClosed += new System.EventHandler(this.InputField_DropDownClosed);
			// 
			// stAVInPostalCode
			// 
			this.stAVInPostalCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stAVInPostalCode.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stAVInPostalCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stAVInPostalCode.Location = new System.Drawing.Point(293, 76);
			this.stAVInPostalCode.Name = "stAVInPostalCode";
			this.stAVInPostalCode.Size = new System.Drawing.Size(189, 23);
			this.stAVInPostalCode.TabIndex = 34;
			this.stAVInPostalCode.Text = "Postal Code:";
			this.stAVInPostalCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbAVInOrganization
			// 
			this.cbAVInOrganization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAVInOrganization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbAVInOrganization.FormattingEnabled = true;
			this.cbAVInOrganization.Location = new System.Drawing.Point(163, 15);
			this.cbAVInOrganization.Name = "cbAVInOrganization";
			this.cbAVInOrganization.Size = new System.Drawing.Size(124, 21);
			this.cbAVInOrganization.TabIndex = 0;
			this.cbAVInOrganization.DropDownClosed += new System.EventHandler(this.InputField_DropDownClosed);
			// 
			// stAVInAddress1
			// 
			this.stAVInAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stAVInAddress1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stAVInAddress1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stAVInAddress1.Location = new System.Drawing.Point(6, 44);
			this.stAVInAddress1.Name = "stAVInAddress1";
			this.stAVInAddress1.Size = new System.Drawing.Size(155, 20);
			this.stAVInAddress1.TabIndex = 20;
			this.stAVInAddress1.Text = "Address Line 1:";
			this.stAVInAddress1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbAVInAddressLine1
			// 
			this.cbAVInAddressLine1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAVInAddressLine1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbAVInAddressLine1.FormattingEnabled = true;
			this.cbAVInAddressLine1.Location = new System.Drawing.Point(163, 42);
			this.cbAVInAddressLine1.Name = "cbAVInAddressLine1";
			this.cbAVInAddressLine1.Size = new System.Drawing.Size(124, 21);
			this.cbAVInAddressLine1.TabIndex = 1;
			this.cbAVInAddressLine1.DropDownClosed += new System.EventHandler(this.InputField_DropDownClosed);
			// 
			// stAVInLocality
			// 
			this.stAVInLocality.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stAVInLocality.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stAVInLocality.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stAVInLocality.Location = new System.Drawing.Point(293, 21);
			this.stAVInLocality.Name = "stAVInLocality";
			this.stAVInLocality.Size = new System.Drawing.Size(189, 21);
			this.stAVInLocality.TabIndex = 30;
			this.stAVInLocality.Text = "Locality:";
			this.stAVInLocality.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// stAVInAddress7
			// 
			this.stAVInAddress7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stAVInAddress7.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stAVInAddress7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stAVInAddress7.Location = new System.Drawing.Point(6, 205);
			this.stAVInAddress7.Name = "stAVInAddress7";
			this.stAVInAddress7.Size = new System.Drawing.Size(155, 20);
			this.stAVInAddress7.TabIndex = 26;
			this.stAVInAddress7.Text = "Address Line 7:";
			this.stAVInAddress7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// stAVInAddress2
			// 
			this.stAVInAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stAVInAddress2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stAVInAddress2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stAVInAddress2.Location = new System.Drawing.Point(6, 72);
			this.stAVInAddress2.Name = "stAVInAddress2";
			this.stAVInAddress2.Size = new System.Drawing.Size(155, 20);
			this.stAVInAddress2.TabIndex = 21;
			this.stAVInAddress2.Text = "Address Line 2:";
			this.stAVInAddress2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbAVInLocality
			// 
			this.cbAVInLocality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAVInLocality.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbAVInLocality.FormattingEnabled = true;
			this.cbAVInLocality.Location = new System.Drawing.Point(488, 18);
			this.cbAVInLocality.Name = "cbAVInLocality";
			this.cbAVInLocality.Size = new System.Drawing.Size(124, 21);
			this.cbAVInLocality.TabIndex = 11;
			this.cbAVInLocality.DropDownClosed += new System.EventHandler(this.InputField_DropDownClosed);
			// 
			// cbAVInAddressLine2
			// 
			this.cbAVInAddressLine2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAVInAddressLine2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbAVInAddressLine2.FormattingEnabled = true;
			this.cbAVInAddressLine2.Location = new System.Drawing.Point(163, 69);
			this.cbAVInAddressLine2.Name = "cbAVInAddressLine2";
			this.cbAVInAddressLine2.Size = new System.Drawing.Size(124, 21);
			this.cbAVInAddressLine2.TabIndex = 2;
			this.cbAVInAddressLine2.DropDownClosed += new System.EventHandler(this.InputField_DropDownClosed);
			// 
			// cbAVInAddressLine7
			// 
			this.cbAVInAddressLine7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAVInAddressLine7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbAVInAddressLine7.FormattingEnabled = true;
			this.cbAVInAddressLine7.Location = new System.Drawing.Point(163, 204);
			this.cbAVInAddressLine7.Name = "cbAVInAddressLine7";
			this.cbAVInAddressLine7.Size = new System.Drawing.Size(124, 21);
			this.cbAVInAddressLine7.TabIndex = 7;
			this.cbAVInAddressLine7.DropDownClosed += new System.EventHandler(this.InputField_DropDownClosed);
			// 
			// stAVInAddress3
			// 
			this.stAVInAddress3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stAVInAddress3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stAVInAddress3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stAVInAddress3.Location = new System.Drawing.Point(6, 98);
			this.stAVInAddress3.Name = "stAVInAddress3";
			this.stAVInAddress3.Size = new System.Drawing.Size(155, 20);
			this.stAVInAddress3.TabIndex = 22;
			this.stAVInAddress3.Text = "Address Line 3:";
			this.stAVInAddress3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// stAVInAddress6
			// 
			this.stAVInAddress6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stAVInAddress6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stAVInAddress6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stAVInAddress6.Location = new System.Drawing.Point(6, 178);
			this.stAVInAddress6.Name = "stAVInAddress6";
			this.stAVInAddress6.Size = new System.Drawing.Size(155, 20);
			this.stAVInAddress6.TabIndex = 25;
			this.stAVInAddress6.Text = "Address Line 6:";
			this.stAVInAddress6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbAVInAddressLine3
			// 
			this.cbAVInAddressLine3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAVInAddressLine3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbAVInAddressLine3.FormattingEnabled = true;
			this.cbAVInAddressLine3.Location = new System.Drawing.Point(163, 96);
			this.cbAVInAddressLine3.Name = "cbAVInAddressLine3";
			this.cbAVInAddressLine3.Size = new System.Drawing.Size(124, 21);
			this.cbAVInAddressLine3.TabIndex = 3;
			this.cbAVInAddressLine3.DropDownClosed += new System.EventHandler(this.InputField_DropDownClosed);
			// 
			// stAVInAddress4
			// 
			this.stAVInAddress4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stAVInAddress4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stAVInAddress4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stAVInAddress4.Location = new System.Drawing.Point(6, 125);
			this.stAVInAddress4.Name = "stAVInAddress4";
			this.stAVInAddress4.Size = new System.Drawing.Size(155, 20);
			this.stAVInAddress4.TabIndex = 23;
			this.stAVInAddress4.Text = "Address Line 4:";
			this.stAVInAddress4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbAVInAddressLine6
			// 
			this.cbAVInAddressLine6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAVInAddressLine6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbAVInAddressLine6.FormattingEnabled = true;
			this.cbAVInAddressLine6.Location = new System.Drawing.Point(163, 177);
			this.cbAVInAddressLine6.Name = "cbAVInAddressLine6";
			this.cbAVInAddressLine6.Size = new System.Drawing.Size(124, 21);
			this.cbAVInAddressLine6.TabIndex = 6;
			this.cbAVInAddressLine6.DropDownClosed += new System.EventHandler(this.InputField_DropDownClosed);
			// 
			// cbAVInAddressLine4
			// 
			this.cbAVInAddressLine4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAVInAddressLine4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbAVInAddressLine4.FormattingEnabled = true;
			this.cbAVInAddressLine4.Location = new System.Drawing.Point(163, 123);
			this.cbAVInAddressLine4.Name = "cbAVInAddressLine4";
			this.cbAVInAddressLine4.Size = new System.Drawing.Size(124, 21);
			this.cbAVInAddressLine4.TabIndex = 4;
			this.cbAVInAddressLine4.DropDownClosed += new System.EventHandler(this.InputField_DropDownClosed);
			// 
			// stAVInAddress5
			// 
			this.stAVInAddress5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stAVInAddress5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stAVInAddress5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stAVInAddress5.Location = new System.Drawing.Point(6, 151);
			this.stAVInAddress5.Name = "stAVInAddress5";
			this.stAVInAddress5.Size = new System.Drawing.Size(155, 20);
			this.stAVInAddress5.TabIndex = 24;
			this.stAVInAddress5.Text = "Address Line 5:";
			this.stAVInAddress5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbAVInAddressLine5
			// 
			this.cbAVInAddressLine5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAVInAddressLine5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbAVInAddressLine5.FormattingEnabled = true;
			this.cbAVInAddressLine5.Location = new System.Drawing.Point(163, 150);
			this.cbAVInAddressLine5.Name = "cbAVInAddressLine5";
			this.cbAVInAddressLine5.Size = new System.Drawing.Size(124, 21);
			this.cbAVInAddressLine5.TabIndex = 5;
			this.cbAVInAddressLine5.DropDownClosed += new System.EventHandler(this.InputField_DropDownClosed);
			// 
			// tpPhone
			// 
			this.tpPhone.Controls.Add(this.gbPhoneOptions);
			this.tpPhone.Controls.Add(this.gbPhoneOutput);
			this.tpPhone.Controls.Add(this.stPhoneDesc);
			this.tpPhone.Controls.Add(this.gbPhoneInput);
			this.tpPhone.Location = new System.Drawing.Point(4, 22);
			this.tpPhone.Name = "tpPhone";
			this.tpPhone.Size = new System.Drawing.Size(646, 507);
			this.tpPhone.TabIndex = 7;
			this.tpPhone.Text = "Phone";
			this.tpPhone.UseVisualStyleBackColor = true;
			// 
			// gbPhoneOptions
			// 
			this.gbPhoneOptions.BackColor = System.Drawing.Color.Transparent;
			this.gbPhoneOptions.Controls.Add(this.lbTimeToWait);
			this.gbPhoneOptions.Controls.Add(this.nudPOptTimeToWait);
			this.gbPhoneOptions.Controls.Add(this.bnPOptCallerID);
			this.gbPhoneOptions.Controls.Add(this.rbPOptFast);
			this.gbPhoneOptions.Controls.Add(this.rbPOptRealTime);
			this.gbPhoneOptions.Controls.Add(this.label4);
			this.gbPhoneOptions.Controls.Add(this.cbPOptCalling);
			this.gbPhoneOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			this.gbPhoneOptions.ForeColor = System.Drawing.Color.Blue;
			this.gbPhoneOptions.Location = new System.Drawing.Point(3, 258);
			this.gbPhoneOptions.Name = "gbPhoneOptions";
			this.gbPhoneOptions.Size = new System.Drawing.Size(299, 242);
			this.gbPhoneOptions.TabIndex = 6;
			this.gbPhoneOptions.TabStop = false;
			this.gbPhoneOptions.Text = "Phone Number Verification Options";
			// 
			// lbTimeToWait
			// 
			this.lbTimeToWait.BackColor = System.Drawing.Color.Transparent;
			this.lbTimeToWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lbTimeToWait.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbTimeToWait.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbTimeToWait.Location = new System.Drawing.Point(7, 155);
			this.lbTimeToWait.Name = "lbTimeToWait";
			this.lbTimeToWait.Size = new System.Drawing.Size(94, 20);
			this.lbTimeToWait.TabIndex = 58;
			this.lbTimeToWait.Text = "Time To Wait:";
			this.lbTimeToWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// nudPOptTimeToWait
			// 
			this.nudPOptTimeToWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.nudPOptTimeToWait.Location = new System.Drawing.Point(117, 155);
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
			this.nudPOptTimeToWait.Size = new System.Drawing.Size(123, 20);
			this.nudPOptTimeToWait.TabIndex = 59;
			this.nudPOptTimeToWait.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			// 
			// bnPOptCallerID
			// 
			this.bnPOptCallerID.BackColor = System.Drawing.Color.Transparent;
			this.bnPOptCallerID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bnPOptCallerID.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bnPOptCallerID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.bnPOptCallerID.Location = new System.Drawing.Point(6, 216);
			this.bnPOptCallerID.Name = "bnPOptCallerID";
			this.bnPOptCallerID.Size = new System.Drawing.Size(286, 18);
			this.bnPOptCallerID.TabIndex = 57;
			this.bnPOptCallerID.Text = "Caller ID";
			this.bnPOptCallerID.UseVisualStyleBackColor = false;
			// 
			// rbPOptFast
			// 
			this.rbPOptFast.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.rbPOptFast.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.rbPOptFast.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rbPOptFast.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rbPOptFast.Location = new System.Drawing.Point(3, 51);
			this.rbPOptFast.Name = "rbPOptFast";
			this.rbPOptFast.Size = new System.Drawing.Size(309, 44);
			this.rbPOptFast.TabIndex = 50;
			this.rbPOptFast.Text = "Express Mode:\r\nQuickly validates against database of known phone numbers.";
			this.rbPOptFast.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.rbPOptFast.UseVisualStyleBackColor = true;
			// 
			// rbPOptRealTime
			// 
			this.rbPOptRealTime.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.rbPOptRealTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.rbPOptRealTime.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rbPOptRealTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rbPOptRealTime.Location = new System.Drawing.Point(4, 17);
			this.rbPOptRealTime.Name = "rbPOptRealTime";
			this.rbPOptRealTime.Size = new System.Drawing.Size(294, 41);
			this.rbPOptRealTime.TabIndex = 51;
			this.rbPOptRealTime.Text = "Premium Mode:\r\nPerform real time, live validation of phone numbers.";
			this.rbPOptRealTime.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.rbPOptRealTime.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label4.Location = new System.Drawing.Point(6, 100);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(131, 21);
			this.label4.TabIndex = 15;
			this.label4.Text = "Default Calling Code:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cbPOptCalling
			// 
			this.cbPOptCalling.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbPOptCalling.FormattingEnabled = true;
			this.cbPOptCalling.Location = new System.Drawing.Point(117, 123);
			this.cbPOptCalling.Name = "cbPOptCalling";
			this.cbPOptCalling.Size = new System.Drawing.Size(124, 21);
			this.cbPOptCalling.TabIndex = 4;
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
			this.gbPhoneOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			this.gbPhoneOutput.ForeColor = System.Drawing.Color.Blue;
			this.gbPhoneOutput.Location = new System.Drawing.Point(308, 30);
			this.gbPhoneOutput.Name = "gbPhoneOutput";
			this.gbPhoneOutput.Size = new System.Drawing.Size(327, 471);
			this.gbPhoneOutput.TabIndex = 5;
			this.gbPhoneOutput.TabStop = false;
			this.gbPhoneOutput.Text = "Output Columns";
			// 
			// lbCallerID
			// 
			this.lbCallerID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lbCallerID.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbCallerID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbCallerID.Location = new System.Drawing.Point(23, 385);
			this.lbCallerID.Name = "lbCallerID";
			this.lbCallerID.Size = new System.Drawing.Size(172, 21);
			this.lbCallerID.TabIndex = 37;
			this.lbCallerID.Text = "Caller ID";
			this.lbCallerID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbPOutCallerID
			// 
			this.cbPOutCallerID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbPOutCallerID.Location = new System.Drawing.Point(202, 387);
			this.cbPOutCallerID.Name = "cbPOutCallerID";
			this.cbPOutCallerID.Size = new System.Drawing.Size(124, 21);
			this.cbPOutCallerID.TabIndex = 36;
			// 
			// stPEOutPostalCode
			// 
			this.stPEOutPostalCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stPEOutPostalCode.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stPEOutPostalCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stPEOutPostalCode.Location = new System.Drawing.Point(24, 363);
			this.stPEOutPostalCode.Name = "stPEOutPostalCode";
			this.stPEOutPostalCode.Size = new System.Drawing.Size(172, 21);
			this.stPEOutPostalCode.TabIndex = 35;
			this.stPEOutPostalCode.Text = "Postal Code";
			this.stPEOutPostalCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbPOutPostalCode
			// 
			this.cbPOutPostalCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbPOutPostalCode.Location = new System.Drawing.Point(202, 366);
			this.cbPOutPostalCode.Name = "cbPOutPostalCode";
			this.cbPOutPostalCode.Size = new System.Drawing.Size(124, 21);
			this.cbPOutPostalCode.TabIndex = 34;
			// 
			// stPEOutInternationalPhoneNumber
			// 
			this.stPEOutInternationalPhoneNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stPEOutInternationalPhoneNumber.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stPEOutInternationalPhoneNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stPEOutInternationalPhoneNumber.Location = new System.Drawing.Point(24, 342);
			this.stPEOutInternationalPhoneNumber.Name = "stPEOutInternationalPhoneNumber";
			this.stPEOutInternationalPhoneNumber.Size = new System.Drawing.Size(172, 21);
			this.stPEOutInternationalPhoneNumber.TabIndex = 33;
			this.stPEOutInternationalPhoneNumber.Text = "International Phone Number";
			this.stPEOutInternationalPhoneNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbPOutInternationalPhoneNumber
			// 
			this.cbPOutInternationalPhoneNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbPOutInternationalPhoneNumber.Location = new System.Drawing.Point(202, 345);
			this.cbPOutInternationalPhoneNumber.Name = "cbPOutInternationalPhoneNumber";
			this.cbPOutInternationalPhoneNumber.Size = new System.Drawing.Size(124, 21);
			this.cbPOutInternationalPhoneNumber.TabIndex = 32;
			// 
			// stPEOutCountryAbbreviation
			// 
			this.stPEOutCountryAbbreviation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stPEOutCountryAbbreviation.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stPEOutCountryAbbreviation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stPEOutCountryAbbreviation.Location = new System.Drawing.Point(24, 321);
			this.stPEOutCountryAbbreviation.Name = "stPEOutCountryAbbreviation";
			this.stPEOutCountryAbbreviation.Size = new System.Drawing.Size(172, 21);
			this.stPEOutCountryAbbreviation.TabIndex = 31;
			this.stPEOutCountryAbbreviation.Text = "Country Abbreviation:";
			this.stPEOutCountryAbbreviation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbPOutCountryAbbreviation
			// 
			this.cbPOutCountryAbbreviation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbPOutCountryAbbreviation.Location = new System.Drawing.Point(202, 324);
			this.cbPOutCountryAbbreviation.Name = "cbPOutCountryAbbreviation";
			this.cbPOutCountryAbbreviation.Size = new System.Drawing.Size(124, 21);
			this.cbPOutCountryAbbreviation.TabIndex = 30;
			// 
			// stPEOutCarrier
			// 
			this.stPEOutCarrier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stPEOutCarrier.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stPEOutCarrier.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stPEOutCarrier.Location = new System.Drawing.Point(24, 300);
			this.stPEOutCarrier.Name = "stPEOutCarrier";
			this.stPEOutCarrier.Size = new System.Drawing.Size(172, 21);
			this.stPEOutCarrier.TabIndex = 29;
			this.stPEOutCarrier.Text = "Carrier:";
			this.stPEOutCarrier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbPOutCarrier
			// 
			this.cbPOutCarrier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbPOutCarrier.Location = new System.Drawing.Point(202, 303);
			this.cbPOutCarrier.Name = "cbPOutCarrier";
			this.cbPOutCarrier.Size = new System.Drawing.Size(124, 21);
			this.cbPOutCarrier.TabIndex = 28;
			// 
			// stPOutPhoneCountryDialingCode
			// 
			this.stPOutPhoneCountryDialingCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stPOutPhoneCountryDialingCode.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stPOutPhoneCountryDialingCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stPOutPhoneCountryDialingCode.Location = new System.Drawing.Point(24, 70);
			this.stPOutPhoneCountryDialingCode.Name = "stPOutPhoneCountryDialingCode";
			this.stPOutPhoneCountryDialingCode.Size = new System.Drawing.Size(172, 20);
			this.stPOutPhoneCountryDialingCode.TabIndex = 17;
			this.stPOutPhoneCountryDialingCode.Text = "Phone Country Dialing Code:";
			this.stPOutPhoneCountryDialingCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbPOutPhoneCountryDialingCode
			// 
			this.cbPOutPhoneCountryDialingCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbPOutPhoneCountryDialingCode.FormattingEnabled = true;
			this.cbPOutPhoneCountryDialingCode.Location = new System.Drawing.Point(202, 72);
			this.cbPOutPhoneCountryDialingCode.Name = "cbPOutPhoneCountryDialingCode";
			this.cbPOutPhoneCountryDialingCode.Size = new System.Drawing.Size(124, 21);
			this.cbPOutPhoneCountryDialingCode.TabIndex = 3;
			// 
			// stPhoneSubscriberNumber
			// 
			this.stPhoneSubscriberNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stPhoneSubscriberNumber.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stPhoneSubscriberNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stPhoneSubscriberNumber.Location = new System.Drawing.Point(24, 29);
			this.stPhoneSubscriberNumber.Name = "stPhoneSubscriberNumber";
			this.stPhoneSubscriberNumber.Size = new System.Drawing.Size(172, 20);
			this.stPhoneSubscriberNumber.TabIndex = 15;
			this.stPhoneSubscriberNumber.Text = "Phone Subscriber Number:";
			this.stPhoneSubscriberNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbPOutPhoneSubscriberNumber
			// 
			this.cbPOutPhoneSubscriberNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbPOutPhoneSubscriberNumber.FormattingEnabled = true;
			this.cbPOutPhoneSubscriberNumber.Location = new System.Drawing.Point(202, 30);
			this.cbPOutPhoneSubscriberNumber.Name = "cbPOutPhoneSubscriberNumber";
			this.cbPOutPhoneSubscriberNumber.Size = new System.Drawing.Size(124, 21);
			this.cbPOutPhoneSubscriberNumber.TabIndex = 1;
			// 
			// stPEOutLongitude
			// 
			this.stPEOutLongitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stPEOutLongitude.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stPEOutLongitude.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stPEOutLongitude.Location = new System.Drawing.Point(24, 279);
			this.stPEOutLongitude.Name = "stPEOutLongitude";
			this.stPEOutLongitude.Size = new System.Drawing.Size(172, 21);
			this.stPEOutLongitude.TabIndex = 27;
			this.stPEOutLongitude.Text = "Longitude:";
			this.stPEOutLongitude.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbPOutLatitude
			// 
			this.cbPOutLatitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbPOutLatitude.FormattingEnabled = true;
			this.cbPOutLatitude.Location = new System.Drawing.Point(202, 261);
			this.cbPOutLatitude.Name = "cbPOutLatitude";
			this.cbPOutLatitude.Size = new System.Drawing.Size(124, 21);
			this.cbPOutLatitude.TabIndex = 12;
			// 
			// stPEOutLatitude
			// 
			this.stPEOutLatitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stPEOutLatitude.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stPEOutLatitude.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stPEOutLatitude.Location = new System.Drawing.Point(24, 258);
			this.stPEOutLatitude.Name = "stPEOutLatitude";
			this.stPEOutLatitude.Size = new System.Drawing.Size(172, 21);
			this.stPEOutLatitude.TabIndex = 26;
			this.stPEOutLatitude.Text = "Latitude:";
			this.stPEOutLatitude.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbPOutLongitude
			// 
			this.cbPOutLongitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbPOutLongitude.Location = new System.Drawing.Point(202, 282);
			this.cbPOutLongitude.Name = "cbPOutLongitude";
			this.cbPOutLongitude.Size = new System.Drawing.Size(124, 21);
			this.cbPOutLongitude.TabIndex = 13;
			// 
			// stPELocality
			// 
			this.stPELocality.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stPELocality.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stPELocality.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stPELocality.Location = new System.Drawing.Point(24, 153);
			this.stPELocality.Name = "stPELocality";
			this.stPELocality.Size = new System.Drawing.Size(172, 21);
			this.stPELocality.TabIndex = 21;
			this.stPELocality.Text = "Locality:";
			this.stPELocality.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbPOutLocality
			// 
			this.cbPOutLocality.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbPOutLocality.FormattingEnabled = true;
			this.cbPOutLocality.Location = new System.Drawing.Point(202, 156);
			this.cbPOutLocality.Name = "cbPOutLocality";
			this.cbPOutLocality.Size = new System.Drawing.Size(124, 21);
			this.cbPOutLocality.TabIndex = 7;
			// 
			// cbPOutAdministrativeArea
			// 
			this.cbPOutAdministrativeArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbPOutAdministrativeArea.FormattingEnabled = true;
			this.cbPOutAdministrativeArea.Location = new System.Drawing.Point(202, 177);
			this.cbPOutAdministrativeArea.Name = "cbPOutAdministrativeArea";
			this.cbPOutAdministrativeArea.Size = new System.Drawing.Size(124, 21);
			this.cbPOutAdministrativeArea.TabIndex = 8;
			// 
			// stPEAdministrativeArea
			// 
			this.stPEAdministrativeArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stPEAdministrativeArea.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stPEAdministrativeArea.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stPEAdministrativeArea.Location = new System.Drawing.Point(24, 174);
			this.stPEAdministrativeArea.Name = "stPEAdministrativeArea";
			this.stPEAdministrativeArea.Size = new System.Drawing.Size(172, 21);
			this.stPEAdministrativeArea.TabIndex = 22;
			this.stPEAdministrativeArea.Text = "Administrative Area:";
			this.stPEAdministrativeArea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbPOutPhoneNumber
			// 
			this.cbPOutPhoneNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbPOutPhoneNumber.FormattingEnabled = true;
			this.cbPOutPhoneNumber.Location = new System.Drawing.Point(202, 9);
			this.cbPOutPhoneNumber.Name = "cbPOutPhoneNumber";
			this.cbPOutPhoneNumber.Size = new System.Drawing.Size(124, 21);
			this.cbPOutPhoneNumber.TabIndex = 0;
			// 
			// cbPOutCountryName
			// 
			this.cbPOutCountryName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbPOutCountryName.FormattingEnabled = true;
			this.cbPOutCountryName.Location = new System.Drawing.Point(202, 51);
			this.cbPOutCountryName.Name = "cbPOutCountryName";
			this.cbPOutCountryName.Size = new System.Drawing.Size(124, 21);
			this.cbPOutCountryName.TabIndex = 2;
			// 
			// stPEOutPhone
			// 
			this.stPEOutPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stPEOutPhone.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stPEOutPhone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stPEOutPhone.Location = new System.Drawing.Point(24, 8);
			this.stPEOutPhone.Name = "stPEOutPhone";
			this.stPEOutPhone.Size = new System.Drawing.Size(172, 21);
			this.stPEOutPhone.TabIndex = 14;
			this.stPEOutPhone.Text = "Phone Number:";
			this.stPEOutPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// stCountry
			// 
			this.stCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stCountry.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stCountry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stCountry.Location = new System.Drawing.Point(24, 49);
			this.stCountry.Name = "stCountry";
			this.stCountry.Size = new System.Drawing.Size(172, 21);
			this.stCountry.TabIndex = 16;
			this.stCountry.Text = "Country Name:";
			this.stCountry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbPOutLanguage
			// 
			this.cbPOutLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbPOutLanguage.FormattingEnabled = true;
			this.cbPOutLanguage.Location = new System.Drawing.Point(202, 198);
			this.cbPOutLanguage.Name = "cbPOutLanguage";
			this.cbPOutLanguage.Size = new System.Drawing.Size(124, 21);
			this.cbPOutLanguage.TabIndex = 9;
			// 
			// stPELanguage
			// 
			this.stPELanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stPELanguage.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stPELanguage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stPELanguage.Location = new System.Drawing.Point(24, 195);
			this.stPELanguage.Name = "stPELanguage";
			this.stPELanguage.Size = new System.Drawing.Size(172, 21);
			this.stPELanguage.TabIndex = 23;
			this.stPELanguage.Text = "Language:";
			this.stPELanguage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbPOutPhoneInternationalPrefix
			// 
			this.cbPOutPhoneInternationalPrefix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbPOutPhoneInternationalPrefix.FormattingEnabled = true;
			this.cbPOutPhoneInternationalPrefix.Location = new System.Drawing.Point(202, 93);
			this.cbPOutPhoneInternationalPrefix.Name = "cbPOutPhoneInternationalPrefix";
			this.cbPOutPhoneInternationalPrefix.Size = new System.Drawing.Size(124, 21);
			this.cbPOutPhoneInternationalPrefix.TabIndex = 4;
			// 
			// cbPOutUTC
			// 
			this.cbPOutUTC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbPOutUTC.FormattingEnabled = true;
			this.cbPOutUTC.Location = new System.Drawing.Point(202, 219);
			this.cbPOutUTC.Name = "cbPOutUTC";
			this.cbPOutUTC.Size = new System.Drawing.Size(124, 21);
			this.cbPOutUTC.TabIndex = 10;
			// 
			// stPEInternationalPrefix
			// 
			this.stPEInternationalPrefix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stPEInternationalPrefix.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stPEInternationalPrefix.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stPEInternationalPrefix.Location = new System.Drawing.Point(24, 90);
			this.stPEInternationalPrefix.Name = "stPEInternationalPrefix";
			this.stPEInternationalPrefix.Size = new System.Drawing.Size(172, 21);
			this.stPEInternationalPrefix.TabIndex = 18;
			this.stPEInternationalPrefix.Text = "International Prefix:";
			this.stPEInternationalPrefix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// stPEUTC
			// 
			this.stPEUTC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stPEUTC.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stPEUTC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stPEUTC.Location = new System.Drawing.Point(24, 216);
			this.stPEUTC.Name = "stPEUTC";
			this.stPEUTC.Size = new System.Drawing.Size(172, 21);
			this.stPEUTC.TabIndex = 24;
			this.stPEUTC.Text = "UTC:";
			this.stPEUTC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbPOutPhoneNationPrefix
			// 
			this.cbPOutPhoneNationPrefix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbPOutPhoneNationPrefix.FormattingEnabled = true;
			this.cbPOutPhoneNationPrefix.Location = new System.Drawing.Point(202, 114);
			this.cbPOutPhoneNationPrefix.Name = "cbPOutPhoneNationPrefix";
			this.cbPOutPhoneNationPrefix.Size = new System.Drawing.Size(124, 21);
			this.cbPOutPhoneNationPrefix.TabIndex = 5;
			// 
			// stPENationalDestinationCode
			// 
			this.stPENationalDestinationCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stPENationalDestinationCode.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stPENationalDestinationCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stPENationalDestinationCode.Location = new System.Drawing.Point(24, 132);
			this.stPENationalDestinationCode.Name = "stPENationalDestinationCode";
			this.stPENationalDestinationCode.Size = new System.Drawing.Size(172, 21);
			this.stPENationalDestinationCode.TabIndex = 20;
			this.stPENationalDestinationCode.Text = "National Destination Code:";
			this.stPENationalDestinationCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// stPENationalSuffix
			// 
			this.stPENationalSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stPENationalSuffix.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stPENationalSuffix.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stPENationalSuffix.Location = new System.Drawing.Point(24, 111);
			this.stPENationalSuffix.Name = "stPENationalSuffix";
			this.stPENationalSuffix.Size = new System.Drawing.Size(172, 21);
			this.stPENationalSuffix.TabIndex = 19;
			this.stPENationalSuffix.Text = "National Prefix:";
			this.stPENationalSuffix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// stPEDST
			// 
			this.stPEDST.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stPEDST.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stPEDST.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stPEDST.Location = new System.Drawing.Point(24, 237);
			this.stPEDST.Name = "stPEDST";
			this.stPEDST.Size = new System.Drawing.Size(172, 21);
			this.stPEDST.TabIndex = 25;
			this.stPEDST.Text = "DST:";
			this.stPEDST.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbPOutPhoneNationalDestinationCode
			// 
			this.cbPOutPhoneNationalDestinationCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbPOutPhoneNationalDestinationCode.FormattingEnabled = true;
			this.cbPOutPhoneNationalDestinationCode.Location = new System.Drawing.Point(202, 135);
			this.cbPOutPhoneNationalDestinationCode.Name = "cbPOutPhoneNationalDestinationCode";
			this.cbPOutPhoneNationalDestinationCode.Size = new System.Drawing.Size(124, 21);
			this.cbPOutPhoneNationalDestinationCode.TabIndex = 6;
			// 
			// cbPOutDST
			// 
			this.cbPOutDST.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbPOutDST.FormattingEnabled = true;
			this.cbPOutDST.Location = new System.Drawing.Point(202, 240);
			this.cbPOutDST.Name = "cbPOutDST";
			this.cbPOutDST.Size = new System.Drawing.Size(124, 21);
			this.cbPOutDST.TabIndex = 11;
			// 
			// stPhoneDesc
			// 
			this.stPhoneDesc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stPhoneDesc.Location = new System.Drawing.Point(9, 0);
			this.stPhoneDesc.Name = "stPhoneDesc";
			this.stPhoneDesc.Size = new System.Drawing.Size(620, 33);
			this.stPhoneDesc.TabIndex = 3;
			this.stPhoneDesc.Text = "Verify a phone number is valid and append geographic information for the wire cen" +
    "ter. Designate a line type (land line, cell, or VoIP) and phone type (business," +
    " residential, or home office).";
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
			this.gbPhoneInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			this.gbPhoneInput.ForeColor = System.Drawing.Color.Blue;
			this.gbPhoneInput.Location = new System.Drawing.Point(1, 31);
			this.gbPhoneInput.Name = "gbPhoneInput";
			this.gbPhoneInput.Size = new System.Drawing.Size(301, 227);
			this.gbPhoneInput.TabIndex = 4;
			this.gbPhoneInput.TabStop = false;
			this.gbPhoneInput.Text = "Input Columns";
			// 
			// stPInCountryOfOrigin
			// 
			this.stPInCountryOfOrigin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.stPInCountryOfOrigin.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stPInCountryOfOrigin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stPInCountryOfOrigin.Location = new System.Drawing.Point(11, 122);
			this.stPInCountryOfOrigin.Name = "stPInCountryOfOrigin";
			this.stPInCountryOfOrigin.Size = new System.Drawing.Size(274, 31);
			this.stPInCountryOfOrigin.TabIndex = 7;
			this.stPInCountryOfOrigin.Text = "Select the Country from which dialing is done:";
			this.stPInCountryOfOrigin.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// cbPInCountryOfOrigin
			// 
			this.cbPInCountryOfOrigin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPInCountryOfOrigin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbPInCountryOfOrigin.FormattingEnabled = true;
			this.cbPInCountryOfOrigin.Location = new System.Drawing.Point(129, 158);
			this.cbPInCountryOfOrigin.Name = "cbPInCountryOfOrigin";
			this.cbPInCountryOfOrigin.Size = new System.Drawing.Size(156, 21);
			this.cbPInCountryOfOrigin.TabIndex = 3;
			// 
			// cbPInPhoneCountry
			// 
			this.cbPInPhoneCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPInPhoneCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbPInPhoneCountry.FormattingEnabled = true;
			this.cbPInPhoneCountry.Location = new System.Drawing.Point(129, 102);
			this.cbPInPhoneCountry.Name = "cbPInPhoneCountry";
			this.cbPInPhoneCountry.Size = new System.Drawing.Size(156, 21);
			this.cbPInPhoneCountry.TabIndex = 2;
        }
        #endregion
    }
}
