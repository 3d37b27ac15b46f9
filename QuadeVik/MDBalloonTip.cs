// Written for the shared library: MDBalloonTip is called by MDForm, MDFieldComboBox and the parts'
// forms but is in no folder of the first commit. It shows a balloon tool tip with a title and
// an icon at a corner of its parent control, or at a given screen point.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuadeVik
{
	public class MDBalloonTip : IDisposable
	{
		public enum eBalloonAlignment { TopLeft, TopMiddle, BottomLeft, BottomRight, RightMiddle }

		public Control				Parent;
		public eBalloonAlignment	Align		= eBalloonAlignment.BottomRight;
		public ToolTipIcon			TitleIcon	= ToolTipIcon.None;
		public string				Title		= "";
		public string				Text		= "";

		private ToolTip				Tip;

		/// <summary>
		/// Shows the balloon at the point of the parent control that Align names.
		/// </summary>
		public void Show()
		{
			Point point_;
			// Points are relative to Parent, which must be set: a 200x40 parent gives (100, 0) for
			// TopMiddle. BottomRight and any unlisted value take the default.
			switch (Align)
			{
				case eBalloonAlignment.TopLeft:		point_ = new Point(0, 0); break;
				case eBalloonAlignment.TopMiddle:	point_ = new Point(Parent.Width / 2, 0); break;
				case eBalloonAlignment.BottomLeft:	point_ = new Point(0, Parent.Height); break;
				case eBalloonAlignment.RightMiddle:	point_ = new Point(Parent.Width, Parent.Height / 2); break;
				default:							point_ = new Point(Parent.Width, Parent.Height); break;
			}
			ShowAt(point_);
		}

		/// <summary>
		/// Moves the balloon to a point given in screen coordinates.
		/// </summary>
		public void SetBalloonPosition(int x_, int y_)
		{
			// ToolTip.Show expects a point relative to Parent, so the screen point is converted
			// first.
			ShowAt(Parent.PointToClient(new Point(x_, y_)));
		}

		private void ShowAt(Point point_)
		{
			if (Tip == null)
				Tip = new ToolTip { IsBalloon = true };

			Tip.ToolTipIcon		= TitleIcon;
			Tip.ToolTipTitle	= Title ?? "";
			Tip.Show(Text ?? "", Parent, point_);
		}

		public void Dispose()
		{
			if (Tip == null)
				return;

			if (Parent != null && !Parent.IsDisposed)
				Tip.Hide(Parent);
			Tip.Dispose();
			// A second Dispose then does nothing, and a later Show makes a new ToolTip.
			Tip = null;
		}
	}
}
