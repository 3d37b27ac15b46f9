using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using QuadeVik;
using TalriRex.Properties;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

namespace TalraZo
{
	/// <summary>
	/// Holds the component's settings, read from and written to one XML file under the common
	/// application data folder. Load and Save return false rather than throw on any failure.
	/// </summary>
	public class GlobalVerifySettings : MDSSISSettings
	{
		#region Public Variables

		//------------------------------
		// Customer Specific Configuration Options
		//------------------------------

		public string DefaultLanguage;

		//Web Services 
		public string License = "";
		public string LicenseCreditInfo = String.Empty;
		public string VariableLicense = "";
		public bool OptsUseCredits;

		public string GlobalAddressUrl = "https://address.norviradata.net/v3/WEB/GlobalAddress/doGlobalAddress";
		public string GlobalNameUrl = "https://globalname.norviradata.net/V3/WEB/GlobalName/doGlobalName";
		public string GlobalPhoneUrl = "https://globalphone.norviradata.net/v4/WEB/GlobalPhone";
		public string GlobalEmailUrl = "https://globalemail.norviradata.net/v3/SOAP/globalemail";
		public string GlobalEmailV4Url = "https://globalemail.norviradata.net/v4/WEB/GlobalEmail/doGlobalEmail";

		public eLicenseTest LicenseMode = eLicenseTest.LicenseMissing;
		public DateTime LicenseExpiration;

		//Proxy Server Settings
		public bool Proxy;
		public string ProxyUrl = "";
		public string ProxyUser = "";
		public string ProxyPassword = "";

		//Batch Settings
		public bool Compression = true;
		public int TransmissionThreads = 5;
		public int RecordsPerTransmission = 100;
		public int Retries = 3;
		public int TimeOut = 100;
		public bool AbortOnFailure = true;
		public bool DisableTips;

		//Processing Mode
		public eProcessingMode ProcessingMode = eProcessingMode.CloudOnly;
		
		public string RequestOptions = "";
		public string RequestRecordOptions = "";
		public string OnPremiseOptions = "";
		public string ConfigFilePath;

		//General
		public string DataFilePath;

		//Debug Settings
		public QuadeVik.MDStatusForm StatusForm = new QuadeVik.MDStatusForm();

		//------------------------------
		// Private Variables
		//------------------------------
		public enum eForms
		{
			GlobalVerify,
			LicenseModeForm,
			AdvancedConfiguration,
			ConfigurationTest,
			OutputColumns,
			NameObjectOptions,
			DSNSource,
			FilterBuilder,
			FilterName,
			Errors,
			About
		}

		public enum eLicenseTest
		{
			NoErrors,
			NoErrorsDemo,
			DllsMissing,
			LicenseMissing,
			LicenseExpired,
			InvalidLicense
		}

		public enum eProcessingMode
		{
			CloudOnly,
			OnPremiseOnly,
			Hybrid
		}

		private struct PremiumData
		{
			public int RecordsPerTransaction;
			public int TotalThreads;
		}

		private PremiumData premiumData = new PremiumData { RecordsPerTransaction = 1, TotalThreads = 1 };

		#endregion Public Variables

		#region Result Codes

