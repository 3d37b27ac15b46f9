// Written for the shared library: grid cells that the parts' forms use but that are in no folder
// of the first commit. MDDataGridViewNumericUpDownCell (003, 005) edits a number between Minimum
// and Maximum with DecimalPlaces decimals (in the grid's own text box, which Mono's grid always
// uses for text cells); MDDataGridViewWarningTextBoxColumn/Cell (004) is a
// text cell whose ErrorText is shown with a warning icon instead of the error icon.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace QuadeVik
{
	/// <summary>
	/// Every property added to this cell must also be copied in Clone, because the grid builds the
	/// cells of new rows by cloning the column's template.
	/// </summary>
	public class MDDataGridViewNumericUpDownCell : DataGridViewTextBoxCell
	{
		/// <summary>
		/// Keep this from 0 to 28, since Math.Round throws for any value outside that range.
		/// </summary>
		public int		DecimalPlaces	{ get; set; }
		public decimal	Minimum			{ get; set; }
		public decimal	Maximum			{ get; set; } = 100;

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
			// A value whose text reads as a number is shown fixed-point; for example, 3.14159 with
			// DecimalPlaces 2 shows as 3.14. Any other value falls back to the base formatting.
			if (value_ != null && decimal.TryParse(Convert.ToString(value_, CultureInfo.CurrentCulture), NumberStyles.Number, CultureInfo.CurrentCulture, out number_))
				return number_.ToString("F" + DecimalPlaces, CultureInfo.CurrentCulture);

			return base.GetFormattedValue(value_, rowIndex_, ref cellStyle_, valueTypeConverter_, formattedValueTypeConverter_, context_);
		}

		/// <summary>
		/// The typed text becomes a number kept between Minimum and Maximum and rounded to
		/// DecimalPlaces; text that is no number leaves the value as it was.
		/// </summary>
		public override object ParseFormattedValue(object formattedValue_, DataGridViewCellStyle cellStyle_, TypeConverter formattedValueTypeConverter_, TypeConverter valueTypeConverter_)
		{
			decimal number_;
			// The number is clamped first and rounded second. With Minimum 0, Maximum 100 and
			// DecimalPlaces 1, "123.45" gives 100 and "2.25" gives 2.3.
			if (decimal.TryParse(Convert.ToString(formattedValue_, CultureInfo.CurrentCulture), NumberStyles.Number, CultureInfo.CurrentCulture, out number_))
				return Math.Round(Math.Max(Minimum, Math.Min(Maximum, number_)), DecimalPlaces, MidpointRounding.AwayFromZero);

			// Returning the current Value drops the edit instead of storing the text.
			return Value;
		}
	}

	public class MDDataGridViewWarningTextBoxColumn : DataGridViewTextBoxColumn
	{
		public MDDataGridViewWarningTextBoxColumn()
		{
			// Cells of this column are cloned from this template.
			CellTemplate = new MDDataGridViewWarningTextBoxCell();
		}
	}

	public class MDDataGridViewWarningTextBoxCell : DataGridViewTextBoxCell
	{
		protected override void PaintErrorIcon(Graphics graphics_, Rectangle clipBounds_, Rectangle cellValueBounds_, string errorText_)
		{
			// Nothing is drawn when there is no error text or when the grid hides cell errors.
			if (string.IsNullOrEmpty(errorText_) || DataGridView == null || !DataGridView.ShowCellErrors)
				return;

			// The icon sits at the right end of the cell, as the grid draws its error icon.
			int size_ = Math.Min(16, cellValueBounds_.Height);
			// In a cell 22 pixels high, the icon is 16 pixels square, sits 3 pixels from the top
			// and 2 pixels from the right edge.
			Rectangle iconBounds_ = new Rectangle(cellValueBounds_.Right - size_ - 2, cellValueBounds_.Top + (cellValueBounds_.Height - size_) / 2, size_, size_);
			if (iconBounds_.IntersectsWith(clipBounds_))
				graphics_.DrawIcon(SystemIcons.Warning, iconBounds_);
		}
	}
}
