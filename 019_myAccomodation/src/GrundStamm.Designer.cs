namespace myAccomodation
{
    using System;

    public partial class GrundStamm : System.Windows.Forms.Form
    {

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.ButtonBar.ButtonBarGroup bbBereiche_Group_2 = new Janus.Windows.ButtonBar.ButtonBarGroup();
            Janus.Windows.ButtonBar.ButtonBarItem bbBereiche_Item_0_0 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem bbBereiche_Item_0_1 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem bbBereiche_Item_0_2 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem bbBereiche_Item_0_3 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem bbBereiche_Item_0_4 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem bbBereiche_Item_0_5 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem bbBereiche_Item_0_6 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem bbBereiche_Item_0_7 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem bbBereiche_Item_0_8 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem bbBereiche_Item_0_9 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem bbBereiche_Item_0_10 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarGroup bbBereiche_Group_1 = new Janus.Windows.ButtonBar.ButtonBarGroup();
            Janus.Windows.ButtonBar.ButtonBarItem bbBereiche_Item_1_0 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem bbBereiche_Item_1_1 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem bbBereiche_Item_1_2 = new Janus.Windows.ButtonBar.ButtonBarItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(myAccomodation.GrundStamm));
            this.uiPanelManager1 = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.uiPanelGrundStamm = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.uiPanelGrundStammAuswahl = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel2Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.bbBereiche = new Janus.Windows.ButtonBar.ButtonBar();
            this.uiPanelGrundStammDaten = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.uiPanelSprachen = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel4Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.tsBtnSpracheNeu = new System.Windows.Forms.ToolStripButton();
            this.tbSpracheBezeichnung = new System.Windows.Forms.TextBox();
            this.btnSpracheDelete = new System.Windows.Forms.Button();
            this.btnSpracheSave = new System.Windows.Forms.Button();
            this.tbSpracheKuerzel = new System.Windows.Forms.TextBox();
            this.lvSprachen = new System.Windows.Forms.ListView();
            this.colSpracheKuerzel = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colSpracheBezeichnung = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colSpracheSave = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colSpracheDelete = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.uiPanelAnreden = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel1Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsBtnAnredeNeu = new System.Windows.Forms.ToolStripButton();
            this.cbAnredeGeschlecht = new System.Windows.Forms.ComboBox();
            this.cbAnredePerson = new System.Windows.Forms.CheckBox();
            this.cbAnredeSprache = new System.Windows.Forms.ComboBox();
            this.tbAnredeBrief = new System.Windows.Forms.TextBox();
            this.btnAnredeLoeschen = new System.Windows.Forms.Button();
            this.btnAnredeSpeichern = new System.Windows.Forms.Button();
            this.tbAnrede = new System.Windows.Forms.TextBox();
            this.lvAnreden = new System.Windows.Forms.ListView();
            this.colAnrede = new System.Windows.Forms.ColumnHeader();
            this.colBriefanrede = new System.Windows.Forms.ColumnHeader();
            this.colSprache = new System.Windows.Forms.ColumnHeader();
            this.colPersonenanrede = new System.Windows.Forms.ColumnHeader();
            this.colGeschlecht = new System.Windows.Forms.ColumnHeader();
            this.colSaveAnreden = new System.Windows.Forms.ColumnHeader();
            this.colDelAnreden = new System.Windows.Forms.ColumnHeader();
            this.uiPanelLaender = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel3Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.tsBtnLaenderNeu = new System.Windows.Forms.ToolStripButton();
            this.tbLandStatNr = new System.Windows.Forms.TextBox();
            this.tbLandKuerzel3 = new System.Windows.Forms.TextBox();
            this.tbLandKuerzel2 = new System.Windows.Forms.TextBox();
            this.tbLandBezEnglisch = new System.Windows.Forms.TextBox();
            this.tbLandBezDeutsch = new System.Windows.Forms.TextBox();
            this.btnLandDelete = new System.Windows.Forms.Button();
            this.btnLandSave = new System.Windows.Forms.Button();
            this.tbLandId = new System.Windows.Forms.TextBox();
            this.lvLaender = new System.Windows.Forms.ListView();
            this.colLandId = new System.Windows.Forms.ColumnHeader();
            this.colLandDeutsch = new System.Windows.Forms.ColumnHeader();
            this.colLandEnglisch = new System.Windows.Forms.ColumnHeader();
            this.colLandCode2 = new System.Windows.Forms.ColumnHeader();
            this.colLandCode3 = new System.Windows.Forms.ColumnHeader();
            this.colLandStatNr = new System.Windows.Forms.ColumnHeader();
            this.colLandSave = new System.Windows.Forms.ColumnHeader();
            this.colLandDelete = new System.Windows.Forms.ColumnHeader();
            this.uiPanelBundeslaender = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel12Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.lvBundeslandLaender = new System.Windows.Forms.ListView();
            this.colLand = new System.Windows.Forms.ColumnHeader();
            this.toolStrip8 = new System.Windows.Forms.ToolStrip();
            this.tscbBlLandauswahl = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnBlLandHinzu = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnBlAbbruch = new System.Windows.Forms.Button();
            this.tbBlBez = new System.Windows.Forms.TextBox();
            this.btnBlDelete = new System.Windows.Forms.Button();
            this.btnBlSave = new System.Windows.Forms.Button();
            this.tbBlId = new System.Windows.Forms.TextBox();
            this.lvBundeslaender = new System.Windows.Forms.ListView();
            this.colBundeslandId = new System.Windows.Forms.ColumnHeader();
            this.colBundeslandBez = new System.Windows.Forms.ColumnHeader();
            this.colBundeslandAktion1 = new System.Windows.Forms.ColumnHeader();
            this.colBundeslandAktion2 = new System.Windows.Forms.ColumnHeader();
            this.toolStrip9 = new System.Windows.Forms.ToolStrip();
            this.btnNeuBundesland = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.uiPanelKonten = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel0Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeuKonto = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tbKontenSteuersatz = new System.Windows.Forms.TextBox();
            this.tbKontengruppe = new System.Windows.Forms.TextBox();
            this.tbKontoBezeichnung = new System.Windows.Forms.TextBox();
            this.btnDeleteKonten = new System.Windows.Forms.Button();
            this.btnSaveKonten = new System.Windows.Forms.Button();
            this.tbKontoNummer = new System.Windows.Forms.TextBox();
            this.lvKonten = new System.Windows.Forms.ListView();
            this.colKontoId = new System.Windows.Forms.ColumnHeader();
            this.colBezeichnung = new System.Windows.Forms.ColumnHeader();
            this.colKontengruppe = new System.Windows.Forms.ColumnHeader();
            this.colSteuersatz = new System.Windows.Forms.ColumnHeader();
            this.colSave = new System.Windows.Forms.ColumnHeader();
            this.colDelete = new System.Windows.Forms.ColumnHeader();
            this.uiPanelWerbesources = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel7Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.toolStrip5 = new System.Windows.Forms.ToolStrip();
            this.tsBtnWerbesourceNeu = new System.Windows.Forms.ToolStripButton();
            this.tbWerbeSourceZielgruppe = new System.Windows.Forms.TextBox();
            this.tbWerbeSourceWerber = new System.Windows.Forms.TextBox();
            this.tbWerbeSourceMedium = new System.Windows.Forms.TextBox();
            this.tbWerbeSourceDatum = new System.Windows.Forms.TextBox();
            this.btnWerbesourceDelete = new System.Windows.Forms.Button();
            this.btnWerbesourceSave = new System.Windows.Forms.Button();
            this.tbWerbeSourceBez = new System.Windows.Forms.TextBox();
            this.lvWerbesources = new System.Windows.Forms.ListView();
            this.colWerbeSourceBez = new System.Windows.Forms.ColumnHeader();
            this.colWerbeSourceDatum = new System.Windows.Forms.ColumnHeader();
            this.colWerbeSourceMedium = new System.Windows.Forms.ColumnHeader();
            this.colWerbeSourceWerber = new System.Windows.Forms.ColumnHeader();
            this.colWerbeSourceZielgruppe = new System.Windows.Forms.ColumnHeader();
            this.colWerbeSourceSave = new System.Windows.Forms.ColumnHeader();
            this.colWerbeSourceDelete = new System.Windows.Forms.ColumnHeader();
            this.uiPanelLeistungsarten = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel5Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.uiPanelLeistungskategorien = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel6Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.uiPanelChannels = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel9Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.cbChannelsStd = new System.Windows.Forms.CheckBox();
            this.tbChannelsBez = new System.Windows.Forms.TextBox();
            this.btnChannelsDelete = new System.Windows.Forms.Button();
            this.btnChannelsSave = new System.Windows.Forms.Button();
            this.tbChannelsId = new System.Windows.Forms.TextBox();
            this.lvChannels = new System.Windows.Forms.ListView();
            this.colChannelsId = new System.Windows.Forms.ColumnHeader();
            this.colChannelsBez = new System.Windows.Forms.ColumnHeader();
            this.colChannelsStd = new System.Windows.Forms.ColumnHeader();
            this.colChannelsAktion = new System.Windows.Forms.ColumnHeader();
            this.colChannelsAktion2 = new System.Windows.Forms.ColumnHeader();
            this.toolStrip6 = new System.Windows.Forms.ToolStrip();
            this.tsbtnChannelsNew = new System.Windows.Forms.ToolStripButton();
            this.uiPanelReiseveranstalter = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel10Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.panelFarbe = new System.Windows.Forms.Panel();
            this.cbRVStd = new System.Windows.Forms.CheckBox();
            this.tbRVBez = new System.Windows.Forms.TextBox();
            this.btnRVDelete = new System.Windows.Forms.Button();
            this.btnRVSave = new System.Windows.Forms.Button();
            this.tbRVId = new System.Windows.Forms.TextBox();
            this.lvReiseveranstalter = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip7 = new System.Windows.Forms.ToolStrip();
            this.tsbtnRVNeu = new System.Windows.Forms.ToolStripButton();
            this.uiPanelParameter = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel8Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.tbParameterWert = new System.Windows.Forms.TextBox();
            this.cbParameterWerte = new System.Windows.Forms.ComboBox();
            this.btnSaveParameter = new System.Windows.Forms.Button();
            this.lvParameter = new System.Windows.Forms.ListView();
            this.colParameterSchluessel = new System.Windows.Forms.ColumnHeader();
            this.colParameterWert = new System.Windows.Forms.ColumnHeader();
            this.colParameterAktion = new System.Windows.Forms.ColumnHeader();
            this.uiPanelBuchStatusFarben = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel11Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.btnSaveBuchStatusFarbe = new System.Windows.Forms.Button();
            this.panelBuchStatusFarbe = new System.Windows.Forms.Panel();
            this.lvBuchStatusFarben = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.uiPanelFeiertage = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel13Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.tbFTBezeichnung = new System.Windows.Forms.TextBox();
            this.pFTHintergrundfarbe = new System.Windows.Forms.Panel();
            this.pFTTextfarbe = new System.Windows.Forms.Panel();
            this.tbFTBis = new System.Windows.Forms.TextBox();
            this.btnFTDelete = new System.Windows.Forms.Button();
            this.btnFTSave = new System.Windows.Forms.Button();
            this.tbFTVon = new System.Windows.Forms.TextBox();
            this.lvFeiertage = new System.Windows.Forms.ListView();
            this.colFTId = new System.Windows.Forms.ColumnHeader();
            this.colFTVon = new System.Windows.Forms.ColumnHeader();
            this.colFTBis = new System.Windows.Forms.ColumnHeader();
            this.colFTTextfarbe = new System.Windows.Forms.ColumnHeader();
            this.colFTHintergrundfarbe = new System.Windows.Forms.ColumnHeader();
            this.colFTBezeichnung = new System.Windows.Forms.ColumnHeader();
            this.colFTS = new System.Windows.Forms.ColumnHeader();
            this.colFTD = new System.Windows.Forms.ColumnHeader();
            this.tsFeiertage = new System.Windows.Forms.ToolStrip();
            this.tsbtnFTNeu = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.uiPanelZahlKond = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanelZahlKondContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.tbZahlKondTage = new System.Windows.Forms.TextBox();
            this.tbZahlKondText = new System.Windows.Forms.TextBox();
            this.tbZahlKondBez = new System.Windows.Forms.TextBox();
            this.btnZahlKondDelete = new System.Windows.Forms.Button();
            this.btnZahlKondSave = new System.Windows.Forms.Button();
            this.lvZahlungskonditionen = new System.Windows.Forms.ListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.toolStrip10 = new System.Windows.Forms.ToolStrip();
            this.tsbtnZahlungskondNeu = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.uiPanel0 = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel2 = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel1 = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel3 = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel4 = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel5 = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel6 = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel7 = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel8 = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel9 = new Janus.Windows.UI.Dock.UIPanel();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.uiPanel10 = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel11 = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel12 = new Janus.Windows.UI.Dock.UIPanel();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelGrundStamm)).BeginInit();
            this.uiPanelGrundStamm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelGrundStammAuswahl)).BeginInit();
            this.uiPanelGrundStammAuswahl.SuspendLayout();
            this.uiPanel2Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bbBereiche)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelGrundStammDaten)).BeginInit();
            this.uiPanelGrundStammDaten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelSprachen)).BeginInit();
            this.uiPanelSprachen.SuspendLayout();
            this.uiPanel4Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelAnreden)).BeginInit();
            this.uiPanelAnreden.SuspendLayout();
            this.uiPanel1Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelLaender)).BeginInit();
            this.uiPanelLaender.SuspendLayout();
            this.uiPanel3Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelBundeslaender)).BeginInit();
            this.uiPanelBundeslaender.SuspendLayout();
            this.uiPanel12Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.toolStrip8.SuspendLayout();
            this.toolStrip9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelKonten)).BeginInit();
            this.uiPanelKonten.SuspendLayout();
            this.uiPanel0Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelWerbesources)).BeginInit();
            this.uiPanelWerbesources.SuspendLayout();
            this.uiPanel7Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.toolStrip5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelLeistungsarten)).BeginInit();
            this.uiPanelLeistungsarten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelLeistungskategorien)).BeginInit();
            this.uiPanelLeistungskategorien.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelChannels)).BeginInit();
            this.uiPanelChannels.SuspendLayout();
            this.uiPanel9Container.SuspendLayout();
            this.toolStrip6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelReiseveranstalter)).BeginInit();
            this.uiPanelReiseveranstalter.SuspendLayout();
            this.uiPanel10Container.SuspendLayout();
            this.toolStrip7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelParameter)).BeginInit();
            this.uiPanelParameter.SuspendLayout();
            this.uiPanel8Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelBuchStatusFarben)).BeginInit();
            this.uiPanelBuchStatusFarben.SuspendLayout();
            this.uiPanel11Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelFeiertage)).BeginInit();
            this.uiPanelFeiertage.SuspendLayout();
            this.uiPanel13Container.SuspendLayout();
            this.tsFeiertage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelZahlKond)).BeginInit();
            this.uiPanelZahlKond.SuspendLayout();
            this.uiPanelZahlKondContainer.SuspendLayout();
            this.toolStrip10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel12)).BeginInit();
            this.SuspendLayout();
            // 
            // uiPanelManager1
            // 
            this.uiPanelManager1.AllowAutoHideAnimation = false;
            this.uiPanelManager1.AllowPanelDrag = false;
            this.uiPanelManager1.AllowPanelDrop = false;
            this.uiPanelManager1.ContainerControl = this;
            this.uiPanelManager1.DefaultPanelSettings.CaptionDoubleClickAction = Janus.Windows.UI.Dock.CaptionDoubleClickAction.MaximizeAtHostZone;
            this.uiPanelManager1.OfficeColorScheme = Janus.Windows.UI.OfficeColorScheme.System;
            this.uiPanelManager1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // uiPanelGrundStamm
            // 
            this.uiPanelGrundStamm.Id = new System.Guid("6e93b932-5a97-4d09-84e5-d91330151fea");
            this.uiPanelGrundStamm.StaticGroup = true;
            // 
            // uiPanelGrundStammAuswahl
            // 
            this.uiPanelGrundStammAuswahl.Id = new System.Guid("546d1a7e-56ea-449c-bb2d-939676e55cb7");
            this.uiPanelGrundStamm.Panels.Add(this.uiPanelGrundStammAuswahl);
            this.uiPanelManager1.Panels.Add(this.uiPanelGrundStamm);
            // 
            // uiPanelGrundStammDaten
            // 
            this.uiPanelGrundStammDaten.Id = new System.Guid("b3c4ac3d-53af-4c66-9c3f-cb41d9a201be");
            this.uiPanelGrundStammDaten.StaticGroup = true;
            // 
            // uiPanelSprachen
            // 
            this.uiPanelSprachen.Id = new System.Guid("3f90ed20-cff6-42ea-92f5-b7de656789bd");
            this.uiPanelGrundStammDaten.Panels.Add(this.uiPanelSprachen);
            // 
            // uiPanelAnreden
            // 
            this.uiPanelAnreden.Id = new System.Guid("53bd3e1a-0579-409a-acb5-677c25990079");
            this.uiPanelGrundStammDaten.Panels.Add(this.uiPanelAnreden);
            // 
            // uiPanelLaender
            // 
            this.uiPanelLaender.Id = new System.Guid("50a1dedd-6caa-4840-b8b2-c0dfe54d322c");
            this.uiPanelGrundStammDaten.Panels.Add(this.uiPanelLaender);
            // 
            // uiPanelBundeslaender
            // 
            this.uiPanelBundeslaender.Id = new System.Guid("dff70e4b-3eba-46f3-9e1a-af87a586d0c3");
            this.uiPanelGrundStammDaten.Panels.Add(this.uiPanelBundeslaender);
            // 
            // uiPanelKonten
            // 
            this.uiPanelKonten.Id = new System.Guid("af600072-d5a3-4567-b4a5-4ce4456fd8be");
            this.uiPanelGrundStammDaten.Panels.Add(this.uiPanelKonten);
            // 
            // uiPanelWerbesources
            // 
            this.uiPanelWerbesources.Id = new System.Guid("9fbafc7e-7642-4059-b2fa-324e64dd8016");
            this.uiPanelGrundStammDaten.Panels.Add(this.uiPanelWerbesources);
            // 
            // uiPanelLeistungsarten
            // 
            this.uiPanelLeistungsarten.Id = new System.Guid("743acb17-a982-4429-a08b-45a04769436a");
            this.uiPanelGrundStammDaten.Panels.Add(this.uiPanelLeistungsarten);
            // 
            // uiPanelLeistungskategorien
            // 
            this.uiPanelLeistungskategorien.Id = new System.Guid("e3e94925-d63f-4f70-943c-9c2891c0fcf3");
            this.uiPanelGrundStammDaten.Panels.Add(this.uiPanelLeistungskategorien);
            // 
            // uiPanelChannels
            // 
            this.uiPanelChannels.Id = new System.Guid("e404beb6-51be-4647-91b6-914d5389b39c");
            this.uiPanelGrundStammDaten.Panels.Add(this.uiPanelChannels);
            // 
            // uiPanelReiseveranstalter
            // 
            this.uiPanelReiseveranstalter.Id = new System.Guid("80e6035b-a753-403f-bf2f-30d212d8c6d3");
            this.uiPanelGrundStammDaten.Panels.Add(this.uiPanelReiseveranstalter);
            // 
            // uiPanelParameter
            // 
            this.uiPanelParameter.Id = new System.Guid("ea25a27e-1256-4595-8f68-919966d3add4");
            this.uiPanelGrundStammDaten.Panels.Add(this.uiPanelParameter);
            // 
            // uiPanelBuchStatusFarben
            // 
            this.uiPanelBuchStatusFarben.Id = new System.Guid("b810a564-54c3-42e6-8846-cab6b195787a");
            this.uiPanelGrundStammDaten.Panels.Add(this.uiPanelBuchStatusFarben);
            // 
            // uiPanelFeiertage
            // 
            this.uiPanelFeiertage.Id = new System.Guid("aeb45c5a-cae8-48e7-987d-8a53676a2fd2");
            this.uiPanelGrundStammDaten.Panels.Add(this.uiPanelFeiertage);
            // 
            // uiPanelZahlKond
            // 
            this.uiPanelZahlKond.Id = new System.Guid("a02f1cac-0305-440d-af39-27faba8d4824");
            this.uiPanelGrundStammDaten.Panels.Add(this.uiPanelZahlKond);
            this.uiPanelManager1.Panels.Add(this.uiPanelGrundStammDaten);
            this.uiPanelManager1.BeginPanelInfo();
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("b3c4ac3d-53af-4c66-9c3f-cb41d9a201be"), Janus.Windows.UI.Dock.PanelGroupStyle.Document, Janus.Windows.UI.Dock.PanelDockStyle.Fill, true, new System.Drawing.Size(1000, 867), true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("3f90ed20-cff6-42ea-92f5-b7de656789bd"), new System.Guid("b3c4ac3d-53af-4c66-9c3f-cb41d9a201be"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("53bd3e1a-0579-409a-acb5-677c25990079"), new System.Guid("b3c4ac3d-53af-4c66-9c3f-cb41d9a201be"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("50a1dedd-6caa-4840-b8b2-c0dfe54d322c"), new System.Guid("b3c4ac3d-53af-4c66-9c3f-cb41d9a201be"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("dff70e4b-3eba-46f3-9e1a-af87a586d0c3"), new System.Guid("b3c4ac3d-53af-4c66-9c3f-cb41d9a201be"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("af600072-d5a3-4567-b4a5-4ce4456fd8be"), new System.Guid("b3c4ac3d-53af-4c66-9c3f-cb41d9a201be"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("9fbafc7e-7642-4059-b2fa-324e64dd8016"), new System.Guid("b3c4ac3d-53af-4c66-9c3f-cb41d9a201be"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("743acb17-a982-4429-a08b-45a04769436a"), new System.Guid("b3c4ac3d-53af-4c66-9c3f-cb41d9a201be"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("e3e94925-d63f-4f70-943c-9c2891c0fcf3"), new System.Guid("b3c4ac3d-53af-4c66-9c3f-cb41d9a201be"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("e404beb6-51be-4647-91b6-914d5389b39c"), new System.Guid("b3c4ac3d-53af-4c66-9c3f-cb41d9a201be"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("80e6035b-a753-403f-bf2f-30d212d8c6d3"), new System.Guid("b3c4ac3d-53af-4c66-9c3f-cb41d9a201be"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("ea25a27e-1256-4595-8f68-919966d3add4"), new System.Guid("b3c4ac3d-53af-4c66-9c3f-cb41d9a201be"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("b810a564-54c3-42e6-8846-cab6b195787a"), new System.Guid("b3c4ac3d-53af-4c66-9c3f-cb41d9a201be"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("aeb45c5a-cae8-48e7-987d-8a53676a2fd2"), new System.Guid("b3c4ac3d-53af-4c66-9c3f-cb41d9a201be"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("a02f1cac-0305-440d-af39-27faba8d4824"), new System.Guid("b3c4ac3d-53af-4c66-9c3f-cb41d9a201be"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("6e93b932-5a97-4d09-84e5-d91330151fea"), Janus.Windows.UI.Dock.PanelGroupStyle.Outlook, Janus.Windows.UI.Dock.PanelDockStyle.Left, true, new System.Drawing.Size(150, 867), true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("546d1a7e-56ea-449c-bb2d-939676e55cb7"), new System.Guid("6e93b932-5a97-4d09-84e5-d91330151fea"), 146, true);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("6e93b932-5a97-4d09-84e5-d91330151fea"), Janus.Windows.UI.Dock.PanelGroupStyle.Outlook, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("546d1a7e-56ea-449c-bb2d-939676e55cb7"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(150, 200), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("b3c4ac3d-53af-4c66-9c3f-cb41d9a201be"), Janus.Windows.UI.Dock.PanelGroupStyle.Document, true, new System.Drawing.Point(1312, 531), new System.Drawing.Size(200, 200), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("af600072-d5a3-4567-b4a5-4ce4456fd8be"), new System.Guid("b3c4ac3d-53af-4c66-9c3f-cb41d9a201be"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("3f90ed20-cff6-42ea-92f5-b7de656789bd"), new System.Guid("b3c4ac3d-53af-4c66-9c3f-cb41d9a201be"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("743acb17-a982-4429-a08b-45a04769436a"), new System.Guid("b3c4ac3d-53af-4c66-9c3f-cb41d9a201be"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("e3e94925-d63f-4f70-943c-9c2891c0fcf3"), new System.Guid("b3c4ac3d-53af-4c66-9c3f-cb41d9a201be"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("9fbafc7e-7642-4059-b2fa-324e64dd8016"), new System.Guid("b3c4ac3d-53af-4c66-9c3f-cb41d9a201be"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("53bd3e1a-0579-409a-acb5-677c25990079"), new System.Guid("b3c4ac3d-53af-4c66-9c3f-cb41d9a201be"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("50a1dedd-6caa-4840-b8b2-c0dfe54d322c"), new System.Guid("b3c4ac3d-53af-4c66-9c3f-cb41d9a201be"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("ea25a27e-1256-4595-8f68-919966d3add4"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("e404beb6-51be-4647-91b6-914d5389b39c"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("80e6035b-a753-403f-bf2f-30d212d8c6d3"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("b810a564-54c3-42e6-8846-cab6b195787a"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("dff70e4b-3eba-46f3-9e1a-af87a586d0c3"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("aeb45c5a-cae8-48e7-987d-8a53676a2fd2"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("a02f1cac-0305-440d-af39-27faba8d4824"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.EndPanelInfo();
            // 
            // uiPanelGrundStamm
            // 
            this.uiPanelGrundStamm.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelGrundStamm.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelGrundStamm.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Outlook;
            this.uiPanelGrundStamm.Location = new System.Drawing.Point(3, 3);
            this.uiPanelGrundStamm.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.uiPanelGrundStamm.MaximumSize = new System.Drawing.Size(150, -1);
            this.uiPanelGrundStamm.Name = "uiPanelGrundStamm";
            this.uiPanelGrundStamm.Size = new System.Drawing.Size(150, 867);
            this.uiPanelGrundStamm.TabIndex = 4;
            // 
            // uiPanelGrundStammAuswahl
            // 
            this.uiPanelGrundStammAuswahl.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelGrundStammAuswahl.FloatingSize = new System.Drawing.Size(150, 200);
            this.uiPanelGrundStammAuswahl.InnerContainer = this.uiPanel2Container;
            this.uiPanelGrundStammAuswahl.Location = new System.Drawing.Point(0, 0);
            this.uiPanelGrundStammAuswahl.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.uiPanelGrundStammAuswahl.MaximumSize = new System.Drawing.Size(150, -1);
            this.uiPanelGrundStammAuswahl.Name = "uiPanelGrundStammAuswahl";
            this.uiPanelGrundStammAuswahl.Size = new System.Drawing.Size(146, 867);
            this.uiPanelGrundStammAuswahl.TabIndex = 4;
            this.uiPanelGrundStammAuswahl.Text = "Panel 2";
            // 
            // uiPanel2Container
            // 
            this.uiPanel2Container.Controls.Add(this.bbBereiche);
            this.uiPanel2Container.Location = new System.Drawing.Point(1, 1);
            this.uiPanel2Container.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.uiPanel2Container.Name = "uiPanel2Container";
            this.uiPanel2Container.Size = new System.Drawing.Size(144, 865);
            this.uiPanel2Container.TabIndex = 0;
            // 
            // bbBereiche
            // 
            this.bbBereiche.Dock = System.Windows.Forms.DockStyle.Fill;
            bbBereiche_Item_0_0.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_0_0.Image")));
            bbBereiche_Item_0_0.Key = "Sprachen";
            bbBereiche_Item_0_0.Text = "Sprachen";
            bbBereiche_Item_0_1.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_0_1.Image")));
            bbBereiche_Item_0_1.Key = "Anreden";
            bbBereiche_Item_0_1.Text = "Anreden";
            bbBereiche_Item_0_2.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_0_2.Image")));
            bbBereiche_Item_0_2.Key = "Laender";
            bbBereiche_Item_0_2.Text = "Länder";
            bbBereiche_Item_0_3.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_0_3.Image")));
            bbBereiche_Item_0_3.Key = "Bundeslaender";
            bbBereiche_Item_0_3.Text = "Bundesländer";
            bbBereiche_Item_0_4.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_0_4.Image")));
            bbBereiche_Item_0_4.Key = "Konten";
            bbBereiche_Item_0_4.Text = "Konten";
            bbBereiche_Item_0_5.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_0_5.Image")));
            bbBereiche_Item_0_5.Key = "Werbesources";
            bbBereiche_Item_0_5.Text = "Werbesources";
            bbBereiche_Item_0_6.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_0_6.Image")));
            bbBereiche_Item_0_6.Key = "Leistungsarten";
            bbBereiche_Item_0_6.Text = "Leistungsarten";
            bbBereiche_Item_0_6.Visible = false;
            bbBereiche_Item_0_7.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_0_7.Image")));
            bbBereiche_Item_0_7.Key = "Leistungskategorien";
            bbBereiche_Item_0_7.Text = "Leistungskategorien";
            bbBereiche_Item_0_7.Visible = false;
            bbBereiche_Item_0_8.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_0_8.Image")));
            bbBereiche_Item_0_8.Key = "Channels";
            bbBereiche_Item_0_8.Text = "Buchungskanäle";
            bbBereiche_Item_0_9.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_0_9.Image")));
            bbBereiche_Item_0_9.Key = "Reiseveranstalter";
            bbBereiche_Item_0_9.Text = "Reiseveranstalter";
            bbBereiche_Item_0_10.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_0_10.Image")));
            bbBereiche_Item_0_10.Key = "Zahlungskonditionen";
            bbBereiche_Item_0_10.Text = "Zahlungskonditionen";
            bbBereiche_Group_2.Items.AddRange(new Janus.Windows.ButtonBar.ButtonBarItem[] {
            bbBereiche_Item_0_0,
            bbBereiche_Item_0_1,
            bbBereiche_Item_0_2,
            bbBereiche_Item_0_3,
            bbBereiche_Item_0_4,
            bbBereiche_Item_0_5,
            bbBereiche_Item_0_6,
            bbBereiche_Item_0_7,
            bbBereiche_Item_0_8,
            bbBereiche_Item_0_9,
            bbBereiche_Item_0_10});
            bbBereiche_Group_2.Key = "Group1";
            bbBereiche_Group_2.Text = "Stammdaten";
            bbBereiche_Item_1_0.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_1_0.Image")));
            bbBereiche_Item_1_0.Key = "Parameter";
            bbBereiche_Item_1_0.Text = "Parameter";
            bbBereiche_Item_1_1.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_1_1.Image")));
            bbBereiche_Item_1_1.Key = "BuchStatusFarben";
            bbBereiche_Item_1_1.Text = "Buchungstatus Farben";
            bbBereiche_Item_1_2.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_1_2.Image")));
            bbBereiche_Item_1_2.Key = "Feiertage";
            bbBereiche_Item_1_2.Text = "Feiertage";
            bbBereiche_Group_1.Items.AddRange(new Janus.Windows.ButtonBar.ButtonBarItem[] {
            bbBereiche_Item_1_0,
            bbBereiche_Item_1_1,
            bbBereiche_Item_1_2});
            bbBereiche_Group_1.Key = "Group2";
            bbBereiche_Group_1.Text = "Einstellungen";
            this.bbBereiche.Groups.AddRange(new Janus.Windows.ButtonBar.ButtonBarGroup[] {
            bbBereiche_Group_2,
            bbBereiche_Group_1});
            this.bbBereiche.GroupsBackgroundFormatStyle.Blend = 0.2F;
            this.bbBereiche.ItemAppearance = Janus.Windows.ButtonBar.ItemAppearance.Button;
            this.bbBereiche.KeepSelection = false;
            this.bbBereiche.Location = new System.Drawing.Point(0, 0);
            this.bbBereiche.Name = "bbBereiche";
            this.bbBereiche.ShadowOnHover = true;
            this.bbBereiche.Size = new System.Drawing.Size(144, 865);
            this.bbBereiche.TabIndex = 1;
            this.bbBereiche.Text = "buttonBar1";
            this.bbBereiche.ItemClick += new Janus.Windows.ButtonBar.ItemEventHandler(this.bbBereiche_ItemClick);
            // 
            // uiPanelGrundStammDaten
            // 
            this.uiPanelGrundStammDaten.AllowOutlookButtonsResize = false;
            this.uiPanelGrundStammDaten.AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelGrundStammDaten.AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelGrundStammDaten.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelGrundStammDaten.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelGrundStammDaten.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelGrundStammDaten.FloatingLocation = new System.Drawing.Point(1312, 531);
            this.uiPanelGrundStammDaten.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Document;
            this.uiPanelGrundStammDaten.Location = new System.Drawing.Point(153, 3);
            this.uiPanelGrundStammDaten.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.uiPanelGrundStammDaten.Name = "uiPanelGrundStammDaten";
            this.uiPanelGrundStammDaten.SelectedPanel = this.uiPanelZahlKond;
            this.uiPanelGrundStammDaten.Size = new System.Drawing.Size(1000, 867);
            this.uiPanelGrundStammDaten.TabIndex = 4;
            this.uiPanelGrundStammDaten.Text = "Panel 3";
            // 
            // uiPanelSprachen
            // 
            this.uiPanelSprachen.InnerContainer = this.uiPanel4Container;
            this.uiPanelSprachen.Location = new System.Drawing.Point(0, 0);
            this.uiPanelSprachen.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.uiPanelSprachen.Name = "uiPanelSprachen";
            this.uiPanelSprachen.Size = new System.Drawing.Size(1000, 867);
            this.uiPanelSprachen.TabIndex = 4;
            this.uiPanelSprachen.Text = "Sprachen";
            // 
            // uiPanel4Container
            // 
            this.uiPanel4Container.Controls.Add(this.splitContainer4);
            this.uiPanel4Container.Location = new System.Drawing.Point(1, 24);
            this.uiPanel4Container.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.uiPanel4Container.Name = "uiPanel4Container";
            this.uiPanel4Container.Size = new System.Drawing.Size(998, 842);
            this.uiPanel4Container.TabIndex = 0;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.toolStrip4);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.tbSpracheBezeichnung);
            this.splitContainer4.Panel2.Controls.Add(this.btnSpracheDelete);
            this.splitContainer4.Panel2.Controls.Add(this.btnSpracheSave);
            this.splitContainer4.Panel2.Controls.Add(this.tbSpracheKuerzel);
            this.splitContainer4.Panel2.Controls.Add(this.lvSprachen);
            this.splitContainer4.Size = new System.Drawing.Size(998, 842);
            this.splitContainer4.SplitterDistance = 28;
            this.splitContainer4.SplitterWidth = 5;
            this.splitContainer4.TabIndex = 0;
            // 
            // toolStrip4
            // 
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnSpracheNeu});
            this.toolStrip4.Location = new System.Drawing.Point(0, 0);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new System.Drawing.Size(998, 25);
            this.toolStrip4.TabIndex = 3;
            this.toolStrip4.Text = "toolStrip4";
            // 
            // tsBtnSpracheNeu
            // 
            this.tsBtnSpracheNeu.Image = global::myAccomodation.Properties.Resources._244;
            this.tsBtnSpracheNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSpracheNeu.Name = "tsBtnSpracheNeu";
            this.tsBtnSpracheNeu.Size = new System.Drawing.Size(49, 22);
            this.tsBtnSpracheNeu.Text = "Neu";
            this.tsBtnSpracheNeu.Click += new System.EventHandler(this.tsBtnSpracheNeu_Click);
            // 
            // tbSpracheBezeichnung
            // 
            this.tbSpracheBezeichnung.Location = new System.Drawing.Point(53, 25);
            this.tbSpracheBezeichnung.MaxLength = 255;
            this.tbSpracheBezeichnung.Name = "tbSpracheBezeichnung";
            this.tbSpracheBezeichnung.Size = new System.Drawing.Size(378, 25);
            this.tbSpracheBezeichnung.TabIndex = 41;
            this.tbSpracheBezeichnung.Visible = false;
            // 
            // btnSpracheDelete
            // 
            this.btnSpracheDelete.BackColor = System.Drawing.Color.Red;
            this.btnSpracheDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnSpracheDelete.Image")));
            this.btnSpracheDelete.Location = new System.Drawing.Point(464, 25);
            this.btnSpracheDelete.Name = "btnSpracheDelete";
            this.btnSpracheDelete.Size = new System.Drawing.Size(27, 25);
            this.btnSpracheDelete.TabIndex = 40;
            this.btnSpracheDelete.UseVisualStyleBackColor = false;
            this.btnSpracheDelete.Visible = false;
            this.btnSpracheDelete.Click += new System.EventHandler(this.btnSpracheDelete_Click);
            // 
            // btnSpracheSave
            // 
            this.btnSpracheSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSpracheSave.Image")));
            this.btnSpracheSave.Location = new System.Drawing.Point(434, 25);
            this.btnSpracheSave.Name = "btnSpracheSave";
            this.btnSpracheSave.Size = new System.Drawing.Size(27, 25);
            this.btnSpracheSave.TabIndex = 39;
            this.btnSpracheSave.UseVisualStyleBackColor = true;
            this.btnSpracheSave.Visible = false;
            this.btnSpracheSave.Click += new System.EventHandler(this.btnSpracheSave_Click);
            // 
            // tbSpracheKuerzel
            // 
            this.tbSpracheKuerzel.Location = new System.Drawing.Point(2, 25);
            this.tbSpracheKuerzel.MaxLength = 2;
            this.tbSpracheKuerzel.Name = "tbSpracheKuerzel";
            this.tbSpracheKuerzel.Size = new System.Drawing.Size(49, 25);
            this.tbSpracheKuerzel.TabIndex = 38;
            this.tbSpracheKuerzel.Visible = false;
            // 
            // lvSprachen
            // 
            this.lvSprachen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSpracheKuerzel,
            this.colSpracheBezeichnung,
            this.colSpracheSave,
            this.colSpracheDelete});
            this.lvSprachen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSprachen.FullRowSelect = true;
            this.lvSprachen.GridLines = true;
            this.lvSprachen.HideSelection = false;
            this.lvSprachen.Location = new System.Drawing.Point(0, 0);
            this.lvSprachen.Name = "lvSprachen";
            this.lvSprachen.Size = new System.Drawing.Size(998, 809);
            this.lvSprachen.TabIndex = 34;
            this.lvSprachen.TabStop = false;
            this.lvSprachen.UseCompatibleStateImageBehavior = false;
            this.lvSprachen.View = System.Windows.Forms.View.Details;
            this.lvSprachen.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvSprachen_MouseDoubleClick);
            // 
            // colSpracheKuerzel
            // 
            this.colSpracheKuerzel.Text = "Kürzel";
            this.colSpracheKuerzel.Width = 50;
            // 
            // colSpracheBezeichnung
            // 
            this.colSpracheBezeichnung.Text = "Sprache";
            this.colSpracheBezeichnung.Width = 380;
            // 
            // colSpracheSave
            // 
            this.colSpracheSave.Text = "";
            this.colSpracheSave.Width = 30;
            // 
            // colSpracheDelete
            // 
            this.colSpracheDelete.Text = "";
            this.colSpracheDelete.Width = 30;
            // 
            // uiPanelAnreden
            // 
            this.uiPanelAnreden.InnerContainer = this.uiPanel1Container;
            this.uiPanelAnreden.Location = new System.Drawing.Point(0, 0);
            this.uiPanelAnreden.Name = "uiPanelAnreden";
            this.uiPanelAnreden.Size = new System.Drawing.Size(1000, 867);
            this.uiPanelAnreden.TabIndex = 4;
            this.uiPanelAnreden.Text = "Anreden";
            // 
            // uiPanel1Container
            // 
            this.uiPanel1Container.Controls.Add(this.splitContainer2);
            this.uiPanel1Container.Location = new System.Drawing.Point(1, 24);
            this.uiPanel1Container.Name = "uiPanel1Container";
            this.uiPanel1Container.Size = new System.Drawing.Size(998, 842);
            this.uiPanel1Container.TabIndex = 0;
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
            this.splitContainer2.Panel2.Controls.Add(this.cbAnredeGeschlecht);
            this.splitContainer2.Panel2.Controls.Add(this.cbAnredePerson);
            this.splitContainer2.Panel2.Controls.Add(this.cbAnredeSprache);
            this.splitContainer2.Panel2.Controls.Add(this.tbAnredeBrief);
            this.splitContainer2.Panel2.Controls.Add(this.btnAnredeLoeschen);
            this.splitContainer2.Panel2.Controls.Add(this.btnAnredeSpeichern);
            this.splitContainer2.Panel2.Controls.Add(this.tbAnrede);
            this.splitContainer2.Panel2.Controls.Add(this.lvAnreden);
            this.splitContainer2.Size = new System.Drawing.Size(998, 842);
            this.splitContainer2.SplitterDistance = 28;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnAnredeNeu});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(998, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsBtnAnredeNeu
            // 
            this.tsBtnAnredeNeu.Image = global::myAccomodation.Properties.Resources._244;
            this.tsBtnAnredeNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnAnredeNeu.Name = "tsBtnAnredeNeu";
            this.tsBtnAnredeNeu.Size = new System.Drawing.Size(49, 22);
            this.tsBtnAnredeNeu.Text = "Neu";
            this.tsBtnAnredeNeu.Click += new System.EventHandler(this.tsBtnAnredeNeu_Click);
            // 
            // cbAnredeGeschlecht
            // 
            this.cbAnredeGeschlecht.FormattingEnabled = true;
            this.cbAnredeGeschlecht.Location = new System.Drawing.Point(747, 26);
            this.cbAnredeGeschlecht.Name = "cbAnredeGeschlecht";
            this.cbAnredeGeschlecht.Size = new System.Drawing.Size(100, 25);
            this.cbAnredeGeschlecht.TabIndex = 40;
            this.cbAnredeGeschlecht.Visible = false;
            // 
            // cbAnredePerson
            // 
            this.cbAnredePerson.AutoSize = true;
            this.cbAnredePerson.Location = new System.Drawing.Point(708, 32);
            this.cbAnredePerson.Name = "cbAnredePerson";
            this.cbAnredePerson.Size = new System.Drawing.Size(15, 14);
            this.cbAnredePerson.TabIndex = 39;
            this.cbAnredePerson.UseVisualStyleBackColor = true;
            this.cbAnredePerson.Visible = false;
            // 
            // cbAnredeSprache
            // 
            this.cbAnredeSprache.FormattingEnabled = true;
            this.cbAnredeSprache.Location = new System.Drawing.Point(564, 26);
            this.cbAnredeSprache.Name = "cbAnredeSprache";
            this.cbAnredeSprache.Size = new System.Drawing.Size(114, 25);
            this.cbAnredeSprache.TabIndex = 38;
            this.cbAnredeSprache.Visible = false;
            // 
            // tbAnredeBrief
            // 
            this.tbAnredeBrief.Location = new System.Drawing.Point(183, 26);
            this.tbAnredeBrief.MaxLength = 255;
            this.tbAnredeBrief.Name = "tbAnredeBrief";
            this.tbAnredeBrief.Size = new System.Drawing.Size(378, 25);
            this.tbAnredeBrief.TabIndex = 37;
            this.tbAnredeBrief.Visible = false;
            // 
            // btnAnredeLoeschen
            // 
            this.btnAnredeLoeschen.BackColor = System.Drawing.Color.Red;
            this.btnAnredeLoeschen.Image = ((System.Drawing.Image)(resources.GetObject("btnAnredeLoeschen.Image")));
            this.btnAnredeLoeschen.Location = new System.Drawing.Point(879, 26);
            this.btnAnredeLoeschen.Name = "btnAnredeLoeschen";
            this.btnAnredeLoeschen.Size = new System.Drawing.Size(27, 25);
            this.btnAnredeLoeschen.TabIndex = 36;
            this.btnAnredeLoeschen.UseVisualStyleBackColor = false;
            this.btnAnredeLoeschen.Visible = false;
            this.btnAnredeLoeschen.Click += new System.EventHandler(this.btnAnredeLoeschen_Click);
            // 
            // btnAnredeSpeichern
            // 
            this.btnAnredeSpeichern.Image = ((System.Drawing.Image)(resources.GetObject("btnAnredeSpeichern.Image")));
            this.btnAnredeSpeichern.Location = new System.Drawing.Point(849, 26);
            this.btnAnredeSpeichern.Name = "btnAnredeSpeichern";
            this.btnAnredeSpeichern.Size = new System.Drawing.Size(27, 25);
            this.btnAnredeSpeichern.TabIndex = 35;
            this.btnAnredeSpeichern.UseVisualStyleBackColor = true;
            this.btnAnredeSpeichern.Visible = false;
            this.btnAnredeSpeichern.Click += new System.EventHandler(this.btnAnredeSpeichern_Click);
            // 
            // tbAnrede
            // 
            this.tbAnrede.Location = new System.Drawing.Point(2, 26);
            this.tbAnrede.MaxLength = 50;
            this.tbAnrede.Name = "tbAnrede";
            this.tbAnrede.Size = new System.Drawing.Size(180, 25);
            this.tbAnrede.TabIndex = 34;
            this.tbAnrede.Visible = false;
            // 
            // lvAnreden
            // 
            this.lvAnreden.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colAnrede,
            this.colBriefanrede,
            this.colSprache,
            this.colPersonenanrede,
            this.colGeschlecht,
            this.colSaveAnreden,
            this.colDelAnreden});
            this.lvAnreden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAnreden.FullRowSelect = true;
            this.lvAnreden.GridLines = true;
            this.lvAnreden.HideSelection = false;
            this.lvAnreden.Location = new System.Drawing.Point(0, 0);
            this.lvAnreden.Name = "lvAnreden";
            this.lvAnreden.Size = new System.Drawing.Size(998, 809);
            this.lvAnreden.TabIndex = 33;
            this.lvAnreden.TabStop = false;
            this.lvAnreden.UseCompatibleStateImageBehavior = false;
            this.lvAnreden.View = System.Windows.Forms.View.Details;
            this.lvAnreden.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvAnreden_MouseDoubleClick);
            // 
            // colAnrede
            // 
            this.colAnrede.Text = "Anrede";
            this.colAnrede.Width = 180;
            // 
            // colBriefanrede
            // 
            this.colBriefanrede.Text = "Briefanrede";
            this.colBriefanrede.Width = 380;
            // 
            // colSprache
            // 
            this.colSprache.Text = "Sprache";
            this.colSprache.Width = 120;
            // 
            // colPersonenanrede
            // 
            this.colPersonenanrede.Text = "pers.Anr.";
            this.colPersonenanrede.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colPersonenanrede.Width = 65;
            // 
            // colGeschlecht
            // 
            this.colGeschlecht.Text = "Geschlecht";
            this.colGeschlecht.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colGeschlecht.Width = 100;
            // 
            // colSaveAnreden
            // 
            this.colSaveAnreden.Text = "";
            this.colSaveAnreden.Width = 30;
            // 
            // colDelAnreden
            // 
            this.colDelAnreden.Text = "";
            this.colDelAnreden.Width = 30;
            // 
            // uiPanelLaender
            // 
            this.uiPanelLaender.InnerContainer = this.uiPanel3Container;
            this.uiPanelLaender.Location = new System.Drawing.Point(0, 0);
            this.uiPanelLaender.Name = "uiPanelLaender";
            this.uiPanelLaender.Size = new System.Drawing.Size(1000, 867);
            this.uiPanelLaender.TabIndex = 4;
            this.uiPanelLaender.Text = "Länder";
            // 
            // uiPanel3Container
            // 
            this.uiPanel3Container.Controls.Add(this.splitContainer3);
            this.uiPanel3Container.Location = new System.Drawing.Point(1, 24);
            this.uiPanel3Container.Name = "uiPanel3Container";
            this.uiPanel3Container.Size = new System.Drawing.Size(998, 842);
            this.uiPanel3Container.TabIndex = 0;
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
            this.splitContainer3.Panel1.Controls.Add(this.toolStrip3);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.tbLandStatNr);
            this.splitContainer3.Panel2.Controls.Add(this.tbLandKuerzel3);
            this.splitContainer3.Panel2.Controls.Add(this.tbLandKuerzel2);
            this.splitContainer3.Panel2.Controls.Add(this.tbLandBezEnglisch);
            this.splitContainer3.Panel2.Controls.Add(this.tbLandBezDeutsch);
            this.splitContainer3.Panel2.Controls.Add(this.btnLandDelete);
            this.splitContainer3.Panel2.Controls.Add(this.btnLandSave);
            this.splitContainer3.Panel2.Controls.Add(this.tbLandId);
            this.splitContainer3.Panel2.Controls.Add(this.lvLaender);
            this.splitContainer3.Size = new System.Drawing.Size(998, 842);
            this.splitContainer3.SplitterDistance = 28;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 0;
            // 
            // toolStrip3
            // 
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnLaenderNeu});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(998, 25);
            this.toolStrip3.TabIndex = 3;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // tsBtnLaenderNeu
            // 
            this.tsBtnLaenderNeu.Image = global::myAccomodation.Properties.Resources._244;
            this.tsBtnLaenderNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnLaenderNeu.Name = "tsBtnLaenderNeu";
            this.tsBtnLaenderNeu.Size = new System.Drawing.Size(49, 22);
            this.tsBtnLaenderNeu.Text = "Neu";
            this.tsBtnLaenderNeu.Click += new System.EventHandler(this.tsBtnLaenderNeu_Click);
            // 
            // tbLandStatNr
            // 
            this.tbLandStatNr.Location = new System.Drawing.Point(747, 26);
            this.tbLandStatNr.MaxLength = 3;
            this.tbLandStatNr.Name = "tbLandStatNr";
            this.tbLandStatNr.Size = new System.Drawing.Size(44, 25);
            this.tbLandStatNr.TabIndex = 45;
            this.tbLandStatNr.Visible = false;
            // 
            // tbLandKuerzel3
            // 
            this.tbLandKuerzel3.Location = new System.Drawing.Point(667, 25);
            this.tbLandKuerzel3.MaxLength = 3;
            this.tbLandKuerzel3.Name = "tbLandKuerzel3";
            this.tbLandKuerzel3.Size = new System.Drawing.Size(44, 25);
            this.tbLandKuerzel3.TabIndex = 44;
            this.tbLandKuerzel3.Visible = false;
            // 
            // tbLandKuerzel2
            // 
            this.tbLandKuerzel2.Location = new System.Drawing.Point(570, 25);
            this.tbLandKuerzel2.MaxLength = 2;
            this.tbLandKuerzel2.Name = "tbLandKuerzel2";
            this.tbLandKuerzel2.Size = new System.Drawing.Size(44, 25);
            this.tbLandKuerzel2.TabIndex = 43;
            this.tbLandKuerzel2.Visible = false;
            // 
            // tbLandBezEnglisch
            // 
            this.tbLandBezEnglisch.Location = new System.Drawing.Point(292, 25);
            this.tbLandBezEnglisch.MaxLength = 64;
            this.tbLandBezEnglisch.Name = "tbLandBezEnglisch";
            this.tbLandBezEnglisch.Size = new System.Drawing.Size(250, 25);
            this.tbLandBezEnglisch.TabIndex = 42;
            this.tbLandBezEnglisch.Visible = false;
            // 
            // tbLandBezDeutsch
            // 
            this.tbLandBezDeutsch.Location = new System.Drawing.Point(42, 25);
            this.tbLandBezDeutsch.MaxLength = 64;
            this.tbLandBezDeutsch.Name = "tbLandBezDeutsch";
            this.tbLandBezDeutsch.Size = new System.Drawing.Size(250, 25);
            this.tbLandBezDeutsch.TabIndex = 41;
            this.tbLandBezDeutsch.Visible = false;
            // 
            // btnLandDelete
            // 
            this.btnLandDelete.BackColor = System.Drawing.Color.Red;
            this.btnLandDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnLandDelete.Image")));
            this.btnLandDelete.Location = new System.Drawing.Point(833, 26);
            this.btnLandDelete.Name = "btnLandDelete";
            this.btnLandDelete.Size = new System.Drawing.Size(27, 25);
            this.btnLandDelete.TabIndex = 40;
            this.btnLandDelete.UseVisualStyleBackColor = false;
            this.btnLandDelete.Visible = false;
            this.btnLandDelete.Click += new System.EventHandler(this.btnLandDelete_Click);
            // 
            // btnLandSave
            // 
            this.btnLandSave.Image = ((System.Drawing.Image)(resources.GetObject("btnLandSave.Image")));
            this.btnLandSave.Location = new System.Drawing.Point(804, 26);
            this.btnLandSave.Name = "btnLandSave";
            this.btnLandSave.Size = new System.Drawing.Size(27, 25);
            this.btnLandSave.TabIndex = 39;
            this.btnLandSave.UseVisualStyleBackColor = true;
            this.btnLandSave.Visible = false;
            this.btnLandSave.Click += new System.EventHandler(this.btnLandSave_Click);
            // 
            // tbLandId
            // 
            this.tbLandId.Location = new System.Drawing.Point(1, 25);
            this.tbLandId.MaxLength = 4;
            this.tbLandId.Name = "tbLandId";
            this.tbLandId.Size = new System.Drawing.Size(40, 25);
            this.tbLandId.TabIndex = 38;
            this.tbLandId.Visible = false;
            // 
            // lvLaender
            // 
            this.lvLaender.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colLandId,
            this.colLandDeutsch,
            this.colLandEnglisch,
            this.colLandCode2,
            this.colLandCode3,
            this.colLandStatNr,
            this.colLandSave,
            this.colLandDelete});
            this.lvLaender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLaender.FullRowSelect = true;
            this.lvLaender.GridLines = true;
            this.lvLaender.HideSelection = false;
            this.lvLaender.Location = new System.Drawing.Point(0, 0);
            this.lvLaender.Name = "lvLaender";
            this.lvLaender.Size = new System.Drawing.Size(998, 809);
            this.lvLaender.TabIndex = 34;
            this.lvLaender.TabStop = false;
            this.lvLaender.UseCompatibleStateImageBehavior = false;
            this.lvLaender.View = System.Windows.Forms.View.Details;
            this.lvLaender.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvLaender_MouseDoubleClick);
            // 
            // colLandId
            // 
            this.colLandId.Text = "Id";
            this.colLandId.Width = 40;
            // 
            // colLandDeutsch
            // 
            this.colLandDeutsch.Text = "Bezeichnung deutsch";
            this.colLandDeutsch.Width = 250;
            // 
            // colLandEnglisch
            // 
            this.colLandEnglisch.Text = "Bezeichnung englisch";
            this.colLandEnglisch.Width = 250;
            // 
            // colLandCode2
            // 
            this.colLandCode2.Text = "Kürzel 2stellig";
            this.colLandCode2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colLandCode2.Width = 100;
            // 
            // colLandCode3
            // 
            this.colLandCode3.Text = "Kürzel 3stellig";
            this.colLandCode3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colLandCode3.Width = 100;
            // 
            // colLandStatNr
            // 
            this.colLandStatNr.Text = "Stat.Nr.";
            // 
            // colLandSave
            // 
            this.colLandSave.Text = "";
            this.colLandSave.Width = 30;
            // 
            // colLandDelete
            // 
            this.colLandDelete.Text = "";
            this.colLandDelete.Width = 30;
            // 
            // uiPanelBundeslaender
            // 
            this.uiPanelBundeslaender.InnerContainer = this.uiPanel12Container;
            this.uiPanelBundeslaender.Location = new System.Drawing.Point(0, 0);
            this.uiPanelBundeslaender.Name = "uiPanelBundeslaender";
            this.uiPanelBundeslaender.Size = new System.Drawing.Size(1000, 867);
            this.uiPanelBundeslaender.TabIndex = 4;
            this.uiPanelBundeslaender.Text = "Bundesländer";
            // 
            // uiPanel12Container
            // 
            this.uiPanel12Container.Controls.Add(this.splitContainer6);
            this.uiPanel12Container.Location = new System.Drawing.Point(1, 24);
            this.uiPanel12Container.Name = "uiPanel12Container";
            this.uiPanel12Container.Size = new System.Drawing.Size(998, 842);
            this.uiPanel12Container.TabIndex = 0;
            // 
            // splitContainer6
            // 
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.Location = new System.Drawing.Point(0, 0);
            this.splitContainer6.Name = "splitContainer6";
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.lvBundeslandLaender);
            this.splitContainer6.Panel1.Controls.Add(this.toolStrip8);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.btnBlAbbruch);
            this.splitContainer6.Panel2.Controls.Add(this.tbBlBez);
            this.splitContainer6.Panel2.Controls.Add(this.btnBlDelete);
            this.splitContainer6.Panel2.Controls.Add(this.btnBlSave);
            this.splitContainer6.Panel2.Controls.Add(this.tbBlId);
            this.splitContainer6.Panel2.Controls.Add(this.lvBundeslaender);
            this.splitContainer6.Panel2.Controls.Add(this.toolStrip9);
            this.splitContainer6.Size = new System.Drawing.Size(998, 842);
            this.splitContainer6.SplitterDistance = 299;
            this.splitContainer6.TabIndex = 0;
            // 
            // lvBundeslandLaender
            // 
            this.lvBundeslandLaender.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colLand});
            this.lvBundeslandLaender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvBundeslandLaender.FullRowSelect = true;
            this.lvBundeslandLaender.GridLines = true;
            this.lvBundeslandLaender.HideSelection = false;
            this.lvBundeslandLaender.Location = new System.Drawing.Point(0, 25);
            this.lvBundeslandLaender.MultiSelect = false;
            this.lvBundeslandLaender.Name = "lvBundeslandLaender";
            this.lvBundeslandLaender.Size = new System.Drawing.Size(299, 817);
            this.lvBundeslandLaender.TabIndex = 1;
            this.lvBundeslandLaender.UseCompatibleStateImageBehavior = false;
            this.lvBundeslandLaender.View = System.Windows.Forms.View.Details;
            this.lvBundeslandLaender.SelectedIndexChanged += new System.EventHandler(this.lvBundeslandLaender_SelectedIndexChanged);
            // 
            // colLand
            // 
            this.colLand.Text = "Land";
            this.colLand.Width = 270;
            // 
            // toolStrip8
            // 
            this.toolStrip8.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbBlLandauswahl,
            this.toolStripSeparator3,
            this.tsBtnBlLandHinzu,
            this.toolStripSeparator4});
            this.toolStrip8.Location = new System.Drawing.Point(0, 0);
            this.toolStrip8.Name = "toolStrip8";
            this.toolStrip8.Size = new System.Drawing.Size(299, 25);
            this.toolStrip8.TabIndex = 0;
            this.toolStrip8.Text = "toolStrip8";
            // 
            // tscbBlLandauswahl
            // 
            this.tscbBlLandauswahl.Name = "tscbBlLandauswahl";
            this.tscbBlLandauswahl.Size = new System.Drawing.Size(240, 25);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnBlLandHinzu
            // 
            this.tsBtnBlLandHinzu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnBlLandHinzu.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnBlLandHinzu.Image")));
            this.tsBtnBlLandHinzu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnBlLandHinzu.Name = "tsBtnBlLandHinzu";
            this.tsBtnBlLandHinzu.Size = new System.Drawing.Size(23, 22);
            this.tsBtnBlLandHinzu.Text = "toolStripButton1";
            this.tsBtnBlLandHinzu.Click += new System.EventHandler(this.tsBtnBlLandHinzu_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // btnBlAbbruch
            // 
            this.btnBlAbbruch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnBlAbbruch.Image = ((System.Drawing.Image)(resources.GetObject("btnBlAbbruch.Image")));
            this.btnBlAbbruch.Location = new System.Drawing.Point(400, 52);
            this.btnBlAbbruch.Name = "btnBlAbbruch";
            this.btnBlAbbruch.Size = new System.Drawing.Size(27, 25);
            this.btnBlAbbruch.TabIndex = 46;
            this.btnBlAbbruch.UseVisualStyleBackColor = false;
            this.btnBlAbbruch.Visible = false;
            this.btnBlAbbruch.Click += new System.EventHandler(this.btnBlAbbruch_Click);
            // 
            // tbBlBez
            // 
            this.tbBlBez.Location = new System.Drawing.Point(43, 53);
            this.tbBlBez.MaxLength = 64;
            this.tbBlBez.Name = "tbBlBez";
            this.tbBlBez.Size = new System.Drawing.Size(297, 25);
            this.tbBlBez.TabIndex = 45;
            this.tbBlBez.Visible = false;
            // 
            // btnBlDelete
            // 
            this.btnBlDelete.BackColor = System.Drawing.Color.Red;
            this.btnBlDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnBlDelete.Image")));
            this.btnBlDelete.Location = new System.Drawing.Point(373, 52);
            this.btnBlDelete.Name = "btnBlDelete";
            this.btnBlDelete.Size = new System.Drawing.Size(27, 25);
            this.btnBlDelete.TabIndex = 44;
            this.btnBlDelete.UseVisualStyleBackColor = false;
            this.btnBlDelete.Visible = false;
            this.btnBlDelete.Click += new System.EventHandler(this.btnBlDelete_Click);
            // 
            // btnBlSave
            // 
            this.btnBlSave.Image = ((System.Drawing.Image)(resources.GetObject("btnBlSave.Image")));
            this.btnBlSave.Location = new System.Drawing.Point(344, 52);
            this.btnBlSave.Name = "btnBlSave";
            this.btnBlSave.Size = new System.Drawing.Size(27, 25);
            this.btnBlSave.TabIndex = 43;
            this.btnBlSave.UseVisualStyleBackColor = true;
            this.btnBlSave.Visible = false;
            this.btnBlSave.Click += new System.EventHandler(this.btnBlSave_Click);
            // 
            // tbBlId
            // 
            this.tbBlId.Location = new System.Drawing.Point(2, 53);
            this.tbBlId.MaxLength = 4;
            this.tbBlId.Name = "tbBlId";
            this.tbBlId.Size = new System.Drawing.Size(40, 25);
            this.tbBlId.TabIndex = 42;
            this.tbBlId.Visible = false;
            // 
            // lvBundeslaender
            // 
            this.lvBundeslaender.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colBundeslandId,
            this.colBundeslandBez,
            this.colBundeslandAktion1,
            this.colBundeslandAktion2});
            this.lvBundeslaender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvBundeslaender.FullRowSelect = true;
            this.lvBundeslaender.GridLines = true;
            this.lvBundeslaender.HideSelection = false;
            this.lvBundeslaender.Location = new System.Drawing.Point(0, 25);
            this.lvBundeslaender.Name = "lvBundeslaender";
            this.lvBundeslaender.Size = new System.Drawing.Size(695, 817);
            this.lvBundeslaender.TabIndex = 2;
            this.lvBundeslaender.UseCompatibleStateImageBehavior = false;
            this.lvBundeslaender.View = System.Windows.Forms.View.Details;
            this.lvBundeslaender.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvBundeslaender_MouseDoubleClick);
            // 
            // colBundeslandId
            // 
            this.colBundeslandId.Text = "Id";
            this.colBundeslandId.Width = 40;
            // 
            // colBundeslandBez
            // 
            this.colBundeslandBez.Text = "Name des Bundeslandes";
            this.colBundeslandBez.Width = 300;
            // 
            // colBundeslandAktion1
            // 
            this.colBundeslandAktion1.Text = "";
            this.colBundeslandAktion1.Width = 30;
            // 
            // colBundeslandAktion2
            // 
            this.colBundeslandAktion2.Text = "";
            this.colBundeslandAktion2.Width = 30;
            // 
            // toolStrip9
            // 
            this.toolStrip9.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNeuBundesland,
            this.toolStripSeparator2});
            this.toolStrip9.Location = new System.Drawing.Point(0, 0);
            this.toolStrip9.Name = "toolStrip9";
            this.toolStrip9.Size = new System.Drawing.Size(695, 25);
            this.toolStrip9.TabIndex = 1;
            this.toolStrip9.Text = "toolStrip9";
            // 
            // btnNeuBundesland
            // 
            this.btnNeuBundesland.Image = ((System.Drawing.Image)(resources.GetObject("btnNeuBundesland.Image")));
            this.btnNeuBundesland.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNeuBundesland.Name = "btnNeuBundesland";
            this.btnNeuBundesland.Size = new System.Drawing.Size(125, 22);
            this.btnNeuBundesland.Text = "Neues Bundesland";
            this.btnNeuBundesland.Click += new System.EventHandler(this.btnNeuBundesland_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // uiPanelKonten
            // 
            this.uiPanelKonten.InnerContainer = this.uiPanel0Container;
            this.uiPanelKonten.Location = new System.Drawing.Point(0, 0);
            this.uiPanelKonten.Name = "uiPanelKonten";
            this.uiPanelKonten.Size = new System.Drawing.Size(1000, 867);
            this.uiPanelKonten.TabIndex = 4;
            this.uiPanelKonten.Text = "Konten";
            // 
            // uiPanel0Container
            // 
            this.uiPanel0Container.Controls.Add(this.splitContainer1);
            this.uiPanel0Container.Location = new System.Drawing.Point(1, 24);
            this.uiPanel0Container.Name = "uiPanel0Container";
            this.uiPanel0Container.Size = new System.Drawing.Size(998, 842);
            this.uiPanel0Container.TabIndex = 0;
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
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tbKontenSteuersatz);
            this.splitContainer1.Panel2.Controls.Add(this.tbKontengruppe);
            this.splitContainer1.Panel2.Controls.Add(this.tbKontoBezeichnung);
            this.splitContainer1.Panel2.Controls.Add(this.btnDeleteKonten);
            this.splitContainer1.Panel2.Controls.Add(this.btnSaveKonten);
            this.splitContainer1.Panel2.Controls.Add(this.tbKontoNummer);
            this.splitContainer1.Panel2.Controls.Add(this.lvKonten);
            this.splitContainer1.Size = new System.Drawing.Size(998, 842);
            this.splitContainer1.SplitterDistance = 28;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 0;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeuKonto,
            this.toolStripSeparator1,
            this.toolStripLabel1});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(998, 25);
            this.toolStrip2.TabIndex = 1;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbtnNeuKonto
            // 
            this.tsbtnNeuKonto.Image = global::myAccomodation.Properties.Resources._244;
            this.tsbtnNeuKonto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNeuKonto.Name = "tsbtnNeuKonto";
            this.tsbtnNeuKonto.Size = new System.Drawing.Size(49, 22);
            this.tsbtnNeuKonto.Text = "Neu";
            this.tsbtnNeuKonto.Click += new System.EventHandler(this.tsbtnNeuKonto_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(444, 22);
            this.toolStripLabel1.Text = "Zur Definition von Zahlungsarten geben Sie als Kontengruppe \"Zahlungskonto\" an!";
            // 
            // tbKontenSteuersatz
            // 
            this.tbKontenSteuersatz.Location = new System.Drawing.Point(576, 26);
            this.tbKontenSteuersatz.MaxLength = 5;
            this.tbKontenSteuersatz.Name = "tbKontenSteuersatz";
            this.tbKontenSteuersatz.Size = new System.Drawing.Size(72, 25);
            this.tbKontenSteuersatz.TabIndex = 32;
            this.tbKontenSteuersatz.Visible = false;
            // 
            // tbKontengruppe
            // 
            this.tbKontengruppe.Location = new System.Drawing.Point(325, 26);
            this.tbKontengruppe.MaxLength = 255;
            this.tbKontengruppe.Name = "tbKontengruppe";
            this.tbKontengruppe.Size = new System.Drawing.Size(245, 25);
            this.tbKontengruppe.TabIndex = 31;
            this.tbKontengruppe.Visible = false;
            // 
            // tbKontoBezeichnung
            // 
            this.tbKontoBezeichnung.Location = new System.Drawing.Point(77, 26);
            this.tbKontoBezeichnung.MaxLength = 255;
            this.tbKontoBezeichnung.Name = "tbKontoBezeichnung";
            this.tbKontoBezeichnung.Size = new System.Drawing.Size(242, 25);
            this.tbKontoBezeichnung.TabIndex = 30;
            this.tbKontoBezeichnung.Visible = false;
            // 
            // btnDeleteKonten
            // 
            this.btnDeleteKonten.BackColor = System.Drawing.Color.Red;
            this.btnDeleteKonten.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteKonten.Image")));
            this.btnDeleteKonten.Location = new System.Drawing.Point(684, 26);
            this.btnDeleteKonten.Name = "btnDeleteKonten";
            this.btnDeleteKonten.Size = new System.Drawing.Size(27, 25);
            this.btnDeleteKonten.TabIndex = 29;
            this.btnDeleteKonten.UseVisualStyleBackColor = false;
            this.btnDeleteKonten.Visible = false;
            this.btnDeleteKonten.Click += new System.EventHandler(this.btnDeleteKonten_Click);
            // 
            // btnSaveKonten
            // 
            this.btnSaveKonten.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveKonten.Image")));
            this.btnSaveKonten.Location = new System.Drawing.Point(654, 26);
            this.btnSaveKonten.Name = "btnSaveKonten";
            this.btnSaveKonten.Size = new System.Drawing.Size(27, 25);
            this.btnSaveKonten.TabIndex = 28;
            this.btnSaveKonten.UseVisualStyleBackColor = true;
            this.btnSaveKonten.Visible = false;
            this.btnSaveKonten.Click += new System.EventHandler(this.btnSaveKonten_Click);
            // 
            // tbKontoNummer
            // 
            this.tbKontoNummer.Location = new System.Drawing.Point(4, 26);
            this.tbKontoNummer.MaxLength = 10;
            this.tbKontoNummer.Name = "tbKontoNummer";
            this.tbKontoNummer.Size = new System.Drawing.Size(67, 25);
            this.tbKontoNummer.TabIndex = 27;
            this.tbKontoNummer.Visible = false;
            // 
            // lvKonten
            // 
            this.lvKonten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colKontoId,
            this.colBezeichnung,
            this.colKontengruppe,
            this.colSteuersatz,
            this.colSave,
            this.colDelete});
            this.lvKonten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvKonten.FullRowSelect = true;
            this.lvKonten.GridLines = true;
            this.lvKonten.HideSelection = false;
            this.lvKonten.Location = new System.Drawing.Point(0, 0);
            this.lvKonten.Name = "lvKonten";
            this.lvKonten.Size = new System.Drawing.Size(998, 809);
            this.lvKonten.TabIndex = 26;
            this.lvKonten.TabStop = false;
            this.lvKonten.UseCompatibleStateImageBehavior = false;
            this.lvKonten.View = System.Windows.Forms.View.Details;
            this.lvKonten.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvKonten_MouseDoubleClick);
            // 
            // colKontoId
            // 
            this.colKontoId.Text = "Konto Nr";
            this.colKontoId.Width = 70;
            // 
            // colBezeichnung
            // 
            this.colBezeichnung.Text = "Konto-Bezeichnung";
            this.colBezeichnung.Width = 250;
            // 
            // colKontengruppe
            // 
            this.colKontengruppe.Text = "Kontengruppe";
            this.colKontengruppe.Width = 250;
            // 
            // colSteuersatz
            // 
            this.colSteuersatz.Text = "Steuersatz";
            this.colSteuersatz.Width = 80;
            // 
            // colSave
            // 
            this.colSave.Text = "";
            this.colSave.Width = 30;
            // 
            // colDelete
            // 
            this.colDelete.Text = "";
            this.colDelete.Width = 30;
            // 
            // uiPanelWerbesources
            // 
            this.uiPanelWerbesources.InnerContainer = this.uiPanel7Container;
            this.uiPanelWerbesources.Location = new System.Drawing.Point(0, 0);
            this.uiPanelWerbesources.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.uiPanelWerbesources.Name = "uiPanelWerbesources";
            this.uiPanelWerbesources.Size = new System.Drawing.Size(1000, 867);
            this.uiPanelWerbesources.TabIndex = 4;
            this.uiPanelWerbesources.Text = "Werbesources";
            // 
            // uiPanel7Container
            // 
            this.uiPanel7Container.Controls.Add(this.splitContainer5);
            this.uiPanel7Container.Location = new System.Drawing.Point(1, 24);
            this.uiPanel7Container.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.uiPanel7Container.Name = "uiPanel7Container";
            this.uiPanel7Container.Size = new System.Drawing.Size(998, 842);
            this.uiPanel7Container.TabIndex = 0;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.toolStrip5);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.tbWerbeSourceZielgruppe);
            this.splitContainer5.Panel2.Controls.Add(this.tbWerbeSourceWerber);
            this.splitContainer5.Panel2.Controls.Add(this.tbWerbeSourceMedium);
            this.splitContainer5.Panel2.Controls.Add(this.tbWerbeSourceDatum);
            this.splitContainer5.Panel2.Controls.Add(this.btnWerbesourceDelete);
            this.splitContainer5.Panel2.Controls.Add(this.btnWerbesourceSave);
            this.splitContainer5.Panel2.Controls.Add(this.tbWerbeSourceBez);
            this.splitContainer5.Panel2.Controls.Add(this.lvWerbesources);
            this.splitContainer5.Size = new System.Drawing.Size(998, 842);
            this.splitContainer5.SplitterDistance = 28;
            this.splitContainer5.SplitterWidth = 5;
            this.splitContainer5.TabIndex = 0;
            // 
            // toolStrip5
            // 
            this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnWerbesourceNeu});
            this.toolStrip5.Location = new System.Drawing.Point(0, 0);
            this.toolStrip5.Name = "toolStrip5";
            this.toolStrip5.Size = new System.Drawing.Size(998, 25);
            this.toolStrip5.TabIndex = 4;
            this.toolStrip5.Text = "toolStrip5";
            // 
            // tsBtnWerbesourceNeu
            // 
            this.tsBtnWerbesourceNeu.Image = global::myAccomodation.Properties.Resources._244;
            this.tsBtnWerbesourceNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnWerbesourceNeu.Name = "tsBtnWerbesourceNeu";
            this.tsBtnWerbesourceNeu.Size = new System.Drawing.Size(49, 22);
            this.tsBtnWerbesourceNeu.Text = "Neu";
            this.tsBtnWerbesourceNeu.Click += new System.EventHandler(this.tsBtnWerbesourceNeu_Click);
            // 
            // tbWerbeSourceZielgruppe
            // 
            this.tbWerbeSourceZielgruppe.Location = new System.Drawing.Point(654, 25);
            this.tbWerbeSourceZielgruppe.MaxLength = 100;
            this.tbWerbeSourceZielgruppe.Name = "tbWerbeSourceZielgruppe";
            this.tbWerbeSourceZielgruppe.Size = new System.Drawing.Size(198, 25);
            this.tbWerbeSourceZielgruppe.TabIndex = 50;
            this.tbWerbeSourceZielgruppe.Visible = false;
            // 
            // tbWerbeSourceWerber
            // 
            this.tbWerbeSourceWerber.Location = new System.Drawing.Point(454, 25);
            this.tbWerbeSourceWerber.MaxLength = 100;
            this.tbWerbeSourceWerber.Name = "tbWerbeSourceWerber";
            this.tbWerbeSourceWerber.Size = new System.Drawing.Size(198, 25);
            this.tbWerbeSourceWerber.TabIndex = 49;
            this.tbWerbeSourceWerber.Visible = false;
            // 
            // tbWerbeSourceMedium
            // 
            this.tbWerbeSourceMedium.Location = new System.Drawing.Point(302, 25);
            this.tbWerbeSourceMedium.MaxLength = 100;
            this.tbWerbeSourceMedium.Name = "tbWerbeSourceMedium";
            this.tbWerbeSourceMedium.Size = new System.Drawing.Size(150, 25);
            this.tbWerbeSourceMedium.TabIndex = 48;
            this.tbWerbeSourceMedium.Visible = false;
            // 
            // tbWerbeSourceDatum
            // 
            this.tbWerbeSourceDatum.Location = new System.Drawing.Point(203, 25);
            this.tbWerbeSourceDatum.MaxLength = 10;
            this.tbWerbeSourceDatum.Name = "tbWerbeSourceDatum";
            this.tbWerbeSourceDatum.Size = new System.Drawing.Size(98, 25);
            this.tbWerbeSourceDatum.TabIndex = 47;
            this.tbWerbeSourceDatum.Visible = false;
            // 
            // btnWerbesourceDelete
            // 
            this.btnWerbesourceDelete.BackColor = System.Drawing.Color.Red;
            this.btnWerbesourceDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnWerbesourceDelete.Image")));
            this.btnWerbesourceDelete.Location = new System.Drawing.Point(883, 26);
            this.btnWerbesourceDelete.Name = "btnWerbesourceDelete";
            this.btnWerbesourceDelete.Size = new System.Drawing.Size(27, 25);
            this.btnWerbesourceDelete.TabIndex = 48;
            this.btnWerbesourceDelete.UseVisualStyleBackColor = false;
            this.btnWerbesourceDelete.Visible = false;
            this.btnWerbesourceDelete.Click += new System.EventHandler(this.btnWerbesourceDelete_Click);
            // 
            // btnWerbesourceSave
            // 
            this.btnWerbesourceSave.Image = ((System.Drawing.Image)(resources.GetObject("btnWerbesourceSave.Image")));
            this.btnWerbesourceSave.Location = new System.Drawing.Point(854, 26);
            this.btnWerbesourceSave.Name = "btnWerbesourceSave";
            this.btnWerbesourceSave.Size = new System.Drawing.Size(27, 25);
            this.btnWerbesourceSave.TabIndex = 47;
            this.btnWerbesourceSave.UseVisualStyleBackColor = true;
            this.btnWerbesourceSave.Visible = false;
            this.btnWerbesourceSave.Click += new System.EventHandler(this.btnWerbesourceSave_Click);
            // 
            // tbWerbeSourceBez
            // 
            this.tbWerbeSourceBez.Location = new System.Drawing.Point(3, 25);
            this.tbWerbeSourceBez.MaxLength = 100;
            this.tbWerbeSourceBez.Name = "tbWerbeSourceBez";
            this.tbWerbeSourceBez.Size = new System.Drawing.Size(198, 25);
            this.tbWerbeSourceBez.TabIndex = 46;
            this.tbWerbeSourceBez.Visible = false;
            // 
            // lvWerbesources
            // 
            this.lvWerbesources.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colWerbeSourceBez,
            this.colWerbeSourceDatum,
            this.colWerbeSourceMedium,
            this.colWerbeSourceWerber,
            this.colWerbeSourceZielgruppe,
            this.colWerbeSourceSave,
            this.colWerbeSourceDelete});
            this.lvWerbesources.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvWerbesources.FullRowSelect = true;
            this.lvWerbesources.GridLines = true;
            this.lvWerbesources.HideSelection = false;
            this.lvWerbesources.Location = new System.Drawing.Point(0, 0);
            this.lvWerbesources.Name = "lvWerbesources";
            this.lvWerbesources.Size = new System.Drawing.Size(998, 809);
            this.lvWerbesources.TabIndex = 45;
            this.lvWerbesources.TabStop = false;
            this.lvWerbesources.UseCompatibleStateImageBehavior = false;
            this.lvWerbesources.View = System.Windows.Forms.View.Details;
            this.lvWerbesources.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvWerbesources_MouseDoubleClick);
            // 
            // colWerbeSourceBez
            // 
            this.colWerbeSourceBez.Text = "Bezeichnung";
            this.colWerbeSourceBez.Width = 200;
            // 
            // colWerbeSourceDatum
            // 
            this.colWerbeSourceDatum.Text = "Beworben am";
            this.colWerbeSourceDatum.Width = 100;
            // 
            // colWerbeSourceMedium
            // 
            this.colWerbeSourceMedium.Text = "Werbemedium";
            this.colWerbeSourceMedium.Width = 150;
            // 
            // colWerbeSourceWerber
            // 
            this.colWerbeSourceWerber.Text = "Beworben mit";
            this.colWerbeSourceWerber.Width = 200;
            // 
            // colWerbeSourceZielgruppe
            // 
            this.colWerbeSourceZielgruppe.Text = "Zielgruppe";
            this.colWerbeSourceZielgruppe.Width = 200;
            // 
            // colWerbeSourceSave
            // 
            this.colWerbeSourceSave.Text = "";
            this.colWerbeSourceSave.Width = 30;
            // 
            // colWerbeSourceDelete
            // 
            this.colWerbeSourceDelete.Text = "";
            this.colWerbeSourceDelete.Width = 30;
            // 
            // uiPanelLeistungsarten
            // 
            this.uiPanelLeistungsarten.InnerContainer = this.uiPanel5Container;
            this.uiPanelLeistungsarten.Location = new System.Drawing.Point(0, 0);
            this.uiPanelLeistungsarten.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.uiPanelLeistungsarten.Name = "uiPanelLeistungsarten";
            this.uiPanelLeistungsarten.Size = new System.Drawing.Size(1000, 867);
            this.uiPanelLeistungsarten.TabIndex = 4;
            this.uiPanelLeistungsarten.Text = "Leistungsarten";
            // 
            // uiPanel5Container
            // 
            this.uiPanel5Container.Location = new System.Drawing.Point(1, 24);
            this.uiPanel5Container.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.uiPanel5Container.Name = "uiPanel5Container";
            this.uiPanel5Container.Size = new System.Drawing.Size(998, 842);
            this.uiPanel5Container.TabIndex = 0;
            // 
            // uiPanelLeistungskategorien
            // 
            this.uiPanelLeistungskategorien.InnerContainer = this.uiPanel6Container;
            this.uiPanelLeistungskategorien.Location = new System.Drawing.Point(0, 0);
            this.uiPanelLeistungskategorien.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.uiPanelLeistungskategorien.Name = "uiPanelLeistungskategorien";
            this.uiPanelLeistungskategorien.Size = new System.Drawing.Size(1000, 867);
            this.uiPanelLeistungskategorien.TabIndex = 4;
            this.uiPanelLeistungskategorien.Text = "Leistungskategorien";
            // 
            // uiPanel6Container
            // 
            this.uiPanel6Container.Location = new System.Drawing.Point(1, 24);
            this.uiPanel6Container.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.uiPanel6Container.Name = "uiPanel6Container";
            this.uiPanel6Container.Size = new System.Drawing.Size(998, 842);
            this.uiPanel6Container.TabIndex = 0;
            // 
            // uiPanelChannels
            // 
            this.uiPanelChannels.InnerContainer = this.uiPanel9Container;
            this.uiPanelChannels.Location = new System.Drawing.Point(0, 0);
            this.uiPanelChannels.Name = "uiPanelChannels";
            this.uiPanelChannels.Size = new System.Drawing.Size(1000, 867);
            this.uiPanelChannels.TabIndex = 4;
            this.uiPanelChannels.Text = "Buchungskanäle";
            // 
            // uiPanel9Container
            // 
            this.uiPanel9Container.Controls.Add(this.cbChannelsStd);
            this.uiPanel9Container.Controls.Add(this.tbChannelsBez);
            this.uiPanel9Container.Controls.Add(this.btnChannelsDelete);
            this.uiPanel9Container.Controls.Add(this.btnChannelsSave);
            this.uiPanel9Container.Controls.Add(this.tbChannelsId);
            this.uiPanel9Container.Controls.Add(this.lvChannels);
            this.uiPanel9Container.Controls.Add(this.toolStrip6);
            this.uiPanel9Container.Location = new System.Drawing.Point(1, 24);
            this.uiPanel9Container.Name = "uiPanel9Container";
            this.uiPanel9Container.Size = new System.Drawing.Size(998, 842);
            this.uiPanel9Container.TabIndex = 0;
            // 
            // cbChannelsStd
            // 
            this.cbChannelsStd.AutoSize = true;
            this.cbChannelsStd.Location = new System.Drawing.Point(443, 59);
            this.cbChannelsStd.Name = "cbChannelsStd";
            this.cbChannelsStd.Size = new System.Drawing.Size(15, 14);
            this.cbChannelsStd.TabIndex = 45;
            this.cbChannelsStd.UseVisualStyleBackColor = true;
            this.cbChannelsStd.Visible = false;
            // 
            // tbChannelsBez
            // 
            this.tbChannelsBez.Location = new System.Drawing.Point(53, 54);
            this.tbChannelsBez.MaxLength = 50;
            this.tbChannelsBez.Name = "tbChannelsBez";
            this.tbChannelsBez.Size = new System.Drawing.Size(378, 25);
            this.tbChannelsBez.TabIndex = 44;
            this.tbChannelsBez.Visible = false;
            // 
            // btnChannelsDelete
            // 
            this.btnChannelsDelete.BackColor = System.Drawing.Color.Red;
            this.btnChannelsDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnChannelsDelete.Image")));
            this.btnChannelsDelete.Location = new System.Drawing.Point(504, 53);
            this.btnChannelsDelete.Name = "btnChannelsDelete";
            this.btnChannelsDelete.Size = new System.Drawing.Size(27, 25);
            this.btnChannelsDelete.TabIndex = 43;
            this.btnChannelsDelete.UseVisualStyleBackColor = false;
            this.btnChannelsDelete.Visible = false;
            this.btnChannelsDelete.Click += new System.EventHandler(this.btnChannelsDelete_Click);
            // 
            // btnChannelsSave
            // 
            this.btnChannelsSave.Image = ((System.Drawing.Image)(resources.GetObject("btnChannelsSave.Image")));
            this.btnChannelsSave.Location = new System.Drawing.Point(474, 53);
            this.btnChannelsSave.Name = "btnChannelsSave";
            this.btnChannelsSave.Size = new System.Drawing.Size(27, 25);
            this.btnChannelsSave.TabIndex = 42;
            this.btnChannelsSave.UseVisualStyleBackColor = true;
            this.btnChannelsSave.Visible = false;
            this.btnChannelsSave.Click += new System.EventHandler(this.btnChannelsSave_Click);
            // 
            // tbChannelsId
            // 
            this.tbChannelsId.Location = new System.Drawing.Point(2, 54);
            this.tbChannelsId.MaxLength = 3;
            this.tbChannelsId.Name = "tbChannelsId";
            this.tbChannelsId.Size = new System.Drawing.Size(49, 25);
            this.tbChannelsId.TabIndex = 41;
            this.tbChannelsId.Visible = false;
            // 
            // lvChannels
            // 
            this.lvChannels.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colChannelsId,
            this.colChannelsBez,
            this.colChannelsStd,
            this.colChannelsAktion,
            this.colChannelsAktion2});
            this.lvChannels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvChannels.FullRowSelect = true;
            this.lvChannels.GridLines = true;
            this.lvChannels.HideSelection = false;
            this.lvChannels.Location = new System.Drawing.Point(0, 25);
            this.lvChannels.Name = "lvChannels";
            this.lvChannels.Size = new System.Drawing.Size(998, 817);
            this.lvChannels.TabIndex = 36;
            this.lvChannels.TabStop = false;
            this.lvChannels.UseCompatibleStateImageBehavior = false;
            this.lvChannels.View = System.Windows.Forms.View.Details;
            this.lvChannels.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvChannels_MouseDoubleClick);
            // 
            // colChannelsId
            // 
            this.colChannelsId.Text = "Id";
            this.colChannelsId.Width = 50;
            // 
            // colChannelsBez
            // 
            this.colChannelsBez.Text = "Bezeichnung";
            this.colChannelsBez.Width = 380;
            // 
            // colChannelsStd
            // 
            this.colChannelsStd.Text = "Std.";
            this.colChannelsStd.Width = 40;
            // 
            // colChannelsAktion
            // 
            this.colChannelsAktion.Text = "";
            this.colChannelsAktion.Width = 30;
            // 
            // colChannelsAktion2
            // 
            this.colChannelsAktion2.Text = "";
            this.colChannelsAktion2.Width = 30;
            // 
            // toolStrip6
            // 
            this.toolStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnChannelsNew});
            this.toolStrip6.Location = new System.Drawing.Point(0, 0);
            this.toolStrip6.Name = "toolStrip6";
            this.toolStrip6.Size = new System.Drawing.Size(998, 25);
            this.toolStrip6.TabIndex = 35;
            this.toolStrip6.Text = "toolStrip6";
            // 
            // tsbtnChannelsNew
            // 
            this.tsbtnChannelsNew.Image = global::myAccomodation.Properties.Resources._244;
            this.tsbtnChannelsNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnChannelsNew.Name = "tsbtnChannelsNew";
            this.tsbtnChannelsNew.Size = new System.Drawing.Size(49, 22);
            this.tsbtnChannelsNew.Text = "Neu";
            this.tsbtnChannelsNew.Click += new System.EventHandler(this.tsbtnChannelsNew_Click);
            // 
            // uiPanelReiseveranstalter
            // 
            this.uiPanelReiseveranstalter.InnerContainer = this.uiPanel10Container;
            this.uiPanelReiseveranstalter.Location = new System.Drawing.Point(0, 0);
            this.uiPanelReiseveranstalter.Name = "uiPanelReiseveranstalter";
            this.uiPanelReiseveranstalter.Size = new System.Drawing.Size(1000, 867);
            this.uiPanelReiseveranstalter.TabIndex = 4;
            this.uiPanelReiseveranstalter.Text = "Reiseveranstalter";
            // 
            // uiPanel10Container
            // 
            this.uiPanel10Container.Controls.Add(this.panelFarbe);
            this.uiPanel10Container.Controls.Add(this.cbRVStd);
            this.uiPanel10Container.Controls.Add(this.tbRVBez);
            this.uiPanel10Container.Controls.Add(this.btnRVDelete);
            this.uiPanel10Container.Controls.Add(this.btnRVSave);
            this.uiPanel10Container.Controls.Add(this.tbRVId);
            this.uiPanel10Container.Controls.Add(this.lvReiseveranstalter);
            this.uiPanel10Container.Controls.Add(this.toolStrip7);
            this.uiPanel10Container.Location = new System.Drawing.Point(1, 24);
            this.uiPanel10Container.Name = "uiPanel10Container";
            this.uiPanel10Container.Size = new System.Drawing.Size(998, 842);
            this.uiPanel10Container.TabIndex = 0;
            // 
            // panelFarbe
            // 
            this.panelFarbe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFarbe.Location = new System.Drawing.Point(472, 56);
            this.panelFarbe.Name = "panelFarbe";
            this.panelFarbe.Size = new System.Drawing.Size(80, 20);
            this.panelFarbe.TabIndex = 53;
            this.panelFarbe.Visible = false;
            this.panelFarbe.Click += new System.EventHandler(this.panelFarbe_Click);
            // 
            // cbRVStd
            // 
            this.cbRVStd.AutoSize = true;
            this.cbRVStd.Location = new System.Drawing.Point(443, 59);
            this.cbRVStd.Name = "cbRVStd";
            this.cbRVStd.Size = new System.Drawing.Size(15, 14);
            this.cbRVStd.TabIndex = 52;
            this.cbRVStd.UseVisualStyleBackColor = true;
            this.cbRVStd.Visible = false;
            // 
            // tbRVBez
            // 
            this.tbRVBez.Location = new System.Drawing.Point(53, 54);
            this.tbRVBez.MaxLength = 50;
            this.tbRVBez.Name = "tbRVBez";
            this.tbRVBez.Size = new System.Drawing.Size(378, 25);
            this.tbRVBez.TabIndex = 51;
            this.tbRVBez.Visible = false;
            // 
            // btnRVDelete
            // 
            this.btnRVDelete.BackColor = System.Drawing.Color.Red;
            this.btnRVDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnRVDelete.Image")));
            this.btnRVDelete.Location = new System.Drawing.Point(584, 53);
            this.btnRVDelete.Name = "btnRVDelete";
            this.btnRVDelete.Size = new System.Drawing.Size(27, 25);
            this.btnRVDelete.TabIndex = 50;
            this.btnRVDelete.UseVisualStyleBackColor = false;
            this.btnRVDelete.Visible = false;
            this.btnRVDelete.Click += new System.EventHandler(this.btnRVDelete_Click);
            // 
            // btnRVSave
            // 
            this.btnRVSave.Image = ((System.Drawing.Image)(resources.GetObject("btnRVSave.Image")));
            this.btnRVSave.Location = new System.Drawing.Point(554, 53);
            this.btnRVSave.Name = "btnRVSave";
            this.btnRVSave.Size = new System.Drawing.Size(27, 25);
            this.btnRVSave.TabIndex = 49;
            this.btnRVSave.UseVisualStyleBackColor = true;
            this.btnRVSave.Visible = false;
            this.btnRVSave.Click += new System.EventHandler(this.btnRVSave_Click);
            // 
            // tbRVId
            // 
            this.tbRVId.Location = new System.Drawing.Point(2, 54);
            this.tbRVId.MaxLength = 3;
            this.tbRVId.Name = "tbRVId";
            this.tbRVId.Size = new System.Drawing.Size(49, 25);
            this.tbRVId.TabIndex = 48;
            this.tbRVId.Visible = false;
            // 
            // lvReiseveranstalter
            // 
            this.lvReiseveranstalter.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader6,
            this.columnHeader4,
            this.columnHeader5});
            this.lvReiseveranstalter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvReiseveranstalter.FullRowSelect = true;
            this.lvReiseveranstalter.GridLines = true;
            this.lvReiseveranstalter.HideSelection = false;
            this.lvReiseveranstalter.Location = new System.Drawing.Point(0, 25);
            this.lvReiseveranstalter.Name = "lvReiseveranstalter";
            this.lvReiseveranstalter.Size = new System.Drawing.Size(998, 817);
            this.lvReiseveranstalter.SmallImageList = this.imageList2;
            this.lvReiseveranstalter.TabIndex = 47;
            this.lvReiseveranstalter.TabStop = false;
            this.lvReiseveranstalter.UseCompatibleStateImageBehavior = false;
            this.lvReiseveranstalter.View = System.Windows.Forms.View.Details;
            this.lvReiseveranstalter.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvReiseverasntalter_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Id";
            this.columnHeader1.Width = 50;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Bezeichnung";
            this.columnHeader2.Width = 380;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Std.";
            this.columnHeader3.Width = 40;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Farbe";
            this.columnHeader6.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "";
            this.columnHeader4.Width = 30;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "";
            this.columnHeader5.Width = 30;
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "dsaktuell.png");
            this.imageList2.Images.SetKeyName(1, "dsrcv.png");
            // 
            // toolStrip7
            // 
            this.toolStrip7.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnRVNeu});
            this.toolStrip7.Location = new System.Drawing.Point(0, 0);
            this.toolStrip7.Name = "toolStrip7";
            this.toolStrip7.Size = new System.Drawing.Size(998, 25);
            this.toolStrip7.TabIndex = 46;
            this.toolStrip7.Text = "toolStrip7";
            // 
            // tsbtnRVNeu
            // 
            this.tsbtnRVNeu.Image = global::myAccomodation.Properties.Resources._244;
            this.tsbtnRVNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRVNeu.Name = "tsbtnRVNeu";
            this.tsbtnRVNeu.Size = new System.Drawing.Size(49, 22);
            this.tsbtnRVNeu.Text = "Neu";
            this.tsbtnRVNeu.Click += new System.EventHandler(this.tsbtnRVNeu_Click);
            // 
            // uiPanelParameter
            // 
            this.uiPanelParameter.InnerContainer = this.uiPanel8Container;
            this.uiPanelParameter.Location = new System.Drawing.Point(0, 0);
            this.uiPanelParameter.Name = "uiPanelParameter";
            this.uiPanelParameter.Size = new System.Drawing.Size(1000, 867);
            this.uiPanelParameter.TabIndex = 4;
            this.uiPanelParameter.Text = "Parameter";
            // 
            // uiPanel8Container
            // 
            this.uiPanel8Container.Controls.Add(this.tbParameterWert);
            this.uiPanel8Container.Controls.Add(this.cbParameterWerte);
            this.uiPanel8Container.Controls.Add(this.btnSaveParameter);
            this.uiPanel8Container.Controls.Add(this.lvParameter);
            this.uiPanel8Container.Location = new System.Drawing.Point(1, 24);
            this.uiPanel8Container.Name = "uiPanel8Container";
            this.uiPanel8Container.Size = new System.Drawing.Size(998, 842);
            this.uiPanel8Container.TabIndex = 0;
            // 
            // tbParameterWert
            // 
            this.tbParameterWert.Location = new System.Drawing.Point(256, 52);
            this.tbParameterWert.MaxLength = 255;
            this.tbParameterWert.Name = "tbParameterWert";
            this.tbParameterWert.Size = new System.Drawing.Size(192, 25);
            this.tbParameterWert.TabIndex = 42;
            this.tbParameterWert.Visible = false;
            // 
            // cbParameterWerte
            // 
            this.cbParameterWerte.FormattingEnabled = true;
            this.cbParameterWerte.Location = new System.Drawing.Point(256, 25);
            this.cbParameterWerte.Name = "cbParameterWerte";
            this.cbParameterWerte.Size = new System.Drawing.Size(192, 25);
            this.cbParameterWerte.TabIndex = 41;
            this.cbParameterWerte.Visible = false;
            // 
            // btnSaveParameter
            // 
            this.btnSaveParameter.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveParameter.Image")));
            this.btnSaveParameter.Location = new System.Drawing.Point(454, 26);
            this.btnSaveParameter.Name = "btnSaveParameter";
            this.btnSaveParameter.Size = new System.Drawing.Size(27, 25);
            this.btnSaveParameter.TabIndex = 40;
            this.btnSaveParameter.UseVisualStyleBackColor = true;
            this.btnSaveParameter.Visible = false;
            this.btnSaveParameter.Click += new System.EventHandler(this.btnSaveParameter_Click);
            // 
            // lvParameter
            // 
            this.lvParameter.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colParameterSchluessel,
            this.colParameterWert,
            this.colParameterAktion});
            this.lvParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvParameter.FullRowSelect = true;
            this.lvParameter.GridLines = true;
            this.lvParameter.HideSelection = false;
            this.lvParameter.Location = new System.Drawing.Point(0, 0);
            this.lvParameter.Name = "lvParameter";
            this.lvParameter.Size = new System.Drawing.Size(998, 842);
            this.lvParameter.TabIndex = 36;
            this.lvParameter.TabStop = false;
            this.lvParameter.UseCompatibleStateImageBehavior = false;
            this.lvParameter.View = System.Windows.Forms.View.Details;
            this.lvParameter.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvParameter_MouseDoubleClick);
            // 
            // colParameterSchluessel
            // 
            this.colParameterSchluessel.Text = "Parameter";
            this.colParameterSchluessel.Width = 250;
            // 
            // colParameterWert
            // 
            this.colParameterWert.Text = "Wert";
            this.colParameterWert.Width = 400;
            // 
            // colParameterAktion
            // 
            this.colParameterAktion.Text = "";
            this.colParameterAktion.Width = 30;
            // 
            // uiPanelBuchStatusFarben
            // 
            this.uiPanelBuchStatusFarben.InnerContainer = this.uiPanel11Container;
            this.uiPanelBuchStatusFarben.Location = new System.Drawing.Point(0, 0);
            this.uiPanelBuchStatusFarben.Name = "uiPanelBuchStatusFarben";
            this.uiPanelBuchStatusFarben.Size = new System.Drawing.Size(1000, 867);
            this.uiPanelBuchStatusFarben.TabIndex = 4;
            this.uiPanelBuchStatusFarben.Text = "Farben für Buchungsstatus festlegen";
            // 
            // uiPanel11Container
            // 
            this.uiPanel11Container.Controls.Add(this.btnSaveBuchStatusFarbe);
            this.uiPanel11Container.Controls.Add(this.panelBuchStatusFarbe);
            this.uiPanel11Container.Controls.Add(this.lvBuchStatusFarben);
            this.uiPanel11Container.Location = new System.Drawing.Point(1, 24);
            this.uiPanel11Container.Name = "uiPanel11Container";
            this.uiPanel11Container.Size = new System.Drawing.Size(998, 842);
            this.uiPanel11Container.TabIndex = 0;
            // 
            // btnSaveBuchStatusFarbe
            // 
            this.btnSaveBuchStatusFarbe.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveBuchStatusFarbe.Image")));
            this.btnSaveBuchStatusFarbe.Location = new System.Drawing.Point(234, 25);
            this.btnSaveBuchStatusFarbe.Name = "btnSaveBuchStatusFarbe";
            this.btnSaveBuchStatusFarbe.Size = new System.Drawing.Size(27, 25);
            this.btnSaveBuchStatusFarbe.TabIndex = 56;
            this.btnSaveBuchStatusFarbe.UseVisualStyleBackColor = true;
            this.btnSaveBuchStatusFarbe.Visible = false;
            this.btnSaveBuchStatusFarbe.Click += new System.EventHandler(this.btnSaveBuchStatusFarbe_Click);
            // 
            // panelBuchStatusFarbe
            // 
            this.panelBuchStatusFarbe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBuchStatusFarbe.Location = new System.Drawing.Point(151, 27);
            this.panelBuchStatusFarbe.Name = "panelBuchStatusFarbe";
            this.panelBuchStatusFarbe.Size = new System.Drawing.Size(80, 20);
            this.panelBuchStatusFarbe.TabIndex = 55;
            this.panelBuchStatusFarbe.Visible = false;
            this.panelBuchStatusFarbe.Click += new System.EventHandler(this.panelBuchStatusFarbe_Click);
            // 
            // lvBuchStatusFarben
            // 
            this.lvBuchStatusFarben.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader10,
            this.columnHeader11});
            this.lvBuchStatusFarben.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvBuchStatusFarben.FullRowSelect = true;
            this.lvBuchStatusFarben.GridLines = true;
            this.lvBuchStatusFarben.HideSelection = false;
            this.lvBuchStatusFarben.Location = new System.Drawing.Point(0, 0);
            this.lvBuchStatusFarben.Name = "lvBuchStatusFarben";
            this.lvBuchStatusFarben.Size = new System.Drawing.Size(998, 842);
            this.lvBuchStatusFarben.TabIndex = 54;
            this.lvBuchStatusFarben.TabStop = false;
            this.lvBuchStatusFarben.UseCompatibleStateImageBehavior = false;
            this.lvBuchStatusFarben.View = System.Windows.Forms.View.Details;
            this.lvBuchStatusFarben.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvBuchStatusFarben_MouseDoubleClick);
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Buchungsstatus";
            this.columnHeader7.Width = 150;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Farbe";
            this.columnHeader10.Width = 80;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "";
            this.columnHeader11.Width = 30;
            // 
            // uiPanelFeiertage
            // 
            this.uiPanelFeiertage.InnerContainer = this.uiPanel13Container;
            this.uiPanelFeiertage.Location = new System.Drawing.Point(0, 0);
            this.uiPanelFeiertage.Name = "uiPanelFeiertage";
            this.uiPanelFeiertage.Size = new System.Drawing.Size(1000, 867);
            this.uiPanelFeiertage.TabIndex = 4;
            this.uiPanelFeiertage.Text = "Feiertage";
            // 
            // uiPanel13Container
            // 
            this.uiPanel13Container.Controls.Add(this.tbFTBezeichnung);
            this.uiPanel13Container.Controls.Add(this.pFTHintergrundfarbe);
            this.uiPanel13Container.Controls.Add(this.pFTTextfarbe);
            this.uiPanel13Container.Controls.Add(this.tbFTBis);
            this.uiPanel13Container.Controls.Add(this.btnFTDelete);
            this.uiPanel13Container.Controls.Add(this.btnFTSave);
            this.uiPanel13Container.Controls.Add(this.tbFTVon);
            this.uiPanel13Container.Controls.Add(this.lvFeiertage);
            this.uiPanel13Container.Controls.Add(this.tsFeiertage);
            this.uiPanel13Container.Location = new System.Drawing.Point(1, 24);
            this.uiPanel13Container.Name = "uiPanel13Container";
            this.uiPanel13Container.Size = new System.Drawing.Size(998, 842);
            this.uiPanel13Container.TabIndex = 0;
            // 
            // tbFTBezeichnung
            // 
            this.tbFTBezeichnung.Location = new System.Drawing.Point(424, 77);
            this.tbFTBezeichnung.MaxLength = 255;
            this.tbFTBezeichnung.Name = "tbFTBezeichnung";
            this.tbFTBezeichnung.Size = new System.Drawing.Size(345, 25);
            this.tbFTBezeichnung.TabIndex = 58;
            this.tbFTBezeichnung.Visible = false;
            // 
            // pFTHintergrundfarbe
            // 
            this.pFTHintergrundfarbe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pFTHintergrundfarbe.Location = new System.Drawing.Point(338, 77);
            this.pFTHintergrundfarbe.Name = "pFTHintergrundfarbe";
            this.pFTHintergrundfarbe.Size = new System.Drawing.Size(85, 20);
            this.pFTHintergrundfarbe.TabIndex = 57;
            this.pFTHintergrundfarbe.Visible = false;
            this.pFTHintergrundfarbe.Click += new System.EventHandler(this.pFTHintergrundfarbe_Click);
            // 
            // pFTTextfarbe
            // 
            this.pFTTextfarbe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pFTTextfarbe.Location = new System.Drawing.Point(252, 77);
            this.pFTTextfarbe.Name = "pFTTextfarbe";
            this.pFTTextfarbe.Size = new System.Drawing.Size(85, 20);
            this.pFTTextfarbe.TabIndex = 56;
            this.pFTTextfarbe.Visible = false;
            this.pFTTextfarbe.Click += new System.EventHandler(this.pFTTextfarbe_Click);
            // 
            // tbFTBis
            // 
            this.tbFTBis.Location = new System.Drawing.Point(153, 77);
            this.tbFTBis.MaxLength = 10;
            this.tbFTBis.Name = "tbFTBis";
            this.tbFTBis.Size = new System.Drawing.Size(98, 25);
            this.tbFTBis.TabIndex = 55;
            this.tbFTBis.Visible = false;
            // 
            // btnFTDelete
            // 
            this.btnFTDelete.BackColor = System.Drawing.Color.Red;
            this.btnFTDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnFTDelete.Image")));
            this.btnFTDelete.Location = new System.Drawing.Point(804, 77);
            this.btnFTDelete.Name = "btnFTDelete";
            this.btnFTDelete.Size = new System.Drawing.Size(27, 25);
            this.btnFTDelete.TabIndex = 60;
            this.btnFTDelete.UseVisualStyleBackColor = false;
            this.btnFTDelete.Visible = false;
            this.btnFTDelete.Click += new System.EventHandler(this.btnFTDelete_Click);
            // 
            // btnFTSave
            // 
            this.btnFTSave.Image = ((System.Drawing.Image)(resources.GetObject("btnFTSave.Image")));
            this.btnFTSave.Location = new System.Drawing.Point(774, 77);
            this.btnFTSave.Name = "btnFTSave";
            this.btnFTSave.Size = new System.Drawing.Size(27, 25);
            this.btnFTSave.TabIndex = 59;
            this.btnFTSave.UseVisualStyleBackColor = true;
            this.btnFTSave.Visible = false;
            this.btnFTSave.Click += new System.EventHandler(this.btnFTSave_Click);
            // 
            // tbFTVon
            // 
            this.tbFTVon.Location = new System.Drawing.Point(53, 77);
            this.tbFTVon.MaxLength = 10;
            this.tbFTVon.Name = "tbFTVon";
            this.tbFTVon.Size = new System.Drawing.Size(98, 25);
            this.tbFTVon.TabIndex = 54;
            this.tbFTVon.Visible = false;
            // 
            // lvFeiertage
            // 
            this.lvFeiertage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFTId,
            this.colFTVon,
            this.colFTBis,
            this.colFTTextfarbe,
            this.colFTHintergrundfarbe,
            this.colFTBezeichnung,
            this.colFTS,
            this.colFTD});
            this.lvFeiertage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFeiertage.FullRowSelect = true;
            this.lvFeiertage.GridLines = true;
            this.lvFeiertage.HideSelection = false;
            this.lvFeiertage.Location = new System.Drawing.Point(0, 25);
            this.lvFeiertage.Name = "lvFeiertage";
            this.lvFeiertage.Size = new System.Drawing.Size(998, 817);
            this.lvFeiertage.SmallImageList = this.imageList2;
            this.lvFeiertage.TabIndex = 49;
            this.lvFeiertage.TabStop = false;
            this.lvFeiertage.UseCompatibleStateImageBehavior = false;
            this.lvFeiertage.View = System.Windows.Forms.View.Details;
            this.lvFeiertage.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvFeiertage_MouseDoubleClick);
            // 
            // colFTId
            // 
            this.colFTId.Text = "Id";
            this.colFTId.Width = 50;
            // 
            // colFTVon
            // 
            this.colFTVon.Text = "Von";
            this.colFTVon.Width = 100;
            // 
            // colFTBis
            // 
            this.colFTBis.Text = "Bis";
            this.colFTBis.Width = 100;
            // 
            // colFTTextfarbe
            // 
            this.colFTTextfarbe.Text = "Textfarbe";
            this.colFTTextfarbe.Width = 85;
            // 
            // colFTHintergrundfarbe
            // 
            this.colFTHintergrundfarbe.Text = "Hint.farbe";
            this.colFTHintergrundfarbe.Width = 85;
            // 
            // colFTBezeichnung
            // 
            this.colFTBezeichnung.Text = "Bezeichnung";
            this.colFTBezeichnung.Width = 350;
            // 
            // colFTS
            // 
            this.colFTS.Text = "";
            this.colFTS.Width = 30;
            // 
            // colFTD
            // 
            this.colFTD.Text = "";
            this.colFTD.Width = 30;
            // 
            // tsFeiertage
            // 
            this.tsFeiertage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnFTNeu,
            this.toolStripSeparator5,
            this.toolStripLabel2});
            this.tsFeiertage.Location = new System.Drawing.Point(0, 0);
            this.tsFeiertage.Name = "tsFeiertage";
            this.tsFeiertage.Size = new System.Drawing.Size(998, 25);
            this.tsFeiertage.TabIndex = 48;
            this.tsFeiertage.Text = "toolStrip10";
            // 
            // tsbtnFTNeu
            // 
            this.tsbtnFTNeu.Image = global::myAccomodation.Properties.Resources._244;
            this.tsbtnFTNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnFTNeu.Name = "tsbtnFTNeu";
            this.tsbtnFTNeu.Size = new System.Drawing.Size(49, 22);
            this.tsbtnFTNeu.Text = "Neu";
            this.tsbtnFTNeu.Click += new System.EventHandler(this.tsbtnFTNeu_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(842, 22);
            this.toolStripLabel2.Text = "Hinweis: Bei Zeiträume, d.h. Bis-Datum ist angegeben muss die Hintergrundfarbe de" +
                "finiert werden. Bei Einzeldatum (nur Von-Datum angegeben) die Textfarbe.";
            // 
            // uiPanelZahlKond
            // 
            this.uiPanelZahlKond.InnerContainer = this.uiPanelZahlKondContainer;
            this.uiPanelZahlKond.Location = new System.Drawing.Point(0, 0);
            this.uiPanelZahlKond.Name = "uiPanelZahlKond";
            this.uiPanelZahlKond.Size = new System.Drawing.Size(1000, 867);
            this.uiPanelZahlKond.TabIndex = 4;
            this.uiPanelZahlKond.Text = "Zahlungskonditionen";
            // 
            // uiPanelZahlKondContainer
            // 
            this.uiPanelZahlKondContainer.Controls.Add(this.tbZahlKondTage);
            this.uiPanelZahlKondContainer.Controls.Add(this.tbZahlKondText);
            this.uiPanelZahlKondContainer.Controls.Add(this.tbZahlKondBez);
            this.uiPanelZahlKondContainer.Controls.Add(this.btnZahlKondDelete);
            this.uiPanelZahlKondContainer.Controls.Add(this.btnZahlKondSave);
            this.uiPanelZahlKondContainer.Controls.Add(this.lvZahlungskonditionen);
            this.uiPanelZahlKondContainer.Controls.Add(this.toolStrip10);
            this.uiPanelZahlKondContainer.Location = new System.Drawing.Point(1, 24);
            this.uiPanelZahlKondContainer.Name = "uiPanelZahlKondContainer";
            this.uiPanelZahlKondContainer.Size = new System.Drawing.Size(998, 842);
            this.uiPanelZahlKondContainer.TabIndex = 0;
            // 
            // tbZahlKondTage
            // 
            this.tbZahlKondTage.Location = new System.Drawing.Point(195, 53);
            this.tbZahlKondTage.MaxLength = 2;
            this.tbZahlKondTage.Name = "tbZahlKondTage";
            this.tbZahlKondTage.Size = new System.Drawing.Size(58, 25);
            this.tbZahlKondTage.TabIndex = 47;
            this.tbZahlKondTage.Visible = false;
            // 
            // tbZahlKondText
            // 
            this.tbZahlKondText.Location = new System.Drawing.Point(256, 53);
            this.tbZahlKondText.MaxLength = 64;
            this.tbZahlKondText.Name = "tbZahlKondText";
            this.tbZahlKondText.Size = new System.Drawing.Size(501, 25);
            this.tbZahlKondText.TabIndex = 48;
            this.tbZahlKondText.Visible = false;
            // 
            // tbZahlKondBez
            // 
            this.tbZahlKondBez.Location = new System.Drawing.Point(47, 53);
            this.tbZahlKondBez.MaxLength = 64;
            this.tbZahlKondBez.Name = "tbZahlKondBez";
            this.tbZahlKondBez.Size = new System.Drawing.Size(129, 25);
            this.tbZahlKondBez.TabIndex = 46;
            this.tbZahlKondBez.Visible = false;
            // 
            // btnZahlKondDelete
            // 
            this.btnZahlKondDelete.BackColor = System.Drawing.Color.Red;
            this.btnZahlKondDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnZahlKondDelete.Image")));
            this.btnZahlKondDelete.Location = new System.Drawing.Point(788, 52);
            this.btnZahlKondDelete.Name = "btnZahlKondDelete";
            this.btnZahlKondDelete.Size = new System.Drawing.Size(27, 25);
            this.btnZahlKondDelete.TabIndex = 50;
            this.btnZahlKondDelete.UseVisualStyleBackColor = false;
            this.btnZahlKondDelete.Visible = false;
            this.btnZahlKondDelete.Click += new System.EventHandler(this.btnZahlKondDelete_Click);
            // 
            // btnZahlKondSave
            // 
            this.btnZahlKondSave.Image = ((System.Drawing.Image)(resources.GetObject("btnZahlKondSave.Image")));
            this.btnZahlKondSave.Location = new System.Drawing.Point(757, 52);
            this.btnZahlKondSave.Name = "btnZahlKondSave";
            this.btnZahlKondSave.Size = new System.Drawing.Size(27, 25);
            this.btnZahlKondSave.TabIndex = 49;
            this.btnZahlKondSave.UseVisualStyleBackColor = true;
            this.btnZahlKondSave.Visible = false;
            this.btnZahlKondSave.Click += new System.EventHandler(this.btnZahlKondSave_Click);
            // 
            // lvZahlungskonditionen
            // 
            this.lvZahlungskonditionen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader13,
            this.columnHeader12,
            this.columnHeader14,
            this.columnHeader15});
            this.lvZahlungskonditionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvZahlungskonditionen.FullRowSelect = true;
            this.lvZahlungskonditionen.GridLines = true;
            this.lvZahlungskonditionen.HideSelection = false;
            this.lvZahlungskonditionen.Location = new System.Drawing.Point(0, 25);
            this.lvZahlungskonditionen.Name = "lvZahlungskonditionen";
            this.lvZahlungskonditionen.Size = new System.Drawing.Size(998, 817);
            this.lvZahlungskonditionen.TabIndex = 28;
            this.lvZahlungskonditionen.TabStop = false;
            this.lvZahlungskonditionen.UseCompatibleStateImageBehavior = false;
            this.lvZahlungskonditionen.View = System.Windows.Forms.View.Details;
            this.lvZahlungskonditionen.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvZahlungskonditionen_MouseDoubleClick);
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Id";
            this.columnHeader8.Width = 40;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Kond. Bezeichnung";
            this.columnHeader9.Width = 150;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Ziel/Tage";
            this.columnHeader13.Width = 64;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Kond. Text";
            this.columnHeader12.Width = 500;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "";
            this.columnHeader14.Width = 30;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "";
            this.columnHeader15.Width = 30;
            // 
            // toolStrip10
            // 
            this.toolStrip10.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnZahlungskondNeu,
            this.toolStripSeparator6});
            this.toolStrip10.Location = new System.Drawing.Point(0, 0);
            this.toolStrip10.Name = "toolStrip10";
            this.toolStrip10.Size = new System.Drawing.Size(998, 25);
            this.toolStrip10.TabIndex = 27;
            this.toolStrip10.Text = "toolStrip10";
            // 
            // tsbtnZahlungskondNeu
            // 
            this.tsbtnZahlungskondNeu.Image = global::myAccomodation.Properties.Resources._244;
            this.tsbtnZahlungskondNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnZahlungskondNeu.Name = "tsbtnZahlungskondNeu";
            this.tsbtnZahlungskondNeu.Size = new System.Drawing.Size(49, 22);
            this.tsbtnZahlungskondNeu.Text = "Neu";
            this.tsbtnZahlungskondNeu.Click += new System.EventHandler(this.tsbtnZahlungskondNeu_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "haus_48px.png");
            // 
            // uiPanel0
            // 
            this.uiPanel0.Location = new System.Drawing.Point(3, 3);
            this.uiPanel0.Name = "uiPanel0";
            this.uiPanel0.Size = new System.Drawing.Size(200, 256);
            this.uiPanel0.TabIndex = 4;
            this.uiPanel0.Text = "Panel 0";
            // 
            // uiPanel2
            // 
            this.uiPanel2.Location = new System.Drawing.Point(3, 3);
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.Size = new System.Drawing.Size(200, 256);
            this.uiPanel2.TabIndex = 4;
            this.uiPanel2.Text = "Panel 2";
            // 
            // uiPanel1
            // 
            this.uiPanel1.Location = new System.Drawing.Point(3, 3);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(200, 256);
            this.uiPanel1.TabIndex = 4;
            this.uiPanel1.Text = "Panel 1";
            // 
            // uiPanel3
            // 
            this.uiPanel3.Location = new System.Drawing.Point(3, 3);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.Size = new System.Drawing.Size(200, 256);
            this.uiPanel3.TabIndex = 4;
            this.uiPanel3.Text = "Panel 3";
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
            // uiPanel8
            // 
            this.uiPanel8.Location = new System.Drawing.Point(3, 3);
            this.uiPanel8.Name = "uiPanel8";
            this.uiPanel8.Size = new System.Drawing.Size(200, 256);
            this.uiPanel8.TabIndex = 4;
            this.uiPanel8.Text = "Panel 8";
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
            // uiPanel11
            // 
            this.uiPanel11.Location = new System.Drawing.Point(3, 3);
            this.uiPanel11.Name = "uiPanel11";
            this.uiPanel11.Size = new System.Drawing.Size(200, 256);
            this.uiPanel11.TabIndex = 4;
            this.uiPanel11.Text = "Panel 11";
            // 
            // uiPanel12
            // 
            this.uiPanel12.Location = new System.Drawing.Point(3, 3);
            this.uiPanel12.Name = "uiPanel12";
            this.uiPanel12.Size = new System.Drawing.Size(200, 256);
            this.uiPanel12.TabIndex = 4;
            this.uiPanel12.Text = "Panel 12";
            // 
            // GrundStamm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1156, 873);
            this.Controls.Add(this.uiPanelGrundStammDaten);
            this.Controls.Add(this.uiPanelGrundStamm);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "GrundStamm";
            this.Text = "Parameter - Stammdaten";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GrundStamm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelGrundStamm)).EndInit();
            this.uiPanelGrundStamm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelGrundStammAuswahl)).EndInit();
            this.uiPanelGrundStammAuswahl.ResumeLayout(false);
            this.uiPanel2Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bbBereiche)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelGrundStammDaten)).EndInit();
            this.uiPanelGrundStammDaten.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelSprachen)).EndInit();
            this.uiPanelSprachen.ResumeLayout(false);
            this.uiPanel4Container.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelAnreden)).EndInit();
            this.uiPanelAnreden.ResumeLayout(false);
            this.uiPanel1Container.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelLaender)).EndInit();
            this.uiPanelLaender.ResumeLayout(false);
            this.uiPanel3Container.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelBundeslaender)).EndInit();
            this.uiPanelBundeslaender.ResumeLayout(false);
            this.uiPanel12Container.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel1.PerformLayout();
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            this.toolStrip8.ResumeLayout(false);
            this.toolStrip8.PerformLayout();
            this.toolStrip9.ResumeLayout(false);
            this.toolStrip9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelKonten)).EndInit();
            this.uiPanelKonten.ResumeLayout(false);
            this.uiPanel0Container.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelWerbesources)).EndInit();
            this.uiPanelWerbesources.ResumeLayout(false);
            this.uiPanel7Container.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel1.PerformLayout();
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.toolStrip5.ResumeLayout(false);
            this.toolStrip5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelLeistungsarten)).EndInit();
            this.uiPanelLeistungsarten.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelLeistungskategorien)).EndInit();
            this.uiPanelLeistungskategorien.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelChannels)).EndInit();
            this.uiPanelChannels.ResumeLayout(false);
            this.uiPanel9Container.ResumeLayout(false);
            this.uiPanel9Container.PerformLayout();
            this.toolStrip6.ResumeLayout(false);
            this.toolStrip6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelReiseveranstalter)).EndInit();
            this.uiPanelReiseveranstalter.ResumeLayout(false);
            this.uiPanel10Container.ResumeLayout(false);
            this.uiPanel10Container.PerformLayout();
            this.toolStrip7.ResumeLayout(false);
            this.toolStrip7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelParameter)).EndInit();
            this.uiPanelParameter.ResumeLayout(false);
            this.uiPanel8Container.ResumeLayout(false);
            this.uiPanel8Container.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelBuchStatusFarben)).EndInit();
            this.uiPanelBuchStatusFarben.ResumeLayout(false);
            this.uiPanel11Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelFeiertage)).EndInit();
            this.uiPanelFeiertage.ResumeLayout(false);
            this.uiPanel13Container.ResumeLayout(false);
            this.uiPanel13Container.PerformLayout();
            this.tsFeiertage.ResumeLayout(false);
            this.tsFeiertage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelZahlKond)).EndInit();
            this.uiPanelZahlKond.ResumeLayout(false);
            this.uiPanelZahlKondContainer.ResumeLayout(false);
            this.uiPanelZahlKondContainer.PerformLayout();
            this.toolStrip10.ResumeLayout(false);
            this.toolStrip10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel12)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
