/*
 * Holds the instance state of the application's main window, a partial Windows Forms class made up
 * only of fields. The fields fall into three groups: cached child dialogs, flags and progress
 * values for the OTA interfaces and the TSE module, and the Janus ribbon, toolstrip, timer and
 * background-worker components that make up the window. Every bool flag here starts false, and
 * every object reference starts null until other members of the class assign it. The Forms timers
 * tick on the window's thread, while each BackgroundWorker runs its DoWork handler on a
 * thread-pool thread.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Collections;

namespace myAccomodation {
    public partial class MainForm : System.Windows.Forms.Form {

        /// <summary>
        /// dStunden and dMinuten both hold six entries, so any index from 0 to 5 reads a value from
        /// each array. Changing the length of one without the other would break that match.
        /// </summary>
        int[] dStunden = {  0, 30, 20, 10, 1, 2 };
        int[] dMinuten = { 30, 30, 15, 20, 3, 4 };

        /// <summary>
        /// m_userinfo and settings are public fields, so any object holding the form can read or
        /// replace them directly, with no validation or change notification.
        /// </summary>
        public UserInfo m_userinfo;
        public XmlSetting settings;
        private database m_db;
        private Splash m_sp;

        /// <summary>
        /// Each dlg field caches at most one instance of its dialog type and is null until
        /// assigned, so code that reads one has to allow for null.
        /// </summary>
        private UserProfile dlgUserProfile;
        private MandantenStamm dlgMandanten;
        private GrundStamm dlgGrundstamm;
        private Belegungsplan dlgBelegungsplan;
        private Leistungen dlgLeistungen;
        /// <summary>
        /// m_login is public, unlike the other dialog fields, so it is reachable from outside the
        /// form.
        /// </summary>
        public Login m_login;
        private MandantenBean m_bean;
        private Gastdaten dlgGastdaten;
        /// <summary>
        /// This editor type comes from the SollaVio namespace rather than from myAccomodation.
        /// </summary>
        private SollaVio.EditorMulti dlgEditorMulti;
        private VorlagenVerwalten dlgVorlagen;
        private AngebotErstellen dlgAngebote;
        private RechnungErfassen dlgRechnungErfassen;
        private Zahlung dlgZahlungErfassen;
        private ZusatzleistungenStamm dlgZusatzleistungen;
        private ImportProfilCSV dlgImportProfil;
        private AdressImport dlgAdressImport;
        private Home dlgHome;

        /// <summary>
        /// The license object comes from the AccomodLicense namespace and stays null until it is
        /// created.
        /// </summary>
        private AccomodLicense.myAccomodLicense _lic;

        private LogonBean logonBean;
        /// <summary>
        /// Kept as a plain string, so the field's type enforces no address format.
        /// </summary>
        private string arbeitsplatzIP;

        private Warten m_wd;                ///> Warten-Dialog zum Anzeigen wähend Backup

        /// <summary>
        /// The five progress values are Int32 fields that start at 0.
        /// BackgroundWorker.ReportProgress takes an int percentage, conventionally 0 to 100.
        /// </summary>
        private Int32 m_dOtaEvlerexProgress;         ///> Prozentbalken für Synchronisation mit EvleRex
        private Int32 m_dOtaTomasProgress;          ///> Prozentbalken für Benutzersynchronisation
        private Int32 m_dOtaDRATATRAProgress;            ///> Prozentbalken für Synchronisation mit DRATATRA
        private Int32 m_dOtaDorderelProgress;          ///> Prozentbalken für Synchronisation mit Dorderel
        private Int32 m_dOtaDirs21Progress;         ///> Prozentbalken für Synchronisation mit DIRS21
        private DirtyValsBean m_DirtyVal;

        private Statistik dlgStatistik;
        private StatistikUmsatz dlgStatistikUmsatz;
        private StatistikZusatzleistungen dlgStatistikUmsatzZL;
        private Tagesabschluss dlgTagAbschl;
        private KontenSalden dlgKontenUndSalden;
        private TagesabschlussArchiv dlgTagAbschlArchiv;
        private KnxBaosSchalten dlgKBS;
        private KnxBaosMessen dlgKBZ;
        /// <summary>
        /// Starts false, so the form begins with BAOS use switched off until this field is
        /// reassigned.
        /// </summary>
        private bool m_bUseBAOS
            = false;
        private BAOSInterface.BAOSInterfaceHandler bi;
        private AdressenSelektieren dlgAdressSelektion;
        private StatistikAufenthalt dlgStatistikAufenthalt;
        /// <summary>
        /// Both booking-rate and condition dialogs come from the OTABelvoRio namespace, apart from
        /// the form's own types.
        /// </summary>
        private OTABelvoRio.Buchungsraten dlgBuchungsraten;
        private OTABelvoRio.Konditionen dlgKonditionen;
        /// <summary>
        /// The statistics handover dialog is typed from the myAccomodationStatCore namespace.
        /// </summary>
        private myAccomodationStatCore.eStatistikUebergabe dlgEStatistik;
        private DatevUebergabe dlgDatevExport;

        /// <summary>
        /// All eight public flags from here to m_bTSEServer default to false. Being fields rather
        /// than properties, any holder of the form can flip them without notification or
        /// validation.
        /// </summary>
        public bool m_bOTAEvleRex = false;
        public bool m_bOTABelvoRio = false;
        public bool m_bOTAHNS = false;
        public bool m_bOTADorderel = false;
        public bool m_bOTADirs21 = false;
        public bool m_bTSE = false;
        public bool m_bAutoSIK = false;
        public bool m_bTSEServer = false;

        private ModulWorkerBean mwb;

        public ModulWorkerStruct mwsTSE;
        /// <summary>
        /// The TSE settings bean stays private, while mwsTSE above it is public.
        /// </summary>
        private TSESettingsBean tseSettBean;

        private MsExport dlgMsExport;
        
        private TrustYouExport dlgTrustYouExport;

        private OtaTransLogAuswertung dlgOtaTransLogAuswertung;

        /// <summary>
        /// Qualified with myAccomodation although the class already sits in that namespace, so the
        /// names resolve to the same types either way.
        /// </summary>
        private myAccomodation.HousekeepingReinigung dlgHousekeepingReinigung;
        private myAccomodation.HousekeepingReparaturen dlgHousekeepingReparaturen;
        private myAccomodation.HousekeepingLostAndFound dlgHousekeepingLostAndFound;

        /// <summary>
        /// The guest-app overview dialog is also written with its namespace; Nachrichten below is
        /// not.
        /// </summary>
        private myAccomodation.GastAppUserUebersicht dlgGastAppUebersicht;
        private Nachrichten dlgNachrichten;

        private GastinfoMailSenden dlgGastinfoMailSenden;

        private Eventplan dlgEventplan;
        private EventsVerwalten dlgEventstamm;
        private EventBuchen dlgEventBuchen;

        /// <summary>
        /// These are non-generic Hashtables, so keys and values are stored as object and each read
        /// needs a cast. The indexer returns null for a missing key instead of throwing.
        /// </summary>
        private Hashtable htCTZeitplan;
        /// <summary>
        /// This is a second schedule table, kept apart from htCTZeitplan. Both start null and must
        /// be created before any lookup.
        /// </summary>
        private Hashtable htCTZeitplanDirs21;
         
        private PreCheckInRequests dlgPreCheckInProtokoll;

        /// <summary>
        /// An IContainer disposes each component added to it when it is disposed itself.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The status bar and ribbon controls come from the Janus.Windows namespaces, not from
        /// System.Windows.Forms.
        /// </summary>
        private Janus.Windows.UI.StatusBar.UIStatusBar uiStatusBar1;
        private Janus.Windows.Ribbon.Ribbon ribbon1;
        private Janus.Windows.Ribbon.DropDownCommand btnEinstellungen;
        private Janus.Windows.Ribbon.RibbonTab ribbonTabStammdaten;
        private Janus.Windows.Ribbon.RibbonGroup ribbonKategorien;
        private Janus.Windows.Ribbon.RibbonGroup ribbonGroupUser;
        private Janus.Windows.Ribbon.ButtonCommand btnBenutzerVerwaltung;
        /// <summary>
        /// tsFenster, both image lists and tscbMandanten are public, so other forms can reach them
        /// through a MainForm reference.
        /// </summary>
        public System.Windows.Forms.ToolStrip tsFenster;
        public System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread. Its handler may touch
        /// controls directly, but the window stays unresponsive while it runs.
        /// </summary>
        private System.Windows.Forms.Timer closer;
        private Janus.Windows.Ribbon.SeparatorCommand separatorCommand1;
        private Janus.Windows.Ribbon.ButtonCommand btnLogout;
        private Janus.Windows.Ribbon.DropDownCommand btnBeenden;
        private Janus.Windows.Ribbon.ButtonCommand btnKategorienVerwalten;
        private Janus.Windows.Ribbon.ButtonCommand btnMandantenVerwalten;
        private Janus.Windows.Ribbon.RibbonGroup ribbonAllgStammdaten;
        private Janus.Windows.Ribbon.ButtonCommand btnGrundstammdaten;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Because the toolstrip combo box is public, code outside the form can change its
        /// selection and items.
        /// </summary>
        public System.Windows.Forms.ToolStripComboBox tscbMandanten;
        private Janus.Windows.Ribbon.RibbonTab ribbonTab1;
        private Janus.Windows.Ribbon.RibbonGroup ribbonGroupBuchen;
        private Janus.Windows.Ribbon.ButtonCommand btnBelegungsplan;
        private Janus.Windows.Ribbon.ButtonCommand btnGastdatenVerwalten;
        private Janus.Windows.Ribbon.RibbonTab ribbonTextverarbeitung;
        private Janus.Windows.Ribbon.RibbonGroup ribbonGroup1;
        private Janus.Windows.Ribbon.ButtonCommand btnTextverarbeitungStarten;
        private Janus.Windows.Ribbon.ButtonCommand btnVorlagenVerwalten;
        /// <summary>
        /// Like the other Forms timers, ribbonMinimizer does nothing until it is enabled or
        /// started.
        /// </summary>
        private System.Windows.Forms.Timer ribbonMinimizer;
        private Janus.Windows.Ribbon.RibbonTab ribbonAbrechnung;
        private Janus.Windows.Ribbon.RibbonGroup ribbonGroup3;
        private Janus.Windows.Ribbon.ButtonCommand btnAbrechnen;
        private Janus.Windows.Ribbon.ButtonCommand btnZusatzleistungenVerwalten;
        private Janus.Windows.Ribbon.SeparatorCommand separatorCommand2;
        private Janus.Windows.Ribbon.DropDownCommand btnLizenzinfo;
        private Janus.Windows.Ribbon.SeparatorCommand separatorCommand3;
        /// <summary>
        /// checkLicenseMaxStations is a Forms timer too, so its checks run on the UI thread between
        /// other window messages.
        /// </summary>
        private System.Windows.Forms.Timer checkLicenseMaxStations;
        private Janus.Windows.Ribbon.ButtonCommand btnLizenzErneuern;
        /// <summary>
        /// A BackgroundWorker runs DoWork off the UI thread. Controls may only be touched from
        /// ProgressChanged or RunWorkerCompleted, which run on the UI thread when the worker was
        /// started from it.
        /// </summary>
        private System.ComponentModel.BackgroundWorker otaBackgroundWorker;
        /// <summary>
        /// BelvoRio and EvleRex each get their own check timer, so their intervals can be set
        /// independently.
        /// </summary>
        private System.Windows.Forms.Timer otaCheckBelvoRio;
        private System.Windows.Forms.Timer otaCheckEvleRex;
        private System.Windows.Forms.Timer timerAcrobatClose;
        public System.Windows.Forms.ImageList imageList2;
        private Janus.Windows.Ribbon.ButtonCommand btnChangePassword;
        private Janus.Windows.Ribbon.SeparatorCommand separatorCommand4;
        /// <summary>
        /// The BelvoRio worker is a separate BackgroundWorker from otaBackgroundWorker, so both can
        /// be busy at the same time.
        /// </summary>
        private System.ComponentModel.BackgroundWorker otaBelvoRioBackgroundWorker;
        private Janus.Windows.Ribbon.RibbonTab ribbonTabHilfe;
        private Janus.Windows.Ribbon.RibbonGroup ribbonGroup4;
        private Janus.Windows.Ribbon.ButtonCommand btnTeamviewer;
        private Janus.Windows.Ribbon.ButtonCommand btnWiki;
        private Janus.Windows.Ribbon.RibbonGroup ribbonGroup6;
        private Janus.Windows.Ribbon.ButtonCommand btnTagesabschlussDurchfuehren;
        private Janus.Windows.Ribbon.ButtonCommand btnTagesabschlussArchiv;
        private Janus.Windows.Ribbon.RibbonTab ribbonBAOS;
        private Janus.Windows.Ribbon.RibbonGroup ribbonGroup7;
        private Janus.Windows.Ribbon.ButtonCommand btnKNXUebersicht;
        private Janus.Windows.Ribbon.RibbonGroup ribbonGroup8;
        private Janus.Windows.Ribbon.ButtonCommand btnZaehlerstande;
        private Janus.Windows.Ribbon.RibbonTab ribbonTab2;
        private Janus.Windows.Ribbon.RibbonGroup ribbonGroup9;
        private Janus.Windows.Ribbon.ButtonCommand buttonCommand1;
        private Janus.Windows.Ribbon.ButtonCommand buttonCommand2;
        private Janus.Windows.Ribbon.RibbonTab ribbonTab3;
        private Janus.Windows.Ribbon.RibbonGroup ribbonGroupImport;
        private Janus.Windows.Ribbon.RibbonGroup ribbonGroup5;
        private Janus.Windows.Ribbon.ButtonCommand btnVersionHinweis50108;
        private Janus.Windows.Ribbon.ButtonCommand btnSichern;
        private Janus.Windows.Ribbon.SeparatorCommand separatorCommand5;
        /// <summary>
        /// The database-version check has its own timer, separate from the OTA timers.
        /// </summary>
        private System.Windows.Forms.Timer timerCheckDBVersion;
        private Janus.Windows.Ribbon.RibbonTab ribbonSchnittstellen;
        private Janus.Windows.Ribbon.RibbonGroup ribbonGroup10;
        private Janus.Windows.Ribbon.ButtonCommand btnBelvoRioBuchungsraten;
        private Janus.Windows.Ribbon.ButtonCommand btnAktuelleAenderungen;
        private Janus.Windows.Ribbon.ButtonCommand btnKonditionenSetzen;
        private Janus.Windows.Ribbon.RibbonGroup ribbonGroup11;
        private Janus.Windows.Ribbon.ButtonCommand btnDatevExport;
        /// <summary>
        /// DRATATRA pairs its own check timer with its own worker, the same pattern used for
        /// BelvoRio, Dorderel and Dirs21.
        /// </summary>
        private System.Windows.Forms.Timer otaCheckDRATATRA;
        private System.ComponentModel.BackgroundWorker otaDRATATRABackgroundWorker;
        /// <summary>
        /// timerDBSik is a separate timer from timerCheckDBVersion, so the two can run on different
        /// intervals.
        /// </summary>
        private System.Windows.Forms.Timer timerDBSik;
        /// <summary>
        /// backstageTabControl1 is the first of four BackstageTabControl fields, each a distinct
        /// control instance.
        /// </summary>
        private Janus.Windows.Ribbon.BackstageTabControl backstageTabControl1;
        private Janus.Windows.Ribbon.ButtonCommand btnAdressenSelektieren;
        private Janus.Windows.Ribbon.ButtonCommand btnImportProfile;
        private Janus.Windows.Ribbon.ButtonCommand btnImportieren;
        private Janus.Windows.Ribbon.RibbonGroup ribbonGroup12;
        private Janus.Windows.Ribbon.ButtonCommand btnAlteVersionenLoeschen;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private Janus.Windows.Ribbon.ButtonCommand btnMsExport;
        private Janus.Windows.Ribbon.ButtonCommand btnTrustYouExport;
        private Janus.Windows.Ribbon.RibbonGroup rbgProtokolle;
        private Janus.Windows.Ribbon.ButtonCommand btnOtaTranslog;
        private Janus.Windows.Ribbon.RibbonTab ribbonTabManager;
        private Janus.Windows.Ribbon.RibbonGroup ribbonGroup13;
        private Janus.Windows.Ribbon.ButtonCommand btnUebernachtungStatstik;
        private Janus.Windows.Ribbon.ButtonCommand btnUmsatzStatistik;
        private Janus.Windows.Ribbon.ButtonCommand btnLandesamtStatistik;
        private Janus.Windows.Ribbon.RibbonGroup ribbonGroup14;
        private Janus.Windows.Ribbon.ButtonCommand btnSchriftverkehrAuslagern;
        private Janus.Windows.Ribbon.ButtonCommand btnDokSichern;
        private Janus.Windows.Ribbon.ButtonCommand btnUmsatzZusatzleistungen;
        private Janus.Windows.Ribbon.RibbonTab ribbonTab4;
        private Janus.Windows.Ribbon.RibbonGroup ribbonGroup15;
        private Janus.Windows.Ribbon.ButtonCommand btnZimmermaedchen;
        private Janus.Windows.Ribbon.ButtonCommand btnHausmeister;
        private Janus.Windows.Ribbon.ButtonCommand btnLostAndFound;
        private Janus.Windows.Ribbon.RibbonGroup ribbonGroup18;
        private Janus.Windows.Ribbon.ButtonCommand btnNachrichten;
        private Janus.Windows.Ribbon.ButtonCommand btnAktuelles;
        private Janus.Windows.Ribbon.ButtonCommand btnNutzerUebersicht;
        private Janus.Windows.Ribbon.ButtonCommand btnGaesteKartei;
        private Janus.Windows.Ribbon.ButtonCommand btnRechnungsmodul;
        private Janus.Windows.Ribbon.ButtonCommand btnAngeboteErstellen2;
        private Janus.Windows.Ribbon.RibbonGroup ribbonGroup19;
        private Janus.Windows.Ribbon.ButtonCommand btnMailingVersenden;
        private Janus.Windows.Ribbon.ButtonCommand btnZahlungBuchen;
        private Janus.Windows.Ribbon.RibbonGroup ribbonGroup2;
        private Janus.Windows.Ribbon.ButtonCommand btnEventplan;
        private Janus.Windows.Ribbon.ButtonCommand btnEventAnlegen;
        private Janus.Windows.Ribbon.ButtonCommand btnEventBuchen;
        /// <summary>
        /// A separate timer from otaCheckEvleRex, so the two EvleRex schedules tick independently of
        /// each other.
        /// </summary>
        private System.Windows.Forms.Timer otaCheckEvleRexGesamtuebertrag;
        /// <summary>
        /// The Dorderel check timer and the worker on the next line form another timer-and-worker
        /// pair.
        /// </summary>
        private System.Windows.Forms.Timer otaCheckDorderel;
        private System.ComponentModel.BackgroundWorker otaDorderelBackgroundWorker;
        /// <summary>
        /// KomplettSynchronisierung, Dirs21KomplettSynchronisierung and
        /// EvlerexKomplettSynchronisierung are three separate ribbon groups, each with its own
        /// prices, conditions and occupancy buttons.
        /// </summary>
        private Janus.Windows.Ribbon.RibbonGroup KomplettSynchronisierung;
        private Janus.Windows.Ribbon.ButtonCommand btnPreiseSync;
        private Janus.Windows.Ribbon.ButtonCommand btnKonditionenSync;
        private Janus.Windows.Ribbon.ButtonCommand btnBelegungenSync;
        private Janus.Windows.Ribbon.RibbonGroup rbGroupTSE;
        private Janus.Windows.Ribbon.ButtonCommand btnTSEExport;
        private Janus.Windows.Ribbon.ButtonCommand btnPreCheckInProtokoll;
        /// <summary>
        /// The Dirs21 check timer and worker follow the same per-channel pairing as the other OTA
        /// interfaces.
        /// </summary>
        private System.Windows.Forms.Timer otaCheckDirs21;
        private System.ComponentModel.BackgroundWorker otaDirs21BackgroundWorker;
        private Janus.Windows.Ribbon.ButtonCommand btnGastFlagSetzen;
        private Janus.Windows.Ribbon.ButtonCommand btnSchriftverkehrDBWechseln;
        private Janus.Windows.Ribbon.RibbonGroup Dirs21KomplettSynchronisierung;
        private Janus.Windows.Ribbon.ButtonCommand btnPreiseSyncDirs21;
        private Janus.Windows.Ribbon.ButtonCommand btnKonditionenSyncDirs21;
        private Janus.Windows.Ribbon.ButtonCommand btnBelegungenSyncDirs21;
        private Janus.Windows.Ribbon.RibbonGroup EvlerexKomplettSynchronisierung;
        private Janus.Windows.Ribbon.ButtonCommand btnPreiseSyncEvlerex;
        private Janus.Windows.Ribbon.ButtonCommand btnKonditionenSyncEvlerex;
        private Janus.Windows.Ribbon.ButtonCommand btnBelegungenSyncEvlerex;
        /// <summary>
        /// A second Dirs21 timer beside otaCheckDirs21, split the same way as the two EvleRex
        /// timers.
        /// </summary>
        private System.Windows.Forms.Timer otaCheckDirs21Gesamtuebertrag;
        private Janus.Windows.Ribbon.RibbonGroup ribbonGroupTools;
        private Janus.Windows.Ribbon.ButtonCommand btnPreisgenerator;
        private Janus.Windows.Ribbon.BackstageTabControl backstageTabControl2;
        /// <summary>
        /// btnEinstellungenNeu, btnLizenzInfoNeu, btnLizenzErneuernNeu and btnBeendenNeu are
        /// distinct fields from btnEinstellungen, btnLizenzinfo, btnLizenzErneuern and btnBeenden,
        /// so changing one command does not affect its counterpart.
        /// </summary>
        private Janus.Windows.Ribbon.ButtonCommand btnEinstellungenNeu;
        private Janus.Windows.Ribbon.BackstageTabControl backstageTabControl3;
        private Janus.Windows.Ribbon.ButtonCommand btnBenutzerWechseln;
        private Janus.Windows.Ribbon.ButtonCommand btnEigenesPasswortAendern;
        private Janus.Windows.Ribbon.ButtonCommand btnLizenzInfoNeu;
        private Janus.Windows.Ribbon.BackstageTab backstageTab2;
        private Janus.Windows.Ribbon.ButtonCommand btnLizenzErneuernNeu;
        private Janus.Windows.Ribbon.BackstageTabControl backstageTabControl4;
        private Janus.Windows.Ribbon.ButtonCommand btnBeendenNeu;
        /// <summary>
        /// The TimedLogBean comes from the DatabaseHandling namespace and is null until it is
        /// assigned.
        /// </summary>
        private DatabaseHandling.TimedLogBean tlb;
    }
}
