// Stand-in server core: a small HttpListener server on 127.0.0.1 that stands in for the web services
// the parts call. Each service is its own IServiceStandIn class in this assembly, found by reflection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;

namespace ServiceStandIn
{
    public static class ServiceServer
    {
        static HttpListener listener;
        static List<IServiceStandIn> services;

        public static int Port { get; private set; }

        public static string BaseUrl { get { return "http://127.0.0.1:" + Port + "/"; } }

        // Starts listening on 127.0.0.1:port (0 = a free port); returns the port.
        public static int Start(int port)
        {
            if (listener != null)
                throw new InvalidOperationException("The service stand-in is already running on port " + Port + ".");
            services = typeof(ServiceServer).Assembly.GetTypes()
                .Where(t => typeof(IServiceStandIn).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract)
                .OrderBy(t => t.FullName)
                .Select(t => (IServiceStandIn)Activator.CreateInstance(t))
                .ToList();
            if (port == 0)
                port = FreePort();
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Port = port;
            new Thread(Listen) { IsBackground = true, Name = "ServiceStandIn" }.Start(listener);
            return port;
        }

        public static void Stop()
        {
            HttpListener l = listener;
            listener = null;
            if (l != null)
                l.Close();
        }

        public static IEnumerable<string> ServiceNames
        {
            get { return services == null ? new string[0] : services.Select(s => s.GetType().Name).ToArray(); }
        }

        public static int FreePort()
        {
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        static void Listen(object state)
        {
            var l = (HttpListener)state;
            while (l.IsListening)
            {
                HttpListenerContext context;
                try { context = l.GetContext(); }
                catch (Exception) { break; }
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    // An exception on a pool thread would end the process (and a test run with it).
                    try { Serve(context); }
                    catch (Exception e)
                    {
                        Console.WriteLine("{0} {1} -> failed: {2}", context.Request.HttpMethod, context.Request.Url.AbsolutePath, e.Message);
                        try { context.Response.StatusCode = 500; context.Response.Close(); } catch (Exception) { }
                    }
                });
            }
        }

        static string SoapAction(HttpListenerRequest request)
        {
            string action = request.Headers["SOAPAction"];
            if (action == null && request.ContentType != null)
            {
                foreach (string part in request.ContentType.Split(';'))
                {
                    string p = part.Trim();
                    if (p.StartsWith("action=", StringComparison.OrdinalIgnoreCase))
                        action = p.Substring(7);
                }
            }
            return action == null ? null : action.Trim().Trim('"');
        }

        static void Serve(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            HttpListenerResponse response = context.Response;
            string path = request.Url.AbsolutePath;
            string soapAction = SoapAction(request);
            string body = "";
            if (request.HasEntityBody)
                using (var reader = new StreamReader(request.InputStream, request.ContentEncoding ?? Encoding.UTF8))
                    body = reader.ReadToEnd();

            int status = 200;
            string contentType = "text/plain; charset=utf-8";
            string answer;
            string by;
            IServiceStandIn service = services.FirstOrDefault(s => s.Handles(request, path, soapAction));
            if (service == null)
            {
                status = 404;
                by = "no service";
                answer = "No stand-in service for " + path + (soapAction == null ? "" : " (SOAPAction " + soapAction + ")");
            }
            else
            {
                by = service.GetType().Name;
                try
                {
                    answer = service.Answer(request, body, out contentType) ?? "";
                }
                catch (Exception e)
                {
                    status = 500;
                    contentType = "text/plain; charset=utf-8";
                    answer = e.GetType().Name + ": " + e.Message;
                }
            }

            Console.WriteLine("{0} {1}{2}{3} -> {4} {5} {6}: {7}", request.HttpMethod, path, request.Url.Query,
                soapAction == null ? "" : " [" + soapAction + "]", status, by, contentType, Summary(answer));
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                response.StatusCode = status;
                response.ContentType = contentType;
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
                response.OutputStream.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine("  (answer not sent: " + e.Message + ")");
            }
        }

        // One line: for XML the body's first element and its leaf values, else the text itself.
        static string Summary(string answer)
        {
            string one = answer.TrimStart().StartsWith("<") ? XmlSummary(answer) : null;
            if (one == null)
                one = string.Join(" ", answer.Split(new[] { '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()));
            return one.Length > 160 ? one.Substring(0, 160) + "..." : one;
        }

        static string XmlSummary(string answer)
        {
            try
            {
                var doc = new System.Xml.XmlDocument();
                doc.LoadXml(answer);
                System.Xml.XmlNode top = doc.DocumentElement;
                var body = top.LocalName == "Envelope" ? top.ChildNodes.OfType<System.Xml.XmlElement>().FirstOrDefault(e => e.LocalName == "Body") : null;
                if (body != null)
                    top = body.ChildNodes.OfType<System.Xml.XmlElement>().FirstOrDefault() ?? top;
                var leaves = top.SelectNodes(".//*[not(*)]").OfType<System.Xml.XmlElement>().Select(e => e.LocalName + "=" + e.InnerText);
                return top.LocalName + ": " + string.Join(" ", leaves);
            }
            catch (System.Xml.XmlException)
            {
                return null;
            }
        }
    }
}
