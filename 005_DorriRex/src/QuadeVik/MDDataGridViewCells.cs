/*
 * Two DataGridView cells that paint normally while editable but, when ReadOnly, draw their own
 * background, border and a disabled glyph. Both Paint overrides follow the same order: background,
 * then border, then a disabled check box centred in the cell or a disabled button inset by the
 * border widths with gray text on top.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace QuadeVik
{
  public class MDDataGridViewCheckBoxCell : DataGridViewCheckBoxCell
  {
    public MDDataGridViewCheckBoxCell()
    {
    }

    /// <summary>
    /// Draws read-only cells with a disabled check box glyph
    /// </summary>
    protected override void Paint(Graphics graphics_, Rectangle clipBounds_, Rectangle cellBounds_, int rowIndex_, DataGridViewElementStates elementState_, object value_, object formattedValue_, string errorText_, DataGridViewCellStyle cellStyle_, DataGridViewAdvancedBorderStyle advancedBorderStyle_, DataGridViewPaintParts paintParts_)
    {
      // Editable cells hand everything to the base painter and return, so the custom drawing below
      // runs only for read-only cells.
      if (!ReadOnly)
      {
        base.Paint(graphics_, clipBounds_, cellBounds_, rowIndex_, elementState_, value_, formattedValue_, errorText_, cellStyle_, advancedBorderStyle_, paintParts_);
        return;
      }

      // Each part is drawn only when its flag is set in paintParts_, so a grid asking for a subset
      // of parts gets only that subset.
      if ((paintParts_ & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
      {
        // The brush is disposed right after the fill because a new one is created on every paint.
        SolidBrush brush_ = new SolidBrush(cellStyle_.BackColor);
        graphics_.FillRectangle(brush_, cellBounds_);
        brush_.Dispose();
      }

      if ((paintParts_ & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
      {
        PaintBorder(graphics_, clipBounds_, cellBounds_, cellStyle_, advancedBorderStyle_);
      }

      // A value that is not a bool (null or DBNull, for example) draws unchecked.
      CheckBoxState state_ = (value_ is bool && (bool)value_) ? CheckBoxState.CheckedDisabled : CheckBoxState.UncheckedDisabled;

      // Centre point with integer division, shifted up and left by one; for Left=10, Width=20 this
      // gives X = 10 - 1 + 10 = 19.
      Point location_ = new Point();
      location_.X = cellBounds_.Left - 1 + cellBounds_.Width / 2;
      location_.Y = cellBounds_.Top - 1 + cellBounds_.Height / 2;

      // The glyph size comes from the renderer for the chosen state, so the offset is computed on
      // each paint; a 13-wide glyph moves X from 19 to 19 - 6 = 13.
      Size glyphSize_ = CheckBoxRenderer.GetGlyphSize(graphics_, state_);
      location_.X = location_.X - glyphSize_.Width / 2;
      location_.Y = location_.Y - glyphSize_.Height / 2;
      CheckBoxRenderer.DrawCheckBox(graphics_, location_, state_);
    }
  }

  public class MDDataGridViewButtonCell : DataGridViewButtonCell
  {
    public MDDataGridViewButtonCell()
    {
    }

    /// <summary>
    /// Draws read-only cells as a disabled button with grayed text
    /// </summary>
    protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
    {
      if (!ReadOnly)
      {
        base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
        return;
      }

      if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
      {
        SolidBrush brush_ = new SolidBrush(cellStyle.BackColor);
        graphics.FillRectangle(brush_, cellBounds);
        brush_.Dispose();
      }

      if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
      {
        PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
      }

      // X and Y move in by the left and top border widths, and Width and Height shrink by the
      // values BorderWidths puts in Width and Height; with 1-pixel borders, a 100-wide cell at X=0
      // gives a button at X=1 that is 99 wide.
      Rectangle buttonArea_ = cellBounds;
      Rectangle borderWidths_ = BorderWidths(advancedBorderStyle);
      buttonArea_.X += borderWidths_.X;
      buttonArea_.Y += borderWidths_.Y;
      buttonArea_.Height -= borderWidths_.Height;
      buttonArea_.Width -= borderWidths_.Width;

      // The button is always drawn in the Disabled state, whatever the cell's selection or focus
      // state.
      ButtonRenderer.DrawButton(graphics, buttonArea_, PushButtonState.Disabled);

      // This uses the formattedValue argument rather than the cell's own FormattedValue.
      // Non-string values draw no text.
      if (formattedValue is string)
      {
        // The text uses the grid's Font and the system gray text colour, not the cell style's font
        // or fore colour.
        TextRenderer.DrawText(graphics, (string)formattedValue, DataGridView.Font, buttonArea_, SystemColors.GrayText);
      }
    }
  }
}
