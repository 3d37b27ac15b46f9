/*
 * Builds and reads back the field-mapping and options tabs of the MatchUP editor, moving values
 * between the grids and check boxes and the shared `this.Data.MatchUP` settings. Loaders such as
 * AddMappingRow, InitializeOptionControls and SetOptionControlData fill controls and wrap UI
 * changes in `Invoke`. The Get methods copy the control state back into the settings. The
 * SetXxxError methods switch to the tab that owns a reported error, then focus or balloon the
 * control named in it. The golden-record handlers keep the grid rows and `GRAlgorithmOrder` in the
 * same order, and lock editing outside the Full version.
 */
namespace ZensaNo
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Data.SqlClient;
  using System.Drawing;
  using System.Drawing.Text;
  using System.Reflection;
  using System.Resources;
  using System.Windows.Forms;
  using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
  using Microsoft.SqlServer.Dts.Runtime.Wrapper;
  using QuadeVik;

  public partial class MatchUPForm : MDSSISForm
  {
    /// <summary>
    /// Appends one row to a mapping grid with three cells: a read-only item label, a combo of input
    /// column names, and a combo of data-type labels allowed for that item. A negative `pin_` or a
    /// detached input leaves the column list empty, so only the placeholder or the current value
    /// can be picked.
    /// </summary>
    private void AddMappingRow(DataGridView dataGrid_, mdMatchcode matchcode_, int pin_, int pos_, string field_, int mappingType_)
    {
      int i;
      IDTSVirtualInputColumnCollection100 columns = null;
      if ((pin_ >= 0) && this.ComponentMetaData.InputCollection[pin_].IsAttached)
      {
        columns = this.ComponentMetaData.InputCollection[pin_].GetVirtualInput().VirtualInputColumnCollection;
      }
      DataGridViewRow row = new DataGridViewRow();
      int index = row.Cells.Add(new DataGridViewTextBoxCell());
      row.Cells[index].Value = matchcode_.GetMappingItemLabel(pos_);
      row.Cells[index].ReadOnly = true;
      index = row.Cells.Add(new DataGridViewComboBoxCell());
      // An empty or placeholder field gets the placeholder entry; a real field skips it, so the
      // placeholder cannot be chosen again once a column is set.
      if ((field_ == "[Select Mapping]") || (field_ == ""))
      {
        ((DataGridViewComboBoxCell)row.Cells[index]).Items.Add("[Select Mapping]");
      }
      else
      {

                // Only the country type and address types 2 through 8 get the UNMAP choice.
                if (((matchcode_.GetMappingItemType(pos_) == mdMatchcode.MatchcodeMappingTarget.CountryType) ||
                    (matchcode_.GetMappingItemType(pos_) == mdMatchcode.MatchcodeMappingTarget.Address2Type)) ||
                    ((matchcode_.GetMappingItemType(pos_) == mdMatchcode.MatchcodeMappingTarget.Address3Type) ||
                     (matchcode_.GetMappingItemType(pos_) == mdMatchcode.MatchcodeMappingTarget.Address4Type)) ||
                    ((matchcode_.GetMappingItemType(pos_) == mdMatchcode.MatchcodeMappingTarget.Address5Type) ||
                     (matchcode_.GetMappingItemType(pos_) == mdMatchcode.MatchcodeMappingTarget.Address6Type)) ||
                    ((matchcode_.GetMappingItemType(pos_) == mdMatchcode.MatchcodeMappingTarget.Address7Type) ||
                     (matchcode_.GetMappingItemType(pos_) == mdMatchcode.MatchcodeMappingTarget.Address8Type)))
        {
                    
          ((DataGridViewComboBoxCell) row.Cells[index]).Items.Add(UNMAP);
        }
      }
      if (columns != null)
      {
        foreach (IDTSVirtualInputColumn100 column in columns)
        {
          ((DataGridViewComboBoxCell) row.Cells[index]).Items.Add(column.Name);
        }
      }
      // A combo cell's value must be one of its items. A saved field missing from the upstream
      // columns, for example "OldCol", is inserted at the top so it still shows as selected.
      if (!((DataGridViewComboBoxCell) row.Cells[index]).Items.Contains(field_))
      {
        ((DataGridViewComboBoxCell) row.Cells[index]).Items.Insert(0, field_);
      }
      ((DataGridViewComboBoxCell) row.Cells[index]).Value = field_;
      index = row.Cells.Add(new DataGridViewComboBoxCell());
      // The data-type labels come from the item's mapping type, numbered from 1 up to the allowed
      // count inclusive.
      int allowedInputMappingCount = matchcode_.GetAllowedInputMappingCount(matchcode_.GetMappingItemType(pos_));
      for (i = 1; i <= allowedInputMappingCount; i++)
      {
        ((DataGridViewComboBoxCell) row.Cells[index]).Items.Add(matchcode_.GetAllowedInputMappingLabel(matchcode_.GetMappingItemType(pos_), i));
      }
      // A stored type of 0, or one whose label is not allowed for this item, falls back to the
      // "[Select Data Type]" placeholder, inserted first and selected.
      if ((mappingType_ == 0) || !((DataGridViewComboBoxCell)row.Cells[index]).Items.Contains(matchcode_.GetInputMappingLabel((mdMatchcode.MatchcodeMapping)mappingType_)))
      {
        ((DataGridViewComboBoxCell) row.Cells[index]).Items.Insert(0, "[Select Data Type]");
        ((DataGridViewComboBoxCell) row.Cells[index]).Value = "[Select Data Type]";
      }
      else
      {
        ((DataGridViewComboBoxCell) row.Cells[index]).Value = matchcode_.GetInputMappingLabel((mdMatchcode.MatchcodeMapping)mappingType_);
      }
      // Only the add to the grid goes through `Invoke`, which runs it on the form's UI thread; the
      // row itself is built on the calling thread.
      this.Invoke(new MyAction(() => 
      {
        dataGrid_.Rows.Add(row);
      }));
    }
    
    /// <summary>
    /// Rebuilds the stored mappings from both grids, clearing the old ones first, so rows removed
    /// or left unset do not keep stale entries.
    /// </summary>
    private void GetMappingControlData()
    {
      mdMatchcode matchcode = new mdMatchcode();
      this.Data.MatchUP.ClearMappings();
      for (int i = 0; i < dgSourceMapping.Rows.Count; i++)
      {
        // A value starting with "[" is a placeholder such as "[Select Mapping]", and such rows are
        // treated as unmapped.
        if (!(((dgSourceMapping.Rows[i].Cells[1].Value.ToString())
          .StartsWith("[")) || 
          (dgSourceMapping.Rows[i].Cells[1].Value.ToString()
          .Equals("[No Mapping]"))))
        {
          // A mapped source row stores the column name and the type parsed back from the label in
          // the third cell.
          this.Data.MatchUP
            .AddSourceMapping(dgSourceMapping.Rows[i].Cells[1].Value.ToString(),
                              matchcode.ParseInputMappingLabel(dgSourceMapping.Rows[i].Cells[2].Value.ToString()));
              
        }
        else if (dgSourceMapping.Rows[i].Cells[0].Value.ToString().Equals("Country"))
        {
          // An unmapped Country row still adds an entry with an empty field name and the Country
          // type. Every source row therefore produces exactly one mapping, whatever its state.
          this.Data.MatchUP.AddSourceMapping("", matchcode.ParseInputMappingLabel("Country"));
        }
        else
        {
          this.Data.MatchUP.AddSourceMapping("", matchcode.ParseInputMappingLabel(dgSourceMapping.Rows[i].Cells[2].Value.ToString()));
        }
      }
      
      // Lookup rows are added only when mapped, so the lookup mapping list can be shorter than the
      // grid.
      for (int i = 0; i < dgLookupMapping.Rows.Count; i++)
      {            
        if (!((dgLookupMapping.Rows[i].Cells[1].Value.ToString()).StartsWith("[")))
        {
          this.Data.MatchUP
            .AddLookupMapping(dgLookupMapping.Rows[i].Cells[1].Value.ToString(),
                              matchcode.ParseInputMappingLabel(dgLookupMapping.Rows[i].Cells[2].Value.ToString()));
        }
      }
      // The default country is read only while its combo is shown; otherwise the stored value is
      // left as it was.
      if (this.cbDefaultCountry.Visible)
      {
        this.Data.MatchUP.DefaultCountry = QuadeVik.IsoConverter.GetIso2FromCountryName(this.cbDefaultCountry.Text);
      }
    }
    
    /// <summary>
    /// Commits the default country as soon as the drop-down closes, converted from the shown
    /// country name to its two-letter ISO code.
    /// </summary>
    private void cbDefaultCountry_DropDownClosed(object sender, EventArgs e)
    {
        this.Data.MatchUP.DefaultCountry = QuadeVik.IsoConverter.GetIso2FromCountryName(this.cbDefaultCountry.Text);
    }

    /// <summary>
    /// Shows a mapping error on the Field Mapping tab. The error's Control string names the grid in
    /// its first 15 characters and may carry a row and a column, such as "dgLookupMapping:2:1".
    /// </summary>
    private void SetMappingControlError(MDSSISDataStore.ErrorInfo error_)
    {
      DataGridView view = null;
      this.tcTabControl.SelectedIndex = this.tcTabControl.TabPages.IndexOf(this.tpFieldMapping);
      if (error_.Control.Substring(0, 15) == "dgSourceMapping")
      {
        view = this.dgSourceMapping;
      }
      else if (error_.Control.Substring(0, 15) == "dgLookupMapping")
      {
        view = this.dgLookupMapping;
      }
      if (view != null)
      {
        // For "dgSourceMapping:3:2", the split gives three parts: row 3 and column 2.
        string[] parts = error_.Control.Split(new char[] { ':' });
        view.Focus();
        // The balloon is shown on the grid first and is moved to the cell only when the row and
        // column are given and in range.
        base.ShowBalloon(view, error_.ShortMessage, error_.LongMessage);
        if (parts.Length >= 3)
        {
          int rowIndex = int.Parse(parts[1]);
          int columnIndex = int.Parse(parts[2]);
          // The column bound is checked against the first row's cell count, since every mapping
          // row has the same cells.
          if ((rowIndex < view.RowCount) && (columnIndex < view.Rows[0].Cells.Count))
          {
            view.Rows[rowIndex].Cells[columnIndex].Selected = true;
            Rectangle rectangle = view.RectangleToScreen(view.GetCellDisplayRectangle(columnIndex, rowIndex, true));
            // Places the balloon at the lower-right corner of the cell in screen coordinates, so
            // it points at the faulty cell.
            Balloon.SetBalloonPosition(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height);
          }
        }
      }
    }

    private void MappingTabClicked()
    {
      this.SetMappingControlData();
    }

    /// <summary>
    /// A single click puts the current cell into edit mode and, for the two combo columns, opens
    /// the drop-down at once instead of needing a second click.
    /// </summary>
    private void dgSourceMapping_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
      if (this.dgSourceMapping.CurrentCell != null)
      {
        this.dgSourceMapping.BeginEdit(true);
        // The editing control exists only after BeginEdit succeeds; the read-only label column has
        // none.
        if (this.dgSourceMapping.EditingControl != null)
        {
          // Only columns 1 and 2 hold combo cells, so the cast to ComboBox is limited to them.
          if ((this.dgSourceMapping.CurrentCell.ColumnIndex == 1) || (this.dgSourceMapping.CurrentCell.ColumnIndex == 2))
          {
            ((ComboBox) this.dgSourceMapping.EditingControl).DroppedDown = true;
          }
        }
      }
    }

    /// <summary>
    /// Same single-click drop-down behaviour as the source grid, for the lookup grid.
    /// </summary>
    private void dgLookupMapping_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
      if (this.dgLookupMapping.CurrentCell != null)
      {
        this.dgLookupMapping.BeginEdit(true);
        if (this.dgLookupMapping.EditingControl != null)
        {
          if ((this.dgLookupMapping.CurrentCell.ColumnIndex == 1) || (this.dgLookupMapping.CurrentCell.ColumnIndex == 2))
          {
            ((ComboBox)this.dgLookupMapping.EditingControl).DroppedDown = true;
          }
        }
      }
    }
        
        /// <summary>
        /// Prepares the Options tab. It hides lookup-only parts when no lookup input is attached,
        /// and pairs each output check box with its output field name. It then loads the saved
        /// values through SetOptionControlData, so OutputObjects must be built before that call.
        /// </summary>
        private void InitializeOptionControls(IDTSVirtualInputColumnCollection100 virtualColumns_)
        {
            if ((this.LookupPin == -1) || !this.ComponentMetaData.InputCollection[this.LookupPin].IsAttached)
            {
                this.Invoke(new MyAction(() => 
                {
                    this.tcTabControl.TabPages.Remove(this.tpLookupPassThrough);
                }));
            }
            // Only string, text and the listed numeric types may be offered as output column
            // types.
            DataType[] allowedDataTypes = new [] { DataType.DT_STR, DataType.DT_TEXT, DataType.DT_NTEXT, DataType.DT_WSTR, DataType.DT_NUMERIC, DataType.DT_R8, DataType.DT_I8, DataType.DT_UI8 };
            this.OutputObjects = new FieldInfo[5];
            // OutputObjects order is result code, dupe count, dupe group, matchcode key,
            // survivorship diagnostic; the Set and Get methods rely on these positions.
            this.OutputObjects[0] = new FieldInfo(this.cbOutResultCode, MatchUPData.MatchUPObject.eOutputFields.OutResultCodes.ToString());
            this.OutputObjects[1] = new FieldInfo(this.cbOutDupeCount, MatchUPData.MatchUPObject.eOutputFields.OutDupeCount.ToString());
            this.OutputObjects[2] = new FieldInfo(this.cbOutDupeGroup, MatchUPData.MatchUPObject.eOutputFields.OutDupeGroup.ToString());
            this.OutputObjects[3] = new FieldInfo(this.cbOutMatchcodeKey, MatchUPData.MatchUPObject.eOutputFields.OutMatchcodeKey.ToString());
                    this.OutputObjects[4] = new FieldInfo(this.cbDiagnosticSurvivorship,
                        MatchUPData.MatchUPObject.eOutputFields.OutSurvivorshipDiagnostic.ToString());
            this.Invoke(new MyAction(() => 
            {
              this.InitializeFieldObjects(this.OutputObjects, allowedDataTypes, virtualColumns_);
            }));
            // Without an attached lookup input, the lookup options are greyed and disabled rather
            // than removed.
            if (((this.LookupPin < 0) || !this.ComponentMetaData.InputCollection[this.LookupPin].IsAttached))
            {
                this.Invoke(new MyAction(() => { this.gbLookupOptions.ForeColor = Color.Gray; }));
                this.Invoke(new MyAction(() => { this.rbLookupSuppress.Enabled = false; }));
                this.Invoke(new MyAction(() => { this.rbLookupIntersect.Enabled = false; }));
                this.Invoke(new MyAction(() => { this.cbLookupNoPurge.Enabled = false; }));
                
            }
            this.SetOptionControlData();
        }
        
        /// <summary>
        /// Fills the Options tab from the saved settings. It also rebuilds the golden-record grid
        /// in the current algorithm order and sizes the grid to show all its rows.
        /// </summary>
        private void SetOptionControlData()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();

            this.SetFieldControlData(this.OutputObjects[0], this.Data.MatchUP.OutputFields[0]);
            // Positions 1 and 2 are crossed on purpose: the dupe-count control uses
            // OutputFields[2] and the dupe-group control uses OutputFields[1].
            // GetOptionControlData uses the same crossing.
            this.SetFieldControlData(this.OutputObjects[1], this.Data.MatchUP.OutputFields[2]);
            this.SetFieldControlData(this.OutputObjects[2], this.Data.MatchUP.OutputFields[1]);
            this.SetFieldControlData(this.OutputObjects[3], this.Data.MatchUP.OutputFields[3]);
            this.SetFieldControlData(this.OutputObjects[4], this.Data.MatchUP.OutputFields[4]);
            
            this.Invoke(new MyAction(() =>
            {
                this.rbLookupIntersect.Checked = (this.Data.MatchUP.LookupBehavior == MatchUPData.MatchUPObject.eLookupBehavior.Intersect);
            }));
            this.Invoke(new MyAction(() =>
            {
                this.rbLookupSuppress.Checked = (this.Data.MatchUP.LookupBehavior == MatchUPData.MatchUPObject.eLookupBehavior.Suppress);
            }));
            this.Invoke(new MyAction(() =>
            {
                this.cbLookupNoPurge.Checked = this.Data.MatchUP.NoPurge;
            }));
            style = new DataGridViewCellStyle();
            style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Invoke(new MyAction(() =>
            {
                this.dgGoldenRecord.ForeColor = Color.Black;
            }));
            // Column 0, the position number, keeps its designer style; the regular 8.25 pt font is
            // applied from column 1 on.
            for (int i = 1; i < this.dgGoldenRecord.Columns.Count; i++)
            {
                this.dgGoldenRecord.Columns[i].HeaderCell.Style = style;
                this.dgGoldenRecord.Columns[i].DefaultCellStyle = style;
            }
            // The height starts at the header height and grows by each row's height plus one
            // pixel. With a 23-pixel header and four 22-pixel rows it ends at 23 + 4 × 23 = 115.
            int dgHeight = this.dgGoldenRecord.ColumnHeadersHeight;
            this.Invoke(new MyAction(() =>
            {
              this.dgGoldenRecord.Rows.Clear();
            }));

            // Each row is the algorithm at position i. The enabled flags and names are looked up
            // by the algorithm's enum value, not by its position.
            for (int i = 0; i < this.Data.MatchUP.GRAlgorithmOrder.Length; i++)
            {
              DataGridViewRow row = new DataGridViewRow();
              int index = row.Cells.Add(new DataGridViewTextBoxCell());
              // The first column shows the 1-based position, for example "1" for the first
              // algorithm in the order.
              row.Cells[index].Value = (i + 1).ToString();
              index = row.Cells.Add(new DataGridViewCheckBoxCell());
              row.Cells[index].Value = this.Data.MatchUP.GRAlgorithmEnabled[(int)this.Data.MatchUP.GRAlgorithmOrder[i]];
              index = row.Cells.Add(new DataGridViewTextBoxCell());
              row.Cells[index].Value = this.GRAlgorithms[(int)this.Data.MatchUP.GRAlgorithmOrder[i]];
              // Name and settings text are grey for a disabled algorithm and use the normal window
              // text colour otherwise.
              row.Cells[index].Style.ForeColor = this.Data.MatchUP.GRAlgorithmEnabled[(int)this.Data.MatchUP.GRAlgorithmOrder[i]] ? SystemColors.WindowText : SystemColors.GrayText;
              index = row.Cells.Add(new DataGridViewTextBoxCell());
              row.Cells[index].Value = this.GRSettingsString(this.Data.MatchUP.GRAlgorithmOrder[i]);
              row.Cells[index].Style.ForeColor = this.Data.MatchUP.GRAlgorithmEnabled[(int)this.Data.MatchUP.GRAlgorithmOrder[i]] ? SystemColors.WindowText : SystemColors.GrayText;
              // The button cell in column 4 opens that algorithm's settings dialog; see
              // dgGoldenRecord_CellContentClick.
              index = row.Cells.Add(new DataGridViewButtonCell());
              row.Cells[index].Value = "...";
              this.Invoke(new MyAction(() =>
              {
                this.dgGoldenRecord.Rows.Add(row);
              }));
              dgHeight += row.Height + 1;
		    }
            
            this.Invoke(new MyAction(() =>
            {
              this.dgGoldenRecord.Height = dgHeight;
            }));
            
        }

        /// <summary>
        /// Copies the Options tab back into the settings, using the same crossed positions 1 and 2
        /// as SetOptionControlData.
        /// </summary>
        private void GetOptionControlData()
        {
            this.GetFieldControlData(this.OutputObjects[0],          ref this.Data.MatchUP.OutputFields[0]);
            this.GetFieldControlData(this.OutputObjects[1],          ref this.Data.MatchUP.OutputFields[2]);
            this.GetFieldControlData(this.OutputObjects[2],          ref this.Data.MatchUP.OutputFields[1]);
            this.GetFieldControlData(this.OutputObjects[3],          ref this.Data.MatchUP.OutputFields[3]);
            this.GetFieldControlData(this.OutputObjects[4], ref this.Data.MatchUP.OutputFields[4]);
            // When a matchcode key output is named, its size is taken from the key size reported
            // for the chosen matchcode.
            if (this.Data.MatchUP.OutputFields[3].FieldName != "")
            {
                mdHybrid hybridExpression = new mdHybrid();
                // Lite and Community versions use a license string from the library's decrypt
                // helper; other versions use the configured license.
                if ((this.Settings.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Lite) ||
                    (this.Settings.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Community))
                {
                    hybridExpression.SetLicenseString(QuadeVik.mdLicense.DecryptString(""));
                }
                else
                {
                    hybridExpression.SetLicenseString(this.Settings.License);
                }
                hybridExpression.SetPathToMatchUpFiles(this.Settings.DataPath);
                hybridExpression.SetMatchcodeName(this.cbMatchcode.Text);
                // The size is changed only when the data files load; otherwise the previous size
                // stays. The object is disposed in both cases.
                if (hybridExpression.InitializeDataFiles() == mdHybrid.ProgramStatus.Success)
                {
                    this.Data.MatchUP.OutputFields[3].Size = hybridExpression.GetKeySize();
                }
                hybridExpression.Dispose();
            }
            // The behaviour is cast from 1 when Intersect is checked, and from 0 otherwise.
            this.Data.MatchUP.LookupBehavior = (MatchUPData.MatchUPObject.eLookupBehavior)((this.rbLookupIntersect.Checked ? 1 : 0) + (this.rbLookupSuppress.Checked ? 0 : 0));
            this.Data.MatchUP.NoPurge = this.cbLookupNoPurge.Checked;
        }
        
        /// <summary>
        /// Switches to the Options tab and shows the balloon on the first output whose control name
        /// matches the error. With no match, only the tab changes.
        /// </summary>
        private void SetOptionControlError(MDSSISDataStore.ErrorInfo error_)
        {
            this.tcTabControl.SelectedIndex = this.tcTabControl.TabPages.IndexOf(this.tpOptions);
            for (int i = 0; i < this.OutputObjects.Length; i++)
            {
                if (this.OutputObjects[i].Control == error_.Control)
                {
                    this.OutputObjects[i].Field.Focus();
                    this.OutputObjects[i].Field.ShowBalloon(error_.ShortMessage, error_.LongMessage);
                    return;
                }
            }
        }

    /// <summary>
    /// Opens the Last Updated settings dialog with the error shown. It restores and saves the
    /// dialog's window position, then refreshes the settings text of every golden-record row, since
    /// the dialog works on the shared Data.
    /// </summary>
    private void SetGRLastUpdatedError(MDSSISDataStore.ErrorInfo error_)
    {
            // The source input's virtual columns are the column choices the dialog offers.
            IDTSVirtualInputColumnCollection100 virtualColumns_ = this.ComponentMetaData.InputCollection[this.SourcePin].GetVirtualInput().VirtualInputColumnCollection;
            GRLastUpdatedForm form = new GRLastUpdatedForm(this.Data, virtualColumns_);
            this.Settings.SetWindowPos(form, MatchUPSettings.eForms.GRLastUpdated);
            form.SetError(error_);
            form.ShowDialog();
            this.Settings.SaveWindowPos(form, MatchUPSettings.eForms.GRLastUpdated);
            // Row i is refreshed from GRAlgorithmOrder[i], which relies on the grid rows being in
            // the same order as that array.
            for (int i = 0; i < this.dgGoldenRecord.Rows.Count; i++)
            {
                this.dgGoldenRecord.Rows[i].Cells[3].Value = this.GRSettingsString(this.Data.MatchUP.GRAlgorithmOrder[i]);
            }
    }

    /// <summary>
    /// Same sequence as SetGRLastUpdatedError, for the Most Complete settings dialog.
    /// </summary>
    private void SetGRMostCompleteError(MDSSISDataStore.ErrorInfo error_)
    {
            IDTSVirtualInputColumnCollection100 virtualColumns_ = this.ComponentMetaData.InputCollection[this.SourcePin].GetVirtualInput().VirtualInputColumnCollection;
            GRMostCompleteForm form = new GRMostCompleteForm(this.Data, virtualColumns_);
            this.Settings.SetWindowPos(form, MatchUPSettings.eForms.GRMostComplete);
            form.SetError(error_);
            form.ShowDialog();
            this.Settings.SaveWindowPos(form, MatchUPSettings.eForms.GRMostComplete);
            for (int i = 0; i < this.dgGoldenRecord.Rows.Count; i++)
            {
                this.dgGoldenRecord.Rows[i].Cells[3].Value = this.GRSettingsString(this.Data.MatchUP.GRAlgorithmOrder[i]);
            }
    }

    /// <summary>
    /// Same sequence as SetGRLastUpdatedError, for the data quality score dialog.
    /// </summary>
    private void SetGRDataQualityError(MDSSISDataStore.ErrorInfo error_)
    {
      IDTSVirtualInputColumnCollection100 virtualColumns_ = this.ComponentMetaData.InputCollection[this.SourcePin].GetVirtualInput().VirtualInputColumnCollection;
      GRDataQuality form = new GRDataQuality(this.Data, virtualColumns_);
      this.Settings.SetWindowPos(form, MatchUPSettings.eForms.GRDataQualityScore);
      form.SetError(error_);
      form.ShowDialog();
      this.Settings.SaveWindowPos(form, MatchUPSettings.eForms.GRDataQualityScore);
      for (int i = 0; i < this.dgGoldenRecord.Rows.Count; i++)
      {
        this.dgGoldenRecord.Rows[i].Cells[3].Value = this.GRSettingsString(this.Data.MatchUP.GRAlgorithmOrder[i]);
      }
    }

    /// <summary>
    /// Opens the expression builder with the stored custom expression, its order and the error.
    /// Expression and order are written back only when the dialog returns OK.
    /// </summary>
    private void SetGRCustomExpressionError(MDSSISDataStore.ErrorInfo error_)
    {
      QuadeVik.MDExpressionBuilderForm form = new QuadeVik.MDExpressionBuilderForm(this.Settings.GoldenRecordExpressions, QuadeVik.MDExpressionBuilderForm.eOptions.Order);
      form.SetExpression(this.Data.MatchUP.GRCustomExpression);
      form.SetOrder(this.Data.MatchUP.GRCustomOrder);
            form.SetHelpURL(QuadeVik.MDHelpUrlsLoc.MatchUpOptionsHtm);
      form.SetError(error_);
      this.Settings.SetWindowPos(form, MatchUPSettings.eForms.ExpressionBuilder);
      // Cancelling keeps the old expression, but the window position is still saved and the rows
      // are still refreshed.
      if (form.ShowDialog() == DialogResult.OK)
      {
        this.Data.MatchUP.GRCustomExpression = (MatchUPEvaluator) form.GetExpression();
        this.Data.MatchUP.GRCustomOrder = form.GetOrder();
      }
      this.Settings.SaveWindowPos(form, MatchUPSettings.eForms.ExpressionBuilder);
      for (int i = 0; i < this.dgGoldenRecord.Rows.Count; i++)
      {
        this.dgGoldenRecord.Rows[i].Cells[3].Value = this.GRSettingsString(this.Data.MatchUP.GRAlgorithmOrder[i]);
      }
    }

