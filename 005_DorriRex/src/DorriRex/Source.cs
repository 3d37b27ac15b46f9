using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using QuadeVik;

namespace DorriRex
{
    public class AboutForm : QuadeVik.MDForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.Label stTitle;
        private System.Windows.Forms.Label stVersion;
        private System.Windows.Forms.Label stLicense;
        private System.Windows.Forms.Label stCustomerId;
        private System.Windows.Forms.LinkLabel lkAddress;
        private System.Windows.Forms.Label stCopyright;
        private System.Windows.Forms.Label stTrademark;
        private System.Windows.Forms.Button cmdOk;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.stTitle = new System.Windows.Forms.Label();
            this.stVersion = new System.Windows.Forms.Label();
            this.stLicense = new System.Windows.Forms.Label();
            this.stCustomerId = new System.Windows.Forms.Label();
            this.lkAddress = new System.Windows.Forms.LinkLabel();
            this.stCopyright = new System.Windows.Forms.Label();
            this.stTrademark = new System.Windows.Forms.Label();
            this.cmdOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.Image = TalriRex.Properties.Resources.CalmeRen;
            this.pbLogo.Location = new System.Drawing.Point(12, 12);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(105, 30);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLogo.TabIndex = 0;
            this.pbLogo.TabStop = false;
            // 
            // stTitle
            // 
            this.stTitle.BackColor = System.Drawing.Color.Transparent;
            this.stTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stTitle.Location = new System.Drawing.Point(8, 41);
            this.stTitle.Name = "stTitle";
            this.stTitle.Size = new System.Drawing.Size(385, 21);
            this.stTitle.TabIndex = 0;
            this.stTitle.Text = "Fuzzy Match";
            // 
            // stVersion
            // 
            this.stVersion.BackColor = System.Drawing.Color.Transparent;
            this.stVersion.Location = new System.Drawing.Point(9, 194);
            this.stVersion.Name = "stVersion";
            this.stVersion.Size = new System.Drawing.Size(388, 20);
            this.stVersion.TabIndex = 2;
            this.stVersion.Text = "Version: {0} Build: {1}";
            this.stVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stLicense
            // 
            this.stLicense.BackColor = System.Drawing.Color.Transparent;
            this.stLicense.Location = new System.Drawing.Point(9, 214);
            this.stLicense.Name = "stLicense";
            this.stLicense.Size = new System.Drawing.Size(388, 20);
            this.stLicense.TabIndex = 3;
            this.stLicense.Text = "License: {0}";
            this.stLicense.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stCustomerId
            // 
            this.stCustomerId.BackColor = System.Drawing.Color.Transparent;
            this.stCustomerId.Location = new System.Drawing.Point(9, 234);
            this.stCustomerId.Name = "stCustomerId";
            this.stCustomerId.Size = new System.Drawing.Size(388, 20);
            this.stCustomerId.TabIndex = 4;
            this.stCustomerId.Text = "Customer ID: {0}";
            this.stCustomerId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lkAddress
            // 
            this.lkAddress.BackColor = System.Drawing.Color.Transparent;
            this.lkAddress.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.lkAddress.Location = new System.Drawing.Point(9, 74);
            this.lkAddress.Name = "lkAddress";
            this.lkAddress.Size = new System.Drawing.Size(388, 120);
            this.lkAddress.TabIndex = 1;
            this.lkAddress.Text = "CalmeRen Corporation\r\n100 Example Street\r\nSpringfield, CA 900" +
                "00\r\n\r\n1-800-555-0100\r\ninfo@calmeren.example\r\nwww.calmeren.e" +
                "xample";
            this.lkAddress.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkAddress_LinkClicked);
            // 
            // stCopyright
            // 
            this.stCopyright.BackColor = System.Drawing.Color.Transparent;
            this.stCopyright.Location = new System.Drawing.Point(9, 264);
            this.stCopyright.Name = "stCopyright";
            this.stCopyright.Size = new System.Drawing.Size(388, 20);
            this.stCopyright.TabIndex = 5;
            this.stCopyright.Text = "Copyright © 2015 CalmeRen Corporation. All rights reserved.";
            this.stCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stTrademark
            // 
            this.stTrademark.BackColor = System.Drawing.Color.Transparent;
            this.stTrademark.Location = new System.Drawing.Point(9, 294);
            this.stTrademark.Name = "stTrademark";
            this.stTrademark.Size = new System.Drawing.Size(388, 80);
            this.stTrademark.TabIndex = 6;
            this.stTrademark.Text = resources.GetString("stTrademark.Text");
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(322, 377);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 7;
            this.cmdOk.Text = "Close";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 408);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.stTrademark);
            this.Controls.Add(this.stCopyright);
            this.Controls.Add(this.lkAddress);
            this.Controls.Add(this.stCustomerId);
            this.Controls.Add(this.stLicense);
            this.Controls.Add(this.stVersion);
            this.Controls.Add(this.stTitle);
            this.Controls.Add(this.pbLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.Text = "About";
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public AboutForm(FuzzyMatchingSettings settings_)
        {
            InitializeComponent();

            // Without Singleline, '.' stops at a line break, so this matches the first single line
            // that has an '@' followed by a '.'.
            Regex addressReg = new Regex(".*[@].*[.].*", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            Match m = addressReg.Match(lkAddress.Text);
            if (m.Success)
            {
                lkAddress.Links.Add(m.Groups[0].Index, m.Groups[0].Length,
                    "Send an email to CalmeRen");
            }

            // This matches the first line with two dots. If the mail line also had two dots, both
            // links would cover the same text.
            addressReg = new Regex(".*[.].*[.].*", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            m = addressReg.Match(lkAddress.Text);
            if (m.Success)
            {
                lkAddress.Links.Add(m.Groups[0].Index, m.Groups[0].Length,
                    "Visit CalmeRen's web site");
            }

            // The designer texts hold {0}/{1} placeholders, so this must run once, after
            // InitializeComponent. An assembly without AssemblyBuildNumber makes [0] throw.
            stVersion.Text = string.Format(stVersion.Text, 
                ((System.Reflection.AssemblyFileVersionAttribute)System.Attribute.GetCustomAttribute(
                    Assembly.GetExecutingAssembly(), typeof(System.Reflection.AssemblyFileVersionAttribute))).Version,
                ((AssemblyBuildNumber)Assembly.GetExecutingAssembly().GetCustomAttributes(
                    typeof(AssemblyBuildNumber), false)[0]).BuildNumber);
            stLicense.Text = string.Format(stLicense.Text, settings_.License);
            if (settings_.SerialNumber != "")
            {
                stCustomerId.Text = string.Format(stCustomerId.Text, settings_.SerialNumber);
            }
            else
            {
                stCustomerId.Text = string.Format(stCustomerId.Text, "<not specified>");
            }
        }

        private void lkAddress_LinkClicked(object sender_, LinkLabelLinkClickedEventArgs e_)
        {
            lkAddress.Links[lkAddress.Links.IndexOf(e_.Link)].Visited = true;
            // This literal must stay identical to the LinkData given in the constructor, or mail
            // links open as plain paths.
            if ((string)e_.Link.LinkData == "Send an email to CalmeRen")
            {
                System.Diagnostics.Process.Start("mailto:"
                    + lkAddress.Text.Substring(e_.Link.Start, e_.Link.Length));
            }
            else
            {
                // The clicked line's text is passed to the shell as is.
                System.Diagnostics.Process.Start(lkAddress.Text.Substring(e_.Link.Start, e_.Link.Length));
            }
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            // On a modal dialog, setting DialogResult also closes the form.
            this.DialogResult = DialogResult.OK;
        }
    }

    public class FuzzyMatchingJaro : FuzzyMatchingCompare
    {
        public FuzzyMatchingJaro()
        {
        }

        /// <summary>
        /// Both null or equal strings give 100, so two empty strings also score 100. A single null
        /// is not caught here and reaches JaroDistance, which throws on its Length.
        /// </summary>
        public override Double Compare(string source_, string compare_)
        {
            if (source_ == compare_)
            {
                return 100;
            }
            if (source_ == "" || compare_ == "")
            {
                return 0;
            }

            return 100 * JaroDistance(source_, compare_);
        }

        /// <summary>
        /// Returns 0..1. For "MARTHA" and "MARHTA" the window is 3, both match lists are 6 long,
        /// the mismatches at positions 3 and 4 halve to 1 transposition, giving (1 + 1 + 5/6) / 3
        /// ≈ 0.944.
        /// </summary>
        public double JaroDistance(string str1_, string str2_)
        {
            int intTranspositionsPartD;
            // The search window is half the shorter length, rounded down, so one-character strings
            // only match at the same position.
            int lowest = Math.Min(str1_.Length, str2_.Length)/2;
            string matching1 = GetCommonCharacters(str1_, str2_, lowest );
            string matching2 = GetCommonCharacters(str2_, str1_, lowest );
            if ((matching1 == "") || (matching2 == ""))
            {
                return 0;
            }

            intTranspositionsPartD = 0;
            for (int i = 0; i < matching1.Length && i < matching2.Length; i++)
            {
                if (matching1[i] != matching2[i])
                {
                    intTranspositionsPartD++;
                }
            }
            // Integer division, so a single mismatched pair counts as 0.
            intTranspositionsPartD /= 2;

            return (((matching1.Length / (double)str1_.Length) +
                (matching2.Length / (double)str2_.Length) +
                ((matching1.Length - intTranspositionsPartD) / (double)matching1.Length)) / 3);
        }

        /// <summary>
        /// Keeps the order of str1_, so the transposition count depends on which string is passed
        /// first.
        /// </summary>
        public string GetCommonCharacters(string str1_, string str2_, int allowedDistance_)
        {
            StringBuilder returnCommons = new StringBuilder();
            StringBuilder copy = new StringBuilder(str2_);
            for (int i = 0; i < str1_.Length; i++)
            {
                for (int j = Math.Max(i - allowedDistance_, 0);
                    j < Math.Min(i + allowedDistance_ + 1, copy.Length); j++)
                {
                    if (copy[j] == str1_[i])
                    {
                        returnCommons.Append(str1_[i]);
                        // Blanking the matched slot lets each character of str2_ be matched at
                        // most once.
                        copy[j] = ' ';
                        break;
                    }
                }
            }
            return returnCommons.ToString();
        }
    }

    public class FuzzyMatchingDice : FuzzyMatchingCompare
    {
        private string nGramBuffer;
        private int nGramSize = 2;

        /// <summary>
        /// nGramSize_ must be at least 1, or building the padding string throws.
        /// </summary>
        public FuzzyMatchingDice(int nGramSize_)
        {
            nGramSize = nGramSize_;
            // Padding with spaces on both ends lets the first and last characters form n-grams.
            // With size 2, "night" becomes " night ".
            nGramBuffer = new string(' ', nGramSize - 1);
        }

        public override Double Compare(string source_, string compare_)
        {
            // Two empty strings are equal, so the first test alone already covers them.
            if ((source_ == "" && compare_ == "") || source_ == compare_)
            {
                return 100;
            }
            if (source_ == "" || compare_ == "")
            {
                return 0;
            }

            string shorter;
            string losh;
            if (source_.Length <= compare_.Length)
            {
                shorter = nGramBuffer + source_ + nGramBuffer;
                losh = nGramBuffer + compare_ + nGramBuffer;
            }
            else
            {
                shorter = nGramBuffer + compare_ + nGramBuffer;
                losh = nGramBuffer + source_ + nGramBuffer;
            }

            string nGram;
            int intersection = 0;
            int numberOfUniqueNGramsInShorter = 0;
            for (int i = 0; i < shorter.Length - (nGramSize - 1); i++)
            {
                // An n-gram is counted only at its last occurrence, so repeats are counted once.
                // Contains is ordinal, so the score is case-sensitive.
                if (!shorter.Substring(i + 1).Contains(shorter.Substring(i, nGramSize)))
                {
                    numberOfUniqueNGramsInShorter++;
                    nGram = shorter.Substring(i, nGramSize);
                    if (losh.Contains(nGram))
                    {
                        intersection++;
                    }
                }
            }
            int numberOfUniqueNGramsInLosh = 0;
            for (int i = 0; i < losh.Length - (nGramSize - 1); i++)
            {
                if (!losh.Substring(i + 1).Contains(losh.Substring(i,  nGramSize)))
                {
                    numberOfUniqueNGramsInLosh++;
                }
            }
            // Both padded strings hold at least one n-gram, so the divisor is never zero. " night
            // " and " nacht " each have 6 unique bigrams and share 3, so the result is 100 * 6 /
            // 12 = 50.
            return 100 * ((double)intersection * 2) / (numberOfUniqueNGramsInShorter + numberOfUniqueNGramsInLosh);
        }
    }

    public class ConfigurationTestForm : QuadeVik.MDSSISForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox edBuildNo;
        private System.Windows.Forms.Label stBuildNo;
        private System.Windows.Forms.TextBox edVersion;
        private System.Windows.Forms.Label stVersion;
        private System.Windows.Forms.TextBox edLicenseExpiration;
        private System.Windows.Forms.Label stLicenseExpiration;
        private System.Windows.Forms.TextBox edSerial;
        private System.Windows.Forms.Label stSerial;
        private System.Windows.Forms.TextBox edInitialization;
        private System.Windows.Forms.Label stInitialization;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdHelp;

        private ConfigurationTest ConfigTest;
        private FuzzyMatchingSettings Settings;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationTestForm));
            this.edBuildNo = new System.Windows.Forms.TextBox();
            this.stBuildNo = new System.Windows.Forms.Label();
            this.edVersion = new System.Windows.Forms.TextBox();
            this.stVersion = new System.Windows.Forms.Label();
            this.edLicenseExpiration = new System.Windows.Forms.TextBox();
            this.stLicenseExpiration = new System.Windows.Forms.Label();
            this.edSerial = new System.Windows.Forms.TextBox();
            this.stSerial = new System.Windows.Forms.Label();
            this.edInitialization = new System.Windows.Forms.TextBox();
            this.stInitialization = new System.Windows.Forms.Label();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdHelp = new System.Windows.Forms.Button();

            this.SuspendLayout();
            // 
            // edBuildNo
            // 
            this.edBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edBuildNo.Location = new System.Drawing.Point(372, 35);
            this.edBuildNo.Name = "edBuildNo";
            this.edBuildNo.ReadOnly = true;
            this.edBuildNo.Size = new System.Drawing.Size(100, 20);
            this.edBuildNo.TabIndex = 7;
            // 
            // stBuildNo
            // 
            this.stBuildNo.BackColor = System.Drawing.Color.Transparent;
            this.stBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, 
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stBuildNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stBuildNo.Location = new System.Drawing.Point(245, 35);
            this.stBuildNo.Name = "stBuildNo";
            this.stBuildNo.Size = new System.Drawing.Size(121, 20);
            this.stBuildNo.TabIndex = 6;
            this.stBuildNo.Text = "Build Number:";
            this.stBuildNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edVersion
            // 
            this.edVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edVersion.Location = new System.Drawing.Point(139, 35);
            this.edVersion.Name = "edVersion";
            this.edVersion.ReadOnly = true;
            this.edVersion.Size = new System.Drawing.Size(100, 20);
            this.edVersion.TabIndex = 3;
            // 
            // stVersion
            // 
            this.stVersion.BackColor = System.Drawing.Color.Transparent;
            this.stVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, 
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stVersion.Location = new System.Drawing.Point(12, 35);
            this.stVersion.Name = "stVersion";
            this.stVersion.Size = new System.Drawing.Size(121, 20);
            this.stVersion.TabIndex = 2;
            this.stVersion.Text = "Component Version:";
            this.stVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edLicenseExpiration
            // 
            this.edLicenseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edLicenseExpiration.Location = new System.Drawing.Point(372, 12);
            this.edLicenseExpiration.Name = "edLicenseExpiration";
            this.edLicenseExpiration.ReadOnly = true;
            this.edLicenseExpiration.Size = new System.Drawing.Size(100, 20);
            this.edLicenseExpiration.TabIndex = 5;
            // 
            // stLicenseExpiration
            // 
            this.stLicenseExpiration.BackColor = System.Drawing.Color.Transparent;
            this.stLicenseExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, 
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stLicenseExpiration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stLicenseExpiration.Location = new System.Drawing.Point(245, 12);
            this.stLicenseExpiration.Name = "stLicenseExpiration";
            this.stLicenseExpiration.Size = new System.Drawing.Size(121, 20);
            this.stLicenseExpiration.TabIndex = 4;
            this.stLicenseExpiration.Text = "License Key Expiration:";
            this.stLicenseExpiration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edSerial
            // 
            this.edSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, 
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edSerial.Location = new System.Drawing.Point(139, 9);
            this.edSerial.Name = "edSerial";
            this.edSerial.ReadOnly = true;
            this.edSerial.Size = new System.Drawing.Size(100, 20);
            this.edSerial.TabIndex = 1;
            // 
            // stSerial
            // 
            this.stSerial.BackColor = System.Drawing.Color.Transparent;
            this.stSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stSerial.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stSerial.Location = new System.Drawing.Point(12, 9);
            this.stSerial.Name = "stSerial";
            this.stSerial.Size = new System.Drawing.Size(121, 20);
            this.stSerial.TabIndex = 0;
            this.stSerial.Text = "Customer ID:";
            this.stSerial.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edInitialization
            // 
            this.edInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edInitialization.Location = new System.Drawing.Point(139, 61);
            this.edInitialization.Name = "edInitialization";
            this.edInitialization.ReadOnly = true;
            this.edInitialization.Size = new System.Drawing.Size(333, 20);
            this.edInitialization.TabIndex = 9;
            // 
            // stInitialization
            // 
            this.stInitialization.BackColor = System.Drawing.Color.Transparent;
            this.stInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, 
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stInitialization.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stInitialization.Location = new System.Drawing.Point(12, 61);
            this.stInitialization.Name = "stInitialization";
            this.stInitialization.Size = new System.Drawing.Size(121, 20);
            this.stInitialization.TabIndex = 8;
            this.stInitialization.Text = "Initialization:";
            this.stInitialization.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(316, 87);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 10;
            this.cmdOk.Text = "Close";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new System.Drawing.Point(397, 87);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 11;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            
            // 
            // ConfigurationTestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 117);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.edInitialization);
            this.Controls.Add(this.stInitialization);
            this.Controls.Add(this.edBuildNo);
            this.Controls.Add(this.stBuildNo);
            this.Controls.Add(this.stSerial);
            this.Controls.Add(this.edVersion);
            this.Controls.Add(this.edSerial);
            this.Controls.Add(this.stVersion);
            this.Controls.Add(this.stLicenseExpiration);
            this.Controls.Add(this.edLicenseExpiration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationTestForm";
            this.ShowInTaskbar = false;
            this.Text = "Test Configuration Results";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public ConfigurationTestForm(ConfigurationTest configTest_, FuzzyMatchingSettings settings_)
        {
            // InitializeControls reads these fields, so they are assigned before it runs.
            this.ConfigTest = configTest_;
            this.Settings = settings_;

            this.InitializeComponent();
            this.InitializeControls();
        }

        private void InitializeControls()
        {
            this.edSerial.Text = ConfigTest.Serial;
            // Year 1 means the default DateTime that ConfigurationTest starts with, which is shown
            // as non-expiring.
            if (ConfigTest.LicenseExpiration.Year == 1)
            {
                edLicenseExpiration.Text = "(Non Expiring)";
            }
            else
            {
                edLicenseExpiration.Text = String.Format("{0:yyyy-MM-dd}", ConfigTest.LicenseExpiration);
            }
            edVersion.Text = ((System.Reflection.AssemblyFileVersionAttribute)System.Attribute.GetCustomAttribute(
                Assembly.GetExecutingAssembly(),
                typeof(System.Reflection.AssemblyFileVersionAttribute))).Version;
            edBuildNo.Text = ((AssemblyBuildNumber)Assembly.GetExecutingAssembly().GetCustomAttributes(
                typeof(AssemblyBuildNumber), false)[0]).BuildNumber;
            edInitialization.Text = ConfigTest.Licensing;
        }

        private void cmdOk_Click(object sender_, EventArgs e_)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void cmdHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(MDHelpUrlsLoc.FuzzyMatchAdvancedConfigurationHtm);
        }

        public class ConfigurationTest
        {
            public string Serial = "";
            public DateTime LicenseExpiration = new DateTime();
            public string Licensing = "";
        }
    }
}

