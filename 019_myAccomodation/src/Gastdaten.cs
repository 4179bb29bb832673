/*
 * A Windows Forms window for looking up and editing guest records against a shared database
 * handle. The constructor creates one data bean per lookup table and fills the salutation,
 * country, state, advertising-source, feature, relationship-type and payment-condition pickers,
 * then applies the user's permissions. The external-booking entry points look up an OTA booking,
 * store it, copy its guest name into the search box and run Suchen. m_dCurrentRecordId is the
 * state every list shares: history, documents and the feature tree all load for that guest, and 0
 * means no guest. CurrentGastId should be set before the form loads, because Gastdaten_Load reads
 * the id to pick the starting panel.
 */
namespace myAccomodation
{
    using DatabaseHandling;
    using Janus.Windows.ButtonBar;
    using Janus.Windows.GridEX;
    using myAccomodation.Properties;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class Gastdaten : Form
    {
        /// <summary>
        /// Owning main form; it supplies the user's permissions (m_userinfo) and the current client
        /// (getCurrentMandant) that the feature lists are filtered by.
        /// </summary>
        private MainForm m_f;
        private database m_db;
        /// <summary>
        /// Id of the guest being shown. Zero means no guest: FillHistorie returns early on it, and
        /// Gastdaten_Load and FillMerkmale only use it when it is above zero.
        /// </summary>
        private int m_dCurrentRecordId;
        private AnredenBean m_anrede;
        private LaenderBean m_laender;
        private BundeslaenderBean m_bundeslaender;
        private WerbesourceBean m_werbesource;
        private MerkmalstammBean m_merkmale;
        private MerkmalzuweisungBean m_merkmalzuweisung;
        private GastdatenBean m_gast;
        private GastbeziehungenBean m_gastbeziehung;
        /// <summary>
        /// Document bean; the constructor decides its second constructor flag from the "usedokdb"
        /// parameter.
        /// </summary>
        private SchriftverkehrBean m_svbean;
        private ListViewItem currentItem;
        private GastdatenStruct gd;
        private HistorieBean m_historie;
        private ListViewItem lviCurrentHistorieItem;
        private GastbeziehungenStruct currentGBS;
        private CleverReachLoginBean m_crlb;
        /// <summary>
        /// Set to true as the constructor's first statement and cleared as its last, so it is true
        /// for the whole time the constructor fills and selects controls.
        /// </summary>
        private bool bLoading;
        /// <summary>
        /// Booking found by fillExternalBelvoRioGastdaten; resetExternalBelvoRioGastdaten sets it
        /// back to null.
        /// </summary>
        private OtaTomasBuchungenStruct m_ots;
        /// <summary>
        /// Booking found by the DRATATRA, Dorderel and Dirs21 entry points;
        /// resetExternalBelvoRioGastdaten does not touch it.
        /// </summary>
        private OtaBuchungenStruct m_obs;
        private int m_dNewBeziehungStammId;
        private int m_dOrgGastId4Beziehnung;
        private ZahlungskonditionenBean m_zkb;
        private IContainer components;
        private Janus.Windows.UI.Dock.UIPanelManager uiPanelManager1;
        private Janus.Windows.UI.Dock.UIPanelGroup uiPanel0;
        private Janus.Windows.UI.Dock.UIPanel uiPanel1;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel1Container;
        private Janus.Windows.UI.Dock.UIPanelGroup uiPanel2;
        private Janus.Windows.UI.Dock.UIPanelGroup uiPanel4;
        private Janus.Windows.UI.Dock.UIPanel uiPanel5;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel5Container;
        private Janus.Windows.UI.Dock.UIPanelGroup uiPanel7;
        private Janus.Windows.UI.Dock.UIPanel uiPanel3;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel3Container;
        private Janus.Windows.UI.Dock.UIPanelGroup uiPanel8;
        private Janus.Windows.UI.Dock.UIPanel uiPanelGastSuchen;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel9Container;
        private Janus.Windows.UI.Dock.UIPanel uiPanelGastdaten;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel10Container;
        private ButtonBar gdBereiche;
        private Label labelGastname;
        private SplitContainer splitContainer1;
        private Label label9;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private System.Windows.Forms.Button btnSuchen;
        private ListView lvSuchergebnis;
        private ColumnHeader colId;
        private ColumnHeader colName;
        private ColumnHeader colStrasse;
        private ColumnHeader colPlz;
        private ColumnHeader colOrt;
        private ColumnHeader colAktion;
        private Label label3;
        private Label label2;
        private Label label1;
        private Label labelNaechsterAufenthalt;
        private Label labelLetzterAufenthalt;
        private Label labelBisherigeAufenthalte;
        private TextBox suchStammzimmer;
        private TextBox suchEMail;
        private TextBox suchAnzAufenthalte;
        private System.Windows.Forms.DateTimePicker dtpLetzterAufenthalt;
        private TextBox suchOrt;
        private TextBox suchPLZ;
        private TextBox suchFirmaName;
        private Label label17;
        private Label label13;
        private GroupBox groupBox2;
        private Label label26;
        private Label label25;
        private Label label24;
        private Label label16;
        private Label label15;
        private Label label14;
        private Label label12;
        private Label label23;
        private Label label22;
        private CheckBox checkWerbungPost;
        private TextBox tbBeruf;
        private TextBox tbPlz;
        private TextBox tbStrasse;
        private TextBox tbNachname;
        private TextBox tbVorname;
        private TextBox tbFirma;
        private TextBox tbBank;
        private TextBox tbBIC;
        private TextBox tbIBAN;
        private ComboBox cbStaatsangeh;
        private ComboBox cbWerbesource;
        private ComboBox cbLand;
        private Label label35;
        private Label label34;
        private CheckBox checkVerstorben;
        private CheckBox checkBuchungssperre;
        private Label label32;
        private Label label31;
        private Label labelBisherUmsatz;
        private Label label38;
        private Label labelLetztesZimmer;
        private Label label37;
        private Janus.Windows.UI.Dock.UIPanelGroup uiPanel11;
        private Janus.Windows.UI.Dock.UIPanel uiPanelKontaktinformationen;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel12Container;
        private TextBox tbInstagram;
        private Label label30;
        private TextBox tbTwitter;
        private Label label29;
        private CheckBox checkWerbungFacebook;
        private TextBox tbFacebook;
        private Label label28;
        private CheckBox checkWerbungMobil;
        private TextBox tbMobil;
        private Label label27;
        private CheckBox checkWerbungEMail;
        private TextBox tbEMail;
        private CheckBox checkWerbungTelefax;
        private CheckBox checkWerbungTelefonAlt;
        private TextBox tbTelefax;
        private Label label21;
        private Label label20;
        private TextBox tbTelefonAlt;
        private Label label19;
        private CheckBox checkWerbungTelefon;
        private TextBox tbTelefon;
        private Label label18;
        private Janus.Windows.UI.Dock.UIPanel uiPanelMerkmale;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel13Container;
        private Label labelLetzteAnfrage;
        private Label label40;
        private TextBox tbStammzimmer;
        private TextBox tbGastSeit;
        private CheckBox checkGast;
        private Label label36;
        private TextBox tbBuchungsperre;
        private TextBox tbVerstorben;
        private TextBox tbPassnummer;
        private TextBox tbKfzKennzeichen;
        private TextBox tbKonfession;
        private TextBox tbOrt;
        private Label labelOffenePosten;
        private Label label41;
        private TextBox tbInterneNotiz;
        private Label label43;
        private TextBox tbBemerkung;
        private Label label42;
        private ComboBox cbAnrede;
        private Label label45;
        private TextBox tbAnrede;
        private Label label44;
        private Janus.Windows.UI.Dock.UIPanel uiPanelHistorie;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel6Container;
        private System.Windows.Forms.Button btnGastSpeichern;
        private Label label10;
        private CheckBox cbUseLetzteAnfrage;
        private Label label11;
        private System.Windows.Forms.Button btnAbbruch;
        private Label label33;
        private TextBox tbGeburtsdatum;
        private Janus.Windows.UI.Dock.UIPanel uiPanelSchriftverkehr;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelSchriftverkehrContainer;
        private ListView lvDokumente;
        private ColumnHeader colArt;
        private ColumnHeader colLtztAenderung;
        private ColumnHeader colDokTyp;
        private ColumnHeader colSVShow;
        private ColumnHeader colSVDelete;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripComboBox tscbDokumentArtFilter;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel2;
        private ToolStripComboBox tscbHistorieFilter;
        private ImageList imageList1;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnReaktivieren;
        private TreeView tvMerkmale;
        private ListView lvHistorie;
        private ColumnHeader colDatum;
        private ColumnHeader colEvent;
        private ToolStrip toolStrip2;
        private ToolStripTextBox tstbHistorieDatum;
        private ToolStripComboBox tscbHistorieevents;
        private ToolStripButton tsbtnHistorieEintragen;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private Timer timerHistorieDatum;
        private Panel panelHistorieeventnotiz;
        private System.Windows.Forms.Button btnHistorieeventSpeichern;
        private TextBox tbHistorieEventText;
        private ColumnHeader colHistAktion;
        private System.Windows.Forms.Button btnHistorieEventDelete;
        private Timer timerBerechtiugungscheck;
        private System.Windows.Forms.Button btnHistorieEventLink;
        private ColumnHeader colHistAktion2;
        private TextBox tbWebsite;
        private Label label39;
        private Janus.Windows.UI.Dock.UIPanel uiPanelGastbeziehungen;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel14Container;
        private Janus.Windows.UI.Dock.UIPanel uiPanel6;
        private Janus.Windows.UI.Dock.UIPanel uiPanel9;
        private Janus.Windows.UI.Dock.UIPanel uiPanel10;
        private Janus.Windows.UI.Dock.UIPanel uiPanel12;
        private Janus.Windows.UI.Dock.UIPanel uiPanel13;
        private ListView lvGastbeziehungen;
        private ColumnHeader colBezug;
        private ColumnHeader colGastVorname;
        private ColumnHeader colGastNachname;
        private ColumnHeader solGastStrasse;
        private ColumnHeader colGastOrt;
        private ColumnHeader colGastBezugAktion;
        private ToolStrip toolStrip3;
        private ToolStripLabel toolStripLabel3;
        private ToolStripTextBox tstbGastBeziehungAuswahl;
        private ToolStripLabel toolStripLabel4;
        private ToolStripComboBox tscbGastBezugAuswahl;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton tsbtnGastBeziehungSpeichern;
        private ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.Button btnGastbeziehungLoeschen;
        private Panel panelGastauswahl;
        private System.Windows.Forms.Button btnCloseGastauswahl;
        private ListView lvGastauswahl;
        private ColumnHeader colGBName;
        private ColumnHeader colGBVorname;
        private ColumnHeader colGBStrasse;
        private ColumnHeader colGBOrt;
        private Timer timerGasteingabe;
        private System.Windows.Forms.Button btnGastbeziehungSpeichern;
        private ColumnHeader colGastBezugAktion2;
        private ComboBox cbGastbezugStammAuswahl;
        private Janus.Windows.UI.Dock.UIPanel uiPanelCleverReach;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel15Container;
        private Janus.Windows.UI.Dock.UIPanel uiPanel14;
        private ListView lvCleverReach;
        private ColumnHeader colCRGruppeBez;
        private ToolStrip toolStrip4;
        private ToolStripButton tsbtnInCRAllenGruppenEintragen;
        private ToolStripButton tsbtnInCRAllenGruppenLoeschen;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton tsbtnCRSync;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator8;
        private ComboBox cbBundesland;
        private Label label46;
        private Timer timerSetFocus;
        private ListBox lbOrtauswahl;
        private System.Windows.Forms.Button btnOrtdatenClose;
        private ToolStripButton tsbtnNeuAnlegen;
        private ToolStripSeparator toolStripSeparator9;
        private ErrorProvider errorProvider1;
        private TextBox tbMaxEintraege;
        private Label label47;
        private Label labelMehrEintraegeVorhanden;
        private TextBox tbSteuerNr;
        private Label label48;
        private Label label49;
        private ComboBox cbZahlKondAuswahl;
        private System.Windows.Forms.Button btnAufdatenRefresh;
        private CheckBox cbAutoAufDatRefresh;

        public Gastdaten(MainForm f, database db)
        {
            // Raised before InitializeComponent so it is already true while the designer sets up
            // the controls and the pickers are filled below.
            this.bLoading = true;
            this.InitializeComponent();
            this.m_f = f;
            this.m_db = db;
            this.setStatusLoeschen(false);
            this.m_gast = new GastdatenBean(this.m_db);
            this.m_anrede = new AnredenBean(this.m_db);
            this.m_laender = new LaenderBean(this.m_db);
            this.m_bundeslaender = new BundeslaenderBean(this.m_db);
            this.m_werbesource = new WerbesourceBean(this.m_db);
            this.m_merkmale = new MerkmalstammBean(this.m_db);
            this.m_merkmalzuweisung = new MerkmalzuweisungBean(this.m_db);
            m_zkb = new ZahlungskonditionenBean(m_db);
            // If the "usedokdb" parameter is missing, the bean gets false. Equals is
            // case-sensitive, so only the exact value "ja" yields true; "Ja" also yields false.
            ParameterStruct parameterStruct = new ParameterBean(this.m_db).get("usedokdb");
            if ((parameterStruct != null) && parameterStruct.Wert.Equals("ja"))
            {
                this.m_svbean = new SchriftverkehrBean(this.m_db, true);
            }
            else
            {
                this.m_svbean = new SchriftverkehrBean(this.m_db, false);
            }
            this.m_historie = new HistorieBean(this.m_db);
            this.m_gastbeziehung = new GastbeziehungenBean(this.m_db);
            this.m_crlb = new CleverReachLoginBean(this.m_db);
            // Display and value members are set before FillBundeslaender fills the state box.
            this.cbBundesland.DisplayMember = "Bezeichnung";
            this.cbBundesland.ValueMember = "Id";
            this.FillAnreden();
            this.FillLaender();
            this.FillBundeslaender(0x2d);
            this.FillWerbesources();
            this.FillMerkmale();
            FillGastbezugAuswahl();
            // Placeholder text for the stay and revenue summary labels, shown until guest data
            // replaces it.
            this.labelLetzteAnfrage.Text = "???";
            this.labelLetzterAufenthalt.Text = "???";
            this.labelNaechsterAufenthalt.Text = "???";
            this.labelLetztesZimmer.Text = "???";
            this.labelBisherigeAufenthalte.Text = "???";
            this.labelBisherUmsatz.Text = "???";
            this.labelOffenePosten.Text = "???";
            // The "AdresseUebernehmen" item starts hidden. Its visibility also works as a mode
            // flag: setAdressUebernahme shows it and isAdressUebernahme reads it back.
            this.gdBereiche.Groups[0].Items["AdresseUebernehmen"].Visible = false;
            // Items 2 to 4 of the first group are disabled by position, so these three lines
            // depend on the item order in the designer.
            this.gdBereiche.Groups[0].Items[2].Enabled = false;
            this.gdBereiche.Groups[0].Items[3].Enabled = false;
            this.gdBereiche.Groups[0].Items[4].Enabled = false;
            this.tscbDokumentArtFilter.ComboBox.DisplayMember = "Bezeichnung";
            this.tscbDokumentArtFilter.ComboBox.ValueMember = "Id";
            this.tscbHistorieFilter.ComboBox.DisplayMember = "Bezeichnung";
            this.tscbHistorieFilter.ComboBox.ValueMember = "Id";
            this.tscbGastBezugAuswahl.ComboBox.DisplayMember = "Bezeichnung";
            this.tscbGastBezugAuswahl.ComboBox.ValueMember = "Id";
            this.cbGastbezugStammAuswahl.DisplayMember = "Bezeichnung";
            this.cbGastbezugStammAuswahl.ValueMember = "Id";
            this.cbZahlKondAuswahl.DisplayMember = "Bezeichnung";
            this.cbZahlKondAuswahl.ValueMember = "Id";
            // Filter entries carry values 0 to 4, which fillSchriftverkehr maps to document type
            // codes. Reordering them changes nothing as long as the values stay the same.
            this.tscbDokumentArtFilter.ComboBox.Items.Add(new ComboValue("Alle Dokumente", 0));
            this.tscbDokumentArtFilter.ComboBox.Items.Add(new ComboValue("Nur Anfragen", 1));
            this.tscbDokumentArtFilter.ComboBox.Items.Add(new ComboValue("Nur Buchungsbestätigungen", 2));
            this.tscbDokumentArtFilter.ComboBox.Items.Add(new ComboValue("Nur Rechnungen", 3));
            this.tscbDokumentArtFilter.ComboBox.Items.Add(new ComboValue("Nur Angebote", 4));
            // History modes 0 to 2 choose between active documents, documents including history,
            // and only the checked documents in fillSchriftverkehr.
            this.tscbHistorieFilter.ComboBox.Items.Add(new ComboValue("Nur aktive Dokumente", 0));
            this.tscbHistorieFilter.ComboBox.Items.Add(new ComboValue("Historie mit anzeigen", 1));
            this.tscbHistorieFilter.ComboBox.Items.Add(new ComboValue("Nur Historie von Selektierten anzeigen", 2));
            // Both filters start on their first entry, value 0, so the first document listing
            // shows all types and active documents only.
            this.tscbDokumentArtFilter.SelectedIndex = 0;
            this.tscbHistorieFilter.SelectedIndex = 0;
            // The manual history date box starts at the current date and time in the short local
            // formats.
            this.tstbHistorieDatum.Text = string.Format("{0} {1}", System.DateTime.Now.ToShortDateString(), System.DateTime.Now.ToShortTimeString());
            fillHistorieevents();
            // Users without booking-management rights lose item 3 of the first button group, the
            // whole second group and the correspondence panel. Item 3 is already disabled a few
            // lines above, so this only matters if that earlier line changes.
            if (!this.m_f.m_userinfo.darfBelegungenVerwalten())
            {
                this.gdBereiche.Groups[0].Items[3].Enabled = false;
                this.gdBereiche.Groups[1].Enabled = false;
                this.uiPanelSchriftverkehr.Enabled = false;
            }
            // The CleverReach panel is disabled here for every user, whatever their rights.
            this.uiPanelCleverReach.Enabled = false;
            // The contact panel is activated first and the search panel last, so the search panel
            // ends up active. Gastdaten_Load may switch to the guest data panel later.
            this.uiPanelKontaktinformationen.Activate();
            this.uiPanelGastSuchen.Activate();
            FillZahlungskonditionen();
            this.bLoading = false;
        }
        /// <summary>
        /// Rebuilds the payment-condition picker with a "none" entry of value 0 first, then one
        /// entry per condition id, and selects "none".
        /// </summary>
        private void FillZahlungskonditionen()
        {
            cbZahlKondAuswahl.Items.Clear();
            cbZahlKondAuswahl.Items.Add(new ComboValue("-keine Zahl.Kond.-", 0));
            foreach (ZahlungskonditionenStruct zks in m_zkb.getKonditionen())
            {
                cbZahlKondAuswahl.Items.Add(new ComboValue(zks.Bezeichnung, zks.Id));
            }
            cbZahlKondAuswahl.SelectedIndex = 0;
        }

        /// <summary>
        /// Clears only the BelvoRio booking (m_ots); the booking kept by the other three entry
        /// points stays set.
        /// </summary>
        public void resetExternalBelvoRioGastdaten()
        {
            m_ots = null;
        }

        /// <summary>
        /// A null id does nothing. Otherwise the booking is looked up and stored even when the
        /// lookup returns null, which replaces any earlier booking. The name search runs only on a
        /// match.
        /// </summary>
        public void fillExternalBelvoRioGastdaten(string externalid)
        {
            // Example: if "X1" matches a booking whose Gastname is "Meier", the search box gets
            // "Meier" and Suchen runs. If nothing matches, the search box is left as it was.
            if (externalid != null)
            {
                OtaTomasBuchungenBean ot_bean = new OtaTomasBuchungenBean(m_db);
                m_ots = ot_bean.get(externalid);
                if (m_ots != null)
                {
                    suchFirmaName.Text = m_ots.Gastname;
                    Suchen();
                }
            }
        }

        /// <summary>
        /// Works like the BelvoRio entry point, but looks up a "DRATATRA" booking through
        /// OtaBuchungenBean and stores it in m_obs.
        /// </summary>
        public void fillExternalDRATATRAGastdaten(string externalid)
        {
            if (externalid != null)
            {
                OtaBuchungenBean ot_bean = new OtaBuchungenBean(m_db);
                // DRATATRA is looked up with index 0, while Dorderel and Dirs21 pass the caller's
                // idxnumber.
                m_obs = ot_bean.get("DRATATRA", externalid, 0);
                if (m_obs != null)
                {
                    suchFirmaName.Text = m_obs.Gastname;
                    Suchen();
                }
            }
        }

        /// <summary>
        /// Looks up a "Dorderel" booking with the caller's index. A null id returns at once, and a
        /// null result stores null in m_obs and skips the search.
        /// </summary>
        public void fillExternalDorderelGastdaten(string externalid, int idxnumber)
        {
            if (externalid != null)
            {
                OtaBuchungenBean ot_bean = new OtaBuchungenBean(m_db);
                m_obs = ot_bean.get("Dorderel", externalid, idxnumber);
                if (m_obs != null)
                {
                    suchFirmaName.Text = m_obs.Gastname;
                    Suchen();
                }
            }
        }

        /// <summary>
        /// The same as the Dorderel entry point, with the source key "Dirs21".
        /// </summary>
        public void fillExternalDirs21Gastdaten(string externalid, int idxnumber)
        {
            if (externalid != null)
            {
                OtaBuchungenBean ot_bean = new OtaBuchungenBean(m_db);
                m_obs = ot_bean.get("Dirs21", externalid, idxnumber);
                if (m_obs != null)
                {
                    suchFirmaName.Text = m_obs.Gastname;
                    Suchen();
                }
            }
        }

        /// <summary>
        /// Runs when the form first loads. With a guest already set (id above 0), it opens the
        /// guest data panel and allows editing relationships. Without one, relationships stay
        /// disabled and timerSetFocus is started.
        /// </summary>
        private void Gastdaten_Load(object sender, EventArgs e)
        {
            if (m_dCurrentRecordId > 0)
            {
                uiPanelGastdaten.Activate();
                uiPanelGastbeziehungen.Enabled = true;
            }
            else
            {
                uiPanelGastbeziehungen.Enabled = false;
                timerSetFocus.Enabled = true;
            }
        }

        /// <summary>
        /// Offers only the events returned by listManuell, keyed by EventId. The list is cleared
        /// first, so calling this again does not add duplicates.
        /// </summary>
        public void fillHistorieevents()
        {
            tscbHistorieevents.ComboBox.Items.Clear();
            foreach (HistorieeventsStruct se in new HistorieeventsBean(m_db).listManuell())
            {
                tscbHistorieevents.ComboBox.Items.Add(new ComboValue(se.Bezeichnung, se.EventId));
            }
        }
        /// <summary>
        /// Passes an empty type code, but the overload below works out the code again from the
        /// document type filter.
        /// </summary>
        public void fillSchriftverkehr()
        {
            fillSchriftverkehr("");
        }

        /// <summary>
        /// The delete, print and reactivate buttons are hidden at the start, including on the early
        /// return for an empty selection.
        /// </summary>
        public void fillSchriftverkehr(string sArt)
        {
            btnDelete.Hide();
            btnPrint.Hide();
            btnReaktivieren.Hide();

            // Without a selection, both filters count as 0: all types, active documents only.
            int iDokArt = 0;
            int iHistorieModus = 0;
            if (tscbDokumentArtFilter.SelectedItem != null)
            {
                iDokArt = ((ComboValue)tscbDokumentArtFilter.SelectedItem).Value;
            }
            if (tscbHistorieFilter.SelectedItem != null)
            {
                iHistorieModus = ((ComboValue)tscbHistorieFilter.SelectedItem).Value;
            }

            System.Collections.Generic.List<SchriftverkehrStruct> docList = null;
            // Maps the filter value to the type code used by the bean and by the row labels below.
            // For example, "Nur Rechnungen" has value 3 and becomes "re".
            if (iDokArt == 0)
            {
                // alle
                sArt = "";
            }
            else if (iDokArt == 1)
            {
                // anfragen
                sArt = "anf";
            }
            else if (iDokArt == 2)
            {
                // buchungsbestätigungen
                sArt = "bb";
            }
            else if (iDokArt == 3)
            {
                // rechnungen
                sArt = "re";
            }
            else if (iDokArt == 4)
            {
                // angebote
                sArt = "ang";
            }

            // Mode 0 (labelled "Nur aktive Dokumente") passes true and mode 1 ("Historie mit
            // anzeigen") passes false. Both load by the current guest id.
            if (iHistorieModus == 0)
            {
                docList = m_svbean.getDocumentsOnGastId(sArt, m_dCurrentRecordId, true);
            }
            else if (iHistorieModus == 1)
            {
                docList = m_svbean.getDocumentsOnGastId(sArt, m_dCurrentRecordId, false);
            }
            else if (iHistorieModus == 2)
            {
                // diverse ausgewählte Dokumente aufführen
                System.Collections.Generic.List<int> docIds = new System.Collections.Generic.List<int>();
                // Mode 2 reads the document ids from the Tags of the rows checked in the current
                // list. Those Tags are set from SchriftverkehrStruct.Id further down, so they must
                // cast to int.
                foreach (ListViewItem lvi in lvDokumente.CheckedItems)
                {
                    docIds.Add((int)lvi.Tag);
                }
                if (docIds.Count > 0)
                {
                    docList = m_svbean.getAllDocumentsOnIds(docIds);
                }
                else
                {
                    // With nothing checked, the user is told to tick documents first, the filter
                    // goes back to mode 0, and the method returns before the list is cleared, so
                    // the old rows stay.
                    MessageBox.Show("Sie müssen zuerst das oder die gewünschten Dokumente markieren (mit Häkchen)!", "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    tscbHistorieFilter.SelectedIndex = 0;
                    return;
                }
            }

            // The list is cleared only once a mode has run. If the history mode has a value
            // outside 0 to 2, docList stays null and the list ends up empty.
            lvDokumente.Items.Clear();
            if (docList != null)
            {
                ListViewItem lvi = null;
                ListViewItem.ListViewSubItem lvsi = null;
                foreach (SchriftverkehrStruct svs in docList)
                {
                    lvi = new ListViewItem();
                    // Type codes other than the four known ones leave the first column empty.
                    if (svs.Art.Equals("anf"))
                    {
                        lvi.Text = "Anfrage";
                    }
                    else if (svs.Art.Equals("bb"))
                    {
                        lvi.Text = "Buchungsbestätigung";
                    }
                    else if (svs.Art.Equals("re"))
                    {
                        lvi.Text = "Rechnung";
                    }
                    else if (svs.Art.Equals("ang"))
                    {
                        lvi.Text = "Angebot";
                    }
                    // The Tag keeps the document id for later lookups. The status is used directly
                    // as an index into the list view's image list, so each status value needs a
                    // matching image.
                    lvi.Tag = svs.Id;
                    lvi.ImageIndex = svs.Status;

                    lvsi = new ListViewItem.ListViewSubItem();
                    // Last change as short date plus long time, for example a date and "14:05:09".
                    // The status is kept again in this cell's Tag.
                    lvsi.Text = svs.Lastchange.ToShortDateString()+" "+svs.Lastchange.ToLongTimeString();
                    lvsi.Tag = svs.Status;
                    lvi.SubItems.Add(lvsi);

                    lvsi = new ListViewItem.ListViewSubItem();
                    // Only the "docx" type gets a friendly name; any other type is shown after
                    // "unbekannt: ".
                    if (svs.DocType.Equals("docx"))
                    {
                        lvsi.Text = "Word-Dokument";
                    }
                    else
                    {
                        lvsi.Text = "unbekannt: " + svs.DocType;
                    }
                    lvi.SubItems.Add(lvsi);

                    // Two empty cells make up the row, so each document has five cells.
                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);

                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);

                    lvDokumente.Items.Add(lvi);
                }
            }
            
        }