		/// <summary>
		/// The order of this list sets the order of ResultCodes. The first character of each code
		/// picks its product in GetProductType, and each code's description comes from the resource
		/// key "rslt" plus the code.
		/// </summary>
		private static String[] ResultCodeList =
		{
			"AV11",							// DPV exists but with suite.
			"AV12",							// DPV exists but with suite.  Business name was dropped.
			"AV13",							// DPV exists but with suite.  Business name was dropped.
			"AV14",							// DPV exists but with suite.  Business name was dropped.
			"AV21",							// AVS found general delivery address match only
			"AV22",							// AVS found private mail box match only
			"AV23",							// AVS found rural route highway contract match only
			"AV24",							// AVS found exactly on address match not on suite.
			"AV25",							// AVS found approximate secondary address not on suite.
			"AE01",							// Could not move to due bad state
			"AE02",							// Could not move to due bad zip
			"AE03",							// Moved, no forwarding address available
			"AE05",							// PMB info truncated bad private mail box
			"AE08",							// Match to @county
			"AE09",							// Match to a different state abbreviation
			"AE10",							// Match to a zip code of a city with a similar spelling
			"AE11",							// Push, suite number assigned from different match
			"AE12",							// Push, suite number assigned from same match
			"AE13",							// Change in address, new match found with instant change of address
			"AE14",							// Could not move to - lacking pm box number.
			"AE17",							// GLINK address corrected from ZIP Code Tolerance
			"AC01",							// Corrected city spelling
			"AC02",							// Changed spelled out city to abbreviation (ex:North to N)
			"AC03",							// Changed abbreviated city to spelled out city (St to Saint)
			"AC09",							// Zip Code corrected for missing leading 0
			"AC10",							// Zip Code corrected for missing leading 00
			"AC11",							// Phonetic Soundex City Code
			"AC12",							// Changed directional abbreviation in Last Line
			"AC13",							// Changed directional word in Last Line
			"AC14",							// Changed directional suffix in Last Line
			"AC15",							// Changed non-directional abbreviation in Last Line
			"AC16",							// Changed non-directional word in Last Line
			"AC17",							// Abbreviated last line incorrectly formatted to long version
			"AC18",							// Changed directional prefix in last line
			"AC19",							// Changed non-directional suffix in last line
			"AS01",							// State spelled correctly
			"AS02",							// State spelling corrected
			"AS03",							// Combination of city/state was matched
			"AS04",							// City/State/Zip were matched
			"AS09",							// State Abbreviation changed for city
			"AS10",							// State spelled out and corrected
			"AS11",							// State abbreviation changed from spelled out form
			"AS13",							// FIPS Code match to last line
			"AS14",							// Street Number Found (Use for range check)
			"AS15",							// Non-Exact Street Match (frank Vs. Franklin, Main St vs. Main Ave)
			"AS16",							// GeoCode was matched to Address
			"AS17",							// Non-Exact State Match (StateEx = Los Angeles, CA)
			"AS18",							// Non-Exact City Match (CityEx = Suwanee, GAs)
			"AS20",							// Non-Exact City Match (CityEx = Suwanee, GAs)
			"AS22",							// Hint that city has more than one zip code, use code AS09 to determine a conflict.
			"AS23",							// Zip Code Found
			"AS24",							// Street Name Found
			"AS25",							// Suite Found
			"AS26",							// PMB Found
			"AS27",							// RR/HC Found
			"DV01",							// Input data is valid
			"DE03",							// Security key has expired
			"GS01",							// Verify/Correct name and Gender Assigner
			"GS02",							// Parse, Verify/Correct name
			"GS03",							// Gender Assignment.
			"GS05",							// Name Verification.
			"GS06",							// Thread specific error occured
			"GE01",							// GS02 - Could not parse name
			"GE02",							// GS03 - Could not Determine Gender
			"GE05",							// All, This customer does not have rights to use this component
			"NS01",							// SUCCESS: ShareDataName operation was successful
			"NS02",							// ERROR: An internal error has occured
			"NS03",							// WARNING: MD cannot accept this name as valid because of a comma
			"NS04",							// WARNING: MD cannot accept this name as valid because of multiple first & last names or more than one known prefix
			"NS05",							// WARNING: MD cannot accept this name as valid because the first or last name was undetermined
			"NS06",							// ERROR: Select Records mode failed to create a new record
			"NS07",							// WARNING: An input name was found to be enhanced during a match
			"NS08",							// An input name was found to be enhanced during a merge
			"NE01",							// Unauthorized: An invalid license string.
			"NE02",							// Could Not process that many records at once.
			"NE03",							// An error occurred while processing your request
			"NE04",							// A character limit exceeded for one or more records
			"NE05",							// A database access error
			"NE06",							// Could Not Connect to Lookup Database
			"NE08",							// Invalid Name Table Specification
			"PS01",							// Verified by comparison to country postal data.
			"PS02",							// Formatted to country standards.
			"PS03",							// Postcode reformatted.
			"PS06",							// Latitude and longitude assigned.
			"PS07",							// Progressively delivery verified to the house number level.
			"PS08",							// City and Region verified from country postal data.
			"PS10",							// Sub country provided or corrected.
			"PS11",							// Sub-city name provided.
			"PS12",							// Suite provided.
			"PS18",							// Modeled Address
			"PS20",							// Delivery Type Not Verified, PO Box Only Match Found
			"PS22",							// Thoroughfare Name Corrected, But No Number Match
			"PE01",							// Address provided is not sufficient to assign postcode.
			"PE02",							// City or postcode could not be recognized.
			"PE03",							// Country is not recognized by Global Address V4.
			"PE04",							// Address Type Missing
			"PE05",							// The address line did not contain sufficient information.
			"PE06",							// There is more than one match for the postcode and city combination.
			"ES01",							// Address verified, postcode corrected.
			"ES02",							// Address verified, city corrected.
			"ES03",							// Address verified, street corrected.
			"ES04",							// Address verified, building corrected.
			"ES05",							// Address verified, subbuilding corrected.
			"ES06",							// Address verified, original data.
			"ES07",							// Address verified, postcode added.
			"ES08",							// Address verified, city added.
			"ES09",							// Address verified, street added.
			"ES10",							// Address verified, building added.
			"ES11",							// Address verified, subbuilding added.
			"ES12",							// Address verified, country added.
			"ES13",							// Address verified, unknown elements deleted from address.
			"ES20",							// Delivery address found in Delivery database.
			"ES21",							// Verified to record in alternate database.
			"ES22",							// Verified to record in postcode database.
			"ES23",							// Alternate address found through address alias translation.
			"ES31",							// Different locality in same postcode.
			"ES32",							// Different locality in different postcode.
			"ES33",							// Different delivery installation in a different postcode.
			"ES34",							// Different delivery installation in same postcode.
			"ES35",							// Different large venue in a different postcode.
			"ES36",							// Changed input.
			"ES37",							// Verified against current thoroughfare name.
			"EE01",							// Out of credits. If running Cloud Transmission, please contact the Sales department. If running OnPremise please check your license string.
			"EE02",							// Unauthorized. If running Cloud Transmission, please try again. If running OnPremise please check your license string.
			"EE03",							// CountryIso not recognized. Country ISO does not correspond to one that is supported.
			"EE04",							// Trial Exceeded.
		};

