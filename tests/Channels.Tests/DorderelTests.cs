/*
 * Runs each transfer of OtaDorderelInterface against the shared local channel server. Each test
 * checks both the messages the channel received and what stays queued in the database.
 * Availability, prices and conditions are queued through the KanalUmgebung helpers under the
 * external system "Dorderel". Bookings are placed on the channel with BuchungenAnlegen and fetched
 * with getBuchungen. The constructor sets the login the server accepts to match the one
 * Schnittstelle sends. One test sets kanal.Ablehnen to make the channel refuse, and resets it in
 * finally, because the whole collection shares the channel data.
 */
using System;
using System.Linq;
using ChannelServer;
using myAccomodation;
using OTADorderel;
using Xunit;

namespace Channels.Tests
{
    /// <summary>Dorderel (017): the jobs of the main window's Dorderel worker.</summary>
    [Collection("Kanaele")]
    public class DorderelTests
    {
        /// <summary>
        /// The refusal test uses MANDANT + 100, so its open rows stay apart from the rows the other
        /// tests expect to be cleared.
        /// </summary>
        private const int MANDANT = 45;
        private readonly KanalUmgebung u;
        private readonly KanalDaten kanal;

        public DorderelTests(KanalUmgebung u)
        {
            this.u = u;
            kanal = u.Server[KanalServer.DORDEREL];
            // Must equal RequestorName and RequestorPassword below, joined by a colon.
            u.Server.DorderelZugang = "hotel45:geheim";
        }

        private static OtaDorderelInterface Schnittstelle()
        {
            return new OtaDorderelInterface(new OtaDorderelLoginStruct
            {
                HotelName = "Hotel 45", HotelCode = "H45", RequestorName = "hotel45", RequestorPassword = "geheim",
            }, 10000);
        }

        [Fact]
        public void Verfuegbarkeit_wird_gesendet_und_als_uebertragen_vermerkt()
        {
            database db = u.Db();
            DateTime monat = KanalUmgebung.NaechsterMonat();
            // One month with 2 free rooms per day for room DZ.
            u.BelegungEinstellen(db, MANDANT, "Dorderel", "DZ", monat, 2);

            Schnittstelle().transferBelegungen(db, MANDANT, KanalUmgebung.Worker(), 1);

            Meldung m = kanal.Empfangen.Single(x => x.Art == "Verfuegbarkeit" && x.Zimmer == "DZ");
            Assert.Equal("2", m.Wert);
            Assert.Equal(monat, m.Von);
            Assert.Equal(monat.AddMonths(1).AddDays(-1), m.Bis);
            // The sent month is no longer pending for this client.
            Assert.Empty(new OtaBelegungBean(db).getBelegungen2TransferOnMandant(MANDANT, "Dorderel"));
        }

        [Fact]
        public void Abgelehnte_Verfuegbarkeit_und_Preise_bleiben_offen()
        {
            database db = u.Db();
            DateTime monat = KanalUmgebung.NaechsterMonat().AddMonths(1);
            u.BelegungEinstellen(db, MANDANT + 100, "Dorderel", "DZ", monat, 1);
            u.PreisEinstellen(db, MANDANT + 100, "Dorderel", "DZ", "STAY", monat, monat.AddDays(2), 1, 50);
            // While Ablehnen is set, the channel refuses the transfers. finally resets it even if
            // a call throws, since later tests share the channel.
            kanal.Ablehnen = true;
            try
            {
                Schnittstelle().transferBelegungen(db, MANDANT + 100, KanalUmgebung.Worker(), 1);
                Schnittstelle().transferPreise(db, MANDANT + 100, KanalUmgebung.Worker(), 1);
            }
            finally
            {
                kanal.Ablehnen = false;
            }

            // After the refusal, exactly one availability row and one price row are still open.
            Assert.Single(new OtaBelegungBean(db).getBelegungen2TransferOnMandant(MANDANT + 100, "Dorderel"));
            Assert.Single(new OtaPreiseBean(db).getOtaPreise(MANDANT + 100, "Dorderel"));
        }

