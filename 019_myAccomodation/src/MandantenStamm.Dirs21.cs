/*
 * Links records fetched from the Dirs21 interface to local data of the client picked in
 * bbMandanten, and edits the weekday-and-time entries of the Dirs21 complete transfer list. The
 * room rate, extras and age band lists are filled by load methods that query the interface with
 * the property ID and password typed into the form. Each row keeps its external record in Tag and
 * ends with empty cells that serve as slots for editors. Double-clicking a row lays that list's
 * shared combo boxes and Save/Delete buttons over its cells. Save then reads the currently
 * selected row, looks up a stored mapping by the system name "Dirs21" and the external Id, updates
 * it or starts a new one, saves it, writes the chosen names into the cells and hides the editors.
 * Delete removes the stored mapping and blanks the mapped cells.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using DatabaseHandling;

using Janus.Windows.GridEX;

using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI.StatusBar;
using OTADorderel;
using OTAEvleRex;

namespace myAccomodation {
    public partial class MandantenStamm : System.Windows.Forms.Form {

        #region Mapping Dirs21


        /// <summary>
        /// Opens the inline editors for a row of the Leistungen mapping list: the category box over
        /// cell 1, the max count box over cell 2, the save button over cell 3 and, when the row has
        /// a Tag, the delete button over cell 4. The row must therefore have at least five cells.
        /// </summary>
        private void lvDirs21Mapping_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {
            ListViewHitTestInfo hit = lvDirs21Mapping.HitTest(e.X, e.Y);
            // A click below the last row or outside any cell gives no item or subitem, so no
            // editor is opened.
            if (hit.Item == null) {
                return;
            }

            if (hit.SubItem == null) {
                return;
            }

            int width = 0;
            int tmp = 0;


            // Kategorien setzen

            width = cbDirs21OtaKatZuordnung.Width;
            // Subitem bounds are relative to the list view's client area, so the list view's own
            // Left and Top are added to place the box in the parent's coordinates. For example, a
            // cell at Left 120 in a list view at Left 10 puts the box at x 132. The box keeps its
            // designer width and takes the row height.
            ListViewItem.ListViewSubItem subItem = hit.Item.SubItems[1];
            tmp = subItem.Bounds.Left + 2;

            cbDirs21OtaKatZuordnung.SetBounds(tmp + lvDirs21Mapping.Left,
                subItem.Bounds.Top + lvDirs21Mapping.Top,
                width,
                subItem.Bounds.Height);

            // The box starts with the cell's current text, so an existing mapping shows its
            // category. Its Tag takes the mapping Id held by the cell, or 0 when the cell carries
            // none, as on unmapped rows.
            cbDirs21OtaKatZuordnung.Text = subItem.Text;
            if (subItem.Tag != null) {
                cbDirs21OtaKatZuordnung.Tag = (int)subItem.Tag;
            } else {
                cbDirs21OtaKatZuordnung.Tag = 0;
            }

            cbDirs21OtaKatZuordnung.Show();
            // Only the category box gets focus; the max count box below is shown but not focused.
            cbDirs21OtaKatZuordnung.Focus();


            // MaxAnzahl

            width = cbDirs21OtaZuordnungMaxAnzahl.Width;
            subItem = hit.Item.SubItems[2];
            tmp = subItem.Bounds.Left + 2;

            cbDirs21OtaZuordnungMaxAnzahl.SetBounds(tmp + lvDirs21Mapping.Left,
                subItem.Bounds.Top + lvDirs21Mapping.Top,
                width,
                subItem.Bounds.Height);

            cbDirs21OtaZuordnungMaxAnzahl.Text = subItem.Text;
            cbDirs21OtaZuordnungMaxAnzahl.Show();

            // Entries speichern


            width = btnDirs21MappingSave.Width;
            subItem = hit.Item.SubItems[3];
            // Buttons sit 4 pixels into their cell and are 2 pixels taller than the row, unlike
            // the combo boxes, which use 2 pixels and the plain row height.
            tmp = subItem.Bounds.Left + 4;

            btnDirs21MappingSave.SetBounds(tmp + lvDirs21Mapping.Left,
                subItem.Bounds.Top + lvDirs21Mapping.Top,
                width,
                subItem.Bounds.Height + 2);

            btnDirs21MappingSave.Show();

            // The delete button appears only when the row carries a Tag. Rows built from external
            // records set that Tag to the record.
            if (hit.Item.Tag != null) {

                // Mapping löschen

                width = btnDirs21MappingDelete.Width;
                subItem = hit.Item.SubItems[4];
                tmp = subItem.Bounds.Left + 4;

                btnDirs21MappingDelete.SetBounds(tmp + lvDirs21Mapping.Left,
                    subItem.Bounds.Top + lvDirs21Mapping.Top,
                    width,
                    subItem.Bounds.Height + 2);

                btnDirs21MappingDelete.Show();

            }

        }

        /// <summary>
        /// Stores the category and max count chosen for the selected row. It needs a chosen max
        /// count and a selected row. The count list is cleared on every category change and
        /// refilled only from a selected category, so a chosen count goes with the current
        /// category.
        /// </summary>
        private void btnDirs21MappingSave_Click(object sender, EventArgs e) {
            if (cbDirs21OtaZuordnungMaxAnzahl.SelectedItem != null &&
                lvDirs21Mapping.SelectedItems.Count > 0) {
                OtaMappingBean mb = new OtaMappingBean(m_db);
                OtaMappingStruct m = new OtaMappingStruct();

                // The row's Tag holds the external Leistungen record that was placed there when
                // the row was built. Its id becomes the external key of the mapping.
                OTADirs21.OtaDirs21LeistungenStruct dl =
                   (OTADirs21.OtaDirs21LeistungenStruct)lvDirs21Mapping.SelectedItems[0].Tag;

                // This is an update-or-insert step: the lookup uses the system name and the id as
                // a string. When no mapping exists, a fresh record with Id 0 is started, and every
                // field below is then set on it.
                m = mb.getMapping("Dirs21", dl.id.ToString());

                if (m == null) {
                    m = new OtaMappingStruct();
                    m.Id = 0;
                }

                m.ExtBez = dl.Bezeichnung;
                m.ExtCount = 0;
                m.ExtId = dl.id.ToString();
                m.ExtSystem = "Dirs21";
                m.ExtTypeCode = "";
                m.ExtTypeName = "";
                m.Lastchange = DateTime.Now;
                m.Lastchangeuserid = m_f.m_userinfo.Id;
                // The client comes from the selector's Key. int.Parse throws a FormatException if
                // that key is not numeric.
                m.MandantId = int.Parse(bbMandanten.SelectedItem.Key);
                m.Status = 0;
                m.Leistungid = ((ComboValue)cbDirs21OtaKatZuordnung.SelectedItem).Value;
                m.Maxanzahl = ((ComboValue)cbDirs21OtaZuordnungMaxAnzahl.SelectedItem).Value;

                mb.save(m);

                // Belegungen anlegen

                OtaBelegungBean bbean = new OtaBelegungBean(m_db);

                // Runs after save, with the mapping's Id, the end constant and the current user,
                // so the Belegungen are created for the mapping that was just stored.
                bbean.createBelegungen(m.Id, Constants.OTA_TP_ENDE, m_f.m_userinfo.Id);  // Kategorien immer mit ende erzeugen


                // Änderungen in der Listview

                lvDirs21Mapping.SelectedItems[0].SubItems[1].Text =
                   ((ComboValue)cbDirs21OtaKatZuordnung.SelectedItem).Bezeichnung;

                // The cells are updated in place from the chosen items' display names, so the list
                // shows the save without a reload from the interface.
                lvDirs21Mapping.SelectedItems[0].SubItems[2].Text =
                   ((ComboValue)cbDirs21OtaZuordnungMaxAnzahl.SelectedItem).Bezeichnung;


                // Emptying both boxes leaves no stale text for the next row that is opened.
                cbDirs21OtaKatZuordnung.Text = "";
                cbDirs21OtaZuordnungMaxAnzahl.Text = "";

                // Felder wieder schliessen

                setInvisibleDirs21Mapping();

            }
        }


        /// <summary>
        /// Removes the stored mapping of the selected row, if there is one, and blanks its category
        /// and max count cells. A row must be selected. When no mapping is stored, nothing changes
        /// and the editors stay visible.
        /// </summary>
        private void btnDirs21MappingDelete_Click(object sender, EventArgs e) {
            OtaMappingBean mb = new OtaMappingBean(m_db);
            OtaMappingStruct m = new OtaMappingStruct();

            OTADirs21.OtaDirs21LeistungenStruct dl =
               (OTADirs21.OtaDirs21LeistungenStruct)lvDirs21Mapping.SelectedItems[0].Tag;

            m = mb.getMapping("Dirs21", dl.id.ToString());

            if (m != null) {
                mb.delete(m.Id);
                lvDirs21Mapping.SelectedItems[0].SubItems[1].Text = "";
                lvDirs21Mapping.SelectedItems[0].SubItems[2].Text = "";
                setInvisibleDirs21Mapping();
            }
        }

        /// <summary>
        /// Hides the four Leistungen editors after a save or delete. Their Tags and the list
        /// contents are left as they are.
        /// </summary>
        private void setInvisibleDirs21Mapping() {
            btnDirs21MappingDelete.Visible = false;
            btnDirs21MappingSave.Visible = false;
            cbDirs21OtaKatZuordnung.Visible = false;
            cbDirs21OtaZuordnungMaxAnzahl.Visible = false;
        }


        private void cbDirs21OtaKatZuordnung_SelectedIndexChanged(object sender, EventArgs e) {
            cbDirs21OtaZuordnungMaxAnzahl.Items.Clear();
            // This offers every count from the number of units of the chosen category down to 0,
            // highest first. With 3 units the list reads 3, 2, 1, 0. Clearing the items also drops
            // any earlier choice, so the max count has to be picked again after each category
            // change. With no category chosen, e.g. after the box's text is emptied on a save, no
            // count is offered.
            if (cbDirs21OtaKatZuordnung.SelectedItem == null)
                return;
            // The unit count is read once, in the loop initializer, and the loop counts down to 0.
            // Each ComboValue gets the number as both its text and its value.
            for (int i = new LeistungseinheitBean(m_db).getEinheiten(((ComboValue)cbDirs21OtaKatZuordnung.SelectedItem).Value).Count; i >= 0; i--) {
                cbDirs21OtaZuordnungMaxAnzahl.Items.Add(new ComboValue(string.Format("{0}", i), i));
            }
        }

        /// <summary>
        /// Zusatzleistungen Mapping
        /// </summary>
        private void btnDirs21MappingZLSave_Click(object sender, EventArgs e) {
            // Stores the local extra chosen for the selected row of the extras list. Only the
            // extra box needs a selection, but a row must be selected. The pattern is the same as
            // for Leistungen: look up by external Id, start a new record with Id 0 if none exists,
            // fill the fields, save.
            if (cbDirs21OtaZLAuswahl.SelectedItem != null) {
                OtaMappingServicesStruct m = new OtaMappingServicesStruct();
                OTADirs21.OtaDirs21ServicesStruct dl =
                   (OTADirs21.OtaDirs21ServicesStruct)lvDirs21MappingServices.SelectedItems[0].Tag;
                // The external Id is turned into the lookup key with String.Format, which is the
                // same key that loadDirs21MappingServiceEntries uses.
                m = m_otaMappingServices.getMapping("Dirs21", String.Format("{0}", dl.Id));
                if (m == null) {
                    m = new OtaMappingServicesStruct();
                    m.Id = 0;
                }
                // The external title and type are copied into the mapping, so the stored record
                // describes the Dirs21 extra without a new query to the interface.
                m.ExtBez = dl.Title;
                m.ExtId = String.Format("{0}", dl.Id);
                m.ExtSystem = "Dirs21";
                m.ExtType = dl.Type;
                m.Lastchange = DateTime.Now;
                m.Lastchangeuserid = m_f.m_userinfo.Id;
                // int.Parse on the selector Key throws a FormatException on a non-numeric key.
                m.MandantId = int.Parse(bbMandanten.SelectedItem.Key);
                m.Status = 0;
                m.ZLeistungid = ((ComboValue)cbDirs21OtaZLAuswahl.SelectedItem).Value;

                m_otaMappingServices.save(m);

                // Cell 3 is the mapping column, which follows the price and type cells.
                lvDirs21MappingServices.SelectedItems[0].SubItems[3].Text =
                   ((ComboValue)cbDirs21OtaZLAuswahl.SelectedItem).Bezeichnung;

                cbDirs21OtaZLAuswahl.Text = "";

                setInvisibleDirs21MappingServices();

            }



        }

        /// <summary>
        /// Deletes the stored extra mapping of the selected row, if any, blanks its mapping cell
        /// and hides the editors. A row must be selected.
        /// </summary>
        private void btnDirs21MappingZLDelete_Click(object sender, EventArgs e) {


            OtaMappingServicesStruct m = new OtaMappingServicesStruct();
            OTADirs21.OtaDirs21ServicesStruct dl =
               (OTADirs21.OtaDirs21ServicesStruct)lvDirs21MappingServices.SelectedItems[0].Tag;
            m = m_otaMappingServices.getMapping("Dirs21", String.Format("{0}", dl.Id));

            if (m != null) {
                m_otaMappingServices.delete(m.Id);
                lvDirs21MappingServices.SelectedItems[0].SubItems[3].Text = "";
                setInvisibleDirs21MappingServices();
            }

        }


        /// <summary>
        /// Stores a room rate mapping. Both a Logis and a price group must be chosen, and a row
        /// must be selected. The stored Bezeichnung comes from the external room rate.
        /// </summary>
        private void btnDirs21MappingLSave_Click(object sender, EventArgs e) {
            if (cbDirs21OtaLAuswahl.SelectedItem != null && cbDirs21OtaPAuswahl.SelectedItem != null) {
                OtaMappingLogiesStruct m = new OtaMappingLogiesStruct();
                OTADirs21.OtaDirs21RoomRateStruct dl =
                   (OTADirs21.OtaDirs21RoomRateStruct)lvDirs21MappingLogies.SelectedItems[0].Tag;
                // The lookup key is the room rate Id formatted as text. A missing mapping leads to
                // a new record with Id 0.
                m = m_otaMappingLogies.getMapping("Dirs21", String.Format("{0}", dl.Id));
                if (m == null) {
                    m = new OtaMappingLogiesStruct();
                    m.Id = 0;
                }
                m.ExtId = String.Format("{0}", dl.Id);
                m.ExtSystem = "Dirs21";
                m.Lastchange = DateTime.Now;
                m.Lastchangeuserid = m_f.m_userinfo.Id;
                m.MandantId = int.Parse(bbMandanten.SelectedItem.Key);
                m.Status = 0;
                m.LogieId = ((ComboValue)cbDirs21OtaLAuswahl.SelectedItem).Value;
                // Logis and price group are saved together in one mapping record, which is why the
                // save needs both boxes.
                m.Preisegruppeid = ((ComboValue)cbDirs21OtaPAuswahl.SelectedItem).Value;
                m.Bezeichnung = dl.Bezeichnung;

                m_otaMappingLogies.save(m);

                // Cells 1 and 2 take the display names of the Logis and price group that were
                // saved.
                lvDirs21MappingLogies.SelectedItems[0].SubItems[1].Text =
                   ((ComboValue)cbDirs21OtaLAuswahl.SelectedItem).Bezeichnung;

                lvDirs21MappingLogies.SelectedItems[0].SubItems[2].Text =
                   ((ComboValue)cbDirs21OtaPAuswahl.SelectedItem).Bezeichnung;

                // Only the Logis box's text is emptied here. The price group box is refilled from
                // the cell on the next double-click.
                cbDirs21OtaLAuswahl.Text = "";

                setInvisibleDirs21MappingLogies();
            }
        }

        /// <summary>
        /// Deletes the stored room rate mapping of the selected row, if any, blanks both mapped
        /// cells and hides the editors.
        /// </summary>
        private void btnDirs21MappingLDelete_Click(object sender, EventArgs e) {

            OtaMappingLogiesStruct m = new OtaMappingLogiesStruct();
            OTADirs21.OtaDirs21RoomRateStruct dl =
               (OTADirs21.OtaDirs21RoomRateStruct)lvDirs21MappingLogies.SelectedItems[0].Tag;
            m = m_otaMappingLogies.getMapping("Dirs21", String.Format("{0}", dl.Id));

            if (m != null) {
                m_otaMappingLogies.delete(m.Id);
                lvDirs21MappingLogies.SelectedItems[0].SubItems[1].Text = "";
                lvDirs21MappingLogies.SelectedItems[0].SubItems[2].Text = "";
                setInvisibleDirs21MappingLogies();
            }

        }

        /// <summary>
        /// Hides the extras editors: the extra box and its two buttons.
        /// </summary>
        private void setInvisibleDirs21MappingServices() {
            btnDirs21MappingZLDelete.Visible = false;
            btnDirs21MappingZLSave.Visible = false;
            cbDirs21OtaZLAuswahl.Visible = false;
        }

        /// <summary>
        /// Hides the room rate editors: both combo boxes and the two buttons.
        /// </summary>
        private void setInvisibleDirs21MappingLogies() {
            btnDirs21MappingLDelete.Visible = false;
            btnDirs21MappingLSave.Visible = false;
            cbDirs21OtaLAuswahl.Visible = false;
            cbDirs21OtaPAuswahl.Visible = false;
        }

        /// <summary>
        /// Hides the age band editors: the arrangement box and its two buttons.
        /// </summary>
        private void setInvisibleDirs21MappingAlter() {
            btnDirs21MappingArrDelete.Visible = false;
            btnDirs21MappingArrSave.Visible = false;
            cbDirs21OtaArrAuswahl.Visible = false;
        }

        private void loadDirs21MappingLogiesEntries() {
            // The list is emptied before the property ID is parsed. A non-numeric ID therefore
            // leaves the list empty, and the FormatException propagates.
            lvDirs21MappingLogies.Items.Clear();

            List<OTADirs21.OtaDirs21RoomRateStruct> rs =
               new OTADirs21.OtaDirs21Interface(new OTADirs21.OtaDirs21LoginStruct()
               { propertyPassword = tbPropertyPasswort.Text, propertyID = Int32.Parse(tbPropertyId.Text) }, 10000).getRoomRates();
            ListViewItem lvi = null;
            ListViewItem.ListViewSubItem lvsi = null;

            foreach (OTADirs21.OtaDirs21RoomRateStruct r in rs) {
                // Eintrag erstellen

                lvi = new ListViewItem();
                // The row text joins name and Id; a rate named Standard with Id 17 shows as
                // "Standard (17)".
                lvi.Text = String.Format("{0} ({1})", r.Bezeichnung, r.Id);
                lvi.Tag = r;

                // & Mapping Eintrag holen

                OtaMappingLogiesStruct m = m_otaMappingLogies.getMapping("Dirs21", r.Id.ToString());

                if (m != null) {

                    // Logi Eintrag

                    lvsi = new ListViewItem.ListViewSubItem();
                    // The Logis name is resolved through m_logie, and the cell's Tag is the
                    // mapping Id that the double-click copies to the combo box. When the Logis no
                    // longer resolves, an empty cell without a Tag is added instead.
                    LogieStruct l = m_logie.getLogie(m.LogieId);
                    lvsi.Tag = m.Id;
                    if (l != null) {
                        lvsi.Text = l.Bezeichnung;
                        lvi.SubItems.Add(lvsi);
                    } else {
                        lvsi = new ListViewItem.ListViewSubItem();
                        lvsi.Text = "";
                        lvi.SubItems.Add(lvsi);
                    }

                    // Preisgruppe Eintrag

                    lvsi = new ListViewItem.ListViewSubItem();
                    // The price group cell is built the same way. The mapped branch always adds
                    // two cells, just as the unmapped branch does.
                    PreisgruppeStruct p = m_preisgruppe.getGruppe(m.Preisegruppeid);
                    lvsi.Tag = m.Id;
                    if (p != null) {
                        lvsi.Text = p.Bezeichnung;
                        lvi.SubItems.Add(lvsi);
                    } else {
                        lvsi = new ListViewItem.ListViewSubItem();
                        lvsi.Text = "";
                        lvi.SubItems.Add(lvsi);
                    }

                } else {
                    // Unmapped rows get two empty cells, so the placeholders and the double-click
                    // indexes stay aligned.
                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);
                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);
                }

                // Platzhalter für die Edits

                lvsi = new ListViewItem.ListViewSubItem();
                // These placeholder cells, at index 3 and 4, are where the double-click places the
                // save and delete buttons.
                lvsi.Text = "";
                lvi.SubItems.Add(lvsi);
                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = "";
                lvi.SubItems.Add(lvsi);

                // ListViewItem hinzufuegen

                lvDirs21MappingLogies.Items.Add(lvi);

            }

        }


        /// <summary>
        /// Fills the age band list from the interface's children records, with the arrangement
        /// mapped to each band. Cell 1 holds the arrangement, and cells 2 and 3 are slots for the
        /// buttons.
        /// </summary>
        private void loadDirs21MappingAlterEntries() {
            lvDirs21MappingAlter.Items.Clear();

            List<OTADirs21.OtaDirs21ChildrenStruct> cs =
               new OTADirs21.OtaDirs21Interface(new OTADirs21.OtaDirs21LoginStruct()
               { propertyPassword = tbPropertyPasswort.Text, propertyID = Int32.Parse(tbPropertyId.Text) }, 10000).getChildren();
            ListViewItem lvi = null;
            ListViewItem.ListViewSubItem lvsi = null;

            foreach (OTADirs21.OtaDirs21ChildrenStruct c in cs) {
                // Only bands whose minimum age is below 18 are listed. A band starting at 18 is
                // skipped; one from 0 to 5 is kept.
                if (c.AgeMin < 18) {

                    // Eintrag erstellen

                    lvi = new ListViewItem();
                    // A band from 0 to 5 with Id 3 shows as "Alter 0-5 (3)".
                    lvi.Text = String.Format("Alter {0}-{1} ({2})", c.AgeMin, c.AgeMax, c.Id);
                    lvi.Tag = c;

                    // & Mapping Eintrag holen

                    DatabaseHandling.OtaMappingAlterStruct m = m_otaMappingAlter.getMapping("Dirs21", c.Id.ToString());

                    if (m != null) {

                        // Arrangement Eintrag

                        lvsi = new ListViewItem.ListViewSubItem();
                        // The arrangement's short form is shown and the mapping Id goes into the
                        // cell's Tag. When the arrangement does not resolve, the cell is empty and
                        // has no Tag.
                        ArrangementStruct ar = m_arrbean.getArrangement(m.Arrangementid);
                        lvsi.Tag = m.Id;
                        if (ar != null) {
                            lvsi.Text = ar.Kurzform;
                            lvi.SubItems.Add(lvsi);
                        } else {
                            lvsi = new ListViewItem.ListViewSubItem();
                            lvsi.Text = "";
                            lvi.SubItems.Add(lvsi);
                        }

                    } else {
                        lvsi = new ListViewItem.ListViewSubItem();
                        lvsi.Text = "";
                        lvi.SubItems.Add(lvsi);
                    }

                    // Platzhalter für die Edits

                    lvsi = new ListViewItem.ListViewSubItem();
                    // Placeholders at index 2 and 3 for the save and delete buttons.
                    lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);
                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);

                    // ListViewItem hinzufuegen

                    lvDirs21MappingAlter.Items.Add(lvi);
                }
            }

        }

        /// <summary>
        /// Fills the extras list. Each row has its title and Id, a price cell, a type cell, the
        /// mapped extra at index 3 and two button slots at 4 and 5.
        /// </summary>
        private void loadDirs21MappingServiceEntries() {
            lvDirs21MappingServices.Items.Clear();

            List<OTADirs21.OtaDirs21ServicesStruct> es =
               new OTADirs21.OtaDirs21Interface(new OTADirs21.OtaDirs21LoginStruct()
               { propertyPassword = tbPropertyPasswort.Text, propertyID = Int32.Parse(tbPropertyId.Text) }, 10000).getExtras();

            ListViewItem lvi = null;
            ListViewItem.ListViewSubItem lvsi = null;

            foreach (OTADirs21.OtaDirs21ServicesStruct e in es) {
                // Eintrag erstellen

                lvi = new ListViewItem();
                lvi.Text = String.Format("{0} ({1})", e.Title, e.Id);
                lvi.Tag = e;

                // Preis

                lvsi = new ListViewItem.ListViewSubItem();
                // The price is shown with two decimals and a euro sign. A price of 12.5 gives
                // "12.50 €", with the decimal separator of the current culture.
                lvsi.Text = String.Format("{0:0.00} €", e.Price);
                lvi.SubItems.Add(lvsi);

                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = String.Format("{0}", e.Type);
                lvi.SubItems.Add(lvsi);


                // The mapping is looked up by the extra's Id formatted as text, the same key the
                // extras save handler writes.
                OtaMappingServicesStruct m = m_otaMappingServices.getMapping("Dirs21", String.Format("{0}", e.Id));

                if (m != null) {

                    // Zusatzleistungn Eintrag

                    lvsi = new ListViewItem.ListViewSubItem();
                    // The local extra's name is shown when it resolves, and the mapping Id goes
                    // into the cell's Tag. Otherwise the cell is empty and has no Tag.
                    ZusatzleistungenStruct z = m_zleistungen.getZusatzleistung(m.ZLeistungid);
                    lvsi.Tag = m.Id;

                    if (z != null) {
                        lvsi.Text = z.Bezeichnung;
                        lvi.SubItems.Add(lvsi);
                    } else {
                        lvsi = new ListViewItem.ListViewSubItem();
                        lvsi.Text = "";
                        lvi.SubItems.Add(lvsi);
                    }

                } else {
                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);
                }

                // Platzhalter für die Edits

                lvsi = new ListViewItem.ListViewSubItem();
                // Placeholders at index 4 and 5, where the double-click places the save and delete
                // buttons.
                lvsi.Text = "";
                lvi.SubItems.Add(lvsi);
                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = "";
                lvi.SubItems.Add(lvsi);

                // ListViewItem hinzufuegen

                lvDirs21MappingServices.Items.Add(lvi);

            }

        }

        /// <summary>
        /// Opens the room rate editors for the clicked row. The Logis box goes over cell 1, the
        /// price group box over cell 2, the save button over 3 and the delete button over 4.
        /// </summary>
        private void lvDirs21MappingLogies_MouseDoubleClick(object sender, MouseEventArgs e) {
            ListViewHitTestInfo hit = lvDirs21MappingLogies.HitTest(e.X, e.Y);
            if (hit.Item == null) {
                return;
            }

            if (hit.SubItem == null) {
                return;
            }

            int width = 0;
            int tmp = 0;

            // Logis setzen

            width = cbDirs21OtaLAuswahl.Width;
            ListViewItem.ListViewSubItem subItem = hit.Item.SubItems[1];
            tmp = subItem.Bounds.Left + 2;

            cbDirs21OtaLAuswahl.SetBounds(tmp + lvDirs21MappingLogies.Left,
                subItem.Bounds.Top + lvDirs21MappingLogies.Top,
                width,
                subItem.Bounds.Height);

            cbDirs21OtaLAuswahl.Text = subItem.Text;
            if (subItem.Tag != null) {
                cbDirs21OtaLAuswahl.Tag = (int)subItem.Tag;
            } else {
                cbDirs21OtaLAuswahl.Tag = 0;
            }

            cbDirs21OtaLAuswahl.Show();
            // Both boxes get focus in turn, so the price group box ends up holding focus.
            cbDirs21OtaLAuswahl.Focus();

            // Preisgruppen

            width = cbDirs21OtaPAuswahl.Width;
            subItem = hit.Item.SubItems[2];
            tmp = subItem.Bounds.Left + 2;

            cbDirs21OtaPAuswahl.SetBounds(tmp + lvDirs21MappingLogies.Left,
                subItem.Bounds.Top + lvDirs21MappingLogies.Top,
                width,
                subItem.Bounds.Height);

            // The box starts with the cell's price group text, and its Tag takes the cell's
            // mapping Id, or 0 when the cell has none.
            cbDirs21OtaPAuswahl.Text = subItem.Text;
            if (subItem.Tag != null) {
                cbDirs21OtaPAuswahl.Tag = (int)subItem.Tag;
            } else {
                cbDirs21OtaPAuswahl.Tag = 0;
            }

            cbDirs21OtaPAuswahl.Show();
            cbDirs21OtaPAuswahl.Focus();

            // Logi Entries für Mapping speichern!!!


            width = btnDirs21MappingLSave.Width;
            subItem = hit.Item.SubItems[3];
            tmp = subItem.Bounds.Left + 4;

            btnDirs21MappingLSave.SetBounds(tmp + lvDirs21MappingLogies.Left,
                subItem.Bounds.Top + lvDirs21MappingLogies.Top,
                width,
                subItem.Bounds.Height + 2);

            btnDirs21MappingLSave.Show();

            // The delete button is shown only for rows that carry a Tag.
            if (hit.Item.Tag != null) {

                // Mapping löschen

                width = btnDirs21MappingLDelete.Width;
                subItem = hit.Item.SubItems[4];
                tmp = subItem.Bounds.Left + 4;

                btnDirs21MappingLDelete.SetBounds(tmp + lvDirs21MappingLogies.Left,
                    subItem.Bounds.Top + lvDirs21MappingLogies.Top,
                    width,
                    subItem.Bounds.Height + 2);

                btnDirs21MappingLDelete.Show();
            }
        }

        /// <summary>
        /// Opens the extras editors. Price and type in cells 1 and 2 are not editable; the extra
        /// box covers cell 3 and the buttons cover cells 4 and 5.
        /// </summary>
        private void lvDirs21MappingServices_MouseDoubleClick(object sender, MouseEventArgs e) {
            ListViewHitTestInfo hit = lvDirs21MappingServices.HitTest(e.X, e.Y);
            if (hit.Item == null) {
                return;
            }

            if (hit.SubItem == null) {
                return;
            }

            int width = 0;
            int tmp = 0;

            // Zusatzleistungen setzen

            width = cbDirs21OtaZLAuswahl.Width;
            ListViewItem.ListViewSubItem subItem = hit.Item.SubItems[3];
            tmp = subItem.Bounds.Left + 2;

            cbDirs21OtaZLAuswahl.SetBounds(tmp + lvDirs21MappingServices.Left,
                subItem.Bounds.Top + lvDirs21MappingServices.Top,
                width,
                subItem.Bounds.Height);

            cbDirs21OtaZLAuswahl.Text = subItem.Text;
            if (subItem.Tag != null) {
                cbDirs21OtaZLAuswahl.Tag = (int)subItem.Tag;
            } else {
                cbDirs21OtaZLAuswahl.Tag = 0;
            }

            cbDirs21OtaZLAuswahl.Show();
            cbDirs21OtaZLAuswahl.Focus();


            // Entries speichern


            width = btnDirs21MappingZLSave.Width;
            subItem = hit.Item.SubItems[4];
            tmp = subItem.Bounds.Left + 4;

            btnDirs21MappingZLSave.SetBounds(tmp + lvDirs21MappingServices.Left,
                subItem.Bounds.Top + lvDirs21MappingServices.Top,
                width,
                subItem.Bounds.Height + 2);

            btnDirs21MappingZLSave.Show();

            // The delete button is shown only for rows that carry a Tag. It is placed over cell 5,
            // the last slot.
            if (hit.Item.Tag != null) {

                // Mapping löschen

                width = btnDirs21MappingZLDelete.Width;
                subItem = hit.Item.SubItems[5];
                tmp = subItem.Bounds.Left + 4;

                btnDirs21MappingZLDelete.SetBounds(tmp + lvDirs21MappingServices.Left,
                    subItem.Bounds.Top + lvDirs21MappingServices.Top,
                    width,
                    subItem.Bounds.Height + 2);

                btnDirs21MappingZLDelete.Show();
            }


        }

        /// <summary>
        /// Opens the age band editors. The arrangement box goes over cell 1 and the save and delete
        /// buttons over cells 2 and 3.
        /// </summary>
        private void lvDirs21MappingAlter_MouseDoubleClick(object sender, MouseEventArgs e) {
            ListViewHitTestInfo hit = lvDirs21MappingAlter.HitTest(e.X, e.Y);
            if (hit.Item == null) {
                return;
            }

            if (hit.SubItem == null) {
                return;
            }

            int width = 0;
            int tmp = 0;

            // Ihotel Arrangements

            width = cbDirs21OtaArrAuswahl.Width;
            ListViewItem.ListViewSubItem subItem = hit.Item.SubItems[1];
            tmp = subItem.Bounds.Left + 2;

            cbDirs21OtaArrAuswahl.SetBounds(tmp + lvDirs21MappingAlter.Left,
                subItem.Bounds.Top + lvDirs21MappingAlter.Top,
                width,
                subItem.Bounds.Height);

            cbDirs21OtaArrAuswahl.Text = subItem.Text;
            if (subItem.Tag != null) {
                cbDirs21OtaArrAuswahl.Tag = (int)subItem.Tag;
            } else {
                cbDirs21OtaArrAuswahl.Tag = 0;
            }

            cbDirs21OtaArrAuswahl.Show();
            cbDirs21OtaArrAuswahl.Focus();


            // Entries speichern


            width = btnDirs21MappingArrSave.Width;
            subItem = hit.Item.SubItems[2];
            tmp = subItem.Bounds.Left + 4;

            btnDirs21MappingArrSave.SetBounds(tmp + lvDirs21MappingAlter.Left,
                subItem.Bounds.Top + lvDirs21MappingAlter.Top,
                width,
                subItem.Bounds.Height + 2);

            btnDirs21MappingArrSave.Show();

            if (hit.Item.Tag != null) {

                // Mapping löschen

                width = btnDirs21MappingArrDelete.Width;
                subItem = hit.Item.SubItems[3];
                tmp = subItem.Bounds.Left + 4;

                btnDirs21MappingArrDelete.SetBounds(tmp + lvDirs21MappingAlter.Left,
                    subItem.Bounds.Top + lvDirs21MappingAlter.Top,
                    width,
                    subItem.Bounds.Height + 2);

                btnDirs21MappingArrDelete.Show();
            }

        }

        /// <summary>
        /// Stores the arrangement chosen for the selected age band row. Min and max age are copied
        /// from the external record, so the stored mapping carries the band's range along with the
        /// external Id.
        /// </summary>
        private void btnDirs21MappingArrSave_Click(object sender, EventArgs e) {
            if (cbDirs21OtaArrAuswahl.SelectedItem != null) {
                DatabaseHandling.OtaMappingAlterStruct m = new DatabaseHandling.OtaMappingAlterStruct();
                OTADirs21.OtaDirs21ChildrenStruct dl =
                   (OTADirs21.OtaDirs21ChildrenStruct)lvDirs21MappingAlter.SelectedItems[0].Tag;
                m = m_otaMappingAlter.getMapping("Dirs21", String.Format("{0}", dl.Id));
                if (m == null) {
                    m = new DatabaseHandling.OtaMappingAlterStruct();
                    m.Id = 0;
                }
                m.ExtId = String.Format("{0}", dl.Id);
                m.ExtSystem = "Dirs21";
                m.Lastchange = DateTime.Now;
                m.Lastchangeuserid = m_f.m_userinfo.Id;
                // int.Parse on the selector Key throws a FormatException if the key is not
                // numeric.
                m.MandantId = int.Parse(bbMandanten.SelectedItem.Key);
                m.Status = 0;
                m.Arrangementid = ((ComboValue)cbDirs21OtaArrAuswahl.SelectedItem).Value;
                m.minAge = dl.AgeMin;
                m.maxAge = dl.AgeMax;

                m_otaMappingAlter.save(m);

                lvDirs21MappingAlter.SelectedItems[0].SubItems[1].Text =
                   ((ComboValue)cbDirs21OtaArrAuswahl.SelectedItem).Bezeichnung;

                cbDirs21OtaArrAuswahl.Text = "";

                setInvisibleDirs21MappingAlter();
            }
        }

        /// <summary>
        /// Deletes the stored age band mapping of the selected row, if any, blanks cells 1 and 2
        /// and hides the editors.
        /// </summary>
        private void btnDirs21MappingArrDelete_Click(object sender, EventArgs e) {

            DatabaseHandling.OtaMappingAlterStruct m = new DatabaseHandling.OtaMappingAlterStruct();
            OTADirs21.OtaDirs21ChildrenStruct dl =
               (OTADirs21.OtaDirs21ChildrenStruct)lvDirs21MappingAlter.SelectedItems[0].Tag;
            m = m_otaMappingAlter.getMapping("Dirs21", String.Format("{0}", dl.Id));

            if (m != null) {
                m_otaMappingAlter.delete(m.Id);
                lvDirs21MappingAlter.SelectedItems[0].SubItems[1].Text = "";
                lvDirs21MappingAlter.SelectedItems[0].SubItems[2].Text = "";
                setInvisibleDirs21MappingAlter();
            }
        }

        #endregion

        #region CompleteTransfer_Dirs21

        /// <summary>
        /// Adds a "&lt;neu&gt;" row with four empty cells, where cell 3 has Tag 0, and opens the
        /// editors on it at once. The row itself has no Tag, so the save and delete buttons get a
        /// null Tag for it.
        /// </summary>
        private void tsbtnNeuerCTDirs21_Click(object sender, EventArgs e) {
            ListViewItem lvi = new ListViewItem();
            ListViewItem.ListViewSubItem lvsi = null;
            lvi.Text = "<neu>";

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Text = "";
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Text = "";
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Text = "";
            lvsi.Tag = 0;
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Text = "";
            lvi.SubItems.Add(lvsi);

            lvCTDirs21.Items.Add(lvi);

            editLineDirs21(lvi);

        }

        /// <summary>
        /// Rebuilds the complete transfer list from the stored Dirs21 entries. This also drops any
        /// "&lt;neu&gt;" rows that were never saved.
        /// </summary>
        private void fillCTEntriesDirs21() {
            lvCTDirs21.Items.Clear();

            List<OtaCompleteTransferStruct> cts = m_omb.getList("Dirs21");

            foreach (OtaCompleteTransferStruct cct in cts) {

                ListViewItem.ListViewSubItem lvsi = null;

                // ID

                ListViewItem lvi = new ListViewItem();
                lvi.Text = String.Format("{0}", cct.Id);
                // The row Tag is the entry Id, which editLineDirs21 hands on to the save and
                // delete buttons.
                lvi.Tag = cct.Id;

                // Wochentag

                lvsi = new ListViewItem.ListViewSubItem();
                // The cell shows the weekday's long name, and its Tag keeps the raw weekday value
                // for the weekday box.
                lvsi.Text = Util.getWochentagLang(cct.Wochentag);
                lvsi.Tag = cct.Wochentag;
                lvi.SubItems.Add(lvsi);

                // Uhrzeit

                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = String.Format("{0}", cct.Uhrzeit);
                lvi.SubItems.Add(lvsi);

                // Edit Platzhalter

                lvsi = new ListViewItem.ListViewSubItem();
                // Both placeholder cells also carry the entry Id.
                lvsi.Tag = cct.Id;
                lvi.SubItems.Add(lvsi);
                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Tag = cct.Id;
                lvi.SubItems.Add(lvsi);

                lvCTDirs21.Items.Add(lvi);

            }

        }

        /// <summary>
        /// Places the weekday box over cell 1, the time box over cell 2 and the save and delete
        /// buttons over cells 3 and 4 of the given row. The row must have at least five cells,
        /// which both fillCTEntriesDirs21 and tsbtnNeuerCTDirs21_Click provide.
        /// </summary>
        private void editLineDirs21(ListViewItem lvi) {
            int width = 0;
            int tmp;
            ListViewItem.ListViewSubItem lvsi = null;

            // Wochentage

            width = cbWtDirs21.Width;
            lvsi = lvi.SubItems[1];
            tmp = lvsi.Bounds.Left + 2;

            cbWtDirs21.SetBounds(tmp + lvCTDirs21.Left,
                lvsi.Bounds.Top + lvCTDirs21.Top,
                width,
                lvsi.Bounds.Height);

            cbWtDirs21.Text = lvsi.Text;
            if (lvsi.Tag != null) {
                // The weekday cell's Tag is unboxed as an int. When the cell has no Tag, as in a
                // new row, the box gets 0.
                cbWtDirs21.Tag = (int)lvsi.Tag;
            } else {
                cbWtDirs21.Tag = 0;
            }

            cbWtDirs21.Show();
            cbWtDirs21.Focus();

            // Uhrzeit

            width = tbUhrzeitCTDirs21.Width;
            lvsi = lvi.SubItems[2];
            tmp = lvsi.Bounds.Left + 2;

            tbUhrzeitCTDirs21.SetBounds(tmp + lvCTDirs21.Left,
                lvsi.Bounds.Top + lvCTDirs21.Top,
                width,
                lvsi.Bounds.Height);

            // The time box starts with the cell text, which is the entry's time as formatted by
            // String.Format.
            tbUhrzeitCTDirs21.Text = lvsi.Text;
            tbUhrzeitCTDirs21.Show();

            // Button save

            width = btnSaveCTDirs21.Width;
            lvsi = lvi.SubItems[3];
            tmp = lvsi.Bounds.Left + 4;

            btnSaveCTDirs21.SetBounds(tmp + lvCTDirs21.Left,
                lvsi.Bounds.Top + lvCTDirs21.Top,
                width,
                lvsi.Bounds.Height + 2);

            // The buttons carry the row's Tag: the entry Id for a stored row, null for a new one.
            btnSaveCTDirs21.Tag = lvi.Tag;

            btnSaveCTDirs21.Show();

            // Button delete

            width = btnDeleteCTDirs21.Width;
            lvsi = lvi.SubItems[4];
            tmp = lvsi.Bounds.Left + 4;

            btnDeleteCTDirs21.SetBounds(tmp + lvCTDirs21.Left,
                lvsi.Bounds.Top + lvCTDirs21.Top,
                width,
                lvsi.Bounds.Height + 2);
            btnDeleteCTDirs21.Tag = lvi.Tag;

            btnDeleteCTDirs21.Show();


        }

        /// <summary>
        /// Hides the four complete transfer editors. It does not change the list.
        /// </summary>
        private void hideCTFieldsDirs21() {
            btnDeleteCTDirs21.Visible = false;
            btnSaveCTDirs21.Visible = false;
            tbUhrzeitCTDirs21.Visible = false;
            cbWtDirs21.Visible = false;
        }


        #endregion

        //Listview für CompleteTransfer refreshen
        private void tsbtnRefreshCTDirs21_Click(object sender, EventArgs e) {
            // Reloads the list from the stored entries.
            fillCTEntriesDirs21();
        }

    }
}
