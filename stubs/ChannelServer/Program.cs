// Stand-in for the booking channels' servers (not the real products): starts KanalServer.
// Usage: mono ChannelServer.exe <port> [daten.json]
// daten.json: { "BelvoRio": { "Zimmer": [...], "Raten": [...], "Buchungen": [...] }, "Dirs21": {...}, ... }
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Newtonsoft.Json;

namespace ChannelServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Aufruf: ChannelServer.exe <port> [daten.json]");
                return 1;
            }
            KanalServer server = new KanalServer(int.Parse(args[0]));
            if (args.Length > 1)
            {
                Dictionary<string, KanalDaten> daten = JsonConvert.DeserializeObject<Dictionary<string, KanalDaten>>(File.ReadAllText(args[1]));
                foreach (KeyValuePair<string, KanalDaten> kv in daten)
                    server.Kanaele[kv.Key] = kv.Value;
            }
            server.Start();
            Console.WriteLine("Kanal-Ersatz hört auf " + server.BasisUrl);
            Console.WriteLine("  BelvoRio: " + server.BelvoRioDatenUrl + ", " + server.BelvoRioBuchungenUrl);
            Console.WriteLine("  DRATATRA: " + server.DratatraUrl);
            Console.WriteLine("  EvleRex:  " + server.EvlerexUrl);
            Console.WriteLine("  Dirs21:   " + server.Dirs21Url);
            Console.WriteLine("  Dorderel: " + server.DorderelUrl);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
