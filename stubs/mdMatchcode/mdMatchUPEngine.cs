// Stands in for the vendor's matchcode engine (the mdMatchUP wrapper over its native library,
// which is absent): the names, enumerations and tables that mdMatchcode, mdMatchcodeList,
// mdMatchcodeComponent, mdHybrid and mdReadWrite share. Written from 003's callers; no licence
// logic of its own.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace QuadeVik
{
    /// <summary>
    /// Base of the engine classes, so that a nested name such as MatchcodeMapping or ProgramStatus
    /// is one type whichever class it is reached through.
    /// </summary>
    public abstract class mdMatchUPEngine : IDisposable
    {
        public const string MATCHCODE_FILE = "mdMatchUp.mc";
        public const string DATA_FILE = "mdMatchup.dat";
        public const string BUILD_NUMBER = "2700";

        /// <summary>The one result of InitializeDataFiles; 0 is success.</summary>
        public enum ProgramStatus
        {
            Success = 0,
            ErrorDataFilesNotFound,
            ErrorMatchcodeFileInvalid,
            ErrorMatchcodeNotSpecified,
            ErrorMatchcodeNotFound,
            ErrorKeyFileNotSpecified,
            ErrorKeyFile
        }

        /// <summary>What an input column holds. 0 means no mapping.</summary>
        public enum MatchcodeMapping
        {
            Prefix = 1, Gender, FirstName, MixedFirst, MiddleName, LastName, MixedLast, Suffix, FullName,
            InverseName, GovtName, Title, Company, Address, City, State, Zip9, Zip5, Zip4, CityStZip,
            Country, CanadianPostalCode, UKCity, UKCounty, UKPostcode, UKCityCountyPostcode, Phone, Email,
            General, Numeric, Latitude, Longitude, Date
        }

        /// <summary>What a matchcode needs as input; one mapping item per distinct target.</summary>
        public enum MatchcodeMappingTarget
        {
            None = 0, PrefixType, FirstNameType, MiddleNameType, LastNameType, SuffixType, GenderType, TitleType,
            CompanyType, AddressType, Address2Type, Address3Type, Address4Type, Address5Type, Address6Type,
            Address7Type, Address8Type, CityType, StateType, ZipType, PostalCodeType, CountryType, PhoneType,
            EmailType, GeneralType, NumericType, DateType
        }

        [Flags]
        public enum MatchcodeCombination
        {
            None = 0, Rule1 = 0x1, Rule2 = 0x2, Rule3 = 0x4, Rule4 = 0x8, Rule5 = 0x10, Rule6 = 0x20, Rule7 = 0x40,
            Rule8 = 0x80, Rule9 = 0x100, Rule10 = 0x200, Rule11 = 0x400, Rule12 = 0x800, Rule13 = 0x1000,
            Rule14 = 0x2000, Rule15 = 0x4000, Rule16 = 0x8000
        }

        public enum MatchcodeComponentType
        {
            Prefix = 1, FirstName, MiddleName, LastName, Suffix, Gender, Title, Company, StreetNumber, StreetName,
            StreetSecondary, AddressLine1, AddressLine2, City, State, Zip5, Zip9, PostalCode, Country, Phone,
            Email, General, Numeric, Date
        }

        [Flags]
        public enum ComponentCountryType { None = 0, Domestic = 1, Global = 2 }

        [Flags]
        public enum MatchcodeStart { Left = 1, Right = 2, StartAtPos = 4, StartAtWord = 8 }

        public enum MatchcodeFuzzy
        {
            Exact = 1, Soundex, Phonetex, Containment, VowelsOnly, ConsonantsOnly, AlphasOnly, NumericsOnly,
            AccurateNear, JaroWinkler
        }

        public enum MatchcodeNearType { NearNone = 0, NearInt, NearFloat }

        [Flags]
        public enum MatchcodeFieldMatch { NoFieldMatch = 0, BothBlank = 1, OneBlank = 2, Initial = 4 }

        public enum MatchcodeSwap { None = 0, PairA, PairB, PairC, PairD }

        #region Tables
        internal class MappingInfo
        {
            public MatchcodeMapping Mapping; public string Label;
            public MappingInfo(MatchcodeMapping m, string l) { Mapping = m; Label = l; }
        }

        internal static readonly MappingInfo[] Mappings = {
            new MappingInfo(MatchcodeMapping.Prefix, "Prefix"), new MappingInfo(MatchcodeMapping.Gender, "Gender"),
            new MappingInfo(MatchcodeMapping.FirstName, "First Name"), new MappingInfo(MatchcodeMapping.MixedFirst, "Mixed First Name"),
            new MappingInfo(MatchcodeMapping.MiddleName, "Middle Name"), new MappingInfo(MatchcodeMapping.LastName, "Last Name"),
            new MappingInfo(MatchcodeMapping.MixedLast, "Mixed Last Name"), new MappingInfo(MatchcodeMapping.Suffix, "Suffix"),
            new MappingInfo(MatchcodeMapping.FullName, "Full Name"), new MappingInfo(MatchcodeMapping.InverseName, "Inverse Name"),
            new MappingInfo(MatchcodeMapping.GovtName, "Government Name"), new MappingInfo(MatchcodeMapping.Title, "Title/Department"),
            new MappingInfo(MatchcodeMapping.Company, "Company"), new MappingInfo(MatchcodeMapping.Address, "Address"),
            new MappingInfo(MatchcodeMapping.City, "City"), new MappingInfo(MatchcodeMapping.State, "State/Province"),
            new MappingInfo(MatchcodeMapping.Zip9, "Zip9"), new MappingInfo(MatchcodeMapping.Zip5, "Zip5"),
            new MappingInfo(MatchcodeMapping.Zip4, "Zip4"), new MappingInfo(MatchcodeMapping.CityStZip, "City/St/Zip"),
            new MappingInfo(MatchcodeMapping.Country, "Country"), new MappingInfo(MatchcodeMapping.CanadianPostalCode, "Canadian Postal Code"),
            new MappingInfo(MatchcodeMapping.UKCity, "UK City"), new MappingInfo(MatchcodeMapping.UKCounty, "UK County"),
            new MappingInfo(MatchcodeMapping.UKPostcode, "UK Postcode"), new MappingInfo(MatchcodeMapping.UKCityCountyPostcode, "UK City/County/Postcode"),
            new MappingInfo(MatchcodeMapping.Phone, "Phone"), new MappingInfo(MatchcodeMapping.Email, "E-Mail"),
            new MappingInfo(MatchcodeMapping.General, "General"), new MappingInfo(MatchcodeMapping.Numeric, "Numeric"),
            new MappingInfo(MatchcodeMapping.Latitude, "Latitude"), new MappingInfo(MatchcodeMapping.Longitude, "Longitude"),
            new MappingInfo(MatchcodeMapping.Date, "Date")
        };

        internal class TargetInfo
        {
            public MatchcodeMappingTarget Target; public string Label; public bool Optional; public MatchcodeMapping[] Allowed;
            public TargetInfo(MatchcodeMappingTarget t, string l, bool o, params MatchcodeMapping[] a) { Target = t; Label = l; Optional = o; Allowed = a; }
        }

        internal static readonly TargetInfo[] Targets = {
            new TargetInfo(MatchcodeMappingTarget.PrefixType, "Prefix", false, MatchcodeMapping.Prefix, MatchcodeMapping.FullName, MatchcodeMapping.InverseName),
            new TargetInfo(MatchcodeMappingTarget.FirstNameType, "First Name", false, MatchcodeMapping.FirstName, MatchcodeMapping.MixedFirst, MatchcodeMapping.FullName, MatchcodeMapping.InverseName, MatchcodeMapping.GovtName),
            new TargetInfo(MatchcodeMappingTarget.MiddleNameType, "Middle Name", false, MatchcodeMapping.MiddleName, MatchcodeMapping.FullName, MatchcodeMapping.InverseName, MatchcodeMapping.GovtName),
            new TargetInfo(MatchcodeMappingTarget.LastNameType, "Last Name", false, MatchcodeMapping.LastName, MatchcodeMapping.MixedLast, MatchcodeMapping.FullName, MatchcodeMapping.InverseName, MatchcodeMapping.GovtName),
            new TargetInfo(MatchcodeMappingTarget.SuffixType, "Suffix", false, MatchcodeMapping.Suffix, MatchcodeMapping.FullName, MatchcodeMapping.InverseName),
            new TargetInfo(MatchcodeMappingTarget.GenderType, "Gender", false, MatchcodeMapping.Gender),
            new TargetInfo(MatchcodeMappingTarget.TitleType, "Title/Department", false, MatchcodeMapping.Title),
            new TargetInfo(MatchcodeMappingTarget.CompanyType, "Company", false, MatchcodeMapping.Company),
            new TargetInfo(MatchcodeMappingTarget.AddressType, "Address", false, MatchcodeMapping.Address),
            new TargetInfo(MatchcodeMappingTarget.Address2Type, "Address 2", true, MatchcodeMapping.Address),
            new TargetInfo(MatchcodeMappingTarget.Address3Type, "Address 3", true, MatchcodeMapping.Address),
            new TargetInfo(MatchcodeMappingTarget.Address4Type, "Address 4", true, MatchcodeMapping.Address),
            new TargetInfo(MatchcodeMappingTarget.Address5Type, "Address 5", true, MatchcodeMapping.Address),
            new TargetInfo(MatchcodeMappingTarget.Address6Type, "Address 6", true, MatchcodeMapping.Address),
            new TargetInfo(MatchcodeMappingTarget.Address7Type, "Address 7", true, MatchcodeMapping.Address),
            new TargetInfo(MatchcodeMappingTarget.Address8Type, "Address 8", true, MatchcodeMapping.Address),
            new TargetInfo(MatchcodeMappingTarget.CityType, "City", false, MatchcodeMapping.City, MatchcodeMapping.CityStZip, MatchcodeMapping.UKCity),
            new TargetInfo(MatchcodeMappingTarget.StateType, "State/Province", false, MatchcodeMapping.State, MatchcodeMapping.CityStZip, MatchcodeMapping.UKCounty),
            new TargetInfo(MatchcodeMappingTarget.ZipType, "Zip/Postal Code", false, MatchcodeMapping.Zip9, MatchcodeMapping.Zip5, MatchcodeMapping.CityStZip, MatchcodeMapping.CanadianPostalCode),
            new TargetInfo(MatchcodeMappingTarget.PostalCodeType, "Postal Code", false, MatchcodeMapping.UKPostcode, MatchcodeMapping.CanadianPostalCode, MatchcodeMapping.Zip9, MatchcodeMapping.Zip5, MatchcodeMapping.UKCityCountyPostcode, MatchcodeMapping.CityStZip),
            new TargetInfo(MatchcodeMappingTarget.CountryType, "Country", true, MatchcodeMapping.Country),
            new TargetInfo(MatchcodeMappingTarget.PhoneType, "Phone", false, MatchcodeMapping.Phone),
            new TargetInfo(MatchcodeMappingTarget.EmailType, "E-Mail", false, MatchcodeMapping.Email),
            new TargetInfo(MatchcodeMappingTarget.GeneralType, "General", false, MatchcodeMapping.General),
            new TargetInfo(MatchcodeMappingTarget.NumericType, "Numeric", false, MatchcodeMapping.Numeric),
            new TargetInfo(MatchcodeMappingTarget.DateType, "Date", false, MatchcodeMapping.Date)
        };

        internal static TargetInfo FindTarget(MatchcodeMappingTarget target_)
        {
            return Array.Find(Targets, t => t.Target == target_);
        }

        internal static string MappingLabel(MatchcodeMapping mapping_)
        {
            MappingInfo info = Array.Find(Mappings, m => m.Mapping == mapping_);
            return info == null ? "" : info.Label;
        }

        internal static readonly MatchcodeFuzzy[] AllFuzzy = (MatchcodeFuzzy[])Enum.GetValues(typeof(MatchcodeFuzzy));
        internal static readonly MatchcodeFuzzy[] CodeFuzzy = { MatchcodeFuzzy.Exact, MatchcodeFuzzy.AccurateNear };
        internal static readonly MatchcodeFuzzy[] ExactFuzzy = { MatchcodeFuzzy.Exact };
        const MatchcodeStart AllStarts = MatchcodeStart.Left | MatchcodeStart.Right | MatchcodeStart.StartAtPos | MatchcodeStart.StartAtWord;
        const MatchcodeFieldMatch AllFieldMatches = MatchcodeFieldMatch.BothBlank | MatchcodeFieldMatch.OneBlank | MatchcodeFieldMatch.Initial;
        const MatchcodeFieldMatch BlankFieldMatches = MatchcodeFieldMatch.BothBlank | MatchcodeFieldMatch.OneBlank;
        const ComponentCountryType Both = ComponentCountryType.Domestic | ComponentCountryType.Global;

        internal class ComponentInfo
        {
            public MatchcodeComponentType Type; public string Description; public MatchcodeMappingTarget Target;
            public ComponentCountryType Country; public int Size, MinSize, MaxSize; public bool Words;
            public MatchcodeStart Starts; public MatchcodeFuzzy[] Fuzzy; public MatchcodeFieldMatch FieldMatches;
            public ComponentInfo(MatchcodeComponentType type_, string desc_, MatchcodeMappingTarget target_, ComponentCountryType country_,
                int size_, int min_, int max_, bool words_, MatchcodeStart starts_, MatchcodeFuzzy[] fuzzy_, MatchcodeFieldMatch fieldMatches_)
            {
                Type = type_; Description = desc_; Target = target_; Country = country_; Size = size_; MinSize = min_; MaxSize = max_;
                Words = words_; Starts = starts_; Fuzzy = fuzzy_; FieldMatches = fieldMatches_;
            }
        }

        internal static readonly ComponentInfo[] Components = {
            new ComponentInfo(MatchcodeComponentType.Prefix, "Prefix", MatchcodeMappingTarget.PrefixType, Both, 4, 1, 10, false, MatchcodeStart.Left, ExactFuzzy, BlankFieldMatches),
            new ComponentInfo(MatchcodeComponentType.FirstName, "First Name", MatchcodeMappingTarget.FirstNameType, Both, 10, 1, 35, true, AllStarts, AllFuzzy, AllFieldMatches),
            new ComponentInfo(MatchcodeComponentType.MiddleName, "Middle Name", MatchcodeMappingTarget.MiddleNameType, Both, 10, 1, 35, true, AllStarts, AllFuzzy, AllFieldMatches),
            new ComponentInfo(MatchcodeComponentType.LastName, "Last Name", MatchcodeMappingTarget.LastNameType, Both, 15, 1, 35, true, AllStarts, AllFuzzy, AllFieldMatches),
            new ComponentInfo(MatchcodeComponentType.Suffix, "Suffix", MatchcodeMappingTarget.SuffixType, Both, 4, 1, 10, false, MatchcodeStart.Left, ExactFuzzy, BlankFieldMatches),
            new ComponentInfo(MatchcodeComponentType.Gender, "Gender", MatchcodeMappingTarget.GenderType, Both, 1, 1, 1, false, MatchcodeStart.Left, ExactFuzzy, BlankFieldMatches),
            new ComponentInfo(MatchcodeComponentType.Title, "Title/Department", MatchcodeMappingTarget.TitleType, Both, 20, 1, 50, true, AllStarts, AllFuzzy, BlankFieldMatches),
            new ComponentInfo(MatchcodeComponentType.Company, "Company", MatchcodeMappingTarget.CompanyType, Both, 20, 1, 50, true, AllStarts, AllFuzzy, AllFieldMatches),
            new ComponentInfo(MatchcodeComponentType.StreetNumber, "Street Number", MatchcodeMappingTarget.AddressType, ComponentCountryType.Domestic, 8, 1, 10, false, MatchcodeStart.Left | MatchcodeStart.Right, CodeFuzzy, BlankFieldMatches),
            new ComponentInfo(MatchcodeComponentType.StreetName, "Street Name", MatchcodeMappingTarget.AddressType, ComponentCountryType.Domestic, 10, 1, 40, true, AllStarts, AllFuzzy, BlankFieldMatches),
            new ComponentInfo(MatchcodeComponentType.StreetSecondary, "Street Secondary", MatchcodeMappingTarget.AddressType, ComponentCountryType.Domestic, 6, 1, 10, false, MatchcodeStart.Left | MatchcodeStart.Right, CodeFuzzy, BlankFieldMatches),
            new ComponentInfo(MatchcodeComponentType.AddressLine1, "Address Line 1", MatchcodeMappingTarget.AddressType, ComponentCountryType.Global, 30, 1, 60, true, AllStarts, AllFuzzy, BlankFieldMatches),
            new ComponentInfo(MatchcodeComponentType.AddressLine2, "Address Line 2", MatchcodeMappingTarget.Address2Type, ComponentCountryType.Global, 20, 1, 60, true, AllStarts, AllFuzzy, BlankFieldMatches),
            new ComponentInfo(MatchcodeComponentType.City, "City", MatchcodeMappingTarget.CityType, Both, 12, 1, 35, true, AllStarts, AllFuzzy, BlankFieldMatches),
            new ComponentInfo(MatchcodeComponentType.State, "State/Province", MatchcodeMappingTarget.StateType, Both, 2, 1, 20, false, MatchcodeStart.Left, ExactFuzzy, BlankFieldMatches),
            new ComponentInfo(MatchcodeComponentType.Zip5, "Zip5", MatchcodeMappingTarget.ZipType, ComponentCountryType.Domestic, 5, 5, 5, false, MatchcodeStart.Left, CodeFuzzy, BlankFieldMatches),
            new ComponentInfo(MatchcodeComponentType.Zip9, "Zip9", MatchcodeMappingTarget.ZipType, ComponentCountryType.Domestic, 9, 9, 9, false, MatchcodeStart.Left, CodeFuzzy, BlankFieldMatches),
            new ComponentInfo(MatchcodeComponentType.PostalCode, "Postal Code", MatchcodeMappingTarget.PostalCodeType, ComponentCountryType.Global, 10, 1, 12, false, MatchcodeStart.Left | MatchcodeStart.Right, CodeFuzzy, BlankFieldMatches),
            new ComponentInfo(MatchcodeComponentType.Country, "Country", MatchcodeMappingTarget.CountryType, ComponentCountryType.Global, 20, 2, 40, false, MatchcodeStart.Left, ExactFuzzy, BlankFieldMatches),
            new ComponentInfo(MatchcodeComponentType.Phone, "Phone", MatchcodeMappingTarget.PhoneType, Both, 10, 1, 20, false, MatchcodeStart.Left | MatchcodeStart.Right, CodeFuzzy, BlankFieldMatches),
            new ComponentInfo(MatchcodeComponentType.Email, "E-Mail Address", MatchcodeMappingTarget.EmailType, Both, 30, 1, 60, false, AllStarts, AllFuzzy, BlankFieldMatches),
            new ComponentInfo(MatchcodeComponentType.General, "General", MatchcodeMappingTarget.GeneralType, Both, 40, 1, 100, true, AllStarts, AllFuzzy, AllFieldMatches),
            new ComponentInfo(MatchcodeComponentType.Numeric, "Numeric", MatchcodeMappingTarget.NumericType, Both, 10, 1, 20, false, MatchcodeStart.Left | MatchcodeStart.Right, CodeFuzzy, BlankFieldMatches),
            new ComponentInfo(MatchcodeComponentType.Date, "Date", MatchcodeMappingTarget.DateType, Both, 8, 8, 8, false, MatchcodeStart.Left, ExactFuzzy, BlankFieldMatches)
        };

        internal static ComponentInfo FindComponent(MatchcodeComponentType type_)
        {
            return Array.Find(Components, c => c.Type == type_) ?? Array.Find(Components, c => c.Type == MatchcodeComponentType.General);
        }

        internal static readonly string[] FuzzyDescriptions = { "", "Exact", "Soundex", "Phonetex", "Containment", "Vowels Only",
            "Consonants Only", "Alphas Only", "Numerics Only", "Accurate Near", "Jaro-Winkler" };
        #endregion

        #region Engine state shared by the objects that read the data path
        protected string DataPath = "";
        protected string InitializeError = "";
        protected string DatabaseDate = "";
        protected string DatabaseExpirationDate = "";

        public void SetPathToMatchUpFiles(string path_)
        {
            DataPath = path_ ?? "";
        }

        public string GetInitializeErrorString()
        {
            return InitializeError;
        }

        public string GetBuildNumber()
        {
            return BUILD_NUMBER;
        }

        public string GetDatabaseDate()
        {
            return DatabaseDate;
        }

        public string GetDatabaseExpirationDate()
        {
            return DatabaseExpirationDate;
        }

        /// <summary>
        /// Reads the matchcode file from the data path and, when withData_ is set (the key
        /// builders), mdMatchup.dat (dates, one "Name=Value" a line) beside it.
        /// </summary>
        protected ProgramStatus LoadDataFiles(out MatchcodeFile file_, bool withData_)
        {
            file_ = null;
            string dat = Path.Combine(DataPath, DATA_FILE);
            string mc = Path.Combine(DataPath, MATCHCODE_FILE);
            if ((withData_ && !File.Exists(dat)) || !File.Exists(mc))
            {
                InitializeError = string.Format("Data files not found in \"{0}\".", DataPath);
                return ProgramStatus.ErrorDataFilesNotFound;
            }
            foreach (string line in withData_ ? File.ReadAllLines(dat) : new string[0])
            {
                int eq = line.IndexOf('=');
                if (eq < 0) continue;
                string name = line.Substring(0, eq).Trim(), value = line.Substring(eq + 1).Trim();
                if (name == "DatabaseDate") DatabaseDate = value;
                else if (name == "ExpirationDate") DatabaseExpirationDate = value;
            }
            try
            {
                file_ = MatchcodeFile.Load(mc);
            }
            catch (Exception e)
            {
                InitializeError = string.Format("Matchcode file \"{0}\" is invalid: {1}", mc, e.Message);
                return ProgramStatus.ErrorMatchcodeFileInvalid;
            }
            InitializeError = "";
            return ProgramStatus.Success;
        }

        public virtual void Dispose()
        {
        }
        #endregion
    }

    /// <summary>
    /// One matchcode as held in the matchcode file.
    /// </summary>
    public class MatchcodeDefinition
    {
        public string Name = "";
        public string Description = "";
        public int NGram = 1;
        public List<mdMatchcodeComponent> Components = new List<mdMatchcodeComponent>();

        public MatchcodeDefinition Clone()
        {
            MatchcodeDefinition copy = new MatchcodeDefinition { Name = Name, Description = Description, NGram = NGram };
            foreach (mdMatchcodeComponent c in Components) copy.Components.Add(c.Clone());
            return copy;
        }

        /// <summary>
        /// The distinct mapping targets of the components, in order of first use.
        /// </summary>
        public List<mdMatchUPEngine.MatchcodeMappingTarget> MappingItems()
        {
            List<mdMatchUPEngine.MatchcodeMappingTarget> items = new List<mdMatchUPEngine.MatchcodeMappingTarget>();
            foreach (mdMatchcodeComponent c in Components)
            {
                mdMatchUPEngine.MatchcodeMappingTarget t = mdMatchUPEngine.FindComponent(c.GetComponentType()).Target;
                if (!items.Contains(t)) items.Add(t);
            }
            return items;
        }
    }

    /// <summary>
    /// The matchcode file: a text file of sections "[name]" with Description=, NGram= and one
    /// Component= line per component (type|label|size|words|start|startpos|fuzzy|near|fieldmatch|swap|rules).
    /// </summary>
    public class MatchcodeFile
    {
        public string FileName;
        public List<MatchcodeDefinition> Matchcodes = new List<MatchcodeDefinition>();

        public static MatchcodeFile Load(string fileName_)
        {
            MatchcodeFile file = new MatchcodeFile { FileName = fileName_ };
            MatchcodeDefinition current = null;
            int lineNo = 0;
            foreach (string raw in File.ReadAllLines(fileName_, Encoding.UTF8))
            {
                ++lineNo;
                string line = raw.Trim();
                if (line == "" || line.StartsWith("#")) continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = new MatchcodeDefinition { Name = line.Substring(1, line.Length - 2) };
                    file.Matchcodes.Add(current);
                    continue;
                }
                int eq = line.IndexOf('=');
                if (current == null || eq < 0) throw new FormatException(string.Format("line {0}", lineNo));
                string name = line.Substring(0, eq).Trim(), value = line.Substring(eq + 1).Trim();
                if (name == "Description") current.Description = value;
                else if (name == "NGram") current.NGram = int.Parse(value, CultureInfo.InvariantCulture);
                else if (name == "Component") current.Components.Add(mdMatchcodeComponent.FromFileString(value));
                else throw new FormatException(string.Format("line {0}", lineNo));
            }
            return file;
        }

        public void Save()
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine("# Matchcode file of the matchcode engine stand-in.");
            foreach (MatchcodeDefinition mc in Matchcodes)
            {
                text.AppendLine();
                text.AppendFormat("[{0}]", mc.Name).AppendLine();
                text.AppendFormat("Description={0}", mc.Description).AppendLine();
                if (mc.NGram != 1) text.AppendFormat(CultureInfo.InvariantCulture, "NGram={0}", mc.NGram).AppendLine();
                foreach (mdMatchcodeComponent c in mc.Components) text.AppendFormat("Component={0}", c.ToFileString()).AppendLine();
            }
            File.WriteAllText(FileName, text.ToString(), Encoding.UTF8);
        }

        public MatchcodeDefinition Find(string name_)
        {
            return Matchcodes.Find(m => string.Compare(m.Name, name_, true) == 0);
        }
    }
}
