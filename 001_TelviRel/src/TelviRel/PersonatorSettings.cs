using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using QuadeVik;

namespace TelviRel
{
    /// <summary>
    /// Settings of the Personator component, kept as the "Personator" element of
    /// Norvira DATA/Personator/Personator.SSIS.Config under the common application data folder.
    /// </summary>
    public class PersonatorSettings : MDSSISSettings
    {
        /// <summary>
        /// Identifies which forms, so we can save the position and size
        /// </summary>
        public enum eForms
        {
            /// <summary>
            /// Each member's integer value indexes WindowPositions, and its name is passed to the
            /// window-position load and save. Renaming or reordering members changes which saved
            /// position a form receives.
            /// </summary>
            Personator,
            CommunityEdition,
            AdvancedConfiguration,
            ConfigurationTest,
            DSNSource,
            FilterBuilder,
            FilterName,
            Errors,
            About
        }

        /// <summary>
        /// Contains the result for testing the license
        /// </summary>
        public enum eLicenseTest
        {
            NoErrors,
            DllsMissing,
            LicenseMissing,
            LicenseExpired
        }

        /// <summary>
        /// Identifies which Result code type it is
        /// </summary>
        public enum eResultCodeType
        {
            Personator
        }

        public string ConfigFilePath;
        private string ConfigFile;

        public string License = "";
        public bool IsCommunityMode = true;
        public bool OptsUseCredits = false;
        public bool EnableTips = true;
        public DateTime LicenseExpiration = new DateTime();
        public string LicenseCreditInfo = string.Empty;

        // Packages the token service granted, and its last answer.
        public PersonatorData.ActionOpts.eAction LicensedPackages = PersonatorData.ActionOpts.eAction.None;
        public PersonatorTokenServer.eTokenServerResult TokenResult = PersonatorTokenServer.eTokenServerResult.Unknown;

        // Web service
        public string PersonatorUrl = "https://personator.service.example/v3/SOAP/Service.svc";
        public string TokenServerURL = "https://token.service.example/v3/SOAP/Service.svc";
        public bool Proxy = false;
        public string ProxyUrl = "";
        public string ProxyUser = "";
        public string ProxyPassword = "";
        public bool Compression = true;
        public int TransmissionThreads = 5;
        public int RecordsPerTransmission = 100;
        public int Retries = 3;
        public int TimeOut = 100;
        public bool AbortOnFailure = true;

        // Request strings: the editor's, and the special ones typed in the advanced configuration.
        public string ProcessOptions = "";
        public string ProcessAction = "";
        public string ProcessSpecialOptions = "";
        public string ProcessSpecialAction = "";

        /// <summary>
        /// The array length follows the number of eForms members, so adding a form needs no other
        /// change here.
        /// </summary>
        private Rectangle[] WindowPositions = new Rectangle[Enum.GetValues(typeof(eForms)).Length];

        /// <summary>
        /// One entry per result code the localized resources describe ("rslt" + code).
        /// </summary>
        private static MDBinaryEvaluator.EvalField[] DefaultResultCodes;

        public MDBinaryEvaluator.EvalField[] ResultCodes;

        private MDForm.SingleAssemblyComponentResourceManager LocalizedResources;

