// Stand-in for the global address verification service that 010_TalraZo (TalraZo.GlobalAddressService,
// GlobalVerifySettings.GlobalAddressUrl = .../GlobalAddress/doGlobalAddress) posts JSON batches to.
// Each answer record is computed from its request record: the lines are echoed in their parts, the
// premises number is split off the first line, the country is taken from the request, and the result
// codes say what was present (AV11 complete; AE01 no postal code, AE02 no address line, AE03 no
// locality). It checks nothing against reference data and holds no licence logic.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using static ServiceStandIn.ServiceJson;

namespace ServiceStandIn
{
    public class GlobalVerifyAddress : IServiceStandIn
    {
        static readonly string[] ExtrasFields = {
            "CBSACode", "CBSADivisionCode", "CBSADivisionLevel", "CBSADivisionTitle", "CBSALevel", "CBSATitle", "CarrierRoute",
            "CensusBlock", "CensusKeyDecennial", "CensusTract", "CongressionalDistrict", "CountyFIPS", "CountySubdivisionCode",
            "CountySubdivisionName", "DeliveryPointCheckDigit", "DeliveryPointCode", "ElementarySchoolDistrictCode",
            "ElementarySchoolDistrictName", "PlaceCode", "PlaceName", "SecondarySchoolDistrictCode", "SecondarySchoolDistrictName",
            "StateDistrictLower", "StateDistrictUpper", "UnifiedSchoolDistrictCode", "UnifiedSchoolDistrictName" };

        public bool Handles(HttpListenerRequest request, string path, string soapAction)
        {
            return soapAction == null && request.HttpMethod == "POST"
                && path.EndsWith("/GlobalAddress/doGlobalAddress", StringComparison.OrdinalIgnoreCase);
        }

        public string Answer(HttpListenerRequest request, string body, out string contentType)
        {
            contentType = "application/json; charset=utf-8";
            return GlobalVerifyJson.Answer(body, "7.0.0.1", (req, rec, r) =>
            {
                string options = ServiceJson.Str(req, "Options");
                string separator = GlobalVerifyJson.Separator(GlobalVerifyJson.Option(options, "LineSeparator"));
                bool extras = string.Equals(GlobalVerifyJson.Option(options, "USExtras"), "On", StringComparison.OrdinalIgnoreCase);
                List<string> lines = new List<string>();
                for (int i = 1; i <= 8; i++)
                {
                    string line = ServiceJson.Str(rec, "AddressLine" + i).Trim();
                    r["AddressLine" + i] = line;
                    if (line != "") lines.Add(line);
                }
                foreach (string f in new string[] { "Organization", "DoubleDependentLocality", "DependentLocality", "Locality",
                                                    "SubAdministrativeArea", "AdministrativeArea", "PostalCode", "SubNationalArea" })
                {
                    r[f] = ServiceJson.Str(rec, f).Trim();
                }
                string country = ServiceJson.Str(rec, "Country").Trim();
                if (country == "") country = GlobalVerifyJson.Option(options, "CountryOfOrigin");
                r["CountryName"] = country;
                r["CountryISO3166_1_Alpha2"] = Regex.IsMatch(country, "^[A-Za-z]{2}$") ? country.ToUpperInvariant() : "";
                r["CountryISO3166_1_Alpha3"] = Regex.IsMatch(country, "^[A-Za-z]{3}$") ? country.ToUpperInvariant() : "";
                r["CountryISO3166_1_Numeric"] = Regex.IsMatch(country, "^[0-9]{1,3}$") ? country : "";
                if (lines.Count > 0)
                {
                    Match m = Regex.Match(lines[0], @"^\s*(\d+[A-Za-z]?)\s+(.+)$");
                    if (m.Success)
                    {
                        r["PremisesNumber"] = m.Groups[1].Value;
                        r["Thoroughfare"] = m.Groups[2].Value;
                        string[] words = m.Groups[2].Value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        r["ThoroughfareName"] = words.Length > 1 ? string.Join(" ", words, 0, words.Length - 1) : m.Groups[2].Value;
                        r["ThoroughfareTrailingType"] = words.Length > 1 ? words[words.Length - 1] : "";
                    }
                }
                string lastLine = Regex.Replace(string.Join(" ", new string[] { (string)r["Locality"], (string)r["AdministrativeArea"], (string)r["PostalCode"] }), @"\s+", " ").Trim();
                List<string> formatted = new List<string>();
                if ((string)r["Organization"] != "") formatted.Add((string)r["Organization"]);
                formatted.AddRange(lines);
                if (lastLine != "") formatted.Add(lastLine);
                r["FormattedAddress"] = string.Join(separator, formatted.ToArray());

                List<string> codes = new List<string>();
                if (lines.Count == 0) codes.Add("AE02");
                if ((string)r["PostalCode"] == "") codes.Add("AE01");
                if ((string)r["Locality"] == "") codes.Add("AE03");
                if (codes.Count == 0) codes.Add("AV11");
                r["Results"] = string.Join(",", codes.ToArray());

                if (extras)
                {
                    // Only what the request itself says: the place name is the locality given;
                    // the census and district fields need reference data and stay empty.
                    Dictionary<string, object> x = new Dictionary<string, object>();
                    foreach (string f in ExtrasFields) x[f] = "";
                    x["PlaceName"] = r["Locality"];
                    r["Extras"] = x;
                }
            });
        }
    }

