using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Windows.Forms;

using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using TalriRex;
using System.Xml;
using System.IO;
using QuadeVik;
using System.ComponentModel.Design;
using System.Drawing;
using System.Resources;
using System.ComponentModel; 

namespace DorneVan
{
    /// <summary>
    /// Contains all the settings information for this SSIS component
    /// </summary>
    public class PropertySettings : MDSSISSettings
    {
        /// <summary>
        /// Identifies which forms, so we can save the position and size
        /// </summary>
        public enum eForms
        {
            /// <summary>
            /// Values must stay contiguous from zero because each one indexes WindowPositions,
            /// which is sized by the member count. The names are also passed to the window-position
            /// load and save helpers, so renaming a member changes what is read and written.
            /// </summary>
            Property,
            AdvancedConfiguration,
            ConfigurationTest,
            OutputColumns,
            DSNSource,
            FilterBuilder,
            FilterName,
            Errors,
            About,
            WebServiceTest
        }

        /// <summary>
        /// Contains the result for testing the license
        /// </summary>
        public enum eLicenseTest
        {
            NoErrors,
            DllsMissing,
            LicenseMissing,
            LicenseExpired,
            NotEnterprise
        }

        /// <summary>
        /// Enum flag of the licenses that this component supports
        /// </summary>
        public enum eLicenses 
        {
            /// <summary>
            /// Flag values combined with bitwise OR. LoadLicense compares them by subset, so each
            /// product needs its own bit. GetLicensedProducts sets the Property bit with the
            /// literal 0x1.
            /// </summary>
            None = 0x0,
            Property = 0x1,
        }
        /// <summary>
        /// Reset to false at the start of every TestLicense call. Set only when the license options
        /// contain "O7".
        /// </summary>
        public bool OptsUseCredits = false;
        /// <summary>
        /// Path for the configuration file
        /// </summary>
        public string ConfigFilePath;

        /// <summary>
        /// File name for the configuration file
        /// </summary>
        private string ConfigFile;

        /// <summary>
        /// The license that is to be used, only contains 24 characters
        /// </summary>
        public string License = "";

        /// <summary>
        /// The license that is set with the variables
        /// </summary>
        public string VariableLicense = "";

        /// <summary>
        /// Gets the licensed products that can be used from the license
        /// </summary>
        public eLicenses LicensedProducts = eLicenses.None;

        /// <summary>
        /// Where the data files are stored
        /// </summary>
        public string DataPath = "";

        /// <summary>
        /// Shows balloon tips
        /// </summary>
        public bool EnableTips = true;

        /// <summary>
        /// The license's expiration date
        /// </summary>
        public DateTime LicenseExpiration = new DateTime();

        /// <summary>
        /// The credit information of the license
        /// </summary>
        public string LicenseCreditInfo = string.Empty;

        /// <summary>
        /// Web service URL
        /// </summary>
        public string WSPropertyUrl = "https://property.service.example/v4/WEB/LookupProperty"; // This is the default address for the webservice
        /// <summary>
        /// A stored URL equal to this value is ignored on load, so configs still holding it pick up
        /// WSPropertyUrl instead.
        /// </summary>
        public string WSPreviousUrl = "https://property.service.example/v3/SOAP/Service.svc"; // This is the default address for the webservice
        /// <summary>
        /// Use proxy when processing web services
        /// </summary>
        public bool WSProxy = false;

        /// <summary>
        /// Proxy URL
        /// </summary>
        public string WSProxyUrl = "";

        /// <summary>
        /// User for the proxy
        /// </summary>
        public string WSProxyUser = "";

        /// <summary>
        /// Password for the proxy
        /// </summary>
        public string WSProxyPassword = "";

        /// <summary>
        /// Gzip compression is used when processing records
        /// </summary>
        public bool WSCompression = true;

        /// <summary>
        /// The number of threads to simultaneously process records.
        /// </summary>
        public int WSTransmissionThreads = 5;

        /// <summary>
        /// The number of records to send per threaded transmission.
        /// </summary>
        public int WSRecordsPerTransmission = 100;

        /// <summary>
        /// If there is an issue with a record, it will retry this many times
        /// </summary>
        public int WSRetries = 3;

