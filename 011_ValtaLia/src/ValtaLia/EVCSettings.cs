using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

using QuadeVik;

namespace ValtaLia
{
	/// <summary>
	/// Settings for the contact verify step, persisted as the "EVC" element of one shared config
	/// file under the common application data folder, so every package on the machine sees the same
	/// values.
	/// </summary>
	public class EVCSettings : QuadeVik.MDSSISSettings
	{
		#region Enums
		/// <summary>
		/// The integer value of each form indexes WindowPositions, and its name is the key its
		/// position is saved under. Values must stay contiguous from zero, and renaming one orphans
		/// the saved position.
		/// </summary>
		public enum eForms : int
		{
			EVC,
			About,
			AdvancedConfiguration,
			ConfigurationTest,
			WebServiceTest,
			CommunityEdition,
			NameObjectOptions,
			AddressObjectOptions,
			AddressObjectInputColumns,
			AddressObjectAddressInfo,
			GeoCoderObjectOutputColumns,
			PhoneObjectOutputColumns,
			EmailObjectOptions,
			DSNSource,
			FilterBuilder,
			FilterName,
			Errors
		}

		/// <summary>
		/// TestLicense checks these in a fixed order: missing or invalid product first, then
		/// expiry, then the SSIS option. Only the first failure found is reported.
		/// </summary>
		public enum eLicenseTest : int
		{
			Valid = 0,
			DllsMissing,
			LicenseMissing,
			LicenseExpired,
			NotEnterprise
		}

		/// <summary>
		/// Each member must stay a single bit so products can be OR-ed together;
		/// GetLicensedProducts builds the mask one bit per licensed product.
		/// </summary>
		[Flags]
		public enum eLicenses : int
		{
			None = 0,
			Name = (1 << 0),
			Address = (1 << 1),
			AddressCanada = (1 << 2),
			RBDI = (1 << 3),
			GeoCode = (1 << 4),
			GeoCodeCanada = (1 << 5),
			GeoPoint = (1 << 6),
			Phone = (1 << 7),
			Email = (1 << 8)
		}

		/// <summary>
		/// The mode is saved by name and read back with Enum.Parse, so renaming a member makes
		/// existing files fall back to the mode already in memory.
		/// </summary>
		public enum eProcessingMode : int
		{
			Dlls = 0,
			WebServices,
			WebAppliance,
			Community
		}

		/// <summary>
		/// The Product attribute of a stored result code is parsed by member name. EvalField keeps
		/// the integer value, so reordering members changes what existing entries mean.
		/// </summary>
		public enum eResultCodeType : int
		{
			Name,
			Address,
			GeoCode,
			Phone,
			Email
		}

		#endregion Enums

		#region Data

		/// <summary>
		/// Code page of the character output columns.
		/// </summary>
		public const int CP1252 = 1252;

		public bool OptsUseCredits = false;
		public string License = "";
		public string LicenseCreditInfo = string.Empty;
		public string VariableLicense = "";
		public DateTime LicenseExpiration = new DateTime();
		/// <summary>
		/// Kept as text and written to the file as-is, not as a bool.
		/// </summary>
		public string DisableAddressSwapping = "false";

		// Modes
		public eProcessingMode ProcessingMode;
		public eLicenses LicensedProducts;
		/// <summary>
		/// Filled only by QueryCustomerInfo, and reset to None when that query fails.
		/// </summary>
		public EVCData.Options.eMailboxOption LicensedPackages;

		// Local engines
		public string DataPath = "";
		public string GeoLoggingPath = "";

		// Email options
		public mdEmail.eMailboxLookupMode MailboxLookupMode;
		public int EmailTimeToWait = 25;

		// Token service
		public string TokenServerURL = "";
		public string TokenServerJsonURL = "";
		public int Retries = 3;

		// WS
		public string WSNameUrl = "";
		public string WSAddressUrl = "";
		public string WSRBDIUrl = "";
		public string WSGeoCodeUrl = "";
		public string WSPhoneUrl = "";
		public string GlobalEmailV4Url = "";
		public bool WSProxy;
		public string WSProxyUrl = "";
		public string WSProxyUser = "";
		public string WSProxyPassword = "";
		public bool WSCompression = true;
		public int WSTransmissionThreads = 5;
		public int WSRecordsPerTransmission = 100;
		public int WSRetries = 3;
		public int WSTimeOut = 100;
		public bool WSAbortOnFailure = true;

