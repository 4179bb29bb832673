// Stand-in for a Vectron cash register (not the real product): command line of the till client;
// sends one message per command to the IP interface and prints each reply.
using System;
using System.Collections.Generic;

namespace VectronKasse
{
    public static class Program
    {
        private const string Hilfe =
@"VectronKasse [--host <ip>] [--port <port>] [<Befehl> <Werte>...]
Befehle (ohne Befehl: einer je Zeile von der Standardeingabe, alle über eine Verbindung):
  info <Zimmer>                            Gäste des Zimmers (Information)
  suche <Name> [<Zimmer>]                  Gastsuche (GuestSearch); Name ""-"" = nur Zimmer
  auswahl <AccountID>                      Gast auswählen (RequestReply)
  buche <AccountID> <Preis:Steuersatz>...  Umsatz buchen (Details), z.B. buche 12 12.50:19 4.20:7
  rueckholung <AccountID> <Preis:Satz>...  Rechnung zurückholen (InvRecall)
  storno <AccountID> <Preis:Satz>...       Rechnung stornieren (InvVoid)";

        public static int Main(string[] args)
        {
            string host = "127.0.0.1";
            int port = 5001;
            List<string> rest = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--host" && i + 1 < args.Length) host = args[++i];
                else if (args[i] == "--port" && i + 1 < args.Length) port = int.Parse(args[++i]);
                else if (args[i] == "--help" || args[i] == "-h") { Console.WriteLine(Hilfe); return 0; }
                else rest.Add(args[i]);
            }
            try
            {
                using (Kasse kasse = new Kasse(host, port))
                {
                    if (rest.Count > 0)
                        return Ausfuehren(kasse, rest.ToArray()) ? 0 : 1;
                    string zeile;
                    bool ok = true;
                    while ((zeile = Console.ReadLine()) != null)
                    {
                        string[] teile = zeile.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        if (teile.Length > 0)
                            ok &= Ausfuehren(kasse, teile);
                    }
                    return ok ? 0 : 1;
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Fehler: " + e.Message);
                return 2;
            }
        }

        private static bool Ausfuehren(Kasse kasse, string[] b)
        {
            object nachricht;
            string[] artikel = b.Length > 2 ? new List<string>(b).GetRange(2, b.Length - 2).ToArray() : new string[0];
            switch (b[0])
            {
                case "info": nachricht = kasse.Information(b[1]); break;
                case "suche": nachricht = kasse.GuestSearch(b[1] == "-" ? "" : b[1], b.Length > 2 ? b[2] : ""); break;
                case "auswahl": nachricht = kasse.RequestReply(b.Length > 1 ? b[1] : ""); break;
                case "buche": nachricht = kasse.Vorgang("Details", b[1], DateTime.Now, "0.00", artikel); break;
                case "rueckholung": nachricht = kasse.Vorgang("InvRecall", b[1], DateTime.Now, "0.00", artikel); break;
                case "storno": nachricht = kasse.Vorgang("InvVoid", b[1], DateTime.Now, "0.00", artikel); break;
                default: Console.Error.WriteLine(Hilfe); return false;
            }
            Console.WriteLine("> " + Newtonsoft.Json.JsonConvert.SerializeObject(nachricht));
            Console.WriteLine("< " + kasse.Senden(nachricht));
            return true;
        }
    }
}
