// Stand-in for the vendor's mdGeo engine (GeoCoder / GeoPoint). Coordinates, county, place and
// census facts are the vendor's reference data: the stand-in checks the ZIP / postal code's form,
// echoes coordinates the caller supplies, and reports "not found" otherwise.
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace QuadeVik
{
    public class mdGeo : mdEngineBase
    {
        public enum ProgramStatus { ErrorNone = 0, ErrorOther = 1, ErrorRequiredFileNotFound = 2 }

        string LogFile = "", Results = "", Latitude = "", Longitude = "", InLatitude = "", InLongitude = "";
        int Lookups;

        public void SetPathToGeoCodeDataFiles(string path_) { DataPath = path_; }
        public void SetPathToGeoPointDataFiles(string path_) { DataPath = path_; }
        public void GeoWriteToLogFile(string path_) { LogFile = path_ ?? ""; }

        public ProgramStatus InitializeDataFiles()
        {
            return CheckPath(DataPath) ? ProgramStatus.ErrorNone : ProgramStatus.ErrorRequiredFileNotFound;
        }

        public string GetLastUsageLogMessage()
        {
            return string.Format("Lookups this session: {0}", Lookups);
        }

        public void SetLatitude(string v_) { InLatitude = (v_ ?? "").Trim(); }
        public void SetLongitude(string v_) { InLongitude = (v_ ?? "").Trim(); }

        public bool GeoCode(string zip_, string plus4_) { return Lookup(zip_, plus4_, ""); }
        public bool GeoPoint(string zip_, string plus4_, string deliveryPoint_) { return Lookup(zip_, plus4_, deliveryPoint_); }

        bool Lookup(string zip_, string plus4_, string deliveryPoint_)
        {
            Lookups++;
            Latitude = Longitude = "";
            double lat, lon;
            bool zipOk = Regex.IsMatch(zip_ ?? "", @"^(\d{5}|[A-Za-z]\d[A-Za-z]\d[A-Za-z]\d)$");
            if (!zipOk)
                Results = "GE01";
            else if (double.TryParse(InLatitude, NumberStyles.Float, CultureInfo.InvariantCulture, out lat) && lat >= -90 && lat <= 90
                && double.TryParse(InLongitude, NumberStyles.Float, CultureInfo.InvariantCulture, out lon) && lon >= -180 && lon <= 180)
            {
                Latitude = lat.ToString(CultureInfo.InvariantCulture);
                Longitude = lon.ToString(CultureInfo.InvariantCulture);
                Results = "GS05";
            }
            else
                Results = "GE02";
            InLatitude = InLongitude = "";
            if (LogFile != "")
                File.AppendAllText(LogFile, string.Format("{0}\t{1}\t{2}\t{3}\t{4}{5}", zip_, plus4_, deliveryPoint_, Results, Latitude + " " + Longitude, Environment.NewLine));
            return Results.StartsWith("GS");
        }

        public string GetResults() { return Results; }
        public string GetLatitude() { return Latitude; }
        public string GetLongitude() { return Longitude; }
        public string GetCountyName() { return ""; }
        public string GetCountyFips() { return ""; }
        public string GetPlaceCode() { return ""; }
        public string GetPlaceName() { return ""; }
        public string GetTimeZone() { return ""; }
        public string GetTimeZoneCode() { return ""; }
        public string GetCBSACode() { return ""; }
        public string GetCBSALevel() { return ""; }
        public string GetCBSATitle() { return ""; }
        public string GetCBSADivisionCode() { return ""; }
        public string GetCBSADivisionLevel() { return ""; }
        public string GetCBSADivisionTitle() { return ""; }
        public string GetCensusBlock() { return ""; }
        public string GetCensusTract() { return ""; }
    }
}
