/*
 * Computes revenue statistics for accommodation bookings over a main date range and an optional
 * comparison range, and shows them as a grouped table and as a chart. The constructor fills the
 * filter lists and restores the saved date ranges, then shows whatever results are already stored
 * for this machine's IP. The calculate button runs getStatistikData, which deletes the stored rows
 * for that IP and walks occupancies, booking positions and extra services through the filters. It
 * spreads each price over the nights via setInHashtable, saves one row per bucket, and calls
 * fillListView to rebuild the table and the chart value list. All beans share one connection,
 * which is closed when the form closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using PrintableListView;
using System.Threading;
using System.Data.SqlTypes;
using Janus.Windows.GridEX.Export;
using System.Drawing.Drawing2D;
using VersionHandling;
using System.Data.SqlClient;
using System.Windows.Forms.DataVisualization.Charting;

namespace myAccomodation
{
    /// <summary>
    /// Form that holds every filter control, runs the revenue calculation and shows its stored
    /// results as a table, a chart, a CSV export and a printout.
    /// </summary>
    public class StatistikUmsatz : Form
    {
        /// <summary>
        /// Own database object built from the caller's connection string. Every bean below and
        /// every bean created later in the form uses it, and FormClosing closes it.
        /// </summary>
        private database m_db;
        private MainForm m_f;
        private LeistungBean lb;
        private BelegungenBean bb;
        private ChannelsBean cb;
        private BuchungenBean bub;
        private BuchungposBean bpb;
        private BuchungposPreisdetailsBean ppbb;
        private BuchungposZusatzleistungenBean ppzlb;
        private ReiseveranstalterBean rvb;
        private KontenBean kb;
        /// <summary>
        /// Reads and writes the stored statistic rows for this IP. The constructor reads saved
        /// periods from it, getStatistikData saves buckets through it, and fillListView reads the
        /// aggregated data back.
        /// </summary>
        private StatistikUmsatzNachKontenBean sunk;
        private WerbesourceBean wsb;
        private LaenderBean lbb;
        private BundeslaenderBean blb;
        private PreisgruppenBean pgb;
        /// <summary>
        /// Stays true until the constructor finishes, so tscbChartType_SelectedIndexChanged ignores
        /// the selection change raised while fillChartTypes sets the first chart type.
        /// </summary>
        private bool bLoading = true;

        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panel1;
        private Panel panelReiseveranstalter;
        private Panel panelGast;
        private Panel panelBuchungskanal;
        private Label label2;
        private Label label1;
        private DateTimePicker dtpBis;
        private DateTimePicker dtpVon;
        private Label label3;
        private ComboBox cbIntervallAuswahl;
        private CheckedListBox clbGastauswahl;
        private TextBox tbGastsuche;
        private Label labelGast;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbtnStarten;
        private TabControl tabControl1;
        private TabPage tpGesamt;
        private ToolStripSeparator toolStripSeparator1;
        private Panel panelLeistungen;
        private Label label8;
        private Label label9;
        private DateTimePicker dtpBisVgl;
        private DateTimePicker dtpVonVgl;
        private ToolStripLabel toolStripLabel1;
        private ToolStripComboBox tscbAufschluesselung;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel toolStripLabel2;
        private ToolStripComboBox tscbDiffAusgabeOptionen;
        private ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Debounce timer for the guest search box; its interval is 200 ms, set in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Timer timerGasteingabe;
        private ImageList imageList1;
        private Label labelReiseveranstalter;
        private Label labelBuchungskanal;
        private Label labelLeistungen;
        private CheckedListBox clbReiseveranstalter;
        private CheckedListBox clbBuchungskanal;
        private CheckedListBox clbLeistungen;
        private Panel panelLand;
        private CheckedListBox clbLandauswahl;
        private Label labelLand;
        private Panel panelBundesland;
        private ComboBox cbLandauswahl;
        private Label labelBundesland;
        private Panel panelWerbesource;
        private CheckedListBox clbWerbesourceauswahl;
        private Label labelWerbesource;
        private CheckedListBox clbBundeslandauswahl;
        private ToolStripLabel toolStripLabel3;
        private ToolStripComboBox tscbKonten;
        private ToolStripSeparator toolStripSeparator4;
        private CheckBox cbVergleich;
        private ToolStripSeparator toolStripSeparator5;
        private StatusStrip statusStrip1;
        /// <summary>
        /// Progress over the occupancies of the period being processed. progressBar2 counts the
        /// periods, one or two.
        /// </summary>
        private ToolStripProgressBar progressBar1;
        private ToolStripButton tsBtnExport;
        private ToolStripSeparator toolStripSeparator6;
        private TabPage tpDiagramm;
        private Chart chart1;
        private ToolStrip toolStrip2;
        private ToolStripLabel toolStripLabel4;
        /// <summary>
        /// Holds one entry per top-level group from getStatData, each carrying its data Hashtable.
        /// Selecting an entry redraws the chart.
        /// </summary>
        private ToolStripComboBox tscbWerte4Statistik;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripLabel toolStripLabel5;
        private ToolStripComboBox tscbChartType;
        private ToolStripButton tsBtnChartDrucken;
        private ToolStripSeparator toolStripSeparator8;
        private SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Result table. Its three designer columns stay fixed, and fillListView adds one column
        /// per value label, named "Custom0", "Custom1" and so on.
        /// </summary>
        private ListView lvDaten;
        private ColumnHeader colSchluesselung;
        private ColumnHeader colZeitraum;
        /// <summary>
        /// Index 2 in each row's sub-items. fillListView fills it with the sum of the custom
        /// columns, and the difference row also starts its comparison at this index.
        /// </summary>
        private ColumnHeader colSumme;
        private ToolStrip toolStrip3;
        private ToolStripButton tsBtnPrintListPreview;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton tsBtnPrintList;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripLabel toolStripLabel6;
        private ToolStripComboBox tscbPrintSkalierung;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripProgressBar progressBar2;
        /// <summary>
        /// Passed with cbCheckRechnung to the price and extra-service beans. Checking it also
        /// checks cbCheckRechnung.
        /// </summary>
        private CheckBox cbCheckZahlung;
        private CheckBox cbCheckRechnung;
        private Panel panelPreisgruppen;
        private CheckedListBox clbPreisgruppen;
        private Label labelPreisgruppe;

        /// <summary>
        /// The order matters: combo lists and filter lists are filled first, then the dates are
        /// set, then stored results are shown, and only then is bLoading cleared.
        /// </summary>
        public StatistikUmsatz(MainForm f, database db)
        {
            InitializeComponent();

            this.m_f = f;
            // A new database object is built from the passed connection string instead of reusing
            // the caller's object, so closing it on FormClosing touches only this form's
            // connection.
            this.m_db = new database(db.getConnectionString());
            this.bb = new BelegungenBean(this.m_db);
            this.lb = new LeistungBean(this.m_db);
            this.cb = new ChannelsBean(this.m_db);
            this.bub = new BuchungenBean(this.m_db);
            this.bpb = new BuchungposBean(this.m_db);
            this.rvb = new ReiseveranstalterBean(this.m_db);
            this.ppbb = new BuchungposPreisdetailsBean(this.m_db);
            this.ppzlb = new BuchungposZusatzleistungenBean(this.m_db);
            this.kb = new KontenBean(this.m_db);
            this.sunk = new StatistikUmsatzNachKontenBean(this.m_db);
            this.wsb = new WerbesourceBean(this.m_db);
            this.lbb = new LaenderBean(this.m_db);
            this.blb = new BundeslaenderBean(this.m_db);
            this.pgb = new PreisgruppenBean(this.m_db);

            // Fill Aufschlüsselungen
            this.tscbAufschluesselung.ComboBox.DisplayMember = "Bezeichnung";
            // ValueMember is "Id" and DisplayMember is "Bezeichnung". The code reads the selection
            // by casting SelectedItem to ComboValue and taking Value, and fillListView passes that
            // value on to getStatData.
            this.tscbAufschluesselung.ComboBox.ValueMember = "Id";
            this.tscbAufschluesselung.ComboBox.Items.Add(new ComboValue("-keine Aufschlüsselung-", Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_KEINE));
            this.tscbAufschluesselung.ComboBox.Items.Add(new ComboValue("Umsätze pro Reiseveranstalter", Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_RV));
            this.tscbAufschluesselung.ComboBox.Items.Add(new ComboValue("Umsätze pro Leistung", Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_LEISTUNGEN));
            this.tscbAufschluesselung.ComboBox.Items.Add(new ComboValue("Umsätze pro Buchungskanal", Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_CHANNEL));
            this.tscbAufschluesselung.ComboBox.Items.Add(new ComboValue("Umsätze pro Gast", Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_GAST));
            this.tscbAufschluesselung.ComboBox.Items.Add(new ComboValue("Umsätze pro Bundesland", Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_BLID));
            this.tscbAufschluesselung.ComboBox.Items.Add(new ComboValue("Umsätze pro Land", Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_LID));
            this.tscbAufschluesselung.ComboBox.Items.Add(new ComboValue("Umsätze pro Werbesource", Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_WSID));
            this.tscbAufschluesselung.ComboBox.Items.Add(new ComboValue("Umsätze pro Preisgruppe", Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_PGID));
            // Index 0 selects no breakdown.
            this.tscbAufschluesselung.SelectedIndex = 0;

            // Fill DiffAusgabeOptionen
            this.tscbDiffAusgabeOptionen.ComboBox.DisplayMember = "Bezeichnung";
            this.tscbDiffAusgabeOptionen.ComboBox.ValueMember = "Id";
            this.tscbDiffAusgabeOptionen.ComboBox.Items.Add(new ComboValue("-keine Ausgabe-", Constants.UMSATZ_STATISTIK_DIFFAUSGABE_KEINE));
            this.tscbDiffAusgabeOptionen.ComboBox.Items.Add(new ComboValue("Differenz in EUR", Constants.UMSATZ_STATISTIK_DIFFAUSGABE_EURO));
            this.tscbDiffAusgabeOptionen.ComboBox.Items.Add(new ComboValue("Differenz in %", Constants.UMSATZ_STATISTIK_DIFFAUSGABE_PROZENT));
            // Index 2 makes percent differences the default output for the comparison row.
            this.tscbDiffAusgabeOptionen.SelectedIndex = 2;

            this.tscbKonten.ComboBox.DisplayMember= "Bezeichnung";
            this.tscbKonten.ComboBox.ValueMember = "Id";
            // getStatistikData reads these ids as konto. 0 keeps each price's own account, so
            // there is one bucket per account. 1 merges every price into account 0, labelled
            // "Gesamtumsatz". 2 merges the same way but drops prices on KONTO_KURTAXE.
            this.tscbKonten.ComboBox.Items.Add(new ComboValue("Umsatz pro Konto", 0));
            this.tscbKonten.ComboBox.Items.Add(new ComboValue("Gesamtumsatz", 1));
            this.tscbKonten.ComboBox.Items.Add(new ComboValue("Gesamtumsatz (ohne Kurtaxe)", 2));
            this.tscbKonten.SelectedIndex = 0;

            this.tscbPrintSkalierung.ComboBox.DisplayMember = "Bezeichnung";
            this.tscbPrintSkalierung.ComboBox.ValueMember = "Id";
            // Value 0 turns on FitToPage in both print handlers. Any other value prints across
            // several pages.
            this.tscbPrintSkalierung.ComboBox.Items.Add(new ComboValue("auf Seite einpassen", 0));
            this.tscbPrintSkalierung.ComboBox.Items.Add(new ComboValue("mehrere Seiten drucken", 1));
            this.tscbPrintSkalierung.SelectedIndex = 0;

            // Füllen der Datenerinnerungsfelder
            this.fillLeistungen();
            this.fillBuchungskanaele();
            this.fillEinheiten();
            this.fillReiseveranstalter();
            this.fillWerbesources();
            this.fillPreisgruppen();
            this.fillLaender();
            this.fillLaender4Bundesland();
            this.fillChartTypes();

            // Every filter panel starts collapsed to its header label's height. The designer gives
            // each label ImageIndex 1 and hides each list, which matches this collapsed state.
            this.panelReiseveranstalter.Height = this.labelReiseveranstalter.Height;
            this.panelBuchungskanal.Height = this.labelBuchungskanal.Height;
            this.panelLeistungen.Height = labelLeistungen.Height;
            this.panelGast.Height = labelGast.Height;
            this.panelLand.Height = labelLand.Height;
            this.panelBundesland.Height = labelBundesland.Height;
            this.panelWerbesource.Height = labelWerbesource.Height;
            this.panelPreisgruppen.Height = labelPreisgruppe.Height;

            // Restores the periods stored for this IP. The four entries are taken as main from,
            // main to, comparison from and comparison to. Any other length, or null, falls through
            // to the default ranges below.
            System.DateTime[] dtZeitraeume = sunk.getZeitraueme(Util.getIP());
            if (dtZeitraeume != null && dtZeitraeume.Length == 4)
            {
                try
                {
                    dtpVon.Value = dtZeitraeume[0];
                    dtpBis.Value = dtZeitraeume[1];
                    dtpVonVgl.Value = dtZeitraeume[2];
                    dtpBisVgl.Value = dtZeitraeume[3];

                    // When the stored comparison start equals the main start, the comparison start
                    // moves back one year with the same month and day, for example 01.03.2024
                    // becomes 01.03.2023. For 29 February the constructor throws, and the catch
                    // below resets all four dates.
                    if (dtpVon.Value.Equals(dtpVonVgl.Value))
                    {
                        dtpVonVgl.Value = new System.DateTime(dtpVon.Value.Year - 1, dtpVon.Value.Month, dtpVon.Value.Day);
                    }

                    // Same adjustment for the end date, so both comparison dates sit a year before
                    // the main dates when both were stored equal.
                    if (dtpBis.Value.Equals(dtpBisVgl.Value))
                    {
                        dtpBisVgl.Value = new System.DateTime(dtpBis.Value.Year - 1, dtpBis.Value.Month, dtpBis.Value.Day);
                    }
                }
                catch (Exception)
                {
                    // Any exception while restoring resets all four pickers. The main range
                    // becomes the last 30 days, for example 01.03 to 31.03 when today is 31.03.
                    // AddYears(-1) gives the comparison range and turns 29 February into 28
                    // February.
                    dtpVon.Value = System.DateTime.Today.Subtract(new System.TimeSpan(30, 0, 0, 0)); // 30 Tage zurück
                    dtpBis.Value = System.DateTime.Today;

                    dtpVonVgl.Value = dtpVon.Value.AddYears(-1);
                    dtpBisVgl.Value = dtpBis.Value.AddYears(-1);
                }
            }
            else
            {
                // Default when nothing usable is stored. These are the same values as in the catch
                // branch above.
                dtpVon.Value = System.DateTime.Today.Subtract(new System.TimeSpan(30, 0, 0, 0)); // 30 Tage zurück
                dtpBis.Value = System.DateTime.Today;

                dtpVonVgl.Value = dtpVon.Value.AddYears(-1);
                dtpBisVgl.Value = dtpBis.Value.AddYears(-1);
            }

            // Shows the rows left from the last calculation for this IP before any new calculation
            // runs.
            this.fillListView();
            this.bLoading = false;
        }

        /// <summary>
        /// Lists the tour operators as checkable items. getStatistikData reads each checked item's
        /// Value to filter booking positions by ReiseveranstalterId.
        /// </summary>
        private void fillReiseveranstalter()
        {
            List<ReiseveranstalterStruct> allRVs = this.rvb.getEntries(true);
            foreach (ReiseveranstalterStruct rv in allRVs)
            {
                this.clbReiseveranstalter.Items.Add(new ComboValue(rv.Bezeichnung, rv.Id));
            }
        }

        /// <summary>
        /// Lists the Werbesources. A checked id filters positions by the guest's Werbesourceid in
        /// getStatistikData.
        /// </summary>
        private void fillWerbesources()
        {
            List<WerbesourceStruct> allWSEs = this.wsb.getWerbesources();
            foreach (WerbesourceStruct wse in allWSEs)
            {
                this.clbWerbesourceauswahl.Items.Add(new ComboValue(wse.Bezeichnung, wse.Id));
            }
        }

        /// <summary>
        /// Fills the country filter with the German name as text and LandId as value. A checked id
        /// is compared with the guest's Landid.
        /// </summary>
        private void fillLaender()
        {
            List<LaenderStruct> allLaender = this.lbb.getLaender();
            foreach (LaenderStruct land in allLaender)
            {
                this.clbLandauswahl.Items.Add(new ComboValue(land.Deutsch, land.LandId));
            }
        }

        /// <summary>
        /// Fills the country combo of the Bundesland filter. It uses only the ids that
        /// blb.getLaenderIds returns, and looks each name up with its own lbb.getLand call.
        /// </summary>
        private void fillLaender4Bundesland()
        {
            List<int> allLaender = this.blb.getLaenderIds();
            foreach (int landId in allLaender)
            {
                LaenderStruct land = this.lbb.getLand(landId);
                this.cbLandauswahl.Items.Add(new ComboValue(land.Deutsch, land.LandId));
            }
        }

        /// <summary>
        /// Rebuilds the Bundesland list for one country. Items are cleared first, so checks made
        /// for a previously selected country are lost.
        /// </summary>
        private void fillBundeslaender(int dLandId)
        {
            this.clbBundeslandauswahl.Items.Clear();

            List<BundeslaenderStruct> allLaender = this.blb.getEntries(dLandId);
            foreach (BundeslaenderStruct land in allLaender)
            {
                this.clbBundeslandauswahl.Items.Add(new ComboValue(land.Bezeichnung, land.Id));
            }
        }

        ///****************************************************************************
        // fillEinheiten
        //
        // Tagweise, wochenweise, monatsweise, jahresweise, definierter Zeitraum [startzeitpunkt, endzeitpunkt)
        ///****************************************************************************
        private void fillEinheiten()
        {
            // These values, 1 to 5, are read in setInHashtable to pick the bucket key for each
            // day: 1 gives one bucket per period, 2 per day, 3 per calendar week, 4 per month and
            // 5 per year.
            this.cbIntervallAuswahl.Items.Add(new ComboValue("Definierter Zeitraum", 1));
            this.cbIntervallAuswahl.Items.Add(new ComboValue("Täglich", 2));
            this.cbIntervallAuswahl.Items.Add(new ComboValue("Wöchentlich", 3));
            this.cbIntervallAuswahl.Items.Add(new ComboValue("Monatlich", 4));
            this.cbIntervallAuswahl.Items.Add(new ComboValue("Jährlich", 5));
            this.cbIntervallAuswahl.SelectedIndex = 0;
        }

        /// <summary>
        /// Only services of the current Mandant are offered, the same Mandant that getStatistikData
        /// passes to the occupancy query.
        /// </summary>
        private void fillLeistungen()
        {
            this.clbLeistungen.Items.Clear();

            List<LeistungStruct> allleistungen = this.lb.getLeistungen(this.m_f.getCurrentMandant());
            foreach (LeistungStruct leistungen in allleistungen)
            {
                this.clbLeistungen.Items.Add(new ComboValue(leistungen.Bezeichnung, leistungen.Id));
            }
        }

        /// <summary>
        /// A checked channel id goes into buchungskanalids, which the occupancy query receives
        /// directly.
        /// </summary>
        private void fillBuchungskanaele()
        {
            List<ChannelsStruct> allChannels = this.cb.getChannels();
            foreach (ChannelsStruct channels in allChannels)
            {
                this.clbBuchungskanal.Items.Add(new ComboValue(channels.Bezeichnung, channels.ChannelId));
            }
        }

        /// <summary>
        /// Closes this form's own connection, then removes the form's entry from the main form's
        /// window list using the ToolStripItem stored in Tag.
        /// </summary>
        private void StatistikUmsatz_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_db != null)
            {
                m_db.Close();
            }
            m_f.removeFromFensterliste((ToolStripItem)this.Tag);
        }

        /// <summary>
        /// The only path that recalculates. Changing filters, interval or account option has no
        /// effect on the table until this button is pressed.
        /// </summary>
        private void tsbtnStarten_Click(object sender, EventArgs e)
        {
            this.getStatistikData();
        }
        ///****************************************************************************
        // getStatistikData
        ///****************************************************************************
        private void getStatistikData()
        {
            // Variablen initialisieren
            List<int> leistungsids = new List<int>();
            List<int> buchungskanalids = new List<int>();
            List<int> rvids = new List<int>();
            List<int> gastIds = new List<int>();
            List<int> landIds = new List<int>();
            List<int> blIds = new List<int>();
            List<int> weIds = new List<int>();
            List<int> pgIds = new List<int>();

            // Leistungssachen auswählen
            LeistungBean lb = new LeistungBean(this.m_db);
            LeistungseinheitBean leib = new LeistungseinheitBean(this.m_db);
            LeistungStruct ls;
            List<LeistungseinheitStruct> leis;
            // Checked service ids go into leistungsids, which restricts the occupancy query below
            // rather than the position loop.
            if (this.clbLeistungen.CheckedItems.Count > 0)
            {
                for (int i = 0; i < this.clbLeistungen.CheckedItems.Count; i++)
                {
                    int leistungId = ((ComboValue)this.clbLeistungen.CheckedItems[i]).Value;
                    ls = lb.getLeistung(leistungId);
                    leis = leib.getEinheiten(leistungId);

                    leistungsids.Add(((ComboValue)this.clbLeistungen.CheckedItems[i]).Value);
                }
            }

            // Buchungskanaele ermitteln
            if (this.clbBuchungskanal.CheckedItems.Count > 0)
            {
                for (int i = 0; i < this.clbBuchungskanal.CheckedItems.Count; i++)
                {
                    buchungskanalids.Add(((ComboValue)this.clbBuchungskanal.CheckedItems[i]).Value);
                }
            }

            // Reiseveranstalter ermitteln
            if (this.clbReiseveranstalter.CheckedItems.Count > 0)
            {
                for (int i = 0; i < this.clbReiseveranstalter.CheckedItems.Count; i++)
                {
                    rvids.Add(((ComboValue)this.clbReiseveranstalter.CheckedItems[i]).Value);
                }
            }

            // Gast ermitteln
            if (this.clbGastauswahl.CheckedItems.Count > 0)
            {
                for (int i = 0; i < this.clbGastauswahl.CheckedItems.Count; i++)
                {
                    gastIds.Add(((ComboValue)this.clbGastauswahl.CheckedItems[i]).Value);
                }
            }

            // Land ermitteln
            if (this.clbLandauswahl.CheckedItems.Count > 0)
            {
                for (int i = 0; i < this.clbLandauswahl.CheckedItems.Count; i++)
                {
                    landIds.Add(((ComboValue)this.clbLandauswahl.CheckedItems[i]).Value);
                }
            }

            // Bundesland ermitteln
            if (this.clbBundeslandauswahl.CheckedItems.Count > 0)
            {
                for (int i = 0; i < this.clbBundeslandauswahl.CheckedItems.Count; i++)
                {
                    blIds.Add(((ComboValue)this.clbBundeslandauswahl.CheckedItems[i]).Value);
                }
            }

            // Werbesource ermitteln
            if (this.clbWerbesourceauswahl.CheckedItems.Count > 0)
            {
                for (int i = 0; i < this.clbWerbesourceauswahl.CheckedItems.Count; i++)
                {
                    weIds.Add(((ComboValue)this.clbWerbesourceauswahl.CheckedItems[i]).Value);
                }
            }

            // Preisgruppe ermitteln
            if (this.clbPreisgruppen.CheckedItems.Count > 0)
            {
                for (int i = 0; i < this.clbPreisgruppen.CheckedItems.Count; i++)
                {
                    pgIds.Add(((ComboValue)this.clbPreisgruppen.CheckedItems[i]).Value);
                }
            }

            // Deletes every stored row for this IP before calculating, so each run replaces the
            // previous results. A null IP becomes an empty string, and single quotes are doubled
            // inside the SQL literal.
            this.m_db.execute(string.Format("delete from statistikUmsatzNachKonten where ip = '{0}'", (Util.getIP() ?? "").Replace("'", "''")));

            GastdatenBean gb = new GastdatenBean(this.m_db);

            // One pass for the main period, and a second pass when cbVergleich is checked. The
            // loop index x becomes the order id in setInHashtable: 0 for the main period, 1 for
            // the comparison period.
            int schleifenanzahl = 1;
            if (this.cbVergleich.Checked)
            {
                schleifenanzahl++;
            }

            // progressBar2 advances once per finished period.
            progressBar2.Minimum = 0;
            progressBar2.Maximum = schleifenanzahl;
            progressBar2.Step = 1;
            progressBar2.Value = 0;
            for (int x = 0; x < schleifenanzahl; x++)
            {
                // Pass 0 reads the main pickers and pass 1 reads the comparison pickers.
                System.DateTime dtV = System.DateTime.MinValue;
                System.DateTime dtB = System.DateTime.MinValue;
              // Start- & Enddatum ermitteln
                if (x == 0)
                {
                    dtV = this.dtpVon.Value;
                    dtB = this.dtpBis.Value;
                }
                else
                {
                    dtV = this.dtpVonVgl.Value;
                    dtB = this.dtpBisVgl.Value;
                }


                // Times are cut to midnight so that the date comparisons and the day loop in
                // setInHashtable work on whole days.
                dtV = new System.DateTime(dtV.Year, dtV.Month, dtV.Day, 0, 0, 0);
                dtB = new System.DateTime(dtB.Year, dtB.Month, dtB.Day, 0, 0, 0);

                // Belegung abfragen (nach von und bis), ansonsten nach Leistungen & Datum
                List<BelegungenStruct> dataBooking = this.bb.getBelegungen4StatistikList(this.m_f.getCurrentMandant(), dtV, dtB, leistungsids, null, buchungskanalids, false);

                // Buckets of this period, keyed by the string that setInHashtable builds. Each
                // period starts empty and is saved right after its loop, so the comparison period
                // never adds into the main period's buckets.
                System.Collections.Hashtable htValues = new System.Collections.Hashtable();

                progressBar1.Minimum = 0;
                progressBar1.Maximum = dataBooking.Count;
                progressBar1.Step = 1;
                progressBar1.Value = 0;

                // Account option from tscbKonten. Without a selection it stays 0, one bucket per
                // account.
                int konto = 0;
                if (this.tscbKonten.SelectedItem != null)
                {
                    konto = ((ComboValue)tscbKonten.SelectedItem).Value;
                }
                // Each occupancy contributes through its booking positions. Channel and service
                // come from the occupancy, the other keys from the booking and the guest.
                foreach (BelegungenStruct ds in dataBooking)
                {
                    int buchungskanal = ds.Buchungskanal;
                    int leistungId = ds.Leistungid;
                    // These start at 0 for each occupancy. Land, Bundesland and Werbesource are
                    // only overwritten when guest data is found, so otherwise they keep the value
                    // set for an earlier position of the same occupancy.
                    int reiseveranstalter = 0;
                    int gast = 0;
                    int land = 0;
                    int bundesland = 0;
                    int werbesource = 0;
                    int preisgruppe = 0;

                    // Account cache for setInHashtable. It is new for each occupancy, so an
                    // account is looked up at most once per occupancy while it is found.
                    System.Collections.Hashtable htKonten = new Hashtable();

                    // Buchungspos abfragen
                    List<BuchungposStruct> posigesamt = this.bpb.getBuchungposFromBelegungid(ds.Id);
                    int buchungId = 0;
                    // Each filter below that fails runs continue, which skips this position's
                    // prices and also its extra services.
                    foreach (BuchungposStruct buchungspos in posigesamt)
                    {
                        buchungId = buchungspos.Buchungid;
                        BuchungenStruct buchungsdaten = this.bub.getBuchung(buchungspos.Buchungid);
                        // The tour operator comes from the booking that the position belongs to,
                        // read with one bub.getBuchung call per position.
                        reiseveranstalter = buchungsdaten.ReiseveranstalterId;

                        // Preisgruppe der Belegung abfragen
                        preisgruppe = buchungspos.Preisgruppe;

                        //***
                        // Check: ausgewählte Reiseveranstalter?
                        if (rvids.Count > 0)
                        {
                            bool bRVisOK = false;
                            foreach (int rvid in rvids)
                            {
                                if (rvid == reiseveranstalter)
                                {
                                    bRVisOK = true;
                                    break;
                                }
                            }

                            if (!bRVisOK)
                            {
                                continue;
                            }
                        }

                        gast = buchungsdaten.GastId;
                        //***
                        // Check: ausgewählter Gast?
                        if (gastIds.Count > 0)
                        {
                            bool bGastIsOk = false;
                            foreach (int lGast in gastIds)
                            {
                                if (lGast == gast)
                                {
                                    bGastIsOk = true;
                                    break;
                                }
                            }

                            if (!bGastIsOk)
                            {
                                continue;
                            }
                        }

                        // GastId abfragen zu Gastdaten
                        if (gast > 0)
                        {
                            GastdatenStruct gDaten = gb.getGast(gast);
                            if (gDaten != null)
                            {
                                bundesland = gDaten.BundeslandId;
                                werbesource = gDaten.Werbesourceid;
                                land = gDaten.Landid;
                            }
                        }

                        //***
                        // Check: Land
                        if (landIds.Count > 0)
                        {
                            // Land prüfen
                            bool bLandIsOk = false;

                            foreach (int lLand in landIds)
                            {
                                if ((lLand == land))
                                {
                                    bLandIsOk = true;
                                    break;
                                }
                            }

                            if (!bLandIsOk)
                            {
                                continue;
                            }
                        }

                        //***
                        // Check: Bundesland ist in Ausgewählt?
                        if (blIds.Count > 0 && this.cbLandauswahl.SelectedItem != null)
                        {
                            // Land prüfen
                            bool bBLandIsOk = false;
                            int cLand = ((ComboValue)this.cbLandauswahl.SelectedItem).Value;
                            foreach (int lBL in blIds)
                            {
                                if ((lBL == bundesland) && cLand == land)
                                {
                                    bBLandIsOk = true;
                                    break;
                                }
                            }

                            if (!bBLandIsOk)
                            {
                                continue;
                            }
                        }

                        //***
                        // Check: WerbesourceId ist in Ausgewählt?
                        if (weIds.Count > 0)
                        {
                            bool bIsOk = false;
                            foreach (int wId in weIds)
                            {
                                if (wId == werbesource)
                                {
                                    bIsOk = true;
                                    break;
                                }
                            }

                            if (!bIsOk)
                            {
                                continue;
                            }
                        }

                        //***
                        // Check: preisgruppe?
                        if (pgIds.Count > 0)
                        {
                            bool bIsOk = false;
                            foreach (int pgId in pgIds)
                            {
                                if (pgId == preisgruppe)
                                {
                                    bIsOk = true;
                                    break;
                                }
                            }

                            if (!bIsOk)
                            {
                                continue;
                            }
                        }

                        // Clamps the stay to the period. For example, a stay from 28.02 to 05.03
                        // in the period 01.03 to 31.03 becomes 01.03 to 05.03, so setInHashtable
                        // only walks nights inside the period.
                        DateTime von = new System.DateTime(ds.Von.Year, ds.Von.Month, ds.Von.Day, 0, 0, 0);
                        DateTime bis = new System.DateTime(ds.Bis.Year, ds.Bis.Month, ds.Bis.Day, 0, 0, 0);

                        if (bis.CompareTo(dtB) > 0)
                        {
                            bis = new System.DateTime(dtB.Year, dtB.Month, dtB.Day, 0, 0, 0);
                        }

                        if (von.CompareTo(dtV) < 0)
                        {
                            von = new System.DateTime(dtV.Year, dtV.Month, dtV.Day, 0, 0, 0);
                        }

                        // The divisor for the position price uses the unclamped stay in nights,
                        // counted on whole days since stays run from 13:00 to 11:00: 01.03 to
                        // 05.03 gives 4.
                        int naechteDerBuchung = ds.Bis.Date.Subtract(ds.Von.Date).Days;

                        // Preise
                        bool bPreisAusBuchungspos = false;
                        // Price details for this position, depending on the invoice and payment
                        // checkboxes. When the bean sets bPreisAusBuchungspos through the ref
                        // argument, the price is taken from the position's own fields in the else
                        // branch below.
                        List<BuchungposPreisdetailsStruct> preise = this.ppbb.getBuchungposPreisdetailsFromBuchposid(buchungspos.Id, false, this.cbCheckRechnung.Checked, this.cbCheckZahlung.Checked, ref bPreisAusBuchungspos);
                        if (!bPreisAusBuchungspos)
                        {
                            if (preise.Count > 0)
                            {
                                foreach (BuchungposPreisdetailsStruct preis in preise)
                                {
                                    // A Kurtaxe detail is dropped when ppzlb.hasKurtaxeAsZL
                                    // returns true for this booking and the occupancy's unit.
                                    // Every other detail goes on to the next checks.
                                    if (preis.Konto != Constants.KONTO_KURTAXE || !ppzlb.hasKurtaxeAsZL(buchungspos.Buchungid, ds.Leistungseinheitid))
                                    {
                                        // Details booked on KONTO_ANZAHLUNGEN never count as
                                        // revenue here. setInHashtable also rejects that account.
                                        if (preis.Konto != Constants.KONTO_ANZAHLUNGEN)
                                        {
                                            // Account option 2 removes Kurtaxe from the merged
                                            // total. Options 0 and 1 keep it.
                                            if (konto != 2 || preis.Konto != Constants.KONTO_KURTAXE)
                                            {
                                                // Option 0 passes the detail's own account, which
                                                // creates per-account buckets. Any other option
                                                // passes 0, so all details of a position add to one
                                                // merged bucket.
                                                if (konto == 0)
                                                {
                                                    this.setInHashtable(x, htValues, htKonten, preis.Brutto, preis.Konto, naechteDerBuchung, von, bis, dtV, dtB,
                                                                      buchungskanal, reiseveranstalter, gast, leistungId,
                                                                      bundesland, land, werbesource
                                                                      , preisgruppe);
                                                }
                                                else
                                                {
                                                    this.setInHashtable(x, htValues, htKonten, preis.Brutto, 0, naechteDerBuchung, von, bis, dtV, dtB,
                                                        buchungskanal, reiseveranstalter, gast, leistungId,
                                                        bundesland, land, werbesource
                                                        , preisgruppe);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // kein Preis im Preisobjekt hinterlegt... evtl im Bupo schauen
                            if (buchungspos.Gesamtpreis == 0 && buchungspos.AnzNaechte == 0)
                            {
                                // ggf. steht der Preis inkl. der Nächten im Tagespreis
                                this.setInHashtable(x, htValues, htKonten, buchungspos.Tagespreis, 0, naechteDerBuchung, von, bis, dtV, dtB,
                                    buchungskanal, reiseveranstalter, gast, leistungId,
                                    bundesland, land, werbesource
                                    , preisgruppe);
                            }
                            else if (buchungspos.Gesamtpreis == 0 && buchungspos.AnzNaechte > 0)
                            {
                                // Nächte wurden angegeben -> also evtl tagweise fakturiert
                                this.setInHashtable(x, htValues, htKonten, (buchungspos.Tagespreis * buchungspos.AnzNaechte), 0, naechteDerBuchung, von, bis, dtV, dtB,
                                    buchungskanal, reiseveranstalter, gast, leistungId,
                                    bundesland, land, werbesource
                                    , preisgruppe);
                            }
                            else
                            {
                                // This branch uses the position's Gesamtpreis. The two branches
                                // above handle a zero Gesamtpreis: with no nights the Tagespreis
                                // counts as the whole price, and with nights Tagespreis times
                                // AnzNaechte is used, for example 80 × 4 = 320. The result is
                                // spread over the nights, always on the merged account 0.
                                this.setInHashtable(x, htValues, htKonten, buchungspos.Gesamtpreis, 0, naechteDerBuchung, von, bis, dtV, dtB,
                                    buchungskanal, reiseveranstalter, gast, leistungId,
                                    bundesland, land, werbesource
                                    , preisgruppe);
                            }
                        }

                        // zusätzlich noch die Zusatzleistungen einbeziehen
                        if (buchungId > 0)
                        {
                            // Extra services are loaded for the whole booking, once per position
                            // that passes the filters. The unit check below keeps only those of
                            // this occupancy's unit.
                            List<BuchungposZusatzleistungenStruct> zlpreise = this.ppzlb.getBuchungposZusatzleistungenFromBuchungid(buchungId, false, this.cbCheckRechnung.Checked, this.cbCheckZahlung.Checked);
                            foreach (BuchungposZusatzleistungenStruct zlp in zlpreise)
                            {
                                if (ds.Leistungseinheitid == zlp.LeistungseinheitId)
                                {
                                    // vom und bis prüfen auf gültigkeit in der Belegdatendatei
                                    von = new System.DateTime(zlp.Von.Year, zlp.Von.Month, zlp.Von.Day, 0, 0, 0);
                                    bis = new System.DateTime(zlp.Bis.Year, zlp.Bis.Month, zlp.Bis.Day, 0, 0, 0);
                                    if (bis.CompareTo(dtB) > 0)
                                    {
                                        bis = new System.DateTime(dtB.Year, dtB.Month, dtB.Day, 0, 0, 0);
                                    }

                                    if (von.CompareTo(dtV) < 0)
                                    {
                                        von = new System.DateTime(dtV.Year, dtV.Month, dtV.Day, 0, 0, 0);
                                    }

                                    // The divisor comes from the extra service's own From and To
                                    // values, and Days counts whole 24-hour spans. For example,
                                    // 01.03 00:00 to 05.03 00:00 gives 4.
                                    naechteDerBuchung = zlp.Bis.Subtract(zlp.Von).Days;

                                    // Extra services on KONTO_ANZAHLUNGEN are skipped, as the
                                    // price details are.
                                    if (zlp.KontoId != Constants.KONTO_ANZAHLUNGEN)
                                    {
                                        if (konto == 0)
                                        {
                                            // Extra services use the overload that also takes the
                                            // quantity. Their price is GPreis, and the account
                                            // follows the same option 0 versus merged rule as the
                                            // price details.
                                            this.setInHashtable(x, htValues, htKonten, zlp.GPreis, zlp.KontoId, naechteDerBuchung, von, bis, dtV, dtB,
                                                         buchungskanal, reiseveranstalter, gast, leistungId,
                                                         bundesland, land, werbesource
                                                         , zlp.Anzahl
                                                         , preisgruppe);

                                        }
                                        else
                                        {
                                            this.setInHashtable(x, htValues, htKonten, zlp.GPreis, 0, naechteDerBuchung, von, bis, dtV, dtB,
                                                      buchungskanal, reiseveranstalter, gast, leistungId,
                                                      bundesland, land, werbesource
                                                      , zlp.Anzahl
                                                      , preisgruppe);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Advances once per occupancy, whether or not any position passed the filters.
                    progressBar1.PerformStep();
                }

                // Each bucket of this period becomes one stored row, with its Umsatz summed over
                // all days and positions that hit the same key.
                foreach (DictionaryEntry de in htValues)
                {
                    StatistikUmsatzNachKontenStruct suns = (StatistikUmsatzNachKontenStruct)de.Value;
                    this.sunk.save(suns);
                }

                progressBar2.PerformStep();
            }

            // Rebuilds the table and the chart list from the database, not from htValues, so both
            // show exactly what was just saved.
            this.fillListView();
        }

        /// <summary>
        /// Convenience overload for price details. It forwards with a quantity of 0.
        /// </summary>
        private Hashtable setInHashtable(int orderid, Hashtable htValues, Hashtable htKonten, double dblBrutto, int dKontoId, int dNaechteDerBuchung, DateTime von, DateTime bis, DateTime dtV, DateTime dtB,
            int dBuchungskanal, int dRV, int dGast, int dLeistung,
            int dBundeslandId, int dLandId, int dWerbesourceId, int dPreisgruppeId)
        {
            return setInHashtable(orderid, htValues, htKonten, dblBrutto, dKontoId, dNaechteDerBuchung, von, bis, dtV, dtB,
                          dBuchungskanal, dRV, dGast, dLeistung,
                          dBundeslandId, dLandId, dWerbesourceId, 0, dPreisgruppeId);
        }
        /// <summary>
        /// Spreads one amount evenly over the nights from von up to the day before bis, and adds
        /// each night's share to the bucket of the chosen interval. For example, 400 over 4 nights
        /// from 01.03 to 05.03 adds 100 to each of 01.03, 02.03, 03.03 and 04.03. The same htValues
        /// is returned so that calls can chain, and the caller reuses the object it passed.
        /// </summary>
        private Hashtable setInHashtable(int orderid, Hashtable htValues, Hashtable htKonten, double dblBrutto, int dKontoId, int dNaechteDerBuchung, DateTime von, DateTime bis, DateTime dtV, DateTime dtB,
            int dBuchungskanal, int dRV, int dGast, int dLeistung,
            int dBundeslandId, int dLandId, int dWerbesourceId, int dAnzahl, int dPreisgruppeId)
        {
            // An amount on KONTO_ANZAHLUNGEN leaves the buckets unchanged.
            if (dKontoId == Constants.KONTO_ANZAHLUNGEN)
            {
                return htValues;
            }
            // A zero amount on the merged account adds nothing. With a real account id a zero
            // amount still creates its buckets, with a revenue of 0.
            if (dKontoId == 0 && dblBrutto == 0)
                return htValues;

            // bezName keeps its last value between days. Each interval branch below sets it before
            // a new bucket reads it.
            string bezName = "";

            string ckey = "";

            string kontobz = "";
            double konto_steuer = 0;

            // Anteilige Berechnung?
            StatistikUmsatzNachKontenStruct sunk = null;
            // The last day is bis minus one day, so the departure day earns nothing. From 01.03 to
            // 05.03 the loop yields four days, and if von is not before bis it yields none.
            foreach (DateTime datum in Util.EachDay(von, bis.Subtract(new TimeSpan(1, 0, 0, 0))))
            {
                kontobz = "";
                konto_steuer = 0;

                // Konto
                if (dKontoId > 0)
                {
                    if (!htKonten.ContainsKey(dKontoId))
                    {
                        KontenStruct kst = this.kb.getKonto(dKontoId);
                        if (kst != null)
                        {
                            htKonten.Add(dKontoId, kst);
                            kontobz = kst.Bezeichnung;
                            konto_steuer = kst.Steuersatz;
                        }
                    }
                    else
                    {
                        KontenStruct kst = (KontenStruct)htKonten[dKontoId];
                        kontobz = kst.Bezeichnung;
                        konto_steuer = kst.Steuersatz;
                    }
                }
                else
                {
                    // The merged bucket uses this fixed label and a tax rate of -1 in place of an
                    // account's rate.
                    kontobz = "Gesamtumsatz";
                    konto_steuer = -1;
                }

                // Uses the full stay's night count, not the clamped one. For example, 500 for a
                // stay of 28.02 to 05.03 is 5 nights, or 100 per night; in the period 01.03 to
                // 31.03 only the four March nights are walked, so 400 counts.
                double dblWert = dblBrutto / dNaechteDerBuchung;

                // Only days inside the period, start and end included, reach a bucket.
                if ((datum.CompareTo(dtV) >= 0) && (datum.CompareTo(dtB) <= 0))
                {
                    int iKey = 0;
                    // Interval 1, a defined period, puts every day into key 0 with an empty label,
                    // so each account and breakdown gets one total for the whole period.
                    if (((ComboValue)this.cbIntervallAuswahl.SelectedItem).Value == 1)
                    {
                        iKey = 0;
                        bezName = "";
                    }
                    else if (((ComboValue)this.cbIntervallAuswahl.SelectedItem).Value == 2)
                    {
                        // Daily buckets use the day of the year as the key and the short date as
                        // the label.
                        iKey = datum.DayOfYear;
                        bezName = datum.ToShortDateString();
                    }
                    else if (((ComboValue)this.cbIntervallAuswahl.SelectedItem).Value == 3)
                    {
                        int year = datum.Year;
                        // Weekly buckets use the week number from Util.KW, labelled "KW n", which
                        // fillChartData parses back from the text.
                        iKey = Util.KW(datum, ref year);
                        bezName = string.Format("KW {0}", iKey);
                    }
                    else if (((ComboValue)this.cbIntervallAuswahl.SelectedItem).Value == 4)
                    {
                        iKey = datum.Month;
                        // Monthly buckets use the month number, and Util.getMonatkuerzel receives
                        // it as a zero-based index.
                        bezName = Util.getMonatkuerzel(iKey - 1);
                    }
                    else if (((ComboValue)this.cbIntervallAuswahl.SelectedItem).Value == 5)
                    {
                        // Yearly buckets use the year, labelled with four digits.
                        iKey = datum.Year;
                        bezName = string.Format("{0:0000}", iKey);
                    }

                    // Example key "0:3:0:2:5:17:9:4" means main period, March, merged total, channel
                    // 2, operator 5, guest 17, service 9, price group 4. Bundesland, Land and
                    // Werbesource are not part of the key. Entries that differ only in those share
                    // one bucket, which keeps the values of the entry that created it.
                    ckey = string.Format("{0}:{1}:{2}:{3}:{4}:{5}:{6}:{7}", orderid, iKey, dKontoId, dBuchungskanal, dRV, dGast, dLeistung, dPreisgruppeId);

                    // An existing bucket is reused. Its label, account and breakdown fields stay
                    // as they were when it was created, and only Umsatz, Von and Bis change.
                    if (htValues.ContainsKey(ckey))
                    {
                        sunk = (StatistikUmsatzNachKontenStruct)htValues[ckey];
                    }
                    else
                    {
                        sunk = new StatistikUmsatzNachKontenStruct();
                        sunk.Id = 0;
                        sunk.OrderId = orderid;
                        sunk.KontoId = dKontoId;
                        sunk.Kontobezeichnung = kontobz;
                        sunk.MwstSatz = konto_steuer;
                        sunk.EinheitBez = bezName;

                        sunk.Einheit = iKey;
                        sunk.LeistungId = dLeistung;
                        sunk.ReiseveranstalterId = dRV;
                        sunk.Buchungskanal = dBuchungskanal;
                        sunk.BundeslandId = dBundeslandId;
                        sunk.LandId = dLandId;
                        sunk.WerbesourceId = dWerbesourceId;
                        sunk.PreisgruppeId = dPreisgruppeId;

                        sunk.GastId = dGast;
                        // Each new bucket stores the IP, the same key that the delete in
                        // getStatistikData and the reads in fillListView use.
                        sunk.IP = Util.getIP();
                        htValues.Add(ckey, sunk);
                    }

                    // Adds this night's share. Von and Bis are set to the period limits on every
                    // call, so every bucket of a period carries the same range.
                    sunk.Umsatz += dblWert;
                    sunk.Von = dtV;
                    sunk.Bis = dtB;
                }
            }

            return htValues;
        }

        /// <summary>
        /// Rebuilds the table from the stored rows of this IP. Each top-level entry of getStatData
        /// becomes a group and a chart entry, each row shows one inner key with one column per
        /// value label, and when a group holds exactly two rows an extra difference row is added.
        /// </summary>
        private void fillListView()
        {
            // vorher altes entfernen
            this.lvDaten.Items.Clear();

            // bzw: ListView neu Aufbauen
            this.tscbWerte4Statistik.Items.Clear();
            // Only the dynamic "Custom" columns are removed, and the three designer columns stay.
            // The ArrayList copy is iterated so that removing columns does not change the
            // collection being enumerated.
            foreach (ColumnHeader col in new ArrayList(this.lvDaten.Columns))
            {
                if (col.Name.StartsWith("Custom"))
                {
                    this.lvDaten.Columns.Remove(col);
                }
            }

            // alle Spalten ermitteln
            List<string> spalten = this.sunk.getDataForColumns(Util.getIP(), null);

            int z = 0;
            foreach (string str in spalten)
            {
                ColumnHeader ch = new ColumnHeader();
                ch.Text = str;
                ch.Name = string.Format("Custom{0}", z++);
                ch.Tag = str;
                ch.TextAlign = HorizontalAlignment.Right;
                ch.Width = 75;
                this.lvDaten.Columns.Add(ch);
            }

            ListViewItem itm = null;
            ListViewItem.ListViewSubItem sitm = null;

            ListViewGroup lvgproVA = null;

            // getStatData returns group name → Hashtable of row names → SortedDictionary of
            // second-column text → SortedDictionary of column label → amount. The breakdown chosen
            // in tscbAufschluesselung is passed on to it.
            Hashtable ht = this.sunk.getStatData(Util.getIP(), null, ((ComboValue)this.tscbAufschluesselung.ComboBox.SelectedItem).Value);
            foreach (DictionaryEntry de in ht)
            {
                // Each group's data also becomes a chart entry, which fillChartData reads through
                // m_htData.
                this.tscbWerte4Statistik.Items.Add(new ComboValue((string)de.Key, (Hashtable)de.Value));

                lvgproVA = new ListViewGroup((string)de.Key);
                this.lvDaten.Groups.Add(lvgproVA);

                foreach (DictionaryEntry de2 in (Hashtable)de.Value)
                {
                    Hashtable htDiff = new Hashtable();
                    // One table row per second-column entry. htDiff collects these rows by that
                    // text so that the comparison below can find them.
                    foreach (KeyValuePair<string, SortedDictionary<string, double>> kvp in (SortedDictionary<string, SortedDictionary<string, double>>)de2.Value)
                    {
                        itm = new ListViewItem(lvgproVA);
                        itm.Text = (string)de2.Key;

                        // Konto
                        sitm = new ListViewItem.ListViewSubItem();
                        sitm.Text = kvp.Key;
                        itm.SubItems.Add(sitm);

                        SortedDictionary<string, double> keys = kvp.Value;

                        // Platz für die Summe
                        sitm = new ListViewItem.ListViewSubItem();
                        // Keeps index 2 free for the Summe. It is filled after the custom columns
                        // have been added up.
                        sitm.Text = "";
                        itm.SubItems.Add(sitm);

                        double dGesamt = 0.0;
                        foreach (ColumnHeader col in this.lvDaten.Columns)
                        {
                            if (col.Name.StartsWith("Custom"))
                            {
                                sitm = new ListViewItem.ListViewSubItem();
                                // Labels without a value show "-" and count as 0 in the sum. For
                                // example, 100, "-" and 50 give a Summe of 150.00.
                                if (keys.ContainsKey((string)col.Tag))
                                {
                                    sitm.Text = string.Format("{0:0.00}", keys[(string)col.Tag]);
                                    dGesamt += (double)keys[(string)col.Tag];
                                }
                                else
                                {
                                    sitm.Text = "-";
                                }

                                itm.SubItems.Add(sitm);
                            }
                        }

                        itm.SubItems[2].Text = string.Format("{0:0.00}", dGesamt);
                        htDiff.Add(kvp.Key, itm);

                        this.lvDaten.Items.Add(itm);
                    }

                    // The difference row appears only when a row set holds exactly two rows and
                    // the output option is not "none".
                    int DiffAusgabe = ((ComboValue)this.tscbDiffAusgabeOptionen.SelectedItem).Value;
                    if (htDiff.Count == 2 && !DiffAusgabe.Equals(Constants.UMSATZ_STATISTIK_DIFFAUSGABE_KEINE))
                    {
                        ListViewItem itmAnistl = null;
                        ListViewItem itmVgl = null;
                        foreach (DictionaryEntry deht in htDiff)
                        {
                            // The row whose second column starts with "*" is taken as the main
                            // period. The other row is the comparison.
                            if (((ListViewItem)(deht.Value)).SubItems[1].Text.StartsWith("*"))
                            {
                                itmAnistl = (ListViewItem)(deht.Value);
                            }
                            else
                            {
                                itmVgl = (ListViewItem)(deht.Value);
                            }
                        }

                        itm = new ListViewItem(lvgproVA);
                        itm.UseItemStyleForSubItems = false;
                        itm.Font = new Font("Arial", 10, FontStyle.Bold);
                        itm.Text = itmAnistl.Text;

                        // Konto
                        sitm = new ListViewItem.ListViewSubItem();
                        sitm.Text = tscbDiffAusgabeOptionen.Text;
                        sitm.Font = new Font("Arial", 10, FontStyle.Bold);
                        itm.SubItems.Add(sitm);

                        double dAnListWert = 0;
                        double dVgListWert = 0;
                        bool bAnIsOk = true;
                        bool bVgIsOk = true;
                        // Starts at index 2, so the difference row compares the Summe and then
                        // every custom column in the same order. Values are parsed back from the
                        // text that this method formatted with "0.00" in the same culture, and "-"
                        // fails to parse.
                        for (int i = 2; i < itmAnistl.SubItems.Count; i++)
                        {
                            dAnListWert = 0;
                            dVgListWert = 0;
                            bAnIsOk = true;
                            bVgIsOk = true;

                            if (itmVgl != null)
                            {
                                try
                                {
                                    dAnListWert = Double.Parse(itmAnistl.SubItems[i].Text);
                                }
                                catch (FormatException)
                                {
                                    bAnIsOk = false;
                                }
                            }
                            else
                            {
                                bAnIsOk = false;
                            }

                            if (itmVgl != null)
                            {
                                try
                                {
                                    dVgListWert = Double.Parse(itmVgl.SubItems[i].Text);
                                }
                                catch (FormatException)
                                {
                                    bVgIsOk = false;
                                }
                            }
                            else
                            {
                                bVgIsOk = true;
                            }

                            sitm = new ListViewItem.ListViewSubItem();
                            sitm.Font = new Font("Arial", 10, FontStyle.Bold);
                            if (DiffAusgabe.Equals(Constants.UMSATZ_STATISTIK_DIFFAUSGABE_EURO))
                            {
                                // Euro mode shows main minus comparison, with "+" added for values
                                // of zero or more, because negative numbers already carry "-". A
                                // side that failed to parse counts as 0: "-" against 80 gives
                                // -80.00 in red.
                                sitm.Text = string.Format("{1}{0:0.00}", dAnListWert - dVgListWert, ((dAnListWert - dVgListWert) < 0 ? "" : "+"));
                                if ((dAnListWert - dVgListWert) < 0)
                                {
                                    sitm.ForeColor = Color.Red;
                                }
                                else
                                {
                                    sitm.ForeColor = Color.Black;
                                }
                            }
                            else if (bAnIsOk && bVgIsOk)
                            {
                                // Percent uses the main value as the base. Main 150 and comparison
                                // 120 give (30 × 100) / 150 = +20.00%.
                                if (dAnListWert != 0)
                                {
                                    sitm.Text = string.Format("{1}{0:0.00}%", (((dAnListWert - dVgListWert) * 100) / dAnListWert), ((dAnListWert - dVgListWert) < 0 ? "" : "+"));
                                    if ((dAnListWert - dVgListWert) < 0)
                                    {
                                        sitm.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        sitm.ForeColor = Color.Black;
                                    }
                                }
                                else
                                {
                                    // With a main value of 0 the comparison value becomes the base
                                    // instead. Main 0 and comparison 50 give (-50 × 100) / 50 =
                                    // -100.00%.
                                    sitm.Text = string.Format("{1}{0:0.00}%", (((dAnListWert - dVgListWert) * 100) / dVgListWert), ((dAnListWert - dVgListWert) < 0 ? "" : "+"));
                                    if ((dAnListWert - dVgListWert) < 0)
                                    {
                                        sitm.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        sitm.ForeColor = Color.Black;
                                    }
                                }
                            }
                            else
                            {
                                // In percent mode a "-" on either side shows "-".
                                sitm.Text = "-";
                                sitm.ForeColor = Color.Black;
                            }

                            itm.SubItems.Add(sitm);
                        }

                        this.lvDaten.Items.Add(itm);

                        // fügt eine leere Zeile ein
                        itm = new ListViewItem(lvgproVA);
                        itm.Text = "";
                        this.lvDaten.Items.Add(itm);
                    }
                    else
                    {
                        // fügt eine leere Zeile ein
                        itm = new ListViewItem(lvgproVA);
                        itm.Text = "";
                        this.lvDaten.Items.Add(itm);
                    }
                }
            }

            // Items.Clear left no selection, so selecting index 0 raises SelectedIndexChanged, and
            // the chart is drawn for the first group.
            if (this.tscbWerte4Statistik.Items.Count > 0)
            {
                this.tscbWerte4Statistik.SelectedIndex = 0;
            }
        }

        #region Diagramm
        /// <summary>
        /// Redraws the chart for the group chosen in tscbWerte4Statistik. It makes one series per
        /// row, turns the text labels back into sortable integer x values, and labels the points
        /// from them.
        /// </summary>
        private void fillChartData()
        {
            this.chart1.Series.Clear();
            this.chart1.Titles.Clear();

            if (this.tscbWerte4Statistik.SelectedItem != null)
            {
                Hashtable monate = new Hashtable();
                monate.Add("Jan", 1);
                monate.Add("Feb", 2);
                monate.Add("Mrz", 3);
                monate.Add("Apr", 4);
                monate.Add("Mai", 5);
                monate.Add("Jun", 6);
                monate.Add("Jul", 7);
                monate.Add("Aug", 8);
                monate.Add("Sep", 9);
                monate.Add("Okt", 10);
                monate.Add("Nov", 11);
                monate.Add("Dez", 12);

                // Reverse tables that turn the numeric x keys back into month and weekday labels.
                // Weekday keys run from 0 to 6, with 0 for "So".
                Hashtable revMonate = new Hashtable();
                revMonate.Add(1, "Jan");
                revMonate.Add(2, "Feb");
                revMonate.Add(3, "Mrz");
                revMonate.Add(4, "Apr");
                revMonate.Add(5, "Mai");
                revMonate.Add(6, "Jun");
                revMonate.Add(7, "Jul");
                revMonate.Add(8, "Aug");
                revMonate.Add(9, "Sep");
                revMonate.Add(10, "Okt");
                revMonate.Add(11, "Nov");
                revMonate.Add(12, "Dez");

                Hashtable revTage = new Hashtable();
                revTage.Add(1, "Mo");
                revTage.Add(2, "Di");
                revTage.Add(3, "Mi");
                revTage.Add(4, "Do");
                revTage.Add(5, "Fr");
                revTage.Add(6, "Sa");
                revTage.Add(0, "So");

                Hashtable ht = ((ComboValue)this.tscbWerte4Statistik.SelectedItem).m_htData;
                if (ht != null)
                {

                    // Überschrift ermitteln
                    string ueberschrift = ((ComboValue)this.tscbWerte4Statistik.SelectedItem).Bezeichnung;
                    // A group name ending in ")" gets the account title, and any other name gets
                    // the total revenue title.
                    if (ueberschrift.EndsWith(")"))
                    {
                        this.chart1.Titles.Add("Umsätze - Konto: " + ueberschrift);
                    }
                    else
                    {
                        this.chart1.Titles.Add("Umsätze - Gesamtumsatz");
                    }

                    this.chart1.Palette = ChartColorPalette.EarthTones;
                    // alle in ht befindlichen Sachen durchgehen
                    // XYS => S muss getrennt werden
                    foreach (DictionaryEntry s in ht)
                    {
                        foreach (KeyValuePair<string, SortedDictionary<string, double>> d2 in (SortedDictionary<string, SortedDictionary<string, double>>)s.Value)
                        {
                            Series sr = null;
                            // With more than one row name in the group, each series name adds the
                            // row name in front of the second-column text, so that series names
                            // stay distinct.
                            if (ht.Count > 1)
                            {
                                sr = this.chart1.Series.Add(((string)s.Key) + " [" + d2.Key + "]");
                            }
                            else
                            {
                                sr = this.chart1.Series.Add(d2.Key);
                            }

                            if (this.tscbChartType.SelectedItem != null)
                            {
                                // The chart type comes from the ComboValue's m_ctvalue, or Bar
                                // when nothing is selected.
                                sr.ChartType = ((ComboValue)this.tscbChartType.SelectedItem).m_ctvalue;
                            }
                            else
                            {
                                sr.ChartType = SeriesChartType.Bar;
                            }
                            sr.XAxisType = AxisType.Secondary;
                            sr.YAxisType = AxisType.Primary;
                            sr.IsValueShownAsLabel = true;
                            // With indexed x values the points sit in the order they were added,
                            // evenly spaced, and not at distances set by XValue.
                            sr.IsXValueIndexed = true;

                            SortedDictionary<string, double> dWerte = d2.Value;

                            string dKey = "";
                            // The x keys are sorted numerically, so weeks, months and days appear
                            // in calendar order and not in text order.
                            SortedDictionary<int, double> dWrt = new SortedDictionary<int, double>();

                            foreach (KeyValuePair<string, double> kvp in dWerte)
                            {
                                int zahl = 0;
                                if (kvp.Key.StartsWith("KW"))
                                {
                                    // "KW 12" becomes 12.
                                    zahl = int.Parse(kvp.Key.Replace("KW", "").Trim());
                                    dKey = "KW";
                                    dWrt.Add(zahl, kvp.Value);
                                }
                                else if (monate.ContainsKey(kvp.Key))
                                {
                                    zahl = (int)monate[kvp.Key];
                                    dKey = "Monat";
                                    dWrt.Add(zahl, kvp.Value);
                                }
                                else
                                {
                                    if (kvp.Key.Length > 0)
                                    {
                                        // A label whose second character is ":" is a weekday. Its
                                        // first digit becomes the key, and a label that does not
                                        // parse is skipped.
                                        if (kvp.Key.Substring(1, 1).Equals(":"))
                                        {
                                            // Wochentag
                                            try
                                            {
                                                zahl = int.Parse(kvp.Key.Substring(0, 1));
                                                dKey = "Wt";
                                                dWrt.Add(zahl, kvp.Value);
                                                continue;
                                            }
                                            catch (FormatException)
                                            {
                                                continue;
                                            }
                                        }

                                        // A label of the form "dd.mm." is a date. Its key is "1" +
                                        // month + day, so "01.03.12" becomes 10301. The leading 1
                                        // keeps the month's leading zero, so the label can later
                                        // be cut back at fixed positions.
                                        if (kvp.Key.Substring(2, 1).Equals(".") && kvp.Key.Substring(5, 1).Equals("."))
                                        {
                                            // Datum 01.03.12
                                            try
                                            {
                                                // statt 01.03.12 => 1MMdd
                                                zahl = int.Parse(
                                                    string.Format("1{0}{1}", kvp.Key.Substring(3, 2), kvp.Key.Substring(0, 2))
                                                );
                                                dKey = "Tag";
                                                dWrt.Add(zahl, kvp.Value);
                                                continue;
                                            }
                                            catch (FormatException)
                                            {
                                                continue;
                                            }
                                        }

                                        try
                                        {
                                            // Any other non-empty label, such as a year, is used
                                            // as a plain number. dKey is not set for it, so these
                                            // points go through AddXY below.
                                            zahl = int.Parse(kvp.Key);
                                            dWrt.Add(zahl, kvp.Value);
                                            continue;
                                        }
                                        catch (FormatException)
                                        {
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        // The empty label of a defined-period bucket becomes the
                                        // single key 0.
                                        dKey = "Zeitraum";
                                        dWrt.Add(0, kvp.Value);
                                    }
                                }
                            }

                            DataPoint dp = null;

                            foreach (KeyValuePair<int, double> kvp in dWrt)
                            {
                                // Points carry their own axis labels, because the x values are
                                // only keys for sorting.
                                if (dKey == "KW")
                                {
                                    dp = new DataPoint();
                                    dp.AxisLabel = string.Format("{0} {1}", dKey, kvp.Key);
                                    dp.XValue = kvp.Key;
                                    dp.SetValueY(kvp.Value);
                                    sr.Points.Add(dp);
                                }
                                else if (dKey == "Monat")
                                {
                                    dp = new DataPoint();
                                    dp.AxisLabel = string.Format("{0}", revMonate[kvp.Key]);
                                    dp.XValue = kvp.Key;
                                    dp.SetValueY(kvp.Value);
                                    sr.Points.Add(dp);
                                }
                                else if (dKey == "Wt")
                                {
                                    dp = new DataPoint();
                                    dp.AxisLabel = string.Format("{0}", revTage[kvp.Key]);
                                    dp.XValue = kvp.Key;
                                    dp.SetValueY(kvp.Value);
                                    sr.Points.Add(dp);
                                }
                                else if (dKey == "Tag")
                                {
                                    dp = new DataPoint();
                                    string k = string.Format("{0}", kvp.Key);
                                    // Rebuilds the date label from the key: "10301" gives "01" at
                                    // position 3 and "03" at position 1, so the label is "01.03".
                                    dp.AxisLabel = k.Substring(3, 2) + "." + k.Substring(1, 2);
                                    dp.XValue = kvp.Key;
                                    dp.SetValueY(kvp.Value);
                                    sr.Points.Add(dp);
                                }
                                else
                                {
                                    // Plain numbers and the period total fall back to AddXY with
                                    // the key as the x value.
                                    sr.Points.AddXY(kvp.Key, (double)kvp.Value);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each item carries a SeriesChartType in m_ctvalue, which fillChartData and the chart type
        /// handler read. Selecting index 0 here happens while bLoading is still true.
        /// </summary>
        private void fillChartTypes()
        {
            this.tscbChartType.Items.Add(new ComboValue("Balkendiagramm", SeriesChartType.Bar));
            this.tscbChartType.Items.Add(new ComboValue("Spline-Diagramm", SeriesChartType.Spline));
            this.tscbChartType.Items.Add(new ComboValue("Säulendiagramm", SeriesChartType.Column));
            this.tscbChartType.Items.Add(new ComboValue("Ringdiagramm", SeriesChartType.Doughnut));
            this.tscbChartType.Items.Add(new ComboValue("Linien-Diagramm", SeriesChartType.Line));
            this.tscbChartType.Items.Add(new ComboValue("Kreisdiagramm", SeriesChartType.Pie));
            this.tscbChartType.SelectedIndex = 0;
        }
        #endregion

        /// <summary>
        /// Turning the timer off and on restarts its countdown, so the search runs only after 200
        /// ms without typing.
        /// </summary>
        private void tbGastsuche_TextChanged(object sender, EventArgs e)
        {
            // Gast-Suche wird auf 200ms verzögert
            timerGasteingabe.Enabled = false;
            timerGasteingabe.Enabled = true;
        }

        /// <summary>
        /// Replaces the guest list with the search results, so checks on earlier results are lost.
        /// Text without a comma is matched as a prefix of the last name or the company. "x, y"
        /// searches for last name "x*" and first name "y*", and any parts after the second are
        /// ignored.
        /// </summary>
        private void fillGastAuswahl()
        {
            this.clbGastauswahl.Items.Clear();

            List<GastdatenStruct> gaeste = null;
            GastdatenBean gb = new GastdatenBean(this.m_db);

            GastdatenStruct g = new GastdatenStruct();
            string[] bezeichnung = this.tbGastsuche.Text.Split(',');
            if (bezeichnung.Length <= 1)
            {
                g.Nachname = this.tbGastsuche.Text + "*";
                g.Firma = this.tbGastsuche.Text + "*";
                gaeste = gb.searchGaesteFirmaNachname(g);
            }
            else
            {
                g.Nachname = bezeichnung[0].Trim() + "*";
                g.Vorname = bezeichnung[1].Trim() + "*";
                gaeste = gb.searchGaesteVorNachname(g);
            }

            foreach (GastdatenStruct gast in gaeste)
            {
                // Shows the company when there is one. Otherwise it shows "Nachname, Vorname", or
                // just Nachname when the first name is empty. The value is the guest id that the
                // guest filter compares with.
                this.clbGastauswahl.Items.Add(new ComboValue(gast.Firma.Length > 0 ? gast.Firma : gast.Vorname.Length > 0 ? gast.Nachname + ", " + gast.Vorname : gast.Nachname, gast.Id));
            }

            // Puts the caret back at the end of the text.
            this.tbGastsuche.SelectionStart = this.tbGastsuche.Text.Length;
        }

        /// <summary>
        /// Disables the timer first, so each pause in typing runs the search once.
        /// </summary>
        private void timerGasteingabe_Tick(object sender, EventArgs e)
        {
            timerGasteingabe.Enabled = false;
            fillGastAuswahl();
        }

        /// <summary>
        /// ImageIndex 0 (minus) means expanded and 1 (plus) means collapsed. A click swaps the
        /// state, shows or hides the list and sets the panel height; the expanded height is 200
        /// here.
        /// </summary>
        private void labelReiseveranstalter_Click(object sender, EventArgs e)
        {
            if (this.labelReiseveranstalter.ImageIndex == 0)
            {
                this.labelReiseveranstalter.ImageIndex = 1;
                this.clbReiseveranstalter.Visible = false;
                this.panelReiseveranstalter.Height = labelReiseveranstalter.Height;
            }
            else
            {
                this.labelReiseveranstalter.ImageIndex = 0;
                this.clbReiseveranstalter.Visible = true;
                this.panelReiseveranstalter.Height = 200;
            }
        }

        /// <summary>
        /// Same toggle as the tour operator filter, with an expanded height of 150.
        /// </summary>
        private void labelBuchungskanal_Click(object sender, EventArgs e)
        {
            if (this.labelBuchungskanal.ImageIndex == 0)
            {
                this.labelBuchungskanal.ImageIndex = 1;
                this.clbBuchungskanal.Visible = false;
                this.panelBuchungskanal.Height = labelBuchungskanal.Height;
            }
            else
            {
                this.labelBuchungskanal.ImageIndex = 0;
                this.clbBuchungskanal.Visible = true;
                this.panelBuchungskanal.Height = 150;
            }
        }

        private void labelLeistungen_Click(object sender, EventArgs e)
        {
            if (this.labelLeistungen.ImageIndex == 0)
            {
                this.labelLeistungen.ImageIndex = 1;
                this.clbLeistungen.Visible = false;
                this.panelLeistungen.Height = this.labelLeistungen.Height;
            }
            else
            {
                this.labelLeistungen.ImageIndex = 0;
                this.clbLeistungen.Visible = true;
                this.panelLeistungen.Height = 200;
            }
        }

        /// <summary>
        /// Also shows or hides the search box together with the list, with an expanded height of
        /// 250.
        /// </summary>
        private void labelGast_Click(object sender, EventArgs e)
        {
            if (this.labelGast.ImageIndex == 0)
            {
                this.labelGast.ImageIndex = 1;
                this.clbGastauswahl.Visible = false;
                this.tbGastsuche.Visible = false;
                this.panelGast.Height = this.labelGast.Height;
            }
            else
            {
                this.labelGast.ImageIndex = 0;
                this.clbGastauswahl.Visible = true;
                this.tbGastsuche.Visible = true;
                this.panelGast.Height = 250;
            }
        }

        private void labelLand_Click(object sender, EventArgs e)
        {
            if (this.labelLand.ImageIndex == 0)
            {
                this.labelLand.ImageIndex = 1;
                this.clbLandauswahl.Visible = false;
                this.panelLand.Height = this.labelLand.Height;
            }
            else
            {
                this.labelLand.ImageIndex = 0;
                this.clbLandauswahl.Visible = true;
                this.panelLand.Height = 200;
            }
        }

        /// <summary>
        /// Shows or hides the country combo together with the Bundesland list, with an expanded
        /// height of 250.
        /// </summary>
        private void labelBundesland_Click(object sender, EventArgs e)
        {
            if (this.labelBundesland.ImageIndex == 0)
            {
                this.labelBundesland.ImageIndex = 1;
                this.clbBundeslandauswahl.Visible = false;
                this.cbLandauswahl.Visible = false;
                this.panelBundesland.Height = this.labelBundesland.Height;
            }
            else
            {
                this.labelBundesland.ImageIndex = 0;
                this.clbBundeslandauswahl.Visible = true;
                this.cbLandauswahl.Visible = true;
                this.panelBundesland.Height = 250;
            }
        }

        private void labelWerbesource_Click(object sender, EventArgs e)
        {
            if (this.labelWerbesource.ImageIndex == 0)
            {
                this.labelWerbesource.ImageIndex = 1;
                this.clbWerbesourceauswahl.Visible = false;
                this.panelWerbesource.Height = this.labelWerbesource.Height;
            }
            else
            {
                this.labelWerbesource.ImageIndex = 0;
                this.clbWerbesourceauswahl.Visible = true;
                this.panelWerbesource.Height = 200;
            }
        }

        /// <summary>
        /// Picking a country reloads the Bundesland list for it. The chosen country is also what
        /// the Bundesland filter in getStatistikData compares with.
        /// </summary>
        private void cbLandauswahl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbLandauswahl.SelectedItem != null)
            {
                int dLandId = ((ComboValue)this.cbLandauswahl.SelectedItem).Value;
                this.fillBundeslaender(dLandId);
            }
        }

        /// <summary>
        /// Only enables or disables the comparison pickers. getStatistikData reads
        /// cbVergleich.Checked to decide whether the second pass runs.
        /// </summary>
        private void cbVergleich_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbVergleich.Checked)
            {
                this.dtpVonVgl.Enabled = true;
                this.dtpBisVgl.Enabled = true;
            }
            else
            {
                this.dtpVonVgl.Enabled = false;
                this.dtpBisVgl.Enabled = false;
            }
        }

        /// <summary>
        /// Writes one CSV file per table group. The file name is the chosen name with ".csv"
        /// removed, then "_", the group header and ".csv". The header row lists every column title
        /// separated by semicolons, and each data row quotes every sub-item.
        /// </summary>
        private void tsBtnExport_Click(object sender, EventArgs e)
        {
            // Export nach _CSV
            this.saveFileDialog1.Filter = "CSV Datei|*.csv";
            this.saveFileDialog1.Title = "Als CSV Datei speichern";
            this.saveFileDialog1.InitialDirectory = this.m_f.settings.sUserDir;
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                foreach (ListViewGroup lvg in this.lvDaten.Groups)
                {
                    if (lvg != null)
                    {
                        string csvfile = string.Format("{1}_{0}.csv", lvg.Header, this.saveFileDialog1.FileName.Replace(".csv", ""));

                        // schreib vorbereitungen
                        bool bFirst = true;

                        StringBuilder sb = new StringBuilder();

                        // false overwrites an existing file, and Encoding.Default writes in the
                        // system's ANSI code page.
                        using (StreamWriter sw = new StreamWriter(csvfile, false, Encoding.Default))
                        {
                            foreach (ColumnHeader ch in this.lvDaten.Columns)
                            {
                                sb.AppendFormat("{1}{0}", ch.Text, (!bFirst ? ";" : ""));
                                bFirst = false;
                            }

                            sw.WriteLine(sb.ToString());

                            foreach (ListViewItem lvi in lvg.Items)
                            {
                                bFirst = true;
                                sb = new StringBuilder();
                                foreach (ListViewItem.ListViewSubItem lvsi in lvi.SubItems)
                                {
                                    sb.AppendFormat("{1}\"{0}\"", lvsi.Text, (!bFirst ? ";" : ""));
                                    bFirst = false;
                                }

                                sw.WriteLine(sb.ToString());
                            }

                            sw.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each selection in the value list redraws the chart for that group.
        /// </summary>
        private void tscbWerte4Statistik_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.fillChartData();
        }

        /// <summary>
        /// Changes the type of the existing series without rebuilding them. During construction
        /// bLoading blocks this handler.
        /// </summary>
        private void tscbChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.bLoading)
            {
                return;
            }

            if (tscbChartType.SelectedItem != null && chart1.Series.Count > 0)
            {
                foreach (Series ser in chart1.Series)
                {
                    ser.ChartType = ((ComboValue)this.tscbChartType.SelectedItem).m_ctvalue;
                }
            }
        }

        /// <summary>
        /// true shows the print dialog before printing the chart.
        /// </summary>
        private void tsBtnChartDrucken_Click(object sender, EventArgs e)
        {
            this.chart1.Printing.Print(true);
        }

        /// <summary>
        /// Previews the table as it is shown. Scaling option 0 fits the table to one page, and
        /// anything else spreads it over several pages.
        /// </summary>
        private void tsBtnPrintListPreview_Click(object sender, EventArgs e)
        {
            int Skalierung = 0;
            if (this.tscbPrintSkalierung.SelectedItem != null)
            {
                Skalierung = ((ComboValue)this.tscbPrintSkalierung.SelectedItem).Value;
            }

            PrintableListView.PrintableListView pv = new PrintableListView.PrintableListView(this.lvDaten, "Umsatzstatistik", this);
            pv.FitToPage = Skalierung == 0;
            pv.PageSetup();
            pv.PrintPreview();
        }

        /// <summary>
        /// Same setup as the preview, but sends the table straight to the printer.
        /// </summary>
        private void tsBtnPrintList_Click(object sender, EventArgs e)
        {
            int Skalierung = 0;
            if (this.tscbPrintSkalierung.SelectedItem != null)
            {
                Skalierung = ((ComboValue)this.tscbPrintSkalierung.SelectedItem).Value;
            }

            PrintableListView.PrintableListView pv = new PrintableListView.PrintableListView(this.lvDaten, "Umsatzstatistik", this);
            pv.FitToPage = Skalierung == 0;
            pv.PageSetup();
            pv.Print();
        }

        /// <summary>
        /// Checking payments also checks invoices. Unchecking payments leaves the invoice box as it
        /// is.
        /// </summary>
        private void cbCheckZahlung_CheckedChanged(object sender, EventArgs e)
        {
            if (cbCheckZahlung.Checked)
            {
                this.cbCheckRechnung.Checked = true;
            }
        }

        /// <summary>
        /// Price groups of the current Mandant. A checked id is compared with each booking
        /// position's Preisgruppe.
        /// </summary>
        private void fillPreisgruppen()
        {
            List<PreisgruppeStruct> alleLeistungsgruppen = this.pgb.getPreisgruppen(this.m_f.getCurrentMandant());
            foreach (PreisgruppeStruct lg in alleLeistungsgruppen)
            {
                this.clbPreisgruppen.Items.Add(new ComboValue(lg.Bezeichnung, lg.Id));
            }
        }

        private void labelPreisgruppe_Click(object sender, EventArgs e)
        {
            if (this.labelPreisgruppe.ImageIndex == 0)
            {
                this.labelPreisgruppe.ImageIndex = 1;
                this.clbPreisgruppen.Visible = false;
                this.panelPreisgruppen.Height = this.labelPreisgruppe.Height;
            }
            else
            {
                this.labelPreisgruppe.ImageIndex = 0;
                this.clbPreisgruppen.Visible = true;
                this.panelPreisgruppen.Height = 200;
            }
        }

        /// <summary>
        /// Disposes the designer components, which include the image list and the search timer, and
        /// then the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every event handler named in this form. The image list holds
        /// the keys "minus.gif" at index 0 and "plus.gif" at index 1 for the toggle labels, the
        /// comparison pickers start disabled to match the unchecked cbVergleich, and the search
        /// timer is set to 200 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatistikUmsatz));
            ChartArea chartArea1 = new ChartArea();
            CustomLabel customLabel1 = new CustomLabel();
            StripLine stripLine1 = new StripLine();
            Legend legend1 = new Legend();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.panel1 = new Panel();
            this.cbCheckZahlung = new CheckBox();
            this.cbCheckRechnung = new CheckBox();
            this.cbVergleich = new CheckBox();
            this.label8 = new Label();
            this.label9 = new Label();
            this.dtpBisVgl = new DateTimePicker();
            this.dtpVonVgl = new DateTimePicker();
            this.label3 = new Label();
            this.cbIntervallAuswahl = new ComboBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.dtpBis = new DateTimePicker();
            this.dtpVon = new DateTimePicker();
            this.panelReiseveranstalter = new Panel();
            this.clbReiseveranstalter = new CheckedListBox();
            this.labelReiseveranstalter = new Label();
            this.imageList1 = new ImageList(this.components);
            this.panelBuchungskanal = new Panel();
            this.clbBuchungskanal = new CheckedListBox();
            this.labelBuchungskanal = new Label();
            this.panelLeistungen = new Panel();
            this.clbLeistungen = new CheckedListBox();
            this.labelLeistungen = new Label();
            this.panelGast = new Panel();
            this.clbGastauswahl = new CheckedListBox();
            this.tbGastsuche = new TextBox();
            this.labelGast = new Label();
            this.panelLand = new Panel();
            this.clbLandauswahl = new CheckedListBox();
            this.labelLand = new Label();
            this.panelBundesland = new Panel();
            this.clbBundeslandauswahl = new CheckedListBox();
            this.cbLandauswahl = new ComboBox();
            this.labelBundesland = new Label();
            this.panelWerbesource = new Panel();
            this.clbWerbesourceauswahl = new CheckedListBox();
            this.labelWerbesource = new Label();
            this.panelPreisgruppen = new Panel();
            this.clbPreisgruppen = new CheckedListBox();
            this.labelPreisgruppe = new Label();
            this.toolStrip1 = new ToolStrip();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripLabel3 = new ToolStripLabel();
            this.tscbKonten = new ToolStripComboBox();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolStripLabel1 = new ToolStripLabel();
            this.tscbAufschluesselung = new ToolStripComboBox();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripLabel2 = new ToolStripLabel();
            this.tscbDiffAusgabeOptionen = new ToolStripComboBox();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.tsbtnStarten = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.tsBtnExport = new ToolStripButton();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.tabControl1 = new TabControl();
            this.tpGesamt = new TabPage();
            this.lvDaten = new ListView();
            this.colSchluesselung = new ColumnHeader();
            this.colZeitraum = new ColumnHeader();
            this.colSumme = new ColumnHeader();
            this.toolStrip3 = new ToolStrip();
            this.toolStripLabel6 = new ToolStripLabel();
            this.tscbPrintSkalierung = new ToolStripComboBox();
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.tsBtnPrintListPreview = new ToolStripButton();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.tsBtnPrintList = new ToolStripButton();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.statusStrip1 = new StatusStrip();
            this.progressBar2 = new ToolStripProgressBar();
            this.progressBar1 = new ToolStripProgressBar();
            this.tpDiagramm = new TabPage();
            this.chart1 = new Chart();
            this.toolStrip2 = new ToolStrip();
            this.toolStripLabel4 = new ToolStripLabel();
            this.tscbWerte4Statistik = new ToolStripComboBox();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.toolStripLabel5 = new ToolStripLabel();
            this.tscbChartType = new ToolStripComboBox();
            this.tsBtnChartDrucken = new ToolStripButton();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.timerGasteingabe = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new SaveFileDialog();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelReiseveranstalter.SuspendLayout();
            this.panelBuchungskanal.SuspendLayout();
            this.panelLeistungen.SuspendLayout();
            this.panelGast.SuspendLayout();
            this.panelLand.SuspendLayout();
            this.panelBundesland.SuspendLayout();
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
            this.flowLayoutPanel1.Controls.Add(this.panelReiseveranstalter);
            this.flowLayoutPanel1.Controls.Add(this.panelBuchungskanal);
            this.flowLayoutPanel1.Controls.Add(this.panelLeistungen);
            this.flowLayoutPanel1.Controls.Add(this.panelGast);
            this.flowLayoutPanel1.Controls.Add(this.panelLand);
            this.flowLayoutPanel1.Controls.Add(this.panelBundesland);
            this.flowLayoutPanel1.Controls.Add(this.panelWerbesource);
            this.flowLayoutPanel1.Controls.Add(this.panelPreisgruppen);
            this.flowLayoutPanel1.Dock = DockStyle.Left;
            this.flowLayoutPanel1.Location = new Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(241, 899);
            this.flowLayoutPanel1.TabIndex = 0;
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
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(217, 221);
            this.panel1.TabIndex = 0;
            // 
            // cbCheckZahlung
            // 
            this.cbCheckZahlung.AutoSize = true;
            this.cbCheckZahlung.Location = new Point(69, 199);
            this.cbCheckZahlung.Name = "cbCheckZahlung";
            this.cbCheckZahlung.Size = new Size(115, 21);
            this.cbCheckZahlung.TabIndex = 14;
            this.cbCheckZahlung.Text = "Zahlung prüfen";
            this.cbCheckZahlung.UseVisualStyleBackColor = true;
            this.cbCheckZahlung.CheckedChanged += new EventHandler(this.cbCheckZahlung_CheckedChanged);
            // 
            // cbCheckRechnung
            // 
            this.cbCheckRechnung.AutoSize = true;
            this.cbCheckRechnung.Location = new Point(69, 177);
            this.cbCheckRechnung.Name = "cbCheckRechnung";
            this.cbCheckRechnung.Size = new Size(126, 21);
            this.cbCheckRechnung.TabIndex = 13;
            this.cbCheckRechnung.Text = "Rechnung prüfen";
            this.cbCheckRechnung.UseVisualStyleBackColor = true;
            // 
            // cbVergleich
            // 
            this.cbVergleich.AutoSize = true;
            this.cbVergleich.Location = new Point(69, 68);
            this.cbVergleich.Name = "cbVergleich";
            this.cbVergleich.Size = new Size(136, 21);
            this.cbVergleich.TabIndex = 12;
            this.cbVergleich.Text = "Vergleichszeitraum";
            this.cbVergleich.UseVisualStyleBackColor = true;
            this.cbVergleich.CheckedChanged += new EventHandler(this.cbVergleich_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(36, 123);
            this.label8.Name = "label8";
            this.label8.Size = new Size(28, 17);
            this.label8.TabIndex = 11;
            this.label8.Text = "bis:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(0, 94);
            this.label9.Name = "label9";
            this.label9.Size = new Size(64, 17);
            this.label9.TabIndex = 10;
            this.label9.Text = "Vergleich:";
            // 
            // dtpBisVgl
            // 
            this.dtpBisVgl.Enabled = false;
            this.dtpBisVgl.Format = DateTimePickerFormat.Short;
            this.dtpBisVgl.Location = new Point(69, 120);
            this.dtpBisVgl.Name = "dtpBisVgl";
            this.dtpBisVgl.Size = new Size(92, 25);
            this.dtpBisVgl.TabIndex = 9;
            // 
            // dtpVonVgl
            // 
            this.dtpVonVgl.Enabled = false;
            this.dtpVonVgl.Format = DateTimePickerFormat.Short;
            this.dtpVonVgl.Location = new Point(69, 90);
            this.dtpVonVgl.Name = "dtpVonVgl";
            this.dtpVonVgl.Size = new Size(92, 25);
            this.dtpVonVgl.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(10, 152);
            this.label3.Name = "label3";
            this.label3.Size = new Size(56, 17);
            this.label3.TabIndex = 7;
            this.label3.Text = "Intervall:";
            // 
            // cbIntervallAuswahl
            // 
            this.cbIntervallAuswahl.FormattingEnabled = true;
            this.cbIntervallAuswahl.Location = new Point(69, 149);
            this.cbIntervallAuswahl.Name = "cbIntervallAuswahl";
            this.cbIntervallAuswahl.Size = new Size(145, 25);
            this.cbIntervallAuswahl.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(36, 41);
            this.label2.Name = "label2";
            this.label2.Size = new Size(28, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "bis:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(34, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(32, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "von:";
            // 
            // dtpBis
            // 
            this.dtpBis.Format = DateTimePickerFormat.Short;
            this.dtpBis.Location = new Point(69, 38);
            this.dtpBis.Name = "dtpBis";
            this.dtpBis.Size = new Size(92, 25);
            this.dtpBis.TabIndex = 1;
            // 
            // dtpVon
            // 
            this.dtpVon.Format = DateTimePickerFormat.Short;
            this.dtpVon.Location = new Point(69, 8);
            this.dtpVon.Name = "dtpVon";
            this.dtpVon.Size = new Size(92, 25);
            this.dtpVon.TabIndex = 0;
            // 
            // panelReiseveranstalter
            // 
            this.panelReiseveranstalter.Controls.Add(this.clbReiseveranstalter);
            this.panelReiseveranstalter.Controls.Add(this.labelReiseveranstalter);
            this.panelReiseveranstalter.Location = new Point(3, 230);
            this.panelReiseveranstalter.Name = "panelReiseveranstalter";
            this.panelReiseveranstalter.Size = new Size(217, 57);
            this.panelReiseveranstalter.TabIndex = 1;
            // 
            // clbReiseveranstalter
            // 
            this.clbReiseveranstalter.CheckOnClick = true;
            this.clbReiseveranstalter.Dock = DockStyle.Fill;
            this.clbReiseveranstalter.FormattingEnabled = true;
            this.clbReiseveranstalter.Location = new Point(0, 34);
            this.clbReiseveranstalter.Name = "clbReiseveranstalter";
            this.clbReiseveranstalter.Size = new Size(217, 23);
            this.clbReiseveranstalter.TabIndex = 8;
            this.clbReiseveranstalter.Visible = false;
            // 
            // labelReiseveranstalter
            // 
            this.labelReiseveranstalter.BorderStyle = BorderStyle.FixedSingle;
            this.labelReiseveranstalter.Dock = DockStyle.Top;
            this.labelReiseveranstalter.FlatStyle = FlatStyle.Popup;
            this.labelReiseveranstalter.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelReiseveranstalter.ImageAlign = ContentAlignment.MiddleLeft;
            this.labelReiseveranstalter.ImageIndex = 1;
            this.labelReiseveranstalter.ImageList = this.imageList1;
            this.labelReiseveranstalter.Location = new Point(0, 0);
            this.labelReiseveranstalter.Name = "labelReiseveranstalter";
            this.labelReiseveranstalter.Size = new Size(217, 34);
            this.labelReiseveranstalter.TabIndex = 7;
            this.labelReiseveranstalter.Text = "Reiseveranstalter";
            this.labelReiseveranstalter.TextAlign = ContentAlignment.MiddleCenter;
            this.labelReiseveranstalter.Click += new EventHandler(this.labelReiseveranstalter_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "minus.gif");
            this.imageList1.Images.SetKeyName(1, "plus.gif");
            // 
            // panelBuchungskanal
            // 
            this.panelBuchungskanal.Controls.Add(this.clbBuchungskanal);
            this.panelBuchungskanal.Controls.Add(this.labelBuchungskanal);
            this.panelBuchungskanal.Location = new Point(3, 293);
            this.panelBuchungskanal.Name = "panelBuchungskanal";
            this.panelBuchungskanal.Size = new Size(217, 56);
            this.panelBuchungskanal.TabIndex = 3;
            // 
            // clbBuchungskanal
            // 
            this.clbBuchungskanal.CheckOnClick = true;
            this.clbBuchungskanal.Dock = DockStyle.Fill;
            this.clbBuchungskanal.FormattingEnabled = true;
            this.clbBuchungskanal.Location = new Point(0, 34);
            this.clbBuchungskanal.Name = "clbBuchungskanal";
            this.clbBuchungskanal.Size = new Size(217, 22);
            this.clbBuchungskanal.TabIndex = 7;
            this.clbBuchungskanal.Visible = false;
            // 
            // labelBuchungskanal
            // 
            this.labelBuchungskanal.BorderStyle = BorderStyle.FixedSingle;
            this.labelBuchungskanal.Dock = DockStyle.Top;
            this.labelBuchungskanal.FlatStyle = FlatStyle.Popup;
            this.labelBuchungskanal.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelBuchungskanal.ImageAlign = ContentAlignment.MiddleLeft;
            this.labelBuchungskanal.ImageIndex = 1;
            this.labelBuchungskanal.ImageList = this.imageList1;
            this.labelBuchungskanal.Location = new Point(0, 0);
            this.labelBuchungskanal.Name = "labelBuchungskanal";
            this.labelBuchungskanal.Size = new Size(217, 34);
            this.labelBuchungskanal.TabIndex = 6;
            this.labelBuchungskanal.Text = "Buchungskanal";
            this.labelBuchungskanal.TextAlign = ContentAlignment.MiddleCenter;
            this.labelBuchungskanal.Click += new EventHandler(this.labelBuchungskanal_Click);
            // 
            // panelLeistungen
            // 
            this.panelLeistungen.Controls.Add(this.clbLeistungen);
            this.panelLeistungen.Controls.Add(this.labelLeistungen);
            this.panelLeistungen.Location = new Point(3, 355);
            this.panelLeistungen.Name = "panelLeistungen";
            this.panelLeistungen.Size = new Size(217, 56);
            this.panelLeistungen.TabIndex = 4;
            // 
            // clbLeistungen
            // 
            this.clbLeistungen.CheckOnClick = true;
            this.clbLeistungen.Dock = DockStyle.Fill;
            this.clbLeistungen.FormattingEnabled = true;
            this.clbLeistungen.Location = new Point(0, 34);
            this.clbLeistungen.Name = "clbLeistungen";
            this.clbLeistungen.Size = new Size(217, 22);
            this.clbLeistungen.TabIndex = 5;
            this.clbLeistungen.Visible = false;
            // 
            // labelLeistungen
            // 
            this.labelLeistungen.BorderStyle = BorderStyle.FixedSingle;
            this.labelLeistungen.Dock = DockStyle.Top;
            this.labelLeistungen.FlatStyle = FlatStyle.Popup;
            this.labelLeistungen.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelLeistungen.ImageAlign = ContentAlignment.MiddleLeft;
            this.labelLeistungen.ImageIndex = 1;
            this.labelLeistungen.ImageList = this.imageList1;
            this.labelLeistungen.Location = new Point(0, 0);
            this.labelLeistungen.Name = "labelLeistungen";
            this.labelLeistungen.Size = new Size(217, 34);
            this.labelLeistungen.TabIndex = 4;
            this.labelLeistungen.Text = "Leistungen";
            this.labelLeistungen.TextAlign = ContentAlignment.MiddleCenter;
            this.labelLeistungen.Click += new EventHandler(this.labelLeistungen_Click);
            // 
            // panelGast
            // 
            this.panelGast.Controls.Add(this.clbGastauswahl);
            this.panelGast.Controls.Add(this.tbGastsuche);
            this.panelGast.Controls.Add(this.labelGast);
            this.panelGast.Location = new Point(3, 417);
            this.panelGast.Name = "panelGast";
            this.panelGast.Size = new Size(217, 121);
            this.panelGast.TabIndex = 2;
            // 
            // clbGastauswahl
            // 
            this.clbGastauswahl.CheckOnClick = true;
            this.clbGastauswahl.Dock = DockStyle.Fill;
            this.clbGastauswahl.FormattingEnabled = true;
            this.clbGastauswahl.Location = new Point(0, 59);
            this.clbGastauswahl.Name = "clbGastauswahl";
            this.clbGastauswahl.Size = new Size(217, 62);
            this.clbGastauswahl.TabIndex = 2;
            this.clbGastauswahl.Visible = false;
            // 
            // tbGastsuche
            // 
            this.tbGastsuche.Dock = DockStyle.Top;
            this.tbGastsuche.Location = new Point(0, 34);
            this.tbGastsuche.Name = "tbGastsuche";
            this.tbGastsuche.Size = new Size(217, 25);
            this.tbGastsuche.TabIndex = 1;
            this.tbGastsuche.Visible = false;
            this.tbGastsuche.TextChanged += new EventHandler(this.tbGastsuche_TextChanged);
            // 
            // labelGast
            // 
            this.labelGast.BorderStyle = BorderStyle.FixedSingle;
            this.labelGast.Dock = DockStyle.Top;
            this.labelGast.FlatStyle = FlatStyle.Popup;
            this.labelGast.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelGast.ImageAlign = ContentAlignment.MiddleLeft;
            this.labelGast.ImageIndex = 1;
            this.labelGast.ImageList = this.imageList1;
            this.labelGast.Location = new Point(0, 0);
            this.labelGast.Name = "labelGast";
            this.labelGast.Size = new Size(217, 34);
            this.labelGast.TabIndex = 0;
            this.labelGast.Text = "Spezieller Gast";
            this.labelGast.TextAlign = ContentAlignment.MiddleCenter;
            this.labelGast.Click += new EventHandler(this.labelGast_Click);
            // 
            // panelLand
            // 
            this.panelLand.Controls.Add(this.clbLandauswahl);
            this.panelLand.Controls.Add(this.labelLand);
            this.panelLand.Location = new Point(3, 544);
            this.panelLand.Name = "panelLand";
            this.panelLand.Size = new Size(217, 57);
            this.panelLand.TabIndex = 5;
            // 
            // clbLandauswahl
            // 
            this.clbLandauswahl.CheckOnClick = true;
            this.clbLandauswahl.Dock = DockStyle.Fill;
            this.clbLandauswahl.FormattingEnabled = true;
            this.clbLandauswahl.Location = new Point(0, 34);
            this.clbLandauswahl.Name = "clbLandauswahl";
            this.clbLandauswahl.Size = new Size(217, 23);
            this.clbLandauswahl.TabIndex = 5;
            this.clbLandauswahl.Visible = false;
            // 
            // labelLand
            // 
            this.labelLand.BorderStyle = BorderStyle.FixedSingle;
            this.labelLand.Dock = DockStyle.Top;
            this.labelLand.FlatStyle = FlatStyle.Popup;
            this.labelLand.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelLand.ImageAlign = ContentAlignment.MiddleLeft;
            this.labelLand.ImageIndex = 1;
            this.labelLand.ImageList = this.imageList1;
            this.labelLand.Location = new Point(0, 0);
            this.labelLand.Name = "labelLand";
            this.labelLand.Size = new Size(217, 34);
            this.labelLand.TabIndex = 4;
            this.labelLand.Text = "Länder";
            this.labelLand.TextAlign = ContentAlignment.MiddleCenter;
            this.labelLand.Click += new EventHandler(this.labelLand_Click);
            // 
            // panelBundesland
            // 
            this.panelBundesland.Controls.Add(this.clbBundeslandauswahl);
            this.panelBundesland.Controls.Add(this.cbLandauswahl);
            this.panelBundesland.Controls.Add(this.labelBundesland);
            this.panelBundesland.Location = new Point(3, 607);
            this.panelBundesland.Name = "panelBundesland";
            this.panelBundesland.Size = new Size(217, 139);
            this.panelBundesland.TabIndex = 6;
            // 
            // clbBundeslandauswahl
            // 
            this.clbBundeslandauswahl.CheckOnClick = true;
            this.clbBundeslandauswahl.Dock = DockStyle.Fill;
            this.clbBundeslandauswahl.FormattingEnabled = true;
            this.clbBundeslandauswahl.Location = new Point(0, 59);
            this.clbBundeslandauswahl.Name = "clbBundeslandauswahl";
            this.clbBundeslandauswahl.Size = new Size(217, 80);
            this.clbBundeslandauswahl.TabIndex = 7;
            this.clbBundeslandauswahl.Visible = false;
            // 
            // cbLandauswahl
            // 
            this.cbLandauswahl.Dock = DockStyle.Top;
            this.cbLandauswahl.FormattingEnabled = true;
            this.cbLandauswahl.Location = new Point(0, 34);
            this.cbLandauswahl.Name = "cbLandauswahl";
            this.cbLandauswahl.Size = new Size(217, 25);
            this.cbLandauswahl.TabIndex = 5;
            this.cbLandauswahl.Visible = false;
            this.cbLandauswahl.SelectedIndexChanged += new EventHandler(this.cbLandauswahl_SelectedIndexChanged);
            // 
            // labelBundesland
            // 
            this.labelBundesland.BorderStyle = BorderStyle.FixedSingle;
            this.labelBundesland.Dock = DockStyle.Top;
            this.labelBundesland.FlatStyle = FlatStyle.Popup;
            this.labelBundesland.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelBundesland.ImageAlign = ContentAlignment.MiddleLeft;
            this.labelBundesland.ImageIndex = 1;
            this.labelBundesland.ImageList = this.imageList1;
            this.labelBundesland.Location = new Point(0, 0);
            this.labelBundesland.Name = "labelBundesland";
            this.labelBundesland.Size = new Size(217, 34);
            this.labelBundesland.TabIndex = 4;
            this.labelBundesland.Text = "Bundesländer";
            this.labelBundesland.TextAlign = ContentAlignment.MiddleCenter;
            this.labelBundesland.Click += new EventHandler(this.labelBundesland_Click);
            // 
            // panelWerbesource
            // 
            this.panelWerbesource.Controls.Add(this.clbWerbesourceauswahl);
            this.panelWerbesource.Controls.Add(this.labelWerbesource);
            this.panelWerbesource.Location = new Point(3, 752);
            this.panelWerbesource.Name = "panelWerbesource";
            this.panelWerbesource.Size = new Size(217, 62);
            this.panelWerbesource.TabIndex = 7;
            // 
            // clbWerbesourceauswahl
            // 
            this.clbWerbesourceauswahl.CheckOnClick = true;
            this.clbWerbesourceauswahl.Dock = DockStyle.Fill;
            this.clbWerbesourceauswahl.FormattingEnabled = true;
            this.clbWerbesourceauswahl.Location = new Point(0, 34);
            this.clbWerbesourceauswahl.Name = "clbWerbesourceauswahl";
            this.clbWerbesourceauswahl.Size = new Size(217, 28);
            this.clbWerbesourceauswahl.TabIndex = 5;
            this.clbWerbesourceauswahl.Visible = false;
            // 
            // labelWerbesource
            // 
            this.labelWerbesource.BorderStyle = BorderStyle.FixedSingle;
            this.labelWerbesource.Dock = DockStyle.Top;
            this.labelWerbesource.FlatStyle = FlatStyle.Popup;
            this.labelWerbesource.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelWerbesource.ImageAlign = ContentAlignment.MiddleLeft;
            this.labelWerbesource.ImageIndex = 1;
            this.labelWerbesource.ImageList = this.imageList1;
            this.labelWerbesource.Location = new Point(0, 0);
            this.labelWerbesource.Name = "labelWerbesource";
            this.labelWerbesource.Size = new Size(217, 34);
            this.labelWerbesource.TabIndex = 4;
            this.labelWerbesource.Text = "Werbesources";
            this.labelWerbesource.TextAlign = ContentAlignment.MiddleCenter;
            this.labelWerbesource.Click += new EventHandler(this.labelWerbesource_Click);
            // 
            // panelPreisgruppen
            // 
            this.panelPreisgruppen.Controls.Add(this.clbPreisgruppen);
            this.panelPreisgruppen.Controls.Add(this.labelPreisgruppe);
            this.panelPreisgruppen.Location = new Point(3, 820);
            this.panelPreisgruppen.Name = "panelPreisgruppen";
            this.panelPreisgruppen.Size = new Size(217, 62);
            this.panelPreisgruppen.TabIndex = 18;
            // 
            // clbPreisgruppen
            // 
            this.clbPreisgruppen.CheckOnClick = true;
            this.clbPreisgruppen.Dock = DockStyle.Fill;
            this.clbPreisgruppen.FormattingEnabled = true;
            this.clbPreisgruppen.Location = new Point(0, 34);
            this.clbPreisgruppen.Name = "clbPreisgruppen";
            this.clbPreisgruppen.Size = new Size(217, 28);
            this.clbPreisgruppen.TabIndex = 5;
            this.clbPreisgruppen.Visible = false;
            // 
            // labelPreisgruppe
            // 
            this.labelPreisgruppe.BorderStyle = BorderStyle.FixedSingle;
            this.labelPreisgruppe.Dock = DockStyle.Top;
            this.labelPreisgruppe.FlatStyle = FlatStyle.Popup;
            this.labelPreisgruppe.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelPreisgruppe.ImageAlign = ContentAlignment.MiddleLeft;
            this.labelPreisgruppe.ImageIndex = 1;
            this.labelPreisgruppe.ImageList = this.imageList1;
            this.labelPreisgruppe.Location = new Point(0, 0);
            this.labelPreisgruppe.Name = "labelPreisgruppe";
            this.labelPreisgruppe.Size = new Size(217, 34);
            this.labelPreisgruppe.TabIndex = 4;
            this.labelPreisgruppe.Text = "Preisgruppen";
            this.labelPreisgruppe.TextAlign = ContentAlignment.MiddleCenter;
            this.labelPreisgruppe.Click += new EventHandler(this.labelPreisgruppe_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripSeparator1,
            this.toolStripLabel3,
            this.tscbKonten,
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
            this.toolStrip1.Location = new Point(241, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1070, 27);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 27);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new Size(59, 24);
            this.toolStripLabel3.Text = "Konten:";
            // 
            // tscbKonten
            // 
            this.tscbKonten.Name = "tscbKonten";
            this.tscbKonten.Size = new Size(180, 27);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 27);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(117, 24);
            this.toolStripLabel1.Text = "Aufschlüsselung:";
            // 
            // tscbAufschluesselung
            // 
            this.tscbAufschluesselung.Name = "tscbAufschluesselung";
            this.tscbAufschluesselung.Size = new Size(180, 27);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 27);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new Size(98, 24);
            this.toolStripLabel2.Text = "Diff.Ausgabe:";
            // 
            // tscbDiffAusgabeOptionen
            // 
            this.tscbDiffAusgabeOptionen.Name = "tscbDiffAusgabeOptionen";
            this.tscbDiffAusgabeOptionen.Size = new Size(110, 27);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 27);
            // 
            // tsbtnStarten
            // 
            this.tsbtnStarten.Image = ((Image)(resources.GetObject("tsbtnStarten.Image")));
            this.tsbtnStarten.ImageTransparentColor = Color.Magenta;
            this.tsbtnStarten.Name = "tsbtnStarten";
            this.tsbtnStarten.Size = new Size(141, 24);
            this.tsbtnStarten.Text = "Werte berechnen";
            this.tsbtnStarten.Click += new EventHandler(this.tsbtnStarten_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 27);
            // 
            // tsBtnExport
            // 
            this.tsBtnExport.Image = ((Image)(resources.GetObject("tsBtnExport.Image")));
            this.tsBtnExport.ImageTransparentColor = Color.Magenta;
            this.tsBtnExport.Name = "tsBtnExport";
            this.tsBtnExport.Size = new Size(104, 24);
            this.tsBtnExport.Text = "CSV-Export";
            this.tsBtnExport.Click += new EventHandler(this.tsBtnExport_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(6, 27);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpGesamt);
            this.tabControl1.Controls.Add(this.tpDiagramm);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(241, 27);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(1070, 872);
            this.tabControl1.TabIndex = 3;
            // 
            // tpGesamt
            // 
            this.tpGesamt.Controls.Add(this.lvDaten);
            this.tpGesamt.Controls.Add(this.toolStrip3);
            this.tpGesamt.Controls.Add(this.statusStrip1);
            this.tpGesamt.Location = new Point(4, 26);
            this.tpGesamt.Name = "tpGesamt";
            this.tpGesamt.Padding = new Padding(3);
            this.tpGesamt.Size = new Size(1062, 842);
            this.tpGesamt.TabIndex = 0;
            this.tpGesamt.Text = "Umsatzauswertung";
            this.tpGesamt.UseVisualStyleBackColor = true;
            // 
            // lvDaten
            // 
            this.lvDaten.Columns.AddRange(new ColumnHeader[] {
            this.colSchluesselung,
            this.colZeitraum,
            this.colSumme});
            this.lvDaten.Dock = DockStyle.Fill;
            this.lvDaten.FullRowSelect = true;
            this.lvDaten.GridLines = true;
            this.lvDaten.HideSelection = false;
            this.lvDaten.Location = new Point(3, 28);
            this.lvDaten.Name = "lvDaten";
            this.lvDaten.Size = new Size(1056, 788);
            this.lvDaten.TabIndex = 7;
            this.lvDaten.UseCompatibleStateImageBehavior = false;
            this.lvDaten.View = View.Details;
            // 
            // colSchluesselung
            // 
            this.colSchluesselung.Text = "Aufschlüsselung";
            this.colSchluesselung.Width = 220;
            // 
            // colZeitraum
            // 
            this.colZeitraum.Text = "Auswertungszeitraum";
            this.colZeitraum.TextAlign = HorizontalAlignment.Right;
            this.colZeitraum.Width = 170;
            // 
            // colSumme
            // 
            this.colSumme.Text = "Summe";
            this.colSumme.TextAlign = HorizontalAlignment.Right;
            this.colSumme.Width = 90;
            // 
            // toolStrip3
            // 
            this.toolStrip3.Items.AddRange(new ToolStripItem[] {
            this.toolStripLabel6,
            this.tscbPrintSkalierung,
            this.toolStripSeparator11,
            this.tsBtnPrintListPreview,
            this.toolStripSeparator9,
            this.tsBtnPrintList,
            this.toolStripSeparator10});
            this.toolStrip3.Location = new Point(3, 3);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new Size(1056, 25);
            this.toolStrip3.TabIndex = 6;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new Size(65, 22);
            this.toolStripLabel6.Text = "Skalierung:";
            // 
            // tscbPrintSkalierung
            // 
            this.tscbPrintSkalierung.Name = "tscbPrintSkalierung";
            this.tscbPrintSkalierung.Size = new Size(200, 25);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new Size(6, 25);
            // 
            // tsBtnPrintListPreview
            // 
            this.tsBtnPrintListPreview.Image = ((Image)(resources.GetObject("tsBtnPrintListPreview.Image")));
            this.tsBtnPrintListPreview.ImageTransparentColor = Color.Magenta;
            this.tsBtnPrintListPreview.Name = "tsBtnPrintListPreview";
            this.tsBtnPrintListPreview.Size = new Size(106, 22);
            this.tsBtnPrintListPreview.Text = "Druckvorschau";
            this.tsBtnPrintListPreview.Click += new EventHandler(this.tsBtnPrintListPreview_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(6, 25);
            // 
            // tsBtnPrintList
            // 
            this.tsBtnPrintList.Image = ((Image)(resources.GetObject("tsBtnPrintList.Image")));
            this.tsBtnPrintList.ImageTransparentColor = Color.Magenta;
            this.tsBtnPrintList.Name = "tsBtnPrintList";
            this.tsBtnPrintList.Size = new Size(71, 22);
            this.tsBtnPrintList.Text = "Drucken";
            this.tsBtnPrintList.Click += new EventHandler(this.tsBtnPrintList_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new Size(6, 25);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.progressBar2,
            this.progressBar1});
            this.statusStrip1.Location = new Point(3, 816);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(1056, 23);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // progressBar2
            // 
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new Size(300, 17);
            // 
            // progressBar1
            // 
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(300, 17);
            // 
            // tpDiagramm
            // 
            this.tpDiagramm.Controls.Add(this.chart1);
            this.tpDiagramm.Controls.Add(this.toolStrip2);
            this.tpDiagramm.Location = new Point(4, 25);
            this.tpDiagramm.Name = "tpDiagramm";
            this.tpDiagramm.Size = new Size(1062, 841);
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
            this.chart1.Dock = DockStyle.Fill;
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new Point(0, 25);
            this.chart1.Name = "chart1";
            this.chart1.Size = new Size(1062, 816);
            this.chart1.TabIndex = 6;
            this.chart1.Text = "Umsatz-Statistik";
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new ToolStripItem[] {
            this.toolStripLabel4,
            this.tscbWerte4Statistik,
            this.toolStripSeparator7,
            this.toolStripLabel5,
            this.tscbChartType,
            this.tsBtnChartDrucken,
            this.toolStripSeparator8});
            this.toolStrip2.Location = new Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new Size(1062, 25);
            this.toolStrip2.TabIndex = 5;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new Size(41, 22);
            this.toolStripLabel4.Text = "Werte:";
            // 
            // tscbWerte4Statistik
            // 
            this.tscbWerte4Statistik.Name = "tscbWerte4Statistik";
            this.tscbWerte4Statistik.Size = new Size(200, 25);
            this.tscbWerte4Statistik.SelectedIndexChanged += new EventHandler(this.tscbWerte4Statistik_SelectedIndexChanged);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new Size(6, 25);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new Size(83, 22);
            this.toolStripLabel5.Text = "Diagrammtyp:";
            // 
            // tscbChartType
            // 
            this.tscbChartType.Name = "tscbChartType";
            this.tscbChartType.Size = new Size(200, 25);
            this.tscbChartType.SelectedIndexChanged += new EventHandler(this.tscbChartType_SelectedIndexChanged);
            // 
            // tsBtnChartDrucken
            // 
            this.tsBtnChartDrucken.Image = ((Image)(resources.GetObject("tsBtnChartDrucken.Image")));
            this.tsBtnChartDrucken.ImageTransparentColor = Color.Magenta;
            this.tsBtnChartDrucken.Name = "tsBtnChartDrucken";
            this.tsBtnChartDrucken.Size = new Size(71, 22);
            this.tsBtnChartDrucken.Text = "Drucken";
            this.tsBtnChartDrucken.Click += new EventHandler(this.tsBtnChartDrucken_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new Size(6, 25);
            // 
            // timerGasteingabe
            // 
            this.timerGasteingabe.Interval = 200;
            this.timerGasteingabe.Tick += new EventHandler(this.timerGasteingabe_Tick);
            // 
            // StatistikUmsatz
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1311, 899);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "StatistikUmsatz";
            this.Text = "Umsatz-Statistik";
            this.FormClosing += new FormClosingEventHandler(this.StatistikUmsatz_FormClosing);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelReiseveranstalter.ResumeLayout(false);
            this.panelBuchungskanal.ResumeLayout(false);
            this.panelLeistungen.ResumeLayout(false);
            this.panelGast.ResumeLayout(false);
            this.panelGast.PerformLayout();
            this.panelLand.ResumeLayout(false);
            this.panelBundesland.ResumeLayout(false);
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
    }
}
