// Stand-in for the contact verification SOAP service that 001 (TelviRel, Personator) calls through
// its garvaVia.ServicemdContactVerifySOAP proxy: doContactVerify(Request) -> Response.
// Each answer record is computed from its request record alone: the name is split into its parts,
// the address line into house number, street, suffix and suite, the phone into area code, prefix,
// suffix and extension, the e-mail into mailbox and domain, the birth date joined; result codes say
// what was present and well formed (AS01/AE01/AE02, NS01/NE01, PS01/PE01, ES01/EE01, SN01).
// No reference data: nothing is looked up, moved or appended. The request's CustomerID is not
// checked here (a data service answers from what it is sent; the licence checks are the caller's).
// Document/literal wrapped: doContactVerifyResponse/doContactVerifyResult in the namespace of the
// request's operation element; the result's children in the namespace of the request's Records.
using System;
using System.Collections.Generic;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace ServiceStandIn
{
    public class PersonatorContactVerify : IServiceStandIn
    {
        public bool Handles(HttpListenerRequest request, string path, string soapAction)
        {
            return soapAction != null && soapAction.EndsWith("/doContactVerify", StringComparison.Ordinal);
        }

        public string Answer(HttpListenerRequest request, string body, out string contentType)
        {
            var doc = new XmlDocument();
            doc.LoadXml(body);
            string envelopeNs = doc.DocumentElement.NamespaceURI;
            XmlElement operation = FirstElement(FirstChild(doc.DocumentElement, "Body"));
            XmlElement req = FirstElement(operation);
            if (req == null)
                throw new ArgumentException("doContactVerify without a request");
            XmlElement records = FirstChild(req, "Records");
            string dataNs = records != null ? records.NamespaceURI : req.NamespaceURI;
            string options = Text(req, "Options");

            var sb = new StringBuilder();
            int count = 0;
            if (records != null)
            {
                foreach (XmlNode n in records.ChildNodes)
                {
                    if (!(n is XmlElement)) continue;
                    var fields = new Dictionary<string, string>();
                    foreach (XmlNode f in n.ChildNodes)
                        if (f is XmlElement) fields[f.LocalName] = f.InnerText.Trim();
                    sb.Append("<ResponseRecord>");
                    foreach (KeyValuePair<string, string> p in Verify(fields, options))
                        sb.Append('<').Append(p.Key).Append('>').Append(SecurityElement.Escape(p.Value)).Append("</").Append(p.Key).Append('>');
                    sb.Append("</ResponseRecord>");
                    count++;
                }
            }

            contentType = (envelopeNs == "http://www.w3.org/2003/05/soap-envelope" ? "application/soap+xml" : "text/xml") + "; charset=utf-8";
            var res = new StringBuilder();
            res.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            res.Append("<s:Envelope xmlns:s=\"").Append(SecurityElement.Escape(envelopeNs)).Append("\"><s:Body>");
            res.Append("<doContactVerifyResponse xmlns=\"").Append(SecurityElement.Escape(operation.NamespaceURI)).Append("\"><doContactVerifyResult>");
            res.Append("<Records xmlns=\"").Append(SecurityElement.Escape(dataNs)).Append("\">").Append(sb).Append("</Records>");
            res.Append("<TotalRecords xmlns=\"").Append(SecurityElement.Escape(dataNs)).Append("\">").Append(count).Append("</TotalRecords>");
            res.Append("<TransmissionReference xmlns=\"").Append(SecurityElement.Escape(dataNs)).Append("\">").Append(SecurityElement.Escape(Text(req, "TransmissionReference"))).Append("</TransmissionReference>");
            res.Append("<TransmissionResults xmlns=\"").Append(SecurityElement.Escape(dataNs)).Append("\"></TransmissionResults>");
            res.Append("<Version xmlns=\"").Append(SecurityElement.Escape(dataNs)).Append("\">1.0.0.0</Version>");
            res.Append("</doContactVerifyResult></doContactVerifyResponse></s:Body></s:Envelope>");
            return res.ToString();
        }

        static XmlElement FirstChild(XmlElement parent, string localName)
        {
            if (parent != null)
                foreach (XmlNode n in parent.ChildNodes)
                    if (n is XmlElement && n.LocalName == localName) return (XmlElement)n;
            return null;
        }

        static XmlElement FirstElement(XmlElement parent)
        {
            if (parent != null)
                foreach (XmlNode n in parent.ChildNodes)
                    if (n is XmlElement) return (XmlElement)n;
            return null;
        }

        static string Text(XmlElement parent, string localName)
        {
            XmlElement e = FirstChild(parent, localName);
            return e == null ? "" : e.InnerText;
        }

        static readonly string[] Prefixes = { "MR", "MRS", "MS", "MISS", "DR" };
        static readonly string[] Suffixes = { "JR", "SR", "II", "III", "IV" };
        static readonly string[] StreetSuffixes = { "ST", "STREET", "AVE", "AVENUE", "RD", "ROAD", "BLVD", "DR", "DRIVE", "LN", "LANE", "CT", "WAY", "PL", "CIR" };

        /// <summary>
        /// The answer record for one request record (response element name -> value).
        /// </summary>
        public static List<KeyValuePair<string, string>> Verify(Dictionary<string, string> inp, string options)
        {
            var o = new List<KeyValuePair<string, string>>();
            var codes = new List<string>();
            Func<string, string> get = k => inp.ContainsKey(k) ? inp[k] : "";
            Action<string, string> put = (k, v) => o.Add(new KeyValuePair<string, string>(k, v));
            put("RecordID", get("RecordID"));

            string full = get("FullName"), first = get("FirstName"), last = get("LastName"), email = get("EmailAddress"), phone = get("PhoneNumber");
            string free = get("FreeForm");
            if (free != "")
            {
                // Free form: an e-mail token, a run of ten or more digits, the rest is the name.
                var rest = new List<string>();
                foreach (string t in free.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (email == "" && t.Contains("@")) email = t;
                    else if (phone == "" && Regex.Replace(t, @"\D", "").Length >= 10) phone = t;
                    else rest.Add(t);
                }
                if (full == "") full = string.Join(" ", rest);
            }

            // Name
            string prefix = "", middle = "", suffix = "";
            if (full != "")
            {
                var tokens = new List<string>(full.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
                if (tokens.Count > 1 && Array.IndexOf(Prefixes, tokens[0].TrimEnd('.').ToUpper()) >= 0) { prefix = tokens[0]; tokens.RemoveAt(0); }
                if (tokens.Count > 1 && Array.IndexOf(Suffixes, tokens[tokens.Count - 1].TrimEnd('.').ToUpper()) >= 0) { suffix = tokens[tokens.Count - 1]; tokens.RemoveAt(tokens.Count - 1); }
                first = tokens.Count > 0 ? tokens[0] : "";
                last = tokens.Count > 1 ? tokens[tokens.Count - 1] : "";
                middle = tokens.Count > 2 ? string.Join(" ", tokens.GetRange(1, tokens.Count - 2)) : "";
            }
            if (first != "" || last != "")
            {
                codes.Add(first != "" && last != "" ? "NS01" : "NE01");
                put("NameFull", string.Join(" ", new[] { prefix, first, middle, last, suffix }).Trim().Replace("  ", " "));
                put("NamePrefix", prefix); put("NameFirst", first); put("NameMiddle", middle); put("NameLast", last); put("NameSuffix", suffix);
                string salutation = options.Contains("SalutationFormat:Informal") ? first
                    : options.Contains("SalutationFormat:FirstLast") ? (first + " " + last).Trim()
                    : (prefix != "" ? prefix + " " + last : last);
                put("Salutation", "Dear " + salutation);
            }
            put("CompanyName", get("CompanyName"));

            // Address
            string line1 = get("AddressLine1"), city = get("City"), state = get("State").ToUpper(), zip = Regex.Replace(get("PostalCode"), @"\D", "");
            if (line1 != "" || city != "" || state != "" || zip != "")
            {
                Match m = Regex.Match(line1, @"^(\d+[A-Za-z]?)\s+(.*?)(?:\s+(?:APT|SUITE|STE|#)\.?\s*(\S+))?$", RegexOptions.IgnoreCase);
                string house = m.Success ? m.Groups[1].Value : "", street = m.Success ? m.Groups[2].Value : line1, suite = m.Success ? m.Groups[3].Value : "", streetSuffix = "";
                int sp = street.LastIndexOf(' ');
                if (sp > 0 && Array.IndexOf(StreetSuffixes, street.Substring(sp + 1).TrimEnd('.').ToUpper()) >= 0)
                {
                    streetSuffix = street.Substring(sp + 1);
                    street = street.Substring(0, sp);
                }
                bool zipOk = zip.Length == 5 || zip.Length == 9;
                if (zip != "" && !zipOk) codes.Add("AE02");
                else if (house != "" && street != "" && (zipOk || (city != "" && state != ""))) codes.Add("AS01");
                else codes.Add("AE01");
                put("AddressLine1", line1); put("AddressLine2", get("AddressLine2"));
                put("AddressHouseNumber", house); put("AddressStreetName", street); put("AddressStreetSuffix", streetSuffix);
                put("AddressSuiteName", suite != "" ? "APT" : ""); put("AddressSuiteNumber", suite);
                put("City", city); put("State", state);
                put("PostalCode", zip.Length == 9 ? zip.Substring(0, 5) + "-" + zip.Substring(5) : zip);
            }

            // Phone: ten digits (a leading 1 dropped), anything after them is the extension.
            if (phone != "")
            {
                string digits = Regex.Replace(phone, @"\D", "");
                if (digits.Length > 10 && digits[0] == '1') digits = digits.Substring(1);
                if (digits.Length >= 10)
                {
                    codes.Add("PS01");
                    put("PhoneNumber", digits);
                    put("AreaCode", digits.Substring(0, 3)); put("PhonePrefix", digits.Substring(3, 3)); put("PhoneSuffix", digits.Substring(6, 4));
                    put("PhoneExtension", digits.Substring(10));
                }
                else
                {
                    codes.Add("PE01");
                    put("PhoneNumber", digits);
                }
            }

            // E-mail
            if (email != "")
            {
                email = email.ToLower();
                Match m = Regex.Match(email, @"^([^@\s]+)@([^@\s]+\.([a-z]{2,}))$");
                codes.Add(m.Success ? "ES01" : "EE01");
                put("EmailAddress", email);
                if (m.Success) { put("MailboxName", m.Groups[1].Value); put("DomainName", m.Groups[2].Value); put("TopLevelDomain", m.Groups[3].Value); }
            }

            if (Regex.IsMatch(get("SocialSecurity"), @"^\d{3}-?\d{2}-?\d{4}$")) codes.Add("SN01");
            put("IPAddress", get("IPAddress"));

            int y, mo, d;
            if (int.TryParse(get("BirthYear"), out y) && int.TryParse(get("BirthMonth"), out mo) && int.TryParse(get("BirthDay"), out d)
                && y >= 1 && y <= 9999 && mo >= 1 && mo <= 12 && d >= 1 && d <= DateTime.DaysInMonth(y, mo))
                put("DateOfBirth", string.Format("{0:D4}-{1:D2}-{2:D2}", y, mo, d));

            put("Results", string.Join(",", codes));
            return o;
        }
    }
}
