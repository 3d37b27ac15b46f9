using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace QuadeVik
{
    /// <summary>
    /// Specialty tab class with add gradient painting of the background of the tabs
    /// </summary>
    public class MDTabPage : TabPage
    {
        /// <summary>
        /// Repaint the whole page on resize. Otherwise only newly exposed strips repaint, and the
        /// gradient, scaled to the full size, shows seams.
        /// </summary>
        public MDTabPage()
        {
            // Bypass problems with the remote desktop inteface for the controls with gradient backgrounds.
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        protected void SetGradient(Color color1_, Color color2_, Single angle_)
        {
            GradientColor1 = color1_;
            GradientColor2 = color2_;
            GradientAngle = angle_;
            // Repaints at once with the new colours and angle.
            Invalidate();
        }

        protected override void OnPaintBackground(PaintEventArgs paintEvent_)
        {
            // Spans the whole page, so at 90 degrees GradientColor1 is at the top, fading to
            // GradientColor2 at the bottom. A zero width or height makes LinearGradientBrush
            // throw.
            if (this.Width <= 0 || this.Height <= 0)
                return;
            Rectangle rectangleGradient = new Rectangle(0, 0, this.Width, this.Height);
            LinearGradientBrush lgbBackground = new LinearGradientBrush(rectangleGradient, GradientColor1, GradientColor2, GradientAngle);
            paintEvent_.Graphics.FillRectangle(lgbBackground, rectangleGradient);
        }

        private Color GradientColor1 = Color.FromArgb(130, 165, 195);
        private Color GradientColor2 = Color.White;
        private Single GradientAngle = 90.0f;
    }
}
