using System;
using System.Collections.Generic;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System.Windows.Forms;

namespace QuadeVik
{
	public class MDFieldComboBox : ComboBox
	{
		//Control references
		private ComboBox DataTypeControl = null;
		private NumericUpDown SizeControl = null;
		//Field list details
		private class FieldInfo
		{
			public string FieldName; public DataType DataType; public int Size; public bool Special;
			public FieldInfo(string fieldName_, DataType dataType_, int size_) { FieldName = fieldName_; DataType = dataType_; Size = size_; Special = false; }
		}
		private List<FieldInfo> FieldList = new List<FieldInfo>(); //Field list Name / Datatype / Size
		/// <summary>
		/// Starts true so the first refresh does not treat the initial text as a typed entry.
		/// </summary>
		private bool FieldExists = true; //Toggle flag for whether the text exists in the previous field list
		//Validation
		private DataType[] AllowedDataTypes = new DataType[] { DataType.DT_STR, DataType.DT_NTEXT, DataType.DT_TEXT, DataType.DT_WSTR };
		private bool BalloonEventHandlerAdded = false;
		private MDBalloonTip Balloon = null;
		//DataType control handling
		private DataType? LastDataType = null;
		private DataType DefaultDataType = DataType.DT_STR;
		//Size control handling
		private int LastSize = -1;
		private int DefaultSz = 20;

		public MDFieldComboBox() : base()
		{
		}

		public void SetAllowedDataTypes(DataType[] allowedDataTypes_)
		{
			AllowedDataTypes = allowedDataTypes_;
		}
		
