// Stand-in for the municipal e-Meldeschein service (not the real product): starts OmsServer with one
// place and its houses.
// Usage: mono MeldescheinServer.exe <port> <ortid> <hausid>[,<hausid>...] [bearer-token]
using System;
using System.Linq;
using System.Threading;

namespace MeldescheinServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("Aufruf: MeldescheinServer.exe <port> <ortid> <hausid>[,<hausid>...] [bearer-token]");
                return 1;
            }
            OmsServer server = new OmsServer(int.Parse(args[0]));
            server.OrtAnlegen(int.Parse(args[1]), "Testort", args[2].Split(',').Select(int.Parse).ToArray());
            if (args.Length > 3)
                server.Token = args[3];
            server.Start();
            Console.WriteLine("Meldeschein-Ersatz hört auf " + server.BasisUrl + " (PDF: " + server.PdfUrl + ")");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
