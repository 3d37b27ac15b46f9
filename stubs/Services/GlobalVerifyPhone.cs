// Stand-in for the global phone service that 010_TalraZo (TalraZo.GlobalPhoneService and
// GlobalOnPremisePhone, GlobalVerifySettings.GlobalPhoneUrl = .../v4/WEB/GlobalPhone) posts JSON
// batches to. Each answer record is computed from its request record: the number's digit groups
// give the calling code ("+1 217 555 0100": 1), the destination code and the subscriber number;
// a leading 0 is the national prefix; the country is the one sent. Results: PS01 for 7 to 15
// digits, PE01 otherwise. No numbering-plan data, no licence logic.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;

namespace ServiceStandIn
{
    public class GlobalVerifyPhone : IServiceStandIn
    {
        public bool Handles(HttpListenerRequest request, string path, string soapAction)
        {
            return soapAction == null && request.HttpMethod == "POST"
                && Regex.IsMatch(path, "/WEB/GlobalPhone(/doGlobalPhone)?/?$", RegexOptions.IgnoreCase);
        }

        public string Answer(HttpListenerRequest request, string body, out string contentType)
        {
            contentType = "application/json; charset=utf-8";
            return GlobalVerifyJson.Answer(body, "4.0.0.1", (req, rec, r) =>
            {
                string number = ServiceJson.Str(rec, "PhoneNumber").Trim();
                string digits = Regex.Replace(number, "[^0-9]", "");
                string[] groups = Regex.Split(number.TrimStart('+'), "[^0-9]+");
                List<string> g = new List<string>();
                foreach (string x in groups) if (x != "") g.Add(x);
                string dialing = "", nationPrefix = "", ndc = "", subscriber = "";
                bool international = number.StartsWith("+") || number.StartsWith("00");
                if (international && g.Count > 0)
                {
                    if (number.StartsWith("00")) g[0] = g[0].Substring(2);
                    dialing = g[0];
                    g.RemoveAt(0);
                }
                if (g.Count > 0 && g[0].StartsWith("0"))
                {
                    nationPrefix = "0";
                    g[0] = g[0].Substring(1);
                }
                if (g.Count > 1)
                {
                    ndc = g[0];
                    subscriber = string.Join("", g.GetRange(1, g.Count - 1).ToArray());
                }
                else if (g.Count == 1)
                {
                    subscriber = g[0];
                }
                r["PhoneNumber"] = digits;
                r["PhoneCountryDialingCode"] = dialing;
                r["PhoneInternationalPrefix"] = international ? "+" : "";
                r["PhoneNationPrefix"] = nationPrefix;
                r["PhoneNationalDestinationCode"] = ndc;
                r["PhoneSubscriberNumber"] = subscriber;
                r["InternationalPhoneNumber"] = dialing != "" ? "+" + dialing + ndc + subscriber : "";
                r["CountryAbbreviation"] = ServiceJson.Str(rec, "Country").Trim();
                r["Results"] = digits.Length >= 7 && digits.Length <= 15 ? "PS01" : "PE01";
            });
        }
    }
}