		/// <summary>
		/// The items are filled from AllowedDataTypes once, here, so SetAllowedDataTypes must be
		/// called first for the list to match.
		/// </summary>
		public void SetDataTypeControl(ComboBox dataTypeControl_)
		{
			DataTypeControl = dataTypeControl_;
			DataTypeControl.Items.Clear();

			//Populate DataTypeControl
			for (int c = 0; c < AllowedDataTypes.Length; c++)
			{
				DataTypeControl.Items.Add(AllowedDataTypes[c].ToString());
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
			//Populate the field list
			FieldList.Clear();
			Items.Clear();
			for (int c = 0; c < fieldList_.Count; c++)
			{
				FieldList.Add(new FieldInfo(fieldList_[c].Name, fieldList_[c].DataType, fieldList_[c].Length));

				//Add field if it's the correct datatype
				if (IsAllowedDataType(fieldList_[c].DataType))
				{
					Items.Add(fieldList_[c].Name); //Add to combobox
				}
			}

			//Force checks on the text
			TextHasChanged(false);
		}

		public void SetFieldList(List<FieldColumns> fieldList_)
		{
			//Clear fields object
			Items.Clear();
			FieldList.Clear();

			//Populate Fields based on portList datatype
			foreach (FieldColumns field in fieldList_)
			{
				//Add item to the field list
				FieldList.Add(new FieldInfo(field.FieldName, field.DataType, field.Size));

				//Add field if it's the correct datatype
				if (IsAllowedDataType(field.DataType))
				{
					Items.Add(field.FieldName); //Add to combobox
				}
			}

			//Force checks on the text
			TextHasChanged(false);
		}

		public void AddSpecialField(string fieldName_, bool addToTopOfList_)
		{
			//Only add the special field if it doesn't already exist in the field list
			foreach (FieldInfo field in FieldList)
			{
				// A case-sensitive match, so names that differ only in case are both added.
				if (field.FieldName.Equals(fieldName_)) return; //Already exists
			}

			//Add to the top or the bottom of the list
			if (addToTopOfList_)
			{
				FieldList.Insert(0, new FieldInfo(fieldName_, DataType.DT_EMPTY, 0)); FieldList[0].Special = true;
				Items.Insert(0, fieldName_);
			}
			else
			{
				FieldList.Add(new FieldInfo(fieldName_, DataType.DT_EMPTY, 0)); FieldList[FieldList.Count - 1].Special = true;
				Items.Add(fieldName_);
			}
		}

		public bool IsSpecialField()
		{
			// Bounds are checked because SelectedIndex is -1 when the text was typed rather than
			// picked.
			FieldInfo field = null;
			return (SelectedIndex >= 0 && SelectedIndex < Items.Count && IsExistingField(Items[SelectedIndex].ToString(), out field) && field.Special);
		}

		/// <summary>
		/// Any failure while building or showing the balloon is ignored, leaving no balloon.
		/// </summary>
		public void ShowBalloon(string caption_, string message_)
		{
			try
			{
				//Create a new balloon
				Balloon = new MDBalloonTip();
				Balloon.Parent = this;
				Balloon.Align = MDBalloonTip.eBalloonAlignment.BottomRight;
				Balloon.TitleIcon = ToolTipIcon.Error;
				Balloon.Title = caption_;
				Balloon.Text = message_;
				Balloon.Show();

				//Add the event to move the balloon when the screen moves, if it does not already exist
				if (!BalloonEventHandlerAdded)
				{
					// The flag is set before subscribing so the Move handler is attached once for
					// the life of the control, however many balloons are shown.
					BalloonEventHandlerAdded = true; //Flag so this only happens once
					TopMostParent().Move += new EventHandler(OnTopMostParentMoved);
				}
			}
			catch
			{
			}
		}

		protected override void OnTextChanged(EventArgs e_)
		{
			base.OnTextChanged(e_);
			TextHasChanged(true);
		}

		/// <summary>
		/// Closing the balloon on focus loss, drop-down close and form move keeps at most one
		/// balloon open.
		/// </summary>
		protected override void OnLostFocus(EventArgs e_)
		{
			//Remove balloon
			if (Balloon != null) Balloon.Dispose();
			Balloon = null;

			base.OnLostFocus(e_);
		}

		protected override void OnDropDownClosed(EventArgs e_)
		{
			//Remove balloon
			if (Balloon != null) Balloon.Dispose();
			Balloon = null;

			base.OnDropDownClosed(e_);
		}

		private void OnTopMostParentMoved(object sender_, EventArgs e_)
		{
			//Remove balloon
			if (Balloon != null) Balloon.Dispose();
			Balloon = null;
		}

		private void TextHasChanged(bool rememberLast_)
		{
			FieldInfo field = null;
			if (IsExistingField(Text, out field))
			{
				//Display the datatype/size of the selected field
				if (DataTypeControl != null)
				{
					//Remember the entered datatype
					if (!FieldExists && rememberLast_) LastDataType = (DataType)Enum.Parse(typeof(DataType), DataTypeControl.Text);

					DataTypeControl.Enabled = false;
					DataTypeControl.Text = field.DataType.ToString();
				}

				if (SizeControl != null)
				{
					//Remember the entered size
					if (!FieldExists && rememberLast_) LastSize = (int)SizeControl.Value;

					SizeControl.Enabled = false;
					SizeControl.Value = field.Size;
				}

				//Check the datatype for validity
				if ((SelectedIndex >= 0 && !IsSpecialField()) || SelectedIndex < 0)
				{
					if (!IsAllowedDataType(field.DataType))
					{
						//Show the balloon
						if (Balloon != null) Balloon.Dispose();
						Balloon = new MDBalloonTip();
						Balloon.Parent = this;
						Balloon.Align = MDBalloonTip.eBalloonAlignment.BottomRight;
						Balloon.TitleIcon = ToolTipIcon.Error;
						Balloon.Title = "Not an Allowed Data Type";
						Balloon.Text = string.Format("\"{0}\" is a {1} Data Type. Allowable Data Types are: {2}", Text, field.DataType.ToString(), AllowedDataTypeList());
						Balloon.Show();

						//Add the event to move the balloon when the screen moves
						if (!BalloonEventHandlerAdded)
						{
							BalloonEventHandlerAdded = true; //Flag so this only happens once
							TopMostParent().Move += new EventHandler(OnTopMostParentMoved);
						}
					}
				}

				//The text is in the latest version of the field list
				FieldExists = true;
			}
			else
			{
				//Allow for entry of known attributes
				if (DataTypeControl != null)
				{
					// A blank or whitespace-only name leaves the attribute controls disabled while
					// still showing the remembered or default values.
					DataTypeControl.Enabled = (Text.Trim() != "");
					
					//Retrieve existing or set to default.
					if (LastDataType != null)
					{
						// LastDataType stays null until the user has typed attributes for a name
						// that was not in the list.
						DataTypeControl.Text = LastDataType.ToString();
					}
					else
					{
						DataTypeControl.Text = DefaultDataType.ToString();
					}
				}

				if (SizeControl != null)
				{
					SizeControl.Enabled = (Text.Trim() != "");

					//Retrieve existing or set to default.
					if(LastSize >= 0)
					{
						SizeControl.Value = (decimal)LastSize;
					}
					else
					{
						SizeControl.Value = DefaultSz;
					}
				}

				//The text isn't in the latest version of the field list
				FieldExists = false;
			}
		}

		/// <summary>
		/// Matching trims the input but is case-sensitive, and the first entry with that name wins.
		/// </summary>
		private bool IsExistingField(string fieldName_, out FieldInfo fieldInfo_)
		{
			//Determine if the field exists in the existing field type dictionary
			string fieldName = fieldName_.Trim();
			for (int c = 0; c < FieldList.Count; c++)
			{
				if (FieldList[c].FieldName == fieldName)
				{
					fieldInfo_ = FieldList[c];
					return true;
				}
			}

			fieldInfo_ = null;
			return false;
		}

		private bool IsAllowedDataType(DataType dataType_)
		{
			//Special = Always allowed
			if (dataType_ == DataType.DT_EMPTY) return true;

			//Look for the datatype in AllowedDataTypes
			for (int c = 0; c < AllowedDataTypes.Length; c++)
			{
				if (dataType_ == AllowedDataTypes[c]) return true;
			}

			//Not found, not allowed
			return false;
		}

		/// <summary>
		/// Joins with commas and a final "and", for example the default four types give "DT_STR,
		/// DT_NTEXT, DT_TEXT and DT_WSTR". One type gives just its name, and an empty array gives
		/// "".
		/// </summary>
		private string AllowedDataTypeList()
		{
			string dataTypeList = "";

			for (int c = 0; c < AllowedDataTypes.Length; c++)
			{
				if (c == 0)
				{
					dataTypeList += AllowedDataTypes[c].ToString();
				}
				else if (c == AllowedDataTypes.Length - 1)
				{
					dataTypeList += " and " + AllowedDataTypes[c].ToString();
				}
				else
				{
					dataTypeList += ", " + AllowedDataTypes[c].ToString();
				}
			}

			return dataTypeList;
		}

		/// <summary>
		/// The outermost control, usually the form, is watched because moving it would leave the
		/// balloon in the wrong place, so it is closed instead.
		/// </summary>
		private Control TopMostParent()
		{
			//Returns the highest Parent in the Parent chain of the control
			Control topMostParent = this;

			while (topMostParent.Parent != null)
			{
				topMostParent = topMostParent.Parent;
			}

			return topMostParent;
		}
	}
}
