/*
 * Fills the invoice-entry form's booking list with billable rows, loads a stored invoice into the
 * form, and moves rows between the booking list and the invoice position list by drag and drop.
 * Each booking-list row's Tag holds a price-detail or additional-service id as a string, and its
 * Text "Zusatzleistung" tells the drop handlers which bean to use when marking the row as billed
 * (setVerrechnet) or back to be billed (setZuVerrechnen). Dropping invoice rows onto each other
 * instead swaps their stored position numbers with direct SQL updates. The form fields
 * bRechnungChangeAllowed, bNeedsToBeSavedFirst and tsLabelReNr.Tag are shared state. loadRechnung
 * clears bRechnungChangeAllowed, which switches dragging off, and the drop handlers set or clear
 * bNeedsToBeSavedFirst.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DatabaseHandling;
using Janus.Windows.UI.Dock;

namespace myAccomodation
{
    public partial class RechnungErfassen : Form
    {
        #region Buchungsliste Business
        /// <summary>
        /// Rebuilds lvBuchungsliste for the given bookings. For each booking position whose
        /// occupation exists, it adds one row per valid price detail. After that it adds one row
        /// per additional-service position of the booking. refDatum equal to DateTime.MinValue
        /// means no date filter. Every row gets the first column plus six subitems, matching the
        /// invoice list it can be dragged into.
        /// </summary>
        public void fillBuchungslisteWork(List<BuchungenStruct> listGD, DateTime refDatum)
        {
            // Clearing first means a repeated call replaces the rows instead of appending
            // duplicates.
            lvBuchungsliste.Items.Clear();
            ListViewItem lvi = null;
            ListViewItem.ListViewSubItem lvsi = null;

            foreach (BuchungenStruct bookings in listGD)
            {
                foreach (BuchungposStruct bupo in bpos.getBuchungposFromBuchungid(bookings.Id))
                {
                    // If the occupation lookup returns null, none of this position's price details
                    // are listed.
                    BelegungenStruct belegung = belbean.getBelegung(bupo.Belegungid);

                    if (belegung != null)
                    {
                        // With a reference date set, an occupation whose Bis lies after refDatum
                        // is skipped, while one ending at or before it is listed. CompareTo also
                        // compares the time of day.
                        if (!refDatum.Equals(DateTime.MinValue))
                        {
                            if (belegung.Bis.CompareTo(refDatum) > 0)
                            {
                                continue;
                            }
                        }

                        String kontengruppe = "";
                        String kontenbez = "";
                        // Only details whose Status equals STATUS_GUELTIG produce a row. Both the
                        // account group and the account name are set anew for each such detail.
                        foreach (BuchungposPreisdetailsStruct bpds in bppreisdetailBean.getBuchungposPreisdetailsFromBuchposid(bupo.Id, true))
                        {
                            if (bpds.Status == Constants.STATUS_GUELTIG)
                            {
                                // An account number of 0 or less and an account that can't be
                                // found both give the placeholder group "Keine Kontengruppe" and
                                // the name "???". Such rows then fall through to the service-based
                                // description branches below.
                                if (bpds.Konto > 0)
                                {
                                    KontenStruct konStruct = kontenBean.getKonto(bpds.Konto);
                                    if (konStruct != null)
                                    {
                                        kontengruppe = konStruct.Kontengruppe;
                                        kontenbez = konStruct.Bezeichnung;
                                    }
                                    else
                                    {
                                        kontengruppe = "Keine Kontengruppe";
                                        kontenbez = "???";
                                    }
                                }
                                else
                                {
                                    kontengruppe = "Keine Kontengruppe";
                                    kontenbez = "???";
                                }

                                // 1st column
                                lvi = new ListViewItem();
                                lvi.Text = kontengruppe;
                                // The price-detail id is stored as a string.
                                // lvRechnungspositionen_DragDrop parses it back with int.Parse and
                                // passes it to setVerrechnet.
                                lvi.Tag = String.Format("{0}", bpds.Id);

                                // 2nd column
                                lvsi = new ListViewItem.ListViewSubItem();
                                // The unit name is followed by its number in parentheses. If the
                                // unit name is empty, the service name is used instead, and the
                                // text stays empty if that service isn't found. A missing unit
                                // gives "nicht angegeben".
                                LeistungseinheitStruct les = leb.getEinheit(bupo.Leistungseinheitid);
                                if (les != null)
                                {
                                    if (les.Bezeichnung.Length > 0)
                                    {
                                        lvsi.Text = les.Bezeichnung + " (" + les.Nummer + ")";
                                    }
                                    else
                                    {
                                        LeistungStruct les_ = lb.getLeistung(bupo.Leistungid);
                                        if (les_ != null)
                                        {
                                            lvsi.Text = les_.Bezeichnung + " (" + les.Nummer + ")";
                                        }
                                    }
                                }
                                else
                                {
                                    lvsi.Text = "nicht angegeben";
                                }
                                lvi.SubItems.Add(lvsi);

                                // 3rd column
                                String zusatz = "";
                                // Within one year only day and month are shown: Von day 3 month 5
                                // and Bis day 7 month 5 give "03.05.-07.05.". Across years a
                                // two-digit year is appended to each side, computed as Year -
                                // 2000.
                                if (belegung.Von.Year == belegung.Bis.Year)
                                {
                                    zusatz = String.Format("{0:00}.{1:00}.-{2:00}.{3:00}.", belegung.Von.Day,belegung.Von.Month,belegung.Bis.Day,belegung.Bis.Month);
                                }
                                else
                                {
                                    zusatz = String.Format("{0:00}.{1:00}.{2:00}-{3:00}.{4:00}.{5:00}", belegung.Von.Day, belegung.Von.Month, belegung.Von.Year - 2000, belegung.Bis.Day, belegung.Bis.Month, belegung.Bis.Year - 2000);
                                }

                                String zeilentext = "";
                                // uebLeistung only matters when the account group is neither the
                                // overnight group nor the Logie group. It then picks between the
                                // arrangement long form and the account-name text.
                                bool uebLeistung = Util.isUebLeistungOnId(m_db, bupo.Leistungid);
                                // In this format only arguments 1, 2 and 5 are used: the date
                                // range, "für", the person count and the arrangement short form.
                                // For 2 persons and the range above, the text is "03.05.-07.05.
                                // für 2 " followed by the short form.
                                if (kontengruppe.Trim().Equals(Constants.KONTENGRUPPE_BEZ_UEBERNACHTUNG))
                                {
                                    zeilentext = String.Format("{5} für {1} {2}"
                                                        , bupo.AnzNaechte
                                                        , bupo.Anzpers
                                                        , arrbean.getArrangement(bupo.Arrangementid).Kurzform
                                                        , pgbean.getGruppe(bupo.Preisgruppe) != null ? pgbean.getGruppe(bupo.Preisgruppe).Bezeichnung : ""
                                                        , kontenbez
                                                        , zusatz);
                                }
                                else if (kontengruppe.Trim().Equals(Constants.KONTENGRUPPE_BEZ_LOGIE))
                                {
                                    LogieStruct log = logiebean.getLogie(bupo.Logieid);
                                    String logieBez = log.Bezeichnung;
                                    // A Logie has a second account. When the price detail is
                                    // booked to Konto2 and Bezeichnung2 is not empty, that second
                                    // name is shown, so the two parts of one Logie appear under
                                    // different names.
                                    if (log.Konto2 == bpds.Konto)
                                    {
                                        if (log.Bezeichnung2.Length > 0)
                                            logieBez = log.Bezeichnung2;
                                    }
                                    // Uses argument 3 (the Logie name), argument 1 (person count)
                                    // and argument 2 (arrangement short form). The night count in
                                    // argument 0 does not appear.
                                    zeilentext = String.Format("{3} für {1} {2}"
                                                        , bupo.AnzNaechte
                                                        , bupo.Anzpers
                                                        , arrbean.getArrangement(bupo.Arrangementid).Kurzform
                                                        , logieBez);
                                }
                                else if (!uebLeistung)
                                {
                                    // For a non-overnight service the row text is just the
                                    // arrangement's long form, with no person count.
                                    zeilentext = String.Format("{0}"
                                                        , arrbean.getArrangement(bupo.Arrangementid).Langform);
                                }
                                else
                                {
                                    zeilentext = String.Format("{3} für {1} {2}"
                                                        , bupo.AnzNaechte
                                                        , bupo.Anzpers
                                                        , arrbean.getArrangement(bupo.Arrangementid).Kurzform
                                                        , kontenbez);
                                }


                                lvsi = new ListViewItem.ListViewSubItem();
                                lvsi.Text = zeilentext;
                                lvi.SubItems.Add(lvsi);

                                // 4th column Anzahl
                                lvsi = new ListViewItem.ListViewSubItem();
                                // The quantity is derived from the detail's gross amounts. If the
                                // unit gross EBrutto is 0 or equals the total Brutto, the
                                // position's night count is used. Otherwise it is Brutto / EBrutto
                                // / persons: Brutto 300, EBrutto 50 and 2 persons give 3.
                                double anznaechte = 0.0;
                                if (bpds.EBrutto != 0.0)
                                {
                                    if (bpds.EBrutto == bpds.Brutto)
                                    {
                                        anznaechte = bupo.AnzNaechte;
                                    }
                                    else
                                    {
                                        anznaechte = ((bpds.Brutto / bpds.EBrutto) / bupo.Anzpers);
                                    }
                                }
                                else
                                {
                                    anznaechte = bupo.AnzNaechte;
                                }
                                lvsi.Text = String.Format("{0}", anznaechte);
                                lvi.SubItems.Add(lvsi);

                                // 5th column Einzelpreis
                                lvsi = new ListViewItem.ListViewSubItem();
                                // The unit price is total / quantity, so 300 / 3 shows "100.00 €".
                                // The decimal separator follows the current culture.
                                lvsi.Text = String.Format("{0:0.00} €", bpds.Brutto / anznaechte);
                                lvi.SubItems.Add(lvsi);

                                // 6th column Gesamtpreis
                                lvsi = new ListViewItem.ListViewSubItem();
                                lvsi.Text = String.Format("{0:0.00} €", bpds.Brutto);
                                lvi.SubItems.Add(lvsi);

                                // 7th column
                                lvsi = new ListViewItem.ListViewSubItem();
                                // The seventh column is left empty for these rows.
                                lvsi.Text = "";
                                lvi.SubItems.Add(lvsi);

                                lvBuchungsliste.Items.Add(lvi);
                            }
                        }

                        LeistungseinheitStruct less = leb.getEinheit(belegung.Leistungseinheitid);
                        if (less != null)
                        {
                            if (less.ZaehlerNr.Length > 0)
                            {
                                ZusatzleistungVerbrauchBean zlvBean = new ZusatzleistungVerbrauchBean(m_db);
                            }
                        }
                    }
                }

                // Additional-service rows are read per booking. They are not filtered by refDatum
                // and do not depend on the booking positions handled above.
                List<BuchungposZusatzleistungenStruct> zusatzlisting = bposzl.getBuchungposZusatzleistungenFromBuchungid(bookings.Id, true);
                BelegungenBean bBean = new BelegungenBean(m_db);
                foreach (BuchungposZusatzleistungenStruct bposzlstr in zusatzlisting)
                {
                    // Both drop handlers test for this exact Text to route the row's id to bposzl
                    // instead of bppreisdetailBean.
                    String kontengruppe = "Zusatzleistung";

                    lvi = new ListViewItem();
                    lvi.Text = kontengruppe;
                    lvi.Tag = String.Format("{0}", bposzlstr.Id);

                    // 2nd column
                    lvsi = new ListViewItem.ListViewSubItem();
                    LeistungseinheitStruct les = leb.getEinheit(bposzlstr.LeistungseinheitId);
                    if (les != null)
                    {
                        if (les.Bezeichnung.Length > 0)
                        {
                            lvsi.Text = les.Bezeichnung + " (" + les.Nummer + ")";
                        }
                        else
                        {
                            // When the unit has no name, the service is looked up through the
                            // unit's own LeistungId rather than a service id on the position.
                            LeistungStruct les_ = new LeistungBean(m_db).getLeistung(les.LeistungId);
                            lvsi.Text = les_.Bezeichnung + " (" + les.Nummer + ")";
                        }
                    }
                    else
                    {
                        lvsi.Text = "nicht angegeben";
                    }
                    // A position tied to an occupation gets that occupation's Info appended with
                    // all square brackets removed, so an Info of "[abc]" adds ", abc".
                    if (bposzlstr.BelegungId > 0)
                    {
                        BelegungenStruct bStruct = bBean.getBelegung(bposzlstr.BelegungId);
                        if (bStruct != null)
                        {
                            lvsi.Text = lvsi.Text + ", " + bStruct.Info.Replace("[", "").Replace("]", "");
                        }
                    }
                    lvi.SubItems.Add(lvsi);

                    // 3rd column
                    ZusatzleistungenStruct zuls = zlbean.getZusatzleistung(bposzlstr.ZusatzleistungId);
                    // With the additional-service record found, the description is its name plus
                    // Beschreibung1, and Beschreibung2 goes on a second line when it is not empty.
                    // Without the record, only Beschreibung1 is shown.
                    String desc = "";
                    if (zuls != null)
                    {
                        if (bposzlstr.Beschreibung2.Length > 0)
                        {
                            desc = String.Format("{0}, {1}\n{2}", zuls.Bezeichnung, bposzlstr.Beschreibung1, bposzlstr.Beschreibung2);
                        }
                        else
                        {
                            desc = String.Format("{0}, {1}", zuls.Bezeichnung, bposzlstr.Beschreibung1);
                        }
                    }
                    else
                    {
                        desc = bposzlstr.Beschreibung1;
                    }
                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = desc;
                    lvi.SubItems.Add(lvsi);

                    // 4th column
                    lvsi = new ListViewItem.ListViewSubItem();
                    // Unlike price-detail rows, quantity, unit price and total are taken as stored
                    // on the position and not derived.
                    lvsi.Text = String.Format("{0}",bposzlstr.Anzahl);
                    lvi.SubItems.Add(lvsi);

                    // 5th column Einzelpreis
                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = String.Format("{0:0.00} €", bposzlstr.EPreis);
                    lvi.SubItems.Add(lvsi);

                    // 6th column Gesamtpreis
                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = String.Format("{0:0.00} €", bposzlstr.GPreis);
                    lvi.SubItems.Add(lvsi);

                    // 7th column
                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);

                    lvBuchungsliste.Items.Add(lvi);

                }

            }
        }
        #endregion

        #region Rechnungsquerys
        /// <summary>
        /// Puts the same template list into all three template combo boxes. It lists files directly
        /// in VorlagenVerzeichnis, without subdirectories, whose extension is exactly ".dotx" and
        /// whose name starts with "re_". Both tests are case-sensitive. Each ComboValue pairs the
        /// file name with its full path.
        /// </summary>
        private void fillRechnungVorlagenItems() 
        {
            DirectoryInfo di = new DirectoryInfo(m_f.VorlagenVerzeichnis);
            foreach (FileInfo fi in di.GetFiles())
            {
                if (fi.Extension.ToString().Equals(".dotx") && fi.Name.StartsWith("re_"))
                {
                    tscbReVorlagen.Items.Add(new ComboValue(fi.Name, fi.FullName));
                    tscbReVorlagen2.Items.Add(new ComboValue(fi.Name, fi.FullName));
                    tscbReVorlagen3.Items.Add(new ComboValue(fi.Name, fi.FullName));
                }
            }

            // The first entry is selected only when one exists, because setting SelectedIndex to 0
            // on an empty combo box throws ArgumentOutOfRangeException.
            if (tscbReVorlagen.Items.Count > 0)
            {
                tscbReVorlagen.SelectedIndex = 0;
            }

            if (tscbReVorlagen2.Items.Count > 0)
            {
                tscbReVorlagen2.SelectedIndex = 0;
            }

            if (tscbReVorlagen3.Items.Count > 0)
            {
                tscbReVorlagen3.SelectedIndex = 0;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Invoice search rows carry their RechkopfStruct in Tag. Double-clicking outside any row
        /// does nothing.
        /// </summary>
        private void lvRechnungen_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem lvi = lvRechnungen.GetItemAt(e.X, e.Y);
            if (lvi != null)
            {
                RechkopfStruct rb = (RechkopfStruct)lvi.Tag;
                uiPanelRechnungSuchen.AutoHide = true;
                loadRechnung(rb);
            }
        }

        /// <summary>
        /// Whatever getRechkopf returns goes straight to loadRechnung, which ignores null, so an
        /// unknown id leaves the form unchanged.
        /// </summary>
        public void loadRechnungKopfId(int rechkopfid)
        {
            RechkopfBean rk_bean = new RechkopfBean(m_db);
            loadRechnung(rk_bean.getRechkopf(rechkopfid));
        }

        /// <summary>
        /// Shows a stored invoice read-only. A cancelled invoice switches the form to storno mode,
        /// and any other invoice resets the mask. The header, positions, number and date are then
        /// filled. Afterwards dragging, the three save buttons, manual positions and the date field
        /// are disabled, and only "new invoice" stays enabled.
        /// </summary>
        private void loadRechnung(RechkopfStruct rks)
        {
            if (rks != null)
            {
                if (rks.Status == Constants.STATUS_STORNIERT)
                {
                    setStornoMode();
                }
                else
                {
                    initMask();
                }
                String name = "";
                // With a guest id, the name comes from the guest record and stays empty if the
                // record isn't found. Without one, "Nachname, Vorname" is taken from the invoice
                // header. The guest id, possibly 0, is passed on either way.
                if (rks.GastId > 0)
                {
                    GastdatenStruct gd = gastBean.getGast(rks.GastId);
                    if (gd != null)
                    {
                        name = gd.getGastname();
                    }
                }
                else  
                {
                    name = rks.Nachname + ", " + rks.Vorname;
                }
                setGastname(name.ToString(), rks.GastId);

                fillRechkopfDaten(rks);
                fillRechposliste(rks.Id);
                // The invoice id is kept as an int in this label's Tag. lvBuchungsliste_DragDrop
                // casts it back to decide whether an emptied position list still needs saving.
                tsLabelReNr.Tag = rks.Id;
                // Shown as number-copy/year: Rechnr 17, Ausfertigung 2 and Rechjahr 24 give
                // "17-2/24".
                tsLabelReNr.Text = String.Format("{0}-{1}/{2}", rks.Rechnr, rks.Ausfertigung, rks.Rechjahr);
                setBelegDatum(rks.BelegDatum.ToShortDateString());
                this.bRechnungChangeAllowed = false;
                tsbtnZuRechnung.Enabled = false;
                tsbtnZuRechnung2.Enabled = false;
                tsbtnZuRechnung3.Enabled = false;
                tsbtnNeueRechnung.Enabled = true;
                tsbtnManuellePosition.Enabled = false;
                tbBelegDatum.Enabled = false;

                this.uiPanelPositionen.Activate();
                this.uiPanelRechnungSuchen.Closed = true;
            }
        }

        private void lvGastdaten_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem lvi = lvGastdaten.GetItemAt(e.X, e.Y);
            // Guest list items carry the guest id as an int in Tag. A double-click beside any item
            // gives a null lvi and does nothing.
            if (lvi == null)
            {
                return;
            }
            // The guest's row text becomes the displayed name. The int guest id in Tag drives both
            // the header fill and the later booking-list rebuild.
            setGastname(lvi.Text, (int)lvi.Tag);
            fillRechkopfDaten((int)lvi.Tag);
            fillBuchungsliste();
            this.uiPanelPositionen.Activate();
            this.uiPanelGastSuchen.Closed = true;
        }

        /// <summary>
        /// The label's Tag keeps the guest id next to the shown name, so the selected guest can be
        /// read back from the label.
        /// </summary>
        private void setGastname(string sGastname, int dGastId)
        {
            labelGastname.Text = sGastname;
            labelGastname.Tag = dGastId;
        }

        /// <summary>
        /// Closing a docked panel only hides it and resets Closed to false, so it can be shown
        /// again. Setting Closed = true elsewhere, as in loadRechnung, therefore just hides the
        /// search panel.
        /// </summary>
        private void uiPanelManager1_PanelClosedChanged(object sender, PanelActionEventArgs e)
        {
            e.Panel.Hide();
            e.Panel.Closed = false;
        }
        #endregion

        #region Drag and Drop
        /// <summary>
        /// Runs only while changes are allowed. With several rows selected, a list of drag objects
        /// is dragged; otherwise a single object for the dragged item.
        /// lvRechnungspositionen_DragDrop checks for exactly these two data formats.
        /// </summary>
        private void lvBuchungsliste_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (bRechnungChangeAllowed)
            {
                if (lvBuchungsliste.SelectedItems.Count > 1)
                {
                    List<BuchposDragAndDropObject> bpddos = new List<BuchposDragAndDropObject>();
                    foreach (ListViewItem lvi in lvBuchungsliste.SelectedItems)
                    {
                        BuchposDragAndDropObject bpddo = new BuchposDragAndDropObject(lvi);
                        bpddos.Add(bpddo);
                    }
                    DoDragDrop(bpddos, DragDropEffects.Move);
                }
                else
                {
                    BuchposDragAndDropObject bpddo = new BuchposDragAndDropObject((ListViewItem)e.Item);
                    DoDragDrop(bpddo, DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// Every drag entering the invoice list is accepted as a move. Unsuitable data is filtered
        /// out in the drop handler.
        /// </summary>
        private void lvRechnungspositionen_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Handles two kinds of drop. Booking rows, single or as a list, are moved into the invoice
        /// and marked as billed. A single invoice row dropped onto another invoice row swaps the
        /// two stored position numbers.
        /// </summary>
        private void lvRechnungspositionen_DragDrop(object sender, DragEventArgs e)
        {
            List<BuchposDragAndDropObject> bpddos = null;
            BuchposDragAndDropObject bpddo = null;
            // The single object is checked by type name first and the list second, matching the
            // two ways lvBuchungsliste_ItemDrag starts a drag.
            if (e.Data.GetDataPresent(typeof(BuchposDragAndDropObject).ToString()))
            {
                bpddos = new List<BuchposDragAndDropObject>();
                bpddo = (BuchposDragAndDropObject)e.Data.GetData(typeof(BuchposDragAndDropObject));
                bpddos.Add(bpddo);
            }
            else if (e.Data.GetDataPresent(typeof(List<BuchposDragAndDropObject>).FullName))
            {
                bpddos = (List<BuchposDragAndDropObject>)e.Data.GetData(typeof(List<BuchposDragAndDropObject>));
            }

            // When the parameter "Rechnungsdatum" is "Abreisedatum", each dropped price detail's
            // Belegdatum replaces the invoice date. With several rows, the last one that has a
            // date wins.
            bool bBelegDatumAbreisedatum = false;

            ParameterStruct ps = new ParameterBean(m_db).get("Rechnungsdatum");
            if (ps != null)
            {
                if (ps.Wert.Equals("Abreisedatum"))
                {
                    bBelegDatumAbreisedatum = true;
                }
            }

            if (bpddos != null)
            {
                foreach (BuchposDragAndDropObject bpddo_ in bpddos)
                {
                    if (bpddo_ != null && bpddo_._lvi != null)
                    {
                        // A clone goes into the invoice list and the original row is removed from
                        // the booking list. The Tag id string is carried over to the clone.
                        ListViewItem lvi = (ListViewItem)bpddo_._lvi.Clone();
                        if (lvi.Tag.ToString().Length > 0)
                        {
                            // The database is marked as billed before the row moves. Additional
                            // services go through bposzl, all other rows through
                            // bppreisdetailBean.
                            if (lvi.Text.Equals("Zusatzleistung"))
                            {
                                bposzl.setVerrechnet(int.Parse(lvi.Tag.ToString()));
                                // A second-column Tag of 0 marks a position with no stored id yet.
                                // The swap below only acts when both Tags are above 0, so rows
                                // tagged 0 are not reordered.
                                lvi.SubItems[1].Tag = 0;
                                lvRechnungspositionen.Items.Add(lvi);
                                lvBuchungsliste.Items.Remove(bpddo_._lvi);
                                // Totals are recomputed after every single row, and the form is
                                // flagged as having unsaved positions.
                                addSummenPos();
                                this.bNeedsToBeSavedFirst = true;
                            }
                            else
                            {
                                // If the Tag can't be parsed as an int, a message is shown and the
                                // row stays in the booking list.
                                try
                                {
                                    bppreisdetailBean.setVerrechnet(int.Parse(lvi.Tag.ToString()));
                                    if (bBelegDatumAbreisedatum)
                                    {
                                        String bd = bppreisdetailBean.getBelegdatum(int.Parse(lvi.Tag.ToString()));
                                        if (bd != null)
                                        {
                                            setBelegDatum(bd);
                                        }
                                    }
                                    lvi.SubItems[1].Tag = 0;
                                    lvRechnungspositionen.Items.Add(lvi);
                                    lvBuchungsliste.Items.Remove(bpddo_._lvi);
                                    addSummenPos();
                                    this.bNeedsToBeSavedFirst = true;
                                }
                                catch (System.FormatException e_f)
                                {
                                    System.Windows.Forms.MessageBox.Show("Position kann nicht verrechnet werden: " + e_f.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                }
                            }
                        }
                    }
                }
            }

            // This part runs on every drop, but it only acts on a single dragged invoice row. A
            // list of invoice rows, or booking rows handled above, leave rpddo null.
            RechposDragAndDropObject rpddo = null;
            if (e.Data.GetDataPresent(typeof(RechposDragAndDropObject).ToString()))
            {
                rpddo = (RechposDragAndDropObject)e.Data.GetData(typeof(RechposDragAndDropObject));
            }

            if (rpddo != null && rpddo._lvi != null)
            {
                ListViewItem lvi = (ListViewItem)rpddo._lvi.Clone();
                if (lvi.Tag.ToString().Length > 0)
                {
                    // korrektur, da es der UIcontrol abgezogen werden muss
                    int posY = this.uiPanelBuchungsliste.Height;
                    // The drop point is given in screen coordinates. It is shifted up by the
                    // booking panel's height and a further 50, converted to form client
                    // coordinates, and then used to look up the target row in the invoice list.
                    Point point = this.PointToClient(new Point(e.X, e.Y - posY - 50));
                    ListViewItem cc = lvRechnungspositionen.GetItemAt(point.X, point.Y);
                    if (cc != null)
                    {
                        if (rpddo != null)
                        {
                            if (cc.SubItems[1].Tag != null)
                            {
                                // Both rows hold their stored position id as an int in the
                                // second-column Tag. Dragging id 11 with posnr 3 onto id 12 with
                                // posnr 5 gives id 12 posnr 3 and id 11 posnr 5, and the list is
                                // then reloaded from the database.
                                int dragPos = (int)lvi.SubItems[1].Tag;
                                int dropPos = (int)cc.SubItems[1].Tag;

                                if (dragPos > 0 && dropPos > 0)
                                {
                                    RechposStruct rpsDrag = rechposBean.getRechpos(dragPos);
                                    RechposStruct rpsDrop = rechposBean.getRechpos(dropPos);
                                    if (rpsDrag != null && rpsDrop != null)
                                    {
                                        String sql = String.Format("update rechpos set posnr = {0} where id = {1}", rpsDrag.Posnr, dropPos);
                                        m_db.execute(sql);

                                        sql = String.Format("update rechpos set posnr = {0} where id = {1}", rpsDrop.Posnr, dragPos);
                                        m_db.execute(sql);
                                    }
                                    fillRechposliste(rpsDrag.Rechkopfid);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every drag moving over the invoice list keeps the move effect.
        /// </summary>
        private void lvRechnungspositionen_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Starts a drag from the invoice list while changes are allowed. Only rows whose Tag
        /// string parses as an int are dragged; other rows are skipped by the caught
        /// FormatException. With several rows selected, the list is dragged even if it ends up
        /// empty.
        /// </summary>
        private void lvRechnungspositionen_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (bRechnungChangeAllowed)
            {
                if (lvRechnungspositionen.SelectedItems.Count > 1)
                {
                    List<RechposDragAndDropObject> bpddos = new List<RechposDragAndDropObject>();
                    foreach (ListViewItem lvi in lvRechnungspositionen.SelectedItems)
                    {
                        RechposDragAndDropObject rpddo = null;
                        rpddo = new RechposDragAndDropObject(lvi); ;

                        // check if it is no Rabatt position
                        try
                        {
                            int korex = int.Parse((String)lvi.Tag);
                            bpddos.Add(rpddo);
                        }
                        catch (System.FormatException) { }
                    }
                    DoDragDrop(bpddos, DragDropEffects.Move);
                }
                else
                {
                    ListViewItem lvi = (ListViewItem)e.Item;
                    if (lvi.Tag != null)
                    {
                        RechposDragAndDropObject rpddo = new RechposDragAndDropObject(lvi);

                        // check if it is no Rabatt position
                        try
                        {
                            int korex = int.Parse((String)lvi.Tag);
                            DoDragDrop(rpddo, DragDropEffects.Move);
                        }
                        catch (System.FormatException) { }
                    }
                }
            }
        }

        /// <summary>
        /// Takes invoice rows, single or as a list, back into the booking list. Each clone is added
        /// there, its id is marked as to be billed again, a linked discount position is deleted,
        /// the original is removed from the invoice list and the totals are recomputed.
        /// </summary>
        private void lvBuchungsliste_DragDrop(object sender, DragEventArgs e)
        {
            List<RechposDragAndDropObject> rpddos = null;
            RechposDragAndDropObject rpddo = null;
            if (e.Data.GetDataPresent(typeof(RechposDragAndDropObject).ToString()))
            {
                rpddos = new List<RechposDragAndDropObject>();
                rpddo = (RechposDragAndDropObject)e.Data.GetData(typeof(RechposDragAndDropObject));
                rpddos.Add(rpddo);
            }
            else if (e.Data.GetDataPresent(typeof(List<RechposDragAndDropObject>).FullName))
            {
                rpddos = (List<RechposDragAndDropObject>)e.Data.GetData(typeof(List<RechposDragAndDropObject>));
            }

            if (rpddos != null)
            {
                foreach (RechposDragAndDropObject rpddo_ in rpddos)
                {
                    if (rpddo_ != null && rpddo_._lvi != null)
                    {
                        ListViewItem lvi = (ListViewItem)rpddo_._lvi.Clone();
                        try
                        {
                            lvBuchungsliste.Items.Add(lvi);
                            if (lvi.Text.Equals("Zusatzleistung"))
                            {
                                bposzl.setZuVerrechnen(int.Parse(lvi.Tag.ToString()));
                            }
                            else
                            {
                                bppreisdetailBean.setZuVerrechnen(int.Parse(lvi.Tag.ToString()));
                            }

                            // korrektur Rabatt position, falls vorhanden
                            try
                            {
                                int korex = int.Parse((String)rpddo_._lvi.Tag);
                                deleteRabattPos(korex);
                            }
                            catch (System.FormatException) { }

                            lvRechnungspositionen.Items.Remove(rpddo_._lvi);
                            addSummenPos();
                            // Once the invoice list is empty and no stored invoice id is set (Tag
                            // null or 0), nothing is left to save. A loaded invoice keeps the flag
                            // as it was.
                            if (lvRechnungspositionen.Items.Count == 0)
                            {
                                if (this.tsLabelReNr.Tag == null || (int)this.tsLabelReNr.Tag == 0)
                                {
                                    this.bNeedsToBeSavedFirst = false;
                                }
                            }
                        }
                        catch (System.FormatException ex)
                        {
                            System.Windows.Forms.MessageBox.Show("Position kann nicht zurückgenommen werden: " + ex.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every drag entering the booking list is accepted as a move. The drop handler decides
        /// what the data is.
        /// </summary>
        private void lvBuchungsliste_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Every drag moving over the booking list keeps the move effect.
        /// </summary>
        private void lvBuchungsliste_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }
        #endregion

        #region Rechnung Erfassen
        private void tsbtnRechEmpfNeu_Click(object sender, EventArgs e)
        {
            clearReKopfMask();
        }

        /// <summary>
        /// Empties the recipient address fields. The address id box is set to "0" instead of being
        /// emptied.
        /// </summary>
        private void clearReKopfMask()
        {
            tbAdressId.Text = "0";
            tbAnrede.Text = "";
            cbAnrede.Text = "";
            tbEMail.Text = "";
            tbFirma.Text = "";
            tbMobil.Text = "";
            tbNachname.Text = "";
            tbOrt.Text = "";
            tbPlz.Text = "";
            tbStrasse.Text = "";
            tbTelefax.Text = "";
            tbTelefon.Text = "";
            tbTelefonAlt.Text = "";
            tbVorname.Text = "";
        }
        #endregion

        #region Speichern
        /// <summary>
        /// All three save buttons call RechnungSpeichern. loadRechnung disables all three together.
        /// </summary>
        private void tsbtnZuRechnung_Click(object sender, EventArgs e)
        {
            RechnungSpeichern();
        }

        private void tsbtnZuRechnung2_Click(object sender, EventArgs e)
        {
            RechnungSpeichern();
        }

        private void tsbtnZuRechnung3_Click(object sender, EventArgs e)
        {
            RechnungSpeichern();
        }
        #endregion

    }
}
