// Stand-in for the property data service that 006_DorneVan (DorneVan.PropertyService.SubmitProperty)
// posts JSON batches to: PropertySettings.WSPropertyUrl (.../v4/WEB/LookupProperty), one request
// {TransmissionReference, CustomerId, Columns, TotalRecords, Records[]} per batch, one answer
// {Version, TransmissionReference, TransmissionResults, TotalRecords, Records[]} in request order.
// Every record is computed from what it was sent, with no lookup table:
//   FIPS + APN -> YS01, FIPS + account -> YS04, MAK -> YS03, address key -> YS05,
//   an address with a house number and city + state or a ZIP (lines or free form) -> YS02;
//   an address without a house number -> YE02 (several properties on the street);
//   a malformed key (FIPS not 5 digits, MAK or address key not digits) -> YE01 (not found);
//   nothing usable -> YE03. Found records add GS01 (parcel keys) or GS05 (address).
// Only the groups named in Columns ("grpParcel,grpTax,...") are answered, and AssociatedParcels
// only when Columns names it. Derived values (areas, values, dates, linked parcels) come from a
// hash of the key the record was found by. Transmission errors come from the request alone:
// GE07 unreadable JSON, GE01 no request, GE02 no records, GE03 more than 100 records.
// No licence logic: the customer id is not checked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using static ServiceStandIn.ServiceJson;

namespace ServiceStandIn
{
    public class PropertyLookupService : IServiceStandIn
    {
        private const int MaxRecords = 100;
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly string[] Directionals = { "N", "S", "E", "W", "NE", "NW", "SE", "SW", "NORTH", "SOUTH", "EAST", "WEST" };
        static readonly string[] Suffixes = { "ST", "STREET", "AVE", "AVENUE", "RD", "ROAD", "DR", "DRIVE", "LN", "LANE", "BLVD", "CT", "COURT", "WAY", "PL", "PLACE", "TER", "CIR", "PKWY", "HWY" };

        public bool Handles(HttpListenerRequest request, string path, string soapAction)
        {
            return soapAction == null && request.HttpMethod == "POST"
                && path.TrimEnd('/').EndsWith("/LookupProperty", StringComparison.OrdinalIgnoreCase);
        }

        public string Answer(HttpListenerRequest request, string body, out string contentType)
        {
            contentType = "application/json; charset=utf-8";
            JavaScriptSerializer json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
            Dictionary<string, object> response = new Dictionary<string, object>();
            response["Version"] = "1.0.0";
            response["TransmissionReference"] = "";
            response["TransmissionResults"] = "";
            response["TotalRecords"] = "0";
            response["Records"] = new List<object>();

            Dictionary<string, object> req;
            try
            {
                req = json.Deserialize<Dictionary<string, object>>(body);
            }
            catch
            {
                response["TransmissionResults"] = "GE07";
                return json.Serialize(response);
            }
            ArrayList records = (req != null && req.ContainsKey("Records")) ? req["Records"] as ArrayList : null;
            if (req == null)
                response["TransmissionResults"] = "GE01";
            else if (records == null || records.Count == 0)
                response["TransmissionResults"] = "GE02";
            else if (records.Count > MaxRecords)
                response["TransmissionResults"] = "GE03";
            if ((string)response["TransmissionResults"] != "")
                return json.Serialize(response);

            response["TransmissionReference"] = Str(req, "TransmissionReference");
            HashSet<string> columns = new HashSet<string>(Str(req, "Columns").Split(',').Select(c => c.Trim()), StringComparer.OrdinalIgnoreCase);
            List<object> answers = new List<object>();
            foreach (object o in records)
                answers.Add(Lookup(o as Dictionary<string, object> ?? new Dictionary<string, object>(), columns));
            response["TotalRecords"] = answers.Count.ToString(Inv);
            response["Records"] = answers;
            return json.Serialize(response);
        }

