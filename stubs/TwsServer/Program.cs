// Stand-in for the TWS server: `mono TwsServer.exe [port]` serves the four TWS services on localhost (port 8000 by
// default) from tws-data.xml beside it, until the process is ended.
using System;
using System.IO;
using System.Threading;

namespace TwsServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8000;
            string dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tws-data.xml");
            using (TwsServer server = TwsServer.Start(port, dataFile))
            {
                Console.WriteLine("TWS stand-in server on http://localhost:{0}/tws", port);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
