/*
 * Extends a ComboBox so that it picks an input field by name and keeps a linked data-type combo
 * box and size spinner in step with that choice. SetFieldList loads every field into an internal
 * list but shows in the drop-down only those whose data type is allowed. AddSpecialField appends
 * extra entries with type 0. On every text change, TextHasChanged looks up the name. A known field
 * locks the linked controls to its type and size and warns in a balloon if its type is not
 * allowed. An unknown name unlocks them and restores the last user-entered or default values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Runtime.Wrapper; 
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

namespace QuadeVik
{
  //---------------------------------------------------------------------

  //---------------------------------------------------------------------

  public class MDFieldComboBox: System.Windows.Forms.ComboBox
  {
    //---------------------------------------------------------------------

    private   ComboBox   DataTypeControl;
    /// <summary>
    /// Both linked controls are optional; when either is null, TextHasChanged leaves it alone.
    /// </summary>
    private   NumericUpDown
                         SizeControl;

    /// <summary>
    /// Keeps the top-level parent's Move handler attached at most once, however many balloons are
    /// shown.
    /// </summary>
    private   bool       BalloonEventHandlerAdded               = false;
    /// <summary>
    /// The current error balloon; it is disposed and cleared on focus loss, drop-down close or a
    /// move of the top-level parent.
    /// </summary>
    private   MDBalloonTip
                         Balloon                                = null;

    //---------------------------------------------------------------------

    private   class FieldInfo
    {
      //~~~

      public FieldInfo(string fieldName_, DataType dataType_, int size_)
      {
        // Special starts false; AddSpecialField sets it after construction.
        FieldName   = fieldName_;
        DataType    = dataType_; 
        Size        = size_;
        Special     = false; 
      }

      public   string       FieldName;
      public   DataType     DataType;  
      public   int          Size;  
      public   bool         Special;
    }

    /// <summary>
    /// Records whether the previous text named a known field. The user's values for a new field are
    /// saved only when the text switches from unknown to known.
    /// </summary>
    private   bool       FieldExists                            = true; 

    /// <summary>
    /// Also fixes the order of entries in the data-type combo box and in the balloon's list of
    /// allowed types.
    /// </summary>
    private   DataType[] AllowedDataTypes
                = new DataType[] {DataType.DT_STR, DataType.DT_TEXT, DataType.DT_NTEXT, DataType.DT_WSTR};
    private   DataType   DefaultDataType
                = DataType.DT_STR; 
    /// <summary>
    /// Null until a user-chosen type for an unknown name is saved; after that it replaces
    /// DefaultDataType whenever the text becomes unknown again.
    /// </summary>
    private   DataType?  LastDataType
                = null; 

    private   int        DefaultSz
                = 20;
    /// <summary>
    /// -1 means nothing has been saved yet, so DefaultSz is used.
    /// </summary>
    private   int        LastSize
                = -1; 

    /// <summary>
    /// Holds every field, including ones of disallowed types that are kept out of Items, so typing
    /// such a name still finds it and raises the balloon.
    /// </summary>
    private   List<FieldInfo>
                         FieldList
                = new List<FieldInfo>();
   
    //---------------------------------------------------------------------

    public MDFieldComboBox()
    {
    }

    public void SetAllowedDataTypes(DataType[] allowedDataTypes_)
    {
      AllowedDataTypes = allowedDataTypes_; 
    }

    public void SetDataTypeControl(ComboBox dataTypeControl_)
    {
      // Items are built from AllowedDataTypes at this moment, so SetAllowedDataTypes must be
      // called first for a custom list to appear.
      DataTypeControl = dataTypeControl_;

      DataTypeControl.Items.Clear();
      for (int i = 0; i < AllowedDataTypes.Length; i ++)
      {
        DataTypeControl.Items.Add(AllowedDataTypes[i].ToString());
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

    public void SetFieldList(IDTSVirtualInputColumnCollection100 fieldList_)
    {
      // Previously added special fields are dropped along with the old fields.
      FieldList.Clear();
      Items.Clear();

      //~~~

      for (int i = 0; i < fieldList_.Count; i ++)
      {
        FieldList.Add(new 
            FieldInfo(fieldList_[i].Name, fieldList_[i].DataType, fieldList_[i].Length));

        if (IsAllowedDataType(fieldList_[i].DataType))
        {
          Items.Add(fieldList_[i].Name);
        }
      }

      // false stops this refresh from saving the linked controls' current values as the user's
      // last choice.
      TextHasChanged(false); 
    }

    public void SetFieldList(List<FieldColumns> fieldList_)
    {
      Items.Clear();
      FieldList.Clear();

      //~~~

      foreach (FieldColumns fieldColumn in fieldList_)
      {
        FieldList.Add(new FieldInfo(fieldColumn.FieldName, fieldColumn.DataType, fieldColumn.Size));

        if (IsAllowedDataType(fieldColumn.DataType))
        {
          Items.Add(fieldColumn.FieldName);
        }
      }

      TextHasChanged(false); 
    }

    public void AddSpecialField(string fieldName_, bool addToTopOfList_)
    {
      foreach (FieldInfo fieldInfo in FieldList)
      {
        // An existing name, matched case-sensitively, leaves both lists unchanged.
        if (fieldInfo.FieldName.Equals(fieldName_))
        {
          return; 
        }
      }

      //~~~

      if (addToTopOfList_)
      {
        // Type 0 and size 0 mark special entries; IsAllowedDataType accepts 0, and IsSpecialField
        // excludes them from the type check.
        FieldList.Insert(0, new FieldInfo(fieldName_, 0, 0));
        FieldList[0].Special = true;

        Items.Insert(0, fieldName_);
      }
      else
      {
        FieldList.Add(new FieldInfo(fieldName_, 0, 0));
        FieldList[FieldList.Count - 1].Special = true;

        Items.Add(fieldName_);
      }
    }

    public bool IsSpecialField()
    {
      FieldInfo     fieldInfo;

      // Looks up the selected item by its text, because Items omits disallowed fields and so its
      // indexes do not line up with FieldList.
      return (SelectedIndex >= 0 && SelectedIndex < Items.Count && IsExistingField(Items[SelectedIndex].ToString(), out fieldInfo) && fieldInfo.Special);
    }

    public   void ShowBalloon(string caption_, string message_)
    {
      try
      {
        // Errors while building or showing the balloon are swallowed by the catch below.
        Balloon             = new MDBalloonTip();

        Balloon.Parent      = this;
        Balloon.Align       = MDBalloonTip.eBalloonAlignment.BottomRight;
        Balloon.TitleIcon   = ToolTipIcon.Error;
        Balloon.Title       = caption_;
        Balloon.Text        = message_;

        Balloon.Show();

        if (! BalloonEventHandlerAdded)
        {
          BalloonEventHandlerAdded = true; 

          // A moved window would leave the balloon floating away from the combo box, so
          // OnTopMostParentMoved dismisses it.
          TopMostParent().Move  += OnTopMostParentMoved; 
        }
      }
      catch 
      {
      }
    }
    
    protected  override void OnTextChanged(EventArgs e_)
    {
      base.OnTextChanged(e_);

      // true lets a user edit that turns an unknown name into a known one save the values entered
      // for the unknown name first.
      TextHasChanged(true);
    }

    protected  override void OnLostFocus(EventArgs e_)
    {
      //~~~

      if (Balloon != null)
      {
        Balloon.Dispose();
      }
      Balloon = null; 

      //~~~

      base.OnLostFocus(e_);
    }

    protected   override void OnDropDownClosed(EventArgs e_)
    {
      //~~~

      if (Balloon != null)
      {
        Balloon.Dispose();
      }
      Balloon = null; 

      //~~~

      base.OnDropDownClosed(e_);
    }

    void OnTopMostParentMoved(object sender_, EventArgs e_)
    {
      //~~~

      if (Balloon != null)
      {
        Balloon.Dispose();
      }
      Balloon = null; 
    }

    //---------------------------------------------------------------------

    private   void TextHasChanged(bool rememberLast_)
    {
      FieldInfo     fieldInfo;

      //~~~

      if (IsExistingField(this.Text, out fieldInfo))
      {
          if (DataTypeControl != null)
          {
            if (FieldExists == false)
            {
              if (rememberLast_)
              {
                // Enum.Parse throws if the data-type box text is not a DataType name.
                LastDataType = (DataType)Enum.Parse(typeof(DataType), DataTypeControl.Text); 
              }
            }

            //~~~

            DataTypeControl.Enabled = false;
            DataTypeControl.Text    = fieldInfo.DataType.ToString();
          }
          if (SizeControl != null)
          {
            if (FieldExists == false)
            {
              if (rememberLast_)
              {
                LastSize = (int)SizeControl.Value; 
              }
            }

            //~~~

            SizeControl.Enabled      = false;
            // NumericUpDown throws ArgumentOutOfRangeException if the field's size lies outside
            // the spinner's Minimum to Maximum.
            SizeControl.Value        = fieldInfo.Size;
          }

          //~

          if ((SelectedIndex >= 0 && ! IsSpecialField()) || SelectedIndex < 0)
          {
            // Special selections skip this check, while typed text with SelectedIndex -1 is always
            // checked. For example, typing the name of a hidden DT_I4 field finds it in FieldList,
            // fails here and shows the balloon.
            if (! IsAllowedDataType(fieldInfo.DataType))
            {
              // The earlier balloon is disposed first so only one is visible.
              if (Balloon != null) Balloon.Dispose();
              Balloon             = new MDBalloonTip();

              Balloon.Parent      = this;
              Balloon.Align       = MDBalloonTip.eBalloonAlignment.BottomRight;
              Balloon.TitleIcon   = ToolTipIcon.Error;
              Balloon.Title       = "Not an Allowed Data Type"; 
              Balloon.Text        = string.Format("\"{0}\" is a {1} Data Type. Allowable Data Types are: {2}", 
                                        this.Text, fieldInfo.DataType.ToString(), AllowedDataTypeList()); 

              Balloon.Show(); 

              if (! BalloonEventHandlerAdded)
              {
                BalloonEventHandlerAdded = true; 

                TopMostParent().Move  += OnTopMostParentMoved; 
              }
            }
          }

          //~~~

          FieldExists                 = true;
      }
      else
      {
          if (DataTypeControl != null)
          {
            // A non-blank unknown name unlocks the controls so a new field's type and size can be
            // entered; blank text keeps them disabled.
            DataTypeControl.Enabled      = (this.Text.Trim() != "");

            // Prefers the values saved when the text last went from unknown to known, otherwise
            // falls back to the defaults.
            if (LastDataType.HasValue)
            {
              DataTypeControl.Text       = LastDataType.ToString(); 
            }
            else
            {
              DataTypeControl.Text       = DefaultDataType.ToString(); 
            }
          }
          if (SizeControl != null)
          {
            SizeControl.Enabled          = (this.Text.Trim() != "");
            
            if (LastSize >= 0)
            {
              SizeControl.Value          = LastSize; 
            }
            else
            {
              SizeControl.Value          = DefaultSz;
            }
          }

          //~~~

          FieldExists                    = false;
      }
    }

    private   bool IsExistingField(string fieldName_, out FieldInfo fieldInfo_)
    {
      // Trimmed so surrounding spaces still match; the == comparison below is case-sensitive.
      string          checkFieldName    = fieldName_.Trim(); 

      //~~~

      for (int i = 0; i < FieldList.Count; i ++)
      {
        if (FieldList[i].FieldName == checkFieldName)
        {
          fieldInfo_    = FieldList[i];
          return true; 
        }
      }
      fieldInfo_    = null;

      //~~~

      return false; 
    }

    private   bool IsAllowedDataType(DataType dataType_)
    {
      // 0 is the type given to special fields, so they always pass.
      if (dataType_ == 0)
      {
        return true; 
      }

      //~~~

      for (int i = 0; i < AllowedDataTypes.Length; i ++)
      {
        if (dataType_ == AllowedDataTypes[i])
        {
          return true; 
        }
      }

      //~~~

      return false; 
    }

    private   string AllowedDataTypeList()
    {
      string      dataTypeList     = ""; 

      //~~~

      for (int i = 0; i < AllowedDataTypes.Length; i ++)
      {
        // For the default four types this gives "DT_STR, DT_TEXT, DT_NTEXT and DT_WSTR". Two types
        // give "A and B", one gives just its name, and an empty array gives "".
        if (i == 0)
        {
          dataTypeList  += AllowedDataTypes[i].ToString();
        }
        else if (i == (AllowedDataTypes.Length - 1))
        {
          dataTypeList  += " and " + AllowedDataTypes[i].ToString();
        }
        else
        {
          dataTypeList  += ", "    + AllowedDataTypes[i].ToString(); 
        }
      }

      //~~~

      return dataTypeList;
    }

    /// <summary>
    /// Follows Parent links up to the control that has no parent, whose Move event tells that the
    /// whole window moved.
    /// </summary>
    private   Control TopMostParent()
    {
      Control    topMostParent       = this;

      //~~~

      while (topMostParent.Parent != null)
      {
        topMostParent                 = topMostParent.Parent; 
      }

      //~~~

      return topMostParent;
    }
  }

  //---------------------------------------------------------------------
}
