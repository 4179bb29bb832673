/*
 * Provides the master-data window for tenants (Mandanten): it lists the tenants, loads their
 * lookup lists into combo boxes and list views, and enables or disables each settings area
 * according to license flags and user permissions. The constructor creates one data-access bean
 * per table, all sharing the same database handle, and then fills the lists that do not depend on
 * a tenant. The per-tenant fill and load methods clear a control and refill it from a bean. Some
 * of them take the tenant from the key of the selected tenant in bbMandanten, so they need a
 * selected item with a numeric key. Others use m_dCurrentMandantId, which must already hold the
 * right tenant id when they run. On closing, the form removes its own entry from the main form's
 * window list through Tag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.ButtonBar;

namespace myAccomodation
{
    public partial class MandantenStamm : Form
    {       
        /// <summary>
        /// Captured once, when the form instance is created, because field initializers run before
        /// the constructor body.
        /// </summary>
        private string sIP = Util.getIP();

        /// <summary>
        /// TSE handlers keyed by the same keys as the main form's listTSE; the keys are kept in
        /// sorted order and filled by getTSEConfig.
        /// </summary>
        private SortedDictionary<String, TSEHandler> listTTD = new SortedDictionary<String, TSEHandler>();

        /// <summary>
        /// Main form and database handle passed to the constructor; every bean below is built over
        /// this same m_db.
        /// </summary>
        internal MainForm m_f;
        internal database m_db;
        /// <summary>
        /// Data-access beans, one per table or lookup, each created once in the constructor and
        /// reused by the fill and load methods.
        /// </summary>
        private MandantenBean m_bean;
        private AltersbewertungBean m_abean;
        private ArrangementBean m_arrbean;
        private KontenBean m_konten;
        private LogieBean m_logie;
        private LeistungBean m_leistungen;
        private ZusatzleistungenBean m_zleistungen;
        private OtaLoginEvlerexBean m_otaLoginEvlerex;
        private OtaLoginDRATATRABean m_otaLoginDRATATRA;
        private DatabaseHandling.OtaLoginDorderelBean m_otaLoginDorderel;
        private DatabaseHandling.OtaLoginDirs21Bean m_otaLoginDirs21;
        private OtaMappingBean m_otaMapping;
        private OtaMappingServicesBean m_otaMappingServices;
        private OtaMappingLogiesBean m_otaMappingLogies;
        private DatabaseHandling.OtaMappingAlterBean m_otaMappingAlter;
        private OmsKlassenBean m_klassen;
        private OmsKlassenKonfigBean m_klassenKonfig;
        private ServiceleistungenBerechnungStammBean m_sbsb;
        private AnzahlungsvereinbarungBean m_avb;
        private FristbezugStammBean m_fbs;
        private OtaTomasHotelIDsBean m_otb;
        private OtaTomasLoginBean m_otl;
        private PreisgruppenBean m_preisgruppe;
        private UserSettingsBean usb;
        private CleverReachLoginBean m_crlb;
        private TSESettingsBean m_tseSettBean;
        private MailingprofilBean m_mpb;
        private MailingprofilAktionenBean m_mpab;
        private OtaCompleteTransferBean m_omb;
        private LaenderBean m_laenderBean;

        /// <summary>
        /// Tenant id read by fillKlassen, fillArrangements, FillAltersbewertung,
        /// FillGleicherPreisWie and loadMeldescheinDaten; it must be set to the active tenant
        /// before any of these is called.
        /// </summary>
        private int m_dCurrentMandantId;
        private int m_dCurrentMailingProfil;
        private MandantenStruct m_struct;
        private bool bTextChanged;
        private UserSettingsStruct ussX, ussY;
        private ListViewItem currentArrZuwItem;
        private OTABelvoRio.OtaBelvoRioInterface otaTomas;

        /// <summary>
        /// Builds the beans, fills the tenant-independent lists, then applies license flags first
        /// and permissions second, so a missing permission can only turn off an area and never
        /// turns one back on.
        /// </summary>
        public MandantenStamm(MainForm f, database db)
        {
            // Must run first, because every following step reads or writes designer-created
            // controls.
            InitializeComponent();

            m_f     = f;
            m_db    = db;

            // This bean alone also receives the current user's info, in addition to the database
            // handle.
            m_bean          = new MandantenBean(m_db, f.m_userinfo);
            m_abean         = new AltersbewertungBean(m_db);

            m_arrbean       = new ArrangementBean(m_db);
            m_konten        = new KontenBean(m_db);
            m_logie         = new LogieBean(m_db);
            m_leistungen    = new LeistungBean(m_db);
            m_zleistungen   = new ZusatzleistungenBean(m_db);
            m_otaLoginEvlerex = new OtaLoginEvlerexBean(m_db);
            m_otaLoginDRATATRA   = new OtaLoginDRATATRABean(m_db);
            m_otaLoginDorderel = new DatabaseHandling.OtaLoginDorderelBean(m_db);
            m_otaLoginDirs21 = new DatabaseHandling.OtaLoginDirs21Bean(m_db);

            m_otaMapping    = new OtaMappingBean(m_db);
            m_otaMappingServices = new OtaMappingServicesBean(m_db);
            m_otaMappingLogies = new OtaMappingLogiesBean(m_db);
            m_otaMappingAlter = new DatabaseHandling.OtaMappingAlterBean(m_db);

            m_klassen       = new OmsKlassenBean(m_db);
            m_klassenKonfig = new OmsKlassenKonfigBean(m_db);

            m_sbsb = new ServiceleistungenBerechnungStammBean(m_db);
            
            m_avb           = new AnzahlungsvereinbarungBean(m_db);
            m_fbs           = new FristbezugStammBean(m_db);

            m_otb = new OtaTomasHotelIDsBean(m_db);
            m_otl = new OtaTomasLoginBean(m_db);
            m_preisgruppe = new PreisgruppenBean(m_db);
            usb = new UserSettingsBean(m_db);
            m_crlb = new CleverReachLoginBean(m_db);
            m_tseSettBean = new TSESettingsBean(m_db);
            m_mpb = new MailingprofilBean(m_db);
            m_mpab = new MailingprofilAktionenBean(m_db);

            m_omb = new OtaCompleteTransferBean(m_db);
            m_laenderBean = new LaenderBean(m_db);

            // Runs after m_f is assigned, because it reads the main form's TSE list.
            getTSEConfig();

            labelMeldung.Text = "";
            
            // DisplayMember and ValueMember name ComboValue properties; the "keine Übergabe" entry
            // carries an empty string as its value, and the others carry single-letter codes.
            cbOtaKonfig.DisplayMember = "Bezeichnung";
            cbOtaKonfig.ValueMember = "Id";
            cbOtaKonfig.Items.Add(new ComboValue("keine Übergabe", ""));
            cbOtaKonfig.Items.Add(new ComboValue("Frühstück", "F"));
            cbOtaKonfig.Items.Add(new ComboValue("Halbpension", "H"));
            cbOtaKonfig.Items.Add(new ComboValue("Vollpension", "V"));
            cbOtaKonfig.Items.Add(new ComboValue("All-Inclusive", "A"));
            
            cbObjektLand.DisplayMember = "Bezeichnung";
            cbObjektLand.ValueMember = "Id";
            
            cbInhaberLand.DisplayMember = "Bezeichnung";
            cbInhaberLand.ValueMember = "Id";

            cbObjektStatBundesland.DisplayMember = "Bezeichnung";
            cbObjektStatBundesland.ValueMember = "Id";
            // The values run from 1 to 16 in list order, so the selected value, not the list
            // position, is what identifies the state.
            cbObjektStatBundesland.Items.Add(new ComboValue("Schleswig-Holstein", 1));
            cbObjektStatBundesland.Items.Add(new ComboValue("Hamburg", 2));
            cbObjektStatBundesland.Items.Add(new ComboValue("Niedersachsen", 3));
            cbObjektStatBundesland.Items.Add(new ComboValue("Bremen", 4));
            cbObjektStatBundesland.Items.Add(new ComboValue("Nordrhein-Westfalen", 5));
            cbObjektStatBundesland.Items.Add(new ComboValue("Hessen", 6));
            cbObjektStatBundesland.Items.Add(new ComboValue("Rheinland-Pfalz", 7));
            cbObjektStatBundesland.Items.Add(new ComboValue("Bad-Württemberg", 8));
            cbObjektStatBundesland.Items.Add(new ComboValue("Bayern", 9));
            cbObjektStatBundesland.Items.Add(new ComboValue("Saarland", 10));
            cbObjektStatBundesland.Items.Add(new ComboValue("Berlin", 11));
            cbObjektStatBundesland.Items.Add(new ComboValue("Brandenburg", 12));
            cbObjektStatBundesland.Items.Add(new ComboValue("Mecklenburg-Vorpommern", 13));
            cbObjektStatBundesland.Items.Add(new ComboValue("Sachsen", 14));
            cbObjektStatBundesland.Items.Add(new ComboValue("Sachsen-Anhalt", 15));
            cbObjektStatBundesland.Items.Add(new ComboValue("Thüringen", 16));

            cbObjektStatBetriebArt.DisplayMember = "Bezeichnung";
            cbObjektStatBetriebArt.ValueMember = "Id";
            // The values are not consecutive (11, 22, 13), so code must read the item's value and
            // not derive it from SelectedIndex.
            cbObjektStatBetriebArt.Items.Add(new ComboValue("Hotellerie", 11));
            cbObjektStatBetriebArt.Items.Add(new ComboValue("Camping", 22));
            cbObjektStatBetriebArt.Items.Add(new ComboValue("Sonstiges", 13));
            
            // Runs after the country combos get their DisplayMember and ValueMember, so the added
            // ComboValue items show their German names.
            fillLaender();
            
            // Builds the tenant bar; the other fills here need no selected tenant.
            fillMandanten();
            fillKonten();
            fillSLBerechnungen();
            fillAnzahlungFristbezugStamm();
            
            // Group 1 items 0 to 7 are paired by position with one interface panel each, so
            // reordering the group's items in the designer would switch the wrong entries on or
            // off.
            bbBereiche.Groups[1].Items[0].Enabled = m_f.Lizenz.AnbindungEvleRex;
            uiPanelmyEvleRex.Enabled = m_f.Lizenz.AnbindungEvleRex;

            bbBereiche.Groups[1].Items[1].Enabled = m_f.Lizenz.AnbindungMeldeschein;
            uiPaneleMeldeschein.Enabled = m_f.Lizenz.AnbindungMeldeschein;

            bbBereiche.Groups[1].Items[2].Enabled = m_f.Lizenz.AnbindungBelvoRio;
            uiPanelTOMAS.Enabled = m_f.Lizenz.AnbindungBelvoRio;

            bbBereiche.Groups[1].Items[3].Enabled = m_f.Lizenz.AnbindungDRATATRA;
            uiPanelDRATATRA.Enabled = m_f.Lizenz.AnbindungDRATATRA;

            bbBereiche.Groups[1].Items[4].Enabled = m_f.Lizenz.AnbindungDorderel;
            uiPanelDorderel.Enabled = m_f.Lizenz.AnbindungDorderel;

            bbBereiche.Groups[1].Items[5].Enabled = m_f.Lizenz.AnbindungCleverReach;
            uiPanelCleverReach.Enabled = m_f.Lizenz.AnbindungCleverReach;

            bbBereiche.Groups[1].Items[6].Enabled = m_f.Lizenz.DatevSchnittstelle;
            uiPanelDatevExport.Enabled = m_f.Lizenz.DatevSchnittstelle;

            bbBereiche.Groups[1].Items[7].Enabled = m_f.Lizenz.AnbindungTSE;
            // The TSE button depends only on the license, but its panel also needs
            // m_f.m_bTSEServer, so the entry can be clickable while its panel stays disabled.
            uiPanelTSE.Enabled = m_f.Lizenz.AnbindungTSE && m_f.m_bTSEServer;

            groupBoxEStatistik.Enabled = m_f.Lizenz.AnbindungEStatistik;

            // Opens on the basic-data panel.
            uiPanelBasis.Activate();

            
            // Each missing permission disables the matching group 0 entry (indices 3 to 7) and its
            // panel, regardless of what was enabled before.
            if (!m_f.m_userinfo.darfArrangementsVerwalten())
            {
                this.bbBereiche.Groups[0].Items[3].Enabled = false;
                this.uiPanelArrangements.Enabled = false;
            }

            if (!m_f.m_userinfo.darfPreisgruppenVerwalten())
            {
                this.bbBereiche.Groups[0].Items[4].Enabled = false;
                this.uiPanelPreisgruppen.Enabled = false;
            }
            
            if (!m_f.m_userinfo.darfVerpflegungenVerwalten())
            {
                this.bbBereiche.Groups[0].Items[5].Enabled = false;
                this.uiPanelLogies.Enabled = false;
            }
            
            if (!m_f.m_userinfo.darfServiceleistungenVerwalten())
            {
                this.bbBereiche.Groups[0].Items[6].Enabled = false;
                this.uiPanelServiceleistungen.Enabled = false;
            }
            
            if (!m_f.m_userinfo.darfMerkmalstammVerwalten())
            {
                this.bbBereiche.Groups[0].Items[7].Enabled = false;
                this.uiPanelMerkmalstamm.Enabled = false;
            }

            // Without interface permission the whole of group 1 and all eight interface panels are
            // disabled, overriding the license-based settings above.
            if (!m_f.m_userinfo.darfSchnittstellenVerwalten())
            {
                this.bbBereiche.Groups[1].Enabled = false;
                this.uiPanelmyEvleRex.Enabled = false;
                this.uiPanelTOMAS.Enabled = false;
                this.uiPaneleMeldeschein.Enabled = false;
                this.uiPanelCleverReach.Enabled = false;
                this.uiPanelDatevExport.Enabled = false;
                this.uiPanelTSE.Enabled = false;
                this.uiPanelDorderel.Enabled = false;
                this.uiPanelDRATATRA.Enabled = false;
            }
        }

        /// <summary>
        /// Copies the ttd handler of every entry in m_f.listTSE into listTTD. Existing keys are
        /// overwritten, and keys absent from the main list stay as they are, so calling it again
        /// refreshes the handlers but never removes any.
        /// </summary>
        public void getTSEConfig()
        {
            foreach (var el in m_f.listTSE)
            {
                // Dictionary.Add throws on a duplicate key, so a key that already exists is
                // updated through the indexer.
                if (!listTTD.ContainsKey(el.Key))
                    listTTD.Add(el.Key, el.Value.ttd);
                else
                    listTTD[el.Key] = el.Value.ttd;
            }
        }

        /// <summary>
        /// Does nothing without the EvleRex license. When a login record exists for the selected
        /// tenant, it shows that record and loads its mappings; otherwise it blanks the fields and
        /// the mapping list. Any exception, including a non-numeric key such as "Neu" failing
        /// Int32.Parse, is swallowed and leaves the fields as they were.
        /// </summary>
        private void loadOtaLoginEvlerex()
        {
            if (m_f.Lizenz.AnbindungEvleRex == true)
            {
                try
                {
                    OtaLoginEvlerexStruct st = m_otaLoginEvlerex.getOtaLoginOnMandantid(Int32.Parse(bbMandanten.SelectedItem.Key));
                    if (st != null)
                    {
                        tbWtHausname.Text = st.Hausname;
                        tbWtHausId.Text = string.Format("{0}", st.HausId);
                        tbWtUserId.Text = string.Format("{0}", st.UserId);
                        tbWtKennung.Text = st.Kennung;

                        loadMappingEntries();
                    }
                    else
                    {
                        tbWtHausname.Text = "";
                        tbWtHausId.Text = "";
                        tbWtUserId.Text = "";
                        tbWtKennung.Text = "";
                        lvWtMapping.Items.Clear();
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Resets every registration-form field and list first, so stale values from the previous
        /// tenant never remain, then refills the arrangements. Configuration and lists are loaded
        /// only with the license and an existing configuration for m_dCurrentMandantId.
        /// </summary>
        private void loadMeldescheinDaten()
        {
            ListViewItem lvi = null;
            ListViewItem.ListViewSubItem lvsi = null;
            // Fixed splitter position of 135 pixels, reapplied on every load.
            splitContainer7.SplitterDistance = 135;

            lvKlassen.Items.Clear();
            lvAufmerksam.Items.Clear();
            lvAnreisearten.Items.Clear();
            lvGruende.Items.Clear();

            tbOmsHausId.Text = "";
            tbOmsOrtId.Text = "";
            cbDruckerAuswahl.Text = "";
            cbOmsTestzugang.Checked = false;
            tbOmsXOffset.Text = "";
            tbOmsYOffset.Text = "";
            tbPreCheckInToken.Text = "";
            // The timeout field shows 20 whenever no stored configuration replaces it.
            tbPDFTimeout.Text = "20";

            //Arrangements fillen
            fillArrangements();

            if (m_f.Lizenz.AnbindungMeldeschein)
            {
                OmsKonfigBean okb = new OmsKonfigBean(m_db);
                OmsKonfigStruct st = okb.getKonfig(m_dCurrentMandantId);

                if (st != null)
                {
                    cbDruckerAuswahl.Enabled = true;
                    btnDruckerSpeichern.Enabled = true;

                    tbOmsOrtId.Text = string.Format("{0}", st.OrtId);
                    tbOmsHausId.Text = string.Format("{0}", st.HausId);
                    tbOmsXOffset.Text = string.Format("{0}", st.XOffset);
                    tbOmsYOffset.Text = string.Format("{0}", st.YOffset);
                    // The test-access flag is stored as a number; only 1 ticks the box.
                    cbOmsTestzugang.Checked = st.Testzugang == 1;
                    cbDruckerAuswahl.Text = st.Drucker;
                    tbPreCheckInToken.Text = st.preCheckInToken;
                    tbPDFTimeout.Text = string.Format("{0}", st.PdfTimeout);

                    OmsKlassenBean okb2 = new OmsKlassenBean(m_db);
                    OmsAufmerksamBean oab = new OmsAufmerksamBean(m_db);
                    OmsAufenthaltsgruendeBean agb = new OmsAufenthaltsgruendeBean(m_db);
                    OmsAnreiseartenBean aab = new OmsAnreiseartenBean(m_db);

                    // Classes are read per tenant, while reasons, attention sources and arrival
                    // types come from lists with no tenant parameter.
                    List<OmsKlassenStruct> lo2 = okb2.getList(m_dCurrentMandantId);
                    List<OmsAufmerksamStruct> lo3 = oab.getList();
                    List<OmsAnreiseartenStruct> lo4 = aab.getList();
                    List<OmsAufenthaltsgruendeStruct> lo5 = agb.getList();

                    foreach (OmsKlassenStruct st2 in lo2)
                    {
                        lvi = new ListViewItem();
                        lvi.Text = st2.Bezeichnung;
                        // Each row's Tag keeps the numeric id, and the second column shows the
                        // same id as text.
                        lvi.Tag = st2.Id;

                        lvsi = new ListViewItem.ListViewSubItem();
                        lvsi.Text = string.Format("{0}", st2.Id);
                        lvi.SubItems.Add(lvsi);

                        lvsi = new ListViewItem.ListViewSubItem();
                        // Empty third column, kept so the class rows have the same column count as
                        // the list view.
                        lvsi.Text = "";
                        lvi.SubItems.Add(lvsi);

                        lvKlassen.Items.Add(lvi);
                    }

                    foreach (OmsAufenthaltsgruendeStruct st2 in lo5)
                    {
                        lvi = new ListViewItem();
                        lvi.Text = st2.Bezeichnung;
                        lvi.Tag = st2.Id;

                        lvsi = new ListViewItem.ListViewSubItem();
                        lvsi.Text = string.Format("{0}", st2.Id);
                        lvi.SubItems.Add(lvsi);

                        lvGruende.Items.Add(lvi);
                    }


                    foreach (OmsAufmerksamStruct st2 in lo3)
                    {
                        lvi = new ListViewItem();
                        lvi.Text = st2.Bezeichnung;
                        lvi.Tag = st2.Id;

                        lvsi = new ListViewItem.ListViewSubItem();
                        lvsi.Text = string.Format("{0}", st2.Id);
                        lvi.SubItems.Add(lvsi);


                        lvAufmerksam.Items.Add(lvi);
                    }

                    foreach (OmsAnreiseartenStruct st2 in lo4)
                    {
                        lvi = new ListViewItem();
                        lvi.Text = st2.Bezeichnung;
                        lvi.Tag = st2.Id;

                        lvsi = new ListViewItem.ListViewSubItem();
                        lvsi.Text = string.Format("{0}", st2.Id);
                        lvi.SubItems.Add(lvsi);


                        lvAnreisearten.Items.Add(lvi);
                    }
                }
                else
                {
                    // Without a stored configuration the printer controls are disabled; without
                    // the license they keep whatever enabled state they already had.
                    cbDruckerAuswahl.Enabled = false;
                    btnDruckerSpeichern.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Fills both country combos from one query, showing the German name with LandId as the
        /// value.
        /// </summary>
        private void fillLaender()
        {
            cbInhaberLand.Items.Clear();
            cbObjektLand.Items.Clear();
            List<LaenderStruct> list = m_laenderBean.getLaender();
            foreach (var k in list)
            {
                cbInhaberLand.Items.Add(new ComboValue(k.Deutsch, k.LandId));
                cbObjektLand.Items.Add(new ComboValue(k.Deutsch, k.LandId));
            }
        }

        /// <summary>
        /// Rebuilds the tenant bar with a fixed "Neu" entry first (image 1), followed by one entry
        /// per tenant (image 0) whose key is its id as text; other methods parse that key back with
        /// Int32.Parse.
        /// </summary>
        private void fillMandanten()
        {
            bbMandanten.Groups[0].Items.Clear();

            List<MandantenStruct> lm = m_bean.getMandanten();
            ButtonBarItem bbi = new ButtonBarItem();
            bbi.Text = "Neu";
            bbi.Key = "Neu";
            bbi.LargeImageIndex = 1;
            bbMandanten.Groups[0].Items.Add(bbi);
            for (int i = 0; i < lm.Count; i++)
            {
                bbi = new ButtonBarItem();
                bbi.Text = lm[i].Name;
                bbi.Key = string.Format("{0}", lm[i].Id);
                bbi.LargeImageIndex = 0;
                bbMandanten.Groups[0].Items.Add(bbi);

            }
        }

        /// <summary>
        /// Fills five account combos from four queries; the board accounts go into both board
        /// combos, and the internal export combo gets every account sorted by name.
        /// </summary>
        private void fillKonten()
        {
            cbLogieKonto.Items.Clear();
            cbLogieKonto2.Items.Clear();
            cbArrangementKontoauswahl.Items.Clear();
            cbSLKonto.Items.Clear();
            cbDEKontoIntern.Items.Clear();

            List<KontenStruct> lk = m_konten.getServiceleistungKonten();
            for (int i = 0; i < lk.Count; i++)
            {
                cbSLKonto.Items.Add(new ComboValue(lk[i].Bezeichnung, lk[i].KontoId));
            }

            lk = m_konten.getVerpflegungKonten();
            for (int i = 0; i < lk.Count; i++)
            {
                cbLogieKonto.Items.Add(new ComboValue(lk[i].Bezeichnung, lk[i].KontoId));
                cbLogieKonto2.Items.Add(new ComboValue(lk[i].Bezeichnung, lk[i].KontoId));
            }
            // The arrangement account combo is filled with the spa-tax account list.
            lk = m_konten.getKurbeitragKonten();
            for (int i = 0; i < lk.Count; i++)
            {
                cbArrangementKontoauswahl.Items.Add(new ComboValue(lk[i].Bezeichnung, lk[i].KontoId));
            }

            lk = m_konten.getKontenSortedByBezeichnung();
            for (int i = 0; i < lk.Count; i++)
            {
                cbDEKontoIntern.Items.Add(new ComboValue(lk[i].Bezeichnung, lk[i].KontoId));
            }
        }

        /// <summary>
        /// Uses the tenant id passed in, not the current selection, to load that tenant's price
        /// groups.
        /// </summary>
        private void fillTomasAccomodPreisgruppe(int mandantid)
        {
            cbTomasAccomodPreisgruppe.Items.Clear();
            List<PreisgruppeStruct> lk = m_preisgruppe.getPreisgruppen(mandantid);
            for (int i = 0; i < lk.Count; i++)
            {
                cbTomasAccomodPreisgruppe.Items.Add(new ComboValue(lk[i].Bezeichnung, lk[i].Id));
            }
        }

        private void fillSLBerechnungen()
        {
            cbSLBerechnung.Items.Clear();

            List<ServiceleistungenBerechnungStammStruct> lv = m_sbsb.getList();
            for (int i = 0; i < lv.Count; i++)
            {
                cbSLBerechnung.Items.Add(new ComboValue(lv[i].Bezeichnung, lv[i].Id));
            }
        }

        private void fillAnzahlungFristbezugStamm()
        {
            cbAnzahlungFristbezug.Items.Clear();

            List<FristbezugStammStruct> lv = m_fbs.getList();
            for (int i = 0; i < lv.Count; i++)
            {
                cbAnzahlungFristbezug.Items.Add(new ComboValue(lv[i].Bezeichnung, lv[i].Id));
            }
        }

        /// <summary>
        /// Loads classes for m_dCurrentMandantId into the classification combo, with each class id
        /// as the value.
        /// </summary>
        private void fillKlassen()
        {
            cbKlassifizierungAuswahl.Items.Clear();
            List<OmsKlassenStruct> lo = m_klassen.getList(m_dCurrentMandantId);
            for (int i = 0; i < lo.Count; i++)
            {
                cbKlassifizierungAuswahl.Items.Add(new ComboValue(lo[i].Bezeichnung, lo[i].Id));
            }
        }

        /// <summary>
        /// Shows the hint label only when the main form has the BelvoRio flag set. Each row holds
        /// an arrangement's long name, with its id as Tag. The second column shows the assigned
        /// class name and keeps the class id in its Tag. For example, an arrangement assigned to
        /// class 3 shows that class's name with Tag 3, or "&lt;nicht mehr angelegt&gt;" with Tag 3
        /// if class 3 no longer exists. Without an assignment the column is empty with Tag 0.
        /// </summary>
        private void fillArrangements()
        {
            tsLabelTOMASHinweis.Visible = false;
            if (m_f.m_bOTABelvoRio)
            {
                tsLabelTOMASHinweis.Visible = true;
            }

            lvArrZuw.Items.Clear();
            List<ArrangementStruct> la = m_arrbean.getList(m_dCurrentMandantId);
            ListViewItem lvi = null;
            ListViewItem.ListViewSubItem lvsi = null;
            OmsKlassenKonfigStruct st = null;
            OmsKlassenStruct st2 = null;
            for (int i = 0; i < la.Count; i++)
            {
                lvi = new ListViewItem();
                lvi.Text = la[i].Langform;
                lvi.Tag = la[i].Id;

                lvsi = new ListViewItem.ListViewSubItem();

                // One assignment lookup per arrangement, plus one class lookup per assigned
                // arrangement, so the cost grows with the number of arrangements.
                st = m_klassenKonfig.getAssignmentOnArrangement(la[i].Id);
                if (st != null)
                {
                    st2 = m_klassen.getKlasse(st.KlassenId, m_dCurrentMandantId);
                    if (st2 != null)
                    {
                        lvsi.Text = st2.Bezeichnung;
                        lvsi.Tag = st.KlassenId;
                    }
                    else
                    {
                        lvsi.Text = "<nicht mehr angelegt>";
                        lvsi.Tag = st.KlassenId;
                    }
                }
                else
                {
                    lvsi.Text = "";
                    lvsi.Tag = 0;
                }
                lvi.SubItems.Add(lvsi);

                // Two empty trailing columns give every row the same width for later edits.
                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = "";
                lvi.SubItems.Add(lvsi);

                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = "";
                lvi.SubItems.Add(lvsi);

                lvArrZuw.Items.Add(lvi);
            }
        }

        /// <summary>
        /// Fills the four OTA category combos with the same service list, so each combo gets
        /// identical items; a null result leaves them all empty. Needs a numeric selected tenant
        /// key.
        /// </summary>
        private void fillLeistungen()
        {
            cbWtOtaKatZuordnung.Items.Clear();
            cbTomasLeistungAccomod.Items.Clear();
            cbDRATATRAOtaKatZuordnung.Items.Clear();
            cbDirs21OtaKatZuordnung.Items.Clear();

            List<LeistungStruct> ll = m_leistungen.getLeistungen(Int32.Parse(bbMandanten.SelectedItem.Key));
            if (ll != null)
            {
                for (int i = 0; i < ll.Count; i++)
                {
                    cbWtOtaKatZuordnung.Items.Add(new ComboValue(ll[i].Bezeichnung, ll[i].Id));
                    cbTomasLeistungAccomod.Items.Add(new ComboValue(ll[i].Bezeichnung, ll[i].Id));
                    cbDRATATRAOtaKatZuordnung.Items.Add(new ComboValue(ll[i].Bezeichnung, ll[i].Id));
                    cbDirs21OtaKatZuordnung.Items.Add(new ComboValue(ll[i].Bezeichnung, ll[i].Id));
                }
            }
        }

        /// <summary>
        /// Labels each extra service as name, gross price and unit. For example, with the name
        /// "Sauna", a price of 12.5 and the unit "Stück", the label reads "Sauna (12.50 € /
        /// Stück)", using the current culture's decimal separator.
        /// </summary>
        private void fillZusatzleistungen()
        {
            cbDRATATRAOtaZLAuswahl.Items.Clear();
            cbDirs21OtaZLAuswahl.Items.Clear();

            PreiseinheitenBean peb = new PreiseinheitenBean(m_db);
            List<ZusatzleistungenStruct> lz = m_zleistungen.getZusatzleistungen(Int32.Parse(bbMandanten.SelectedItem.Key));
            if (lz != null)
            {
                for (int i = 0; i < lz.Count; i++)
                {
                    PreiseinheitenStruct pess = peb.getPreiseinheit(lz[i].PreiseinheitId);
                    // A fresh PreiseinheitenStruct stands in when the unit lookup returns null, so
                    // formatting the label never dereferences null.
                    if (pess == null)
                        pess = new PreiseinheitenStruct();
                    cbDRATATRAOtaZLAuswahl.Items.Add(new ComboValue(string.Format("{0} ({2:0.00} € / {1})", lz[i].Bezeichnung, pess.Bezeichnung, lz[i].Bruttopreis), lz[i].Id));
                    cbDirs21OtaZLAuswahl.Items.Add(new ComboValue(string.Format("{0} ({2:0.00} € / {1})", lz[i].Bezeichnung, pess.Bezeichnung, lz[i].Bruttopreis), lz[i].Id));
                }
            }
        }

        /// <summary>
        /// Fills the board combos for three interfaces from one list, with each board id as the
        /// value; a null result leaves them empty.
        /// </summary>
        private void fillLogies()
        {
            cbDRATATRAOtaLAuswahl.Items.Clear();
            cbDorderelOtaLAuswahl.Items.Clear();
            cbDirs21OtaLAuswahl.Items.Clear();

            List<LogieStruct> ll = m_logie.getList(Int32.Parse(bbMandanten.SelectedItem.Key));
            if (ll != null)
            {
                foreach (LogieStruct ls in ll)
                {
                    cbDRATATRAOtaLAuswahl.Items.Add(new ComboValue(ls.Bezeichnung, ls.Id));
                    cbDorderelOtaLAuswahl.Items.Add(new ComboValue(ls.Bezeichnung, ls.Id));
                    cbDirs21OtaLAuswahl.Items.Add(new ComboValue(ls.Bezeichnung, ls.Id));
                }
            }
        }

        /// <summary>
        /// For the "Neu" entry the combos are only cleared, because that key is not a number and
        /// cannot be parsed.
        /// </summary>
        private void fillPreisgruppen()
        {
            cbDRATATRAOtaPAuswahl.Items.Clear();
            cbDorderelOtaPAuswahl.Items.Clear();
            cbDirs21OtaPAuswahl.Items.Clear();
            if (!bbMandanten.SelectedItem.Key.Equals("Neu"))
            {
                List<PreisgruppeStruct> lz = m_preisgruppe.getPreisgruppen(Int32.Parse(bbMandanten.SelectedItem.Key));
                if (lz != null)
                {
                    foreach (PreisgruppeStruct ps in lz)
                    {
                        cbDRATATRAOtaPAuswahl.Items.Add(new ComboValue(ps.Bezeichnung, ps.Id));
                        cbDorderelOtaPAuswahl.Items.Add(new ComboValue(ps.Bezeichnung, ps.Id));
                        cbDirs21OtaPAuswahl.Items.Add(new ComboValue(ps.Bezeichnung, ps.Id));
                    }
                }
            }
            
        }

        /// <summary>
        /// Lists only arrangements with a nonzero child-age bound. For example, an arrangement with
        /// KindalterVon 0 and KindalterBis 0 is skipped, while one with 0 and 6 is listed under its
        /// short name.
        /// </summary>
        private void fillArrangementAuswahl()
        {
            cbDirs21OtaArrAuswahl.Items.Clear();
            if (!bbMandanten.SelectedItem.Key.Equals("Neu"))
            {
                List<ArrangementStruct> lz = m_arrbean.getList(Int32.Parse(bbMandanten.SelectedItem.Key));
                if (lz != null)
                {
                    foreach (ArrangementStruct ps in lz)
                    {
                        if(ps.KindalterVon != 0 || ps.KindalterBis != 0)
                            cbDirs21OtaArrAuswahl.Items.Add(new ComboValue(ps.Kurzform, ps.Id));
                    }
                }
            }
        }

        /// <summary>
        /// Both the shown text and the value are the rating's name, so the selected value is the
        /// text itself rather than an id.
        /// </summary>
        private void FillAltersbewertung()
        {
            cbAltersbewertung.Items.Clear();
            List<AltersbewertungStruct> la = m_abean.getList(m_dCurrentMandantId);
            for (int i = 0; i < la.Count; i++)
            {
                cbAltersbewertung.Items.Add(new ComboValue(la[i].Bezeichnung, la[i].Bezeichnung));
            }
        }

        /// <summary>
        /// Shows each arrangement's short name and stores its long name as the value, with no
        /// arrangement id.
        /// </summary>
        private void FillGleicherPreisWie()
        {
            cbPreisverknuepfung.Items.Clear();
            List<ArrangementStruct> la = m_arrbean.getList(m_dCurrentMandantId);
            for (int i = 0; i < la.Count; i++)
            {
                cbPreisverknuepfung.Items.Add(new ComboValue(la[i].Kurzform, la[i].Langform));
            }
        }
        /// <summary>
        /// Tag must hold the ToolStripItem the main form registered for this window; otherwise the
        /// cast throws.
        /// </summary>
        private void MandantenStamm_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_f.removeFromFensterliste((ToolStripItem)Tag);
        }
    }
}
