/*
 * Invoice-entry form that builds one data-access bean per table on the shared database object,
 * fills its lookup combo boxes, and then loads bookings either by booking id (LoadBuchId) or by
 * guest id (LoadGastId, which uses the reference date set before it). When a booking is already
 * billed on exactly one invoice, that invoice's positions and header are loaded and the form is
 * switched to a locked state; several linked invoices are listed in the invoice search panel
 * instead. While bNeedsToBeSavedFirst is set, closing the form or loading another invoice first
 * asks the user, and confirming calls cancelCurrentRechnung, which returns the affected positions
 * to the to-be-billed state. Ids travel between methods in the Tag fields of list view items and
 * labels, so those Tags must keep the types the readers cast them to.
 */
using Janus.Windows.UI.Dock;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace myAccomodation
{
    public partial class RechnungErfassen : Form
    {
        /// <summary>
        /// Owning main form; supplies the selected tscbMandanten entry for the service list and the
        /// window list this form leaves when it closes.
        /// </summary>
        private MainForm m_f;
        /// <summary>
        /// Shared database object handed to every bean the constructor creates.
        /// </summary>
        private database m_db;
        LogieBean logiebean;
        ArrangementBean arrbean;
        PreisgruppenBean pgbean;
        BelegungenBean belbean;
        BuchungenBean bb;
        BuchungposBean bpos;
        LeistungseinheitBean leb;
        LeistungBean lb;
        BuchungposPreisdetailsBean bppreisdetailBean;
        BuchposPreiseBean bppreisBean;
        KontenBean kontenBean;
        ListViewItem currentReItem;
        ZusatzleistungenBean zl;
        RechposBean rechposBean;
        RechkopfBean rechkopfBean;
        /// <summary>
        /// Built the same way as zl; fillZusatzleistungen reads its list from zl.
        /// </summary>
        ZusatzleistungenBean zlbean;
        GastdatenBean gastBean;
        AnredenBean anredeBean;
        LaenderBean laenderBean;
        private FehlerjournalBean fehlerBean;
        BuchungposZusatzleistungenBean bposzl;
        DatabaseHandling.ZahlungskonditionenBean m_zkb;

        /// <summary>
        /// Set while an invoice is being assembled; FormClosing and fillRechposliste ask before
        /// discarding it, and cancelCurrentRechnung clears it.
        /// </summary>
        private bool bNeedsToBeSavedFirst;
        /// <summary>
        /// Only changed through LoadBuchId, whose setter also loads the booking.
        /// </summary>
        private int loadBuchId;
        private int loadGastId;
        private bool bSetGastMode;

        private SchriftverkehrStruct ssData;

        /// <summary>
        /// Starts true; fillBuchungslisteOnBuchId sets it to false once an existing invoice has
        /// been loaded into the form.
        /// </summary>
        private bool bRechnungChangeAllowed = true;

        private int dActiveVorlagenAuswahl = -1;

        private List<RechkopfStruct> m_currentListRechnungen;
        private int m_dRechSortColumn;
        private bool m_bRechSortAsc = true;

        /// <summary>
        /// Reference date that the LoadGastId setter hands on; DateTime.MinValue until dtRefDate is
        /// assigned.
        /// </summary>
        private DateTime m_dtRefDate = DateTime.MinValue;

        /// <summary>
        /// Docking panels and controls. Several commands exist three times (for example
        /// tsbtnZuRechnung, tsbtnZuRechnung2 and tsbtnZuRechnung3), one per toolbar, so code that
        /// enables or disables a command has to change every copy.
        /// </summary>
        private UIPanelManager uiPanelManager1;
        private UIPanelGroup uiPanel0;
        private UIPanelGroup uiPanel1;
        private UIPanel uiPanelBuchungsliste;
        private UIPanelInnerContainer uiPanel4Container;
        private SplitContainer splitContainer3;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel3;
        private ListView lvBuchungsliste;
        private ColumnHeader colBuchlisteLeistung;
        private ColumnHeader colBuchlistePosBeschreibung;
        private UIPanelGroup uiPanel2;
        private UIPanel uiPanelKopfdaten;
        private UIPanelInnerContainer uiPanel5Container;
        private UIPanel uiPanelGastSuchen;
        private UIPanelInnerContainer uiPanel7Container;
        private ToolStripLabel labelGastname;
        private ColumnHeader colBuchlistePosArt;
        private ColumnHeader colBuchlisteEPreis;
        private ColumnHeader colBuchlisteGPreis;
        private ColumnHeader colBuchlisteAktion;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ComboBox cbAnrede;
        private Label label45;
        private TextBox tbAnrede;
        private Label label44;
        private TextBox tbOrt;
        private ComboBox cbStaatsangeh;
        private ComboBox cbLand;
        private Label label32;
        private TextBox tbPlz;
        private TextBox tbStrasse;
        private TextBox tbNachname;
        private TextBox tbVorname;
        private TextBox tbFirma;
        private Label label16;
        private Label label15;
        private Label label14;
        private Label label12;
        private Label label17;
        private Label label13;
        private UIPanel uiPanelZusatzinfos;
        private UIPanelInnerContainer uiPanel3Container;
        private TextBox tbMobil;
        private Label label27;
        private TextBox tbEMail;
        private TextBox tbTelefax;
        private Label label21;
        private Label label20;
        private TextBox tbTelefonAlt;
        private Label label19;
        private TextBox tbTelefon;
        private Label label18;
        private ToolStrip toolStrip3;
        private TextBox tbZusatzinfo;
        private UIPanel uiPanel4;
        private UIPanel uiPanel5;
        private UIPanel uiPanel6;
        private UIPanel uiPanelPositionen;
        private UIPanelInnerContainer uiPanelPositionenContainer;
        private UIPanel uiPanel7;
        private ToolStripButton tsbtnAllePositionenVerrechnen;
        private ListView lvRechnungspositionen;
        private ColumnHeader colRePosArt;
        private ColumnHeader colReLeistung;
        private ColumnHeader colRePosBeschr;
        private ColumnHeader colReEPreis;
        private ColumnHeader colReGPreis;
        private ColumnHeader colReAktion;
        private ToolStrip toolStrip4;
        private ToolStripLabel toolStripLabel2;
        private ToolStripComboBox tscbReVorlagen;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton tsbtnZuRechnung;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStrip toolStrip5;
        private ToolStripButton tsbtnRechEmpfNeu;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripLabel toolStripLabel4;
        private ToolStripLabel tsLabelReNr;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton tsbtnRechnungDrucken;
        private ToolStripSeparator toolStripSeparator9;
        private UIPanel uiPanel3;
        private UIPanel uiPanelRechnungSuchen;
        private UIPanelInnerContainer uiPanelRechnungSuchenContainer;
        private ListView lvRechnungen;
        private ColumnHeader colRechNr;
        private ColumnHeader colRechEmpf;
        private ColumnHeader colRechBetrag;
        private ColumnHeader colRechStatus;
        private ToolStrip toolStrip6;
        private ToolStripLabel toolStripLabel6;
        private ToolStripTextBox tstbReNrSuche;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripLabel toolStripLabel5;
        private ToolStripTextBox tstbRechEmpfSuche;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton tsbtnRechnungSuchen;
        private ToolStripSeparator toolStripSeparator11;
        private ListView lvGastdaten;
        private ColumnHeader colGastName;
        private ColumnHeader colGastStrasse;
        private ColumnHeader colGastPlz;
        private ColumnHeader colGastOrt;
        private ToolStrip toolStrip2;
        private ToolStripLabel toolStripLabel1;
        private ToolStripTextBox tstbGastNameSuche;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbtnGastSuchen;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbtnManuellePosition;
        private ToolStripSeparator toolStripSeparator13;
        private ColumnHeader colBuchlisteAnzahl;
        private ColumnHeader colReAnzahl;
        private Panel panelRabatt;
        private TextBox tbRabattWert;
        private Label labelBetragNeu;
        private Label labelBetragOrg;
        private Label label4;
        private Label label2;
        private Label label1;
        private RadioButton rbE;
        private RadioButton rbP;
        private Button btnPosRabatt;
        private Button btnRabattSchliessen;
        private Button btnRabattSpeichern;
        private TextBox tbId;
        private ComboBox cbLeistung;
        private TextBox tbGpreis;
        private TextBox tbEpreis;
        private TextBox tbAnzahl;
        private TextBox tbPosBeschreibung;
        private Button btnCancel;
        private Button btnDelete;
        private Button btnSave;
        private ColumnHeader colReAktion2;
        private TextBox tbPosBeschreibung2;
        private Button btnEditManuellePosition;
        private TextBox tbAdressId;
        private Label label3;
        private ToolStripButton tsbGastAdresseWaehlen;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripLabel toolStripLabel7;
        private ToolStripTextBox tstbReJahr;
        private ToolStripSeparator toolStripSeparator15;
        private ImageList imageList1;
        private ToolStripButton tsbtnRechnungAendern;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripButton tsbtnStorno;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripButton tsbtnNeueRechnung;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripButton tsbtnZuRechnung2;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripButton tsbtnZuRechnung3;
        private ToolStripButton tsbtnRechnungDrucken2;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripButton tsbtnRechnungAendern2;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripButton tsbtnStorno2;
        private ToolStripSeparator toolStripSeparator26;
        private ToolStripSeparator toolStripSeparator25;
        private ToolStripButton tsbtnRechnungDrucken3;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripButton tsbtnRechnungAendern3;
        private ToolStripSeparator toolStripSeparator23;
        private ToolStripButton tsbtnStorno3;
        private ToolStripSeparator toolStripSeparator24;
        private ToolStripLabel toolStripLabel8;
        private ToolStripComboBox tscbReVorlagen2;
        private ToolStripSeparator toolStripSeparator27;
        private ToolStripLabel toolStripLabel9;
        private ToolStripComboBox tscbReVorlagen3;
        private ToolStripSeparator toolStripSeparator28;
        private TextBox tbPosText;
        private ToolStripButton tsbtnRechnungZahlen;
        private ToolStripSeparator toolStripSeparator29;
        private ToolStripButton tsbtnRechnungZahlen3;
        private ToolStripSeparator toolStripSeparator31;
        private ToolStripButton tsbtnRechnungZahlen2;
        private ToolStripSeparator toolStripSeparator30;
        private ToolStripLabel toolStripLabel10;
        private ToolStripTextBox tstbBuchId;
        private Button btnOrtdatenClose;
        private ListBox lbOrtauswahl;
        private ToolStripLabel toolStripLabel11;
        private ToolStripTextBox tbBelegDatum;
        private ToolStripSeparator toolStripSeparator32;
        private ColumnHeader colRechDatum;
        private ToolStripLabel toolStripLabel12;
        private ToolStripTextBox tbReDatum;
        private ToolStripSeparator toolStripSeparator33;
        private ToolStripLabel toolStripLabel13;
        private ToolStripTextBox tbReBetrag;
        private ToolStripSeparator toolStripSeparator34;
        private ToolStripComboBox tscbZahlKonditionen;
        private ToolStripSeparator toolStripSeparator35;
        private TextBox tbSteuerNr;
        private Label label5;

        public RechnungErfassen(MainForm f, database db)
        {
            // The designer controls must exist before the beans and fill methods below use them.
            InitializeComponent();
            m_f = f;
            m_db = db;
            logiebean = new LogieBean(m_db);
            arrbean = new ArrangementBean(m_db);
            pgbean = new PreisgruppenBean(m_db);
            belbean = new BelegungenBean(m_db);
            bb = new BuchungenBean(m_db);
            bpos = new BuchungposBean(m_db);
            leb = new LeistungseinheitBean(m_db);
            lb = new LeistungBean(m_db);
            bppreisdetailBean = new BuchungposPreisdetailsBean(m_db);
            bppreisBean = new BuchposPreiseBean(m_db);
            kontenBean = new KontenBean(m_db);
            zl = new ZusatzleistungenBean(m_db);
            rechkopfBean = new RechkopfBean(m_db);
            rechposBean = new RechposBean(m_db);
            zlbean = new ZusatzleistungenBean(m_db);
            gastBean = new GastdatenBean(m_db);
            anredeBean = new AnredenBean(m_db);
            laenderBean = new LaenderBean(m_db);
            fehlerBean = new FehlerjournalBean(m_db);
            ssData = new SchriftverkehrStruct();
            bposzl = new BuchungposZusatzleistungenBean(m_db);
            m_zkb = new DatabaseHandling.ZahlungskonditionenBean(m_db);

            // The lookup lists are filled only after every bean has been created, because each
            // fill method reads from one of them.
            fillRechnungVorlagenItems();
            fillZusatzleistungen();
            FillAnreden();
            FillLaender();

            FillZahlungskonditionen();

            // The document date defaults to today, in the current culture's short date format.
            tbBelegDatum.Text = DateTime.Today.ToShortDateString();
            // Brings the second panel of uiPanel2 to the front.
            uiPanel2.Panels[1].Activate();

        }

        private void FillZahlungskonditionen()
        {
            // Item 0 is a placeholder with value 0, so selecting value 0 or index 0 both mean "no
            // payment terms"; the real terms follow with their database ids as values.
            tscbZahlKonditionen.Items.Clear();
            tscbZahlKonditionen.Items.Add(new ComboValue("-keine Zahl.Kond.-", 0));
            foreach (DatabaseHandling.ZahlungskonditionenStruct row in m_zkb.getKonditionen())
            {
                tscbZahlKonditionen.Items.Add(new ComboValue(row.Bezeichnung, row.Id));
            }
            tscbZahlKonditionen.SelectedIndex = 0;
        }

        public int LoadBuchId
        {
            get
            {
                return loadBuchId;
            }
            set
            {
                // Assigning the property loads the booking at once, so the form must be fully
                // constructed before the caller sets it.
                loadBuchId = value;
                fillBuchungslisteOnBuchId(loadBuchId);
            }
        }

        public DateTime dtRefDate
        {
            get { return m_dtRefDate; }
            set
            {
                // Only stores the date; it takes effect when LoadGastId is assigned next, so
                // callers set dtRefDate first.
                m_dtRefDate = value;
            }
        }

        public int LoadGastId
        {
            get
            {
                return loadGastId;
            }
            set
            {
                // Loads immediately with whatever m_dtRefDate holds at that moment, which is
                // DateTime.MinValue if dtRefDate was never set.
                loadGastId = value;
                fillBuchungslisteOnGastId(loadGastId, m_dtRefDate);
            }
        }

        private void FillAnreden()
        {
            // The combo values are salutation ids, which fillRechkopfDaten later selects by value.
            cbAnrede.Items.Clear();
            List<AnredenStruct> anreden = anredeBean.getAnreden();
            for (int i = 0; i < anreden.Count; i++)
            {
                cbAnrede.Items.Add(new ComboValue(anreden[i].Anrede, anreden[i].Id));
            }
        }

        private void FillLaender()
        {
            cbLand.Items.Clear();
            cbStaatsangeh.Items.Clear();
            // Both combo boxes get the same list of countries, shown by their German name and
            // keyed by LandId.
            List<LaenderStruct> laender = laenderBean.getLaender();
            for (int i = 0; i < laender.Count; i++)
            {
                cbLand.Items.Add(new ComboValue(laender[i].Deutsch, laender[i].LandId));
                cbStaatsangeh.Items.Add(new ComboValue(laender[i].Deutsch, laender[i].LandId));
            }
        }

        private void fillZusatzleistungen()
        {
            cbLeistung.Items.Clear();
            // Services are loaded for the entry selected in the main form's tscbMandanten; with no
            // selection the cast yields nothing usable and reading Value throws.
            List<ZusatzleistungenStruct> listZusatzleistungen = zl.getZusatzleistungen(((ComboValue)m_f.tscbMandanten.SelectedItem).Value);
            for (int i = 0; i < listZusatzleistungen.Count; i++)
            {
                cbLeistung.Items.Add(new ComboValue(listZusatzleistungen[i].Bezeichnung, listZusatzleistungen[i].Id));
            }
        }

        private void RechnungErfassen_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bNeedsToBeSavedFirst)
            {
                // The default button is No, so pressing Enter keeps the pending invoice and
                // cancels closing the form.
                if (MessageBox.Show("Es ist aktuell eine Rechnung in Bearbeitung, soll die aktuelle Rechnung abgebrochen werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    // Reverts the pending positions before the form disappears, so they are not
                    // left marked as billed without an invoice.
                    cancelCurrentRechnung();
                }
            }
            // Runs for every close that is not cancelled; it removes the window list entry kept in
            // this form's Tag.
            m_f.removeFromFensterliste((ToolStripItem)this.Tag);
        }

        private void tsbtnGastSuchen_Click(object sender, EventArgs e)
        {
            lvGastdaten.Items.Clear();
            GastdatenBean gb = new GastdatenBean(m_db);
            GastdatenStruct gs = new GastdatenStruct();
            // The search text gets a trailing "*" and is used for both last name and company; an
            // empty box therefore searches for "*" alone.
            gs.Nachname = tstbGastNameSuche.Text + "*";
            gs.Firma = tstbGastNameSuche.Text + "*";
            List<GastdatenStruct> list = gb.searchGaeste(gs);
            foreach (GastdatenStruct temp in list)
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = temp.getGastname();
                // The guest id is kept in the item's Tag; the three sub-items match the street,
                // postcode and town columns in that order.
                lvItem.Tag = temp.Id;
                ListViewItem.ListViewSubItem lvSubItem = new ListViewItem.ListViewSubItem();
                lvSubItem.Text = temp.Strasse;
                lvItem.SubItems.Add(lvSubItem);
                lvSubItem = new ListViewItem.ListViewSubItem();
                lvSubItem.Text = temp.Plz;
                lvItem.SubItems.Add(lvSubItem);
                lvSubItem = new ListViewItem.ListViewSubItem();
                lvSubItem.Text = temp.Ort;
                lvItem.SubItems.Add(lvSubItem);
                lvGastdaten.Items.Add(lvItem);
            }
        }

        /// <summary>
        /// Fills the invoice header from the guest's current master data and returns false,
        /// touching no field, when getGast finds no guest. The document date is reset to today and
        /// the payment terms combo is left as it is.
        /// </summary>
        private bool fillRechkopfDaten(int dGastId)
        {
            bool ret = true;
            GastdatenBean gb = new GastdatenBean(m_db);
            GastdatenStruct gsd = gb.getGast(dGastId);
            if (gsd != null)
            {
                Util.selectComboBoxValue(cbAnrede, gsd.AnredeId);
                tbAnrede.Text = gsd.Anrede;
                tbEMail.Text = gsd.EMail;
                tbFirma.Text = gsd.Firma;
                tbMobil.Text = gsd.Mobil;
                tbNachname.Text = gsd.Nachname;
                tbOrt.Text = gsd.Ort;
                tbPlz.Text = gsd.Plz;
                tbStrasse.Text = gsd.Strasse;
                tbTelefax.Text = gsd.Telefax;
                tbTelefon.Text = gsd.Telefon;
                tbTelefonAlt.Text = gsd.TelefonAlt;
                tbVorname.Text = gsd.Vorname;
                tbAdressId.Text = string.Format("{0}", dGastId);
                // Callers that load an existing invoice overwrite this date with the invoice's own
                // document date afterwards.
                setBelegDatum(DateTime.Today.ToShortDateString());

                tbSteuerNr.Text = gsd.SteuerNr;
            }
            else
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Fills the header from the address data stored on the invoice itself, used when the guest
        /// record no longer exists. A document date equal to Util.getMinDate() is shown as an empty
        /// field, and the payment terms stored on the invoice are selected.
        /// </summary>
        private void fillRechkopfDaten(RechkopfStruct rks)
        {
            Util.selectComboBoxValue(cbAnrede, rks.AnredeId);
            tbAnrede.Text = rks.Anrede;
            tbEMail.Text = rks.EMail;
            tbFirma.Text = rks.Firma;
            tbMobil.Text = rks.Mobil;
            tbNachname.Text = rks.Nachname;
            tbOrt.Text = rks.Ort;
            tbPlz.Text = rks.Plz;
            tbStrasse.Text = rks.Strasse;
            tbTelefax.Text = rks.Telefax;
            tbTelefon.Text = rks.Telefon;
            tbTelefonAlt.Text = rks.TelefonAlt;
            tbVorname.Text = rks.Vorname;
            tbAdressId.Text = string.Format("{0}", rks.GastId);
            setBelegDatum((rks.BelegDatum.Equals(Util.getMinDate())) ? "" : rks.BelegDatum.ToShortDateString());
            Util.selectComboBoxValue(tscbZahlKonditionen.ComboBox, rks.ZahlKondId);
            tbSteuerNr.Text = rks.SteuerNr;
        }

        /// <summary>
        /// Walks the invoice position list and, for every row whose first sub-item Tag is the
        /// integer 0, hands the reference id kept in the row's Tag back to its bean through
        /// setZuVerrechnen. Rows read back from the database by fillRechposliste carry their
        /// invoice position id in that Tag instead.
        /// </summary>
        private void cancelCurrentRechnung()
        {
            foreach (ListViewItem lvItem in lvRechnungspositionen.Items)
            {
                if ((lvItem.SubItems[1].Tag != null) && ((int)lvItem.SubItems[1].Tag == 0))
                {
                    // The row text picks the table: "Zusatzleistung" rows refer to booking
                    // additional services, all other rows to booking price details.
                    if (lvItem.Text.Equals("Zusatzleistung"))
                    {
                        bposzl.setZuVerrechnen(int.Parse(lvItem.Tag.ToString()));
                    }
                    else
                    {
                        try
                        {
                            // A Tag that is not integer text is skipped silently on this branch.
                            bppreisdetailBean.setZuVerrechnen(Int32.Parse(lvItem.Tag.ToString()));
                        }
                        catch (System.FormatException) { }
                    }
                }
            }
            // The flag is cleared before initMask so that later steps see no pending invoice.
            bNeedsToBeSavedFirst = false;
            initMask();
        }

        private void fillRechposliste(int dReId)
        {
            // Answering No leaves the list and bNeedsToBeSavedFirst unchanged;
            // fillBuchungslisteOnBuchId checks that flag afterwards to notice the refusal.
            if (bNeedsToBeSavedFirst)
            {
                if (MessageBox.Show("Es ist aktuell eine Rechnung in Bearbeitung, soll die aktuelle Rechnung abgebrochen werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
                else
                {
                    cancelCurrentRechnung();
                    // The booking list is reloaded because the cancelled positions can be billed
                    // again.
                    fillBuchungsliste();
                }
            }
            lvRechnungspositionen.Items.Clear();
            List<RechposStruct> list = rechposBean.getRechpositionen(dReId);
            ListViewItem lvItem = null;
            ListViewItem.ListViewSubItem lvSubItem = null;
            foreach (RechposStruct g in list)
            {
                lvItem = new ListViewItem();
                lvItem.Text = g.Posart;
                // The reference id is stored as a string, which is the form cancelCurrentRechnung
                // parses back with int.Parse.
                lvItem.Tag = g.Referenzid.ToString();
                lvSubItem = new ListViewItem.ListViewSubItem();
                lvSubItem.Text = g.Postext1;
                // The first sub-item Tag holds the invoice position id; cancelCurrentRechnung only
                // acts on rows where this is 0.
                lvSubItem.Tag = g.Id;
                lvItem.SubItems.Add(lvSubItem);
                lvSubItem = new ListViewItem.ListViewSubItem();
                if (g.Posart.Equals("Zusatzleistung"))
                {
                    // For services Postext3 is appended straight after Postext2, with no
                    // separator, and only when it is non-empty.
                    lvSubItem.Text = g.Postext2 + ((g.Postext3.Length > 0) ? g.Postext3 : "");
                }
                else
                {
                    lvSubItem.Text = g.Postext2;
                }
                lvSubItem.Tag = g.Referenzid;
                lvItem.SubItems.Add(lvSubItem);
                lvSubItem = new ListViewItem.ListViewSubItem();
                lvSubItem.Text = string.Format("{0}", g.Menge);
                // The quantity cell also carries the position's Referenz value in its Tag.
                lvSubItem.Tag = g.Referenz;
                lvItem.SubItems.Add(lvSubItem);
                lvSubItem = new ListViewItem.ListViewSubItem();
                // Prices are shown with two decimals in the current culture, so an EBrutto of 12.5
                // appears as "12.50", or "12,50" under a German culture.
                lvSubItem.Text = string.Format("{0:0.00}", g.EBrutto);
                lvItem.SubItems.Add(lvSubItem);
                lvSubItem = new ListViewItem.ListViewSubItem();
                lvSubItem.Text = string.Format("{0:0.00}", g.GBrutto);
                lvItem.SubItems.Add(lvSubItem);
                lvSubItem = new ListViewItem.ListViewSubItem();
                // The two empty cells fill the action columns, so each row has as many cells as
                // the list has columns.
                lvSubItem.Text = "";
                lvItem.SubItems.Add(lvSubItem);
                lvSubItem = new ListViewItem.ListViewSubItem();
                lvSubItem.Text = "";
                lvItem.SubItems.Add(lvSubItem);
                lvRechnungspositionen.Items.Add(lvItem);
            }
            // The totals row is added only after all positions are in the list.
            addSummenPos();
        }

        public void fillBuchungsliste()
        {
            // Reloads only when labelGastname.Tag holds a guest id above 0; the reload uses no
            // reference date (DateTime.MinValue).
            if (labelGastname.Tag != null && (int)labelGastname.Tag > 0)
            {
                fillBuchungslisteOnGastId((int)labelGastname.Tag, DateTime.MinValue);
            }
        }

        /// <summary>
        /// Shows every booking of the guest, filtered by refDatum in fillBuchungslisteWork, and
        /// then puts that guest's name in the label and their data into the header.
        /// </summary>
        public void fillBuchungslisteOnGastId(int dGastId, DateTime refDatum)
        {
            List<BuchungenStruct> buchungen = bb.getBuchungenFromGastId(dGastId);
            fillBuchungslisteWork(buchungen, refDatum);
            GastdatenBean gb = new GastdatenBean(m_db);
            GastdatenStruct gds = gb.getGast(dGastId);
            setGastname(gds.getGastname(), gds.Id);
            setGast(gds.Id);
        }

        /// <summary>
        /// Shows a single booking and looks for invoices that already bill it. No linked invoice
        /// leaves the form ready for a new invoice for the booking's guest. One linked invoice is
        /// loaded and locked. Several are listed in the invoice search panel. An unknown booking id
        /// changes nothing.
        /// </summary>
        public void fillBuchungslisteOnBuchId(int dBuchId)
        {
            List<BuchungenStruct> buchungen = new List<BuchungenStruct>();
            BuchungenStruct buchung = bb.getBuchung(dBuchId);
            bool setGastInfo = true;
            if (buchung != null)
            {
                buchungen.Add(buchung);
                fillBuchungslisteWork(buchungen);

                int[] iReIds = getReId(dBuchId);
                // With several invoices it is not clear which one to show, so the search panel is
                // pinned open (AutoHide off) and lists them all for the user to choose.
                if (iReIds.Length > 1)
                {
                    uiPanelRechnungSuchen.AutoHide = false;
                    fillRechnungenOnReIds(iReIds);
                }
                else
                {
                    // This branch handles zero or one id; with zero the loop body never runs and
                    // setGastInfo stays true.
                    foreach (int reId in iReIds)
                    {
                        fillRechposliste(reId);
                        // The pending invoice was kept, so its header stays as it is.
                        if (bNeedsToBeSavedFirst)
                        {
                            setGastInfo = false;
                            break;
                        }
                        // When no header is found the loop ends with setGastInfo still true, so
                        // the guest's master data fills the header further down.
                        RechkopfBean rkBean = new RechkopfBean(m_db);
                        RechkopfStruct rks = new RechkopfStruct();
                        rks = rkBean.getRechkopf(reId);
                        if (rks == null)
                        {
                            break;
                        }
                        // Current master data is preferred; the address stored on the invoice is
                        // used only when the guest record is gone.
                        if (!fillRechkopfDaten(rks.GastId))
                        {
                            fillRechkopfDaten(rks);
                        }
                        tbZusatzinfo.Text = rks.Besonderheit;
                        setGastInfo = false;
                        tsLabelReNr.Tag = rks.Id;
                        // The label's Tag keeps the invoice id, and the text joins number, copy
                        // and year; Rechnr 15, Ausfertigung 2 and Rechjahr 24 give "15-2/24".
                        tsLabelReNr.Text = string.Format("{0}-{1}/{2}", rks.Rechnr, rks.Ausfertigung, rks.Rechjahr);
                        // Runs after fillRechkopfDaten, which set today's date, so the invoice's
                        // own document date wins.
                        setBelegDatum(rks.BelegDatum.ToShortDateString());
                        Util.selectComboBoxValue(tscbZahlKonditionen.ComboBox, rks.ZahlKondId);
                        // An invoice that already exists is locked: no further booking positions
                        // can be added to it, while manual positions and the document date stay
                        // editable and the note and guest data are locked.
                        bRechnungChangeAllowed = false;
                        tsbtnZuRechnung.Enabled = false;
                        tsbtnZuRechnung2.Enabled = false;
                        tsbtnZuRechnung3.Enabled = false;
                        tsbtnManuellePosition.Enabled = true;
                        tbBelegDatum.Enabled = true;
                        tbZusatzinfo.Enabled = false;
                        LockUnLockGastdaten(true);
                        // Only the single id of this branch is ever processed.
                        break;
                    }
                }
                GastdatenStruct gs = gastBean.getGast(buchung.GastId);
                if (gs != null)
                {
                    setGastname(gs.getGastname(), gs.Id);
                    // The header is filled from master data only when no invoice header was loaded
                    // and no pending invoice was kept; otherwise only the name label is updated.
                    if (setGastInfo)
                    {
                        setGast(gs.Id);
                        // Payment terms are taken from the guest only when they are set (above 0),
                        // so the "-keine Zahl.Kond.-" default remains otherwise.
                        if (gs.ZahlKondId > 0)
                        {
                            Util.selectComboBoxValue(tscbZahlKonditionen.ComboBox, gs.ZahlKondId);
                        }
                    }
                }
                else
                {
                    // Id 0 in the label's Tag makes fillBuchungsliste skip later reloads.
                    setGastname("Kein Gast zugeordnet", 0);
                }
            }
        }

        /// <summary>
        /// Collects the distinct ids of invoice headers that already bill any part of the booking.
        /// It looks at price details and additional services with status STATUS_VERRECHNET and an
        /// invoice id above 0. For example, details billed on invoices 7, 7 and 9 plus a service on
        /// 9 give the two ids 7 and 9, and the caller then takes its multiple-invoice branch.
        /// </summary>
        private int[] getReId(int dBuchId)
        {
            // The Hashtable serves as a set that drops duplicate ids; the order of the returned
            // ids follows its enumeration, not the order found.
            Hashtable reIds = new Hashtable();
            List<int> intList = new List<int>();
            List<BuchungposStruct> bposListe = (new BuchungposBean(m_db)).getBuchungposFromBuchungid(dBuchId);
            // Additional services are checked only when the booking has at least one position, so
            // a booking without positions always yields an empty array.
            if (bposListe.Count > 0)
            {
                BuchungenStruct b = (new BuchungenBean(m_db)).getBuchung(bposListe[0].Buchungid);
                BuchungposPreisdetailsBean bppdBean = new BuchungposPreisdetailsBean(m_db);
                foreach (BuchungposStruct bpos in bposListe)
                {
                    List<BuchungposPreisdetailsStruct> preisdetails = bppdBean.getBuchungposPreisdetailsFromBuchposid(bpos.Id, false);
                    foreach (BuchungposPreisdetailsStruct preisdetail in preisdetails)
                    {
                        if (preisdetail.Status == Constants.STATUS_VERRECHNET && preisdetail.RechKopfId > 0 && !reIds.ContainsKey(preisdetail.RechKopfId))
                        {
                            reIds.Add(preisdetail.RechKopfId, preisdetail.RechKopfId);
                        }
                    }
                }
                List<BuchungposZusatzleistungenStruct> bposZlListe = (new BuchungposZusatzleistungenBean(m_db)).getBuchungposZusatzleistungenFromBuchungid(dBuchId, false);
                foreach (BuchungposZusatzleistungenStruct bposzl in bposZlListe)
                {
                    if (bposzl.Status == Constants.STATUS_VERRECHNET && bposzl.RechKopfId > 0 && !reIds.ContainsKey(bposzl.RechKopfId))
                    {
                        reIds.Add(bposzl.RechKopfId, bposzl.RechKopfId);
                    }
                }

                foreach (DictionaryEntry d in reIds)
                {
                    intList.Add((int)d.Value);
                }
            }
            return intList.ToArray();
        }

        /// <summary>
        /// Overload for callers without a reference date; it passes DateTime.MinValue.
        /// </summary>
        public void fillBuchungslisteWork(List<BuchungenStruct> listGD)
        {
            fillBuchungslisteWork(listGD, DateTime.MinValue);
        }
    }
}
