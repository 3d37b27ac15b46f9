/*
 * Keeps the cleanser's stored settings in three files under the common application data folder.
 * The XML config file holds the licence, data path, tip setting, window positions and recently
 * used files; a separate rules file holds the cleansing rules; and a lookup-and-replace file holds
 * trigger and regular expressions. Load reads the config, then the rules when no SSIS variable
 * dispenser is given, then the expressions. Save writes a newly built config document and then the
 * rules, while SaveExpressions writes the expression file on its own. TestLicense maps
 * QuadeVik.mdLicense results to eLicenseTest and, as a side effect, sets IsCommunityMode. Most
 * methods catch exceptions and report failure as false.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using System.Runtime.InteropServices;

namespace SolmeZo
{
    public class CleanserSettings : QuadeVik.MDSSISSettings
    {
        #region Enumerations
        /// <summary>
        /// Gives one slot per form in WindowPositions. The values run from 0 without gaps, so each
        /// one cast to int is a valid index into that array.
        /// </summary>
        public enum eForms
        {
            Cleanser = 0,
            CommunityEdition,
            AdvancedConfiguration,
            OperationRules,
            FlagModifedRules,
            ExpBuilder,
            RegExBuilder,
            DSNSource,
            Errors,
            About
        }
        /// <summary>
        /// The result type of TestLicense. NoErrors is also the value LicenseInfo holds before any
        /// test runs.
        /// </summary>
        public enum eLicenseTest
        {
            NoErrors = 0,
            NoErrorsDemo,
            DllsMissing,
            LicenseMissing,
            LicenseExpired,
            InvalidLicense
        }
        #endregion Enumerations

        #region Data Members
        public string License = "";
        public string SerialNumber = "";
        /// <summary>
        /// Filled from the package variable named License when Load gets a variable dispenser; it
        /// stays empty if reading that variable fails.
        /// </summary>
        public string VariableLicense = "";
        public string DataFilePath = "";

        public DateTime LicenseExpiration;
        public eLicenseTest LicenseInfo;
        public string ConfigFilePath;
        private string ConfigFile;
        private string LookupReplacePath;
        private string LookupReplaceFile;
        private string RulesFile;
        /// <summary>
        /// Sized from the number of eForms values, so every form has a rectangle. A form whose
        /// position is never loaded keeps the default all-zero Rectangle.
        /// </summary>
        private System.Drawing.Rectangle[] WindowPositions = new System.Drawing.Rectangle[Enum.GetValues(typeof(eForms)).Length];
        private QuadeVik.MDForm.SingleAssemblyComponentResourceManager LocalResources;

        // Cleanser
        public bool DisableTips;
        /// <summary>
        /// True when the licence is empty. It is set by LoadLicense and by every TestLicense call,
        /// whatever licence that call tested.
        /// </summary>
        public bool IsCommunityMode;
        public List<Filter> TriggerExpressions;
        /// <summary>
        /// Null until LoadCleanserRules runs, and Load calls that only when no variable dispenser
        /// is passed.
        /// </summary>
        public List<CleanseFieldInfo> CleanserRules;
        #endregion Data Members

        #region Constructors & Destructors
        /// <summary>
        /// Only builds file paths from the common application data folder and reads nothing, so
        /// Load must run before the fields hold stored values.
        /// </summary>
        public CleanserSettings()
        {
            ConfigFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Norvira DATA\Cleanser");
            ConfigFile = Path.Combine(ConfigFilePath, @"Cleanser.SSIS.Config");
            RulesFile = Path.Combine(ConfigFilePath, "Cleanser.Rules.txt");
            LookupReplacePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Norvira DATA\Lookup & Replace");
            LookupReplaceFile = Path.Combine(LookupReplacePath, @"Cleanser.LookupReplace.SSIS.Config");

            TriggerExpressions = new List<Filter>();
            LocalResources = new QuadeVik.MDForm.SingleAssemblyComponentResourceManager(
                        typeof(TalriRex.Resources.CleanserLoc));
        }

        #endregion Constructors & Destructors

        #region Main Interface
        /// <summary>
        /// Both window methods index WindowPositions by the form's enum value. This one hands the
        /// stored rectangle to the base class.
        /// </summary>
        public void SetWindowPos(Form window_, eForms form_)
        {
            base.SetWindowPos(window_, WindowPositions[(int)form_]);
        }
        public void SaveWindowPos(Form window_, eForms form_)
        {
            // Passes the array slot by ref, so the base method can update the stored rectangle in
            // place; Save later writes the whole array.
            SaveWindowPos(window_, ref WindowPositions[(int)form_]);
        }

        /// <summary>
        /// Returns false when the config file cannot be read or a section reader throws, and on
        /// that path LoadExpressions is skipped. When a dispenser is given, CleanserRules is not
        /// loaded and keeps its current value.
        /// </summary>
        public bool Load(Microsoft.SqlServer.Dts.Runtime.Wrapper.IDTSVariableDispenser100 variableDisp_)
        {
            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                xmlDoc.Load(ConfigFile);
                // If the document has no Cleanser element, the indexer returns null, and that null
                // is what the section readers below receive.
                XmlElement CleanserSection = (XmlElement)xmlDoc.GetElementsByTagName("Cleanser")[0];

                LoadLicense(CleanserSection);
                LoadCustomerSettings(CleanserSection, variableDisp_);

                LoadWindowPositions(ref WindowPositions, Enum.GetNames(typeof(eForms)), CleanserSection);
                LoadRecentlyUsedCfgFiles(CleanserSection);
                LoadRecentlyUsedDSNSources(CleanserSection);
            }
            catch (Exception exp)
            {
                // Without a config file there is no licence: the stored one is tested, so the licence
                // state is never left at its default of NoErrors. The rules have their own file, so
                // the editor gets them even without a config file.
                LicenseInfo = TestLicense(License, out LicenseExpiration, out int customerId);
                if (variableDisp_ == null)
                    LoadCleanserRules();
                return false;
            }
            // Rules are read only when no dispenser is passed, the same condition as on the
            // failure path above.
            if (variableDisp_ == null) {
                LoadCleanserRules();
            }
            LoadExpressions();
            return true;
        }

        /// <summary>
        /// Overwrites the config file with a document built from scratch, so any element not
        /// written by the calls below is dropped. If writing the config fails it returns false and
        /// leaves the rules file untouched; otherwise it returns the result of SaveCleanserRules.
        /// </summary>
        public bool Save()
        {
            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                XmlDocument xmlDocTest = new XmlDocument();
                xmlDocTest.Load(ConfigFile);
                XmlElement cleanserSection = (XmlElement)xmlDocTest.GetElementsByTagName("Cleanser") [0];
            }
            catch
            {
            }

            try
            {
                XmlElement MainSection = xmlDoc.CreateElement("Cleanser");
                SaveLicense(xmlDoc, MainSection);
                SaveCustomerSettings(xmlDoc, MainSection);

                // Save current Window positions
                SaveWindowPositions(WindowPositions, Enum.GetNames(typeof(eForms)), xmlDoc, MainSection);

                SaveRecentlyUsedCfgFiles(xmlDoc, MainSection);
                SaveRecentlyUsedDSNSources(xmlDoc, MainSection);

                // The fully built section becomes the document root only after all its children
                // are added.
                xmlDoc.AppendChild(MainSection);

                // Creates the folder on the first save, since the constructor only computes the
                // path.
                if (!Directory.Exists(ConfigFilePath))
                {
                    Directory.CreateDirectory(ConfigFilePath);
                }
                xmlDoc.Save(ConfigFile);
            }
            catch (Exception exp)
            {
                return false;
            }

            return SaveCleanserRules();
        }
        #endregion Main Interface

        #region Helper Methods
        /// <summary>
        /// The stored licence is kept when it tests as NoErrors; otherwise a licence from an
        /// environment variable replaces it if that one tests as NoErrors. Example: with an expired
        /// stored licence and a valid environment licence, License and LicenseExpiration come from
        /// the environment, while LicenseInfo keeps the stored licence's LicenseExpired result.
        /// </summary>
        private bool LoadLicense(XmlElement section_)
        {
            eLicenseTest envLicInfo = eLicenseTest.LicenseMissing;
            string envLicense = "";
            int customerId;
            DateTime licenseExp = new DateTime();

            License = GetXmlProperty(section_, "License", License);
            LicenseInfo = TestLicense(License, out LicenseExpiration, out customerId);

            try
            {
                // A missing variable gives null, which TestLicense treats as empty: it returns
                // NoErrorsDemo, so no replacement happens, and it sets IsCommunityMode to true.
                envLicense = Environment.GetEnvironmentVariable("MD_LICENSE");
                envLicInfo = this.TestLicense(envLicense, out licenseExp, out customerId);
            }
            catch { }
            if (LicenseInfo != eLicenseTest.NoErrors && envLicInfo == eLicenseTest.NoErrors)
            {
                License = envLicense;
                LicenseExpiration = licenseExp;
            }
            // Recomputed from the licence actually kept, because the environment test above set
            // IsCommunityMode for the other licence.
            IsCommunityMode = string.IsNullOrEmpty(License) ? true : false;

            return true;
        }
        private bool SaveLicense(XmlDocument xmlDoc_, XmlElement section_)
        {
            SetXmlProperty(xmlDoc_, section_, "License", License);
            return true;
        }
        /// <summary>
        /// The configured path is kept only if that directory exists; otherwise the environment
        /// path is used if it exists. Example: if DataPath names a missing folder and the
        /// environment names an existing one, DataFilePath becomes the environment path. If neither
        /// exists, the configured value stays.
        /// </summary>
        private bool LoadDataPath(XmlElement section_)
        {
            string envDataPath = "";

            try
            {
                DataFilePath = GetXmlProperty(section_, "DataPath", DataFilePath);
            }
            catch { }

            try
            {
                envDataPath = Environment.GetEnvironmentVariable("MD_DATA_PATH");
            }
            catch (Exception exp)
            { }
            if (!Directory.Exists(DataFilePath) && Directory.Exists(envDataPath))
                DataFilePath = envDataPath;

            return true;
        }
        /// <summary>
        /// Reads the data path and the tip setting from the config. When a dispenser is given, it
        /// also copies the value of the License package variable into VariableLicense.
        /// </summary>
        private bool LoadCustomerSettings(XmlElement section_, Microsoft.SqlServer.Dts.Runtime.Wrapper.IDTSVariableDispenser100 variableDisp_)
        {
            LoadDataPath(section_);
            DisableTips = GetXmlProperty(section_, "DisableBalloonTips", DisableTips);

            if (variableDisp_ != null)
            {
                try
                {
                    Microsoft.SqlServer.Dts.Runtime.Wrapper.IDTSVariables100 vars = null;
                    // Only the License variable is locked, so the collection returned next holds
                    // it at index 0; Unlock then releases the read lock.
                    variableDisp_.LockForRead("License");
                    variableDisp_.GetVariables(out vars);
                    VariableLicense = vars[0].Value.ToString();
                    vars.Unlock();
                }
                catch { }
            }
            return true;
        }
        /// <summary>
        /// Returns false if writing the DataPath property throws.
        /// </summary>
        private bool SaveCustomerSettings(XmlDocument xmlDoc_, XmlElement section_)
        {
            try
            {
                SetXmlProperty(xmlDoc_, section_, "DataPath", DataFilePath);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds CleanserRules from the rules file. Each serialized Rule becomes a rule-group
        /// CleanseFieldInfo, and each CleanseOperation becomes a FieldOperations with its options
        /// moved into the dictionary. An unreadable file gives an empty list and true, because
        /// SerializeRules swallows read errors. A repeated option key within one operation makes
        /// Dictionary.Add throw; the method then returns false, with CleanserRules holding only the
        /// rules converted so far.
        /// </summary>
        private bool LoadCleanserRules()
        {
            try
            {
                SerializeRules ruleSer = new SerializeRules(this.RulesFile);

                this.CleanserRules = new List<CleanseFieldInfo>();
                foreach (var rule in ruleSer.RuleList.Rules)
                {
                    CleanseFieldInfo cfi = new CleanseFieldInfo(rule.Name, rule.Description);

                    foreach (var oper in rule.Operations)
                    {
                        FieldOperations fldOper = new FieldOperations();
                        fldOper.operation = oper.Operation;
                        fldOper.triggerExp = oper.Trigger;
                        fldOper.triggerExpStr = oper.TriggerStr;
                        fldOper.casingMode = oper.CasingMode;
                        fldOper.abbreviationMode = oper.AbbreviationMode;
                        fldOper.punctuationMode = oper.PunctuationMode;
                        fldOper.expressionStr = oper.ExpressionStr;
                        fldOper.tableFile = oper.TableFile;
                        fldOper.search = oper.Search;
                        fldOper.punctuationMode = oper.PunctuationMode;
                        fldOper.replace = oper.Replace;
                        foreach (var cleanseOpt in oper.CleanseOptions)
                        {
                            fldOper.cleanseOption.Add(cleanseOpt.Option, cleanseOpt.Value);
                        }

                        // Both this add and the one below go through copy constructors, so the
                        // stored objects are separate from the temporaries built in the loop.
                        cfi.fieldOperations.Add(new FieldOperations(fldOper));

                    }
                    this.CleanserRules.Add(new CleanseFieldInfo(cfi));
                }

            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns false when the rules file cannot be written.
        /// </summary>
        private bool SaveCleanserRules()
        {
            // Expects CleanserRules to be set. This conversion sits outside the try, so an
            // exception from it reaches the caller of Save instead of becoming false.
            SerializeRules ruleSer = new SerializeRules(CleanserRules);
            try
            {
                ruleSer.SaveSerializeRules(RulesFile);
            }
            catch
            {
                return false;
            }
            return true;
        }

        #region Save/Load Common
        /// <summary>
        /// Reads the first LookupReplace element of the expression file, fills trigger expressions,
        /// then regular expressions. It returns false on any exception and keeps whatever was
        /// loaded before the failure.
        /// </summary>
        private bool LoadExpressions()
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement MainSection = null;

            try
            {
                xmlDoc.Load(this.LookupReplaceFile);
                MainSection = (XmlElement)xmlDoc.GetElementsByTagName("LookupReplace")[0];

                LoadTriggerExpressions(MainSection);
                LoadRegularExpressions(MainSection);
            }
            catch (Exception exp)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Writes the expression file from scratch: a LookupReplace root holding the trigger
        /// expressions, then the regular expressions. It creates the folder if needed and returns
        /// false on any exception.
        /// </summary>
        public bool SaveExpressions()
        {
            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                XmlDocument xmlDocTest = new XmlDocument();
                xmlDocTest.Load(this.LookupReplaceFile);
                XmlElement MainSectionTest = (XmlElement)xmlDocTest.GetElementsByTagName("LookupReplace")[0];
            }
            catch
            {
            }

            try
            {
                XmlElement MainSection = xmlDoc.CreateElement("LookupReplace");

                SaveTriggerExpressions(xmlDoc, MainSection);
                SaveTriggerRegExpressions(xmlDoc, MainSection);

                xmlDoc.AppendChild(MainSection);

                if (!Directory.Exists(LookupReplacePath))
                {
                    Directory.CreateDirectory(LookupReplacePath);
                }
                xmlDoc.Save(LookupReplaceFile);
            }
            catch (Exception exp)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// ExpressionCount comes from the first TriggerExpression element. For each N from 1 to
        /// that count, every element named ExpressionN under the section adds one Filter built from
        /// its Name and Expression properties. Example: a count of 2 reads Expression1 and
        /// Expression2, and a count of 0 leaves the list empty. The list is cleared before the
        /// loop, so a failure partway leaves it partly filled.
        /// </summary>
        private bool LoadTriggerExpressions(XmlElement section_)
        {
            try
            {
                string expName, expression, suqStr;
                XmlNodeList mainNode = section_.GetElementsByTagName("TriggerExpression");

                int count = GetXmlProperty((XmlElement)mainNode[0], "ExpressionCount", 0);
                TriggerExpressions.Clear();
                for (int idx = 1; idx <= count; idx++)
                {
                    suqStr = string.Format("Expression{0}", idx);
                    mainNode = section_.GetElementsByTagName(suqStr);
                    for (int i = 0; i < mainNode.Count; i++)
                    {
                        expName = GetXmlProperty((XmlElement)mainNode[i], "Name", "");
                        expression = GetXmlProperty((XmlElement)mainNode[i], "Expression", "");

                        TriggerExpressions.Add(new QuadeVik.MDSSISSettings.Filter(expName, expression));
                    }
                }
            }
            catch (Exception exp)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Writes one TriggerExpression element whose ExpressionCount matches the list, with one
        /// child per filter in list order. The children are named Expression1 to ExpressionN, the
        /// same 1-based names the loader looks up. Nothing is written when the list is empty.
        /// </summary>
        private bool SaveTriggerExpressions(XmlDocument xmlDoc_, XmlElement section_)
        {
            try
            {
                // Remove old entries
                string suqStr;
                XmlNodeList mainNode = section_.GetElementsByTagName("TriggerExpression");
                // The XmlNodeList from GetElementsByTagName is live, so removal runs from the end
                // and no node is skipped as the list shrinks.
                for (int i = mainNode.Count - 1; i >= 0; i--)
                {
                    section_.RemoveChild(mainNode[i]);
                }

                if (TriggerExpressions.Count > 0)
                {
                    // Remove old Triggers
                    for (int idx = 0; idx < TriggerExpressions.Count; idx++)
                    {
                        suqStr = string.Format("Expression{0}", idx);
                        mainNode = section_.GetElementsByTagName(suqStr);
                        for (int i = mainNode.Count - 1; i >= 0; i--)
                        {
                            section_.RemoveChild(mainNode[i]);
                        }
                    }

                    // Add current Expressions
                    suqStr = string.Empty;
                    XmlElement parentNode = xmlDoc_.CreateElement("TriggerExpression");
                    SetXmlProperty(xmlDoc_, parentNode, "ExpressionCount", String.Format("{0}", TriggerExpressions.Count));
                    for (int idx = 0; idx < TriggerExpressions.Count; idx++)
                    {
                        suqStr = string.Format("Expression{0}", idx + 1);
                        XmlElement childNode = xmlDoc_.CreateElement(suqStr);
                        SetXmlProperty(xmlDoc_, childNode, "Name", TriggerExpressions[idx].Name);
                        SetXmlProperty(xmlDoc_, childNode, "Expression", TriggerExpressions[idx].Expression);
                        parentNode.AppendChild(childNode);
                    }
                    section_.AppendChild(parentNode);
                }
            }
            catch (Exception exp)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Removes earlier regular-expression, trigger-regex and global-settings elements from the
        /// section. It then wraps whatever SaveRegularExpressions writes in a new
        /// TriggerRegularExpression element.
        /// </summary>
        private bool SaveTriggerRegExpressions(XmlDocument xmlDoc_, XmlElement section_)
        {
            try
            {
                // Remove all old RegularExpression nodes
                XmlNodeList mainNode = section_.GetElementsByTagName("TriggerRegularExpression");
                for (int i = mainNode.Count - 1; i >= 0; i--) { section_.RemoveChild(mainNode[i]); }
                mainNode = section_.GetElementsByTagName("RegularExpression");
                for (int i = mainNode.Count - 1; i >= 0; i--) { section_.RemoveChild(mainNode[i]); }
                mainNode = section_.GetElementsByTagName("GlobalSettings");
                for (int i = mainNode.Count - 1; i >= 0; i--) { section_.RemoveChild(mainNode[i]); }

                XmlElement parentNode = xmlDoc_.CreateElement("TriggerRegularExpression");
                SaveRegularExpressions(xmlDoc_, parentNode);
                section_.AppendChild(parentNode);
            }
            catch (Exception exp)
            {
                return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// True only when the licence test for the code passed here returns NoError. Any exception,
        /// including failure to create the licence object, gives false.
        /// </summary>
        private bool LicenseHasDemoMode(string license_)
        {
            try
            {
                QuadeVik.mdLicense MDLicense = new QuadeVik.mdLicense();
                MDLicense.SetLicense(license_, "NOVALUE", "NOVALUE");

                QuadeVik.mdLicense.eTestResults licRet = MDLicense.TestLicense("P38");
                MDLicense.Dispose();
                if (licRet == QuadeVik.mdLicense.eTestResults.NoError)
                    return true;
            }
            catch { }

            return false;
        }
        
        /// <summary>
        /// The mapping order matters. InvalidProduct alone gives InvalidLicense. Any other result
        /// carrying the InvalidLicense or InvalidProduct flag gives LicenseMissing. Failing those,
        /// the LicenseExpired flag gives LicenseExpired, and anything else stays NoErrors. A
        /// licence that then passes LicenseHasDemoMode becomes NoErrorsDemo, an exception gives
        /// DllsMissing, and an empty or null licence always ends as NoErrorsDemo. The outputs are
        /// the default DateTime and 0 when no value is found.
        /// </summary>
        public eLicenseTest TestLicense(string license_, out DateTime expiration_, out int customerId_)
        {
            QuadeVik.mdLicense.eTestResults err_code;
            eLicenseTest ret_code = eLicenseTest.NoErrors;

            expiration_ = new DateTime();
            customerId_ = 0;
            try
            {
                QuadeVik.mdLicense MDLicense = new QuadeVik.mdLicense();
                MDLicense.SetLicense(license_, "NOVALUE", "NOVALUE");

                // A passing result is still turned into InvalidProduct unless the licence's
                // product options contain one of the two tokens checked below.
                err_code = MDLicense.TestLicense("P39");

                // Account for products in license that don't match the product that's being quoted for.
                if(err_code == QuadeVik.mdLicense.eTestResults.NoError &&
                    !MDLicense.GetProductOptions().Contains("O2") && !MDLicense.GetProductOptions().Contains("O*"))
                    err_code = QuadeVik.mdLicense.eTestResults.InvalidProduct;

                // Empty expiration text leaves the default DateTime. Non-empty text that
                // DateTime.Parse rejects throws, and the whole result becomes DllsMissing.
                if (MDLicense.GetLicenseExpirationDate() != "")
                    expiration_ = DateTime.Parse(MDLicense.GetLicenseExpirationDate());

                // A serial number that is not an integer leaves customerId_ at 0.
                int.TryParse(MDLicense.GetSerialNumber(), out customerId_);
                MDLicense.Dispose();

                // Map & override status code
                if (err_code == QuadeVik.mdLicense.eTestResults.InvalidProduct)
                    ret_code = eLicenseTest.InvalidLicense;
                else if ((err_code & (QuadeVik.mdLicense.eTestResults.InvalidLicense | QuadeVik.mdLicense.eTestResults.InvalidProduct))!= 0)
                    ret_code = eLicenseTest.LicenseMissing;
                else if ((err_code & QuadeVik.mdLicense.eTestResults.LicenseExpired) != 0)
                    ret_code = eLicenseTest.LicenseExpired;
                if (LicenseHasDemoMode(license_))
                    ret_code = eLicenseTest.NoErrorsDemo;
            }
            catch (Exception exp)
            {
                ret_code = eLicenseTest.DllsMissing;
            }
            // Runs outside the try, so even a failed test sets IsCommunityMode, based on the
            // licence argument rather than on License.
            IsCommunityMode = string.IsNullOrEmpty(license_) ? true : false;
            if (IsCommunityMode)
                ret_code = eLicenseTest.NoErrorsDemo;

            return ret_code;
        }
        /// <summary>
        /// Returns true only when the licence's serial number parses as an integer, which is then
        /// output. Any exception gives false and 0.
        /// </summary>
        public bool GetCustomerId(string license_, out int customerId_)
        {
            bool ret = false;
            customerId_ = 0;
            try
            {
                QuadeVik.mdLicense MDLicense = new QuadeVik.mdLicense();
                MDLicense.SetLicense(license_, "NOVALUE", "NOVALUE");
                QuadeVik.mdLicense.eTestResults licRet = MDLicense.TestLicense("P*");
                ret = int.TryParse(MDLicense.GetSerialNumber(), out customerId_);
                MDLicense.Dispose();
            }
            catch { }
            return ret;
        }

        #region Check Counts/Auth/Dlls
        #region DLL Check
        [DllImport("kernel32", SetLastError = true)]
        extern static IntPtr LoadLibrary(string dllfileName);

        [DllImport("kernel32", SetLastError = true)]
        extern static Boolean FreeLibrary(IntPtr hModule);

         /// <summary>
         /// Returns null when the required DLL can be loaded; otherwise it returns the localized
         /// missing-DLL message from the component resources.
         /// </summary>
         public string CheckForRequiredDlls()
        {
            string errmsg = null;

            if(!CheckForMainDll())
                errmsg = LocalResources.GetString("advMissingRequiredDll");

            return errmsg;
        }

        /// <summary>
        /// Only checks that the library loads. The handle is freed at once, and a failed load
        /// returns false before FreeLibrary is reached.
        /// </summary>
        private static bool CheckForMainDll()
        {
            IntPtr hmodule = LoadLibrary("ixdaLin.dll");
            if (hmodule == IntPtr.Zero)
                return false;

            FreeLibrary(hmodule);
            return true;
        }

        #endregion DLL Check

        #endregion Check Counts/Auth/Dlls

        #endregion Helper Methods
    }
}
