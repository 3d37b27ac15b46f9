// Stand-in for the change of address SOAP service that 012_TellaTor (SmartMover) calls through its
// proxies garsaRa.SmartMoverSOAP (US, Actions "NCOA") and dorvaVel.SmartMoverSOAP (Canada, "CCOA"):
// - doSmartMover(Request): one ResponseRecord per request record, computed from that record: the name
//   and address echoed as found (house number and street name split from AddressLine1, country from
//   the service asked), no move found and result code AS01 (US) / CS01 (Canada); AE01 when the record
//   has no address line. A record says it moved with an AddressLine2 of the form
//   "MOVED TO: <street>, <city>, <state>, <postal code>": the answer then carries that new address,
//   move type B (a record with a company and no name) or I, the month of the request as the move
//   date, and CM01 added to the codes.
// - GetSummaryReportLinks(RequestSummaryReport): links to the two report pages below for the job.
// - GET /SmartMover/Report/{NCOA|CASS}?JobID=..: an HTML page made from the job's requests that this
//   server answered (records, moves, countries); a job it never saw gives an empty report.
// No licence or PAF logic: CustomerID and PAFId are not checked. Document/literal wrapped SOAP 1.1
// or 1.2, every element in the namespace of the request's operation element.
using System;
using System.Collections.Generic;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;

namespace ServiceStandIn
{
    public class SmartMoverService : IServiceStandIn
    {
        const string ReportPath = "/SmartMover/Report/";

        class JobTotals
        {
            public int Records, Moves, US, Canada;
        }

        // Totals of each job ID this server answered, for the report pages.
        static readonly Dictionary<string, JobTotals> Jobs = new Dictionary<string, JobTotals>();

        public bool Handles(HttpListenerRequest request, string path, string soapAction)
        {
            if (soapAction != null)
                return soapAction.EndsWith("SmartMoverSOAP/doSmartMover") || soapAction.EndsWith("SmartMoverSOAP/GetSummaryReportLinks");
            return path.StartsWith(ReportPath, StringComparison.OrdinalIgnoreCase);
        }

        public string Answer(HttpListenerRequest request, string body, out string contentType)
        {
            if (request.HttpMethod == "GET")
                return ReportPage(request, out contentType);

            var doc = new XmlDocument();
            doc.LoadXml(body);
            string envelopeNs = doc.DocumentElement.NamespaceURI;
            XmlElement operation = SoapXml.Operation(doc);
            string ns = operation.NamespaceURI;
            contentType = SoapXml.ContentType(envelopeNs);

            var result = new StringBuilder();
            if (operation.LocalName == "doSmartMover")
                DoSmartMover(SoapXml.Child(operation, "Request"), ns, result);
            else
                ReportLinks(request, SoapXml.Child(operation, "RequestSummaryReport"), ns, result);
            return SoapXml.Envelope(envelopeNs, ns, operation.LocalName, result.ToString());
        }

        static void DoSmartMover(XmlElement request, string ns, StringBuilder sb)
        {
            bool canada = SoapXml.Text(request, "Actions") == "CCOA";
            string jobId = SoapXml.Text(request, "JobID");
            var records = new List<XmlElement>();
            XmlElement list = SoapXml.Child(request, "Records");
            if (list != null)
                foreach (XmlNode n in list.ChildNodes)
                    if (n is XmlElement)
                        records.Add((XmlElement)n);

            int moves = 0;
            var rows = new StringBuilder();
            foreach (XmlElement record in records)
            {
                var fields = Answer(record, canada);
                if (fields["MoveTypeCode"] != "")
                    ++moves;
                rows.Append("<ResponseRecord>");
                foreach (KeyValuePair<string, string> f in fields)
                    rows.Append(SoapXml.Element(f.Key, f.Value));
                rows.Append("</ResponseRecord>");
            }

            if (!string.IsNullOrEmpty(jobId))
                lock (Jobs)
                {
                    JobTotals totals;
                    if (!Jobs.TryGetValue(jobId, out totals))
                        Jobs[jobId] = totals = new JobTotals();
                    totals.Records += records.Count;
                    totals.Moves += moves;
                    if (canada) totals.Canada += records.Count; else totals.US += records.Count;
                }

            sb.Append(SoapXml.Element("TotalRecords", records.Count.ToString()));
            sb.Append(SoapXml.Element("TransmissionReference", SoapXml.Text(request, "TransmissionReference")));
            sb.Append(SoapXml.Element("TransmissionResults", ""));
            sb.Append(SoapXml.Element("Version", "1.0 (stand-in)"));
            sb.Append("<Records>").Append(rows).Append("</Records>");
        }

