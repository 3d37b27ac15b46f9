/*
 * Paints a checkbox cell so that, when read-only, it shows a disabled glyph centred in the cell
 * over its own background and border. Editable cells are painted by the base
 * DataGridViewCheckBoxCell. The glyph state is chosen from the cell value, and the glyph's
 * top-left corner is found by taking the cell centre and subtracting half the glyph size.
 */
using System.Drawing;
using System.Windows.Forms;

namespace QuadeVik
{
  public class MDDataGridViewCheckBoxCell : DataGridViewCheckBoxCell
  {
    protected override void Paint(Graphics graphics_, Rectangle clipBounds_, Rectangle cellBounds_, int rowIndex_, DataGridViewElementStates elementState_, object value_, object formattedValue_, string errorText_, DataGridViewCellStyle cellStyle_, DataGridViewAdvancedBorderStyle advancedBorderStyle_, DataGridViewPaintParts paintParts_)
    {
      if (ReadOnly)
      {
        // Background and border follow paintParts, but the glyph below is drawn whatever parts the
        // grid requested.
        if ((paintParts_ & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
        {
          SolidBrush cellBackground = new SolidBrush(cellStyle_.BackColor);
          graphics_.FillRectangle(cellBackground, cellBounds_);
          cellBackground.Dispose();
        }
        if ((paintParts_ & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
          PaintBorder(graphics_, clipBounds_, cellBounds_, cellStyle_, advancedBorderStyle_);

        // The point starts at the cell centre, shifted up and left by one pixel. Example: a 50x22
        // cell at (10,20) gives pt = (34,30); with a 13x13 glyph, subtracting 13/2 = 6 from each
        // coordinate gives a top-left of (28,24).
        Point pt = new Point();
        pt.X = cellBounds_.Left - 1 + cellBounds_.Width / 2;
        pt.Y = cellBounds_.Top - 1 + cellBounds_.Height / 2;
        // A value that is not a bool (null or database null, for example) is drawn as unchecked.
        if ((ReadOnly == true) && (value_ is bool && (bool)value_))
        {
          // The glyph size is read for the same state that is then drawn, so the offset matches
          // the rendered glyph. Integer division rounds each half-size down.
          pt.X -= CheckBoxRenderer.GetGlyphSize(graphics_, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled).Width / 2;
          pt.Y -= CheckBoxRenderer.GetGlyphSize(graphics_, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled).Height / 2;
          CheckBoxRenderer.DrawCheckBox(graphics_, pt, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled);
        }
        else if (ReadOnly == true)
        {
          // Same centring as the checked branch, but with the unchecked disabled glyph, which
          // covers false as well as every non-bool value.
          pt.X -= CheckBoxRenderer.GetGlyphSize(graphics_, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled).Width / 2;
          pt.Y -= CheckBoxRenderer.GetGlyphSize(graphics_, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled).Height / 2;
          CheckBoxRenderer.DrawCheckBox(graphics_, pt, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled);
        }
        else if (value_ != null && (bool)value_)
        {
          pt.X -= CheckBoxRenderer.GetGlyphSize(graphics_, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal).Width / 2;
          pt.Y -= CheckBoxRenderer.GetGlyphSize(graphics_, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal).Height / 2;
          CheckBoxRenderer.DrawCheckBox(graphics_, pt, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);
        }
        else
        {
          pt.X -= CheckBoxRenderer.GetGlyphSize(graphics_, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal).Width / 2;
          pt.Y -= CheckBoxRenderer.GetGlyphSize(graphics_, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal).Height / 2;
          CheckBoxRenderer.DrawCheckBox(graphics_, pt, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
        }
      }
      else
        base.Paint(graphics_, clipBounds_, cellBounds_, rowIndex_, elementState_, value_, formattedValue_, errorText_, cellStyle_, advancedBorderStyle_, paintParts_);
    }
  }
}
