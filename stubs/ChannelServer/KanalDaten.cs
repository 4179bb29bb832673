// Stand-in for the booking channels' servers (not the real products): what one channel holds - its room,
// rate, extra and child-age catalogue and its bookings (put in by a test or loaded from a file), and what
// it was sent (availability, prices, restrictions, confirmations).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace ChannelServer
{
    public class Zimmer
    {
        /// <summary>Id of the category at the channel (numeric for Dirs21 and EvleRex).</summary>
        public string Id;
        /// <summary>Room type code (InvCode / RoomTypeCode).</summary>
        public string Code;
        public string Name;
        public int Anzahl = 1;
    }

    public class Rate
    {
        public string Id;
        public string Code;
        public string Name;
        public string Kategorie = "";
    }

    public class Extra
    {
        public string Id;
        public string Name;
        public decimal Preis;
        public string Art = "";
    }

    public class Altersband
    {
        public string Id;
        public int Von;
        public int Bis;
    }

    public class Leistung
    {
        public string Code;
        public decimal Betrag;
        public int Anzahl = 1;
    }

    /// <summary>
    /// One booking (or cancellation) the channel hands out; each channel writes it in its own format.
    /// </summary>
    public class Buchung
    {
        public string ResId;
        public bool Storniert;
        public string Hotel = "";
        /// <summary>Room code (or channel id of the category).</summary>
        public string Zimmer;
        public string Rate = "";
        public string RateKategorie = "";
        public int Anzahl = 1;
        public DateTime Anreise;
        public DateTime Abreise;
        public decimal Betrag;
        public string Waehrung = "EUR";
        public int Erwachsene = 1;
        public List<int> KinderAlter = new List<int>();
        public string Anrede = "";
        public string Vorname = "";
        public string Nachname = "";
        public string Firma = "";
        public string Email = "";
        public string Telefon = "";
        public string Strasse = "";
        public string Plz = "";
        public string Ort = "";
        public string Land = "DE";
        public string Kommentar = "";
        public DateTime Gebucht = DateTime.Now;
        public DateTime Geaendert = DateTime.Now;
        public List<Leistung> Leistungen = new List<Leistung>();
        /// <summary>Set when the client confirmed (committed) it; confirmed bookings are not handed out again.</summary>
        public bool Bestaetigt;
    }

    /// <summary>
    /// One thing the channel was sent. Art: "Verfuegbarkeit" (Wert = free rooms), "Preis" (Wert = amount,
    /// Personen = guests), "Kondition" (Wert e.g. "Anreise=Open", "Abreise=Close", "MinLOS=2", "Status=Close"),
    /// "Belegungskondition" (Wert = occupancy limits), "Bestaetigung" (Zimmer = reservation id).
    /// </summary>
    public class Meldung
    {
        public string Art;
        public string Zimmer = "";
        public string Rate = "";
        public DateTime Von;
        public DateTime Bis;
        public string Wert = "";
        public string Personen = "";
    }

    public class KanalDaten
    {
        public List<Zimmer> Zimmer = new List<Zimmer>();
        public List<Rate> Raten = new List<Rate>();
        public List<Extra> Extras = new List<Extra>();
        public List<Altersband> Kinder = new List<Altersband>();
        public List<Buchung> Buchungen = new List<Buchung>();
        public List<Meldung> Empfangen = new List<Meldung>();
        /// <summary>
        /// When set, the channel refuses what it is sent (DRATATRA, EvleRex, Dirs21, Dorderel): the answer
        /// carries an error instead of the success marker, and nothing is kept.
        /// </summary>
        public bool Ablehnen;

        public void Melden(string art, string zimmer, string rate, DateTime von, DateTime bis, string wert, string personen = "")
        {
            Empfangen.Add(new Meldung { Art = art, Zimmer = zimmer ?? "", Rate = rate ?? "", Von = von, Bis = bis, Wert = wert ?? "", Personen = personen ?? "" });
        }

        /// <summary>
        /// The state of restrictions per room, rate and day, built from the "Kondition" messages
        /// received so far (later messages win).
        /// </summary>
        public string Kondition(string zimmer, string rate, DateTime tag, string schluessel)
        {
            string wert = null;
            foreach (Meldung m in Empfangen.Where(x => x.Art == "Kondition" && x.Zimmer == zimmer && x.Rate == rate
                && x.Von.Date <= tag.Date && x.Bis.Date >= tag.Date && x.Wert.StartsWith(schluessel + "=")))
            {
                wert = m.Wert.Substring(schluessel.Length + 1);
            }
            return wert;
        }
    }

    public static class Datum
    {
        private static readonly string[] Formate = { "yyyy-MM-dd", "yyyy-M-d", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ssK", "yyyy-MM-ddTHH:mm:ss.FFFFFFFK", "dd.MM.yyyy", "d.M.yyyy" };

        /// <summary>Reads the date forms the clients send: ISO (padded or not) or German short date.</summary>
        public static DateTime Lesen(string s)
        {
            DateTime d;
            if (DateTime.TryParseExact((s ?? "").Trim(), Formate, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d;
            return DateTime.Parse(s, CultureInfo.GetCultureInfo("de-DE"));
        }

        public static string Iso(DateTime d)
        {
            return d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }
}
