// Starts the stand-in of the vendor's service (see StandInServer.cs) on a loopback port until it is stopped.
using System;
using System.Threading;

namespace SoftServiceStandIn
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? Convert.ToInt32(args[0]) : 18731;
            StandInServer server = new StandInServer(port);
            server.Start();
            Console.WriteLine("soft-service stand-in listening on http://localhost:{0}/soft.asmx", port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
