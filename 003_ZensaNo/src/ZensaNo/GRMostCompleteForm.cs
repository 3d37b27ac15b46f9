using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuadeVik;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

namespace ZensaNo
{
  /// <summary>
  /// Picks the columns whose filled-in count and length make a record the most complete one, the
  /// Golden Record. Data is changed only when OK is pressed.
  /// </summary>
  public class GRMostCompleteForm : MDSSISForm
  {
    #region Constructor

    public GRMostCompleteForm(MatchUPData data_, IDTSVirtualInputColumnCollection100 virtualColumns_)
    {
      Data = data_;
      VirtualColumns = virtualColumns_;
      InitializeComponent();
    }

    #endregion

    #region Form Events

    private void GRMostCompleteForm_Load(object sender, EventArgs e)
    {
      // One row per source column, ticked when it is one of the stored columns.
      dgMostComplete.Rows.Clear();
      foreach (IDTSVirtualInputColumn100 column in VirtualColumns)
      {
        // Ticked when the name is in the stored array, compared exactly and case-sensitively. The
        // array must not be null here. Stored names missing from the input get no row, so OK drops
        // them.
        dgMostComplete.Rows.Add(Array.IndexOf(Data.MatchUP.GRMostCompleteColumns, column.Name) >= 0, column.Name);
      }

      // A pending validation error is shown once against the grid, then cleared.
      if (Error != null && Error.Control == "dgMostComplete")
      {
        dgMostComplete.Focus();
        ShowBalloon(dgMostComplete, Error.ShortMessage, Error.LongMessage);
      }
      // Cleared even when it belongs to another control, so it is shown at most once.
      Error = null;
    }

    private void cmdOk_Click(object sender_, EventArgs e_)
    {
      // Commits a checkbox still being edited; without it the last click may not yet be in Value.
      dgMostComplete.EndEdit();
      List<string> columns = new List<string>();
      foreach (DataGridViewRow row in dgMostComplete.Rows)
      {
        // A cell with no value counts as not ticked.
        if (row.Cells[0].Value != null && (bool)row.Cells[0].Value)
          columns.Add(row.Cells[1].Value.ToString());
      }
      // At least one column is required, and the form stays open with the stored columns left as
      // they were.
      if (columns.Count == 0)
      {
        MDMessageBox.Show("You must select at least one \"Most Complete\" column.", "No Most Complete Columns Specified", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      Data.MatchUP.GRMostCompleteColumns = columns.ToArray();
      DialogResult = DialogResult.OK;
    }

    private void cmdCancel_Click(object sender_, EventArgs e_)
    {
      DialogResult = DialogResult.Cancel;
    }

    private void cmdHelp_Click(object sender_, EventArgs e_)
    {
      System.Diagnostics.Process.Start(MDHelpUrlsLoc.MatchUpOptionsHtm);
    }

    #endregion

    /// <summary>
    /// Must be called before the form loads, because Load is where the error is shown.
    /// </summary>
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

    private void InitializeComponent()
    {
      this.stMostComplete1 = new System.Windows.Forms.Label();
      this.dgMostComplete = new System.Windows.Forms.DataGridView();
      this.dcUse = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.dcColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.cmdOk = new System.Windows.Forms.Button();
      this.cmdCancel = new System.Windows.Forms.Button();
      this.cmdHelp = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.dgMostComplete)).BeginInit();
      this.SuspendLayout();
      // 
      // stMostComplete1
      // 
      this.stMostComplete1.BackColor = System.Drawing.Color.Transparent;
      this.stMostComplete1.Location = new System.Drawing.Point(13, 13);
      this.stMostComplete1.Name = "stMostComplete1";
      this.stMostComplete1.Size = new System.Drawing.Size(426, 36);
      this.stMostComplete1.Text = "Select the columns below. The record with the most of them filled in (then the most characters) becomes the Golden Record.";
      // 
      // dgMostComplete
      // 
      this.dgMostComplete.AllowUserToAddRows = false;
      this.dgMostComplete.AllowUserToDeleteRows = false;
      this.dgMostComplete.RowHeadersVisible = false;
      this.dgMostComplete.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dcUse, this.dcColumn });
      this.dgMostComplete.Location = new System.Drawing.Point(13, 52);
      this.dgMostComplete.Name = "dgMostComplete";
      this.dgMostComplete.Size = new System.Drawing.Size(426, 200);
      this.dgMostComplete.TabIndex = 1;
      this.dcUse.HeaderText = "Use";
      this.dcUse.Name = "dcUse";
      this.dcUse.Width = 50;
      this.dcColumn.HeaderText = "Column";
      this.dcColumn.Name = "dcColumn";
      this.dcColumn.ReadOnly = true;
      this.dcColumn.Width = 350;
      // 
      // cmdOk, cmdCancel, cmdHelp
      // 
      this.cmdOk.Location = new System.Drawing.Point(201, 262);
      this.cmdOk.Name = "cmdOk";
      this.cmdOk.Size = new System.Drawing.Size(75, 23);
      this.cmdOk.TabIndex = 2;
      this.cmdOk.Text = "OK";
      this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
      this.cmdCancel.Location = new System.Drawing.Point(282, 262);
      this.cmdCancel.Name = "cmdCancel";
      this.cmdCancel.Size = new System.Drawing.Size(75, 23);
      this.cmdCancel.TabIndex = 3;
      this.cmdCancel.Text = "Cancel";
      this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
      this.cmdHelp.Location = new System.Drawing.Point(363, 262);
      this.cmdHelp.Name = "cmdHelp";
      this.cmdHelp.Size = new System.Drawing.Size(75, 23);
      this.cmdHelp.TabIndex = 4;
      this.cmdHelp.Text = "Help";
      this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
      // 
      // GRMostCompleteForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(451, 297);
      this.Controls.Add(this.stMostComplete1);
      this.Controls.Add(this.dgMostComplete);
      this.Controls.Add(this.cmdOk);
      this.Controls.Add(this.cmdCancel);
      this.Controls.Add(this.cmdHelp);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "GRMostCompleteForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = "Golden Record: Most Complete";
      this.Load += new System.EventHandler(this.GRMostCompleteForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.dgMostComplete)).EndInit();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.Label stMostComplete1;
    private System.Windows.Forms.DataGridView dgMostComplete;
    private System.Windows.Forms.DataGridViewCheckBoxColumn dcUse;
    private System.Windows.Forms.DataGridViewTextBoxColumn dcColumn;
    private System.Windows.Forms.Button cmdOk;
    private System.Windows.Forms.Button cmdCancel;
    private System.Windows.Forms.Button cmdHelp;

    #endregion
  }
}
