/*
 * Holds the designer half of the errors dialog: it declares the controls and the container that
 * owns them, builds the layout from localized resources, and wires the button and list view mouse
 * events to handlers in the other half.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
  
namespace QuadeVik
{
    public partial class MDSSISErrorsForm : MDSSISForm
    {
        /// <summary>
        /// Disposes the components container, which owns the image list, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Label stValidation;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;
        /// <summary>
        /// Image order matters because row icons are chosen by index.
        /// </summary>
        private System.Windows.Forms.ImageList imgList;
        /// <summary>
        /// Single selection and full-row select let the handlers treat SelectedItems[0] as the one
        /// clicked row.
        /// </summary>
        private System.Windows.Forms.ListView lvErrorStatus;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.ColumnHeader colOption;
        private System.Windows.Forms.ColumnHeader colDescription;
        private System.Windows.Forms.Label stDescription;
        private System.Windows.Forms.Panel panel1;

        #region Windows Form Designer generated code
        
        private System.ComponentModel.IContainer components;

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
