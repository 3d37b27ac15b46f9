// Stand-in server program: ServiceStandIn.exe <port> serves the stood-in web services on 127.0.0.1:<port>.
using System;
using System.Threading;

namespace ServiceStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port;
            if (args.Length != 1 || !int.TryParse(args[0], out port) || port < 0 || port > 65535)
            {
                Console.Error.WriteLine("usage: mono ServiceStandIn.exe <port>   (listens on http://127.0.0.1:<port>/, 0 = a free port)");
                return 2;
            }
            port = ServiceServer.Start(port);
            Console.WriteLine("ServiceStandIn listening on " + ServiceServer.BaseUrl + " with: " + string.Join(", ", ServiceServer.ServiceNames));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
