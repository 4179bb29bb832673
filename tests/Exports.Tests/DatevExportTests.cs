/*
 * Tests DatevExport against the shared test database. Each test stores its own account mappings,
 * guests, invoices and positions through the beans, and lists the invoices in a ListView as the
 * export form does. It then runs exportBuchungen or exportDebitor and reads the CSV files back
 * from the temp folder. Results are checked in the file's lines and semicolon fields, in the
 * ImageIndex of the listed row, in the messages added to lvMeldungen, and in the run row in
 * datevExporte. Account and invoice numbers come from a random base, so a run does not meet rows
 * from earlier runs. The parameters DatevSammelDeb and DatevÜFKürzel are set for one export only
 * and cleared in a finally block, because every test reads them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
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
        /// <summary>
        /// Saves a guest for client 1 with a fixed address and contact data, and returns the Id
        /// that save fills in. The umlauts in the address let the debtor test check that they are
        /// replaced.
        /// </summary>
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

        /// <summary>
        /// Maps an internal account together with a tax rate to an external account. The export
        /// looks up a position by both values, as the message checked in the cancellation test
        /// shows.
        /// </summary>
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
            // dErloes (8100 to 8899) serves as the revenue account, the invoice number and part of
            // the file names; the cash account is 1000 above it.
            int dErloes = 8100 + new Random().Next(800);
            int dKasse = dErloes + 1000;
            // Revenue at 7% maps to 8300, and cash at 0% maps to 1000, the two accounts expected
            // in the file.
            Kontozuordnung(db, dErloes, 7.0, 8300, "Erlöse Logis 7%");
            Kontozuordnung(db, dKasse, 0.0, 1000, "Kasse");
            int dGast = Gast(db, "", "Max", "Datevmann");

            // The payment dated 6 July is linked to the invoice through KassbuchId and yields the
            // second booking line.
            KassenbuchStruct zahlung = new KassenbuchStruct();
            zahlung.MandantId = 1;
            zahlung.Zahlkonto = dKasse;
            zahlung.Zahlbetrag = 214.0;
            zahlung.Rechnungsbetrag = 214.0;
            zahlung.Zahldatum = new DateTime(2026, 7, 6);
            zahlung.Lastchange = DateTime.Now;
            Assert.True(new KassenbuchBean(db).save(zahlung), db.getLastError());

            // The invoice number followed by Ausfertigung forms the document field: for example
            // 8123 and 1 give "81231".
            RechkopfStruct rk = new RechkopfStruct();
            rk.Rechnr = dErloes;
            rk.Ausfertigung = 1;
            rk.Rechjahr = 2026;
            rk.Mandantid = 1;
            rk.Bruttobetrag = 214.0;
            // 200.00 net plus 14.00 tax at 7% makes the 214.00 gross.
            rk.Nettobetrag = 200.0;
            rk.Mwstsatz1 = 7.0;
            rk.Mwstbetrag1 = 14.0;
            rk.GastId = dGast;
            rk.KassbuchId = zahlung.Id;
            rk.BelegDatum = new DateTime(2026, 7, 5);
            rk.Lastchange = DateTime.Now;
            // A minimum date in Storniert marks the invoice as not cancelled.
            rk.Storniert = Util.getMinDate();
            Assert.True(new RechkopfBean(db).save(rk), db.getLastError());
            RechposStruct rp = new RechposStruct();
            rp.Rechkopfid = rk.Id;
            rp.Posnr = 1;
            // Two units at 107.00 make the 214.00 of the position.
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
            // The debtor number is 10000 plus the guest id, the same number the export writes into
            // the booking lines.
            lvi.SubItems.Add((10000 + dGast).ToString());
            ListView lvMeldungen = new ListView();
            // GetTempPath ends with a separator, so the file names can be appended directly.
            string sPfad = Path.GetTempPath();
            string sDatei = "EXTF_Buchungsstapel_" + dErloes + ".csv";
            string sDebDatei = "EXTF_Debitoren_" + dErloes + ".csv";

            // The two number strings reappear in the file header. After them come the start of the
            // fiscal year and the period from 1 to 31 July, followed by 1 and 1.
            new DatevExport().exportBuchungen(db, sPfad, sDatei, sDebDatei, lvDaten, lvMeldungen, "1234567", "10001",
                new DateTime(2026, 1, 1), new DateTime(2026, 7, 1), new DateTime(2026, 7, 31), 1, 1);

            // No messages, and ImageIndex 1 marks the listed invoice as exported without problems.
            Assert.Empty(lvMeldungen.Items);
            Assert.Equal(1, lvi.ImageIndex);
            string[] zeilen = File.ReadAllLines(sPfad + sDatei, Encoding.Default);
            // Four lines: the EXTF header, the column titles, the invoice booking and the payment
            // booking.
            Assert.Equal(4, zeilen.Length);
            Assert.StartsWith("\"EXTF\";700;21;\"Buchungsstapel\";9;", zeilen[0]);
            // The header holds both number strings, then the fiscal year start and the period
            // bounds as yyyyMMdd.
            Assert.Contains(";1234567;10001;20260101;4;20260701;20260731;", zeilen[0]);
            string[] kopf = zeilen[1].Split(';');
            string[] erloes = zeilen[2].Split(';');
            // Amounts use a decimal comma. Dates are ddMM, so the invoice's 5 July gives "0507"
            // and the payment's 6 July gives "0607".
            string[] kasse = zeilen[3].Split(';');
            // The title line and each booking line have 120 fields.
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

            // The export logs the run in datevExporte under the file name, with the invoice count
            // and sum; the sum is parsed with InvariantCulture.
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
            // A company guest whose firm, first name, last name, street and town all contain
            // umlauts.
            int dFirma = Gast(db, "Müller Reisen GmbH", "Jörg", "Müller");
            // Maps guest id to debtor number. With one entry, the file has one line after the
            // first.
            Hashtable ht = new Hashtable();
            ht.Add(dFirma, (10000 + dFirma).ToString());
            string sDatei = Path.Combine(Path.GetTempPath(), "EXTF_Debitoren_" + dFirma + ".csv");

            new DatevExport().exportDebitor(db, sDatei, ht);

            string[] zeilen = File.ReadAllLines(sDatei, Encoding.Default);
            Assert.Equal(2, zeilen.Length);
            string[] felder = zeilen[1].Split(';');
            // Each debtor line has 243 fields.
            Assert.Equal(243, felder.Length);
            // A company: type 2, the guest as contact person, umlauts replaced.
            Assert.Equal(new[] { "\"" + (10000 + dFirma) + "\"", "\"Mueller Reisen GmbH\"", "\"\"", "\"2\"", "\"STR\"", "\"Koenigsallee 5\"", "\"40212\"", "\"Duesseldorf\"", "\"0211 123\"", "\"Joerg, Mueller\"" },
                new[] { felder[0], felder[1], felder[3], felder[6], felder[14], felder[15], felder[17], felder[18], felder[30], felder[101] });
        }

        [Fact]
        public void DebitorendateiMeldetAbbruchBeiGeloeschtemLand()
        {
            database db = TestDatenbank.Oeffnen();
            // A country id from 90000 to 98999, saved and later deleted by this test alone.
            int dLand = 90000 + new Random().Next(9000);
            LaenderBean lb = new LaenderBean(db);
            Assert.True(lb.save(new LaenderStruct { LandId = dLand, Deutsch = "Testland", Englisch = "Testland", Code2 = "TL", Code3 = "TLD" }), lb.getLastError());
            int dGast = Gast(db, "", "Lena", "Landlos");
            // The guest is pointed at the country by SQL, since the Gast helper leaves landid
            // unset.
            Assert.True(db.execute("update gastdaten set landid = " + dLand + " where id = " + dGast), db.getLastError());
            // After this delete the guest refers to a country that no longer exists.
            Assert.True(lb.delete(dLand), lb.getLastError());
            Hashtable ht = new Hashtable();
            ht.Add(dGast, (10000 + dGast).ToString());
            string sDatei = Path.Combine(Path.GetTempPath(), "EXTF_Debitoren_" + dGast + ".csv");

            // Runs the export through Dialoge.Ausfuehren and gets back a list of strings. The test
            // expects exactly one, reporting that the debtor export was aborted.
            List<string> meldungen = Dialoge.Ausfuehren(() => new DatevExport().exportDebitor(db, sDatei, ht));

            Assert.Single(meldungen);
            Assert.StartsWith("Export der Debitoren abgebrochen: ", meldungen[0]);
        }
    
        [Fact]
        public void SammeldebitorStornoUndFehlendeKontozuordnung()
        {
            database db = TestDatenbank.Oeffnen();
            // dErloes (7100 to 7899) is mapped at 19% to 8400; dErloes + 1 is given no mapping.
            int dErloes = 7100 + new Random().Next(800);
            Kontozuordnung(db, dErloes, 19.0, 8400, "Erlöse 19%");
            int dGast = Gast(db, "", "", "Stornogast");
            RechkopfStruct rk = new RechkopfStruct();
            rk.Rechnr = dErloes;
            // Ausfertigung 2 appears as the trailing 2 of the document field checked below.
            rk.Ausfertigung = 2;
            rk.Rechjahr = 2026;
            rk.Mandantid = 1;
            rk.GastId = dGast;
            // No BelegDatum is set, so this last-change time on 9 July supplies the date "0907".
            rk.Lastchange = new DateTime(2026, 7, 9, 10, 0, 0);
            rk.Storniert = Util.getMinDate();
            Assert.True(new RechkopfBean(db).save(rk), db.getLastError());
            RechposStruct storno = new RechposStruct();
            storno.Rechkopfid = rk.Id;
            storno.Posnr = 1;
            storno.GBrutto = 50.0;
            storno.Mwstsatz = 19.0;
            storno.KontoId = dErloes;
            // Cancelled through both the status and a Storniert date.
            storno.Status = Constants.STATUS_STORNIERT;
            storno.Lastchange = DateTime.Now;
            storno.Storniert = DateTime.Now;
            Assert.True(new RechposBean(db).save(storno), db.getLastError());
            RechposStruct ohneKonto = new RechposStruct();
            ohneKonto.Rechkopfid = rk.Id;
            ohneKonto.Posnr = 2;
            ohneKonto.GBrutto = 30.0;
            ohneKonto.Mwstsatz = 19.0;
            // No account mapping exists for this account at 19%, so the export has to leave this
            // position out.
            ohneKonto.KontoId = dErloes + 1;
            ohneKonto.Lastchange = DateTime.Now;
            ohneKonto.Storniert = Util.getMinDate();
            Assert.True(new RechposBean(db).save(ohneKonto), db.getLastError());

            ListView lvDaten = new ListView();
            ListViewItem lvi = lvDaten.Items.Add(rk.Id.ToString());
            // Subitems for number, date, name and debtor 10000.
            lvi.SubItems.AddRange(new[] { rk.Rechnr.ToString(), "", "Stornogast", "10000" });
            ListView lvMeldungen = new ListView();
            string sPfad = Path.GetTempPath();
            string sDatei = "EXTF_Storno_" + dErloes + ".csv";
            string sDebDatei = "EXTF_StornoDeb_" + dErloes + ".csv";
            ParameterBean pb = new ParameterBean(db);
            // Sets the collective debtor to 10000 for this export only; the finally block clears
            // it again.
            pb.save(new ParameterStruct("DatevSammelDeb", "10000"), "DatevSammelDeb");
            try
            {
                new DatevExport().exportBuchungen(db, sPfad, sDatei, sDebDatei, lvDaten, lvMeldungen, "1234567", "10001",
                    new DateTime(2026, 1, 1), new DateTime(2026, 7, 1), new DateTime(2026, 7, 31), 1, 1);
            }
            finally
            {
                pb.save(new ParameterStruct("DatevSammelDeb", ""), "DatevSammelDeb");
            }

            string[] zeilen = File.ReadAllLines(sPfad + sDatei, Encoding.Default);
            // The cancelled position is booked to the collective debtor and reversed ("H"),
            // dated by the invoice's last change (no document date).
            Assert.Equal(4, zeilen.Length);
            // Trace: 50,00 booked "S" from collective debtor 10000 to 8400, dated 0907, with
            // document field invoice number plus 2.
            Assert.StartsWith("50,00;\"S\";\"EUR\";;;;10000;8400;;0907;\"" + dErloes + "2\";;;\"Stornogast\";", zeilen[2]);
            Assert.StartsWith("50,00;\"H\";\"EUR\";;;;10000;8400;", zeilen[3]);
            // The position without account mapping is left out and reported.
            Assert.Single(lvMeldungen.Items);
            // The message names the unmapped account and the rate, written as 19.
            Assert.Equal("Es wurde keine Kontenzuordnung für Konto " + (dErloes + 1) + " in Verbindung mit MwSt-Satz 19 angelegt!", lvMeldungen.Items[0].SubItems[2].Text);
            // ImageIndex 2, where the clean export in the first test gave 1.
            Assert.Equal(2, lvi.ImageIndex);
            // With a collective debtor there is no debtor file.
            Assert.False(File.Exists(sPfad + sDebDatei));
        }
    
        [Fact]
        public void FruehstueckWirdAusHalbpensionAufsVerpflegungskontoGebucht()
        {
            database db = TestDatenbank.Oeffnen();
            // dHP (6100 to 6899) is the half-board account, dUeF = dHP + 1000 is the breakfast
            // account, and sKuerzel is the breakfast short code.
            int dHP = 6100 + new Random().Next(800);
            int dUeF = dHP + 1000;
            string sKuerzel = "UF" + dHP;
            // The half-board account is stored in group "Verpflegung" at 7%.
            KontenStruct konto = new KontenStruct();
            konto.KontoId = dHP;
            konto.Bezeichnung = "Halbpension";
            konto.Kontengruppe = "Verpflegung";
            konto.Steuersatz = 7.0;
            Assert.True(new KontenBean(db).save(konto), db.getLastError());
            // Half board maps to 8310 and breakfast to 8320, both at 7%.
            Kontozuordnung(db, dHP, 7.0, 8310, "Erlöse Halbpension");
            Kontozuordnung(db, dUeF, 7.0, 8320, "Erlöse Frühstück");

            LogieBean lb = new LogieBean(db);
            // The package books to the half-board account and has Abends set to 1; its price dates
            // are left at the minimum date.
            LogieStruct paket = new LogieStruct();
            paket.MandantId = 1;
            paket.Kuerzel = "HP" + dHP;
            paket.Bezeichnung = "Halbpension";
            paket.Konto = dHP;
            paket.Abends = 1;
            paket.Lastchange = DateTime.Now;
            paket.AbDatum1 = paket.AbDatum2 = paket.AbDatum3 = Util.getMinDate();
            Assert.True(lb.save(paket), db.getLastError());
            // The breakfast item costs 12.00 from 1 January 2026 and books to dUeF.
            LogieStruct fruehstueck = new LogieStruct();
            fruehstueck.MandantId = 1;
            fruehstueck.Kuerzel = sKuerzel;
            fruehstueck.Bezeichnung = "Übernachtung mit Frühstück";
            fruehstueck.Konto = dUeF;
            fruehstueck.Lastchange = DateTime.Now;
            fruehstueck.AbDatum1 = new DateTime(2026, 1, 1);
            fruehstueck.Preis1 = 12.0;
            fruehstueck.AbDatum2 = fruehstueck.AbDatum3 = Util.getMinDate();
            Assert.True(lb.save(fruehstueck), db.getLastError());

            // The stay runs from 1 July to 4 July, which is three nights.
            BelegungenStruct belegung = new BelegungenStruct();
            belegung.Mandantid = 1;
            belegung.Von = new DateTime(2026, 7, 1);
            belegung.Bis = new DateTime(2026, 7, 4);
            belegung.Info = "Dummy";
            belegung.Lastchange = DateTime.Now;
            Assert.True(new BelegungenBean(db).save(belegung), db.getLastError());
            // The package is booked for 2 persons on that stay.
            BuchungposStruct bp = new BuchungposStruct();
            bp.Mandantid = 1;
            bp.Belegungid = belegung.Id;
            bp.Logieid = paket.Id;
            bp.Anzpers = 2;
            bp.Lastchange = DateTime.Now;
            bp.Storniert = Util.getMinDate();
            Assert.True(new BuchungposBean(db).save(bp), db.getLastError());
            // The price detail on the half-board account is what the invoice position refers to
            // through Referenz and Referenzid.
            BuchungposPreisdetailsStruct bpd = new BuchungposPreisdetailsStruct();
            bpd.Buchposid = bp.Id;
            bpd.Konto = dHP;
            bpd.Lastchange = DateTime.Now;
            Assert.True(new BuchungposPreisdetailsBean(db).save(bpd), db.getLastError());

            RechkopfStruct rk = new RechkopfStruct();
            rk.Rechnr = dHP;
            rk.Ausfertigung = 1;
            rk.Rechjahr = 2026;
            rk.Mandantid = 1;
            rk.GastId = Gast(db, "", "Hanne", "Pension");
            rk.BelegDatum = new DateTime(2026, 7, 4);
            rk.Lastchange = DateTime.Now;
            rk.Storniert = Util.getMinDate();
            Assert.True(new RechkopfBean(db).save(rk), db.getLastError());
            RechposStruct rp = new RechposStruct();
            rp.Rechkopfid = rk.Id;
            rp.Posnr = 1;
            // The 300.00 gross at 7% is the amount split between the two accounts.
            rp.GBrutto = 300.0;
            rp.Mwstsatz = 7.0;
            rp.KontoId = dHP;
            rp.Referenz = "buchungpos_preisdetails.id";
            rp.Referenzid = bpd.Id;
            rp.Lastchange = DateTime.Now;
            rp.Storniert = Util.getMinDate();
            Assert.True(new RechposBean(db).save(rp), db.getLastError());

            ListView lvDaten = new ListView();
            ListViewItem lvi = lvDaten.Items.Add(rk.Id.ToString());
            lvi.SubItems.AddRange(new[] { rk.Rechnr.ToString(), "", "Pension", (10000 + rk.GastId).ToString() });
            ListView lvMeldungen = new ListView();
            string sPfad = Path.GetTempPath();
            string sDatei = "EXTF_HP_" + dHP + ".csv";
            ParameterBean pb = new ParameterBean(db);
            // Sets the breakfast short code so the export can find the breakfast price; it is
            // cleared in finally.
            pb.save(new ParameterStruct("DatevÜFKürzel", sKuerzel), "DatevÜFKürzel");
            try
            {
                new DatevExport().exportBuchungen(db, sPfad, sDatei, "EXTF_HPDeb_" + dHP + ".csv", lvDaten, lvMeldungen, "1234567", "10001",
                    new DateTime(2026, 1, 1), new DateTime(2026, 7, 1), new DateTime(2026, 7, 31), 1, 1);
            }
            finally
            {
                pb.save(new ParameterStruct("DatevÜFKürzel", ""), "DatevÜFKürzel");
            }

            // 3 nights, 2 persons, 12,00 breakfast: 72,00 of the 300,00 go to the breakfast account.
            Assert.Empty(lvMeldungen.Items);
            string[] zeilen = File.ReadAllLines(sPfad + sDatei, Encoding.Default);
            Assert.Equal(4, zeilen.Length);
            // 300,00 minus the 72,00 for breakfast leaves 228,00 on 8310.
            Assert.StartsWith("228,00;\"S\";\"EUR\";;;;" + (10000 + rk.GastId) + ";8310;", zeilen[2]);
            Assert.StartsWith("72,00;\"S\";\"EUR\";;;;" + (10000 + rk.GastId) + ";8320;", zeilen[3]);
            // The run's total is the invoice total.
            dbfield[] lauf = db.aSelectSQL("select sumrech from datevExporte where datei = '" + sDatei + "'");
            // The logged sum stays at the full 300.00 even though the amount is split across two
            // lines.
            Assert.Equal(300.0, Convert.ToDouble(lauf[0].getValue(), CultureInfo.InvariantCulture));

            // The same position cancelled: the breakfast line is booked and reversed like the rest.
            rp.Status = Constants.STATUS_STORNIERT;
            // The two-argument save with the position's Id stores the cancelled status on the
            // existing row.
            Assert.True(new RechposBean(db).save(rp, rp.Id), db.getLastError());
            // The short code is set again, because the first finally block cleared it.
            pb.save(new ParameterStruct("DatevÜFKürzel", sKuerzel), "DatevÜFKürzel");
            try
            {
                // The "S" prefix and a new debtor file name keep this run from reading the earlier
                // files.
                new DatevExport().exportBuchungen(db, sPfad, "S" + sDatei, "EXTF_HPDebS_" + dHP + ".csv", lvDaten, lvMeldungen, "1234567", "10001",
                    new DateTime(2026, 1, 1), new DateTime(2026, 7, 1), new DateTime(2026, 7, 31), 1, 1);
            }
            finally
            {
                pb.save(new ParameterStruct("DatevÜFKürzel", ""), "DatevÜFKürzel");
            }
            zeilen = File.ReadAllLines(sPfad + "S" + sDatei, Encoding.Default);
            // The breakfast pair sits at indexes 4 and 5: first booked with "S", then reversed
            // with "H" on the same debtor and 8320.
            Assert.StartsWith("72,00;\"S\";\"EUR\";;;;" + (10000 + rk.GastId) + ";8320;", zeilen[4]);
            Assert.StartsWith("72,00;\"H\";\"EUR\";;;;" + (10000 + rk.GastId) + ";8320;", zeilen[5]);
        }
    }
}
