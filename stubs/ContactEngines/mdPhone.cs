// Stand-in for the vendor's mdPhone engine (North American phone checker). The number is split
// and checked by the North American Numbering Plan's rules; the place behind an area code and
// exchange (city, county, time zone, area code splits) is the vendor's data and comes back empty.
using System.Text.RegularExpressions;

namespace QuadeVik
{
    public class mdPhone : mdEngineBase
    {
        public enum ProgramStatus { ErrorNone = 0, ErrorOther = 1, ErrorRequiredFileNotFound = 2 }

        string AreaCode = "", Prefix = "", Suffix = "", Extension = "", Results = "";

        public ProgramStatus Initialize(string dataPath_)
        {
            DataPath = dataPath_;
            return CheckPath(dataPath_) ? ProgramStatus.ErrorNone : ProgramStatus.ErrorRequiredFileNotFound;
        }

        /// <summary>
        /// Codes: PS01 ten-digit number of valid form, PS02 seven-digit number (no area code),
        /// PE01 bad area code, PE02 blank, PE03 wrong number of digits, PE04 bad exchange.
        /// </summary>
        public bool Lookup(string phone_, string zip_)
        {
            AreaCode = Prefix = Suffix = Extension = "";
            string phone = (phone_ ?? "").Trim();
            Match ext = Regex.Match(phone, @"(?:x|ext\.?|extension|#)\s*(\d+)\s*$", RegexOptions.IgnoreCase);
            if (ext.Success)
            {
                Extension = ext.Groups[1].Value;
                phone = phone.Substring(0, ext.Index);
            }
            string digits = Regex.Replace(phone, @"\D", "");
            if (digits.Length == 11 && digits[0] == '1')
                digits = digits.Substring(1);
            if (digits.Length == 0)
                Results = "PE02";
            else if (digits.Length != 10 && digits.Length != 7)
                Results = "PE03";
            else
            {
                if (digits.Length == 10)
                {
                    AreaCode = digits.Substring(0, 3);
                    digits = digits.Substring(3);
                }
                Prefix = digits.Substring(0, 3);
                Suffix = digits.Substring(3);
                if (AreaCode != "" && (AreaCode[0] < '2' || AreaCode[1] == '9' || AreaCode.Substring(1) == "11"))
                    Results = "PE01";
                else if (Prefix[0] < '2' || Prefix.Substring(1) == "11")
                    Results = "PE04";
                else
                    Results = AreaCode != "" ? "PS01" : "PS02";
            }
            return Results.StartsWith("PS");
        }

        public string GetResults() { return Results; }
        public string GetAreaCode() { return AreaCode; }
        public string GetNewAreaCode() { return ""; }
        public string GetPrefix() { return Prefix; }
        public string GetSuffix() { return Suffix; }
        public string GetExtension() { return Extension; }
        public string GetCity() { return ""; }
        public string GetState() { return ""; }
        public string GetCountyName() { return ""; }
        public string GetCountyFips() { return ""; }
        public string GetCountryCode() { return ""; }
        public string GetTimeZone() { return ""; }
        public string GetTimeZoneCode() { return ""; }
    }
}
