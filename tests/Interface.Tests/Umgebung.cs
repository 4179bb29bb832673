/*
 * Shared setup for the interface tests. Daten seeds one client, three revenue articles and a room
 * category into the test database once per process. It publishes their ids in static fields, which
 * Aufenthalt, Konfig and the tests read afterwards. Aufenthalt adds a checked-in stay in a new
 * room on each call, and Umsaetze reads back the revenue booked on a booking. Reflection helpers
 * reach private fields and handlers of the dialogs, and OhneMeldungsfenster lets code that opens
 * message boxes run unattended while collecting their texts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using myAccomodation;
using myAccomodationInterface;
using TestShared;
using Xunit;

// The forms share the process-wide WinForms state; one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Interface.Tests
{
    /// <summary>
    /// Test data on the SQL Server stand-in: one Mandant with three revenue articles (19 %, 7 %, 0 %),
    /// and per test a checked-in stay in a room of its own; plus helpers for the interface files.
    /// </summary>
    static class Umgebung
    {
        /// <summary>
        /// Guards both the one-time seeding and the room counter.
        /// </summary>
        static readonly object sperre = new object();
        static bool angelegt;
        /// <summary>
        /// Filled by the first Daten call and zero until then, so every user of these ids goes
        /// through Daten first.
        /// </summary>
        public static int Mandant, ArtikelV, ArtikelR, ArtikelX, Leistung;
        /// <summary>
        /// The last room number handed out; the first stay gets room 101.
        /// </summary>
        static int zimmer = 100;

        public static database Daten()
        {
            // Each call opens its own connection; only the seeding below runs once.
            database db = TestDatenbank.Oeffnen();
            lock (sperre)
            {
                if (angelegt) return db;
                Sql(db, "insert into mandanten (mandantname, status) values ('Haus am See', 0)");
                // Each id is read back as max(id) right after its insert. Artikel uses Mandant, so
                // this line must run before the three article calls.
                Mandant = Wert(db, "select max(id) from mandanten");
                ArtikelV = Artikel(db, 98400, "Restaurant 19 %", 19);
                ArtikelR = Artikel(db, 98300, "Restaurant 7 %", 7);
                ArtikelX = Artikel(db, 98200, "Sonstiges 0 %", 0);
                Sql(db, string.Format("insert into leistungen (mandantid, leistungsart, leistungskategorie, nummer, bezeichnung, gueltigab, gueltigbis, minpers, maxpers, davonzusatzbetten, minerw, maxerw, minkinder, maxkinder, dtvfw, betten, wohneinheiten, schlafraeume, wschlafraeume, groesse, lastchange, lastchangeuserid) values ({0}, 1, 1, '1', 'Doppelzimmer', '01.01.2020', '31.12.2030', 1, 2, 0, 1, 2, 0, 0, 0, 2, 1, 1, 0, 20, '01.01.2025', 1)", Mandant));
                Leistung = Wert(db, "select max(id) from leistungen");
                // Set only after every insert has succeeded. A failing Sql call asserts and leaves
                // the flag false, so the next call seeds again.
                angelegt = true;
            }
            return db;
        }

        /// <summary>
        /// Creates a revenue account with the given tax rate and an additional service of the
        /// client booked to it. Returns the service's id, which the interface settings store as a
        /// revenue article.
        /// </summary>
        static int Artikel(database db, int konto, string bezeichnung, int steuersatz)
        {
            Sql(db, string.Format("insert into konten (kontoid, bezeichnung, kontengruppe, steuersatz) values ({0}, '{1}', 'Erlöse', {2})", konto, bezeichnung, steuersatz));
            Sql(db, string.Format("insert into zusatzleistungen (mandantid, bereichid, bezeichnung, bezeichnung2, bezeichnung3, gueltigab, gueltigbis, bruttopreis, preiseinheitid, kontoid, lastchange, lastchangeuser, status) values ({0}, 0, '{1}', '', '', '01.01.2020', '31.12.2030', 0, 1, {2}, '01.01.2025', 1, 0)", Mandant, bezeichnung, konto));
            return Wert(db, "select max(id) from zusatzleistungen");
        }

        /// <summary>A stay checked in since yesterday until in three days, in a new room; returns belegung id, buchung id and room number.</summary>
        public static (int belegung, int buchung, string zimmer) Aufenthalt(string gast)
        {
            database db = Daten();
            string nr;
            // Incremented under the lock so that two callers never share a room number.
            lock (sperre) nr = (++zimmer).ToString();
            Sql(db, string.Format("insert into leistungseinheit (leistungid, nummer, bezeichnung, beschreibung, etage, lastchange, lastchangeuserid, status) values ({0}, '{1}', 'Zimmer {1}', '', 1, '01.01.2025', 1, 0)", Leistung, nr));
            int einheit = Wert(db, "select max(id) from leistungseinheit");
            Sql(db, "insert into buchungen (gastid, anredeid, firma, vorname, nachname, strasse, plz, ort, landid, staatsangehid, stornogrund, stornouser, besonderheit, lastchange, lastchangeuser, status) values (0, 0, '', 'Max', 'Gast', 'Weg 1', '12345', 'Ort', 0, 0, '', 0, '', '01.01.2025', 1, 0)");
            int buchung = Wert(db, "select max(id) from buchungen");
            // Runs from yesterday to three days ahead, in the dd.MM.yyyy form the SQL literals
            // use; from 13:00 to 11:00 that is four nights.
            string von = DateTime.Today.AddDays(-1).ToString("dd.MM.yyyy"), bis = DateTime.Today.AddDays(3).ToString("dd.MM.yyyy");
            // checkedin 1 marks the guest as present, and info carries the guest name in brackets.
            Sql(db, string.Format("insert into belegungen (mandantid, leistungid, leistungseinheitid, von, bis, info, buchungskanal, lastchange, lastchangeuser, status, reservierung, checkedin, checkedout) values ({0}, {1}, {2}, '{3} 13:00:00', '{4} 11:00:00', '[{5}]', 0, '01.01.2025', 1, 0, 0, 1, 0)", Mandant, Leistung, einheit, von, bis, gast));
            int belegung = Wert(db, "select max(id) from belegungen");
            // One person for four nights at 80 gives the total of 320.
            Sql(db, string.Format("insert into buchungpos (mandantid, buchungid, belegungid, leistungid, leistungseinheitid, anzpers, arrangementid, preisgruppe, tagespreis, gesamtpreis, fvabgabe, anznaechte, storniert, stornogrund, stornouser, lastchange, lastchangeuser, status) values ({0}, {1}, {2}, {3}, {4}, 1, 0, 0, 80, 320, 0, 4, '01.01.1900', '', 0, '01.01.2025', 1, 0)", Mandant, buchung, belegung, Leistung, einheit));
            return (belegung, buchung, nr);
        }

        /// <summary>Booked revenue of a booking: (zusatzleistungid, gpreis, von) per row, ordered by id.</summary>
        public static List<(int artikel, double betrag, DateTime von)> Umsaetze(int buchung)
        {
            // Amounts are rounded to two decimals so they compare exactly, and ordering by id
            // gives the booking order.
            return new BuchungposZusatzleistungenBean(Daten()).getBuchungposZusatzleistungenFromBuchungid(buchung, true)
                .OrderBy(z => z.Id).Select(z => (z.ZusatzleistungId, Math.Round(z.GPreis, 2), z.Von)).ToList();
        }

        /// <summary>An interface configuration of the given type in a new folder (files there too).</summary>
        public static XmlKonfig Konfig(int typ, out string ordner, int kommulierung = 1)
        {
            // Seeds first, so the article ids copied below are already set.
            Daten();
            // A GUID folder per call keeps the tests' files apart, and the trailing separator lets
            // callers append file names directly.
            ordner = Path.Combine(Path.GetTempPath(), "schnittstelle_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(ordner);
            XmlKonfig k = new XmlKonfig(ordner + "Kasse.xml");
            k.einst.mandantid = Mandant;
            k.einst.schnittstelleid = typ;
            k.einst.bezeichnung = "Kasse";
            k.einst.importdatei = ordner + "umsatz.txt";
            k.einst.exportdatei = ordner + "gaeste.txt";
            k.einst.umsatzartikelidv = ArtikelV;
            k.einst.umsatzartikelidr = ArtikelR;
            k.einst.umsatzartikelidx = ArtikelX;
            k.einst.kommulierung = kommulierung;
            return k;
        }

        public static void Sql(database db, string sql)
        {
            // Fails the test with the statement and the database error whenever execute returns
            // false.
            Assert.True(db.execute(sql), sql + ": " + db.getLastError());
        }

        public static int Wert(database db, string sql)
        {
            // Returns the first column of the first row, converted to int.
            return Convert.ToInt32(db.aSelectSQL(sql)[0].getValue());
        }

        public static T Feld<T>(object o, string name)
        {
            // Reads a private instance field; a wrong name gives a null FieldInfo and so a
            // NullReferenceException.
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        public static void Rufe(object o, string name)
        {
            // Calls a private event handler with a null sender and empty EventArgs, the arguments
            // a handler accepts from a click.
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>The log lines (Meldung column) of a worker window.</summary>
        public static List<string> Meldungen(WorkerForm wf)
        {
            // Column 1 of each log row holds the message text.
            return Feld<ListView>(wf, "lvMeldungen").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToList();
        }

        /// <summary>Runs aktion while a timer closes every message box it opens; returns their texts.</summary>
        public static List<string> OhneMeldungsfenster(Action aktion)
        {
            List<string> texte = new List<string>();
            // A WinForms timer ticks on the UI thread, so it still fires while a modal message box
            // runs its own message loop.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Copied to a list first, because closing a form changes Application.OpenForms
                // during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // A message box is recognised by its type name and visibility, and its text is
                    // read from the private msgbox_text field before it is closed.
                    if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                    {
                        texte.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                        f.Close();
                    }
                }
            };
            timer.Start();
            try { aktion(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texte;
        }
    }
}
