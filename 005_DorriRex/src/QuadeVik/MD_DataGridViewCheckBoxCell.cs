/*
 * Draws read-only checkbox cells in a DataGridView as a disabled, unchecked box, and provides
 * helpers that link a separate header CheckBox to one column. DetermineCheckBoxState derives the
 * header's state from the column's editable cells, FillCheckBoxState writes the header's state
 * back into those cells, and SetHeaderBoxLocation places the header box beside the grid. Both the
 * count and the fill skip read-only cells, which matches how those cells are painted.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;


namespace QuadeVik
{
    // Custom class to override DataGridView rendering capabilities
    public class MD_DataGridViewCheckBoxCell : DataGridViewCheckBoxCell
    {
        protected override void Paint(Graphics graphics,
            Rectangle clipBounds,
            Rectangle cellBounds,
            int rowIndex,
            DataGridViewElementStates elementState,
            object value,
            object formattedValue,
            string errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            // A read-only cell ignores its value: the box is always drawn unchecked and disabled,
            // 2 pixels right of and 5 pixels below the cell's top-left corner.
            if (this.ReadOnly)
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

                Point checkBoxLocation = new Point();
                checkBoxLocation.X = cellBounds.Location.X + 2;
                checkBoxLocation.Y = cellBounds.Top + 5;
                CheckBoxRenderer.DrawCheckBox
                    (graphics, checkBoxLocation, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled);
            }
            else
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, 
                    formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            }
        }
        #region" Static Methods"

        public static void SetHeaderBoxLocation(DataGridView dataGrid, int col, CheckBox chkCtrl)
        {
            // Six pixels below the grid's top edge, in the same coordinates as the grid's
            // Location.
            int YLocation = dataGrid.Location.Y + 6;
            // The X position assumes the column is the grid's last one: for a 400-wide grid with
            // an 80-wide column the box lands 332 right of the grid's left edge.
            int XLocation = dataGrid.Location.X + dataGrid.Width - dataGrid.Columns[col].Width + 12;
            chkCtrl.Location = new Point(XLocation, YLocation);
        }

        public static void FillCheckBoxState(DataGridView dataGrid, int col, CheckBox chkCtrl)
        {
            // An indeterminate header is first reset to unchecked, so the loop below clears every
            // editable cell.
            if (chkCtrl.CheckState == CheckState.Indeterminate)
            {
                chkCtrl.CheckState = CheckState.Unchecked;
                chkCtrl.Checked = false;
            }

            for (int i = 0; i < dataGrid.Rows.Count; i++)
            {
                // Read-only cells keep their current value.
                if (dataGrid[col, i].ReadOnly == false)
                {
                    dataGrid[col, i].Selected = true;
                    dataGrid[col, i].Value = chkCtrl.Checked;
                }
            }
            dataGrid.ClearSelection();
        }

        public static CheckState DetermineCheckBoxState(DataGridView dataGrid, int col)
        {
            int isTrue = 0;
            int nonZeroRows = 0;
            for (int rows = 0; rows < dataGrid.RowCount; rows++)
            {
                if (dataGrid[col, rows].ReadOnly == false)
                {
                    // EditedFormattedValue includes an uncommitted edit, so a box that was just
                    // clicked is counted before it is committed. A null value counts as unchecked.
                    if ((dataGrid[col, rows].EditedFormattedValue != null) && ((bool)dataGrid[col, rows].EditedFormattedValue))
                    {
                        isTrue += 1;
                    }
                    nonZeroRows += 1;
                }
            }

            // For example, 2 checked out of 3 editable rows gives Indeterminate. With no editable
            // rows, isTrue stays 0 and the result is Unchecked.
            if (isTrue == 0)
            {
                return CheckState.Unchecked;
            }
            else if (isTrue == nonZeroRows)
            {
                return CheckState.Checked;
            }
            return CheckState.Indeterminate;
        }
        #endregion
    }
}
