/*
 * Provides a combo box for picking an input field or typing a new field name, kept in step with an
 * optional data-type combo box and size spinner. SetFieldList stores every column in FieldList but
 * lists only those whose type passes IsAllowedDataType, so SetAllowedDataTypes must be called
 * before SetFieldList and before SetDataTypeControl, which copies the allowed types into the type
 * box. Each text change runs TextHasChanged: a known name locks the type and size controls to that
 * field's values and may raise an error balloon, while an unknown name unlocks them and restores
 * the user's last entries or the defaults. Any balloon is disposed on focus loss, on drop-down
 * close or when the top-level window moves.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

namespace QuadeVik
{
	public class MDFieldComboBox : ComboBox
	{
		/// <summary>
		/// Holds one column's name, type and length; Special marks entries added through
		/// AddSpecialField, which carry DT_EMPTY and size 0.
		/// </summary>
		private class FieldInfo
		{
			public string FieldName;
			public DataType DataType;
			public int Size;
			public bool Special;

			public FieldInfo(string fieldName_, DataType dataType_, int size_)
			{
				this.FieldName = fieldName_;
				this.DataType = dataType_;
				this.Size = size_;
				this.Special = false;
			}
		}
		#region Instance Variables
		private ComboBox DataTypeControl = null;
		/// <summary>
		/// Type and size the user last entered for a new field; null and -1 mean nothing has been
		/// saved yet.
		/// </summary>
		private DataType? LastDataType = null;
		private NumericUpDown SizeControl = null;
		private int LastSize = -1;

		private bool BalloonEventHandlerAdded = false;
		private MDBalloonTip Balloon = null;

		private List<FieldInfo> FieldList = new List<FieldInfo>();

		/// <summary>
		/// True while the current text names a known field, so TextHasChanged saves the user's
		/// entries only on the switch from a new name to a known one.
		/// </summary>
		private bool FieldExists = true;

		private DataType[] AllowedDataTypes = {	DataType.DT_STR,
												DataType.DT_NTEXT, DataType.DT_TEXT,
												DataType.DT_WSTR };
		private DataType DefaultDataType = DataType.DT_STR;
		private int DefaultSz = 20;
		#endregion
		#region Constructors
		public MDFieldComboBox()
		{
		}
		#endregion
		#region Instance Method
		public void SetAllowedDataTypes(DataType[] allowedDataTypes_)
		{
			this.AllowedDataTypes = allowedDataTypes_;
		}
		/// <summary>
		/// Items come from AllowedDataTypes as it stands now, so a later SetAllowedDataTypes call
		/// does not refresh this box.
		/// </summary>
		public void SetDataTypeControl(ComboBox dataTypeControl_)
		{
			this.DataTypeControl = dataTypeControl_;
			this.DataTypeControl.Items.Clear();
			for(int i=0; i<this.AllowedDataTypes.Length; i++)
			{
				this.DataTypeControl.Items.Add(this.AllowedDataTypes[i].ToString());
			}
		}
		public void SetDefaultDataType(DataType defaultDataType_)
		{
			this.DefaultDataType = defaultDataType_;
		}

		public void SetSizeControl(NumericUpDown sizeControl_)
		{
			this.SizeControl = sizeControl_;
		}
		public void SetDefaultSize(int defaultSize_)
		{
			this.DefaultSz = defaultSize_;
		}
		
		/// <summary>
		/// FieldList keeps every column, including disallowed ones, so typing a disallowed name is
		/// still recognised and reported.
		/// </summary>
		public void SetFieldList(IDTSVirtualInputColumnCollection100 fieldList_)
		{
			this.FieldList.Clear();
			this.Items.Clear();

			for(int i=0; i<fieldList_.Count; i++)
			{
				this.FieldList.Add(new FieldInfo(fieldList_[i].Name,
												fieldList_[i].DataType,
												fieldList_[i].Length));
				if(this.IsAllowedDataType(fieldList_[i].DataType))
				{
					this.Items.Add(fieldList_[i].Name);
				}
			}
			// Passing false re-syncs the linked controls without saving their current values as
			// the user's last entries.
			this.TextHasChanged(false);
		}
		public void SetFieldList(List<FieldColumns> fieldList_)
		{
			this.Items.Clear();
			this.FieldList.Clear();
			foreach(FieldColumns fld in fieldList_)
			{
				this.FieldList.Add(new FieldInfo(fld.FieldName, fld.DataType, fld.Size));
				if(this.IsAllowedDataType(fld.DataType))
				{
					this.Items.Add(fld.FieldName);
				}
			}
			this.TextHasChanged(false);
		}
		/// <summary>
		/// Does nothing if the name is already in FieldList (case-sensitive match); otherwise adds
		/// it to both the list and Items, at the top or the end.
		/// </summary>
		public void AddSpecialField(string fieldName_, bool addToTopOfList_)
		{
			foreach(FieldInfo fld in this.FieldList)
			{
				if(fld.FieldName.Equals(fieldName_))
				{
					return;
				}
			}

			if(addToTopOfList_ == true)
			{
				this.FieldList.Insert(0, new FieldInfo(fieldName_, DataType.DT_EMPTY, 0));
				this.FieldList[0].Special = true;
				this.Items.Insert(0, fieldName_);
			}
			else
			{
				this.FieldList.Add(new FieldInfo(fieldName_, DataType.DT_EMPTY, 0));
				this.FieldList[this.FieldList.Count - 1].Special = true;
				this.Items.Add(fieldName_);
			}
		}
		/// <summary>
		/// True only when an item is selected and a special FieldInfo has that item's name.
		/// </summary>
		public bool IsSpecialField()
		{
			return((this.SelectedIndex >= 0) &&
					(this.SelectedIndex < this.Items.Count) &&
					this.FieldList.Exists(f => f.Special == true &&
						f.FieldName == (string)this.Items[this.SelectedIndex]));
		}

		/// <summary>
		/// Builds a new balloon each call; the Move handler on the top-level control is attached
		/// only once, tracked by BalloonEventHandlerAdded.
		/// </summary>
		public void ShowBalloon(string caption_, string message_)
		{
			try
			{
				this.Balloon = new MDBalloonTip();
				this.Balloon.Parent = this;
				this.Balloon.Align  = MDBalloonTip.eBalloonAlignment.BottomRight;
				this.Balloon.TitleIcon = ToolTipIcon.Error;
				this.Balloon.Title = caption_;
				this.Balloon.Text  = message_;
				this.Balloon.Show();
                if (this.BalloonEventHandlerAdded == false)
                {
                    this.BalloonEventHandlerAdded = true;
                    this.TopMostParent().Move += new EventHandler(this.OnTopMostParentMoved);
                }
            }
			catch{}
		}
		#endregion
		#region Instance Event Handlers
		protected override void OnTextChanged(EventArgs e_)
		{
			base.OnTextChanged(e_);
			this.TextHasChanged(true);
		}
		/// <summary>
		/// Closes any open balloon before the base handling runs.
		/// </summary>
		protected override void OnLostFocus(EventArgs e_)
		{
			if(this.Balloon != null)
			{
				this.Balloon.Dispose();
			}
			this.Balloon = null;
		
			base.OnLostFocus(e_);
		}
		protected override void OnDropDownClosed(EventArgs e_)
		{
			if(this.Balloon != null)
			{
				this.Balloon.Dispose();
			}
			this.Balloon = null;
		
			base.OnDropDownClosed(e_);
		}
		private void OnTopMostParentMoved(object sender_, EventArgs e_)
		{
			if(this.Balloon != null)
			{
				this.Balloon.Dispose();
			}
			this.Balloon = null;
		}
		#endregion
		#region Instance Helpers
		/// <summary>
		/// For a known name, the type and size controls are disabled and show the field's values.
		/// For an unknown name they are enabled only if the text is not blank and get the saved
		/// values or the defaults.
		/// </summary>
		private void TextHasChanged(bool rememberLast_)
		{
			FieldInfo fld;

			if(this.IsExistingField(this.Text, out fld) == true)
			{
				if(this.DataTypeControl != null)
				{
					// Parses the type box's current text back to a DataType to remember what the
					// user chose for the new field.
					if(this.FieldExists == false && rememberLast_ == true)
					{
						this.LastDataType = (DataType)Enum.Parse(typeof(DataType), this.DataTypeControl.Text);
					}
					this.DataTypeControl.Enabled = false;
					this.DataTypeControl.Text    = fld.DataType.ToString();
				}
				if(this.SizeControl != null)
				{
					if(this.FieldExists == false && rememberLast_ == true)
					{
						this.LastSize = (int)this.SizeControl.Value;
					}
					this.SizeControl.Enabled = false;
					this.SizeControl.Value   = (decimal)fld.Size;
				}
				// Shows the error unless the current selection is a special field.
				if((this.SelectedIndex >= 0 && this.IsSpecialField() == false) ||
					this.SelectedIndex < 0)
				{
					if(IsAllowedDataType(fld.DataType) == false)
					{
						if(this.Balloon != null)
						{
							this.Balloon.Dispose();
						}
						this.Balloon = new MDBalloonTip();
						this.Balloon.Parent = this;
						this.Balloon.Align  = MDBalloonTip.eBalloonAlignment.BottomRight;
						this.Balloon.TitleIcon = ToolTipIcon.Error;
						this.Balloon.Title = "Not an Allowed Data Type";
						this.Balloon.Text  = $"\"{this.Text}\" is a {fld.DataType.ToString()} Data Type. " + 
											$"Allowable Data Types are: {this.AllowedDataTypeList()}";
						this.Balloon.Show();
                        if (this.BalloonEventHandlerAdded == false)
                        {
                            this.BalloonEventHandlerAdded = true;
                            this.TopMostParent().Move += new EventHandler(this.OnTopMostParentMoved);
                        }
                    }
				}
				this.FieldExists = true;
				return;
			}
			// Reached only when the text matches no field, including when it is empty.
			if(this.DataTypeControl != null)
			{
				this.DataTypeControl.Enabled = this.Text.Trim() != "";
				if(this.LastDataType.HasValue)
				{
					this.DataTypeControl.Text = this.LastDataType.ToString();
				}
				else
				{
					this.DataTypeControl.Text = this.DefaultDataType.ToString();
				}
			}
			if(this.SizeControl != null)
			{
				this.SizeControl.Enabled = this.Text.Trim() != "";
				// For example, after the user entered 50 for a new name and then picked an
				// existing field, typing a new name again restores 50 instead of DefaultSz.
				if(this.LastSize >= 0)
				{
					this.SizeControl.Value = this.LastSize;
				}
				else
				{
					this.SizeControl.Value = this.DefaultSz;
				}
			}
			this.FieldExists = false;
		}
		/// <summary>
		/// Trims the input and returns the first field whose name matches exactly, case-sensitive;
		/// fieldInfo_ is null when none matches.
		/// </summary>
		private bool IsExistingField(string fieldName_, out FieldInfo fieldInfo_)
		{
			string tmp = fieldName_.Trim();

			for(int i=0; i<this.FieldList.Count; i++)
			{
				if(this.FieldList[i].FieldName == tmp)
				{
					fieldInfo_ = this.FieldList[i];
					return true;
				}
			}
			fieldInfo_ = null;
			return false;
		}
		/// <summary>
		/// DT_EMPTY always counts as allowed, so special fields pass.
		/// </summary>
		private bool IsAllowedDataType(DataType dataType_)
		{
			if(dataType_ == DataType.DT_EMPTY)
			{
				return true;
			}
			for(int i=0; i<this.AllowedDataTypes.Length; i++)
			{
				if(dataType_ == this.AllowedDataTypes[i])
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// For DT_STR, DT_NTEXT, DT_TEXT, DT_WSTR this yields "DT_STR, DT_NTEXT, DT_TEXT and
		/// DT_WSTR"; one type gives just its name, none gives "".
		/// </summary>
		private string AllowedDataTypeList()
		{
			string msg = "";

			for(int i=0; i<this.AllowedDataTypes.Length; i++)
			{
				if(i == 0)
				{
					msg += this.AllowedDataTypes[i].ToString();
				}
				else if(i == AllowedDataTypes.Length-1)
				{
					msg += " and " + this.AllowedDataTypes[i].ToString();
				}
				else
				{
					msg += ", " + this.AllowedDataTypes[i].ToString();
				}
			}
			return msg;
		}
        /// <summary>
        /// Follows Parent links up to the root control, whose Move event closes the balloon.
        /// </summary>
        private Control TopMostParent()
        {
            Control ctl = this;
            while (ctl.Parent != null)
                ctl = ctl.Parent;
            return ctl;
        }
        #endregion
    }
}
