/*
 * Fills the tab control's whole area with a linear gradient between two colors at a set angle,
 * both in the background and the foreground paint passes. Derived classes change the colors and
 * angle through SetGradient, which then forces a repaint.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace QuadeVik
{
    public class MDTabControl : System.Windows.Forms.TabControl
    {
        #region "Private Variables"
        private Color GradientColor1 = Color.FromArgb(255, 0, 0);
        private Color GradientColor2 = Color.LightSlateGray;
        /// <summary>
        /// The angle is measured clockwise from the x axis, so 90 runs the gradient top to bottom,
        /// here from red down to LightSlateGray.
        /// </summary>
        private float GradientAngle = 90;
        #endregion // Private Variables

        #region "Constructors"
        public MDTabControl()
            : base()
        {
            // The gradient is sized to the whole control, so any resize must repaint all of it,
            // not just the newly exposed strip.
            this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
        }
        #endregion //"Constructors"

        #region "Private Methods"

        protected void SetGradient(Color color1_, Color color2_, float angle_)
        {
            GradientColor1 = color1_;
            GradientColor2 = color2_;
            GradientAngle = angle_;
            // Invalidate is needed because the new colors would otherwise not show until the next
            // repaint.
            this.Invalidate();
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs paintEvent_)
        {
            // With no tab pages the body never runs and nothing is filled. With three pages, the
            // same full rectangle is filled three times.
            foreach (object o in this.TabPages)
            {
                System.Windows.Forms.TabPage tabPage = (System.Windows.Forms.TabPage)o;

                Rectangle TabRec = new Rectangle(0, 0, this.Width, this.Height);
                using (LinearGradientBrush Mybrush = new LinearGradientBrush(TabRec, GradientColor1, GradientColor2, GradientAngle))
                    paintEvent_.Graphics.FillRectangle(Mybrush, TabRec);
            }
        }

        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs paintEvent_)
        {
            foreach (object o in this.TabPages)
            {
                System.Windows.Forms.TabPage tabPage = (System.Windows.Forms.TabPage)o;

                Rectangle TabRec = new Rectangle(0, 0, this.Width, this.Height);
                using (LinearGradientBrush Mybrush = new LinearGradientBrush(TabRec, GradientColor1, GradientColor2, GradientAngle))
                    paintEvent_.Graphics.FillRectangle(Mybrush, TabRec);
            }
        }

        #endregion // "Private Methods"
    }
}
