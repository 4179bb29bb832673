/*
 * Windows form that picks guest addresses of the current mandant by combining optional criteria,
 * stores the chosen guest ids under a per-user selection key and then shows, exports or uploads
 * them. Each criterion has a picture-box switch whose Tag is the int 0 when active, and
 * btnSelektieren_Click runs the matching get… query for every active one, each returning a
 * Hashtable keyed by guest id. All those tables and the pool options go to
 * GastdatenBean.getSelektion, which yields listGaeste. write2DB saves listGaeste into the
 * selektion table under labelSelektionskennung, and setSelDBEntries with refreshData reloads the
 * grid from that table for the Excel export, the CleverReach upload and the database view.
 * listGaeste, htUmsatz and htAnzAufenthalte carry state from selecting to saving, so a selection
 * must run before either save button does anything.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections.Generic;
using Janus.Windows.GridEX.Export;
using System.IO;
using CleverReachClient;

namespace myAccomodation
{
    /// <summary>
    /// Klasse zum Selektieren von Adressen aus der Gastdatei für Serienbriefe oder Werbung
    /// </summary>
    public class AdressenSelektieren : System.Windows.Forms.Form
    {
        /// <summary>
        /// Database wrapper handed in by the caller; every query in this form and every Bean
        /// created here runs through it, and AdressenSelektieren_FormClosing calls Close on it.
        /// </summary>
        private database m_db = null;
        /// <summary>
        /// Main form; supplies the current mandant id used in every query, the user info that forms
        /// part of the selection key, the licence flags, the settings for paths and server name,
        /// and the window-list entry removed on closing.
        /// </summary>
        private MainForm m_f;
        /// <summary>
        /// Guest data bean: gives the total record count shown in labelSaetzeGesamt and performs
        /// the final combination of all criterion tables in getSelektion.
        /// </summary>
        private GastdatenBean m_gb;
        private BelegungenBean m_bb;
        /// <summary>
        /// Selection-table bean used by setSelDBEntries to count stored entries for the current
        /// key; write2DB creates its own instance for resetting and saving.
        /// </summary>
        private SelektionBean m_sb;
        // SelektionObjekte mit Hashtables
        // für das Selektion wir immer nach den Keys verglichen
        // bei der Selektion ist die Gastid der key
        private Hashtable htAufenthalte;
        /// <summary>
        /// Each of these tables is null when its criterion was switched off in the last run and a
        /// possibly empty guest-id table when it ran; btnSelektieren_Click sets them all back to
        /// null at the start of every run, so no result from a previous run leaks into the next
        /// one.
        /// </summary>
        private Hashtable htAufenthaltdauer;
        private Hashtable htAngeboteZeitraum;
        private Hashtable htAngeboteErstellt;
        /// <summary>
        /// Values are the counted number of distinct stays per guest; write2DB copies them into
        /// AnzAufenthalte, or writes -1 when this table is null.
        /// </summary>
        private Hashtable htAnzAufenthalte;
        /// <summary>
        /// Values are the numeric postcode that passed the range test, not the stored text.
        /// </summary>
        private Hashtable htPlz;
        /// <summary>
        /// Values are the summed gross invoice amount per guest as double; write2DB copies them
        /// into IstUmsatz, or writes -1 when this table is null.
        /// </summary>
        private Hashtable htUmsatz;
        /// <summary>
        /// Guest ids returned by the last getSelektion call; null before the first selection, and
        /// write2DB returns at once while it is null.
        /// </summary>
        private List<int> listGaeste;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpSelektion;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbNurAnfrageadressen;
        private System.Windows.Forms.RadioButton rbNurGastadressen;
        private System.Windows.Forms.RadioButton rbAlleAdressen;
        private System.Windows.Forms.TabPage tpAdressen;
        private System.Windows.Forms.CheckBox cbMitEMail;
        private System.Windows.Forms.CheckBox cbAdresseVollstaendig;
        private System.Windows.Forms.CheckBox cbKeineBuchungssperre;
        private System.Windows.Forms.CheckBox cbKeineWerbesperre;
        private System.Windows.Forms.GroupBox groupBoxZusatzselektion;
        private System.Windows.Forms.TextBox tbPlzVon;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpAufenthaltBis;
        private System.Windows.Forms.DateTimePicker dtpAufenthaltVon;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Each pb… picture box is the on/off switch of one criterion: its Tag holds the int 0 when
        /// active (green) and 1 when inactive (red). btnSelektieren_Click casts Tag to int, so the
        /// empty-string Tag set by the designer must be replaced first, which the constructor does.
        /// </summary>
        private System.Windows.Forms.PictureBox pbAngebotZeitraum;
        private System.Windows.Forms.PictureBox pbAufenthalt;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.DateTimePicker dtpAngebotZeitraumBis;
        private System.Windows.Forms.DateTimePicker dtpAngebotZeitraumVon;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Each linkLabel… Tag holds the exclusion flag of its checklist: null when nothing was
        /// checked at the last commit, otherwise the bool taken from cbAusgewaehlteNicht when the
        /// panel was closed with btnX.
        /// </summary>
        private System.Windows.Forms.LinkLabel linkLabelReiseveranstalter;
        private System.Windows.Forms.LinkLabel linkLabelWerbesource;
        private System.Windows.Forms.LinkLabel linkLabelLand;
        private System.Windows.Forms.LinkLabel linkLabelAnrede;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tbAnzAufenthalteBis;
        private System.Windows.Forms.TextBox tbAnzAufenthalteVon;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbUmsatzBis;
        private System.Windows.Forms.TextBox tbUmsatzVon;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbPlzBis;
        /// <summary>
        /// Index 0 holds the green switch image and index 1 the red one; switchPB relies on this
        /// order to show active and inactive.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Shared panel hosting all six checklists docked over the same area; the link handlers
        /// make exactly one of them visible, and btnAlle, btnKeine and btnX act on whichever one
        /// that is.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxAuswahl;
        private System.Windows.Forms.PictureBox pbReiseveranstalter;
        private System.Windows.Forms.PictureBox pbWerbesource;
        private System.Windows.Forms.PictureBox pbLand;
        private System.Windows.Forms.PictureBox pbAnrede;
        private System.Windows.Forms.PictureBox pbUmsatz;
        private System.Windows.Forms.PictureBox pbPlz;
        private System.Windows.Forms.PictureBox pbAnzAufenthalte;
        /// <summary>
        /// Read only in btnX_Click, where it becomes the exclusion flag of the open list; the link
        /// handlers reload it from the label Tag when a list is reopened, so each list keeps its
        /// own flag.
        /// </summary>
        private System.Windows.Forms.CheckBox cbAusgewaehlteNicht;
        private System.Windows.Forms.Button btnX;
        private System.Windows.Forms.PictureBox pbAngebotErstellt;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DateTimePicker dtpAngebotErstelltBis;
        private System.Windows.Forms.DateTimePicker dtpAngebotErstelltVon;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnSelektieren;
        private System.Windows.Forms.ToolStripStatusLabel tsLabelFehler;
        /// <summary>
        /// Shows the steps inside one criterion query, with Maximum reset to that query's row
        /// count, and is also handed to getSelektion; progressBarGesamt follows the whole run in
        /// percent and is reused by write2DB as a per-guest counter.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBarEinzel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label labelSaetzeSelektiert;
        private System.Windows.Forms.Label labelSaetzeGesamt;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Its text, the value of Util.getIP() and the user id joined by a dash, is the selection
        /// key: it filters the grid query, keys every saved selektion row and becomes part of the
        /// view name.
        /// </summary>
        private System.Windows.Forms.Label labelSelektionskennung;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label labelSelDBEntries;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button btnSelektionHinzu;
        private System.Windows.Forms.Button btnAlsNeueSelektion;
        private System.Windows.Forms.ProgressBar progressBarGesamt;
        private System.Windows.Forms.DateTimePicker dtpAnzAufenthalteBis;
        private System.Windows.Forms.Label label23;
        /// <summary>
        /// When checked, getUmsatz only sums invoices that are joined to a cash book entry.
        /// </summary>
        private System.Windows.Forms.CheckBox cbKassenbuchPruefen;
        /// <summary>
        /// Invoice-year bounds for getUmsatz, filled in the constructor from 2020 up to the current
        /// year; getUmsatz reads the selected item's ComboValue.Value.
        /// </summary>
        private System.Windows.Forms.ComboBox cbRechJahrVon;
        private System.Windows.Forms.ComboBox cbRechJahrBis;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckedListBox clbAnredeAuswahl;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnKeine;
        private System.Windows.Forms.Button btnAlle;
        private System.Windows.Forms.CheckedListBox clbReiseveranstalterAuswahl;
        private System.Windows.Forms.CheckedListBox clbWerbesourceAuswahl;
        private System.Windows.Forms.CheckedListBox clbLandAuswahl;
        private System.Windows.Forms.Label labelLastchangeDBEntries;
        private System.Windows.Forms.CheckedListBox clbBuchungskanal;
        private System.Windows.Forms.PictureBox pbBuchungskanal;
        private System.Windows.Forms.LinkLabel linkLabelBuchungskanal;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ToolStripButton tsbtnViewErzeugen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.PictureBox pbGastmerkmal;
        private System.Windows.Forms.LinkLabel linkLabelGastmerkmal;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox tbAufenthaltDauerBis;
        private System.Windows.Forms.TextBox tbAufenthaltDauerVon;
        private System.Windows.Forms.PictureBox pbAufenthaltdauer;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.CheckedListBox clbGastmerkmal;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton tsbtnExportToExcel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// Janus grid bound to DataTable1; its checked rows decide which addresses the CleverReach
        /// upload sends.
        /// </summary>
        private Janus.Windows.GridEX.GridEX gridEX1;
        /// <summary>
        /// Typed dataset behind gridEX1; refreshData refills DataTable1, and the CleverReach upload
        /// reads its typed rows.
        /// </summary>
        private AdressSelektionDataSet adressSelektionDataSet1;
        private Janus.Windows.GridEX.Export.GridEXExporter gridEXExporter1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Filled with the account's group names by fillCleverReach; the selected item is passed as
        /// a string to the upload.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox tscbCleverReachGruppen;
        private System.Windows.Forms.ToolStripButton btnExport2CleverReach;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorCleverReach;
        /// <summary>
        /// Handed to ApiHandler.AdressenAnlegen so the upload can report its progress in the
        /// address tab's toolbar.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar tsProgressBar;

        /// <summary>
        /// Konstruktor zum Anzeigen des Fenster mit den "Selektieren-Funktionen"
        /// </summary>
        /// <param name="f">Referenz zum Hauptformular</param>
        /// <param name="db">Referenz zur Datenbank</param>
        public AdressenSelektieren(MainForm f, database db)
        {
            //
            // Erforderlich für die Unterstützung des Windows Form-Designers
            //
            InitializeComponent();
            //
            // Tag-Eigenschaft der Picture-Boxen auf 0 setzen,
            // anschließend wird per switchPB auf 1 (Selektion nicht aktiv) umgeschaltet
            //
            m_f = f;
            m_db = db;
            m_gb = new GastdatenBean(m_db);
            m_bb = new BelegungenBean(m_db);
            m_sb = new SelektionBean(m_db);
            pbAufenthalt.Tag = 0;
            pbAufenthaltdauer.Tag = 0;
            pbAnzAufenthalte.Tag = 0;
            pbAngebotZeitraum.Tag = 0;
            pbAngebotErstellt.Tag = 0;
            pbPlz.Tag = 0;
            pbUmsatz.Tag = 0;
            pbAnrede.Tag = 0;
            pbLand.Tag = 0;
            pbWerbesource.Tag = 0;
            pbReiseveranstalter.Tag = 0;
            pbBuchungskanal.Tag = 0;
            pbGastmerkmal.Tag = 0;
            // Buttons im Initialzustand, d.h. rote Image anzeigen
            // dabei wird Tag-Eigenschaft inkrementiert
            switchPB(pbAufenthalt);
            switchPB(pbAngebotZeitraum);
            switchPB(pbAngebotErstellt);
            switchPB(pbAnzAufenthalte);
            switchPB(pbPlz);
            switchPB(pbUmsatz);
            switchPB(pbAnrede);
            switchPB(pbLand);
            switchPB(pbWerbesource);
            switchPB(pbReiseveranstalter);
            switchPB(pbBuchungskanal);
            switchPB(pbGastmerkmal);
            switchPB(pbAufenthaltdauer);
            // Datenfelder belegen für übergreifende Prüfung
            dtpAufenthaltVon.Value = DateTime.Today.Subtract(new TimeSpan(365, 0, 0, 0)); // 1 Jahr zurück
            // Each date range starts one year back and ends today, so a criterion switched on
            // without editing covers the last twelve months.
            dtpAufenthaltBis.Value = DateTime.Today; // heute
            dtpAngebotZeitraumVon.Value = DateTime.Today.Subtract(new TimeSpan(365, 0, 0, 0)); // 1 Jahr zurück
            dtpAngebotZeitraumBis.Value = DateTime.Today; // heute
            dtpAngebotErstelltVon.Value = DateTime.Today.Subtract(new TimeSpan(365, 0, 0, 0)); // 1 Jahr zurück
            dtpAngebotErstelltBis.Value = DateTime.Today; // heute
            // Stays are counted up to today by default, since getAnzahlAufenthalte only takes
            // occupancies that ended before this date.
            dtpAnzAufenthalteBis.Value = DateTime.Today; // heute

            // Kassenbuch-Jahr Auswahl
            for (int i = 2020; i < DateTime.Today.Year+1; i++)
            {
                // The loop bound Today.Year+1 makes the current year the last item; each item
                // shows the year as text and carries it as an int value.
                cbRechJahrVon.Items.Add(new ComboValue(string.Format("{0}", i),i));
                cbRechJahrBis.Items.Add(new ComboValue(string.Format("{0}", i), i));
            }
            // Both bounds start on the first item, 2020, so by default only invoices of that year
            // count toward turnover.
            cbRechJahrVon.SelectedIndex = 0;
            cbRechJahrBis.SelectedIndex = 0;
            // Radio-Buttons
            rbAlleAdressen.Checked = true;
            // diese Listboxen unsichtbar machen
            clbAnredeAuswahl.Visible = false;
            // The checklists stay hidden until their link label is clicked; only one is shown at a
            // time inside groupBoxAuswahl.
            clbLandAuswahl.Visible = false;
            clbReiseveranstalterAuswahl.Visible = false;
            clbWerbesourceAuswahl.Visible = false;
            clbBuchungskanal.Visible = false;
            clbGastmerkmal.Visible = false;
            // diese Listboxen so machen, dass der CheckedBox auf das ganze Item reagiert
            clbAnredeAuswahl.CheckOnClick = true;
            clbLandAuswahl.CheckOnClick = true;
            clbReiseveranstalterAuswahl.CheckOnClick = true;
            clbWerbesourceAuswahl.CheckOnClick = true;
            clbBuchungskanal.CheckOnClick = true;
            clbGastmerkmal.CheckOnClick = true;
            // Selektionskennung bzw. Gesamtanzahl an Datensätze in der Datenbank
            // sowie Einträge in der Selektiontabelle ausgeben
            labelSelektionskennung.Text = String.Format("{1}-{0}", m_f.m_userinfo.Id, Util.getIP());
            labelSaetzeGesamt.Text = String.Format("{0}", m_gb.getSatzAnzahl());
            // Loads the stored entry count, the last change time and the grid rows for this key.
            setSelDBEntries();
            fillCleverReach();
        }

        /// <summary>
        /// Methode die versucht die Gruppen der CleverReach-Schnittstelle zu laden
        /// </summary>
        private void fillCleverReach() {
            // Without the CleverReach licence flag the upload button, group list and separator are
            // hidden. With it, groups are only loaded when a login is stored for the current
            // mandant; otherwise the group list stays empty and the upload button later asks for a
            // group.
            if (m_f.Lizenz.AnbindungCleverReach) {
                CleverReachLoginStruct c = new CleverReachLoginBean(m_db).getLoginOnMandantid(m_f.getCurrentMandant());
                if (c != null) {
                    // The toolstrip's inner ComboBox is handed over so GruppenHolen can fill it
                    // with the account's groups.
                    ApiHandler.GruppenHolen(c.Kundennummer, c.Benutzer, c.Passwort, tscbCleverReachGruppen.ComboBox);
                }
            } else {
                btnExport2CleverReach.Visible = false;
                tscbCleverReachGruppen.Visible = false;
                toolStripSeparatorCleverReach.Visible = false;
            }
        }

        /// <summary>
        /// Methode zum Ermitteln wieviele Datensätze in der Selektiontabelle sind
        /// vorher muss die Selektionskennung im Label vorhanden sein
        /// </summary>
        private void setSelDBEntries() {
            // Util.getMinDate serves as a sentinel: getCntEntries writes the last change time into
            // dt through ref, and if dt still equals the sentinel afterwards there is no time to
            // show, so the label is blanked.
            DateTime dt = Util.getMinDate();
            labelSelDBEntries.Text = string.Format("{0}", m_sb.getCntEntries(labelSelektionskennung.Text, ref dt));
            if (!dt.Equals(Util.getMinDate()))
            {
                labelLastchangeDBEntries.Text = string.Format("{0} {1}", dt.ToShortDateString(), dt.ToLongTimeString());
            } else
            {
                labelLastchangeDBEntries.Text = "";
            }
            // Reloads the grid too, so both callers, the constructor and write2DB, also refresh
            // the displayed addresses.
            refreshData();
        }

        /// <summary>
        /// Reloads DataTable1 from the selektion table for the current key and makes gridEX1
        /// refetch. Rows need status 0 in both selektion and gastdaten, and because the WHERE tests
        /// a.sprache = 'de', only guests whose anrede row has that language appear even though
        /// anreden is LEFT JOINed. The adapter opens the closed connection for its calls and the
        /// explicit Close afterwards ends it.
        /// </summary>
        private void refreshData()
        {
            // DataTable und DataGrid leeren
            adressSelektionDataSet1.DataTable1.Rows.Clear();
            // SqlConnection und DataAdapter erstellen und die Daten holen
            SqlConnection sqlConnection = new SqlConnection(m_db.getConnectionString());
            SqlDataAdapter adapter = new SqlDataAdapter();
            // Besides the address fields, istumsatz and anzaufenthalte come from the selektion
            // row, so the grid shows the values write2DB stored, including -1 where that criterion
            // did not run.
            string selectstring = "SELECT g.firma,g.vorname,g.nachname,g.strasse,g.plz,g.ort,a.anrede as AnredeBez,a.briefanrede,l.Deutsch,g.beruf,w.bezeichnung as WerbeSourceBez, g.konfession, g.kfzkennzeichen, g.passnummer, g.stammzimmer, g.bemerkung, g.notizintern, g.iban, g.bic, g.bank, g.buchungssperre, g.buchungssperreSeit,g.telefon,g.telefonalt,g.mobil,g.telefax,g.email,g.facebook,g.twitter,g.instagram,g.gast,g.gastSeit,g.website, a.geschlecht, a.personenanrede, s.istumsatz, s.anzaufenthalte FROM selektion s INNER JOIN gastdaten g ON s.gastid = g.id LEFT JOIN laender l ON l.LandId = g.landid LEFT JOIN anreden a ON g.anredeid = a.id LEFT JOIN werbesources w on w.id = g.werbesourceid";
            string sql = selectstring + " WHERE (a.sprache='de') AND(s.status=0) AND(g.status=0) and s.selkennung=@selkennung";
            adapter.SelectCommand = new SqlCommand(sql, sqlConnection);
            adapter.SelectCommand.Parameters.AddWithValue("@selkennung", this.labelSelektionskennung.Text);
            adapter.FillSchema(adressSelektionDataSet1, System.Data.SchemaType.Mapped);
            adapter.Fill(adressSelektionDataSet1);
            adapter.Fill(adressSelektionDataSet1.DataTable1);
            // DB verbindung schließen
            sqlConnection.Close();
            // Refetch makes the Janus grid reread the refilled table; without it the grid could
            // keep showing the old rows.
            gridEX1.Refetch();
        }

        /// <summary>
        /// Bearbeiten wenn das Fenster geschlossen werden soll
        /// </summary>
        private void AdressenSelektieren_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Datenbank schließen
            if (m_db != null)
                m_db.Close();

            // Eintrag in der Fensterliste löschen
            m_f.removeFromFensterliste((ToolStripItem)this.Tag);
        }

        /// <summary>
        /// Image der übergebenen PictureBox umschalten
        /// </summary>
        /// <param name="pb">Referenz auf die Picturebox</param>
        private void switchPB(PictureBox pb)
        {
            // An empty-string Tag, the designer default, counts like inactive and turns green with
            // Tag 0; the || short-circuit keeps the int cast away from the string. Any other Tag
            // turns red with Tag 1, which is why the constructor's 0 becomes 1. Example: Tag 1 →
            // green and 0; click again → red and 1.
            if (pb.Tag.Equals("") || (int)pb.Tag == 1)
            {
                pb.Image = imageList1.Images[0]; // gruen
                pb.Tag = 0;
            }
            else
            {
                pb.Image = imageList1.Images[1]; // rot
                pb.Tag = 1;
            }
        }
        
        /// <summary>
        /// Bearbeiten wenn auf PictureBox zum Berücksichtigen des Aufenthaltes geklickt wird
        /// </summary>
        private void pbAufenthalt_Click(object sender, System.EventArgs e)
        {
            // Each click handler only flips its switch; nothing is queried here, the state is read
            // at the next btnSelektieren_Click.
            switchPB(pbAufenthalt);
        }

        /// <summary>
        /// Bearbeiten wenn auf PictureBox zum Berücksichtigen der Anzahl Aufenthalte geklickt wird
        /// </summary>
        private void pbAnzAufenthalte_Click(object sender, System.EventArgs e)
        {
            switchPB(pbAnzAufenthalte);
        }

        /// <summary>
        /// Bearbeiten wenn auf PictureBox zum Berücksichtigen des Angebotszeitraums geklickt wird
        /// </summary>
        private void pbAngebot_Click(object sender, System.EventArgs e)
        {
            switchPB(pbAngebotZeitraum);
        }

        /// <summary>
        /// Bearbeiten wenn auf PictureBox zum Berücksichtigen der PLZ geklickt wird
        /// </summary>
        private void pbPlz_Click(object sender, System.EventArgs e)
        {
            switchPB(pbPlz);
        }

        /// <summary>
        /// Bearbeiten wenn auf PictureBox zum Berücksichtigen des Umsatzes geklickt wird
        /// </summary>
        private void pbUmsatz_Click(object sender, System.EventArgs e)
        {
            switchPB(pbUmsatz);
        }

        /// <summary>
        /// Bearbeiten wenn auf PictureBox zum Berücksichtigen der Anrede geklickt wird
        /// </summary>
        private void pbAnrede_Click(object sender, System.EventArgs e)
        {
            switchPB(pbAnrede);
        }

        /// <summary>
        /// Bearbeiten wenn auf PictureBox zum Berücksichtigen des Landes geklickt wird
        /// </summary>
        private void pbLand_Click(object sender, System.EventArgs e)
        {
            switchPB(pbLand);
        }

        /// <summary>
        /// Bearbeiten wenn auf PictureBox zum Berücksichtigen der Werbesource geklickt wird
        /// </summary>
        private void pbWerbesource_Click(object sender, System.EventArgs e)
        {
            switchPB(pbWerbesource);
        }

        /// <summary>
        /// Bearbeiten wenn auf PictureBox zum Berücksichtigen des Reiseveranstalter geklickt wird
        /// </summary>
        private void pbReiseveranstalter_Click(object sender, System.EventArgs e)
        {
            switchPB(pbReiseveranstalter);
        }

        /// <summary>
        /// Bearbeiten wenn auf PictureBox zum Berücksichtigen der Angebotserstellungszeit geklickt wird
        /// </summary>
        private void pbAngebotErstellt_Click(object sender, System.EventArgs e)
        {
            switchPB(pbAngebotErstellt);
        }

        /// <summary>
        /// Bearbeiten wenn auf PictureBox zum Berücksichtigen des Buchungskanal geklickt wird
        /// </summary>
        private void pbBuchungskanal_Click(object sender, System.EventArgs e)
        {
            switchPB(pbBuchungskanal);
        }

        /// <summary>
        /// Bearbeiten wenn auf PictureBox zum Berücksichtigen des Gastmerkmales geklickt wird
        /// </summary>
        private void pbGastmerkmal_Click(object sender, EventArgs e)
        {
            switchPB(pbGastmerkmal);
        }

        /// <summary>
        /// Bearbeiten wenn auf PictureBox zum Berücksichtigen der Aufenthaltsdauer geklickt wird
        /// </summary>
        private void pbAufenthaltdauer_Click(object sender, EventArgs e)
        {
            switchPB(pbAufenthaltdauer);
        }
        /// <summary>
        /// Fenster anfordern zum Schließen
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Close raises FormClosing, which closes the database and removes the window-list
            // entry.
            this.Close();
        }

        /// <summary>
        /// Methode zum Selektieren ob Aufenthalt berücksichtigt werden soll
        /// </summary>
        /// <returns>Hashtable mit Key:GastId Value:GastId</returns>
        private Hashtable getAufenthalte()
        {
            // The count query below sizes the bar, so PerformStep then advances once per returned
            // row; Value is set to 1 before Maximum is changed.
            progressBarEinzel.Value = 1;
            progressBarEinzel.Step = 1;
            Hashtable htRet = new Hashtable();
            // Count query with the same FROM and WHERE as the id query below; both must be changed
            // together, or the progress Maximum no longer matches the rows stepped through.
            string selectstring = "select count(*) as cnt from buchungen b inner join buchungpos p on b.id = p.buchungid inner join belegungen e on e.id = p.belegungid where (b.status={4} and p.status={4} and e.status={4}) and (p.mandantid={5}) and ((e.von between '{0} {1}' and '{2} {1}') or (e.bis between '{0} {3}' and '{2} {3}'))";
            // Placeholders: {0} and {2} are the From and To dates as short date strings in the
            // current culture, {1} the arrival time constant, {3} the departure time constant, {4}
            // the valid status for booking, position and occupancy, {5} the current mandant. An
            // occupancy matches when its start lies in the window at arrival time or its end lies
            // in it at departure time.
            string sql = String.Format(selectstring, dtpAufenthaltVon.Value.ToShortDateString(), Constants.anreise_zeit, dtpAufenthaltBis.Value.ToShortDateString(), Constants.abreise_zeit, Constants.STATUS_GUELTIG, m_f.getCurrentMandant());
            dbfield[] m_erg = m_db.aSelectSQL(sql);
            int cnt = 0;
            // A null result leaves cnt at 0, so the method returns an empty table rather than
            // null; btnSelektieren_Click still passes that empty table, not null, to getSelektion.
            if (m_erg != null)
            {
                cnt = (int)m_erg[0].getValue();
            }
            if (cnt > 0)
            {
                progressBarEinzel.Maximum = cnt;
                selectstring = "select gastid from buchungen b inner join buchungpos p on b.id = p.buchungid inner join belegungen e on e.id = p.belegungid where (b.status={4} and p.status={4} and e.status={4}) and (p.mandantid={5}) and ((e.von between '{0} {1}' and '{2} {1}') or (e.bis between '{0} {3}' and '{2} {3}'))";
                sql = String.Format(selectstring,
                                                dtpAufenthaltVon.Value.ToShortDateString(),
                                                Constants.anreise_zeit,
                                                dtpAufenthaltBis.Value.ToShortDateString(),
                                                Constants.abreise_zeit,
                                                Constants.STATUS_GUELTIG,
                                                m_f.getCurrentMandant());
                // The do/while handles the row that is current after check() before moving on with
                // next().
                FormDataHandler rs = new FormDataHandler(m_db.dtrSelectSQL(sql));
                if (rs.check())
                {
                    do
                    {
                        progressBarEinzel.PerformStep();
                        // A guest with several matching bookings appears once; key and value are
                        // both the guest id.
                        if (!htRet.ContainsKey((int)rs.get("gastid")))
                        {
                            htRet.Add((int)rs.get("gastid"), (int)rs.get("gastid"));
                        }
                    }
                    while (rs.next());
                }
            }
            return htRet;
        }

        /// <summary>
        /// Methode zum Selektieren ob Aufenthaltsdauer berücksichtigt werden soll
        /// </summary>
        /// <returns>Hashtable mit Key:GastId Value:GastId</returns>
        private Hashtable getAufenthaltdauer()
        {
            progressBarEinzel.Value = 1;
            progressBarEinzel.Step = 1;
            Hashtable htRet = new Hashtable();
            int vonAnzahl = 0;
            int bisAnzahl = 0;
            // Both bounds must parse as int; a FormatException skips both queries, shows a warning
            // and returns the empty table, which is still passed on as non-null.
            try
            {
                vonAnzahl = int.Parse(tbAufenthaltDauerVon.Text);
                bisAnzahl = int.Parse(tbAufenthaltDauerBis.Text);
                // Booking positions are filtered by anznaechte with inclusive bounds, e.g. From 3
                // and To 7 select positions of 3 to 7 nights; with From above To no row matches.
                string selectstring = "select count(*) as cnt from buchungen b inner join buchungpos p on b.id = p.buchungid where (b.status={2} and p.status={2}) and (p.mandantid={3}) and (p.anznaechte between {0} and {1})";
                string sql = String.Format(selectstring, vonAnzahl, bisAnzahl, Constants.STATUS_GUELTIG, m_f.getCurrentMandant());
                dbfield[] m_erg = m_db.aSelectSQL(sql);
                int cnt = 0;
                if (m_erg != null)
                {
                    cnt = (int)m_erg[0].getValue();
                }
                if (cnt > 0)
                {
                    progressBarEinzel.Maximum = cnt;
                    selectstring = "select gastid from buchungen b inner join buchungpos p on b.id = p.buchungid where (b.status={2} and p.status={2}) and (p.mandantid={3}) and (p.anznaechte between {0} and {1})";
                    sql = String.Format(selectstring,
                                                    vonAnzahl,
                                                    bisAnzahl,
                                                    Constants.STATUS_GUELTIG,
                                                    m_f.getCurrentMandant());
                    FormDataHandler rs = new FormDataHandler(m_db.dtrSelectSQL(sql));
                    if (rs.check())
                    {
                        do
                        {
                            progressBarEinzel.PerformStep();
                            if (!htRet.ContainsKey((int)rs.get("gastid")))
                            {
                                htRet.Add((int)rs.get("gastid"), (int)rs.get("gastid"));
                            }
                        }
                        while (rs.next());
                    }
                }
            } catch (FormatException)
            {
                MessageBox.Show("Falsche Werte bei Aufenthaltsdauer angegeben, Kriterium nicht auswertbar!", 
                                "Fehler", 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Warning, 
                                MessageBoxDefaultButton.Button1);
            }
            return htRet;
        }

        /// <summary>
        /// Methode zum Selektieren ob Angebotszeitraum berücksichtigt werden soll
        /// </summary>
        /// <returns>Hashtable mit Key:GastId Value:GastId</returns>
        private Hashtable getAngeboteZeitraum()
        {
            progressBarEinzel.Value = 1;
            progressBarEinzel.Step = 1;
            Hashtable htRet = new Hashtable();
            // Same pattern over offers: an offer position matches when its von or bis lies between
            // the two picker dates. Unlike getAufenthalte no time is appended, so the bare short
            // date strings are compared.
            string selectstring = "select count(*) as cnt from angebote a inner join angebotpos p on a.id = p.angebotid where (a.status={2} and p.status={2}) and (a.mandantid={3}) and ((p.von between '{0}' and '{1}') or (p.bis between '{0}' and '{1}'))";
            string sql = String.Format(selectstring, dtpAngebotZeitraumVon.Value.ToShortDateString(), dtpAngebotZeitraumBis.Value.ToShortDateString(), Constants.STATUS_GUELTIG, m_f.getCurrentMandant());
            dbfield[] m_erg = m_db.aSelectSQL(sql);
            int cnt = 0;
            if (m_erg != null)
            {
                cnt = (int)m_erg[0].getValue();
            }
            if (cnt > 0)
            {
                progressBarEinzel.Maximum = cnt;
                selectstring = "select gastid from angebote a inner join angebotpos p on a.id = p.angebotid where (a.status={2} and p.status={2}) and (a.mandantid={3}) and ((p.von between '{0}' and '{1}') or (p.bis between '{0}' and '{1}'))";
                sql = String.Format(selectstring,
                                                dtpAngebotZeitraumVon.Value.ToShortDateString(),
                                                dtpAngebotZeitraumBis.Value.ToShortDateString(),
                                                Constants.STATUS_GUELTIG,
                                                m_f.getCurrentMandant());
                FormDataHandler rs = new FormDataHandler(m_db.dtrSelectSQL(sql));
                if (rs.check())
                {
                    do
                    {
                        progressBarEinzel.PerformStep();
                        if (!htRet.ContainsKey((int)rs.get("gastid")))
                        {
                            htRet.Add((int)rs.get("gastid"), (int)rs.get("gastid"));
                        }
                    }
                    while (rs.next());
                }
            }

            return htRet;
        }

        /// <summary>
        /// Methode zum Selektieren ob Angebotserstellung berücksichtigt werden soll
        /// </summary>
        /// <returns>Hashtable mit Key:GastId Value:GastId</returns>
        private Hashtable getAngeboteErstellt()
        {
            progressBarEinzel.Value = 1;
            progressBarEinzel.Step = 1;
            Hashtable htRet = new Hashtable();
            // Tests the offer header's lastchange over whole days, from 00:00:00 on the From date
            // to 23:59:59 on the To date; positions are not joined, so each offer counts once in
            // the progress total.
            string selectstring = "select count(*) as cnt from angebote a where (a.status={2}) and (a.mandantid={3}) and (a.lastchange between '{0} 00:00:00' and '{1} 23:59:59')";
            string sql = String.Format(selectstring, dtpAngebotErstelltVon.Value.ToShortDateString(), dtpAngebotErstelltBis.Value.ToShortDateString(), Constants.STATUS_GUELTIG, m_f.getCurrentMandant());
            dbfield[] m_erg = m_db.aSelectSQL(sql);
            int cnt = 0;
            if (m_erg != null)
            {
                cnt = (int)m_erg[0].getValue();
            }
            if (cnt > 0)
            {
                progressBarEinzel.Maximum = cnt;
                selectstring = "select gastid from angebote a where (a.status={2}) and (a.mandantid={3}) and (a.lastchange between '{0} 00:00:00' and '{1} 23:59:59')";
                sql = String.Format(selectstring,
                                                dtpAngebotErstelltVon.Value.ToShortDateString(),
                                                dtpAngebotErstelltBis.Value.ToShortDateString(),
                                                Constants.STATUS_GUELTIG,
                                                m_f.getCurrentMandant());
                FormDataHandler rs = new FormDataHandler(m_db.dtrSelectSQL(sql));
                if (rs.check())
                {
                    do
                    {
                        progressBarEinzel.PerformStep();
                        if (!htRet.ContainsKey((int)rs.get("gastid")))
                        {
                            htRet.Add((int)rs.get("gastid"), (int)rs.get("gastid"));
                        }
                    }
                    while (rs.next());
                }
            }

            return htRet;
        }

        /// <summary>
        /// Methode zum Selektieren ob PLZ berücksichtigt werden soll
        /// </summary>
        /// <returns>Hashtable mit Key:GastId Value:PLZ</returns>
        private Hashtable getPlz()
        {
            progressBarEinzel.Value = 1;
            progressBarEinzel.Step = 1;
            Hashtable htRet = new Hashtable();
            // Any FormatException from the bounds lands in the empty outer catch, so a blank or
            // non-numeric From or To yields an empty table without a message, unlike
            // getAufenthaltdauer.
            try
            {
                int vonPlz = int.Parse(tbPlzVon.Text);
                int bisPlz = int.Parse(tbPlzBis.Text);
                // Postcodes are compared numerically in C#, not in SQL, so every valid,
                // non-deceased guest of the mandant with a non-empty plz is read and tested.
                string selectstring = "select count(*) as cnt from gastdaten where (status={0}) and verstorben=0 and mandantid={1} and plz <> ''";
                string sql = String.Format(selectstring, Constants.STATUS_GUELTIG, m_f.getCurrentMandant());
                dbfield[] m_erg = m_db.aSelectSQL(sql);
                int cnt = 0;
                if (m_erg != null)
                {
                    cnt = (int)m_erg[0].getValue();
                }
                if (cnt > 0)
                {
                    progressBarEinzel.Maximum = cnt;
                    selectstring = "select id,plz from gastdaten where (status={0}) and verstorben=0 and mandantid={1} and plz <> ''";
                    sql = String.Format(selectstring, Constants.STATUS_GUELTIG, m_f.getCurrentMandant());
                    FormDataHandler rs = new FormDataHandler(m_db.dtrSelectSQL(sql));
                    if (rs.check())
                    {
                        do
                        {
                            progressBarEinzel.PerformStep();
                            string plz = (string)rs.get("plz");
                            int plzZahl = 0;
                            // The whole trimmed postcode is tried first. If that fails, the text
                            // before the first space is used, so "8020 X" yields 8020. The
                            // fallback splits the untrimmed value, so a leading space gives an
                            // empty first token. A first token that is not a number leaves plzZahl at
                            // 0, so that guest is skipped and the scan goes on.
                            try
                            {
                                plzZahl = int.Parse(plz.Trim());
                            } catch (FormatException)
                            {
                                int.TryParse(plz.Split(' ')[0], out plzZahl);
                            }
                            // Zero, the result of an unparsable postcode, is skipped, and both
                            // bounds are inclusive. Example: From 8000 and To 8999 with plz "8020"
                            // give 8020, stored as the value for that guest id.
                            if (plzZahl > 0 && plzZahl >= vonPlz && plzZahl <= bisPlz && !htRet.ContainsKey((int)rs.get("id")))
                            {
                                htRet.Add((int)rs.get("id"), plzZahl);
                            }
                        }
                        while (rs.next());
                    }
                }
            } catch (FormatException)
            {
                
            }
            return htRet;
        }

        /// <summary>
        /// Methode zum Selektieren ob Anzahl Aufenthalte berücksichtigt werden soll
        /// </summary>
        /// <returns>Hashtable mit Key:GastId Value:Anzahl Aufenthalte</returns>
        private Hashtable getAnzahlAufenthalte()
        {
            progressBarEinzel.Value = 1;
            progressBarEinzel.Step = 1;
            // Maximum is fixed at 4 because the bar counts phases here (count query, read rows,
            // group by guest, filter) rather than rows.
            progressBarEinzel.Maximum = 4;
            int vonAnzahl = 0;
            int bisAnzahl = 0;
            Hashtable htRet = new Hashtable();
            // A FormatException from either bound is swallowed and returns the empty table.
            try
            {
                vonAnzahl = int.Parse(tbAnzAufenthalteVon.Text);
                bisAnzahl = int.Parse(tbAnzAufenthalteBis.Text);

                Hashtable htTemuraufenthalte = new Hashtable();
                Hashtable htTemuranzahl = new Hashtable();
                // Counts occupancies of the mandant that ended before the picker date and have a
                // positive guest id; no status filter is applied, and the picker Value goes into
                // the quotes through its default ToString, time part included.
                string selectstring = "select count(*) as cnt from belegungen bel inner join buchungpos p on p.belegungid = bel.id inner join buchungen bu on bu.id = p.buchungid where (p.mandantid={1}) and (bel.bis < '{0}') and (bu.gastid > 0)";
                string sql = String.Format(selectstring, dtpAnzAufenthalteBis.Value, m_f.getCurrentMandant());
                dbfield[] m_erg = m_db.aSelectSQL(sql);
                int cnt = 0;
                if (m_erg != null)
                {
                    cnt = (int)m_erg[0].getValue();
                }
                if (cnt > 0)
                {
                    selectstring = "select bu.gastid,bel.von,bel.bis from belegungen bel inner join buchungpos p on p.belegungid = bel.id inner join buchungen bu on bu.id = p.buchungid where (p.mandantid={1}) and (bel.bis < '{0}') and (bu.gastid > 0)";
                    sql = String.Format(selectstring, dtpAnzAufenthalteBis.Value, m_f.getCurrentMandant());
                    FormDataHandler rs = new FormDataHandler(m_db.dtrSelectSQL(sql));
                    string key = "";
                    if (rs.check())
                    {
                        progressBarEinzel.PerformStep(); // 2 von 4
                        do
                        {
                            // The key guest_von_bis makes rows with the same guest and the same
                            // start and end date count as one stay, e.g. two rooms booked for the
                            // same days give one key; dates are compared as short date strings.
                            key = String.Format("{0}_{1}_{2}",
                                                (int)rs.get("gastid"),
                                                ((DateTime)rs.get("von")).ToShortDateString(),
                                                ((DateTime)rs.get("bis")).ToShortDateString());
                            if (!htTemuraufenthalte.ContainsKey(key))
                            {
                                htTemuraufenthalte.Add(key, (int)rs.get("gastid"));
                            }
                        }
                        while (rs.next());

                        progressBarEinzel.PerformStep(); // 3 von 4
                        // Second pass counts distinct stays per guest: each key's value is the
                        // guest id, and htTemuranzahl maps guest id to a running count. Example:
                        // keys for guest 17 with dates A–B and C–D give a count of 2.
                        foreach (DictionaryEntry e in htTemuraufenthalte)
                        {
                            if (!htTemuranzahl.ContainsKey(e.Value))
                            {
                                htTemuranzahl.Add(e.Value, 1);
                            }
                            else
                            {
                                int value = (int)htTemuranzahl[e.Value];
                                value = value + 1;
                                htTemuranzahl[e.Value] = value;
                            }
                        }

                        progressBarEinzel.PerformStep(); // 4 von 4
                        foreach (DictionaryEntry e in htTemuranzahl)
                        {
                            // Bounds are inclusive: with From 2 and To 5, a guest with 2 stays is
                            // kept with value 2 and one with 6 stays is dropped.
                            if ((int)e.Value >= vonAnzahl && (int)e.Value <= bisAnzahl && !htRet.ContainsKey(e.Key))
                            {
                                htRet.Add(e.Key, e.Value);
                            }
                        }
                        progressBarEinzel.PerformStep(); // 5 von 4
                    }
                }
            }
            catch (FormatException) { }
            return htRet;
        }

        /// <summary>
        /// Methode zum Selektieren ob Umsatz berücksichtigt werden soll
        /// </summary>
        /// <returns>Hashtable mit Key:GastId Value:Umsatz</returns>
        private Hashtable getUmsatz()
        {
            progressBarEinzel.Value = 1;
            progressBarEinzel.Step = 1;
            Hashtable htRet = new Hashtable();
            double vonUmsatz = 0;
            double bisUmsatz = 0;
            // Bounds are parsed with double.Parse in the current culture; a failure is swallowed
            // and returns an empty table.
            try
            {
                vonUmsatz = double.Parse(tbUmsatzVon.Text);
                bisUmsatz = double.Parse(tbUmsatzBis.Text);
                string selectstring = "";
                string rechnungenstring = "";
                // With the cash-book check, the inner join on kassbuch keeps only invoices linked
                // to a cash book entry; without it every invoice counts. Both variants exclude
                // cancelled and deleted invoices, restrict to the mandant and the inclusive
                // invoice-year range, and sum bruttobetrag per guest.
                if (cbKassenbuchPruefen.Checked)
                {
                    rechnungenstring = String.Format(
                        "select gastid,sum(bruttobetrag) as bsumme from rechkopf r inner join kassbuch k on k.id = r.kassbuchid where (r.status<>{0} and r.status<>{1}) and (r.mandantid={4}) and (r.rechjahr >= {2} and r.rechjahr <= {3}) group by gastid",
                        Constants.STATUS_STORNIERT,
                        Constants.STATUS_GELOESCHT,
                        ((ComboValue)cbRechJahrVon.SelectedItem).Value,
                        ((ComboValue)cbRechJahrBis.SelectedItem).Value,
                        m_f.getCurrentMandant());
                } else
                {
                    rechnungenstring = String.Format(
                        "select gastid,sum(bruttobetrag) as bsumme from rechkopf where (status<>{0} and status<>{1}) and (mandantid={4}) and (rechjahr >= {2} and rechjahr <= {3}) group by gastid",
                        Constants.STATUS_STORNIERT,
                        Constants.STATUS_GELOESCHT,
                        ((ComboValue)cbRechJahrVon.SelectedItem).Value,
                        ((ComboValue)cbRechJahrBis.SelectedItem).Value,
                        m_f.getCurrentMandant());
                }
                // Wrapping the grouped query as a derived table counts guests, not invoices, so
                // the progress Maximum matches the rows of rechnungenstring read below.
                selectstring = String.Format(
                    "select count(t.gastid) as cnt from ({0}) t",
                    rechnungenstring);
                dbfield[] m_erg = m_db.aSelectSQL(selectstring);
                int cnt = 0;
                if (m_erg != null)
                {
                    cnt = (int)m_erg[0].getValue();
                }
                if (cnt > 0)
                {
                    progressBarEinzel.Maximum = cnt;
                    FormDataHandler rs = new FormDataHandler(m_db.dtrSelectSQL(rechnungenstring));
                    if (rs.check())
                    {
                        do
                        {
                            progressBarEinzel.PerformStep();
                            if (!htRet.ContainsKey((int)rs.get("gastid")))
                            {
                                double sum = (double)rs.get("bsumme");
                                // Example: From 100 and To 500 keep a guest whose invoices sum to
                                // 320.50; that sum becomes the value, which write2DB saves as
                                // IstUmsatz.
                                if (sum >= vonUmsatz && sum <= bisUmsatz)
                                {
                                    htRet.Add((int)rs.get("gastid"), (double)rs.get("bsumme"));
                                }
                            }
                        }
                        while (rs.next());
                    }
                }
            } catch (FormatException) { }
            return htRet;
        }

        /// <summary>
        /// Methode zum Selektieren ob Reiseveranstalter berücksichtigt werden sollen
        /// </summary>
        /// <returns>Hashtable mit Key:GastId Value:GastId</returns>
        private Hashtable getReiseveranstalter(Hashtable htRV)
        {
            progressBarEinzel.Value = 1;
            progressBarEinzel.Step = 1;
            Hashtable htRet = new Hashtable();
            // Builds one bracketed condition from htRV, whose keys are organiser ids and whose
            // values are the exclusion flag. btnSelektieren_Click fills every value from the same
            // label Tag, so ids 3 and 5 give ((…=3) or (…=5)) when including and ((…<>3) and
            // (…<>5)) when excluding. An empty htRV would yield "()", so callers pass it only with
            // at least one entry.
            string selkriterium = "(";
            bool first = true;
            foreach (DictionaryEntry e in htRV)
            {
                if (!first)
                {
                    if ((bool)e.Value)
                    {
                        selkriterium += " and ";
                    }
                    else
                    {
                        selkriterium += " or ";
                    }
                }
                selkriterium += string.Format("(b.reiseveranstalterid{0}{1})", (bool)e.Value?"<>":"=", e.Key);
                first = false;
            }
            selkriterium += ")";
            // A guest qualifies as soon as one valid booking row passes the condition; the count
            // and id queries share the same clause.
            string selectstring = "select count(*) as cnt from buchungen b inner join buchungpos p on b.id=p.buchungid where (b.status={0}) and (p.mandantid={2}) and {1}";
            string sql = String.Format(selectstring, Constants.STATUS_GUELTIG, selkriterium, m_f.getCurrentMandant());
            dbfield[] m_erg = m_db.aSelectSQL(sql);
            int cnt = 0;
            if (m_erg != null)
            {
                cnt = (int)m_erg[0].getValue();
            }
            if (cnt > 0)
            {
                progressBarEinzel.Maximum = cnt;
                selectstring = "select gastid from buchungen b inner join buchungpos p on b.id=p.buchungid where (b.status={0}) and (p.mandantid={2}) and {1}";
                sql = String.Format(selectstring,
                                                Constants.STATUS_GUELTIG,
                                                selkriterium,
                                                m_f.getCurrentMandant());
                FormDataHandler rs = new FormDataHandler(m_db.dtrSelectSQL(sql));
                if (rs.check())
                {
                    do
                    {
                        progressBarEinzel.PerformStep();
                        if (!htRet.ContainsKey((int)rs.get("gastid")))
                        {
                            htRet.Add((int)rs.get("gastid"), (int)rs.get("gastid"));
                        }
                    }
                    while (rs.next());
                }
            }
            return htRet;
        }

        /// <summary>
        /// Methode zum Selektieren ob Buchungskanäle berücksichtigt werden sollen
        /// </summary>
        /// <returns>Hashtable mit Key:GastId Value:GastId</returns>
        private Hashtable getBuchungskanal(Hashtable htB)
        {
            progressBarEinzel.Value = 1;
            progressBarEinzel.Step = 1;
            Hashtable htRet = new Hashtable();
            // Same and/or construction as getReiseveranstalter, applied to the occupancy's
            // buchungskanal column; here booking, position and occupancy must all carry the valid
            // status.
            string selkriterium = "(";
            bool first = true;
            foreach (DictionaryEntry e in htB)
            {
                if (!first)
                {
                    if ((bool)e.Value)
                    {
                        selkriterium += " and ";
                    }
                    else
                    {
                        selkriterium += " or ";
                    }
                }
                selkriterium += string.Format("(e.buchungskanal{0}{1})", (bool)e.Value ? "<>" : "=", e.Key);
                first = false;
            }
            selkriterium += ")";
            string selectstring = "select count(*) as cnt from buchungen b inner join buchungpos p on b.id = p.buchungid inner join belegungen e on e.id = p.belegungid where (b.status={0} and p.status={0} and e.status={0}) and (p.mandantid={2}) and {1}";
            string sql = String.Format(selectstring, Constants.STATUS_GUELTIG, selkriterium, m_f.getCurrentMandant());
            dbfield[] m_erg = m_db.aSelectSQL(sql);
            int cnt = 0;
            if (m_erg != null)
            {
                cnt = (int)m_erg[0].getValue();
            }
            if (cnt > 0)
            {
                progressBarEinzel.Maximum = cnt;
                selectstring = "select gastid from buchungen b inner join buchungpos p on b.id = p.buchungid inner join belegungen e on e.id = p.belegungid where (b.status={0} and p.status={0} and e.status={0}) and (p.mandantid={2}) and {1}";
                sql = String.Format(selectstring,
                                                Constants.STATUS_GUELTIG,
                                                selkriterium,
                                                m_f.getCurrentMandant());
                FormDataHandler rs = new FormDataHandler(m_db.dtrSelectSQL(sql));
                if (rs.check())
                {
                    do
                    {
                        progressBarEinzel.PerformStep();
                        if (!htRet.ContainsKey((int)rs.get("gastid")))
                        {
                            htRet.Add((int)rs.get("gastid"), (int)rs.get("gastid"));
                        }
                    }
                    while (rs.next());
                }
            }
            return htRet;
        }

        /// <summary>
        /// Methode zum Selektieren ob Gastmerkmale berücksichtigt werden sollen
        /// </summary>
        /// <returns>Hashtable mit Key:GastId Value:GastId</returns>
        private Hashtable getGastmerkmal(Hashtable htB)
        {
            progressBarEinzel.Value = 1;
            progressBarEinzel.Step = 1;
            Hashtable htRet = new Hashtable();
            // Same and/or construction on merkmalzuweisung.merkmalid; the ids of the checked
            // features become the keys of htB.
            string selkriterium = "(";
            bool first = true;
            foreach (DictionaryEntry e in htB)
            {
                if (!first)
                {
                    if ((bool)e.Value)
                    {
                        selkriterium += " and ";
                    }
                    else
                    {
                        selkriterium += " or ";
                    }
                }
                selkriterium += string.Format("(p.merkmalid{0}{1})", (bool)e.Value ? "<>" : "=", e.Key);
                first = false;
            }
            selkriterium += ")";
            // Guests are joined to their feature assignments, so a guest without any assignment
            // never appears; only guest ids above 0 count, and the id comes from b.id.
            string selectstring = "select count(*) as cnt from gastdaten b inner join merkmalzuweisung p on b.id = p.gastid where (b.status={0} and p.status={0}) and (b.id > 0) and (p.mandantid={2}) and {1}";
            string sql = String.Format(selectstring, Constants.STATUS_GUELTIG, selkriterium, m_f.getCurrentMandant());
            dbfield[] m_erg = m_db.aSelectSQL(sql);
            int cnt = 0;
            if (m_erg != null)
            {
                cnt = (int)m_erg[0].getValue();
            }
            if (cnt > 0)
            {
                progressBarEinzel.Maximum = cnt;
                selectstring = "select b.id from gastdaten b inner join merkmalzuweisung p on b.id = p.gastid where (b.status={0} and p.status={0}) and (b.id > 0) and (p.mandantid={2}) and {1}";
                sql = String.Format(selectstring,
                                                Constants.STATUS_GUELTIG,
                                                selkriterium,
                                                m_f.getCurrentMandant());
                FormDataHandler rs = new FormDataHandler(m_db.dtrSelectSQL(sql));
                if (rs.check())
                {
                    do
                    {
                        progressBarEinzel.PerformStep();
                        if (!htRet.ContainsKey((int)rs.get("id")))
                        {
                            htRet.Add((int)rs.get("id"), (int)rs.get("id"));
                        }
                    }
                    while (rs.next());
                }
            }
            return htRet;
        }


        /// <summary>
        /// Methode zum Selektieren aufgrund der übergebenen Kriterien
        /// Die progressBarGesamt zeigt den Fortschritt über alle Kriterien,
        /// bei der progressBarEinzel wird der jeweilige Schritt einer Selektion gezählt
        /// </summary>
        private void btnSelektieren_Click(object sender, System.EventArgs e)
        {
            // Gäste abhängig von den aktiven Kriterien selektieren,
            // für jedes aktive Kriterium wird eine Tabelle mit den Gastids erzeugt
            progressBarEinzel.Value = 0;
            progressBarGesamt.Value = 0;
            progressBarGesamt.Maximum = 100;
            // die Einzeltabellen (Hashtables) initialisieren sodass nach jedem Lauf neu selektiert wird
            htAufenthalte = null;
            htAufenthaltdauer = null;
            htAngeboteZeitraum = null;
            htAngeboteErstellt = null;
            htAnzAufenthalte = null;
            htPlz = null;
            htUmsatz = null;
            // listGaeste is cleared too, so write2DB has nothing to save until getSelektion has
            // returned again.
            listGaeste = null;
            // die einzelnen Tabellen abhängig vom Selektionskriterium erstellen
            // Tag wird auf 0 gesetzt wenn aktiv
            if ((int)pbAufenthalt.Tag == 0)
                htAufenthalte = getAufenthalte();
            // progressBarGesamt moves in fixed steps of 5 per criterion whether or not it ran, up
            // to 60, then jumps to 90 before the final combination.
            progressBarGesamt.Value = 5;

            // Aufenthaltsdauer
            if ((int)pbAufenthaltdauer.Tag == 0)
                htAufenthaltdauer = getAufenthaltdauer();
            progressBarGesamt.Value = 10;

            // Angebote in einem bestimmten Zeitraum
            if ((int)pbAngebotZeitraum.Tag == 0)
                htAngeboteZeitraum = getAngeboteZeitraum();
            progressBarGesamt.Value = 15;

            // Angebote im Zeitraum Erstelltdatum/Zeit
            if ((int)pbAngebotErstellt.Tag == 0)
                htAngeboteErstellt = getAngeboteErstellt();
            progressBarGesamt.Value = 20;

            // Anzahl Aufenthalte (vonAnzahl - bisAnzahl)
            if ((int)pbAnzAufenthalte.Tag == 0)
                htAnzAufenthalte = getAnzahlAufenthalte();
            progressBarGesamt.Value = 25;

            // PLZ von - bis
            if ((int)pbPlz.Tag == 0)
                htPlz = getPlz();
            progressBarGesamt.Value = 30;

            // Umsatz von - bis
            if ((int)pbUmsatz.Tag == 0)
                htUmsatz = getUmsatz();
            progressBarGesamt.Value = 35;

            // Anrede durchsuchen
            Hashtable htAnredeCB = null;
            // Anrede, Land and Werbesource go to getSelektion as raw tables of id → exclusion
            // flag, while Reiseveranstalter, Buchungskanal and Gastmerkmal are resolved here into
            // guest-id tables. An active switch with nothing checked leaves the table null, so
            // that criterion is ignored; a null label Tag falls back to false, i.e. include.
            if ((int)pbAnrede.Tag == 0 && clbAnredeAuswahl.CheckedItems.Count > 0){
                htAnredeCB = new Hashtable();
                for (int i = 0; i < clbAnredeAuswahl.CheckedItems.Count; i++)
                {
                    // The key is the ComboValue id of the checked item, the same id used for the
                    // list when it was filled.
                    htAnredeCB.Add(((ComboValue)clbAnredeAuswahl.CheckedItems[i]).Value, (linkLabelAnrede.Tag != null) ? (bool)linkLabelAnrede.Tag : false);
                }
            }
            progressBarGesamt.Value = 40;

            // Land durchsuchen
            Hashtable htLandCB = null;
            if ((int)pbLand.Tag == 0 && clbLandAuswahl.CheckedItems.Count > 0)
            {
                htLandCB = new Hashtable();
                for (int i = 0; i < clbLandAuswahl.CheckedItems.Count; i++)
                {
                    htLandCB.Add(((ComboValue)clbLandAuswahl.CheckedItems[i]).Value, (linkLabelLand.Tag != null) ? (bool)linkLabelLand.Tag : false);
                }
            }
            progressBarGesamt.Value = 45;

            // Werbesource durchsuchen
            Hashtable htWerbesourceCB = null;
            if ((int)pbWerbesource.Tag == 0 && clbWerbesourceAuswahl.CheckedItems.Count > 0)
            {
                htWerbesourceCB = new Hashtable();
                for (int i = 0; i < clbWerbesourceAuswahl.CheckedItems.Count; i++)
                {
                    htWerbesourceCB.Add(((ComboValue)clbWerbesourceAuswahl.CheckedItems[i]).Value, (linkLabelWerbesource.Tag != null) ? (bool)linkLabelWerbesource.Tag : false);
                }
            }
            progressBarGesamt.Value = 50;

            // Reiseveranstalter durchsuchen
            Hashtable htReiseveranstalterCB = null;
            if ((int)pbReiseveranstalter.Tag == 0 && clbReiseveranstalterAuswahl.CheckedItems.Count > 0)
            {
                Hashtable ht = new Hashtable();
                for (int i = 0; i < clbReiseveranstalterAuswahl.CheckedItems.Count; i++)
                {
                    ht.Add(((ComboValue)clbReiseveranstalterAuswahl.CheckedItems[i]).Value, (linkLabelReiseveranstalter.Tag != null) ? (bool)linkLabelReiseveranstalter.Tag : false);
                }
                htReiseveranstalterCB = getReiseveranstalter(ht);
            }
            progressBarGesamt.Value = 55;

            // Buchungskanal durchsuchen
            Hashtable htBuchungskanalCB = null;
            if ((int)pbBuchungskanal.Tag == 0 && clbBuchungskanal.CheckedItems.Count > 0)
            {
                Hashtable ht = new Hashtable();
                for (int i = 0; i < clbBuchungskanal.CheckedItems.Count; i++)
                {
                    ht.Add(((ComboValue)clbBuchungskanal.CheckedItems[i]).Value, (linkLabelBuchungskanal.Tag != null) ? (bool)linkLabelBuchungskanal.Tag : false);
                }
                htBuchungskanalCB = getBuchungskanal(ht);
            }
            progressBarGesamt.Value = 60;
            // Gastmerkmal durchsuchen
            Hashtable htGastmerkmalCB = null;
            if ((int)pbGastmerkmal.Tag == 0 && clbGastmerkmal.CheckedItems.Count > 0)
            {
                Hashtable ht = new Hashtable();
                for (int i = 0; i < clbGastmerkmal.CheckedItems.Count; i++)
                {
                    ht.Add(((ComboValue)clbGastmerkmal.CheckedItems[i]).Value, (linkLabelGastmerkmal.Tag != null) ? (bool)linkLabelGastmerkmal.Tag : false);
                }
                htGastmerkmalCB = getGastmerkmal(ht);
            }
            // Pool code for getSelektion: 0 all addresses, 1 guest addresses only, 2 enquiry
            // addresses only, 3 if no radio button is checked. The four check boxes and every
            // criterion table follow in a fixed positional order, null for inactive criteria, with
            // htAufenthaltdauer and htGastmerkmalCB after the list criteria.
            progressBarGesamt.Value = 90;
            // Selektion ausführen
            listGaeste = 
                this.m_gb.getSelektion(
                        this.progressBarEinzel,
                        ((this.rbAlleAdressen.Checked == true) ? 0 : 
                        ((this.rbNurGastadressen.Checked == true) ? 1 : 
                        ((this.rbNurAnfrageadressen.Checked == true) ? 2 : 3 ))),
                        this.cbAdresseVollstaendig.Checked,
                        this.cbMitEMail.Checked,
                        this.cbKeineBuchungssperre.Checked,
                        this.cbKeineWerbesperre.Checked,
                        this.htAufenthalte,
                        this.htAngeboteZeitraum,
                        this.htAngeboteErstellt,
                        this.htAnzAufenthalte,
                        this.htPlz,
                        this.htUmsatz,
                        htAnredeCB,
                        htLandCB,
                        htWerbesourceCB,
                        htReiseveranstalterCB,
                        htBuchungskanalCB,
                        htAufenthaltdauer,
                        htGastmerkmalCB);
            // Both bars are set to full at the end regardless of how far their steps got; the
            // shown count is what write2DB would store, nothing is saved yet.
            progressBarEinzel.Value = progressBarEinzel.Maximum;
            progressBarGesamt.Value = progressBarGesamt.Maximum;
            labelSaetzeSelektiert.Text = String.Format("{0}", listGaeste.Count);
        }

        private void labelSelektionskennung_MouseHover(object sender, EventArgs e)
        {
            // The hint is placed at the label itself; the key it refers to names the selektion
            // rows and the view created from the toolbar.
            toolTip1.Show("Diese Kennung benötigen Sie wenn Sie später die Daten aus der Datenbank über ein externes Programm abfragen wollen!", labelSelektionskennung);
        }

        /// <summary>
        /// Alle Einträge eines ausgewählten CheckedListBox anhaken (Istwert)
        /// </summary>
        private void btnAlle_Click(object sender, System.EventArgs e)
        {
            // The link handlers keep only one checklist visible, so the first visible one in this
            // chain is the open list; a list inside the hidden panel reports Visible false.
            if (clbAnredeAuswahl.Visible){
                SelectDeSelectAll(clbAnredeAuswahl, true);
            } else if (clbLandAuswahl.Visible) {
                SelectDeSelectAll(clbLandAuswahl, true);
            } else if (clbReiseveranstalterAuswahl.Visible) {
                SelectDeSelectAll(clbReiseveranstalterAuswahl, true);
            } else if (clbWerbesourceAuswahl.Visible){
                SelectDeSelectAll(clbWerbesourceAuswahl, true);
            } else if (clbBuchungskanal.Visible) {
                SelectDeSelectAll(clbBuchungskanal, true);
            } else if (clbGastmerkmal.Visible) {
                SelectDeSelectAll(clbGastmerkmal, true);
            }
        }

        /// <summary>
        /// Alle Einträge eines ausgewählten CheckedListBox abhaken (Istwert)
        /// </summary>
        private void btnKeine_Click(object sender, System.EventArgs e)
        {
            if (clbAnredeAuswahl.Visible)
            {
                SelectDeSelectAll(clbAnredeAuswahl, false);
            }
            else if (clbLandAuswahl.Visible)
            {
                SelectDeSelectAll(clbLandAuswahl, false);
            }
            else if (clbReiseveranstalterAuswahl.Visible)
            {
                SelectDeSelectAll(clbReiseveranstalterAuswahl, false);
            }
            else if (clbWerbesourceAuswahl.Visible)
            {
                SelectDeSelectAll(clbWerbesourceAuswahl, false);
            }
            else if (clbBuchungskanal.Visible)
            {
                SelectDeSelectAll(clbBuchungskanal, false);
            }
            else if (clbGastmerkmal.Visible)
            {
                SelectDeSelectAll(clbGastmerkmal, false);
            }
        }

        /// <summary>
        /// Alle Einträge eines ausgewählten CheckedListBox an- oder abhaken (Istwert)
        /// </summary>
        /// <param name="clb">Referenz zur Checklist</param>
        /// <param name="bChecked">Wert zum anhaken oder nicht</param>
        private void SelectDeSelectAll(CheckedListBox clb, bool bChecked)
        {
            // Sets every item, not just the displayed ones, to the given state.
            for (int i = 0; i < clb.Items.Count; i++)
            {
                clb.SetItemChecked(i, bChecked);
            }
        }

        /// <summary>
        /// Bearbeiten wenn Fenster für "Auswahl" geschlossen werden soll
        /// </summary>
        private void btnX_Click(object sender, System.EventArgs e)
        {
            // Commits the open list: its checked count and the exclusion check box go into the
            // matching link label text and Tag, then the panel closes and all link labels and the
            // select button are enabled again. The select button stays disabled while the panel is
            // open, so btnSelektieren_Click only sees committed flags.
            if (clbAnredeAuswahl.Visible)
            {
                setLinkLabelText(clbAnredeAuswahl, linkLabelAnrede, cbAusgewaehlteNicht.Checked);
            }
            else if (clbLandAuswahl.Visible)
            {
                setLinkLabelText(clbLandAuswahl, linkLabelLand, cbAusgewaehlteNicht.Checked);
            }
            else if (clbReiseveranstalterAuswahl.Visible)
            {
                setLinkLabelText(clbReiseveranstalterAuswahl, linkLabelReiseveranstalter, cbAusgewaehlteNicht.Checked);
            }
            else if (clbWerbesourceAuswahl.Visible)
            {
                setLinkLabelText(clbWerbesourceAuswahl, linkLabelWerbesource, cbAusgewaehlteNicht.Checked);
            } else if (clbBuchungskanal.Visible)
            {
                setLinkLabelText(clbBuchungskanal, linkLabelBuchungskanal, cbAusgewaehlteNicht.Checked);
            } else if (clbGastmerkmal.Visible)
            {
                setLinkLabelText(clbGastmerkmal, linkLabelGastmerkmal, cbAusgewaehlteNicht.Checked);
            }
            groupBoxAuswahl.Visible = false;
            linkLabelAnrede.Enabled = true;
            linkLabelLand.Enabled = true;
            linkLabelWerbesource.Enabled = true;
            linkLabelReiseveranstalter.Enabled = true;
            linkLabelBuchungskanal.Enabled = true;
            linkLabelGastmerkmal.Enabled = true;
            btnSelektieren.Enabled = true;
        }

        /// <summary>
        /// Text des LinkLabels abhängig von der Auswahl setzen
        /// </summary>
        /// <param name="clb">Referenz zum CheckedListBox um zu zählen wieviele Items ausgewählt sind</param>
        /// <param name="l">Referenz zum LinkLabel für den Text</param>
        /// <param name="bAusschluss">True wenn die gelisteten Einträge ausgeschlossen werden sollen</param>
        private void setLinkLabelText(CheckedListBox clb, LinkLabel l, bool bAusschluss)
        {
            if (clb.CheckedItems.Count > 0)
            {
                // Example: 3 checked entries with exclusion give "3 Einträge ausgewählt (NICHT)"
                // and Tag true; with none checked the Tag becomes null.
                l.Text = String.Format("{0} Einträge ausgewählt{1}", clb.CheckedItems.Count, (bAusschluss==true)?" (NICHT)":"");
                l.Tag = bAusschluss;
            }
            else
            {
                l.Text = "noch keine Auswahl festgelegt";
                l.Tag = null;
            }
        }

        /// <summary>
        /// Bearbeiten wenn Text zum Auswählen der Anrede verwendet werden soll
        /// </summary>
        /// <param name="sender">Referenz auf die aufrufendes Objekt</param>
        /// <param name="e"></param>
        private void linkLabelAnrede_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows only the Anrede list and locks the other link labels and the select button
            // until btnX commits; the label's own Tag restores the exclusion check box so
            // reopening shows the earlier choice.
            clbAnredeAuswahl.Visible = true;
            clbLandAuswahl.Visible = false;
            clbReiseveranstalterAuswahl.Visible = false;
            clbWerbesourceAuswahl.Visible = false;
            clbBuchungskanal.Visible = false;
            clbGastmerkmal.Visible = false;
            linkLabelLand.Enabled = false;
            linkLabelWerbesource.Enabled = false;
            linkLabelReiseveranstalter.Enabled = false;
            linkLabelBuchungskanal.Enabled = false;
            linkLabelGastmerkmal.Enabled = false;
            groupBoxAuswahl.Visible = true;
            btnSelektieren.Enabled = false;
            if (linkLabelAnrede.Tag != null)
            {
                cbAusgewaehlteNicht.Checked = (bool)linkLabelAnrede.Tag;
            }
            else
            {
                cbAusgewaehlteNicht.Checked = false;
            }

            // Liste nur beim ersten Mal füllen (bisherige Auswahl bleibt erhalten)
            if (clbAnredeAuswahl.Items.Count == 0)
            {
                // Anredeliste holen
                List<AnredenStruct> anredelist = new AnredenBean(m_db).getAnreden();
                // Each item is a ComboValue of display text and id; that id later becomes a key in
                // the criterion table.
                clbAnredeAuswahl.Items.Clear();
                foreach (AnredenStruct anreden in anredelist)
                {
                    clbAnredeAuswahl.Items.Add(new ComboValue(anreden.Anrede, anreden.Id), false);
                }
            }
        }

        /// <summary>
        /// Bearbeiten wenn Text zum Auswählen des Landes verwendet werden soll
        /// </summary>
        /// <param name="sender">Referenz auf die aufrufendes Objekt</param>
        /// <param name="e"></param>
        private void linkLabelLand_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same layout switch as for the Anrede list, with the country list shown and the other
            // links locked.
            clbAnredeAuswahl.Visible = false;
            clbLandAuswahl.Visible = true;
            clbReiseveranstalterAuswahl.Visible = false;
            clbWerbesourceAuswahl.Visible = false;
            clbBuchungskanal.Visible = false;
            clbGastmerkmal.Visible = false;
            linkLabelAnrede.Enabled = false;
            linkLabelWerbesource.Enabled = false;
            linkLabelReiseveranstalter.Enabled = false;
            linkLabelBuchungskanal.Enabled = false;
            linkLabelGastmerkmal.Enabled = false;
            groupBoxAuswahl.Visible = true;
            btnSelektieren.Enabled = false;
            if (linkLabelLand.Tag != null)
            {
                cbAusgewaehlteNicht.Checked = (bool)linkLabelLand.Tag;
            }
            else
            {
                cbAusgewaehlteNicht.Checked = false;
            }

            // Liste nur beim ersten Mal füllen (bisherige Auswahl bleibt erhalten)
            if (clbLandAuswahl.Items.Count == 0)
            {
                // Länderliste holen
                List<LaenderStruct> landList = new LaenderBean(m_db).getLaender();
                clbLandAuswahl.Items.Clear();
                foreach (LaenderStruct land in landList)
                {
                    // Country items carry LandId as their value, the same id gastdaten.landid
                    // holds.
                    clbLandAuswahl.Items.Add(new ComboValue(land.Deutsch, land.LandId), false);
                }
            }
        }

        /// <summary>
        /// Bearbeiten wenn Text zum Auswählen der Werbesource verwendet werden soll
        /// </summary>
        /// <param name="sender">Referenz auf die aufrufendes Objekt</param>
        /// <param name="e"></param>
        private void linkLabelWerbesource_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same layout switch, with the Werbesource list shown.
            clbAnredeAuswahl.Visible = false;
            clbLandAuswahl.Visible = false;
            clbReiseveranstalterAuswahl.Visible = false;
            clbWerbesourceAuswahl.Visible = true;
            clbBuchungskanal.Visible = false;
            clbGastmerkmal.Visible = false;
            linkLabelAnrede.Enabled = false;
            linkLabelLand.Enabled = false;
            linkLabelReiseveranstalter.Enabled = false;
            linkLabelBuchungskanal.Enabled = false;
            linkLabelGastmerkmal.Enabled = false;
            groupBoxAuswahl.Visible = true;
            btnSelektieren.Enabled = false;
            if (linkLabelWerbesource.Tag != null)
            {
                cbAusgewaehlteNicht.Checked = (bool)linkLabelWerbesource.Tag;
            }
            else
            {
                cbAusgewaehlteNicht.Checked = false;
            }

            // Liste nur beim ersten Mal füllen (bisherige Auswahl bleibt erhalten)
            if (clbWerbesourceAuswahl.Items.Count == 0)
            {
                // Werbesourceliste holen
                List<WerbesourceStruct> wsList = new WerbesourceBean(m_db).getWerbesources();
                clbWerbesourceAuswahl.Items.Clear();
                foreach (WerbesourceStruct ws in wsList)
                {
                    // Items carry the Werbesource id, the same id gastdaten.werbesourceid holds.
                    clbWerbesourceAuswahl.Items.Add(new ComboValue(ws.Bezeichnung, ws.Id), false);
                }
            }
        }

        /// <summary>
        /// Bearbeiten wenn Text zum Auswählen des Reiseveranstalters verwendet werden soll
        /// </summary>
        /// <param name="sender">Referenz auf die aufrufendes Objekt</param>
        /// <param name="e"></param>
        private void linkLabelReiseveranstalter_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same layout switch, with the organiser list shown.
            clbAnredeAuswahl.Visible = false;
            clbLandAuswahl.Visible = false;
            clbReiseveranstalterAuswahl.Visible = true;
            clbWerbesourceAuswahl.Visible = false;
            clbBuchungskanal.Visible = false;
            clbGastmerkmal.Visible = false;
            linkLabelAnrede.Enabled = false;
            linkLabelLand.Enabled = false;
            linkLabelWerbesource.Enabled = false;
            linkLabelBuchungskanal.Enabled = false;
            linkLabelGastmerkmal.Enabled = false;
            groupBoxAuswahl.Visible = true;
            btnSelektieren.Enabled = false;
            if (linkLabelReiseveranstalter.Tag != null)
            {
                cbAusgewaehlteNicht.Checked = (bool)linkLabelReiseveranstalter.Tag;
            }
            else
            {
                cbAusgewaehlteNicht.Checked = false;
            }

            // Liste nur beim ersten Mal füllen (bisherige Auswahl bleibt erhalten)
            if (clbReiseveranstalterAuswahl.Items.Count == 0)
            {
                // Liste holen (nur Reiseveranstalter auswählen)
                List<ReiseveranstalterStruct> reiseveranstalterList = new ReiseveranstalterBean(m_db).getEntries(true);
                clbReiseveranstalterAuswahl.Items.Clear();
                foreach (ReiseveranstalterStruct rs in reiseveranstalterList)
                {
                    // Items carry the organiser id, compared by getReiseveranstalter against
                    // buchungen.reiseveranstalterid.
                    clbReiseveranstalterAuswahl.Items.Add(new ComboValue(rs.Bezeichnung, rs.Id), false);
                }
            }
        }

        /// <summary>
        /// Bearbeiten wenn Text zum Auswählen des Buchungskanals verwendet werden soll
        /// </summary>
        /// <param name="sender">Referenz auf die aufrufendes Objekt</param>
        /// <param name="e"></param>
        private void linkLabelBuchungskanal_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same layout switch, with the booking channel list shown.
            clbAnredeAuswahl.Visible = false;
            clbLandAuswahl.Visible = false;
            clbReiseveranstalterAuswahl.Visible = false;
            clbWerbesourceAuswahl.Visible = false;
            clbBuchungskanal.Visible = true;
            clbGastmerkmal.Visible = false;
            linkLabelAnrede.Enabled = false;
            linkLabelLand.Enabled = false;
            linkLabelReiseveranstalter.Enabled = false;
            linkLabelWerbesource.Enabled = false;
            linkLabelGastmerkmal.Enabled = false;
            groupBoxAuswahl.Visible = true;
            btnSelektieren.Enabled = false;
            if (linkLabelBuchungskanal.Tag != null)
            {
                cbAusgewaehlteNicht.Checked = (bool)linkLabelBuchungskanal.Tag;
            }
            else
            {
                cbAusgewaehlteNicht.Checked = false;
            }

            // Liste nur beim ersten Mal füllen (bisherige Auswahl bleibt erhalten)
            if (clbBuchungskanal.Items.Count == 0)
            {
                // Buchungskanäle holen
                List<ChannelsStruct> channelsList = new ChannelsBean(m_db).getChannels();
                clbBuchungskanal.Items.Clear();
                foreach (ChannelsStruct rs in channelsList)
                {
                    // Items carry ChannelId, compared by getBuchungskanal against
                    // belegungen.buchungskanal.
                    clbBuchungskanal.Items.Add(new ComboValue(rs.Bezeichnung, rs.ChannelId), false);
                }
            }
        }

        /// <summary>
        /// Bearbeiten wenn Text zum Auswählen des Gastmerkmals verwendet werden soll
        /// </summary>
        /// <param name="sender">Referenz auf die aufrufendes Objekt</param>
        /// <param name="e"></param>
        private void linkLabelGastmerkmal_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same layout switch, with the guest feature list shown.
            clbAnredeAuswahl.Visible = false;
            clbLandAuswahl.Visible = false;
            clbReiseveranstalterAuswahl.Visible = false;
            clbWerbesourceAuswahl.Visible = false;
            clbBuchungskanal.Visible = false;
            clbGastmerkmal.Visible = true;
            linkLabelAnrede.Enabled = false;
            linkLabelLand.Enabled = false;
            linkLabelReiseveranstalter.Enabled = false;
            linkLabelWerbesource.Enabled = false;
            linkLabelBuchungskanal.Enabled = false;
            groupBoxAuswahl.Visible = true;
            btnSelektieren.Enabled = false;
            if (linkLabelGastmerkmal.Tag != null)
            {
                cbAusgewaehlteNicht.Checked = (bool)linkLabelGastmerkmal.Tag;
            }
            else
            {
                cbAusgewaehlteNicht.Checked = false;
            }

            // Liste nur beim ersten Mal füllen (bisherige Auswahl bleibt erhalten)
            if (clbGastmerkmal.Items.Count == 0)
            {
                // Merkmalliste holen
                List<MerkmalstammStruct> merkmalList = new MerkmalstammBean(m_db).getList(m_f.getCurrentMandant(), false);
                clbGastmerkmal.Items.Clear();
                foreach (MerkmalstammStruct rs in merkmalList)
                {
                    clbGastmerkmal.Items.Add(new ComboValue(rs.Bezeichnung, rs.MerkmalId), false);
                }
            }
        }
        
        /// <summary>
        /// Bearbeiten wenn ein neue Slektion selektiert werden soll
        /// </summary>
        private void btnAlsNeueSelektion_Click(object sender, System.EventArgs e)
        {
            // alle alten Daten mit der Selektionskennung überschreiben
            int cnt = write2DB(true);
            // write2DB returns the number of failed saves; it also returns 0 when no selection has
            // run, and then no message appears.
            if (cnt > 0)
            {
                MessageBox.Show(String.Format("Achtung, {0} Datensätze konnten nicht gespeichert werden!", cnt), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Bearbeiten wenn eine neue Selektion zur Selektion hinzugefügt werden soll
        /// </summary>
        private void btnSelektionHinzu_Click(object sender, System.EventArgs e)
        {
            // selektierte Daten werden hinzugefügt
            int cnt = write2DB(false);
            // Without reset, guests already stored under the key are updated and new ones added,
            // so repeated runs accumulate under the same key.
            if (cnt > 0)
            {
                MessageBox.Show(String.Format("Achtung, {0} Datensätze konnten nicht gespeichert werden!", cnt), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// methode zum Speichern der selektierten Werte in der Datenbank
        /// </summary>
        /// <param name="bReset">
        /// true wenn Datensätze alle vorher gelöscht werden sollen
        /// </param>
        /// <returns>
        /// Anzahl an Fehler
        /// </returns>
        private int write2DB(bool bReset)
        {
            int cnt = 0;
            // Nothing to save until btnSelektieren_Click has produced listGaeste.
            if (listGaeste == null)
                return cnt;
            SelektionBean sb = new SelektionBean(m_db);
            if (bReset)
            {
                // reset clears the rows stored under this key before saving; this flag is the only
                // difference between the two save buttons.
                sb.reset(labelSelektionskennung.Text);
            }
            progressBarGesamt.Value = 1;
            progressBarGesamt.Step = 1;
            // One step per guest, so Maximum is the list size.
            progressBarGesamt.Maximum = listGaeste.Count;
            foreach (int gastid in listGaeste)
            {
                // An existing row for key and guest is fetched first, so repeated adds update it
                // instead of creating a second one; only a new struct gets key and guest id set.
                SelektionStruct ss = sb.get(labelSelektionskennung.Text, gastid, false);
                if (ss == null)
                {
                    ss = new SelektionStruct();
                    ss.SelKennung = labelSelektionskennung.Text;
                    ss.GastId = gastid;
                }
                ss.Status = Constants.STATUS_GUELTIG;
                ss.Lastchange = DateTime.Now;
                ss.LastchangeUserId = m_f.m_userinfo.Id;
                // wurde der Umsatz mit selektiert
                if (htUmsatz != null)
                {
                    // When the turnover criterion ran, a guest found in htUmsatz gets its sum,
                    // while a guest not in it keeps the value ss already had. When it did not run,
                    // -1 marks the value as not determined.
                    if (htUmsatz.ContainsKey(gastid))
                    {
                        ss.IstUmsatz = (double)htUmsatz[gastid];
                    }
                }
                else
                {
                    ss.IstUmsatz = -1;
                }
                // wurde die Anzahl an Aufenthalten mit selektiert
                if (htAnzAufenthalte != null)
                {
                    // Same rule as for turnover: the counted stays when the criterion ran and the
                    // guest is listed, -1 when it did not run.
                    if (htAnzAufenthalte.ContainsKey(gastid))
                    {
                        ss.AnzAufenthalte = (int)htAnzAufenthalte[gastid];
                    }
                }
                else
                {
                    ss.AnzAufenthalte = -1;
                }
                // nun Datensatz auf die Datenbank schreiben
                if (!sb.save(ss))
                    cnt++;
                // Fortschrittsbalken einen Schritt weiterbewegen
                progressBarGesamt.PerformStep();
            }
            // nebenher noch für die Anzeige die Anzahl an Einträgen in der Selektionstabelle in das Label schreiben
            setSelDBEntries();
            // Example: 120 guests with 2 failed saves return 2, which the calling button reports.
            return cnt;
        }

        /// <summary>
        /// View erstellen (vorhandene werden ersetzt)
        /// </summary>
        private void tsbtnViewErzeugen_Click(object sender, EventArgs e)
        {
            // The view name embeds the selection key in brackets, so dots and dashes in the key
            // are allowed; an existing view of that name is dropped first so CREATE VIEW does not
            // fail.
            m_db.execute(String.Format("DROP VIEW IF EXISTS [v_Selektion_{0}]",
                                                   labelSelektionskennung.Text));
            // Unlike the grid query, the view uses inner joins to laender and anreden, so guests
            // without a matching country or salutation are left out; it also requires
            // selektion.status 0 and the key.
            string command = String.Format(
                                    "CREATE VIEW [v_Selektion_{0}] AS " +
                                    "SELECT dbo.gastdaten.*,dbo.anreden.anrede AS AnredeBez, " +
                                    "dbo.anreden.briefanrede, dbo.anreden.personenanrede, dbo.anreden.geschlecht, " +
                                    "dbo.laender.Deutsch, dbo.selektion.anzaufenthalte, dbo.selektion.istumsatz " +
                                    "FROM dbo.gastdaten INNER JOIN " +
                                    "dbo.laender ON dbo.gastdaten.landid = dbo.laender.LandId INNER JOIN " +
                                    "dbo.selektion ON dbo.gastdaten.id = dbo.selektion.gastid INNER JOIN " +
                                    "dbo.anreden ON dbo.gastdaten.anredeid = dbo.anreden.id " +
                                    "WHERE(dbo.selektion.status=0 and dbo.selektion.selkennung = '{0}')", labelSelektionskennung.Text);
            // The message appears only when execute reports success; the server name in it comes
            // from the settings.
            if (m_db.execute(command))
            {
                MessageBox.Show(String.Format("Es wurde ein View für Ihre Selektionskennung mit dem Namen [v_Selektion_{0}] in der Datenbank [{1}] erstellt. Diesen können Sie verwenden um von externer Stelle auf ihre selektierten Adressen zuzugreifen.",
                                                labelSelektionskennung.Text,
                                                m_f.settings.einst.dbserver),
                                "Hinweis",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information,
                                MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Adressen ins Excel exportieren
        /// </summary>
        private void tsbtnExportToExcel_Click(object sender, EventArgs e)
        {
            // The target file is chosen by the user; CheckFileExists is off so a new name is
            // accepted, and DefaultExt adds .xml when no extension is typed.
            saveFileDialog1.CheckFileExists = false;
            saveFileDialog1.CheckPathExists = true;
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.DefaultExt = "xml";
            // Standardordner setzen
            saveFileDialog1.InitialDirectory = m_f.settings.einst.data;
            saveFileDialog1.Filter = "XML-Excel Datei (*.xml)|*.xml|Excel Datei (*.xls)|*.xls";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // FileStream erzeugen
                    FileStream stream = new FileStream(saveFileDialog1.FileName, FileMode.Create, FileAccess.Write, FileShare.None);
                    // XLS Datei erzeugen
                    gridEXExporter1.SheetName = "Gastadressen";
                    gridEXExporter1.IncludeHeaders = true;
                    gridEXExporter1.IncludeCollapsedRows = true;
                    gridEXExporter1.IncludeChildTables = true;
                    gridEXExporter1.IncludeFormatStyle = true;
                    gridEXExporter1.IncludeExcelProcessingInstruction = true;
                    gridEXExporter1.GridEX = this.gridEX1;
                    // ExportMode.All together with IncludeCollapsedRows exports every row of the
                    // grid, not only selected or checked ones.
                    gridEXExporter1.ExportMode = Janus.Windows.GridEX.ExportMode.All;
                    gridEXExporter1.Export(stream);
                    stream.Close();
                    MessageBox.Show(
                        String.Format("Daten wurden in Datei {0} exportiert!", saveFileDialog1.FileName),
                        "Fertig",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1);
                }
                catch (Exception ex)
                {
                    // Any failure from opening the file to exporting shows the full exception
                    // text.
                    MessageBox.Show(ex.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Adressen an CleverReach übermitteln
        /// </summary>
        private void btnExport2CleverReach_Click(object sender, EventArgs e) {
            if (m_f.Lizenz.AnbindungCleverReach) {
                if (tscbCleverReachGruppen.SelectedItem != null) {
                    List<Hashtable> htMails = new List<Hashtable>();
                    // Only rows checked in the grid are sent, and of those only ones with a
                    // non-empty email; each becomes a Hashtable with the fixed keys email, firma,
                    // vorname, nachname, plz, ort and anrede.
                    foreach (Janus.Windows.GridEX.GridEXRow dr in gridEX1.GetDataRows()) {
                        if (dr.IsChecked) {
                            AdressSelektionDataSet.DataTable1Row row = (AdressSelektionDataSet.DataTable1Row)((System.Data.DataRowView)dr.DataRow).Row;
                            if (row.email.Length > 0) {
                                Hashtable ht = new Hashtable();
                                ht.Add("email", row.email);
                                ht.Add("firma", row.firma);
                                ht.Add("vorname", row.vorname);
                                ht.Add("nachname", row.nachname);
                                ht.Add("plz", row.plz);
                                ht.Add("ort", row.ort);
                                ht.Add("anrede", row.AnredeBez);
                                htMails.Add(ht);
                            }
                        }
                    }
                    // Zugangsdaten zu CleverReach holen
                    CleverReachLoginStruct c = new CleverReachLoginBean(m_db).getLoginOnMandantid(m_f.getCurrentMandant());
                    if (c != null) {
                        ApiHandler ah = new ApiHandler();
                        // Eventhandler für das Fertigstellung anmelden
                        ah.setEventHandler(exportFinished);
                        ah.AdressenAnlegen(c.Kundennummer, c.Benutzer, c.Passwort, (string)tscbCleverReachGruppen.SelectedItem, htMails, this.tsProgressBar);
                    }
                } else {
                    MessageBox.Show("Bitte wählen Sie eine CleverReach-Gruppe aus!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            } 
        }

        /// <summary>
        /// Handler für die Callback
        /// </summary>
        private void exportFinished(object sender, EventArgs e) {
            // Expects the sender to be the list of address tables that was uploaded; the number
            // shown is that list's size.
            List<Hashtable> htMails = (List<Hashtable>)sender;
            MessageBox.Show(String.Format("{0} Adressen wurde in CleverReach eingetragen", htMails.Count), "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds imageList1, toolTip1 and gridEXExporter1, which InitializeComponent
            // created with it, so disposing it releases them too.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: two tabs for criteria and grid, picture-box switches with an
        /// empty-string Tag that the constructor replaces, the hidden groupBoxAuswahl with all six
        /// checklists docked to fill the same area, and gridEX1 bound to DataTable1 with editing
        /// off and a total row. cbKeineWerbesperre and cbAdresseVollstaendig start checked, and
        /// both progress bars start at 100.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdressenSelektieren));
            Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnViewErzeugen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsLabelFehler = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpSelektion = new System.Windows.Forms.TabPage();
            this.labelLastchangeDBEntries = new System.Windows.Forms.Label();
            this.progressBarGesamt = new System.Windows.Forms.ProgressBar();
            this.btnSelektionHinzu = new System.Windows.Forms.Button();
            this.btnAlsNeueSelektion = new System.Windows.Forms.Button();
            this.labelSelDBEntries = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.labelSelektionskennung = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.progressBarEinzel = new System.Windows.Forms.ProgressBar();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelSaetzeSelektiert = new System.Windows.Forms.Label();
            this.labelSaetzeGesamt = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.btnSelektieren = new System.Windows.Forms.Button();
            this.groupBoxAuswahl = new System.Windows.Forms.GroupBox();
            this.clbGastmerkmal = new System.Windows.Forms.CheckedListBox();
            this.clbBuchungskanal = new System.Windows.Forms.CheckedListBox();
            this.clbReiseveranstalterAuswahl = new System.Windows.Forms.CheckedListBox();
            this.clbWerbesourceAuswahl = new System.Windows.Forms.CheckedListBox();
            this.clbLandAuswahl = new System.Windows.Forms.CheckedListBox();
            this.clbAnredeAuswahl = new System.Windows.Forms.CheckedListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnKeine = new System.Windows.Forms.Button();
            this.btnAlle = new System.Windows.Forms.Button();
            this.btnX = new System.Windows.Forms.Button();
            this.cbAusgewaehlteNicht = new System.Windows.Forms.CheckBox();
            this.groupBoxZusatzselektion = new System.Windows.Forms.GroupBox();
            this.pbGastmerkmal = new System.Windows.Forms.PictureBox();
            this.linkLabelGastmerkmal = new System.Windows.Forms.LinkLabel();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.tbAufenthaltDauerBis = new System.Windows.Forms.TextBox();
            this.tbAufenthaltDauerVon = new System.Windows.Forms.TextBox();
            this.pbAufenthaltdauer = new System.Windows.Forms.PictureBox();
            this.label25 = new System.Windows.Forms.Label();
            this.pbBuchungskanal = new System.Windows.Forms.PictureBox();
            this.linkLabelBuchungskanal = new System.Windows.Forms.LinkLabel();
            this.label24 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cbRechJahrBis = new System.Windows.Forms.ComboBox();
            this.cbRechJahrVon = new System.Windows.Forms.ComboBox();
            this.cbKassenbuchPruefen = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.dtpAnzAufenthalteBis = new System.Windows.Forms.DateTimePicker();
            this.label17 = new System.Windows.Forms.Label();
            this.pbAngebotErstellt = new System.Windows.Forms.PictureBox();
            this.label15 = new System.Windows.Forms.Label();
            this.dtpAngebotErstelltBis = new System.Windows.Forms.DateTimePicker();
            this.dtpAngebotErstelltVon = new System.Windows.Forms.DateTimePicker();
            this.label16 = new System.Windows.Forms.Label();
            this.pbReiseveranstalter = new System.Windows.Forms.PictureBox();
            this.pbWerbesource = new System.Windows.Forms.PictureBox();
            this.pbLand = new System.Windows.Forms.PictureBox();
            this.pbAnrede = new System.Windows.Forms.PictureBox();
            this.pbUmsatz = new System.Windows.Forms.PictureBox();
            this.pbPlz = new System.Windows.Forms.PictureBox();
            this.pbAnzAufenthalte = new System.Windows.Forms.PictureBox();
            this.pbAngebotZeitraum = new System.Windows.Forms.PictureBox();
            this.pbAufenthalt = new System.Windows.Forms.PictureBox();
            this.label13 = new System.Windows.Forms.Label();
            this.dtpAngebotZeitraumBis = new System.Windows.Forms.DateTimePicker();
            this.dtpAngebotZeitraumVon = new System.Windows.Forms.DateTimePicker();
            this.label14 = new System.Windows.Forms.Label();
            this.linkLabelReiseveranstalter = new System.Windows.Forms.LinkLabel();
            this.linkLabelWerbesource = new System.Windows.Forms.LinkLabel();
            this.linkLabelLand = new System.Windows.Forms.LinkLabel();
            this.linkLabelAnrede = new System.Windows.Forms.LinkLabel();
            this.label12 = new System.Windows.Forms.Label();
            this.tbAnzAufenthalteBis = new System.Windows.Forms.TextBox();
            this.tbAnzAufenthalteVon = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbUmsatzBis = new System.Windows.Forms.TextBox();
            this.tbUmsatzVon = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbPlzBis = new System.Windows.Forms.TextBox();
            this.tbPlzVon = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpAufenthaltBis = new System.Windows.Forms.DateTimePicker();
            this.dtpAufenthaltVon = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbMitEMail = new System.Windows.Forms.CheckBox();
            this.cbAdresseVollstaendig = new System.Windows.Forms.CheckBox();
            this.cbKeineBuchungssperre = new System.Windows.Forms.CheckBox();
            this.cbKeineWerbesperre = new System.Windows.Forms.CheckBox();
            this.rbNurAnfrageadressen = new System.Windows.Forms.RadioButton();
            this.rbNurGastadressen = new System.Windows.Forms.RadioButton();
            this.rbAlleAdressen = new System.Windows.Forms.RadioButton();
            this.tpAdressen = new System.Windows.Forms.TabPage();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.adressSelektionDataSet1 = new AdressSelektionDataSet();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbtnExportToExcel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tscbCleverReachGruppen = new System.Windows.Forms.ToolStripComboBox();
            this.btnExport2CleverReach = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorCleverReach = new System.Windows.Forms.ToolStripSeparator();
            this.tsProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gridEXExporter1 = new Janus.Windows.GridEX.Export.GridEXExporter(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpSelektion.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBoxAuswahl.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBoxZusatzselektion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbGastmerkmal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAufenthaltdauer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBuchungskanal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAngebotErstellt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbReiseveranstalter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWerbesource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAnrede)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUmsatz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPlz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAnzAufenthalte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAngebotZeitraum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAufenthalt)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tpAdressen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adressSelektionDataSet1)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnViewErzeugen,
            this.toolStripSeparator1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(996, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnViewErzeugen
            // 
            this.tsbtnViewErzeugen.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnViewErzeugen.Image")));
            this.tsbtnViewErzeugen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnViewErzeugen.Name = "tsbtnViewErzeugen";
            this.tsbtnViewErzeugen.Size = new System.Drawing.Size(255, 24);
            this.tsbtnViewErzeugen.Text = "View für direkten Zugriff erzeugen";
            this.tsbtnViewErzeugen.Click += new System.EventHandler(this.tsbtnViewErzeugen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLabelFehler});
            this.statusStrip1.Location = new System.Drawing.Point(0, 723);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 12, 0);
            this.statusStrip1.Size = new System.Drawing.Size(996, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsLabelFehler
            // 
            this.tsLabelFehler.Name = "tsLabelFehler";
            this.tsLabelFehler.Size = new System.Drawing.Size(16, 17);
            this.tsLabelFehler.Text = "...";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpSelektion);
            this.tabControl1.Controls.Add(this.tpAdressen);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 27);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(996, 696);
            this.tabControl1.TabIndex = 2;
            // 
            // tpSelektion
            // 
            this.tpSelektion.Controls.Add(this.labelLastchangeDBEntries);
            this.tpSelektion.Controls.Add(this.progressBarGesamt);
            this.tpSelektion.Controls.Add(this.btnSelektionHinzu);
            this.tpSelektion.Controls.Add(this.btnAlsNeueSelektion);
            this.tpSelektion.Controls.Add(this.labelSelDBEntries);
            this.tpSelektion.Controls.Add(this.label22);
            this.tpSelektion.Controls.Add(this.labelSelektionskennung);
            this.tpSelektion.Controls.Add(this.label21);
            this.tpSelektion.Controls.Add(this.btnClose);
            this.tpSelektion.Controls.Add(this.progressBarEinzel);
            this.tpSelektion.Controls.Add(this.groupBox3);
            this.tpSelektion.Controls.Add(this.btnSelektieren);
            this.tpSelektion.Controls.Add(this.groupBoxAuswahl);
            this.tpSelektion.Controls.Add(this.groupBoxZusatzselektion);
            this.tpSelektion.Controls.Add(this.groupBox2);
            this.tpSelektion.Location = new System.Drawing.Point(4, 26);
            this.tpSelektion.Name = "tpSelektion";
            this.tpSelektion.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tpSelektion.Size = new System.Drawing.Size(988, 666);
            this.tpSelektion.TabIndex = 0;
            this.tpSelektion.Text = "Adressen auswählen";
            this.tpSelektion.UseVisualStyleBackColor = true;
            // 
            // labelLastchangeDBEntries
            // 
            this.labelLastchangeDBEntries.AutoSize = true;
            this.labelLastchangeDBEntries.Location = new System.Drawing.Point(21, 136);
            this.labelLastchangeDBEntries.Name = "labelLastchangeDBEntries";
            this.labelLastchangeDBEntries.Size = new System.Drawing.Size(17, 17);
            this.labelLastchangeDBEntries.TabIndex = 18;
            this.labelLastchangeDBEntries.Text = "...";
            // 
            // progressBarGesamt
            // 
            this.progressBarGesamt.Location = new System.Drawing.Point(648, 348);
            this.progressBarGesamt.Name = "progressBarGesamt";
            this.progressBarGesamt.Size = new System.Drawing.Size(162, 15);
            this.progressBarGesamt.TabIndex = 17;
            this.progressBarGesamt.Value = 100;
            // 
            // btnSelektionHinzu
            // 
            this.btnSelektionHinzu.Image = ((System.Drawing.Image)(resources.GetObject("btnSelektionHinzu.Image")));
            this.btnSelektionHinzu.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelektionHinzu.Location = new System.Drawing.Point(648, 485);
            this.btnSelektionHinzu.Name = "btnSelektionHinzu";
            this.btnSelektionHinzu.Size = new System.Drawing.Size(162, 37);
            this.btnSelektionHinzu.TabIndex = 16;
            this.btnSelektionHinzu.Text = "Selektion hinzufügen";
            this.btnSelektionHinzu.UseVisualStyleBackColor = true;
            this.btnSelektionHinzu.Click += new System.EventHandler(this.btnSelektionHinzu_Click);
            // 
            // btnAlsNeueSelektion
            // 
            this.btnAlsNeueSelektion.Image = ((System.Drawing.Image)(resources.GetObject("btnAlsNeueSelektion.Image")));
            this.btnAlsNeueSelektion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAlsNeueSelektion.Location = new System.Drawing.Point(648, 442);
            this.btnAlsNeueSelektion.Name = "btnAlsNeueSelektion";
            this.btnAlsNeueSelektion.Size = new System.Drawing.Size(162, 37);
            this.btnAlsNeueSelektion.TabIndex = 15;
            this.btnAlsNeueSelektion.Text = "Als neue Selektion";
            this.btnAlsNeueSelektion.UseVisualStyleBackColor = true;
            this.btnAlsNeueSelektion.Click += new System.EventHandler(this.btnAlsNeueSelektion_Click);
            // 
            // labelSelDBEntries
            // 
            this.labelSelDBEntries.AutoSize = true;
            this.labelSelDBEntries.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSelDBEntries.Location = new System.Drawing.Point(20, 105);
            this.labelSelDBEntries.Name = "labelSelDBEntries";
            this.labelSelDBEntries.Size = new System.Drawing.Size(21, 22);
            this.labelSelDBEntries.TabIndex = 14;
            this.labelSelDBEntries.Text = "0";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(19, 83);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(238, 17);
            this.label22.TabIndex = 13;
            this.label22.Text = "Aktuell Einträge in Selektionsdatenbank:";
            // 
            // labelSelektionskennung
            // 
            this.labelSelektionskennung.AutoSize = true;
            this.labelSelektionskennung.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSelektionskennung.Location = new System.Drawing.Point(21, 51);
            this.labelSelektionskennung.Name = "labelSelektionskennung";
            this.labelSelektionskennung.Size = new System.Drawing.Size(20, 18);
            this.labelSelektionskennung.TabIndex = 12;
            this.labelSelektionskennung.Text = "...";
            this.labelSelektionskennung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSelektionskennung.MouseHover += new System.EventHandler(this.labelSelektionskennung_MouseHover);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(19, 27);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(118, 17);
            this.label21.TabIndex = 11;
            this.label21.Text = "Selektionskennung:";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(648, 564);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(162, 37);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Schließen";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // progressBarEinzel
            // 
            this.progressBarEinzel.Location = new System.Drawing.Point(648, 332);
            this.progressBarEinzel.Name = "progressBarEinzel";
            this.progressBarEinzel.Size = new System.Drawing.Size(162, 15);
            this.progressBarEinzel.TabIndex = 9;
            this.progressBarEinzel.Value = 100;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.labelSaetzeSelektiert);
            this.groupBox3.Controls.Add(this.labelSaetzeGesamt);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Location = new System.Drawing.Point(648, 188);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(162, 134);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Auswahl-Info";
            // 
            // labelSaetzeSelektiert
            // 
            this.labelSaetzeSelektiert.AutoSize = true;
            this.labelSaetzeSelektiert.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSaetzeSelektiert.Location = new System.Drawing.Point(6, 106);
            this.labelSaetzeSelektiert.Name = "labelSaetzeSelektiert";
            this.labelSaetzeSelektiert.Size = new System.Drawing.Size(21, 22);
            this.labelSaetzeSelektiert.TabIndex = 3;
            this.labelSaetzeSelektiert.Text = "0";
            // 
            // labelSaetzeGesamt
            // 
            this.labelSaetzeGesamt.AutoSize = true;
            this.labelSaetzeGesamt.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSaetzeGesamt.Location = new System.Drawing.Point(6, 49);
            this.labelSaetzeGesamt.Name = "labelSaetzeGesamt";
            this.labelSaetzeGesamt.Size = new System.Drawing.Size(21, 22);
            this.labelSaetzeGesamt.TabIndex = 2;
            this.labelSaetzeGesamt.Text = "0";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(7, 80);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(121, 17);
            this.label20.TabIndex = 1;
            this.label20.Text = "Adressen selektiert:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(7, 25);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(120, 17);
            this.label19.TabIndex = 0;
            this.label19.Text = "Adressen angelegt:";
            // 
            // btnSelektieren
            // 
            this.btnSelektieren.Location = new System.Drawing.Point(648, 369);
            this.btnSelektieren.Name = "btnSelektieren";
            this.btnSelektieren.Size = new System.Drawing.Size(162, 37);
            this.btnSelektieren.TabIndex = 7;
            this.btnSelektieren.Text = "Selektion durchführen";
            this.btnSelektieren.UseVisualStyleBackColor = true;
            this.btnSelektieren.Click += new System.EventHandler(this.btnSelektieren_Click);
            // 
            // groupBoxAuswahl
            // 
            this.groupBoxAuswahl.Controls.Add(this.clbGastmerkmal);
            this.groupBoxAuswahl.Controls.Add(this.clbBuchungskanal);
            this.groupBoxAuswahl.Controls.Add(this.clbReiseveranstalterAuswahl);
            this.groupBoxAuswahl.Controls.Add(this.clbWerbesourceAuswahl);
            this.groupBoxAuswahl.Controls.Add(this.clbLandAuswahl);
            this.groupBoxAuswahl.Controls.Add(this.clbAnredeAuswahl);
            this.groupBoxAuswahl.Controls.Add(this.panel1);
            this.groupBoxAuswahl.Controls.Add(this.btnX);
            this.groupBoxAuswahl.Controls.Add(this.cbAusgewaehlteNicht);
            this.groupBoxAuswahl.Location = new System.Drawing.Point(429, 188);
            this.groupBoxAuswahl.Name = "groupBoxAuswahl";
            this.groupBoxAuswahl.Size = new System.Drawing.Size(201, 472);
            this.groupBoxAuswahl.TabIndex = 6;
            this.groupBoxAuswahl.TabStop = false;
            this.groupBoxAuswahl.Text = " Auswahl ";
            this.groupBoxAuswahl.Visible = false;
            // 
            // clbGastmerkmal
            // 
            this.clbGastmerkmal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbGastmerkmal.FormattingEnabled = true;
            this.clbGastmerkmal.Location = new System.Drawing.Point(3, 71);
            this.clbGastmerkmal.Name = "clbGastmerkmal";
            this.clbGastmerkmal.Size = new System.Drawing.Size(195, 398);
            this.clbGastmerkmal.TabIndex = 10;
            // 
            // clbBuchungskanal
            // 
            this.clbBuchungskanal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbBuchungskanal.FormattingEnabled = true;
            this.clbBuchungskanal.Location = new System.Drawing.Point(3, 71);
            this.clbBuchungskanal.Name = "clbBuchungskanal";
            this.clbBuchungskanal.Size = new System.Drawing.Size(195, 398);
            this.clbBuchungskanal.TabIndex = 9;
            // 
            // clbReiseveranstalterAuswahl
            // 
            this.clbReiseveranstalterAuswahl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbReiseveranstalterAuswahl.FormattingEnabled = true;
            this.clbReiseveranstalterAuswahl.Location = new System.Drawing.Point(3, 71);
            this.clbReiseveranstalterAuswahl.Name = "clbReiseveranstalterAuswahl";
            this.clbReiseveranstalterAuswahl.Size = new System.Drawing.Size(195, 398);
            this.clbReiseveranstalterAuswahl.TabIndex = 8;
            // 
            // clbWerbesourceAuswahl
            // 
            this.clbWerbesourceAuswahl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbWerbesourceAuswahl.FormattingEnabled = true;
            this.clbWerbesourceAuswahl.Location = new System.Drawing.Point(3, 71);
            this.clbWerbesourceAuswahl.Name = "clbWerbesourceAuswahl";
            this.clbWerbesourceAuswahl.Size = new System.Drawing.Size(195, 398);
            this.clbWerbesourceAuswahl.TabIndex = 7;
            // 
            // clbLandAuswahl
            // 
            this.clbLandAuswahl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbLandAuswahl.FormattingEnabled = true;
            this.clbLandAuswahl.Location = new System.Drawing.Point(3, 71);
            this.clbLandAuswahl.Name = "clbLandAuswahl";
            this.clbLandAuswahl.Size = new System.Drawing.Size(195, 398);
            this.clbLandAuswahl.TabIndex = 6;
            // 
            // clbAnredeAuswahl
            // 
            this.clbAnredeAuswahl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbAnredeAuswahl.FormattingEnabled = true;
            this.clbAnredeAuswahl.Location = new System.Drawing.Point(3, 71);
            this.clbAnredeAuswahl.Name = "clbAnredeAuswahl";
            this.clbAnredeAuswahl.Size = new System.Drawing.Size(195, 398);
            this.clbAnredeAuswahl.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnKeine);
            this.panel1.Controls.Add(this.btnAlle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 42);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(195, 29);
            this.panel1.TabIndex = 4;
            // 
            // btnKeine
            // 
            this.btnKeine.Location = new System.Drawing.Point(97, 1);
            this.btnKeine.Name = "btnKeine";
            this.btnKeine.Size = new System.Drawing.Size(97, 26);
            this.btnKeine.TabIndex = 1;
            this.btnKeine.Text = "Keine";
            this.btnKeine.UseVisualStyleBackColor = true;
            this.btnKeine.Click += new System.EventHandler(this.btnKeine_Click);
            // 
            // btnAlle
            // 
            this.btnAlle.Location = new System.Drawing.Point(1, 1);
            this.btnAlle.Name = "btnAlle";
            this.btnAlle.Size = new System.Drawing.Size(97, 26);
            this.btnAlle.TabIndex = 0;
            this.btnAlle.Text = "Alle";
            this.btnAlle.UseVisualStyleBackColor = true;
            this.btnAlle.Click += new System.EventHandler(this.btnAlle_Click);
            // 
            // btnX
            // 
            this.btnX.Location = new System.Drawing.Point(173, 9);
            this.btnX.Name = "btnX";
            this.btnX.Size = new System.Drawing.Size(27, 28);
            this.btnX.TabIndex = 3;
            this.btnX.Text = "X";
            this.btnX.UseVisualStyleBackColor = true;
            this.btnX.Click += new System.EventHandler(this.btnX_Click);
            // 
            // cbAusgewaehlteNicht
            // 
            this.cbAusgewaehlteNicht.AutoSize = true;
            this.cbAusgewaehlteNicht.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cbAusgewaehlteNicht.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbAusgewaehlteNicht.Location = new System.Drawing.Point(3, 21);
            this.cbAusgewaehlteNicht.Name = "cbAusgewaehlteNicht";
            this.cbAusgewaehlteNicht.Size = new System.Drawing.Size(195, 21);
            this.cbAusgewaehlteNicht.TabIndex = 1;
            this.cbAusgewaehlteNicht.Text = "Ausgewählte ausschließen";
            this.cbAusgewaehlteNicht.UseVisualStyleBackColor = false;
            // 
            // groupBoxZusatzselektion
            // 
            this.groupBoxZusatzselektion.Controls.Add(this.pbGastmerkmal);
            this.groupBoxZusatzselektion.Controls.Add(this.linkLabelGastmerkmal);
            this.groupBoxZusatzselektion.Controls.Add(this.label27);
            this.groupBoxZusatzselektion.Controls.Add(this.label26);
            this.groupBoxZusatzselektion.Controls.Add(this.tbAufenthaltDauerBis);
            this.groupBoxZusatzselektion.Controls.Add(this.tbAufenthaltDauerVon);
            this.groupBoxZusatzselektion.Controls.Add(this.pbAufenthaltdauer);
            this.groupBoxZusatzselektion.Controls.Add(this.label25);
            this.groupBoxZusatzselektion.Controls.Add(this.pbBuchungskanal);
            this.groupBoxZusatzselektion.Controls.Add(this.linkLabelBuchungskanal);
            this.groupBoxZusatzselektion.Controls.Add(this.label24);
            this.groupBoxZusatzselektion.Controls.Add(this.label18);
            this.groupBoxZusatzselektion.Controls.Add(this.cbRechJahrBis);
            this.groupBoxZusatzselektion.Controls.Add(this.cbRechJahrVon);
            this.groupBoxZusatzselektion.Controls.Add(this.cbKassenbuchPruefen);
            this.groupBoxZusatzselektion.Controls.Add(this.label23);
            this.groupBoxZusatzselektion.Controls.Add(this.dtpAnzAufenthalteBis);
            this.groupBoxZusatzselektion.Controls.Add(this.label17);
            this.groupBoxZusatzselektion.Controls.Add(this.pbAngebotErstellt);
            this.groupBoxZusatzselektion.Controls.Add(this.label15);
            this.groupBoxZusatzselektion.Controls.Add(this.dtpAngebotErstelltBis);
            this.groupBoxZusatzselektion.Controls.Add(this.dtpAngebotErstelltVon);
            this.groupBoxZusatzselektion.Controls.Add(this.label16);
            this.groupBoxZusatzselektion.Controls.Add(this.pbReiseveranstalter);
            this.groupBoxZusatzselektion.Controls.Add(this.pbWerbesource);
            this.groupBoxZusatzselektion.Controls.Add(this.pbLand);
            this.groupBoxZusatzselektion.Controls.Add(this.pbAnrede);
            this.groupBoxZusatzselektion.Controls.Add(this.pbUmsatz);
            this.groupBoxZusatzselektion.Controls.Add(this.pbPlz);
            this.groupBoxZusatzselektion.Controls.Add(this.pbAnzAufenthalte);
            this.groupBoxZusatzselektion.Controls.Add(this.pbAngebotZeitraum);
            this.groupBoxZusatzselektion.Controls.Add(this.pbAufenthalt);
            this.groupBoxZusatzselektion.Controls.Add(this.label13);
            this.groupBoxZusatzselektion.Controls.Add(this.dtpAngebotZeitraumBis);
            this.groupBoxZusatzselektion.Controls.Add(this.dtpAngebotZeitraumVon);
            this.groupBoxZusatzselektion.Controls.Add(this.label14);
            this.groupBoxZusatzselektion.Controls.Add(this.linkLabelReiseveranstalter);
            this.groupBoxZusatzselektion.Controls.Add(this.linkLabelWerbesource);
            this.groupBoxZusatzselektion.Controls.Add(this.linkLabelLand);
            this.groupBoxZusatzselektion.Controls.Add(this.linkLabelAnrede);
            this.groupBoxZusatzselektion.Controls.Add(this.label12);
            this.groupBoxZusatzselektion.Controls.Add(this.tbAnzAufenthalteBis);
            this.groupBoxZusatzselektion.Controls.Add(this.tbAnzAufenthalteVon);
            this.groupBoxZusatzselektion.Controls.Add(this.label11);
            this.groupBoxZusatzselektion.Controls.Add(this.tbUmsatzBis);
            this.groupBoxZusatzselektion.Controls.Add(this.tbUmsatzVon);
            this.groupBoxZusatzselektion.Controls.Add(this.label6);
            this.groupBoxZusatzselektion.Controls.Add(this.tbPlzBis);
            this.groupBoxZusatzselektion.Controls.Add(this.tbPlzVon);
            this.groupBoxZusatzselektion.Controls.Add(this.label10);
            this.groupBoxZusatzselektion.Controls.Add(this.label9);
            this.groupBoxZusatzselektion.Controls.Add(this.label8);
            this.groupBoxZusatzselektion.Controls.Add(this.label7);
            this.groupBoxZusatzselektion.Controls.Add(this.label5);
            this.groupBoxZusatzselektion.Controls.Add(this.label4);
            this.groupBoxZusatzselektion.Controls.Add(this.label3);
            this.groupBoxZusatzselektion.Controls.Add(this.label2);
            this.groupBoxZusatzselektion.Controls.Add(this.dtpAufenthaltBis);
            this.groupBoxZusatzselektion.Controls.Add(this.dtpAufenthaltVon);
            this.groupBoxZusatzselektion.Controls.Add(this.label1);
            this.groupBoxZusatzselektion.Location = new System.Drawing.Point(22, 188);
            this.groupBoxZusatzselektion.Name = "groupBoxZusatzselektion";
            this.groupBoxZusatzselektion.Size = new System.Drawing.Size(402, 472);
            this.groupBoxZusatzselektion.TabIndex = 5;
            this.groupBoxZusatzselektion.TabStop = false;
            this.groupBoxZusatzselektion.Text = " Zusatz-Selektion / Einschränkung ";
            // 
            // pbGastmerkmal
            // 
            this.pbGastmerkmal.Location = new System.Drawing.Point(129, 440);
            this.pbGastmerkmal.Name = "pbGastmerkmal";
            this.pbGastmerkmal.Size = new System.Drawing.Size(28, 16);
            this.pbGastmerkmal.TabIndex = 62;
            this.pbGastmerkmal.TabStop = false;
            this.pbGastmerkmal.Tag = "";
            this.pbGastmerkmal.Click += new System.EventHandler(this.pbGastmerkmal_Click);
            // 
            // linkLabelGastmerkmal
            // 
            this.linkLabelGastmerkmal.AutoSize = true;
            this.linkLabelGastmerkmal.Location = new System.Drawing.Point(164, 439);
            this.linkLabelGastmerkmal.Name = "linkLabelGastmerkmal";
            this.linkLabelGastmerkmal.Size = new System.Drawing.Size(183, 17);
            this.linkLabelGastmerkmal.TabIndex = 61;
            this.linkLabelGastmerkmal.TabStop = true;
            this.linkLabelGastmerkmal.Text = "noch keine Auswahl festgelegt";
            this.linkLabelGastmerkmal.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGastmerkmal_LinkClicked);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(33, 439);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(87, 17);
            this.label27.TabIndex = 60;
            this.label27.Text = "Gastmerkmal:";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(262, 64);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(25, 17);
            this.label26.TabIndex = 59;
            this.label26.Text = "bis";
            // 
            // tbAufenthaltDauerBis
            // 
            this.tbAufenthaltDauerBis.Location = new System.Drawing.Point(286, 61);
            this.tbAufenthaltDauerBis.Name = "tbAufenthaltDauerBis";
            this.tbAufenthaltDauerBis.Size = new System.Drawing.Size(50, 25);
            this.tbAufenthaltDauerBis.TabIndex = 58;
            this.toolTip1.SetToolTip(this.tbAufenthaltDauerBis, "Bis Aufenthaltsdauer in Tagen");
            // 
            // tbAufenthaltDauerVon
            // 
            this.tbAufenthaltDauerVon.Location = new System.Drawing.Point(208, 61);
            this.tbAufenthaltDauerVon.Name = "tbAufenthaltDauerVon";
            this.tbAufenthaltDauerVon.Size = new System.Drawing.Size(50, 25);
            this.tbAufenthaltDauerVon.TabIndex = 57;
            this.toolTip1.SetToolTip(this.tbAufenthaltDauerVon, "Ab Aufenthaltsdauer in Tagen");
            // 
            // pbAufenthaltdauer
            // 
            this.pbAufenthaltdauer.Location = new System.Drawing.Point(129, 66);
            this.pbAufenthaltdauer.Name = "pbAufenthaltdauer";
            this.pbAufenthaltdauer.Size = new System.Drawing.Size(28, 16);
            this.pbAufenthaltdauer.TabIndex = 56;
            this.pbAufenthaltdauer.TabStop = false;
            this.pbAufenthaltdauer.Tag = "";
            this.pbAufenthaltdauer.Click += new System.EventHandler(this.pbAufenthaltdauer_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(15, 65);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(109, 17);
            this.label25.TabIndex = 55;
            this.label25.Text = "Aufenthaltsdauer:";
            // 
            // pbBuchungskanal
            // 
            this.pbBuchungskanal.Location = new System.Drawing.Point(129, 408);
            this.pbBuchungskanal.Name = "pbBuchungskanal";
            this.pbBuchungskanal.Size = new System.Drawing.Size(28, 16);
            this.pbBuchungskanal.TabIndex = 54;
            this.pbBuchungskanal.TabStop = false;
            this.pbBuchungskanal.Tag = "";
            this.pbBuchungskanal.Click += new System.EventHandler(this.pbBuchungskanal_Click);
            // 
            // linkLabelBuchungskanal
            // 
            this.linkLabelBuchungskanal.AutoSize = true;
            this.linkLabelBuchungskanal.Location = new System.Drawing.Point(164, 407);
            this.linkLabelBuchungskanal.Name = "linkLabelBuchungskanal";
            this.linkLabelBuchungskanal.Size = new System.Drawing.Size(183, 17);
            this.linkLabelBuchungskanal.TabIndex = 53;
            this.linkLabelBuchungskanal.TabStop = true;
            this.linkLabelBuchungskanal.Text = "noch keine Auswahl festgelegt";
            this.linkLabelBuchungskanal.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBuchungskanal_LinkClicked);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(23, 407);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(96, 17);
            this.label24.TabIndex = 52;
            this.label24.Text = "Buchungskanal:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(337, 222);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(13, 17);
            this.label18.TabIndex = 51;
            this.label18.Text = "-";
            // 
            // cbRechJahrBis
            // 
            this.cbRechJahrBis.FormattingEnabled = true;
            this.cbRechJahrBis.Location = new System.Drawing.Point(348, 219);
            this.cbRechJahrBis.Name = "cbRechJahrBis";
            this.cbRechJahrBis.Size = new System.Drawing.Size(50, 25);
            this.cbRechJahrBis.TabIndex = 50;
            this.toolTip1.SetToolTip(this.cbRechJahrBis, "Bis zum Jahr Umsatz berücksichtigen");
            // 
            // cbRechJahrVon
            // 
            this.cbRechJahrVon.FormattingEnabled = true;
            this.cbRechJahrVon.Location = new System.Drawing.Point(286, 219);
            this.cbRechJahrVon.Name = "cbRechJahrVon";
            this.cbRechJahrVon.Size = new System.Drawing.Size(50, 25);
            this.cbRechJahrVon.TabIndex = 49;
            this.toolTip1.SetToolTip(this.cbRechJahrVon, "Ab Jahr Umsatz berücksichtigen");
            // 
            // cbKassenbuchPruefen
            // 
            this.cbKassenbuchPruefen.AutoSize = true;
            this.cbKassenbuchPruefen.Location = new System.Drawing.Point(165, 249);
            this.cbKassenbuchPruefen.Name = "cbKassenbuchPruefen";
            this.cbKassenbuchPruefen.Size = new System.Drawing.Size(199, 21);
            this.cbKassenbuchPruefen.TabIndex = 48;
            this.cbKassenbuchPruefen.Text = "Umsatz durch Zahlung prüfen";
            this.toolTip1.SetToolTip(this.cbKassenbuchPruefen, "Wenn Häkchen gesetzt, muss eine Zahlung vorliegen damit der Umsatz berücksichtigt wird");
            this.cbKassenbuchPruefen.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(206, 225);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(13, 17);
            this.label23.TabIndex = 46;
            this.label23.Text = "-";
            // 
            // dtpAnzAufenthalteBis
            // 
            this.dtpAnzAufenthalteBis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpAnzAufenthalteBis.Location = new System.Drawing.Point(286, 155);
            this.dtpAnzAufenthalteBis.Name = "dtpAnzAufenthalteBis";
            this.dtpAnzAufenthalteBis.Size = new System.Drawing.Size(86, 25);
            this.dtpAnzAufenthalteBis.TabIndex = 45;
            this.toolTip1.SetToolTip(this.dtpAnzAufenthalteBis, "Datum bis wann die Aufenthalte berücksichtigt werden sollen");
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(209, 158);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(13, 17);
            this.label17.TabIndex = 44;
            this.label17.Text = "-";
            // 
            // pbAngebotErstellt
            // 
            this.pbAngebotErstellt.Location = new System.Drawing.Point(129, 129);
            this.pbAngebotErstellt.Name = "pbAngebotErstellt";
            this.pbAngebotErstellt.Size = new System.Drawing.Size(28, 16);
            this.pbAngebotErstellt.TabIndex = 43;
            this.pbAngebotErstellt.TabStop = false;
            this.pbAngebotErstellt.Tag = "";
            this.pbAngebotErstellt.Click += new System.EventHandler(this.pbAngebotErstellt_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(262, 126);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(25, 17);
            this.label15.TabIndex = 42;
            this.label15.Text = "bis";
            // 
            // dtpAngebotErstelltBis
            // 
            this.dtpAngebotErstelltBis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpAngebotErstelltBis.Location = new System.Drawing.Point(286, 122);
            this.dtpAngebotErstelltBis.Name = "dtpAngebotErstelltBis";
            this.dtpAngebotErstelltBis.Size = new System.Drawing.Size(86, 25);
            this.dtpAngebotErstelltBis.TabIndex = 41;
            this.toolTip1.SetToolTip(this.dtpAngebotErstelltBis, "Bis Datum wann Angebot erstellt wurde");
            // 
            // dtpAngebotErstelltVon
            // 
            this.dtpAngebotErstelltVon.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpAngebotErstelltVon.Location = new System.Drawing.Point(172, 122);
            this.dtpAngebotErstelltVon.Name = "dtpAngebotErstelltVon";
            this.dtpAngebotErstelltVon.Size = new System.Drawing.Size(86, 25);
            this.dtpAngebotErstelltVon.TabIndex = 40;
            this.toolTip1.SetToolTip(this.dtpAngebotErstelltVon, "Ab Datum wann Angebot erstellt wurde");
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(23, 128);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(104, 17);
            this.label16.TabIndex = 39;
            this.label16.Text = "Angebot erstellt:";
            // 
            // pbReiseveranstalter
            // 
            this.pbReiseveranstalter.Location = new System.Drawing.Point(129, 377);
            this.pbReiseveranstalter.Name = "pbReiseveranstalter";
            this.pbReiseveranstalter.Size = new System.Drawing.Size(28, 16);
            this.pbReiseveranstalter.TabIndex = 38;
            this.pbReiseveranstalter.TabStop = false;
            this.pbReiseveranstalter.Tag = "";
            this.pbReiseveranstalter.Click += new System.EventHandler(this.pbReiseveranstalter_Click);
            // 
            // pbWerbesource
            // 
            this.pbWerbesource.Location = new System.Drawing.Point(129, 345);
            this.pbWerbesource.Name = "pbWerbesource";
            this.pbWerbesource.Size = new System.Drawing.Size(28, 16);
            this.pbWerbesource.TabIndex = 37;
            this.pbWerbesource.TabStop = false;
            this.pbWerbesource.Tag = "";
            this.pbWerbesource.Click += new System.EventHandler(this.pbWerbesource_Click);
            // 
            // pbLand
            // 
            this.pbLand.Location = new System.Drawing.Point(129, 313);
            this.pbLand.Name = "pbLand";
            this.pbLand.Size = new System.Drawing.Size(28, 16);
            this.pbLand.TabIndex = 36;
            this.pbLand.TabStop = false;
            this.pbLand.Tag = "";
            this.pbLand.Click += new System.EventHandler(this.pbLand_Click);
            // 
            // pbAnrede
            // 
            this.pbAnrede.Location = new System.Drawing.Point(129, 281);
            this.pbAnrede.Name = "pbAnrede";
            this.pbAnrede.Size = new System.Drawing.Size(28, 16);
            this.pbAnrede.TabIndex = 35;
            this.pbAnrede.TabStop = false;
            this.pbAnrede.Tag = "";
            this.pbAnrede.Click += new System.EventHandler(this.pbAnrede_Click);
            // 
            // pbUmsatz
            // 
            this.pbUmsatz.Location = new System.Drawing.Point(129, 225);
            this.pbUmsatz.Name = "pbUmsatz";
            this.pbUmsatz.Size = new System.Drawing.Size(28, 16);
            this.pbUmsatz.TabIndex = 34;
            this.pbUmsatz.TabStop = false;
            this.pbUmsatz.Tag = "";
            this.pbUmsatz.Click += new System.EventHandler(this.pbUmsatz_Click);
            // 
            // pbPlz
            // 
            this.pbPlz.Location = new System.Drawing.Point(129, 193);
            this.pbPlz.Name = "pbPlz";
            this.pbPlz.Size = new System.Drawing.Size(28, 16);
            this.pbPlz.TabIndex = 33;
            this.pbPlz.TabStop = false;
            this.pbPlz.Tag = "";
            this.pbPlz.Click += new System.EventHandler(this.pbPlz_Click);
            // 
            // pbAnzAufenthalte
            // 
            this.pbAnzAufenthalte.Location = new System.Drawing.Point(129, 162);
            this.pbAnzAufenthalte.Name = "pbAnzAufenthalte";
            this.pbAnzAufenthalte.Size = new System.Drawing.Size(28, 16);
            this.pbAnzAufenthalte.TabIndex = 32;
            this.pbAnzAufenthalte.TabStop = false;
            this.pbAnzAufenthalte.Tag = "";
            this.pbAnzAufenthalte.Click += new System.EventHandler(this.pbAnzAufenthalte_Click);
            // 
            // pbAngebotZeitraum
            // 
            this.pbAngebotZeitraum.Location = new System.Drawing.Point(129, 98);
            this.pbAngebotZeitraum.Name = "pbAngebotZeitraum";
            this.pbAngebotZeitraum.Size = new System.Drawing.Size(28, 16);
            this.pbAngebotZeitraum.TabIndex = 31;
            this.pbAngebotZeitraum.TabStop = false;
            this.pbAngebotZeitraum.Tag = "";
            this.pbAngebotZeitraum.Click += new System.EventHandler(this.pbAngebot_Click);
            // 
            // pbAufenthalt
            // 
            this.pbAufenthalt.Location = new System.Drawing.Point(129, 38);
            this.pbAufenthalt.Name = "pbAufenthalt";
            this.pbAufenthalt.Size = new System.Drawing.Size(28, 16);
            this.pbAufenthalt.TabIndex = 30;
            this.pbAufenthalt.TabStop = false;
            this.pbAufenthalt.Tag = "";
            this.pbAufenthalt.Click += new System.EventHandler(this.pbAufenthalt_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(262, 95);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(25, 17);
            this.label13.TabIndex = 29;
            this.label13.Text = "bis";
            // 
            // dtpAngebotZeitraumBis
            // 
            this.dtpAngebotZeitraumBis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpAngebotZeitraumBis.Location = new System.Drawing.Point(286, 91);
            this.dtpAngebotZeitraumBis.Name = "dtpAngebotZeitraumBis";
            this.dtpAngebotZeitraumBis.Size = new System.Drawing.Size(86, 25);
            this.dtpAngebotZeitraumBis.TabIndex = 28;
            this.toolTip1.SetToolTip(this.dtpAngebotZeitraumBis, "Bis Datum für Aufenthalt der  in einem Angebot erstellt wurde");
            // 
            // dtpAngebotZeitraumVon
            // 
            this.dtpAngebotZeitraumVon.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpAngebotZeitraumVon.Location = new System.Drawing.Point(172, 91);
            this.dtpAngebotZeitraumVon.Name = "dtpAngebotZeitraumVon";
            this.dtpAngebotZeitraumVon.Size = new System.Drawing.Size(86, 25);
            this.dtpAngebotZeitraumVon.TabIndex = 27;
            this.toolTip1.SetToolTip(this.dtpAngebotZeitraumVon, "Ab Datum für Aufenthalt der  in einem Angebot erstellt wurde");
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(5, 97);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(123, 17);
            this.label14.TabIndex = 26;
            this.label14.Text = "Aufenthalt Angebot:";
            // 
            // linkLabelReiseveranstalter
            // 
            this.linkLabelReiseveranstalter.AutoSize = true;
            this.linkLabelReiseveranstalter.Location = new System.Drawing.Point(164, 376);
            this.linkLabelReiseveranstalter.Name = "linkLabelReiseveranstalter";
            this.linkLabelReiseveranstalter.Size = new System.Drawing.Size(183, 17);
            this.linkLabelReiseveranstalter.TabIndex = 25;
            this.linkLabelReiseveranstalter.TabStop = true;
            this.linkLabelReiseveranstalter.Text = "noch keine Auswahl festgelegt";
            this.linkLabelReiseveranstalter.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelReiseveranstalter_LinkClicked);
            // 
            // linkLabelWerbesource
            // 
            this.linkLabelWerbesource.AutoSize = true;
            this.linkLabelWerbesource.Location = new System.Drawing.Point(164, 344);
            this.linkLabelWerbesource.Name = "linkLabelWerbesource";
            this.linkLabelWerbesource.Size = new System.Drawing.Size(183, 17);
            this.linkLabelWerbesource.TabIndex = 24;
            this.linkLabelWerbesource.TabStop = true;
            this.linkLabelWerbesource.Text = "noch keine Auswahl festgelegt";
            this.linkLabelWerbesource.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWerbesource_LinkClicked);
            // 
            // linkLabelLand
            // 
            this.linkLabelLand.AutoSize = true;
            this.linkLabelLand.Location = new System.Drawing.Point(164, 312);
            this.linkLabelLand.Name = "linkLabelLand";
            this.linkLabelLand.Size = new System.Drawing.Size(183, 17);
            this.linkLabelLand.TabIndex = 23;
            this.linkLabelLand.TabStop = true;
            this.linkLabelLand.Text = "noch keine Auswahl festgelegt";
            this.linkLabelLand.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelLand_LinkClicked);
            // 
            // linkLabelAnrede
            // 
            this.linkLabelAnrede.AutoSize = true;
            this.linkLabelAnrede.Location = new System.Drawing.Point(164, 280);
            this.linkLabelAnrede.Name = "linkLabelAnrede";
            this.linkLabelAnrede.Size = new System.Drawing.Size(183, 17);
            this.linkLabelAnrede.TabIndex = 22;
            this.linkLabelAnrede.TabStop = true;
            this.linkLabelAnrede.Text = "noch keine Auswahl festgelegt";
            this.linkLabelAnrede.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAnrede_LinkClicked);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(262, 158);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(25, 17);
            this.label12.TabIndex = 21;
            this.label12.Text = "bis";
            // 
            // tbAnzAufenthalteBis
            // 
            this.tbAnzAufenthalteBis.Location = new System.Drawing.Point(227, 155);
            this.tbAnzAufenthalteBis.Name = "tbAnzAufenthalteBis";
            this.tbAnzAufenthalteBis.Size = new System.Drawing.Size(32, 25);
            this.tbAnzAufenthalteBis.TabIndex = 20;
            this.toolTip1.SetToolTip(this.tbAnzAufenthalteBis, "Bis Anzahl Aufenthalte");
            // 
            // tbAnzAufenthalteVon
            // 
            this.tbAnzAufenthalteVon.Location = new System.Drawing.Point(172, 155);
            this.tbAnzAufenthalteVon.Name = "tbAnzAufenthalteVon";
            this.tbAnzAufenthalteVon.Size = new System.Drawing.Size(32, 25);
            this.tbAnzAufenthalteVon.TabIndex = 19;
            this.toolTip1.SetToolTip(this.tbAnzAufenthalteVon, "Ab Anzahl Aufenthalte");
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(262, 222);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(25, 17);
            this.label11.TabIndex = 17;
            this.label11.Text = "bis";
            // 
            // tbUmsatzBis
            // 
            this.tbUmsatzBis.Location = new System.Drawing.Point(218, 221);
            this.tbUmsatzBis.Name = "tbUmsatzBis";
            this.tbUmsatzBis.Size = new System.Drawing.Size(41, 25);
            this.tbUmsatzBis.TabIndex = 16;
            this.toolTip1.SetToolTip(this.tbUmsatzBis, "Bis Umsatz in €");
            // 
            // tbUmsatzVon
            // 
            this.tbUmsatzVon.Location = new System.Drawing.Point(164, 221);
            this.tbUmsatzVon.Name = "tbUmsatzVon";
            this.tbUmsatzVon.Size = new System.Drawing.Size(41, 25);
            this.tbUmsatzVon.TabIndex = 15;
            this.toolTip1.SetToolTip(this.tbUmsatzVon, "Von Umsatz in €");
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(262, 190);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 17);
            this.label6.TabIndex = 14;
            this.label6.Text = "bis";
            // 
            // tbPlzBis
            // 
            this.tbPlzBis.Location = new System.Drawing.Point(286, 187);
            this.tbPlzBis.Name = "tbPlzBis";
            this.tbPlzBis.Size = new System.Drawing.Size(50, 25);
            this.tbPlzBis.TabIndex = 13;
            // 
            // tbPlzVon
            // 
            this.tbPlzVon.Location = new System.Drawing.Point(208, 187);
            this.tbPlzVon.Name = "tbPlzVon";
            this.tbPlzVon.Size = new System.Drawing.Size(50, 25);
            this.tbPlzVon.TabIndex = 12;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(66, 224);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(54, 17);
            this.label10.TabIndex = 11;
            this.label10.Text = "Umsatz:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 376);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 17);
            this.label9.TabIndex = 10;
            this.label9.Text = "Reiseveranstalter:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(32, 344);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(88, 17);
            this.label8.TabIndex = 9;
            this.label8.Text = "Werbesource:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(45, 193);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(76, 17);
            this.label7.TabIndex = 8;
            this.label7.Text = "Postleitzahl:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(82, 312);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 17);
            this.label5.TabIndex = 6;
            this.label5.Text = "Land:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(70, 280);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 17);
            this.label4.TabIndex = 5;
            this.label4.Text = "Anrede:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 161);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(118, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "Anzahl Aufenthalte:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(262, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "bis";
            // 
            // dtpAufenthaltBis
            // 
            this.dtpAufenthaltBis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpAufenthaltBis.Location = new System.Drawing.Point(286, 32);
            this.dtpAufenthaltBis.Name = "dtpAufenthaltBis";
            this.dtpAufenthaltBis.Size = new System.Drawing.Size(86, 25);
            this.dtpAufenthaltBis.TabIndex = 2;
            this.toolTip1.SetToolTip(this.dtpAufenthaltBis, "Bis Datum Aufenthalt des Gastest");
            // 
            // dtpAufenthaltVon
            // 
            this.dtpAufenthaltVon.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpAufenthaltVon.Location = new System.Drawing.Point(172, 32);
            this.dtpAufenthaltVon.Name = "dtpAufenthaltVon";
            this.dtpAufenthaltVon.Size = new System.Drawing.Size(86, 25);
            this.dtpAufenthaltVon.TabIndex = 1;
            this.toolTip1.SetToolTip(this.dtpAufenthaltVon, "Ab Datum Aufenthalt des Gastest");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(54, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Aufenthalt:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbMitEMail);
            this.groupBox2.Controls.Add(this.cbAdresseVollstaendig);
            this.groupBox2.Controls.Add(this.cbKeineBuchungssperre);
            this.groupBox2.Controls.Add(this.cbKeineWerbesperre);
            this.groupBox2.Controls.Add(this.rbNurAnfrageadressen);
            this.groupBox2.Controls.Add(this.rbNurGastadressen);
            this.groupBox2.Controls.Add(this.rbAlleAdressen);
            this.groupBox2.Location = new System.Drawing.Point(314, 27);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(495, 144);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " Selektionspool ";
            // 
            // cbMitEMail
            // 
            this.cbMitEMail.AutoSize = true;
            this.cbMitEMail.Location = new System.Drawing.Point(234, 105);
            this.cbMitEMail.Name = "cbMitEMail";
            this.cbMitEMail.Size = new System.Drawing.Size(238, 21);
            this.cbMitEMail.TabIndex = 8;
            this.cbMitEMail.Text = "EMail-Adresse muss vorhanden sein";
            this.cbMitEMail.UseVisualStyleBackColor = true;
            // 
            // cbAdresseVollstaendig
            // 
            this.cbAdresseVollstaendig.AutoSize = true;
            this.cbAdresseVollstaendig.Checked = true;
            this.cbAdresseVollstaendig.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAdresseVollstaendig.Location = new System.Drawing.Point(234, 78);
            this.cbAdresseVollstaendig.Name = "cbAdresseVollstaendig";
            this.cbAdresseVollstaendig.Size = new System.Drawing.Size(202, 21);
            this.cbAdresseVollstaendig.TabIndex = 7;
            this.cbAdresseVollstaendig.Text = "Adresse muss vollständig sein";
            this.cbAdresseVollstaendig.UseVisualStyleBackColor = true;
            // 
            // cbKeineBuchungssperre
            // 
            this.cbKeineBuchungssperre.AutoSize = true;
            this.cbKeineBuchungssperre.Location = new System.Drawing.Point(234, 52);
            this.cbKeineBuchungssperre.Name = "cbKeineBuchungssperre";
            this.cbKeineBuchungssperre.Size = new System.Drawing.Size(245, 21);
            this.cbKeineBuchungssperre.TabIndex = 6;
            this.cbKeineBuchungssperre.Text = "Buchungssperre nicht berücksichtigen";
            this.cbKeineBuchungssperre.UseVisualStyleBackColor = true;
            // 
            // cbKeineWerbesperre
            // 
            this.cbKeineWerbesperre.AutoSize = true;
            this.cbKeineWerbesperre.Checked = true;
            this.cbKeineWerbesperre.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbKeineWerbesperre.Location = new System.Drawing.Point(234, 25);
            this.cbKeineWerbesperre.Name = "cbKeineWerbesperre";
            this.cbKeineWerbesperre.Size = new System.Drawing.Size(228, 21);
            this.cbKeineWerbesperre.TabIndex = 5;
            this.cbKeineWerbesperre.Text = "Werbesperre nicht berücksichtigen";
            this.cbKeineWerbesperre.UseVisualStyleBackColor = true;
            // 
            // rbNurAnfrageadressen
            // 
            this.rbNurAnfrageadressen.AutoSize = true;
            this.rbNurAnfrageadressen.Location = new System.Drawing.Point(16, 78);
            this.rbNurAnfrageadressen.Name = "rbNurAnfrageadressen";
            this.rbNurAnfrageadressen.Size = new System.Drawing.Size(151, 21);
            this.rbNurAnfrageadressen.TabIndex = 4;
            this.rbNurAnfrageadressen.TabStop = true;
            this.rbNurAnfrageadressen.Text = "Nur Anfrageadressen";
            this.rbNurAnfrageadressen.UseVisualStyleBackColor = true;
            // 
            // rbNurGastadressen
            // 
            this.rbNurGastadressen.AutoSize = true;
            this.rbNurGastadressen.Location = new System.Drawing.Point(16, 51);
            this.rbNurGastadressen.Name = "rbNurGastadressen";
            this.rbNurGastadressen.Size = new System.Drawing.Size(131, 21);
            this.rbNurGastadressen.TabIndex = 3;
            this.rbNurGastadressen.TabStop = true;
            this.rbNurGastadressen.Text = "Nur Gastadressen";
            this.rbNurGastadressen.UseVisualStyleBackColor = true;
            // 
            // rbAlleAdressen
            // 
            this.rbAlleAdressen.AutoSize = true;
            this.rbAlleAdressen.Location = new System.Drawing.Point(16, 24);
            this.rbAlleAdressen.Name = "rbAlleAdressen";
            this.rbAlleAdressen.Size = new System.Drawing.Size(105, 21);
            this.rbAlleAdressen.TabIndex = 2;
            this.rbAlleAdressen.TabStop = true;
            this.rbAlleAdressen.Text = "Alle Adressen";
            this.rbAlleAdressen.UseVisualStyleBackColor = true;
            // 
            // tpAdressen
            // 
            this.tpAdressen.Controls.Add(this.gridEX1);
            this.tpAdressen.Controls.Add(this.toolStrip2);
            this.tpAdressen.Location = new System.Drawing.Point(4, 26);
            this.tpAdressen.Name = "tpAdressen";
            this.tpAdressen.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tpAdressen.Size = new System.Drawing.Size(988, 666);
            this.tpAdressen.TabIndex = 1;
            this.tpAdressen.Text = "Selektierte Adressen anzeigen / exportieren";
            this.tpAdressen.UseVisualStyleBackColor = true;
            // 
            // gridEX1
            // 
            this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX1.ColumnAutoResize = true;
            this.gridEX1.DataMember = "DataTable1";
            this.gridEX1.DataSource = this.adressSelektionDataSet1;
            gridEX1_DesignTimeLayout.LayoutString = resources.GetString("gridEX1_DesignTimeLayout.LayoutString");
            this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX1.Location = new System.Drawing.Point(3, 28);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.Size = new System.Drawing.Size(982, 635);
            this.gridEX1.TabIndex = 3;
            this.gridEX1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            // 
            // adressSelektionDataSet1
            // 
            this.adressSelektionDataSet1.DataSetName = "AdressSelektionDataSet";
            this.adressSelektionDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnExportToExcel,
            this.toolStripSeparator4,
            this.tscbCleverReachGruppen,
            this.btnExport2CleverReach,
            this.toolStripSeparatorCleverReach,
            this.tsProgressBar});
            this.toolStrip2.Location = new System.Drawing.Point(3, 3);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(982, 25);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbtnExportToExcel
            // 
            this.tsbtnExportToExcel.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnExportToExcel.Image")));
            this.tsbtnExportToExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnExportToExcel.Name = "tsbtnExportToExcel";
            this.tsbtnExportToExcel.Size = new System.Drawing.Size(142, 22);
            this.tsbtnExportToExcel.Text = "In Excel exportieren";
            this.tsbtnExportToExcel.ToolTipText = "In Excel exportieren";
            this.tsbtnExportToExcel.Click += new System.EventHandler(this.tsbtnExportToExcel_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tscbCleverReachGruppen
            // 
            this.tscbCleverReachGruppen.Name = "tscbCleverReachGruppen";
            this.tscbCleverReachGruppen.Size = new System.Drawing.Size(158, 25);
            // 
            // btnExport2CleverReach
            // 
            this.btnExport2CleverReach.Image = ((System.Drawing.Image)(resources.GetObject("btnExport2CleverReach.Image")));
            this.btnExport2CleverReach.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport2CleverReach.Name = "btnExport2CleverReach";
            this.btnExport2CleverReach.Size = new System.Drawing.Size(155, 22);
            this.btnExport2CleverReach.Text = "Export in CleverReach";
            this.btnExport2CleverReach.Click += new System.EventHandler(this.btnExport2CleverReach_Click);
            // 
            // toolStripSeparatorCleverReach
            // 
            this.toolStripSeparatorCleverReach.Name = "toolStripSeparatorCleverReach";
            this.toolStripSeparatorCleverReach.Size = new System.Drawing.Size(6, 25);
            // 
            // tsProgressBar
            // 
            this.tsProgressBar.Name = "tsProgressBar";
            this.tsProgressBar.Size = new System.Drawing.Size(219, 22);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "switch3Gruen.png");
            this.imageList1.Images.SetKeyName(1, "switch3Rot.png");
            // 
            // toolTip1
            // 
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // gridEXExporter1
            // 
            this.gridEXExporter1.ExportMode = Janus.Windows.GridEX.ExportMode.All;
            this.gridEXExporter1.GridEX = this.gridEX1;
            // 
            // AdressenSelektieren
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(996, 745);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "AdressenSelektieren";
            this.Text = "Adressen selektieren";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AdressenSelektieren_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tpSelektion.ResumeLayout(false);
            this.tpSelektion.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBoxAuswahl.ResumeLayout(false);
            this.groupBoxAuswahl.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBoxZusatzselektion.ResumeLayout(false);
            this.groupBoxZusatzselektion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbGastmerkmal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAufenthaltdauer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBuchungskanal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAngebotErstellt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbReiseveranstalter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWerbesource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAnrede)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUmsatz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPlz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAnzAufenthalte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAngebotZeitraum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAufenthalt)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tpAdressen.ResumeLayout(false);
            this.tpAdressen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adressSelektionDataSet1)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
   }
}
