/*
 * Runs a dialog that books accommodation units: the user ticks units in a tree grouped by service
 * number, edits dates, persons, price and lookup values per unit, and saves them as bookings. The
 * constructor fills the four lookup combos and, for an existing group, loads its occupancies and
 * builds the tree through fillTreeView. DoNodeWork moves values between the form and
 * htBuchungsDaten, a per-unit buffer keyed by unit id, and save2struct writes into it. The Leave
 * and Click handlers write each edit back through save2struct. btnSpeichern_Click then walks the
 * buffer to insert, update or cancel bookings through LeistungBuchen. aktZNS, aktChecked and
 * aktBelegungId hold the unit last handled, bFilling mutes the price-basis handlers while code
 * sets them, and prevPreisErfValue records which basis the price box currently holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace myAccomodation
{
    public class LeistungBuchenWizard : System.Windows.Forms.Form
    {
        /// <summary>
        /// Main form; supplies the current mandant, the mandant combo read by the fill methods, and
        /// the settings and user info used when a new group id is drawn.
        /// </summary>
        private MainForm m_f;
        private database m_db;
        private ArrangementBean m_arr;
        private LogieBean m_logie;
        private ServiceleistungenBean m_serviceleistungen;
        private PreisgruppenBean m_pg;
        /// <summary>
        /// Edit buffer with one LBWBuchungDatenStruct per unit, keyed by Leistungseinheit id;
        /// save2struct creates or overwrites entries and btnSpeichern_Click reads every entry,
        /// ticked or not.
        /// </summary>
        private Hashtable htBuchungsDaten = new Hashtable();
        /// <summary>
        /// Receives the inserts, updates and deletes on save and gets the first new occupancy id
        /// back through NewCreatedBelegungid.
        /// </summary>
        private LeistungBuchen m_lb;
        private BelegungenBean m_bb;
        private BuchungposBean m_bpb;
        /// <summary>
        /// Group of the bookings; 0 means no group yet, and btnSpeichern_Click then draws one from
        /// SequenceBean before the first insert and reuses it for the rest.
        /// </summary>
        private int m_dGruppeId;
        /// <summary>
        /// Read only in the constructor, to find aktBuchungId.
        /// </summary>
        private int m_dBuchPosId;
        /// <summary>
        /// Unit last handled by DoNodeWork; the parameterless save2struct writes to it and does
        /// nothing while it is still null.
        /// </summary>
        private LBWZimmerNodeStruct aktZNS = null;
        /// <summary>
        /// Tick state of aktZNS as DoNodeWork saw it; it becomes the entry's gueltig flag, and
        /// false marks an existing booking for cancellation on save.
        /// </summary>
        private bool aktChecked = false;
        /// <summary>
        /// Occupancy id of aktZNS; DoNodeWork resets it to 0 on every call and sets it only for an
        /// occupied child node.
        /// </summary>
        private int aktBelegungId = 0;
        /// <summary>
        /// Booking id copied into every buffered entry; stays 0 unless the constructor finds the
        /// given booking position.
        /// </summary>
        public int aktBuchungId = 0;
        /// <summary>
        /// True while code rebuilds the tree or sets the price-basis radio buttons, so their
        /// CheckedChanged handlers do not convert the price.
        /// </summary>
        private bool bFilling = false;
        /// <summary>
        /// Basis the price box currently holds: 0 total, 1 per person, 2 per person and day; starts
        /// at 0, matching rbGesamt being checked by the designer.
        /// </summary>
        private int prevPreisErfValue = 0;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbNichtUmbuchen;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.CheckBox cbAutomatischerPreis;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbServiceanteil;
        private System.Windows.Forms.ComboBox cbPreisgruppe;
        private System.Windows.Forms.ComboBox cbLogie;
        private System.Windows.Forms.ComboBox cbArrangement;
        private System.Windows.Forms.TextBox tbAnzahl;
        private System.Windows.Forms.TextBox tbPreis;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbBesonderheit;
        private System.Windows.Forms.TreeView tvZimmer;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnExpandAll;
        private System.Windows.Forms.ToolStripButton tsbtnCollapseAll;
        private System.Windows.Forms.DateTimePicker dtpAbreise;
        private System.Windows.Forms.DateTimePicker dtpAnreise;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labelZiNr;
        private System.Windows.Forms.CheckedListBox clbSammelaenderung;
        private System.Windows.Forms.Label labelSammelaenderung;
        private System.Windows.Forms.Button btnSammelaenderungSetzen;
        private System.Windows.Forms.CheckBox cbMarker;
        private System.Windows.Forms.RadioButton rbPersonTag;
        private System.Windows.Forms.RadioButton rbPerson;
        private System.Windows.Forms.RadioButton rbGesamt;
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// dGruppeId greater than 0 loads that group's occupancies and ticks their units;
        /// dBuchPosId greater than 0 supplies the booking id stored with each entry.
        /// </summary>
        public LeistungBuchenWizard(MainForm f, database db, LeistungBuchen lb, int dGruppeId, int dBuchPosId)
        {
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();

            m_f = f;
            m_db = db;
            m_lb = lb;
            m_dGruppeId = dGruppeId;
            m_dBuchPosId = dBuchPosId;
            // All beans share the same database object.
            m_arr = new ArrangementBean(m_db);
            m_logie = new LogieBean(m_db);
            m_serviceleistungen = new ServiceleistungenBean(m_db);
            m_pg = new PreisgruppenBean(m_db);
            m_bb = new BelegungenBean(m_db);
            m_bpb = new BuchungposBean(m_db);

            // With no booking position, or one that is not found, aktBuchungId stays 0.
            if (m_dBuchPosId > 0)
            {
                BuchungposStruct bps = m_bpb.getBuchungpos(dBuchPosId);
                if (bps != null)
                {
                    aktBuchungId = bps.Buchungid;
                }
            }


            // The combos must be filled before fillTreeView, because it selects default values in
            // them for the first ticked unit.
            fillArrangementAuswahl();
            fillLogieAuswahl();
            fillServiceanteilAuswahl();
            fillPreisgruppe();

            // Each occupancy overwrites both pickers, so the dates of the last one in the list
            // remain; an empty list leaves the pickers as they are and builds no tree.
            if (m_dGruppeId > 0)
            {
                List<BelegungenStruct> bl = m_bb.getBelegungenFromGruppeId(m_dGruppeId);
                List<int> slistLeId = new List<int>();
                foreach (BelegungenStruct bs in bl)
                {
                    dtpAbreise.Value = bs.Bis;
                    dtpAnreise.Value = bs.Von;
                    slistLeId.Add(bs.Leistungseinheitid);
                }
                // The pickers must hold the group's dates before this call, because fillTreeView
                // queries free units for that range.
                fillTreeView(slistLeId, bl);
            }


        }

        /// <summary>
        /// Sets the stay and rebuilds the tree with the single unit dLeId ticked; with no
        /// occupancies passed, a unit already occupied in that range, dLeId included, is not
        /// listed.
        /// </summary>
        public void fillAnAbreise(DateTime dtVon, DateTime dtBis, int dLeId)
        {
            dtpAnreise.Value = dtVon;
            dtpAbreise.Value = dtBis;

            List<int> slistLeId = new List<int>();
            slistLeId.Add(dLeId);
            fillTreeView(slistLeId, null);
        }

        /// <summary>
        /// Lists the price groups of the mandant selected in the main form's toolbar combo; its
        /// selected item must be a ComboValue, or the cast throws.
        /// </summary>
        private void fillPreisgruppe()
        {
            cbPreisgruppe.Items.Clear();
            List<PreisgruppeStruct> dlist = m_pg.getPreisgruppen(((ComboValue)this.m_f.tscbMandanten.SelectedItem).Value);
            for (int i = 0; i < dlist.Count; i++)
            {
                cbPreisgruppe.Items.Add(new ComboValue(dlist[i].Bezeichnung, dlist[i].Id));
            }
        }
        /// <summary>
        /// Fills the arrangement combo with the mandant's arrangements, showing Langform and
        /// keeping the id as value.
        /// </summary>
        private void fillArrangementAuswahl()
        {
            cbArrangement.Items.Clear();
            List<ArrangementStruct> alist = m_arr.getList(((ComboValue)this.m_f.tscbMandanten.SelectedItem).Value);
            for (int i = 0; i < alist.Count; i++)
            {
                cbArrangement.Items.Add(new ComboValue(alist[i].Langform, alist[i].Id));
            }
        }
        /// <summary>
        /// Fills the Logie combo with Kuerzel as text and the id as value.
        /// </summary>
        private void fillLogieAuswahl()
        {
            cbLogie.Items.Clear();
            List<LogieStruct> llist = m_logie.getList(((ComboValue)this.m_f.tscbMandanten.SelectedItem).Value);
            for (int i = 0; i < llist.Count; i++)
            {
                cbLogie.Items.Add(new ComboValue(llist[i].Kuerzel, llist[i].Id));
            }
        }
        /// <summary>
        /// The fixed no-service entry is placed first, ahead of the mandant's service list.
        /// </summary>
        private void fillServiceanteilAuswahl()
        {
            cbServiceanteil.Items.Clear();
            cbServiceanteil.Items.Add(new ComboValue(Constants.OHNE_SERVICELEISTUNG_BEZ, Constants.OHNE_SERVICELEISTUNG_ID));
            List<ServiceleistungenStruct> slist = m_serviceleistungen.getList(((ComboValue)this.m_f.tscbMandanten.SelectedItem).Value);
            for (int i = 0; i < slist.Count; i++)
            {
                cbServiceanteil.Items.Add(new ComboValue(slist[i].Kuerzel, slist[i].Id));
            }
        }

        /// <summary>
        /// Rebuilds the tree from scratch: units occupied in the picked date range are left out,
        /// the units in listLeId are ticked, and for a loaded group each occupied unit is seeded
        /// into htBuchungsDaten from its first booking position.
        /// </summary>
        private void fillTreeView(List<int> listLeId, List<BelegungenStruct> loadBelegungen)
        {
            bFilling = true;

            tvZimmer.Nodes.Clear();
            // Occupancies of the current mandant in the picked range; their keys are compared with
            // unit ids, and any unit found here is not listed.
            Hashtable htB = m_bb.getBelegungen(m_f.getCurrentMandant(), dtpAnreise.Value, dtpAbreise.Value);

            // When a group is loaded, its own units are taken out of htB so they still appear: a
            // unit held by the group is occupied in the range, and without this removal it would
            // be hidden.
            if (loadBelegungen != null && loadBelegungen.Count > 0)
            {
                foreach (int dLeId in listLeId)
                {
                    if (htB.ContainsKey(dLeId))
                    {
                        htB.Remove(dLeId);
                    }
                }
            }

            Hashtable htRootNodes = new Hashtable();
            // The left join keeps units whose service has no category, with a null bezeichnung;
            // only units with status 0 of the current mandant are read.
            string sql = "select l.id as lid,e.id as eid,l.nummer as ln,e.nummer as en,k.bezeichnung,e.bezeichnung as ebez " +
                "from leistungen l inner join leistungseinheit e on l.id = e.leistungid left join leistungskategorien k " +
                "on k.id = l.leistungskategorie " +
                "where l.mandantid=" + m_f.getCurrentMandant().ToString() + " and e.status=0";
            FormDataHandler fDh = new FormDataHandler(m_db.dtrSelectSQL(sql));
            LBWZimmerNodeStruct zns = null;
            List<LBWZimmerNodeStruct> rootNode = null;
            if (fDh.check())
            {
                // The body handles the current row before next() advances, so the first row is not
                // skipped.
                do
                {
                    if (!htB.ContainsKey((int)fDh.get("eid")))
                    {
                        // A unit gets a clone of its matching occupancy only when one was passed
                        // in; if several match, the last one wins.
                        BelegungenStruct bs = null;
                        if (loadBelegungen != null)
                        {
                            foreach (BelegungenStruct beg in loadBelegungen)
                            {
                                if (beg.Leistungseinheitid == (int)fDh.get("eid"))
                                {
                                    bs = beg.clone();
                                }
                            }
                        }
                        zns = new LBWZimmerNodeStruct((int)fDh.get("lid"), (int)fDh.get("eid"), (string)fDh.get("ln"), (string)fDh.get("en"), (string)fDh.get("bezeichnung"), bs, (string)fDh.get("ebez"));
                        // Units are grouped under their service number; because a Hashtable does
                        // not keep insertion order, root nodes are not added in query order.
                        if (htRootNodes.ContainsKey((string)fDh.get("ln")))
                        {
                            rootNode = (List<LBWZimmerNodeStruct>)htRootNodes[(string)fDh.get("ln")];
                            rootNode.Add(zns);
                        }
                        else
                        {
                            rootNode = new List<LBWZimmerNodeStruct>();
                            rootNode.Add(zns);
                            htRootNodes.Add((string)fDh.get("ln"), rootNode);
                        }
                    }
                }
                while (fDh.next());
            }

            // Defaults are read once per rebuild and used for the first ticked unit.
            LogieStruct logDefault = m_logie.getStdLogie(m_f.getCurrentMandant());
            ArrangementStruct arrDefault = m_arr.getStd(m_f.getCurrentMandant());
            ServiceleistungenStruct slStd = m_serviceleistungen.getStdServiceleistung(m_f.getCurrentMandant());

            foreach (DictionaryEntry de in htRootNodes)
            {
                List<LBWZimmerNodeStruct> zimNodes = (List<LBWZimmerNodeStruct>)de.Value;
                TreeNode rn = tvZimmer.Nodes.Add((string)de.Key);
                rn.Tag = zimNodes;
                foreach (LBWZimmerNodeStruct zimNode in zimNodes)
                {
                    TreeNode chn = new TreeNode();
                    // The label shows the unit number with Kategorie in parentheses, or with
                    // Bezeichnung when Kategorie is null.
                    if (zimNode.Kategorie != null)
                    {
                        chn.Text = string.Format("{0} ({1})", zimNode.EinheitNummer, zimNode.Kategorie);
                    }
                    else
                    {
                        chn.Text = string.Format("{0} ({1})", zimNode.EinheitNummer, zimNode.Bezeichnung);
                    }
                    chn.Tag = zimNode;
                    LeistungBean lb1 = new LeistungBean(m_db);
                    LeistungStruct l1 = lb1.getLeistung(zimNode.leistungid);
                    // Ticking and seeding happen only when units were passed in; with an empty
                    // list the tree is built unticked and nothing is buffered.
                    if (listLeId.Count > 0)
                    {
                        {
                            bool found = false;
                            foreach (int le in listLeId)
                            {
                                if (le.Equals(zimNode.einheitid))
                                {
                                    found = true;
                                    break;
                                }
                            }
                            if (found)
                            {
                                chn.Checked = true;
                                // Only the first ticked unit fills the form; once tbAnzahl holds
                                // its MaxErw, later ticked units leave the form alone.
                                if (tbAnzahl.Text.Length == 0)
                                {
                                    tbAnzahl.Text = string.Format("{0}", l1.MaxErw);
                                    Util.selectComboBoxValue(cbArrangement, (arrDefault != null ? arrDefault.Id : 0));
                                    Util.selectComboBoxValue(cbLogie, (logDefault != null ? logDefault.Id : 0));
                                    Util.selectComboBoxValue(cbServiceanteil, (slStd != null ? slStd.Id : 0));
                                    Util.selectComboBoxValue(cbPreisgruppe, PreisgruppenBean.getStd(m_db, m_f.getCurrentMandant()));
                                    tbPreis.Focus();
                                }
                            }
                        }
                        {
                            BuchungposBean bpb = new BuchungposBean(m_db);
                            // Belegung is set only from loadBelegungen, so seeding happens only
                            // when a group is loaded, for every occupied unit whether or not it
                            // was ticked.
                            if (zimNode.Belegung != null)
                            {
                                List<BuchungposStruct> bposl = bpb.getBuchungposFromBelegungid(zimNode.Belegung.Id);
                                if (bposl != null && bposl.Count > 0)
                                {
                                    // Seeds the entry as ticked, with automatic pricing as the
                                    // inverse of ManuellerPreis and basis 0, so the stored
                                    // Gesamtpreis counts as a total on save.
                                    save2struct(zimNode, zimNode.Belegung.Id, true, !bposl[0].ManuellerPreis, bposl[0].NichtUmbuchen,
                                        zimNode.Belegung.Von, zimNode.Belegung.Bis,
                                        bposl[0].Serviceleistungid, bposl[0].Logieid, bposl[0].Anzpers,
                                        bposl[0].Gesamtpreis, bposl[0].Preisgruppe, bposl[0].Arrangementid, bposl[0].Buchungid, bposl[0].Marker, 0);
                                }
                            }
                        }

                    }
                    rn.Nodes.Add(chn);
                }
            }

            // Runs before bFilling is cleared, so any handler triggered by the expansion still
            // sees the rebuild flag.
            tvZimmer.ExpandAll();

            bFilling = false;
        }

        private void tsbtnExpandAll_Click(object sender, System.EventArgs e)
        {
            tvZimmer.ExpandAll();
        }

        private void tsbtnCollapseAll_Click(object sender, System.EventArgs e)
        {
            tvZimmer.CollapseAll();
        }


        /// <summary>
        /// Finds or creates the single entry for zns.einheitid and overwrites every field, so the
        /// last call for a unit wins; preiserfbasis decides how btnSpeichern_Click scales the
        /// price.
        /// </summary>
        public void save2struct(LBWZimmerNodeStruct zns, int belid, bool bchecked, bool bautomatischerpreis, bool bnichtumbuchen, DateTime von, DateTime bis,
            int serviceanteilid,
            int logieid,
            int persanzahl,
            double preis,
            int preisgruppeid,
            int arrangementid,
            int buchungid,
            int marker,
            int preiserfbasis)
        {


            LBWBuchungDatenStruct buDaten = null;
            if (htBuchungsDaten.ContainsKey(zns.einheitid))
            {
                buDaten = (LBWBuchungDatenStruct)htBuchungsDaten[zns.einheitid];
            }
            else
            {
                buDaten = new LBWBuchungDatenStruct();
                htBuchungsDaten.Add(zns.einheitid, buDaten);
            }

            buDaten.belegungid = belid;
            buDaten.zns = zns;
            buDaten.gueltig = bchecked;
            buDaten.bPreisAutomatisch = bautomatischerpreis;
            buDaten.bNichtUmbuchen = bnichtumbuchen;
            buDaten.von = von;
            buDaten.bis = bis;
            buDaten.serviceanteilid = serviceanteilid;
            buDaten.logieid = logieid;
            buDaten.personen = persanzahl;
            buDaten.preis = preis;
            buDaten.preisgruppeid = preisgruppeid;
            buDaten.arrangementid = arrangementid;
            buDaten.buchungid = buchungid;
            buDaten.marker = marker;
            buDaten.preiserfbasis = preiserfbasis;

        }
        /// <summary>
        /// Reads the form into the entry for zns; empty or non-numeric persons or price become 0,
        /// and only FormatException is caught, so an OverflowException from a too-large number
        /// propagates to the caller.
        /// </summary>
        public void save2struct(LBWZimmerNodeStruct zns)
        {
            if (zns != null)
            {
                int iServiceid = 0;
                if (cbServiceanteil.SelectedItem != null)
                {
                    iServiceid = ((ComboValue)cbServiceanteil.SelectedItem).Value;
                }
                int iLogieid = 0;
                if (cbLogie.SelectedItem != null)
                {
                    iLogieid = ((ComboValue)cbLogie.SelectedItem).Value;
                }
                int iPersZahl = 0;
                if (tbAnzahl.Text.Length > 0)
                {
                    try
                    {
                        iPersZahl = int.Parse(tbAnzahl.Text);
                    }
                    catch (FormatException)
                    {
                        // ignore
                    }
                }
                double dPreis = 0;
                if (tbPreis.Text.Length > 0)
                {
                    try
                    {
                        // double.Parse uses the current culture, so the decimal separator typed
                        // must match it.
                        dPreis = double.Parse(tbPreis.Text);
                    }
                    catch (FormatException)
                    {
                        // ignore
                    }
                }
                int iPreisGruppeid = 0;
                if (cbPreisgruppe.SelectedItem != null)
                {
                    iPreisGruppeid = ((ComboValue)cbPreisgruppe.SelectedItem).Value;
                }
                int iArrid = 0;
                if (cbArrangement.SelectedItem != null)
                {
                    iArrid = ((ComboValue)cbArrangement.SelectedItem).Value;
                }

                // Belegung id and ticked state come from the node last handled in DoNodeWork when
                // zns is that node; any other node keeps its own Belegung id and counts as ticked.
                // The booking id is the current one. All other values come from the form. The basis
                // maps to 0 for total, 1 per person and 2 per person and day.
                int iBelegungId = aktBelegungId;
                bool bChecked = aktChecked;
                if (zns != aktZNS)
                {
                    iBelegungId = (zns.Belegung != null ? zns.Belegung.Id : 0);
                    bChecked = true;
                }
                save2struct(zns, iBelegungId, bChecked, cbAutomatischerPreis.Checked, cbNichtUmbuchen.Checked,
                    dtpAnreise.Value, dtpAbreise.Value,
                    iServiceid, iLogieid, iPersZahl, dPreis, iPreisGruppeid, iArrid, aktBuchungId, cbMarker.Checked ? 1 : 0,
                    (rbGesamt.Checked == true ? 0 : (rbPerson.Checked == true ? 1 : 2)));

            }
        }

        /// <summary>
        /// Writes the form into the entry of the unit last handled; before any node has been
        /// handled this does nothing.
        /// </summary>
        public void save2struct()
        {
            if (aktZNS != null)
            {
                save2struct(aktZNS);
            }

        }

        /// <summary>
        /// Only unit nodes load into the form here; the bulk-change list is rebuilt for every
        /// selected unit.
        /// </summary>
        private void tvZimmer_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (e.Node.Parent != null)
            {
                DoNodeWork(e.Node);
                fillSammelaenderung();
            }
        }

        /// <summary>
        /// Runs for root nodes too; a click that also changes the selection runs DoNodeWork from
        /// this handler and from AfterSelect.
        /// </summary>
        private void tvZimmer_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            DoNodeWork(e.Node);
        }

        /// <summary>
        /// Syncs the form with a clicked node: a ticked root ticks all its units, an occupied unit
        /// loads its buffered or stored values, and a new unit gets defaults or its buffered
        /// values.
        /// </summary>
        private void DoNodeWork(TreeNode tn)
        {
            aktBelegungId = 0;
            // An unticked root changes nothing: its units keep their tick state and the method
            // returns.
            if (tn.Parent == null)
            {
                if (tn.Checked)
                {
                    foreach (TreeNode ctn in tn.Nodes)
                    {
                        // Each unit in turn becomes aktZNS, so after the loop the last unit of the
                        // group is the current one.
                        ctn.Checked = tn.Checked;
                        aktChecked = ctn.Checked;
                        aktZNS = (LBWZimmerNodeStruct)ctn.Tag;
                        // Only the first unit reached while persons is empty gets defaults and is
                        // saved at once; after that tbAnzahl is filled, so the rest either load
                        // their entry or are saved with the form's current values.
                        if (ctn.Checked && tbAnzahl.Text.Length == 0)
                        {
                            LogieStruct logDefault = m_logie.getStdLogie(m_f.getCurrentMandant());
                            ArrangementStruct arrDefault = m_arr.getStd(m_f.getCurrentMandant());
                            LeistungBean lb1 = new LeistungBean(m_db);
                            LeistungStruct l1 = lb1.getLeistung(((LBWZimmerNodeStruct)ctn.Tag).leistungid);
                            ServiceleistungenStruct slStd = m_serviceleistungen.getStdServiceleistung(m_f.getCurrentMandant());

                            tbAnzahl.Text = string.Format("{0}", l1.MaxErw);
                            Util.selectComboBoxValue(cbArrangement, (arrDefault != null ? arrDefault.Id : 0));
                            Util.selectComboBoxValue(cbLogie, (logDefault != null ? logDefault.Id : 0));
                            Util.selectComboBoxValue(cbServiceanteil, (slStd != null ? slStd.Id : 0));
                            Util.selectComboBoxValue(cbPreisgruppe, PreisgruppenBean.getStd(m_db, m_f.getCurrentMandant()));
                            tbPreis.Focus();
                            save2struct();
                        }
                        else if (htBuchungsDaten.ContainsKey(aktZNS.einheitid))
                        {
                            LBWBuchungDatenStruct buDaten = (LBWBuchungDatenStruct)htBuchungsDaten[aktZNS.einheitid];
                            dtpAbreise.Value = buDaten.bis;
                            dtpAnreise.Value = buDaten.von;
                            tbAnzahl.Text = string.Format("{0}", buDaten.personen);
                            tbPreis.Text = string.Format("{0:0.00}", buDaten.preis);
                            cbAutomatischerPreis.Checked = buDaten.bPreisAutomatisch;
                            cbNichtUmbuchen.Checked = buDaten.bNichtUmbuchen;
                            cbMarker.Checked = (buDaten.marker != 0);
                            Util.selectComboBoxValue(cbArrangement, buDaten.arrangementid);
                            Util.selectComboBoxValue(cbLogie, buDaten.logieid);
                            Util.selectComboBoxValue(cbServiceanteil, buDaten.serviceanteilid);
                            Util.selectComboBoxValue(cbPreisgruppe, buDaten.preisgruppeid);
                        }
                        else if (ctn.Checked)
                        {
                            save2struct();
                        }
                    }
                }

                return;
            }

            LBWZimmerNodeStruct zns = (LBWZimmerNodeStruct)tn.Tag;
            aktZNS = (LBWZimmerNodeStruct)tn.Tag;
            aktChecked = tn.Checked;
            labelZiNr.Text = aktZNS.EinheitNummer + ": " + aktZNS.Bezeichnung;
            // An occupied unit is an existing booking; its values come from the buffer if present,
            // otherwise from its first booking position with the price shown as a total.
            if (zns.Belegung != null)
            {

                aktBelegungId = zns.Belegung.Id;
                BuchungposBean bpb = new BuchungposBean(m_db);
                List<BuchungposStruct> bpl = bpb.getBuchungposFromBelegungid(zns.Belegung.Id);
                if (bpl != null && bpl.Count > 0)
                {
                    if (htBuchungsDaten.ContainsKey(aktZNS.einheitid))
                    {
                        LBWBuchungDatenStruct buDaten = (LBWBuchungDatenStruct)htBuchungsDaten[aktZNS.einheitid];
                        dtpAbreise.Value = buDaten.bis;
                        dtpAnreise.Value = buDaten.von;
                        tbAnzahl.Text = string.Format("{0}", buDaten.personen);
                        tbPreis.Text = string.Format("{0:0.00}", buDaten.preis);
                        cbAutomatischerPreis.Checked = buDaten.bPreisAutomatisch;
                        cbNichtUmbuchen.Checked = buDaten.bNichtUmbuchen;
                        cbMarker.Checked = (buDaten.marker != 0);
                        bFilling = true;
                        rbGesamt.Checked = buDaten.preiserfbasis == 0;
                        rbPerson.Checked = buDaten.preiserfbasis == 1;
                        rbPersonTag.Checked = buDaten.preiserfbasis == 2;
                        prevPreisErfValue = buDaten.preiserfbasis;
                        bFilling = false;
                        Util.selectComboBoxValue(cbArrangement, buDaten.arrangementid);
                        Util.selectComboBoxValue(cbLogie, buDaten.logieid);
                        Util.selectComboBoxValue(cbServiceanteil, buDaten.serviceanteilid);
                        Util.selectComboBoxValue(cbPreisgruppe, buDaten.preisgruppeid);

                    }
                    else
                    {
                        tbAnzahl.Text = string.Format("{0}", bpl[0].Anzpers);
                        Util.selectComboBoxValue(cbArrangement, bpl[0].Arrangementid);
                        Util.selectComboBoxValue(cbLogie, bpl[0].Logieid);
                        Util.selectComboBoxValue(cbServiceanteil, bpl[0].Serviceleistungid);
                        Util.selectComboBoxValue(cbPreisgruppe, bpl[0].Preisgruppe);
                        tbPreis.Text = string.Format("{0:0.00}", bpl[0].Gesamtpreis);
                    }
                    // Unticking a booked unit is refused while its first booking position has a
                    // valid registration form: the tick is restored and nothing is saved.
                    if (!tn.Checked)
                    {
                        OmsDatenBean omsb = new OmsDatenBean(m_db);
                        List<OmsDatenStruct> dOms = omsb.getMeldescheinOnBuchposId(bpl[0].Id);
                        if (dOms != null && dOms.Count > 0)
                        {
                            if (dOms[0].Status == Constants.STATUS_GUELTIG)
                            {
                                MessageBox.Show("Bitte zuerst den Meldeschein stornieren!", "Meldeschein vorhanden", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                tn.Checked = true;
                                aktChecked = tn.Checked;
                                return;
                            }
                        }
                        // Saved with aktChecked false, which makes gueltig false so
                        // btnSpeichern_Click cancels this booking.
                        save2struct();
                    }
                    else if (htBuchungsDaten.ContainsKey(aktZNS.einheitid))
                    {
                        // A ticked room is booked again.
                        ((LBWBuchungDatenStruct)htBuchungsDaten[aktZNS.einheitid]).gueltig = true;
                    }
                }
                // Runs after the save above, so the form shows the entry as just written.
                if (htBuchungsDaten.ContainsKey(aktZNS.einheitid))
                {
                    LBWBuchungDatenStruct buDaten = (LBWBuchungDatenStruct)htBuchungsDaten[aktZNS.einheitid];
                    dtpAbreise.Value = buDaten.bis;
                    dtpAnreise.Value = buDaten.von;
                    tbAnzahl.Text = string.Format("{0}", buDaten.personen);
                    tbPreis.Text = string.Format("{0:0.00}", buDaten.preis);
                    cbAutomatischerPreis.Checked = buDaten.bPreisAutomatisch;
                    cbNichtUmbuchen.Checked = buDaten.bNichtUmbuchen;
                    cbMarker.Checked = (buDaten.marker != 0);
                    bFilling = true;
                    rbGesamt.Checked = buDaten.preiserfbasis == 0;
                    rbPerson.Checked = buDaten.preiserfbasis == 1;
                    rbPersonTag.Checked = buDaten.preiserfbasis == 2;
                    prevPreisErfValue = buDaten.preiserfbasis;
                    bFilling = false;
                    Util.selectComboBoxValue(cbArrangement, buDaten.arrangementid);
                    Util.selectComboBoxValue(cbLogie, buDaten.logieid);
                    Util.selectComboBoxValue(cbServiceanteil, buDaten.serviceanteilid);
                    Util.selectComboBoxValue(cbPreisgruppe, buDaten.preisgruppeid);
                }

            }
            else
            {
                // A newly ticked free unit with empty persons gets defaults, but no entry is
                // written here; the next Leave or Click handler writes it through save2struct.
                if (tn.Checked && tbAnzahl.Text.Length == 0)
                {
                    LogieStruct logDefault = m_logie.getStdLogie(m_f.getCurrentMandant());
                    ArrangementStruct arrDefault = m_arr.getStd(m_f.getCurrentMandant());
                    LeistungBean lb1 = new LeistungBean(m_db);
                    LeistungStruct l1 = lb1.getLeistung(zns.leistungid);
                    ServiceleistungenStruct slStd = m_serviceleistungen.getStdServiceleistung(m_f.getCurrentMandant());

                    tbAnzahl.Text = string.Format("{0}", l1.MaxErw);
                    Util.selectComboBoxValue(cbArrangement, (arrDefault != null ? arrDefault.Id : 0));
                    Util.selectComboBoxValue(cbLogie, (logDefault != null ? logDefault.Id : 0));
                    Util.selectComboBoxValue(cbServiceanteil, (slStd != null ? slStd.Id : 0));
                    Util.selectComboBoxValue(cbPreisgruppe, PreisgruppenBean.getStd(m_db, m_f.getCurrentMandant()));
                    tbPreis.Focus();
                }
                else if (htBuchungsDaten.ContainsKey(aktZNS.einheitid))
                {
                    LBWBuchungDatenStruct buDaten = (LBWBuchungDatenStruct)htBuchungsDaten[aktZNS.einheitid];
                    dtpAbreise.Value = buDaten.bis;
                    dtpAnreise.Value = buDaten.von;
                    tbAnzahl.Text = string.Format("{0}", buDaten.personen);
                    tbPreis.Text = string.Format("{0:0.00}", buDaten.preis);
                    cbAutomatischerPreis.Checked = buDaten.bPreisAutomatisch;
                    cbNichtUmbuchen.Checked = buDaten.bNichtUmbuchen;
                    cbMarker.Checked = (buDaten.marker != 0);
                    bFilling = true;
                    rbGesamt.Checked = buDaten.preiserfbasis == 0;
                    rbPerson.Checked = buDaten.preiserfbasis == 1;
                    rbPersonTag.Checked = buDaten.preiserfbasis == 2;
                    prevPreisErfValue = buDaten.preiserfbasis;
                    bFilling = false;
                    Util.selectComboBoxValue(cbArrangement, buDaten.arrangementid);
                    Util.selectComboBoxValue(cbLogie, buDaten.logieid);
                    Util.selectComboBoxValue(cbServiceanteil, buDaten.serviceanteilid);
                    Util.selectComboBoxValue(cbPreisgruppe, buDaten.preisgruppeid);
                }
                else if (aktChecked)
                {
                    save2struct();
                }
            }
        }

        /// <summary>
        /// Manual price entry and the price-basis radio buttons are usable only while automatic
        /// pricing is off.
        /// </summary>
        private void cbAutomatischerPreis_CheckedChanged(object sender, System.EventArgs e)
        {
            tbPreis.Enabled = !cbAutomatischerPreis.Checked;
            if (tbPreis.Enabled)
            {
                rbGesamt.Visible = true;
                rbPerson.Visible = true;
                rbPersonTag.Visible = true;
            }
            else
            {
                rbGesamt.Visible = false;
                rbPerson.Visible = false;
                rbPersonTag.Visible = false;
            }
        }

        /// <summary>
        /// Turns the buffer into bookings: new ticked units are inserted, ticked booked units
        /// updated and unticked booked units cancelled; the dialog closes only if at least one
        /// entry was counted.
        /// </summary>
        private void btnSpeichern_Click(object sender, System.EventArgs e)
        {
            try
            {
                int anzGueltig = 0;
                foreach (DictionaryEntry de in htBuchungsDaten)
                {
                    LBWBuchungDatenStruct buDat = (LBWBuchungDatenStruct)de.Value;
                    if (buDat.gueltig)
                    {
                        anzGueltig++;
                    }
                    // The buffered price is scaled to a total in place; for example, 20 per person
                    // and day, 2 persons, arrival on the 1st and departure on the 3rd gives a
                    // difference of 2 days, plus 1 makes 3, so 20*2*3=120.
                    if (buDat.preiserfbasis == 1)
                    {
                        buDat.preis = buDat.preis * buDat.personen;
                    }
                    else
                    {
                        if (buDat.preiserfbasis == 2)
                        {
                            // Days counts whole days only, so the time of day in the pickers can
                            // lower the count by one.
                            buDat.preis = buDat.preis * buDat.personen * (buDat.bis.Subtract(buDat.von).Days + 1);
                        }
                    }
                    LBWZimmerNodeStruct zns = buDat.zns;
                    // A unit without an occupancy was free when the tree was built; unticked free
                    // units are skipped without any database work.
                    if (zns.Belegung == null)
                    {
                        if (buDat.gueltig)
                        {
                            try
                            {

                                // The first new booking without a group draws a group id; every
                                // later insert in this loop reuses it.
                                if (m_dGruppeId == 0)
                                {
                                    SequenceBean sb1 = new SequenceBean(m_db);
                                    m_dGruppeId = sb1.getNextSeq(m_f.getCurrentMandant(), "gruppeid", m_f.settings.einst.workstationid, m_f.m_userinfo.Id, 0);
                                }
                                int bid = m_lb.insertBuchung(m_dGruppeId, zns.einheitid,
                                    buDat.von, buDat.bis,
                                    buDat.personen,
                                    buDat.arrangementid, buDat.logieid, buDat.serviceanteilid, buDat.preisgruppeid,
                                    string.Format("{0:0.00}", buDat.preis),
                                    buDat.bPreisAutomatisch, buDat.bNichtUmbuchen, buDat.marker);
                                m_lb.calcPreis(bid, true);
                                // anzGueltig is a running count here, so the occupancy that insertBuchung
                                // wrote for the first new booking is handed back through NewCreatedBelegungid.
                                if (anzGueltig == 1)
                                {
                                    m_lb.NewCreatedBelegungid = m_bpb.getBuchungpos(bid).Belegungid;


                                }
                            }
                            catch (FormatException)
                            {
                                // ignore
                            }
                        }
                    }
                    else
                    {
                        if (buDat.gueltig)
                        {
                            m_lb.updateBuchung(zns.Belegung.Id, m_dGruppeId, zns.einheitid,
                                buDat.von, buDat.bis,
                                buDat.personen,
                                buDat.arrangementid, buDat.logieid, buDat.serviceanteilid, buDat.preisgruppeid,
                                string.Format("{0:0.00}", buDat.preis),
                                buDat.bPreisAutomatisch, buDat.bNichtUmbuchen, buDat.marker);
                        }
                        else
                        {
                            // A cancellation counts as a handled unit, so saving only
                            // cancellations still closes the dialog.
                            anzGueltig++;
                            BuchungposBean bpb = new BuchungposBean(m_db);
                            List<BuchungposStruct> bpl = bpb.getBuchungposFromBelegungid(buDat.belegungid);
                            if (bpl != null && bpl.Count > 0)
                            {
                                OmsDatenBean omsb = new OmsDatenBean(m_db);
                                List < OmsDatenStruct > dOms = omsb.getMeldescheinOnBuchposId(bpl[0].Id);
                                if (dOms != null && dOms.Count > 0)
                                {
                                    if (dOms[0].Status == Constants.STATUS_GUELTIG)
                                    {
                                        MessageBox.Show("Bitte zuerst den Meldeschein stornieren!", "Meldeschein vorhanden", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                        // With a valid registration form this unit is left
                                        // untouched and the loop moves on to the next entry.
                                        continue;
                                    }
                                }
                                BuchungposStruct bps = bpb.getBuchungpos(bpl[0].Id);
                                List<BuchungposStruct> bposl = bpb.getBuchungposFromBelegungid(bps.Belegungid);
                                // The occupancy row is deleted only when this booking position is
                                // its sole one.
                                if (bposl.Count == 1 && bposl[0].Id == bps.Id)
                                {
                                    BelegungenBean bb = new BelegungenBean(m_db);
                                    bb.delete(bposl[0].Belegungid);
                                }
                                bps.Status = 1;
                                bpb.save(bps, bps.Id);
                                m_lb.deleteBuchung(zns.Belegung.Id);

                            }
                        }
                    }
                }
                // With nothing counted, neither ticked units nor cancellations, the message is
                // shown instead of closing.
                if (anzGueltig == 0)
                {
                    MessageBox.Show("Sie haben keine Leistungseinheiten ausgewählt!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    Close();
                }
            }
            catch (FormatException)
            {
                MessageBox.Show("Es wurden ungültige Werte angegeben, bitte korrigieren!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Shared Leave handler for both date pickers, persons, price and the four combos, so
        /// leaving any of them writes the form into the current unit's entry.
        /// </summary>
        private void tbAnzahl_Leave(object sender, EventArgs e)
        {
            save2struct();
        }

        /// <summary>
        /// Also handles clicks on cbNichtUmbuchen.
        /// </summary>
        private void cbAutomatischerPreis_Click(object sender, System.EventArgs e)
        {
            save2struct();
        }

        /// <summary>
        /// Lists every ticked unit except the selected one as candidates for the bulk change; it
        /// depends on a selected node and is called only from AfterSelect.
        /// </summary>
        private void fillSammelaenderung()
        {
            clbSammelaenderung.Items.Clear();
            foreach (TreeNode tnt in tvZimmer.Nodes)
            {
                if (tnt.Parent == null)
                {
                    foreach (TreeNode ctn in tnt.Nodes)
                    {
                        // Nodes are compared by label text, so any unit whose label equals the
                        // selected node's label is left out too.
                        if (ctn.Checked && !tvZimmer.SelectedNode.Text.Equals(ctn.Text))
                        {
                            clbSammelaenderung.Items.Add(new ComboValue(ctn.Text, ctn.Tag));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies all form values, dates included, into the entry of each unit checked in the list.
        /// </summary>
        private void btnSammelaenderungSetzen_Click(object sender, EventArgs e)
        {
            foreach (ComboValue cv in clbSammelaenderung.CheckedItems)
            {
                save2struct((LBWZimmerNodeStruct)cv.oValue);
            }
        }

        private void cbMarker_Click(object sender, EventArgs e)
        {
            save2struct();
        }

        /// <summary>
        /// Converts the shown price to per person: from a total of 100.00 with 4 persons it becomes
        /// 25.00; from 20.00 per person and day over 3 counted days it becomes 60.00.
        /// </summary>
        private void rbPerson_CheckedChanged(object sender, EventArgs e)
        {
            if (bFilling || prevPreisErfValue == 1)
            {
                return;
            }

            try
            {
                if (prevPreisErfValue == 0)
                {
                    tbPreis.Text = string.Format("{0:0.00}", double.Parse(tbPreis.Text) / int.Parse(tbAnzahl.Text));
                }
                else if (prevPreisErfValue == 2)
                {
                    int iTage = dtpAbreise.Value.Subtract(dtpAnreise.Value).Days + 1;
                    // Days plus 1 is 0 only when departure lies one day before arrival; that case
                    // is treated as 1 day instead.
                    if (iTage == 0)
                    {
                        iTage = 1;
                    }
                    tbPreis.Text = string.Format("{0:0.00}", double.Parse(tbPreis.Text) * iTage);
                }
                prevPreisErfValue = 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Converts the shown price to per person and day: a total of 300.00 with 2 persons and 3
        /// counted days becomes 50.00; 60.00 per person over 3 days becomes 20.00.
        /// </summary>
        private void rbPersonTag_CheckedChanged(object sender, EventArgs e)
        {
            if (bFilling || prevPreisErfValue == 2)
            {
                return;
            }

            try
            {
                if (prevPreisErfValue == 0)
                {
                    int iTage = dtpAbreise.Value.Subtract(dtpAnreise.Value).Days + 1;
                    if (iTage == 0)
                    {
                        iTage = 1;
                    }
                    tbPreis.Text = string.Format("{0:0.00}", double.Parse(tbPreis.Text) / int.Parse(tbAnzahl.Text) / iTage);
                }
                else if (prevPreisErfValue == 1)
                {
                    int iTage = dtpAbreise.Value.Subtract(dtpAnreise.Value).Days + 1;
                    if (iTage == 0)
                    {
                        iTage = 1;
                    }
                    tbPreis.Text = string.Format("{0:0.00}", double.Parse(tbPreis.Text) / iTage);
                }
                prevPreisErfValue = 2;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Converts the shown price back to a total: 25.00 per person with 4 persons becomes
        /// 100.00; 50.00 per person and day with 2 persons and 3 days becomes 300.00.
        /// </summary>
        private void rbGesamt_CheckedChanged(object sender, EventArgs e)
        {
            if (bFilling || prevPreisErfValue == 0)
            {
                return;
            }

            try
            {
                if (prevPreisErfValue == 1)
                {
                    tbPreis.Text = string.Format("{0:0.00}", double.Parse(tbPreis.Text) * int.Parse(tbAnzahl.Text));

                }
                else if (prevPreisErfValue == 2)
                {
                    int iTage = dtpAbreise.Value.Subtract(dtpAnreise.Value).Days + 1;
                    if (iTage == 0)
                    {
                        iTage = 1;
                    }
                    tbPreis.Text = string.Format("{0:0.00}", double.Parse(tbPreis.Text) * int.Parse(tbAnzahl.Text) * iTage);

                }
                prevPreisErfValue = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeistungBuchenWizard));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tvZimmer = new System.Windows.Forms.TreeView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnExpandAll = new System.Windows.Forms.ToolStripButton();
            this.tsbtnCollapseAll = new System.Windows.Forms.ToolStripButton();
            this.rbPersonTag = new System.Windows.Forms.RadioButton();
            this.rbPerson = new System.Windows.Forms.RadioButton();
            this.rbGesamt = new System.Windows.Forms.RadioButton();
            this.cbMarker = new System.Windows.Forms.CheckBox();
            this.btnSammelaenderungSetzen = new System.Windows.Forms.Button();
            this.clbSammelaenderung = new System.Windows.Forms.CheckedListBox();
            this.labelSammelaenderung = new System.Windows.Forms.Label();
            this.labelZiNr = new System.Windows.Forms.Label();
            this.dtpAbreise = new System.Windows.Forms.DateTimePicker();
            this.tbBesonderheit = new System.Windows.Forms.TextBox();
            this.dtpAnreise = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tbPreis = new System.Windows.Forms.TextBox();
            this.cbServiceanteil = new System.Windows.Forms.ComboBox();
            this.cbPreisgruppe = new System.Windows.Forms.ComboBox();
            this.cbLogie = new System.Windows.Forms.ComboBox();
            this.cbArrangement = new System.Windows.Forms.ComboBox();
            this.tbAnzahl = new System.Windows.Forms.TextBox();
            this.cbNichtUmbuchen = new System.Windows.Forms.CheckBox();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.cbAutomatischerPreis = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tvZimmer);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.rbPersonTag);
            this.splitContainer1.Panel2.Controls.Add(this.rbPerson);
            this.splitContainer1.Panel2.Controls.Add(this.rbGesamt);
            this.splitContainer1.Panel2.Controls.Add(this.cbMarker);
            this.splitContainer1.Panel2.Controls.Add(this.btnSammelaenderungSetzen);
            this.splitContainer1.Panel2.Controls.Add(this.clbSammelaenderung);
            this.splitContainer1.Panel2.Controls.Add(this.labelSammelaenderung);
            this.splitContainer1.Panel2.Controls.Add(this.labelZiNr);
            this.splitContainer1.Panel2.Controls.Add(this.dtpAbreise);
            this.splitContainer1.Panel2.Controls.Add(this.tbBesonderheit);
            this.splitContainer1.Panel2.Controls.Add(this.dtpAnreise);
            this.splitContainer1.Panel2.Controls.Add(this.label7);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.label8);
            this.splitContainer1.Panel2.Controls.Add(this.tbPreis);
            this.splitContainer1.Panel2.Controls.Add(this.cbServiceanteil);
            this.splitContainer1.Panel2.Controls.Add(this.cbPreisgruppe);
            this.splitContainer1.Panel2.Controls.Add(this.cbLogie);
            this.splitContainer1.Panel2.Controls.Add(this.cbArrangement);
            this.splitContainer1.Panel2.Controls.Add(this.tbAnzahl);
            this.splitContainer1.Panel2.Controls.Add(this.cbNichtUmbuchen);
            this.splitContainer1.Panel2.Controls.Add(this.btnSpeichern);
            this.splitContainer1.Panel2.Controls.Add(this.cbAutomatischerPreis);
            this.splitContainer1.Panel2.Controls.Add(this.label6);
            this.splitContainer1.Panel2.Controls.Add(this.label5);
            this.splitContainer1.Panel2.Controls.Add(this.label4);
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Size = new System.Drawing.Size(911, 665);
            this.splitContainer1.SplitterDistance = 305;
            this.splitContainer1.TabIndex = 0;
            // 
            // tvZimmer
            // 
            this.tvZimmer.CheckBoxes = true;
            this.tvZimmer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvZimmer.FullRowSelect = true;
            this.tvZimmer.Location = new System.Drawing.Point(0, 25);
            this.tvZimmer.Name = "tvZimmer";
            this.tvZimmer.Size = new System.Drawing.Size(305, 640);
            this.tvZimmer.TabIndex = 2;
            this.tvZimmer.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvZimmer_AfterSelect);
            this.tvZimmer.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvZimmer_NodeMouseClick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnExpandAll,
            this.tsbtnCollapseAll});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(305, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnExpandAll
            // 
            this.tsbtnExpandAll.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnExpandAll.Image")));
            this.tsbtnExpandAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnExpandAll.Name = "tsbtnExpandAll";
            this.tsbtnExpandAll.Size = new System.Drawing.Size(109, 22);
            this.tsbtnExpandAll.Text = "Alle aufklappen";
            this.tsbtnExpandAll.Click += new System.EventHandler(this.tsbtnExpandAll_Click);
            // 
            // tsbtnCollapseAll
            // 
            this.tsbtnCollapseAll.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnCollapseAll.Image")));
            this.tsbtnCollapseAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnCollapseAll.Name = "tsbtnCollapseAll";
            this.tsbtnCollapseAll.Size = new System.Drawing.Size(104, 22);
            this.tsbtnCollapseAll.Text = "Alle zuklappen";
            this.tsbtnCollapseAll.Click += new System.EventHandler(this.tsbtnCollapseAll_Click);
            // 
            // rbPersonTag
            // 
            this.rbPersonTag.AutoSize = true;
            this.rbPersonTag.Location = new System.Drawing.Point(412, 150);
            this.rbPersonTag.Name = "rbPersonTag";
            this.rbPersonTag.Size = new System.Drawing.Size(92, 21);
            this.rbPersonTag.TabIndex = 55;
            this.rbPersonTag.Text = "Person/Tag";
            this.rbPersonTag.UseVisualStyleBackColor = true;
            this.rbPersonTag.CheckedChanged += new System.EventHandler(this.rbPersonTag_CheckedChanged);
            // 
            // rbPerson
            // 
            this.rbPerson.AutoSize = true;
            this.rbPerson.Location = new System.Drawing.Point(318, 150);
            this.rbPerson.Name = "rbPerson";
            this.rbPerson.Size = new System.Drawing.Size(91, 21);
            this.rbPerson.TabIndex = 54;
            this.rbPerson.Text = "pro Person";
            this.rbPerson.UseVisualStyleBackColor = true;
            this.rbPerson.CheckedChanged += new System.EventHandler(this.rbPerson_CheckedChanged);
            // 
            // rbGesamt
            // 
            this.rbGesamt.AutoSize = true;
            this.rbGesamt.Checked = true;
            this.rbGesamt.Location = new System.Drawing.Point(241, 150);
            this.rbGesamt.Name = "rbGesamt";
            this.rbGesamt.Size = new System.Drawing.Size(70, 21);
            this.rbGesamt.TabIndex = 53;
            this.rbGesamt.TabStop = true;
            this.rbGesamt.Text = "Gesamt";
            this.rbGesamt.UseVisualStyleBackColor = true;
            this.rbGesamt.CheckedChanged += new System.EventHandler(this.rbGesamt_CheckedChanged);
            // 
            // cbMarker
            // 
            this.cbMarker.AutoSize = true;
            this.cbMarker.Location = new System.Drawing.Point(438, 266);
            this.cbMarker.Name = "cbMarker";
            this.cbMarker.Size = new System.Drawing.Size(110, 21);
            this.cbMarker.TabIndex = 52;
            this.cbMarker.Text = "Marker setzen";
            this.cbMarker.UseVisualStyleBackColor = true;
            this.cbMarker.Click += new System.EventHandler(this.cbMarker_Click);
            // 
            // btnSammelaenderungSetzen
            // 
            this.btnSammelaenderungSetzen.Location = new System.Drawing.Point(33, 626);
            this.btnSammelaenderungSetzen.Name = "btnSammelaenderungSetzen";
            this.btnSammelaenderungSetzen.Size = new System.Drawing.Size(306, 27);
            this.btnSammelaenderungSetzen.TabIndex = 51;
            this.btnSammelaenderungSetzen.Text = "Werte bei selektieren Einheiten übernehmen";
            this.btnSammelaenderungSetzen.UseVisualStyleBackColor = true;
            this.btnSammelaenderungSetzen.Click += new System.EventHandler(this.btnSammelaenderungSetzen_Click);
            // 
            // clbSammelaenderung
            // 
            this.clbSammelaenderung.FormattingEnabled = true;
            this.clbSammelaenderung.Location = new System.Drawing.Point(33, 508);
            this.clbSammelaenderung.Name = "clbSammelaenderung";
            this.clbSammelaenderung.Size = new System.Drawing.Size(306, 104);
            this.clbSammelaenderung.TabIndex = 50;
            // 
            // labelSammelaenderung
            // 
            this.labelSammelaenderung.AutoSize = true;
            this.labelSammelaenderung.Location = new System.Drawing.Point(31, 488);
            this.labelSammelaenderung.Name = "labelSammelaenderung";
            this.labelSammelaenderung.Size = new System.Drawing.Size(113, 17);
            this.labelSammelaenderung.TabIndex = 49;
            this.labelSammelaenderung.Text = "Sammeländerung:";
            // 
            // labelZiNr
            // 
            this.labelZiNr.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelZiNr.Location = new System.Drawing.Point(38, 66);
            this.labelZiNr.Name = "labelZiNr";
            this.labelZiNr.Size = new System.Drawing.Size(301, 20);
            this.labelZiNr.TabIndex = 48;
            this.labelZiNr.Text = "<...>";
            // 
            // dtpAbreise
            // 
            this.dtpAbreise.Location = new System.Drawing.Point(308, 28);
            this.dtpAbreise.Name = "dtpAbreise";
            this.dtpAbreise.Size = new System.Drawing.Size(253, 25);
            this.dtpAbreise.TabIndex = 17;
            this.dtpAbreise.Leave += new System.EventHandler(this.tbAnzahl_Leave);
            // 
            // tbBesonderheit
            // 
            this.tbBesonderheit.Location = new System.Drawing.Point(33, 321);
            this.tbBesonderheit.Multiline = true;
            this.tbBesonderheit.Name = "tbBesonderheit";
            this.tbBesonderheit.Size = new System.Drawing.Size(524, 147);
            this.tbBesonderheit.TabIndex = 47;
            // 
            // dtpAnreise
            // 
            this.dtpAnreise.Location = new System.Drawing.Point(38, 28);
            this.dtpAnreise.Name = "dtpAnreise";
            this.dtpAnreise.Size = new System.Drawing.Size(253, 25);
            this.dtpAnreise.TabIndex = 16;
            this.dtpAnreise.Leave += new System.EventHandler(this.tbAnzahl_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(305, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 17);
            this.label7.TabIndex = 15;
            this.label7.Text = "Abreise";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(31, 298);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 17);
            this.label2.TabIndex = 46;
            this.label2.Text = "Besonderheit:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(37, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(51, 17);
            this.label8.TabIndex = 14;
            this.label8.Text = "Anreise";
            // 
            // tbPreis
            // 
            this.tbPreis.Location = new System.Drawing.Point(151, 148);
            this.tbPreis.MaxLength = 255;
            this.tbPreis.Name = "tbPreis";
            this.tbPreis.Size = new System.Drawing.Size(78, 25);
            this.tbPreis.TabIndex = 45;
            this.tbPreis.Leave += new System.EventHandler(this.tbAnzahl_Leave);
            // 
            // cbServiceanteil
            // 
            this.cbServiceanteil.FormattingEnabled = true;
            this.cbServiceanteil.Location = new System.Drawing.Point(151, 225);
            this.cbServiceanteil.Name = "cbServiceanteil";
            this.cbServiceanteil.Size = new System.Drawing.Size(94, 25);
            this.cbServiceanteil.TabIndex = 43;
            this.cbServiceanteil.Leave += new System.EventHandler(this.tbAnzahl_Leave);
            // 
            // cbPreisgruppe
            // 
            this.cbPreisgruppe.FormattingEnabled = true;
            this.cbPreisgruppe.Location = new System.Drawing.Point(151, 259);
            this.cbPreisgruppe.Name = "cbPreisgruppe";
            this.cbPreisgruppe.Size = new System.Drawing.Size(94, 25);
            this.cbPreisgruppe.TabIndex = 44;
            this.cbPreisgruppe.Leave += new System.EventHandler(this.tbAnzahl_Leave);
            // 
            // cbLogie
            // 
            this.cbLogie.FormattingEnabled = true;
            this.cbLogie.Location = new System.Drawing.Point(151, 189);
            this.cbLogie.Name = "cbLogie";
            this.cbLogie.Size = new System.Drawing.Size(47, 25);
            this.cbLogie.TabIndex = 42;
            this.cbLogie.Leave += new System.EventHandler(this.tbAnzahl_Leave);
            // 
            // cbArrangement
            // 
            this.cbArrangement.FormattingEnabled = true;
            this.cbArrangement.Location = new System.Drawing.Point(193, 98);
            this.cbArrangement.Name = "cbArrangement";
            this.cbArrangement.Size = new System.Drawing.Size(146, 25);
            this.cbArrangement.TabIndex = 41;
            this.cbArrangement.Leave += new System.EventHandler(this.tbAnzahl_Leave);
            // 
            // tbAnzahl
            // 
            this.tbAnzahl.Location = new System.Drawing.Point(151, 99);
            this.tbAnzahl.MaxLength = 255;
            this.tbAnzahl.Name = "tbAnzahl";
            this.tbAnzahl.Size = new System.Drawing.Size(36, 25);
            this.tbAnzahl.TabIndex = 40;
            this.tbAnzahl.Leave += new System.EventHandler(this.tbAnzahl_Leave);
            // 
            // cbNichtUmbuchen
            // 
            this.cbNichtUmbuchen.AutoSize = true;
            this.cbNichtUmbuchen.Location = new System.Drawing.Point(438, 293);
            this.cbNichtUmbuchen.Name = "cbNichtUmbuchen";
            this.cbNichtUmbuchen.Size = new System.Drawing.Size(118, 21);
            this.cbNichtUmbuchen.TabIndex = 8;
            this.cbNichtUmbuchen.Text = "nicht umbuchen";
            this.cbNichtUmbuchen.UseVisualStyleBackColor = true;
            this.cbNichtUmbuchen.Click += new System.EventHandler(this.cbAutomatischerPreis_Click);
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSpeichern.Location = new System.Drawing.Point(408, 601);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(149, 51);
            this.btnSpeichern.TabIndex = 7;
            this.btnSpeichern.Text = "&Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // cbAutomatischerPreis
            // 
            this.cbAutomatischerPreis.AutoSize = true;
            this.cbAutomatischerPreis.Location = new System.Drawing.Point(361, 100);
            this.cbAutomatischerPreis.Name = "cbAutomatischerPreis";
            this.cbAutomatischerPreis.Size = new System.Drawing.Size(194, 21);
            this.cbAutomatischerPreis.TabIndex = 6;
            this.cbAutomatischerPreis.Text = "Preis automatisch berechnen";
            this.cbAutomatischerPreis.UseVisualStyleBackColor = true;
            this.cbAutomatischerPreis.CheckedChanged += new System.EventHandler(this.cbAutomatischerPreis_CheckedChanged);
            this.cbAutomatischerPreis.Click += new System.EventHandler(this.cbAutomatischerPreis_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(59, 262);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 17);
            this.label6.TabIndex = 5;
            this.label6.Text = "Preisgruppe:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(55, 228);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 17);
            this.label5.TabIndex = 4;
            this.label5.Text = "Serviceanteil:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(61, 192);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 17);
            this.label4.TabIndex = 3;
            this.label4.Text = "Verpflegung:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(73, 101);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "Personen:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(98, 152);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Preis:";
            // 
            // LeistungBuchenWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(911, 665);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "LeistungBuchenWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Leistungen buchen - Assistent";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }

}
