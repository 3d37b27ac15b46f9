// Stand-in for the Personator World contact verification service that 007_DorbeTec
// (DorbeTec.GlobalPersonatorService.SubmitRecord / TestRecordSet) posts one JSON record to:
// GlobalPersonatorSettings.GlobalPersonatorUrl (.../v1/doContactVerify). The answer is computed from
// the record alone, with no reference data:
//   Name    - the full name split by form (mdName stand-in: prefix, first, middle, last, suffix,
//             a second name after "and"; gender from the prefix), the company in title case;
//             NS01 parsed, NE01 no name.
//   Address - the lines and parts echoed, trimmed; the first line read as premises number and
//             thoroughfare; the formatted address joined with the LineSeparator option;
//             AV14 premises, AV13 thoroughfare, AV12 locality, AV11 administrative area, plus AE11
//             when a thoroughfare has no premises number. With the Verify action the lines and
//             locality come back in title case (Check leaves them as sent).
//   Phone   - the digits split into country dialing code, destination code and subscriber number
//             by length; PS01 well formed, PE02 blank, PE06 too few digits, PE04 too many.
//   Email   - checked for form (mdEmail stand-in): ES01,ES03 well formed, ES10 syntax corrected,
//             EE01 bad syntax, EE04 blank.
// A kind the request leaves out (null) gets no result codes. Transmission errors come from the
// request alone: GE07 unreadable JSON, GE04 empty CustomerID. No licence logic.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using QuadeVik;
using static ServiceStandIn.ServiceJson;