		#endregion

		#region ResultCodes

		public MDBinaryEvaluator.EvalField[] ResultCodes;

		/// <summary>
		/// GlobalVerify is 0, matching the default case of GetProductType. LoadResultCodes parses
		/// the Product attribute by these names, or by their numbers.
		/// </summary>
		public enum eResultCodeType
		{
			GlobalVerify,
			NameObject = 1,
			PhoneObject = 2,
			EmailObject = 3
		}

		#endregion ResultCodes

		//DLLImports for verifying resources
		[DllImport("kernel32", SetLastError = true)]
		static extern IntPtr LoadLibrary(string dllfileName);
		[DllImport("kernel32", SetLastError = true)]
		static extern bool FreeLibrary(IntPtr hModule);

		//Window positions
		private Rectangle[] WindowPositions = new Rectangle[Enum.GetValues(typeof(eForms)).Length];
		private string ConfigFile;
		MDForm.SingleAssemblyComponentResourceManager LocalResources;

		public GlobalVerifySettings()
		{
			ConfigFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Norvira DATA\GlobalVerify");
			ConfigFile = Path.Combine(ConfigFilePath, "GlobalVerify.SSIS.Config");
			LocalResources = new MDForm.SingleAssemblyComponentResourceManager(typeof(TalriRex.Resources.GlobalVerifyLoc));
			ResultCodes = new MDBinaryEvaluator.EvalField[ResultCodeList.Length];

			for (int inc = 0; inc < ResultCodeList.Length; inc++)
			{
				ResultCodes[inc].Code = ResultCodeList[inc];
				ResultCodes[inc].Product = GetProductType(ResultCodeList[inc]);
				ResultCodes[inc].Description = LocalResources.GetString("rslt" + ResultCodeList[inc]);
			}
		}

		/// <summary>
		/// Maps a code's first letter to an eResultCodeType value, so "NS01" gives 1 and "DV01"
		/// gives 3. An empty code would throw on product[0].
		/// </summary>
		int GetProductType(string product)
		{
			switch (product[0])
			{
				case 'N':
					return 1;
				case 'P':
					return 2;
				case 'E':
				case 'D':
					return 3;
				default:
					return 0;
			}
		}

		#region Save/Load

		public void SetWindowPos(Form window_, eForms form_)
		{
			SetWindowPos(window_, WindowPositions[(int) form_]);
		}

		public void SaveWindowPos(Form window_, eForms form_)
		{
			SaveWindowPos(window_, ref WindowPositions[(int) form_]);
		}

		/// <summary>
		/// Any failure while reading, such as a missing file or no GlobalVerify element, makes this
		/// return false. Steps after the failing one are then skipped, so their fields keep
		/// whatever values they had.
		/// </summary>
		public bool Load(IDTSVariableDispenser100 variableDisp_)
		{
			XmlDocument xmlDoc = new XmlDocument();
			try
			{
				xmlDoc.Load(ConfigFile);
				XmlElement section = (XmlElement) xmlDoc.GetElementsByTagName("GlobalVerify")[0];
				LoadLicense(section);
				LoadCustomerSettings(section, variableDisp_);
				LoadWindowPositions(ref WindowPositions, Enum.GetNames(typeof(eForms)), section);
				LoadRecentlyUsedCfgFiles(section);
				LoadRecentlyUsedDSNSources(section);
				LoadFilters(section);
				LoadResultCodes(section);
				// Gets the whole document but only reads the Premium element. If Premium is
				// missing, the default of 1 thread and 1 record per request stays.
				LoadPremiumVerification(xmlDoc, section);
			}
			catch
			{
				return false;
			}

			return true;
		}

		private void LoadPremiumVerification(XmlDocument xmlDoc_, XmlElement section_)
		{
			try
			{
				XmlElement sectionPremium = (XmlElement)section_.GetElementsByTagName("Premium")[0];
				premiumData.TotalThreads = GetXmlProperty(sectionPremium, "Threads", premiumData.TotalThreads);
				premiumData.RecordsPerTransaction = GetXmlProperty(sectionPremium, "RecordsPerRequest", premiumData.RecordsPerTransaction);
			}
			catch { }
		}

		public int GetPremiumTotalThreads()
		{
			return premiumData.TotalThreads;
		}

