namespace myAccomodation
{
partial class Gastdaten
{
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		Janus.Windows.ButtonBar.ButtonBarGroup gdBereiche_Group_0 = new Janus.Windows.ButtonBar.ButtonBarGroup();
		Janus.Windows.ButtonBar.ButtonBarItem gdBereiche_Item_0_0 = new Janus.Windows.ButtonBar.ButtonBarItem();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Gastdaten));
		Janus.Windows.ButtonBar.ButtonBarItem gdBereiche_Item_0_1 = new Janus.Windows.ButtonBar.ButtonBarItem();
		Janus.Windows.ButtonBar.ButtonBarItem gdBereiche_Item_0_2 = new Janus.Windows.ButtonBar.ButtonBarItem();
		Janus.Windows.ButtonBar.ButtonBarItem gdBereiche_Item_0_3 = new Janus.Windows.ButtonBar.ButtonBarItem();
		Janus.Windows.ButtonBar.ButtonBarItem gdBereiche_Item_0_4 = new Janus.Windows.ButtonBar.ButtonBarItem();
		Janus.Windows.ButtonBar.ButtonBarItem gdBereiche_Item_0_5 = new Janus.Windows.ButtonBar.ButtonBarItem();
		Janus.Windows.ButtonBar.ButtonBarGroup gdBereiche_Group_1 = new Janus.Windows.ButtonBar.ButtonBarGroup();
		Janus.Windows.ButtonBar.ButtonBarItem gdBereiche_Item_1_0 = new Janus.Windows.ButtonBar.ButtonBarItem();
		Janus.Windows.ButtonBar.ButtonBarItem gdBereiche_Item_1_1 = new Janus.Windows.ButtonBar.ButtonBarItem();
		Janus.Windows.ButtonBar.ButtonBarItem gdBereiche_Item_1_2 = new Janus.Windows.ButtonBar.ButtonBarItem();
		Janus.Windows.ButtonBar.ButtonBarItem gdBereiche_Item_1_3 = new Janus.Windows.ButtonBar.ButtonBarItem();
		Janus.Windows.ButtonBar.ButtonBarItem gdBereiche_Item_1_4 = new Janus.Windows.ButtonBar.ButtonBarItem();
		this.uiPanelManager1 = new Janus.Windows.UI.Dock.UIPanelManager(components);
		this.uiPanel0 = new Janus.Windows.UI.Dock.UIPanelGroup();
		this.uiPanel1 = new Janus.Windows.UI.Dock.UIPanel();
		this.uiPanel1Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
		this.gdBereiche = new Janus.Windows.ButtonBar.ButtonBar();
		this.uiPanel2 = new Janus.Windows.UI.Dock.UIPanelGroup();
		this.uiPanel7 = new Janus.Windows.UI.Dock.UIPanelGroup();
		this.uiPanel3 = new Janus.Windows.UI.Dock.UIPanel();
		this.uiPanel3Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
		this.btnAbbruch = new System.Windows.Forms.Button();
		this.labelGastname = new System.Windows.Forms.Label();
		this.uiPanel8 = new Janus.Windows.UI.Dock.UIPanelGroup();
		this.uiPanelGastSuchen = new Janus.Windows.UI.Dock.UIPanel();
		this.uiPanel9Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
		this.splitContainer1 = new System.Windows.Forms.SplitContainer();
		this.labelMehrEintraegeVorhanden = new System.Windows.Forms.Label();
		this.tbMaxEintraege = new System.Windows.Forms.TextBox();
		this.label47 = new System.Windows.Forms.Label();
		this.label11 = new System.Windows.Forms.Label();
		this.cbUseLetzteAnfrage = new System.Windows.Forms.CheckBox();
		this.label10 = new System.Windows.Forms.Label();
		this.suchStammzimmer = new System.Windows.Forms.TextBox();
		this.suchEMail = new System.Windows.Forms.TextBox();
		this.suchAnzAufenthalte = new System.Windows.Forms.TextBox();
		this.dtpLetzterAufenthalt = new System.Windows.Forms.DateTimePicker();
		this.suchOrt = new System.Windows.Forms.TextBox();
		this.suchPLZ = new System.Windows.Forms.TextBox();
		this.suchFirmaName = new System.Windows.Forms.TextBox();
		this.label9 = new System.Windows.Forms.Label();
		this.label8 = new System.Windows.Forms.Label();
		this.label7 = new System.Windows.Forms.Label();
		this.label6 = new System.Windows.Forms.Label();
		this.label5 = new System.Windows.Forms.Label();
		this.label4 = new System.Windows.Forms.Label();
		this.btnSuchen = new System.Windows.Forms.Button();
		this.lvSuchergebnis = new System.Windows.Forms.ListView();
		this.colId = new System.Windows.Forms.ColumnHeader();
		this.colName = new System.Windows.Forms.ColumnHeader();
		this.colStrasse = new System.Windows.Forms.ColumnHeader();
		this.colPlz = new System.Windows.Forms.ColumnHeader();
		this.colOrt = new System.Windows.Forms.ColumnHeader();
		this.colAktion = new System.Windows.Forms.ColumnHeader();
		this.uiPanelGastdaten = new Janus.Windows.UI.Dock.UIPanel();
		this.uiPanel10Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
		this.label49 = new System.Windows.Forms.Label();
		this.cbZahlKondAuswahl = new System.Windows.Forms.ComboBox();
		this.tbSteuerNr = new System.Windows.Forms.TextBox();
		this.label48 = new System.Windows.Forms.Label();
		this.btnOrtdatenClose = new System.Windows.Forms.Button();
		this.lbOrtauswahl = new System.Windows.Forms.ListBox();
		this.cbBundesland = new System.Windows.Forms.ComboBox();
		this.label46 = new System.Windows.Forms.Label();
		this.label33 = new System.Windows.Forms.Label();
		this.tbGeburtsdatum = new System.Windows.Forms.TextBox();
		this.btnGastSpeichern = new System.Windows.Forms.Button();
		this.cbAnrede = new System.Windows.Forms.ComboBox();
		this.label45 = new System.Windows.Forms.Label();
		this.tbAnrede = new System.Windows.Forms.TextBox();
		this.label44 = new System.Windows.Forms.Label();
		this.tbInterneNotiz = new System.Windows.Forms.TextBox();
		this.label43 = new System.Windows.Forms.Label();
		this.tbBemerkung = new System.Windows.Forms.TextBox();
		this.label42 = new System.Windows.Forms.Label();
		this.tbStammzimmer = new System.Windows.Forms.TextBox();
		this.tbGastSeit = new System.Windows.Forms.TextBox();
		this.checkGast = new System.Windows.Forms.CheckBox();
		this.label36 = new System.Windows.Forms.Label();
		this.tbBuchungsperre = new System.Windows.Forms.TextBox();
		this.tbVerstorben = new System.Windows.Forms.TextBox();
		this.tbPassnummer = new System.Windows.Forms.TextBox();
		this.tbKfzKennzeichen = new System.Windows.Forms.TextBox();
		this.tbKonfession = new System.Windows.Forms.TextBox();
		this.tbOrt = new System.Windows.Forms.TextBox();
		this.cbStaatsangeh = new System.Windows.Forms.ComboBox();
		this.cbWerbesource = new System.Windows.Forms.ComboBox();
		this.cbLand = new System.Windows.Forms.ComboBox();
		this.label35 = new System.Windows.Forms.Label();
		this.label34 = new System.Windows.Forms.Label();
		this.checkVerstorben = new System.Windows.Forms.CheckBox();
		this.checkBuchungssperre = new System.Windows.Forms.CheckBox();
		this.label32 = new System.Windows.Forms.Label();
		this.label31 = new System.Windows.Forms.Label();
		this.checkWerbungPost = new System.Windows.Forms.CheckBox();
		this.tbBeruf = new System.Windows.Forms.TextBox();
		this.tbPlz = new System.Windows.Forms.TextBox();
		this.tbStrasse = new System.Windows.Forms.TextBox();
		this.tbNachname = new System.Windows.Forms.TextBox();
		this.tbVorname = new System.Windows.Forms.TextBox();
		this.tbFirma = new System.Windows.Forms.TextBox();
		this.groupBox2 = new System.Windows.Forms.GroupBox();
		this.tbBank = new System.Windows.Forms.TextBox();
		this.tbBIC = new System.Windows.Forms.TextBox();
		this.tbIBAN = new System.Windows.Forms.TextBox();
		this.label26 = new System.Windows.Forms.Label();
		this.label25 = new System.Windows.Forms.Label();
		this.label24 = new System.Windows.Forms.Label();
		this.label16 = new System.Windows.Forms.Label();
		this.label15 = new System.Windows.Forms.Label();
		this.label14 = new System.Windows.Forms.Label();
		this.label12 = new System.Windows.Forms.Label();
		this.label23 = new System.Windows.Forms.Label();
		this.label22 = new System.Windows.Forms.Label();
		this.label17 = new System.Windows.Forms.Label();
		this.label13 = new System.Windows.Forms.Label();
		this.uiPanelGastbeziehungen = new Janus.Windows.UI.Dock.UIPanel();
		this.uiPanel14Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
		this.cbGastbezugStammAuswahl = new System.Windows.Forms.ComboBox();
		this.btnGastbeziehungSpeichern = new System.Windows.Forms.Button();
		this.panelGastauswahl = new System.Windows.Forms.Panel();
		this.btnCloseGastauswahl = new System.Windows.Forms.Button();
		this.lvGastauswahl = new System.Windows.Forms.ListView();
		this.colGBName = new System.Windows.Forms.ColumnHeader();
		this.colGBVorname = new System.Windows.Forms.ColumnHeader();
		this.colGBStrasse = new System.Windows.Forms.ColumnHeader();
		this.colGBOrt = new System.Windows.Forms.ColumnHeader();
		this.btnGastbeziehungLoeschen = new System.Windows.Forms.Button();
		this.lvGastbeziehungen = new System.Windows.Forms.ListView();
		this.colBezug = new System.Windows.Forms.ColumnHeader();
		this.colGastNachname = new System.Windows.Forms.ColumnHeader();
		this.colGastVorname = new System.Windows.Forms.ColumnHeader();
		this.solGastStrasse = new System.Windows.Forms.ColumnHeader();
		this.colGastOrt = new System.Windows.Forms.ColumnHeader();
		this.colGastBezugAktion = new System.Windows.Forms.ColumnHeader();
		this.colGastBezugAktion2 = new System.Windows.Forms.ColumnHeader();
		this.toolStrip3 = new System.Windows.Forms.ToolStrip();
		this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
		this.tstbGastBeziehungAuswahl = new System.Windows.Forms.ToolStripTextBox();
		this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
		this.tscbGastBezugAuswahl = new System.Windows.Forms.ToolStripComboBox();
		this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
		this.tsbtnGastBeziehungSpeichern = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
		this.tsbtnNeuAnlegen = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
		this.uiPanelSchriftverkehr = new Janus.Windows.UI.Dock.UIPanel();
		this.uiPanelSchriftverkehrContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
		this.btnReaktivieren = new System.Windows.Forms.Button();
		this.btnPrint = new System.Windows.Forms.Button();
		this.btnDelete = new System.Windows.Forms.Button();
		this.lvDokumente = new System.Windows.Forms.ListView();
		this.colArt = new System.Windows.Forms.ColumnHeader();
		this.colLtztAenderung = new System.Windows.Forms.ColumnHeader();
		this.colDokTyp = new System.Windows.Forms.ColumnHeader();
		this.colSVShow = new System.Windows.Forms.ColumnHeader();
		this.colSVDelete = new System.Windows.Forms.ColumnHeader();
		this.imageList1 = new System.Windows.Forms.ImageList(this.components);
		this.toolStrip1 = new System.Windows.Forms.ToolStrip();
		this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
		this.tscbDokumentArtFilter = new System.Windows.Forms.ToolStripComboBox();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
		this.tscbHistorieFilter = new System.Windows.Forms.ToolStripComboBox();
		this.uiPanel4 = new Janus.Windows.UI.Dock.UIPanelGroup();
		this.uiPanel5 = new Janus.Windows.UI.Dock.UIPanel();
		this.uiPanel5Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
		this.cbAutoAufDatRefresh = new System.Windows.Forms.CheckBox();
		this.btnAufdatenRefresh = new System.Windows.Forms.Button();
		this.labelOffenePosten = new System.Windows.Forms.Label();
		this.label41 = new System.Windows.Forms.Label();
		this.labelLetzteAnfrage = new System.Windows.Forms.Label();
		this.label40 = new System.Windows.Forms.Label();
		this.labelBisherUmsatz = new System.Windows.Forms.Label();
		this.label38 = new System.Windows.Forms.Label();
		this.labelLetztesZimmer = new System.Windows.Forms.Label();
		this.label37 = new System.Windows.Forms.Label();
		this.labelBisherigeAufenthalte = new System.Windows.Forms.Label();
		this.labelNaechsterAufenthalt = new System.Windows.Forms.Label();
		this.labelLetzterAufenthalt = new System.Windows.Forms.Label();
		this.label3 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.label1 = new System.Windows.Forms.Label();
		this.uiPanel11 = new Janus.Windows.UI.Dock.UIPanelGroup();
		this.uiPanelKontaktinformationen = new Janus.Windows.UI.Dock.UIPanel();
		this.uiPanel12Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
		this.tbWebsite = new System.Windows.Forms.TextBox();
		this.label39 = new System.Windows.Forms.Label();
		this.tbInstagram = new System.Windows.Forms.TextBox();
		this.label30 = new System.Windows.Forms.Label();
		this.tbTwitter = new System.Windows.Forms.TextBox();
		this.label29 = new System.Windows.Forms.Label();
		this.checkWerbungFacebook = new System.Windows.Forms.CheckBox();
		this.tbFacebook = new System.Windows.Forms.TextBox();
		this.label28 = new System.Windows.Forms.Label();
		this.checkWerbungMobil = new System.Windows.Forms.CheckBox();
		this.tbMobil = new System.Windows.Forms.TextBox();
		this.label27 = new System.Windows.Forms.Label();
		this.checkWerbungEMail = new System.Windows.Forms.CheckBox();
		this.tbEMail = new System.Windows.Forms.TextBox();
		this.checkWerbungTelefax = new System.Windows.Forms.CheckBox();
		this.checkWerbungTelefonAlt = new System.Windows.Forms.CheckBox();
		this.tbTelefax = new System.Windows.Forms.TextBox();
		this.label21 = new System.Windows.Forms.Label();
		this.label20 = new System.Windows.Forms.Label();
		this.tbTelefonAlt = new System.Windows.Forms.TextBox();
		this.label19 = new System.Windows.Forms.Label();
		this.checkWerbungTelefon = new System.Windows.Forms.CheckBox();
		this.tbTelefon = new System.Windows.Forms.TextBox();
		this.label18 = new System.Windows.Forms.Label();
		this.uiPanelMerkmale = new Janus.Windows.UI.Dock.UIPanel();
		this.uiPanel13Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
		this.tvMerkmale = new System.Windows.Forms.TreeView();
		this.uiPanelHistorie = new Janus.Windows.UI.Dock.UIPanel();
		this.uiPanel6Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
		this.btnHistorieEventLink = new System.Windows.Forms.Button();
		this.btnHistorieEventDelete = new System.Windows.Forms.Button();
		this.panelHistorieeventnotiz = new System.Windows.Forms.Panel();
		this.btnHistorieeventSpeichern = new System.Windows.Forms.Button();
		this.tbHistorieEventText = new System.Windows.Forms.TextBox();
		this.lvHistorie = new System.Windows.Forms.ListView();
		this.colDatum = new System.Windows.Forms.ColumnHeader();
		this.colEvent = new System.Windows.Forms.ColumnHeader();
		this.colHistAktion = new System.Windows.Forms.ColumnHeader();
		this.colHistAktion2 = new System.Windows.Forms.ColumnHeader();
		this.toolStrip2 = new System.Windows.Forms.ToolStrip();
		this.tstbHistorieDatum = new System.Windows.Forms.ToolStripTextBox();
		this.tscbHistorieevents = new System.Windows.Forms.ToolStripComboBox();
		this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.tsbtnHistorieEintragen = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
		this.uiPanelCleverReach = new Janus.Windows.UI.Dock.UIPanel();
		this.uiPanel15Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
		this.lvCleverReach = new System.Windows.Forms.ListView();
		this.colCRGruppeBez = new System.Windows.Forms.ColumnHeader();
		this.toolStrip4 = new System.Windows.Forms.ToolStrip();
		this.tsbtnInCRAllenGruppenEintragen = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
		this.tsbtnCRSync = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
		this.tsbtnInCRAllenGruppenLoeschen = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
		this.timerHistorieDatum = new System.Windows.Forms.Timer(this.components);
		this.timerBerechtiugungscheck = new System.Windows.Forms.Timer(this.components);
		this.uiPanel6 = new Janus.Windows.UI.Dock.UIPanel();
		this.uiPanel9 = new Janus.Windows.UI.Dock.UIPanel();
		this.uiPanel10 = new Janus.Windows.UI.Dock.UIPanel();
		this.uiPanel12 = new Janus.Windows.UI.Dock.UIPanel();
		this.uiPanel13 = new Janus.Windows.UI.Dock.UIPanel();
		this.timerGasteingabe = new System.Windows.Forms.Timer(this.components);
		this.uiPanel14 = new Janus.Windows.UI.Dock.UIPanel();
		this.timerSetFocus = new System.Windows.Forms.Timer(this.components);
		this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
		((System.ComponentModel.ISupportInitialize)(this.uiPanelManager1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.uiPanel0)).BeginInit();
		this.uiPanel0.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.uiPanel1)).BeginInit();
		this.uiPanel1.SuspendLayout();
		this.uiPanel1Container.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.gdBereiche)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.uiPanel2)).BeginInit();
		this.uiPanel2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.uiPanel7)).BeginInit();
		this.uiPanel7.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.uiPanel3)).BeginInit();
		this.uiPanel3.SuspendLayout();
		this.uiPanel3Container.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.uiPanel8)).BeginInit();
		this.uiPanel8.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.uiPanelGastSuchen)).BeginInit();
		this.uiPanelGastSuchen.SuspendLayout();
		this.uiPanel9Container.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
		this.splitContainer1.Panel1.SuspendLayout();
		this.splitContainer1.Panel2.SuspendLayout();
		this.splitContainer1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.uiPanelGastdaten)).BeginInit();
		this.uiPanelGastdaten.SuspendLayout();
		this.uiPanel10Container.SuspendLayout();
		this.groupBox2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.uiPanelGastbeziehungen)).BeginInit();
		this.uiPanelGastbeziehungen.SuspendLayout();
		this.uiPanel14Container.SuspendLayout();
		this.panelGastauswahl.SuspendLayout();
		this.toolStrip3.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.uiPanelSchriftverkehr)).BeginInit();
		this.uiPanelSchriftverkehr.SuspendLayout();
		this.uiPanelSchriftverkehrContainer.SuspendLayout();
		this.toolStrip1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.uiPanel4)).BeginInit();
		this.uiPanel4.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.uiPanel5)).BeginInit();
		this.uiPanel5.SuspendLayout();
		this.uiPanel5Container.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.uiPanel11)).BeginInit();
		this.uiPanel11.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.uiPanelKontaktinformationen)).BeginInit();
		this.uiPanelKontaktinformationen.SuspendLayout();
		this.uiPanel12Container.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.uiPanelMerkmale)).BeginInit();
		this.uiPanelMerkmale.SuspendLayout();
		this.uiPanel13Container.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.uiPanelHistorie)).BeginInit();
		this.uiPanelHistorie.SuspendLayout();
		this.uiPanel6Container.SuspendLayout();
		this.panelHistorieeventnotiz.SuspendLayout();
		this.toolStrip2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.uiPanelCleverReach)).BeginInit();
		this.uiPanelCleverReach.SuspendLayout();
		this.uiPanel15Container.SuspendLayout();
		this.toolStrip4.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.uiPanel6)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.uiPanel9)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.uiPanel10)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.uiPanel12)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.uiPanel13)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.uiPanel14)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
		this.SuspendLayout();
		// 
		// uiPanelManager1
		// 
		this.uiPanelManager1.AllowPanelDrag = false;
		this.uiPanelManager1.AllowPanelDrop = false;
		this.uiPanelManager1.ContainerControl = this;
		this.uiPanelManager1.OfficeColorScheme = Janus.Windows.UI.OfficeColorScheme.Silver;
		this.uiPanelManager1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
		this.uiPanel0.Id = new System.Guid("18603111-4980-4832-9b74-dc53794029f2");
		this.uiPanel0.StaticGroup = true;
		this.uiPanel1.Id = new System.Guid("01cc8b52-9854-4a70-8636-fe2643b8a8cf");
		this.uiPanel0.Panels.Add(this.uiPanel1);
		this.uiPanel2.Id = new System.Guid("ddffc131-cbb0-4df2-a0df-49e277f7823a");
		this.uiPanel2.StaticGroup = true;
		this.uiPanel7.Id = new System.Guid("758ea9b6-9e91-4c7e-b2b9-933d14203387");
		this.uiPanel7.StaticGroup = true;
		this.uiPanel3.Id = new System.Guid("e7ae19ae-9d8f-4fdc-a15d-4d3cdfe892ab");
		this.uiPanel7.Panels.Add(this.uiPanel3);
		this.uiPanel8.Id = new System.Guid("3599133d-3e4f-40aa-89a2-f2e78933e6e3");
		this.uiPanel8.StaticGroup = true;
		this.uiPanelGastSuchen.Id = new System.Guid("a3d7f011-bd5a-4c73-b52f-f7156e630277");
		this.uiPanel8.Panels.Add(this.uiPanelGastSuchen);
		this.uiPanelGastdaten.Id = new System.Guid("d7d8f141-7d90-49f8-b9af-4ef3bd5058d3");
		this.uiPanel8.Panels.Add(this.uiPanelGastdaten);
		this.uiPanelGastbeziehungen.Id = new System.Guid("409aba8c-8b26-4c85-b933-8457dcc2ec41");
		this.uiPanel8.Panels.Add(this.uiPanelGastbeziehungen);
		this.uiPanelSchriftverkehr.Id = new System.Guid("e084a6fc-49e2-460f-bba4-e3f62f2bfebc");
		this.uiPanel8.Panels.Add(this.uiPanelSchriftverkehr);
		this.uiPanel7.Panels.Add(this.uiPanel8);
		this.uiPanel2.Panels.Add(this.uiPanel7);
		this.uiPanel4.Id = new System.Guid("41e04f59-935d-4dde-b34e-f384ad87bcbc");
		this.uiPanel4.StaticGroup = true;
		this.uiPanel5.Id = new System.Guid("817126f2-a46a-4ccb-9daf-90406d3f55a9");
		this.uiPanel4.Panels.Add(this.uiPanel5);
		this.uiPanel11.Id = new System.Guid("301698c1-7ba3-46ce-8683-d820ac84cfad");
		this.uiPanel11.StaticGroup = true;
		this.uiPanelKontaktinformationen.Id = new System.Guid("fe47cfb3-bed8-4853-878d-bf75fa70c6d0");
		this.uiPanel11.Panels.Add(this.uiPanelKontaktinformationen);
		this.uiPanelMerkmale.Id = new System.Guid("6f628a75-1162-477c-80e1-b3db4070074f");
		this.uiPanel11.Panels.Add(this.uiPanelMerkmale);
		this.uiPanelHistorie.Id = new System.Guid("efb2c75b-ec72-483e-8b1b-04026040ee5f");
		this.uiPanel11.Panels.Add(this.uiPanelHistorie);
		this.uiPanelCleverReach.Id = new System.Guid("401ed773-8144-4746-8bd0-f95db17965cd");
		this.uiPanel11.Panels.Add(this.uiPanelCleverReach);
		this.uiPanel4.Panels.Add(this.uiPanel11);
		this.uiPanel2.Panels.Add(this.uiPanel4);
		this.uiPanel0.Panels.Add(this.uiPanel2);
		this.uiPanelManager1.Panels.Add(this.uiPanel0);
		// 
		// Design Time Panel Info:
		// 
		this.uiPanelManager1.BeginPanelInfo();
		this.uiPanelManager1.AddDockPanelInfo(new System.Guid("18603111-4980-4832-9b74-dc53794029f2"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, Janus.Windows.UI.Dock.PanelDockStyle.Fill, true, new System.Drawing.Size(1461, 841), true);
		this.uiPanelManager1.AddDockPanelInfo(new System.Guid("01cc8b52-9854-4a70-8636-fe2643b8a8cf"), new System.Guid("18603111-4980-4832-9b74-dc53794029f2"), 163, true);
		this.uiPanelManager1.AddDockPanelInfo(new System.Guid("ddffc131-cbb0-4df2-a0df-49e277f7823a"), new System.Guid("18603111-4980-4832-9b74-dc53794029f2"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, 1294, true);
		this.uiPanelManager1.AddDockPanelInfo(new System.Guid("758ea9b6-9e91-4c7e-b2b9-933d14203387"), new System.Guid("ddffc131-cbb0-4df2-a0df-49e277f7823a"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, 981, true);
		this.uiPanelManager1.AddDockPanelInfo(new System.Guid("e7ae19ae-9d8f-4fdc-a15d-4d3cdfe892ab"), new System.Guid("758ea9b6-9e91-4c7e-b2b9-933d14203387"), 48, true);
		this.uiPanelManager1.AddDockPanelInfo(new System.Guid("3599133d-3e4f-40aa-89a2-f2e78933e6e3"), new System.Guid("758ea9b6-9e91-4c7e-b2b9-933d14203387"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, 789, true);
		this.uiPanelManager1.AddDockPanelInfo(new System.Guid("a3d7f011-bd5a-4c73-b52f-f7156e630277"), new System.Guid("3599133d-3e4f-40aa-89a2-f2e78933e6e3"), -1, true);
		this.uiPanelManager1.AddDockPanelInfo(new System.Guid("d7d8f141-7d90-49f8-b9af-4ef3bd5058d3"), new System.Guid("3599133d-3e4f-40aa-89a2-f2e78933e6e3"), -1, true);
		this.uiPanelManager1.AddDockPanelInfo(new System.Guid("409aba8c-8b26-4c85-b933-8457dcc2ec41"), new System.Guid("3599133d-3e4f-40aa-89a2-f2e78933e6e3"), -1, true);
		this.uiPanelManager1.AddDockPanelInfo(new System.Guid("e084a6fc-49e2-460f-bba4-e3f62f2bfebc"), new System.Guid("3599133d-3e4f-40aa-89a2-f2e78933e6e3"), -1, true);
		this.uiPanelManager1.AddDockPanelInfo(new System.Guid("41e04f59-935d-4dde-b34e-f384ad87bcbc"), new System.Guid("ddffc131-cbb0-4df2-a0df-49e277f7823a"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, 309, true);
		this.uiPanelManager1.AddDockPanelInfo(new System.Guid("817126f2-a46a-4ccb-9daf-90406d3f55a9"), new System.Guid("41e04f59-935d-4dde-b34e-f384ad87bcbc"), 229, true);
		this.uiPanelManager1.AddDockPanelInfo(new System.Guid("301698c1-7ba3-46ce-8683-d820ac84cfad"), new System.Guid("41e04f59-935d-4dde-b34e-f384ad87bcbc"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, 608, true);
		this.uiPanelManager1.AddDockPanelInfo(new System.Guid("fe47cfb3-bed8-4853-878d-bf75fa70c6d0"), new System.Guid("301698c1-7ba3-46ce-8683-d820ac84cfad"), -1, true);
		this.uiPanelManager1.AddDockPanelInfo(new System.Guid("6f628a75-1162-477c-80e1-b3db4070074f"), new System.Guid("301698c1-7ba3-46ce-8683-d820ac84cfad"), -1, true);
		this.uiPanelManager1.AddDockPanelInfo(new System.Guid("efb2c75b-ec72-483e-8b1b-04026040ee5f"), new System.Guid("301698c1-7ba3-46ce-8683-d820ac84cfad"), -1, true);
		this.uiPanelManager1.AddDockPanelInfo(new System.Guid("401ed773-8144-4746-8bd0-f95db17965cd"), new System.Guid("301698c1-7ba3-46ce-8683-d820ac84cfad"), -1, true);
		this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("18603111-4980-4832-9b74-dc53794029f2"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
		this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("01cc8b52-9854-4a70-8636-fe2643b8a8cf"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
		this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("ddffc131-cbb0-4df2-a0df-49e277f7823a"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
		this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("758ea9b6-9e91-4c7e-b2b9-933d14203387"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
		this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("e7ae19ae-9d8f-4fdc-a15d-4d3cdfe892ab"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
		this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("3599133d-3e4f-40aa-89a2-f2e78933e6e3"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
		this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("a3d7f011-bd5a-4c73-b52f-f7156e630277"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
		this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("d7d8f141-7d90-49f8-b9af-4ef3bd5058d3"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
		this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("41e04f59-935d-4dde-b34e-f384ad87bcbc"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
		this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("817126f2-a46a-4ccb-9daf-90406d3f55a9"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
		this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("ec2a6e65-fe34-41d0-afaf-172c7a4d56cc"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
		this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("301698c1-7ba3-46ce-8683-d820ac84cfad"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
		this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("fe47cfb3-bed8-4853-878d-bf75fa70c6d0"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
		this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("6f628a75-1162-477c-80e1-b3db4070074f"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
		this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("efb2c75b-ec72-483e-8b1b-04026040ee5f"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
		this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("e084a6fc-49e2-460f-bba4-e3f62f2bfebc"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
		this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("409aba8c-8b26-4c85-b933-8457dcc2ec41"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
		this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("401ed773-8144-4746-8bd0-f95db17965cd"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
		this.uiPanelManager1.EndPanelInfo();
		// 
		// uiPanel0
		// 
		this.uiPanel0.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
		this.uiPanel0.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles;
		this.uiPanel0.Location = new System.Drawing.Point(3, 3);
		this.uiPanel0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.uiPanel0.Name = "uiPanel0";
		this.uiPanel0.Size = new System.Drawing.Size(1461, 841);
		this.uiPanel0.TabIndex = 4;
		this.uiPanel0.Text = "Panel 0";
		// 
		// uiPanel1
		// 
		this.uiPanel1.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
		this.uiPanel1.InnerContainer = this.uiPanel1Container;
		this.uiPanel1.Location = new System.Drawing.Point(0, 0);
		this.uiPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.uiPanel1.Name = "uiPanel1";
		this.uiPanel1.Size = new System.Drawing.Size(163, 841);
		this.uiPanel1.TabIndex = 4;
		this.uiPanel1.Text = "Panel 1";
		// 
		// uiPanel1Container
		// 
		this.uiPanel1Container.Controls.Add(this.gdBereiche);
		this.uiPanel1Container.Location = new System.Drawing.Point(1, 1);
		this.uiPanel1Container.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.uiPanel1Container.Name = "uiPanel1Container";
		this.uiPanel1Container.Size = new System.Drawing.Size(161, 839);
		this.uiPanel1Container.TabIndex = 0;
		// 
		// gdBereiche
		// 
		this.gdBereiche.Dock = System.Windows.Forms.DockStyle.Fill;
		gdBereiche_Item_0_0.Image = ((System.Drawing.Image)(resources.GetObject("gdBereiche_Item_0_0.Image")));
		gdBereiche_Item_0_0.Key = "NeuerGast";
		gdBereiche_Item_0_0.Text = "Neuer Gast";
		gdBereiche_Item_0_1.Image = ((System.Drawing.Image)(resources.GetObject("gdBereiche_Item_0_1.Image")));
		gdBereiche_Item_0_1.Key = "GastSuchen";
		gdBereiche_Item_0_1.Text = "Gast suchen";
		gdBereiche_Item_0_2.Image = ((System.Drawing.Image)(resources.GetObject("gdBereiche_Item_0_2.Image")));
		gdBereiche_Item_0_2.Key = "GastLoeschen";
		gdBereiche_Item_0_2.Text = "Gast löschen";
		gdBereiche_Item_0_3.Image = ((System.Drawing.Image)(resources.GetObject("gdBereiche_Item_0_3.Image")));
		gdBereiche_Item_0_3.Key = "NeueAnfrage";
		gdBereiche_Item_0_3.Text = "Neue Anfrage";
		gdBereiche_Item_0_4.Image = ((System.Drawing.Image)(resources.GetObject("gdBereiche_Item_0_4.Image")));
		gdBereiche_Item_0_4.Key = "DatenblattDrucken";
		gdBereiche_Item_0_4.Text = "Datenblatt drucken";
		gdBereiche_Item_0_5.Icon = ((System.Drawing.Icon)(resources.GetObject("gdBereiche_Item_0_5.Icon")));
		gdBereiche_Item_0_5.Key = "AdresseUebernehmen";
		gdBereiche_Item_0_5.Text = "Adresse in Buchung übernehmen";
		gdBereiche_Group_0.Items.AddRange(new Janus.Windows.ButtonBar.ButtonBarItem[] {
            gdBereiche_Item_0_0,
            gdBereiche_Item_0_1,
            gdBereiche_Item_0_2,
            gdBereiche_Item_0_3,
            gdBereiche_Item_0_4,
            gdBereiche_Item_0_5});
		gdBereiche_Group_0.Key = "Aktionen";
		gdBereiche_Group_0.Text = "Aktionen";
		gdBereiche_Item_1_0.Image = ((System.Drawing.Image)(resources.GetObject("gdBereiche_Item_1_0.Image")));
		gdBereiche_Item_1_0.Key = "SchriftverkehrAlles";
		gdBereiche_Item_1_0.Text = "Alle Dokumente";
		gdBereiche_Item_1_1.Image = ((System.Drawing.Image)(resources.GetObject("gdBereiche_Item_1_1.Image")));
		gdBereiche_Item_1_1.Key = "SchriftverkehrAnfragen";
		gdBereiche_Item_1_1.Text = "Anfragen";
		gdBereiche_Item_1_2.Image = ((System.Drawing.Image)(resources.GetObject("gdBereiche_Item_1_2.Image")));
		gdBereiche_Item_1_2.Key = "SchriftverkehrBuchBest";
		gdBereiche_Item_1_2.Text = "Buch.Bestätigung";
		gdBereiche_Item_1_3.Image = ((System.Drawing.Image)(resources.GetObject("gdBereiche_Item_1_3.Image")));
		gdBereiche_Item_1_3.Key = "SchriftverkehrRechnungen";
		gdBereiche_Item_1_3.Text = "Rechnungen";
		gdBereiche_Item_1_4.Image = ((System.Drawing.Image)(resources.GetObject("gdBereiche_Item_1_4.Image")));
		gdBereiche_Item_1_4.Key = "SchriftverkehrAngebote";
		gdBereiche_Item_1_4.Text = "Angebote";
		gdBereiche_Group_1.Items.AddRange(new Janus.Windows.ButtonBar.ButtonBarItem[] {
            gdBereiche_Item_1_0,
            gdBereiche_Item_1_1,
            gdBereiche_Item_1_2,
            gdBereiche_Item_1_3,
            gdBereiche_Item_1_4});
		gdBereiche_Group_1.Key = "Schriftverkehr";
		gdBereiche_Group_1.Text = "Schriftverkehr";
		this.gdBereiche.Groups.AddRange(new Janus.Windows.ButtonBar.ButtonBarGroup[] {
            gdBereiche_Group_0,
            gdBereiche_Group_1});
		this.gdBereiche.GroupsBackgroundFormatStyle.Blend = 0.2F;
		this.gdBereiche.ItemAppearance = Janus.Windows.ButtonBar.ItemAppearance.Button;
		this.gdBereiche.KeepSelection = false;
		this.gdBereiche.Location = new System.Drawing.Point(0, 0);
		this.gdBereiche.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.gdBereiche.Name = "gdBereiche";
		this.gdBereiche.ShadowOnHover = true;
		this.gdBereiche.Size = new System.Drawing.Size(161, 839);
		this.gdBereiche.TabIndex = 2;
		this.gdBereiche.ItemClick += new Janus.Windows.ButtonBar.ItemEventHandler(this.gdBereiche_ItemClick);
		// 
		// uiPanel2
		// 
		this.uiPanel2.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
		this.uiPanel2.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles;
		this.uiPanel2.Location = new System.Drawing.Point(167, 0);
		this.uiPanel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.uiPanel2.Name = "uiPanel2";
		this.uiPanel2.Size = new System.Drawing.Size(1294, 841);
		this.uiPanel2.TabIndex = 4;
		this.uiPanel2.Text = "Panel 2";
		// 
		// uiPanel7
		// 
		this.uiPanel7.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
		this.uiPanel7.Location = new System.Drawing.Point(0, 0);
		this.uiPanel7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.uiPanel7.Name = "uiPanel7";
		this.uiPanel7.Size = new System.Drawing.Size(981, 841);
		this.uiPanel7.TabIndex = 4;
		this.uiPanel7.Text = "Panel 7";
		// 
		// uiPanel3
		// 
		this.uiPanel3.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
		this.uiPanel3.InnerContainer = this.uiPanel3Container;
		this.uiPanel3.Location = new System.Drawing.Point(0, 0);
		this.uiPanel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.uiPanel3.Name = "uiPanel3";
		this.uiPanel3.Size = new System.Drawing.Size(981, 48);
		this.uiPanel3.TabIndex = 4;
		this.uiPanel3.Text = "Panel 3";
		// 
		// uiPanel3Container
		// 
		this.uiPanel3Container.Controls.Add(this.btnAbbruch);
		this.uiPanel3Container.Controls.Add(this.labelGastname);
		this.uiPanel3Container.Location = new System.Drawing.Point(1, 1);
		this.uiPanel3Container.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.uiPanel3Container.Name = "uiPanel3Container";
		this.uiPanel3Container.Size = new System.Drawing.Size(979, 46);
		this.uiPanel3Container.TabIndex = 0;
		// 
		// btnAbbruch
		// 
		this.btnAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnAbbruch.Location = new System.Drawing.Point(639, 7);
		this.btnAbbruch.Name = "btnAbbruch";
		this.btnAbbruch.Size = new System.Drawing.Size(111, 29);
		this.btnAbbruch.TabIndex = 17;
		this.btnAbbruch.Text = "Schließen";
		this.btnAbbruch.UseVisualStyleBackColor = true;
		this.btnAbbruch.Visible = false;
		this.btnAbbruch.Click += new System.EventHandler(this.btnAbbruch_Click);
		// 
		// labelGastname
		// 
		this.labelGastname.AutoSize = true;
		this.labelGastname.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.labelGastname.Location = new System.Drawing.Point(4, 8);
		this.labelGastname.Name = "labelGastname";
		this.labelGastname.Size = new System.Drawing.Size(195, 30);
		this.labelGastname.TabIndex = 0;
		this.labelGastname.Text = "-Kein Gast gewählt-";
		this.labelGastname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// uiPanel8
		// 
		this.uiPanel8.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Tab;
		this.uiPanel8.Location = new System.Drawing.Point(0, 52);
		this.uiPanel8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.uiPanel8.Name = "uiPanel8";
		this.uiPanel8.SelectedPanel = this.uiPanelGastSuchen;
		this.uiPanel8.Size = new System.Drawing.Size(981, 789);
		this.uiPanel8.TabIndex = 4;
		this.uiPanel8.Text = "Panel 8";
		// 
		// uiPanelGastSuchen
		// 
		this.uiPanelGastSuchen.InnerContainer = this.uiPanel9Container;
		this.uiPanelGastSuchen.Location = new System.Drawing.Point(0, 0);
		this.uiPanelGastSuchen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.uiPanelGastSuchen.Name = "uiPanelGastSuchen";
		this.uiPanelGastSuchen.Size = new System.Drawing.Size(981, 766);
		this.uiPanelGastSuchen.TabIndex = 4;
		this.uiPanelGastSuchen.Text = "Gast suchen";
		// 
		// uiPanel9Container
		// 
		this.uiPanel9Container.Controls.Add(this.splitContainer1);
		this.uiPanel9Container.Location = new System.Drawing.Point(1, 25);
		this.uiPanel9Container.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.uiPanel9Container.Name = "uiPanel9Container";
		this.uiPanel9Container.Size = new System.Drawing.Size(979, 741);
		this.uiPanel9Container.TabIndex = 0;
		// 
		// splitContainer1
		// 
		this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
		this.splitContainer1.IsSplitterFixed = true;
		this.splitContainer1.Location = new System.Drawing.Point(0, 0);
		this.splitContainer1.Name = "splitContainer1";
		this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
		// 
		// splitContainer1.Panel1
		// 
		this.splitContainer1.Panel1.Controls.Add(this.labelMehrEintraegeVorhanden);
		this.splitContainer1.Panel1.Controls.Add(this.tbMaxEintraege);
		this.splitContainer1.Panel1.Controls.Add(this.label47);
		this.splitContainer1.Panel1.Controls.Add(this.label11);
		this.splitContainer1.Panel1.Controls.Add(this.cbUseLetzteAnfrage);
		this.splitContainer1.Panel1.Controls.Add(this.label10);
		this.splitContainer1.Panel1.Controls.Add(this.suchStammzimmer);
		this.splitContainer1.Panel1.Controls.Add(this.suchEMail);
		this.splitContainer1.Panel1.Controls.Add(this.suchAnzAufenthalte);
		this.splitContainer1.Panel1.Controls.Add(this.dtpLetzterAufenthalt);
		this.splitContainer1.Panel1.Controls.Add(this.suchOrt);
		this.splitContainer1.Panel1.Controls.Add(this.suchPLZ);
		this.splitContainer1.Panel1.Controls.Add(this.suchFirmaName);
		this.splitContainer1.Panel1.Controls.Add(this.label9);
		this.splitContainer1.Panel1.Controls.Add(this.label8);
		this.splitContainer1.Panel1.Controls.Add(this.label7);
		this.splitContainer1.Panel1.Controls.Add(this.label6);
		this.splitContainer1.Panel1.Controls.Add(this.label5);
		this.splitContainer1.Panel1.Controls.Add(this.label4);
		this.splitContainer1.Panel1.Controls.Add(this.btnSuchen);
		// 
		// splitContainer1.Panel2
		// 
		this.splitContainer1.Panel2.Controls.Add(this.lvSuchergebnis);
		this.splitContainer1.Size = new System.Drawing.Size(979, 741);
		this.splitContainer1.SplitterDistance = 260;
		this.splitContainer1.TabIndex = 0;
		// 
		// labelMehrEintraegeVorhanden
		// 
		this.labelMehrEintraegeVorhanden.AutoSize = true;
		this.labelMehrEintraegeVorhanden.ForeColor = System.Drawing.Color.Red;
		this.labelMehrEintraegeVorhanden.Location = new System.Drawing.Point(450, 235);
		this.labelMehrEintraegeVorhanden.Name = "labelMehrEintraegeVorhanden";
		this.labelMehrEintraegeVorhanden.Size = new System.Drawing.Size(399, 17);
		this.labelMehrEintraegeVorhanden.TabIndex = 19;
		this.labelMehrEintraegeVorhanden.Text = "Es sind mehr Einträge vorhanden, schränken Sie ggf. die Suche ein!";
		this.labelMehrEintraegeVorhanden.Visible = false;
		// 
		// tbMaxEintraege
		// 
		this.tbMaxEintraege.Location = new System.Drawing.Point(404, 232);
		this.tbMaxEintraege.MaxLength = 5;
		this.tbMaxEintraege.Name = "tbMaxEintraege";
		this.tbMaxEintraege.Size = new System.Drawing.Size(40, 25);
		this.tbMaxEintraege.TabIndex = 18;
		this.tbMaxEintraege.Text = "500";
		// 
		// label47
		// 
		this.label47.AutoSize = true;
		this.label47.Location = new System.Drawing.Point(281, 235);
		this.label47.Name = "label47";
		this.label47.Size = new System.Drawing.Size(118, 17);
		this.label47.TabIndex = 17;
		this.label47.Text = "maximale Einträge:";
		// 
		// label11
		// 
		this.label11.AutoSize = true;
		this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.label11.Location = new System.Drawing.Point(139, 12);
		this.label11.Name = "label11";
		this.label11.Size = new System.Drawing.Size(363, 14);
		this.label11.TabIndex = 16;
		this.label11.Text = "* am Anfang von Suchbegriff für Wildcardsuche verwenden, z.B. *Muster";
		// 
		// cbUseLetzteAnfrage
		// 
		this.cbUseLetzteAnfrage.AutoSize = true;
		this.cbUseLetzteAnfrage.Location = new System.Drawing.Point(401, 101);
		this.cbUseLetzteAnfrage.Name = "cbUseLetzteAnfrage";
		this.cbUseLetzteAnfrage.Size = new System.Drawing.Size(222, 21);
		this.cbUseLetzteAnfrage.TabIndex = 15;
		this.cbUseLetzteAnfrage.Text = "Aufenthaltsdatum berücksichtigen";
		this.cbUseLetzteAnfrage.UseVisualStyleBackColor = true;
		this.cbUseLetzteAnfrage.CheckedChanged += new System.EventHandler(this.cbUseLetzteAnfrage_CheckedChanged);
		// 
		// label10
		// 
		this.label10.AutoSize = true;
		this.label10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.label10.Location = new System.Drawing.Point(3, 237);
		this.label10.Name = "label10";
		this.label10.Size = new System.Drawing.Size(252, 14);
		this.label10.TabIndex = 14;
		this.label10.Text = "Doppelklick auf Eintrag = Eintrag in Maske anzeigen";
		// 
		// suchStammzimmer
		// 
		this.suchStammzimmer.Location = new System.Drawing.Point(140, 198);
		this.suchStammzimmer.MaxLength = 10;
		this.suchStammzimmer.Name = "suchStammzimmer";
		this.suchStammzimmer.Size = new System.Drawing.Size(67, 25);
		this.suchStammzimmer.TabIndex = 13;
		this.suchStammzimmer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.suchPLZ_KeyDown);
		// 
		// suchEMail
		// 
		this.suchEMail.Location = new System.Drawing.Point(140, 165);
		this.suchEMail.MaxLength = 255;
		this.suchEMail.Name = "suchEMail";
		this.suchEMail.Size = new System.Drawing.Size(385, 25);
		this.suchEMail.TabIndex = 12;
		this.suchEMail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.suchPLZ_KeyDown);
		// 
		// suchAnzAufenthalte
		// 
		this.suchAnzAufenthalte.Location = new System.Drawing.Point(140, 132);
		this.suchAnzAufenthalte.MaxLength = 3;
		this.suchAnzAufenthalte.Name = "suchAnzAufenthalte";
		this.suchAnzAufenthalte.Size = new System.Drawing.Size(43, 25);
		this.suchAnzAufenthalte.TabIndex = 11;
		this.suchAnzAufenthalte.KeyDown += new System.Windows.Forms.KeyEventHandler(this.suchPLZ_KeyDown);
		// 
		// dtpLetzterAufenthalt
		// 
		this.dtpLetzterAufenthalt.Enabled = false;
		this.dtpLetzterAufenthalt.Location = new System.Drawing.Point(140, 99);
		this.dtpLetzterAufenthalt.Name = "dtpLetzterAufenthalt";
		this.dtpLetzterAufenthalt.Size = new System.Drawing.Size(255, 25);
		this.dtpLetzterAufenthalt.TabIndex = 10;
		this.dtpLetzterAufenthalt.ValueChanged += new System.EventHandler(this.dtpLetzterAufenthalt_ValueChanged);
		// 
		// suchOrt
		// 
		this.suchOrt.Location = new System.Drawing.Point(233, 66);
		this.suchOrt.MaxLength = 255;
		this.suchOrt.Name = "suchOrt";
		this.suchOrt.Size = new System.Drawing.Size(426, 25);
		this.suchOrt.TabIndex = 9;
		this.suchOrt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.suchPLZ_KeyDown);
		// 
		// suchPLZ
		// 
		this.suchPLZ.Location = new System.Drawing.Point(140, 66);
		this.suchPLZ.MaxLength = 10;
		this.suchPLZ.Name = "suchPLZ";
		this.suchPLZ.Size = new System.Drawing.Size(87, 25);
		this.suchPLZ.TabIndex = 8;
		this.suchPLZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.suchPLZ_KeyDown);
		// 
		// suchFirmaName
		// 
		this.suchFirmaName.Location = new System.Drawing.Point(140, 33);
		this.suchFirmaName.MaxLength = 255;
		this.suchFirmaName.Name = "suchFirmaName";
		this.suchFirmaName.Size = new System.Drawing.Size(519, 25);
		this.suchFirmaName.TabIndex = 0;
		this.suchFirmaName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.suchPLZ_KeyDown);
		// 
		// label9
		// 
		this.label9.AutoSize = true;
		this.label9.Location = new System.Drawing.Point(37, 201);
		this.label9.Name = "label9";
		this.label9.Size = new System.Drawing.Size(94, 17);
		this.label9.TabIndex = 6;
		this.label9.Text = "Stammzimmer:";
		// 
		// label8
		// 
		this.label8.AutoSize = true;
		this.label8.Location = new System.Drawing.Point(91, 168);
		this.label8.Name = "label8";
		this.label8.Size = new System.Drawing.Size(43, 17);
		this.label8.TabIndex = 5;
		this.label8.Text = "eMail:";
		// 
		// label7
		// 
		this.label7.AutoSize = true;
		this.label7.Location = new System.Drawing.Point(27, 135);
		this.label7.Name = "label7";
		this.label7.Size = new System.Drawing.Size(104, 17);
		this.label7.TabIndex = 4;
		this.label7.Text = "Anz. Aufenthalte:";
		// 
		// label6
		// 
		this.label6.AutoSize = true;
		this.label6.Location = new System.Drawing.Point(21, 102);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(112, 17);
		this.label6.TabIndex = 3;
		this.label6.Text = "Aufenthaltsdatum:";
		// 
		// label5
		// 
		this.label5.AutoSize = true;
		this.label5.Location = new System.Drawing.Point(69, 69);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(63, 17);
		this.label5.TabIndex = 2;
		this.label5.Text = "PLZ / Ort:";
		// 
		// label4
		// 
		this.label4.AutoSize = true;
		this.label4.Location = new System.Drawing.Point(17, 36);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(114, 17);
		this.label4.TabIndex = 1;
		this.label4.Text = "Firma / Gastname:";
		// 
		// btnSuchen
		// 
		this.btnSuchen.Image = ((System.Drawing.Image)(resources.GetObject("btnSuchen.Image")));
		this.btnSuchen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnSuchen.Location = new System.Drawing.Point(543, 163);
		this.btnSuchen.Name = "btnSuchen";
		this.btnSuchen.Size = new System.Drawing.Size(116, 58);
		this.btnSuchen.TabIndex = 0;
		this.btnSuchen.Text = "Suchen";
		this.btnSuchen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.btnSuchen.UseVisualStyleBackColor = true;
		this.btnSuchen.Click += new System.EventHandler(this.btnSuchen_Click);
		// 
		// lvSuchergebnis
		// 
		this.lvSuchergebnis.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colId,
            this.colName,
            this.colStrasse,
            this.colPlz,
            this.colOrt,
            this.colAktion});
		this.lvSuchergebnis.Dock = System.Windows.Forms.DockStyle.Fill;
		this.lvSuchergebnis.FullRowSelect = true;
		this.lvSuchergebnis.GridLines = true;
		this.lvSuchergebnis.HideSelection = false;
		this.lvSuchergebnis.Location = new System.Drawing.Point(0, 0);
		this.lvSuchergebnis.Name = "lvSuchergebnis";
		this.lvSuchergebnis.Size = new System.Drawing.Size(979, 477);
		this.lvSuchergebnis.TabIndex = 0;
		this.lvSuchergebnis.UseCompatibleStateImageBehavior = false;
		this.lvSuchergebnis.View = System.Windows.Forms.View.Details;
		this.lvSuchergebnis.SelectedIndexChanged += new System.EventHandler(this.lvSuchergebnis_SelectedIndexChanged);
		this.lvSuchergebnis.DoubleClick += new System.EventHandler(this.lvSuchergebnis_DoubleClick);
		// 
		// colId
		// 
		this.colId.Text = "Id";
		this.colId.Width = 50;
		// 
		// colName
		// 
		this.colName.Text = "Firma/Gastname";
		this.colName.Width = 350;
		// 
		// colStrasse
		// 
		this.colStrasse.Text = "Straße";
		this.colStrasse.Width = 150;
		// 
		// colPlz
		// 
		this.colPlz.Text = "PLZ";
		// 
		// colOrt
		// 
		this.colOrt.Text = "Ort";
		this.colOrt.Width = 180;
		// 
		// colAktion
		// 
		this.colAktion.Text = "";
		this.colAktion.Width = 35;
		// 
		// uiPanelGastdaten
		// 
		this.uiPanelGastdaten.InnerContainer = this.uiPanel10Container;
		this.uiPanelGastdaten.Location = new System.Drawing.Point(0, 0);
		this.uiPanelGastdaten.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.uiPanelGastdaten.Name = "uiPanelGastdaten";
		this.uiPanelGastdaten.Size = new System.Drawing.Size(981, 766);
		this.uiPanelGastdaten.TabIndex = 4;
		this.uiPanelGastdaten.Text = "Gastdaten";
		// 
		// uiPanel10Container
		// 
		this.uiPanel10Container.Controls.Add(this.label49);
		this.uiPanel10Container.Controls.Add(this.cbZahlKondAuswahl);
		this.uiPanel10Container.Controls.Add(this.tbSteuerNr);
		this.uiPanel10Container.Controls.Add(this.label48);
		this.uiPanel10Container.Controls.Add(this.btnOrtdatenClose);
		this.uiPanel10Container.Controls.Add(this.lbOrtauswahl);
		this.uiPanel10Container.Controls.Add(this.cbBundesland);
		this.uiPanel10Container.Controls.Add(this.label46);
		this.uiPanel10Container.Controls.Add(this.label33);
		this.uiPanel10Container.Controls.Add(this.tbGeburtsdatum);
		this.uiPanel10Container.Controls.Add(this.btnGastSpeichern);
		this.uiPanel10Container.Controls.Add(this.cbAnrede);
		this.uiPanel10Container.Controls.Add(this.label45);
		this.uiPanel10Container.Controls.Add(this.tbAnrede);
		this.uiPanel10Container.Controls.Add(this.label44);
		this.uiPanel10Container.Controls.Add(this.tbInterneNotiz);
		this.uiPanel10Container.Controls.Add(this.label43);
		this.uiPanel10Container.Controls.Add(this.tbBemerkung);
		this.uiPanel10Container.Controls.Add(this.label42);
		this.uiPanel10Container.Controls.Add(this.tbStammzimmer);
		this.uiPanel10Container.Controls.Add(this.tbGastSeit);
		this.uiPanel10Container.Controls.Add(this.checkGast);
		this.uiPanel10Container.Controls.Add(this.label36);
		this.uiPanel10Container.Controls.Add(this.tbBuchungsperre);
		this.uiPanel10Container.Controls.Add(this.tbVerstorben);
		this.uiPanel10Container.Controls.Add(this.tbPassnummer);
		this.uiPanel10Container.Controls.Add(this.tbKfzKennzeichen);
		this.uiPanel10Container.Controls.Add(this.tbKonfession);
		this.uiPanel10Container.Controls.Add(this.tbOrt);
		this.uiPanel10Container.Controls.Add(this.cbStaatsangeh);
		this.uiPanel10Container.Controls.Add(this.cbWerbesource);
		this.uiPanel10Container.Controls.Add(this.cbLand);
		this.uiPanel10Container.Controls.Add(this.label35);
		this.uiPanel10Container.Controls.Add(this.label34);
		this.uiPanel10Container.Controls.Add(this.checkVerstorben);
		this.uiPanel10Container.Controls.Add(this.checkBuchungssperre);
		this.uiPanel10Container.Controls.Add(this.label32);
		this.uiPanel10Container.Controls.Add(this.label31);
		this.uiPanel10Container.Controls.Add(this.checkWerbungPost);
		this.uiPanel10Container.Controls.Add(this.tbBeruf);
		this.uiPanel10Container.Controls.Add(this.tbPlz);
		this.uiPanel10Container.Controls.Add(this.tbStrasse);
		this.uiPanel10Container.Controls.Add(this.tbNachname);
		this.uiPanel10Container.Controls.Add(this.tbVorname);
		this.uiPanel10Container.Controls.Add(this.tbFirma);
		this.uiPanel10Container.Controls.Add(this.groupBox2);
		this.uiPanel10Container.Controls.Add(this.label16);
		this.uiPanel10Container.Controls.Add(this.label15);
		this.uiPanel10Container.Controls.Add(this.label14);
		this.uiPanel10Container.Controls.Add(this.label12);
		this.uiPanel10Container.Controls.Add(this.label23);
		this.uiPanel10Container.Controls.Add(this.label22);
		this.uiPanel10Container.Controls.Add(this.label17);
		this.uiPanel10Container.Controls.Add(this.label13);
		this.uiPanel10Container.Location = new System.Drawing.Point(1, 25);
		this.uiPanel10Container.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.uiPanel10Container.Name = "uiPanel10Container";
		this.uiPanel10Container.Size = new System.Drawing.Size(979, 741);
		this.uiPanel10Container.TabIndex = 0;
		// 
		// label49
		// 
		this.label49.AutoSize = true;
		this.label49.Location = new System.Drawing.Point(447, 169);
		this.label49.Name = "label49";
		this.label49.Size = new System.Drawing.Size(69, 17);
		this.label49.TabIndex = 58;
		this.label49.Text = "Zahl.Kond.";
		// 
		// cbZahlKondAuswahl
		// 
		this.cbZahlKondAuswahl.FormattingEnabled = true;
		this.cbZahlKondAuswahl.Location = new System.Drawing.Point(518, 165);
		this.cbZahlKondAuswahl.Name = "cbZahlKondAuswahl";
		this.cbZahlKondAuswahl.Size = new System.Drawing.Size(222, 25);
		this.cbZahlKondAuswahl.TabIndex = 22;
		this.cbZahlKondAuswahl.SelectedIndexChanged += new System.EventHandler(this.cbZahlKondAuswahl_SelectedIndexChanged);
		// 
		// tbSteuerNr
		// 
		this.tbSteuerNr.Location = new System.Drawing.Point(613, 259);
		this.tbSteuerNr.MaxLength = 50;
		this.tbSteuerNr.Name = "tbSteuerNr";
		this.tbSteuerNr.Size = new System.Drawing.Size(127, 25);
		this.tbSteuerNr.TabIndex = 24;
		this.tbSteuerNr.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		// 
		// label48
		// 
		this.label48.AutoSize = true;
		this.label48.Location = new System.Drawing.Point(539, 262);
		this.label48.Name = "label48";
		this.label48.Size = new System.Drawing.Size(70, 17);
		this.label48.TabIndex = 56;
		this.label48.Text = "Steuer Nr.:";
		// 
		// btnOrtdatenClose
		// 
		this.btnOrtdatenClose.Location = new System.Drawing.Point(488, 220);
		this.btnOrtdatenClose.Name = "btnOrtdatenClose";
		this.btnOrtdatenClose.Size = new System.Drawing.Size(22, 21);
		this.btnOrtdatenClose.TabIndex = 54;
		this.btnOrtdatenClose.Text = "X";
		this.btnOrtdatenClose.UseVisualStyleBackColor = true;
		this.btnOrtdatenClose.Visible = false;
		this.btnOrtdatenClose.Click += new System.EventHandler(this.btnOrtdatenClose_Click);
		// 
		// lbOrtauswahl
		// 
		this.lbOrtauswahl.FormattingEnabled = true;
		this.lbOrtauswahl.ItemHeight = 17;
		this.lbOrtauswahl.Location = new System.Drawing.Point(213, 220);
		this.lbOrtauswahl.Name = "lbOrtauswahl";
		this.lbOrtauswahl.Size = new System.Drawing.Size(297, 72);
		this.lbOrtauswahl.TabIndex = 53;
		this.lbOrtauswahl.Visible = false;
		this.lbOrtauswahl.SelectedIndexChanged += new System.EventHandler(this.lbOrtauswahl_SelectedIndexChanged);
		// 
		// cbBundesland
		// 
		this.cbBundesland.FormattingEnabled = true;
		this.cbBundesland.Location = new System.Drawing.Point(122, 226);
		this.cbBundesland.Name = "cbBundesland";
		this.cbBundesland.Size = new System.Drawing.Size(322, 25);
		this.cbBundesland.TabIndex = 8;
		this.cbBundesland.SelectedIndexChanged += new System.EventHandler(this.cbBundesland_SelectedIndexChanged);
		// 
		// label46
		// 
		this.label46.AutoSize = true;
		this.label46.Location = new System.Drawing.Point(37, 231);
		this.label46.Name = "label46";
		this.label46.Size = new System.Drawing.Size(78, 17);
		this.label46.TabIndex = 52;
		this.label46.Text = "Bundesland:";
		// 
		// label33
		// 
		this.label33.AutoSize = true;
		this.label33.Location = new System.Drawing.Point(22, 425);
		this.label33.Name = "label33";
		this.label33.Size = new System.Drawing.Size(94, 17);
		this.label33.TabIndex = 50;
		this.label33.Text = "Geburtsdatum:";
		// 
		// tbGeburtsdatum
		// 
		this.tbGeburtsdatum.Location = new System.Drawing.Point(122, 422);
		this.tbGeburtsdatum.MaxLength = 10;
		this.tbGeburtsdatum.Name = "tbGeburtsdatum";
		this.tbGeburtsdatum.Size = new System.Drawing.Size(118, 25);
		this.tbGeburtsdatum.TabIndex = 14;
		this.tbGeburtsdatum.TextChanged += new System.EventHandler(this.tbGeburtsdatum_TextChanged);
		// 
		// btnGastSpeichern
		// 
		this.btnGastSpeichern.Image = ((System.Drawing.Image)(resources.GetObject("btnGastSpeichern.Image")));
		this.btnGastSpeichern.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnGastSpeichern.Location = new System.Drawing.Point(611, 304);
		this.btnGastSpeichern.Name = "btnGastSpeichern";
		this.btnGastSpeichern.Size = new System.Drawing.Size(129, 45);
		this.btnGastSpeichern.TabIndex = 42;
		this.btnGastSpeichern.Text = "    Speichern";
		this.btnGastSpeichern.UseVisualStyleBackColor = true;
		this.btnGastSpeichern.Click += new System.EventHandler(this.btnGastSpeichern_Click);
		// 
		// cbAnrede
		// 
		this.cbAnrede.FormattingEnabled = true;
		this.cbAnrede.Location = new System.Drawing.Point(122, 8);
		this.cbAnrede.Name = "cbAnrede";
		this.cbAnrede.Size = new System.Drawing.Size(322, 25);
		this.cbAnrede.TabIndex = 1;
		this.cbAnrede.TextChanged += new System.EventHandler(this.cbAnrede_TextChanged);
		// 
		// label45
		// 
		this.label45.AutoSize = true;
		this.label45.Location = new System.Drawing.Point(63, 14);
		this.label45.Name = "label45";
		this.label45.Size = new System.Drawing.Size(53, 17);
		this.label45.TabIndex = 48;
		this.label45.Text = "Anrede:";
		// 
		// tbAnrede
		// 
		this.tbAnrede.Location = new System.Drawing.Point(122, 41);
		this.tbAnrede.MaxLength = 50;
		this.tbAnrede.Name = "tbAnrede";
		this.tbAnrede.Size = new System.Drawing.Size(322, 25);
		this.tbAnrede.TabIndex = 1;
		this.tbAnrede.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		// 
		// label44
		// 
		this.label44.AutoSize = true;
		this.label44.Location = new System.Drawing.Point(32, 45);
		this.label44.Name = "label44";
		this.label44.Size = new System.Drawing.Size(87, 17);
		this.label44.TabIndex = 46;
		this.label44.Text = "Indiv. Anrede:";
		// 
		// tbInterneNotiz
		// 
		this.tbInterneNotiz.Location = new System.Drawing.Point(122, 567);
		this.tbInterneNotiz.Multiline = true;
		this.tbInterneNotiz.Name = "tbInterneNotiz";
		this.tbInterneNotiz.Size = new System.Drawing.Size(618, 79);
		this.tbInterneNotiz.TabIndex = 28;
		this.tbInterneNotiz.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		// 
		// label43
		// 
		this.label43.AutoSize = true;
		this.label43.Location = new System.Drawing.Point(31, 571);
		this.label43.Name = "label43";
		this.label43.Size = new System.Drawing.Size(86, 17);
		this.label43.TabIndex = 44;
		this.label43.Text = "Interne Notiz:";
		// 
		// tbBemerkung
		// 
		this.tbBemerkung.Location = new System.Drawing.Point(122, 482);
		this.tbBemerkung.Multiline = true;
		this.tbBemerkung.Name = "tbBemerkung";
		this.tbBemerkung.Size = new System.Drawing.Size(618, 77);
		this.tbBemerkung.TabIndex = 27;
		this.tbBemerkung.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		// 
		// label42
		// 
		this.label42.AutoSize = true;
		this.label42.Location = new System.Drawing.Point(38, 486);
		this.label42.Name = "label42";
		this.label42.Size = new System.Drawing.Size(76, 17);
		this.label42.TabIndex = 42;
		this.label42.Text = "Bemerkung:";
		// 
		// tbStammzimmer
		// 
		this.tbStammzimmer.Location = new System.Drawing.Point(122, 453);
		this.tbStammzimmer.MaxLength = 20;
		this.tbStammzimmer.Name = "tbStammzimmer";
		this.tbStammzimmer.Size = new System.Drawing.Size(50, 25);
		this.tbStammzimmer.TabIndex = 15;
		this.tbStammzimmer.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		// 
		// tbGastSeit
		// 
		this.tbGastSeit.Location = new System.Drawing.Point(642, 103);
		this.tbGastSeit.MaxLength = 10;
		this.tbGastSeit.Name = "tbGastSeit";
		this.tbGastSeit.Size = new System.Drawing.Size(98, 25);
		this.tbGastSeit.TabIndex = 21;
		this.tbGastSeit.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		// 
		// checkGast
		// 
		this.checkGast.AutoSize = true;
		this.checkGast.Location = new System.Drawing.Point(518, 105);
		this.checkGast.Name = "checkGast";
		this.checkGast.Size = new System.Drawing.Size(77, 21);
		this.checkGast.TabIndex = 20;
		this.checkGast.Text = "Gast seit";
		this.checkGast.UseVisualStyleBackColor = true;
		this.checkGast.CheckedChanged += new System.EventHandler(this.checkWerbungPost_CheckedChanged);
		// 
		// label36
		// 
		this.label36.AutoSize = true;
		this.label36.Location = new System.Drawing.Point(19, 456);
		this.label36.Name = "label36";
		this.label36.Size = new System.Drawing.Size(94, 17);
		this.label36.TabIndex = 38;
		this.label36.Text = "Stammzimmer:";
		// 
		// tbBuchungsperre
		// 
		this.tbBuchungsperre.Location = new System.Drawing.Point(642, 41);
		this.tbBuchungsperre.MaxLength = 10;
		this.tbBuchungsperre.Name = "tbBuchungsperre";
		this.tbBuchungsperre.Size = new System.Drawing.Size(98, 25);
		this.tbBuchungsperre.TabIndex = 17;
		this.tbBuchungsperre.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		// 
		// tbVerstorben
		// 
		this.tbVerstorben.Location = new System.Drawing.Point(642, 72);
		this.tbVerstorben.MaxLength = 10;
		this.tbVerstorben.Name = "tbVerstorben";
		this.tbVerstorben.Size = new System.Drawing.Size(98, 25);
		this.tbVerstorben.TabIndex = 19;
		this.tbVerstorben.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		// 
		// tbPassnummer
		// 
		this.tbPassnummer.Location = new System.Drawing.Point(122, 390);
		this.tbPassnummer.MaxLength = 50;
		this.tbPassnummer.Name = "tbPassnummer";
		this.tbPassnummer.Size = new System.Drawing.Size(203, 25);
		this.tbPassnummer.TabIndex = 13;
		this.tbPassnummer.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		// 
		// tbKfzKennzeichen
		// 
		this.tbKfzKennzeichen.Location = new System.Drawing.Point(613, 227);
		this.tbKfzKennzeichen.MaxLength = 50;
		this.tbKfzKennzeichen.Name = "tbKfzKennzeichen";
		this.tbKfzKennzeichen.Size = new System.Drawing.Size(127, 25);
		this.tbKfzKennzeichen.TabIndex = 23;
		this.tbKfzKennzeichen.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		// 
		// tbKonfession
		// 
		this.tbKonfession.Location = new System.Drawing.Point(613, 197);
		this.tbKonfession.MaxLength = 50;
		this.tbKonfession.Name = "tbKonfession";
		this.tbKonfession.Size = new System.Drawing.Size(127, 25);
		this.tbKonfession.TabIndex = 22;
		this.tbKonfession.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		// 
		// tbOrt
		// 
		this.tbOrt.Location = new System.Drawing.Point(213, 196);
		this.tbOrt.MaxLength = 100;
		this.tbOrt.Name = "tbOrt";
		this.tbOrt.Size = new System.Drawing.Size(297, 25);
		this.tbOrt.TabIndex = 7;
		this.tbOrt.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		// 
		// cbStaatsangeh
		// 
		this.cbStaatsangeh.FormattingEnabled = true;
		this.cbStaatsangeh.Location = new System.Drawing.Point(122, 292);
		this.cbStaatsangeh.Name = "cbStaatsangeh";
		this.cbStaatsangeh.Size = new System.Drawing.Size(322, 25);
		this.cbStaatsangeh.TabIndex = 10;
		this.cbStaatsangeh.TextChanged += new System.EventHandler(this.cbAnrede_TextChanged);
		// 
		// cbWerbesource
		// 
		this.cbWerbesource.FormattingEnabled = true;
		this.cbWerbesource.Location = new System.Drawing.Point(122, 356);
		this.cbWerbesource.Name = "cbWerbesource";
		this.cbWerbesource.Size = new System.Drawing.Size(203, 25);
		this.cbWerbesource.TabIndex = 12;
		this.cbWerbesource.TextChanged += new System.EventHandler(this.cbAnrede_TextChanged);
		// 
		// cbLand
		// 
		this.cbLand.FormattingEnabled = true;
		this.cbLand.Location = new System.Drawing.Point(122, 259);
		this.cbLand.Name = "cbLand";
		this.cbLand.Size = new System.Drawing.Size(322, 25);
		this.cbLand.TabIndex = 9;
		this.cbLand.SelectedIndexChanged += new System.EventHandler(this.cbLand_SelectedIndexChanged);
		this.cbLand.TextChanged += new System.EventHandler(this.cbAnrede_TextChanged);
		// 
		// label35
		// 
		this.label35.AutoSize = true;
		this.label35.Location = new System.Drawing.Point(528, 230);
		this.label35.Name = "label35";
		this.label35.Size = new System.Drawing.Size(75, 17);
		this.label35.TabIndex = 27;
		this.label35.Text = "KFZ-Kennz.:";
		// 
		// label34
		// 
		this.label34.AutoSize = true;
		this.label34.Location = new System.Drawing.Point(533, 199);
		this.label34.Name = "label34";
		this.label34.Size = new System.Drawing.Size(75, 17);
		this.label34.TabIndex = 26;
		this.label34.Text = "Konfession:";
		// 
		// checkVerstorben
		// 
		this.checkVerstorben.AutoSize = true;
		this.checkVerstorben.Location = new System.Drawing.Point(518, 74);
		this.checkVerstorben.Name = "checkVerstorben";
		this.checkVerstorben.Size = new System.Drawing.Size(119, 21);
		this.checkVerstorben.TabIndex = 18;
		this.checkVerstorben.Text = "Verstorben seit ";
		this.checkVerstorben.UseVisualStyleBackColor = true;
		this.checkVerstorben.CheckedChanged += new System.EventHandler(this.checkWerbungPost_CheckedChanged);
		// 
		// checkBuchungssperre
		// 
		this.checkBuchungssperre.AutoSize = true;
		this.checkBuchungssperre.Location = new System.Drawing.Point(518, 42);
		this.checkBuchungssperre.Name = "checkBuchungssperre";
		this.checkBuchungssperre.Size = new System.Drawing.Size(120, 21);
		this.checkBuchungssperre.TabIndex = 17;
		this.checkBuchungssperre.Text = "Buchungssperre";
		this.checkBuchungssperre.UseVisualStyleBackColor = true;
		this.checkBuchungssperre.CheckedChanged += new System.EventHandler(this.checkWerbungPost_CheckedChanged);
		// 
		// label32
		// 
		this.label32.AutoSize = true;
		this.label32.Location = new System.Drawing.Point(42, 137);
		this.label32.Name = "label32";
		this.label32.Size = new System.Drawing.Size(73, 17);
		this.label32.TabIndex = 23;
		this.label32.Text = "Nachname:";
		// 
		// label31
		// 
		this.label31.AutoSize = true;
		this.label31.Location = new System.Drawing.Point(27, 393);
		this.label31.Name = "label31";
		this.label31.Size = new System.Drawing.Size(85, 17);
		this.label31.TabIndex = 22;
		this.label31.Text = "Passnummer:";
		// 
		// checkWerbungPost
		// 
		this.checkWerbungPost.AutoSize = true;
		this.checkWerbungPost.Location = new System.Drawing.Point(518, 13);
		this.checkWerbungPost.Name = "checkWerbungPost";
		this.checkWerbungPost.Size = new System.Drawing.Size(178, 21);
		this.checkWerbungPost.TabIndex = 16;
		this.checkWerbungPost.Text = "Werbung per Post erlaubt";
		this.checkWerbungPost.UseVisualStyleBackColor = true;
		this.checkWerbungPost.CheckedChanged += new System.EventHandler(this.checkWerbungPost_CheckedChanged);
		// 
		// tbBeruf
		// 
		this.tbBeruf.Location = new System.Drawing.Point(122, 325);
		this.tbBeruf.MaxLength = 100;
		this.tbBeruf.Name = "tbBeruf";
		this.tbBeruf.Size = new System.Drawing.Size(322, 25);
		this.tbBeruf.TabIndex = 11;
		this.tbBeruf.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		// 
		// tbPlz
		// 
		this.tbPlz.Location = new System.Drawing.Point(122, 196);
		this.tbPlz.MaxLength = 10;
		this.tbPlz.Name = "tbPlz";
		this.tbPlz.Size = new System.Drawing.Size(85, 25);
		this.tbPlz.TabIndex = 6;
		this.tbPlz.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		this.tbPlz.Leave += new System.EventHandler(this.tbPlz_Leave);
		// 
		// tbStrasse
		// 
		this.tbStrasse.Location = new System.Drawing.Point(122, 165);
		this.tbStrasse.MaxLength = 100;
		this.tbStrasse.Name = "tbStrasse";
		this.tbStrasse.Size = new System.Drawing.Size(322, 25);
		this.tbStrasse.TabIndex = 5;
		this.tbStrasse.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		// 
		// tbNachname
		// 
		this.tbNachname.Location = new System.Drawing.Point(122, 134);
		this.tbNachname.MaxLength = 100;
		this.tbNachname.Name = "tbNachname";
		this.tbNachname.Size = new System.Drawing.Size(322, 25);
		this.tbNachname.TabIndex = 4;
		this.tbNachname.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		// 
		// tbVorname
		// 
		this.tbVorname.Location = new System.Drawing.Point(122, 103);
		this.tbVorname.MaxLength = 100;
		this.tbVorname.Name = "tbVorname";
		this.tbVorname.Size = new System.Drawing.Size(322, 25);
		this.tbVorname.TabIndex = 3;
		this.tbVorname.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		// 
		// tbFirma
		// 
		this.tbFirma.Location = new System.Drawing.Point(122, 72);
		this.tbFirma.MaxLength = 100;
		this.tbFirma.Name = "tbFirma";
		this.tbFirma.Size = new System.Drawing.Size(322, 25);
		this.tbFirma.TabIndex = 2;
		this.tbFirma.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		// 
		// groupBox2
		// 
		this.groupBox2.Controls.Add(this.tbBank);
		this.groupBox2.Controls.Add(this.tbBIC);
		this.groupBox2.Controls.Add(this.tbIBAN);
		this.groupBox2.Controls.Add(this.label26);
		this.groupBox2.Controls.Add(this.label25);
		this.groupBox2.Controls.Add(this.label24);
		this.groupBox2.Location = new System.Drawing.Point(352, 356);
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.Size = new System.Drawing.Size(388, 120);
		this.groupBox2.TabIndex = 14;
		this.groupBox2.TabStop = false;
		this.groupBox2.Text = "Bankverbindung";
		// 
		// tbBank
		// 
		this.tbBank.Location = new System.Drawing.Point(52, 86);
		this.tbBank.MaxLength = 100;
		this.tbBank.Name = "tbBank";
		this.tbBank.Size = new System.Drawing.Size(323, 25);
		this.tbBank.TabIndex = 26;
		this.tbBank.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		// 
		// tbBIC
		// 
		this.tbBIC.Location = new System.Drawing.Point(52, 57);
		this.tbBIC.MaxLength = 50;
		this.tbBIC.Name = "tbBIC";
		this.tbBIC.Size = new System.Drawing.Size(323, 25);
		this.tbBIC.TabIndex = 25;
		this.tbBIC.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		// 
		// tbIBAN
		// 
		this.tbIBAN.Location = new System.Drawing.Point(52, 29);
		this.tbIBAN.MaxLength = 50;
		this.tbIBAN.Name = "tbIBAN";
		this.tbIBAN.Size = new System.Drawing.Size(323, 25);
		this.tbIBAN.TabIndex = 24;
		this.tbIBAN.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		// 
		// label26
		// 
		this.label26.AutoSize = true;
		this.label26.Location = new System.Drawing.Point(9, 89);
		this.label26.Name = "label26";
		this.label26.Size = new System.Drawing.Size(38, 17);
		this.label26.TabIndex = 10;
		this.label26.Text = "Bank:";
		// 
		// label25
		// 
		this.label25.AutoSize = true;
		this.label25.Location = new System.Drawing.Point(9, 32);
		this.label25.Name = "label25";
		this.label25.Size = new System.Drawing.Size(39, 17);
		this.label25.TabIndex = 9;
		this.label25.Text = "IBAN:";
		// 
		// label24
		// 
		this.label24.AutoSize = true;
		this.label24.Location = new System.Drawing.Point(18, 61);
		this.label24.Name = "label24";
		this.label24.Size = new System.Drawing.Size(29, 17);
		this.label24.TabIndex = 8;
		this.label24.Text = "BIC:";
		// 
		// label16
		// 
		this.label16.AutoSize = true;
		this.label16.Location = new System.Drawing.Point(76, 262);
		this.label16.Name = "label16";
		this.label16.Size = new System.Drawing.Size(39, 17);
		this.label16.TabIndex = 13;
		this.label16.Text = "Land:";
		// 
		// label15
		// 
		this.label15.AutoSize = true;
		this.label15.Location = new System.Drawing.Point(53, 199);
		this.label15.Name = "label15";
		this.label15.Size = new System.Drawing.Size(63, 17);
		this.label15.TabIndex = 12;
		this.label15.Text = "PLZ / Ort:";
		// 
		// label14
		// 
		this.label14.AutoSize = true;
		this.label14.Location = new System.Drawing.Point(64, 168);
		this.label14.Name = "label14";
		this.label14.Size = new System.Drawing.Size(48, 17);
		this.label14.TabIndex = 11;
		this.label14.Text = "Straße:";
		// 
		// label12
		// 
		this.label12.AutoSize = true;
		this.label12.Location = new System.Drawing.Point(71, 75);
		this.label12.Name = "label12";
		this.label12.Size = new System.Drawing.Size(43, 17);
		this.label12.TabIndex = 10;
		this.label12.Text = "Firma:";
		// 
		// label23
		// 
		this.label23.AutoSize = true;
		this.label23.Location = new System.Drawing.Point(27, 359);
		this.label23.Name = "label23";
		this.label23.Size = new System.Drawing.Size(88, 17);
		this.label23.TabIndex = 8;
		this.label23.Text = "Werbesource:";
		// 
		// label22
		// 
		this.label22.AutoSize = true;
		this.label22.Location = new System.Drawing.Point(74, 328);
		this.label22.Name = "label22";
		this.label22.Size = new System.Drawing.Size(41, 17);
		this.label22.TabIndex = 7;
		this.label22.Text = "Beruf:";
		// 
		// label17
		// 
		this.label17.AutoSize = true;
		this.label17.Location = new System.Drawing.Point(27, 295);
		this.label17.Name = "label17";
		this.label17.Size = new System.Drawing.Size(85, 17);
		this.label17.TabIndex = 5;
		this.label17.Text = "Staatsangeh.:";
		// 
		// label13
		// 
		this.label13.AutoSize = true;
		this.label13.Location = new System.Drawing.Point(53, 106);
		this.label13.Name = "label13";
		this.label13.Size = new System.Drawing.Size(63, 17);
		this.label13.TabIndex = 1;
		this.label13.Text = "Vorname:";
		// 
		// uiPanelGastbeziehungen
		// 
		this.uiPanelGastbeziehungen.InnerContainer = this.uiPanel14Container;
		this.uiPanelGastbeziehungen.Location = new System.Drawing.Point(0, 0);
		this.uiPanelGastbeziehungen.Name = "uiPanelGastbeziehungen";
		this.uiPanelGastbeziehungen.Size = new System.Drawing.Size(981, 766);
		this.uiPanelGastbeziehungen.TabIndex = 4;
		this.uiPanelGastbeziehungen.Text = "Gastbeziehungen";
		// 
		// uiPanel14Container
		// 
		this.uiPanel14Container.Controls.Add(this.cbGastbezugStammAuswahl);
		this.uiPanel14Container.Controls.Add(this.btnGastbeziehungSpeichern);
		this.uiPanel14Container.Controls.Add(this.panelGastauswahl);
		this.uiPanel14Container.Controls.Add(this.btnGastbeziehungLoeschen);
		this.uiPanel14Container.Controls.Add(this.lvGastbeziehungen);
		this.uiPanel14Container.Controls.Add(this.toolStrip3);
		this.uiPanel14Container.Location = new System.Drawing.Point(1, 25);
		this.uiPanel14Container.Name = "uiPanel14Container";
		this.uiPanel14Container.Size = new System.Drawing.Size(979, 741);
		this.uiPanel14Container.TabIndex = 0;
		// 
		// cbGastbezugStammAuswahl
		// 
		this.cbGastbezugStammAuswahl.FormattingEnabled = true;
		this.cbGastbezugStammAuswahl.Location = new System.Drawing.Point(3, 478);
		this.cbGastbezugStammAuswahl.Name = "cbGastbezugStammAuswahl";
		this.cbGastbezugStammAuswahl.Size = new System.Drawing.Size(117, 25);
		this.cbGastbezugStammAuswahl.TabIndex = 13;
		this.cbGastbezugStammAuswahl.Visible = false;
		// 
		// btnGastbeziehungSpeichern
		// 
		this.btnGastbeziehungSpeichern.Image = ((System.Drawing.Image)(resources.GetObject("btnGastbeziehungSpeichern.Image")));
		this.btnGastbeziehungSpeichern.Location = new System.Drawing.Point(702, 51);
		this.btnGastbeziehungSpeichern.Name = "btnGastbeziehungSpeichern";
		this.btnGastbeziehungSpeichern.Size = new System.Drawing.Size(30, 27);
		this.btnGastbeziehungSpeichern.TabIndex = 12;
		this.btnGastbeziehungSpeichern.UseVisualStyleBackColor = true;
		this.btnGastbeziehungSpeichern.Visible = false;
		this.btnGastbeziehungSpeichern.Click += new System.EventHandler(this.btnGastbeziehungSpeichern_Click);
		// 
		// panelGastauswahl
		// 
		this.panelGastauswahl.Controls.Add(this.btnCloseGastauswahl);
		this.panelGastauswahl.Controls.Add(this.lvGastauswahl);
		this.panelGastauswahl.Location = new System.Drawing.Point(41, 29);
		this.panelGastauswahl.Name = "panelGastauswahl";
		this.panelGastauswahl.Size = new System.Drawing.Size(733, 375);
		this.panelGastauswahl.TabIndex = 11;
		this.panelGastauswahl.Visible = false;
		// 
		// btnCloseGastauswahl
		// 
		this.btnCloseGastauswahl.Location = new System.Drawing.Point(1, 1);
		this.btnCloseGastauswahl.Name = "btnCloseGastauswahl";
		this.btnCloseGastauswahl.Size = new System.Drawing.Size(29, 24);
		this.btnCloseGastauswahl.TabIndex = 1;
		this.btnCloseGastauswahl.Text = "X";
		this.btnCloseGastauswahl.UseVisualStyleBackColor = true;
		this.btnCloseGastauswahl.Click += new System.EventHandler(this.btnCloseGastauswahl_Click);
		// 
		// lvGastauswahl
		// 
		this.lvGastauswahl.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colGBName,
            this.colGBVorname,
            this.colGBStrasse,
            this.colGBOrt});
		this.lvGastauswahl.Dock = System.Windows.Forms.DockStyle.Fill;
		this.lvGastauswahl.FullRowSelect = true;
		this.lvGastauswahl.GridLines = true;
		this.lvGastauswahl.HideSelection = false;
		this.lvGastauswahl.Location = new System.Drawing.Point(0, 0);
		this.lvGastauswahl.Name = "lvGastauswahl";
		this.lvGastauswahl.Size = new System.Drawing.Size(733, 375);
		this.lvGastauswahl.TabIndex = 0;
		this.lvGastauswahl.UseCompatibleStateImageBehavior = false;
		this.lvGastauswahl.View = System.Windows.Forms.View.Details;
		this.lvGastauswahl.SelectedIndexChanged += new System.EventHandler(this.lvGastauswahl_SelectedIndexChanged);
		// 
		// colGBName
		// 
		this.colGBName.Text = "      Nachname / Firma";
		this.colGBName.Width = 350;
		// 
		// colGBVorname
		// 
		this.colGBVorname.Text = "Vorname";
		this.colGBVorname.Width = 100;
		// 
		// colGBStrasse
		// 
		this.colGBStrasse.Text = "Straße";
		this.colGBStrasse.Width = 140;
		// 
		// colGBOrt
		// 
		this.colGBOrt.Text = "Ort";
		this.colGBOrt.Width = 120;
		// 
		// btnGastbeziehungLoeschen
		// 
		this.btnGastbeziehungLoeschen.Image = ((System.Drawing.Image)(resources.GetObject("btnGastbeziehungLoeschen.Image")));
		this.btnGastbeziehungLoeschen.Location = new System.Drawing.Point(734, 51);
		this.btnGastbeziehungLoeschen.Name = "btnGastbeziehungLoeschen";
		this.btnGastbeziehungLoeschen.Size = new System.Drawing.Size(30, 27);
		this.btnGastbeziehungLoeschen.TabIndex = 2;
		this.btnGastbeziehungLoeschen.UseVisualStyleBackColor = true;
		this.btnGastbeziehungLoeschen.Visible = false;
		this.btnGastbeziehungLoeschen.Click += new System.EventHandler(this.btnGastbeziehungLoeschen_Click);
		// 
		// lvGastbeziehungen
		// 
		this.lvGastbeziehungen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colBezug,
            this.colGastNachname,
            this.colGastVorname,
            this.solGastStrasse,
            this.colGastOrt,
            this.colGastBezugAktion,
            this.colGastBezugAktion2});
		this.lvGastbeziehungen.Dock = System.Windows.Forms.DockStyle.Fill;
		this.lvGastbeziehungen.FullRowSelect = true;
		this.lvGastbeziehungen.GridLines = true;
		this.lvGastbeziehungen.HideSelection = false;
		this.lvGastbeziehungen.Location = new System.Drawing.Point(0, 25);
		this.lvGastbeziehungen.Name = "lvGastbeziehungen";
		this.lvGastbeziehungen.Size = new System.Drawing.Size(979, 716);
		this.lvGastbeziehungen.TabIndex = 1;
		this.lvGastbeziehungen.UseCompatibleStateImageBehavior = false;
		this.lvGastbeziehungen.View = System.Windows.Forms.View.Details;
		this.lvGastbeziehungen.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvGastbeziehungen_MouseDoubleClick);
		// 
		// colBezug
		// 
		this.colBezug.Text = "Bezug";
		this.colBezug.Width = 120;
		// 
		// colGastNachname
		// 
		this.colGastNachname.Text = "Nachname";
		this.colGastNachname.Width = 250;
		// 
		// colGastVorname
		// 
		this.colGastVorname.Text = "Vorname";
		this.colGastVorname.Width = 100;
		// 
		// solGastStrasse
		// 
		this.solGastStrasse.Text = "Straße";
		this.solGastStrasse.Width = 150;
		// 
		// colGastOrt
		// 
		this.colGastOrt.Text = "Ort";
		this.colGastOrt.Width = 150;
		// 
		// colGastBezugAktion
		// 
		this.colGastBezugAktion.Text = "";
		this.colGastBezugAktion.Width = 30;
		// 
		// colGastBezugAktion2
		// 
		this.colGastBezugAktion2.Text = "";
		this.colGastBezugAktion2.Width = 30;
		// 
		// toolStrip3
		// 
		this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel3,
            this.tstbGastBeziehungAuswahl,
            this.toolStripLabel4,
            this.tscbGastBezugAuswahl,
            this.toolStripSeparator5,
            this.tsbtnGastBeziehungSpeichern,
            this.toolStripSeparator4,
            this.tsbtnNeuAnlegen,
            this.toolStripSeparator9});
		this.toolStrip3.Location = new System.Drawing.Point(0, 0);
		this.toolStrip3.Name = "toolStrip3";
		this.toolStrip3.Size = new System.Drawing.Size(979, 25);
		this.toolStrip3.TabIndex = 0;
		this.toolStrip3.Text = "toolStrip3";
		// 
		// toolStripLabel3
		// 
		this.toolStripLabel3.Name = "toolStripLabel3";
		this.toolStripLabel3.Size = new System.Drawing.Size(76, 22);
		this.toolStripLabel3.Text = "Gastauswahl:";
		// 
		// tstbGastBeziehungAuswahl
		// 
		this.tstbGastBeziehungAuswahl.Font = new System.Drawing.Font("Segoe UI", 9F);
		this.tstbGastBeziehungAuswahl.MaxLength = 255;
		this.tstbGastBeziehungAuswahl.Name = "tstbGastBeziehungAuswahl";
		this.tstbGastBeziehungAuswahl.Size = new System.Drawing.Size(300, 25);
		this.tstbGastBeziehungAuswahl.TextChanged += new System.EventHandler(this.tstbGastBeziehungAuswahl_TextChanged);
		// 
		// toolStripLabel4
		// 
		this.toolStripLabel4.Name = "toolStripLabel4";
		this.toolStripLabel4.Size = new System.Drawing.Size(19, 22);
		this.toolStripLabel4.Text = "ist";
		// 
		// tscbGastBezugAuswahl
		// 
		this.tscbGastBezugAuswahl.Name = "tscbGastBezugAuswahl";
		this.tscbGastBezugAuswahl.Size = new System.Drawing.Size(140, 25);
		// 
		// toolStripSeparator5
		// 
		this.toolStripSeparator5.Name = "toolStripSeparator5";
		this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
		// 
		// tsbtnGastBeziehungSpeichern
		// 
		this.tsbtnGastBeziehungSpeichern.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnGastBeziehungSpeichern.Image")));
		this.tsbtnGastBeziehungSpeichern.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tsbtnGastBeziehungSpeichern.Name = "tsbtnGastBeziehungSpeichern";
		this.tsbtnGastBeziehungSpeichern.Size = new System.Drawing.Size(135, 22);
		this.tsbtnGastBeziehungSpeichern.Text = "Beziehung eintragen";
		this.tsbtnGastBeziehungSpeichern.Click += new System.EventHandler(this.tsbtnGastBeziehungSpeichern_Click);
		// 
		// toolStripSeparator4
		// 
		this.toolStripSeparator4.Name = "toolStripSeparator4";
		this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
		// 
		// tsbtnNeuAnlegen
		// 
		this.tsbtnNeuAnlegen.Image = global::myAccomodation.Properties.Resources._244;
		this.tsbtnNeuAnlegen.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tsbtnNeuAnlegen.Name = "tsbtnNeuAnlegen";
		this.tsbtnNeuAnlegen.Size = new System.Drawing.Size(212, 22);
		this.tsbtnNeuAnlegen.Text = "Adresse für Beziehung neu anlegen";
		this.tsbtnNeuAnlegen.Click += new System.EventHandler(this.tsbtnNeuAnlegen_Click);
		// 
		// toolStripSeparator9
		// 
		this.toolStripSeparator9.Name = "toolStripSeparator9";
		this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
		// 
		// uiPanelSchriftverkehr
		// 
		this.uiPanelSchriftverkehr.InnerContainer = this.uiPanelSchriftverkehrContainer;
		this.uiPanelSchriftverkehr.Location = new System.Drawing.Point(0, 0);
		this.uiPanelSchriftverkehr.Name = "uiPanelSchriftverkehr";
		this.uiPanelSchriftverkehr.Size = new System.Drawing.Size(981, 766);
		this.uiPanelSchriftverkehr.TabIndex = 4;
		this.uiPanelSchriftverkehr.Text = "Schriftverkehr";
		// 
		// uiPanelSchriftverkehrContainer
		// 
		this.uiPanelSchriftverkehrContainer.Controls.Add(this.btnReaktivieren);
		this.uiPanelSchriftverkehrContainer.Controls.Add(this.btnPrint);
		this.uiPanelSchriftverkehrContainer.Controls.Add(this.btnDelete);
		this.uiPanelSchriftverkehrContainer.Controls.Add(this.lvDokumente);
		this.uiPanelSchriftverkehrContainer.Controls.Add(this.toolStrip1);
		this.uiPanelSchriftverkehrContainer.Location = new System.Drawing.Point(1, 25);
		this.uiPanelSchriftverkehrContainer.Name = "uiPanelSchriftverkehrContainer";
		this.uiPanelSchriftverkehrContainer.Size = new System.Drawing.Size(979, 741);
		this.uiPanelSchriftverkehrContainer.TabIndex = 0;
		// 
		// btnReaktivieren
		// 
		this.btnReaktivieren.BackColor = System.Drawing.Color.Transparent;
		this.btnReaktivieren.Image = ((System.Drawing.Image)(resources.GetObject("btnReaktivieren.Image")));
		this.btnReaktivieren.Location = new System.Drawing.Point(613, 50);
		this.btnReaktivieren.Name = "btnReaktivieren";
		this.btnReaktivieren.Size = new System.Drawing.Size(27, 28);
		this.btnReaktivieren.TabIndex = 33;
		this.btnReaktivieren.UseVisualStyleBackColor = false;
		this.btnReaktivieren.Visible = false;
		this.btnReaktivieren.Click += new System.EventHandler(this.btnReaktivieren_Click);
		// 
		// btnPrint
		// 
		this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
		this.btnPrint.Location = new System.Drawing.Point(554, 50);
		this.btnPrint.Name = "btnPrint";
		this.btnPrint.Size = new System.Drawing.Size(27, 28);
		this.btnPrint.TabIndex = 32;
		this.btnPrint.UseVisualStyleBackColor = true;
		this.btnPrint.Visible = false;
		this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
		// 
		// btnDelete
		// 
		this.btnDelete.BackColor = System.Drawing.Color.Red;
		this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
		this.btnDelete.Location = new System.Drawing.Point(584, 50);
		this.btnDelete.Name = "btnDelete";
		this.btnDelete.Size = new System.Drawing.Size(27, 28);
		this.btnDelete.TabIndex = 31;
		this.btnDelete.UseVisualStyleBackColor = false;
		this.btnDelete.Visible = false;
		this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
		// 
		// lvDokumente
		// 
		this.lvDokumente.CheckBoxes = true;
		this.lvDokumente.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colArt,
            this.colLtztAenderung,
            this.colDokTyp,
            this.colSVShow,
            this.colSVDelete});
		this.lvDokumente.Dock = System.Windows.Forms.DockStyle.Fill;
		this.lvDokumente.FullRowSelect = true;
		this.lvDokumente.GridLines = true;
		this.lvDokumente.HideSelection = false;
		this.lvDokumente.Location = new System.Drawing.Point(0, 25);
		this.lvDokumente.Name = "lvDokumente";
		this.lvDokumente.Size = new System.Drawing.Size(979, 716);
		this.lvDokumente.SmallImageList = this.imageList1;
		this.lvDokumente.TabIndex = 1;
		this.lvDokumente.UseCompatibleStateImageBehavior = false;
		this.lvDokumente.View = System.Windows.Forms.View.Details;
		this.lvDokumente.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvDokumente_MouseClick);
		// 
		// colArt
		// 
		this.colArt.Text = "Art des Dokuments";
		this.colArt.Width = 220;
		// 
		// colLtztAenderung
		// 
		this.colLtztAenderung.Text = "ltzt. Änderung";
		this.colLtztAenderung.Width = 180;
		// 
		// colDokTyp
		// 
		this.colDokTyp.Text = "Dokument-Typ";
		this.colDokTyp.Width = 150;
		// 
		// colSVShow
		// 
		this.colSVShow.Text = "";
		this.colSVShow.Width = 30;
		// 
		// colSVDelete
		// 
		this.colSVDelete.Text = "";
		this.colSVDelete.Width = 30;
		// 
		// imageList1
		// 
		this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
		this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
		this.imageList1.Images.SetKeyName(0, "dsaktuell.png");
		this.imageList1.Images.SetKeyName(1, "dsrcv.png");
		// 
		// toolStrip1
		// 
		this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tscbDokumentArtFilter,
            this.toolStripSeparator1,
            this.toolStripLabel2,
            this.tscbHistorieFilter});
		this.toolStrip1.Location = new System.Drawing.Point(0, 0);
		this.toolStrip1.Name = "toolStrip1";
		this.toolStrip1.Size = new System.Drawing.Size(979, 25);
		this.toolStrip1.TabIndex = 0;
		this.toolStrip1.Text = "toolStrip1";
		// 
		// toolStripLabel1
		// 
		this.toolStripLabel1.Name = "toolStripLabel1";
		this.toolStripLabel1.Size = new System.Drawing.Size(114, 22);
		this.toolStripLabel1.Text = "Schriftverkehr-Filter:";
		// 
		// tscbDokumentArtFilter
		// 
		this.tscbDokumentArtFilter.Name = "tscbDokumentArtFilter";
		this.tscbDokumentArtFilter.Size = new System.Drawing.Size(220, 25);
		this.tscbDokumentArtFilter.SelectedIndexChanged += new System.EventHandler(this.tscbDokumentArtFilter_SelectedIndexChanged);
		// 
		// toolStripSeparator1
		// 
		this.toolStripSeparator1.Name = "toolStripSeparator1";
		this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
		// 
		// toolStripLabel2
		// 
		this.toolStripLabel2.Name = "toolStripLabel2";
		this.toolStripLabel2.Size = new System.Drawing.Size(51, 22);
		this.toolStripLabel2.Text = "Historie:";
		// 
		// tscbHistorieFilter
		// 
		this.tscbHistorieFilter.Name = "tscbHistorieFilter";
		this.tscbHistorieFilter.Size = new System.Drawing.Size(200, 25);
		this.tscbHistorieFilter.SelectedIndexChanged += new System.EventHandler(this.tscbHistorieFilter_SelectedIndexChanged);
		// 
		// uiPanel4
		// 
		this.uiPanel4.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
		this.uiPanel4.Location = new System.Drawing.Point(985, 0);
		this.uiPanel4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.uiPanel4.Name = "uiPanel4";
		this.uiPanel4.Size = new System.Drawing.Size(309, 841);
		this.uiPanel4.TabIndex = 4;
		this.uiPanel4.Text = "Panel 4";
		// 
		// uiPanel5
		// 
		this.uiPanel5.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
		this.uiPanel5.InnerContainer = this.uiPanel5Container;
		this.uiPanel5.Location = new System.Drawing.Point(0, 0);
		this.uiPanel5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.uiPanel5.Name = "uiPanel5";
		this.uiPanel5.Size = new System.Drawing.Size(309, 229);
		this.uiPanel5.TabIndex = 4;
		this.uiPanel5.Text = "Quickinfos";
		// 
		// uiPanel5Container
		// 
		this.uiPanel5Container.Controls.Add(this.cbAutoAufDatRefresh);
		this.uiPanel5Container.Controls.Add(this.btnAufdatenRefresh);
		this.uiPanel5Container.Controls.Add(this.labelOffenePosten);
		this.uiPanel5Container.Controls.Add(this.label41);
		this.uiPanel5Container.Controls.Add(this.labelLetzteAnfrage);
		this.uiPanel5Container.Controls.Add(this.label40);
		this.uiPanel5Container.Controls.Add(this.labelBisherUmsatz);
		this.uiPanel5Container.Controls.Add(this.label38);
		this.uiPanel5Container.Controls.Add(this.labelLetztesZimmer);
		this.uiPanel5Container.Controls.Add(this.label37);
		this.uiPanel5Container.Controls.Add(this.labelBisherigeAufenthalte);
		this.uiPanel5Container.Controls.Add(this.labelNaechsterAufenthalt);
		this.uiPanel5Container.Controls.Add(this.labelLetzterAufenthalt);
		this.uiPanel5Container.Controls.Add(this.label3);
		this.uiPanel5Container.Controls.Add(this.label2);
		this.uiPanel5Container.Controls.Add(this.label1);
		this.uiPanel5Container.Location = new System.Drawing.Point(1, 1);
		this.uiPanel5Container.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.uiPanel5Container.Name = "uiPanel5Container";
		this.uiPanel5Container.Size = new System.Drawing.Size(307, 227);
		this.uiPanel5Container.TabIndex = 0;
		// 
		// cbAutoAufDatRefresh
		// 
		this.cbAutoAufDatRefresh.AutoSize = true;
		this.cbAutoAufDatRefresh.Location = new System.Drawing.Point(6, 5);
		this.cbAutoAufDatRefresh.Name = "cbAutoAufDatRefresh";
		this.cbAutoAufDatRefresh.Size = new System.Drawing.Size(223, 21);
		this.cbAutoAufDatRefresh.TabIndex = 38;
		this.cbAutoAufDatRefresh.Text = "Anzeige automatisch aktualisieren";
		this.cbAutoAufDatRefresh.UseVisualStyleBackColor = true;
		// 
		// btnAufdatenRefresh
		// 
		this.btnAufdatenRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnAufdatenRefresh.Image")));
		this.btnAufdatenRefresh.Location = new System.Drawing.Point(241, 0);
		this.btnAufdatenRefresh.Name = "btnAufdatenRefresh";
		this.btnAufdatenRefresh.Size = new System.Drawing.Size(58, 30);
		this.btnAufdatenRefresh.TabIndex = 37;
		this.btnAufdatenRefresh.UseVisualStyleBackColor = true;
		this.btnAufdatenRefresh.Click += new System.EventHandler(this.btnAufdatenRefresh_Click);
		// 
		// labelOffenePosten
		// 
		this.labelOffenePosten.AutoSize = true;
		this.labelOffenePosten.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.labelOffenePosten.Location = new System.Drawing.Point(140, 193);
		this.labelOffenePosten.Name = "labelOffenePosten";
		this.labelOffenePosten.Size = new System.Drawing.Size(108, 17);
		this.labelOffenePosten.TabIndex = 36;
		this.labelOffenePosten.Text = "<offenePosten>";
		// 
		// label41
		// 
		this.label41.AutoSize = true;
		this.label41.Location = new System.Drawing.Point(45, 193);
		this.label41.Name = "label41";
		this.label41.Size = new System.Drawing.Size(91, 17);
		this.label41.TabIndex = 35;
		this.label41.Text = "offene Posten:";
		// 
		// labelLetzteAnfrage
		// 
		this.labelLetzteAnfrage.AutoSize = true;
		this.labelLetzteAnfrage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.labelLetzteAnfrage.Location = new System.Drawing.Point(141, 34);
		this.labelLetzteAnfrage.Name = "labelLetzteAnfrage";
		this.labelLetzteAnfrage.Size = new System.Drawing.Size(68, 17);
		this.labelLetzteAnfrage.TabIndex = 34;
		this.labelLetzteAnfrage.Text = "<ltztAnf>";
		// 
		// label40
		// 
		this.label40.AutoSize = true;
		this.label40.Location = new System.Drawing.Point(45, 34);
		this.label40.Name = "label40";
		this.label40.Size = new System.Drawing.Size(92, 17);
		this.label40.TabIndex = 33;
		this.label40.Text = "letzte Anfrage:";
		// 
		// labelBisherUmsatz
		// 
		this.labelBisherUmsatz.AutoSize = true;
		this.labelBisherUmsatz.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.labelBisherUmsatz.Location = new System.Drawing.Point(140, 167);
		this.labelBisherUmsatz.Name = "labelBisherUmsatz";
		this.labelBisherUmsatz.Size = new System.Drawing.Size(109, 17);
		this.labelBisherUmsatz.TabIndex = 32;
		this.labelBisherUmsatz.Text = "<bisherUmsatz>";
		// 
		// label38
		// 
		this.label38.AutoSize = true;
		this.label38.Location = new System.Drawing.Point(40, 167);
		this.label38.Name = "label38";
		this.label38.Size = new System.Drawing.Size(94, 17);
		this.label38.TabIndex = 31;
		this.label38.Text = "bisher Umsatz:";
		// 
		// labelLetztesZimmer
		// 
		this.labelLetztesZimmer.AutoSize = true;
		this.labelLetztesZimmer.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.labelLetztesZimmer.Location = new System.Drawing.Point(141, 140);
		this.labelLetztesZimmer.Name = "labelLetztesZimmer";
		this.labelLetztesZimmer.Size = new System.Drawing.Size(70, 17);
		this.labelLetztesZimmer.TabIndex = 30;
		this.labelLetztesZimmer.Text = "<ltztZim>";
		// 
		// label37
		// 
		this.label37.AutoSize = true;
		this.label37.Location = new System.Drawing.Point(38, 140);
		this.label37.Name = "label37";
		this.label37.Size = new System.Drawing.Size(96, 17);
		this.label37.TabIndex = 29;
		this.label37.Text = "letztes Zimmer:";
		// 
		// labelBisherigeAufenthalte
		// 
		this.labelBisherigeAufenthalte.AutoSize = true;
		this.labelBisherigeAufenthalte.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.labelBisherigeAufenthalte.Location = new System.Drawing.Point(142, 114);
		this.labelBisherigeAufenthalte.Name = "labelBisherigeAufenthalte";
		this.labelBisherigeAufenthalte.Size = new System.Drawing.Size(74, 17);
		this.labelBisherigeAufenthalte.TabIndex = 5;
		this.labelBisherigeAufenthalte.Text = "<bishAuf>";
		// 
		// labelNaechsterAufenthalt
		// 
		this.labelNaechsterAufenthalt.AutoSize = true;
		this.labelNaechsterAufenthalt.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.labelNaechsterAufenthalt.Location = new System.Drawing.Point(142, 87);
		this.labelNaechsterAufenthalt.Name = "labelNaechsterAufenthalt";
		this.labelNaechsterAufenthalt.Size = new System.Drawing.Size(95, 17);
		this.labelNaechsterAufenthalt.TabIndex = 4;
		this.labelNaechsterAufenthalt.Text = "<naechstAuf>";
		// 
		// labelLetzterAufenthalt
		// 
		this.labelLetzterAufenthalt.AutoSize = true;
		this.labelLetzterAufenthalt.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.labelLetzterAufenthalt.Location = new System.Drawing.Point(142, 61);
		this.labelLetzterAufenthalt.Name = "labelLetzterAufenthalt";
		this.labelLetzterAufenthalt.Size = new System.Drawing.Size(68, 17);
		this.labelLetzterAufenthalt.TabIndex = 3;
		this.labelLetzterAufenthalt.Text = "<ltztAuf>";
		// 
		// label3
		// 
		this.label3.AutoSize = true;
		this.label3.Location = new System.Drawing.Point(4, 114);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(134, 17);
		this.label3.TabIndex = 2;
		this.label3.Text = "bisherige Aufenthalte:";
		// 
		// label2
		// 
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(13, 87);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(122, 17);
		this.label2.TabIndex = 1;
		this.label2.Text = "nächster Aufenthalt:";
		// 
		// label1
		// 
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(27, 61);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(109, 17);
		this.label1.TabIndex = 0;
		this.label1.Text = "letzter Aufenthalt:";
		// 
		// uiPanel11
		// 
		this.uiPanel11.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Tab;
		this.uiPanel11.Location = new System.Drawing.Point(0, 233);
		this.uiPanel11.Name = "uiPanel11";
		this.uiPanel11.SelectedPanel = this.uiPanelKontaktinformationen;
		this.uiPanel11.Size = new System.Drawing.Size(309, 608);
		this.uiPanel11.TabIndex = 4;
		this.uiPanel11.Text = "Panel 11";
		this.uiPanel11.SelectedPanelChanged += new Janus.Windows.UI.Dock.PanelActionEventHandler(this.uiPanel11_SelectedPanelChanged);
		// 
		// uiPanelKontaktinformationen
		// 
		this.uiPanelKontaktinformationen.InnerContainer = this.uiPanel12Container;
		this.uiPanelKontaktinformationen.Location = new System.Drawing.Point(0, 0);
		this.uiPanelKontaktinformationen.Name = "uiPanelKontaktinformationen";
		this.uiPanelKontaktinformationen.Size = new System.Drawing.Size(309, 585);
		this.uiPanelKontaktinformationen.TabIndex = 4;
		this.uiPanelKontaktinformationen.Text = "Kontakt";
		// 
		// uiPanel12Container
		// 
		this.uiPanel12Container.Controls.Add(this.tbWebsite);
		this.uiPanel12Container.Controls.Add(this.label39);
		this.uiPanel12Container.Controls.Add(this.tbInstagram);
		this.uiPanel12Container.Controls.Add(this.label30);
		this.uiPanel12Container.Controls.Add(this.tbTwitter);
		this.uiPanel12Container.Controls.Add(this.label29);
		this.uiPanel12Container.Controls.Add(this.checkWerbungFacebook);
		this.uiPanel12Container.Controls.Add(this.tbFacebook);
		this.uiPanel12Container.Controls.Add(this.label28);
		this.uiPanel12Container.Controls.Add(this.checkWerbungMobil);
		this.uiPanel12Container.Controls.Add(this.tbMobil);
		this.uiPanel12Container.Controls.Add(this.label27);
		this.uiPanel12Container.Controls.Add(this.checkWerbungEMail);
		this.uiPanel12Container.Controls.Add(this.tbEMail);
		this.uiPanel12Container.Controls.Add(this.checkWerbungTelefax);
		this.uiPanel12Container.Controls.Add(this.checkWerbungTelefonAlt);
		this.uiPanel12Container.Controls.Add(this.tbTelefax);
		this.uiPanel12Container.Controls.Add(this.label21);
		this.uiPanel12Container.Controls.Add(this.label20);
		this.uiPanel12Container.Controls.Add(this.tbTelefonAlt);
		this.uiPanel12Container.Controls.Add(this.label19);
		this.uiPanel12Container.Controls.Add(this.checkWerbungTelefon);
		this.uiPanel12Container.Controls.Add(this.tbTelefon);
		this.uiPanel12Container.Controls.Add(this.label18);
		this.uiPanel12Container.Location = new System.Drawing.Point(1, 25);
		this.uiPanel12Container.Name = "uiPanel12Container";
		this.uiPanel12Container.Size = new System.Drawing.Size(307, 560);
		this.uiPanel12Container.TabIndex = 0;
		// 
		// tbWebsite
		// 
		this.tbWebsite.Location = new System.Drawing.Point(15, 473);
		this.tbWebsite.MaxLength = 255;
		this.tbWebsite.Name = "tbWebsite";
		this.tbWebsite.Size = new System.Drawing.Size(260, 25);
		this.tbWebsite.TabIndex = 43;
		this.tbWebsite.TextChanged += new System.EventHandler(this.tbWebsite_TextChanged);
		// 
		// label39
		// 
		this.label39.AutoSize = true;
		this.label39.Location = new System.Drawing.Point(12, 453);
		this.label39.Name = "label39";
		this.label39.Size = new System.Drawing.Size(57, 17);
		this.label39.TabIndex = 54;
		this.label39.Text = "Website:";
		// 
		// tbInstagram
		// 
		this.tbInstagram.Location = new System.Drawing.Point(15, 419);
		this.tbInstagram.MaxLength = 255;
		this.tbInstagram.Name = "tbInstagram";
		this.tbInstagram.Size = new System.Drawing.Size(260, 25);
		this.tbInstagram.TabIndex = 42;
		this.tbInstagram.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		// 
		// label30
		// 
		this.label30.AutoSize = true;
		this.label30.Location = new System.Drawing.Point(12, 398);
		this.label30.Name = "label30";
		this.label30.Size = new System.Drawing.Size(69, 17);
		this.label30.TabIndex = 52;
		this.label30.Text = "Instagram:";
		// 
		// tbTwitter
		// 
		this.tbTwitter.Location = new System.Drawing.Point(15, 363);
		this.tbTwitter.MaxLength = 255;
		this.tbTwitter.Name = "tbTwitter";
		this.tbTwitter.Size = new System.Drawing.Size(260, 25);
		this.tbTwitter.TabIndex = 41;
		this.tbTwitter.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		// 
		// label29
		// 
		this.label29.AutoSize = true;
		this.label29.Location = new System.Drawing.Point(12, 343);
		this.label29.Name = "label29";
		this.label29.Size = new System.Drawing.Size(49, 17);
		this.label29.TabIndex = 49;
		this.label29.Text = "Twitter:";
		// 
		// checkWerbungFacebook
		// 
		this.checkWerbungFacebook.AutoSize = true;
		this.checkWerbungFacebook.Location = new System.Drawing.Point(152, 288);
		this.checkWerbungFacebook.Name = "checkWerbungFacebook";
		this.checkWerbungFacebook.Size = new System.Drawing.Size(125, 21);
		this.checkWerbungFacebook.TabIndex = 39;
		this.checkWerbungFacebook.Text = "Werbung erlaubt";
		this.checkWerbungFacebook.UseVisualStyleBackColor = true;
		this.checkWerbungFacebook.CheckedChanged += new System.EventHandler(this.checkWerbungPost_CheckedChanged);
		// 
		// tbFacebook
		// 
		this.tbFacebook.Location = new System.Drawing.Point(15, 309);
		this.tbFacebook.MaxLength = 255;
		this.tbFacebook.Name = "tbFacebook";
		this.tbFacebook.Size = new System.Drawing.Size(260, 25);
		this.tbFacebook.TabIndex = 40;
		this.tbFacebook.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		// 
		// label28
		// 
		this.label28.AutoSize = true;
		this.label28.Location = new System.Drawing.Point(12, 289);
		this.label28.Name = "label28";
		this.label28.Size = new System.Drawing.Size(67, 17);
		this.label28.TabIndex = 46;
		this.label28.Text = "Facebook:";
		// 
		// checkWerbungMobil
		// 
		this.checkWerbungMobil.AutoSize = true;
		this.checkWerbungMobil.Location = new System.Drawing.Point(152, 121);
		this.checkWerbungMobil.Name = "checkWerbungMobil";
		this.checkWerbungMobil.Size = new System.Drawing.Size(125, 21);
		this.checkWerbungMobil.TabIndex = 33;
		this.checkWerbungMobil.Text = "Werbung erlaubt";
		this.checkWerbungMobil.UseVisualStyleBackColor = true;
		this.checkWerbungMobil.CheckedChanged += new System.EventHandler(this.checkWerbungPost_CheckedChanged);
		// 
		// tbMobil
		// 
		this.tbMobil.Location = new System.Drawing.Point(15, 142);
		this.tbMobil.MaxLength = 50;
		this.tbMobil.Name = "tbMobil";
		this.tbMobil.Size = new System.Drawing.Size(260, 25);
		this.tbMobil.TabIndex = 34;
		this.tbMobil.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		// 
		// label27
		// 
		this.label27.AutoSize = true;
		this.label27.Location = new System.Drawing.Point(12, 122);
		this.label27.Name = "label27";
		this.label27.Size = new System.Drawing.Size(45, 17);
		this.label27.TabIndex = 43;
		this.label27.Text = "Mobil:";
		// 
		// checkWerbungEMail
		// 
		this.checkWerbungEMail.AutoSize = true;
		this.checkWerbungEMail.Location = new System.Drawing.Point(152, 231);
		this.checkWerbungEMail.Name = "checkWerbungEMail";
		this.checkWerbungEMail.Size = new System.Drawing.Size(125, 21);
		this.checkWerbungEMail.TabIndex = 37;
		this.checkWerbungEMail.Text = "Werbung erlaubt";
		this.checkWerbungEMail.UseVisualStyleBackColor = true;
		this.checkWerbungEMail.CheckedChanged += new System.EventHandler(this.checkWerbungPost_CheckedChanged);
		// 
		// tbEMail
		// 
		this.tbEMail.Location = new System.Drawing.Point(15, 252);
		this.tbEMail.MaxLength = 255;
		this.tbEMail.Name = "tbEMail";
		this.tbEMail.Size = new System.Drawing.Size(260, 25);
		this.tbEMail.TabIndex = 38;
		this.tbEMail.TextChanged += new System.EventHandler(this.tbEMail_TextChanged);
		// 
		// checkWerbungTelefax
		// 
		this.checkWerbungTelefax.AutoSize = true;
		this.checkWerbungTelefax.Location = new System.Drawing.Point(152, 174);
		this.checkWerbungTelefax.Name = "checkWerbungTelefax";
		this.checkWerbungTelefax.Size = new System.Drawing.Size(125, 21);
		this.checkWerbungTelefax.TabIndex = 35;
		this.checkWerbungTelefax.Text = "Werbung erlaubt";
		this.checkWerbungTelefax.UseVisualStyleBackColor = true;
		this.checkWerbungTelefax.CheckedChanged += new System.EventHandler(this.checkWerbungPost_CheckedChanged);
		// 
		// checkWerbungTelefonAlt
		// 
		this.checkWerbungTelefonAlt.AutoSize = true;
		this.checkWerbungTelefonAlt.Location = new System.Drawing.Point(152, 67);
		this.checkWerbungTelefonAlt.Name = "checkWerbungTelefonAlt";
		this.checkWerbungTelefonAlt.Size = new System.Drawing.Size(125, 21);
		this.checkWerbungTelefonAlt.TabIndex = 31;
		this.checkWerbungTelefonAlt.Text = "Werbung erlaubt";
		this.checkWerbungTelefonAlt.UseVisualStyleBackColor = true;
		this.checkWerbungTelefonAlt.CheckedChanged += new System.EventHandler(this.checkWerbungPost_CheckedChanged);
		// 
		// tbTelefax
		// 
		this.tbTelefax.Location = new System.Drawing.Point(15, 196);
		this.tbTelefax.MaxLength = 50;
		this.tbTelefax.Name = "tbTelefax";
		this.tbTelefax.Size = new System.Drawing.Size(260, 25);
		this.tbTelefax.TabIndex = 36;
		this.tbTelefax.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		// 
		// label21
		// 
		this.label21.AutoSize = true;
		this.label21.Location = new System.Drawing.Point(12, 232);
		this.label21.Name = "label21";
		this.label21.Size = new System.Drawing.Size(43, 17);
		this.label21.TabIndex = 37;
		this.label21.Text = "eMail:";
		// 
		// label20
		// 
		this.label20.AutoSize = true;
		this.label20.Location = new System.Drawing.Point(12, 175);
		this.label20.Name = "label20";
		this.label20.Size = new System.Drawing.Size(51, 17);
		this.label20.TabIndex = 36;
		this.label20.Text = "Telefax:";
		// 
		// tbTelefonAlt
		// 
		this.tbTelefonAlt.Location = new System.Drawing.Point(15, 88);
		this.tbTelefonAlt.MaxLength = 50;
		this.tbTelefonAlt.Name = "tbTelefonAlt";
		this.tbTelefonAlt.Size = new System.Drawing.Size(260, 25);
		this.tbTelefonAlt.TabIndex = 32;
		this.tbTelefonAlt.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		// 
		// label19
		// 
		this.label19.AutoSize = true;
		this.label19.Location = new System.Drawing.Point(12, 68);
		this.label19.Name = "label19";
		this.label19.Size = new System.Drawing.Size(74, 17);
		this.label19.TabIndex = 34;
		this.label19.Text = "Telefon alt.:";
		// 
		// checkWerbungTelefon
		// 
		this.checkWerbungTelefon.AutoSize = true;
		this.checkWerbungTelefon.Location = new System.Drawing.Point(152, 11);
		this.checkWerbungTelefon.Name = "checkWerbungTelefon";
		this.checkWerbungTelefon.Size = new System.Drawing.Size(125, 21);
		this.checkWerbungTelefon.TabIndex = 29;
		this.checkWerbungTelefon.Text = "Werbung erlaubt";
		this.checkWerbungTelefon.UseVisualStyleBackColor = true;
		this.checkWerbungTelefon.CheckedChanged += new System.EventHandler(this.checkWerbungPost_CheckedChanged);
		// 
		// tbTelefon
		// 
		this.tbTelefon.Location = new System.Drawing.Point(15, 35);
		this.tbTelefon.MaxLength = 50;
		this.tbTelefon.Name = "tbTelefon";
		this.tbTelefon.Size = new System.Drawing.Size(260, 25);
		this.tbTelefon.TabIndex = 30;
		this.tbTelefon.TextChanged += new System.EventHandler(this.tbAnrede_TextChanged);
		// 
		// label18
		// 
		this.label18.AutoSize = true;
		this.label18.Location = new System.Drawing.Point(12, 15);
		this.label18.Name = "label18";
		this.label18.Size = new System.Drawing.Size(53, 17);
		this.label18.TabIndex = 31;
		this.label18.Text = "Telefon:";
		// 
		// uiPanelMerkmale
		// 
		this.uiPanelMerkmale.InnerContainer = this.uiPanel13Container;
		this.uiPanelMerkmale.Location = new System.Drawing.Point(0, 0);
		this.uiPanelMerkmale.Name = "uiPanelMerkmale";
		this.uiPanelMerkmale.Size = new System.Drawing.Size(309, 585);
		this.uiPanelMerkmale.TabIndex = 4;
		this.uiPanelMerkmale.Text = "Merkmale";
		// 
		// uiPanel13Container
		// 
		this.uiPanel13Container.Controls.Add(this.tvMerkmale);
		this.uiPanel13Container.Location = new System.Drawing.Point(1, 25);
		this.uiPanel13Container.Name = "uiPanel13Container";
		this.uiPanel13Container.Size = new System.Drawing.Size(307, 560);
		this.uiPanel13Container.TabIndex = 0;
		// 
		// tvMerkmale
		// 
		this.tvMerkmale.CheckBoxes = true;
		this.tvMerkmale.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tvMerkmale.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.tvMerkmale.FullRowSelect = true;
		this.tvMerkmale.Location = new System.Drawing.Point(0, 0);
		this.tvMerkmale.Name = "tvMerkmale";
		this.tvMerkmale.Size = new System.Drawing.Size(307, 560);
		this.tvMerkmale.TabIndex = 2;
		this.tvMerkmale.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvMerkmale_NodeMouseClick);
		// 
		// uiPanelHistorie
		// 
		this.uiPanelHistorie.InnerContainer = this.uiPanel6Container;
		this.uiPanelHistorie.Location = new System.Drawing.Point(0, 0);
		this.uiPanelHistorie.Name = "uiPanelHistorie";
		this.uiPanelHistorie.Size = new System.Drawing.Size(309, 585);
		this.uiPanelHistorie.TabIndex = 4;
		this.uiPanelHistorie.Text = "Historie";
		// 
		// uiPanel6Container
		// 
		this.uiPanel6Container.Controls.Add(this.btnHistorieEventLink);
		this.uiPanel6Container.Controls.Add(this.btnHistorieEventDelete);
		this.uiPanel6Container.Controls.Add(this.panelHistorieeventnotiz);
		this.uiPanel6Container.Controls.Add(this.lvHistorie);
		this.uiPanel6Container.Controls.Add(this.toolStrip2);
		this.uiPanel6Container.Location = new System.Drawing.Point(1, 25);
		this.uiPanel6Container.Name = "uiPanel6Container";
		this.uiPanel6Container.Size = new System.Drawing.Size(307, 560);
		this.uiPanel6Container.TabIndex = 0;
		// 
		// btnHistorieEventLink
		// 
		this.btnHistorieEventLink.Image = ((System.Drawing.Image)(resources.GetObject("btnHistorieEventLink.Image")));
		this.btnHistorieEventLink.Location = new System.Drawing.Point(232, 392);
		this.btnHistorieEventLink.Name = "btnHistorieEventLink";
		this.btnHistorieEventLink.Size = new System.Drawing.Size(30, 27);
		this.btnHistorieEventLink.TabIndex = 50;
		this.btnHistorieEventLink.UseVisualStyleBackColor = false;
		this.btnHistorieEventLink.Visible = false;
		this.btnHistorieEventLink.Click += new System.EventHandler(this.btnHistorieEventLink_Click);
		// 
		// btnHistorieEventDelete
		// 
		this.btnHistorieEventDelete.BackColor = System.Drawing.Color.Red;
		this.btnHistorieEventDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnHistorieEventDelete.Image")));
		this.btnHistorieEventDelete.Location = new System.Drawing.Point(264, 392);
		this.btnHistorieEventDelete.Name = "btnHistorieEventDelete";
		this.btnHistorieEventDelete.Size = new System.Drawing.Size(30, 27);
		this.btnHistorieEventDelete.TabIndex = 49;
		this.btnHistorieEventDelete.UseVisualStyleBackColor = false;
		this.btnHistorieEventDelete.Visible = false;
		this.btnHistorieEventDelete.Click += new System.EventHandler(this.btnHistorieEventDelete_Click);
		// 
		// panelHistorieeventnotiz
		// 
		this.panelHistorieeventnotiz.Controls.Add(this.btnHistorieeventSpeichern);
		this.panelHistorieeventnotiz.Controls.Add(this.tbHistorieEventText);
		this.panelHistorieeventnotiz.Dock = System.Windows.Forms.DockStyle.Top;
		this.panelHistorieeventnotiz.Location = new System.Drawing.Point(0, 25);
		this.panelHistorieeventnotiz.Name = "panelHistorieeventnotiz";
		this.panelHistorieeventnotiz.Size = new System.Drawing.Size(307, 350);
		this.panelHistorieeventnotiz.TabIndex = 47;
		this.panelHistorieeventnotiz.Visible = false;
		// 
		// btnHistorieeventSpeichern
		// 
		this.btnHistorieeventSpeichern.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.btnHistorieeventSpeichern.Location = new System.Drawing.Point(0, 317);
		this.btnHistorieeventSpeichern.Name = "btnHistorieeventSpeichern";
		this.btnHistorieeventSpeichern.Size = new System.Drawing.Size(307, 33);
		this.btnHistorieeventSpeichern.TabIndex = 1;
		this.btnHistorieeventSpeichern.Text = "Speichern";
		this.btnHistorieeventSpeichern.UseVisualStyleBackColor = true;
		this.btnHistorieeventSpeichern.Click += new System.EventHandler(this.btnHistorieeventSpeichern_Click);
		// 
		// tbHistorieEventText
		// 
		this.tbHistorieEventText.Dock = System.Windows.Forms.DockStyle.Top;
		this.tbHistorieEventText.Location = new System.Drawing.Point(0, 0);
		this.tbHistorieEventText.Multiline = true;
		this.tbHistorieEventText.Name = "tbHistorieEventText";
		this.tbHistorieEventText.Size = new System.Drawing.Size(307, 322);
		this.tbHistorieEventText.TabIndex = 0;
		// 
		// lvHistorie
		// 
		this.lvHistorie.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDatum,
            this.colEvent,
            this.colHistAktion,
            this.colHistAktion2});
		this.lvHistorie.Dock = System.Windows.Forms.DockStyle.Fill;
		this.lvHistorie.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lvHistorie.FullRowSelect = true;
		this.lvHistorie.GridLines = true;
		this.lvHistorie.HideSelection = false;
		this.lvHistorie.Location = new System.Drawing.Point(0, 25);
		this.lvHistorie.Name = "lvHistorie";
		this.lvHistorie.ShowItemToolTips = true;
		this.lvHistorie.Size = new System.Drawing.Size(307, 535);
		this.lvHistorie.TabIndex = 46;
		this.lvHistorie.UseCompatibleStateImageBehavior = false;
		this.lvHistorie.View = System.Windows.Forms.View.Details;
		this.lvHistorie.SelectedIndexChanged += new System.EventHandler(this.lvHistorie_SelectedIndexChanged);
		this.lvHistorie.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvHistorie_MouseClick);
		this.lvHistorie.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvHistorie_MouseDoubleClick);
		this.lvHistorie.Resize += new System.EventHandler(this.lvHistorie_Resize);
		// 
		// colDatum
		// 
		this.colDatum.Text = "Datum";
		this.colDatum.Width = 110;
		// 
		// colEvent
		// 
		this.colEvent.Text = "Event";
		this.colEvent.Width = 120;
		// 
		// colHistAktion
		// 
		this.colHistAktion.Text = "";
		this.colHistAktion.Width = 30;
		// 
		// colHistAktion2
		// 
		this.colHistAktion2.Text = "";
		this.colHistAktion2.Width = 30;
		// 
		// toolStrip2
		// 
		this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstbHistorieDatum,
            this.tscbHistorieevents,
            this.toolStripSeparator2,
            this.tsbtnHistorieEintragen,
            this.toolStripSeparator3});
		this.toolStrip2.Location = new System.Drawing.Point(0, 0);
		this.toolStrip2.Name = "toolStrip2";
		this.toolStrip2.Size = new System.Drawing.Size(307, 25);
		this.toolStrip2.TabIndex = 45;
		this.toolStrip2.Resize += new System.EventHandler(this.toolStrip2_Resize);
		// 
		// tstbHistorieDatum
		// 
		this.tstbHistorieDatum.Font = new System.Drawing.Font("Segoe UI", 9F);
		this.tstbHistorieDatum.MaxLength = 20;
		this.tstbHistorieDatum.Name = "tstbHistorieDatum";
		this.tstbHistorieDatum.Size = new System.Drawing.Size(90, 25);
		this.tstbHistorieDatum.Text = "01.01.1990 12:00";
		// 
		// tscbHistorieevents
		// 
		this.tscbHistorieevents.AutoSize = false;
		this.tscbHistorieevents.Name = "tscbHistorieevents";
		this.tscbHistorieevents.Size = new System.Drawing.Size(130, 23);
		// 
		// toolStripSeparator2
		// 
		this.toolStripSeparator2.Name = "toolStripSeparator2";
		this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
		// 
		// tsbtnHistorieEintragen
		// 
		this.tsbtnHistorieEintragen.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tsbtnHistorieEintragen.Name = "tsbtnHistorieEintragen";
		this.tsbtnHistorieEintragen.Size = new System.Drawing.Size(61, 22);
		this.tsbtnHistorieEintragen.Text = "Eintragen";
		this.tsbtnHistorieEintragen.Click += new System.EventHandler(this.tsbtnHistorieEintragen_Click);
		// 
		// toolStripSeparator3
		// 
		this.toolStripSeparator3.Name = "toolStripSeparator3";
		this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
		// 
		// uiPanelCleverReach
		// 
		this.uiPanelCleverReach.InnerContainer = this.uiPanel15Container;
		this.uiPanelCleverReach.Location = new System.Drawing.Point(0, 0);
		this.uiPanelCleverReach.Name = "uiPanelCleverReach";
		this.uiPanelCleverReach.Size = new System.Drawing.Size(309, 585);
		this.uiPanelCleverReach.TabIndex = 4;
		this.uiPanelCleverReach.Text = "CleverReach";
		// 
		// uiPanel15Container
		// 
		this.uiPanel15Container.Controls.Add(this.lvCleverReach);
		this.uiPanel15Container.Controls.Add(this.toolStrip4);
		this.uiPanel15Container.Location = new System.Drawing.Point(1, 25);
		this.uiPanel15Container.Name = "uiPanel15Container";
		this.uiPanel15Container.Size = new System.Drawing.Size(307, 560);
		this.uiPanel15Container.TabIndex = 0;
		// 
		// lvCleverReach
		// 
		this.lvCleverReach.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCRGruppeBez});
		this.lvCleverReach.Dock = System.Windows.Forms.DockStyle.Fill;
		this.lvCleverReach.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lvCleverReach.FullRowSelect = true;
		this.lvCleverReach.GridLines = true;
		this.lvCleverReach.HideSelection = false;
		this.lvCleverReach.Location = new System.Drawing.Point(0, 25);
		this.lvCleverReach.Name = "lvCleverReach";
		this.lvCleverReach.Size = new System.Drawing.Size(307, 535);
		this.lvCleverReach.SmallImageList = this.imageList1;
		this.lvCleverReach.TabIndex = 2;
		this.lvCleverReach.UseCompatibleStateImageBehavior = false;
		this.lvCleverReach.View = System.Windows.Forms.View.Details;
		this.lvCleverReach.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvCleverReach_MouseDoubleClick);
		// 
		// colCRGruppeBez
		// 
		this.colCRGruppeBez.Text = "Gruppe";
		this.colCRGruppeBez.Width = 280;
		// 
		// toolStrip4
		// 
		this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnInCRAllenGruppenEintragen,
            this.toolStripSeparator6,
            this.tsbtnCRSync,
            this.toolStripSeparator7,
            this.tsbtnInCRAllenGruppenLoeschen,
            this.toolStripSeparator8});
		this.toolStrip4.Location = new System.Drawing.Point(0, 0);
		this.toolStrip4.Name = "toolStrip4";
		this.toolStrip4.Size = new System.Drawing.Size(307, 25);
		this.toolStrip4.TabIndex = 1;
		this.toolStrip4.Text = "toolStrip4";
		// 
		// tsbtnInCRAllenGruppenEintragen
		// 
		this.tsbtnInCRAllenGruppenEintragen.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnInCRAllenGruppenEintragen.Image")));
		this.tsbtnInCRAllenGruppenEintragen.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tsbtnInCRAllenGruppenEintragen.Name = "tsbtnInCRAllenGruppenEintragen";
		this.tsbtnInCRAllenGruppenEintragen.Size = new System.Drawing.Size(65, 22);
		this.tsbtnInCRAllenGruppenEintragen.Text = "In allen";
		this.tsbtnInCRAllenGruppenEintragen.Click += new System.EventHandler(this.tsbtnInCRAllenGruppenEintragen_Click);
		// 
		// toolStripSeparator6
		// 
		this.toolStripSeparator6.Name = "toolStripSeparator6";
		this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
		// 
		// tsbtnCRSync
		// 
		this.tsbtnCRSync.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnCRSync.Image")));
		this.tsbtnCRSync.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tsbtnCRSync.Name = "tsbtnCRSync";
		this.tsbtnCRSync.Size = new System.Drawing.Size(121, 22);
		this.tsbtnCRSync.Text = "Man. Daten-Sync.";
		this.tsbtnCRSync.Click += new System.EventHandler(this.tsbtnCRSync_Click);
		// 
		// toolStripSeparator7
		// 
		this.toolStripSeparator7.Name = "toolStripSeparator7";
		this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
		// 
		// tsbtnInCRAllenGruppenLoeschen
		// 
		this.tsbtnInCRAllenGruppenLoeschen.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnInCRAllenGruppenLoeschen.Image")));
		this.tsbtnInCRAllenGruppenLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tsbtnInCRAllenGruppenLoeschen.Name = "tsbtnInCRAllenGruppenLoeschen";
		this.tsbtnInCRAllenGruppenLoeschen.Size = new System.Drawing.Size(72, 22);
		this.tsbtnInCRAllenGruppenLoeschen.Text = "In keiner";
		this.tsbtnInCRAllenGruppenLoeschen.Click += new System.EventHandler(this.tsbtnInCRAllenGruppenLoeschen_Click);
		// 
		// toolStripSeparator8
		// 
		this.toolStripSeparator8.Name = "toolStripSeparator8";
		this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
		// 
		// timerHistorieDatum
		// 
		this.timerHistorieDatum.Enabled = true;
		this.timerHistorieDatum.Interval = 60000;
		this.timerHistorieDatum.Tick += new System.EventHandler(this.timerHistorieDatum_Tick);
		// 
		// timerBerechtiugungscheck
		// 
		this.timerBerechtiugungscheck.Enabled = true;
		this.timerBerechtiugungscheck.Interval = 200;
		this.timerBerechtiugungscheck.Tick += new System.EventHandler(this.timerBerechtiugungscheck_Tick);
		// 
		// uiPanel6
		// 
		this.uiPanel6.Location = new System.Drawing.Point(3, 3);
		this.uiPanel6.Name = "uiPanel6";
		this.uiPanel6.Size = new System.Drawing.Size(200, 256);
		this.uiPanel6.TabIndex = 4;
		this.uiPanel6.Text = "Panel 6";
		// 
		// uiPanel9
		// 
		this.uiPanel9.Location = new System.Drawing.Point(3, 3);
		this.uiPanel9.Name = "uiPanel9";
		this.uiPanel9.Size = new System.Drawing.Size(200, 256);
		this.uiPanel9.TabIndex = 4;
		this.uiPanel9.Text = "Panel 9";
		// 
		// uiPanel10
		// 
		this.uiPanel10.Location = new System.Drawing.Point(3, 3);
		this.uiPanel10.Name = "uiPanel10";
		this.uiPanel10.Size = new System.Drawing.Size(200, 256);
		this.uiPanel10.TabIndex = 4;
		this.uiPanel10.Text = "Panel 10";
		// 
		// uiPanel12
		// 
		this.uiPanel12.Location = new System.Drawing.Point(3, 3);
		this.uiPanel12.Name = "uiPanel12";
		this.uiPanel12.Size = new System.Drawing.Size(200, 256);
		this.uiPanel12.TabIndex = 4;
		this.uiPanel12.Text = "Panel 12";
		// 
		// uiPanel13
		// 
		this.uiPanel13.Location = new System.Drawing.Point(3, 3);
		this.uiPanel13.Name = "uiPanel13";
		this.uiPanel13.Size = new System.Drawing.Size(200, 256);
		this.uiPanel13.TabIndex = 4;
		this.uiPanel13.Text = "Panel 13";
		// 
		// timerGasteingabe
		// 
		this.timerGasteingabe.Interval = 200;
		this.timerGasteingabe.Tick += new System.EventHandler(this.timerGasteingabe_Tick);
		// 
		// uiPanel14
		// 
		this.uiPanel14.Location = new System.Drawing.Point(3, 3);
		this.uiPanel14.Name = "uiPanel14";
		this.uiPanel14.Size = new System.Drawing.Size(200, 256);
		this.uiPanel14.TabIndex = 4;
		this.uiPanel14.Text = "Panel 14";
		// 
		// timerSetFocus
		// 
		this.timerSetFocus.Interval = 200;
		this.timerSetFocus.Tick += new System.EventHandler(this.timerSetFocus_Tick);
		// 
		// errorProvider1
		// 
		this.errorProvider1.ContainerControl = this;
		// 
		// Gastdaten
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnAbbruch;
		this.ClientSize = new System.Drawing.Size(1467, 847);
		this.Controls.Add(this.uiPanel0);
		this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.Name = "Gastdaten";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Gastdaten";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Gastdaten_FormClosing);
		this.Load += new System.EventHandler(this.Gastdaten_Load);
		((System.ComponentModel.ISupportInitialize)(this.uiPanelManager1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.uiPanel0)).EndInit();
		this.uiPanel0.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.uiPanel1)).EndInit();
		this.uiPanel1.ResumeLayout(false);
		this.uiPanel1Container.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.gdBereiche)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.uiPanel2)).EndInit();
		this.uiPanel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.uiPanel7)).EndInit();
		this.uiPanel7.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.uiPanel3)).EndInit();
		this.uiPanel3.ResumeLayout(false);
		this.uiPanel3Container.ResumeLayout(false);
		this.uiPanel3Container.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.uiPanel8)).EndInit();
		this.uiPanel8.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.uiPanelGastSuchen)).EndInit();
		this.uiPanelGastSuchen.ResumeLayout(false);
		this.uiPanel9Container.ResumeLayout(false);
		this.splitContainer1.Panel1.ResumeLayout(false);
		this.splitContainer1.Panel1.PerformLayout();
		this.splitContainer1.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
		this.splitContainer1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.uiPanelGastdaten)).EndInit();
		this.uiPanelGastdaten.ResumeLayout(false);
		this.uiPanel10Container.ResumeLayout(false);
		this.uiPanel10Container.PerformLayout();
		this.groupBox2.ResumeLayout(false);
		this.groupBox2.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.uiPanelGastbeziehungen)).EndInit();
		this.uiPanelGastbeziehungen.ResumeLayout(false);
		this.uiPanel14Container.ResumeLayout(false);
		this.uiPanel14Container.PerformLayout();
		this.panelGastauswahl.ResumeLayout(false);
		this.toolStrip3.ResumeLayout(false);
		this.toolStrip3.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.uiPanelSchriftverkehr)).EndInit();
		this.uiPanelSchriftverkehr.ResumeLayout(false);
		this.uiPanelSchriftverkehrContainer.ResumeLayout(false);
		this.uiPanelSchriftverkehrContainer.PerformLayout();
		this.toolStrip1.ResumeLayout(false);
		this.toolStrip1.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.uiPanel4)).EndInit();
		this.uiPanel4.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.uiPanel5)).EndInit();
		this.uiPanel5.ResumeLayout(false);
		this.uiPanel5Container.ResumeLayout(false);
		this.uiPanel5Container.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.uiPanel11)).EndInit();
		this.uiPanel11.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.uiPanelKontaktinformationen)).EndInit();
		this.uiPanelKontaktinformationen.ResumeLayout(false);
		this.uiPanel12Container.ResumeLayout(false);
		this.uiPanel12Container.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.uiPanelMerkmale)).EndInit();
		this.uiPanelMerkmale.ResumeLayout(false);
		this.uiPanel13Container.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.uiPanelHistorie)).EndInit();
		this.uiPanelHistorie.ResumeLayout(false);
		this.uiPanel6Container.ResumeLayout(false);
		this.uiPanel6Container.PerformLayout();
		this.panelHistorieeventnotiz.ResumeLayout(false);
		this.panelHistorieeventnotiz.PerformLayout();
		this.toolStrip2.ResumeLayout(false);
		this.toolStrip2.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.uiPanelCleverReach)).EndInit();
		this.uiPanelCleverReach.ResumeLayout(false);
		this.uiPanel15Container.ResumeLayout(false);
		this.uiPanel15Container.PerformLayout();
		this.toolStrip4.ResumeLayout(false);
		this.toolStrip4.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.uiPanel6)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.uiPanel9)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.uiPanel10)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.uiPanel12)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.uiPanel13)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.uiPanel14)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
		this.ResumeLayout(false);
	}
}
}
