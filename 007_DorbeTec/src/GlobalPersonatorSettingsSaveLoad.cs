/*
 * Saves the GlobalPersonator settings to one XML config file, reads them back, and tests license
 * strings. Save builds a new document with a single GlobalPersonator element, fills it through the
 * Save helpers, copies the ResultCodes element over from the file already on disk, and writes the
 * result to ConfigFile. Load reads the same element and runs the Load helpers in a fixed order,
 * stopping at the first exception, so fields set by earlier steps keep their new values while
 * later ones keep their old ones. LoadLicense and TestLicense turn a license string into an
 * eLicenseTest value, and LoadLicense falls back to the MD_LICENSE environment variable.
 */
using System;
using System.Linq;
using System.Xml;
using System.IO;
using QuadeVik;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using System.Windows.Forms;

namespace DorbeTec
{
    public partial class GlobalPersonatorSettings : MDSSISSettings
    {
        #region Save
        /// <summary>
        /// Saves the data from the settings class to the configuration files.
        /// </summary>
        /// <returns>true if successful</returns>
        public bool Save()
        {
            Boolean bRet;
            XmlElement xmlSection;
            XmlElement originalCfg;
            // A new document is built on each save, so any element in the old file that no Save
            // helper writes is not carried over, except ResultCodes, which SaveResultCodes copies.
            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                // The existing file is read only to recover its ResultCodes element. A missing or
                // unreadable file, or one with no GlobalPersonator element, leaves originalCfg
                // null.
                XmlDocument originalXmlDoc = new XmlDocument();
                originalXmlDoc.Load(ConfigFile);
                originalCfg = (XmlElement)originalXmlDoc.GetElementsByTagName("GlobalPersonator")[0];
            }
            catch
            {
                originalCfg = null;
            }

            try
            {
                xmlSection = xmlDoc.CreateElement("GlobalPersonator");
                SaveLicense(xmlDoc, xmlSection);
                SaveCustomerSettings(xmlDoc, xmlSection);
                // Save and Load both pass the eForms names, and WindowPositions was sized from
                // eForms, so names and array slots line up one to one.
                SaveWindowPositions(WindowPositions, Enum.GetNames(typeof(eForms)), xmlDoc, xmlSection);
                SaveRecentlyUsedCfgFiles(xmlDoc, xmlSection);
                SaveRecentlyUsedDSNSources(xmlDoc, xmlSection);
                SaveFilters(xmlDoc, xmlSection);
                xmlDoc.AppendChild(xmlSection);

                // This runs after the section is attached to the document. It carries the file's
                // ResultCodes element forward unchanged, and the in-memory ResultCodes array is
                // not written. When originalCfg is null it returns false, which is ignored here,
                // and the file is then written without a ResultCodes element.
                SaveResultCodes(xmlDoc, xmlSection, originalCfg);

                // save if the directory does does not exist
                if (!Directory.Exists(ConfigFilePath)) Directory.CreateDirectory(ConfigFilePath);
                xmlDoc.Save(ConfigFile);
                bRet = true;
            }
            catch
            {
                // An exception from any helper that does not catch its own errors, from creating
                // the directory, or from the write ends up here, and Save returns false.
                bRet = false;
            }

            return bRet;

        }

        /// <summary>
        /// Creates a structure with the options
        /// </summary>
        /// <param name="xmlDoc_">Document associated with the settings</param>
        /// <param name="section_">Subsection to save the information to</param>
        /// <returns>true if successful</returns>
        private bool SaveLicense(XmlDocument xmlDoc_, XmlElement section_)
        {
            // Only the License field is written. VariableLicense, which LoadCustomerSettings fills
            // from an SSIS variable, is not stored.
            SetXmlProperty(xmlDoc_, section_, "License", License);
            return true;
        }

