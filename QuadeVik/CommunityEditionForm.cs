// Written for the shared library: CommunityEditionForm is called by 001, 004, 008, 009, 011 and
// 012 but is in no folder of the first commit. It tells the user that the component runs as the
// community edition. OK (enter a licence key) leads the callers on to their advanced
// configuration; Cancel goes on as the community edition.
using System.Drawing;
using System.Windows.Forms;

namespace TalriRex.Forms
{
	public class CommunityEditionForm : Form
	{
		private Label	lblMessage;
		private Button	btnOK;
		private Button	btnCancel;

		/// <summary>
		/// With no argument the form shows the Community Edition message.
		/// </summary>
		public CommunityEditionForm() : this(true)
		{
		}

		/// <summary>
		/// communityEdition_ is false where no licence of any kind is set.
		/// </summary>
		public CommunityEditionForm(bool communityEdition_)
		{
			lblMessage	= new Label();
			btnOK		= new Button();
			btnCancel	= new Button();
			// Layout is held until every control is set; ResumeLayout(false) skips an immediate
			// layout pass.
			SuspendLayout();

			lblMessage.Location	= new Point(12, 12);
			lblMessage.Size		= new Size(376, 80);
			lblMessage.Text		= communityEdition_
				? "This component is running as the Community Edition, with limited features. Choose 'Enter License' to enter a license key, or 'Continue' to go on with the Community Edition."
				: "This component has no license key. Choose 'Enter License' to enter a license key, or 'Continue' to go on without one.";

			btnOK.Location		= new Point(212, 100);
			btnOK.Size			= new Size(85, 25);
			btnOK.Text			= "Enter License";
			// Setting DialogResult makes each button close the modal form with that result;
			// callers read OK as entering a licence and Cancel as going on.
			btnOK.DialogResult	= DialogResult.OK;

			btnCancel.Location		= new Point(303, 100);
			btnCancel.Size			= new Size(85, 25);
			btnCancel.Text			= "Continue";
			btnCancel.DialogResult	= DialogResult.Cancel;

			ClientSize		= new Size(400, 137);
			Controls.AddRange(new Control[] { lblMessage, btnOK, btnCancel });
			// Enter chooses Enter License and Escape chooses Continue.
			AcceptButton	= btnOK;
			CancelButton	= btnCancel;
			FormBorderStyle	= FormBorderStyle.FixedDialog;
			MaximizeBox		= false;
			MinimizeBox		= false;
			ShowInTaskbar	= false;
			StartPosition	= FormStartPosition.CenterParent;
			Text			= "Community Edition";
			ResumeLayout(false);
		}
	}
}
