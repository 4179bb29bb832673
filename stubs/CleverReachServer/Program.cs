// Stand-in for the CleverReach REST service (not the real product): starts NewsletterServer.
// Usage: mono CleverReachServer.exe <port> <client_id> <login> <password>
using System;
using System.Threading;

namespace CleverReachServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("Aufruf: CleverReachServer.exe <port> <client_id> <login> <passwort>");
                return 1;
            }
            NewsletterServer server = new NewsletterServer(int.Parse(args[0]), int.Parse(args[1]), args[2], args[3]);
            server.Start();
            Console.WriteLine("CleverReach-Ersatz hört auf " + server.BasisUrl);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
