using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using myAccomodation;
using TestShared;
using Xunit;

namespace Exports.Tests
{
    /// <summary>
    /// DATEV export (014) as its form DatevUebergabe calls it: the booking batch for the listed
    /// invoices of a period, and the debtor master file.
    /// </summary>
    public class DatevExportTests
    {
        static int Gast(database db, string sFirma, string sVorname, string sNachname)
        {
            GastdatenStruct g = new GastdatenStruct();
            g.MandantId = 1;
            g.Firma = sFirma;
            g.Vorname = sVorname;
            g.Nachname = sNachname;
            g.Strasse = "Königsallee 5";
            g.Plz = "40212";
            g.Ort = "Düsseldorf";
            g.Telefon = "0211 123";
            g.EMail = "buchhaltung@datev.test";
            g.Lastchange = DateTime.Now;
            GastdatenBean gb = new GastdatenBean(db);
            Assert.True(gb.save(g), db.getLastError());
            return g.Id;
        }

        static void Kontozuordnung(database db, int dIntern, double dSteuersatz, int dExtern, string sBezeichnung)
        {
            Konten4ExportStruct k = new Konten4ExportStruct();
            k.MandantId = 1;
            k.Bezeichnung = sBezeichnung;
            k.Steuersatz = dSteuersatz;
            k.KontoIntern = dIntern;
            k.KontoExtern = dExtern;
            Assert.True(new Konten4ExportBean(db).save(k), db.getLastError());
        }

