namespace myAccomodation
{
    partial class RechnungErfassen
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RechnungErfassen));
            this.uiPanelManager1 = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.uiPanelGastSuchen = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel7Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.lvGastdaten = new System.Windows.Forms.ListView();
            this.colGastName = new System.Windows.Forms.ColumnHeader();
            this.colGastStrasse = new System.Windows.Forms.ColumnHeader();
            this.colGastPlz = new System.Windows.Forms.ColumnHeader();
            this.colGastOrt = new System.Windows.Forms.ColumnHeader();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tstbGastNameSuche = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnGastSuchen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.uiPanelRechnungSuchen = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanelRechnungSuchenContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.lvRechnungen = new System.Windows.Forms.ListView();
            this.colRechNr = new System.Windows.Forms.ColumnHeader();
            this.colRechEmpf = new System.Windows.Forms.ColumnHeader();
            this.colRechDatum = new System.Windows.Forms.ColumnHeader();
            this.colRechBetrag = new System.Windows.Forms.ColumnHeader();
            this.colRechStatus = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip6 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel10 = new System.Windows.Forms.ToolStripLabel();
            this.tstbBuchId = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.tstbReJahr = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.tstbReNrSuche = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.tstbRechEmpfSuche = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel12 = new System.Windows.Forms.ToolStripLabel();
            this.tbReDatum = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator33 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel13 = new System.Windows.Forms.ToolStripLabel();
            this.tbReBetrag = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator34 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnRechnungSuchen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.uiPanel0 = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.uiPanel1 = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.uiPanelBuchungsliste = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel4Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.labelGastname = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnAllePositionenVerrechnen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.lvBuchungsliste = new System.Windows.Forms.ListView();
            this.colBuchlistePosArt = new System.Windows.Forms.ColumnHeader();
            this.colBuchlisteLeistung = new System.Windows.Forms.ColumnHeader();
            this.colBuchlistePosBeschreibung = new System.Windows.Forms.ColumnHeader();
            this.colBuchlisteAnzahl = new System.Windows.Forms.ColumnHeader();
            this.colBuchlisteEPreis = new System.Windows.Forms.ColumnHeader();
            this.colBuchlisteGPreis = new System.Windows.Forms.ColumnHeader();
            this.colBuchlisteAktion = new System.Windows.Forms.ColumnHeader();
            this.uiPanel2 = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.uiPanelKopfdaten = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel5Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.tbSteuerNr = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnOrtdatenClose = new System.Windows.Forms.Button();
            this.lbOrtauswahl = new System.Windows.Forms.ListBox();
            this.tbAdressId = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.toolStrip5 = new System.Windows.Forms.ToolStrip();
            this.tsbtnRechEmpfNeu = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbGastAdresseWaehlen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnZuRechnung2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel8 = new System.Windows.Forms.ToolStripLabel();
            this.tscbReVorlagen2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnRechnungDrucken2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnRechnungAendern2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnStorno2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnRechnungZahlen3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
            this.tbMobil = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.tbEMail = new System.Windows.Forms.TextBox();
            this.tbTelefax = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.tbTelefonAlt = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tbTelefon = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cbAnrede = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.tbAnrede = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.tbOrt = new System.Windows.Forms.TextBox();
            this.cbStaatsangeh = new System.Windows.Forms.ComboBox();
            this.cbLand = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.tbPlz = new System.Windows.Forms.TextBox();
            this.tbStrasse = new System.Windows.Forms.TextBox();
            this.tbNachname = new System.Windows.Forms.TextBox();
            this.tbVorname = new System.Windows.Forms.TextBox();
            this.tbFirma = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.uiPanelPositionen = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanelPositionenContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.btnEditManuellePosition = new System.Windows.Forms.Button();
            this.tbPosBeschreibung2 = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tbGpreis = new System.Windows.Forms.TextBox();
            this.tbEpreis = new System.Windows.Forms.TextBox();
            this.tbAnzahl = new System.Windows.Forms.TextBox();
            this.tbPosBeschreibung = new System.Windows.Forms.TextBox();
            this.cbLeistung = new System.Windows.Forms.ComboBox();
            this.btnPosRabatt = new System.Windows.Forms.Button();
            this.panelRabatt = new System.Windows.Forms.Panel();
            this.tbPosText = new System.Windows.Forms.TextBox();
            this.tbId = new System.Windows.Forms.TextBox();
            this.btnRabattSchliessen = new System.Windows.Forms.Button();
            this.btnRabattSpeichern = new System.Windows.Forms.Button();
            this.rbE = new System.Windows.Forms.RadioButton();
            this.rbP = new System.Windows.Forms.RadioButton();
            this.tbRabattWert = new System.Windows.Forms.TextBox();
            this.labelBetragNeu = new System.Windows.Forms.Label();
            this.labelBetragOrg = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lvRechnungspositionen = new System.Windows.Forms.ListView();
            this.colRePosArt = new System.Windows.Forms.ColumnHeader();
            this.colReLeistung = new System.Windows.Forms.ColumnHeader();
            this.colRePosBeschr = new System.Windows.Forms.ColumnHeader();
            this.colReAnzahl = new System.Windows.Forms.ColumnHeader();
            this.colReEPreis = new System.Windows.Forms.ColumnHeader();
            this.colReGPreis = new System.Windows.Forms.ColumnHeader();
            this.colReAktion = new System.Windows.Forms.ColumnHeader();
            this.colReAktion2 = new System.Windows.Forms.ColumnHeader();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeueRechnung = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.tsLabelReNr = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tscbZahlKonditionen = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator35 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel11 = new System.Windows.Forms.ToolStripLabel();
            this.tbBelegDatum = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnManuellePosition = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnZuRechnung = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tscbReVorlagen = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnRechnungDrucken = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnRechnungAendern = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnStorno = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnRechnungZahlen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            this.uiPanelZusatzinfos = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel3Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.tbZusatzinfo = new System.Windows.Forms.TextBox();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.tsbtnZuRechnung3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel9 = new System.Windows.Forms.ToolStripLabel();
            this.tscbReVorlagen3 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnRechnungDrucken3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnRechnungAendern3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnStorno3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnRechnungZahlen2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
            this.uiPanel4 = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel5 = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel6 = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel7 = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel3 = new Janus.Windows.UI.Dock.UIPanel();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelGastSuchen)).BeginInit();
            this.uiPanelGastSuchen.SuspendLayout();
            this.uiPanel7Container.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelRechnungSuchen)).BeginInit();
            this.uiPanelRechnungSuchen.SuspendLayout();
            this.uiPanelRechnungSuchenContainer.SuspendLayout();
            this.toolStrip6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel0)).BeginInit();
            this.uiPanel0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel1)).BeginInit();
            this.uiPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelBuchungsliste)).BeginInit();
            this.uiPanelBuchungsliste.SuspendLayout();
            this.uiPanel4Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel2)).BeginInit();
            this.uiPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelKopfdaten)).BeginInit();
            this.uiPanelKopfdaten.SuspendLayout();
            this.uiPanel5Container.SuspendLayout();
            this.toolStrip5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelPositionen)).BeginInit();
            this.uiPanelPositionen.SuspendLayout();
            this.uiPanelPositionenContainer.SuspendLayout();
            this.panelRabatt.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelZusatzinfos)).BeginInit();
            this.uiPanelZusatzinfos.SuspendLayout();
            this.uiPanel3Container.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel3)).BeginInit();
            this.SuspendLayout();
            // 
            // uiPanelManager1
            // 
            this.uiPanelManager1.ContainerControl = this;
            this.uiPanelManager1.OfficeColorScheme = Janus.Windows.UI.OfficeColorScheme.Silver;
            this.uiPanelManager1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            this.uiPanelManager1.PanelClosedChanged += new Janus.Windows.UI.Dock.PanelActionEventHandler(this.uiPanelManager1_PanelClosedChanged);
            this.uiPanelGastSuchen.Id = new System.Guid("b36e0645-b7f9-4864-b1ae-54702d8a80f5");
            this.uiPanelManager1.Panels.Add(this.uiPanelGastSuchen);
            this.uiPanelRechnungSuchen.Id = new System.Guid("f5bcd655-0fa8-41bb-91b7-25f6020c9db6");
            this.uiPanelManager1.Panels.Add(this.uiPanelRechnungSuchen);
            this.uiPanel0.Id = new System.Guid("61f390a3-2045-4827-ac91-e8096600d9f2");
            this.uiPanel0.StaticGroup = true;
            this.uiPanel1.Id = new System.Guid("74bb2c81-35bb-4e80-8ace-06a33c818e30");
            this.uiPanel1.StaticGroup = true;
            this.uiPanelBuchungsliste.Id = new System.Guid("5ea853f9-0de5-4b1c-8159-fa8ca1785c2d");
            this.uiPanel1.Panels.Add(this.uiPanelBuchungsliste);
            this.uiPanel0.Panels.Add(this.uiPanel1);
            this.uiPanel2.Id = new System.Guid("b3a7bd45-3a99-49fa-9110-d472cbb799ad");
            this.uiPanel2.StaticGroup = true;
            this.uiPanelKopfdaten.Id = new System.Guid("f72e5929-0fdc-47ec-9875-ecfdff43adfc");
            this.uiPanel2.Panels.Add(this.uiPanelKopfdaten);
            this.uiPanelPositionen.Id = new System.Guid("63858b90-3df5-49fc-a7e4-f139b2da7239");
            this.uiPanel2.Panels.Add(this.uiPanelPositionen);
            this.uiPanelZusatzinfos.Id = new System.Guid("bd1d5726-ec5f-4be5-9a87-e834c2a5ddf6");
            this.uiPanel2.Panels.Add(this.uiPanelZusatzinfos);
            this.uiPanel0.Panels.Add(this.uiPanel2);
            this.uiPanelManager1.Panels.Add(this.uiPanel0);
            this.uiPanelManager1.BeginPanelInfo();
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("b36e0645-b7f9-4864-b1ae-54702d8a80f5"), Janus.Windows.UI.Dock.PanelDockStyle.Left, new System.Drawing.Size(698, 813), true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("f5bcd655-0fa8-41bb-91b7-25f6020c9db6"), Janus.Windows.UI.Dock.PanelDockStyle.Left, new System.Drawing.Size(722, 813), true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("61f390a3-2045-4827-ac91-e8096600d9f2"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, Janus.Windows.UI.Dock.PanelDockStyle.Fill, true, new System.Drawing.Size(1240, 901), true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("74bb2c81-35bb-4e80-8ace-06a33c818e30"), new System.Guid("61f390a3-2045-4827-ac91-e8096600d9f2"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, 287, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("5ea853f9-0de5-4b1c-8159-fa8ca1785c2d"), new System.Guid("74bb2c81-35bb-4e80-8ace-06a33c818e30"), 1240, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("b3a7bd45-3a99-49fa-9110-d472cbb799ad"), new System.Guid("61f390a3-2045-4827-ac91-e8096600d9f2"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, 610, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("f72e5929-0fdc-47ec-9875-ecfdff43adfc"), new System.Guid("b3a7bd45-3a99-49fa-9110-d472cbb799ad"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("63858b90-3df5-49fc-a7e4-f139b2da7239"), new System.Guid("b3a7bd45-3a99-49fa-9110-d472cbb799ad"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("bd1d5726-ec5f-4be5-9a87-e834c2a5ddf6"), new System.Guid("b3a7bd45-3a99-49fa-9110-d472cbb799ad"), -1, true);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("61f390a3-2045-4827-ac91-e8096600d9f2"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("74bb2c81-35bb-4e80-8ace-06a33c818e30"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("6b53e087-82ce-424a-b000-fd94c5e1223d"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("5ea853f9-0de5-4b1c-8159-fa8ca1785c2d"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("2414d6bf-09b7-414d-85fe-76ebebd80b75"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("b36e0645-b7f9-4864-b1ae-54702d8a80f5"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("b3a7bd45-3a99-49fa-9110-d472cbb799ad"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("f72e5929-0fdc-47ec-9875-ecfdff43adfc"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("5f1f1adc-449d-4a42-9a7e-0e40bac28101"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("63858b90-3df5-49fc-a7e4-f139b2da7239"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("bd1d5726-ec5f-4be5-9a87-e834c2a5ddf6"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("f5bcd655-0fa8-41bb-91b7-25f6020c9db6"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.EndPanelInfo();
            // 
            // uiPanelGastSuchen
            // 
            this.uiPanelGastSuchen.AutoHide = true;
            this.uiPanelGastSuchen.InnerContainer = this.uiPanel7Container;
            this.uiPanelGastSuchen.Location = new System.Drawing.Point(3, 3);
            this.uiPanelGastSuchen.Name = "uiPanelGastSuchen";
            this.uiPanelGastSuchen.Size = new System.Drawing.Size(698, 813);
            this.uiPanelGastSuchen.TabIndex = 4;
            this.uiPanelGastSuchen.Text = "Gast suchen / auswählen";
            // 
            // uiPanel7Container
            // 
            this.uiPanel7Container.Controls.Add(this.lvGastdaten);
            this.uiPanel7Container.Controls.Add(this.toolStrip2);
            this.uiPanel7Container.Location = new System.Drawing.Point(1, 23);
            this.uiPanel7Container.Name = "uiPanel7Container";
            this.uiPanel7Container.Size = new System.Drawing.Size(692, 789);
            this.uiPanel7Container.TabIndex = 0;
            // 
            // lvGastdaten
            // 
            this.lvGastdaten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colGastName,
            this.colGastStrasse,
            this.colGastPlz,
            this.colGastOrt});
            this.lvGastdaten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvGastdaten.FullRowSelect = true;
            this.lvGastdaten.HideSelection = false;
            this.lvGastdaten.Location = new System.Drawing.Point(0, 25);
            this.lvGastdaten.Name = "lvGastdaten";
            this.lvGastdaten.Size = new System.Drawing.Size(692, 764);
            this.lvGastdaten.TabIndex = 6;
            this.lvGastdaten.UseCompatibleStateImageBehavior = false;
            this.lvGastdaten.View = System.Windows.Forms.View.Details;
            this.lvGastdaten.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvGastdaten_MouseDoubleClick);
            // 
            // colGastName
            // 
            this.colGastName.Text = "Gastname";
            this.colGastName.Width = 250;
            // 
            // colGastStrasse
            // 
            this.colGastStrasse.Text = "Straße";
            this.colGastStrasse.Width = 201;
            // 
            // colGastPlz
            // 
            this.colGastPlz.Text = "Plz";
            // 
            // colGastOrt
            // 
            this.colGastOrt.Text = "Ort";
            this.colGastOrt.Width = 150;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tstbGastNameSuche,
            this.toolStripSeparator1,
            this.tsbtnGastSuchen,
            this.toolStripSeparator2});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(692, 25);
            this.toolStrip2.TabIndex = 5;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(74, 22);
            this.toolStripLabel1.Text = "Gast suchen:";
            // 
            // tstbGastNameSuche
            // 
            this.tstbGastNameSuche.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tstbGastNameSuche.Name = "tstbGastNameSuche";
            this.tstbGastNameSuche.Size = new System.Drawing.Size(250, 25);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnGastSuchen
            // 
            this.tsbtnGastSuchen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnGastSuchen.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnGastSuchen.Image")));
            this.tsbtnGastSuchen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnGastSuchen.Name = "tsbtnGastSuchen";
            this.tsbtnGastSuchen.Size = new System.Drawing.Size(50, 22);
            this.tsbtnGastSuchen.Text = "Suchen";
            this.tsbtnGastSuchen.Click += new System.EventHandler(this.tsbtnGastSuchen_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // uiPanelRechnungSuchen
            // 
            this.uiPanelRechnungSuchen.AutoHide = true;
            this.uiPanelRechnungSuchen.InnerContainer = this.uiPanelRechnungSuchenContainer;
            this.uiPanelRechnungSuchen.Location = new System.Drawing.Point(701, 3);
            this.uiPanelRechnungSuchen.Name = "uiPanelRechnungSuchen";
            this.uiPanelRechnungSuchen.Size = new System.Drawing.Size(722, 813);
            this.uiPanelRechnungSuchen.TabIndex = 4;
            this.uiPanelRechnungSuchen.Text = "Rechnung suchen / auswählen";
            // 
            // uiPanelRechnungSuchenContainer
            // 
            this.uiPanelRechnungSuchenContainer.Controls.Add(this.lvRechnungen);
            this.uiPanelRechnungSuchenContainer.Controls.Add(this.toolStrip6);
            this.uiPanelRechnungSuchenContainer.Location = new System.Drawing.Point(1, 23);
            this.uiPanelRechnungSuchenContainer.Name = "uiPanelRechnungSuchenContainer";
            this.uiPanelRechnungSuchenContainer.Size = new System.Drawing.Size(716, 789);
            this.uiPanelRechnungSuchenContainer.TabIndex = 0;
            // 
            // lvRechnungen
            // 
            this.lvRechnungen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colRechNr,
            this.colRechEmpf,
            this.colRechDatum,
            this.colRechBetrag,
            this.colRechStatus});
            this.lvRechnungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvRechnungen.FullRowSelect = true;
            this.lvRechnungen.HideSelection = false;
            this.lvRechnungen.Location = new System.Drawing.Point(0, 25);
            this.lvRechnungen.Name = "lvRechnungen";
            this.lvRechnungen.Size = new System.Drawing.Size(716, 764);
            this.lvRechnungen.SmallImageList = this.imageList1;
            this.lvRechnungen.TabIndex = 2;
            this.lvRechnungen.UseCompatibleStateImageBehavior = false;
            this.lvRechnungen.View = System.Windows.Forms.View.Details;
            this.lvRechnungen.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvRechnungen_ColumnClick);
            this.lvRechnungen.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvRechnungen_MouseDoubleClick);
            // 
            // colRechNr
            // 
            this.colRechNr.Text = "Rech.Nr.";
            this.colRechNr.Width = 100;
            // 
            // colRechEmpf
            // 
            this.colRechEmpf.Text = "Rechnungsempfänger";
            this.colRechEmpf.Width = 230;
            // 
            // colRechDatum
            // 
            this.colRechDatum.Text = "Beleg-Datum";
            this.colRechDatum.Width = 90;
            // 
            // colRechBetrag
            // 
            this.colRechBetrag.Text = "Brutto Betrag";
            this.colRechBetrag.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colRechBetrag.Width = 100;
            // 
            // colRechStatus
            // 
            this.colRechStatus.Text = "Status";
            this.colRechStatus.Width = 80;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "dsaktuell.png");
            this.imageList1.Images.SetKeyName(1, "dsrcv.png");
            // 
            // toolStrip6
            // 
            this.toolStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel10,
            this.tstbBuchId,
            this.toolStripLabel7,
            this.tstbReJahr,
            this.toolStripSeparator15,
            this.toolStripLabel6,
            this.tstbReNrSuche,
            this.toolStripSeparator12,
            this.toolStripLabel5,
            this.tstbRechEmpfSuche,
            this.toolStripSeparator10,
            this.toolStripLabel12,
            this.tbReDatum,
            this.toolStripSeparator33,
            this.toolStripLabel13,
            this.tbReBetrag,
            this.toolStripSeparator34,
            this.tsbtnRechnungSuchen,
            this.toolStripSeparator11});
            this.toolStrip6.Location = new System.Drawing.Point(0, 0);
            this.toolStrip6.Name = "toolStrip6";
            this.toolStrip6.Size = new System.Drawing.Size(716, 25);
            this.toolStrip6.TabIndex = 1;
            this.toolStrip6.Text = "toolStrip6";
            // 
            // toolStripLabel10
            // 
            this.toolStripLabel10.Name = "toolStripLabel10";
            this.toolStripLabel10.Size = new System.Drawing.Size(49, 22);
            this.toolStripLabel10.Text = "Buch-Id";
            // 
            // tstbBuchId
            // 
            this.tstbBuchId.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tstbBuchId.Name = "tstbBuchId";
            this.tstbBuchId.Size = new System.Drawing.Size(45, 25);
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new System.Drawing.Size(28, 22);
            this.toolStripLabel7.Text = "Jahr";
            // 
            // tstbReJahr
            // 
            this.tstbReJahr.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tstbReJahr.Name = "tstbReJahr";
            this.tstbReJahr.Size = new System.Drawing.Size(45, 25);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(39, 22);
            this.toolStripLabel6.Text = "Re.Nr.";
            // 
            // tstbReNrSuche
            // 
            this.tstbReNrSuche.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tstbReNrSuche.Name = "tstbReNrSuche";
            this.tstbReNrSuche.Size = new System.Drawing.Size(60, 25);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(38, 22);
            this.toolStripLabel5.Text = "Empf.";
            // 
            // tstbRechEmpfSuche
            // 
            this.tstbRechEmpfSuche.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tstbRechEmpfSuche.MaxLength = 110;
            this.tstbRechEmpfSuche.Name = "tstbRechEmpfSuche";
            this.tstbRechEmpfSuche.Size = new System.Drawing.Size(100, 25);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel12
            // 
            this.toolStripLabel12.Name = "toolStripLabel12";
            this.toolStripLabel12.Size = new System.Drawing.Size(25, 22);
            this.toolStripLabel12.Text = "Dat";
            // 
            // tbReDatum
            // 
            this.tbReDatum.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tbReDatum.MaxLength = 10;
            this.tbReDatum.Name = "tbReDatum";
            this.tbReDatum.Size = new System.Drawing.Size(60, 25);
            // 
            // toolStripSeparator33
            // 
            this.toolStripSeparator33.Name = "toolStripSeparator33";
            this.toolStripSeparator33.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel13
            // 
            this.toolStripLabel13.Name = "toolStripLabel13";
            this.toolStripLabel13.Size = new System.Drawing.Size(41, 22);
            this.toolStripLabel13.Text = "Betrag";
            // 
            // tbReBetrag
            // 
            this.tbReBetrag.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tbReBetrag.MaxLength = 10;
            this.tbReBetrag.Name = "tbReBetrag";
            this.tbReBetrag.Size = new System.Drawing.Size(60, 25);
            // 
            // toolStripSeparator34
            // 
            this.toolStripSeparator34.Name = "toolStripSeparator34";
            this.toolStripSeparator34.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnRechnungSuchen
            // 
            this.tsbtnRechnungSuchen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnRechnungSuchen.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsbtnRechnungSuchen.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnRechnungSuchen.Image")));
            this.tsbtnRechnungSuchen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRechnungSuchen.Name = "tsbtnRechnungSuchen";
            this.tsbtnRechnungSuchen.Size = new System.Drawing.Size(52, 22);
            this.tsbtnRechnungSuchen.Text = "Suchen";
            this.tsbtnRechnungSuchen.Click += new System.EventHandler(this.tsbtnRechnungSuchen_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // uiPanel0
            // 
            this.uiPanel0.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanel0.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanel0.Location = new System.Drawing.Point(32, 3);
            this.uiPanel0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uiPanel0.Name = "uiPanel0";
            this.uiPanel0.Size = new System.Drawing.Size(1240, 901);
            this.uiPanel0.TabIndex = 4;
            this.uiPanel0.Text = "Panel 0";
            // 
            // uiPanel1
            // 
            this.uiPanel1.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanel1.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles;
            this.uiPanel1.Location = new System.Drawing.Point(0, 0);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(1240, 287);
            this.uiPanel1.TabIndex = 4;
            this.uiPanel1.Text = "Panel 1";
            // 
            // uiPanelBuchungsliste
            // 
            this.uiPanelBuchungsliste.InnerContainer = this.uiPanel4Container;
            this.uiPanelBuchungsliste.Location = new System.Drawing.Point(0, 0);
            this.uiPanelBuchungsliste.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uiPanelBuchungsliste.Name = "uiPanelBuchungsliste";
            this.uiPanelBuchungsliste.Size = new System.Drawing.Size(1240, 287);
            this.uiPanelBuchungsliste.TabIndex = 4;
            this.uiPanelBuchungsliste.Text = "Buchungsliste";
            // 
            // uiPanel4Container
            // 
            this.uiPanel4Container.Controls.Add(this.splitContainer3);
            this.uiPanel4Container.Location = new System.Drawing.Point(1, 24);
            this.uiPanel4Container.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uiPanel4Container.Name = "uiPanel4Container";
            this.uiPanel4Container.Size = new System.Drawing.Size(1238, 262);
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
            this.splitContainer3.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.lvBuchungsliste);
            this.splitContainer3.Size = new System.Drawing.Size(1238, 262);
            this.splitContainer3.SplitterDistance = 28;
            this.splitContainer3.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel3,
            this.labelGastname,
            this.toolStripSeparator3,
            this.tsbtnAllePositionenVerrechnen,
            this.toolStripSeparator4});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1238, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(33, 22);
            this.toolStripLabel3.Text = "Gast:";
            // 
            // labelGastname
            // 
            this.labelGastname.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGastname.Name = "labelGastname";
            this.labelGastname.Size = new System.Drawing.Size(79, 22);
            this.labelGastname.Text = "<Gastname>";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnAllePositionenVerrechnen
            // 
            this.tsbtnAllePositionenVerrechnen.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAllePositionenVerrechnen.Image")));
            this.tsbtnAllePositionenVerrechnen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAllePositionenVerrechnen.Name = "tsbtnAllePositionenVerrechnen";
            this.tsbtnAllePositionenVerrechnen.Size = new System.Drawing.Size(247, 22);
            this.tsbtnAllePositionenVerrechnen.Text = "Alle Positionen in Rechnung übernehmen";
            this.tsbtnAllePositionenVerrechnen.Click += new System.EventHandler(this.tsbtnAllePositionenVerrechnen_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // lvBuchungsliste
            // 
            this.lvBuchungsliste.AllowDrop = true;
            this.lvBuchungsliste.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colBuchlistePosArt,
            this.colBuchlisteLeistung,
            this.colBuchlistePosBeschreibung,
            this.colBuchlisteAnzahl,
            this.colBuchlisteEPreis,
            this.colBuchlisteGPreis,
            this.colBuchlisteAktion});
            this.lvBuchungsliste.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvBuchungsliste.FullRowSelect = true;
            this.lvBuchungsliste.GridLines = true;
            this.lvBuchungsliste.HideSelection = false;
            this.lvBuchungsliste.Location = new System.Drawing.Point(0, 0);
            this.lvBuchungsliste.Name = "lvBuchungsliste";
            this.lvBuchungsliste.Size = new System.Drawing.Size(1238, 230);
            this.lvBuchungsliste.TabIndex = 1;
            this.lvBuchungsliste.UseCompatibleStateImageBehavior = false;
            this.lvBuchungsliste.View = System.Windows.Forms.View.Details;
            this.lvBuchungsliste.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvBuchungsliste_ItemDrag);
            this.lvBuchungsliste.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvBuchungsliste_DragDrop);
            this.lvBuchungsliste.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvBuchungsliste_DragEnter);
            this.lvBuchungsliste.DragOver += new System.Windows.Forms.DragEventHandler(this.lvBuchungsliste_DragOver);
            // 
            // colBuchlistePosArt
            // 
            this.colBuchlistePosArt.Text = "Pos. Art.";
            this.colBuchlistePosArt.Width = 140;
            // 
            // colBuchlisteLeistung
            // 
            this.colBuchlisteLeistung.Text = "Leistung";
            this.colBuchlisteLeistung.Width = 350;
            // 
            // colBuchlistePosBeschreibung
            // 
            this.colBuchlistePosBeschreibung.Text = "Pos. Beschreibung";
            this.colBuchlistePosBeschreibung.Width = 440;
            // 
            // colBuchlisteAnzahl
            // 
            this.colBuchlisteAnzahl.Text = "Anzahl";
            // 
            // colBuchlisteEPreis
            // 
            this.colBuchlisteEPreis.Text = "Einz.Preis";
            this.colBuchlisteEPreis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colBuchlisteEPreis.Width = 100;
            // 
            // colBuchlisteGPreis
            // 
            this.colBuchlisteGPreis.Text = "Ges.Preis";
            this.colBuchlisteGPreis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colBuchlisteGPreis.Width = 100;
            // 
            // colBuchlisteAktion
            // 
            this.colBuchlisteAktion.Text = "";
            this.colBuchlisteAktion.Width = 30;
            // 
            // uiPanel2
            // 
            this.uiPanel2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPanel2.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Tab;
            this.uiPanel2.Location = new System.Drawing.Point(0, 291);
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.SelectedPanel = this.uiPanelKopfdaten;
            this.uiPanel2.Size = new System.Drawing.Size(1240, 610);
            this.uiPanel2.TabIndex = 4;
            this.uiPanel2.Text = "Panel 2";
            // 
            // uiPanelKopfdaten
            // 
            this.uiPanelKopfdaten.InnerContainer = this.uiPanel5Container;
            this.uiPanelKopfdaten.Location = new System.Drawing.Point(0, 0);
            this.uiPanelKopfdaten.Name = "uiPanelKopfdaten";
            this.uiPanelKopfdaten.Size = new System.Drawing.Size(1240, 587);
            this.uiPanelKopfdaten.TabIndex = 4;
            this.uiPanelKopfdaten.Text = "Rechnungsadresse";
            // 
            // uiPanel5Container
            // 
            this.uiPanel5Container.Controls.Add(this.tbSteuerNr);
            this.uiPanel5Container.Controls.Add(this.label5);
            this.uiPanel5Container.Controls.Add(this.btnOrtdatenClose);
            this.uiPanel5Container.Controls.Add(this.lbOrtauswahl);
            this.uiPanel5Container.Controls.Add(this.tbAdressId);
            this.uiPanel5Container.Controls.Add(this.label3);
            this.uiPanel5Container.Controls.Add(this.toolStrip5);
            this.uiPanel5Container.Controls.Add(this.tbMobil);
            this.uiPanel5Container.Controls.Add(this.label27);
            this.uiPanel5Container.Controls.Add(this.tbEMail);
            this.uiPanel5Container.Controls.Add(this.tbTelefax);
            this.uiPanel5Container.Controls.Add(this.label21);
            this.uiPanel5Container.Controls.Add(this.label20);
            this.uiPanel5Container.Controls.Add(this.tbTelefonAlt);
            this.uiPanel5Container.Controls.Add(this.label19);
            this.uiPanel5Container.Controls.Add(this.tbTelefon);
            this.uiPanel5Container.Controls.Add(this.label18);
            this.uiPanel5Container.Controls.Add(this.cbAnrede);
            this.uiPanel5Container.Controls.Add(this.label45);
            this.uiPanel5Container.Controls.Add(this.tbAnrede);
            this.uiPanel5Container.Controls.Add(this.label44);
            this.uiPanel5Container.Controls.Add(this.tbOrt);
            this.uiPanel5Container.Controls.Add(this.cbStaatsangeh);
            this.uiPanel5Container.Controls.Add(this.cbLand);
            this.uiPanel5Container.Controls.Add(this.label32);
            this.uiPanel5Container.Controls.Add(this.tbPlz);
            this.uiPanel5Container.Controls.Add(this.tbStrasse);
            this.uiPanel5Container.Controls.Add(this.tbNachname);
            this.uiPanel5Container.Controls.Add(this.tbVorname);
            this.uiPanel5Container.Controls.Add(this.tbFirma);
            this.uiPanel5Container.Controls.Add(this.label16);
            this.uiPanel5Container.Controls.Add(this.label15);
            this.uiPanel5Container.Controls.Add(this.label14);
            this.uiPanel5Container.Controls.Add(this.label12);
            this.uiPanel5Container.Controls.Add(this.label17);
            this.uiPanel5Container.Controls.Add(this.label13);
            this.uiPanel5Container.Location = new System.Drawing.Point(1, 25);
            this.uiPanel5Container.Name = "uiPanel5Container";
            this.uiPanel5Container.Size = new System.Drawing.Size(1238, 562);
            this.uiPanel5Container.TabIndex = 0;
            // 
            // tbSteuerNr
            // 
            this.tbSteuerNr.Location = new System.Drawing.Point(124, 362);
            this.tbSteuerNr.MaxLength = 255;
            this.tbSteuerNr.Name = "tbSteuerNr";
            this.tbSteuerNr.Size = new System.Drawing.Size(260, 25);
            this.tbSteuerNr.TabIndex = 61;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(49, 366);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 17);
            this.label5.TabIndex = 83;
            this.label5.Text = "Steuer Nr.:";
            // 
            // btnOrtdatenClose
            // 
            this.btnOrtdatenClose.Location = new System.Drawing.Point(491, 292);
            this.btnOrtdatenClose.Name = "btnOrtdatenClose";
            this.btnOrtdatenClose.Size = new System.Drawing.Size(22, 21);
            this.btnOrtdatenClose.TabIndex = 82;
            this.btnOrtdatenClose.Text = "X";
            this.btnOrtdatenClose.UseVisualStyleBackColor = true;
            this.btnOrtdatenClose.Visible = false;
            this.btnOrtdatenClose.Click += new System.EventHandler(this.btnOrtdatenClose_Click);
            // 
            // lbOrtauswahl
            // 
            this.lbOrtauswahl.FormattingEnabled = true;
            this.lbOrtauswahl.ItemHeight = 17;
            this.lbOrtauswahl.Location = new System.Drawing.Point(216, 292);
            this.lbOrtauswahl.Name = "lbOrtauswahl";
            this.lbOrtauswahl.Size = new System.Drawing.Size(297, 72);
            this.lbOrtauswahl.TabIndex = 81;
            this.lbOrtauswahl.Visible = false;
            this.lbOrtauswahl.SelectedIndexChanged += new System.EventHandler(this.lbOrtauswahl_SelectedIndexChanged);
            // 
            // tbAdressId
            // 
            this.tbAdressId.Enabled = false;
            this.tbAdressId.Location = new System.Drawing.Point(125, 49);
            this.tbAdressId.MaxLength = 50;
            this.tbAdressId.Name = "tbAdressId";
            this.tbAdressId.Size = new System.Drawing.Size(63, 25);
            this.tbAdressId.TabIndex = 80;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(52, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 17);
            this.label3.TabIndex = 79;
            this.label3.Text = "Adress Id:";
            // 
            // toolStrip5
            // 
            this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnRechEmpfNeu,
            this.toolStripSeparator7,
            this.tsbGastAdresseWaehlen,
            this.toolStripSeparator14,
            this.tsbtnZuRechnung2,
            this.toolStripSeparator19,
            this.toolStripLabel8,
            this.tscbReVorlagen2,
            this.toolStripSeparator27,
            this.tsbtnRechnungDrucken2,
            this.toolStripSeparator20,
            this.tsbtnRechnungAendern2,
            this.toolStripSeparator21,
            this.tsbtnStorno2,
            this.toolStripSeparator26,
            this.tsbtnRechnungZahlen3,
            this.toolStripSeparator31});
            this.toolStrip5.Location = new System.Drawing.Point(0, 0);
            this.toolStrip5.Name = "toolStrip5";
            this.toolStrip5.Size = new System.Drawing.Size(1238, 25);
            this.toolStrip5.TabIndex = 78;
            this.toolStrip5.Text = "toolStrip5";
            // 
            // tsbtnRechEmpfNeu
            // 
            this.tsbtnRechEmpfNeu.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnRechEmpfNeu.Image")));
            this.tsbtnRechEmpfNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRechEmpfNeu.Name = "tsbtnRechEmpfNeu";
            this.tsbtnRechEmpfNeu.Size = new System.Drawing.Size(148, 22);
            this.tsbtnRechEmpfNeu.Text = "Nur Rechnungsadresse";
            this.tsbtnRechEmpfNeu.ToolTipText = "Nur Rechnungsadresse angeben. Die Adresse wird nicht in den Stammdaten gespeicher" +
    "t sondern nur in dieser Rechnung.";
            this.tsbtnRechEmpfNeu.Click += new System.EventHandler(this.tsbtnRechEmpfNeu_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbGastAdresseWaehlen
            // 
            this.tsbGastAdresseWaehlen.Image = ((System.Drawing.Image)(resources.GetObject("tsbGastAdresseWaehlen.Image")));
            this.tsbGastAdresseWaehlen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbGastAdresseWaehlen.Name = "tsbGastAdresseWaehlen";
            this.tsbGastAdresseWaehlen.Size = new System.Drawing.Size(250, 22);
            this.tsbGastAdresseWaehlen.Text = "Adresse in Gaststamm anlegen/auswählen";
            this.tsbGastAdresseWaehlen.ToolTipText = "Adresse in Gaststamm anlegen/auswählen. Adrese kann dauerhaft im System hinterleg" +
    "t werden oder aus den bereits errfassten Daten ausgewählt werden.";
            this.tsbGastAdresseWaehlen.Click += new System.EventHandler(this.tsbGastAdresseWaehlen_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnZuRechnung2
            // 
            this.tsbtnZuRechnung2.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnZuRechnung2.Image")));
            this.tsbtnZuRechnung2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnZuRechnung2.Name = "tsbtnZuRechnung2";
            this.tsbtnZuRechnung2.Size = new System.Drawing.Size(135, 22);
            this.tsbtnZuRechnung2.Text = "Rechnung speichern";
            this.tsbtnZuRechnung2.Click += new System.EventHandler(this.tsbtnZuRechnung2_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel8
            // 
            this.toolStripLabel8.Name = "toolStripLabel8";
            this.toolStripLabel8.Size = new System.Drawing.Size(49, 22);
            this.toolStripLabel8.Text = "Vorlage:";
            // 
            // tscbReVorlagen2
            // 
            this.tscbReVorlagen2.Name = "tscbReVorlagen2";
            this.tscbReVorlagen2.Size = new System.Drawing.Size(280, 25);
            this.tscbReVorlagen2.SelectedIndexChanged += new System.EventHandler(this.tscbReVorlagen2_SelectedIndexChanged);
            this.tscbReVorlagen2.Enter += new System.EventHandler(this.tscbReVorlagen2_Enter);
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            this.toolStripSeparator27.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnRechnungDrucken2
            // 
            this.tsbtnRechnungDrucken2.Enabled = false;
            this.tsbtnRechnungDrucken2.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnRechnungDrucken2.Image")));
            this.tsbtnRechnungDrucken2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRechnungDrucken2.Name = "tsbtnRechnungDrucken2";
            this.tsbtnRechnungDrucken2.Size = new System.Drawing.Size(71, 22);
            this.tsbtnRechnungDrucken2.Text = "Drucken";
            this.tsbtnRechnungDrucken2.Click += new System.EventHandler(this.tsbtnRechnungDrucken2_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnRechnungAendern2
            // 
            this.tsbtnRechnungAendern2.Enabled = false;
            this.tsbtnRechnungAendern2.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnRechnungAendern2.Image")));
            this.tsbtnRechnungAendern2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRechnungAendern2.Name = "tsbtnRechnungAendern2";
            this.tsbtnRechnungAendern2.Size = new System.Drawing.Size(66, 22);
            this.tsbtnRechnungAendern2.Text = "Ändern";
            this.tsbtnRechnungAendern2.Click += new System.EventHandler(this.tsbtnRechnungAendern2_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnStorno2
            // 
            this.tsbtnStorno2.Enabled = false;
            this.tsbtnStorno2.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnStorno2.Image")));
            this.tsbtnStorno2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnStorno2.Name = "tsbtnStorno2";
            this.tsbtnStorno2.Size = new System.Drawing.Size(81, 22);
            this.tsbtnStorno2.Text = "Stornieren";
            this.tsbtnStorno2.Click += new System.EventHandler(this.tsbtnStorno2_Click);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            this.toolStripSeparator26.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnRechnungZahlen3
            // 
            this.tsbtnRechnungZahlen3.Enabled = false;
            this.tsbtnRechnungZahlen3.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnRechnungZahlen3.Image")));
            this.tsbtnRechnungZahlen3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRechnungZahlen3.Name = "tsbtnRechnungZahlen3";
            this.tsbtnRechnungZahlen3.Size = new System.Drawing.Size(114, 20);
            this.tsbtnRechnungZahlen3.Text = "Zahlung buchen";
            this.tsbtnRechnungZahlen3.Click += new System.EventHandler(this.tsbtnRechnungZahlen_Click);
            // 
            // toolStripSeparator31
            // 
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            this.toolStripSeparator31.Size = new System.Drawing.Size(6, 25);
            // 
            // tbMobil
            // 
            this.tbMobil.Location = new System.Drawing.Point(578, 208);
            this.tbMobil.MaxLength = 50;
            this.tbMobil.Name = "tbMobil";
            this.tbMobil.Size = new System.Drawing.Size(260, 25);
            this.tbMobil.TabIndex = 71;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(575, 188);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(45, 17);
            this.label27.TabIndex = 77;
            this.label27.Text = "Mobil:";
            // 
            // tbEMail
            // 
            this.tbEMail.Location = new System.Drawing.Point(578, 324);
            this.tbEMail.MaxLength = 255;
            this.tbEMail.Name = "tbEMail";
            this.tbEMail.Size = new System.Drawing.Size(260, 25);
            this.tbEMail.TabIndex = 75;
            // 
            // tbTelefax
            // 
            this.tbTelefax.Location = new System.Drawing.Point(578, 265);
            this.tbTelefax.MaxLength = 50;
            this.tbTelefax.Name = "tbTelefax";
            this.tbTelefax.Size = new System.Drawing.Size(260, 25);
            this.tbTelefax.TabIndex = 73;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(575, 304);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(43, 17);
            this.label21.TabIndex = 76;
            this.label21.Text = "eMail:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(575, 244);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(51, 17);
            this.label20.TabIndex = 74;
            this.label20.Text = "Telefax:";
            // 
            // tbTelefonAlt
            // 
            this.tbTelefonAlt.Location = new System.Drawing.Point(578, 151);
            this.tbTelefonAlt.MaxLength = 50;
            this.tbTelefonAlt.Name = "tbTelefonAlt";
            this.tbTelefonAlt.Size = new System.Drawing.Size(260, 25);
            this.tbTelefonAlt.TabIndex = 69;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(575, 131);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(74, 17);
            this.label19.TabIndex = 72;
            this.label19.Text = "Telefon alt.:";
            // 
            // tbTelefon
            // 
            this.tbTelefon.Location = new System.Drawing.Point(578, 95);
            this.tbTelefon.MaxLength = 50;
            this.tbTelefon.Name = "tbTelefon";
            this.tbTelefon.Size = new System.Drawing.Size(260, 25);
            this.tbTelefon.TabIndex = 68;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(575, 74);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 17);
            this.label18.TabIndex = 70;
            this.label18.Text = "Telefon:";
            // 
            // cbAnrede
            // 
            this.cbAnrede.FormattingEnabled = true;
            this.cbAnrede.Location = new System.Drawing.Point(125, 80);
            this.cbAnrede.Name = "cbAnrede";
            this.cbAnrede.Size = new System.Drawing.Size(322, 25);
            this.cbAnrede.TabIndex = 49;
            this.cbAnrede.Leave += new System.EventHandler(this.cbAnrede_Leave);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(66, 85);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(53, 17);
            this.label45.TabIndex = 67;
            this.label45.Text = "Anrede:";
            // 
            // tbAnrede
            // 
            this.tbAnrede.Location = new System.Drawing.Point(125, 113);
            this.tbAnrede.MaxLength = 50;
            this.tbAnrede.Name = "tbAnrede";
            this.tbAnrede.Size = new System.Drawing.Size(322, 25);
            this.tbAnrede.TabIndex = 50;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(35, 116);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(87, 17);
            this.label44.TabIndex = 66;
            this.label44.Text = "Indiv. Anrede:";
            // 
            // tbOrt
            // 
            this.tbOrt.Location = new System.Drawing.Point(216, 267);
            this.tbOrt.MaxLength = 100;
            this.tbOrt.Name = "tbOrt";
            this.tbOrt.Size = new System.Drawing.Size(297, 25);
            this.tbOrt.TabIndex = 58;
            // 
            // cbStaatsangeh
            // 
            this.cbStaatsangeh.FormattingEnabled = true;
            this.cbStaatsangeh.Location = new System.Drawing.Point(125, 330);
            this.cbStaatsangeh.Name = "cbStaatsangeh";
            this.cbStaatsangeh.Size = new System.Drawing.Size(322, 25);
            this.cbStaatsangeh.TabIndex = 60;
            this.cbStaatsangeh.Leave += new System.EventHandler(this.cbStaatsangeh_Leave);
            // 
            // cbLand
            // 
            this.cbLand.FormattingEnabled = true;
            this.cbLand.Location = new System.Drawing.Point(125, 298);
            this.cbLand.Name = "cbLand";
            this.cbLand.Size = new System.Drawing.Size(322, 25);
            this.cbLand.TabIndex = 59;
            this.cbLand.Leave += new System.EventHandler(this.cbLand_Leave);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(45, 208);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(73, 17);
            this.label32.TabIndex = 65;
            this.label32.Text = "Nachname:";
            // 
            // tbPlz
            // 
            this.tbPlz.Location = new System.Drawing.Point(125, 267);
            this.tbPlz.MaxLength = 10;
            this.tbPlz.Name = "tbPlz";
            this.tbPlz.Size = new System.Drawing.Size(85, 25);
            this.tbPlz.TabIndex = 57;
            this.tbPlz.Leave += new System.EventHandler(this.tbPlz_Leave);
            // 
            // tbStrasse
            // 
            this.tbStrasse.Location = new System.Drawing.Point(125, 236);
            this.tbStrasse.MaxLength = 100;
            this.tbStrasse.Name = "tbStrasse";
            this.tbStrasse.Size = new System.Drawing.Size(322, 25);
            this.tbStrasse.TabIndex = 56;
            // 
            // tbNachname
            // 
            this.tbNachname.Location = new System.Drawing.Point(125, 205);
            this.tbNachname.MaxLength = 100;
            this.tbNachname.Name = "tbNachname";
            this.tbNachname.Size = new System.Drawing.Size(322, 25);
            this.tbNachname.TabIndex = 54;
            this.tbNachname.TextChanged += new System.EventHandler(this.tbFirma_TextChanged);
            // 
            // tbVorname
            // 
            this.tbVorname.Location = new System.Drawing.Point(125, 174);
            this.tbVorname.MaxLength = 100;
            this.tbVorname.Name = "tbVorname";
            this.tbVorname.Size = new System.Drawing.Size(322, 25);
            this.tbVorname.TabIndex = 53;
            this.tbVorname.TextChanged += new System.EventHandler(this.tbFirma_TextChanged);
            // 
            // tbFirma
            // 
            this.tbFirma.Location = new System.Drawing.Point(125, 143);
            this.tbFirma.MaxLength = 100;
            this.tbFirma.Name = "tbFirma";
            this.tbFirma.Size = new System.Drawing.Size(322, 25);
            this.tbFirma.TabIndex = 52;
            this.tbFirma.TextChanged += new System.EventHandler(this.tbFirma_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(79, 301);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(39, 17);
            this.label16.TabIndex = 64;
            this.label16.Text = "Land:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(56, 270);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(63, 17);
            this.label15.TabIndex = 63;
            this.label15.Text = "PLZ / Ort:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(67, 239);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(48, 17);
            this.label14.TabIndex = 62;
            this.label14.Text = "Straße:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(74, 147);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(43, 17);
            this.label12.TabIndex = 61;
            this.label12.Text = "Firma:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(30, 334);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(85, 17);
            this.label17.TabIndex = 55;
            this.label17.Text = "Staatsangeh.:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(56, 177);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(63, 17);
            this.label13.TabIndex = 51;
            this.label13.Text = "Vorname:";
            // 
            // uiPanelPositionen
            // 
            this.uiPanelPositionen.InnerContainer = this.uiPanelPositionenContainer;
            this.uiPanelPositionen.Location = new System.Drawing.Point(0, 0);
            this.uiPanelPositionen.Name = "uiPanelPositionen";
            this.uiPanelPositionen.Size = new System.Drawing.Size(1240, 587);
            this.uiPanelPositionen.TabIndex = 4;
            this.uiPanelPositionen.Text = "zu verrechnende Positionen";
            // 
            // uiPanelPositionenContainer
            // 
            this.uiPanelPositionenContainer.Controls.Add(this.btnEditManuellePosition);
            this.uiPanelPositionenContainer.Controls.Add(this.tbPosBeschreibung2);
            this.uiPanelPositionenContainer.Controls.Add(this.btnCancel);
            this.uiPanelPositionenContainer.Controls.Add(this.btnDelete);
            this.uiPanelPositionenContainer.Controls.Add(this.btnSave);
            this.uiPanelPositionenContainer.Controls.Add(this.tbGpreis);
            this.uiPanelPositionenContainer.Controls.Add(this.tbEpreis);
            this.uiPanelPositionenContainer.Controls.Add(this.tbAnzahl);
            this.uiPanelPositionenContainer.Controls.Add(this.tbPosBeschreibung);
            this.uiPanelPositionenContainer.Controls.Add(this.cbLeistung);
            this.uiPanelPositionenContainer.Controls.Add(this.btnPosRabatt);
            this.uiPanelPositionenContainer.Controls.Add(this.panelRabatt);
            this.uiPanelPositionenContainer.Controls.Add(this.lvRechnungspositionen);
            this.uiPanelPositionenContainer.Controls.Add(this.toolStrip4);
            this.uiPanelPositionenContainer.Location = new System.Drawing.Point(1, 25);
            this.uiPanelPositionenContainer.Name = "uiPanelPositionenContainer";
            this.uiPanelPositionenContainer.Size = new System.Drawing.Size(1238, 562);
            this.uiPanelPositionenContainer.TabIndex = 0;
            // 
            // btnEditManuellePosition
            // 
            this.btnEditManuellePosition.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditManuellePosition.Image = ((System.Drawing.Image)(resources.GetObject("btnEditManuellePosition.Image")));
            this.btnEditManuellePosition.Location = new System.Drawing.Point(1069, 98);
            this.btnEditManuellePosition.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnEditManuellePosition.Name = "btnEditManuellePosition";
            this.btnEditManuellePosition.Size = new System.Drawing.Size(27, 21);
            this.btnEditManuellePosition.TabIndex = 16;
            this.btnEditManuellePosition.UseVisualStyleBackColor = true;
            this.btnEditManuellePosition.Visible = false;
            this.btnEditManuellePosition.Click += new System.EventHandler(this.btnEditManuellePosition_Click);
            // 
            // tbPosBeschreibung2
            // 
            this.tbPosBeschreibung2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPosBeschreibung2.Location = new System.Drawing.Point(394, 79);
            this.tbPosBeschreibung2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tbPosBeschreibung2.MaxLength = 255;
            this.tbPosBeschreibung2.Name = "tbPosBeschreibung2";
            this.tbPosBeschreibung2.Size = new System.Drawing.Size(407, 22);
            this.tbPosBeschreibung2.TabIndex = 15;
            this.tbPosBeschreibung2.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(1100, 54);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(25, 22);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Red;
            this.btnDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(1100, 76);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(25, 21);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(1069, 76);
            this.btnSave.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(27, 21);
            this.btnSave.TabIndex = 12;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Visible = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tbGpreis
            // 
            this.tbGpreis.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbGpreis.Location = new System.Drawing.Point(962, 53);
            this.tbGpreis.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tbGpreis.MaxLength = 255;
            this.tbGpreis.Name = "tbGpreis";
            this.tbGpreis.Size = new System.Drawing.Size(100, 22);
            this.tbGpreis.TabIndex = 11;
            this.tbGpreis.Visible = false;
            // 
            // tbEpreis
            // 
            this.tbEpreis.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbEpreis.Location = new System.Drawing.Point(862, 53);
            this.tbEpreis.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tbEpreis.MaxLength = 255;
            this.tbEpreis.Name = "tbEpreis";
            this.tbEpreis.Size = new System.Drawing.Size(100, 22);
            this.tbEpreis.TabIndex = 10;
            this.tbEpreis.Visible = false;
            this.tbEpreis.TextChanged += new System.EventHandler(this.tbEpreis_TextChanged);
            // 
            // tbAnzahl
            // 
            this.tbAnzahl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAnzahl.Location = new System.Drawing.Point(802, 53);
            this.tbAnzahl.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tbAnzahl.MaxLength = 255;
            this.tbAnzahl.Name = "tbAnzahl";
            this.tbAnzahl.Size = new System.Drawing.Size(60, 22);
            this.tbAnzahl.TabIndex = 9;
            this.tbAnzahl.Visible = false;
            this.tbAnzahl.TextChanged += new System.EventHandler(this.tbAnzahl_TextChanged);
            // 
            // tbPosBeschreibung
            // 
            this.tbPosBeschreibung.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPosBeschreibung.Location = new System.Drawing.Point(394, 53);
            this.tbPosBeschreibung.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tbPosBeschreibung.MaxLength = 255;
            this.tbPosBeschreibung.Name = "tbPosBeschreibung";
            this.tbPosBeschreibung.Size = new System.Drawing.Size(407, 22);
            this.tbPosBeschreibung.TabIndex = 8;
            this.tbPosBeschreibung.Visible = false;
            // 
            // cbLeistung
            // 
            this.cbLeistung.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbLeistung.FormattingEnabled = true;
            this.cbLeistung.Location = new System.Drawing.Point(142, 52);
            this.cbLeistung.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cbLeistung.Name = "cbLeistung";
            this.cbLeistung.Size = new System.Drawing.Size(250, 24);
            this.cbLeistung.TabIndex = 7;
            this.cbLeistung.Visible = false;
            this.cbLeistung.SelectedIndexChanged += new System.EventHandler(this.cbLeistung_SelectedIndexChanged);
            // 
            // btnPosRabatt
            // 
            this.btnPosRabatt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPosRabatt.Location = new System.Drawing.Point(1060, 52);
            this.btnPosRabatt.Name = "btnPosRabatt";
            this.btnPosRabatt.Size = new System.Drawing.Size(35, 24);
            this.btnPosRabatt.TabIndex = 6;
            this.btnPosRabatt.Text = "-%€";
            this.btnPosRabatt.UseVisualStyleBackColor = true;
            this.btnPosRabatt.Visible = false;
            this.btnPosRabatt.Click += new System.EventHandler(this.btnPosRabatt_Click);
            // 
            // panelRabatt
            // 
            this.panelRabatt.Controls.Add(this.tbPosText);
            this.panelRabatt.Controls.Add(this.tbId);
            this.panelRabatt.Controls.Add(this.btnRabattSchliessen);
            this.panelRabatt.Controls.Add(this.btnRabattSpeichern);
            this.panelRabatt.Controls.Add(this.rbE);
            this.panelRabatt.Controls.Add(this.rbP);
            this.panelRabatt.Controls.Add(this.tbRabattWert);
            this.panelRabatt.Controls.Add(this.labelBetragNeu);
            this.panelRabatt.Controls.Add(this.labelBetragOrg);
            this.panelRabatt.Controls.Add(this.label4);
            this.panelRabatt.Controls.Add(this.label2);
            this.panelRabatt.Controls.Add(this.label1);
            this.panelRabatt.Location = new System.Drawing.Point(828, 143);
            this.panelRabatt.Name = "panelRabatt";
            this.panelRabatt.Size = new System.Drawing.Size(268, 109);
            this.panelRabatt.TabIndex = 5;
            this.panelRabatt.Visible = false;
            // 
            // tbPosText
            // 
            this.tbPosText.Location = new System.Drawing.Point(10, 53);
            this.tbPosText.Name = "tbPosText";
            this.tbPosText.Size = new System.Drawing.Size(29, 25);
            this.tbPosText.TabIndex = 12;
            this.tbPosText.Visible = false;
            // 
            // tbId
            // 
            this.tbId.Location = new System.Drawing.Point(10, 33);
            this.tbId.Name = "tbId";
            this.tbId.Size = new System.Drawing.Size(29, 25);
            this.tbId.TabIndex = 11;
            this.tbId.Visible = false;
            // 
            // btnRabattSchliessen
            // 
            this.btnRabattSchliessen.Location = new System.Drawing.Point(3, 3);
            this.btnRabattSchliessen.Name = "btnRabattSchliessen";
            this.btnRabattSchliessen.Size = new System.Drawing.Size(27, 28);
            this.btnRabattSchliessen.TabIndex = 10;
            this.btnRabattSchliessen.Text = "x";
            this.btnRabattSchliessen.UseVisualStyleBackColor = true;
            this.btnRabattSchliessen.Click += new System.EventHandler(this.btnRabattSchliessen_Click);
            // 
            // btnRabattSpeichern
            // 
            this.btnRabattSpeichern.Location = new System.Drawing.Point(216, 78);
            this.btnRabattSpeichern.Name = "btnRabattSpeichern";
            this.btnRabattSpeichern.Size = new System.Drawing.Size(48, 29);
            this.btnRabattSpeichern.TabIndex = 9;
            this.btnRabattSpeichern.Text = "OK";
            this.btnRabattSpeichern.UseVisualStyleBackColor = true;
            this.btnRabattSpeichern.Click += new System.EventHandler(this.btnRabattSpeichern_Click);
            // 
            // rbE
            // 
            this.rbE.AutoSize = true;
            this.rbE.Location = new System.Drawing.Point(201, 52);
            this.rbE.Name = "rbE";
            this.rbE.Size = new System.Drawing.Size(33, 22);
            this.rbE.TabIndex = 8;
            this.rbE.Text = "€";
            this.rbE.UseVisualStyleBackColor = true;
            this.rbE.CheckedChanged += new System.EventHandler(this.rbE_CheckedChanged);
            // 
            // rbP
            // 
            this.rbP.AutoSize = true;
            this.rbP.Checked = true;
            this.rbP.Location = new System.Drawing.Point(201, 35);
            this.rbP.Name = "rbP";
            this.rbP.Size = new System.Drawing.Size(37, 22);
            this.rbP.TabIndex = 7;
            this.rbP.TabStop = true;
            this.rbP.Text = "%";
            this.rbP.UseVisualStyleBackColor = true;
            this.rbP.CheckedChanged += new System.EventHandler(this.rbP_CheckedChanged);
            // 
            // tbRabattWert
            // 
            this.tbRabattWert.Location = new System.Drawing.Point(106, 42);
            this.tbRabattWert.Name = "tbRabattWert";
            this.tbRabattWert.Size = new System.Drawing.Size(89, 25);
            this.tbRabattWert.TabIndex = 6;
            this.tbRabattWert.TextChanged += new System.EventHandler(this.tbRabattWert_TextChanged);
            // 
            // labelBetragNeu
            // 
            this.labelBetragNeu.AutoSize = true;
            this.labelBetragNeu.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBetragNeu.Location = new System.Drawing.Point(103, 80);
            this.labelBetragNeu.Name = "labelBetragNeu";
            this.labelBetragNeu.Size = new System.Drawing.Size(90, 16);
            this.labelBetragNeu.TabIndex = 5;
            this.labelBetragNeu.Text = "<NeuBetrag>";
            this.labelBetragNeu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelBetragOrg
            // 
            this.labelBetragOrg.AutoSize = true;
            this.labelBetragOrg.Location = new System.Drawing.Point(103, 16);
            this.labelBetragOrg.Name = "labelBetragOrg";
            this.labelBetragOrg.Size = new System.Drawing.Size(64, 17);
            this.labelBetragOrg.TabIndex = 4;
            this.labelBetragOrg.Text = "<Betrag>";
            this.labelBetragOrg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(7, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 16);
            this.label4.TabIndex = 3;
            this.label4.Text = "Neuer Betrag:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(50, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "Rabatt:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(53, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Betrag:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lvRechnungspositionen
            // 
            this.lvRechnungspositionen.AllowDrop = true;
            this.lvRechnungspositionen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colRePosArt,
            this.colReLeistung,
            this.colRePosBeschr,
            this.colReAnzahl,
            this.colReEPreis,
            this.colReGPreis,
            this.colReAktion,
            this.colReAktion2});
            this.lvRechnungspositionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvRechnungspositionen.FullRowSelect = true;
            this.lvRechnungspositionen.GridLines = true;
            this.lvRechnungspositionen.HideSelection = false;
            this.lvRechnungspositionen.Location = new System.Drawing.Point(0, 25);
            this.lvRechnungspositionen.Name = "lvRechnungspositionen";
            this.lvRechnungspositionen.Size = new System.Drawing.Size(1238, 537);
            this.lvRechnungspositionen.TabIndex = 3;
            this.lvRechnungspositionen.UseCompatibleStateImageBehavior = false;
            this.lvRechnungspositionen.View = System.Windows.Forms.View.Details;
            this.lvRechnungspositionen.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvRechnungspositionen_ItemDrag);
            this.lvRechnungspositionen.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvRechnungspositionen_ItemSelectionChanged);
            this.lvRechnungspositionen.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvRechnungspositionen_DragDrop);
            this.lvRechnungspositionen.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvRechnungspositionen_DragEnter);
            this.lvRechnungspositionen.DragOver += new System.Windows.Forms.DragEventHandler(this.lvRechnungspositionen_DragOver);
            this.lvRechnungspositionen.Leave += new System.EventHandler(this.lvRechnungspositionen_Leave);
            // 
            // colRePosArt
            // 
            this.colRePosArt.Text = "Pos. Art.";
            this.colRePosArt.Width = 140;
            // 
            // colReLeistung
            // 
            this.colReLeistung.Text = "Leistung";
            this.colReLeistung.Width = 250;
            // 
            // colRePosBeschr
            // 
            this.colRePosBeschr.Text = "Pos. Beschreibung";
            this.colRePosBeschr.Width = 410;
            // 
            // colReAnzahl
            // 
            this.colReAnzahl.Text = "Anzahl";
            // 
            // colReEPreis
            // 
            this.colReEPreis.Text = "Einz.Preis";
            this.colReEPreis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colReEPreis.Width = 100;
            // 
            // colReGPreis
            // 
            this.colReGPreis.Text = "Ges.Preis";
            this.colReGPreis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colReGPreis.Width = 100;
            // 
            // colReAktion
            // 
            this.colReAktion.Text = "";
            this.colReAktion.Width = 35;
            // 
            // colReAktion2
            // 
            this.colReAktion2.Text = "";
            this.colReAktion2.Width = 30;
            // 
            // toolStrip4
            // 
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeueRechnung,
            this.toolStripSeparator16,
            this.toolStripLabel4,
            this.tsLabelReNr,
            this.toolStripSeparator8,
            this.tscbZahlKonditionen,
            this.toolStripSeparator35,
            this.toolStripLabel11,
            this.tbBelegDatum,
            this.toolStripSeparator32,
            this.tsbtnManuellePosition,
            this.toolStripSeparator13,
            this.tsbtnZuRechnung,
            this.toolStripSeparator5,
            this.toolStripLabel2,
            this.tscbReVorlagen,
            this.toolStripSeparator6,
            this.tsbtnRechnungDrucken,
            this.toolStripSeparator9,
            this.tsbtnRechnungAendern,
            this.toolStripSeparator18,
            this.tsbtnStorno,
            this.toolStripSeparator17,
            this.tsbtnRechnungZahlen,
            this.toolStripSeparator29});
            this.toolStrip4.Location = new System.Drawing.Point(0, 0);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new System.Drawing.Size(1238, 25);
            this.toolStrip4.TabIndex = 2;
            this.toolStrip4.Text = "toolStrip4";
            // 
            // tsbtnNeueRechnung
            // 
            this.tsbtnNeueRechnung.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnNeueRechnung.Image")));
            this.tsbtnNeueRechnung.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNeueRechnung.Name = "tsbtnNeueRechnung";
            this.tsbtnNeueRechnung.Size = new System.Drawing.Size(87, 22);
            this.tsbtnNeueRechnung.Text = "Neue Rech.";
            this.tsbtnNeueRechnung.Click += new System.EventHandler(this.tsbtnNeueRechnung_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(39, 22);
            this.toolStripLabel4.Text = "Re.Nr.";
            // 
            // tsLabelReNr
            // 
            this.tsLabelReNr.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsLabelReNr.Name = "tsLabelReNr";
            this.tsLabelReNr.Size = new System.Drawing.Size(84, 22);
            this.tsLabelReNr.Text = "<noch keine>";
            this.tsLabelReNr.TextChanged += new System.EventHandler(this.tsLabelReNr_TextChanged);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // tscbZahlKonditionen
            // 
            this.tscbZahlKonditionen.Name = "tscbZahlKonditionen";
            this.tscbZahlKonditionen.Size = new System.Drawing.Size(130, 25);
            // 
            // toolStripSeparator35
            // 
            this.toolStripSeparator35.Name = "toolStripSeparator35";
            this.toolStripSeparator35.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel11
            // 
            this.toolStripLabel11.Name = "toolStripLabel11";
            this.toolStripLabel11.Size = new System.Drawing.Size(60, 22);
            this.toolStripLabel11.Text = "Beleg Dat.";
            // 
            // tbBelegDatum
            // 
            this.tbBelegDatum.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tbBelegDatum.MaxLength = 10;
            this.tbBelegDatum.Name = "tbBelegDatum";
            this.tbBelegDatum.Size = new System.Drawing.Size(60, 25);
            // 
            // toolStripSeparator32
            // 
            this.toolStripSeparator32.Name = "toolStripSeparator32";
            this.toolStripSeparator32.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnManuellePosition
            // 
            this.tsbtnManuellePosition.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnManuellePosition.Image")));
            this.tsbtnManuellePosition.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnManuellePosition.Name = "tsbtnManuellePosition";
            this.tsbtnManuellePosition.Size = new System.Drawing.Size(79, 22);
            this.tsbtnManuellePosition.Text = "Man. Pos.";
            this.tsbtnManuellePosition.Click += new System.EventHandler(this.tsbtnManuellePosition_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnZuRechnung
            // 
            this.tsbtnZuRechnung.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnZuRechnung.Image")));
            this.tsbtnZuRechnung.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnZuRechnung.Name = "tsbtnZuRechnung";
            this.tsbtnZuRechnung.Size = new System.Drawing.Size(110, 22);
            this.tsbtnZuRechnung.Text = "Rech. speichern";
            this.tsbtnZuRechnung.Click += new System.EventHandler(this.tsbtnZuRechnung_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(49, 22);
            this.toolStripLabel2.Text = "Vorlage:";
            // 
            // tscbReVorlagen
            // 
            this.tscbReVorlagen.Name = "tscbReVorlagen";
            this.tscbReVorlagen.Size = new System.Drawing.Size(175, 25);
            this.tscbReVorlagen.SelectedIndexChanged += new System.EventHandler(this.tscbReVorlagen_SelectedIndexChanged);
            this.tscbReVorlagen.Enter += new System.EventHandler(this.tscbReVorlagen_Enter);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnRechnungDrucken
            // 
            this.tsbtnRechnungDrucken.Enabled = false;
            this.tsbtnRechnungDrucken.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnRechnungDrucken.Image")));
            this.tsbtnRechnungDrucken.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRechnungDrucken.Name = "tsbtnRechnungDrucken";
            this.tsbtnRechnungDrucken.Size = new System.Drawing.Size(58, 22);
            this.tsbtnRechnungDrucken.Text = "Druck";
            this.tsbtnRechnungDrucken.Click += new System.EventHandler(this.tsbtnRechnungDrucken_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnRechnungAendern
            // 
            this.tsbtnRechnungAendern.Enabled = false;
            this.tsbtnRechnungAendern.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnRechnungAendern.Image")));
            this.tsbtnRechnungAendern.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRechnungAendern.Name = "tsbtnRechnungAendern";
            this.tsbtnRechnungAendern.Size = new System.Drawing.Size(66, 22);
            this.tsbtnRechnungAendern.Text = "Ändern";
            this.tsbtnRechnungAendern.Click += new System.EventHandler(this.tsbtnRechnungAendern_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnStorno
            // 
            this.tsbtnStorno.Enabled = false;
            this.tsbtnStorno.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnStorno.Image")));
            this.tsbtnStorno.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnStorno.Name = "tsbtnStorno";
            this.tsbtnStorno.Size = new System.Drawing.Size(62, 22);
            this.tsbtnStorno.Text = "Storno";
            this.tsbtnStorno.Click += new System.EventHandler(this.tsbtnStorno_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnRechnungZahlen
            // 
            this.tsbtnRechnungZahlen.Enabled = false;
            this.tsbtnRechnungZahlen.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnRechnungZahlen.Image")));
            this.tsbtnRechnungZahlen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRechnungZahlen.Name = "tsbtnRechnungZahlen";
            this.tsbtnRechnungZahlen.Size = new System.Drawing.Size(91, 22);
            this.tsbtnRechnungZahlen.Text = "Zahlung erf.";
            this.tsbtnRechnungZahlen.ToolTipText = "Zahlung buchen";
            this.tsbtnRechnungZahlen.Click += new System.EventHandler(this.tsbtnRechnungZahlen_Click);
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            this.toolStripSeparator29.Size = new System.Drawing.Size(6, 25);
            // 
            // uiPanelZusatzinfos
            // 
            this.uiPanelZusatzinfos.InnerContainer = this.uiPanel3Container;
            this.uiPanelZusatzinfos.Location = new System.Drawing.Point(0, 0);
            this.uiPanelZusatzinfos.Name = "uiPanelZusatzinfos";
            this.uiPanelZusatzinfos.Size = new System.Drawing.Size(1240, 587);
            this.uiPanelZusatzinfos.TabIndex = 4;
            this.uiPanelZusatzinfos.Text = "Zusätzliche Informationen";
            // 
            // uiPanel3Container
            // 
            this.uiPanel3Container.Controls.Add(this.tbZusatzinfo);
            this.uiPanel3Container.Controls.Add(this.toolStrip3);
            this.uiPanel3Container.Location = new System.Drawing.Point(1, 25);
            this.uiPanel3Container.Name = "uiPanel3Container";
            this.uiPanel3Container.Size = new System.Drawing.Size(1238, 562);
            this.uiPanel3Container.TabIndex = 0;
            // 
            // tbZusatzinfo
            // 
            this.tbZusatzinfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbZusatzinfo.Location = new System.Drawing.Point(0, 25);
            this.tbZusatzinfo.Multiline = true;
            this.tbZusatzinfo.Name = "tbZusatzinfo";
            this.tbZusatzinfo.Size = new System.Drawing.Size(1238, 537);
            this.tbZusatzinfo.TabIndex = 2;
            // 
            // toolStrip3
            // 
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnZuRechnung3,
            this.toolStripSeparator25,
            this.toolStripLabel9,
            this.tscbReVorlagen3,
            this.toolStripSeparator28,
            this.tsbtnRechnungDrucken3,
            this.toolStripSeparator22,
            this.tsbtnRechnungAendern3,
            this.toolStripSeparator23,
            this.tsbtnStorno3,
            this.toolStripSeparator24,
            this.tsbtnRechnungZahlen2,
            this.toolStripSeparator30});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(1238, 25);
            this.toolStrip3.TabIndex = 1;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // tsbtnZuRechnung3
            // 
            this.tsbtnZuRechnung3.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnZuRechnung3.Image")));
            this.tsbtnZuRechnung3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnZuRechnung3.Name = "tsbtnZuRechnung3";
            this.tsbtnZuRechnung3.Size = new System.Drawing.Size(135, 22);
            this.tsbtnZuRechnung3.Text = "Rechnung speichern";
            this.tsbtnZuRechnung3.Click += new System.EventHandler(this.tsbtnZuRechnung3_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.toolStripSeparator25.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel9
            // 
            this.toolStripLabel9.Name = "toolStripLabel9";
            this.toolStripLabel9.Size = new System.Drawing.Size(49, 22);
            this.toolStripLabel9.Text = "Vorlage:";
            // 
            // tscbReVorlagen3
            // 
            this.tscbReVorlagen3.Name = "tscbReVorlagen3";
            this.tscbReVorlagen3.Size = new System.Drawing.Size(280, 25);
            this.tscbReVorlagen3.SelectedIndexChanged += new System.EventHandler(this.tscbReVorlagen3_SelectedIndexChanged);
            this.tscbReVorlagen3.Enter += new System.EventHandler(this.tscbReVorlagen3_Enter);
            // 
            // toolStripSeparator28
            // 
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            this.toolStripSeparator28.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnRechnungDrucken3
            // 
            this.tsbtnRechnungDrucken3.Enabled = false;
            this.tsbtnRechnungDrucken3.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnRechnungDrucken3.Image")));
            this.tsbtnRechnungDrucken3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRechnungDrucken3.Name = "tsbtnRechnungDrucken3";
            this.tsbtnRechnungDrucken3.Size = new System.Drawing.Size(71, 22);
            this.tsbtnRechnungDrucken3.Text = "Drucken";
            this.tsbtnRechnungDrucken3.Click += new System.EventHandler(this.tsbtnRechnungDrucken3_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnRechnungAendern3
            // 
            this.tsbtnRechnungAendern3.Enabled = false;
            this.tsbtnRechnungAendern3.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnRechnungAendern3.Image")));
            this.tsbtnRechnungAendern3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRechnungAendern3.Name = "tsbtnRechnungAendern3";
            this.tsbtnRechnungAendern3.Size = new System.Drawing.Size(66, 22);
            this.tsbtnRechnungAendern3.Text = "Ändern";
            this.tsbtnRechnungAendern3.Click += new System.EventHandler(this.tsbtnRechnungAendern3_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnStorno3
            // 
            this.tsbtnStorno3.Enabled = false;
            this.tsbtnStorno3.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnStorno3.Image")));
            this.tsbtnStorno3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnStorno3.Name = "tsbtnStorno3";
            this.tsbtnStorno3.Size = new System.Drawing.Size(81, 22);
            this.tsbtnStorno3.Text = "Stornieren";
            this.tsbtnStorno3.Click += new System.EventHandler(this.tsbtnStorno3_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnRechnungZahlen2
            // 
            this.tsbtnRechnungZahlen2.Enabled = false;
            this.tsbtnRechnungZahlen2.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnRechnungZahlen2.Image")));
            this.tsbtnRechnungZahlen2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRechnungZahlen2.Name = "tsbtnRechnungZahlen2";
            this.tsbtnRechnungZahlen2.Size = new System.Drawing.Size(114, 22);
            this.tsbtnRechnungZahlen2.Text = "Zahlung buchen";
            this.tsbtnRechnungZahlen2.Click += new System.EventHandler(this.tsbtnRechnungZahlen_Click);
            // 
            // toolStripSeparator30
            // 
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            this.toolStripSeparator30.Size = new System.Drawing.Size(6, 25);
            // 
            // uiPanel4
            // 
            this.uiPanel4.Location = new System.Drawing.Point(3, 3);
            this.uiPanel4.Name = "uiPanel4";
            this.uiPanel4.Size = new System.Drawing.Size(200, 256);
            this.uiPanel4.TabIndex = 4;
            this.uiPanel4.Text = "Panel 4";
            // 
            // uiPanel5
            // 
            this.uiPanel5.Location = new System.Drawing.Point(3, 3);
            this.uiPanel5.Name = "uiPanel5";
            this.uiPanel5.Size = new System.Drawing.Size(200, 256);
            this.uiPanel5.TabIndex = 4;
            this.uiPanel5.Text = "Panel 5";
            // 
            // uiPanel6
            // 
            this.uiPanel6.Location = new System.Drawing.Point(3, 3);
            this.uiPanel6.Name = "uiPanel6";
            this.uiPanel6.Size = new System.Drawing.Size(200, 256);
            this.uiPanel6.TabIndex = 4;
            this.uiPanel6.Text = "Panel 6";
            // 
            // uiPanel7
            // 
            this.uiPanel7.Location = new System.Drawing.Point(3, 3);
            this.uiPanel7.Name = "uiPanel7";
            this.uiPanel7.Size = new System.Drawing.Size(200, 256);
            this.uiPanel7.TabIndex = 4;
            this.uiPanel7.Text = "Panel 7";
            // 
            // uiPanel3
            // 
            this.uiPanel3.Location = new System.Drawing.Point(3, 3);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.Size = new System.Drawing.Size(200, 256);
            this.uiPanel3.TabIndex = 4;
            this.uiPanel3.Text = "Panel 3";
            // 
            // RechnungErfassen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1275, 907);
            this.Controls.Add(this.uiPanel0);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "RechnungErfassen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rechnung erfassen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RechnungErfassen_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelGastSuchen)).EndInit();
            this.uiPanelGastSuchen.ResumeLayout(false);
            this.uiPanel7Container.ResumeLayout(false);
            this.uiPanel7Container.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelRechnungSuchen)).EndInit();
            this.uiPanelRechnungSuchen.ResumeLayout(false);
            this.uiPanelRechnungSuchenContainer.ResumeLayout(false);
            this.uiPanelRechnungSuchenContainer.PerformLayout();
            this.toolStrip6.ResumeLayout(false);
            this.toolStrip6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel0)).EndInit();
            this.uiPanel0.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel1)).EndInit();
            this.uiPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelBuchungsliste)).EndInit();
            this.uiPanelBuchungsliste.ResumeLayout(false);
            this.uiPanel4Container.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel2)).EndInit();
            this.uiPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelKopfdaten)).EndInit();
            this.uiPanelKopfdaten.ResumeLayout(false);
            this.uiPanel5Container.ResumeLayout(false);
            this.uiPanel5Container.PerformLayout();
            this.toolStrip5.ResumeLayout(false);
            this.toolStrip5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelPositionen)).EndInit();
            this.uiPanelPositionen.ResumeLayout(false);
            this.uiPanelPositionenContainer.ResumeLayout(false);
            this.uiPanelPositionenContainer.PerformLayout();
            this.panelRabatt.ResumeLayout(false);
            this.panelRabatt.PerformLayout();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelZusatzinfos)).EndInit();
            this.uiPanelZusatzinfos.ResumeLayout(false);
            this.uiPanel3Container.ResumeLayout(false);
            this.uiPanel3Container.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel3)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
