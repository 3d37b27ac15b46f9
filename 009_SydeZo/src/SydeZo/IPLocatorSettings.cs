/*
 * Holds the settings of the IP locator component (license, processing mode, web service and web
 * appliance connection options, dialog window positions and result codes) and stores them in an
 * IPLocator element of an XML config file under the common application data folder. Load reads
 * that file in a fixed order: the license first, because the processing mode is derived from it,
 * then the connection options, then the SSIS variables that override them, then the inherited
 * lists and the result codes. Save rebuilds the file from the fields but carries the ResultCodes
 * element over from the file already on disk. Each license check creates its own mdLicense object.
 */
using System;
using System.Runtime.CompilerServices;
using System.CodeDom;
using System.Windows.Forms;
using System.Web;
using System.Web.Services;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Design;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Text;
using System.Xml;
using System.IO;

using QuadeVik;

namespace SydeZo
{
	public class IPLocatorSettings : QuadeVik.MDSSISSettings
	{
		#region Enums
		/// <summary>
		/// WindowPositions is sized from this enum and indexed by its values, and its names are
		/// passed along with that array when positions are saved and loaded.
		/// </summary>
		public enum eForms : int
		{
			IPLocator,
			CommunityEditionForm,
			AdvancedConfiguration,
			ConfigurationTest,
			OutputColumns,
			DSNSource,
			FilterBuilder,
			FilterName,
			Errors,
			About,
			CommunityEdition,
			WebServiceTest
		}

		/// <summary>
		/// Result of TestLicense; DllsMissing is returned when the license check throws for any
		/// reason.
		/// </summary>
		public enum eLicenseTest: int
		{
			NoErrors = 0,
			DllsMissing,
			LicenseMissing,
			LicenseExpired,
			NotEnterprise
		}

		/// <summary>
		/// Bit flags, combined with | and compared with &amp; in LoadLicense.
		/// </summary>
		public enum eLicenses : int
		{
			None = 0,
			IPLocator	= (1 << 0)
		}

		/// <summary>
		/// Unknown is the field's value until LoadLicense or LoadProcessingMode sets one, and
		/// TestLicense treats it like WebServices when deciding on credits.
		/// </summary>
		public enum eProcessingMode : int
		{
			Unknown = 0,
			WebServices,
			WebAppliance,
			Community
		}

		/// <summary>
		/// Result codes carry this as an int Product, and the Product attribute in the config file
		/// is parsed by member name.
		/// </summary>
		public enum eResultCodeType : int
		{
			IPLocator,
		}

		#endregion Enums

		#region Data

        /// <summary>
        /// Reset to false and then recomputed by every TestLicense call.
        /// </summary>
        public bool OptsUseCredits = false;
		public string PDFFile = "";

		public string License = "";
		/// <summary>
		/// Filled by TestLicense only when credits apply; a reply beginning with Error leaves it
		/// empty.
		/// </summary>
		public string LicenseCreditInfo = string.Empty;
		/// <summary>
		/// Read from the SSIS variable named License; GetCustomerId() prefers it over License when
		/// it is not empty.
		/// </summary>
		public string VariableLicense = "";
		/// <summary>
		/// The default DateTime means no expiration date is known, which BetterExpiration handles
		/// as a special case.
		/// </summary>
		public DateTime LicenseExpiration = new DateTime();
        public string DisableAddressSwapping = "false";

		// Modes
		public eProcessingMode ProcessingMode;
		public eLicenses LicensedProducts;

		// WS
		public string WSIplocatorUrl = "https://globalip.service.example/v4/web/iplocation/doiplocation";
        public string WSUrl = "";
		public bool WSProxy;
		public string WSProxyUrl = "";
		public string WSProxyUser = "";
		public string WSProxyPassword = "";
		public bool WSCompression = true;
		/// <summary>
		/// LoadVariables may replace the value read from the file with the SSIS variable of the
		/// same name.
		/// </summary>
		public int WSTransmissionThreads = 5;
		public int WSRecordsPerTransmission = 100;
		public int WSRetries = 3;
		public int WSTimeOut = 100;
		public bool WSAbortOnFailure = true;

