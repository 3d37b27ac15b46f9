using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Runtime;
using QuadeVik;

namespace PeldeVo
{
    /// <summary>
    /// License and data path of the profiler, shared by every Profiler component on this machine
    /// (ProfilerSettings). Test shows the license details and the profiler library's state.
    /// </summary>
    public class AdvancedConfigurationForm : MDSSISForm
    {
        /// <summary>
        /// Only cmdOk_Click writes back to Settings, so closing with Cancel leaves the caller's
        /// settings as they were.
        /// </summary>
        private Connections Connections;
        private ProfilerSettings Settings;
        private MDSSISDataStore.ErrorInfo Error;

        private System.Windows.Forms.Label stLicense;
        private System.Windows.Forms.TextBox edLicense;
        private System.Windows.Forms.Label stDataPath;
        private System.Windows.Forms.TextBox edDataPath;
        private System.Windows.Forms.Button cmdDataPath;
        private System.Windows.Forms.Button cmdTest;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdHelp;

        /// <summary>
        /// Settings is kept by reference: OK writes the license, its mode and the data path into the
        /// caller's object.
        /// </summary>
        public AdvancedConfigurationForm(Connections connections_, ref ProfilerSettings settings_)
        {
            Connections = connections_;
            Settings = settings_;

            InitializeComponent();

            // The boxes start from the saved values; Test and OK read the boxes, not Settings.
            edLicense.Text = Settings.License;
            edDataPath.Text = Settings.DataPath;
        }

