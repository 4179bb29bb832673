using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using Janus.Windows.GridEX;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using DatabaseHandling;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI.Dock;

namespace myAccomodation
{
    public partial class Leistungen : Form
    {
        /// <summary>
        /// Each panel Id must match the Guid passed to AddDockPanelInfo and AddFloatingPanelInfo.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Leistungen));
            Janus.Windows.ButtonBar.ButtonBarGroup buttonBarGroup1 = new Janus.Windows.ButtonBar.ButtonBarGroup();
            Janus.Windows.ButtonBar.ButtonBarItem buttonBarGroup1_Item_0_0 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem buttonBarGroup1_Item_0_1 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem buttonBarGroup1_Item_0_2 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem buttonBarGroup1_Item_0_3 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem buttonBarGroup1_Item_0_4 = new Janus.Windows.ButtonBar.ButtonBarItem();
            this.uiPanelManager1 = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.uiPanel6 = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel6Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.tsAktionen = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tscbLeistungAuswahl = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnNeu = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.uiPanel0 = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.uiPanelAuswahl = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel1Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.bbBereiche = new Janus.Windows.ButtonBar.ButtonBar();
            this.uiPanelLeistungDaten = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.uiPanelLeistungGrunddaten = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel3Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.label50 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.tbSortierungLeistung = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.tbNummer = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tbId = new System.Windows.Forms.TextBox();
            this.btnBasisSpeichern = new System.Windows.Forms.Button();
            this.tbGroesse = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
            this.tbAnzWohneinheiten = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
            this.tbAnzBetten = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.tbZusatzbetten = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
            this.label17 = new System.Windows.Forms.Label();
            this.panelWohnungMerkmale = new System.Windows.Forms.Panel();
            this.tbSchlafraeume = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tbWSchlafraeume = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbDtvFwSterne = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbBisKinder = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
            this.tbVonKinder = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
            this.tbBisErw = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
            this.tbVonErw = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
            this.tbBisPers = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
            this.tbVonPers = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpGueltigBis = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpGueltigVon = new System.Windows.Forms.DateTimePicker();
            this.tbBezeichnung = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbLeistungkategorie = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbLeistungart = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.uiPanelLeistungEinheiten = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel2Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnNeuEinheit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnDeleteEinheit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRefreshEinheitenListe = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnAndereLeistungZuordnen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.lvEinheiten = new System.Windows.Forms.ListView();
            this.colNummer = new System.Windows.Forms.ColumnHeader();
            this.colSortierung = new System.Windows.Forms.ColumnHeader();
            this.colZS = new System.Windows.Forms.ColumnHeader();
            this.colEtage = new System.Windows.Forms.ColumnHeader();
            this.colBezeichnung = new System.Windows.Forms.ColumnHeader();
            this.colBeschreibung = new System.Windows.Forms.ColumnHeader();
            this.colLaenge = new System.Windows.Forms.ColumnHeader();
            this.colBreite = new System.Windows.Forms.ColumnHeader();
            this.colVerbr = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnNeuenZimmerstatusSetzen = new System.Windows.Forms.Button();
            this.dtpDCOat = new System.Windows.Forms.DateTimePicker();
            this.rbOutOfOrder = new System.Windows.Forms.RadioButton();
            this.rbSchmutzig = new System.Windows.Forms.RadioButton();
            this.rbSauber = new System.Windows.Forms.RadioButton();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.tbSortierung = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.tbBreite = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.tbLaenge = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.btnUebersichtAnzeigen = new System.Windows.Forms.Button();
            this.labelKoordY = new System.Windows.Forms.Label();
            this.labelKoordX = new System.Windows.Forms.Label();
            this.tbKarteKoordY = new System.Windows.Forms.TextBox();
            this.tbKarteKoordX = new System.Windows.Forms.TextBox();
            this.labelKoord = new System.Windows.Forms.Label();
            this.tbZaehlerNr = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.tbEinheitEtage = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.tbEinheitBeschreibung = new System.Windows.Forms.TextBox();
            this.tbEinheitBezeichnung = new System.Windows.Forms.TextBox();
            this.tbEinheitNummer = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.uiPanelZeitraeume = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanelZeitraeumeContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.tbSaisonBezeichnung = new System.Windows.Forms.TextBox();
            this.btnDeleteSaison = new System.Windows.Forms.Button();
            this.btnSaveSaison = new System.Windows.Forms.Button();
            this.lvSaisonen = new System.Windows.Forms.ListView();
            this.colSaisonBez = new System.Windows.Forms.ColumnHeader();
            this.colSaisonAktion = new System.Windows.Forms.ColumnHeader();
            this.colSaisonAktion2 = new System.Windows.Forms.ColumnHeader();
            this.tsSaisonen = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeuSaison = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSaisonenAktualisieren = new System.Windows.Forms.ToolStripButton();
            this.dtpBisZeitraum = new System.Windows.Forms.DateTimePicker();
            this.dtpVonZeitraum = new System.Windows.Forms.DateTimePicker();
            this.btnDeleteZeitraum = new System.Windows.Forms.Button();
            this.btnSaveZeitraum = new System.Windows.Forms.Button();
            this.lvZeitraeume = new System.Windows.Forms.ListView();
            this.colVonZeitraum = new System.Windows.Forms.ColumnHeader();
            this.colBisZeitraum = new System.Windows.Forms.ColumnHeader();
            this.colZeitraumAktion = new System.Windows.Forms.ColumnHeader();
            this.colZeitraumAktion2 = new System.Windows.Forms.ColumnHeader();
            this.tsZeitraeume = new System.Windows.Forms.ToolStrip();
            this.tsbtnZeitraumNeu = new System.Windows.Forms.ToolStripButton();
            this.tsbtnZeitraeumeAktualisieren = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.tstbVon = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.tstbBis = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btnFrSo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.btnMoDo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnSaSo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnMoFr = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnDeleteZeitraeume = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.uiPanelLeistungPreise = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel4Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.btnPreiseLoeschen = new System.Windows.Forms.Button();
            this.btnPreisAnlegen = new System.Windows.Forms.Button();
            this.cbJahrAuswahl = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.cbAufenthaltsdauer = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.cbPreisgruppe = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tabPreise = new System.Windows.Forms.TabControl();
            this.tpJan = new System.Windows.Forms.TabPage();
            this.lvJanuar = new System.Windows.Forms.ListView();
            this.tpFeb = new System.Windows.Forms.TabPage();
            this.lvFebruar = new System.Windows.Forms.ListView();
            this.tpMrz = new System.Windows.Forms.TabPage();
            this.lvMaerz = new System.Windows.Forms.ListView();
            this.tpApr = new System.Windows.Forms.TabPage();
            this.lvApril = new System.Windows.Forms.ListView();
            this.tpMai = new System.Windows.Forms.TabPage();
            this.lvMai = new System.Windows.Forms.ListView();
            this.tpJun = new System.Windows.Forms.TabPage();
            this.lvJuni = new System.Windows.Forms.ListView();
            this.tpJul = new System.Windows.Forms.TabPage();
            this.lvJuli = new System.Windows.Forms.ListView();
            this.tpAug = new System.Windows.Forms.TabPage();
            this.lvAugust = new System.Windows.Forms.ListView();
            this.tpSep = new System.Windows.Forms.TabPage();
            this.lvSeptember = new System.Windows.Forms.ListView();
            this.tpOkt = new System.Windows.Forms.TabPage();
            this.lvOktober = new System.Windows.Forms.ListView();
            this.tpNov = new System.Windows.Forms.TabPage();
            this.lvNovember = new System.Windows.Forms.ListView();
            this.tpDez = new System.Windows.Forms.TabPage();
            this.lvDezember = new System.Windows.Forms.ListView();
            this.uiPanelKonditionen = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanelKonditionenContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.cbRate = new System.Windows.Forms.ComboBox();
            this.labelRate = new System.Windows.Forms.Label();
            this.btnKondSpeichern = new System.Windows.Forms.Button();
            this.tbKondWert = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.dtpKondBis = new System.Windows.Forms.DateTimePicker();
            this.dtpKondVon = new System.Windows.Forms.DateTimePicker();
            this.cbBereich = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.cbKondJahre = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.tabControlKonditionen = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tbJanuar = new System.Windows.Forms.TextBox();
            this.lvJanuarKond = new System.Windows.Forms.ListView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tbFebruar = new System.Windows.Forms.TextBox();
            this.lvFebruarKond = new System.Windows.Forms.ListView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tbMaerz = new System.Windows.Forms.TextBox();
            this.lvMaerzKond = new System.Windows.Forms.ListView();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tbApril = new System.Windows.Forms.TextBox();
            this.lvAprilKond = new System.Windows.Forms.ListView();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tbMai = new System.Windows.Forms.TextBox();
            this.lvMaiKond = new System.Windows.Forms.ListView();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tbJuni = new System.Windows.Forms.TextBox();
            this.lvJuniKond = new System.Windows.Forms.ListView();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tbJuli = new System.Windows.Forms.TextBox();
            this.lvJuliKond = new System.Windows.Forms.ListView();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tbAugust = new System.Windows.Forms.TextBox();
            this.lvAugustKond = new System.Windows.Forms.ListView();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tbSeptember = new System.Windows.Forms.TextBox();
            this.lvSeptemberKond = new System.Windows.Forms.ListView();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.tbOktober = new System.Windows.Forms.TextBox();
            this.lvOktoberKond = new System.Windows.Forms.ListView();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.tbNovember = new System.Windows.Forms.TextBox();
            this.lvNovemberKond = new System.Windows.Forms.ListView();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.tbDezember = new System.Windows.Forms.TextBox();
            this.lvDezemberKond = new System.Windows.Forms.ListView();
            this.uiPanel1 = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel2 = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel3 = new Janus.Windows.UI.Dock.UIPanel();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel6)).BeginInit();
            this.uiPanel6.SuspendLayout();
            this.uiPanel6Container.SuspendLayout();
            this.tsAktionen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel0)).BeginInit();
            this.uiPanel0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelAuswahl)).BeginInit();
            this.uiPanelAuswahl.SuspendLayout();
            this.uiPanel1Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bbBereiche)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelLeistungDaten)).BeginInit();
            this.uiPanelLeistungDaten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelLeistungGrunddaten)).BeginInit();
            this.uiPanelLeistungGrunddaten.SuspendLayout();
            this.uiPanel3Container.SuspendLayout();
            this.panelWohnungMerkmale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelLeistungEinheiten)).BeginInit();
            this.uiPanelLeistungEinheiten.SuspendLayout();
            this.uiPanel2Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelZeitraeume)).BeginInit();
            this.uiPanelZeitraeume.SuspendLayout();
            this.uiPanelZeitraeumeContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.tsSaisonen.SuspendLayout();
            this.tsZeitraeume.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelLeistungPreise)).BeginInit();
            this.uiPanelLeistungPreise.SuspendLayout();
            this.uiPanel4Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tabPreise.SuspendLayout();
            this.tpJan.SuspendLayout();
            this.tpFeb.SuspendLayout();
            this.tpMrz.SuspendLayout();
            this.tpApr.SuspendLayout();
            this.tpMai.SuspendLayout();
            this.tpJun.SuspendLayout();
            this.tpJul.SuspendLayout();
            this.tpAug.SuspendLayout();
            this.tpSep.SuspendLayout();
            this.tpOkt.SuspendLayout();
            this.tpNov.SuspendLayout();
            this.tpDez.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelKonditionen)).BeginInit();
            this.uiPanelKonditionen.SuspendLayout();
            this.uiPanelKonditionenContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.tabControlKonditionen.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.tabPage12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel3)).BeginInit();
            this.SuspendLayout();
            // 
            // uiPanelManager1
            // 
            this.uiPanelManager1.ContainerControl = this;
            this.uiPanel6.Id = new System.Guid("1b924b93-adcb-4a92-8a77-ca30077fefc5");
            this.uiPanelManager1.Panels.Add(this.uiPanel6);
            uiPanel0.Id = new System.Guid("64535bf1-1ada-4860-8738-33a6a31e683a");
            uiPanel0.StaticGroup = true;
            uiPanelAuswahl.Id = new System.Guid("3a7abba2-b4c2-4539-bc3e-1086e2b9a269");
            uiPanel0.Panels.Add(uiPanelAuswahl);
            uiPanelLeistungDaten.Id = new System.Guid("a503efe2-d54d-4515-84af-34799b9e6d13");
            uiPanelLeistungDaten.StaticGroup = true;
            uiPanelLeistungGrunddaten.Id = new System.Guid("d4621d37-74b5-4bdc-adfb-562f30da2013");
            uiPanelLeistungDaten.Panels.Add(uiPanelLeistungGrunddaten);
            uiPanelLeistungEinheiten.Id = new System.Guid("96890be9-e486-4d76-baf4-2b2cbb649689");
            uiPanelLeistungDaten.Panels.Add(uiPanelLeistungEinheiten);
            uiPanelZeitraeume.Id = new System.Guid("d2d9f46e-b592-47bd-ace1-13bc905b0e46");
            uiPanelLeistungDaten.Panels.Add(uiPanelZeitraeume);
            uiPanelLeistungPreise.Id = new System.Guid("5269f385-851b-46df-958e-c4b8de622264");
            uiPanelLeistungDaten.Panels.Add(uiPanelLeistungPreise);
            uiPanelKonditionen.Id = new System.Guid("2659b0cb-4ea6-4b64-9df5-ea7848fe9436");
            uiPanelLeistungDaten.Panels.Add(uiPanelKonditionen);
            uiPanel0.Panels.Add(uiPanelLeistungDaten);
            this.uiPanelManager1.Panels.Add(uiPanel0);
            this.uiPanelManager1.BeginPanelInfo();
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("1b924b93-adcb-4a92-8a77-ca30077fefc5"), Janus.Windows.UI.Dock.PanelDockStyle.Top, new System.Drawing.Size(1233, 47), true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("64535bf1-1ada-4860-8738-33a6a31e683a"), Janus.Windows.UI.Dock.PanelGroupStyle.Normal, Janus.Windows.UI.Dock.PanelDockStyle.Fill, true, new System.Drawing.Size(1233, 736), true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("3a7abba2-b4c2-4539-bc3e-1086e2b9a269"), new System.Guid("64535bf1-1ada-4860-8738-33a6a31e683a"), 147, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("a503efe2-d54d-4515-84af-34799b9e6d13"), new System.Guid("64535bf1-1ada-4860-8738-33a6a31e683a"), Janus.Windows.UI.Dock.PanelGroupStyle.Tabbed, true, 1082, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("d4621d37-74b5-4bdc-adfb-562f30da2013"), new System.Guid("a503efe2-d54d-4515-84af-34799b9e6d13"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("96890be9-e486-4d76-baf4-2b2cbb649689"), new System.Guid("a503efe2-d54d-4515-84af-34799b9e6d13"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("d2d9f46e-b592-47bd-ace1-13bc905b0e46"), new System.Guid("a503efe2-d54d-4515-84af-34799b9e6d13"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("5269f385-851b-46df-958e-c4b8de622264"), new System.Guid("a503efe2-d54d-4515-84af-34799b9e6d13"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("2659b0cb-4ea6-4b64-9df5-ea7848fe9436"), new System.Guid("a503efe2-d54d-4515-84af-34799b9e6d13"), -1, true);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("1b924b93-adcb-4a92-8a77-ca30077fefc5"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("64535bf1-1ada-4860-8738-33a6a31e683a"), Janus.Windows.UI.Dock.PanelGroupStyle.Normal, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("3a7abba2-b4c2-4539-bc3e-1086e2b9a269"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("a503efe2-d54d-4515-84af-34799b9e6d13"), Janus.Windows.UI.Dock.PanelGroupStyle.Tabbed, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("d4621d37-74b5-4bdc-adfb-562f30da2013"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("5269f385-851b-46df-958e-c4b8de622264"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("acd65b0c-45d2-4e39-8cf3-87a36979da45"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("96890be9-e486-4d76-baf4-2b2cbb649689"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("d2d9f46e-b592-47bd-ace1-13bc905b0e46"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("2659b0cb-4ea6-4b64-9df5-ea7848fe9436"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.EndPanelInfo();
            // 
            // uiPanel6
            // 
            this.uiPanel6.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanel6.InnerContainer = this.uiPanel6Container;
            this.uiPanel6.Location = new System.Drawing.Point(3, 3);
            this.uiPanel6.Name = "uiPanel6";
            this.uiPanel6.Size = new System.Drawing.Size(1233, 47);
            this.uiPanel6.TabIndex = 4;
            this.uiPanel6.Text = "Panel 6";
            // 
            // uiPanel6Container
            // 
            this.uiPanel6Container.Controls.Add(this.tsAktionen);
            this.uiPanel6Container.Location = new System.Drawing.Point(1, 1);
            this.uiPanel6Container.Name = "uiPanel6Container";
            this.uiPanel6Container.Size = new System.Drawing.Size(1231, 41);
            this.uiPanel6Container.TabIndex = 0;
            // 
            // tsAktionen
            // 
            this.tsAktionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tscbLeistungAuswahl,
            this.toolStripSeparator3,
            this.tsbtnLoeschen,
            this.toolStripSeparator1,
            this.tsbtnNeu,
            this.toolStripSeparator4});
            this.tsAktionen.Location = new System.Drawing.Point(0, 0);
            this.tsAktionen.Name = "tsAktionen";
            this.tsAktionen.Padding = new System.Windows.Forms.Padding(0, 7, 1, 0);
            this.tsAktionen.Size = new System.Drawing.Size(1231, 31);
            this.tsAktionen.TabIndex = 0;
            this.tsAktionen.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(125, 21);
            this.toolStripLabel1.Text = "Leistung auswählen:";
            // 
            // tscbLeistungAuswahl
            // 
            this.tscbLeistungAuswahl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tscbLeistungAuswahl.Name = "tscbLeistungAuswahl";
            this.tscbLeistungAuswahl.Size = new System.Drawing.Size(250, 24);
            this.tscbLeistungAuswahl.SelectedIndexChanged += new System.EventHandler(this.tscbLeistungAuswahl_SelectedIndexChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 24);
            // 
            // tsbtnLoeschen
            // 
            this.tsbtnLoeschen.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnLoeschen.BackColor = System.Drawing.SystemColors.Control;
            this.tsbtnLoeschen.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnLoeschen.Image")));
            this.tsbtnLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnLoeschen.Name = "tsbtnLoeschen";
            this.tsbtnLoeschen.Size = new System.Drawing.Size(122, 21);
            this.tsbtnLoeschen.Text = " Leistung löschen ";
            this.tsbtnLoeschen.Click += new System.EventHandler(this.tsbtnLoeschen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 24);
            // 
            // tsbtnNeu
            // 
            this.tsbtnNeu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnNeu.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnNeu.Image")));
            this.tsbtnNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNeu.Name = "tsbtnNeu";
            this.tsbtnNeu.Size = new System.Drawing.Size(148, 21);
            this.tsbtnNeu.Text = "Neue Leistung anlegen";
            this.tsbtnNeu.Click += new System.EventHandler(this.tsbtnNeu_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 24);
            // 
            // uiPanel0
            // 
            this.uiPanel0.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanel0.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Normal;
            this.uiPanel0.Location = new System.Drawing.Point(3, 50);
            this.uiPanel0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uiPanel0.Name = "uiPanel0";
            this.uiPanel0.Size = new System.Drawing.Size(1233, 736);
            this.uiPanel0.TabIndex = 4;
            this.uiPanel0.Text = "Leistungen";
            // 
            // uiPanelAuswahl
            // 
            this.uiPanelAuswahl.AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelAuswahl.AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelAuswahl.AllowResize = Janus.Windows.UI.InheritableBoolean.True;
            this.uiPanelAuswahl.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelAuswahl.InnerContainer = this.uiPanel1Container;
            this.uiPanelAuswahl.Location = new System.Drawing.Point(0, 0);
            this.uiPanelAuswahl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uiPanelAuswahl.Name = "uiPanelAuswahl";
            this.uiPanelAuswahl.Size = new System.Drawing.Size(147, 736);
            this.uiPanelAuswahl.TabIndex = 4;
            this.uiPanelAuswahl.Text = "Rubriken";
            this.uiPanelAuswahl.Resize += new System.EventHandler(this.uiPanelAuswahl_Resize);
            // 
            // uiPanel1Container
            // 
            this.uiPanel1Container.Controls.Add(this.bbBereiche);
            this.uiPanel1Container.Location = new System.Drawing.Point(1, 24);
            this.uiPanel1Container.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uiPanel1Container.Name = "uiPanel1Container";
            this.uiPanel1Container.Size = new System.Drawing.Size(145, 711);
            this.uiPanel1Container.TabIndex = 0;
            // 
            // bbBereiche
            // 
            this.bbBereiche.Dock = System.Windows.Forms.DockStyle.Fill;
            buttonBarGroup1_Item_0_0.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_0_0.Image")));
            buttonBarGroup1_Item_0_0.Key = "Basis";
            buttonBarGroup1_Item_0_0.Text = "Basisdaten";
            buttonBarGroup1_Item_0_1.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_0_1.Image")));
            buttonBarGroup1_Item_0_1.Key = "Einheiten";
            buttonBarGroup1_Item_0_1.Text = "Einheiten";
            buttonBarGroup1_Item_0_2.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_0_2.Image")));
            buttonBarGroup1_Item_0_2.Key = "Zeitraeume";
            buttonBarGroup1_Item_0_2.Text = "Zeiträume";
            buttonBarGroup1_Item_0_3.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_0_3.Image")));
            buttonBarGroup1_Item_0_3.Key = "Preise";
            buttonBarGroup1_Item_0_3.Text = "Preise";
            buttonBarGroup1_Item_0_4.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_0_4.Image")));
            buttonBarGroup1_Item_0_4.Key = "Konditionen";
            buttonBarGroup1_Item_0_4.Text = "Konditionen";
            buttonBarGroup1.Items.AddRange(new Janus.Windows.ButtonBar.ButtonBarItem[] {
            buttonBarGroup1_Item_0_0,
            buttonBarGroup1_Item_0_1,
            buttonBarGroup1_Item_0_2,
            buttonBarGroup1_Item_0_3,
            buttonBarGroup1_Item_0_4});
            buttonBarGroup1.Key = "Group1";
            buttonBarGroup1.Text = "Stammdaten";
            this.bbBereiche.Groups.AddRange(new Janus.Windows.ButtonBar.ButtonBarGroup[] {
            buttonBarGroup1});
            this.bbBereiche.GroupsBackgroundFormatStyle.Blend = 0.2F;
            this.bbBereiche.HeaderGroupVisible = false;
            this.bbBereiche.ItemAppearance = Janus.Windows.ButtonBar.ItemAppearance.ImageWithText;
            this.bbBereiche.Location = new System.Drawing.Point(0, 0);
            this.bbBereiche.Name = "bbBereiche";
            this.bbBereiche.SelectionArea = Janus.Windows.ButtonBar.SelectionArea.Group;
            this.bbBereiche.ShadowOnHover = true;
            this.bbBereiche.Size = new System.Drawing.Size(145, 711);
            this.bbBereiche.TabIndex = 1;
            this.bbBereiche.Text = "buttonBar1";
            this.bbBereiche.ItemClick += new Janus.Windows.ButtonBar.ItemEventHandler(this.bbBereiche_ItemClick);
            // 
            // uiPanelLeistungDaten
            // 
            this.uiPanelLeistungDaten.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Tabbed;
            this.uiPanelLeistungDaten.Location = new System.Drawing.Point(151, 0);
            this.uiPanelLeistungDaten.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uiPanelLeistungDaten.Name = "uiPanelLeistungDaten";
            this.uiPanelLeistungDaten.SelectedPanel = this.uiPanelLeistungGrunddaten;
            this.uiPanelLeistungDaten.Size = new System.Drawing.Size(1082, 736);
            this.uiPanelLeistungDaten.TabIndex = 4;
            this.uiPanelLeistungDaten.Text = "Panel 2";
            // 
            // uiPanelLeistungGrunddaten
            // 
            this.uiPanelLeistungGrunddaten.InnerContainer = this.uiPanel3Container;
            this.uiPanelLeistungGrunddaten.Location = new System.Drawing.Point(0, 0);
            this.uiPanelLeistungGrunddaten.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uiPanelLeistungGrunddaten.Name = "uiPanelLeistungGrunddaten";
            this.uiPanelLeistungGrunddaten.Size = new System.Drawing.Size(1082, 736);
            this.uiPanelLeistungGrunddaten.TabIndex = 4;
            this.uiPanelLeistungGrunddaten.Text = "Basisdaten";
            // 
            // uiPanel3Container
            // 
            this.uiPanel3Container.Controls.Add(this.label50);
            this.uiPanel3Container.Controls.Add(this.label49);
            this.uiPanel3Container.Controls.Add(this.label48);
            this.uiPanel3Container.Controls.Add(this.label45);
            this.uiPanel3Container.Controls.Add(this.tbSortierungLeistung);
            this.uiPanel3Container.Controls.Add(this.label43);
            this.uiPanel3Container.Controls.Add(this.tbNummer);
            this.uiPanel3Container.Controls.Add(this.label23);
            this.uiPanel3Container.Controls.Add(this.tbId);
            this.uiPanel3Container.Controls.Add(this.btnBasisSpeichern);
            this.uiPanel3Container.Controls.Add(this.tbGroesse);
            this.uiPanel3Container.Controls.Add(this.tbAnzWohneinheiten);
            this.uiPanel3Container.Controls.Add(this.tbAnzBetten);
            this.uiPanel3Container.Controls.Add(this.label22);
            this.uiPanel3Container.Controls.Add(this.label21);
            this.uiPanel3Container.Controls.Add(this.label20);
            this.uiPanel3Container.Controls.Add(this.label19);
            this.uiPanel3Container.Controls.Add(this.label18);
            this.uiPanel3Container.Controls.Add(this.tbZusatzbetten);
            this.uiPanel3Container.Controls.Add(this.label17);
            this.uiPanel3Container.Controls.Add(this.panelWohnungMerkmale);
            this.uiPanel3Container.Controls.Add(this.label12);
            this.uiPanel3Container.Controls.Add(this.label11);
            this.uiPanel3Container.Controls.Add(this.label10);
            this.uiPanel3Container.Controls.Add(this.tbBisKinder);
            this.uiPanel3Container.Controls.Add(this.tbVonKinder);
            this.uiPanel3Container.Controls.Add(this.tbBisErw);
            this.uiPanel3Container.Controls.Add(this.tbVonErw);
            this.uiPanel3Container.Controls.Add(this.tbBisPers);
            this.uiPanel3Container.Controls.Add(this.tbVonPers);
            this.uiPanel3Container.Controls.Add(this.label9);
            this.uiPanel3Container.Controls.Add(this.label8);
            this.uiPanel3Container.Controls.Add(this.label7);
            this.uiPanel3Container.Controls.Add(this.label6);
            this.uiPanel3Container.Controls.Add(this.label5);
            this.uiPanel3Container.Controls.Add(this.dtpGueltigBis);
            this.uiPanel3Container.Controls.Add(this.label4);
            this.uiPanel3Container.Controls.Add(this.dtpGueltigVon);
            this.uiPanel3Container.Controls.Add(this.tbBezeichnung);
            this.uiPanel3Container.Controls.Add(this.label3);
            this.uiPanel3Container.Controls.Add(this.cbLeistungkategorie);
            this.uiPanel3Container.Controls.Add(this.label2);
            this.uiPanel3Container.Controls.Add(this.cbLeistungart);
            this.uiPanel3Container.Controls.Add(this.label1);
            this.uiPanel3Container.Location = new System.Drawing.Point(1, 24);
            this.uiPanel3Container.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uiPanel3Container.Name = "uiPanel3Container";
            this.uiPanel3Container.Size = new System.Drawing.Size(1080, 711);
            this.uiPanel3Container.TabIndex = 0;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(308, 31);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(131, 17);
            this.label50.TabIndex = 43;
            this.label50.Text = "(muss eindeutig sein)";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(243, 474);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(194, 17);
            this.label49.TabIndex = 42;
            this.label49.Text = "pro einzelnes Zimmer/Wohnung";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(243, 438);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(194, 17);
            this.label48.TabIndex = 41;
            this.label48.Text = "pro einzelnes Zimmer/Wohnung";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(236, 61);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(124, 17);
            this.label45.TabIndex = 40;
            this.label45.Text = "(z.B. 01, 02, 03 usw.)";
            // 
            // tbSortierungLeistung
            // 
            this.tbSortierungLeistung.Location = new System.Drawing.Point(191, 57);
            this.tbSortierungLeistung.MaxLength = 3;
            this.tbSortierungLeistung.Name = "tbSortierungLeistung";
            this.tbSortierungLeistung.Size = new System.Drawing.Size(39, 25);
            this.tbSortierungLeistung.TabIndex = 5;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(14, 61);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(169, 17);
            this.label43.TabIndex = 39;
            this.label43.Text = "Terminplan Sortierschlüssel:";
            // 
            // tbNummer
            // 
            this.tbNummer.Location = new System.Drawing.Point(191, 28);
            this.tbNummer.MaxLength = 20;
            this.tbNummer.Name = "tbNummer";
            this.tbNummer.Size = new System.Drawing.Size(111, 25);
            this.tbNummer.TabIndex = 4;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(124, 29);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(62, 17);
            this.label23.TabIndex = 37;
            this.label23.Text = "Nummer:";
            // 
            // tbId
            // 
            this.tbId.Enabled = false;
            this.tbId.Location = new System.Drawing.Point(439, 122);
            this.tbId.MaxLength = 255;
            this.tbId.Name = "tbId";
            this.tbId.Size = new System.Drawing.Size(59, 25);
            this.tbId.TabIndex = 36;
            this.tbId.Visible = false;
            // 
            // btnBasisSpeichern
            // 
            this.btnBasisSpeichern.Location = new System.Drawing.Point(627, 369);
            this.btnBasisSpeichern.Name = "btnBasisSpeichern";
            this.btnBasisSpeichern.Size = new System.Drawing.Size(163, 64);
            this.btnBasisSpeichern.TabIndex = 35;
            this.btnBasisSpeichern.Text = "Speichern";
            this.btnBasisSpeichern.UseVisualStyleBackColor = true;
            this.btnBasisSpeichern.Click += new System.EventHandler(this.btnBasisSpeichern_Click);
            // 
            // tbGroesse
            // 
            this.tbGroesse.Location = new System.Drawing.Point(192, 406);
            this.tbGroesse.Mask = "##0,00";
            this.tbGroesse.MaxLength = 3;
            this.tbGroesse.Name = "tbGroesse";
            this.tbGroesse.Numeric = true;
            this.tbGroesse.Size = new System.Drawing.Size(48, 25);
            this.tbGroesse.TabIndex = 34;
            // 
            // tbAnzWohneinheiten
            // 
            this.tbAnzWohneinheiten.Location = new System.Drawing.Point(192, 470);
            this.tbAnzWohneinheiten.MaxLength = 2;
            this.tbAnzWohneinheiten.Name = "tbAnzWohneinheiten";
            this.tbAnzWohneinheiten.Numeric = true;
            this.tbAnzWohneinheiten.Size = new System.Drawing.Size(38, 25);
            this.tbAnzWohneinheiten.TabIndex = 33;
            this.tbAnzWohneinheiten.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // tbAnzBetten
            // 
            this.tbAnzBetten.Location = new System.Drawing.Point(191, 436);
            this.tbAnzBetten.MaxLength = 2;
            this.tbAnzBetten.Name = "tbAnzBetten";
            this.tbAnzBetten.Numeric = true;
            this.tbAnzBetten.Size = new System.Drawing.Size(38, 25);
            this.tbAnzBetten.TabIndex = 32;
            this.tbAnzBetten.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(43, 475);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(138, 17);
            this.label22.TabIndex = 31;
            this.label22.Text = "Anzahl Wohneinheiten:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(91, 441);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(89, 17);
            this.label21.TabIndex = 30;
            this.label21.Text = "Anzahl Betten:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(99, 411);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(85, 17);
            this.label20.TabIndex = 29;
            this.label20.Text = "Größe im m²:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(102, 375);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(158, 16);
            this.label19.TabIndex = 28;
            this.label19.Text = "Statistikrelevante Daten";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(396, 256);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(82, 17);
            this.label18.TabIndex = 27;
            this.label18.Text = "Zusatzbetten";
            // 
            // tbZusatzbetten
            // 
            this.tbZusatzbetten.Location = new System.Drawing.Point(352, 253);
            this.tbZusatzbetten.MaxLength = 2;
            this.tbZusatzbetten.Name = "tbZusatzbetten";
            this.tbZusatzbetten.Numeric = true;
            this.tbZusatzbetten.Size = new System.Drawing.Size(38, 25);
            this.tbZusatzbetten.TabIndex = 26;
            this.tbZusatzbetten.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(308, 256);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(44, 17);
            this.label17.TabIndex = 25;
            this.label17.Text = "davon";
            // 
            // panelWohnungMerkmale
            // 
            this.panelWohnungMerkmale.Controls.Add(this.tbSchlafraeume);
            this.panelWohnungMerkmale.Controls.Add(this.label16);
            this.panelWohnungMerkmale.Controls.Add(this.tbWSchlafraeume);
            this.panelWohnungMerkmale.Controls.Add(this.label15);
            this.panelWohnungMerkmale.Controls.Add(this.tbDtvFwSterne);
            this.panelWohnungMerkmale.Controls.Add(this.label14);
            this.panelWohnungMerkmale.Controls.Add(this.label13);
            this.panelWohnungMerkmale.Location = new System.Drawing.Point(641, 97);
            this.panelWohnungMerkmale.Name = "panelWohnungMerkmale";
            this.panelWohnungMerkmale.Size = new System.Drawing.Size(194, 136);
            this.panelWohnungMerkmale.TabIndex = 24;
            this.panelWohnungMerkmale.Visible = false;
            // 
            // tbSchlafraeume
            // 
            this.tbSchlafraeume.Location = new System.Drawing.Point(138, 97);
            this.tbSchlafraeume.MaxLength = 2;
            this.tbSchlafraeume.Name = "tbSchlafraeume";
            this.tbSchlafraeume.Numeric = true;
            this.tbSchlafraeume.Size = new System.Drawing.Size(38, 25);
            this.tbSchlafraeume.TabIndex = 25;
            this.tbSchlafraeume.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(52, 100);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(82, 17);
            this.label16.TabIndex = 24;
            this.label16.Text = "Schlafräume:";
            // 
            // tbWSchlafraeume
            // 
            this.tbWSchlafraeume.Location = new System.Drawing.Point(138, 67);
            this.tbWSchlafraeume.MaxLength = 2;
            this.tbWSchlafraeume.Name = "tbWSchlafraeume";
            this.tbWSchlafraeume.Numeric = true;
            this.tbWSchlafraeume.Size = new System.Drawing.Size(38, 25);
            this.tbWSchlafraeume.TabIndex = 23;
            this.tbWSchlafraeume.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 70);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(125, 17);
            this.label15.TabIndex = 22;
            this.label15.Text = "Wohn-/Schlafräume:";
            // 
            // tbDtvFwSterne
            // 
            this.tbDtvFwSterne.Location = new System.Drawing.Point(138, 37);
            this.tbDtvFwSterne.MaxLength = 1;
            this.tbDtvFwSterne.Name = "tbDtvFwSterne";
            this.tbDtvFwSterne.Numeric = true;
            this.tbDtvFwSterne.Size = new System.Drawing.Size(38, 25);
            this.tbDtvFwSterne.TabIndex = 21;
            this.tbDtvFwSterne.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(32, 40);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(98, 17);
            this.label14.TabIndex = 13;
            this.label14.Text = "DTV-FW Sterne:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(12, 11);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(163, 16);
            this.label13.TabIndex = 12;
            this.label13.Text = "Merkmale zur Wohnung:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(235, 320);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(25, 17);
            this.label12.TabIndex = 23;
            this.label12.Text = "bis";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(235, 289);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(25, 17);
            this.label11.TabIndex = 22;
            this.label11.Text = "bis";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(235, 258);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(25, 17);
            this.label10.TabIndex = 21;
            this.label10.Text = "bis";
            // 
            // tbBisKinder
            // 
            this.tbBisKinder.Location = new System.Drawing.Point(264, 314);
            this.tbBisKinder.MaxLength = 2;
            this.tbBisKinder.Name = "tbBisKinder";
            this.tbBisKinder.Numeric = true;
            this.tbBisKinder.Size = new System.Drawing.Size(38, 25);
            this.tbBisKinder.TabIndex = 20;
            this.tbBisKinder.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // tbVonKinder
            // 
            this.tbVonKinder.Location = new System.Drawing.Point(191, 316);
            this.tbVonKinder.MaxLength = 2;
            this.tbVonKinder.Name = "tbVonKinder";
            this.tbVonKinder.Numeric = true;
            this.tbVonKinder.Size = new System.Drawing.Size(38, 25);
            this.tbVonKinder.TabIndex = 19;
            this.tbVonKinder.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // tbBisErw
            // 
            this.tbBisErw.Location = new System.Drawing.Point(264, 284);
            this.tbBisErw.MaxLength = 2;
            this.tbBisErw.Name = "tbBisErw";
            this.tbBisErw.Numeric = true;
            this.tbBisErw.Size = new System.Drawing.Size(38, 25);
            this.tbBisErw.TabIndex = 18;
            this.tbBisErw.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // tbVonErw
            // 
            this.tbVonErw.Location = new System.Drawing.Point(191, 285);
            this.tbVonErw.MaxLength = 2;
            this.tbVonErw.Name = "tbVonErw";
            this.tbVonErw.Numeric = true;
            this.tbVonErw.Size = new System.Drawing.Size(38, 25);
            this.tbVonErw.TabIndex = 17;
            this.tbVonErw.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // tbBisPers
            // 
            this.tbBisPers.Location = new System.Drawing.Point(264, 253);
            this.tbBisPers.MaxLength = 2;
            this.tbBisPers.Name = "tbBisPers";
            this.tbBisPers.Numeric = true;
            this.tbBisPers.Size = new System.Drawing.Size(38, 25);
            this.tbBisPers.TabIndex = 16;
            this.tbBisPers.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // tbVonPers
            // 
            this.tbVonPers.Location = new System.Drawing.Point(191, 253);
            this.tbVonPers.MaxLength = 2;
            this.tbVonPers.Name = "tbVonPers";
            this.tbVonPers.Numeric = true;
            this.tbVonPers.Size = new System.Drawing.Size(38, 25);
            this.tbVonPers.TabIndex = 15;
            this.tbVonPers.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(136, 319);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(49, 17);
            this.label9.TabIndex = 14;
            this.label9.Text = "Kinder:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(102, 287);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 17);
            this.label8.TabIndex = 13;
            this.label8.Text = "Erwachsene:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(118, 256);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 17);
            this.label7.TabIndex = 12;
            this.label7.Text = "Personen:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(102, 221);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(127, 16);
            this.label6.TabIndex = 11;
            this.label6.Text = "Personenbelegung";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(635, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 17);
            this.label5.TabIndex = 10;
            this.label5.Text = "gültig bis:";
            // 
            // dtpGueltigBis
            // 
            this.dtpGueltigBis.CustomFormat = "";
            this.dtpGueltigBis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpGueltigBis.Location = new System.Drawing.Point(705, 57);
            this.dtpGueltigBis.Name = "dtpGueltigBis";
            this.dtpGueltigBis.Size = new System.Drawing.Size(101, 25);
            this.dtpGueltigBis.TabIndex = 9;
            this.dtpGueltigBis.Value = new System.DateTime(2060, 1, 1, 0, 0, 0, 0);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(638, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 17);
            this.label4.TabIndex = 8;
            this.label4.Text = "gültig ab:";
            // 
            // dtpGueltigVon
            // 
            this.dtpGueltigVon.CustomFormat = "";
            this.dtpGueltigVon.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpGueltigVon.Location = new System.Drawing.Point(705, 28);
            this.dtpGueltigVon.Name = "dtpGueltigVon";
            this.dtpGueltigVon.Size = new System.Drawing.Size(101, 25);
            this.dtpGueltigVon.TabIndex = 7;
            // 
            // tbBezeichnung
            // 
            this.tbBezeichnung.Location = new System.Drawing.Point(191, 87);
            this.tbBezeichnung.MaxLength = 255;
            this.tbBezeichnung.Name = "tbBezeichnung";
            this.tbBezeichnung.Size = new System.Drawing.Size(444, 25);
            this.tbBezeichnung.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(98, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "Bezeichnung:";
            // 
            // cbLeistungkategorie
            // 
            this.cbLeistungkategorie.FormattingEnabled = true;
            this.cbLeistungkategorie.Location = new System.Drawing.Point(191, 158);
            this.cbLeistungkategorie.Name = "cbLeistungkategorie";
            this.cbLeistungkategorie.Size = new System.Drawing.Size(253, 25);
            this.cbLeistungkategorie.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(118, 162);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "Kategorie:";
            // 
            // cbLeistungart
            // 
            this.cbLeistungart.FormattingEnabled = true;
            this.cbLeistungart.Location = new System.Drawing.Point(191, 121);
            this.cbLeistungart.Name = "cbLeistungart";
            this.cbLeistungart.Size = new System.Drawing.Size(253, 25);
            this.cbLeistungart.TabIndex = 1;
            this.cbLeistungart.SelectedValueChanged += new System.EventHandler(this.cbLeistungart_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(81, 124);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Art der Leistung:";
            // 
            // uiPanelLeistungEinheiten
            // 
            this.uiPanelLeistungEinheiten.InnerContainer = this.uiPanel2Container;
            this.uiPanelLeistungEinheiten.Location = new System.Drawing.Point(0, 0);
            this.uiPanelLeistungEinheiten.Name = "uiPanelLeistungEinheiten";
            this.uiPanelLeistungEinheiten.Size = new System.Drawing.Size(1082, 736);
            this.uiPanelLeistungEinheiten.TabIndex = 4;
            this.uiPanelLeistungEinheiten.Text = "Einheiten festlegen";
            // 
            // uiPanel2Container
            // 
            this.uiPanel2Container.Controls.Add(this.splitContainer1);
            this.uiPanel2Container.Location = new System.Drawing.Point(1, 24);
            this.uiPanel2Container.Name = "uiPanel2Container";
            this.uiPanel2Container.Size = new System.Drawing.Size(1080, 711);
            this.uiPanel2Container.TabIndex = 0;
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
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel2.Controls.Add(this.label46);
            this.splitContainer1.Panel2.Controls.Add(this.label44);
            this.splitContainer1.Panel2.Controls.Add(this.tbSortierung);
            this.splitContainer1.Panel2.Controls.Add(this.label42);
            this.splitContainer1.Panel2.Controls.Add(this.label41);
            this.splitContainer1.Panel2.Controls.Add(this.label40);
            this.splitContainer1.Panel2.Controls.Add(this.label39);
            this.splitContainer1.Panel2.Controls.Add(this.tbBreite);
            this.splitContainer1.Panel2.Controls.Add(this.label38);
            this.splitContainer1.Panel2.Controls.Add(this.tbLaenge);
            this.splitContainer1.Panel2.Controls.Add(this.label37);
            this.splitContainer1.Panel2.Controls.Add(this.btnUebersichtAnzeigen);
            this.splitContainer1.Panel2.Controls.Add(this.labelKoordY);
            this.splitContainer1.Panel2.Controls.Add(this.labelKoordX);
            this.splitContainer1.Panel2.Controls.Add(this.tbKarteKoordY);
            this.splitContainer1.Panel2.Controls.Add(this.tbKarteKoordX);
            this.splitContainer1.Panel2.Controls.Add(this.labelKoord);
            this.splitContainer1.Panel2.Controls.Add(this.tbZaehlerNr);
            this.splitContainer1.Panel2.Controls.Add(this.label36);
            this.splitContainer1.Panel2.Controls.Add(this.tbEinheitEtage);
            this.splitContainer1.Panel2.Controls.Add(this.label27);
            this.splitContainer1.Panel2.Controls.Add(this.btnSpeichern);
            this.splitContainer1.Panel2.Controls.Add(this.tbEinheitBeschreibung);
            this.splitContainer1.Panel2.Controls.Add(this.tbEinheitBezeichnung);
            this.splitContainer1.Panel2.Controls.Add(this.tbEinheitNummer);
            this.splitContainer1.Panel2.Controls.Add(this.label24);
            this.splitContainer1.Panel2.Controls.Add(this.label25);
            this.splitContainer1.Panel2.Controls.Add(this.label26);
            this.splitContainer1.Size = new System.Drawing.Size(1080, 711);
            this.splitContainer1.SplitterDistance = 280;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.lvEinheiten);
            this.splitContainer2.Size = new System.Drawing.Size(1080, 280);
            this.splitContainer2.SplitterDistance = 26;
            this.splitContainer2.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.tsbtnNeuEinheit,
            this.toolStripSeparator2,
            this.tsbtnDeleteEinheit,
            this.toolStripSeparator5,
            this.btnRefreshEinheitenListe,
            this.toolStripSeparator13,
            this.tsbtnAndereLeistungZuordnen,
            this.toolStripSeparator14});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1080, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(593, 22);
            this.toolStripLabel2.Text = "Hier können die einzelnen Einheiten (z.B. Zimmer, Wohnungen, Stellplätze) den Leistungen zugeordnet werden.";
            // 
            // tsbtnNeuEinheit
            // 
            this.tsbtnNeuEinheit.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnNeuEinheit.Image")));
            this.tsbtnNeuEinheit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNeuEinheit.Name = "tsbtnNeuEinheit";
            this.tsbtnNeuEinheit.Size = new System.Drawing.Size(49, 22);
            this.tsbtnNeuEinheit.Text = "Neu";
            this.tsbtnNeuEinheit.Click += new System.EventHandler(this.tsbtnNeuEinheit_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnDeleteEinheit
            // 
            this.tsbtnDeleteEinheit.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnDeleteEinheit.Image")));
            this.tsbtnDeleteEinheit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDeleteEinheit.Name = "tsbtnDeleteEinheit";
            this.tsbtnDeleteEinheit.Size = new System.Drawing.Size(71, 22);
            this.tsbtnDeleteEinheit.Text = "Löschen";
            this.tsbtnDeleteEinheit.Click += new System.EventHandler(this.tsbtnDeleteEinheit_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // btnRefreshEinheitenListe
            // 
            this.btnRefreshEinheitenListe.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshEinheitenListe.Image")));
            this.btnRefreshEinheitenListe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefreshEinheitenListe.Name = "btnRefreshEinheitenListe";
            this.btnRefreshEinheitenListe.Size = new System.Drawing.Size(120, 22);
            this.btnRefreshEinheitenListe.Text = "Liste aktualisieren";
            this.btnRefreshEinheitenListe.Click += new System.EventHandler(this.btnRefreshEinheitenListe_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnAndereLeistungZuordnen
            // 
            this.tsbtnAndereLeistungZuordnen.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAndereLeistungZuordnen.Image")));
            this.tsbtnAndereLeistungZuordnen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAndereLeistungZuordnen.Name = "tsbtnAndereLeistungZuordnen";
            this.tsbtnAndereLeistungZuordnen.Size = new System.Drawing.Size(164, 22);
            this.tsbtnAndereLeistungZuordnen.Text = "andere Leistung zuordnen";
            this.tsbtnAndereLeistungZuordnen.Click += new System.EventHandler(this.tsbtnAndereLeistungZuordnen_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
            // 
            // lvEinheiten
            // 
            this.lvEinheiten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNummer,
            this.colSortierung,
            this.colZS,
            this.colEtage,
            this.colBezeichnung,
            this.colBeschreibung,
            this.colLaenge,
            this.colBreite,
            this.colVerbr});
            this.lvEinheiten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvEinheiten.FullRowSelect = true;
            this.lvEinheiten.HideSelection = false;
            this.lvEinheiten.Location = new System.Drawing.Point(0, 0);
            this.lvEinheiten.Name = "lvEinheiten";
            this.lvEinheiten.Size = new System.Drawing.Size(1080, 250);
            this.lvEinheiten.TabIndex = 3;
            this.lvEinheiten.UseCompatibleStateImageBehavior = false;
            this.lvEinheiten.View = System.Windows.Forms.View.Details;
            this.lvEinheiten.SelectedIndexChanged += new System.EventHandler(this.lvEinheiten_SelectedIndexChanged);
            // 
            // colNummer
            // 
            this.colNummer.Text = "Nr.";
            // 
            // colSortierung
            // 
            this.colSortierung.Text = "Sort.";
            this.colSortierung.Width = 40;
            // 
            // colZS
            // 
            this.colZS.Text = "ZS";
            this.colZS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colZS.Width = 30;
            // 
            // colEtage
            // 
            this.colEtage.Text = "Etage";
            this.colEtage.Width = 100;
            // 
            // colBezeichnung
            // 
            this.colBezeichnung.Text = "Bezeichnung";
            this.colBezeichnung.Width = 300;
            // 
            // colBeschreibung
            // 
            this.colBeschreibung.Text = "Beschreibung";
            this.colBeschreibung.Width = 310;
            // 
            // colLaenge
            // 
            this.colLaenge.Text = "Länge";
            // 
            // colBreite
            // 
            this.colBreite.Text = "Breite";
            // 
            // colVerbr
            // 
            this.colVerbr.Text = "Verbr.";
            this.colVerbr.Width = 70;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnNeuenZimmerstatusSetzen);
            this.groupBox1.Controls.Add(this.dtpDCOat);
            this.groupBox1.Controls.Add(this.rbOutOfOrder);
            this.groupBox1.Controls.Add(this.rbSchmutzig);
            this.groupBox1.Controls.Add(this.rbSauber);
            this.groupBox1.Controls.Add(this.label47);
            this.groupBox1.Location = new System.Drawing.Point(838, 33);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(207, 211);
            this.groupBox1.TabIndex = 39;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Zimmerstatus";
            // 
            // btnNeuenZimmerstatusSetzen
            // 
            this.btnNeuenZimmerstatusSetzen.Location = new System.Drawing.Point(23, 143);
            this.btnNeuenZimmerstatusSetzen.Name = "btnNeuenZimmerstatusSetzen";
            this.btnNeuenZimmerstatusSetzen.Size = new System.Drawing.Size(167, 55);
            this.btnNeuenZimmerstatusSetzen.TabIndex = 44;
            this.btnNeuenZimmerstatusSetzen.Text = "Neuen Status mit  aktueller Zeit setzen";
            this.btnNeuenZimmerstatusSetzen.UseVisualStyleBackColor = true;
            this.btnNeuenZimmerstatusSetzen.Click += new System.EventHandler(this.btnNeuenZimmerstatusSetzen_Click);
            // 
            // dtpDCOat
            // 
            this.dtpDCOat.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dtpDCOat.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDCOat.Location = new System.Drawing.Point(52, 31);
            this.dtpDCOat.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpDCOat.Name = "dtpDCOat";
            this.dtpDCOat.Size = new System.Drawing.Size(138, 25);
            this.dtpDCOat.TabIndex = 43;
            // 
            // rbOutOfOrder
            // 
            this.rbOutOfOrder.AutoSize = true;
            this.rbOutOfOrder.Location = new System.Drawing.Point(23, 116);
            this.rbOutOfOrder.Name = "rbOutOfOrder";
            this.rbOutOfOrder.Size = new System.Drawing.Size(106, 21);
            this.rbOutOfOrder.TabIndex = 42;
            this.rbOutOfOrder.TabStop = true;
            this.rbOutOfOrder.Text = "Out-Of-Order";
            this.rbOutOfOrder.UseVisualStyleBackColor = true;
            // 
            // rbSchmutzig
            // 
            this.rbSchmutzig.AutoSize = true;
            this.rbSchmutzig.Location = new System.Drawing.Point(23, 88);
            this.rbSchmutzig.Name = "rbSchmutzig";
            this.rbSchmutzig.Size = new System.Drawing.Size(85, 21);
            this.rbSchmutzig.TabIndex = 41;
            this.rbSchmutzig.TabStop = true;
            this.rbSchmutzig.Text = "Schmutzig";
            this.rbSchmutzig.UseVisualStyleBackColor = true;
            // 
            // rbSauber
            // 
            this.rbSauber.AutoSize = true;
            this.rbSauber.Location = new System.Drawing.Point(23, 61);
            this.rbSauber.Name = "rbSauber";
            this.rbSauber.Size = new System.Drawing.Size(67, 21);
            this.rbSauber.TabIndex = 40;
            this.rbSauber.TabStop = true;
            this.rbSauber.Text = "Sauber";
            this.rbSauber.UseVisualStyleBackColor = true;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(18, 33);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(31, 17);
            this.label47.TabIndex = 39;
            this.label47.Text = "seit:";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.Location = new System.Drawing.Point(141, 380);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(675, 16);
            this.label46.TabIndex = 33;
            this.label46.Text = "Achtung: Neu angelegte Leistungseinheiten werden erst nach einem Neustart des Bel" +
                "egungsplanes aktiv!";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(265, 91);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(145, 17);
            this.label44.TabIndex = 32;
            this.label44.Text = "(z.B. 001, 002, 003 usw.)";
            // 
            // tbSortierung
            // 
            this.tbSortierung.Location = new System.Drawing.Point(211, 88);
            this.tbSortierung.MaxLength = 3;
            this.tbSortierung.Name = "tbSortierung";
            this.tbSortierung.Size = new System.Drawing.Size(39, 25);
            this.tbSortierung.TabIndex = 12;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(34, 91);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(169, 17);
            this.label42.TabIndex = 31;
            this.label42.Text = "Terminplan Sortierschlüssel:";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(322, 347);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(161, 17);
            this.label41.TabIndex = 29;
            this.label41.Text = "0=kein Schaltpunkt z.B. 1;0";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(322, 328);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(158, 17);
            this.label40.TabIndex = 28;
            this.label40.Text = "0=kein Messpunkt z.B. 0;1";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(322, 307);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(222, 17);
            this.label39.TabIndex = 27;
            this.label39.Text = "(Format: <Messpunktid>;<Schaltid>)";
            // 
            // tbBreite
            // 
            this.tbBreite.Location = new System.Drawing.Point(594, 60);
            this.tbBreite.MaxLength = 20;
            this.tbBreite.Name = "tbBreite";
            this.tbBreite.Size = new System.Drawing.Size(71, 25);
            this.tbBreite.TabIndex = 14;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(541, 63);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(44, 17);
            this.label38.TabIndex = 25;
            this.label38.Text = "Breite:";
            // 
            // tbLaenge
            // 
            this.tbLaenge.Location = new System.Drawing.Point(461, 60);
            this.tbLaenge.MaxLength = 20;
            this.tbLaenge.Name = "tbLaenge";
            this.tbLaenge.Size = new System.Drawing.Size(71, 25);
            this.tbLaenge.TabIndex = 13;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(408, 63);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(46, 17);
            this.label37.TabIndex = 23;
            this.label37.Text = "Länge:";
            // 
            // btnUebersichtAnzeigen
            // 
            this.btnUebersichtAnzeigen.Location = new System.Drawing.Point(688, 31);
            this.btnUebersichtAnzeigen.Name = "btnUebersichtAnzeigen";
            this.btnUebersichtAnzeigen.Size = new System.Drawing.Size(129, 27);
            this.btnUebersichtAnzeigen.TabIndex = 22;
            this.btnUebersichtAnzeigen.Text = "Karte anzeigen";
            this.btnUebersichtAnzeigen.UseVisualStyleBackColor = true;
            this.btnUebersichtAnzeigen.Click += new System.EventHandler(this.btnUebersichtAnzeigen_Click);
            // 
            // labelKoordY
            // 
            this.labelKoordY.AutoSize = true;
            this.labelKoordY.Location = new System.Drawing.Point(576, 35);
            this.labelKoordY.Name = "labelKoordY";
            this.labelKoordY.Size = new System.Drawing.Size(15, 17);
            this.labelKoordY.TabIndex = 21;
            this.labelKoordY.Text = "Y";
            // 
            // labelKoordX
            // 
            this.labelKoordX.AutoSize = true;
            this.labelKoordX.Location = new System.Drawing.Point(443, 37);
            this.labelKoordX.Name = "labelKoordX";
            this.labelKoordX.Size = new System.Drawing.Size(16, 17);
            this.labelKoordX.TabIndex = 20;
            this.labelKoordX.Text = "X";
            // 
            // tbKarteKoordY
            // 
            this.tbKarteKoordY.Location = new System.Drawing.Point(594, 32);
            this.tbKarteKoordY.MaxLength = 50;
            this.tbKarteKoordY.Name = "tbKarteKoordY";
            this.tbKarteKoordY.Size = new System.Drawing.Size(72, 25);
            this.tbKarteKoordY.TabIndex = 19;
            // 
            // tbKarteKoordX
            // 
            this.tbKarteKoordX.Location = new System.Drawing.Point(460, 34);
            this.tbKarteKoordX.MaxLength = 50;
            this.tbKarteKoordX.Name = "tbKarteKoordX";
            this.tbKarteKoordX.Size = new System.Drawing.Size(72, 25);
            this.tbKarteKoordX.TabIndex = 18;
            // 
            // labelKoord
            // 
            this.labelKoord.AutoSize = true;
            this.labelKoord.Location = new System.Drawing.Point(321, 37);
            this.labelKoord.Name = "labelKoord";
            this.labelKoord.Size = new System.Drawing.Size(118, 17);
            this.labelKoord.TabIndex = 17;
            this.labelKoord.Text = "Karte Koordinaten:";
            // 
            // tbZaehlerNr
            // 
            this.tbZaehlerNr.Location = new System.Drawing.Point(211, 304);
            this.tbZaehlerNr.MaxLength = 50;
            this.tbZaehlerNr.Name = "tbZaehlerNr";
            this.tbZaehlerNr.Size = new System.Drawing.Size(105, 25);
            this.tbZaehlerNr.TabIndex = 17;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(80, 307);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(130, 17);
            this.label36.TabIndex = 16;
            this.label36.Text = "Verbrauch-Zähler Nr.";
            // 
            // tbEinheitEtage
            // 
            this.tbEinheitEtage.Location = new System.Drawing.Point(211, 60);
            this.tbEinheitEtage.MaxLength = 20;
            this.tbEinheitEtage.Name = "tbEinheitEtage";
            this.tbEinheitEtage.Size = new System.Drawing.Size(103, 25);
            this.tbEinheitEtage.TabIndex = 11;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(159, 63);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(44, 17);
            this.label27.TabIndex = 14;
            this.label27.Text = "Etage:";
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Location = new System.Drawing.Point(647, 312);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(170, 50);
            this.btnSpeichern.TabIndex = 18;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // tbEinheitBeschreibung
            // 
            this.tbEinheitBeschreibung.Location = new System.Drawing.Point(211, 151);
            this.tbEinheitBeschreibung.MaxLength = 255;
            this.tbEinheitBeschreibung.Multiline = true;
            this.tbEinheitBeschreibung.Name = "tbEinheitBeschreibung";
            this.tbEinheitBeschreibung.Size = new System.Drawing.Size(606, 147);
            this.tbEinheitBeschreibung.TabIndex = 16;
            // 
            // tbEinheitBezeichnung
            // 
            this.tbEinheitBezeichnung.Location = new System.Drawing.Point(211, 117);
            this.tbEinheitBezeichnung.MaxLength = 50;
            this.tbEinheitBezeichnung.Name = "tbEinheitBezeichnung";
            this.tbEinheitBezeichnung.Size = new System.Drawing.Size(606, 25);
            this.tbEinheitBezeichnung.TabIndex = 15;
            // 
            // tbEinheitNummer
            // 
            this.tbEinheitNummer.Location = new System.Drawing.Point(211, 29);
            this.tbEinheitNummer.MaxLength = 20;
            this.tbEinheitNummer.Name = "tbEinheitNummer";
            this.tbEinheitNummer.Size = new System.Drawing.Size(71, 25);
            this.tbEinheitNummer.TabIndex = 10;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(33, 151);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(170, 17);
            this.label24.TabIndex = 9;
            this.label24.Text = "Beschreibung / Ausstattung:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(80, 120);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(118, 17);
            this.label25.TabIndex = 8;
            this.label25.Text = "Spez. Bezeichnung:";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(144, 32);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(62, 17);
            this.label26.TabIndex = 7;
            this.label26.Text = "Nummer:";
            // 
            // uiPanelZeitraeume
            // 
            this.uiPanelZeitraeume.InnerContainer = this.uiPanelZeitraeumeContainer;
            this.uiPanelZeitraeume.Location = new System.Drawing.Point(0, 0);
            this.uiPanelZeitraeume.Name = "uiPanelZeitraeume";
            this.uiPanelZeitraeume.Size = new System.Drawing.Size(1082, 736);
            this.uiPanelZeitraeume.TabIndex = 4;
            this.uiPanelZeitraeume.Text = "Zeiträume";
            // 
            // uiPanelZeitraeumeContainer
            // 
            this.uiPanelZeitraeumeContainer.Controls.Add(this.splitContainer4);
            this.uiPanelZeitraeumeContainer.Location = new System.Drawing.Point(1, 24);
            this.uiPanelZeitraeumeContainer.Name = "uiPanelZeitraeumeContainer";
            this.uiPanelZeitraeumeContainer.Size = new System.Drawing.Size(1080, 711);
            this.uiPanelZeitraeumeContainer.TabIndex = 0;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.tbSaisonBezeichnung);
            this.splitContainer4.Panel1.Controls.Add(this.btnDeleteSaison);
            this.splitContainer4.Panel1.Controls.Add(this.btnSaveSaison);
            this.splitContainer4.Panel1.Controls.Add(this.lvSaisonen);
            this.splitContainer4.Panel1.Controls.Add(this.tsSaisonen);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.dtpBisZeitraum);
            this.splitContainer4.Panel2.Controls.Add(this.dtpVonZeitraum);
            this.splitContainer4.Panel2.Controls.Add(this.btnDeleteZeitraum);
            this.splitContainer4.Panel2.Controls.Add(this.btnSaveZeitraum);
            this.splitContainer4.Panel2.Controls.Add(this.lvZeitraeume);
            this.splitContainer4.Panel2.Controls.Add(this.tsZeitraeume);
            this.splitContainer4.Size = new System.Drawing.Size(1080, 711);
            this.splitContainer4.SplitterDistance = 294;
            this.splitContainer4.TabIndex = 0;
            // 
            // tbSaisonBezeichnung
            // 
            this.tbSaisonBezeichnung.Location = new System.Drawing.Point(3, 52);
            this.tbSaisonBezeichnung.MaxLength = 100;
            this.tbSaisonBezeichnung.Name = "tbSaisonBezeichnung";
            this.tbSaisonBezeichnung.Size = new System.Drawing.Size(177, 25);
            this.tbSaisonBezeichnung.TabIndex = 43;
            this.tbSaisonBezeichnung.Visible = false;
            // 
            // btnDeleteSaison
            // 
            this.btnDeleteSaison.BackColor = System.Drawing.Color.Red;
            this.btnDeleteSaison.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteSaison.Image")));
            this.btnDeleteSaison.Location = new System.Drawing.Point(214, 51);
            this.btnDeleteSaison.Name = "btnDeleteSaison";
            this.btnDeleteSaison.Size = new System.Drawing.Size(27, 24);
            this.btnDeleteSaison.TabIndex = 42;
            this.btnDeleteSaison.UseVisualStyleBackColor = false;
            this.btnDeleteSaison.Visible = false;
            this.btnDeleteSaison.Click += new System.EventHandler(this.btnDeleteSaison_Click);
            // 
            // btnSaveSaison
            // 
            this.btnSaveSaison.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveSaison.Image")));
            this.btnSaveSaison.Location = new System.Drawing.Point(184, 51);
            this.btnSaveSaison.Name = "btnSaveSaison";
            this.btnSaveSaison.Size = new System.Drawing.Size(27, 24);
            this.btnSaveSaison.TabIndex = 41;
            this.btnSaveSaison.UseVisualStyleBackColor = true;
            this.btnSaveSaison.Visible = false;
            this.btnSaveSaison.Click += new System.EventHandler(this.btnSaveSaison_Click);
            // 
            // lvSaisonen
            // 
            this.lvSaisonen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSaisonBez,
            this.colSaisonAktion,
            this.colSaisonAktion2});
            this.lvSaisonen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSaisonen.FullRowSelect = true;
            this.lvSaisonen.GridLines = true;
            this.lvSaisonen.HideSelection = false;
            this.lvSaisonen.Location = new System.Drawing.Point(0, 25);
            this.lvSaisonen.Name = "lvSaisonen";
            this.lvSaisonen.Size = new System.Drawing.Size(294, 686);
            this.lvSaisonen.TabIndex = 1;
            this.lvSaisonen.UseCompatibleStateImageBehavior = false;
            this.lvSaisonen.View = System.Windows.Forms.View.Details;
            this.lvSaisonen.SelectedIndexChanged += new System.EventHandler(this.lvSaisonen_SelectedIndexChanged);
            this.lvSaisonen.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvSaisonen_MouseDoubleClick);
            // 
            // colSaisonBez
            // 
            this.colSaisonBez.Text = "Bezeichnung";
            this.colSaisonBez.Width = 180;
            // 
            // colSaisonAktion
            // 
            this.colSaisonAktion.Text = "";
            this.colSaisonAktion.Width = 30;
            // 
            // colSaisonAktion2
            // 
            this.colSaisonAktion2.Text = "";
            this.colSaisonAktion2.Width = 30;
            // 
            // tsSaisonen
            // 
            this.tsSaisonen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeuSaison,
            this.tsbtnSaisonenAktualisieren});
            this.tsSaisonen.Location = new System.Drawing.Point(0, 0);
            this.tsSaisonen.Name = "tsSaisonen";
            this.tsSaisonen.Size = new System.Drawing.Size(294, 25);
            this.tsSaisonen.TabIndex = 0;
            this.tsSaisonen.Text = "toolStrip2";
            // 
            // tsbtnNeuSaison
            // 
            this.tsbtnNeuSaison.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnNeuSaison.Image")));
            this.tsbtnNeuSaison.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNeuSaison.Name = "tsbtnNeuSaison";
            this.tsbtnNeuSaison.Size = new System.Drawing.Size(49, 22);
            this.tsbtnNeuSaison.Text = "Neu";
            this.tsbtnNeuSaison.Click += new System.EventHandler(this.tsbtnNeuSaison_Click);
            // 
            // tsbtnSaisonenAktualisieren
            // 
            this.tsbtnSaisonenAktualisieren.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnSaisonenAktualisieren.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSaisonenAktualisieren.Image")));
            this.tsbtnSaisonenAktualisieren.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSaisonenAktualisieren.Name = "tsbtnSaisonenAktualisieren";
            this.tsbtnSaisonenAktualisieren.Size = new System.Drawing.Size(95, 22);
            this.tsbtnSaisonenAktualisieren.Text = "Aktualisieren";
            this.tsbtnSaisonenAktualisieren.Click += new System.EventHandler(this.tsbtnSaisonenAktualisieren_Click);
            // 
            // dtpBisZeitraum
            // 
            this.dtpBisZeitraum.Location = new System.Drawing.Point(243, 52);
            this.dtpBisZeitraum.Name = "dtpBisZeitraum";
            this.dtpBisZeitraum.Size = new System.Drawing.Size(239, 25);
            this.dtpBisZeitraum.TabIndex = 46;
            this.dtpBisZeitraum.Visible = false;
            // 
            // dtpVonZeitraum
            // 
            this.dtpVonZeitraum.Location = new System.Drawing.Point(3, 52);
            this.dtpVonZeitraum.Name = "dtpVonZeitraum";
            this.dtpVonZeitraum.Size = new System.Drawing.Size(239, 25);
            this.dtpVonZeitraum.TabIndex = 45;
            this.dtpVonZeitraum.Visible = false;
            // 
            // btnDeleteZeitraum
            // 
            this.btnDeleteZeitraum.BackColor = System.Drawing.Color.Red;
            this.btnDeleteZeitraum.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteZeitraum.Image")));
            this.btnDeleteZeitraum.Location = new System.Drawing.Point(514, 52);
            this.btnDeleteZeitraum.Name = "btnDeleteZeitraum";
            this.btnDeleteZeitraum.Size = new System.Drawing.Size(27, 24);
            this.btnDeleteZeitraum.TabIndex = 44;
            this.btnDeleteZeitraum.UseVisualStyleBackColor = false;
            this.btnDeleteZeitraum.Visible = false;
            this.btnDeleteZeitraum.Click += new System.EventHandler(this.btnDeleteZeitraum_Click);
            // 
            // btnSaveZeitraum
            // 
            this.btnSaveZeitraum.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveZeitraum.Image")));
            this.btnSaveZeitraum.Location = new System.Drawing.Point(484, 52);
            this.btnSaveZeitraum.Name = "btnSaveZeitraum";
            this.btnSaveZeitraum.Size = new System.Drawing.Size(27, 24);
            this.btnSaveZeitraum.TabIndex = 43;
            this.btnSaveZeitraum.UseVisualStyleBackColor = true;
            this.btnSaveZeitraum.Visible = false;
            this.btnSaveZeitraum.Click += new System.EventHandler(this.btnSaveZeitraum_Click);
            // 
            // lvZeitraeume
            // 
            this.lvZeitraeume.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colVonZeitraum,
            this.colBisZeitraum,
            this.colZeitraumAktion,
            this.colZeitraumAktion2});
            this.lvZeitraeume.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvZeitraeume.Enabled = false;
            this.lvZeitraeume.FullRowSelect = true;
            this.lvZeitraeume.GridLines = true;
            this.lvZeitraeume.HideSelection = false;
            this.lvZeitraeume.Location = new System.Drawing.Point(0, 25);
            this.lvZeitraeume.Name = "lvZeitraeume";
            this.lvZeitraeume.Size = new System.Drawing.Size(782, 686);
            this.lvZeitraeume.TabIndex = 2;
            this.lvZeitraeume.UseCompatibleStateImageBehavior = false;
            this.lvZeitraeume.View = System.Windows.Forms.View.Details;
            this.lvZeitraeume.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvZeitraeume_MouseDoubleClick);
            // 
            // colVonZeitraum
            // 
            this.colVonZeitraum.Text = "Von";
            this.colVonZeitraum.Width = 240;
            // 
            // colBisZeitraum
            // 
            this.colBisZeitraum.Text = "Bis";
            this.colBisZeitraum.Width = 240;
            // 
            // colZeitraumAktion
            // 
            this.colZeitraumAktion.Text = "";
            this.colZeitraumAktion.Width = 30;
            // 
            // colZeitraumAktion2
            // 
            this.colZeitraumAktion2.Text = "";
            this.colZeitraumAktion2.Width = 30;
            // 
            // tsZeitraeume
            // 
            this.tsZeitraeume.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnZeitraumNeu,
            this.tsbtnZeitraeumeAktualisieren,
            this.toolStripSeparator6,
            this.toolStripLabel3,
            this.tstbVon,
            this.toolStripLabel4,
            this.tstbBis,
            this.toolStripSeparator7,
            this.btnFrSo,
            this.toolStripSeparator8,
            this.btnMoDo,
            this.toolStripSeparator9,
            this.tsbtnSaSo,
            this.toolStripSeparator10,
            this.tsbtnMoFr,
            this.toolStripSeparator11,
            this.tsbtnDeleteZeitraeume,
            this.toolStripSeparator12});
            this.tsZeitraeume.Location = new System.Drawing.Point(0, 0);
            this.tsZeitraeume.Name = "tsZeitraeume";
            this.tsZeitraeume.Size = new System.Drawing.Size(782, 25);
            this.tsZeitraeume.TabIndex = 1;
            this.tsZeitraeume.Text = "toolStrip2";
            // 
            // tsbtnZeitraumNeu
            // 
            this.tsbtnZeitraumNeu.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnZeitraumNeu.Image")));
            this.tsbtnZeitraumNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnZeitraumNeu.Name = "tsbtnZeitraumNeu";
            this.tsbtnZeitraumNeu.Size = new System.Drawing.Size(49, 22);
            this.tsbtnZeitraumNeu.Text = "Neu";
            this.tsbtnZeitraumNeu.Click += new System.EventHandler(this.tsbtnZeitraumNeu_Click);
            // 
            // tsbtnZeitraeumeAktualisieren
            // 
            this.tsbtnZeitraeumeAktualisieren.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnZeitraeumeAktualisieren.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnZeitraeumeAktualisieren.Image")));
            this.tsbtnZeitraeumeAktualisieren.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnZeitraeumeAktualisieren.Name = "tsbtnZeitraeumeAktualisieren";
            this.tsbtnZeitraeumeAktualisieren.Size = new System.Drawing.Size(95, 22);
            this.tsbtnZeitraeumeAktualisieren.Text = "Aktualisieren";
            this.tsbtnZeitraeumeAktualisieren.Click += new System.EventHandler(this.tsbtnZeitraeumeAktualisieren_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(60, 22);
            this.toolStripLabel3.Text = "Auto.Gen.";
            // 
            // tstbVon
            // 
            this.tstbVon.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tstbVon.Name = "tstbVon";
            this.tstbVon.Size = new System.Drawing.Size(80, 25);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(12, 22);
            this.toolStripLabel4.Text = "-";
            // 
            // tstbBis
            // 
            this.tstbBis.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tstbBis.Name = "tstbBis";
            this.tstbBis.Size = new System.Drawing.Size(80, 25);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // btnFrSo
            // 
            this.btnFrSo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnFrSo.Image = ((System.Drawing.Image)(resources.GetObject("btnFrSo.Image")));
            this.btnFrSo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFrSo.Name = "btnFrSo";
            this.btnFrSo.Size = new System.Drawing.Size(39, 22);
            this.btnFrSo.Text = "Fr-So";
            this.btnFrSo.Click += new System.EventHandler(this.btnFrSo_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // btnMoDo
            // 
            this.btnMoDo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnMoDo.Image = ((System.Drawing.Image)(resources.GetObject("btnMoDo.Image")));
            this.btnMoDo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMoDo.Name = "btnMoDo";
            this.btnMoDo.Size = new System.Drawing.Size(49, 22);
            this.btnMoDo.Text = "Mo-Do";
            this.btnMoDo.Click += new System.EventHandler(this.btnMoDo_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnSaSo
            // 
            this.tsbtnSaSo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnSaSo.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSaSo.Image")));
            this.tsbtnSaSo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSaSo.Name = "tsbtnSaSo";
            this.tsbtnSaSo.Size = new System.Drawing.Size(41, 22);
            this.tsbtnSaSo.Text = "Sa-So";
            this.tsbtnSaSo.Click += new System.EventHandler(this.tsbtnSaSo_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnMoFr
            // 
            this.tsbtnMoFr.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnMoFr.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnMoFr.Image")));
            this.tsbtnMoFr.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnMoFr.Name = "tsbtnMoFr";
            this.tsbtnMoFr.Size = new System.Drawing.Size(44, 22);
            this.tsbtnMoFr.Text = "Mo-Fr";
            this.tsbtnMoFr.Click += new System.EventHandler(this.tsbtnMoFr_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnDeleteZeitraeume
            // 
            this.tsbtnDeleteZeitraeume.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnDeleteZeitraeume.Image")));
            this.tsbtnDeleteZeitraeume.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDeleteZeitraeume.Name = "tsbtnDeleteZeitraeume";
            this.tsbtnDeleteZeitraeume.Size = new System.Drawing.Size(121, 22);
            this.tsbtnDeleteZeitraeume.Text = "Alle Zeitr. löschen";
            this.tsbtnDeleteZeitraeume.Click += new System.EventHandler(this.tsbtnDeleteZeitraeume_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            // 
            // uiPanelLeistungPreise
            // 
            this.uiPanelLeistungPreise.InnerContainer = this.uiPanel4Container;
            this.uiPanelLeistungPreise.Location = new System.Drawing.Point(0, 0);
            this.uiPanelLeistungPreise.Name = "uiPanelLeistungPreise";
            this.uiPanelLeistungPreise.Size = new System.Drawing.Size(1082, 736);
            this.uiPanelLeistungPreise.TabIndex = 4;
            this.uiPanelLeistungPreise.Text = "Preise";
            // 
            // uiPanel4Container
            // 
            this.uiPanel4Container.Controls.Add(this.splitContainer3);
            this.uiPanel4Container.Location = new System.Drawing.Point(1, 24);
            this.uiPanel4Container.Name = "uiPanel4Container";
            this.uiPanel4Container.Size = new System.Drawing.Size(1080, 711);
            this.uiPanel4Container.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.btnPreiseLoeschen);
            this.splitContainer3.Panel1.Controls.Add(this.btnPreisAnlegen);
            this.splitContainer3.Panel1.Controls.Add(this.cbJahrAuswahl);
            this.splitContainer3.Panel1.Controls.Add(this.label30);
            this.splitContainer3.Panel1.Controls.Add(this.cbAufenthaltsdauer);
            this.splitContainer3.Panel1.Controls.Add(this.label29);
            this.splitContainer3.Panel1.Controls.Add(this.cbPreisgruppe);
            this.splitContainer3.Panel1.Controls.Add(this.label28);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.tabPreise);
            this.splitContainer3.Size = new System.Drawing.Size(1080, 711);
            this.splitContainer3.SplitterDistance = 90;
            this.splitContainer3.TabIndex = 6;
            // 
            // btnPreiseLoeschen
            // 
            this.btnPreiseLoeschen.BackColor = System.Drawing.Color.Red;
            this.btnPreiseLoeschen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPreiseLoeschen.Location = new System.Drawing.Point(421, 42);
            this.btnPreiseLoeschen.Name = "btnPreiseLoeschen";
            this.btnPreiseLoeschen.Size = new System.Drawing.Size(245, 34);
            this.btnPreiseLoeschen.TabIndex = 32;
            this.btnPreiseLoeschen.Text = "Preise mit Aufenthaltsdauer  löschen";
            this.btnPreiseLoeschen.UseVisualStyleBackColor = false;
            this.btnPreiseLoeschen.Click += new System.EventHandler(this.btnPreiseLoeschen_Click);
            // 
            // btnPreisAnlegen
            // 
            this.btnPreisAnlegen.Location = new System.Drawing.Point(838, 8);
            this.btnPreisAnlegen.Name = "btnPreisAnlegen";
            this.btnPreisAnlegen.Size = new System.Drawing.Size(123, 32);
            this.btnPreisAnlegen.TabIndex = 31;
            this.btnPreisAnlegen.Text = "Preis anlegen";
            this.btnPreisAnlegen.UseVisualStyleBackColor = true;
            this.btnPreisAnlegen.Click += new System.EventHandler(this.btnPreisAnlegen_Click);
            // 
            // cbJahrAuswahl
            // 
            this.cbJahrAuswahl.FormattingEnabled = true;
            this.cbJahrAuswahl.Location = new System.Drawing.Point(736, 13);
            this.cbJahrAuswahl.Name = "cbJahrAuswahl";
            this.cbJahrAuswahl.Size = new System.Drawing.Size(84, 25);
            this.cbJahrAuswahl.TabIndex = 30;
            this.cbJahrAuswahl.SelectedIndexChanged += new System.EventHandler(this.cbJahrAuswahl_SelectedIndexChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(694, 16);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(35, 17);
            this.label30.TabIndex = 29;
            this.label30.Text = "Jahr:";
            // 
            // cbAufenthaltsdauer
            // 
            this.cbAufenthaltsdauer.FormattingEnabled = true;
            this.cbAufenthaltsdauer.Location = new System.Drawing.Point(119, 48);
            this.cbAufenthaltsdauer.Name = "cbAufenthaltsdauer";
            this.cbAufenthaltsdauer.Size = new System.Drawing.Size(242, 25);
            this.cbAufenthaltsdauer.TabIndex = 28;
            this.cbAufenthaltsdauer.SelectedIndexChanged += new System.EventHandler(this.cbAufenthaltsdauer_SelectedIndexChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(8, 51);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(109, 17);
            this.label29.TabIndex = 27;
            this.label29.Text = "Aufenthaltsdauer:";
            // 
            // cbPreisgruppe
            // 
            this.cbPreisgruppe.FormattingEnabled = true;
            this.cbPreisgruppe.Location = new System.Drawing.Point(119, 13);
            this.cbPreisgruppe.Name = "cbPreisgruppe";
            this.cbPreisgruppe.Size = new System.Drawing.Size(242, 25);
            this.cbPreisgruppe.TabIndex = 26;
            this.cbPreisgruppe.SelectedIndexChanged += new System.EventHandler(this.cbPreisgruppe_SelectedIndexChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(36, 16);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(82, 17);
            this.label28.TabIndex = 25;
            this.label28.Text = "Preisgruppe:";
            // 
            // tabPreise
            // 
            this.tabPreise.Controls.Add(this.tpJan);
            this.tabPreise.Controls.Add(this.tpFeb);
            this.tabPreise.Controls.Add(this.tpMrz);
            this.tabPreise.Controls.Add(this.tpApr);
            this.tabPreise.Controls.Add(this.tpMai);
            this.tabPreise.Controls.Add(this.tpJun);
            this.tabPreise.Controls.Add(this.tpJul);
            this.tabPreise.Controls.Add(this.tpAug);
            this.tabPreise.Controls.Add(this.tpSep);
            this.tabPreise.Controls.Add(this.tpOkt);
            this.tabPreise.Controls.Add(this.tpNov);
            this.tabPreise.Controls.Add(this.tpDez);
            this.tabPreise.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPreise.Location = new System.Drawing.Point(0, 0);
            this.tabPreise.Name = "tabPreise";
            this.tabPreise.SelectedIndex = 0;
            this.tabPreise.Size = new System.Drawing.Size(1080, 617);
            this.tabPreise.TabIndex = 0;
            this.tabPreise.Click += new System.EventHandler(this.tabPreise_Click);
            // 
            // tpJan
            // 
            this.tpJan.BackColor = System.Drawing.Color.Transparent;
            this.tpJan.Controls.Add(this.lvJanuar);
            this.tpJan.Location = new System.Drawing.Point(4, 26);
            this.tpJan.Name = "tpJan";
            this.tpJan.Size = new System.Drawing.Size(1072, 587);
            this.tpJan.TabIndex = 0;
            this.tpJan.Text = "Januar";
            // 
            // lvJanuar
            // 
            this.lvJanuar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvJanuar.FullRowSelect = true;
            this.lvJanuar.GridLines = true;
            this.lvJanuar.HideSelection = false;
            this.lvJanuar.Location = new System.Drawing.Point(0, 0);
            this.lvJanuar.Name = "lvJanuar";
            this.lvJanuar.Size = new System.Drawing.Size(1072, 587);
            this.lvJanuar.TabIndex = 0;
            this.lvJanuar.UseCompatibleStateImageBehavior = false;
            this.lvJanuar.View = System.Windows.Forms.View.Details;
            this.lvJanuar.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvJanuar_MouseDoubleClick);
            // 
            // tpFeb
            // 
            this.tpFeb.BackColor = System.Drawing.Color.Transparent;
            this.tpFeb.Controls.Add(this.lvFebruar);
            this.tpFeb.Location = new System.Drawing.Point(4, 25);
            this.tpFeb.Name = "tpFeb";
            this.tpFeb.Size = new System.Drawing.Size(1072, 587);
            this.tpFeb.TabIndex = 1;
            this.tpFeb.Text = "Februar";
            // 
            // lvFebruar
            // 
            this.lvFebruar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFebruar.FullRowSelect = true;
            this.lvFebruar.GridLines = true;
            this.lvFebruar.HideSelection = false;
            this.lvFebruar.Location = new System.Drawing.Point(0, 0);
            this.lvFebruar.Name = "lvFebruar";
            this.lvFebruar.Size = new System.Drawing.Size(1072, 587);
            this.lvFebruar.TabIndex = 1;
            this.lvFebruar.UseCompatibleStateImageBehavior = false;
            this.lvFebruar.View = System.Windows.Forms.View.Details;
            this.lvFebruar.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvFebruar_MouseDoubleClick);
            // 
            // tpMrz
            // 
            this.tpMrz.Controls.Add(this.lvMaerz);
            this.tpMrz.Location = new System.Drawing.Point(4, 25);
            this.tpMrz.Name = "tpMrz";
            this.tpMrz.Size = new System.Drawing.Size(1072, 587);
            this.tpMrz.TabIndex = 2;
            this.tpMrz.Text = "März";
            this.tpMrz.UseVisualStyleBackColor = true;
            // 
            // lvMaerz
            // 
            this.lvMaerz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvMaerz.FullRowSelect = true;
            this.lvMaerz.GridLines = true;
            this.lvMaerz.HideSelection = false;
            this.lvMaerz.Location = new System.Drawing.Point(0, 0);
            this.lvMaerz.Name = "lvMaerz";
            this.lvMaerz.Size = new System.Drawing.Size(1072, 587);
            this.lvMaerz.TabIndex = 1;
            this.lvMaerz.UseCompatibleStateImageBehavior = false;
            this.lvMaerz.View = System.Windows.Forms.View.Details;
            this.lvMaerz.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvMaerz_MouseDoubleClick);
            // 
            // tpApr
            // 
            this.tpApr.Controls.Add(this.lvApril);
            this.tpApr.Location = new System.Drawing.Point(4, 25);
            this.tpApr.Name = "tpApr";
            this.tpApr.Size = new System.Drawing.Size(1072, 587);
            this.tpApr.TabIndex = 3;
            this.tpApr.Text = "April";
            this.tpApr.UseVisualStyleBackColor = true;
            // 
            // lvApril
            // 
            this.lvApril.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvApril.FullRowSelect = true;
            this.lvApril.GridLines = true;
            this.lvApril.HideSelection = false;
            this.lvApril.Location = new System.Drawing.Point(0, 0);
            this.lvApril.Name = "lvApril";
            this.lvApril.Size = new System.Drawing.Size(1072, 587);
            this.lvApril.TabIndex = 1;
            this.lvApril.UseCompatibleStateImageBehavior = false;
            this.lvApril.View = System.Windows.Forms.View.Details;
            this.lvApril.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvApril_MouseDoubleClick);
            // 
            // tpMai
            // 
            this.tpMai.Controls.Add(this.lvMai);
            this.tpMai.Location = new System.Drawing.Point(4, 25);
            this.tpMai.Name = "tpMai";
            this.tpMai.Size = new System.Drawing.Size(1072, 587);
            this.tpMai.TabIndex = 4;
            this.tpMai.Text = "Mai";
            this.tpMai.UseVisualStyleBackColor = true;
            // 
            // lvMai
            // 
            this.lvMai.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvMai.FullRowSelect = true;
            this.lvMai.GridLines = true;
            this.lvMai.HideSelection = false;
            this.lvMai.Location = new System.Drawing.Point(0, 0);
            this.lvMai.Name = "lvMai";
            this.lvMai.Size = new System.Drawing.Size(1072, 587);
            this.lvMai.TabIndex = 1;
            this.lvMai.UseCompatibleStateImageBehavior = false;
            this.lvMai.View = System.Windows.Forms.View.Details;
            this.lvMai.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvMai_MouseDoubleClick);
            // 
            // tpJun
            // 
            this.tpJun.Controls.Add(this.lvJuni);
            this.tpJun.Location = new System.Drawing.Point(4, 25);
            this.tpJun.Name = "tpJun";
            this.tpJun.Size = new System.Drawing.Size(1072, 587);
            this.tpJun.TabIndex = 5;
            this.tpJun.Text = "Juni";
            this.tpJun.UseVisualStyleBackColor = true;
            // 
            // lvJuni
            // 
            this.lvJuni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvJuni.FullRowSelect = true;
            this.lvJuni.GridLines = true;
            this.lvJuni.HideSelection = false;
            this.lvJuni.Location = new System.Drawing.Point(0, 0);
            this.lvJuni.Name = "lvJuni";
            this.lvJuni.Size = new System.Drawing.Size(1072, 587);
            this.lvJuni.TabIndex = 1;
            this.lvJuni.UseCompatibleStateImageBehavior = false;
            this.lvJuni.View = System.Windows.Forms.View.Details;
            this.lvJuni.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvJuni_MouseDoubleClick);
            // 
            // tpJul
            // 
            this.tpJul.Controls.Add(this.lvJuli);
            this.tpJul.Location = new System.Drawing.Point(4, 25);
            this.tpJul.Name = "tpJul";
            this.tpJul.Size = new System.Drawing.Size(1072, 587);
            this.tpJul.TabIndex = 6;
            this.tpJul.Text = "Juli";
            this.tpJul.UseVisualStyleBackColor = true;
            // 
            // lvJuli
            // 
            this.lvJuli.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvJuli.FullRowSelect = true;
            this.lvJuli.GridLines = true;
            this.lvJuli.HideSelection = false;
            this.lvJuli.Location = new System.Drawing.Point(0, 0);
            this.lvJuli.Name = "lvJuli";
            this.lvJuli.Size = new System.Drawing.Size(1072, 587);
            this.lvJuli.TabIndex = 1;
            this.lvJuli.UseCompatibleStateImageBehavior = false;
            this.lvJuli.View = System.Windows.Forms.View.Details;
            this.lvJuli.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvJuli_MouseDoubleClick);
            // 
            // tpAug
            // 
            this.tpAug.Controls.Add(this.lvAugust);
            this.tpAug.Location = new System.Drawing.Point(4, 25);
            this.tpAug.Name = "tpAug";
            this.tpAug.Size = new System.Drawing.Size(1072, 587);
            this.tpAug.TabIndex = 7;
            this.tpAug.Text = "August";
            this.tpAug.UseVisualStyleBackColor = true;
            // 
            // lvAugust
            // 
            this.lvAugust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAugust.FullRowSelect = true;
            this.lvAugust.GridLines = true;
            this.lvAugust.HideSelection = false;
            this.lvAugust.Location = new System.Drawing.Point(0, 0);
            this.lvAugust.Name = "lvAugust";
            this.lvAugust.Size = new System.Drawing.Size(1072, 587);
            this.lvAugust.TabIndex = 1;
            this.lvAugust.UseCompatibleStateImageBehavior = false;
            this.lvAugust.View = System.Windows.Forms.View.Details;
            this.lvAugust.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvAugust_MouseDoubleClick);
            // 
            // tpSep
            // 
            this.tpSep.Controls.Add(this.lvSeptember);
            this.tpSep.Location = new System.Drawing.Point(4, 25);
            this.tpSep.Name = "tpSep";
            this.tpSep.Size = new System.Drawing.Size(1072, 587);
            this.tpSep.TabIndex = 8;
            this.tpSep.Text = "September";
            this.tpSep.UseVisualStyleBackColor = true;
            // 
            // lvSeptember
            // 
            this.lvSeptember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSeptember.FullRowSelect = true;
            this.lvSeptember.GridLines = true;
            this.lvSeptember.HideSelection = false;
            this.lvSeptember.Location = new System.Drawing.Point(0, 0);
            this.lvSeptember.Name = "lvSeptember";
            this.lvSeptember.Size = new System.Drawing.Size(1072, 587);
            this.lvSeptember.TabIndex = 1;
            this.lvSeptember.UseCompatibleStateImageBehavior = false;
            this.lvSeptember.View = System.Windows.Forms.View.Details;
            this.lvSeptember.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvSeptember_MouseDoubleClick);
            // 
            // tpOkt
            // 
            this.tpOkt.Controls.Add(this.lvOktober);
            this.tpOkt.Location = new System.Drawing.Point(4, 25);
            this.tpOkt.Name = "tpOkt";
            this.tpOkt.Size = new System.Drawing.Size(1072, 587);
            this.tpOkt.TabIndex = 9;
            this.tpOkt.Text = "Oktober";
            this.tpOkt.UseVisualStyleBackColor = true;
            // 
            // lvOktober
            // 
            this.lvOktober.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvOktober.FullRowSelect = true;
            this.lvOktober.GridLines = true;
            this.lvOktober.HideSelection = false;
            this.lvOktober.Location = new System.Drawing.Point(0, 0);
            this.lvOktober.Name = "lvOktober";
            this.lvOktober.Size = new System.Drawing.Size(1072, 587);
            this.lvOktober.TabIndex = 1;
            this.lvOktober.UseCompatibleStateImageBehavior = false;
            this.lvOktober.View = System.Windows.Forms.View.Details;
            this.lvOktober.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvOktober_MouseDoubleClick);
            // 
            // tpNov
            // 
            this.tpNov.Controls.Add(this.lvNovember);
            this.tpNov.Location = new System.Drawing.Point(4, 25);
            this.tpNov.Name = "tpNov";
            this.tpNov.Size = new System.Drawing.Size(1072, 587);
            this.tpNov.TabIndex = 10;
            this.tpNov.Text = "November";
            this.tpNov.UseVisualStyleBackColor = true;
            // 
            // lvNovember
            // 
            this.lvNovember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvNovember.FullRowSelect = true;
            this.lvNovember.GridLines = true;
            this.lvNovember.HideSelection = false;
            this.lvNovember.Location = new System.Drawing.Point(0, 0);
            this.lvNovember.Name = "lvNovember";
            this.lvNovember.Size = new System.Drawing.Size(1072, 587);
            this.lvNovember.TabIndex = 1;
            this.lvNovember.UseCompatibleStateImageBehavior = false;
            this.lvNovember.View = System.Windows.Forms.View.Details;
            this.lvNovember.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvNovember_MouseDoubleClick);
            // 
            // tpDez
            // 
            this.tpDez.Controls.Add(this.lvDezember);
            this.tpDez.Location = new System.Drawing.Point(4, 25);
            this.tpDez.Name = "tpDez";
            this.tpDez.Size = new System.Drawing.Size(1072, 587);
            this.tpDez.TabIndex = 11;
            this.tpDez.Text = "Dezember";
            this.tpDez.UseVisualStyleBackColor = true;
            // 
            // lvDezember
            // 
            this.lvDezember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDezember.FullRowSelect = true;
            this.lvDezember.GridLines = true;
            this.lvDezember.HideSelection = false;
            this.lvDezember.Location = new System.Drawing.Point(0, 0);
            this.lvDezember.Name = "lvDezember";
            this.lvDezember.Size = new System.Drawing.Size(1072, 587);
            this.lvDezember.TabIndex = 1;
            this.lvDezember.UseCompatibleStateImageBehavior = false;
            this.lvDezember.View = System.Windows.Forms.View.Details;
            this.lvDezember.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvDezember_MouseDoubleClick);
            // 
            // uiPanelKonditionen
            // 
            this.uiPanelKonditionen.InnerContainer = this.uiPanelKonditionenContainer;
            this.uiPanelKonditionen.Location = new System.Drawing.Point(0, 0);
            this.uiPanelKonditionen.Name = "uiPanelKonditionen";
            this.uiPanelKonditionen.Size = new System.Drawing.Size(1082, 736);
            this.uiPanelKonditionen.TabIndex = 4;
            this.uiPanelKonditionen.Text = "Konditionen";
            // 
            // uiPanelKonditionenContainer
            // 
            this.uiPanelKonditionenContainer.Controls.Add(this.splitContainer5);
            this.uiPanelKonditionenContainer.Location = new System.Drawing.Point(1, 24);
            this.uiPanelKonditionenContainer.Name = "uiPanelKonditionenContainer";
            this.uiPanelKonditionenContainer.Size = new System.Drawing.Size(1080, 711);
            this.uiPanelKonditionenContainer.TabIndex = 0;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.cbRate);
            this.splitContainer5.Panel1.Controls.Add(this.labelRate);
            this.splitContainer5.Panel1.Controls.Add(this.btnKondSpeichern);
            this.splitContainer5.Panel1.Controls.Add(this.tbKondWert);
            this.splitContainer5.Panel1.Controls.Add(this.label35);
            this.splitContainer5.Panel1.Controls.Add(this.label34);
            this.splitContainer5.Panel1.Controls.Add(this.label33);
            this.splitContainer5.Panel1.Controls.Add(this.dtpKondBis);
            this.splitContainer5.Panel1.Controls.Add(this.dtpKondVon);
            this.splitContainer5.Panel1.Controls.Add(this.cbBereich);
            this.splitContainer5.Panel1.Controls.Add(this.label32);
            this.splitContainer5.Panel1.Controls.Add(this.cbKondJahre);
            this.splitContainer5.Panel1.Controls.Add(this.label31);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.tabControlKonditionen);
            this.splitContainer5.Size = new System.Drawing.Size(1080, 711);
            this.splitContainer5.SplitterDistance = 78;
            this.splitContainer5.TabIndex = 0;
            // 
            // cbRate
            // 
            this.cbRate.FormattingEnabled = true;
            this.cbRate.Location = new System.Drawing.Point(59, 45);
            this.cbRate.Name = "cbRate";
            this.cbRate.Size = new System.Drawing.Size(125, 25);
            this.cbRate.TabIndex = 43;
            this.cbRate.SelectedIndexChanged += new System.EventHandler(this.cbRate_SelectedIndexChanged);
            // 
            // labelRate
            // 
            this.labelRate.AutoSize = true;
            this.labelRate.Location = new System.Drawing.Point(14, 48);
            this.labelRate.Name = "labelRate";
            this.labelRate.Size = new System.Drawing.Size(37, 17);
            this.labelRate.TabIndex = 42;
            this.labelRate.Text = "Rate:";
            // 
            // btnKondSpeichern
            // 
            this.btnKondSpeichern.Location = new System.Drawing.Point(560, 22);
            this.btnKondSpeichern.Name = "btnKondSpeichern";
            this.btnKondSpeichern.Size = new System.Drawing.Size(112, 39);
            this.btnKondSpeichern.TabIndex = 41;
            this.btnKondSpeichern.Text = "Speichern";
            this.btnKondSpeichern.UseVisualStyleBackColor = true;
            this.btnKondSpeichern.Click += new System.EventHandler(this.btnKondSpeichern_Click);
            // 
            // tbKondWert
            // 
            this.tbKondWert.Location = new System.Drawing.Point(508, 15);
            this.tbKondWert.Name = "tbKondWert";
            this.tbKondWert.Size = new System.Drawing.Size(35, 25);
            this.tbKondWert.TabIndex = 40;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(462, 16);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(38, 17);
            this.label35.TabIndex = 39;
            this.label35.Text = "Wert:";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(411, 48);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(25, 17);
            this.label34.TabIndex = 38;
            this.label34.Text = "bis";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(200, 48);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(98, 17);
            this.label33.TabIndex = 37;
            this.label33.Text = "Datumsbereich:";
            // 
            // dtpKondBis
            // 
            this.dtpKondBis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpKondBis.Location = new System.Drawing.Point(442, 46);
            this.dtpKondBis.Name = "dtpKondBis";
            this.dtpKondBis.Size = new System.Drawing.Size(101, 25);
            this.dtpKondBis.TabIndex = 36;
            // 
            // dtpKondVon
            // 
            this.dtpKondVon.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpKondVon.Location = new System.Drawing.Point(304, 46);
            this.dtpKondVon.Name = "dtpKondVon";
            this.dtpKondVon.Size = new System.Drawing.Size(101, 25);
            this.dtpKondVon.TabIndex = 35;
            // 
            // cbBereich
            // 
            this.cbBereich.FormattingEnabled = true;
            this.cbBereich.Location = new System.Drawing.Point(305, 13);
            this.cbBereich.Name = "cbBereich";
            this.cbBereich.Size = new System.Drawing.Size(140, 25);
            this.cbBereich.TabIndex = 34;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(243, 16);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(53, 17);
            this.label32.TabIndex = 33;
            this.label32.Text = "Bereich:";
            // 
            // cbKondJahre
            // 
            this.cbKondJahre.FormattingEnabled = true;
            this.cbKondJahre.Location = new System.Drawing.Point(59, 13);
            this.cbKondJahre.Name = "cbKondJahre";
            this.cbKondJahre.Size = new System.Drawing.Size(84, 25);
            this.cbKondJahre.TabIndex = 32;
            this.cbKondJahre.SelectedIndexChanged += new System.EventHandler(this.cbKondJahre_SelectedIndexChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(17, 16);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(35, 17);
            this.label31.TabIndex = 31;
            this.label31.Text = "Jahr:";
            // 
            // tabControlKonditionen
            // 
            this.tabControlKonditionen.Controls.Add(this.tabPage1);
            this.tabControlKonditionen.Controls.Add(this.tabPage2);
            this.tabControlKonditionen.Controls.Add(this.tabPage3);
            this.tabControlKonditionen.Controls.Add(this.tabPage4);
            this.tabControlKonditionen.Controls.Add(this.tabPage5);
            this.tabControlKonditionen.Controls.Add(this.tabPage6);
            this.tabControlKonditionen.Controls.Add(this.tabPage7);
            this.tabControlKonditionen.Controls.Add(this.tabPage8);
            this.tabControlKonditionen.Controls.Add(this.tabPage9);
            this.tabControlKonditionen.Controls.Add(this.tabPage10);
            this.tabControlKonditionen.Controls.Add(this.tabPage11);
            this.tabControlKonditionen.Controls.Add(this.tabPage12);
            this.tabControlKonditionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlKonditionen.Location = new System.Drawing.Point(0, 0);
            this.tabControlKonditionen.Name = "tabControlKonditionen";
            this.tabControlKonditionen.SelectedIndex = 0;
            this.tabControlKonditionen.Size = new System.Drawing.Size(1080, 629);
            this.tabControlKonditionen.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tbJanuar);
            this.tabPage1.Controls.Add(this.lvJanuarKond);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(1072, 599);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Januar";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tbJanuar
            // 
            this.tbJanuar.Location = new System.Drawing.Point(22, 24);
            this.tbJanuar.Name = "tbJanuar";
            this.tbJanuar.Size = new System.Drawing.Size(39, 25);
            this.tbJanuar.TabIndex = 1;
            this.tbJanuar.Visible = false;
            this.tbJanuar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbJanuar_KeyDown);
            this.tbJanuar.Leave += new System.EventHandler(this.tbJanuar_Leave);
            // 
            // lvJanuarKond
            // 
            this.lvJanuarKond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvJanuarKond.FullRowSelect = true;
            this.lvJanuarKond.GridLines = true;
            this.lvJanuarKond.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvJanuarKond.HideSelection = false;
            this.lvJanuarKond.Location = new System.Drawing.Point(0, 0);
            this.lvJanuarKond.Name = "lvJanuarKond";
            this.lvJanuarKond.Size = new System.Drawing.Size(1072, 599);
            this.lvJanuarKond.TabIndex = 0;
            this.lvJanuarKond.UseCompatibleStateImageBehavior = false;
            this.lvJanuarKond.View = System.Windows.Forms.View.Details;
            this.lvJanuarKond.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvJanuarKond_MouseDoubleClick);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tbFebruar);
            this.tabPage2.Controls.Add(this.lvFebruarKond);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(1072, 595);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Februar";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tbFebruar
            // 
            this.tbFebruar.Location = new System.Drawing.Point(23, 24);
            this.tbFebruar.Name = "tbFebruar";
            this.tbFebruar.Size = new System.Drawing.Size(39, 25);
            this.tbFebruar.TabIndex = 2;
            this.tbFebruar.Visible = false;
            this.tbFebruar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbFebruar_KeyDown);
            this.tbFebruar.Leave += new System.EventHandler(this.tbFebruar_Leave);
            // 
            // lvFebruarKond
            // 
            this.lvFebruarKond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFebruarKond.FullRowSelect = true;
            this.lvFebruarKond.GridLines = true;
            this.lvFebruarKond.HideSelection = false;
            this.lvFebruarKond.Location = new System.Drawing.Point(0, 0);
            this.lvFebruarKond.Name = "lvFebruarKond";
            this.lvFebruarKond.Size = new System.Drawing.Size(1072, 595);
            this.lvFebruarKond.TabIndex = 1;
            this.lvFebruarKond.UseCompatibleStateImageBehavior = false;
            this.lvFebruarKond.View = System.Windows.Forms.View.Details;
            this.lvFebruarKond.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvFebruarKond_MouseDoubleClick);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.tbMaerz);
            this.tabPage3.Controls.Add(this.lvMaerzKond);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1072, 595);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "März";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tbMaerz
            // 
            this.tbMaerz.Location = new System.Drawing.Point(32, 21);
            this.tbMaerz.Name = "tbMaerz";
            this.tbMaerz.Size = new System.Drawing.Size(39, 25);
            this.tbMaerz.TabIndex = 2;
            this.tbMaerz.Visible = false;
            this.tbMaerz.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbMaerz_KeyDown);
            this.tbMaerz.Leave += new System.EventHandler(this.tbMaerz_Leave);
            // 
            // lvMaerzKond
            // 
            this.lvMaerzKond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvMaerzKond.FullRowSelect = true;
            this.lvMaerzKond.GridLines = true;
            this.lvMaerzKond.HideSelection = false;
            this.lvMaerzKond.Location = new System.Drawing.Point(0, 0);
            this.lvMaerzKond.Name = "lvMaerzKond";
            this.lvMaerzKond.Size = new System.Drawing.Size(1072, 595);
            this.lvMaerzKond.TabIndex = 1;
            this.lvMaerzKond.UseCompatibleStateImageBehavior = false;
            this.lvMaerzKond.View = System.Windows.Forms.View.Details;
            this.lvMaerzKond.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvMaerzKond_MouseDoubleClick);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.tbApril);
            this.tabPage4.Controls.Add(this.lvAprilKond);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(1072, 595);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "April";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tbApril
            // 
            this.tbApril.Location = new System.Drawing.Point(20, 18);
            this.tbApril.Name = "tbApril";
            this.tbApril.Size = new System.Drawing.Size(39, 25);
            this.tbApril.TabIndex = 3;
            this.tbApril.Visible = false;
            this.tbApril.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbApril_KeyDown);
            this.tbApril.Leave += new System.EventHandler(this.tbApril_Leave);
            // 
            // lvAprilKond
            // 
            this.lvAprilKond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAprilKond.FullRowSelect = true;
            this.lvAprilKond.GridLines = true;
            this.lvAprilKond.HideSelection = false;
            this.lvAprilKond.Location = new System.Drawing.Point(0, 0);
            this.lvAprilKond.Name = "lvAprilKond";
            this.lvAprilKond.Size = new System.Drawing.Size(1072, 595);
            this.lvAprilKond.TabIndex = 1;
            this.lvAprilKond.UseCompatibleStateImageBehavior = false;
            this.lvAprilKond.View = System.Windows.Forms.View.Details;
            this.lvAprilKond.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvAprilKond_MouseDoubleClick);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.tbMai);
            this.tabPage5.Controls.Add(this.lvMaiKond);
            this.tabPage5.Location = new System.Drawing.Point(4, 25);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(1072, 595);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Mai";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tbMai
            // 
            this.tbMai.Location = new System.Drawing.Point(21, 21);
            this.tbMai.Name = "tbMai";
            this.tbMai.Size = new System.Drawing.Size(39, 25);
            this.tbMai.TabIndex = 3;
            this.tbMai.Visible = false;
            this.tbMai.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbMai_KeyDown);
            this.tbMai.Leave += new System.EventHandler(this.tbMai_Leave);
            // 
            // lvMaiKond
            // 
            this.lvMaiKond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvMaiKond.FullRowSelect = true;
            this.lvMaiKond.GridLines = true;
            this.lvMaiKond.HideSelection = false;
            this.lvMaiKond.Location = new System.Drawing.Point(0, 0);
            this.lvMaiKond.Name = "lvMaiKond";
            this.lvMaiKond.Size = new System.Drawing.Size(1072, 595);
            this.lvMaiKond.TabIndex = 1;
            this.lvMaiKond.UseCompatibleStateImageBehavior = false;
            this.lvMaiKond.View = System.Windows.Forms.View.Details;
            this.lvMaiKond.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvMaiKond_MouseDoubleClick);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.tbJuni);
            this.tabPage6.Controls.Add(this.lvJuniKond);
            this.tabPage6.Location = new System.Drawing.Point(4, 25);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(1072, 595);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "Juni";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tbJuni
            // 
            this.tbJuni.Location = new System.Drawing.Point(35, 18);
            this.tbJuni.Name = "tbJuni";
            this.tbJuni.Size = new System.Drawing.Size(39, 25);
            this.tbJuni.TabIndex = 3;
            this.tbJuni.Visible = false;
            this.tbJuni.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbJuni_KeyDown);
            this.tbJuni.Leave += new System.EventHandler(this.tbJuni_Leave);
            // 
            // lvJuniKond
            // 
            this.lvJuniKond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvJuniKond.FullRowSelect = true;
            this.lvJuniKond.GridLines = true;
            this.lvJuniKond.HideSelection = false;
            this.lvJuniKond.Location = new System.Drawing.Point(0, 0);
            this.lvJuniKond.Name = "lvJuniKond";
            this.lvJuniKond.Size = new System.Drawing.Size(1072, 595);
            this.lvJuniKond.TabIndex = 1;
            this.lvJuniKond.UseCompatibleStateImageBehavior = false;
            this.lvJuniKond.View = System.Windows.Forms.View.Details;
            this.lvJuniKond.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvJuniKond_MouseDoubleClick);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.tbJuli);
            this.tabPage7.Controls.Add(this.lvJuliKond);
            this.tabPage7.Location = new System.Drawing.Point(4, 25);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(1072, 595);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "Juli";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // tbJuli
            // 
            this.tbJuli.Location = new System.Drawing.Point(35, 18);
            this.tbJuli.Name = "tbJuli";
            this.tbJuli.Size = new System.Drawing.Size(39, 25);
            this.tbJuli.TabIndex = 3;
            this.tbJuli.Visible = false;
            this.tbJuli.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbJuli_KeyDown);
            this.tbJuli.Leave += new System.EventHandler(this.tbJuli_Leave);
            // 
            // lvJuliKond
            // 
            this.lvJuliKond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvJuliKond.FullRowSelect = true;
            this.lvJuliKond.GridLines = true;
            this.lvJuliKond.HideSelection = false;
            this.lvJuliKond.Location = new System.Drawing.Point(0, 0);
            this.lvJuliKond.Name = "lvJuliKond";
            this.lvJuliKond.Size = new System.Drawing.Size(1072, 595);
            this.lvJuliKond.TabIndex = 1;
            this.lvJuliKond.UseCompatibleStateImageBehavior = false;
            this.lvJuliKond.View = System.Windows.Forms.View.Details;
            this.lvJuliKond.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvJuliKond_MouseDoubleClick);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.tbAugust);
            this.tabPage8.Controls.Add(this.lvAugustKond);
            this.tabPage8.Location = new System.Drawing.Point(4, 25);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(1072, 595);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "August";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // tbAugust
            // 
            this.tbAugust.Location = new System.Drawing.Point(35, 21);
            this.tbAugust.Name = "tbAugust";
            this.tbAugust.Size = new System.Drawing.Size(39, 25);
            this.tbAugust.TabIndex = 3;
            this.tbAugust.Visible = false;
            this.tbAugust.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbAugust_KeyDown);
            this.tbAugust.Leave += new System.EventHandler(this.tbAugust_Leave);
            // 
            // lvAugustKond
            // 
            this.lvAugustKond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAugustKond.FullRowSelect = true;
            this.lvAugustKond.GridLines = true;
            this.lvAugustKond.HideSelection = false;
            this.lvAugustKond.Location = new System.Drawing.Point(0, 0);
            this.lvAugustKond.Name = "lvAugustKond";
            this.lvAugustKond.Size = new System.Drawing.Size(1072, 595);
            this.lvAugustKond.TabIndex = 1;
            this.lvAugustKond.UseCompatibleStateImageBehavior = false;
            this.lvAugustKond.View = System.Windows.Forms.View.Details;
            this.lvAugustKond.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvAugustKond_MouseDoubleClick);
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.tbSeptember);
            this.tabPage9.Controls.Add(this.lvSeptemberKond);
            this.tabPage9.Location = new System.Drawing.Point(4, 25);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(1072, 595);
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Text = "September";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // tbSeptember
            // 
            this.tbSeptember.Location = new System.Drawing.Point(35, 15);
            this.tbSeptember.Name = "tbSeptember";
            this.tbSeptember.Size = new System.Drawing.Size(39, 25);
            this.tbSeptember.TabIndex = 3;
            this.tbSeptember.Visible = false;
            this.tbSeptember.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSeptember_KeyDown);
            this.tbSeptember.Leave += new System.EventHandler(this.tbSeptember_Leave);
            // 
            // lvSeptemberKond
            // 
            this.lvSeptemberKond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSeptemberKond.FullRowSelect = true;
            this.lvSeptemberKond.GridLines = true;
            this.lvSeptemberKond.HideSelection = false;
            this.lvSeptemberKond.Location = new System.Drawing.Point(0, 0);
            this.lvSeptemberKond.Name = "lvSeptemberKond";
            this.lvSeptemberKond.Size = new System.Drawing.Size(1072, 595);
            this.lvSeptemberKond.TabIndex = 1;
            this.lvSeptemberKond.UseCompatibleStateImageBehavior = false;
            this.lvSeptemberKond.View = System.Windows.Forms.View.Details;
            this.lvSeptemberKond.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvSeptemberKond_MouseDoubleClick);
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.tbOktober);
            this.tabPage10.Controls.Add(this.lvOktoberKond);
            this.tabPage10.Location = new System.Drawing.Point(4, 25);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(1072, 595);
            this.tabPage10.TabIndex = 9;
            this.tabPage10.Text = "Oktober";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // tbOktober
            // 
            this.tbOktober.Location = new System.Drawing.Point(19, 18);
            this.tbOktober.Name = "tbOktober";
            this.tbOktober.Size = new System.Drawing.Size(39, 25);
            this.tbOktober.TabIndex = 3;
            this.tbOktober.Visible = false;
            this.tbOktober.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOktober_KeyDown);
            this.tbOktober.Leave += new System.EventHandler(this.tbOktober_Leave);
            // 
            // lvOktoberKond
            // 
            this.lvOktoberKond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvOktoberKond.FullRowSelect = true;
            this.lvOktoberKond.GridLines = true;
            this.lvOktoberKond.HideSelection = false;
            this.lvOktoberKond.Location = new System.Drawing.Point(0, 0);
            this.lvOktoberKond.Name = "lvOktoberKond";
            this.lvOktoberKond.Size = new System.Drawing.Size(1072, 595);
            this.lvOktoberKond.TabIndex = 1;
            this.lvOktoberKond.UseCompatibleStateImageBehavior = false;
            this.lvOktoberKond.View = System.Windows.Forms.View.Details;
            this.lvOktoberKond.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvOktoberKond_MouseDoubleClick);
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.tbNovember);
            this.tabPage11.Controls.Add(this.lvNovemberKond);
            this.tabPage11.Location = new System.Drawing.Point(4, 25);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Size = new System.Drawing.Size(1072, 595);
            this.tabPage11.TabIndex = 10;
            this.tabPage11.Text = "November";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // tbNovember
            // 
            this.tbNovember.Location = new System.Drawing.Point(32, 15);
            this.tbNovember.Name = "tbNovember";
            this.tbNovember.Size = new System.Drawing.Size(39, 25);
            this.tbNovember.TabIndex = 3;
            this.tbNovember.Visible = false;
            this.tbNovember.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNovember_KeyDown);
            this.tbNovember.Leave += new System.EventHandler(this.tbNovember_Leave);
            // 
            // lvNovemberKond
            // 
            this.lvNovemberKond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvNovemberKond.FullRowSelect = true;
            this.lvNovemberKond.GridLines = true;
            this.lvNovemberKond.HideSelection = false;
            this.lvNovemberKond.Location = new System.Drawing.Point(0, 0);
            this.lvNovemberKond.Name = "lvNovemberKond";
            this.lvNovemberKond.Size = new System.Drawing.Size(1072, 595);
            this.lvNovemberKond.TabIndex = 1;
            this.lvNovemberKond.UseCompatibleStateImageBehavior = false;
            this.lvNovemberKond.View = System.Windows.Forms.View.Details;
            this.lvNovemberKond.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvNovemberKond_MouseDoubleClick);
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.tbDezember);
            this.tabPage12.Controls.Add(this.lvDezemberKond);
            this.tabPage12.Location = new System.Drawing.Point(4, 25);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Size = new System.Drawing.Size(1072, 595);
            this.tabPage12.TabIndex = 11;
            this.tabPage12.Text = "Dezember";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // tbDezember
            // 
            this.tbDezember.Location = new System.Drawing.Point(18, 18);
            this.tbDezember.Name = "tbDezember";
            this.tbDezember.Size = new System.Drawing.Size(39, 25);
            this.tbDezember.TabIndex = 3;
            this.tbDezember.Visible = false;
            this.tbDezember.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDezember_KeyDown);
            this.tbDezember.Leave += new System.EventHandler(this.tbDezember_Leave);
            // 
            // lvDezemberKond
            // 
            this.lvDezemberKond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDezemberKond.FullRowSelect = true;
            this.lvDezemberKond.GridLines = true;
            this.lvDezemberKond.HideSelection = false;
            this.lvDezemberKond.Location = new System.Drawing.Point(0, 0);
            this.lvDezemberKond.Name = "lvDezemberKond";
            this.lvDezemberKond.Size = new System.Drawing.Size(1072, 595);
            this.lvDezemberKond.TabIndex = 1;
            this.lvDezemberKond.UseCompatibleStateImageBehavior = false;
            this.lvDezemberKond.View = System.Windows.Forms.View.Details;
            this.lvDezemberKond.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvDezemberKond_MouseDoubleClick);
            // 
            // uiPanel1
            // 
            this.uiPanel1.Location = new System.Drawing.Point(3, 3);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(200, 256);
            this.uiPanel1.TabIndex = 4;
            this.uiPanel1.Text = "Panel 1";
            // 
            // uiPanel2
            // 
            this.uiPanel2.Location = new System.Drawing.Point(3, 3);
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.Size = new System.Drawing.Size(200, 256);
            this.uiPanel2.TabIndex = 4;
            this.uiPanel2.Text = "Panel 2";
            // 
            // uiPanel3
            // 
            this.uiPanel3.Location = new System.Drawing.Point(3, 3);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.Size = new System.Drawing.Size(200, 256);
            this.uiPanel3.TabIndex = 4;
            this.uiPanel3.Text = "Panel 3";
            // 
            // Leistungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1239, 789);
            this.Controls.Add(this.uiPanel0);
            this.Controls.Add(this.uiPanel6);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Leistungen";
            this.Text = "Leistungen";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Leistungen_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel6)).EndInit();
            this.uiPanel6.ResumeLayout(false);
            this.uiPanel6Container.ResumeLayout(false);
            this.uiPanel6Container.PerformLayout();
            this.tsAktionen.ResumeLayout(false);
            this.tsAktionen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel0)).EndInit();
            this.uiPanel0.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelAuswahl)).EndInit();
            this.uiPanelAuswahl.ResumeLayout(false);
            this.uiPanel1Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bbBereiche)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelLeistungDaten)).EndInit();
            this.uiPanelLeistungDaten.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelLeistungGrunddaten)).EndInit();
            this.uiPanelLeistungGrunddaten.ResumeLayout(false);
            this.uiPanel3Container.ResumeLayout(false);
            this.uiPanel3Container.PerformLayout();
            this.panelWohnungMerkmale.ResumeLayout(false);
            this.panelWohnungMerkmale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelLeistungEinheiten)).EndInit();
            this.uiPanelLeistungEinheiten.ResumeLayout(false);
            this.uiPanel2Container.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelZeitraeume)).EndInit();
            this.uiPanelZeitraeume.ResumeLayout(false);
            this.uiPanelZeitraeumeContainer.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.tsSaisonen.ResumeLayout(false);
            this.tsSaisonen.PerformLayout();
            this.tsZeitraeume.ResumeLayout(false);
            this.tsZeitraeume.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelLeistungPreise)).EndInit();
            this.uiPanelLeistungPreise.ResumeLayout(false);
            this.uiPanel4Container.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.tabPreise.ResumeLayout(false);
            this.tpJan.ResumeLayout(false);
            this.tpFeb.ResumeLayout(false);
            this.tpMrz.ResumeLayout(false);
            this.tpApr.ResumeLayout(false);
            this.tpMai.ResumeLayout(false);
            this.tpJun.ResumeLayout(false);
            this.tpJul.ResumeLayout(false);
            this.tpAug.ResumeLayout(false);
            this.tpSep.ResumeLayout(false);
            this.tpOkt.ResumeLayout(false);
            this.tpNov.ResumeLayout(false);
            this.tpDez.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelKonditionen)).EndInit();
            this.uiPanelKonditionen.ResumeLayout(false);
            this.uiPanelKonditionenContainer.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel1.PerformLayout();
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.tabControlKonditionen.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            this.tabPage12.ResumeLayout(false);
            this.tabPage12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel3)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
