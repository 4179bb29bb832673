/*
 * Builds and drives a Windows Forms window for maintaining services per tenant. It covers base
 * data, units, seasons and periods, monthly price grids and monthly condition grids, each on its
 * own docking panel. The constructor binds one data bean per area to the shared database handle
 * and sets up the combo boxes. It fills the year and stay-length choices, then runs
 * Mandantwechsel, which reloads everything for the current tenant and clears the loading flag.
 * After that, user permissions, the license and tenant settings, and the channel flags on the main
 * form decide which panels and fields stay enabled or visible. The helpers at the end rebuild the
 * twelve price and twelve condition list views, so that column 0 holds the row label and columns 1
 * to 31 hold the day of the month.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OTAEvleRex;
using System.Windows.Forms.DataVisualization.Charting;
using OTADorderel;

namespace myAccomodation
{
    public partial class Leistungen : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owning main form; it supplies the user's permissions, the license, the current tenant
        /// and the channel flags read in the constructor and in fillDirs21Raten.
        /// </summary>
        private MainForm m_f;
        /// <summary>
        /// Database handle given to every bean created in the constructor and to the mapping bean
        /// in fillDirs21Raten.
        /// </summary>
        private database m_db;

        private LeistungsartBean lab;
        private LeistungskategorienBean lkb;
        /// <summary>
        /// These beans are created once in the constructor, all bound to m_db, and stay in use for
        /// the life of the form, including across tenant switches.
        /// </summary>
        private LeistungBean m_lb;
        private LeistungseinheitBean m_leb;
        private PreisgruppenBean m_pg;
        private SaisonenBean m_saison;
        private SaisonzeitraeumeBean m_zeitraum;
        /// <summary>
        /// Set true in the constructor before any list is filled and set back to false inside
        /// Mandantwechsel just before the price grids are filled, so it marks the phase in which
        /// the controls are being populated.
        /// </summary>
        private bool bLoading;
        private KonditionenBean m_kb;
        private BelegungUebersicht bu = null;
        /// <summary>
        /// Tenant bean and the struct for the tenant that was current when the form was built;
        /// ms.Uebersicht is read only in the constructor, so the map-field visibility is decided
        /// once per form.
        /// </summary>
        private MandantenBean mb;
        private MandantenStruct ms;

        /// <summary>
        /// Maps each DayOfWeek to a two-letter German day abbreviation; filled in the constructor
        /// with seven keys, and Hashtable.Add would throw on a repeated key, so it must be filled
        /// only once.
        /// </summary>
        private Hashtable htWoTag = new Hashtable();

        private System.Windows.Forms.ListViewItem lviCurrentSaisonItem;
        private System.Windows.Forms.ListViewItem lviCurrentZeitraumItem;
        private System.Windows.Forms.ListViewItem.ListViewSubItem lviCurrentKondSubItem;

        private string sCurrentBereich = "";
        /// <summary>
        /// True only when the license includes the occupancy overview and the current tenant has
        /// Uebersicht equal to 1; set in the constructor together with the visibility of the map
        /// coordinate fields.
        /// </summary>
        private bool bUseKarte = false;
        /// <summary>
        /// Each name becomes one cbBereich entry whose display text and value are the same string,
        /// in this order.
        /// </summary>
        private string[] sBereiche = { "Anreise", "Abreise", "Mintage", "VorausFrist"};

        private System.ComponentModel.IContainer components;
        private Janus.Windows.UI.Dock.UIPanelManager uiPanelManager1;
        private Janus.Windows.UI.Dock.UIPanelGroup uiPanel0;
        private Janus.Windows.UI.Dock.UIPanel uiPanelAuswahl;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel1Container;
        private Janus.Windows.UI.Dock.UIPanelGroup uiPanelLeistungDaten;
        private Janus.Windows.UI.Dock.UIPanel uiPanelLeistungGrunddaten;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel3Container;
        private Janus.Windows.ButtonBar.ButtonBar bbBereiche;
        private Janus.Windows.UI.Dock.UIPanel uiPanelLeistungPreise;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel4Container;
        private Janus.Windows.UI.Dock.UIPanel uiPanel6;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel6Container;
        private System.Windows.Forms.ToolStrip tsAktionen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbtnLoeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox tscbLeistungAuswahl;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsbtnNeu;
        private System.Windows.Forms.Label label18;
        private Janus.Windows.GridEX.EditControls.MaskedEditBox tbZusatzbetten;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel panelWohnungMerkmale;
        private Janus.Windows.GridEX.EditControls.MaskedEditBox tbSchlafraeume;
        private System.Windows.Forms.Label label16;
        private Janus.Windows.GridEX.EditControls.MaskedEditBox tbWSchlafraeume;
        private System.Windows.Forms.Label label15;
        private Janus.Windows.GridEX.EditControls.MaskedEditBox tbDtvFwSterne;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private Janus.Windows.GridEX.EditControls.MaskedEditBox tbBisKinder;
        private Janus.Windows.GridEX.EditControls.MaskedEditBox tbVonKinder;
        private Janus.Windows.GridEX.EditControls.MaskedEditBox tbBisErw;
        private Janus.Windows.GridEX.EditControls.MaskedEditBox tbVonErw;
        private Janus.Windows.GridEX.EditControls.MaskedEditBox tbBisPers;
        private Janus.Windows.GridEX.EditControls.MaskedEditBox tbVonPers;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dtpGueltigBis;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpGueltigVon;
        private System.Windows.Forms.TextBox tbBezeichnung;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbLeistungkategorie;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbLeistungart;
        private System.Windows.Forms.Label label1;
        private Janus.Windows.GridEX.EditControls.MaskedEditBox tbAnzWohneinheiten;
        private Janus.Windows.GridEX.EditControls.MaskedEditBox tbAnzBetten;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private Janus.Windows.GridEX.EditControls.MaskedEditBox tbGroesse;
        private System.Windows.Forms.Button btnBasisSpeichern;
        private System.Windows.Forms.TextBox tbId;
        private Janus.Windows.UI.Dock.UIPanel uiPanel1;
        private Janus.Windows.UI.Dock.UIPanel uiPanelLeistungEinheiten;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel2Container;
        private System.Windows.Forms.TextBox tbNummer;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton tsbtnNeuEinheit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnDeleteEinheit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ListView lvEinheiten;
        private System.Windows.Forms.ColumnHeader colNummer;
        private System.Windows.Forms.ColumnHeader colBezeichnung;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.TextBox tbEinheitBeschreibung;
        private System.Windows.Forms.TextBox tbEinheitBezeichnung;
        private System.Windows.Forms.TextBox tbEinheitNummer;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox tbEinheitEtage;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ColumnHeader colEtage;
        private System.Windows.Forms.ColumnHeader colBeschreibung;
        private System.Windows.Forms.SplitContainer splitContainer3;
        /// <summary>
        /// Holds the twelve price tabs; Mandantwechsel picks a tab by TabPages[month - 1], so the
        /// tabs must stay in calendar order from January at index 0.
        /// </summary>
        private System.Windows.Forms.TabControl tabPreise;
        private System.Windows.Forms.TabPage tpJan;
        /// <summary>
        /// Price grid for one month; its columns are rebuilt by initPreiseControls, with column 0
        /// as the row label and column N as day N.
        /// </summary>
        private System.Windows.Forms.ListView lvJanuar;
        private System.Windows.Forms.TabPage tpFeb;
        private System.Windows.Forms.TabPage tpMrz;
        private System.Windows.Forms.TabPage tpApr;
        private System.Windows.Forms.TabPage tpMai;
        private System.Windows.Forms.TabPage tpJun;
        private System.Windows.Forms.TabPage tpJul;
        private System.Windows.Forms.TabPage tpAug;
        private System.Windows.Forms.TabPage tpSep;
        private System.Windows.Forms.TabPage tpOkt;
        private System.Windows.Forms.TabPage tpNov;
        private System.Windows.Forms.TabPage tpDez;
        private System.Windows.Forms.ComboBox cbPreisgruppe;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox cbAufenthaltsdauer;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox cbJahrAuswahl;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ListView lvFebruar;
        private System.Windows.Forms.ListView lvMaerz;
        private System.Windows.Forms.ListView lvApril;
        private System.Windows.Forms.ListView lvMai;
        private System.Windows.Forms.ListView lvJuni;
        private System.Windows.Forms.ListView lvJuli;
        private System.Windows.Forms.ListView lvAugust;
        private System.Windows.Forms.ListView lvSeptember;
        private System.Windows.Forms.ListView lvOktober;
        private System.Windows.Forms.ListView lvNovember;
        private System.Windows.Forms.ListView lvDezember;
        private System.Windows.Forms.Button btnPreisAnlegen;
        private System.Windows.Forms.Button btnPreiseLoeschen;
        private Janus.Windows.UI.Dock.UIPanel uiPanel2;
        private Janus.Windows.UI.Dock.UIPanel uiPanel3;
        private Janus.Windows.UI.Dock.UIPanel uiPanelZeitraeume;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelZeitraeumeContainer;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.ListView lvSaisonen;
        private System.Windows.Forms.ColumnHeader colSaisonBez;
        private System.Windows.Forms.ColumnHeader colSaisonAktion;
        private System.Windows.Forms.ColumnHeader colSaisonAktion2;
        private System.Windows.Forms.ToolStrip tsSaisonen;
        private System.Windows.Forms.ToolStripButton tsbtnNeuSaison;
        private System.Windows.Forms.ListView lvZeitraeume;
        private System.Windows.Forms.ColumnHeader colVonZeitraum;
        private System.Windows.Forms.ColumnHeader colBisZeitraum;
        private System.Windows.Forms.ColumnHeader colZeitraumAktion;
        private System.Windows.Forms.ToolStrip tsZeitraeume;
        private System.Windows.Forms.ToolStripButton tsbtnZeitraumNeu;
        private System.Windows.Forms.ColumnHeader colZeitraumAktion2;
        private System.Windows.Forms.TextBox tbSaisonBezeichnung;
        private System.Windows.Forms.Button btnDeleteSaison;
        private System.Windows.Forms.Button btnSaveSaison;
        private System.Windows.Forms.DateTimePicker dtpBisZeitraum;
        private System.Windows.Forms.DateTimePicker dtpVonZeitraum;
        private System.Windows.Forms.Button btnDeleteZeitraum;
        private System.Windows.Forms.Button btnSaveZeitraum;
        private System.Windows.Forms.ToolStripButton tsbtnSaisonenAktualisieren;
        private System.Windows.Forms.ToolStripButton tsbtnZeitraeumeAktualisieren;
        private Janus.Windows.UI.Dock.UIPanel uiPanelKonditionen;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelKonditionenContainer;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.ComboBox cbKondJahre;
        private System.Windows.Forms.Label label31;
        /// <summary>
        /// Tabs holding the condition grids, one per month, laid out in parallel to the price tabs.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlKonditionen;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Condition grid for one month; initPreiseControls' counterpart initKonditionControls
        /// gives it a label column plus 31 centred day columns, and the constructor sets its row
        /// height through a shared image list.
        /// </summary>
        private System.Windows.Forms.ListView lvJanuarKond;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ListView lvFebruarKond;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.ListView lvMaerzKond;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.ListView lvAprilKond;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.ListView lvMaiKond;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.ListView lvJuniKond;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.ListView lvJuliKond;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.ListView lvAugustKond;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.ListView lvSeptemberKond;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.ListView lvOktoberKond;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.ListView lvNovemberKond;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.ListView lvDezemberKond;
        private System.Windows.Forms.TextBox tbJanuar;
        private System.Windows.Forms.TextBox tbFebruar;
        private System.Windows.Forms.TextBox tbMaerz;
        private System.Windows.Forms.TextBox tbApril;
        private System.Windows.Forms.TextBox tbMai;
        private System.Windows.Forms.TextBox tbJuni;
        private System.Windows.Forms.TextBox tbJuli;
        private System.Windows.Forms.TextBox tbAugust;
        private System.Windows.Forms.TextBox tbSeptember;
        private System.Windows.Forms.TextBox tbOktober;
        private System.Windows.Forms.TextBox tbNovember;
        private System.Windows.Forms.TextBox tbDezember;
        private System.Windows.Forms.Label label32;
        /// <summary>
        /// Filled in the constructor from sBereiche, so its items are exactly those four names.
        /// </summary>
        private System.Windows.Forms.ComboBox cbBereich;
        private System.Windows.Forms.Button btnKondSpeichern;
        private System.Windows.Forms.TextBox tbKondWert;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.DateTimePicker dtpKondBis;
        private System.Windows.Forms.DateTimePicker dtpKondVon;
        private System.Windows.Forms.TextBox tbZaehlerNr;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label labelKoordY;
        private System.Windows.Forms.Label labelKoordX;
        private System.Windows.Forms.TextBox tbKarteKoordY;
        private System.Windows.Forms.TextBox tbKarteKoordX;
        private System.Windows.Forms.Label labelKoord;
        private System.Windows.Forms.Button btnUebersichtAnzeigen;
        private System.Windows.Forms.TextBox tbBreite;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox tbLaenge;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ColumnHeader colLaenge;
        private System.Windows.Forms.ColumnHeader colBreite;
        private System.Windows.Forms.ColumnHeader colVerbr;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox tbSortierung;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox tbSortierungLeistung;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.ColumnHeader colSortierung;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripTextBox tstbVon;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripTextBox tstbBis;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton btnFrSo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton btnMoDo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton tsbtnSaSo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton tsbtnMoFr;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton tsbtnDeleteZeitraeume;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnNeuenZimmerstatusSetzen;
        private System.Windows.Forms.DateTimePicker dtpDCOat;
        private System.Windows.Forms.RadioButton rbOutOfOrder;
        private System.Windows.Forms.RadioButton rbSchmutzig;
        private System.Windows.Forms.RadioButton rbSauber;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.ToolStripButton btnRefreshEinheitenListe;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ColumnHeader colZS;
        private System.Windows.Forms.ToolStripButton tsbtnAndereLeistungZuordnen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.Label labelRate;
        /// <summary>
        /// Rate filter; shown and filled only by fillDirs21Raten when that channel flag is set, and
        /// otherwise left hidden.
        /// </summary>
        private System.Windows.Forms.ComboBox cbRate;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label50;

        /// <summary>
        /// Builds the form for one main form and database. The order matters: controls first, then
        /// beans and combo bindings, then year and stay-length lists, then the full tenant load.
        /// Only after that are permission, license and channel rules applied, so they override
        /// whatever the load left enabled.
        /// </summary>
        public Leistungen(MainForm f, database db)
        {
            // Must run first, because every following line touches designer-created controls.
            this.InitializeComponent();
            htWoTag.Add(DayOfWeek.Sunday, "So");
            htWoTag.Add(DayOfWeek.Monday, "Mo");
            htWoTag.Add(DayOfWeek.Tuesday, "Di");
            htWoTag.Add(DayOfWeek.Wednesday, "Mi");
            htWoTag.Add(DayOfWeek.Thursday, "Do");
            htWoTag.Add(DayOfWeek.Friday, "Fr");
            htWoTag.Add(DayOfWeek.Saturday, "Sa");

            // Raised before any list is filled; Mandantwechsel lowers it again near its end.
            bLoading = true;

            m_f = f;
            m_db = db;

            // One bean per data area, all sharing m_db; the tenant load below already uses them,
            // so they must exist before Mandantwechsel.
            m_lb = new LeistungBean(m_db);
            m_leb = new LeistungseinheitBean(m_db);
            m_pg = new PreisgruppenBean(m_db);
            m_saison = new SaisonenBean(m_db);
            m_zeitraum = new SaisonzeitraeumeBean(m_db);
            m_kb = new KonditionenBean(m_db);

            // These strings are property names that WinForms looks up on each item to get its
            // display text and value, so they must match the members of ComboValue, the item type
            // added to all these boxes.
            cbLeistungart.ValueMember = "Value";
            cbLeistungart.DisplayMember = "Bezeichnung";
            cbLeistungkategorie.ValueMember = "Value";
            cbLeistungkategorie.DisplayMember = "Bezeichnung";

            cbJahrAuswahl.ValueMember = "Value";
            cbJahrAuswahl.DisplayMember = "Bezeichnung";

            cbKondJahre.ValueMember = "Value";
            cbKondJahre.DisplayMember = "Bezeichnung";

            cbPreisgruppe.ValueMember = "Value";
            cbPreisgruppe.DisplayMember = "Bezeichnung";

            cbAufenthaltsdauer.ValueMember = "Value";
            cbAufenthaltsdauer.DisplayMember = "Bezeichnung";

            cbBereich.ValueMember = "Value";
            cbBereich.DisplayMember = "Bezeichnung";

            cbRate.ValueMember = "Value";
            cbRate.DisplayMember = "Bezeichnung";

            // Years and stay lengths are filled and given a selection before the tenant load,
            // which ends by filling the price grids. They are not refilled on later tenant
            // switches.
            fillJahre();
            fillAufenthaltsdauer();
            Mandantwechsel();

            // The button-bar items at indexes 2, 3 and 4 are paired with the periods, prices and
            // conditions panels. Each right disables both the item and the panel, so the item
            // order in the designer must match these indexes.
            if (!m_f.m_userinfo.darfZeitraeumeVerwalten())
            {
                bbBereiche.Groups[0].Items[2].Enabled = false;
                uiPanelZeitraeume.Enabled = false;
            }
            if (!m_f.m_userinfo.darfPreiseVerwalten())
            {
                bbBereiche.Groups[0].Items[3].Enabled = false;
                uiPanelLeistungPreise.Enabled = false;
            }
            if (!m_f.m_userinfo.darfKonditionenVerwalten())
            {
                bbBereiche.Groups[0].Items[4].Enabled = false;
                uiPanelKonditionen.Enabled = false;
            }

            // Adds the four area names in array order; the list is not cleared first, so this must
            // run only once per form.
            for (int i = 0; i < sBereiche.Length; i++)
            {
                cbBereich.Items.Add(new ComboValue(sBereiche[i], sBereiche[i]));
            }

            // In details view a ListView row is as tall as its small images, so an image list with
            // 1x30-pixel images raises every condition row to 30 pixels. No image is ever shown.
            // One list is shared by all twelve grids.
            ImageList il = new ImageList();
            il.ImageSize = new Size(1, 30);

            lvJanuarKond.SmallImageList = il;
            lvFebruarKond.SmallImageList = il;
            lvMaerzKond.SmallImageList = il;
            lvAprilKond.SmallImageList = il;
            lvMaiKond.SmallImageList = il;
            lvJuniKond.SmallImageList = il;
            lvJuliKond.SmallImageList = il;
            lvAugustKond.SmallImageList = il;
            lvSeptemberKond.SmallImageList = il;
            lvOktoberKond.SmallImageList = il;
            lvNovemberKond.SmallImageList = il;
            lvDezemberKond.SmallImageList = il;

            // Loaded after the tenant load and read only for the map decision below; a later
            // tenant switch does not reload it.
            mb = new MandantenBean(m_db, m_f.m_userinfo);
            ms = mb.getMandant(m_f.getCurrentMandant());

            // Coordinate fields and the overview button are shown only when both the license
            // allows the overview and the tenant has it switched on (Uebersicht == 1); in every
            // other case they are hidden and bUseKarte is false.
            if (m_f.Lizenz.BelegungUebersicht && ms.Uebersicht == 1)
            {
                labelKoord.Visible = true;
                labelKoordX.Visible = true;
                labelKoordY.Visible = true;
                tbKarteKoordX.Visible = true;
                tbKarteKoordY.Visible = true;
                btnUebersichtAnzeigen.Visible = true;
                bUseKarte = true;
            }
            else
            {
                labelKoord.Visible = false;
                labelKoordX.Visible = false;
                labelKoordY.Visible = false;
                tbKarteKoordX.Visible = false;
                tbKarteKoordY.Visible = false;
                btnUebersichtAnzeigen.Visible = false;
                bUseKarte = false;
            }

            // The conditions panel is usable only when at least one channel flag is set. In that
            // case it follows the user's condition right again; otherwise it is disabled even for
            // users who hold the right.
            if (m_f.m_bOTAEvleRex || m_f.m_bOTAHNS || m_f.m_bOTADorderel || m_f.m_bOTADirs21)
            {
                uiPanelKonditionen.Enabled = m_f.m_userinfo.darfKonditionenVerwalten();
                // Called for any of the four flags; the method itself checks its own flag and
                // leaves the rate box hidden for the others.
                fillDirs21Raten();
            }
            else
            {
                uiPanelKonditionen.Enabled = false;
            }
        }

        /// <summary>
        /// Hides the rate label and box first, then shows and refills them only when its channel
        /// flag is set. The first entry is an "all rates" choice with an empty value, followed by
        /// one entry per mapping row, shown by Bezeichnung with ExtId as value. A null list leaves
        /// only the first entry. Index 0 is selected at the end, so the filter starts at "all
        /// rates".
        /// </summary>
        public void fillDirs21Raten()
        {
            labelRate.Visible = false;
            cbRate.Visible = false;
            if (m_f.m_bOTADirs21)
            {
                labelRate.Visible = true;
                cbRate.Visible = true;

                cbRate.Items.Clear();
                cbRate.Items.Add(new ComboValue("-alle Raten-", ""));

                List<OtaMappingLogiesStruct> logiesList = new OtaMappingLogiesBean(m_db).getList("Dirs21");
                if (logiesList != null)
                {
                    // The loop variable hides the field ms inside this loop only; the tenant
                    // struct in the field is not changed.
                    foreach (OtaMappingLogiesStruct ms in logiesList)
                    {
                        cbRate.Items.Add(new ComboValue(ms.Bezeichnung, ms.ExtId));
                    }
                }
                cbRate.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Reloads every tenant-dependent list and resets the edit areas. Price groups come first,
        /// then the grid columns are rebuilt, then service types and the service picker, then
        /// seasons. The mask and unit list are cleared before a first service is picked, and the
        /// loading flag is lowered only after that. The method can run again after construction; it
        /// does not touch the year or stay-length lists.
        /// </summary>
        public void Mandantwechsel()
        {
            fillPreisgruppenAuswahl();

            // Both grid sets are cleared and rebuilt here, so their columns are always 1 label
            // column plus 31 day columns after a tenant switch.
            initPreiseControls();
            initKonditionControls();

            fillLeistungsarten();
            fillLeistungAuswahl();

            FillSaisonen();

            // Empties the edit fields before a service is selected, so no values from the previous
            // tenant remain on screen.
            clearMask();

            // Units belong to a service, so the list is emptied together with the picker text;
            // with no services the picker stays blank and the unit list stays empty.
            lvEinheiten.Items.Clear();
            tscbLeistungAuswahl.Text = "";

            // Picks the first service only when the new tenant has any; SelectedIndex 0 would
            // throw on an empty list.
            if (tscbLeistungAuswahl.Items.Count > 0)
            {
                tscbLeistungAuswahl.SelectedIndex = 0;
            }

            // Lowered before the price grids are filled, so this fill runs outside the loading
            // phase.
            bLoading = false;
            fillPreiseControls();
            // Checked again on every tenant switch, so the price panel stays disabled for users
            // without the price right even when this method is called later on.
            if (!m_f.m_userinfo.darfPreiseVerwalten())
                uiPanelLeistungPreise.Enabled = false;
            // Brings the base-data panel to the front after every reload.
            uiPanelLeistungGrunddaten.Activate();

            // Opens the tab of the current month; for example in March, Month is 3 and TabPages[2]
            // is selected.
            tabPreise.SelectedTab = tabPreise.TabPages[DateTime.Now.Month - 1];
        }

        /// <summary>
        /// Fills both year boxes with the same values, starting one year back. With current year Y
        /// the loop runs while year &lt; Y + 3, giving four entries Y-1, Y, Y+1 and Y+2, each with
        /// its display text and an int value. Index 1 selects Y in both boxes.
        /// </summary>
        private void fillJahre()
        {
            cbJahrAuswahl.Items.Clear();
            cbKondJahre.Items.Clear();
            int year = DateTime.Now.Year - 1;
            while (year < DateTime.Now.Year + 3)
            {
                cbJahrAuswahl.Items.Add(new ComboValue(year.ToString(), year));
                cbKondJahre.Items.Add(new ComboValue(year.ToString(), year));
                year++;
            }
            cbJahrAuswahl.SelectedIndex = 1;
            cbKondJahre.SelectedIndex = 1;
        }
        /// <summary>
        /// Builds the stay-length choices for nightly pricing. Entry 0 is per night with value 1,
        /// then the loop adds i from 2 to 13, so there are 13 entries with values 1 to 13 in order,
        /// and the value equals the number of nights. Per night is preselected.
        /// </summary>
        private void fillAufenthaltsdauer()
        {
            cbAufenthaltsdauer.Items.Clear();
            cbAufenthaltsdauer.Items.Add(new ComboValue("pro Nacht", 1));

            for (int i = 2; i < 14; i++)
            {
                cbAufenthaltsdauer.Items.Add(new ComboValue(String.Format("für {0} {1}", i, (i > 1 ? "Nächte" : "Nacht")), i));
            }
            cbAufenthaltsdauer.SelectedIndex = 0;
        }

        /// <summary>
        /// Replaces the stay-length list with a single per-use entry of value 1 and selects it, so
        /// any price chosen with it counts as one use.
        /// </summary>
        private void fillAufenthaltsdauerLeistung()
        {
            cbAufenthaltsdauer.Items.Clear();
            cbAufenthaltsdauer.Items.Add(new ComboValue("pro Nutzung", 1));
            cbAufenthaltsdauer.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds the twelve price grids. Each gets a 100-pixel "Kategorie" column followed by 31
        /// right-aligned 52-pixel day columns. Every month gets 31 day columns whatever its length,
        /// so a column index always equals the day of the month. Each grid receives its own clone
        /// rather than sharing one header object.
        /// </summary>
        private void initPreiseControls()
        {
            lvJanuar.Columns.Clear();
            lvFebruar.Columns.Clear();
            lvMaerz.Columns.Clear();
            lvApril.Columns.Clear();
            lvMai.Columns.Clear();
            lvJuni.Columns.Clear();
            lvJuli.Columns.Clear();
            lvAugust.Columns.Clear();
            lvSeptember.Columns.Clear();
            lvOktober.Columns.Clear();
            lvNovember.Columns.Clear();
            lvDezember.Columns.Clear();

            ColumnHeader ch = new ColumnHeader();
            ch.Text = "Kategorie";
            ch.Width = 100;

            lvJanuar.Columns.Add((ColumnHeader)ch.Clone());
            lvFebruar.Columns.Add((ColumnHeader)ch.Clone());
            lvMaerz.Columns.Add((ColumnHeader)ch.Clone());
            lvApril.Columns.Add((ColumnHeader)ch.Clone());
            lvMai.Columns.Add((ColumnHeader)ch.Clone());
            lvJuni.Columns.Add((ColumnHeader)ch.Clone());
            lvJuli.Columns.Add((ColumnHeader)ch.Clone());
            lvAugust.Columns.Add((ColumnHeader)ch.Clone());
            lvSeptember.Columns.Add((ColumnHeader)ch.Clone());
            lvOktober.Columns.Add((ColumnHeader)ch.Clone());
            lvNovember.Columns.Add((ColumnHeader)ch.Clone());
            lvDezember.Columns.Add((ColumnHeader)ch.Clone());

            // Runs for i = 1 to 31; a fresh header is built per day, and its clones go to all
            // twelve months.
            for (int i = 1; i < 32; i++)
            {
                ch = new ColumnHeader();
                ch.Width = 52;
                ch.TextAlign = HorizontalAlignment.Right;
                ch.Text = i.ToString();
                lvJanuar.Columns.Add((ColumnHeader)ch.Clone());
                lvFebruar.Columns.Add((ColumnHeader)ch.Clone());
                lvMaerz.Columns.Add((ColumnHeader)ch.Clone());
                lvApril.Columns.Add((ColumnHeader)ch.Clone());
                lvMai.Columns.Add((ColumnHeader)ch.Clone());
                lvJuni.Columns.Add((ColumnHeader)ch.Clone());
                lvJuli.Columns.Add((ColumnHeader)ch.Clone());
                lvAugust.Columns.Add((ColumnHeader)ch.Clone());
                lvSeptember.Columns.Add((ColumnHeader)ch.Clone());
                lvOktober.Columns.Add((ColumnHeader)ch.Clone());
                lvNovember.Columns.Add((ColumnHeader)ch.Clone());
                lvDezember.Columns.Add((ColumnHeader)ch.Clone());
            }
        }

        /// <summary>
        /// Same layout as the price grids, with a 100-pixel "Bereich" label column and 31 day
        /// columns. Here the day columns are centred, so condition values sit in the middle of each
        /// day cell while prices are right-aligned.
        /// </summary>
        private void initKonditionControls()
        {
            lvJanuarKond.Columns.Clear();
            lvFebruarKond.Columns.Clear();
            lvMaerzKond.Columns.Clear();
            lvAprilKond.Columns.Clear();
            lvMaiKond.Columns.Clear();
            lvJuniKond.Columns.Clear();
            lvJuliKond.Columns.Clear();
            lvAugustKond.Columns.Clear();
            lvSeptemberKond.Columns.Clear();
            lvOktoberKond.Columns.Clear();
            lvNovemberKond.Columns.Clear();
            lvDezemberKond.Columns.Clear();

            ColumnHeader ch = new ColumnHeader();
            ch.Text = "Bereich";
            ch.Width = 100;

            lvJanuarKond.Columns.Add((ColumnHeader)ch.Clone());
            lvFebruarKond.Columns.Add((ColumnHeader)ch.Clone());
            lvMaerzKond.Columns.Add((ColumnHeader)ch.Clone());
            lvAprilKond.Columns.Add((ColumnHeader)ch.Clone());
            lvMaiKond.Columns.Add((ColumnHeader)ch.Clone());
            lvJuniKond.Columns.Add((ColumnHeader)ch.Clone());
            lvJuliKond.Columns.Add((ColumnHeader)ch.Clone());
            lvAugustKond.Columns.Add((ColumnHeader)ch.Clone());
            lvSeptemberKond.Columns.Add((ColumnHeader)ch.Clone());
            lvOktoberKond.Columns.Add((ColumnHeader)ch.Clone());
            lvNovemberKond.Columns.Add((ColumnHeader)ch.Clone());
            lvDezemberKond.Columns.Add((ColumnHeader)ch.Clone());

            // Runs for i = 1 to 31, so column N again matches day N in every month's condition
            // grid.
            for (int i = 1; i < 32; i++)
            {
                ch = new ColumnHeader();
                ch.Width = 52;
                ch.TextAlign = HorizontalAlignment.Center;
                ch.Text = i.ToString();
                lvJanuarKond.Columns.Add((ColumnHeader)ch.Clone());
                lvFebruarKond.Columns.Add((ColumnHeader)ch.Clone());
                lvMaerzKond.Columns.Add((ColumnHeader)ch.Clone());
                lvAprilKond.Columns.Add((ColumnHeader)ch.Clone());
                lvMaiKond.Columns.Add((ColumnHeader)ch.Clone());
                lvJuniKond.Columns.Add((ColumnHeader)ch.Clone());
                lvJuliKond.Columns.Add((ColumnHeader)ch.Clone());
                lvAugustKond.Columns.Add((ColumnHeader)ch.Clone());
                lvSeptemberKond.Columns.Add((ColumnHeader)ch.Clone());
                lvOktoberKond.Columns.Add((ColumnHeader)ch.Clone());
                lvNovemberKond.Columns.Add((ColumnHeader)ch.Clone());
                lvDezemberKond.Columns.Add((ColumnHeader)ch.Clone());
            }
        }
    }
}
