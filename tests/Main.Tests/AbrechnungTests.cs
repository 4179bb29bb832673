/*
 * Billing tests share one fixture, Umgebung, built once for the class. It creates a main window
 * with the TSE connection, copies reports and metadata, and writes an invoice template. It also
 * sets up a TSE stick, starts the TSE service on a free port and inserts master data.
 * Umgebung.Buchung creates a booking with open items; Rechnung opens its invoice window, moves
 * every open item onto the invoice, saves it and returns its id. Modal and Klick answer message
 * boxes and hand each newly opened program window to a step, closing it afterwards and rethrowing
 * the step's first failure. Rufe calls private members by reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Exports.Tests;
using myAccomodation;
using TestShared;
using Xunit;
using static TestShared.Felder;

namespace Main.Tests
{
    /// <summary>
    /// Rechnungen, Zahlungen (signiert durch myAccomodationTSE auf dem Stick-Stand-in), Tagesabschluss,
    /// Kontensalden, Statistiken und die gedruckten Listen, geöffnet wie das Hauptfenster sie öffnet.
    /// </summary>
    public class AbrechnungTests : IClassFixture<AbrechnungTests.Umgebung>
    {
        /// <summary>
        /// The fixture is shared by every test of the class, so all of them work on the same main
        /// window and database.
        /// </summary>
        readonly Umgebung u;
        readonly MainForm f;

        public AbrechnungTests(Umgebung umgebung)
        {
            u = umgebung;
            f = umgebung.F;
        }

        [Fact]
        public void Rechnung_aus_den_offenen_Posten_einer_Buchung()
        {
            // Two invoices in a row: the second number must be the first plus one.
            int vorige = u.Kopf(Rechnung(u.Buchung(DateTime.Today))).Rechnr;
            RechkopfStruct r = u.Kopf(Rechnung(u.Buchung(DateTime.Today)));
            Assert.Equal(vorige + 1, r.Rechnr);
            // 3 nights at 107.00 give 321.00, and 6 drinks at 14.50 give 87.00; together they make
            // 408.00.
            Assert.Equal(408.00, r.Bruttobetrag, 2);
            // 321,00 zu 7 % und 87,00 zu 19 %
            Assert.Equal(21.00 + 13.89, r.Mwstbetrag1 + r.Mwstbetrag2 + r.Mwstbetrag3, 2);
            // The tax contained in gross is 321.00 × 7 / 107 = 21.00 and 87.00 × 19 / 119 ≈ 13.89.
            // Net is therefore 408.00 − 34.89 = 373.11.
            Assert.Equal(408.00 - 34.89, r.Nettobetrag, 2);
        }

        [Fact]
        public void Manuelle_Position_und_Rabatt()
        {
            // Inside vorher the open items already sit on the invoice, so discounts and moves act
            // on invoice positions.
            int id = Rechnung(u.Buchung(DateTime.Today), re =>
            {
                ListView lv = (ListView)Feld(re, "lvRechnungspositionen");
                // Die Getränke mit Rabatt zurück in die offenen Posten: ihr Rabatt geht mit.
                Rabatt(re, lv, "Zusatzleistung");
                // The drag back to lvBuchungsliste is simulated by calling the private DragDrop
                // handler. Its data is stored under the full type name of
                // RechposDragAndDropObject.
                ListViewItem getraenke = lv.Items.Cast<ListViewItem>().First(i => i.Text == "Zusatzleistung");
                Rufe(re, "lvBuchungsliste_DragDrop", Feld(re, "lvBuchungsliste"), new DragEventArgs(new DataObject(typeof(RechposDragAndDropObject).ToString(),
                    new RechposDragAndDropObject(getraenke)), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
                Assert.DoesNotContain(lv.Items.Cast<ListViewItem>(), i => i.Text == "Rabatt-Position");
                Rabatt(re, lv, "Übernachtung");
                // A manual position is added by choosing the Parkplatz service at 10.00 in
                // cbLeistung and saving it.
                Klick(re, "tsbtnManuellePosition");
                ComboBox cb = (ComboBox)Feld(re, "cbLeistung");
                cb.SelectedItem = cb.Items.Cast<ComboValue>().First(c => c.Value == u.Zusatzleistung);
                Klick(re, "btnSave");
                // Die abgebrochene Adresswahl lässt das Rechnungsfenster offen.
                Klick(re, "tsbGastAdresseWaehlen");
                Assert.True(re.Visible);
            });
            Assert.Equal(new[] { "Übernachtung", "Rabatt-Position", "Manuelle Position" }, new RechposBean(u.Db).getRechpositionen(id).Select(p => p.Posart));
            // 321.00 less 10 % (32.10) plus the 10.00 manual position gives 298.90.
            Assert.Equal(321.00 - 32.10 + 10.00, u.Kopf(id).Bruttobetrag, 2);
        }

        [Fact]
        public void Rechnungsbrief_aus_Vorlage_mit_ZUGFeRD()
        {
            // The setting lives on the shared main window and is switched off right after the
            // invoice.
            f.settings.einst.zugferd = true;
            string pdf = null, text = null, xml = null;
            int id = Rechnung(u.Buchung(DateTime.Today), danach: re =>
            {
                // Printing must raise no message box. It opens a SchriftverkehrEditor, and the
                // newest one is taken.
                Assert.Empty(Klick(re, "tsbtnRechnungDrucken"));
                SchriftverkehrEditor se = Application.OpenForms.OfType<SchriftverkehrEditor>().Last();
                text = se.getTextControl().Text;
                // xmlContent holds the e-invoice XML as UTF-8 bytes.
                xml = Encoding.UTF8.GetString(se.xmlContent);
                // Eine Liste vorher: Berichte und Briefe teilen sich die Schriften des PDF-Schreibers.
                Modal(() => f.druckenRechnungsliste(DateTime.Today, DateTime.Today), _ => { });
                // pdfErstellen is private and returns the path of the PDF it wrote.
                pdf = (string)Rufe(se, "pdfErstellen");
                se.Close();
            });
            f.settings.einst.zugferd = false;
            Assert.Contains(u.Name, text);
            Assert.Contains("408,00", text);
            // Der Zahlbetrag der E-Rechnung ist der der Rechnung (6 × 14,50 zu 19 % ohne Rundungsdifferenz).
            Assert.Contains(">408.00</ram:DuePayableAmount>", xml);
            // Code page 28591 (Latin-1) turns each byte into one char, so the raw PDF can be
            // searched as text.
            string inhalt = Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(pdf));
            Assert.Contains("factur-x.xml", inhalt);
            Assert.Contains("<fx:ConformanceLevel>XRECHNUNG</fx:ConformanceLevel>", inhalt);
            // The letter stored for this invoice must keep the XML.
            Assert.NotNull(new SchriftverkehrBean(u.Db, false).getLastDocumentOnRefIds("re", id, 0).XmlData);
        }

        [Fact]
        public void Rechnung_aendern_gibt_neue_Ausfertigung()
        {
            int id = Rechnung(u.Buchung(DateTime.Today)), neu = 0;
            Modal(() => f.RechnungLaden(id), fo =>
            {
                // Changing and saving again makes a new copy under the same number, and the old
                // header loses its valid status.
                Klick(fo, "tsbtnRechnungAendern");
                Klick(fo, "tsbtnZuRechnung");
                neu = (int)((ToolStripItem)Feld(fo, "tsLabelReNr")).Tag;
            });
            RechkopfStruct r = u.Kopf(neu);
            Assert.Equal(u.Kopf(id).Rechnr, r.Rechnr);
            // The new header is the second copy, Ausfertigung 2, of the same Rechnr.
            Assert.Equal(2, r.Ausfertigung);
            Assert.Equal(408.00, r.Bruttobetrag, 2);
            Assert.NotEqual(Constants.STATUS_GUELTIG, u.Kopf(id).Status);
        }

        [Fact]
        public void Rechnung_stornieren()
        {
            int buch = u.Buchung(DateTime.Today);
            int id = Rechnung(buch, danach: re =>
            {
                // A letter is printed first so the cancellation has a letter to mark deleted. The
                // editor is then disposed directly.
                Klick(re, "tsbtnRechnungDrucken");
                Application.OpenForms.OfType<SchriftverkehrEditor>().Last().Dispose();
            });
            // Storno runs in the loaded invoice window; Modal answers its message boxes with Yes
            // or OK.
            Modal(() => f.RechnungLaden(id), fo => Klick(fo, "tsbtnStorno"));
            Assert.Equal(Constants.STATUS_STORNIERT, u.Kopf(id).Status);
            // Die Posten sind wieder offen, der Rechnungsbrief ist gelöscht.
            Assert.Equal(0, Convert.ToInt32(u.Wert("select count(*) from buchungpos_zusatzleistungen where rekopfid > 0 and buchungid = " + buch)));
            List<SchriftverkehrStruct> briefe = new SchriftverkehrBean(u.Db, false).getLastDocumentsOnRefId("re", id);
            Assert.NotEmpty(briefe);
            Assert.All(briefe, b => Assert.Equal(Constants.STATUS_GELOESCHT, b.Status));
        }

        [Fact]
        public void Zahlungen_bar_und_geteilt_von_der_TSE_signiert()
        {
            // Bar über den zweiten "Zahlung buchen" des Rechnungsfensters
            int bar = u.BezahlteRechnung(this);
            // Geteilt über das Zahlungsmodul des Menübands
            int geteilt = Rechnung(u.Buchung(DateTime.Today));
            // ZahlungErfassen returns with the dialog held in the main window's dlgZahlungErfassen
            // field, where it is driven directly.
            f.ZahlungErfassen(0, 0);
            Zahlung z = (Zahlung)Feld(f, "dlgZahlungErfassen");
            ((ToolStripTextBox)Feld(z, "tstbReNr")).Text = u.Kopf(geteilt).Rechnr + "-" + DateTime.Today.Year;
            // The invoice is loaded by typing number-year and calling the KeyDown handler with
            // Enter.
            Rufe(z, "tstbReNr_KeyDown", null, new KeyEventArgs(Keys.Enter));
            // Rabatt nach der vorbelegten ersten Zahlung: der offene Betrag folgt, nichts wird zu viel gebucht
            ComboBox za = (ComboBox)Feld(z, "cbZahlart1");
            za.SelectedItem = za.Items.Cast<ComboValue>().First(c => c.Value == 8000);
            ((TextBox)Feld(z, "tbRabatt")).Text = "10,00";
            Rufe(z, "tbRabatt_Leave", null, EventArgs.Empty);
            // Klick returns the message box texts, and Single requires exactly one refusal.
            Assert.StartsWith("Die Zahlung muss vollständig", Klick(z, "btnSpeichern").Single());
            Assert.Equal(0, u.Kopf(geteilt).KassbuchId);
            ((TextBox)Feld(z, "tbRabatt")).Text = "";
            // Clearing the discount and leaving the box resets the open amount before the real
            // payment.
            Rufe(z, "tbRabatt_Leave", null, EventArgs.Empty);
            // 200.00 on account 8000 and 208.00 on account 8001 together pay the full 408.00.
            Zahlen(z, 8000, "200,00", 8001, "208,00");
            KassenbuchStruct k = u.Kasse(bar);
            Assert.Equal(8000, k.Zahlkonto);
            Assert.Contains("Bar", u.Tse(k.TSETransId).ProcessData);
            k = u.Kasse(geteilt);
            Assert.Equal(new[] { 200.00, 208.00 }, new[] { k.Zahlbetrag, k.Zahlbetrag2 });
            Assert.Equal(8001, k.Zahlkonto2);
            Assert.Contains("Unbar", u.Tse(k.TSETransId).ProcessData);
        }

        [Fact]
        public void Zahlung_stornieren_von_der_TSE_signiert()
        {
            int id = u.BezahlteRechnung(this);
            int kb = u.Kopf(id).KassbuchId;
            // loadZahlung opens the payment dialog for the cash-book entry kb.
            f.loadZahlung(kb);
            Zahlung z = (Zahlung)Feld(f, "dlgZahlungErfassen");
            // Reiter "Zahlungen", die Zahlung wählen, stornieren
            Janus.Windows.UI.Tab.UITab reiter = (Janus.Windows.UI.Tab.UITab)Feld(z, "uiTab1");
            // The Janus tab page titled Zahlungen is selected through its SelectPage method,
            // called by reflection.
            Rufe(reiter, "SelectPage", reiter.TabPages.Cast<Janus.Windows.UI.Tab.UITabPage>().First(p => p.Text == "Zahlungen"), true);
            ZahlungenViewBrowser b = (ZahlungenViewBrowser)Feld(z, "zahlungenViewBrowser1");
            ((Aga.Controls.Tree.TreeViewAdv)Feld(b, "_treeView")).SelectedNode = b.Items[0];
            // Deleting must set the payment's status to deleted, store a signed cancellation
            // transaction and unlink the invoice.
            Klick(z, "btnZahlungLoeschen");
            KassenbuchStruct k = new KassenbuchBean(u.Db).getZahlung(kb);
            Assert.Equal(Constants.STATUS_GELOESCHT, k.Status);
            Assert.NotEmpty(u.Tse(k.TSETransIdStorno).Signatur);
            Assert.Equal(0, u.Kopf(id).KassbuchId);
        }

        [Fact]
        public void Zahlung_auf_anderes_Konto_umgebucht_korrigiert_beide_Salden()
        {
            // Next(400) gives 0 to 399, so alt lies in 8500–8899 and neu in 8900–9299, apart from
            // accounts other runs used.
            int alt = 8500 + new Random().Next(400), neu = alt + 400;
            KassenbuchBean kb = new KassenbuchBean(u.Db);
            KassenbuchStruct k = new KassenbuchStruct { MandantId = f.getCurrentMandant(), Zahlkonto = alt, Zahlbetrag = 50.0, Rechnungsbetrag = 50.0, Zahldatum = DateTime.Today, Lastchange = DateTime.Now };
            // The first save inserts the row. The second passes k.Id, so the first save must have
            // set it.
            Assert.True(kb.save(k), u.Db.getLastError());
            k.Zahlkonto = neu;
            Assert.True(kb.save(k, k.Id), u.Db.getLastError());
            KontenSaldenBean ksb = new KontenSaldenBean(u.Db);
            // Moving 50.00 from alt to neu must leave alt at 0.00 and neu at 50.00.
            Assert.Equal(0.0, ksb.getSaldo(alt, k.MandantId).Sollbestand, 2);
            Assert.Equal(50.0, ksb.getSaldo(neu, k.MandantId).Sollbestand, 2);
        }

        [Fact]
        public void Tagesabschluss_mit_Bericht()
        {
            // Starting the day closing opens a CrystalReport, and the last one open is its report.
            Tagesabschluss t = Gezaehlt();
            Klick(t, "btnAbschlussStarten");
            CrystalReport bericht = Application.OpenForms.OfType<CrystalReport>().Last();
            // Gezählt ist, was eingegeben wurde, nicht der Sollbestand.
            Assert.Equal(512.34, u.Zahl("select zaehlbestandbar from tagesabschluss where id = (select max(id) from tagesabschluss)"), 2);
            // The report shows the counted amount in German number format.
            Assert.Contains("512,34", Bericht(bericht));
        }

        [Fact]
        public void Tagesabschluss_nach_Aktualisieren_erst_nach_neuer_Zaehlung()
        {
            Tagesabschluss t = Gezaehlt();
            Klick(t, "btnRefresh");
            // Die neu geladene Liste hat keine Zählung mehr.
            Assert.False(((Button)Feld(t, "btnAbschlussStarten")).Enabled);
        }

        [Fact]
        public void Doppelklick_neben_die_Gaeste_der_Gastsuche_einer_Rechnung()
        {
            // A unique surname makes the search hit exactly one guest.
            string name = u.Name + "Suche";
            u.Zeile("gastdaten", "mandantid", f.getCurrentMandant(), "nachname", name, "vorname", "Udo");
            Modal(() => f.RechnungErfassen(0, 0, DateTime.MinValue), re =>
            {
                ((ToolStripTextBox)Feld(re, "tstbGastNameSuche")).Text = name;
                Klick(re, "tsbtnGastSuchen");
                ListView lv = (ListView)Feld(re, "lvGastdaten");
                Assert.Single(lv.Items);
                string gast = ((ToolStripItem)Feld(re, "labelGastname")).Text;
                // The double-click lands 5 px above the bottom of the list, below its single item.
                // The shown guest name must not change.
                Rufe(re, "lvGastdaten_MouseDoubleClick", lv, new MouseEventArgs(MouseButtons.Left, 2, 5, lv.ClientSize.Height - 5, 0));
                Assert.Equal(gast, ((ToolStripItem)Feld(re, "labelGastname")).Text);
            });
        }

        [Fact]
        public void Tagesabschluss_aus_dem_Archiv_nachdrucken()
        {
            // A closed day with 234.56 counted and expected in cash. One cash-book row of 76.54 is
            // tied to it through tagabschlid.
            int ta = u.Zeile("tagesabschluss", "mandantid", f.getCurrentMandant(), "zaehlbestandbar", 234.56, "sollbestandbar", 234.56);
            u.Zeile("kassbuch", "mandantid", f.getCurrentMandant(), "zahlkonto", 8000, "zahlbetrag", 76.54, "rechnungsbetrag", 76.54, "tagabschlid", ta);
            f.startTagesabschlussArchiv();
            TagesabschlussArchiv a = (TagesabschlussArchiv)Feld(f, "dlgTagAbschlArchiv");
            ((CheckBox)Feld(a, "cbAlle")).Checked = true;
            ((ListView)Feld(a, "lvAbschluesse")).Items.Cast<ListViewItem>().First(i => (int)i.Tag == ta).Selected = true;
            // btnDrucken prints the closing and btnKBDrucken its cash book. Each opens a new
            // report, taken as the last CrystalReport open.
            Klick(a, "btnDrucken");
            Assert.Contains("234,56", Bericht(Application.OpenForms.OfType<CrystalReport>().Last()));
            Klick(a, "btnKBDrucken");
            Assert.Contains("76,54", Bericht(Application.OpenForms.OfType<CrystalReport>().Last()));
        }

        [Fact]
        public void Kontensalden_und_Saldenbuchung_von_der_TSE_signiert()
        {
            string bemerkung = "Einlage " + u.Name;
            f.startKontenUndSalden();
            KontenSalden k = (KontenSalden)Feld(f, "dlgKontenUndSalden");
            Assert.Contains(((ListView)Feld(k, "lvSalden")).Items.Cast<ListViewItem>(), i => i.Text == "8000");
            ComboBox cb = (ComboBox)Feld(k, "cbKontenAuswahl");
            cb.SelectedItem = cb.Items.Cast<ComboValue>().First(c => c.Value == Constants.KONTO_BARZAHLUNG);
            ((TextBox)Feld(k, "tbBetrag")).Text = "50,00";
            ((TextBox)Feld(k, "tbBemerkung")).Text = bemerkung;
            Klick(k, "btnSaldenBuchen");
            // The balance booking is found by its unique remark. Its tsetransid must lead to a
            // signed transaction naming Konto 8000.
            int trans = Convert.ToInt32(u.Wert("select tsetransid from kontenSaldenBuchungen where bemerkung = '" + bemerkung + "'"));
            Assert.Contains("Konto 8000", u.Tse(trans).ProcessData);
        }

        [Fact]
        public void Statistiken_ueber_einen_Zeitraum_mit_CSV_Export()
        {
            // An invoice ten days back gives the statistics data to show.
            Rechnung(u.Buchung(DateTime.Today.AddDays(-10)));
            // Each pair holds the main window's start method and the field its dialog is kept in.
            // The field name also names the CSV file.
            foreach (var (start, feld) in new (Action, string)[] { (f.startAufenthaltStatistik2, "dlgStatistikAufenthalt"),
                (f.startUmsatzStatistik, "dlgStatistikUmsatz"), (f.startUmsatzStatistikZL, "dlgStatistikUmsatzZL") })
            {
                string csv = f.sAppPath + feld + ".csv";
                start();
                Form s = (Form)Feld(f, feld);
                // Der zweite Lauf entfernt die Spalten des ersten.
                Klick(s, "tsbtnStarten");
                Klick(s, "tsbtnStarten");
                // Announcing saveFileDialog1 lets the Dialoge timer type the csv path and confirm
                // it.
                Dialoge.Dateidialog(s, "saveFileDialog1");
                Modal(() => Dialoge.Klick(s, "tsBtnExport"), fo => { }, csv);
                // je Gruppe eine Datei (die Aufenthaltsstatistik schreibt eine)
                string[] dateien = Directory.GetFiles(f.sAppPath, feld + "*.csv");
                Assert.NotEmpty(dateien);
                // Each file must hold more than one line.
                Assert.All(dateien, d => Assert.True(File.ReadAllLines(d, Encoding.Default).Length > 1, d));
            }
            // zwei Aufträge auf demselben Konto, Zeitraum und derselben Einheit werden summiert
            foreach (int auftrag in new[] { 1, 2 })
                u.Zeile("statistikUmsatzNachKonten", "ip", u.Name, "orderid", auftrag, "kontoid", 1000, "kontobez", "Logis", "von", DateTime.Today, "bis", DateTime.Today, "einheitBez", "Z1", "umsatz", 10.0);
            // The rows are stored under ip = u.Name, and getStatData reads them by that value.
            // Both 10.0 rows for Logis (1000), Z1 and today must come back summed to 20.0.
            Hashtable stat = new StatistikUmsatzNachKontenBean(u.Db).getStatData(u.Name, null, Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_KEINE);
            Assert.Equal(20.0, ((SortedDictionary<string, SortedDictionary<string, double>>)((Hashtable)stat["Logis (1000)"])["-keine Aufschlüsselung-"]).Values.Single()["Z1"]);
        }

        [Fact]
        public void Umsatzstatistik_verteilt_den_Preis_auf_die_Naechte()
        {
            // zwei Aufenthalte von drei Nächten zu 408,00: einer von 13 bis 11 Uhr, einer mit Tagesdaten ohne Uhrzeit
            u.Buchung(new DateTime(2019, 6, 10));
            int ohneZeit = u.Buchung(new DateTime(2019, 6, 20));
            // The second stay is rewritten to bare dates through the occupancy of its booking
            // position.
            Assert.True(u.Db.execute("update belegungen set von = '20190620', bis = '20190623' where id in (select belegungid from buchungpos where buchungid = " + ohneZeit + ")"));
            f.startUmsatzStatistik();
            Form s = (Form)Feld(f, "dlgStatistikUmsatz");
            ((DateTimePicker)Feld(s, "dtpVon")).Value = new DateTime(2019, 6, 1);
            ((DateTimePicker)Feld(s, "dtpBis")).Value = new DateTime(2019, 6, 30);
            Klick(s, "tsbtnStarten");
            // Rows are read by this machine's IP. Rows with OrderId 0 must sum to 2 × 408.00 =
            // 816.00, so each stay's full price falls within June.
            List<StatistikUmsatzNachKontenStruct> zeilen = new StatistikUmsatzNachKontenBean(u.Db).getList(Util.getIP());
            Assert.Equal(2 * 408.00, zeilen.Where(z => z.OrderId == 0).Sum(z => z.Umsatz), 2);
        }

        [Fact]
        public void Aufenthaltsstatistik_je_Monat_mit_der_Kapazitaet_des_Monats()
        {
            // 30.01. bis 02.02.2020: die Zeile des Februars beginnt ohne Anreise
            u.Buchung(new DateTime(2020, 1, 30));
            f.startAufenthaltStatistik();
            Form s = (Form)Feld(f, "dlgStatistik");
            ((DateTimePicker)Feld(s, "dtpVon")).Value = new DateTime(2020, 1, 1);
            ((DateTimePicker)Feld(s, "dtpBis")).Value = new DateTime(2020, 3, 1);
            ComboBox intervall = (ComboBox)Feld(s, "cbIntervallAuswahl");
            // The interval entry with value 4 is chosen before the data is computed.
            intervall.SelectedItem = intervall.Items.Cast<ComboValue>().First(c => c.Value == 4);
            Klick(s, "btnDatenErmitteln");
            List<StatistikAufenthaltStruct> zeilen = new StatistikAufenthaltBean(u.Db).getList(Util.getIP());
            StatistikAufenthaltStruct jan = zeilen.Single(z => z.Einheit == 1), feb = zeilen.Single(z => z.Einheit == 2);
            Assert.NotEqual(0, jan.Bettenanzahl);
            Assert.Equal(jan.Bettenanzahl * 31, jan.Kapazitaet);
            // 2020 is a leap year, so February's capacity is beds × 29, while January's is beds ×
            // 31.
            Assert.Equal(feb.Bettenanzahl * 29, feb.Kapazitaet);
            Assert.Equal(0, feb.DurchschnittlicherAufenthalt);
        }

        [Fact]
        public void Gedruckte_Listen_aus_den_Buchungen()
        {
            DateTime heute = DateTime.Today;
            int buch = u.Buchung(heute);
            // A down payment of −100.00 on the down-payment account gives the two down-payment
            // lists an entry.
            u.Zeile("buchungpos_zusatzleistungen", "buchungid", buch, "von", heute, "bis", heute, "beschreibung1", "Anzahlung " + u.Name,
                "kontoid", Constants.KONTO_ANZAHLUNGEN, "anzahl", 1, "epreis", -100.0, "gpreis", -100.0);
            int id = u.BezahlteRechnung(this, buch);
            int kb = u.Kopf(id).KassbuchId;
            // A cancelled invoice numbered 99999 is inserted directly, so the cancellation list
            // has a known entry.
            int storno = u.Zeile("rechkopf", "mandantid", f.getCurrentMandant(), "rechnr", 99999, "ausfertigung", 1, "rechjahr", heute.Year,
                "nachname", u.Name, "status", Constants.STATUS_STORNIERT, "storniert", DateTime.Now);
            // An offer with one position arriving today gives the offer list an entry.
            int angebot = u.Zeile("angebote", "mandantid", f.getCurrentMandant(), "nachname", u.Name);
            u.Zeile("angebotpos", "angebotid", angebot, "leistungid", u.Leistung, "anzpers", 2, "von", heute, "bis", heute.AddDays(2), "gesamtpreis", 214.0);
            // Each print action is paired with a text its report must contain.
            foreach (var (drucken, erwartet) in new (Action, string)[]
            {
                (() => f.druckenAnreiseliste(heute, heute), u.Name),
                (() => f.druckenAbreiseliste(heute.AddDays(3), heute.AddDays(3)), u.Name),
                (() => f.druckenGeburtstagsliste(heute), u.Name),
                (() => f.druckenVerpflegungsliste(heute.AddDays(1), heute.AddDays(1)), u.Arrangementkurz),
                (() => f.druckenBelegungsliste(heute, heute), u.Name),
                (() => f.druckenZahlungsliste(heute, heute, 0), kb.ToString()),
                (() => f.druckenKassenbuch(heute, heute, Constants.KONTO_BARZAHLUNG), kb.ToString()),
                (() => f.druckenAnzahlungsliste(heute, heute), u.Name),
                (() => f.druckenAnzahlungen(heute, heute), "Anzahlung " + u.Name),
                (() => f.druckenRechnungsliste(heute, heute), u.Name),
                (() => f.druckenStornolisteRechnungen(heute, heute), "99999"),
                (() => f.druckenAngebotslisteNachAnreise(heute, heute), u.Name),
            })
            {
                // Ausfuehren runs the print with message boxes answered and no step for other
                // windows.
                Dialoge.Ausfuehren(drucken);
                CrystalReport cr = Application.OpenForms.OfType<CrystalReport>().Last();
                // The viewer's m_pdf field holds the path of the PDF written for the report.
                string pdf = (string)Feld(Feld(cr, "crystalReportViewer1"), "m_pdf");
                Assert.Contains(erwartet, Bericht(cr));
                Assert.True(File.Exists(pdf), pdf);
                // Closing each report lets the next round's Last() find the new one.
                cr.Close();
            }
        }

        [Fact]
        public void Geburtstagsliste_nennt_Begleiter_auch_wenn_vorige_Geburtstage_unbekannt()
        {
            DateTime heute = DateTime.Today, unbekannt = new DateTime(1900, 1, 1);
            int m = f.getCurrentMandant();
            int gast = u.Zeile("gastdaten", "mandantid", m, "nachname", u.Name, "geburtsdatum", unbekannt);
            int buch = u.Zeile("buchungen", "gastid", gast, "nachname", u.Name, "storniert", Util.getMinDate());
            int bel = u.Zeile("belegungen", "mandantid", m, "leistungid", u.Leistung, "leistungseinheitid", u.Einheit, "von", heute.AddHours(13), "bis", heute.AddDays(2).AddHours(11), "info", "");
            u.Zeile("buchungpos", "mandantid", m, "buchungid", buch, "belegungid", bel, "leistungid", u.Leistung, "leistungseinheitid", u.Einheit, "storniert", Util.getMinDate());
            // u.Name is "Abrechnung" (10 chars) plus 6 hex chars, so Substring(10) is the unique
            // 6-char suffix.
            string begleiter = "Bea" + u.Name.Substring(10);
            // The first companion's birthday is unknown. The second was born 30 years ago today
            // and must still be listed.
            u.Zeile("omsDaten", "mandantid", m, "buchungid", buch, "b1gebdatum", unbekannt, "b2vorname", begleiter, "b2gebdatum", heute.AddYears(-30));
            // create fills listenGeburtstag directly, without opening a report.
            new ListenGeburtstageBean(u.Db).create(heute, false);
            Assert.Equal(1, Convert.ToInt32(u.Wert("select count(*) from listenGeburtstag where gastname = '" + begleiter + "'")));
        }

        [Fact]
        public void Belegungsplan_als_PDF()
        {
            u.Buchung(DateTime.Today);
            // The earlier file is removed so the assertion sees this run's PDF, written to the
            // working directory.
            File.Delete("belegungsplan.pdf");
            f.starteBelegungsplan();
            // The print button opens a modal form. The step sets the date range on it and clicks
            // btnDrucken.
            Klick((Form)Feld(f, "dlgBelegungsplan"), "tsbtnTerminplanDrucken", fo =>
            {
                ((DateTimePicker)Feld(fo, "dtpVon")).Value = DateTime.Today.AddDays(-1);
                ((DateTimePicker)Feld(fo, "dtpBis")).Value = DateTime.Today.AddDays(30);
                try
                {
                    Klick(fo, "btnDrucken");
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    // Process.Start findet auf dem Testrechner kein Programm zum Anzeigen des PDF.
                }
            });
            Assert.StartsWith("%PDF", File.ReadAllText("belegungsplan.pdf"));
        }

        // ---------------------------------------------------------------------------------------

        /// <summary>Öffnet die Rechnung zu einer Buchung wie der Belegungsplan, verrechnet alle offenen Posten, speichert.</summary>
        internal int Rechnung(int buch, Action<RechnungErfassen> vorher = null, Action<RechnungErfassen> danach = null)
        {
            int id = 0;
            // The invoice window opens modally; Modal hands it to the step and closes it after
            // danach.
            Modal(() => f.RechnungErfassen(buch, 0, DateTime.MinValue), fo =>
            {
                RechnungErfassen re = (RechnungErfassen)fo;
                // All open items move first, then vorher runs, then the invoice is saved. The
                // saved id is read from the Tag of tsLabelReNr.
                Klick(re, "tsbtnAllePositionenVerrechnen");
                vorher?.Invoke(re);
                Klick(re, "tsbtnZuRechnung");
                id = (int)((ToolStripItem)Feld(re, "tsLabelReNr")).Tag;
                danach?.Invoke(re);
            });
            return id;
        }

        /// <summary>Öffnet den Tagesabschluss nach einer bar bezahlten Rechnung; in der Kassenzeile 512,34 gezählt, 100,00 entnommen, mit OK bestätigt.</summary>
        Tagesabschluss Gezaehlt()
        {
            // A cash-paid invoice gives the cash line a balance to count.
            u.BezahlteRechnung(this);
            f.startTagesabschluss();
            Tagesabschluss t = (Tagesabschluss)Feld(f, "dlgTagAbschl");
            // doFill loads the balances into lvSalden.
            t.doFill();
            ListViewItem kasse = ((ListView)Feld(t, "lvSalden")).Items.Cast<ListViewItem>().First(i => (int)i.Tag == Constants.KONTO_BARZAHLUNG);
            // lviCurrent is set by reflection as if the cash row had been clicked, so calcValues
            // and btnOK_Click work on it.
            typeof(Tagesabschluss).GetField("lviCurrent", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(t, kasse);
            ((TextBox)Feld(t, "tbIst")).Text = "512,34";
            ((TextBox)Feld(t, "tbEntnahme")).Text = "100,00";
            Rufe(t, "calcValues");
            Rufe(t, "btnOK_Click", null, EventArgs.Empty);
            return t;
        }

        /// <summary>10 % Rabatt auf die erste Position der Art, wie am Knopf der Zeile.</summary>
        static void Rabatt(RechnungErfassen re, ListView lv, string posart)
        {
            // Clearing the selection makes only the first row of the given kind get the discount.
            lv.SelectedItems.Clear();
            lv.Items.Cast<ListViewItem>().First(i => i.Text == posart).Selected = true;
            Klick(re, "btnPosRabatt");
            ((RadioButton)Feld(re, "rbP")).Checked = true;
            ((TextBox)Feld(re, "tbRabattWert")).Text = "10";
            Klick(re, "btnRabattSpeichern");
        }

        /// <summary>Bucht im Zahlungsfenster die Rechnungen, wie das Fenster sie angekreuzt listet: je Zahlung Konto und Betrag (null: der vorgeschlagene).</summary>
        internal static void Zahlen(Zahlung z, params object[] kontoBetrag)
        {
            // Arguments come in pairs, an account id then an amount text or null; pair n fills
            // cbZahlart(n+1) and tbZahlung(n+1). (8000, "200,00", 8001, "208,00") fills two lines.
            for (int n = 0; n < kontoBetrag.Length / 2; n++)
            {
                ComboBox cb = (ComboBox)Feld(z, "cbZahlart" + (n + 1));
                cb.SelectedItem = cb.Items.Cast<ComboValue>().First(c => c.Value == (int)kontoBetrag[2 * n]);
                if (kontoBetrag[2 * n + 1] != null)
                    ((TextBox)Feld(z, "tbZahlung" + (n + 1))).Text = (string)kontoBetrag[2 * n + 1];
            }
            // setOffen recomputes the open amount from the entered payments before saving.
            Rufe(z, "setOffen");
            Klick(z, "btnSpeichern");
        }

        /// <summary>
        /// Runs oeffnen; message boxes are answered Yes/OK, a file dialog gets sDatei, every other modal
        /// window of the program it opens is handed to schritt and closed afterwards. Errors in schritt
        /// fail the test. (Mono fires no timer inside its own tick, so each step answers its own dialogs.)
        /// </summary>
        internal static List<string> Modal(Action oeffnen, Action<Form> schritt, string sDatei = null)
        {
            Exception fehler = null;
            // Windows open before the action are never handed to the step. Dialoge already passes
            // only modal forms whose type lies outside System.Windows.Forms, each once.
            HashSet<Form> offen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            List<string> texte = Dialoge.Ausfuehren(oeffnen, sDatei, null, fo =>
            {
                if (offen.Contains(fo))
                    return;
                try
                {
                    schritt(fo);
                }
                catch (Exception e)
                {
                    // Only the first failure is kept. Later windows are still handled and closed,
                    // so the modal loops end and oeffnen returns.
                    fehler = fehler ?? e;
                }
                // Closing ends the form's modal loop; a form the step already closed or disposed
                // is left alone.
                if (!fo.IsDisposed && fo.Visible)
                    fo.Close();
            });
            if (fehler != null)
                ExceptionDispatchInfo.Capture(fehler).Throw();
            return texte;
        }

        /// <summary>Clicks as the user does; the dialogs it opens are answered (modal windows handed to schritt).</summary>
        internal static List<string> Klick(Form fo, string sFeld, Action<Form> schritt = null)
        {
            return Modal(() => Dialoge.Klick(fo, sFeld), schritt ?? (_ => { }));
        }

        static object Rufe(object o, string sMethode, params object[] args)
        {
            try
            {
                // Public and non-public instance methods are found. Invoke wraps whatever the
                // method throws in a TargetInvocationException.
                return o.GetType().GetMethod(sMethode, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the inner exception with its stack. The plain throw only ends the
                // catch, which has no value to return.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>The texts of a report shown by the Crystal stand-in (or its error).</summary>
        static string Bericht(CrystalReport cr)
        {
            object viewer = Feld(cr, "crystalReportViewer1");
            IEnumerable seiten = (IEnumerable)Feld(viewer, "m_seiten");
            // The viewer stores no pages when the report failed; m_fehler then becomes the failure
            // message.
            Assert.True(seiten != null, (string)Feld(viewer, "m_fehler"));
            StringBuilder sb = new StringBuilder();
            foreach (object seite in seiten)
                foreach (object text in (IEnumerable)Feld(seite, "Texte"))
                    sb.Append((string)Feld(text, "Inhalt")).Append('|');
            return sb.ToString();
        }

        /// <summary>
        /// Hauptfenster mit TSE-Anbindung, die Berichte und metadata.xml im Programmordner, eine
        /// Rechnungsvorlage, der TSE-Dienst auf einem eingerichteten Stick und die Stammdaten einer Buchung.
        /// </summary>
        public class Umgebung : IDisposable
        {
            public readonly MainForm F;
            public readonly database Db = TestDatenbank.Oeffnen();
            public readonly TSEService Dienst;
            /// <summary>
            /// 6 hex chars from a new Guid follow the fixed 10-char prefix. Room numbers,
            /// arrangement short forms and companion names reuse that suffix to stay unique.
            /// </summary>
            public readonly string Name = "Abrechnung" + Guid.NewGuid().ToString("N").Substring(0, 6);
            public readonly string Arrangementkurz;
            public readonly int Leistung, Einheit, Arrangement, Preisgruppe, Logie, Zusatzleistung;

            public Umgebung()
            {
                F = Hauptfenster.Erzeugen(l => l.AnbindungTSE = true);
                string bin = AppDomain.CurrentDomain.BaseDirectory;
                Directory.CreateDirectory(F.sAppPath + "reports");
                // Reports and metadata.xml are copied from the test output folder into the program
                // folder.
                foreach (string r in Directory.GetFiles(Path.Combine(bin, "reports")))
                    File.Copy(r, F.sAppPath + "reports/" + Path.GetFileName(r));
                File.Copy(Path.Combine(bin, "metadata.xml"), F.sAppPath + "metadata.xml");
                Directory.CreateDirectory(F.VorlagenVerzeichnis);
                TXTextControl.TextControl tx = new TXTextControl.TextControl();
                // The template uses $...$ placeholders, with cells of a row separated by U+2502.
                tx.Text = "Rechnung $re.nr$ an $re.Nachname$\nPos\u2502Text\u2502Betrag\n$rp.PosNr$\u2502$rp.Postext$\u2502$rp.GBrutto$\nGesamt\u2502\u2502$re.Brutto$";
                tx.Save(F.VorlagenVerzeichnis + "/re_standard.dotx", TXTextControl.StreamType.WordprocessingML);

                // TSE wie in Mandantenstamm eingerichtet und wie MainForm.Konstruktor.cs gestartet
                TseStick.Stick.Verzeichnis = F.sAppPath + "sticks";
                Directory.CreateDirectory(F.sAppPath + "sticks/T");
                // The handler uses drive 'T', matching the sticks/T folder. It is initialised,
                // given the time and set up, then initialised again.
                TSEHandler t = new TSEHandler('T', "");
                t.doInit("Kasse1");
                t.setTime();
                Assert.True(t.doSetup(), t.getLastError());
                t.doInit("Kasse1");
                // Free port chosen the same way as for the IP interface.
                TcpListener l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                int port = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                // The settings row stores the PINs and the service port under the current mandant.
                // Its TimePIN 12345 is the PIN passed to TSEService below.
                new TSESettingsBean(Db).save(new TSESettingsStruct { MandantId = F.getCurrentMandant(), AbDatum = DateTime.Now, ClientId = "Kasse1",
                    TimePIN = "12345", AdminPIN = "11111", AdminPUK = "222222", Credential = "Geheim", Laufwerk = "T", USBSerNr = "", IPPort = port });
                Dienst = new TSEService('T', F.sAppPath + "tselog", "12345", port);
                // Polls up to 100 times at 100 ms, so for at most about 10 seconds, until a TCP
                // listener appears on the port.
                for (int i = 0; i < 100 && !IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners().Any(e => e.Port == port); i++)
                    Thread.Sleep(100);
                // mwsTSE points the main window at the TSE module on 127.0.0.1.
                F.mwsTSE = new ModulWorkerStruct { Modul = "tse", IPAdresse = "127.0.0.1" };

                int m = F.getCurrentMandant();
                Arrangementkurz = "A" + Name.Substring(10);
                // Master data is valid from one year before to one year after today, so bookings
                // around today find it.
                Leistung = Zeile("leistungen", "mandantid", m, "leistungsart", Constants.LEISTUNGSART_ZIMMER, "bezeichnung", "Doppelzimmer", "betten", 2,
                    "gueltigab", DateTime.Today.AddYears(-1), "gueltigbis", DateTime.Today.AddYears(1));
                Einheit = Zeile("leistungseinheit", "leistungid", Leistung, "nummer", "Z" + Name.Substring(10), "bezeichnung", "Seeblick");
                Arrangement = Zeile("arrangements", "mandantid", m, "kurzform", Arrangementkurz, "langform", "Übernachtung mit Frühstück");
                Preisgruppe = Zeile("preisgruppen", "mandantid", m, "bezeichnung", "Standard");
                Logie = Zeile("logies", "mandantid", m, "kuerzel", "ÜF", "bezeichnung", "Frühstück", "konto", 1000, "morgens", 1);
                Zusatzleistung = Zeile("zusatzleistungen", "mandantid", m, "bezeichnung", "Parkplatz", "bezeichnung2", "Parkplatz", "bruttopreis", 10.0,
                    "kontoid", 2000, "gueltigab", DateTime.Today.AddYears(-1), "gueltigbis", DateTime.Today.AddYears(1));
            }

            /// <summary>Buchung mit offenen Posten: 3 Nächte für 2 Personen zu 107,00 (7 %) und 6 Getränke zu 14,50 (19 %).</summary>
            public int Buchung(DateTime von)
            {
                int m = F.getCurrentMandant();
                // Every call creates a new guest and booking under the fixture's name.
                int gast = Zeile("gastdaten", "mandantid", m, "nachname", Name, "vorname", "Eva", "ort", "Seedorf", "geburtsdatum", DateTime.Today.AddYears(-40));
                int buch = Zeile("buchungen", "gastid", gast, "nachname", Name, "vorname", "Eva", "anzvbbetrag", 100.0, "anzvbdatum", DateTime.Today,
                    "storniert", Util.getMinDate());
                // The occupancy runs from 13:00 on von to 11:00 three days later: three nights.
                int bel = Zeile("belegungen", "mandantid", m, "leistungid", Leistung, "leistungseinheitid", Einheit, "von", von.AddHours(13),
                    "bis", von.AddDays(3).AddHours(11), "info", "");
                // 3 nights at 107.00 give a total of 321.00 for 2 persons.
                int pos = Zeile("buchungpos", "mandantid", m, "buchungid", buch, "belegungid", bel, "leistungid", Leistung, "leistungseinheitid", Einheit,
                    "anzpers", 2, "arrangementid", Arrangement, "preisgruppe", Preisgruppe, "logieid", Logie, "tagespreis", 107.0, "gesamtpreis", 321.0,
                    "anznaechte", 3, "storniert", Util.getMinDate());
                // ebrutto 53.5 is 107.00 divided between the 2 persons.
                Zeile("buchungpos_preisdetails", "buchposid", pos, "brutto", 321.0, "ebrutto", 53.5, "konto", 1000);
                // 6 drinks at 14.50 give 87.00 on account 2000.
                Zeile("buchungpos_zusatzleistungen", "buchungid", buch, "von", von, "bis", von.AddDays(3), "leistungseinheitid", Einheit,
                    "beschreibung1", "Getränke", "kontoid", 2000, "anzahl", 6, "epreis", 14.5, "gpreis", 87.0, "belegungid", bel);
                return buch;
            }

            /// <summary>Rechnung zu einer (neuen) Buchung, bar bezahlt über den zweiten "Zahlung buchen" des Rechnungsfensters.</summary>
            public int BezahlteRechnung(AbrechnungTests t, int buch = 0)
            {
                // Takes the given booking, or a new one for today. Payment happens in danach while
                // the invoice window is still open.
                int id = t.Rechnung(buch > 0 ? buch : Buchung(DateTime.Today), danach: re => Klick(re, "tsbtnRechnungZahlen2", fo =>
                {
                    Zahlung z = (Zahlung)fo;
                    // Ohne Zahlart bleibt das Fenster offen.
                    Klick(z, "btnSpeichern");
                    Assert.True(z.Visible);
                    // Null keeps the suggested amount, so the cash line pays the whole invoice.
                    Zahlen(z, Constants.KONTO_BARZAHLUNG, null);
                    Assert.Equal(DialogResult.OK, z.DialogResult);
                }));
                Assert.NotEqual(0, Kopf(id).KassbuchId);
                return id;
            }

            public RechkopfStruct Kopf(int id) => new RechkopfBean(Db).getRechkopf(id);

            /// <summary>
            /// Reads the cash-book entry linked from the invoice header.
            /// </summary>
            public KassenbuchStruct Kasse(int rechnung) => new KassenbuchBean(Db).getZahlung(Kopf(rechnung).KassbuchId);

            /// <summary>The stored, signed TSE transaction.</summary>
            public TSETransaktionenStruct Tse(int id)
            {
                TSETransaktionenStruct t = new TSETransaktionenBean(Db).get(id);
                // Every Tse call also checks that the transaction is signed.
                Assert.NotEmpty(t.Signatur);
                return t;
            }

            /// <summary>
            /// Returns the first column of the first row.
            /// </summary>
            public object Wert(string sql) => Db.aSelectSQL(sql)[0].getValue();

            /// <summary>A number read back (the data layer hands doubles on as text with a dot).</summary>
            public double Zahl(string sql) => Convert.ToDouble(Wert(sql), System.Globalization.CultureInfo.InvariantCulture);

            /// <summary>Inserts one row (values as parameters); columns not named get 0, "" or now. Returns the new id.</summary>
            public int Zeile(string sTabelle, params object[] nameWert)
            {
                // Names are matched ignoring case, so they fit the columns however the database
                // spells them.
                Dictionary<string, object> werte = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; i < nameWert.Length; i += 2)
                    werte[(string)nameWert[i]] = nameWert[i + 1];
                List<dbfield> felder = new List<dbfield>();
                // "where 1=0" returns no rows, only the table's columns.
                foreach (DataColumn c in Db.dsSelectSQL("select * from " + sTabelle + " where 1=0").Tables[0].Columns)
                {
                    // && binds tighter than ||: identity columns are always skipped, and a column
                    // named id only when no id is given.
                    if (c.AutoIncrement || c.ColumnName.Equals("id", StringComparison.OrdinalIgnoreCase) && !werte.ContainsKey("id"))
                        continue;
                    object wert;
                    // Unnamed columns get "" for text, now for dates, an empty byte array, false,
                    // or 0 converted to the column type.
                    if (!werte.TryGetValue(c.ColumnName, out wert))
                        wert = c.DataType == typeof(string) ? "" : c.DataType == typeof(DateTime) ? (object)DateTime.Now : c.DataType == typeof(byte[]) ? new byte[0]
                            : c.DataType == typeof(bool) ? (object)false : Convert.ChangeType(0, c.DataType);
                    // Each column's CLR type picks its SqlDbType. Any type not listed is sent as
                    // Int.
                    SqlDbType typ = c.DataType == typeof(string) ? SqlDbType.VarChar : c.DataType == typeof(DateTime) ? SqlDbType.DateTime
                        : c.DataType == typeof(double) ? SqlDbType.Float : c.DataType == typeof(byte[]) ? SqlDbType.VarBinary : c.DataType == typeof(bool) ? SqlDbType.Bit
                        : c.DataType == typeof(decimal) ? SqlDbType.Decimal : SqlDbType.Int;
                    felder.Add(new dbfield(c.ColumnName, wert, typ));
                }
                Assert.True(Db.insertWithParameters(sTabelle, felder.ToArray()), sTabelle + ": " + Db.getLastError());
                return Db.getLastInsertedid();
            }

            public void Dispose()
            {
                // The TSE service is closed before the main window is disposed.
                Dienst.Close();
                F.Dispose();
            }
        }
    }
}
