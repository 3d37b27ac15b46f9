/*
 * Dialog that selects the date/time column and sort order used to pick the Golden Record, stored
 * as Data.MatchUP.GRLastUpdatedColumn and GRLastUpdatedOrder. Load fills the list with date/time
 * columns only and cancels if there are none. OK writes the choices back, and Cancel leaves Data
 * untouched. Call SetError before the form loads so the error can focus the list and open a
 * balloon.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuadeVik;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

namespace ZensaNo
{
  public class GRLastUpdatedForm : MDSSISForm
  {
    #region Constructor

    public GRLastUpdatedForm(MatchUPData data_, IDTSVirtualInputColumnCollection100 virtualColumns_)
    {
      Data = data_;
      VirtualColumns = virtualColumns_;
      InitializeComponent();
    }

    #endregion

    #region Form Events

    private void GRLastUpdatedForm_Load(object sender, EventArgs e)
    {
      // Only these eight date and time types are offered in the list.
      cbLastUpdated.SetAllowedDataTypes(new DataType[] { DataType.DT_DATE, DataType.DT_DBDATE, DataType.DT_DBTIME, DataType.DT_DBTIMESTAMP, DataType.DT_FILETIME, DataType.DT_DBTIME2, DataType.DT_DBTIMESTAMP2, DataType.DT_DBTIMESTAMPOFFSET });

      cbLastUpdated.SetFieldList(VirtualColumns);
      // Closing inside Load with DialogResult Cancel ends the dialog before the user sees it.
      if (cbLastUpdated.Items.Count == 0)
      {
        MDMessageBox.Show("There are no Date/Time columns in your Source input stream. Check your inputs to ensure that the necessary columns are present and are the correct type.\n\nHint: the \"Derived Column\" component can be used to convert a String to Date/Time.", "No Date/Time Columns", MessageBoxButtons.OK, MessageBoxIcon.Error);
        DialogResult = DialogResult.Cancel;
        Close();
        return;
      }

      cbLastUpdated.Text = Data.MatchUP.GRLastUpdatedColumn;
      // Each radio button mirrors one sort order, so a stored value that is neither leaves both
      // unchecked.
      rbOldestRecord.Checked = Data.MatchUP.GRLastUpdatedOrder == MatchUPData.MatchUPObject.eGRSortOrder.Ascending;
      rbNewestRecord.Checked = Data.MatchUP.GRLastUpdatedOrder == MatchUPData.MatchUPObject.eGRSortOrder.Descending;

      // The error is shown only when it names this combo box. It is cleared afterwards, so it
      // appears on the first load only.
      if (Error != null && Error.Control == "cbLastUpdated")
      {
        cbLastUpdated.Focus();
        ShowBalloon(cbLastUpdated, Error.ShortMessage, Error.LongMessage);
      }
      Error = null;
    }

    private void cmdOk_Click(object sender_, EventArgs e_)
    {
      // The list is a DropDownList, so a negative SelectedIndex means no column was chosen.
      // Returning without a DialogResult keeps the dialog open.
      if (cbLastUpdated.SelectedIndex < 0)
      {
        MDMessageBox.Show("You must select a \"Last Updated\" Column", "No Last Update Column Specified", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      Data.MatchUP.GRLastUpdatedColumn = cbLastUpdated.Text;
      // Anything other than Oldest checked, including neither button checked, stores Descending.
      Data.MatchUP.GRLastUpdatedOrder = rbOldestRecord.Checked ? MatchUPData.MatchUPObject.eGRSortOrder.Ascending : MatchUPData.MatchUPObject.eGRSortOrder.Descending;
      DialogResult = DialogResult.OK;
    }

    private void cmdCancel_Click(object sender_, EventArgs e_)
    {
      DialogResult = DialogResult.Cancel;
    }

    private void cmdHelp_Click(object sender_, EventArgs e_)
    {
      // Process.Start hands the help address to the shell.
      System.Diagnostics.Process.Start(MDHelpUrlsLoc.MatchUpOptionsHtm);
    }

    #endregion 

    public void SetError(MDSSISDataStore.ErrorInfo error_)
    {
      Error = error_;
    }

    #region Private Member Variables

    private MatchUPData Data;
    private IDTSVirtualInputColumnCollection100 VirtualColumns;
    private MDSSISDataStore.ErrorInfo Error;

    #endregion

    #region Windows Form Designer generated code

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the labels, buttons, radio buttons and combo box and wires the Load and Click
    /// handlers.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GRLastUpdatedForm));
      this.stLastUpdated1 = new System.Windows.Forms.Label();
      this.cmdHelp = new System.Windows.Forms.Button();
      this.cmdCancel = new System.Windows.Forms.Button();
      this.cmdOk = new System.Windows.Forms.Button();
      this.rbOldestRecord = new System.Windows.Forms.RadioButton();
      this.rbNewestRecord = new System.Windows.Forms.RadioButton();
      this.cbLastUpdated = new QuadeVik.MDFieldComboBox();
      this.stLastUpdated2 = new System.Windows.Forms.Label();
      this.stLastUpdated3 = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // stLastUpdated1
      // 
      this.stLastUpdated1.BackColor = System.Drawing.Color.Transparent;
      this.stLastUpdated1.Location = new System.Drawing.Point(13, 13);
      this.stLastUpdated1.Name = "stLastUpdated1";
      this.stLastUpdated1.Size = new System.Drawing.Size(426, 36);
      this.stLastUpdated1.TabIndex = 0;
      this.stLastUpdated1.Text = "Select the Date/Time column below that should be used to select the Golden Record.";
      // 
      // cmdHelp
      // 
      this.cmdHelp.Location = new System.Drawing.Point(363, 198);
      this.cmdHelp.Name = "cmdHelp";
      this.cmdHelp.Size = new System.Drawing.Size(75, 23);
      this.cmdHelp.TabIndex = 8;
      this.cmdHelp.Text = "Help";
      this.cmdHelp.UseVisualStyleBackColor = true;
      this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
      // 
      // cmdCancel
      // 
      this.cmdCancel.Location = new System.Drawing.Point(282, 198);
      this.cmdCancel.Name = "cmdCancel";
      this.cmdCancel.Size = new System.Drawing.Size(75, 23);
      this.cmdCancel.TabIndex = 7;
      this.cmdCancel.Text = "Cancel";
      this.cmdCancel.UseVisualStyleBackColor = true;
      this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
      // 
      // cmdOk
      // 
      this.cmdOk.Location = new System.Drawing.Point(201, 198);
      this.cmdOk.Name = "cmdOk";
      this.cmdOk.Size = new System.Drawing.Size(75, 23);
      this.cmdOk.TabIndex = 6;
      this.cmdOk.Text = "OK";
      this.cmdOk.UseVisualStyleBackColor = true;
      this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
      // 
      // rbOldestRecord
      // 
      this.rbOldestRecord.BackColor = System.Drawing.Color.Transparent;
      this.rbOldestRecord.Location = new System.Drawing.Point(12, 146);
      this.rbOldestRecord.Name = "rbOldestRecord";
      this.rbOldestRecord.Size = new System.Drawing.Size(393, 25);
      this.rbOldestRecord.TabIndex = 4;
      this.rbOldestRecord.TabStop = true;
      this.rbOldestRecord.Text = "Use Record with Oldest Date";
      this.rbOldestRecord.UseVisualStyleBackColor = false;
      // 
      // rbNewestRecord
      // 
      this.rbNewestRecord.BackColor = System.Drawing.Color.Transparent;
      this.rbNewestRecord.Location = new System.Drawing.Point(12, 167);
      this.rbNewestRecord.Name = "rbNewestRecord";
      this.rbNewestRecord.Size = new System.Drawing.Size(393, 25);
      this.rbNewestRecord.TabIndex = 5;
      this.rbNewestRecord.TabStop = true;
      this.rbNewestRecord.Text = "Use Record with Newest Date";
      this.rbNewestRecord.UseVisualStyleBackColor = false;
      // 
      // cbLastUpdated
      // 
      this.cbLastUpdated.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbLastUpdated.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cbLastUpdated.FormattingEnabled = true;
      this.cbLastUpdated.Location = new System.Drawing.Point(208, 49);
      this.cbLastUpdated.Name = "cbLastUpdated";
      this.cbLastUpdated.Size = new System.Drawing.Size(140, 21);
      this.cbLastUpdated.TabIndex = 2;
      // 
      // stLastUpdated2
      // 
      this.stLastUpdated2.BackColor = System.Drawing.Color.Transparent;
      this.stLastUpdated2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.stLastUpdated2.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stLastUpdated2.Location = new System.Drawing.Point(13, 49);
      this.stLastUpdated2.Name = "stLastUpdated2";
      this.stLastUpdated2.Size = new System.Drawing.Size(189, 23);
      this.stLastUpdated2.TabIndex = 1;
      this.stLastUpdated2.Text = "\"Last Updated\" Column:";
      this.stLastUpdated2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // stLastUpdated3
      // 
      this.stLastUpdated3.BackColor = System.Drawing.Color.Transparent;
      this.stLastUpdated3.Location = new System.Drawing.Point(12, 85);
      this.stLastUpdated3.Name = "stLastUpdated3";
      this.stLastUpdated3.Size = new System.Drawing.Size(426, 58);
      this.stLastUpdated3.TabIndex = 3;
      this.stLastUpdated3.Text = "Although we refer to it as the \"Last Updated\" column, you may have occassion to use the oldest record as the Golden Record rather than the newest. The selection below determines this behavior.";
      // 
      // GRLastUpdatedForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(451, 233);
      this.Controls.Add(this.stLastUpdated3);
      this.Controls.Add(this.cbLastUpdated);
      this.Controls.Add(this.stLastUpdated2);
      this.Controls.Add(this.rbNewestRecord);
      this.Controls.Add(this.rbOldestRecord);
      this.Controls.Add(this.cmdHelp);
      this.Controls.Add(this.cmdCancel);
      this.Controls.Add(this.cmdOk);
      this.Controls.Add(this.stLastUpdated1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "GRLastUpdatedForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = "Golden Record: Last Updated";
      this.Load += new System.EventHandler(this.GRLastUpdatedForm_Load);
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.Label stLastUpdated1;
    private System.Windows.Forms.Button cmdHelp;
    private System.Windows.Forms.Button cmdCancel;
    private System.Windows.Forms.Button cmdOk;
    private System.Windows.Forms.RadioButton rbOldestRecord;
    private System.Windows.Forms.RadioButton rbNewestRecord;
    private QuadeVik.MDFieldComboBox cbLastUpdated;
    private System.Windows.Forms.Label stLastUpdated2;
    private System.Windows.Forms.Label stLastUpdated3;

    #endregion
  }
}
