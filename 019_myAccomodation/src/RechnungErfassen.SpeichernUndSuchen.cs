/*
 * Saves the invoice being edited, searches and lists saved invoices, and manages the controls laid
 * over the invoice position list for in-place editing. RechnungSpeichern checks the tenant and the
 * recipient and picks new or existing invoice from tsLabelReNr.Tag. It then builds the header and
 * turns each position row into a position with its account and VAT. After saving it locks the
 * recipient fields and reloads the positions. Search results pass through fillRechnungen, which
 * keeps the last list in m_currentListRechnungen so a column click can re-sort without a new
 * query. Selection changes in the position list set currentReItem, and the button, edit and
 * discount handlers all act on that row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DatabaseHandling;
using Image=System.Drawing.Image;
using System.Xml.Schema;
using System.Security.Cryptography.X509Certificates;

namespace myAccomodation
{
    public partial class RechnungErfassen : System.Windows.Forms.Form
    {
        /// <summary>
        /// Saves the form as one invoice header and its positions in a single RechkopfBean.save
        /// call. Any failed check (no tenant, no recipient, a new invoice with no positions, a bad
        /// receipt date) shows a warning and returns before anything is saved. A first save draws a
        /// new invoice number. Saving an invoice that already has an id keeps its number and year
        /// and raises the copy number (Ausfertigung) by one.
        /// </summary>
        private void RechnungSpeichern()
        {
            // Only used for a new invoice, to draw the next invoice number.
            SequenceBean sbean = new SequenceBean(m_db);
            int rechNr = 0;
            int AusfertigungsNr = 0;
            int buchposId = 0;

            PreisgruppenBean pgBean = new PreisgruppenBean(m_db);
            LeistungBean lBean = new LeistungBean(m_db);
            BuchungposBean bpBean = new BuchungposBean(m_db);
            ServiceleistungenBean sLeistungBean = new ServiceleistungenBean(m_db);

            // Set from two parameters further down. Together they choose what goes into the third
            // text line of each booking-price position.
            bool bWithLeistung = false;
            bool bWithServicepreis = false;

            // Parameter für vollständige Leistungsbezeichnung in Rechnungen
            ParameterBean paramBean = new ParameterBean(m_db);
            // A parameter value of exactly "2" switches the option on. A missing parameter or any
            // other value leaves it off.
            ParameterStruct paramBuchungPreis = paramBean.get("Preisgruppe auf Rechnung drucken");
            if (paramBuchungPreis != null && paramBuchungPreis.Wert.Equals("2"))
            {
                bWithLeistung = true;
            }
            paramBuchungPreis = paramBean.get("Serviceanteil auf Rechnung drucken");
            if (paramBuchungPreis != null && paramBuchungPreis.Wert.Equals("2"))
            {
                bWithServicepreis = true;
            }

            RechkopfStruct rechkopf = new RechkopfStruct();
            rechkopf.Id = 0;

            // The header's tenant comes from the main form's tenant selector. Without a selection,
            // saving stops here.
            if (m_f.tscbMandanten.SelectedItem != null)
            {
                rechkopf.Mandantid = ((ComboValue)m_f.tscbMandanten.SelectedItem).Value;
            }
            else
            {
                MessageBox.Show("Keine Informationen zum Mandanten angegeben, Vorgang wird abgebrochen!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // A missing or non-numeric address id becomes 0. The recipient check below then needs
            // a last name or a company instead.
            try
            {
                rechkopf.GastId = int.Parse(tbAdressId.Text);
            }
            catch (System.Exception)
            {
                rechkopf.GastId = 0;                
            }
            if (rechkopf.GastId == 0 && tbNachname.Text.Length == 0 && tbFirma.Text.Length == 0)
            {
                MessageBox.Show("Es wurde kein Rechnungsempfänger angegeben, Vorgang wird abgebrochen!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // tsLabelReNr.Tag holds the header id of the invoice shown on the form. A positive id
            // means this save repeats an existing invoice. Example: a stored invoice with copy
            // number 2 is saved again as copy 3, keeping its number and year.
            if (tsLabelReNr.Tag != null && (int)tsLabelReNr.Tag > 0)
            {
                // Bestehende Rechnung
                buchposId = (int)tsLabelReNr.Tag;
                // buchposId holds the id of the stored invoice header here. The old header
                // supplies number, year, cash book id and SvUseReId, so the repeated invoice keeps
                // its numbering.
                RechkopfStruct oldRechkopf = rechkopfBean.getRechkopf(buchposId);
                rechNr = oldRechkopf.Rechnr;
                AusfertigungsNr = oldRechkopf.Ausfertigung + 1;
                rechkopf.KassbuchId = oldRechkopf.KassbuchId;
                rechkopf.Rechjahr = oldRechkopf.Rechjahr;
                rechkopf.Rechnr = oldRechkopf.Rechnr;
                rechkopf.SvUseReId = oldRechkopf.SvUseReId;
            }
            else
            {
                // Neue Rechnung
                if (lvRechnungspositionen.Items.Count == 0)
                {
                    // Brings the position panel to the front so the user sees where positions are
                    // missing. Only new invoices need at least one position; an existing invoice
                    // may be saved with an empty list.
                    uiPanel2.Panels[1].Activate();
                    MessageBox.Show("Es befinden sich noch keine Rechnungspositionen auf der Rechnung. " +
                        "Neue Rechnungen benötigen zum Speichern mindestens eine Position!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The invoice year comes from the receipt date if one is typed, otherwise from
                // today. This check runs before a number is drawn, so an invalid date aborts
                // without using up a sequence number.
                int jahr = DateTime.Today.Year;
                if (tbBelegDatum.Text.Length > 0)
                {
                    try
                    {
                        jahr = DateTime.Parse(tbBelegDatum.Text).Year;
                    }
                    catch (System.FormatException)
                    {
                        MessageBox.Show("Belegdatum ist fehlerhaft, bitte korrektes Belegdatum eingeben!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // FIB N226: Rechnungsnummernkreise pro Mandant getrennt
                rechNr = sbean.getNextSeq(((ComboValue)m_f.tscbMandanten.SelectedItem).Value, "renr", m_f.settings.einst.workstationid, 
                    m_f.m_userinfo.Id, jahr);
                // A new invoice always starts at copy number 1. The history entry after saving
                // depends on this value.
                AusfertigungsNr = 1;
                rechkopf.Rechjahr = jahr;
                rechkopf.Rechnr = rechNr;
                
                // Referenz auf die Gruppe in der die Rechnungsnummer generiert wurde (es wird immer 1 sein)
                rechkopf.SvUseReId = 1;
            }
            rechkopf.Anrede = tbAnrede.Text;
            // If no item is selected in the salutation box, the typed text is matched against the
            // entries. If nothing matches, the text is cleared and no salutation id is set.
            if (cbAnrede.SelectedItem == null)
            {
                Util.selectComboBoxBezeichnung(cbAnrede, cbAnrede.Text);
            }
            if (cbAnrede.SelectedItem != null)
            {
                rechkopf.AnredeId = ((ComboValue)cbAnrede.SelectedItem).Value;
            }
            else
            {
                cbAnrede.Text = "";
            }
            rechkopf.Ausfertigung = AusfertigungsNr;
            rechkopf.Besonderheit = tbZusatzinfo.Text;
            rechkopf.EMail = tbEMail.Text;
            rechkopf.Firma = tbFirma.Text;
            if (cbLand.SelectedItem != null) 
            {
                rechkopf.Landid = ((ComboValue)cbLand.SelectedItem).Value;
            }
            rechkopf.Lastchange = DateTime.Now;
            rechkopf.Lastchangeuser = m_f.m_userinfo.Id;
            rechkopf.Mobil = tbMobil.Text;                                  //Um2023-002_2: Fax und Mobilfunk neu belegt
            rechkopf.Nachname = tbNachname.Text;
            rechkopf.Ort = tbOrt.Text;
            rechkopf.Plz = tbPlz.Text;
            if (cbStaatsangeh.SelectedItem != null) 
            {
                rechkopf.Staatsangehid = ((ComboValue)cbStaatsangeh.SelectedItem).Value;
            }
            // Every save writes the header as valid and not cancelled. The minimum date stands for
            // "no cancellation date" in this code.
            rechkopf.Status = Constants.STATUS_GUELTIG;
            rechkopf.Storniert = Util.getMinDate();
            rechkopf.Stornogrund = "";
            rechkopf.Stornouser = 0;
            rechkopf.Strasse = tbStrasse.Text;
            rechkopf.Telefax = tbTelefax.Text;                              //Um2023-002_2: Fax und Mobilfunk neu belegt
            rechkopf.Telefon = tbTelefon.Text;
            rechkopf.TelefonAlt = tbTelefonAlt.Text;
            rechkopf.Vorname = tbVorname.Text;
            // An empty or unreadable receipt date is stored as the minimum date. For an existing
            // invoice this is not rejected; the new-invoice path has already aborted on a bad
            // date.
            try
            {
                rechkopf.BelegDatum = DateTime.Parse(tbBelegDatum.Text);
            }
            catch (System.FormatException)
            {
                rechkopf.BelegDatum = Util.getMinDate();
            }

            if (tscbZahlKonditionen.SelectedItem != null)
            {
                rechkopf.ZahlKondId = ((ComboValue)tscbZahlKonditionen.SelectedItem).Value;
            }
            else
            {
                rechkopf.ZahlKondId = 0;
            }

            rechkopf.SteuerNr = tbSteuerNr.Text;

            // Posnr counts from 1 upwards over the rows that pass the filter below. The summary
            // row and rows with empty text are not numbered.
            RechposStruct rp = null;
            int Posnr = 1;
            RechposBean rpBean = new RechposBean(m_db);
            foreach (ListViewItem li in lvRechnungspositionen.Items)
            {
                rp = new RechposStruct();
                try
                {
                    // The list also shows a "Gesamtsumme" total row and may hold rows with empty
                    // text. Neither becomes a stored position.
                    if (li.Text.Length > 0 && !li.Text.Equals("Gesamtsumme"))
                    {
                        rp.Id = 0;
                        rp.Posnr = Posnr++;
                        if (li.SubItems[4].Text.Length > 0)
                        {
                            // The euro sign is stripped and "- " is joined to "-". A negative
                            // amount shown as "- 5,00 €" therefore parses as -5,00 in the current
                            // culture's number format.
                            rp.EBrutto = double.Parse(li.SubItems[4].Text.Replace("€", "").Replace("- ", "-").Trim());
                        }
                        if (li.SubItems[5].Text.Length > 0)
                        {
                            rp.GBrutto = double.Parse(li.SubItems[5].Text.Replace("€", "").Replace("- ", "-").Trim());
                        }
                        if (li.SubItems[3].Text.Length > 0)
                        {
                            rp.Menge = double.Parse(li.SubItems[3].Text.Trim());
                        }
                        rp.Lastchange = DateTime.Now;
                        rp.Lastchangeuser = m_f.m_userinfo.Id;
                        
                        rp.Posart = li.Text;
                        rp.Postext1 = li.SubItems[1].Text;
                        // The description column holds up to two text lines separated by ";". This
                        // matches the split in editFields. Anything after a second ";" is not
                        // stored.
                        string[] strArr = li.SubItems[2].Text.Split(';');
                        rp.Postext2 = strArr[0];
                        if (strArr.Length > 1)
                        {
                            rp.Postext3 = strArr[1];
                        }

                        rp.Rechkopfid = 0;
                        rp.Status = Constants.STATUS_GUELTIG;
                        rp.Storniert = Util.getMinDate();
                        rp.Stornogrund = "";
                        rp.Stornouser = 0;
                        rp.Referenz = "";
                        rp.Referenzid = 0;


                        // Stays 0 unless one of the branches below finds an account. The VAT step
                        // needs a positive account id.
                        int KontoId = 0;

                        // Buchungsposition Preis
                        if (!li.Text.Equals("Manuelle Position") && !li.Text.Equals("Rabatt-Position") 
                            && !li.Text.Equals("Zusatzleistung"))
                        {
                            // Every row type not named in this condition is a booking price row.
                            // Its Tag is the buchungpos_preisdetails id as a string.
                            rp.Referenz = "buchungpos_preisdetails.id";
                            try
                            {
                                if (li.Tag != null)
                                {
                                    rp.Referenzid = int.Parse((string)li.Tag);
                                    BuchungposPreisdetailsStruct bppreis = bppreisdetailBean.getBuchungposPreisdetail(rp.Referenzid);
                                    if (bppreis != null)
                                    {
                                        KontoId = bppreis.Konto;

                                        BuchungposStruct bpos = bpBean.getBuchungpos(bppreis.Buchposid);
                                        rp.Postext3 = "";
                                        // Builds the third text line from the booking. With both
                                        // parameters off it is the service name (Leistung). With
                                        // price group on it is the group name, unless the group is
                                        // "standard" in any case. With service share on, the
                                        // service name is appended on a new line. Example: both
                                        // on, group G and service S give "G" CRLF "S".
                                        if (!bWithLeistung && !bWithServicepreis)
                                        {
                                            LeistungStruct l = lBean.getLeistung(bpos.Leistungid);
                                            rp.Postext3 = l.Bezeichnung;
                                        }

                                        if (bWithLeistung)
                                        {
                                            PreisgruppeStruct pg = pgBean.getGruppe(bpos.Preisgruppe);
                                            if (pg != null && !pg.Bezeichnung.ToLower().Equals("standard"))
                                                rp.Postext3 = pg.Bezeichnung;
                                        }

                                        if (bWithServicepreis)
                                        {
                                            ServiceleistungenStruct s = sLeistungBean.getServiceleistung(bpos.Serviceleistungid);
                                            if (s != null)
                                            {
                                                if (rp.Postext3.Length > 0)
                                                    rp.Postext3 += "\r\n";
                                                rp.Postext3 += s.Bezeichnung;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    rp.Referenzid = 0;
                                }
                            }
                            catch (System.FormatException)
                            {
                                // A Tag that is not a number leaves the position without a
                                // reference. The row is still stored.
                                rp.Referenzid = 0;
                            }
                        }
                        else if (li.Text.Equals("Rabatt-Position"))
                        {
                            try
                            {
                                // Discount rows keep their link data in subitem tags:
                                // SubItems[2].Tag is the referenced id, SubItems[3].Tag the
                                // referenced table name, and SubItems[5].Tag an optional parent
                                // position id.
                                if (li.SubItems[2].Tag != null)
                                {
                                    rp.Referenzid = (int)li.SubItems[2].Tag;
                                    rp.Referenz = (string)li.SubItems[3].Tag;
                                    int idKontoZusatz = 0;
                                    // With a positive parent position id, account and reference
                                    // table are copied from that stored position. Otherwise the
                                    // account is looked up in the referenced table, either price
                                    // details or booking add-on services.
                                    if (li.SubItems[5].Tag != null && (int)li.SubItems[5].Tag > 0)
                                    {
                                        idKontoZusatz = (int)li.SubItems[5].Tag;
                                        RechposStruct parentRP = rpBean.getRechpos(idKontoZusatz);
                                        if (parentRP != null)
                                        {
                                            KontoId = parentRP.KontoId;
                                            rp.Referenz = parentRP.Referenz;
                                        }
                                    }
                                    else if (rp.Referenz != null && rp.Referenz.Equals("buchungpos_preisdetails.id")) 
                                    {
                                        BuchungposPreisdetailsStruct bppreis = bppreisdetailBean.getBuchungposPreisdetail(rp.Referenzid);
                                        if (bppreis != null)
                                        {
                                            KontoId = bppreis.Konto;
                                        }
                                    }
                                    else if (rp.Referenz != null && rp.Referenz.Equals("buchungpos_zusatzleistungen.id")) 
                                    {
                                        BuchungposZusatzleistungenStruct bz = new BuchungposZusatzleistungenBean(m_db).getBuchungposZusatzleistung(rp.Referenzid);
                                        if (bz != null)
                                        {
                                            KontoId = bz.KontoId;
                                        }
                                    }
                                }
                                else
                                {
                                    rp.Referenzid = 0;
                                }
                            }
                            catch (System.FormatException)
                            {
                                rp.Referenzid = 0;
                            }
                        }
                        else if (li.Text.Equals("Zusatzleistung"))
                        {
                            // Add-on service rows carry the buchungpos_zusatzleistungen id as a
                            // string in Tag. The row's account comes from that record.
                            if (li.Tag != null)
                            {
                                rp.Referenz = "buchungpos_zusatzleistungen.id";
                                int bzId = int.Parse((string)li.Tag);
                                rp.Referenzid = bzId;
                                KontoId = bposzl.getBuchungposZusatzleistung(bzId).KontoId;
                            }
                        }
                        else
                        {
                            // The remaining case is "Manuelle Position". Here SubItems[2].Tag
                            // holds a zusatzleistungen id as an int. Without that tag the row has
                            // no reference and no account.
                            if (li.SubItems[2].Tag != null)
                            {
                                rp.Referenz = "zusatzleistungen.id";
                                int zlId = (int)li.SubItems[2].Tag;
                                rp.Referenzid = zlId;
                                ZusatzleistungenStruct zus = zlbean.getZusatzleistung(zlId);
                                if (zus != null)
                                {
                                    KontoId = zus.KontoId;
                                }
                                else
                                {
                                    // Format item {1} is the service id and {0} the position
                                    // number, so the text names both. The entry is logged as
                                    // critical in the error journal for the invoice's tenant.
                                    string frmFehler = string.Format("Bei Zusatzleistung Id {1} wurde kein Konto für den Mwst-Ausweis hinterlegt. Es wurde daher kein Mwstbetrag berechnet! Aufgetreten in Position {0}", rp.Posnr, rp.Referenzid);
                                    fehlerBean.save(new FehlerjournalStruct(rechkopf.Mandantid, "RechnungErfassen", "Kritisch", frmFehler, rechkopf.Lastchangeuser));
                                }
                            }
                        }

                        // VAT is taken out of the gross line total at the account's rate and
                        // rounded to two decimals by formatting and re-parsing. Example: GBrutto
                        // 119.00 at rate 19 gives 119 / 119 * 19 = 19.00.
                        if (KontoId > 0)
                        {
                            KontenStruct kto = kontenBean.getKonto(KontoId);
                            rp.Mwstsatz = kto.Steuersatz;
                            rp.Mwstbetrag = double.Parse(string.Format("{0:0.00}",rp.GBrutto / (100 + kto.Steuersatz) * kto.Steuersatz));
                            rp.KontoId = KontoId;
                        }
                        else 
                        {
                            // A position without an account is still stored, only without VAT. The
                            // user gets one warning per such position.
                            MessageBox.Show(string.Format("Achtung bei Position {0} wurde kein Konto für den Mwst-Ausweis hinterlegt. Es wird daher kein Mwstbetrag berechnet!", rp.Posnr), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        rp.Referenz2 = "";
                        rp.Referenzid2 = 0;
                        rpBean.setAnzahlungsposition(rp);
                        rechkopf.addPos(rp);
                    }
                }
                catch (System.FormatException ex)
                {
                    // A number that cannot be parsed in this row shows the exception. The row is
                    // then skipped because addPos is not reached, and the loop goes on with the
                    // next row.
                    MessageBox.Show(ex.ToString());
                }
            }
            RechkopfBean rkBean = new RechkopfBean(m_db);
            rkBean.save(rechkopf);

            // Only a first copy writes the "invoice created" history entry. Repeated saves of an
            // existing invoice do not. The label text has the form number-copy/year.
            if (AusfertigungsNr == 1)
            {
                // FIB N216: Bei einer neu erstellten Rechnung historisieren
                HistorieBean.fireRechnungErstellt(m_db, rechkopf.Mandantid, rechkopf.GastId, rechkopf.Id, rechkopf.Lastchangeuser,
                   rechkopf.Rechnr + "-" + rechkopf.Ausfertigung + "/" + rechkopf.Rechjahr);
            }
            // The tag now holds the saved header's id, so the next save takes the existing-invoice
            // branch. The controls below lock the invoice against adding positions and changing
            // the receipt date until a new invoice is started.
            tsLabelReNr.Tag = rechkopf.Id;
            tsLabelReNr.Text = rechkopf.Rechnr + "-" + rechkopf.Ausfertigung + "/" + rechkopf.Rechjahr;
            bRechnungChangeAllowed = false;
            tsbtnZuRechnung.Enabled = false;
            tsbtnZuRechnung2.Enabled = false;
            tsbtnZuRechnung3.Enabled = false;
            tsbtnNeueRechnung.Enabled = true;
            tsbtnManuellePosition.Enabled = false;
            tbBelegDatum.Enabled = false;
            bNeedsToBeSavedFirst = false;
            tbZusatzinfo.Enabled = false;
            tbBelegDatum.BackColor = Color.White;

            LockUnLockGastdaten(true);
            fillRechposliste(rechkopf.Id);
        }

        /// <summary>
        /// Turns all recipient controls on or off together, including address choice and
        /// new-recipient buttons. Each control gets Enabled = !bLock, so both branches must cover
        /// the same set of controls.
        /// </summary>
        private void LockUnLockGastdaten(bool bLock)
        {
            if (bLock)
            {
                tsbGastAdresseWaehlen.Enabled = false;
                tsbtnRechEmpfNeu.Enabled = false;
                cbAnrede.Enabled = false;
                tbAnrede.Enabled = false;
                tbFirma.Enabled = false;
                tbNachname.Enabled = false;
                tbVorname.Enabled = false;
                tbStrasse.Enabled = false;
                tbPlz.Enabled = false;
                tbOrt.Enabled = false;
                tbTelefax.Enabled = false;                                //Um2023-002_2
                tbTelefon.Enabled = false;
                tbTelefonAlt.Enabled = false;
                tbEMail.Enabled = false;
                tbMobil.Enabled = false;                                  //Um2023-002_2
                cbLand.Enabled = false;
                cbStaatsangeh.Enabled = false;
                tbSteuerNr.Enabled = false;
            }
            else
            {
                tsbGastAdresseWaehlen.Enabled = true;
                tsbtnRechEmpfNeu.Enabled = true;
                cbAnrede.Enabled = true;
                tbAnrede.Enabled = true;
                tbFirma.Enabled = true;
                tbNachname.Enabled = true;
                tbVorname.Enabled = true;
                tbStrasse.Enabled = true;
                tbPlz.Enabled = true;
                tbOrt.Enabled = true;
                tbTelefax.Enabled = true;
                tbTelefon.Enabled = true;
                tbTelefonAlt.Enabled = true;
                tbEMail.Enabled = true;
                tbMobil.Enabled = true;
                cbLand.Enabled = true;
                cbStaatsangeh.Enabled = true;
                tbSteuerNr.Enabled = true;
            }
        }
        /// <summary>
        /// Loads each header by id, in array order, and shows them through fillRechnungen. That
        /// call also caches the list and applies the current sort column.
        /// </summary>
        private void fillRechnungenOnReIds(int[] aReIds)
        {
            lvRechnungen.Items.Clear();
            RechkopfBean rkBean = new RechkopfBean(m_db);
            List<RechkopfStruct> listRech = new List<RechkopfStruct>();
            foreach (int id in aReIds)
            {
                listRech.Add(rkBean.getRechkopf(id));
            }
            fillRechnungen(listRech);
        }
        /// <summary>
        /// Fields that are empty or not numeric count as 0, meaning "no filter". A positive booking
        /// id takes precedence: only invoices linked to that booking are listed, and all other
        /// search fields are ignored.
        /// </summary>
        private void tsbtnRechnungSuchen_Click(object sender, System.EventArgs e)
        {
            lvRechnungen.Items.Clear();
            RechkopfBean rechkopfBean = new RechkopfBean(m_db);
            int reNr = 0;
            int jahr = 0;
            int buchId = 0;
            try
            {
                buchId = int.Parse(tstbBuchId.Text);
            } 
            catch (System.FormatException)
            {
            }
            try
            {
                jahr = int.Parse(tstbReJahr.Text);
            }
            catch (System.FormatException)
            {
            }
            try
            {
                reNr = int.Parse(tstbReNrSuche.Text);
            } 
            catch (System.FormatException)
            {
            }
            List<RechkopfStruct> listRechnungen = null;

            if (buchId > 0)
            {
                int[] aReIds = getReId(buchId);
                fillRechnungenOnReIds(aReIds);
            }
            else
            {
                // An unreadable date stays at the minimum date, which the query treats as no date
                // filter. The box is rewritten in short-date form, or cleared, so it shows what
                // was actually used.
                DateTime reDatum = Util.getMinDate();
                try
                {
                    reDatum = DateTime.Parse(tbReDatum.Text);
                }
                catch (Exception)
                { 
                }
                if (reDatum.CompareTo(Util.getMinDate()) != 0)
                {
                    tbReDatum.Text = reDatum.ToShortDateString();
                }
                else
                {
                    tbReDatum.Clear();
                }
                // The search always runs for the current tenant. The amount text is passed on as
                // typed.
                listRechnungen = rechkopfBean.getRechkoepfe(m_f.getCurrentMandant(), reNr, jahr, tstbRechEmpfSuche.Text, reDatum,tbReBetrag.Text);
                fillRechnungen(listRechnungen);
            }
        }

        /// <summary>
        /// Shows the given invoices sorted by m_dRechSortColumn. A null argument re-shows the
        /// cached list, which the column click handler relies on. Any non-null list replaces the
        /// cache. An empty or missing list clears the cache, so a later column click does nothing.
        /// </summary>
        private void fillRechnungen(List<RechkopfStruct> listDaten)
        {
            lvRechnungen.Items.Clear();
            if (listDaten == null)
            {
                listDaten = m_currentListRechnungen;
            }
            else
            {
                m_currentListRechnungen = listDaten;
            }

            if (listDaten != null && listDaten.Count > 0)
            {
                // SortedList throws on a duplicate key, so every key ends with the invoice id.
                // Keys are longs for columns 2 and 3 and strings for 0, 1 and 4; a column index
                // outside 0–4 leaves the list empty.
                SortedList<object, RechkopfStruct> rgList = new SortedList<object, RechkopfStruct>();
                if (m_dRechSortColumn == 0)
                {
                    foreach (RechkopfStruct rg in listDaten)
                    {
                        // Key is the four-digit year, then the number, then the id, each padded
                        // to ten digits, as one string.
                        string sortStr = string.Format("{0:0000}{1:0000000000}{2:0000000000}", rg.Rechjahr, rg.Rechnr, rg.Id);
                        rgList.Add(sortStr,rg);
                    }
                }
                else if (m_dRechSortColumn == 1)
                {
                    foreach (RechkopfStruct rg in listDaten)
                    {
                        // Example: recipient "Muster", id 12 gives "Muster-12". The comparer is
                        // the default string one, so names sort as text.
                        string sortStr = string.Format("{0}-{1}", rg.RechEmpfaenger, rg.Id);
                        rgList.Add(sortStr, rg);
                    }
                }
                else if (m_dRechSortColumn == 2)
                {
                    foreach (RechkopfStruct rg in listDaten)
                    {
                        // Year, month and day are zero-padded but the id is not. Example: a
                        // receipt date in March, day 5, id 17 gives digits yyyy0305 followed by
                        // 17. The key is parsed to a long.
                        string sortStr = string.Format("{0:0000}{1:00}{2:00}{3}", rg.BelegDatum.Year, rg.BelegDatum.Month, rg.BelegDatum.Day, rg.Id);
                        rgList.Add(long.Parse(sortStr), rg);
                    }
                }
                else if (m_dRechSortColumn == 3)
                {
                    foreach (RechkopfStruct rg in listDaten)
                    {
                        // The gross amount in cents fills ten digits and the id six. Example:
                        // 12.34 and id 57 give 0000001234000057, so equal amounts are ordered by
                        // id.
                        string sortStr = string.Format("{0:0000000000}{1:000000}", (rg.Bruttobetrag * 100), rg.Id);
                        rgList.Add(long.Parse(sortStr), rg);
                    }
                }
                else if (m_dRechSortColumn == 4)
                {
                    foreach (RechkopfStruct rg in listDaten)
                    {
                        // Example: status value S and id 3 give "S-3". Invoices with the same
                        // status are ordered by the id as text.
                        string sortStr = string.Format("{0}-{1}", rg.Status, rg.Id);
                        rgList.Add(sortStr, rg);
                    }
                }


                ListViewItem li = null;
                ListViewItem.ListViewSubItem subitem = null;

                // The sorted values are always walked in ascending order. Descending order comes
                // from inserting each row at the top, which reverses the list.
                foreach (RechkopfStruct rg in rgList.Values.ToList<RechkopfStruct>())
                {
                    li = new ListViewItem();
                    li.Text = string.Format("{0}-{1}", rg.Rechjahr, rg.Rechnr);              // Buchungs-Nr.
                    li.Tag = rg;
                    subitem = new ListViewItem.ListViewSubItem();
                    subitem.Text = rg.RechEmpfaenger;                                       // Name
                    li.SubItems.Add(subitem);
                    subitem = new ListViewItem.ListViewSubItem();
                    subitem.Text = string.Format("{0}", rg.BelegDatum.ToShortDateString());                // Belegdatum
                    li.SubItems.Add(subitem);
                    subitem = new ListViewItem.ListViewSubItem();
                    subitem.Text = string.Format("{0:0.00}", rg.Bruttobetrag);                             // Betrag Brutto
                    li.SubItems.Add(subitem);
                    subitem = new ListViewItem.ListViewSubItem();
                    // Valid invoices get image 0 and the text "gültig". Every other status gets
                    // image 1. The text "storniert" appears only if a cancellation date after the
                    // minimum date is stored; otherwise the status column stays empty.
                    if (rg.Status == Constants.STATUS_GUELTIG)
                    {
                        subitem.Text = "gültig";
                        li.ImageIndex = 0;
                    }
                    else
                    {
                        li.ImageIndex = 1;
                        if (rg.Storniert.CompareTo(Util.getMinDate()) > 0)
                        {
                            subitem.Text = "storniert";
                        }
                    }
                    li.SubItems.Add(subitem);

                    if (m_bRechSortAsc)
                    {
                        lvRechnungen.Items.Add(li);
                    }
                    else 
                    {
                        lvRechnungen.Items.Insert(0,li);
                    }
                }
            }
            else 
            {
                m_currentListRechnungen = null;
            }
        }

        /// <summary>
        /// Clicking the active column flips the direction. Clicking another column sorts it
        /// ascending. The list is redrawn only when a cached result exists.
        /// </summary>
        private void lvRechnungen_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (m_dRechSortColumn == e.Column)
            {
                m_bRechSortAsc = !m_bRechSortAsc;
            }
            else
            {
                m_dRechSortColumn = e.Column;
                m_bRechSortAsc = true;
            }

            if (m_currentListRechnungen != null)
            {
                fillRechnungen(null);
            }
        }

        private void tsbtnManuellePosition_Click(object sender, System.EventArgs e)
        {
            clearSummenPos();
            
            // Builds a row with text plus seven empty subitems, eight columns in all. editFields
            // and showButtons index up to SubItems[7]. The "ManPos" tag marks the row as manual.
            ListViewItem li = new ListViewItem();
            ListViewItem.ListViewSubItem subitem = null;
            li = new ListViewItem();
            li.Text = "Manuelle Position";
            li.Tag = "ManPos";
            subitem = new ListViewItem.ListViewSubItem();
            subitem.Text = "";
            li.SubItems.Add(subitem);
            subitem = new ListViewItem.ListViewSubItem();
            subitem.Text = "";
            li.SubItems.Add(subitem);
            subitem = new ListViewItem.ListViewSubItem();
            subitem.Text = "";
            li.SubItems.Add(subitem);
            subitem = new ListViewItem.ListViewSubItem();
            subitem.Text = "";
            li.SubItems.Add(subitem);
            subitem = new ListViewItem.ListViewSubItem();
            subitem.Text = "";
            li.SubItems.Add(subitem);
            subitem = new ListViewItem.ListViewSubItem();
            subitem.Text = "";
            li.SubItems.Add(subitem);
            subitem = new ListViewItem.ListViewSubItem();
            subitem.Text = "";
            li.SubItems.Add(subitem);
            currentReItem = lvRechnungspositionen.Items.Add(li);

            // bNew = true shows a Cancel button instead of Delete for the new row.
            editFields(currentReItem, true);
        }

        private void tsbtnReAktualisieren_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Places the row buttons only while positions may still be added, which is while
        /// tsbtnZuRechnung is enabled, and only for rows with more than six subitems. Each button
        /// is set to a subitem's bounds shifted by the list's own position, so it appears over that
        /// cell.
        /// </summary>
        private void showButtons(ListViewItem item)
        {
            currentReItem = item;
            if (tsbtnZuRechnung.Enabled)
            {
                // Starting a new invoice is blocked while a position row is being worked on.
                tsbtnNeueRechnung.Enabled = false;
                if (item.SubItems.Count > 6)
                {
                    int width = 0;
                    int left = 0;
                    ListViewItem.ListViewSubItem sub = null;
                    // Manual rows get Edit in column 6 and Delete in column 7. Discount rows get
                    // only Delete in column 6. Every other row gets the discount button in column
                    // 6, brought to the front so it is drawn above the list.
                    if (item.Text.Equals("Manuelle Position"))
                    {
                        width = btnEditManuellePosition.Width;
                        sub = item.SubItems[6];
                        left = sub.Bounds.Left + 4;
                        btnEditManuellePosition.SetBounds(left + lvRechnungspositionen.Left, 
                            sub.Bounds.Top + lvRechnungspositionen.Top,
                            width, sub.Bounds.Height + 2);
                        btnEditManuellePosition.Show();
                        width = btnDelete.Width;
                        sub = item.SubItems[7];
                        left = sub.Bounds.Left + 4;
                        btnDelete.SetBounds(left + lvRechnungspositionen.Left, 
                            sub.Bounds.Top + lvRechnungspositionen.Top,
                            width, sub.Bounds.Height + 2);
                        btnDelete.Show();
                    }
                    else if (item.Text.Equals("Rabatt-Position"))
                    {
                        width = btnDelete.Width;
                        sub = item.SubItems[6];
                        left = sub.Bounds.Left + 4;
                        btnDelete.SetBounds(left + lvRechnungspositionen.Left, 
                            sub.Bounds.Top + lvRechnungspositionen.Top,
                            width, sub.Bounds.Height + 2);
                        btnDelete.Show();
                    }
                    else
                    {
                        width = btnPosRabatt.Width;
                        sub = item.SubItems[6];
                        left = sub.Bounds.Left + 4;
                        btnPosRabatt.SetBounds(left + lvRechnungspositionen.Left, 
                            sub.Bounds.Top + lvRechnungspositionen.Top,
                            width, sub.Bounds.Height + 2);
                        btnPosRabatt.Show();
                        btnPosRabatt.BringToFront();
                    }
                }
            }
        }

        /// <summary>
        /// Lays the edit controls over the cells of the row: service box in column 1, two
        /// description boxes in column 2, then quantity, unit price, total, and Save in column 6.
        /// The item needs at least eight subitems.
        /// </summary>
        private void editFields(ListViewItem item, bool bNew)
        {
            currentReItem = item;

            int width = 0;
            int left = 0;
            ListViewItem.ListViewSubItem sub = null;
            width = cbLeistung.Width;
            sub = item.SubItems[1];
            left = sub.Bounds.Left + 2;
            cbLeistung.SetBounds(left + lvRechnungspositionen.Left, 
                sub.Bounds.Top + lvRechnungspositionen.Top,
                width, sub.Bounds.Height);
            cbLeistung.Text = sub.Text;
            cbLeistung.Show();
            cbLeistung.Focus();
            width = tbPosBeschreibung.Width;
            sub = item.SubItems[2];
            // The cell text is split at ";" into the first and second description line. The second
            // box is placed just below the first within the same cell.
            string[] strArr = sub.Text.Split(';');
            left = sub.Bounds.Left + 2;
            tbPosBeschreibung.SetBounds(left + lvRechnungspositionen.Left, 
                sub.Bounds.Top + lvRechnungspositionen.Top,
                width, sub.Bounds.Height);
            tbPosBeschreibung.Text = strArr[0].Trim();
            tbPosBeschreibung.Show();
            width = tbPosBeschreibung2.Width;
            sub = item.SubItems[2];
            left = sub.Bounds.Left + 2;
            tbPosBeschreibung2.SetBounds(left + lvRechnungspositionen.Left, 
                sub.Bounds.Top + lvRechnungspositionen.Top + tbPosBeschreibung.Height + 1,
                width, sub.Bounds.Height);
            tbPosBeschreibung2.Text = strArr.Length > 1 ? strArr[1].Trim() : "";
            tbPosBeschreibung2.Show();
            width = tbAnzahl.Width;
            sub = item.SubItems[3];
            left = sub.Bounds.Left + 2;
            tbAnzahl.SetBounds(left + lvRechnungspositionen.Left, 
                sub.Bounds.Top + lvRechnungspositionen.Top,
                width, sub.Bounds.Height);
            tbAnzahl.Text = sub.Text;
            tbAnzahl.Show();
            width = tbEpreis.Width;
            sub = item.SubItems[4];
            left = sub.Bounds.Left + 2;
            tbEpreis.SetBounds(left + lvRechnungspositionen.Left, 
                sub.Bounds.Top + lvRechnungspositionen.Top,
                width, sub.Bounds.Height + 2);
            tbEpreis.Text = sub.Text;
            tbEpreis.Show();
            width = tbGpreis.Width;
            sub = item.SubItems[5];
            left = sub.Bounds.Left + 2;
            tbGpreis.SetBounds(left + lvRechnungspositionen.Left, 
                sub.Bounds.Top + lvRechnungspositionen.Top,
                width, sub.Bounds.Height + 2);
            tbGpreis.Text = sub.Text;
            tbGpreis.Show();
            width = btnSave.Width;
            sub = item.SubItems[6];
            left = sub.Bounds.Left + 4;
            btnSave.SetBounds(left + lvRechnungspositionen.Left, 
                sub.Bounds.Top + lvRechnungspositionen.Top,
                width, sub.Bounds.Height + 2);
            btnSave.Show();
            // Existing rows get Delete in column 7. New rows get Cancel there instead.
            if (!bNew)
            {
                width = btnDelete.Width;
                sub = item.SubItems[7];
                left = sub.Bounds.Left + 4;
                btnDelete.SetBounds(left + lvRechnungspositionen.Left, 
                    sub.Bounds.Top + lvRechnungspositionen.Top, width, sub.Bounds.Height + 2);
                btnDelete.Show();
            }
            else
            {
                width = btnCancel.Width;
                sub = item.SubItems[7];
                left = sub.Bounds.Left + 4;
                btnCancel.SetBounds(left + lvRechnungspositionen.Left,
                    sub.Bounds.Top + lvRechnungspositionen.Top, width, sub.Bounds.Height + 2);
                btnCancel.Show();
            }
        }

        /// <summary>
        /// Hides every overlay control and the discount button, and clears the visible edit fields.
        /// Each selection change away from a row hides the overlays.
        /// </summary>
        private void hideFields()
        {
            btnPosRabatt.Visible = false;
            cbLeistung.Visible = false;
            tbPosBeschreibung.Visible = false;
            tbPosBeschreibung2.Visible = false;
            tbAnzahl.Visible = false;
            tbEpreis.Visible = false;
            tbGpreis.Visible = false;
            btnSave.Visible = false;
            btnDelete.Visible = false;
            btnCancel.Visible = false;
            btnEditManuellePosition.Visible = false;

            cbLeistung.Text = "";
            tbPosBeschreibung.Text = "";
            tbAnzahl.Text = "";
            tbEpreis.Text = "";
            tbGpreis.Text = "";
        }

        private void lvRechnungspositionen_Leave(object sender, System.EventArgs e)
        {
        }

        private void lvRechnungspositionen_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // A deselected row clears currentReItem and hides the overlays. A newly selected row
            // becomes current and gets its buttons.
            if (!e.IsSelected)
            {
                currentReItem = null;
                hideFields();
            }
            else
            {
                showButtons(e.Item);
            }
        }

        /// <summary>
        /// Opens the discount panel right below the discount button, aligned to its right edge, for
        /// the current row. Original and new amount both start at the row's total.
        /// </summary>
        private void btnPosRabatt_Click(object sender, System.EventArgs e)
        {
            panelRabatt.Visible = true;
            panelRabatt.Top = btnPosRabatt.Bottom;
            panelRabatt.Left = btnPosRabatt.Right - panelRabatt.Width;
            labelBetragOrg.Text = currentReItem.SubItems[5].Text;
            labelBetragNeu.Text = currentReItem.SubItems[5].Text;
            
            // Übernahme der Referenz von der gewählten Position
            tbId.Text = (string)currentReItem.Tag;
            tbId.Tag = (currentReItem.SubItems[1].Tag != null ? (int)currentReItem.SubItems[1].Tag : 0); 
            // Die ausgewählte Position einem Rabatt zuordnen
            tbPosText.Text = currentReItem.SubItems[2].Text;

            // The reference table stored for the discount follows the row type. This matches the
            // tables RechnungSpeichern reads for discount rows: add-on service rows point to
            // buchungpos_zusatzleistungen, manual rows to zusatzleistungen, and all others to
            // buchungpos_preisdetails.
            if (currentReItem.Text.Equals("Zusatzleistung"))
            {
                btnRabattSpeichern.Tag = "buchungpos_zusatzleistungen.id";
            }
            else if (currentReItem.Text.Equals("Manuelle Position"))
            {
                btnRabattSpeichern.Tag = "zusatzleistungen.id";
            }
            else 
            {
                btnRabattSpeichern.Tag = "buchungpos_preisdetails.id";
            }
        }

        /// <summary>
        /// Removes the first discount row whose SubItems[2].Tag (the discounted position's id, see
        /// insertRabattPos) equals the given id. The loop stops right after the removal.
        /// </summary>
        private void deleteRabattPos(int dId)
        {
            foreach (ListViewItem li in lvRechnungspositionen.Items)
            {
                try
                {
                    // RabattPos löschen
                    if (li.Tag != null && ((string)li.Tag).Equals("RabattPos"))
                    {
                        if ((int)li.SubItems[2].Tag == dId)
                        {
                            lvRechnungspositionen.Items.Remove(li);
                            break;
                        }
                    }
                }
                catch (System.FormatException)
                {
                }
            }
        }
    }
}
