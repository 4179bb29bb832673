/*
 * Dialog for entering a price made of several account lines (detail rows) and storing it for one
 * or more services, periods, night counts and person counts. The constructor fills the selection
 * lists from the database beans, mostly keyed by the Mandant selected in the main form, and loads
 * the stored detail rows when a price id greater than zero is given. Rows are edited in place: a
 * double-click lays an account combo box, a price box and save/delete buttons over the clicked
 * row, and saving replaces that row and recomputes the total label. The toolbar save button
 * expands the chosen ranges into one price record per service, period, night count and person
 * count, first creating empty records where none exist, then writing each with its details, and
 * closes the form. bDirty links the row edits to the warning shown on closing.
 */
using DatabaseHandling;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace myAccomodation
{
    public partial class PreisDetails : TXTextControl.Windows.Forms.Ribbon.RibbonForm
    {
        private MainForm m_f;
        private database m_db;
        private LeistungBean m_lb;
        private PreisgruppenBean m_pg;
        private ArrangementBean m_arr;
        private MandantenBean m_mandanten;
        private KontenBean m_konto;
        private PreisBean m_preis;
        private List<PreisStruct> psList = new List<PreisStruct>();
        private PreisdetailBean m_preisdetail;
        private LogieBean m_logiebean;
        private SaisonenBean m_saison;
        private SaisonzeitraeumeBean m_zeitraum;
        /// <summary>
        /// Set by every click on the row save button and cleared only inside the toolbar save loop;
        /// FormClosing asks for confirmation while it is true.
        /// </summary>
        bool bDirty;
        /// <summary>
        /// Id of the price opened in the dialog; detail rows are loaded only when it is greater
        /// than zero, and the arrangement refresh only runs when it resolves to a stored price.
        /// </summary>
        private int m_dPreisId;
        /// <summary>
        /// Row currently being edited through the overlay controls; save and delete remove exactly
        /// this item from the list.
        /// </summary>
        private ListViewItem m_currentItem;
        /// <summary>
        /// True while tbPreis holds a value filled in from the Logie lookup rather than typed; it
        /// decides whether a failed lookup may clear the box.
        /// </summary>
        bool bAutowert;

        public PreisDetails(MainForm f, database db, int dLeistungId, int dPreisId, int dAufenthaltsdauer)
        {
            InitializeComponent();

            m_f = f;
            m_db = db;
            m_lb = new LeistungBean(m_db);
            m_pg = new PreisgruppenBean(m_db);
            m_arr = new ArrangementBean(m_db);
            m_mandanten = new MandantenBean(m_db, m_f.m_userinfo);
            m_konto = new KontenBean(m_db);
            m_preis = new PreisBean(m_db);
            m_logiebean = new LogieBean(m_db);
            m_preisdetail = new PreisdetailBean(m_db);
            m_saison = new SaisonenBean(m_db);
            m_zeitraum = new SaisonzeitraeumeBean(m_db);


            this.m_dPreisId = dPreisId;

            // A null result makes this a new price: the period is set to run 365 days from the
            // start picker's value, and an "Übernachtung" row is inserted at the top.
            PreisStruct ps = m_preis.getPreis(dPreisId);
            if (ps != null)
            {
                dtpVon.Value = ps.Von;
                dtpBis.Value = ps.Bis;
            }
            else
            {
                dtpBis.Value = dtpVon.Value.AddDays(365);
                addRow(true);
            }

            // The stay length presets both ends of the night range; initMaskControls resets it to
            // 1 for services that are not overnight stays, and FillPreisdetails overwrites it with
            // the stored count.
            tbAnzNaechteVon.Text = string.Format("{0}", dAufenthaltsdauer);
            tbAnzNaechteBis.Text = string.Format("{0}", dAufenthaltsdauer);
            cbArrangement.ValueMember = "Value";
            cbArrangement.DisplayMember = "Bezeichnung";
            cbKonten.ValueMember = "Value";
            cbKonten.DisplayMember = "Bezeichnung";
            cbPreisgruppe.ValueMember = "Value";
            cbPreisgruppe.DisplayMember = "Bezeichnung";
            tscbLeistungen.ComboBox.ValueMember = "Value";
            tscbLeistungen.ComboBox.DisplayMember = "Bezeichnung";
            tscbMandanten.ComboBox.ValueMember = "Value";
            tscbMandanten.ComboBox.DisplayMember = "Bezeichnung";
            cbSaisonauswahl.ValueMember = "Value";
            cbSaisonauswahl.DisplayMember = "Bezeichnung";

            // The local Mandant combo starts at the Mandant chosen in the main form. The lists
            // below are read for that main-form Mandant, while the local combo only supplies the
            // Mandant id when saving.
            m_f.fillMandanten(tscbMandanten, ((ComboValue)m_f.tscbMandanten.SelectedItem).Value);
            // Selecting the given service here already raises tscbLeistungen_SelectedIndexChanged,
            // which configures the mask before the other lists are filled; the explicit
            // initMaskControls call below repeats it with the same flag.
            fillLeistungAuswahl(dLeistungId);
            bool bIsUebLeistung = Util.isUebLeistungOnId(m_db, dLeistungId);
            fillPreisgruppenAuswahl((ps != null) ? ps.Preisgruppeid : 0);
            fillArrangementAuswahl((ps != null) ? ps.Arrangementid : 0, bIsUebLeistung);
            fillKontenauswahl();
            fillSaisonen();


            labelGesamtpreis.Text = "";
            initMaskControls(bIsUebLeistung);
            // Runs after every list is filled so its checks see the loaded item counts; it only
            // warns and does not stop the dialog from opening.
            checkExistingStammdaten();

            if (m_dPreisId > 0)
                FillPreisdetails();
        }

        /// <summary>
        /// Services that are not overnight stays are priced per use: person and night ranges are
        /// locked to 1 and both multiplier boxes are checked, so the saved amount equals the
        /// entered amount (amount × 1 × 1). Overnight stays unlock the ranges; both branches leave
        /// "Preis pro Nacht" checked.
        /// </summary>
        private void initMaskControls(bool bIsUebLeistung)
        {
            if (!bIsUebLeistung)
            {
                this.cbPreisProPerson.Text = "Preis pro Nutzung";
                this.cbPreisProPerson.Enabled = false;
                this.cbPreisProPerson.Checked = true;
                this.labelPersonen.Text = "Nutzungen:";
                this.tbAnzPersVon.Enabled = false;
                this.tbAnzPersBis.Enabled = false;

                this.tbAnzPersVon.Text = "1";
                this.tbAnzPersBis.Text = "1";
                this.tbAnzNaechteVon.Enabled = false;
                this.tbAnzNaechteBis.Enabled = false;
                this.tbAnzNaechteVon.Text = "1";
                this.tbAnzNaechteBis.Text = "1";
                this.cbPreisProTag.Enabled = false;
                this.cbPreisProTag.Checked = true;
                // Extra services are unchecked, so saving a per-use price writes only the service
                // selected in the toolbar.
                this.clbZusLeistungen.Enabled = false;
                for (int i = 0; i < this.clbZusLeistungen.Items.Count; i++)
                    this.clbZusLeistungen.SetItemChecked(i, false);


            }
            else
            {
                this.cbPreisProPerson.Text = "Preis pro Person";
                this.cbPreisProPerson.Enabled = true;
                this.labelPersonen.Text = "Personen:";
                this.tbAnzPersVon.Enabled = true;
                this.tbAnzPersBis.Enabled = true;
                this.tbAnzNaechteVon.Enabled = true;
                this.tbAnzNaechteBis.Enabled = true;
                cbPreisProTag.Enabled = true;
                cbPreisProTag.Checked = true;
                this.clbZusLeistungen.Enabled = true;

            }
        }

        /// <summary>
        /// Reports only the first empty master-data list, checked in the order Mandant, service,
        /// price group, arrangement.
        /// </summary>
        private void checkExistingStammdaten()
        {
            if(this.tscbMandanten.Items.Count == 0)
            {
                MessageBox.Show("Achtung, Sie müssen erst einen Mandanten anlegen!", "Stammdaten-Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            else if (this.tscbLeistungen.Items.Count == 0)
            {
                MessageBox.Show("Achtung, Sie müssen erst in den Mandatenstammdaten mindestens eine Leistung erfassen!", "Stammdaten-Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            else if (this.cbPreisgruppe.Items.Count == 0)
            {
                MessageBox.Show("Achtung, Sie müssen erst in den Mandatenstammdaten mindestens eine Preisgruppe erfassen!", "Stammdaten-Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            else if (this.cbArrangement.Items.Count == 0)
            {
                MessageBox.Show("Achtung, Sie müssen erst in den Mandatenstammdaten mindestens ein Arrangement (z.B. Erwachsene) erfassen!", "Stammdaten-Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Reloads the arrangement list with or without shared-price entries, keeping the stored
        /// arrangement preselected; nothing is reloaded when the dialog was opened for an id that
        /// has no stored price.
        /// </summary>
        private void cbShowAllArrangements_CheckedChanged(object sender, EventArgs e)
        {
            PreisStruct ps = m_preis.getPreis(m_dPreisId);
            if(ps != null)
            {
                bool bIsUebLeistung = Util.isUebLeistungOnId(m_db, ((ComboValue)this.tscbLeistungen.SelectedItem).Value);

                fillArrangementAuswahl((ps != null) ? ps.Arrangementid : 0, bIsUebLeistung);
            }
        }

        /// <summary>
        /// Seasons come from the main form's Mandant; choosing one fills the period list through
        /// cbSaisonauswahl_SelectedIndexChanged.
        /// </summary>
        private void fillSaisonen()
        {
            this.cbSaisonauswahl.Items.Clear();

            List<SaisonenStruct> l = m_saison.getSaisonen(((ComboValue)this.m_f.tscbMandanten.SelectedItem).Value);

            foreach(SaisonenStruct ss in l)
            {
                this.cbSaisonauswahl.Items.Add(new ComboValue(ss.Bezeichnung, ss.Id));
            }
        }

        /// <summary>
        /// Each row shows start, end and the day difference, and keeps the period id in Tag. A
        /// period from the 1st to the 30th of a month shows 29 in the Tage column, because the
        /// subtraction does not count the end day.
        /// </summary>
        private void fillZeitraeume(int dSaisonid)
        {
            this.lvSaisonZeitraeume.Items.Clear();

            ListViewItem lvi = null;
            ListViewItem.ListViewSubItem lsi = null;

            List<SaisonzeitraeumeStruct> l = m_zeitraum.getZeitraeume(dSaisonid);

            foreach(SaisonzeitraeumeStruct sz in l)
            {
                int dZeitraumId = sz.Id;

                lvi = new ListViewItem();

                // The dates are written with ToShortDateString; the save loop and the selection
                // handler read them back with DateTime.Parse, so both sides rely on the same
                // current culture.
                lvi.Text = string.Format("{0}", sz.Von.ToShortDateString());
                lvi.Tag = dZeitraumId;
                lsi = new ListViewItem.ListViewSubItem();
                lsi.Text = string.Format("{0}", sz.Bis.ToShortDateString());
                lvi.SubItems.Add(lsi);
                lsi = new ListViewItem.ListViewSubItem();
                lsi.Text = string.Format("{0}", sz.Bis.Subtract(sz.Von).Days);
                lvi.SubItems.Add(lsi);

                this.lvSaisonZeitraeume.Items.Add(lvi);
            }
        }

        /// <summary>
        /// Accounts of the group "Verpflegung" are left out, so they can't be chosen for a detail
        /// row.
        /// </summary>
        private void fillKontenauswahl()
        {
            this.cbKonten.Items.Clear();
            List<KontenStruct> l = m_konto.getKonten();

            for (int i = 0; i < l.Count; i++)
                if (!l[i].Kontengruppe.Equals("Verpflegung"))
                    this.cbKonten.Items.Add(new ComboValue(l[i].Bezeichnung, l[i].KontoId));
        }

        /// <summary>
        /// The first entry is selected when no price group matches dPreselect, for example 0 on a
        /// new price; the count check avoids setting an index on an empty list.
        /// </summary>
        private void fillPreisgruppenAuswahl(int dPreselect)
        {
            this.cbPreisgruppe.Items.Clear();

            List<PreisgruppeStruct> l = m_pg.getPreisgruppen(((ComboValue)this.m_f.tscbMandanten.SelectedItem).Value);
            int iSel = 0;
            for (int i = 0; i < l.Count; i++)
            {
                int iIndex = this.cbPreisgruppe.Items.Add(new ComboValue(l[i].Bezeichnung, l[i].Id));
                if (l[i].Id == dPreselect)
                    iSel = iIndex;
            }
            if (cbPreisgruppe.Items.Count > iSel)
                cbPreisgruppe.SelectedIndex = iSel;
        }

        /// <summary>
        /// Overnight stays use the full arrangement list and other services the service-specific
        /// list. Entries whose SelberPreisWie is set share another arrangement's price: they are
        /// hidden unless "alle anzeigen" is checked, and then shown with a trailing "*".
        /// </summary>
        private void fillArrangementAuswahl(int dPreselect, bool bIsUebLeistung)
        {
            this.cbArrangement.Items.Clear();

            List<ArrangementStruct> l = null;

            if (bIsUebLeistung)
                l = m_arr.getList(((ComboValue)this.m_f.tscbMandanten.SelectedItem).Value);
            else
                l = m_arr.getListLeistung(((ComboValue)this.m_f.tscbMandanten.SelectedItem).Value);

            // Stays 0 when nothing matches, so the first listed arrangement is selected.
            int iSel = 0;
            for (int i = 0; i < l.Count; i++)
            {
                if(this.cbShowAllArrangements.Checked)
                {
                    string sBezeichnung = string.Format("{0}{1}", l[i].Langform, (l[i].SelberPreisWie.Length > 0) ? "*" : "");

                    int iIndex = this.cbArrangement.Items.Add(new ComboValue(sBezeichnung, l[i].Id));
                    if (l[i].Id == dPreselect)
                        iSel = iIndex;
                }
                else if(l[i].SelberPreisWie.Length == 0)
                {
                    int iIndex = this.cbArrangement.Items.Add(new ComboValue(l[i].Langform, l[i].Id));
                    if (l[i].Id == dPreselect)
                        iSel = iIndex;
                }

            }
            if (cbArrangement.Items.Count > iSel)
                cbArrangement.SelectedIndex = iSel;
        }

        /// <summary>
        /// The preselected service goes only into the toolbar combo; every other service is also
        /// added to the checked list of extra services, so the preselected one does not appear
        /// among the extras.
        /// </summary>
        private void fillLeistungAuswahl(int dSelectedId)
        {
            this.tscbLeistungen.Items.Clear();
            this.clbZusLeistungen.Items.Clear();

            List<LeistungStruct> l = m_lb.getLeistungen(((ComboValue)this.m_f.tscbMandanten.SelectedItem).Value);
            for (int i = 0; i < l.Count; i++)
            {
                int dSelItem = this.tscbLeistungen.ComboBox.Items.Add(new ComboValue(l[i].Bezeichnung, l[i].Id));
                if (dSelectedId == l[i].Id)
                    this.tscbLeistungen.SelectedIndex = dSelItem;
                else
                    this.clbZusLeistungen.Items.Add(new ComboValue(l[i].Bezeichnung, l[i].Id));
            }
        }

        private void tsbtnNeu_Click(object sender, EventArgs e)
        {
            addRow(false);
        }

        /// <summary>
        /// Inserts an empty six-column row at the top with Tag 0, which marks a detail not yet
        /// stored. No second "&lt;Neu&gt;" row is added while the top row is still "&lt;Neu&gt;",
        /// so repeated clicks add only one; the "Übernachtung" row of a new price does not block
        /// it.
        /// </summary>
        private void addRow(bool bUeb)
        {
            if(this.lvPreisdetails.Items.Count == 0 || !this.lvPreisdetails.Items[0].Text.Equals("<Neu>"))
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Name = "0";
                lvi.Tag = 0;
                if(bUeb)
                    lvi.Text = "Übernachtung";
                else
                    lvi.Text = "<Neu>";

                ListViewItem.ListViewSubItem lsi = new ListViewItem.ListViewSubItem();
                lsi.Name = "1";
                lsi.Text = "";

                lvi.SubItems.Add(lsi);
                lsi = new ListViewItem.ListViewSubItem();
                lsi.Name = "2";
                lsi.Text = "";
                lvi.SubItems.Add(lsi);
                lsi = new ListViewItem.ListViewSubItem();
                lsi.Name = "3";
                lsi.Text = "";
                lvi.SubItems.Add(lsi);
                lsi = new ListViewItem.ListViewSubItem();
                lsi.Name = "4";
                lsi.Text = "";
                lvi.SubItems.Add(lsi);
                lsi = new ListViewItem.ListViewSubItem();
                lsi.Name = "5";
                lsi.Text = "";
                lvi.SubItems.Add(lsi);

                this.lvPreisdetails.Items.Insert(0, lvi);
            }
        }

        /// <summary>
        /// Clicks outside any row or cell are ignored. Otherwise the row becomes m_currentItem and
        /// the hidden editors are placed over its cells: account combo over column 0, price box
        /// over column 3, save button over column 4 and delete button over column 5.
        /// </summary>
        private void lvPreisdetails_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo hti = lvPreisdetails.HitTest(e.X, e.Y);
            if (hti.Item == null)
                return;
            if (hti.SubItem == null)
                return;

            int dWidth = 0;
            int dLeft = 0;

            ListViewItem.ListViewSubItem lsi = null;

            m_currentItem = hti.Item;

            dWidth = this.cbKonten.Width;
            lsi = hti.Item.SubItems[0];
            dLeft = lsi.Bounds.Left + 2;
            // Subitem bounds are relative to the list view, and the editors are its siblings in
            // the same panel, so the list view's own position is added to place them.
            this.cbKonten.SetBounds(dLeft + lvPreisdetails.Left, lsi.Bounds.Top + lvPreisdetails.Top, dWidth, lsi.Bounds.Height);
            this.cbKonten.Text = lsi.Text;
            // The row's detail id travels in the combo's Tag, 0 when the row has none; save copies
            // it into the replacement row and delete uses it to decide whether a database delete
            // is needed.
            this.cbKonten.Tag = (hti.Item.Tag == null) ? 0 : (int)hti.Item.Tag;
            this.cbKonten.Show();
            this.cbKonten.Focus();


            dWidth = this.tbPreis.Width;
            lsi = hti.Item.SubItems[3];
            dLeft = lsi.Bounds.Left + 2;
            this.tbPreis.SetBounds(dLeft + lvPreisdetails.Left, lsi.Bounds.Top + lvPreisdetails.Top, dWidth, lsi.Bounds.Height);
            tbPreis.Text = lsi.Text;
            tbPreis.Show();

            dWidth = this.btnSavePreis.Width;
            if (hti.Item.SubItems.Count > 4)
            {
                lsi = hti.Item.SubItems[4];
                dLeft = lsi.Bounds.Left + 4;
                btnSavePreis.SetBounds(dLeft + lvPreisdetails.Left, lsi.Bounds.Top + lvPreisdetails.Top, dWidth, lsi.Bounds.Height + 2);
                btnSavePreis.Show();
            }

            if (hti.Item.Tag != null)
            {
                dWidth = this.btnDeletePreis.Width;
                if (hti.Item.SubItems.Count > 5)
                {
                    lsi = hti.Item.SubItems[5];
                    dLeft = lsi.Bounds.Left + 4;
                    btnDeletePreis.SetBounds(dLeft + lvPreisdetails.Left, lsi.Bounds.Top + lvPreisdetails.Top, dWidth, lsi.Bounds.Height + 2);
                    btnDeletePreis.Show();
                }
            }
        }

        /// <summary>
        /// Marks the dialog dirty before validating, so even a rejected entry triggers the closing
        /// warning.
        /// </summary>
        private void btnSavePreis_Click(object sender, EventArgs e)
        {
            bDirty = true;

            if (this.cbKonten.SelectedItem != null)
            {
                int dKonto = ((ComboValue)this.cbKonten.SelectedItem).Value;



                double dPreis = 0;
                try
                {
                    // The euro sign and spaces are stripped and the number is parsed with the
                    // current culture; text that isn't a number raises FormatException and leaves
                    // the list untouched.
                    dPreis = double.Parse(this.tbPreis.Text.Replace("€", "").Trim());

                    KontenStruct k = this.m_konto.getKonto(dKonto);

                    // The replacement row is built from the account record: Tag keeps the detail
                    // id, column 1 carries the account id in its Tag, and column 3 holds the price
                    // text that the save loop reads back.
                    ListViewItem lvi = new ListViewItem();
                    ListViewItem.ListViewSubItem lsi = null;
                    lvi.Text = k.Bezeichnung;
                    lvi.Tag = (int)this.cbKonten.Tag;
                    lsi = new ListViewItem.ListViewSubItem();
                    lsi.Text = k.Kontengruppe;
                    lsi.Tag = dKonto;
                    lvi.SubItems.Add(lsi);
                    lsi = new ListViewItem.ListViewSubItem();
                    lsi.Text = string.Format("{0}%", k.Steuersatz);
                    lsi.Tag = k.Steuersatz;
                    lvi.SubItems.Add(lsi);
                    lsi = new ListViewItem.ListViewSubItem();
                    lsi.Text = string.Format("{0:0.00} €", dPreis);
                    lsi.Tag = dPreis;
                    lvi.SubItems.Add(lsi);
                    lsi = new ListViewItem.ListViewSubItem();
                    lsi.Name = "4";
                    lsi.Text = "";
                    lvi.SubItems.Add(lsi);
                    lsi = new ListViewItem.ListViewSubItem();
                    lsi.Name = "5";
                    lsi.Text = "";
                    lvi.SubItems.Add(lsi);

                    // The replacement is appended and the edited row removed afterwards, so an
                    // edited row moves to the end of the list.
                    this.lvPreisdetails.Items.Add(lvi);

                    setInvisible();

                    this.lvPreisdetails.Items.Remove(this.m_currentItem);

                    refreshGesamtpreis();
                }
                catch (FormatException ex)
                {
                    MessageBox.Show("Fehlerhafte Werte. Eintrag kann nicht gespeichert werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show("Fehlerhaftes Konto angegeben. Eintrag kann nicht gespeichert werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Sums the price column of all rows; rows whose price text doesn't parse, such as an empty
        /// "&lt;Neu&gt;" row, add nothing. Rows of 12.50 € and 7.50 € give a label of 20.00 €.
        /// </summary>
        private void refreshGesamtpreis()
        {
            double dGesamt = 0;
            foreach (ListViewItem lvi in this.lvPreisdetails.Items)
            {
                double dBetrag;
                if (double.TryParse(lvi.SubItems[3].Text.Replace("€", "").Trim(), out dBetrag))
                    dGesamt += dBetrag;
            }
            this.labelGesamtpreis.Text = string.Format("{0:0.00} €", dGesamt);
        }

        /// <summary>
        /// A row with a stored detail id is deleted from the database right away after
        /// confirmation, independent of the toolbar save; a row with id 0 exists only in the list
        /// and is removed without asking.
        /// </summary>
        private void btnDeletePreis_Click(object sender, EventArgs e)
        {
            int dPreisdetailId = (int)this.cbKonten.Tag;
            if (dPreisdetailId > 0)
            {
                if (MessageBox.Show("Achtung, Vorgang kann nicht rückgänig gemacht werden! Wirklich löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    this.m_preisdetail.delete(dPreisdetailId);
                    this.lvPreisdetails.Items.Remove(this.m_currentItem);
                    m_currentItem = null;

                    this.setInvisible();

                }
            }
            else
            {
                this.lvPreisdetails.Items.Remove(this.m_currentItem);
                m_currentItem = null;
                setInvisible();
            }
        }

        /// <summary>
        /// Hides all four overlay editors and clears their text, ending the in-place edit.
        /// </summary>
        private void setInvisible()
        {
            this.tbPreis.Text = "";
            this.cbKonten.Text = "";
            this.cbKonten.Visible = false;
            this.btnDeletePreis.Visible = false;
            this.btnSavePreis.Visible = false;
            this.tbPreis.Visible = false;
        }

        /// <summary>
        /// Loads the stored details of m_dPreisId and sets both ends of the person and night ranges
        /// to the stored values. Stored amounts are totals, so each is divided back when the
        /// matching box is checked: a stored 120.00 with 2 persons and 3 nights shows 20.00 with
        /// both boxes checked. Details whose account is not found are skipped and do not count
        /// toward the total.
        /// </summary>
        private void FillPreisdetails()
        {
            this.lvPreisdetails.Items.Clear();
            ListViewItem lvi = null;
            ListViewItem.ListViewSubItem lsi = null;

            List<PreisdetailStruct> l = new PreisdetailBean(this.m_db).getPreisdetails(this.m_dPreisId);

            PreisStruct ps = new PreisBean(m_db).getPreis(m_dPreisId);
            this.tbAnzPersVon.Text = string.Format("{0}", ps.Anzpers);
            this.tbAnzPersBis.Text = string.Format("{0}", ps.Anzpers);
            Util.selectComboBoxValue(this.cbArrangement, ps.Arrangementid);
            Util.selectComboBoxValue(this.cbPreisgruppe, ps.Preisgruppeid);
            this.tbAnzNaechteVon.Text = string.Format("{0}", ps.Anznaechte);
            this.tbAnzNaechteBis.Text = string.Format("{0}", ps.Anznaechte);

            double dGesamtpreis = 0;

            foreach (PreisdetailStruct pd in l)
            {
                int dPreisdetailId = pd.Id;

                KontenStruct k = this.m_konto.getKonto(pd.Konto);
                string sBezeichnung = "";
                if (k != null)
                {
                    
                    sBezeichnung = string.Format("{0}", k.Bezeichnung);
                    lvi = new ListViewItem();
                    lvi.Text = sBezeichnung;
                    lvi.Tag = pd.Id;
                    lsi = new ListViewItem.ListViewSubItem();
                    lsi.Text = k.Kontengruppe;
                    lsi.Tag = pd.Konto;
                    lvi.SubItems.Add(lsi);
                    lsi = new ListViewItem.ListViewSubItem();
                    lsi.Text = string.Format("{0}", k.Steuersatz);
                    lvi.SubItems.Add(lsi);
                    lsi = new ListViewItem.ListViewSubItem();
                    double dBetrag = pd.Betrag;
                    if (this.cbPreisProPerson.Checked && ps.Anzpers > 0)
                        dBetrag /= ps.Anzpers;
                    if (this.cbPreisProTag.Checked && ps.Anznaechte > 0)
                        dBetrag /= ps.Anznaechte;
                    lsi.Text = string.Format("{0:0.00} €", dBetrag);
                    dGesamtpreis += dBetrag;
                    lsi.Tag = pd.Id;
                    lvi.SubItems.Add(lsi);
                    lsi = new ListViewItem.ListViewSubItem();
                    lsi.Text = "";
                    lvi.SubItems.Add(lsi);
                    lsi = new ListViewItem.ListViewSubItem();
                    lsi.Text = "";
                    lvi.SubItems.Add(lsi);

                    this.lvPreisdetails.Items.Add(lvi);
                }
            }

            labelGesamtpreis.Text = string.Format("{0:0.00} €", dGesamtpreis);
        }

        /// <summary>
        /// Nothing is saved unless price group, arrangement, Mandant and service are all selected;
        /// the form is closed either way, and the closing handler then asks if rows were changed.
        /// </summary>
        private void tsbtnSpeichern_Click(object sender, EventArgs e)
        {
            // PreisStruct ausfüllen
            if (this.cbPreisgruppe.SelectedItem != null && this.cbArrangement.SelectedItem != null && this.tscbMandanten.SelectedItem != null && this.tscbLeistungen.SelectedItem != null)
            {

                int dAnzNaechteVon = 0;
                int dAnzNaechteBis = 0;
                int dAnzPersVon = 0;
                int dAnzPersBis = 0;
                int dPreisgruppeid = 0;
                int dMandantid = 0;
                int dArrangementid = 0;

                // Holds the toolbar service followed by every checked extra service; each one gets
                // the same prices.
                List<int> l = new List<int>();


                try
                {
                    dAnzNaechteVon = int.Parse(this.tbAnzNaechteVon.Text);
                    dAnzNaechteBis = int.Parse(this.tbAnzNaechteBis.Text);
                    dAnzPersVon = int.Parse(this.tbAnzPersVon.Text);
                    dAnzPersBis = int.Parse(this.tbAnzPersBis.Text);
                    dPreisgruppeid = ((ComboValue)this.cbPreisgruppe.SelectedItem).Value;
                    dMandantid = ((ComboValue)this.tscbMandanten.SelectedItem).Value;
                    dArrangementid = ((ComboValue)this.cbArrangement.SelectedItem).Value;
                    int dLeistungId = ((ComboValue)this.tscbLeistungen.SelectedItem).Value;
                    l.Add(dLeistungId);

                    if(clbZusLeistungen.CheckedItems.Count >0)
                    {
                        for (int i = 0; i < clbZusLeistungen.CheckedItems.Count; i++)
                            l.Add(((ComboValue)clbZusLeistungen.CheckedItems[i]).Value);
                    }

                }
                catch (FormatException ex)
                {
                    // Non-numeric range text ends the save before anything is written and keeps
                    // the dialog open.
                    MessageBox.Show("Fehlerhafte Werte. Eintrag kann nicht gespeichert werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }

                // For every service the price is written to each chosen period and each
                // night/person combination. Nights 1 to 2 and persons 1 to 3 give 6 records per
                // service and period; with two services and four season periods that is 48
                // records.
                foreach (int zahl in l)
                {
                    

                    List < zeitraumstruct > lrs = new List < zeitraumstruct > ();

                    // With "in allen Zeiträumen speichern" checked, every period of the listed
                    // season is used instead of the picker range.
                    if(this.cbAlleZeitraeumeSpeichern.Checked)
                    {                        
                        foreach(ListViewItem lvi in this.lvSaisonZeitraeume.Items)
                        {
                            lrs.Add(new zeitraumstruct(DateTime.Parse(lvi.SubItems[0].Text), DateTime.Parse(lvi.SubItems[1].Text)));
                        }
                    }
                    else
                    {
                        lrs.Add(new zeitraumstruct(this.dtpVon.Value, this.dtpBis.Value));
                    }

                    foreach(zeitraumstruct zs in lrs)
                    { 
                        // If a range's start exceeds its end, the loop body doesn't run and
                        // nothing is written for that range.
                        for (int iNaechte = dAnzNaechteVon; iNaechte <= dAnzNaechteBis; iNaechte++)
                        {
                            for (int iPers = dAnzPersVon; iPers <= dAnzPersBis; iPers++)
                            {
                                //Wenn noch kein Eintrag vorhanden ist: Feld in DB erstellen
                                // A read that failed is not taken for "no row yet"; a bean of its own
                                // holds no error of earlier reads.
                                PreisBean preisLesen = new PreisBean(m_db);
                                if (preisLesen.getPreise(
                                    dPreisgruppeid, zahl,
                                    iNaechte,
                                    Util.cloneDate(zs.von),
                                    Util.cloneDate(zs.bis),
                                    iPers,
                                    dArrangementid).Count == 0 && preisLesen.getLastError().Length == 0)
                                {
                                    // A record with amount 0 is created for this combination; the
                                    // second pass below then writes the full price with its
                                    // details.
                                    PreisStruct ps = new PreisStruct();

                                    ps.Von = Util.cloneDate(zs.von);
                                    ps.Bis = Util.cloneDate(zs.bis);
                                    ps.Preisgruppeid = dPreisgruppeid;
                                    ps.Mandantid = dMandantid;
                                    ps.Leistungid = zahl;
                                    ps.Anznaechte = iNaechte;
                                    ps.Anzpers = iPers;
                                    ps.Arrangementid = dArrangementid;
                                    ps.Betrag = 0;
                                    new PreisBean(m_db).init(ps);

                                }
                            }
                        }

                        for (int iNaechte = dAnzNaechteVon; iNaechte <= dAnzNaechteBis; iNaechte++)
                        {
                            for (int iPers = dAnzPersVon; iPers <= dAnzPersBis; iPers++)
                            {
                                PreisStruct ps = new PreisStruct();

                                ps.Von = Util.cloneDate(zs.von);
                                ps.Bis = Util.cloneDate(zs.bis);
                                ps.Preisgruppeid = dPreisgruppeid;
                                ps.Mandantid = dMandantid;
                                ps.Leistungid = zahl;
                                ps.Anznaechte = iNaechte;
                                ps.Anzpers = iPers;
                                ps.Arrangementid = dArrangementid;
                                ps.Betrag = 0;
                               
                                // Every list row becomes one detail; a row without an account Tag
                                // gets account 0, and a price text that doesn't parse counts as 0.
                                foreach (ListViewItem lvi in this.lvPreisdetails.Items)
                                {
                                    PreisdetailStruct pds = new PreisdetailStruct();
                                    if (lvi.Tag != null)
                                    { 
                                        pds.Id = (int)lvi.Tag;
                                    }

                                    if (lvi.SubItems[1].Tag != null)
                                        pds.Konto = (int)lvi.SubItems[1].Tag;
                                    else
                                        pds.Konto = 0;
                                    
                                    pds.MandantId = ((ComboValue)this.tscbMandanten.SelectedItem).Value;
                                    try
                                    {
                                        pds.Betrag = double.Parse(lvi.SubItems[3].Text.Replace("€", "").Trim());
                                    }
                                    catch (FormatException ex)
                                    {
                                        pds.Betrag = 0;
                                    }

                                    // The list shows unit prices, so they are scaled to the total
                                    // for this combination: 15.50 with 2 persons and 3 nights,
                                    // both boxes checked, becomes 93.00, and ps.Betrag is the sum
                                    // of the scaled details.
                                    if (this.cbPreisProPerson.Checked)
                                        pds.Betrag *= iPers;

                                    if (this.cbPreisProTag.Checked)
                                        pds.Betrag *= iNaechte;

                                    ps.Betrag += pds.Betrag;
                                    
                                    pds.Preisid = ps.Id;
                                    ps.Details.Add(pds);
                                }
                                m_preis.save(ps);
                            }

                            // Cleared after each night count, so the closing warning no longer
                            // appears once any combination has been saved.
                            this.bDirty = false;
                        }

                    }
                }
            }

            this.Close();
        }

        /// <summary>
        /// Lets a caller check "Preis pro Nacht"; initMaskControls also checks it each time the
        /// service changes.
        /// </summary>
        public void setPreisProNacht()
        {
            this.cbPreisProTag.Checked = true;
        }

        private void PreisDetails_FormClosing(object sender, FormClosingEventArgs e)
        {
            // No is the default button, so pressing Enter keeps the form open.
            if(bDirty)
                if (MessageBox.Show("Achtung, es sind noch nicht gespeicherte Einträge vorhanden! Trotzdem beenden?", "Warnung", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    e.Cancel = true;
        }

        /// <summary>
        /// Proposes a price from the Logie record of the chosen account and the main-form Mandant:
        /// the sum of both of its prices at the start date. bAutowert must be set after assigning
        /// the text, because the assignment raises tbPreis_TextChanged, which clears it. Without a
        /// Logie record an auto-filled price is cleared, while a typed one stays.
        /// </summary>
        private void cbKonten_SelectedValueChanged(object sender, EventArgs e)
        {
            if(this.cbKonten.SelectedItem != null)
            { 
                int dKonto = ((ComboValue)this.cbKonten.SelectedItem).Value;
                LogieStruct l = this.m_logiebean.getLogieOnKontoAndMandant(dKonto, ((ComboValue)this.m_f.tscbMandanten.SelectedItem).Value);
                if(l != null)
                {
                    this.tbPreis.Text = string.Format("{0:0.00}", (l.getPreis1(this.dtpVon.Value) + l.getPreis2(this.dtpVon.Value)));
                    bAutowert = true;
                }
                else
                {
                    if(bAutowert)
                        this.tbPreis.Text = "";
                }
            }
        }

        private void tbPreis_TextChanged(object sender, EventArgs e)
        {
            // Any change, typed or set by code, marks the price as not auto-filled.
            bAutowert = false;
        }

        /// <summary>
        /// Copies the selected period into the date pickers; the event also fires when the
        /// selection is cleared, which the count check ignores.
        /// </summary>
        private void lvHistorieZeitraeume_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(this.lvSaisonZeitraeume.SelectedItems !=null && this.lvSaisonZeitraeume.SelectedItems.Count > 0)
            {
                ListViewItem lvi = this.lvSaisonZeitraeume.SelectedItems[0];
                this.dtpVon.Value = DateTime.Parse(lvi.Text);
                this.dtpBis.Value = DateTime.Parse(lvi.SubItems[1].Text);
            }
        }

        private void cbSaisonauswahl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the period list for the chosen season.
            fillZeitraeume(((ComboValue)this.cbSaisonauswahl.SelectedItem).Value);
        }

        /// <summary>
        /// Reconfigures the mask whenever the service changes, including when fillLeistungAuswahl
        /// selects it in the constructor.
        /// </summary>
        private void tscbLeistungen_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool bIsUebLeistung = Util.isUebLeistungOnId(m_db, ((ComboValue)this.tscbLeistungen.SelectedItem).Value);

            initMaskControls(bIsUebLeistung);
        }

    }
}
