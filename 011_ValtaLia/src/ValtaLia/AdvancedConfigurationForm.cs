using System;
using System.Drawing;
using System.Windows.Forms;
using QuadeVik;

namespace ValtaLia
{
	/// <summary>
	/// Licence, data path, processing mode, service URLs and proxy of the component, with the local
	/// engine test (ConfigurationTestForm) and the web-service test (WebServiceTestForm).
	/// </summary>
	public class AdvancedConfigurationForm : MDSSISForm
	{
		private EVCSettings Settings;
		private MDSSISDataStore.ErrorInfo Error;

		private TextBox edLicense, edCustomerId, edDataPath, edGeoLoggingPath;
		private ComboBox cbProcessingMode;
		private TextBox[] edWSUrls, edWAUrls;
		private CheckBox cbProxy, cbWAUseWebServiceOnFailure;
		private TextBox edProxyUrl, edProxyUser, edProxyPassword;
		private Button cmdLocalTest, cmdWebServiceTest, cmdOk, cmdCancel;

		/// <summary>
		/// This order is the index shared by WSUrls, WAUrls, the fixed indices in GetControlData,
		/// the cast to eServices in TestWebServices and the result mapping after it. Adding or
		/// reordering a service means changing all of them.
		/// </summary>
		private static readonly string[] ServiceNames = { "Name", "Address", "RBDI", "GeoCode", "Phone", "Email" };

		public AdvancedConfigurationForm(ref EVCSettings settings_)
		{
			Settings = settings_;
			InitializeComponent();
			InitializeControls();
		}

		private TextBox AddRow(string label_, string name_, ref int y_, int width_ = 330)
		{
			Controls.Add(new Label { Text = label_, Location = new Point(12, y_ + 3), Size = new Size(150, 20) });
			TextBox box = new TextBox { Name = name_, Location = new Point(165, y_), Size = new Size(width_, 20) };
			Controls.Add(box);
			y_ += 26;
			return box;
		}

