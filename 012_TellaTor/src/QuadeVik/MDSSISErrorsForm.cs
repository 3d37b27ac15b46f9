/*
 * Shows a list of error and warning entries in a dialog: one row per entry with its type, tab and
 * long message, plus a description pane for the selected row. The constructor adds rows in array
 * order, so a row's index is also its entry's index, and the double-click handler relies on that
 * to record the clicked entry. OK is enabled only when no entry is of type Error. Double-clicking
 * closes the dialog with Cancel and keeps the entry for the caller to read through
 * GetClickedError.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace QuadeVik
{
	public class MDSSISErrorsForm : MDSSISForm
	{
		/// <summary>
		/// Kept so that a list row's index can be mapped back to its entry on double-click.
		/// </summary>
		private MDSSISDataStore.ErrorInfo[] ErrorInfo;
		/// <summary>
		/// Null until a row is double-clicked, and it stays null when the dialog closes through OK
		/// or Cancel.
		/// </summary>
		private MDSSISDataStore.ErrorInfo ClickedError;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label stValidation;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.ImageList imgList;
		private System.Windows.Forms.ListView lvErrorStatus;
		private System.Windows.Forms.ColumnHeader colStatus;
		private System.Windows.Forms.ColumnHeader colOption;
		private System.Windows.Forms.ColumnHeader colDescription;
		private System.Windows.Forms.Label stDescription;
		private System.Windows.Forms.Panel panel1;

		public MDSSISErrorsForm(MDSSISDataStore.ErrorInfo[] errorInfo_)
		{
			ErrorInfo											 = errorInfo_;
			InitializeLocalizedResources(MDForm.QuadeVikResourceAssembly);
			InitializeComponent();

			bool anyErrors							 = false;
			foreach(MDSSISDataStore.ErrorInfo info in ErrorInfo)
			{
				ListViewItem item							 = new ListViewItem();
				// Index 0 is the error icon and index 1 the warning icon in imgList, so each type
				// other than Error shows the warning icon.
				item.ImageIndex								 = (info.Type == MDSSISDataStore.eErrorType.Error) ? 0 : 1;
				item.Text											 = info.Type.ToString();
				item.SubItems.Add(info.Tab);
				item.SubItems.Add(info.LongMessage);
				lvErrorStatus.Items.Add(item);
				// One Error entry is enough to disable OK below; warnings alone leave it enabled.
				anyErrors										|= info.Type == MDSSISDataStore.eErrorType.Error;
			}
			lvErrorStatus.Items[0].Selected			 = true;
			stDescription.Text								 = string.Format("Description: \r\n\r\n{0}", lvErrorStatus.Items[0].SubItems[2].Text);
			cmdOk.Enabled											 = !anyErrors;
		}
		public MDSSISDataStore.ErrorInfo GetClickedError()
		{
			return (ClickedError);
		}
		private void cmdOk_Click(object sender_, EventArgs e_)
		{
			DialogResult											 = DialogResult.OK;
		}
		private void cmdCancel_Click(object sender_, EventArgs e_)
		{
			DialogResult											 = DialogResult.Cancel;
		}
		private void lvErrorStatus_MouseDoubleClick(object sender, MouseEventArgs e) {
			if (lvErrorStatus.SelectedItems.Count == 0) return;
			ListViewItem item									 = lvErrorStatus.SelectedItems[0];
			// MultiSelect is off, so this is the only selected row. The dialog then closes with
			// Cancel like the Cancel button, and a caller tells the two apart by whether
			// GetClickedError returns null.
			ClickedError											 = ErrorInfo[item.Index];
			DialogResult											 = DialogResult.Cancel;
		}
		private void lvErrorStatus_MouseClick(object sender, MouseEventArgs e) {
			if (lvErrorStatus.SelectedItems.Count == 0) return;
			ListViewItem item									 = lvErrorStatus.SelectedItems[0];
			// SubItems[2] is the long message, which the constructor added as the third column.
			stDescription.Text								 = string.Format("Description: \r\n\r\n{0}", item.SubItems[2].Text);
		}
		// ==========================================================================
		// Windows Generated Code
		// ==========================================================================
		protected override void Dispose( bool disposing ) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			MDForm.SingleAssemblyComponentResourceManager resources = new MDForm.SingleAssemblyComponentResourceManager(this.GetType());
			this.stValidation = new System.Windows.Forms.Label();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.imgList = new System.Windows.Forms.ImageList(this.components);
			this.lvErrorStatus = new System.Windows.Forms.ListView();
			this.colStatus = new System.Windows.Forms.ColumnHeader();
			this.colOption = new System.Windows.Forms.ColumnHeader();
			this.colDescription = new System.Windows.Forms.ColumnHeader();
			this.stDescription = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// stValidation
			// 
			resources.ApplyResources(this.stValidation, "stValidation");
			this.stValidation.BackColor = System.Drawing.Color.Transparent;
			this.stValidation.Name = "stValidation";
			// 
			// cmdOk
			// 
			resources.ApplyResources(this.cmdOk, "cmdOk");
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.UseVisualStyleBackColor = true;
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// cmdCancel
			// 
			resources.ApplyResources(this.cmdCancel, "cmdCancel");
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// imgList
			// 
			this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
			this.imgList.TransparentColor = System.Drawing.Color.Transparent;
			this.imgList.Images.SetKeyName(0, "Error.ico");
			this.imgList.Images.SetKeyName(1, "Warn.ico");
			// 
			// lvErrorStatus
			// 
			resources.ApplyResources(this.lvErrorStatus, "lvErrorStatus");
			this.lvErrorStatus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colStatus,
            this.colOption,
            this.colDescription});
			this.lvErrorStatus.FullRowSelect = true;
			this.lvErrorStatus.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvErrorStatus.MultiSelect = false;
			this.lvErrorStatus.Name = "lvErrorStatus";
			this.lvErrorStatus.SmallImageList = this.imgList;
			this.lvErrorStatus.UseCompatibleStateImageBehavior = false;
			this.lvErrorStatus.View = System.Windows.Forms.View.Details;
			this.lvErrorStatus.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvErrorStatus_MouseClick);
			this.lvErrorStatus.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvErrorStatus_MouseDoubleClick);
			// 
			// colStatus
			// 
			resources.ApplyResources(this.colStatus, "colStatus");
			// 
			// colOption
			// 
			resources.ApplyResources(this.colOption, "colOption");
			// 
			// colDescription
			// 
			resources.ApplyResources(this.colDescription, "colDescription");
			// 
			// stDescription
			// 
			resources.ApplyResources(this.stDescription, "stDescription");
			this.stDescription.BackColor = System.Drawing.SystemColors.Window;
			this.stDescription.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.stDescription.Name = "stDescription";
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.stDescription);
			this.panel1.Controls.Add(this.lvErrorStatus);
			this.panel1.Name = "panel1";
			// 
			// MDSSISErrorsForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.stValidation);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MDSSISErrorsForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
