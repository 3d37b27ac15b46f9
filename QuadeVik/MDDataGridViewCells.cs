// Written for the shared library: grid cells that the parts' forms use but that are in no folder
// of the first commit. MDDataGridViewNumericUpDownCell (003, 005) edits a number between Minimum
// and Maximum with DecimalPlaces decimals; MDDataGridViewWarningTextBoxColumn/Cell (004) is a
// text cell whose ErrorText is shown with a warning icon instead of the error icon.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace QuadeVik
{
	public class MDDataGridViewNumericUpDownCell : DataGridViewTextBoxCell
	{
		public int		DecimalPlaces	{ get; set; }
		public decimal	Minimum			{ get; set; }
		public decimal	Maximum			{ get; set; } = 100;

		public override Type EditType
		{
			get { return typeof(MDNumericUpDownEditingControl); }
		}

		public override object Clone()
		{
			MDDataGridViewNumericUpDownCell cell_ = (MDDataGridViewNumericUpDownCell)base.Clone();
			cell_.DecimalPlaces	= DecimalPlaces;
			cell_.Minimum		= Minimum;
			cell_.Maximum		= Maximum;
			return cell_;
		}

		protected override object GetFormattedValue(object value_, int rowIndex_, ref DataGridViewCellStyle cellStyle_, TypeConverter valueTypeConverter_, TypeConverter formattedValueTypeConverter_, DataGridViewDataErrorContexts context_)
		{
			decimal number_;
			if (value_ != null && decimal.TryParse(Convert.ToString(value_, CultureInfo.CurrentCulture), NumberStyles.Number, CultureInfo.CurrentCulture, out number_))
				return number_.ToString("F" + DecimalPlaces, CultureInfo.CurrentCulture);

			return base.GetFormattedValue(value_, rowIndex_, ref cellStyle_, valueTypeConverter_, formattedValueTypeConverter_, context_);
		}

		public override void InitializeEditingControl(int rowIndex_, object initialFormattedValue_, DataGridViewCellStyle dataGridViewCellStyle_)
		{
			base.InitializeEditingControl(rowIndex_, initialFormattedValue_, dataGridViewCellStyle_);

			MDNumericUpDownEditingControl control_ = (MDNumericUpDownEditingControl)DataGridView.EditingControl;
			control_.DecimalPlaces	= DecimalPlaces;
			control_.Minimum		= Minimum;
			control_.Maximum		= Maximum;

			decimal number_;
			if (!decimal.TryParse(Convert.ToString(initialFormattedValue_, CultureInfo.CurrentCulture), NumberStyles.Number, CultureInfo.CurrentCulture, out number_))
				number_ = Minimum;
			control_.Value = Math.Max(Minimum, Math.Min(Maximum, number_));
		}
	}

	/// <summary>
	/// The NumericUpDown that edits an MDDataGridViewNumericUpDownCell.
	/// </summary>
	public class MDNumericUpDownEditingControl : NumericUpDown, IDataGridViewEditingControl
	{
		public DataGridView	EditingControlDataGridView		{ get; set; }
		public int			EditingControlRowIndex			{ get; set; }
		public bool			EditingControlValueChanged		{ get; set; }
		public Cursor		EditingPanelCursor				{ get { return Cursor; } }
		public bool			RepositionEditingControlOnValueChange { get { return false; } }

		public object EditingControlFormattedValue
		{
			get { return Value.ToString("F" + DecimalPlaces, CultureInfo.CurrentCulture); }
			set
			{
				decimal number_;
				if (decimal.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), NumberStyles.Number, CultureInfo.CurrentCulture, out number_))
					Value = Math.Max(Minimum, Math.Min(Maximum, number_));
			}
		}

		public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context_)
		{
			return EditingControlFormattedValue;
		}

		public void ApplyCellStyleToEditingControl(DataGridViewCellStyle style_)
		{
			Font		= style_.Font;
			ForeColor	= style_.ForeColor;
			BackColor	= style_.BackColor;
		}

		public bool EditingControlWantsInputKey(Keys keyData_, bool dataGridViewWantsInputKey_)
		{
			switch (keyData_ & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
				case Keys.Home:
				case Keys.End:
					return true;
				default:
					return !dataGridViewWantsInputKey_;
			}
		}

		public void PrepareEditingControlForEdit(bool selectAll_)
		{
			if (selectAll_)
				Select(0, Text.Length);
		}

		protected override void OnValueChanged(EventArgs e_)
		{
			EditingControlValueChanged = true;
			if (EditingControlDataGridView != null)
				EditingControlDataGridView.NotifyCurrentCellDirty(true);
			base.OnValueChanged(e_);
		}
	}

	public class MDDataGridViewWarningTextBoxColumn : DataGridViewTextBoxColumn
	{
		public MDDataGridViewWarningTextBoxColumn()
		{
			CellTemplate = new MDDataGridViewWarningTextBoxCell();
		}
	}

	public class MDDataGridViewWarningTextBoxCell : DataGridViewTextBoxCell
	{
		protected override void PaintErrorIcon(Graphics graphics_, Rectangle clipBounds_, Rectangle cellValueBounds_, string errorText_)
		{
			if (string.IsNullOrEmpty(errorText_) || DataGridView == null || !DataGridView.ShowCellErrors)
				return;

			// The icon sits at the right end of the cell, as the grid draws its error icon.
			int size_ = Math.Min(16, cellValueBounds_.Height);
			Rectangle iconBounds_ = new Rectangle(cellValueBounds_.Right - size_ - 2, cellValueBounds_.Top + (cellValueBounds_.Height - size_) / 2, size_, size_);
			if (iconBounds_.IntersectsWith(clipBounds_))
				graphics_.DrawIcon(SystemIcons.Warning, iconBounds_);
		}
	}
}
