/*
 * Handles in-place editing on the form for two master-data lists, Bundesland rows per country and
 * Zahlungskonditionen rows, and lets the user pick colours for the booking-status and holiday
 * panels. Editing works by laying hidden text boxes and buttons over the cells of a list view row,
 * filling them from that row, and hiding them again after a save, delete or cancel. Bundesland
 * rows belong to the country selected in lvBundeslandLaender, whose item Tag holds the int id used
 * for loading, id generation, saving and deleting through m_blb. Zahlungskonditionen rows are
 * saved and deleted through m_zkb, with the clicked row's Tag carried on tbZahlKondBez.Tag as the
 * record id. Each colour panel opens the shared colorDialog1, preset to the panel's current
 * colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DatabaseHandling;

namespace myAccomodation
{
    public partial class GrundStamm : Form
    {
        /// <summary>
        /// Hides the booking-status colour editor and clears the panel Tag, so a later edit does
        /// not pick up a leftover value.
        /// </summary>
        private void setInvisibleBuchStatusFarben()
        {
            this.btnSaveBuchStatusFarbe.Visible = false;
            this.panelBuchStatusFarbe.Visible = false;
            this.panelBuchStatusFarbe.Tag = null;
        }
        /// <summary>
        /// Hides every holiday edit control and clears both colour panels' Tag, so the next edit
        /// starts with no value from an earlier one.
        /// </summary>
        private void setInvisibleFeiertage()
        {
            this.tbFTBezeichnung.Visible = false;
            this.tbFTVon.Visible = false;
            this.tbFTBis.Visible = false;
            this.btnFTSave.Visible = false;
            this.btnFTDelete.Visible = false;
            this.pFTTextfarbe.Visible = false;
            this.pFTTextfarbe.Tag = null;
            this.pFTHintergrundfarbe.Visible = false;
            this.pFTHintergrundfarbe.Tag = null;
        }
        
        private void panelBuchStatusFarbe_Click(object sender, EventArgs e)
        {
            // Presetting the dialog to the panel's colour means a cancelled dialog changes
            // nothing, because only OK writes the colour back.
            colorDialog1.Color = panelBuchStatusFarbe.BackColor;
            if(this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                panelBuchStatusFarbe.BackColor = colorDialog1.Color;
            }
        }

        private void lvBundeslandLaender_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list is cleared before the selection check, so deselecting a country leaves it
            // empty instead of showing the previous country's rows.
            lvBundeslaender.Items.Clear();
            if (this.lvBundeslandLaender.SelectedItems != null && this.lvBundeslandLaender.SelectedItems.Count > 0)
            {
                // The country item's Tag must be an int id, as set from ComboValue.Value when the
                // country is added. Any other Tag makes the cast throw.
                this.FillBundeslaender((int)this.lvBundeslandLaender.SelectedItems[0].Tag);
            }
        }

        private void tsBtnBlLandHinzu_Click(object sender, EventArgs e)
        {
            if(this.tscbBlLandauswahl.SelectedItem != null)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Text = ((ComboValue)this.tscbBlLandauswahl.SelectedItem).Bezeichnung;
                lvi.Tag = ((ComboValue)this.tscbBlLandauswahl.SelectedItem).Value;
                lvi = this.lvBundeslandLaender.Items.Add(lvi);
                // Selecting the new item gives NeuesBundesland a selected country to work with.
                // With no selection it would do nothing.
                lvi.Selected = true;

                this.NeuesBundesland();
            }
        }

        private void btnNeuBundesland_Click(object sender, EventArgs e)
        {
            this.NeuesBundesland();
        }

        /// <summary>
        /// Inserts a placeholder row at the top of lvBundeslaender, with the next id from
        /// m_blb.getNextId for the selected country, and opens the editor on it. Tag null marks the
        /// row as unsaved, and editBundeslandEntry uses that to show Abbruch instead of Delete. The
        /// item text plus three subitems make the four cells (SubItems[0..3]) that
        /// editBundeslandEntry places controls over.
        /// </summary>
        private void NeuesBundesland()
        {
            if (this.lvBundeslandLaender.SelectedItems != null && this.lvBundeslandLaender.SelectedItems.Count > 0)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Name = "0";
                lvi.Tag = null;
                lvi.Text = string.Format("{0}", this.m_blb.getNextId((int)this.lvBundeslandLaender.SelectedItems[0].Tag));
                
                ListViewItem.ListViewSubItem lvsib = new ListViewItem.ListViewSubItem();
                lvsib.Name = "1";
                lvsib.Text = "";
                lvi.SubItems.Add(lvsib);

                lvsib = new ListViewItem.ListViewSubItem();
                lvsib.Name = "2";
                lvsib.Text = "";
                lvi.SubItems.Add(lvsib);

                lvsib = new ListViewItem.ListViewSubItem();
                lvsib.Name = "3";
                lvsib.Text = "";
                lvi.SubItems.Add(lvsib);

                lvi = this.lvBundeslaender.Items.Insert(0, lvi);
                this.editBundeslandEntry(lvi);
            }
        }

        private void lvBundeslaender_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo hitTest = this.lvBundeslaender.HitTest(e.X, e.Y);
            // Only a double-click on a row's cell opens the editor. Clicks on empty list space
            // return here.
            if(hitTest.Item == null) { return; }
            if (hitTest.SubItem == null) { return; }
            editBundeslandEntry(hitTest.Item);
        }

        /// <summary>
        /// Resets and hides the Bundesland overlay controls. Save, delete and cancel call it before
        /// reloading the list.
        /// </summary>
        private void HideBundeslandFields()
        {
            this.tbBlId.Text = "";
            this.tbBlBez.Text = "";
            this.tbBlId.Visible = false;
            this.tbBlBez.Visible = false;
            this.btnBlDelete.Visible = false;
            this.btnBlAbbruch.Visible = false;
            this.btnBlSave.Visible = false;
        }

        /// <summary>
        /// Places each overlay control over its cell. Subitem Bounds are relative to the list view,
        /// so the list view's Left and Top are added to get coordinates in its parent. Example: a
        /// cell at Left 120, Top 40 in a list at (10, 50) puts tbBlBez at (132, 90), a 2 px inset,
        /// with the cell height plus 2. Each control keeps its own width.
        /// </summary>
        private void editBundeslandEntry(ListViewItem lvi)
        {
            int iWidth = 0, left = 0;
            ListViewItem.ListViewSubItem lvsi = null;

            iWidth = this.tbBlId.Width;
            lvsi = lvi.SubItems[0];
            left = lvsi.Bounds.Left + 2;
            this.tbBlId.SetBounds(left + this.lvBundeslaender.Left, lvsi.Bounds.Top + this.lvBundeslaender.Top, iWidth, lvsi.Bounds.Height + 2);
            this.tbBlId.Text = lvsi.Text;
            this.tbBlId.Show();

            iWidth = this.tbBlBez.Width;
            lvsi = lvi.SubItems[1];
            left = lvsi.Bounds.Left + 2;
            this.tbBlBez.SetBounds(left + this.lvBundeslaender.Left, lvsi.Bounds.Top + this.lvBundeslaender.Top, iWidth, lvsi.Bounds.Height + 2);
            this.tbBlBez.Text = lvsi.Text;
            this.tbBlBez.Show();
            // Focus goes to the Bezeichnung box, because new rows already have their id filled in.
            this.tbBlBez.Focus();

            iWidth = this.btnBlSave.Width;
            lvsi = lvi.SubItems[2];
            left = lvsi.Bounds.Left + 4;
            this.btnBlSave.SetBounds(left + this.lvBundeslaender.Left, lvsi.Bounds.Top + this.lvBundeslaender.Top, iWidth, lvsi.Bounds.Height + 2);
            this.btnBlSave.Show();

            // A saved row (non-null Tag) gets Delete, which carries the row Tag as the id to
            // delete. A new row gets Abbruch in the same cell, and the other button is hidden.
            if (lvi.Tag != null)
            {
                iWidth = this.btnBlDelete.Width;
                lvsi = lvi.SubItems[3];
                left = lvsi.Bounds.Left + 4;
                this.btnBlDelete.SetBounds(left + this.lvBundeslaender.Left, lvsi.Bounds.Top + this.lvBundeslaender.Top, iWidth, lvsi.Bounds.Height + 2);
                this.btnBlDelete.Tag = lvi.Tag;
                this.btnBlDelete.Show();
                this.btnBlAbbruch.Hide();
            }
            else
            {
                iWidth = this.btnBlAbbruch.Width;
                lvsi = lvi.SubItems[3];
                left = lvsi.Bounds.Left + 4;
                this.btnBlAbbruch.SetBounds(left + this.lvBundeslaender.Left, lvsi.Bounds.Top + this.lvBundeslaender.Top, iWidth, lvsi.Bounds.Height + 2);
                this.btnBlAbbruch.Tag = lvi.Tag;
                this.btnBlAbbruch.Show();

                this.btnBlDelete.Hide();
            }
        }

        /// <summary>
        /// Builds the record from the overlay fields plus the selected country's id. On success the
        /// editor is hidden and the list reloaded, which also drops the placeholder row. On failure
        /// m_blb.getLastError is shown and the editor stays open for correction.
        /// </summary>
        private void btnBlSave_Click(object sender, EventArgs e)
        {
            if (this.lvBundeslandLaender.SelectedItems != null && this.lvBundeslandLaender.SelectedItems.Count > 0)
            {
                BundeslaenderStruct bl = new BundeslaenderStruct();
                try
                {
                    // An empty or non-numeric id throws FormatException, which is caught below and
                    // reported.
                    bl.Id = Int32.Parse(this.tbBlId.Text);
                    bl.Bezeichnung = this.tbBlBez.Text;
                    bl.LandId = (int)this.lvBundeslandLaender.SelectedItems[0].Tag;
                    if (this.m_blb.save(bl))
                    {
                        this.HideBundeslandFields();
                        this.FillBundeslaender((int)this.lvBundeslandLaender.SelectedItems[0].Tag);
                    }
                    else
                    {
                        MessageBox.Show("Eintrag konnte nicht gespeichert werden: " + this.m_blb.getLastError(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch (FormatException )
                {
                    MessageBox.Show("Es muss eine numerische Id für das Bundesland vergeben werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
        }

        private void btnBlDelete_Click(object sender, EventArgs e)
        {
            if(this.lvBundeslandLaender.SelectedItems != null && this.lvBundeslandLaender.SelectedItems.Count > 0)
            {
                // Deletes by the id stored on btnBlDelete.Tag, within the selected country. If the
                // delete returns false, the screen is left as it is.
                if (this.m_blb.delete((int)this.btnBlDelete.Tag, (int)this.lvBundeslandLaender.SelectedItems[0].Tag))
                {
                    this.HideBundeslandFields();
                    this.FillBundeslaender((int)this.lvBundeslandLaender.SelectedItems[0].Tag);
                }
            }
        }

        private void btnBlAbbruch_Click(object sender, EventArgs e)
        {
            this.HideBundeslandFields();
            // Reloading from m_blb removes the unsaved placeholder row that the cancelled edit was
            // on.
            this.FillBundeslaender((int)this.lvBundeslandLaender.SelectedItems[0].Tag);
        }

        /// <summary>
        /// Same preset-and-confirm pattern as the booking-status panel, for the holiday text
        /// colour.
        /// </summary>
        private void pFTTextfarbe_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = pFTTextfarbe.BackColor;
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                pFTTextfarbe.BackColor = colorDialog1.Color;
            }
        }

        /// <summary>
        /// Same pattern for the holiday background colour.
        /// </summary>
        private void pFTHintergrundfarbe_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = pFTHintergrundfarbe.BackColor;
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                pFTHintergrundfarbe.BackColor = colorDialog1.Color;
            }
        }

        /// <summary>
        /// Opens the editor over the clicked row. Cells 1 to 3 get text boxes, cell 4 the save
        /// button and cell 5 the delete button. The item text in cell 0 is not edited.
        /// </summary>
        private void lvZahlungskonditionen_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo hitTest = this.lvZahlungskonditionen.HitTest(e.X, e.Y);
            if (hitTest.Item == null) { return; }
            if (hitTest.SubItem == null) { return; }

            int iWidth = 0, left = 0;
            ListViewItem.ListViewSubItem lvsi = null;

            iWidth = this.tbZahlKondBez.Width;
            lvsi = hitTest.Item.SubItems[1];
            left = lvsi.Bounds.Left + 2;
            // The text boxes take exactly the cell height, while the buttons below get 2 pixels
            // more.
            this.tbZahlKondBez.SetBounds(left + this.lvZahlungskonditionen.Left, lvsi.Bounds.Top + this.lvZahlungskonditionen.Top, iWidth, lvsi.Bounds.Height);
            this.tbZahlKondBez.Text = lvsi.Text;
            // The row Tag is kept on tbZahlKondBez so that save and delete know which record is
            // meant.
            this.tbZahlKondBez.Tag = hitTest.Item.Tag;
            this.tbZahlKondBez.Show();

            iWidth = this.tbZahlKondTage.Width;
            lvsi = hitTest.Item.SubItems[2];
            left = lvsi.Bounds.Left + 2;
            this.tbZahlKondTage.SetBounds(left + this.lvZahlungskonditionen.Left, lvsi.Bounds.Top + this.lvZahlungskonditionen.Top, iWidth, lvsi.Bounds.Height);
            this.tbZahlKondTage.Text = lvsi.Text;
            this.tbZahlKondTage.Show();

            iWidth = this.tbZahlKondText.Width;
            lvsi = hitTest.Item.SubItems[3];
            left = lvsi.Bounds.Left + 2;
            this.tbZahlKondText.SetBounds(left + this.lvZahlungskonditionen.Left, lvsi.Bounds.Top + this.lvZahlungskonditionen.Top, iWidth, lvsi.Bounds.Height);
            this.tbZahlKondText.Text = lvsi.Text;
            this.tbZahlKondText.Show();

            iWidth = this.btnZahlKondSave.Width;
            lvsi = hitTest.Item.SubItems[4];
            left = lvsi.Bounds.Left + 4;
            this.btnZahlKondSave.SetBounds(left + this.lvZahlungskonditionen.Left, lvsi.Bounds.Top + this.lvZahlungskonditionen.Top, iWidth, lvsi.Bounds.Height + 2);
            this.btnZahlKondSave.Show();

            // Rows from tsbtnZahlungskondNeu_Click have Tag 0, not null, so the delete button also
            // appears for them. btnZahlKondDelete_Click then ignores id 0.
            if (hitTest.Item.Tag != null)
            {
                iWidth = this.btnZahlKondDelete.Width;
                lvsi = hitTest.Item.SubItems[5];
                left = lvsi.Bounds.Left + 4;
                this.btnZahlKondDelete.SetBounds(left + this.lvZahlungskonditionen.Left, lvsi.Bounds.Top + this.lvZahlungskonditionen.Top, iWidth, lvsi.Bounds.Height + 2);
                this.btnZahlKondDelete.Show();
            }
        }

        /// <summary>
        /// Inserts a "&lt;Neu&gt;" placeholder with Tag 0 and five empty subitems, giving the six
        /// cells that the double-click handler reads up to SubItems[5]. Unlike NeuesBundesland, it
        /// does not open the editor. The user double-clicks the row for that.
        /// </summary>
        private void tsbtnZahlungskondNeu_Click(object sender, EventArgs e)
        {
            ListViewItem lvi = new ListViewItem();
            lvi.Name = "0";
            lvi.Tag = 0;
            lvi.Text = "<Neu>";

            ListViewItem.ListViewSubItem lvsib = new ListViewItem.ListViewSubItem();
            lvsib.Name = "1";
            lvsib.Text = "";
            lvi.SubItems.Add(lvsib);

            lvsib = new ListViewItem.ListViewSubItem();
            lvsib.Name = "2";
            lvsib.Text = "";
            lvi.SubItems.Add(lvsib);

            lvsib = new ListViewItem.ListViewSubItem();
            lvsib.Name = "3";
            lvsib.Text = "";
            lvi.SubItems.Add(lvsib);

            lvsib = new ListViewItem.ListViewSubItem();
            lvsib.Name = "4";
            lvsib.Text = "";
            lvi.SubItems.Add(lvsib);

            lvsib = new ListViewItem.ListViewSubItem();
            lvsib.Name = "5";
            lvsib.Text = "";
            lvi.SubItems.Add(lvsib);


            lvi = this.lvZahlungskonditionen.Items.Insert(0, lvi);
        }

        private void btnZahlKondSave_Click(object sender, EventArgs e)
        {
            try
            {
                ZahlungskonditionenStruct zks = new ZahlungskonditionenStruct();
                zks.Bezeichnung = tbZahlKondBez.Text;
                // A blank or non-numeric day count throws FormatException, which is caught below,
                // so nothing is saved and the editor stays open.
                zks.Tage = Int32.Parse(tbZahlKondTage.Text);
                zks.Kondtext = tbZahlKondText.Text;
                zks.Status = Constants.STATUS_GUELTIG;
                // Each save is stamped with the logged-in user's id and the local time.
                zks.lastchangeuserid = m_f.m_userinfo.Id;
                zks.lastchange = DateTime.Now;



                // A null or 0 Tag marks a new record, saved without an id. Any other value is the
                // id of the record to update.
                if (tbZahlKondBez.Tag != null && (int)tbZahlKondBez.Tag != 0)
                {
                    this.m_zkb.save(zks, (int)tbZahlKondBez.Tag);
                }
                else
                {
                    this.m_zkb.save(zks);
                }
                // The list is reloaded and the editor hidden whatever save returned.
                this.FillZahlungskonditionen();
                setInvisibleZahlkond();

                
            }
            catch (FormatException)
            {
                MessageBox.Show("Fehlerhafte Werte. Eintrag kann nicht gespeichert werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnZahlKondDelete_Click(object sender, EventArgs e)
        {
            // The id comes from the Tag stored on tbZahlKondBez by the double-click handler. Only
            // positive ids go on to the confirmation and delete, so a "<Neu>" row with Tag 0 is
            // skipped.
            int Id = (int)this.tbZahlKondBez.Tag;
            if (Id > 0)
            {
                // Asks first because the delete cannot be undone. On success the editor is hidden
                // and the list reloaded.
                DialogResult dr = MessageBox.Show("Achtung, Vorgang kann nicht rückgänig gemacht werden! Wirklich löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    if (this.m_zkb.delete(Id))
                    {
                        this.setInvisibleZahlkond();
                        this.FillZahlungskonditionen();
                    }
                }
            }
        }

        /// <summary>
        /// When called with disposing true, releases the components container before the base Form
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
