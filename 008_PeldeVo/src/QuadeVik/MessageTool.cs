/*
 * Native-window hook that raises DeActivate on each left mouse button press, then passes every
 * message on to default handling.
 */
using System.Windows.Forms;

namespace QuadeVik {
  internal class MessageTool : NativeWindow {
    const int WM_LBUTTONDOWN = 0x201;

    public event DeActivateEventHandler DeActivate;

    protected override void WndProc(ref Message m_) {
      switch (m_.Msg) {
        case WM_LBUTTONDOWN:
          if (DeActivate != null) {
            DeActivate();
          }
          break;
        default:
          break;
      }

      base.WndProc(ref m_);
    }
  }
}
