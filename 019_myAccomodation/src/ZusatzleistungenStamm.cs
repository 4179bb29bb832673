/*
 * Maintains the Zusatzleistungen of the mandant selected in the main form. It fills combo boxes
 * with the Bereiche, Preiseinheiten and Konten, then fills the list view with one row per stored
 * Zusatzleistung. Editing happens in place: a double-click moves hidden editor controls over the
 * clicked row's cells and preloads them. The row's Tag (the Zusatzleistung id, or 0 for a row
 * added with Neu) travels through cbBereiche.Tag to btnSave_Click, which validates, saves through
 * ZusatzleistungenBean and rebuilds the list. Delete removes a row by that id, and the bDirty flag
 * ties failed save attempts to a prompt when the form closes.
 */
using myAccomodation.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace myAccomodation
{
    public partial class ZusatzleistungenStamm : Form
    {
      /// <summary>
      /// The owning main form; its mandant combo, current user info and window list are used here.
      /// </summary>
      private MainForm m_f;
        private database m_db;
        /// <summary>
        /// These lookups fill the combos and also turn the stored ids of each row into display
        /// names.
        /// </summary>
        private ZusatzleistungenBereicheBean m_zlbereich;
        private PreiseinheitenBean m_preiseinheit;
        private KontenBean m_konto;
        /// <summary>
        /// Row last hit by a double-click; btnDelete_Click deletes the id held in its Tag.
        /// </summary>
        private ListViewItem m_currentItem;
        /// <summary>
        /// Set at the start of every save attempt and reset only after a save went through, so it
        /// is true only when the last attempt stopped on validation or a bad price; FormClosing
        /// then asks before closing.
        /// </summary>
        private bool bDirty;
        /// <summary>
        /// Reads, saves and deletes the Zusatzleistungen shown in the list.
        /// </summary>
        private ZusatzleistungenBean m_zl;
        /// <summary>
        /// Mandant id taken when the list was last filled; saves use this cached value, so a
        /// mandant change in the main form takes effect only after the list is reloaded.
        /// </summary>
        private int m_mandantId;

        public ZusatzleistungenStamm(MainForm f, database db)
        {
            // Must run first, because every control used below is created there.
            InitializeComponent();
            this.m_f = f;
            this.m_db = db;
            this.m_zlbereich = new ZusatzleistungenBereicheBean(this.m_db);
            this.m_preiseinheit = new PreiseinheitenBean(this.m_db);
            this.m_konto = new KontenBean(this.m_db);
            this.m_zl = new ZusatzleistungenBean(this.m_db);
            // DisplayMember makes the combo show each ComboValue's Bezeichnung; btnSave_Click
            // reads the id by casting SelectedItem to ComboValue, not through these settings.
            this.cbKonten.ValueMember = "Value";
            this.cbKonten.DisplayMember = "Bezeichnung";
            this.cbBereiche.ValueMember = "Value";
            this.cbBereiche.DisplayMember = "Bezeichnung";
            // Lookups are filled before the list, but the rows get their names straight from the
            // beans, not from these combos.
            this.FillBereiche();
            this.FillPreiseinheiten();
            this.FillKontenauswahl();
            this.FillZusatzleistungen();
            // HelpProvider shows these texts when F1 is pressed while the control has focus.
            this.helpProvider1.SetHelpString(cbKonten, "Hier das Konto für den Umsatz auswählen, der MwstSatz für die Leistung ist im Konto verankert.");
            this.helpProvider1.SetHelpString(tbBrutto, "Bruttobetrag der Leistung");
            this.helpProvider1.SetHelpString(tbBezeichnung1, "Bezeichnung der Leistung");
            this.helpProvider1.SetHelpString(tbBezeichnung2, "Zusatz-Bezeichnung1 für Ausgabe auf Rechnung");
            this.helpProvider1.SetHelpString(tbBezeichnung3, "Zusatz-Bezeichnung2 für Ausgabe auf Rechnung");
            this.helpProvider1.SetHelpString(cbBereiche, "Bereich zu dem die Leistung gehört, es kann bei der Verrechnung der Leistung nach Bereiche selektiert werden");
            this.helpProvider1.SetHelpString(dtpVon, "Datum ab wann die Leistung gebucht werden kann");
            this.helpProvider1.SetHelpString(dtpBis, "Datum bis wann die Leistung gebucht werden kann");
            this.helpProvider1.SetHelpString(cbEinheiten, "Die Einheit der Leistung. Fehlende Einheiten können über eine separate Maske in den Stammdaten auch angelegt werden.");

        }
        /// <summary>
        /// Liest die Zusatzleistungen der selektierten Mandanten und zeigt sie in der Liste an
        /// </summary>
        private void FillZusatzleistungen()
        {
            // Clearing first also drops a <Neu> row that was never saved.
            this.lvZusatzleistungen.Items.Clear();

            // Expects an item to be selected in the main form's mandant combo; its id is kept in
            // m_mandantId for later saves.
            this.m_mandantId = ((ComboValue)this.m_f.tscbMandanten.SelectedItem).Value;
            List<ZusatzleistungenStruct> l_zusleistungen = this.m_zl.getZusatzleistungen(this.m_mandantId);
            // Each record goes through insertZusatzleistungInList, which skips records whose
            // Bereich is not found, so the list can hold fewer rows than were read.
            for (int i = 0; i < l_zusleistungen.Count; i++)
            {
                this.insertZusatzleistungInList(l_zusleistungen[i]);
            }
        }
        /// <summary>
        /// Liest alle Konten und zeigt sie in der Combobox cbKonten an.
        /// </summary>
        private void FillKontenauswahl()
        {
            // Cleared before filling so repeated calls from Aktualisieren do not duplicate
            // entries.
            this.cbKonten.Items.Clear();
            List<KontenStruct> l_preiseinheiten = this.m_konto.getKonten();
            for (int i = 0; i < l_preiseinheiten.Count; i++)
            {
                // Each entry pairs the account name with its KontoId; btnSave_Click stores that id
                // as KontoId.
                this.cbKonten.Items.Add(new ComboValue(l_preiseinheiten[i].Bezeichnung,l_preiseinheiten[i].KontoId));
            }
        }
        /// <summary>
        /// Zeigt alle Bereiche der Zusatzleistungen in der Combobox cbBereiche an
        /// </summary>
        private void FillBereiche()
        {
            this.cbBereiche.Items.Clear();
            List<ZLBereicheStruct> l_bereich = this.m_zlbereich.getBereiche();

            for (int i = 0; i < l_bereich.Count; i++)
            {
                // The id kept here is what btnSave_Click writes as BereichId.
                this.cbBereiche.Items.Add(new ComboValue(l_bereich[i].Bezeichnung, l_bereich[i].Id));
            }
        }

        /// <summary>
        /// Zeigt den Stamm der Preiseinheiten an
        /// </summary>
        private void FillPreiseinheiten()
        {
            this.cbEinheiten.Items.Clear();
            List<PreiseinheitenStruct> l_preiseinheiten = this.m_preiseinheit.getPreiseinheiten();
            for (int i = 0; i < l_preiseinheiten.Count; i++)
            {
                // The id kept here becomes PreiseinheitId on save.
                this.cbEinheiten.Items.Add(new ComboValue(l_preiseinheiten[i].Bezeichnung, l_preiseinheiten[i].Id));
            }
        }


        private void tsbtnNeu_Click(object sender, EventArgs e)
        {
            // Allows only one unsaved row: a new one is added only when the list is empty or its
            // first row is not already the <Neu> placeholder.
            if ((this.lvZusatzleistungen.Items.Count <= 0)
                ||
                (!this.lvZusatzleistungen.Items[0].Text.Equals("<Neu>"))
                )
            {
            //wenn kein neuer satz in der liste ist, neue Zeile anfügen (nur zum edit-Modus, noch nix gespeichert)
            ListViewItem l_item = new ListViewItem();
            ListViewItem.ListViewSubItem l_subitem = null;

            l_item.Name = "0";
            // Tag 0 marks the row as not yet stored; a double-click passes it on as the id to
            // save, and skips loading extra names for it.
            l_item.Tag = 0;
            l_item.Text = "<Neu>";

            // Nine empty cells follow, so with the item text the row has ten cells like a loaded
            // row, one per column; the double-click handler indexes cells up to 9.
            l_subitem = new ListViewItem.ListViewSubItem();
            l_subitem.Name = "1";
            l_subitem.Text = "";
            l_item.SubItems.Add(l_subitem);

            l_subitem = new ListViewItem.ListViewSubItem();
            l_subitem.Name = "2";
            l_subitem.Text = "";
            l_item.SubItems.Add(l_subitem);


            l_subitem = new ListViewItem.ListViewSubItem();
            l_subitem.Name = "3";
            l_subitem.Text = "";
            l_item.SubItems.Add(l_subitem);

            //brutto
            l_subitem = new ListViewItem.ListViewSubItem();
            l_subitem.Name = "4";
            l_subitem.Text = "";
            l_item.SubItems.Add(l_subitem);

            //preiseinheiten
            l_subitem = new ListViewItem.ListViewSubItem();
            l_subitem.Name = "5";
            l_subitem.Text = "";
            l_item.SubItems.Add(l_subitem);

            //check verbrauch
            l_subitem = new ListViewItem.ListViewSubItem();
            l_subitem.Name = "6";
            l_subitem.Text = "";
            l_item.SubItems.Add(l_subitem);

            // Konto
            l_subitem = new ListViewItem.ListViewSubItem();
            l_subitem.Name = "7";
            l_subitem.Text = "";
            l_item.SubItems.Add(l_subitem);


            // Save-Button
            l_subitem = new ListViewItem.ListViewSubItem();
            l_subitem.Name = "8";
            l_subitem.Text = "";
            l_item.SubItems.Add(l_subitem);

            // Delete-Button
            l_subitem = new ListViewItem.ListViewSubItem();
            l_subitem.Name = "9";
            l_subitem.Text = "";
            l_item.SubItems.Add(l_subitem);

            //item in lst reinlegen
            this.lvZusatzleistungen.Items.Insert(0,l_item);
          
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Marked dirty before any check, so every early exit below leaves the closing prompt
            // armed.
            this.bDirty = true;
            // Removes marks from an earlier attempt so only the current problems show.
            this.errorProvider1.Clear();

            int l_konto = 0;

            // This first pass marks every empty combo at once; the id stays 0 for a missing
            // choice.
            if (this.cbKonten.SelectedItem != null)
            {
                l_konto = ((ComboValue)this.cbKonten.SelectedItem).Value;
            }
            else
            {
                this.errorProvider1.SetError(this.cbKonten, "Bitte auswählen");
            }

            int l_bereich = 0;
            if (this.cbBereiche.SelectedItem != null)
            {
                l_bereich = ((ComboValue)this.cbBereiche.SelectedItem).Value;
            }
            else
            {
                this.errorProvider1.SetError(this.cbBereiche, "Bitte auswählen");
            }

            int l_einheit = 0;
            if (this.cbEinheiten.SelectedItem != null)
            {
                l_einheit = ((ComboValue)this.cbEinheiten.SelectedItem).Value;
            }
            else
            {
                this.errorProvider1.SetError(this.cbEinheiten, "Bitte auswählen");
            }


            double l_brutto = 0;
            try
            {
                // Strips the euro sign the list adds, so a cell showing "12,50 €" parses to 12.5
                // under a comma culture; empty or other text throws FormatException, and this
                // happens before the ids are checked.
                l_brutto = double.Parse(this.tbBrutto.Text.Replace("€","").Trim());
                // With a valid price, only the first missing id (Bereich, then Einheit, then
                // Konto) is marked and the save stops; an entry whose id is 0 counts as missing
                // too.
                if (l_bereich == 0)
                    this.errorProvider1.SetError(this.cbBereiche, "Bitte auswählen");
                else if (l_einheit == 0)
                    this.errorProvider1.SetError(this.cbEinheiten, "Bitte auswählen");
                else if (l_konto == 0)
                    this.errorProvider1.SetError(this.cbKonten, "Bitte auswählen");
                else
                {
                    ZusatzleistungenStruct l_l = new ZusatzleistungenStruct();
                    // The double-click handler put the row's id into cbBereiche.Tag; it is 0 for a
                    // <Neu> row, and the button is only visible after such a double-click.
                    l_l.Id = (int)this.cbBereiche.Tag;
                    // Uses the mandant cached at the last list fill.
                    l_l.MandantId = this.m_mandantId;
                    l_l.BereichId = l_bereich;
                    l_l.Bezeichnung = this.tbBezeichnung1.Text;
                    l_l.Bezeichnung2 = this.tbBezeichnung2.Text;
                    l_l.Bezeichnung3 = this.tbBezeichnung3.Text;
                    l_l.Gueltigab = this.dtpVon.Value;
                    l_l.Gueltigbis = this.dtpBis.Value;
                    l_l.Bruttopreis = l_brutto;
                    l_l.KontoId = l_konto;
                    l_l.PreiseinheitId = l_einheit;
                    l_l.Lastchange = System.DateTime.Now;
                    l_l.LastchangeUser = this.m_f.m_userinfo.Id;
                    l_l.Status = Constants.STATUS_GUELTIG;
                    // Stored as 1 or 0, the counterpart of the J or N shown in the list.
                    l_l.CheckVerbrauch = this.cbCheckVerbrauch.Checked == true ? 1 : 0;
                    this.m_zl.save(l_l, l_l.Id);
                    // The list is reloaded, so a new entry gets its row with the id the database
                    // gave it (save does not hand it back) and can be edited right away.
                    this.FillZusatzleistungen();
                    // Hides and clears the editors once the list shows the saved state.
                    this.setInvisible();

                    this.bDirty = false;
                }
            }
            catch (FormatException)
            {
                // Only a price that will not parse lands here; missing choices are shown by the
                // ErrorProvider instead.
                MessageBox.Show("Fehlerhafte Werte. Eintrag kann nicht gespeichert werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Zeigt eine Zeile in der Liste der Zusatzleistungen an
        /// </summary>
        /// <param name="zs"></param>
        private void insertZusatzleistungInList(ZusatzleistungenStruct zs)
        {
            // Turn the stored ids into names for this row; any lookup may return null.
            KontenStruct l_konto = this.m_konto.getKonto(zs.KontoId);
            ZLBereicheStruct l_z = this.m_zlbereich.getBereich(zs.BereichId);
            PreiseinheitenStruct l_pe = this.m_preiseinheit.getPreiseinheit(zs.PreiseinheitId);
            // Records whose Bereich lookup returns null are left out of the list.
            if (l_z != null)
            {
                ListViewItem l_item = new ListViewItem();
                ListViewItem.ListViewSubItem l_subitem = null;

                l_item.Text = l_z.Bezeichnung;
                // The item's Tag holds the Zusatzleistung id; the double-click, save and delete
                // all work with this value.
                l_item.Tag = zs.Id;
                l_subitem = new ListViewItem.ListViewSubItem();
                l_subitem.Text = zs.Bezeichnung;
                l_subitem.Tag = zs.KontoId;
                l_item.SubItems.Add(l_subitem);


                l_subitem = new ListViewItem.ListViewSubItem();
                // Short date in the current culture; the double-click copies this text into the
                // date pickers.
                l_subitem.Text = zs.Gueltigab.ToShortDateString();
                l_item.SubItems.Add(l_subitem);


                l_subitem = new ListViewItem.ListViewSubItem();
                l_subitem.Text = zs.Gueltigbis.ToShortDateString();
                l_item.SubItems.Add(l_subitem);

                l_subitem = new ListViewItem.ListViewSubItem();
                // Two decimals plus the euro sign, e.g. 7.5 becomes "7,50 €" under a comma
                // culture; btnSave_Click strips the sign before parsing.
                l_subitem.Text = String.Format("{0:0.00} €", zs.Bruttopreis);
                l_item.SubItems.Add(l_subitem);

                l_subitem = new ListViewItem.ListViewSubItem();
                if (l_pe != null)
                {
                    l_subitem.Text = l_pe.Bezeichnung;
                    l_subitem.Tag = l_pe.Id;
                }
                else
                {
                    // A missing Preiseinheit still shows the row, with "???" and Tag 0.
                    l_subitem.Text = "???";
                    l_subitem.Tag = 0;
                }

                l_item.SubItems.Add(l_subitem);

                l_subitem = new ListViewItem.ListViewSubItem();
                // The double-click reads J back to set the check box.
                l_subitem.Text = zs.CheckVerbrauch == 1 ? "J" : "N";
                l_item.SubItems.Add(l_subitem);

                l_subitem = new ListViewItem.ListViewSubItem();
                if (l_konto != null)
                {
                    l_subitem.Text = l_konto.Bezeichnung;
                    l_subitem.Tag = l_konto.KontoId;
                }
                else
                {
                    l_subitem.Text = "???";
                    l_subitem.Tag = 0;
                }
                l_item.SubItems.Add(l_subitem);

                //SaveButton Default
                l_subitem = new ListViewItem.ListViewSubItem();
                l_subitem.Name = "7";
                l_subitem.Text = "";
                l_item.SubItems.Add(l_subitem);

                //DeleteButton default
                l_subitem = new ListViewItem.ListViewSubItem();
                l_subitem.Name = "8";
                l_subitem.Text = "";
                l_item.SubItems.Add(l_subitem);

                //item in lst reinlegen
                this.lvZusatzleistungen.Items.Add(l_item);

            }
        }

        /// <summary>
        /// Resets the inline editor: clears values and hides all editor controls and both buttons,
        /// so the next double-click starts fresh.
        /// </summary>
        private void setInvisible()
        {
            this.tbBezeichnung1.Text = "";
            this.tbBezeichnung2.Text = "";
            this.tbBezeichnung3.Text = "";
            this.tbBrutto.Text = "";
            this.cbKonten.Text = "";
            this.cbKonten.Visible = false;
            this.cbKonten.Text = "";
            this.cbEinheiten.Visible = false;
            this.cbEinheiten.Text = "";
            this.cbCheckVerbrauch.Visible = false;
            this.cbCheckVerbrauch.Checked = false;
            this.cbBereiche.Visible = false;
            this.cbBereiche.Text = "";
            this.btnDelete.Visible = false;
            this.btnSave.Visible = false;
            this.tbBezeichnung1.Visible = false;
            this.tbBezeichnung2.Visible = false;
            this.tbBezeichnung3.Visible = false;
            this.tbBrutto.Visible = false;
            this.dtpBis.Visible = false;
            this.dtpVon.Visible = false;

        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Acts on the row last double-clicked, which is the only way the button becomes
            // visible.
            if (this.m_currentItem != null)
            {
                // Deletes by the row's Tag id, then removes only that row instead of reloading the
                // list.
                this.m_zl.delete((int)this.m_currentItem.Tag);
                this.lvZusatzleistungen.Items.Remove(this.m_currentItem);
                this.setInvisible();
            }
        }

        private void ZusatzleistungenStamm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks only when the last save attempt did not go through.
            if (this.bDirty)
            {
                // The second button (No) is the default, so pressing Enter keeps the form open.
                if (MessageBox.Show("Achtung, es sind noch nicht gespeicherte Einträge vorhanden! Trotzdem beenden?", "Warnung", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    e.Cancel = true;
            }

            // The main form's window list is updated only when closing goes ahead; this expects
            // the form's Tag to hold a ToolStripItem.
            if (!e.Cancel)
                this.m_f.removeFromFensterliste((ToolStripItem)this.Tag);

        }

        private void lvZusatzleistungen_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int l_Left = 0, l_width = 0;
            ListViewItem.ListViewSubItem l_subitem = null;
            // The mouse coordinates are in the list view's client space, which HitTest expects.
            ListViewHitTestInfo l_hti = this.lvZusatzleistungen.HitTest(e.X, e.Y);
            int l_zlbereichId = 0; // rowid des Bereichs

            // Clicks below the last row or outside any cell do nothing.
            if (l_hti.Item == null)
                return; //item is null

            if (l_hti.SubItem == null)
                return; //subitem ist null

            // Remembered for btnDelete_Click.
            this.m_currentItem = l_hti.Item; //current Item setzen

            //Bereiche darstellen
            l_width = this.cbBereiche.Width;
            l_subitem = l_hti.Item.SubItems[0];
            // Cell bounds are relative to the list view; adding its Left and Top converts them to
            // form coordinates, since the editors are children of the form lying above the list.
            // Example: a cell at top 20 in a list at top 25 puts the editor at 45.
            l_Left = l_subitem.Bounds.Left + 2;
            this.cbBereiche.SetBounds(
                l_Left + this.lvZusatzleistungen.Left,
                l_subitem.Bounds.Top + this.lvZusatzleistungen.Top,
                l_width,
                l_subitem.Bounds.Height
                );
            this.cbBereiche.Text = l_subitem.Text;
            // Holds the row's Tag, the Zusatzleistung id (0 for <Neu>); stored in cbBereiche.Tag
            // it becomes the id btnSave_Click saves under.
            l_zlbereichId = (l_hti.Item.Tag != null) ? (int)l_hti.Item.Tag : 0; //rowid bereich für combobox setzen
            this.cbBereiche.Tag = l_zlbereichId;
            this.cbBereiche.Show();
            this.cbBereiche.Focus();
            //Bezeichnung1
            l_width = this.tbBezeichnung1.Width;
            l_subitem = l_hti.Item.SubItems[1];
            l_Left = l_subitem.Bounds.Left + 3;
            this.tbBezeichnung1.SetBounds(
                l_Left + this.lvZusatzleistungen.Left,
                l_subitem.Bounds.Top + this.lvZusatzleistungen.Top,
                l_width,
                l_subitem.Bounds.Height
                );
            this.tbBezeichnung1.Text = l_subitem.Text;
            this.tbBezeichnung1.Show();

            // Bezeichnung2 and 3 are not shown in the list, so they are read from the database,
            // for stored rows only.
            ZusatzleistungenStruct l_zusatz = null;
            if (l_zlbereichId > 0)
                l_zusatz = this.m_zl.getZusatzleistung(l_zlbereichId);

            //Bezeichnung2
            l_width = this.tbBezeichnung2.Width;
            // Both extra boxes sit in the Bezeichnung column stacked under the row: box 2 one row
            // height plus 3 px lower, box 3 twice that; with a 20 px row they land 23 and 46 px
            // below.
            l_subitem = l_hti.Item.SubItems[1]; //geht über die Spaltenbreite von Spalte 1
            l_Left = l_subitem.Bounds.Left + 3;
            this.tbBezeichnung2.SetBounds(
                l_Left + this.lvZusatzleistungen.Left,
                l_subitem.Bounds.Top + this.lvZusatzleistungen.Top + l_subitem.Bounds.Height + 3,
                l_width,
                l_subitem.Bounds.Height
                );

            if (l_zusatz != null)
                this.tbBezeichnung2.Text = l_zusatz.Bezeichnung2;
            else
                this.tbBezeichnung2.Text = "";

            this.tbBezeichnung2.Show();

            //Bezeichnung3
            l_width = this.tbBezeichnung3.Width;
            l_subitem = l_hti.Item.SubItems[1]; //geht über die Spaltenbreite von Spalte 1
            l_Left = l_subitem.Bounds.Left + 3;
            this.tbBezeichnung3.SetBounds(
                l_Left + this.lvZusatzleistungen.Left,
                l_subitem.Bounds.Top + this.lvZusatzleistungen.Top + 2*(l_subitem.Bounds.Height + 3),
                l_width,
                l_subitem.Bounds.Height
                );

            if (l_zusatz != null)
                this.tbBezeichnung3.Text = l_zusatz.Bezeichnung3;
            else
                this.tbBezeichnung3.Text = "";
            this.tbBezeichnung3.Show();


            //Gueltigab
            l_width = this.dtpVon.Width;
            l_subitem = l_hti.Item.SubItems[2];
            l_Left = l_subitem.Bounds.Left + 2;
            this.dtpVon.SetBounds(
                l_Left + this.lvZusatzleistungen.Left,
                l_subitem.Bounds.Top + this.lvZusatzleistungen.Top,
                l_width,
                l_subitem.Bounds.Height
                );
            // Takes the short date text from the list cell.
            this.dtpVon.Text = l_subitem.Text;
            this.dtpVon.Show();

            //Gueltigbis
            l_width = this.dtpBis.Width;
            l_subitem = l_hti.Item.SubItems[3];
            l_Left = l_subitem.Bounds.Left + 2;
            this.dtpBis.SetBounds(
                l_Left + this.lvZusatzleistungen.Left,
                l_subitem.Bounds.Top + this.lvZusatzleistungen.Top,
                l_width,
                l_subitem.Bounds.Height
                );
            this.dtpBis.Text = l_subitem.Text;
            this.dtpBis.Show();


            //Brutto
            l_width = this.tbBrutto.Width;
            l_subitem = l_hti.Item.SubItems[4];
            l_Left = l_subitem.Bounds.Left + 2;
            this.tbBrutto.SetBounds(
                l_Left + this.lvZusatzleistungen.Left,
                l_subitem.Bounds.Top + this.lvZusatzleistungen.Top,
                l_width,
                l_subitem.Bounds.Height
                );
            // Receives the formatted text including the euro sign; btnSave_Click strips it again.
            this.tbBrutto.Text = l_subitem.Text;
            this.tbBrutto.Show();

            //Einheiten
            l_width = this.cbEinheiten.Width;
            l_subitem = l_hti.Item.SubItems[5];
            l_Left = l_subitem.Bounds.Left + 2;
            this.cbEinheiten.SetBounds(
                l_Left + this.lvZusatzleistungen.Left,
                l_subitem.Bounds.Top + this.lvZusatzleistungen.Top,
                l_width,
                l_subitem.Bounds.Height
                );
            this.cbEinheiten.Text = l_subitem.Text;
            this.cbEinheiten.Tag = (l_hti.Item.Tag != null) ? (int)l_hti.Item.Tag : 0;
            this.cbEinheiten.Show();


            //Check Verbrauch
            l_width = this.cbCheckVerbrauch.Width;
            l_subitem = l_hti.Item.SubItems[6];
            l_Left = l_subitem.Bounds.Left + 2;
            // The extra 15 and 5 px shift the small check box toward the middle of the narrow
            // Verbr. column.
            this.cbCheckVerbrauch.SetBounds(
                l_Left + this.lvZusatzleistungen.Left + 15,
                l_subitem.Bounds.Top + this.lvZusatzleistungen.Top + 5,
                l_width,
                l_subitem.Bounds.Height
                );

            // Checked only for exactly "J", so a <Neu> row starts unchecked.
            this.cbCheckVerbrauch.Checked = l_subitem.Text.Equals("J");
            this.cbCheckVerbrauch.Show();

            //Konten
            l_width = this.cbKonten.Width;
            l_subitem = l_hti.Item.SubItems[7];
            l_Left = l_subitem.Bounds.Left + 2;
            this.cbKonten.SetBounds(
                l_Left + this.lvZusatzleistungen.Left,
                l_subitem.Bounds.Top + this.lvZusatzleistungen.Top,
                l_width,
                l_subitem.Bounds.Height
                );
            this.cbKonten.Text = l_subitem.Text;
            this.cbKonten.Tag = (l_hti.Item.Tag != null) ? (int)l_hti.Item.Tag : 0;
            this.cbKonten.Show();

            //SaveButton
            l_width = this.btnSave.Width;
            l_subitem = l_hti.Item.SubItems[8];
            l_Left = l_subitem.Bounds.Left + 4;
            this.btnSave.SetBounds(
                l_Left + this.lvZusatzleistungen.Left,
                l_subitem.Bounds.Top + this.lvZusatzleistungen.Top,
                l_width,
                l_subitem.Bounds.Height + 2
                );
            // Shown for every clicked row, including a <Neu> row.
            this.btnSave.Show();

            //DeleteButton
            if (l_hti.Item.Tag != null)
            {
                l_width = this.btnDelete.Width;
                if (l_hti.Item.SubItems.Count > 9)
                {
                    l_subitem = l_hti.Item.SubItems[9];
                    l_Left = l_subitem.Bounds.Left + 4;
                    this.btnDelete.SetBounds(
                        l_Left + this.lvZusatzleistungen.Left,
                        l_subitem.Bounds.Top + this.lvZusatzleistungen.Top,
                        l_width,
                        l_subitem.Bounds.Height +2
                        );
                    this.btnDelete.Show();
                }
            }



        }

        /// <summary>
        /// Reloads the lookups and the list; an unsaved &lt;Neu&gt; row is dropped by the list
        /// reload.
        /// </summary>
        private void tsbtnRefresh_Click(object sender, EventArgs e)
        {
            this.FillBereiche();
            this.FillPreiseinheiten();
            this.FillKontenauswahl();
            this.FillZusatzleistungen();

        }

    }
}