/// <summary>
/// Moves the selected golden-record algorithm one place up, in both GRAlgorithmOrder and the grid.
/// Non-Full versions only get the unavailable-feature dialog.
/// </summary>
private void bnGoldenRecordUp_Click(object sender_, EventArgs e_)
{
    if (this.Settings.MatchUPVersion != MatchUPSettings.eMatchUPVersion.Full)
    {
        UnavailableFeatureForm form = new UnavailableFeatureForm(this.Settings.MatchUPVersion);
        form.ShowDialog();
    }
    else
    {
        // The first row cannot move up.
        if (this.dgGoldenRecord.CurrentRow.Index > 0)
        {
            // Swaps the order entries at the current position and the one above. For example, at
            // index 2, entries 1 and 2 change places.
            MatchUPData.MatchUPObject.eGRAlgorithm eGRAlgorithm = this.Data.MatchUP.GRAlgorithmOrder[this.dgGoldenRecord.CurrentRow.Index - 1];
            this.Data.MatchUP.GRAlgorithmOrder[this.dgGoldenRecord.CurrentRow.Index - 1] = this.Data.MatchUP.GRAlgorithmOrder[this.dgGoldenRecord.CurrentRow.Index];
            this.Data.MatchUP.GRAlgorithmOrder[this.dgGoldenRecord.CurrentRow.Index] = eGRAlgorithm;
            DataGridViewRow row = this.dgGoldenRecord.Rows[this.dgGoldenRecord.CurrentRow.Index - 1];

            // Instead of moving the current row, the row above is taken out and put back below the
            // current row; the current row thus rises one place.
            this.dgGoldenRecord.Rows.Remove(row);
            this.dgGoldenRecord.Rows.Insert(this.dgGoldenRecord.CurrentRow.Index + 1, row);
            
            // Moving rows leaves their position numbers stale, so the first column of every row is
            // renumbered from 1.
            for (int i = 0; i < this.dgGoldenRecord.Rows.Count; i++)
            {
                this.dgGoldenRecord.Rows[i].Cells[0].Value = (i + 1).ToString();
            }
        }
    }
}