		// WA
		public string WANameUrl = "";
		public string WAAddressUrl = "";
		public string WARBDIUrl = "";
		public string WAGeoCodeUrl = "";
		public string WAPhoneUrl = "";
		public string WAEmailUrl = "";
		public bool WAProxy;
		public string WAProxyUrl = "";
		public string WAProxyUser = "";
		public string WAProxyPassword = "";
		public bool WACompression = true;
		public int WATransmissionThreads = 5;
		public int WARecordsPerTransmission = 100;
		public int WARetries = 3;
		public int WATimeOut = 100;
		public bool WAAbortOnFailure = true;
		public bool WAUseWebServiceOnFailure = true;

		// Windows
		private Rectangle[] WindowPositions = new Rectangle[Enum.GetValues(typeof(eForms)).Length];

		// Result codes
		private static MDBinaryEvaluator.EvalField[] DefaultResultCodes =
		{
			new MDBinaryEvaluator.EvalField((int)eResultCodeType.Name, "NS01", "Name parsed"),
			new MDBinaryEvaluator.EvalField((int)eResultCodeType.Name, "NS02", "Second name found"),
			new MDBinaryEvaluator.EvalField((int)eResultCodeType.Name, "NE01", "Name not parsed"),
			new MDBinaryEvaluator.EvalField((int)eResultCodeType.Address, "AS01", "Address verified"),
			new MDBinaryEvaluator.EvalField((int)eResultCodeType.Address, "AS02", "Address verified to the street"),
			new MDBinaryEvaluator.EvalField((int)eResultCodeType.Address, "AC10", "Address line standardized"),
			new MDBinaryEvaluator.EvalField((int)eResultCodeType.Address, "AE01", "ZIP code error"),
			new MDBinaryEvaluator.EvalField((int)eResultCodeType.Address, "AE02", "Unknown street"),
			new MDBinaryEvaluator.EvalField((int)eResultCodeType.Address, "AE08", "Country not supported"),
			new MDBinaryEvaluator.EvalField((int)eResultCodeType.Address, "AE10", "Address number missing"),
			new MDBinaryEvaluator.EvalField((int)eResultCodeType.GeoCode, "GS05", "Geocoded"),
			new MDBinaryEvaluator.EvalField((int)eResultCodeType.GeoCode, "GE01", "ZIP code error"),
			new MDBinaryEvaluator.EvalField((int)eResultCodeType.GeoCode, "GE02", "Not found"),
			new MDBinaryEvaluator.EvalField((int)eResultCodeType.Phone, "PS01", "Phone number valid"),
			new MDBinaryEvaluator.EvalField((int)eResultCodeType.Phone, "PS02", "Phone number without area code"),
			new MDBinaryEvaluator.EvalField((int)eResultCodeType.Phone, "PE01", "Bad area code"),
			new MDBinaryEvaluator.EvalField((int)eResultCodeType.Phone, "PE02", "Blank phone number"),
			new MDBinaryEvaluator.EvalField((int)eResultCodeType.Phone, "PE03", "Wrong number of digits"),
			new MDBinaryEvaluator.EvalField((int)eResultCodeType.Phone, "PE04", "Bad exchange"),
			new MDBinaryEvaluator.EvalField((int)eResultCodeType.Email, "ES01", "Email address valid"),
			new MDBinaryEvaluator.EvalField((int)eResultCodeType.Email, "ES03", "Email address unverified"),
			new MDBinaryEvaluator.EvalField((int)eResultCodeType.Email, "ES10", "Email syntax corrected"),
			new MDBinaryEvaluator.EvalField((int)eResultCodeType.Email, "EE01", "Email syntax error"),
			new MDBinaryEvaluator.EvalField((int)eResultCodeType.Email, "EE04", "Blank email address")
		};

		/// <summary>
		/// Starts as a copy of the defaults. LoadResultCodes may replace it or extend it with codes
		/// from the file.
		/// </summary>
		public MDBinaryEvaluator.EvalField[] ResultCodes;

		#endregion Data

		#region Methods

		public EVCSettings()
		{
			// The data path starts from the MD_DATA_PATH environment variable; a saved path wins.
			DataPath = Environment.GetEnvironmentVariable(EVCConstants.DATAPATH_ENV) ?? "";

			// The instance gets its own array, so assigning or growing ResultCodes never touches
			// the shared default table.
			ResultCodes = new MDBinaryEvaluator.EvalField[DefaultResultCodes.Length];
			Array.Copy(DefaultResultCodes, ResultCodes, DefaultResultCodes.Length);
		}

