/*
 * Two grid cell types that draw themselves as disabled when the cell is read-only, and otherwise
 * hand painting to the stock cell. Each read-only branch fills the background and draws the border
 * only when the requested paint parts include them. It then draws a disabled glyph: the check box
 * cell draws a check box centred in the cell, and the button cell draws a disabled push button
 * with gray text. The two classes share no state.
 */
using System.Drawing;
using System.Windows.Forms;

namespace QuadeVik
{
  public class MDDataGridViewCheckBoxCell : DataGridViewCheckBoxCell
  {
    protected override void Paint(Graphics graphics_, Rectangle clipBounds_, Rectangle cellBounds_, int rowIndex_, DataGridViewElementStates elementState_, object value_, object formattedValue_, string errorText_, DataGridViewCellStyle cellStyle_, DataGridViewAdvancedBorderStyle advancedBorderStyle_, DataGridViewPaintParts paintParts_)
    {
      // If read only, we need to draw it in the background color.
      if (ReadOnly == true)
      {
        SolidBrush cellBackground;
        // The background is filled only when the caller asked for background painting, and the
        // brush is disposed right after the fill.
        if ((paintParts_ & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
        {
          cellBackground = new SolidBrush(cellStyle_.BackColor);
          graphics_.FillRectangle(cellBackground, cellBounds_);
          cellBackground.Dispose();
        }
        if ((paintParts_ & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
          PaintBorder(graphics_, clipBounds_, cellBounds_, cellStyle_, advancedBorderStyle_);

        // This is used for the disabled.
        Point location;
        // This starts at the cell centre less one pixel, and the branch below moves it back by
        // half the glyph size. For example, with Left=10, Width=20, Top=5 and Height=16 the point
        // is (19,12); a 13x13 glyph subtracts 6 from each, giving (13,6).
        location = new Point(cellBounds_.Left - 1 + cellBounds_.Width / 2, cellBounds_.Top - 1 + cellBounds_.Height / 2);

        // Set the location and draw the check box.
        if ((value_ is bool && ((bool)value_) == true) || (value_ is CheckState && (CheckState)value_ == CheckState.Checked))
        {
          // Only a bool true or CheckState.Checked draws the checked glyph.
          location.X -= CheckBoxRenderer.GetGlyphSize(graphics_, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled).Width / 2;
          location.Y -= CheckBoxRenderer.GetGlyphSize(graphics_, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled).Height / 2;
          CheckBoxRenderer.DrawCheckBox(graphics_, location, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled);
        }
        else
        {
          // Every other value lands here and draws unchecked, including false, null, Unchecked,
          // Indeterminate or a value of another type.
          location.X -= CheckBoxRenderer.GetGlyphSize(graphics_, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled).Width / 2;
          location.Y -= CheckBoxRenderer.GetGlyphSize(graphics_, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled).Height / 2;
          CheckBoxRenderer.DrawCheckBox(graphics_, location, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled);
        }
      }
      else // if ReadOnly == false
      {
        // It is clickable, then just draw it normally.
        base.Paint(graphics_, clipBounds_, cellBounds_, rowIndex_, elementState_, value_, formattedValue_, errorText_, cellStyle_, advancedBorderStyle_, paintParts_);
      }
    }
  }

  public class MDDataGridViewButtonCell : DataGridViewButtonCell
  {
    protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds,
                    int rowIndex, DataGridViewElementStates elementState, object value,
                    object formattedValue, string errorText, DataGridViewCellStyle cellStyle,
                    DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
    {
      if (ReadOnly == true)
      {
        SolidBrush cellBackground;
        if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
        {
          cellBackground = new SolidBrush(cellStyle.BackColor);
          graphics.FillRectangle(cellBackground, cellBounds);
          cellBackground.Dispose();
        }
        if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
          PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);

        // The button rectangle starts as the cell and is moved and shrunk by the border widths, so
        // the button sits inside the border painted above.
        Rectangle buttonArea = cellBounds;
        Rectangle buttonAdjustment = this.BorderWidths(advancedBorderStyle);
        buttonArea.X += buttonAdjustment.X;
        buttonArea.Y += buttonAdjustment.Y;
        buttonArea.Height -= buttonAdjustment.Height;
        buttonArea.Width -= buttonAdjustment.Width;
        ButtonRenderer.DrawButton(graphics, buttonArea, System.Windows.Forms.VisualStyles.PushButtonState.Disabled);

        // Text is drawn only for a string formatted value, so any other value leaves the button
        // blank. It uses the grid's font rather than the cell style's font, in the system GrayText
        // colour.
        if (formattedValue is string)
          TextRenderer.DrawText(graphics, (string)formattedValue, this.DataGridView.Font, buttonArea, Color.FromKnownColor(KnownColor.GrayText));
      }
      else
      {
        // It is clickable, then just draw it normally.
        base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
      }
    }
  }
}