		// WA
		public string WAIpLocatorUrl = "";
		public string WAUrl = "";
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
			new MDBinaryEvaluator.EvalField { Product = (int)eResultCodeType.IPLocator, Code = "IS01", Description = "" },
			new MDBinaryEvaluator.EvalField { Product = (int)eResultCodeType.IPLocator, Code = "IS02", Description = "" },
			new MDBinaryEvaluator.EvalField { Product = (int)eResultCodeType.IPLocator, Code = "IS03", Description = "" },
			new MDBinaryEvaluator.EvalField { Product = (int)eResultCodeType.IPLocator, Code = "IE01", Description = "" },
            new MDBinaryEvaluator.EvalField { Product = (int)eResultCodeType.IPLocator, Code = "IE02", Description = "" }
		};

        /// <summary>
        /// The list in use: a copy of the defaults after construction, then replaced or extended by
        /// LoadResultCodes.
        /// </summary>
        public MDBinaryEvaluator.EvalField[] ResultCodes;

		#endregion Data

		#region Methods
        
		//  Constructor.
		public IPLocatorSettings()
		{
		    MDForm.SingleAssemblyComponentResourceManager res1 = new MDForm.SingleAssemblyComponentResourceManager(typeof(TalriRex.Resources.IPLocatorLoc));

            // Each description is looked up as "ilcRes" followed by the code, so the IS01 entry
            // reads the resource ilcResIS01.
            for(int i = 0; i < DefaultResultCodes.Length; ++i)
				DefaultResultCodes[i].Description = res1.GetString("ilcRes" + DefaultResultCodes[i].Code);

			// ResultCodes gets its own array, so replacing it later leaves DefaultResultCodes
			// intact for the next reset.
			ResultCodes = new MDBinaryEvaluator.EvalField[DefaultResultCodes.Length];
			Array.Copy(DefaultResultCodes, ResultCodes, DefaultResultCodes.Length);
		}

		public void SaveWindowPos(Form window_, eForms form_)
		{
			// Passes the array slot by ref so the inherited overload can store the form's current
			// bounds in it.
			SaveWindowPos(window_, ref WindowPositions[(int)form_]);
		}

		public void SetWindowPos(Form window_, eForms form_)
		{
			SetWindowPos(window_, WindowPositions[(int)form_]);
		}

		public bool IsCommunityMode()
		{
			if (ProcessingMode == eProcessingMode.Community)
				return true;

			return false;
		}

		/// <summary>
		/// Returns false only if building or writing the new document throws; losing the
		/// ResultCodes element does not change the result.
		/// </summary>
		public bool Save()
		{
			XmlDocument xmlDoc_ = new XmlDocument();
			XmlElement section, originalSection;

			// The file on disk is read first because SaveResultCodes copies its ResultCodes
			// element; if the file or element is missing, originalSection stays null and the saved
			// file has no ResultCodes element.
			try
			{
				XmlDocument tempDoc = new XmlDocument();
				tempDoc.Load(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "//Norvira DATA/IPLocator/IPLocator.SSIS.Config");
				originalSection = (XmlElement)tempDoc.GetElementsByTagName("IPLocator")[0];
			}
			catch
			{
				originalSection = null;
			}

			try
			{
				// The document is rebuilt from the fields, so any element these Save methods do
				// not write, apart from ResultCodes, is dropped from the file.
				section = xmlDoc_.CreateElement("IPLocator");
				SaveLicense(xmlDoc_, section);
				SaveProcessingMode(xmlDoc_, section);
				SaveWebServiceSettings(xmlDoc_, section);
				SaveWebApplianceSettings(xmlDoc_, section);
				SaveWindowPositions(WindowPositions, Enum.GetNames(typeof(eForms)), xmlDoc_, section);
				SaveRecentlyUsedCfgFiles(xmlDoc_, section);
				SaveRecentlyUsedDSNSources(xmlDoc_, section);
				SaveFilters(xmlDoc_, section);
				xmlDoc_.AppendChild(section);
				SaveResultCodes(xmlDoc_, section, originalSection);

				// The folder is created on first save so that xmlDoc_.Save does not fail on a
				// missing directory.
				if(!System.IO.Directory.Exists(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "//Norvira DATA/IPLocator"))
				{
                    System.IO.Directory.CreateDirectory(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "//Norvira DATA/IPLocator");
				}
				xmlDoc_.Save(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "//Norvira DATA/IPLocator/IPLocator.SSIS.Config");
			}
			catch
			{
				return(false);
			}

			return(true);
		}

