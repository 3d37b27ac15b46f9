using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using QuadeVik;

namespace TellaTor
{
    /// <summary>
    /// Settings of the change of address component, kept in SmartMover.SSIS.Config under the
    /// common application data folder (Norvira DATA\SmartMover); the last job IDs are kept beside
    /// it in SmartMover.SSIS.JobIds.Config.
    /// </summary>
    public class SmartMoverSettings : MDSSISSettings
    {
        /// <summary>
        /// Identifies which forms, so we can save the position and size
        /// </summary>
        public enum eForms
        {
            /// <summary>
            /// Each value is an index into WindowPositions, so the values must stay contiguous from
            /// zero.
            /// </summary>
            SmartMover,
            AdvancedConfiguration,
            ConfigurationTest,
            CommunityEditionForm,
            DSNSource,
            FilterBuilder,
            FilterName,
            Errors,
            About,
            ReprintReports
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
        /// The value is cast to int and stored as the type of every entry in ResultCodes.
        /// </summary>
        public enum eResultCodeType
        {
            SmartMover
        }

        /// <summary>
        /// Limits the job ID file to this many entries; older ones are dropped on save.
        /// </summary>
        private const int MAX_JOB_IDS = 10;

        public string ConfigFilePath;
        private string ConfigFile;
        private string JobIdFile;

        /// <summary>
        /// License comes from the settings file and VariableLicense from the package variable;
        /// GetCustomerId prefers VariableLicense when it is set.
        /// </summary>
        public string License = "";
        public string VariableLicense = "";
        /// <summary>
        /// Recomputed by every Load, including the one in the constructor.
        /// </summary>
        public bool IsCommunityMode = true;
        public bool DisableTips = false;

        public string NCOAUrl = "https://movers.service.example/v3/SOAP/SmartMover";
        public string CCOAUrl = "https://address-service.example/v3/SOAP/SmartMover";
        public string AddressCheckUrl = "https://address-service.example/v2/SOAP/AddressCheck";
        public bool Proxy = false;
        public string ProxyUrl = "";
        public string ProxyUser = "";
        public string ProxyPassword = "";
        public bool Compression = true;
        public int TransmissionThreads = 5;
        public int RecordsPerTransmission = 100;
        public int TimeOut = 300;
        public int Retries = 3;
        public bool AbortOnFailure = true;
        public bool OverrideLowRecordThreshHold = false;

        /// <summary>
        /// Sized to the number of eForms values; the names from Enum.GetNames are passed beside it
        /// in the same order to load and save.
        /// </summary>
        private Rectangle[] WindowPositions = new Rectangle[Enum.GetValues(typeof(eForms)).Length];

        /// <summary>
        /// The record result codes the output filters test; descriptions come from the "rslt" strings.
        /// </summary>
        private static string[] DefaultCodes =
        {
            "AC01", "AC02", "AC03", "AC04", "AC05", "AC06", "AC07", "AC08", "AC09", "AC10", "AC11", "AC12", "AC13", "AC14",
            "AE01", "AE02", "AE03", "AE04", "AE05", "AE06", "AE07", "AE08", "AE09", "AE10", "AE11", "AE12", "AE13", "AE14", "AE15", "AE16", "AE17",
            "AS01", "AS02", "AS03", "AS09", "AS10", "AS12", "AS13", "AS14", "AS15", "AS16", "AS17", "AS20", "AS23",
            "CM01", "CM02", "CM03", "CM04", "CM05", "CM06", "CM07", "CM08", "CM09", "CM10", "CM11", "CM12", "CM13", "CM14", "CM15",
            "CM16", "CM17", "CM18", "CM19", "CM20", "CM21", "CM22", "CM23",
            "CS01", "CS02", "CS03", "CS04", "CS10", "CS11", "CS12", "CS13",
            "DS01", "DS02", "DS03"
        };

        public MDBinaryEvaluator.EvalField[] ResultCodes;

        public SmartMoverSettings()
            : base()
        {
            ConfigFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Norvira DATA", "SmartMover");
            ConfigFile = Path.Combine(ConfigFilePath, "SmartMover.SSIS.Config");
            JobIdFile = Path.Combine(ConfigFilePath, "SmartMover.SSIS.JobIds.Config");

            MDForm.SingleAssemblyComponentResourceManager resourceManager = new MDForm.SingleAssemblyComponentResourceManager(typeof(TalriRex.Resources.SmartMoverLoc));
            // ResultCodes keeps the order of DefaultCodes; each description comes from the
            // resource named "rslt" plus the code, for example "rsltAC01".
            ResultCodes = new MDBinaryEvaluator.EvalField[DefaultCodes.Length];
            for (int i = 0; i < DefaultCodes.Length; ++i)
                ResultCodes[i] = new MDBinaryEvaluator.EvalField((int)eResultCodeType.SmartMover, DefaultCodes[i], resourceManager.GetString("rslt" + DefaultCodes[i]));

            // A new instance already holds the file's values: SmartMoverObject and Filtering use one
            // (its AddressCheckUrl, ResultCodes) without loading it.
            Load(null);
        }

