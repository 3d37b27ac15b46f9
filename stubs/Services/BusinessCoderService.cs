// Stand-in for the business data service that 013_QuadeVik (IxsaTec.BusinessCoderService) calls at
// BusinessCoderSettings.WSUrl (.../WEB/BusinessCoder/doBusinessCoderUS):
//   POST JSON batch  {t, id, cols, opt, Records: [{rec, comp, phone, a1, a2, city, state, postal, ctry, mak, stock, web}]}
//   GET single/test  ?lic=&id=&cols=&opt=&comp=&phone=&a1=&a2=&city=&state=&postal=&ctry=&mak=&stock=&web=&rec=&t=
// and answers as BusinessCoderService.BusinessCoderJsonResponse {TransmissionResults, TransmissionReference,
// Version, TotalRecords, Records: [BusinessCoderRespnseRecord]}.
// Each record is computed from what it was sent, with no table of businesses:
//   a record naming a business (company, phone, web address, stock ticker or address key) is "found":
//   the company, address, city, state, postal code / plus 4, phone, web address and ticker come back
//   normalised from the input; the employee estimate is worked out from the company name (7 per letter),
//   the sales estimate from that (150 a head, in thousands) and the AS result codes from the estimate's
//   ranges; contacts are the ways to reach the business the input gives (its phone, the web domain's
//   mailbox), returned only when cols asks for Contacts and cut to opt's MaxContacts;
//   any other record comes back empty with no result code.
// Transmission errors come from the request alone: GE07 unreadable JSON, GE01 no request, GE02 no
// records, GE03 more than 100 records, GE04 empty customer id. No licence logic.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Web.Script.Serialization;
using static ServiceStandIn.ServiceJson;

namespace ServiceStandIn
{
    public class BusinessCoderService : IServiceStandIn
    {
        private const int MaxRecords = 100;

        public bool Handles(HttpListenerRequest request, string path, string soapAction)
        {
            return soapAction == null && path.TrimEnd('/').EndsWith("/BusinessCoder/doBusinessCoderUS", StringComparison.OrdinalIgnoreCase);
        }

        public string Answer(HttpListenerRequest request, string body, out string contentType)
        {
            contentType = "application/json; charset=utf-8";
            JavaScriptSerializer json = new JavaScriptSerializer();
            Dictionary<string, object> response = new Dictionary<string, object>();
            response["Version"] = "1.0.0";
            response["TransmissionResults"] = "";
            response["TotalRecords"] = "0";
            response["Records"] = new List<object>();

            string id, cols, opt;
            List<Dictionary<string, object>> records = new List<Dictionary<string, object>>();
            if (request.HttpMethod == "GET")
            {
                NameValueCollection q = request.QueryString;
                id = q["id"] ?? "";
                cols = q["cols"] ?? "";
                opt = q["opt"] ?? "";
                response["TransmissionReference"] = q["t"] ?? "";
                Dictionary<string, object> rec = new Dictionary<string, object>();
                foreach (string key in new[] { "rec", "comp", "phone", "a1", "a2", "city", "state", "postal", "ctry", "mak", "stock", "web" })
                    rec[key] = q[key];
                records.Add(rec);
            }
            else
            {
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
                if (req == null)
                {
                    response["TransmissionResults"] = "GE01";
                    return json.Serialize(response);
                }
                id = Str(req, "id");
                cols = Str(req, "cols");
                opt = Str(req, "opt");
                response["TransmissionReference"] = Str(req, "t");
                ArrayList list = req.ContainsKey("Records") ? req["Records"] as ArrayList : null;
                if (list != null)
                    foreach (object o in list)
                        records.Add(o as Dictionary<string, object> ?? new Dictionary<string, object>());
            }

            if (records.Count == 0)
                response["TransmissionResults"] = "GE02";
            else if (records.Count > MaxRecords)
                response["TransmissionResults"] = "GE03";
            else if (id.Trim() == "")
                response["TransmissionResults"] = "GE04";
            if ((string)response["TransmissionResults"] != "")
                return json.Serialize(response);

            bool contacts = cols.Split(',').Any(c => c.Trim().Equals("Contacts", StringComparison.OrdinalIgnoreCase));
            int maxContacts = int.MaxValue;
            foreach (string o in opt.Split(','))
            {
                string[] kv = o.Split(':');
                if (kv.Length == 2 && kv[0].Trim().Equals("MaxContacts", StringComparison.OrdinalIgnoreCase))
                    int.TryParse(kv[1].Trim(), out maxContacts);
            }

            List<object> answers = new List<object>();
            foreach (Dictionary<string, object> rec in records)
                answers.Add(Code(rec, contacts, maxContacts));
            response["Records"] = answers;
            response["TotalRecords"] = answers.Count.ToString(CultureInfo.InvariantCulture);
            return json.Serialize(response);
        }

