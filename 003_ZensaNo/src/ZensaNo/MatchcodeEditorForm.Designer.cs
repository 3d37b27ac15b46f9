namespace ZensaNo
{
    partial class MatchcodeEditorForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MatchcodeEditorForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.stDescription = new System.Windows.Forms.Label();
            this.stMatchcode = new System.Windows.Forms.Label();
            this.cbMatchcode = new System.Windows.Forms.ComboBox();
            this.stMCDesc = new System.Windows.Forms.Label();
            this.edMCDesc = new System.Windows.Forms.TextBox();
            this.bnMCCreate = new System.Windows.Forms.Button();
            this.bnMCRemove = new System.Windows.Forms.Button();
            this.bnMCCopy = new System.Windows.Forms.Button();
            this.bnMCRename = new System.Windows.Forms.Button();
            this.stMCTitle = new System.Windows.Forms.Label();
            this.dgMatchcode = new System.Windows.Forms.DataGridView();
            this.dcDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dcLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcFuzzy = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dcDistance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcShortEmpty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcSwap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcCombo1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcCombo2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcCombo3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcCombo4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcCombo5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcCombo6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcCombo7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcCombo8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcCombo9 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcCombo10 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcCombo11 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcCombo12 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcCombo13 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcCombo14 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcCombo15 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcCombo16 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bnSwap = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.stVersion = new System.Windows.Forms.Label();
            this.stNGram = new System.Windows.Forms.Label();
            this.edNGram = new System.Windows.Forms.NumericUpDown();
            this.stRules = new System.Windows.Forms.Label();
            this.lbRules = new System.Windows.Forms.ListBox();
            this.stDescriptionReadOnly = new System.Windows.Forms.Label();
            this.lkMCTitleReadOnly = new System.Windows.Forms.LinkLabel();
            this.btnEvaluateMatchcode = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgMatchcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edNGram)).BeginInit();
            this.SuspendLayout();
            // 
            // stDescription
            // 
            this.stDescription.BackColor = System.Drawing.Color.Transparent;
            this.stDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stDescription.Location = new System.Drawing.Point(13, 13);
            this.stDescription.Name = "stDescription";
            this.stDescription.Size = new System.Drawing.Size(746, 49);
            this.stDescription.TabIndex = 0;
            this.stDescription.Text = resources.GetString("stDescription.Text");
            this.stDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stMatchcode
            // 
            this.stMatchcode.BackColor = System.Drawing.Color.Transparent;
            this.stMatchcode.Location = new System.Drawing.Point(16, 65);
            this.stMatchcode.Name = "stMatchcode";
            this.stMatchcode.Size = new System.Drawing.Size(111, 23);
            this.stMatchcode.TabIndex = 1;
            this.stMatchcode.Text = "{0} Name:";
            this.stMatchcode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbMatchcode
            // 
            this.cbMatchcode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMatchcode.FormattingEnabled = true;
            this.cbMatchcode.Location = new System.Drawing.Point(134, 65);
            this.cbMatchcode.Name = "cbMatchcode";
            this.cbMatchcode.Size = new System.Drawing.Size(506, 21);
            this.cbMatchcode.TabIndex = 2;
            this.cbMatchcode.SelectedIndexChanged += new System.EventHandler(this.cbMatchcode_SelectedIndexChanged);
            // 
            // stMCDesc
            // 
            this.stMCDesc.BackColor = System.Drawing.Color.Transparent;
            this.stMCDesc.Location = new System.Drawing.Point(16, 88);
            this.stMCDesc.Name = "stMCDesc";
            this.stMCDesc.Size = new System.Drawing.Size(111, 23);
            this.stMCDesc.TabIndex = 3;
            this.stMCDesc.Text = "Description:";
            this.stMCDesc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edMCDesc
            // 
            this.edMCDesc.Location = new System.Drawing.Point(133, 91);
            this.edMCDesc.Multiline = true;
            this.edMCDesc.Name = "edMCDesc";
            this.edMCDesc.Size = new System.Drawing.Size(507, 69);
            this.edMCDesc.TabIndex = 4;
            this.edMCDesc.Leave += new System.EventHandler(this.edMCDesc_Leave);
            // 
            // bnMCCreate
            // 
            this.bnMCCreate.Location = new System.Drawing.Point(647, 65);
            this.bnMCCreate.Name = "bnMCCreate";
            this.bnMCCreate.Size = new System.Drawing.Size(113, 23);
            this.bnMCCreate.TabIndex = 5;
            this.bnMCCreate.Text = "Create {0}";
            this.bnMCCreate.UseVisualStyleBackColor = true;
            this.bnMCCreate.Click += new System.EventHandler(this.bnMCCreate_Click);
            // 
            // bnMCRemove
            // 
            this.bnMCRemove.Location = new System.Drawing.Point(647, 89);
            this.bnMCRemove.Name = "bnMCRemove";
            this.bnMCRemove.Size = new System.Drawing.Size(113, 23);
            this.bnMCRemove.TabIndex = 6;
            this.bnMCRemove.Text = "Remove {0}";
            this.bnMCRemove.UseVisualStyleBackColor = true;
            this.bnMCRemove.Click += new System.EventHandler(this.bnMCRemove_Click);
            // 
            // bnMCCopy
            // 
            this.bnMCCopy.Location = new System.Drawing.Point(647, 113);
            this.bnMCCopy.Name = "bnMCCopy";
            this.bnMCCopy.Size = new System.Drawing.Size(113, 23);
            this.bnMCCopy.TabIndex = 7;
            this.bnMCCopy.Text = "Copy {0}";
            this.bnMCCopy.UseVisualStyleBackColor = true;
            this.bnMCCopy.Click += new System.EventHandler(this.bnMCCopy_Click);
            // 
            // bnMCRename
            // 
            this.bnMCRename.Location = new System.Drawing.Point(647, 137);
            this.bnMCRename.Name = "bnMCRename";
            this.bnMCRename.Size = new System.Drawing.Size(113, 23);
            this.bnMCRename.TabIndex = 8;
            this.bnMCRename.Text = "Rename {0}";
            this.bnMCRename.UseVisualStyleBackColor = true;
            this.bnMCRename.Click += new System.EventHandler(this.bnMCRename_Click);
            // 
            // stMCTitle
            // 
            this.stMCTitle.BackColor = System.Drawing.Color.Transparent;
            this.stMCTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stMCTitle.Location = new System.Drawing.Point(16, 163);
            this.stMCTitle.Name = "stMCTitle";
            this.stMCTitle.Size = new System.Drawing.Size(744, 62);
            this.stMCTitle.TabIndex = 9;
            this.stMCTitle.Text = resources.GetString("stMCTitle.Text");
            this.stMCTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgMatchcode
            // 
            this.dgMatchcode.AllowDrop = true;
            this.dgMatchcode.AllowUserToAddRows = false;
            this.dgMatchcode.AllowUserToDeleteRows = false;
            this.dgMatchcode.AllowUserToResizeRows = false;
            this.dgMatchcode.BackgroundColor = System.Drawing.Color.LightSlateGray;
            this.dgMatchcode.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgMatchcode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgMatchcode.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcDataType,
            this.dcLabel,
            this.dcSize,
            this.dcStart,
            this.dcFuzzy,
            this.dcDistance,
            this.dcShortEmpty,
            this.dcSwap,
            this.dcCombo1,
            this.dcCombo2,
            this.dcCombo3,
            this.dcCombo4,
            this.dcCombo5,
            this.dcCombo6,
            this.dcCombo7,
            this.dcCombo8,
            this.dcCombo9,
            this.dcCombo10,
            this.dcCombo11,
            this.dcCombo12,
            this.dcCombo13,
            this.dcCombo14,
            this.dcCombo15,
            this.dcCombo16});
            this.dgMatchcode.Location = new System.Drawing.Point(12, 228);
            this.dgMatchcode.MultiSelect = false;
            this.dgMatchcode.Name = "dgMatchcode";
            this.dgMatchcode.RowHeadersVisible = false;
            this.dgMatchcode.RowHeadersWidth = 20;
            this.dgMatchcode.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgMatchcode.Size = new System.Drawing.Size(747, 194);
            this.dgMatchcode.TabIndex = 10;
            this.dgMatchcode.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMatchcode_CellContentClick);
            this.dgMatchcode.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMatchcode_CellDoubleClick);
            this.dgMatchcode.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMatchcode_CellEnter);
            this.dgMatchcode.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgMatchcode_CellMouseClick);
            this.dgMatchcode.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMatchcode_CellValueChanged);
            this.dgMatchcode.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgMatchcode_DataError);
            this.dgMatchcode.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgMatchcode_DragDrop);
            this.dgMatchcode.DragOver += new System.Windows.Forms.DragEventHandler(this.dgMatchcode_DragOver);
            this.dgMatchcode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgMatchcode_MouseDown);
            this.dgMatchcode.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgMatchcode_MouseMove);
            // 
            // dcDataType
            // 
            this.dcDataType.HeaderText = "Data Type";
            this.dcDataType.Name = "dcDataType";
            this.dcDataType.Width = 130;
            // 
            // dcLabel
            // 
            this.dcLabel.HeaderText = "Label";
            this.dcLabel.Name = "dcLabel";
            this.dcLabel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dcSize
            // 
            this.dcSize.HeaderText = "Size";
            this.dcSize.Name = "dcSize";
            this.dcSize.ReadOnly = true;
            this.dcSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dcSize.Width = 40;
            // 
            // dcStart
            // 
            this.dcStart.HeaderText = "Start";
            this.dcStart.Name = "dcStart";
            this.dcStart.ReadOnly = true;
            this.dcStart.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dcStart.Width = 80;
            // 
            // dcFuzzy
            // 
            this.dcFuzzy.HeaderText = "Fuzzy";
            this.dcFuzzy.Name = "dcFuzzy";
            // 
            // dcDistance
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dcDistance.DefaultCellStyle = dataGridViewCellStyle1;
            this.dcDistance.HeaderText = "Dist";
            this.dcDistance.Name = "dcDistance";
            this.dcDistance.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dcDistance.Width = 50;
            // 
            // dcShortEmpty
            // 
            this.dcShortEmpty.HeaderText = "Short/Empty";
            this.dcShortEmpty.Name = "dcShortEmpty";
            this.dcShortEmpty.ReadOnly = true;
            this.dcShortEmpty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dcShortEmpty.Width = 80;
            // 
            // dcSwap
            // 
            this.dcSwap.HeaderText = "Swap";
            this.dcSwap.Name = "dcSwap";
            this.dcSwap.ReadOnly = true;
            this.dcSwap.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dcSwap.Width = 80;
            // 
            // dcCombo1
            // 
            this.dcCombo1.HeaderText = "1";
            this.dcCombo1.Name = "dcCombo1";
            this.dcCombo1.Width = 20;
            // 
            // dcCombo2
            // 
            this.dcCombo2.HeaderText = "2";
            this.dcCombo2.Name = "dcCombo2";
            this.dcCombo2.Width = 20;
            // 
            // dcCombo3
            // 
            this.dcCombo3.HeaderText = "3";
            this.dcCombo3.Name = "dcCombo3";
            this.dcCombo3.Width = 20;
            // 
            // dcCombo4
            // 
            this.dcCombo4.HeaderText = "4";
            this.dcCombo4.Name = "dcCombo4";
            this.dcCombo4.Width = 20;
            // 
            // dcCombo5
            // 
            this.dcCombo5.HeaderText = "5";
            this.dcCombo5.Name = "dcCombo5";
            this.dcCombo5.Width = 20;
            // 
            // dcCombo6
            // 
            this.dcCombo6.HeaderText = "6";
            this.dcCombo6.Name = "dcCombo6";
            this.dcCombo6.Width = 20;
            // 
            // dcCombo7
            // 
            this.dcCombo7.HeaderText = "7";
            this.dcCombo7.Name = "dcCombo7";
            this.dcCombo7.Width = 20;
            // 
            // dcCombo8
            // 
            this.dcCombo8.HeaderText = "8";
            this.dcCombo8.Name = "dcCombo8";
            this.dcCombo8.Width = 20;
            // 
            // dcCombo9
            // 
            this.dcCombo9.HeaderText = "9";
            this.dcCombo9.Name = "dcCombo9";
            this.dcCombo9.Width = 20;
            // 
            // dcCombo10
            // 
            this.dcCombo10.HeaderText = "10";
            this.dcCombo10.Name = "dcCombo10";
            this.dcCombo10.Width = 20;
            // 
            // dcCombo11
            // 
            this.dcCombo11.HeaderText = "11";
            this.dcCombo11.Name = "dcCombo11";
            this.dcCombo11.Width = 20;
            // 
            // dcCombo12
            // 
            this.dcCombo12.HeaderText = "12";
            this.dcCombo12.Name = "dcCombo12";
            this.dcCombo12.Width = 20;
            // 
            // dcCombo13
            // 
            this.dcCombo13.HeaderText = "13";
            this.dcCombo13.Name = "dcCombo13";
            this.dcCombo13.Width = 20;
            // 
            // dcCombo14
            // 
            this.dcCombo14.HeaderText = "14";
            this.dcCombo14.Name = "dcCombo14";
            this.dcCombo14.Width = 20;
            // 
            // dcCombo15
            // 
            this.dcCombo15.HeaderText = "15";
            this.dcCombo15.Name = "dcCombo15";
            this.dcCombo15.Width = 20;
            // 
            // dcCombo16
            // 
            this.dcCombo16.HeaderText = "16";
            this.dcCombo16.Name = "dcCombo16";
            this.dcCombo16.Width = 20;
            // 
            // bnSwap
            // 
            this.bnSwap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnSwap.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnSwap.Location = new System.Drawing.Point(657, 428);
            this.bnSwap.Name = "bnSwap";
            this.bnSwap.Size = new System.Drawing.Size(102, 23);
            this.bnSwap.TabIndex = 13;
            this.bnSwap.Text = "Swapping...";
            this.bnSwap.UseVisualStyleBackColor = true;
            this.bnSwap.Click += new System.EventHandler(this.bnSwap_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(604, 602);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 18;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(523, 602);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 17;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new System.Drawing.Point(685, 602);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 19;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // stVersion
            // 
            this.stVersion.BackColor = System.Drawing.Color.Transparent;
            this.stVersion.Location = new System.Drawing.Point(523, 579);
            this.stVersion.Name = "stVersion";
            this.stVersion.Size = new System.Drawing.Size(237, 20);
            this.stVersion.TabIndex = 16;
            this.stVersion.Text = "{0} Editor Version: {1} [{2}]";
            this.stVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stNGram
            // 
            this.stNGram.BackColor = System.Drawing.Color.Transparent;
            this.stNGram.Location = new System.Drawing.Point(9, 428);
            this.stNGram.Name = "stNGram";
            this.stNGram.Size = new System.Drawing.Size(478, 23);
            this.stNGram.TabIndex = 11;
            this.stNGram.Text = "N-Gram Size (used by N-Gram, Dice, Overlap and Jaccard Fuzzy Match algorithms):";
            this.stNGram.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edNGram
            // 
            this.edNGram.Location = new System.Drawing.Point(493, 431);
            this.edNGram.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.edNGram.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edNGram.Name = "edNGram";
            this.edNGram.Size = new System.Drawing.Size(39, 20);
            this.edNGram.TabIndex = 12;
            this.edNGram.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edNGram.Leave += new System.EventHandler(this.edNGram_Leave);
            // 
            // stRules
            // 
            this.stRules.BackColor = System.Drawing.Color.Transparent;
            this.stRules.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stRules.Location = new System.Drawing.Point(16, 454);
            this.stRules.Name = "stRules";
            this.stRules.Size = new System.Drawing.Size(743, 23);
            this.stRules.TabIndex = 14;
            this.stRules.Text = "Listed below are the matching rules that the selected {0} describes.";
            this.stRules.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbRules
            // 
            this.lbRules.FormattingEnabled = true;
            this.lbRules.Location = new System.Drawing.Point(28, 481);
            this.lbRules.Name = "lbRules";
            this.lbRules.ScrollAlwaysVisible = true;
            this.lbRules.Size = new System.Drawing.Size(731, 95);
            this.lbRules.TabIndex = 15;
            // 
            // stDescriptionReadOnly
            // 
            this.stDescriptionReadOnly.BackColor = System.Drawing.Color.Transparent;
            this.stDescriptionReadOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stDescriptionReadOnly.Location = new System.Drawing.Point(13, 13);
            this.stDescriptionReadOnly.Name = "stDescriptionReadOnly";
            this.stDescriptionReadOnly.Size = new System.Drawing.Size(746, 49);
            this.stDescriptionReadOnly.TabIndex = 20;
            this.stDescriptionReadOnly.Text = "Select an existing {0} (set of rules which determine if two records should be considered duplicates) from the {0} Name dropdown list.\r\n";
            this.stDescriptionReadOnly.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lkMCTitleReadOnly
            // 
            this.lkMCTitleReadOnly.BackColor = System.Drawing.Color.Transparent;
            this.lkMCTitleReadOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lkMCTitleReadOnly.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.lkMCTitleReadOnly.Location = new System.Drawing.Point(28, 174);
            this.lkMCTitleReadOnly.Name = "lkMCTitleReadOnly";
            this.lkMCTitleReadOnly.Size = new System.Drawing.Size(713, 51);
            this.lkMCTitleReadOnly.TabIndex = 21;
            this.lkMCTitleReadOnly.Text = "Below is the list of components the current {0} uses. The {1} version of {2} does not allow you to edit {0}s. Click {3} if you are interested in upgrading to the Full Version.\r\n";
            this.lkMCTitleReadOnly.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkMCTitleReadOnly_LinkClicked);
            // 
            // btnEvaluateMatchcode
            // 
            this.btnEvaluateMatchcode.Location = new System.Drawing.Point(12, 601);
            this.btnEvaluateMatchcode.Name = "btnEvaluateMatchcode";
            this.btnEvaluateMatchcode.Size = new System.Drawing.Size(151, 23);
            this.btnEvaluateMatchcode.TabIndex = 22;
            this.btnEvaluateMatchcode.Text = "Evaluate Matchcode...";
            this.btnEvaluateMatchcode.UseVisualStyleBackColor = true;
            this.btnEvaluateMatchcode.Click += new System.EventHandler(this.btnEvaluateMatchcode_Click);
            // 
            // MatchcodeEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 633);
            this.Controls.Add(this.btnEvaluateMatchcode);
            this.Controls.Add(this.lkMCTitleReadOnly);
            this.Controls.Add(this.stDescriptionReadOnly);
            this.Controls.Add(this.lbRules);
            this.Controls.Add(this.stRules);
            this.Controls.Add(this.edNGram);
            this.Controls.Add(this.stNGram);
            this.Controls.Add(this.stVersion);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.bnSwap);
            this.Controls.Add(this.dgMatchcode);
            this.Controls.Add(this.stMCTitle);
            this.Controls.Add(this.bnMCRename);
            this.Controls.Add(this.bnMCCopy);
            this.Controls.Add(this.bnMCRemove);
            this.Controls.Add(this.bnMCCreate);
            this.Controls.Add(this.edMCDesc);
            this.Controls.Add(this.stMCDesc);
            this.Controls.Add(this.cbMatchcode);
            this.Controls.Add(this.stMatchcode);
            this.Controls.Add(this.stDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MatchcodeEditorForm";
            this.Text = "{0} Editor";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MatchcodeEditorForm_FormClosed);
            this.Shown += new System.EventHandler(this.MatchcodeEditorForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgMatchcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edNGram)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label stDescription;
        private System.Windows.Forms.Label stMatchcode;
        private System.Windows.Forms.ComboBox cbMatchcode;
        private System.Windows.Forms.Label stMCDesc;
        private System.Windows.Forms.TextBox edMCDesc;
        private System.Windows.Forms.Button bnMCCreate;
        private System.Windows.Forms.Button bnMCRemove;
        private System.Windows.Forms.Button bnMCCopy;
        private System.Windows.Forms.Button bnMCRename;
        private System.Windows.Forms.Label stMCTitle;
        private System.Windows.Forms.DataGridView dgMatchcode;
        private System.Windows.Forms.Button bnSwap;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdHelp;
        private System.Windows.Forms.Label stVersion;
        private System.Windows.Forms.Label stNGram;
        private System.Windows.Forms.NumericUpDown edNGram;
        private System.Windows.Forms.Label stRules;
        private System.Windows.Forms.ListBox lbRules;
        private System.Windows.Forms.DataGridViewComboBoxColumn dcDataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcStart;
        private System.Windows.Forms.DataGridViewComboBoxColumn dcFuzzy;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcDistance;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcShortEmpty;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcSwap;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcCombo1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcCombo2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcCombo3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcCombo4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcCombo5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcCombo6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcCombo7;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcCombo8;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcCombo9;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcCombo10;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcCombo11;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcCombo12;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcCombo13;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcCombo14;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcCombo15;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcCombo16;
        private System.Windows.Forms.Label stDescriptionReadOnly;
        private System.Windows.Forms.LinkLabel lkMCTitleReadOnly;
        private System.Windows.Forms.Button btnEvaluateMatchcode;
    }
}