        /// <summary>
        /// The getter reads the stored id directly, while the setter goes through setCurrentRecord,
        /// so assigning the property does more than store the number.
        /// </summary>
        public int CurrentGastId
        {
            get
            {
                return m_dCurrentRecordId;
            }
            set
            {
                this.setCurrentRecord(value);
            }
        }

        /// <summary>
        /// Shows the address-takeover item, which isAdressUebernahme then reports as true.
        /// </summary>
        public void setAdressUebernahme()
        {
            gdBereiche.Groups[0].Items["AdresseUebernehmen"].Visible = true;
        }

        public bool isAdressUebernahme()
        {
            return gdBereiche.Groups[0].Items["AdresseUebernehmen"].Visible;
        }

        /// <summary>
        /// Rebuilds the salutation box from the salutation table, showing the text and keeping the
        /// id as value.
        /// </summary>
        private void FillAnreden()
        {
            this.cbAnrede.Items.Clear();
            System.Collections.Generic.List<AnredenStruct> list = this.m_anrede.getAnreden();
            for (int i = 0; i < list.Count; i++)
            {
                this.cbAnrede.Items.Add(new ComboValue(list[i].Anrede, list[i].Id));
            }
        }

        /// <summary>
        /// Rebuilds the advertising-source box from its table, showing the name and keeping the id
        /// as value.
        /// </summary>
        private void FillWerbesources()
        {
            this.cbWerbesource.Items.Clear();
            System.Collections.Generic.List<WerbesourceStruct> list = this.m_werbesource.getWerbesources();
            for (int i = 0; i < list.Count; i++)
            {
                this.cbWerbesource.Items.Add(new ComboValue(list[i].Bezeichnung, list[i].Id));
            }
        }