        /// <summary>One answer record, computed from the record it was sent.</summary>
        public static Dictionary<string, object> Lookup(Dictionary<string, object> rec, ICollection<string> columns)
        {
            string fips = Str(rec, "FIPS").Trim(), apn = Str(rec, "APN").Trim().ToUpperInvariant(), account = Str(rec, "Account").Trim();
            string mak = Str(rec, "MAK").Trim(), addressKey = Str(rec, "AddressKey").Trim();
            string line1 = Norm(Str(rec, "AddressLine1")), line2 = Norm(Str(rec, "AddressLine2"));
            string city = Norm(Str(rec, "City")), state = Norm(Str(rec, "State")), zip = Str(rec, "PostalCode").Trim();
            string freeForm = Norm(Str(rec, "FreeForm"));

            if (line1 == "" && freeForm != "")
            {
                // "100 MAIN ST, SPRINGFIELD, IL 62701": street, city, then state and ZIP.
                string[] parts = freeForm.Split(',').Select(p => p.Trim()).ToArray();
                line1 = parts[0];
                Match m = Regex.Match(freeForm, @"\b([A-Z]{2})\s+(\d{5})(-\d{4})?\s*$");
                if (m.Success)
                {
                    state = m.Groups[1].Value;
                    zip = m.Groups[2].Value;
                }
                if (parts.Length > 2)
                    city = parts[parts.Length - 2];
            }
            string zip5 = zip.Length >= 5 && IsDigits(zip.Substring(0, 5)) ? zip.Substring(0, 5) : "";
            bool hasHouseNumber = Regex.IsMatch(line1, @"^\d+\b");
            bool hasPlace = (city != "" && state != "") || zip5 != "";

            string result, key;
            if (fips != "" && (apn != "" || account != ""))
            {
                result = !(fips.Length == 5 && IsDigits(fips)) ? "YE01" : (apn != "" ? "YS01" : "YS04");
                key = fips + "|" + (apn != "" ? apn : "A" + account);
            }
            else if (mak != "")
            {
                result = IsDigits(mak) ? "YS03" : "YE01";
                key = "M" + mak;
            }
            else if (addressKey != "")
            {
                result = IsDigits(addressKey) ? "YS05" : "YE01";
                key = "K" + addressKey;
            }
            else if (line1 != "" && hasPlace)
            {
                result = hasHouseNumber ? "YS02" : "YE02";
                key = line1 + "|" + (zip5 != "" ? zip5 : city + "|" + state);
            }
            else
            {
                result = "YE03";
                key = "";
            }

            Dictionary<string, object> answer = new Dictionary<string, object>();
            answer["RecordID"] = Str(rec, "RecordID");
            bool found = result.StartsWith("YS");
            answer["Results"] = found ? result + "," + (result == "YS02" ? "GS05" : "GS01") : result;
            if (!found)
                return answer;

            uint h = Hash(key);
            if (fips == "" || result == "YE01")
                fips = ((h % 50) + 1).ToString("00", Inv) + ((h / 50 % 400) * 2 + 1).ToString("000", Inv);
            if (apn == "")
                apn = (h % 1000).ToString("000", Inv) + "-" + (h / 1000 % 1000).ToString("000", Inv) + "-" + (h / 1000000 % 100).ToString("00", Inv);
            if (mak == "")
                mak = (1000000000u + h % 900000000u).ToString(Inv);
            if (addressKey == "" && zip5 != "" && hasHouseNumber)
                addressKey = zip5 + (h % 1000000).ToString("000000", Inv);

            // The street line in its parts: range, pre-directional, name, suffix, post-directional.
            List<string> words = line1.Split(' ').Where(w => w != "").ToList();
            string range = words.Count > 0 && IsDigits(words[0]) ? words[0] : "";
            if (range != "") words.RemoveAt(0);
            string pre = words.Count > 1 && Directionals.Contains(words[0]) ? words[0] : "";
            if (pre != "") words.RemoveAt(0);
            string post = words.Count > 1 && Directionals.Contains(words[words.Count - 1]) ? words[words.Count - 1] : "";
            if (post != "") words.RemoveAt(words.Count - 1);
            string suffix = words.Count > 1 && Suffixes.Contains(words[words.Count - 1]) ? words[words.Count - 1] : "";
            if (suffix != "") words.RemoveAt(words.Count - 1);
            string street = string.Join(" ", words);
            string[] suite = line2.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);