		/// <summary>
		/// Any exception, such as a missing file, returns false and skips the remaining steps,
		/// leaving those fields as they were.
		/// </summary>
		public bool Load(IDTSVariableDispenser100 variableDisp_)
		{
			XmlDocument xmlDoc_ = new XmlDocument();

			try
			{
                xmlDoc_.Load(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "//Norvira DATA/IPLocator/IPLocator.SSIS.Config");
				XmlElement section = (XmlElement)xmlDoc_.GetElementsByTagName("IPLocator")[0];
				
				// LoadLicense must run before LoadProcessingMode, which reads the License and
				// LicensedProducts it sets.
				LoadLicense(section);

				LoadProcessingMode(section, License, LicensedProducts);

				LoadWebServiceSettings(section, variableDisp_);
				LoadWebApplianceSettings(section, variableDisp_);
				// Runs after LoadWebServiceSettings so that the SSIS variable wins over the thread
				// count from the file.
				LoadVariables(variableDisp_);

				LoadWindowPositions(ref WindowPositions, Enum.GetNames(typeof(eForms)), section);
				LoadRecentlyUsedCfgFiles(section);
				LoadRecentlyUsedDSNSources(section);
				LoadFilters(section);
				LoadResultCodes(section);
			}
			catch
			{
				return(false);
			}

			return true;
		}

		/// <summary>
		/// A missing mode or the value Dlls switches to WebServices when the license yields a
		/// customer id. Any other value that is not an enum member name makes Enum.Parse throw, and
		/// the catch keeps the mode chosen so far and skips the Community adjustments. Always
		/// returns true.
		/// </summary>
		private bool LoadProcessingMode(XmlElement section_, string license_, eLicenses licensedProducts_)
		{
			string mode = GetXmlProperty(section_, "ProcessingMode", "");
			if (mode == "" || mode == "Dlls")
			{
				int cid;
				if (GetCustomerId(license_, out cid))
				{
					ProcessingMode = eProcessingMode.WebServices;
				}
			}

			try
			{
				// The current mode's name is the fallback, so a missing entry leaves
				// ProcessingMode unchanged.
				ProcessingMode = (eProcessingMode)Enum.Parse(typeof(eProcessingMode), GetXmlProperty(section_, "ProcessingMode", ProcessingMode.ToString()));
				// A non-empty license that grants no product and leaves the mode Unknown falls
				// back to Community.
				if (!string.IsNullOrEmpty(license_) && ProcessingMode == eProcessingMode.Unknown && licensedProducts_ == eLicenses.None)
				{
					ProcessingMode = eProcessingMode.Community;
				}
				// Community mode always grants IPLocator, whatever the license says.
				if (ProcessingMode == eProcessingMode.Community)
				{
					LicensedProducts = eLicenses.None;
					LicensedProducts |= eLicenses.IPLocator;
				}
			}
			catch
			{
			}

			return true;
		}

		private bool SaveProcessingMode(XmlDocument xmlDoc_, XmlElement section_)
		{
			SetXmlProperty(xmlDoc_, section_, "ProcessingMode", ProcessingMode.ToString());
			return true;
		}

		/// <summary>
		/// An empty URL, or one equal to the older service endpoint ignoring case, becomes
		/// WSIplocatorUrl. Proxy credentials are stored encrypted, and a missing entry is decrypted
		/// from an empty string. If anything throws, the fields after that point keep their
		/// previous values.
		/// </summary>
		private bool LoadWebServiceSettings(XmlElement section_, IDTSVariableDispenser100 variableDisp_)
		{
			try
			{
				XmlElement subSection = (XmlElement)section_.GetElementsByTagName("WebServices")[0];
                if(string.IsNullOrEmpty(GetXmlProperty(subSection, "URL", WSUrl)) || (GetXmlProperty(subSection, "URL", WSUrl).ToLower() == "https://iplocator.service.example/v2/SOAP/Service.svc".ToLower()))
                {
                    WSUrl = WSIplocatorUrl;
                }
                else
                {
                    WSUrl = GetXmlProperty(subSection, "URL", WSUrl);
                }
				WSProxy = GetXmlProperty(subSection, "Proxy", WSProxy);
				WSProxyUrl = GetXmlProperty(subSection, "ProxyURL", WSProxyUrl);
				WSProxyUser = IxsaVan.DecryptString(GetXmlProperty(subSection, "ProxyUser", ""));
				WSProxyPassword = IxsaVan.DecryptString(GetXmlProperty(subSection, "ProxyPassword", ""));
				WSCompression = GetXmlProperty(subSection, "Compression", WSCompression);
				WSTransmissionThreads = GetXmlProperty(subSection, "TransmissionThreads", WSTransmissionThreads);
				WSRecordsPerTransmission = GetXmlProperty(subSection, "RecordsPerTransmission", WSRecordsPerTransmission);
				WSRetries = GetXmlProperty(subSection, "Retries", WSRetries);
				WSTimeOut = GetXmlProperty(subSection, "TimeOut", WSTimeOut);
				WSAbortOnFailure = GetXmlProperty(subSection, "AbortOnFailure", WSAbortOnFailure);
			}
			catch
			{
			}

			return true;
		}

