/*
 * Paints a tab page's background with a linear gradient between two colors at a set angle, by
 * default blue-gray to white at 90 degrees. Derived classes call SetGradient to change the colors
 * or angle, which triggers a repaint.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D; 

namespace QuadeVik
{
  //---------------------------------------------------------------------

  //---------------------------------------------------------------------

  public   class MDTabPage: System.Windows.Forms.TabPage
  {
    //---------------------------------------------------------------------

    public MDTabPage()
    {
      // The gradient spans the whole page, so a resize must repaint all of it rather than only
      // newly exposed areas.
      SetStyle(ControlStyles.ResizeRedraw, true);
    }

    //---------------------------------------------------------------------

    private   Color   GradientColor1   = Color.FromArgb(130, 165, 195); 
    private   Color   GradientColor2   = Color.White;
    private   float   GradientAngle    = 90; 

    protected void SetGradient(Color color1_, Color color2_, float angle_)
    {
      GradientColor1    = color1_;
      GradientColor2    = color2_;
      GradientAngle     = angle_;

      this.Invalidate();
    }

    protected   override  void OnPaintBackground(PaintEventArgs paintEvent_)
    {
      // A zero-area rectangle makes LinearGradientBrush throw, so painting is skipped while the
      // page has no size.
      if (this.Width <= 0 || this.Height <= 0)
        return;
      Rectangle            rect                   = new Rectangle(0, 0, this.Width, this.Height);
      // At angle 90 the gradient runs downward, with GradientColor1 at the top and GradientColor2
      // at the bottom.
      LinearGradientBrush  paintBrush2            = new LinearGradientBrush(rect, GradientColor1, GradientColor2, GradientAngle);

      paintEvent_.Graphics.FillRectangle(paintBrush2, rect);
    }
  }

  //---------------------------------------------------------------------
}
