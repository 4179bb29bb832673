/*
 * Tabbed dialog that hosts registration-form editors, and the constructor called decides what goes
 * in. There are four cases: a single form for one booking position, a group form for a whole
 * booking, one tab per entry of a passed Hashtable, or an export view. Each constructor first runs
 * InitializeComponent, then creates beans on the shared database, adds a tab, puts the editor
 * control into that tab and records it in htEinzelMS or htGruppenMS under the tab key. Stored
 * forms are loaded by splitting the fetched rows into a local and an exchange record and passing
 * both to the editor's fill. The hosted controls get this form through init, so they can call the
 * Close* methods and DropTabPage.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace myAccomodation
{
    public partial class Meldeschein : Form
    {
        private MainForm m_f;
        private database m_db;
        private OmsDatenBean oms_daten;
        private XmsDatenBean xms_daten;
        private LeistungBuchenTagData m_lbtd = null;
        private BuchungposBean m_bpb;
        /// <summary>
        /// Registration configuration of the current mandant; every constructor except the export
        /// one reads it and hands it to the single and group editors.
        /// </summary>
        private OmsKonfigStruct oks = null;

        /// <summary>
        /// Hosted editor controls, keyed by the same string used as the tab key, so getEinzelMsNr
        /// and getGruppenMsNr can find them by tab.
        /// </summary>
        private System.Collections.Hashtable htEinzelMS = new System.Collections.Hashtable();
        private System.Collections.Hashtable htGruppenMS = new System.Collections.Hashtable();

        /// <summary>
        /// Opens one single-form tab. If lbtd is given, its booking position is loaded and added to
        /// the editor. A stored form is then loaded by the number sMsNr, or, when no number is
        /// given, by that booking position's id.
        /// </summary>
        public Meldeschein(MainForm f, database db, LeistungBuchenTagData lbtd, string sMsNr)
        {
            InitializeComponent();

            m_f = f;
            this.m_db = db;
            this.oms_daten = new OmsDatenBean(this.m_db);
            this.m_bpb = new BuchungposBean(this.m_db);
            this.m_lbtd = lbtd;

            BuchungposStruct bps = null;
            OmsKonfigBean okb = new OmsKonfigBean(this.m_db);
            this.oks = okb.getKonfig(m_f.getCurrentMandant());

            this.tabControl1.TabPages.Add("Einzel-Meldeschein", "Einzel-Meldeschein");
            MeldescheinEinzel me = new MeldescheinEinzel(oks);
            me.init(m_db, ((ComboValue)m_f.tscbMandanten.SelectedItem).Value, f, this);
            // The tab just added is the last one, so Count - 1 addresses it.
            this.tabControl1.TabPages[this.tabControl1.TabPages.Count - 1].Controls.Add(me);
            // The fixed key matches the tab key, so getEinzelMsNr("Einzel-Meldeschein") returns
            // this editor's number.
            this.htEinzelMS.Add("Einzel-Meldeschein", me);

            if (this.m_lbtd != null)
            {
                bps = this.m_bpb.getBuchungpos(lbtd.BuchPosId);
                int nRes = me.addBuchung(bps);
                // Only the two codes below produce a message; the tab stays open either way, and
                // any other non-success code passes without notice.
                if (nRes != Constants.MS_BUCHUNG_FILLED_SUCCESS)
                {
                    if (nRes == Constants.MS_BUCHUNG_TO_MANY_PERSONS)
                    {
                        MessageBox.Show("Es sind zu viele Personen für einen Einzel-Meldeschein!",
                                        "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (nRes == Constants.MS_BUCHUNG_NO_VALID_CLASSIFY)
                    {
                        MessageBox.Show("Für das Arrangement wurde keine Klassifizierung zugewiesen!",
                                        "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            // A non-empty form number takes precedence. With null or "" the lookup falls through
            // to the booking position, which runs only when a position was loaded above.
            if (sMsNr != null && sMsNr.Length > 0)
            {
                System.Collections.Generic.List<OmsDatenStruct> ods =
                    this.oms_daten.getMeldescheinOnMsNr(((ComboValue)m_f.tscbMandanten.SelectedItem).Value, sMsNr);
                if (ods != null && ods.Count > 0)
                {
                    OmsDatenStruct locODS = null;
                    OmsDatenStruct xchgODS = null;

                    // Rows are sorted by Satzart into the local and the exchange record. If two
                    // rows share a Satzart the later one wins, and rows of any other Satzart are
                    // ignored.
                    foreach (OmsDatenStruct ms in ods)
                    {
                        if (ms.Satzart.Equals(Constants.OMS_SATZART_LOCAL))
                        {
                            locODS = ms.clone();
                        }
                        else if (ms.Satzart.Equals(Constants.OMS_SATZART_XCHG))
                        {
                            xchgODS = ms.clone();
                        }
                    }
                    // Filled only when the local record is a single form; a group form found under
                    // this number stays unloaded in this dialog.
                    if (locODS.MsArt.Equals(Constants.OMS_MSART_EINZEL) && me != null)
                    {
                        me.fill(locODS, xchgODS);
                    }
                    
                }
            }
            else
                if (bps != null)                
                {
                    System.Collections.Generic.List<OmsDatenStruct> ods =
                        this.oms_daten.getMeldescheinOnBuchposId(bps.Id);
                    if (ods != null && ods.Count > 0)
                    {
                        OmsDatenStruct locODS = null;
                        OmsDatenStruct xchgODS = null;

                        foreach (OmsDatenStruct ms in ods)
                        {
                            if (ms.Satzart.Equals(Constants.OMS_SATZART_LOCAL))
                            {
                                locODS = ms.clone();
                            }
                            else if (ms.Satzart.Equals(Constants.OMS_SATZART_XCHG))
                            {
                                xchgODS = ms.clone();
                            }
                        }
                        if (locODS.MsArt.Equals(Constants.OMS_MSART_EINZEL) && me != null)
                        {
                            me.fill(locODS, xchgODS);
                        }
                    }
                }
        }

        /// <summary>
        /// Opens one group-form tab for booking dBuchungId. With a form number the stored group
        /// form is loaded; otherwise every position of the booking is added to the editor.
        /// </summary>
        public Meldeschein(MainForm f, database db, int dBuchungId, string sMsNr)
        {
            InitializeComponent();

            m_f = f;
            this.m_db = db;
            this.oms_daten = new OmsDatenBean(this.m_db);
            this.m_bpb = new BuchungposBean(this.m_db);
            this.oks = new OmsKonfigBean(this.m_db).getKonfig(m_f.getCurrentMandant());
            
            this.tabControl1.TabPages.Add("Gruppen-Meldeschein", "Gruppen-Meldeschein");
            MeldescheinGruppe mg = new MeldescheinGruppe(oks);
            mg.init(m_db, ((ComboValue)m_f.tscbMandanten.SelectedItem).Value, f, this);
            this.tabControl1.TabPages[this.tabControl1.TabPages.Count - 1].Controls.Add(mg);
            this.htGruppenMS.Add("Gruppen-Meldeschein", mg);

            if (sMsNr != null && sMsNr.Length > 0)
            {
                System.Collections.Generic.List<OmsDatenStruct> ods =
                        this.oms_daten.getMeldescheinOnMsNr(((ComboValue)m_f.tscbMandanten.SelectedItem).Value, sMsNr);
                if (ods != null && ods.Count > 0)
                {
                    OmsDatenStruct locODS = null;
                    OmsDatenStruct xchgODS = null;

                    foreach (OmsDatenStruct ms in ods)
                    {
                        if (ms.Satzart.Equals(Constants.OMS_SATZART_LOCAL))
                        {
                            locODS = ms.clone();
                        }
                        else if (ms.Satzart.Equals(Constants.OMS_SATZART_XCHG))
                        {
                            xchgODS = ms.clone();
                        }
                    }
                    // Loaded only if the stored local record is a group form.
                    if (locODS.MsArt.Equals(Constants.OMS_MSART_GRUPPE) && mg != null)
                    {
                        mg.fill(locODS, xchgODS);
                    }
                }
            }
            else
            {
                // Unlike the single-form constructor, the result of addBuchung is not checked
                // here.
                System.Collections.Generic.List<BuchungposStruct> lbps = this.m_bpb.getBuchungposFromBuchungid(dBuchungId);
                foreach (BuchungposStruct bps in lbps)
                {
                    mg.addBuchung(bps);
                }
                // Called once, after the loop has added every position of the booking.
                mg.setZusaetzlichePersonen();
            }
        }

        /// <summary>
        /// Opens one tab per entry of ht, whose values are cast to OmsDatenStruct local records;
        /// the keys are not read. The form number MsNr serves as tab text, tab key and Hashtable
        /// key, so two entries with the same MsNr make Add throw.
        /// </summary>
        public Meldeschein(MainForm f, database db, System.Collections.Hashtable ht)
        {
            InitializeComponent();

            m_f = f;
            this.m_db = db;
            this.oms_daten = new OmsDatenBean(this.m_db);
            this.m_bpb = new BuchungposBean(this.m_db);
            this.oks = new OmsKonfigBean(this.m_db).getKonfig(m_f.getCurrentMandant());
            
            foreach (System.Collections.DictionaryEntry de in ht)
            {
                OmsDatenStruct ods_loc = (OmsDatenStruct) de.Value;
                // The exchange record is fetched through the local record's RefId.
                OmsDatenStruct ods_xchg = this.oms_daten.getMeldeschein(ods_loc.RefId); 
               
                this.tabControl1.TabPages.Add(ods_loc.MsNr, ods_loc.MsNr);
                // A nonzero BuchposId marks a single form; zero means a group form.
                if (ods_loc.BuchposId != 0)
                {
                    MeldescheinEinzel me = new MeldescheinEinzel(oks);
                    me.init(m_db, ods_loc.MandantId, m_f, this);
                    // Several forms share this dialog here, so each control gets DontClose and a
                    // TabKey equal to its tab key.
                    me.DontClose = true;
                    me.TabKey = ods_loc.MsNr;
                    me.fill(ods_loc, ods_xchg);
                    this.tabControl1.TabPages[this.tabControl1.TabPages.Count - 1].Controls.Add(me);
                    this.htEinzelMS.Add(ods_loc.MsNr, me);
                    
                }
                else
                {
                    MeldescheinGruppe mg = new MeldescheinGruppe(oks);
                    mg.init(m_db, ods_loc.MandantId, m_f, this);
                    mg.DontClose = true;
                    mg.TabKey = ods_loc.MsNr;
                    mg.fill(ods_loc, ods_xchg);
                    this.tabControl1.TabPages[this.tabControl1.TabPages.Count - 1].Controls.Add(mg);
                    this.htGruppenMS.Add(ods_loc.MsNr, mg);
                }
            }
        }

        /// <summary>
        /// Export view: it uses XmsDatenBean instead of OmsDatenBean and reads no registration
        /// configuration. The booking position from lbtd is added, then every stored row for that
        /// position is passed to fill in list order.
        /// </summary>
        public Meldeschein(MainForm f, database db, LeistungBuchenTagData lbtd)
        {
            InitializeComponent();

            m_f = f;
            this.m_db = db;
            this.xms_daten = new XmsDatenBean(this.m_db);
            this.m_bpb = new BuchungposBean(this.m_db);
            this.m_lbtd = lbtd;

            BuchungposStruct bps = null;

            this.tabControl1.TabPages.Add("Meldescheindaten", "Meldescheindaten");
            MeldescheinExport me = new MeldescheinExport();
            me.init(m_db, ((ComboValue)m_f.tscbMandanten.SelectedItem).Value, f, this);
            this.tabControl1.TabPages[this.tabControl1.TabPages.Count - 1].Controls.Add(me);
            // Kept in htEinzelMS under its tab name, like the single-form editor.
            this.htEinzelMS.Add("Meldescheindaten", me);

            if (this.m_lbtd != null)
            {
                bps = this.m_bpb.getBuchungpos(lbtd.BuchPosId);
                me.addBuchung(bps);
            }
            // bps stays null when lbtd is null, so no stored rows are loaded.
            if (bps!=null)
            {
                System.Collections.Generic.List<XmsDatenStruct> xds =
                    this.xms_daten.getMeldescheinOnBuchposId(bps.Id);
                if (xds != null && xds.Count > 0)
                {
                    foreach (XmsDatenStruct row in xds) 
                    {
                        if (me != null)
                        {
                            me.fill(row);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// sIdx is the tab key the editor was registered under, for example "Einzel-Meldeschein" or
        /// a form number from the Hashtable constructor.
        /// </summary>
        public string getEinzelMsNr(string sIdx)
        {
            return ((MeldescheinEinzel) this.htEinzelMS[sIdx]).MsNr;
        }

        public string getGruppenMsNr(string sIdx)
        {
            return ((MeldescheinGruppe)this.htGruppenMS[sIdx]).MsNr;
        }

        /// <summary>
        /// Each Close* method sets DialogResult before Close, so a caller of ShowDialog sees OK,
        /// Cancel or, after a save, Ignore.
        /// </summary>
        public void CloseFormOK()
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        public void CloseFormCancel()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        public void CloseFormSaved()
        {
            DialogResult = DialogResult.Ignore;
            Close();
        }

        /// <summary>
        /// Disposes the page with its controls and then removes it by key; once no tab is left the
        /// whole dialog closes.
        /// </summary>
        public void DropTabPage(string sKey)
        {
            this.tabControl1.TabPages[sKey].Dispose();
            this.tabControl1.TabPages.RemoveByKey(sKey);
            if (this.tabControl1.TabPages.Count == 0) {
                Close();
            }
        }
    }
}
