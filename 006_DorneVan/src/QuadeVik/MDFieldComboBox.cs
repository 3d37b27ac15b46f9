/*
 * A field-name combo box tied to an optional data-type combo box and size spinner. It keeps every
 * field it is given, with its type and size, but lists only the fields whose type is allowed. Each
 * text change looks the name up. For a known field it locks the linked controls to that field's
 * type and size, and pops a warning balloon if the type is not allowed. For a new, non-blank name
 * it unlocks them and restores the user's last values or the defaults. Call SetAllowedDataTypes
 * before SetDataTypeControl, and set both linked controls before SetFieldList, because each step
 * reads the state set by the earlier ones.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;




namespace QuadeVik
{
    public class MDFieldComboBox : ComboBox // System.Windows.Forms.ComboBox
    {
        //-----------------------------
        private class FieldInfo
        {
            public string FieldName;
            public DataType DataType;
            public System.Int32 Size;
            public bool Special;

            public FieldInfo(string fieldName_, DataType dataType_, System.Int32 size_)
            {
                FieldName = fieldName_;
                DataType = dataType_;
                Size = size_;
                Special = false;
            }
        }
        //-----------------------------


        private bool FieldExists                             = true;
        private ComboBox DataTypeControl                     = null;
        private NumericUpDown SizeControl                    = null;
        /// <summary>
        /// Types a field needs to appear in the drop-down and to avoid the warning balloon;
        /// DT_EMPTY is accepted separately by IsAllowedDataType.
        /// </summary>
        private DataType[] AllowedDataTypes                  = { DataType.DT_STR, DataType.DT_WSTR, DataType.DT_NTEXT, DataType.DT_TEXT };
        private DataType DefaultDataType                     = DataType.DT_STR;
        /// <summary>
        /// The type and size the user had chosen for a new name, saved when the text changes to an
        /// existing field; null or -1 means fall back to the defaults.
        /// </summary>
        private DataType? LastDataType                       = null;
        private System.Int32 DefaultSz                       = 20;
        private System.Int32 LastSize                        = -1;
        /// <summary>
        /// Holds every field, including those left out of Items because of their type, so name
        /// lookups search this list rather than Items.
        /// </summary>
        private List<FieldInfo> FieldList                    = new List<FieldInfo>();
        /// <summary>
        /// Keeps the Move handler on the top-level control from being attached more than once,
        /// however many balloons are shown.
        /// </summary>
        private bool BalloonEventHandlerAdded                = false;
        private MDBalloonTip Balloon                         = null;


        //---------------
        public MDFieldComboBox()
        {
        }


        //---------------
        public void SetAllowedDataTypes(DataType[] allowedDataTypes_)
        {
            AllowedDataTypes = allowedDataTypes_;
        }


        //---------------
        public void SetDataTypeControl(ComboBox dataTypeControl_)
        {
            // The choices come from AllowedDataTypes as it is now, so a later SetAllowedDataTypes
            // call does not change this list.
            DataTypeControl = dataTypeControl_;
            DataTypeControl.Items.Clear();
            for(System.Int32 i=0;i<AllowedDataTypes.Length;i++)
            {
                DataTypeControl.Items.Add(AllowedDataTypes[i].ToString());
            }
        }


        //---------------
        public void SetDefaultDataType(DataType defaultDataType_)
        {
            DefaultDataType = defaultDataType_;
        }


        //---------------
        public void SetSizeControl(NumericUpDown sizeControl_)
        {
            SizeControl = sizeControl_;
        }

        //---------------
        public void SetDefaultSize(System.Int32 defaultSize_)
        {
            DefaultSz = defaultSize_;
        }


        //---------------
        public void SetFieldList(IDTSVirtualInputColumnCollection100 fieldList_)
        {
            FieldList.Clear();
            Items.Clear();
            for(System.Int32 i=0;i<fieldList_.Count;i++)
            {
                FieldList.Add(new FieldInfo(fieldList_[i].Name,
                                            fieldList_[i].DataType,
                                            fieldList_[i].Length));

                // Fields with a disallowed type stay in FieldList, so typing their name still
                // fills in type and size and triggers the warning balloon.
                if (IsAllowedDataType(fieldList_[i].DataType)) Items.Add(fieldList_[i].Name);
            }
            // Re-checks the current text against the new list without saving the linked controls'
            // values as the user's last choice.
            TextHasChanged(false);
        }


        //---------------
        public void SetFieldList(List<FieldColumns> fieldList_)
        {
            Items.Clear();
            FieldList.Clear();
            foreach (FieldColumns item in fieldList_) {
                FieldList.Add(new FieldInfo(item.FieldName,
                                            item.DataType,
                                            item.Size));
                if (IsAllowedDataType(item.DataType)) {
                        Items.Add(item.FieldName);
                }
            }
            TextHasChanged(false);
        }


        //---------------
        public void AddSpecialField(string fieldName_, bool addToTopOfList_)
        {
            // See if the field name already exists...
            foreach(FieldInfo fi in FieldList)
            {
                // A duplicate name is ignored; the comparison is exact and case-sensitive.
                if (fi.FieldName.Equals(fieldName_)) return;
            }

            if (addToTopOfList_)
            {
                // Special fields get DT_EMPTY and size 0; DT_EMPTY always passes
                // IsAllowedDataType, and the Special flag keeps the balloon check away when the
                // field is selected.
                FieldList.Insert(0, new FieldInfo(fieldName_, DataType.DT_EMPTY, 0));
                FieldList[0].Special = true;
                Items.Insert(0, fieldName_);
            }
            else
            {
                FieldList.Add(new FieldInfo(fieldName_, DataType.DT_EMPTY, 0));
                FieldList[FieldList.Count - 1].Special = true;
                Items.Add(fieldName_);
            }
        }


        //---------------
        public bool IsSpecialField()
        {
            if (SelectedIndex < 0) return false;
            if (SelectedIndex >= Items.Count) return false;
            FieldInfo fi;
            // The lookup goes by the item's text, not its index, because Items leaves out
            // disallowed fields and so its indexes need not match FieldList.
            if (!IsExistingField(Items[SelectedIndex].ToString(), out fi)) return false;
            return fi.Special;
        }


        //---------------
        public void ShowBalloon(string caption_, string message_)
        {
            // Any failure while creating or showing the balloon is swallowed, so the caller never
            // sees it.
            try
            {
                // Instantiate the balloon
                Balloon = new MDBalloonTip();
                Balloon.Parent = this;

                // Options
                Balloon.Align = MDBalloonTip.eBalloonAlignment.BottomRight;
                Balloon.TitleIcon = ToolTipIcon.Error;
                Balloon.Title = caption_;
                Balloon.Text = message_;

                // Show it
                Balloon.Show();

                // Add handlers so it gets destroyed when needed
                if (BalloonEventHandlerAdded == false)
                {
                    BalloonEventHandlerAdded = true;

                    // Moving the top-level window disposes the balloon through
                    // OnTopMostParentMoved.
                    TopMostParent().Move += new System.EventHandler(OnTopMostParentMoved);
                }
            }
            catch
            {
            }
        }


        //---------------
        protected override void OnTextChanged(System.EventArgs e_)
        {
            base.OnTextChanged(e_);
            // Passing true lets a user edit save the linked controls' values when the text moves
            // from a new name to an existing one.
            TextHasChanged(true);
        }


        //---------------
        protected override void OnLostFocus(System.EventArgs e_)
        {
            // Losing focus, closing the drop-down or moving the window each dismiss a visible
            // balloon.
            if (Balloon != null) Balloon.Dispose();
            Balloon = null;
            base.OnLostFocus(e_);
        }


        //---------------
        protected override void OnDropDownClosed(System.EventArgs e_)
        {
            if (Balloon != null)
            {
                Balloon.Dispose();
            }
            Balloon = null;
            base.OnDropDownClosed(e_);
        }


        //---------------
        private void OnTopMostParentMoved(object sender_, System.EventArgs e_)
        {
            if (Balloon != null)
            {
                Balloon.Dispose();
            }

            Balloon = null;
        }


        //---------------
        private void TextHasChanged(bool rememberLast_)
        {
            FieldInfo fi;
            if (IsExistingField(this.Text, out fi))
            {
                // The user's type and size are saved only on the step from a new name to an
                // existing one. Example: with "Foo" typed, DT_WSTR and 50 chosen, typing an
                // existing "Cust" (DT_STR, 20) saves DT_WSTR and 50 and shows DT_STR and 20
                // locked; deleting a letter to "Cus" restores DT_WSTR and 50 unlocked.
                if (DataTypeControl != null)
                {
                    // see if we just transitioned back to same field...
                    if (FieldExists == false)
                    {
                        // wait, may have typed it back in - don't lose
                        // lastDataType...
                        if (rememberLast_) LastDataType = (DataType)Enum.Parse(typeof(DataType), DataTypeControl.Text);
                    }

                    DataTypeControl.Enabled = false;
                    DataTypeControl.Text = fi.DataType.ToString();
                }

                if (SizeControl != null)
                {
                    if (FieldExists == false)
                    {
                        // wait, may have typed it back in - don't lose LastSize...
                        if (rememberLast_) LastSize = (System.Int32)SizeControl.Value;
                    }

                    SizeControl.Enabled = false;
                    SizeControl.Value = fi.Size;
                }

                // Since IsSpecialField is false without a selection, this skips the type check
                // only when the selected item is a special field.
                if ((SelectedIndex >= 0 && !IsSpecialField()) || SelectedIndex < 0)
                {
                    if (!IsAllowedDataType(fi.DataType))
                    {
                        if (Balloon != null) Balloon.Dispose();

                        // Instantiate the balloon
                        Balloon = new MDBalloonTip();
                        Balloon.Parent = this;

                        // Options
                        Balloon.Align = MDBalloonTip.eBalloonAlignment.BottomRight;
                        Balloon.TitleIcon = ToolTipIcon.Error;
                        Balloon.Title = "Not an Allowed Data Type";
                        // With the default allowed types, the last part reads "DT_STR, DT_WSTR,
                        // DT_NTEXT and DT_TEXT".
                        Balloon.Text = string.Format("\"{0}\" is a {1} Data Type. Allowable Data Types are: {2}",
                                                        this.Text,
                                                        fi.DataType.ToString(),
                                                        AllowedDataTypeList());

                        // Show it
                        Balloon.Show();

                        // Add handlers so it gets destroyed when needed
                        if (BalloonEventHandlerAdded == false)
                        {
                            BalloonEventHandlerAdded = true;
                            TopMostParent().Move += new System.EventHandler(OnTopMostParentMoved);
                        }
                    }
                }

                // Records whether the text matched a field, so the next call can spot the move
                // from a new name back to an existing one.
                FieldExists = true;
            }
            else
            {
                if (DataTypeControl != null)
                {
                    // The controls are editable only for a non-blank new name; blank or whitespace
                    // text locks them while still showing the restored values.
                    DataTypeControl.Enabled = (this.Text.Trim() != "");
                    // Values the user saved take priority over the defaults; with nothing saved,
                    // DefaultDataType and DefaultSz, 20 unless changed, are shown.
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
                    SizeControl.Enabled = (this.Text.Trim() != "");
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
        }


        //---------------
        private bool IsExistingField(string fieldName_, out FieldInfo fieldInfo_)
        {
            // Only the input is trimmed, and the stored names are compared exactly, so "Cust "
            // matches a stored "Cust"; the first match in list order wins.
            string fn = fieldName_.Trim();
            for(System.Int32 i=0;i<FieldList.Count;i++)
            {
                if (FieldList[i].FieldName == fn)
                {
                    fieldInfo_ = FieldList[i];
                    return true;
                }
            }

            // On a miss the out value is null, and callers check the return value before using it.
            fieldInfo_ = null;
            return false;
        }


        //---------------
        private bool IsAllowedDataType(DataType dataType_)
        {
            // NOTE: Always permit a Data Type of Empty (Virtual Input) because we do not have a control
            //       to let the user select one (no DataTypeControl.)

            // NOTE: The right input column will be "Add"ed at runtime by the component...

            if (dataType_ == DataType.DT_EMPTY) return true;

            for(System.Int32 i=0;i<AllowedDataTypes.Length;i++)
            {
                if (dataType_ == AllowedDataTypes[i]) return true;
            }

            return false;
        }


        //---------------
        private string AllowedDataTypeList()
        {
            // Joins with commas except before the last item, which gets " and ": one type gives
            // "DT_STR", two give "DT_STR and DT_WSTR", and an empty array gives "".
            string ret = "";
            for(System.Int32 i=0;i<AllowedDataTypes.Length;i++)
            {
                if (i == 0) ret += AllowedDataTypes[i].ToString();
                else if (i == (AllowedDataTypes.Length - 1)) ret += " and " + AllowedDataTypes[i].ToString();
                else ret += ", " + AllowedDataTypes[i].ToString();
            }

            return ret;
        }


        //---------------
        private Control TopMostParent()
        {
            // Walks the Parent chain up to the control that has no parent, whose Move event then
            // stands for the whole window moving.
            Control ctrl = this;
            while (ctrl.Parent != null)
            {
                ctrl = ctrl.Parent;
            }

            return ctrl;
        }
    }





}
