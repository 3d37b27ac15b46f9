/*
 * Three grid cell types paint read-only cells themselves and hand editable cells to the base
 * class, and static helpers keep a header checkbox in step with a checkbox column.
 * MDDataGridViewCheckBoxCell centers a disabled glyph that reflects a boolean value,
 * MDDataGridViewButtonCell draws a disabled button with gray text, and MD_DataGridViewCheckBoxCell
 * draws an unchecked disabled box at a fixed offset. DetermineCheckBoxState derives the header's
 * state from the column's editable cells, and FillCheckBoxState writes the header's state back
 * into those cells.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace QuadeVik
{
	public class MDDataGridViewCheckBoxCell : DataGridViewCheckBoxCell
	{
		protected override void Paint( 
			Graphics graphics_, 
			Rectangle clipBounds_,
			Rectangle cellBounds_, 
			int rowIndex_, 
			DataGridViewElementStates elementState_, 
			object value_, 
			object formattedValue_, 
			string errorText_, 
			DataGridViewCellStyle cellStyle_,                                         
			DataGridViewAdvancedBorderStyle advancedBorderStyle_,                     
			DataGridViewPaintParts paintParts_ ) 
		{
 
			// A read-only cell is painted entirely here, as background, then border, then a
			// disabled glyph.
			if( ReadOnly )
			{

				// Each part is drawn only when paintParts asks for it, so a border-only repaint
				// does not overpaint the background.
				if ((paintParts_ & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background) 
				{
					SolidBrush cellBackground = new SolidBrush(cellStyle_.BackColor);
					graphics_.FillRectangle(cellBackground, cellBounds_);
					cellBackground.Dispose();
				}

				if ((paintParts_ & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border) 
				{

					PaintBorder(graphics_, clipBounds_, cellBounds_, cellStyle_, advancedBorderStyle_);
				}

				Point point = new Point();
				// The point starts at the cell's center, one pixel up and left. For example, Left
				// 10 and Width 40 give X = 10 - 1 + 20 = 29.
				point.X = cellBounds_.Left - 1 + cellBounds_.Width/2;
				point.Y = cellBounds_.Top - 1 +cellBounds_.Height/2;

				// The cell counts as checked only when value_ is a boxed bool that is true; null
				// or any other type draws the unchecked glyph.
				if( ReadOnly && value_ is bool && (bool)value_ == true )
				{
					// Half the glyph size is subtracted because DrawCheckBox takes the glyph's
					// top-left corner. In the example, a 13-pixel glyph moves X from 29 to 23,
					// since the integer half is 6.
					point.X -= CheckBoxRenderer.GetGlyphSize(graphics_, CheckBoxState.CheckedDisabled).Width/2;
					point.Y -= CheckBoxRenderer.GetGlyphSize(graphics_, CheckBoxState.CheckedDisabled).Height/2;
					CheckBoxRenderer.DrawCheckBox(graphics_, point, CheckBoxState.CheckedDisabled);
				}
				else if( ReadOnly )
				{
					point.X -= CheckBoxRenderer.GetGlyphSize(graphics_, CheckBoxState.UncheckedDisabled).Width/2;
					point.Y -= CheckBoxRenderer.GetGlyphSize(graphics_, CheckBoxState.UncheckedDisabled).Height/2;
					CheckBoxRenderer.DrawCheckBox(graphics_, point, CheckBoxState.UncheckedDisabled);
				}
				else if( value_ != null && (bool)value_ == true )
				{
					point.X -= CheckBoxRenderer.GetGlyphSize(graphics_, CheckBoxState.CheckedNormal).Width/2;
					point.Y -= CheckBoxRenderer.GetGlyphSize(graphics_, CheckBoxState.CheckedNormal).Height/2;
					CheckBoxRenderer.DrawCheckBox(graphics_, point, CheckBoxState.CheckedNormal);
				}
				else
				{
					point.X -= CheckBoxRenderer.GetGlyphSize(graphics_, CheckBoxState.UncheckedNormal).Width/2;
					point.Y -= CheckBoxRenderer.GetGlyphSize(graphics_, CheckBoxState.UncheckedNormal).Height/2;
					CheckBoxRenderer.DrawCheckBox(graphics_, point, CheckBoxState.UncheckedNormal);
				}
			}
			else
			{
				base.Paint(graphics_, clipBounds_, cellBounds_, rowIndex_, elementState_, value_, formattedValue_, errorText_, cellStyle_, advancedBorderStyle_, paintParts_);
			}
			return ;
		}
	}
	public class MDDataGridViewButtonCell : DataGridViewButtonCell
	{
		protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, System.Windows.Forms.DataGridViewElementStates elementState, object value, object formattedValue, string errorText, System.Windows.Forms.DataGridViewCellStyle cellStyle, System.Windows.Forms.DataGridViewAdvancedBorderStyle advancedBorderStyle, System.Windows.Forms.DataGridViewPaintParts paintParts)
		{
			if( ReadOnly )
			{
				if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background) 
				{
					SolidBrush cellBackground = new SolidBrush(cellStyle.BackColor);
					graphics.FillRectangle(cellBackground, cellBounds);
					cellBackground.Dispose();
				}

				if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border) 
				{

					PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
				}

				// The button rectangle is moved and shrunk by the border widths so the disabled
				// button stays inside the painted border.
				Rectangle buttonRect = cellBounds;
				Rectangle borderWidths = this.BorderWidths(advancedBorderStyle);

				buttonRect.X += borderWidths.X;
				buttonRect.Y += borderWidths.Y;
				buttonRect.Height -= borderWidths.Height;
				buttonRect.Width -= borderWidths.Width;
			
				ButtonRenderer.DrawButton(graphics, buttonRect, PushButtonState.Disabled);

				// Text is drawn only when formattedValue is a string, using the grid's font and
				// GrayText to match the disabled button.
				if (formattedValue is string)
				{
					TextRenderer.DrawText(graphics,
						(string)formattedValue, 
						DataGridView.Font, 
						buttonRect, 
						SystemColors.GrayText);
				}
			}
			else
			{
				base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
			}
		}
	}
	public class MD_DataGridViewCheckBoxCell : DataGridViewCheckBoxCell
	{
		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
		{
			if( ReadOnly )
			{
				if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background) 
				{
					SolidBrush cellBackground = new SolidBrush(cellStyle.BackColor);
					graphics.FillRectangle(cellBackground, cellBounds);
					cellBackground.Dispose();
				}

				if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border) 
				{

					PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
				}

				Point point = new Point();
				// The glyph sits at a fixed offset, 2 pixels right and 5 down from the cell's
				// corner, and is unchecked whatever the cell's value.
				point.X = cellBounds.Location.X + 2;
				point.Y = cellBounds.Top + 5;
				CheckBoxRenderer.DrawCheckBox(graphics, point, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled);
			}
			else
				base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
		}
		public static void SetHeaderBoxLocation(DataGridView dataGrid, int col, CheckBox chkCtrl)
		{
            int cellTop = dataGrid.Location.Y + 6;
            // The checkbox is placed in the grid's parent coordinates, 6 pixels below the grid's
            // top and 12 pixels right of where column col would start if it ended at the grid's
            // right edge. For example, grid X 10, grid width 300 and column width 50 give 10 + 300
            // - 50 + 12 = 272.
            int cellLeft = dataGrid.Location.X + dataGrid.Width - dataGrid.Columns[col].Width + 12;
			chkCtrl.Location = new Point(cellLeft, cellTop);
		}
		public static void FillCheckBoxState(DataGridView dataGrid, int col, CheckBox chkCtrl) 
		{ 			
			// An indeterminate header is treated as unchecked, so clicking out of a mixed state
			// clears every editable cell.
			if (chkCtrl.CheckState == CheckState.Indeterminate)
			{
				chkCtrl.CheckState = CheckState.Unchecked; // goes to midtranzition if in CellContentClick as it hasn't changed appearance yet
				chkCtrl.Checked = false;
			}
				for (int i = 0; i < dataGrid.Rows.Count; i++) 
				{						
					// Read-only cells keep their values.
					if (!dataGrid[col, i].ReadOnly)
					{
						dataGrid[col, i].Selected = true;
						dataGrid[col, i].Value = chkCtrl.Checked; 					
					}
				}
				// Clears the selection that the loop left on the written cells.
				dataGrid.ClearSelection();			
		}
		public static CheckState DetermineCheckBoxState(DataGridView dataGrid, int col)
		{
			int iCount = 0;
			int iReadOnly = 0;
			for (int i = 0; i < dataGrid.RowCount; i++) 
			{ 
				if( dataGrid[col, i].ReadOnly )
				{
					iReadOnly++;
					continue;
				}
				// EditedFormattedValue is read so that an edit still in progress is counted.
				if( dataGrid[col, i].EditedFormattedValue != null && (bool)dataGrid[col, i].EditedFormattedValue == true ) 
					iCount++;
			}

			// With no checked editable cell the result is Unchecked, even when every row is
			// read-only.
			if (iCount == 0)
				return CheckState.Unchecked;
			// Every row is either checked or read-only, so the result is Checked. For example, 5
			// rows with 2 read-only and 3 checked give Checked, while 2 checked give
			// Indeterminate.
			if (dataGrid.RowCount == (iCount + iReadOnly))
				return CheckState.Checked;
			return CheckState.Indeterminate;
		}
	}
}
