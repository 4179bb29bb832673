/*
 * Backs several tabs of a client master-data form: the complete-transfer schedule, the Dorderel
 * and Dirs21 logins with their service and rate mappings, and the TSE stick configuration. Load
 * methods fill ListViews and keep the matching record or Id in each row's Tag. Double-click
 * handlers move editor controls over the cells of the clicked row, and the save and delete buttons
 * read those editors back, write through the bean objects and then update or reload the rows. The
 * selected entry of bbMandanten is parsed as the client id throughout, and saving a login first
 * deletes all service mappings of that system.
 */
using DatabaseHandling;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;


namespace myAccomodation
{
    public partial class MandantenStamm : Form
    {
        /// <summary>
        /// Rebuilds the complete-transfer list from the "Evlerex" entries of m_omb. Each row has
        /// five cells: Id, weekday name, time and two blank cells. The blank cells only give
        /// editLine a place to put the save and delete buttons. Tags hold the entry Id, and the
        /// weekday cell's Tag holds the raw weekday value.
        /// </summary>
        private void fillCTEntries()
        {


            // Cleared first, so a refresh replaces the rows instead of adding to them.
            this.lvCompleteTransfer.Items.Clear();
            foreach (OtaCompleteTransferStruct entry in m_omb.getList("Evlerex"))
            {
                System.Windows.Forms.ListViewItem lvi;
                System.Windows.Forms.ListViewItem.ListViewSubItem lvsi = null;
                lvi = new System.Windows.Forms.ListViewItem();
                lvi.Text = String.Format("{0}", entry.Id);
                lvi.Tag = entry.Id;
                lvsi = new ListViewItem.ListViewSubItem();
                // The cell shows the long weekday name. Its Tag keeps the raw value, which
                // editLine copies into cbWt.Tag.
                lvsi.Text = Util.getWochentagLang(entry.Wochentag);
                lvsi.Tag = entry.Wochentag;
                lvi.SubItems.Add(lvsi);

                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = String.Format("{0}", entry.Uhrzeit);
                lvi.SubItems.Add(lvsi);

                // Both trailing cells carry the entry Id so they match the row's Tag.
                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Tag = entry.Id;
                lvi.SubItems.Add(lvsi);

                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Tag = entry.Id;
                lvi.SubItems.Add(lvsi);

                this.lvCompleteTransfer.Items.Add(lvi);

            }

        }

        /// <summary>
        /// Appends a placeholder row with the same five-cell layout as fillCTEntries and opens the
        /// editors on it at once. The row has no Tag, so editLine gives the save and delete buttons
        /// a null Tag, while loaded rows pass their Id.
        /// </summary>
        private void tsbtnNeuerCT_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ListViewItem lvi;
            System.Windows.Forms.ListViewItem.ListViewSubItem lvsi = null;

            lvi = new System.Windows.Forms.ListViewItem();
            lvi.Text = "<neu>";

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Text = "";
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Text = "";
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Text = "";
            // Only this cell gets a Tag; the weekday cell's Tag stays null, so editLine sets
            // cbWt.Tag to 0 for a new row.
            lvsi.Tag = 0;
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Text = "";
            lvi.SubItems.Add(lvsi);


            this.lvCompleteTransfer.Items.Add(lvi);
            // Must run after the row is added, because editLine positions the editors from the
            // row's cell bounds.
            editLine(lvi);
        }

