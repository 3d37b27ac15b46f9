// Stand-in plumbing shared by 011 (ValtaLia, Contact Verify)'s services (EVCNameService,
// EVCAddressService, EVCRBDIService, EVCGeoCodeService, EVCPhoneService, EVCEmailService).
// Each service answers two forms of the same call:
// - REST: POST of a JSON request to <Settings.WS*Url>, whose path ends in /evc/<service>
//   (name, address, rbdi, geocode, phone, email); the answer is JSON;
// - SOAP (the appliance and its failover): document/literal wrapped, matched by the SOAPAction
//   "<service namespace>/IService/<operation>"; the answer is <operation>Response/<operation>Result
//   in the operation's namespace, the result's children in the namespace of the request's record
//   types (as the part's wsdl-style proxies serialize them).
// Every answer is computed from the request's records with the contact engine stand-ins
// (stubs/ContactEngines); there is no licence or customer check in a data service.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Security;
using System.Text;
using System.Web.Script.Serialization;
using System.Xml;

namespace ServiceStandIn
{
    public abstract class EVCService : IServiceStandIn
    {
        /// <summary>Last path segment of the REST URL, e.g. "name".</summary>
        protected abstract string RestPath { get; }

        /// <summary>SOAP operation name, e.g. "doNameCheck".</summary>
        protected abstract string Operation { get; }

        /// <summary>Name of the record list in request and answer ("Record", or "Records" for e-mail).</summary>
        protected virtual string RecordList { get { return "Record"; } }

        /// <summary>Name of the transmission result field ("Results", or "TransmissionResults").</summary>
        protected virtual string TransmissionResults { get { return "Results"; } }

        /// <summary>One answer record, computed from one request record.</summary>
        protected abstract Dictionary<string, object> Answer(Dictionary<string, string> options, Dictionary<string, string> record, bool soap);

        public bool Handles(HttpListenerRequest request, string path, string soapAction)
        {
            if (soapAction != null)
                return soapAction.EndsWith("/IService/" + Operation, StringComparison.Ordinal);
            return request.HttpMethod == "POST" && path.TrimEnd('/').EndsWith("/evc/" + RestPath, StringComparison.OrdinalIgnoreCase);
        }

        public string Answer(HttpListenerRequest request, string body, out string contentType)
        {
            if (request.Headers["SOAPAction"] != null || (request.ContentType ?? "").Contains("soap+xml"))
                return SoapAnswer(body, out contentType);

            Dictionary<string, object> json = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(body);
            Dictionary<string, string> options = new Dictionary<string, string>();
            List<Dictionary<string, string>> records = new List<Dictionary<string, string>>();
            foreach (KeyValuePair<string, object> item in json)
            {
                if (item.Key == RecordList && item.Value is IEnumerable && !(item.Value is string))
                {
                    foreach (object r in (IEnumerable)item.Value)
                    {
                        Dictionary<string, string> record = new Dictionary<string, string>();
                        foreach (KeyValuePair<string, object> f in (Dictionary<string, object>)r)
                            record[f.Key] = Convert.ToString(f.Value);
                        records.Add(record);
                    }
                }
                else
                    options[item.Key] = Convert.ToString(item.Value);
            }
            contentType = "application/json; charset=utf-8";
            return new JavaScriptSerializer().Serialize(Respond(options, records, false));
        }

        Dictionary<string, object> Respond(Dictionary<string, string> options, List<Dictionary<string, string>> records, bool soap)
        {
            List<object> answers = new List<object>();
            foreach (Dictionary<string, string> record in records)
                answers.Add(Answer(options, record, soap));
            string reference;
            options.TryGetValue("TransmissionReference", out reference);
            return new Dictionary<string, object>
            {
                { "Version", new QuadeVik.mdParse().GetBuildNumber() },
                { "TransmissionReference", reference ?? "" },
                { TransmissionResults, "" },
                { "TotalRecords", records.Count.ToString() },
                { RecordList, answers },
            };
        }

        protected static string Get(Dictionary<string, string> record, string key)
        {
            string value;
            return record.TryGetValue(key, out value) && value != null ? value : "";
        }

        string SoapAnswer(string body, out string contentType)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(body);
            string envelopeNs = doc.DocumentElement.NamespaceURI;
            XmlElement operation = null;
            foreach (XmlNode n in doc.DocumentElement.ChildNodes)
                if (n is XmlElement && n.LocalName == "Body")
                    foreach (XmlNode c in n.ChildNodes)
                        if (c is XmlElement) { operation = (XmlElement)c; break; }
            if (operation == null)
                throw new ArgumentException("SOAP request without a body element");
            XmlElement request = null;
            foreach (XmlNode c in operation.ChildNodes)
                if (c is XmlElement) { request = (XmlElement)c; break; }

            string typeNs = "";
            Dictionary<string, string> options = new Dictionary<string, string>();
            List<Dictionary<string, string>> records = new List<Dictionary<string, string>>();
            foreach (XmlNode c in request == null ? (IEnumerable)new XmlNode[0] : request.ChildNodes)
            {
                if (!(c is XmlElement))
                    continue;
                typeNs = c.NamespaceURI;
                if (c.LocalName == RecordList)
                {
                    Dictionary<string, string> record = new Dictionary<string, string>();
                    foreach (XmlNode f in c.ChildNodes)
                        if (f is XmlElement)
                            record[f.LocalName] = f.InnerText;
                    records.Add(record);
                }
                else
                    options[c.LocalName] = c.InnerText;
            }

            contentType = (envelopeNs == "http://www.w3.org/2003/05/soap-envelope" ? "application/soap+xml" : "text/xml") + "; charset=utf-8";
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            sb.Append("<s:Envelope xmlns:s=\"").Append(SecurityElement.Escape(envelopeNs)).Append("\"><s:Body>");
            sb.Append("<").Append(Operation).Append("Response xmlns=\"").Append(SecurityElement.Escape(operation.NamespaceURI)).Append("\">");
            sb.Append("<").Append(Operation).Append("Result>");
            Write(sb, Respond(options, records, true), typeNs);
            sb.Append("</").Append(Operation).Append("Result></").Append(Operation).Append("Response></s:Body></s:Envelope>");
            return sb.ToString();
        }

        static void Write(StringBuilder sb, Dictionary<string, object> values, string ns)
        {
            foreach (KeyValuePair<string, object> item in values)
            {
                if (item.Value is Dictionary<string, object>)
                {
                    sb.Append("<").Append(item.Key).Append(" xmlns=\"").Append(SecurityElement.Escape(ns)).Append("\">");
                    Write(sb, (Dictionary<string, object>)item.Value, ns);
                    sb.Append("</").Append(item.Key).Append(">");
                }
                else if (item.Value is List<object>)
                {
                    foreach (object element in (List<object>)item.Value)
                    {
                        sb.Append("<").Append(item.Key).Append(" xmlns=\"").Append(SecurityElement.Escape(ns)).Append("\">");
                        Write(sb, (Dictionary<string, object>)element, ns);
                        sb.Append("</").Append(item.Key).Append(">");
                    }
                }
                else
                    sb.Append("<").Append(item.Key).Append(" xmlns=\"").Append(SecurityElement.Escape(ns)).Append("\">")
                      .Append(SecurityElement.Escape(Convert.ToString(item.Value))).Append("</").Append(item.Key).Append(">");
            }
        }
    }
}
