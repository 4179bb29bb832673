// Stand-in for the municipal e-Meldeschein service "OMS" (not the real product): an HttpListener on
// 127.0.0.1 that answers what myAccomodation's MeldescheinWorker sends - the place catalogue
// GET /oms/rest/ort/{id}, registration forms POST /oms/rest/ms (newMS, changeMS, cancelMS; a form
// number and a PDF name back) with the PDF GET /oms/pdf/{name}, and pre-check-in POST
// /oms/rest/pci2/xml (new, list, get, used, cancel, mail) - keeps what it is sent and answers from it.
// Requests are read by local element names; answers carry no namespace (the client adds it). The
// guest fills a pre-check-in in through its link: GET /pci/{uuid} shows it, POST feld=wert (gast0.vorname
// ...) fills it; in-process hosts call Ausfuellen. Mails the service would send are only noted.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace MeldescheinServer
{
    public class Eintrag
    {
        public int Nr;
        public string Text;
    }

    /// <summary>A place with its houses and its catalogues.</summary>
    public class Ort
    {
        public int Id;
        public string Name;
        public List<int> Haeuser = new List<int>();
        public List<Eintrag> Klassen = new List<Eintrag>();
        public List<Eintrag> Anreisearten = new List<Eintrag>();
        public List<Eintrag> Aufenthaltarten = new List<Eintrag>();
        public List<Eintrag> Aufmerksamarten = new List<Eintrag>();
    }

    /// <summary>A stored registration form: the last request that created or changed it.</summary>
    public class Schein
    {
        public long Nummer;
        public int OrtId;
        public int HausId;
        public string Pdf;
        public bool Storniert;
        public int Fassungen;
        public XElement Daten;
    }

    /// <summary>A pre-check-in: what the hotel sent, what the guest filled in, the mails sent.</summary>
    public class PreCheckIn
    {
        public string Uuid;
        public int InternalId;
        public int OrtId;
        public int HausId;
        public string Anreise;
        public string Abreise;
        public string Email;
        public bool VonGastGefuellt;
        public bool Benutzt;
        public Dictionary<string, string> Felder = new Dictionary<string, string>();
        public List<Dictionary<string, string>> Gaeste = new List<Dictionary<string, string>>();
        public List<string> Mails = new List<string>();
    }

    public class OmsServer
    {
        private static readonly string[] PciFelder = { "landIso", "strasse", "plz", "ort", "tel", "werbungerlaubt", "beruflich", "arbeitgeber", "kfzkennzeichen" };
        private static readonly string[] GastFelder = { "vorname", "nachname", "geburtstag", "anredeId", "klasseId", "nationIso", "passnr" };

        public readonly Dictionary<int, Ort> Orte = new Dictionary<int, Ort>();
        public readonly List<Schein> Meldescheine = new List<Schein>();
        public readonly List<PreCheckIn> PreCheckIns = new List<PreCheckIn>();
        /// <summary>Bearer token the pre-check-in requests must carry; null accepts any.</summary>
        public string Token;
        /// <summary>e.g. http://127.0.0.1:8091/oms/rest (Constants.OMS_TESTZUGANG_URL / OMS_ECHTZUGANG_URL).</summary>
        public readonly string BasisUrl;
        /// <summary>e.g. http://127.0.0.1:8091/oms/pdf (Constants.OMS_TESTZUGANG_PDF / OMS_ECHTZUGANG_PDF).</summary>
        public readonly string PdfUrl;

        private readonly string wurzel;
        private readonly HttpListener listener = new HttpListener();
        private readonly object sperre = new object();
        private long naechsteNummer = 20240001;
        private int naechsteInternalId = 1;

        /// <summary>port 0 takes a free port.</summary>
        public OmsServer(int port)
        {
            if (port == 0)
            {
                TcpListener t = new TcpListener(IPAddress.Loopback, 0);
                t.Start();
                port = ((IPEndPoint)t.LocalEndpoint).Port;
                t.Stop();
            }
            wurzel = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(wurzel);
            BasisUrl = wurzel + "oms/rest";
            PdfUrl = wurzel + "oms/pdf";
        }

        /// <summary>Adds a place with the given houses and a small standard catalogue.</summary>
        public Ort OrtAnlegen(int id, string name, params int[] haeuser)
        {
            Ort o = new Ort { Id = id, Name = name };
            o.Haeuser.AddRange(haeuser);
            o.Klassen.AddRange(new[] { new Eintrag { Nr = 1, Text = "Erwachsener" }, new Eintrag { Nr = 2, Text = "Kind bis 5 Jahre" }, new Eintrag { Nr = 3, Text = "Schwerbehindert" } });
            o.Anreisearten.AddRange(new[] { new Eintrag { Nr = 1, Text = "PKW" }, new Eintrag { Nr = 2, Text = "Bahn" } });
            o.Aufenthaltarten.AddRange(new[] { new Eintrag { Nr = 1, Text = "Urlaub" }, new Eintrag { Nr = 2, Text = "Geschäftsreise" } });
            o.Aufmerksamarten.AddRange(new[] { new Eintrag { Nr = 1, Text = "Internet" }, new Eintrag { Nr = 2, Text = "Empfehlung" } });
            lock (sperre)
                Orte[id] = o;
            return o;
        }

        public void Start()
        {
            listener.Start();
            Thread t = new Thread(Annehmen);
            t.IsBackground = true;
            t.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        /// <summary>The guest fills the pre-check-in in: top-level fields by name, persons as gastN.feld.</summary>
        public void Ausfuellen(string uuid, IDictionary<string, string> werte)
        {
            lock (sperre)
                Fuellen(PreCheckIns.First(x => x.Uuid == uuid), werte);
        }

        private static void Fuellen(PreCheckIn p, IDictionary<string, string> werte)
        {
            foreach (KeyValuePair<string, string> kv in werte)
            {
                if (kv.Key.StartsWith("gast") && kv.Key.Contains("."))
                {
                    int i = int.Parse(kv.Key.Substring(4, kv.Key.IndexOf('.') - 4));
                    while (p.Gaeste.Count <= i)
                        p.Gaeste.Add(NeuerGast());
                    p.Gaeste[i][kv.Key.Substring(kv.Key.IndexOf('.') + 1)] = kv.Value;
                }
                else
                    p.Felder[kv.Key] = kv.Value;
            }
            p.VonGastGefuellt = true;
        }

        private void Annehmen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Bearbeiten(ctx));
            }
        }

        private void Bearbeiten(HttpListenerContext ctx)
        {
            int status = 200;
            string typ = "application/xml; charset=utf-8";
            byte[] antwort;
            try
            {
                string body;
                using (StreamReader sr = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    body = sr.ReadToEnd();
                string pfad = ctx.Request.Url.AbsolutePath.TrimEnd('/');
                string methode = ctx.Request.HttpMethod;
                lock (sperre)
                {
                    if (methode == "GET" && pfad.StartsWith("/oms/rest/ort/"))
                    {
                        Ort o;
                        if (Orte.TryGetValue(int.Parse(pfad.Substring(14)), out o))
                            antwort = Xml(Ortdaten(o));
                        else
                        {
                            status = 404;
                            antwort = Encoding.UTF8.GetBytes("Ort unbekannt");
                        }
                    }
                    else if (methode == "POST" && pfad == "/oms/rest/ms")
                        antwort = Xml(Meldeschein(XElement.Parse(body)));
                    else if (methode == "POST" && pfad == "/oms/rest/pci2/xml")
                        antwort = Xml(Pci(XElement.Parse(body), ctx.Request.Headers["Authorization"]));
                    else if (methode == "GET" && pfad.StartsWith("/oms/pdf/"))
                    {
                        Schein m = Meldescheine.FirstOrDefault(x => x.Pdf == pfad.Substring(9));
                        string auth = ctx.Request.Headers["Authorization"];
                        // Only the Basic scheme of the Authorization header is checked here. The
                        // user name and password in it are never compared, as an endpoint using
                        // HTTP Basic authentication would do.
                        status = m == null ? 404 : (auth == null || !auth.StartsWith("Basic ") ? 401 : 200);
                        typ = status == 200 ? "application/pdf" : "text/plain";
                        antwort = status == 200 ? Pdf(m) : Encoding.UTF8.GetBytes("PDF nicht verfügbar");
                    }
                    else if (pfad.StartsWith("/pci/") && PreCheckIns.Any(x => x.Uuid == pfad.Substring(5)))
                    {
                        PreCheckIn p = PreCheckIns.First(x => x.Uuid == pfad.Substring(5));
                        if (methode == "POST")
                        {
                            Dictionary<string, string> werte = new Dictionary<string, string>();
                            foreach (string teil in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                            {
                                string[] kv = teil.Split(new[] { '=' }, 2);
                                werte[Uri.UnescapeDataString(kv[0].Replace('+', ' '))] = kv.Length > 1 ? Uri.UnescapeDataString(kv[1].Replace('+', ' ')) : "";
                            }
                            Fuellen(p, werte);
                        }
                        typ = "text/html; charset=utf-8";
                        antwort = Encoding.UTF8.GetBytes(Seite(p));
                    }
                    else
                    {
                        status = 404;
                        typ = "text/plain";
                        antwort = Encoding.UTF8.GetBytes("Not Found");
                    }
                }
            }
            catch (Exception ex)
            {
                status = 400;
                typ = "text/plain";
                antwort = Encoding.UTF8.GetBytes(ex.Message);
            }
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = typ;
            ctx.Response.ContentLength64 = antwort.Length;
            ctx.Response.OutputStream.Write(antwort, 0, antwort.Length);
            ctx.Response.Close();
        }

        private static byte[] Xml(XElement e)
        {
            return Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + e.ToString(SaveOptions.DisableFormatting));
        }

        /// <summary>An element with text content; an empty value is written as &lt;x&gt;&lt;/x&gt;, which the client's namespace fix-up finds.</summary>
        private static XElement E(string name, object wert)
        {
            return new XElement(name, wert == null ? "" : wert is bool ? ((bool)wert ? "true" : "false") : wert.ToString());
        }

        private static string Wert(XElement e, string name)
        {
            XElement x = e.Elements().FirstOrDefault(k => k.Name.LocalName == name);
            return x == null ? "" : x.Value;
        }

        private static int Zahl(XElement e, string name)
        {
            int i;
            return int.TryParse(Wert(e, name), out i) ? i : 0;
        }

        private static XElement Ortdaten(Ort o)
        {
            Func<string, string, List<Eintrag>, XElement> liste = (name, eintrag, l) =>
                new XElement(name, l.Select(k => new XElement(eintrag, E("nr", k.Nr), E("text", k.Text))));
            return new XElement("ortdaten", E("status", 0), E("ortsname", o.Name), E("ortsnummer", o.Id),
                liste("klassen", "klasse", o.Klassen), liste("anreisearten", "anreiseart", o.Anreisearten),
                liste("aufenthaltarten", "aufenthaltart", o.Aufenthaltarten), liste("aufmerksamarten", "aufmerksamart", o.Aufmerksamarten));
        }

        // ------------------------------------------------------------------ registration forms

        private XElement Meldeschein(XElement rq)
        {
            string aktion = Wert(rq, "action");
            long nummer;
            long.TryParse(Wert(rq, "meldescheinnummer"), out nummer);
            Ort o;
            if (rq.Name.LocalName != "msrq" || !Orte.TryGetValue(Zahl(rq, "ortid"), out o))
                return Msrs(nummer, 2, "Ort unbekannt", "");
            if (!o.Haeuser.Contains(Zahl(rq, "hausid")))
                return Msrs(nummer, 3, "Haus unbekannt", "");
            if (Wert(rq, "hmc").Length != 64)
                return Msrs(nummer, 4, "Prüfwert (hmc) fehlt oder ist ungültig", "");
            if (aktion == "newMS")
            {
                XElement gaeste = rq.Elements().FirstOrDefault(k => k.Name.LocalName == "gaeste");
                if (gaeste == null || gaeste.Elements().All(g => Wert(g, "nachname").Length == 0))
                    return Msrs(0, 5, "Hauptperson fehlt", "");
                Schein neu = new Schein { Nummer = naechsteNummer++, OrtId = o.Id, HausId = Zahl(rq, "hausid"), Pdf = Guid.NewGuid().ToString("N"), Fassungen = 1, Daten = rq };
                Meldescheine.Add(neu);
                return Msrs(neu.Nummer, 0, "OK", neu.Pdf);
            }
            Schein m = Meldescheine.FirstOrDefault(x => x.Nummer == nummer && x.OrtId == o.Id);
            if (aktion != "changeMS" && aktion != "cancelMS")
                return Msrs(nummer, 1, "Unbekannte Aktion " + aktion, "");
            if (m == null)
                return Msrs(nummer, 7, "Meldeschein nicht gefunden", "");
            if (m.Storniert)
                return Msrs(nummer, 6, "Meldeschein ist storniert", "");
            if (aktion == "cancelMS")
            {
                m.Storniert = true;
                return Msrs(nummer, 0, "Meldeschein storniert", "");
            }
            m.Daten = rq;
            m.Fassungen++;
            m.Pdf = Guid.NewGuid().ToString("N");
            return Msrs(nummer, 0, "OK", m.Pdf);
        }

        private static XElement Msrs(long nummer, int code, string text, string pdf)
        {
            return new XElement("msrs", E("version", "1.0"), E("meldescheinnummer", nummer), E("resultCode", code), E("resultMessage", text), E("pdf", pdf));
        }

        /// <summary>A one-page PDF naming the form's number and main guest.</summary>
        private static byte[] Pdf(Schein m)
        {
            XElement gast = m.Daten.Elements().First(k => k.Name.LocalName == "gaeste").Elements().First();
            string text = ("Meldeschein " + m.Nummer + " - " + Wert(gast, "vorname") + " " + Wert(gast, "nachname")).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
            string inhalt = "BT /F1 14 Tf 50 780 Td (" + text + ") Tj ET";
            string[] objekte =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + Encoding.GetEncoding(28591).GetByteCount(inhalt) + " >>\nstream\n" + inhalt + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
            };
            StringBuilder sb = new StringBuilder("%PDF-1.4\n");
            List<int> stellen = new List<int>();
            for (int i = 0; i < objekte.Length; i++)
            {
                stellen.Add(sb.Length);
                sb.Append(i + 1).Append(" 0 obj\n").Append(objekte[i]).Append("\nendobj\n");
            }
            int xref = sb.Length;
            sb.Append("xref\n0 ").Append(objekte.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int s in stellen)
                sb.Append(s.ToString("D10")).Append(" 00000 n \n");
            sb.Append("trailer\n<< /Size ").Append(objekte.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.GetEncoding(28591).GetBytes(sb.ToString());
        }

        // ------------------------------------------------------------------ pre-check-in

        private XElement Pci(XElement rq, string auth)
        {
            Ort o;
            if (Token != null && auth != "Bearer " + Token)
                return Status(6);
            if (rq.Name.LocalName != "pciExchange" || !Orte.TryGetValue(Zahl(rq, "ortId"), out o))
                return Status(2);
            int haus = Zahl(rq, "hausUid");
            if (!o.Haeuser.Contains(haus))
                return Status(3);
            string aktion = Wert(rq, "action");
            if (aktion == "new")
            {
                PreCheckIn neu = new PreCheckIn
                {
                    Uuid = Guid.NewGuid().ToString(), InternalId = naechsteInternalId++, OrtId = o.Id, HausId = haus,
                    Anreise = Wert(rq, "anreise"), Abreise = Wert(rq, "abreise"), Email = Wert(rq, "email"),
                };
                foreach (string f in PciFelder)
                    neu.Felder[f] = Wert(rq, f);
                foreach (XElement g in rq.Elements().Where(k => k.Name.LocalName == "gast"))
                {
                    Dictionary<string, string> gast = NeuerGast();
                    foreach (string f in GastFelder)
                        if (Wert(g, f).Length > 0)
                            gast[f] = Wert(g, f);
                    neu.Gaeste.Add(gast);
                }
                if (Wert(rq, "sendMail") == "true")
                    neu.Mails.Add(neu.Email);
                PreCheckIns.Add(neu);
                return Antwort(neu);
            }
            if (aktion == "list")
            {
                DateTime von, bis, an;
                bool bVon = Datum(Wert(rq, "anreise"), out von), bBis = Datum(Wert(rq, "abreise"), out bis);
                XElement liste = Status(0);
                foreach (PreCheckIn p in PreCheckIns.Where(x => x.OrtId == o.Id && x.HausId == haus))
                    if (!Datum(p.Anreise, out an) || ((!bVon || an >= von) && (!bBis || an <= bis)))
                        liste.Add(new XElement("pcilist", E("uuid", p.Uuid), E("vonGastGefuellt", p.VonGastGefuellt)));
                return liste;
            }
            PreCheckIn pci = PreCheckIns.FirstOrDefault(x => x.Uuid == Wert(rq, "uuid") && x.OrtId == o.Id && x.HausId == haus);
            if (aktion != "get" && aktion != "used" && aktion != "cancel" && aktion != "mail")
                return Status(1);
            if (pci == null)
                return Status(4);
            if (aktion == "used")
            {
                if (pci.Benutzt)
                    return Status(5);
                pci.Benutzt = true;
            }
            else if (aktion == "cancel")
                PreCheckIns.Remove(pci);
            else if (aktion == "mail")
                pci.Mails.Add(pci.Email);
            return Antwort(pci);
        }

        private static bool Datum(string s, out DateTime d)
        {
            return DateTime.TryParse(s, CultureInfo.GetCultureInfo("de-DE"), DateTimeStyles.None, out d)
                || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
        }

        private static Dictionary<string, string> NeuerGast()
        {
            return GastFelder.ToDictionary(f => f, f => f.EndsWith("Id") ? "0" : "");
        }

        private static XElement Status(int status)
        {
            return new XElement("pciExchange", E("version", "1.0"), E("status", status));
        }

        private XElement Antwort(PreCheckIn p)
        {
            XElement e = Status(0);
            e.Add(E("ortId", p.OrtId), E("hausId", p.HausId), E("uuid", p.Uuid), E("internalId", p.InternalId), E("link", wurzel + "pci/" + p.Uuid),
                E("anreise", p.Anreise), E("abreise", p.Abreise), E("email", p.Email), E("vonGastGefuellt", p.VonGastGefuellt),
                PciFelder.Select(f => E(f, p.Felder[f])),
                p.Gaeste.Select(g => new XElement("gast", GastFelder.Select(f => E(f, g[f])))));
            return e;
        }

        private static string Seite(PreCheckIn p)
        {
            StringBuilder sb = new StringBuilder("<html><body><h1>PreCheckIn</h1><p>Anreise " + WebUtility.HtmlEncode(p.Anreise) + ", Abreise " + WebUtility.HtmlEncode(p.Abreise) + "</p><ul>");
            foreach (KeyValuePair<string, string> kv in p.Felder)
                sb.Append("<li>" + kv.Key + ": " + WebUtility.HtmlEncode(kv.Value) + "</li>");
            for (int i = 0; i < p.Gaeste.Count; i++)
                sb.Append("<li>gast" + i + ": " + WebUtility.HtmlEncode(string.Join(", ", p.Gaeste[i].Select(kv => kv.Key + "=" + kv.Value))) + "</li>");
            return sb.Append("</ul></body></html>").ToString();
        }
    }
}