        /// <summary>
        /// Missing DLLs or a missing license stop the test at once; an expired license is reported
        /// and the details are still shown.
        /// </summary>
        private void cmdTest_Click(object sender_, EventArgs e_)
        {
            ConfigurationTestForm.ConfigurationTest test = new ConfigurationTestForm.ConfigurationTest();
            // Test checks the text in the box rather than the saved license, and writes nothing to
            // Settings.
            ProfilerSettings.eLicenseTest result = Settings.TestLicense(edLicense.Text);

            if (result == ProfilerSettings.eLicenseTest.DllsMissing)
            {
                MDMessageBox.Show("One or more DLLs are missing. Please ensure that the product has been installed correctly.",
                                  "Invalid or Missing DLLs", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (result == ProfilerSettings.eLicenseTest.LicenseMissing)
            {
                MDMessageBox.Show("The License Key is either missing or invalid. Please ensure that you have pasted the complete License Key (and no extra information).",
                                  "Invalid License Key", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (result == ProfilerSettings.eLicenseTest.LicenseExpired)
            {
                MDMessageBox.Show("The License Key has expired. Please ensure that you have pasted the most recent License Key issued to you.",
                                  "Invalid License Key", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // An expired license still reaches this point, so its expiration date and customer ID
            // can be shown.
            Settings.GetLicenseDetails(edLicense.Text, ref test.LicenseExpiration, ref test.CustomerID);

            // The library is tried as a run would try it: with a temporary report file.
            mdProfiler profiler = new mdProfiler();
            // GetTempFileName creates an empty file, so Overwrite mode is set to let the profiler
            // replace it instead of appending.
            string file = Path.GetTempFileName();
            profiler.SetLicenseString(edLicense.Text);
            profiler.SetPathToProfilerDataFiles(edDataPath.Text);
            profiler.SetFileName(file);
            profiler.SetAppendMode(mdProfiler.AppendMode.Overwrite);
            profiler.InitializeDataFiles();
            // The library's own error string is used only when the folder exists; otherwise the
            // message names the path that was typed.
            test.ObjInitialization = Directory.Exists(edDataPath.Text) ? profiler.GetInitializeErrorString() : string.Format("Invalid DataPath: {0}", edDataPath.Text);
            // The build number is read before Dispose, while the library object is still alive.
            test.ObjBuildNo = profiler.GetBuildNumber();
            profiler.Dispose();
            File.Delete(file);

            ConfigurationTestForm form = new ConfigurationTestForm(test);
            // The dialog's position is restored before it opens and saved after it closes.
            Settings.SetWindowPos(form, ProfilerSettings.eForms.ConfigurationTest);
            form.ShowDialog();
            Settings.SaveWindowPos(form, ProfilerSettings.eForms.ConfigurationTest);
        }

        /// <summary>
        /// The license mode follows the license typed here, as ProfilerSettings.Load sets it.
        /// </summary>
        private void cmdOk_Click(object sender_, EventArgs e_)
        {
            Settings.License = edLicense.Text;
            Settings.DataPath = edDataPath.Text;
            ProfilerSettings.eLicenseTest result = Settings.TestLicense(Settings.License);
            // Only NoErrors and NoErrorsDemo grant a mode; every other result, an expired license
            // included, gives NoLicense.
            Settings.LicenseMode = result == ProfilerSettings.eLicenseTest.NoErrors ? ProfilerSettings.eLicenseMode.FullLicense
                : result == ProfilerSettings.eLicenseTest.NoErrorsDemo ? ProfilerSettings.eLicenseMode.DemoLicense
                : ProfilerSettings.eLicenseMode.NoLicense;
            // Setting DialogResult closes the modal form.
            DialogResult = DialogResult.OK;
        }

        private void cmdCancel_Click(object sender_, EventArgs e_)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void cmdHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // A failure to open the help page is ignored, so the form stays usable.
                System.Diagnostics.Process.Start(MDHelpUrlsLoc.ProfilerAdvancedConfigurationHtm);
            }
            catch
            {
            }
        }

        private void cmdDataPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            // The browser starts at the typed path, when that path exists.
            dlg.SelectedPath = edDataPath.Text;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                edDataPath.Text = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// The error to point at when the form shows (a license or data path problem found by Validate).
        /// </summary>
        public void SetError(MDSSISDataStore.ErrorInfo error_)
        {
            Error = error_;
        }

        /// <summary>
        /// An error is shown once, on the first activation.
        /// </summary>
        private void AdvancedConfigurationForm_Activated(object sender_, EventArgs e_)
        {
            // Only an error that names one of these two boxes is shown; an error naming any other
            // control is dropped.
            if (Error != null && (Error.Control == "edLicense" || Error.Control == "edDataPath"))
            {
                Control control = Error.Control == "edLicense" ? (Control)edLicense : edDataPath;
                control.Focus();
                ShowBalloon(control, Error.ShortMessage, Error.LongMessage);
            }
            // This is cleared whether or not a balloon was shown, so later activations, such as
            // returning from the test dialog, do not show it again.
            Error = null;
        }

        private void InitializeComponent()
        {
            this.stLicense = new System.Windows.Forms.Label();
            this.edLicense = new System.Windows.Forms.TextBox();
            this.stDataPath = new System.Windows.Forms.Label();
            this.edDataPath = new System.Windows.Forms.TextBox();
            this.cmdDataPath = new System.Windows.Forms.Button();
            this.cmdTest = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // stLicense
            // 
            this.stLicense.BackColor = System.Drawing.Color.Transparent;
            this.stLicense.Location = new System.Drawing.Point(12, 15);
            this.stLicense.Name = "stLicense";
            this.stLicense.Size = new System.Drawing.Size(80, 20);
            this.stLicense.Text = "License Key:";
            // 
            // edLicense
            // 
            this.edLicense.Location = new System.Drawing.Point(95, 12);
            this.edLicense.Name = "edLicense";
            this.edLicense.Size = new System.Drawing.Size(360, 20);
            this.edLicense.TabIndex = 0;
            // 
            // stDataPath
            // 
            this.stDataPath.BackColor = System.Drawing.Color.Transparent;
            this.stDataPath.Location = new System.Drawing.Point(12, 45);
            this.stDataPath.Name = "stDataPath";
            this.stDataPath.Size = new System.Drawing.Size(80, 20);
            this.stDataPath.Text = "Data Path:";
            // 
            // edDataPath
            // 
            this.edDataPath.Location = new System.Drawing.Point(95, 42);
            this.edDataPath.Name = "edDataPath";
            this.edDataPath.Size = new System.Drawing.Size(325, 20);
            this.edDataPath.TabIndex = 1;
            // 
            // cmdDataPath
            // 
            this.cmdDataPath.Location = new System.Drawing.Point(425, 40);
            this.cmdDataPath.Name = "cmdDataPath";
            this.cmdDataPath.Size = new System.Drawing.Size(30, 23);
            this.cmdDataPath.TabIndex = 2;
            this.cmdDataPath.Text = "...";
            this.cmdDataPath.Click += new System.EventHandler(this.cmdDataPath_Click);
            // 
            // cmdTest
            // 
            this.cmdTest.Location = new System.Drawing.Point(12, 80);
            this.cmdTest.Name = "cmdTest";
            this.cmdTest.Size = new System.Drawing.Size(75, 23);
            this.cmdTest.TabIndex = 3;
            this.cmdTest.Text = "Test";
            this.cmdTest.Click += new System.EventHandler(this.cmdTest_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(218, 80);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 4;
            this.cmdOk.Text = "OK";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(299, 80);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 5;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new System.Drawing.Point(380, 80);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 6;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // AdvancedConfigurationForm
            // 
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 115);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdTest);
            this.Controls.Add(this.cmdDataPath);
            this.Controls.Add(this.edDataPath);
            this.Controls.Add(this.stDataPath);
            this.Controls.Add(this.edLicense);
            this.Controls.Add(this.stLicense);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedConfigurationForm";
            this.ShowInTaskbar = false;
            this.Text = "Advanced Configuration";
            this.Activated += new System.EventHandler(this.AdvancedConfigurationForm_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
