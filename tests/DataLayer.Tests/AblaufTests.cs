/*
 * Runs end-to-end scenarios against the shared test database from TestDatenbank.Oeffnen: bookings
 * with positions and daily prices, price lookups over overlapping periods, channel prices built
 * from room prices, reuse of deleted rooms per tenant, balance postings, sequence numbers, moving
 * correspondence into a separate document database, and backups. Each test creates its own rows.
 * Random short codes, service ids or tenant ids keep them apart from rows that earlier runs left
 * in the same database. Results are read back through the bean methods or direct SQL. The assembly
 * attribute in Reihenfolge.cs makes the tests run one after another, because they share this one
 * database.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using myAccomodation;
using TestShared;
using Xunit;

namespace DataLayer.Tests
{
    public class AblaufTests
    {
        [Fact]
        public void BuchungMitPositionenUndGesamtpreis()
        {
            database db = TestDatenbank.Oeffnen();
            BuchungenBean buchungen = new BuchungenBean(db);
            // The test expects save to write the new key into buchung.Id, which the positions
            // below use as their Buchungid.
            BuchungenStruct buchung = new BuchungenStruct { GastId = 1, Nachname = "Muster", Lastchange = DateTime.Now, Buchungsdatum = DateTime.Today };
            Assert.True(buchungen.save(buchung), buchungen.getLastError());
            Assert.True(buchung.Id > 0);

            BuchungposBean positionen = new BuchungposBean(db);
            BuchungposPreisdetailsBean preise = new BuchungposPreisdetailsBean(db);
            // Two positions: the first has two nights at 80.0 each, the second one night at 25.5,
            // so the booking total is 80 + 80 + 25.5 = 185.5.
            foreach (double[] tage in new[] { new[] { 80.0, 80.0 }, new[] { 25.5 } })
            {
                // AnzNaechte is taken from the number of daily prices, so the night count and the
                // price-detail rows match.
                BuchungposStruct pos = new BuchungposStruct { Mandantid = 1, Buchungid = buchung.Id, Anzpers = 2, AnzNaechte = tage.Length, Storniert = Util.getMinDate(), Lastchange = DateTime.Now };
                Assert.True(positionen.save(pos), positionen.getLastError());
                foreach (double brutto in tage)
                {
                    // Each night's gross price becomes its own price-detail row on the overnight
                    // account, tied to the position through the id that save just assigned.
                    Assert.True(preise.save(new BuchungposPreisdetailsStruct { Buchposid = pos.Id, Brutto = brutto, Konto = Constants.KONTO_UEBERNACHTUNG, Lastchange = DateTime.Now }), preise.getLastError());
                }
            }

            Assert.Equal(2, positionen.getBuchungposFromBuchungid(buchung.Id).Count);
            // a booking with two positions of the tenant is listed once for its guest
            Assert.Single(buchungen.getBuchungenFromGastId(1, 1), b => b.Id == buchung.Id);
            // The last argument makes xUnit compare to 2 decimal places, so rounding noise in the
            // summed doubles does not fail the test.
            Assert.Equal(185.5, buchungen.getBuchungGesamtpreis(buchung.Id, false), 2);
        }

        [Fact]
        public void PreisBisZumErstenTagDesFolgezeitraums()
        {
            database db = TestDatenbank.Oeffnen();
            // A random short form keeps this arrangement distinct from those of earlier runs, so
            // the max(id) lookup below finds the row just saved.
            string kurz = "T" + new Random().Next(100000);
            Assert.True(new ArrangementBean(db).save(new ArrangementStruct { MandantId = 1, Kurzform = kurz, Langform = kurz, Lastchange = DateTime.Now }), db.getLastError());
            // The arrangement's id is read back by its short form before the price rows, which
            // need it as Arrangementid, are saved.
            int arr = (int)db.aSelectSQL("select max(id) from arrangements where kurzform = '" + kurz + "'")[0].getValue();
            // A random service id between 50000 and 89999 keeps this run's price rows out of
            // lookups made by other runs.
            int leistung = 50000 + new Random().Next(40000);
            PreisBean bean = new PreisBean(db);
            // The two periods overlap: 1–9 January at 50.0 and 5–10 January at 80.0.
            foreach (var (von, bis, betrag) in new[] { (1, 9, 50.0), (5, 10, 80.0) })
                Assert.True(bean.save(new PreisStruct { Mandantid = 1, Leistungid = leistung, Preisgruppeid = 1, Arrangementid = arr, Anznaechte = 1, Anzpers = 2,
                    Von = new DateTime(2030, 1, von), Bis = new DateTime(2030, 1, bis), Betrag = betrag }), db.getLastError());

            DateTime tag = new DateTime(2030, 1, 10);
            // For 10 January alone the lookup must return exactly one row, the 80.0 of the period
            // that starts on 5 January; Single throws if zero or several rows come back.
            Assert.Equal(80.0, bean.getPreise(1, leistung, 1, tag, tag, 2, arr).Single().Betrag);
        }

        [Fact]
        public void KanalpreisWechseltAmTagDesZimmerpreiswechsels()
        {
            database db = TestDatenbank.Oeffnen();
            // One random code serves as arrangement short form, price group name, room code and
            // external system name, so every lookup below is scoped to this run.
            string kanal = "K" + new Random().Next(100000);
            Assert.True(new ArrangementBean(db).save(new ArrangementStruct { MandantId = 1, Kurzform = kanal, Langform = kanal, Ota = 1, Lastchange = DateTime.Now }), db.getLastError());
            int arr = (int)db.aSelectSQL("select max(id) from arrangements where kurzform = '" + kanal + "'")[0].getValue();
            Assert.True(new PreisgruppenBean(db).save(new PreisgruppeStruct { MandantId = 1, Bezeichnung = kanal }), db.getLastError());
            int gruppe = (int)db.aSelectSQL("select max(id) from preisgruppen where bezeichnung = '" + kanal + "'")[0].getValue();
            // Room price 10 from 1 January, 20 from 6 January.
            LogieStruct logie = new LogieStruct { MandantId = 1, Kuerzel = kanal, Bezeichnung = kanal, Lastchange = DateTime.Now,
                AbDatum1 = new DateTime(2030, 1, 1), Preis1 = 10.0, AbDatum2 = new DateTime(2030, 1, 6), Preis2 = 20.0, AbDatum3 = Util.getMinDate() };
            // The room has two price steps, 10.0 from 1 January and 20.0 from 6 January; the third
            // step gets Util's minimum date.
            Assert.True(new LogieBean(db).save(logie), db.getLastError());
            int leistung = 50000 + new Random().Next(40000);
            // Maps the external room "Z1" of this channel to the random service id used by the
            // channel price below.
            Assert.True(new OtaMappingBean(db).save(new OtaMappingStruct { MandantId = 1, ExtSystem = kanal, ExtId = "Z1", ExtBez = "Z1", ExtTypeCode = "", ExtTypeName = "", Leistungid = leistung, Maxanzahl = 1, Lastchange = DateTime.Now }), db.getLastError());
            // Maps the external rate "R1" to the room just saved and to the new price group, which
            // links the room's price steps to the channel.
            Assert.True(new OtaMappingLogiesBean(db).save(new OtaMappingLogiesStruct { MandantId = 1, ExtSystem = kanal, ExtId = "R1", LogieId = logie.Id, Preisegruppeid = gruppe, Bezeichnung = kanal, Lastchange = DateTime.Now }), db.getLastError());

            // A single channel price of 5.0 is saved for the whole range from 1 to 10 January.
            Assert.True(new OtaPreiseBean(db).save(new PreisStruct { Mandantid = 1, Leistungid = leistung, Preisgruppeid = gruppe, Arrangementid = arr, Anznaechte = 1, Anzpers = 1,
                Von = new DateTime(2030, 1, 1), Bis = new DateTime(2030, 1, 10), Betrag = 5.0 }, 1, false), db.getLastError());

            // The expected result is split where the room price changes: 5 + 10 = 15 for 1–5
            // January and 5 + 20 = 25 for 6–10 January.
            Assert.Equal(new[] { "01.01.2030-05.01.2030:15", "06.01.2030-10.01.2030:25" },
                new OtaPreiseBean(db).getOtaPreise(1, kanal).Select(p => p.Von.ToString("dd.MM.yyyy") + "-" + p.Bis.ToString("dd.MM.yyyy") + ":" + p.Preis));
        }

        [Fact]
        public void GeloeschteLogieWirdNurBeimEigenenMandantenWiederverwendet()
        {
            database db = TestDatenbank.Oeffnen();
            // Both tenants get the same random room code, so only the tenant decides which deleted
            // row may be reused.
            string kuerzel = "L" + new Random().Next(100000);
            LogieBean bean = new LogieBean(db);
            LogieStruct eigene = new LogieStruct { MandantId = 1, Kuerzel = kuerzel, Bezeichnung = "Mandant 1", Lastchange = DateTime.Now };
            LogieStruct andere = new LogieStruct { MandantId = 2, Kuerzel = kuerzel, Bezeichnung = "Mandant 2", Lastchange = DateTime.Now };
            Assert.True(bean.save(eigene), db.getLastError());
            Assert.True(bean.save(andere), db.getLastError());
            Assert.True(bean.delete(andere.Id), db.getLastError());

            // Saving a new room with the deleted code in tenant 2 is expected to revive tenant 2's
            // deleted row; the checks below read the new text under andere.Id and leave tenant 1's
            // row unchanged.
            Assert.True(bean.save(new LogieStruct { MandantId = 2, Kuerzel = kuerzel, Bezeichnung = "Mandant 2 neu", Lastchange = DateTime.Now }), db.getLastError());
            Assert.Equal("Mandant 1", bean.getLogie(eigene.Id).Bezeichnung);
            Assert.Equal(1, bean.getLogie(eigene.Id).MandantId);
            Assert.Equal("Mandant 2 neu", bean.getLogie(andere.Id).Bezeichnung);
        }

        [Fact]
        public void SaldenbuchungUmbuchenLoeschenUndWiederherstellen()
        {
            database db = TestDatenbank.Oeffnen();
            // A random tenant from 5000 to 8999 makes the balances of accounts 8000 and 8001 start
            // at zero for this run.
            int mandant = 5000 + new Random().Next(4000);
            KontenSaldenBean salden = new KontenSaldenBean(db);
            KontenSaldenBuchungenBean buchungen = new KontenSaldenBuchungenBean(db);
            KontenSaldenBuchungenStruct b = new KontenSaldenBuchungenStruct { KontoId = 8000, MandantId = mandant, Datum = DateTime.Today, Betrag = 50.0, Lastchange = DateTime.Now };
            Assert.True(buchungen.save(b), buchungen.getLastError());
            // The posting is reloaded by the tenant's highest id so that b carries the stored key
            // and state before it is edited.
            b = buchungen.getSaldoBuchung((int)db.aSelectSQL("select max(id) from kontenSaldenBuchungen where mandantid = " + mandant)[0].getValue());

            // Moving the posting to account 8001 must take its 50.0 off account 8000 and add it to
            // 8001.
            b.KontoId = 8001;
            Assert.True(buchungen.save(b), buchungen.getLastError());
            Assert.Equal(0.0, salden.getSaldo(8000, mandant).Sollbestand, 2);
            Assert.Equal(50.0, salden.getSaldo(8001, mandant).Sollbestand, 2);

            // Deleting the posting removes its amount from the balance again.
            Assert.True(buchungen.delete(b.Id), buchungen.getLastError());
            Assert.Equal(0.0, salden.getSaldo(8001, mandant).Sollbestand, 2);
            // Saving the reloaded deleted posting unchanged must not count it again, so the
            // balance stays at 0.
            b = buchungen.getSaldoBuchung(b.Id);
            Assert.True(buchungen.save(b), buchungen.getLastError());
            Assert.Equal(0.0, salden.getSaldo(8001, mandant).Sollbestand, 2);

            // The amount counts again only after Status is set back to 0 and the posting is saved.
            b.Status = 0;
            Assert.True(buchungen.save(b), buchungen.getLastError());
            Assert.Equal(50.0, salden.getSaldo(8001, mandant).Sollbestand, 2);
        }

        [Fact]
        public void NaechsteRechnungsnummer()
        {
            SequenceBean seq = new SequenceBean(TestDatenbank.Oeffnen());
            // Two calls with the same arguments are expected to return consecutive numbers.
            // getSeqValue for the same tenant, key and year then reports the last number issued.
            int erste = seq.getNextSeq(1, "renr", 7, 1, 2026);
            Assert.Equal(erste + 1, seq.getNextSeq(1, "renr", 7, 1, 2026));
            Assert.Equal(erste + 1, seq.getSeqValue(1, "renr", 2026));
        }

        /// <summary>Auslagern des Schriftverkehrs in &lt;db&gt;_Dok, Schritte wie MainForm.DRATATRAUndSicherung.cs.</summary>
        [Fact]
        public void SchriftverkehrInDokDatenbankAuslagern()
        {
            database db = TestDatenbank.Oeffnen();
            SchriftverkehrStruct brief = new SchriftverkehrStruct { MandantId = 1, Art = "bb", RefId = 4711, DocData = new byte[] { 1, 2, 3 }, DocType = "docx", Lastchange = DateTime.Now };
            // This bean writes to the main database's schriftverkehr table; the bean created with
            // true at the end reads after the table has moved.
            SchriftverkehrBean sv = new SchriftverkehrBean(db, false);
            Assert.True(sv.save(brief), sv.LastError);
            // a deleted letter without a successor is its own last version
            SchriftverkehrStruct geloescht = new SchriftverkehrStruct { MandantId = 1, Art = "bb", RefId = 4712, DocData = new byte[] { 4 }, DocType = "docx", Lastchange = DateTime.Now };
            Assert.True(sv.save(geloescht), sv.LastError);
            Assert.True(sv.delete(geloescht.Id));
            Assert.Equal(geloescht.Id, sv.getLastDocument(geloescht.Id).Id);

            // The document database is named after the test database with the suffix _Dok.
            string sDok = TestDatenbank.Name + "_Dok";
            // The document database must not exist yet, so the connection check is expected to
            // fail before createDatabase.
            Assert.False(new database(TestDatenbank.Server, TestDatenbank.User, TestDatenbank.Passwort, sDok).checkConnectivity());
            Assert.True(new VersionHandling.VersionHandling(TestDatenbank.Server, sDok, TestDatenbank.User, TestDatenbank.Passwort, false, true).createDatabase(sDok));
            // wie MainForm.DRATATRAUndSicherung.cs (5 s in checkDokDBExists, 5 s vor dem Kopieren): bis dahin meldet der
            // Verbindungspool den fehlgeschlagenen Login der Prüfung noch weiter
            Thread.Sleep(10000);

            database tmp_db = new database(TestDatenbank.Server, TestDatenbank.User, TestDatenbank.Passwort, sDok);
            // SELECT INTO creates the table in the document database and copies the rows. It does
            // not copy the primary key, which the next statement adds.
            Assert.True(tmp_db.executeEndless(string.Format("select * into [{0}].dbo.schriftverkehr from [{1}].dbo.schriftverkehr", sDok, TestDatenbank.Name)), tmp_db.getLastError());
            tmp_db.execute(string.Format("ALTER TABLE [{0}].dbo.schriftverkehr ADD CONSTRAINT PK_schriftverkehr PRIMARY KEY (id)", sDok));
            // The row counts of both tables must match before the original table is dropped.
            Assert.Equal((int)tmp_db.aSelectSQL(string.Format("select count(*) as cnt from [{0}].dbo.schriftverkehr", TestDatenbank.Name))[0].getValue(),
                         (int)tmp_db.aSelectSQL(string.Format("select count(*) as cnt from [{0}].dbo.schriftverkehr", sDok))[0].getValue());
            // Setting usedokdb to "ja" switches correspondence access to the document database.
            Assert.True(new ParameterBean(db).save(new ParameterStruct { Schluessel = "usedokdb", Wert = "ja" }, "usedokdb"), db.getLastError());
            // With the main table dropped, the letter found below can only come from the copy in
            // the document database.
            db.execute(string.Format("drop table [{0}].dbo.schriftverkehr", TestDatenbank.Name));

            SchriftverkehrStruct gefunden = new SchriftverkehrBean(db, true).getLastDocumentOnRefId("bb", 4711);
            Assert.NotNull(gefunden);
            Assert.Equal(brief.Id, gefunden.Id);
            // Both the stored key and the document bytes must have survived the copy.
            Assert.Equal(new byte[] { 1, 2, 3 }, gefunden.DocData);
        }

        [Fact]
        public void DatenbankSichern()
        {
            // The backup file goes to the temp directory under the test database's name and is
            // deleted at the end.
            string datei = Path.Combine(Path.GetTempPath(), TestDatenbank.Name + "_So_12.bak");
            database db = TestDatenbank.Oeffnen();
            Assert.True(db.doSicherung(TestDatenbank.Name, datei, false), db.getLastError());
            // A backup that succeeds must leave a file that is not empty.
            Assert.True(new FileInfo(datei).Length > 0);
            // a second backup through the same database, as the timed backup does for the document databases
            Assert.True(db.doSicherung(TestDatenbank.Name, datei, false), db.getLastError());
            File.Delete(datei);
        }
    }
}
