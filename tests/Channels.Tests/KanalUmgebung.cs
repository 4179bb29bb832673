using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using ChannelServer;
using myAccomodation;
using TestShared;
using Xunit;

namespace Channels.Tests
{
    /// <summary>
    /// One channel stand-in for all tests; the channels' public static addresses point at it, so
    /// nothing leaves 127.0.0.1. The database is the run's fresh one on the SQL Server stand-in.
    /// </summary>
    public class KanalUmgebung : IDisposable
    {
        public readonly KanalServer Server;

        public KanalUmgebung()
        {
            Server = new KanalServer(0);
            Server.Start();
            OTABelvoRio.OtaBelvoRioInterface.BelvoRio_URL_DATA = Server.BelvoRioDatenUrl;
            OTABelvoRio.OtaBelvoRioInterface.BelvoRio_URL_RESERVATIONS = Server.BelvoRioBuchungenUrl;
            OTAHNS.OtaDRATATRAInterface.DRATATRA_URL_DATA = Server.DratatraUrl;
            OTAEvleRex.otaclient.EvlerexDmsOTA.EVLEREX_URL = Server.EvlerexUrl;
            OTADirs21.OtaDirs21Interface.DIRS21_URL = Server.Dirs21Url;
            OTADorderel.OtaDorderelInterface.DORDEREL_URL_DATA = Server.DorderelUrl;
            // Transfers are logged (otaTransLog), as on a workstation with the log switched on.
            new ParameterBean(Db()).save(new ParameterStruct("otaTransLog", "ein"), "otaTransLog");
        }

        public void Dispose()
        {
            Server.Stop();
        }

        public database Db()
        {
            return TestDatenbank.Oeffnen();
        }

        /// <summary>The main window's workers report progress; so does this one.</summary>
        public static BackgroundWorker Worker()
        {
            return new BackgroundWorker { WorkerReportsProgress = true };
        }

        /// <summary>Runs a step on a machine whose culture writes numbers with a decimal point.</summary>
        public static void MitDezimalpunkt(Action schritt)
        {
            System.Globalization.CultureInfo alt = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Globalization.CultureInfo punkt = (System.Globalization.CultureInfo)alt.Clone();
            punkt.NumberFormat.NumberDecimalSeparator = ".";
            punkt.NumberFormat.NumberGroupSeparator = ",";
            System.Threading.Thread.CurrentThread.CurrentCulture = punkt;
            try
            {
                schritt();
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = alt;
            }
        }

        public static DateTime NaechsterMonat()
        {
            DateTime d = DateTime.Today.AddMonths(1);
            return new DateTime(d.Year, d.Month, 1);
        }

        /// <summary>Occupancy string of a whole month with the same number of free rooms each day.</summary>
        public static string Monat(DateTime ersterTag, int frei)
        {
            Hashtable enc = Util.prepareEncodingBelegungBytes();
            return string.Concat(Enumerable.Repeat((string)enc[frei], DateTime.DaysInMonth(ersterTag.Year, ersterTag.Month)));
        }

        /// <summary>Queues one month of availability for a channel, as the occupancy plan does.</summary>
        public void BelegungEinstellen(database db, int mandant, string extSystem, string extId, DateTime monat, int frei)
        {
            new OtaBelegungBean(db).save(new OtaBelegungStruct
            {
                MandantId = mandant,
                ExtSystem = extSystem,
                ExtId = extId,
                LeistungId = 1,
                Jahr = monat.Year,
                Monat = monat.Month,
                Belegung = Monat(monat, frei),
                BelegungTransfered = "",
                Status = 0,
                Lastchange = DateTime.Now,
            });
        }

        /// <summary>A room category (Leistung) of the client; returns its id.</summary>
        public int LeistungAnlegen(database db, int mandant, string nummer)
        {
            LeistungBean lb = new LeistungBean(db);
            lb.save(new LeistungStruct
            {
                MandantId = mandant, Nummer = nummer, Bezeichnung = "Zimmer " + nummer, GueltigAb = DateTime.Today, GueltigBis = Constants.SYSTEM_ENDE,
                MinPers = 1, MaxPers = 4, MinErw = 1, MaxErw = 3, MinKinder = 0, MaxKinder = 2, Lastchange = DateTime.Now,
            });
            return lb.getLeistung(mandant, nummer).Id;
        }

        /// <summary>Result of the last transfer logged for a channel (1 = taken, 0 = refused).</summary>
        public int LetztesProtokoll(database db, string extSystem, string hotelcode)
        {
            return Convert.ToInt32(db.aSelectSQL("select top 1 result from otaTransLog where extSystem = '" + extSystem + "' and hotelcode = '" + hotelcode + "' order by id desc")[0].getValue());
        }

        public void PreisEinstellen(database db, int mandant, string extSystem, string extId, string rate, DateTime von, DateTime bis, int personen, double preis, int leistung = 1)
        {
            new OtaPreiseBean(db).save(new OtaPreiseStruct
            {
                MandantId = mandant,
                ExtSystem = extSystem,
                ExtId = extId,
                LeistungId = leistung,
                RatePlanCode = rate,
                Von = von,
                Bis = bis,
                AnzPers = personen,
                Preis = preis,
                Status = 0,
                Lastchange = DateTime.Now,
            });
        }

        public void KonditionEinstellen(database db, int mandant, string extSystem, string extId, string rate, string bereich, DateTime von, DateTime bis, int wert)
        {
            new OtaKonditionenBean(db).save(new OtaKonditionenStruct
            {
                MandantId = mandant,
                ExtSystem = extSystem,
                ExtId = extId,
                LeistungId = 1,
                RatePlanCode = rate,
                Bereich = bereich,
                Von = von,
                Bis = bis,
                Wert = wert,
                Status = 0,
                Lastchange = DateTime.Now,
            });
        }

        /// <summary>A new booking (two adults, one child of 4) and a cancellation, both for the room code given.</summary>
        public static void BuchungenAnlegen(KanalDaten k, string neu, string storno, string zimmer, string rate)
        {
            DateTime an = DateTime.Today.AddDays(10);
            k.Buchungen.Add(new Buchung
            {
                ResId = neu, Zimmer = zimmer, Rate = rate, Anreise = an, Abreise = an.AddDays(2), Betrag = 240.50m,
                Erwachsene = 2, KinderAlter = { 4 }, Anrede = "Herr", Vorname = "Max", Nachname = "Muster",
                Email = "max@muster.example", Telefon = "0123", Strasse = "Hauptstr. 1", Plz = "12345", Ort = "Musterstadt",
            });
            k.Buchungen.Add(new Buchung
            {
                ResId = storno, Storniert = true, Zimmer = zimmer, Rate = rate, Anreise = an, Abreise = an.AddDays(1), Betrag = 100m,
                Vorname = "Eva", Nachname = "Storno", Email = "eva@storno.example",
            });
        }
    }

    [CollectionDefinition("Kanaele")]
    public class KanalSammlung : ICollectionFixture<KanalUmgebung>
    {
    }
}
