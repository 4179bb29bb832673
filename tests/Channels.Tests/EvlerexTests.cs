/*
 * Tests the EvleRex jobs against the local channel server of the shared KanalUmgebung fixture. The
 * flow matches the other channel classes: queue rows, run one OtaInterface method, then check what
 * the server recorded, what remains queued and the last otaTransLog result. Three differences show
 * here. The end date of availability is exclusive, the rate plan code is empty throughout, and
 * getBuchungen returns an array of errors instead of taking a ref date. A successful fetch yields
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ChannelServer;
using myAccomodation;
using OTAEvleRex;
using Xunit;

namespace Channels.Tests
{
    /// <summary>EvleRex (012, SOAP): the jobs of the main window's EvleRex worker and of the client settings.</summary>
    [Collection("Kanaele")]
    public class EvlerexTests
    {
        /// <summary>
        /// Client number of this class; the refusal test adds 100 to keep its rows separate.
        /// </summary>
        private const int MANDANT = 43;
        private readonly KanalUmgebung u;
        private readonly KanalDaten kanal;

        /// <summary>
        /// Receives the collection fixture and picks the EvleRex data of its server.
        /// </summary>
        public EvlerexTests(KanalUmgebung u)
        {
            this.u = u;
            kanal = u.Server[KanalServer.EVLEREX];
        }

        private static OtaInterface Schnittstelle()
        {
            // HausId 4711 is also the hotel code under which this channel's log rows are looked
            // up.
            return new OtaInterface(new OtaLoginStruct { HausId = 4711, Kennung = "haus43", Hausname = "Haus 43", UserId = 43 });
        }

        [Fact]
        public void Verfuegbarkeit_wird_gesendet_und_als_uebertragen_vermerkt()
        {
            database db = u.Db();
            DateTime monat = KanalUmgebung.NaechsterMonat();
            // Room 11, four free rooms on every day of next month.
            u.BelegungEinstellen(db, MANDANT, "Evlerex", "11", monat, 4);

            Schnittstelle().transferBelegungen(db, MANDANT, KanalUmgebung.Worker(), 1);

            Meldung m = kanal.Empfangen.Single(x => x.Art == "Verfuegbarkeit" && x.Zimmer == "11");
            Assert.Equal("4", m.Wert);
            Assert.Equal(monat, m.Von);
            // This channel takes the end date as the day after the last night.
            Assert.Equal(monat.AddMonths(1), m.Bis);
            Assert.Empty(new OtaBelegungBean(db).getBelegungen2TransferOnMandant(MANDANT, "Evlerex"));
            // The newest log row for hotel code "4711" must report that the channel took the data.
            Assert.Equal(1, u.LetztesProtokoll(db, "Evlerex", "4711"));
        }

        [Fact]
        public void Abgelehnte_Verfuegbarkeit_und_Preise_bleiben_offen_und_werden_als_Fehler_protokolliert()
        {
            database db = u.Db();
            // One month further out and client number +100, so these rows stay apart from the
            // other tests' rows.
            DateTime monat = KanalUmgebung.NaechsterMonat().AddMonths(1);
            u.BelegungEinstellen(db, MANDANT + 100, "Evlerex", "15", monat, 1);
            // Empty rate plan code, two days, one person, price 50.
            u.PreisEinstellen(db, MANDANT + 100, "Evlerex", "15", "", monat, monat.AddDays(2), 1, 50);
            // The finally block switches refusal off again so later tests on the shared server are
            // not refused.
            kanal.Ablehnen = true;
            try
            {
                // Prices go first and availability second, so the newest log row comes from the
                // availability transfer.
                Schnittstelle().transferPreise(db, MANDANT + 100, KanalUmgebung.Worker(), 1);
                Schnittstelle().transferBelegungen(db, MANDANT + 100, KanalUmgebung.Worker(), 1);
            }
            finally
            {
                kanal.Ablehnen = false;
            }

            // Both the refused price and the refused month stay queued.
            Assert.Single(new OtaPreiseBean(db).getOtaPreise(MANDANT + 100, "Evlerex"));
            Assert.Single(new OtaBelegungBean(db).getBelegungen2TransferOnMandant(MANDANT + 100, "Evlerex"));
            Assert.Equal(0, u.LetztesProtokoll(db, "Evlerex", "4711"));
        }

        [Fact]
        public void Preise_werden_gesendet_und_erledigt()
        {
            database db = u.Db();
            DateTime von = KanalUmgebung.NaechsterMonat();
            // Room 12, fourteen days, two persons, price 110.
            u.PreisEinstellen(db, MANDANT, "Evlerex", "12", "", von, von.AddDays(13), 2, 110);

            Schnittstelle().transferPreise(db, MANDANT, KanalUmgebung.Worker(), 1);

            Meldung m = kanal.Empfangen.Single(x => x.Art == "Preis" && x.Zimmer == "12");
            // Parsed with the invariant culture, so the value must be sent with a decimal point.
            Assert.Equal(110m, decimal.Parse(m.Wert, System.Globalization.CultureInfo.InvariantCulture));
            Assert.Equal("2", m.Personen);
            // Unlike availability, the price period's end date is passed on as stored.
            Assert.Equal(von.AddDays(13), m.Bis);
            Assert.Empty(new OtaPreiseBean(db).getOtaPreise(MANDANT, "Evlerex"));
        }

        [Fact]
        public void Preise_werden_auch_mit_Dezimalpunkt_richtig_gesendet()
        {
            database db = u.Db();
            DateTime von = KanalUmgebung.NaechsterMonat();
            u.PreisEinstellen(db, MANDANT, "Evlerex", "16", "", von, von.AddDays(9), 1, 89.5);
            // Runs the transfer under a culture with "." as the decimal separator, to check that
            // 89.5 is not sent as 895.
            KanalUmgebung.MitDezimalpunkt(() => Schnittstelle().transferPreise(db, MANDANT, KanalUmgebung.Worker(), 1));

            Assert.Equal(89.5m, decimal.Parse(kanal.Empfangen.Single(x => x.Art == "Preis" && x.Zimmer == "16").Wert, System.Globalization.CultureInfo.InvariantCulture));
        }

        [Fact]
        public void Konditionen_werden_gesendet()
        {
            database db = u.Db();
            DateTime von = KanalUmgebung.NaechsterMonat();
            // Arrival flag 0 and a minimum stay of 2 over five days for room 13.
            u.KonditionEinstellen(db, MANDANT, "Evlerex", "13", "", "Anreise", von, von.AddDays(4), 0);
            u.KonditionEinstellen(db, MANDANT, "Evlerex", "13", "", "Mintage", von, von.AddDays(4), 2);

            Schnittstelle().transferKonditionen(db, MANDANT, KanalUmgebung.Worker(), 1);

            // Flag 0 is sent as "Close", checked on the period's last day.
            Assert.Equal("Close", kanal.Kondition("13", "", von.AddDays(4), "Anreise"));
            // The minimum stay is checked on the first day.
            Assert.Equal("2", kanal.Kondition("13", "", von, "MinLOS"));
            Assert.Empty(new OtaKonditionenBean(db).getOtaKonditionen(MANDANT, "Evlerex"));
        }

        [Fact]
        public void Buchung_und_Storno_werden_abgeholt_und_bestaetigt()
        {
            database db = u.Db();
            // E-300 is a new booking and E-301 a cancellation, for room 14 with no rate plan.
            KanalUmgebung.BuchungenAnlegen(kanal, "E-300", "E-301", "14", "");

            // This interface reports problems by return value: null means no errors.
            string[] fehler = Schnittstelle().getBuchungen(db, MANDANT, KanalUmgebung.Worker(), 1);

            Assert.Null(fehler);
            OtaBuchungenBean bean = new OtaBuchungenBean(db);
            OtaBuchungenStruct neu = bean.get("Evlerex", "E-300", 0);
            Assert.Equal(Constants.OTA_STATUS_NEW_TOINSERT, neu.Status4Work);
            Assert.Equal(2, neu.AnzahlErwachsene);
            // One child, aged 4, from the fixture's default booking.
            Assert.Equal(1, neu.AnzahlKinder);
            Assert.Equal("4", neu.AlterKinder);
            Assert.Equal("Muster, Max", neu.Gastname);
            Assert.Equal(240.50, neu.Gesamtpreis, 2);
            // The room code of the booking becomes the external room category id.
            Assert.Equal("14", neu.ExtLeistungId);
            OtaBuchungenStruct storno = bean.get("Evlerex", "E-301", 0);
            Assert.Equal(Constants.STATUS_STORNIERT, storno.Status);
            Assert.Equal(Constants.OTA_STATUS_STORNO_TODO, storno.Status4Work);
            // Each fetched booking, the cancellation included, must be confirmed to the channel.
            Assert.True(kanal.Buchungen.All(b => b.Bestaetigt));
        }

        [Fact]
        public void Buchung_ohne_Vornamen_wird_abgeholt()
        {
            database db = u.Db();
            KanalUmgebung.BuchungenAnlegen(kanal, "E-310", "E-311", "14", "");
            // Blank first name on the new booking.
            kanal.Buchungen.Single(b => b.ResId == "E-310").Vorname = "";

            Assert.Null(Schnittstelle().getBuchungen(db, MANDANT, KanalUmgebung.Worker(), 1));
            // With no first name, the guest name is just the last name, with no comma.
            Assert.Equal("Muster", new OtaBuchungenBean(db).get("Evlerex", "E-310", 0).Gastname);
            // The cancellation of the same fetch is still stored.
            Assert.NotNull(new OtaBuchungenBean(db).get("Evlerex", "E-311", 0));
        }

        [Fact]
        public void Zimmerkategorien_fuer_die_Zuordnung()
        {
            // Room category 21 with code DZ and five rooms.
            kanal.Zimmer.Add(new Zimmer { Id = "21", Code = "DZ", Name = "Doppelzimmer", Anzahl = 5 });

            List<OtaLeistungenStruct> l = Schnittstelle().listKategorien();

            // KatId is the room id parsed to an integer, and the count is taken from the server's
            // Anzahl.
            OtaLeistungenStruct z = l.Single(x => x.KatId == 21);
            Assert.Equal("Doppelzimmer", z.Bezeichnung);
            Assert.Equal("DZ", z.TypCode);
            Assert.Equal(5, z.Anzahl);
        }
    }
}