        /// <summary>
        /// Only updates the stored rectangle; it reaches the file on the next Save.
        /// </summary>
        public void SaveWindowPos(Form window_, eForms form_)
        {
            SaveWindowPos(window_, ref WindowPositions[(int)form_]);
        }

        public void SetWindowPos(Form window_, eForms form_)
        {
            SetWindowPos(window_, WindowPositions[(int)form_]);
        }

        /// <summary>
        /// Loads the settings file; package variables (License) then override it. With no
        /// license in either place the component is in community mode.
        /// </summary>
        public bool Load(IDTSVariableDispenser100 variableDisp_)
        {
            XmlDocument xmlDoc = new XmlDocument();
            bool result = true;

            try
            {
                // Sections are read in order, so an exception keeps the values read before it, and
                // the later sections keep their previous values.
                xmlDoc.Load(ConfigFile);
                XmlElement section = (XmlElement)xmlDoc.GetElementsByTagName("SmartMover")[0];

                License = GetXmlProperty(section, "License", License);
                DisableTips = GetXmlProperty(section, "DisableTips", DisableTips);
                LoadWebServiceSettings(section);
                LoadWindowPositions(ref WindowPositions, Enum.GetNames(typeof(eForms)), section);
                LoadRecentlyUsedCfgFiles(section);
                LoadRecentlyUsedDSNSources(section);
                LoadFilters(section);
            }
            catch
            {
                // A missing or unreadable file only makes Load return false; the package variable
                // is still read below.
                result = false;
            }

            LoadVariables(variableDisp_);
            // Community mode only when neither the file nor the package variable supplies a
            // license.
            IsCommunityMode = (License == "" && VariableLicense == "");

            return result;
        }

        /// <summary>
        /// Rewrites the whole file from the current fields; returns false on any failure.
        /// </summary>
        public bool Save()
        {
            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                XmlElement section = xmlDoc.CreateElement("SmartMover");

                SetXmlProperty(xmlDoc, section, "License", License);
                SetXmlProperty(xmlDoc, section, "DisableTips", DisableTips.ToString());
                SaveWebServiceSettings(xmlDoc, section);
                SaveWindowPositions(WindowPositions, Enum.GetNames(typeof(eForms)), xmlDoc, section);
                SaveRecentlyUsedCfgFiles(xmlDoc, section);
                SaveRecentlyUsedDSNSources(xmlDoc, section);
                SaveFilters(xmlDoc, section);

                // The file is written only at the end, so a failure while the document is built
                // leaves the existing file as it was.
                xmlDoc.AppendChild(section);

                // The folder may not exist yet, for example on the first save.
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
            try
            {
                // This method has its own catch, so a missing WebServices section keeps the
                // defaults and does not stop Load from reading the later sections.
                XmlElement dataSection = (XmlElement)section_.GetElementsByTagName("WebServices")[0];
                NCOAUrl = GetXmlProperty(dataSection, "NCOAURL", NCOAUrl);
                CCOAUrl = GetXmlProperty(dataSection, "CCOAURL", CCOAUrl);
                AddressCheckUrl = GetXmlProperty(dataSection, "AddressCheckURL", AddressCheckUrl);
                Proxy = GetXmlProperty(dataSection, "Proxy", Proxy);
                ProxyUrl = GetXmlProperty(dataSection, "ProxyURL", ProxyUrl);
                // Credentials are stored through IxsaVan.EncryptString, so they must be read back
                // through DecryptString; the element names must match those in
                // SaveWebServiceSettings.
                ProxyUser = IxsaVan.DecryptString(GetXmlProperty(dataSection, "ProxyUser", ""));
                ProxyPassword = IxsaVan.DecryptString(GetXmlProperty(dataSection, "ProxyPassword", ""));
                Compression = GetXmlProperty(dataSection, "Compression", Compression);
                TransmissionThreads = GetXmlProperty(dataSection, "TransmissionThreads", TransmissionThreads);
                RecordsPerTransmission = GetXmlProperty(dataSection, "RecordsPerTransmission", RecordsPerTransmission);
                Retries = GetXmlProperty(dataSection, "Retries", Retries);
                TimeOut = GetXmlProperty(dataSection, "TimeOut", TimeOut);
                AbortOnFailure = GetXmlProperty(dataSection, "AbortOnFailure", AbortOnFailure);
                OverrideLowRecordThreshHold = GetXmlProperty(dataSection, "OverrideLowRecordThreshHold", OverrideLowRecordThreshHold);
            }
            catch { }
        }