            int building = 800 + (int)(h % 3200);
            long value = (long)building * (100 + (int)(h / 7 % 300));
            int lot = building * (2 + (int)(h % 5));
            int saleYear = 1990 + (int)(h % 30);
            string saleDate = new DateTime(saleYear, 1 + (int)(h / 30 % 12), 1 + (int)(h / 360 % 28)).ToString("yyyy-MM-dd", Inv);
            string owner = "OWNER OF PARCEL " + apn;
            string address = line1;
            double lat = 25.0 + (h % 2400) / 100.0 + (h / 2400 % 100) / 10000.0;
            double lon = -(67.0 + (h / 240000 % 5700) / 100.0);

            Dictionary<string, Dictionary<string, string>> groups = new Dictionary<string, Dictionary<string, string>>();
            groups["Parcel"] = Group("FIPSCode", fips, "County", "COUNTY " + fips, "APN", apn,
                "CensusTract", ((h / 7) % 9000 + 1000).ToString(Inv) + ".00", "Zoning", "R" + (h % 4 + 1));
            groups["Legal"] = Group("LegalDescription", "LOT " + (h % 99 + 1) + " BLK " + (h / 99 % 20 + 1) + " " + (street != "" ? street : apn),
                "Subdivision", street, "LotNumber", (h % 99 + 1).ToString(Inv), "Block", (h / 99 % 20 + 1).ToString(Inv));
            groups["PropertyAddress"] = Group("Address", address, "City", city, "State", state, "Zip", zip5, "AddressKey", addressKey, "MAK", mak,
                "Latitude", lat.ToString("0.000000", Inv), "Longitude", lon.ToString("0.000000", Inv));
            groups["ParsedPropertyAddress"] = Group("Range", range, "PreDirectional", pre, "StreetName", street, "Suffix", suffix,
                "PostDirectional", post, "SuiteName", suite.Length > 0 ? suite[0] : "", "SuiteRange", suite.Length > 1 ? suite[1] : "");
            groups["PrimaryOwner"] = Group("FullName", owner, "FirstName", "", "LastName", "", "CompanyFlag", "N");
            groups["SecondaryOwner"] = Group("FullName", "", "FirstName", "", "LastName", "");
            groups["OwnerAddress"] = Group("Address", address, "City", city, "State", state, "Zip", zip5, "MAK", mak);
            groups["LastDeedOwnerInfo"] = Group("FullName", owner, "RecordingDate", saleDate, "DocumentNumber", saleYear + "-" + (h % 900000 + 100000));
            groups["CurrentDeed"] = Group("MortgageAmount", (value * 8 / 10).ToString(Inv), "MortgageDate", saleDate, "LenderName", "LENDER " + (h % 90 + 10));
            groups["Tax"] = Group("TaxYear", (DateTime.Now.Year - 1).ToString(Inv), "TaxBilledAmount", (value * 12 / 1000).ToString(Inv),
                "AssessedValueTotal", (value * 85 / 100).ToString(Inv), "MarketValueTotal", value.ToString(Inv));
            groups["PropertyUseInfo"] = Group("PropertyUseStandardized", suite.Length > 0 ? "366" : "385", "PropertyUseGroup", "Residential",
                "YearBuilt", (1900 + h % 120).ToString(Inv));
            groups["SaleInfo"] = Group("LastSaleDate", saleDate, "LastSalePrice", (value * 9 / 10).ToString(Inv),
                "PriorSaleDate", (saleYear - 7).ToString(Inv) + saleDate.Substring(4), "PriorSalePrice", (value * 6 / 10).ToString(Inv));
            groups["PropertySize"] = Group("AreaBuilding", building.ToString(Inv), "AreaLotAcres", (lot / 43560.0).ToString("0.00", Inv), "AreaLotSF", lot.ToString(Inv));
            groups["Pool"] = Group("Pool", h % 5 == 0 ? "Yes" : "No", "PoolArea", h % 5 == 0 ? (building / 8).ToString(Inv) : "");
            groups["IntRoomInfo"] = Group("BathCount", (1 + building / 1000).ToString(Inv), "BedroomsCount", (1 + building / 600).ToString(Inv),
                "RoomsCount", (3 + building / 300).ToString(Inv), "StoriesCount", (1 + h % 2).ToString(Inv));
            groups["ExtBuildings"] = Group("BuildingsCount", (1 + h % 3).ToString(Inv), "BarnArea", "", "ShedArea", h % 3 > 0 ? "120" : "");
            groups["Parking"] = Group("ParkingGarage", h % 2 == 0 ? "Attached" : "None", "ParkingSpaceCount", (h % 4).ToString(Inv), "DrivewayMaterial", "");
            groups["EstimatedValue"] = Group("EstimatedValue", value.ToString(Inv), "EstimatedMinValue", (value * 9 / 10).ToString(Inv),
                "EstimatedMaxValue", (value * 11 / 10).ToString(Inv), "ConfidenceScore", (60 + h % 40).ToString(Inv), "ValuationDate", DateTime.Now.ToString("yyyy-MM-dd", Inv));
            double half = Math.Sqrt(lot) / 2.0 / 364000.0;
            groups["Shape"] = Group("WellKnownText", string.Format(Inv, "POLYGON(({0:0.000000} {1:0.000000}, {2:0.000000} {1:0.000000}, {2:0.000000} {3:0.000000}, {0:0.000000} {3:0.000000}, {0:0.000000} {1:0.000000}))",
                lon - half, lat - half, lon + half, lat + half));

