/*
 * Treats two strings as matching when they reduce to the same phonetic key. It returns 100 for
 * identical strings, 0 when either is empty, 99.9 when the keys agree and 0 otherwise.
 * ConvertToPhonetex builds a key in three passes over one StringBuilder: it rewrites the opening
 * letters, applies the SRPairs replacements across the whole string, and then emits the first
 * character followed by a digit for each later character found in LETTERS.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DorriRex
{
    public class FuzzyMatchingPhonetex : FuzzyMatchingCompare
    {
        //=======================================================================
        const string CODES = "9988887776665543221";
        /// <summary>
        /// LETTERS and CODES are read by position: the letter at index i is written as the digit at
        /// the same index of CODES. Characters absent from LETTERS, such as vowels, H, Y and any
        /// lowercase letter, add nothing to the key.
        /// </summary>
        const string LETTERS = "GJBDPTFVWCSZMNRLKQX";
        //=======================================================================
        readonly SearchReplacePair[] SRPairs = new SearchReplacePair[] {
			new SearchReplacePair("PH", "F"),
			new SearchReplacePair("SCH", "SH"),
			new SearchReplacePair("DG", "G"),
			new SearchReplacePair("DT", "T"),
			new SearchReplacePair("CHM", "M"),
			new SearchReplacePair("HM", "M"),
			new SearchReplacePair("HR", "R"),
			new SearchReplacePair("OW", "O"),
			new SearchReplacePair("EW", "EU"),
			new SearchReplacePair("GH", "H"),
			new SearchReplacePair("CK", "K"),
			new SearchReplacePair("QU", "K"),
			new SearchReplacePair("TIA", "SHA"),
			new SearchReplacePair("SZ", "S"),
			new SearchReplacePair("IGHT", "ITE"),
		};
        //=======================================================================
        public FuzzyMatchingPhonetex() { }

        public override double Compare(string source_, string compare_)
        {
            // Equality is tested first, so two empty strings score 100 rather than 0.
            return (source_ == compare_) ? 100.0 :
                (source_ == "" || compare_ == "") ? 0.0 :
                ConvertToPhonetex(source_) == ConvertToPhonetex(compare_) ? 99.9 : 0.0;
        }

        string ConvertToPhonetex(string value_)
        {
            // A string starting with a digit is its own key, so two differing strings that both
            // start with a digit score 0.
            if (value_ == "" || char.IsDigit(value_[0])) return value_;

            int index;
            int i;

            // Remove whitespace
            StringBuilder value = RemoveWhiteSpace(value_);
            // If nothing is left after RemoveWhiteSpace, the original string is used as the key.
            if (value.Length == 0) return value_;

            // Every case reads value[1], so the opening rules need at least two characters; a
            // single character goes straight to the replacements.
            if (value.Length >= 2)
                switch (value[0])
                {
                    // Order matters here: CIA becomes CHA, and CHL or CHR become KL or KR, before
                    // the broader tests on the second letter. For example, CAT starts with K, CELL
                    // starts with S, and CC or CZ loses its first C.
                    case 'C':
                        //========================================					
                        if (value.Length >= 3 && value[1] == 'I' && value[2] == 'A') value[1] = 'H';
                        else if (value.Length >= 3 && value[1] == 'H' && (value[2] == 'L' || value[2] == 'R')) value.Replace("CH", "K", 0, 2);
                        //========================================
                        else if ("ALORU".Contains(value[1].ToString())) value[0] = 'K';
                        else if (value[1] == 'E' || value[1] == 'I' || value[1] == 'Y') value[0] = 'S';
                        else if (value[1] == 'C' || value[1] == 'Z') value.Remove(0, 1);
                        //========================================
                        break;
                    case 'G':
                        if (value[1] == 'H' || value[1] == 'N') value.Remove(1, 1);
                        break;
                    case 'I':
                        if (value.Length >= 3 && value[1] == 'S' && value[2] == 'L') value.Remove(1, 1);
                        break;
                    case 'K':
                        if (value[1] == 'N')  value.Remove(0, 1);
                        break;
                    case 'M':
                        if (value.Length >= 3 && value[1] == 'A' && value[2] == 'G') value.Replace("MAG", "MC", 0, 3);
                        else if (value.Length >= 3 && value[1] == 'A' && value[2] == 'C') value.Remove(1, 1);
                        else if (value[1] == 'N') value.Remove(0, 1);
                        break;
                    case 'P':
                        if (value[1] == 'H') value.Replace("PH", "F", 0, 2);
                        else if (value[1] == 'N' || value[1] == 'S' || value[1] == 'T') value.Remove(1, 1);
                        break;
                    // SCA, SCO and SCU become SKA, SKO and SKU, while SCE and SCI drop the C; SH
                    // becomes CH.
                    case 'S':
                        if (value.Length >= 3 && value[1] == 'C' && (value[2] == 'A' || value[2] == 'O' || value[2] == 'U')) value[1] = 'K';
                        else if (value.Length >= 3 && value[1] == 'C' && value[2] == 'E') value.Remove(1, 1);
                        else if (value[1] == 'H') value[0] = 'C';
                        else if (value.Length >= 3 && value[1] == 'C' && value[2] == 'I') value.Remove(1, 1);
                        else if (value.Length >= 3 && value[1] == 'C' && value[2] == 'H') value.Replace("SCH", "SK", 0, 3);
                        else if (value.Length >= 3 && value[1] == 'U' && value[2] == 'I') value.Replace("SUI", "SW", 0, 3);
                        break;
                    case 'W':
                        if (value[1] == 'R') value.Remove(0, 1);
                        else if (value[1] == 'H') value.Remove(1, 1);
                        break;
                    case 'X':
                        value[0] = 'Z';
                        break;
                }


            for (i = 0; i < SRPairs.Length; i++)
                value.Replace(SRPairs[i].Search, SRPairs[i].Replace);

            // The first character is kept as a letter and only later characters become digits. For
            // example, PHILIP turns into FILIP at the start, and its key is F followed by the
            // codes for L and P, with the I's dropped. Repeated letters each add a digit.
            StringBuilder result = new StringBuilder();
            result.Append(value[0]);

            for (i = 1; i < value.Length; i++)
            {
                if ((index = LETTERS.IndexOf(value[i])) >= 0)
                {
                    result.Append(CODES[index]);
                }
            }

            return result.ToString();
        }

        //=======================================================================
        //=======================================================================
        struct SearchReplacePair
        {
            /// <summary>
            /// StringBuilder.Replace swaps every occurrence of Search in the key for Replace.
            /// </summary>
            public string Search, Replace;

            public SearchReplacePair(string search_, string replace_)
            {
                Search = search_;
                Replace = replace_;
            }
        }
    }
}