// A second copy of QuadeVik.MDDSNUserForm: the shared library builds it, so this one stays out.
#if false
namespace QuadeVik
{
    public class MDDSNUserForm : QuadeVik.MDSSISForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label stUserName;
        private System.Windows.Forms.TextBox edUserName;
        private System.Windows.Forms.TextBox edPassword;
        private System.Windows.Forms.Label stPassword;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Label stMessage;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            MDForm.SingleAssemblyComponentResourceManager resources = new MDForm.SingleAssemblyComponentResourceManager(this.GetType());
            this.stUserName = new System.Windows.Forms.Label();
            this.edUserName = new System.Windows.Forms.TextBox();
            this.edPassword = new System.Windows.Forms.TextBox();
            this.stPassword = new System.Windows.Forms.Label();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.stMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // stUserName
            //
            resources.ApplyResources(this.stUserName, "stUserName");
            this.stUserName.BackColor = System.Drawing.Color.Transparent;
            this.stUserName.Name = "stUserName";
            // 
            // edUserName
            //
            resources.ApplyResources(this.edUserName, "edUserName");
            this.edUserName.Name = "edUserName";
            //
            // edPassword
            //
            resources.ApplyResources(this.edPassword, "edPassword");
            this.edPassword.Name = "edPassword";
            // 
            // stPassword
            resources.ApplyResources(this.stPassword, "stPassword");
            this.stPassword.BackColor = System.Drawing.Color.Transparent;
            this.stPassword.Name = "stPassword";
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
            // stMessage
            // 
            resources.ApplyResources(this.stMessage, "stMessage");
            this.stMessage.BackColor = System.Drawing.Color.Transparent;
            this.stMessage.Name = "stMessage";
            // 
            // MDDSNUserForm
            //
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.stMessage);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.edPassword);
            this.Controls.Add(this.stPassword);
            this.Controls.Add(this.edUserName);
            this.Controls.Add(this.stUserName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MDDSNUserForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public MDDSNUserForm()
        {
            // Runs before InitializeComponent, whose ApplyResources calls look up every control's
            // settings by name.
            InitializeLocalizedResources(MDForm.QuadeVikResourceAssembly);
            InitializeComponent();
        }

        private void cmdOk_Click(object sender_, EventArgs e_)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void cmdCancel_Click(object sender_, EventArgs e_)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        public void SetMessage(string message_)
        {
            stMessage.Text = message_;
        }

        public string GetUserName()
        {
            return edUserName.Text;
        }

        public string GetPassword()
        {
            // Returns the typed password as plain text.
            return edPassword.Text;
        }
    }
}
#endif
