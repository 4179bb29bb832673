/*
 * Keeps the invoice line list of an invoice entry form up to date: discount rows come from a
 * discount panel, manual rows are edited in place, booked items are moved in from the booking
 * list, and a recipient address is picked through a dialog. Rows whose Tag starts with "SuPos" are
 * the divider and grand total; they are removed and appended again at the end, summing column 5,
 * after a handler changes the lines. Amounts are stored as formatted text and read back with
 * double.Parse after stripping "€", and most parse failures are swallowed by FormatException
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation
{
    public partial class RechnungErfassen : Form
    {
        /// <summary>
        /// Builds a six-column row: column 0 tagged "RabattPos", column 1 the kind of discount (tag
        /// 0), column 2 the position text with the id as tag, column 3 quantity "1" with posart as
        /// tag, columns 4 and 5 the negative amount, column 5 tagged with the original line id.
        /// </summary>
        private void insertRabattPos(double dblRabatt, double dblProzentSatz, int dId, String sPostext, int dOrgRechposid, String posart)
        {
            ListViewItem newItem = null;
            ListViewItem.ListViewSubItem subItem = null;

            newItem = new ListViewItem();
            newItem.Text = "Rabatt-Position";
            newItem.Tag = "RabattPos";

            subItem = new ListViewItem.ListViewSubItem();
            // A percentage of 0 means an absolute discount; btnRabattSpeichern_Click passes 0 in
            // that mode, so for example 10 gives "10.00% Rabatt" and 0 gives "Rabatt absolut".
            if (dblProzentSatz > 0)
            {
                subItem.Text = String.Format("{0:0.00}% Rabatt", dblProzentSatz);
            }
            else
            {
                subItem.Text = "Rabatt absolut";
            }
            subItem.Tag = 0;
            newItem.SubItems.Add(subItem);

            subItem = new ListViewItem.ListViewSubItem();
            subItem.Text = sPostext;
            subItem.Tag = dId;
            newItem.SubItems.Add(subItem);

            subItem = new ListViewItem.ListViewSubItem();
            subItem.Text = "1";
            subItem.Tag = posart;
            newItem.SubItems.Add(subItem);

            subItem = new ListViewItem.ListViewSubItem();
            // The leading minus makes addSummenPos parse column 5 as a negative value, so a
            // discount of 12.5 shown as "-12.50 €" lowers the total by 12.50.
            subItem.Text = String.Format("-{0:0.00} €", dblRabatt);
            newItem.SubItems.Add(subItem);

            subItem = new ListViewItem.ListViewSubItem();
            subItem.Text = String.Format("-{0:0.00} €", dblRabatt);
            subItem.Tag = dOrgRechposid;
            newItem.SubItems.Add(subItem);

            lvRechnungspositionen.Items.Add(newItem);
        }


        private void tbRabattWert_TextChanged(object sender, EventArgs e)
        {
            calcRabatt();
        }
        /// <summary>
        /// Previews the amount left after the discount; with an empty entry the label keeps its
        /// last value.
        /// </summary>
        private void calcRabatt()
        {
            if (tbRabattWert.Text.Length > 0)
            {
                double dblOrg = 0, dblRab = 0, dblNeu = 0;

                try
                {
                    dblOrg = double.Parse(labelBetragOrg.Text.Replace("€", "").Trim());
                    dblNeu = double.Parse(tbRabattWert.Text);

                    if (rbP.Checked)
                    {
                        // Here the label shows the remaining amount: original 200 and 10 percent
                        // give 200 - 200/100*10 = 180; in absolute mode 15 gives 185.
                        dblRab = dblOrg - (dblOrg / 100 * dblNeu);
                    }
                    else
                    {
                        dblRab = dblOrg - dblNeu;
                    }
                }
                catch (FormatException)
                {
                    dblNeu = 0;
                }
                // If either parse fails, dblRab is still 0, so the label reads "0.00 €".
                labelBetragNeu.Text = String.Format("{0:0.00} €", dblRab);
            }
        }


        private void rbE_CheckedChanged(object sender, EventArgs e)
        {
            calcRabatt();
        }
        private void rbP_CheckedChanged(object sender, EventArgs e)
        {
            calcRabatt();
        }


        private void btnRabattSchliessen_Click(object sender, EventArgs e)
        {
            // Clearing the entry raises TextChanged, and calcRabatt then returns at once because
            // the text is empty.
            panelRabatt.Visible = false;
            this.tbRabattWert.Text = "";
        }
        private void btnRabattSpeichern_Click(object sender, EventArgs e)
        {
            // The summary rows go first so the new discount row is added above the total that is
            // appended again at the end.
            clearSummenPos();

            try
            {
                int id = int.Parse(tbId.Text);
                // tbId.Tag has to hold a boxed int; only FormatException is caught here.
                int rechposid = (int)tbId.Tag;

                if (rbP.Checked)
                {
                    double dblBetrag = double.Parse(labelBetragOrg.Text.Replace("€", "").Trim());
                    double dblProz = double.Parse(tbRabattWert.Text);
                    // Unlike calcRabatt, this is the discount itself, not the remaining amount:
                    // 200 and 10 percent give 20.
                    double dblRabatt = dblBetrag / 100 * dblProz;
                    insertRabattPos(dblRabatt, dblProz, id, this.tbPosText.Text, rechposid, (string)this.btnRabattSpeichern.Tag);
                }
                else
                {
                    insertRabattPos(double.Parse(tbRabattWert.Text.Replace("€", "").Trim()), 0, id, this.tbPosText.Text, rechposid, (string)this.btnRabattSpeichern.Tag);
                }

                // The panel only closes when parsing worked; after bad input it stays open with
                // the entry, yet the totals are still rebuilt below.
                panelRabatt.Visible = false;
                this.tbRabattWert.Text = "";
            }
            catch (FormatException) { }

            addSummenPos();
        }




        private void clearSummenPos()
        {
            // Iterates over a copy because removing from Items while enumerating the live
            // collection would break the loop.
            foreach (ListViewItem lvi in new System.Collections.ArrayList(this.lvRechnungspositionen.Items))
            {
                try
                {
                    if (lvi.Tag != null && ((string)lvi.Tag).StartsWith("SuPos"))
                    {
                        this.lvRechnungspositionen.Items.Remove(lvi);
                    }
                }
                catch (FormatException) { };
            }
        }
        /// <summary>
        /// Removes stale summary rows in the same pass as it sums, so the result is the same
        /// whether or not clearSummenPos ran first.
        /// </summary>
        private void addSummenPos()
        {
            ListViewItem newItem = null;
            ListViewItem.ListViewSubItem subItem = null;

            double gesamt = 0;

            foreach (ListViewItem lvi in new System.Collections.ArrayList(this.lvRechnungspositionen.Items))
            {
                try
                {
                    if (lvi.Tag != null && ((string)lvi.Tag).StartsWith("SuPos"))
                    {
                        this.lvRechnungspositionen.Items.Remove(lvi);
                        continue;
                    }
                    // Column 5 holds the line total; "- " is collapsed to "-" so a spaced sign
                    // still parses as negative. Rows 100 €, 50 € and -15 € give 135, shown as
                    // "135.00 €"; rows that do not parse are left out.
                    double dblTmp = double.Parse(lvi.SubItems[5].Text.Replace("€", "").Trim().Replace("- ", "-"));
                    gesamt += dblTmp;
                }
                catch (FormatException) { }
            }

            // The count is taken after the old summary rows are gone; when the sum is 0 or
            // negative, for example a discount larger than the items, no divider or total is
            // shown.
            if (this.lvRechnungspositionen.Items.Count > 0 && gesamt > 0)
            {
                newItem = new ListViewItem();
                newItem.Text = "";
                // Only column 5 gets text, so the rule sits under the prices; the "SuPos" prefix
                // lets the next pass remove it.
                newItem.Tag = "SuPosStrich";

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = "";
                newItem.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = "";
                newItem.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = "";
                newItem.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = "";
                newItem.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = "____________";
                newItem.SubItems.Add(subItem);

                this.lvRechnungspositionen.Items.Add(newItem);



                newItem = new ListViewItem();
                newItem.Text = "Gesamtsumme";
                // Tagged like the divider so both are dropped and rebuilt together.
                newItem.Tag = "SuPosSumme";

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = "";
                newItem.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = "";
                newItem.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = "";
                newItem.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = "";
                newItem.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = String.Format("{0:0.00} €", gesamt);
                newItem.SubItems.Add(subItem);

                this.lvRechnungspositionen.Items.Add(newItem);
            }
        }

        /// <summary>
        /// With no current row nothing happens; otherwise the row is removed, the totals are
        /// rebuilt, and the edit state is reset.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (currentReItem != null)
            {
                this.lvRechnungspositionen.Items.Remove(currentReItem);
                addSummenPos();
                currentReItem = null;
                hideFields();
            }
        }
        private void cbLeistung_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Looks up the service by the selected combo entry's Value and fills the edit fields;
            // quantity is set to 1, and unit and line price both take the gross price.
            ZusatzleistungenStruct zlS = zl.getZusatzleistung(((ComboValue)cbLeistung.SelectedItem).Value);
            if (zlS != null)
            {
                tbPosBeschreibung.Text = zlS.Bezeichnung2;
                tbPosBeschreibung2.Text = zlS.Bezeichnung3;
                // Setting quantity and unit price raises TextChanged and runs calcManuellPreis;
                // the line price is then written directly anyway.
                tbAnzahl.Text = "1";
                tbEpreis.Text = string.Format("{0:0.00}", zlS.Bruttopreis);
                tbGpreis.Text = string.Format("{0:0.00}", zlS.Bruttopreis);
            }
        }

        /// <summary>
        /// Writes the edit fields back into the current row only when a service is selected;
        /// otherwise nothing is stored.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cbLeistung.SelectedItem != null)
            {
                currentReItem.SubItems[1].Text = ((ComboValue)cbLeistung.SelectedItem).Bezeichnung;
                currentReItem.SubItems[2].Tag = ((ComboValue)cbLeistung.SelectedItem).Value;
                // The two description fields are joined with "; " when the second is not empty, so
                // "A" and "B" become "A; B"; the service Value is kept in the tag.
                currentReItem.SubItems[2].Text = this.tbPosBeschreibung.Text + (this.tbPosBeschreibung2.Text.Length > 0 ? "; " + this.tbPosBeschreibung2.Text : "");
                currentReItem.SubItems[3].Text = this.tbAnzahl.Text;
                currentReItem.SubItems[4].Text = this.tbEpreis.Text;
                // Column 5 is the value addSummenPos adds up, so the total is rebuilt right after.
                currentReItem.SubItems[5].Text = this.tbGpreis.Text;
                hideFields();
                addSummenPos();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The summary rows are cleared and added again so the total no longer includes the
            // removed row.
            this.lvRechnungspositionen.Items.Remove(currentReItem);
            clearSummenPos();
            addSummenPos();
        }

        private void tbAnzahl_TextChanged(object sender, EventArgs e)
        {
            calcManuellPreis();
        }
        /// <summary>
        /// Recomputes the line price from quantity and unit price whenever either one changes.
        /// </summary>
        private void calcManuellPreis()
        {
            try
            {
                // Dots are turned into commas before parsing, so "2.5" parses as 2.5 only under a
                // culture that uses a comma as decimal separator; quantity 3 and unit "12,50 €"
                // then give 37.5, shown as "37,50".
                double anzahl = double.Parse(tbAnzahl.Text.Replace(".", ","));
                double epreis = double.Parse(tbEpreis.Text.Replace("€", "").Replace(".", ","));
                this.tbGpreis.Text = string.Format("{0:0.00}", anzahl * epreis);
            }
            catch (FormatException) { }
        }

        private void tbEpreis_TextChanged(object sender, EventArgs e)
        {
            calcManuellPreis();
        }

        private void btnEditManuellePosition_Click(object sender, EventArgs e)
        {
            // Resets the edit area before opening it again for the current row.
            hideFields();
            editFields(currentReItem, false);
        }

        private void tbFirma_TextChanged(object sender, EventArgs e)
        {
            // Manual edits to the company field set the address id to "0", so
            // tsbGastAdresseWaehlen_Click opens the dialog with no preselected address; setGast
            // raises bSetGastMode so its own writes keep the id.
            if (!bSetGastMode)
            {
                this.tbAdressId.Text = "0";
            }
        }

        private void tsbGastAdresseWaehlen_Click(object sender, EventArgs e)
        {
            int adresseid = 0;
            try
            {
                // Text that is not numeric leaves adresseid at 0, and only a positive id preloads
                // the dialog.
                adresseid = int.Parse(this.tbAdressId.Text);
            }
            catch (FormatException) { }

            Gastdaten f = new Gastdaten(m_f, m_db);
            f.setAdressUebernahme();
            if (adresseid > 0)
            {
                f.CurrentGastId = adresseid;
                f.loadData();
            }
            // Cancelling the address dialog leaves the recipient as it is.
            if (f.ShowDialog() != DialogResult.Cancel)
            {
                setGast(f.CurrentGastId);

                GastdatenStruct gs = this.gastBean.getGast(f.CurrentGastId);
                // Payment terms are taken from the chosen guest only when a positive id is stored.
                if (gs != null && gs.ZahlKondId > 0)
                {
                    Util.selectComboBoxValue(this.tscbZahlKonditionen.ComboBox, gs.ZahlKondId);
                }
            }
        }

        private void setGast(int dGastId)
        {
            // The flag must be set before the field writes below, otherwise the change to tbFirma
            // would reset tbAdressId to "0" again.
            this.bSetGastMode = true;
            this.tbAdressId.Text = string.Format("{0}", dGastId);
            GastdatenStruct gs = new GastdatenBean(m_db).getGast(dGastId);
            Util.selectComboBoxValue(this.cbAnrede, gs.AnredeId);
            this.tbAnrede.Text = gs.Anrede;
            this.tbFirma.Text = gs.Firma;
            this.tbVorname.Text = gs.Vorname;
            this.tbNachname.Text = gs.Nachname;
            this.tbStrasse.Text = gs.Strasse;
            this.tbPlz.Text = gs.Plz;
            this.tbOrt.Text = gs.Ort;
            this.tbEMail.Text = gs.EMail;
            this.tbMobil.Text = gs.Mobil;
            this.tbTelefax.Text = gs.Telefax;
            this.tbTelefon.Text = gs.Telefon;
            this.tbTelefonAlt.Text = gs.TelefonAlt;
            this.tbSteuerNr.Text = gs.SteuerNr;

            this.bSetGastMode = false;
        }
        private void setBelegDatum(String sValue)
        {
            // An empty date field stays empty, and an equal value changes nothing; a different
            // value is written and marked yellow.
            if (tbBelegDatum.Text.Length > 0 && !tbBelegDatum.Text.Equals(sValue))
            {
                this.tbBelegDatum.Text = sValue;
                this.tbBelegDatum.BackColor = System.Drawing.Color.Yellow;
            }
        }
        private void tsbtnAllePositionenVerrechnen_Click(object sender, EventArgs e)
        {

            bool bAbreiseDatum = false;
            ParameterStruct parRedate = new ParameterBean(this.m_db).get("Rechnungsdatum");
            // With the parameter "Rechnungsdatum" set to "Abreisedatum", each moved price detail
            // can carry its document date onto the invoice.
            if (parRedate != null && parRedate.Wert.Equals("Abreisedatum")) { bAbreiseDatum = true; }

            // Works on a copy because moved rows are removed from the booking list inside the
            // loop.
            foreach (ListViewItem lvi in new System.Collections.ArrayList(this.lvBuchungsliste.Items))
            {
                ListViewItem insertItem = (ListViewItem)lvi.Clone();
                // Rows with an empty Tag are skipped and stay in the booking list.
                if (insertItem.Tag.ToString().Length > 0)
                {
                    if (insertItem.Text.Equals("Zusatzleistung"))
                    {
                        // Service rows are marked as billed through bposzl; all other rows go
                        // through bppreisdetailBean below.
                        this.bposzl.setVerrechnet(int.Parse(insertItem.Tag.ToString()));
                        // Column 1 gets tag 0, the same as discount rows built by insertRabattPos.
                        insertItem.SubItems[1].Tag = 0;
                        this.lvRechnungspositionen.Items.Add(insertItem);
                        this.lvBuchungsliste.Items.Remove(lvi);
                        this.addSummenPos();
                        bNeedsToBeSavedFirst = true;
                    }
                    else
                    {
                        try
                        {
                            bppreisdetailBean.setVerrechnet(int.Parse(insertItem.Tag.ToString()));
                            if (bAbreiseDatum)
                            {
                                // When several rows return different dates, each one overwrites
                                // the field, so the date of the last row moved is kept.
                                String sBelegDatum = bppreisdetailBean.getBelegdatum(int.Parse(insertItem.Tag.ToString()));
                                if (sBelegDatum != null)
                                {
                                    this.setBelegDatum(sBelegDatum);
                                }
                            }
                            insertItem.SubItems[1].Tag = 0;
                            this.lvRechnungspositionen.Items.Add(insertItem);
                            this.lvBuchungsliste.Items.Remove(lvi);
                            this.addSummenPos();
                            bNeedsToBeSavedFirst = true;
                        }
                        catch (FormatException fex)
                        {
                            // A Tag that is not numeric leaves the row in the booking list and
                            // shows its error text.
                            System.Windows.Forms.MessageBox.Show("Position kann nicht verrechnet werden: " + fex.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
        }

        private void tsbtnRechnungDrucken_Click(object sender, EventArgs e)
        {
            replaceValues();
        }
        private void tsbtnRechnungDrucken2_Click(object sender, EventArgs e)
        {
            replaceValues();
        }
        private void tsbtnRechnungDrucken3_Click(object sender, EventArgs e)
        {
            replaceValues();
        }
        /// <summary>
        /// Each print button ends up here; nothing happens until tsLabelReNr.Tag holds the invoice
        /// id as a boxed int.
        /// </summary>
        public void replaceValues()
        {
            if (this.tsLabelReNr.Tag != null)
            {
                int rechungid = (int)this.tsLabelReNr.Tag;
                String vorlType = "";
                // With no template selected, the template type passed on stays an empty string.
                if (this.tscbReVorlagen.SelectedItem != null) { vorlType = ((ComboValue)this.tscbReVorlagen.SelectedItem).sValue; }
                this.replaceValues(rechungid, false, vorlType, false);
            }
        }
    }
}
