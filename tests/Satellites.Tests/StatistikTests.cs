/*
 * Checks the monthly accommodation statistics for client 1 in two ways: the figures StatistikCore
 * computes, and what the eStatistikUebergabe form writes and shows when it fetches and submits a
 * month. Daten seeds one shared dataset once per process under a lock: one property, one room type
 * with two units, and two March 2025 stays from two countries. Every test calls it first, so the
 * test order does not matter. Uebertrage drives the form by invoking its private click handlers
 * through reflection. While the submit handler runs, a timer closes any other form that opens.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using myAccomodation;
using myAccomodationStatCore;
using TestShared;
using Xunit;

namespace Satellites.Tests
{
    /// <summary>
    /// eStatistik (018): the month's figures from the database and their submission through the form,
    /// against the SQL Server stand-in and the stand-in of the statistics office's client.
    /// </summary>
    public class StatistikTests
    {
        /// <summary>
        /// Equals the literal mandantid 1 written by every insert below, so the queries and the
        /// form find the seeded rows.
        /// </summary>
        const int Mandant = 1;
        /// <summary>
        /// sperre guards angelegt, so tests that run in parallel seed the shared database only
        /// once. landA and landB keep the chosen country ids for later calls.
        /// </summary>
        static readonly object sperre = new object();
        static bool angelegt;
        static int landA, landB;

        /// <summary>One room type with two units (2 beds each); in March 2025 two stays from two countries.</summary>
        static database Daten()
        {
            // Each call gets its own database object, but all of them point at the one database
            // that TestDatenbank creates per run.
            database db = TestDatenbank.Oeffnen();
            lock (sperre)
            {
                // Later callers return without inserting again, so the counts asserted below stay
                // fixed however many tests run.
                if (angelegt) return db;
                // The lowest and highest landid among countries with a statistics number give two
                // distinct countries whenever more than one such country exists.
                landA = (int)db.aSelectSQL("select min(landid) from laender where statlandnr > 0")[0].getValue();
                landB = (int)db.aSelectSQL("select max(landid) from laender where statlandnr > 0")[0].getValue();
                // The property row carries the reporter id M4711, which
                // UebertragungLiefertProtokoll expects to find in the request.
                Sql(db, "insert into objekte (mandantid, hausname, strasse, plz, ort, telefon, telefax, mobil, homepage, email, titel, anrede, ansprechpartner, apemail, lastchange, lastchangeuserid, statmelderid, statbetrnr, statbundesland, statbetrart, statpassword, landid) values (1, 'Haus am See', 'Seeweg 1', '79100', 'Freiburg', '', '', '', '', '', '', '', '', '', '01.01.2025', 1, 'M4711', 'B1', 8, 11, 'geheim', 45)");
                Sql(db, "insert into leistungen (mandantid, leistungsart, leistungskategorie, nummer, bezeichnung, gueltigab, gueltigbis, minpers, maxpers, davonzusatzbetten, minerw, maxerw, minkinder, maxkinder, dtvfw, betten, wohneinheiten, schlafraeume, wschlafraeume, groesse, lastchange, lastchangeuserid) values (1, 1, 1, '1', 'Doppelzimmer', '01.01.2020', '31.12.2030', 1, 2, 0, 1, 2, 0, 0, 0, 2, 1, 1, 0, 20, '01.01.2025', 1)");
                // Seeding runs once under the lock, so max(id) is the row just inserted. The same
                // holds for the later max(id) lookups.
                int leistung = (int)db.aSelectSQL("select max(id) from leistungen")[0].getValue();
                // Creates two units, numbered 1 and 2, for the one room type. Two units of 2 beds
                // each give the 4 beds asserted later.
                for (int i = 1; i <= 2; i++)
                    Sql(db, string.Format("insert into leistungseinheit (leistungid, nummer, bezeichnung, beschreibung, etage, lastchange, lastchangeuserid, status) values ({0}, '{1}', 'Zimmer {1}', '', 1, '01.01.2025', 1, 0)", leistung, i));
                // einheit is the second unit and einheit - 1 the first, which relies on the two
                // ids being consecutive.
                int einheit = (int)db.aSelectSQL("select max(id) from leistungseinheit")[0].getValue();
                // Stay from 3 to 7 March: 4 nights for 2 persons, so 2 arrivals and 8 overnight
                // stays in landA.
                Aufenthalt(db, leistung, einheit - 1, landA, "03.03.2025", "07.03.2025", 2);
                // Stay from 10 to 12 March: 2 nights for 1 person, so 1 arrival and 2 overnight
                // stays in landB.
                Aufenthalt(db, leistung, einheit, landB, "10.03.2025", "12.03.2025", 1);
                angelegt = true;
            }
            return db;
        }

        /// <summary>
        /// Writes one stay as three linked rows: a booking, an occupancy of the unit from von 13:00
        /// to bis 11:00, and a booking position that holds the person count. Each new id is looked
        /// up by max(id).
        /// </summary>
        static void Aufenthalt(database db, int leistung, int einheit, int land, string von, string bis, int personen)
        {
            // The guest's residence and nationality are both set to land, so each stay counts for
            // exactly one country.
            Sql(db, string.Format("insert into buchungen (gastid, anredeid, firma, vorname, nachname, strasse, plz, ort, landid, staatsangehid, stornogrund, stornouser, besonderheit, lastchange, lastchangeuser, status) values (0, 0, '', 'Max', 'Gast', 'Weg 1', '12345', 'Ort', {0}, {0}, '', 0, '', '01.01.2025', 1, 0)", land));
            int buchung = (int)db.aSelectSQL("select max(id) from buchungen")[0].getValue();
            Sql(db, string.Format("insert into belegungen (mandantid, leistungid, leistungseinheitid, von, bis, info, buchungskanal, lastchange, lastchangeuser, status, reservierung) values (1, {0}, {1}, '{2} 13:00:00', '{3} 11:00:00', '', 0, '01.01.2025', 1, 0, 0)", leistung, einheit, von, bis));
            int belegung = (int)db.aSelectSQL("select max(id) from belegungen")[0].getValue();
            Sql(db, string.Format("insert into buchungpos (mandantid, buchungid, belegungid, leistungid, leistungseinheitid, anzpers, arrangementid, preisgruppe, tagespreis, gesamtpreis, fvabgabe, anznaechte, storniert, stornogrund, stornouser, lastchange, lastchangeuser, status) values (1, {0}, {1}, {2}, {3}, {4}, 0, 0, 80, 320, 0, 4, '01.01.1900', '', 0, '01.01.2025', 1, 0)", buchung, belegung, leistung, einheit, personen));
        }

        static void Sql(database db, string sql)
        {
            // The SQL text is the failure message, so a rejected insert shows which statement
            // failed.
            Assert.True(db.execute(sql), sql);
        }

        /// <summary>
        /// Expected March 2025 figures: 4 beds (2 units × 2), 2 rooms and 62 room-days (2 rooms ×
        /// 31 days). Arrivals are 3 (2 + 1 persons) and overnight stays are 10 (4 × 2 + 2 × 1).
        /// </summary>
        [Fact]
        public void MonatswerteMitGaestenAusZweiLaendern()
        {
            StatistikCoreStruct werte = new StatistikCore(Daten()).getWerte(Mandant, 2025, 3);
            Assert.Equal(4, werte.dBettenGesamt);
            Assert.Equal(2, werte.dZimmerGesamt);
            Assert.Equal(62, werte.dZimmerTage);
            Assert.Equal(3, werte.dAGesamt);
            Assert.Equal(4 * 2 + 2 * 1, werte.dblUGesamt);
            Assert.Equal(2, werte.htLaenderZahlen.Count);
            // The country with 2 arrivals is landA's stay, with 4 nights × 2 persons = 8.
            Assert.Equal(8, werte.htLaenderZahlen.Values.First(l => l.dAGesamt == 2).dblUGesamt);
        }

        /// <summary>Fetches and submits a month through the form, closing its message boxes as a user would.</summary>
        static eStatistikUebergabe Uebertrage(int monat, out string ordner)
        {
            // A fresh folder per call lets each test find exactly one request file with Single.
            ordner = Path.Combine(Path.GetTempPath(), "estat_" + Guid.NewGuid().ToString("N"));
            var form = new eStatistikUebergabe(Daten(), Mandant, "5.0", ordner);
            Util.selectComboBoxValue(Feld<ComboBox>(form, "cbJahr"), 2025);
            Util.selectComboBoxValue(Feld<ComboBox>(form, "cbMonat"), monat);
            // The handler is invoked directly with a null sender, just as a click on the fetch
            // button would call it.
            Rufe(form, "btnErmitteln_Click");
            // The submit handler blocks in message boxes. The timer ticks inside their message
            // loop every 200 ms and closes every open form except the one under test.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList()) f.Close();
            };
            timer.Start();
            Rufe(form, "tsbtnDatenUebertragen_Click");
            // Stopped once submission returns, so it cannot close forms opened later.
            timer.Stop();
            return form;
        }

        /// <summary>
        /// Looks the field up on the runtime type only, with no walk up the base types. A name that
        /// is not found there throws a NullReferenceException instead of returning null.
        /// </summary>
        static T Feld<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        static void Rufe(object o, string name)
        {
            // Handlers have the (object, EventArgs) signature, so they get null and
            // EventArgs.Empty.
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void UebertragungLiefertProtokoll()
        {
            var form = Uebertrage(3, out string ordner);
            string anfrage = File.ReadAllText(Directory.GetFiles(Path.Combine(ordner, "estatistik"), "request_*.xml").Single());
            Assert.Contains("<kennung klasse=\"MELDID\">M4711</kennung>", anfrage);
            // Splitting on the attribute and subtracting one counts its occurrences: one per
            // country, so 2.
            Assert.Equal(2, anfrage.Split(new[] { "name=\"WohnsitzLand\"" }, StringSplitOptions.None).Length - 1);
            Assert.Single(Directory.GetFiles(Path.Combine(ordner, "estatistik"), "success_*.xml"));
            Assert.Equal("ok", Feld<Label>(form, "labelDaten").Text);
            Assert.Equal("angenommen und ok", Feld<Label>(form, "labelDokument").Text);
        }

        [Fact]
        public void MonatOhneGaesteWirdUebertragen()
        {
            // April has no stays. The request must still be accepted even though it carries no
            // country entries.
            var form = Uebertrage(4, out string ordner);
            string anfrage = File.ReadAllText(Directory.GetFiles(Path.Combine(ordner, "estatistik"), "request_*.xml").Single());
            Assert.DoesNotContain("WohnsitzLand", anfrage);
            Assert.Single(Directory.GetFiles(Path.Combine(ordner, "estatistik"), "success_*.xml"));
        }
    }
}
