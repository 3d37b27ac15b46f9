// Stand-in for the vendor's mdName engine (name parser, genderiser, salutation builder). Names are
// split into their parts by form; gender comes from the prefix alone, since the first-name
// reference lists are the vendor's data.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace QuadeVik
{
    public class mdName : mdEngineBase
    {
        public enum eErrorCodes { NoError = 0, ErrorOther = 1, ErrorRequiredFileNotFound = 2 }
        public enum eNameHints { DefinitelyFull = 1, VeryLikelyFull = 2, ProbablyFull = 3, Varying = 4, ProbablyInverse = 5, VeryLikelyInverse = 6, DefinitelyInverse = 7, MixedFirstName = 8, MixedLastName = 9 }
        public enum eMiddleNameLogic { ParseLogic = 0, HyphenatedLast = 1, MiddleName = 2 }
        public enum eAggression { Aggressive = 1, Neutral = 2, Conservative = 3 }
        public enum ePopulation { Male = 1, Mixed = 2, Female = 3 }
        public enum eSalutations { Formal = 0, Informal = 1, FirstLast = 2, Slug = 3, Blank = 4 }

        static readonly Dictionary<string, string> Prefixes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "MR", "M" }, { "MRS", "F" }, { "MS", "F" }, { "MISS", "F" }, { "DR", "" }, { "PROF", "" }, { "REV", "" }, { "SIR", "M" }, { "MADAM", "F" },
        };
        static readonly string[] Suffixes = { "JR", "SR", "II", "III", "IV", "V", "MD", "PHD", "ESQ", "DDS" };
        static readonly string[] Conjunctions = { "AND", "&", "OR" };

        eNameHints Hint = eNameHints.Varying;
        eMiddleNameLogic MiddleLogic;
        List<eSalutations> Salutations = new List<eSalutations>();
        string SalPrefix = "Dear", SalSuffix = ":", SalSlug = "Dear Customer:";
        string FullName = "", Results = "";
        string[] Part1 = new string[6], Part2 = new string[6];   // prefix, first, middle, last, suffix, gender
        string Salutation = "";

        public void SetPathToNameFiles(string path_) { DataPath = path_; }
        public void SetPrimaryNameHint(eNameHints hint_) { Hint = hint_; }
        public void SetMiddleNameLogic(eMiddleNameLogic logic_) { MiddleLogic = logic_; }
        public void SetGenderAggression(eAggression aggression_) { }
        public void SetGenderPopulation(ePopulation population_) { }
        public void AddSalutation(eSalutations salutation_) { Salutations.Add(salutation_); }
        public void SetFirstNameSpellingCorrection(bool correct_) { }
        public void SetSalutationPrefix(string v_) { SalPrefix = v_ ?? ""; }
        public void SetSalutationSuffix(string v_) { SalSuffix = v_ ?? ""; }
        public void SetSalutationSlug(string v_) { SalSlug = v_ ?? ""; }

        public eErrorCodes InitializeDataFiles()
        {
            return CheckPath(DataPath) ? eErrorCodes.NoError : eErrorCodes.ErrorRequiredFileNotFound;
        }

        public void ClearProperties()
        {
            FullName = Results = Salutation = "";
            Part1 = new string[6];
            Part2 = new string[6];
        }

        public void SetFullName(string name_) { FullName = name_ ?? ""; }

        static string Cap(string w_)
        {
            if (w_ == "")
                return w_;
            return string.Join("-", w_.Split('-').Select(p => p.Length == 0 ? p : CultureInfo.InvariantCulture.TextInfo.ToTitleCase(p.ToLowerInvariant())));
        }

        static string[] ParseOne(List<string> w_, bool inverse_, eMiddleNameLogic logic_)
        {
            string[] p = new string[] { "", "", "", "", "", "" };
            if (w_.Count > 0 && Prefixes.ContainsKey(w_[0].TrimEnd('.')))
            {
                p[0] = Cap(w_[0].TrimEnd('.'));
                w_.RemoveAt(0);
            }
            if (w_.Count > 1 && Suffixes.Contains(w_[w_.Count - 1].TrimEnd('.').ToUpperInvariant()))
            {
                string s = w_[w_.Count - 1].TrimEnd('.').ToUpperInvariant();
                p[4] = s.Length <= 3 && s.StartsWith("I") || s == "V" ? s : Cap(s);
                w_.RemoveAt(w_.Count - 1);
            }
            if (inverse_ && w_.Count > 1)
            {
                p[3] = Cap(w_[0]);
                p[1] = Cap(w_[1]);
                p[2] = string.Join(" ", w_.Skip(2).Select(Cap));
            }
            else if (w_.Count == 1)
                p[p[0] != "" ? 3 : 1] = Cap(w_[0]);
            else if (w_.Count > 1)
            {
                p[1] = Cap(w_[0]);
                p[3] = Cap(w_[w_.Count - 1]);
                string middle = string.Join(" ", w_.Skip(1).Take(w_.Count - 2).Select(Cap));
                if (logic_ == eMiddleNameLogic.HyphenatedLast && middle != "")
                    p[3] = middle.Replace(' ', '-') + "-" + p[3];
                else
                    p[2] = middle;
            }
            string gender;
            p[5] = p[0] != "" && Prefixes.TryGetValue(p[0], out gender) && gender != "" ? gender : (p[1] != "" || p[3] != "" ? "U" : "");
            return p;
        }

        public bool Parse()
        {
            string clean = string.Join(" ", FullName.Replace(",", " , ").Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
            bool inverse = Hint >= eNameHints.ProbablyInverse && Hint <= eNameHints.DefinitelyInverse || clean.Contains(" , ");
            List<string> words = clean.Replace(" , ", " ").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            if (words.Count == 0)
            {
                Results = "NE01";
                return false;
            }
            int and = words.FindIndex(w => Conjunctions.Contains(w.ToUpperInvariant()));
            if (and > 0 && and < words.Count - 1)
            {
                Part2 = ParseOne(words.Skip(and + 1).ToList(), inverse, MiddleLogic);
                Part1 = ParseOne(words.Take(and).ToList(), inverse, MiddleLogic);
                if (Part1[3] == "" && Part1[1] != "" && Part2[3] != "")
                    Part1[3] = Part2[3];            // "John and Mary Smith": shared last name
            }
            else
                Part1 = ParseOne(words, inverse, MiddleLogic);
            Results = Part1[3] == "" && Part1[1] == "" ? "NE01" : (Part2[3] != null && Part2[3] != "" ? "NS01,NS02" : "NS01");
            Salutation = BuildSalutation();
            return !Results.StartsWith("NE");
        }

        string BuildSalutation()
        {
            foreach (eSalutations s in Salutations)
            {
                switch (s)
                {
                    case eSalutations.Formal:
                        if (Part1[0] != "" && Part1[3] != "")
                            return string.Format("{0} {1}. {2}{3}", SalPrefix, Part1[0], Part1[3], SalSuffix).Trim();
                        break;
                    case eSalutations.Informal:
                        if (Part1[1] != "")
                            return string.Format("{0} {1}{2}", SalPrefix, Part1[1], SalSuffix).Trim();
                        break;
                    case eSalutations.FirstLast:
                        if (Part1[1] != "" && Part1[3] != "")
                            return string.Format("{0} {1} {2}{3}", SalPrefix, Part1[1], Part1[3], SalSuffix).Trim();
                        break;
                    case eSalutations.Slug:
                        return SalSlug;
                    case eSalutations.Blank:
                        return "";
                }
            }
            return "";
        }

        /// <summary>Company names in title case with single spaces.</summary>
        public string StandardizeCompany(string company_)
        {
            return string.Join(" ", (company_ ?? "").Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(w => w.Length <= 3 && w.ToUpperInvariant() == w && w.Any(char.IsLetter) ? w : Cap(w)));
        }

        string Get(string[] p_, int i_) { return p_[i_] ?? ""; }

        public string GetResults() { return Results; }
        public string GetPrefix() { return Get(Part1, 0); }
        public string GetFirstName() { return Get(Part1, 1); }
        public string GetMiddleName() { return Get(Part1, 2); }
        public string GetLastName() { return Get(Part1, 3); }
        public string GetSuffix() { return Get(Part1, 4); }
        public string GetGender() { return Get(Part1, 5); }
        public string GetPrefix2() { return Get(Part2, 0); }
        public string GetFirstName2() { return Get(Part2, 1); }
        public string GetMiddleName2() { return Get(Part2, 2); }
        public string GetLastName2() { return Get(Part2, 3); }
        public string GetSuffix2() { return Get(Part2, 4); }
        public string GetGender2() { return Get(Part2, 5); }
        public string GetSalutation() { return Salutation; }
    }
}
