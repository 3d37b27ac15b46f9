// Stand-in server core: the contract of one stood-in web service.
// Drop a public class implementing IServiceStandIn (with a public parameterless constructor)
// into stubs/Services/ and the server finds it by reflection at start.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;

namespace ServiceStandIn
{
    public interface IServiceStandIn
    {
        // path: request URL's absolute path (no query; read request.QueryString), e.g. "/v3/JSON/service.svc/QueryCustomerInfo/".
        // soapAction: the SOAPAction header (or SOAP 1.2 action= of Content-Type), quotes removed; null when none.
        bool Handles(HttpListenerRequest request, string path, string soapAction);

        // body: the request body as text ("" when none). Return the answer body and set contentType.
        // Throw to answer 500 with the exception's message.
        string Answer(HttpListenerRequest request, string body, out string contentType);
    }

    // Reading a request the JSON services deserialized into a dictionary.
    public static class ServiceJson
    {
        // The value under key as text ("" when the dictionary, the key or the value is missing).
        public static string Str(Dictionary<string, object> d, string key)
        {
            object v;
            return d != null && d.TryGetValue(key, out v) && v != null ? Convert.ToString(v, CultureInfo.InvariantCulture) : "";
        }
    }
}
