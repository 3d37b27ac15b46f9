// Stands in for the vendor's mdHybrid and mdReadWrite: building match keys from mapped input
// fields (mdHybrid), and writing keyed records to a key file, grouping them into dupe groups by
// the matchcode's rules and reading them back group by group (mdReadWrite). Written from 003's
// callers; the grouping is computed from the keys, no licence logic of its own.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace QuadeVik
{
    public class mdHybrid : mdMatchUPEngine
    {
        protected string License = "";
        protected string MatchcodeName = "";
        protected string Encoding = "";
        protected int MaximumCharacterSize = 1;
        protected Dictionary<string, string> Reserved = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        protected MatchcodeDefinition Matchcode;
        protected List<MatchcodeMappingTarget> Items = new List<MatchcodeMappingTarget>();
        protected List<MatchcodeMapping> MappingList = new List<MatchcodeMapping>();
        protected List<string> Fields = new List<string>();
        protected string Key = "";

        public void SetLicenseString(string license_) { License = license_ ?? ""; }
        public void SetMatchcodeName(string name_) { MatchcodeName = name_ ?? ""; }
        public void SetEncoding(string encoding_) { Encoding = encoding_ ?? ""; }
        public void SetMaximumCharacterSize(int size_) { MaximumCharacterSize = size_; }
        public void SetReserved(string name_, string value_) { Reserved[name_] = value_ ?? ""; }

        public virtual ProgramStatus InitializeDataFiles()
        {
            MatchcodeFile file;
            ProgramStatus status = LoadDataFiles(out file, true);
            if (status != ProgramStatus.Success) return status;
            if (MatchcodeName.Trim() == "")
            {
                InitializeError = "No matchcode name has been specified.";
                return ProgramStatus.ErrorMatchcodeNotSpecified;
            }
            MatchcodeDefinition found = file.Find(MatchcodeName);
            if (found == null)
            {
                InitializeError = string.Format("Matchcode \"{0}\" was not found.", MatchcodeName);
                return ProgramStatus.ErrorMatchcodeNotFound;
            }
            Matchcode = found.Clone();
            Items = Matchcode.MappingItems();
            return ProgramStatus.Success;
        }

        public void ClearMappings() { MappingList.Clear(); }

        /// <summary>
        /// Sets the mapping of the next mapping item; 0 when the item can't take that kind of data
        /// (no mapping is taken only by an optional item such as Country).
        /// </summary>
        public int AddMapping(MatchcodeMapping mapping_)
        {
            int index = MappingList.Count;
            MappingList.Add(mapping_);
            if (index >= Items.Count) return 0;
            TargetInfo info = FindTarget(Items[index]);
            if (mapping_ == 0) return info.Optional ? 1 : 0;
            return Array.IndexOf(info.Allowed, mapping_) >= 0 ? 1 : 0;
        }

        public void ClearFields() { Fields.Clear(); }
        public void AddField(string value_) { Fields.Add(value_ ?? ""); }

        public int GetKeySize()
        {
            return Matchcode == null ? 0 : Matchcode.Components.Sum(c => c.GetSize());
        }

        public string GetKey() { return Key; }

        /// <summary>Joins each component's part, taken from the field of its mapping item.</summary>
        public void BuildKey()
        {
            StringBuilder key = new StringBuilder();
            if (Matchcode != null)
            {
                foreach (mdMatchcodeComponent c in Matchcode.Components)
                {
                    int item = Items.IndexOf(c.Target);
                    string value = item >= 0 && item < Fields.Count ? Fields[item] : "";
                    MatchcodeMapping mapping = item >= 0 && item < MappingList.Count ? MappingList[item] : 0;
                    string part = KeyData.Extract(c.GetComponentType(), mapping, value);
                    string country;
                    if (part.Trim() == "" && c.GetComponentType() == MatchcodeComponentType.Country && Reserved.TryGetValue("DefaultCountry", out country))
                        part = country;
                    key.Append(c.KeyPart(part));
                }
            }
            Key = key.ToString();
        }
    }

    public class mdReadWrite : mdHybrid
    {
        class Record
        {
            public string Key; public string UserInfo; public int Group; public MatchcodeCombination Combinations;
        }

        string KeyFile = "";
        bool GroupSorting = false;
        string UserInfo = "";
        List<Record> Records = new List<Record>();
        List<Record> Output;
        int ReadPos = -1;
        StreamWriter Writer;

        public void SetKeyFile(string keyFile_) { KeyFile = keyFile_ ?? ""; }
        public void SetGroupSorting(bool sort_) { GroupSorting = sort_; }
        public void SetKey(string key_) { Key = key_ ?? ""; }
        public void SetUserInfo(string userInfo_) { UserInfo = userInfo_ ?? ""; }

        public override ProgramStatus InitializeDataFiles()
        {
            ProgramStatus status = base.InitializeDataFiles();
            if (status != ProgramStatus.Success) return status;
            if (KeyFile == "")
            {
                InitializeError = "No key file has been specified.";
                return ProgramStatus.ErrorKeyFileNotSpecified;
            }
            try
            {
                Writer = new StreamWriter(KeyFile, false, new UTF8Encoding(false));
            }
            catch (Exception e)
            {
                InitializeError = string.Format("Key file \"{0}\" can't be written: {1}", KeyFile, e.Message);
                return ProgramStatus.ErrorKeyFile;
            }
            Records.Clear();
            return ProgramStatus.Success;
        }

        /// <summary>Writes the current key and user info (cut to UserInfoSize) to the key file.</summary>
        public void WriteRecord()
        {
            string size;
            int userInfoSize;
            string info = UserInfo;
            if (Reserved.TryGetValue("UserInfoSize", out size) && int.TryParse(size, out userInfoSize) && info.Length > userInfoSize)
                info = info.Substring(0, userInfoSize);
            Writer.WriteLine("{0}\t{1}", Key.Replace('\t', ' '), info.Replace('\t', ' '));
        }

        /// <summary>Reads the key file back and groups its records.</summary>
        public void Process()
        {
            Writer.Close();
            Records.Clear();
            foreach (string line in File.ReadAllLines(KeyFile, System.Text.Encoding.UTF8))
            {
                int tab = line.LastIndexOf('\t');
                Records.Add(new Record { Key = line.Substring(0, tab), UserInfo = line.Substring(tab + 1) });
            }
            KeyData.Group(Matchcode.Components, Records.Select(r => r.Key).ToList(), out int[] groups, out int[] combinations);
            for (int i = 0; i < Records.Count; ++i)
            {
                Records[i].Group = groups[i];
                Records[i].Combinations = (MatchcodeCombination)combinations[i];
            }
            Output = GroupSorting ? Records.OrderBy(r => r.Group).ToList() : new List<Record>(Records);
            ReadPos = -1;
        }

        /// <summary>1 when a record was read, 0 past the last one.</summary>
        public int ReadRecord()
        {
            if (Output == null || ReadPos + 1 >= Output.Count)
            {
                ReadPos = Output == null ? -1 : Output.Count;
                return 0;
            }
            ++ReadPos;
            Key = Output[ReadPos].Key;
            return 1;
        }

        Record Current { get { return Output != null && ReadPos >= 0 && ReadPos < Output.Count ? Output[ReadPos] : null; } }

        public int GetDupeGroup() { return Current == null ? 0 : Current.Group; }
        public MatchcodeCombination GetCombinations() { return Current == null ? 0 : Current.Combinations; }
        public string GetUserInfo() { return Current == null ? "" : Current.UserInfo; }

        public override void Dispose()
        {
            if (Writer != null) Writer.Dispose();
            Writer = null;
        }
    }

    /// <summary>
    /// Taking a component's data out of a mapped field, and grouping keys by the matchcode's rules.
    /// </summary>
    static class KeyData
    {
        static readonly string[] Prefixes = { "MR", "MRS", "MS", "MISS", "DR", "PROF", "REV", "SIR" };
        static readonly string[] Suffixes = { "JR", "SR", "II", "III", "IV", "V", "MD", "PHD", "ESQ" };
        static readonly string[] Secondary = { "APT", "STE", "SUITE", "UNIT", "#", "FL", "RM", "BLDG", "LOT", "TRLR" };

        static string[] Words(string value_)
        {
            return Regex.Replace(value_ ?? "", @"[.,]", " ").Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>Splits a name into prefix, first, middle, last and suffix.</summary>
        static string[] ParseName(mdMatchUPEngine.MatchcodeMapping mapping_, string value_)
        {
            string prefix = "", first = "", middle = "", last = "", suffix = "";
            List<string> words;
            if (mapping_ == mdMatchUPEngine.MatchcodeMapping.InverseName && value_.Contains(","))
            {
                int comma = value_.IndexOf(',');
                last = value_.Substring(0, comma).Trim();
                words = new List<string>(Words(value_.Substring(comma + 1)));
            }
            else
            {
                words = new List<string>(Words(value_));
            }
            if (words.Count > 0 && Array.IndexOf(Prefixes, words[0].ToUpperInvariant()) >= 0) { prefix = words[0]; words.RemoveAt(0); }
            if (words.Count > 0 && Array.IndexOf(Suffixes, words[words.Count - 1].ToUpperInvariant()) >= 0) { suffix = words[words.Count - 1]; words.RemoveAt(words.Count - 1); }
            if (last == "" && words.Count > 0)
            {
                if (mapping_ == mdMatchUPEngine.MatchcodeMapping.FullName) { last = words[words.Count - 1]; words.RemoveAt(words.Count - 1); }
                else { last = words[0]; words.RemoveAt(0); }
            }
            if (words.Count > 0) { first = words[0]; words.RemoveAt(0); }
            middle = string.Join(" ", words.ToArray());
            return new string[] { prefix, first, middle, last, suffix };
        }

        static string Digits(string value_) { return Regex.Replace(value_ ?? "", @"\D", ""); }

        public static string Extract(mdMatchUPEngine.MatchcodeComponentType type_, mdMatchUPEngine.MatchcodeMapping mapping_, string value_)
        {
            value_ = (value_ ?? "").Trim();
            bool fromName = mapping_ == mdMatchUPEngine.MatchcodeMapping.FullName || mapping_ == mdMatchUPEngine.MatchcodeMapping.InverseName || mapping_ == mdMatchUPEngine.MatchcodeMapping.GovtName;
            Match csz = Regex.Match(value_, @"^(.*?)[,\s]+([A-Za-z]{2})\s+([0-9A-Za-z][0-9A-Za-z -]*)$");
            bool fromCsz = mapping_ == mdMatchUPEngine.MatchcodeMapping.CityStZip && csz.Success;
            switch (type_)
            {
                case mdMatchUPEngine.MatchcodeComponentType.Prefix: return fromName ? ParseName(mapping_, value_)[0] : value_;
                case mdMatchUPEngine.MatchcodeComponentType.FirstName: return fromName ? ParseName(mapping_, value_)[1] : value_;
                case mdMatchUPEngine.MatchcodeComponentType.MiddleName: return fromName ? ParseName(mapping_, value_)[2] : value_;
                case mdMatchUPEngine.MatchcodeComponentType.LastName: return fromName ? ParseName(mapping_, value_)[3] : value_;
                case mdMatchUPEngine.MatchcodeComponentType.Suffix: return fromName ? ParseName(mapping_, value_)[4] : value_;
                case mdMatchUPEngine.MatchcodeComponentType.Gender: return value_.Length > 0 ? value_.Substring(0, 1) : "";
                case mdMatchUPEngine.MatchcodeComponentType.StreetNumber:
                case mdMatchUPEngine.MatchcodeComponentType.StreetName:
                case mdMatchUPEngine.MatchcodeComponentType.StreetSecondary:
                {
                    List<string> words = new List<string>(Words(value_));
                    string number = words.Count > 0 && Regex.IsMatch(words[0], @"\d") ? words[0] : "";
                    if (number != "") words.RemoveAt(0);
                    int sec = words.FindIndex(w => Array.IndexOf(Secondary, w.ToUpperInvariant()) >= 0 || w.StartsWith("#"));
                    string secondary = sec >= 0 ? string.Join(" ", words.Skip(sec).ToArray()) : "";
                    if (sec >= 0) words.RemoveRange(sec, words.Count - sec);
                    if (type_ == mdMatchUPEngine.MatchcodeComponentType.StreetNumber) return number;
                    if (type_ == mdMatchUPEngine.MatchcodeComponentType.StreetSecondary) return Regex.Replace(secondary, @"^\S+\s*", m => m.Value.StartsWith("#") && m.Value.Trim().Length > 1 ? m.Value.Substring(1) : "");
                    return string.Join(" ", words.ToArray());
                }
                case mdMatchUPEngine.MatchcodeComponentType.City: return fromCsz ? csz.Groups[1].Value : value_;
                case mdMatchUPEngine.MatchcodeComponentType.State: return fromCsz ? csz.Groups[2].Value : value_;
                case mdMatchUPEngine.MatchcodeComponentType.Zip5:
                {
                    string digits = Digits(fromCsz ? csz.Groups[3].Value : value_);
                    return digits.Length > 5 ? digits.Substring(0, 5) : digits;
                }
                case mdMatchUPEngine.MatchcodeComponentType.Zip9:
                {
                    string digits = Digits(fromCsz ? csz.Groups[3].Value : value_);
                    return digits.Length > 9 ? digits.Substring(0, 9) : digits;
                }
                case mdMatchUPEngine.MatchcodeComponentType.PostalCode: return Regex.Replace(fromCsz ? csz.Groups[3].Value : value_, @"[^0-9A-Za-z]", "");
                case mdMatchUPEngine.MatchcodeComponentType.Phone:
                {
                    string digits = Digits(value_);
                    return digits.Length == 11 && digits[0] == '1' ? digits.Substring(1) : digits;
                }
                case mdMatchUPEngine.MatchcodeComponentType.Date:
                {
                    DateTime date;
                    return DateTime.TryParse(value_, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date.ToString("yyyyMMdd") : Digits(value_);
                }
                default: return value_;
            }
        }

        #region Comparing
        static string Soundex(string value_)
        {
            string letters = Regex.Replace(value_.ToUpperInvariant(), @"[^A-Z]", "");
            if (letters == "") return "";
            const string codes = "01230120022455012623010202";
            StringBuilder result = new StringBuilder().Append(letters[0]);
            char last = codes[letters[0] - 'A'];
            for (int i = 1; i < letters.Length && result.Length < 4; ++i)
            {
                char code = codes[letters[i] - 'A'];
                if (code != '0' && code != last) result.Append(code);
                if (letters[i] != 'H' && letters[i] != 'W') last = code;
            }
            return result.ToString().PadRight(4, '0');
        }

        /// <summary>A sound-alike form: common spellings of one sound made one, vowels after the first letter dropped.</summary>
        static string Phonetex(string value_)
        {
            string v = Regex.Replace(value_.ToUpperInvariant(), @"[^A-Z]", "");
            if (v == "") return "";
            v = Regex.Replace(v, "^KN|^GN|^PN|^WR", m => m.Value.Substring(1));
            v = v.Replace("PH", "F").Replace("CK", "K").Replace("GH", "").Replace("SCH", "SK").Replace("TH", "0")
                .Replace("SH", "X").Replace("Q", "K").Replace("Z", "S").Replace("C", "K").Replace("V", "F").Replace("Y", "I");
            string rest = Regex.Replace(v.Substring(1), "[AEIOUHW]", "");
            return Regex.Replace(v[0] + rest, @"(.)\1+", "$1");
        }

        static string Transform(mdMatchUPEngine.MatchcodeFuzzy fuzzy_, string value_)
        {
            switch (fuzzy_)
            {
                case mdMatchUPEngine.MatchcodeFuzzy.Soundex: return Soundex(value_);
                case mdMatchUPEngine.MatchcodeFuzzy.Phonetex: return Phonetex(value_);
                case mdMatchUPEngine.MatchcodeFuzzy.VowelsOnly: return Regex.Replace(value_, "[^AEIOU]", "");
                case mdMatchUPEngine.MatchcodeFuzzy.ConsonantsOnly: return Regex.Replace(value_, @"[AEIOU\s]", "");
                case mdMatchUPEngine.MatchcodeFuzzy.AlphasOnly: return Regex.Replace(value_, @"[^\p{L}]", "");
                case mdMatchUPEngine.MatchcodeFuzzy.NumericsOnly: return Regex.Replace(value_, @"\D", "");
                default: return value_;
            }
        }

        static int Levenshtein(string a_, string b_)
        {
            int[] prev = new int[b_.Length + 1], cur = new int[b_.Length + 1];
            for (int j = 0; j <= b_.Length; ++j) prev[j] = j;
            for (int i = 1; i <= a_.Length; ++i)
            {
                cur[0] = i;
                for (int j = 1; j <= b_.Length; ++j)
                    cur[j] = Math.Min(Math.Min(cur[j - 1] + 1, prev[j] + 1), prev[j - 1] + (a_[i - 1] == b_[j - 1] ? 0 : 1));
                int[] t = prev; prev = cur; cur = t;
            }
            return prev[b_.Length];
        }

        static double JaroWinkler(string a_, string b_)
        {
            if (a_ == b_) return 1.0;
            if (a_.Length == 0 || b_.Length == 0) return 0.0;
            int range = Math.Max(0, Math.Max(a_.Length, b_.Length) / 2 - 1);
            bool[] aUsed = new bool[a_.Length], bUsed = new bool[b_.Length];
            int matches = 0;
            for (int i = 0; i < a_.Length; ++i)
                for (int j = Math.Max(0, i - range); j < Math.Min(b_.Length, i + range + 1); ++j)
                    if (!bUsed[j] && a_[i] == b_[j]) { aUsed[i] = bUsed[j] = true; ++matches; break; }
            if (matches == 0) return 0.0;
            int t = 0, k = 0;
            for (int i = 0; i < a_.Length; ++i)
            {
                if (!aUsed[i]) continue;
                while (!bUsed[k]) ++k;
                if (a_[i] != b_[k]) ++t;
                ++k;
            }
            double jaro = ((double)matches / a_.Length + (double)matches / b_.Length + (matches - t / 2.0) / matches) / 3.0;
            int prefix = 0;
            while (prefix < 4 && prefix < a_.Length && prefix < b_.Length && a_[prefix] == b_[prefix]) ++prefix;
            return jaro + prefix * 0.1 * (1 - jaro);
        }

        static bool IsPairwise(mdMatchcodeComponent c_)
        {
            return c_.GetFuzzy() == mdMatchUPEngine.MatchcodeFuzzy.Containment || c_.GetFuzzyNearType() != mdMatchUPEngine.MatchcodeNearType.NearNone ||
                (c_.GetFieldMatch() & (mdMatchUPEngine.MatchcodeFieldMatch.OneBlank | mdMatchUPEngine.MatchcodeFieldMatch.Initial)) != 0;
        }

        /// <summary>Whether two values of one component match, blanks and initials as the component says.</summary>
        static bool Same(mdMatchcodeComponent c_, string a_, string b_)
        {
            if (a_ == "" && b_ == "") return (c_.GetFieldMatch() & mdMatchUPEngine.MatchcodeFieldMatch.BothBlank) != 0;
            if (a_ == "" || b_ == "") return (c_.GetFieldMatch() & mdMatchUPEngine.MatchcodeFieldMatch.OneBlank) != 0;
            if ((c_.GetFieldMatch() & mdMatchUPEngine.MatchcodeFieldMatch.Initial) != 0 && (a_.Length == 1 || b_.Length == 1) && a_[0] == b_[0]) return true;
            switch (c_.GetFuzzy())
            {
                case mdMatchUPEngine.MatchcodeFuzzy.Containment: return a_.Contains(b_) || b_.Contains(a_);
                case mdMatchUPEngine.MatchcodeFuzzy.AccurateNear: return Levenshtein(a_, b_) <= c_.GetNearDbl();
                case mdMatchUPEngine.MatchcodeFuzzy.JaroWinkler: return JaroWinkler(a_, b_) * 100.0 >= c_.GetNearDbl();
                default: return Transform(c_.GetFuzzy(), a_) == Transform(c_.GetFuzzy(), b_);
            }
        }

        static int Find(int[] parent_, int i_)
        {
            while (parent_[i_] != i_) i_ = parent_[i_] = parent_[parent_[i_]];
            return i_;
        }

        /// <summary>
        /// Two keys match under a rule when every component of that rule matches; records joined
        /// by any rule share a dupe group. Groups are numbered from 1 in order of their first
        /// record; combinations_ has bit n set when the record matched another under rule n+1.
        /// </summary>
        public static void Group(List<mdMatchcodeComponent> components_, List<string> keys_, out int[] groups_, out int[] combinations_)
        {
            int n = keys_.Count;
            int[] parent = Enumerable.Range(0, n).ToArray();
            combinations_ = new int[n];
            // Split every key into its components' values.
            string[][] values = new string[n][];
            for (int r = 0; r < n; ++r)
            {
                values[r] = new string[components_.Count];
                int pos = 0;
                for (int c = 0; c < components_.Count; ++c)
                {
                    int size = components_[c].GetSize();
                    values[r][c] = pos < keys_[r].Length ? keys_[r].Substring(pos, Math.Min(size, keys_[r].Length - pos)).Trim() : "";
                    pos += size;
                }
            }
            for (int rule = 0; rule < 16; ++rule)
            {
                List<int> inRule = Enumerable.Range(0, components_.Count).Where(c => ((int)components_[c].GetCombination() & (1 << rule)) != 0).ToList();
                if (inRule.Count == 0) continue;
                List<int> blockBy = inRule.Where(c => !IsPairwise(components_[c])).ToList();
                List<int> pairwise = inRule.Where(c => IsPairwise(components_[c])).ToList();
                Dictionary<string, List<int>> blocks = new Dictionary<string, List<int>>();
                for (int r = 0; r < n; ++r)
                {
                    string[] v = SwapValues(components_, inRule, values[r]);
                    StringBuilder blockKey = new StringBuilder();
                    bool usable = true;
                    foreach (int c in blockBy)
                    {
                        if (v[c] == "" && (components_[c].GetFieldMatch() & mdMatchUPEngine.MatchcodeFieldMatch.BothBlank) == 0) { usable = false; break; }
                        blockKey.Append(Transform(components_[c].GetFuzzy(), v[c])).Append('\u0001');
                    }
                    if (!usable) continue;
                    List<int> block;
                    if (!blocks.TryGetValue(blockKey.ToString(), out block)) blocks[blockKey.ToString()] = block = new List<int>();
                    block.Add(r);
                }
                foreach (List<int> block in blocks.Values)
                {
                    if (pairwise.Count == 0)
                    {
                        for (int i = 1; i < block.Count; ++i) parent[Find(parent, block[i])] = Find(parent, block[0]);
                        if (block.Count > 1) foreach (int r in block) combinations_[r] |= 1 << rule;
                        continue;
                    }
                    for (int i = 0; i < block.Count; ++i)
                    {
                        string[] a = SwapValues(components_, inRule, values[block[i]]);
                        for (int j = i + 1; j < block.Count; ++j)
                        {
                            string[] b = SwapValues(components_, inRule, values[block[j]]);
                            if (pairwise.All(c => Same(components_[c], a[c], b[c])))
                            {
                                combinations_[block[i]] |= 1 << rule;
                                combinations_[block[j]] |= 1 << rule;
                                parent[Find(parent, block[i])] = Find(parent, block[j]);
                            }
                        }
                    }
                }
            }
            groups_ = new int[n];
            Dictionary<int, int> numbers = new Dictionary<int, int>();
            for (int r = 0; r < n; ++r)
            {
                int root = Find(parent, r);
                if (!numbers.ContainsKey(root)) numbers[root] = numbers.Count + 1;
                groups_[r] = numbers[root];
            }
        }

        /// <summary>Puts the two values of each swap pair in a rule into one order, so a swapped pair compares equal.</summary>
        static string[] SwapValues(List<mdMatchcodeComponent> components_, List<int> inRule_, string[] values_)
        {
            string[] v = (string[])values_.Clone();
            foreach (IGrouping<mdMatchUPEngine.MatchcodeSwap, int> pair in inRule_.Where(c => components_[c].GetSwap() != mdMatchUPEngine.MatchcodeSwap.None).GroupBy(c => components_[c].GetSwap()))
            {
                int[] members = pair.ToArray();
                if (members.Length == 2 && string.CompareOrdinal(v[members[0]], v[members[1]]) > 0)
                {
                    string t = v[members[0]]; v[members[0]] = v[members[1]]; v[members[1]] = t;
                }
            }
            return v;
        }
        #endregion
    }
}
