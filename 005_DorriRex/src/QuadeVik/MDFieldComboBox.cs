/*
 * A combo box for picking or typing a field name, which keeps every known field with its data type
 * and size and drives an optional data type combo and size spinner. When the text matches a known
 * field, both companions are disabled and show that field's type and size, and an error balloon
 * appears if the type is not allowed. When the text matches nothing, the companions are re-enabled
 * for non-blank text and show the user's last own values or the defaults. Call SetAllowedDataTypes
 * before SetDataTypeControl and SetFieldList, since both read the current allowed list. The
 * balloon closes when focus is lost, the drop-down closes or the top-level parent moves.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using DataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType;

namespace QuadeVik
{
  public class MDFieldComboBox : ComboBox
  {
    #region Private Member Variables

    /// <summary>
    /// Optional; while null, every data type sync step is skipped.
    /// </summary>
    private ComboBox DataTypeControl;
    private NumericUpDown SizeControl;
    private bool BalloonEventHandlerAdded;
    private MDBalloonTip Balloon;
    /// <summary>
    /// True when the previous check matched a known field; a match right after a non-match is when
    /// the user's own type and size are saved.
    /// </summary>
    private bool FieldExists = true;
    /// <summary>
    /// DT_EMPTY is not listed but is still accepted by IsAllowedDataType.
    /// </summary>
    private DataType[] AllowedDataTypes = new DataType[] { DataType.DT_STR, DataType.DT_TEXT, DataType.DT_NTEXT, DataType.DT_WSTR };
    private DataType DefaultDataType = DataType.DT_STR;
    /// <summary>
    /// A null here and -1 in LastSize mean nothing is remembered yet, so the defaults are used.
    /// </summary>
    private DataType? LastDataType = null;
    private int DefaultSz = 20;
    private int LastSize = -1;
    /// <summary>
    /// Holds every field, including those with disallowed types that never reach Items, so typing
    /// such a name is still recognised.
    /// </summary>
    private List<FieldInfo> FieldList = new List<FieldInfo>();

    #endregion

    public MDFieldComboBox()
    {
    }

    #region Configuration

    /// <summary>
    /// Existing items are not refiltered; only later SetDataTypeControl and SetFieldList calls see
    /// the new list.
    /// </summary>
    public void SetAllowedDataTypes(DataType[] allowedDataTypes_)
    {
      AllowedDataTypes = allowedDataTypes_;
    }

    /// <summary>
    /// The companion's items are filled from AllowedDataTypes as it stands at call time.
    /// </summary>
    public void SetDataTypeControl(ComboBox dataTypeControl_)
    {
      DataTypeControl = dataTypeControl_;
      DataTypeControl.Items.Clear();
      for (int i_ = 0; i_ < AllowedDataTypes.Length; i_++)
      {
        DataTypeControl.Items.Add(AllowedDataTypes[i_].ToString());
      }
    }

    public void SetDefaultDataType(DataType defaultDataType_)
    {
      DefaultDataType = defaultDataType_;
    }

    public void SetSizeControl(NumericUpDown sizeControl_)
    {
      SizeControl = sizeControl_;
    }

    public void SetDefaultSize(int defaultSize_)
    {
      DefaultSz = defaultSize_;
    }

    /// <summary>
    /// Every column goes into FieldList but only allowed types into Items; the final call resyncs
    /// the companions without saving their current values.
    /// </summary>
    public void SetFieldList(IDTSVirtualInputColumnCollection100 fieldList_)
    {
      FieldList.Clear();
      Items.Clear();
      for (int i_ = 0; i_ < fieldList_.Count; i_++)
      {
        IDTSVirtualInputColumn100 column_ = fieldList_[i_];
        FieldList.Add(new FieldInfo(column_.Name, column_.DataType, column_.Length));
        if (IsAllowedDataType(column_.DataType))
        {
          Items.Add(column_.Name);
        }
      }
      TextHasChanged(false);
    }

    /// <summary>
    /// Same rebuild as the column overload, taking name, type and size from FieldColumns.
    /// </summary>
    public void SetFieldList(List<FieldColumns> fieldList_)
    {
      Items.Clear();
      FieldList.Clear();
      foreach (FieldColumns column_ in fieldList_)
      {
        FieldList.Add(new FieldInfo(column_.FieldName, column_.DataType, column_.Size));
        if (IsAllowedDataType(column_.DataType))
        {
          Items.Add(column_.FieldName);
        }
      }
      TextHasChanged(false);
    }

    /// <summary>
    /// Special entries get DT_EMPTY and size 0, so they always count as allowed; an exact,
    /// case-sensitive duplicate name is ignored.
    /// </summary>
    public void AddSpecialField(string fieldName_, bool addToTopOfList_)
    {
      foreach (FieldInfo info_ in FieldList)
      {
        if (info_.FieldName.Equals(fieldName_))
        {
          return;
        }
      }

      if (addToTopOfList_)
      {
        FieldList.Insert(0, new FieldInfo(fieldName_, DataType.DT_EMPTY, 0));
        FieldList[0].Special = true;
        Items.Insert(0, fieldName_);
        return;
      }

      FieldList.Add(new FieldInfo(fieldName_, DataType.DT_EMPTY, 0));
      FieldList[FieldList.Count - 1].Special = true;
      Items.Add(fieldName_);
    }

    /// <summary>
    /// Looks at the selected item, not the typed text, and returns false when nothing is selected
    /// (SelectedIndex -1).
    /// </summary>
    public bool IsSpecialField()
    {
      if (SelectedIndex < 0 || SelectedIndex >= Items.Count)
        return false;

      FieldInfo info_;
      return IsExistingField(Items[SelectedIndex].ToString(), out info_) && info_.Special;
    }

    #endregion

    #region Balloon

    /// <summary>
    /// The Move handler on the top-level parent is attached only once, guarded by the flag, and any
    /// exception while showing the balloon is swallowed.
    /// </summary>
    public void ShowBalloon(string caption_, string message_)
    {
      try
      {
        Balloon = new MDBalloonTip();
        Balloon.Parent = this;
        Balloon.Align = MDBalloonTip.eBalloonAlignment.BottomRight;
        Balloon.TitleIcon = ToolTipIcon.Error;
        Balloon.Title = caption_;
        Balloon.Text = message_;
        Balloon.Show();
        if (!BalloonEventHandlerAdded)
        {
          BalloonEventHandlerAdded = true;
          TopMostParent().Move += new EventHandler(OnTopMostParentMoved);
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Can be called repeatedly; it does nothing once Balloon is null.
    /// </summary>
    private void CloseBalloon()
    {
      if (Balloon != null)
      {
        Balloon.Dispose();
      }
      Balloon = null;
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// Every edit reruns the match with remembering on.
    /// </summary>
    protected override void OnTextChanged(EventArgs e_)
    {
      base.OnTextChanged(e_);
      TextHasChanged(true);
    }

    protected override void OnLostFocus(EventArgs e_)
    {
      CloseBalloon();
      base.OnLostFocus(e_);
    }

    protected override void OnDropDownClosed(EventArgs e_)
    {
      CloseBalloon();
      base.OnDropDownClosed(e_);
    }

    private void OnTopMostParentMoved(object sender_, EventArgs e_)
    {
      CloseBalloon();
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Example: the user types "Foo" (unknown), picks DT_WSTR and size 50, then types "Name" (known
    /// as DT_STR, 30). DT_WSTR and 50 are saved and the companions lock to DT_STR and 30; typing
    /// "Foo" again restores DT_WSTR and 50.
    /// </summary>
    private void TextHasChanged(bool rememberLast_)
    {
      FieldInfo info_;
      if (IsExistingField(Text, out info_))
      {
        if (DataTypeControl != null)
        {
          if (!FieldExists && rememberLast_)
          {
            // Parses the companion's text as a DataType name, so that text must be one of the
            // enum's names.
            LastDataType = (DataType)Enum.Parse(typeof(DataType), DataTypeControl.Text);
          }
          DataTypeControl.Enabled = false;
          DataTypeControl.Text = info_.DataType.ToString();
        }

        if (SizeControl != null)
        {
          if (!FieldExists && rememberLast_)
          {
            LastSize = (int)SizeControl.Value;
          }
          SizeControl.Enabled = false;
          SizeControl.Value = info_.Size;
        }

        // The special check follows SelectedIndex, so a special field's DT_EMPTY type never
        // triggers the balloon either way.
        if (!IsSpecialField() && !IsAllowedDataType(info_.DataType))
        {
          if (Balloon != null) Balloon.Dispose();
          Balloon = new MDBalloonTip();
          Balloon.Parent = this;
          Balloon.Align = MDBalloonTip.eBalloonAlignment.BottomRight;
          Balloon.TitleIcon = ToolTipIcon.Error;
          Balloon.Title = "Not an Allowed Data Type";
          Balloon.Text = string.Format("\"{0}\" is a {1} Data Type. Allowable Data Types are: {2}", Text, info_.DataType.ToString(), AllowedDataTypeList());
          Balloon.Show();
          if (!BalloonEventHandlerAdded)
          {
            BalloonEventHandlerAdded = true;
            TopMostParent().Move += new EventHandler(OnTopMostParentMoved);
          }
        }

        FieldExists = true;
        return;
      }

      // No match: the companions can be edited only when the text is not blank.
      if (DataTypeControl != null)
      {
        DataTypeControl.Enabled = Text.Trim() != "";
        if (LastDataType.HasValue)
        {
          DataTypeControl.Text = LastDataType.ToString();
        }
        else
        {
          DataTypeControl.Text = DefaultDataType.ToString();
        }
      }

      if (SizeControl != null)
      {
        SizeControl.Enabled = Text.Trim() != "";
        if (LastSize >= 0)
        {
          SizeControl.Value = LastSize;
        }
        else
        {
          SizeControl.Value = DefaultSz;
        }
      }

      FieldExists = false;
    }

    /// <summary>
    /// Trims only the input, then compares exactly and case-sensitively; the first match wins.
    /// </summary>
    private bool IsExistingField(string fieldName_, out FieldInfo fieldInfo_)
    {
      string name_ = fieldName_.Trim();
      for (int i_ = 0; i_ < FieldList.Count; i_++)
      {
        if (FieldList[i_].FieldName == name_)
        {
          fieldInfo_ = FieldList[i_];
          return true;
        }
      }
      fieldInfo_ = null;
      return false;
    }

    /// <summary>
    /// DT_EMPTY, the type given to special fields, is always allowed.
    /// </summary>
    private bool IsAllowedDataType(DataType dataType_)
    {
      if (dataType_ == DataType.DT_EMPTY)
      {
        return true;
      }
      for (int i_ = 0; i_ < AllowedDataTypes.Length; i_++)
      {
        if (dataType_ == AllowedDataTypes[i_])
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// For DT_STR, DT_TEXT, DT_WSTR this gives "DT_STR, DT_TEXT and DT_WSTR"; one type gives just
    /// its name, and none gives "".
    /// </summary>
    private string AllowedDataTypeList()
    {
      string list_ = "";
      for (int i_ = 0; i_ < AllowedDataTypes.Length; i_++)
      {
        if (i_ == 0)
        {
          list_ += AllowedDataTypes[i_].ToString();
        }
        else if (i_ == AllowedDataTypes.Length - 1)
        {
          list_ = list_ + " and " + AllowedDataTypes[i_].ToString();
        }
        else
        {
          list_ = list_ + ", " + AllowedDataTypes[i_].ToString();
        }
      }
      return list_;
    }

    /// <summary>
    /// Climbs the Parent chain to the root control, whose Move event closes the balloon.
    /// </summary>
    private Control TopMostParent()
    {
      Control control_ = this;
      while (control_.Parent != null)
      {
        control_ = control_.Parent;
      }
      return control_;
    }

    #endregion

    /// <summary>
    /// A record for one known field; Special is set after construction, only by AddSpecialField.
    /// </summary>
    private class FieldInfo
    {
      public string FieldName;
      public DataType DataType;
      public int Size;
      public bool Special;

      public FieldInfo(string fieldName_, DataType dataType_, int size_)
      {
        FieldName = fieldName_;
        DataType = dataType_;
        Size = size_;
        Special = false;
      }
    }
  }
}
