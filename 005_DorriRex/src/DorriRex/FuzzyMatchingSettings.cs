/*
 * Loads and saves the component's settings as XML under the common application data folder. Load
 * reads the FuzzyMatching file and passes its settings element to a chain of section loaders, then
 * reads regular expressions from the Lookup & Replace file. Save builds a fresh document from the
 * same sections in the same order and writes it, then rewrites only the RegularExpression and
 * GlobalSettings parts of the Lookup & Replace file. Window rectangles are held in an array
 * indexed by eForms. License details come from QuadeVik.mdLicense, with the MD_LICENSE environment
 * variable as a fallback.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;

namespace DorriRex
{
    /// <summary>
    /// Settings for the gartabex component. Most values live in one XML file under the common
    /// application data folder, but the regular expressions live in the Lookup &amp; Replace config
    /// file.
    /// </summary>
    public class FuzzyMatchingSettings : QuadeVik.MDSSISSettings
    {
        #region Enums, Members and Properties

        /// <summary>
        /// Each value's ordinal indexes WindowPositions, and the names from Enum.GetNames go to the
        /// window-position load and save, so the array length follows the member count.
        /// </summary>
        public enum eForms
        {
            FuzzyMatching,
            AdvancedConfiguration,
            ConfigurationTest,
            DSNSource,
            RegExBuilder,
            RegExName,
            Errors,
            About
        };

        //--- Test the License ---
        public enum eLicenseTest
        {
            /// <summary>
            /// TestLicense returns DllsMissing for any exception thrown while testing, not only for
            /// a missing library.
            /// </summary>
            NoErrors,
            DllsMissing,
            LicenseMissing,
            LicenseExpired
        }

        /// <summary>
        /// Read from and written to the FileLocations section; it keeps its current value if that
        /// section cannot be read.
        /// </summary>
        public string PDFFile = "";

        //--- License ---------------
        public string License = "";
        /// <summary>
        /// Filled by LoadLicense through GetLicenseDetails; LicenseExpiration stays at the default
        /// DateTime when the license reports no expiration date.
        /// </summary>
        public string SerialNumber = "";
        public DateTime LicenseExpiration = new DateTime();

        //--- Default Values ----------
        public double DefaultUpperThreshold = 97.0;
        /// <summary>
        /// These defaults hold until LoadDefaults overwrites them; DefaultRegEx is replaced only
        /// when the stored string splits into exactly three parts.
        /// </summary>
        public double DefaultLowerThreshold = 95.0;
        public bool DefaultWhiteSpace = true;
        public QuadeVik.MDSSISSettings.RegularExpression DefaultRegEx = new QuadeVik.MDSSISSettings.RegularExpression();

        //Form Positions
        Rectangle[] WindowPositions = new Rectangle[Enum.GetValues(typeof(eForms)).Length];
        #endregion

        public FuzzyMatchingSettings() : base()
        {
        }

        //Set the window position for a given window
        public void SetWindowPos(Form window_, eForms form_)
        {
            // A form whose position was never saved or loaded gets an empty Rectangle from the
            // array.
            base.SetWindowPos(window_, WindowPositions[(int)form_]);
        }

        //Save the position of the given window
        public void SaveWindowPos(Form window_, eForms form_)
        {
            // Updates only the in-memory slot through ref; the position reaches the file on the
            // next Save.
            SaveWindowPos(window_, ref WindowPositions[(int)form_]);
        }

        //Load the config file
        public bool Load()
        {
            XmlDocument loadXML = new XmlDocument();
            try
            {
                // Any failure here, such as a missing file, unreadable XML or no FuzzyMatching
                // element, makes Load return false; the shared regular expressions are still read,
                // so that a later Save keeps them.
                loadXML.Load(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"//Norvira DATA/FuzzyMatching/FuzzyMatching.SSIS.Config");

                XmlElement xmlSettings = (XmlElement)loadXML.GetElementsByTagName("FuzzyMatching")[0];

                //Load the license
                LoadLicense(xmlSettings);
                // Each section loader catches its own errors and returns false, which is ignored
                // here, so a bad section keeps its field values and the later sections still load.
                LoadFileLocations(xmlSettings);
                LoadDefaults(xmlSettings);
                LoadWindowPositions(ref WindowPositions, Enum.GetNames(typeof(eForms)), xmlSettings);
                LoadRecentlyUsedCfgFiles(xmlSettings);
                LoadRecentlyUsedDSNSources(xmlSettings);
            }
            catch (Exception)
            {
                // Regular expressions are read even when the main file fails, so that a later Save
                // does not wipe them from the shared file.
                LoadRegularExpressions();
                return false;
            }
            //--- This is located outside because the Address Check (SSIS) doesn't have it's own config file ---
            LoadRegularExpressions();
            // The result of LoadRegularExpressions is ignored, so Load reports true even if the
            // Lookup & Replace file could not be read.
            return true;
        }

        //Save the config file
        public bool Save()
        {
            try
            {
                // The document is built from scratch, so anything in the old file that these
                // savers do not write is lost when it is overwritten.
                XmlDocument xmlSettingsDoc = new XmlDocument();
                XmlElement xmlSettings = xmlSettingsDoc.CreateElement("FuzzyMatching");

                //Save the license
                SaveLicense(xmlSettingsDoc, xmlSettings);
                SaveFileLocations(xmlSettingsDoc, xmlSettings);
                SaveDefaults(xmlSettingsDoc, xmlSettings);
                SaveWindowPositions(WindowPositions, Enum.GetNames(typeof(eForms)), xmlSettingsDoc, xmlSettings);
                SaveRecentlyUsedCfgFiles(xmlSettingsDoc, xmlSettings);
                SaveRecentlyUsedDSNSources(xmlSettingsDoc, xmlSettings);

                // The root is attached only after every section has been added to it.
                xmlSettingsDoc.AppendChild(xmlSettings);
                if (!System.IO.Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"//Norvira DATA/FuzzyMatching"))
                {
                    System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"//Norvira DATA/FuzzyMatching");
                }

                xmlSettingsDoc.Save(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"//Norvira DATA/FuzzyMatching/FuzzyMatching.SSIS.Config");
            }
            catch (Exception)
            {
                // When the main file fails to save, the Lookup & Replace file is left untouched.
                return false;
            }
            //--- This is located outside because the Address Check (SSIS) doesn't have it's own config file ---
            return SaveRegularExpressions();
        }

        #region Load/Save functions

        /// <summary>
        /// The license from the config file wins; the environment license is used only when the
        /// config license fails and the environment one passes. The method always returns true.
        /// </summary>
        bool LoadLicense(XmlElement section_)
        {
            bool bConfigValid = false;
            bool bEnvValid = false;
            string sEnvLicense = "";
            string sEnvSerial = "";
            DateTime sEnvExpiration = new DateTime();

            License = GetXmlProperty(section_, "License", License);
            // GetLicenseDetails may set SerialNumber and LicenseExpiration even when it returns
            // false, so these fields can hold values from an invalid license.
            bConfigValid = GetLicenseDetails(License, ref LicenseExpiration, ref SerialNumber);

            try
            {
                // An unset MD_LICENSE gives null, which goes to GetLicenseDetails; that method
                // catches its own errors and returns false.
                sEnvLicense = System.Environment.GetEnvironmentVariable("MD_LICENSE");
                bEnvValid = GetLicenseDetails(sEnvLicense, ref sEnvExpiration, ref sEnvSerial);
            }
            catch (Exception)
            {
                //Do Nothing
            }
            // Example: config license invalid and environment license valid, so all three fields
            // take the environment values, and the next Save writes the environment license into
            // the config file.
            if (!bConfigValid)
            {
                if (bEnvValid)
                {
                    License = sEnvLicense;
                    LicenseExpiration = sEnvExpiration;
                    SerialNumber = sEnvSerial;
                }
            }

            return true;
        }

        /// <summary>
        /// Only the license string is stored; the serial number and expiration are worked out again
        /// on load.
        /// </summary>
        bool SaveLicense(XmlDocument xmlDoc_, XmlElement section_)
        {
            SetXmlProperty(xmlDoc_, section_, "License", License);
            return true;
        }

        bool LoadFileLocations(XmlElement section_)
        {
            try
            {
                XmlElement fileLocations = (XmlElement)section_.GetElementsByTagName("FileLocations")[0];
                PDFFile = GetXmlProperty(fileLocations, "PDFFile", PDFFile);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        bool SaveFileLocations(XmlDocument xmlDoc_, XmlElement section_)
        {
            try
            {
                XmlElement fileLocations = xmlDoc_.CreateElement("FileLocations");
                SetXmlProperty(xmlDoc_, fileLocations, "PDFFile", PDFFile);
                section_.AppendChild(fileLocations);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A parse failure stops at that field: if the upper threshold text cannot be parsed, the
        /// lower threshold, white-space flag and regex all keep their prior values. Double.Parse
        /// uses the current culture, matching the ToString in SaveDefaults.
        /// </summary>
        bool LoadDefaults(XmlElement section_)
        {
            try
            {
                XmlElement defaults = (XmlElement)section_.GetElementsByTagName("DefaultSettings")[0];
                DefaultUpperThreshold = System.Double.Parse(GetXmlProperty(defaults, "DefaultUpperThreshold", DefaultUpperThreshold.ToString()));
                DefaultLowerThreshold = System.Double.Parse(GetXmlProperty(defaults, "DefaultLowerThreshold", DefaultLowerThreshold.ToString()));
                DefaultWhiteSpace = System.Boolean.Parse(GetXmlProperty(defaults, "DefaultWhiteSpace", DefaultWhiteSpace.ToString()));
                // With the "" default, Split gives one part and DefaultRegEx is unchanged; "a,b,c"
                // gives three parts, while a value that contains an extra comma gives four and is
                // also ignored.
                string[] parts = GetXmlProperty(defaults, "DefaultRegEx", "").Split(',');
                if (parts.Length == 3)
                {
                    DefaultRegEx = new RegularExpression(parts[0], parts[1], parts[2]);
                }
            }
            catch (Exception) 
            {
                return false;
            }
            return true;
        }

        bool SaveDefaults(XmlDocument xmlDoc_, XmlElement section_)
        {
            try
            {
                XmlElement defaults = xmlDoc_.CreateElement("DefaultSettings");
                SetXmlProperty(xmlDoc_, defaults, "DefaultUpperThreshold", DefaultUpperThreshold.ToString());
                SetXmlProperty(xmlDoc_, defaults, "DefaultLowerThreshold", DefaultLowerThreshold.ToString());
                SetXmlProperty(xmlDoc_, defaults, "DefaultWhiteSpace", DefaultWhiteSpace.ToString());
                // LoadDefaults reads this back by splitting on commas and needs exactly three
                // parts.
                SetXmlProperty(xmlDoc_, defaults, "DefaultRegEx", DefaultRegEx.SaveString());
                section_.AppendChild(defaults);
            }
            catch (Exception) 
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the shared Lookup &amp; Replace file and hands its LookupReplace element to the
        /// overload that parses the expressions.
        /// </summary>
        bool LoadRegularExpressions()
        {
            XmlDocument loadRegEx = new XmlDocument();
            try
            {
                loadRegEx.Load(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"//Norvira DATA/Lookup & Replace/LookupReplace.SSIS.Config");

                XmlElement xmlSettings = (XmlElement)loadRegEx.GetElementsByTagName("LookupReplace")[0];
                //--- Load the RegEx's ---
                LoadRegularExpressions(xmlSettings);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Keeps the shared file's other content: it loads the existing file, strips the old
        /// RegularExpression and GlobalSettings elements, writes the current ones and saves. A
        /// missing or unreadable file is replaced by a new one holding only this data.
        /// </summary>
        bool SaveRegularExpressions()
        {
            XmlDocument saveRegEx = new XmlDocument();
            XmlElement xmlSettings = null;
            try
            {
                saveRegEx.Load(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"//Norvira DATA/Lookup & Replace/LookupReplace.SSIS.Config");
                xmlSettings = (XmlElement)saveRegEx.GetElementsByTagName("LookupReplace")[0];
                //--- Remove the prexisting regEx's and globals ---
                XmlNodeList xmlNodes = xmlSettings.GetElementsByTagName("RegularExpression");
                // GetElementsByTagName returns a live list, so removal runs from the end; removing
                // from the front would shift indexes and skip nodes.
                for (int i = xmlNodes.Count - 1; i >= 0; i--)
                {
                    xmlSettings.RemoveChild(xmlNodes[i]);
                }
                xmlNodes = xmlSettings.GetElementsByTagName("GlobalSettings");
                for (int i = xmlNodes.Count - 1; i >= 0; i--)
                {
                    xmlSettings.RemoveChild(xmlNodes[i]);
                }
            }
            catch (Exception)
            {
                //No Error -- if this doesn't exist, we still want to create the Lookup&Replace config file            
            }
            // A null element here means the file could not be loaded or held no LookupReplace
            // element, so a new root is created.
            if (xmlSettings == null)
                xmlSettings = saveRegEx.CreateElement("LookupReplace");

            SaveRegularExpressions(saveRegEx, xmlSettings);

            // For an element taken from the loaded file, AppendChild moves it back into the same
            // document; for a new one, it becomes the root.
            saveRegEx.AppendChild(xmlSettings);
            try
            {
                if (!System.IO.Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"//Norvira DATA/Lookup & Replace"))
                {
                    System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"//Norvira DATA/Lookup & Replace");
                }
                saveRegEx.Save(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"//Norvira DATA/Lookup & Replace/LookupReplace.SSIS.Config");
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region License Testing Functions

        /// <summary>
        /// Tests the license against product code "P20". Flags are checked in order, so a license
        /// that is both invalid and expired reports LicenseMissing.
        /// </summary>
        public eLicenseTest TestLicense(string license_)
        {
            try
            {
                QuadeVik.mdLicense.eTestResults results;
                QuadeVik.mdLicense license = new QuadeVik.mdLicense();
                license.SetLicense(license_, "NOVALUE", "NOVALUE");
                results = license.TestLicense("P20");
                license.Dispose();
                if ((results & (QuadeVik.mdLicense.eTestResults.InvalidLicense | QuadeVik.mdLicense.eTestResults.InvalidProduct)) != 0) return eLicenseTest.LicenseMissing;
                if (((results & QuadeVik.mdLicense.eTestResults.LicenseExpired) != 0)) return eLicenseTest.LicenseExpired;
            }
            catch (Exception)
            {
                return eLicenseTest.DllsMissing;
            }
            return eLicenseTest.NoErrors;
        }

        /// <summary>
        /// The license is valid only when TestLicense returns exactly NoError. The expiration is
        /// parsed only when the date string is not empty. If DateTime.Parse throws, the catch skips
        /// the serial, and valid keeps the value already worked out.
        /// </summary>
        public bool GetLicenseDetails(string license_, ref DateTime expiration_, ref string serial_)
        {
            bool valid = false;
            try
            {
                QuadeVik.mdLicense license = new QuadeVik.mdLicense();
                license.SetLicense(license_, "NOVALUE", "NOVALUE");
                valid = license.TestLicense("P20") == QuadeVik.mdLicense.eTestResults.NoError;
                if (license.GetLicenseExpirationDate() != "")
                {
                    expiration_ = DateTime.Parse(license.GetLicenseExpirationDate());
                }
                // The serial is set whether or not the license passed the test.
                serial_ = license.GetSerialNumber();
                license.Dispose();
            }
            catch (Exception)
            {
                //--- Do Nothing ---
            }
            return valid;
        }
        #endregion
    }
}
