// Stand-in for the statistics office's CORE.connect client library (De.Destatis.Core.Connect), not the real
// product: only the members myAccomodationStatCore calls. Nothing is sent anywhere: Client.Send checks the
// DatML-RAW-D document it is given and answers, as the office would, with a DatML-RES-D protocol built from
// that document, or with StatusErrorValid and a protocol naming what is wrong.
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Linq;
using De.Destatis.Core.Connect.Document;

namespace De.Destatis.Core.Connect.Document
{
    /// <summary>An XML document handed to the client.</summary>
    public class CoreDocument
    {
        string content;

        public void SetContent(string text) { content = text; }

        public string GetContent() { return content; }

        /// <summary>Throws when the content is no well-formed document of this document's kind.</summary>
        public virtual void Validate()
        {
            XDocument.Parse(content);
        }
    }

    /// <summary>A DatML-RAW-D report.</summary>
    public class DatMLRawDocument : CoreDocument
    {
        public const string Ns = "http://www.destatis.de/schema/datml-raw/2.0/de";

        public override void Validate()
        {
            base.Validate();
            // Only the root element's name is checked. The real library validates the document
            // against the DatML-RAW-D schema.
            if (XDocument.Parse(GetContent()).Root.Name != XName.Get("DatML-RAW-D", Ns))
                throw new InvalidOperationException("Kein DatML-RAW-D-Dokument");
        }
    }
}

namespace De.Destatis.Core.Connect
{
    public enum ResponseStatus { StatusOk, StatusErrorValid, StatusErrorAuthentication }

    public class ClientStatusInfo
    {
        public string Description { get; internal set; }
    }

    public delegate void ClientStatusChanged(Client sender, ClientStatusInfo statusInfo);

    /// <summary>Takes the user name and password from "client.username" and "client.password".</summary>
    public class UserPasswordAuthenticator
    {
        internal readonly string User, Password;

        public UserPasswordAuthenticator(NameValueCollection properties)
        {
            User = properties["client.username"];
            Password = properties["client.password"];
        }
    }

    public class DataDelivery
    {
        internal readonly CoreDocument Document;

        public DataDelivery(CoreDocument document) { Document = document; }
    }

    public class ResponseToDataDelivery
    {
        internal string Text;

        public ResponseStatus Status { get; internal set; }
        public CoreDocument Protocol { get; internal set; }
        public string EntryStamp { get; internal set; }

        public bool IsOk() { return Status == ResponseStatus.StatusOk; }

        public string StatusText() { return Text; }
    }

    public class Client
    {
        static readonly XNamespace ns = DatMLRawDocument.Ns;
        readonly UserPasswordAuthenticator auth;

        public event ClientStatusChanged StatusChanged;

        public Client(UserPasswordAuthenticator authenticator, NameValueCollection properties)
        {
            auth = authenticator;
        }

        void Melde(string text)
        {
            StatusChanged?.Invoke(this, new ClientStatusInfo { Description = text });
        }

        public ResponseToDataDelivery Send(DataDelivery delivery)
        {
            Melde("Verbindung wird aufgebaut");
            var antwort = new ResponseToDataDelivery();
            // Any non-empty user name and password are accepted, and only a missing one gives
            // StatusErrorAuthentication. The real service checks the pair itself.
            if (string.IsNullOrEmpty(auth.User) || string.IsNullOrEmpty(auth.Password))
            {
                antwort.Status = ResponseStatus.StatusErrorAuthentication;
                antwort.Text = "Anmeldung abgelehnt: Kennung oder Passwort fehlt";
                Melde(antwort.Text);
                return antwort;
            }
            Melde("Daten werden übertragen");
            XElement raw = XDocument.Parse(delivery.Document.GetContent()).Root;
            string fehler = Pruefe(raw, auth.User);
            antwort.Status = fehler == null ? ResponseStatus.StatusOk : ResponseStatus.StatusErrorValid;
            antwort.Text = fehler ?? "Daten angenommen";
            antwort.EntryStamp = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            antwort.Protocol = new CoreDocument();
            antwort.Protocol.SetContent(Protokoll(raw, fehler, antwort.EntryStamp).ToString());
            Melde(antwort.Text);
            return antwort;
        }

        /// <summary>The document's faults as the office would report them, or null.</summary>
        static string Pruefe(XElement raw, string user)
        {
            string absender = (string)raw.Element(ns + "absender")?.Element(ns + "kennung");
            if (string.IsNullOrEmpty(absender)) return "Absenderkennung fehlt";
            if (absender != user) return "Absenderkennung passt nicht zur Anmeldung";
            var nachrichten = raw.Elements(ns + "nachricht").ToList();
            if (nachrichten.Count == 0) return "Keine Nachricht im Dokument";
            foreach (XElement n in nachrichten)
            {
                XElement zeitraum = n.Element(ns + "berichtszeitraum");
                if (n.Element(ns + "erhebung")?.Element(ns + "kennung") == null) return "Erhebung fehlt";
                if (!int.TryParse((string)zeitraum?.Element(ns + "jahr"), out _) ||
                    !int.TryParse((string)zeitraum?.Element(ns + "monat"), out int monat) || monat < 1 || monat > 12)
                    return "Berichtszeitraum ungültig";
                if (!n.Descendants(ns + "satz").Any()) return "Nachricht ohne Datensatz";
                foreach (XElement wert in n.Descendants(ns + "mm").Elements(ns + "wert"))
                    if (((string)wert).Length == 0) return "Merkmal ohne Wert";
            }
            return null;
        }

        static XElement Protokoll(XElement raw, string fehler, string stempel)
        {
            string status = fehler == null ? "ok" : "fehlerhaft";
            int saetze = raw.Descendants(ns + "satz").Count();
            return new XElement(ns + "DatML-RES-D", new XAttribute("version", (string)raw.Attribute("version") ?? ""),
                raw.Element(ns + "optionen"), raw.Element(ns + "protokoll"),
                raw.Element(ns + "absender"), raw.Element(ns + "empfaenger"),
                new XElement(ns + "pruefprotokoll",
                    new XElement(ns + "pruefung",
                        new XElement(ns + "pruefstufe", raw.Element(ns + "optionen")?.Element(ns + "test") != null ? "Test" : "Produktion"),
                        new XElement(ns + "syntax", new XAttribute("pruefstatus", "ok")),
                        new XElement(ns + "semantik", new XAttribute("pruefstatus", status)),
                        new XElement(ns + "autorisierung", new XAttribute("pruefstatus", "ok")),
                        new XElement(ns + "daten", new XAttribute("pruefstatus", status))),
                    new XElement(ns + "dokument", new XAttribute("dokumentstatus", fehler == null ? "angenommen" : "abgewiesen"),
                        new XAttribute("pruefstatus", status),
                        new XElement(ns + "verarbeitungshinweis", string.Format("Eingang {0}: {1} Datensätze", stempel, saetze)),
                        new XElement(ns + "erlaeuterung", fehler ?? "Keine Fehler gefunden"))));
        }
    }
}