        /// <summary>
        /// If the web call doesn't complete in this many seconds, it aborts. Use 0 to disable
        /// </summary>
        public int WSTimeOut = 300;

        /// <summary>
        /// Stops processing if an individual record cannot be retried or if a portion of the transmission cannot be processed due to a corrupted transmission packet.
        /// </summary>
        public bool WSAbortOnFailure = true;

        /// <summary>
        /// The dimensions of all forms
        /// </summary>
        private Rectangle[] WindowPositions = new Rectangle[Enum.GetValues(typeof(eForms)).Length];

        /// <summary>
        /// The default result codes
        /// </summary>
        private static MDBinaryEvaluator.EvalField[] DefaultResultCodes =
        { 
            new MDBinaryEvaluator.EvalField((int)eResultCodeType.Property, "YS01", ""),
            new MDBinaryEvaluator.EvalField((int)eResultCodeType.Property, "YS02", ""),
            new MDBinaryEvaluator.EvalField((int)eResultCodeType.Property, "YS03", ""),
            new MDBinaryEvaluator.EvalField((int)eResultCodeType.Property, "YS04", ""),
            new MDBinaryEvaluator.EvalField((int)eResultCodeType.Property, "YS05", ""),
            new MDBinaryEvaluator.EvalField((int)eResultCodeType.Property, "YE01", ""),
            new MDBinaryEvaluator.EvalField((int)eResultCodeType.Property, "YE02", ""),
            new MDBinaryEvaluator.EvalField((int)eResultCodeType.Property, "YE03", ""),
            new MDBinaryEvaluator.EvalField((int)eResultCodeType.Property, "GS01", ""),
            new MDBinaryEvaluator.EvalField((int)eResultCodeType.Property, "GS02", ""),
            new MDBinaryEvaluator.EvalField((int)eResultCodeType.Property, "GS03", ""),
            new MDBinaryEvaluator.EvalField((int)eResultCodeType.Property, "GS05", ""),
            new MDBinaryEvaluator.EvalField((int)eResultCodeType.Property, "GS06", ""),
            new MDBinaryEvaluator.EvalField((int)eResultCodeType.Property, "GE01", ""),
            new MDBinaryEvaluator.EvalField((int)eResultCodeType.Property, "GE02", "")
        };

        /// <summary>
        /// Contains the old result codes that has no changes
        /// </summary>
        public MDBinaryEvaluator.EvalField[] ResultCodes;

        /// <summary>
        /// Which processing modes are available
        /// </summary>
        public enum eProcessingMode
        {
            /// <summary>
            /// There is only one mode, and nothing shown here stores or reads the choice.
            /// </summary>
            WebServices
        }

        /// <summary>
        /// Identifies which Result code type it is
        /// </summary>
        public enum eResultCodeType
        {
            /// <summary>
            /// Member names are parsed case-sensitively from the "Product" attribute in
            /// LoadResultCodes. Renaming one makes every saved custom result code fail to load.
            /// </summary>
            Property
        }

        /// <summary>
        /// Set the default result codes too
        /// </summary>
        public PropertySettings()
            : base()
        {
            // CommonApplicationData is shared by all users on the machine, so one config file
            // serves every account.
            ConfigFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Norvira DATA\Property");
            ConfigFile = Path.Combine(ConfigFilePath, "Property.SSIS.Config");

            // Loads the resource strings into the default result codes
            ComponentResourceManager resourceManager = new MDForm.SingleAssemblyComponentResourceManager(typeof(TalriRex.Resources.PropertyLoc));
            // Each description comes from resource "pcRes" plus the code, e.g. "pcResYS01". This
            // writes into the static array, so it runs again on every construction.
            for (int i = 0; i < DefaultResultCodes.Length; ++i)
                DefaultResultCodes[i].Description = resourceManager.GetString("pcRes" + DefaultResultCodes[i].Code);

            // ResultCodes gets its own array, so LoadResultCodes can replace or grow it without
            // altering the defaults.
            ResultCodes = new MDBinaryEvaluator.EvalField[DefaultResultCodes.Length];
            Array.Copy(DefaultResultCodes, ResultCodes, DefaultResultCodes.Length);
        }

