/*
 * Tab page that paints its whole background as a linear gradient between two colours at a set
 * angle instead of a solid fill.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace QuadeVik
{
    public class MDTabPage : TabPage
    {
        private Color GradientColor1 = Color.FromArgb(130, 165, 195);
        private Color GradientColor2 = Color.White;
        /// <summary>
        /// At 90 degrees the gradient runs from GradientColor1 at the top to GradientColor2 at the
        /// bottom.
        /// </summary>
        private float GradientAngle = 90f;

        public MDTabPage()
            : base()
        {
            // ResizeRedraw repaints the entire page on resize, so the gradient is stretched to the
            // new size rather than only the newly exposed strips being painted.
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Lets a subclass change the gradient; Invalidate makes the new colours show on the next
        /// paint.
        /// </summary>
        protected void SetGradient(Color color1_, Color color2_, float angle_)
        {
            GradientColor1 = color1_;
            GradientColor2 = color2_;
            GradientAngle = angle_;
            Invalidate();
        }

        protected override void OnPaintBackground(PaintEventArgs paintEvent_)
        {
            // A gradient brush cannot be built over an empty rectangle, so nothing is drawn while
            // the page has no area.
            if (Width <= 0 || Height <= 0)
                return;
            Rectangle rec = new Rectangle(0, 0, Width, Height);
            LinearGradientBrush brush = new LinearGradientBrush(rec, GradientColor1, GradientColor2, GradientAngle);
            paintEvent_.Graphics.FillRectangle(brush, rec);
        }
    }
}