/// <summary>
/// Moves the selected golden-record algorithm one place down, in both GRAlgorithmOrder and the
/// grid. Non-Full versions only get the unavailable-feature dialog.
/// </summary>
private void bnGoldenRecordDown_Click(object sender_, EventArgs e_)
{
    if (this.Settings.MatchUPVersion != MatchUPSettings.eMatchUPVersion.Full)
    {
        UnavailableFeatureForm form = new UnavailableFeatureForm(this.Settings.MatchUPVersion);
        form.ShowDialog();
    }
    else
    {
        // The last row cannot move down.
        if (this.dgGoldenRecord.CurrentRow.Index < (this.dgGoldenRecord.Rows.Count - 1))
        {
            MatchUPData.MatchUPObject.eGRAlgorithm eGRAlgorithm = this.Data.MatchUP.GRAlgorithmOrder[this.dgGoldenRecord.CurrentRow.Index];
            this.Data.MatchUP.GRAlgorithmOrder[this.dgGoldenRecord.CurrentRow.Index] = this.Data.MatchUP.GRAlgorithmOrder[this.dgGoldenRecord.CurrentRow.Index + 1];
            this.Data.MatchUP.GRAlgorithmOrder[this.dgGoldenRecord.CurrentRow.Index + 1] = eGRAlgorithm;
            DataGridViewRow row = this.dgGoldenRecord.Rows[this.dgGoldenRecord.CurrentRow.Index];
            this.dgGoldenRecord.Rows.Remove(row);
            this.dgGoldenRecord.Rows.Insert(this.dgGoldenRecord.CurrentRow.Index + 1, row);
            // Moves the current cell to the moved row, keeping the same column.
            this.dgGoldenRecord.CurrentCell = this.dgGoldenRecord.Rows[this.dgGoldenRecord.CurrentRow.Index + 1].Cells[this.dgGoldenRecord.CurrentCell.ColumnIndex];
            for (int i = 0; i < this.dgGoldenRecord.Rows.Count; i++)
            {
                this.dgGoldenRecord.Rows[i].Cells[0].Value = (i + 1).ToString();
            }
        }
    }
}

