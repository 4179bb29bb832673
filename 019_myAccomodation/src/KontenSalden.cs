/*
 * Shows the payment account balances of the current client and the balance bookings made on them,
 * and lets the user post a new booking. The constructor builds the data beans over the shared
 * database, makes sure each payment and "Anzahlung" account has a balance record, fills both lists
 * and then decides whether a TSE unit is used. A posting checks the selected account, the remark
 * and the amount. When TSE is enabled, it sends the transaction through the TSE client while
 * holding its Locked flag and stores the returned transaction data. Then it saves the booking and
 * reloads both lists.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace myAccomodation
{
    public partial class KontenSalden : System.Windows.Forms.Form
    {

        private MainForm m_f;
        private database m_db;
        private KontenBean m_kb;
        private KassenbuchBean m_kassbuch;
        private KontenSaldenBean m_ksb;
        private KontenSaldenBuchungenBean m_ksbb;
        /// <summary>
        /// Set to true only in checkTSE, once TSE settings for the current client were found; it
        /// gates the whole TSE path in btnSaldenBuchen_Click.
        /// </summary>
        private bool m_bTSEEnabled;
        /// <summary>
        /// Created only together with m_bTSEEnabled, so it stays null when TSE is not used.
        /// </summary>
        private TSEClient tc;
        private TSETransaktionenBean m_ttb;
        private TSESettingsStruct tseSett;
        private TSESettingsBean m_tsb;

        public KontenSalden(MainForm f, database db)
        {
            InitializeComponent();
            m_f = f;
            m_db = db;
            m_kb = new KontenBean(m_db);
            m_ksb = new KontenSaldenBean(m_db);
            m_ksbb = new KontenSaldenBuchungenBean(m_db);
            m_kassbuch = new KassenbuchBean(m_db);
            m_ttb = new TSETransaktionenBean(m_db);
            m_tsb = new TSESettingsBean(m_db);

            // fillKonten runs first so that the balance records created by checkSaldoExists are
            // already saved when the overview is loaded.
            fillKonten();
            Mandantwechsel();
            checkTSE();

        }

        /// <summary>
        /// TSE is used only when the main form has an mwsTSE unit, the current client has NoTSE
        /// equal to 0 and settings exist for that client. If the client record is not found, TSE
        /// stays off without a message. If the settings are missing, the user is warned, but
        /// bookings can still be posted unsecured.
        /// </summary>
        private void checkTSE()
        {
            if (m_f.mwsTSE != null)
            {
                // on not configured client don't use TSE
                MandantenStruct ms = new MandantenBean(m_db, m_f.m_userinfo).getMandant(m_f.getCurrentMandant());
                if(ms != null)
                {
                    if (ms.NoTSE == 0)
                    {
                        tseSett = m_tsb.getOnMandantId(m_f.getCurrentMandant());
                        if (tseSett != null)
                        {
                            tc = new TSEClient(m_f.mwsTSE.IPAdresse, tseSett.IPPort);
                            m_bTSEEnabled = true;
                        }
                        else MessageBox.Show("Achtung, TSE-Einheit wurde nicht konfiguriert, oder es wurde keine Konfiguration gespeichert! Zahlungen werden nicht abgesichert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

        }

        /// <summary>
        /// Reloads both lists for whatever client the main form currently reports; the account
        /// combo box is not refilled here.
        /// </summary>
        public void Mandantwechsel()
        {
            fillUebersicht();
            fillBuchungen();

        }

        private void fillUebersicht()
        {

            lvSalden.Items.Clear();

            ListViewItem item = null;
            ListViewItem.ListViewSubItem subItem = null;
            // The cells are added in the same order as the lvSalden columns: number, name, initial
            // balance, its date and current balance.
            foreach (KontenSaldenStruct ks in m_ksb.getZahlungskontenSalden(m_f.getCurrentMandant(), true))
            {

                item = new ListViewItem();
                item.Text = string.Format("{0}", ks.KontoId);

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = ks.Bezeichnung;
                item.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                // The "0.00" format always shows two decimals, so 12.5 becomes "12.50", with the
                // decimal separator of the current culture.
                subItem.Text = string.Format("{0:0.00}", ks.Anfangsbestand);
                item.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = ks.AnfangsbestandDatum.ToShortDateString();
                item.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = string.Format("{0:0.00}", ks.Sollbestand);
                item.SubItems.Add(subItem);

                lvSalden.Items.Add(item);

            }
        }

        private void fillBuchungen()
        {
            lvSaldenBuchungen.Items.Clear();

            List<KontenSaldenBuchungenStruct> lBuchungen = m_ksbb.getSaldoBuchungen(m_f.getCurrentMandant());
            ListViewItem item = null;
            ListViewItem.ListViewSubItem subItem = null;

            foreach(KontenSaldenBuchungenStruct ksbs in lBuchungen)
            {
                item = new ListViewItem();
                item.Text = ksbs.Datum.ToShortDateString();

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = string.Format("{0}", ksbs.KontoId);
                item.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = string.Format("{0:0.00}", ksbs.Bezeichnung);
                item.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = string.Format("{0:0.00}", ksbs.Betrag);
                item.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = ksbs.Bemerkung;
                item.SubItems.Add(subItem);

                // zahlungsmittel Kassenbuch
                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = "-";
                if(ksbs.KassbuchId > 0)
                {
                    KassenbuchStruct kassbuch = m_kassbuch.getZahlung(ksbs.KassbuchId);
                    if (kassbuch != null)
                    {
                        KontenStruct Konto = m_kb.getKonto(kassbuch.Zahlkonto);
                        if (Konto != null)
                            subItem.Text = Konto.Bezeichnung;
                    }
                }
                item.SubItems.Add(subItem);

                lvSaldenBuchungen.Items.Add(item);

            }
        }

        /// <summary>
        /// The combo entries carry the account name as text and the account id as value, which
        /// btnSaldenBuchen_Click reads back. Payment accounts come first, then the "Anzahlung"
        /// accounts. Clearing first keeps the list free of duplicates if it is filled again.
        /// </summary>
        private void fillKonten()
        {
            cbKontenAuswahl.Items.Clear();

            foreach(KontenStruct k in m_kb.getZahlungsKonten())
            {
                cbKontenAuswahl.Items.Add(new ComboValue(k.Bezeichnung, k.KontoId));
                checkSaldoExists(k.KontoId);
                
            }

            foreach(KontenStruct k in m_kb.getKonten("Anzahlung"))
            {
                cbKontenAuswahl.Items.Add(new ComboValue(k.Bezeichnung, k.KontoId));
                checkSaldoExists(k.KontoId);

            }
        }

        /// <summary>
        /// Existing balance records are left untouched; only a missing one is created, with both
        /// the initial and the current balance set to 0 for the current client.
        /// </summary>
        private void checkSaldoExists(int kontoid)
        {
            // prüfe ob zu einem Konto schon ein Saldo für das Mandant besteht
            KontenSaldenStruct ks = m_ksb.getSaldo(kontoid, m_f.getCurrentMandant());
            if(ks == null)
            {
                ks = new KontenSaldenStruct();
                ks.KontoId = kontoid;
                ks.MandantId = m_f.getCurrentMandant();
                ks.Lastchange = DateTime.Now;
                ks.Lastchangeuser = m_f.m_userinfo.Id;
                ks.Sollbestand = 0;
                ks.Anfangsbestand = 0;
                m_ksb.save(ks);
                
            }
        }

        private void KontenSalden_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Tag must hold the ToolStripItem under which the main form lists this window, so
            // closing removes the matching entry.
            m_f.removeFromFensterliste((ToolStripItem)Tag);
        }

        private void btnSaldenBuchen_Click(object sender, EventArgs e)
        {
            // Without a selected account the click does nothing at all, not even a message.
            if(cbKontenAuswahl.SelectedItem != null)
            {
                if (tbBemerkung.Text.Length > 0)
                {
                    KontenSaldenBuchungenBean ksbb = new KontenSaldenBuchungenBean(m_db);

                    try
                    {
                        // parse float with error handling
                        double dBetrag = double.Parse(tbBetrag.Text);

                        // An amount of exactly 0 is ignored silently.
                        if (dBetrag != 0)
                        {
                            KontenSaldenBuchungenStruct ksbsNeu = new KontenSaldenBuchungenStruct();

                            // Decides whether the booking gets saved; without TSE it stays true.
                            bool bDataOnQueue = true;

                            if (m_bTSEEnabled)
                            {
                                bDataOnQueue = false;
                                if (tseSett != null)
                                {
                                    // A busy client gets one second to finish; if it is still
                                    // locked after that, the user is asked to retry and nothing is
                                    // saved.
                                    if (tc.Locked == true)
                                    {
                                        System.Threading.Thread.Sleep(1000);
                                    }
                                    if (tc.Locked == false)
                                    {
                                        try
                                        {
                                            // Taking the lock keeps other postings off the TSE
                                            // client until the finally block releases it.
                                            tc.Locked = true;
                                            System.Threading.Thread.Sleep(500);
                                            TSEDataSonstStruct tdss = new TSEDataSonstStruct();
                                            tdss.Betrag = dBetrag;
                                            tdss.Begruendung = tbBemerkung.Text;
                                            tdss.Bewegungsart = string.Format("Konto {0}", ((ComboValue)cbKontenAuswahl.SelectedItem).Value);
                                            tdss.Waehrung = "EUR";

                                            // The payload is the client id, a "$" and the
                                            // transaction string. Every comma is turned into a
                                            // dot, including any comma in the remark, so an amount
                                            // written as 12,50 goes out as 12.50.
                                            string dataToSend = string.Format("{0}${1}", tseSett.ClientId, tdss.getString()).Replace(",", ".");
                                            bDataOnQueue = tc.requestTSE("SONST_VORGANG", dataToSend);
                                            // When the request fails, the user decides; the
                                            // default button is No. Choosing Yes saves the booking
                                            // without a TSE transaction id.
                                            if (bDataOnQueue == false)
                                            {
                                                if (MessageBox.Show("Die Zahlung konnte nicht abgesichert werden, soll sie trotzdem gespeichert werden?",
                                                    "TSE-Fehler", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                                    bDataOnQueue = true;
                                            }
                                            else
                                            {
                                                // The QR code is attached only when the transaction
                                                // data were fetched first. TSETransId is set only
                                                // when storing the transaction record reports
                                                // success.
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
                                                    ksbsNeu.TSETransId = tts.Id;

                                                // cleanup memory
                                                tc.transaktionsDaten = null;

                                            }
                                        }
                                        catch (System.Exception ex)
                                        {
                                            // Any error during the TSE exchange shows the full
                                            // exception text and prevents the booking from being
                                            // saved.
                                            MessageBox.Show(ex.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            bDataOnQueue = false;
                                        }
                                        finally
                                        {
                                            tc.Locked = false;
                                        }

                                    }
                                    else
                                    {
                                        MessageBox.Show("Es ist aktuell ein anderer Vorgang auf dem Stick aktiv, bitte kurz warten und nochmal probieren!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        bDataOnQueue = false;
                                    }
                                }
                                else
                                    bDataOnQueue = true;
                            }

                            if (bDataOnQueue)
                            {
                                // The booking date is today's date without time, while Lastchange
                                // keeps the exact moment.
                                ksbsNeu.Datum = DateTime.Today;
                                ksbsNeu.Betrag = dBetrag;
                                ksbsNeu.Bemerkung = tbBemerkung.Text;
                                ksbsNeu.KontoId = ((ComboValue)cbKontenAuswahl.SelectedItem).Value;

                                ksbsNeu.Lastchange = DateTime.Now;
                                ksbsNeu.Lastchangeuser = m_f.m_userinfo.Id;
                                ksbsNeu.MandantId = m_f.getCurrentMandant();
                                ksbsNeu.Status = Constants.STATUS_GUELTIG;
                                ksbb.save(ksbsNeu);

                                // Both lists are read again from the database so that the new
                                // booking shows up in the list and the overview is current.
                                fillBuchungen();
                                fillUebersicht();

                            }

                        }
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show("Fehlerhafte Dateneingabe, bitte einen gültigen Betrag eingeben!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("Sie müssen eine Bemerkung angeben!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tbBemerkung.Focus();
                }
            }
        }

        /// <summary>
        /// Reloads both lists from the database for the current client, as Mandantwechsel does.
        /// </summary>
        private void btnAktualisieren_Click(object sender, EventArgs e)
        {
            fillUebersicht();
            fillBuchungen();

        }
    }
}
