/*
 * Manages seasons, their date periods and the per-month conditions of a service, all stored in
 * list views whose item tags hold database ids. Choosing a season in lvSaisonen sets
 * lviCurrentSaisonItem and loads its periods into lvZeitraeume. Double-clicking a period row
 * places date pickers and buttons over that row, and saving or deleting then goes through
 * m_zeitraum and reloads the list. The twelve month lists share editKondition and saveKondition
 * through lviCurrentKondSubItem and sCurrentBereich, so a double-click must come before a
 * textbox's Leave or Enter save. Further buttons write one condition value over a date range, or
 * split a date range into weekday-group periods.
 */
using Janus.Windows.UI.Dock;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation {
    public partial class Leistungen : Form {

        /// <summary>
        /// Opens an inline editor for the clicked period row. The start and end pickers cover the
        /// first two columns, the save button covers the third and the delete button covers the
        /// fourth. All positions come from the row's subitem bounds.
        /// </summary>
        private void lvZeitraeume_MouseDoubleClick(object sender, MouseEventArgs e) {
            // The hit test uses client coordinates of the list view, which the mouse event already
            // supplies.
            ListViewHitTestInfo lhti = lvZeitraeume.HitTest(e.X, e.Y);

            if (lhti.Item == null) {
                return;
            }

            if (lhti.SubItem == null) {
                return;
            }

            int size = 0;
            int left = 0;
            ListViewItem.ListViewSubItem lvsi = null;


            // Kept so btnSaveZeitraum_Click and btnDeleteZeitraum_Click know which row is being
            // edited and, through its Tag, whether it already has an id.
            lviCurrentZeitraumItem = lhti.Item;

            size = dtpVonZeitraum.Width;
            lvsi = lhti.Item.SubItems[0];
            left = lvsi.Bounds.Left + 2;
            // Subitem bounds are relative to the list view, so its Left and Top are added. This
            // places the picker correctly only when the picker shares the list view's parent. The
            // picker keeps its own width and takes the row height.
            dtpVonZeitraum.SetBounds(left + lvZeitraeume.Left, lvsi.Bounds.Top + lvZeitraeume.Top, size, lvsi.Bounds.Height);

            // An empty start cell, as on a row with no date yet, falls back to today. Text that
            // does not parse as a date also gives today.
            if (lhti.Item.SubItems[0].Text.Length == 0) {
                dtpVonZeitraum.Value = DateTime.Today;
            } else {
                try {
                    // DateTime.Parse reads the current culture, the same culture ToShortDateString
                    // uses when FillZeitraeume writes the cell.
                    dtpVonZeitraum.Value = DateTime.Parse(lhti.Item.SubItems[0].Text);
                } catch (FormatException fe) {
                    dtpVonZeitraum.Value = DateTime.Today;
                }
            }

            dtpVonZeitraum.Show();
            dtpVonZeitraum.Focus();

            size = dtpBisZeitraum.Width;
            lvsi = lhti.Item.SubItems[1];
            left = lvsi.Bounds.Left + 2;
            dtpBisZeitraum.SetBounds(left + lvZeitraeume.Left, lvsi.Bounds.Top + lvZeitraeume.Top, size, lvsi.Bounds.Height);

            // An empty end cell defaults to one year from today, while unparseable end text falls
            // back to today itself.
            if (lhti.Item.SubItems[1].Text.Length == 0) {
                dtpBisZeitraum.Value = DateTime.Today.AddYears(1);
            } else {
                try {
                    dtpBisZeitraum.Value = DateTime.Parse(lhti.Item.SubItems[1].Text);
                } catch (FormatException fe) {
                    dtpBisZeitraum.Value = DateTime.Today;
                }
            }

            dtpBisZeitraum.Show();

            size = btnSaveZeitraum.Width;
            lvsi = lhti.Item.SubItems[2];
            left = lvsi.Bounds.Left + 4;
            // The button is moved 4 pixels right and made 2 pixels taller than the row so it sits
            // over the empty third column.
            btnSaveZeitraum.SetBounds(left + lvZeitraeume.Left, lvsi.Bounds.Top + lvZeitraeume.Top, size, lvsi.Bounds.Height + 2);

            btnSaveZeitraum.Show();

            // The delete button is only placed for rows that carry a Tag. FillZeitraeume sets a
            // Tag on every row it creates.
            if (lhti.Item.Tag != null) {
                size = btnDeleteZeitraum.Width;
                lvsi = lhti.Item.SubItems[3];
                left = lvsi.Bounds.Left + 4;
                btnDeleteZeitraum.SetBounds(left + lvZeitraeume.Left, lvsi.Bounds.Top + lvZeitraeume.Top, size, lvsi.Bounds.Height + 2);

                btnDeleteZeitraum.Show();
            }
        }

        /// <summary>
        /// Saves the name typed in tbSaisonBezeichnung for the current season row, stamped with the
        /// current user, the current time and the valid status. A row with a positive id is updated
        /// under that id. Otherwise a new season is inserted. The list is reloaded and the edit
        /// fields are hidden even when there was no current row.
        /// </summary>
        private void btnSaveSaison_Click(object sender, EventArgs e) {

            // Without a selected client there is no Mandantid to save under, so nothing happens
            // and the fields stay open.
            if (m_f.tscbMandanten.SelectedItem == null) {
                return;
            }

            if (lviCurrentSaisonItem != null) {
                SaisonenStruct saison = new SaisonenStruct();
                saison.Mandantid = ((ComboValue)m_f.tscbMandanten.SelectedItem).Value;
                saison.Bezeichnung = tbSaisonBezeichnung.Text;
                saison.Lastchange = DateTime.Now;
                saison.LastchangeUser = m_f.m_userinfo.Id;
                saison.Status = Constants.STATUS_GUELTIG;

                // The null check comes first so the unboxing cast only runs on a set Tag. A Tag of
                // 0 or below counts as an unsaved row and leads to an insert.
                if (lviCurrentSaisonItem.Tag != null && (int)lviCurrentSaisonItem.Tag > 0) {
                    saison.Id = (int)lviCurrentSaisonItem.Tag;
                    m_saison.save(saison, (int)lviCurrentSaisonItem.Tag);
                } else {
                    m_saison.save(saison);
                }
            }

            FillSaisonen();

            hideSaisonFields();

        }

        /// <summary>
        /// Deletes the current season after a Yes/No confirmation. The list is only refreshed when
        /// m_saison.delete reports success, so a refused delete leaves the list and fields as they
        /// were.
        /// </summary>
        private void btnDeleteSaison_Click(object sender, EventArgs e) {

            // With no current row there is nothing to delete, so the editor is just reset.
            if (lviCurrentSaisonItem == null) {
                hideSaisonFields();
                FillSaisonen();
                return;
            }

            int iSaisonId = (int)lviCurrentSaisonItem.Tag;

            // Ids of 0 or below belong to rows not yet stored, so they are ignored without a
            // prompt.
            if (iSaisonId <= 0) {
                return;
            }

            if (MessageBox.Show("Achtung, Vorgang kann nicht rückgänig gemacht werden! Wirklich löschen?", 
                                "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == 
                                DialogResult.Yes) {

                if (m_saison.delete(iSaisonId)) {
                    hideSaisonFields();
                    FillSaisonen();
                }
            }
        }

        /// <summary>
        /// Rebuilds lvSaisonen from the seasons of the selected client. Each row shows the name,
        /// carries the season id as its Tag and gets two empty subitems so the row fills the later
        /// columns. A client must be selected, since SelectedItem is cast without a check.
        /// </summary>
        private void FillSaisonen() {
            lvSaisonen.Items.Clear();
            ListViewItem lvi = null;
            ListViewItem.ListViewSubItem lvsi = null;

            List<SaisonenStruct> saisonen = m_saison.getSaisonen(((ComboValue)m_f.tscbMandanten.SelectedItem).Value);

            foreach (SaisonenStruct s in saisonen) {

                int iSaisonId = s.Id;

                // Formatting with "{0}" turns a null name into an empty string instead of a null
                // Text.
                string saisonBezeichnung = String.Format("{0}", s.Bezeichnung);

                lvi = new ListViewItem();
                lvi.Text = saisonBezeichnung;
                lvi.Tag = iSaisonId;

                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = "";
                lvi.SubItems.Add(lvsi);

                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = "";
                lvi.SubItems.Add(lvsi);



                lvSaisonen.Items.Add(lvi);

            }

        }

        /// <summary>
        /// Saves the period shown in the two pickers under the current season and the selected
        /// client. If the edited period row has a positive id, that period is updated. Otherwise a
        /// new one is inserted. The period list of that season is then reloaded and the editor is
        /// hidden.
        /// </summary>
        private void btnSaveZeitraum_Click(object sender, EventArgs e) {

            if (lviCurrentSaisonItem == null) {
                hideSaisonzeitraumFields();
                return;
            }

            SaisonzeitraeumeStruct zeitraum = new SaisonzeitraeumeStruct();
            zeitraum.Mandantid = ((ComboValue)m_f.tscbMandanten.SelectedItem).Value;
            // The season id comes from the season row's Tag, so the season must already be stored.
            zeitraum.Saisonid = (int)lviCurrentSaisonItem.Tag;
            zeitraum.Von = dtpVonZeitraum.Value;
            zeitraum.Bis = dtpBisZeitraum.Value;
            zeitraum.Lastchange = DateTime.Now;
            zeitraum.LastchangeUser = m_f.m_userinfo.Id;
            zeitraum.Status = Constants.STATUS_GUELTIG;

            // The checks run in order, so the cast only happens on a non-null Tag. A null current
            // row, as when no row was double-clicked, leads to an insert.
            if (lviCurrentZeitraumItem != null &&
                lviCurrentZeitraumItem.Tag != null &&
                (int)lviCurrentZeitraumItem.Tag > 0) {
                zeitraum.Id = (int)lviCurrentZeitraumItem.Tag;
                m_zeitraum.save(zeitraum, (int)lviCurrentZeitraumItem.Tag);
            } else {
                m_zeitraum.save(zeitraum);
            }

            FillZeitraeume(zeitraum.Saisonid);

            hideSaisonzeitraumFields();


        }

        /// <summary>
        /// Deletes the period being edited after confirmation. Each early exit still hides the
        /// editor and reloads the periods of the current season, which therefore must be set.
        /// </summary>
        private void btnDeleteZeitraum_Click(object sender, EventArgs e) {

            if (lviCurrentZeitraumItem == null) {
                hideSaisonzeitraumFields();
                FillZeitraeume((int)lviCurrentSaisonItem.Tag);
                return;
            }

            int iZeitraeumeId = (int)lviCurrentZeitraumItem.Tag;

            // An id of 0 or below means the row was never stored, so the editor is only reset.
            if (iZeitraeumeId <= 0) {
                hideSaisonzeitraumFields();
                FillZeitraeume((int)lviCurrentSaisonItem.Tag);
                return;
            }


            if (MessageBox.Show("Achtung, Vorgang kann nicht rückgänig gemacht werden! Wirklich löschen?", "Frage",
                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == 
                                 DialogResult.Yes) {
                // The list is only refreshed when the delete reports success.
                if (m_zeitraum.delete(iZeitraeumeId)) {
                    hideSaisonzeitraumFields();
                    FillZeitraeume((int)lviCurrentSaisonItem.Tag);
                }
            }

        }

        /// <summary>
        /// Rebuilds lvZeitraeume for the given season. The first column holds the start as a short
        /// date, the second holds the end and the Tag holds the period id. Two empty subitems give
        /// the columns where the save and delete buttons are placed on double-click.
        /// </summary>
        private void FillZeitraeume(int dSaisonid) {
            lvZeitraeume.Items.Clear();

            ListViewItem lvi = null;
            ListViewItem.ListViewSubItem lvsi = null;

            List<SaisonzeitraeumeStruct> zeitraeume = m_zeitraum.getZeitraeume(dSaisonid);

            foreach (SaisonzeitraeumeStruct s in zeitraeume) {

                int iZeitraumId = s.Id;

                lvi = new ListViewItem();
                // ToShortDateString writes in the current culture, and the double-click handler
                // parses that text back with DateTime.Parse.
                lvi.Text = String.Format("{0}", s.Von.ToShortDateString());
                lvi.Tag = iZeitraumId;

                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = String.Format("{0}", s.Bis.ToShortDateString());
                lvi.SubItems.Add(lvsi);

                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = "";
                lvi.SubItems.Add(lvsi);

                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = "";
                lvi.SubItems.Add(lvsi);

                lvZeitraeume.Items.Add(lvi);
            }

        }

        private void tsbtnSaisonenAktualisieren_Click(object sender, EventArgs e) {
            FillSaisonen();
        }

        /// <summary>
        /// Reloads periods only for a stored season. With no current row or an id of 0 or below,
        /// the click does nothing.
        /// </summary>
        private void tsbtnZeitraeumeAktualisieren_Click(object sender, EventArgs e) {
            if (lviCurrentSaisonItem == null || (int)lviCurrentSaisonItem.Tag <= 0) {
                return;
            }

            lvZeitraeume.Enabled = true;
            FillZeitraeume((int)lviCurrentSaisonItem.Tag);
        }

        /// <summary>
        /// Keeps lviCurrentSaisonItem in step with the selection. Clearing the selection also
        /// clears the current period row, empties the period list and disables it, so no period can
        /// be edited without a season.
        /// </summary>
        private void lvSaisonen_SelectedIndexChanged(object sender, EventArgs e) {
            if (lvSaisonen.SelectedItems == null || 
                lvSaisonen.SelectedItems.Count == 0) {
                lvZeitraeume.Items.Clear();
                lvZeitraeume.Enabled = false;
                lviCurrentSaisonItem = null;
                lviCurrentZeitraumItem = null;
                return;
            }

            // In single-row use, the first selected item is the one picked.
            lviCurrentSaisonItem = lvSaisonen.SelectedItems[0];

            if (lviCurrentSaisonItem == null) {
                return;
            }

            // An unsaved season stays current, but its periods are not loaded and the period list
            // keeps its previous state.
            if ((int)lviCurrentSaisonItem.Tag <= 0) {
                return;
            }

            lvZeitraeume.Enabled = true;
            FillZeitraeume((int)lviCurrentSaisonItem.Tag);

        }
        /// <summary>
        /// The combo value is taken as a year, so the condition range becomes 1 January to 31
        /// December of that year. For example, 2030 gives 2030-01-01 to 2030-12-31. The condition
        /// controls are then refreshed.
        /// </summary>
        private void cbKondJahre_SelectedIndexChanged(object sender, EventArgs e) {
            dtpKondVon.Value = new DateTime(((ComboValue)cbKondJahre.SelectedItem).Value, 1, 1);
            dtpKondBis.Value = new DateTime(((ComboValue)cbKondJahre.SelectedItem).Value, 12, 31);

            fillKonditionControls();
        }

        /// <summary>
        /// Shared by the twelve month lists. It overlays the month's textbox on the clicked cell
        /// and stores that cell and its row label for saveKondition. Clicks on empty space, on rows
        /// with an empty label and on the label column itself are ignored, so only value cells can
        /// be edited. The textbox receives the cell's text and Tag.
        /// </summary>
        private void editKondition(ListView lv, TextBox tb, MouseEventArgs e) {
            ListViewHitTestInfo lhti = lv.HitTest(e.X, e.Y);

            if (lhti.Item == null) {
                return;
            }

            if (lhti.SubItem == null) {
                return;
            }

            if (lhti.Item.Text.Length == 0) {
                return;
            }

            if (lhti.Item.SubItems[0] == lhti.SubItem) {
                return;
            }

            // These two fields are read by saveKondition when the textbox is left or Enter is
            // pressed. The label decides which input is allowed.
            lviCurrentKondSubItem = lhti.SubItem;
            sCurrentBereich = lhti.Item.Text;

            int size = 0;
            int left = 0;

            size = tb.Width;
            left = lhti.SubItem.Bounds.Left + 2;
            // Cell bounds are relative to the list view, so the list's position is added, plus
            // fixed extra offsets of 8 and 6 pixels.
            tb.SetBounds(left + lv.Left + 8, lhti.SubItem.Bounds.Top + lv.Top + 6, size, lhti.SubItem.Bounds.Height);
            tb.Text = lhti.SubItem.Text;
            tb.Tag = lhti.SubItem.Tag;
            tb.Show();
            tb.Focus();

        }

        /// <summary>
        /// Each month list opens its own textbox. The twelve handlers differ only in the list and
        /// textbox they pass.
        /// </summary>
        private void lvJanuarKond_MouseDoubleClick(object sender, MouseEventArgs e) {
            editKondition(lvJanuarKond, tbJanuar, e);
        }

        private void lvFebruarKond_MouseDoubleClick(object sender, MouseEventArgs e) {
            editKondition(lvFebruarKond, tbFebruar, e);

        }

        private void lvMaerzKond_MouseDoubleClick(object sender, MouseEventArgs e) {
            editKondition(lvMaerzKond, tbMaerz, e);
        }

        private void lvAprilKond_MouseDoubleClick(object sender, MouseEventArgs e) {
            editKondition(lvAprilKond, tbApril, e);
        }

        private void lvMaiKond_MouseDoubleClick(object sender, MouseEventArgs e) {
            editKondition(lvMaiKond, tbMai, e);
        }

        private void lvJuniKond_MouseDoubleClick(object sender, MouseEventArgs e) {
            editKondition(lvJuniKond, tbJuni, e);
        }

        private void lvJuliKond_MouseDoubleClick(object sender, MouseEventArgs e) {
            editKondition(lvJuliKond, tbJuli, e);
        }

        private void lvAugustKond_MouseDoubleClick(object sender, MouseEventArgs e) {
            editKondition(lvAugustKond, tbAugust, e);
        }

        private void lvSeptemberKond_MouseDoubleClick(object sender, MouseEventArgs e) {
            editKondition(lvSeptemberKond, tbSeptember, e);
        }

        private void lvOktoberKond_MouseDoubleClick(object sender, MouseEventArgs e) {
            editKondition(lvOktoberKond, tbOktober, e);
        }

        private void lvNovemberKond_MouseDoubleClick(object sender, MouseEventArgs e) {
            editKondition(lvNovemberKond, tbNovember, e);
        }

        private void lvDezemberKond_MouseDoubleClick(object sender, MouseEventArgs e) {
            editKondition(lvDezemberKond, tbDezember, e);
        }

        /// <summary>
        /// Validates the textbox against the current row label and writes the value back to the
        /// cell and the database. For "Anreise" and "Abreise" only J or N is accepted, in any case,
        /// and is stored as 1 or 0 with a green or red cell. For "VorausFrist" and "Mintage" only
        /// whole numbers are accepted. Any other label saves nothing and just hides the box.
        /// </summary>
        private void saveKondition(TextBox tb) {
            bool save = false;
            int iValue = 0;
            if (sCurrentBereich.Equals("Anreise") ||
                sCurrentBereich.Equals("Abreise")) {

                if (!tb.Text.ToLower().Equals("j") &&
                    !tb.Text.ToLower().Equals("n")) {

                    MessageBox.Show("Nur J oder N erlaubt!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Returning before the box is hidden keeps it open with the rejected text so
                    // it can be corrected.
                    return;
                }

                // The comparison uses the upper-cased input. If a cell shows "J" and "j" is typed,
                // nothing changes and nothing is saved.
                if (!lviCurrentKondSubItem.Text.Equals(tb.Text.ToUpper())) {
                    save = true;
                    lviCurrentKondSubItem.Text = tb.Text.ToUpper();

                    if (tb.Text.ToUpper().Equals("J")) {
                        iValue = 1;
                        lviCurrentKondSubItem.BackColor = Color.Green;
                    } else {
                        iValue = 0;
                        lviCurrentKondSubItem.BackColor = Color.Red;
                    }
                }
            } else if (sCurrentBereich.Equals("VorausFrist") ||
                sCurrentBereich.Equals("Mintage")) {

                try {
                    iValue = int.Parse(tb.Text);
                } catch (FormatException fe) {
                    MessageBox.Show("Nur Zahlen erlaubt!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The number is compared in its formatted form. If a cell shows "7" and "07" is
                // typed, the value parses to 7, the texts match and nothing is saved. Typing "8"
                // saves 8.
                if (!lviCurrentKondSubItem.Text.Equals(String.Format("{0}", iValue))) {
                    save = true;
                    lviCurrentKondSubItem.Text = String.Format("{0}", iValue);
                }
            }

            if (save) {

                // The cell Tag is an object array holding the condition id at index 0 and the
                // cell's date at index 1. The stored condition is loaded by id, and only its value
                // and dates are replaced.
                object[] oaTag = (object[])lviCurrentKondSubItem.Tag;
                KonditionenStruct kond = m_kb.getKondition((int)oaTag[0]);
                kond.Wert = iValue;
                kond.Von = (DateTime)oaTag[1];
                // The end is rebuilt from the start's year, month and day, so the saved condition
                // covers exactly that one day with no time part.
                kond.Bis = new DateTime(kond.Von.Year, kond.Von.Month, kond.Von.Day);
                m_kb.save(kond);
            }

            // The box is hidden after any accepted input, whether or not it was saved.
            tb.Visible = false;
        }

        /// <summary>
        /// Each month textbox saves both on leaving and on Enter. If a second call follows, the
        /// cell text already matches the input, so nothing is saved twice.
        /// </summary>
        private void tbJanuar_Leave(object sender, EventArgs e) {
            saveKondition(tbJanuar);
        }

        private void tbJanuar_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                saveKondition(tbJanuar);
            }
        }

        private void tbFebruar_Leave(object sender, EventArgs e) {
            saveKondition(tbFebruar);
        }

        private void tbFebruar_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                saveKondition(tbFebruar);
            }
        }

        private void tbMaerz_Leave(object sender, EventArgs e) {
            saveKondition(tbMaerz);
        }

        private void tbMaerz_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                saveKondition(tbMaerz);
            }
        }

        private void tbApril_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                saveKondition(tbApril);
            }
        }

        private void tbApril_Leave(object sender, EventArgs e) {
            saveKondition(tbApril);
        }

        private void tbMai_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                saveKondition(tbMai);
            }
        }

        private void tbMai_Leave(object sender, EventArgs e) {
            saveKondition(tbMai);
        }

        private void tbJuni_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                saveKondition(tbJuni);
            }
        }

        private void tbJuni_Leave(object sender, EventArgs e) {
            saveKondition(tbJuni);
        }

        private void tbJuli_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                saveKondition(tbJuli);
            }
        }

        private void tbJuli_Leave(object sender, EventArgs e) {
            saveKondition(tbJuli);
        }

        private void tbAugust_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                saveKondition(tbAugust);
            }
        }

        private void tbAugust_Leave(object sender, EventArgs e) {
            saveKondition(tbAugust);
        }

        private void tbSeptember_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                saveKondition(tbSeptember);
            }
        }

        private void tbSeptember_Leave(object sender, EventArgs e) {
            saveKondition(tbSeptember);
        }

        private void tbOktober_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                saveKondition(tbOktober);
            }
        }

        private void tbOktober_Leave(object sender, EventArgs e) {
            saveKondition(tbOktober);
        }

        private void tbNovember_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                saveKondition(tbNovember);
            }
        }

        private void tbNovember_Leave(object sender, EventArgs e) {
            saveKondition(tbNovember);
        }

        private void tbDezember_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                saveKondition(tbDezember);
            }
        }

        private void tbDezember_Leave(object sender, EventArgs e) {
            saveKondition(tbDezember);
        }

        /// <summary>
        /// Holds the panel at 135 pixels wide. Setting Width raises Resize again, but the width
        /// then matches and the handler stops.
        /// </summary>
        private void uiPanelAuswahl_Resize(object sender, EventArgs e) {
            if (uiPanelAuswahl.Width != 135) {
                uiPanelAuswahl.Width = 135;

            }
        }

        /// <summary>
        /// Writes the value in tbKondWert to every condition of the selected service and area
        /// inside the chosen date range. If a rate plan is chosen, the rows to write are either
        /// that plan's own rows or copies of the general rows.
        /// </summary>
        private void btnKondSpeichern_Click(object sender, EventArgs e) {
            if (tscbLeistungAuswahl.SelectedItem == null ||
                cbBereich.SelectedItem == null) {
                return;
            }

            int iWert;
            // The value must be J or N in any case, or parse as an integer. The parsed number is
            // discarded here and parsed again in the save loop.
            if (!tbKondWert.Text.ToUpper().Equals("J") && !tbKondWert.Text.ToUpper().Equals("N") &&
                !int.TryParse(tbKondWert.Text, out iWert)) {
                MessageBox.Show("Nur J, N oder Zahlen erlaubt!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int objectid = ((ComboValue)tscbLeistungAuswahl.SelectedItem).Value;
            string bereich = ((ComboValue)cbBereich.SelectedItem).sValue;

            // Rebuilding the dates from year, month and day drops any time part from the pickers.
            DateTime von =
                new DateTime(dtpKondVon.Value.Year, dtpKondVon.Value.Month, dtpKondVon.Value.Day);
            DateTime bis =
                new DateTime(dtpKondBis.Value.Year, dtpKondBis.Value.Month, dtpKondBis.Value.Day);

            string rateplancode = "";

            List<KonditionenStruct> kondsuch = null;
            List<KonditionenStruct> kondAuffuellen = null;
            bool insert = false;

            if (cbRate.SelectedItem != null && ((ComboValue)cbRate.SelectedItem).sValue.Length > 0) {
                rateplancode = ((ComboValue)cbRate.SelectedItem).sValue;

                kondsuch = m_kb.getKonditionen(objectid, bereich, von, bis, rateplancode);

                // If the first returned row has an empty rate plan code, the rows are treated as
                // general rows that must be copied for the plan instead of being overwritten.
                if (kondsuch != null && kondsuch.Count > 0 && kondsuch[0].RatePlanCode.Length == 0) {
                    insert = true;
                }

                // If the plan has no rows in the range, the general rows of the range are loaded
                // and marked for copying under the plan.
                if (kondsuch.Count == 0 && rateplancode.Length > 0) {
                    kondsuch = m_kb.getKonditionen(objectid, bereich, von, bis, "");
                    insert = true;
                } else {
                    // Finds the latest end date among the returned rows. The general rows from the
                    // day after it up to 2100-01-01 are loaded to fill the plan beyond the range.
                    // For example, if the latest end is 31 March, general rows from 1 April onward
                    // are loaded. They are only saved when the found rows are copied.
                    DateTime maxKondDate = DateTime.MinValue;
                    foreach (KonditionenStruct k in kondsuch) {
                        if (k.Bis.CompareTo(maxKondDate) > 0) {
                            maxKondDate = k.Bis;
                        }
                    }

                    if(maxKondDate.CompareTo(new DateTime(2100, 1, 1)) < 0 )
                    {
                        maxKondDate = maxKondDate.AddDays(1);
                        kondAuffuellen = m_kb.getKonditionen(objectid, bereich, maxKondDate, new DateTime(2100, 1, 1), "");
                    }
                }
            } else {
                // Without a rate plan, null is passed as the plan code and the found rows are
                // overwritten in place.
                kondsuch = m_kb.getKonditionen(objectid, bereich, von, bis, null);
            }

            // Every row is given the selected range and the new value. "J" or "j" is stored as 1,
            // "N" or "n" as 0, and any other text, a number checked above, goes through int.Parse.
            foreach (KonditionenStruct k in kondsuch) {
                k.Von = von;
                k.Bis = bis;
                if (tbKondWert.Text.ToUpper().Equals("J")) {
                    k.Wert = 1;
                } else if (tbKondWert.Text.ToUpper().Equals("N")) {
                    k.Wert = 0;
                } else {
                    k.Wert = int.Parse(tbKondWert.Text);
                }
                // Id 0 together with the plan code makes each row a new record for that plan,
                // leaving the general row untouched.
                if (insert) {
                    k.Id = 0;
                    k.RatePlanCode = rateplancode;
                }
                m_kb.save(k);
            }
            // Fill rows keep their own dates and values and only gain the plan code and a new
            // record.
            if (insert && kondAuffuellen != null) {
                foreach (KonditionenStruct k in kondAuffuellen) {
                    k.Id = 0;
                    k.RatePlanCode = rateplancode;
                    m_kb.save(k);
                }
            }

            fillKonditionControls();
        }

        /// <summary>
        /// Only one overview window is kept. If it is still open it is brought forward instead of
        /// creating another, and this form is passed to it.
        /// </summary>
        private void btnUebersichtAnzeigen_Click(object sender, EventArgs e) {
            if (bu != null && !bu.IsDisposed) {
                bu.BringToFront();
                return;
            }

            bu = new BelegungUebersicht(m_f, m_db, ms.Grafikdatei, this, null);

            try {
                // If either coordinate box is empty or not a number, the position is left unset
                // and the window opens anyway.
                bu.setPosition(int.Parse(tbKarteKoordX.Text), int.Parse(tbKarteKoordY.Text));
            } catch (FormatException fe) {

            }
            bu.Show();

        }

        /// <summary>
        /// An empty box reads as 0. Any other text that is not an integer makes int.Parse throw.
        /// </summary>
        public int XCoord {
            get {
                if (tbKarteKoordX.Text.Length > 0) {
                    return int.Parse(tbKarteKoordX.Text);
                }
                return 0;
            }
            set { tbKarteKoordX.Text = value.ToString(); }
        }

        public int YCoord {
            get {
                if (tbKarteKoordY.Text.Length > 0) {
                    return int.Parse(tbKarteKoordY.Text);
                }
                return 0;
            }
            set { tbKarteKoordY.Text = value.ToString(); }
        }

        /// <summary>
        /// Marks only the selected price tab green by first resetting any green tab to Transparent,
        /// then repaints the tab control.
        /// </summary>
        private void tabPreise_Click(object sender, EventArgs e) {
            for (int i = 0; i < tabPreise.TabPages.Count; i++) {
                if (tabPreise.TabPages[i].BackColor == Color.Green) {
                    tabPreise.TabPages[i].BackColor = Color.Transparent;
                }
            }
            tabPreise.SelectedTab.BackColor = Color.Green;
            tabPreise.Refresh();

        }

        /// <summary>
        /// Turns the range in tstbVon and tstbBis into one period per Friday-to-Sunday run for the
        /// current season, which must be selected. curstart at DateTime.MinValue means no run is
        /// open. Example: two full weeks starting on a Monday give two periods, each Friday to
        /// Sunday.
        /// </summary>
        private void btnFrSo_Click(object sender, EventArgs e) {
            try {
                DateTime from = DateTime.Parse(tstbVon.Text);
                DateTime to = DateTime.Parse(tstbBis.Text);

                DateTime curstart = DateTime.MinValue;
                DateTime curend = DateTime.MinValue;

                foreach (DateTime d in Util.EachDay(from, to.AddDays(1))) {

                    // The d <= to test makes the day after the range count as outside the set, so
                    // it closes a run that is still open.
                    if ((d.DayOfWeek == DayOfWeek.Friday || d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday) && d <= to) {
                        if (curstart.Equals(DateTime.MinValue)) {
                            curstart = Util.cloneDate(d);
                        }
                        curend = Util.cloneDate(d);
                    } else {
                        // A run is written when a day outside the set follows it. The day after
                        // the range counts as outside, so a run open at the range's end is
                        // written too.
                        if (!curstart.Equals(DateTime.MinValue)) {
                            SaisonzeitraeumeStruct zeitraum = new SaisonzeitraeumeStruct();
                            zeitraum.Mandantid = ((ComboValue)m_f.tscbMandanten.SelectedItem).Value;
                            zeitraum.Saisonid = (int)lviCurrentSaisonItem.Tag;
                            zeitraum.Von = curstart;
                            zeitraum.Bis = curend;
                            zeitraum.Lastchange = DateTime.Now;
                            zeitraum.LastchangeUser = m_f.m_userinfo.Id;
                            zeitraum.Status = Constants.STATUS_GUELTIG;

                            // An existing period with the same client, season and dates is updated
                            // rather than inserted again, so pressing the button twice does not
                            // double the periods.
                            SaisonzeitraeumeStruct checkzeitraum = m_zeitraum.getZeitraum(zeitraum.Mandantid, zeitraum.Saisonid, zeitraum.Von, zeitraum.Bis);
                            if (checkzeitraum == null) {
                                m_zeitraum.save(zeitraum);
                            } else {
                                m_zeitraum.save(zeitraum, checkzeitraum.Id);
                            }

                            curstart = DateTime.MinValue;
                            curend = DateTime.MinValue;
                        }
                    }

                }
                // Only FormatException from parsing the two dates is caught.
                FillZeitraeume((int)lviCurrentSaisonItem.Tag);

            } catch (FormatException fe) {
                MessageBox.Show("Fehlerhafte Datumsangaben!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Same grouping as the Friday to Sunday button, for runs of Monday to Thursday. Each run
        /// ends at the next Friday or at the range's end. Example: Monday to the following Sunday
        /// gives one period, Monday to Thursday.
        /// </summary>
        private void btnMoDo_Click(object sender, EventArgs e) {
            try {
                DateTime from = DateTime.Parse(tstbVon.Text);
                DateTime to = DateTime.Parse(tstbBis.Text);

                DateTime curstart = DateTime.MinValue;
                DateTime curend = DateTime.MinValue;

                foreach (DateTime d in Util.EachDay(from, to.AddDays(1))) {

                    // Friday, Saturday and Sunday all close an open run, and the first Monday
                    // after them opens the next run.
                    if ((d.DayOfWeek == DayOfWeek.Monday || d.DayOfWeek == DayOfWeek.Tuesday || d.DayOfWeek == DayOfWeek.Wednesday || d.DayOfWeek == DayOfWeek.Thursday) && d <= to) {
                        if (curstart.Equals(DateTime.MinValue)) {
                            curstart = Util.cloneDate(d);
                        }
                        curend = Util.cloneDate(d);
                    } else {
                        if (!curstart.Equals(DateTime.MinValue)) {
                            SaisonzeitraeumeStruct zeitraum = new SaisonzeitraeumeStruct();
                            zeitraum.Mandantid = ((ComboValue)m_f.tscbMandanten.SelectedItem).Value;
                            zeitraum.Saisonid = (int)lviCurrentSaisonItem.Tag;
                            zeitraum.Von = curstart;
                            zeitraum.Bis = curend;
                            zeitraum.Lastchange = DateTime.Now;
                            zeitraum.LastchangeUser = m_f.m_userinfo.Id;
                            zeitraum.Status = Constants.STATUS_GUELTIG;

                            // As with the other buttons, a matching stored period is updated under
                            // its id, and otherwise a new period is inserted.
                            SaisonzeitraeumeStruct checkzeitraum = m_zeitraum.getZeitraum(zeitraum.Mandantid, zeitraum.Saisonid, zeitraum.Von, zeitraum.Bis);
                            if (checkzeitraum == null) {
                                m_zeitraum.save(zeitraum);
                            } else {
                                m_zeitraum.save(zeitraum, checkzeitraum.Id);
                            }

                            curstart = DateTime.MinValue;
                            curend = DateTime.MinValue;
                        }
                    }

                }
                // The list is reloaded once after all runs are written, not once per run.
                FillZeitraeume((int)lviCurrentSaisonItem.Tag);

            } catch (FormatException fe) {
                MessageBox.Show("Fehlerhafte Datumsangaben!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Same grouping, for Saturday and Sunday runs. Each run is closed by the Monday after it
        /// or by the range's end.
        /// </summary>
        private void tsbtnSaSo_Click(object sender, EventArgs e) {
            try {
                DateTime from = DateTime.Parse(tstbVon.Text);
                DateTime to = DateTime.Parse(tstbBis.Text);

                DateTime curstart = DateTime.MinValue;
                DateTime curend = DateTime.MinValue;

                foreach (DateTime d in Util.EachDay(from, to.AddDays(1))) {

                    // A range that starts on a Sunday yields a one-day period for that Sunday. A
                    // full week from Monday yields Saturday to Sunday.
                    if ((d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday) && d <= to) {
                        if (curstart.Equals(DateTime.MinValue)) {
                            curstart = Util.cloneDate(d);
                        }
                        curend = Util.cloneDate(d);
                    } else {
                        if (!curstart.Equals(DateTime.MinValue)) {
                            SaisonzeitraeumeStruct zeitraum = new SaisonzeitraeumeStruct();
                            zeitraum.Mandantid = ((ComboValue)m_f.tscbMandanten.SelectedItem).Value;
                            zeitraum.Saisonid = (int)lviCurrentSaisonItem.Tag;
                            zeitraum.Von = curstart;
                            zeitraum.Bis = curend;
                            zeitraum.Lastchange = DateTime.Now;
                            zeitraum.LastchangeUser = m_f.m_userinfo.Id;
                            zeitraum.Status = Constants.STATUS_GUELTIG;

                            // The lookup by client, season and exact dates decides between
                            // updating the found period and inserting a new one.
                            SaisonzeitraeumeStruct checkzeitraum = m_zeitraum.getZeitraum(zeitraum.Mandantid, zeitraum.Saisonid, zeitraum.Von, zeitraum.Bis);
                            if (checkzeitraum == null) {
                                m_zeitraum.save(zeitraum);
                            } else {
                                m_zeitraum.save(zeitraum, checkzeitraum.Id);
                            }

                            curstart = DateTime.MinValue;
                            curend = DateTime.MinValue;
                        }
                    }

                }
                FillZeitraeume((int)lviCurrentSaisonItem.Tag);

            } catch (FormatException fe) {
                MessageBox.Show("Fehlerhafte Datumsangaben!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Same grouping, for Monday to Friday runs. Each run is closed by the Saturday after it
        /// or by the range's end.
        /// </summary>
        private void tsbtnMoFr_Click(object sender, EventArgs e) {
            try {
                DateTime from = DateTime.Parse(tstbVon.Text);
                DateTime to = DateTime.Parse(tstbBis.Text);

                DateTime curstart = DateTime.MinValue;
                DateTime curend = DateTime.MinValue;

                foreach (DateTime d in Util.EachDay(from, to.AddDays(1))) {

                    // Example: Wednesday to the following Tuesday gives two periods, Wednesday to
                    // Friday and Monday to Tuesday. The second is closed by the day after the
                    // range.
                    if ((d.DayOfWeek == DayOfWeek.Monday ||
                        d.DayOfWeek == DayOfWeek.Tuesday ||
                        d.DayOfWeek == DayOfWeek.Wednesday ||
                        d.DayOfWeek == DayOfWeek.Thursday ||
                        d.DayOfWeek == DayOfWeek.Friday) && d <= to) {
                        if (curstart.Equals(DateTime.MinValue)) {
                            curstart = Util.cloneDate(d);
                        }
                        curend = Util.cloneDate(d);
                    } else {
                        if (!curstart.Equals(DateTime.MinValue)) {
                            SaisonzeitraeumeStruct zeitraum = new SaisonzeitraeumeStruct();
                            zeitraum.Mandantid = ((ComboValue)m_f.tscbMandanten.SelectedItem).Value;
                            zeitraum.Saisonid = (int)lviCurrentSaisonItem.Tag;
                            zeitraum.Von = curstart;
                            zeitraum.Bis = curend;
                            zeitraum.Lastchange = DateTime.Now;
                            zeitraum.LastchangeUser = m_f.m_userinfo.Id;
                            zeitraum.Status = Constants.STATUS_GUELTIG;

                            // Repeating the button over the same range updates the same periods
                            // instead of adding duplicates.
                            SaisonzeitraeumeStruct checkzeitraum = m_zeitraum.getZeitraum(zeitraum.Mandantid, zeitraum.Saisonid, zeitraum.Von, zeitraum.Bis);
                            if (checkzeitraum == null) {
                                m_zeitraum.save(zeitraum);
                            } else {
                                m_zeitraum.save(zeitraum, checkzeitraum.Id);
                            }

                            curstart = DateTime.MinValue;
                            curend = DateTime.MinValue;
                        }
                    }

                }
                // The reload uses the current season's Tag, which holds the same id every period
                // above was saved with.
                FillZeitraeume((int)lviCurrentSaisonItem.Tag);

            } catch (FormatException fe) {
                MessageBox.Show("Fehlerhafte Datumsangaben!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


    }
}
