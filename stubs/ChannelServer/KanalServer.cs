// Stand-in for the booking channels' servers (not the real products): an HttpListener on 127.0.0.1 that
// serves the five channels' paths, dispatches on each request's root element (OTA XML), SOAP operation or
// service name (JSON), keeps what it is sent and builds every answer from the catalogue and bookings it
// holds, in the format and with the success marker each client reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace ChannelServer
{
    public partial class KanalServer
    {
        public const string BELVORIO = "BelvoRio";
        public const string DRATATRA = "DRATATRA";
        public const string EVLEREX = "EvleRex";
        public const string DIRS21 = "Dirs21";
        public const string DORDEREL = "Dorderel";

        private static readonly XNamespace Ota = "http://www.opentravel.org/OTA/2003/05";

        /// <summary>What each channel holds, by channel name (the constants above).</summary>
        public readonly Dictionary<string, KanalDaten> Kanaele = new Dictionary<string, KanalDaten>();

        /// <summary>e.g. http://127.0.0.1:8090/ - the channels' paths hang below it.</summary>
        public readonly string BasisUrl;

        /// <summary>When set, Dorderel requests must carry these Basic credentials ("login:passwort").</summary>
        public string DorderelZugang;

        private readonly HttpListener listener = new HttpListener();
        private readonly object sperre = new object();

        /// <summary>port 0 takes a free port.</summary>
        public KanalServer(int port)
        {
            if (port == 0)
            {
                TcpListener t = new TcpListener(IPAddress.Loopback, 0);
                t.Start();
                port = ((IPEndPoint)t.LocalEndpoint).Port;
                t.Stop();
            }
            foreach (string k in new[] { BELVORIO, DRATATRA, EVLEREX, DIRS21, DORDEREL })
            {
                Kanaele[k] = new KanalDaten();
            }
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            BasisUrl = "http://127.0.0.1:" + port + "/";
        }

        /// <summary>BelvoRio hub: data requests.</summary>
        public string BelvoRioDatenUrl { get { return BasisUrl + "hub/data"; } }
        /// <summary>BelvoRio hub: reservation reads.</summary>
        public string BelvoRioBuchungenUrl { get { return BasisUrl + "hub/reservations"; } }
        public string DratatraUrl { get { return BasisUrl + "api/OTAService.aspx"; } }
        public string EvlerexUrl { get { return BasisUrl + "EvlerexDmsOTA"; } }
        /// <summary>Dirs21 base; the client appends the service name.</summary>
        public string Dirs21Url { get { return BasisUrl + "api/default/"; } }
        public string DorderelUrl { get { return BasisUrl + "dorderel/"; } }

        public KanalDaten this[string kanal] { get { return Kanaele[kanal]; } }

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
            string typ = "text/xml; charset=utf-8";
            string antwort;
            try
            {
                string body;
                using (StreamReader sr = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    body = sr.ReadToEnd();
                string pfad = ctx.Request.Url.AbsolutePath;
                lock (sperre)
                {
                    if (pfad.StartsWith("/hub/"))
                    {
                        antwort = BelvoRio(Kanaele[BELVORIO], body, pfad.StartsWith("/hub/reservations"));
                    }
                    else if (pfad.StartsWith("/api/OTAService.aspx"))
                    {
                        antwort = Dratatra(Kanaele[DRATATRA], body);
                    }
                    else if (pfad.StartsWith("/EvlerexDmsOTA"))
                    {
                        antwort = Evlerex(Kanaele[EVLEREX], body);
                    }
                    else if (pfad.StartsWith("/api/default/"))
                    {
                        typ = "application/json; charset=utf-8";
                        antwort = Dirs21(Kanaele[DIRS21], pfad.Substring("/api/default/".Length), body);
                    }
                    else if (DorderelZugang != null && ctx.Request.Headers["Authorization"] !=
                        "Basic " + Convert.ToBase64String(Encoding.GetEncoding("ISO-8859-1").GetBytes(DorderelZugang)))
                    {
                        status = 401;
                        antwort = "Unauthorized";
                    }
                    else
                    {
                        antwort = Dorderel(Kanaele[DORDEREL], body);
                    }
                }
            }
            catch (Exception ex)
            {
                status = 500;
                typ = "text/plain; charset=utf-8";
                antwort = ex.ToString();
            }
            byte[] bytes = Encoding.UTF8.GetBytes(antwort);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = typ;
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        #region XML-Hilfen
        private static IEnumerable<XElement> Alle(XElement e, string name)
        {
            return e.Descendants().Where(x => x.Name.LocalName == name);
        }

        private static XElement Erstes(XElement e, string name)
        {
            return Alle(e, name).FirstOrDefault();
        }

        private static string A(XElement e, string name)
        {
            if (e == null)
                return null;
            XAttribute a = e.Attributes().FirstOrDefault(x => x.Name.LocalName == name);
            return a != null ? a.Value : null;
        }

        private static XElement O(string name, params object[] inhalt)
        {
            return new XElement(Ota + name, inhalt);
        }

        private static string Betrag(decimal d)
        {
            return d.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
        }

        private static string Zeit(DateTime d)
        {
            return d.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }

        private static string Text(XElement root)
        {
            return root.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>Days between von and bis (inclusive).</summary>
        private static IEnumerable<DateTime> Tage(DateTime von, DateTime bis)
        {
            for (DateTime d = von.Date; d <= bis.Date; d = d.AddDays(1))
                yield return d;
        }
        #endregion
    }
}