        [Fact]
        public void SchreibtBuchungsstapelMitRechnungUndZahlung()
        {
            database db = TestDatenbank.Oeffnen();
            int dErloes = 8100 + new Random().Next(800);
            int dKasse = dErloes + 1000;
            Kontozuordnung(db, dErloes, 7.0, 8300, "Erlöse Logis 7%");
            Kontozuordnung(db, dKasse, 0.0, 1000, "Kasse");
            int dGast = Gast(db, "", "Max", "Datevmann");

            KassenbuchStruct zahlung = new KassenbuchStruct();
            zahlung.MandantId = 1;
            zahlung.Zahlkonto = dKasse;
            zahlung.Zahlbetrag = 214.0;
            zahlung.Rechnungsbetrag = 214.0;
            zahlung.Zahldatum = new DateTime(2026, 7, 6);
            zahlung.Lastchange = DateTime.Now;
            Assert.True(new KassenbuchBean(db).save(zahlung), db.getLastError());

            RechkopfStruct rk = new RechkopfStruct();
            rk.Rechnr = dErloes;
            rk.Ausfertigung = 1;
            rk.Rechjahr = 2026;
            rk.Mandantid = 1;
            rk.Bruttobetrag = 214.0;
            rk.Nettobetrag = 200.0;
            rk.Mwstsatz1 = 7.0;
            rk.Mwstbetrag1 = 14.0;
            rk.GastId = dGast;
            rk.KassbuchId = zahlung.Id;
            rk.BelegDatum = new DateTime(2026, 7, 5);
            rk.Lastchange = DateTime.Now;
            rk.Storniert = Util.getMinDate();
            Assert.True(new RechkopfBean(db).save(rk), db.getLastError());
            RechposStruct rp = new RechposStruct();
            rp.Rechkopfid = rk.Id;
            rp.Posnr = 1;
            rp.Menge = 2;
            rp.Postext1 = "Übernachtung";
            rp.EBrutto = 107.0;
            rp.GBrutto = 214.0;
            rp.Mwstsatz = 7.0;
            rp.Mwstbetrag = 14.0;
            rp.KontoId = dErloes;
            rp.Lastchange = DateTime.Now;
            rp.Storniert = Util.getMinDate();
            Assert.True(new RechposBean(db).save(rp), db.getLastError());

            // The rows as the export form lists them: invoice id, number, date, name, debtor.
            ListView lvDaten = new ListView();
            ListViewItem lvi = lvDaten.Items.Add(rk.Id.ToString());
            lvi.SubItems.Add(rk.Rechnr.ToString());
            lvi.SubItems.Add("05.07.2026");
            lvi.SubItems.Add("Max, Datevmann");
            lvi.SubItems.Add((10000 + dGast).ToString());
            ListView lvMeldungen = new ListView();
            string sPfad = Path.GetTempPath();
            string sDatei = "EXTF_Buchungsstapel_" + dErloes + ".csv";
            string sDebDatei = "EXTF_Debitoren_" + dErloes + ".csv";

            new DatevExport().exportBuchungen(db, sPfad, sDatei, sDebDatei, lvDaten, lvMeldungen, "1234567", "10001",
                new DateTime(2026, 1, 1), new DateTime(2026, 7, 1), new DateTime(2026, 7, 31), 1, 1);

            Assert.Empty(lvMeldungen.Items);
            Assert.Equal(1, lvi.ImageIndex);
            string[] zeilen = File.ReadAllLines(sPfad + sDatei, Encoding.Default);
            Assert.Equal(4, zeilen.Length);
            Assert.StartsWith("\"EXTF\";700;21;\"Buchungsstapel\";9;", zeilen[0]);
            Assert.Contains(";1234567;10001;20260101;4;20260701;20260731;", zeilen[0]);
            string[] kopf = zeilen[1].Split(';');
            string[] erloes = zeilen[2].Split(';');
            string[] kasse = zeilen[3].Split(';');
            Assert.Equal(120, kopf.Length);
            Assert.Equal(120, erloes.Length);
            Assert.Equal("Umsatz (ohne Soll/Haben-Kz)", kopf[0]);
            Assert.Equal("Veranlagungsjahr", kopf[91]);
            // Invoice: debtor 10000+guest to revenue account 8300, dated by the document date.
            Assert.Equal(new[] { "214,00", "\"S\"", "\"EUR\"", (10000 + dGast).ToString(), "8300", "0507", "\"" + dErloes + "1\"", "\"Max, Datevmann\"", "0", "2026" },
                new[] { erloes[0], erloes[1], erloes[2], erloes[6], erloes[7], erloes[9], erloes[10], erloes[13], erloes[14], erloes[91] });
            // Payment: cash account 1000 to the debtor, dated by the payment date.
            Assert.Equal(new[] { "214,00", "\"S\"", "1000", (10000 + dGast).ToString(), "0607", "\"Zahlung: Kasse\"" },
                new[] { kasse[0], kasse[1], kasse[6], kasse[7], kasse[9], kasse[13] });

            dbfield[] lauf = db.aSelectSQL("select anzrech, sumrech from datevExporte where datei = '" + sDatei + "'");
            Assert.Equal(1, Convert.ToInt32(lauf[0].getValue()));
            Assert.Equal(214.0, Convert.ToDouble(lauf[1].getValue(), CultureInfo.InvariantCulture));
            // Without a collective debtor account the debtor file is written too.
            Assert.True(File.Exists(sPfad + sDebDatei));
        }

        [Fact]
        public void SchreibtDebitorendatei()
        {
            database db = TestDatenbank.Oeffnen();
            int dFirma = Gast(db, "Müller Reisen GmbH", "Jörg", "Müller");
            Hashtable ht = new Hashtable();
            ht.Add(dFirma, (10000 + dFirma).ToString());
            string sDatei = Path.Combine(Path.GetTempPath(), "EXTF_Debitoren_" + dFirma + ".csv");

            new DatevExport().exportDebitor(db, sDatei, ht);

            string[] zeilen = File.ReadAllLines(sDatei, Encoding.Default);
            Assert.Equal(2, zeilen.Length);
            string[] felder = zeilen[1].Split(';');
            Assert.Equal(243, felder.Length);
            // A company: type 2, the guest as contact person, umlauts replaced.
            Assert.Equal(new[] { "\"" + (10000 + dFirma) + "\"", "\"Mueller Reisen GmbH\"", "\"\"", "\"2\"", "\"STR\"", "\"Koenigsallee 5\"", "\"40212\"", "\"Duesseldorf\"", "\"0211 123\"", "\"Joerg, Mueller\"" },
                new[] { felder[0], felder[1], felder[3], felder[6], felder[14], felder[15], felder[17], felder[18], felder[30], felder[101] });
        }
    }
}