        /// <summary>
        /// A double-click that hits no row or no cell does nothing; otherwise the whole row is
        /// opened for editing whichever cell was hit.
        /// </summary>
        private void lvCompleteTransfer_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo htI = this.lvCompleteTransfer.HitTest(e.X, e.Y);
            if (htI.Item == null)
            {
                return;
            }
            if (htI.SubItem == null)
            {
                return;
            }
            editLine(htI.Item);
        }

        /// <summary>
        /// Overlays the weekday combo, the time box and the save and delete buttons on cells 1 to 4
        /// of the given row. Cell bounds are relative to the ListView, and the editors sit on the
        /// form beside it, so the list's Left and Top are added to place each control. For example,
        /// a cell at left 120 in a list at form left 10 puts the combo at 132, with the extra 2 as
        /// an inset. The row needs at least five cells, which both row builders above provide.
        /// </summary>
        private void editLine(System.Windows.Forms.ListViewItem lvi)
        {
            int width = 0;
            int left = 0;
            System.Windows.Forms.ListViewItem.ListViewSubItem lvsi = null;

            width = this.cbWt.Width;
            lvsi = lvi.SubItems[1];
            left = lvsi.Bounds.Left + 2;
            this.cbWt.SetBounds(left + this.lvCompleteTransfer.Left, lvsi.Bounds.Top + this.lvCompleteTransfer.Top, width, lvsi.Bounds.Height);
            this.cbWt.Text = lvsi.Text;
            if (lvsi.Tag != null)
            {
                // Loaded rows carry the weekday value here; new rows have no Tag and fall through
                // to 0.
                this.cbWt.Tag = (int)lvsi.Tag;
            }
            else
            {
                this.cbWt.Tag = 0;
            }
            this.cbWt.Show();
            // Focus goes to the weekday combo; the time box is only shown.
            this.cbWt.Focus();


            width = this.tbUhrzeit.Width;
            lvsi = lvi.SubItems[2];
            left = lvsi.Bounds.Left + 2;
            this.tbUhrzeit.SetBounds(left + this.lvCompleteTransfer.Left, lvsi.Bounds.Top + this.lvCompleteTransfer.Top, width, lvsi.Bounds.Height);
            this.tbUhrzeit.Text = lvsi.Text;
            this.tbUhrzeit.Show();

            width = this.btnSaveCT.Width;
            lvsi = lvi.SubItems[3];
            left = lvsi.Bounds.Left + 4;
            // Buttons sit 4 pixels in and are 2 pixels taller than the cell.
            this.btnSaveCT.SetBounds(left + this.lvCompleteTransfer.Left, lvsi.Bounds.Top + this.lvCompleteTransfer.Top, width, lvsi.Bounds.Height + 2);
            // The buttons take the row's Tag (the entry Id, or null for a new row), so their click
            // handlers can tell which entry they belong to.
            this.btnSaveCT.Tag = lvi.Tag;
            this.btnSaveCT.Show();

            width = this.btnDeleteCT.Width;
            lvsi = lvi.SubItems[4];
            left = lvsi.Bounds.Left + 4;
            this.btnDeleteCT.SetBounds(left + this.lvCompleteTransfer.Left, lvsi.Bounds.Top + this.lvCompleteTransfer.Top, width, lvsi.Bounds.Height + 2);
            this.btnDeleteCT.Tag = lvi.Tag;
            this.btnDeleteCT.Show();
        }
        /// <summary>
        /// Hides the four complete-transfer editors without changing their content or the rows.
        /// </summary>
        private void hideCTFields()
        {
            this.btnDeleteCT.Visible = false;
            this.btnSaveCT.Visible = false;
            this.tbUhrzeit.Visible = false;
            this.cbWt.Visible = false;
        }

        private void tsbtnRefreshCT_Click(object sender, EventArgs e)
        {
            fillCTEntries();
        }

        /// <summary>
        /// Does nothing unless the licence includes the Dirs21 link. Any exception, such as a
        /// client key that is not a number or a failing mapping load, is swallowed, and the fields
        /// may be left partly filled.
        /// </summary>
        private void loadOtaDirs21LoginDaten()
        {
            if (m_f.Lizenz.AnbindungDirs21)
            {
                try
                {

                    // Looks up the login by the selected client id, so switching clients reloads a
                    // different login.
                    OtaLoginDirs21Struct otaLogon = this.m_otaLoginDirs21.getOtaLoginOnMandantid(int.Parse(this.bbMandanten.SelectedItem.Key));
                    if (otaLogon != null)
                    {
                        this.tbPropertyPasswort.Text = otaLogon.PropertyPasswort;
                        // The login fields are filled before the mapping loads because
                        // loadDirs21MappingEntries reads the property id and password back from
                        // these text boxes.
                        this.tbPropertyId.Text = String.Format("{0}", otaLogon.PropertyId);
                        loadDirs21MappingEntries();

                        this.loadDirs21MappingLogiesEntries();

                        this.loadDirs21MappingServiceEntries();

                        this.loadDirs21MappingAlterEntries();

                    }
                    else
                    {
                        // Without a stored login the fields are blanked and the mapping lists are
                        // not reloaded, so they keep whatever they showed before.
                        this.tbPropertyPasswort.Text = "";
                        this.tbPropertyId.Text = "";
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Same pattern as the Dirs21 loader, gated by the Dorderel licence flag and swallowing all
        /// exceptions.
        /// </summary>
        private void loadOtaDorderelLoginDaten()
        {
            if (m_f.Lizenz.AnbindungDorderel)
            {
                try
                {

                    OtaLoginDorderelStruct otaLogon = this.m_otaLoginDorderel.getOtaLoginOnMandantid(int.Parse(this.bbMandanten.SelectedItem.Key));
                    if (otaLogon != null)
                    {
                        this.tbDorderelHotelname.Text = otaLogon.Hotelname;
                        this.tbDorderelHotelcode.Text = otaLogon.HotelCode;
                        this.tbDorderelLogin.Text = otaLogon.Login;
                        this.tbDorderelPasswort.Text = otaLogon.Passwort;

                        // The service list is reloaded only when a login exists; otherwise both
                        // mapping lists keep their previous rows.
                        loadDorderelMappingEntries();
                        loadDorderelMappingLogiesEntries();
                    }
                    else
                    {
                        this.tbDorderelHotelname.Text = "";
                        this.tbDorderelHotelcode.Text = "";
                        this.tbDorderelLogin.Text = "";
                        this.tbDorderelPasswort.Text = "";
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Saves the Dorderel login for the selected client, inserting a new record with Id 0 when
        /// none exists yet. The button is disabled during the save, and finally enables it again on
        /// every path, including the early return.
        /// </summary>
        private void btnDorderelSave_Click(object sender, EventArgs e)
        {
            this.btnDorderelSave.Enabled = false;
            try
            {

                OtaLoginDorderelStruct otaLogon = this.m_otaLoginDorderel.getOtaLoginOnMandantid(int.Parse(this.bbMandanten.SelectedItem.Key));
                if (otaLogon == null)
                {
                    otaLogon = new OtaLoginDorderelStruct();
                    // Id 0 marks a new record for the bean's save.
                    otaLogon.Id = 0;
                }
                otaLogon.Hotelname = this.tbDorderelHotelname.Text;
                otaLogon.HotelCode = this.tbDorderelHotelcode.Text;
                otaLogon.MandantId = int.Parse(this.bbMandanten.SelectedItem.Key);
                otaLogon.Login = this.tbDorderelLogin.Text;
                otaLogon.Passwort = this.tbDorderelPasswort.Text;
                // The change stamp and user are set on every save, whether the record is new or
                // existing.
                otaLogon.Lastchange = System.DateTime.Now;
                otaLogon.Lastchangeuserid = this.m_f.m_userinfo.Id;
                otaLogon.Status = 0;

                this.m_otaLoginDorderel.save(otaLogon);

                // Saving the login deletes every Dorderel service mapping returned by getList, so all
                // service rows reload with empty counts. Rate mappings in m_otaMappingLogies are
                // left as they are.
                foreach (OtaMappingStruct map in m_otaMapping.getList("Dorderel"))
                {
                    m_otaMapping.delete(map.Id);
                }
                loadDorderelMappingEntries();
                this.loadDorderelMappingLogiesEntries();
            }
            catch (FormatException fe)
            {
                // A client key that is not a number ends the handler without a message.
                return;
            }
            catch (Exception ex)
            {
                // Any other failure shows the full exception text, stack included.
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                this.btnDorderelSave.Enabled = true;
            }
        }

        /// <summary>
        /// Lists every service of the current client with its Dorderel mapping, if any. Row Tag is
        /// the LeistungStruct, cell 1 shows the name with the service Id in its Tag, cell 2 the
        /// mapped maximum count, and cells 3 and 4 are blank slots for the editor buttons.
        /// </summary>
        private void loadDorderelMappingEntries()
        {

            

            this.lvDorderelMapping.Items.Clear();
            
            // Services come from m_f.getCurrentMandant(), whereas the mapping save below takes its
            // client id from bbMandanten.
            List<LeistungStruct> result = new LeistungBean(m_db).getLeistungen(m_f.getCurrentMandant());

            System.Windows.Forms.ListViewItem lvi = null;
            System.Windows.Forms.ListViewItem.ListViewSubItem lvsi = null;
            foreach (LeistungStruct entry in result)
            {
                lvi = new System.Windows.Forms.ListViewItem();
                lvi.Text = string.Format("{0}", entry.Nummer);
                lvi.Tag = entry;

                lvsi = new System.Windows.Forms.ListViewItem.ListViewSubItem();
                lvsi.Text = entry.Bezeichnung;
                lvsi.Tag = entry.Id;
                lvi.SubItems.Add(lvsi);

                // The mapping is found by the service number under the "Dorderel" system; without
                // one the count cell stays empty.
                OtaMappingStruct map = this.m_otaMapping.getMapping("Dorderel", entry.Nummer);
                if (map != null)
                {
                    lvsi = new System.Windows.Forms.ListViewItem.ListViewSubItem();
                    lvsi.Text = String.Format("{0}", map.Maxanzahl);
                    lvi.SubItems.Add(lvsi);

                }
                else
                {
                    lvsi = new System.Windows.Forms.ListViewItem.ListViewSubItem();
                    lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);
                }

                lvsi = new System.Windows.Forms.ListViewItem.ListViewSubItem();
                lvsi.Text = "";
                lvi.SubItems.Add(lvsi);

                lvsi = new System.Windows.Forms.ListViewItem.ListViewSubItem();
                lvsi.Text = "";
                lvi.SubItems.Add(lvsi);

                this.lvDorderelMapping.Items.Add(lvi);
            }
        }

        /// <summary>
        /// Saves the chosen maximum count for the selected service, updating the existing mapping
        /// for that service number or creating a new one with Id 0. Nothing happens unless both a
        /// count and a row are selected.
        /// </summary>
        private void btnDorderelMappingSave_Click(object sender, EventArgs e)
        {
            if (this.cbDorderelOtaZuordnungMaxAnzahl.SelectedItem != null && this.lvDorderelMapping.SelectedItems.Count > 0)
            {
                OtaMappingBean ob = new OtaMappingBean(this.m_db);
                OtaMappingStruct map = new OtaMappingStruct();

                // Row Tag is the LeistungStruct placed there by loadDorderelMappingEntries.
                LeistungStruct leistung = (LeistungStruct)this.lvDorderelMapping.SelectedItems[0].Tag;

                map = ob.getMapping("Dorderel", leistung.Nummer);
                if (map == null)
                {
                    map = new OtaMappingStruct();
                    map.Id = 0;
                }

                map.ExtBez = leistung.Bezeichnung;
                map.ExtCount = 0;
                map.ExtId = leistung.Nummer;
                map.ExtSystem = "Dorderel";
                map.ExtTypeCode = "";
                map.ExtTypeName = "";
                map.Lastchange = System.DateTime.Now;
                map.Lastchangeuserid = m_f.m_userinfo.Id;
                map.MandantId = int.Parse(bbMandanten.SelectedItem.Key);
                map.Status = 0;
                // Cell 1's Tag holds the service Id set in loadDorderelMappingEntries.
                map.Leistungid = (int)lvDorderelMapping.SelectedItems[0].SubItems[1].Tag;

                // ComboValue.Value is the count itself, as filled in the double-click handler: 0
                // up to the number of units.
                map.Maxanzahl = ((ComboValue)this.cbDorderelOtaZuordnungMaxAnzahl.SelectedItem).Value;

                ob.save(map);

                // Passes the saved mapping's Id, the constant OTA_TP_ENDE and the user to
                // createBelegungen right after the save.
                new OtaBelegungBean(m_db).createBelegungen(map.Id, Constants.OTA_TP_ENDE, m_f.m_userinfo.Id);

                // The row is updated in place instead of reloading the list.
                lvDorderelMapping.SelectedItems[0].SubItems[2].Text = ((ComboValue)this.cbDorderelOtaZuordnungMaxAnzahl.SelectedItem).Bezeichnung;
                this.cbDorderelOtaZuordnungMaxAnzahl.Text = "";

                this.setInvisibleDorderelMapping();
           }
        }

        /// <summary>
        /// Deletes the Dorderel mapping of the selected service and clears its count cell. It reads
        /// the first selected row without checking the count, so a row must be selected while the
        /// button is visible. If no mapping exists, nothing changes and the editors stay visible.
        /// </summary>
        private void btnDorderelMappingDelete_Click(object sender, EventArgs e)
        {
            LeistungStruct leistung = (LeistungStruct)lvDorderelMapping.SelectedItems[0].Tag;

            OtaMappingBean ob = new OtaMappingBean(this.m_db);
            OtaMappingStruct map = new OtaMappingStruct();

            map = ob.getMapping("Dorderel", leistung.Nummer);
            if (map != null)
            {
                ob.delete(map.Id);
                lvDorderelMapping.SelectedItems[0].SubItems[2].Text = "";
                this.setInvisibleDorderelMapping();
            }

        }

        /// <summary>
        /// Hides the count combo and both buttons; the combo's items are left in place and rebuilt
        /// on the next double-click.
        /// </summary>
        private void setInvisibleDorderelMapping()
        {
            this.btnDorderelMappingDelete.Visible = false;
            this.btnDorderelMappingSave.Visible = false;

            this.cbDorderelOtaZuordnungMaxAnzahl.Visible = false;
        }

        /// <summary>
        /// Opens the count editor over the clicked service row. The combo offers every count from
        /// the service's unit count down to 0.
        /// </summary>
        private void lvDorderelMapping_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo htI = this.lvDorderelMapping.HitTest(e.X, e.Y);
            if (htI.Item == null)
            {
                return;
            }
            if (htI.SubItem == null)
            {
                return;
            }

            int width = 0;
            int left = 0;
            System.Windows.Forms.ListViewItem.ListViewSubItem lvsi = null;

            this.cbDorderelOtaZuordnungMaxAnzahl.Items.Clear();
            // SubItems[1].Tag holds the service Id set in loadDorderelMappingEntries, and the cast
            // needs a boxed int there.
            List<LeistungseinheitStruct> einheiten = new LeistungseinheitBean(m_db).getEinheiten((int)htI.Item.SubItems[1].Tag);
            // Counts down and includes 0, so three units give the choices 3, 2, 1 and 0, with
            // Count + 1 entries in all. A service with no units offers only 0.
            for (int i = einheiten.Count; i >= 0; i--)
            {
                this.cbDorderelOtaZuordnungMaxAnzahl.Items.Add(new ComboValue(string.Format("{0}", i), i));
            }
            
            
            width = this.cbDorderelOtaZuordnungMaxAnzahl.Width;
            lvsi = htI.Item.SubItems[2];
            left = lvsi.Bounds.Left + 2;
            this.cbDorderelOtaZuordnungMaxAnzahl.SetBounds(left + this.lvDorderelMapping.Left, lvsi.Bounds.Top + this.lvDorderelMapping.Top, width, lvsi.Bounds.Height);
            // The combo starts with the current count text, or empty when the service is unmapped.
            this.cbDorderelOtaZuordnungMaxAnzahl.Text = lvsi.Text;
            this.cbDorderelOtaZuordnungMaxAnzahl.Show();


            width = this.btnDorderelMappingSave.Width;
            lvsi = htI.Item.SubItems[3];
            left = lvsi.Bounds.Left + 4;
            this.btnDorderelMappingSave.SetBounds(left + this.lvDorderelMapping.Left, lvsi.Bounds.Top + this.lvDorderelMapping.Top, width, lvsi.Bounds.Height + 2);
            this.btnDorderelMappingSave.Show();


            // Rows from loadDorderelMappingEntries always carry their service in Tag, so the delete
            // button shows for each of them.
            if (htI.Item.Tag != null)
            {
                width = this.btnDorderelMappingDelete.Width;
                lvsi = htI.Item.SubItems[4];
                left = lvsi.Bounds.Left + 4;
                this.btnDorderelMappingDelete.SetBounds(left + this.lvDorderelMapping.Left, lvsi.Bounds.Top + this.lvDorderelMapping.Top, width, lvsi.Bounds.Height + 2);
                this.btnDorderelMappingDelete.Show();
            }
        }

        /// <summary>
        /// Saves a rate mapping that links the rate name typed in tbDorderelOtaRatebez to a lodging
        /// and a price group. The mapping is looked up by that typed name, so a changed name finds
        /// or creates a different mapping and the row's earlier one is not touched here. Cells and
        /// editors change only when save returns true.
        /// </summary>
        private void btnDorderelMappingLSave_Click(object sender, EventArgs e)
        {
            if (this.cbDorderelOtaLAuswahl.SelectedItem != null && this.cbDorderelOtaPAuswahl.SelectedItem != null && this.lvDorderelMappingLogies.SelectedItems.Count > 0)
            {

                OtaMappingLogiesStruct map = new OtaMappingLogiesStruct();
                map = this.m_otaMappingLogies.getMapping("Dorderel", String.Format("{0}", this.tbDorderelOtaRatebez.Text));

                if (map == null)
                {
                    map = new OtaMappingLogiesStruct();
                    map.Id = 0;

                }

                // The typed name becomes ExtId, the key getMapping uses, and the text shown in
                // cell 0.
                map.ExtId = this.tbDorderelOtaRatebez.Text;
                map.ExtSystem = "Dorderel";
                map.Lastchange = System.DateTime.Now;
                map.Lastchangeuserid = this.m_f.m_userinfo.Id;
                map.MandantId = int.Parse(this.bbMandanten.SelectedItem.Key);
                map.Status = 0;
                // LogieId and Preisegruppeid come from the Value of the chosen ComboValue entries.
                map.LogieId = ((ComboValue)this.cbDorderelOtaLAuswahl.SelectedItem).Value;
                map.Preisegruppeid = ((ComboValue)this.cbDorderelOtaPAuswahl.SelectedItem).Value;

                if (this.m_otaMappingLogies.save(map) == true)
                {
                    this.lvDorderelMappingLogies.SelectedItems[0].SubItems[0].Text = this.tbDorderelOtaRatebez.Text;
                    this.lvDorderelMappingLogies.SelectedItems[0].SubItems[1].Text = ((ComboValue)this.cbDorderelOtaLAuswahl.SelectedItem).Bezeichnung;
                    this.lvDorderelMappingLogies.SelectedItems[0].SubItems[2].Text = ((ComboValue)this.cbDorderelOtaPAuswahl.SelectedItem).Bezeichnung;
                    
                    this.cbDorderelOtaLAuswahl.Text = "";
                    this.setInvisibleDorderelMappingLogies();
                }
            }
        }

        /// <summary>
        /// Deletes the mapping named by the selected row's text and blanks the row. If no mapping
        /// has that name, as with an unsaved "&lt;Neu&gt;" row, the list is reloaded instead, which
        /// drops unsaved new rows. The editors are hidden in either case.
        /// </summary>
        private void btnDorderelMappingLDelete_Click(object sender, EventArgs e)
        {
            if (this.lvDorderelMappingLogies.SelectedItems.Count > 0)
            {
                OtaMappingLogiesStruct map = new OtaMappingLogiesStruct();
                map = this.m_otaMappingLogies.getMapping("Dorderel", String.Format("{0}", this.lvDorderelMappingLogies.SelectedItems[0].Text));
                if (map != null)
                {
                    m_otaMappingLogies.delete(map.Id);
                    this.lvDorderelMappingLogies.SelectedItems[0].SubItems[0].Text = "";
                    this.lvDorderelMappingLogies.SelectedItems[0].SubItems[1].Text = "";
                    this.lvDorderelMappingLogies.SelectedItems[0].SubItems[2].Text = "";
                }
                else {
                    this.loadDorderelMappingLogiesEntries();
                }
                this.setInvisibleDorderelMappingLogies();
            }
        }

        /// <summary>
        /// Hides the rate editors and clears the rate name, so a following save cannot reuse a
        /// stale name.
        /// </summary>
        private void setInvisibleDorderelMappingLogies()
        {
            this.btnDorderelMappingLDelete.Visible = false;
            this.btnDorderelMappingLSave.Visible = false;
            
            this.cbDorderelOtaLAuswahl.Visible = false;
            this.cbDorderelOtaPAuswahl.Visible = false;
            this.tbDorderelOtaRatebez.Visible = false;
            this.tbDorderelOtaRatebez.Text = "";
        }
        /// <summary>
        /// Places the rate-name box, the lodging combo, the price-group combo and the save button
        /// over cells 0 to 3 of the clicked row, and the delete button over cell 4. Each control is
        /// focused in turn, so the price-group combo ends up with focus.
        /// </summary>
        private void lvDorderelMappingLogies_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo htI = this.lvDorderelMappingLogies.HitTest(e.X, e.Y);
            if (htI.Item == null)
            {
                return;
            }
            if (htI.SubItem == null)
            {
                return;
            }

            int width = 0;
            int left = 0;
            System.Windows.Forms.ListViewItem.ListViewSubItem lvsi = null;

            width = this.tbDorderelOtaRatebez.Width;
            lvsi = htI.Item.SubItems[0];
            left = lvsi.Bounds.Left + 2;
            this.tbDorderelOtaRatebez.SetBounds(left + this.lvDorderelMappingLogies.Left, lvsi.Bounds.Top + this.lvDorderelMappingLogies.Top, width, lvsi.Bounds.Height);
            // Starts from the row text, which is "<Neu>" for a new row and is saved as the name
            // unless it is overwritten.
            this.tbDorderelOtaRatebez.Text = htI.Item.Text;
            this.tbDorderelOtaRatebez.Show();
            this.tbDorderelOtaRatebez.Focus();


            width = this.cbDorderelOtaLAuswahl.Width;
            lvsi = htI.Item.SubItems[1];
            left = lvsi.Bounds.Left + 2;
            this.cbDorderelOtaLAuswahl.SetBounds(left + this.lvDorderelMappingLogies.Left, lvsi.Bounds.Top + this.lvDorderelMappingLogies.Top, width, lvsi.Bounds.Height);
            this.cbDorderelOtaLAuswahl.Text = lvsi.Text;
            // Loaded rows hold the mapping Id here when the lodging name was found; rows whose
            // name lookup failed have no Tag and give 0.
            if (lvsi.Tag != null)
            {
                this.cbDorderelOtaLAuswahl.Tag = (int)lvsi.Tag;
            }
            else
            {
                this.cbDorderelOtaLAuswahl.Tag = 0;
            }
            this.cbDorderelOtaLAuswahl.Show();
            this.cbDorderelOtaLAuswahl.Focus();

            width = this.cbDorderelOtaPAuswahl.Width;
            lvsi = htI.Item.SubItems[2];
            left = lvsi.Bounds.Left + 2;
            this.cbDorderelOtaPAuswahl.SetBounds(left + this.lvDorderelMappingLogies.Left, lvsi.Bounds.Top + this.lvDorderelMappingLogies.Top, width, lvsi.Bounds.Height);
            this.cbDorderelOtaPAuswahl.Text = lvsi.Text;
            // Same rule for the price-group cell: mapping Id when found, 0 otherwise.
            if (lvsi.Tag != null)
            {
                this.cbDorderelOtaPAuswahl.Tag = (int)lvsi.Tag;
            }
            else
            {
                this.cbDorderelOtaPAuswahl.Tag = 0;
            }
            this.cbDorderelOtaPAuswahl.Show();
            this.cbDorderelOtaPAuswahl.Focus();
            
            
            width = this.btnDorderelMappingLSave.Width;
            lvsi = htI.Item.SubItems[3];
            left = lvsi.Bounds.Left + 4;
            this.btnDorderelMappingLSave.SetBounds(left + this.lvDorderelMappingLogies.Left, lvsi.Bounds.Top + this.lvDorderelMappingLogies.Top, width, lvsi.Bounds.Height + 2);
            this.btnDorderelMappingLSave.Show();


            // Rows from loadDorderelMappingLogiesEntries hold the mapping and new rows hold 0, so
            // every row in this list gets a delete button.
            if (htI.Item.Tag != null)
            {
                width = this.btnDorderelMappingLDelete.Width;
                lvsi = htI.Item.SubItems[4];
                left = lvsi.Bounds.Left + 4;
                this.btnDorderelMappingLDelete.SetBounds(left + this.lvDorderelMappingLogies.Left, lvsi.Bounds.Top + this.lvDorderelMappingLogies.Top, width, lvsi.Bounds.Height + 2);
                this.btnDorderelMappingLDelete.Show();
            }

        }

        /// <summary>
        /// Inserts an empty rate row at the top, with Tag 0 and cell names "0" to "4", ready for a
        /// double-click. Nothing is stored until the save button succeeds.
        /// </summary>
        private void tsbtnOtaDorderelMappingLNeu_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ListViewItem lvi;
            System.Windows.Forms.ListViewItem.ListViewSubItem lvsi = null;

            lvi = new System.Windows.Forms.ListViewItem();
            lvi.Name = "0";
            lvi.Tag = 0;
            lvi.Text = "<Neu>";

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Name = "1";
            lvsi.Text = "";
            lvsi.Tag = 0;
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Name = "2";
            lvsi.Text = "";
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Name = "3";
            lvsi.Text = "";
            lvsi.Tag = 0;
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Name = "4";
            lvsi.Text = "";
            lvsi.Tag = 0;
            lvi.SubItems.Add(lvsi);


            this.lvDorderelMappingLogies.Items.Insert(0,lvi);
        }

        /// <summary>
        /// Rebuilds the rate list from all "Dorderel" rate mappings. The row shows ExtId and keeps
        /// the mapping as its Tag. Cells 1 and 2 show the lodging and price-group names, with the
        /// mapping Id in their Tag, and cells 3 and 4 are blank button slots.
        /// </summary>
        private void loadDorderelMappingLogiesEntries()
        {

            this.lvDorderelMappingLogies.Items.Clear();

            System.Windows.Forms.ListViewItem lvi = null;
            System.Windows.Forms.ListViewItem.ListViewSubItem lvsi = null;
            foreach (OtaMappingLogiesStruct entry in this.m_otaMappingLogies.getList("Dorderel"))
            {
                lvi = new System.Windows.Forms.ListViewItem();
                lvi.Text = String.Format("{0}", entry.ExtId);
                lvi.Tag = entry;

                lvsi = new System.Windows.Forms.ListViewItem.ListViewSubItem();
                // When the lodging lookup returns null, a fresh untagged empty cell is added
                // instead, so the column count stays at five.
                LogieStruct logis = m_logie.getLogie(entry.LogieId);
                lvsi.Tag = entry.Id;
                if (logis != null)
                {
                    lvsi.Text = logis.Bezeichnung;
                    lvi.SubItems.Add(lvsi);
                }
                else
                {
                    lvsi = new System.Windows.Forms.ListViewItem.ListViewSubItem();
                    lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);

                }

                lvsi = new System.Windows.Forms.ListViewItem.ListViewSubItem();
                // The price group follows the same rule: a blank untagged cell when getGruppe
                // returns null.
                PreisgruppeStruct preis = this.m_preisgruppe.getGruppe(entry.Preisegruppeid);
                lvsi.Tag = entry.Id;
                if (preis != null)
                {
                    lvsi.Text = preis.Bezeichnung;
                    lvi.SubItems.Add(lvsi);
                }
                else
                {
                    lvsi = new System.Windows.Forms.ListViewItem.ListViewSubItem();
                    lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);
                }


                lvsi = new System.Windows.Forms.ListViewItem.ListViewSubItem();
                lvsi.Text = "";
                lvi.SubItems.Add(lvsi);

                lvsi = new System.Windows.Forms.ListViewItem.ListViewSubItem();
                lvsi.Text = "";
                lvi.SubItems.Add(lvsi);

                this.lvDorderelMappingLogies.Items.Add(lvi);
            }
        }


        /**
   * 
   *  TSE Support
   */

        private void btnKonfigAnlegen_Click(object sender, EventArgs e)
        {
            /**
           * Speichern der Daten in DB
           */
            try
            {
                // Writes the entered PINs, PUK and credential to the stick at the given drive
                // letter. It then stores them per client and stick serial number and, when this
                // machine runs the "tse" module, restarts the TSE services. Every exception ends
                // in one error message.
                TSEHandler tse = null;

                // The serial is read from the drive letter plus ":", e.g. "E" becomes "E:", and
                // shown in the label that later steps use as the key.
                this.labelUSBSerNr.Text = Util.getUSBSerialNr(tbLaufwerkbuchstabe.Text + ":");

                if (this.listTTD.Count > 0)
                {
                    // listTTD is keyed by stick serial; a handler found here means a configuration
                    // for this stick is already known.
                    tse = listTTD[this.labelUSBSerNr.Text];
                }
                if (tse == null)
                {

                    // A new handler takes only the first character of the drive letter box.
                    tse = new TSEHandler(this.tbLaufwerkbuchstabe.Text.Substring(0, 1).ToCharArray()[0], "");
                }
                else
                {
                    // The default button is No, and choosing it leaves both the stick and the
                    // stored settings unchanged.
                    if (MessageBox.Show("Achtung, zu diesem Stick wurde bereits eine Konfiguration gespeichert! Wollen Sie die Konfiguration wirklich überschreiben?", "Konfiguration bereits vorhanden", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                }

                // These calls run before the database save, so a failure here shows the error and
                // nothing is stored.
                tse.setAdminPIN(this.tbAdminPIN.Text);
                tse.setAdminPUK(this.tbAdminPUK.Text);
                tse.setCredential(this.tbCredential.Text);
                tse.setTimePIN(this.tbTimePIN.Text);
                tse.setTime();

                TSESettingsBean ob = this.m_tseSettBean;
                TSESettingsStruct tseSett;

                // find returns 0 when the client has no settings for this serial; a new record is
                // then started with Id 0.
                int id = ob.find(int.Parse(this.bbMandanten.SelectedItem.Key), this.labelUSBSerNr.Text);
                if (id == 0)
                {
                    tseSett = new TSESettingsStruct();
                    tseSett.Id = 0;
                    tseSett.USBSerNr = labelUSBSerNr.Text;
                    tseSett.MandantId = int.Parse(this.bbMandanten.SelectedItem.Key);
                }
                else
                {
                    tseSett = ob.get(id);
                }

                tseSett.Credential = this.tbCredential.Text;
                tseSett.AbDatum = System.DateTime.Now;
                tseSett.AdminPIN = this.tbAdminPIN.Text;
                tseSett.AdminPUK = this.tbAdminPUK.Text;
                tseSett.ClientId = this.tbClient.Text;
                tseSett.TimePIN = this.tbTimePIN.Text;
                tseSett.Laufwerk = this.tbLaufwerkbuchstabe.Text;
                try
                {
                    tseSett.IPPort = int.Parse(this.tbIPPort.Text);
                }
                catch (FormatException fe)
                {
                    // A port that is not a number is stored as 2011.
                    tseSett.IPPort = 2011;
                }


                ob.save(tseSett);


                // Services are (re)started only if a "tse" module record exists and its IP address
                // equals this machine's address.
                ModulWorkerStruct mod = new ModulWorkerBean(this.m_db).getModul("tse");
                if (mod != null)
                {
                    if (mod.IPAdresse.Equals(Util.getIP()))
                    {
                        // TSE ON und auf diesem Rechner soll er laufen.
                        List<TSESettingsStruct> result = new TSESettingsBean(this.m_db).getAll();
                        Hashtable ports = new Hashtable();
                        foreach (TSESettingsStruct s in result)
                        {
                            // Only settings whose drive currently reports the stored serial are
                            // started, so sticks that are not plugged in are skipped.
                            string serNr = Util.getUSBSerialNr("" + s.Laufwerk + ":");
                            if (s.USBSerNr.Equals(serNr))
                            {
                                // The first setting seen for a port gets the service. A later
                                // setting on the same port with another serial only raises the
                                // error message below.
                                if (!ports.ContainsKey(s.IPPort))
                                {



                                    char laufwerk = s.Laufwerk[0];
                                    if (!this.m_f.listTSE.ContainsKey(s.USBSerNr))
                                    {
                                        // The log directory is the data path plus "tselog", with a
                                        // backslash added only when missing, e.g. "C:\data" gives
                                        // "C:\data\tselog". An existing service for the same
                                        // serial is replaced.
                                        this.m_f.listTSE.Add(s.USBSerNr, new TSEService(laufwerk, this.m_f.settings.einst.data + ((this.m_f.settings.einst.data.EndsWith("\\") == true) ? "" : "\\") + "tselog", s.TimePIN, s.IPPort));

                                    }
                                    else
                                    {
                                        this.m_f.listTSE[s.USBSerNr] = new TSEService(laufwerk, this.m_f.settings.einst.data + ((this.m_f.settings.einst.data.EndsWith("\\") == true) ? "" : "\\") + "tselog", s.TimePIN, s.IPPort);

                                    }


                                    if (!ports.ContainsKey(s.IPPort))
                                    {
                                        // Records which serial owns the port, for the duplicate
                                        // check in the else branch.
                                        ports.Add(s.IPPort, s.USBSerNr);
                                    }
                                    else
                                    {
                                        ports[s.IPPort] = s.USBSerNr;
                                    }
                                }
                                else
                                {
                                    if (!((string)ports[s.IPPort]).Equals(s.USBSerNr))
                                    {
                                        MessageBox.Show("Fehlerhafte TSE-Konfiguration, IP-Port wurde doppelt vergeben! Mindestens ein TSE-Service wurde nicht gestartet!","Fehler",MessageBoxButtons.OK,MessageBoxIcon.Error);
                                       
                                    }
                                }
                            }
                        }
                    }
                }
                // Reloads the configuration view and status after the save, whether or not
                // services were restarted.
                this.getTSEConfig();
                this.workOnStatus();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler: " + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /**
         * 
         * Ende TSE Support
         */

        private void btnSaveDirs21Credentials_Click(object sender, EventArgs e)
        {
            // Disabled while saving, as with the Dorderel login. Re-enabled in finally on every path.
            this.btnSaveDirs21Credentials.Enabled = false;
            try
            {

                // Existing Dirs21 login of the selected client, or a new record with Id 0.
                OtaLoginDirs21Struct otaLogon = this.m_otaLoginDirs21.getOtaLoginOnMandantid(int.Parse(this.bbMandanten.SelectedItem.Key));
                if (otaLogon == null)
                {
                    otaLogon = new OtaLoginDirs21Struct();
                    otaLogon.Id = 0;
                }
                try
                {
                    // A property id that is not a number shows its own message and returns;
                    // finally still re-enables the button.
                    otaLogon.PropertyId = int.Parse(this.tbPropertyId.Text);
                }
                catch (Exception)
                {
                    MessageBox.Show("Property Id muss nummerisch sein!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                otaLogon.PropertyPasswort = this.tbPropertyPasswort.Text;
                otaLogon.MandantId = int.Parse(this.bbMandanten.SelectedItem.Key);
                otaLogon.Lastchange = System.DateTime.Now;
                otaLogon.Lastchangeuserid = this.m_f.m_userinfo.Id;
                otaLogon.Status = 0;

                this.m_otaLoginDirs21.save(otaLogon);

                // As with Dorderel, saving the login deletes every Dirs21 service mapping before the
                // four lists reload.
                foreach (OtaMappingStruct map in m_otaMapping.getList("Dirs21"))
                {
                    m_otaMapping.delete(map.Id);
                }
                this.loadDirs21MappingEntries();
                this.loadDirs21MappingLogiesEntries();
                // Four lists reload after the mappings are deleted, so the service list shows no
                // counts.
                this.loadDirs21MappingServiceEntries();
                this.loadDirs21MappingAlterEntries();
            }
            catch (FormatException)
            {
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                this.btnSaveDirs21Credentials.Enabled = true;
            }
        }

        /// <summary>
        /// Fetches the room categories from Dirs21 with the property id and password in the text
        /// boxes, and shows each one with its current service mapping. Any exception, such as an
        /// empty property id or a failing request, is swallowed and leaves the list empty or partly
        /// filled.
        /// </summary>
        private void loadDirs21MappingEntries()
        {
            this.lvDirs21Mapping.Items.Clear();
            try
            {
                OTADirs21.OtaDirs21LoginStruct login = new OTADirs21.OtaDirs21LoginStruct();
                login.propertyPassword = this.tbPropertyPasswort.Text;
                login.propertyID = int.Parse(this.tbPropertyId.Text);

                List<OTADirs21.OtaDirs21LeistungenStruct> kategorien = new OTADirs21.OtaDirs21Interface(login, 10000).getKategorien();

                System.Windows.Forms.ListViewItem lvi = null;
                System.Windows.Forms.ListViewItem.ListViewSubItem lvsi = null;
                foreach (OTADirs21.OtaDirs21LeistungenStruct entry in kategorien)
                {
                    lvi = new System.Windows.Forms.ListViewItem();
                    // Row text combines name and id, e.g. "Double (12)". The row Tag keeps the
                    // category for later handlers.
                    lvi.Text = String.Format("{0} ({1})", entry.Bezeichnung, entry.id);
                    lvi.Tag = entry;

                    // Mappings are keyed by the category id as a string under the "Dirs21" system.
                    OtaMappingStruct map = this.m_otaMapping.getMapping("Dirs21", entry.id.ToString());
                    if (map != null)
                    {
                        lvsi = new System.Windows.Forms.ListViewItem.ListViewSubItem();
                        LeistungStruct leistung = m_leistungen.getLeistung(map.Leistungid);
                        // Cell 1 shows the mapped service name and holds the mapping Id in its
                        // Tag. If the service is missing, an untagged blank cell takes its place.
                        lvsi.Tag = map.Id;
                        if (leistung != null)
                        {
                            lvsi.Text = leistung.Bezeichnung;
                            lvi.SubItems.Add(lvsi);
                        }
                        else
                        {
                            lvsi = new System.Windows.Forms.ListViewItem.ListViewSubItem();
                            lvsi.Text = "";
                            lvi.SubItems.Add(lvsi);
                        }

                        lvsi = new System.Windows.Forms.ListViewItem.ListViewSubItem();
                        lvsi.Text = String.Format("{0}", map.Maxanzahl);
                        lvi.SubItems.Add(lvsi);
                    }
                    else
                    {
                        // Unmapped categories get two blank cells, so every row has five cells
                        // like the mapped ones.
                        lvsi = new System.Windows.Forms.ListViewItem.ListViewSubItem();
                        lvsi.Text = "";
                        lvi.SubItems.Add(lvsi);

                        lvsi = new System.Windows.Forms.ListViewItem.ListViewSubItem();
                        lvsi.Text = "";
                        lvi.SubItems.Add(lvsi);
                    }

                    lvsi = new System.Windows.Forms.ListViewItem.ListViewSubItem();
                    lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);

                    lvsi = new System.Windows.Forms.ListViewItem.ListViewSubItem();
                    lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);

                    this.lvDirs21Mapping.Items.Add(lvi);
                }
            }
            catch (Exception)
            {

            }
        }

    }
}
