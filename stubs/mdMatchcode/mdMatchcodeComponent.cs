// Stands in for the vendor's mdMatchcodeComponent (one component of a matchcode: its data type,
// size, start, fuzzy algorithm, blank handling, swap pair and rules). Written from 003's callers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace QuadeVik
{
    public class mdMatchcodeComponent : mdMatchUPEngine
    {
        MatchcodeComponentType Type = MatchcodeComponentType.General;
        string Label = "";
        int Size = 40;
        int WordCount = 0;
        MatchcodeStart Start = MatchcodeStart.Left;
        int StartPos = 0;
        MatchcodeFuzzy Fuzzy = MatchcodeFuzzy.Exact;
        double Near = 0;
        MatchcodeFieldMatch FieldMatch = MatchcodeFieldMatch.NoFieldMatch;
        MatchcodeSwap Swap = MatchcodeSwap.None;
        MatchcodeCombination Combination = MatchcodeCombination.None;

        ComponentInfo Info { get { return FindComponent(Type); } }

        public mdMatchcodeComponent Clone()
        {
            return (mdMatchcodeComponent)MemberwiseClone();
        }

        #region File form
        internal string ToFileString()
        {
            return string.Join("|", new string[] { Type.ToString(), Label, Size.ToString(CultureInfo.InvariantCulture),
                WordCount.ToString(CultureInfo.InvariantCulture), Start.ToString().Replace(", ", "+"), StartPos.ToString(CultureInfo.InvariantCulture),
                Fuzzy.ToString(), Near.ToString(CultureInfo.InvariantCulture), ((int)FieldMatch).ToString(CultureInfo.InvariantCulture),
                Swap.ToString(), ((int)Combination).ToString(CultureInfo.InvariantCulture) });
        }

        internal static mdMatchcodeComponent FromFileString(string value_)
        {
            string[] p = value_.Split('|');
            if (p.Length != 11) throw new FormatException("component needs 11 fields");
            mdMatchcodeComponent c = new mdMatchcodeComponent();
            c.Type = (MatchcodeComponentType)Enum.Parse(typeof(MatchcodeComponentType), p[0]);
            c.Label = p[1];
            c.Size = int.Parse(p[2], CultureInfo.InvariantCulture);
            c.WordCount = int.Parse(p[3], CultureInfo.InvariantCulture);
            c.Start = (MatchcodeStart)Enum.Parse(typeof(MatchcodeStart), p[4].Replace("+", ","));
            c.StartPos = int.Parse(p[5], CultureInfo.InvariantCulture);
            c.Fuzzy = (MatchcodeFuzzy)Enum.Parse(typeof(MatchcodeFuzzy), p[6]);
            c.Near = double.Parse(p[7], CultureInfo.InvariantCulture);
            c.FieldMatch = (MatchcodeFieldMatch)int.Parse(p[8], CultureInfo.InvariantCulture);
            c.Swap = (MatchcodeSwap)Enum.Parse(typeof(MatchcodeSwap), p[9]);
            c.Combination = (MatchcodeCombination)int.Parse(p[10], CultureInfo.InvariantCulture);
            return c;
        }
        #endregion

        #region Component type
        public string GetComponentTypeEnum()
        {
            return string.Join(",", Array.ConvertAll(Components, c => ((int)c.Type).ToString(CultureInfo.InvariantCulture)));
        }

        public MatchcodeComponentType GetComponentType() { return Type; }

        /// <summary>A new type takes that type's default size and first allowed settings.</summary>
        public void SetComponentType(MatchcodeComponentType type_)
        {
            if (type_ == Type) return;
            Type = type_;
            Size = Info.Size;
            if (!Info.Words) WordCount = 0;
            if ((Info.Starts & Start) == 0) { Start = MatchcodeStart.Left; StartPos = 0; }
            if (IsAllowedFuzzy(Fuzzy) == 0) Fuzzy = MatchcodeFuzzy.Exact;
            FieldMatch &= Info.FieldMatches;
        }

        public string GetComponentDescription(int language_) { return Info.Description; }

        public string GetComponentDescriptionFromEnum(MatchcodeComponentType type_) { return FindComponent(type_).Description; }

        public MatchcodeComponentType ParseComponentDescription(string description_)
        {
            ComponentInfo info = Array.Find(Components, c => string.Compare(c.Description, description_, true) == 0);
            return info == null ? Type : info.Type;
        }

        public ComponentCountryType GetComponentCountryTypeFromEnum(MatchcodeComponentType type_) { return FindComponent(type_).Country; }

        public int CanChangeComponentType() { return 1; }

        internal MatchcodeMappingTarget Target { get { return Info.Target; } }
        #endregion

        #region Label
        public string GetLabel() { return Label; }
        public void SetLabel(string label_) { Label = label_ ?? ""; }
        public int CanChangeLabel() { return 1; }
        #endregion

        #region Size and words
        public int GetSize() { return Size; }
        public void SetSize(int size_) { Size = size_; }
        public int GetSizeMinimum() { return Info.MinSize; }
        public int GetSizeMaximum() { return Info.MaxSize; }
        public int CanChangeSize() { return Info.MinSize != Info.MaxSize ? 1 : 0; }
        public int GetWordCount() { return WordCount; }
        public void SetWordCount(int words_) { WordCount = Math.Max(0, words_); }
        public int CanChangeWordCount() { return Info.Words ? 1 : 0; }

        /// <summary>"10", or "10 (2 Words)" with a maximum word count.</summary>
        public string GetSizeDescription()
        {
            return WordCount > 0 ? string.Format("{0} ({1} Words)", Size, WordCount) : Size.ToString(CultureInfo.InvariantCulture);
        }

        public int ParseSizeDescription(string description_)
        {
            Match m = Regex.Match(description_ ?? "", @"^\s*(\d+)");
            return m.Success ? int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) : Size;
        }

        public int ParseWordCountDescription(string description_)
        {
            Match m = Regex.Match(description_ ?? "", @"\((\d+)\s*Words?\)", RegexOptions.IgnoreCase);
            return m.Success ? int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) : 0;
        }
        #endregion

        #region Start
        public MatchcodeStart GetStart() { return Start; }
        public void SetStart(MatchcodeStart start_) { Start = start_; }
        public int GetStartPos() { return StartPos; }
        public void SetStartPos(int pos_) { StartPos = pos_; }
        public MatchcodeStart GetAllowedStarts() { return Info.Starts; }
        public int CanChangeStart() { return Info.Starts != MatchcodeStart.Left ? 1 : 0; }

        public string GetStartDescription()
        {
            switch (Start)
            {
                case MatchcodeStart.Right: return "Right";
                case MatchcodeStart.StartAtPos: return string.Format("Position {0}", StartPos);
                case MatchcodeStart.StartAtWord: return string.Format("Word {0}", StartPos);
                default: return "Left";
            }
        }

        public MatchcodeStart ParseStartDescription(string description_)
        {
            string d = (description_ ?? "").Trim();
            if (d.StartsWith("Right", StringComparison.OrdinalIgnoreCase)) return MatchcodeStart.Right;
            if (d.StartsWith("Position", StringComparison.OrdinalIgnoreCase)) return MatchcodeStart.StartAtPos;
            if (d.StartsWith("Word", StringComparison.OrdinalIgnoreCase)) return MatchcodeStart.StartAtWord;
            return MatchcodeStart.Left;
        }

        public int ParseStartPosDescription(string description_)
        {
            Match m = Regex.Match(description_ ?? "", @"(\d+)");
            return m.Success ? int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) : 0;
        }
        #endregion

        #region Fuzzy
        public string GetFuzzyEnum()
        {
            return string.Join(",", Array.ConvertAll(AllFuzzy, f => ((int)f).ToString(CultureInfo.InvariantCulture)));
        }

        public MatchcodeFuzzy GetFuzzy() { return Fuzzy; }

        public void SetFuzzy(MatchcodeFuzzy fuzzy_)
        {
            if (fuzzy_ != Fuzzy)
            {
                Fuzzy = fuzzy_;
                Near = GetFuzzyNearType() == MatchcodeNearType.NearNone ? 0 : GetNearMinimum();
            }
        }

        public string GetFuzzyDescription(int language_) { return GetFuzzyDescriptionFromEnum(Fuzzy); }

        public string GetFuzzyDescriptionFromEnum(MatchcodeFuzzy fuzzy_)
        {
            int i = (int)fuzzy_;
            return i > 0 && i < FuzzyDescriptions.Length ? FuzzyDescriptions[i] : "";
        }

        public MatchcodeFuzzy ParseFuzzyDescription(string description_)
        {
            int i = Array.FindIndex(FuzzyDescriptions, d => d != "" && string.Compare(d, description_, true) == 0);
            return i > 0 ? (MatchcodeFuzzy)i : Fuzzy;
        }

        public int IsAllowedFuzzy(MatchcodeFuzzy fuzzy_) { return Array.IndexOf(Info.Fuzzy, fuzzy_) >= 0 ? 1 : 0; }

        public int CanChangeFuzzy() { return Info.Fuzzy.Length > 1 ? 1 : 0; }

        /// <summary>Accurate Near takes a whole edit distance, Jaro-Winkler a percentage.</summary>
        public MatchcodeNearType GetFuzzyNearType()
        {
            if (Fuzzy == MatchcodeFuzzy.AccurateNear) return MatchcodeNearType.NearInt;
            if (Fuzzy == MatchcodeFuzzy.JaroWinkler) return MatchcodeNearType.NearFloat;
            return MatchcodeNearType.NearNone;
        }

        public double GetNearMinimum()
        {
            return Fuzzy == MatchcodeFuzzy.AccurateNear ? 1 : Fuzzy == MatchcodeFuzzy.JaroWinkler ? 50 : 0;
        }

        public double GetNearMaximum()
        {
            return Fuzzy == MatchcodeFuzzy.AccurateNear ? 5 : Fuzzy == MatchcodeFuzzy.JaroWinkler ? 100 : 0;
        }

        public double GetNearDbl() { return Near; }
        public void SetNearDbl(double near_) { Near = near_; }

        public double ParseNearDescription(string description_)
        {
            double value;
            return double.TryParse(description_, NumberStyles.Float, CultureInfo.CurrentCulture, out value) ||
                double.TryParse(description_, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }
        #endregion

        #region Blank fields
        public MatchcodeFieldMatch GetFieldMatch() { return FieldMatch; }
        public void SetFieldMatch(MatchcodeFieldMatch fieldMatch_) { FieldMatch = fieldMatch_; }
        public MatchcodeFieldMatch GetAllowedFieldMatches() { return Info.FieldMatches; }

        static readonly string[] FieldMatchNames = { "Both Fields", "One Field", "Initial" };

        /// <summary>"None", or the set flags, e.g. "Both Fields, One Field".</summary>
        public string GetFieldMatchDescription()
        {
            List<string> names = new List<string>();
            for (int i = 0; i < FieldMatchNames.Length; ++i)
                if (((int)FieldMatch & (1 << i)) != 0) names.Add(FieldMatchNames[i]);
            return names.Count == 0 ? "None" : string.Join(", ", names.ToArray());
        }

        public MatchcodeFieldMatch ParseFieldMatchDescription(string description_)
        {
            MatchcodeFieldMatch result = MatchcodeFieldMatch.NoFieldMatch;
            foreach (string part in (description_ ?? "").Split(','))
            {
                int i = Array.FindIndex(FieldMatchNames, n => string.Compare(n, part.Trim(), true) == 0);
                if (i >= 0) result |= (MatchcodeFieldMatch)(1 << i);
            }
            return result;
        }
        #endregion

        #region Swap and rules
        public MatchcodeSwap GetSwap() { return Swap; }
        public void SetSwap(MatchcodeSwap swap_) { Swap = swap_; }

        public string GetSwapDescription()
        {
            return Swap == MatchcodeSwap.None ? "None" : string.Format("Pair {0}", Swap.ToString().Substring(4));
        }

        public MatchcodeCombination GetCombination() { return Combination; }
        public void SetCombination(MatchcodeCombination combination_) { Combination = combination_; }
        #endregion

        #region Key part
        /// <summary>
        /// The component's part of a key: the value, upper-cased with punctuation taken out,
        /// cut by start and word count and padded or cut to the size.
        /// </summary>
        internal string KeyPart(string value_)
        {
            string v = Regex.Replace((value_ ?? "").ToUpperInvariant(), @"[^\p{L}\p{N}@ ]", Type == MatchcodeComponentType.Email ? "$0" : " ");
            v = Regex.Replace(v, @"\s+", " ").Trim();
            if (Start == MatchcodeStart.StartAtWord || WordCount > 0)
            {
                List<string> words = new List<string>(v.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
                if (Start == MatchcodeStart.StartAtWord) words.RemoveRange(0, Math.Min(words.Count, Math.Max(0, StartPos - 1)));
                if (WordCount > 0 && words.Count > WordCount) words.RemoveRange(WordCount, words.Count - WordCount);
                v = string.Join(" ", words.ToArray());
            }
            if (Start == MatchcodeStart.StartAtPos && StartPos > 1) v = StartPos - 1 < v.Length ? v.Substring(StartPos - 1) : "";
            if (Start == MatchcodeStart.Right && v.Length > Size) v = v.Substring(v.Length - Size);
            return v.Length > Size ? v.Substring(0, Size) : v.PadRight(Size);
        }
        #endregion
    }
}
