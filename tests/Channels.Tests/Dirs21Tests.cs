/*
 * Tests the Dirs21 jobs against the local channel server held by the shared KanalUmgebung fixture.
 * Each test queues rows in the test database through the fixture's helpers and runs one method of
 * OtaDirs21Interface. It then checks three things: what the server recorded (Empfangen, Kondition,
 * Buchungen), whether the queue rows were cleared or left open, and the last otaTransLog result.
 * Every class in the "Kanaele" collection shares one server and one database, so each test uses
 * its own client number or room code to keep its Single lookups unambiguous. Tests that switch the
 * server to refusing or move the static URL restore it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ChannelServer;
using myAccomodation;
using OTADirs21;
using Xunit;

namespace Channels.Tests
{
    /// <summary>DIRS21 (015, JSON): the jobs of the main window's Dirs21 worker and of the client settings.</summary>
    [Collection("Kanaele")]
    public class Dirs21Tests
    {
        /// <summary>
        /// Client number of this class; the refusal and unreachable tests add 100 and 200 so their
        /// queue rows stay apart from the others in the shared database.
        /// </summary>
        private const int MANDANT = 44;
        /// <summary>
        /// Sent as the login's property id; as the string "4400" it is also the hotel code under
        /// which LetztesProtokoll finds this channel's log rows.
        /// </summary>
        private const int PROPERTY = 4400;
        private readonly KanalUmgebung u;
        private readonly KanalDaten kanal;

        /// <summary>
        /// xUnit injects the one fixture instance of the "Kanaele" collection, so every test here
        /// sees the same server and its accumulated messages.
        /// </summary>
        public Dirs21Tests(KanalUmgebung u)
        {
            this.u = u;
            kanal = u.Server[KanalServer.DIRS21];
        }

        private static OtaDirs21Interface Schnittstelle()
        {
            // A fresh interface per call, so no state carries over between jobs within a test.
            return new OtaDirs21Interface(new OtaDirs21LoginStruct { propertyID = PROPERTY, propertyPassword = "pw" }, 10000);
        }

        [Fact]
        public void Verfuegbarkeit_wird_gesendet_protokolliert_und_vermerkt()
        {
            database db = u.Db();
            DateTime monat = KanalUmgebung.NaechsterMonat();
            // Queues one month for room 101 with five free rooms on every day.
            u.BelegungEinstellen(db, MANDANT, "Dirs21", "101", monat, 5);

            Schnittstelle().transferBelegungen(db, MANDANT, KanalUmgebung.Worker(), 1);

            // Single fails if any earlier test also sent availability for room 101, so room codes
            // must stay unique across the shared server.
            Meldung m = kanal.Empfangen.Single(x => x.Art == "Verfuegbarkeit" && x.Zimmer == "101");
            Assert.Equal("5", m.Wert);
            Assert.Equal(monat, m.Von);
            // Dirs21 receives an inclusive end date: for a month starting on the 1st,
            // AddMonths(1).AddDays(-1) is that month's last day.
            Assert.Equal(monat.AddMonths(1).AddDays(-1), m.Bis);
            // An empty queue shows the row was marked as transferred.
            Assert.Empty(new OtaBelegungBean(db).getBelegungen2TransferOnMandant(MANDANT, "Dirs21"));
            // LetztesProtokoll returns the newest log row for this hotel code; 1 means the channel
            // took the data.
            Assert.Equal(1, u.LetztesProtokoll(db, "Dirs21", PROPERTY.ToString()));
        }

        [Fact]
        public void Abgelehnte_Verfuegbarkeit_bleibt_offen_und_wird_als_Fehler_protokolliert()
        {
            database db = u.Db();
            // One month further out than the first test, so this month cannot collide with its
            // rows.
            DateTime monat = KanalUmgebung.NaechsterMonat().AddMonths(1);
            u.BelegungEinstellen(db, MANDANT + 100, "Dirs21", "102", monat, 1);
            // Set the server to refuse; the finally block resets it because every later test on
            // the shared server would otherwise be refused too.
            kanal.Ablehnen = true;
            try
            {
                Schnittstelle().transferBelegungen(db, MANDANT + 100, KanalUmgebung.Worker(), 1);
            }
            finally
            {
                kanal.Ablehnen = false;
            }

            // The refused month stays queued for the next run.
            Assert.Single(new OtaBelegungBean(db).getBelegungen2TransferOnMandant(MANDANT + 100, "Dirs21"));
            Assert.Equal(0, u.LetztesProtokoll(db, "Dirs21", PROPERTY.ToString()));
        }

        [Fact]
        public void Verfuegbarkeit_bleibt_offen_wenn_der_Kanal_nicht_erreichbar_ist()
        {
            database db = u.Db();
            u.BelegungEinstellen(db, MANDANT + 200, "Dirs21", "106", KanalUmgebung.NaechsterMonat().AddMonths(2), 1);
            // Keep the static address so the finally block can put it back for the other tests.
            string url = OtaDirs21Interface.DIRS21_URL;
            // nothing listens on port 1 of this machine
            OtaDirs21Interface.DIRS21_URL = "http://127.0.0.1:1/api/default/";
            try
            {
                Schnittstelle().transferBelegungen(db, MANDANT + 200, KanalUmgebung.Worker(), 1);
                // A connection failure must also leave the month queued rather than marking it
                // sent.
                Assert.Single(new OtaBelegungBean(db).getBelegungen2TransferOnMandant(MANDANT + 200, "Dirs21"));
            }
            finally
            {
                OtaDirs21Interface.DIRS21_URL = url;
            }
            Assert.Equal(0, u.LetztesProtokoll(db, "Dirs21", PROPERTY.ToString()));
        }

        [Fact]
        public void Preise_werden_gesendet_und_erledigt()
        {
            database db = u.Db();
            DateTime von = KanalUmgebung.NaechsterMonat();
            // The price row refers to a newly created room category instead of the helper's
            // default id 1.
            int leistung = u.LeistungAnlegen(db, MANDANT, "D21-EZ");
            // Rate plan "55", five days from the first of next month, two persons, price 120.
            u.PreisEinstellen(db, MANDANT, "Dirs21", "103", "55", von, von.AddDays(4), 2, 120, leistung);

            Schnittstelle().transferPreise(db, MANDANT, KanalUmgebung.Worker(), 1);

            Meldung m = kanal.Empfangen.Single(x => x.Art == "Preis" && x.Zimmer == "103");
            Assert.Equal("55", m.Rate);
            Assert.Equal("120", m.Wert);
            Assert.Equal("2", m.Personen);
            // The price period's end date is passed through unchanged.
            Assert.Equal(von.AddDays(4), m.Bis);
            Assert.Empty(new OtaPreiseBean(db).getOtaPreise(MANDANT, "Dirs21"));
        }

        [Fact]
        public void Konditionen_werden_gesendet()
        {
            database db = u.Db();
            DateTime von = KanalUmgebung.NaechsterMonat();
            // Arrival flag 1, departure flag 0 and a minimum stay of 2, each over the same three
            // days.
            u.KonditionEinstellen(db, MANDANT, "Dirs21", "104", "55", "Anreise", von, von.AddDays(2), 1);
            u.KonditionEinstellen(db, MANDANT, "Dirs21", "104", "55", "Abreise", von, von.AddDays(2), 0);
            u.KonditionEinstellen(db, MANDANT, "Dirs21", "104", "55", "Mintage", von, von.AddDays(2), 2);

            Schnittstelle().transferKonditionen(db, MANDANT, KanalUmgebung.Worker(), 1);

            // The flags are inverted into closed-to flags: arrival 1 becomes CTA "False" and
            // departure 0 becomes CTD "True", on the last day and the first day of the period
            // alike.
            Assert.Equal("False", kanal.Kondition("104", "55", von.AddDays(2), "CTA"));
            Assert.Equal("True", kanal.Kondition("104", "55", von, "CTD"));
            Assert.Equal("2", kanal.Kondition("104", "55", von.AddDays(1), "MinLos"));
            Assert.Empty(new OtaKonditionenBean(db).getOtaKonditionen(MANDANT, "Dirs21"));
        }

        [Fact]
        public void Buchung_und_Storno_werden_abgeholt_und_bestaetigt()
        {
            database db = u.Db();
            // R-400 is a new booking and R-401 a cancellation, both for room 105 and rate 55.
            KanalUmgebung.BuchungenAnlegen(kanal, "R-400", "R-401", "105", "55");
            // Adds a second child aged 12 next to the default child aged 4.
            kanal.Buchungen.Single(b => b.ResId == "R-400").KinderAlter.Add(12);
            // Passed by ref, so the fetch can move the time of the last fetch forward.
            DateTime letzte = DateTime.Now;

            Schnittstelle().getBuchungen(db, MANDANT, KanalUmgebung.Worker(), 1, ref letzte);

            OtaBuchungenBean bean = new OtaBuchungenBean(db);
            // The stored external id joins the reservation id and the room code with a colon.
            OtaBuchungenStruct neu = bean.get("Dirs21", "R-400:105", 0);
            Assert.Equal(Constants.OTA_STATUS_NEW_TOINSERT, neu.Status4Work);
            Assert.Equal(2, neu.AnzahlErwachsene);
            Assert.Equal(2, neu.AnzahlKinder);
            // Children's ages are stored joined by semicolons, in the order the booking lists
            // them.
            Assert.Equal("4;12", neu.AlterKinder);
            Assert.Equal("Muster, Max", neu.Gastname);
            Assert.Equal("55", neu.RatePlanID);
            OtaBuchungenStruct storno = bean.get("Dirs21", "R-401:105", 0);
            Assert.Equal(Constants.STATUS_STORNIERT, storno.Status);
            Assert.Equal(Constants.OTA_STATUS_STORNO_TODO, storno.Status4Work);
            // Every fetched booking, the cancellation included, must be confirmed back to the
            // channel.
            Assert.True(kanal.Buchungen.All(b => b.Bestaetigt));
        }

        [Fact]
        public void Kataloge_fuer_die_Zuordnung()
        {
            // Catalog entries the client settings offer for mapping; the server holds their ids as
            // strings.
            kanal.Zimmer.Add(new Zimmer { Id = "201", Name = "Suite" });
            kanal.Raten.Add(new Rate { Id = "77", Name = "Frühbucher" });
            kanal.Kinder.Add(new Altersband { Id = "9", Von = 0, Bis = 5 });
            kanal.Extras.Add(new Extra { Id = "31", Name = "Parkplatz", Preis = 8.5m, Art = "2" });

            // Each catalog call builds its own interface, and the string ids come back parsed as
            // integers.
            Assert.Contains(Schnittstelle().getKategorien(), z => z.id == 201 && z.Bezeichnung == "Suite");
            Assert.Contains(Schnittstelle().getRoomRates(), r => r.Id == 77 && r.Bezeichnung == "Frühbucher");
            OtaDirs21ChildrenStruct c = Schnittstelle().getChildren().Single(x => x.Id == 9);
            Assert.Equal(0, c.AgeMin);
            Assert.Equal(5, c.AgeMax);
            OtaDirs21ServicesStruct e = Schnittstelle().getExtras().Single(x => x.Id == 31);
            Assert.Equal("Parkplatz", e.Title);
            // The decimal 8.5 arrives as the double 8.5.
            Assert.Equal(8.5, e.Price);
            Assert.Equal("2", e.Type);
        }
    }
}
