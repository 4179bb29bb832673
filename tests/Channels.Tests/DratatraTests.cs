/*
 * Tests the DRATATRA jobs: queued availability, prices and stay conditions are sent to the local
 * channel server, and bookings are fetched from it into the booking table. Each test queues rows
 * through the shared KanalUmgebung fixture and runs one OtaDRATATRAInterface method. It then
 * compares what the server recorded with the queued data and checks that the queue is empty.
 * Because the server and database are shared by the whole "Kanaele" collection, room codes such as
 * DZ, EZ, DZP and FW are chosen so that lookups with Single match only this class's messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ChannelServer;
using myAccomodation;
using OTAHNS;
using Xunit;

namespace Channels.Tests
{
    /// <summary>DRATATRA (008): the jobs of the main window's DRATATRA worker and of the client settings.</summary>
    [Collection("Kanaele")]
    public class DratatraTests
    {
        /// <summary>
        /// Client number kept apart from the other channel test classes in the shared database.
        /// </summary>
        private const int MANDANT = 42;
        private readonly KanalUmgebung u;
        private readonly KanalDaten kanal;

        /// <summary>
        /// Receives the collection fixture and picks the DRATATRA data of its server.
        /// </summary>
        public DratatraTests(KanalUmgebung u)
        {
            this.u = u;
            kanal = u.Server[KanalServer.DRATATRA];
        }

        private static OtaDRATATRAInterface Schnittstelle()
        {
            // All six login fields are set; the hotel code "H42" belongs to this class only.
            return new OtaDRATATRAInterface(new OtaDRATATRALoginStruct
            {
                AgentDutyCode = "duty", AgentSine = "sine", HotelCode = "H42",
                RequestorID = "req", RequestorName = "name", RequestorPassword = "pw",
            }, 10000);
        }

        [Fact]
        public void Verfuegbarkeit_wird_gesendet_und_als_uebertragen_vermerkt()
        {
            database db = u.Db();
            DateTime monat = KanalUmgebung.NaechsterMonat();
            // One month for room DZ with three free rooms every day.
            u.BelegungEinstellen(db, MANDANT, "DRATATRA", "DZ", monat, 3);

            Schnittstelle().transferBelegungen(db, MANDANT, KanalUmgebung.Worker(), 1);

            Meldung m = kanal.Empfangen.Single(x => x.Art == "Verfuegbarkeit" && x.Zimmer == "DZ");
            Assert.Equal("3", m.Wert);
            Assert.Equal(monat, m.Von);
            // Like Dirs21, DRATATRA gets the last day of the month as an inclusive end date.
            Assert.Equal(monat.AddMonths(1).AddDays(-1), m.Bis);
            Assert.Empty(new OtaBelegungBean(db).getBelegungen2TransferOnMandant(MANDANT, "DRATATRA"));
        }

        [Fact]
        public void Preise_werden_gesendet_und_erledigt()
        {
            database db = u.Db();
            DateTime von = KanalUmgebung.NaechsterMonat();
            // Two prices for the same room, period and rate plan, differing only in person count:
            // 89.5 for two and 69 for one.
            u.PreisEinstellen(db, MANDANT, "DRATATRA", "EZ", "10", von, von.AddDays(9), 2, 89.5);
            u.PreisEinstellen(db, MANDANT, "DRATATRA", "EZ", "10", von, von.AddDays(9), 1, 69);

            Schnittstelle().transferPreise(db, MANDANT, KanalUmgebung.Worker(), 1);

            // both prices of the room, period and rate plan are sent, one per person count
            Assert.Equal(69m, decimal.Parse(kanal.Empfangen.Single(x => x.Art == "Preis" && x.Zimmer == "EZ" && x.Personen == "1").Wert, System.Globalization.CultureInfo.InvariantCulture));
            // The person count tells the two messages apart; without it Single would find two.
            Meldung m = kanal.Empfangen.Single(x => x.Art == "Preis" && x.Zimmer == "EZ" && x.Personen == "2");
            Assert.Equal("10", m.Rate);
            // The value is parsed with the invariant culture, so the channel must receive a
            // decimal point and never a comma.
            Assert.Equal(89.5m, decimal.Parse(m.Wert, System.Globalization.CultureInfo.InvariantCulture));
            Assert.Equal("2", m.Personen);
            Assert.Equal(von.AddDays(9), m.Bis);
            Assert.Empty(new OtaPreiseBean(db).getOtaPreise(MANDANT, "DRATATRA"));
        }

        [Fact]
        public void Preise_werden_auch_mit_Dezimalpunkt_richtig_gesendet()
        {
            database db = u.Db();
            DateTime von = KanalUmgebung.NaechsterMonat();
            // Its own room code DZP, so the message cannot be confused with the EZ prices above.
            u.PreisEinstellen(db, MANDANT, "DRATATRA", "DZP", "10", von, von.AddDays(9), 1, 89.5);
            // Runs the transfer under a culture with "." as the decimal separator and "," as the
            // group separator, to check that 89.5 is still sent as 89.5 and not read as 895.
            KanalUmgebung.MitDezimalpunkt(() => Schnittstelle().transferPreise(db, MANDANT, KanalUmgebung.Worker(), 1));

            Assert.Equal(89.5m, decimal.Parse(kanal.Empfangen.Single(x => x.Art == "Preis" && x.Zimmer == "DZP").Wert, System.Globalization.CultureInfo.InvariantCulture));
        }

        [Fact]
        public void Konditionen_werden_gesendet()
        {
            database db = u.Db();
            DateTime von = KanalUmgebung.NaechsterMonat();
            // Arrival 1, departure 0 and a minimum stay of 3, over three days from the first of
            // next month.
            u.KonditionEinstellen(db, MANDANT, "DRATATRA", "FW", "10", "Anreise", von, von.AddDays(2), 1);
            u.KonditionEinstellen(db, MANDANT, "DRATATRA", "FW", "10", "Abreise", von, von.AddDays(2), 0);
            u.KonditionEinstellen(db, MANDANT, "DRATATRA", "FW", "10", "Mintage", von, von.AddDays(2), 3);

            Schnittstelle().transferKonditionen(db, MANDANT, KanalUmgebung.Worker(), 1);

            // Flag 1 is sent as "Open" and flag 0 as "Close".
            Assert.Equal("Open", kanal.Kondition("FW", "10", von.AddDays(1), "Anreise"));
            Assert.Equal("Close", kanal.Kondition("FW", "10", von.AddDays(1), "Abreise"));
            // The minimum stay is present on the period's last day, so the end date counts as
            // included.
            Assert.Equal("3", kanal.Kondition("FW", "10", von.AddDays(2), "MinLOS"));
            // Nothing is sent for the day after the period.
            Assert.Null(kanal.Kondition("FW", "10", von.AddDays(3), "Anreise"));
            Assert.Empty(new OtaKonditionenBean(db).getOtaKonditionen(MANDANT, "DRATATRA"));
        }

        [Fact]
        public void Buchung_und_Storno_werden_abgeholt()
        {
            database db = u.Db();
            // D-100 is new and D-101 cancelled, for room DZ and rate 10.
            KanalUmgebung.BuchungenAnlegen(kanal, "D-100", "D-101", "DZ", "10");
            DateTime letzte = DateTime.Now;

            Schnittstelle().getBuchungen(db, MANDANT, KanalUmgebung.Worker(), 1, ref letzte);

            OtaBuchungenBean bean = new OtaBuchungenBean(db);
            // Unlike Dirs21, the booking is stored under the plain reservation id.
            OtaBuchungenStruct neu = bean.get("DRATATRA", "D-100", 0);
            Assert.Equal(Constants.STATUS_GUELTIG, neu.Status);
            Assert.Equal(Constants.OTA_STATUS_NEW_TOINSERT, neu.Status4Work);
            Assert.Equal(2, neu.AnzahlErwachsene);
            Assert.Equal("4", neu.AlterKinder);
            Assert.Equal("Muster, Max", neu.Gastname);
            // Compared to two decimal places; the channel's total is 240.50.
            Assert.Equal(240.50, neu.Gesamtpreis, 2);
            // The fixture books arrival ten days from today.
            Assert.Equal(DateTime.Today.AddDays(10), neu.Von.Date);
            OtaBuchungenStruct storno = bean.get("DRATATRA", "D-101", 0);
            Assert.Equal(Constants.STATUS_STORNIERT, storno.Status);
            Assert.Equal(Constants.OTA_STATUS_STORNO_TODO, storno.Status4Work);
        }

        [Fact]
        public void Kataloge_fuer_die_Zuordnung()
        {
            // DRATATRA rooms carry a separate code next to the id and name.
            kanal.Zimmer.Add(new Zimmer { Id = "501", Code = "DZK", Name = "Doppelzimmer Komfort" });
            kanal.Raten.Add(new Rate { Id = "61", Code = "STD", Name = "Standard" });
            kanal.Extras.Add(new Extra { Id = "7", Name = "Frühstück", Preis = 12.5m, Art = "perPerson" });

            List<OtaDRATATRALeistungenStruct> zimmer = Schnittstelle().getKategorien();
            List<OtaDRATATRARoomRateStruct> raten = Schnittstelle().getRoomRates();
            List<OtaDRATATRAServicesStruct> extras = Schnittstelle().getExtras();

            // The room id stays a string here, while the code becomes TypCode.
            OtaDRATATRALeistungenStruct z = zimmer.Single(x => x.RoomID == "501");
            Assert.Equal("DZK", z.TypCode);
            Assert.Equal("Doppelzimmer Komfort", z.Bezeichnung);
            Assert.Contains(raten, r => r.RatePlanID == "61" && r.RatePlanName == "Standard");
            // The extra's id is parsed to an integer.
            OtaDRATATRAServicesStruct e = extras.Single(x => x.Id == 7);
            Assert.Equal("Frühstück", e.Title);
            Assert.Equal(12.5, e.Price);
        }
    }
}