		public int GetPremiumRecordsPerTransaction()
		{
			return premiumData.RecordsPerTransaction;
		}

		/// <summary>
		/// Sets VariableLicense from the package variable named License. It always returns true,
		/// even when no such variable exists.
		/// </summary>
		public bool LoadLicenseVariables(Variables variables)
		{
			if (variables.Contains("License"))
			{
				VariableEnumerator varEnum = variables.GetEnumerator();
				while (varEnum.MoveNext())
				{
					var v = varEnum.Current;
					if (v.Name == "License")
					{
						VariableLicense = v.Value.ToString();
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Builds a new document, but carries the ResultCodes element over from the file on disk.
		/// Result codes edited in memory are therefore never written back.
		/// </summary>
		public bool Save()
		{
			XmlDocument xmlDoc = new XmlDocument();
			XmlElement section;
			
			try
			{
				//Retieve the old file to reveal the OLD section
				XmlDocument xmlOldDoc = new XmlDocument();
				xmlOldDoc.Load(ConfigFile);
				section = (XmlElement)xmlOldDoc.GetElementsByTagName("GlobalVerify")[0];
			}
			catch
			{
				//if the file was not able to load, then this is the first time running the component
				section = null;
			}
			

			try
			{
				XmlElement newSection = xmlDoc.CreateElement("GlobalVerify");
				SaveLicense(xmlDoc, newSection);
				SaveCustomerSettings(xmlDoc, newSection);
				SaveWindowPositions(WindowPositions, Enum.GetNames(typeof(eForms)), xmlDoc, newSection);
				SaveRecentlyUsedCfgFiles(xmlDoc, newSection);
				SaveRecentlyUsedDSNSources(xmlDoc, newSection);
				SaveFilters(xmlDoc, newSection);
				SavePremiumVerification(xmlDoc, newSection);
				// The section is attached to the document before the result codes are copied in.
				// ImportNode needs xmlDoc as the owner, and appending works either way.
				xmlDoc.AppendChild(newSection);
				SaveResultCodes(xmlDoc, newSection, section);

				if (!Directory.Exists(ConfigFilePath))
				{
					Directory.CreateDirectory(ConfigFilePath);
				}

				xmlDoc.Save(ConfigFile);
			}
			catch
			{
				return false;
			}

			return true;
		}

		private void SavePremiumVerification(XmlDocument xmlDoc_, XmlElement section_)
		{
			try
			{
				XmlElement premium = xmlDoc_.CreateElement("Premium");
				SetXmlProperty(xmlDoc_, premium, "RecordsPerRequest", GetPremiumRecordsPerTransaction().ToString());
				SetXmlProperty(xmlDoc_, premium, "Threads", GetPremiumTotalThreads().ToString());
				section_.AppendChild(premium);
			}
			catch { }
		}

		/// <summary>
		/// The license stored in the file is used unless it fails its test. In that case a license
		/// in the MD_LICENSE environment variable takes over, but only if that one tests as
		/// NoErrors.
		/// </summary>
		bool LoadLicense(XmlElement section_)
		{
			eLicenseTest processEnv = eLicenseTest.LicenseMissing;
			string licenseEnv = "";
			DateTime expirationEnv = default(DateTime);

			License = GetXmlProperty(section_, "License", License);
			int customerId;
			LicenseMode = TestLicense(License, out LicenseExpiration, out customerId);
			//Check for environment variable
			try
			{
				// If MD_LICENSE is not set this gives null, and TestLicense then throws on
				// license_.Equals. The catch keeps processEnv at LicenseMissing, so the file
				// license stays.
				licenseEnv = Environment.GetEnvironmentVariable("MD_LICENSE");
				processEnv = TestLicense(licenseEnv, out expirationEnv, out customerId);
			}
			catch { }

			//Use environment variable if it is better than this one
			if (LicenseMode != 0 && processEnv == eLicenseTest.NoErrors)
			{
				License = licenseEnv;
				LicenseExpiration = expirationEnv;
				LicenseMode = eLicenseTest.NoErrors;
			}

			return LicenseMode == 0;
		}

		bool SaveLicense(XmlDocument xmlDoc_, XmlElement section_)
		{
			SetXmlProperty(xmlDoc_, section_, "License", License);

			return true;
		}

		/// <summary>
		/// Every value falls back to its current field value when the file has no entry for it.
		/// GlobalEmailV4Url is never read from the file.
		/// </summary>
		bool LoadCustomerSettings(XmlElement section_, IDTSVariableDispenser100 variableDisp_)
		{
			DefaultLanguage = GetXmlProperty(section_, "DefaultLanguage", DefaultLanguage);
			GlobalNameUrl = GetXmlProperty(section_, "GlobalNameUrl", GlobalNameUrl);
			GlobalAddressUrl = GetXmlProperty(section_, "GlobalAddressUrl", GlobalAddressUrl);
			GlobalPhoneUrl = GetXmlProperty(section_, "GlobalPhoneUrl", GlobalPhoneUrl);
			GlobalEmailUrl = GetXmlProperty(section_, "GlobalEmailUrl", GlobalEmailUrl);
			Proxy = GetXmlProperty(section_, "Proxy", Proxy);
			ProxyUrl = GetXmlProperty(section_, "ProxyUrl", ProxyUrl);
			// Proxy credentials are stored encrypted, and SaveCustomerSettings encrypts them the
			// same way.
			ProxyUser = IxsaVan.DecryptString(GetXmlProperty(section_, "ProxyUser", ProxyUser));
			ProxyPassword = IxsaVan.DecryptString(GetXmlProperty(section_, "ProxyPassword", ProxyPassword));
			Compression = GetXmlProperty(section_, "Compression", Compression);
			TransmissionThreads = GetXmlProperty(section_, "TransmissionThreads", TransmissionThreads);
			RecordsPerTransmission = GetXmlProperty(section_, "RecordsPerTransmission", RecordsPerTransmission);
			Retries = GetXmlProperty(section_, "Retries", Retries);
			TimeOut = GetXmlProperty(section_, "TimeOut", TimeOut);
			AbortOnFailure = GetXmlProperty(section_, "AbortOnFailure", AbortOnFailure);
			DisableTips = GetXmlProperty(section_, "DisableBalloonTips", DisableTips);

			RequestOptions = GetXmlProperty(section_, "RequestOptions", RequestOptions);
			RequestRecordOptions = GetXmlProperty(section_, "RequestRecordOptions", RequestRecordOptions);
			OnPremiseOptions = GetXmlProperty(section_, "OnPremiseOptions", OnPremiseOptions);

			DataFilePath = GetXmlProperty(section_, "DataPath", DataFilePath);

			// ProcessingMode is saved by name (ToString) and read back through the enum type, with
			// 0 (CloudOnly) as the default.
			ProcessingMode = (eProcessingMode)GetXmlProperty(section_, "ProcessingMode", typeof(eProcessingMode), 0);

			//Overwrite last used threads with specified user variable set on ssis pkg
			if (variableDisp_ != null)
			{
				try
				{
					IDTSVariables100 vars = null;
					variableDisp_.LockForRead("TransmissionThreads");
					variableDisp_.GetVariables(out vars);
					int.TryParse(vars["TransmissionThreads"].Value.ToString(), out TransmissionThreads);
					vars.Unlock();
				}
				catch { }

				try
				{
					variableDisp_.LockForRead("License");
					IDTSVariables100 vars = null;
					variableDisp_.GetVariables(out vars);
					// Takes the first variable in the locked set, which is the only one locked
					// here, License.
					VariableLicense = vars[0].Value.ToString();
					vars.Unlock();
				}
				catch { }
			}

			return true;
		}

		bool SaveCustomerSettings(XmlDocument xmlDoc_, XmlElement section_)
		{
			try
			{
				// Each old SOAP endpoint, compared without regard to case, is rewritten to its WEB
				// endpoint on the same scheme before saving. Any other custom URL is saved as it
				// is.
				if (DefaultLanguage != null)
				{
					SetXmlProperty(xmlDoc_, section_, "DefaultLanguage", DefaultLanguage);
				}

				//Check travel all outdated URLs and save them as the new updated URLs
				if (GlobalNameUrl.ToLower() == "https://globalname.norviradata.net/V3/SOAP/GlobalName".ToLower())
				{
					GlobalNameUrl = "https://globalname.norviradata.net/V3/WEB/GlobalName/doGlobalName";
				}
				else if (GlobalNameUrl.ToLower() == "http://globalname.norviradata.net/V3/SOAP/GlobalName".ToLower())
				{
					GlobalNameUrl = "http://globalname.norviradata.net/V3/WEB/GlobalName/doGlobalName";
				}
				SetXmlProperty(xmlDoc_, section_, "GlobalNameUrl", GlobalNameUrl);

				if (GlobalAddressUrl.ToLower() == "http://address.norviradata.net/V3/SOAP/GlobalAddress".ToLower())
				{
					GlobalAddressUrl = "http://address.norviradata.net/v3/WEB/GlobalAddress/doGlobalAddress";
				}
				else if (GlobalAddressUrl.ToLower() == "https://address.norviradata.net/V3/SOAP/GlobalAddress".ToLower())
				{
					GlobalAddressUrl = "https://address.norviradata.net/v3/WEB/GlobalAddress/doGlobalAddress";
				}
				SetXmlProperty(xmlDoc_, section_, "GlobalAddressUrl", GlobalAddressUrl);

				if (GlobalPhoneUrl.ToLower() == "http://globalphone.norviradata.net/V3/SOAP/GlobalPhone".ToLower())
				{
					GlobalPhoneUrl = "http://globalphone.norviradata.net/v4/WEB/GlobalPhone";
				}
				else if (GlobalPhoneUrl.ToLower() == "https://globalphone.norviradata.net/V3/SOAP/GlobalPhone".ToLower())
				{
					GlobalPhoneUrl = "https://globalphone.norviradata.net/v4/WEB/GlobalPhone";
				}
				SetXmlProperty(xmlDoc_, section_, "GlobalPhoneUrl", GlobalPhoneUrl);

				if (GlobalEmailUrl.ToLower() == "http://globalemail.norviradata.net/v3/SOAP/globalemail".ToLower())
				{
					GlobalEmailUrl = "http://globalemail.norviradata.net/v4/WEB/GlobalEmail/doGlobalEmail";
				}
				else if (GlobalEmailUrl.ToLower() == "https://globalemail.norviradata.net/v3/SOAP/globalemail".ToLower())
				{
					GlobalEmailUrl = GlobalEmailV4Url;
				}
				SetXmlProperty(xmlDoc_, section_, "GlobalEmailUrl", GlobalEmailUrl);
				
				SetXmlProperty(xmlDoc_, section_, "Proxy", Proxy.ToString());
				SetXmlProperty(xmlDoc_, section_, "ProxyUrl", ProxyUrl);
				SetXmlProperty(xmlDoc_, section_, "ProxyUser", IxsaVan.EncryptString(ProxyUser));
				SetXmlProperty(xmlDoc_, section_, "ProxyPassword", IxsaVan.EncryptString(ProxyPassword));
				SetXmlProperty(xmlDoc_, section_, "Compression", Compression.ToString());
				// DisableTips is loaded as DisableBalloonTips but is not saved here.
				SetXmlProperty(xmlDoc_, section_, "TransmissionThreads", TransmissionThreads.ToString());
				SetXmlProperty(xmlDoc_, section_, "RecordsPerTransmission", RecordsPerTransmission.ToString());
				SetXmlProperty(xmlDoc_, section_, "Retries", Retries.ToString());
				SetXmlProperty(xmlDoc_, section_, "TimeOut", TimeOut.ToString());
				SetXmlProperty(xmlDoc_, section_, "AbortOnFailure", AbortOnFailure.ToString());

				SetXmlProperty(xmlDoc_, section_, "RequestOptions", RequestOptions);
				SetXmlProperty(xmlDoc_, section_, "RequestRecordOptions", RequestRecordOptions);
				SetXmlProperty(xmlDoc_, section_, "OnPremiseOptions", OnPremiseOptions);
				
				SetXmlProperty(xmlDoc_, section_, "DataPath", DataFilePath);
				SetXmlProperty(xmlDoc_, section_, "ProcessingMode", ProcessingMode.ToString());
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Mode="Overwrite" replaces the built-in list. Any other Mode appends the file's codes
		/// after the built-in ones, so a code can appear twice. One bad Product attribute makes the
		/// whole list unchanged and returns false.
		/// </summary>
		bool LoadResultCodes(XmlElement section_)
		{
			try
			{
				XmlElement rcSec = (XmlElement)section_.GetElementsByTagName("ResultCodes")[0];
				XmlNodeList rcs = rcSec.GetElementsByTagName("ResultCode");
				MDBinaryEvaluator.EvalField[] temp;
				int i;

				//Create an array to hold all the New Result codes
				if (rcSec.GetAttribute("Mode") == "Overwrite")
				{
					temp = new MDBinaryEvaluator.EvalField[rcs.Count];
					i = 0;
				}
				else
				{
					temp = new MDBinaryEvaluator.EvalField[ResultCodes.Length + rcs.Count];
					Array.Copy(ResultCodes, temp, ResultCodes.Length);
					i = ResultCodes.Length;
				}

				//loop through them and put them into there apropriate result code fields
				for (int j = 0; j < rcs.Count; j++)
				{
					string productType = ((XmlElement)rcs[j]).GetAttribute("Product");
					string code = ((XmlElement)rcs[j]).GetAttribute("Code");
					string desc = ((XmlElement)rcs[j]).GetAttribute("Description");

					eResultCodeType type = (eResultCodeType)Enum.Parse(typeof(eResultCodeType), productType);

					temp[i++] = new MDBinaryEvaluator.EvalField((int)type, code, desc);
				}

				ResultCodes = temp;
			}
			catch
			{
				return false;
			}

			return true;
		}
		/// <summary>
		/// Copies the ResultCodes element of the old file into the new section. If the old section
		/// is null or has no ResultCodes element, it returns false and nothing is copied.
		/// </summary>
		bool SaveResultCodes(XmlDocument xmlDoc_, XmlElement section_, XmlElement originalSection_)
		{
			try
			{
				XmlElement originalRC = (XmlElement)originalSection_.GetElementsByTagName("ResultCodes")[0];
				XmlNode copyRC = xmlDoc_.ImportNode(originalRC, true);
				section_.AppendChild(copyRC);
			}
			catch
			{
				return false;
			}

			return true;
		}

		#endregion

		/// <summary>
		/// Returns NoErrors for a valid P22 license, or for a P28 suite license that passes its own
		/// test. A credit license (option O7, CloudOnly) is also NoErrors while its date is valid.
		/// An expired date gives demo mode only when P38 passes. Empty or null input ends as
		/// NoErrorsDemo, but null throws first on Equals.
		/// </summary>
		public eLicenseTest TestLicense(String license_, out DateTime expiration_, out int customerId_)
		{
			expiration_ = new DateTime();
			bool licenseValid = true;
			customerId_ = 0;

			// Keeps OptsUseCredits only when testing the MD_LICENSE value and it was already on.
			// Otherwise it is reset before the O7 check below.
			if (license_.Equals(System.Environment.GetEnvironmentVariable("MD_LICENSE")) && OptsUseCredits)
			{
				OptsUseCredits = true;
			}
			else
			{
				OptsUseCredits = false;
			}

			eLicenseTest licenseStatus = eLicenseTest.LicenseMissing;
			try
			{
				mdLicense tester = new mdLicense();
				tester.SetLicense(license_, "NOVALUE", "NOVALUE");

				mdLicense.eTestResults testStatus = tester.TestLicense("P22");

				// Check for P28, the mdGlobalImage suite key, make sure that they are alowed to use mdGV suite data
				if (testStatus != mdLicense.eTestResults.NoError)
				{
					if (tester.GetProduct() == "P28")
					{
						testStatus = tester.TestLicense("P28");
					}
				}

				if (tester.GetProductOptions().Contains("O7") && ProcessingMode == eProcessingMode.CloudOnly)
				{
					OptsUseCredits = true;
				}

				if (tester.GetLicenseExpirationDate() != "")
				{
					// Parsed with the current culture. A value that can't be parsed throws and is
					// reported as DllsMissing.
					expiration_ = DateTime.Parse(tester.GetLicenseExpirationDate());
				}
				Int32.TryParse(tester.GetSerialNumber(), out customerId_);

				licenseValid = tester.IsLicenseDateValid();
				tester.Dispose();

				//If license date is expired and we dont need credits, then return the expired error
				if (OptsUseCredits && licenseValid)
				{
					LicenseCreditInfo = GetCreditAvailable(license_);

					testStatus = mdLicense.eTestResults.NoError;
				}
				else if (LicenseHasDemoMode(license_) && !licenseValid)
				{
					licenseStatus = eLicenseTest.NoErrorsDemo;
				}

				if (testStatus == mdLicense.eTestResults.NoError)
				{
					licenseStatus = eLicenseTest.NoErrors;
				}
				else if (licenseStatus != eLicenseTest.NoErrorsDemo)
				{
					// Matches either InvalidProduct alone or exactly
					// InvalidLicense|InvalidProduct. Other failure flags leave the status at
					// LicenseMissing.
					if (testStatus == (mdLicense.eTestResults.InvalidLicense | mdLicense.eTestResults.InvalidProduct) ||
					    testStatus == mdLicense.eTestResults.InvalidProduct)
					{
						licenseStatus = eLicenseTest.InvalidLicense;
					}
				}
				
				//Remove us of credits if expired
				if (!licenseValid && OptsUseCredits)
				{
					OptsUseCredits = false;
					return eLicenseTest.LicenseExpired;
				}

				// Flag test, so LicenseExpired combined with other bits still reports expired,
				// unless the status was already NoErrors and returned above.
				if ((testStatus & mdLicense.eTestResults.LicenseExpired) != 0)
				{
					return eLicenseTest.LicenseExpired;
				}
			}
			catch (Exception)
			{
				licenseStatus = eLicenseTest.DllsMissing;
			}

			// Runs after the catch, so an empty license reports NoErrorsDemo even when the license
			// DLL failed to load.
			if (String.IsNullOrEmpty(license_))
			{
				licenseStatus = eLicenseTest.NoErrorsDemo;
			}

			return licenseStatus;
		}

		/// <summary>
		/// Returns empty when credits are off or the service reply starts with "Error".
		/// </summary>
		private string GetCreditAvailable(String license_)
		{
			String creditInfoString = String.Empty;
			if (OptsUseCredits)
			{
				CheckCreditInfo creditInfo = new CheckCreditInfo();
				creditInfoString = creditInfo.CreditAvailable(license_);
				if (creditInfoString.StartsWith("Error"))
				{
					creditInfoString = String.Empty;
				}
			}

			return creditInfoString;
		}

		/// <summary>
		/// Sets OptsUseCredits as a side effect. A null or empty license leaves its previous value
		/// unchanged.
		/// </summary>
		public bool LicenseUseCredits(String license_, bool isCloudOnly)
		{
			if (!string.IsNullOrEmpty(license_))
			{
				OptsUseCredits = false;
				try
				{
					mdLicense tester = new mdLicense();
					tester.SetLicense(license_, "NOVALUE", "NOVALUE");
					tester.TestLicense("P22");

					if (tester.GetProductOptions().Contains("O7") && isCloudOnly)
					{
						OptsUseCredits = true;
					}
					tester.Dispose();
				}
				catch { }
			}

			return OptsUseCredits;
		}

		public bool GetCustomerId(String license_, out int customerId_)
		{
			bool rtnVal = false;
			customerId_ = 0;

			try
			{
				mdLicense tester = new mdLicense();
				tester.SetLicense(license_, "NOVALUE", "NOVALUE");
				tester.TestLicense("P22");

				rtnVal = Int32.TryParse(tester.GetSerialNumber(), out customerId_);
				tester.Dispose();
			}
			catch { }

			return rtnVal;
		}

		/// <summary>
		/// Prefers the package-variable license over the one from the config file. It returns 0
		/// when the serial number can't be parsed.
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

		private bool LicenseHasDemoMode(String license_)
		{
			try
			{
				mdLicense tester = new mdLicense();
				tester.SetLicense(license_, "NOVALUE", "NOVALUE");

				mdLicense.eTestResults testStatus;

				testStatus = tester.TestLicense("P38");
				tester.Dispose();

				if (testStatus == mdLicense.eTestResults.NoError)
				{
					return true;
				}
			}
			catch { }

			return false;
		}

		/// <summary>
		/// Stops at the first service that answers. Order: name, address, phone, e-mail.
		/// </summary>
		public bool LicenseHasCloudService()
		{
			string errorMessage = null;

			GlobalNameService globalName = new GlobalNameService(this);
			GlobalAddressService globalAddress = new GlobalAddressService(this);
			GlobalPhoneService globalPhone = new GlobalPhoneService(this);
			GlobalEmailService globalEmail = new GlobalEmailService(this);

			GlobalCloudServices[] cloudServices = new GlobalCloudServices[] {globalName, globalAddress, globalPhone, globalEmail};
			foreach (var service in cloudServices)
			{
				if (service.TestWebService(out errorMessage, 1))
				{
					return true;
				}
			}

			return false;
		}

		public string CheckForRequiredDlls()
		{
			string result = null;
			if (!CheckForMainDll())
			{
				result = LocalResources.GetString("advMissingRequiredDll");
			}
			return result;
		}

		/// <summary>
		/// The country string is one or more "G"-prefixed numeric ISO codes. Each is turned into an
		/// ISO3 code, joined with commas. Returns null when the P22 test fails, and "DllsMissing"
		/// on an exception.
		/// </summary>
		public string GetLicensedCountryList(String license_)
		{
			string countries = null;
			try
			{
				mdLicense tester = new mdLicense();
				tester.SetLicense(license_, "NOVALUE", "NOVALUE");

				mdLicense.eTestResults testStatus = tester.TestLicense("P22");
				if (testStatus == mdLicense.eTestResults.NoError)
				{
					IsoConverter.LoadIsoResourceDataFromFile(Resources.CountryIsoList);

					if (tester.GetCountry().Count(c=>c == 'G') > 1)
					{
						string[] countryArray = tester.GetCountry().Split('G');
						foreach (string countryStr in countryArray)
						{
							if (!string.IsNullOrEmpty(countryStr))
							{
								countries += IsoConverter.NumericIsoCodeToIso3(countryStr) + ",";
							}
						}
						countries = countries.TrimEnd(',');
					}
					else
					{
						countries = IsoConverter.NumericIsoCodeToIso3(tester.GetCountry().TrimStart('G'));
					}

				}
				tester.Dispose();
			}
			catch (Exception)
			{
				eLicenseTest temp = eLicenseTest.DllsMissing;
				return temp.ToString();
			}
			return countries;
		}

		public int GetLicensedCountryCount(String license_)
		{
			int countryCount = 0;
			try
			{
				mdLicense tester = new mdLicense();
				tester.SetLicense(license_, "NOVALUE", "NOVALUE");

				mdLicense.eTestResults testStatus = tester.TestLicense("P22");
				if (testStatus == mdLicense.eTestResults.NoError)
				{
					countryCount = tester.GetCountry().Count(c => c == 'G');

					//If they have the AA license with country auth set, lets count all available countries
					if (countryCount == 1 && tester.GetCountry().Equals("G900"))
					{
						IsoConverter.LoadIsoResourceDataFromFile(Resources.CountryIsoList);
						countryCount = IsoConverter.GetNumericIsoCodeCount();
					}
				}
				tester.Dispose();
			}
			catch (Exception)
			{
				// -1 separates a failure to load or run the license DLL from a count of 0, which
				// means an invalid license or no countries.
				return -1;
			}

			return countryCount;
		}

		//Verify the resource DLLs are installed correctly
		static private bool CheckForMainDll()
		{
			IntPtr mainModule = LoadLibrary("mdGlobalAddr.dll");
			if (mainModule != IntPtr.Zero)
			{
				FreeLibrary(mainModule);
				return true;
			}
			
			return false;
		}
	}
}
