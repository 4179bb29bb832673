/*
 * Loads master data through one bean per table and shows each table as rows in its own ListView on
 * a docked panel form; the tables are accounts, salutations, countries, languages, advertising
 * sources, parameters, channels, tour operators, federal states, payment terms and holidays. The
 * constructor builds a separate database object from the caller's connection string and passes it
 * to every bean, so all reads on this form share that one object. Each Fill method clears its
 * list, reads every entry, builds one row per entry with the record key in the row's Tag and
 * appends blank trailing cells. The salutation list depends on the gender combo being filled
 * first, which is why the constructor adds those items before any Fill call.
 */
using PdfSharp.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation
{
    public partial class GrundStamm : Form
    {
        /// <summary>
        /// The main form passed to the constructor as f, kept for the life of this form.
        /// </summary>
        private MainForm m_f;
        /// <summary>
        /// Created in the constructor from the caller's connection string rather than reusing the
        /// caller's object; every bean field below wraps this same instance.
        /// </summary>
        private database m_db;
        private KontenBean m_konto;
        private AnredenBean m_anreden;
        private LaenderBean m_land;
        private SprachenBean m_sprache;
        private WerbesourceBean m_werbesource;
        private ChannelsBean m_channels;
        private ReiseveranstalterBean m_rv;
        private BuchStatusFarbenBean m_bsf;
        private BundeslaenderBean m_blb;
        private FeiertageBean m_ftb;
        /// <summary>
        /// Written with its namespace, unlike the other bean fields, because this bean and its
        /// struct type are referenced through DatabaseHandling.
        /// </summary>
        private DatabaseHandling.ZahlungskonditionenBean m_zkb;

        /// <summary>
        /// The control fields from here on are created and laid out by InitializeComponent; the
        /// Fill methods only add rows and items to them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Janus.Windows.UI.Dock.UIPanelManager uiPanelManager1;
        private System.Windows.Forms.ImageList imageList1;
        private Janus.Windows.UI.Dock.UIPanelGroup uiPanelGrundStamm;
        private Janus.Windows.UI.Dock.UIPanel uiPanelGrundStammAuswahl;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel2Container;
        private Janus.Windows.UI.Dock.UIPanelGroup uiPanelGrundStammDaten;
        private Janus.Windows.UI.Dock.UIPanel uiPanelSprachen;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel4Container;
        private Janus.Windows.UI.Dock.UIPanel uiPanelLeistungsarten;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel5Container;
        private Janus.Windows.UI.Dock.UIPanel uiPanelLeistungskategorien;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel6Container;
        private Janus.Windows.UI.Dock.UIPanel uiPanelWerbesources;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel7Container;
        private Janus.Windows.ButtonBar.ButtonBar bbBereiche;
        private Janus.Windows.UI.Dock.UIPanel uiPanelKonten;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel0Container;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton tsbtnNeuKonto;
        private System.Windows.Forms.Button btnDeleteKonten;
        private System.Windows.Forms.Button btnSaveKonten;
        private System.Windows.Forms.TextBox tbKontoNummer;
        private System.Windows.Forms.ListView lvKonten;
        private System.Windows.Forms.ColumnHeader colKontoId;
        private System.Windows.Forms.ColumnHeader colBezeichnung;
        private System.Windows.Forms.ColumnHeader colKontengruppe;
        private System.Windows.Forms.ColumnHeader colSteuersatz;
        private System.Windows.Forms.ColumnHeader colSave;
        private System.Windows.Forms.ColumnHeader colDelete;
        private System.Windows.Forms.TextBox tbKontenSteuersatz;
        private System.Windows.Forms.TextBox tbKontengruppe;
        private System.Windows.Forms.TextBox tbKontoBezeichnung;
        private Janus.Windows.UI.Dock.UIPanel uiPanelLaender;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel3Container;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton tsBtnLaenderNeu;
        private Janus.Windows.UI.Dock.UIPanel uiPanel0;
        private Janus.Windows.UI.Dock.UIPanel uiPanelAnreden;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel1Container;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsBtnAnredeNeu;
        private Janus.Windows.UI.Dock.UIPanel uiPanel2;
        private System.Windows.Forms.ComboBox cbAnredeGeschlecht;
        private System.Windows.Forms.CheckBox cbAnredePerson;
        private System.Windows.Forms.ComboBox cbAnredeSprache;
        private System.Windows.Forms.TextBox tbAnredeBrief;
        private System.Windows.Forms.Button btnAnredeLoeschen;
        private System.Windows.Forms.Button btnAnredeSpeichern;
        private System.Windows.Forms.TextBox tbAnrede;
        private System.Windows.Forms.ListView lvAnreden;
        private System.Windows.Forms.ColumnHeader colAnrede;
        private System.Windows.Forms.ColumnHeader colBriefanrede;
        private System.Windows.Forms.ColumnHeader colSprache;
        private System.Windows.Forms.ColumnHeader colPersonenanrede;
        private System.Windows.Forms.ColumnHeader colGeschlecht;
        private System.Windows.Forms.ColumnHeader colSaveAnreden;
        private System.Windows.Forms.ColumnHeader colDelAnreden;
        private System.Windows.Forms.ListView lvLaender;
        private System.Windows.Forms.ColumnHeader colLandId;
        private System.Windows.Forms.ColumnHeader colLandDeutsch;
        private System.Windows.Forms.ColumnHeader colLandEnglisch;
        private System.Windows.Forms.ColumnHeader colLandCode2;
        private System.Windows.Forms.ColumnHeader colLandCode3;
        private System.Windows.Forms.ColumnHeader colLandSave;
        private System.Windows.Forms.ColumnHeader colLandDelete;
        private System.Windows.Forms.TextBox tbLandKuerzel3;
        private System.Windows.Forms.TextBox tbLandKuerzel2;
        private System.Windows.Forms.TextBox tbLandBezEnglisch;
        private System.Windows.Forms.TextBox tbLandBezDeutsch;
        private System.Windows.Forms.Button btnLandDelete;
        private System.Windows.Forms.Button btnLandSave;
        private System.Windows.Forms.TextBox tbLandId;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.ToolStrip toolStrip4;
        private System.Windows.Forms.ToolStripButton tsBtnSpracheNeu;
        private System.Windows.Forms.ListView lvSprachen;
        private System.Windows.Forms.ColumnHeader colSpracheKuerzel;
        private System.Windows.Forms.ColumnHeader colSpracheBezeichnung;
        private System.Windows.Forms.ColumnHeader colSpracheSave;
        private System.Windows.Forms.ColumnHeader colSpracheDelete;
        private System.Windows.Forms.TextBox tbSpracheBezeichnung;
        private System.Windows.Forms.Button btnSpracheDelete;
        private System.Windows.Forms.Button btnSpracheSave;
        private System.Windows.Forms.TextBox tbSpracheKuerzel;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.ToolStrip toolStrip5;
        private System.Windows.Forms.ToolStripButton tsBtnWerbesourceNeu;
        private System.Windows.Forms.TextBox tbWerbeSourceZielgruppe;
        private System.Windows.Forms.TextBox tbWerbeSourceWerber;
        private System.Windows.Forms.TextBox tbWerbeSourceMedium;
        private System.Windows.Forms.TextBox tbWerbeSourceDatum;
        private System.Windows.Forms.Button btnWerbesourceDelete;
        private System.Windows.Forms.Button btnWerbesourceSave;
        private System.Windows.Forms.TextBox tbWerbeSourceBez;
        private System.Windows.Forms.ListView lvWerbesources;
        private System.Windows.Forms.ColumnHeader colWerbeSourceBez;
        private System.Windows.Forms.ColumnHeader colWerbeSourceDatum;
        private System.Windows.Forms.ColumnHeader colWerbeSourceMedium;
        private System.Windows.Forms.ColumnHeader colWerbeSourceWerber;
        private System.Windows.Forms.ColumnHeader colWerbeSourceZielgruppe;
        private System.Windows.Forms.ColumnHeader colWerbeSourceSave;
        private System.Windows.Forms.ColumnHeader colWerbeSourceDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private Janus.Windows.UI.Dock.UIPanel uiPanel1;
        private Janus.Windows.UI.Dock.UIPanel uiPanel3;
        private Janus.Windows.UI.Dock.UIPanel uiPanel4;
        private Janus.Windows.UI.Dock.UIPanel uiPanel5;
        private Janus.Windows.UI.Dock.UIPanel uiPanel6;
        private Janus.Windows.UI.Dock.UIPanel uiPanel7;
        private Janus.Windows.UI.Dock.UIPanel uiPanelParameter;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel8Container;
        private System.Windows.Forms.Button btnSaveParameter;
        private System.Windows.Forms.ListView lvParameter;
        private System.Windows.Forms.ColumnHeader colParameterSchluessel;
        private System.Windows.Forms.ColumnHeader colParameterWert;
        private System.Windows.Forms.ColumnHeader colParameterAktion;
        private System.Windows.Forms.ComboBox cbParameterWerte;
        private Janus.Windows.UI.Dock.UIPanel uiPanel8;
        private Janus.Windows.UI.Dock.UIPanel uiPanelChannels;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel9Container;
        private System.Windows.Forms.CheckBox cbChannelsStd;
        private System.Windows.Forms.TextBox tbChannelsBez;
        private System.Windows.Forms.Button btnChannelsDelete;
        private System.Windows.Forms.Button btnChannelsSave;
        private System.Windows.Forms.TextBox tbChannelsId;
        private System.Windows.Forms.ListView lvChannels;
        private System.Windows.Forms.ColumnHeader colChannelsId;
        private System.Windows.Forms.ColumnHeader colChannelsBez;
        private System.Windows.Forms.ColumnHeader colChannelsStd;
        private System.Windows.Forms.ColumnHeader colChannelsAktion;
        private System.Windows.Forms.ColumnHeader colChannelsAktion2;
        private System.Windows.Forms.ToolStrip toolStrip6;
        private System.Windows.Forms.ToolStripButton tsbtnChannelsNew;
        private Janus.Windows.UI.Dock.UIPanel uiPanelReiseveranstalter;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel10Container;
        private System.Windows.Forms.CheckBox cbRVStd;
        private System.Windows.Forms.TextBox tbRVBez;
        private System.Windows.Forms.Button btnRVDelete;
        private System.Windows.Forms.Button btnRVSave;
        private System.Windows.Forms.TextBox tbRVId;
        private System.Windows.Forms.ListView lvReiseveranstalter;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ToolStrip toolStrip7;
        private System.Windows.Forms.ToolStripButton tsbtnRVNeu;
        private Janus.Windows.UI.Dock.UIPanel uiPanel9;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Panel panelFarbe;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private Janus.Windows.UI.Dock.UIPanel uiPanel10;
        private Janus.Windows.UI.Dock.UIPanel uiPanelBuchStatusFarben;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel11Container;
        private System.Windows.Forms.Button btnSaveBuchStatusFarbe;
        private System.Windows.Forms.Panel panelBuchStatusFarbe;
        private System.Windows.Forms.ListView lvBuchStatusFarben;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private Janus.Windows.UI.Dock.UIPanel uiPanelBundeslaender;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel12Container;
        private Janus.Windows.UI.Dock.UIPanel uiPanel11;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.ListView lvBundeslandLaender;
        private System.Windows.Forms.ToolStrip toolStrip8;
        private System.Windows.Forms.ListView lvBundeslaender;
        private System.Windows.Forms.ToolStrip toolStrip9;
        private System.Windows.Forms.ColumnHeader colLand;
        private System.Windows.Forms.ColumnHeader colBundeslandId;
        private System.Windows.Forms.ColumnHeader colBundeslandBez;
        private System.Windows.Forms.ToolStripButton btnNeuBundesland;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.TextBox tbBlBez;
        private System.Windows.Forms.Button btnBlDelete;
        private System.Windows.Forms.Button btnBlSave;
        private System.Windows.Forms.TextBox tbBlId;
        private System.Windows.Forms.ColumnHeader colBundeslandAktion1;
        private System.Windows.Forms.ColumnHeader colBundeslandAktion2;
        private System.Windows.Forms.ToolStripComboBox tscbBlLandauswahl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsBtnBlLandHinzu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.Button btnBlAbbruch;
        private System.Windows.Forms.ColumnHeader colLandStatNr;
        private System.Windows.Forms.TextBox tbLandStatNr;
        private Janus.Windows.UI.Dock.UIPanel uiPanelFeiertage;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel13Container;
        private System.Windows.Forms.ListView lvFeiertage;
        private System.Windows.Forms.ColumnHeader colFTId;
        private System.Windows.Forms.ColumnHeader colFTVon;
        private System.Windows.Forms.ColumnHeader colFTBis;
        private System.Windows.Forms.ColumnHeader colFTTextfarbe;
        private System.Windows.Forms.ColumnHeader colFTHintergrundfarbe;
        private System.Windows.Forms.ColumnHeader colFTBezeichnung;
        private System.Windows.Forms.ToolStrip tsFeiertage;
        private System.Windows.Forms.ToolStripButton tsbtnFTNeu;
        private Janus.Windows.UI.Dock.UIPanel uiPanel12;
        private System.Windows.Forms.Panel pFTTextfarbe;
        private System.Windows.Forms.TextBox tbFTBis;
        private System.Windows.Forms.Button btnFTDelete;
        private System.Windows.Forms.Button btnFTSave;
        private System.Windows.Forms.TextBox tbFTVon;
        private System.Windows.Forms.TextBox tbFTBezeichnung;
        private System.Windows.Forms.Panel pFTHintergrundfarbe;
        private System.Windows.Forms.ColumnHeader colFTS;
        private System.Windows.Forms.ColumnHeader colFTD;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.TextBox tbParameterWert;
        private Janus.Windows.UI.Dock.UIPanel uiPanelZahlKond;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelZahlKondContainer;
        private System.Windows.Forms.ListView lvZahlungskonditionen;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ToolStrip toolStrip10;
        private System.Windows.Forms.ToolStripButton tsbtnZahlungskondNeu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.TextBox tbZahlKondTage;
        private System.Windows.Forms.TextBox tbZahlKondText;
        private System.Windows.Forms.TextBox tbZahlKondBez;
        private System.Windows.Forms.Button btnZahlKondDelete;
        private System.Windows.Forms.Button btnZahlKondSave;

        /// <summary>
        /// Builds the form's own database object and beans first, then fills the combos and lists,
        /// because every Fill method reads through these beans.
        /// </summary>
        public GrundStamm(MainForm f, database db)
        {
            // Must run first: the lines below use cbAnredeGeschlecht, tscbBlLandauswahl and the
            // panels, which do not exist until InitializeComponent creates them.
            InitializeComponent();
            m_f = f;
            // A new database object is built from the caller's connection string, so this form and
            // its beans do not share the caller's database object.
            m_db = new database(db.getConnectionString());
            // Every bean below receives the same m_db, so they all read through one database
            // object.
            m_konto = new KontenBean(m_db);
            m_anreden = new AnredenBean(m_db);
            m_land = new LaenderBean(m_db);
            m_sprache = new SprachenBean(m_db);
            m_werbesource = new WerbesourceBean(m_db);
            m_channels = new ChannelsBean(m_db);
            m_rv = new ReiseveranstalterBean(m_db);
            m_bsf = new BuchStatusFarbenBean(m_db);
            m_blb = new BundeslaenderBean(m_db);
            m_ftb = new FeiertageBean(m_db);
            m_zkb = new DatabaseHandling.ZahlungskonditionenBean(m_db);

            // DisplayMember names the property of the added items whose value the combo shows;
            // these names must match the properties of the item type.
            cbAnredeGeschlecht.ValueMember = "Id";
            cbAnredeGeschlecht.DisplayMember = "Bezeichnung";
            // Three gender codes, m, w and n. FillAnreden turns each salutation's stored code into
            // display text by looking it up in this combo, so these items must exist before
            // FillAnreden runs.
            cbAnredeGeschlecht.Items.Add(new ComboValue("männlich", "m"));
            cbAnredeGeschlecht.Items.Add(new ComboValue("weiblich", "w"));
            cbAnredeGeschlecht.Items.Add(new ComboValue("nicht relevant", "n"));

            // The tool strip combo wraps a plain ComboBox, and the display settings must be set on
            // that inner control through its ComboBox property.
            tscbBlLandauswahl.ComboBox.ValueMember = "Id";
            tscbBlLandauswahl.ComboBox.DisplayMember = "Bezeichnung";

            // The language panel is brought to the front before the lists are filled, so it is the
            // one visible when the form opens.
            uiPanelSprachen.Activate();
            FillSprachenComboBox();
            FillSprachen();
            FillKonten();
            FillAnreden();
            FillLaender();
            FillWerbesources();
            FillParameter();
            FillChannels();
            FillReiseveranstalter();
            // Offers every country in the combo, while the next call lists only the countries for
            // which the federal-state bean reports ids. The state list itself needs a country id,
            // so FillBundeslaender is not run here.
            FillBundeslandLaenderAuswahl();
            FillBundeslandLaender();
            FillZahlungskonditionen();
        }

        /// <summary>
        /// Shows the federal states of one country: the row text and Tag are the state id, one cell
        /// holds its name, and two blank cells follow. For landid 5 with one state of Id 12, the
        /// list ends with a single row "12", name, "", "".
        /// </summary>
        private void FillBundeslaender(int landid)
        {
            // Cleared first, so switching to another country replaces the rows rather than adding
            // to them.
            lvBundeslaender.Items.Clear();
            List<BundeslaenderStruct> bundeslaender = m_blb.getEntries(landid);
            // item and sub are declared once but reassigned to new objects for each row and cell,
            // so no two rows share a cell.
            ListViewItem item = null;
            ListViewItem.ListViewSubItem sub = null;
            foreach (BundeslaenderStruct bnd in bundeslaender)
            {
                item = new ListViewItem();
                item.Text = string.Format("{0}", bnd.Id);
                item.Tag = bnd.Id;
                sub = new ListViewItem.ListViewSubItem();
                sub.Text = bnd.Bezeichnung;
                item.SubItems.Add(sub);
                sub = new ListViewItem.ListViewSubItem();
                sub.Text = "";
                item.SubItems.Add(sub);
                sub = new ListViewItem.ListViewSubItem();
                sub.Text = "";
                item.SubItems.Add(sub);
                lvBundeslaender.Items.Add(item);
            }
        }

        /// <summary>
        /// Lists the countries that have federal states by taking the ids from the state bean and
        /// looking up each country with the country bean; the row shows the German name and carries
        /// LandId in its Tag.
        /// </summary>
        private void FillBundeslandLaender()
        {
            lvBundeslandLaender.Items.Clear();
            List<int> laender = m_blb.getLaenderIds();
            ListViewItem item = null;
            foreach (int landid in laender)
            {
                // One lookup per id; an id with no matching country returns null here and gets no
                // row, so the list can be shorter than the id list.
                LaenderStruct land = m_land.getLand(landid);
                if (land != null)
                {
                    item = new ListViewItem();
                    item.Text = land.Deutsch;
                    item.Tag = land.LandId;
                    lvBundeslandLaender.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Fills the salutation language combo with one entry per language, showing the Bezeichnung
        /// and carrying the Kuerzel as the value, the same code that AnredenStruct.Sprache is
        /// looked up by in FillAnreden.
        /// </summary>
        private void FillSprachenComboBox()
        {
            // Cleared first, so calling this again after the language list changes does not add
            // the entries a second time.
            cbAnredeSprache.Items.Clear();
            List<SprachenStruct> sprachen = m_sprache.getSprachen();
            for (int i = 0; i < sprachen.Count; i++)
            {
                cbAnredeSprache.Items.Add(new ComboValue(sprachen[i].Bezeichnung, sprachen[i].Kuerzel));
            }
        }

        /// <summary>
        /// Rebuilds the account list; each row holds the account id as text, the name, the account
        /// group, the tax rate and two blank cells.
        /// </summary>
        private void FillKonten()
        {
            lvKonten.Items.Clear();

            ListViewItem item = null;
            ListViewItem.ListViewSubItem sub = null;
            List<KontenStruct> konten = m_konto.getKonten();
            foreach (KontenStruct kt in konten)
            {
                int kontoid = kt.KontoId;
                string kontoidstr = string.Format("{0}", kt.KontoId);

                item = new ListViewItem();
                item.Text = kontoidstr;
                // The Tag keeps the id as an int, so code that handles a row can read the key
                // without parsing the display text.
                item.Tag = kontoid;

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = kt.Bezeichnung;
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = kt.Kontengruppe;
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                // string.Format renders the rate with the current culture's number format, so the
                // decimal separator follows the machine's culture.
                sub.Text = string.Format("{0}", kt.Steuersatz);
                item.SubItems.Add(sub);

                // The two blank trailing cells give the row one cell for each remaining column
                // without showing data there.
                sub = new ListViewItem.ListViewSubItem();
                sub.Text = "";
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = "";
                item.SubItems.Add(sub);

                lvKonten.Items.Add(item);
            }
        }

        /// <summary>
        /// Rebuilds the salutation list. The row text is the salutation and the Tag its id; the
        /// cells hold the letter salutation, the language name, a J/N flag and the gender text.
        /// </summary>
        private void FillAnreden()
        {
            lvAnreden.Items.Clear();

            ListViewItem item = null;
            ListViewItem.ListViewSubItem sub = null;
            List<AnredenStruct> anreden = m_anreden.getAnreden();
            // Reassigned in every pass before it is tested, so a language found for one salutation
            // never carries over to the next.
            SprachenStruct ssp = null;
            foreach (AnredenStruct a in anreden)
            {
                int id = a.Id;

                item = new ListViewItem();
                item.Text = a.Anrede;
                item.Tag = id;

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = a.Briefanrede;
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                // Resolves the stored language code through the language bean; when no language
                // matches, the cell shows "???" so the row still appears.
                ssp = m_sprache.getSprache(a.Sprache);
                if (ssp != null)
                {
                    sub.Text = ssp.Bezeichnung;
                }
                else
                {
                    sub.Text = "???";
                }
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                // Only the value 1 shows "J"; 0 and every other value show "N".
                sub.Text = a.Personenanrede == 1 ? "J" : "N";
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                // The gender code is turned into text through cbAnredeGeschlecht, which depends on
                // the three items the constructor adds before this method is first called.
                sub.Text = Util.getComboBoxItem(cbAnredeGeschlecht, a.Geschlecht);
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = "";
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = "";
                item.SubItems.Add(sub);

                lvAnreden.Items.Add(item);
            }
        }

        /// <summary>
        /// Rebuilds the country list with eight cells per row: id, German name, English name,
        /// two-letter code, three-letter code, statistical country number and two blank cells.
        /// </summary>
        private void FillLaender()
        {
            lvLaender.Items.Clear();

            ListViewItem item = null;
            ListViewItem.ListViewSubItem sub = null;
            List<LaenderStruct> laender = m_land.getLaender();
            foreach (LaenderStruct l in laender)
            {
                int id = l.LandId;
                string idstr = string.Format("{0}", l.LandId);

                item = new ListViewItem();
                item.Text = idstr;
                // The int LandId goes into the Tag, the same key FillBundeslandLaender and
                // FillBundeslandLaenderAuswahl use for countries.
                item.Tag = id;

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = l.Deutsch;
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = l.Englisch;
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = l.Code2;
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = l.Code3;
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                // Formatted through string.Format, so the number shows as the decimal text of the
                // stored value.
                sub.Text = string.Format("{0}", l.StatLandNr);
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = "";
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = "";
                item.SubItems.Add(sub);

                lvLaender.Items.Add(item);
            }
        }

        /// <summary>
        /// Fills the tool strip combo with every country from the country bean, showing the German
        /// name and carrying the LandId as the value; unlike FillBundeslandLaender it does not skip
        /// countries that have no states.
        /// </summary>
        private void FillBundeslandLaenderAuswahl()
        {
            // Cleared first, so a refill after the country list changes does not repeat entries.
            tscbBlLandauswahl.ComboBox.Items.Clear();
            List<LaenderStruct> laender = m_land.getLaender();
            foreach (LaenderStruct l in laender) {
                tscbBlLandauswahl.ComboBox.Items.Add(new ComboValue(l.Deutsch, l.LandId));
            }
        }

        /// <summary>
        /// Rebuilds the language list; the language code serves as both the row text and the Tag,
        /// so rows here are keyed by a string rather than an int id.
        /// </summary>
        private void FillSprachen()
        {
            lvSprachen.Items.Clear();

            ListViewItem item = null;
            ListViewItem.ListViewSubItem sub = null;
            List<SprachenStruct> sprachen = m_sprache.getSprachen();
            foreach (SprachenStruct s in sprachen)
            {
                item = new ListViewItem();
                item.Text = s.Kuerzel;
                item.Tag = s.Kuerzel;

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = s.Bezeichnung;
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = "";
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = "";
                item.SubItems.Add(sub);

                lvSprachen.Items.Add(item);
            }
        }

        /// <summary>
        /// Rebuilds the payment-terms list; each row holds the id, the name, the number of days,
        /// the term text and two blank cells.
        /// </summary>
        private void FillZahlungskonditionen()
        {
            lvZahlungskonditionen.Items.Clear();

            System.Windows.Forms.ListViewItem item = null;
            System.Windows.Forms.ListViewItem.ListViewSubItem sub = null;
            List<DatabaseHandling.ZahlungskonditionenStruct> konditionen = m_zkb.getKonditionen();
            foreach (DatabaseHandling.ZahlungskonditionenStruct k in konditionen)
            {
                int id = k.Id;

                item = new ListViewItem();
                item.Text = string.Format("{0}", id);
                item.Tag = id;
                // With this off, each cell's own colors and font are used instead of the row's, so
                // single cells can be styled apart from the rest of the row.
                item.UseItemStyleForSubItems = false;

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = k.Bezeichnung;
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                // The day count is shown as its decimal text through string.Format.
                sub.Text = string.Format("{0}", k.Tage);
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = k.Kondtext;
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = "";
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = "";
                item.SubItems.Add(sub);

                lvZahlungskonditionen.Items.Add(item);
            }
        }

        /// <summary>
        /// Rebuilds the holiday list: id, start and end text, two color swatch cells, the name and
        /// two blank cells.
        /// </summary>
        private void FillFeiertage()
        {
            lvFeiertage.Items.Clear();

            ListViewItem item = null;
            ListViewItem.ListViewSubItem sub = null;
            List<FeiertageStruct> feiertage = m_ftb.getFeiertage();
            foreach(FeiertageStruct f in feiertage)
            {
                int id = f.Id;

                item = new ListViewItem();
                item.Text = string.Format("{0}", id);
                item.Tag = id;
                // Needed for the swatches: while the item style applies to sub-items, the cells'
                // BackColor set below would be overridden by the row's color.
                item.UseItemStyleForSubItems = false;

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = f.Tag;
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = f.TagBis;
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = "";
                // The stored int is read as packed 32-bit ARGB with alpha in the top byte, so
                // -65536 (0xFFFF0000) gives opaque red, while a value with no alpha byte gives a
                // fully transparent color.
                sub.BackColor = Color.FromArgb(f.TextFarbe);
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = "";
                // Same conversion for the background color; the cell text stays empty, so only the
                // color is shown.
                sub.BackColor = Color.FromArgb(f.HintergrundFarbe);
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                // string.Format turns a null name into an empty string, so the cell never holds
                // null text.
                string str = string.Format("{0}", f.Bezeichnung);
                sub.Text = str;
                // This cell carries the holiday id in its Tag as well as the row does, so code
                // that has only this cell can still find the record.
                sub.Tag = id;
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = "";
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = "";
                item.SubItems.Add(sub);

                lvFeiertage.Items.Add(item);
            }
        }

        /// <summary>
        /// Rebuilds the advertising-source list; the row text is the source name, the Tag its id,
        /// followed by the date, medium, advertiser, target group and two blank cells.
        /// </summary>
        private void FillWerbesources()
        {
            lvWerbesources.Items.Clear();

            ListViewItem item = null;
            ListViewItem.ListViewSubItem sub = null;
            List<WerbesourceStruct> sources = m_werbesource.getWerbesources();
            foreach (WerbesourceStruct s in sources)
            {
                int id = s.Id;
                // Passing the name through string.Format turns a null name into an empty row text
                // instead of null.
                string werbung = string.Format("{0}", s.Bezeichnung);

                item = new ListViewItem();
                item.Text = werbung;
                item.Tag = id;

                sub = new ListViewItem.ListViewSubItem();
                // The short date pattern of the current culture is used, so the same date shows
                // differently on machines set to different cultures.
                sub.Text = s.Werbedatum.ToShortDateString();
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = s.Medium;
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = s.Werber;
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = s.Zielgruppe;
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = "";
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = "";
                item.SubItems.Add(sub);

                lvWerbesources.Items.Add(item);
            }
        }

        /// <summary>
        /// Lists every parameter key known from either the value-list bean or the parameter bean,
        /// sorted, with its current value shown either as the description from the value list or as
        /// the raw stored value.
        /// </summary>
        private void FillParameter()
        {
            lvParameter.Items.Clear();

            ParameterWerteBean pwb = new ParameterWerteBean(m_db);
            ParameterBean pb = new ParameterBean(m_db);
            // lsw holds the keys that have a list of allowed values; lsg holds the keys of the
            // parameter table.
            List<string> lsw = pwb.getSchluessel();
            List<string> lsg = pb.getSchluessel();
            // The bool records where a key came from: true for a key with a value list, false for
            // a key found only among the parameters. The SortedDictionary also keeps the keys in
            // sorted order for display.
            SortedDictionary<string,bool> scha = new SortedDictionary<string,bool>();
            // Keys in lsw must be distinct, because Add throws on a key that is already present.
            foreach (string sk in lsw)
            {
                scha.Add(sk, true);
            }
            foreach (string sk in lsg)
            {
                // A key already added from lsw keeps its true flag; only keys missing from the
                // value lists are added as false. With lsw = [B] and lsg = [A, B] the result is
                // {A: false, B: true}.
                if (!scha.ContainsKey(sk))
                {
                    scha.Add(sk, false);
                }
            }
            
            ListViewItem item = null;
            ListViewItem.ListViewSubItem sub = null;
            foreach (KeyValuePair<string,bool> k in scha)
            {
                item = new ListViewItem();
                item.Text = k.Key;
                item.Tag = k.Key;

                sub = new ListViewItem.ListViewSubItem();
                // Looked up separately for each key; a key that exists only in the value lists may
                // have no stored parameter, in which case par is null.
                ParameterStruct par = pb.get(k.Key);
                if (par != null)
                {
                    // A key with a value list shows the description that getBezeichnung gives for
                    // the stored value; any other key shows the stored value as it is.
                    if (k.Value)
                    {
                        sub.Text = pwb.getBezeichnung(par.Schluessel, par.Wert);
                    }
                    else
                    {
                        sub.Text = par.Wert;
                    }
                    // The raw value stays in the Tag even when the text shows a description, so
                    // the value can be read back without reversing the lookup.
                    sub.Tag = par.Wert;
                }
                else
                {
                    // With no stored parameter the cell reads "Standard" and its Tag stays null,
                    // which separates an unset key from one whose value is set.
                    sub.Text = "Standard";
                }
                item.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = "";
                // The blank last cell carries the flag, so each row records on its own whether its
                // key has a value list, without reading the beans again.
                sub.Tag = k.Value;
                item.SubItems.Add(sub);

                lvParameter.Items.Add(item);
            }
        }
    }
}
