/*
 * A modal dialog that creates or edits one survivorship output column, taking its name, data type,
 * width, precision and scale. The caller passes the existing output columns, the SSIS virtual
 * input columns and a default string type; calling SetColumn before the form is shown switches it
 * to edit mode, otherwise a new column is built. On load the type list is filled from
 * AllowedDataTypes and the controls are seeded, and each type change enables and bounds the
 * numeric fields. OK and "Save & Add Another" both run SaveChanges, which validates and then
 * writes the controls into Column for GetColumn, closing with OK or Retry; Cancel closes without
 * saving.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZensaNo {
public class NewColumnForm : QuadeVik.MDSSISForm {

/// <summary>
/// Builds the controls and wires their handlers, with tab order running name, type, width,
/// precision, scale, then Save &amp; Add Another, OK and Cancel. The NumericUpDown controls keep
/// their default 0 to 100 range here, and cbDataType_SelectedIndexChanged sets their real limits
/// once a type is selected.
/// </summary>
private void InitializeComponent()
{
this.stName = new System.Windows.Forms.Label();
this.edName = new System.Windows.Forms.TextBox();
this.stDataType = new System.Windows.Forms.Label();
this.cbDataType = new System.Windows.Forms.ComboBox();
this.stWidth = new System.Windows.Forms.Label();
this.edWidth = new System.Windows.Forms.NumericUpDown();
this.edPrecision = new System.Windows.Forms.NumericUpDown();
this.stPrecision = new System.Windows.Forms.Label();
this.edScale = new System.Windows.Forms.NumericUpDown();
this.stScale = new System.Windows.Forms.Label();
this.cmdCancel = new System.Windows.Forms.Button();
this.cmdOk = new System.Windows.Forms.Button();
this.cmdRetry = new System.Windows.Forms.Button();
((System.ComponentModel.ISupportInitialize)(this.edWidth)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.edPrecision)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.edScale)).BeginInit();
this.SuspendLayout();
//
// stName
//
this.stName.BackColor = System.Drawing.Color.Transparent;
this.stName.Location = new System.Drawing.Point(12, 10);
this.stName.Name = "stName";
this.stName.Size = new System.Drawing.Size(94, 20);
this.stName.TabIndex = 0;
this.stName.Text = "Name:";
this.stName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
//
// edName
//
this.edName.Location = new System.Drawing.Point(112, 10);
this.edName.Name = "edName";
this.edName.Size = new System.Drawing.Size(209, 20);
this.edName.TabIndex = 1;
//
// stDataType
//
this.stDataType.BackColor = System.Drawing.Color.Transparent;
this.stDataType.Location = new System.Drawing.Point(12, 38);
this.stDataType.Name = "stDataType";
this.stDataType.Size = new System.Drawing.Size(94, 20);
this.stDataType.TabIndex = 2;
this.stDataType.Text = "Data Type:";
this.stDataType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
//
// cbDataType
//
this.cbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.cbDataType.FormattingEnabled = true;
this.cbDataType.Location = new System.Drawing.Point(112, 37);
this.cbDataType.Name = "cbDataType";
this.cbDataType.Size = new System.Drawing.Size(209, 21);
this.cbDataType.TabIndex = 3;
this.cbDataType.SelectedIndexChanged += new System.EventHandler(this.cbDataType_SelectedIndexChanged);
//
// stWidth
//
this.stWidth.BackColor = System.Drawing.Color.Transparent;
this.stWidth.Location = new System.Drawing.Point(12, 65);
this.stWidth.Name = "stWidth";
this.stWidth.Size = new System.Drawing.Size(94, 20);
this.stWidth.TabIndex = 4;
this.stWidth.Text = "Width:";
this.stWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
//
// edWidth
//
this.edWidth.Location = new System.Drawing.Point(112, 65);
this.edWidth.Name = "edWidth";
this.edWidth.Size = new System.Drawing.Size(65, 20);
this.edWidth.TabIndex = 5;
//
// edPrecision
//
this.edPrecision.Location = new System.Drawing.Point(112, 91);
this.edPrecision.Name = "edPrecision";
this.edPrecision.Size = new System.Drawing.Size(65, 20);
this.edPrecision.TabIndex = 7;
//
// stPrecision
//
this.stPrecision.BackColor = System.Drawing.Color.Transparent;
this.stPrecision.Location = new System.Drawing.Point(12, 91);
this.stPrecision.Name = "stPrecision";
this.stPrecision.Size = new System.Drawing.Size(94, 20);
this.stPrecision.TabIndex = 6;
this.stPrecision.Text = "Precision:";
this.stPrecision.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
//
// edScale
//
this.edScale.Location = new System.Drawing.Point(112, 117);
this.edScale.Name = "edScale";
this.edScale.Size = new System.Drawing.Size(65, 20);
this.edScale.TabIndex = 9;
//
// stScale
//
this.stScale.BackColor = System.Drawing.Color.Transparent;
this.stScale.Location = new System.Drawing.Point(12, 117);
this.stScale.Name = "stScale";
this.stScale.Size = new System.Drawing.Size(94, 20);
this.stScale.TabIndex = 8;
this.stScale.Text = "Scale:";
this.stScale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
//
// cmdCancel
//
this.cmdCancel.Location = new System.Drawing.Point(246, 143);
this.cmdCancel.Name = "cmdCancel";
this.cmdCancel.Size = new System.Drawing.Size(75, 23);
this.cmdCancel.TabIndex = 12;
this.cmdCancel.Text = "Cancel";
this.cmdCancel.UseVisualStyleBackColor = true;
this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
//
// cmdOk
//
this.cmdOk.Location = new System.Drawing.Point(165, 143);
this.cmdOk.Name = "cmdOk";
this.cmdOk.Size = new System.Drawing.Size(75, 23);
this.cmdOk.TabIndex = 11;
this.cmdOk.Text = "OK";
this.cmdOk.UseVisualStyleBackColor = true;
this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
//
// cmdRetry
//
this.cmdRetry.Location = new System.Drawing.Point(12, 143);
this.cmdRetry.Name = "cmdRetry";
this.cmdRetry.Size = new System.Drawing.Size(147, 23);
this.cmdRetry.TabIndex = 10;
this.cmdRetry.Text = "Save && Add Another";
this.cmdRetry.UseVisualStyleBackColor = true;
this.cmdRetry.Click += new System.EventHandler(this.cmdRetry_Click);
//
// NewColumnForm
//
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.ClientSize = new System.Drawing.Size(332, 174);
this.Controls.Add(this.cmdRetry);
this.Controls.Add(this.cmdCancel);
this.Controls.Add(this.cmdOk);
this.Controls.Add(this.edScale);
this.Controls.Add(this.stScale);
this.Controls.Add(this.edPrecision);
this.Controls.Add(this.stPrecision);
this.Controls.Add(this.edWidth);
this.Controls.Add(this.stWidth);
this.Controls.Add(this.cbDataType);
this.Controls.Add(this.stDataType);
this.Controls.Add(this.edName);
this.Controls.Add(this.stName);
this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
this.MaximizeBox = false;
this.MinimizeBox = false;
this.Name = "NewColumnForm";
this.ShowIcon = false;
this.ShowInTaskbar = false;
this.Text = "New Column";
this.Load += new System.EventHandler(this.NewColumnForm_Load);
((System.ComponentModel.ISupportInitialize)(this.edWidth)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.edPrecision)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.edScale)).EndInit();
this.ResumeLayout(false);
this.PerformLayout();

}

#region Dispose

// Overrides dispose to clean up the component list.
protected override void Dispose(bool disposing) {
// InitializeComponent never assigns components, so the null check keeps Dispose from throwing.
if (disposing) {
if (components != null) {
components.Dispose();
}
} base.Dispose(disposing);
}
#endregion

private System.ComponentModel.IContainer components;

private System.Windows.Forms.Label stName;
private System.Windows.Forms.TextBox edName;
private System.Windows.Forms.Label stDataType;
private System.Windows.Forms.ComboBox cbDataType;
private System.Windows.Forms.Label stWidth;
private System.Windows.Forms.NumericUpDown edWidth;
private System.Windows.Forms.NumericUpDown edPrecision;
private System.Windows.Forms.Label stPrecision;
private System.Windows.Forms.NumericUpDown edScale;
private System.Windows.Forms.Label stScale;
private System.Windows.Forms.Button cmdCancel;
private System.Windows.Forms.Button cmdOk;
private System.Windows.Forms.Button cmdRetry;

/// <summary>
/// Output columns already defined; used only for the case-insensitive duplicate name check.
/// </summary>
private List<MatchUPData.Survivorship.Column>                      ExistingColumns;
/// <summary>
/// Upstream input columns; a new column whose name matches one of these copies its type and sizes
/// and is sourced from it.
/// </summary>
private Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumnCollection100 VirtualColumns;
/// <summary>
/// Null means create mode; SetColumn makes it edit mode, where SaveChanges overwrites this same
/// object in place.
/// </summary>
private MatchUPData.Survivorship.Column                                    Column;
/// <summary>
/// Type preselected in the list when a new column is being created.
/// </summary>
private Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType                                      DefaultStringType;

    /// <summary>
    /// The arguments are only stored here, and nothing reads them until the Load handler runs.
    /// </summary>
    public NewColumnForm(List<MatchUPData.Survivorship.Column> existingColumns_, Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumnCollection100 virtualColumns_, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType defaultStringType_) {
        ExistingColumns = existingColumns_;
        VirtualColumns = virtualColumns_;
        DefaultStringType = defaultStringType_;
        InitializeComponent();
    }

/// <summary>
/// Must be called before the form is shown, because only the Load handler copies Column into the
/// controls.
/// </summary>
public void SetColumn(MatchUPData.Survivorship.Column column) {
    Column = column;
}

/// <summary>
/// Returns the new or edited column after OK or Retry; in create mode it stays null after Cancel,
/// since Column is only assigned once SaveChanges passes every check.
/// </summary>
public MatchUPData.Survivorship.Column GetColumn() {
    return Column;
}

/// <summary>
/// Items must be added before SelectedIndex is set, and setting SelectedIndex fires
/// cbDataType_SelectedIndexChanged, which sets the width range before a width value is assigned.
/// For a new column the width of 20 lands inside the 1 to 4000 range that DT_WSTR gets.
/// </summary>
private void NewColumnForm_Load(object sender, EventArgs e) {
    for (int c = 0; c < AllowedDataTypes.Length; ++c) {
        cbDataType.Items.Add(new QuadeVik.MDStringTagItem(AllowedDataTypes[c].ToString(), (int)AllowedDataTypes[c]));
    } if (Column != null) {
        edName.Text = Column.Name;
        cbDataType.SelectedIndex = QuadeVik.MDStringTagItem.FindItem(cbDataType.Items, (int)Column.DataType);
        edWidth.Value = Column.Length;
        edPrecision.Value = Column.Precision;
        edScale.Value = Column.Scale;
        cmdRetry.Visible = false;
    } else {
        cbDataType.SelectedIndex = QuadeVik.MDStringTagItem.FindItem(cbDataType.Items, (int)DefaultStringType);
        edWidth.Value = 20;
        cmdRetry.Visible = true;
    }
}

/// <summary>
/// Returns false with no message while the Cancel button has focus, so nothing is saved. In edit
/// mode, a name unchanged apart from case skips the duplicate check, so the column's own entry in
/// ExistingColumns does not block it. An empty name is not rejected here.
/// </summary>
private bool VerifyName() {

    if (cmdCancel.Focused) {
        return false;
    }
    if (Column == null || string.Compare(Column.Name, edName.Text.Trim(), true) != 0) {
        foreach (MatchUPData.Survivorship.Column e in ExistingColumns) {
            if (string.Compare(e.Name, edName.Text.Trim(), true) == 0) {
                QuadeVik.MDMessageBox.Show("An output column with this name already exists.", "Column Exists", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                edName.Focus();
                return false;
            }
        }
    }
    // For a new column whose name matches an input column (trimmed, ignoring case), the type,
    // width, precision and scale are copied from that input column. This overwrites what the user
    // chose, and because SaveChanges runs it before reading the controls, the copied values are
    // the ones saved. An input type not offered in the list copies nothing.
    if (Column == null) {
        foreach (Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumn100 t in VirtualColumns) {
            if (string.Compare(t.Name, edName.Text.Trim(), true) == 0) {
                // Only DT_WSTR among the string types is in AllowedDataTypes, so DT_STR, DT_TEXT
                // and DT_NTEXT input columns are mapped to it, allowing FindItem to find a list
                // entry.
                Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType tempDT = ((t.DataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR || t.DataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_TEXT) || t.DataType == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NTEXT) ? Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR : t.DataType;
                int typeIndex = QuadeVik.MDStringTagItem.FindItem(cbDataType.Items, (int)tempDT);
                if (typeIndex >= 0) {
                    cbDataType.SelectedIndex = typeIndex;
                    // Setting SelectedIndex just above has already fired the type handler, so the
                    // clamp uses the new type's range. For example, a DT_STR input of length 6000
                    // becomes DT_WSTR with width 4000, and a DT_I4 input of length 0 stays 0.
                    edWidth.Value = Math.Min(Math.Max(t.Length, edWidth.Minimum), edWidth.Maximum);
                    edPrecision.Value = t.Precision;
                    edScale.Value = t.Scale;
                }
            }
        }
    } return true;
}

    /// <summary>
    /// Width is enabled only for DT_STR and DT_WSTR, precision only for DT_NUMERIC, and scale for
    /// the fractional time types, DT_DECIMAL and DT_NUMERIC. Disabled fields keep their values and
    /// are still saved. NumericUpDown pulls its value into a new range, so switching from DT_STR
    /// width 6000 to DT_WSTR clamps it to 4000. Maxima are only set for the listed types, so other
    /// types keep whatever maximum was last set.
    /// </summary>
    private void cbDataType_SelectedIndexChanged(object sender, EventArgs e) {
    Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType dt = (Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType)((QuadeVik.MDStringTagItem)cbDataType.SelectedItem).Value;
    edWidth.Enabled = dt == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR || dt == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR;
    edPrecision.Enabled = dt == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NUMERIC;
    edScale.Enabled = dt == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIME2 || dt == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMPOFFSET || (dt == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMP2 || dt == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DECIMAL ||
    dt == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NUMERIC);
    if (dt == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR) {
        edWidth.Minimum = 1;
        edWidth.Maximum = 8000;
    } else if (dt == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR) {
        edWidth.Minimum = 1;
        edWidth.Maximum = 4000;
    } else {
        edWidth.Minimum = 0;
    } if (dt == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NUMERIC) {
        edPrecision.Maximum = 38;
    } if (dt == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIME2 || dt == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMPOFFSET || dt == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMP2) {
        edScale.Maximum = 7;
    } else if (dt == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DECIMAL) {
        edScale.Maximum = 28;
    } else if (dt == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NUMERIC) {
        edScale.Maximum = 38;
    }
}

    /// <summary>
    /// Saves and returns Retry, so the caller can open the dialog again for another column. The
    /// form stays open if saving fails.
    /// </summary>
    private void cmdRetry_Click(object sender, EventArgs e) {
    if (SaveChanges()) {
        DialogResult = System.Windows.Forms.DialogResult.Retry;
    }
}

    private void cmdOk_Click(object sender, EventArgs e) {
    if (SaveChanges()) {
        DialogResult = System.Windows.Forms.DialogResult.OK;
    }
}

    private void cmdCancel_Click(object sender, EventArgs e) {
    DialogResult = System.Windows.Forms.DialogResult.Cancel;
}

/// <summary>
/// Opens the pass-through help page through the shell.
/// </summary>
private void cmdHelp_Click(object sender, EventArgs e) {
    System.Diagnostics.Process.Start(QuadeVik.MDHelpUrlsLoc.MatchUpSurvivorshipPassThroughHtm);
}

/// <summary>
/// VerifyName runs first and can stop the save. The scale check applies only to DT_NUMERIC and
/// rejects only a scale greater than the precision: precision 5 with scale 5 passes, while scale 6
/// fails.
/// </summary>
private bool SaveChanges() {

    if ( ! VerifyName()) {
        return false;
    }
    Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType dt = (Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType)((QuadeVik.MDStringTagItem)cbDataType.SelectedItem).Value;
    if (dt == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NUMERIC && edScale.Value > edPrecision.Value) {
        QuadeVik.MDMessageBox.Show("Scale must be less than Precision.", "Invalid Scale", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        edPrecision.Focus();
        return false;
    } if (Column == null) {
        // Compares the trimmed name against input column names, ignoring case.
        bool exists = false;
        foreach (Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumn100 t in VirtualColumns) {
            if (string.Compare(t.Name, edName.Text.Trim(), true) == 0) {
                exists = true;
            }
        } Column = new MatchUPData.Survivorship.Column();
        // A new column gets the Copy consolidation, default ascending prioritization and fresh
        // evaluators for both expressions.
        Column.Output = true;
        Column.Name = edName.Text.Trim();
        Column.DataType = dt;
        Column.Length = (int)edWidth.Value;
        Column.Precision = (int)edPrecision.Value;
        Column.Scale = (int)edScale.Value;
        Column.CodePage = (dt == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR || dt == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_TEXT) ? 65001 : 0;
        Column.Consolidation = MatchUPData.Survivorship.eConsolidation.Copy;
        // A new column named like an input column takes its value from that column. Otherwise
        // its source column is left empty.
        Column.SurvivorshipSource = MatchUPData.Survivorship.eOutputSource.Column;
        Column.SourceColumn = exists ? edName.Text.Trim() : "";
        Column.SourceExpression = new MatchUPEvaluator();
        Column.Prioritization = MatchUPData.Survivorship.ePrioritization.Default;
        Column.PrioritizationExpression = new MatchUPEvaluator();
        Column.PrioritizationOrder = QuadeVik.MDExpressionBuilderForm.eOrder.Ascending;
    } else {
        // Edit mode rewrites only the output flag, name, type, sizes and code page. Consolidation,
        // source and prioritization settings stay as they were.
        Column.Output = true;
        Column.Name = edName.Text.Trim();
        Column.DataType = dt;
        Column.Length = (int)edWidth.Value;
        Column.Precision = (int)edPrecision.Value;
        Column.Scale = (int)edScale.Value;
        Column.CodePage = (dt == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR || dt == Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_TEXT) ? 65001 : 0;
    } return true;
}

/// <summary>
/// Fixes the order of the type list, and any type missing here cannot be selected or matched by
/// FindItem.
/// </summary>
private static readonly Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType[] AllowedDataTypes = new Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType[] {
    	Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_BOOL,
    	Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I1,
    	Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I2,
    	Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4,
    	Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I8,
    	Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI1,
    	Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI2,
    	Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI4,
    	Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_UI8,
    	Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DECIMAL,
    	Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_CY,
    	Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NUMERIC,
    	Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R4,
    	Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8,
    	Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR,
    	Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DATE,
    	Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBDATE,
    	Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIME,
    	Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIME2,
    	Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMP,
    	Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMPOFFSET,
    	Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DBTIMESTAMP2,
    	Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_FILETIME };

}
}
