// Stand-in for the address-line parser inside the vendor's mdParse and mdAddr engines: splits a
// US or Canadian delivery line into its USPS / Canada Post parts (Publication 28 abbreviations).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace QuadeVik
{
    internal class AddressLine
    {
        public string Range = "", PreDirection = "", StreetName = "", Suffix = "", PostDirection = "";
        public string SuiteName = "", SuiteNumber = "", PrivateMailboxName = "", PrivateMailboxNumber = "";
        public string RouteService = "", LockBox = "", DeliveryInstallation = "", Garbage = "";

        static readonly Dictionary<string, string> Directions = new Dictionary<string, string>
        {
            { "N", "N" }, { "S", "S" }, { "E", "E" }, { "W", "W" }, { "NE", "NE" }, { "NW", "NW" }, { "SE", "SE" }, { "SW", "SW" },
            { "NORTH", "N" }, { "SOUTH", "S" }, { "EAST", "E" }, { "WEST", "W" },
            { "NORTHEAST", "NE" }, { "NORTHWEST", "NW" }, { "SOUTHEAST", "SE" }, { "SOUTHWEST", "SW" },
        };

        static readonly string[,] SuffixNames =
        {
            { "ALLEY", "ALY" }, { "AVENUE", "AVE" }, { "BOULEVARD", "BLVD" }, { "CIRCLE", "CIR" }, { "COURT", "CT" },
            { "DRIVE", "DR" }, { "EXPRESSWAY", "EXPY" }, { "FREEWAY", "FWY" }, { "HIGHWAY", "HWY" }, { "LANE", "LN" },
            { "LOOP", "LOOP" }, { "PARKWAY", "PKWY" }, { "PATH", "PATH" }, { "PLACE", "PL" }, { "PLAZA", "PLZ" },
            { "ROAD", "RD" }, { "ROUTE", "RTE" }, { "SQUARE", "SQ" }, { "STREET", "ST" }, { "TERRACE", "TER" },
            { "TRAIL", "TRL" }, { "WAY", "WAY" }, { "CRESCENT", "CRES" }, { "POINT", "PT" }, { "RUN", "RUN" },
        };

        static readonly Dictionary<string, string> Units = new Dictionary<string, string>
        {
            { "APT", "APT" }, { "APARTMENT", "APT" }, { "STE", "STE" }, { "SUITE", "STE" }, { "UNIT", "UNIT" },
            { "BLDG", "BLDG" }, { "BUILDING", "BLDG" }, { "FL", "FL" }, { "FLOOR", "FL" }, { "RM", "RM" }, { "ROOM", "RM" },
            { "DEPT", "DEPT" }, { "LOT", "LOT" }, { "SPC", "SPC" }, { "SPACE", "SPC" }, { "TRLR", "TRLR" }, { "#", "#" },
        };

        /// <summary>Full or short form of a suffix; null when the word is no street suffix.</summary>
        public static string SuffixForm(string word_, bool long_)
        {
            for (int i = 0; i < SuffixNames.GetLength(0); i++)
                if (word_ == SuffixNames[i, 0] || word_ == SuffixNames[i, 1] || (word_ == "AV" && i == 1))
                    return long_ ? SuffixNames[i, 0] : SuffixNames[i, 1];
            return null;
        }

        public static string Clean(string s_)
        {
            return string.Join(" ", (s_ ?? "").Replace(",", " ").Replace(".", " ").ToUpperInvariant()
                .Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
        }

        public static string StripDiacritics(string s_)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in (s_ ?? "").Normalize(NormalizationForm.FormD))
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            return sb.ToString().Normalize(NormalizationForm.FormC);
        }

        public static AddressLine Parse(string line_, bool canadian_, bool longSuffix_)
        {
            AddressLine a = new AddressLine();
            List<string> t = Clean(line_).Replace("#", " # ").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            if (t.Count == 0)
                return a;

            // PO Box / lock box
            int box = t.IndexOf("BOX");
            if (box >= 0 && box + 1 < t.Count && (box == 0 || t[box - 1] == "PO" || t[box - 1] == "P" || t[box - 1] == "O" || t[box - 1] == "OFFICE"))
            {
                a.StreetName = "PO BOX";
                a.LockBox = t[box + 1];
                a.Garbage = string.Join(" ", t.Skip(box + 2));
                return a;
            }
            // Rural route / highway contract: "RR 2 BOX 15"
            if ((t[0] == "RR" || t[0] == "HC" || t[0] == "RURAL") && t.Count >= 2)
            {
                int n = t[0] == "RURAL" && t.Count > 2 && t[1] == "ROUTE" ? 2 : 1;
                if (n < t.Count)
                {
                    a.RouteService = (t[0] == "HC" ? "HC " : "RR ") + t[n];
                    if (box > n)
                        a.LockBox = box + 1 < t.Count ? t[box + 1] : "";
                    return a;
                }
            }
            // Private mailbox: "PMB 12"
            int pmb = t.IndexOf("PMB");
            if (pmb >= 0 && pmb + 1 < t.Count)
            {
                a.PrivateMailboxName = "PMB";
                a.PrivateMailboxNumber = t[pmb + 1];
                t.RemoveRange(pmb, 2);
            }
            // Secondary unit: designator followed by its number
            for (int i = 1; i < t.Count; i++)
            {
                string unit;
                if (Units.TryGetValue(t[i], out unit) && i + 1 < t.Count)
                {
                    a.SuiteName = unit;
                    a.SuiteNumber = t[i + 1];
                    a.Garbage = string.Join(" ", t.Skip(i + 2));
                    t.RemoveRange(i, t.Count - i);
                    break;
                }
            }
            // Canadian unit-civic form "12-345 MAIN ST"
            if (canadian_ && t.Count > 0 && t[0].Contains("-") && char.IsDigit(t[0][0]))
            {
                string[] uc = t[0].Split('-');
                if (uc.Length == 2 && uc[1] != "")
                {
                    a.SuiteName = a.SuiteName == "" ? "UNIT" : a.SuiteName;
                    a.SuiteNumber = a.SuiteNumber == "" ? uc[0] : a.SuiteNumber;
                    t[0] = uc[1];
                }
            }
            if (t.Count > 0 && char.IsDigit(t[0][0]))
            {
                a.Range = t[0];
                t.RemoveAt(0);
            }
            string dir;
            if (t.Count > 1 && Directions.TryGetValue(t[0], out dir))
            {
                a.PreDirection = dir;
                t.RemoveAt(0);
            }
            if (t.Count > 1 && Directions.TryGetValue(t[t.Count - 1], out dir))
            {
                a.PostDirection = dir;
                t.RemoveAt(t.Count - 1);
            }
            string suffix;
            if (t.Count > 1 && (suffix = SuffixForm(t[t.Count - 1], longSuffix_)) != null)
            {
                a.Suffix = suffix;
                t.RemoveAt(t.Count - 1);
            }
            a.StreetName = string.Join(" ", t);
            return a;
        }

        /// <summary>The standardised delivery line without the secondary unit.</summary>
        public string DeliveryLine()
        {
            if (RouteService != "")
                return (RouteService + (LockBox != "" ? " BOX " + LockBox : "")).Trim();
            if (StreetName == "PO BOX")
                return "PO BOX " + LockBox;
            return string.Join(" ", new[] { Range, PreDirection, StreetName, Suffix, PostDirection }.Where(s => s != ""));
        }

        public string Suite()
        {
            return (SuiteName + " " + SuiteNumber).Trim();
        }

        public string PrivateMailbox()
        {
            return (PrivateMailboxName + " " + PrivateMailboxNumber).Trim();
        }
    }
}
