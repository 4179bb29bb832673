using System;
using System.IO;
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
            BuchungenStruct buchung = new BuchungenStruct { GastId = 1, Nachname = "Muster", Lastchange = DateTime.Now, Buchungsdatum = DateTime.Today };
            Assert.True(buchungen.save(buchung), buchungen.getLastError());
            Assert.True(buchung.Id > 0);

            BuchungposBean positionen = new BuchungposBean(db);
            BuchungposPreisdetailsBean preise = new BuchungposPreisdetailsBean(db);
            foreach (double[] tage in new[] { new[] { 80.0, 80.0 }, new[] { 25.5 } })
            {
                BuchungposStruct pos = new BuchungposStruct { Mandantid = 1, Buchungid = buchung.Id, Anzpers = 2, AnzNaechte = tage.Length, Storniert = Util.getMinDate(), Lastchange = DateTime.Now };
                Assert.True(positionen.save(pos), positionen.getLastError());
                foreach (double brutto in tage)
                {
                    Assert.True(preise.save(new BuchungposPreisdetailsStruct { Buchposid = pos.Id, Brutto = brutto, Konto = Constants.KONTO_UEBERNACHTUNG, Lastchange = DateTime.Now }), preise.getLastError());
                }
            }

            Assert.Equal(2, positionen.getBuchungposFromBuchungid(buchung.Id).Count);
            Assert.Equal(185.5, buchungen.getBuchungGesamtpreis(buchung.Id, false), 2);
        }

        [Fact]
        public void NaechsteRechnungsnummer()
        {
            SequenceBean seq = new SequenceBean(TestDatenbank.Oeffnen());
            int erste = seq.getNextSeq(1, "renr", 7, 1, 2026);
            Assert.Equal(erste + 1, seq.getNextSeq(1, "renr", 7, 1, 2026));
            Assert.Equal(erste + 1, seq.getSeqValue(1, "renr", 2026));
        }

        /// <summary>Auslagern des Schriftverkehrs in &lt;db&gt;_Dok, Schritte wie MainForm.6.cs.</summary>
        [Fact]
        public void SchriftverkehrInDokDatenbankAuslagern()
        {
            database db = TestDatenbank.Oeffnen();
            SchriftverkehrStruct brief = new SchriftverkehrStruct { MandantId = 1, Art = "bb", RefId = 4711, DocData = new byte[] { 1, 2, 3 }, DocType = "docx", Lastchange = DateTime.Now };
            SchriftverkehrBean sv = new SchriftverkehrBean(db, false);
            Assert.True(sv.save(brief), sv.LastError);

            string sDok = TestDatenbank.Name + "_Dok";
            Assert.False(new database(TestDatenbank.Server, TestDatenbank.User, TestDatenbank.Passwort, sDok).checkConnectivity());
            Assert.True(new VersionHandling.VersionHandling(TestDatenbank.Server, sDok, TestDatenbank.User, TestDatenbank.Passwort, false, true).createDatabase(sDok));
            // wie MainForm.6.cs (5 s in checkDokDBExists, 5 s vor dem Kopieren): bis dahin meldet der
            // Verbindungspool den fehlgeschlagenen Login der Prüfung noch weiter
            Thread.Sleep(10000);

            database tmp_db = new database(TestDatenbank.Server, TestDatenbank.User, TestDatenbank.Passwort, sDok);
            Assert.True(tmp_db.executeEndless(string.Format("select * into [{0}].dbo.schriftverkehr from [{1}].dbo.schriftverkehr", sDok, TestDatenbank.Name)), tmp_db.getLastError());
            tmp_db.execute(string.Format("ALTER TABLE [{0}].dbo.schriftverkehr ADD CONSTRAINT PK_schriftverkehr PRIMARY KEY (id)", sDok));
            Assert.Equal((int)tmp_db.aSelectSQL(string.Format("select count(*) as cnt from [{0}].dbo.schriftverkehr", TestDatenbank.Name))[0].getValue(),
                         (int)tmp_db.aSelectSQL(string.Format("select count(*) as cnt from [{0}].dbo.schriftverkehr", sDok))[0].getValue());
            Assert.True(new ParameterBean(db).save(new ParameterStruct { Schluessel = "usedokdb", Wert = "ja" }, "usedokdb"), db.getLastError());
            db.execute(string.Format("drop table [{0}].dbo.schriftverkehr", TestDatenbank.Name));

            SchriftverkehrStruct gefunden = new SchriftverkehrBean(db, true).getLastDocumentOnRefId("bb", 4711);
            Assert.NotNull(gefunden);
            Assert.Equal(brief.Id, gefunden.Id);
            Assert.Equal(new byte[] { 1, 2, 3 }, gefunden.DocData);
        }

        [Fact]
        public void DatenbankSichern()
        {
            string datei = Path.Combine(Path.GetTempPath(), TestDatenbank.Name + "_So_12.bak");
            database db = TestDatenbank.Oeffnen();
            Assert.True(db.doSicherung(TestDatenbank.Name, datei, false), db.getLastError());
            Assert.True(new FileInfo(datei).Length > 0);
            // a second backup through the same database, as the timed backup does for the document databases
            Assert.True(db.doSicherung(TestDatenbank.Name, datei, false), db.getLastError());
            File.Delete(datei);
        }
    }
}