        // The answer fields of one record, in the order of the proxy's ResponseRecord.
        static Dictionary<string, string> Answer(XmlElement record, bool canada)
        {
            string line1 = SoapXml.Text(record, "AddressLine1").Trim();
            string line2 = SoapXml.Text(record, "AddressLine2").Trim();
            string city = SoapXml.Text(record, "City").Trim();
            string state = SoapXml.Text(record, "State").Trim();
            string postal = SoapXml.Text(record, "PostalCode").Trim();
            string company = SoapXml.Text(record, "Company").Trim();
            string first = SoapXml.Text(record, "NameFirst").Trim();
            string last = SoapXml.Text(record, "NameLast").Trim();
            string full = SoapXml.Text(record, "NameFull").Trim();
            string moveType = "", moveDate = "";

            string codes = line1 == "" ? "AE01" : (canada ? "CS01" : "AS01");
            const string moved = "MOVED TO:";
            if (line2.StartsWith(moved, StringComparison.OrdinalIgnoreCase))
            {
                string[] parts = line2.Substring(moved.Length).Split(',');
                if (parts.Length == 4)
                {
                    line1 = parts[0].Trim();
                    city = parts[1].Trim();
                    state = parts[2].Trim();
                    postal = parts[3].Trim();
                    line2 = "";
                    moveType = (company != "" && first == "" && last == "" && full == "") ? "B" : "I";
                    moveDate = DateTime.Now.ToString("yyyyMM");
                    codes = "CM01," + (canada ? "CS01" : "AS01");
                }
            }

            string number = "", street = line1;
            int space = line1.IndexOf(' ');
            if (space > 0 && char.IsDigit(line1[0]))
            {
                number = line1.Substring(0, space);
                street = line1.Substring(space + 1);
            }

            var f = new Dictionary<string, string>();
            f["RecordID"] = SoapXml.Text(record, "RecordID");
            f["Results"] = codes;
            f["NameFull"] = full != "" ? full : (first + " " + last).Trim();
            f["NamePrefix"] = SoapXml.Text(record, "NamePrefix");
            f["NameFirst"] = first;
            f["NameMiddle"] = SoapXml.Text(record, "NameMiddle");
            f["NameLast"] = last;
            f["NameSuffix"] = SoapXml.Text(record, "NameSuffix");
            f["CompanyName"] = company;
            f["AddressLine1"] = line1;
            f["AddressLine2"] = line2;
            f["City"] = city;
            f["State"] = state;
            f["PostalCode"] = postal;
            f["MoveEffectiveDate"] = moveDate;
            f["MoveTypeCode"] = moveType;
            f["Urbanization"] = SoapXml.Text(record, "Urbanization");
            f["CityAbbreviation"] = city.Length <= 13 ? city : "";
            f["CountryName"] = canada ? "Canada" : "United States of America";
            f["CountryCode"] = canada ? "CA" : "US";
            f["Suite"] = SoapXml.Text(record, "Suite");
            f["PrivateMailbox"] = SoapXml.Text(record, "PrivateMailbox");
            f["Plus4"] = SoapXml.Text(record, "Plus4");
            f["AddressStreetName"] = street;
            f["AddressHouseNumber"] = number;
            return f;
        }

        static void ReportLinks(HttpListenerRequest http, XmlElement request, string ns, StringBuilder sb)
        {
            string jobId = SoapXml.Text(request, "JobID");
            string baseUrl = "http://" + http.Url.Authority + ReportPath;
            sb.Append(SoapXml.Element("CASSReportLink", baseUrl + "CASS?JobID=" + Uri.EscapeDataString(jobId)));
            sb.Append(SoapXml.Element("JobId", jobId));
            sb.Append(SoapXml.Element("NCOAReportLink", baseUrl + "NCOA?JobID=" + Uri.EscapeDataString(jobId)));
            sb.Append(SoapXml.Element("TransmissionReference", SoapXml.Text(request, "TransmissionReference")));
            sb.Append(SoapXml.Element("TransmissionResults", ""));
            sb.Append(SoapXml.Element("Version", "1.0 (stand-in)"));
        }

        static string ReportPage(HttpListenerRequest request, out string contentType)
        {
            string kind = request.Url.AbsolutePath.Substring(ReportPath.Length).Trim('/');
            string jobId = request.QueryString["JobID"] ?? "";
            JobTotals totals;
            lock (Jobs)
                if (!Jobs.TryGetValue(jobId, out totals))
                    totals = new JobTotals();

            contentType = "text/html; charset=utf-8";
            string title = kind.Equals("CASS", StringComparison.OrdinalIgnoreCase) ? "CASS Summary (3553 form)" : "NCOA Summary Report";
            return "<html><head><title>" + title + "</title></head><body><h1>" + title + "</h1><table>"
                + "<tr><td>Job ID</td><td>" + SecurityElement.Escape(jobId) + "</td></tr>"
                + "<tr><td>Records processed</td><td>" + totals.Records + "</td></tr>"
                + "<tr><td>US records</td><td>" + totals.US + "</td></tr>"
                + "<tr><td>Canadian records</td><td>" + totals.Canada + "</td></tr>"
                + "<tr><td>Moves found</td><td>" + totals.Moves + "</td></tr>"
                + "</table></body></html>";
        }
    }

    // Reading a document/literal SOAP request and writing its answer (SmartMover services).
    static class SoapXml
    {
        public static XmlElement Operation(XmlDocument doc)
        {
            foreach (XmlNode n in doc.DocumentElement.ChildNodes)
                if (n is XmlElement && n.LocalName == "Body")
                    foreach (XmlNode c in n.ChildNodes)
                        if (c is XmlElement)
                            return (XmlElement)c;
            throw new ArgumentException("SOAP request without a body element");
        }

        public static XmlElement Child(XmlElement parent, string name)
        {
            if (parent != null)
                foreach (XmlNode n in parent.ChildNodes)
                    if (n is XmlElement && n.LocalName == name)
                        return (XmlElement)n;
            return null;
        }

        public static string Text(XmlElement parent, string name)
        {
            XmlElement e = Child(parent, name);
            return e == null ? "" : e.InnerText;
        }

        public static string Element(string name, string value)
        {
            return "<" + name + ">" + SecurityElement.Escape(value ?? "") + "</" + name + ">";
        }

        public static string ContentType(string envelopeNs)
        {
            return (envelopeNs == "http://www.w3.org/2003/05/soap-envelope" ? "application/soap+xml" : "text/xml") + "; charset=utf-8";
        }

        public static string Envelope(string envelopeNs, string ns, string operation, string result)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + envelopeNs + "\"><soap:Body>"
                + "<" + operation + "Response xmlns=\"" + ns + "\"><" + operation + "Result>" + result + "</" + operation + "Result></"
                + operation + "Response></soap:Body></soap:Envelope>";
        }
    }
}
