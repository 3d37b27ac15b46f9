/*
 * Watches a native window and raises DeActivate for each left-button-down message it receives, if
 * a handler is attached, before the message goes on to normal processing.
 */
using System.Windows.Forms;

namespace QuadeVik
{
    public delegate void DeActivateEventHandler();

    class MessageTool : System.Windows.Forms.NativeWindow
    {
        const int WM_LBUTTONDOWN = 0x201;

        public event DeActivateEventHandler DeActivate;

        protected override void WndProc(ref Message m_)
        {
            if (m_.Msg == WM_LBUTTONDOWN)
            {
                if (DeActivate != null)
                    DeActivate();
            }

            base.WndProc(ref m_);
        }
    }
}
