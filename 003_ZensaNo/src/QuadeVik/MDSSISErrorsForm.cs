/*
 * Shows a dialog listing the validation entries in an ErrorInfo array, one ListView row per entry
 * with an icon, its type, its tab and its long message. The constructor fills the list in array
 * order, selects the first row, shows that row's text in the description label, and disables OK if
 * any entry is an Error. A single click updates the description label. A double click stores the
 * matching ErrorInfo and closes the dialog with Cancel; the caller then reads that entry through
 * GetClickedError.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuadeVik
{
    /// <summary>
    /// Summary description for MDSSISErrorsForm.
    /// </summary>
    public class MDSSISErrorsForm : MDSSISForm
    {

        //==============================================================
        // MEMBER VARIABLES
        //==============================================================
        private MDSSISDataStore.ErrorInfo[] ErrorInfo;
        /// <summary>
        /// Set only by a double click on a selected row; until then it keeps its default value.
        /// </summary>
        private MDSSISDataStore.ErrorInfo ClickedError;

        //==============================================================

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
        
        //==============================================================
        // CONSTRUCTORS / DESTRUCTORS
        //==============================================================
        public MDSSISErrorsForm(
            MDSSISDataStore.ErrorInfo[] errorInfo_
            )
        {
            //
            // Required for Windows Form Designer support
            //
            ErrorInfo = errorInfo_;

            InitializeLocalizedResources(MDForm.QuadeVikResourceAssembly);
            InitializeComponent();

            bool errorsPresent = false;
            ListViewItem lvItem;
            foreach( MDSSISDataStore.ErrorInfo error in ErrorInfo )
            {
                lvItem = new ListViewItem() ;
                // Image 0 is keyed Error.ico and image 1 Warn.ico in imgList, so every type other
                // than Error gets the warning icon.
                lvItem.ImageIndex = (error.Type == MDSSISDataStore.eErrorType.Error) ? 0 : 1 ;
                lvItem.Text = error.Type.ToString() ;
                // Sub-item 1 holds the tab and sub-item 2 the long message; the description label
                // later reads index 2.
                lvItem.SubItems.Add(error.Tab) ;
                lvItem.SubItems.Add(error.LongMessage) ;
                lvErrorStatus.Items.Add(lvItem) ;
                 
                // Once any Error is seen the flag stays true. For example, [Warning, Error,
                // Warning] gives true, while warnings alone leave it false.
                errorsPresent |= (error.Type == MDSSISDataStore.eErrorType.Error);
            }

            // An empty array adds no rows, so this block is skipped and the description label
            // keeps its resource text.
            if( lvErrorStatus.Items.Count > 0 )
            {
                lvErrorStatus.Items[0].Selected = true;
                stDescription.Text = string.Format("Description: \r\n\r\n{0}",lvErrorStatus.Items[0].SubItems[2].Text);
            }
            // OK stays enabled only when every entry is a warning or the array is empty.
            cmdOk.Enabled = errorsPresent ? false : true ;
        }

        /// <summary>
        /// Meaningful only after a double click has closed the dialog; otherwise it returns the
        /// field's default.
        /// </summary>
        public MDSSISDataStore.ErrorInfo GetClickedError()
        {
            return ClickedError;
        }

        //==============================================================
        // EVENT HANDLERS
        //==============================================================

        private void cmdOk_Click(object sender_, EventArgs e_)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void cmdCancel_Click(object sender_, EventArgs e_)
        {
            this.DialogResult = DialogResult.Cancel ;
        }

        private void lvErrorStatus_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A double click can leave nothing selected, so the method returns without storing an
            // entry or closing.
            if( lvErrorStatus.SelectedItems.Count == 0 )
            {
                return ;
            }

            ListViewItem lvItem = lvErrorStatus.SelectedItems[0] ;
            // The row index equals the array index because rows were added in array order.
            ClickedError = ErrorInfo[lvItem.Index] ;
            // The dialog closes with Cancel here too, so the caller must check GetClickedError to
            // tell this apart from the Cancel button.
            this.DialogResult = DialogResult.Cancel ;
        }

        private void lvErrorStatus_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if( lvErrorStatus.SelectedItems.Count == 0 )
            {
                return ;
            }

            ListViewItem lvItem = lvErrorStatus.SelectedItems[0] ;
            // MultiSelect is off, so at most one row is selected and index 0 is that row.
            stDescription.Text = string.Format("Description: \r\n\r\n{0}",lvItem.SubItems[2].Text);
        }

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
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
		#endregion

    }
}