namespace ServiceStandIn
{
    public class GlobalPersonatorService : IServiceStandIn
    {
        static readonly Dictionary<string, string> Separators = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "Semicolon", ";" }, { "Pipe", "|" }, { "CR", "\r" }, { "LF", "\n" }, { "CRLF", "\r\n" }, { "Tab", "\t" }, { "Br", "<br>" },
        };

        public bool Handles(HttpListenerRequest request, string path, string soapAction)
        {
            return soapAction == null && request.HttpMethod == "POST"
                && path.TrimEnd('/').EndsWith("/doContactVerify", StringComparison.OrdinalIgnoreCase);
        }

        public string Answer(HttpListenerRequest request, string body, out string contentType)
        {
            contentType = "application/json; charset=utf-8";
            JavaScriptSerializer json = new JavaScriptSerializer();
            Dictionary<string, object> response = new Dictionary<string, object>();
            response["Version"] = "1.0.0";
            response["Results"] = "";
            Dictionary<string, object> req = null;
            try
            {
                req = json.Deserialize<Dictionary<string, object>>(body);
            }
            catch
            {
            }
            if (req == null)
                response["Results"] = "GE07";
            else if (Str(req, "CustomerID").Trim() == "")
                response["Results"] = "GE04";
            else
                response["TransmissionReference"] = Str(req, "TransmissionReference");
            bool answer = (string)response["Results"] == "";
            response["Name"] = answer ? Name(req) : new Dictionary<string, object> { { "Results", "" } };
            response["Address"] = answer ? Address(req) : new Dictionary<string, object> { { "Results", "" } };
            response["Phone"] = answer ? Phone(req) : new Dictionary<string, object> { { "Results", "" } };
            response["Email"] = answer ? Email(req) : new Dictionary<string, object> { { "Results", "" } };
            return json.Serialize(response);
        }

        static bool Sent(Dictionary<string, object> d_, string key_)
        {
            object v;
            return d_.TryGetValue(key_, out v) && v != null;
        }

        static string Clean(string s_)
        {
            return string.Join(" ", s_.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>Reads "Key:Value" from an options string such as "NameHint:4,MiddleNameLogic:0".</summary>
        static string Option(Dictionary<string, object> req_, string options_, string key_)
        {
            foreach (string pair in Str(req_, options_).Split(','))
            {
                string[] kv = pair.Split(new[] { ':' }, 2);
                if (kv.Length == 2 && string.Equals(kv[0].Trim(), key_, StringComparison.OrdinalIgnoreCase))
                    return kv[1].Trim();
            }
            return "";
        }

        static Dictionary<string, object> Name(Dictionary<string, object> req_)
        {
            Dictionary<string, object> r = new Dictionary<string, object>();
            r["Company"] = new mdName().StandardizeCompany(Str(req_, "Company"));
            r["Results"] = "";
            if (!Sent(req_, "FullName"))
                return r;
            mdName name = new mdName();
            int hint, logic;
            if (int.TryParse(Option(req_, "NameOptions", "NameHint"), out hint))
                name.SetPrimaryNameHint((mdName.eNameHints)hint);
            if (int.TryParse(Option(req_, "NameOptions", "MiddleNameLogic"), out logic))
                name.SetMiddleNameLogic((mdName.eMiddleNameLogic)logic);
            name.ClearProperties();
            name.SetFullName(Str(req_, "FullName"));
            name.Parse();
            r["NamePrefix"] = name.GetPrefix();
            r["NameFirst"] = name.GetFirstName();
            r["NameMiddle"] = name.GetMiddleName();
            r["NameLast"] = name.GetLastName();
            r["NameSuffix"] = name.GetSuffix();
            r["Gender"] = name.GetGender();
            r["NamePrefix2"] = name.GetPrefix2();
            r["NameFirst2"] = name.GetFirstName2();
            r["NameMiddle2"] = name.GetMiddleName2();
            r["NameLast2"] = name.GetLastName2();
            r["NameSuffix2"] = name.GetSuffix2();
            r["Gender2"] = name.GetGender2();
            r["Results"] = name.GetResults();
            return r;
        }

        static Dictionary<string, object> Address(Dictionary<string, object> req_)
        {
            Dictionary<string, object> r = new Dictionary<string, object>();
            bool verify = Str(req_, "Actions").Split(',').Contains("Verify");
            Func<string, string> standardize = s => verify ? CultureInfo.InvariantCulture.TextInfo.ToTitleCase(s.ToLowerInvariant()) : s;
            List<string> lines = new List<string>();
            for (int i = 1; i <= 8; ++i)
            {
                string line = standardize(Clean(Str(req_, "AddressLine" + i)));
                r["AddressLine" + i] = line;
                if (line != "")
                    lines.Add(line);
            }
            string organization = Clean(Str(req_, "Organization"));
            string locality = standardize(Clean(Str(req_, "Locality")));
            string area = Clean(Str(req_, "AdministrativeArea"));
            string postal = Clean(Str(req_, "PostalCode")).ToUpperInvariant();
            string country = Clean(Str(req_, "Country")).ToUpperInvariant();
            r["Organization"] = organization;
            r["Locality"] = locality;
            r["AdministrativeArea"] = area;
            r["PostalCode"] = postal;
            r["CountryCode"] = country.Length == 2 ? country : "";
            r["CountryISO3"] = country.Length == 3 ? country : "";
            r["Results"] = "";
            if (lines.Count == 0 && locality == "" && area == "" && postal == "")
                return r;

            // The first line is read as "<number> <thoroughfare>" or "<thoroughfare> <number>".
            string number = "", thoroughfare = "";
            if (lines.Count > 0)
            {
                Match m = Regex.Match(lines[0], @"^(\d+[A-Za-z]?)\s+(.+)$");
                Match n = Regex.Match(lines[0], @"^(.+?)\s+(\d+[A-Za-z]?)$");
                if (m.Success) { number = m.Groups[1].Value; thoroughfare = m.Groups[2].Value; }
                else if (n.Success) { thoroughfare = n.Groups[1].Value; number = n.Groups[2].Value; }
                else thoroughfare = lines[0];
            }
            string[] words = thoroughfare.Split(' ');
            r["PremisesNumber"] = number;
            r["Thoroughfare"] = thoroughfare;
            r["ThoroughfareName"] = words.Length > 1 ? string.Join(" ", words.Take(words.Length - 1)) : thoroughfare;
            r["ThoroughfareTrailingType"] = words.Length > 1 ? words[words.Length - 1] : "";

            string separator;
            if (!Separators.TryGetValue(Option(req_, "AddressOptions", "LineSeparator"), out separator))
                separator = ";";
            List<string> formatted = new List<string>();
            if (organization != "")
                formatted.Add(organization);
            formatted.AddRange(lines);
            string last = Clean(string.Join(" ", new[] { locality, area, postal }.Where(s => s != "")));
            if (last != "")
                formatted.Add(last);
            r["FormattedAddress"] = string.Join(separator, formatted);

            List<string> codes = new List<string>();
            if (number != "" && thoroughfare != "")
                codes.Add("AV14");
            else if (thoroughfare != "")
                codes.Add("AV13");
            else if (locality != "")
                codes.Add("AV12");
            else if (area != "")
                codes.Add("AV11");
            if (thoroughfare != "" && number == "")
                codes.Add("AE11");
            r["Results"] = string.Join(",", codes);
            return r;
        }

        static Dictionary<string, object> Phone(Dictionary<string, object> req_)
        {
            Dictionary<string, object> r = new Dictionary<string, object>();
            r["Results"] = "";
            if (!Sent(req_, "PhoneNumber"))
                return r;
            string raw = Str(req_, "PhoneNumber").Trim();
            string digits = new string(raw.Where(char.IsDigit).ToArray());
            bool international = raw.StartsWith("+") || digits.StartsWith("00");
            if (digits.StartsWith("00"))
                digits = digits.Substring(2);
            if (raw == "")
            {
                r["Results"] = "PE02";
                return r;
            }
            if (digits.Length < 7)
            {
                r["Results"] = "PE06";
                return r;
            }
            if (digits.Length > 15)
            {
                r["Results"] = "PE04";
                return r;
            }
            // By length alone: an international number keeps its last ten digits as the national
            // number; a national number of ten or more digits has a destination code before the
            // seven-digit subscriber number.
            string code = international && digits.Length > 10 ? digits.Substring(0, digits.Length - 10) : "";
            string national = digits.Substring(code.Length);
            string destination = national.Length >= 10 ? national.Substring(0, national.Length - 7) : "";
            string subscriber = national.Substring(destination.Length);
            string country = Clean(Str(req_, "Country")).ToUpperInvariant();
            r["PhoneNumber"] = national;
            r["PhoneInternationalPrefix"] = international ? "+" : "";
            r["PhoneCountryDialingCode"] = code;
            r["PhoneNationalDestinationCode"] = destination;
            r["PhoneSubscriberNumber"] = subscriber;
            r["InternationalPhoneNumber"] = code != "" ? string.Join(" ", new[] { "+" + code, destination, subscriber }.Where(s => s != "" && s != "+")) : "";
            r["CountryAbbreviation"] = country.Length == 2 ? country : "";
            r["Results"] = "PS01";
            return r;
        }

        static Dictionary<string, object> Email(Dictionary<string, object> req_)
        {
            Dictionary<string, object> r = new Dictionary<string, object>();
            r["Results"] = "";
            if (!Sent(req_, "Email"))
                return r;
            mdEmail email = new mdEmail();
            email.SetCorrectSyntax(Option(req_, "EmailOptions", "DomainCorrection") != "Off");
            email.VerifyEmail(Str(req_, "Email"));
            r["EmailAddress"] = email.GetEmailAddress();
            r["MailboxName"] = email.GetMailBoxName();
            r["DomainName"] = email.GetDomainName();
            r["TopLevelDomain"] = email.GetTopLevelDomain();
            r["TopLevelDomainName"] = email.GetTopLevelDomainDescription();
            r["Results"] = email.GetResults();
            return r;
        }
    }
}
