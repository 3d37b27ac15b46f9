/*
 * A modal dialog that stands in for the standard message box, with localized button captions and
 * an optional "no longer show" checkbox. Each static Show overload builds a fresh instance, sets
 * the message and caption, calls SetButtons and, where an icon is given, SetIcon, then blocks in
 * ShowDialog. SetButtons and SetIcon record what is visible in the IconVisible,
 * NoLongerShowVisible and Buttons fields, and LayoutForm reads those fields to size the form and
 * place the controls when the form is activated. The chosen button's stored DialogResult is what
 * Show returns.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuadeVik
{
	public class MDMessageBox : QuadeVik.MDForm
	{
		// Приватные поля
		private bool IconVisible, NoLongerShowVisible;
		
		// Кол-во кнопок и назначения
		private int Buttons;
		/// <summary>
		/// The DialogResult each button's click handler assigns; SetButtons fills one per visible
		/// button.
		/// </summary>
		private System.Windows.Forms.DialogResult Button1,
					Button2, Button3;

		#region Windows Form Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label stMessage;
		private System.Windows.Forms.PictureBox pbIcon;
		private System.Windows.Forms.Button cmdButton3;
		private System.Windows.Forms.Button cmdButton2;
		private System.Windows.Forms.Button cmdButton1;
		private System.Windows.Forms.CheckBox cbNoLongerShow;

		public MDMessageBox()
		{
			// Both flags start false, so LayoutForm uses the plain layout with no icon and no
			// checkbox unless SetIcon or SetButtons turns them on.
			IconVisible = NoLongerShowVisible = false;
		
			//
			// Required for Windows Form Designer support
			//
			InitializeLocalizedResources(QuadeVikResourceAssembly);
			InitializeComponent();
		}

		/// <summary>
		/// Makes one, two or three buttons visible from the left, gives each a localized caption
		/// and result, and records the count in Buttons. A value that matches no branch leaves
		/// Buttons at 0, which LayoutForm treats as the one-button case. The checkbox is only ever
		/// shown here, never hidden.
		/// </summary>
		private void SetButtons(MessageBoxButtons buttons_, bool noLongerShow_)
		{
			// OK
			if(buttons_ == MessageBoxButtons.OK)
			{
				cmdButton1.Visible = true;
				cmdButton1.Text = GetLocalizedString("msgButton1");
				Button1 = DialogResult.OK;

				// Кол-во кнопок
				Buttons = 1;
			}
			// OK, Cancel
			else if(buttons_ == MessageBoxButtons.OKCancel)
			{
				cmdButton1.Visible = cmdButton2.Visible = true;
				cmdButton1.Text = GetLocalizedString("msgButton1");
				Button1 = DialogResult.OK;
				cmdButton2.Text = GetLocalizedString("msgButton2");
				Button2 = DialogResult.Cancel;

				// Кол-во кнопок
				Buttons = 2;
			}
			// Повторить, Cancel
			else if(buttons_ == MessageBoxButtons.RetryCancel)
			{
				cmdButton1.Visible = cmdButton2.Visible = true;
				cmdButton1.Text = GetLocalizedString("msgButton3");
				Button1 = DialogResult.Retry;
				cmdButton2.Text = GetLocalizedString("msgButton2");
				Button2 = DialogResult.Cancel;

				// Кол-во кнопок
				Buttons = 2;
			}
			// Да, Нет
			else if(buttons_ == MessageBoxButtons.YesNo)
			{
				cmdButton1.Visible = cmdButton2.Visible = true;
				cmdButton1.Text = GetLocalizedString("msgButton4");
				Button1 = DialogResult.Yes;
				cmdButton2.Text = GetLocalizedString("msgButton5");
				Button2 = DialogResult.No;

				// Кол-во кнопок
				Buttons = 2;
			}
			// Да, Нет, Cancel
			else if(buttons_ == MessageBoxButtons.YesNoCancel)
			{
				cmdButton1.Visible = cmdButton2.Visible = cmdButton3.Visible = true;
				cmdButton1.Text = GetLocalizedString("msgButton4");
				Button1 = DialogResult.Yes;
				cmdButton2.Text = GetLocalizedString("msgButton5");
				Button2 = DialogResult.No;
				cmdButton3.Text = GetLocalizedString("msgButton2");
				Button3 = DialogResult.Cancel;

				// Кол-во кнопок
				Buttons = 3;
			}
			// Прервать, Повторить, Пропустить
			else if(buttons_ == MessageBoxButtons.AbortRetryIgnore)
			{
				cmdButton1.Visible = cmdButton2.Visible = cmdButton3.Visible = true;
				cmdButton1.Text = GetLocalizedString("msgButton6");
				Button1 = DialogResult.Abort;
				cmdButton2.Text = GetLocalizedString("msgButton3");
				Button2 = DialogResult.Retry;
				cmdButton3.Text = GetLocalizedString("msgButton7");
				Button3 = DialogResult.Ignore;

				// Кол-во кнопок
				Buttons = 3;
			}

			// Если диалог с NoLongerShow 
			if(noLongerShow_)
			{
				NoLongerShowVisible = true;
				cbNoLongerShow.Visible = true;
			}
		}

		/// <summary>
		/// MessageBoxIcon aliases share values, so Error and Stop take the Hand branch, Information
		/// takes Asterisk and Warning takes Exclamation. None returns before IconVisible is set, so
		/// the no-icon layout is kept.
		/// </summary>
		private void SetIcon(MessageBoxIcon icon_)
		{
			// Иконка не установлена
			if(icon_ == MessageBoxIcon.None)
				return;

			IconVisible = true;
			pbIcon.Visible = true;
			if(icon_ == MessageBoxIcon.Asterisk)
			{
				pbIcon.Image = SystemIcons.Asterisk.ToBitmap();
				return;
			}
			if(icon_ == MessageBoxIcon.Hand)
			{
				pbIcon.Image = SystemIcons.Error.ToBitmap();
				return;
			}
			if(icon_ == MessageBoxIcon.Exclamation)
			{
				pbIcon.Image = SystemIcons.Exclamation.ToBitmap();
				return;
			}
			if(icon_ == MessageBoxIcon.Question)
			{
				pbIcon.Image = SystemIcons.Question.ToBitmap();
				return;
			}
		}

		/// <summary>
		/// Measures in the dialog font, wrapping at maxWidth_, so the height grows with the number
		/// of wrapped lines. The appended " pad" reserves a little extra width, and Ceiling rounds
		/// fractional sizes up so the label never ends up smaller than its text.
		/// </summary>
		private Size MeasureString(string str_, int maxWidth_, int maxHeight_)
		{
			Graphics g = CreateGraphics();
     
			SizeF sz = g.MeasureString(str_ + " pad" ,SystemFonts.DialogFont,maxWidth_);
			return new Size((int)Math.Ceiling(sz.Width), (int)Math.Ceiling(sz.Height));
		}

		/// <summary>
		/// The icon's designer offsets double as the horizontal and vertical margins for every
		/// control. Width and Height are never set below the current client size.
		/// </summary>
		private void LayoutForm()
		{
			int gap = pbIcon.Left;
			int gapUpDown = pbIcon.Top;
			int clientHeight, clientWidth;
			
			// Получить текущие размеры своей клиентской области
			clientWidth = this.ClientSize.Width;
			clientHeight = this.ClientSize.Height;
			
			// Text wraps at 60% of the working-area width; on a 1920-pixel-wide work area that is
			// 1152 pixels.
			Size msgSize = MeasureString(stMessage.Text, (int) (SystemInformation.WorkingArea.Width * 0.6), (int) (SystemInformation.WorkingArea.Height * 0.6));

			stMessage.Width = msgSize.Width;
			stMessage.Height = msgSize.Height;
			
			if(IconVisible)
			{
				// Example: icon 32, gap 12, message 200 and border 1 give 32 + 36 + 200 + 2 = 270
				// pixels.
				Width = Math.Max(pbIcon.Width + 3 * gap + msgSize.Width + 2 * SystemInformation.FixedFrameBorderSize.Width, clientWidth);
				Height = Math.Max(3 * gapUpDown + cmdButton1.Height
					+ Math.Max(pbIcon.Height, msgSize.Height)
					+ SystemInformation.CaptionHeight + SystemInformation.FixedFrameBorderSize.Height, clientHeight);
			}
			else
			{
				// Without an icon, the message and the checkbox move left into the icon's margin.
				this.stMessage.Left = this.cbNoLongerShow.Left = gap;
				Width = Math.Max(2 * gap + 2 * SystemInformation.FixedFrameBorderSize.Width + msgSize.Width, clientWidth);
				Height = Math.Max(3 * gapUpDown + cmdButton1.Height + msgSize.Height
					+ SystemInformation.CaptionHeight + SystemInformation.FixedFrameBorderSize.Height, clientHeight);
			}

			// The checkbox sits one margin below the message, and the buttons move down by one
			// more margin plus the checkbox height.
			if(NoLongerShowVisible)
			{
				this.cbNoLongerShow.Top = stMessage.Top + stMessage.Height + gapUpDown;
				Height += (gapUpDown + cbNoLongerShow.Height);
				cmdButton1.Top = stMessage.Top + stMessage.Height + 2 * gapUpDown + cbNoLongerShow.Height;
				cmdButton2.Top = stMessage.Top + stMessage.Height + 2 * gapUpDown + cbNoLongerShow.Height;
				cmdButton3.Top = stMessage.Top + stMessage.Height + 2 * gapUpDown + cbNoLongerShow.Height;
			}
			else if(IconVisible)
			{
				cmdButton1.Top = stMessage.Top + System.Math.Max(stMessage.Height, pbIcon.Height) + gapUpDown;
				cmdButton2.Top = stMessage.Top + System.Math.Max(stMessage.Height, pbIcon.Height) + gapUpDown;
				cmdButton3.Top = stMessage.Top + System.Math.Max(stMessage.Height, pbIcon.Height) + gapUpDown;
			}
			else
			{
				cmdButton1.Top = stMessage.Top + stMessage.Height + gapUpDown;
				cmdButton2.Top = stMessage.Top + stMessage.Height + gapUpDown;
				cmdButton3.Top = stMessage.Top + stMessage.Height + gapUpDown;
			}

			// The button row is centered using cmdButton1's width for every button. Example: Width
			// 400, buttons 75, gap 12 and border 1 give (400 - 225 - 24) / 2 - 1 = 74, then 161
			// and 248.
			if(Buttons == 3)
			{
				cmdButton1.Left = (Width - 3 * cmdButton1.Width - 2 * gap) / 2
					- SystemInformation.FixedFrameBorderSize.Width;
				cmdButton2.Left = cmdButton1.Left + cmdButton1.Width + gap;
				cmdButton3.Left = cmdButton2.Left + cmdButton2.Width + gap;
			}
			else if(Buttons == 2)
			{
				cmdButton1.Left = (Width - 2 * cmdButton1.Width - gap) / 2
					- SystemInformation.FixedFrameBorderSize.Width;
				cmdButton2.Left = cmdButton1.Left + cmdButton1.Width + gap;
			}
			else cmdButton1.Left = (Width - cmdButton1.Width) / 2 - SystemInformation.FixedFrameBorderSize.Width;
		}

		/// <summary>
		/// The caption is left as InitializeComponent set it.
		/// </summary>
		public static DialogResult Show(string text_)
		{
			MDMessageBox mb = new MDMessageBox();
			mb.stMessage.Text = text_;
			mb.SetButtons(MessageBoxButtons.OK, false);
			return mb.ShowDialog();
		}

		public static DialogResult Show(string text_, string caption_)
		{
			MDMessageBox mb = new MDMessageBox();
			mb.stMessage.Text = text_;
			mb.Text = caption_;
			mb.SetButtons(MessageBoxButtons.OK, false);
			return mb.ShowDialog();
		}

		public static DialogResult Show(string text_, string caption_,
			MessageBoxButtons buttons_)
		{
			MDMessageBox mb = new MDMessageBox();
			mb.stMessage.Text = text_;
			mb.Text = caption_;
			mb.SetButtons(buttons_, false);
			return mb.ShowDialog();
		}

		/// <summary>
		/// noLongerShow_ works both ways: true on entry shows the checkbox, and on return it holds
		/// the checkbox's checked state.
		/// </summary>
		public static DialogResult Show(string text_, string caption_,
			MessageBoxButtons buttons_, ref bool noLongerShow_)
		{
			DialogResult ret;

			MDMessageBox mb = new MDMessageBox();
			mb.stMessage.Text = text_;
			mb.Text = caption_;
			mb.SetButtons(buttons_, noLongerShow_);
			ret = mb.ShowDialog();
			noLongerShow_ = mb.cbNoLongerShow.Checked;
			return ret;
		}

		public static DialogResult Show(string text_, string caption_,
			MessageBoxButtons buttons_, MessageBoxIcon icon_)
		{
			MDMessageBox mb = new MDMessageBox();
			mb.stMessage.Text = text_;
			mb.Text = caption_;
			mb.SetButtons(buttons_, false);
			mb.SetIcon(icon_);
			return mb.ShowDialog();
		}

		public static DialogResult Show(string text_, string caption_,
			MessageBoxButtons buttons_, MessageBoxIcon icon_, ref bool noLongerShow_)
		{
			DialogResult ret;

			MDMessageBox mb = new MDMessageBox();
			mb.stMessage.Text = text_;
			mb.Text = caption_;
			mb.SetButtons(buttons_, noLongerShow_);
			mb.SetIcon(icon_);
			ret = mb.ShowDialog();
			noLongerShow_ = mb.cbNoLongerShow.Checked;
			return ret;
		}

		/// <summary>
		/// Layout is deferred until activation, when the text, buttons and icon set by Show are
		/// already in place.
		/// </summary>
		private void MDMessageBox_Activated(object sender, System.EventArgs e)
		{
			LayoutForm();
		}


		/// <summary>
		/// In WinForms, setting DialogResult on a modal form closes it, and ShowDialog returns that
		/// value to Show.
		/// </summary>
		private void cmdButton1_Click(object sender, System.EventArgs e)
		{
			DialogResult = Button1;
		}

		private void cmdButton2_Click(object sender, System.EventArgs e)
		{
			DialogResult = Button2;
		}

		private void cmdButton3_Click(object sender, System.EventArgs e)
		{
			DialogResult = Button3;
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Releases the designer container along with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
						components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Form controls
		/// <summary>
		/// Controls are created and configured from the form's resources, and Activated is wired to
		/// the layout handler. UseMnemonic is false, so an ampersand in the message is shown
		/// literally.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDMessageBox));
			this.stMessage = new System.Windows.Forms.Label();
			this.pbIcon = new System.Windows.Forms.PictureBox();
			this.cmdButton3 = new System.Windows.Forms.Button();
			this.cmdButton2 = new System.Windows.Forms.Button();
			this.cmdButton1 = new System.Windows.Forms.Button();
			this.cbNoLongerShow = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// stMessage
			// 
			this.stMessage.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.stMessage, "stMessage");
			this.stMessage.Name = "stMessage";
			this.stMessage.UseMnemonic = false;
			// 
			// pbIcon
			// 
			this.pbIcon.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.pbIcon, "pbIcon");
			this.pbIcon.Name = "pbIcon";
			this.pbIcon.TabStop = false;
			// 
			// cmdButton3
			// 
			resources.ApplyResources(this.cmdButton3, "cmdButton3");
			this.cmdButton3.Name = "cmdButton3";
			this.cmdButton3.UseVisualStyleBackColor = true;
			this.cmdButton3.Click += new System.EventHandler(this.cmdButton3_Click);
			// 
			// cmdButton2
			// 
			resources.ApplyResources(this.cmdButton2, "cmdButton2");
			this.cmdButton2.Name = "cmdButton2";
			this.cmdButton2.UseVisualStyleBackColor = true;
			this.cmdButton2.Click += new System.EventHandler(this.cmdButton2_Click);
			// 
			// cmdButton1
			// 
			resources.ApplyResources(this.cmdButton1, "cmdButton1");
			this.cmdButton1.Name = "cmdButton1";
			this.cmdButton1.UseVisualStyleBackColor = true;
			this.cmdButton1.Click += new System.EventHandler(this.cmdButton1_Click);
			// 
			// cbNoLongerShow
			// 
			this.cbNoLongerShow.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.cbNoLongerShow, "cbNoLongerShow");
			this.cbNoLongerShow.Name = "cbNoLongerShow";
			this.cbNoLongerShow.UseVisualStyleBackColor = false;
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cbNoLongerShow);
			this.Controls.Add(this.cmdButton3);
			this.Controls.Add(this.cmdButton2);
			this.Controls.Add(this.cmdButton1);
			this.Controls.Add(this.pbIcon);
			this.Controls.Add(this.stMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MDMessageBox";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.Activated += new System.EventHandler(this.MDMessageBox_Activated);
			((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