        /// <summary>
        /// The list is cleared before the guard, so switching to guest 0 leaves it empty instead of
        /// keeping the previous guest's history.
        /// </summary>
        private void FillHistorie()
        {
            lvHistorie.Items.Clear();
            if (m_dCurrentRecordId == 0)
            {
                return;
            }
            System.Collections.Generic.List<HistorieStruct> Historie = m_historie.listGast(m_dCurrentRecordId);
            ListViewItem lvi = null;
            ListViewItem.ListViewSubItem lvsi = null;
            // All event definitions are loaded once into a table keyed by event id, so each row
            // needs a lookup but no extra query. An unknown id shows "???".
            Hashtable htHE = new HistorieeventsBean(m_db).htAll();
            foreach (HistorieStruct hs in Historie)
            {
                lvi = new ListViewItem();
                lvi.Text = string.Format("{0} {1}", hs.Lastchange.ToShortDateString(), hs.Lastchange.ToShortTimeString());
                lvi.Tag = hs.Id;
                lvsi = new ListViewItem.ListViewSubItem();
                if (htHE.ContainsKey(hs.EventId))
                {
                    lvsi.Text = ((HistorieeventsStruct)htHE[hs.EventId]).Bezeichnung;
                }
                else
                {
                    lvsi.Text = "???";
                }
                // The three extra cells carry data for later use in their Tags: the event id, the
                // reference id and the manual flag. The last two cells show no text. The event
                // note becomes the row's tooltip.
                lvsi.Tag = hs.EventId;
                lvi.SubItems.Add(lvsi);

                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = "";
                lvsi.Tag = hs.ReferenzId;
                lvi.SubItems.Add(lvsi);

                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = "";
                lvsi.Tag = hs.Manuell;
                lvi.SubItems.Add(lvsi);
                lvi.ToolTipText = hs.EventNotiz;
                // Each row is inserted at the top, which reverses the order returned by listGast:
                // the last entry returned appears first.
                this.lvHistorie.Items.Insert(0, lvi);
            }
        }

