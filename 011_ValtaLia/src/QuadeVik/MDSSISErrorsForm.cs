/*
 * Shows a dialog that lists validation results, one row per ErrorInfo, with an icon for its type,
 * the tab and the long message. The selected row's message appears in a description box below the
 * list. OK is enabled only when no entry is of type Error. Double-clicking a row records that
 * entry for GetClickedError and closes the dialog with Cancel.
 */
using System;
using System.Windows.Forms;
using System.Resources;

using System.ComponentModel;
using System.Drawing;
using QuadeVik;
using MDSSISDataStore;

namespace QuadeVik
{
	public class MDSSISErrorsForm : MDSSISForm
	{
		/// <summary>
		/// Rows are added in array order, so row i is ErrorInfo[i] and a row's Index maps straight
		/// back to its entry.
		/// </summary>
		ErrorInfo[] ErrorInfo;
		/// <summary>
		/// Stays null until a row is double-clicked; it can be read through GetClickedError after
		/// the dialog closes.
		/// </summary>
		ErrorInfo	ClickedError;
		private System.Windows.Forms.Label stValidation;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.Button cmdCancel;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imgList;
		private System.Windows.Forms.ListView lvErrorStatus;
		private System.Windows.Forms.ColumnHeader colStatus;
		private System.Windows.Forms.ColumnHeader colOption;
		private System.Windows.Forms.ColumnHeader colDescription;
		private System.Windows.Forms.Label stDescription;
		private System.Windows.Forms.Panel panel1;

		public MDSSISErrorsForm(ErrorInfo[] errorInfo_)
		{
			ErrorInfo = errorInfo_;

			InitializeLocalizedResources(QuadeVikResourceAssembly);

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			bool errorFound = false;
			foreach(ErrorInfo ei in ErrorInfo)
			{
				ListViewItem li = new ListViewItem();
				// Indexes 0 and 1 match the Error.ico and Warn.ico keys set in
				// InitializeComponent; any type other than Error gets the warning icon.
				li.ImageIndex = (ei.Type == eErrorType.Error? 0 : 1);
				li.Text = ei.Type.ToString();
				li.SubItems.Add( ei.Tab );
				li.SubItems.Add( ei.LongMessage );
				lvErrorStatus.Items.Add( li );
				errorFound |= (ei.Type == eErrorType.Error);
			}
			// Reading Items[0] requires the array to hold at least one entry. Sub-item 2 is
			// LongMessage, coming after Text and the Tab sub-item.
			lvErrorStatus.Items[0].Selected = true;
			stDescription.Text = string.Format("Description: \r\n\r\n{0}", lvErrorStatus.Items[0].SubItems[2].Text);
			// A single Error among any number of warnings disables OK, which leaves Cancel as the
			// only button that closes the dialog.
			cmdOk.Enabled = !errorFound;
		}

		public ErrorInfo GetClickedError()
		{
			return ClickedError;
		}
		#region Event Handlers
		private void cmdOk_Click(object sender_, System.EventArgs e_)
		{
			DialogResult = System.Windows.Forms.DialogResult.OK; 
		}
		private void cmdCancel_Click(object sender_, System.EventArgs e_)
		{
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		private void lvErrorStatus_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( lvErrorStatus.SelectedItems.Count == 0 ) return;
		
			ListViewItem selectedItem = lvErrorStatus.SelectedItems[0];
			ClickedError = ErrorInfo[selectedItem.Index];
			// Closes with Cancel, not OK; the chosen entry is then available from GetClickedError.
			DialogResult = System.Windows.Forms.DialogResult.Cancel; 
		}

		private void lvErrorStatus_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( lvErrorStatus.SelectedItems.Count == 0 ) return;

			ListViewItem selectedItem = lvErrorStatus.SelectedItems[0];
			// Reads the same sub-item index as the constructor, so both show LongMessage under the
			// same heading.
			stDescription.Text = string.Format("Description: \r\n\r\n{0}", selectedItem.SubItems[2].Text);
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new SingleAssemblyComponentResourceManager(this.GetType());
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
		#endregion
	}
}