    // Shared helpers of the four GlobalVerify* stand-ins (010_TalraZo's cloud services).
    public static class GlobalVerifyJson
    {
        // The frame every GlobalVerify answer shares: the envelope, then one answer record a request
        // record, started with its RecordID and filled by the service.
        public static string Answer(string body, string version, Action<Dictionary<string, object>, Dictionary<string, object>, Dictionary<string, object>> fill)
        {
            JavaScriptSerializer json = new JavaScriptSerializer();
            Dictionary<string, object> req = json.Deserialize<Dictionary<string, object>>(body);
            Dictionary<string, object> response = Envelope(req, version);
            if ((string)response["TransmissionResults"] != "")
            {
                return json.Serialize(response);
            }
            List<object> records = new List<object>();
            foreach (Dictionary<string, object> rec in Records(req))
            {
                Dictionary<string, object> r = new Dictionary<string, object>();
                r["RecordID"] = Str(rec, "RecordID");
                fill(req, rec, r);
                records.Add(r);
            }
            response["Records"] = records;
            return json.Serialize(response);
        }

        public static IEnumerable<Dictionary<string, object>> Records(Dictionary<string, object> req)
        {
            object v;
            if (req != null && req.TryGetValue("Records", out v) && v is IEnumerable)
            {
                foreach (object o in (IEnumerable)v)
                {
                    Dictionary<string, object> rec = o as Dictionary<string, object>;
                    if (rec != null) yield return rec;
                }
            }
        }

        // The reply frame: GE01 for an empty request, GE02 for no records. The key sent is not
        // looked at.
        public static Dictionary<string, object> Envelope(Dictionary<string, object> req, string version)
        {
            string result = "";
            if (req == null) result = "GE01";
            else if (!req.ContainsKey("Records") || req["Records"] == null) result = "GE02";
            return new Dictionary<string, object>
            {
                { "Version", version },
                { "TransmissionReference", Str(req, "TransmissionReference") },
                { "TransmissionResults", result },
                { "Records", new object[0] }
            };
        }

        // "Name:Value,Name:Value" as the callers build their Options.
        public static string Option(string options, string name)
        {
            foreach (string pair in (options ?? "").Split(','))
            {
                int colon = pair.IndexOf(':');
                if (colon > 0 && string.Equals(pair.Substring(0, colon).Trim(), name, StringComparison.OrdinalIgnoreCase))
                {
                    return pair.Substring(colon + 1).Trim();
                }
            }
            return "";
        }

        public static string Separator(string name)
        {
            switch ((name ?? "").ToUpperInvariant())
            {
                case "PIPE": return "|";
                case "CR": return "\r";
                case "LF": return "\n";
                case "CRLF": return "\r\n";
                case "TAB": return "\t";
                case "BR": return "<br>";
                default: return ";";
            }
        }
    }
}