        private bool SaveCustomerSettings(XmlDocument xmlDoc_, XmlElement section_)
        {

            // A null DefaultLanguage writes no element. LoadCustomerSettings passes the current
            // value as the fallback, so it then keeps its existing value.
            try
            {
                // SSIS does not allow access to language enumeration
                if (DefaultLanguage != null) 
                    SetXmlProperty(xmlDoc_, section_, "DefaultLanguage", DefaultLanguage);

                SetXmlProperty(xmlDoc_, section_, "GlobalPersonatorUrl", GlobalPersonatorUrl);
                // Booleans and integers are written with ToString and read back through the typed
                // GetXmlProperty overloads in LoadCustomerSettings, so the element names on both
                // sides must stay identical.
                SetXmlProperty(xmlDoc_, section_, "Proxy", Proxy.ToString());
                SetXmlProperty(xmlDoc_, section_, "ProxyUrl", ProxyUrl);
                // Both proxy credentials go through IxsaVan.EncryptString here and through
                // IxsaVan.DecryptString in LoadCustomerSettings, so the two calls must stay
                // paired.
                SetXmlProperty(xmlDoc_, section_, "ProxyUser", IxsaVan.EncryptString(ProxyUser));
                SetXmlProperty(xmlDoc_, section_, "ProxyPassword", IxsaVan.EncryptString(ProxyPassword));
                SetXmlProperty(xmlDoc_, section_, "Compression", Compression.ToString());
                SetXmlProperty(xmlDoc_, section_, "TransmissionThreads", TransmissionThreads.ToString());
                SetXmlProperty(xmlDoc_, section_, "RecordsPerTransmission", RecordsPerTransmission.ToString());
                SetXmlProperty(xmlDoc_, section_, "Retries", Retries.ToString());
                SetXmlProperty(xmlDoc_, section_, "TimeOut", TimeOut.ToString());
                SetXmlProperty(xmlDoc_, section_, "AbortOnFailure", AbortOnFailure.ToString());

                // These are not really a customer settings but are all the same.
                SetXmlProperty(xmlDoc_, section_, "RequestOptions", RequestOptions);
                SetXmlProperty(xmlDoc_, section_, "RequestRecordOptions", RequestRecordOptions);
                SetXmlProperty(xmlDoc_, section_, "OnPremiseOptions", OnPremiseOptions);

                // Save Data Cloud specific options
                SetXmlProperty(xmlDoc_, section_, "DataPath", DataFilePath);
                // ProcessingMode is stored as its enum name and read back with
                // typeof(eProcessingMode). The element for DataFilePath is named DataPath on both
                // sides.
                SetXmlProperty(xmlDoc_, section_, "ProcessingMode", ProcessingMode.ToString());
                SetXmlProperty(xmlDoc_, section_, "ProcessAction", ProcessAction);

            }
            catch
            {
                // Save does not check this result, so an exception part-way through leaves the
                // later elements out while the file is still written.
                return false;
            }

            return true;
        }

        private bool SaveResultCodes(XmlDocument xmlDoc_, XmlElement section_, XmlElement originalSection_)
        {
            bool bRet;
            try
            {
                // When originalSection_ is null, or it holds no ResultCodes element, this line
                // throws and the method returns false.
                XmlElement originalResultCodes = (XmlElement)originalSection_.GetElementsByTagName("ResultCodes")[0];
                // ImportNode makes a deep copy owned by xmlDoc_, because a node from another
                // document cannot be appended directly.
                XmlNode list = xmlDoc_.ImportNode(originalResultCodes, true);
                section_.AppendChild(list);
                bRet = true;
            }
            catch
            {
                bRet = false;
            }

            return bRet;
        }
        #endregion

