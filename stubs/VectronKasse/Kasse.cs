// Stand-in for a Vectron cash register (not the real product): a TCP client that sends the till's
// messages to the IP interface of myAccomodationInterface (STX + JSON + ETX) and returns its replies.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json;

namespace VectronKasse
{
    /// <summary>
    /// Eine Verbindung der Kasse zur Schnittstelle. Jede Nachricht geht als STX + JSON + ETX hinaus;
    /// Senden wartet auf die nächste Antwort (ebenso gerahmt) und gibt ihr JSON zurück.
    /// </summary>
    public class Kasse : IDisposable
    {
        private readonly TcpClient m_client;
        private readonly NetworkStream m_stream;
        private readonly StringBuilder m_puffer = new StringBuilder();
        private int m_transNo;

        /// <summary>Kassennummer und -name in UID, ECRNo und ECRName.</summary>
        private const string KassenNr = "1";
        private const string KassenName = "Kasse 1";

        public Kasse(string host, int port)
        {
            m_client = new TcpClient(host, port);
            m_client.ReceiveTimeout = 15000;
            m_stream = m_client.GetStream();
        }

        /// <summary>Sendet eine Nachricht und gibt das JSON der Antwort zurück.</summary>
        public string Senden(object nachricht)
        {
            string json = JsonConvert.SerializeObject(nachricht);
            byte[] daten = Encoding.Default.GetBytes("\u0002" + json + "\u0003");
            m_stream.Write(daten, 0, daten.Length);
            return Empfangen();
        }

        /// <summary>Liest bis zum nächsten ETX; ohne Antwort binnen 15 s: IOException.</summary>
        private string Empfangen()
        {
            byte[] buffer = new byte[4096];
            while (m_puffer.ToString().IndexOf('\u0003') < 0)
            {
                int n = m_stream.Read(buffer, 0, buffer.Length);
                if (n <= 0)
                    throw new IOException("Verbindung von der Schnittstelle geschlossen");
                m_puffer.Append(Encoding.Default.GetString(buffer, 0, n));
            }
            string text = m_puffer.ToString();
            int ende = text.IndexOf('\u0003');
            m_puffer.Remove(0, ende + 1);
            return text.Substring(0, ende).TrimStart('\u0002');
        }

        /// <summary>Gäste eines Zimmers abfragen (Information, InfoType 1).</summary>
        public object Information(string zimmer)
        {
            string trans = NaechsteTransNo();
            return new { ClassName = "Information", UID = Uid(), TransNo = trans, GcNo = "1", InfoType = "1", InfoData = zimmer, Total = "0.00" };
        }

        /// <summary>Gastsuche nach Name und/oder Zimmernummer.</summary>
        public object GuestSearch(string name, string zimmer)
        {
            return new { ClassName = "GuestSearch", Name = name ?? "", RoomNo = zimmer ?? "" };
        }

        /// <summary>Auswahl eines Gastes aus der Gastauswahl; leere AccountID = Abbruch.</summary>
        public object RequestReply(string accountId)
        {
            return new { ClassName = "RequestReply", ErrorCode = "0", ErrorText = "", AccountID = accountId, ProtVersion = "1" };
        }

        /// <summary>
        /// Vorgang auf das Gastkonto: klasse "Details" (Buchung), "InvRecall" (Rückholung) oder
        /// "InvVoid" (Storno); artikel als Paare Preis:Steuersatz, z.B. "12.50:19".
        /// </summary>
        public object Vorgang(string klasse, string accountId, DateTime zeit, string tip, params string[] artikel)
        {
            List<object> plus = new List<object>();
            decimal total = 0;
            foreach (string a in artikel)
            {
                string[] teile = a.Split(':');
                total += decimal.Parse(teile[0], CultureInfo.InvariantCulture);
                plus.Add(new { Price = teile[0], Taxrate = new[] { int.Parse(teile[1]) } });
            }
            string trans = NaechsteTransNo();
            long unix = (long)(zeit.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            return new
            {
                UID = Uid(), ClassName = klasse, TransNo = trans, MessageDate = unix.ToString(CultureInfo.InvariantCulture),
                OperatorNo = "1", OperatorName = "Bedienung 1", ECRNo = KassenNr, ECRName = KassenName, AccountID = accountId,
                GcNo = "1", DiscTotal = "0.00", Tip = tip ?? "0.00", Total = total.ToString("0.00", CultureInfo.InvariantCulture),
                PLUs = plus, Departments = new object[0], Medias = new object[0], ProtVersion = "1", DeliveryNoteID = ""
            };
        }

        private object Uid()
        {
            return new { id1 = KassenNr, id2 = "1", id3 = m_transNo.ToString(CultureInfo.InvariantCulture) };
        }

        private string NaechsteTransNo()
        {
            return (++m_transNo).ToString(CultureInfo.InvariantCulture);
        }

        public void Dispose()
        {
            m_stream.Dispose();
            m_client.Close();
        }
    }
}
