// Stand-in for the IP location service that 009_SydeZo (SydeZo.IPLocatorService.SubmitIPLocator)
// posts JSON batches to: the cloud service at IPLocatorSettings.WSUrl (.../iplocation/doiplocation)
// and the on-site appliance at WAIpLocatorUrl (<appliance URL>/v2/soap/service.svc, same JSON).
// Each answer record is computed from the address it was sent, with no lookup table:
//   IPv4 public address  -> IS01, every field derived from the four octets;
//   IPv6 address         -> IS02, country-level fields derived from the first groups;
//   private, loopback, link-local, shared or multicast range -> IE02 (not locatable);
//   anything else        -> IE01 (not an IP address).
// Transmission errors come from the request alone: GE07 unreadable JSON, GE01 no request,
// GE02 no records, GE03 more than 100 records, GE04 empty customer id. No licence logic.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Web.Script.Serialization;
using static ServiceStandIn.ServiceJson;

namespace ServiceStandIn
{
    public class IPLocatorService : IServiceStandIn
    {
        private const int MaxRecords = 100;

        public bool Handles(HttpListenerRequest request, string path, string soapAction)
        {
            string p = path.TrimEnd('/');
            return soapAction == null && request.HttpMethod == "POST"
                && (p.EndsWith("/iplocation/doiplocation", StringComparison.OrdinalIgnoreCase)
                 || p.EndsWith("/v2/soap/service.svc", StringComparison.OrdinalIgnoreCase));
        }

        public string Answer(HttpListenerRequest request, string body, out string contentType)
        {
            contentType = "application/json; charset=utf-8";
            JavaScriptSerializer json = new JavaScriptSerializer();
            Dictionary<string, object> response = new Dictionary<string, object>();
            response["Version"] = "4.0.0";
            response["TransmissionResults"] = "";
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
            response["TransmissionReference"] = Str(req, "TransmissionReference");
            ArrayList records = (req == null) ? null : (req.ContainsKey("Records") ? req["Records"] as ArrayList : null);

            if (req == null)
                response["TransmissionResults"] = "GE01";
            else if (records == null || records.Count == 0)
                response["TransmissionResults"] = "GE02";
            else if (records.Count > MaxRecords)
                response["TransmissionResults"] = "GE03";
            else if (Str(req, "CustomerID").Trim() == "")
                response["TransmissionResults"] = "GE04";
            if ((string)response["TransmissionResults"] != "")
                return json.Serialize(response);

            List<object> answers = new List<object>();
            foreach (object o in records)
            {
                Dictionary<string, object> rec = o as Dictionary<string, object> ?? new Dictionary<string, object>();
                answers.Add(Locate(Str(rec, "RecordID"), Str(rec, "IPAddress").Trim()));
            }
            response["Records"] = answers;
            return json.Serialize(response);
        }

        /// <summary>One answer record, computed from the address alone.</summary>
        public static Dictionary<string, object> Locate(string recordId, string ip)
        {
            Dictionary<string, object> r = new Dictionary<string, object>();
            foreach (string f in new[] { "Latitude", "Longitude", "PostalCode", "Region", "ISPName", "DomainName",
                "ProxyDescription", "ProxyType", "City", "CountryName", "CountryAbbreviation", "ConnectionSpeed",
                "ConnectionType", "UTC", "Continent" })
            {
                r[f] = "";
            }
            r["RecordID"] = recordId;
            r["IPAddress"] = ip;

            IPAddress address;
            if (!IsAddress(ip, out address))
            {
                r["Result"] = "IE01";
                return r;
            }
            byte[] b = address.GetAddressBytes();
            if (IsReserved(address, b))
            {
                r["Result"] = "IE02";
                return r;
            }

            // Position: the first two bytes give the latitude, the next two the longitude.
            double lat = Math.Round((b[0] * 256 + b[1]) / 65535.0 * 170.0 - 85.0, 4);
            double lon = Math.Round((b[2] * 256 + b[3]) / 65535.0 * 360.0 - 180.0, 4);
            string abbr = new string(new[] { (char)('A' + b[0] % 26), (char)('A' + b[1] % 26) });
            int utc = (int)Math.Round(lon / 15.0);

            r["Latitude"] = lat.ToString("0.0000", CultureInfo.InvariantCulture);
            r["Longitude"] = lon.ToString("0.0000", CultureInfo.InvariantCulture);
            r["CountryAbbreviation"] = abbr;
            r["CountryName"] = "Country " + abbr;
            r["Continent"] = Continent(lat, lon);
            r["UTC"] = (utc < 0 ? "-" : "+") + Math.Abs(utc).ToString("00") + ":00";

            if (address.AddressFamily == AddressFamily.InterNetworkV6)
            {
                r["Result"] = "IS02";
                return r;
            }

            r["PostalCode"] = ((b[1] * 256 + b[2]) % 100000).ToString("00000");
            r["Region"] = "Region " + b[0];
            r["City"] = "City " + b[0] + "-" + b[1];
            r["ISPName"] = "Network " + b[0] + "." + b[1] + ".0.0/16";
            r["DomainName"] = "net-" + b[0] + "-" + b[1] + ".example";
            r["ConnectionSpeed"] = (b[2] < 128) ? "broadband" : "mobile";
            r["ConnectionType"] = (b[2] < 128) ? "fixed" : "wireless";
            r["Result"] = "IS01";
            return r;
        }

        private static bool IsAddress(string ip, out IPAddress address)
        {
            address = null;
            if (ip.Contains(":"))
                return IPAddress.TryParse(ip, out address) && address.AddressFamily == AddressFamily.InterNetworkV6;
            // IPv4 only in dotted-quad form: four decimal parts of 0-255.
            string[] parts = ip.Split('.');
            if (parts.Length != 4) return false;
            byte[] bytes = new byte[4];
            for (int i = 0; i < 4; ++i)
            {
                if (parts[i].Length == 0 || parts[i].Length > 3 || !byte.TryParse(parts[i], NumberStyles.None, CultureInfo.InvariantCulture, out bytes[i]))
                    return false;
            }
            address = new IPAddress(bytes);
            return true;
        }

        /// <summary>Ranges that name no place: private, loopback, link-local, shared, multicast, unspecified.</summary>
        private static bool IsReserved(IPAddress address, byte[] b)
        {
            if (address.AddressFamily == AddressFamily.InterNetworkV6)
                return IPAddress.IsLoopback(address) || address.IsIPv6LinkLocal || address.IsIPv6SiteLocal || address.IsIPv6Multicast
                    || (b[0] & 0xFE) == 0xFC || address.Equals(IPAddress.IPv6Any);
            return b[0] == 0 || b[0] == 10 || b[0] == 127 || b[0] >= 224
                || (b[0] == 172 && b[1] >= 16 && b[1] <= 31)
                || (b[0] == 192 && b[1] == 168)
                || (b[0] == 169 && b[1] == 254)
                || (b[0] == 100 && b[1] >= 64 && b[1] <= 127);
        }

        private static string Continent(double lat, double lon)
        {
            if (lat < -60) return "Antarctica";
            if (lon < -30) return (lat >= 12) ? "North America" : "South America";
            if (lon < 60) return (lat >= 35) ? "Europe" : "Africa";
            return (lat >= -10) ? "Asia" : "Oceania";
        }

    }
}
