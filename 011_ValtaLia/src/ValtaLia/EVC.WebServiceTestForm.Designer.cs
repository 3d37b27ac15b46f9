namespace ValtaLia {
  partial class WebServiceTestForm {
    private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebServiceTestForm));
      this.gbNameParser = new System.Windows.Forms.GroupBox();
      this.edNameParserVersion = new System.Windows.Forms.TextBox();
      this.stNameParserVersion = new System.Windows.Forms.Label();
      this.edNameParser = new System.Windows.Forms.TextBox();
      this.stNameParser = new System.Windows.Forms.Label();
      this.gbComponent = new System.Windows.Forms.GroupBox();
      this.edVersion = new System.Windows.Forms.TextBox();
      this.stVersion = new System.Windows.Forms.Label();
      this.edBuildNo = new System.Windows.Forms.TextBox();
      this.stBuildNo = new System.Windows.Forms.Label();
      this.gbAddressVerifier = new System.Windows.Forms.GroupBox();
      this.edAddressVerifierVersion = new System.Windows.Forms.TextBox();
      this.stAddressVerifierVersion = new System.Windows.Forms.Label();
      this.edAddressVerifier = new System.Windows.Forms.TextBox();
      this.stAddressVerifier = new System.Windows.Forms.Label();
      this.gbDeliveryIndicator = new System.Windows.Forms.GroupBox();
      this.edDeliveryIndicatorVersion = new System.Windows.Forms.TextBox();
      this.stDeliveryIndicatorVersion = new System.Windows.Forms.Label();
      this.edDeliveryIndicator = new System.Windows.Forms.TextBox();
      this.stDeliveryIndicator = new System.Windows.Forms.Label();
      this.gbGeoCoder = new System.Windows.Forms.GroupBox();
      this.edGeoCoderVersion = new System.Windows.Forms.TextBox();
      this.stGeoCoderVersion = new System.Windows.Forms.Label();
      this.edGeoCoder = new System.Windows.Forms.TextBox();
      this.stGeoCoder = new System.Windows.Forms.Label();
      this.gbPhoneVerifier = new System.Windows.Forms.GroupBox();
      this.stPhoneVerifierVersion = new System.Windows.Forms.Label();
      this.edPhoneVerifierVersion = new System.Windows.Forms.TextBox();
      this.edPhoneVerifier = new System.Windows.Forms.TextBox();
      this.stPhoneVerifier = new System.Windows.Forms.Label();
      this.gbEmailVerifier = new System.Windows.Forms.GroupBox();
      this.edEmailVerifierVersion = new System.Windows.Forms.TextBox();
      this.stEmailVerifierVersion = new System.Windows.Forms.Label();
      this.edEmailVerifier = new System.Windows.Forms.TextBox();
      this.stEmailVerifier = new System.Windows.Forms.Label();
      this.cmdOk = new System.Windows.Forms.Button();
      this.cmdHelp = new System.Windows.Forms.Button();
      this.gbNameParser.SuspendLayout();
      this.gbComponent.SuspendLayout();
      this.gbAddressVerifier.SuspendLayout();
      this.gbDeliveryIndicator.SuspendLayout();
      this.gbGeoCoder.SuspendLayout();
      this.gbPhoneVerifier.SuspendLayout();
      this.gbEmailVerifier.SuspendLayout();
      this.SuspendLayout();
      // 
      // gbNameParser
      // 
      this.gbNameParser.BackColor = System.Drawing.Color.Transparent;
      this.gbNameParser.Controls.Add(this.edNameParserVersion);
      this.gbNameParser.Controls.Add(this.stNameParserVersion);
      this.gbNameParser.Controls.Add(this.edNameParser);
      this.gbNameParser.Controls.Add(this.stNameParser);
      this.gbNameParser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.gbNameParser.ForeColor = System.Drawing.Color.Blue;
      this.gbNameParser.Location = new System.Drawing.Point(12, 67);
      this.gbNameParser.Name = "gbNameParser";
      this.gbNameParser.Size = new System.Drawing.Size(568, 75);
      this.gbNameParser.TabIndex = 1;
      this.gbNameParser.TabStop = false;
      this.gbNameParser.Text = "Name Parser Web Service";
      // 
      // edNameParserVersion
      // 
      this.edNameParserVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.edNameParserVersion.Location = new System.Drawing.Point(133, 45);
      this.edNameParserVersion.Name = "edNameParserVersion";
      this.edNameParserVersion.ReadOnly = true;
      this.edNameParserVersion.Size = new System.Drawing.Size(100, 20);
      this.edNameParserVersion.TabIndex = 3;
      // 
      // stNameParserVersion
      // 
      this.stNameParserVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.stNameParserVersion.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stNameParserVersion.Location = new System.Drawing.Point(6, 45);
      this.stNameParserVersion.Name = "stNameParserVersion";
      this.stNameParserVersion.Size = new System.Drawing.Size(121, 20);
      this.stNameParserVersion.TabIndex = 2;
      this.stNameParserVersion.Text = "Version:";
      this.stNameParserVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // edNameParser
      // 
      this.edNameParser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.edNameParser.Location = new System.Drawing.Point(133, 19);
      this.edNameParser.Name = "edNameParser";
      this.edNameParser.ReadOnly = true;
      this.edNameParser.Size = new System.Drawing.Size(429, 20);
      this.edNameParser.TabIndex = 1;
      // 
      // stNameParser
      // 
      this.stNameParser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.stNameParser.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stNameParser.Location = new System.Drawing.Point(6, 19);
      this.stNameParser.Name = "stNameParser";
      this.stNameParser.Size = new System.Drawing.Size(121, 20);
      this.stNameParser.TabIndex = 0;
      this.stNameParser.Text = "Service Response:";
      this.stNameParser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // gbComponent
      // 
      this.gbComponent.BackColor = System.Drawing.Color.Transparent;
      this.gbComponent.Controls.Add(this.edVersion);
      this.gbComponent.Controls.Add(this.stVersion);
      this.gbComponent.Controls.Add(this.edBuildNo);
      this.gbComponent.Controls.Add(this.stBuildNo);
      this.gbComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.gbComponent.ForeColor = System.Drawing.Color.Blue;
      this.gbComponent.Location = new System.Drawing.Point(12, 12);
      this.gbComponent.Name = "gbComponent";
      this.gbComponent.Size = new System.Drawing.Size(568, 49);
      this.gbComponent.TabIndex = 0;
      this.gbComponent.TabStop = false;
      this.gbComponent.Text = "Contact Verification Component";
      // 
      // edVersion
      // 
      this.edVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.edVersion.Location = new System.Drawing.Point(133, 19);
      this.edVersion.Name = "edVersion";
      this.edVersion.ReadOnly = true;
      this.edVersion.Size = new System.Drawing.Size(100, 20);
      this.edVersion.TabIndex = 1;
      // 
      // stVersion
      // 
      this.stVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.stVersion.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stVersion.Location = new System.Drawing.Point(6, 19);
      this.stVersion.Name = "stVersion";
      this.stVersion.Size = new System.Drawing.Size(121, 20);
      this.stVersion.TabIndex = 0;
      this.stVersion.Text = "Version:";
      this.stVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // edBuildNo
      // 
      this.edBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.edBuildNo.Location = new System.Drawing.Point(462, 19);
      this.edBuildNo.Name = "edBuildNo";
      this.edBuildNo.ReadOnly = true;
      this.edBuildNo.Size = new System.Drawing.Size(100, 20);
      this.edBuildNo.TabIndex = 3;
      // 
      // stBuildNo
      // 
      this.stBuildNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.stBuildNo.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stBuildNo.Location = new System.Drawing.Point(335, 19);
      this.stBuildNo.Name = "stBuildNo";
      this.stBuildNo.Size = new System.Drawing.Size(121, 20);
      this.stBuildNo.TabIndex = 2;
      this.stBuildNo.Text = "Build Number:";
      this.stBuildNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // gbAddressVerifier
      // 
      this.gbAddressVerifier.BackColor = System.Drawing.Color.Transparent;
      this.gbAddressVerifier.Controls.Add(this.edAddressVerifierVersion);
      this.gbAddressVerifier.Controls.Add(this.stAddressVerifierVersion);
      this.gbAddressVerifier.Controls.Add(this.edAddressVerifier);
      this.gbAddressVerifier.Controls.Add(this.stAddressVerifier);
      this.gbAddressVerifier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.gbAddressVerifier.ForeColor = System.Drawing.Color.Blue;
      this.gbAddressVerifier.Location = new System.Drawing.Point(12, 148);
      this.gbAddressVerifier.Name = "gbAddressVerifier";
      this.gbAddressVerifier.Size = new System.Drawing.Size(568, 75);
      this.gbAddressVerifier.TabIndex = 2;
      this.gbAddressVerifier.TabStop = false;
      this.gbAddressVerifier.Text = "Address Verifier Web Service";
      // 
      // edAddressVerifierVersion
      // 
      this.edAddressVerifierVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.edAddressVerifierVersion.Location = new System.Drawing.Point(133, 45);
      this.edAddressVerifierVersion.Name = "edAddressVerifierVersion";
      this.edAddressVerifierVersion.ReadOnly = true;
      this.edAddressVerifierVersion.Size = new System.Drawing.Size(100, 20);
      this.edAddressVerifierVersion.TabIndex = 3;
      // 
      // stAddressVerifierVersion
      // 
      this.stAddressVerifierVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.stAddressVerifierVersion.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stAddressVerifierVersion.Location = new System.Drawing.Point(6, 45);
      this.stAddressVerifierVersion.Name = "stAddressVerifierVersion";
      this.stAddressVerifierVersion.Size = new System.Drawing.Size(121, 20);
      this.stAddressVerifierVersion.TabIndex = 2;
      this.stAddressVerifierVersion.Text = "Version:";
      this.stAddressVerifierVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // edAddressVerifier
      // 
      this.edAddressVerifier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.edAddressVerifier.Location = new System.Drawing.Point(133, 19);
      this.edAddressVerifier.Name = "edAddressVerifier";
      this.edAddressVerifier.ReadOnly = true;
      this.edAddressVerifier.Size = new System.Drawing.Size(429, 20);
      this.edAddressVerifier.TabIndex = 1;
      // 
      // stAddressVerifier
      // 
      this.stAddressVerifier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.stAddressVerifier.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stAddressVerifier.Location = new System.Drawing.Point(6, 19);
      this.stAddressVerifier.Name = "stAddressVerifier";
      this.stAddressVerifier.Size = new System.Drawing.Size(121, 20);
      this.stAddressVerifier.TabIndex = 0;
      this.stAddressVerifier.Text = "Service Response:";
      this.stAddressVerifier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // gbDeliveryIndicator
      // 
      this.gbDeliveryIndicator.BackColor = System.Drawing.Color.Transparent;
      this.gbDeliveryIndicator.Controls.Add(this.edDeliveryIndicatorVersion);
      this.gbDeliveryIndicator.Controls.Add(this.stDeliveryIndicatorVersion);
      this.gbDeliveryIndicator.Controls.Add(this.edDeliveryIndicator);
      this.gbDeliveryIndicator.Controls.Add(this.stDeliveryIndicator);
      this.gbDeliveryIndicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.gbDeliveryIndicator.ForeColor = System.Drawing.Color.Blue;
      this.gbDeliveryIndicator.Location = new System.Drawing.Point(12, 229);
      this.gbDeliveryIndicator.Name = "gbDeliveryIndicator";
      this.gbDeliveryIndicator.Size = new System.Drawing.Size(568, 75);
      this.gbDeliveryIndicator.TabIndex = 3;
      this.gbDeliveryIndicator.TabStop = false;
			this.gbDeliveryIndicator.Text = "Delivery Indicator Web Service";
			// 
			// edDeliveryIndicatorVersion
			// 
			this.edDeliveryIndicatorVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.edDeliveryIndicatorVersion.Location = new System.Drawing.Point(133, 45);
      this.edDeliveryIndicatorVersion.Name = "edDeliveryIndicatorVersion";
      this.edDeliveryIndicatorVersion.ReadOnly = true;
      this.edDeliveryIndicatorVersion.Size = new System.Drawing.Size(100, 20);
      this.edDeliveryIndicatorVersion.TabIndex = 3;
      // 
      // stDeliveryIndicatorVersion
      // 
      this.stDeliveryIndicatorVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.stDeliveryIndicatorVersion.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stDeliveryIndicatorVersion.Location = new System.Drawing.Point(6, 45);
      this.stDeliveryIndicatorVersion.Name = "stDeliveryIndicatorVersion";
      this.stDeliveryIndicatorVersion.Size = new System.Drawing.Size(121, 20);
      this.stDeliveryIndicatorVersion.TabIndex = 2;
      this.stDeliveryIndicatorVersion.Text = "Version:";
      this.stDeliveryIndicatorVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // edDeliveryIndicator
      // 
      this.edDeliveryIndicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.edDeliveryIndicator.Location = new System.Drawing.Point(133, 19);
      this.edDeliveryIndicator.Name = "edDeliveryIndicator";
      this.edDeliveryIndicator.ReadOnly = true;
      this.edDeliveryIndicator.Size = new System.Drawing.Size(429, 20);
      this.edDeliveryIndicator.TabIndex = 1;
      // 
      // stDeliveryIndicator
      // 
      this.stDeliveryIndicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.stDeliveryIndicator.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stDeliveryIndicator.Location = new System.Drawing.Point(6, 19);
      this.stDeliveryIndicator.Name = "stDeliveryIndicator";
      this.stDeliveryIndicator.Size = new System.Drawing.Size(121, 20);
      this.stDeliveryIndicator.TabIndex = 0;
      this.stDeliveryIndicator.Text = "Service Response:";
      this.stDeliveryIndicator.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // gbGeoCoder
      // 
      this.gbGeoCoder.BackColor = System.Drawing.Color.Transparent;
      this.gbGeoCoder.Controls.Add(this.edGeoCoderVersion);
      this.gbGeoCoder.Controls.Add(this.stGeoCoderVersion);
      this.gbGeoCoder.Controls.Add(this.edGeoCoder);
      this.gbGeoCoder.Controls.Add(this.stGeoCoder);
      this.gbGeoCoder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.gbGeoCoder.ForeColor = System.Drawing.Color.Blue;
      this.gbGeoCoder.Location = new System.Drawing.Point(12, 310);
      this.gbGeoCoder.Name = "gbGeoCoder";
      this.gbGeoCoder.Size = new System.Drawing.Size(568, 75);
      this.gbGeoCoder.TabIndex = 4;
      this.gbGeoCoder.TabStop = false;
      this.gbGeoCoder.Text = "GeoCoder Web Service";
      // 
      // edGeoCoderVersion
      // 
      this.edGeoCoderVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.edGeoCoderVersion.Location = new System.Drawing.Point(133, 45);
      this.edGeoCoderVersion.Name = "edGeoCoderVersion";
      this.edGeoCoderVersion.ReadOnly = true;
      this.edGeoCoderVersion.Size = new System.Drawing.Size(100, 20);
      this.edGeoCoderVersion.TabIndex = 3;
      // 
      // stGeoCoderVersion
      // 
      this.stGeoCoderVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.stGeoCoderVersion.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stGeoCoderVersion.Location = new System.Drawing.Point(6, 45);
      this.stGeoCoderVersion.Name = "stGeoCoderVersion";
      this.stGeoCoderVersion.Size = new System.Drawing.Size(121, 20);
      this.stGeoCoderVersion.TabIndex = 2;
      this.stGeoCoderVersion.Text = "Version:";
      this.stGeoCoderVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // edGeoCoder
      // 
      this.edGeoCoder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.edGeoCoder.Location = new System.Drawing.Point(133, 19);
      this.edGeoCoder.Name = "edGeoCoder";
      this.edGeoCoder.ReadOnly = true;
      this.edGeoCoder.Size = new System.Drawing.Size(429, 20);
      this.edGeoCoder.TabIndex = 1;
      // 
      // stGeoCoder
      // 
      this.stGeoCoder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.stGeoCoder.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stGeoCoder.Location = new System.Drawing.Point(6, 19);
      this.stGeoCoder.Name = "stGeoCoder";
      this.stGeoCoder.Size = new System.Drawing.Size(121, 20);
      this.stGeoCoder.TabIndex = 0;
      this.stGeoCoder.Text = "Service Response:";
      this.stGeoCoder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // gbPhoneVerifier
      // 
      this.gbPhoneVerifier.BackColor = System.Drawing.Color.Transparent;
      this.gbPhoneVerifier.Controls.Add(this.stPhoneVerifierVersion);
      this.gbPhoneVerifier.Controls.Add(this.edPhoneVerifierVersion);
      this.gbPhoneVerifier.Controls.Add(this.edPhoneVerifier);
      this.gbPhoneVerifier.Controls.Add(this.stPhoneVerifier);
      this.gbPhoneVerifier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.gbPhoneVerifier.ForeColor = System.Drawing.Color.Blue;
      this.gbPhoneVerifier.Location = new System.Drawing.Point(12, 391);
      this.gbPhoneVerifier.Name = "gbPhoneVerifier";
      this.gbPhoneVerifier.Size = new System.Drawing.Size(568, 75);
      this.gbPhoneVerifier.TabIndex = 5;
      this.gbPhoneVerifier.TabStop = false;
      this.gbPhoneVerifier.Text = "Phone Verifier Web Service";
      // 
      // stPhoneVerifierVersion
      // 
      this.stPhoneVerifierVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.stPhoneVerifierVersion.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stPhoneVerifierVersion.Location = new System.Drawing.Point(6, 45);
      this.stPhoneVerifierVersion.Name = "stPhoneVerifierVersion";
      this.stPhoneVerifierVersion.Size = new System.Drawing.Size(121, 20);
      this.stPhoneVerifierVersion.TabIndex = 2;
      this.stPhoneVerifierVersion.Text = "Version:";
      this.stPhoneVerifierVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // edPhoneVerifierVersion
      // 
      this.edPhoneVerifierVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.edPhoneVerifierVersion.Location = new System.Drawing.Point(133, 45);
      this.edPhoneVerifierVersion.Name = "edPhoneVerifierVersion";
      this.edPhoneVerifierVersion.ReadOnly = true;
      this.edPhoneVerifierVersion.Size = new System.Drawing.Size(100, 20);
      this.edPhoneVerifierVersion.TabIndex = 3;
      // 
      // edPhoneVerifier
      // 
      this.edPhoneVerifier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.edPhoneVerifier.Location = new System.Drawing.Point(133, 19);
      this.edPhoneVerifier.Name = "edPhoneVerifier";
      this.edPhoneVerifier.ReadOnly = true;
      this.edPhoneVerifier.Size = new System.Drawing.Size(429, 20);
      this.edPhoneVerifier.TabIndex = 1;
      // 
      // stPhoneVerifier
      // 
      this.stPhoneVerifier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.stPhoneVerifier.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stPhoneVerifier.Location = new System.Drawing.Point(6, 19);
      this.stPhoneVerifier.Name = "stPhoneVerifier";
      this.stPhoneVerifier.Size = new System.Drawing.Size(121, 20);
      this.stPhoneVerifier.TabIndex = 0;
      this.stPhoneVerifier.Text = "Service Response:";
      this.stPhoneVerifier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // gbEmailVerifier
      // 
      this.gbEmailVerifier.BackColor = System.Drawing.Color.Transparent;
      this.gbEmailVerifier.Controls.Add(this.edEmailVerifierVersion);
      this.gbEmailVerifier.Controls.Add(this.stEmailVerifierVersion);
      this.gbEmailVerifier.Controls.Add(this.edEmailVerifier);
      this.gbEmailVerifier.Controls.Add(this.stEmailVerifier);
      this.gbEmailVerifier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.gbEmailVerifier.ForeColor = System.Drawing.Color.Blue;
      this.gbEmailVerifier.Location = new System.Drawing.Point(12, 472);
      this.gbEmailVerifier.Name = "gbEmailVerifier";
      this.gbEmailVerifier.Size = new System.Drawing.Size(568, 75);
      this.gbEmailVerifier.TabIndex = 6;
      this.gbEmailVerifier.TabStop = false;
      this.gbEmailVerifier.Text = "Email Verifier Web Service";
      // 
      // edEmailVerifierVersion
      // 
      this.edEmailVerifierVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.edEmailVerifierVersion.Location = new System.Drawing.Point(133, 45);
      this.edEmailVerifierVersion.Name = "edEmailVerifierVersion";
      this.edEmailVerifierVersion.ReadOnly = true;
      this.edEmailVerifierVersion.Size = new System.Drawing.Size(100, 20);
      this.edEmailVerifierVersion.TabIndex = 3;
      // 
      // stEmailVerifierVersion
      // 
      this.stEmailVerifierVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.stEmailVerifierVersion.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stEmailVerifierVersion.Location = new System.Drawing.Point(6, 45);
      this.stEmailVerifierVersion.Name = "stEmailVerifierVersion";
      this.stEmailVerifierVersion.Size = new System.Drawing.Size(121, 20);
      this.stEmailVerifierVersion.TabIndex = 2;
      this.stEmailVerifierVersion.Text = "Version:";
      this.stEmailVerifierVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // edEmailVerifier
      // 
      this.edEmailVerifier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.edEmailVerifier.Location = new System.Drawing.Point(133, 19);
      this.edEmailVerifier.Name = "edEmailVerifier";
      this.edEmailVerifier.ReadOnly = true;
      this.edEmailVerifier.Size = new System.Drawing.Size(429, 20);
      this.edEmailVerifier.TabIndex = 1;
      // 
      // stEmailVerifier
      // 
      this.stEmailVerifier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.stEmailVerifier.ForeColor = System.Drawing.SystemColors.ControlText;
      this.stEmailVerifier.Location = new System.Drawing.Point(6, 19);
      this.stEmailVerifier.Name = "stEmailVerifier";
      this.stEmailVerifier.Size = new System.Drawing.Size(121, 20);
      this.stEmailVerifier.TabIndex = 0;
      this.stEmailVerifier.Text = "Service Response:";
      this.stEmailVerifier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // cmdOk
      // 
      this.cmdOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cmdOk.ForeColor = System.Drawing.SystemColors.ControlText;
      this.cmdOk.Location = new System.Drawing.Point(424, 553);
      this.cmdOk.Name = "cmdOk";
      this.cmdOk.Size = new System.Drawing.Size(75, 23);
      this.cmdOk.TabIndex = 7;
      this.cmdOk.Text = "Close";
      this.cmdOk.UseVisualStyleBackColor = true;
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// cmdHelp
			// 
			this.cmdHelp.Location = new System.Drawing.Point(505, 553);
			this.cmdHelp.Name = "cmdHelp";
			this.cmdHelp.Size = new System.Drawing.Size(75, 23);
			this.cmdHelp.TabIndex = 8;
			this.cmdHelp.Text = "Help";
			this.cmdHelp.UseVisualStyleBackColor = true;
			this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
      // 
      // WebServiceTestForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(588, 581);
			this.Controls.Add(this.cmdHelp);
      this.Controls.Add(this.cmdOk);
      this.Controls.Add(this.gbEmailVerifier);
      this.Controls.Add(this.gbPhoneVerifier);
      this.Controls.Add(this.gbGeoCoder);
      this.Controls.Add(this.gbDeliveryIndicator);
      this.Controls.Add(this.gbAddressVerifier);
      this.Controls.Add(this.gbNameParser);
      this.Controls.Add(this.gbComponent);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "WebServiceTestForm";
      this.ShowInTaskbar = false;
      this.Text = "Test Configuration Results";
      this.gbNameParser.ResumeLayout(false);
      this.gbNameParser.PerformLayout();
      this.gbComponent.ResumeLayout(false);
      this.gbComponent.PerformLayout();
      this.gbAddressVerifier.ResumeLayout(false);
      this.gbAddressVerifier.PerformLayout();
      this.gbDeliveryIndicator.ResumeLayout(false);
      this.gbDeliveryIndicator.PerformLayout();
      this.gbGeoCoder.ResumeLayout(false);
      this.gbGeoCoder.PerformLayout();
      this.gbPhoneVerifier.ResumeLayout(false);
      this.gbPhoneVerifier.PerformLayout();
      this.gbEmailVerifier.ResumeLayout(false);
      this.gbEmailVerifier.PerformLayout();
      this.ResumeLayout(false);

    }
  }
}
