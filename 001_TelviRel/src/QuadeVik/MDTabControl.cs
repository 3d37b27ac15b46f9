/*
 * Tab control that paints its whole surface with a linear gradient instead of the standard look.
 * Both paint overrides read the three gradient fields, and SetGradient changes them and
 * invalidates so the next paint uses the new values.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace QuadeVik
{
    public class MDTabControl : TabControl
    {
        private Color GradientColor1=Color.FromArgb(255,0,0);
        private Color GradientColor2=Color.LightSlateGray;
        private float GradientAngle = 90F;

        public MDTabControl()
		{
            // ResizeRedraw makes the control repaint on every resize, so the gradient rectangle is
            // rebuilt at the new size.
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        protected void SetGradient(Color color1_, Color color2_, float angle_)
        {
            GradientColor1 = color1_;
            GradientColor2 = color2_;
            GradientAngle = angle_;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs paintEvent_)
        {
            // The same full-size rectangle is filled once per tab page, so a control with no tab
            // pages paints nothing here.
            foreach (Object tabPageObject in this.TabPages)
            {
                TabPage tabPage = tabPageObject as TabPage;

                Rectangle rect;

                rect = new Rectangle(0, 0, this.Width, this.Height);
                // The brush spans the whole control, and at the default 90-degree angle it runs
                // from the first colour at the top to the second at the bottom.
                using (LinearGradientBrush backBrush = new LinearGradientBrush(rect, GradientColor1, GradientColor2, GradientAngle))
                    paintEvent_.Graphics.FillRectangle(backBrush, rect);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs paintEvent_)
        {
            foreach (Object tabPageObject in this.TabPages)
            {
                TabPage tabPage = tabPageObject as TabPage;

                Rectangle rect;

                rect = new Rectangle(0, 0, this.Width, this.Height);
                using (LinearGradientBrush backBrush = new LinearGradientBrush(rect, GradientColor1, GradientColor2, GradientAngle))
                    paintEvent_.Graphics.FillRectangle(backBrush, rect);
            }
        }
    }
}
