// Stands in for the vendor's profiling engine wrapper QuadeVik.mdProfiler (a .NET wrapper over a
// native profiling library with reference data files, absent here). Written from 008_PeldeVo's
// callers (ProfilerData, ProfilerForm, AboutForm, AdvancedConfigurationForm): only the members and
// enumerations they use. It profiles the records it is given for real (counts, character classes,
// spaces, words, string/numeric/date statistics and quartiles, sortation, duplicate groups, value,
// length, pattern, sound-alike, date, word and word-length frequencies, per-record result words)
// and writes the report file as XML. Checks that need the vendor's reference data (profanity,
// e-mail domain lists, state/ZIP and country tables) find nothing and count 0; forms are checked
// from the value itself (ZIP and postal code shapes, e-mail syntax, phone digit counts).
// It holds no licence logic: the licence string is kept and not read.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

[assembly: AssemblyVersion("1.0.0.0")]

namespace QuadeVik
{
    public class mdProfiler : IDisposable
    {
        public enum ResultCode { ProSuccess = 0, ProFailure = 1 }
        public enum AppendMode { MustNotExist = 0, Overwrite = 1, Append = 2 }
        public enum Order { OrderValueAscending = 0 }
        public enum DateSpan { DateSpanDay = 0 }
        public enum Sortation { Unknown = 0, Ascending, Descending, NotSorted }

        /// <summary>The column's storage type, one per SSIS data type the component maps.</summary>
        public enum ProfilerColumnType
        {
            ColumnTypeBoolean, ColumnTypeBytes, ColumnTypeCurrency, ColumnTypeDate, ColumnTypeDBDate, ColumnTypeDBTime,
            ColumnTypeDBTimeStamp, ColumnTypeDBTime2, ColumnTypeDBTimeStamp2, ColumnTypeDBTimeStampOffset, ColumnTypeDecimal,
            ColumnTypeFileTime, ColumnTypeGUID, ColumnTypeInt1, ColumnTypeInt2, ColumnTypeInt4, ColumnTypeInt8, ColumnTypeNumeric,
            ColumnTypeReal4, ColumnTypeReal8, ColumnTypeFixedMBCSString, ColumnTypeUInt1, ColumnTypeUInt2, ColumnTypeUInt4,
            ColumnTypeUInt8, ColumnTypeFixedUnicodeString, ColumnTypeImage, ColumnTypeVariableMBCSString, ColumnTypeVariableUnicodeString
        }

        /// <summary>
        /// The expected content of a column. Values 1 to 17 follow the order of the name and address
        /// kinds the editor guesses from column names (ProfilerForm.GuessDataType uses row i as type i + 1).
        /// </summary>
        public enum ProfilerDataType
        {
            DataTypeUnknown = 0,
            DataTypeFullName, DataTypeInverseName, DataTypeNamePrefix, DataTypeFirstName, DataTypeMiddleName, DataTypeLastName,
            DataTypeNameSuffix, DataTypeTitle, DataTypeCompany, DataTypeAddress, DataTypeCity, DataTypeStateProvince,
            DataTypeZipPostalCode, DataTypeCityStateZip, DataTypeCountry, DataTypePhone, DataTypeEmail,
            DataTypeString, DataTypeNumeric, DataTypeBoolean, DataTypeDateYMD, DataTypeDateMDY, DataTypeDateDMY
        }

        /// <summary>Statistics of one column, filled by ProfileData; the report writes every field.</summary>
        class Stats
        {
            public int DistinctCount, UniqueCount, MostPopularCount, DefaultValueCount, BelowRangeCount, AboveRangeCount,
                AboveSizeCount, AbovePrecisionCount, AboveScaleCount, InvalidRegExCount, EmptyCount, NullCount, InvalidDataCount,
                InvalidUTF8Count, NonPrintingCharCount, DiacriticCharCount, ForeignCharCount, AlphaOnlyCount, NumericOnlyCount,
                AlphaNumericCount, UpperCaseOnlyCount, LowerCaseOnlyCount, MixedCaseCount, SingleSpaceCount, MultiSpaceCount,
                LeadingSpaceCount, TrailingSpaceCount, MaxSpaces, MinSpaces, TotalSpaces, TotalWordBreaks, DecorationCharCount,
                ProfanityCount, InconsistentDataCount;
            public double AvgSpaces, SortationPercent;
            public Sortation Sortation;
            public ProfilerDataType InferredDataType;
            public ProfilerColumnType InferredColumnType;
            public string StringMaxValue = "", StringMinValue = "", StringQ1Value = "", StringMedValue = "", StringQ3Value = "";
            public int StringMaxLength, StringMinLength, StringQ1Length, StringMedLength, StringQ3Length;
            public double StringAvgLength;
            public string WordMaxValue = "", WordMinValue = "", WordQ1Value = "", WordMedValue = "", WordQ3Value = "";
            public int WordMaxLength, WordMinLength, WordQ1Length, WordMedLength, WordQ3Length, MaxWords, MinWords;
            public double WordAvgLength, AvgWords;
            public double NumericMaxValue, NumericMinValue, NumericAvgValue, NumericQ1Value, NumericQ1IntValue, NumericMedValue,
                NumericMedIntValue, NumericQ3Value, NumericQ3IntValue, NumericStdDevValue;
            public string DateMaxValue = "", DateMinValue = "", DateAvgValue = "", DateQ1Value = "", DateMedValue = "", DateQ3Value = "";
            public string TimeMaxValue = "", TimeMinValue = "", TimeAvgValue = "", TimeQ1Value = "", TimeMedValue = "", TimeQ3Value = "";
            public int DateNoCenturyCount, NameInconsistentOrderCount, NameMultipleNameCount, NameSuspiciousNameCount, StateCount,
                ProvinceCount, StateProvinceNonStandardCount, StateProvinceInvalidCount, ZipCodeCount, Plus4Count, ZipCodeInvalidCount,
                PostalCodeCount, PostalCodeInvalidCount, ZipCodePostalCodeInvalidCount, StateZipCodeMismatchCount,
                ProvincePostalCodeMismatchCount, CountryNonStandardCount, CountryInvalidCount, EmailSyntaxCount,
                EmailMobileDomainCount, EmailMisspelledDomainCount, EmailSpamtrapDomainCount, EmailDisposableDomainCount,
                PhoneInvalidCount;
        }

        /// <summary>One entry of a frequency list; Key is a string or an int.</summary>
        class Entry
        {
            public IComparable Key;
            public int Count;
            public string Example = "", RegEx = "";
        }

        class Frequency
        {
            public List<Entry> Entries = new List<Entry>();
            public int Position;
            public Entry Current { get { return Position < Entries.Count ? Entries[Position] : null; } }
        }

        class Column
        {
            public string Name;
            public ProfilerColumnType ColumnType;
            public ProfilerDataType DataType;
            public int Size, Precision, Scale;
            public string DefaultValue, RangeFrom, RangeTo;
            public List<string> Patterns = new List<string>();
            public List<string> Values = new List<string>();
            public string Current;
            public string Results = "";
            public Stats S = new Stats();
            public Dictionary<string, Frequency> Frequencies = new Dictionary<string, Frequency>();
        }

        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly Regex EmailForm = new Regex(@"^[^@\s]+@[^@\s]+\.[A-Za-z]{2,}$");
        static readonly Regex ZipForm = new Regex(@"^\d{5}(-?\d{4})?$");
        static readonly Regex PostalForm = new Regex(@"^[A-Za-z]\d[A-Za-z] ?\d[A-Za-z]\d$");
        static readonly string[] TrueFalse = { "TRUE", "FALSE", "YES", "NO", "Y", "N", "T", "F", "1", "0" };
        const string Decorations = "*!?~^|_[]{}<>\"=+`\\";

