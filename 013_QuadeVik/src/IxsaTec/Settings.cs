/*
 * Holds the component's options and saves them in an XML file under the common application data
 * folder, inside one BusinessCoder element. Load reads the file and runs the section loaders in a
 * fixed order. The license, the data path and the transmission-thread count can also come from
 * environment variables or package variables. Save rebuilds the element from the current fields
 * but copies the ResultCodes subtree unchanged from the file already on disk. The license helpers
 * wrap mdLicense to derive licensed products, an expiration and a customer id, and
 * QueryCustomerInfo stores the token server's result and package flags in fields.
 */
using QuadeVik;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace IxsaTec
{
    public class BusinessCoderSettings : MDSSISSettings
    {
        public enum eForms
        {
            BusinessCoder,
            AdvancedConfiguration,
            WebServiceTest,
            DSNSource,
            FilterBuilder,
            FilterName,
            Errors,
            About,
        }

        /// <summary>
        /// Of these values, TestLicense only ever returns NoErrors, LicenseMissing and
        /// LicenseExpired.
        /// </summary>
        public enum eLicenseTest
        {
            NoErrors,
            DllsMissing,
            LicenseMissing,
            LicenseExpired,
            NotEnterprise,
        }

        public enum eProcessingMode
        {
            WebServices,
        }

        /// <summary>
        /// Each product has its own bit, so GetLicensedProducts can OR them together and
        /// LoadLicense can test whether one license covers all the products of another.
        /// </summary>
        public enum eLicenses : int
        {
            None = 0,
            BusinessCoder = 1 << 0,
        }

        public enum eResultCodeType
        {
            BusinessCoder,
        }
        /// <summary>
        /// Holds the default table of 62 codes; the constructor gives each one Product 0 and the
        /// localized description stored under "pcRes" plus the code.
        /// </summary>
        private static string[] ResultCodeList = new string[]
        {
            "AS01","AS02","AS03","AS04","AS09","AS10","AS11","AS12","AS13","AS14","AS15","AS16","AS17","AS18","AS20",
            "AS23","AS24","AS25","AS26","AS27",
            "AE01","AE02","AE03","AE05","AE08","AE09","AE10","AE11","AE12","AE13","AE14","AE17", 
            "GS01","GS02","GS03","GS05","GS06","GS10", "GE01","GE02",
            "PS01","PS02","PS03","PS06","PS07","PS08","PS09","PS10","PS11","PS12","PE01","PE02","PE03","PE04","PE05",
            "FS01","FS02","FS03","FS04","FS05","FS06",
            "ES07",
        };

        private MDForm.SingleAssemblyComponentResourceManager localizedResources;
        public string License = "";
        public string LicenseCreditInfo = string.Empty;
        /// <summary>
        /// Derived from License by GetLicensedProducts; the same call fills LicenseExpiration, and
        /// a default DateTime there means the license has no date.
        /// </summary>
        public BusinessCoderSettings.eLicenses LicensedProducts;
        public DateTime LicenseExpiration;
        /// <summary>
        /// Filled from the package variable "License"; when it is non-empty, GetCustomerId() uses
        /// it in place of License.
        /// </summary>
        public string VariableLicense = "";
        public string DataPath = "";
        public string TokenServerURL = "https://token.service.example/v3/soap/service.svc";
        /// <summary>
        /// This is the base used for customer queries; in tester mode the token server and save
        /// paths overwrite it with TokenServerURL.
        /// </summary>
        public string TokenServerJsonURL = "https://creditservice.service.example/v3/JSON/service.svc";
        public bool WSProxy;
        /// <summary>
        /// Holds the default web service address; WSUrl starts with it and falls back to it
        /// whenever the configured URL is empty.
        /// </summary>
        public string WSPropertyUrl = "https://businesscoder.service.example/WEB/BusinessCoder/doBusinessCoderUS";
        public string WSUrl = "";
        public string WSProxyUrl = "";
        public string WSProxyUser = "";
        public string WSProxyPassword = "";
        public bool WSCompression = true;
        public int WSTransmissionThreads = 5;
        public int WSRecordsPerTransmission = 1;
        /// <summary>
        /// Sets how many times the token server is tried; zero or less means no request is made at
        /// all.
        /// </summary>
        public int WSRetries = 3;
        public int WSTimeOut = 100;
        public bool WSAbortOnFailure = true;
        public BusinessCoderData.eAction LicensedPackages;
        public BusinessCoderTokenService.eTokenServerResult TokenResult = BusinessCoderTokenService.eTokenServerResult.Unknown;
        public string ConfigFilePath;
        public string ConfigFile;
        /// <summary>
        /// Has one slot per eForms value, indexed by the enum's integer value and saved under its
        /// name, so adding a form to eForms enlarges this array automatically.
        /// </summary>
        private Rectangle[] WindowPositions = new Rectangle[Enum.GetValues(typeof(BusinessCoderSettings.eForms)).Length];

        public BusinessCoderSettings()
        {
            ConfigFilePath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), BusinessCoderConstants.CONFIG_PATH);
            ConfigFile = System.IO.Path.Combine(ConfigFilePath, "BusinessCoder.SSIS.Config");
            WSUrl = WSPropertyUrl;

            localizedResources = new MDForm.SingleAssemblyComponentResourceManager(typeof(TalriRex.Resources.BusinessCoderLoc));

            ResultCodes = new MDBinaryEvaluator.EvalField[ResultCodeList.Length];
            for (int i = 0; i < ResultCodeList.Length; ++i)
            {
                this.ResultCodes[i].Code = ResultCodeList[i];
                this.ResultCodes[i].Product = 0;
                this.ResultCodes[i].Description = localizedResources.GetString("pcRes" + ResultCodeList[i]);
            }
        }

        public void SaveWindowPos(Form window_, BusinessCoderSettings.eForms form_)
        {
            this.SaveWindowPos(window_, ref this.WindowPositions[(int)form_]);
        }

        public void SetWindowPos(Form window_, BusinessCoderSettings.eForms form_)
        {
            base.SetWindowPos(window_, this.WindowPositions[(int)form_]);
        }

        public bool OptsUseCredits;
        public MDBinaryEvaluator.EvalField[] ResultCodes;

        /// <summary>
        /// Any exception aborts the remaining loaders and returns false, while fields already
        /// loaded keep their new values; a missing file therefore returns false. The web service
        /// settings load before LoadVariables so that a package variable can override the file's
        /// thread count. LoadResultCodes runs last and builds on the table created by the
        /// constructor. The return values of the individual loaders are ignored.
        /// </summary>
        public bool Load(IDTSVariableDispenser100 variableDisp_)
        {
            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                xmlDoc.Load(ConfigFile);
                // Only the first BusinessCoder element in the document is used.
                XmlElement section = (XmlElement)xmlDoc.GetElementsByTagName("BusinessCoder")[0];

                this.LoadTokenServerURL(section);
                this.LoadLicense(section);
                this.LoadDataPath(section);
                this.LoadWebServiceSettings(section, variableDisp_);
                this.LoadVariables(variableDisp_);
                this.LoadWindowPositions(ref this.WindowPositions, Enum.GetNames(typeof(BusinessCoderSettings.eForms)), section);
                this.LoadRecentlyUsedCfgFiles(section);
                this.LoadRecentlyUsedDSNSources(section);
                this.LoadFilters(section);
                this.LoadResultCodes(section);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The previous file is read only to recover its ResultCodes subtree. If it is missing or
        /// unreadable, section stays null and SaveResultCodes fails quietly, so the new file is
        /// written without result codes. Failures in the other section writers are likewise
        /// ignored; only exceptions that reach this method's own catch return false.
        /// </summary>
        public bool Save()
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement section = null;

            try
            {
                XmlDocument previousDoc = new XmlDocument();
                previousDoc.Load(ConfigFile);
                section = (XmlElement)previousDoc.GetElementsByTagName("BusinessCoder")[0];
            }
            catch
            {
                section = null;
            }

            try
            {
                XmlElement newSection = xmlDoc.CreateElement("BusinessCoder");
                this.SaveLicense(xmlDoc, newSection);
                this.SaveDataPath(xmlDoc, newSection);
                this.SaveTokenServerURL(xmlDoc, newSection);
                this.SaveWebServiceSettings(xmlDoc, newSection);
                this.SaveWindowPositions(WindowPositions, Enum.GetNames(typeof(BusinessCoderSettings.eForms)), xmlDoc, newSection);
                this.SaveRecentlyUsedCfgFiles(xmlDoc, newSection);
                this.SaveRecentlyUsedDSNSources(xmlDoc, newSection);
                this.SaveFilters(xmlDoc, newSection);

                xmlDoc.AppendChild(newSection);

                this.SaveResultCodes(xmlDoc, newSection, section);

                if (!System.IO.Directory.Exists(ConfigFilePath))
                {
                    System.IO.Directory.CreateDirectory(ConfigFilePath);
                }
                xmlDoc.Save(ConfigFile);
            }
            catch
            {
                return false;
            }

            return true;
        }

        private bool SaveLicense(XmlDocument xmlDoc_, XmlElement section_)
        {
            this.SetXmlProperty(xmlDoc_, section_, "License", this.License);
            return true;
        }

        /// <summary>
        /// The license from the file is tested first, then the MD_LICENSE environment variable. The
        /// environment license replaces the file license when it covers a strict superset of the
        /// file's products, or the same products with a BetterExpiration result. For example, file
        /// products None and environment products BusinessCoder gives (1 != 0 and (1 &amp; 0) ==
        /// 0), so the environment license is adopted. False is returned only when the variable is
        /// set and the resulting license is empty or unlicensed, or exp is true; Load ignores this
        /// result.
        /// </summary>
        private bool LoadLicense(XmlElement section_)
        {
            string envLicense = "";
            BusinessCoderSettings.eLicenses envLicensed = eLicenses.None;

            DateTime originalExpiration = new DateTime();
            DateTime envExpiration = new DateTime();

            License = this.GetXmlProperty(section_, "License", License);

            int licCustId;
            TestLicense(License, out originalExpiration, out licCustId);
            LicensedProducts = GetLicensedProducts(License, ref LicenseExpiration);
            try
            {
                envLicense = Environment.GetEnvironmentVariable("MD_LICENSE");
                envLicensed = this.GetLicensedProducts(envLicense, ref envExpiration);
            }
            catch { }

            if (!String.IsNullOrEmpty(envLicense))
            {
                bool exp = BetterExpiration(envExpiration, LicenseExpiration);
                if ((envLicensed != LicensedProducts && (envLicensed & LicensedProducts) == LicensedProducts) || (envLicensed == LicensedProducts && exp))
                {
                    License = envLicense;
                    LicensedProducts = envLicensed;
                    LicenseExpiration = envExpiration;
                }
                // exp was computed before any replacement, so it always compares the environment
                // date with the file license's date.
                if ((LicensedProducts == eLicenses.None || License == "") || (exp))
                {
                    return false;
                }
            }
            return true;
        }

        private bool LoadTokenServerURL(XmlElement section_)
        {
            try
            {
                this.TokenServerURL = this.GetXmlProperty(section_, "TokenServerURL", this.TokenServerURL);
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// MD_DATA_PATH is used only when the configured path does not exist and the environment
        /// path does. Directory.Exists returns false for null, so an unset variable leaves DataPath
        /// unchanged.
        /// </summary>
        private bool LoadDataPath(XmlElement section_)
        {
            string envDataPath = "";

            try
            {
                this.DataPath = this.GetXmlProperty(section_, "DataPath", this.DataPath);
            }
            catch
            {
            }

            try
            {
                envDataPath = Environment.GetEnvironmentVariable("MD_DATA_PATH");
            }
            catch
            {
            }

            if (!Directory.Exists(this.DataPath))
            {
                if (Directory.Exists(envDataPath))
                {
                    this.DataPath = envDataPath;
                }
            }

            return true;
        }

        /// <summary>
        /// The JSON URL is written under the key "TokenServerURL", which LoadTokenServerURL reads
        /// into TokenServerURL. After a save and a load, that value therefore sits in
        /// TokenServerURL, while TokenServerJsonURL keeps its field default.
        /// </summary>
        private bool SaveTokenServerURL(XmlDocument xmlDoc_, XmlElement section_)
        {
            string tester = Environment.GetEnvironmentVariable("SSIS_TESTER");
            if (!string.IsNullOrEmpty(tester) && tester == "1")
            {
                this.TokenServerJsonURL = this.TokenServerURL;
            }
            this.SetXmlProperty(xmlDoc_, section_, "TokenServerURL", this.TokenServerJsonURL);
            return true;
        }

        private bool SaveDataPath(XmlDocument xmlDoc_, XmlElement section_)
        {
            this.SetXmlProperty(xmlDoc_, section_, "DataPath", this.DataPath);
            return true;
        }

        /// <summary>
        /// The fields are read in order, so an exception part-way through keeps the earlier values
        /// and leaves the later ones unchanged; a missing WebServices element changes nothing. The
        /// proxy user and password are stored through IxsaVan.EncryptString and read back through
        /// IxsaVan.DecryptString, with "" as the value read when the entry is absent.
        /// </summary>
        private bool LoadWebServiceSettings(XmlElement section_, IDTSVariableDispenser100 variableDisp_)
        {
            try
            {
                XmlElement section = (XmlElement)section_.GetElementsByTagName("WebServices")[0];

                this.WSUrl = String.IsNullOrEmpty(this.GetXmlProperty(section, "URL", this.WSUrl)) ? this.WSPropertyUrl : this.GetXmlProperty(section, "URL", this.WSUrl);                
                this.WSProxy = this.GetXmlProperty(section, "Proxy", this.WSProxy);
                this.WSProxyUrl = this.GetXmlProperty(section, "ProxyURL", this.WSProxyUrl);
                this.WSProxyUser = IxsaVan.DecryptString(this.GetXmlProperty(section, "ProxyUser", ""));
                this.WSProxyPassword = IxsaVan.DecryptString(this.GetXmlProperty(section, "ProxyPassword", ""));
                this.WSCompression = this.GetXmlProperty(section, "Compression", this.WSCompression);
                this.WSTransmissionThreads = this.GetXmlProperty(section, "TransmissionThreads", this.WSTransmissionThreads);
                this.WSRecordsPerTransmission = this.GetXmlProperty(section, "RecordsPerTransmission", this.WSRecordsPerTransmission);
                this.WSRetries = this.GetXmlProperty(section, "Retries", this.WSRetries);
                this.WSTimeOut = this.GetXmlProperty(section, "TimeOut", this.WSTimeOut);
                this.WSAbortOnFailure = this.GetXmlProperty(section, "AbortOnFailure", this.WSAbortOnFailure);
            }
            catch
            {
            }

            return true;
        }

        /// <summary>
        /// Writes the same names that LoadWebServiceSettings reads, with values converted by
        /// ToString; Save ignores the false returned on failure.
        /// </summary>
        private bool SaveWebServiceSettings(XmlDocument xmlDoc_, XmlElement section_)
        {
            try
            {
                XmlElement section = xmlDoc_.CreateElement("WebServices");

                this.SetXmlProperty(xmlDoc_, section, "URL", this.WSUrl);
                this.SetXmlProperty(xmlDoc_, section, "Proxy", this.WSProxy.ToString());
                this.SetXmlProperty(xmlDoc_, section, "ProxyURL", this.WSProxyUrl);
                this.SetXmlProperty(xmlDoc_, section, "ProxyUser", IxsaVan.EncryptString(this.WSProxyUser));
                this.SetXmlProperty(xmlDoc_, section, "ProxyPassword", IxsaVan.EncryptString(this.WSProxyPassword));
                this.SetXmlProperty(xmlDoc_, section, "Compression", this.WSCompression.ToString());
                this.SetXmlProperty(xmlDoc_, section, "TransmissionThreads", this.WSTransmissionThreads.ToString());
                this.SetXmlProperty(xmlDoc_, section, "RecordsPerTransmission", this.WSRecordsPerTransmission.ToString());
                this.SetXmlProperty(xmlDoc_, section, "Retries", this.WSRetries.ToString());
                this.SetXmlProperty(xmlDoc_, section, "TimeOut", this.WSTimeOut.ToString());
                this.SetXmlProperty(xmlDoc_, section, "AbortOnFailure", this.WSAbortOnFailure.ToString());

                section_.AppendChild(section);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each variable is read in its own try block, so a missing variable does not stop the
        /// other one from loading. If the value does not parse, int.TryParse writes 0 into
        /// WSTransmissionThreads.
        /// </summary>
        private bool LoadVariables(IDTSVariableDispenser100 variableDisp_)
        {
            if (variableDisp_ != null)
            {
                try
                {
                    IDTSVariables100 vars = null;
                    variableDisp_.LockForRead("WSTransmissionThreads");
                    variableDisp_.GetVariables(out vars);
                    int.TryParse(vars[0].Value.ToString(), out this.WSTransmissionThreads);
                    vars.Unlock();
                }
                catch { }
                try
                {
                    IDTSVariables100 vars = null;
                    variableDisp_.LockForRead("License");
                    variableDisp_.GetVariables(out vars);
                    this.VariableLicense = ((string)vars[0].Value.ToString());
                    vars.Unlock();
                }
                catch { }
            }
            return true;
        }

        /// <summary>
        /// With Mode="Overwrite" the file's codes replace the whole table. Otherwise they are
        /// appended after the existing entries: 62 defaults plus 3 file codes gives 65 entries,
        /// with the new ones at indexes 62 to 64. Each Product attribute must name an
        /// eResultCodeType value, or Enum.Parse throws. Because ResultCodes is assigned only after
        /// the loop, any failure leaves the table unchanged. Duplicate codes are kept as they are.
        /// </summary>
        private bool LoadResultCodes(XmlElement section_)
        {
            try
            {
                XmlElement section = (XmlElement)section_.GetElementsByTagName("ResultCodes")[0];
                XmlNodeList codes = section.GetElementsByTagName("ResultCode");

                int initialIndex;
                BusinessCoderSettings.eResultCodeType product;
                string productStr;
                string code;
                string description;
                QuadeVik.MDBinaryEvaluator.EvalField[] pcCodeArray;

                if (section.GetAttribute("Mode") == "Overwrite")
                {
                    pcCodeArray = new QuadeVik.MDBinaryEvaluator.EvalField[codes.Count];
                    initialIndex = 0;
                }
                else
                {
                    pcCodeArray = new QuadeVik.MDBinaryEvaluator.EvalField[this.ResultCodes.Length + codes.Count];
                    System.Array.Copy(this.ResultCodes, pcCodeArray, this.ResultCodes.Length);
                    initialIndex = this.ResultCodes.Length;
                }
                for (int i = 0; i < codes.Count; i++)
                {
                    productStr = ((XmlElement)codes[i]).GetAttribute("Product");
                    code = ((XmlElement)codes[i]).GetAttribute("Code");
                    description = ((XmlElement)codes[i]).GetAttribute("Description");

                    product = (BusinessCoderSettings.eResultCodeType)Enum.Parse(typeof(BusinessCoderSettings.eResultCodeType), productStr);
                    pcCodeArray[initialIndex++] = new MDBinaryEvaluator.EvalField((int)product, code, description);
                }
                this.ResultCodes = pcCodeArray;
            }
            catch
            {
                return false;
            }            
            return true;
        }

        /// <summary>
        /// Deep-copies the ResultCodes element from the file on disk, so changes made to the
        /// ResultCodes field are not what gets written. When no original element exists, an
        /// exception is caught and false is returned.
        /// </summary>
        private bool SaveResultCodes(XmlDocument xmlDoc_, XmlElement section_, XmlElement originalSection_)
        {
            try
            {
                XmlElement pcSection = (XmlElement)originalSection_.GetElementsByTagName("ResultCodes")[0];
                XmlNode newElem = xmlDoc_.ImportNode(pcSection, true);
                section_.AppendChild(newElem);
            }

            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// OptsUseCredits is reset to false and is not set to true anywhere in this method. Option
        /// "O7" forces an InvalidProduct result, and the flags are checked as bits with
        /// InvalidProduct ahead of LicenseExpired. The expiration is parsed with DateTime.Parse
        /// under the current culture, and an unparsable date lands in the catch as LicenseMissing.
        /// customerId_ stays 0 when the serial number is not numeric.
        /// </summary>
        public eLicenseTest TestLicense(string license_, out DateTime expiration_, out int customerId_)
        {
            expiration_ = new DateTime();
            customerId_ = 0;
            this.OptsUseCredits = false;

            try
            {
                mdLicense.eTestResults result;
                QuadeVik.mdLicense testLicense = new QuadeVik.mdLicense();
                testLicense.SetLicense(license_, "NOVALUE", "NOVALUE");
                result = testLicense.TestLicense("P40P28");

                if (testLicense.GetProductOptions().Contains("O7"))
                {
                    result = QuadeVik.mdLicense.eTestResults.InvalidProduct;
                }

                if (testLicense.GetLicenseExpirationDate() != "")
                {
                    expiration_ = DateTime.Parse(testLicense.GetLicenseExpirationDate());
                }
                int.TryParse(testLicense.GetSerialNumber(), out customerId_);
                testLicense.Dispose();

                if ((result & QuadeVik.mdLicense.eTestResults.InvalidProduct) != 0)
                    return eLicenseTest.LicenseMissing;

                if ((result & QuadeVik.mdLicense.eTestResults.LicenseExpired) != 0)
                    return eLicenseTest.LicenseExpired;
            }
            catch (Exception)
            {
                return eLicenseTest.LicenseMissing;
            }
            return eLicenseTest.NoErrors;
        }

        /// <summary>
        /// BusinessCoder is granted only when the options contain "O2" or "O*" and testing "P40"
        /// returns 0. expiration_ is written only when the license carries a date, so otherwise the
        /// caller's value is kept. Any exception yields None.
        /// </summary>
        public eLicenses GetLicensedProducts(string license_, ref DateTime expiration_)
        {
            eLicenses Licensed = eLicenses.None;

            try
            {
                QuadeVik.mdLicense testLicense = new QuadeVik.mdLicense();
                testLicense.SetLicense(license_, "NOVALUE", "NOVALUE");
                testLicense.TestLicense("P*");

                if (testLicense.GetProductOptions().Contains("O2") ||
                    (testLicense.GetProductOptions().Contains("O*")))
                {
                    Licensed |= (int)testLicense.TestLicense("P40") == 0 ? eLicenses.BusinessCoder : eLicenses.None;
                }

                if (testLicense.GetLicenseExpirationDate() != "")
                {
                    expiration_ = DateTime.Parse(testLicense.GetLicenseExpirationDate());
                }
                testLicense.Dispose();
            }
            catch { }
            return Licensed;
        }

        /// <summary>
        /// A default DateTime stands for "no date". The result is false when the old license has no
        /// date, and true when only the new one has none. Otherwise it is true only when the new
        /// date is strictly later, so equal dates give false.
        /// </summary>
        bool BetterExpiration(DateTime newDate_, DateTime oldDate_)
        {
            if (oldDate_ == new DateTime())
                return false;
            if (newDate_ == new DateTime())
                return true;
            if (newDate_ > oldDate_)
                return true;

            return false;
        }

        /// <summary>
        /// Also refreshes LicensedProducts and LicenseExpiration; the previous expiration is kept
        /// when the new license has no date.
        /// </summary>
        public void SetLicense(string license_)
        {
            this.License = license_;
            this.LicensedProducts = this.GetLicensedProducts(this.License, ref LicenseExpiration);
        }

        /// <summary>
        /// An empty errorMsg means no attempt threw, and then PackageAvailableInfo supplies the
        /// message. For a blank license that is the "advInvalidLicense3" text, and when the Enabled
        /// flag is set the return value is null.
        /// </summary>
        public string QueryCustomerInfo()
        {
            string errorMsg = "";
            TokenResult = BusinessCoderTokenService.QueryCustomerInfo(this, out LicensedPackages, ref errorMsg);
            if (errorMsg == "")
            {
                errorMsg = BusinessCoderTokenService.PackageAvailableInfo(LicensedPackages);
            }
            return errorMsg;
        }

        /// <summary>
        /// Returns true only when the license's serial number parses as an integer; otherwise
        /// customerId_ is 0.
        /// </summary>
        public bool GetCustomerId(string license_, out int customerId_)
        {
            bool success = false;
            customerId_ = 0;
            try
            {
                mdLicense testLicense = new mdLicense();
                testLicense.SetLicense(license_, "NOVALUE", "NOVALUE");
                testLicense.TestLicense("P*");
                success = int.TryParse(testLicense.GetSerialNumber(), out customerId_);
                testLicense.Dispose();
            }
            catch { }
            return success;
        }
        /// <summary>
        /// The inner call's success flag is ignored, so 0 is returned when no customer id can be
        /// read.
        /// </summary>
        public int GetCustomerId()
        {
            int outClientId;
            if (this.VariableLicense != "")
            {
                this.GetCustomerId(this.VariableLicense, out outClientId);
            }
            else
            {
                this.GetCustomerId(this.License, out outClientId);
            }
            return outClientId;
        }

        /// <summary>
        /// In tester mode this sets a static URI on CheckCreditInfo, which affects every later use
        /// of that class. Any reply starting with "Error" is turned into an empty string.
        /// </summary>
        public string GetCreditAvailable(string license_)
        {
            CheckCreditInfo c = new CheckCreditInfo();
            string tester = Environment.GetEnvironmentVariable("SSIS_TESTER");
            if (!string.IsNullOrEmpty(tester) && tester == "1")
            {
                CheckCreditInfo.ChargeCreditTokenSrv_URI = this.TokenServerURL + "/QueryCustomerInfo/?L=";
            }
            string creditInfo = c.CreditAvailable(license_);
            if (creditInfo.StartsWith("Error"))
            {
                creditInfo = "";
            }
            return creditInfo;
        }
    }
}