        public PersonatorSettings()
            : base()
        {
            ConfigFilePath = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Norvira DATA"), "Personator");
            ConfigFile = Path.Combine(ConfigFilePath, "Personator.SSIS.Config");

            LocalizedResources = new MDForm.SingleAssemblyComponentResourceManager(typeof(TalriRex.Resources.PersonatorLoc));
            // The default codes are built once and held in a static field shared by every
            // instance. Each instance then gets its own array copy, so replacing an entry in
            // ResultCodes leaves the defaults untouched.
            if (DefaultResultCodes == null)
            {
                System.Collections.Generic.List<MDBinaryEvaluator.EvalField> codes = new System.Collections.Generic.List<MDBinaryEvaluator.EvalField>();
                foreach (System.Collections.DictionaryEntry entry in LocalizedResources.GetResourceSet(System.Globalization.CultureInfo.InvariantCulture, true, true))
                {
                    string key = (string)entry.Key;
                    // The first four characters, "rslt", are removed. For example, "rsltXY01"
                    // becomes code "XY01".
                    if (key.StartsWith("rslt"))
                        codes.Add(new MDBinaryEvaluator.EvalField((int)eResultCodeType.Personator, key.Substring(4), (string)entry.Value));
                }
                // An ordinal sort makes the order independent of culture and of resource-set
                // order. For example, "XY10" sorts before "XY2".
                codes.Sort(delegate(MDBinaryEvaluator.EvalField a, MDBinaryEvaluator.EvalField b) { return string.CompareOrdinal(a.Code, b.Code); });
                DefaultResultCodes = codes.ToArray();
            }

            ResultCodes = new MDBinaryEvaluator.EvalField[DefaultResultCodes.Length];
            Array.Copy(DefaultResultCodes, ResultCodes, DefaultResultCodes.Length);
        }

        public void SaveWindowPos(Form window_, eForms form_)
        {
            SaveWindowPos(window_, ref WindowPositions[(int)form_]);
        }

        public void SetWindowPos(Form window_, eForms form_)
        {
            SetWindowPos(window_, WindowPositions[(int)form_]);
        }

        /// <summary>
        /// Loads the settings file, then the package variables. A missing file leaves the defaults
        /// (no licence: community mode).
        /// </summary>
        public bool Load(IDTSVariableDispenser100 variableDisp_)
        {
            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                xmlDoc.Load(ConfigFile);
                XmlElement section = (XmlElement)xmlDoc.GetElementsByTagName("Personator")[0];

                License = GetXmlProperty(section, "License", License);
                EnableTips = GetXmlProperty(section, "EnableBalloonTips", EnableTips);
                LoadWebServiceSettings(section);
                // This is inside the try block, so if the file fails to load, the package
                // "License" variable is never read.
                LoadVariables(variableDisp_);
                LoadWindowPositions(ref WindowPositions, Enum.GetNames(typeof(eForms)), section);
                LoadRecentlyUsedCfgFiles(section);
                LoadRecentlyUsedDSNSources(section);
                LoadFilters(section);
            }
            catch
            {
                return false;
            }
            finally
            {
                // A finally block runs on success and on failure, so the licence is tested and
                // community mode recomputed even when Load returns false. Community mode depends
                // only on the licence being empty, not on the test result.
                int customerId;
                TestLicense(License, out LicenseExpiration, out customerId);
                IsCommunityMode = string.IsNullOrEmpty(License);
            }

            return true;
        }

        public bool Save()
        {
            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                XmlElement section = xmlDoc.CreateElement("Personator");

                SetXmlProperty(xmlDoc, section, "License", License);
                SetXmlProperty(xmlDoc, section, "EnableBalloonTips", EnableTips.ToString());
                SaveWebServiceSettings(xmlDoc, section);
                SaveWindowPositions(WindowPositions, Enum.GetNames(typeof(eForms)), xmlDoc, section);
                SaveRecentlyUsedCfgFiles(xmlDoc, section);
                SaveRecentlyUsedDSNSources(xmlDoc, section);
                SaveFilters(xmlDoc, section);

                // The section becomes the document root only after all its children are built. A
                // throw before this point saves nothing.
                xmlDoc.AppendChild(section);

                // The folder is created only on save, and Load treats a missing file as a failure.
                if (!Directory.Exists(ConfigFilePath))
                    Directory.CreateDirectory(ConfigFilePath);
                xmlDoc.Save(ConfigFile);
            }
            catch
            {
                return false;
            }