        readonly List<Column> columns = new List<Column>();
        readonly Dictionary<string, Column> byName = new Dictionary<string, Column>();
        string license = "", dataPath = "", fileName = "", initializeError = "";
        string userName = "", tableName = "", jobName = "", jobDescription = "";
        AppendMode appendMode = AppendMode.MustNotExist;
        bool sortAnalysis, matchUpAnalysis, rightFielderAnalysis, dataAggregation;
        DateTime start, end;
        int recordCount, emptyRecords, nullRecords;
        int[] exact = new int[3], contact = new int[3], household = new int[3], address = new int[3];

        public void SetLicenseString(string license_) { license = license_ ?? ""; }
        public void SetPathToProfilerDataFiles(string path_) { dataPath = path_ ?? ""; }
        public void SetFileName(string file_) { fileName = file_ ?? ""; }
        public void SetAppendMode(AppendMode mode_) { appendMode = mode_; }
        public void SetUserName(string s) { userName = s ?? ""; }
        public void SetTableName(string s) { tableName = s ?? ""; }
        public void SetJobName(string s) { jobName = s ?? ""; }
        public void SetJobDescription(string s) { jobDescription = s ?? ""; }
        public void SetSortAnalysis(int on) { sortAnalysis = on != 0; }
        public void SetMatchUpAnalysis(int on) { matchUpAnalysis = on != 0; }
        public void SetRightFielderAnalysis(int on) { rightFielderAnalysis = on != 0; }
        public void SetDataAggregation(int on) { dataAggregation = on != 0; }
        public string GetUserName() { return userName; }
        public string GetTableName() { return tableName; }
        public string GetJobName() { return jobName; }
        public string GetJobDescription() { return jobDescription; }
        public string GetBuildNumber() { return typeof(mdProfiler).Assembly.GetName().Version.ToString(3); }
        public string GetInitializeErrorString() { return initializeError; }
        public string GetProfileStartDateTime() { return start.ToString("yyyy-MM-dd HH:mm:ss", Inv); }
        public string GetProfileEndDateTime() { return end.ToString("yyyy-MM-dd HH:mm:ss", Inv); }

        /// <summary>
        /// Checks that the report file can be written in the chosen mode: its folder exists, it does
        /// not exist yet (MustNotExist), or it is a report this engine wrote (Append).
        /// </summary>
        public ResultCode InitializeDataFiles()
        {
            initializeError = "No error.";
            string folder = fileName == "" ? "" : Path.GetDirectoryName(Path.GetFullPath(fileName));
            if (fileName == "")
                initializeError = "No output file name was set.";
            else if (!Directory.Exists(folder))
                initializeError = "The output folder does not exist: " + folder;
            else if (File.Exists(fileName) && appendMode == AppendMode.MustNotExist)
                initializeError = "The output file already exists: " + fileName;
            else if (File.Exists(fileName) && appendMode == AppendMode.Append && new FileInfo(fileName).Length > 0 && ReadReport() == null)
                initializeError = "The output file is not a profiler report: " + fileName;
            return initializeError == "No error." ? ResultCode.ProSuccess : ResultCode.ProFailure;
        }

