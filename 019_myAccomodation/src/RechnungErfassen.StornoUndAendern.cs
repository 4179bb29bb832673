/*
 * Covers the cancellation (Storno) of an invoice, switching the form into edit, new-invoice or
 * cancelled mode, and starting payment capture. It also keeps three template combo boxes in step
 * and helps fill address fields. The invoice-number label tsLabelReNr is the shared state: its Tag
 * holds the invoice header id (0 for none), and its text and colour mark a new or cancelled
 * invoice. Its TextChanged handler derives which toolbar buttons are active from that label.
 * Stornieren cancels the header, resets billed price details and extra services to "to be
 * invoiced" and deletes filed documents, journaling every failure. Most toolbar actions exist as
 * three button copies, and each mode method sets all copies together.
 */
using Janus.Windows.GridEX;
using myAccomodationStatCore;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation
{
    public partial class RechnungErfassen : Form
    {
        #region öffentliche Funktionen

        /// <summary>
        /// Runs whenever the label text is set, for example by initMask, so setting only ForeColor
        /// (as setStornoMode does) does not re-run it. All three checks must pass: a null Tag, the
        /// red "cancelled" colour or the "&lt;noch keine&gt;" placeholder each lead to the else
        /// branch. Printing is enabled in both branches.
        /// </summary>
        private void tsLabelReNr_TextChanged(object sender, EventArgs e)      // Aktive/Passive Funktionsbuttons ändern wenn sich Rechnungsnummer ändert
        {
            if (this.tsLabelReNr.Tag != null && this.tsLabelReNr.ForeColor != Color.Red && this.tsLabelReNr.Text.Equals("<noch keine>") == false)     // Änderung bzw. Storno einer Rechnung möglich
            {
                this.tsbtnRechnungDrucken.Enabled = true;
                this.tsbtnRechnungDrucken2.Enabled = true;
                this.tsbtnRechnungDrucken3.Enabled = true;
                this.tsbtnRechnungAendern.Enabled = true;
                this.tsbtnRechnungAendern2.Enabled = true;
                this.tsbtnRechnungAendern3.Enabled = true;
                this.tsbtnStorno.Enabled = true;
                this.tsbtnStorno2.Enabled = true;
                this.tsbtnStorno3.Enabled = true;
                this.tsbtnRechnungZahlen.Enabled = true;
                this.tsbtnRechnungZahlen2.Enabled = true;
                this.tsbtnRechnungZahlen3.Enabled = true;
            }
            else         // keine Rechnung oder neue Rechnung -> Änderung bzw. Storno nicht möglich aber Drucken
            {
                this.tsbtnRechnungDrucken.Enabled = true;
                this.tsbtnRechnungDrucken2.Enabled = true;
                this.tsbtnRechnungDrucken3.Enabled = true;
                this.tsbtnRechnungAendern.Enabled = false;
                this.tsbtnRechnungAendern2.Enabled = false;
                this.tsbtnRechnungAendern3.Enabled = false;
                this.tsbtnStorno.Enabled = false;
                this.tsbtnStorno2.Enabled = false;
                this.tsbtnStorno3.Enabled = false;
                this.tsbtnRechnungZahlen.Enabled = false;
                this.tsbtnRechnungZahlen2.Enabled = false;
                this.tsbtnRechnungZahlen3.Enabled = false;
            }
        }
        /// <summary>
        /// All three Storno button copies route to the same Stornieren so they behave identically.
        /// </summary>
        private void tsbtnStorno_Click(object sender, EventArgs e)
        {
            Stornieren();
        }
        private void tsbtnStorno2_Click(object sender, EventArgs e)
        {
            Stornieren();
        }
        private void tsbtnStorno3_Click(object sender, EventArgs e)
        {
            Stornieren();
        }
        #endregion

        #region private Funktionen

        /// <summary>
        /// Cancels the invoice whose header id is in tsLabelReNr.Tag, and only acts when that id is
        /// above 0. Steps in order: permission check, a block if a valid payment exists, a
        /// confirmation, header storno, then freeing the linked records and deleting filed
        /// documents. Afterwards the outcome is reported and a history event is fired. The
        /// follow-up steps do not stop at a failure; they keep going so every failing record lands
        /// in the error journal.
        /// </summary>
        private void Stornieren()
        {

            // Checked before anything is read, so a user without the right gets only the warning
            // and no data is touched.
            if (m_f.m_userinfo.darfRechnungenStornieren() == false)
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // Es wird eine schon bestehende Rechnung storniert
            if ((int)this.tsLabelReNr.Tag > 0)
            {
                // The header is loaded once and reused later for the payment check, the document
                // key and the history text.
                RechkopfStruct rechstruct = rechkopfBean.getRechkopf((int)this.tsLabelReNr.Tag);

                // A KassbuchId above 0 links a payment. It blocks the storno only if the payment
                // still exists and has valid status, so a payment that was itself cancelled lets
                // the storno proceed.
                if (rechstruct.KassbuchId > 0)
                {
                    KassenbuchStruct kassStruct = new KassenbuchBean(m_db).getZahlung(rechstruct.KassbuchId);
                    if (kassStruct != null && kassStruct.Status == Constants.STATUS_GUELTIG)
                    {
                        MessageBox.Show("Rechnung kann nicht storniert werden, da sie bereits bezahlt wurde! Um die Rechnung zu stornieren müssen Sie vorher die Zahlung stornieren!", "Frage", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                        return;
                    }
                }

                // Default button is No (Button2), so pressing Enter does not cancel the invoice by
                // accident.
                if (MessageBox.Show("Wollen Sie wirklich die Rechnung stornieren?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // buchid is the booking whose list is reloaded after success. The price-detail
                    // loop overwrites it on each pass, so the last detail's booking wins. Extra
                    // services only fill it while it is still 0, e.g. an invoice with only extra
                    // services of booking 17 ends with buchid 17.
                    int buchid = 0;
                    // bSuccess starts true and is set to false by any failing step; it decides
                    // between the warning path and the mask reset below.
                    bool bSuccess = true;
                    List<string> errormsg = new List<string>();

                    // The header is cancelled first; only if that succeeds are price details,
                    // documents and extra services released. On failure the messages collected in
                    // errormsg are journaled instead.
                    if (rechkopfBean.storno((int)this.tsLabelReNr.Tag, m_f.m_userinfo.Id, "", ref errormsg) == true)
                    {
                        // Each price detail billed on this header is set back to "to be invoiced"
                        // so it can appear on a new invoice.
                        foreach (BuchungposPreisdetailsStruct ppstruct in bppreisdetailBean.getBuchungposPreisdetailsFromRekopfid((int)this.tsLabelReNr.Tag))
                        {
                            buchid = new BuchungposBean(this.m_db).getBuchungpos(ppstruct.Buchposid).Buchungid;

                            // preisdetails sind wieder zu verrechnen!
                            if (bppreisdetailBean.setZuVerrechnen(ppstruct.Id) == false)
                            {
                                string errorinsert = String.Format("Fehler beim Rücksetzen des buchungpreispreisdetail-Satz mit id {0} auf zu verrechnen", ppstruct.Id);
                                // The journal entry is filed under the client currently selected
                                // in the main form's combo box, cast to ComboValue.
                                fehlerBean.save(new FehlerjournalStruct(((ComboValue)m_f.tscbMandanten.SelectedItem).Value, "Rechnung", "Kritisch", errorinsert, m_f.m_userinfo.Id));
                                bSuccess = false;
                            }
                        }

                        {
                            SchriftverkehrBean sfb = null;
                            // The "usedokdb" parameter picks the mode flag for SchriftverkehrBean.
                            // A missing parameter or any value other than "ja" gives false.
                            ParameterStruct pstr = new ParameterBean(this.m_db).get("usedokdb");

                            if (pstr != null && pstr.Wert.Equals("ja"))
                            {
                                sfb = new SchriftverkehrBean(this.m_db, true);
                            }
                            else
                            {
                                sfb = new SchriftverkehrBean(this.m_db, false);
                            }

                            // Removes the documents filed under this invoice, by the key replaceValues
                            // stored them with (header id when SvUseReId is 1, else the invoice number).
                            foreach (SchriftverkehrStruct sfbs in sfb.getLastDocumentsOnRefId("re", rechstruct.SvUseReId == 1 ? rechstruct.Id : rechstruct.Rechnr))
                            {
                                // A failed delete is journaled and marks the storno as faulty, but
                                // the remaining documents are still processed.
                                if (sfb.delete(sfbs, m_f.m_userinfo.Id) == false)
                                {
                                    String errorinsert = String.Format("Fehler beim Stornieren des Schriftverkehrs mit id {0} auf zu verrechnen", sfbs.Id);
                                    fehlerBean.save(new FehlerjournalStruct(((ComboValue)m_f.tscbMandanten.SelectedItem).Value, "Rechnung", "Kritisch", errorinsert, m_f.m_userinfo.Id));
                                    bSuccess = false;
                                }
                            }

                        }

                        // Extra services billed on this header are released the same way as the
                        // price details.
                        foreach (BuchungposZusatzleistungenStruct zlstruct in bposzl.getBuchungposZusatzleistungFromRekopfid((int)this.tsLabelReNr.Tag))
                        {
                            if (bposzl.setZuVerrechnen(zlstruct.Id) == false)
                            {
                                string errorinsert = String.Format("Fehler beim Rücksetzen des buchungposZusatzleistung-Satz mit id {0} auf zu verrechnen", zlstruct.Id);
                                fehlerBean.save(new FehlerjournalStruct(((ComboValue)m_f.tscbMandanten.SelectedItem).Value, "Rechnung", "Kritisch", errorinsert, m_f.m_userinfo.Id));
                                bSuccess = false;
                            }
                            else if (buchid == 0)
                            {
                                buchid = zlstruct.Buchungid;
                            }
                        }
                    }
                    else
                    {
                        // Header storno failed: every message returned through errormsg becomes
                        // its own critical journal entry.
                        foreach (string strerr in errormsg)
                        {
                            fehlerBean.save(new FehlerjournalStruct(((ComboValue)m_f.tscbMandanten.SelectedItem).Value, "Rechnung", "Kritisch", strerr, m_f.m_userinfo.Id));
                        }
                        bSuccess = false;
                    }

                    // On any failure the mask is left as it is and the user is pointed to the
                    // error journal. The history event is still fired, with the error flag true.
                    // Its label is Rechnr-Ausfertigung/Rechjahr, e.g. number 120, copy 2 gives
                    // "120-2/" followed by the year.
                    if (bSuccess == false)
                    {

                        String errorinsert = string.Format("Beim Storno von Rechkopfid {0} ist mindestens ein Fehler aufgetreten, überprüfen Sie das Fehlerjournal!", (int)this.tsLabelReNr.Tag);
                        MessageBox.Show(errorinsert, "Fehler beim Storno", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                        HistorieBean.fireRechnungStorniert(this.m_db, rechstruct.Mandantid, rechstruct.GastId, rechstruct.Id, m_f.m_userinfo.Id, true, $"{rechstruct.Rechnr}-{rechstruct.Ausfertigung}/{rechstruct.Rechjahr}");
                    }
                    else
                    {
                        // On success the mask returns to the empty "no invoice" state and the
                        // booking list is reloaded for buchid.
                        initMask();
                        this.lvRechnungspositionen.Items.Clear();
                        fillBuchungslisteOnBuchId(buchid);
                        MessageBox.Show("Rechnung wurde storniert!", "Erfolgreich storniert", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                        // Same history event as the failure path, but with the error flag false.
                        HistorieBean.fireRechnungStorniert(this.m_db, rechstruct.Mandantid, rechstruct.GastId, rechstruct.Id, m_f.m_userinfo.Id, false, $"{rechstruct.Rechnr}-{rechstruct.Ausfertigung}/{rechstruct.Rechjahr}");
                    }
                }
            }
        }

        /// <summary>
        /// Resets the header mask to the "no invoice yet" state. Text is set before Tag becomes 0;
        /// TextChanged sees the placeholder text and disables edit, storno and payment buttons
        /// either way. The new-invoice button is disabled because the mask is already new. The
        /// position list is not cleared here, so callers clear it themselves.
        /// </summary>
        void initMask()
        {
            this.clearReKopfMask();
            this.currentReItem = null;
            this.bRechnungChangeAllowed = true;       // Im Standard ist die Änderung der Rechnung gestattet
            this.hideFields();                        // Felder für Ausfttierung und Historie ausblenden
            this.tsLabelReNr.ForeColor = Color.Black;
            this.tsLabelReNr.Text = "<noch keine>";
            this.tsLabelReNr.Tag = 0;
            this.tsbtnZuRechnung.Enabled = true;
            this.tsbtnZuRechnung2.Enabled = true;
            this.tsbtnZuRechnung3.Enabled = true;
            this.tsbtnNeueRechnung.Enabled = false;
            this.tsbtnManuellePosition.Enabled = true;
            this.tbBelegDatum.Enabled = true;
            this.lvRechnungspositionen.Enabled = true;
            // The voucher date defaults to today, formatted as a short date in the current
            // culture.
            setBelegDatum(DateTime.Today.ToShortDateString());
            this.tbBelegDatum.BackColor = Color.White;
        }

        private void tsbtnRechnungAendern_Click(object sender, EventArgs e)
        {
            RechnungAendern();
        }
        private void tsbtnRechnungAendern2_Click(object sender, EventArgs e)
        {
            RechnungAendern();
        }
        private void tsbtnRechnungAendern3_Click(object sender, EventArgs e)
        {
            RechnungAendern();
        }

        /// <summary>
        /// Reopens the loaded invoice for editing. tsLabelReNr is not touched, so the storno,
        /// payment and print buttons keep their state. Guest data is unlocked with the same
        /// LockUnLockGastdaten(false) call used for a new invoice.
        /// </summary>
        private void RechnungAendern()
        {
            this.bRechnungChangeAllowed = true;             // Änderung an der Rechnung ist gestattet (Ausnahme historische Rechnungen)
            this.tsbtnZuRechnung.Enabled = true;
            this.tsbtnZuRechnung2.Enabled = true;
            this.tsbtnZuRechnung3.Enabled = true;
            this.tsbtnNeueRechnung.Enabled = false;
            this.tsbtnManuellePosition.Enabled = true;
            this.tbBelegDatum.Enabled = true;
            this.tbZusatzinfo.Enabled = true;
            LockUnLockGastdaten(false);
        }

        private void tsbtnNeueRechnung_Click(object sender, EventArgs e)
        {
            setNeueRechnungMode();
        }

        /// <summary>
        /// Switches to entering a new invoice. If an invoice is still unsaved
        /// (bNeedsToBeSavedFirst), answering No keeps everything as it is. Answering Yes cancels
        /// the current invoice and reloads the booking list for LoadBuchId before the mask is
        /// cleared.
        /// </summary>
        private void setNeueRechnungMode()
        {
            // Schauen ob aktuelle Rechnung noch nicht abgeschlossen
            if (bNeedsToBeSavedFirst == true)
            {
                if (MessageBox.Show("Es ist aktuell eine Rechnung in Bearbeitung, soll die aktuelle Rechnung abgebrochen werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
                this.cancelCurrentRechnung();
                this.fillBuchungslisteOnBuchId(LoadBuchId);
            }


            // initMask leaves the positions list alone, so it is cleared here separately.
            this.initMask();
            this.lvRechnungspositionen.Items.Clear();
            this.LockUnLockGastdaten(false);

            // Abfragen ob Gast hinterlegt werden soll
            if (this.labelGastname.Tag != null && (int)this.labelGastname.Tag > 0)
            {
                // Offered only when the guest label's Tag holds a positive guest id. Yes copies
                // that guest into the invoice header fields.
                if (MessageBox.Show("Soll als Rechnungsempfänger der Gast hinterlegt werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    fillRechkopfDaten((int)this.labelGastname.Tag);
                }
            }
        }

        /// <summary>
        /// Puts the mask into read-only display of a cancelled invoice: only printing stays
        /// enabled. Setting ForeColor does not raise TextChanged, so the buttons are disabled
        /// directly here. The red colour then keeps them disabled whenever the label text changes
        /// later.
        /// </summary>
        private void setStornoMode()
        {
            this.tsbtnZuRechnung.Enabled = false;
            this.tsbtnZuRechnung2.Enabled = false;
            this.tsbtnZuRechnung3.Enabled = false;
            this.tsbtnRechnungAendern.Enabled = false;
            this.tsbtnRechnungAendern2.Enabled = false;
            this.tsbtnRechnungAendern3.Enabled = false;
            this.tsbtnRechnungDrucken.Enabled = true;
            this.tsbtnRechnungDrucken2.Enabled = true;
            this.tsbtnRechnungDrucken3.Enabled = true;
            this.tsbtnStorno.Enabled = false;
            this.tsbtnStorno2.Enabled = false;
            this.tsbtnStorno3.Enabled = false;
            this.tsbtnManuellePosition.Enabled = false;
            this.tbBelegDatum.Enabled = false;
            this.tsLabelReNr.ForeColor = Color.Red;
            this.bRechnungChangeAllowed = false;
            this.lvRechnungspositionen.Enabled = false;
            this.tsbtnRechnungZahlen.Enabled = false;
            this.tsbtnRechnungZahlen2.Enabled = false;
            this.tsbtnRechnungZahlen3.Enabled = false;
        }

        /// <summary>
        /// The three template combos mirror each other. Only the combo last entered, recorded in
        /// dActiveVorlagenAuswahl, propagates its index. Setting the other two raises their
        /// handlers, but their guard fails, so there is no loop. Example: entering combo 2 sets the
        /// marker to 2; choosing index 3 sets combos 1 and 3 to 3, and their handlers do nothing.
        /// </summary>
        private void tscbReVorlagen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.dActiveVorlagenAuswahl == 1)
            {
                this.tscbReVorlagen2.SelectedIndex = this.tscbReVorlagen.SelectedIndex;
                this.tscbReVorlagen3.SelectedIndex = this.tscbReVorlagen.SelectedIndex;
            }
        }

        private void tscbReVorlagen2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.dActiveVorlagenAuswahl == 2)
            {
                this.tscbReVorlagen.SelectedIndex = this.tscbReVorlagen2.SelectedIndex;
                this.tscbReVorlagen3.SelectedIndex = this.tscbReVorlagen2.SelectedIndex;
            }
        }

        private void tscbReVorlagen3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.dActiveVorlagenAuswahl == 3)
            {
                this.tscbReVorlagen.SelectedIndex = this.tscbReVorlagen3.SelectedIndex;
                this.tscbReVorlagen2.SelectedIndex = this.tscbReVorlagen3.SelectedIndex;
            }
        }

        /// <summary>
        /// Records which combo the user is working in; the SelectedIndexChanged handlers depend on
        /// it.
        /// </summary>
        private void tscbReVorlagen_Enter(object sender, EventArgs e)
        {
            this.dActiveVorlagenAuswahl = 1;
        }

        private void tscbReVorlagen2_Enter(object sender, EventArgs e)
        {
            this.dActiveVorlagenAuswahl = 2;
        }

        private void tscbReVorlagen3_Enter(object sender, EventArgs e)
        {
            this.dActiveVorlagenAuswahl = 3;
        }

        private void tsbtnRechnungZahlen_Click(object sender, EventArgs e)
        {
            doZahlungErfassen();
        }

        /// <summary>
        /// Collects invoice header ids for the payment dialog in a Hashtable used as a set (key
        /// equals value). With a loaded booking, every position's price details and the booking's
        /// extra services are traced to the invoice positions that bill them. Otherwise the current
        /// header id is used alone. The dialog opens only if at least one id was collected.
        /// </summary>
        private void doZahlungErfassen()
        {
            Hashtable ht = new Hashtable();

            // vorherige Buchung geben lassen
            if (this.LoadBuchId > 0)
            {
                List<BuchungposStruct> listbuchpos = new BuchungposBean(this.m_db).getBuchungposFromBuchungid(this.LoadBuchId);
                BuchungposPreisdetailsBean pdbean = new BuchungposPreisdetailsBean(this.m_db);
                BuchungposZusatzleistungenBean zlbean = new BuchungposZusatzleistungenBean(this.m_db);
                RechposBean rpbean = new RechposBean(this.m_db);
                if (listbuchpos.Count > 0)
                {
                    foreach (BuchungposStruct buchposstruct in listbuchpos)
                    {
                        foreach (BuchungposPreisdetailsStruct ppstruct in pdbean.getBuchungposPreisdetailsFromBuchposid(buchposstruct.Id, false))
                        {
                            foreach (RechposStruct rpstruct in rpbean.getRechpositionenOnPreisdetailsId(ppstruct.Id))
                            {
                                // Hashtable.Add throws on a duplicate key, so the check is needed.
                                // Several details on one invoice, e.g. ids 5, 5 and 7, must
                                // collapse to {5, 7}.
                                if (ht.ContainsKey(rpstruct.Rechkopfid) == false)
                                {
                                    ht.Add(rpstruct.Rechkopfid, rpstruct.Rechkopfid);
                                }
                            }
                        }
                        // The extra-service query is by booking id, so it returns the same rows
                        // for each position; the duplicate check above absorbs the repeats.
                        foreach (BuchungposZusatzleistungenStruct zlstruct in zlbean.getBuchungposZusatzleistungenFromBuchungid(buchposstruct.Buchungid, false))
                        {
                            foreach (RechposStruct rpstruct in rpbean.getRechpositionenOnZusatzleistungId(zlstruct.Id))
                            {
                                if (ht.ContainsKey(rpstruct.Rechkopfid) == false)
                                {
                                    ht.Add(rpstruct.Rechkopfid, rpstruct.Rechkopfid);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                int i = (int)this.tsLabelReNr.Tag;
                ht.Add(i, i);
            }
            if (ht.Count > 0)
            {
                // Payment capture runs modally for all collected invoices at once.
                Zahlung zahlungforwithRechnungsids = new Zahlung(m_f, m_db, ht);
                zahlungforwithRechnungsids.ShowDialog();
            }
        }

        /// <summary>
        /// Fills the town from the postal code, but only while the town field is empty, so a typed
        /// town is never overwritten. With no country selected, country id 45 is used. Several
        /// matches open the selection list; exactly one is written directly; none leaves the field
        /// empty.
        /// </summary>
        private void tbPlz_Leave(object sender, EventArgs e)
        {
            if (this.tbOrt.Text.Trim().Length == 0)
            {
                ArrayList ort = null;
                int land_id = 45;
                if (this.cbLand.SelectedItem != null)
                {
                    land_id = ((ComboValue)this.cbLand.SelectedItem).Value;
                }
                this.lbOrtauswahl.Items.Clear();
                ort = Util.GetOrtFromPlz(this.m_db, this.tbPlz.Text, land_id);
                if (ort.Count > 0)
                {
                    for (int i = 0; i < ort.Count; i++)
                        this.lbOrtauswahl.Items.Add((string)ort[i]);
                    if (this.lbOrtauswahl.Items.Count > 1)
                    {
                        showOrtauswahl();
                    }
                    else if (this.lbOrtauswahl.Items.Count == 1)
                    {
                        this.tbOrt.Text = this.lbOrtauswahl.Items[0].ToString();
                    }
                }
            }
        }

        private void btnOrtdatenClose_Click(object sender, EventArgs e)
        {
            this.hideOrtauswahl();
        }

        /// <summary>
        /// Choosing an entry writes it into the town field and closes the list; a cleared selection
        /// (null) is ignored.
        /// </summary>
        private void lbOrtauswahl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lbOrtauswahl.SelectedItem != null)
            {
                this.tbOrt.Text = this.lbOrtauswahl.SelectedItem.ToString();
                this.hideOrtauswahl();
            }
        }

        /// <summary>
        /// The list box and its close button are always shown and hidden together.
        /// </summary>
        private void hideOrtauswahl()
        {
            this.btnOrtdatenClose.Visible = false;
            this.lbOrtauswahl.Visible = false;
        }

        private void showOrtauswahl()
        {
            this.btnOrtdatenClose.Visible = true;
            this.lbOrtauswahl.Visible = true;
        }

        /// <summary>
        /// If the user typed text without picking an item, an entry is selected by matching that
        /// description; the two handlers below work the same way.
        /// </summary>
        private void cbLand_Leave(object sender, EventArgs e)
        {
            if (this.cbLand.SelectedItem == null && this.cbLand.Text.Length > 0)
            {
                Util.selectComboBoxBezeichnung(this.cbLand, this.cbLand.Text);
            }
        }

        private void cbStaatsangeh_Leave(object sender, EventArgs e)
        {
            if (this.cbStaatsangeh.SelectedItem == null && this.cbStaatsangeh.Text.Length > 0)
            {
                Util.selectComboBoxBezeichnung(this.cbStaatsangeh, this.cbStaatsangeh.Text);
            }
        }

        private void cbAnrede_Leave(object sender, EventArgs e)
        {
            if (this.cbAnrede.SelectedItem == null && this.cbAnrede.Text.Length > 0)
            {
                Util.selectComboBoxBezeichnung(this.cbAnrede, this.cbAnrede.Text);
            }
        }
        #endregion

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on explicit disposal, then lets the
            // base form release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