            foreach (KeyValuePair<string, Dictionary<string, string>> g in groups)
                if (columns.Contains("grp" + g.Key))
                    answer[g.Key] = g.Value;

            if (columns.Contains("AssociatedParcels"))
            {
                // Parcels that share the lot's owner: 0 to 2 of them, numbered after this one.
                List<object> linked = new List<object>();
                string[] apnParts = apn.Split('-');
                ulong makNumber;
                ulong.TryParse(mak, NumberStyles.None, Inv, out makNumber);
                for (uint n = 1; n <= h % 3; ++n)
                {
                    string last = apnParts[apnParts.Length - 1];
                    long number;
                    string next = long.TryParse(last, NumberStyles.None, Inv, out number) ? (number + n).ToString(new string('0', last.Length), Inv) : last + n;
                    linked.Add(Group("RecordID", Str(rec, "RecordID"), "FIPS", fips,
                        "APN", string.Join("-", apnParts.Take(apnParts.Length - 1).Concat(new[] { next })),
                        "MAK", (makNumber + n).ToString(Inv)));
                }
                answer["AssociatedParcels"] = linked;
            }
            return answer;
        }

        static Dictionary<string, string> Group(params string[] pairs)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            for (int i = 0; i + 1 < pairs.Length; i += 2)
                d[pairs[i]] = pairs[i + 1];
            return d;
        }

        /// <summary>FNV-1a over the key, so the same key always gives the same derived values.</summary>
        static uint Hash(string s)
        {
            uint h = 2166136261;
            foreach (char c in s)
            {
                h ^= c;
                h *= 16777619;
            }
            return h;
        }

        static string Norm(string s)
        {
            return Regex.Replace(s.Trim().ToUpperInvariant(), @"[\s.]+", " ").Trim();
        }

        static bool IsDigits(string s)
        {
            return s.Length > 0 && s.All(char.IsDigit);
        }

    }
}