        ///<summary>
        /// Saves the window positions
        ///</summary>
        public void SaveWindowPos(Form window_, eForms form_)
        {
            // The slot is passed by ref so the helper writes the rectangle straight into
            // WindowPositions.
            SaveWindowPos(window_, ref WindowPositions[(int)form_]);
        }

        /// <summary>
        /// Sets the window positions if none was previously saved
        /// </summary>
        public void SetWindowPos(Form window_, eForms form_)
        {
            // A form that was never saved still has an empty Rectangle in its slot.
            SetWindowPos(window_, WindowPositions[(int)form_]);
        }

        /// <summary>
        /// Loads the save file, and populates the fields with the data
        /// </summary>
        /// <returns>True means no errors were found</returns>
        public bool Load(IDTSVariableDispenser100 variableDisp_)
        {
            XmlDocument xmlDoc = new XmlDocument();

            // Any exception, including a missing file, returns false. Every step after the failing
            // one is skipped and those fields keep their current values.
            try
            {
                xmlDoc.Load(ConfigFile);
                XmlElement section = (XmlElement)xmlDoc.GetElementsByTagName("Property")[0];

                LoadLicense(section);
                LoadDataPath(section);
                LoadWebServiceSettings(section, variableDisp_);

                // Runs after the XML settings so package variables override the file's thread
                // count. It also records a variable license.
                LoadVariables(variableDisp_);
                LoadWindowPositions(ref WindowPositions, Enum.GetNames(typeof(eForms)), section);
                LoadRecentlyUsedCfgFiles(section);
                LoadRecentlyUsedDSNSources(section);
                LoadFilters(section);
                // On any failure this keeps the default result codes and only returns false, so it
                // never fails Load.
                LoadResultCodes(section);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Saves to the xml file
        /// </summary>
        public bool Save()
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement section;

            // Load doc that has the original result codes, instead of the already modified ones
            XmlElement originalSection;
            // The ResultCodes section is copied from the file on disk, not from the in-memory
            // ResultCodes. If the file cannot be read, the new file is written with no ResultCodes
            // section.
            try
            {
                XmlDocument originalDoc = new XmlDocument();
                originalDoc.Load(ConfigFile);

                originalSection = (XmlElement)originalDoc.GetElementsByTagName("Property")[0];
            }
            catch
            {
                originalSection = null;
            }

            try
            {
                section = xmlDoc.CreateElement("Property");

                SaveLicense(xmlDoc, section);
                SaveDataPath(xmlDoc, section);
                SaveWebServiceSettings(xmlDoc, section);

                // Window sizes
                SaveWindowPositions(WindowPositions, Enum.GetNames(typeof(eForms)), xmlDoc, section);
                SaveRecentlyUsedCfgFiles(xmlDoc, section);
                SaveRecentlyUsedDSNSources(xmlDoc, section);
                SaveFilters(xmlDoc, section);

                xmlDoc.AppendChild(section);

                // The return value is ignored, so a missing original section does not stop the
                // save.
                SaveResultCodes(xmlDoc, section, originalSection);

                // Created only right before writing, so the first save on a fresh machine
                // succeeds.
                if (!Directory.Exists(this.ConfigFilePath))
                    Directory.CreateDirectory(this.ConfigFilePath);
                xmlDoc.Save(ConfigFile);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Saves the license information
        /// </summary>
        private bool SaveLicense(XmlDocument xmlDoc_, XmlElement section_)
        {
            SetXmlProperty(xmlDoc_, section_, "License", License);
            return true;
        }

        /// <summary>
        /// Loads the license information
        /// </summary>
        private bool LoadLicense(XmlElement section_)
        {
            // The file license is loaded first. An environment license may then replace it.
            // TestLicense is called only for its side effects on OptsUseCredits and
            // LicenseCreditInfo.
            string environmentLicense = "";
            eLicenses environmentLicensedProducts = eLicenses.None;
            DateTime environmentLicenseExpiration = new DateTime();
            DateTime installedLicenseExpiration = new DateTime();
            
            // License
            this.License = GetXmlProperty(section_, "License", this.License);
            int customerId;
            TestLicense(License, out installedLicenseExpiration, out customerId);
            LicensedProducts = GetLicensedProducts(License, ref LicenseExpiration);
            
            // Check environment license
            try
            {
                // Yields null when the variable is unset. IsNullOrEmpty below then skips the
                // comparison and the method returns true.
                environmentLicense = Environment.GetEnvironmentVariable("MD_LICENSE");
                environmentLicensedProducts = GetLicensedProducts(environmentLicense, ref environmentLicenseExpiration);
            }
            catch { }
            if (!string.IsNullOrEmpty(environmentLicense))
            {
                // True when the environment date is later, or when the environment date is unset
                // but the file date is set. It is false whenever the file date is unset.
                bool expiredInstall = BetterExpiration(environmentLicenseExpiration, LicenseExpiration);

                // Replace when the environment grants a strict superset of products (file None,
                // environment Property: 1 & 0 == 0, so replace). Also replace when the products
                // are equal and BetterExpiration returned true.
                if ((environmentLicensedProducts != LicensedProducts && (environmentLicensedProducts & LicensedProducts) == LicensedProducts) ||
                    (environmentLicensedProducts == LicensedProducts && expiredInstall != false))
                {
                    License = environmentLicense;
                    LicensedProducts = environmentLicensedProducts;
                    LicenseExpiration = environmentLicenseExpiration;
                }

                // Returns false with an environment license present if nothing is licensed, the
                // license is empty, or BetterExpiration returned true. Without one, the method
                // always returns true.
                if (LicensedProducts == eLicenses.None || License == "" || expiredInstall)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Gets the NorviraData data path
        /// </summary>
        private bool LoadDataPath(XmlElement section_)
        {
            string envDataPath = "";
            EnableTips = GetXmlProperty(section_, "EnableBalloonTips", EnableTips);
            try
            {
                DataPath = GetXmlProperty(section_, "DataPath", DataPath);
            }
            catch
            {
            }

            // Try environment data path
            try
            { envDataPath = Environment.GetEnvironmentVariable("MD_DATA_PATH"); }
            catch { }

            // The environment path is used only when the stored path does not exist and the
            // environment path does. Directory.Exists returns false for null or empty.
            if (!Directory.Exists(DataPath) && Directory.Exists(envDataPath))
                DataPath = envDataPath;

            return true;
        }

        /// <summary>
        /// Saves the NorviraData data path
        /// </summary>
        private bool SaveDataPath(XmlDocument xmlDoc_, XmlElement section_)
        {
            SetXmlProperty(xmlDoc_, section_, "EnableBalloonTips", EnableTips.ToString());
            SetXmlProperty(xmlDoc_, section_, "DataPath", DataPath);
            return true;
        }

        /// <summary>
        /// Loads the Web Service credentials
        /// </summary>
        private bool LoadWebServiceSettings(XmlElement section_, IDTSVariableDispenser100 variableDisp_)
        {
            try
            {
                // A missing WebServices element throws and is caught, so every field keeps its
                // default. A failure partway leaves the earlier fields loaded and the later ones
                // at their defaults.
                XmlElement dataSection = (XmlElement)section_.GetElementsByTagName("WebServices")[0];
                string URL = string.Empty;
                // A missing or empty URL falls back to the current WSPropertyUrl.
                URL = string.IsNullOrEmpty(GetXmlProperty(dataSection, "URL", URL)) ? this.WSPropertyUrl : GetXmlProperty(dataSection, "URL", URL);
                if(URL.CompareTo(WSPreviousUrl) != 0)
                    this.WSPropertyUrl = URL;
                WSProxy = GetXmlProperty(dataSection, "Proxy", WSProxy);
                WSProxyUrl = GetXmlProperty(dataSection, "ProxyURL", WSProxyUrl);
                // Credentials are stored encrypted. An unreadable value decrypts to an empty
                // string rather than throwing.
                WSProxyUser = IxsaVan.DecryptString(GetXmlProperty(dataSection, "ProxyUser", ""));
                WSProxyPassword = IxsaVan.DecryptString(GetXmlProperty(dataSection, "ProxyPassword", ""));
                WSCompression = GetXmlProperty(dataSection, "Compression", WSCompression);
                WSTransmissionThreads = GetXmlProperty(dataSection, "TransmissionThreads", WSTransmissionThreads);
                WSRecordsPerTransmission = GetXmlProperty(dataSection, "RecordsPerTransmission", WSRecordsPerTransmission);
                WSRetries = GetXmlProperty(dataSection, "Retries", WSRetries);
                WSTimeOut = GetXmlProperty(dataSection, "TimeOut", WSTimeOut);
                WSAbortOnFailure = GetXmlProperty(dataSection, "AbortOnFailure", WSAbortOnFailure);
            }
            catch { }

            return true;
        }

        /// <summary>
        /// Saves the Web Service credentials
        /// </summary>
        private bool SaveWebServiceSettings(XmlDocument xmlDoc_, XmlElement section_)
        {
            try
            {
                XmlElement dataSection = xmlDoc_.CreateElement("WebServices");

                SetXmlProperty(xmlDoc_, dataSection, "URL", this.WSPropertyUrl);
                SetXmlProperty(xmlDoc_, dataSection, "Proxy", WSProxy.ToString());
                SetXmlProperty(xmlDoc_, dataSection, "ProxyURL", WSProxyUrl);
                // EncryptString returns an empty string on failure, so a credential that cannot be
                // encrypted is saved as empty.
                SetXmlProperty(xmlDoc_, dataSection, "ProxyUser", IxsaVan.EncryptString(WSProxyUser));
                SetXmlProperty(xmlDoc_, dataSection, "ProxyPassword", IxsaVan.EncryptString(WSProxyPassword));
                SetXmlProperty(xmlDoc_, dataSection, "Compression", WSCompression.ToString());
                SetXmlProperty(xmlDoc_, dataSection, "TransmissionThreads", WSTransmissionThreads.ToString());
                SetXmlProperty(xmlDoc_, dataSection, "RecordsPerTransmission", WSRecordsPerTransmission.ToString());
                SetXmlProperty(xmlDoc_, dataSection, "Retries", WSRetries.ToString());
                SetXmlProperty(xmlDoc_, dataSection, "TimeOut", WSTimeOut.ToString());
                SetXmlProperty(xmlDoc_, dataSection, "AbortOnFailure", WSAbortOnFailure.ToString());
                section_.AppendChild(dataSection);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Load the variables, these overwrite the xml file options, so these must be saved in the other parts of the program is updated
        /// </summary>
        private bool LoadVariables(IDTSVariableDispenser100 variableDisp_)
        {
            if (variableDisp_ != null)
            {
                try
                {
                    IDTSVariables100 variables = null;
                    // A variable that does not exist throws here, so the current thread count is
                    // kept. A value that does not parse sets the count to 0, because TryParse
                    // zeroes its out argument.
                    variableDisp_.LockForRead("WSTransmissionThreads");
                    variableDisp_.GetVariables(out variables);
                    int.TryParse(variables[0].Value.ToString(), out this.WSTransmissionThreads);
                    variables.Unlock();
                }
                catch { }

                // License variable
                try
                {
                    IDTSVariables100 variables = null;
                    // Only VariableLicense is set. License is left as is, and GetCustomerId
                    // prefers VariableLicense when it is non-empty.
                    variableDisp_.LockForRead("License");
                    variableDisp_.GetVariables(out variables);
                    this.VariableLicense = variables[0].Value.ToString();
                    variables.Unlock();
                }
                catch { }
            }
            return true;
        }

        /// <summary>
        /// Loads the result codes
        /// </summary>
        private bool LoadResultCodes(XmlElement section_)
        {
            // Defaults are restored first, so a missing section or a bad entry leaves exactly the
            // defaults.
            this.ResultCodes = new MDBinaryEvaluator.EvalField[DefaultResultCodes.Length];
            Array.Copy(DefaultResultCodes, this.ResultCodes, DefaultResultCodes.Length);

            try
            {
                XmlElement resultCodeSection = (XmlElement)section_.GetElementsByTagName("ResultCodes")[0];
                XmlNodeList resultCodes = resultCodeSection.GetElementsByTagName("ResultCode");

                MDBinaryEvaluator.EvalField[] tempResults;
                int startIndex;

                // "Overwrite" drops the defaults. Any other mode appends, e.g. 15 defaults plus 3
                // file entries gives 18.
                if (resultCodeSection.GetAttribute("Mode") == "Overwrite")
                {
                    tempResults = new MDBinaryEvaluator.EvalField[resultCodes.Count];
                    startIndex = 0;
                }
                else
                {
                    tempResults = new MDBinaryEvaluator.EvalField[this.ResultCodes.Length + resultCodes.Count];
                    Array.Copy(this.ResultCodes, tempResults, this.ResultCodes.Length);
                    startIndex = this.ResultCodes.Length;
                }

                for (int i = 0; i < resultCodes.Count; ++i)
                {
                    string product = ((XmlElement)resultCodes[i]).GetAttribute("Product");
                    string code = ((XmlElement)resultCodes[i]).GetAttribute("Code");
                    string description = ((XmlElement)resultCodes[i]).GetAttribute("Description");

                    // An unknown product name throws before ResultCodes is reassigned, so nothing
                    // from the file is kept.
                    eResultCodeType type = (eResultCodeType)Enum.Parse(typeof(eResultCodeType), product);
                    tempResults[startIndex++] = new MDBinaryEvaluator.EvalField((int)type, code, description);
                }
                this.ResultCodes = tempResults;
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Saves the result codes without changes
        /// </summary>
        private bool SaveResultCodes(XmlDocument xmlDoc_, XmlElement section_, XmlElement originalSection_)
        {
            try
            {
                // A null originalSection_ or a missing ResultCodes element throws, returns false,
                // and appends nothing. The deep import keeps every child code.
                XmlElement resultCodeSection = (XmlElement)originalSection_.GetElementsByTagName("ResultCodes")[0];
                XmlNode node = xmlDoc_.ImportNode(resultCodeSection, true);
                section_.AppendChild(node);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets the customer id
        /// </summary>
        public bool GetCustomerId(string license_, out int customerId_)
        {
            bool isValid = false;
            customerId_ = 0;

            try
            {
                // Test license key to check for Express key
                mdLicense testLic = new mdLicense();
                testLic.SetLicense(license_, "NOVALUE", "NOVALUE");
                testLic.TestLicense("P*");
                // Error = None and Key = the full id
                isValid = int.TryParse(testLic.GetSerialNumber(), out customerId_);
                testLic.Dispose();
            }
            catch { }

            return isValid;
        }
        public int GetCustomerId()
        {
            int customerId;
            // A variable license takes priority. The bool result is ignored, so an invalid license
            // yields 0.
            if (this.VariableLicense != "" )
                this.GetCustomerId(this.VariableLicense, out customerId);
            else
                this.GetCustomerId(this.License, out customerId);
            return customerId;
        }

        /// <summary>
        /// Test the license
        /// </summary>
        /// <returns>0 - no errors, 1 - don't have the full dlls, 2 - license test failed, 3 - license expired</returns>
        public PropertySettings.eLicenseTest TestLicense(string license_, out DateTime expiration_, out int customerId_)
        {
            // Besides the result, this resets OptsUseCredits and may update LicenseCreditInfo.
            expiration_ = new DateTime();
            customerId_ = 0;

            OptsUseCredits = false;
            try
            {
                // Test license key for license and if expired, else test license key to check if it is a Express key
                mdLicense.eTestResults error;
                mdLicense testLic = new mdLicense();
                testLic.SetLicense(license_, "NOVALUE", "NOVALUE");
                error = testLic.TestLicense("P34");
                // A license with "O7" counts as credit-based. Without "O7", "O2" or "O*", the
                // result is forced to InvalidProduct.
                if (testLic.GetProductOptions().Contains("O7"))
                    OptsUseCredits = true;
                else if(!testLic.GetProductOptions().Contains("O2") && !testLic.GetProductOptions().Contains("O*"))
                    error = mdLicense.eTestResults.InvalidProduct;
                
                // Get the expiration date too
                if (testLic.GetLicenseExpirationDate() != "")
                    expiration_ = DateTime.Parse(testLic.GetLicenseExpirationDate());

                // Error = None and Key = the full id
                int.TryParse(testLic.GetSerialNumber(), out customerId_);

                testLic.Dispose();

                // For a credit license the error is cleared when the license is not flagged
                // expired, has no expiration date, or expires today or later.
                if ((OptsUseCredits && ((error & mdLicense.eTestResults.LicenseExpired) != mdLicense.eTestResults.LicenseExpired))
                    || (OptsUseCredits && string.IsNullOrEmpty(testLic.GetLicenseExpirationDate()))
                    || (OptsUseCredits && expiration_ >= DateTime.Today))
                {
                    this.LicenseCreditInfo = GetCreditAvailable(license_);
                    error = mdLicense.eTestResults.NoError;
                }

                // Results are tested as bit flags. InvalidProduct is checked first, so a result
                // with both flags reports LicenseMissing. This method never returns DllsMissing or
                // NotEnterprise.
                if ((error & mdLicense.eTestResults.InvalidProduct) != 0)
                    return PropertySettings.eLicenseTest.LicenseMissing;
                if ((error & mdLicense.eTestResults.LicenseExpired) != 0)
                    return PropertySettings.eLicenseTest.LicenseExpired;
            }
            catch (Exception)
            {
                // Any exception, including an unparseable expiration date, is reported as
                // LicenseMissing.
                return PropertySettings.eLicenseTest.LicenseMissing;
            }

            return PropertySettings.eLicenseTest.NoErrors;
        }

        /// <summary>
        /// Gets the products that can be used from the license and expiration date.
        /// </summary>
        public eLicenses GetLicensedProducts(string license_, ref DateTime expiration_)
        {
            // Returns None on any exception. expiration_ is overwritten only when the license
            // reports a date, otherwise the caller's value is kept.
            PropertySettings.eLicenses licensedProducts = PropertySettings.eLicenses.None;
            try
            {
                // Test license key to check for Express key
                mdLicense testLic = new mdLicense();
                testLic.SetLicense(license_, "NOVALUE", "NOVALUE");
                testLic.TestLicense("P*");
                // The Property bit is set only when the options contain "O2" or "O*" and the "P34"
                // test returns zero.
                if (testLic.GetProductOptions().Contains("O2") || testLic.GetProductOptions().Contains("O*"))
                    licensedProducts |= (PropertySettings.eLicenses)((testLic.TestLicense("P34") == 0) ? 0x1 : 0); // Set the bit if its valid

                // Get the expiration date too
                if (testLic.GetLicenseExpirationDate() != "")
                    expiration_ = DateTime.Parse(testLic.GetLicenseExpirationDate());

                testLic.Dispose();
            }
            catch { }

            return licensedProducts;
        }

        /// <summary>
        /// Determines if the newDate_ is a better expiration than the old date
        /// </summary>
        private bool BetterExpiration(DateTime newDate_, DateTime oldDate_)
        {
            // The default DateTime marks an unset date.
            DateTime date = new DateTime();

            if (oldDate_ == date) // Old date is invalid, use the new date
                return false;
            if (newDate_ == date) // New date is invalid, need to replace the old date
                return true;
            if (newDate_ > oldDate_) // The new date is further in the future
                return true;
            return false; // The old date is worse
        }

        /// <summary>
        /// Sets the license, as well as the license variables
        /// </summary>
        public void SetLicense(string license_)
        {
            // TestLicense is not called, so OptsUseCredits and LicenseCreditInfo are not
            // refreshed. If the new license reports no date, LicenseExpiration keeps its old
            // value.
            License = license_;
            LicensedProducts = GetLicensedProducts(License, ref LicenseExpiration);
        }

        private string GetCreditAvailable(string license_)
        {
            CheckCreditInfo info = new CheckCreditInfo();
            string creditInfo = info.CreditAvailable(license_);
            // A reply beginning with "Error" becomes an empty string, so callers see empty for
            // both failure and no information.
            if (creditInfo.StartsWith("Error"))
                creditInfo = "";
            return creditInfo;
        }
        /// <summary>
        /// Test the license
        /// </summary>
        private bool IsCreditLicense(string license_, out DateTime expiration_, out int customerId_)
        {
            // True only when the "P34" test returns NoError and the options contain "O7". There is
            // no expiry leniency here, unlike in TestLicense.
            expiration_ = new DateTime();
            customerId_ = 0;

            mdLicense.eTestResults error;
            mdLicense testLic = new mdLicense();
            testLic.SetLicense(license_, "NOVALUE", "NOVALUE");
            error = testLic.TestLicense("P34");
            if (error == mdLicense.eTestResults.NoError && testLic.GetProductOptions().Contains("O7"))
                return true;

            return false;
        }
    }
}
