/*
 * Computes revenue from additional services for a main date range and an optional comparison
 * range, and shows the result as a grouped table, a chart, printouts and CSV files. The
 * constructor fills the filter lists and restores the last dates stored for this machine's IP. The
 * start button runs getStatistikData, which first deletes this IP's rows in statistikUmsatzNachZL.
 * It then walks occupancies, booking positions, bookings and their service lines, applies the
 * checked filters, spreads each price over its days through setInHashtable and saves the totals.
 * fillListView then reads those rows back through getStatData, so it only sees what the same run
 * saved. Picking a group in the chart combo box hands that group's cached data to fillChartData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Aga.Controls;
using Janus.Windows.GridEX;
using PrintableListView;

namespace myAccomodation {
    /// <summary>
    /// Every lookup bean below shares the single connection m_db, and all statistic rows are scoped
    /// by Util.getIP(). Because of that, two windows on the same machine read and overwrite the
    /// same result rows.
    /// </summary>
    public class StatistikZusatzleistungen : System.Windows.Forms.Form {
        /// <summary>
        /// Private connection built in the constructor from the caller's connection string and
        /// closed in the FormClosing handler.
        /// </summary>
        database m_db = null;
        /// <summary>
        /// Main window; supplies the current Mandant for the lookups, the user directory for export
        /// and the window list that the closing handler updates.
        /// </summary>
        MainForm m_f = null;
        private LeistungBean lb = null;
        private BelegungenBean bb = null;
        private ChannelsBean cb = null;
        private BuchungenBean bub = null;
        private BuchungposBean bpb = null;
        private BuchungposZusatzleistungenBean ppzlb = null;
        private ReiseveranstalterBean rvb = null;
        private KontenBean kb = null;
        /// <summary>
        /// Reads and writes the statistic rows of this IP: the stored date ranges, the column
        /// captions and the grouped result data.
        /// </summary>
        private StatistikUmsatzNachZLBean sunk = null;
        private WerbesourceBean wsb = null;
        /// <summary>
        /// Field used for service lookups; getStatistikData has a local int of the same name, so
        /// the field is reached there as this.zlb.
        /// </summary>
        private ZusatzleistungenBean zlb = null;
        private ZusatzleistungenBereicheBean zlbb = null;
        private PreisgruppenBean pgb = null;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cbCheckZahlung;
        private System.Windows.Forms.CheckBox cbCheckRechnung;
        private System.Windows.Forms.CheckBox cbVergleich;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dtpBisVgl;
        private System.Windows.Forms.DateTimePicker dtpVonVgl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbIntervallAuswahl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpBis;
        private System.Windows.Forms.DateTimePicker dtpVon;
        private System.Windows.Forms.Panel panelReiseveranstalter;
        private System.Windows.Forms.CheckedListBox clbReiseveranstalter;
        private System.Windows.Forms.Label labelReiseveranstalter;
        private System.Windows.Forms.Panel panelBuchungskanal;
        private System.Windows.Forms.CheckedListBox clbBuchungskanal;
        private System.Windows.Forms.Label labelBuchungskanal;
        private System.Windows.Forms.Panel panelLeistungen;
        private System.Windows.Forms.CheckedListBox clbLeistungen;
        private System.Windows.Forms.Label labelLeistungen;
        private System.Windows.Forms.Panel panelGast;
        private System.Windows.Forms.CheckedListBox clbGastauswahl;
        private System.Windows.Forms.TextBox tbGastsuche;
        private System.Windows.Forms.Label labelGast;
        private System.Windows.Forms.Panel panelWerbesource;
        private System.Windows.Forms.CheckedListBox clbWerbesourceauswahl;
        private System.Windows.Forms.Label labelWerbesource;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripComboBox tscbAuswertung;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox tscbAufschluesselung;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox tscbDiffAusgabeOptionen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbtnStarten;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsBtnExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpGesamt;
        private System.Windows.Forms.ListView lvDaten;
        private System.Windows.Forms.ColumnHeader colSchluesselung;
        private System.Windows.Forms.ColumnHeader colZeitraum;
        private System.Windows.Forms.ColumnHeader colSumme;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel6;
        private System.Windows.Forms.ToolStripComboBox tscbPrintSkalierung;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton tsBtnPrintListPreview;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton tsBtnPrintList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar progressBar2;
        private System.Windows.Forms.ToolStripProgressBar progressBar1;
        private System.Windows.Forms.TabPage tpDiagramm;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripComboBox tscbWerte4Statistik;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripComboBox tscbChartType;
        private System.Windows.Forms.ToolStripButton tsBtnChartDrucken;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.Timer timerGasteingabe;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.Panel panelZLBereiche;
        private System.Windows.Forms.CheckedListBox clbZLBereiche;
        private System.Windows.Forms.Label labelZLBereiche;
        private System.Windows.Forms.Panel panelZusatzleistungen;
        private System.Windows.Forms.CheckedListBox clbZusatzleistungen;
        private System.Windows.Forms.Label labelZusatzleistungen;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Stays true until the constructor has finished, so the chart-type handler ignores the
        /// SelectedIndex change made by fillChartTypes.
        /// </summary>
        private Boolean bLoading = true;
        private ColumnHeader colAnzahl;
        private SaveFileDialog saveFileDialog1;
        private ToolStripProgressBar progressBar3;
        private Panel panelPreisgruppen;
        private CheckedListBox clbPreisgruppen;
        private Label labelPreisgruppe;

        /// <summary>
        /// Order matters here: the beans need m_db, the filter lists need the beans, and bLoading
        /// is cleared only after every control holds its start value.
        /// </summary>
        public StatistikZusatzleistungen(MainForm f, database db) {
            InitializeComponent();
            m_f = f;
            // Builds a separate database object from the same connection string, so the Close call
            // in FormClosing acts on this form's own object and not on the one passed in.
            m_db = new database(db.getConnectionString());

            bb = new BelegungenBean(m_db);
            lb = new LeistungBean(m_db);
            cb = new ChannelsBean(m_db);
            bub = new BuchungenBean(m_db);
            bpb = new BuchungposBean(m_db);
            rvb = new ReiseveranstalterBean(m_db);
            ppzlb = new BuchungposZusatzleistungenBean(m_db);
            kb = new KontenBean(m_db);
            sunk = new StatistikUmsatzNachZLBean(m_db);
            wsb = new WerbesourceBean(m_db);
            zlb = new ZusatzleistungenBean(m_db);
            zlbb = new ZusatzleistungenBereicheBean(m_db);
            pgb = new PreisgruppenBean(m_db);

            tscbAufschluesselung.ComboBox.DisplayMember = "Bezeichnung";
            tscbAufschluesselung.ComboBox.ValueMember = "Id";
            // Each entry is a ComboValue of display text and constant; the list and chart code
            // casts SelectedItem back to ComboValue and reads Value.
            tscbAufschluesselung.ComboBox.Items.Add(new ComboValue("-keine Aufschlüsselung-", Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_KEINE));
            tscbAufschluesselung.ComboBox.Items.Add(new ComboValue("Umsätze pro Reiseveranstalter", Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_RV));
            tscbAufschluesselung.ComboBox.Items.Add(new ComboValue("Umsätze pro Leistung", Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_LEISTUNGEN));
            tscbAufschluesselung.ComboBox.Items.Add(new ComboValue("Umsätze pro Buchungskanal", Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_CHANNEL));
            tscbAufschluesselung.ComboBox.Items.Add(new ComboValue("Umsätze pro Gast", Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_GAST));
            tscbAufschluesselung.ComboBox.Items.Add(new ComboValue("Umsätze pro Werbesource", Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_WSID));
            tscbAufschluesselung.ComboBox.Items.Add(new ComboValue("Umsätze pro Preisgruppe", Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_PGID));
            tscbAufschluesselung.SelectedIndex = 0;

            tscbDiffAusgabeOptionen.ComboBox.DisplayMember = "Bezeichnung";
            tscbDiffAusgabeOptionen.ComboBox.ValueMember = "Id";
            tscbDiffAusgabeOptionen.ComboBox.Items.Add(new ComboValue("-keine Ausgabe-", Constants.UMSATZ_STATISTIK_DIFFAUSGABE_KEINE));
            tscbDiffAusgabeOptionen.ComboBox.Items.Add(new ComboValue("Differenz absolut", Constants.UMSATZ_STATISTIK_DIFFAUSGABE_EURO));
            tscbDiffAusgabeOptionen.ComboBox.Items.Add(new ComboValue("Differenz %tual", Constants.UMSATZ_STATISTIK_DIFFAUSGABE_PROZENT));
            // Index 2 preselects the percentage difference, so a comparison run gets a percent row
            // by default.
            tscbDiffAusgabeOptionen.SelectedIndex = 2;

            tscbAuswertung.ComboBox.DisplayMember = "Bezeichnung";
            tscbAuswertung.ComboBox.ValueMember = "Id";
            // Value 0 groups revenue by area and value 1 by single service; getStatistikData tests
            // for 1 and setInHashtable keys on the service id in that case.
            tscbAuswertung.ComboBox.Items.Add(new ComboValue("Umsatz pro Bereich", 0));
            tscbAuswertung.ComboBox.Items.Add(new ComboValue("Umsatz pro Zusatzleistung", 1));
            tscbAuswertung.SelectedIndex = 0;

            tscbPrintSkalierung.ComboBox.DisplayMember = "Bezeichnung";
            tscbPrintSkalierung.ComboBox.ValueMember = "Id";
            tscbPrintSkalierung.ComboBox.Items.Add(new ComboValue("auf Seite einpassen", 0));
            tscbPrintSkalierung.ComboBox.Items.Add((new ComboValue("mehrere Seiten drucken", 1)));
            tscbPrintSkalierung.SelectedIndex = 0;

            // Each fill call reads its list from the database once; only fillLeistungen clears its
            // list first, so the others rely on being called just once.
            fillLeistungen();
            fillBuchungskanaele();
            fillEinheiten();
            fillReiseveranstalter();
            fillWerbesources();
            fillPreisgruppen();
            fillZusatzleistungen();
            fillZusatzleistungenBereiche();
            fillChartTypes();

            // The other filter panels start collapsed to their header height, while the area and
            // service panels open at 150 and 300 pixels. ImageIndex 0 (the minus icon) marks a
            // panel as open, and the label click handlers use it as their toggle state.
            panelReiseveranstalter.Height = labelReiseveranstalter.Height;
            panelBuchungskanal.Height = labelBuchungskanal.Height;
            panelLeistungen.Height = labelLeistungen.Height;
            panelGast.Height = labelGast.Height;
            panelWerbesource.Height = labelWerbesource.Height;
            panelPreisgruppen.Height = labelPreisgruppe.Height;
            panelZLBereiche.Height = 150;
            panelZusatzleistungen.Height = 300;
            clbZusatzleistungen.Visible = true;
            clbZLBereiche.Visible = true;
            labelZusatzleistungen.ImageIndex = 0;
            labelZLBereiche.ImageIndex = 0;

            // The stored ranges are used only when exactly four dates come back: main start and
            // end, then comparison start and end.
            DateTime[] dtz = sunk.getZeitraueme(Util.getIP());
            if (dtz != null && dtz.Length == 4) {
                try {
                    dtpVon.Value = dtz[0];
                    dtpBis.Value = dtz[1];
                    dtpVonVgl.Value = dtz[2];
                    dtpBisVgl.Value = dtz[3];
                    // A comparison start equal to the main start means no real comparison range
                    // was stored, so it is moved back one year. A leap-day start makes the
                    // DateTime constructor throw, and the catch below then applies the defaults.
                    if (dtpVon.Value.Equals(dtpVonVgl.Value)) {
                        dtpVonVgl.Value = new DateTime(dtpVon.Value.Year - 1, dtpVon.Value.Month, dtpVon.Value.Day);
                    }
                    if (dtpBis.Value.Equals(dtpBisVgl.Value)) {
                        dtpBisVgl.Value = new DateTime(dtpBis.Value.Year - 1, dtpBis.Value.Month, dtpBis.Value.Day);
                    }
                }
                catch (Exception) {
                    // Default is the last 30 days, with the same window one year earlier as
                    // comparison.
                    dtpVon.Value = DateTime.Today.Subtract(new TimeSpan(30, 0, 0, 0));
                    dtpBis.Value = DateTime.Today;
                    dtpVonVgl.Value = dtpVon.Value.AddYears(-1);
                    dtpBisVgl.Value = dtpBis.Value.AddYears(-1);
                }
            } else {
                dtpVon.Value = DateTime.Today.Subtract(new TimeSpan(30, 0, 0, 0));
                dtpBis.Value = DateTime.Today;
                dtpVonVgl.Value = dtpVon.Value.AddYears(-1);
                dtpBisVgl.Value = dtpBis.Value.AddYears(-1);
            }

            // Only from here on do chart-type changes reach the series.
            bLoading = false;
        }

        /// <summary>
        /// Each operator becomes a ComboValue of name and id, and getStatistikData reads the id of
        /// each checked entry as a filter.
        /// </summary>
        private void fillReiseveranstalter() {
            List<ReiseveranstalterStruct> rvs = rvb.getEntries(true);
            foreach (ReiseveranstalterStruct rvs1 in rvs) {
                clbReiseveranstalter.Items.Add(new ComboValue(rvs1.Bezeichnung, rvs1.Id));
            }
        }


        private void fillWerbesources() {
            foreach (WerbesourceStruct ws in wsb.getWerbesources()) {
                clbWerbesourceauswahl.Items.Add(new ComboValue(ws.Bezeichnung, ws.Id));
            }
        }


        /// <summary>
        /// Only the services of the current Mandant are offered.
        /// </summary>
        private void fillZusatzleistungen() {
            foreach (ZusatzleistungenStruct zl in zlb.getZusatzleistungen(m_f.getCurrentMandant())) {
                clbZusatzleistungen.Items.Add(new ComboValue(zl.Bezeichnung, zl.Id));
            }
        }

        private void fillZusatzleistungenBereiche() {
            foreach (ZLBereicheStruct zlb in zlbb.getBereiche()) {
                clbZLBereiche.Items.Add(new ComboValue(zlb.Bezeichnung, zlb.Id));
            }
        }

        /// <summary>
        /// The values 1 to 5 are the interval codes that setInHashtable matches to choose the
        /// bucket: one period, day, calendar week, month or year.
        /// </summary>
        private void fillEinheiten() {
            cbIntervallAuswahl.Items.Add(new ComboValue("Definierter Zeitraum", 1));
            cbIntervallAuswahl.Items.Add(new ComboValue("Täglich", 2));
            cbIntervallAuswahl.Items.Add(new ComboValue("Wöchentlich", 3));
            cbIntervallAuswahl.Items.Add(new ComboValue("Monatlich", 4));
            cbIntervallAuswahl.Items.Add(new ComboValue("Jährlich", 5));
            cbIntervallAuswahl.SelectedIndex = 0;
        }

        /// <summary>
        /// Clears first, so a second call does not produce duplicate entries.
        /// </summary>
        private void fillLeistungen() {
            clbLeistungen.Items.Clear();
            foreach (LeistungStruct ls in lb.getLeistungen(m_f.getCurrentMandant())) {
                clbLeistungen.Items.Add(new ComboValue(ls.Bezeichnung, ls.Id));
            }
        }

        /// <summary>
        /// Channels are keyed by ChannelId, the same value that the occupancy query filters on.
        /// </summary>
        private void fillBuchungskanaele() {
            foreach (ChannelsStruct cs in cb.getChannels()) {
                clbBuchungskanal.Items.Add(new ComboValue(cs.Bezeichnung, cs.ChannelId));
            }
        }

        /// <summary>
        /// The ComboValue here carries a SeriesChartType, read back through m_ctvalue. Setting
        /// index 0 raises SelectedIndexChanged while bLoading is still true, so no series is
        /// touched.
        /// </summary>
        private void fillChartTypes() {
            tscbChartType.Items.Add(new ComboValue("Balkendiagramm", SeriesChartType.Bar));
            tscbChartType.Items.Add(new ComboValue("Spline-Diagramm", SeriesChartType.Spline));
            tscbChartType.Items.Add(new ComboValue("Säulendiagramm", SeriesChartType.Column));
            tscbChartType.Items.Add(new ComboValue("Ringdiagramm", SeriesChartType.Doughnut));
            tscbChartType.Items.Add(new ComboValue("Linien-Diagramm", SeriesChartType.Line));
            tscbChartType.Items.Add(new ComboValue("Kreisdiagramm", SeriesChartType.Pie));
            tscbChartType.SelectedIndex = 0;
        }

        /// <summary>
        /// Closes the form's own connection and then removes its entry from the main window's list.
        /// Tag must hold a ToolStripItem or be null for the cast to succeed.
        /// </summary>
        private void StatistikZusatzleistungen_FormClosing(object sender, FormClosingEventArgs e) {
            if (m_db != null) {
                m_db.Close();
            }

            m_f.removeFromFensterliste((ToolStripItem)Tag);

        }

        /// <summary>
        /// Rebuilds the guest list from the search text, so guests checked before the rebuild lose
        /// their check.
        /// </summary>
        private void fillGastAuswahl() {
            clbGastauswahl.Items.Clear();

            List<GastdatenStruct> gaeste = null;
            GastdatenBean gdb = new GastdatenBean(m_db);

            GastdatenStruct gdNameSuche = new GastdatenStruct();
            // Text without a comma is matched as a prefix of either surname or company name. Text
            // such as "abc, de" searches surname "abc*" with first name "de*".
            String[] arrName = tbGastsuche.Text.Split(',');
            if (arrName.Length <= 1) {
                gdNameSuche.Nachname = tbGastsuche.Text + "*";
                gdNameSuche.Firma = tbGastsuche.Text + "*";
                gaeste = gdb.searchGaesteFirmaNachname(gdNameSuche);
            } else {
                gdNameSuche.Nachname = arrName[0].Trim() + "*";
                gdNameSuche.Vorname = arrName[1].Trim() + "*";
                gaeste = gdb.searchGaesteVorNachname(gdNameSuche);
            }


            foreach (GastdatenStruct g in gaeste) {
                // A company name wins if present; otherwise the entry shows "surname, first name",
                // or the surname alone when the first name is empty. The guest id is kept as the
                // value.
                clbGastauswahl.Items.Add(new ComboValue(g.Firma.Length > 0 ? g.Firma : g.Vorname.Length > 0 ? g.Nachname + ", " + g.Vorname : g.Nachname, g.Id));
            }

            // Puts the caret back at the end of the search text after the list has been rebuilt.
            tbGastsuche.SelectionStart = tbGastsuche.Text.Length;

        }

        /// <summary>
        /// Runs the search once per typing pause: the timer switches itself off before searching.
        /// </summary>
        private void timerGasteingabe_Tick(object sender, EventArgs e) {
            timerGasteingabe.Enabled = false;
            fillGastAuswahl();
        }

        /// <summary>
        /// Switching the timer off and on restarts its 200 ms interval, so each keystroke postpones
        /// the search until typing stops.
        /// </summary>
        private void tbGastsuche_TextChanged(object sender, EventArgs e) {
            timerGasteingabe.Enabled = false;
            timerGasteingabe.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the table from the rows saved by getStatistikData. As a side effect it refills
        /// the chart's group selector, which redraws the chart.
        /// </summary>
        private void fillListView(){
            lvDaten.Items.Clear();
            tscbWerte4Statistik.Items.Clear();

            //Custom-Spalten entfernen
            foreach (ColumnHeader ch in new ArrayList(lvDaten.Columns)) {
                if (ch.Name.StartsWith("Custom")) {
                    lvDaten.Columns.Remove(ch);
                }
            }

            //Custom-Spalten hinzufügen
            int cnt = 0;
            // Each caption becomes a right-aligned column named Custom0, Custom1 and so on. Its
            // Tag keeps the caption, which later serves as the lookup key into each row's values.
            System.Collections.Generic.List<string> spalten = sunk.getDataForColumns(Util.getIP());
            foreach(string s in spalten){
                ColumnHeader ch = new ColumnHeader();
                ch.Text = s;
                ch.Name = string.Format("Custom{0}", cnt++);
                ch.Tag = s;
                ch.TextAlign = HorizontalAlignment.Right;
                ch.Width = 75;
                lvDaten.Columns.Add(ch);
            }

            ListViewItem itm = null;
            ListViewItem.ListViewSubItem sitm = null;

            ListViewGroup grp = null;
            // Each entry is a group: its key is the group title and its value is a Hashtable
            // mapping row label to period label to caption to value. The Hashtable is also stored
            // in the chart combo box, so the chart needs no second query.
            foreach (DictionaryEntry grpKey in sunk.getStatData(Util.getIP(), ((ComboValue)(tscbAuswertung.ComboBox.SelectedItem)).Value, ((ComboValue)(tscbAufschluesselung.ComboBox.SelectedItem)).Value, ref progressBar3)) {
                tscbWerte4Statistik.Items.Add(new ComboValue((String)grpKey.Key, (Hashtable)grpKey.Value));
                grp = new ListViewGroup((String)grpKey.Key);
                lvDaten.Groups.Add(grp);

                foreach (DictionaryEntry newKey in (Hashtable)grpKey.Value) {
                    Hashtable htDiffHilfe = new Hashtable();
                    //einzelnes Item
                    SortedDictionary<string, SortedDictionary<string, StatistikWertUmsatzUndAnzahl>> hsZeitraume = (SortedDictionary<string, SortedDictionary<string, StatistikWertUmsatzUndAnzahl>>)newKey.Value;
                    // One table row per period label: one row for the main range and, when
                    // comparing, one for the comparison range.
                    foreach (KeyValuePair<string, SortedDictionary<string, StatistikWertUmsatzUndAnzahl>> hs in hsZeitraume) {
                        itm = new ListViewItem(grp);
                        itm.Text = (string)newKey.Key;
                        sitm = new ListViewItem.ListViewSubItem();
                        sitm.Text = hs.Key;
                        itm.SubItems.Add(sitm);

                        SortedDictionary<string, StatistikWertUmsatzUndAnzahl> htValues = hs.Value;

                        // Placeholders for the Summe (index 2) and Anzahl (index 3) cells, which
                        // are filled only once every custom column has been visited.
                        sitm = new ListViewItem.ListViewSubItem();
                        sitm.Text = "";
                        itm.SubItems.Add(sitm);
                        sitm = new ListViewItem.ListViewSubItem();
                        sitm.Text = "";
                        itm.SubItems.Add(sitm);

                        double wert = 0.0;
                        int cnt4Anzahl = 0;
                        foreach (ColumnHeader ch in lvDaten.Columns) {
                            if (ch.Name.StartsWith("Custom")) {

                                sitm = new ListViewItem.ListViewSubItem();
                                // A caption with no value for this row shows "-" and adds nothing.
                                // With values 10.00, 5.50 and one missing, the cells read 10.00,
                                // 5.50 and "-", and Summe becomes 15.50.
                                if (htValues.ContainsKey((string)ch.Tag)) {
                                    StatistikWertUmsatzUndAnzahl swa = htValues[(string)ch.Tag];
                                    sitm.Text = string.Format("{0:0.00}", swa.umsatz);
                                    wert += swa.umsatz;
                                    cnt4Anzahl += swa.anzahl;
                                } else {
                                    sitm.Text = "-";
                                }
                                itm.SubItems.Add(sitm);
                            }
                        }
                        
                        itm.SubItems[2].Text = string.Format("{0:0.00}", wert);
                        itm.SubItems[3].Text = string.Format("{0}", cnt4Anzahl);
                        
                        // Kept by period label, so the difference row can find both rows of this
                        // label.
                        htDiffHilfe.Add(hs.Key, itm);
                        lvDaten.Items.Add(itm);

                    }
                    //Differenzen-Zeile zusätzlich erstellen?
                    int ausgabeOption = ((ComboValue)(tscbDiffAusgabeOptionen.SelectedItem)).Value;
                    // A difference row is built only when this label has exactly two period rows
                    // and an output mode is chosen.
                    if (htDiffHilfe.Count == 2 && (! ausgabeOption.Equals(Constants.UMSATZ_STATISTIK_DIFFAUSGABE_KEINE))) {
                        //Differenz finden
                        ListViewItem itemVergleich = null;
                        ListViewItem itemZeitraum = null;

                        foreach (DictionaryEntry de in htDiffHilfe) {
                            // The row whose period text starts with "*" is treated as the
                            // comparison row and the other as the main row.
                            if (((ListViewItem)(de.Value)).SubItems[1].Text.StartsWith("*")) {
                                itemVergleich = (ListViewItem)de.Value;
                            } else {
                                itemZeitraum = (ListViewItem)de.Value;
                            }
                        }
                        itm = new ListViewItem(grp);
                        // Needed so each sub-item's own font and colour are shown instead of the
                        // row style.
                        itm.UseItemStyleForSubItems = false;
                        itm.Font = new Font("Arial", 10, FontStyle.Bold);

                        itm.Text = itemVergleich.Text;
                        sitm = new ListViewItem.ListViewSubItem();
                        // The period cell of the difference row shows the selected mode text, for
                        // example "Differenz %tual".
                        sitm.Text = tscbDiffAusgabeOptionen.Text;
                        sitm.Font = new Font("Arial", 10, FontStyle.Bold);
                        itm.SubItems.Add(sitm);

                        // Starts at index 2, so Summe, Anzahl and every custom column get a
                        // difference. The texts were written with the current culture's format, so
                        // Double.Parse reads them back; a "-" cell fails to parse and clears its
                        // flag.
                        for (int wertPos = 2; wertPos < itemVergleich.SubItems.Count; wertPos++) {
                            double wertVgl = 0.0;
                            double wertZr = 0.0;
                            bool vglOkay = true;
                            bool zrOkay = true;

                            if (itemZeitraum != null) {
                                try {
                                    wertVgl = Double.Parse(itemVergleich.SubItems[wertPos].Text);
                                } catch (FormatException) {
                                    vglOkay = false;
                                }
                            } else {
                                vglOkay = false;
                            }

                            if (itemZeitraum != null) {
                                try {
                                    wertZr = Double.Parse(itemZeitraum.SubItems[wertPos].Text);
                                } catch (FormatException) {
                                    zrOkay = false;
                                }
                            } else {
                                zrOkay = true;
                            }

                            sitm = new ListViewItem.ListViewSubItem();
                            sitm.Font = new Font("Arial", 10, FontStyle.Bold);
                            // Absolute mode ignores the parse flags, so a "-" cell counts as 0.
                            // Comparison 120 against main 100 gives "+20.00" in black; a smaller
                            // comparison value is shown in red without a plus sign.
                            if (ausgabeOption.Equals(Constants.UMSATZ_STATISTIK_DIFFAUSGABE_EURO)) {
                                sitm.Text = string.Format("{1}{0:0.00}", wertVgl - wertZr, wertVgl < wertZr ? "" : "+");
                                if (wertVgl < wertZr) {
                                    sitm.ForeColor = Color.Red;
                                } else {
                                    sitm.ForeColor = Color.Black;
                                }
                            } else {
                                // Percent mode divides by the comparison value, or by the main
                                // value when the comparison value is 0. Comparison 120 against
                                // main 100 gives 20 * 100 / 120 = "+16.67%"; comparison 0 against
                                // main 50 gives -50 * 100 / 50 = "-100.00%" in red.
                                if (vglOkay && zrOkay) {
                                    if (wertVgl != 0.0) {
                                        sitm.Text = string.Format("{1}{0:0.00}%", (wertVgl - wertZr) * 100.0 / wertVgl, wertVgl < wertZr ? "" : "+");
                                        if (wertVgl < wertZr) {
                                            sitm.ForeColor = Color.Red;
                                        } else {
                                            sitm.ForeColor = Color.Black;
                                        }
                                    } else {
                                        sitm.Text = string.Format("{1}{0:0.00}%", (wertVgl - wertZr) * 100.0 / wertZr, wertVgl < wertZr ? "" : "+");
                                        if (wertVgl < wertZr) {
                                            sitm.ForeColor = Color.Red;
                                        } else {
                                            sitm.ForeColor = Color.Black;
                                        }
                                    }
                                } else {
                                    // If either cell was "-", no percentage is computed.
                                    sitm.Text = "-";
                                    sitm.ForeColor = Color.Black;
                                }
                            }
                            itm.SubItems.Add(sitm);

                        }

                        lvDaten.Items.Add(itm);
                        // An empty row closes each label's block, after the difference row or,
                        // below, directly after the period rows.
                        itm = new ListViewItem(grp);
                        itm.Text = "";
                        lvDaten.Items.Add(itm);

                    } else {
                        itm = new ListViewItem(grp);
                        itm.Text = "";
                        lvDaten.Items.Add(itm);
                    }
                }
            }

            // Selecting the first group raises SelectedIndexChanged, which draws that group in the
            // chart.
            if (tscbWerte4Statistik.Items.Count > 0) {
                tscbWerte4Statistik.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Collapsible filter panel: when open (minus icon), hides the list and shrinks the panel
        /// to its header; when closed, shows the list again at its open height. The other label
        /// handlers follow the same pattern with their own heights.
        /// </summary>
        private void labelZLBereiche_Click(object sender, EventArgs e) {
            if (labelZLBereiche.ImageIndex == 0) {
                labelZLBereiche.ImageIndex = 1;
                clbZLBereiche.Visible = false;
                panelZLBereiche.Height = labelZLBereiche.Height;
            } else {
                labelZLBereiche.ImageIndex = 0;
                clbZLBereiche.Visible = true;
                panelZLBereiche.Height = 150;
            }
        }

        /// <summary>
        /// Same toggle for the service list, which opens at 300 pixels.
        /// </summary>
        private void labelZusatzleistungen_Click(object sender, EventArgs e) {
            if (labelZusatzleistungen.ImageIndex == 0) {
                labelZusatzleistungen.ImageIndex = 1;
                clbZusatzleistungen.Visible = false;
                panelZusatzleistungen.Height = labelZusatzleistungen.Height;
            } else {
                labelZusatzleistungen.ImageIndex = 0;
                clbZusatzleistungen.Visible = true;
                panelZusatzleistungen.Height = 300;
            }
        }

        /// <summary>
        /// Same toggle for the tour operator list, which opens at 200 pixels.
        /// </summary>
        private void labelReiseveranstalter_Click(object sender, EventArgs e) {
            if (labelReiseveranstalter.ImageIndex == 0) {
                labelReiseveranstalter.ImageIndex = 1;
                clbReiseveranstalter.Visible = false;
                panelReiseveranstalter.Height = labelReiseveranstalter.Height;
            } else {
                labelReiseveranstalter.ImageIndex = 0;
                clbReiseveranstalter.Visible = true;
                panelReiseveranstalter.Height = 200;
            }
        }

        /// <summary>
        /// Same toggle for the channel list, which opens at 150 pixels.
        /// </summary>
        private void labelBuchungskanal_Click(object sender, EventArgs e) {
            if (labelBuchungskanal.ImageIndex == 0) {
                labelBuchungskanal.ImageIndex = 1;
                clbBuchungskanal.Visible = false;
                panelBuchungskanal.Height = labelBuchungskanal.Height;
            } else {
                labelBuchungskanal.ImageIndex = 0;
                clbBuchungskanal.Visible = true;
                panelBuchungskanal.Height = 150;
            }

        }

        /// <summary>
        /// Same toggle for the service filter, which opens at 200 pixels.
        /// </summary>
        private void labelLeistungen_Click(object sender, EventArgs e) {
            if (labelLeistungen.ImageIndex == 0) {
                labelLeistungen.ImageIndex = 1;
                clbLeistungen.Visible = false;
                panelLeistungen.Height = labelLeistungen.Height;
            } else {
                labelLeistungen.ImageIndex = 0;
                clbLeistungen.Visible = true;
                panelLeistungen.Height = 200;
            }
        }

        /// <summary>
        /// The guest panel also hides and shows its search box, so typing is only possible while
        /// the panel is open.
        /// </summary>
        private void labelGast_Click(object sender, EventArgs e) {
            if (labelGast.ImageIndex == 0) {
                labelGast.ImageIndex = 1;
                clbGastauswahl.Visible = false;
                tbGastsuche.Visible = false;
                panelGast.Height = labelGast.Height;
            } else {
                labelGast.ImageIndex = 0;
                clbGastauswahl.Visible = true;
                tbGastsuche.Visible = true;
                panelGast.Height = 250;
            }
        }

        /// <summary>
        /// Same toggle for the advertising source list, which opens at 200 pixels.
        /// </summary>
        private void labelWerbesource_Click(object sender, EventArgs e) {
            if (labelWerbesource.ImageIndex == 0) {
                labelWerbesource.ImageIndex = 1;
                clbWerbesourceauswahl.Visible = false;
                panelWerbesource.Height = labelWerbesource.Height;
            } else {
                labelWerbesource.ImageIndex = 0;
                clbWerbesourceauswahl.Visible = true;
                panelWerbesource.Height = 200;
            }
        }

        /// <summary>
        /// Runs the full calculation and then refreshes table and chart.
        /// </summary>
        private void tsbtnStarten_Click(object sender, EventArgs e) {
            getStatistikData();
        }

        /// <summary>
        /// An empty id list means no filter on that dimension; a filled list keeps only matching
        /// entries.
        /// </summary>
        private void getStatistikData() {
            List<int> leistungen = new List<int>();
            List<int> buchungschannels = new List<int>();
            List<int> reiseveranstalter = new List<int>();
            List<int> gaeste = new List<int>();
            List<int> zlbereiche = new List<int>();
            List<int> zusatzleistungen = new List<int>();
            List<int> werbesource = new List<int>();
            List<int> pgs = new List<int>();

            LeistungBean lb1 = new LeistungBean(m_db);
            LeistungseinheitBean lsb = new LeistungseinheitBean(m_db);

            // Checked services and channels are passed into the occupancy query itself, while
            // operators, guests, sources, price groups, areas and services are tested inside the
            // loop below.
            if (clbLeistungen.CheckedItems.Count > 0) {
                for (int i = 0; i < clbLeistungen.CheckedItems.Count; i++) {
                    int lsid = ((ComboValue)(clbLeistungen.CheckedItems[i])).Value;
                    LeistungStruct l2 = lb1.getLeistung(lsid);
                    List<LeistungseinheitStruct> einheiten = lsb.getEinheiten(lsid);
                    leistungen.Add(((ComboValue)(clbLeistungen.CheckedItems[i])).Value);
                }
            }

            if (clbBuchungskanal.CheckedItems.Count > 0) {
                for (int i = 0; i < clbBuchungskanal.CheckedItems.Count; i++) {
                    buchungschannels.Add(((ComboValue)(clbBuchungskanal.CheckedItems[i])).Value);
                }
            }

            if (clbReiseveranstalter.CheckedItems.Count > 0) {
                for (int i = 0; i < clbReiseveranstalter.CheckedItems.Count; i++) {
                    reiseveranstalter.Add(((ComboValue)(clbReiseveranstalter.CheckedItems[i])).Value);
                }
            }

            if (clbGastauswahl.CheckedItems.Count > 0) {
                for (int i = 0; i < clbGastauswahl.CheckedItems.Count; i++) {
                    gaeste.Add(((ComboValue)(clbGastauswahl.CheckedItems[i])).Value);
                }
            }

            if (clbZLBereiche.CheckedItems.Count > 0) {
                for (int i = 0; i < clbZLBereiche.CheckedItems.Count; i++) {
                    zlbereiche.Add(((ComboValue)(clbZLBereiche.CheckedItems[i])).Value);
                }
            }

            if (clbZusatzleistungen.CheckedItems.Count > 0) {
                for (int i = 0; i < clbZusatzleistungen.CheckedItems.Count; i++) {
                    zusatzleistungen.Add(((ComboValue)(clbZusatzleistungen.CheckedItems[i])).Value);
                }
            }

            if (clbWerbesourceauswahl.CheckedItems.Count > 0) {
                for (int i = 0; i < clbWerbesourceauswahl.CheckedItems.Count; i++) {
                    werbesource.Add(((ComboValue)(clbWerbesourceauswahl.CheckedItems[i])).Value);
                }
            }

			if (clbPreisgruppen.CheckedItems.Count > 0) {
				for (int i = 0; i < clbPreisgruppen.CheckedItems.Count; i++) {
					pgs.Add(((ComboValue)(clbPreisgruppen.CheckedItems[i])).Value);
				}
			}



            // Deletes this IP's earlier results, doubling single quotes for the SQL literal, so
            // fillListView does not mix old and new rows.
            m_db.execute(String.Format("delete from statistikUmsatzNachZL where ip = '{0}'", Util.getIP().Replace("'", "''")));
            progressBar3.Value = 0;

            GastdatenBean gb = new GastdatenBean(m_db);

            //Umfasst der Vergleichszeitraum einen weiteren Zeitraum?
            int zrcounter = 1;
            if (cbVergleich.Checked) {
                zrcounter++;
            }

            progressBar2.Minimum = 0;
            progressBar2.Maximum = zrcounter;
            progressBar2.Step = 1;
            progressBar2.Value = 1;

            //Alle Datensätze lesen - für die jeweiligen Zeiträume
            for (int zr = 0; zr < zrcounter; zr++) {

                DateTime von = DateTime.MinValue;
                DateTime bis = DateTime.MinValue;

                if (zr == 0) {
                    von = dtpVon.Value;
                    bis = dtpBis.Value;
                } else {
                    von = dtpVonVgl.Value;
                    bis = dtpBisVgl.Value;
                }
                // Cuts off the picker's time of day, so all comparisons below work on whole days
                // and bis counts as an included day.
                von = new DateTime(von.Year, von.Month, von.Day, 0, 0, 0);
                bis = new DateTime(bis.Year, bis.Month, bis.Day, 0, 0, 0);
                // Returns the occupancies of the current Mandant in the range, already narrowed by
                // the checked services and channels.
                List<BelegungenStruct> blIDs = bb.getBelegungen4StatistikList(m_f.getCurrentMandant(), von, bis, leistungen, null, buchungschannels, false);
                Hashtable htStatistikwerte = new Hashtable();

                progressBar1.Minimum = 0;
                progressBar1.Maximum = blIDs.Count;
                progressBar1.Step = 1;
                progressBar1.Value = 0;

                // 0 groups by area, 1 by single service; with no selection the area grouping is
                // used.
                int zlausw = 0;
                if (tscbAuswertung.SelectedItem != null) {
                    zlausw = ((ComboValue)(tscbAuswertung.SelectedItem)).Value;
                }


                // Per occupancy: its booking positions lead to the booking, and the booking's
                // service lines are then matched back to this occupancy.
                foreach (BelegungenStruct bld in blIDs) {
                    int channelid = bld.Buchungskanal;
                    int ceid = bld.Leistungid;
                    int reiseveranstalterid = 0;
                    int gastid = 0;
                    int werbesourceid = 0;
                    int pgId = 0;
                    // Per-occupancy caches for service and area names, filled by setInHashtable to
                    // avoid repeated lookups for each day.
                    Hashtable htBereiche = new Hashtable();
                    Hashtable htZusatzleistungen = new Hashtable();
                    List<BuchungposStruct> bpblist = bpb.getBuchungposFromBelegungid(bld.Id);
                    int orderid = 0;
                    foreach (BuchungposStruct bp in bpblist) {
                        orderid = bp.Buchungid;
                        BuchungenStruct order = bub.getBuchung(bp.Buchungid);
                        reiseveranstalterid = order.ReiseveranstalterId;
                        pgId = bp.Preisgruppe;
                        DateTime vgl1, vgl2;
                        //Wenn eine Auswahl von Reiseveranstaltern gemacht wurde und der RV nicht bestätigt wird, nächstes Ergebnis bitte
                        if (reiseveranstalter.Count > 0) {
                            Boolean okay = false;
                            foreach (int rv in reiseveranstalter) {
                                if (rv == reiseveranstalterid) {
                                    okay = true;
                                    break;
                                }
                            }
                            if (!okay) {
                                continue;
                            }
                        }

                        gastid = order.GastId;
                        if (gaeste.Count > 0) {
                            Boolean okay = false;
                            foreach (int gid in gaeste) {
                                if (gid == gastid) {
                                    okay = true;
                                    break;
                                }
                            }
                            if (!okay) {
                                continue;
                            }
                        }

                        // The advertising source comes from the guest record; it stays 0 without a
                        // guest or without a record, so a source filter then drops the position.
                        if (gastid > 0) {
                            GastdatenStruct g = gb.getGast(gastid);
                            if (g != null) {
                                werbesourceid = g.Werbesourceid;
                            }
                        }

                        if (werbesource.Count > 0) {
                            Boolean okay = false;
                            foreach (int ws in werbesource) {
                                if (ws == werbesourceid) {
                                    okay = true;
                                    break;
                                }
                            }
                            if (!okay) {
                                continue;
                            }
                        }

						if (pgs.Count > 0) {
							Boolean okay = false;
							foreach (int pg in pgs) {
								if (pg == pgId) {
									okay = true;
									break;
								}
							}
							if (!okay) {
								continue;
							}
						}

                        vgl1 = new DateTime(bld.Von.Year, bld.Von.Month, bld.Von.Day, 0, 0, 0);
                        vgl2 = new DateTime(bld.Bis.Year, bld.Bis.Month, bld.Bis.Day, 0, 0, 0);
                        if (vgl2.CompareTo(bis) > 0) {
                            vgl2 = new DateTime(bis.Year, bis.Month, bis.Day, 0, 0, 0);
                        }
                        if (vgl1.CompareTo(von) < 0) {
                            vgl1 = new DateTime(von.Year, von.Month, von.Day, 0, 0, 0);
                        }
                        // Fetches the service lines of the booking, passing the two checkbox
                        // states for invoice and payment checks.
                        if (orderid > 0) {
                            List<BuchungposZusatzleistungenStruct> bzls = ppzlb.getBuchungposZusatzleistungenFromBuchungid(orderid, false, cbCheckRechnung.Checked, cbCheckZahlung.Checked);
                            foreach (BuchungposZusatzleistungenStruct zl2 in bzls) {
                                // Only lines whose unit matches this occupancy's unit are counted
                                // here, so each line is attributed to the occupancy of its own
                                // unit.
                                if (bld.Leistungseinheitid == zl2.LeistungseinheitId) {
                                    int zlb = 0;
                                    // this.zlb is required because the local int declared just
                                    // above shadows the field. A service that cannot be found
                                    // keeps area 0.
                                    ZusatzleistungenStruct zlstr = this.zlb.getZusatzleistung(zl2.ZusatzleistungId);
                                    if (zlstr != null) {
                                        zlb = zlstr.BereichId;
                                    }
                                    // A service selection takes precedence: the area list is
                                    // consulted only when no single service is checked. Checking
                                    // service 5 together with area 2 therefore counts service 5
                                    // whatever its area is.
                                    if (zusatzleistungen.Count > 0) {
                                        Boolean okay = false;
                                        foreach (int zln in zusatzleistungen) {
                                            if (zln == zl2.ZusatzleistungId) {
                                                okay = true;
                                                break;
                                            }
                                        }
                                        if (!okay) {
                                            continue;
                                        }
                                    } else if (zlbereiche.Count > 0) {
                                        Boolean okay = false;
                                        foreach (int bid in zlbereiche) {
                                            if (bid == zlb) {
                                                okay = true;
                                                break;
                                            }
                                        }
                                        if (!okay) {
                                            continue;
                                        }
                                    }
                                    // Per-service grouping drops the area id, so setInHashtable
                                    // keys and labels rows by service id.
                                    if (zlausw == 1) {
                                        zlb = 0;
                                    }

                                    // The service line's own dates are clamped to the current
                                    // range and become the span whose days are counted.
                                    vgl1 = new DateTime(zl2.Von.Year, zl2.Von.Month, zl2.Von.Day, 0, 0, 0);
                                    vgl2 = new DateTime(zl2.Bis.Year, zl2.Bis.Month, zl2.Bis.Day, 0, 0, 0);
                                    if (vgl2.CompareTo(bis) > 0) {
                                        vgl2 = new DateTime(bis.Year, bis.Month, bis.Day, 0, 0, 0);
                                    }
                                    if (vgl1.CompareTo(von) < 0) {
                                        vgl1 = new DateTime(von.Year, von.Month, von.Day, 0, 0, 0);
                                    }
                                    // The price is spread evenly over the nights of the line,
                                    // counting at least one. A price of 90 over 3 nights gives 30
                                    // per counted day.
                                    int anzNaechteDerBuchung = zl2.Bis.Subtract(zl2.Von).Days;
                                    if (anzNaechteDerBuchung == 0) {
                                        anzNaechteDerBuchung = 1;
                                    }

                                    //Kurtaxen werden nicht dargestellt
                                    if (!zl2.KontoId.Equals(Constants.KONTO_KURTAXE) && !(zl2.Von.Date < zl2.Bis.Date && zl2.Bis.Date <= von)) {
                                        setInHashtable(zr, htStatistikwerte, htBereiche, htZusatzleistungen, zl2.GPreis, zlb, zlausw == 1 ? zl2.ZusatzleistungId : 0, zl2.KontoId, anzNaechteDerBuchung, vgl1, vgl2, von, bis, channelid, reiseveranstalterid, gastid, ceid, werbesourceid, zl2.Anzahl, pgId);
                                    }
                                }
                            }
                        }
                    }
                    // Advances once per occupancy; the maximum was set to the occupancy count
                    // above.
                    progressBar1.PerformStep();
                }

                //Content in DB schreiben
                foreach (DictionaryEntry s in htStatistikwerte) {
                    StatistikUmsatzNachZLStruct slz = (StatistikUmsatzNachZLStruct)s.Value;
                    sunk.save(slz);
                }
                progressBar2.PerformStep();
            }
            //Ende der Statistikdatenberechnung
            progressBar1.Value = progressBar1.Maximum;

            fillListView();
        }

        /// <summary>
        /// Daten in die Hashtable initial schreiben - je Leistung, Reiseveranstalter und Zeitraum ein Wert
        /// </summary>
        private Hashtable setInHashtable(int orderid, Hashtable htValues, Hashtable htBereiche, Hashtable htZL, double dblBrutto, int dBereichId, int dZlId, int dKontoId, int dNaechteDerBuchung, DateTime von, DateTime bis, DateTime dtV, DateTime dtB, int dBuchungskanal, int dRV, int dGast, int dLeistung, int dWerbesourceId, int dPreisgruppeId) {
            return setInHashtable(orderid, htValues, htBereiche, htZL, dblBrutto, dBereichId, dZlId, dKontoId, dNaechteDerBuchung, von, bis, dtV, dtB, dBuchungskanal, dRV, dGast, dLeistung, dWerbesourceId, 0, dPreisgruppeId);
        }

            /// <summary>
            /// Adds the per-day share of one service line to the aggregate for each day in [dtV,
            /// dtB]. The first argument is the pass index, stored as OrderId and used as the first
            /// key part. htValues is both changed and returned.
            /// </summary>
            private Hashtable setInHashtable(int orderid, Hashtable htValues, Hashtable htBereiche, Hashtable htZL, double dblBrutto, int dBereichId, int dZlId, int dKontoId, int dNaechteDerBuchung, DateTime von, DateTime bis, DateTime dtV, DateTime dtB, int dBuchungskanal, int dRV, int dGast, int dLeistung, int dWerbesourceId, int dAnzahl, int dPreisgruppeId) {
            //Kurtaxe-Zeilen bitte nicht darstellen oder dblBrutto == 0
            if (dKontoId.Equals(Constants.KONTO_ANZAHLUNGEN) || dKontoId.Equals(Constants.KONTO_KURTAXE)) {
                return htValues;
            }
            if (dblBrutto == 0.0) {
                return htValues;
            }
            String aufschlBez = "";
            String bezeichnung = "";
            String key = "";
            StatistikUmsatzNachZLStruct sw = null;
            double dblSteuersatz = 0.0;
            String konto = "";
            // Tax rate and account name come from the account; an unknown account gives rate 0 and
            // an empty name.
            KontenStruct ks = kb.getKonto(dKontoId);
            if (ks != null) {
                dblSteuersatz = ks.Steuersatz;
                konto = ks.Bezeichnung;
            } else {
                dblSteuersatz = 0.0;
                konto = "";
            }

            // A same-day span is stretched to one day, so the day loop below still runs once.
            if (von.Equals(bis)) {
                bis = bis.AddDays(1);
            }

            // The end passed to EachDay is one day before bis, so the departure day is not used as
            // the end bound.
            foreach (DateTime dtTag in Util.EachDay(von, bis.Subtract(new TimeSpan(1, 0, 0, 0)))) {
                double dblwert = 0.0;
                // The label is the service name when grouping by service, the area name when
                // grouping by area, or "Gesamtumsatz" with tax rate -1 when both ids are 0.
                if (dZlId > 0) {
                    if (!htZL.ContainsKey(dZlId)) {
                        ZusatzleistungenStruct zli = zlb.getZusatzleistung(dZlId);
                        if (zli != null) {
                            bezeichnung = zli.Bezeichnung;
                            htZL.Add(dZlId, zli);
                        }
                    } else {
                        bezeichnung = ((ZusatzleistungenStruct)htZL[dZlId]).Bezeichnung;
                    }
                } else if (dBereichId > 0) {
                    if (!htBereiche.ContainsKey(dBereichId)) {
                        ZLBereicheStruct zli = zlbb.getBereich(dBereichId);
                        if (zli != null) {
                            bezeichnung = zli.Bezeichnung;
                            htBereiche.Add(dBereichId, zli);
                        }
                    } else {
                        bezeichnung = ((ZLBereicheStruct)htBereiche[dBereichId]).Bezeichnung;
                    }
                } else {
                    bezeichnung = "Gesamtumsatz";
                    dblSteuersatz = -1;
                }

                // Per-day share, for example 90 / 3 = 30.
                dblwert = dblBrutto / dNaechteDerBuchung;
                // Only days inside the pass's range, both ends included, are added.
                if (dtTag.CompareTo(dtV) >= 0 && dtTag.CompareTo(dtB) <= 0) {
                    int e = 0;
                    // Chooses the bucket number e and its label from the interval: 1 puts
                    // everything into bucket 0 with an empty label, 2 uses day of year and short
                    // date, 3 uses calendar week, 4 uses month and abbreviation, and 5 uses the
                    // four-digit year.
                    if (((ComboValue)(cbIntervallAuswahl.SelectedItem)).Value == 1) {
                        e = 0;
                        aufschlBez = "";
                    } else if (((ComboValue)(cbIntervallAuswahl.SelectedItem)).Value == 2) {
                        e = dtTag.DayOfYear;
                        aufschlBez = dtTag.ToShortDateString();
                    } else if (((ComboValue)(cbIntervallAuswahl.SelectedItem)).Value == 3) {
                        int jahr = dtTag.Year;
                        e = Util.KW(dtTag, ref jahr);
                        aufschlBez = string.Format("KW {0}", e);
                    } else if (((ComboValue)(cbIntervallAuswahl.SelectedItem)).Value == 4) {
                        e = dtTag.Month;
                        aufschlBez = Util.getMonatkuerzel(e - 1);
                    } else if (((ComboValue)(cbIntervallAuswahl.SelectedItem)).Value == 5) {
                        e = dtTag.Year;
                        aufschlBez = String.Format("{0:0000}", e);
                    }
                    // Key parts: pass, bucket, service or area id, channel, operator, guest and
                    // service. Pass 0, bucket 5, area 12, channel 3, operator 0, guest 44 and
                    // service 7 give "0:5:12:3:0:44:7". Source and price group are not key parts,
                    // so they keep the values of the first line that created the row.
                    key = string.Format("{0}:{1}:{2}:{3}:{4}:{5}:{6}", orderid, e, dZlId > 0 ? dZlId : dBereichId, dBuchungskanal, dRV, dGast, dLeistung);

                    // A new row records every descriptive field once; later days with the same key
                    // only add to its totals.
                    if (htValues.ContainsKey(key)) {
                        sw = (StatistikUmsatzNachZLStruct)htValues[key];
                    } else {
                        sw = new StatistikUmsatzNachZLStruct();
                        sw.Id = 0;
                        sw.OrderId = orderid;
                        if (dZlId > 0) {
                            sw.ZusatzleistungId = dZlId;
                            sw.ZusatzleistungBez = bezeichnung;
                            sw.BereichId = 0;
                            sw.BereichBez = "";
                        } else {
                            sw.BereichId = dBereichId;
                            sw.BereichBez = bezeichnung;
                            sw.ZusatzleistungId = 0;
                            sw.ZusatzleistungBez = "";
                        }
                        sw.KontoId = dKontoId;
                        sw.Kontobezeichnung = konto;
                        sw.MwstSatz = dblSteuersatz;
                        sw.EinheitBez = aufschlBez;
                        sw.Einheit = e;
                        sw.LeistungId = dLeistung;
                        sw.ReiseveranstalterId = dRV;
                        sw.Buchungskanal = dBuchungskanal;
                        sw.WerbesourceId = dWerbesourceId;
                        sw.PreisgruppeId = dPreisgruppeId;
                        sw.GastId = dGast;
                        sw.IP = Util.getIP();
                        htValues.Add(key, sw);
                    }

                    // Both totals grow per counted day, so a line with Anzahl 2 over 3 counted
                    // days adds 6 to Anzahl.
                    sw.Umsatz += dblwert;
                    sw.Anzahl += dAnzahl;
                    sw.Von = dtV;
                    sw.Bis = dtB;
                }
            }

            return htValues;
        }

        /// <summary>
        /// Writes one CSV file per table group, named "&lt;chosen name without .csv&gt;_&lt;group
        /// header&gt;.csv". The header row is unquoted, data rows are quoted, and fields are
        /// separated by semicolons.
        /// </summary>
        private void tsBtnExport_Click(object sender, EventArgs e) {
            saveFileDialog1.Filter = "CSV Datei|*.csv";
            saveFileDialog1.Title = "Als CSV Datei speichern";
            saveFileDialog1.InitialDirectory = m_f.settings.sUserDir;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK) {
                foreach (ListViewGroup grp in lvDaten.Groups) {
                    if (grp != null) {
                        string fname = string.Format("{1}_{0}.csv", grp.Header, saveFileDialog1.FileName.Replace(".csv", ""));
                        Boolean erste = true;
                        StringBuilder sb = new StringBuilder();
                        // Double quotes are removed from the path, since group headers may contain
                        // them; the same cleaned name is used for the deletion below.
                        using (StreamWriter sr = new StreamWriter(fname.Replace("\"", ""), false, Encoding.Default)) {

                            foreach (ColumnHeader ch in lvDaten.Columns) {
                                sb.AppendFormat("{1}{0}", ch.Text, erste ? "" : ";");
                                erste = false;
                            }
                            sr.WriteLine(sb.ToString());
                            int count = 0;
                            foreach (ListViewItem avi in lvDaten.Items) {
                                // Rows are matched to the group by header text, so groups with
                                // equal headers share their rows.
                                if (avi.Group.Header.ToString().Equals(grp.Header.ToString())) {
                                    count++;
                                    erste = true;
                                    sb = new StringBuilder();
                                    foreach (ListViewItem.ListViewSubItem s in avi.SubItems) {
                                        sb.AppendFormat("{1}\"{0}\"", s.Text, erste ? "" : ";");
                                        erste = false;
                                    }
                                    sr.WriteLine(sb.ToString());
                                }
                            }

                            // Closed before the delete below so the file handle is released; a
                            // group with no rows leaves no file.
                            sr.Close();
                            if (count == 0) {
                                File.Delete(fname.Replace("\"", ""));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prints the chart through the chart control's printing manager, showing the print dialog
        /// first.
        /// </summary>
        private void tsBtnChartDrucken_Click(object sender, EventArgs e) {
            chart1.Printing.Print(true);
        }

        /// <summary>
        /// Applies the chosen type to the series already drawn; new series pick it up in
        /// fillChartData.
        /// </summary>
        private void tscbChartType_SelectedIndexChanged(object sender, EventArgs e) {
            if (bLoading) {
                return;
            }
            if (tscbChartType.SelectedItem != null && chart1.Series.Count > 0) {
                foreach (Series s in chart1.Series) {
                    s.ChartType = ((ComboValue)(tscbChartType.SelectedItem)).m_ctvalue;
                }
            }
        }

        /// <summary>
        /// The selected entry carries its group's Hashtable, so redrawing needs no database access.
        /// </summary>
        private void tscbWerte4Statistik_SelectedIndexChanged(object sender, EventArgs e) {
            fillChartData();
        }

        /// <summary>
        /// Draws one series per row label and period of the selected group and sorts each series'
        /// points by interval. Month and weekday maps are used in both directions, with 0 standing
        /// for Sunday.
        /// </summary>
        private void fillChartData() {
            chart1.Series.Clear();
            chart1.Titles.Clear();

            Hashtable htMo1 = new Hashtable();
            htMo1.Add("Jan", 1);
            htMo1.Add("Feb", 2);
            htMo1.Add("Mrz", 3);
            htMo1.Add("Apr", 4);
            htMo1.Add("Mai", 5);
            htMo1.Add("Jun", 6);
            htMo1.Add("Jul", 7);
            htMo1.Add("Aug", 8);
            htMo1.Add("Sep", 9);
            htMo1.Add("Okt", 10);
            htMo1.Add("Nov", 11);
            htMo1.Add("Dez", 12);

            Hashtable htMo = new Hashtable();
            htMo.Add(1, "Jan");
            htMo.Add(2, "Feb");
            htMo.Add(3, "Mrz");
            htMo.Add(4, "Apr");
            htMo.Add(5, "Mai");
            htMo.Add(6, "Jun");
            htMo.Add(7, "Jul");
            htMo.Add(8, "Aug");
            htMo.Add(9, "Sep");
            htMo.Add(10, "Okt");
            htMo.Add(11, "Nov");
            htMo.Add(12, "Dez");

            Hashtable htWt = new Hashtable();
            htWt.Add(1, "Mo");
            htWt.Add(2, "Di");
            htWt.Add(3, "Mi");
            htWt.Add(4, "Do");
            htWt.Add(5, "Fr");
            htWt.Add(6, "Sa");
            htWt.Add(0, "So");

            if (tscbWerte4Statistik.SelectedItem != null) {
                Hashtable htWerte = ((ComboValue)(tscbWerte4Statistik.SelectedItem)).m_htData;
                if (htWerte != null) {
                    string title = ((ComboValue)tscbWerte4Statistik.SelectedItem).Bezeichnung;
                    // A group title ending in ")" is shown as is; any other group is titled as
                    // total revenue.
                    if (title.EndsWith(")")) {
                        chart1.Titles.Add("Umsätze - " + title);
                    } else {
                        chart1.Titles.Add("Umsätze - Gesamtumsatz");
                    }
                    chart1.Palette = ChartColorPalette.EarthTones;
                    foreach (DictionaryEntry de in htWerte) {
                        foreach (KeyValuePair<string, SortedDictionary<string, StatistikWertUmsatzUndAnzahl>> de1 in
                                 (SortedDictionary<string, SortedDictionary<string, StatistikWertUmsatzUndAnzahl>>)de.Value) {
                            Series s = null;
                            // With more than one row label, the series name carries the label plus
                            // the period in brackets; otherwise the period alone.
                            if (htWerte.Count > 1) {
                                s = chart1.Series.Add((string)de.Key + " [" + de1.Key + "]");
                            } else {
                                s = chart1.Series.Add(de1.Key);
                            }
                            if (tscbChartType.SelectedItem != null) {
                                s.ChartType = ((ComboValue)(tscbChartType.SelectedItem)).m_ctvalue;
                            } else {
                                s.ChartType = SeriesChartType.Bar;
                            }
                            s.XAxisType = AxisType.Secondary;
                            s.YAxisType = AxisType.Primary;
                            s.IsValueShownAsLabel = true;
                            // Points are placed by index, so gaps such as missing weeks do not
                            // widen the axis.
                            s.IsXValueIndexed = true;
                            SortedDictionary<string, StatistikWertUmsatzUndAnzahl> h = de1.Value;
                            string strDatenartIntervall = "";
                            SortedDictionary<int, StatistikWertUmsatzUndAnzahl> htSort = new SortedDictionary<int, StatistikWertUmsatzUndAnzahl>();
                            // Turns interval labels into sortable integer keys. "KW n" gives n, a
                            // month abbreviation gives 1 to 12, "d:" gives the weekday digit d,
                            // and a day label with day d and month m gives the integer 1mmdd.
                            // Other labels are parsed as plain numbers, and an empty label gives 0
                            // for the single-period case. Labels that fail to parse are skipped.
                            foreach (KeyValuePair<string, StatistikWertUmsatzUndAnzahl> s1 in h) {
                                int i = 0;
                                if (s1.Key.StartsWith("KW")) {
                                    i = Int32.Parse(s1.Key.Replace("KW", "").Trim());
                                    strDatenartIntervall = "KW";
                                    htSort.Add(i, s1.Value);
                                } else if (htMo1.ContainsKey(s1.Key)) {
                                    i = (int)htMo1[s1.Key];
                                    strDatenartIntervall = "Monat";
                                    htSort.Add(i, s1.Value);
                                } else if (s1.Key.Length > 0) {
                                    if (s1.Key.Substring(1, 1).Equals(":")) {
                                        try {
                                            i = Int32.Parse(s1.Key.Substring(0, 1));
                                            strDatenartIntervall = "Wt";
                                            htSort.Add(i, s1.Value);
                                        } catch (FormatException) {
                                            continue;
                                        }
                                    } else if (s1.Key.Substring(2, 1).Equals(".") && s1.Key.Substring(5, 1).Equals(".")) {
                                        try {
                                            // The leading 1 keeps the month's leading zero through
                                            // the integer conversion; the axis label below
                                            // rebuilds "dd.mm" from characters 3 to 4 and 1 to 2.
                                            i = Int32.Parse(string.Format("1{0}{1}", s1.Key.Substring(3, 2), s1.Key.Substring(0, 2)));
                                            strDatenartIntervall = "Tag";
                                            htSort.Add(i, s1.Value);
                                        } catch (FormatException) {
                                            continue;
                                        }
                                    } else {
                                        try {
                                            i = Int32.Parse(s1.Key);
                                            htSort.Add(i, s1.Value);
                                        } catch (FormatException) {
                                            continue;
                                        }
                                    }
                                } else {
                                    strDatenartIntervall = "Zeitraum";
                                    htSort.Add(0, s1.Value);
                                }
                            }
                            //sortieren nach key
                            DataPoint dp = null;
                            // The interval kind is taken from the last label read, and each kind
                            // gets its own axis text; labels that set no kind are added as plain
                            // x/y pairs.
                            foreach (KeyValuePair<int, StatistikWertUmsatzUndAnzahl> de2 in htSort) {
                                if (strDatenartIntervall == "KW") {
                                    dp = new DataPoint();
                                    dp.AxisLabel = string.Format("{0} {1}", strDatenartIntervall, de2.Key);
                                    dp.XValue = de2.Key;
                                    dp.SetValueY(de2.Value.umsatz);
                                    s.Points.Add(dp);
                                } else if (strDatenartIntervall == "Monat") {
                                    dp = new DataPoint();
                                    dp.AxisLabel = string.Format("{0}", htMo[de2.Key]);
                                    dp.XValue = de2.Key;
                                    dp.SetValueY(de2.Value.umsatz);
                                    s.Points.Add(dp);
                                } else if (strDatenartIntervall == "Wt") {
                                    dp = new DataPoint();
                                    dp.AxisLabel = string.Format("{0}", htWt[de2.Key]);
                                    dp.XValue = de2.Key;
                                    dp.SetValueY(de2.Value.umsatz);
                                    s.Points.Add(dp);
                                } else if (strDatenartIntervall == "Tag") {
                                    dp = new DataPoint();
                                    string t = string.Format("{0}", de2.Key);
                                    dp.AxisLabel = t.Substring(3, 2) + "." + t.Substring(1, 2);
                                    dp.XValue = de2.Key;
                                    dp.SetValueY(de2.Value.umsatz);
                                    s.Points.Add(dp);
                                } else {
                                    s.Points.AddXY(de2.Key, de2.Value.umsatz);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Option 0 fits the whole list on one page; option 1 lets it run over several pages.
        /// PageSetup is shown before the preview.
        /// </summary>
        private void tsBtnPrintListPreview_Click(object sender, EventArgs e) {
            int ausw = 0;
            if (tscbPrintSkalierung.SelectedItem != null) {
                ausw = ((ComboValue)(tscbPrintSkalierung.SelectedItem)).Value;
            }
            PrintableListView.PrintableListView plv = new PrintableListView.PrintableListView(lvDaten, "Umsätze aus Zusatzleistungen", this);
            plv.FitToPage = (ausw == 0);
            plv.PageSetup();
            plv.PrintPreview();
        }

        /// <summary>
        /// Same setup as the preview, but sends the list straight to the printer.
        /// </summary>
        private void tsBtnPrintList_Click(object sender, EventArgs e) {
            int ausw = 0;
            if (tscbPrintSkalierung.SelectedItem != null) {
                ausw = ((ComboValue)(tscbPrintSkalierung.SelectedItem)).Value;
            }
            PrintableListView.PrintableListView plv = new PrintableListView.PrintableListView(lvDaten, "Umsätze aus Zusatzleistungen", this);
            plv.FitToPage = (ausw == 0);
            plv.PageSetup();
            plv.Print();
        }

        /// <summary>
        /// The comparison pickers can be edited only while the box is checked; getStatistikData
        /// reads the same box to decide on a second pass.
        /// </summary>
        private void cbVergleich_CheckedChanged(object sender, EventArgs e) {
            if (cbVergleich.Checked) {
                dtpVonVgl.Enabled = true;
                dtpBisVgl.Enabled = true;
            } else {
                dtpVonVgl.Enabled = false;
                dtpBisVgl.Enabled = false;
            }
        }

		/// <summary>
		/// Same toggle for the price group list, which opens at 200 pixels.
		/// </summary>
		private void labelPreisgruppe_Click(object sender, EventArgs e) {
			if (labelPreisgruppe.ImageIndex == 0) {
				labelPreisgruppe.ImageIndex = 1;
				clbPreisgruppen.Visible = false;
				panelPreisgruppen.Height = labelPreisgruppe.Height;
			} else {
				labelPreisgruppe.ImageIndex = 0;
				clbPreisgruppen.Visible = true;
				panelPreisgruppen.Height = 200;
			}

		}

		/// <summary>
		/// Price groups of the current Mandant, checked against each booking position's price group
		/// in getStatistikData.
		/// </summary>
		private void fillPreisgruppen() {
			foreach (PreisgruppeStruct p in pgb.getPreisgruppen(m_f.getCurrentMandant())) {
				clbPreisgruppen.Items.Add(new ComboValue(p.Bezeichnung, p.Id));
			}
		}


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Disposes the designer container, which holds the image list and the search timer.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatistikZusatzleistungen));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.CustomLabel customLabel1 = new System.Windows.Forms.DataVisualization.Charting.CustomLabel();
            System.Windows.Forms.DataVisualization.Charting.StripLine stripLine1 = new System.Windows.Forms.DataVisualization.Charting.StripLine();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbCheckZahlung = new System.Windows.Forms.CheckBox();
            this.cbCheckRechnung = new System.Windows.Forms.CheckBox();
            this.cbVergleich = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.dtpBisVgl = new System.Windows.Forms.DateTimePicker();
            this.dtpVonVgl = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.cbIntervallAuswahl = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpBis = new System.Windows.Forms.DateTimePicker();
            this.dtpVon = new System.Windows.Forms.DateTimePicker();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.panelZLBereiche = new System.Windows.Forms.Panel();
            this.clbZLBereiche = new System.Windows.Forms.CheckedListBox();
            this.labelZLBereiche = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelZusatzleistungen = new System.Windows.Forms.Panel();
            this.clbZusatzleistungen = new System.Windows.Forms.CheckedListBox();
            this.labelZusatzleistungen = new System.Windows.Forms.Label();
            this.panelReiseveranstalter = new System.Windows.Forms.Panel();
            this.clbReiseveranstalter = new System.Windows.Forms.CheckedListBox();
            this.labelReiseveranstalter = new System.Windows.Forms.Label();
            this.panelBuchungskanal = new System.Windows.Forms.Panel();
            this.clbBuchungskanal = new System.Windows.Forms.CheckedListBox();
            this.labelBuchungskanal = new System.Windows.Forms.Label();
            this.panelLeistungen = new System.Windows.Forms.Panel();
            this.clbLeistungen = new System.Windows.Forms.CheckedListBox();
            this.labelLeistungen = new System.Windows.Forms.Label();
            this.panelGast = new System.Windows.Forms.Panel();
            this.clbGastauswahl = new System.Windows.Forms.CheckedListBox();
            this.tbGastsuche = new System.Windows.Forms.TextBox();
            this.labelGast = new System.Windows.Forms.Label();
            this.panelWerbesource = new System.Windows.Forms.Panel();
            this.clbWerbesourceauswahl = new System.Windows.Forms.CheckedListBox();
            this.labelWerbesource = new System.Windows.Forms.Label();
            this.panelPreisgruppen = new System.Windows.Forms.Panel();
            this.clbPreisgruppen = new System.Windows.Forms.CheckedListBox();
            this.labelPreisgruppe = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.tscbAuswertung = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tscbAufschluesselung = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tscbDiffAusgabeOptionen = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnStarten = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpGesamt = new System.Windows.Forms.TabPage();
            this.lvDaten = new System.Windows.Forms.ListView();
            this.colSchluesselung = new System.Windows.Forms.ColumnHeader();
            this.colZeitraum = new System.Windows.Forms.ColumnHeader();
            this.colSumme = new System.Windows.Forms.ColumnHeader();
            this.colAnzahl = new System.Windows.Forms.ColumnHeader();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.tscbPrintSkalierung = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnPrintListPreview = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnPrintList = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.progressBar2 = new System.Windows.Forms.ToolStripProgressBar();
            this.progressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.progressBar3 = new System.Windows.Forms.ToolStripProgressBar();
            this.tpDiagramm = new System.Windows.Forms.TabPage();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.tscbWerte4Statistik = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.tscbChartType = new System.Windows.Forms.ToolStripComboBox();
            this.tsBtnChartDrucken = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.timerGasteingabe = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelZLBereiche.SuspendLayout();
            this.panelZusatzleistungen.SuspendLayout();
            this.panelReiseveranstalter.SuspendLayout();
            this.panelBuchungskanal.SuspendLayout();
            this.panelLeistungen.SuspendLayout();
            this.panelGast.SuspendLayout();
            this.panelWerbesource.SuspendLayout();
            this.panelPreisgruppen.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpGesamt.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tpDiagramm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.checkedListBox1);
            this.flowLayoutPanel1.Controls.Add(this.panelZLBereiche);
            this.flowLayoutPanel1.Controls.Add(this.panelZusatzleistungen);
            this.flowLayoutPanel1.Controls.Add(this.panelReiseveranstalter);
            this.flowLayoutPanel1.Controls.Add(this.panelBuchungskanal);
            this.flowLayoutPanel1.Controls.Add(this.panelLeistungen);
            this.flowLayoutPanel1.Controls.Add(this.panelGast);
            this.flowLayoutPanel1.Controls.Add(this.panelWerbesource);
            this.flowLayoutPanel1.Controls.Add(this.panelPreisgruppen);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(241, 865);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbCheckZahlung);
            this.panel1.Controls.Add(this.cbCheckRechnung);
            this.panel1.Controls.Add(this.cbVergleich);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.dtpBisVgl);
            this.panel1.Controls.Add(this.dtpVonVgl);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cbIntervallAuswahl);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.dtpBis);
            this.panel1.Controls.Add(this.dtpVon);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(217, 221);
            this.panel1.TabIndex = 0;
            // 
            // cbCheckZahlung
            // 
            this.cbCheckZahlung.AutoSize = true;
            this.cbCheckZahlung.Location = new System.Drawing.Point(69, 199);
            this.cbCheckZahlung.Name = "cbCheckZahlung";
            this.cbCheckZahlung.Size = new System.Drawing.Size(115, 21);
            this.cbCheckZahlung.TabIndex = 14;
            this.cbCheckZahlung.Text = "Zahlung prüfen";
            this.cbCheckZahlung.UseVisualStyleBackColor = true;
            // 
            // cbCheckRechnung
            // 
            this.cbCheckRechnung.AutoSize = true;
            this.cbCheckRechnung.Location = new System.Drawing.Point(69, 177);
            this.cbCheckRechnung.Name = "cbCheckRechnung";
            this.cbCheckRechnung.Size = new System.Drawing.Size(126, 21);
            this.cbCheckRechnung.TabIndex = 13;
            this.cbCheckRechnung.Text = "Rechnung prüfen";
            this.cbCheckRechnung.UseVisualStyleBackColor = true;
            // 
            // cbVergleich
            // 
            this.cbVergleich.AutoSize = true;
            this.cbVergleich.Location = new System.Drawing.Point(69, 68);
            this.cbVergleich.Name = "cbVergleich";
            this.cbVergleich.Size = new System.Drawing.Size(136, 21);
            this.cbVergleich.TabIndex = 12;
            this.cbVergleich.Text = "Vergleichszeitraum";
            this.cbVergleich.UseVisualStyleBackColor = true;
            this.cbVergleich.CheckedChanged += new System.EventHandler(this.cbVergleich_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(36, 123);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(28, 17);
            this.label8.TabIndex = 11;
            this.label8.Text = "bis:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(0, 94);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 17);
            this.label9.TabIndex = 10;
            this.label9.Text = "Vergleich:";
            // 
            // dtpBisVgl
            // 
            this.dtpBisVgl.Enabled = false;
            this.dtpBisVgl.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBisVgl.Location = new System.Drawing.Point(69, 120);
            this.dtpBisVgl.Name = "dtpBisVgl";
            this.dtpBisVgl.Size = new System.Drawing.Size(92, 25);
            this.dtpBisVgl.TabIndex = 9;
            // 
            // dtpVonVgl
            // 
            this.dtpVonVgl.Enabled = false;
            this.dtpVonVgl.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpVonVgl.Location = new System.Drawing.Point(69, 90);
            this.dtpVonVgl.Name = "dtpVonVgl";
            this.dtpVonVgl.Size = new System.Drawing.Size(92, 25);
            this.dtpVonVgl.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 152);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 7;
            this.label3.Text = "Intervall:";
            // 
            // cbIntervallAuswahl
            // 
            this.cbIntervallAuswahl.FormattingEnabled = true;
            this.cbIntervallAuswahl.Location = new System.Drawing.Point(69, 149);
            this.cbIntervallAuswahl.Name = "cbIntervallAuswahl";
            this.cbIntervallAuswahl.Size = new System.Drawing.Size(145, 25);
            this.cbIntervallAuswahl.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(36, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "bis:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "von:";
            // 
            // dtpBis
            // 
            this.dtpBis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBis.Location = new System.Drawing.Point(69, 38);
            this.dtpBis.Name = "dtpBis";
            this.dtpBis.Size = new System.Drawing.Size(92, 25);
            this.dtpBis.TabIndex = 1;
            // 
            // dtpVon
            // 
            this.dtpVon.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpVon.Location = new System.Drawing.Point(69, 8);
            this.dtpVon.Name = "dtpVon";
            this.dtpVon.Size = new System.Drawing.Size(92, 25);
            this.dtpVon.TabIndex = 0;
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(3, 230);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(217, 0);
            this.checkedListBox1.TabIndex = 10;
            this.checkedListBox1.Visible = false;
            // 
            // panelZLBereiche
            // 
            this.panelZLBereiche.Controls.Add(this.clbZLBereiche);
            this.panelZLBereiche.Controls.Add(this.labelZLBereiche);
            this.panelZLBereiche.Location = new System.Drawing.Point(3, 236);
            this.panelZLBereiche.Name = "panelZLBereiche";
            this.panelZLBereiche.Size = new System.Drawing.Size(217, 57);
            this.panelZLBereiche.TabIndex = 9;
            // 
            // clbZLBereiche
            // 
            this.clbZLBereiche.CheckOnClick = true;
            this.clbZLBereiche.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbZLBereiche.FormattingEnabled = true;
            this.clbZLBereiche.Location = new System.Drawing.Point(0, 34);
            this.clbZLBereiche.Name = "clbZLBereiche";
            this.clbZLBereiche.Size = new System.Drawing.Size(217, 23);
            this.clbZLBereiche.TabIndex = 8;
            this.clbZLBereiche.Visible = false;
            // 
            // labelZLBereiche
            // 
            this.labelZLBereiche.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelZLBereiche.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelZLBereiche.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.labelZLBereiche.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelZLBereiche.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelZLBereiche.ImageIndex = 1;
            this.labelZLBereiche.ImageList = this.imageList1;
            this.labelZLBereiche.Location = new System.Drawing.Point(0, 0);
            this.labelZLBereiche.Name = "labelZLBereiche";
            this.labelZLBereiche.Size = new System.Drawing.Size(217, 34);
            this.labelZLBereiche.TabIndex = 7;
            this.labelZLBereiche.Text = "Zusatzleistung-Bereiche";
            this.labelZLBereiche.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelZLBereiche.Click += new System.EventHandler(this.labelZLBereiche_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "minus.gif");
            this.imageList1.Images.SetKeyName(1, "plus.gif");
            // 
            // panelZusatzleistungen
            // 
            this.panelZusatzleistungen.Controls.Add(this.clbZusatzleistungen);
            this.panelZusatzleistungen.Controls.Add(this.labelZusatzleistungen);
            this.panelZusatzleistungen.Location = new System.Drawing.Point(3, 299);
            this.panelZusatzleistungen.Name = "panelZusatzleistungen";
            this.panelZusatzleistungen.Size = new System.Drawing.Size(217, 57);
            this.panelZusatzleistungen.TabIndex = 10;
            // 
            // clbZusatzleistungen
            // 
            this.clbZusatzleistungen.CheckOnClick = true;
            this.clbZusatzleistungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbZusatzleistungen.FormattingEnabled = true;
            this.clbZusatzleistungen.Location = new System.Drawing.Point(0, 34);
            this.clbZusatzleistungen.Name = "clbZusatzleistungen";
            this.clbZusatzleistungen.Size = new System.Drawing.Size(217, 23);
            this.clbZusatzleistungen.TabIndex = 8;
            this.clbZusatzleistungen.Visible = false;
            // 
            // labelZusatzleistungen
            // 
            this.labelZusatzleistungen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelZusatzleistungen.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelZusatzleistungen.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.labelZusatzleistungen.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelZusatzleistungen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelZusatzleistungen.ImageIndex = 1;
            this.labelZusatzleistungen.ImageList = this.imageList1;
            this.labelZusatzleistungen.Location = new System.Drawing.Point(0, 0);
            this.labelZusatzleistungen.Name = "labelZusatzleistungen";
            this.labelZusatzleistungen.Size = new System.Drawing.Size(217, 34);
            this.labelZusatzleistungen.TabIndex = 7;
            this.labelZusatzleistungen.Text = "Zusatzleistungen";
            this.labelZusatzleistungen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelZusatzleistungen.Click += new System.EventHandler(this.labelZusatzleistungen_Click);
            // 
            // panelReiseveranstalter
            // 
            this.panelReiseveranstalter.Controls.Add(this.clbReiseveranstalter);
            this.panelReiseveranstalter.Controls.Add(this.labelReiseveranstalter);
            this.panelReiseveranstalter.Location = new System.Drawing.Point(3, 362);
            this.panelReiseveranstalter.Name = "panelReiseveranstalter";
            this.panelReiseveranstalter.Size = new System.Drawing.Size(217, 57);
            this.panelReiseveranstalter.TabIndex = 1;
            // 
            // clbReiseveranstalter
            // 
            this.clbReiseveranstalter.CheckOnClick = true;
            this.clbReiseveranstalter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbReiseveranstalter.FormattingEnabled = true;
            this.clbReiseveranstalter.Location = new System.Drawing.Point(0, 34);
            this.clbReiseveranstalter.Name = "clbReiseveranstalter";
            this.clbReiseveranstalter.Size = new System.Drawing.Size(217, 23);
            this.clbReiseveranstalter.TabIndex = 8;
            this.clbReiseveranstalter.Visible = false;
            // 
            // labelReiseveranstalter
            // 
            this.labelReiseveranstalter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelReiseveranstalter.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelReiseveranstalter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.labelReiseveranstalter.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelReiseveranstalter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelReiseveranstalter.ImageIndex = 1;
            this.labelReiseveranstalter.ImageList = this.imageList1;
            this.labelReiseveranstalter.Location = new System.Drawing.Point(0, 0);
            this.labelReiseveranstalter.Name = "labelReiseveranstalter";
            this.labelReiseveranstalter.Size = new System.Drawing.Size(217, 34);
            this.labelReiseveranstalter.TabIndex = 7;
            this.labelReiseveranstalter.Text = "Reiseveranstalter";
            this.labelReiseveranstalter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelReiseveranstalter.Click += new System.EventHandler(this.labelReiseveranstalter_Click);
            // 
            // panelBuchungskanal
            // 
            this.panelBuchungskanal.Controls.Add(this.clbBuchungskanal);
            this.panelBuchungskanal.Controls.Add(this.labelBuchungskanal);
            this.panelBuchungskanal.Location = new System.Drawing.Point(3, 425);
            this.panelBuchungskanal.Name = "panelBuchungskanal";
            this.panelBuchungskanal.Size = new System.Drawing.Size(217, 56);
            this.panelBuchungskanal.TabIndex = 3;
            // 
            // clbBuchungskanal
            // 
            this.clbBuchungskanal.CheckOnClick = true;
            this.clbBuchungskanal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbBuchungskanal.FormattingEnabled = true;
            this.clbBuchungskanal.Location = new System.Drawing.Point(0, 34);
            this.clbBuchungskanal.Name = "clbBuchungskanal";
            this.clbBuchungskanal.Size = new System.Drawing.Size(217, 22);
            this.clbBuchungskanal.TabIndex = 7;
            this.clbBuchungskanal.Visible = false;
            // 
            // labelBuchungskanal
            // 
            this.labelBuchungskanal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelBuchungskanal.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelBuchungskanal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.labelBuchungskanal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBuchungskanal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelBuchungskanal.ImageIndex = 1;
            this.labelBuchungskanal.ImageList = this.imageList1;
            this.labelBuchungskanal.Location = new System.Drawing.Point(0, 0);
            this.labelBuchungskanal.Name = "labelBuchungskanal";
            this.labelBuchungskanal.Size = new System.Drawing.Size(217, 34);
            this.labelBuchungskanal.TabIndex = 6;
            this.labelBuchungskanal.Text = "Buchungskanal";
            this.labelBuchungskanal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelBuchungskanal.Click += new System.EventHandler(this.labelBuchungskanal_Click);
            // 
            // panelLeistungen
            // 
            this.panelLeistungen.Controls.Add(this.clbLeistungen);
            this.panelLeistungen.Controls.Add(this.labelLeistungen);
            this.panelLeistungen.Location = new System.Drawing.Point(3, 487);
            this.panelLeistungen.Name = "panelLeistungen";
            this.panelLeistungen.Size = new System.Drawing.Size(217, 56);
            this.panelLeistungen.TabIndex = 4;
            // 
            // clbLeistungen
            // 
            this.clbLeistungen.CheckOnClick = true;
            this.clbLeistungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbLeistungen.FormattingEnabled = true;
            this.clbLeistungen.Location = new System.Drawing.Point(0, 34);
            this.clbLeistungen.Name = "clbLeistungen";
            this.clbLeistungen.Size = new System.Drawing.Size(217, 22);
            this.clbLeistungen.TabIndex = 5;
            this.clbLeistungen.Visible = false;
            // 
            // labelLeistungen
            // 
            this.labelLeistungen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelLeistungen.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLeistungen.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.labelLeistungen.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLeistungen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelLeistungen.ImageIndex = 1;
            this.labelLeistungen.ImageList = this.imageList1;
            this.labelLeistungen.Location = new System.Drawing.Point(0, 0);
            this.labelLeistungen.Name = "labelLeistungen";
            this.labelLeistungen.Size = new System.Drawing.Size(217, 34);
            this.labelLeistungen.TabIndex = 4;
            this.labelLeistungen.Text = "Leistungen";
            this.labelLeistungen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelLeistungen.Click += new System.EventHandler(this.labelLeistungen_Click);
            // 
            // panelGast
            // 
            this.panelGast.Controls.Add(this.clbGastauswahl);
            this.panelGast.Controls.Add(this.tbGastsuche);
            this.panelGast.Controls.Add(this.labelGast);
            this.panelGast.Location = new System.Drawing.Point(3, 549);
            this.panelGast.Name = "panelGast";
            this.panelGast.Size = new System.Drawing.Size(217, 121);
            this.panelGast.TabIndex = 2;
            // 
            // clbGastauswahl
            // 
            this.clbGastauswahl.CheckOnClick = true;
            this.clbGastauswahl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbGastauswahl.FormattingEnabled = true;
            this.clbGastauswahl.Location = new System.Drawing.Point(0, 59);
            this.clbGastauswahl.Name = "clbGastauswahl";
            this.clbGastauswahl.Size = new System.Drawing.Size(217, 62);
            this.clbGastauswahl.TabIndex = 2;
            this.clbGastauswahl.Visible = false;
            // 
            // tbGastsuche
            // 
            this.tbGastsuche.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbGastsuche.Location = new System.Drawing.Point(0, 34);
            this.tbGastsuche.Name = "tbGastsuche";
            this.tbGastsuche.Size = new System.Drawing.Size(217, 25);
            this.tbGastsuche.TabIndex = 1;
            this.tbGastsuche.Visible = false;
            this.tbGastsuche.TextChanged += new System.EventHandler(this.tbGastsuche_TextChanged);
            // 
            // labelGast
            // 
            this.labelGast.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelGast.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelGast.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.labelGast.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGast.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelGast.ImageIndex = 1;
            this.labelGast.ImageList = this.imageList1;
            this.labelGast.Location = new System.Drawing.Point(0, 0);
            this.labelGast.Name = "labelGast";
            this.labelGast.Size = new System.Drawing.Size(217, 34);
            this.labelGast.TabIndex = 0;
            this.labelGast.Text = "Spezieller Gast";
            this.labelGast.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelGast.Click += new System.EventHandler(this.labelGast_Click);
            // 
            // panelWerbesource
            // 
            this.panelWerbesource.Controls.Add(this.clbWerbesourceauswahl);
            this.panelWerbesource.Controls.Add(this.labelWerbesource);
            this.panelWerbesource.Location = new System.Drawing.Point(3, 676);
            this.panelWerbesource.Name = "panelWerbesource";
            this.panelWerbesource.Size = new System.Drawing.Size(217, 62);
            this.panelWerbesource.TabIndex = 7;
            // 
            // clbWerbesourceauswahl
            // 
            this.clbWerbesourceauswahl.CheckOnClick = true;
            this.clbWerbesourceauswahl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbWerbesourceauswahl.FormattingEnabled = true;
            this.clbWerbesourceauswahl.Location = new System.Drawing.Point(0, 34);
            this.clbWerbesourceauswahl.Name = "clbWerbesourceauswahl";
            this.clbWerbesourceauswahl.Size = new System.Drawing.Size(217, 28);
            this.clbWerbesourceauswahl.TabIndex = 5;
            this.clbWerbesourceauswahl.Visible = false;
            // 
            // labelWerbesource
            // 
            this.labelWerbesource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelWerbesource.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelWerbesource.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.labelWerbesource.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWerbesource.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelWerbesource.ImageIndex = 1;
            this.labelWerbesource.ImageList = this.imageList1;
            this.labelWerbesource.Location = new System.Drawing.Point(0, 0);
            this.labelWerbesource.Name = "labelWerbesource";
            this.labelWerbesource.Size = new System.Drawing.Size(217, 34);
            this.labelWerbesource.TabIndex = 4;
            this.labelWerbesource.Text = "Werbesources";
            this.labelWerbesource.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelWerbesource.Click += new System.EventHandler(this.labelWerbesource_Click);
            // 
            // panelPreisgruppen
            // 
            this.panelPreisgruppen.Controls.Add(this.clbPreisgruppen);
            this.panelPreisgruppen.Controls.Add(this.labelPreisgruppe);
            this.panelPreisgruppen.Location = new System.Drawing.Point(3, 744);
            this.panelPreisgruppen.Name = "panelPreisgruppen";
            this.panelPreisgruppen.Size = new System.Drawing.Size(217, 62);
            this.panelPreisgruppen.TabIndex = 19;
            // 
            // clbPreisgruppen
            // 
            this.clbPreisgruppen.CheckOnClick = true;
            this.clbPreisgruppen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbPreisgruppen.FormattingEnabled = true;
            this.clbPreisgruppen.Location = new System.Drawing.Point(0, 34);
            this.clbPreisgruppen.Name = "clbPreisgruppen";
            this.clbPreisgruppen.Size = new System.Drawing.Size(217, 28);
            this.clbPreisgruppen.TabIndex = 5;
            this.clbPreisgruppen.Visible = false;
            // 
            // labelPreisgruppe
            // 
            this.labelPreisgruppe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelPreisgruppe.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelPreisgruppe.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.labelPreisgruppe.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPreisgruppe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPreisgruppe.ImageIndex = 1;
            this.labelPreisgruppe.ImageList = this.imageList1;
            this.labelPreisgruppe.Location = new System.Drawing.Point(0, 0);
            this.labelPreisgruppe.Name = "labelPreisgruppe";
            this.labelPreisgruppe.Size = new System.Drawing.Size(217, 34);
            this.labelPreisgruppe.TabIndex = 4;
            this.labelPreisgruppe.Text = "Preisgruppen";
            this.labelPreisgruppe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPreisgruppe.Click += new System.EventHandler(this.labelPreisgruppe_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.toolStripLabel3,
            this.tscbAuswertung,
            this.toolStripSeparator4,
            this.toolStripLabel1,
            this.tscbAufschluesselung,
            this.toolStripSeparator2,
            this.toolStripLabel2,
            this.tscbDiffAusgabeOptionen,
            this.toolStripSeparator3,
            this.tsbtnStarten,
            this.toolStripSeparator5,
            this.tsBtnExport,
            this.toolStripSeparator6});
            this.toolStrip1.Location = new System.Drawing.Point(241, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1046, 27);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(90, 24);
            this.toolStripLabel3.Text = "Auswertung:";
            // 
            // tscbAuswertung
            // 
            this.tscbAuswertung.Name = "tscbAuswertung";
            this.tscbAuswertung.Size = new System.Drawing.Size(180, 27);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 27);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(117, 24);
            this.toolStripLabel1.Text = "Aufschlüsselung:";
            // 
            // tscbAufschluesselung
            // 
            this.tscbAufschluesselung.Name = "tscbAufschluesselung";
            this.tscbAufschluesselung.Size = new System.Drawing.Size(180, 27);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(98, 24);
            this.toolStripLabel2.Text = "Diff.Ausgabe:";
            // 
            // tscbDiffAusgabeOptionen
            // 
            this.tscbDiffAusgabeOptionen.Name = "tscbDiffAusgabeOptionen";
            this.tscbDiffAusgabeOptionen.Size = new System.Drawing.Size(110, 27);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbtnStarten
            // 
            this.tsbtnStarten.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnStarten.Image")));
            this.tsbtnStarten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnStarten.Name = "tsbtnStarten";
            this.tsbtnStarten.Size = new System.Drawing.Size(141, 24);
            this.tsbtnStarten.Text = "Werte berechnen";
            this.tsbtnStarten.Click += new System.EventHandler(this.tsbtnStarten_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 27);
            // 
            // tsBtnExport
            // 
            this.tsBtnExport.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnExport.Image")));
            this.tsBtnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnExport.Name = "tsBtnExport";
            this.tsBtnExport.Size = new System.Drawing.Size(104, 24);
            this.tsBtnExport.Text = "CSV-Export";
            this.tsBtnExport.Click += new System.EventHandler(this.tsBtnExport_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 27);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpGesamt);
            this.tabControl1.Controls.Add(this.tpDiagramm);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(241, 27);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1046, 838);
            this.tabControl1.TabIndex = 4;
            // 
            // tpGesamt
            // 
            this.tpGesamt.Controls.Add(this.lvDaten);
            this.tpGesamt.Controls.Add(this.toolStrip3);
            this.tpGesamt.Controls.Add(this.statusStrip1);
            this.tpGesamt.Location = new System.Drawing.Point(4, 26);
            this.tpGesamt.Name = "tpGesamt";
            this.tpGesamt.Padding = new System.Windows.Forms.Padding(3);
            this.tpGesamt.Size = new System.Drawing.Size(1038, 808);
            this.tpGesamt.TabIndex = 0;
            this.tpGesamt.Text = "Umsatzauswertung";
            this.tpGesamt.UseVisualStyleBackColor = true;
            // 
            // lvDaten
            // 
            this.lvDaten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSchluesselung,
            this.colZeitraum,
            this.colSumme,
            this.colAnzahl});
            this.lvDaten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDaten.FullRowSelect = true;
            this.lvDaten.GridLines = true;
            this.lvDaten.HideSelection = false;
            this.lvDaten.Location = new System.Drawing.Point(3, 28);
            this.lvDaten.Name = "lvDaten";
            this.lvDaten.Size = new System.Drawing.Size(1032, 754);
            this.lvDaten.TabIndex = 7;
            this.lvDaten.UseCompatibleStateImageBehavior = false;
            this.lvDaten.View = System.Windows.Forms.View.Details;
            // 
            // colSchluesselung
            // 
            this.colSchluesselung.Text = "Aufschlüsselung";
            this.colSchluesselung.Width = 220;
            // 
            // colZeitraum
            // 
            this.colZeitraum.Text = "Auswertungszeitraum";
            this.colZeitraum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colZeitraum.Width = 170;
            // 
            // colSumme
            // 
            this.colSumme.Text = "Summe";
            this.colSumme.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colSumme.Width = 90;
            // 
            // colAnzahl
            // 
            this.colAnzahl.Text = "Anzahl";
            this.colAnzahl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colAnzahl.Width = 80;
            // 
            // toolStrip3
            // 
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel6,
            this.tscbPrintSkalierung,
            this.toolStripSeparator11,
            this.tsBtnPrintListPreview,
            this.toolStripSeparator9,
            this.tsBtnPrintList,
            this.toolStripSeparator10});
            this.toolStrip3.Location = new System.Drawing.Point(3, 3);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(1032, 25);
            this.toolStrip3.TabIndex = 6;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(65, 22);
            this.toolStripLabel6.Text = "Skalierung:";
            // 
            // tscbPrintSkalierung
            // 
            this.tscbPrintSkalierung.Name = "tscbPrintSkalierung";
            this.tscbPrintSkalierung.Size = new System.Drawing.Size(200, 25);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnPrintListPreview
            // 
            this.tsBtnPrintListPreview.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnPrintListPreview.Image")));
            this.tsBtnPrintListPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPrintListPreview.Name = "tsBtnPrintListPreview";
            this.tsBtnPrintListPreview.Size = new System.Drawing.Size(106, 22);
            this.tsBtnPrintListPreview.Text = "Druckvorschau";
            this.tsBtnPrintListPreview.Click += new System.EventHandler(this.tsBtnPrintListPreview_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnPrintList
            // 
            this.tsBtnPrintList.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnPrintList.Image")));
            this.tsBtnPrintList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPrintList.Name = "tsBtnPrintList";
            this.tsBtnPrintList.Size = new System.Drawing.Size(71, 22);
            this.tsBtnPrintList.Text = "Drucken";
            this.tsBtnPrintList.Click += new System.EventHandler(this.tsBtnPrintList_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBar2,
            this.progressBar1,
            this.progressBar3});
            this.statusStrip1.Location = new System.Drawing.Point(3, 782);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1032, 23);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // progressBar2
            // 
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(300, 17);
            // 
            // progressBar1
            // 
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(300, 17);
            // 
            // progressBar3
            // 
            this.progressBar3.Name = "progressBar3";
            this.progressBar3.Size = new System.Drawing.Size(300, 17);
            // 
            // tpDiagramm
            // 
            this.tpDiagramm.Controls.Add(this.chart1);
            this.tpDiagramm.Controls.Add(this.toolStrip2);
            this.tpDiagramm.Location = new System.Drawing.Point(4, 25);
            this.tpDiagramm.Name = "tpDiagramm";
            this.tpDiagramm.Size = new System.Drawing.Size(1038, 807);
            this.tpDiagramm.TabIndex = 1;
            this.tpDiagramm.Text = "Diagramm";
            this.tpDiagramm.UseVisualStyleBackColor = true;
            // 
            // chart1
            // 
            chartArea1.AxisX.CustomLabels.Add(customLabel1);
            chartArea1.AxisX.StripLines.Add(stripLine1);
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(0, 25);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(1038, 782);
            this.chart1.TabIndex = 6;
            this.chart1.Text = "Umsatz-Statistik";
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel4,
            this.tscbWerte4Statistik,
            this.toolStripSeparator7,
            this.toolStripLabel5,
            this.tscbChartType,
            this.tsBtnChartDrucken,
            this.toolStripSeparator8});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(1038, 25);
            this.toolStrip2.TabIndex = 5;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(41, 22);
            this.toolStripLabel4.Text = "Werte:";
            // 
            // tscbWerte4Statistik
            // 
            this.tscbWerte4Statistik.Name = "tscbWerte4Statistik";
            this.tscbWerte4Statistik.Size = new System.Drawing.Size(300, 25);
            this.tscbWerte4Statistik.SelectedIndexChanged += new System.EventHandler(this.tscbWerte4Statistik_SelectedIndexChanged);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(83, 22);
            this.toolStripLabel5.Text = "Diagrammtyp:";
            // 
            // tscbChartType
            // 
            this.tscbChartType.Name = "tscbChartType";
            this.tscbChartType.Size = new System.Drawing.Size(200, 25);
            this.tscbChartType.SelectedIndexChanged += new System.EventHandler(this.tscbChartType_SelectedIndexChanged);
            // 
            // tsBtnChartDrucken
            // 
            this.tsBtnChartDrucken.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnChartDrucken.Image")));
            this.tsBtnChartDrucken.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnChartDrucken.Name = "tsBtnChartDrucken";
            this.tsBtnChartDrucken.Size = new System.Drawing.Size(71, 22);
            this.tsBtnChartDrucken.Text = "Drucken";
            this.tsBtnChartDrucken.Click += new System.EventHandler(this.tsBtnChartDrucken_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // timerGasteingabe
            // 
            this.timerGasteingabe.Interval = 200;
            this.timerGasteingabe.Tick += new System.EventHandler(this.timerGasteingabe_Tick);
            // 
            // StatistikZusatzleistungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1287, 865);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "StatistikZusatzleistungen";
            this.Text = "Statistik Umsatz-Zusatzleistungen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StatistikZusatzleistungen_FormClosing);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelZLBereiche.ResumeLayout(false);
            this.panelZusatzleistungen.ResumeLayout(false);
            this.panelReiseveranstalter.ResumeLayout(false);
            this.panelBuchungskanal.ResumeLayout(false);
            this.panelLeistungen.ResumeLayout(false);
            this.panelGast.ResumeLayout(false);
            this.panelGast.PerformLayout();
            this.panelWerbesource.ResumeLayout(false);
            this.panelPreisgruppen.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tpGesamt.ResumeLayout(false);
            this.tpGesamt.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tpDiagramm.ResumeLayout(false);
            this.tpDiagramm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