		private static string ConfigFolder
		{
			get { return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/" + EVCConstants.CONFIG_PATH; }
		}

		private static string ConfigFile
		{
			get { return ConfigFolder + "/" + EVCConstants.CONFIG_FILE; }
		}

		public void SaveWindowPos(Form window_, eForms form_)
		{
			SaveWindowPos(window_, ref WindowPositions[(int)form_]);
		}

		public void SetWindowPos(Form window_, eForms form_)
		{
			SetWindowPos(window_, WindowPositions[(int)form_]);
		}

		public bool IsCommunityMode()
		{
			return ProcessingMode == eProcessingMode.Community;
		}

		public bool IsWebServicesMode()
		{
			return ProcessingMode == eProcessingMode.WebServices;
		}

		public bool Save()
		{
			XmlDocument xmlDoc_ = new XmlDocument();
			XmlElement section, originalSection;

			try
			{
				XmlDocument tempDoc = new XmlDocument();
				// The old file is read only to rescue its ResultCodes element. Any failure here,
				// or a file without the section, just means nothing is carried over.
				tempDoc.Load(ConfigFile);
				originalSection = (XmlElement)tempDoc.GetElementsByTagName(EVCConstants.CONFIG_SECTION)[0];
			}
			catch
			{
				originalSection = null;
			}

			try
			{
				// The section is rebuilt from the fields each time, so anything else in the old
				// section other than ResultCodes is dropped on save.
				section = xmlDoc_.CreateElement(EVCConstants.CONFIG_SECTION);
				SetXmlProperty(xmlDoc_, section, "License", License);
				SetXmlProperty(xmlDoc_, section, "ProcessingMode", ProcessingMode.ToString());
				SetXmlProperty(xmlDoc_, section, "DataPath", DataPath);
				SetXmlProperty(xmlDoc_, section, "GeoLoggingPath", GeoLoggingPath);
				SetXmlProperty(xmlDoc_, section, "DisableAddressSwapping", DisableAddressSwapping);
				SetXmlProperty(xmlDoc_, section, "MailboxLookupMode", MailboxLookupMode.ToString());
				SetXmlProperty(xmlDoc_, section, "TokenServerURL", TokenServerURL);
				SetXmlProperty(xmlDoc_, section, "TokenServerJsonURL", TokenServerJsonURL);
				SaveServiceSettings(xmlDoc_, section, "WebServices", false);
				SaveServiceSettings(xmlDoc_, section, "WebAppliance", true);
				SaveWindowPositions(WindowPositions, Enum.GetNames(typeof(eForms)), xmlDoc_, section);
				SaveRecentlyUsedCfgFiles(xmlDoc_, section);
				SaveRecentlyUsedDSNSources(xmlDoc_, section);
				SaveFilters(xmlDoc_, section);
				xmlDoc_.AppendChild(section);
				// Result codes are carried over from the previous file as they were.
				if (originalSection != null && originalSection.GetElementsByTagName("ResultCodes").Count > 0)
					section.AppendChild(xmlDoc_.ImportNode(originalSection.GetElementsByTagName("ResultCodes")[0], true));

				if (!Directory.Exists(ConfigFolder))
					Directory.CreateDirectory(ConfigFolder);
				// Any failure here or above returns false instead of throwing.
				xmlDoc_.Save(ConfigFile);
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// A missing file leaves everything at its default (community mode, as there is no licence).
		/// </summary>
		public bool Load(IDTSVariableDispenser100 variableDisp_)
		{
			XmlDocument xmlDoc_ = new XmlDocument();
			XmlElement section = null;

			try
			{
				// A missing or unreadable file is swallowed, leaving section null.
				xmlDoc_.Load(ConfigFile);
				section = (XmlElement)xmlDoc_.GetElementsByTagName(EVCConstants.CONFIG_SECTION)[0];
			}
			catch
			{
			}

			try
			{
				// Order matters: License and the package variable must both be loaded before
				// LoadProcessingMode picks between them. The mode is resolved even when there is
				// no file, before the early return.
				License = section == null ? License : GetXmlProperty(section, "License", License);
				LoadVariables(variableDisp_);
				LoadProcessingMode(section);
				if (section == null)
					return false;

				DataPath = GetXmlProperty(section, "DataPath", DataPath);
				GeoLoggingPath = GetXmlProperty(section, "GeoLoggingPath", GeoLoggingPath);
				DisableAddressSwapping = GetXmlProperty(section, "DisableAddressSwapping", DisableAddressSwapping);
				// Stored by name via ToString in Save; the current value is the fallback.
				MailboxLookupMode = (mdEmail.eMailboxLookupMode)GetXmlProperty(section, "MailboxLookupMode", typeof(mdEmail.eMailboxLookupMode), (int)MailboxLookupMode);
				TokenServerURL = GetXmlProperty(section, "TokenServerURL", TokenServerURL);
				TokenServerJsonURL = GetXmlProperty(section, "TokenServerJsonURL", TokenServerJsonURL);
				LoadServiceSettings(section, "WebServices", false);
				LoadServiceSettings(section, "WebAppliance", true);
				LoadWindowPositions(ref WindowPositions, Enum.GetNames(typeof(eForms)), section);
				LoadRecentlyUsedCfgFiles(section);
				LoadRecentlyUsedDSNSources(section);
				LoadFilters(section);
				LoadResultCodes(section);
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// The licence decides the products; with no licence at all the component runs in
		/// community mode, which gives the free name, address parse, phone and email checks.
		/// </summary>
		private void LoadProcessingMode(XmlElement section_)
		{
			// A non-empty package variable wins over the stored licence.
			string license = VariableLicense != "" ? VariableLicense : License;

			try
			{
				// A name Enum.Parse rejects leaves ProcessingMode as it was. A null section (no
				// file, or design-time reload) never re-reads the saved mode.
				if (section_ != null)
					ProcessingMode = (eProcessingMode)Enum.Parse(typeof(eProcessingMode), GetXmlProperty(section_, "ProcessingMode", ProcessingMode.ToString()));
			}
			catch
			{
			}

			// An empty licence forces Community whatever mode was saved.
			LicensedProducts = license == "" ? eLicenses.None : GetLicensedProducts(license, ref LicenseExpiration);
			if (license == "")
				ProcessingMode = eProcessingMode.Community;
			// Community always gets exactly these four products, even with a licence. For example,
			// a licence for Name and GeoCode with the mode saved as Community yields Name,
			// Address, Phone and Email.
			if (ProcessingMode == eProcessingMode.Community)
				LicensedProducts = eLicenses.Name | eLicenses.Address | eLicenses.Phone | eLicenses.Email;
		}

		private void LoadServiceSettings(XmlElement section_, string name_, bool appliance_)
		{
			// A missing element leaves every field of that block as it was.
			XmlElement s = (XmlElement)section_.GetElementsByTagName(name_)[0];
			if (s == null)
				return;

			if (appliance_)
			{
				WANameUrl = GetXmlProperty(s, "NameURL", WANameUrl);
				WAAddressUrl = GetXmlProperty(s, "AddressURL", WAAddressUrl);
				WARBDIUrl = GetXmlProperty(s, "RBDIURL", WARBDIUrl);
				WAGeoCodeUrl = GetXmlProperty(s, "GeoCodeURL", WAGeoCodeUrl);
				WAPhoneUrl = GetXmlProperty(s, "PhoneURL", WAPhoneUrl);
				WAEmailUrl = GetXmlProperty(s, "EmailURL", WAEmailUrl);
				WAProxy = GetXmlProperty(s, "Proxy", WAProxy);
				WAProxyUrl = GetXmlProperty(s, "ProxyURL", WAProxyUrl);
				// The user and password fall back to "" rather than the current value, so an
				// absent entry replaces what was in memory.
				WAProxyUser = IxsaVan.DecryptString(GetXmlProperty(s, "ProxyUser", ""));
				WAProxyPassword = IxsaVan.DecryptString(GetXmlProperty(s, "ProxyPassword", ""));
				WACompression = GetXmlProperty(s, "Compression", WACompression);
				WATransmissionThreads = GetXmlProperty(s, "TransmissionThreads", WATransmissionThreads);
				WARecordsPerTransmission = GetXmlProperty(s, "RecordsPerTransmission", WARecordsPerTransmission);
				WARetries = GetXmlProperty(s, "Retries", WARetries);
				WATimeOut = GetXmlProperty(s, "TimeOut", WATimeOut);
				WAAbortOnFailure = GetXmlProperty(s, "AbortOnFailure", WAAbortOnFailure);
				WAUseWebServiceOnFailure = GetXmlProperty(s, "UseWebServiceOnFailure", WAUseWebServiceOnFailure);
			}
			else
			{
				WSNameUrl = GetXmlProperty(s, "NameURL", WSNameUrl);
				WSAddressUrl = GetXmlProperty(s, "AddressURL", WSAddressUrl);
				WSRBDIUrl = GetXmlProperty(s, "RBDIURL", WSRBDIUrl);
				WSGeoCodeUrl = GetXmlProperty(s, "GeoCodeURL", WSGeoCodeUrl);
				WSPhoneUrl = GetXmlProperty(s, "PhoneURL", WSPhoneUrl);
				// The WebServices block's EmailURL maps to GlobalEmailV4Url.
				GlobalEmailV4Url = GetXmlProperty(s, "EmailURL", GlobalEmailV4Url);
				WSProxy = GetXmlProperty(s, "Proxy", WSProxy);
				WSProxyUrl = GetXmlProperty(s, "ProxyURL", WSProxyUrl);
				WSProxyUser = IxsaVan.DecryptString(GetXmlProperty(s, "ProxyUser", ""));
				WSProxyPassword = IxsaVan.DecryptString(GetXmlProperty(s, "ProxyPassword", ""));
				WSCompression = GetXmlProperty(s, "Compression", WSCompression);
				WSTransmissionThreads = GetXmlProperty(s, "TransmissionThreads", WSTransmissionThreads);
				WSRecordsPerTransmission = GetXmlProperty(s, "RecordsPerTransmission", WSRecordsPerTransmission);
				WSRetries = GetXmlProperty(s, "Retries", WSRetries);
				WSTimeOut = GetXmlProperty(s, "TimeOut", WSTimeOut);
				WSAbortOnFailure = GetXmlProperty(s, "AbortOnFailure", WSAbortOnFailure);
			}
		}

		private void SaveServiceSettings(XmlDocument xmlDoc_, XmlElement section_, string name_, bool appliance_)
		{
			// Element names here must match those read in LoadServiceSettings.
			// UseWebServiceOnFailure exists only in the WebAppliance block.
			XmlElement s = xmlDoc_.CreateElement(name_);
			SetXmlProperty(xmlDoc_, s, "NameURL", appliance_ ? WANameUrl : WSNameUrl);
			SetXmlProperty(xmlDoc_, s, "AddressURL", appliance_ ? WAAddressUrl : WSAddressUrl);
			SetXmlProperty(xmlDoc_, s, "RBDIURL", appliance_ ? WARBDIUrl : WSRBDIUrl);
			SetXmlProperty(xmlDoc_, s, "GeoCodeURL", appliance_ ? WAGeoCodeUrl : WSGeoCodeUrl);
			SetXmlProperty(xmlDoc_, s, "PhoneURL", appliance_ ? WAPhoneUrl : WSPhoneUrl);
			SetXmlProperty(xmlDoc_, s, "EmailURL", appliance_ ? WAEmailUrl : GlobalEmailV4Url);
			SetXmlProperty(xmlDoc_, s, "Proxy", (appliance_ ? WAProxy : WSProxy).ToString());
			SetXmlProperty(xmlDoc_, s, "ProxyURL", appliance_ ? WAProxyUrl : WSProxyUrl);
			// Proxy credentials go to the file only through IxsaVan.EncryptString and come back
			// through DecryptString.
			SetXmlProperty(xmlDoc_, s, "ProxyUser", IxsaVan.EncryptString(appliance_ ? WAProxyUser : WSProxyUser));
			SetXmlProperty(xmlDoc_, s, "ProxyPassword", IxsaVan.EncryptString(appliance_ ? WAProxyPassword : WSProxyPassword));
			SetXmlProperty(xmlDoc_, s, "Compression", (appliance_ ? WACompression : WSCompression).ToString());
			SetXmlProperty(xmlDoc_, s, "TransmissionThreads", (appliance_ ? WATransmissionThreads : WSTransmissionThreads).ToString());
			SetXmlProperty(xmlDoc_, s, "RecordsPerTransmission", (appliance_ ? WARecordsPerTransmission : WSRecordsPerTransmission).ToString());
			SetXmlProperty(xmlDoc_, s, "Retries", (appliance_ ? WARetries : WSRetries).ToString());
			SetXmlProperty(xmlDoc_, s, "TimeOut", (appliance_ ? WATimeOut : WSTimeOut).ToString());
			SetXmlProperty(xmlDoc_, s, "AbortOnFailure", (appliance_ ? WAAbortOnFailure : WSAbortOnFailure).ToString());
			if (appliance_)
				SetXmlProperty(xmlDoc_, s, "UseWebServiceOnFailure", WAUseWebServiceOnFailure.ToString());
			section_.AppendChild(s);
		}

		private bool LoadResultCodes(XmlElement section_)
		{
			try
			{
				XmlElement subSection = (XmlElement)section_.GetElementsByTagName("ResultCodes")[0];
				if (subSection == null)
					return true;
				XmlNodeList nodeList = subSection.GetElementsByTagName("ResultCode");
				// With Mode="Overwrite" the file's codes replace the list; otherwise they are
				// appended to the current list. For example, 24 codes plus 3 in the file gives 27,
				// or 3 with Overwrite. A second Load on the same instance appends the file's codes
				// again, and duplicates are not checked.
				int j = subSection.GetAttribute("Mode") == "Overwrite" ? 0 : ResultCodes.Length;
				MDBinaryEvaluator.EvalField[] newList = new MDBinaryEvaluator.EvalField[j + nodeList.Count];
				Array.Copy(ResultCodes, newList, j);

				foreach (XmlElement node in nodeList)
				{
					// An unknown Product name throws, which returns false. ResultCodes is then
					// unchanged because it is assigned only after the loop.
					eResultCodeType product = (eResultCodeType)Enum.Parse(typeof(eResultCodeType), node.GetAttribute("Product"));
					newList[j++] = new MDBinaryEvaluator.EvalField((int)product, node.GetAttribute("Code"), node.GetAttribute("Description"));
				}

				ResultCodes = newList;
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Package variables read at run time: a licence in a "License" variable overrides the
		/// stored one.
		/// </summary>
		private void LoadVariables(IDTSVariableDispenser100 variableDisp_)
		{
			// Without a dispenser VariableLicense keeps its earlier value.
			if (variableDisp_ == null)
				return;

			try
			{
				IDTSVariables100 variables = null;
				if (variableDisp_.Contains("License"))
				{
					variableDisp_.LockForRead("License");
					variableDisp_.GetVariables(out variables);
					VariableLicense = variables["License"].Value.ToString();
					variables.Unlock();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Design-time form of the same: the editor gets the package's variables collection.
		/// </summary>
		public void LoadVariables(Variables variables_)
		{
			if (variables_ != null && variables_.Contains("License"))
			{
				VariableLicense = variables_["License"].Value.ToString();
				// Passes null so the saved mode is not re-read; only the licence-driven parts are
				// recomputed.
				LoadProcessingMode(null);
			}
		}

		public bool GetCustomerId(string license_, out int customerId_)
		{
			bool success = false;
			customerId_ = 0;
			if (string.IsNullOrEmpty(license_))
				return false;

			try
			{
				mdLicense license = new mdLicense();
				license.SetLicense(license_, "NOVALUE", "NOVALUE");
				license.TestLicense("P*");
				// The serial number must parse as an int. Otherwise this returns false with
				// customerId_ left at 0.
				success = Int32.TryParse(license.GetSerialNumber(), out customerId_);
				license.Dispose();
			}
			catch
			{
			}

			return success;
		}

		public int GetCustomerId()
		{
			int customerId;

			// Returns 0 when there is no licence or the serial number is not numeric.
			GetCustomerId(VariableLicense != "" ? VariableLicense : License, out customerId);

			return customerId;
		}

		/// <summary>
		/// Local (Dlls) licence test: the licence must be valid, current and activated for SSIS
		/// components (option O2 or O*).
		/// </summary>
		public eLicenseTest TestLicense(string license_)
		{
			eLicenseTest result;

			try
			{
				mdLicense license = new mdLicense();
				license.SetLicense(license_, "NOVALUE", "NOVALUE");
				mdLicense.eTestResults testResults = license.TestLicense("P*");

				if ((testResults & (mdLicense.eTestResults.InvalidLicense | mdLicense.eTestResults.InvalidProduct)) != 0)
					result = eLicenseTest.LicenseMissing;
				else if ((testResults & mdLicense.eTestResults.LicenseExpired) != 0)
					result = eLicenseTest.LicenseExpired;
				else if (!license.GetProductOptions().Contains("O2") && !license.GetProductOptions().Contains("O*"))
					result = eLicenseTest.NotEnterprise;
				else
					result = eLicenseTest.Valid;

				license.Dispose();
			}
			catch
			{
				// Any exception, including one from creating mdLicense, is reported as
				// DllsMissing.
				return eLicenseTest.DllsMissing;
			}

			return result;
		}

		/// <summary>
		/// Web-service licence test: a credit licence (option O7) must still have credit, any other
		/// licence must pass the local test.
		/// </summary>
		public eLicenseTest TestLicenseForCredit(string license_)
		{
			// OptsUseCredits is reset so a failed test never leaves the previous licence's
			// setting.
			OptsUseCredits = false;

			try
			{
				mdLicense license = new mdLicense();
				license.SetLicense(license_, "NOVALUE", "NOVALUE");
				mdLicense.eTestResults testResults = license.TestLicense("P*");
				OptsUseCredits = license.GetProductOptions().Contains("O7");
				license.Dispose();

				// An expired credit licence falls through to TestLicense, which reports it as
				// LicenseExpired.
				if (OptsUseCredits && (testResults & mdLicense.eTestResults.LicenseExpired) == 0)
				{
					CheckCreditInfo credit = new CheckCreditInfo();
					LicenseCreditInfo = credit.CreditAvailable(license_);
					long credits;
					// LicenseCreditInfo keeps the raw reply. Only a positive integer counts: "250"
					// is Valid, while "0" or non-numeric text is LicenseExpired.
					return long.TryParse(LicenseCreditInfo, out credits) && credits > 0 ? eLicenseTest.Valid : eLicenseTest.LicenseExpired;
				}
			}
			catch
			{
				return eLicenseTest.DllsMissing;
			}

			return TestLicense(license_);
		}

		public eLicenses GetLicensedProducts(string license_, ref DateTime expiration_)
		{
			eLicenses licenses = eLicenses.None;

			try
			{
				mdLicense tempLicense = new mdLicense();
				tempLicense.SetLicense(license_, "NOVALUE", "NOVALUE");

				// Products are tested only when the general test returns exactly NoError.
				if (tempLicense.TestLicense("P*") == mdLicense.eTestResults.NoError)
				{
					// products and flags are parallel arrays; they must keep the same length and
					// order.
					string[] products = { mdLicense.prodNameObject, mdLicense.prodAddressObject, mdLicense.prodCanadianAddon, mdLicense.prodRBDIAddon, mdLicense.prodGeoCoder, mdLicense.prodCanadianGeoCoder, mdLicense.prodGeoPoint, mdLicense.prodPhoneObject, mdLicense.prodEmailObject };
					eLicenses[] flags = { eLicenses.Name, eLicenses.Address, eLicenses.AddressCanada, eLicenses.RBDI, eLicenses.GeoCode, eLicenses.GeoCodeCanada, eLicenses.GeoPoint, eLicenses.Phone, eLicenses.Email };
					for (int i = 0; i < products.Length; i++)
						if (tempLicense.TestLicense(products[i]) == mdLicense.eTestResults.NoError)
							licenses |= flags[i];
				}

				// The expiry is read even when the licence test failed. A parse failure leaves
				// expiration_ unchanged but keeps the products already found.
				if (tempLicense.GetLicenseExpirationDate() != "")
					expiration_ = DateTime.Parse(tempLicense.GetLicenseExpirationDate());

				tempLicense.Dispose();
			}
			catch
			{
			}

			return licenses;
		}

		/// <summary>
		/// Asks the token service which e-mail packages the licence holds; returns the error text,
		/// or "" when the query succeeded.
		/// </summary>
		public string QueryCustomerInfo()
		{
			string errorMsg = "";
			EVCData.Options.eMailboxOption packages;

			// Dlls and Community modes skip the query and leave LicensedPackages unchanged.
			if (IsCommunityMode() || ProcessingMode == eProcessingMode.Dlls)
				return errorMsg;

			EVCTokenServer.eTokenServerResult result = EVCTokenServer.QueryCustomerInfo(this, out packages, ref errorMsg);
			LicensedPackages = result == EVCTokenServer.eTokenServerResult.NoError ? packages : EVCData.Options.eMailboxOption.None;
			if (result != EVCTokenServer.eTokenServerResult.NoError && errorMsg == "")
				errorMsg = result.ToString();

			return errorMsg;
		}

		#endregion Methods
	}
}