/// <summary>
/// Handles clicks on the enabled check box (column 1) and on the settings button (column 4).
/// Outside the Full version, both show the unavailable-feature dialog instead.
/// </summary>
private void dgGoldenRecord_CellContentClick(object sender_, DataGridViewCellEventArgs e_)
{
    if ((e_.RowIndex < this.dgGoldenRecord.RowCount) && (e_.ColumnIndex == 1))
    {
        if (this.Settings.MatchUPVersion != MatchUPSettings.eMatchUPVersion.Full)
        {
            UnavailableFeatureForm form = new UnavailableFeatureForm(this.Settings.MatchUPVersion);
            // The check box is forced back to unchecked before the dialog opens, so a non-Full
            // version never shows an algorithm as enabled.
            this.dgGoldenRecord.Rows[e_.RowIndex].Cells[1].Value = false;
            form.ShowDialog();
            return;
        }
        else
        {
            // EditedFormattedValue is read because the check box's new state is not yet committed
            // to Value during this event.
            this.Data.MatchUP.GRAlgorithmEnabled[(int)this.Data.MatchUP.GRAlgorithmOrder[e_.RowIndex]] = (bool)this.dgGoldenRecord.Rows[e_.RowIndex].Cells[1].EditedFormattedValue;
            this.dgGoldenRecord.Rows[e_.RowIndex].Cells[2].Style.ForeColor = this.Data.MatchUP.GRAlgorithmEnabled[(int)this.Data.MatchUP.GRAlgorithmOrder[e_.RowIndex]] ? SystemColors.WindowText : SystemColors.GrayText;
            this.dgGoldenRecord.Rows[e_.RowIndex].Cells[3].Style.ForeColor = this.Data.MatchUP.GRAlgorithmEnabled[(int)this.Data.MatchUP.GRAlgorithmOrder[e_.RowIndex]] ? SystemColors.WindowText : SystemColors.GrayText;
        }
    }

    if ((e_.RowIndex < this.dgGoldenRecord.RowCount) && (e_.ColumnIndex == 4))
    {
        if (this.Settings.MatchUPVersion != MatchUPSettings.eMatchUPVersion.Full)
        {
            UnavailableFeatureForm form = new UnavailableFeatureForm(this.Settings.MatchUPVersion);
            form.ShowDialog();
        }
        else
        {
            // Settings can be edited only for an enabled algorithm; the user is offered to enable
            // it, and answering No leaves everything unchanged.
            if ((bool)this.dgGoldenRecord.Rows[e_.RowIndex].Cells[1].Value == false)
            {
                if (QuadeVik.MDMessageBox.Show(string.Format("You have not enabled the {0} algorithm and cannot change settings until you do so.\n\nWould you like to enable {0} now?", this.GRAlgorithms[(int)this.Data.MatchUP.GRAlgorithmOrder[e_.RowIndex]]), "Algorithm Not Enabled", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                // Enabling updates the stored flag, the check box and both text colours together,
                // so they stay in step.
                this.Data.MatchUP.GRAlgorithmEnabled[(int)this.Data.MatchUP.GRAlgorithmOrder[e_.RowIndex]] = true;
                this.dgGoldenRecord.Rows[e_.RowIndex].Cells[1].Value = true;
                this.dgGoldenRecord.Rows[e_.RowIndex].Cells[2].Style.ForeColor = SystemColors.WindowText;
                this.dgGoldenRecord.Rows[e_.RowIndex].Cells[3].Style.ForeColor = SystemColors.WindowText;
            }

            // The dialog is picked by the algorithm at this position, not by the row index.
            switch (this.Data.MatchUP.GRAlgorithmOrder[e_.RowIndex])
            {
                case MatchUPData.MatchUPObject.eGRAlgorithm.LastUpdated:
                    this.GRLastUpdatedForm();
                    break;

                case MatchUPData.MatchUPObject.eGRAlgorithm.MostComplete:
                    this.GRMostCompleteForm();
                    break;

                case MatchUPData.MatchUPObject.eGRAlgorithm.QualityScore:
                    this.GRDataQualityScoreForm();
                    break;

                case MatchUPData.MatchUPObject.eGRAlgorithm.CustomExpression:
                    this.GRCustomExpressionForm();
                    break;
            }
            // Only the clicked row's settings text is refreshed after its dialog closes.
            this.dgGoldenRecord.Rows[e_.RowIndex].Cells[3].Value = this.GRSettingsString(this.Data.MatchUP.GRAlgorithmOrder[e_.RowIndex]);
        }
    }
}

/// <summary>
/// When the check-box edit is committed outside the Full version, the cell is reset to unchecked.
/// This guards against the edited value being written back after CellContentClick cleared it.
/// </summary>
private void dgGoldenRecord_CellEndEdit(object sender_, DataGridViewCellEventArgs e_)
{
    if (((e_.RowIndex < this.dgGoldenRecord.RowCount) && (e_.ColumnIndex == 1)) && (this.Settings.MatchUPVersion != MatchUPSettings.eMatchUPVersion.Full))
    {
        this.dgGoldenRecord.Rows[e_.RowIndex].Cells[1].Value = false;
    }
}
  }
}
