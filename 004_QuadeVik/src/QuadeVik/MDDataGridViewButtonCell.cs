/*
 * Draws a button cell that, when read-only, paints its own background, border and a disabled push
 * button with grey text instead of the normal clickable button. Editable cells fall through to the
 * base DataGridViewButtonCell painting unchanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace QuadeVik
{
  public class MDDataGridViewButtonCell : DataGridViewButtonCell
  {
    protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
    {
      if (ReadOnly)
      {
        // Background and border are painted only when the grid asks for those parts, but the
        // disabled button and its text are drawn whatever paintParts holds.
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
        // BorderWidths puts the left and top widths in X and Y and the right and bottom widths in
        // Width and Height. Example: a 100x22 cell at (0,0) with X=0, Y=0, Width=1, Height=1 gives
        // a button area of (0,0,99,21).
        Rectangle buttonArea = cellBounds;
        Rectangle buttonAdjustment = this.BorderWidths(advancedBorderStyle);
        buttonArea.X += buttonAdjustment.X;
        buttonArea.Y += buttonAdjustment.Y;
        buttonArea.Height -= buttonAdjustment.Height;
        buttonArea.Width -= buttonAdjustment.Width;
        ButtonRenderer.DrawButton(graphics, buttonArea, System.Windows.Forms.VisualStyles.PushButtonState.Disabled);
        // Only string formatted values get a caption, so a null or non-string value leaves the
        // disabled button blank.
        if (formattedValue is System.String)
          TextRenderer.DrawText(graphics,
                (string)formattedValue,
                this.DataGridView.Font,
                buttonArea, SystemColors.GrayText);
      }
      else
        base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
    }
  }
}
