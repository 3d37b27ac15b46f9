// Stand-in for the token service's QueryCustomerInfo, which tells which packages a licence holds:
// - JSON form: GET <TokenServerJsonURL>/QueryCustomerInfo/?L=<licence>&P=<products>&K=<packages>
//   (011 EVCTokenServer, 013 BusinessCoderTokenService; read as TokenServerJson.QueryCustomerInfoResponse);
// - SOAP form: QueryCustomerInfo(licence, product, packages) at <TokenServerURL> (001 PersonatorTokenServer
//   through its meldaVex.Service proxy; read as meldaVex.QueryCustomerInfoResponse).
// It refuses, as a licence service does here: no customer, no package, result TE01 (no licence given)
// or TE02 (licence not valid), the codes the callers turn into MissingCustomerId / InvalidCustomerId.
// The SOAP answer is document/literal wrapped: QueryCustomerInfoResponse/QueryCustomerInfoResult, all
// elements in the namespace of the request's operation element, in the request's envelope version.
using System;
using System.Collections.Generic;
using System.Net;
using System.Security;
using System.Text;
using System.Web.Script.Serialization;
using System.Xml;

namespace ServiceStandIn
{
    public class TokenService : IServiceStandIn
    {
        public bool Handles(HttpListenerRequest request, string path, string soapAction)
        {
            if (soapAction != null)
                return soapAction.EndsWith("QueryCustomerInfo", StringComparison.OrdinalIgnoreCase);
            // The credit service asks the same path with the licence alone (CreditService.cs).
            return IsQueryCustomerInfoPath(path) && (request.QueryString["P"] != null || request.QueryString["K"] != null);
        }

        public static bool IsQueryCustomerInfoPath(string path)
        {
            return path.TrimEnd('/').EndsWith("/QueryCustomerInfo", StringComparison.OrdinalIgnoreCase);
        }

        // TE01 when no licence is given, else TE02: the licence holds no customer.
        static string RefusalCode(string license)
        {
            return string.IsNullOrEmpty(license == null ? null : license.Trim()) ? "TE01" : "TE02";
        }

        public string Answer(HttpListenerRequest request, string body, out string contentType)
        {
            if (request.Headers["SOAPAction"] != null || (request.ContentType ?? "").Contains("soap+xml"))
                return SoapAnswer(body, out contentType);

            contentType = "application/json; charset=utf-8";
            var response = new Dictionary<string, object>
            {
                { "Result", RefusalCode(request.QueryString["L"]) },
                { "CustomerId", "" },
                { "TotalCredits", 0 },
                { "TotalProductRecords", 0 },
                { "TotalPackageRecords", 0 },
                { "ProductRecord", new object[0] },
                { "PackageRecord", new object[0] },
            };
            return new JavaScriptSerializer().Serialize(response);
        }

        static string SoapAnswer(string body, out string contentType)
        {
            var doc = new XmlDocument();
            doc.LoadXml(body);
            string envelopeNs = doc.DocumentElement.NamespaceURI;
            XmlElement operation = null;
            foreach (XmlNode n in doc.DocumentElement.ChildNodes)
                if (n is XmlElement && n.LocalName == "Body")
                    foreach (XmlNode c in n.ChildNodes)
                        if (c is XmlElement) { operation = (XmlElement)c; break; }
            if (operation == null)
                throw new ArgumentException("SOAP request without a body element");

            // The first parameter is the licence.
            string license = null;
            foreach (XmlNode c in operation.ChildNodes)
                if (c is XmlElement) { license = c.InnerText; break; }

            contentType = (envelopeNs == "http://www.w3.org/2003/05/soap-envelope" ? "application/soap+xml" : "text/xml") + "; charset=utf-8";
            var sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            sb.Append("<s:Envelope xmlns:s=\"").Append(SecurityElement.Escape(envelopeNs)).Append("\"><s:Body>");
            sb.Append("<QueryCustomerInfoResponse xmlns=\"").Append(SecurityElement.Escape(operation.NamespaceURI)).Append("\">");
            sb.Append("<QueryCustomerInfoResult>");
            sb.Append("<Result>").Append(RefusalCode(license)).Append("</Result>");
            sb.Append("<CustomerId></CustomerId>");
            sb.Append("<TotalCredits>0</TotalCredits>");
            sb.Append("<TotalProductRecords>0</TotalProductRecords>");
            sb.Append("<TotalPackageRecords>0</TotalPackageRecords>");
            sb.Append("</QueryCustomerInfoResult></QueryCustomerInfoResponse></s:Body></s:Envelope>");
            return sb.ToString();
        }
    }
}
