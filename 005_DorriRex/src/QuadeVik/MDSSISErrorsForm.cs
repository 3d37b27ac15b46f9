/*
 * Dialog listing validation errors and warnings, one row per entry with a type icon, the tab and
 * the long message, plus a pane showing the selected row's message. OK is enabled only when no
 * entry is an error. Double-clicking a row records that entry and closes the dialog with Cancel,
 * after which GetClickedError returns it; otherwise it keeps its default value.
 */
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;

namespace QuadeVik
{
    public class MDSSISErrorsForm : MDSSISForm
    {
        private MDSSISDataStore.ErrorInfo[] ErrorInfo;
        private MDSSISDataStore.ErrorInfo ClickedError;
        private IContainer components;
        private Label stValidation;
        private Button cmdOk;
        private Button cmdCancel;
        private ImageList imgList;
        private ListView lvErrorStatus;
        private ColumnHeader colStatus;
        private ColumnHeader colOption;
        private ColumnHeader colDescription;
        private Label stDescription;
        private Panel panel1;

        /// <summary>
        /// Expects at least one entry, since the first row is selected and its message shown
        /// without a check.
        /// </summary>
        public MDSSISErrorsForm(MDSSISDataStore.ErrorInfo[] errorInfo_)
        {
            ErrorInfo = errorInfo_;
            InitializeLocalizedResources(MDForm.QuadeVikResourceAssembly);
            InitializeComponent();

            bool hasError = false;
            foreach (MDSSISDataStore.ErrorInfo error in ErrorInfo)
            {
                ListViewItem item = new ListViewItem();
                // Index 0 is the error image and 1 the warning image, as keyed on imgList; every
                // type other than Error gets the warning image.
                item.ImageIndex = error.Type == MDSSISDataStore.eErrorType.Error ? 0 : 1;
                item.Text = error.Type.ToString();
                item.SubItems.Add(error.Tab);
                item.SubItems.Add(error.LongMessage);
                lvErrorStatus.Items.Add(item);

                hasError |= (error.Type == MDSSISDataStore.eErrorType.Error);
            }
            lvErrorStatus.Items[0].Selected = true;
            // SubItems[2] holds the long message, after the type text at 0 and the tab at 1.
            stDescription.Text = String.Format("Description: \r\n\r\n{0}", lvErrorStatus.Items[0].SubItems[2].Text);

            cmdOk.Enabled = !hasError;
        }

        public MDSSISDataStore.ErrorInfo GetClickedError()
        {
            return ClickedError;
        }

        private void cmdOk_Click(object sender_, EventArgs e_)
        {
            DialogResult = DialogResult.OK;
        }

        private void cmdCancel_Click(object sender_, EventArgs e_)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void lvErrorStatus_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvErrorStatus.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem selectedItem = lvErrorStatus.SelectedItems[0];
            // Row indices match ErrorInfo indices because rows are added in array order.
            ClickedError = ErrorInfo[selectedItem.Index];
            // Cancel rather than OK, so a double-click closes the dialog even while OK is
            // disabled; ClickedError tells it apart from a plain Cancel.
            DialogResult = DialogResult.Cancel;
        }

        private void lvErrorStatus_MouseClick(object sender, MouseEventArgs e)
        {
            if (lvErrorStatus.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem selectedItem = lvErrorStatus.SelectedItems[0];
            stDescription.Text = String.Format("Description: \r\n\r\n{0}", selectedItem.SubItems[2].Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MDForm.SingleAssemblyComponentResourceManager resources = new MDForm.SingleAssemblyComponentResourceManager(GetType());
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
