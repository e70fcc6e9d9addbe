// Starts the stand-in SIP2 server: dotnet run --project stubs/Sip2StandIn -- [port] [--telnet]
using System;
using System.Linq;
using System.Threading;

namespace Sip2StandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            bool telnet = args.Contains("--telnet");
            string port = args.FirstOrDefault(a => a != "--telnet") ?? "6001";
            StandInServer server = new StandInServer(int.Parse(port), telnet);
            Console.WriteLine("SIP2 stand-in listening on 127.0.0.1:{0}{1}", server.Start(), telnet ? " (telnet)" : "");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
