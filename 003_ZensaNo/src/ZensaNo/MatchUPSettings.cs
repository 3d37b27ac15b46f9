/*
 * Holds the MatchUP component's user settings, license state and result-code table, and persists
 * them in an XML config file under the common application data folder. Load reads that file and
 * runs one loader per section in a fixed order; the license and data-path loaders also consult the
 * MD_LICENSE and MD_DATA_PATH environment variables and fall back to defaults. Save builds a new
 * document from scratch with the matching writers and copies the ResultCodes section unchanged
 * from the file as it stood before saving. TestLicense and GetLicenseDetails probe a license
 * string through mdLicense and fill in MatchUPVersion, LicenseExpiration, SerialNumber and
 * LicensedCountryList. VerifyMatchUPObject checks DataPath and the library build by initializing
 * real matchcode objects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using QuadeVik;

namespace ZensaNo
{
    public class MatchUPSettings : MDSSISSettings
    {
        #region MEMBERS
        /// <summary>
        /// Empty until LoadFileLocations reads it; when it is still empty after loading, Load
        /// derives a path from the parent of DataPath.
        /// </summary>
        public string       PDFFile         = "";
        public string       License         = "";
        /// <summary>
        /// Ends up as the config value, the common application data default or MD_DATA_PATH,
        /// whichever is the first to contain mdMatchup.dat (see LoadDataPath).
        /// </summary>
        public string       DataPath        = "";
        /// <summary>
        /// Falls back to the system temp folder when the configured value is empty or does not
        /// exist.
        /// </summary>
        public string       WorkPath        = "";
        /// <summary>
        /// Only changed by GetLicenseDetails, which leaves it untouched when the license reports no
        /// expiration date.
        /// </summary>
        public DateTime     LicenseExpiration = new DateTime();
        /// <summary>
        /// Written through the out parameter of TestLicense during LoadLicense, and read by
        /// VerifyMatchUPObject to choose which license string to hand the test object.
        /// </summary>
        public eMatchUPVersion MatchUPVersion;
        /// <summary>
        /// Overwritten as a side effect of each successful GetLicenseDetails call, so after
        /// LoadLicense it reflects the last license that got that far.
        /// </summary>
        public string       SerialNumber    = "";

        // License defined data
        public List<string> LicensedCountryList;    // countries licensed for processing ie: United States, Canada, etc.

        /// <summary>
        /// One row per mdMatchcode.MatchcodeMapping value, indexed by the enum's ordinal; each row
        /// holds the comma-separated entries of one mapping string split apart. Rows stay null
        /// until LoadMappingRegularExpressions fills them.
        /// </summary>
        public string[][]   MappingRegularExpressions       = new string[Enum.GetValues(typeof(mdMatchcode.MatchcodeMapping)).Length][];
        public List<Filter> GoldenRecordExpressions         = new List<Filter>();
        public List<Filter> SurvivorshipExpressions         = new List<Filter>();

        /// <summary>
        /// ExpandCharacterSize and the three other flags below are read back in LoadDataPath and
        /// LoadSurvivorshipExpressions with their current value passed as the fallback, so these
        /// initializers are the defaults.
        /// </summary>
        public bool         DeleteKeyFile                   = true;
        public bool         ExpandCharacterSize             = false;
        public bool         DeletePassThroughFiles          = true;
        public bool         SurvivorshipToAll               = true;

        public string       ConfigFilePath;             // the directory where the ssis config file will be stored (%CommonApplicationData%\\Norvira DATA\\MatchUP)
        string              ConfigFile;                 // the ssis config filename
        static readonly MDBinaryEvaluator.EvalField[] DefaultResultCodes = {
            /* result code defaults, these will be overwritten by config file entries(if they exist) */
            new MDBinaryEvaluator.EvalField(0, "MS01", "Unique Record"),
            new MDBinaryEvaluator.EvalField(0, "MS02", "Has Duplicates"),
            new MDBinaryEvaluator.EvalField(0, "MS03", "Is Duplicate"),
            new MDBinaryEvaluator.EvalField(0, "MS04", "Suppressed"),
            new MDBinaryEvaluator.EvalField(0, "MS05", "Not Intersected"),
            new MDBinaryEvaluator.EvalField(0, "MS06", "Match: Rule 1"),
            new MDBinaryEvaluator.EvalField(0, "MS07", "Match: Rule 2"),
            new MDBinaryEvaluator.EvalField(0, "MS08", "Match: Rule 3"),
            new MDBinaryEvaluator.EvalField(0, "MS09", "Match: Rule 4"),
            new MDBinaryEvaluator.EvalField(0, "MS10", "Match: Rule 5"),
            new MDBinaryEvaluator.EvalField(0, "MS11", "Match: Rule 6"),
            new MDBinaryEvaluator.EvalField(0, "MS12", "Match: Rule 7"),
            new MDBinaryEvaluator.EvalField(0, "MS13", "Match: Rule 8"),
            new MDBinaryEvaluator.EvalField(0, "MS14", "Match: Rule 9"),
            new MDBinaryEvaluator.EvalField(0, "MS15", "Match: Rule 10"),
            new MDBinaryEvaluator.EvalField(0, "MS16", "Match: Rule 11"),
            new MDBinaryEvaluator.EvalField(0, "MS17", "Match: Rule 12"),
            new MDBinaryEvaluator.EvalField(0, "MS18", "Match: Rule 13"),
            new MDBinaryEvaluator.EvalField(0, "MS19", "Match: Rule 14"),
            new MDBinaryEvaluator.EvalField(0, "MS20", "Match: Rule 15"),
            new MDBinaryEvaluator.EvalField(0, "MS21", "Match: Rule 16"),
            new MDBinaryEvaluator.EvalField(0, "MS30", "Suppressor"),
            new MDBinaryEvaluator.EvalField(0, "MS31", "Intersector")
        };
        /// <summary>
        /// Per-instance table that starts as a copy of DefaultResultCodes; LoadResultCodes replaces
        /// it with either the defaults plus file entries or the file entries alone.
        /// </summary>
        public MDBinaryEvaluator.EvalField[] ResultCodes;

        /// <summary>
        /// Each member's ordinal indexes WindowPositions, and the member names are passed to the
        /// window-position load and save helpers, so adding a member grows both without further
        /// changes.
        /// </summary>
        public enum eForms
        {
            MatchUp,
            LicenseModeForm,
            GRLastUpdated,
            GRMostComplete,
            GRDataQualityScore,
            Survivorship,
            NewSurvivorship,
            AdvancedConfiguration,
            ConfigurationTest,
            MatchcodeEditor,
            DSNSource,
            FilterBuilder,
            FilterName,
            ExpressionBuilder,
            ExpressionName,
            Errors,
            About
        };
        /// <summary>
        /// One saved rectangle per eForms member; the array length comes from the enum, so it
        /// always has a slot for every form.
        /// </summary>
        Rectangle[] WindowPositions = new Rectangle[Enum.GetValues(typeof(eForms)).Length];

        /// <summary>
        /// Result of TestLicense; LoadLicense treats both NoErrors and NoErrorsDemo as a usable
        /// license.
        /// </summary>
        public enum eLicenseTest
        {
            NoErrors,
            NoErrorsDemo,
            DllsMissing,
            LicenseMissing,
            LicenseExpired,
            InvalidLicense
        };

        /// <summary>
        /// Licensed mode produced by TestLicense; Community goes with NoErrorsDemo, and NoLicense
        /// is what remains when no test succeeds.
        /// </summary>
        public enum eMatchUPVersion
        {
            NoLicense,
            Community,
            Lite,
            Full
        };
        #endregion

        #region DEFAULTS
        /* default matchcode mapping regex, used when no matchup.ssis.config file exists */
        string[] DefaultMappingRegularExpressions = new string[] {
            "Prefix,Pre.*",
            "Gender,Gend.*",
            "FirstName,FN,First,FName,F_N.*",
            "MixedFirst,MF,MFName,MF_N.*",
            "MiddleName,MN,Middle,MName,M_N.*",
            "LastName,LN,Last,LName,L_N.*",
            "MixedLast,ML,MLName,ML_N.*",
            "Suffix,Suf.*",
            "FullName,NameFull,Full,Name,Contact,FullN.*,Full_N.*",
            "InverseName,InvName,Inverse,NameInverse,NameInv,InvN.*,InverseN.*,Inv_N.*,Inverse_N.*",
            "GovtName,NameGovt",
            "Title,Department,Tit.*l,Dep*.t",
            "Company,Comp,Co,Co.*",
            "Address,Street,Add.*,Str.*",
            "City,Town,Municipality,Muni.*",
            "State,Province,St,Prov.*",
            "Zip,ZipCode,PostalCode,PostCode,PC,Zip.*",
            "Zip5",
            "Zip4,Plus4,ZipExt",
            "CityStZip,CSZ,LastLine,Cit.*Z.*,CSt.*Z.*",
            "Country,Cntry,Ctry",
            "PostalCode,PC,Can.*PC,Post.*Code",
            "City,Town,Municipality,Muni.*",
            "County,Cty,Cnty",
            "PostCode,PC",
            "LastLine",
            "Phone,Fax,.*Phone",
            "Email",
            "",
            "",
            "Latitude",
            "Longitude",
            "",
            ""
        };
        #endregion

        /// <summary>
        /// Sets the config locations and gives ResultCodes its default table, so an instance whose
        /// Load fails or is never called still has a complete set of result codes.
        /// </summary>
        public MatchUPSettings()
        {
            ConfigFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                string.Format("Norvira DATA\\MatchUP"));
            // Load and Save both use this one file name; ConfigFilePath is kept separately so Save
            // can create the folder before writing.
            ConfigFile = Path.Combine(ConfigFilePath, "MatchUP.SSIS.Config");
            ResultCodes = new MDBinaryEvaluator.EvalField[DefaultResultCodes.Length];
            // A new array, so LoadResultCodes can replace ResultCodes without touching the static
            // defaults shared by every instance.
            Array.Copy(DefaultResultCodes, ResultCodes, DefaultResultCodes.Length);
        }

        public void SetWindowPos(Form window_, eForms form_)
        {
            // The form's enum ordinal selects its slot in WindowPositions, and the restoring
            // itself is done by the base-class overload that takes a rectangle.
            SetWindowPos(window_, WindowPositions[(int)form_]);
        }

        public void SaveWindowPos(Form window_, eForms form_)
        {
            // Passing the array slot by ref lets the base-class overload write the window's
            // current bounds straight into WindowPositions.
            SaveWindowPos(window_, ref WindowPositions[(int)form_]);
        }

        #region LOAD/SAVE

        /// <summary>
        /// Load settings from MatchUP.SSIS.Config xml file.
        /// </summary>
        public bool Load()
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver the parser fetches no external resources, such as DTDs, while
            // reading the file.
            xmlDoc.XmlResolver = null;
            try
            {
                // A missing or malformed file throws here and Load returns false, leaving every
                // setting at its constructor default.
                xmlDoc.Load(ConfigFile);
                // Every loader below reads from this first MatchUP element; their bool results are
                // ignored, and any exception that escapes one of them stops the rest and makes
                // Load return false.
                XmlElement section = (XmlElement)xmlDoc.GetElementsByTagName("MatchUP")[0];
                // License comes first so MatchUPVersion and LicenseExpiration are set before
                // anything else runs.
                LoadLicense(section);
                LoadDataPath(section);
                LoadFileLocations(section);
                LoadWindowPositions(ref WindowPositions, Enum.GetNames(typeof(eForms)), section);
                LoadRecentlyUsedCfgFiles(section);
                LoadRecentlyUsedDSNSources(section);
                LoadFilters(section);
                LoadGoldenRecordExpressions(section);
                LoadSurvivorshipExpressions(section);
                LoadMappingRegularExpressions(section);
                LoadResultCodes(section);
                // Only after LoadDataPath and LoadFileLocations have run is it known whether the
                // file supplied a PDF path; if not, the path is built from DataPath's parent
                // folder.
                if (PDFFile == "")
                {
                    try
                    {
                        string dir = DataPath;
                        // Example: DataPath "C:\Data\MatchUP\" strips to "C:\Data", giving PDFFile
                        // "C:\Data/MatchUP/MatchUPRef.pdf"; a DataPath with no separator leaves
                        // PDFFile empty.
                        if (StripLastFolder(ref dir))
                        {
                            PDFFile = dir + "/MatchUP/MatchUPRef.pdf";
                        }
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Save settings to MatchUP.SSIS.Config xml file.
        /// </summary>
        public bool Save()
        {
            XmlElement section;
            XmlElement origSection;

            // grab the previously saved file, if it exists
            try
            {
                // The earlier file is read only so SaveResultCodes can carry its ResultCodes
                // section over; the in-memory ResultCodes table is never written out.
                XmlDocument xmlDocLoad = new XmlDocument();
                xmlDocLoad.XmlResolver = null;
                xmlDocLoad.Load(ConfigFile);
                origSection = (XmlElement)xmlDocLoad.GetElementsByTagName("MatchUP")[0];
            }
            catch (Exception)
            {
                // With no readable earlier file, SaveResultCodes fails on the null section and no
                // ResultCodes section is written; its false result is ignored here.
                origSection = null;
            }

            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // The document is built from scratch, so anything in the old file that no Save
                // method below writes is dropped when the file is replaced.
                section = xmlDoc.CreateElement("MatchUP");

                SaveLicense(xmlDoc, section);
                SaveDataPath(xmlDoc, section);
                SaveFileLocations(xmlDoc, section);
                SaveWindowPositions(WindowPositions, Enum.GetNames(typeof(eForms)), xmlDoc, section);
                SaveRecentlyUsedCfgFiles(xmlDoc, section);
                SaveRecentlyUsedDSNSources(xmlDoc, section);
                SaveFilters(xmlDoc, section);
                SaveGoldenRecordExpressions(xmlDoc, section);
                SaveSurvivorshipExpressions(xmlDoc, section);
                SaveMappingRegularExpressions(xmlDoc, section);
                xmlDoc.AppendChild(section);
                // Runs after the section is attached to the document; the earlier section is
                // imported into this new document because nodes cannot be appended across
                // documents directly.
                SaveResultCodes(xmlDoc, section, origSection);

                // make sure the directory exists
                if (!Directory.Exists(ConfigFilePath))
                {
                    Directory.CreateDirectory(ConfigFilePath);
                }

                xmlDoc.Save(ConfigFile);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        // license
        bool LoadLicense(XmlElement section_)
        {
            // Takes the license from the config file and the MD_LICENSE environment variable,
            // tests each, and keeps the environment license whenever it passes both TestLicense
            // and GetLicenseDetails. The method always returns true.
            eLicenseTest licenseStatus;
            // Starts as the current version so that, if reading the environment throws, the copy
            // at the end does not run and MatchUPVersion keeps the config file's result.
            eMatchUPVersion eLicenseStatusFromReg = MatchUPVersion;
            DateTime expireFromReg = new DateTime();
            bool regLicenseFound = false;
            bool foundReg = false;
            string licenseFromReg = "";
            License = GetXmlProperty(section_, "License", License);

            // Sets MatchUPVersion from the config license even when the test fails, so a bad
            // license leaves NoLicense or whatever TestLicense reports.
            licenseStatus = TestLicense(License, out MatchUPVersion);
            if (licenseStatus == eLicenseTest.NoErrors || licenseStatus == eLicenseTest.NoErrorsDemo)
            {
                // Besides the expiration date, this call sets SerialNumber from the config
                // license.
                regLicenseFound = GetLicenseDetails(License, ref LicenseExpiration);
            }

            eLicenseTest licTest = eLicenseTest.LicenseMissing;
            try
            {
                // Returns null when the variable is unset, which TestLicense reports as
                // LicenseMissing without creating an mdLicense object.
                licenseFromReg = Environment.GetEnvironmentVariable("MD_LICENSE");
                licTest = TestLicense(licenseFromReg, out eLicenseStatusFromReg);
                if (licTest == eLicenseTest.NoErrors || licTest == eLicenseTest.NoErrorsDemo)
                {
                    foundReg = GetLicenseDetails(licenseFromReg, ref expireFromReg);
                }
            }
            catch (Exception) { }

            // Both halves of this condition reduce to foundReg being true, so the config license
            // counts only when the environment license does not pass.
            if ((regLicenseFound == false && foundReg != false) || (regLicenseFound && foundReg != false))
            {
                License = licenseFromReg;
                LicenseExpiration = expireFromReg;
                MatchUPVersion = eLicenseStatusFromReg;
            }
            return true;
        }

        bool SaveLicense(XmlDocument xmlDoc_, XmlElement section_)
        {
            SetXmlProperty(xmlDoc_, section_, "License", License);
            return true;
        }

        // data path
        bool LoadDataPath(XmlElement section_)
        {
            // Reads DataPath and WorkPath plus three flags. DataPath falls back in order: the
            // config value, then the common application data folder, then MD_DATA_PATH, each
            // candidate used only if the current path lacks mdMatchup.dat and the candidate has
            // it.
            string regDataPath = "";
            string programFilesPath = "";

            // try grab the data path from the config file
            try
            {
                DataPath = GetXmlProperty(section_, "DataPath", DataPath);
            }
            catch { }

            // default matchup data path
            programFilesPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/Norvira DATA\\MatchUP";

            // try grab the path from the environment
            try
            {
                regDataPath = Environment.GetEnvironmentVariable("MD_DATA_PATH");

            }
            catch (Exception) { }

            // if the data file is missing, fall back to the default path, then to the environment path
            if (!File.Exists(DataPath + "/mdMatchup.dat") && File.Exists(programFilesPath + "/mdMatchup.dat"))
            {
                DataPath = programFilesPath;
            }

            // Checked after the default-folder fallback, so MD_DATA_PATH wins only when neither
            // the config path nor the default folder holds mdMatchup.dat.
            if (!File.Exists(DataPath + "/mdMatchup.dat") && File.Exists(regDataPath + "/mdMatchup.dat"))
            {
                DataPath = regDataPath;
            }

            try
            {
                WorkPath = GetXmlProperty(section_, "WorkPath", WorkPath);
            }
            catch { }
            // Also catches a WorkPath saved on another machine that does not exist here.
            if (WorkPath == "" || !Directory.Exists(WorkPath))
            {
                WorkPath = Path.GetTempPath();
            }

            ExpandCharacterSize = GetXmlProperty(section_, "ExpandCharacterSize", ExpandCharacterSize);
            DeleteKeyFile = GetXmlProperty(section_, "DeleteKeyFile", DeleteKeyFile);
            DeletePassThroughFiles = GetXmlProperty(section_, "DeletePassThroughFiles", DeletePassThroughFiles);

            return true;
        }

        /// <summary>
        /// Writes the values LoadDataPath reads; ExpandCharacterSize is stored only when true, so a
        /// file without it loads back the field's default of false.
        /// </summary>
        bool SaveDataPath(XmlDocument xmlDoc_, XmlElement section_)
        {
            SetXmlProperty(xmlDoc_, section_, "DataPath", DataPath);
            SetXmlProperty(xmlDoc_, section_, "WorkPath", WorkPath);
            SetXmlProperty(xmlDoc_, section_, "DeleteKeyFile", DeleteKeyFile.ToString());
            if (ExpandCharacterSize)
            {
                SetXmlProperty(xmlDoc_, section_, "ExpandCharacterSize", ExpandCharacterSize.ToString());
            }
            SetXmlProperty(xmlDoc_, section_, "DeletePassThroughFiles", DeletePassThroughFiles.ToString());

            return true;
        }

        // file locations
        bool LoadFileLocations(XmlElement section_)
        {
            try
            {
                // If the FileLocations element is absent the lookup yields null, and the outcome
                // depends on GetXmlProperty; only a thrown exception leads to false.
                XmlElement section = (XmlElement)section_.GetElementsByTagName("FileLocations")[0];
                PDFFile = GetXmlProperty(section, "PDFFile", PDFFile);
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
                // PDFFile sits in its own child element rather than directly on MatchUP, matching
                // the element LoadFileLocations looks for.
                XmlElement section = xmlDoc_.CreateElement("FileLocations");
                SetXmlProperty(xmlDoc_, section, "PDFFile", PDFFile);
                section_.AppendChild(section);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        // golden record expressions
        bool LoadGoldenRecordExpressions(XmlElement section_)
        {
            // Each GoldenRecordExpression element anywhere under the section becomes one Filter
            // built from its Name and Expression values, in document order.
            try
            {
                string name, expression;
                XmlNodeList nodes = section_.GetElementsByTagName("GoldenRecordExpression");
                // The list is cleared before reading, so loading twice does not duplicate entries;
                // a failure partway through leaves only the entries read so far.
                GoldenRecordExpressions.Clear();
                for (int node = 0; node < nodes.Count; ++node)
                {
                    name = GetXmlProperty((XmlElement)nodes[node], "Name", "");
                    expression = GetXmlProperty((XmlElement)nodes[node], "Expression", "");
                    GoldenRecordExpressions.Add(new Filter(name, expression));
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes one GoldenRecordExpression element per filter straight under the MatchUP section,
        /// in list order, which is the order LoadGoldenRecordExpressions reads them back.
        /// </summary>
        bool SaveGoldenRecordExpressions(XmlDocument xmlDoc_, XmlElement section_)
        {
            try
            {
                if (GoldenRecordExpressions != null)
                {
                    XmlElement subSection;
                    for (int express = 0; express < GoldenRecordExpressions.Count; ++express)
                    {
                        subSection = xmlDoc_.CreateElement("GoldenRecordExpression");
                        SetXmlProperty(xmlDoc_, subSection, "Name", GoldenRecordExpressions[express].Name);
                        SetXmlProperty(xmlDoc_, subSection, "Expression", GoldenRecordExpressions[express].Expression);
                        section_.AppendChild(subSection);
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        // survivorship
        bool LoadSurvivorshipExpressions(XmlElement section_)
        {
            // Read outside the try, so a failure here escapes to Load and stops the loaders that
            // follow.
            SurvivorshipToAll = GetXmlProperty(section_, "SurvivorshipToAll", SurvivorshipToAll);

            try
            {
                string name, expression;
                XmlNodeList nodes = section_.GetElementsByTagName("SurvivorshipExpression");
                // Cleared before reading so repeated loads replace the list instead of appending
                // to it.
                SurvivorshipExpressions.Clear();
                for (int node = 0; node < nodes.Count; ++node)
                {
                    name = GetXmlProperty((XmlElement)nodes[node], "Name", "");
                    expression = GetXmlProperty((XmlElement)nodes[node], "Expression", "");
                    SurvivorshipExpressions.Add(new Filter(name, expression));
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        bool SaveSurvivorshipExpressions(XmlDocument xmlDoc_, XmlElement section_)
        {
            // Only a false value is written; when the property is absent,
            // LoadSurvivorshipExpressions falls back to the field's current value, which starts as
            // true.
            if (!SurvivorshipToAll)
            {
                SetXmlProperty(xmlDoc_, section_, "SurvivorshipToAll", SurvivorshipToAll.ToString());
            }
            try
            {
                if (SurvivorshipExpressions != null)
                {
                    XmlElement subSection;
                    for (int express = 0; express < SurvivorshipExpressions.Count; ++express)
                    {
                        subSection = xmlDoc_.CreateElement("SurvivorshipExpression");
                        SetXmlProperty(xmlDoc_, subSection, "Name", SurvivorshipExpressions[express].Name);
                        SetXmlProperty(xmlDoc_, subSection, "Expression", SurvivorshipExpressions[express].Expression);
                        section_.AppendChild(subSection);
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        // mapping regex
        bool LoadMappingRegularExpressions(XmlElement section_)
        {
            try
            {
                // The enum names are the XML property names and their ordinals index both
                // MappingRegularExpressions and DefaultMappingRegularExpressions, so the default
                // strings must stay in enum order.
                string[] codeMapStrings = Enum.GetNames(typeof(mdMatchcode.MatchcodeMapping));
                XmlElement subSection = (XmlElement)section_.GetElementsByTagName("MappingRegularExpressions")[0];
                for (int regex = 0; regex < codeMapStrings.Length; regex++)
                {
                    // Example: the stored value "Zip4,Plus4,ZipExt" becomes the three-entry row
                    // Zip4, Plus4, ZipExt; a name missing from the file takes the default string
                    // at the same index.
                    MappingRegularExpressions[regex] = GetXmlProperty(subSection, codeMapStrings[regex],
                                        DefaultMappingRegularExpressions[regex]).Split(',');
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        bool SaveMappingRegularExpressions(XmlDocument xmlDoc_, XmlElement section_)
        {
            try
            {
                // Mirrors the load: each row is joined back with commas under its enum name, so
                // saving and reloading yields the same rows.
                string[] codeMapStrings = Enum.GetNames(typeof(mdMatchcode.MatchcodeMapping));
                XmlElement subSection = xmlDoc_.CreateElement("MappingRegularExpressions");
                for (int regex = 0; regex < codeMapStrings.Length; regex++)
                {
                    SetXmlProperty(xmlDoc_, subSection, codeMapStrings[regex],
                        string.Join(",", MappingRegularExpressions[regex]));
                }
                section_.AppendChild(subSection);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        // result codes
        bool LoadResultCodes(XmlElement section_)
        {
            // Reset to the defaults before the try, so a file with no ResultCodes element, or any
            // failure below, leaves exactly the default table rather than codes from an earlier
            // load.
            ResultCodes = new MDBinaryEvaluator.EvalField[DefaultResultCodes.Length];
            Array.Copy(DefaultResultCodes, ResultCodes, DefaultResultCodes.Length);
            try
            {
                int newCodeStartIndex;
                string codeCode, codeDesc;
                MDBinaryEvaluator.EvalField[] resultCodes;
                XmlElement subSection = (XmlElement)section_.GetElementsByTagName("ResultCodes")[0];
                XmlNodeList nodes = subSection.GetElementsByTagName("ResultCode");
                // Only the exact attribute value "Overwrite" discards the defaults; any other
                // value, or no attribute, appends the file's codes after them.
                if (subSection.GetAttribute("Mode") == "Overwrite")
                {
                    resultCodes = new MDBinaryEvaluator.EvalField[nodes.Count];
                    newCodeStartIndex = 0;
                }
                else
                {
                    // Example in append mode: 23 defaults plus 2 ResultCode elements give 25
                    // entries, the new codes at indices 23 and 24; in overwrite mode the same file
                    // gives 2 entries.
                    resultCodes = new MDBinaryEvaluator.EvalField[ResultCodes.Length + nodes.Count];
                    Array.Copy(ResultCodes, resultCodes, ResultCodes.Length);
                    newCodeStartIndex = ResultCodes.Length;
                }

                for (int code = 0; code < nodes.Count; ++code)
                {
                    string codeProduct = ((XmlElement)nodes[code]).GetAttribute("Product");
                    codeCode = ((XmlElement)nodes[code]).GetAttribute("Code");
                    codeDesc = ((XmlElement)nodes[code]).GetAttribute("Description");
                    /* all result codes for MatchUP are kept under product value 0,
                        the result code format in MDBinaryEvaluator is not tied to 
                        any particular product. */
                    resultCodes[newCodeStartIndex++] = new MDBinaryEvaluator.EvalField(0, codeCode, codeDesc);
                }
                // Assigned only after every node has been converted, so an exception in the loop
                // leaves the default table in place.
                ResultCodes = resultCodes;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        bool SaveResultCodes(XmlDocument xmlDoc_, XmlElement section_, XmlElement originalSection_)
        {
            try
            {
                // just copy the old result codes
                XmlElement subSection = (XmlElement)originalSection_.GetElementsByTagName("ResultCodes")[0];
                XmlNode newNode = xmlDoc_.ImportNode(subSection, true);
                section_.AppendChild(newNode);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region LICENCE
        
        /// <summary>
        /// Returns true only when the license passes the "P*" product test; it also sets
        /// expiration_ when the license reports a date and sets SerialNumber, before disposing the
        /// object.
        /// </summary>
        public bool GetLicenseDetails(string license_, ref DateTime expiration_)
        {
            bool success = false;
            try
            {
                mdLicense md_license = new mdLicense();
                md_license.SetLicense(license_, "NOVALUE", "NOVALUE");
                success = (md_license.TestLicense("P*") == mdLicense.eTestResults.NoError);
                if (md_license.GetLicenseExpirationDate() != "")
                {
                    // DateTime.Parse uses the current culture; a date it cannot read throws, and
                    // the method then returns false with SerialNumber not updated.
                    expiration_ = DateTime.Parse(md_license.GetLicenseExpirationDate());
                }
                SerialNumber = md_license.GetSerialNumber();
                md_license.Dispose();
            }
            catch (Exception)
            {
                return false;
            }
            return success;
        }

        /// <summary>
        /// True only when the license passes the single product test below with NoError; any
        /// exception counts as no demo mode.
        /// </summary>
        bool LicenseHasDemoMode(string license_)
        {
            try
            {
                mdLicense md_license = new mdLicense();
                md_license.SetLicense(license_, "NOVALUE", "NOVALUE");
                mdLicense.eTestResults test = md_license.TestLicense("P38");
                md_license.Dispose();
                if (test == mdLicense.eTestResults.NoError)
                {
                    return true;
                }
            }
            catch { }
            return false;
        }

        ///<summary>Test the license to determine which MatchUP mode the license allows.</summary>
        ///<param name="license_">The license to test.</param>
        ///<param name="licMode">Receives which mode is licensed for.</param>
        ///<returns>Returns the tests results.</returns>
        public eLicenseTest TestLicense(string license_, out eMatchUPVersion licMode)
        {
            // Tests the full product list first; when that fails as an invalid product it tests
            // the lite list, and when that fails the same way it tests the broad list. A pass also
            // needs one of two product options; otherwise the demo, expired and invalid outcomes
            // are checked in that order.
            eLicenseTest licStatus;
            mdLicense.eTestResults testResult;
            // A null or empty license skips every test and returns LicenseMissing with NoLicense.
            licMode = eMatchUPVersion.NoLicense;
            licStatus = eLicenseTest.LicenseMissing;
            
            const string prodListFull = "P35";
            const string prodListLite = "P11";
            const string prodListAll = "P25";

            // No License Available
            if (!string.IsNullOrEmpty(license_))
            {
                try
                {
                    licMode = eMatchUPVersion.Full;
                    mdLicense testLicense = new mdLicense();
                    testLicense.SetLicense(license_, "NOVALUE", "NOVALUE");
                    testResult = testLicense.TestLicense(prodListFull); // testing if full license

                    if (testResult == (mdLicense.eTestResults.InvalidLicense | mdLicense.eTestResults.InvalidProduct) ||
                        testResult == mdLicense.eTestResults.InvalidProduct)
                    {
                        // license bad for full mode, test to see if lite mode is licensed
                        testLicense.ClearProperties();
                        testLicense.SetLicense(license_, "NOVALUE", "NOVALUE");
                        testResult = testLicense.TestLicense(prodListLite); // testing if lite license
                        if (testResult == (mdLicense.eTestResults.InvalidLicense | mdLicense.eTestResults.InvalidProduct) ||
                            testResult == mdLicense.eTestResults.InvalidProduct)
                        {
                                licMode = eMatchUPVersion.Lite;
                                // test if we have anything valid
                                testLicense.ClearProperties();
                                testLicense.SetLicense(license_, "NOVALUE", "NOVALUE");
                                testResult = testLicense.TestLicense(prodListAll);
                        }
                    }
                    // A NoError result is still turned into InvalidLicense unless the product
                    // options include one of the two listed option codes.
                    if (testResult == mdLicense.eTestResults.NoError)
                    {
                        // valid license mode
                        if (!testLicense.GetProductOptions().Contains("O2") && !testLicense.GetProductOptions().Contains("O*"))
                        {
                            testResult = mdLicense.eTestResults.InvalidLicense;
                        }
                    }
                    testLicense.Dispose();
                    // The object is disposed before the country list is built; the list comes from
                    // the IsoConverter tables loaded from an embedded resource.
                    if (testResult == mdLicense.eTestResults.NoError)
                    {
                        licStatus = eLicenseTest.NoErrors;
                        // load licensed countries
                        IsoConverter.LoadIsoResourceDataFromFile( TalriRex.Properties.Resources.CountryIsoList);
                        LicensedCountryList = new List<string>();
                        string[] isoCountries = IsoConverter.NumericIsoCodeToIso3("900").Split(',');
                        foreach (string country in isoCountries)
                        {
                            // Empty items from splitting, such as one left by a trailing comma,
                            // are skipped so the list holds only country names.
                            if(!string.IsNullOrEmpty(country))
                                LicensedCountryList.Add(IsoConverter.Iso3ToCountryName(country));
                        }
                    }
                    else
                    {
                        licMode = eMatchUPVersion.NoLicense;
                        // Demo mode is checked before expiry, so a license that has demo mode is
                        // reported as NoErrorsDemo and Community even when its full test says
                        // expired.
                        if(LicenseHasDemoMode(license_))
                        {
                            licMode = eMatchUPVersion.Community;
                            licStatus = eLicenseTest.NoErrorsDemo;
                        }
                        else if(testResult == mdLicense.eTestResults.LicenseExpired)
                        {
                            licStatus = eLicenseTest.LicenseExpired;
                        }
                        else if(testResult == (mdLicense.eTestResults.InvalidLicense | mdLicense.eTestResults.InvalidProduct) ||
                            testResult == mdLicense.eTestResults.InvalidProduct)
                        {
                            licStatus = eLicenseTest.InvalidLicense;
                        }
                    }
                }
                catch (Exception)
                {
                    // An exception from the mdLicense library is reported as DllsMissing whatever
                    // its cause.
                    licStatus = eLicenseTest.DllsMissing;
                }
            }
            return licStatus;
        }

        ///<summary>Initializes a test mdMatchUP object with the first matchcode from the data files.</summary>
        ///<param name="result">Receives the working result, which contains either the build number or an error message.</param>
        ///<param name="build">Receives the build number, if successful.</param>
        ///<param name="expDBDate">Receives the expiration database date.</param>
        ///<param name="dbDate">Receives the database date.</param>
        public bool VerifyMatchUPObject(out string result, out string build, out string expDBDate, out string dbDate)
        {
            // Builds of the library below this number are rejected even when initialization
            // succeeds.
            const int minMatchupBuild = 2628;
            bool success = false;

            result = "";
            build = "";
            expDBDate = "";
            dbDate = "";

            // try get matchcode from the first matchcode record in our data files
            try
            {
                // A matchcode list opened on DataPath supplies a real matchcode name, since the
                // hybrid object below needs one before it can initialize.
                mdMatchcodeList mdMatchList = new mdMatchcodeList();
                mdMatchList.SetPathToMatchUpFiles(DataPath);
                if (mdMatchList.InitializeDataFiles() != mdMatchcodeList.ProgramStatus.Success)
                {
                    // An initialization failure here usually points at a wrong DataPath, so the
                    // message asks the user to check it and the method stops before creating the
                    // second object.
                    result = string.Format("MatchUP Object Initialize error: {0}\nVerify the data path.", 
                        mdMatchList.GetInitializeErrorString());
                    mdMatchList.Dispose();
                    return success;
                }
                string matchcode = mdMatchList.GetMatchcodeName(1);
                mdMatchList.Dispose();

                // create test matchup, hybrid, mode to get build number in license
                mdHybrid mdMatchup = new mdHybrid();
                // Lite and Community versions take this branch; Full and NoLicense pass the stored
                // License string.
                if (MatchUPVersion == eMatchUPVersion.Lite || MatchUPVersion == eMatchUPVersion.Community)
                {
                    // use lite key
                    mdMatchup.SetLicenseString(mdLicense.DecryptString(""));
                }
                else
                {
                    mdMatchup.SetLicenseString(License);
                }
                mdMatchup.SetPathToMatchUpFiles(DataPath);
                mdMatchup.SetMatchcodeName(matchcode);
                mdHybrid.ProgramStatus status = mdMatchup.InitializeDataFiles();
                // The dates and build number are read even when initialization failed, so the
                // caller gets them on every path that reaches this point.
                dbDate = mdMatchup.GetDatabaseDate();
                expDBDate = mdMatchup.GetDatabaseExpirationDate();
                build = mdMatchup.GetBuildNumber();
                // A build string that is not a number throws, is caught below, and is reported as
                // a load error.
                int buildNumber = int.Parse(build);
                // The build check comes before the status check, so an old library is reported as
                // too old even when initialization also failed; example: build 2600 gives the
                // minimum-build message and false.
                if (buildNumber < minMatchupBuild)
                {
                    result = string.Format("mdMatchUP.dll built must be {0} or greater, current build is: {1}.",
                            minMatchupBuild, buildNumber);
                }
                else if (status != mdHybrid.ProgramStatus.Success)
                {
                    result = string.Format("MatchUP Object Initialize error 2: {0}",
                        mdMatchup.GetInitializeErrorString());
                }
                else
                {
                    // On success result holds whatever the library reports as its initialize
                    // string, and only this branch sets success to true.
                    result = mdMatchup.GetInitializeErrorString();
                    success = true;
                }
                mdMatchup.Dispose();
            }
            catch (Exception e)
            {
                result = string.Format("mdMatchUP.dll load error: {0}", e.Message);
            }
            return success;
        }

        #endregion

        #region COMMON
        /// <summary>
        /// Removes one trailing separator, then cuts at the last backslash or slash. Example:
        /// "C:\Data\MatchUP\" becomes "C:\Data" and returns true; "" returns false, and a path with
        /// no separator returns false with only the trailing separator removed.
        /// </summary>
        bool StripLastFolder(ref string folder_)
        {
            if (folder_ == "")
                return false;
            if (folder_[folder_.Length - 1] == '\\' || folder_[folder_.Length - 1] == '/')
            {
                folder_ = folder_.Substring(0, folder_.Length - 1);
            }
            int i = Math.Max(folder_.LastIndexOf('\\'), folder_.LastIndexOf('/'));
            if (i >= 0)
            {
                folder_ = folder_.Substring(0, i);
                return true;
            }
            return false;
        }
        #endregion
    }
}
