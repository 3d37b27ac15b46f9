/*
 * Lets the user pick a job ID from saved IDs, choose output paths for an NCOA summary and a 3553
 * CASS form, and then ask NCOAService to generate both reports again. Saved IDs carry a time in
 * parentheses, so the code splits on '(' and keeps the trimmed left part wherever it needs the
 * bare ID. COAFile and CASS3553File keep the constructor's paths until OK copies the text boxes
 * into them, and the append-job-ID handlers rebuild the boxes from those fields. A successful OK
 * saves the job ID with the current time and closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using QuadeVik;

namespace TellaTor
{
	public class ReprintReportsForm : MDSSISForm
	{
		private System.Windows.Forms.Label stJobId;
		private System.Windows.Forms.Button bn3553File;
		private System.Windows.Forms.TextBox ed3553File;
		private System.Windows.Forms.Label st3553File;
		private System.Windows.Forms.Button bnCOAFile;
		private System.Windows.Forms.TextBox edCOAFile;
		private System.Windows.Forms.Label stCOAFile;
		private System.Windows.Forms.Button cmdHelp;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdOk;

		private SmartMoverSettings Settings;
		private SmartMoverData Data;
		/// <summary>
		/// Base paths that the filename handlers start from, so a changed ID or a toggled checkbox
		/// never appends an ID onto a name that already has one.
		/// </summary>
		private String COAFile;
		private String CASS3553File;
		/// <summary>
		/// The change handlers set this raw from the combo box, time suffix included;
		/// GetControlData replaces it with the trimmed ID.
		/// </summary>
		private String JobId;
		private QuadeVik.MDFieldComboBox cbJobId;
		private ProgressBar pbRetrievingStatus;
		private Label stRetrieveStatus;
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox chkAppendJobId;

		public ReprintReportsForm(SmartMoverSettings settings_, SmartMoverData data_
			, string fileCoa_, string file3553_)
		{
			Settings = settings_;
			Data = data_;
			InitializeComponent();
			COAFile																= edCOAFile.Text = fileCoa_;
			CASS3553File													= ed3553File.Text = file3553_;

			List<String> jobIds = new List<string>();

			// When any IDs are saved, the first one is preselected. With none, the combo box
			// starts empty and OK reports a missing ID unless one is typed.
			jobIds = Settings.GetLastJobIdList();
			if (jobIds.Count > 0) {
				foreach (string jobId in jobIds) cbJobId.Items.Add(jobId);
				cbJobId.SelectedIndex = 0;
			}
		}

		private void GetControlData()
		{
			COAFile																= edCOAFile.Text;
			CASS3553File													= ed3553File.Text;
			if (!string.IsNullOrEmpty(cbJobId.Text)) {
				// Example: "JOB7 (time)" splits into "JOB7 " and "time)", and the trim leaves
				// "JOB7". An ID typed without '(' comes through whole.
				String[] jobIdArr = cbJobId.Text.Split(new char[] {'('});
				JobId = jobIdArr[0].Trim();
			} else {
				JobId = "";
			}
		}

		private void bnCOAFile_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog fileDial																 = new SaveFileDialog();   // create  File Save Dialog Object
			fileDial.Filter																			 = "html files (*.html)|*.html|All files (*.*)|*.*";
			fileDial.FileName																		 = edCOAFile.Text;
			// Only the text box changes here; COAFile keeps its old value until OK reads the box.
			if(fileDial.ShowDialog() == DialogResult.OK) edCOAFile.Text	 = fileDial.FileName;
		}
		private void bn3553File_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog fileDial																 = new SaveFileDialog();   // create  File Save Dialog Object
			fileDial.Filter																			 = "html files (*.html)|*.html|All files (*.*)|*.*";
			fileDial.FileName																		 = ed3553File.Text;
			if(fileDial.ShowDialog() == DialogResult.OK) ed3553File.Text = fileDial.FileName;
		}

		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			stRetrieveStatus.Visible = true;
			pbRetrievingStatus.Visible = true;
			stRetrieveStatus.Text = "Retrieving Report Summary Files, Please wait...";
			// Update repaints the label and bar at once, because the service call below runs
			// inside this handler before the form gets another chance to repaint.
			stRetrieveStatus.Update();
			pbRetrievingStatus.Value = 75;
			pbRetrievingStatus.Update();
			// Retrieve Data from Screen
			GetControlData();

			// Check for Valid Job ID
			if (JobId == "") {
				MDMessageBox.Show("No Job ID was specified.", "No Job ID Specified"
					, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			// The 20-character limit is checked after the time suffix has been cut off.
			if (JobId.Length > 20) {
				MDMessageBox.Show("Job ID must be no more than 20 characters."
					, "Invalid Job ID Specified"
					, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			// Check for Valid File Name
			if (COAFile == "" && CASS3553File == "") {
				// A single empty path is accepted, and the success message below names only the
				// non-empty paths.
				MDMessageBox.Show("Neither the NCOA Summary File or the 3553 CASS Form File were specified. At least one must be specified."
					, "No Output File(s) Specified", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			// Reprint Reports
			try {
				// An exception from building or running the service is shown to the user, and the
				// dialog stays open without saving the job ID.
				NCOAService soapService = new NCOAService(Data, Settings, Data.SmartMover.PafID, JobId, 1);
				soapService.CreateReports(COAFile, CASS3553File, false);
			} catch (Exception ex) {
				MDMessageBox.Show(string.Format("An error was reported while generating the reports: {0}", ex.Message)
					, "Report Retrieval Failed"
					, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			pbRetrievingStatus.Value = 100;
			stRetrieveStatus.Text = "Retrieving Process Completed";
			if (COAFile != "" && CASS3553File != "")
				MDMessageBox.Show(string.Format("Reports successfully saved to {0} and {1}.", COAFile, CASS3553File)
					, "Reprint Completed"
					, MessageBoxButtons.OK, MessageBoxIcon.Information);
			else if (COAFile != "")
				MDMessageBox.Show(string.Format("Report successfully saved to {0}.", COAFile)
					, "Reprint Completed"
					, MessageBoxButtons.OK, MessageBoxIcon.Information);
			else if (CASS3553File != "")
				MDMessageBox.Show(string.Format("Report successfully saved to {0}.", CASS3553File)
					, "Reprint Completed"
					, MessageBoxButtons.OK, MessageBoxIcon.Information);

			// Add JobId to JobId settings xml
			DateTime dt			= System.DateTime.Now;
			// Saved as "ID (current time)", the format that GetControlData and UpdateFilenames cut
			// at '('.
			string jobIdWTime = String.Format("{0} ({1})", JobId, dt.ToString());
			Settings.SaveLastJobIdToXmlFile(jobIdWTime);

			DialogResult		= DialogResult.OK;
		}
		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult																			 = DialogResult.Cancel;
		}
		private void cmdHelp_Click(object sender, System.EventArgs e)
		{
			Process.Start(MDHelpUrlsLoc.SmartMoverOptionsHtm);
		}

		private void chkAppendJobId_CheckedChanged(object sender, EventArgs e) {
			// Restores the boxes to the base paths first, so unchecking removes the appended ID
			// and checking adds it once. Paths typed since the last OK are overwritten.
			edCOAFile.Text = COAFile;
			ed3553File.Text = CASS3553File;
			JobId = cbJobId.Text;
			UpdateFilenames();
		}

		private void cbJobId_TextUpdate(object sender, EventArgs e) {
			JobId = cbJobId.Text;
			UpdateFilenames();
		}

		private void cbJobId_DropDownClosed(object sender, EventArgs e) {
			MDFieldComboBox senderObj = (QuadeVik.MDFieldComboBox)sender;
			// Uses the chosen list item rather than Text. When nothing is selected the cast yields
			// null, and UpdateFilenames leaves the names unchanged.
			JobId = (String)senderObj.SelectedItem;
			UpdateFilenames();
		}

		private void UpdateFilenames() {
			// Nothing changes while the box is unchecked or the ID is empty.
			if (!string.IsNullOrEmpty(JobId) && chkAppendJobId.Checked) {
				String[] jobIdArr = JobId.Split(new char[] { '(' });
				// Example: with no base path and ID "JOB7 (time)", the box becomes
				// NCOAReport_JOB7.html. With a base path, AppendJobIdToFile builds the name from
				// it and "JOB7".
				if (string.IsNullOrEmpty(COAFile))
					edCOAFile.Text = string.Format("NCOAReport_{0}.html", jobIdArr[0].Trim());
				else
					edCOAFile.Text = Data.SmartMover.AppendJobIdToFile(COAFile, jobIdArr[0].Trim());

				if (string.IsNullOrEmpty(CASS3553File))
					ed3553File.Text = string.Format("CASSReport_{0}.html", jobIdArr[0].Trim());
				else
					ed3553File.Text = Data.SmartMover.AppendJobIdToFile(CASS3553File, jobIdArr[0].Trim());
			}
		}

		// ==========================================================================
		// Windows Generated Code
		// ==========================================================================
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReprintReportsForm));
			this.stJobId = new System.Windows.Forms.Label();
			this.bn3553File = new System.Windows.Forms.Button();
			this.ed3553File = new System.Windows.Forms.TextBox();
			this.st3553File = new System.Windows.Forms.Label();
			this.bnCOAFile = new System.Windows.Forms.Button();
			this.edCOAFile = new System.Windows.Forms.TextBox();
			this.stCOAFile = new System.Windows.Forms.Label();
			this.cmdHelp = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cbJobId = new QuadeVik.MDFieldComboBox();
			this.pbRetrievingStatus = new System.Windows.Forms.ProgressBar();
			this.stRetrieveStatus = new System.Windows.Forms.Label();
			this.chkAppendJobId = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// stJobId
			// 
			this.stJobId.BackColor = System.Drawing.Color.Transparent;
			this.stJobId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.stJobId.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stJobId.Location = new System.Drawing.Point(12, 9);
			this.stJobId.Name = "stJobId";
			this.stJobId.Size = new System.Drawing.Size(159, 20);
			this.stJobId.TabIndex = 0;
			this.stJobId.Text = "Job ID:";
			this.stJobId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// bn3553File
			// 
			this.bn3553File.BackgroundImage = global::TalriRex.Properties.Resources.OpenFolder;
			this.bn3553File.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.bn3553File.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bn3553File.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bn3553File.Location = new System.Drawing.Point(585, 61);
			this.bn3553File.Name = "bn3553File";
			this.bn3553File.Size = new System.Drawing.Size(25, 20);
			this.bn3553File.TabIndex = 7;
			this.bn3553File.UseVisualStyleBackColor = true;
			this.bn3553File.Click += new System.EventHandler(this.bn3553File_Click);
			// 
			// ed3553File
			// 
			this.ed3553File.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ed3553File.Location = new System.Drawing.Point(177, 62);
			this.ed3553File.Name = "ed3553File";
			this.ed3553File.Size = new System.Drawing.Size(402, 20);
			this.ed3553File.TabIndex = 6;
			// 
			// st3553File
			// 
			this.st3553File.BackColor = System.Drawing.Color.Transparent;
			this.st3553File.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.st3553File.ForeColor = System.Drawing.SystemColors.ControlText;
			this.st3553File.Location = new System.Drawing.Point(12, 62);
			this.st3553File.Name = "st3553File";
			this.st3553File.Size = new System.Drawing.Size(159, 20);
			this.st3553File.TabIndex = 5;
			this.st3553File.Text = "Save 3553 CASS Form in File:";
			this.st3553File.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// bnCOAFile
			// 
			this.bnCOAFile.BackgroundImage = global::TalriRex.Properties.Resources.OpenFolder;
			this.bnCOAFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.bnCOAFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bnCOAFile.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bnCOAFile.Location = new System.Drawing.Point(585, 35);
			this.bnCOAFile.Name = "bnCOAFile";
			this.bnCOAFile.Size = new System.Drawing.Size(25, 21);
			this.bnCOAFile.TabIndex = 4;
			this.bnCOAFile.UseVisualStyleBackColor = true;
			this.bnCOAFile.Click += new System.EventHandler(this.bnCOAFile_Click);
			// 
			// edCOAFile
			// 
			this.edCOAFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.edCOAFile.Location = new System.Drawing.Point(177, 36);
			this.edCOAFile.Name = "edCOAFile";
			this.edCOAFile.Size = new System.Drawing.Size(402, 20);
			this.edCOAFile.TabIndex = 3;
			// 
			// stCOAFile
			// 
			this.stCOAFile.BackColor = System.Drawing.Color.Transparent;
			this.stCOAFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.stCOAFile.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stCOAFile.Location = new System.Drawing.Point(12, 36);
			this.stCOAFile.Name = "stCOAFile";
			this.stCOAFile.Size = new System.Drawing.Size(159, 20);
			this.stCOAFile.TabIndex = 2;
			this.stCOAFile.Text = "Save NCOA Summary in File:";
			this.stCOAFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmdHelp
			// 
			this.cmdHelp.Location = new System.Drawing.Point(535, 113);
			this.cmdHelp.Name = "cmdHelp";
			this.cmdHelp.Size = new System.Drawing.Size(75, 23);
			this.cmdHelp.TabIndex = 10;
			this.cmdHelp.Text = "Help";
			this.cmdHelp.UseVisualStyleBackColor = true;
			this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(454, 113);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 9;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdOk
			// 
			this.cmdOk.Location = new System.Drawing.Point(373, 113);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(75, 23);
			this.cmdOk.TabIndex = 8;
			this.cmdOk.Text = "OK";
			this.cmdOk.UseVisualStyleBackColor = true;
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// cbJobId
			// 
			this.cbJobId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbJobId.FormattingEnabled = true;
			this.cbJobId.Location = new System.Drawing.Point(177, 8);
			this.cbJobId.Name = "cbJobId";
			this.cbJobId.Size = new System.Drawing.Size(288, 21);
			this.cbJobId.TabIndex = 26;
			this.cbJobId.TextUpdate += new System.EventHandler(this.cbJobId_TextUpdate);
			this.cbJobId.DropDownClosed += new System.EventHandler(this.cbJobId_DropDownClosed);
			// 
			// pbRetrievingStatus
			// 
			this.pbRetrievingStatus.Location = new System.Drawing.Point(27, 122);
			this.pbRetrievingStatus.Name = "pbRetrievingStatus";
			this.pbRetrievingStatus.Size = new System.Drawing.Size(313, 14);
			this.pbRetrievingStatus.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.pbRetrievingStatus.TabIndex = 27;
			this.pbRetrievingStatus.Visible = false;
			// 
			// stRetrieveStatus
			// 
			this.stRetrieveStatus.AutoSize = true;
			this.stRetrieveStatus.BackColor = System.Drawing.Color.Transparent;
			this.stRetrieveStatus.Location = new System.Drawing.Point(24, 106);
			this.stRetrieveStatus.Name = "stRetrieveStatus";
			this.stRetrieveStatus.Size = new System.Drawing.Size(61, 13);
			this.stRetrieveStatus.TabIndex = 28;
			this.stRetrieveStatus.Text = "Retrieving :";
			this.stRetrieveStatus.Visible = false;
			// 
			// chkAppendJobId
			// 
			this.chkAppendJobId.AutoSize = true;
			this.chkAppendJobId.BackColor = System.Drawing.Color.Transparent;
			this.chkAppendJobId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkAppendJobId.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkAppendJobId.Location = new System.Drawing.Point(177, 88);
			this.chkAppendJobId.Name = "chkAppendJobId";
			this.chkAppendJobId.Size = new System.Drawing.Size(210, 17);
			this.chkAppendJobId.TabIndex = 29;
			this.chkAppendJobId.Text = "Append JobId to the Reports file name.";
			this.chkAppendJobId.UseVisualStyleBackColor = false;
			this.chkAppendJobId.CheckedChanged += new System.EventHandler(this.chkAppendJobId_CheckedChanged);
			// 
			// ReprintReportsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(617, 148);
			this.Controls.Add(this.chkAppendJobId);
			this.Controls.Add(this.stRetrieveStatus);
			this.Controls.Add(this.pbRetrievingStatus);
			this.Controls.Add(this.cbJobId);
			this.Controls.Add(this.cmdHelp);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.stJobId);
			this.Controls.Add(this.bn3553File);
			this.Controls.Add(this.ed3553File);
			this.Controls.Add(this.st3553File);
			this.Controls.Add(this.bnCOAFile);
			this.Controls.Add(this.edCOAFile);
			this.Controls.Add(this.stCOAFile);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ReprintReportsForm";
			this.ShowInTaskbar = false;
			this.Text = "Retrieve Reports";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