        /// <summary>One answer record, computed from the record sent.</summary>
        public static Dictionary<string, object> Code(Dictionary<string, object> rec, bool withContacts, int maxContacts)
        {
            Dictionary<string, object> r = new Dictionary<string, object>();
            foreach (string f in new[] { "AddressLine1", "CensusBlock", "CensusTract", "City", "CompanyName", "CountyFIPS", "CountyName",
                "DeliveryIndicator", "EmployeesEstimate", "EIN", "Latitude", "LocationType", "Longitude", "NorviraAddressKey",
                "NorviraAddressKeyBase", "NorviraEnterpriseKey", "NAICSCode1", "NAICSCode2", "NAICSCode3", "NAICSDescription1",
                "NAICSDescription2", "NAICSDescription3", "Phone", "PlaceCode", "PlaceName", "Plus4", "PostalCode", "SICCode1",
                "SICCode2", "SICCode3", "SICDescription1", "SICDescription2", "SICDescription3", "SalesEstimate", "State",
                "StockTicker", "Suite", "WebAddress" })
                r[f] = "";
            r["RecordID"] = Str(rec, "rec");
            r["Results"] = "";
            r["TotalContacts"] = "0";
            r["Contacts"] = new List<object>();

            string company = Str(rec, "comp").Trim();
            string phone = new string(Str(rec, "phone").Where(char.IsDigit).ToArray());
            string web = Str(rec, "web").Trim().ToLowerInvariant();
            string stock = Str(rec, "stock").Trim().ToUpperInvariant();
            string mak = new string(Str(rec, "mak").Where(char.IsDigit).ToArray());
            if (company == "" && phone.Length < 10 && web == "" && stock == "" && mak == "")
                return r;

            r["CompanyName"] = company;
            r["AddressLine1"] = Str(rec, "a1").Trim();
            r["Suite"] = Str(rec, "a2").Trim();
            r["City"] = Str(rec, "city").Trim();
            r["State"] = Str(rec, "state").Trim().ToUpperInvariant();
            string zip = new string(Str(rec, "postal").Where(char.IsDigit).ToArray());
            r["PostalCode"] = zip.Length >= 5 ? zip.Substring(0, 5) : zip;
            r["Plus4"] = zip.Length >= 9 ? zip.Substring(5, 4) : "";
            r["Phone"] = phone;
            foreach (string scheme in new[] { "https://", "http://" })
                if (web.StartsWith(scheme))
                    web = web.Substring(scheme.Length);
            web = web.TrimEnd('/');
            r["WebAddress"] = web;
            r["StockTicker"] = stock;
            r["NorviraAddressKey"] = mak;

            List<string> codes = new List<string>();
            int employees = company.Count(char.IsLetter) * 7;
            if (company != "")
            {
                r["EmployeesEstimate"] = employees.ToString(CultureInfo.InvariantCulture);
                r["SalesEstimate"] = (employees * 150).ToString(CultureInfo.InvariantCulture);
                codes.AddRange(EmployeeCodes(employees));
            }
            r["Results"] = string.Join(",", codes.ToArray());

            List<object> contacts = new List<object>();
            string domain = web.StartsWith("www.") ? web.Substring(4) : web;
            if (phone.Length >= 10)
                contacts.Add(Contact("Main Office", phone, ""));
            if (domain != "")
                contacts.Add(Contact("Web Contact", "", "info@" + domain));
            r["TotalContacts"] = contacts.Count.ToString(CultureInfo.InvariantCulture);
            if (withContacts)
                r["Contacts"] = contacts.Take(Math.Max(0, maxContacts)).ToList();
            return r;
        }

        static Dictionary<string, object> Contact(string title, string phone, string email)
        {
            return new Dictionary<string, object> { { "NameFirst", "" }, { "NameLast", "" }, { "Gender", "" },
                { "Title", title }, { "ContactPhone", phone }, { "Email", email } };
        }

        /// <summary>The AS codes (employee count ranges) the estimate falls in.</summary>
        public static IEnumerable<string> EmployeeCodes(int n)
        {
            var ranges = new[] {
                new { Code = "AS01", Lo = 0, Hi = 20 }, new { Code = "AS02", Lo = 1, Hi = 50 }, new { Code = "AS03", Lo = 1, Hi = 5 },
                new { Code = "AS04", Lo = 6, Hi = 19 }, new { Code = "AS09", Lo = 401, Hi = 1500 }, new { Code = "AS10", Lo = 0, Hi = 14999 },
                new { Code = "AS11", Lo = 15001, Hi = int.MaxValue }, new { Code = "AS12", Lo = 21, Hi = 50 }, new { Code = "AS13", Lo = 51, Hi = 200 },
                new { Code = "AS14", Lo = 501, Hi = 1500 }, new { Code = "AS15", Lo = 10001, Hi = int.MaxValue }, new { Code = "AS16", Lo = 6, Hi = 10 },
                new { Code = "AS17", Lo = 0, Hi = 1 }, new { Code = "AS18", Lo = 2, Hi = 5 }, new { Code = "AS20", Lo = 200, Hi = 1000 },
                new { Code = "AS23", Lo = 20, Hi = 50 }, new { Code = "AS24", Lo = 51, Hi = 200 }, new { Code = "AS25", Lo = 201, Hi = 500 },
                new { Code = "AS26", Lo = 0, Hi = 4 }, new { Code = "AS27", Lo = 50, Hi = 500 } };
            return ranges.Where(x => n >= x.Lo && n <= x.Hi).Select(x => x.Code);
        }

    }
}