        [Fact]
        public void Preise_werden_gesendet_und_erledigt()
        {
            database db = u.Db();
            DateTime von = KanalUmgebung.NaechsterMonat();
            u.PreisEinstellen(db, MANDANT, "Dorderel", "EZ", "STAY", von, von.AddDays(6), 1, 75.25);
            // Same room, period and rate twice: once for one person and once for two.
            u.PreisEinstellen(db, MANDANT, "Dorderel", "EZ", "STAY", von, von.AddDays(6), 2, 99);

            Schnittstelle().transferPreise(db, MANDANT, KanalUmgebung.Worker(), 1);

            // both prices of the room, period and rate plan are sent, one per person count
            Assert.Equal(99m, decimal.Parse(kanal.Empfangen.Single(x => x.Art == "Preis" && x.Zimmer == "EZ" && x.Personen == "2").Wert, System.Globalization.CultureInfo.InvariantCulture));
            Meldung m = kanal.Empfangen.Single(x => x.Art == "Preis" && x.Zimmer == "EZ" && x.Personen == "1");
            Assert.Equal("STAY", m.Rate);
            Assert.Equal(75.25m, decimal.Parse(m.Wert, System.Globalization.CultureInfo.InvariantCulture));
            // The start date is carried over unchanged.
            Assert.Equal(von, m.Von);
            // Both price rows are done after the transfer.
            Assert.Empty(new OtaPreiseBean(db).getOtaPreise(MANDANT, "Dorderel"));
        }

        [Fact]
        public void Konditionen_werden_gesendet()
        {
            database db = u.Db();
            DateTime von = KanalUmgebung.NaechsterMonat();
            // Three conditions for room FW and rate STAY over two days: Anreise with 0, Abreise
            // with 1 and Mintage with 2.
            u.KonditionEinstellen(db, MANDANT, "Dorderel", "FW", "STAY", "Anreise", von, von.AddDays(1), 0);
            u.KonditionEinstellen(db, MANDANT, "Dorderel", "FW", "STAY", "Abreise", von, von.AddDays(1), 1);
            u.KonditionEinstellen(db, MANDANT, "Dorderel", "FW", "STAY", "Mintage", von, von.AddDays(1), 2);

            Schnittstelle().transferKonditionen(db, MANDANT, KanalUmgebung.Worker(), 1);

            // The channel records Anreise 0 as Close and Abreise 1 as Open. Mintage arrives as
            // MinLOS 2, checked on the second day to show that the period's end day is included.
            Assert.Equal("Close", kanal.Kondition("FW", "STAY", von, "Anreise"));
            Assert.Equal("Open", kanal.Kondition("FW", "STAY", von, "Abreise"));
            Assert.Equal("2", kanal.Kondition("FW", "STAY", von.AddDays(1), "MinLOS"));
            Assert.Empty(new OtaKonditionenBean(db).getOtaKonditionen(MANDANT, "Dorderel"));
        }

        [Fact]
        public void Buchung_und_Storno_werden_abgeholt_und_bestaetigt()
        {
            database db = u.Db();
            KanalUmgebung.BuchungenAnlegen(kanal, "V-200", "V-201", "DZ", "STAY");
            DateTime letzte = DateTime.Now;

            Schnittstelle().getBuchungen(db, MANDANT, KanalUmgebung.Worker(), 1, ref letzte);

            OtaBuchungenBean bean = new OtaBuchungenBean(db);
            // Bookings are read back by external system and reservation id.
            OtaBuchungenStruct neu = bean.get("Dorderel", "V-200", 1);
            Assert.Equal(Constants.OTA_STATUS_NEW_TOINSERT, neu.Status4Work);
            Assert.Equal(2, neu.AnzahlErwachsene);
            // Children's ages are stored as text, so the one child aged 4 gives "4".
            Assert.Equal("4", neu.AlterKinder);
            Assert.Equal("Muster, Max", neu.Gastname);
            Assert.Equal("max@muster.example", neu.EMail);
            Assert.Equal(240.50, neu.Gesamtpreis, 2);
            OtaBuchungenStruct storno = bean.get("Dorderel", "V-201", 1);
            Assert.Equal(Constants.STATUS_STORNIERT, storno.Status);
            Assert.Equal(Constants.OTA_STATUS_STORNO_TODO, storno.Status4Work);
            // Both were confirmed, so the channel hands them out no more.
            Assert.True(kanal.Buchungen.All(b => b.Bestaetigt));
            // One confirmation message for each of the two fetched bookings.
            Assert.Equal(2, kanal.Empfangen.Count(x => x.Art == "Bestaetigung"));
        }
    }
}