		private void InitializeComponent()
		{
			int y = 12;
			SuspendLayout();
			Text = "Advanced Configuration";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;

			edLicense = AddRow("License:", "edLicense", ref y);
			edCustomerId = AddRow("Customer ID:", "edCustomerId", ref y, 120);
			edCustomerId.ReadOnly = true;
			edDataPath = AddRow("Data path:", "edDataPath", ref y);
			edGeoLoggingPath = AddRow("GeoCoder log file:", "edGeoLoggingPath", ref y);

			Controls.Add(new Label { Text = "Processing mode:", Location = new Point(12, y + 3), Size = new Size(150, 20) });
			cbProcessingMode = new ComboBox { Name = "cbProcessingMode", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(165, y), Size = new Size(200, 21) };
			cbProcessingMode.Items.AddRange(Enum.GetNames(typeof(EVCSettings.eProcessingMode)));
			Controls.Add(cbProcessingMode);
			y += 30;

			edWSUrls = new TextBox[ServiceNames.Length];
			edWAUrls = new TextBox[ServiceNames.Length];
			for (int i = 0; i < ServiceNames.Length; i++)
				edWSUrls[i] = AddRow(string.Format("Web service {0} URL:", ServiceNames[i]), "edWS" + ServiceNames[i] + "Url", ref y);
			for (int i = 0; i < ServiceNames.Length; i++)
				edWAUrls[i] = AddRow(string.Format("Appliance {0} URL:", ServiceNames[i]), "edWA" + ServiceNames[i] + "Url", ref y);
			cbWAUseWebServiceOnFailure = new CheckBox { Name = "cbWAUseWebServiceOnFailure", Text = "Use the web services when the appliance fails", Location = new Point(165, y), Size = new Size(330, 20) };
			Controls.Add(cbWAUseWebServiceOnFailure);
			y += 26;

			cbProxy = new CheckBox { Name = "cbProxy", Text = "Use a proxy server", Location = new Point(165, y), Size = new Size(330, 20) };
			Controls.Add(cbProxy);
			y += 26;
			edProxyUrl = AddRow("Proxy URL:", "edProxyUrl", ref y);
			edProxyUser = AddRow("Proxy user:", "edProxyUser", ref y, 160);
			edProxyPassword = AddRow("Proxy password:", "edProxyPassword", ref y, 160);
			edProxyPassword.UseSystemPasswordChar = true;

			y += 8;
			cmdLocalTest = new Button { Name = "cmdLocalTest", Text = "Test Configuration", Location = new Point(12, y), Size = new Size(120, 23) };
			cmdWebServiceTest = new Button { Name = "cmdWebServiceTest", Text = "Test Web Services", Location = new Point(138, y), Size = new Size(120, 23) };
			cmdOk = new Button { Name = "cmdOk", Text = "OK", Location = new Point(339, y), Size = new Size(75, 23) };
			cmdCancel = new Button { Name = "cmdCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(420, y), Size = new Size(75, 23) };
			cmdLocalTest.Click += new EventHandler(cmdLocalTest_Click);
			cmdWebServiceTest.Click += new EventHandler(cmdWebServiceTest_Click);
			cmdOk.Click += new EventHandler(cmdOk_Click);
			Controls.AddRange(new Control[] { cmdLocalTest, cmdWebServiceTest, cmdOk, cmdCancel });
			AcceptButton = cmdOk;
			CancelButton = cmdCancel;
			ClientSize = new Size(507, y + 35);
			Activated += new EventHandler(AdvancedConfigurationForm_Activated);
			ResumeLayout(false);
		}

		private string[] WSUrls()
		{
			// The e-mail service's web URL comes from GlobalEmailV4Url.
			return new string[] { Settings.WSNameUrl, Settings.WSAddressUrl, Settings.WSRBDIUrl, Settings.WSGeoCodeUrl, Settings.WSPhoneUrl, Settings.GlobalEmailV4Url };
		}

		private string[] WAUrls()
		{
			return new string[] { Settings.WANameUrl, Settings.WAAddressUrl, Settings.WARBDIUrl, Settings.WAGeoCodeUrl, Settings.WAPhoneUrl, Settings.WAEmailUrl };
		}

		private void InitializeControls()
		{
			edLicense.Text = Settings.License;
			// Filled once, from the stored licence. Editing the licence box does not refresh it.
			edCustomerId.Text = Settings.GetCustomerId().ToString();
			edDataPath.Text = Settings.DataPath;
			edGeoLoggingPath.Text = Settings.GeoLoggingPath;
			// This relies on the combo items being the eProcessingMode names in value order.
			cbProcessingMode.SelectedIndex = (int)Settings.ProcessingMode;
			for (int i = 0; i < ServiceNames.Length; i++)
			{
				edWSUrls[i].Text = WSUrls()[i];
				edWAUrls[i].Text = WAUrls()[i];
			}
			cbWAUseWebServiceOnFailure.Checked = Settings.WAUseWebServiceOnFailure;
			cbProxy.Checked = Settings.WSProxy;
			edProxyUrl.Text = Settings.WSProxyUrl;
			edProxyUser.Text = Settings.WSProxyUser;
			edProxyPassword.Text = Settings.WSProxyPassword;
		}

		/// <summary>
		/// Copies the controls into the settings; with no licence the component is in community
		/// mode whatever mode was picked.
		/// </summary>
		private void GetControlData()
		{
			// The licence is written first because the licence check below reads Settings.License.
			Settings.License = edLicense.Text.Trim();
			Settings.DataPath = edDataPath.Text.Trim();
			Settings.GeoLoggingPath = edGeoLoggingPath.Text.Trim();
			// With no selection the index is -1, which becomes mode 0.
			Settings.ProcessingMode = (EVCSettings.eProcessingMode)Math.Max(0, cbProcessingMode.SelectedIndex);
			Settings.WSNameUrl = edWSUrls[0].Text.Trim();
			Settings.WSAddressUrl = edWSUrls[1].Text.Trim();
			Settings.WSRBDIUrl = edWSUrls[2].Text.Trim();
			Settings.WSGeoCodeUrl = edWSUrls[3].Text.Trim();
			Settings.WSPhoneUrl = edWSUrls[4].Text.Trim();
			Settings.GlobalEmailV4Url = edWSUrls[5].Text.Trim();
			Settings.WANameUrl = edWAUrls[0].Text.Trim();
			Settings.WAAddressUrl = edWAUrls[1].Text.Trim();
			Settings.WARBDIUrl = edWAUrls[2].Text.Trim();
			Settings.WAGeoCodeUrl = edWAUrls[3].Text.Trim();
			Settings.WAPhoneUrl = edWAUrls[4].Text.Trim();
			Settings.WAEmailUrl = edWAUrls[5].Text.Trim();
			Settings.WAUseWebServiceOnFailure = cbWAUseWebServiceOnFailure.Checked;
			// A single set of proxy fields drives both the web services and the appliance.
			Settings.WSProxy = Settings.WAProxy = cbProxy.Checked;
			Settings.WSProxyUrl = Settings.WAProxyUrl = edProxyUrl.Text.Trim();
			// User and password are not trimmed, so leading or trailing spaces in credentials are
			// kept.
			Settings.WSProxyUser = Settings.WAProxyUser = edProxyUser.Text;
			Settings.WSProxyPassword = Settings.WAProxyPassword = edProxyPassword.Text;

			// A non-empty VariableLicense takes precedence over License. LicenseExpiration is
			// updated through the ref.
			Settings.LicensedProducts = Settings.GetLicensedProducts(Settings.VariableLicense != "" ? Settings.VariableLicense : Settings.License, ref Settings.LicenseExpiration);
			if (Settings.License == "" && Settings.VariableLicense == "")
				Settings.ProcessingMode = EVCSettings.eProcessingMode.Community;
			// This runs after the fallback above, so an empty licence also gets the community
			// product set, replacing whatever the licence check returned.
			if (Settings.IsCommunityMode())
				Settings.LicensedProducts = EVCSettings.eLicenses.Name | EVCSettings.eLicenses.Address | EVCSettings.eLicenses.Phone | EVCSettings.eLicenses.Email;
		}

		private void cmdOk_Click(object sender_, EventArgs e_)
		{
			// Settings are taken from the controls before saving, and DialogResult is set only
			// after Save returns.
			GetControlData();
			Settings.Save();
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Starts each local engine with the data path and shows what it reports.
		/// </summary>
		public ConfigurationTestForm.ConfigurationTest TestLocalEngines()
		{
			ConfigurationTestForm.ConfigurationTest test = new ConfigurationTestForm.ConfigurationTest();
			// The path in the box is used, not the stored one, so a path can be tested before OK
			// is pressed.
			string path = edDataPath.Text.Trim();

			// Licence data comes from the stored settings, not from the licence being edited in
			// the form.
			test.LicensedProducts = Settings.LicensedProducts;
			test.LicenseExpiration = Settings.LicenseExpiration;

			mdName name = new mdName();
			name.SetPathToNameFiles(path);
			test.NOInitialization = name.InitializeDataFiles() == mdName.eErrorCodes.NoError ? "Success" : name.GetInitializeErrorString();
			test.NODatabaseDate = name.GetDatabaseDate();
			test.NOBuildNo = name.GetBuildNumber();
			// Each engine is disposed before the next one is created, so only one engine object is
			// alive at a time.
			name.Dispose();

			mdAddr addr = new mdAddr();
			addr.SetPathToUSFiles(path);
			test.AOInitialization = addr.InitializeDataFiles() == mdAddr.ProgramStatus.ErrorNone ? "Success" : addr.GetInitializeErrorString();
			test.AODatabaseDate = addr.GetDatabaseDate();
			test.AODatabaseExpiration = addr.GetExpirationDate();
			test.AOBuildNo = addr.GetBuildNumber();
			addr.Dispose();

			mdParse parse = new mdParse();
			// The parse and phone engines take the path in Initialize rather than through a
			// separate setter.
			test.ParseObjInit = parse.Initialize(path) == mdParse.ProgramStatus.ErrorNone ? "Success" : parse.GetInitializeErrorString();
			test.ParseOBuildNo = parse.GetBuildNumber();
			parse.Dispose();

			mdGeo geo = new mdGeo();
			geo.SetPathToGeoCodeDataFiles(path);
			test.GOInitialization = geo.InitializeDataFiles() == mdGeo.ProgramStatus.ErrorNone ? "Success" : geo.GetInitializeErrorString();
			test.GODatabaseDate = geo.GetDatabaseDate();
			test.GODatabaseExpiration = geo.GetExpirationDate();
			test.GOBuildNo = geo.GetBuildNumber();
			test.GOLastUsageMessage = geo.GetLastUsageLogMessage();
			geo.Dispose();

			mdPhone phone = new mdPhone();
			test.POInitialization = phone.Initialize(path) == mdPhone.ProgramStatus.ErrorNone ? "Success" : phone.GetInitializeErrorString();
			test.PODatabaseDate = phone.GetDatabaseDate();
			test.POBuildNo = phone.GetBuildNumber();
			phone.Dispose();

			mdEmail email = new mdEmail();
			email.SetPathToEmailFiles(path);
			test.EOInitialization = email.InitializeDataFiles() == mdEmail.InitializeResult.eIROK ? "Success" : email.GetInitializeErrorString();
			test.EODatabaseDate = email.GetDatabaseDate();
			test.EODatabaseExpiration = email.GetExpirationDate();
			test.EOBuildNo = email.GetBuildNumber();
			email.Dispose();

			return test;
		}

		private void cmdLocalTest_Click(object sender_, EventArgs e_)
		{
			ConfigurationTestForm form = new ConfigurationTestForm(TestLocalEngines(), Settings);
			Settings.SetWindowPos(form, EVCSettings.eForms.ConfigurationTest);
			form.ShowDialog(this);
			Settings.SaveWindowPos(form, EVCSettings.eForms.ConfigurationTest);
		}

		/// <summary>
		/// Sends the test record to each service at the URLs in the form (the appliance's when that
		/// mode is picked) and collects each answer and service version.
		/// </summary>
		public WebServiceTestForm.ConfigurationTest TestWebServices()
		{
			// The combo's current selection decides the mode, not the stored ProcessingMode.
			bool appliance = cbProcessingMode.SelectedIndex == (int)EVCSettings.eProcessingMode.WebAppliance;
			TextBox[] urls = appliance ? edWAUrls : edWSUrls;
			int customerId;
			// The customer ID is derived from the licence text in the form, so an unsaved licence
			// is tested.
			Settings.GetCustomerId(edLicense.Text.Trim(), out customerId);

			string[] answers = new string[ServiceNames.Length];
			string[] versions = new string[ServiceNames.Length];
			for (int i = 0; i < ServiceNames.Length; i++)
			{
				// Each service is tested on an object of its own, at its own URL, so that a URL which
				// is empty or no URL fails its own service only, as a service that does not answer.
				string url = urls[i].Text.Trim(), result;
				try
				{
					// The same URL fills every service slot, so whichever service i is checked
					// uses this row's URL. Timeouts and compression come from the stored settings.
					EVCData.WebServiceObject service = new EVCData.WebServiceObject(customerId, edLicense.Text.Trim(), Settings.MailboxLookupMode.ToString(),
						url, url, url, url, url, url,
						cbProxy.Checked, edProxyUrl.Text.Trim(), edProxyUser.Text, edProxyPassword.Text, Settings.WSCompression, 1, Settings.WSTimeOut, Settings.EmailTimeToWait);
					EVCData.WebServiceObject.eCustomerStatus status = appliance ? service.CheckAppliance((EVCData.WebServiceObject.eServices)i, out result)
						: service.CheckService((EVCData.WebServiceObject.eServices)i, out result);
					answers[i] = status == EVCData.WebServiceObject.eCustomerStatus.Valid ? "Success" : string.Format("{0}: {1}", status, result);
					versions[i] = service.GetVersion();
				}
				catch (UriFormatException e)
				{
					answers[i] = string.Format("{0}: {1}", EVCData.WebServiceObject.eCustomerStatus.Connectivity, e.Message);
				}
			}

			WebServiceTestForm.ConfigurationTest test = new WebServiceTestForm.ConfigurationTest();
			// The indices follow ServiceNames: 0 Name, 1 Address, 2 RBDI, 3 GeoCode, 4 Phone, 5
			// Email.
			test.NameParser = answers[0]; test.NameParserVersion = versions[0];
			test.AddressVerifier = answers[1]; test.AddressVerifierVersion = versions[1];
			test.DeliveryIndicator = answers[2]; test.DeliveryIndicatorVersion = versions[2];
			test.GeoCoder = answers[3]; test.GeoCoderVersion = versions[3];
			test.PhoneVerifier = answers[4]; test.PhoneVerifierVersion = versions[4];
			test.EmailVerifier = answers[5]; test.EmailVerifierVersion = versions[5];
			return test;
		}

		private void cmdWebServiceTest_Click(object sender_, EventArgs e_)
		{
			// The calls run on the UI thread, so the wait cursor is shown until every service has
			// answered or failed.
			Cursor = Cursors.WaitCursor;
			WebServiceTestForm.ConfigurationTest test = TestWebServices();
			Cursor = Cursors.Default;
			WebServiceTestForm form = new WebServiceTestForm(test, Settings);
			Settings.SetWindowPos(form, EVCSettings.eForms.WebServiceTest);
			form.ShowDialog(this);
			Settings.SaveWindowPos(form, EVCSettings.eForms.WebServiceTest);
		}

		/// <summary>
		/// The error is shown, and its control focused, when the form is first activated.
		/// </summary>
		public void SetError(MDSSISDataStore.ErrorInfo error_)
		{
			// The error is only stored here. Nothing is shown until the next Activated event.
			Error = error_;
		}

		private void AdvancedConfigurationForm_Activated(object sender_, EventArgs e_)
		{
			if (Error == null)
				return;
			MDSSISDataStore.ErrorInfo error = Error;
			// Cleared before the message box opens, because closing it reactivates the form and
			// raises Activated again. Clearing first shows the error once.
			Error = null;
			// Searches nested controls for the Name held in error.Control. If no control matches,
			// only the message is shown.
			Control[] found = Controls.Find(error.Control, true);
			if (found.Length > 0)
				found[0].Focus();
			MDMessageBox.Show(error.LongMessage, error.ShortMessage, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}
}
