namespace DorbeTec
{
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows;
    using System.Windows.Forms;
    using Microsoft.SqlServer.Dts.Runtime;
    using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
    using RuntimeWrapper = Microsoft.SqlServer.Dts.Runtime.Wrapper;
    using System.Runtime.Serialization.Formatters.Binary;

    using QuadeVik;
    using Microsoft.SqlServer.Dts.Design;



    public partial class GlobalPersonatorForm : QuadeVik.MDSSISForm
    {
        private void InitializeComponentPart3()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalPersonatorForm));
            // 
            // stPhoneDefaultCounrty
            // 
            this.stPhoneDefaultCounrty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stPhoneDefaultCounrty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPhoneDefaultCounrty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stPhoneDefaultCounrty.Location = new System.Drawing.Point(11, 73);
            this.stPhoneDefaultCounrty.Name = "stPhoneDefaultCounrty";
            this.stPhoneDefaultCounrty.Size = new System.Drawing.Size(274, 26);
            this.stPhoneDefaultCounrty.TabIndex = 6;
            this.stPhoneDefaultCounrty.Text = "If the above Country field is  empty, use country:";
            this.stPhoneDefaultCounrty.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // stPEInCountry
            // 
            this.stPEInCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stPEInCountry.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPEInCountry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stPEInCountry.Location = new System.Drawing.Point(8, 45);
            this.stPEInCountry.Name = "stPEInCountry";
            this.stPEInCountry.Size = new System.Drawing.Size(115, 21);
            this.stPEInCountry.TabIndex = 5;
            this.stPEInCountry.Text = "Country:";
            this.stPEInCountry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPInCountry
            // 
            this.cbPInCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPInCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbPInCountry.FormattingEnabled = true;
            this.cbPInCountry.Location = new System.Drawing.Point(129, 48);
            this.cbPInCountry.Name = "cbPInCountry";
            this.cbPInCountry.Size = new System.Drawing.Size(156, 21);
            this.cbPInCountry.DropDownClosed += new System.EventHandler(this.cbPInCountry_DropDownClosed);
            this.cbPInCountry.TabIndex = 1;
            // 
            // stPEInPhone
            // 
            this.stPEInPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stPEInPhone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stPEInPhone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stPEInPhone.Location = new System.Drawing.Point(8, 17);
            this.stPEInPhone.Name = "stPEInPhone";
            this.stPEInPhone.Size = new System.Drawing.Size(115, 21);
            this.stPEInPhone.TabIndex = 4;
            this.stPEInPhone.Text = "Phone Number:";
            this.stPEInPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPInPhoneNumber
            // 
            this.cbPInPhoneNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPInPhoneNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbPInPhoneNumber.FormattingEnabled = true;
            this.cbPInPhoneNumber.Location = new System.Drawing.Point(129, 17);
            this.cbPInPhoneNumber.Name = "cbPInPhoneNumber";
            this.cbPInPhoneNumber.Size = new System.Drawing.Size(156, 21);
            this.cbPInPhoneNumber.TabIndex = 0;
            this.cbPInPhoneNumber.DropDownClosed += new System.EventHandler(this.cbPInPhoneNumber_DropDownClosed);
            // 
            // tpEmail
            // 
            this.tpEmail.Controls.Add(this.gbAdvancedEmail);
            this.tpEmail.Controls.Add(this.gbEmailInput);
            this.tpEmail.Controls.Add(this.gbEmailOutput);
            this.tpEmail.Controls.Add(this.stOpOptions);
            this.tpEmail.Controls.Add(this.gbEmailOptions);
            this.tpEmail.Location = new System.Drawing.Point(4, 22);
            this.tpEmail.Name = "tpEmail";
            this.tpEmail.Size = new System.Drawing.Size(646, 507);
            this.tpEmail.TabIndex = 8;
            this.tpEmail.Text = "Email";
            this.tpEmail.UseVisualStyleBackColor = true;
            // 
            // gbAdvancedEmail
            // 
            this.gbAdvancedEmail.BackColor = System.Drawing.Color.Transparent;
            this.gbAdvancedEmail.Controls.Add(this.bnEOptDomainCorrection);
            this.gbAdvancedEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbAdvancedEmail.ForeColor = System.Drawing.Color.Blue;
            this.gbAdvancedEmail.Location = new System.Drawing.Point(27, 421);
            this.gbAdvancedEmail.Name = "gbAdvancedEmail";
            this.gbAdvancedEmail.Size = new System.Drawing.Size(588, 62);
            this.gbAdvancedEmail.TabIndex = 48;
            this.gbAdvancedEmail.TabStop = false;
            this.gbAdvancedEmail.Text = "Advanced Email Options";
            // 
            // bnEOptDomainCorrection
            // 
            this.bnEOptDomainCorrection.AutoSize = true;
            this.bnEOptDomainCorrection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.bnEOptDomainCorrection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnEOptDomainCorrection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bnEOptDomainCorrection.Location = new System.Drawing.Point(10, 28);
            this.bnEOptDomainCorrection.Name = "bnEOptDomainCorrection";
            this.bnEOptDomainCorrection.Size = new System.Drawing.Size(211, 17);
            this.bnEOptDomainCorrection.TabIndex = 4;
            this.bnEOptDomainCorrection.Text = "Un-check to turn off Domain Correction";
            this.bnEOptDomainCorrection.UseVisualStyleBackColor = true;
            // 
            // gbEmailInput
            // 
            this.gbEmailInput.BackColor = System.Drawing.Color.Transparent;
            this.gbEmailInput.Controls.Add(this.cbEInEmail);
            this.gbEmailInput.Controls.Add(this.stEInEmail);
            this.gbEmailInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbEmailInput.ForeColor = System.Drawing.Color.Blue;
            this.gbEmailInput.Location = new System.Drawing.Point(24, 53);
            this.gbEmailInput.Name = "gbEmailInput";
            this.gbEmailInput.Size = new System.Drawing.Size(591, 68);
            this.gbEmailInput.TabIndex = 44;
            this.gbEmailInput.TabStop = false;
            this.gbEmailInput.Text = "Input Columns";
            // 
            // cbEInEmail
            // 
            this.cbEInEmail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEInEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbEInEmail.FormattingEnabled = true;
            this.cbEInEmail.Location = new System.Drawing.Point(212, 11);
            this.cbEInEmail.Name = "cbEInEmail";
            this.cbEInEmail.Size = new System.Drawing.Size(164, 21);
            this.cbEInEmail.TabIndex = 0;
            this.cbEInEmail.SelectedIndexChanged += new System.EventHandler(this.cbEInEmail_SelectedIndexChanged);
            // 
            // stEInEmail
            // 
            this.stEInEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stEInEmail.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stEInEmail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stEInEmail.Location = new System.Drawing.Point(50, 24);
            this.stEInEmail.Name = "stEInEmail";
            this.stEInEmail.Size = new System.Drawing.Size(156, 21);
            this.stEInEmail.TabIndex = 1;
            this.stEInEmail.Text = "Email Address:";
            this.stEInEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbEmailOutput
            // 
            this.gbEmailOutput.BackColor = System.Drawing.Color.Transparent;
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
            this.gbEmailOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbEmailOutput.ForeColor = System.Drawing.Color.Blue;
            this.gbEmailOutput.Location = new System.Drawing.Point(24, 132);
            this.gbEmailOutput.Name = "gbEmailOutput";
            this.gbEmailOutput.Size = new System.Drawing.Size(591, 187);
            this.gbEmailOutput.TabIndex = 47;
            this.gbEmailOutput.TabStop = false;
            this.gbEmailOutput.Text = "Output Columns";
            // 
            // cbEOutDateChecked
            // 
            this.cbEOutDateChecked.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbEOutDateChecked.FormattingEnabled = true;
            this.cbEOutDateChecked.Location = new System.Drawing.Point(212, 154);
            this.cbEOutDateChecked.Name = "cbEOutDateChecked";
            this.cbEOutDateChecked.Size = new System.Drawing.Size(164, 21);
            this.cbEOutDateChecked.TabIndex = 10;
            // 
            // stDateChecked
            // 
            this.stDateChecked.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stDateChecked.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stDateChecked.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stDateChecked.Location = new System.Drawing.Point(19, 156);
            this.stDateChecked.Name = "stDateChecked";
            this.stDateChecked.Size = new System.Drawing.Size(189, 20);
            this.stDateChecked.TabIndex = 11;
            this.stDateChecked.Text = "DateChecked:";
            this.stDateChecked.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stEOutMailBox
            // 
            this.stEOutMailBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stEOutMailBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stEOutMailBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stEOutMailBox.Location = new System.Drawing.Point(17, 47);
            this.stEOutMailBox.Name = "stEOutMailBox";
            this.stEOutMailBox.Size = new System.Drawing.Size(189, 20);
            this.stEOutMailBox.TabIndex = 6;
            this.stEOutMailBox.Text = "Mail Box Name:";
            this.stEOutMailBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stEOutEmail
            // 
            this.stEOutEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stEOutEmail.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stEOutEmail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stEOutEmail.Location = new System.Drawing.Point(17, 19);
            this.stEOutEmail.Name = "stEOutEmail";
            this.stEOutEmail.Size = new System.Drawing.Size(189, 20);
            this.stEOutEmail.TabIndex = 5;
            this.stEOutEmail.Text = "Email Address:";
            this.stEOutEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbEOutTopLevelDomainName
            // 
            this.cbEOutTopLevelDomainName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbEOutTopLevelDomainName.FormattingEnabled = true;
            this.cbEOutTopLevelDomainName.Location = new System.Drawing.Point(212, 127);
            this.cbEOutTopLevelDomainName.Name = "cbEOutTopLevelDomainName";
            this.cbEOutTopLevelDomainName.Size = new System.Drawing.Size(164, 21);
            this.cbEOutTopLevelDomainName.TabIndex = 4;
            // 
            // cbEOutEmailAddress
            // 
            this.cbEOutEmailAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbEOutEmailAddress.FormattingEnabled = true;
            this.cbEOutEmailAddress.Location = new System.Drawing.Point(212, 18);
            this.cbEOutEmailAddress.Name = "cbEOutEmailAddress";
            this.cbEOutEmailAddress.Size = new System.Drawing.Size(164, 21);
            this.cbEOutEmailAddress.TabIndex = 0;
            // 
            // cbEOutMailboxName
            // 
            this.cbEOutMailboxName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbEOutMailboxName.FormattingEnabled = true;
            this.cbEOutMailboxName.Location = new System.Drawing.Point(212, 46);
            this.cbEOutMailboxName.Name = "cbEOutMailboxName";
            this.cbEOutMailboxName.Size = new System.Drawing.Size(164, 21);
            this.cbEOutMailboxName.TabIndex = 1;
            // 
            // stEOutTopLevelDomainDesc
            // 
            this.stEOutTopLevelDomainDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stEOutTopLevelDomainDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stEOutTopLevelDomainDesc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stEOutTopLevelDomainDesc.Location = new System.Drawing.Point(17, 129);
            this.stEOutTopLevelDomainDesc.Name = "stEOutTopLevelDomainDesc";
            this.stEOutTopLevelDomainDesc.Size = new System.Drawing.Size(189, 20);
            this.stEOutTopLevelDomainDesc.TabIndex = 9;
            this.stEOutTopLevelDomainDesc.Text = "Top Level Domain Description:";
            this.stEOutTopLevelDomainDesc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stEOutDomain
            // 
            this.stEOutDomain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stEOutDomain.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stEOutDomain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stEOutDomain.Location = new System.Drawing.Point(17, 73);
            this.stEOutDomain.Name = "stEOutDomain";
            this.stEOutDomain.Size = new System.Drawing.Size(189, 20);
            this.stEOutDomain.TabIndex = 7;
            this.stEOutDomain.Text = "Domain Name:";
            this.stEOutDomain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stEOutTopLevelDomain
            // 
            this.stEOutTopLevelDomain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stEOutTopLevelDomain.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stEOutTopLevelDomain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stEOutTopLevelDomain.Location = new System.Drawing.Point(17, 100);
            this.stEOutTopLevelDomain.Name = "stEOutTopLevelDomain";
            this.stEOutTopLevelDomain.Size = new System.Drawing.Size(189, 20);
            this.stEOutTopLevelDomain.TabIndex = 8;
            this.stEOutTopLevelDomain.Text = "Top Level Domain:";
            this.stEOutTopLevelDomain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbEOutTopLevelDomain
            // 
            this.cbEOutTopLevelDomain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbEOutTopLevelDomain.FormattingEnabled = true;
            this.cbEOutTopLevelDomain.Location = new System.Drawing.Point(212, 100);
            this.cbEOutTopLevelDomain.Name = "cbEOutTopLevelDomain";
            this.cbEOutTopLevelDomain.Size = new System.Drawing.Size(164, 21);
            this.cbEOutTopLevelDomain.TabIndex = 3;
            // 
            // cbEOutDomainName
            // 
            this.cbEOutDomainName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbEOutDomainName.FormattingEnabled = true;
            this.cbEOutDomainName.Location = new System.Drawing.Point(212, 73);
            this.cbEOutDomainName.Name = "cbEOutDomainName";
            this.cbEOutDomainName.Size = new System.Drawing.Size(164, 21);
            this.cbEOutDomainName.TabIndex = 2;
            // 
            // stOpOptions
            // 
            this.stOpOptions.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stOpOptions.Location = new System.Drawing.Point(22, 13);
            this.stOpOptions.Name = "stOpOptions";
            this.stOpOptions.Size = new System.Drawing.Size(591, 38);
            this.stOpOptions.TabIndex = 45;
            this.stOpOptions.Text = "Verify the domain of an email address as well as correct syntax, typos and update" +
    " older domain names.\r\nFilter by bad mailbox names (noreply, spam…) and FCC restr" +
    "icted mobile email domains.";
            // 
            // gbEmailOptions
            // 
            this.gbEmailOptions.BackColor = System.Drawing.Color.Transparent;
            this.gbEmailOptions.Controls.Add(this.lbETimeToWait);
            this.gbEmailOptions.Controls.Add(this.nudEOptTimeToWait);
            this.gbEmailOptions.Controls.Add(this.rbEOptRealTime);
            this.gbEmailOptions.Controls.Add(this.rbEOptFast);
            this.gbEmailOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbEmailOptions.ForeColor = System.Drawing.Color.Blue;
            this.gbEmailOptions.Location = new System.Drawing.Point(25, 328);
            this.gbEmailOptions.Name = "gbEmailOptions";
            this.gbEmailOptions.Size = new System.Drawing.Size(588, 93);
            this.gbEmailOptions.TabIndex = 46;
            this.gbEmailOptions.TabStop = false;
            this.gbEmailOptions.Text = "Mailbox Verification Options";
            // 
            // lbETimeToWait
            // 
            this.lbETimeToWait.BackColor = System.Drawing.Color.Transparent;
            this.lbETimeToWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.lbETimeToWait.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbETimeToWait.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbETimeToWait.Location = new System.Drawing.Point(96, 63);
            this.lbETimeToWait.Name = "lbETimeToWait";
            this.lbETimeToWait.Size = new System.Drawing.Size(94, 20);
            this.lbETimeToWait.TabIndex = 50;
            this.lbETimeToWait.Text = "Time To Wait:";
            this.lbETimeToWait.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudEOptTimeToWait
            // 
            this.nudEOptTimeToWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.nudEOptTimeToWait.Location = new System.Drawing.Point(206, 63);
            this.nudEOptTimeToWait.Maximum = new decimal(new int[] {
            45,
            0,
            0,
            0});
            this.nudEOptTimeToWait.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudEOptTimeToWait.Name = "nudEOptTimeToWait";
            this.nudEOptTimeToWait.Size = new System.Drawing.Size(62, 20);
            this.nudEOptTimeToWait.TabIndex = 51;
            this.nudEOptTimeToWait.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // rbEOptRealTime
            // 
            this.rbEOptRealTime.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbEOptRealTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.rbEOptRealTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbEOptRealTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbEOptRealTime.Location = new System.Drawing.Point(288, 26);
            this.rbEOptRealTime.Name = "rbEOptRealTime";
            this.rbEOptRealTime.Size = new System.Drawing.Size(294, 41);
            this.rbEOptRealTime.TabIndex = 3;
            this.rbEOptRealTime.Text = "Premium Mode:\r\nPerform real time, live validation of email addresses.";
            this.rbEOptRealTime.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbEOptRealTime.UseVisualStyleBackColor = true;
            // 
            // rbEOptFast
            // 
            this.rbEOptFast.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbEOptFast.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.rbEOptFast.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbEOptFast.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbEOptFast.Location = new System.Drawing.Point(16, 26);
            this.rbEOptFast.Name = "rbEOptFast";
            this.rbEOptFast.Size = new System.Drawing.Size(252, 41);
            this.rbEOptFast.TabIndex = 1;
            this.rbEOptFast.Text = "Express Mode:\r\nQuickly validates against database of known email addresses.";
            this.rbEOptFast.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbEOptFast.UseVisualStyleBackColor = true;
            // 
            // tpPassThrough
            // 
            this.tpPassThrough.Controls.Add(this.ptHeaderCheckbox);
            this.tpPassThrough.Controls.Add(this.stPTPassThrough);
            this.tpPassThrough.Controls.Add(this.dgPTPassThrough);
            this.tpPassThrough.Location = new System.Drawing.Point(4, 22);
            this.tpPassThrough.Name = "tpPassThrough";
            this.tpPassThrough.Padding = new System.Windows.Forms.Padding(3);
            this.tpPassThrough.Size = new System.Drawing.Size(646, 507);
            this.tpPassThrough.TabIndex = 1;
            this.tpPassThrough.Text = "Pass-Through Columns";
            this.tpPassThrough.UseVisualStyleBackColor = true;
            // 
            // ptHeaderCheckbox
            // 
            this.ptHeaderCheckbox.AutoSize = true;
            this.ptHeaderCheckbox.BackColor = System.Drawing.SystemColors.Control;
            this.ptHeaderCheckbox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ptHeaderCheckbox.Location = new System.Drawing.Point(19, 63);
            this.ptHeaderCheckbox.Name = "ptHeaderCheckbox";
            this.ptHeaderCheckbox.Size = new System.Drawing.Size(15, 14);
            this.ptHeaderCheckbox.TabIndex = 2;
            this.ptHeaderCheckbox.TabStop = false;
            this.ptHeaderCheckbox.UseVisualStyleBackColor = false;
            this.ptHeaderCheckbox.Click += new System.EventHandler(this.ptHeaderCheckbox_Click);
            // 
            // stPTPassThrough
            // 
            this.stPTPassThrough.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stPTPassThrough.Location = new System.Drawing.Point(6, 12);
            this.stPTPassThrough.Name = "stPTPassThrough";
            this.stPTPassThrough.Size = new System.Drawing.Size(609, 39);
            this.stPTPassThrough.TabIndex = 0;
            this.stPTPassThrough.Text = "In addition to the Output columns specified in previous tabs, select desired colu" +
    "mns to pass through to the output table(s) unprocessed.";
            // 
            // dgPTPassThrough
            // 
            this.dgPTPassThrough.AllowUserToAddRows = false;
            this.dgPTPassThrough.AllowUserToDeleteRows = false;
            this.dgPTPassThrough.AllowUserToResizeRows = false;
            this.dgPTPassThrough.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgPTPassThrough.BackgroundColor = System.Drawing.Color.LightSlateGray;
            this.dgPTPassThrough.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPTPassThrough.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgPTPassThrough.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcCheckboxColumn,
            this.dcColumnName,
            this.dcCurrentUsage,
            this.dcDataType,
            this.dcLength,
            this.dcPrecision,
            this.dcScale});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPTPassThrough.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgPTPassThrough.Location = new System.Drawing.Point(9, 54);
            this.dgPTPassThrough.MultiSelect = false;
            this.dgPTPassThrough.Name = "dgPTPassThrough";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPTPassThrough.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgPTPassThrough.RowHeadersVisible = false;
            this.dgPTPassThrough.Size = new System.Drawing.Size(606, 332);
            this.dgPTPassThrough.TabIndex = 9;
            // 
            // dcCheckboxColumn
            // 
            this.dcCheckboxColumn.HeaderText = "";
            this.dcCheckboxColumn.Name = "dcCheckboxColumn";
            this.dcCheckboxColumn.Width = 30;
            // 
            // dcColumnName
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.NullValue = false;
            this.dcColumnName.DefaultCellStyle = dataGridViewCellStyle4;
            this.dcColumnName.HeaderText = "Field Name";
            this.dcColumnName.Name = "dcColumnName";
            this.dcColumnName.ReadOnly = true;
            this.dcColumnName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dcColumnName.Width = 135;
            // 
            // dcCurrentUsage
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dcCurrentUsage.DefaultCellStyle = dataGridViewCellStyle5;
            this.dcCurrentUsage.HeaderText = "Current Usage";
            this.dcCurrentUsage.Name = "dcCurrentUsage";
            this.dcCurrentUsage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dcCurrentUsage.Width = 135;
            // 
            // dcDataType
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dcDataType.DefaultCellStyle = dataGridViewCellStyle6;
            this.dcDataType.HeaderText = "Data Type";
            this.dcDataType.Name = "dcDataType";
            this.dcDataType.ReadOnly = true;
            this.dcDataType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dcDataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dcDataType.Width = 102;
            // 
            // dcLength
            // 
            this.dcLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dcLength.HeaderText = "Length";
            this.dcLength.Name = "dcLength";
            this.dcLength.ReadOnly = true;
            this.dcLength.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dcLength.Width = 65;
            // 
            // dcPrecision
            // 
            this.dcPrecision.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dcPrecision.HeaderText = "Precision";
            this.dcPrecision.Name = "dcPrecision";
            this.dcPrecision.ReadOnly = true;
            this.dcPrecision.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dcPrecision.Width = 75;
            // 
            // dcScale
            // 
            this.dcScale.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dcScale.HeaderText = "Scale";
            this.dcScale.Name = "dcScale";
            this.dcScale.ReadOnly = true;
            this.dcScale.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dcScale.Width = 59;
            // 
            // tpOutputFilter
            // 
            this.tpOutputFilter.Controls.Add(this.gbOutputFilter);
            this.tpOutputFilter.Controls.Add(this.gbOFResultCode);
            this.tpOutputFilter.Location = new System.Drawing.Point(4, 22);
            this.tpOutputFilter.Name = "tpOutputFilter";
            this.tpOutputFilter.Size = new System.Drawing.Size(646, 507);
            this.tpOutputFilter.TabIndex = 4;
            this.tpOutputFilter.Text = "Output Filter";
            this.tpOutputFilter.UseVisualStyleBackColor = true;
            // 
            // gbOutputFilter
            // 
            this.gbOutputFilter.Controls.Add(this.stOFFilter4);
            this.gbOutputFilter.Controls.Add(this.edOFName4);
            this.gbOutputFilter.Controls.Add(this.cbOFPreBuilt4);
            this.gbOutputFilter.Controls.Add(this.edOFCustom4);
            this.gbOutputFilter.Controls.Add(this.bnOFCustom4);
            this.gbOutputFilter.Controls.Add(this.stOFFilter3);
            this.gbOutputFilter.Controls.Add(this.edOFName3);
            this.gbOutputFilter.Controls.Add(this.cbOFPreBuilt3);
            this.gbOutputFilter.Controls.Add(this.edOFCustom3);
            this.gbOutputFilter.Controls.Add(this.bnOFCustom3);
            this.gbOutputFilter.Controls.Add(this.stOFFilter2);
            this.gbOutputFilter.Controls.Add(this.edOFName2);
            this.gbOutputFilter.Controls.Add(this.cbOFPreBuilt2);
            this.gbOutputFilter.Controls.Add(this.edOFCustom2);
            this.gbOutputFilter.Controls.Add(this.bnOFCustom2);
            this.gbOutputFilter.Controls.Add(this.stOFCustom);
            this.gbOutputFilter.Controls.Add(this.stOFPreBuilt);
            this.gbOutputFilter.Controls.Add(this.stOFName);
            this.gbOutputFilter.Controls.Add(this.stOFFilter1);
            this.gbOutputFilter.Controls.Add(this.edOFName1);
            this.gbOutputFilter.Controls.Add(this.stOFCustomDesc);
            this.gbOutputFilter.Controls.Add(this.bnOFCustom1);
            this.gbOutputFilter.Controls.Add(this.edOFCustom1);
            this.gbOutputFilter.Controls.Add(this.cbOFPreBuilt1);
            this.gbOutputFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbOutputFilter.ForeColor = System.Drawing.Color.Blue;
            this.gbOutputFilter.Location = new System.Drawing.Point(3, 113);
            this.gbOutputFilter.Name = "gbOutputFilter";
            this.gbOutputFilter.Size = new System.Drawing.Size(620, 259);
            this.gbOutputFilter.TabIndex = 11;
            this.gbOutputFilter.TabStop = false;
            this.gbOutputFilter.Text = "Output Filter";
            // 
            // stOFFilter4
            // 
            this.stOFFilter4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stOFFilter4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFFilter4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stOFFilter4.Location = new System.Drawing.Point(10, 227);
            this.stOFFilter4.Name = "stOFFilter4";
            this.stOFFilter4.Size = new System.Drawing.Size(17, 21);
            this.stOFFilter4.TabIndex = 19;
            this.stOFFilter4.Text = "4:";
            this.stOFFilter4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edOFName4
            // 
            this.edOFName4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.edOFName4.Location = new System.Drawing.Point(33, 227);
            this.edOFName4.Name = "edOFName4";
            this.edOFName4.Size = new System.Drawing.Size(136, 20);
            this.edOFName4.TabIndex = 24;
            // 
            // cbOFPreBuilt4
            // 
            this.cbOFPreBuilt4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOFPreBuilt4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbOFPreBuilt4.FormattingEnabled = true;
            this.cbOFPreBuilt4.Location = new System.Drawing.Point(175, 226);
            this.cbOFPreBuilt4.Name = "cbOFPreBuilt4";
            this.cbOFPreBuilt4.ContextMenuStrip = this.msOFPreBuilt;
            this.cbOFPreBuilt4.Size = new System.Drawing.Size(185, 21);
            this.cbOFPreBuilt4.TabIndex = 25;
            this.cbOFPreBuilt4.SelectedIndexChanged += new System.EventHandler(this.cbPreBuilt_SelectedIndexChanged);
            // 
            // edOFCustom4
            // 
            this.edOFCustom4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.edOFCustom4.Location = new System.Drawing.Point(366, 227);
            this.edOFCustom4.Name = "edOFCustom4";
            this.edOFCustom4.ContextMenuStrip = this.msOFCustom;
            this.edOFCustom4.Size = new System.Drawing.Size(219, 20);
            this.edOFCustom4.TabIndex = 26;
            // 
            // bnOFCustom4
            // 
            this.bnOFCustom4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.bnOFCustom4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bnOFCustom4.Location = new System.Drawing.Point(590, 225);
            this.bnOFCustom4.Name = "bnOFCustom4";
            this.bnOFCustom4.Size = new System.Drawing.Size(24, 20);
            this.bnOFCustom4.TabIndex = 27;
            this.bnOFCustom4.TabStop = false;
            this.bnOFCustom4.Text = "...";
            this.bnOFCustom4.UseVisualStyleBackColor = true;
            this.bnOFCustom4.Click += new System.EventHandler(this.bnOFCustom_Click);
            // 
            // stOFFilter3
            // 
            this.stOFFilter3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stOFFilter3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFFilter3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stOFFilter3.Location = new System.Drawing.Point(10, 201);
            this.stOFFilter3.Name = "stOFFilter3";
            this.stOFFilter3.Size = new System.Drawing.Size(17, 21);
            this.stOFFilter3.TabIndex = 14;
            this.stOFFilter3.Text = "3:";
            this.stOFFilter3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edOFName3
            // 
            this.edOFName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.edOFName3.Location = new System.Drawing.Point(33, 201);
            this.edOFName3.Name = "edOFName3";
            this.edOFName3.Size = new System.Drawing.Size(136, 20);
            this.edOFName3.TabIndex = 20;
            // 
            // cbOFPreBuilt3
            // 
            this.cbOFPreBuilt3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOFPreBuilt3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbOFPreBuilt3.FormattingEnabled = true;
            this.cbOFPreBuilt3.Location = new System.Drawing.Point(175, 200);
            this.cbOFPreBuilt3.Name = "cbOFPreBuilt3";
            this.cbOFPreBuilt3.ContextMenuStrip = this.msOFPreBuilt;
            this.cbOFPreBuilt3.Size = new System.Drawing.Size(185, 21);
            this.cbOFPreBuilt3.TabIndex = 21;
            this.cbOFPreBuilt3.SelectedIndexChanged += new System.EventHandler(this.cbPreBuilt_SelectedIndexChanged);
            // 
            // edOFCustom3
            // 
            this.edOFCustom3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.edOFCustom3.Location = new System.Drawing.Point(366, 201);
            this.edOFCustom3.Name = "edOFCustom3";
            this.edOFCustom3.ContextMenuStrip = this.msOFCustom;
            this.edOFCustom3.Size = new System.Drawing.Size(219, 20);
            this.edOFCustom3.TabIndex = 22;
            // 
            // bnOFCustom3
            // 
            this.bnOFCustom3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.bnOFCustom3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bnOFCustom3.Location = new System.Drawing.Point(590, 199);
            this.bnOFCustom3.Name = "bnOFCustom3";
            this.bnOFCustom3.Size = new System.Drawing.Size(24, 20);
            this.bnOFCustom3.TabIndex = 23;
            this.bnOFCustom3.TabStop = false;
            this.bnOFCustom3.Text = "...";
            this.bnOFCustom3.UseVisualStyleBackColor = true;
            this.bnOFCustom3.Click += new System.EventHandler(this.bnOFCustom_Click);
            // 
            // stOFFilter2
            // 
            this.stOFFilter2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stOFFilter2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFFilter2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stOFFilter2.Location = new System.Drawing.Point(10, 175);
            this.stOFFilter2.Name = "stOFFilter2";
            this.stOFFilter2.Size = new System.Drawing.Size(17, 21);
            this.stOFFilter2.TabIndex = 9;
            this.stOFFilter2.Text = "2:";
            this.stOFFilter2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edOFName2
            // 
            this.edOFName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.edOFName2.Location = new System.Drawing.Point(33, 175);
            this.edOFName2.Name = "edOFName2";
            this.edOFName2.Size = new System.Drawing.Size(136, 20);
            this.edOFName2.TabIndex = 16;
            // 
            // cbOFPreBuilt2
            // 
            this.cbOFPreBuilt2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOFPreBuilt2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbOFPreBuilt2.FormattingEnabled = true;
            this.cbOFPreBuilt2.Location = new System.Drawing.Point(175, 174);
            this.cbOFPreBuilt2.Name = "cbOFPreBuilt2";
            this.cbOFPreBuilt2.ContextMenuStrip = this.msOFPreBuilt;
            this.cbOFPreBuilt2.Size = new System.Drawing.Size(185, 21);
            this.cbOFPreBuilt2.TabIndex = 17;
            this.cbOFPreBuilt2.SelectedIndexChanged += new System.EventHandler(this.cbPreBuilt_SelectedIndexChanged);
            // 
            // edOFCustom2
            // 
            this.edOFCustom2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.edOFCustom2.Location = new System.Drawing.Point(366, 175);
            this.edOFCustom2.Name = "edOFCustom2";
            this.edOFCustom2.ContextMenuStrip = this.msOFCustom;
            this.edOFCustom2.Size = new System.Drawing.Size(219, 20);
            this.edOFCustom2.TabIndex = 18;
            // 
            // bnOFCustom2
            // 
            this.bnOFCustom2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.bnOFCustom2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bnOFCustom2.Location = new System.Drawing.Point(590, 173);
            this.bnOFCustom2.Name = "bnOFCustom2";
            this.bnOFCustom2.Size = new System.Drawing.Size(24, 20);
            this.bnOFCustom2.TabIndex = 19;
            this.bnOFCustom2.TabStop = false;
            this.bnOFCustom2.Text = "...";
            this.bnOFCustom2.UseVisualStyleBackColor = true;
            this.bnOFCustom2.Click += new System.EventHandler(this.bnOFCustom_Click);
            // 
            // stOFCustom
            // 
            this.stOFCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stOFCustom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFCustom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stOFCustom.Location = new System.Drawing.Point(366, 126);
            this.stOFCustom.Name = "stOFCustom";
            this.stOFCustom.Size = new System.Drawing.Size(248, 21);
            this.stOFCustom.TabIndex = 3;
            this.stOFCustom.Text = "Custom Filter Expression";
            this.stOFCustom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // stOFPreBuilt
            // 
            this.stOFPreBuilt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stOFPreBuilt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFPreBuilt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stOFPreBuilt.Location = new System.Drawing.Point(175, 126);
            this.stOFPreBuilt.Name = "stOFPreBuilt";
            this.stOFPreBuilt.Size = new System.Drawing.Size(185, 21);
            this.stOFPreBuilt.TabIndex = 2;
            this.stOFPreBuilt.Text = "Pre-Built Filter";
            this.stOFPreBuilt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // stOFName
            // 
            this.stOFName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stOFName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stOFName.Location = new System.Drawing.Point(30, 126);
            this.stOFName.Name = "stOFName";
            this.stOFName.Size = new System.Drawing.Size(139, 21);
            this.stOFName.TabIndex = 1;
            this.stOFName.Text = "Pin Name";
            this.stOFName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // stOFFilter1
            // 
            this.stOFFilter1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stOFFilter1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFFilter1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stOFFilter1.Location = new System.Drawing.Point(10, 150);
            this.stOFFilter1.Name = "stOFFilter1";
            this.stOFFilter1.Size = new System.Drawing.Size(17, 21);
            this.stOFFilter1.TabIndex = 4;
            this.stOFFilter1.Text = "1:";
            this.stOFFilter1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edOFName1
            // 
            this.edOFName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.edOFName1.Location = new System.Drawing.Point(33, 150);
            this.edOFName1.Name = "edOFName1";
            this.edOFName1.Size = new System.Drawing.Size(136, 20);
            this.edOFName1.TabIndex = 12;
            // 
            // stOFCustomDesc
            // 
            this.stOFCustomDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stOFCustomDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFCustomDesc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stOFCustomDesc.Location = new System.Drawing.Point(9, 16);
            this.stOFCustomDesc.Name = "stOFCustomDesc";
            this.stOFCustomDesc.Size = new System.Drawing.Size(605, 110);
            this.stOFCustomDesc.TabIndex = 0;
            this.stOFCustomDesc.Text = resources.GetString("stOFCustomDesc.Text");
            // 
            // bnOFCustom1
            // 
            this.bnOFCustom1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.bnOFCustom1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bnOFCustom1.Location = new System.Drawing.Point(590, 148);
            this.bnOFCustom1.Name = "bnOFCustom1";
            this.bnOFCustom1.Size = new System.Drawing.Size(24, 20);
            this.bnOFCustom1.TabIndex = 15;
            this.bnOFCustom1.TabStop = false;
            this.bnOFCustom1.Text = "...";
            this.bnOFCustom1.UseVisualStyleBackColor = true;
            this.bnOFCustom1.Click += new System.EventHandler(this.bnOFCustom_Click);
            // 
            // edOFCustom1
            // 
            this.edOFCustom1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.edOFCustom1.Location = new System.Drawing.Point(366, 149);
            this.edOFCustom1.Name = "edOFCustom1";
            this.edOFCustom1.ContextMenuStrip = this.msOFCustom;
            this.edOFCustom1.Size = new System.Drawing.Size(219, 20);
            this.edOFCustom1.TabIndex = 14;
            // 
            // cbOFPreBuilt1
            // 
            this.cbOFPreBuilt1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOFPreBuilt1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbOFPreBuilt1.FormattingEnabled = true;
            this.cbOFPreBuilt1.Location = new System.Drawing.Point(175, 149);
            this.cbOFPreBuilt1.Name = "cbOFPreBuilt1";
            this.cbOFPreBuilt1.ContextMenuStrip = this.msOFPreBuilt;
            this.cbOFPreBuilt1.Size = new System.Drawing.Size(185, 21);
            this.cbOFPreBuilt1.TabIndex = 13;
            this.cbOFPreBuilt1.SelectedIndexChanged += new System.EventHandler(this.cbPreBuilt_SelectedIndexChanged);
            // 
            // gbOFResultCode
            // 
            this.gbOFResultCode.Controls.Add(this.lkOFResultCode);
            this.gbOFResultCode.Controls.Add(this.cbOFResultCode);
            this.gbOFResultCode.Controls.Add(this.stOFResultCode);
            this.gbOFResultCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbOFResultCode.ForeColor = System.Drawing.Color.Blue;
            this.gbOFResultCode.Location = new System.Drawing.Point(0, 15);
            this.gbOFResultCode.Name = "gbOFResultCode";
            this.gbOFResultCode.Size = new System.Drawing.Size(620, 92);
            this.gbOFResultCode.TabIndex = 9;
            this.gbOFResultCode.TabStop = false;
            this.gbOFResultCode.Text = "Result Codes";
            // 
            // lkOFResultCode
            // 
            this.lkOFResultCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.lkOFResultCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lkOFResultCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lkOFResultCode.LinkArea = new System.Windows.Forms.LinkArea(109, 12);
            this.lkOFResultCode.Location = new System.Drawing.Point(12, 16);
            this.lkOFResultCode.Name = "lkOFResultCode";
            this.lkOFResultCode.Size = new System.Drawing.Size(602, 41);
            this.lkOFResultCode.TabIndex = 2;
            this.lkOFResultCode.TabStop = true;
            this.lkOFResultCode.Text = "Multiple codes indicating the status(s), error(s), and change(s) for each record " +
    "processed. Please reference Result Codes in the documentation for details on ind" +
    "ividual codes.";
            this.lkOFResultCode.UseCompatibleTextRendering = true;
            this.lkOFResultCode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkOFResultCode_LinkClicked);
            // 
            // cbOFResultCode
            // 
            this.cbOFResultCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cbOFResultCode.FormattingEnabled = true;
            this.cbOFResultCode.Location = new System.Drawing.Point(140, 60);
            this.cbOFResultCode.Name = "cbOFResultCode";
            this.cbOFResultCode.Size = new System.Drawing.Size(164, 21);
            this.cbOFResultCode.TabIndex = 10;
            // 
            // stOFResultCode
            // 
            this.stOFResultCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stOFResultCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stOFResultCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stOFResultCode.Location = new System.Drawing.Point(9, 61);
            this.stOFResultCode.Name = "stOFResultCode";
            this.stOFResultCode.Size = new System.Drawing.Size(125, 20);
            this.stOFResultCode.TabIndex = 1;
            this.stOFResultCode.Text = "Output Result Codes:";
            this.stOFResultCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmFile,
            this.mmOptions,
            this.mmHelp});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(1334, 24);
            this.msMain.TabIndex = 3;
            this.msMain.Text = "msMain";
            // 
            // mmFile
            // 
            this.mmFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdSaveCfg,
            this.cmdOpenCfg,
            this.mmRecentCfg,
            this.toolStripSeparator1,
            this.cmdSaveDSN,
            this.cmdOpenDSN,
            this.mmRecentDSN,
            this.toolStripSeparator2,
            this.cmdSaveAsDefault,
            this.toolStripSeparator3,
            this.mmAdvancedConfiguration});
            this.mmFile.Name = "mmFile";
            this.mmFile.Size = new System.Drawing.Size(37, 20);
            this.mmFile.Text = "&File";
            // 
            // cmdSaveCfg
            // 
            this.cmdSaveCfg.Name = "cmdSaveCfg";
            this.cmdSaveCfg.Size = new System.Drawing.Size(331, 22);
            this.cmdSaveCfg.Text = "Save as .cfg File...";
            this.cmdSaveCfg.Click += new System.EventHandler(this.cmdSaveCfg_Click);
            // 
            // cmdOpenCfg
            // 
            this.cmdOpenCfg.Name = "cmdOpenCfg";
            this.cmdOpenCfg.Size = new System.Drawing.Size(331, 22);
            this.cmdOpenCfg.Text = "Open .cfg File...";
            this.cmdOpenCfg.Click += new System.EventHandler(this.cmdOpenCfg_Click);
            // 
            // mmRecentCfg
            // 
            this.mmRecentCfg.Name = "mmRecentCfg";
            this.mmRecentCfg.Size = new System.Drawing.Size(331, 22);
            this.mmRecentCfg.Text = "Recent .cfg Files";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(328, 6);
            // 
            // cmdSaveDSN
            // 
            this.cmdSaveDSN.Name = "cmdSaveDSN";
            this.cmdSaveDSN.Size = new System.Drawing.Size(331, 22);
            this.cmdSaveDSN.Text = "Save to DSN Source...";
            this.cmdSaveDSN.Click += new System.EventHandler(this.cmdSaveDSN_Click);
            // 
            // cmdOpenDSN
            // 
            this.cmdOpenDSN.Name = "cmdOpenDSN";
            this.cmdOpenDSN.Size = new System.Drawing.Size(331, 22);
            this.cmdOpenDSN.Text = "Open from DSN Source...";
            this.cmdOpenDSN.Click += new System.EventHandler(this.cmdOpenDSN_Click);
            // 
            // mmRecentDSN
            // 
            this.mmRecentDSN.Name = "mmRecentDSN";
            this.mmRecentDSN.Size = new System.Drawing.Size(331, 22);
            this.mmRecentDSN.Text = "Recent DSN Sources";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(328, 6);
            // 
            // cmdSaveAsDefault
            // 
            this.cmdSaveAsDefault.Name = "cmdSaveAsDefault";
            this.cmdSaveAsDefault.Size = new System.Drawing.Size(331, 22);
            this.cmdSaveAsDefault.Text = "Use the Current Settings for all new Components";
            this.cmdSaveAsDefault.Click += new System.EventHandler(this.cmdSaveAsDefault_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(328, 6);
            // 
            // mmAdvancedConfiguration
            // 
            this.mmAdvancedConfiguration.Name = "mmAdvancedConfiguration";
            this.mmAdvancedConfiguration.Size = new System.Drawing.Size(331, 22);
            this.mmAdvancedConfiguration.Text = "Advanced Configuration...";
            this.mmAdvancedConfiguration.Click += new System.EventHandler(this.mmAdvancedConfiguration_Click);
            // 
            // mmOptions
            // 
            this.mmOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmDefaultLatLongFieldType});
            this.mmOptions.Name = "mmOptions";
            this.mmOptions.Size = new System.Drawing.Size(61, 20);
            this.mmOptions.Text = "&Options";
            // 
            // mmDefaultLatLongFieldType
            // 
            this.mmDefaultLatLongFieldType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmLLFTDT_NUMERIC,
            this.mmLLFTDT_DECIMAL,
            this.mmLLFTDT_R4,
            this.mmLLFTDT_R8,
            this.mmLLFTDT_WSTR});
            this.mmDefaultLatLongFieldType.Name = "mmDefaultLatLongFieldType";
            this.mmDefaultLatLongFieldType.Size = new System.Drawing.Size(236, 22);
            this.mmDefaultLatLongFieldType.Text = "Default Lat/Long Column Type";
            // 
            // mmLLFTDT_NUMERIC
            // 
            this.mmLLFTDT_NUMERIC.Name = "mmLLFTDT_NUMERIC";
            this.mmLLFTDT_NUMERIC.Size = new System.Drawing.Size(380, 22);
            this.mmLLFTDT_NUMERIC.Text = "Numeric (DT_NUMERIC)";
            this.mmLLFTDT_NUMERIC.Click += new System.EventHandler(this.mmLLFTDT_NUMERIC_Click);
            // 
            // mmLLFTDT_DECIMAL
            // 
            this.mmLLFTDT_DECIMAL.Name = "mmLLFTDT_DECIMAL";
            this.mmLLFTDT_DECIMAL.Size = new System.Drawing.Size(380, 22);
            this.mmLLFTDT_DECIMAL.Text = "Decimal (DT_DECIMAL)";
            this.mmLLFTDT_DECIMAL.Click += new System.EventHandler(this.mmLLFTDT_DECIMAL_Click);
            // 
            // mmLLFTDT_R4
            // 
            this.mmLLFTDT_R4.Name = "mmLLFTDT_R4";
            this.mmLLFTDT_R4.Size = new System.Drawing.Size(380, 22);
            this.mmLLFTDT_R4.Text = "Single-Precision Floating Point (DT_R4,not recommended)";
            this.mmLLFTDT_R4.Click += new System.EventHandler(this.mmLLFTDT_R4_Click);
            // 
            // mmLLFTDT_R8
            // 
            this.mmLLFTDT_R8.Name = "mmLLFTDT_R8";
            this.mmLLFTDT_R8.Size = new System.Drawing.Size(380, 22);
            this.mmLLFTDT_R8.Text = "Double-Precision Floating Point (DT_R8)";
            this.mmLLFTDT_R8.Click += new System.EventHandler(this.mmLLFTDT_R8_Click);
            // 
            // mmLLFTDT_WSTR
            // 
            this.mmLLFTDT_WSTR.Name = "mmLLFTDT_WSTR";
            this.mmLLFTDT_WSTR.Size = new System.Drawing.Size(380, 22);
            this.mmLLFTDT_WSTR.Text = "Fixed-Length Unicode String (DT_WSTR)";
            this.mmLLFTDT_WSTR.Click += new System.EventHandler(this.mmLLFTDT_WSTR_Click);
            // 
            // mmHelp
            // 
            this.mmHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmHelpContents,
            this.mmHelpSeparator2,
            this.mmHelpWebSite,
            this.mmHelpSeparator1,
            this.mmHelpAbout});
            this.mmHelp.Name = "mmHelp";
            this.mmHelp.Size = new System.Drawing.Size(44, 20);
            this.mmHelp.Text = "&Help";
            // 
            // mmHelpContents
            // 
            this.mmHelpContents.Name = "mmHelpContents";
            this.mmHelpContents.Size = new System.Drawing.Size(193, 22);
            this.mmHelpContents.Text = "Contents";
            this.mmHelpContents.Click += new System.EventHandler(this.mmHelpContents_Click);
            // 
            // mmHelpSeparator2
            // 
            this.mmHelpSeparator2.Name = "mmHelpSeparator2";
            this.mmHelpSeparator2.Size = new System.Drawing.Size(190, 6);
            // 
            // mmHelpWebSite
            // 
            this.mmHelpWebSite.Name = "mmHelpWebSite";
            this.mmHelpWebSite.Size = new System.Drawing.Size(193, 22);
            this.mmHelpWebSite.Text = "www.norviradata.com";
            this.mmHelpWebSite.Click += new System.EventHandler(this.mmHelpWebSite_Click);
            // 
            // mmHelpSeparator1
            // 
            this.mmHelpSeparator1.Name = "mmHelpSeparator1";
            this.mmHelpSeparator1.Size = new System.Drawing.Size(190, 6);
            // 
            // mmHelpAbout
            // 
            this.mmHelpAbout.Name = "mmHelpAbout";
            this.mmHelpAbout.Size = new System.Drawing.Size(193, 22);
            this.mmHelpAbout.Text = "About...";
            this.mmHelpAbout.Click += new System.EventHandler(this.mmHelpAbout_Click);
            // 
            // tcAdditionalPanels
            // 
            this.tcAdditionalPanels.Controls.Add(this.mdTabPage2);
            this.tcAdditionalPanels.Controls.Add(this.mdTabPage3);
            this.tcAdditionalPanels.Location = new System.Drawing.Point(673, 42);
            this.tcAdditionalPanels.Multiline = true;
            this.tcAdditionalPanels.Name = "tcAdditionalPanels";
            this.tcAdditionalPanels.SelectedIndex = 0;
            this.tcAdditionalPanels.Size = new System.Drawing.Size(652, 532);
            this.tcAdditionalPanels.TabIndex = 10;
            // 
            // mdTabPage2
            // 
            this.mdTabPage2.Controls.Add(this.panelAVFields2);
            this.mdTabPage2.Location = new System.Drawing.Point(4, 22);
            this.mdTabPage2.Name = "mdTabPage2";
            this.mdTabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.mdTabPage2.Size = new System.Drawing.Size(644, 506);
            this.mdTabPage2.TabIndex = 1;
            this.mdTabPage2.Text = "Additional Address";
            this.mdTabPage2.UseVisualStyleBackColor = true;
            // 
            // panelAVFields2
            // 
            this.panelAVFields2.BackColor = System.Drawing.Color.Transparent;
            this.panelAVFields2.Controls.Add(this.stPageBack1);
            this.panelAVFields2.Controls.Add(this.stPageNumber2);
            this.panelAVFields2.Controls.Add(this.stAdditionalAVDesc);
            this.panelAVFields2.Controls.Add(this.bnAVAddlOutColumns);
            this.panelAVFields2.Controls.Add(this.bnAVAddlBack);
            this.panelAVFields2.Controls.Add(this.gbAVOutput);
            this.panelAVFields2.Location = new System.Drawing.Point(0, 2);
            this.panelAVFields2.Name = "panelAVFields2";
            this.panelAVFields2.Size = new System.Drawing.Size(644, 510);
            this.panelAVFields2.TabIndex = 13;
            // 
            // stPageBack1
            // 
            this.stPageBack1.AutoSize = true;
            this.stPageBack1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.stPageBack1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stPageBack1.Location = new System.Drawing.Point(7, 484);
            this.stPageBack1.Name = "stPageBack1";
            this.stPageBack1.Size = new System.Drawing.Size(66, 13);
            this.stPageBack1.TabIndex = 48;
            this.stPageBack1.Text = "To Page 1";
            // 
            // stPageNumber2
            // 
            this.stPageNumber2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.stPageNumber2.AutoSize = true;
            this.stPageNumber2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.stPageNumber2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stPageNumber2.Location = new System.Drawing.Point(562, 485);
            this.stPageNumber2.Name = "stPageNumber2";
            this.stPageNumber2.Size = new System.Drawing.Size(73, 13);
            this.stPageNumber2.TabIndex = 47;
            this.stPageNumber2.Text = "Page 2 of 3";
            // 
            // stAdditionalAVDesc
            // 
            this.stAdditionalAVDesc.BackColor = System.Drawing.Color.Transparent;
            this.stAdditionalAVDesc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stAdditionalAVDesc.Location = new System.Drawing.Point(14, 12);
            this.stAdditionalAVDesc.Name = "stAdditionalAVDesc";
            this.stAdditionalAVDesc.Size = new System.Drawing.Size(616, 55);
            this.stAdditionalAVDesc.TabIndex = 45;
            this.stAdditionalAVDesc.Text = "Map your address output fields.\r\n - Specify an existing output column to overwri" +
    "te. \r\n\r\nClick on the Next button to access Additional Address Output columns .";
            // 
            // bnAVAddlOutColumns
            // 
            this.bnAVAddlOutColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnAVAddlOutColumns.AutoSize = true;
            this.bnAVAddlOutColumns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnAVAddlOutColumns.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnAVAddlOutColumns.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bnAVAddlOutColumns.Location = new System.Drawing.Point(509, 459);
            this.bnAVAddlOutColumns.MinimumSize = new System.Drawing.Size(106, 23);
            this.bnAVAddlOutColumns.Name = "bnAVAddlOutColumns";
            this.bnAVAddlOutColumns.Size = new System.Drawing.Size(126, 23);
            this.bnAVAddlOutColumns.TabIndex = 1;
            this.bnAVAddlOutColumns.Text = "Next >";
            this.bnAVAddlOutColumns.UseVisualStyleBackColor = true;
            this.bnAVAddlOutColumns.Click += new System.EventHandler(this.bnAVAddlOutColumns_Click);
            // 
            // bnAVAddlBack
            // 
            this.bnAVAddlBack.AutoSize = true;
            this.bnAVAddlBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.bnAVAddlBack.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnAVAddlBack.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bnAVAddlBack.Location = new System.Drawing.Point(9, 460);
            this.bnAVAddlBack.MinimumSize = new System.Drawing.Size(106, 23);
            this.bnAVAddlBack.Name = "bnAVAddlBack";
            this.bnAVAddlBack.Size = new System.Drawing.Size(126, 23);
            this.bnAVAddlBack.TabIndex = 2;
            this.bnAVAddlBack.Text = "< Back";
            this.bnAVAddlBack.UseVisualStyleBackColor = true;
            this.bnAVAddlBack.Click += new System.EventHandler(this.bnAVAddlBack_Click);
            // 
            // gbAVOutput
            // 
            this.gbAVOutput.BackColor = System.Drawing.Color.Transparent;
            this.gbAVOutput.Controls.Add(this.label5);
            this.gbAVOutput.Controls.Add(this.cbAVOutCountrySubdivisionCode);
            this.gbAVOutput.Controls.Add(this.stAdministrativeArea);
            this.gbAVOutput.Controls.Add(this.stDependentLocality);
            this.gbAVOutput.Controls.Add(this.stPostalCode);
            this.gbAVOutput.Controls.Add(this.stLocality);
            this.gbAVOutput.Controls.Add(this.cbAVOutDependentLocality);
            this.gbAVOutput.Controls.Add(this.cbAVOutPostalCode);
            this.gbAVOutput.Controls.Add(this.cbAVOutLocality);
            this.gbAVOutput.Controls.Add(this.cbAVOutAdministrativeArea);
            this.gbAVOutput.Controls.Add(this.stAVOutLongitude);
            this.gbAVOutput.Controls.Add(this.cbAVOutLatitude);
            this.gbAVOutput.Controls.Add(this.stAVOutLatitude);
            this.gbAVOutput.Controls.Add(this.cbAVOutCountryName);
            this.gbAVOutput.Controls.Add(this.stAVOutCountry);
            this.gbAVOutput.Controls.Add(this.cbAVOutLongitude);
            this.gbAVOutput.Controls.Add(this.cbAVOutAddressLine5);
            this.gbAVOutput.Controls.Add(this.stAVOutAddress6);
            this.gbAVOutput.Controls.Add(this.stAVOutAddress7);
            this.gbAVOutput.Controls.Add(this.stAVOutAddress5);
            this.gbAVOutput.Controls.Add(this.stAVOutAddress8);
            this.gbAVOutput.Controls.Add(this.cbAVOutAddressLine6);
            this.gbAVOutput.Controls.Add(this.cbAVOutAddressLine7);
            this.gbAVOutput.Controls.Add(this.cbAVOutAddressLine8);
            this.gbAVOutput.Controls.Add(this.cbAVOutOrganization);
            this.gbAVOutput.Controls.Add(this.stAVOutOrganization);
            this.gbAVOutput.Controls.Add(this.cbAVOutAddressLine1);
            this.gbAVOutput.Controls.Add(this.stAVOutAddress1);
            this.gbAVOutput.Controls.Add(this.stAVOutAddress2);
            this.gbAVOutput.Controls.Add(this.cbAVOutAddressLine2);
            this.gbAVOutput.Controls.Add(this.stAVOutAddress3);
            this.gbAVOutput.Controls.Add(this.cbAVOutAddressLine3);
            this.gbAVOutput.Controls.Add(this.stAVOutAddress4);
            this.gbAVOutput.Controls.Add(this.cbAVOutAddressLine4);
            this.gbAVOutput.Controls.Add(this.stOutISO3166_N);
            this.gbAVOutput.Controls.Add(this.stOutISO3166_3);
            this.gbAVOutput.Controls.Add(this.stOutISO3166_2);
            this.gbAVOutput.Controls.Add(this.cbAVOutCountryNumber);
            this.gbAVOutput.Controls.Add(this.cbAVOutCountryISO3);
            this.gbAVOutput.Controls.Add(this.cbAVOutCountryCode);
            this.gbAVOutput.Controls.Add(this.stOutISO3166Country);
            this.gbAVOutput.Controls.Add(this.stOutAddressKey);
            this.gbAVOutput.Controls.Add(this.stOutAddressType);
            this.gbAVOutput.Controls.Add(this.stOutFormattedAddress);
            this.gbAVOutput.Controls.Add(this.cbAVOutAddressKey);
            this.gbAVOutput.Controls.Add(this.cbAVOutAddressType);
            this.gbAVOutput.Controls.Add(this.cbAVOutFormattedAddress);
            this.gbAVOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbAVOutput.ForeColor = System.Drawing.Color.Blue;
            this.gbAVOutput.Location = new System.Drawing.Point(9, 72);
            this.gbAVOutput.Name = "gbAVOutput";
            this.gbAVOutput.Size = new System.Drawing.Size(626, 373);
            this.gbAVOutput.TabIndex = 0;
            this.gbAVOutput.TabStop = false;
            this.gbAVOutput.Text = "Output Columns";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(311, 338);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(170, 20);
            this.label5.TabIndex = 86;
            this.label5.Text = "Country Subdivision Code:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAVOutCountrySubdivisionCode
            // 
            this.cbAVOutCountrySubdivisionCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAVOutCountrySubdivisionCode.FormattingEnabled = true;
            this.cbAVOutCountrySubdivisionCode.Location = new System.Drawing.Point(487, 338);
            this.cbAVOutCountrySubdivisionCode.Name = "cbAVOutCountrySubdivisionCode";
            this.cbAVOutCountrySubdivisionCode.Size = new System.Drawing.Size(124, 21);
        }
    }
}
