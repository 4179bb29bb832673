/*
 * Lets the user pick invoice headers, add up the ticked ones, subtract a discount and up to three
 * payment amounts, and book the result as one Kassenbuch entry that every ticked invoice is then
 * linked to. Invoices come from a hashtable of ids, a Leistungseinheit id, or the search strip
 * (recipient, ZiNr or invoice number). Every list refresh passes through fillRechnungen(List),
 * which recomputes the totals in the fixed order setRechSumme, setZuzahlen, setOffen; each step
 * parses the label text written by the step before. When checkTSE enables the TSE client, saving
 * and reversing first send a BELEG_START/BELEG_FINISH exchange, and the booking goes ahead only on
 * success or after the user confirms. m_dCurrentKassbuchId is the id of the entry being saved or
 * reversed, and is reset to 0 after either.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace myAccomodation
{
    public partial class Zahlung : Form
    {
        /// <summary>
        /// Main form; supplies mwsTSE, the user info and its rights, the current Mandant, the
        /// settings and the window list that FormClosing updates.
        /// </summary>
        private MainForm m_f;
        private database m_db;
        /// <summary>
        /// Stays true until the end of either constructor, so lvRechnungen_ItemChecked ignores the
        /// check events raised while the first list is being built; fillRechnungen sets the totals
        /// itself.
        /// </summary>
        private bool bLoading = true;
        private GastdatenBean m_gb;
        private RechkopfBean m_rk;
        private RechposBean m_rp;
        private LeistungseinheitBean m_leb;
        private BuchungposBean m_bpb;
        private KontenBean m_kb;
        private TSETransaktionenBean m_ttb;
        private TSESettingsBean m_tsb;
        /// <summary>
        /// Public so other code can choose which Kassenbuch entry to overwrite or reverse;
        /// btnSpeichern_Click uses it as the id of the saved entry, and btnZahlungLoeschen_Click
        /// acts only when it is above 0. This class only ever resets it to 0.
        /// </summary>
        public int m_dCurrentKassbuchId;

        /// <summary>
        /// Hashtable whose values are cast to int invoice ids in fillRechnungen(); when it is
        /// non-empty the form is limited to those invoices, the search strip is hidden and the
        /// payment list is filtered with it.
        /// </summary>
        private Hashtable m_htReIds;

        /// <summary>
        /// Set only by checkTSE. While false, saving and reversing skip every TSE call and write to
        /// the database directly.
        /// </summary>
        private bool m_bTSEEnabled = false;
        private TSEClient tc;
        private TSESettingsStruct tseSett;

        /// <summary>
        /// Opens the form for a given set of invoice ids; a null or empty hashtable keeps the
        /// search strip visible and leaves the list empty until a search is made.
        /// </summary>
        public Zahlung(MainForm f, database db, Hashtable ht)
        {
            InitializeComponent();
            m_f = f;
            m_db = db;
            m_gb = new GastdatenBean(m_db);
            m_rk = new RechkopfBean(m_db);
            m_rp = new RechposBean(m_db);
            m_leb = new LeistungseinheitBean(m_db);
            m_bpb = new BuchungposBean(m_db);
            m_kb = new KontenBean(m_db);
            m_ttb = new TSETransaktionenBean(m_db);
            m_tsb = new TSESettingsBean(m_db);
            // The payment-account combos are filled first, so btnSpeichern_Click can require a
            // selection in cbZahlart1.
            fillZahlarten();
            // Templates are listed only when the main form has a TSE server; checkTSE hides the
            // template controls again and shows them only if the TSE is really enabled.
            if (m_f.mwsTSE != null)
            {
                fillRechnungVorlagenItems();
            }
            else
            {
                cbReVorlagen.Visible = false;
                labelReVorlage.Visible = false;
            }
            m_htReIds = ht;
            if ((m_htReIds != null) && (m_htReIds.Count > 0))
            {
                tsSuche.Visible = false;
                // Loads the given invoices; unchecked events are not handled here because bLoading
                // is still true.
                fillRechnungen();
            }
            // Default payment date. The other constructor does not set it, so there the picker
            // keeps the value it was created with.
            dtpZahlDatum.Value = DateTime.Today;
            
            // Must come after the template combo is filled, since it decides whether that combo is
            // shown.
            checkTSE();

            // From here on, ticking or unticking an invoice recomputes the totals.
            bLoading = false;
        }

        /// <summary>
        /// Opens the form for the invoices of one Leistungseinheit; an id of 0 or less leaves the
        /// list empty and the search strip visible.
        /// </summary>
        public Zahlung(MainForm f, database db, int dLEId)
        {
            InitializeComponent();
            m_f = f;
            m_db = db;
            m_gb = new GastdatenBean(m_db);
            m_rk = new RechkopfBean(m_db);
            m_rp = new RechposBean(m_db);
            m_leb = new LeistungseinheitBean(m_db);
            m_bpb = new BuchungposBean(m_db);
            m_kb = new KontenBean(m_db);
            m_ttb = new TSETransaktionenBean(m_db);
            m_tsb = new TSESettingsBean(m_db);
            m_htReIds = null;
            fillZahlarten();
            if (m_f.mwsTSE != null)
            {
                fillRechnungVorlagenItems();
            }
            else
            {
                cbReVorlagen.Visible = false;
                labelReVorlage.Visible = false;
            }

            if (dLEId > 0)
            {
                tsSuche.Visible = false;
                fillRechnungen(dLEId);
            }

            // The TSE check runs before bLoading is cleared, as in the other constructor.
            checkTSE();
            bLoading = false;
        }

        /// <summary>
        /// Enables the TSE path only when the main form has a TSE server, the current Mandant
        /// exists with NoTSE equal to 0, and TSE settings are stored for that Mandant; in every
        /// other case m_bTSEEnabled stays false.
        /// </summary>
        private void checkTSE()
        {
            // Start hidden; only a fully configured TSE makes the template controls visible.
            labelReVorlage.Visible = false;
            cbReVorlagen.Visible = false;

            if (m_f.mwsTSE != null)
            {
                MandantenBean mb = new MandantenBean(m_db, m_f.m_userinfo);
                MandantenStruct ms = mb.getMandant(m_f.getCurrentMandant());
                // A missing Mandant or any NoTSE other than 0 leaves the TSE disabled without a
                // message.
                if (ms != null && ms.NoTSE == 0)
                {
                    tseSett = m_tsb.getOnMandantId(m_f.getCurrentMandant());
                    if (tseSett != null)
                    {
                        // The client gets its address from the main form's TSE server and its port
                        // from the Mandant's settings.
                        tc = new TSEClient(m_f.mwsTSE.IPAdresse, tseSett.IPPort);
                        m_bTSEEnabled = true;
                        labelReVorlage.Visible = true;
                        cbReVorlagen.Visible = true;
                    }
                    else
                    {
                        // Settings are missing although the Mandant requires a TSE: the user is
                        // warned and payments are booked unsecured.
                        System.Windows.Forms.MessageBox.Show("Achtung, TSE-Einheit wurde nicht konfiguriert, oder es wurde keine Konfiguration gespeichert! Zahlungen werden nicht abgesichert!", "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }
                }
            }
        }

        /// <summary>
        /// Shows a stored payment: it loads the invoices linked to the Kassenbuch id, then replaces
        /// the payment list with that single entry. The order matters, because fillRechnungen first
        /// reloads the full payment list through fillZahlungen().
        /// </summary>
        public void loadZahlung(int dKassbuchId)
        {
            lvRechnungen.Items.Clear();
            List<RechkopfStruct> listRK = m_rk.getRechkoepfeFromKassbuchid(dKassbuchId);
            // These invoices have a KassbuchId above 0, so they appear unticked with status
            // "bezahlt" and add nothing to the total.
            fillRechnungen(listRK);

            KassenbuchBean kbb = new KassenbuchBean(m_db);
            KassenbuchStruct ks = kbb.getZahlung(dKassbuchId);
            // When the entry is not found, the payment browser keeps the list that fillRechnungen
            // loaded.
            if (ks != null)
            {
                List<KassenbuchStruct> ls = new List<KassenbuchStruct>();
                ls.Add(ks);
                fillZahlungen(ls);
            }
        }

        /// <summary>
        /// Fills all three payment combos with the same accounts of group "Zahlungskonto", each
        /// stored as name plus KontoId. If there are none, the combos stay empty, and saving then
        /// stops at the missing first payment account.
        /// </summary>
        private void fillZahlarten()
        {
            cbZahlart1.Items.Clear();
            cbZahlart2.Items.Clear();
            cbZahlart3.Items.Clear();

            List<KontenStruct> listKonten = m_kb.getKonten("Zahlungskonto");
            if (listKonten == null || listKonten.Count == 0)
            {
                MessageBox.Show("Es wurde noch kein Konto als Zahlungskonto festgelegt. Legen Sie unter Konten mind. ein Konto mit Kontengruppe Zahlungskonto an!", "Kein Zahlungskonto", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            foreach (KontenStruct ks in listKonten)
            {
                cbZahlart1.Items.Add(new ComboValue(ks.Bezeichnung, ks.KontoId));
                cbZahlart2.Items.Add(new ComboValue(ks.Bezeichnung, ks.KontoId));
                cbZahlart3.Items.Add(new ComboValue(ks.Bezeichnung, ks.KontoId));
            }
        }
                
        /// <summary>
        /// Removes this window's menu entry, held in Tag, from the main form's window list.
        /// </summary>
        private void Zahlung_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_f.removeFromFensterliste((ToolStripItem)Tag);
        }

        /// <summary>
        /// The timer works as a one-shot delay: it stops itself before searching, so each burst of
        /// typing triggers one lookup.
        /// </summary>
        private void timerRechEmpf_Tick(object sender, EventArgs e)
        {
            timerRechEmpf.Enabled = false;
            
            fillRechEmpf();
        }

        /// <summary>
        /// Looks up recipients matching the typed text and shows them in the drop-down list, which
        /// stays hidden when the text is empty or nothing matches. Each result row needs at least
        /// seven strings: the first is shown, the other six are kept for the invoice query.
        /// </summary>
        private void fillRechEmpf()
        {
            lbRechEmpf.Visible = false;
            lbRechEmpf.Items.Clear();
            if (tstbRechEmpf.Text.Length > 0)
            {
                List<string[]> list = m_rk.getRechEmpf(tstbRechEmpf.Text);
                foreach (string[] s in list)
                {
                    lbRechEmpf.Items.Add(new ComboValue(s[0], new string[] { s[1], s[2], s[3], s[4], s[5], s[6] }));
                }
                if (lbRechEmpf.Items.Count > 0)
                {
                    lbRechEmpf.Visible = true;
                }
            }
        }

        /// <summary>
        /// Disabling and re-enabling restarts the 200 ms interval, so the lookup runs only once
        /// typing has paused that long.
        /// </summary>
        private void tstbRechEmpf_KeyDown(object sender, KeyEventArgs e)
        {
            timerRechEmpf.Enabled = false;
            timerRechEmpf.Enabled = true;
        }

        /// <summary>
        /// Choosing a recipient copies its name into the search box, hides the list and loads that
        /// recipient's invoices.
        /// </summary>
        private void lbRechEmpf_Click(object sender, EventArgs e)
        {
            if (lbRechEmpf.SelectedItem != null)
            {
                tstbRechEmpf.Text = ((ComboValue)lbRechEmpf.SelectedItem).Bezeichnung;
                lbRechEmpf.Visible = false;
                String[] s = ((ComboValue)lbRechEmpf.SelectedItem).sMulti;
                // The six stored values are passed through in order, together with the flag true.
                List<RechkopfStruct>listRK = m_rk.getRechkoepfe(s[0], s[1], s[2], s[3], s[4], s[5], true);
                fillRechnungen(listRK);
            }
        }

        /// <summary>
        /// Empties the discount, payment and total fields and clears all three account selections;
        /// afterwards labelReBetrag is empty, so saving fails at the invoice-amount check until the
        /// totals are recomputed.
        /// </summary>
        private void ClearMask()
        {
            tbRabatt.Text = "";
            tbZahlung1.Text = "";
            tbZahlung2.Text = "";
            tbZahlung3.Text = "";
            cbZahlart1.SelectedIndex = -1;
            cbZahlart2.SelectedIndex = -1;
            cbZahlart3.SelectedIndex = -1;
            labelReBetrag.Text = "";
            labelZahlbetrag.Text = "";
            labelOffenerBetrag.Text = "";
        }

        /// <summary>
        /// Reloads the payment tab: only payments for the given invoice ids when the form is
        /// limited to them, otherwise getZahlungen(false).
        /// </summary>
        private void fillZahlungen()
        {
            List<KassenbuchStruct> listKBE = new List<KassenbuchStruct>();
            KassenbuchBean kbb = new KassenbuchBean(m_db);
            if (m_htReIds != null && m_htReIds.Count > 0)
            {
                listKBE = kbb.getZahlungen(m_htReIds);
            }
            else
            {
                listKBE = kbb.getZahlungen(false);
            }
            fillZahlungen(listKBE);
        }

        /// <summary>
        /// A null list leaves the payment browser as it is; otherwise the browser gets this form,
        /// so it can call back into the public fields and loadZahlung.
        /// </summary>
        private void fillZahlungen(List<KassenbuchStruct> listKBE)
        {
            if (listKBE != null)
            {
                zahlungenViewBrowser1.Init(this, m_f, listKBE, m_db);
            }
        }

        /// <summary>
        /// Builds the default invoice list: the given ids, or else unpaid invoices via
        /// getRechkoepfeUnbezahlt(0). Invoices whose Storniert date is not Util.getMinDate() count
        /// as cancelled and are left out.
        /// </summary>
        private void fillRechnungen()
        {
            List<RechkopfStruct> listRK = new List<RechkopfStruct>();

            if (m_htReIds != null && m_htReIds.Count > 0)
            {
                foreach (DictionaryEntry de in m_htReIds)
                {
                    // Ids that match no invoice are skipped, and a value that is not a boxed int
                    // fails the cast.
                    RechkopfStruct rk = m_rk.getRechkopf((int)de.Value);
                    if (rk != null)
                    {
                        if (rk.Storniert.Equals(Util.getMinDate()))
                        {
                            listRK.Add(rk);
                        }
                    }
                }
            }
            else
            {
                List<RechkopfStruct> listRK1 = new RechkopfBean(m_db).getRechkoepfeUnbezahlt(0);
                if (listRK1 != null)
                {
                    foreach (RechkopfStruct rk in listRK1)
                    {
                        if (rk.Storniert.Equals(Util.getMinDate()))
                        {
                            listRK.Add(rk);
                        }
                    }
                }
            }

            fillRechnungen(listRK);
        }

        /// <summary>
        /// Lists every invoice returned for the Leistungseinheit id, without the cancelled-invoice
        /// filter used in fillRechnungen().
        /// </summary>
        private void fillRechnungen(int dLEId)
        {
            fillRechnungen(m_rk.getRechkoepfe(dLEId));
        }

        /// <summary>
        /// Common path for every invoice list: reload the payment tab, clear the list and the input
        /// mask, add one row per invoice, then recompute the totals.
        /// </summary>
        private void fillRechnungen(List<RechkopfStruct> listRK)
        {
            fillZahlungen();

            lvRechnungen.Items.Clear();
            ClearMask();

            ListViewItem lvi = null;
            ListViewItem.ListViewSubItem lvsi = null;

            // Throws if listRK is null; callers pass the return values of the RechkopfBean queries
            // directly.
            foreach (RechkopfStruct rk in listRK)
            {
                lvi = new ListViewItem();
                // Paid invoices (KassbuchId above 0) start unticked and open ones ticked, so by
                // default every open invoice shown is part of the payment.
                if (rk.KassbuchId > 0)
                {
                    lvi.Checked = false;
                }
                else
                {
                    lvi.Checked = true;
                }
                // The text is Rechnr and Rechjahr joined by a dash; setRechSumme also uses it as
                // the key that stops an invoice shown twice from being counted twice.
                lvi.Text = string.Format("{0}-{1}", rk.Rechnr, rk.Rechjahr);
                // The invoice id is cast back to int wherever an item is looked up again: when it
                // is ticked, when it is sent to the TSE and when the invoice is marked as paid.
                lvi.Tag = rk.Id;
                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = rk.Firma;
                // The recipient column shows Firma; without it, "Nachname, Vorname", or just
                // Nachname when there is no first name.
                if (lvsi.Text.Length == 0)
                {
                    if (rk.Vorname.Length > 0)
                    {
                        lvsi.Text = string.Format("{0}, {1}", rk.Nachname, rk.Vorname);
                    }
                    else
                    {
                        lvsi.Text = rk.Nachname;
                    }
                }
                lvi.SubItems.Add(lvsi);
                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = string.Format("{0:0.00}", rk.Bruttobetrag);
                // The raw double is kept in Tag so the sum is built from exact amounts rather than
                // from the rounded text.
                lvsi.Tag = rk.Bruttobetrag;
                lvi.SubItems.Add(lvsi);
                lvsi = new ListViewItem.ListViewSubItem();
                // Status text comes from the same KassbuchId test that set the tick.
                lvsi.Text = (rk.KassbuchId > 0) ? "bezahlt" : "offen";
                lvi.SubItems.Add(lvsi);

                lvRechnungen.Items.Add(lvi);
            }
            // Mono raises no ItemChecked for items added already checked (.NET does), so the
            // totals of the ticked invoices are set here.
            setRechSumme();
            // Runs after setRechSumme because it parses the freshly written labelReBetrag.
            setZuzahlen();
            // Runs last because it parses labelZahlbetrag written by setZuzahlen.
            setOffen();
        }    
        
        /// <summary>
        /// Same debounce as the recipient search, using a separate 200 ms timer.
        /// </summary>
        private void tstbZiNr_KeyDown(object sender, KeyEventArgs e)
        {
            timerLeistungseinheiten.Enabled = false;
            timerLeistungseinheiten.Enabled = true;
        }

        /// <summary>
        /// Stops itself first, so one pause in typing gives one lookup.
        /// </summary>
        private void timerLeistungseinheiten_Tick(object sender, EventArgs e)
        {
            timerLeistungseinheiten.Enabled = false;
            fillLeistungseinheiten();
        }

        /// <summary>
        /// Shows the Leistungseinheiten whose number matches the ZiNr text; the list stays hidden
        /// for empty text or no match.
        /// </summary>
        private void fillLeistungseinheiten()
        {
            lbLeistungseinheiten.Visible = false;
            lbLeistungseinheiten.Items.Clear();
            if (tstbZiNr.Text.Length > 0)
            {
                List<LeistungseinheitStruct> list = m_leb.getEinheiten(tstbZiNr.Text);
                foreach (LeistungseinheitStruct leb in list)
                {
                    lbLeistungseinheiten.Items.Add(new ComboValue(leb.Nummer, leb.Id));
                }
                if (lbLeistungseinheiten.Items.Count > 0)
                {
                    lbLeistungseinheiten.Visible = true;
                }
            }
        }

        /// <summary>
        /// Copies the chosen number into the search box and loads that unit's invoices by its id.
        /// </summary>
        private void lbLeistungseinheiten_Click(object sender, EventArgs e)
        {
            if (lbLeistungseinheiten.SelectedItem != null)
            {
                tstbZiNr.Text = ((ComboValue)lbLeistungseinheiten.SelectedItem).Bezeichnung;
                lbLeistungseinheiten.Visible = false;
                List<RechkopfStruct> listRK = m_rk.getRechkoepfe(((ComboValue)lbLeistungseinheiten.SelectedItem).Value);
                fillRechnungen(listRK);
            }
        }

        /// <summary>
        /// Sums the Rechnungsbetrag of every ticked row, counting each row text only once. Example:
        /// ticked rows 100.00 and 50.50 give "150.50"; if the same invoice text appears twice, its
        /// amount is added once.
        /// </summary>
        private void setRechSumme()
        {
            double d = 0;
            Hashtable htGeprueft = new Hashtable();
            foreach (ListViewItem lvi in lvRechnungen.CheckedItems)
            {
                if (!htGeprueft.ContainsKey(lvi.Text))
                {
                    // SubItems[2] is the amount column, because index 0 is the item's own text and
                    // index 1 the recipient.
                    d += (double)lvi.SubItems[2].Tag;
                    htGeprueft.Add(lvi.Text, (double)lvi.SubItems[2].Tag);
                }
            }

            // Formatted with the current culture; setZuzahlen and btnSpeichern_Click parse it back
            // with the same culture.
            labelReBetrag.Text = string.Format("{0:0.00}", d);
        }

        /// <summary>
        /// Writes the invoice total minus the discount to labelZahlbetrag. Example: 150.50 minus a
        /// discount of 10 gives "140.50". Empty fields count as 0; a parse failure keeps whatever
        /// was parsed before it, so an unreadable discount counts as 0.
        /// </summary>
        private void setZuzahlen()
        {
            double dRabatt = 0;
            double dBetrag = 0;
            try
            {
                if (labelReBetrag.Text.Length > 0)
                {
                    dBetrag = double.Parse(labelReBetrag.Text);
                }
                if (tbRabatt.Text.Length > 0)
                {
                    dRabatt = double.Parse(tbRabatt.Text);
                }
            }
            catch (FormatException) {}
            // The result is not clamped, so a discount larger than the total gives a negative
            // amount to pay.
            labelZahlbetrag.Text = string.Format("{0:0.00}", (dBetrag-dRabatt));
        }

        /// <summary>
        /// Ermittelt und zeigt den offen befindlichen Betrag
        /// </summary>
        private void setOffen()
        {
            // Subtracts the three payments from the amount to pay and shows the rest, green at
            // exactly 0 and red otherwise. The first unreadable field stops parsing, so it and
            // every later field count as 0.
            double dZuzahlen = 0;
            double dZahlung1 = 0;
            double dZahlung2 = 0;
            double dZahlung3 = 0;
            try
            {
                if (labelZahlbetrag.Text.Length > 0)
                {
                    dZuzahlen = double.Parse(labelZahlbetrag.Text);
                }
                if (tbZahlung1.Text.Length > 0)
                {
                    dZahlung1 = double.Parse(tbZahlung1.Text);
                }
                if (tbZahlung2.Text.Length > 0)
                {
                    dZahlung2 = double.Parse(tbZahlung2.Text);
                }
                if (tbZahlung3.Text.Length > 0)
                {
                    dZahlung3 = double.Parse(tbZahlung3.Text);
                }
            }
            catch (FormatException) { }
            // Rounding to two places through format and parse turns tiny floating-point
            // remainders, such as 140.50 − 100 − 40.50 not landing exactly on 0, into a clean 0,
            // so the label turns green and saving passes its remainder check.
            double d = double.Parse(string.Format("{0:0.00}", dZuzahlen - dZahlung1 - dZahlung2 - dZahlung3));
            if (d == 0)
            {
                labelOffenerBetrag.ForeColor = System.Drawing.Color.Green;
            }
            else
            {
                labelOffenerBetrag.ForeColor = System.Drawing.Color.Red;
            }
            labelOffenerBetrag.Text = string.Format("{0:0.00}", d);
        }

        /// <summary>
        /// Bei einer unbezahlten Rechnung wird die Checkbox angekreuzt
        /// Bei der bezahlten Rechnung wird die Checkbox wieder entfernt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvRechnungen_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Ignores check events raised while the constructor builds the first list.
            if (bLoading)
            {
                return;
            }

            if (e.Item != null)
            {
                // The invoice is reloaded from the database. Only an invoice that still exists and
                // is unpaid may change the totals; any other invoice is forced back to unticked.
                RechkopfStruct rk = m_rk.getRechkopf((int)e.Item.Tag);
                if (rk != null && rk.KassbuchId == 0)
                {
                    setRechSumme();
                    setZuzahlen();
                    setOffen();
                }
                else
                {
                    e.Item.Checked = false;
                }
            }
        }

        /// <summary>
        /// A changed discount changes both the amount to pay and the remainder, in that order.
        /// </summary>
        private void tbRabatt_Leave(object sender, EventArgs e)
        {
            setZuzahlen();
            setOffen();
        }

        /// <summary>
        /// All three payment boxes use this handler, so leaving any of them refreshes the
        /// remainder.
        /// </summary>
        private void tbZahlung1_Leave(object sender, EventArgs e)
        {
            setOffen();
        }

        /// <summary>
        /// Checks the input in a fixed order (first account, invoice total, each payment amount,
        /// remainder exactly 0, an account for every positive second or third payment), optionally
        /// secures the payment with the TSE, saves the Kassenbuch entry, links each ticked invoice
        /// to it and closes the form. Every failed check returns with the inputs left unchanged.
        /// </summary>
        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            if (cbZahlart1.SelectedItem == null)
            {
                MessageBox.Show("Es muss die erste Zahlart angegeben werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            double d1, d2, d3;
            double dRechnungsbetrag = 0;

            try
            {
                // An empty label, as left by ClearMask, cannot be parsed and stops here with a
                // message.
                dRechnungsbetrag = double.Parse(labelReBetrag.Text);
            }
            catch (FormatException)
            {
                MessageBox.Show("Es wurde kein gültiger Rechnungsbetrag erfasst!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            try
            {
                // The first payment is required; an empty box fails to parse.
                d1 = double.Parse(tbZahlung1.Text);
            }
            catch (FormatException)
            {
                MessageBox.Show("Es wurde kein korrekter Betrag bei der ersten Zahlung erfasst!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            try
            {
                // Second and third payments are optional, and empty boxes count as 0.
                if (tbZahlung2.Text.Length > 0)
                {
                    d2 = double.Parse(tbZahlung2.Text);
                }
                else
                {
                    d2 = 0;
                }
            }
            catch (FormatException)
            {
                MessageBox.Show("Es wurde kein korrekter Betrag bei der zweiten Zahlung erfasst!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            try
            {
                if (tbZahlung3.Text.Length > 0)
                {
                    d3 = double.Parse(tbZahlung3.Text);
                }
                else
                {
                    d3 = 0;
                }
            }
            catch (FormatException)
            {
                MessageBox.Show("Es wurde kein korrekter Betrag bei der dritten Zahlung erfasst!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            try
            {
                // Uses the remainder label as last shown, which setOffen has already rounded; only
                // a remainder of exactly 0 is accepted. An unreadable label ends the method
                // without a message.
                if (double.Parse(labelOffenerBetrag.Text) != 0)
                {
                    MessageBox.Show("Die Zahlung muss vollständig (kein Restbetrag) erfasst werden! Für Teilzahlungen müssen separate Rechnungen erstellt werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            catch (FormatException)
            {
                return;
            }

            // Only a positive second or third amount requires an account.
            if (d2 > 0 && cbZahlart2.SelectedItem == null)
            {
                MessageBox.Show("Bei der zweiten Zahlung muss ein Zahlungskonto angegeben werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            if (d3 > 0 && cbZahlart3.SelectedItem == null)
            {
                MessageBox.Show("Bei der dritten Zahlung muss ein Zahlungskonto angegeben werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            KassenbuchBean kbb = new KassenbuchBean(m_db);

            //Kassbucheintrag erfassen
            KassenbuchStruct ks = new KassenbuchStruct();
            // The entry is written under m_dCurrentKassbuchId, and the invoices below are linked
            // to whatever ks.Id holds after kbb.save.
            ks.Id = m_dCurrentKassbuchId;
            ks.Lastchange = DateTime.Now;
            ks.LastchangeUserId = m_f.m_userinfo.Id;
            ks.MandantId = m_f.getCurrentMandant();
            ks.Zahldatum = dtpZahlDatum.Value;
            // An empty discount stays at the struct's default; an unreadable one is stored as 0.
            try
            {
                if (tbRabatt.Text.Length > 0)
                {
                    ks.Rabatt = double.Parse(tbRabatt.Text);
                }
            }
            catch (FormatException)
            {
                ks.Rabatt = 0;
            }
            // ComboValue.Value holds the KontoId stored by fillZahlarten.
            ks.Zahlkonto = ((ComboValue)cbZahlart1.SelectedItem).Value;
            ks.Zahlbetrag = d1;
            if (cbZahlart2.SelectedItem != null)
            {
                ks.Zahlkonto2 = ((ComboValue)cbZahlart2.SelectedItem).Value;
            }
            else
            {
                // An account of 0 means "not used"; the TSE step adds no payment line for it.
                ks.Zahlkonto2 = 0;
            }
            if (cbZahlart3.SelectedItem != null)
            {
                ks.Zahlkonto3 = ((ComboValue)cbZahlart3.SelectedItem).Value;
            }
            else
            {
                ks.Zahlkonto3 = 0;
            }
            ks.Zahlbetrag2 = d2;
            ks.Zahlbetrag3 = d3;
            ks.Rechnungsbetrag = dRechnungsbetrag;

            // Without the TSE, saving is allowed from the start; with it, saving must be allowed
            // again by the TSE result, by the user or by missing settings.
            bool bSaveZahlung = true;
            if (m_bTSEEnabled)
            {
                bSaveZahlung = false;
                if (tseSett != null)
                {
                    // A busy client gets one second to finish; if it is still locked afterwards,
                    // the user is told to retry and nothing is saved.
                    if (tc.Locked)
                    {
                        System.Threading.Thread.Sleep(1000);
                    }

                    if (!tc.Locked)
                    {
                        // If BELEG_START fails, bSaveZahlung stays false and the method ends
                        // without saving or showing a message.
                        if (tc.requestTSE("BELEG_START", tseSett.ClientId))
                        {
                            // Locked is set after the start succeeds and is cleared in the finally
                            // block, even when an exception is thrown.
                            tc.Locked = true;
                            try
                            {
                                System.Threading.Thread.Sleep(500);    //Wegen elendem und fehleranfälligem TCP

                                String sType = "Beleg";
                                TSEDataStruct tds = new TSEDataStruct();
                                tds.GBetrag = 0;
                                tds.VBetrag = 0;
                                tds.RBetrag = 0;
                                tds.NBetrag = 0;
                                // Adds up gross (GBetrag) and net (NBetrag) for every ticked
                                // invoice, and sorts each of its three VAT amounts by rate: rates
                                // MWST_RED_1 or MWST_RED_2 go into RBetrag, MWST_VOLL_1 or
                                // MWST_VOLL_2 into VBetrag, any other rate into neither.
                                foreach (ListViewItem lvi in lvRechnungen.CheckedItems)
                                {
                                    RechkopfStruct rks = m_rk.getRechkopf((int)lvi.Tag);

                                    tds.GBetrag += rks.Bruttobetrag;
                                    tds.NBetrag += rks.Nettobetrag;

                                    if (rks.Mwstsatz1 == Constants.MWST_RED_1 || rks.Mwstsatz1 == Constants.MWST_RED_2)
                                    {
                                        tds.RBetrag += rks.Mwstbetrag1;
                                    }
                                    else if (rks.Mwstsatz1 == Constants.MWST_VOLL_1 || rks.Mwstsatz1 == Constants.MWST_VOLL_2)
                                    {
                                        tds.VBetrag += rks.Mwstbetrag1;
                                    }

                                    if (rks.Mwstsatz2 == Constants.MWST_RED_1 || rks.Mwstsatz2 == Constants.MWST_RED_2)
                                    {
                                        tds.RBetrag += rks.Mwstbetrag2;
                                    }
                                    else if (rks.Mwstsatz2 == Constants.MWST_VOLL_1 || rks.Mwstsatz2 == Constants.MWST_VOLL_2)
                                    {
                                        tds.VBetrag += rks.Mwstbetrag2;
                                    }

                                    if (rks.Mwstsatz3 == Constants.MWST_RED_1 || rks.Mwstsatz3 == Constants.MWST_RED_2)
                                    {
                                        tds.RBetrag += rks.Mwstbetrag3;
                                    }
                                    else if (rks.Mwstsatz3 == Constants.MWST_VOLL_1 || rks.Mwstsatz3 == Constants.MWST_VOLL_2)
                                    {
                                        tds.VBetrag += rks.Mwstbetrag3;
                                    }
                                }

                                //Absicherung der Zahlung
                                if (ks.Zahlkonto != 0)
                                {
                                    // One payment line per account in use, marked "Bar" or "Unbar"
                                    // and sent in EUR; a first account equal to KONTO_BARZAHLUNG
                                    // counts as cash.
                                    tds.addZahlung(new TSEDataZahlungStruct(ks.Zahlbetrag, (ks.Zahlkonto == Constants.KONTO_BARZAHLUNG) ? "Bar" : "Unbar", "EUR"));
                                }
                                if (ks.Zahlkonto2 != 0)
                                {
                                    tds.addZahlung(new TSEDataZahlungStruct(ks.Zahlbetrag2, (ks.Zahlkonto2 == 8000) ? "Bar" : "Unbar", "EUR"));
                                }
                                if (ks.Zahlkonto3 != 0)
                                {
                                    tds.addZahlung(new TSEDataZahlungStruct(ks.Zahlbetrag3, (ks.Zahlkonto3 == 8000) ? "Bar" : "Unbar", "EUR"));
                                }

                                //FINISH
                                string sSendByte = tseSett.ClientId + "$" + sType + tds.getString();
                                // Every comma in the message becomes a dot, so a decimal comma
                                // such as "12,50" is sent as "12.50".
                                sSendByte = sSendByte.Replace(",", ".");
                                // If finishing fails, the user may still save the payment
                                // unsecured; the dialog's default button is No.
                                bSaveZahlung = tc.requestTSE("BELEG_FINISH", sSendByte);
                                if (!bSaveZahlung)
                                {
                                    DialogResult dr = MessageBox.Show("Die Zahlung konnte nicht abgesichert werden, soll sie trotzdem gespeichert werden?", "TSE-Fehler", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                                    if (dr == DialogResult.Yes)
                                    {
                                        bSaveZahlung = true;
                                    }
                                }
                                else
                                {
                                    //Transaktionsendung auswerten. 
                                    TSETransaktionenStruct tts = null;
                                    // After a successful finish, the transaction data and then the
                                    // QR code are fetched and stored; when storing succeeds, its
                                    // id is put in the entry's TSETransId.
                                    if (tc.requestTSE("GET_TRANSDATA", ""))
                                    {
                                        tts = new TSETransaktionenStruct(tc.transaktionsDaten);
                                    }
                                    if (tc.requestTSE("GET_QRCODE", "") && tts != null)
                                    {
                                        tts.QRCode = tc.byteQRCode;
                                    }
                                    if (m_ttb.save(tts))
                                    {
                                        ks.TSETransId = tts.Id;
                                    }
                                    // Cleared so the next exchange does not reuse this payment's
                                    // transaction data.
                                    tc.transaktionsDaten = null;
                                }
                            } catch (Exception ex)
                            {
                                // Any exception during the TSE exchange is shown to the user and
                                // blocks the save.
                                MessageBox.Show(ex.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                bSaveZahlung = false;
                            } finally
                            {
                                tc.Locked = false;
                            }
                        }
                    }
                    else
                    {
                        // The client was still locked after the wait.
                        MessageBox.Show("Es ist aktuell ein anderer Vorgang auf dem Stick aktiv, bitte kurz warten und nochmal probieren!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        bSaveZahlung = false;
                    }
                }
                else
                {   
                    //kein TSE-Server angegeben, weiter
                    bSaveZahlung = true;
                }
            }

            // The entry is written only when the TSE step allowed it; if saving fails, the form
            // stays open with all inputs kept.
            if (bSaveZahlung && kbb.save(ks))
            {
                // The next save writes under id 0 again, and the reverse button is hidden.
                m_dCurrentKassbuchId = 0;
                btnZahlungLoeschen.Visible = false;
                
                KontenSaldenBuchungenBean ksb = new KontenSaldenBuchungenBean(m_db);
                FehlerjournalBean fb = new FehlerjournalBean(m_db);

                // Ids of the invoices marked as paid, used afterwards to print one payment receipt
                // per invoice.
                List<int> listAnsonsten = new List<int>();
                //markire Rechnungen als bezahlt
                foreach (ListViewItem lvi in lvRechnungen.CheckedItems)
                {
                    RechkopfStruct rk = m_rk.getRechkopf((int)lvi.Tag);
                    if (rk != null)
                    {
                        listAnsonsten.Add(rk.Id);
                        // Linking the invoice to the entry is what marks it paid; from then on it
                        // shows as "bezahlt" and cannot be ticked.
                        rk.KassbuchId = ks.Id;
                        if (m_rk.save(rk, rk.Id))
                        {
                            //Historie
                            HistorieBean.fireZahlungseingang(m_db, ks.MandantId, rk.GastId, ks.Id, m_f.m_userinfo.Id, string.Format("{0}-{1}/{2}", rk.Rechnr, rk.Ausfertigung, rk.Rechjahr));
                            List<RechposStruct> listRP = m_rp.getRechpositionen(rk.Id);
                            foreach (RechposStruct rp in listRP)
                            {
                                // Each invoice line on KONTO_ANZAHLUNGEN gets a valid balance
                                // booking of its gross amount, linked to the line's Referenzid and
                                // this entry. A failed booking is written to the error journal as
                                // "Kritisch" and does not stop the loop.
                                if (rp.KontoId == Constants.KONTO_ANZAHLUNGEN)
                                {
                                    KontenSaldenBuchungenStruct kss = new KontenSaldenBuchungenStruct();
                                    kss.Id = 0;
                                    kss.KassbuchId = ks.Id;
                                    kss.KontoId = Constants.KONTO_ANZAHLUNGEN;
                                    kss.Lastchange = ks.Lastchange;
                                    kss.Lastchangeuser = ks.LastchangeUserId;
                                    kss.MandantId = ks.MandantId;
                                    kss.Status = Constants.STATUS_GUELTIG;
                                    kss.Bemerkung = "Auflösung aufgrund Zahlung";
                                    kss.Betrag = rp.GBrutto;
                                    kss.BuchposZusatzId = rp.Referenzid;
                                    kss.Datum = DateTime.Today;
                                    if (!ksb.save(kss))
                                    {
                                        // Placeholder 3 (Rechjahr, padded to four digits) comes
                                        // first, then Rechnr (2) and Ausfertigung (4); 0 is the
                                        // line id and 1 the error text.
                                        string sMeldung = string.Format("Fehler beim Speichern der KontenSaldenBuchung zum Ausbuchen der Anzahlung bei Zahlung der Rechnungsposition {0} von Rechnung Nr. {3:0000}-{2}/{4}, Meldung: {1}",
                                            rp.Id, ksb.getLastError(), rk.Rechnr, rk.Rechjahr, rk.Ausfertigung);
                                        fb.save(new FehlerjournalStruct(rk.Mandantid, "Zahlungen", "Kritisch", sMeldung, kss.Lastchangeuser));
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The payment is already booked at this point; the invoice stays open
                            // and the loop moves on to the next one.
                            MessageBox.Show("Achtung, Rechnungskopfsatz konnte nicht aktualisiert werden, d.h. die Rechnung wurde nicht als bezahlt markiert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Achtung, Rechnungskopfsatz konnte nicht geladen werden, d.h. die Rechnung wurde nicht als bezahlt markiert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }

                // A receipt is offered only when the TSE is enabled, the same condition under
                // which the template combo is visible.
                if (m_bTSEEnabled && MessageBox.Show("Soll ein Zahlungsbeleg ausgedruckt werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    String sVorlage = "";
                    // Falls back to the first template when none is selected.
                    if (cbReVorlagen.SelectedItem == null && cbReVorlagen.Items.Count > 0) {
                        cbReVorlagen.SelectedIndex = 0;
                    }
                    if (cbReVorlagen.SelectedItem != null)
                    {
                        sVorlage = ((ComboValue)cbReVorlagen.SelectedItem).Bezeichnung;
                        if (sVorlage.Length > 0) {
                            RechnungErfassen re = new RechnungErfassen(m_f, m_db);
                            foreach (int i in listAnsonsten)
                            {
                                // The template path is the settings data folder, a backslash only
                                // when that folder does not already end with one, "vorlagen\" and
                                // the template's file name; for example, a folder "D" and template
                                // "re_xzahlung.dotx" give "D\vorlagen\re_xzahlung.dotx".
                                re.replaceValues(i, true, m_f.settings.einst.data + (m_f.settings.einst.data.EndsWith("\\") ? "" : "\\") + "vorlagen\\" + sVorlage, false);
                            }
                        }
                    }
                }

                // The form closes after any booked payment, even if some invoice updates failed
                // above; shown as a dialog it ends with OK.
                this.DialogResult = DialogResult.OK;
                // Reached only after the entry is saved, so the caller of a modal dialog gets OK
                // exactly when a payment was booked.
                Close();
            }
        }

        /// <summary>
        /// Clears all three search boxes and reloads the default list: the given ids, or all unpaid
        /// invoices that are not cancelled.
        /// </summary>
        private void tsbtnRefresh_Click(object sender, EventArgs e)
        {
            tstbRechEmpf.Text = "";
            tstbReNr.Text = "";
            tstbZiNr.Text = "";
            fillRechnungen();
        }

        /// <summary>
        /// Reverses the loaded payment: optionally sends a negated receipt to the TSE, deletes the
        /// Kassenbuch entry, unlinks its invoices, sets their down-payment balance bookings to
        /// status 1 and reloads both lists. Users without the right to reverse payments only get a
        /// message.
        /// </summary>
        private void btnZahlungLoeschen_Click(object sender, EventArgs e)
        {
            // Zahlung stornieren ist an Rolle gebunden   
            if (m_f.m_userinfo.darfZahlungStornieren())
            {
  
                // Nothing happens when no entry is loaded.
                if (m_dCurrentKassbuchId > 0)
                {
                    KassenbuchBean kbb = new KassenbuchBean(m_db);
                    KontenSaldenBuchungenBean ksb = new KontenSaldenBuchungenBean(m_db);
                    FehlerjournalBean fb = new FehlerjournalBean(m_db);

                    bool bDelete = true;

                    // Id of the TSE reversal transaction passed to kbb.delete; it stays 0 when no
                    // transaction was stored.
                    int dSlaveTransID = 0;

                    if (m_bTSEEnabled)
                    {
                        bDelete = false;

                        if (tseSett != null)
                        {
                            // If BELEG_START fails, bDelete stays false and nothing is reversed,
                            // without a message.
                            if (tc.requestTSE("BELEG_START", tseSett.ClientId))
                            {
                                System.Threading.Thread.Sleep(500);    //Wegen elendem und fehleranfälligem TCP

                                String sType = "Beleg";
                                TSEDataStruct tds = new TSEDataStruct();
                                tds.GBetrag = 0;
                                tds.VBetrag = 0;
                                tds.RBetrag = 0;
                                tds.NBetrag = 0;

                                // The stored entry provides the accounts and amounts for the
                                // reversal's payment lines.
                                KassenbuchStruct ks = kbb.getZahlung(m_dCurrentKassbuchId);

                                // The same per-invoice sums as in btnSpeichern_Click, taken from
                                // the invoices linked to the entry instead of the ticked rows.
                                foreach (RechkopfStruct rks in m_rk.getRechkoepfeFromKassbuchid(m_dCurrentKassbuchId))
                                {
                                    tds.GBetrag += rks.Bruttobetrag;
                                    tds.NBetrag += rks.Nettobetrag;

                                    if (rks.Mwstsatz1 == Constants.MWST_RED_1 || rks.Mwstsatz1 == Constants.MWST_RED_2)
                                    {
                                        tds.RBetrag += rks.Mwstbetrag1;
                                    }
                                    else if (rks.Mwstsatz1 == Constants.MWST_VOLL_1 || rks.Mwstsatz1 == Constants.MWST_VOLL_2)
                                    {
                                        tds.VBetrag += rks.Mwstbetrag1;
                                    }

                                    if (rks.Mwstsatz2 == Constants.MWST_RED_1 || rks.Mwstsatz2 == Constants.MWST_RED_2)
                                    {
                                        tds.RBetrag += rks.Mwstbetrag2;
                                    }
                                    else if (rks.Mwstsatz2 == Constants.MWST_VOLL_1 || rks.Mwstsatz2 == Constants.MWST_VOLL_2)
                                    {
                                        tds.VBetrag += rks.Mwstbetrag2;
                                    }

                                    if (rks.Mwstsatz3 == Constants.MWST_RED_1 || rks.Mwstsatz3 == Constants.MWST_RED_2)
                                    {
                                        tds.RBetrag += rks.Mwstbetrag3;
                                    }
                                    else if (rks.Mwstsatz3 == Constants.MWST_VOLL_1 || rks.Mwstsatz3 == Constants.MWST_VOLL_2)
                                    {
                                        tds.VBetrag += rks.Mwstbetrag3;
                                    }
                                }

                                // All totals are negated so the receipt cancels the original; a
                                // gross amount of 150.50 is sent as -150.50.
                                tds.GBetrag *= -1;
                                tds.NBetrag *= -1;
                                tds.RBetrag *= -1;
                                tds.VBetrag *= -1;

                                //Absicherung der Zahlung
                                if (ks.Zahlkonto != 0)
                                {
                                    // Payment lines are negated in the same way and keep the
                                    // original Bar/Unbar marking.
                                    tds.addZahlung(new TSEDataZahlungStruct(ks.Zahlbetrag * -1, (ks.Zahlkonto == Constants.KONTO_BARZAHLUNG) ? "Bar" : "Unbar", "EUR"));
                                }
                                if (ks.Zahlkonto2 != 0)
                                {
                                    tds.addZahlung(new TSEDataZahlungStruct(ks.Zahlbetrag2 * -1, (ks.Zahlkonto2 == 8000) ? "Bar" : "Unbar", "EUR"));
                                }
                                if (ks.Zahlkonto3 != 0)
                                {
                                    tds.addZahlung(new TSEDataZahlungStruct(ks.Zahlbetrag3 * -1, (ks.Zahlkonto3 == 8000) ? "Bar" : "Unbar", "EUR"));
                                }

                                //FINISH
                                string sSendByte = tseSett.ClientId + "$" + sType + tds.getString();
                                sSendByte = sSendByte.Replace(",", ".");
                                // If finishing fails, the user may still reverse without securing;
                                // the dialog's default button is No.
                                bDelete = tc.requestTSE("BELEG_FINISH", sSendByte);
                                if (!bDelete)
                                {
                                    DialogResult dr = MessageBox.Show("Die Stornierung der Zahlung konnte nicht abgesichert werden, soll sie trotzdem gespeichert werden?", "TSE-Fehler", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                                    if (dr == DialogResult.Yes)
                                    {
                                        bDelete = true;
                                    }
                                }
                                else
                                {
                                    //Transaktionsendung auswerten. 
                                    TSETransaktionenStruct tts = null;
                                    if (tc.requestTSE("GET_TRANSDATA", ""))
                                    {
                                        tts = new TSETransaktionenStruct(tc.transaktionsDaten);
                                    }
                                    if (tc.requestTSE("GET_QRCODE", "") && tts != null)
                                    {
                                        tts.QRCode = tc.byteQRCode;
                                    }
                                    if (m_ttb.save(tts))
                                    {
                                        // The stored transaction's id goes to storage through
                                        // dSlaveTransID in the delete call below.
                                        ks.TSETransIdStorno = tts.Id;
                                        dSlaveTransID = tts.Id;
                                    }
                                    tc.transaktionsDaten = null;
                                }
                            }
                        }
                        else
                        {
                            //kein TSE-Server angegeben, weiter
                            bDelete = true;
                        }
                    }

                    if (bDelete)
                    {
                        // On failure the bean's last error is shown, and the list reload below
                        // still runs.
                        if (!kbb.delete(m_dCurrentKassbuchId, m_f.m_userinfo.Id, dSlaveTransID))
                        {
                            MessageBox.Show(kbb.getLastError(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                        else
                        {
                            // The invoices are found by the entry id after the delete, and each is
                            // unlinked by setting KassbuchId to 0, which makes it open and
                            // tickable again.
                            foreach (RechkopfStruct rk in m_rk.getRechkoepfeFromKassbuchid(m_dCurrentKassbuchId))
                            {
                                // The old id is kept because the balance booking is looked up by
                                // it after the invoice has been reset.
                                int dKassbuchId = rk.KassbuchId;
                                rk.KassbuchId = 0;
                                if (m_rk.save(rk, rk.Id))
                                {
                                    HistorieBean.fireZahlungstorno(m_db, rk.Mandantid, rk.GastId, m_dCurrentKassbuchId, m_f.m_userinfo.Id, string.Format("{0}-{1}/{2}", rk.Rechnr, rk.Ausfertigung, rk.Rechjahr));
                                    List<RechposStruct> listRP = m_rp.getRechpositionen(rk.Id);
                                    foreach (RechposStruct rp in listRP)
                                    {
                                        if (rp.KontoId == Constants.KONTO_ANZAHLUNGEN)
                                        {
                                            // For each down-payment line, the balance booking of
                                            // this entry is set to status 1 and stamped with the
                                            // current user and time; a failed save goes to the
                                            // error journal.
                                            KontenSaldenBuchungenStruct saldo = ksb.getSaldoBuchungOnKassbuchid(dKassbuchId);
                                            if (saldo != null)
                                            {
                                                saldo.Status = 1;
                                                saldo.Lastchange = DateTime.Now;
                                                saldo.Lastchangeuser = m_f.m_userinfo.Id;
                                                if (!ksb.save(saldo))
                                                {
                                                    string sMeldung = string.Format("Fehler beim Speichern der KontenSaldenBuchung zum Storno der Zahlung von Rechnungsposition {0} von Rechnung Nr. {3:0000}-{2}/{4}, Meldung: {1}",
                                                        rp.Id, ksb.getLastError(), rk.Rechnr, rk.Rechjahr, rk.Ausfertigung);
                                                    fb.save(new FehlerjournalStruct(rk.Mandantid, "Zahlungen", "Kritisch", sMeldung, saldo.Lastchangeuser));
                                                }
                                            }
                                            
                                        }
                                    }
                                }
                                else
                                {
                                    // The invoice could not be unlinked; the error is shown and
                                    // the loop continues.
                                    MessageBox.Show(m_rk.getLastError(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                }
                            }
                        }

                        // Runs whenever bDelete was true, whether or not the delete succeeded.
                        m_dCurrentKassbuchId = 0;
                        btnZahlungLoeschen.Visible = false;
                        fillZahlungen();
                        fillRechnungen();
                    }
                }
            }
            else
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// On Enter (key code 13), "number-year" looks up that invoice, and a plain number uses the
        /// current year; for example "17" finds invoice 17 of this year. Text that is not numeric,
        /// a cancelled invoice or no match leaves the list as it is.
        /// </summary>
        private void tstbReNr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                string[] s = tstbReNr.Text.Split('-');
                if (s != null && s.Length > 0)
                {
                    try
                    {
                        RechkopfStruct rk = null;
                        if (s.Length > 1)
                        {
                            rk = m_rk.getRechkopf(int.Parse(s[0]), int.Parse(s[1]));
                        }
                        else
                        {
                            rk = m_rk.getRechkopf(int.Parse(s[0]), DateTime.Today.Year);
                        }
                        if (rk != null && rk.Storniert.Equals(Util.getMinDate()))
                        {
                            List<RechkopfStruct> listRK = new List<RechkopfStruct>();
                            listRK.Add(rk);
                            fillRechnungen(listRK);
                        }
                    }
                    catch (FormatException) {}
                }
            }
        }

        /// <summary>
        /// Every tab change clears the input mask. Switching to "Rechnungen" reloads the list only
        /// when the form is limited to given ids; the tick-all and untick-all buttons are shown
        /// only on that tab.
        /// </summary>
        private void uiTab1_ChangingSelectedTab(object sender, Janus.Windows.UI.Tab.TabCancelEventArgs e)
        {
            ClearMask();
            if (e.Page.Text.Equals("Rechnungen"))
            {
                if (m_htReIds != null && m_htReIds.Count > 0)
                {
                    tsSuche.Visible = false;
                    btnZahlungLoeschen.Visible = false;
                    fillRechnungen();
                }
                btnAlleX.Visible = true;
                btnKeinenX.Visible = true;
            }
            else
            {
                btnAlleX.Visible = false;
                btnKeinenX.Visible = false;
            }
        }

        /// <summary>
        /// Lists the payment-receipt templates found in the main form's template folder.
        /// </summary>
        private void fillRechnungVorlagenItems()
        {
            DirectoryInfo d = new DirectoryInfo(m_f.VorlagenVerzeichnis);
            foreach (FileInfo f in d.GetFiles())
            {
                // Only .dotx files whose name starts with "re_" and ends with "zahlung.dotx" are
                // listed, compared case-sensitively; the file name is also the displayed name.
                if (f.Extension.ToString().Equals(".dotx") && f.Name.StartsWith("re_") && f.Name.EndsWith("zahlung.dotx"))
                {
                    cbReVorlagen.Items.Add(new ComboValue(f.Name, f.FullName));
                }
            }
            // The first template found is preselected.
            if (cbReVorlagen.Items.Count > 0)
            {
                cbReVorlagen.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Choosing the first account pre-fills the first payment with the amount to pay, but only
        /// while all three payment boxes are empty. Example: total 150.50 and discount 10 give
        /// 140.50; an unreadable discount falls back to the full total.
        /// </summary>
        private void cbZahlart1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tbZahlung1.Text.Length == 0 && tbZahlung2.Text.Length == 0 && tbZahlung3.Text.Length == 0)
            {
                if (tbRabatt.Text.Length == 0)
                {
                    tbZahlung1.Text = labelReBetrag.Text;
                }
                else
                {
                    try
                    {
                        tbZahlung1.Text = string.Format("{0:0.00}", double.Parse(labelReBetrag.Text) - double.Parse(tbRabatt.Text));
                    }
                    catch (FormatException)
                    {
                        tbZahlung1.Text = labelReBetrag.Text;
                    }
                }
                // Refreshes the remainder right away, since the box was filled in code and its
                // Leave handler does not run.
                setOffen();
            }
        }

        /// <summary>
        /// Each tick raises ItemChecked, which reloads the invoice and recomputes the totals; paid
        /// invoices are unticked again there.
        /// </summary>
        private void btnAlleX_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in lvRechnungen.Items)
            {
                lvi.Checked = true;
            }
        }

        /// <summary>
        /// Each untick raises ItemChecked as well, so the totals drop to 0 as the last open invoice
        /// is cleared.
        /// </summary>
        private void btnKeinenX_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in lvRechnungen.Items)
            {
                lvi.Checked = false;
            }
        }

        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
