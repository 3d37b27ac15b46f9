// Stand-in for the address-check SOAP service that 012_TellaTor (SmartMover) calls through its proxy
// mdAddressCheck.Service.doAddressCheck(RequestArray) to learn a record's country when neither a
// Country column nor the postal code's form decides it. The answer is computed from each request
// record: CA for a Canadian province or territory code in State or a postal code of the form A9A 9A9,
// else US; no result code (the caller reads Results "" as success). No licence logic: CustomerID is
// not checked.
using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace ServiceStandIn
{
    public class SmartMoverAddressCheck : IServiceStandIn
    {
        static readonly string[] Provinces = { "AB", "BC", "MB", "NB", "NL", "NS", "NT", "NU", "ON", "PE", "QC", "SK", "YT" };
        static readonly Regex CanadianPostalCode = new Regex(@"^[A-Z]\d[A-Z]\s*-?\s*\d[A-Z]\d$", RegexOptions.IgnoreCase);

        public bool Handles(HttpListenerRequest request, string path, string soapAction)
        {
            return soapAction != null && soapAction.EndsWith("AddressCheck/doAddressCheck");
        }

        public string Answer(HttpListenerRequest request, string body, out string contentType)
        {
            var doc = new XmlDocument();
            doc.LoadXml(body);
            string envelopeNs = doc.DocumentElement.NamespaceURI;
            XmlElement operation = SoapXml.Operation(doc);
            contentType = SoapXml.ContentType(envelopeNs);

            var sb = new StringBuilder();
            sb.Append(SoapXml.Element("Version", "1.0 (stand-in)"));
            sb.Append(SoapXml.Element("Results", ""));
            sb.Append("<Record>");
            XmlElement records = SoapXml.Child(SoapXml.Child(operation, "Request"), "Record");
            if (records != null)
                foreach (XmlNode n in records.ChildNodes)
                {
                    if (!(n is XmlElement))
                        continue;
                    XmlElement record = (XmlElement)n;
                    string state = SoapXml.Text(record, "State").Trim().ToUpperInvariant();
                    string zip = SoapXml.Text(record, "Zip").Trim();
                    bool canada = Array.IndexOf(Provinces, state) >= 0 || CanadianPostalCode.IsMatch(zip);
                    sb.Append("<ResponseArrayRecord>").Append(SoapXml.Element("Results", ""))
                      .Append("<Address><Country>")
                      .Append(SoapXml.Element("Abbreviation", canada ? "CA" : "US"))
                      .Append(SoapXml.Element("Name", canada ? "Canada" : "United States of America"))
                      .Append("</Country></Address></ResponseArrayRecord>");
                }
            sb.Append("</Record>");
            return SoapXml.Envelope(envelopeNs, operation.NamespaceURI, operation.LocalName, sb.ToString());
        }
    }
}