		/// <summary>
		/// Writes the same keys LoadWebServiceSettings reads, with bools and ints as ToString text
		/// and the proxy credentials encrypted; returns false if any step throws.
		/// </summary>
		private bool SaveWebServiceSettings(XmlDocument xmlDoc_, XmlElement section_)
		{
			try
			{
				XmlElement subSection = xmlDoc_.CreateElement("WebServices");
				SetXmlProperty(xmlDoc_, subSection, "URL", WSUrl);
				SetXmlProperty(xmlDoc_, subSection, "Proxy", WSProxy.ToString());
				SetXmlProperty(xmlDoc_, subSection, "ProxyURL", WSProxyUrl);
				SetXmlProperty(xmlDoc_, subSection, "ProxyUser", IxsaVan.EncryptString(WSProxyUser));
				SetXmlProperty(xmlDoc_, subSection, "ProxyPassword", IxsaVan.EncryptString(WSProxyPassword));
				SetXmlProperty(xmlDoc_, subSection, "Compression", WSCompression.ToString());
				SetXmlProperty(xmlDoc_, subSection, "TransmissionThreads", WSTransmissionThreads.ToString());
				SetXmlProperty(xmlDoc_, subSection, "RecordsPerTransmission", WSRecordsPerTransmission.ToString());
				SetXmlProperty(xmlDoc_, subSection, "Retries", WSRetries.ToString());
				SetXmlProperty(xmlDoc_, subSection, "TimeOut", WSTimeOut.ToString());
				SetXmlProperty(xmlDoc_, subSection, "AbortOnFailure", WSAbortOnFailure.ToString());
				section_.AppendChild(subSection);
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// The license from the file is tested and decoded first, and the MD_LICENSE environment
		/// variable is then decoded the same way. The environment license replaces the file's when
		/// it grants a strict superset of products, or the same products with a better expiration.
		/// For example, if the file grants None and the environment grants IPLocator, IPLocator
		/// &amp; None equals None and the environment license is taken. An empty License forces
		/// Community mode.
		/// </summary>
		private bool LoadLicense(XmlElement section_)
		{
			string ent = "";
            eLicenses licensedEnt = eLicenses.None;
            DateTime ent_expiration = new DateTime();

            License = GetXmlProperty(section_, "License", License);

			// Its result is discarded here; the call is made for the OptsUseCredits and
			// LicenseCreditInfo it sets, and on a fresh instance ProcessingMode is still Unknown
			// at this point.
			TestLicense(License);
			LicensedProducts = GetLicensedProducts(License, ref LicenseExpiration);

			try
			{
				ent = System.Environment.GetEnvironmentVariable("MD_LICENSE");

				licensedEnt = GetLicensedProducts(ent, ref ent_expiration);
			}
			catch
			{
			}

			// The environment's date is passed as the new date and the file's date as the old one.
			bool newDate = BetterExpiration(ent_expiration, LicenseExpiration);
			if (((licensedEnt != LicensedProducts) && ((licensedEnt & LicensedProducts) == LicensedProducts)) ||
				((licensedEnt == LicensedProducts) && (newDate)))
			{
				License = ent;
				LicensedProducts = licensedEnt;
				LicenseExpiration = ent_expiration;
			}

			if (License == "")
			{
				ProcessingMode = eProcessingMode.Community;
			}

			return true;
		}

		private bool SaveLicense(XmlDocument xmlDoc_, XmlElement section_)
		{
			// After LoadLicense has preferred MD_LICENSE, that license is what gets written here.
			SetXmlProperty(xmlDoc_, section_, "License", License);

			return true;
		}

		/// <summary>
		/// Mirrors LoadWebServiceSettings with the WebAppliance element and an extra IPLocatorURL
		/// and UseWebServiceOnFailure, but keeps the saved URL as it is without substituting a
		/// default.
		/// </summary>
		private bool LoadWebApplianceSettings(XmlElement section_, IDTSVariableDispenser100 variableDisp_)
		{
			try
			{
				XmlElement subSection = (XmlElement)section_.GetElementsByTagName("WebAppliance")[0];
				WAUrl = GetXmlProperty(subSection, "URL", WAUrl);
				WAIpLocatorUrl = GetXmlProperty(subSection, "IPLocatorURL", WAIpLocatorUrl);
				WAProxy = GetXmlProperty(subSection, "Proxy", WAProxy);
				WAProxyUrl = GetXmlProperty(subSection, "ProxyURL", WAProxyUrl);
				WAProxyUser = IxsaVan.DecryptString(GetXmlProperty(subSection, "ProxyUser", ""));
				WAProxyPassword = IxsaVan.DecryptString(GetXmlProperty(subSection, "ProxyPassword", ""));
				WACompression = GetXmlProperty(subSection, "Compression", WACompression);
				WATransmissionThreads = GetXmlProperty(subSection, "TransmissionThreads", WATransmissionThreads);
				WARecordsPerTransmission = GetXmlProperty(subSection, "RecordsPerTransmission", WARecordsPerTransmission);
				WARetries = GetXmlProperty(subSection, "Retries", WARetries);
				WATimeOut = GetXmlProperty(subSection, "TimeOut", WATimeOut);
				WAAbortOnFailure = GetXmlProperty(subSection, "AbortOnFailure", WAAbortOnFailure);
				WAUseWebServiceOnFailure = GetXmlProperty(subSection, "UseWebServiceOnFailure", WAUseWebServiceOnFailure);
			}
			catch
			{
			}

			return true;
		}

		private bool SaveWebApplianceSettings(XmlDocument xmlDoc_, XmlElement section_)
		{
			try
			{
				XmlElement subSection = xmlDoc_.CreateElement("WebAppliance");
				SetXmlProperty(xmlDoc_, subSection, "URL", WAUrl);
				SetXmlProperty(xmlDoc_, subSection, "IPLocatorURL", WAIpLocatorUrl);
				SetXmlProperty(xmlDoc_, subSection, "Proxy", WAProxy.ToString());
				SetXmlProperty(xmlDoc_, subSection, "ProxyURL", WAProxyUrl);
				SetXmlProperty(xmlDoc_, subSection, "ProxyUser", IxsaVan.EncryptString(WAProxyUser));
				SetXmlProperty(xmlDoc_, subSection, "ProxyPassword", IxsaVan.EncryptString(WAProxyPassword));
				SetXmlProperty(xmlDoc_, subSection, "Compression", WACompression.ToString());
				SetXmlProperty(xmlDoc_, subSection, "TransmissionThreads", WATransmissionThreads.ToString());
				SetXmlProperty(xmlDoc_, subSection, "RecordsPerTransmission", WARecordsPerTransmission.ToString());
				SetXmlProperty(xmlDoc_, subSection, "Retries", WARetries.ToString());
				SetXmlProperty(xmlDoc_, subSection, "TimeOut", WATimeOut.ToString());
				SetXmlProperty(xmlDoc_, subSection, "AbortOnFailure", WAAbortOnFailure.ToString());
				SetXmlProperty(xmlDoc_, subSection, "UseWebServiceOnFailure", WAUseWebServiceOnFailure.ToString());
				section_.AppendChild(subSection);
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Resets to the defaults first, so any failure (a missing ResultCodes element or a Product
		/// name that is not an enum member) leaves exactly the defaults and returns false. With
		/// Mode="Overwrite" the file's entries replace the defaults; otherwise they are appended,
		/// so the 5 defaults plus 2 entries give 7 codes, the new ones at indexes 5 and 6.
		/// </summary>
		private bool LoadResultCodes(XmlElement section_)
		{
			ResultCodes = new MDBinaryEvaluator.EvalField[DefaultResultCodes.Length];
			Array.Copy(DefaultResultCodes, ResultCodes, DefaultResultCodes.Length);

			try
			{
				int j;
				eResultCodeType enumProduct;
				string sProduct, sCode, sDescription;
				MDBinaryEvaluator.EvalField[] newList;
				XmlElement subSection = (XmlElement)section_.GetElementsByTagName("ResultCodes")[0];
				XmlNodeList nodeList = subSection.GetElementsByTagName("ResultCode");

				if (subSection.GetAttribute("Mode") == "Overwrite")
				{
					newList = new MDBinaryEvaluator.EvalField[nodeList.Count];
					j = 0;
				}
				else
				{
					newList = new MDBinaryEvaluator.EvalField[ResultCodes.Length + nodeList.Count];
					Array.Copy(ResultCodes, newList, ResultCodes.Length);
					j = ResultCodes.Length;
				}

				for (int i = 0; i < nodeList.Count; ++i)
				{
					sProduct = ((XmlElement)nodeList[i]).GetAttribute("Product");
					sCode = ((XmlElement)nodeList[i]).GetAttribute("Code");
					sDescription = ((XmlElement)nodeList[i]).GetAttribute("Description");
					enumProduct = (eResultCodeType)Enum.Parse(typeof(eResultCodeType), sProduct);
					newList[j++] = new MDBinaryEvaluator.EvalField((int)enumProduct, sCode, sDescription);
				}

				ResultCodes = newList;
			}
			catch
			{
				return false;
			}

			return true;
		}

		private bool SaveResultCodes(XmlDocument xmlDoc_, XmlElement section_, XmlElement originalSection_)
		{
			try
			{
				// Copies the element as it was on disk; the in-memory ResultCodes are never
				// written. A null originalSection_ throws here and returns false.
				XmlElement subSection = (XmlElement)originalSection_.GetElementsByTagName("ResultCodes")[0];
				XmlNode importedNode = xmlDoc_.ImportNode(subSection, true);
				section_.AppendChild(importedNode);
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Each variable is read in its own try block, so a missing WSTransmissionThreads does not
		/// stop the License read. A null dispenser skips both.
		/// </summary>
		private bool LoadVariables(IDTSVariableDispenser100 variableDisp_)
		{
			if (variableDisp_ != null)
			{
				try
				{
					IDTSVariables100 variables = null;
					variableDisp_.LockForRead("WSTransmissionThreads");
					variableDisp_.GetVariables(out variables);
					// int.TryParse writes 0 to the field when the value is not a number.
					int.TryParse(variables[0].Value.ToString(), out WSTransmissionThreads);
					variables.Unlock();
				}
				catch
				{
				}

				try
				{
					IDTSVariables100 variables = null;
					variableDisp_.LockForRead("License");
					variableDisp_.GetVariables(out variables);
					VariableLicense = variables[0].Value.ToString();
					variables.Unlock();
				}
				catch
				{
				}
			}

			return true;
		}

		/// <summary>
		/// The customer id is the license's serial number parsed as an int; an unparsable serial or
		/// any exception returns false with customerId_ set to 0.
		/// </summary>
		public bool GetCustomerId(string license_, out int customerId_)
		{
			bool success = false;
			customerId_ = 0;

			try
			{
				mdLicense license = new mdLicense();
				license.SetLicense(license_, "NOVALUE", "NOVALUE");
				license.TestLicense("P*");
				success = Int32.TryParse(license.GetSerialNumber(), out customerId_);
				license.Dispose();
			}
			catch
			{
			}

			return success;
		}

		/// <summary>
		/// Returns 0 when neither license yields a customer id.
		/// </summary>
		public int GetCustomerId()
		{
			int customerId;

			if (VariableLicense != "")
			{
				GetCustomerId(VariableLicense, out customerId);
			}
			else
			{
				GetCustomerId(License, out customerId);
			}

			return customerId;
		}

		/// <summary>
		/// Missing or invalid license takes precedence over expiry, and expiry over the enterprise
		/// check on options O2 or O*. When the license has option O7, the mode is WebServices and
		/// the license is not expired, credit information is fetched and the result is forced to
		/// NoErrors, even for a result of LicenseMissing or NotEnterprise.
		/// </summary>
		public eLicenseTest TestLicense(string license_)
		{
			OptsUseCredits = false;
            mdLicense.eTestResults testResults;
			eLicenseTest result;

			try
			{
				mdLicense license = new mdLicense();
				license.SetLicense(license_, "NOVALUE", "NOVALUE");
				testResults = license.TestLicense("P14");

				if(license.GetProductOptions().Contains("O7"))
				{
                    // Unknown counts here because LoadLicense calls this before the mode is
                    // loaded.
                    if (ProcessingMode == eProcessingMode.WebServices || ProcessingMode == eProcessingMode.Unknown)
					{
       					OptsUseCredits = true;
					}
				}

                if ((testResults & (mdLicense.eTestResults.InvalidLicense | mdLicense.eTestResults.InvalidProduct)) != 0)
				{
					result = eLicenseTest.LicenseMissing;
				}
				else if ((testResults & (mdLicense.eTestResults.LicenseExpired)) != 0)
				{
					result = eLicenseTest.LicenseExpired;
				}
				else
				{
					if(!license.GetProductOptions().Contains("O2") && !license.GetProductOptions().Contains("O*"))
					{
						result = eLicenseTest.NotEnterprise;
					}
					else
					{
						result = eLicenseTest.NoErrors;
					}
				}

				license.Dispose();

            	if(OptsUseCredits && ProcessingMode == eProcessingMode.WebServices && (testResults & mdLicense.eTestResults.LicenseExpired) != mdLicense.eTestResults.LicenseExpired)
				{
                    LicenseCreditInfo = GetCreditAvailable(license_);
					result = eLicenseTest.NoErrors;
				}
			}
			catch
			{
				return eLicenseTest.DllsMissing;
			}

			return result;
		}

		public void SetLicense(string license_)
		{
			License = license_;
			// An empty license is stored but leaves LicensedProducts and LicenseExpiration
			// unchanged.
			if (!string.IsNullOrEmpty(license_))
			{
				LicensedProducts = GetLicensedProducts(License, ref LicenseExpiration);
			}
		}

		/// <summary>
		/// IPLocator is granted only when the options include O2 or O* and TestLicense("P14")
		/// reports no flags. expiration_ changes only when the license gives a date. In Community
		/// mode the result is IPLocator regardless, even after an exception.
		/// </summary>
		public eLicenses GetLicensedProducts(string license_, ref DateTime expiration_)
		{
            eLicenses license = eLicenses.None;

			try
			{
				mdLicense tempLicense = new mdLicense();
				tempLicense.SetLicense(license_, "NOVALUE", "NOVALUE");
				tempLicense.TestLicense("P*");

				if(tempLicense.GetProductOptions().Contains("O2") || tempLicense.GetProductOptions().Contains("O*"))
				{
					license |= (tempLicense.TestLicense("P14") != 0) ? eLicenses.None : eLicenses.IPLocator;
				}

				if (tempLicense.GetLicenseExpirationDate() != "")
				{
					expiration_ = DateTime.Parse(tempLicense.GetLicenseExpirationDate());
				}

				tempLicense.Dispose();
			}
			catch
			{
			}

			if (ProcessingMode == eProcessingMode.Community)
			{
				license = eLicenses.None;
				license |= eLicenses.IPLocator;
			}

			return license;
		}

		/// <summary>
		/// A blank old date returns false and a blank new date returns true; otherwise only a
		/// strictly later new date returns true.
		/// </summary>
		private bool BetterExpiration(DateTime newDate_, DateTime oldDate_)
		{
			DateTime blankDate = new DateTime();

			if (oldDate_ == blankDate) return false;
			if (newDate_ == blankDate) return true;
			if (newDate_ > oldDate_) return true;

			return false;
		}

		public string GetCreditAvailable(string license_)
		{
            CheckCreditInfo credit_ = new CheckCreditInfo();
            string creditResult = credit_.CreditAvailable(license_);
			// A reply beginning with Error is turned into an empty string, so callers see empty
			// text instead of an error message.
			if (creditResult.StartsWith("Error"))
			{
				creditResult = "";
			}
			return creditResult;
		}

		#endregion Methods
	}
}
