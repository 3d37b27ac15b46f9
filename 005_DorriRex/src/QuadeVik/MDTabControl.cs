/*
 * A tab control that fills its whole area with a linear gradient between two colours at a set
 * angle, in place of the normal painting. SetGradient changes the colours and angle and repaints.
 */
using System.Drawing;
using System.Windows.Forms;

namespace QuadeVik
{
    public class MDTabControl : TabControl
    {
        private Color GradientColor1 = Color.FromArgb(255, 0, 0);
        private Color GradientColor2 = Color.LightSlateGray;
        private float GradientAngle = 90.0F;

        ////////////////////////////////////////////////////
        //  Constructor. 
        //
        public MDTabControl()
        {
            // The gradient spans the full Width and Height, so any resize must repaint the whole
            // control.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        ////////////////////////////////////////////////////
        //  Set the Gradient Colors.
        //
        protected void SetGradient(Color color1_, Color color2_, float angle_)
        {
            GradientColor1 = color1_;
            GradientColor2 = color2_;
            GradientAngle = angle_;
            // Queues a repaint so the new gradient shows at once.
            Invalidate();
        }

        ////////////////////////////////////////////////////
        //  Overridden Paint Function.
        //
        protected override void OnPaint(PaintEventArgs paintEvent_)
        {
            // The full area is filled once per tab page; with no pages nothing is drawn here.
            foreach (TabPage tp in this.TabPages)
            {
                // The brush covers the whole control, so at angle 90 the gradient runs from
                // GradientColor1 at the top to GradientColor2 at the bottom.
                Rectangle area = new Rectangle(0, 0, Width, Height);
                using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(area, GradientColor1, GradientColor2, GradientAngle))
                    paintEvent_.Graphics.FillRectangle(brush, area);

            }
        }

        ////////////////////////////////////////////////////
        //  Overridden Background Paint Function.
        //
        protected override void OnPaintBackground(PaintEventArgs paintEvent_)
        {
            // Paints the same gradient as OnPaint, so both passes draw an identical surface.
            foreach (TabPage tp in this.TabPages)
            {
                Rectangle area = new Rectangle(0, 0, Width, Height);
                using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(area, GradientColor1, GradientColor2, GradientAngle))
                    paintEvent_.Graphics.FillRectangle(brush, area);

            }

        }//End-of-OnPaintBackground()
    }
}
