/*
 * Runs the daily closing for the current mandant's payment accounts. doFill loads each account's
 * opening and expected balance into lvSalden, plus counts of check-ins, check-outs, no-shows and
 * open invoices since the last closing into lvStatWerte. A double-click on the cash account row
 * places editors over its Ist and Entnahme cells. Their Leave handlers recompute Differenz and
 * Saldo neu, and the OK button stores the entries and enables closing. Starting the closing reads
 * everything back from both ListViews by sub-item index and row Tag, saves a header with one row
 * per account and per statistic, books counter-entries, resets the account balances and reloads.
 * lviCurrent and the fixed column order of lvSalden are the state these handlers share.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using myAccomodationStatCore;

namespace myAccomodation
{
    public partial class Tagesabschluss : Form
    {
        /// <summary>
        /// The main form supplies the current mandant, the user id stamped on every saved record
        /// and the window list this form leaves when it closes.
        /// </summary>
        private MainForm m_f = null;
        private database m_db = null;
        private KontenBean m_kb = null;
        private KontenSaldenBean m_ksb = null;
        private KontenSaldenBuchungenBean m_ksbb = null;
        private BelegungenBean m_bb = null;
        private RechkopfBean m_rkb = null;
        private TagesabschlussBean m_tab = null;
        /// <summary>
        /// Row of lvSalden the editors are placed over; a double-click sets it, hideFields clears
        /// it, and the Leave handlers do nothing while it is null.
        /// </summary>
        private ListViewItem lviCurrent = null;
        /// <summary>
        /// Util.getMinDate() marks that no closing exists yet; fillStatistik counts check-ins,
        /// check-outs and no-shows starting from this time.
        /// </summary>
        private DateTime m_dtLetzterAbschluss = Util.getMinDate();

        public Tagesabschluss(MainForm f, database db)
        {
            InitializeComponent();
            m_f = f;
            m_db = db;
            m_kb = new KontenBean(m_db);
            m_ksb = new KontenSaldenBean(m_db);
            m_ksbb = new KontenSaldenBuchungenBean(m_db);
            m_bb = new BelegungenBean(m_db);
            m_rkb = new RechkopfBean(m_db);
            m_tab = new TagesabschlussBean(m_db);

            // Fills both lists for the current mandant at once, so the form opens with data.
            Mandantwechsel();
            btnAbschlussStarten.Enabled = false;
        }

        /// <summary>
        /// Reloads everything for the mandant m_f now reports; a count entered for the previous
        /// mandant is discarded.
        /// </summary>
        public void Mandantwechsel()
        {
            doFill();
        }

        /// <summary>
        /// Loads the last closing time first because fillStatistik counts from it. The reload
        /// discards the entered count, so the editors close and closing waits for another count.
        /// </summary>
        public void doFill()
        {
            hideFields();
            btnAbschlussStarten.Enabled = false;
            m_dtLetzterAbschluss = m_tab.getLetztenAbschluss(m_f.getCurrentMandant());
            // With the min-date sentinel the statistics are counted from that earliest date.
            if (m_dtLetzterAbschluss.CompareTo(Util.getMinDate()) == 0)
            {
                labelLetzterAbschluss.Text = @"-bisher wurde noch kein Abschluss getätigt-";
            }
            else
            {
                labelLetzterAbschluss.Text = String.Format("{0} {1}", m_dtLetzterAbschluss.ToShortDateString(), m_dtLetzterAbschluss.ToLongTimeString());
            }
            fillUebersicht();
            fillStatistik();
        }

        private void Tagesabschluss_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes the ToolStripItem held in this form's Tag from the main form's window list.
            m_f.removeFromFensterliste((ToolStripItem)Tag);
        }

        private void fillStatistik()
        {
            // Each row gets an int Tag on sub-item 1 and a double Tag on sub-item 2, even when the
            // value cell is blank, because btnAbschlussStarten_Click casts both Tags unchecked
            // when saving the statistics.
            lvStatWerte.Items.Clear();
            ListViewItem lvi = null;
            ListViewItem.ListViewSubItem lvsi = null;
            int nCheckInValue = m_bb.getCntCheckIn(m_f.getCurrentMandant(), m_dtLetzterAbschluss, DateTime.Now);
            lvi = new ListViewItem();
            lvi.Text = "Anzahl Check-IN";
            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Text = String.Format("{0}", nCheckInValue);
            lvsi.Tag = nCheckInValue;
            lvi.SubItems.Add(lvsi);
            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Text = "";
            lvsi.Tag = 0.0;
            lvi.SubItems.Add(lvsi);
            lvStatWerte.Items.Add(lvi);
            int nCheckOutValue = m_bb.getCntCheckOut(m_f.getCurrentMandant(), m_dtLetzterAbschluss, DateTime.Now);
            lvi = new ListViewItem();
            lvi.Text = "Anzahl Check-OUT";
            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Text = String.Format("{0}", nCheckOutValue);
            lvsi.Tag = nCheckOutValue;
            lvi.SubItems.Add(lvsi);
            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Text = "";
            lvsi.Tag = 0.0;
            lvi.SubItems.Add(lvsi);
            lvStatWerte.Items.Add(lvi);
            // Builds today at Constants.abreise_zeit as a day.month.year string, parses it, then
            // steps back one day, so no-shows are counted only up to yesterday's departure time.
            DateTime dtLimit = DateTime.Parse(String.Format("{0:00}.{1:00}.{2:0000} {3}", DateTime.Today.Day, DateTime.Today.Month, DateTime.Today.Year, Constants.abreise_zeit));
            dtLimit = dtLimit.Subtract(new TimeSpan(1, 0, 0, 0));
            // Dates become yyyymmdd integers so only calendar days are compared. A last closing on
            // the same day as dtLimit gives nStart == nEnd and the row still appears, while a
            // closing made today hides it. With no previous closing, nStart comes from the min
            // date and is always smaller.
            int nStart = (m_dtLetzterAbschluss.Year * 10000) + (m_dtLetzterAbschluss.Month * 100) + m_dtLetzterAbschluss.Day;
            int nEnd = (dtLimit.Year * 10000) + (dtLimit.Month * 100) + dtLimit.Day;
            if (nStart <= nEnd)
            {
                int nNoShowValue = m_bb.getCntNoShow(m_f.getCurrentMandant(), m_dtLetzterAbschluss, dtLimit);
                lvi = new ListViewItem();
                lvi.Text = "Anzahl NoShows (bis " + dtLimit.ToShortDateString() + " " + dtLimit.ToShortTimeString() + ")";
                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = String.Format("{0}", nNoShowValue);
                lvsi.Tag = nNoShowValue;
                lvi.SubItems.Add(lvsi);
                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = "";
                lvsi.Tag = 0.0;
                lvi.SubItems.Add(lvsi);
                lvStatWerte.Items.Add(lvi);
            }
            // Counts the returned open items and sums their gross amounts; an empty list yields a
            // row showing 0 and 0.00.
            List<RechkopfStruct> listReku = m_rkb.getRechkoepfeUnbezahlt(0);
            double dOffenePosten = 0.0;
            int nCntReku = 0;
            foreach (RechkopfStruct keyReku in listReku)
            {
                nCntReku++;
                dOffenePosten += keyReku.Bruttobetrag;
            }
            lvi = new ListViewItem();
            lvi.Text = "Aktuell offene Posten";
            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Text = String.Format("{0}", nCntReku);
            lvsi.Tag = nCntReku;
            lvi.SubItems.Add(lvsi);
            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Text = String.Format("{0:0.00}", dOffenePosten);
            lvsi.Tag = dOffenePosten;
            lvi.SubItems.Add(lvsi);
            lvStatWerte.Items.Add(lvi);
        }

        private void fillUebersicht()
        {
            lvSalden.Items.Clear();
            ListViewItem lvi = null;
            ListViewItem.ListViewSubItem lvsi = null;
            List<KontenSaldenStruct> liste = m_ksb.getZahlungskontenSalden(m_f.getCurrentMandant(), true);
            
            // Sub-item positions are fixed: 2 opening balance, 3 its date, 4 Soll, 5 Ist, 6
            // Differenz, 7 Entnahme, 8 Saldo neu and 9 the action cell. The row Tag is the account
            // id as int. The double-click, calcValues, btnOK_Click and the closing all index by
            // these numbers.
            foreach (KontenSaldenStruct key in liste)
            {
                lvi = new ListViewItem();
                lvi.Text = String.Format("{0}", key.KontoId);
                lvi.Tag = key.KontoId;
                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = key.Bezeichnung;
                lvi.SubItems.Add(lvsi); // Bezeichnung Konto
                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = String.Format("{0:0.00}", key.Anfangsbestand);
                lvsi.Tag = key.Anfangsbestand;
                lvi.SubItems.Add(lvsi); // Anfangsbestand Konto
                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = key.AnfangsbestandDatum.ToShortDateString() + " " + key.AnfangsbestandDatum.ToLongTimeString();
                lvsi.Tag = key.AnfangsbestandDatum;
                lvi.SubItems.Add(lvsi); // Datum Anfangsbestand Konto
                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = String.Format("{0:0.00}", key.Sollbestand);
                lvsi.Tag = key.Sollbestand;
                lvi.SubItems.Add(lvsi); // SollBestand Konto
                // Ist, Differenz, Entnahme and Saldo neu start blank with Tag 0.0. Rows that are
                // never edited are therefore saved as zeros, and the double casts in the closing
                // succeed.
                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = "";
                lvsi.Tag = 0.0;
                lvi.SubItems.Add(lvsi); // IstBestand Konto
                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = "";
                lvsi.Tag = 0.0;
                lvi.SubItems.Add(lvsi); // Differenz Konto
                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = "";
                lvsi.Tag = 0.0;
                lvi.SubItems.Add(lvsi); // Entnahme Konto
                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = "";
                lvsi.Tag = 0.0;
                lvi.SubItems.Add(lvsi); // Neu-Bestand Konto
                // The action cell only gives the OK button a place and carries no Tag.
                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = "";
                lvi.SubItems.Add(lvsi); // Aktion
                lvSalden.Items.Add(lvi);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Both fields must parse, so an empty Entnahme fails and a zero withdrawal has to
                // be typed as 0. On a FormatException nothing changes: the editors stay open and
                // closing stays disabled.
                double dIst = double.Parse(tbIst.Text);
                double dEntnahme = double.Parse(tbEntnahme.Text);
                // Only Ist and Entnahme are stored here. Differenz and Saldo neu come from
                // calcValues, which an editor's Leave event runs when focus moves from it to this
                // button.
                lviCurrent.SubItems[5].Text = String.Format("{0:0.00}", tbIst.Text);
                lviCurrent.SubItems[5].Tag = dIst;
                lviCurrent.SubItems[7].Text = String.Format("{0:0.00}", tbEntnahme.Text);
                lviCurrent.SubItems[7].Tag = dEntnahme;
                hideFields();
                // Closing is possible only after a count for the cash account has been confirmed.
                btnAbschlussStarten.Enabled = true;
            }
            catch (System.FormatException)
            {
            }
        }

        private void hideFields()
        {
            tbIst.Visible = false;
            tbEntnahme.Visible = false;
            btnOK.Visible = false;
            // Clearing lviCurrent makes the Leave handlers skip calcValues once the editors are
            // hidden.
            lviCurrent = null;
        }

        private void lvSalden_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo lvhi = lvSalden.HitTest(e.X, e.Y);
            if (lvhi.Item == null) { return; }
            if (lvhi.SubItem == null) { return; }
            int nWidth = 0;
            int nLeft = 0;
            ListViewItem.ListViewSubItem lvi = null;
            // Only the cash account row is editable; a double-click on any other row hides open
            // editors and clears lviCurrent again.
            lviCurrent = lvhi.Item;
            if((int)(lviCurrent.Tag) != Constants.KONTO_BARZAHLUNG)
            {
                hideFields();
                return;
            }
            nWidth = tbIst.Width;
            lvi = lvhi.Item.SubItems[5];
            nLeft = lvi.Bounds.Left + 2;
            // Sub-item bounds are relative to the list view, and the editors sit in the same
            // panel, so adding lvSalden.Left and Top gives panel coordinates. The editor keeps its
            // designer width and takes the row height.
            tbIst.SetBounds(nLeft + lvSalden.Left, lvi.Bounds.Top + lvSalden.Top, nWidth, lvi.Bounds.Height);
            // The editor starts from the cell's current text, so a second edit begins at the
            // confirmed value.
            tbIst.Text = lvi.Text;
            tbIst.Tag = lvi.Tag;
            tbIst.Show();

            nWidth = tbEntnahme.Width;
            lvi = lvhi.Item.SubItems[7];
            nLeft = lvi.Bounds.Left + 2;
            tbEntnahme.SetBounds(nLeft + lvSalden.Left, lvi.Bounds.Top + lvSalden.Top, nWidth, lvi.Bounds.Height);
            tbEntnahme.Text = lvi.Text;
            tbEntnahme.Show();

            nWidth = btnOK.Width;
            // The OK button goes into the action column, 4 pixels in and 2 pixels taller than the
            // row.
            lvi = lvhi.Item.SubItems[9];
            nLeft = lvi.Bounds.Left + 4;
            btnOK.SetBounds(nLeft + lvSalden.Left, lvi.Bounds.Top + lvSalden.Top, nWidth, lvi.Bounds.Height + 2);
            btnOK.Show();
        }

        /// <summary>
        /// Sets Differenz = Ist − Soll and Saldo neu = Ist − Entnahme on lviCurrent. Soll 250.00,
        /// Ist 240.50 and Entnahme 200 give −9.50 and 40.50. With Ist empty, both Ist and Soll stay
        /// 0.0, so Differenz is 0.00 and Saldo neu is −Entnahme.
        /// </summary>
        private void calcValues()
        {
            double dSoll = 0.0;
            double dIst = 0.0;
            double dEntnahme = 0.0;
            if(tbIst.Text.Length > 0)
            {
                try
                {
                    dIst = double.Parse(tbIst.Text);
                    // Soll is parsed from the two-decimal cell text written by fillUebersicht, not
                    // from its Tag.
                    dSoll = double.Parse(lviCurrent.SubItems[4].Text);
                    tbIst.Text = String.Format("{0:0.00}", dIst);
                }
                catch(System.FormatException ex)
                {
                    // A failed parse is reported and leaves that value at 0.0; the derived cells
                    // below are still written.
                    MessageBox.Show(ex.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            if (tbEntnahme.Text.Length > 0)
            {
                try
                {
                    dEntnahme = double.Parse(tbEntnahme.Text);
                    tbEntnahme.Text = String.Format("{0:0.00}", dEntnahme);
                }
                catch (System.FormatException ex)
                {
                    MessageBox.Show(ex.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            lviCurrent.SubItems[6].Text = String.Format("{0:0.00}", dIst - dSoll);
            lviCurrent.SubItems[6].Tag = dIst - dSoll;
            lviCurrent.SubItems[8].Text = String.Format("{0:0.00}", dIst - dEntnahme);
            lviCurrent.SubItems[8].Tag = dIst - dEntnahme;
        }

        private void tbIst_Leave(object sender, EventArgs e)
        {
            // calcValues dereferences lviCurrent, which is null while the editors are hidden.
            if(lviCurrent != null)
            {
                calcValues();
            }
        }

        private void tbEntnahme_Leave(object sender, EventArgs e)
        {
            if (lviCurrent != null)
            {
                calcValues();
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Reloading discards an entered count, so the closing has to be confirmed again.
            doFill();
        }

        private void btnAbschlussStarten_Click(object sender, EventArgs e)
        {
            ListViewItem lviBarzahlung = null;
            double dBestandUnbarKonten = 0.0;

            // First pass: remember the cash row and sum Soll − opening balance over every other
            // account as non-cash turnover. For example, accounts rising 0→120 and 50→80 give 150.
            foreach(ListViewItem lvi in lvSalden.Items)
            {
                if((int)(lvi.Tag) == Constants.KONTO_BARZAHLUNG)
                {
                    lviBarzahlung = lvi;
                }
                else
                {
                    dBestandUnbarKonten += Util.getDoubleVal((double)lvi.SubItems[4].Tag) - Util.getDoubleVal((double)lvi.SubItems[2].Tag);
                }
            }
            // The list must contain the cash account row, since the header is filled from
            // lviBarzahlung.
            TagesabschlussStruct tsab = new TagesabschlussStruct();
            tsab.Id = 0;
            tsab.AnfangBestandBar = Util.getDoubleVal((double)lviBarzahlung.SubItems[2].Tag);
            tsab.AnfangBestandBarDatum = (DateTime)lviBarzahlung.SubItems[3].Tag;
            tsab.Datum = DateTime.Now;
            tsab.DifferenzBar = Util.getDoubleVal((double)lviBarzahlung.SubItems[6].Tag);
            tsab.EntnahmeBar = Util.getDoubleVal((double)lviBarzahlung.SubItems[7].Tag);
            tsab.Lastchange = DateTime.Now;
            tsab.Lastchangeuser = m_f.m_userinfo.Id;
            tsab.MandantId = m_f.getCurrentMandant();
            tsab.NeubestandBar = Util.getDoubleVal((double)lviBarzahlung.SubItems[8].Tag);
            tsab.SollBestandBar = Util.getDoubleVal((double)lviBarzahlung.SubItems[4].Tag);
            tsab.Status = Constants.STATUS_GUELTIG;
            tsab.ZaehlBestandBar = Util.getDoubleVal((double)lviBarzahlung.SubItems[5].Tag);
            // Cash turnover is Soll minus opening balance, e.g. 350.00 − 100.00 = 250.00.
            tsab.UmsatzBar = tsab.SollBestandBar - tsab.AnfangBestandBar;
            tsab.UmsatzUnBar = dBestandUnbarKonten;

            // The TSE client id is stored as serial number only when settings exist for the
            // mandant.
            TSESettingsStruct tss = new TSESettingsBean(m_db).getOnMandantId(m_f.getCurrentMandant());
            if(tss != null) { tsab.TseSerNr = tss.ClientId; }

            // If the header is not saved nothing else happens and the button stays enabled. After
            // saving, tsab.Id links the Kassenbuch call, the account and statistic rows, and the
            // report filter.
            if(m_tab.save(tsab))
            {
                KassenbuchBean.setTagAbschlId(m_db, tsab.Id);

                TagesabschlussKonten taKonten = new TagesabschlussKonten(m_db);
                TagesabschlussStatistik taStat = new TagesabschlussStatistik(m_db);
                TagesabschlussKontenStruct taFull = null;
                TagesabschlussStatistikStruct taStatistik = null;
                FehlerjournalBean fj = new FehlerjournalBean(m_db);

                foreach (ListViewItem lvi in lvSalden.Items)
                {
                    taFull = new TagesabschlussKontenStruct();
                    taFull.Id = 0;
                    taFull.AnfangBestand = Util.getDoubleVal((double)lvi.SubItems[2].Tag);
                    taFull.AnfangBestandDatum = (DateTime)lvi.SubItems[3].Tag;
                    taFull.KontoId = (int)lvi.Tag;
                    taFull.Lastchange = tsab.Lastchange;
                    taFull.Lastchangeuser = tsab.Lastchangeuser;
                    taFull.MandantId = tsab.MandantId;
                    taFull.NeuBestand = Util.getDoubleVal((double)lvi.SubItems[8].Tag);
                    taFull.Status = Constants.STATUS_GUELTIG;
                    taFull.TagesabschlussId = tsab.Id;
                    taFull.Umsatz = Util.getDoubleVal((double)lvi.SubItems[4].Tag) - taFull.AnfangBestand;
                    // A failed row goes to the error journal as critical and the loop continues
                    // with the next account.
                    if(!taKonten.save(taFull))
                    {
                        String strError = String.Format("Kontenwert konnte in Abschlusstabelle nicht gespeichert werden: {0}", taKonten.getLastError());
                        fj.save(new FehlerjournalStruct(taFull.MandantId, "Tagesabschluss", "Kritisch", strError, taFull.Lastchangeuser));
                    }
                }
                foreach (ListViewItem lvi in lvStatWerte.Items)
                {
                    taStatistik = new TagesabschlussStatistikStruct();
                    taStatistik.Id = 0;
                    // Relies on the Tags fillStatistik sets on every row; the row text, including
                    // the dated no-show label, becomes the parameter name.
                    taStatistik.Anzahl = (int)lvi.SubItems[1].Tag;
                    taStatistik.Lastchange = tsab.Lastchange;
                    taStatistik.Lastchangeuser = tsab.Lastchangeuser;
                    taStatistik.MandantId = tsab.MandantId;
                    taStatistik.Parameter = lvi.Text;
                    taStatistik.Status = Constants.STATUS_GUELTIG;
                    taStatistik.TagesabschlussId = tsab.Id;
                    taStatistik.Wert = Util.getDoubleVal((double)lvi.SubItems[2].Tag);
                    if (!taStat.save(taStatistik))
                    {
                        String strError = String.Format("Statistik-Wert konnte in Abschlusstabelle nicht gespeichert werden: {0}", taStat.getLastError());
                        fj.save(new FehlerjournalStruct(taStatistik.MandantId, "Tagesabschluss", "Kritisch", strError, taStatistik.Lastchangeuser));
                    }
                }

                foreach (ListViewItem lvi in lvSalden.Items)
                {
                    // KONTO_ANZAHLUNGEN gets no booking: its stored Soll, freshly read via
                    // getSaldo, becomes the new opening balance and stays the Soll, so the balance
                    // carries over.
                    if ((int)(lvi.Tag) == Constants.KONTO_ANZAHLUNGEN)
                    {
                        KontenSaldenStruct kss = m_ksb.getSaldo((int)lvi.Tag, tsab.MandantId);
                        if (kss != null)
                        {
                            kss.Anfangsbestand = kss.Sollbestand;
                            kss.AnfangsbestandDatum = tsab.Datum;
                            kss.Sollbestand = kss.Anfangsbestand;
                            kss.Lastchange = tsab.Lastchange;
                            kss.Lastchangeuser = tsab.Lastchangeuser;
                            if(!m_ksb.save(kss))
                            {
                                String strError = String.Format("KontenSaldo Bestand zurücksetzen konnte nicht gespeichert werden: {0}", m_ksb.getLastError());
                                fj.save(new FehlerjournalStruct(kss.MandantId, "Tagesabschluss", "Kritisch", strError, kss.Lastchangeuser));
                            }
                        }
                    }
                    else
                    {
                        double dBetrag = 0.0;
                        // Other accounts get a counter-booking: cash the negated Entnahme, the
                        // rest their negated Soll from the list. Entnahme 200 books −200, and a
                        // non-cash Soll of 180 books −180. A zero amount books nothing.
                        if ((int)(lvi.Tag) == Constants.KONTO_BARZAHLUNG)
                        {
                            if (lvi.SubItems[7].Tag != null)
                            {
                                dBetrag = Util.getDoubleVal((double)lvi.SubItems[7].Tag) * -1.0;
                            }
                        }
                        else
                        {
                            if (lvi.SubItems[4].Tag != null)
                            {
                                dBetrag = Util.getDoubleVal((double)lvi.SubItems[4].Tag) * -1.0;
                            }
                        }
                        if (dBetrag != 0.0)
                        {
                            KontenSaldenBuchungenStruct kssb = new KontenSaldenBuchungenStruct();
                            kssb.Id = 0;
                            kssb.KassbuchId = 0;
                            kssb.KontoId = (int)lvi.Tag;
                            kssb.Lastchange = tsab.Lastchange;
                            kssb.Lastchangeuser = tsab.Lastchangeuser;
                            kssb.MandantId = tsab.MandantId;
                            kssb.Status = Constants.STATUS_GUELTIG;
                            kssb.Bemerkung = "Autobuchung aufgrund Tagesabschluss";
                            kssb.Betrag = dBetrag;
                            kssb.BuchposZusatzId = 0;
                            kssb.Datum = tsab.Datum;
                            if(!m_ksbb.save(kssb))
                            {
                                String strError = String.Format("Autobuchung in KontenSalden konnte nicht gespeichert werden: {0}", m_ksbb.getLastError());
                                fj.save(new FehlerjournalStruct(kssb.MandantId, "Tagesabschluss", "Kritisch", strError, kssb.Lastchangeuser));
                            }
                        }
                        // The new opening balance and Soll come from Saldo neu: Ist − Entnahme for
                        // cash (240.50 − 200 = 40.50), and for other accounts the untouched 0.0
                        // Tag, which resets them to zero.
                        KontenSaldenStruct kss = m_ksb.getSaldo((int)lvi.Tag, tsab.MandantId);
                        if (kss != null)
                        {
                            kss.Anfangsbestand = Util.getDoubleVal((double)lvi.SubItems[8].Tag);
                            kss.AnfangsbestandDatum = tsab.Datum;
                            kss.Sollbestand = kss.Anfangsbestand;
                            kss.Lastchange = tsab.Lastchange;
                            kss.Lastchangeuser = tsab.Lastchangeuser;
                            if (!m_ksb.save(kss))
                            {
                                String strError = String.Format("KontenSaldo Bestand zurücksetzen konnte nicht gespeichert werden: {0}", m_ksb.getLastError());
                                fj.save(new FehlerjournalStruct(kss.MandantId, "Tagesabschluss", "Kritisch", strError, kss.Lastchangeuser));
                            }
                        }
                    }
                }
                // Reloading shows the new last-closing time and fresh balances and clears the
                // count, so another closing needs a newly confirmed count.
                doFill();
                btnAbschlussStarten.Enabled = false;
                CrystalReport cr = new CrystalReport(m_f, "tagesabschluss.rpt");
                // The doubled braces give a literal selection such as {tagesabschluss.id} = 17,
                // limiting the report to the closing just saved.
                cr.loadData(String.Format("{{tagesabschluss.id}} = {0}", tsab.Id));
                cr.Show();
                cr.BringToFront();
            }
        }
    }
}