        #region Load
        /// <summary>
        /// Loads the settings from a API controlled file
        /// </summary>
        /// <param name="variableDisp_">SSIS variable dispenser, may be null</param>
        /// <returns>true if successful</returns>
        ///
        public bool Load(IDTSVariableDispenser100 variableDisp_)
        {
            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                xmlDoc.Load(ConfigFile);
                XmlElement section = (XmlElement)xmlDoc.GetElementsByTagName("GlobalPersonator")[0];
                // LoadLicense's result is ignored, so a failed license test still lets the other
                // settings load.
                LoadLicense(section);

                LoadCustomerSettings(section,variableDisp_);
                LoadWindowPositions(ref WindowPositions, Enum.GetNames(typeof(eForms)), section);
                LoadRecentlyUsedCfgFiles(section);
                LoadRecentlyUsedDSNSources(section);
                LoadFilters(section);
                // LoadResultCodes catches its own errors, so a bad ResultCodes element does not
                // make Load return false.
                LoadResultCodes(section);
            }
            catch
            {
                // Any exception stops the sequence. Fields set by earlier steps keep their new
                // values, and later ones keep what they had.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tests the license and reads license data
        /// </summary>
        /// <param name="section_">region containing the license data</param>
        /// <returns></returns>
        private bool LoadLicense(XmlElement section_)
        {
            eLicenseTest licenseErrors = eLicenseTest.NoErrors;
            string environmentLicense = "";
            int customerId;
            DateTime expiration = new DateTime();

            License = GetXmlProperty(section_, "License", License);

            // The file license is tested first. TestLicense writes LicenseExpiration directly
            // through its out parameter.
            LicenseMode = TestLicense(License, out LicenseExpiration, out customerId);

            try
            {
                // GetEnvironmentVariable returns null when MD_LICENSE is unset. TestLicense then
                // reports LicenseMissing, and nothing is replaced.
                environmentLicense = Environment.GetEnvironmentVariable("MD_LICENSE");
                licenseErrors= TestLicense(environmentLicense, out expiration, out customerId);
            }
            catch { }

            // The environment license replaces the file license only when the file license did not
            // fully pass and the environment one did. For example, a file license that gives
            // NoErrorsDemo and an MD_LICENSE that gives NoErrors leave License holding the
            // environment string and LicenseMode set to NoErrors. A demo result from MD_LICENSE
            // never replaces anything.
            if (LicenseMode != eLicenseTest.NoErrors && licenseErrors == eLicenseTest.NoErrors)
            {
                // License is replaced only in memory, so a later Save writes the environment
                // license into the config file.
                License = environmentLicense;
                LicenseExpiration = expiration;
                LicenseMode = eLicenseTest.NoErrors;
            }

            // A demo license makes this return false, even though LicenseMode is set.
            return (LicenseMode == eLicenseTest.NoErrors);
        }


        /// <summary>
        /// Licenses the license to test statuses
        /// </summary>
        /// <param name="license_">license string</param>
        /// <param name="expiration_">On return represent the expiration date for the license if set</param>
        /// <returns></returns>
        public eLicenseTest TestLicense(string license_, out DateTime expiration_, out int customerId_)
        {
            expiration_ = new DateTime();
            customerId_ = 0;
            mdLicense.eTestResults testResults;
            // This local shadows the LicenseMode field, which this method leaves untouched.
            // LicenseMissing is the result for a null or empty string and for any failure code not
            // matched below.
            eLicenseTest LicenseMode = eLicenseTest.LicenseMissing;

            if (!String.IsNullOrEmpty(license_))
            {
                try
                {
                    mdLicense License = new mdLicense();
                    License.SetLicense(license_, "NOVALUE", "NOVALUE");
                    testResults = License.TestLicense("P22");
                    // An expiration text that DateTime.Parse cannot read throws and falls into the
                    // catch, which reports DllsMissing.
                    if (License.GetLicenseExpirationDate() != "")
                        expiration_ = DateTime.Parse(License.GetLicenseExpirationDate());
                    int.TryParse(License.GetSerialNumber(), out customerId_);
                    // A passing test still counts as InvalidProduct unless the product options
                    // contain "O2" or "O*".
                    if (testResults == 0 && !License.GetProductOptions().Contains("O2") && !License.GetProductOptions().Contains("O*"))
                        testResults = mdLicense.eTestResults.InvalidProduct;
                    License.Dispose();
                    // The demo probe runs on its own mdLicense. If the full test passes, NoErrors
                    // overrides the demo result; if it fails, NoErrorsDemo is kept whatever the
                    // failure was.
                    if (LicenseHasDemoMode(license_)) LicenseMode = eLicenseTest.NoErrorsDemo;
                    if (testResults == 0)
                        LicenseMode = eLicenseTest.NoErrors;
                    else if (LicenseMode != eLicenseTest.NoErrorsDemo)
                    {
                        // testResults is compared as flags. Only LicenseExpired, InvalidProduct
                        // alone, or InvalidLicense combined with InvalidProduct change the result;
                        // other failures stay LicenseMissing.
                        if (testResults == mdLicense.eTestResults.LicenseExpired)
                            LicenseMode = eLicenseTest.LicenseExpired;
                        else if (testResults == (mdLicense.eTestResults.InvalidLicense | mdLicense.eTestResults.InvalidProduct) || testResults == mdLicense.eTestResults.InvalidProduct)
                            LicenseMode = eLicenseTest.InvalidLicense;
                    }
                }
                catch (Exception)
                {
                    // Any exception, including one from creating mdLicense, is reported as
                    // DllsMissing.
                    LicenseMode = eLicenseTest.DllsMissing;
                }
            }

            return LicenseMode;
        }

        /// <summary>
        /// Can the license support a On Premise Cloud Service   
        /// 
        /// </summary>
        /// <returns></returns>
        public bool LicenseHasCloudService()
        {
            String message = null;

            // The service is built from this settings object and probed through TestWebService.
            // The message it returns is not used.
            GlobalPersonatorService cloudService = new GlobalPersonatorService(this);
            GlobalCloudServices[] CheckCS = { cloudService };
            foreach (GlobalCloudServices CS in CheckCS)
            {
                if (CS.TestWebService(out message, 1))
                {
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// Pull the configuration aspects that the customer may modify
        /// </summary>
        /// <param name="section_">XmlElement that contains the subsection of the property to read in</param>
        /// <returns>True if load was successful</returns>
        private bool LoadCustomerSettings(XmlElement section_, IDTSVariableDispenser100 variableDisp_)
        {
            // Each read passes the field's current value as the fallback, so a missing element
            // keeps the constructor default or the previously loaded value.
            DefaultLanguage = GetXmlProperty(section_, "DefaultLanguage", DefaultLanguage); 

            GlobalPersonatorUrl = GetXmlProperty(section_, "GlobalPersonatorUrl", GlobalPersonatorUrl);
            Proxy = GetXmlProperty(section_, "Proxy", Proxy);
            ProxyUrl = GetXmlProperty(section_, "ProxyUrl", ProxyUrl);
            ProxyUser = IxsaVan.DecryptString(GetXmlProperty(section_, "ProxyUser", ProxyUser));
            ProxyPassword = IxsaVan.DecryptString(GetXmlProperty(section_, "ProxyPassword", ProxyPassword));
            Compression = GetXmlProperty(section_, "Compression", Compression);
            TransmissionThreads = GetXmlProperty(section_, "TransmissionThreads", TransmissionThreads);
            RecordsPerTransmission = GetXmlProperty(section_, "RecordsPerTransmission", RecordsPerTransmission);
            Retries = GetXmlProperty(section_, "Retries", Retries);
            TimeOut = GetXmlProperty(section_, "TimeOut", TimeOut);
            AbortOnFailure = GetXmlProperty(section_, "AbortOnFailure", AbortOnFailure);
            // DisableTips is read from an element named DisableBalloonTips.
            DisableTips = GetXmlProperty(section_, "DisableBalloonTips", DisableTips);

            // Not really customer settings but default all the same.
            RequestOptions = GetXmlProperty(section_, "RequestOptions", RequestOptions);
            RequestRecordOptions = GetXmlProperty(section_, "RequestRecordOptions", RequestRecordOptions);
            OnPremiseOptions = GetXmlProperty(section_, "OnPremiseOptions", OnPremiseOptions);

            // Load Data Cloud specific options
            DataFilePath = GetXmlProperty(section_, "DataPath", DataFilePath);
            // ProcessingMode falls back to CloudOnly when the element is absent.
            ProcessingMode = (eProcessingMode)GetXmlProperty(section_, "ProcessingMode", typeof(eProcessingMode), (int)eProcessingMode.CloudOnly);
            ProcessAction = GetXmlProperty(section_, "ProcessAction", ProcessAction);

            // With a dispenser, two SSIS package variables override the values just read from the
            // file.
            if (variableDisp_ != null)
            {
                try
                {
                    IDTSVariables100 vars = null;
                    variableDisp_.LockForRead("TransmissionThreads");
                    variableDisp_.GetVariables(out vars);
                    // If the variable is missing, the exception is caught and the file value
                    // stays. If it exists but its text is not an integer, int.TryParse writes 0.
                    // For example, "8" gives 8 and "eight" gives 0.
                    int.TryParse(vars["TransmissionThreads"].Value.ToString(), out TransmissionThreads);
                    vars.Unlock();
                }
                catch { }

                try
                {                    
                    IDTSVariables100 vars = null;
                    variableDisp_.LockForRead("License");
                    variableDisp_.GetVariables(out vars);
                    // Only License is locked, so vars[0] is that variable. Its value goes to
                    // VariableLicense rather than License, and GetCustomerId prefers it when it is
                    // non-empty.
                    VariableLicense = vars[0].Value.ToString();
                    vars.Unlock();
                }
                catch { }
            }

            // Exceptions from the file reads above are not caught here and reach Load's catch.
            return (true);
        }

        /// <summary>
        /// Load Result Codes Mode. If "Overwrite", the include codes will be overwritten with the new list.
        /// If not available, then the codes are appended to existing list.
        /// </summary>
        /// <param name="section_"></param>
        ///
        private bool LoadResultCodes(XmlElement section_)
        {
            try
            {

                XmlElement resultCodes = (XmlElement)section_.GetElementsByTagName("ResultCodes")[0];

                string product, code, description;
                int index;
                eResultCodeType eRCT;
                MDBinaryEvaluator.EvalField[] newResults;
                XmlNodeList list = resultCodes.GetElementsByTagName("ResultCode");
                // In Overwrite mode the file's list replaces ResultCodes entirely. Otherwise the
                // file's codes are appended after the current ones.
                if (resultCodes.GetAttribute("Mode") == "Overwrite")
                {
                    newResults = new MDBinaryEvaluator.EvalField[list.Count];
                    index = 0;
                }
                else
                {
                    // For example, with N codes already present and three ResultCode entries in
                    // the file, newResults has N + 3 slots, and the file entries fill slots N, N+1
                    // and N+2. A second Load in append mode appends the same codes again.
                    newResults = new MDBinaryEvaluator.EvalField[ResultCodes.Length + list.Count];
                    Array.Copy(ResultCodes, newResults, ResultCodes.Length);
                    index = ResultCodes.Length;
                }

                for (int i = 0; i < list.Count; ++i)
                {
                    product = ((XmlElement)list[i]).GetAttribute("Product");
                    code = ((XmlElement)list[i]).GetAttribute("Code");
                    // GetAttribute returns an empty string for a missing Code or Description.
                    description = ((XmlElement)list[i]).GetAttribute("Description");
                    // Product must match an eResultCodeType name exactly. Any other value throws,
                    // and ResultCodes stays unchanged because the assignment below happens last.
                    eRCT = (eResultCodeType)Enum.Parse(typeof(eResultCodeType), product);
                    newResults[index++] = new MDBinaryEvaluator.EvalField((int)eRCT, code, description);
                }
                ResultCodes = newResults;
            }
            catch
            {
                return false;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Test a license for the demonstration mode key (P38) 
        /// </summary>
        /// <param name="license_">license string</param>
        /// <returns></returns>
        private bool LicenseHasDemoMode(string license_)
        {
            try
            {
                mdLicense License = new mdLicense();
                License.SetLicense(license_, "NOVALUE", "NOVALUE");
                // As in TestLicense, a result of 0 means the test passed. Any exception makes this
                // return false.
                mdLicense.eTestResults testResults = License.TestLicense("P38");
                License.Dispose();
                if (testResults == 0)
                    return true;
            }
            catch
            {
            }

            return false;
        }
    }
}
