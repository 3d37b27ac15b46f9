namespace TellaTor
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;
  using System.Collections.Generic;
  using QuadeVik;
  public partial class SmartMoverForm : MDSSISForm
  {
    #region Private members
    /// <summary>
    /// Pairs an error's control name with the option control to focus. Used for option controls
    /// that are matched by name rather than through InputObjects.
    /// </summary>
    private struct ErrorControl
    {
      public string   ControlName;
      public Control  Control;
    }

    /// <summary>
    /// Switches to the Options tab first so the focused control is visible when its balloon
    /// appears. Both tables are scanned in full. Every match gets focus and a balloon, so the last
    /// match keeps focus.
    /// </summary>
    private void SetOptionError(MDSSISDataStore.ErrorInfo error_)
    {
      tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf(tpOptions);

      // The therory behind ErrorControl is to generically match controls/error_.Control with the
      // controls they should be capped under. For example, if the error information has error_.Control = "cbOpProcessingType", we should
      // provide cbOpProcessingType as the ControlName and 'cbOpProcessingType.control' as the control. You see below, the SetError function
      // will check this array and focus on the error_.Control it's pointing at.

      // Assign control names that you will be checking against error_.Control
        ErrorControl[] ControlsWithError = new ErrorControl[]
        {
          new ErrorControl() { ControlName = "cbOpProcessingType", Control = cbOpProcessingType },
          new ErrorControl() { ControlName = "edOpMailingFrequency", Control = edOpMailingFrequency },
          new ErrorControl() { ControlName = "edOpMonthsRequested", Control = edOpMonthsRequested },
          new ErrorControl() { ControlName = "bnOpSummaryReports", Control = bnOpSummaryReports },
          new ErrorControl() { ControlName = "edOpListName", Control = edOpListName },
          new ErrorControl() { ControlName = "edOpCOAFile", Control = edOpCOAFile },
          new ErrorControl() { ControlName = "edOp3553File", Control = edOp3553File },
          new ErrorControl() { ControlName = "edOpJobId", Control = edOpJobId},
        };

      // Go through all of the saved Norvira fields in InputObjects to figure out which one has an error, then focus on it request a popup
      for (int i = 0; i < InputObjects.Length; i++)
      {
        // There is no break, so every InputObjects entry naming this control gets focus and a
        // balloon.
        if (InputObjects[i].Control == error_.Control)
        {
          InputObjects[i].Field.Focus();
          InputObjects[i].Field.ShowBalloon(error_.ShortMessage, error_.LongMessage);
        }
      }

      // Go through our list of custom ControlsWithError objects, checking with the error_.Control to focus on it and request a popup
      for (int j = 0; j < ControlsWithError.Length; j++)
      {
        // Exact, case-sensitive match. An error naming a control missing from this table shows no
        // balloon here.
        if (ControlsWithError[j].ControlName == error_.Control)
        {
          // Uses the form's ShowBalloon, because these are plain controls rather than field combo
          // boxes.
          ControlsWithError[j].Control.Focus();
          ShowBalloon(ControlsWithError[j].Control, error_.ShortMessage, error_.LongMessage);
        }
      }
    }

    /// <summary>
    /// The list name and both report paths only apply when summary reports are on, so their
    /// controls follow the checkbox.
    /// </summary>
    private void bnOpSummaryReports_CheckedChanged(object sender, EventArgs e)
    {
      edOpListName.Enabled = bnOpSummaryReports.Checked;
      edOpCOAFile.Enabled = bnOpSummaryReports.Checked;
      bnOpCOAFile.Enabled = bnOpSummaryReports.Checked;
      edOp3553File.Enabled = bnOpSummaryReports.Checked;
      bnOp3553File.Enabled = bnOpSummaryReports.Checked;
    }

    private void bnOpCOAFile_Click(object sender, EventArgs e)
    {
      SaveFileDialog fileDialog = new SaveFileDialog();
      fileDialog.Filter = GetLocalizedString("smSaveHtml");
      fileDialog.FileName = edOpCOAFile.Text;
      // Cancel leaves the existing path untouched.
      if (fileDialog.ShowDialog() == DialogResult.OK)
      {
        edOpCOAFile.Text = fileDialog.FileName;
      }
    }

    private void bnOp3553File_Click(object sender, EventArgs e)
    {
      SaveFileDialog fileDialog = new SaveFileDialog();
      fileDialog.Filter = GetLocalizedString("smSaveHtml");
      fileDialog.FileName = edOp3553File.Text;
      // Cancel leaves the existing path untouched.
      if (fileDialog.ShowDialog() == DialogResult.OK)
      {
        edOp3553File.Text = fileDialog.FileName;
      }
    }

    private void bnOpJobId_CheckedChanged(object sender, EventArgs e)
    {
      edOpJobId.Enabled = bnOpJobId.Checked;
    }

    private void bnOpJobIdReport_Click(object sender, EventArgs e)
    {
      // Passes the current text of both report boxes, so unsaved edits are used.
      ReprintReportsForm REPFormDialog = new ReprintReportsForm(Settings, Data, edOpCOAFile.Text, edOp3553File.Text);
      REPFormDialog.StartPosition = FormStartPosition.CenterParent;
      REPFormDialog.ShowDialog(this);
    }

    /// <summary>
    /// Each output combo box must be named "cb" plus an eOutputFields member, or Enum.Parse throws.
    /// The enum value is the slot in OutputObjects, so every value must be below the control count.
    /// Group box order does not decide the slot.
    /// </summary>
    private void InitializeOutputControls(List<FieldColumns> FieldList)
    {
      // The group order only sets the order of OutputCtrlList; the slot comes from the enum value.
      GetCtrlsFromGrpBox(gbOutName, ref OutputCtrlList);
      GetCtrlsFromGrpBox(gbOutAddress, ref OutputCtrlList);
      GetCtrlsFromGrpBox(gbOutMove, ref OutputCtrlList);
      GetCtrlsFromGrpBox(gbAddressInfo, ref OutputCtrlList);
      GetCtrlsFromGrpBox(gbParsedAddress, ref OutputCtrlList);
      GetCtrlsFromGrpBox(gbAddressKey, ref OutputCtrlList);

      // Sized by control count, so an enum value at or above that count throws when it is stored.
      OutputObjects = new MDSSISForm.FieldInfo[OutputCtrlList.Count];
      foreach (MDFieldComboBox ctrl in OutputCtrlList)
      {
        // Strips every "cb": "cbOutCity" becomes "OutCity".
        string field = ctrl.Name.Replace("cb", "");
        // Enum.Parse is case-sensitive and throws when the stripped name is not an eOutputFields
        // member.
        Int32 fieldEnum = (Int32)System.Enum.Parse(typeof(SmartMoverData.SmartMoverObject.eOutputFields), field);
        OutputObjects[fieldEnum] = new MDSSISForm.FieldInfo(ctrl, field);
      }

      // Output Balloon Tooltips
      BalloonTipsList.Add(new MDForm.ControlBalloonInfo(bnPageBack, GetLocalizedString("bnPageBack"), GetLocalizedString("bnPageBack1")));
      BalloonTipsList.Add(new MDForm.ControlBalloonInfo(bnPageBack2, GetLocalizedString("bnPageBack"), GetLocalizedString("bnPageBack2")));
      BalloonTipsList.Add(new MDForm.ControlBalloonInfo(bnPageNext, GetLocalizedString("bnPageNext"), GetLocalizedString("bnPageNext1")));
      BalloonTipsList.Add(new MDForm.ControlBalloonInfo(bnPageNext3, GetLocalizedString("bnPageNext"), GetLocalizedString("bnPageNext1")));

      // Runs only after every OutputObjects slot is filled.
      InitializeFieldObjects(OutputObjects, FieldList);
    }

    private void SetOutputControlData()
    {
      foreach (MDFieldComboBox ctrl in OutputCtrlList)
      {
        string field = ctrl.Name.Replace("cb", "");
        Int32 fieldEnum = (Int32)System.Enum.Parse(typeof(SmartMoverData.SmartMoverObject.eOutputFields), field);
        // Negative enum values are skipped and never indexed.
        if (fieldEnum >= 0)
        {
          SetFieldControlData(OutputObjects[fieldEnum], Data.SmartMover.OutputFields[fieldEnum]);
          // Only fields that show a column name go into PreOutPutList, the state before editing.
          if (OutputObjects[fieldEnum].Field.Text != "")
          {
            PreOutPutList.Add(field, OutputObjects[fieldEnum].Field.Text);
          }
        }
      }
      // The job ID column has no combo box, so it is recorded under fixed names.
      if (Data.SmartMover.OutputJobId)
      {
        PreOutPutList.Add("OutJobID", "smJobID");
      }
    }

    /// <summary>
    /// SelectedOutputList is rebuilt from scratch on each call. FieldName is written for every
    /// control, even empty ones.
    /// </summary>
    private void GetOutputControlData()
    {
      // A fresh list, so fields removed since the last save are not kept.
      Data.SmartMover.SelectedOutputList = new List<string>();

      foreach (MDFieldComboBox ctrl in OutputCtrlList)
      {
        string enumName = ctrl.Name.Replace("cb", "");
        Int32 fieldEnum = (Int32)System.Enum.Parse(typeof(SmartMoverData.SmartMoverObject.eOutputFields), enumName);
        // Written before the filter, so a cleared or bracketed box stores its text too.
        Data.SmartMover.OutputFields[fieldEnum].FieldName = ctrl.Text;
        // Empty text, or text starting with '[', is not taken as a column name and is not
        // selected.
        if ((ctrl.Text != "") && (ctrl.Text[0] != '['))
        {
          // Passed by ref so the changes land in the array element itself.
          GetFieldControlData(OutputObjects[fieldEnum], ref Data.SmartMover.OutputFields[fieldEnum]);
          // For example, "OutCity" is listed as "City".
          Data.SmartMover.SelectedOutputList.Add(enumName.Replace("Out", ""));
          PostOutPutList.Add(enumName, ctrl.Text);
        }
      }

      // Handle special output and organize output columns
      {
        // Job ID follows the built-in columnn's name and is linked to the job ID value
        if (Data.SmartMover.OutputJobId)
        {
          // Job ID always uses the fixed column name "smJobID". It is added after the loop, before
          // the columns are reordered.
          string enumName = "OutJobID";
          string field = "smJobID";
          Int32 fieldEnum = (Int32)System.Enum.Parse(typeof(SmartMoverData.SmartMoverObject.eOutputFields), enumName);
          Data.SmartMover.OutputFields[fieldEnum].FieldName = field;
          Data.SmartMover.SelectedOutputList.Add(enumName.Replace("Out", ""));
          PostOutPutList.Add(enumName, field);
        }

        // Reorganize arrays to be in the output pipeline order (array defined in enum order
        Data.SmartMover.OrganizeOutputColumns();
      }
    }

    private void SetOutputError(MDSSISDataStore.ErrorInfo error_)
    {
      tcTabControl.SelectedIndex = tcTabControl.TabPages.IndexOf(tpOutput);

      for (int i = 0; i < OutputObjects.Length; i++)
      {
        // Error names keep the "cb" prefix, while OutputObjects stores names without it. For
        // example, "cbOutCity" matches "OutCity".
        if (OutputObjects[i].Control == error_.Control.Replace("cb", ""))
        {
          OutputObjects[i].Field.Focus();
          OutputObjects[i].Field.ShowBalloon(error_.ShortMessage, error_.LongMessage);
        }
      }
    }

    private void ckbCopyInput_Click(object sender, EventArgs e)
    {
      // Must run before the copy. Checking snapshots the current outputs, and unchecking puts them
      // back.
      RestoreOutputEntry(ckbCopyInput.Checked);
      if (ckbCopyInput.Checked)
      {
        foreach (MDFieldComboBox ctrl in InputCtrlList)
        {
          // For example, "cbInCity" becomes "City", then "OutCity". Company and Country map to
          // OutCompanyName and OutCountryName.
          string ctrlName = ctrl.Name.Replace("cbIn", "");
          // Only enabled input controls count as mapped.
          bool mapped = ctrl.Enabled;
          string value = ctrl.Text;

          // Inputs with no real column name are never copied.
          if ((value == "") || (value[0] == '['))
          {
            continue;
          }
          // Disabled input controls are not copied.
          if (mapped)
          {
            // Exact, case-sensitive match. Only these two inputs have output names that differ by
            // the "Name" suffix.
            if (ctrlName.Equals("Company") || ctrlName.Equals("Country"))
            {
              ctrlName += "Name";
            }
            ctrlName = "Out" + ctrlName;
            // Every enabled input with a real column must have an "Out" member of that name, or
            // Enum.Parse throws.
            Int32 fieldEnum = (Int32)System.Enum.Parse(typeof(SmartMoverData.SmartMoverObject.eOutputFields), ctrlName);

            Data.SmartMover.OutputFields[fieldEnum].FieldName = value;
            SetFieldControlData(OutputObjects[fieldEnum], Data.SmartMover.OutputFields[fieldEnum]);
          }
        }
      }
    }

    /// <summary>
    /// With store true, it snapshots the output text for each input that has a matching output
    /// control. With store false, it writes the snapshot back.
    /// </summary>
    private void RestoreOutputEntry(bool store)
    {
      if (store)
      {
        // A new snapshot replaces the previous one each time the box is checked.
        RestoreList = new Dictionary<string, string>();
        foreach (MDFieldComboBox ctrl in InputCtrlList)
        {
          // For example, "cbInCompany" becomes "cbOutCompanyName", so the input name lines up with
          // its output control.
          string ctrlName = ctrl.Name.Replace(@"cbIn", @"cbOut");
          if (ctrlName.Equals("cbOutCompany") || ctrlName.Equals("cbOutCountry"))
          {
            ctrlName += "Name";
          }

          // Matched by exact control name.
          Control outControl = OutputCtrlList.Find(item => item.Name.Equals(ctrlName));
          // Inputs with no matching output control are left out of the snapshot.
          if (outControl != null)
          {
            // Keys drop "cb" so they parse as eOutputFields names on restore.
            RestoreList.Add(outControl.Name.Replace("cb", ""), outControl.Text);
          }
        }
      }
      else if (RestoreList.Count > 0)
      {
        foreach (KeyValuePair<string, string> kvp in RestoreList)
        {
          Int32 fieldEnum = (Int32)System.Enum.Parse(typeof(SmartMoverData.SmartMoverObject.eOutputFields), kvp.Key);
          Data.SmartMover.OutputFields[fieldEnum].FieldName = kvp.Value;
          SetFieldControlData(OutputObjects[fieldEnum], Data.SmartMover.OutputFields[fieldEnum]);
        }
      }
    }

    /// <summary>
    /// This function is passed in two panels and replaces them on the parent output tab panel
    /// </summary>
    /// <param name="addPanelField">The panel that you want to add</param>
    /// <param name="removePanelField">The panel that you want to get rid off</param>
    private void SetPanelOnAddressTabPage(Panel addPanelField, Panel removePanelField)
    {
      // Only one page is on the tab at a time. The old page is removed before the new one is
      // added.
      tpOutput.Controls.Remove(removePanelField);
      tpOutput.Controls.Add(addPanelField);
      // Every page takes panelOutput's position, so the pages line up as they are swapped.
      addPanelField.Location = new System.Drawing.Point(panelOutput.Location.X, panelOutput.Location.Y);
      // Forces a repaint so the swapped page shows at once.
      tpOutput.Refresh();
    }

    /// <summary>
    /// Replaces the main panel with the panel named panelAdditionalOutput
    /// </summary>
    private void bnPageNext_Click(object sender, EventArgs e)
    {
      SetPanelOnAddressTabPage(panelAdditionalOutput, panelOutput);
    }

    /// <summary>
    /// Replaces the main panel with the panel named panelOutput
    /// </summary>
    private void bnPageBack_Click(object sender, EventArgs e)
    {
      SetPanelOnAddressTabPage(panelOutput, panelAdditionalOutput);
    }

    /// <summary>
    /// Replaces the panel named panelAddressKeys with the panel named panelAdditionalOutput
    /// </summary>
    private void bnPageBack2_Click(object sender, EventArgs e)
    {
      SetPanelOnAddressTabPage(panelAdditionalOutput, panelAddressKeys);
    }

    /// <summary>
    /// Replaces panelAdditionalOutput With the panel named panelAddressKeys
    /// </summary>
    private void bnPageNext3_Click(object sender, EventArgs e)
    {
      SetPanelOnAddressTabPage(panelAddressKeys, panelAdditionalOutput);
    }
    #endregion
    /// <summary>
    /// Static, so every SmartMoverForm shares one settings object, created once when the class is
    /// first used.
    /// </summary>
    private static SmartMoverSettings Settings = new SmartMoverSettings();
  }
}
