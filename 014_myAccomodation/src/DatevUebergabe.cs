/*
 * Lists a client's invoices not yet passed to DATEV for a chosen document date range, exports them
 * and marks finished transfers. The constructor derives the range from the last stored export and
 * fills both lists. Ermitteln reloads the invoices, and Exportieren hands lvDaten and lvMeldungen
 * to DatevExport. Integriert updates the invoices of the selected transfers. One RechkopfBean and
 * one DatevExporteBean serve all these steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation
{
	/// <summary>
	/// DATEV-Übergabe: listet die Rechnungen des Mandanten, deren Belegdatum im Zeitraum liegt und
	/// die noch nicht an DATEV übergeben sind, schreibt für sie Buchungsstapel und Debitoren
	/// (DatevExport) und vermerkt eine Übergabe, sobald sie in DATEV eingelesen ist, an ihren
	/// Rechnungen als integriert.
	/// </summary>
	public class DatevUebergabe : Form
	{
		private database m_db;
		/// <summary>
		/// Restricts both the invoice list and the export list to one client and is handed on to
		/// DatevExport.
		/// </summary>
		private int m_dMandantId;
		private int m_dUserId;
		private RechkopfBean m_rkb;
		private DatevExporteBean m_deb;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Panel panel1;
		private Label label1;
		private DateTimePicker dtpVon;
		private Label label2;
		private DateTimePicker dtpBis;
		private Label label3;
		private DateTimePicker dtpWJBeginn;
		private Label label4;
		private TextBox tbBerater;
		private Label label5;
		private TextBox tbMandant;
		private Label label6;
		private TextBox tbPfad;
		private Button btnPfad;
		private Button btnErmitteln;
		private Button btnExportieren;
		private TabControl tabControl1;
		private TabPage tpUebergabe;
		private TabPage tpExporte;
		private SplitContainer splitContainer1;
		private ListView lvDaten;
		private ColumnHeader colId;
		private ColumnHeader colRechnr;
		private ColumnHeader colDatum;
		private ColumnHeader colName;
		private ColumnHeader colDebitor;
		private ColumnHeader colBetrag;
		private ListView lvMeldungen;
		private ColumnHeader colMeldRechnung;
		private ColumnHeader colMeldPos;
		private ColumnHeader colMeldung;
		private ListView lvExporte;
		private ColumnHeader colAm;
		private ColumnHeader colVon;
		private ColumnHeader colBis;
		private ColumnHeader colDatei;
		private ColumnHeader colAnzahl;
		private ColumnHeader colSumme;
		private ColumnHeader colIntegriert;
		private Button btnIntegriert;
		private FolderBrowserDialog folderBrowserDialog1;

		/// <summary>
		/// sVz ist das vorgeschlagene Zielverzeichnis. Der Zeitraum beginnt nach dem Ende der letzten
		/// Übergabe, sonst mit dem Vormonat, und endet heute.
		/// </summary>
		public DatevUebergabe(database db, int dMandantId, string sVz, int dUserId)
		{
			// Must run first, because the following lines set controls that it creates.
			InitializeComponent();
			m_db = db;
			m_dMandantId = dMandantId;
			m_dUserId = dUserId;
			m_rkb = new RechkopfBean(m_db);
			m_deb = new DatevExporteBean(m_db);
			tbPfad.Text = sVz;
			DateTime dtLetzte = m_deb.getMaxExport();
			// A value above DateTime.MinValue means an earlier export exists; the new range starts
			// the day after it, e.g. the 15th when it ended on the 14th.
			if (dtLetzte > DateTime.MinValue)
			{
				dtpVon.Value = dtLetzte.Date.AddDays(1);
			}
			else
			{
				// Day 1 is built before going back a month, so January falls back to December of
				// the year before.
				dtpVon.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
			}
			dtpBis.Value = DateTime.Today;
			// Defaults the business year start to 1 January of the year of Von.
			dtpWJBeginn.Value = new DateTime(dtpVon.Value.Year, 1, 1);
			// fillRechnungen reads dtpVon and dtpBis, so it has to follow the date setup.
			fillRechnungen();
			fillExporte();
		}

		/// <summary>
		/// Je Rechnung eine Zeile: Id, Nummer, Belegdatum, Name, Debitor (Sammeldebitor oder
		/// 10000 + GastId), Betrag; DatevExport liest Id und Debitor daraus.
		/// </summary>
		public void fillRechnungen()
		{
			lvDaten.Items.Clear();
			// Read once per refresh: a non-empty Wert puts every invoice on that collective
			// debtor, otherwise the debtor is 10000 + GastId, e.g. GastId 42 gives 10042.
			ParameterStruct ps = new ParameterBean(m_db).get("DatevSammelDeb");
			foreach (RechkopfStruct rk in m_rkb.getRechkoepfeOnBelegDatumAndNoDatev(m_dMandantId, dtpVon.Value.Date, dtpBis.Value.Date))
			{
				ListViewItem lvi = new ListViewItem();
				lvi.Text = rk.Id.ToString();
				lvi.SubItems.Add(rk.Rechnr.ToString());
				lvi.SubItems.Add(rk.BelegDatum.ToShortDateString());
				lvi.SubItems.Add(rk.Vorname.Length > 0 ? rk.Vorname + ", " + rk.Nachname : rk.Nachname);
				lvi.SubItems.Add(ps != null && ps.Wert.Length > 0 ? ps.Wert : string.Format("{0}", 10000 + rk.GastId));
				lvi.SubItems.Add(string.Format("{0:0.00}", rk.Bruttobetrag));
				lvDaten.Items.Add(lvi);
			}
		}

		public void fillExporte()
		{
			lvExporte.Items.Clear();
			foreach (DatevExporteStruct des in m_deb.getExporte(m_dMandantId))
			{
				ListViewItem lvi = new ListViewItem();
				// The export Id kept here is cast back to int in btnIntegriert_Click.
				lvi.Tag = des.Id;
				lvi.Text = des.Am.ToShortDateString() + " " + des.Am.ToShortTimeString();
				lvi.SubItems.Add(des.Von.ToShortDateString());
				lvi.SubItems.Add(des.Bis.ToShortDateString());
				lvi.SubItems.Add(des.Verzeichnis + des.Datei);
				lvi.SubItems.Add(des.AnzRech.ToString());
				lvi.SubItems.Add(string.Format("{0:0.00}", des.SumRech));
				lvi.SubItems.Add(des.Integriert == 1 ? "ja" : "nein");
				lvExporte.Items.Add(lvi);
			}
		}

		private void btnErmitteln_Click(object sender, EventArgs e)
		{
			fillRechnungen();
		}

		/// <summary>
		/// Schreibt EXTF_Buchungsstapel_&lt;Zeit&gt;.csv und EXTF_Debitoren_&lt;Zeit&gt;.csv in das
		/// Zielverzeichnis; Hinweise zu einzelnen Positionen stehen danach in der Meldungsliste.
		/// </summary>
		private void btnExportieren_Click(object sender, EventArgs e)
		{
			string sPfad = tbPfad.Text;
			// Appends a backslash when the path has no trailing separator, so the file names can
			// be joined directly: C:\Export becomes C:\Export\.
			if (!sPfad.EndsWith("\\") && !sPfad.EndsWith("/"))
			{
				sPfad = sPfad + "\\";
			}
			// One timestamp for both file names keeps the two files of a transfer paired; it has
			// one-second resolution.
			string sZeit = string.Format("{0:yyyyMMdd_HHmmss}", DateTime.Now);
			new DatevExport().exportBuchungen(m_db, sPfad, "EXTF_Buchungsstapel_" + sZeit + ".csv", "EXTF_Debitoren_" + sZeit + ".csv",
				lvDaten, lvMeldungen, tbBerater.Text, tbMandant.Text, dtpWJBeginn.Value.Date, dtpVon.Value.Date, dtpBis.Value.Date, m_dUserId, m_dMandantId);
			// Only the export list is reloaded; the invoice list keeps its rows until Ermitteln or
			// Integriert reloads it.
			fillExporte();
		}

		/// <summary>
		/// Vermerkt die gewählte Übergabe als in DATEV eingelesen: ihre Rechnungen (und bei
		/// stornierten auch das Storno) gelten als übergeben und werden nicht mehr gelistet.
		/// </summary>
		private void btnIntegriert_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem lvi in lvExporte.SelectedItems)
			{
				// Reads the export from the database rather than from the list row, so the
				// Integriert check uses the stored state.
				DatevExporteStruct des = m_deb.get((int)lvi.Tag);
				// Transfers already marked are skipped, so a second click changes nothing.
				if (des != null && des.Integriert == 0)
				{
					foreach (DatevExporteDetailStruct dd in new DatevExporteDetailsBean(m_db).getSaetzeVonUebergabe(des.Id))
					{
						m_rkb.setIntegriert(dd.RechId, false);
						RechkopfStruct rk = m_rkb.getRechkopf(dd.RechId);
						// A Storniert other than Util.getMinDate() marks a cancelled invoice,
						// which gets a second setIntegriert call with true.
						if (rk != null && !rk.Storniert.Equals(Util.getMinDate()))
						{
							m_rkb.setIntegriert(dd.RechId, true);
						}
					}
					// Set only after all detail rows are handled, then saved under its own Id.
					des.Integriert = 1;
					m_deb.save(des, des.Id);
				}
			}
			fillExporte();
			fillRechnungen();
		}

		private void btnPfad_Click(object sender, EventArgs e)
		{
			// Opens the dialog at the current path; the text box changes only when the dialog ends
			// with OK.
			folderBrowserDialog1.SelectedPath = tbPfad.Text;
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				tbPfad.Text = folderBrowserDialog1.SelectedPath;
			}
		}

		/// <summary>
		/// Tag must hold the ToolStripItem of the window list, which is disposed when this form closes.
		/// </summary>
		private void DatevUebergabe_FormClosing(object sender, FormClosingEventArgs e)
		{
			((ToolStripItem)Tag).Dispose();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnExportieren = new System.Windows.Forms.Button();
			this.btnErmitteln = new System.Windows.Forms.Button();
			this.btnPfad = new System.Windows.Forms.Button();
			this.tbPfad = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.tbMandant = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.tbBerater = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.dtpWJBeginn = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.dtpBis = new System.Windows.Forms.DateTimePicker();
			this.label2 = new System.Windows.Forms.Label();
			this.dtpVon = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tpUebergabe = new System.Windows.Forms.TabPage();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.lvDaten = new System.Windows.Forms.ListView();
			this.colId = new System.Windows.Forms.ColumnHeader();
			this.colRechnr = new System.Windows.Forms.ColumnHeader();
			this.colDatum = new System.Windows.Forms.ColumnHeader();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colDebitor = new System.Windows.Forms.ColumnHeader();
			this.colBetrag = new System.Windows.Forms.ColumnHeader();
			this.lvMeldungen = new System.Windows.Forms.ListView();
			this.colMeldRechnung = new System.Windows.Forms.ColumnHeader();
			this.colMeldPos = new System.Windows.Forms.ColumnHeader();
			this.colMeldung = new System.Windows.Forms.ColumnHeader();
			this.tpExporte = new System.Windows.Forms.TabPage();
			this.lvExporte = new System.Windows.Forms.ListView();
			this.colAm = new System.Windows.Forms.ColumnHeader();
			this.colVon = new System.Windows.Forms.ColumnHeader();
			this.colBis = new System.Windows.Forms.ColumnHeader();
			this.colDatei = new System.Windows.Forms.ColumnHeader();
			this.colAnzahl = new System.Windows.Forms.ColumnHeader();
			this.colSumme = new System.Windows.Forms.ColumnHeader();
			this.colIntegriert = new System.Windows.Forms.ColumnHeader();
			this.btnIntegriert = new System.Windows.Forms.Button();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.panel1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tpUebergabe.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.tpExporte.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnExportieren);
			this.panel1.Controls.Add(this.btnErmitteln);
			this.panel1.Controls.Add(this.btnPfad);
			this.panel1.Controls.Add(this.tbPfad);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.tbMandant);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.tbBerater);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.dtpWJBeginn);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.dtpBis);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.dtpVon);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1008, 70);
			this.panel1.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(11, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(105, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Belegdatum von:";
			// 
			// dtpVon
			// 
			this.dtpVon.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpVon.Location = new System.Drawing.Point(120, 7);
			this.dtpVon.Name = "dtpVon";
			this.dtpVon.Size = new System.Drawing.Size(110, 22);
			this.dtpVon.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(240, 10);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(30, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "bis:";
			// 
			// dtpBis
			// 
			this.dtpBis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpBis.Location = new System.Drawing.Point(275, 7);
			this.dtpBis.Name = "dtpBis";
			this.dtpBis.Size = new System.Drawing.Size(110, 22);
			this.dtpBis.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(400, 10);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(70, 16);
			this.label3.TabIndex = 4;
			this.label3.Text = "WJ-Beginn:";
			// 
			// dtpWJBeginn
			// 
			this.dtpWJBeginn.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpWJBeginn.Location = new System.Drawing.Point(475, 7);
			this.dtpWJBeginn.Name = "dtpWJBeginn";
			this.dtpWJBeginn.Size = new System.Drawing.Size(110, 22);
			this.dtpWJBeginn.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(600, 10);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(75, 16);
			this.label4.TabIndex = 6;
			this.label4.Text = "Berater-Nr.:";
			// 
			// tbBerater
			// 
			this.tbBerater.Location = new System.Drawing.Point(680, 7);
			this.tbBerater.Name = "tbBerater";
			this.tbBerater.Size = new System.Drawing.Size(90, 22);
			this.tbBerater.TabIndex = 7;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(780, 10);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(90, 16);
			this.label5.TabIndex = 8;
			this.label5.Text = "Mandanten-Nr.:";
			// 
			// tbMandant
			// 
			this.tbMandant.Location = new System.Drawing.Point(875, 7);
			this.tbMandant.Name = "tbMandant";
			this.tbMandant.Size = new System.Drawing.Size(90, 22);
			this.tbMandant.TabIndex = 9;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(11, 42);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 16);
			this.label6.TabIndex = 10;
			this.label6.Text = "Verzeichnis:";
			// 
			// tbPfad
			// 
			this.tbPfad.Location = new System.Drawing.Point(120, 39);
			this.tbPfad.Name = "tbPfad";
			this.tbPfad.Size = new System.Drawing.Size(465, 22);
			this.tbPfad.TabIndex = 11;
			// 
			// btnPfad
			// 
			this.btnPfad.Location = new System.Drawing.Point(590, 37);
			this.btnPfad.Name = "btnPfad";
			this.btnPfad.Size = new System.Drawing.Size(30, 25);
			this.btnPfad.TabIndex = 12;
			this.btnPfad.Text = "...";
			this.btnPfad.UseVisualStyleBackColor = true;
			this.btnPfad.Click += new System.EventHandler(this.btnPfad_Click);
			// 
			// btnErmitteln
			// 
			this.btnErmitteln.Location = new System.Drawing.Point(680, 37);
			this.btnErmitteln.Name = "btnErmitteln";
			this.btnErmitteln.Size = new System.Drawing.Size(100, 25);
			this.btnErmitteln.TabIndex = 13;
			this.btnErmitteln.Text = "Ermitteln";
			this.btnErmitteln.UseVisualStyleBackColor = true;
			this.btnErmitteln.Click += new System.EventHandler(this.btnErmitteln_Click);
			// 
			// btnExportieren
			// 
			this.btnExportieren.Location = new System.Drawing.Point(790, 37);
			this.btnExportieren.Name = "btnExportieren";
			this.btnExportieren.Size = new System.Drawing.Size(100, 25);
			this.btnExportieren.TabIndex = 14;
			this.btnExportieren.Text = "Exportieren";
			this.btnExportieren.UseVisualStyleBackColor = true;
			this.btnExportieren.Click += new System.EventHandler(this.btnExportieren_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tpUebergabe);
			this.tabControl1.Controls.Add(this.tpExporte);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 70);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(1008, 491);
			this.tabControl1.TabIndex = 1;
			// 
			// tpUebergabe
			// 
			this.tpUebergabe.Controls.Add(this.splitContainer1);
			this.tpUebergabe.Location = new System.Drawing.Point(4, 25);
			this.tpUebergabe.Name = "tpUebergabe";
			this.tpUebergabe.Size = new System.Drawing.Size(1000, 462);
			this.tpUebergabe.TabIndex = 0;
			this.tpUebergabe.Text = "Übergabe";
			this.tpUebergabe.UseVisualStyleBackColor = true;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.lvDaten);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.lvMeldungen);
			this.splitContainer1.Size = new System.Drawing.Size(1000, 462);
			this.splitContainer1.SplitterDistance = 300;
			this.splitContainer1.TabIndex = 0;
			// 
			// lvDaten
			// 
			this.lvDaten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colId,
            this.colRechnr,
            this.colDatum,
            this.colName,
            this.colDebitor,
            this.colBetrag});
			this.lvDaten.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvDaten.FullRowSelect = true;
			this.lvDaten.GridLines = true;
			this.lvDaten.HideSelection = false;
			this.lvDaten.Location = new System.Drawing.Point(0, 0);
			this.lvDaten.Name = "lvDaten";
			this.lvDaten.Size = new System.Drawing.Size(1000, 300);
			this.lvDaten.TabIndex = 0;
			this.lvDaten.UseCompatibleStateImageBehavior = false;
			this.lvDaten.View = System.Windows.Forms.View.Details;
			// 
			// colId
			// 
			this.colId.Text = "Id";
			this.colId.Width = 60;
			// 
			// colRechnr
			// 
			this.colRechnr.Text = "Rechnung";
			this.colRechnr.Width = 100;
			// 
			// colDatum
			// 
			this.colDatum.Text = "Belegdatum";
			this.colDatum.Width = 100;
			// 
			// colName
			// 
			this.colName.Text = "Name";
			this.colName.Width = 250;
			// 
			// colDebitor
			// 
			this.colDebitor.Text = "Debitor";
			this.colDebitor.Width = 100;
			// 
			// colBetrag
			// 
			this.colBetrag.Text = "Betrag";
			this.colBetrag.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colBetrag.Width = 100;
			// 
			// lvMeldungen
			// 
			this.lvMeldungen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colMeldRechnung,
            this.colMeldPos,
            this.colMeldung});
			this.lvMeldungen.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvMeldungen.FullRowSelect = true;
			this.lvMeldungen.GridLines = true;
			this.lvMeldungen.Location = new System.Drawing.Point(0, 0);
			this.lvMeldungen.Name = "lvMeldungen";
			this.lvMeldungen.Size = new System.Drawing.Size(1000, 158);
			this.lvMeldungen.TabIndex = 0;
			this.lvMeldungen.UseCompatibleStateImageBehavior = false;
			this.lvMeldungen.View = System.Windows.Forms.View.Details;
			// 
			// colMeldRechnung
			// 
			this.colMeldRechnung.Text = "Rechnung (Id)";
			this.colMeldRechnung.Width = 100;
			// 
			// colMeldPos
			// 
			this.colMeldPos.Text = "Position";
			this.colMeldPos.Width = 70;
			// 
			// colMeldung
			// 
			this.colMeldung.Text = "Meldung";
			this.colMeldung.Width = 700;
			// 
			// tpExporte
			// 
			this.tpExporte.Controls.Add(this.lvExporte);
			this.tpExporte.Controls.Add(this.btnIntegriert);
			this.tpExporte.Location = new System.Drawing.Point(4, 25);
			this.tpExporte.Name = "tpExporte";
			this.tpExporte.Size = new System.Drawing.Size(1000, 462);
			this.tpExporte.TabIndex = 1;
			this.tpExporte.Text = "Bisherige Übergaben";
			this.tpExporte.UseVisualStyleBackColor = true;
			// 
			// lvExporte
			// 
			this.lvExporte.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colAm,
            this.colVon,
            this.colBis,
            this.colDatei,
            this.colAnzahl,
            this.colSumme,
            this.colIntegriert});
			this.lvExporte.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvExporte.FullRowSelect = true;
			this.lvExporte.GridLines = true;
			this.lvExporte.HideSelection = false;
			this.lvExporte.Location = new System.Drawing.Point(0, 0);
			this.lvExporte.Name = "lvExporte";
			this.lvExporte.Size = new System.Drawing.Size(1000, 427);
			this.lvExporte.TabIndex = 0;
			this.lvExporte.UseCompatibleStateImageBehavior = false;
			this.lvExporte.View = System.Windows.Forms.View.Details;
			// 
			// colAm
			// 
			this.colAm.Text = "Übergabe am";
			this.colAm.Width = 130;
			// 
			// colVon
			// 
			this.colVon.Text = "von";
			this.colVon.Width = 90;
			// 
			// colBis
			// 
			this.colBis.Text = "bis";
			this.colBis.Width = 90;
			// 
			// colDatei
			// 
			this.colDatei.Text = "Datei";
			this.colDatei.Width = 400;
			// 
			// colAnzahl
			// 
			this.colAnzahl.Text = "Rechnungen";
			this.colAnzahl.Width = 90;
			// 
			// colSumme
			// 
			this.colSumme.Text = "Summe";
			this.colSumme.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colSumme.Width = 100;
			// 
			// colIntegriert
			// 
			this.colIntegriert.Text = "integriert";
			this.colIntegriert.Width = 70;
			// 
			// btnIntegriert
			// 
			this.btnIntegriert.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnIntegriert.Location = new System.Drawing.Point(0, 427);
			this.btnIntegriert.Name = "btnIntegriert";
			this.btnIntegriert.Size = new System.Drawing.Size(1000, 35);
			this.btnIntegriert.TabIndex = 1;
			this.btnIntegriert.Text = "Gewählte Übergabe als in DATEV integriert vermerken";
			this.btnIntegriert.UseVisualStyleBackColor = true;
			this.btnIntegriert.Click += new System.EventHandler(this.btnIntegriert_Click);
			// 
			// DatevUebergabe
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1008, 561);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "DatevUebergabe";
			this.Text = "DATEV-Export";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DatevUebergabe_FormClosing);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tpUebergabe.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.tpExporte.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