        private void SaveWebServiceSettings(XmlDocument xmlDoc_, XmlElement section_)
        {
            XmlElement dataSection = xmlDoc_.CreateElement("WebServices");

            SetXmlProperty(xmlDoc_, dataSection, "NCOAURL", NCOAUrl);
            SetXmlProperty(xmlDoc_, dataSection, "CCOAURL", CCOAUrl);
            SetXmlProperty(xmlDoc_, dataSection, "AddressCheckURL", AddressCheckUrl);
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
            SetXmlProperty(xmlDoc_, dataSection, "OverrideLowRecordThreshHold", OverrideLowRecordThreshHold.ToString());
            section_.AppendChild(dataSection);
        }

        private void LoadVariables(IDTSVariableDispenser100 variableDisp_)
        {
            // The constructor passes null, so a new instance reads no package variable.
            if (variableDisp_ == null)
                return;

            try
            {
                IDTSVariables100 variables = null;
                // Only "License" is locked, so it is the only entry and variables[0] is that
                // variable.
                variableDisp_.LockForRead("License");
                variableDisp_.GetVariables(out variables);
                // On failure VariableLicense keeps its previous value.
                VariableLicense = variables[0].Value.ToString();
                variables.Unlock();
            }
            catch { }
        }

        /// <summary>
        /// The job IDs of earlier runs, newest first, as "JOBID (time)".
        /// </summary>
        public List<string> GetLastJobIdList()
        {
            List<string> jobIds = new List<string>();
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // A missing or unreadable file gives an empty list.
                xmlDoc.Load(JobIdFile);
                foreach (XmlNode node in xmlDoc.GetElementsByTagName("JobId"))
                    jobIds.Add(node.InnerText);
            }
            catch { }

            return jobIds;
        }

        /// <summary>
        /// Puts the entry first in the job ID file, keeping the last MAX_JOB_IDS entries.
        /// </summary>
        public bool SaveLastJobIdToXmlFile(string jobId_)
        {
            List<string> jobIds = GetLastJobIdList();
            // Removing the entry first moves a repeated ID to the front instead of storing it
            // twice.
            jobIds.Remove(jobId_);
            jobIds.Insert(0, jobId_);

            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                XmlElement section = xmlDoc.CreateElement("JobIds");
                // With 10 entries stored, a new ID makes 11 and the oldest is not written.
                for (int i = 0; i < jobIds.Count && i < MAX_JOB_IDS; i++)
                    SetXmlProperty(xmlDoc, section, "JobId", jobIds[i]);
                xmlDoc.AppendChild(section);

                if (!Directory.Exists(ConfigFilePath))
                    Directory.CreateDirectory(ConfigFilePath);
                xmlDoc.Save(JobIdFile);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true only when the serial number of the license parses as an int; customerId_ is
        /// 0 otherwise.
        /// </summary>
        public bool GetCustomerId(string license_, out int customerId_)
        {
            bool isValid = false;
            customerId_ = 0;

            try
            {
                mdLicense testLic = new mdLicense();
                testLic.SetLicense(license_, "NOVALUE", "NOVALUE");
                testLic.TestLicense("P*");
                isValid = int.TryParse(testLic.GetSerialNumber(), out customerId_);
                testLic.Dispose();
            }
            catch { }

            return isValid;
        }

        public int GetCustomerId()
        {
            int customerId;
            if (VariableLicense != "")
                GetCustomerId(VariableLicense, out customerId);
            else
                GetCustomerId(License, out customerId);
            // Gives 0 when the license does not yield a numeric serial number.
            return customerId;
        }

        /// <summary>
        /// Tests the license for the change of address product.
        /// </summary>
        public eLicenseTest TestLicense(string license_, out DateTime expiration_, out int customerId_)
        {
            // Expiration stays the default DateTime when the license gives no expiration date.
            expiration_ = new DateTime();
            customerId_ = 0;

            try
            {
                mdLicense testLic = new mdLicense();
                testLic.SetLicense(license_, "NOVALUE", "NOVALUE");
                mdLicense.eTestResults error = testLic.TestLicense("P12");

                if (testLic.GetLicenseExpirationDate() != "")
                    expiration_ = DateTime.Parse(testLic.GetLicenseExpirationDate());
                // The customer ID is returned even when the license test fails.
                int.TryParse(testLic.GetSerialNumber(), out customerId_);

                // Disposed before the checks so that every return below happens after it.
                testLic.Dispose();

                // Invalid license or product is checked before expiry, so a license with both
                // reports LicenseMissing. This method never returns NotEnterprise.
                if ((error & (mdLicense.eTestResults.InvalidLicense | mdLicense.eTestResults.InvalidProduct)) != 0)
                    return eLicenseTest.LicenseMissing;
                if ((error & mdLicense.eTestResults.LicenseExpired) != 0)
                    return eLicenseTest.LicenseExpired;
            }
            catch
            {
                // Every exception in the block maps to DllsMissing, including one from
                // DateTime.Parse.
                return eLicenseTest.DllsMissing;
            }

            return eLicenseTest.NoErrors;
        }
    }
}
