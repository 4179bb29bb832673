/*
 * Tests the data layer's rules against the shared test database. They cover how dbfield renders
 * values as SQL text, that update inserts when no row matches, that delete only changes a status,
 * that a bad login fails, and which TSE setting is in effect. They also cover how saving a
 * condition or a price splits the rows it overlaps. Keys, client numbers and codes come from a
 * GUID or a random number, so a run only sees its own rows. The culture tests restore the thread
 * culture in a finally block, so code run afterwards on that thread does not keep en-US.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using myAccomodation;
using TestShared;
using Xunit;

namespace DataLayer.Tests
{
    public class RegelTests
    {
        [Fact]
        public void DbfieldFormatiertWerte()
        {
            // The test expects one field to render each value type as SQL text. Doubles are
            // rounded to two decimals with a dot, so 3.456 becomes "3.46".
            dbfield f = new dbfield("preis", null);
            f.setValue(3.456);
            Assert.Equal("3.46", f.getSQLValue());
            // NaN gives "0.00", and so does null in the next step.
            f.setValue(double.NaN);
            Assert.Equal("0.00", f.getSQLValue());
            f.setValue(null);
            Assert.Equal("0.00", f.getSQLValue());
            // The quote is doubled, so the text can sit inside a quoted SQL literal.
            f.setValue("O'Brien");
            Assert.Equal("O''Brien", f.getSQLValue());
            // Dates render as day.month.year with 24-hour time, so 5 October 2026 14:33:12 becomes
            // "05.10.2026 14:33:12".
            f.setValue(new DateTime(2026, 10, 5, 14, 33, 12));
            Assert.Equal("05.10.2026 14:33:12", f.getSQLValue());
        }

        [Fact]
        public void UpdateFuegtEinWennKeineZeilePasst()
        {
            database db = TestDatenbank.Oeffnen();
            // The key is "test-" plus the first eight hex digits of a GUID, so every run starts
            // with no matching parameter row.
            string schluessel = "test-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Two fields, named schluessel and wert, to be filled in that order.
            dbfield[] felder = Util.getDbFields(2, "schluessel", "wert");
            felder[0].setValue(schluessel);
            felder[1].setValue("eins");
            // No row has this key yet, so the update is expected to succeed by inserting one; on
            // failure the database's last error is shown.
            Assert.True(db.update("parameter", felder, Util.getKeyField("schluessel", schluessel)), db.getLastError());
            felder[1].setValue("zwei");
            // The same key a second time must change the existing row rather than add another.
            Assert.True(db.update("parameter", felder, Util.getKeyField("schluessel", schluessel)), db.getLastError());

            // cnt and wert come from one query; zeilen[0] is the count, which would be 2 if the
            // second update had inserted too.
            dbfield[] zeilen = db.aSelectSQL(string.Format("select count(*) as cnt, max(wert) as wert from parameter where schluessel = '{0}'", schluessel));
            Assert.Equal(1, (int)zeilen[0].getValue());
            // ParameterBean must read back the second value, "zwei".
            Assert.Equal("zwei", new ParameterBean(db).get(schluessel).Wert);
        }

        [Fact]
        public void LoeschenSetztNurDenStatus()
        {
            database db = TestDatenbank.Oeffnen();
            GastdatenBean bean = new GastdatenBean(db);
            GastdatenStruct gast = new GastdatenStruct { MandantId = 1, Nachname = "Loeschtest" };
            // save fills in gast.Id, which the delete and getGast below use.
            Assert.True(bean.save(gast), bean.getLastError());

            // After the delete, searchGaeste no longer finds the guest, yet getGast still returns
            // the row with STATUS_GELOESCHT, so the row stays and only its status changes.
            Assert.True(db.delete("gastdaten", "id", gast.Id.ToString()));
            Assert.Empty(bean.searchGaeste(new GastdatenStruct { Nachname = "Loeschtest" }));
            Assert.Equal(Constants.STATUS_GELOESCHT, bean.getGast(gast.Id).Status);
        }

        [Fact]
        public void FalscheAnmeldungWirdAbgewiesen()
        {
            // Same server, user and database name as the test database, but "falsch" as the third
            // argument.
            database falsch = new database(TestDatenbank.Server, TestDatenbank.User, "falsch", TestDatenbank.Name);
            // A failed connection must give false, a non-empty last error, and null rather than an
            // empty array from aSelectSQL.
            Assert.False(falsch.checkConnectivity());
            Assert.NotEqual("", falsch.getLastError());
            Assert.Null(falsch.aSelectSQL("select * from version"));
        }

        [Fact]
        public void TseEinstellungAbMorgenGiltNochNicht()
        {
            database db = TestDatenbank.Oeffnen();
            TSESettingsBean bean = new TSESettingsBean(db);
            // A client number from 9000 to 9899 keeps this test's settings apart from other rows.
            int mandant = 9000 + new Random().Next(900);
            // One setting starts yesterday and one starts tomorrow.
            foreach (DateTime ab in new[] { DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1) })
                Assert.True(bean.save(new TSESettingsStruct { MandantId = mandant, AbDatum = ab }));

            // Single requires getAll to return exactly one row for this client: the one from
            // yesterday, since tomorrow's is not in effect yet.
            Assert.Equal(DateTime.Today.AddDays(-1), bean.getAll().Single(s => s.MandantId == mandant).AbDatum);
        }

        /// <summary>
        /// A condition that starts before a row: up to the row's end, and up to the row's first day.
        /// </summary>
        [Fact]
        public void KonditionVorEinerZeileTeiltOhneUeberlappung()
        {
            database db = TestDatenbank.Oeffnen();
            // The condition table is created from its definition on every run before the bean uses
            // it.
            db.execute(TabellenDefinitionen.getTabDef_OtaTomasKonditionen(0, TestDatenbank.Name));
            OtaTomasKonditionenBean bean = new OtaTomasKonditionenBean(db);
            // Every condition shares hotel, rate, service and area; only the inv code, the January
            // 2030 day range and the value vary.
            Func<string, int, int, int, OtaTomasKonditionenStruct> kondition = (inv, von, bis, wert) => new OtaTomasKonditionenStruct { HotelId = "H", InvCode = inv, Rate = "R",
                LeistungId = 1, Bereich = "Mintage", Von = new DateTime(2030, 1, von), Bis = new DateTime(2030, 1, bis), Wert = wert, Lastchange = DateTime.Now };
            // Reads all of January back as "fromDay-toDay:value" entries joined by spaces, for
            // easy comparison.
            Func<string, string> zeilen = inv => string.Join(" ", bean.getKonditionen("H", inv, "R", 1, "Mintage", new DateTime(2030, 1, 1), new DateTime(2030, 1, 31))
                .Select(k => k.Von.Day + "-" + k.Bis.Day + ":" + k.Wert));

            // The two-argument save with 0 lays down the starting rows. The one-argument save
            // below is the one whose splitting is checked.
            Assert.True(bean.save(kondition("A", 10, 20, 2), 0));
            Assert.True(bean.save(kondition("A", 21, 30, 3), 0));
            Assert.True(bean.save(kondition("A", 5, 25, 5)));
            Assert.True(bean.save(kondition("B", 10, 20, 2), 0));
            Assert.True(bean.save(kondition("B", 5, 10, 5)));

            // Trace for A: rows 10-20:2 and 21-30:3. The new 5-25:5 takes 5-20 and 21-25, and the
            // second row keeps only 26-30 with its value 3.
            Assert.Equal("5-20:5 21-25:5 26-30:3", zeilen("A"));
            // Trace for B: row 10-20:2. The new 5-10:5 ends on the row's first day, so the old row
            // now starts a day later, at 11-20:2.
            Assert.Equal("5-10:5 11-20:2", zeilen("B"));
        }

        /// <summary>
        /// Read as day.month, the month-first dates of en-US are refused, so the conditions can't be read.
        /// </summary>
        [Fact]
        public void KonditionOhneLesbareZeilenLegtKeinenStartzeitraumAn()
        {
            database db = TestDatenbank.Oeffnen();
            db.execute(TabellenDefinitionen.getTabDef_OtaTomasKonditionen(0, TestDatenbank.Name));
            OtaTomasKonditionenBean bean = new OtaTomasKonditionenBean(db);
            // A random inv code limits the count at the end to this test's rows.
            string inv = "L" + new Random().Next(100000);
            Func<int, int, OtaTomasKonditionenStruct> kondition = (von, bis) => new OtaTomasKonditionenStruct { HotelId = "H", InvCode = inv, Rate = "R",
                LeistungId = 1, Bereich = "Mintage", Von = new DateTime(2030, 1, von), Bis = new DateTime(2030, 1, bis), Wert = 2, Lastchange = DateTime.Now };
            // Saved under the test's own culture, this save must succeed.
            Assert.True(bean.save(kondition(1, 10)));

            CultureInfo kultur = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                // Under en-US the save must report failure.
                Assert.False(bean.save(kondition(20, 25)));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = kultur;
            }
            // Expects three rows for this inv code after the accepted save and the refused one.
            Assert.Equal(3, (int)db.aSelectSQL("select count(*) from otaTomasKonditionen where invcode = '" + inv + "'")[0].getValue());
        }

        /// <summary>
        /// A price that starts in a gap before two rows and ends inside the second one.
        /// </summary>
        [Fact]
        public void PreisVorEinerZeileTeiltOhneUeberlappung()
        {
            database db = TestDatenbank.Oeffnen();
            // Each call to NeuerPreis creates a fresh arrangement and service number, so only this
            // test's prices are read back.
            Func<int, int, double, PreisStruct> preis = NeuerPreis(db);
            PreisBean bean = new PreisBean(db);
            // The three-argument save with 0 and false lays down the starting rows without the
            // splitting under test.
            Assert.True(bean.save(preis(10, 20, 50), 0, false), bean.getLastError());
            Assert.True(bean.save(preis(21, 30, 60), 0, false), bean.getLastError());
            PreisStruct neu = preis(5, 25, 80);
            Assert.True(bean.save(neu), bean.getLastError());

            // Trace: rows 10-20:50 and 21-30:60. The new 5-25:80 gives 5-20:80 and 21-25:80, and
            // 26-30 keeps 60.
            Assert.Equal("5-20:80 21-25:80 26-30:60", string.Join(" ", bean.getPreise(1, neu.Leistungid, 1, new DateTime(2030, 1, 1), new DateTime(2030, 1, 31), 2, neu.Arrangementid)
                .Select(p => p.Von.Day + "-" + p.Bis.Day + ":" + p.Betrag)));
        }

        /// <summary>
        /// Read as day.month, the month-first dates of en-US are refused, so the prices can't be read.
        /// </summary>
        [Fact]
        public void PreisOhneLesbareZeilenLegtKeinenStartzeitraumAn()
        {
            database db = TestDatenbank.Oeffnen();
            Func<int, int, double, PreisStruct> preis = NeuerPreis(db);
            PreisBean bean = new PreisBean(db);
            PreisStruct erster = preis(1, 10, 80);
            Assert.True(bean.save(erster), bean.getLastError());

            CultureInfo kultur = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                // Under en-US the second price must be refused.
                Assert.False(bean.save(preis(20, 25, 90)));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = kultur;
            }
            // Expects three price rows for this service and arrangement after both saves.
            Assert.Equal(3, (int)db.aSelectSQL("select count(*) from preise where leistungid = " + erster.Leistungid + " and arrangementid = " + erster.Arrangementid)[0].getValue());
        }

        /// <summary>
        /// Prices in January 2030 for a new arrangement and service: (von, bis, betrag) gives the row.
        /// </summary>
        private static Func<int, int, double, PreisStruct> NeuerPreis(database db)
        {
            // A random short form lets the following select find just this arrangement.
            string kurz = "R" + new Random().Next(100000);
            Assert.True(new ArrangementBean(db).save(new ArrangementStruct { MandantId = 1, Kurzform = kurz, Langform = kurz, Lastchange = DateTime.Now }), db.getLastError());
            // The arrangement's id is read back as the highest id with this short form.
            int arr = (int)db.aSelectSQL("select max(id) from arrangements where kurzform = '" + kurz + "'")[0].getValue();
            // A service number from 50000 to 89999, shared by every price this helper returns.
            int leistung = 50000 + new Random().Next(40000);
            // The lambda captures arr and leistung, so all prices from one call share client,
            // service, arrangement and occupancy, and differ only in days and amount.
            return (von, bis, betrag) => new PreisStruct { Mandantid = 1, Leistungid = leistung, Preisgruppeid = 1, Arrangementid = arr, Anznaechte = 1, Anzpers = 2,
                Von = new DateTime(2030, 1, von), Bis = new DateTime(2030, 1, bis), Betrag = betrag };
        }
    }
}
