/*
 * Draws a TabControl as one linear gradient across its whole area instead of the standard look.
 * OnPaint and OnPaintBackground both fill the full control rectangle with a brush built from the
 * three gradient fields, once for each tab page, so a control with no pages draws nothing.
 * SetGradient changes those fields and invalidates, and the ResizeRedraw style makes a resize
 * repaint the gradient at the new size.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms.Design;

namespace QuadeVik
{
	public class MDTabControl : System.Windows.Forms.TabControl
	{
		#region Data

		/// <summary>
		/// Defaults used until a subclass calls SetGradient.
		/// </summary>
		private Color GradientColor1 = Color.FromArgb(255, 0, 0);
		private Color GradientColor2 = Color.LightSlateGray;
		private float GradientAngle = 90.0f;

		#endregion Data

		#region Methods

		protected void SetGradient(Color color1_, Color color2_, float angle_)
		{
            GradientColor1 = color1_;
            GradientColor2 = color2_;
            GradientAngle = angle_;
            this.Invalidate();
		}

		public MDTabControl()
			: base()
		{
			this.SetStyle(ControlStyles.ResizeRedraw, true);
		}

		protected override void OnPaint(PaintEventArgs paintEvent_)
		{
			foreach (Object o in this.TabPages)
			{
				Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
				using (LinearGradientBrush brush = new LinearGradientBrush(rect, GradientColor1, GradientColor2, GradientAngle))
					paintEvent_.Graphics.FillRectangle(brush, rect);
			}
		}

		protected override void OnPaintBackground(PaintEventArgs paintEvent_)
		{
			foreach (Object o in this.TabPages)
			{
				Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
				using (LinearGradientBrush brush = new LinearGradientBrush(rect, GradientColor1, GradientColor2, GradientAngle))
					paintEvent_.Graphics.FillRectangle(brush, rect);
			}
		}

		#endregion Methods
	}
}
