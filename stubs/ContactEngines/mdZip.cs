// Stand-in for the vendor's mdZip engine (ZIP code lookup). The ZIP tables are the vendor's
// reference data, so a lookup checks the code's form and returns no coordinates ("0").
using System.Text.RegularExpressions;

namespace QuadeVik
{
    public class mdZip : mdEngineBase
    {
        public enum ProgramStatus { ErrorNone = 0, ErrorOther = 1, ErrorRequiredFileNotFound = 2 }

        bool Found;

        public ProgramStatus Initialize(string zipPath_, string planPath_, string indexPath_)
        {
            DataPath = zipPath_;
            return CheckPath(zipPath_) ? ProgramStatus.ErrorNone : ProgramStatus.ErrorRequiredFileNotFound;
        }

        /// <summary>True when the code has a valid US or Canadian form.</summary>
        public bool FindZip(string zip_, bool autoCorrect_)
        {
            Found = Regex.IsMatch((zip_ ?? "").Trim(), @"^(\d{5}|[A-Za-z]\d[A-Za-z] ?\d[A-Za-z]\d)$");
            return Found;
        }

        public string GetLatitude() { return "0"; }
        public string GetLongitude() { return "0"; }
        public string GetCountyName() { return ""; }
        public string GetCountyFips() { return ""; }
        public string GetTimeZone() { return ""; }
        public string GetTimeZoneCode() { return ""; }
    }
}