        /// <summary>
        /// The same relationship-type list fills both the toolbar picker and the standalone picker.
        /// Both are cleared first, so their entries stay in the same order.
        /// </summary>
        private void FillGastbezugAuswahl()
        {
            tscbGastBezugAuswahl.ComboBox.Items.Clear();
            cbGastbezugStammAuswahl.Items.Clear();
            foreach (GastbezugStammStruct gbs in new GastbezugStammBean(m_db).listAll())
            {
                tscbGastBezugAuswahl.ComboBox.Items.Add(new ComboValue(gbs.Bezeichnung1, gbs.Id));
                cbGastbezugStammAuswahl.Items.Add(new ComboValue(gbs.Bezeichnung1, gbs.Id));
            }
        }

        /// <summary>
        /// Builds a two-level tree for the current client: group nodes with feature nodes beneath
        /// them. Features are ticked when the current guest has them assigned.
        /// </summary>
        private void FillMerkmale()
        {
            this.tvMerkmale.Nodes.Clear();
            System.Collections.Generic.List<MerkmalstammStruct> list = this.m_merkmale.getList(this.m_f.getCurrentMandant(), false);
            Hashtable htMerkmalCheck = null;
            // With no guest set, the assignment table stays null and every feature node is left
            // unticked.
            if (this.CurrentGastId > 0)
            {
                htMerkmalCheck = this.m_merkmalzuweisung.getHashtable(this.m_f.getCurrentMandant(), this.CurrentGastId, false);
            }
            
            string s = "";
            TreeNode treeNodeParent = null;
            for (int i = 0; i < list.Count; i++)
            {
                // A new group node starts whenever the group name changes from the previous row,
                // so the list must come sorted by group. Groups A, A, B give two parents, but A,
                // B, A would give two separate "A" parents. The null check makes sure the first
                // row always gets a parent, even if its group name is empty and equal to the start
                // value of s.
                if ((treeNodeParent == null) || !s.Equals(list[i].Gruppe))
                {
                    treeNodeParent = this.tvMerkmale.Nodes.Add(list[i].Gruppe, list[i].Gruppe);
                    // Group nodes start ticked; checkParentTreenodeCheck runs after all features
                    // are placed.
                    treeNodeParent.Checked = true;
                    s = list[i].Gruppe;
                }
                TreeNode node2 = treeNodeParent.Nodes.Add(string.Format("{0}", list[i].MerkmalId), list[i].Bezeichnung);
                // The Tag holds the feature id, and the assignment table is checked against that
                // Tag. The table's keys must therefore have the same type as MerkmalId for the
                // boxed values to compare equal.
                node2.Tag = list[i].MerkmalId;
                if ((htMerkmalCheck != null) && htMerkmalCheck.ContainsKey(node2.Tag))
                {
                    node2.Checked = true;
                }
                else
                {
                    node2.Checked = false;
                }
            }
            // Runs only after every feature node has its final check state.
            checkParentTreenodeCheck();
            this.tvMerkmale.ExpandAll();
        }
    }
}
