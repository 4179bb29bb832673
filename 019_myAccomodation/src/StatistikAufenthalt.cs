/*
 * Computes stay statistics in a Windows Forms window: overnight stays, arrivals, persons,
 * bookings, bed capacity, occupancy and average stay, for a main period and an optional comparison
 * period. Pressing "Werte berechnen" collects the checked filter IDs and deletes the earlier rows
 * for this machine's IP. It then writes capacity rows and per-booking detail rows through
 * StatistikAufenthaltBean and calls fillListView. fillListView reads the aggregated data back,
 * builds dynamic columns, groups and difference rows, and feeds the value selector whose change
 * redraws the chart. The constructor fills every filter list, restores the last periods and shows
 * the stored result; bLoading blocks chart-type changes until it ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Threading;

using AccomodLicense;
using DatabaseHandling;
using BAOSInterface;
using OTAEvleRex;
using System.Windows.Forms.DataVisualization.Charting;

namespace myAccomodation
{
	/// <summary>
	/// The form owns a private database connection, closed in FormClosing, and creates every bean
	/// on that connection. It expects the caller to store the ToolStripItem of its window entry in
	/// Tag.
	/// </summary>
	public class StatistikAufenthalt : System.Windows.Forms.Form {
		#region variablen
		/// <summary>
		/// Created in the constructor from the caller's connection string and shared by all beans
		/// of this form; FormClosing closes it.
		/// </summary>
		private database m_db = null;
		/// <summary>
		/// Supplies the current Mandant for the service, arrangement, price group and occupancy
		/// queries, the user directory for export, and the window list that FormClosing updates.
		/// </summary>
		private MainForm m_f = null;

		private LeistungBean lb = null;
		private BelegungenBean bb = null;
		private ChannelsBean cb = null;
		private BuchungenBean bub = null;
		private BuchungposBean bpb = null;
		private BuchungposPreisdetailsBean ppbb = null;
		private BuchungposZusatzleistungenBean ppzlb = null;
		private ReiseveranstalterBean rvb = null;
		private KontenBean kb = null;

		private WerbesourceBean wsb = null;

		private LaenderBean lbb = null;
		private BundeslaenderBean blb = null;

		/// <summary>
		/// Stays true until the constructor has finished. While it is set,
		/// tscbChartType_SelectedIndexChanged returns at once, so the SelectedIndex = 0 in
		/// fillChartTypes touches no series.
		/// </summary>
		private bool bLoading = true;

		/// <summary>
		/// Reads and writes the statistikAufenthalt rows, always keyed by Util.getIP(). It supplies
		/// the saved periods, the value columns and the grouped data for the list and the chart.
		/// </summary>
		private StatistikAufenthaltBean sab = null;
		private ArrangementBean ab = null;
		private PreisgruppenBean pgb = null;

		#region controls
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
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
		private System.Windows.Forms.Panel panelLand;
		private System.Windows.Forms.CheckedListBox clbLandauswahl;
		private System.Windows.Forms.Label labelLand;
		private System.Windows.Forms.Panel panelBundesland;
		private System.Windows.Forms.CheckedListBox clbBundeslandauswahl;
		private System.Windows.Forms.ComboBox cbLandauswahl;
		private System.Windows.Forms.Label labelBundesland;
		private System.Windows.Forms.Panel panelWerbesource;
		private System.Windows.Forms.CheckedListBox clbWerbesourceauswahl;
		private System.Windows.Forms.Label labelWerbesource;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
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
		private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// Debounce timer for the guest search box; the designer sets a 200 ms interval. The
		/// TextChanged handler restarts it and Tick runs one search.
		/// </summary>
		private System.Windows.Forms.Timer timerGasteingabe;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Panel panelArrangement;
		private System.Windows.Forms.CheckedListBox clbArrangementauswahl;
		private System.Windows.Forms.Label labelArrangement;
		/// <summary>
		/// Its Checked state is passed to getBelegungen4StatistikList and decides which occupancies
		/// the query returns.
		/// </summary>
		private System.Windows.Forms.CheckBox cbMitReservierungen;
		private System.Windows.Forms.Panel panelPreisgruppen;
		private System.Windows.Forms.CheckedListBox clbPreisgruppen;
		private System.Windows.Forms.Label labelPreisgruppe;
		#endregion

		#endregion
		#region constructor
		/// <param name="f">MainForm-Objekt</param>
		/// <param name="db">Datenbankverbindung</param>
		public StatistikAufenthalt (MainForm f, database db) : base() {
			InitializeComponent();

			m_f = f;
			
			// A new database instance is built from the connection string instead of using db
			// directly, so this window has its own connection that it can close on its own.
			m_db = new database(db.getConnectionString());
			bb = new BelegungenBean(m_db);
			lb = new LeistungBean(m_db);

			cb = new ChannelsBean(m_db);
			bub = new BuchungenBean(m_db);
			bpb = new BuchungposBean(m_db);
			rvb = new ReiseveranstalterBean(m_db);
			ppbb = new BuchungposPreisdetailsBean(m_db);
			ppzlb = new BuchungposZusatzleistungenBean(m_db);
			kb = new KontenBean(m_db);
			wsb = new WerbesourceBean(m_db);

			lbb	= new LaenderBean(m_db);
			blb = new BundeslaenderBean(m_db);

			sab = new StatistikAufenthaltBean(m_db);
			ab = new ArrangementBean(m_db);
			pgb = new PreisgruppenBean(m_db);

			// Gruppierung
			tscbAufschluesselung.ComboBox.DisplayMember = "Bezeichnung";
			// Each entry's Id is passed to sab.getStatData in fillListView and chooses how the
			// stored rows are broken down; index 0 means no breakdown.
			tscbAufschluesselung.ComboBox.ValueMember = "Id";
			tscbAufschluesselung.ComboBox.Items.Add(new ComboValue("-keine Aufschlüsselung-", Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_KEINE));
			tscbAufschluesselung.ComboBox.Items.Add(new ComboValue("Werte pro Reiseveranstalter", Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_RV));
			tscbAufschluesselung.ComboBox.Items.Add(new ComboValue("Werte pro Leistung", Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_LEISTUNGEN));
			tscbAufschluesselung.ComboBox.Items.Add(new ComboValue("Werte pro Buchungskanal", Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_CHANNEL));
			tscbAufschluesselung.ComboBox.Items.Add(new ComboValue("Werte pro Gast", Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_GAST));
			tscbAufschluesselung.ComboBox.Items.Add(new ComboValue("Werte pro Bundesland", Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_BLID));
			tscbAufschluesselung.ComboBox.Items.Add(new ComboValue("Werte pro Land", Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_LID));
			tscbAufschluesselung.ComboBox.Items.Add(new ComboValue("Werte pro Werbesource", Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_WSID));
			tscbAufschluesselung.ComboBox.Items.Add(new ComboValue("Werte pro Preisgruppe", Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_PGID));
			tscbAufschluesselung.SelectedIndex = 0;

			// Differenzausgabe
			tscbDiffAusgabeOptionen.ComboBox.DisplayMember = "Bezeichnung";
			// Index 2 (change in percent) is the default; the selected Id decides in fillListView
			// whether and how the difference row is built.
			tscbDiffAusgabeOptionen.ComboBox.ValueMember = "Id";
			tscbDiffAusgabeOptionen.ComboBox.Items.Add(new ComboValue("-keine Ausgabe-", Constants.UMSATZ_STATISTIK_DIFFAUSGABE_KEINE));
			tscbDiffAusgabeOptionen.ComboBox.Items.Add(new ComboValue("Änderung Absolut", Constants.UMSATZ_STATISTIK_DIFFAUSGABE_EURO));
			tscbDiffAusgabeOptionen.ComboBox.Items.Add(new ComboValue("Änderung in %", Constants.UMSATZ_STATISTIK_DIFFAUSGABE_PROZENT));
			tscbDiffAusgabeOptionen.SelectedIndex = 2;

			// Skalierung
			tscbPrintSkalierung.ComboBox.DisplayMember = "Bezeichnung";
			tscbPrintSkalierung.ComboBox.ValueMember = "Id";
			// Value 0 means fit to page; both print handlers set FitToPage only when the value is
			// 0.
			tscbPrintSkalierung.ComboBox.Items.Add(new ComboValue("auf Seite einpassen", 0));
			tscbPrintSkalierung.ComboBox.Items.Add(new ComboValue("mehrere Seiten drucken", 1));
			tscbPrintSkalierung.SelectedIndex = 0;

			// All selection lists have to be filled before fillListView runs at the end of the
			// constructor. fillChartTypes selects its first entry while bLoading is still true, so
			// that selection changes no chart.
			fillLeistungen();
			fillArrangements();
			fillBuchungskanaele();
			fillEinheiten();
			fillReiseveranstalter();
			fillWerbesources();
			fillPreisgruppen();
			fillLaender();
			fillLaender4Bundesland();
			fillChartTypes();

			// Panel einklappen
			panelReiseveranstalter.Height = labelReiseveranstalter.Height;
			panelBuchungskanal.Height = labelBuchungskanal.Height;
			panelLeistungen.Height = labelLeistungen.Height;
			panelGast.Height = labelGast.Height;
			panelLand.Height = labelLand.Height;
			panelBundesland.Height = labelBundesland.Height;
			panelWerbesource.Height = labelWerbesource.Height;
			panelArrangement.Height = labelArrangement.Height;
			panelPreisgruppen.Height= labelPreisgruppe.Height;

			// Standard Zeitraum bestimmen
			DateTime [] dtz = sab.getZeitraueme(Util.getIP());
			// Only an array of exactly four dates is used: main from, main to, comparison from,
			// comparison to. Anything else falls back to the 30-day default below.
			if (dtz != null && dtz.Length == 4) {
				try {
					// Zeitraum letzte Auswertung holen
					dtpVon.Value = dtz[0];
					dtpBis.Value = dtz[1];
					dtpVonVgl.Value = dtz[2];
					dtpBisVgl.Value = dtz[3];
					// A comparison start equal to the main start is moved one year back. A 29
					// February start makes the DateTime constructor throw, and the catch below
					// then applies the defaults for all four pickers.
					if (dtpVon.Value.Equals(dtpVonVgl.Value)) {
						dtpVonVgl.Value = new DateTime(dtpVon.Value.Year-1, dtpVon.Value.Month, dtpVon.Value.Day);
					}
					if (dtpBis.Value.Equals(dtpBisVgl.Value)) {
						dtpBisVgl.Value = new DateTime(dtpBis.Value.Year-1, dtpBis.Value.Month, dtpBis.Value.Day);
					}
				} catch (Exception) {
					// 30 Tages Monat verwenden
					dtpVon.Value = System.DateTime.Today.Subtract(new TimeSpan(30,0,0,0));
					// Fallback: the 30 days up to today and the same span one year earlier. For a
					// Today of 31 May the main range runs from 1 May to 31 May.
					dtpBis.Value = System.DateTime.Today;
					
					dtpVonVgl.Value = dtpVon.Value.Date.AddYears(-1);
					dtpBisVgl.Value = dtpBis.Value.Date.AddYears(-1);
				}
			} else {
				// 30 Tages Monat verwenden
				dtpVon.Value = System.DateTime.Today.Subtract(new TimeSpan(30,0,0,0));
				dtpBis.Value = System.DateTime.Today;

				dtpVonVgl.Value = dtpVon.Value.Date.AddYears(-1);
				dtpBisVgl.Value = dtpBis.Value.Date.AddYears(-1);
			}

			// Statistik-Daten auslesen
			fillListView();
			// Cleared only after fillListView, so chart-type selection events raised while loading
			// do nothing.
			bLoading = false;
		}

		/// <summary> Arrangementsauswahl-Liste mit Arrangements fuellen </summary>
		private void fillArrangements () {
			// The list is cleared first, so a repeated call does not duplicate entries. Each
			// item's Value is the arrangement Id compared with bp.Arrangementid during the
			// calculation.
			clbArrangementauswahl.Items.Clear();
			
			List<ArrangementStruct> alist = ab.getList(m_f.getCurrentMandant());
			foreach (ArrangementStruct a in alist) {
				clbArrangementauswahl.Items.Add(new ComboValue(a.Langform, a.Id));
			}
			
		}
		/// <summary> Reiseveranstalterauswahl-Liste mit Reiseveranstalter fuellen </summary>
		private void fillReiseveranstalter () {
			// The other fill methods do not clear their lists and are called only from the
			// constructor. Each Value here is compared with the booking's ReiseveranstalterId.
			List<ReiseveranstalterStruct> alist = rvb.getEntries(true);
			foreach (ReiseveranstalterStruct a in alist) {
				clbReiseveranstalter.Items.Add(new ComboValue(a.Bezeichnung, a.Id));
			}
		}
		/// <summary> Werbesourceauswahl-Liste mit Werbesource fuellen </summary>
		private void fillWerbesources () {
			// Values are compared with the guest's Werbesourceid when the advertising-source
			// filter is used.
			List<WerbesourceStruct> alist = wsb.getWerbesources();
			foreach (WerbesourceStruct a in alist) {
				clbWerbesourceauswahl.Items.Add(new ComboValue(a.Bezeichnung, a.Id));
			}
		}

		/// <summary> Landeauswahl-Liste mit Laender fuellen </summary>
		private void fillLaender() {
			// LandId values are compared with the guest's Landid when the country filter is used.
			List<LaenderStruct> llist = lbb.getLaender();
			foreach (LaenderStruct l in llist) {
				clbLandauswahl.Items.Add(new ComboValue(l.Deutsch, l.LandId));
			}
		}
		/// <summary> Laenderauswahl-ComboBox mit Laendern fuellen (alle Laender fuer die Bundeslaender vorhanden sind) </summary>
		private void fillLaender4Bundesland() {
			// Only countries for which regions exist are offered. Each id is resolved with its own
			// getLand call, and choosing one fills the region list through
			// cbLandauswahl_SelectedIndexChanged.
			List<int> dliste = blb.getLaenderIds();
			foreach (int l in dliste) {
				LaenderStruct d = lbb.getLand(l);
				cbLandauswahl.Items.Add(new ComboValue(d.Deutsch, d.LandId));
			}
		}
		/// <summary> Bundeslaenderauswahl-Liste mit Bundeslaendern zu dem Land fuellen </summary>
		private void fillBundeslaender(int dLandId) {
			// Called on every country change, so the region checks made for the previous country
			// are discarded.
			clbBundeslandauswahl.Items.Clear();
			List<BundeslaenderStruct> blist = blb.getEntries(dLandId);
			foreach (BundeslaenderStruct b in blist) {
				clbBundeslandauswahl.Items.Add(new ComboValue(b.Bezeichnung, b.Id));
			}
		}
		/// <summary>
		/// The Value drives the time unit in getAufenthaltStatistikData: 1 is the whole period as
		/// unit 0, 2 the day of year, 3 the calendar week, 4 the month, 5 the year and 6 the day of
		/// week.
		/// </summary>
		private void fillEinheiten() {
			cbIntervallAuswahl.Items.Add(new ComboValue("Definierter Zeitraum", 1));
			cbIntervallAuswahl.Items.Add(new ComboValue("Täglich", 2));
			cbIntervallAuswahl.Items.Add(new ComboValue("Wöchentlich", 3));
			cbIntervallAuswahl.Items.Add(new ComboValue("Monatlich", 4));
			cbIntervallAuswahl.Items.Add(new ComboValue("Jährlich",5));
			cbIntervallAuswahl.Items.Add(new ComboValue("Wochentage",6));
			cbIntervallAuswahl.SelectedIndex = 0;
		}
		/// <summary>
		/// Services of the current Mandant. The Id is used both for the capacity sum and as the
		/// service filter passed to the occupancy query.
		/// </summary>
		private void fillLeistungen() {
			clbLeistungen.Items.Clear();
			List<LeistungStruct> lslist = lb.getLeistungen(m_f.getCurrentMandant());
			foreach (LeistungStruct ls in lslist){
				clbLeistungen.Items.Add(new ComboValue(ls.Bezeichnung, ls.Id));
			}
		}
		/// <summary>
		/// Channel ids that are checked here go into the occupancy query as the channel filter.
		/// </summary>
		private void fillBuchungskanaele() {
			List <ChannelsStruct> chlist = cb.getChannels();
			foreach (ChannelsStruct ch in chlist) {
				clbBuchungskanal.Items.Add(new ComboValue(ch.Bezeichnung, ch.ChannelId));
			}
		}
		/// <summary>Diagramm-Typen auswaehlen</summary>
		private void fillChartTypes() {
			tscbChartType.Items.Add(new ComboValue("Balkendiagramm", SeriesChartType.Bar));
			tscbChartType.Items.Add(new ComboValue("Spline-Diagramm", SeriesChartType.Spline));
			tscbChartType.Items.Add(new ComboValue("Säulendiagramm", SeriesChartType.Column));
			tscbChartType.Items.Add(new ComboValue("Ringdiagramm", SeriesChartType.Doughnut));
			tscbChartType.Items.Add(new ComboValue("Linien-Diagramm", SeriesChartType.Line));
			tscbChartType.Items.Add(new ComboValue("Kreisdiagramm", SeriesChartType.Pie));
			tscbChartType.SelectedIndex = 0;
		}
		#endregion

		#region events
		/// <summary>
		/// The cast needs Tag to hold the ToolStripItem that the main form registered for this
		/// window; otherwise it throws while the form closes.
		/// </summary>
		private void StatistikAufenthalt_FormClosing(object sender, FormClosingEventArgs e) {
			if (m_db != null) m_db.Close();
			m_f.removeFromFensterliste((ToolStripItem)Tag);
		}
		/// <summary>
		/// Toggle pattern shared by every filter header: ImageIndex 0 means expanded. A click then
		/// hides the list and shrinks the panel to the label height; otherwise it shows the list
		/// and sets a fixed height, 200 here.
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
		/// Same toggle; the expanded height is 150.
		/// </summary>
		private void labelBuchungskanal_Click(object sender, EventArgs e)
		{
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
		/// Same toggle; the expanded height is 200.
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
		/// Also hides or shows the search box; the expanded height is 250 so that both the box and
		/// the list fit.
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
		/// Same toggle; the expanded height is 200.
		/// </summary>
		private void labelLand_Click(object sender, EventArgs e) {
			if (labelLand.ImageIndex == 0) {
				labelLand.ImageIndex = 1;
				clbLandauswahl.Visible = false;
				panelLand.Height = labelLand.Height;
			} else {
				labelLand.ImageIndex = 0;
				clbLandauswahl.Visible = true;
				panelLand.Height = 200;
			}
		}

		/// <summary>
		/// Also hides or shows the country combo that drives the region list; the expanded height
		/// is 250.
		/// </summary>
		private void labelBundesland_Click(object sender, EventArgs e) {
			if (labelBundesland.ImageIndex == 0) {
				labelBundesland.ImageIndex = 1;
				clbBundeslandauswahl.Visible = false;
				cbLandauswahl.Visible = false;
				panelBundesland.Height = labelBundesland.Height;
			} else {
				labelBundesland.ImageIndex = 0;
				clbBundeslandauswahl.Visible = true;
				cbLandauswahl.Visible = true;
				panelBundesland.Height = 250;
			}
		}

		/// <summary>
		/// Same toggle; the expanded height is 200.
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
		/// Same toggle; the expanded height is 200.
		/// </summary>
		private void labelArrangement_Click (object sender, EventArgs e) {
			if (labelArrangement.ImageIndex == 0) {
				labelArrangement.ImageIndex = 1;
				clbArrangementauswahl.Visible = false;
				panelArrangement.Height = labelArrangement.Height;
			} else {
				labelArrangement.ImageIndex = 0;
				clbArrangementauswahl.Visible = true;
				panelArrangement.Height = 200;
			}
		}
		
		private void cbLandauswahl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Null occurs when nothing is selected. Otherwise the region list is rebuilt for the
			// selected LandId.
			if (cbLandauswahl.SelectedItem != null) {
				int dLandId = ((ComboValue)cbLandauswahl.SelectedItem).Value;
				fillBundeslaender(dLandId);
			}
		}

		private void tbGastsuche_TextChanged (object sender, EventArgs e) {
			// Disabling and re-enabling restarts the 200 ms interval, so the search runs only
			// after a pause in typing and not on every keystroke.
			timerGasteingabe.Enabled = false;
			timerGasteingabe.Enabled = true;
		}

		/// <summary>
		/// Rebuilds the guest list from the search text, so guests checked earlier are lost. Each
		/// entry shows the company if one is set, else "Nachname, Vorname", else the last name
		/// alone. The guest Id is its value.
		/// </summary>
		private void fillGastAuswahl() {
			clbGastauswahl.Items.Clear();
			List<GastdatenStruct> glist = null;
			GastdatenBean gb = new GastdatenBean(m_db);
			GastdatenStruct g = new GastdatenStruct();

			string [] sEingabe = tbGastsuche.Text.Split(',');
			// Split always returns at least one element, so this branch is the input without a
			// comma. Without a comma, last name and company are searched by prefix. "Name,
			// Vorname" searches last name and first name: "Mei, An" becomes Nachname "Mei*" and
			// Vorname "An*", and any parts after the second comma are ignored.
			if (sEingabe.Length <= 1) {
				g.Nachname = tbGastsuche.Text + "*";
				g.Firma = tbGastsuche.Text + "*";
				glist = gb.searchGaesteFirmaNachname(g);
			} else {
				g.Nachname = sEingabe[0].Trim() + "*";
				g.Vorname = sEingabe[1].Trim() + "*";
				glist = gb.searchGaesteVorNachname(g);
			}
			foreach (GastdatenStruct gg in glist) {
				clbGastauswahl.Items.Add(new ComboValue(gg.Firma.Length > 0 ? gg.Firma :
					gg.Vorname.Length > 0 ? 
					(gg.Nachname + ", " + gg.Vorname) : gg.Nachname, gg.Id));
			}
			// Puts the caret back at the end of the text.
			tbGastsuche.SelectionStart = tbGastsuche.Text.Length;
		}

		private void timerGasteingabe_Tick (object sender, EventArgs e) {
			// The timer fires once per pause: it disables itself before the search.
			timerGasteingabe.Enabled = false;
			fillGastAuswahl();
		}

		private void cbVergleich_CheckedChanged(object sender, EventArgs e) {
			// The comparison pickers can be edited only when this is checked.
			// getAufenthaltStatistikData runs the second pass only when it is checked.
			if (cbVergleich.Checked) {
				dtpVonVgl.Enabled = true;
				dtpBisVgl.Enabled = true;
			} else {
				dtpVonVgl.Enabled = false;
				dtpBisVgl.Enabled = false;
			}
		}

		private void tsbtnStarten_Click(object sender, EventArgs e) {
			getAufenthaltStatistikData();
		}
		#endregion

		#region methods

		/// <summary> Aufenthalt-Statistikdaten berechnen </summary>
		private void getAufenthaltStatistikData() {
			// An empty ID list means no filter on that dimension. Each list is filled only from
			// the checked entries of its CheckedListBox.
			List<int> lLeistungIds = new List<int>();		// Id's der Leistungen mit denen gesucht werden soll
			List<int> lBuchungskanalIds = new List<int>();	// Id's der Buchungskanaele mit denen gesucht werden soll
			List<int> lPGIds = new List<int>();				// Id's der Preisgruppen mit denen gesucht werden soll
			List<int> lRVIds = new List<int>();				// Id's der REiseveranstalter mit denen gesucht werden soll
			List<int> lBuchungsIds = new List<int>();		// Id's der Buchungen mit denen gesucht werden soll
			List<int> lGastIds = new List<int>();			// Id's der Gaeste mit denen gesucht werden soll
			List<int> lLandIds = new List<int>();			// Id's der Laender mit denen gesucht werden soll
			List<int> lBLids = new List<int>();				// Id's der Bundeslaender mit denen gesucht werden soll
			List<int> lWSIds = new List<int>();				// Id's der Weberesources mit denen gesucht werden soll
			List<int> lArrids = new List<int>();			// Id's der Arrs mit denen gesucht werden soll
			// Maps each counted service id to its number of units times its beds per unit. betten
			// holds the total over all counted services.
			Hashtable htKapazitaet = new Hashtable();
			int betten = 0;
			LeistungBean lsb = new LeistungBean(m_db);
			LeistungseinheitBean lb = new LeistungseinheitBean(m_db);
			// When services are checked, only they count toward capacity and only they go into the
			// service filter. When none are checked, every listed service counts toward capacity
			// and lLeistungIds stays empty. Example: 5 units of 2 beds plus 3 units of 4 beds
			// gives betten = 10 + 12 = 22.
			if (clbLeistungen.CheckedItems.Count > 0) {
				for (int i = 0; i < clbLeistungen.CheckedItems.Count; i++) {
					int lsid = ((ComboValue)clbLeistungen.CheckedItems[i]).Value;
					LeistungStruct ls = lsb.getLeistung(lsid);
					List<LeistungseinheitStruct> lslist = lb.getEinheiten(lsid);

					// Hashtable.Add throws if the same service id occurs twice in the list.
					htKapazitaet.Add(lsid, lslist.Count*ls.Betten);
					lLeistungIds.Add(((ComboValue)clbLeistungen.CheckedItems[i]).Value);
					betten += lslist.Count*ls.Betten;
				}
			} else {
				for (int i = 0; i < clbLeistungen.Items.Count; i++) {
					int lsid = ((ComboValue)clbLeistungen.Items[i]).Value;
					LeistungStruct ls = lsb.getLeistung(lsid);
					List<LeistungseinheitStruct> lslist = lb.getEinheiten(lsid);

					htKapazitaet.Add(lsid, lslist.Count*ls.Betten);
					betten += lslist.Count*ls.Betten;
				}
			}
			// The remaining filters only copy the checked Ids. Channels go into the database
			// query; operators, guests, countries, regions, advertising sources, arrangements and
			// price groups are checked per booking position below.
			if (clbBuchungskanal.CheckedItems.Count > 0) {
				for (int i = 0; i < clbBuchungskanal.CheckedItems.Count; i++) {
					lBuchungskanalIds.Add(((ComboValue)clbBuchungskanal.CheckedItems[i]).Value);
				}
			}
			if (clbReiseveranstalter.CheckedItems.Count > 0) {
				for (int i = 0; i < clbReiseveranstalter.CheckedItems.Count; i++) {
					lRVIds.Add(((ComboValue)clbReiseveranstalter.CheckedItems[i]).Value);
				}
			}
			if (clbGastauswahl.CheckedItems.Count > 0) {
				for (int i = 0; i < clbGastauswahl.CheckedItems.Count; i++) {
					lGastIds.Add(((ComboValue)clbGastauswahl.CheckedItems[i]).Value);
				}
			}
			if (clbLandauswahl.CheckedItems.Count > 0) {
				for (int i = 0; i < clbLandauswahl.CheckedItems.Count; i++) {
					lLandIds.Add(((ComboValue)clbLandauswahl.CheckedItems[i]).Value);
				}
			}
			if (clbBundeslandauswahl.CheckedItems.Count > 0) {
				for (int i = 0; i < clbBundeslandauswahl.CheckedItems.Count; i++) {
					lBLids.Add(((ComboValue)clbBundeslandauswahl.CheckedItems[i]).Value);
				}
			}
			if (clbWerbesourceauswahl.CheckedItems.Count > 0) {
				for (int i = 0; i < clbWerbesourceauswahl.CheckedItems.Count; i++) {
					lWSIds.Add(((ComboValue)clbWerbesourceauswahl.CheckedItems[i]).Value);
				}
			}
			if (clbArrangementauswahl.CheckedItems.Count > 0) {
				for (int i = 0; i < clbArrangementauswahl.CheckedItems.Count; i++) {
					lArrids.Add(((ComboValue)clbArrangementauswahl.CheckedItems[i]).Value);
				}
			}
			if (clbPreisgruppen.CheckedItems.Count > 0) {
				for (int i = 0; i < clbPreisgruppen.CheckedItems.Count; i++) {
					lPGIds.Add(((ComboValue)clbPreisgruppen.CheckedItems[i]).Value);
				}
			}
			
			// Statistiktabelle leeren
			m_db.execute(String.Format("delete from statistikAufenthalt where ip = '{0}'", (Util.getIP() ?? "").Replace("'", "''")));

			// Für normale Periode und Vergleichsperiode aufrufen
			int iAnzahlDurchlaeufe = 1;
			// The delete just above removes every earlier row of this machine's IP, with single
			// quotes doubled for the SQL literal, so fillListView later shows only this run. Pass
			// 0 covers the main period and pass 1 the comparison period; the pass number is stored
			// as OrderId and starts every key.
			if (cbVergleich.Checked) iAnzahlDurchlaeufe++;

			// progressBar2 counts the passes and progressBar1 counts the occupancies within the
			// current pass.
			progressBar2.Minimum=0;
			progressBar2.Maximum=iAnzahlDurchlaeufe;
			progressBar2.Step=1;
			progressBar2.Value=0;
			string akt = "";
			string key = "";
			for (int l = 0; l < iAnzahlDurchlaeufe; l++) {

				DateTime von = DateTime.MinValue;
				DateTime bis = DateTime.MinValue;

				#region aktuellen Zeitraum bestimmen
				// Pass 0 uses the main pickers and pass 1 the comparison pickers.
				if (l == 0) {
					von = dtpVon.Value;
					bis = dtpBis.Value;
				} else {
					von = dtpVonVgl.Value;
					bis = dtpBisVgl.Value;
				}
				#endregion
				// Dropping the time of day makes the later day comparisons work on midnight values
				// only.
				von = new DateTime(von.Year, von.Month, von.Day, 0, 0, 0);
				bis = new DateTime(bis.Year, bis.Month, bis.Day, 0, 0, 0);

				// Capacity rows of this pass, keyed "pass:unit"; for example "1:5" is May of the
				// comparison period in monthly mode.
				Hashtable htValues = new Hashtable();
				StatistikAufenthaltStruct stats = null;

				// The last day passed is one day before bis, so bis itself adds no capacity. For
				// every day the iterator yields, betten is added to that day's unit: with 22 beds,
				// three days in one unit give a Kapazitaet of 66 bed-nights.
				foreach (DateTime day in Util.EachDay(von, bis.Subtract(new TimeSpan(1,0,0,0)))) {

					// Zeitraumeinheit heraussuchen (Tag->Tag des Jahres, Woche->Wochennummer, Monat->Monatsnummer, Jahr->Jahreszahl)
					int iEinheit = 0;
					// Unit and label per interval choice. Weekly uses Util.KW and gives "KW n".
					// Monthly passes the zero-based month to Util.getMonatkuerzel. Weekday uses
					// (int)DayOfWeek, with Sunday as 0, and gives "digit:name"; fillChartData
					// recognises that form as a weekday.
					if (((ComboValue)cbIntervallAuswahl.SelectedItem).Value == 1) {
						iEinheit = 0;
						akt = "";
					} else if (((ComboValue)cbIntervallAuswahl.SelectedItem).Value == 2) {
						iEinheit = day.DayOfYear;
						akt = day.ToShortDateString();
					} else if (((ComboValue)cbIntervallAuswahl.SelectedItem).Value == 3) {
						int year = day.Year;
						iEinheit = Util.KW(day, ref year);
						akt = String.Format("KW {0}", iEinheit);
					} else if (((ComboValue)cbIntervallAuswahl.SelectedItem).Value == 4) {
						iEinheit = day.Month;
						akt = Util.getMonatkuerzel(iEinheit-1);
					} else if (((ComboValue)cbIntervallAuswahl.SelectedItem).Value == 5) {
						iEinheit = day.Year;
						akt = String.Format("{0:0000}", iEinheit);
					} else if (((ComboValue)cbIntervallAuswahl.SelectedItem).Value == 6) {
						iEinheit = (int)day.DayOfWeek;
						akt = String.Format("{0}:{1}", iEinheit, Util.getWochentag(iEinheit));
					}

					key = String.Format("{0}:{1}", l, iEinheit);
					if (htValues.ContainsKey(key)) {
						stats = (StatistikAufenthaltStruct)htValues[key];
					} else {
						stats = new StatistikAufenthaltStruct();
						stats.Id = 0;
						stats.EinheitBez = akt;
						stats.Einheit = iEinheit;
						stats.OrderId = l;
						stats.Von = von; stats.Bis = bis;
						// Bettenanzahl is set once when the row is created. Kapazitaet grows on
						// every further day that falls into the same unit.
						stats.Bettenanzahl = betten;
						stats.IP = Util.getIP();
						htValues.Add(key, stats);
					}
				
					stats.Kapazitaet += betten;
				
				}

				// Aufenthaltsstatistik fuellen
				foreach (DictionaryEntry de in htValues) {
					StatistikAufenthaltStruct s = (StatistikAufenthaltStruct)de.Value;
					// Capacity rows carry no service, operator, guest or arrangement values; they
					// only provide the Kapazitaet per pass and unit.
					sab.save(s);
				}

				#region Belegungen suchen
				// The query already restricts by Mandant, period, service, booking and channel IDs
				// and the reservation checkbox. The other filters are applied per booking position
				// below.
				List<BelegungenStruct> blist = bb.getBelegungen4StatistikList(m_f.getCurrentMandant(), von, bis, lLeistungIds, lBuchungsIds, lBuchungskanalIds, cbMitReservierungen.Checked);

				GastdatenBean gb = new GastdatenBean(m_db);
				// Detail rows of this pass. They are keyed by pass, unit, arrangement, channel,
				// operator, guest and service, and summed over all occupancies.
				Hashtable keys = new Hashtable();
				progressBar1.Minimum = 0;
				progressBar1.Maximum = blist.Count;
				progressBar1.Step = 1;
				progressBar1.Value = 0;
				#region Ueber Belegungen iterieren
				foreach (BelegungenStruct b in blist) {

					int iBuchungskanal = b.Buchungskanal;
					int iLeistungid = b.Leistungid;
					// These are declared per occupancy and reassigned per position. Country,
					// region and advertising source change only when a guest is found, so
					// otherwise they keep the values from the previous position of the same
					// occupancy.
					int rvId = 0;
					int gastId = 0;
					int iLandId = 0;
					int iBlId = 0;
					int iPrsGr = 0;
					int iWsId = 0;
					// Ueber Buchungspositionen iterieren
					foreach (BuchungposStruct bp in bpb.getBuchungposFromBelegungid(b.Id)) {

						// Reset per position: the position's persons count once per night it
						// covers.
						int anzperson = 0;
						int buchungsID = bp.Buchungid;
						BuchungenStruct buc = bub.getBuchung(buchungsID);

						bool bArrangementGefunden = false;	// Gesuchtes Arrangement gefunden (bzw. Default)
						int iArrangement = 0;				// Arrangement verwenden
						rvId = buc.ReiseveranstalterId;
						iPrsGr = bp.Preisgruppe;
						gastId = buc.GastId;

						// Shared filter pattern: an empty list lets every position pass, and a
						// non-empty list without the position's value skips it with continue.
						if (lRVIds.Count > 0) {
							bool bFound = false;
							foreach (int d in lRVIds) {
								if (d == rvId) {
									bFound = true;
									break;
								}
							}
							if (!bFound) {
								continue;
							}
						}
						if (lGastIds.Count > 0) {
							bool bFound = false;
							foreach (int d in lGastIds) {
								if (d == gastId) {
									bFound = true;
									break;
								}
							}
							if (!bFound) {
								continue;
							}
						}

						#region Gast und Werbesource suchen

						// Guest data is loaded only for a guest id above 0. Country, region and
						// advertising source are taken from the guest record, not from the
						// booking.
						if (gastId > 0) {
							GastdatenStruct g = gb.getGast(gastId);
							if (g != null) {
								iBlId = g.BundeslandId;
								iWsId = g.Werbesourceid;
								iLandId = g.Landid;
							}
						}
						if (lLandIds.Count > 0) {
							bool bFound = false;
							foreach (int d in lLandIds) {
								if (d == iLandId) {
									bFound = true;
									break;
								}
							}
							if (!bFound) {
								continue;
							}
						}
						// The region filter applies only while a country is selected in the combo.
						// A position passes only if the guest's region is checked and the guest's
						// country equals the selected country.
						if (lBLids.Count > 0 && cbLandauswahl.SelectedItem != null) {
							bool bFound = false;
							int iLid = ((ComboValue)cbLandauswahl.SelectedItem).Value;
							foreach (int d in lBLids) {
								if (d == iBlId && iLid == iLandId) {
									bFound = true;
									break;
								}
							}
							if (!bFound) {
								continue;
							}
						}
						if (lWSIds.Count > 0) {
							bool bFound = false;
							foreach (int d in lWSIds) {
								if (d == iWsId) {
									bFound = true;
									break;
								}
							}
							if (!bFound) {
								continue;
							}
						}
						if (lPGIds.Count > 0) {
							bool bFound = false;
							foreach (int d in lPGIds) {
								if (d == iPrsGr) {
									bFound = true;
									break;
								}
							}
							if (!bFound) {
								continue;
							}
						}

						#endregion
						
						#region suche evtl. gewuenschtes Arrangement
						// With arrangements checked, a position passes only if its Arrangementid
						// is among them, and that id becomes part of the key. Without such a
						// filter iArrangement stays 0, so all arrangements merge into one key
						// value.
						if (lArrids.Count > 0) {
							for (int c = 0; c < lArrids.Count; c++) {
								if (lArrids[c] == bp.Arrangementid) {
									bArrangementGefunden = true;
									iArrangement = bp.Arrangementid;
									break;
								}
							}
						} else  bArrangementGefunden = true;
						if (!bArrangementGefunden) {
							continue;
						}
						#endregion

						// Any position reaching this point has bArrangementGefunden set, because
						// the others were skipped above.
						if (bArrangementGefunden) {
							anzperson += bp.Anzpers;
						}

						
						// dtvgl keeps the real arrival date, which the arrival test below needs
						// after dvon has been clipped to the period.
						DateTime dvon = new DateTime(b.Von.Year, b.Von.Month, b.Von.Day, 0, 0, 0);
						DateTime dbis = new DateTime(b.Bis.Year, b.Bis.Month, b.Bis.Day, 0, 0, 0);
						DateTime dtvgl = new DateTime(b.Von.Year, b.Von.Month, b.Von.Day, 0, 0, 0);

						// Verweildauer auf gewaehlten Zeitraum begrenzen
						if (dbis.CompareTo(bis) > 0) {
							dbis = new DateTime(bis.Year, bis.Month, bis.Day, 0, 0, 0);
						}
						if (dvon.CompareTo(von) < 0) {
							dvon = new DateTime(von.Year, von.Month, von.Day, 0, 0, 0);
						}

						// Limits arrivals to one per position. An arrival counts only when the
						// real arrival date lies within von to bis, and it goes to the unit of the
						// first counted day.
						bool bfAnreise = false;
						foreach (DateTime day in Util.EachDay(dvon, dbis.Subtract(new TimeSpan(1,0,0,0)))) {
							if (day.CompareTo(von) >= 0 && day.CompareTo(bis) <= 0) {
								
								// Zeitraumeinheit heraussuchen (Tag->Tag des Jahres, Woche->Wochennummer, Monat->Monatsnummer, Jahr->Jahreszahl)
								int iEinheit = 0;
								if (((ComboValue)cbIntervallAuswahl.SelectedItem).Value == 1) {
									iEinheit = 0;
									akt = "";
								} else if (((ComboValue)cbIntervallAuswahl.SelectedItem).Value == 2) {
									iEinheit = day.DayOfYear;
									akt = day.ToShortDateString();
								} else if (((ComboValue)cbIntervallAuswahl.SelectedItem).Value == 3) {
									int year = day.Year;
									iEinheit = Util.KW(day, ref year);
									akt = String.Format("KW {0}", iEinheit);
								} else if (((ComboValue)cbIntervallAuswahl.SelectedItem).Value == 4) {
									iEinheit = day.Month;
									akt = Util.getMonatkuerzel(iEinheit-1);
								} else if (((ComboValue)cbIntervallAuswahl.SelectedItem).Value == 5) {
									iEinheit = day.Year;
									akt = String.Format("{0:0000}", iEinheit);
								} else if (((ComboValue)cbIntervallAuswahl.SelectedItem).Value == 6) {
									iEinheit = (int)day.DayOfWeek;
									akt = String.Format("{0}:{1}", iEinheit, Util.getWochentag(iEinheit));
								}
								// Country, region, advertising source and price group are not part
								// of the key: a row keeps the values of the position that created
								// it.
								key = String.Format("{0}:{1}:{2}:{3}:{4}:{5}:{6}", l, iEinheit, iArrangement, iBuchungskanal, rvId, gastId, iLeistungid);
								if (keys.ContainsKey(key)) {
									stats = (StatistikAufenthaltStruct)keys[key];
								} else {
									stats = new StatistikAufenthaltStruct();
									stats.Id = 0;
									stats.EinheitBez = akt;
									stats.Einheit = iEinheit;
									stats.LeistungId = iLeistungid;
									stats.LandId = iLandId;
									stats.BundeslandId = iBlId;
									stats.ReiseveranstalterId = rvId;
									stats.OrderId = l;
									stats.GastId = gastId;
									stats.WerbesourceId = iWsId;
									stats.Personengruppe = iArrangement;
									stats.Buchungskanal = iBuchungskanal;
									stats.PreisgruppeId = iPrsGr;
									stats.DurchschnittlicherAufenthalt = 0;
									stats.Auslastung = 0;
									stats.Von = von; stats.Bis = bis;
									stats.IP = Util.getIP();
									stats.Kapazitaet = 0;
									stats.Bettenanzahl = 0;
									keys.Add(key, stats);
								}

								//Statistikdaten im Hashtable erhoehen
								stats.Uebernachtungen += anzperson;
								// Overnights add the position's persons for each counted day, so 2
								// persons for 3 nights give 6.
								if (!bfAnreise && von.CompareTo(dtvgl) <= 0 && bis.CompareTo(dtvgl) >= 0) {
									stats.Anreisen += 1;
									bfAnreise = true;
								}
								// Persons and bookings count only on the first counted day. A stay
								// that began before the period is therefore counted at the period
								// start, in that day's unit.
								if (day.Equals(dvon)) {
									stats.Personenanzahl += anzperson;
									stats.Buchungenanzahl += 1;
								}
							} // endif im gewaehlten Zeitraum bfinden
						}// endforeach
					} // endforeach Buchungspositionen
					// Advances once per occupancy, whether or not any of its positions passed the
					// filters.
					progressBar1.PerformStep();
				} // endforeach Buchungen
				#endregion
				#region Daten in Datenbank bringen, Durchschnittlichen Aufenthalt berechnen
				// Average stay is overnights per person. 6 overnights for 2 persons give 3.0. A
				// row for a later unit of a stay has Personenanzahl 0 and is stored with 0.
				foreach (DictionaryEntry dd in keys) {
					StatistikAufenthaltStruct s = (StatistikAufenthaltStruct)dd.Value;
					if (s.Personenanzahl > 0) {
						s.DurchschnittlicherAufenthalt = (double)s.Uebernachtungen/s.Personenanzahl;
					} else {
						s.DurchschnittlicherAufenthalt = 0;
					}
					sab.save(s);
				}
				#endregion
				progressBar2.PerformStep();
			}
			#endregion

			// The display is rebuilt from the table just written rather than from the in-memory
			// hashtables.
			fillListView();
		}

		/// <summary> Ergebnisse aus 1 oder 2 Durchlaeufen in 1, dafuer die Arrangements etc. berechnen  </summary>
		private Hashtable setInHashtable(int orderid, Hashtable htValues, Hashtable htArrangments, int dArrangement, int dUeb, int dAnreisen, int dPersAnzahl, int dBuchAnzahl, 
			DateTime von, DateTime bis, DateTime dtV, DateTime dtB, int dBuchungskanal, int dRV, int dGast, 
			int dLeistung, int dBundeslandId, int dLandId, int dWerbesourceId, int dPreisgruppeId) {
			// Spreads one set of values over the days from von to one day before bis, counting
			// only days within dtV to dtB. It uses the same pass and unit key scheme as the main
			// calculation, but has no weekday branch, so choice 6 leaves the unit at 0. It returns
			// the htValues it was given.
			string akt ="";
			string key = "";
			StatistikAufenthaltStruct statistik = null;
			foreach (DateTime day in Util.EachDay(von, bis.Subtract(new TimeSpan(1,0,0,0)))) {
				// Arrangements are fetched once per id and cached in htArrangments; an id whose
				// lookup returns null is not cached and is fetched again on the next day.
				if (dArrangement > 0) {
					if (!htArrangments.ContainsKey(dArrangement)) {
						ArrangementStruct arr = ab.getArrangement(dArrangement);
						if (arr != null) {
							htArrangments.Add(dArrangement, arr);
							string arrLangform = arr.Langform;
						}
					} else {
						string arrLangform = ((ArrangementStruct)(htArrangments[dArrangement])).Langform;
					}
				}
				if (day.CompareTo(dtV) >= 0 && day.CompareTo(dtB) <= 0) {

					// Zeitraumeinheit heraussuchen (Tag->Tag des Jahres, Woche->Wochennummer, Monat->Monatsnummer, Jahr->Jahreszahl)
					int iEinheit = 0;
					if (((ComboValue)cbIntervallAuswahl.SelectedItem).Value == 1) {
						iEinheit = 0;
						akt = "";
					} else if (((ComboValue)cbIntervallAuswahl.SelectedItem).Value == 2) {
						iEinheit = day.DayOfYear;
						akt = day.ToShortDateString();
					} else if (((ComboValue)cbIntervallAuswahl.SelectedItem).Value == 3) {
						int year = day.Year;
						iEinheit = Util.KW(day, ref year);
						akt = String.Format("KW {0}", iEinheit);
					} else if (((ComboValue)cbIntervallAuswahl.SelectedItem).Value == 4) {
						iEinheit = day.Month;
						akt = Util.getMonatkuerzel(iEinheit-1);
					} else if (((ComboValue)cbIntervallAuswahl.SelectedItem).Value == 5) {
						iEinheit = day.Year;
						akt = String.Format("{0:0000}", iEinheit);
					}
					// Same seven-part key as the detail rows in getAufenthaltStatistikData, so
					// equal combinations meet in one entry.
					key = String.Format("{0}:{1}:{2}:{3}:{4}:{5}:{6}", orderid, iEinheit, dArrangement, dBuchungskanal, dRV, dGast, dLeistung);
					if (htValues.ContainsKey(key)) {
						statistik = (StatistikAufenthaltStruct)htValues[key];
					} else {
						statistik = new StatistikAufenthaltStruct();
						statistik.Id = 0; 
						statistik.OrderId = orderid;
						statistik.EinheitBez = akt;
						statistik.Einheit = iEinheit;
						statistik.LeistungId = dLeistung;
						statistik.ReiseveranstalterId = dRV;
						statistik.Buchungskanal = dBuchungskanal;
						statistik.BundeslandId = dBundeslandId;
						statistik.LandId = dLandId;
						statistik.WerbesourceId = dWerbesourceId;
						statistik.PreisgruppeId = dPreisgruppeId;
						statistik.GastId = dGast;
						statistik.IP = Util.getIP();
						htValues.Add(key, statistik);
					}
					// Overnights and arrivals add up over the days, while persons and bookings are
					// overwritten with the passed totals. Von and Bis take the limits dtV and dtB.
					statistik.Uebernachtungen += dUeb;
					statistik.Anreisen += dAnreisen;
					statistik.Personenanzahl = dPersAnzahl;
					statistik.Buchungenanzahl = dBuchAnzahl;
					statistik.Von = dtV; statistik.Bis = dtB;
				}
			}
			return htValues;
		}

		/// <summary> ListView mit Aufenthalt-Statistik-Daten fuellen </summary>
		private void fillListView() {
			// Rebuilds the list and the chart-value selector from scratch; the chart follows
			// through the selector's change event at the end.
			lvDaten.Items.Clear();
			tscbWerte4Statistik.Items.Clear();
			#region vorher hinzugefuegte Spalten wieder entfernen
			// The columns are copied into an ArrayList so that removing them does not change the
			// collection being enumerated. Only the "Custom" columns added by an earlier call are
			// removed; the three designer columns stay.
			foreach (ColumnHeader col in new ArrayList(lvDaten.Columns)) {
				if (col.Name.StartsWith("Custom")) {
					lvDaten.Columns.Remove(col);
				}
			}
			#endregion
			#region Spalten hinzufuegen
			// One right-aligned column per value string. A string containing ":" shows only its
			// second part as the header, while Tag keeps the full string as the lookup key into
			// each row's data.
			List<string> sColumnList = sab.getDataForColumns(Util.getIP());
			int iSpaltennummer = 0;
			foreach (string s in sColumnList) {
				ColumnHeader col = new ColumnHeader();
				if (s.Contains(":")) {
					col.Text = s.Split(':')[1];
				} else {
					col.Text = s;
				}
				// The "Custom" prefix is what the removal loop above and the cell loop below use
				// to tell these columns from the fixed ones.
				col.Name = String.Format("Custom{0}", iSpaltennummer++);
				col.Tag = s;
				col.TextAlign = HorizontalAlignment.Right;
				col.Width = 75;
				lvDaten.Columns.Add(col);
			}

			#endregion
			#region Daten hinzufuegen
			ListViewItem lvi = null;
			ListViewItem.ListViewSubItem lvsi = null;
			ListViewGroup lvg = null;

			// htUeb, htKap and htPersAz sum overnights, capacity and persons per row key
			// "breakdown:period". The *Spalte tables hold the single-column values per
			// "column:breakdown:period". The Auslastung and Durch.Aufenthalt groups read them, so
			// those groups must be iterated after Übernachtungen, Kapazität and Anzahl Personen in
			// the key order sab returns.
			Hashtable htUeb = new Hashtable();
			Hashtable htKap = new Hashtable();
			Hashtable htPersAz = new Hashtable();
			Hashtable htUebSpalte = new Hashtable();
			Hashtable htPersAzSpalte = new Hashtable();
			// Statistikdaten holen
			SortedDictionary<string, Hashtable> dictionary = sab.getStatData(Util.getIP(), ((ComboValue)tscbAufschluesselung.ComboBox.SelectedItem).Value);
			//aktuell fuer Diagramm merken
			foreach (KeyValuePair<string, Hashtable> kvp in dictionary) {
				// The part after the colon of each key names the value group, such as
				// "Übernachtungen" or "Auslastung". It becomes both a ListView group and a chart
				// choice that carries the group's data.
				string sBez = kvp.Key.Split(':')[1];
				tscbWerte4Statistik.Items.Add(new ComboValue(sBez, kvp.Value));
				lvg = new ListViewGroup(sBez);
				lvDaten.Groups.Add(lvg);
				// ueber Gruppen gehen
				foreach (DictionaryEntry de in kvp.Value) {
					// Collects the rows of one breakdown entry keyed by period label. Exactly two
					// rows, main and comparison, produce a difference row.
					Hashtable htDifferenz = new Hashtable();
					foreach (KeyValuePair<string, SortedDictionary<string, double>> d in (SortedDictionary<string, SortedDictionary<string, double>>)de.Value) {
						// Row layout: column 0 is the breakdown entry, column 1 the period label,
						// column 2 the sum (filled after the value columns) and then one cell per
						// Custom column.
						lvi = new ListViewItem(lvg);
						lvi.Text = (string)de.Key;
						lvsi = new ListViewItem.ListViewSubItem();
						lvsi.Text = d.Key;
						lvi.SubItems.Add(lvsi);
						SortedDictionary<string,double> hlp = d.Value;
						lvsi = new ListViewItem.ListViewSubItem();
						lvsi.Text = "";
						lvi.SubItems.Add(lvsi);
						string key = String.Format("{0}:{1}",(string)de.Key, d.Key);
						double dSumme = 0;
						// ueber Columns gehen
						foreach (ColumnHeader col in lvDaten.Columns) {
							if (col.Name.StartsWith("Custom")) {
								lvsi = new ListViewItem.ListViewSubItem();
								string sKey = String.Format("{0}:{1}:{2}", col.Tag, (string)de.Key, d.Key);
								if (hlp.ContainsKey((string)col.Tag)) {
									// Auslastung cells show the stored value as a percentage.
									// Durch.Aufenthalt cells are recomputed from the overnights
									// and persons collected for the same column, and show "-" when
									// either is missing or persons are 0.
									if (sBez.Equals("Auslastung")) {
										lvsi.Text = string.Format("{0:0.00}%", hlp[(string)col.Tag]);
									} else if (sBez.Equals("Durch.Aufenthalt")) {
										if (htUebSpalte.ContainsKey(sKey) && htPersAzSpalte.ContainsKey(sKey)) {
											if (((double)htPersAzSpalte[sKey]) > 0) {
												lvsi.Text = string.Format("{0:0.00}", ((double)htUebSpalte[sKey])/((double)htPersAzSpalte[sKey]));
											} else {
												lvsi.Text = "-";
											}
										} else {
											lvsi.Text = "-";
										}
									} else {
										// Other groups show the raw value. Overnights, capacity
										// and persons are also added into the row sums and the
										// per-column tables used by the two derived groups.
										lvsi.Text = string.Format("{0}", hlp[(string)col.Tag]);
										if (sBez.Equals("Übernachtungen")) {
											if (htUeb.ContainsKey(key)) {
												double dVg = (double)htUeb[key];
												dVg += ((double)hlp[(string)col.Tag]);
												htUeb.Remove(key);
												// Remove and Add replace the summed value under the
												// same key.
												htUeb.Add(key, dVg);
											} else {
												htUeb.Add(key, hlp[(string)col.Tag]);
											}
											// Hashtable.Add throws if the same column, breakdown
											// and period combination occurs twice.
											htUebSpalte.Add(sKey, hlp[(string)col.Tag]);
										} else if (sBez.Equals("Kapazität")) {
											if (htKap.ContainsKey(key)) {
												double dVg = (double)htKap[key];
												dVg += ((double)hlp[(string)col.Tag]);
												htKap.Remove(key);
												htKap.Add(key, dVg);
											} else {
												htKap.Add(key, hlp[(string)col.Tag]);
											}
										} else if (sBez.Equals("Anzahl Personen")) {
											if (htPersAz.ContainsKey(key)) {
												double dVg = (double)htPersAz[key];
												dVg += ((double)hlp[(string)col.Tag]);
												htPersAz.Remove(key);
												htPersAz.Add(key, dVg);
											} else {
												htPersAz.Add(key, hlp[(string)col.Tag]);
											}
											htPersAzSpalte.Add(sKey, hlp[(string)col.Tag]);
										}
									}
									// Every present cell goes into dSumme. For Auslastung and
									// Durch.Aufenthalt the sum cell is overwritten below with a
									// ratio instead.
									dSumme += ((double)hlp[(string)col.Tag]);
								} else {
									lvsi.Text = "-";
								} 
								lvi.SubItems.Add(lvsi);
							}
						}
						if (sBez.Equals("Auslastung")) {
							// Total occupancy is overnights times 100 divided by capacity for the
							// row: 660 overnights with 2200 capacity give 30.00%.
							lvi.SubItems[2].Text = string.Format("{0:0.00}%", ((double)htUeb[key])*100/((double)htKap[key]));
						} else if (sBez.Equals("Durch.Aufenthalt")) {
							if (((double)htPersAz[key]) > 0) {
								// Total average stay is overnights divided by persons: 6 over 2
								// gives 3.00, and "-" when persons are 0.
								lvi.SubItems[2].Text = string.Format("{0:0.00}", ((double)htUeb[key])/((double)htPersAz[key]));
							} else {
								lvi.SubItems[2].Text = "-";
							}
						} else {
							lvi.SubItems[2].Text = string.Format("{0}", dSumme);
						}
						// d.Key comes from a SortedDictionary, so the key is unique within one
						// breakdown entry and Add cannot collide.
						htDifferenz.Add(d.Key, lvi);
						lvDaten.Items.Add(lvi);
					}

					#region Differenzzeile hinzufuegen
					int iDiffAnzeige = ((ComboValue)tscbDiffAusgabeOptionen.SelectedItem).Value;
					// A difference row is built only when the entry has exactly two period rows
					// and a difference mode other than "keine" is selected.
					if (htDifferenz.Count == 2 && iDiffAnzeige != Constants.UMSATZ_STATISTIK_DIFFAUSGABE_KEINE) {
						ListViewItem lviV = null;
						ListViewItem lviN = null;
						foreach (DictionaryEntry dee in htDifferenz) {
							// The row whose period label starts with "*" becomes lviV; the other
							// becomes lviN.
							if (((ListViewItem)dee.Value).SubItems[1].Text.StartsWith("*")) {
								lviV = (ListViewItem)dee.Value;
							} else {
								lviN = (ListViewItem)dee.Value;
							}
						}
						lvi = new ListViewItem(lvg);
						lvi.UseItemStyleForSubItems = false;
						lvi.Font = new Font("Arial", 10, FontStyle.Bold);
						lvi.Text = lviV.Text;
						lvsi = new ListViewItem.ListViewSubItem();
						lvsi.Text = tscbDiffAusgabeOptionen.Text;
						lvsi.Font = new Font("Arial", 10, FontStyle.Bold);
						lvi.SubItems.Add(lvsi);
						// Starts at index 2, the sum column, and runs through every value column.
						// "%" is stripped before parsing, and cells such as "-" fail to parse and
						// are marked as not convertible.
						for (int i = 2; i < lviV.SubItems.Count; i++) {
							double dVal1 = 0;
							double dVal2 = 0;
							bool bConv1 = true;
							bool bConv2 = true;
							// Both values are parsed only when the second row exists. Without it
							// bConv1 is false, so the percent mode shows "-".
							if (lviN != null) {
								try {
									dVal1 = Double.Parse(lviV.SubItems[i].Text.Replace("%",""));
								} catch (FormatException) {
									bConv1 = false;
								}
							} else {
								bConv1 = false;
							}
							if (lviN != null) {
								try {
									dVal2 = Double.Parse(lviN.SubItems[i].Text.Replace("%",""));
								} catch (FormatException) {
									bConv2 = false;
								}
							} else {
								bConv2 = true;
							}
							lvsi = new ListViewItem.ListViewSubItem();
							lvsi.Font = new Font("Arial", 10, FontStyle.Bold);
							// Absolute mode shows dVal1 minus dVal2 with a "+" unless it is
							// negative, and red when negative; 120 against 100 gives "+20.00".
							// This branch ignores the conversion flags, so an unparsed cell counts
							// as 0.
							if (iDiffAnzeige.Equals(Constants.UMSATZ_STATISTIK_DIFFAUSGABE_EURO)) {
								lvsi.Text = String.Format("{1}{0:0.00}", dVal1-dVal2, dVal1<dVal2?"":"+");
								if (dVal1 < dVal2) {
									lvsi.ForeColor = Color.Red;
								} else {
									lvsi.ForeColor = Color.Black;
								}
							} else if (bConv1 & bConv2) {
								if (dVal1 != 0) {
									// Percent change is relative to dVal1: 120 against 100 gives
									// (20 × 100) / 120 = "+16.67%". When dVal1 is 0 it divides by
									// dVal2 instead, so 0 against 50 gives "-100.00%". When both
									// are 0 the cell shows "-".
									lvsi.Text = String.Format("{1}{0:0.00}%", ((dVal1-dVal2)*100)/dVal1, dVal1<dVal2?"":"+");
									if (dVal1 < dVal2) {
										lvsi.ForeColor = Color.Red;
									} else {
										lvsi.ForeColor = Color.Black;
									}
								} else if (dVal2 != 0) {
									lvsi.Text = String.Format("{1}{0:0.00}%", ((dVal1-dVal2)*100)/dVal2, dVal1<dVal2?"":"+");
									if (dVal1 < dVal2) {
										lvsi.ForeColor = Color.Red;
									} else {
										lvsi.ForeColor = Color.Black;
									}
								} else {
									lvsi.Text = "-";
									lvsi.ForeColor = Color.Black;
								}
							} else {
								lvsi.Text = "-";
								lvsi.ForeColor = Color.Black;
							}
							lvi.SubItems.Add(lvsi);
						}
						lvDaten.Items.Add(lvi);

						// evtl. freien Balken anhaengen
						lvi = new ListViewItem(lvg);
						// An empty row separates the entries in the list. The CSV export skips it
						// because it has no sub-items.
						lvi.Text = "";
						lvDaten.Items.Add(lvi);
					} else {
						// evtl. freien Balken anhaengen
						lvi = new ListViewItem(lvg);
						lvi.Text = "";
						lvDaten.Items.Add(lvi);
					}
					#endregion
				}
			}

			// The items were cleared above, so setting index 0 changes the selection, raises
			// SelectedIndexChanged and redraws the chart through fillChartData.
			if (tscbWerte4Statistik.Items.Count > 0) {
				tscbWerte4Statistik.SelectedIndex = 0;
			}
			#endregion
		}
		#region Print Section
		private void tsBtnPrintListPreview_Click(object sender, EventArgs e) {
			// With no scaling selected the value stays 0, meaning fit to page.
			int skalierung = 0;
			if (tscbPrintSkalierung.SelectedItem != null) {
				skalierung = ((ComboValue)tscbPrintSkalierung.SelectedItem).Value;
			}
			// Prints the list exactly as displayed, groups and difference rows included, after the
			// page setup dialog.
			PrintableListView.PrintableListView plv = new PrintableListView.PrintableListView(lvDaten, "Aufenthalt-Statistik", this);
			plv.FitToPage = skalierung == 0;
			plv.PageSetup();
			plv.PrintPreview();
		}

		private void tsBtnPrintList_Click(object sender, EventArgs e) {
			int skalierung = 0;
			if (tscbPrintSkalierung.SelectedItem != null) {
				skalierung = ((ComboValue)tscbPrintSkalierung.SelectedItem).Value;
			}
			// Same setup as the preview, but prints directly.
			PrintableListView.PrintableListView plv = new PrintableListView.PrintableListView(lvDaten, "Aufenthalt-Statistik", this);
			plv.FitToPage = skalierung == 0;
			plv.PageSetup();
			plv.Print();
		}
		#endregion
		
		private void tsBtnExport_Click(object sender, EventArgs e) {
			// Writes the ListView as semicolon-separated text in the system's default ANSI code
			// page, overwriting an existing file. Any exception is shown in a message box with its
			// full text.
			saveFileDialog1.Filter = "CSV Datei|*.csv";
			saveFileDialog1.Title = "Als CSV Datei speichern";
			saveFileDialog1.InitialDirectory = m_f.settings.sUserDir;
			if (saveFileDialog1.ShowDialog() == DialogResult.OK) {
				// Every ".csv" is removed from the chosen name before one is appended, so "a.csv"
				// stays "a.csv" and a name without the extension gets it.
				string filename = String.Format("{0}.csv", saveFileDialog1.FileName.Replace(".csv", ""));
				bool bfirst = true;
				StringBuilder sb = new StringBuilder();
				try {
					using (StreamWriter sw = new StreamWriter(filename, false, System.Text.Encoding.Default)) {
						// The leading ";" leaves the first header cell empty. That cell lines up
						// with the group name that each data row writes before its item text and
						// sub-items.
						sb.Append(";");
						foreach (ColumnHeader c in lvDaten.Columns) {
							sb.AppendFormat("{1}{0}",c.Text, (bfirst?"":";"));
							bfirst = false;
						}
						sw.WriteLine(sb.ToString());
						foreach (ListViewItem lvi in lvDaten.Items) {
							bfirst = true;
							sb = new StringBuilder();
							// Leerzeile ist die einzige Zeile ohne SubItems
							if (lvi.SubItems.Count > 1) {
								// Each data row starts with the string form of its group, then
								// every sub-item, including the item text at index 0, quoted and
								// preceded by ";".
								sb.AppendFormat("\"{0}\"", lvi.Group);
								foreach (ListViewItem.ListViewSubItem lvsi in lvi.SubItems) {
									sb.AppendFormat("{1}\"{0}\"",lvsi.Text, ";");
									bfirst = false;
								}
								sw.WriteLine(sb.ToString());
							}
						}
						sw.Close();
					}
				} catch (Exception ex) {
					MessageBox.Show(ex.ToString());                    
				}
			}
		}

		private void tsBtnChartDrucken_Click(object sender, EventArgs e) {
			// Passing true shows the print dialog before printing the chart.
			this.chart1.Printing.Print(true);
		}

		/// <summary>
		/// Rebuilds the chart from the value group chosen in tscbWerte4Statistik. Each breakdown
		/// entry and period row becomes one series, and the unit labels are turned into integer X
		/// keys so that the points come out in time order.
		/// </summary>
		private void fillChartData() {
			chart1.Series.Clear();
			chart1.Titles.Clear();
			if (tscbWerte4Statistik.SelectedItem != null) {
				// Maps month labels to month numbers for sorting, and htMonth maps them back for
				// the axis labels. The keys have to match the labels stored for monthly units.
				Hashtable htMonatx = new Hashtable();
				htMonatx.Add("Jan", 1);
				htMonatx.Add("Feb", 2);
				htMonatx.Add("Mrz", 3);
				htMonatx.Add("Apr", 4);
				htMonatx.Add("Mai", 5);
				htMonatx.Add("Jun", 6);
				htMonatx.Add("Jul", 7);
				htMonatx.Add("Aug", 8);
				htMonatx.Add("Sep", 9);
				htMonatx.Add("Okt", 10);
				htMonatx.Add("Nov", 11);
				htMonatx.Add("Dez", 12);

				Hashtable htMonth = new Hashtable();
				htMonth.Add(1, "Jan");
				htMonth.Add(2, "Feb");
				htMonth.Add(3, "Mrz");
				htMonth.Add(4, "Apr");
				htMonth.Add(5, "Mai");
				htMonth.Add(6, "Jun");
				htMonth.Add(7, "Jul");
				htMonth.Add(8, "Aug");
				htMonth.Add(9, "Sep");
				htMonth.Add(10, "Okt");
				htMonth.Add(11, "Nov");
				htMonth.Add(12, "Dez");

				// Weekday numbers follow DayOfWeek, with Sunday as 0, matching the digit in the
				// "digit:name" labels.
				Hashtable htWt = new Hashtable();
				htWt.Add(1, "Mo");
				htWt.Add(2, "Di");
				htWt.Add(3, "Mi");
				htWt.Add(4, "Do");
				htWt.Add(5, "Fr");
				htWt.Add(6, "Sa");
				htWt.Add(0, "So");

				// m_htData is the group's Hashtable that fillListView attached to the selector
				// entry.
				Hashtable ht = ((ComboValue)tscbWerte4Statistik.SelectedItem).m_htData;
				if (ht != null) {
					string sVal = ((ComboValue)tscbWerte4Statistik.SelectedItem).Bezeichnung;
					chart1.Titles.Add(sVal);
					chart1.Palette = ChartColorPalette.EarthTones;
					foreach (DictionaryEntry de in ht) {
						foreach (KeyValuePair<string, SortedDictionary<string, double>> kvpD in (SortedDictionary<string, SortedDictionary<string, double>>)de.Value) {
							Series ser = null;
							// With more than one breakdown entry the series name is "entry
							// [period]"; with one entry the period label alone is enough.
							if (ht.Count > 1) {
								ser = chart1.Series.Add((string)de.Key+" ["+kvpD.Key+"]");
							} else {
								ser = chart1.Series.Add(kvpD.Key);
							}
							if (tscbChartType.SelectedItem != null) {
								// Falls back to a bar chart when no type is selected.
								ser.ChartType = ((ComboValue)tscbChartType.SelectedItem).m_ctvalue;
							} else {
								ser.ChartType = SeriesChartType.Bar;
							}
							ser.XAxisType = AxisType.Secondary;
							ser.YAxisType = AxisType.Primary;
							ser.IsValueShownAsLabel = true;
							// IsXValueIndexed spaces the points evenly by position, so gaps in the
							// keys, such as missing weeks, leave no holes.
							ser.IsXValueIndexed = true;
						
							SortedDictionary<string,double> hlp = kvpD.Value;

							#region Daten in sortierte Hashtable packen (kleinster Wert = 1)
							// sTyp is set by whichever recognised label came last and then formats
							// every point of the series.
							string sTyp = "";
							SortedDictionary<int, double> sorted = new SortedDictionary<int, double>();
							foreach (KeyValuePair<string, double> kvpDValue in hlp) {
								int iKey = 0;
								if (kvpDValue.Key.StartsWith("KW")) {
									// "KW 12" gives key 12.
									iKey = Int32.Parse(kvpDValue.Key.Replace("KW","").Trim());
									sTyp = "KW";
									sorted.Add(iKey, kvpDValue.Value);
								} else if (htMonatx.ContainsKey(kvpDValue.Key)) {
									iKey = (int)htMonatx[kvpDValue.Key];
									sTyp = "Monat";
									sorted.Add(iKey, kvpDValue.Value);
								} else if (kvpDValue.Key.Length > 0 && (kvpDValue.Key.Substring(1,1).Equals(":"))) { // mit Elementbezeichnung
									try {
										// A label with ":" as its second character is a weekday;
										// its first digit becomes the key, and a non-digit is
										// skipped.
										iKey = Int32.Parse(kvpDValue.Key.Substring(0,1));
										sTyp = "Wt";
										sorted.Add(iKey,  kvpDValue.Value);
									} catch (FormatException) {
									}
								} else if (kvpDValue.Key.Length > 0 && (kvpDValue.Key.Substring(2,1).Equals(".") && kvpDValue.Key.Substring(5,1).Equals("."))) {
									// A "dd.mm." label becomes "1" + month + day as the key:
									// "24.12." gives 11224. The leading 1 keeps leading zeros, and
									// ordering goes by month and then day.
									try {
										iKey = Int32.Parse(String.Format("1{0}{1}", kvpDValue.Key.Substring(3,2), kvpDValue.Key.Substring(0,2)));
										sTyp = "Tag";
										sorted.Add(iKey,  kvpDValue.Value);
									} catch (FormatException) {
									}
								} else {
									// Any other label is used as a number if it parses, for
									// example a year. An empty label is the whole period and gets
									// key 0 and the type "Zeitraum".
									if (kvpDValue.Key.Length > 0) {
										try {
											iKey = Int32.Parse(kvpDValue.Key);
											sorted.Add(iKey,  kvpDValue.Value);
										} catch (FormatException) {
										}
									} else {
										sTyp = "Zeitraum";
										sorted.Add(0, kvpDValue.Value);
									}
								}
							}
							#endregion
							DataPoint dp = null;
							#region Diagramm mit Daten fuellen
							// SortedDictionary yields the points in ascending key order.
							foreach (KeyValuePair<int, double> kvpValue in sorted) {
							    if (sTyp.Equals("KW")) {
							    	dp = new DataPoint();
							        dp.AxisLabel = String.Format("{0} {1}",sTyp, kvpValue.Key);
							        dp.XValue = kvpValue.Key;
							        dp.SetValueY(kvpValue.Value);
							        ser.Points.Add(dp);
							    } else if (sTyp.Equals("Monat")) {
							    	dp = new DataPoint();
							        dp.AxisLabel = String.Format("{0}", htMonth[kvpValue.Key]);
							        dp.XValue = kvpValue.Key;
							        dp.SetValueY(kvpValue.Value);
							        ser.Points.Add(dp);
							    } else if (sTyp.Equals("Wt")) {
							    	dp = new DataPoint();
							        dp.AxisLabel = String.Format("{0}", htWt[kvpValue.Key]);
							        dp.XValue = kvpValue.Key;
							        dp.SetValueY(kvpValue.Value);
							        ser.Points.Add(dp);
							    } else if (sTyp.Equals("Tag")) {
							    	dp = new DataPoint();
							        string h = String.Format("{0}",kvpValue.Key);
							        // Turns the day key back into a label: "11224" gives "24" +
							        // "." + "12".
							        dp.AxisLabel = h.Substring(3,2) + "." + h.Substring(1,2);
							        dp.XValue = kvpValue.Key;
							        dp.SetValueY(kvpValue.Value);
							        ser.Points.Add(dp);
							    } else {
							        // Unrecognised types such as years get a plain point without a
							        // custom axis label.
							        ser.Points.AddXY(kvpValue.Key, (double)kvpValue.Value);
							    }
							}
							#endregion
						}
					}
				}
			}
		}

		private void tscbChartType_SelectedIndexChanged(object sender, EventArgs e) {
			// Changes only the type of the existing series, without rebuilding the data, and does
			// nothing while the constructor runs.
			if (bLoading) return;
			if (tscbChartType.SelectedItem != null && chart1.Series.Count > 0) {
				foreach (Series ser in chart1.Series) {
					ser.ChartType = ((ComboValue)tscbChartType.SelectedItem).m_ctvalue;
				}
			}
		}

		private void tscbWerte4Statistik_SelectedIndexChanged(object sender, EventArgs e) {
			// Every selection change rebuilds the series and the title from the chosen group.
			fillChartData();
		}

		private void labelPreisgruppe_Click (object sender, EventArgs e) {
			// Same toggle as the other filter headers; the expanded height is 200.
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
		/// <summary> Preisgruppenauswahl-Liste mit Preisgruppen fuellen </summary>
		private void fillPreisgruppen () {
			// Price groups of the current Mandant; each Id is compared with the booking position's
			// Preisgruppe.
			List<PreisgruppeStruct> hlist = pgb.getPreisgruppen(m_f.getCurrentMandant());
			foreach (PreisgruppeStruct h in hlist) {
				clbPreisgruppen.Items.Add(new ComboValue(h.Bezeichnung, h.Id));
			}
		}
		#endregion

		#region Windows Form Designer generated code
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer's components container, which owns the image list and the
			// timer, before the base class cleans up.
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Designer layout. It sets the 200 ms timer interval, starts the comparison pickers
		/// disabled and the filter headers with ImageIndex 1, and wires all event handlers. It must
		/// run before the constructor touches any control.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatistikAufenthalt));
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.CustomLabel customLabel1 = new System.Windows.Forms.DataVisualization.Charting.CustomLabel();
			System.Windows.Forms.DataVisualization.Charting.StripLine stripLine1 = new System.Windows.Forms.DataVisualization.Charting.StripLine();
			System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cbMitReservierungen = new System.Windows.Forms.CheckBox();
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
			this.panelReiseveranstalter = new System.Windows.Forms.Panel();
			this.clbReiseveranstalter = new System.Windows.Forms.CheckedListBox();
			this.labelReiseveranstalter = new System.Windows.Forms.Label();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panelBuchungskanal = new System.Windows.Forms.Panel();
			this.clbBuchungskanal = new System.Windows.Forms.CheckedListBox();
			this.labelBuchungskanal = new System.Windows.Forms.Label();
			this.panelLeistungen = new System.Windows.Forms.Panel();
			this.clbLeistungen = new System.Windows.Forms.CheckedListBox();
			this.labelLeistungen = new System.Windows.Forms.Label();
			this.panelArrangement = new System.Windows.Forms.Panel();
			this.clbArrangementauswahl = new System.Windows.Forms.CheckedListBox();
			this.labelArrangement = new System.Windows.Forms.Label();
			this.panelLand = new System.Windows.Forms.Panel();
			this.clbLandauswahl = new System.Windows.Forms.CheckedListBox();
			this.labelLand = new System.Windows.Forms.Label();
			this.panelBundesland = new System.Windows.Forms.Panel();
			this.clbBundeslandauswahl = new System.Windows.Forms.CheckedListBox();
			this.cbLandauswahl = new System.Windows.Forms.ComboBox();
			this.labelBundesland = new System.Windows.Forms.Label();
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
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tpGesamt = new System.Windows.Forms.TabPage();
			this.lvDaten = new System.Windows.Forms.ListView();
			this.colSchluesselung = new System.Windows.Forms.ColumnHeader();
			this.colZeitraum = new System.Windows.Forms.ColumnHeader();
			this.colSumme = new System.Windows.Forms.ColumnHeader();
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
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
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
			this.timerGasteingabe = new System.Windows.Forms.Timer(this.components);
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelReiseveranstalter.SuspendLayout();
			this.panelBuchungskanal.SuspendLayout();
			this.panelLeistungen.SuspendLayout();
			this.panelArrangement.SuspendLayout();
			this.panelLand.SuspendLayout();
			this.panelBundesland.SuspendLayout();
			this.panelGast.SuspendLayout();
			this.panelWerbesource.SuspendLayout();
			this.panelPreisgruppen.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tpGesamt.SuspendLayout();
			this.toolStrip3.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.tpDiagramm.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
			this.toolStrip2.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.flowLayoutPanel1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
			this.splitContainer1.Panel2.Controls.Add(this.toolStrip1);
			this.splitContainer1.Size = new System.Drawing.Size(1253, 971);
			this.splitContainer1.SplitterDistance = 238;
			this.splitContainer1.TabIndex = 0;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.panel1);
			this.flowLayoutPanel1.Controls.Add(this.panelReiseveranstalter);
			this.flowLayoutPanel1.Controls.Add(this.panelBuchungskanal);
			this.flowLayoutPanel1.Controls.Add(this.panelLeistungen);
			this.flowLayoutPanel1.Controls.Add(this.panelArrangement);
			this.flowLayoutPanel1.Controls.Add(this.panelLand);
			this.flowLayoutPanel1.Controls.Add(this.panelBundesland);
			this.flowLayoutPanel1.Controls.Add(this.panelGast);
			this.flowLayoutPanel1.Controls.Add(this.panelWerbesource);
			this.flowLayoutPanel1.Controls.Add(this.panelPreisgruppen);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(238, 971);
			this.flowLayoutPanel1.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.cbMitReservierungen);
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
			this.panel1.Size = new System.Drawing.Size(217, 206);
			this.panel1.TabIndex = 8;
			// 
			// cbMitReservierungen
			// 
			this.cbMitReservierungen.AutoSize = true;
			this.cbMitReservierungen.Location = new System.Drawing.Point(27, 182);
			this.cbMitReservierungen.Name = "cbMitReservierungen";
			this.cbMitReservierungen.Size = new System.Drawing.Size(190, 21);
			this.cbMitReservierungen.TabIndex = 13;
			this.cbMitReservierungen.Text = "Reservierungen einbeziehen";
			this.cbMitReservierungen.UseVisualStyleBackColor = true;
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
			this.label3.Location = new System.Drawing.Point(10, 153);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 17);
			this.label3.TabIndex = 7;
			this.label3.Text = "Intervall:";
			// 
			// cbIntervallAuswahl
			// 
			this.cbIntervallAuswahl.FormattingEnabled = true;
			this.cbIntervallAuswahl.Location = new System.Drawing.Point(69, 150);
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
			// panelReiseveranstalter
			// 
			this.panelReiseveranstalter.Controls.Add(this.clbReiseveranstalter);
			this.panelReiseveranstalter.Controls.Add(this.labelReiseveranstalter);
			this.panelReiseveranstalter.Location = new System.Drawing.Point(3, 215);
			this.panelReiseveranstalter.Name = "panelReiseveranstalter";
			this.panelReiseveranstalter.Size = new System.Drawing.Size(217, 57);
			this.panelReiseveranstalter.TabIndex = 9;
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
			this.labelReiseveranstalter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "minus.gif");
			this.imageList1.Images.SetKeyName(1, "plus.gif");
			// 
			// panelBuchungskanal
			// 
			this.panelBuchungskanal.Controls.Add(this.clbBuchungskanal);
			this.panelBuchungskanal.Controls.Add(this.labelBuchungskanal);
			this.panelBuchungskanal.Location = new System.Drawing.Point(3, 278);
			this.panelBuchungskanal.Name = "panelBuchungskanal";
			this.panelBuchungskanal.Size = new System.Drawing.Size(217, 56);
			this.panelBuchungskanal.TabIndex = 11;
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
			this.labelBuchungskanal.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
			this.panelLeistungen.Location = new System.Drawing.Point(3, 340);
			this.panelLeistungen.Name = "panelLeistungen";
			this.panelLeistungen.Size = new System.Drawing.Size(217, 56);
			this.panelLeistungen.TabIndex = 12;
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
			this.labelLeistungen.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
			// panelArrangement
			// 
			this.panelArrangement.Controls.Add(this.clbArrangementauswahl);
			this.panelArrangement.Controls.Add(this.labelArrangement);
			this.panelArrangement.Location = new System.Drawing.Point(3, 402);
			this.panelArrangement.Name = "panelArrangement";
			this.panelArrangement.Size = new System.Drawing.Size(217, 62);
			this.panelArrangement.TabIndex = 16;
			// 
			// clbArrangementauswahl
			// 
			this.clbArrangementauswahl.CheckOnClick = true;
			this.clbArrangementauswahl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.clbArrangementauswahl.FormattingEnabled = true;
			this.clbArrangementauswahl.Location = new System.Drawing.Point(0, 34);
			this.clbArrangementauswahl.Name = "clbArrangementauswahl";
			this.clbArrangementauswahl.Size = new System.Drawing.Size(217, 28);
			this.clbArrangementauswahl.TabIndex = 5;
			this.clbArrangementauswahl.Visible = false;
			// 
			// labelArrangement
			// 
			this.labelArrangement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelArrangement.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelArrangement.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.labelArrangement.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelArrangement.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelArrangement.ImageIndex = 1;
			this.labelArrangement.ImageList = this.imageList1;
			this.labelArrangement.Location = new System.Drawing.Point(0, 0);
			this.labelArrangement.Name = "labelArrangement";
			this.labelArrangement.Size = new System.Drawing.Size(217, 34);
			this.labelArrangement.TabIndex = 4;
			this.labelArrangement.Text = "Arrangement";
			this.labelArrangement.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelArrangement.Click += new System.EventHandler(this.labelArrangement_Click);
			// 
			// panelLand
			// 
			this.panelLand.Controls.Add(this.clbLandauswahl);
			this.panelLand.Controls.Add(this.labelLand);
			this.panelLand.Location = new System.Drawing.Point(3, 470);
			this.panelLand.Name = "panelLand";
			this.panelLand.Size = new System.Drawing.Size(217, 57);
			this.panelLand.TabIndex = 13;
			// 
			// clbLandauswahl
			// 
			this.clbLandauswahl.CheckOnClick = true;
			this.clbLandauswahl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.clbLandauswahl.FormattingEnabled = true;
			this.clbLandauswahl.Location = new System.Drawing.Point(0, 34);
			this.clbLandauswahl.Name = "clbLandauswahl";
			this.clbLandauswahl.Size = new System.Drawing.Size(217, 23);
			this.clbLandauswahl.TabIndex = 5;
			this.clbLandauswahl.Visible = false;
			// 
			// labelLand
			// 
			this.labelLand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelLand.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelLand.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.labelLand.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelLand.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelLand.ImageIndex = 1;
			this.labelLand.ImageList = this.imageList1;
			this.labelLand.Location = new System.Drawing.Point(0, 0);
			this.labelLand.Name = "labelLand";
			this.labelLand.Size = new System.Drawing.Size(217, 34);
			this.labelLand.TabIndex = 4;
			this.labelLand.Text = "Länder";
			this.labelLand.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelLand.Click += new System.EventHandler(this.labelLand_Click);
			// 
			// panelBundesland
			// 
			this.panelBundesland.Controls.Add(this.clbBundeslandauswahl);
			this.panelBundesland.Controls.Add(this.cbLandauswahl);
			this.panelBundesland.Controls.Add(this.labelBundesland);
			this.panelBundesland.Location = new System.Drawing.Point(3, 533);
			this.panelBundesland.Name = "panelBundesland";
			this.panelBundesland.Size = new System.Drawing.Size(217, 139);
			this.panelBundesland.TabIndex = 14;
			// 
			// clbBundeslandauswahl
			// 
			this.clbBundeslandauswahl.CheckOnClick = true;
			this.clbBundeslandauswahl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.clbBundeslandauswahl.FormattingEnabled = true;
			this.clbBundeslandauswahl.Location = new System.Drawing.Point(0, 59);
			this.clbBundeslandauswahl.Name = "clbBundeslandauswahl";
			this.clbBundeslandauswahl.Size = new System.Drawing.Size(217, 80);
			this.clbBundeslandauswahl.TabIndex = 7;
			this.clbBundeslandauswahl.Visible = false;
			// 
			// cbLandauswahl
			// 
			this.cbLandauswahl.Dock = System.Windows.Forms.DockStyle.Top;
			this.cbLandauswahl.FormattingEnabled = true;
			this.cbLandauswahl.Location = new System.Drawing.Point(0, 34);
			this.cbLandauswahl.Name = "cbLandauswahl";
			this.cbLandauswahl.Size = new System.Drawing.Size(217, 25);
			this.cbLandauswahl.TabIndex = 5;
			this.cbLandauswahl.Visible = false;
			this.cbLandauswahl.SelectedIndexChanged += new System.EventHandler(this.cbLandauswahl_SelectedIndexChanged);
			// 
			// labelBundesland
			// 
			this.labelBundesland.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelBundesland.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelBundesland.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.labelBundesland.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelBundesland.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelBundesland.ImageIndex = 1;
			this.labelBundesland.ImageList = this.imageList1;
			this.labelBundesland.Location = new System.Drawing.Point(0, 0);
			this.labelBundesland.Name = "labelBundesland";
			this.labelBundesland.Size = new System.Drawing.Size(217, 34);
			this.labelBundesland.TabIndex = 4;
			this.labelBundesland.Text = "Bundesländer";
			this.labelBundesland.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelBundesland.Click += new System.EventHandler(this.labelBundesland_Click);
			// 
			// panelGast
			// 
			this.panelGast.Controls.Add(this.clbGastauswahl);
			this.panelGast.Controls.Add(this.tbGastsuche);
			this.panelGast.Controls.Add(this.labelGast);
			this.panelGast.Location = new System.Drawing.Point(3, 678);
			this.panelGast.Name = "panelGast";
			this.panelGast.Size = new System.Drawing.Size(217, 121);
			this.panelGast.TabIndex = 10;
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
			this.labelGast.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
			this.panelWerbesource.Location = new System.Drawing.Point(3, 805);
			this.panelWerbesource.Name = "panelWerbesource";
			this.panelWerbesource.Size = new System.Drawing.Size(217, 62);
			this.panelWerbesource.TabIndex = 15;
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
			this.labelWerbesource.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
			this.panelPreisgruppen.Location = new System.Drawing.Point(3, 873);
			this.panelPreisgruppen.Name = "panelPreisgruppen";
			this.panelPreisgruppen.Size = new System.Drawing.Size(217, 62);
			this.panelPreisgruppen.TabIndex = 17;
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
			this.labelPreisgruppe.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tpGesamt);
			this.tabControl1.Controls.Add(this.tpDiagramm);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 27);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(1011, 944);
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
			this.tpGesamt.Size = new System.Drawing.Size(1003, 914);
			this.tpGesamt.TabIndex = 0;
			this.tpGesamt.Text = "Umsatzauswertung";
			this.tpGesamt.UseVisualStyleBackColor = true;
			// 
			// lvDaten
			// 
			this.lvDaten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSchluesselung,
            this.colZeitraum,
            this.colSumme});
			this.lvDaten.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvDaten.FullRowSelect = true;
			this.lvDaten.GridLines = true;
			this.lvDaten.HideSelection = false;
			this.lvDaten.Location = new System.Drawing.Point(3, 28);
			this.lvDaten.Name = "lvDaten";
			this.lvDaten.Size = new System.Drawing.Size(997, 860);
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
			this.toolStrip3.Size = new System.Drawing.Size(997, 25);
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
            this.progressBar1});
			this.statusStrip1.Location = new System.Drawing.Point(3, 888);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(997, 23);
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
			// tpDiagramm
			// 
			this.tpDiagramm.Controls.Add(this.chart1);
			this.tpDiagramm.Controls.Add(this.toolStrip2);
			this.tpDiagramm.Location = new System.Drawing.Point(4, 25);
			this.tpDiagramm.Name = "tpDiagramm";
			this.tpDiagramm.Size = new System.Drawing.Size(1003, 913);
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
			this.chart1.Size = new System.Drawing.Size(1003, 888);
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
			this.toolStrip2.Size = new System.Drawing.Size(1003, 25);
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
			this.tscbWerte4Statistik.Size = new System.Drawing.Size(200, 25);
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
			// toolStrip1
			// 
			this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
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
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(1011, 27);
			this.toolStrip1.TabIndex = 3;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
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
			// timerGasteingabe
			// 
			this.timerGasteingabe.Interval = 200;
			this.timerGasteingabe.Tick += new System.EventHandler(this.timerGasteingabe_Tick);
			// 
			// StatistikAufenthalt
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1253, 971);
			this.Controls.Add(this.splitContainer1);
			this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "StatistikAufenthalt";
			this.Text = "Aufenthalt-Statistik";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StatistikAufenthalt_FormClosing);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panelReiseveranstalter.ResumeLayout(false);
			this.panelBuchungskanal.ResumeLayout(false);
			this.panelLeistungen.ResumeLayout(false);
			this.panelArrangement.ResumeLayout(false);
			this.panelLand.ResumeLayout(false);
			this.panelBundesland.ResumeLayout(false);
			this.panelGast.ResumeLayout(false);
			this.panelGast.PerformLayout();
			this.panelWerbesource.ResumeLayout(false);
			this.panelPreisgruppen.ResumeLayout(false);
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
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
