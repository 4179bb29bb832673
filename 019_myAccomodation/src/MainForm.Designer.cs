using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Builds ribbon, status panels, polling timers and channel workers; ribbon starts
        /// minimized.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.UI.StatusBar.UIStatusBarPanel uiStatusBarPanel1 = new Janus.Windows.UI.StatusBar.UIStatusBarPanel();
            Janus.Windows.UI.StatusBar.UIStatusBarPanel uiStatusBarPanel2 = new Janus.Windows.UI.StatusBar.UIStatusBarPanel();
            Janus.Windows.UI.StatusBar.UIStatusBarPanel uiStatusBarPanelOta = new Janus.Windows.UI.StatusBar.UIStatusBarPanel();
            Janus.Windows.UI.StatusBar.UIStatusBarPanel uiStatusBarPanelBelvoRio = new Janus.Windows.UI.StatusBar.UIStatusBarPanel();
            Janus.Windows.UI.StatusBar.UIStatusBarPanel uiStatusBarPanelDRATATRA = new Janus.Windows.UI.StatusBar.UIStatusBarPanel();
            Janus.Windows.UI.StatusBar.UIStatusBarPanel uiStatusBarPanelDorderel = new Janus.Windows.UI.StatusBar.UIStatusBarPanel();
            Janus.Windows.UI.StatusBar.UIStatusBarPanel uiStatusBarPanelDirs21 = new Janus.Windows.UI.StatusBar.UIStatusBarPanel();
            Janus.Windows.UI.StatusBar.UIStatusBarPanel uiStatusBarPanel8 = new Janus.Windows.UI.StatusBar.UIStatusBarPanel();
            Janus.Windows.UI.StatusBar.UIStatusBarPanel uiStatusBarPanelsik = new Janus.Windows.UI.StatusBar.UIStatusBarPanel();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.uiStatusBar1 = new Janus.Windows.UI.StatusBar.UIStatusBar();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.ribbon1 = new Janus.Windows.Ribbon.Ribbon();
            this.btnEinstellungenNeu = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnBenutzerWechseln = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnEigenesPasswortAendern = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnLizenzInfoNeu = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnLizenzErneuernNeu = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnBeendenNeu = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnEinstellungen = new Janus.Windows.Ribbon.DropDownCommand();
            this.separatorCommand1 = new Janus.Windows.Ribbon.SeparatorCommand();
            this.btnLogout = new Janus.Windows.Ribbon.ButtonCommand();
            this.separatorCommand2 = new Janus.Windows.Ribbon.SeparatorCommand();
            this.btnChangePassword = new Janus.Windows.Ribbon.ButtonCommand();
            this.separatorCommand4 = new Janus.Windows.Ribbon.SeparatorCommand();
            this.btnLizenzinfo = new Janus.Windows.Ribbon.DropDownCommand();
            this.btnLizenzErneuern = new Janus.Windows.Ribbon.ButtonCommand();
            this.separatorCommand3 = new Janus.Windows.Ribbon.SeparatorCommand();
            this.btnBeenden = new Janus.Windows.Ribbon.DropDownCommand();
            this.btnSichern = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnDokSichern = new Janus.Windows.Ribbon.ButtonCommand();
            this.separatorCommand5 = new Janus.Windows.Ribbon.SeparatorCommand();
            this.ribbonTabStammdaten = new Janus.Windows.Ribbon.RibbonTab();
            this.ribbonKategorien = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnMandantenVerwalten = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnKategorienVerwalten = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnZusatzleistungenVerwalten = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnGastdatenVerwalten = new Janus.Windows.Ribbon.ButtonCommand();
            this.ribbonGroupTools = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnPreisgenerator = new Janus.Windows.Ribbon.ButtonCommand();
            this.ribbonAllgStammdaten = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnGrundstammdaten = new Janus.Windows.Ribbon.ButtonCommand();
            this.ribbonGroupUser = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnBenutzerVerwaltung = new Janus.Windows.Ribbon.ButtonCommand();
            this.ribbonTab1 = new Janus.Windows.Ribbon.RibbonTab();
            this.ribbonGroupBuchen = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnBelegungsplan = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnGaesteKartei = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnAngeboteErstellen2 = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnRechnungsmodul = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnZahlungBuchen = new Janus.Windows.Ribbon.ButtonCommand();
            this.ribbonGroup19 = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnMailingVersenden = new Janus.Windows.Ribbon.ButtonCommand();
            this.ribbonGroup2 = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnEventplan = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnEventAnlegen = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnEventBuchen = new Janus.Windows.Ribbon.ButtonCommand();
            this.ribbonAbrechnung = new Janus.Windows.Ribbon.RibbonTab();
            this.ribbonGroup3 = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnAbrechnen = new Janus.Windows.Ribbon.ButtonCommand();
            this.ribbonGroup6 = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnTagesabschlussDurchfuehren = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnTagesabschlussArchiv = new Janus.Windows.Ribbon.ButtonCommand();
            this.ribbonTabManager = new Janus.Windows.Ribbon.RibbonTab();
            this.ribbonGroup13 = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnUebernachtungStatstik = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnUmsatzStatistik = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnLandesamtStatistik = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnUmsatzZusatzleistungen = new Janus.Windows.Ribbon.ButtonCommand();
            this.ribbonTab4 = new Janus.Windows.Ribbon.RibbonTab();
            this.ribbonGroup15 = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnZimmermaedchen = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnHausmeister = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnLostAndFound = new Janus.Windows.Ribbon.ButtonCommand();
            this.ribbonGroup18 = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnNutzerUebersicht = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnNachrichten = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnAktuelles = new Janus.Windows.Ribbon.ButtonCommand();
            this.ribbonSchnittstellen = new Janus.Windows.Ribbon.RibbonTab();
            this.rbgProtokolle = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnOtaTranslog = new Janus.Windows.Ribbon.ButtonCommand();
            this.ribbonGroup10 = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnBelvoRioBuchungsraten = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnKonditionenSetzen = new Janus.Windows.Ribbon.ButtonCommand();
            this.KomplettSynchronisierung = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnPreiseSync = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnKonditionenSync = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnBelegungenSync = new Janus.Windows.Ribbon.ButtonCommand();
            this.Dirs21KomplettSynchronisierung = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnPreiseSyncDirs21 = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnKonditionenSyncDirs21 = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnBelegungenSyncDirs21 = new Janus.Windows.Ribbon.ButtonCommand();
            this.EvlerexKomplettSynchronisierung = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnPreiseSyncEvlerex = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnKonditionenSyncEvlerex = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnBelegungenSyncEvlerex = new Janus.Windows.Ribbon.ButtonCommand();
            this.ribbonTab3 = new Janus.Windows.Ribbon.RibbonTab();
            this.ribbonGroupImport = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnPreCheckInProtokoll = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnImportProfile = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnImportieren = new Janus.Windows.Ribbon.ButtonCommand();
            this.ribbonGroup11 = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnAdressenSelektieren = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnDatevExport = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnMsExport = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnTrustYouExport = new Janus.Windows.Ribbon.ButtonCommand();
            this.rbGroupTSE = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnTSEExport = new Janus.Windows.Ribbon.ButtonCommand();
            this.ribbonTextverarbeitung = new Janus.Windows.Ribbon.RibbonTab();
            this.ribbonGroup1 = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnTextverarbeitungStarten = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnVorlagenVerwalten = new Janus.Windows.Ribbon.ButtonCommand();
            this.ribbonTabHilfe = new Janus.Windows.Ribbon.RibbonTab();
            this.ribbonGroup4 = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnTeamviewer = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnWiki = new Janus.Windows.Ribbon.ButtonCommand();
            this.ribbonGroup5 = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnAktuelleAenderungen = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnVersionHinweis50108 = new Janus.Windows.Ribbon.ButtonCommand();
            this.ribbonBAOS = new Janus.Windows.Ribbon.RibbonTab();
            this.ribbonGroup7 = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnKNXUebersicht = new Janus.Windows.Ribbon.ButtonCommand();
            this.ribbonGroup8 = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnZaehlerstande = new Janus.Windows.Ribbon.ButtonCommand();
            this.ribbonTab2 = new Janus.Windows.Ribbon.RibbonTab();
            this.ribbonGroup9 = new Janus.Windows.Ribbon.RibbonGroup();
            this.buttonCommand1 = new Janus.Windows.Ribbon.ButtonCommand();
            this.buttonCommand2 = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnGastFlagSetzen = new Janus.Windows.Ribbon.ButtonCommand();
            this.ribbonGroup12 = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnAlteVersionenLoeschen = new Janus.Windows.Ribbon.ButtonCommand();
            this.ribbonGroup14 = new Janus.Windows.Ribbon.RibbonGroup();
            this.btnSchriftverkehrAuslagern = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnSchriftverkehrDBWechseln = new Janus.Windows.Ribbon.ButtonCommand();
            this.backstageTabControl1 = new Janus.Windows.Ribbon.BackstageTabControl();
            this.tsFenster = new System.Windows.Forms.ToolStrip();
            this.tscbMandanten = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.closer = new System.Windows.Forms.Timer(this.components);
            this.ribbonMinimizer = new System.Windows.Forms.Timer(this.components);
            this.checkLicenseMaxStations = new System.Windows.Forms.Timer(this.components);
            this.otaCheckEvleRex = new System.Windows.Forms.Timer(this.components);
            this.otaBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.otaCheckBelvoRio = new System.Windows.Forms.Timer(this.components);
            this.timerAcrobatClose = new System.Windows.Forms.Timer(this.components);
            this.otaBelvoRioBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.timerCheckDBVersion = new System.Windows.Forms.Timer(this.components);
            this.otaCheckDRATATRA = new System.Windows.Forms.Timer(this.components);
            this.otaDRATATRABackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.timerDBSik = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.otaCheckEvleRexGesamtuebertrag = new System.Windows.Forms.Timer(this.components);
            this.otaCheckDorderel = new System.Windows.Forms.Timer(this.components);
            this.otaDorderelBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.otaCheckDirs21 = new System.Windows.Forms.Timer(this.components);
            this.otaDirs21BackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.otaCheckDirs21Gesamtuebertrag = new System.Windows.Forms.Timer(this.components);
            this.backstageTabControl2 = new Janus.Windows.Ribbon.BackstageTabControl();
            this.backstageTabControl3 = new Janus.Windows.Ribbon.BackstageTabControl();
            this.backstageTab2 = new Janus.Windows.Ribbon.BackstageTab();
            this.backstageTabControl4 = new Janus.Windows.Ribbon.BackstageTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon1)).BeginInit();
            this.tsFenster.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiStatusBar1
            // 
            this.uiStatusBar1.ImageList = this.imageList2;
            this.uiStatusBar1.Location = new System.Drawing.Point(0, 1097);
            this.uiStatusBar1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uiStatusBar1.Name = "uiStatusBar1";
            this.uiStatusBar1.OfficeColorScheme = Janus.Windows.UI.OfficeColorScheme.Custom;
            uiStatusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            uiStatusBarPanel1.BorderColor = System.Drawing.Color.Empty;
            uiStatusBarPanel1.Key = "";
            uiStatusBarPanel1.ProgressBarValue = 0;
            uiStatusBarPanel1.Text = "Logged In User";
            uiStatusBarPanel1.Width = 106;
            uiStatusBarPanel2.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            uiStatusBarPanel2.BorderColor = System.Drawing.Color.Empty;
            uiStatusBarPanel2.Key = "";
            uiStatusBarPanel2.ProgressBarValue = 0;
            uiStatusBarPanel2.Text = "Version";
            uiStatusBarPanel2.Width = 59;
            uiStatusBarPanelOta.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            uiStatusBarPanelOta.BorderColor = System.Drawing.Color.Empty;
            uiStatusBarPanelOta.Key = "";
            uiStatusBarPanelOta.MinWidth = 100;
            uiStatusBarPanelOta.PanelType = Janus.Windows.UI.StatusBar.StatusBarPanelType.HoverBorderOnMouseOver;
            uiStatusBarPanelOta.ProgressBarValue = 0;
            uiStatusBarPanelOta.Text = "OTA Evlerex: Warten";
            uiStatusBarPanelOta.ToolTipText = "OTA-Schnittstelle EvleRex";
            uiStatusBarPanelBelvoRio.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            uiStatusBarPanelBelvoRio.BorderColor = System.Drawing.Color.Empty;
            uiStatusBarPanelBelvoRio.Key = "";
            uiStatusBarPanelBelvoRio.MinWidth = 100;
            uiStatusBarPanelBelvoRio.PanelType = Janus.Windows.UI.StatusBar.StatusBarPanelType.HoverBorderOnMouseOver;
            uiStatusBarPanelBelvoRio.ProgressBarValue = 0;
            uiStatusBarPanelBelvoRio.Text = "OTA belvoRio: Warten";
            uiStatusBarPanelBelvoRio.ToolTipText = "OTA-Schnittstelle TOMAS";
            uiStatusBarPanelDRATATRA.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            uiStatusBarPanelDRATATRA.BorderColor = System.Drawing.Color.Empty;
            uiStatusBarPanelDRATATRA.Key = "";
            uiStatusBarPanelDRATATRA.MinWidth = 100;
            uiStatusBarPanelDRATATRA.PanelType = Janus.Windows.UI.StatusBar.StatusBarPanelType.HoverBorderOnMouseOver;
            uiStatusBarPanelDRATATRA.ProgressBarValue = 0;
            uiStatusBarPanelDRATATRA.Text = "OTA DRATATRA: Warten";
            uiStatusBarPanelDRATATRA.ToolTipText = "OTA-Schnittstelle hotelnetsolutions";
            uiStatusBarPanelDorderel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            uiStatusBarPanelDorderel.BorderColor = System.Drawing.Color.Empty;
            uiStatusBarPanelDorderel.Key = "";
            uiStatusBarPanelDorderel.MinWidth = 100;
            uiStatusBarPanelDorderel.PanelType = Janus.Windows.UI.StatusBar.StatusBarPanelType.HoverBorderOnMouseOver;
            uiStatusBarPanelDorderel.ProgressBarValue = 0;
            uiStatusBarPanelDorderel.Text = "OTA Dorderel: Warten";
            uiStatusBarPanelDorderel.ToolTipText = "OTA-Schnittstelle Dorderel";
            uiStatusBarPanelDirs21.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            uiStatusBarPanelDirs21.BorderColor = System.Drawing.Color.Empty;
            uiStatusBarPanelDirs21.Key = "";
            uiStatusBarPanelDirs21.MinWidth = 100;
            uiStatusBarPanelDirs21.PanelType = Janus.Windows.UI.StatusBar.StatusBarPanelType.HoverBorderOnMouseOver;
            uiStatusBarPanelDirs21.ProgressBarValue = 0;
            uiStatusBarPanelDirs21.Text = "OTA Dirs21: Warten";
            uiStatusBarPanelDirs21.ToolTipText = "OTA-Schnittstelle Dirs21";
            uiStatusBarPanel8.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            uiStatusBarPanel8.BorderColor = System.Drawing.Color.Empty;
            uiStatusBarPanel8.Key = "";
            uiStatusBarPanel8.ProgressBarValue = 0;
            uiStatusBarPanel8.Text = "TSE-Funktion";
            uiStatusBarPanel8.ToolTipText = "TSE-Funktionalität";
            uiStatusBarPanel8.Width = 90;
            uiStatusBarPanelsik.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            uiStatusBarPanelsik.BorderColor = System.Drawing.Color.Empty;
            uiStatusBarPanelsik.Key = "";
            uiStatusBarPanelsik.ProgressBarValue = 0;
            uiStatusBarPanelsik.Text = "Automatische Sicherung";
            uiStatusBarPanelsik.ToolTipText = "Status automatische Sicherung der Datenbank. Sicherung erfolgt zu jeder vollen St" +
    "unde im Bereich von 08:00-20:00 Uhr.";
            uiStatusBarPanelsik.Visible = false;
            uiStatusBarPanelsik.Width = 158;
            this.uiStatusBar1.Panels.AddRange(new Janus.Windows.UI.StatusBar.UIStatusBarPanel[] {
            uiStatusBarPanel1,
            uiStatusBarPanel2,
            uiStatusBarPanelOta,
            uiStatusBarPanelBelvoRio,
            uiStatusBarPanelDRATATRA,
            uiStatusBarPanelDorderel,
            uiStatusBarPanelDirs21,
            uiStatusBarPanel8,
            uiStatusBarPanelsik});
            this.uiStatusBar1.PanelsBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(239)))), ((int)(((byte)(248)))));
            this.uiStatusBar1.Size = new System.Drawing.Size(1523, 32);
            this.uiStatusBar1.TabIndex = 1;
            this.uiStatusBar1.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "074.png");
            this.imageList2.Images.SetKeyName(1, "072.png");
            this.imageList2.Images.SetKeyName(2, "071.png");
            // 
            // ribbon1
            // 
            this.ribbon1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ribbon1.BackstageCommands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnEinstellungenNeu,
            this.btnBenutzerWechseln,
            this.btnEigenesPasswortAendern,
            this.btnLizenzInfoNeu,
            this.btnLizenzErneuernNeu,
            this.btnBeendenNeu});
            this.ribbon1.BackstageMenuData = resources.GetString("ribbon1.BackstageMenuData");
            this.ribbon1.BuiltInTextsData = resources.GetString("ribbon1.BuiltInTextsData");
            this.ribbon1.ControlBoxMenu.LeftCommands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnEinstellungen,
            this.separatorCommand1,
            this.btnLogout,
            this.separatorCommand2,
            this.btnChangePassword,
            this.separatorCommand4,
            this.btnLizenzinfo,
            this.btnLizenzErneuern,
            this.separatorCommand3,
            this.btnBeenden});
            this.ribbon1.ControlBoxMenu.RightCommands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnSichern,
            this.btnDokSichern,
            this.separatorCommand5});
            this.ribbon1.DocumentName = "accoMOD";
            this.ribbon1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ribbon1.HelpButton.Image = ((System.Drawing.Image)(resources.GetObject("ribbon1.HelpButton.Image")));
            this.ribbon1.HelpButton.Key = "HelpButton";
            this.ribbon1.Location = new System.Drawing.Point(0, 0);
            this.ribbon1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ribbon1.Minimized = true;
            this.ribbon1.Name = "ribbon1";
            this.ribbon1.OfficeColorScheme = Janus.Windows.Ribbon.OfficeColorScheme.Custom;
            this.ribbon1.OfficeCustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(239)))), ((int)(((byte)(248)))));
            this.ribbon1.SettingsKey = "ribbon1";
            this.ribbon1.Size = new System.Drawing.Size(1523, 57);
            this.ribbon1.SuperTipComponent.AutoPopDelay = 2000;
            this.ribbon1.SuperTipComponent.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ribbon1.SuperTipComponent.ImageList = null;
            this.ribbon1.TabIndex = 2;
            this.ribbon1.Tabs.AddRange(new Janus.Windows.Ribbon.RibbonTab[] {
            this.ribbonTabStammdaten,
            this.ribbonTab1,
            this.ribbonAbrechnung,
            this.ribbonTabManager,
            this.ribbonTab4,
            this.ribbonSchnittstellen,
            this.ribbonTab3,
            this.ribbonTextverarbeitung,
            this.ribbonTabHilfe,
            this.ribbonBAOS,
            this.ribbonTab2});
            this.ribbon1.Text = "";
            this.ribbon1.TitleBarFont = new System.Drawing.Font("Arial", 12F);
            this.ribbon1.UseCompatibleTextRendering = false;
            // 
            // btnEinstellungenNeu
            // 
            this.btnEinstellungenNeu.Image = ((System.Drawing.Image)(resources.GetObject("btnEinstellungenNeu.Image")));
            this.btnEinstellungenNeu.Key = "btnEinstellungen";
            this.btnEinstellungenNeu.Name = "btnEinstellungenNeu";
            this.btnEinstellungenNeu.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.ImageAndTextOnLeft;
            this.btnEinstellungenNeu.Text = "Einstellungen";
            this.btnEinstellungenNeu.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnEinstellungen_Click);
            // 
            // btnBenutzerWechseln
            // 
            this.btnBenutzerWechseln.Icon = ((System.Drawing.Icon)(resources.GetObject("btnBenutzerWechseln.Icon")));
            this.btnBenutzerWechseln.Key = "btnBenutzerWechseln";
            this.btnBenutzerWechseln.Name = "btnBenutzerWechseln";
            this.btnBenutzerWechseln.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.ImageAndTextOnLeft;
            this.btnBenutzerWechseln.Text = "Benutzer wechseln";
            this.btnBenutzerWechseln.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnLogout_Click);
            // 
            // btnEigenesPasswortAendern
            // 
            this.btnEigenesPasswortAendern.Image = ((System.Drawing.Image)(resources.GetObject("btnEigenesPasswortAendern.Image")));
            this.btnEigenesPasswortAendern.Key = "btnEigenesPasswortAendern";
            this.btnEigenesPasswortAendern.Name = "btnEigenesPasswortAendern";
            this.btnEigenesPasswortAendern.Text = "Eigens Passwort ändern";
            this.btnEigenesPasswortAendern.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnChangePassword_Click);
            // 
            // btnLizenzInfoNeu
            // 
            this.btnLizenzInfoNeu.Image = ((System.Drawing.Image)(resources.GetObject("btnLizenzInfoNeu.Image")));
            this.btnLizenzInfoNeu.Key = "btnLizenzInfoNeu";
            this.btnLizenzInfoNeu.Name = "btnLizenzInfoNeu";
            this.btnLizenzInfoNeu.Text = "Lizenz-Info";
            this.btnLizenzInfoNeu.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnLizenzinfo_Click);
            // 
            // btnLizenzErneuernNeu
            // 
            this.btnLizenzErneuernNeu.Icon = ((System.Drawing.Icon)(resources.GetObject("btnLizenzErneuernNeu.Icon")));
            this.btnLizenzErneuernNeu.Key = "btnLizenzErneuern";
            this.btnLizenzErneuernNeu.Name = "btnLizenzErneuernNeu";
            this.btnLizenzErneuernNeu.Text = "Lizenz erneuern";
            this.btnLizenzErneuernNeu.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnLizenzErneuern_Click);
            // 
            // btnBeendenNeu
            // 
            this.btnBeendenNeu.Icon = ((System.Drawing.Icon)(resources.GetObject("btnBeendenNeu.Icon")));
            this.btnBeendenNeu.Key = "btnBeenden";
            this.btnBeendenNeu.Name = "btnBeendenNeu";
            this.btnBeendenNeu.Text = "Beenden";
            this.btnBeendenNeu.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnBeenden_Click);
            // 
            // btnEinstellungen
            // 
            this.btnEinstellungen.Image = ((System.Drawing.Image)(resources.GetObject("btnEinstellungen.Image")));
            this.btnEinstellungen.Key = "btnEinstellungen";
            this.btnEinstellungen.Name = "btnEinstellungen";
            this.btnEinstellungen.Text = "Einstellungen";
            this.btnEinstellungen.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnEinstellungen_Click);
            // 
            // separatorCommand1
            // 
            this.separatorCommand1.Key = "separatorCommand1";
            this.separatorCommand1.Name = "separatorCommand1";
            // 
            // btnLogout
            // 
            this.btnLogout.Icon = ((System.Drawing.Icon)(resources.GetObject("btnLogout.Icon")));
            this.btnLogout.Key = "btnLogout";
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.Text = "Benutzer wechseln";
            this.btnLogout.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnLogout_Click);
            // 
            // separatorCommand2
            // 
            this.separatorCommand2.Key = "separatorCommand2";
            this.separatorCommand2.Name = "separatorCommand2";
            // 
            // btnChangePassword
            // 
            this.btnChangePassword.Icon = ((System.Drawing.Icon)(resources.GetObject("btnChangePassword.Icon")));
            this.btnChangePassword.Key = "btnChangePassword";
            this.btnChangePassword.Name = "btnChangePassword";
            this.btnChangePassword.Text = "Eigenes Passwort ändern";
            this.btnChangePassword.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnChangePassword_Click);
            // 
            // separatorCommand4
            // 
            this.separatorCommand4.Key = "separatorCommand4";
            this.separatorCommand4.Name = "separatorCommand4";
            // 
            // btnLizenzinfo
            // 
            this.btnLizenzinfo.Image = ((System.Drawing.Image)(resources.GetObject("btnLizenzinfo.Image")));
            this.btnLizenzinfo.Key = "dropDownCommand1";
            this.btnLizenzinfo.Name = "btnLizenzinfo";
            this.btnLizenzinfo.Text = "Lizenz-Info";
            this.btnLizenzinfo.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnLizenzinfo_Click);
            // 
            // btnLizenzErneuern
            // 
            this.btnLizenzErneuern.Image = ((System.Drawing.Image)(resources.GetObject("btnLizenzErneuern.Image")));
            this.btnLizenzErneuern.Key = "buttonCommand1";
            this.btnLizenzErneuern.Name = "btnLizenzErneuern";
            this.btnLizenzErneuern.Text = "Lizenz erneuern";
            this.btnLizenzErneuern.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnLizenzErneuern_Click);
            // 
            // separatorCommand3
            // 
            this.separatorCommand3.Key = "separatorCommand3";
            this.separatorCommand3.Name = "separatorCommand3";
            // 
            // btnBeenden
            // 
            this.btnBeenden.Icon = ((System.Drawing.Icon)(resources.GetObject("btnBeenden.Icon")));
            this.btnBeenden.Key = "btnBeenden";
            this.btnBeenden.Name = "btnBeenden";
            this.btnBeenden.Text = "Beenden";
            this.btnBeenden.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnBeenden_Click);
            // 
            // btnSichern
            // 
            this.btnSichern.Image = ((System.Drawing.Image)(resources.GetObject("btnSichern.Image")));
            this.btnSichern.Key = "btnSichern";
            this.btnSichern.Name = "btnSichern";
            this.btnSichern.Text = "Datenbank sichern";
            this.btnSichern.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnSichern_Click);
            // 
            // btnDokSichern
            // 
            this.btnDokSichern.Image = ((System.Drawing.Image)(resources.GetObject("btnDokSichern.Image")));
            this.btnDokSichern.Key = "btnDokSichern";
            this.btnDokSichern.Name = "btnDokSichern";
            this.btnDokSichern.Text = "Schriftverkehr-Datenbank sichern";
            this.btnDokSichern.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnDokSichern_Click);
            // 
            // separatorCommand5
            // 
            this.separatorCommand5.Key = "separatorCommand5";
            this.separatorCommand5.Name = "separatorCommand5";
            // 
            // ribbonTabStammdaten
            // 
            this.ribbonTabStammdaten.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] {
            this.ribbonKategorien,
            this.ribbonGroupTools,
            this.ribbonAllgStammdaten,
            this.ribbonGroupUser});
            this.ribbonTabStammdaten.Image = ((System.Drawing.Image)(resources.GetObject("ribbonTabStammdaten.Image")));
            this.ribbonTabStammdaten.Key = "ribbonTabStammdaten";
            this.ribbonTabStammdaten.Name = "ribbonTabStammdaten";
            this.ribbonTabStammdaten.Text = "Stammdaten";
            // 
            // ribbonKategorien
            // 
            this.ribbonKategorien.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnMandantenVerwalten,
            this.btnKategorienVerwalten,
            this.btnZusatzleistungenVerwalten,
            this.btnGastdatenVerwalten});
            this.ribbonKategorien.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonKategorien;
            this.ribbonKategorien.ImageKey = "";
            this.ribbonKategorien.Key = "ribbonKategorien";
            this.ribbonKategorien.Name = "ribbonKategorien";
            this.ribbonKategorien.Text = "Stammdaten";
            // 
            // btnMandantenVerwalten
            // 
            this.btnMandantenVerwalten.Image = ((System.Drawing.Image)(resources.GetObject("btnMandantenVerwalten.Image")));
            this.btnMandantenVerwalten.Key = "btnMandantenVerwalten";
            this.btnMandantenVerwalten.Name = "btnMandantenVerwalten";
            this.btnMandantenVerwalten.Text = "Mandanten";
            this.btnMandantenVerwalten.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnMandantenVerwalten_Click);
            // 
            // btnKategorienVerwalten
            // 
            this.btnKategorienVerwalten.Image = ((System.Drawing.Image)(resources.GetObject("btnKategorienVerwalten.Image")));
            this.btnKategorienVerwalten.Key = "btnKategorienVerwalten";
            this.btnKategorienVerwalten.Name = "btnKategorienVerwalten";
            this.btnKategorienVerwalten.Text = "Leistungen";
            this.btnKategorienVerwalten.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnKategorienVerwalten_Click);
            // 
            // btnZusatzleistungenVerwalten
            // 
            this.btnZusatzleistungenVerwalten.Image = ((System.Drawing.Image)(resources.GetObject("btnZusatzleistungenVerwalten.Image")));
            this.btnZusatzleistungenVerwalten.Key = "btnZusatzleistungenVerwalten";
            this.btnZusatzleistungenVerwalten.Name = "btnZusatzleistungenVerwalten";
            this.btnZusatzleistungenVerwalten.Text = "Zusatzleistungen";
            this.btnZusatzleistungenVerwalten.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnZusatzleistungenVerwalten_Click);
            // 
            // btnGastdatenVerwalten
            // 
            this.btnGastdatenVerwalten.Image = ((System.Drawing.Image)(resources.GetObject("btnGastdatenVerwalten.Image")));
            this.btnGastdatenVerwalten.Key = "btnGastdatenVerwalten";
            this.btnGastdatenVerwalten.Name = "btnGastdatenVerwalten";
            this.btnGastdatenVerwalten.Text = "Gästestamm";
            this.btnGastdatenVerwalten.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnGastdatenVerwalten_Click);
            // 
            // ribbonGroupTools
            // 
            this.ribbonGroupTools.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnPreisgenerator});
            this.ribbonGroupTools.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroupTools;
            this.ribbonGroupTools.ImageKey = "";
            this.ribbonGroupTools.Key = "ribbonGroupTools";
            this.ribbonGroupTools.Name = "ribbonGroupTools";
            this.ribbonGroupTools.Text = "Tools";
            // 
            // btnPreisgenerator
            // 
            this.btnPreisgenerator.Image = ((System.Drawing.Image)(resources.GetObject("btnPreisgenerator.Image")));
            this.btnPreisgenerator.Key = "btnPreisgenerator";
            this.btnPreisgenerator.Name = "btnPreisgenerator";
            this.btnPreisgenerator.Text = "Preisgenerator";
            this.btnPreisgenerator.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnPreisgenerator_Click);
            // 
            // ribbonAllgStammdaten
            // 
            this.ribbonAllgStammdaten.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnGrundstammdaten});
            this.ribbonAllgStammdaten.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonAllgStammdaten;
            this.ribbonAllgStammdaten.ImageKey = "";
            this.ribbonAllgStammdaten.Key = "ribbonAllgStammdaten";
            this.ribbonAllgStammdaten.Name = "ribbonAllgStammdaten";
            this.ribbonAllgStammdaten.Text = "Parameter";
            // 
            // btnGrundstammdaten
            // 
            this.btnGrundstammdaten.Image = ((System.Drawing.Image)(resources.GetObject("btnGrundstammdaten.Image")));
            this.btnGrundstammdaten.Key = "btnGrundstammdaten";
            this.btnGrundstammdaten.Name = "btnGrundstammdaten";
            this.btnGrundstammdaten.Text = "Allgemein";
            this.btnGrundstammdaten.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnGrundstammdaten_Click);
            // 
            // ribbonGroupUser
            // 
            this.ribbonGroupUser.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnBenutzerVerwaltung});
            this.ribbonGroupUser.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroupUser;
            this.ribbonGroupUser.ImageKey = "";
            this.ribbonGroupUser.Key = "ribbonGroupUser";
            this.ribbonGroupUser.Name = "ribbonGroupUser";
            this.ribbonGroupUser.Text = "Management";
            // 
            // btnBenutzerVerwaltung
            // 
            this.btnBenutzerVerwaltung.Image = ((System.Drawing.Image)(resources.GetObject("btnBenutzerVerwaltung.Image")));
            this.btnBenutzerVerwaltung.Key = "btnBenutzerVerwaltung";
            this.btnBenutzerVerwaltung.Name = "btnBenutzerVerwaltung";
            this.btnBenutzerVerwaltung.Text = "Benutzer";
            this.btnBenutzerVerwaltung.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnBenutzerVerwaltung_Click);
            // 
            // ribbonTab1
            // 
            this.ribbonTab1.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] {
            this.ribbonGroupBuchen,
            this.ribbonGroup19,
            this.ribbonGroup2});
            this.ribbonTab1.Image = ((System.Drawing.Image)(resources.GetObject("ribbonTab1.Image")));
            this.ribbonTab1.Key = "ribbonTabBuchen";
            this.ribbonTab1.Name = "ribbonTab1";
            this.ribbonTab1.Text = "Front-Office";
            // 
            // ribbonGroupBuchen
            // 
            this.ribbonGroupBuchen.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnBelegungsplan,
            this.btnGaesteKartei,
            this.btnAngeboteErstellen2,
            this.btnRechnungsmodul,
            this.btnZahlungBuchen});
            this.ribbonGroupBuchen.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroupBuchen;
            this.ribbonGroupBuchen.ImageKey = "";
            this.ribbonGroupBuchen.Key = "ribbonGroupBuchen";
            this.ribbonGroupBuchen.Name = "ribbonGroupBuchen";
            this.ribbonGroupBuchen.Text = "Front-Office";
            // 
            // btnBelegungsplan
            // 
            this.btnBelegungsplan.Image = ((System.Drawing.Image)(resources.GetObject("btnBelegungsplan.Image")));
            this.btnBelegungsplan.Key = "btnBelegungsplan";
            this.btnBelegungsplan.Name = "btnBelegungsplan";
            this.btnBelegungsplan.Text = "Belegungsplan";
            this.btnBelegungsplan.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnBelegungsplan_Click);
            // 
            // btnGaesteKartei
            // 
            this.btnGaesteKartei.Image = ((System.Drawing.Image)(resources.GetObject("btnGaesteKartei.Image")));
            this.btnGaesteKartei.Key = "btnGaesteKartei";
            this.btnGaesteKartei.Name = "btnGaesteKartei";
            this.btnGaesteKartei.Text = "Gästekartei aufrufen";
            this.btnGaesteKartei.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnGaesteKartei_Click);
            // 
            // btnAngeboteErstellen2
            // 
            this.btnAngeboteErstellen2.Image = ((System.Drawing.Image)(resources.GetObject("btnAngeboteErstellen2.Image")));
            this.btnAngeboteErstellen2.Key = "btnAngeboteErstellen2";
            this.btnAngeboteErstellen2.Name = "btnAngeboteErstellen2";
            this.btnAngeboteErstellen2.Text = "Angebot erstellen";
            this.btnAngeboteErstellen2.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnAngeboteErstellen2_Click);
            // 
            // btnRechnungsmodul
            // 
            this.btnRechnungsmodul.Image = ((System.Drawing.Image)(resources.GetObject("btnRechnungsmodul.Image")));
            this.btnRechnungsmodul.Key = "btnRechnungsmodul";
            this.btnRechnungsmodul.Name = "btnRechnungsmodul";
            this.btnRechnungsmodul.Text = "Rechnungsmodul aufrufen";
            this.btnRechnungsmodul.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnRechnungsmodul_Click);
            // 
            // btnZahlungBuchen
            // 
            this.btnZahlungBuchen.Image = ((System.Drawing.Image)(resources.GetObject("btnZahlungBuchen.Image")));
            this.btnZahlungBuchen.Key = "btnZahlungBuchen";
            this.btnZahlungBuchen.Name = "btnZahlungBuchen";
            this.btnZahlungBuchen.Text = "Zahlung buchen";
            this.btnZahlungBuchen.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnZahlungBuchen_Click);
            // 
            // ribbonGroup19
            // 
            this.ribbonGroup19.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnMailingVersenden});
            this.ribbonGroup19.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroup19;
            this.ribbonGroup19.ImageKey = "";
            this.ribbonGroup19.Key = "ribbonGroupMailing";
            this.ribbonGroup19.Name = "ribbonGroup19";
            this.ribbonGroup19.Text = "Mailing";
            // 
            // btnMailingVersenden
            // 
            this.btnMailingVersenden.Image = ((System.Drawing.Image)(resources.GetObject("btnMailingVersenden.Image")));
            this.btnMailingVersenden.Key = "btnMailingVersenden";
            this.btnMailingVersenden.Name = "btnMailingVersenden";
            this.btnMailingVersenden.Text = "Gastinfo-Mails versenden";
            this.btnMailingVersenden.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnMailingVersenden_Click);
            // 
            // ribbonGroup2
            // 
            this.ribbonGroup2.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnEventplan,
            this.btnEventAnlegen,
            this.btnEventBuchen});
            this.ribbonGroup2.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroup2;
            this.ribbonGroup2.ImageKey = "";
            this.ribbonGroup2.Key = "ribbonGroupEvents";
            this.ribbonGroup2.Name = "ribbonGroup2";
            this.ribbonGroup2.Text = "Event-Management";
            // 
            // btnEventplan
            // 
            this.btnEventplan.Image = ((System.Drawing.Image)(resources.GetObject("btnEventplan.Image")));
            this.btnEventplan.Key = "btnEventplan";
            this.btnEventplan.Name = "btnEventplan";
            this.btnEventplan.Text = "Eventplan";
            this.btnEventplan.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnEventplan_Click);
            // 
            // btnEventAnlegen
            // 
            this.btnEventAnlegen.Image = ((System.Drawing.Image)(resources.GetObject("btnEventAnlegen.Image")));
            this.btnEventAnlegen.Key = "btnEventAnlegen";
            this.btnEventAnlegen.Name = "btnEventAnlegen";
            this.btnEventAnlegen.Text = "Event anlegen";
            this.btnEventAnlegen.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnEventAnlegen_Click);
            // 
            // btnEventBuchen
            // 
            this.btnEventBuchen.Image = ((System.Drawing.Image)(resources.GetObject("btnEventBuchen.Image")));
            this.btnEventBuchen.Key = "btnEventBuchen";
            this.btnEventBuchen.Name = "btnEventBuchen";
            this.btnEventBuchen.Text = "Event buchen";
            this.btnEventBuchen.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnEventBuchen_Click);
            // 
            // ribbonAbrechnung
            // 
            this.ribbonAbrechnung.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] {
            this.ribbonGroup3,
            this.ribbonGroup6});
            this.ribbonAbrechnung.Image = ((System.Drawing.Image)(resources.GetObject("ribbonAbrechnung.Image")));
            this.ribbonAbrechnung.Key = "ribbonAbrechnung";
            this.ribbonAbrechnung.Name = "ribbonAbrechnung";
            this.ribbonAbrechnung.Text = "Abrechnung";
            // 
            // ribbonGroup3
            // 
            this.ribbonGroup3.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnAbrechnen});
            this.ribbonGroup3.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroup3;
            this.ribbonGroup3.ImageKey = "";
            this.ribbonGroup3.Key = "ribbonGroup3";
            this.ribbonGroup3.Name = "ribbonGroup3";
            this.ribbonGroup3.Text = "Abrechnung";
            // 
            // btnAbrechnen
            // 
            this.btnAbrechnen.Image = ((System.Drawing.Image)(resources.GetObject("btnAbrechnen.Image")));
            this.btnAbrechnen.Key = "btnAbrechnen";
            this.btnAbrechnen.Name = "btnAbrechnen";
            this.btnAbrechnen.Text = "Rechnung erfassen";
            this.btnAbrechnen.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnAbrechnen_Click);
            // 
            // ribbonGroup6
            // 
            this.ribbonGroup6.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnTagesabschlussDurchfuehren,
            this.btnTagesabschlussArchiv});
            this.ribbonGroup6.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroup6;
            this.ribbonGroup6.ImageKey = "";
            this.ribbonGroup6.Key = "ribbonGroup6";
            this.ribbonGroup6.Name = "ribbonGroup6";
            this.ribbonGroup6.Text = "Tagesabschluss";
            // 
            // btnTagesabschlussDurchfuehren
            // 
            this.btnTagesabschlussDurchfuehren.Image = ((System.Drawing.Image)(resources.GetObject("btnTagesabschlussDurchfuehren.Image")));
            this.btnTagesabschlussDurchfuehren.Key = "btnTagesabschlussDurchfuehren";
            this.btnTagesabschlussDurchfuehren.Name = "btnTagesabschlussDurchfuehren";
            this.btnTagesabschlussDurchfuehren.Text = "Tagesabschluss durchführen";
            this.btnTagesabschlussDurchfuehren.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnTagesabschlussDurchfuehren_Click);
            // 
            // btnTagesabschlussArchiv
            // 
            this.btnTagesabschlussArchiv.Image = ((System.Drawing.Image)(resources.GetObject("btnTagesabschlussArchiv.Image")));
            this.btnTagesabschlussArchiv.Key = "btnTagesabschlussArchiv";
            this.btnTagesabschlussArchiv.Name = "btnTagesabschlussArchiv";
            this.btnTagesabschlussArchiv.Text = "Tagesabschluss Archiv";
            this.btnTagesabschlussArchiv.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnTagesabschlussArchiv_Click);
            // 
            // ribbonTabManager
            // 
            this.ribbonTabManager.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] {
            this.ribbonGroup13});
            this.ribbonTabManager.Image = ((System.Drawing.Image)(resources.GetObject("ribbonTabManager.Image")));
            this.ribbonTabManager.Key = "ribbonTabManager";
            this.ribbonTabManager.Name = "ribbonTabManager";
            this.ribbonTabManager.Text = "Manager";
            // 
            // ribbonGroup13
            // 
            this.ribbonGroup13.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnUebernachtungStatstik,
            this.btnUmsatzStatistik,
            this.btnLandesamtStatistik,
            this.btnUmsatzZusatzleistungen});
            this.ribbonGroup13.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroup13;
            this.ribbonGroup13.ImageKey = "";
            this.ribbonGroup13.Key = "RibbonGroupStatistik";
            this.ribbonGroup13.Name = "ribbonGroup13";
            this.ribbonGroup13.Text = "Statistik";
            // 
            // btnUebernachtungStatstik
            // 
            this.btnUebernachtungStatstik.Image = ((System.Drawing.Image)(resources.GetObject("btnUebernachtungStatstik.Image")));
            this.btnUebernachtungStatstik.Key = "btnUebernachtungStatistik";
            this.btnUebernachtungStatstik.Name = "btnUebernachtungStatstik";
            this.btnUebernachtungStatstik.Text = "Übernachtung Statistik";
            this.btnUebernachtungStatstik.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnUebernachtungStatstik_Click);
            // 
            // btnUmsatzStatistik
            // 
            this.btnUmsatzStatistik.Image = ((System.Drawing.Image)(resources.GetObject("btnUmsatzStatistik.Image")));
            this.btnUmsatzStatistik.Key = "btnUmsatzStatistik";
            this.btnUmsatzStatistik.Name = "btnUmsatzStatistik";
            this.btnUmsatzStatistik.Text = "Umsatz Statistik";
            this.btnUmsatzStatistik.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnUmsatzStatistik_Click);
            // 
            // btnLandesamtStatistik
            // 
            this.btnLandesamtStatistik.Image = ((System.Drawing.Image)(resources.GetObject("btnLandesamtStatistik.Image")));
            this.btnLandesamtStatistik.Key = "btnLandesamtStatistik";
            this.btnLandesamtStatistik.Name = "btnLandesamtStatistik";
            this.btnLandesamtStatistik.Text = "eStatistik-Übergabe Bundesamt";
            this.btnLandesamtStatistik.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnLandesamtStatistik_Click);
            // 
            // btnUmsatzZusatzleistungen
            // 
            this.btnUmsatzZusatzleistungen.Image = ((System.Drawing.Image)(resources.GetObject("btnUmsatzZusatzleistungen.Image")));
            this.btnUmsatzZusatzleistungen.Key = "btnUmsatzZusatzleistungen";
            this.btnUmsatzZusatzleistungen.Name = "btnUmsatzZusatzleistungen";
            this.btnUmsatzZusatzleistungen.Text = "Umsatz-Statistik Zusatzleistungen";
            this.btnUmsatzZusatzleistungen.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnUmsatzZusatzleistungen_Click);
            // 
            // ribbonTab4
            // 
            this.ribbonTab4.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] {
            this.ribbonGroup15,
            this.ribbonGroup18});
            this.ribbonTab4.Image = ((System.Drawing.Image)(resources.GetObject("ribbonTab4.Image")));
            this.ribbonTab4.Key = "ribbonAppAnbindung";
            this.ribbonTab4.Name = "ribbonTab4";
            this.ribbonTab4.Text = "APP-Anbindung";
            // 
            // ribbonGroup15
            // 
            this.ribbonGroup15.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnZimmermaedchen,
            this.btnHausmeister,
            this.btnLostAndFound});
            this.ribbonGroup15.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroup15;
            this.ribbonGroup15.ImageKey = "";
            this.ribbonGroup15.Key = "ribbonHousekeeping";
            this.ribbonGroup15.Name = "ribbonGroup15";
            this.ribbonGroup15.Text = "Housekeeping";
            // 
            // btnZimmermaedchen
            // 
            this.btnZimmermaedchen.Image = ((System.Drawing.Image)(resources.GetObject("btnZimmermaedchen.Image")));
            this.btnZimmermaedchen.Key = "btnZimmermaedchen";
            this.btnZimmermaedchen.Name = "btnZimmermaedchen";
            this.btnZimmermaedchen.Text = "Zimmermädchen";
            this.btnZimmermaedchen.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnZimmermaedchen_Click);
            // 
            // btnHausmeister
            // 
            this.btnHausmeister.Image = ((System.Drawing.Image)(resources.GetObject("btnHausmeister.Image")));
            this.btnHausmeister.Key = "btnHausmeister";
            this.btnHausmeister.Name = "btnHausmeister";
            this.btnHausmeister.Text = "Hausmeister";
            this.btnHausmeister.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnHausmeister_Click);
            // 
            // btnLostAndFound
            // 
            this.btnLostAndFound.Image = ((System.Drawing.Image)(resources.GetObject("btnLostAndFound.Image")));
            this.btnLostAndFound.Key = "btnLostAndFound";
            this.btnLostAndFound.Name = "btnLostAndFound";
            this.btnLostAndFound.Text = "Verloren / Gefunden";
            this.btnLostAndFound.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnLostAndFound_Click);
            // 
            // ribbonGroup18
            // 
            this.ribbonGroup18.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnNutzerUebersicht,
            this.btnNachrichten,
            this.btnAktuelles});
            this.ribbonGroup18.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroup18;
            this.ribbonGroup18.ImageKey = "";
            this.ribbonGroup18.Key = "ribbonGaesteApp";
            this.ribbonGroup18.Name = "ribbonGroup18";
            this.ribbonGroup18.Text = "Gäste App";
            // 
            // btnNutzerUebersicht
            // 
            this.btnNutzerUebersicht.Image = ((System.Drawing.Image)(resources.GetObject("btnNutzerUebersicht.Image")));
            this.btnNutzerUebersicht.Key = "btnNutzerUebersicht";
            this.btnNutzerUebersicht.Name = "btnNutzerUebersicht";
            this.btnNutzerUebersicht.Text = "Nutzer Übersicht";
            this.btnNutzerUebersicht.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnNutzerUebersicht_Click);
            // 
            // btnNachrichten
            // 
            this.btnNachrichten.Image = ((System.Drawing.Image)(resources.GetObject("btnNachrichten.Image")));
            this.btnNachrichten.Key = "btnNachrichten";
            this.btnNachrichten.Name = "btnNachrichten";
            this.btnNachrichten.Text = "Nachrichten";
            this.btnNachrichten.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnNachrichten_Click);
            // 
            // btnAktuelles
            // 
            this.btnAktuelles.Image = ((System.Drawing.Image)(resources.GetObject("btnAktuelles.Image")));
            this.btnAktuelles.Key = "btnAktuelles";
            this.btnAktuelles.Name = "btnAktuelles";
            this.btnAktuelles.Text = "Aktuelles";
            // 
            // ribbonSchnittstellen
            // 
            this.ribbonSchnittstellen.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] {
            this.rbgProtokolle,
            this.ribbonGroup10,
            this.KomplettSynchronisierung,
            this.Dirs21KomplettSynchronisierung,
            this.EvlerexKomplettSynchronisierung});
            this.ribbonSchnittstellen.Image = ((System.Drawing.Image)(resources.GetObject("ribbonSchnittstellen.Image")));
            this.ribbonSchnittstellen.Key = "ribbonSchnittstellen";
            this.ribbonSchnittstellen.Name = "ribbonSchnittstellen";
            this.ribbonSchnittstellen.Text = "Schnittstellen";
            // 
            // rbgProtokolle
            // 
            this.rbgProtokolle.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnOtaTranslog});
            this.rbgProtokolle.DialogButtonSuperTipSettings.ImageListProvider = this.rbgProtokolle;
            this.rbgProtokolle.ImageKey = "";
            this.rbgProtokolle.Key = "Protokolle";
            this.rbgProtokolle.Name = "rbgProtokolle";
            this.rbgProtokolle.Text = "Protokolle";
            // 
            // btnOtaTranslog
            // 
            this.btnOtaTranslog.Image = ((System.Drawing.Image)(resources.GetObject("btnOtaTranslog.Image")));
            this.btnOtaTranslog.Key = "otaTranslog";
            this.btnOtaTranslog.Name = "btnOtaTranslog";
            this.btnOtaTranslog.Text = "OTA Belegung Transferprotokoll";
            this.btnOtaTranslog.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnOtaTranslog_Click);
            // 
            // ribbonGroup10
            // 
            this.ribbonGroup10.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnBelvoRioBuchungsraten,
            this.btnKonditionenSetzen});
            this.ribbonGroup10.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroup10;
            this.ribbonGroup10.ImageKey = "";
            this.ribbonGroup10.Key = "belvoRio TConnect";
            this.ribbonGroup10.Name = "ribbonGroup10";
            this.ribbonGroup10.Text = "belvoRio TConnect";
            // 
            // btnBelvoRioBuchungsraten
            // 
            this.btnBelvoRioBuchungsraten.Image = ((System.Drawing.Image)(resources.GetObject("btnBelvoRioBuchungsraten.Image")));
            this.btnBelvoRioBuchungsraten.Key = "btnBelvoRioBuchungsraten";
            this.btnBelvoRioBuchungsraten.Name = "btnBelvoRioBuchungsraten";
            this.btnBelvoRioBuchungsraten.Text = "Buchungsraten setzen";
            this.btnBelvoRioBuchungsraten.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnBelvoRioBuchungsraten_Click);
            // 
            // btnKonditionenSetzen
            // 
            this.btnKonditionenSetzen.Image = ((System.Drawing.Image)(resources.GetObject("btnKonditionenSetzen.Image")));
            this.btnKonditionenSetzen.Key = "btnKonditionenSetzen";
            this.btnKonditionenSetzen.Name = "btnKonditionenSetzen";
            this.btnKonditionenSetzen.Text = "An.-/Abreise und Mintage setzen";
            this.btnKonditionenSetzen.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnKonditionenSetzen_Click);
            // 
            // KomplettSynchronisierung
            // 
            this.KomplettSynchronisierung.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnPreiseSync,
            this.btnKonditionenSync,
            this.btnBelegungenSync});
            this.KomplettSynchronisierung.DialogButtonSuperTipSettings.ImageListProvider = this.KomplettSynchronisierung;
            this.KomplettSynchronisierung.ImageKey = "";
            this.KomplettSynchronisierung.Key = "KomplettSynchronisierung";
            this.KomplettSynchronisierung.Name = "KomplettSynchronisierung";
            this.KomplettSynchronisierung.Text = "DORDEREL Komplett-Synchronisierung";
            // 
            // btnPreiseSync
            // 
            this.btnPreiseSync.Image = ((System.Drawing.Image)(resources.GetObject("btnPreiseSync.Image")));
            this.btnPreiseSync.Key = "Preise";
            this.btnPreiseSync.Name = "btnPreiseSync";
            this.btnPreiseSync.Text = "Preise";
            this.btnPreiseSync.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnPreiseSync_Click);
            // 
            // btnKonditionenSync
            // 
            this.btnKonditionenSync.Image = ((System.Drawing.Image)(resources.GetObject("btnKonditionenSync.Image")));
            this.btnKonditionenSync.Key = "Konditionen";
            this.btnKonditionenSync.Name = "btnKonditionenSync";
            this.btnKonditionenSync.Text = "Konditionen";
            this.btnKonditionenSync.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnKonditionenSync_Click);
            // 
            // btnBelegungenSync
            // 
            this.btnBelegungenSync.Image = ((System.Drawing.Image)(resources.GetObject("btnBelegungenSync.Image")));
            this.btnBelegungenSync.Key = "Belegungen";
            this.btnBelegungenSync.Name = "btnBelegungenSync";
            this.btnBelegungenSync.Text = "Belegungen";
            this.btnBelegungenSync.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnBelegungenSync_Click);
            // 
            // Dirs21KomplettSynchronisierung
            // 
            this.Dirs21KomplettSynchronisierung.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnPreiseSyncDirs21,
            this.btnKonditionenSyncDirs21,
            this.btnBelegungenSyncDirs21});
            this.Dirs21KomplettSynchronisierung.DialogButtonSuperTipSettings.ImageListProvider = this.Dirs21KomplettSynchronisierung;
            this.Dirs21KomplettSynchronisierung.ImageKey = "";
            this.Dirs21KomplettSynchronisierung.Key = "Dirs21KomplettSynchronisierung";
            this.Dirs21KomplettSynchronisierung.Name = "Dirs21KomplettSynchronisierung";
            this.Dirs21KomplettSynchronisierung.Text = "Dirs21 Komplett-Synchronisierung";
            // 
            // btnPreiseSyncDirs21
            // 
            this.btnPreiseSyncDirs21.Image = ((System.Drawing.Image)(resources.GetObject("btnPreiseSyncDirs21.Image")));
            this.btnPreiseSyncDirs21.Key = "btnPreiseSyncDirs21";
            this.btnPreiseSyncDirs21.Name = "btnPreiseSyncDirs21";
            this.btnPreiseSyncDirs21.Text = "Preise";
            this.btnPreiseSyncDirs21.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnPreiseSyncDirs21_Click);
            // 
            // btnKonditionenSyncDirs21
            // 
            this.btnKonditionenSyncDirs21.Image = ((System.Drawing.Image)(resources.GetObject("btnKonditionenSyncDirs21.Image")));
            this.btnKonditionenSyncDirs21.Key = "btnKonditionenSyncDirs21";
            this.btnKonditionenSyncDirs21.Name = "btnKonditionenSyncDirs21";
            this.btnKonditionenSyncDirs21.Text = "Konditionen";
            this.btnKonditionenSyncDirs21.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnKonditionenSyncDirs21_Click);
            // 
            // btnBelegungenSyncDirs21
            // 
            this.btnBelegungenSyncDirs21.Image = ((System.Drawing.Image)(resources.GetObject("btnBelegungenSyncDirs21.Image")));
            this.btnBelegungenSyncDirs21.Key = "btnBelegungenSyncDirs21";
            this.btnBelegungenSyncDirs21.Name = "btnBelegungenSyncDirs21";
            this.btnBelegungenSyncDirs21.Text = "Belegungen";
            this.btnBelegungenSyncDirs21.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnBelegungenSyncDirs21_Click);
            // 
            // EvlerexKomplettSynchronisierung
            // 
            this.EvlerexKomplettSynchronisierung.AccessibleDescription = "EvlerexKomplettSynchronisierung";
            this.EvlerexKomplettSynchronisierung.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnPreiseSyncEvlerex,
            this.btnKonditionenSyncEvlerex,
            this.btnBelegungenSyncEvlerex});
            this.EvlerexKomplettSynchronisierung.DialogButtonSuperTipSettings.ImageListProvider = this.EvlerexKomplettSynchronisierung;
            this.EvlerexKomplettSynchronisierung.ImageKey = "";
            this.EvlerexKomplettSynchronisierung.Key = "EvlerexKomplettSynchronisierung";
            this.EvlerexKomplettSynchronisierung.Name = "EvlerexKomplettSynchronisierung";
            this.EvlerexKomplettSynchronisierung.Text = "EvleRex Komplett-Synchronisierung";
            // 
            // btnPreiseSyncEvlerex
            // 
            this.btnPreiseSyncEvlerex.Image = ((System.Drawing.Image)(resources.GetObject("btnPreiseSyncEvlerex.Image")));
            this.btnPreiseSyncEvlerex.Key = "btnPreiseSyncEvlerex";
            this.btnPreiseSyncEvlerex.Name = "btnPreiseSyncEvlerex";
            this.btnPreiseSyncEvlerex.Text = "Preise";
            this.btnPreiseSyncEvlerex.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnPreiseSyncEvlerex_Click);
            // 
            // btnKonditionenSyncEvlerex
            // 
            this.btnKonditionenSyncEvlerex.Image = ((System.Drawing.Image)(resources.GetObject("btnKonditionenSyncEvlerex.Image")));
            this.btnKonditionenSyncEvlerex.Key = "btnKonditionenSyncEvlerex";
            this.btnKonditionenSyncEvlerex.Name = "btnKonditionenSyncEvlerex";
            this.btnKonditionenSyncEvlerex.Text = "Konditionen";
            this.btnKonditionenSyncEvlerex.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnKonditionenSyncEvlerex_Click);
            // 
            // btnBelegungenSyncEvlerex
            // 
            this.btnBelegungenSyncEvlerex.Image = ((System.Drawing.Image)(resources.GetObject("btnBelegungenSyncEvlerex.Image")));
            this.btnBelegungenSyncEvlerex.Key = "btnBelegungenSyncEvlerex";
            this.btnBelegungenSyncEvlerex.Name = "btnBelegungenSyncEvlerex";
            this.btnBelegungenSyncEvlerex.Text = "Belegungen";
            this.btnBelegungenSyncEvlerex.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnBelegungenSyncEvlerex_Click);
            // 
            // ribbonTab3
            // 
            this.ribbonTab3.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] {
            this.ribbonGroupImport,
            this.ribbonGroup11,
            this.rbGroupTSE});
            this.ribbonTab3.Image = ((System.Drawing.Image)(resources.GetObject("ribbonTab3.Image")));
            this.ribbonTab3.Key = "RibbonTabExport";
            this.ribbonTab3.Name = "ribbonTab3";
            this.ribbonTab3.Text = "Datenimport/-export";
            // 
            // ribbonGroupImport
            // 
            this.ribbonGroupImport.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnPreCheckInProtokoll,
            this.btnImportProfile,
            this.btnImportieren});
            this.ribbonGroupImport.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroupImport;
            this.ribbonGroupImport.ImageKey = "";
            this.ribbonGroupImport.Key = "ribbonGroupImport";
            this.ribbonGroupImport.Name = "ribbonGroupImport";
            this.ribbonGroupImport.Text = "Datenimport";
            // 
            // btnPreCheckInProtokoll
            // 
            this.btnPreCheckInProtokoll.Image = ((System.Drawing.Image)(resources.GetObject("btnPreCheckInProtokoll.Image")));
            this.btnPreCheckInProtokoll.Key = "btnPreCheckInProtokoll";
            this.btnPreCheckInProtokoll.Name = "btnPreCheckInProtokoll";
            this.btnPreCheckInProtokoll.Text = "PreCheckIn";
            this.btnPreCheckInProtokoll.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnPreCheckInProtokoll_Click);
            // 
            // btnImportProfile
            // 
            this.btnImportProfile.Image = ((System.Drawing.Image)(resources.GetObject("btnImportProfile.Image")));
            this.btnImportProfile.Key = "btnImportProfile";
            this.btnImportProfile.Name = "btnImportProfile";
            this.btnImportProfile.Text = "Importprofile verwalten";
            this.btnImportProfile.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnImportProfile_Click);
            // 
            // btnImportieren
            // 
            this.btnImportieren.Image = ((System.Drawing.Image)(resources.GetObject("btnImportieren.Image")));
            this.btnImportieren.Key = "btnImportieren";
            this.btnImportieren.Name = "btnImportieren";
            this.btnImportieren.Text = "Daten importieren";
            this.btnImportieren.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnImportieren_Click);
            // 
            // ribbonGroup11
            // 
            this.ribbonGroup11.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnAdressenSelektieren,
            this.btnDatevExport,
            this.btnMsExport,
            this.btnTrustYouExport});
            this.ribbonGroup11.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroup11;
            this.ribbonGroup11.ImageKey = "";
            this.ribbonGroup11.Key = "ribbonGroup11";
            this.ribbonGroup11.Name = "ribbonGroup11";
            this.ribbonGroup11.Text = "Datenexport";
            // 
            // btnAdressenSelektieren
            // 
            this.btnAdressenSelektieren.Image = ((System.Drawing.Image)(resources.GetObject("btnAdressenSelektieren.Image")));
            this.btnAdressenSelektieren.Key = "AdressSelektion";
            this.btnAdressenSelektieren.Name = "btnAdressenSelektieren";
            this.btnAdressenSelektieren.Text = "Adressen exportieren";
            this.btnAdressenSelektieren.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnAdressenSelektieren_Click);
            // 
            // btnDatevExport
            // 
            this.btnDatevExport.Image = ((System.Drawing.Image)(resources.GetObject("btnDatevExport.Image")));
            this.btnDatevExport.Key = "btnDatevExport";
            this.btnDatevExport.Name = "btnDatevExport";
            this.btnDatevExport.Text = "DATEV-Export";
            this.btnDatevExport.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnDatevExport_Click);
            // 
            // btnMsExport
            // 
            this.btnMsExport.Image = ((System.Drawing.Image)(resources.GetObject("btnMsExport.Image")));
            this.btnMsExport.Key = "btnMsExport";
            this.btnMsExport.Name = "btnMsExport";
            this.btnMsExport.Text = "Meldescheine exportieren";
            this.btnMsExport.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnMsExport_Click);
            // 
            // btnTrustYouExport
            // 
            this.btnTrustYouExport.Image = ((System.Drawing.Image)(resources.GetObject("btnTrustYouExport.Image")));
            this.btnTrustYouExport.Key = "btnTrustYouExport";
            this.btnTrustYouExport.Name = "btnTrustYouExport";
            this.btnTrustYouExport.Text = "Trust-You Datenexport";
            this.btnTrustYouExport.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnTrustYouExport_Click);
            // 
            // rbGroupTSE
            // 
            this.rbGroupTSE.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnTSEExport});
            this.rbGroupTSE.DialogButtonSuperTipSettings.ImageListProvider = this.rbGroupTSE;
            this.rbGroupTSE.ImageKey = "";
            this.rbGroupTSE.Key = "rbGroupTSE";
            this.rbGroupTSE.Name = "rbGroupTSE";
            this.rbGroupTSE.Text = "TSE";
            // 
            // btnTSEExport
            // 
            this.btnTSEExport.Image = ((System.Drawing.Image)(resources.GetObject("btnTSEExport.Image")));
            this.btnTSEExport.Key = "btnTSEExport";
            this.btnTSEExport.Name = "btnTSEExport";
            this.btnTSEExport.Text = "DSFinV-K";
            this.btnTSEExport.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnTSEExport_Click);
            // 
            // ribbonTextverarbeitung
            // 
            this.ribbonTextverarbeitung.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] {
            this.ribbonGroup1});
            this.ribbonTextverarbeitung.Image = ((System.Drawing.Image)(resources.GetObject("ribbonTextverarbeitung.Image")));
            this.ribbonTextverarbeitung.Key = "ribbonTextverarbeitung";
            this.ribbonTextverarbeitung.Name = "ribbonTextverarbeitung";
            this.ribbonTextverarbeitung.Text = "Textverarbeitung";
            // 
            // ribbonGroup1
            // 
            this.ribbonGroup1.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnTextverarbeitungStarten,
            this.btnVorlagenVerwalten});
            this.ribbonGroup1.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroup1;
            this.ribbonGroup1.ImageKey = "";
            this.ribbonGroup1.Key = "ribbonGroup1";
            this.ribbonGroup1.Name = "ribbonGroup1";
            this.ribbonGroup1.Text = "Textverarbeitung";
            // 
            // btnTextverarbeitungStarten
            // 
            this.btnTextverarbeitungStarten.Image = ((System.Drawing.Image)(resources.GetObject("btnTextverarbeitungStarten.Image")));
            this.btnTextverarbeitungStarten.Key = "btnTextverarbeitungStarten";
            this.btnTextverarbeitungStarten.Name = "btnTextverarbeitungStarten";
            this.btnTextverarbeitungStarten.Text = "Starten";
            this.btnTextverarbeitungStarten.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnTextverarbeitungStarten_Click);
            // 
            // btnVorlagenVerwalten
            // 
            this.btnVorlagenVerwalten.Image = ((System.Drawing.Image)(resources.GetObject("btnVorlagenVerwalten.Image")));
            this.btnVorlagenVerwalten.Key = "btnVorlagenVerwalten";
            this.btnVorlagenVerwalten.Name = "btnVorlagenVerwalten";
            this.btnVorlagenVerwalten.Text = "Vorlagen verwalten";
            this.btnVorlagenVerwalten.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnVorlagenVerwalten_Click);
            // 
            // ribbonTabHilfe
            // 
            this.ribbonTabHilfe.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] {
            this.ribbonGroup4,
            this.ribbonGroup5});
            this.ribbonTabHilfe.Image = ((System.Drawing.Image)(resources.GetObject("ribbonTabHilfe.Image")));
            this.ribbonTabHilfe.Key = "ribbonTabHilfe";
            this.ribbonTabHilfe.Name = "ribbonTabHilfe";
            this.ribbonTabHilfe.Text = "Hilfe";
            // 
            // ribbonGroup4
            // 
            this.ribbonGroup4.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnTeamviewer,
            this.btnWiki});
            this.ribbonGroup4.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroup4;
            this.ribbonGroup4.ImageKey = "";
            this.ribbonGroup4.Key = "ribbonGroup4";
            this.ribbonGroup4.Name = "ribbonGroup4";
            this.ribbonGroup4.Text = "Software Support";
            // 
            // btnTeamviewer
            // 
            this.btnTeamviewer.Image = ((System.Drawing.Image)(resources.GetObject("btnTeamviewer.Image")));
            this.btnTeamviewer.Key = "btnTeamviewer";
            this.btnTeamviewer.Name = "btnTeamviewer";
            this.btnTeamviewer.Text = "Fernwartung starten";
            this.btnTeamviewer.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnTeamviewer_Click);
            // 
            // btnWiki
            // 
            this.btnWiki.Image = ((System.Drawing.Image)(resources.GetObject("btnWiki.Image")));
            this.btnWiki.Key = "btnWiki";
            this.btnWiki.Name = "btnWiki";
            this.btnWiki.Text = "Handbuch (Wiki)";
            this.btnWiki.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnWiki_Click);
            // 
            // ribbonGroup5
            // 
            this.ribbonGroup5.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnAktuelleAenderungen,
            this.btnVersionHinweis50108});
            this.ribbonGroup5.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroup5;
            this.ribbonGroup5.ImageKey = "";
            this.ribbonGroup5.Key = "ribbonGroup5";
            this.ribbonGroup5.Name = "ribbonGroup5";
            this.ribbonGroup5.Text = "Versionshinweise";
            // 
            // btnAktuelleAenderungen
            // 
            this.btnAktuelleAenderungen.Image = ((System.Drawing.Image)(resources.GetObject("btnAktuelleAenderungen.Image")));
            this.btnAktuelleAenderungen.Key = "btnAktuelleAenderungen";
            this.btnAktuelleAenderungen.Name = "btnAktuelleAenderungen";
            this.btnAktuelleAenderungen.Text = "Aktuelle Änderungen";
            this.btnAktuelleAenderungen.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnAktuelleAenderungen_Click);
            // 
            // btnVersionHinweis50108
            // 
            this.btnVersionHinweis50108.Image = ((System.Drawing.Image)(resources.GetObject("btnVersionHinweis50108.Image")));
            this.btnVersionHinweis50108.Key = "buttonCommand3";
            this.btnVersionHinweis50108.Name = "btnVersionHinweis50108";
            this.btnVersionHinweis50108.Text = "Belegungsplan Umstellung";
            this.btnVersionHinweis50108.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnVersionHinweis50108_Click);
            // 
            // ribbonBAOS
            // 
            this.ribbonBAOS.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] {
            this.ribbonGroup7,
            this.ribbonGroup8});
            this.ribbonBAOS.Image = ((System.Drawing.Image)(resources.GetObject("ribbonBAOS.Image")));
            this.ribbonBAOS.Key = "ribbonTabBAOS";
            this.ribbonBAOS.Name = "ribbonBAOS";
            this.ribbonBAOS.Text = "KNX BAOS";
            this.ribbonBAOS.Visible = false;
            // 
            // ribbonGroup7
            // 
            this.ribbonGroup7.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnKNXUebersicht});
            this.ribbonGroup7.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroup7;
            this.ribbonGroup7.ImageKey = "";
            this.ribbonGroup7.Key = "ribbonGroup7";
            this.ribbonGroup7.Name = "ribbonGroup7";
            this.ribbonGroup7.Text = "Schalten";
            // 
            // btnKNXUebersicht
            // 
            this.btnKNXUebersicht.Image = ((System.Drawing.Image)(resources.GetObject("btnKNXUebersicht.Image")));
            this.btnKNXUebersicht.Key = "btnKNXUebersicht";
            this.btnKNXUebersicht.Name = "btnKNXUebersicht";
            this.btnKNXUebersicht.Text = "Übersicht";
            this.btnKNXUebersicht.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnKNXUebersicht_Click);
            // 
            // ribbonGroup8
            // 
            this.ribbonGroup8.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnZaehlerstande});
            this.ribbonGroup8.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroup8;
            this.ribbonGroup8.ImageKey = "";
            this.ribbonGroup8.Key = "ribbonGroup8";
            this.ribbonGroup8.Name = "ribbonGroup8";
            this.ribbonGroup8.Text = "Zählerstände";
            // 
            // btnZaehlerstande
            // 
            this.btnZaehlerstande.Image = ((System.Drawing.Image)(resources.GetObject("btnZaehlerstande.Image")));
            this.btnZaehlerstande.Key = "btnZaehlerstande";
            this.btnZaehlerstande.Name = "btnZaehlerstande";
            this.btnZaehlerstande.Text = "Übersicht";
            this.btnZaehlerstande.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnZaehlerstande_Click);
            // 
            // ribbonTab2
            // 
            this.ribbonTab2.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] {
            this.ribbonGroup9,
            this.ribbonGroup12,
            this.ribbonGroup14});
            this.ribbonTab2.Key = "ribbonTabService";
            this.ribbonTab2.Name = "ribbonTab2";
            this.ribbonTab2.Text = "Service";
            // 
            // ribbonGroup9
            // 
            this.ribbonGroup9.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.buttonCommand1,
            this.buttonCommand2,
            this.btnGastFlagSetzen});
            this.ribbonGroup9.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroup9;
            this.ribbonGroup9.ImageKey = "";
            this.ribbonGroup9.Key = "ribbonGroup5";
            this.ribbonGroup9.Name = "ribbonGroup5";
            this.ribbonGroup9.Text = "Servicefunktionen";
            this.ribbonGroup9.Visible = false;
            // 
            // buttonCommand1
            // 
            this.buttonCommand1.Image = ((System.Drawing.Image)(resources.GetObject("buttonCommand1.Image")));
            this.buttonCommand1.Key = "Korrekturlauf WS";
            this.buttonCommand1.Name = "btnKorrekturLaufDaldeTro";
            this.buttonCommand1.Text = "Korrekturlauf WS";
            // 
            // buttonCommand2
            // 
            this.buttonCommand2.Image = ((System.Drawing.Image)(resources.GetObject("buttonCommand2.Image")));
            this.buttonCommand2.Key = "btnWsKorrekturListe";
            this.buttonCommand2.Name = "btnWsKorrekturListe";
            this.buttonCommand2.Text = "WS Korrektur Liste";
            // 
            // btnGastFlagSetzen
            // 
            this.btnGastFlagSetzen.Image = ((System.Drawing.Image)(resources.GetObject("btnGastFlagSetzen.Image")));
            this.btnGastFlagSetzen.Key = "btnGastFlagSetzen";
            this.btnGastFlagSetzen.Name = "btnGastFlagSetzen";
            this.btnGastFlagSetzen.Text = "Gast-Kennzeichen setzen";
            this.btnGastFlagSetzen.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnGastFlagSetzen_Click);
            // 
            // ribbonGroup12
            // 
            this.ribbonGroup12.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnAlteVersionenLoeschen});
            this.ribbonGroup12.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroup12;
            this.ribbonGroup12.ImageKey = "";
            this.ribbonGroup12.Key = "ribbonGroup12";
            this.ribbonGroup12.Name = "ribbonGroup12";
            this.ribbonGroup12.Text = "Versionsbereinigung";
            // 
            // btnAlteVersionenLoeschen
            // 
            this.btnAlteVersionenLoeschen.Image = ((System.Drawing.Image)(resources.GetObject("btnAlteVersionenLoeschen.Image")));
            this.btnAlteVersionenLoeschen.Key = "Versionsbereinigug";
            this.btnAlteVersionenLoeschen.Name = "btnAlteVersionenLoeschen";
            this.btnAlteVersionenLoeschen.Text = "Alte Versionen löschen";
            this.btnAlteVersionenLoeschen.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnAlteVersionenLoeschen_Click);
            // 
            // ribbonGroup14
            // 
            this.ribbonGroup14.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btnSchriftverkehrAuslagern,
            this.btnSchriftverkehrDBWechseln});
            this.ribbonGroup14.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroup14;
            this.ribbonGroup14.ImageKey = "";
            this.ribbonGroup14.Key = "ribbonGroup14";
            this.ribbonGroup14.Name = "ribbonGroup14";
            this.ribbonGroup14.Text = "Systemumstellungen";
            // 
            // btnSchriftverkehrAuslagern
            // 
            this.btnSchriftverkehrAuslagern.Image = ((System.Drawing.Image)(resources.GetObject("btnSchriftverkehrAuslagern.Image")));
            this.btnSchriftverkehrAuslagern.Key = "btnSchriftverkehrAuslagern";
            this.btnSchriftverkehrAuslagern.Name = "btnSchriftverkehrAuslagern";
            this.btnSchriftverkehrAuslagern.Text = "Schriftverkehr in sep. DB auslagern";
            this.btnSchriftverkehrAuslagern.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnSchriftverkehrAuslagern_Click);
            // 
            // btnSchriftverkehrDBWechseln
            // 
            this.btnSchriftverkehrDBWechseln.Image = ((System.Drawing.Image)(resources.GetObject("btnSchriftverkehrDBWechseln.Image")));
            this.btnSchriftverkehrDBWechseln.Key = "btnSchriftverkehrDBWechseln";
            this.btnSchriftverkehrDBWechseln.Name = "btnSchriftverkehrDBWechseln";
            this.btnSchriftverkehrDBWechseln.Text = "Schriftverkehr archivieren";
            this.btnSchriftverkehrDBWechseln.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnSchriftverkehrDBWechseln_Click);
            // 
            // backstageTabControl1
            // 
            this.backstageTabControl1.Location = new System.Drawing.Point(0, 0);
            this.backstageTabControl1.Name = "backstageTabControl1";
            this.backstageTabControl1.Size = new System.Drawing.Size(0, 0);
            this.backstageTabControl1.TabIndex = 0;
            // 
            // tsFenster
            // 
            this.tsFenster.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsFenster.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbMandanten,
            this.toolStripLabel1,
            this.toolStripSeparator1});
            this.tsFenster.Location = new System.Drawing.Point(0, 57);
            this.tsFenster.Name = "tsFenster";
            this.tsFenster.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsFenster.Size = new System.Drawing.Size(1523, 25);
            this.tsFenster.TabIndex = 8;
            this.tsFenster.Text = "toolStrip1";
            this.tsFenster.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsFenster_ItemClicked);
            // 
            // tscbMandanten
            // 
            this.tscbMandanten.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tscbMandanten.Name = "tscbMandanten";
            this.tscbMandanten.Size = new System.Drawing.Size(121, 25);
            this.tscbMandanten.SelectedIndexChanged += new System.EventHandler(this.tscbMandanten_SelectedIndexChanged);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(58, 22);
            this.toolStripLabel1.Text = "Mandant:";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "homeIcon.png");
            this.imageList1.Images.SetKeyName(1, "neu.png");
            this.imageList1.Images.SetKeyName(2, "nochverfuegbar.gif");
            this.imageList1.Images.SetKeyName(3, "nichterfuellt.gif");
            this.imageList1.Images.SetKeyName(4, "Documents2.gif");
            this.imageList1.Images.SetKeyName(5, "mycomputer.gif");
            this.imageList1.Images.SetKeyName(6, "achtung.gif");
            this.imageList1.Images.SetKeyName(7, "bett25px.jpg");
            this.imageList1.Images.SetKeyName(8, "paket.jpg");
            // 
            // closer
            // 
            this.closer.Tick += new System.EventHandler(this.closer_Tick);
            // 
            // ribbonMinimizer
            // 
            this.ribbonMinimizer.Interval = 500;
            this.ribbonMinimizer.Tick += new System.EventHandler(this.ribbonMinimizer_Tick);
            // 
            // checkLicenseMaxStations
            // 
            this.checkLicenseMaxStations.Interval = 200;
            this.checkLicenseMaxStations.Tick += new System.EventHandler(this.checkLicenseMaxStations_Tick);
            // 
            // otaCheckEvleRex
            // 
            this.otaCheckEvleRex.Interval = 120000;
            this.otaCheckEvleRex.Tick += new System.EventHandler(this.otaCheck_Tick);
            // 
            // otaBackgroundWorker
            // 
            this.otaBackgroundWorker.WorkerReportsProgress = true;
            this.otaBackgroundWorker.WorkerSupportsCancellation = true;
            this.otaBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.otaBackgroundWorker_DoWork);
            this.otaBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.otaBackgroundWorker_ProgressChanged);
            this.otaBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.otaBackgroundWorker_RunWorkerCompleted);
            // 
            // otaCheckBelvoRio
            // 
            this.otaCheckBelvoRio.Interval = 120000;
            this.otaCheckBelvoRio.Tick += new System.EventHandler(this.otaCheckBelvoRio_Tick);
            // 
            // timerAcrobatClose
            // 
            this.timerAcrobatClose.Interval = 2000;
            this.timerAcrobatClose.Tick += new System.EventHandler(this.timerAcrobatClose_Tick);
            // 
            // otaBelvoRioBackgroundWorker
            // 
            this.otaBelvoRioBackgroundWorker.WorkerReportsProgress = true;
            this.otaBelvoRioBackgroundWorker.WorkerSupportsCancellation = true;
            this.otaBelvoRioBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.otaBelvoRioBackgroundWorker_DoWork);
            this.otaBelvoRioBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.otaBelvoRioBackgroundWorker_ProgressChanged);
            this.otaBelvoRioBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.otaBelvoRioBackgroundWorker_RunWorkerCompleted);
            // 
            // timerCheckDBVersion
            // 
            this.timerCheckDBVersion.Interval = 60000;
            this.timerCheckDBVersion.Tick += new System.EventHandler(this.timerCheckDBVersion_Tick);
            // 
            // otaCheckDRATATRA
            // 
            this.otaCheckDRATATRA.Interval = 120000;
            this.otaCheckDRATATRA.Tick += new System.EventHandler(this.otaCheckDRATATRA_Tick);
            // 
            // otaDRATATRABackgroundWorker
            // 
            this.otaDRATATRABackgroundWorker.WorkerReportsProgress = true;
            this.otaDRATATRABackgroundWorker.WorkerSupportsCancellation = true;
            this.otaDRATATRABackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.otaDRATATRABackgroundWorker_DoWork);
            this.otaDRATATRABackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.otaDRATATRABackgroundWorker_ProgressChanged);
            this.otaDRATATRABackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.otaDRATATRABackgroundWorker_RunWorkerCompleted);
            // 
            // timerDBSik
            // 
            this.timerDBSik.Interval = 60000;
            this.timerDBSik.Tick += new System.EventHandler(this.timerDBSik_Tick);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(283, 593);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(693, 64);
            this.panel1.TabIndex = 10;
            this.panel1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.label1.Size = new System.Drawing.Size(691, 67);
            this.label1.TabIndex = 0;
            this.label1.Text = "Druckausgabe wurde gestartet, bitte warten ...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // otaCheckEvleRexGesamtuebertrag
            // 
            this.otaCheckEvleRexGesamtuebertrag.Interval = 60000;
            this.otaCheckEvleRexGesamtuebertrag.Tick += new System.EventHandler(this.otaCheckEvleRexGesamtuebertrag_Tick);
            // 
            // otaCheckDorderel
            // 
            this.otaCheckDorderel.Interval = 120000;
            this.otaCheckDorderel.Tick += new System.EventHandler(this.otaCheckDorderel_Tick);
            // 
            // otaDorderelBackgroundWorker
            // 
            this.otaDorderelBackgroundWorker.WorkerReportsProgress = true;
            this.otaDorderelBackgroundWorker.WorkerSupportsCancellation = true;
            this.otaDorderelBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.otaDorderelBackgroundWorker_DoWork);
            this.otaDorderelBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.otaDorderelBackgroundWorker_ProgressChanged);
            this.otaDorderelBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.otaDorderelBackgroundWorker_RunWorkerCompleted);
            // 
            // otaCheckDirs21
            // 
            this.otaCheckDirs21.Interval = 120000;
            this.otaCheckDirs21.Tick += new System.EventHandler(this.otaCheckDirs21_Tick);
            // 
            // otaDirs21BackgroundWorker
            // 
            this.otaDirs21BackgroundWorker.WorkerReportsProgress = true;
            this.otaDirs21BackgroundWorker.WorkerSupportsCancellation = true;
            this.otaDirs21BackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.otaDirs21BackgroundWorker_DoWork);
            this.otaDirs21BackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.otaDirs21BackgroundWorker_ProgressChanged);
            this.otaDirs21BackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.otaDirs21BackgroundWorker_RunWorkerCompleted);
            // 
            // otaCheckDirs21Gesamtuebertrag
            // 
            this.otaCheckDirs21Gesamtuebertrag.Interval = 60000;
            this.otaCheckDirs21Gesamtuebertrag.Tick += new System.EventHandler(this.otaCheckDirs21Gesamtuebertrag_Tick);
            // 
            // backstageTabControl2
            // 
            this.backstageTabControl2.Location = new System.Drawing.Point(0, 0);
            this.backstageTabControl2.Name = "backstageTabControl2";
            this.backstageTabControl2.Size = new System.Drawing.Size(1265, 1050);
            this.backstageTabControl2.TabIndex = 0;
            // 
            // backstageTabControl3
            // 
            this.backstageTabControl3.Location = new System.Drawing.Point(0, 0);
            this.backstageTabControl3.Name = "backstageTabControl3";
            this.backstageTabControl3.Size = new System.Drawing.Size(1265, 1050);
            this.backstageTabControl3.TabIndex = 0;
            // 
            // backstageTab2
            // 
            this.backstageTab2.Font = null;
            this.backstageTab2.Key = "backstageTab2";
            this.backstageTab2.Name = "backstageTab2";
            this.backstageTab2.TabPage = this.backstageTabControl3;
            this.backstageTab2.Text = "backstageTab2";
            // 
            // backstageTabControl4
            // 
            this.backstageTabControl4.Location = new System.Drawing.Point(0, 0);
            this.backstageTabControl4.Name = "backstageTabControl4";
            this.backstageTabControl4.Size = new System.Drawing.Size(1211, 1050);
            this.backstageTabControl4.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1523, 1129);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tsFenster);
            this.Controls.Add(this.ribbon1);
            this.Controls.Add(this.uiStatusBar1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "myAccomodation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon1)).EndInit();
            this.tsFenster.ResumeLayout(false);
            this.tsFenster.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