            return true;
        }

        private void LoadWebServiceSettings(XmlElement section_)
        {
            // On an exception, properties read before it keep their loaded values, and the rest
            // keep their defaults.
            try
            {
                XmlElement dataSection = (XmlElement)section_.GetElementsByTagName("WebServices")[0];
                PersonatorUrl = GetXmlProperty(dataSection, "URL", PersonatorUrl);
                TokenServerURL = GetXmlProperty(dataSection, "TokenServerURL", TokenServerURL);
                Proxy = GetXmlProperty(dataSection, "Proxy", Proxy);
                ProxyUrl = GetXmlProperty(dataSection, "ProxyURL", ProxyUrl);
                // The proxy credentials are written with IxsaVan.EncryptString, so load and save
                // must use the matching pair.
                ProxyUser = IxsaVan.DecryptString(GetXmlProperty(dataSection, "ProxyUser", ""));
                ProxyPassword = IxsaVan.DecryptString(GetXmlProperty(dataSection, "ProxyPassword", ""));
                Compression = GetXmlProperty(dataSection, "Compression", Compression);
                TransmissionThreads = GetXmlProperty(dataSection, "TransmissionThreads", TransmissionThreads);
                RecordsPerTransmission = GetXmlProperty(dataSection, "RecordsPerTransmission", RecordsPerTransmission);
                Retries = GetXmlProperty(dataSection, "Retries", Retries);
                TimeOut = GetXmlProperty(dataSection, "TimeOut", TimeOut);
                AbortOnFailure = GetXmlProperty(dataSection, "AbortOnFailure", AbortOnFailure);
                ProcessSpecialOptions = GetXmlProperty(dataSection, "ProcessSpecialOptions", ProcessSpecialOptions);
                ProcessSpecialAction = GetXmlProperty(dataSection, "ProcessSpecialAction", ProcessSpecialAction);
            }
            catch { }
        }

        private void SaveWebServiceSettings(XmlDocument xmlDoc_, XmlElement section_)
        {
            XmlElement dataSection = xmlDoc_.CreateElement("WebServices");

            SetXmlProperty(xmlDoc_, dataSection, "URL", PersonatorUrl);
            SetXmlProperty(xmlDoc_, dataSection, "TokenServerURL", TokenServerURL);
            SetXmlProperty(xmlDoc_, dataSection, "Proxy", Proxy.ToString());
            SetXmlProperty(xmlDoc_, dataSection, "ProxyURL", ProxyUrl);
            SetXmlProperty(xmlDoc_, dataSection, "ProxyUser", IxsaVan.EncryptString(ProxyUser));
            SetXmlProperty(xmlDoc_, dataSection, "ProxyPassword", IxsaVan.EncryptString(ProxyPassword));
            SetXmlProperty(xmlDoc_, dataSection, "Compression", Compression.ToString());
            SetXmlProperty(xmlDoc_, dataSection, "TransmissionThreads", TransmissionThreads.ToString());
            SetXmlProperty(xmlDoc_, dataSection, "RecordsPerTransmission", RecordsPerTransmission.ToString());
            SetXmlProperty(xmlDoc_, dataSection, "Retries", Retries.ToString());
            SetXmlProperty(xmlDoc_, dataSection, "TimeOut", TimeOut.ToString());
            SetXmlProperty(xmlDoc_, dataSection, "AbortOnFailure", AbortOnFailure.ToString());
            SetXmlProperty(xmlDoc_, dataSection, "ProcessSpecialOptions", ProcessSpecialOptions);
            SetXmlProperty(xmlDoc_, dataSection, "ProcessSpecialAction", ProcessSpecialAction);
            section_.AppendChild(dataSection);
        }

        /// <summary>
        /// A "License" package variable overrides the licence of the settings file.
        /// </summary>
        private void LoadVariables(IDTSVariableDispenser100 variableDisp_)
        {
            if (variableDisp_ == null)
                return;

            try
            {
                IDTSVariables100 variables = null;
                variableDisp_.LockForRead("License");
                variableDisp_.GetVariables(out variables);
                // An empty variable leaves the licence from the settings file in place.
                if (variables[0].Value.ToString() != "")
                    License = variables[0].Value.ToString();
                variables.Unlock();
            }
            catch { }
        }

        /// <summary>
        /// Asks the token service which packages the licence holds. Returns null when a usable
        /// package is licensed, else the message to show.
        /// </summary>
        public string QueryCustomerInfo(out PersonatorData.ActionOpts.eAction licensedPackages_)
        {
            string errorMsg = "";

            // The result is kept in TokenResult so later code can see the service's last answer.
            TokenResult = PersonatorTokenServer.QueryCustomerInfo(this, out licensedPackages_, ref errorMsg);

            switch (TokenResult)
            {
                case PersonatorTokenServer.eTokenServerResult.NoError:
                    return PersonatorTokenServer.PackageAvailableInfo(licensedPackages_);
                case PersonatorTokenServer.eTokenServerResult.MissingCustomerId:
                case PersonatorTokenServer.eTokenServerResult.InvalidCustomerId:
                    return LocalizedResources.GetString("advMissingCustomerId1");
                case PersonatorTokenServer.eTokenServerResult.Connectivity:
                    return string.Format(LocalizedResources.GetString("advWebServiceError2"), errorMsg);
                default:
                    return LocalizedResources.GetString("prcError3");
            }
        }

        public bool GetCustomerId(string license_, out int customerId_)
        {
            bool isValid = false;
            customerId_ = 0;

            try
            {
                mdLicense testLic = new mdLicense();
                testLic.SetLicense(license_, "NOVALUE", "NOVALUE");
                testLic.TestLicense("P*");
                // Validity here depends only on the serial number parsing as an integer. The
                // TestLicense result is not checked.
                isValid = int.TryParse(testLic.GetSerialNumber(), out customerId_);
                testLic.Dispose();
            }
            catch { }

            return isValid;
        }

        /// <summary>
        /// Tests the licence with the licence library; a credit licence that has not expired
        /// passes and gets its credit count.
        /// </summary>
        public eLicenseTest TestLicense(string license_, out DateTime expiration_, out int customerId_)
        {
            expiration_ = new DateTime();
            customerId_ = 0;

            // This is reset before the try so that a thrown test leaves credit use off.
            OptsUseCredits = false;
            try
            {
                mdLicense.eTestResults error;
                mdLicense testLic = new mdLicense();
                testLic.SetLicense(license_, "NOVALUE", "NOVALUE");
                error = testLic.TestLicense("P12");
                if (testLic.GetProductOptions().Contains("O7"))
                    OptsUseCredits = true;

                // DateTime.Parse uses the current culture. A date it cannot read throws, which is
                // reported as DllsMissing.
                if (testLic.GetLicenseExpirationDate() != "")
                    expiration_ = DateTime.Parse(testLic.GetLicenseExpirationDate());

                int.TryParse(testLic.GetSerialNumber(), out customerId_);

                testLic.Dispose();

                // For a credit licence that has not expired, every other flag is cleared,
                // including invalid licence and invalid product.
                if (OptsUseCredits && (error & mdLicense.eTestResults.LicenseExpired) == 0)
                {
                    LicenseCreditInfo = GetCreditAvailable(license_);
                    error = mdLicense.eTestResults.NoError;
                }

                // The result is a bit set, and an invalid licence or product is reported ahead of
                // expiry.
                if ((error & (mdLicense.eTestResults.InvalidLicense | mdLicense.eTestResults.InvalidProduct)) != 0)
                    return eLicenseTest.LicenseMissing;
                if ((error & mdLicense.eTestResults.LicenseExpired) != 0)
                    return eLicenseTest.LicenseExpired;
            }
            catch
            {
                return eLicenseTest.DllsMissing;
            }

            return eLicenseTest.NoErrors;
        }

        public string GetCreditAvailable(string license_)
        {
            CheckCreditInfo info = new CheckCreditInfo();
            string creditInfo = info.CreditAvailable(license_);
            // A reply starting with "Error" becomes empty, so LicenseCreditInfo never holds the
            // error text.
            if (creditInfo.StartsWith("Error"))
                creditInfo = "";
            return creditInfo;
        }
    }
}