        XmlDocument ReadReport()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(fileName);
                return doc.DocumentElement != null && doc.DocumentElement.Name == "ProfilerReport" ? doc : null;
            }
            catch (Exception) { return null; }
        }

        public void AddColumn(string name_, ProfilerColumnType columnType_, ProfilerDataType dataType_)
        {
            Column c = new Column { Name = name_, ColumnType = columnType_, DataType = dataType_ };
            columns.Add(c);
            byName[name_] = c;
        }

        Column Col(string name_)
        {
            Column c;
            if (!byName.TryGetValue(name_, out c))
                throw new ArgumentException("No column named " + name_ + " was added.");
            return c;
        }

        public void SetColumnDefaultValue(string name_, string value_) { Col(name_).DefaultValue = value_; }
        public void SetColumnValueRange(string name_, string from_, string to_) { Col(name_).RangeFrom = from_; Col(name_).RangeTo = to_; }
        public void SetColumnSize(string name_, int size_) { Col(name_).Size = size_; }
        public void SetColumnScale(string name_, int scale_) { Col(name_).Scale = scale_; }
        public void SetColumnPrecision(string name_, int precision_) { Col(name_).Precision = precision_; }
        public void SetColumnCustomPattern(string name_, string pattern_) { Col(name_).Patterns.Add(pattern_); }

        public void StartProfiling()
        {
            start = DateTime.Now;
            recordCount = 0;
            foreach (Column c in columns)
                c.Values.Clear();
        }

        public void SetColumn(string name_, string value_) { Col(name_).Current = value_ ?? ""; }
        public void SetColumnNull(string name_) { Col(name_).Current = null; }

        /// <summary>Takes the values set since the last record; a column not set is null.</summary>
        public void AddRecord()
        {
            foreach (Column c in columns)
            {
                c.Values.Add(c.Current);
                c.Results = string.Join(",", RecordResults(c, c.Current));
                c.Current = null;
            }
            recordCount++;
        }

        /// <summary>The result words of the last record added, comma separated ("" when the value passed every check).</summary>
        public string GetResults(string name_) { return Col(name_).Results; }

        static IEnumerable<string> RecordResults(Column c, string v)
        {
            if (v == null) { yield return "Null"; yield break; }
            if (v.Trim() == "") { yield return "Empty"; yield break; }
            if (c.DefaultValue != null && v == c.DefaultValue) yield return "Default";
            if (!string.IsNullOrEmpty(c.RangeFrom) && Compare(v, c.RangeFrom, c.DataType) < 0) yield return "BelowRange";
            if (!string.IsNullOrEmpty(c.RangeTo) && Compare(v, c.RangeTo, c.DataType) > 0) yield return "AboveRange";
            if (c.Size > 0 && v.Length > c.Size) yield return "AboveSize";
            if (c.Precision > 0 && Digits(v, false) > c.Precision) yield return "AbovePrecision";
            if (c.Scale > 0 && Digits(v, true) > c.Scale) yield return "AboveScale";
            if (!MatchesPatterns(c, v)) yield return "NoPatternMatch";
            if (!IsValidFor(c.DataType, v)) yield return "InvalidData";
        }

        // ---- value tests -----------------------------------------------------------------------

        static bool TryNumber(string v, out double d)
        {
            return double.TryParse(v.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, Inv, out d);
        }

        /// <summary>Digits of a number (all, or only those after the decimal point); -1 for a value that is no number.</summary>
        static int Digits(string v, bool afterPoint)
        {
            double d;
            if (!TryNumber(v, out d))
                return -1;
            string t = v.Trim().TrimStart('+', '-');
            int point = t.IndexOf('.');
            if (afterPoint)
                return point < 0 ? 0 : t.Substring(point + 1).Count(char.IsDigit);
            return t.TrimStart('0', ',').Count(char.IsDigit);
        }

        static readonly string[] Separators = { "/", "-", "." };

        /// <summary>A date in the given field order (or any order the invariant culture reads); twoDigitYear tells a year without century.</summary>
        static bool TryDate(string v, ProfilerDataType order, out DateTime d, out bool twoDigitYear)
        {
            v = v.Trim();
            twoDigitYear = false;
            string[] orders = order == ProfilerDataType.DataTypeDateMDY ? new[] { "M{0}d{0}yyyy", "M{0}d{0}yy" }
                : order == ProfilerDataType.DataTypeDateDMY ? new[] { "d{0}M{0}yyyy", "d{0}M{0}yy" }
                : new[] { "yyyy{0}M{0}d", "yy{0}M{0}d" };
            foreach (string o in orders)
                foreach (string sep in Separators)
                    foreach (string time in new[] { "", " H:mm", " H:mm:ss", "'T'H:mm:ss" })
                        if (DateTime.TryParseExact(v, string.Format(o, sep) + time, Inv, DateTimeStyles.None, out d))
                        {
                            twoDigitYear = !o.Contains("yyyy");
                            return true;
                        }
            return DateTime.TryParse(v, Inv, DateTimeStyles.None, out d) && v.IndexOfAny(new[] { '/', '-', '.', ' ', ':' }) > 0 && !TryNumber(v, out double n);
        }

        static bool IsDateType(ProfilerDataType t)
        {
            return t == ProfilerDataType.DataTypeDateYMD || t == ProfilerDataType.DataTypeDateMDY || t == ProfilerDataType.DataTypeDateDMY;
        }

        static bool IsNameType(ProfilerDataType t)
        {
            return t == ProfilerDataType.DataTypeFullName || t == ProfilerDataType.DataTypeInverseName || t == ProfilerDataType.DataTypeFirstName
                || t == ProfilerDataType.DataTypeMiddleName || t == ProfilerDataType.DataTypeLastName;
        }

        static bool PhoneValid(string v)
        {
            string digits = new string(v.Where(char.IsDigit).ToArray());
            return digits.Length == 10 || (digits.Length == 11 && digits[0] == '1');
        }

        static bool SuspiciousName(string v)
        {
            return v.Any(ch => char.IsDigit(ch) || ch == '@' || ch == '#' || ch == '_');
        }

        /// <summary>Whether a non-empty value fits the expected content (checked from its form only).</summary>
        static bool IsValidFor(ProfilerDataType t, string v)
        {
            double d;
            DateTime dt;
            bool yy;
            switch (t)
            {
                case ProfilerDataType.DataTypeNumeric: return TryNumber(v, out d);
                case ProfilerDataType.DataTypeBoolean: return TrueFalse.Contains(v.Trim().ToUpperInvariant());
                case ProfilerDataType.DataTypeDateYMD:
                case ProfilerDataType.DataTypeDateMDY:
                case ProfilerDataType.DataTypeDateDMY: return TryDate(v, t, out dt, out yy);
                case ProfilerDataType.DataTypeEmail: return EmailForm.IsMatch(v.Trim());
                case ProfilerDataType.DataTypePhone: return PhoneValid(v);
                case ProfilerDataType.DataTypeZipPostalCode: return ZipForm.IsMatch(v.Trim()) || PostalForm.IsMatch(v.Trim());
                case ProfilerDataType.DataTypeStateProvince: return v.Trim().All(ch => char.IsLetter(ch) || ch == ' ' || ch == '.');
                default: return !IsNameType(t) || !SuspiciousName(v);
            }
        }

        /// <summary>The kind of content a value looks like, for the inferred type and the right-fielder check.</summary>
        static ProfilerDataType Detect(string v)
        {
            double d;
            DateTime dt;
            bool yy;
            string t = v.Trim();
            if (EmailForm.IsMatch(t)) return ProfilerDataType.DataTypeEmail;
            if (Regex.IsMatch(t, @"^\d{5}-\d{4}$") || PostalForm.IsMatch(t)) return ProfilerDataType.DataTypeZipPostalCode;
            if (Regex.IsMatch(t, @"^\(?\d{3}\)?[ .-]\d{3}[ .-]\d{4}$")) return ProfilerDataType.DataTypePhone;
            if (TrueFalse.Take(6).Contains(t.ToUpperInvariant())) return ProfilerDataType.DataTypeBoolean;
            if (TryNumber(t, out d)) return ProfilerDataType.DataTypeNumeric;
            foreach (ProfilerDataType order in new[] { ProfilerDataType.DataTypeDateYMD, ProfilerDataType.DataTypeDateMDY, ProfilerDataType.DataTypeDateDMY })
                if (TryDate(t, order, out dt, out yy) && t.IndexOfAny(new[] { '/', '-', '.' }) > 0) return order;
            return ProfilerDataType.DataTypeString;
        }

        static bool MatchesPatterns(Column c, string v)
        {
            bool any = false;
            foreach (string p in c.Patterns.Where(p => p != ""))
            {
                try
                {
                    any = true;
                    if (Regex.IsMatch(v, p))
                        return true;
                }
                catch (ArgumentException) { }
            }
            return !any;
        }

        /// <summary>Compares numbers as numbers, dates as dates, anything else as ordinal text.</summary>
        static int Compare(string a, string b, ProfilerDataType t)
        {
            double x, y;
            DateTime p, q;
            bool yy;
            if (TryNumber(a, out x) && TryNumber(b, out y))
                return x.CompareTo(y);
            ProfilerDataType order = IsDateType(t) ? t : ProfilerDataType.DataTypeDateYMD;
            if (TryDate(a, order, out p, out yy) && TryDate(b, order, out q, out yy))
                return p.CompareTo(q);
            return string.CompareOrdinal(a, b);
        }

        static string[] Words(string v)
        {
            return v.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        static string Pattern(string v)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in v)
                sb.Append(char.IsDigit(ch) ? '9' : char.IsLetter(ch) ? (char.IsUpper(ch) ? 'A' : 'a') : ch);
            return sb.ToString();
        }

        /// <summary>The regular expression of a pattern, runs of one class counted: "Aaa 99" gives ^[A-Z][a-z]{2} [0-9]{2}$.</summary>
        static string PatternRegEx(string pattern)
        {
            StringBuilder sb = new StringBuilder("^");
            for (int i = 0; i < pattern.Length;)
            {
                int j = i;
                while (j < pattern.Length && pattern[j] == pattern[i])
                    j++;
                char ch = pattern[i];
                sb.Append(ch == '9' ? "[0-9]" : ch == 'A' ? "[A-Z]" : ch == 'a' ? "[a-z]" : Regex.Escape(ch.ToString()));
                if (j - i > 1)
                    sb.Append("{" + (j - i) + "}");
                i = j;
            }
            return sb.Append("$").ToString();
        }

        /// <summary>American Soundex of the letters of a value ("" when it has none).</summary>
        static string SoundEx(string v)
        {
            const string codes = "01230120022455012623010202";
            string letters = new string(v.ToUpperInvariant().Where(ch => ch >= 'A' && ch <= 'Z').ToArray());
            if (letters == "")
                return "";
            StringBuilder sb = new StringBuilder().Append(letters[0]);
            char last = codes[letters[0] - 'A'];
            for (int i = 1; i < letters.Length && sb.Length < 4; i++)
            {
                char code = codes[letters[i] - 'A'];
                if (code != '0' && code != last)
                    sb.Append(code);
                if (letters[i] != 'H' && letters[i] != 'W')
                    last = code;
            }
            return sb.ToString().PadRight(4, '0');
        }

        static string Normalize(string v)
        {
            return v == null ? "" : new string(v.ToUpperInvariant().Where(char.IsLetterOrDigit).ToArray());
        }

        static T Nearest<T>(List<T> sorted, double p)
        {
            return sorted[Math.Max(0, Math.Min(sorted.Count - 1, (int)Math.Ceiling(p * sorted.Count) - 1))];
        }

        static double Interpolated(List<double> sorted, double p)
        {
            double pos = p * (sorted.Count - 1);
            int lo = (int)Math.Floor(pos);
            return lo + 1 < sorted.Count ? sorted[lo] + (pos - lo) * (sorted[lo + 1] - sorted[lo]) : sorted[lo];
        }

        // ---- profiling -------------------------------------------------------------------------

        /// <summary>Profiles every record added, then writes the report file.</summary>
        public void ProfileData()
        {
            end = DateTime.Now;
            foreach (Column c in columns)
                ProfileColumn(c);

            emptyRecords = nullRecords = 0;
            List<string> exactKeys = new List<string>(), contactKeys = new List<string>(), householdKeys = new List<string>(), addressKeys = new List<string>();
            for (int r = 0; r < recordCount; r++)
            {
                List<string> values = columns.Select(c => c.Values[r]).ToList();
                if (values.All(v => v == null))
                    nullRecords++;
                else if (values.All(v => v == null || v.Trim() == ""))
                    emptyRecords++;
                exactKeys.Add(string.Join("\u001f", values.Select(v => v ?? "\u0000")));
                if (matchUpAnalysis)
                {
                    string addr = Key(r, ProfilerDataType.DataTypeAddress) == "" ? "" : Key(r, ProfilerDataType.DataTypeAddress) + "|" +
                        (Key(r, ProfilerDataType.DataTypeZipPostalCode) != "" ? Key(r, ProfilerDataType.DataTypeZipPostalCode) :
                         Key(r, ProfilerDataType.DataTypeCity) + Key(r, ProfilerDataType.DataTypeStateProvince) + Key(r, ProfilerDataType.DataTypeCityStateZip));
                    string last = LastName(r), full = FullName(r);
                    addressKeys.Add(addr);
                    householdKeys.Add(addr == "" || last == "" ? "" : last + "|" + addr);
                    contactKeys.Add(addr == "" || full == "" ? "" : full + "|" + addr);
                }
            }
            exact = Groups(exactKeys);
            address = Groups(addressKeys);
            household = Groups(householdKeys);
            contact = Groups(contactKeys);
            WriteReport();
        }

        string Key(int r, ProfilerDataType t)
        {
            return string.Concat(columns.Where(c => c.DataType == t).Select(c => Normalize(c.Values[r])));
        }

        string LastName(int r)
        {
            string last = Key(r, ProfilerDataType.DataTypeLastName);
            foreach (Column c in columns.Where(c => last == "" && c.Values[r] != null))
            {
                string[] w = Words(c.Values[r].Replace(",", " , "));
                if (c.DataType == ProfilerDataType.DataTypeFullName && w.Length > 0)
                    last = Normalize(w.Contains(",") ? w[0] : w[w.Length - 1]);
                else if (c.DataType == ProfilerDataType.DataTypeInverseName && w.Length > 0)
                    last = Normalize(w[0]);
            }
            return last;
        }

        string FullName(int r)
        {
            string full = Key(r, ProfilerDataType.DataTypeFullName) + Key(r, ProfilerDataType.DataTypeInverseName);
            return full != "" ? full : Key(r, ProfilerDataType.DataTypeFirstName) + Key(r, ProfilerDataType.DataTypeLastName);
        }

        /// <summary>Distinct groups, duplicate records (records beyond the first of each group) and the largest group, over non-empty keys.</summary>
        static int[] Groups(List<string> keys)
        {
            List<int> sizes = keys.Where(k => k != "").GroupBy(k => k, StringComparer.Ordinal).Select(g => g.Count()).ToList();
            return new[] { sizes.Count, sizes.Sum() - sizes.Count, sizes.Count == 0 ? 0 : sizes.Max() };
        }

        void ProfileColumn(Column c)
        {
            Stats s = c.S = new Stats();
            List<string> values = c.Values.Where(v => v != null).ToList();
            List<string> filled = values.Where(v => v.Trim() != "").ToList();
            s.NullCount = c.Values.Count - values.Count;
            s.EmptyCount = values.Count - filled.Count;

            Dictionary<string, int> counts = values.GroupBy(v => v, StringComparer.Ordinal).ToDictionary(g => g.Key, g => g.Count(), StringComparer.Ordinal);
            s.DistinctCount = counts.Count;
            s.UniqueCount = counts.Values.Count(n => n == 1);
            s.MostPopularCount = counts.Count == 0 ? 0 : counts.Values.Max();
            s.DefaultValueCount = c.DefaultValue == null ? 0 : values.Count(v => v == c.DefaultValue);

            Dictionary<ProfilerDataType, int> kinds = new Dictionary<ProfilerDataType, int>();
            List<int> spaces = new List<int>(), wordCounts = new List<int>();
            List<string> words = new List<string>();
            List<double> numbers = new List<double>();
            List<DateTime> dates = new List<DateTime>();
            List<TimeSpan> times = new List<TimeSpan>();
            foreach (string v in filled)
            {
                foreach (string code in RecordResults(c, v))
                {
                    if (code == "BelowRange") s.BelowRangeCount++;
                    else if (code == "AboveRange") s.AboveRangeCount++;
                    else if (code == "AboveSize") s.AboveSizeCount++;
                    else if (code == "AbovePrecision") s.AbovePrecisionCount++;
                    else if (code == "AboveScale") s.AboveScaleCount++;
                    else if (code == "NoPatternMatch") s.InvalidRegExCount++;
                    else if (code == "InvalidData") s.InvalidDataCount++;
                }
                if (v.Contains('\uFFFD')) s.InvalidUTF8Count++;
                if (v.Any(ch => char.IsControl(ch) && ch != '\t')) s.NonPrintingCharCount++;
                if (v.Normalize(NormalizationForm.FormD).Any(ch => CharUnicodeInfo.GetUnicodeCategory(ch) == UnicodeCategory.NonSpacingMark)) s.DiacriticCharCount++;
                if (v.Any(ch => char.IsLetter(ch) && ch > '\u024F')) s.ForeignCharCount++;
                bool letters = v.Any(char.IsLetter), digits = v.Any(char.IsDigit);
                bool plain = v.All(ch => char.IsLetterOrDigit(ch) || ch == ' ');
                if (plain && letters && !digits) s.AlphaOnlyCount++;
                if (plain && digits && !letters) s.NumericOnlyCount++;
                if (plain && digits && letters) s.AlphaNumericCount++;
                if (letters && !v.Any(char.IsLower)) s.UpperCaseOnlyCount++;
                else if (letters && !v.Any(char.IsUpper)) s.LowerCaseOnlyCount++;
                else if (letters) s.MixedCaseCount++;
                int sp = v.Count(ch => ch == ' ');
                spaces.Add(sp);
                if (v.Contains("  ")) s.MultiSpaceCount++;
                else if (sp > 0) s.SingleSpaceCount++;
                if (v[0] == ' ') s.LeadingSpaceCount++;
                if (v[v.Length - 1] == ' ') s.TrailingSpaceCount++;
                if (v.Any(ch => Decorations.IndexOf(ch) >= 0 || char.IsSymbol(ch))) s.DecorationCharCount++;
                string[] w = Words(v);
                words.AddRange(w);
                wordCounts.Add(w.Length);
                s.TotalWordBreaks += Math.Max(0, w.Length - 1);

                ProfilerDataType kind = Detect(v);
                kinds[kind] = (kinds.ContainsKey(kind) ? kinds[kind] : 0) + 1;
                double d;
                if (TryNumber(v, out d))
                    numbers.Add(d);
                DateTime dt;
                bool yy;
                if (!TryNumber(v, out d) && TryDate(v, IsDateType(c.DataType) ? c.DataType : ProfilerDataType.DataTypeDateYMD, out dt, out yy))
                {
                    dates.Add(dt.Date);
                    if (yy) s.DateNoCenturyCount++;
                    if (v.Contains(':')) times.Add(dt.TimeOfDay);
                }
                TypeChecks(c, s, v);
            }

            if (spaces.Count > 0)
            {
                s.MaxSpaces = spaces.Max(); s.MinSpaces = spaces.Min(); s.TotalSpaces = spaces.Sum(); s.AvgSpaces = spaces.Average();
                s.MaxWords = wordCounts.Max(); s.MinWords = wordCounts.Min(); s.AvgWords = wordCounts.Average();
            }
            if (kinds.Count > 0)
            {
                s.InferredDataType = kinds.OrderByDescending(k => k.Value).ThenBy(k => k.Key).First().Key;
                if (rightFielderAnalysis && c.DataType != ProfilerDataType.DataTypeString)
                    s.InconsistentDataCount = filled.Count(v => Detect(v) != ProfilerDataType.DataTypeString && Detect(v) != c.DataType
                        && !(IsDateType(c.DataType) && IsDateType(Detect(v))) && !(c.DataType == ProfilerDataType.DataTypeZipPostalCode && Detect(v) == ProfilerDataType.DataTypeNumeric));
            }
            s.InferredColumnType = InferColumnType(c, filled, numbers.Count, dates.Count);

            Strings(filled, out s.StringMaxValue, out s.StringMinValue, out s.StringQ1Value, out s.StringMedValue, out s.StringQ3Value,
                out s.StringMaxLength, out s.StringMinLength, out s.StringAvgLength, out s.StringQ1Length, out s.StringMedLength, out s.StringQ3Length);
            Strings(words, out s.WordMaxValue, out s.WordMinValue, out s.WordQ1Value, out s.WordMedValue, out s.WordQ3Value,
                out s.WordMaxLength, out s.WordMinLength, out s.WordAvgLength, out s.WordQ1Length, out s.WordMedLength, out s.WordQ3Length);
            if (numbers.Count > 0)
            {
                numbers.Sort();
                double avg = numbers.Average();
                s.NumericMaxValue = numbers[numbers.Count - 1]; s.NumericMinValue = numbers[0]; s.NumericAvgValue = avg;
                s.NumericQ1Value = Interpolated(numbers, 0.25); s.NumericMedValue = Interpolated(numbers, 0.5); s.NumericQ3Value = Interpolated(numbers, 0.75);
                s.NumericQ1IntValue = Nearest(numbers, 0.25); s.NumericMedIntValue = Nearest(numbers, 0.5); s.NumericQ3IntValue = Nearest(numbers, 0.75);
                s.NumericStdDevValue = numbers.Count < 2 ? 0 : Math.Sqrt(numbers.Sum(n => (n - avg) * (n - avg)) / (numbers.Count - 1));
            }
            if (dates.Count > 0)
            {
                dates.Sort();
                Func<DateTime, string> f = dt => dt.ToString("yyyy-MM-dd", Inv);
                s.DateMaxValue = f(dates[dates.Count - 1]); s.DateMinValue = f(dates[0]);
                s.DateAvgValue = f(new DateTime((long)dates.Average(dt => (double)dt.Ticks)));
                s.DateQ1Value = f(Nearest(dates, 0.25)); s.DateMedValue = f(Nearest(dates, 0.5)); s.DateQ3Value = f(Nearest(dates, 0.75));
            }
            if (times.Count > 0)
            {
                times.Sort();
                Func<TimeSpan, string> f = t => t.ToString(@"hh\:mm\:ss", Inv);
                s.TimeMaxValue = f(times[times.Count - 1]); s.TimeMinValue = f(times[0]);
                s.TimeAvgValue = f(TimeSpan.FromTicks((long)times.Average(t => (double)t.Ticks)));
                s.TimeQ1Value = f(Nearest(times, 0.25)); s.TimeMedValue = f(Nearest(times, 0.5)); s.TimeQ3Value = f(Nearest(times, 0.75));
            }
            if (sortAnalysis)
                Sort(c, s);
            Frequencies(c, values, filled, words, dates);
        }

        static void Strings(List<string> list, out string max, out string min, out string q1, out string med, out string q3,
            out int maxLen, out int minLen, out double avgLen, out int q1Len, out int medLen, out int q3Len)
        {
            max = min = q1 = med = q3 = "";
            maxLen = minLen = q1Len = medLen = q3Len = 0;
            avgLen = 0;
            if (list.Count == 0)
                return;
            List<string> sorted = list.OrderBy(v => v, StringComparer.Ordinal).ToList();
            List<int> lengths = list.Select(v => v.Length).OrderBy(n => n).ToList();
            max = sorted[sorted.Count - 1]; min = sorted[0];
            q1 = Nearest(sorted, 0.25); med = Nearest(sorted, 0.5); q3 = Nearest(sorted, 0.75);
            maxLen = lengths[lengths.Count - 1]; minLen = lengths[0]; avgLen = lengths.Average();
            q1Len = Nearest(lengths, 0.25); medLen = Nearest(lengths, 0.5); q3Len = Nearest(lengths, 0.75);
        }

        static void TypeChecks(Column c, Stats s, string v)
        {
            string t = v.Trim();
            switch (c.DataType)
            {
                case ProfilerDataType.DataTypeFullName:
                case ProfilerDataType.DataTypeInverseName:
                    if (t.Contains(',') != (c.DataType == ProfilerDataType.DataTypeInverseName)) s.NameInconsistentOrderCount++;
                    if (Regex.IsMatch(t, @"\s(&|and|AND|And)\s|/")) s.NameMultipleNameCount++;
                    if (SuspiciousName(t)) s.NameSuspiciousNameCount++;
                    break;
                case ProfilerDataType.DataTypeFirstName:
                case ProfilerDataType.DataTypeMiddleName:
                case ProfilerDataType.DataTypeLastName:
                    if (Regex.IsMatch(t, @"\s(&|and|AND|And)\s|/")) s.NameMultipleNameCount++;
                    if (SuspiciousName(t)) s.NameSuspiciousNameCount++;
                    break;
                case ProfilerDataType.DataTypeStateProvince:
                    // Without the state and province tables a two-letter code counts as a state.
                    if (Regex.IsMatch(t, "^[A-Z]{2}$")) s.StateCount++;
                    else if (Regex.IsMatch(t, @"^[A-Za-z .]+$")) s.StateProvinceNonStandardCount++;
                    else s.StateProvinceInvalidCount++;
                    break;
                case ProfilerDataType.DataTypeZipPostalCode:
                    if (ZipForm.IsMatch(t)) { s.ZipCodeCount++; if (t.Length > 5) s.Plus4Count++; }
                    else if (PostalForm.IsMatch(t)) s.PostalCodeCount++;
                    else
                    {
                        if (Regex.IsMatch(t, @"^[\d -]+$")) s.ZipCodeInvalidCount++;
                        else if (Regex.IsMatch(t, @"^[A-Za-z\d ]+$") && t.Any(char.IsLetter) && t.Any(char.IsDigit)) s.PostalCodeInvalidCount++;
                        s.ZipCodePostalCodeInvalidCount++;
                    }
                    break;
                case ProfilerDataType.DataTypeCountry:
                    if (!Regex.IsMatch(t, @"^[A-Za-z .'-]+$")) s.CountryInvalidCount++;
                    else if (!Regex.IsMatch(t, "^[A-Z]{2,3}$")) s.CountryNonStandardCount++;
                    break;
                case ProfilerDataType.DataTypeEmail:
                    if (!EmailForm.IsMatch(t)) s.EmailSyntaxCount++;
                    break;
                case ProfilerDataType.DataTypePhone:
                    if (!PhoneValid(t)) s.PhoneInvalidCount++;
                    break;
            }
        }

        static ProfilerColumnType InferColumnType(Column c, List<string> filled, int numbers, int dates)
        {
            if (filled.Count == 0)
                return c.ColumnType;
            long l;
            if (filled.All(v => long.TryParse(v.Trim(), NumberStyles.Integer, Inv, out l)))
                return filled.All(v => int.TryParse(v.Trim(), NumberStyles.Integer, Inv, out int i)) ? ProfilerColumnType.ColumnTypeInt4 : ProfilerColumnType.ColumnTypeInt8;
            if (numbers == filled.Count)
                return ProfilerColumnType.ColumnTypeReal8;
            if (dates == filled.Count)
                return ProfilerColumnType.ColumnTypeDBTimeStamp;
            if (filled.All(v => TrueFalse.Take(6).Contains(v.Trim().ToUpperInvariant())))
                return ProfilerColumnType.ColumnTypeBoolean;
            return filled.Any(v => v.Any(ch => ch > '\u007F')) ? ProfilerColumnType.ColumnTypeVariableUnicodeString : ProfilerColumnType.ColumnTypeVariableMBCSString;
        }

        /// <summary>Share of neighbouring values in order; all in order (or all in reverse) gives Ascending (Descending).</summary>
        static void Sort(Column c, Stats s)
        {
            List<string> v = c.Values.Where(x => x != null && x.Trim() != "").ToList();
            int pairs = v.Count - 1, up = 0, down = 0;
            for (int i = 1; i < v.Count; i++)
            {
                int cmp = Compare(v[i - 1], v[i], c.DataType);
                if (cmp <= 0) up++;
                if (cmp >= 0) down++;
            }
            if (pairs <= 0)
                return;
            s.Sortation = up == pairs ? Sortation.Ascending : down == pairs ? Sortation.Descending : Sortation.NotSorted;
            s.SortationPercent = 100.0 * Math.Max(up, down) / pairs;
        }

        void Frequencies(Column c, List<string> values, List<string> filled, List<string> words, List<DateTime> dates)
        {
            c.Frequencies.Clear();
            if (!dataAggregation)
                return;
            Count(c, "Data", values, v => v, null);
            Count(c, "Length", values, v => v.Length, null);
            Count(c, "Pattern", filled, v => Pattern(v), e => e.RegEx = PatternRegEx((string)e.Key));
            Count(c, "SoundEx", filled.Where(v => SoundEx(v) != "").ToList(), v => SoundEx(v), null);
            Count(c, "Date", dates.Select(d => d.ToString("yyyy-MM-dd", Inv)).ToList(), v => v, null);
            Count(c, "Word", words, v => v, null);
            Count(c, "WordLength", words, v => v.Length, null);
        }

        static void Count(Column c, string kind, List<string> values, Func<string, IComparable> key, Action<Entry> fill)
        {
            Frequency f = new Frequency();
            Dictionary<IComparable, Entry> entries = new Dictionary<IComparable, Entry>();
            foreach (string v in values)
            {
                IComparable k = key(v);
                Entry e;
                if (!entries.TryGetValue(k, out e))
                {
                    entries[k] = e = new Entry { Key = k, Example = v };
                    fill?.Invoke(e);
                    f.Entries.Add(e);
                }
                e.Count++;
            }
            c.Frequencies[kind] = f;
        }

        Frequency Freq(string name_, string kind)
        {
            Frequency f;
            return Col(name_).Frequencies.TryGetValue(kind, out f) ? f : new Frequency();
        }

        /// <summary>Orders the list by value (ordinal for text, numeric for lengths) and stands on its first entry.</summary>
        void StartFrequency(string name_, string kind)
        {
            Frequency f = Freq(name_, kind);
            f.Entries.Sort((a, b) => a.Key is string ? string.CompareOrdinal((string)a.Key, (string)b.Key) : a.Key.CompareTo(b.Key));
            f.Position = 0;
        }

        /// <summary>Moves to the next entry: 1, or 0 past the last one.</summary>
        int NextFrequency(string name_, string kind)
        {
            Frequency f = Freq(name_, kind);
            if (f.Position < f.Entries.Count)
                f.Position++;
            return f.Position < f.Entries.Count ? 1 : 0;
        }

        int FrequencyCount(string name_, string kind) { Entry e = Freq(name_, kind).Current; return e == null ? 0 : e.Count; }
        string FrequencyText(string name_, string kind) { Entry e = Freq(name_, kind).Current; return e == null ? "" : Convert.ToString(e.Key, Inv); }
        int FrequencyNumber(string name_, string kind) { Entry e = Freq(name_, kind).Current; return e == null ? 0 : (int)e.Key; }

        public void StartDataFrequency(string name_, Order order_) { StartFrequency(name_, "Data"); }
        public int GetNextDataFrequency(string name_) { return NextFrequency(name_, "Data"); }
        public int GetDataFrequencyCount(string name_) { return FrequencyCount(name_, "Data"); }
        public string GetDataFrequencyValue(string name_) { return FrequencyText(name_, "Data"); }
        public void StartLengthFrequency(string name_, Order order_) { StartFrequency(name_, "Length"); }
        public int GetNextLengthFrequency(string name_) { return NextFrequency(name_, "Length"); }
        public int GetLengthFrequencyCount(string name_) { return FrequencyCount(name_, "Length"); }
        public int GetLengthFrequencyValue(string name_) { return FrequencyNumber(name_, "Length"); }
        public void StartPatternFrequency(string name_, Order order_) { StartFrequency(name_, "Pattern"); }
        public int GetNextPatternFrequency(string name_) { return NextFrequency(name_, "Pattern"); }
        public int GetPatternFrequencyCount(string name_) { return FrequencyCount(name_, "Pattern"); }
        public string GetPatternFrequencyValue(string name_) { return FrequencyText(name_, "Pattern"); }
        public string GetPatternFrequencyRegEx(string name_) { Entry e = Freq(name_, "Pattern").Current; return e == null ? "" : e.RegEx; }
        public string GetPatternFrequencyExample(string name_) { Entry e = Freq(name_, "Pattern").Current; return e == null ? "" : e.Example; }
        public void StartSoundExFrequency(string name_, Order order_) { StartFrequency(name_, "SoundEx"); }
        public int GetNextSoundExFrequency(string name_) { return NextFrequency(name_, "SoundEx"); }
        public int GetSoundExFrequencyCount(string name_) { return FrequencyCount(name_, "SoundEx"); }
        public string GetSoundExFrequencyValue(string name_) { return FrequencyText(name_, "SoundEx"); }
        public string GetSoundExFrequencyExample(string name_) { Entry e = Freq(name_, "SoundEx").Current; return e == null ? "" : e.Example; }
        public void StartDateFrequency(string name_, Order order_, DateSpan span_) { StartFrequency(name_, "Date"); }
        public int GetNextDateFrequency(string name_) { return NextFrequency(name_, "Date"); }
        public int GetDateFrequencyCount(string name_) { return FrequencyCount(name_, "Date"); }
        public string GetDateFrequencyValue(string name_) { return FrequencyText(name_, "Date"); }
        public void StartWordFrequency(string name_, Order order_) { StartFrequency(name_, "Word"); }
        public int GetNextWordFrequency(string name_) { return NextFrequency(name_, "Word"); }
        public int GetWordFrequencyCount(string name_) { return FrequencyCount(name_, "Word"); }
        public string GetWordFrequencyValue(string name_) { return FrequencyText(name_, "Word"); }
        public void StartWordLengthFrequency(string name_, Order order_) { StartFrequency(name_, "WordLength"); }
        public int GetNextWordLengthFrequency(string name_) { return NextFrequency(name_, "WordLength"); }
        public int GetWordLengthFrequencyCount(string name_) { return FrequencyCount(name_, "WordLength"); }
        public int GetWordLengthFrequencyValue(string name_) { return FrequencyNumber(name_, "WordLength"); }

        // ---- report ----------------------------------------------------------------------------

        /// <summary>
        /// Writes the session (options, table counts, each column's settings, statistics and
        /// frequencies) as one Session element of a ProfilerReport document; Append adds it to the
        /// sessions already in the file.
        /// </summary>
        void WriteReport()
        {
            XmlDocument doc = appendMode == AppendMode.Append && File.Exists(fileName) ? ReadReport() : null;
            if (doc == null)
            {
                doc = new XmlDocument();
                doc.AppendChild(doc.CreateElement("ProfilerReport"));
            }
            XmlElement session = Add(doc.DocumentElement, "Session", "BuildNo", GetBuildNumber(), "ProfileStart", GetProfileStartDateTime(),
                "ProfileEnd", GetProfileEndDateTime(), "TableName", tableName, "UserName", userName, "JobName", jobName, "JobDescription", jobDescription);
            Add(session, "Table", "RecordCount", recordCount, "EmptyCount", emptyRecords, "NullCount", nullRecords,
                "ExactMatchDistinctCount", exact[0], "ExactMatchDupesCount", exact[1], "ExactMatchLargestGroup", exact[2],
                "ContactMatchDistinctCount", contact[0], "ContactMatchDupesCount", contact[1], "ContactMatchLargestGroup", contact[2],
                "HouseholdMatchDistinctCount", household[0], "HouseholdMatchDupesCount", household[1], "HouseholdMatchLargestGroup", household[2],
                "AddressMatchDistinctCount", address[0], "AddressMatchDupesCount", address[1], "AddressMatchLargestGroup", address[2]);
            foreach (Column c in columns)
            {
                XmlElement column = Add(session, "Column", "Name", c.Name, "ColumnType", c.ColumnType, "DataType", c.DataType, "Size", c.Size,
                    "Precision", c.Precision, "Scale", c.Scale, "DefaultValue", c.DefaultValue ?? "", "ValueRangeFrom", c.RangeFrom ?? "",
                    "ValueRangeTo", c.RangeTo ?? "", "CustomPatterns", string.Join("\t", c.Patterns));
                XmlElement stats = Add(column, "Statistics");
                foreach (FieldInfo field in typeof(Stats).GetFields())
                    stats.SetAttribute(field.Name, Convert.ToString(field.GetValue(c.S), Inv));
                foreach (KeyValuePair<string, Frequency> f in c.Frequencies)
                {
                    XmlElement list = Add(column, f.Key + "Frequency");
                    foreach (Entry e in f.Value.Entries)
                        Add(list, "Entry", "Value", e.Key, "Count", e.Count, "Example", e.Example, "RegEx", e.RegEx);
                }
            }
            doc.Save(fileName);
        }

        static XmlElement Add(XmlNode parent, string name, params object[] attributes)
        {
            XmlElement e = parent.OwnerDocument != null ? parent.OwnerDocument.CreateElement(name) : ((XmlDocument)parent).CreateElement(name);
            for (int i = 0; i + 1 < attributes.Length; i += 2)
                e.SetAttribute((string)attributes[i], Convert.ToString(attributes[i + 1], Inv));
            parent.AppendChild(e);
            return e;
        }

        // ---- descriptions ----------------------------------------------------------------------

        /// <summary>The data types offered as expected content, as their numbers separated by commas.</summary>
        public string GetDataTypeEnum()
        {
            return string.Join(",", Enum.GetValues(typeof(ProfilerDataType)).Cast<int>().Where(v => v != 0));
        }

        public string GetDataTypeDescription(ProfilerDataType type_) { return type_.ToString(); }
        public string GetColumnTypeDescription(ProfilerColumnType type_) { return type_.ToString(); }

        public ProfilerDataType ParseDataTypeDescription(string description_)
        {
            ProfilerDataType t;
            return Enum.TryParse(description_, false, out t) && Enum.IsDefined(typeof(ProfilerDataType), t) ? t : ProfilerDataType.DataTypeUnknown;
        }

        // ---- table and column results -----------------------------------------------------------

        public int GetTableRecordCount() { return recordCount; }
        public int GetTableRecordEmptyCount() { return emptyRecords; }
        public int GetTableRecordNullCount() { return nullRecords; }
        public int GetTableExactMatchDistinctCount() { return exact[0]; }
        public int GetTableExactMatchDupesCount() { return exact[1]; }
        public int GetTableExactMatchLargestGroup() { return exact[2]; }
        public int GetTableContactMatchDistinctCount() { return contact[0]; }
        public int GetTableContactMatchDupesCount() { return contact[1]; }
        public int GetTableContactMatchLargestGroup() { return contact[2]; }
        public int GetTableHouseholdMatchDistinctCount() { return household[0]; }
        public int GetTableHouseholdMatchDupesCount() { return household[1]; }
        public int GetTableHouseholdMatchLargestGroup() { return household[2]; }
        public int GetTableAddressMatchDistinctCount() { return address[0]; }
        public int GetTableAddressMatchDupesCount() { return address[1]; }
        public int GetTableAddressMatchLargestGroup() { return address[2]; }

        public ProfilerColumnType GetColumnColumnType(string c) { return Col(c).ColumnType; }
        public ProfilerDataType GetColumnDataType(string c) { return Col(c).DataType; }
        public int GetColumnSize(string c) { return Col(c).Size; }
        public int GetColumnPrecision(string c) { return Col(c).Precision; }
        public int GetColumnScale(string c) { return Col(c).Scale; }
        public string GetColumnValueRangeFrom(string c) { return Col(c).RangeFrom ?? ""; }
        public string GetColumnValueRangeTo(string c) { return Col(c).RangeTo ?? ""; }
        public string GetColumnDefaultValue(string c) { return Col(c).DefaultValue ?? ""; }
        public string GetColumnCustomPatterns(string c) { return string.Join("\t", Col(c).Patterns); }
        public ProfilerDataType GetColumnInferredDataType(string c) { return Col(c).S.InferredDataType; }
        public ProfilerColumnType GetColumnInferredColumnType(string c) { return Col(c).S.InferredColumnType; }
        public Sortation GetColumnSortation(string c) { return Col(c).S.Sortation; }
        public double GetColumnSortationPercent(string c) { return Col(c).S.SortationPercent; }
        public int GetColumnMostPopularCount(string c) { return Col(c).S.MostPopularCount; }
        public int GetColumnDistinctCount(string c) { return Col(c).S.DistinctCount; }
        public int GetColumnUniqueCount(string c) { return Col(c).S.UniqueCount; }
        public int GetColumnDefaultValueCount(string c) { return Col(c).S.DefaultValueCount; }
        public int GetColumnBelowRangeCount(string c) { return Col(c).S.BelowRangeCount; }
        public int GetColumnAboveRangeCount(string c) { return Col(c).S.AboveRangeCount; }
        public int GetColumnAboveSizeCount(string c) { return Col(c).S.AboveSizeCount; }
        public int GetColumnAbovePrecisionCount(string c) { return Col(c).S.AbovePrecisionCount; }
        public int GetColumnAboveScaleCount(string c) { return Col(c).S.AboveScaleCount; }
        public int GetColumnInvalidRegExCount(string c) { return Col(c).S.InvalidRegExCount; }
        public int GetColumnEmptyCount(string c) { return Col(c).S.EmptyCount; }
        public int GetColumnNullCount(string c) { return Col(c).S.NullCount; }
        public int GetColumnInvalidDataCount(string c) { return Col(c).S.InvalidDataCount; }
        public int GetColumnInvalidUTF8Count(string c) { return Col(c).S.InvalidUTF8Count; }
        public int GetColumnNonPrintingCharCount(string c) { return Col(c).S.NonPrintingCharCount; }
        public int GetColumnDiacriticCharCount(string c) { return Col(c).S.DiacriticCharCount; }
        public int GetColumnForeignCharCount(string c) { return Col(c).S.ForeignCharCount; }
        public int GetColumnAlphaOnlyCount(string c) { return Col(c).S.AlphaOnlyCount; }
        public int GetColumnNumericOnlyCount(string c) { return Col(c).S.NumericOnlyCount; }
        public int GetColumnAlphaNumericCount(string c) { return Col(c).S.AlphaNumericCount; }
        public int GetColumnUpperCaseOnlyCount(string c) { return Col(c).S.UpperCaseOnlyCount; }
        public int GetColumnLowerCaseOnlyCount(string c) { return Col(c).S.LowerCaseOnlyCount; }
        public int GetColumnMixedCaseCount(string c) { return Col(c).S.MixedCaseCount; }
        public int GetColumnSingleSpaceCount(string c) { return Col(c).S.SingleSpaceCount; }
        public int GetColumnMultiSpaceCount(string c) { return Col(c).S.MultiSpaceCount; }
        public int GetColumnLeadingSpaceCount(string c) { return Col(c).S.LeadingSpaceCount; }
        public int GetColumnTrailingSpaceCount(string c) { return Col(c).S.TrailingSpaceCount; }
        public int GetColumnMaxSpaces(string c) { return Col(c).S.MaxSpaces; }
        public int GetColumnMinSpaces(string c) { return Col(c).S.MinSpaces; }
        public int GetColumnTotalSpaces(string c) { return Col(c).S.TotalSpaces; }
        public int GetColumnTotalWordBreaks(string c) { return Col(c).S.TotalWordBreaks; }
        public double GetColumnAvgSpaces(string c) { return Col(c).S.AvgSpaces; }
        public int GetColumnDecorationCharCount(string c) { return Col(c).S.DecorationCharCount; }
        public int GetColumnProfanityCount(string c) { return Col(c).S.ProfanityCount; }
        public int GetColumnInconsistentDataCount(string c) { return Col(c).S.InconsistentDataCount; }
        public string GetColumnStringMaxValue(string c) { return Col(c).S.StringMaxValue; }
        public string GetColumnStringMinValue(string c) { return Col(c).S.StringMinValue; }
        public string GetColumnStringQ1Value(string c) { return Col(c).S.StringQ1Value; }
        public string GetColumnStringMedValue(string c) { return Col(c).S.StringMedValue; }
        public string GetColumnStringQ3Value(string c) { return Col(c).S.StringQ3Value; }
        public int GetColumnStringMaxLength(string c) { return Col(c).S.StringMaxLength; }
        public int GetColumnStringMinLength(string c) { return Col(c).S.StringMinLength; }
        public double GetColumnStringAvgLength(string c) { return Col(c).S.StringAvgLength; }
        public int GetColumnStringQ1Length(string c) { return Col(c).S.StringQ1Length; }
        public int GetColumnStringMedLength(string c) { return Col(c).S.StringMedLength; }
        public int GetColumnStringQ3Length(string c) { return Col(c).S.StringQ3Length; }
        public string GetColumnWordMaxValue(string c) { return Col(c).S.WordMaxValue; }
        public string GetColumnWordMinValue(string c) { return Col(c).S.WordMinValue; }
        public string GetColumnWordQ1Value(string c) { return Col(c).S.WordQ1Value; }
        public string GetColumnWordMedValue(string c) { return Col(c).S.WordMedValue; }
        public string GetColumnWordQ3Value(string c) { return Col(c).S.WordQ3Value; }
        public int GetColumnWordMaxLength(string c) { return Col(c).S.WordMaxLength; }
        public int GetColumnWordMinLength(string c) { return Col(c).S.WordMinLength; }
        public double GetColumnWordAvgLength(string c) { return Col(c).S.WordAvgLength; }
        public int GetColumnWordQ1Length(string c) { return Col(c).S.WordQ1Length; }
        public int GetColumnWordMedLength(string c) { return Col(c).S.WordMedLength; }
        public int GetColumnWordQ3Length(string c) { return Col(c).S.WordQ3Length; }
        public int GetColumnMaxWords(string c) { return Col(c).S.MaxWords; }
        public int GetColumnMinWords(string c) { return Col(c).S.MinWords; }
        public double GetColumnAvgWords(string c) { return Col(c).S.AvgWords; }
        public double GetColumnNumericMaxValue(string c) { return Col(c).S.NumericMaxValue; }
        public double GetColumnNumericMinValue(string c) { return Col(c).S.NumericMinValue; }
        public double GetColumnNumericAvgValue(string c) { return Col(c).S.NumericAvgValue; }
        public double GetColumnNumericQ1Value(string c) { return Col(c).S.NumericQ1Value; }
        public double GetColumnNumericQ1IntValue(string c) { return Col(c).S.NumericQ1IntValue; }
        public double GetColumnNumericMedValue(string c) { return Col(c).S.NumericMedValue; }
        public double GetColumnNumericMedIntValue(string c) { return Col(c).S.NumericMedIntValue; }
        public double GetColumnNumericQ3Value(string c) { return Col(c).S.NumericQ3Value; }
        public double GetColumnNumericQ3IntValue(string c) { return Col(c).S.NumericQ3IntValue; }
        public double GetColumnNumericStdDevValue(string c) { return Col(c).S.NumericStdDevValue; }
        public string GetColumnDateMaxValue(string c) { return Col(c).S.DateMaxValue; }
        public string GetColumnDateMinValue(string c) { return Col(c).S.DateMinValue; }
        public string GetColumnDateAvgValue(string c) { return Col(c).S.DateAvgValue; }
        public string GetColumnDateQ1Value(string c) { return Col(c).S.DateQ1Value; }
        public string GetColumnDateMedValue(string c) { return Col(c).S.DateMedValue; }
        public string GetColumnDateQ3Value(string c) { return Col(c).S.DateQ3Value; }
        public string GetColumnTimeMaxValue(string c) { return Col(c).S.TimeMaxValue; }
        public string GetColumnTimeMinValue(string c) { return Col(c).S.TimeMinValue; }
        public string GetColumnTimeAvgValue(string c) { return Col(c).S.TimeAvgValue; }
        public string GetColumnTimeQ1Value(string c) { return Col(c).S.TimeQ1Value; }
        public string GetColumnTimeMedValue(string c) { return Col(c).S.TimeMedValue; }
        public string GetColumnTimeQ3Value(string c) { return Col(c).S.TimeQ3Value; }
        public int GetColumnDateNoCenturyCount(string c) { return Col(c).S.DateNoCenturyCount; }
        public int GetColumnNameInconsistentOrderCount(string c) { return Col(c).S.NameInconsistentOrderCount; }
        public int GetColumnNameMultipleNameCount(string c) { return Col(c).S.NameMultipleNameCount; }
        public int GetColumnNameSuspiciousNameCount(string c) { return Col(c).S.NameSuspiciousNameCount; }
        public int GetColumnStateCount(string c) { return Col(c).S.StateCount; }
        public int GetColumnProvinceCount(string c) { return Col(c).S.ProvinceCount; }
        public int GetColumnStateProvinceNonStandardCount(string c) { return Col(c).S.StateProvinceNonStandardCount; }
        public int GetColumnStateProvinceInvalidCount(string c) { return Col(c).S.StateProvinceInvalidCount; }
        public int GetColumnZipCodeCount(string c) { return Col(c).S.ZipCodeCount; }
        public int GetColumnPlus4Count(string c) { return Col(c).S.Plus4Count; }
        public int GetColumnZipCodeInvalidCount(string c) { return Col(c).S.ZipCodeInvalidCount; }
        public int GetColumnPostalCodeCount(string c) { return Col(c).S.PostalCodeCount; }
        public int GetColumnPostalCodeInvalidCount(string c) { return Col(c).S.PostalCodeInvalidCount; }
        public int GetColumnZipCodePostalCodeInvalidCount(string c) { return Col(c).S.ZipCodePostalCodeInvalidCount; }
        public int GetColumnStateZipCodeMismatchCount(string c) { return Col(c).S.StateZipCodeMismatchCount; }
        public int GetColumnProvincePostalCodeMismatchCount(string c) { return Col(c).S.ProvincePostalCodeMismatchCount; }
        public int GetColumnCountryNonStandardCount(string c) { return Col(c).S.CountryNonStandardCount; }
        public int GetColumnCountryInvalidCount(string c) { return Col(c).S.CountryInvalidCount; }
        public int GetColumnEmailSyntaxCount(string c) { return Col(c).S.EmailSyntaxCount; }
        public int GetColumnEmailMobileDomainCount(string c) { return Col(c).S.EmailMobileDomainCount; }
        public int GetColumnEmailMisspelledDomainCount(string c) { return Col(c).S.EmailMisspelledDomainCount; }
        public int GetColumnEmailSpamtrapDomainCount(string c) { return Col(c).S.EmailSpamtrapDomainCount; }
        public int GetColumnEmailDisposableDomainCount(string c) { return Col(c).S.EmailDisposableDomainCount; }
        public int GetColumnPhoneInvalidCount(string c) { return Col(c).S.PhoneInvalidCount; }

        public void Dispose()
        {
            columns.Clear();
            byName.Clear();
        }
    }
}
