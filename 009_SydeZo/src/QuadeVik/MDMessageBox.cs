/*
 * Shows a modal message box in place of MessageBox, with localized button texts, an optional
 * system icon and an optional "no longer show" checkbox. Each static Show overload builds a fresh
 * dialog, sets the message and caption, then calls SetButtons and, in two overloads, SetIcon.
 * These store the result for each button slot, the number of buttons, and the IconVisible and
 * NoLongerShowVisible flags. LayoutForm reads that shared state when the form is activated, to
 * size the form and place the buttons. A button click hands its stored result to DialogResult,
 * which ends ShowDialog; the ref overloads then copy the checkbox state back to the caller.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;

namespace QuadeVik
{
    // ==========================================begin public::MDMessageBox
    public partial class MDMessageBox : QuadeVik.MDForm
    {
        // ======================================begin private::MDMessageBox
        private bool IconVisible;
        /// <summary>
        /// Set by SetButtons when the caller asks for the checkbox; LayoutForm then reserves a row
        /// for it between the message and the buttons.
        /// </summary>
        private bool NoLongerShowVisible;
        /// <summary>
        /// Number of visible buttons, 1 to 3, which LayoutForm uses to centre them; it stays 0 if
        /// buttons_ matches no case in SetButtons, and then only cmdButton1 is centred.
        /// </summary>
        private int Buttons;

        /// <summary>
        /// Result returned by each button slot, filled in by SetButtons and assigned to
        /// DialogResult by the matching click handler.
        /// </summary>
        private System.Windows.Forms.DialogResult Button1;
        private System.Windows.Forms.DialogResult Button2;
        private System.Windows.Forms.DialogResult Button3;

        public MDMessageBox()
        {
            // Both flags stay false unless SetIcon or SetButtons turns them on, so a plain Show
            // gets a layout with no icon and no checkbox.
            IconVisible = NoLongerShowVisible = false;

            InitializeLocalizedResources(MDForm.QuadeVikResourceAssembly);
            InitializeComponent();
        }

        // ------private::MDMessageBox---SetButtons
        private void SetButtons(MessageBoxButtons buttons_, bool noLongerShow_)
        {
            // Buttons fill the slots left to right in the order of the enum name, e.g. YesNoCancel
            // gives Yes, No, Cancel. The text keys are shared across sets: msgButton2 is always
            // the Cancel text and msgButton3 always the Retry text. Only the slots in use are made
            // visible here; the others keep the visibility set by the designer resources.
            switch (buttons_)
            {
                case MessageBoxButtons.OK:
                    cmdButton1.Visible = true;
                    cmdButton1.Text = GetLocalizedString("msgButton1");
                    Button1 = System.Windows.Forms.DialogResult.OK;
                    Buttons = 1;
                    break;
                case MessageBoxButtons.OKCancel:
                    cmdButton1.Visible = cmdButton2.Visible = true;
                    cmdButton1.Text = GetLocalizedString("msgButton1");
                    Button1 = System.Windows.Forms.DialogResult.OK;
                    cmdButton2.Text = GetLocalizedString("msgButton2");
                    Button2 = System.Windows.Forms.DialogResult.Cancel;
                    Buttons = 2;
                    break;
                // Retry takes the first slot, so it uses the same msgButton3 text that
                // AbortRetryIgnore puts in its second slot.
                case MessageBoxButtons.RetryCancel:
                    cmdButton1.Visible = cmdButton2.Visible = true;
                    cmdButton1.Text = GetLocalizedString("msgButton3");
                    Button1 = System.Windows.Forms.DialogResult.Retry;
                    cmdButton2.Text = GetLocalizedString("msgButton2");
                    Button2 = System.Windows.Forms.DialogResult.Cancel;
                    Buttons = 2;
                    break;
                case MessageBoxButtons.YesNo:
                    cmdButton1.Visible = cmdButton2.Visible = true;
                    cmdButton1.Text = GetLocalizedString("msgButton4");
                    Button1 = System.Windows.Forms.DialogResult.Yes;
                    cmdButton2.Text = GetLocalizedString("msgButton5");
                    Button2 = System.Windows.Forms.DialogResult.No;
                    Buttons = 2;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    cmdButton1.Visible = cmdButton2.Visible = cmdButton3.Visible = true;
                    cmdButton1.Text = GetLocalizedString("msgButton4");
                    Button1 = System.Windows.Forms.DialogResult.Yes;
                    cmdButton2.Text = GetLocalizedString("msgButton5");
                    Button2 = System.Windows.Forms.DialogResult.No;
                    cmdButton3.Text = GetLocalizedString("msgButton2");
                    Button3 = System.Windows.Forms.DialogResult.Cancel;
                    Buttons = 3;
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    cmdButton1.Visible = cmdButton2.Visible = cmdButton3.Visible = true;
                    cmdButton1.Text = GetLocalizedString("msgButton6");
                    Button1 = System.Windows.Forms.DialogResult.Abort;
                    cmdButton2.Text = GetLocalizedString("msgButton3");
                    Button2 = System.Windows.Forms.DialogResult.Retry;
                    cmdButton3.Text = GetLocalizedString("msgButton7");
                    Button3 = System.Windows.Forms.DialogResult.Ignore;
                    Buttons = 3;
                    break;
            }

            // The checkbox appears only when the caller passes true. In the ref overloads, the
            // value passed in decides whether it is shown.
            if (noLongerShow_)
            {
                NoLongerShowVisible = true;
                cbNoLongerShow.Visible = true;
            }
        }

        // ------private::MDMessageBox---SetIcon
        private void SetIcon(MessageBoxIcon icon_)
        {
            // With None, IconVisible stays false, so LayoutForm moves the message into the icon's
            // place instead of leaving a gap.
            if (icon_ == MessageBoxIcon.None)
                return;

            IconVisible = true;
            pbIcon.Visible = true;
            // Information, Hand, Stop and Exclamation share their enum values with Asterisk, Error
            // and Warning, so every named icon lands in one of these four cases.
            switch (icon_)
            {
                case MessageBoxIcon.Asterisk:
                    pbIcon.Image = System.Drawing.SystemIcons.Asterisk.ToBitmap();
                    break;
                case MessageBoxIcon.Error:
                    pbIcon.Image = System.Drawing.SystemIcons.Error.ToBitmap();
                    break;
                case MessageBoxIcon.Warning:
                    pbIcon.Image = System.Drawing.SystemIcons.Exclamation.ToBitmap();
                    break;
                case MessageBoxIcon.Question:
                    pbIcon.Image = System.Drawing.SystemIcons.Question.ToBitmap();
                    break;
            }
        }

        // ------private::MDMessageBox---MeasureString
        private System.Drawing.Size MeasureString(string str_, int maxWidth_, int maxHeight_)
        {
            Graphics graphics = CreateGraphics();
            // The text wraps at maxWidth_, and the appended " pad" adds a little spare width and
            // keeps the last word from being clipped. Sizes are rounded up, e.g. 212.3 x 13.1
            // becomes 213 x 14.
            System.Drawing.SizeF size = graphics.MeasureString(str_ + " pad", System.Drawing.SystemFonts.DialogFont, maxWidth_);
            return new Size((int)Math.Ceiling(size.Width), (int)Math.Ceiling(size.Height));
        }

        // ------private::MDMessageBox---LayoutForm
        private void LayoutForm()
        {
            // The icon's designer position is the margin unit for the whole layout: left is the
            // horizontal gap and top the vertical gap.
            int left = pbIcon.Left;
            int top = pbIcon.Top;

            // The current client size acts as a floor, since every Math.Max below lets the form
            // grow but never shrink below it.
            int width = ClientSize.Width;
            int height = ClientSize.Height;
            System.Drawing.Size size;
            // Long messages wrap at 60% of the working area width.
            size = MeasureString(stMessage.Text, (int)(SystemInformation.WorkingArea.Width * 0.600), (int)(SystemInformation.WorkingArea.Height * 0.600));
            stMessage.Width = size.Width;
            stMessage.Height = size.Height;

            if (IconVisible)
            {
                // The width covers the icon, three margins, the text and both frame borders. For
                // example, a 32-wide icon, left 12, text 300 and border 1 give 32 + 36 + 300 + 2 =
                // 370. The height takes the taller of icon and text, plus three margins, a button,
                // the caption and one border.
                Width = Math.Max(pbIcon.Width + left * 3 + size.Width + SystemInformation.FixedFrameBorderSize.Width * 2, width);
                Height = Math.Max((top * 3 + cmdButton1.Height + Math.Max(pbIcon.Height, size.Height)) + SystemInformation.CaptionHeight + SystemInformation.FixedFrameBorderSize.Height, height);
            }
            else
            {
                // With no icon, the message and checkbox shift left into the icon's column, so
                // only two margins are counted in the width.
                stMessage.Left = left;
                cbNoLongerShow.Left = left;
                Width = Math.Max(left * 2 + SystemInformation.FixedFrameBorderSize.Width * 2 + size.Width, width);
                Height = Math.Max((top * 3 + cmdButton1.Height + size.Height) + SystemInformation.CaptionHeight + SystemInformation.FixedFrameBorderSize.Height, height);
            }

            // The checkbox sits one margin below the message, and the form grows by one margin
            // plus the checkbox height. The buttons then go below the checkbox rather than below
            // the icon.
            if (NoLongerShowVisible)
            {
                cbNoLongerShow.Top = stMessage.Top + stMessage.Height + top;
                Height += top + cbNoLongerShow.Height;
                cmdButton1.Top = stMessage.Top + stMessage.Height + top * 2 + cbNoLongerShow.Height;
                cmdButton2.Top = stMessage.Top + stMessage.Height + top * 2 + cbNoLongerShow.Height;
                cmdButton3.Top = stMessage.Top + stMessage.Height + top * 2 + cbNoLongerShow.Height;
            }
            else if (IconVisible)
            {
                // With an icon and no checkbox, the buttons start one margin below whichever is
                // taller, the message or the icon.
                cmdButton1.Top = stMessage.Top + Math.Max(stMessage.Height, pbIcon.Height) + top;
                cmdButton2.Top = stMessage.Top + Math.Max(stMessage.Height, pbIcon.Height) + top;
                cmdButton3.Top = stMessage.Top + Math.Max(stMessage.Height, pbIcon.Height) + top;
            }
            else
            {
                cmdButton1.Top = stMessage.Top + stMessage.Height + top;
                cmdButton2.Top = stMessage.Top + stMessage.Height + top;
                cmdButton3.Top = stMessage.Top + stMessage.Height + top;
            }

            // Width is the outer size, but Left is a client coordinate, so one border width is
            // subtracted after centring. For example, Width 370, button 75 and left 12 give (370 -
            // 225 - 24) / 2 - 1 = 59, so the buttons sit at 59, 146 and 233.
            if (Buttons == 3)
            {
                cmdButton1.Left = (Width - cmdButton1.Width * 3 - left * 2) / 2 - SystemInformation.FixedFrameBorderSize.Width;
                cmdButton2.Left = cmdButton1.Left + cmdButton1.Width + left;
                cmdButton3.Left = cmdButton2.Left + cmdButton2.Width + left;
            }
            else if (Buttons == 2)
            {
                // Two buttons with one gap between them, e.g. (370 - 150 - 12) / 2 - 1 = 103.
                cmdButton1.Left = (Width - cmdButton1.Width * 2 - left) / 2 - SystemInformation.FixedFrameBorderSize.Width;
                cmdButton2.Left = cmdButton1.Left + cmdButton1.Width + left;
            }
            else
            {
                cmdButton1.Left = (Width - cmdButton1.Width) / 2 - SystemInformation.FixedFrameBorderSize.Width;
            }
        }
        // ======================================end private::MDMessageBox

        // ------public::MDMessageBox---Show
        public static System.Windows.Forms.DialogResult Show(string text_)
        {
            // The dialog is created inside the call and is not exposed, so one Show call means one
            // dialog.
            MDMessageBox dlg = new MDMessageBox();
            dlg.stMessage.Text = text_;
            dlg.SetButtons(MessageBoxButtons.OK, false);

            System.Windows.Forms.DialogResult result;
            // Closing through the title bar leaves DialogResult as Cancel, so Cancel can come back
            // even when only OK was shown.
            result = dlg.ShowDialog();

            return result;
        }

        // ------public::MDMessageBox---Show
        public static System.Windows.Forms.DialogResult Show(string text_, string caption_)
        {
            MDMessageBox dlg = new MDMessageBox();
            dlg.stMessage.Text = text_;
            // The caption goes into the form's title bar text.
            dlg.Text = caption_;
            dlg.SetButtons(MessageBoxButtons.OK, false);

            System.Windows.Forms.DialogResult result;
            result = dlg.ShowDialog();

            return result;
        }

        // ------public::MDMessageBox---Show
        public static System.Windows.Forms.DialogResult Show(string text_, string caption_, MessageBoxButtons buttons_)
        {
            MDMessageBox dlg = new MDMessageBox();
            dlg.stMessage.Text = text_;
            dlg.Text = caption_;
            dlg.SetButtons(buttons_, false);

            System.Windows.Forms.DialogResult result;
            result = dlg.ShowDialog();

            return result;
        }

        // ------public::MDMessageBox---Show
        public static System.Windows.Forms.DialogResult Show(string text_, string caption_, MessageBoxButtons buttons_, ref bool noLongerShow_)
        {
            MDMessageBox dlg = new MDMessageBox();
            dlg.stMessage.Text = text_;
            dlg.Text = caption_;
            // The incoming flag only controls whether the checkbox is shown. After the dialog
            // closes, the flag is overwritten with the checkbox's Checked state.
            dlg.SetButtons(buttons_, noLongerShow_);

            System.Windows.Forms.DialogResult result;
            result = dlg.ShowDialog();
            noLongerShow_ = dlg.cbNoLongerShow.Checked;

            return result;
        }

        // ------public::MDMessageBox---Show
        public static System.Windows.Forms.DialogResult Show(string text_, string caption_, MessageBoxButtons buttons_, MessageBoxIcon icon_)
        {
            MDMessageBox dlg = new MDMessageBox();
            dlg.stMessage.Text = text_;
            dlg.Text = caption_;
            dlg.SetButtons(buttons_, false);
            // SetIcon runs after SetButtons, and both only set flags and controls; the layout
            // itself waits until the form is activated.
            dlg.SetIcon(icon_);

            System.Windows.Forms.DialogResult result;
            result = dlg.ShowDialog();

            return result;
        }

        // ------public::MDMessageBox---Show
        public static System.Windows.Forms.DialogResult Show(string text_, string caption_, MessageBoxButtons buttons_, MessageBoxIcon icon_, ref bool noLongerShow_)
        {
            MDMessageBox dlg = new MDMessageBox();
            dlg.stMessage.Text = text_;
            dlg.Text = caption_;
            dlg.SetButtons(buttons_, noLongerShow_);
            dlg.SetIcon(icon_);

            System.Windows.Forms.DialogResult result;
            result = dlg.ShowDialog();
            // Like the other ref overload, this writes the checkbox state back whether or not the
            // checkbox was shown.
            noLongerShow_ = dlg.cbNoLongerShow.Checked;

            return result;
        }

        // -----private::MDMessageBox---Event

        // ------MDMessageBox-------------------------------------------------------Activated
        private void MDMessageBox_Activated(object sender, System.EventArgs e)
        {
            // Layout runs on every activation, not just the first, because it needs the message
            // text and visibility flags that Show sets after construction.
            LayoutForm();
        }

        // ------cmdButton1---------------------------------------------------------Click
        private void cmdButton1_Click(object sender, System.EventArgs e)
        {
            // On a form shown with ShowDialog, setting DialogResult closes it, and ShowDialog
            // returns this value.
            DialogResult = Button1;
        }

        // ------cmdButton2---------------------------------------------------------Click
        private void cmdButton2_Click(object sender, System.EventArgs e)
        {
            // Returns Cancel, No or Retry, depending on which button set SetButtons chose.
            DialogResult = Button2;
        }

        // ------cmdButton3---------------------------------------------------------Click
        private void cmdButton3_Click(object sender, System.EventArgs e)
        {
            // Used only by the three-button sets, where this slot holds Cancel or Ignore.
            DialogResult = Button3;
        }
        // -----end private::MDMessageBox---Event
    };
    // ==========================================end public::MDMessageBox
}
