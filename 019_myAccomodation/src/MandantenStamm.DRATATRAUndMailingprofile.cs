/*
 * Edits, for the tenant chosen in bbMandanten, how DRATATRA rooms, rate plans and extras map to
 * local services, board types, price groups and additional services, and also manages mailing
 * profiles and a weekly transfer schedule. loadOtaDRATATRALoginDaten copies the stored login into
 * the DRATATRA text boxes and then calls the loaders, which build a login struct from those same
 * boxes, fetch records remotely and fill one list row per record with the record in the row's Tag.
 * A double-click places hidden combo boxes and buttons over a row's cells. The save and delete
 * handlers then take the record from the selected row, look up its mapping under the system key
 * "DRATATRA" and the record's id, write or remove it, update the cell text and hide the editors.
 * Mailing profiles share the field m_dCurrentMailingProfil, where 0 means a profile not yet saved,
 * and the transfer handlers read the record id from the Tag of their buttons.
 */
using AccomodLicense;
using Aga.Controls.Tree.NodeControls;
using DatabaseHandling;
using OTAHNS;
using OTABelvoRio;
using OTADorderel;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Net.Mime;
using System.Windows.Forms;

namespace myAccomodation
{
	public partial class MandantenStamm : System.Windows.Forms.Form
	{

        #region Mappings DRATATRA 

        
        /// <summary>
        /// Fills the rate plan list with one row per rate plan fetched from DRATATRA, using the
        /// login values currently in the text boxes, so those boxes must be filled first. Each row
        /// gets five cells: name with id, board type, price group and two blank cells, matching
        /// lvDRATATRAMappingLogies_MouseDoubleClick, which indexes SubItems 1 to 4.
        /// </summary>
        private void loadDRATATRAMappingLogiesEntries()
        {
            // Clearing first means a repeated call replaces the rows instead of appending to them.
            lvDRATATRAMappingLogies.Items.Clear();
            OTAHNS.OtaDRATATRALoginStruct lhns = new OTAHNS.OtaDRATATRALoginStruct();
            lhns.AgentDutyCode = tbDRATATRAAgentDutyCode.Text;
            lhns.AgentSine = tbDRATATRAAgentSine.Text;
            lhns.HotelCode = tbDRATATRAHotelcode.Text;
            lhns.RequestorID = tbDRATATRARequestorId.Text;
            lhns.RequestorName = tbDRATATRARequestorName.Text;
            lhns.RequestorPassword = tbDRATATRARequestorPwd.Text;

            OTAHNS.OtaDRATATRAInterface lhnsitf = new OTAHNS.OtaDRATATRAInterface(lhns, 10000);
            // The foreach below needs a non-null list from getRoomRates.
            List<OTAHNS.OtaDRATATRARoomRateStruct> ret2 = lhnsitf.getRoomRates();
            ListViewItem lvi = null;
            ListViewItem.ListViewSubItem lvsi = null;

            foreach (OTAHNS.OtaDRATATRARoomRateStruct ohs in ret2)
            {
                lvi = new ListViewItem();
                lvi.Text = string.Format("{0} ({1})", ohs.RatePlanName, ohs.RatePlanID);
                // The rate plan record is kept in the Tag so the save and delete handlers can read
                // its RatePlanID from the selected row.
                lvi.Tag= ohs;

                // The rate plan is looked up by its id under the system key "DRATATRA". A hit fills the
                // board type and price group columns with the mapping id in their Tag, and a miss
                // leaves both blank.
                OtaMappingLogiesStruct m = this.m_otaMappingLogies.getMapping("DRATATRA", ohs.RatePlanID);
                if (m != null)
                {
                    lvsi = new ListViewItem.ListViewSubItem();
                    LogieStruct log = this.m_logie.getLogie(m.LogieId);
                    lvsi.Tag = m.Id;
                    // The mapping id stays in the cell's Tag only when the board type is found;
                    // otherwise the cell is replaced by a fresh blank one without a Tag, and the
                    // double-click handler then sets the combo box Tag to 0.
                    if (log != null)
                    {
                        lvsi.Text = log.Bezeichnung;
                        lvi.SubItems.Add(lvsi);
                    }
                    else
                    {
                        lvsi = new ListViewItem.ListViewSubItem();
                        lvsi.Text = "";
                        lvi.SubItems.Add(lvsi);
                    }
                    lvsi = new ListViewItem.ListViewSubItem();
                    // The price group cell follows the same rule: its Tag holds the mapping id
                    // only when the group is found.
                    PreisgruppeStruct pg = this.m_preisgruppe.getGruppe(m.Preisegruppeid);
                    lvsi.Tag = m.Id;
                    if (pg != null)
                    {
                        lvsi.Text = pg.Bezeichnung;
                        lvi.SubItems.Add(lvsi);
                    }
                    else
                    {
                        lvsi = new ListViewItem.ListViewSubItem();
                        lvsi.Text = "";
                        lvi.SubItems.Add(lvsi);
                    }


                }
                else
                {
                    // Without a mapping, two blank cells keep the column positions the same as in
                    // the mapped case.
                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);

                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);

                }
                // These two blank cells are where the double-click handler places the save button
                // (index 3) and the delete button (index 4).
                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = "";
                lvi.SubItems.Add(lvsi);

                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = "";
                lvi.SubItems.Add(lvsi);


                this.lvDRATATRAMappingLogies.Items.Add(lvi);
            }
        
        }


        /// <summary>
        /// Fills the extras list with one row per extra fetched from DRATATRA, built from the login
        /// values in the text boxes. Each row has six cells: title with id, price, charge type
        /// text, mapped additional service and two blank cells, which
        /// lvDRATATRAMappingServices_MouseDoubleClick uses at indices 3, 4 and 5.
        /// </summary>
        private void loadDRATATRAMappingServiceEntries()
        {
            lvDRATATRAMappingServices.Items.Clear();
            OTAHNS.OtaDRATATRALoginStruct lhns = new OTAHNS.OtaDRATATRALoginStruct();
            lhns.AgentDutyCode = tbDRATATRAAgentDutyCode.Text;
            lhns.AgentSine = tbDRATATRAAgentSine.Text;
            lhns.HotelCode = tbDRATATRAHotelcode.Text;
            lhns.RequestorID =tbDRATATRARequestorId.Text;
            lhns.RequestorName = tbDRATATRARequestorName.Text;
            lhns.RequestorPassword = tbDRATATRARequestorPwd.Text;

            OTAHNS.OtaDRATATRAInterface lhnsitf = new OTAHNS.OtaDRATATRAInterface(lhns, 10000);
            List<OTAHNS.OtaDRATATRAServicesStruct> ret = lhnsitf.getExtras();
            ListViewItem lvi = null;
            ListViewItem.ListViewSubItem lvsi = null;

            foreach (OTAHNS.OtaDRATATRAServicesStruct ohs in ret)
            {
                lvi = new ListViewItem();
                lvi.Text = string.Format("{0} ({1})", ohs.Title,ohs.Id);
                lvi.Tag = ohs;

                lvsi = new ListViewItem.ListViewSubItem();
                // The price is shown with two decimals in the current culture, e.g. 12.5 becomes
                // "12,50 €" under a German culture and "12.50 €" under an English one.
                lvsi.Text = string.Format("{0:0.00} €",ohs.Price);
                lvi.SubItems.Add(lvsi);

                lvsi = new ListViewItem.ListViewSubItem();
                // The type must not be null, as getHNSperKlartext calls Equals on it; e.g.
                // "PERDAY" shows as "pro Tag".
                lvsi.Text = string.Format("{0}",getHNSperKlartext(ohs.Type));
                lvi.SubItems.Add(lvsi);

                // The numeric id is turned into text for the lookup; the save and delete handlers
                // format it the same way, e.g. 42 becomes "42", so all three find the same
                // mapping.
                OtaMappingServicesStruct m = m_otaMappingServices.getMapping("DRATATRA",string.Format("{0}",ohs.Id));
                if (m != null)
                {
                    lvsi = new ListViewItem.ListViewSubItem();
                    ZusatzleistungenStruct zstr = m_zleistungen.getZusatzleistung(m.ZLeistungid);
                    lvsi.Tag = m.Id;


                    // As with board types, the Tag holds the mapping id only when the additional
                    // service exists; otherwise a blank cell without a Tag takes its place.
                    if (zstr != null)
                    {
                        lvsi.Text = zstr.Bezeichnung;
                        lvi.SubItems.Add(lvsi);
                    }
                    else
                    {
                        lvsi = new ListViewItem.ListViewSubItem();
                        lvsi.Text = "";
                        lvi.SubItems.Add(lvsi);
                    }
               
                }
                else
                {
                    // Without a mapping, one blank cell keeps index 3 in place.
                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);

                }
                // The blank cells at indices 4 and 5 hold the save and delete buttons.
                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = "";
                lvi.SubItems.Add(lvsi);

                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = "";
                lvi.SubItems.Add(lvsi);
                

                this.lvDRATATRAMappingServices.Items.Add(lvi);
            }

        }



        /// <summary>
        /// Turns an DRATATRA charge type into German display text. Matching is exact and case-sensitive,
        /// and an unknown code gives "?". The argument must not be null, because Equals is called
        /// on it. Several codes share the same text.
        /// </summary>
        private string getHNSperKlartext(string sVal)
        {
            string sret = "";

            if (sVal.Equals("BREAKFAST"))
            {
                sret = "Frühstück";
            }
            else if (sVal.Equals("NUMBEROF"))
            {
                sret = "pro Stück";
            }
            else if (sVal.Equals("PERSTAY"))
            {
                sret = "pro Aufenthalt";
            }
            else if (sVal.Equals("PERDAY"))
            {
                sret = "pro Tag";
            }
            else if (sVal.Equals("SELECTABLEUPTOOVERNIGHTSTAY"))
            {
                sret = "pro Übernachtung";
                
            }
            else if (sVal.Equals("SELECTABLEUPTOOVERNIGHTSTAYWITHWEEKDAYS"))
            {
                sret = "pro Übernachtung";

            }
            else if (sVal.Equals("SELECTABLEUPTOOVERNIGHTSTAYWITHWEEKDAYSADDDAY"))
            {
                sret = "pro Übernachtung";

            }
            else if (sVal.Equals("FREE"))
            {
                sret = "Kostenlos";

            }
            else if (sVal.Equals("CURRENCYVALUE"))
            {
                sret = "Tagepreis";

            }
            else if (sVal.Equals("PERSTAYANDBOOKONDEPARTUREDAY")) 
            {
                sret = "pro Aufenthalt";

            }
            else
            {
                sret = "?";

            }



            return sret;
        }

        /// <summary>
        /// Loads the stored DRATATRA login for the tenant chosen in bbMandanten into the text boxes
        /// and refreshes the three mapping lists from them.
        /// </summary>
        private void loadOtaDRATATRALoginDaten()
        {
            // DRATATRA data is loaded only when the licence includes the DRATATRA connection. Otherwise the
            // fields keep their previous contents.
            if (this.m_f.Lizenz.AnbindungDRATATRA == true)
            {
                // Every exception in this block is swallowed, including ones from parsing the
                // tenant key, from a missing selection and from the remote calls in the loaders,
                // so after a failure the lists may be only partly filled and no message is shown.
                try
                {
                    OtaLoginDRATATRAStruct l = this.m_otaLoginDRATATRA.getOtaLoginOnMandantid(int.Parse(bbMandanten.SelectedItem.Key));
                    if (l != null)
                    {
                        tbDRATATRAAgentDutyCode.Text = l.AgentDutyCode;
                        tbDRATATRAAgentSine.Text = l.AgentSine;
                        tbDRATATRAHotelcode.Text = l.HotelCode;
                        tbDRATATRARequestorId.Text = l.RequestorID;
                        tbDRATATRARequestorName.Text = l.RequestorName;
                        tbDRATATRARequestorPwd.Text = l.RequestorPassword;
                        // The text boxes are filled before the loaders run because each loader
                        // builds its login from these boxes, not from l.
                        loadDRATATRAMappingEntries();
                        loadDRATATRAMappingServiceEntries();
                        this.loadDRATATRAMappingLogiesEntries();
                    }
                    else
                    {
                        // Without stored login data the fields and all three lists are emptied, so
                        // nothing from an earlier load stays visible.
                        tbDRATATRAAgentDutyCode.Text = "";
                        tbDRATATRAAgentSine.Text = "";
                        tbDRATATRAHotelcode.Text = "";
                        tbDRATATRARequestorId.Text = "";
                        tbDRATATRARequestorName.Text = "";
                        tbDRATATRARequestorPwd.Text = "";
                        lvDRATATRAMapping.Items.Clear();
                        this.lvDRATATRAMappingLogies.Items.Clear();
                        lvDRATATRAMappingServices.Items.Clear();
                    }
                }
                catch (Exception)
                {

                }

            }
        }





        /// <summary>
        /// Opens inline editing on the room list: the service combo box goes over cell 1, the max
        /// count combo box over cell 2, the save button over cell 3 and, for rows with a record in
        /// Tag, the delete button over cell 4. Rows need at least five cells or the SubItems
        /// indexing throws.
        /// </summary>
        private void lvDRATATRAMapping_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Windows.Forms.ListViewHitTestInfo info = lvDRATATRAMapping.HitTest(e.X, e.Y);
            ListViewItem.ListViewSubItem lvsi = null;
            int width = 0;
            int left = 0;

            // A double-click outside any row or cell does nothing.
            if (info.Item == null) return;
            if (info.SubItem == null) return;

            width = this.cbDRATATRAOtaKatZuordnung.Width;
            lvsi = info.Item.SubItems[1];
            left = lvsi.Bounds.Left + 2;
            // Sub-item bounds are relative to the list, so the list's own Left and Top are added
            // to place the editor in the list's parent; e.g. a cell at Left 150 in a list at Left
            // 12 puts the combo box at 150 + 2 + 12 = 164. This assumes editor and list share a
            // parent.
            this.cbDRATATRAOtaKatZuordnung.SetBounds(left + lvDRATATRAMapping.Left,
                                           lvsi.Bounds.Top + lvDRATATRAMapping.Top,
                                           width, lvsi.Bounds.Height);
            this.cbDRATATRAOtaKatZuordnung.Text = lvsi.Text;
            // The cell Tag holds the mapping id when one is shown, and 0 marks an unmapped row.
            if (lvsi.Tag != null)
            {
                this.cbDRATATRAOtaKatZuordnung.Tag = (int)lvsi.Tag;
            }
            else
            {
                this.cbDRATATRAOtaKatZuordnung.Tag = 0;
            }
            this.cbDRATATRAOtaKatZuordnung.Show();
            this.cbDRATATRAOtaKatZuordnung.Focus();

            // Setting Text only shows the old count; the count choices are filled by
            // cbDRATATRAOtaKatZuordnung_SelectedIndexChanged once a service is picked.
            width = this.cbDRATATRAOtaZuordnungMaxAnzahl.Width;
            lvsi = info.Item.SubItems[2];
            left = lvsi.Bounds.Left + 2;
            this.cbDRATATRAOtaZuordnungMaxAnzahl.SetBounds(left + lvDRATATRAMapping.Left,
                                           lvsi.Bounds.Top + lvDRATATRAMapping.Top,
                                           width, lvsi.Bounds.Height);
            this.cbDRATATRAOtaZuordnungMaxAnzahl.Text = lvsi.Text;
            this.cbDRATATRAOtaZuordnungMaxAnzahl.Show();

            width = this.btnDRATATRAMappingSave.Width;
            lvsi = info.Item.SubItems[3];
            left = lvsi.Bounds.Left + 4;
            this.btnDRATATRAMappingSave.SetBounds(left + lvDRATATRAMapping.Left,
                                           lvsi.Bounds.Top + lvDRATATRAMapping.Top,
                                           width, lvsi.Bounds.Height + 2);
            this.btnDRATATRAMappingSave.Show();

            if (info.Item.Tag != null)
            {
                width = this.btnDRATATRAMappingDelete.Width;
                lvsi = info.Item.SubItems[4];
                left = lvsi.Bounds.Left + 4;
                this.btnDRATATRAMappingDelete.SetBounds(left + lvDRATATRAMapping.Left,
                                               lvsi.Bounds.Top + lvDRATATRAMapping.Top,
                                               width, lvsi.Bounds.Height + 2);
                this.btnDRATATRAMappingDelete.Show();

            }

        }

        /// <summary>
        /// Refills the max count choices for the chosen service with every count from the number of
        /// its units down to 0, e.g. three units give 3, 2, 1, 0 and no units give only 0.
        /// </summary>
        private void cbDRATATRAOtaKatZuordnung_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first drops the counts offered for the previously chosen service.
            this.cbDRATATRAOtaZuordnungMaxAnzahl.Items.Clear();
            // With no service chosen, e.g. after the box's text is emptied on a save, no count is
            // offered.
            if (cbDRATATRAOtaKatZuordnung.SelectedItem == null)
                return;
            LeistungseinheitBean lb = new LeistungseinheitBean(this.m_db);
            List<LeistungseinheitStruct> l = lb.getEinheiten(((ComboValue)cbDRATATRAOtaKatZuordnung.SelectedItem).Value);
            // The loop starts at l.Count, not l.Count - 1, so the number of units itself is the
            // highest choice.
            for (int i = l.Count; i >= 0; i--)
            {
                this.cbDRATATRAOtaZuordnungMaxAnzahl.Items.Add(
                    new ComboValue(string.Format("{0}", i), i));
            }

        }

        /// <summary>
        /// Saves the room mapping for the selected row from both combo boxes and then calls
        /// createBelegungen for it. It needs a max count choice and a selected row; the service
        /// combo box must also have a selection, as its SelectedItem is cast and read without a
        /// check.
        /// </summary>
        private void btnDRATATRAMappingSave_Click(object sender, EventArgs e)
        {
            if (cbDRATATRAOtaZuordnungMaxAnzahl.SelectedItem != null)
            {
                if (lvDRATATRAMapping.SelectedItems.Count > 0)
                {
                    OtaMappingBean ob = new OtaMappingBean(this.m_db);
                    OtaMappingStruct omp = new OtaMappingStruct();
                    // The row's Tag must hold an OtaDRATATRALeistungenStruct, or the cast throws.
                    OTAHNS.OtaDRATATRALeistungenStruct ohs = (OTAHNS.OtaDRATATRALeistungenStruct)lvDRATATRAMapping.SelectedItems[0].Tag;
                    // There is at most one mapping per room id for "DRATATRA". An existing one is
                    // updated in place, and Id 0 marks a new record for save.
                    omp = ob.getMapping("DRATATRA", ohs.RoomID);

                    if (omp == null)
                    {
                        omp = new OtaMappingStruct();
                        omp.Id = 0;
                    }

                    // All fields are rewritten, so an existing mapping takes the current
                    // description, type code, user and tenant, and ExtCount and Status are reset
                    // to 0.
                    omp.ExtBez = ohs.Bezeichnung;
                    omp.ExtCount = 0;
                    omp.ExtId = ohs.RoomID;
                    omp.ExtSystem = "DRATATRA";
                    omp.ExtTypeCode = ohs.TypCode;
                    omp.ExtTypeName = "";
                    omp.Lastchange = DateTime.Now;
                    omp.Lastchangeuserid = this.m_f.m_userinfo.Id;
                    omp.MandantId = int.Parse(bbMandanten.SelectedItem.Key);
                    omp.Status = 0;

                    omp.Leistungid = ((ComboValue)cbDRATATRAOtaKatZuordnung.SelectedItem).Value;
                    omp.Maxanzahl = ((ComboValue)cbDRATATRAOtaZuordnungMaxAnzahl.SelectedItem).Value;

                    ob.save(omp);
                    OtaBelegungBean obel = new OtaBelegungBean(this.m_db);
                    // createBelegungen gets omp.Id as it stands after save, together with
                    // Constants.OTA_TP_ENDE and the user id.
                    obel.createBelegungen(omp.Id, Constants.OTA_TP_ENDE, this.m_f.m_userinfo.Id);

                    // Only the cell texts change here; the cells' Tag values are left as they
                    // were.
                    lvDRATATRAMapping.SelectedItems[0].SubItems[1].Text = ((ComboValue)cbDRATATRAOtaKatZuordnung.SelectedItem).Bezeichnung;
                    lvDRATATRAMapping.SelectedItems[0].SubItems[2].Text = ((ComboValue)cbDRATATRAOtaZuordnungMaxAnzahl.SelectedItem).Bezeichnung;
                    this.cbDRATATRAOtaKatZuordnung.Text = "";
                    this.cbDRATATRAOtaZuordnungMaxAnzahl.Text = "";

                    setInvisibleDRATATRAMapping();
                }
            }
        }

        /// <summary>
        /// Deletes the room mapping of the selected row, if one exists, and blanks its service and
        /// count cells. A row must be selected and its Tag must hold an
        /// OtaDRATATRALeistungenStruct, otherwise the indexing or the cast throws.
        /// </summary>
        private void btnDRATATRAMappingDelete_Click(object sender, EventArgs e)
        {
            OtaMappingBean ob = new OtaMappingBean(this.m_db);
            OtaMappingStruct omp = new OtaMappingStruct();
            OTAHNS.OtaDRATATRALeistungenStruct ohs = (OTAHNS.OtaDRATATRALeistungenStruct)lvDRATATRAMapping.SelectedItems[0].Tag;
            omp = ob.getMapping("DRATATRA", ohs.RoomID);

            // When no mapping is stored nothing changes and the editors stay visible.
            if (omp != null)
            {
                ob.delete(omp.Id);
                lvDRATATRAMapping.SelectedItems[0].SubItems[1].Text = "";
                lvDRATATRAMapping.SelectedItems[0].SubItems[2].Text = "";

                setInvisibleDRATATRAMapping();
            }
        }


        /// <summary>
        /// Hides the room editors shown by lvDRATATRAMapping_MouseDoubleClick; the save and delete
        /// handlers call it when they finish.
        /// </summary>
        private void setInvisibleDRATATRAMapping()
        {
            btnDRATATRAMappingDelete.Visible = false;
            btnDRATATRAMappingSave.Visible = false;
            cbDRATATRAOtaKatZuordnung.Visible = false;
            cbDRATATRAOtaZuordnungMaxAnzahl.Visible = false;
        }

        /// <summary>
        /// Hides the extras editors; there is a single combo box here, as an extra maps to one
        /// additional service.
        /// </summary>
        private void setInvisibleDRATATRAMappingServices()
        {
            btnDRATATRAMappingZLDelete.Visible = false;
            btnDRATATRAMappingZLSave.Visible = false;
            cbDRATATRAOtaZLAuswahl.Visible = false;
        }

        /// <summary>
        /// Hides the rate plan editors, including both the board type and the price group combo
        /// boxes.
        /// </summary>
        private void setInvisibleDRATATRAMappingLogies()
        {
            btnDRATATRAMappingLDelete.Visible = false;
            btnDRATATRAMappingLSave.Visible = false;
            cbDRATATRAOtaLAuswahl.Visible = false;
            cbDRATATRAOtaPAuswahl.Visible = false;
        }



        /// <summary>
        /// Removes the extras mapping of the selected row and blanks cell 3. A row must be
        /// selected; if no mapping is stored nothing happens and the editors stay open.
        /// </summary>
        private void btnDRATATRAMappingZLDelete_Click(object sender, EventArgs e)
        {
            OtaMappingServicesStruct ozls = new OtaMappingServicesStruct();
            OTAHNS.OtaDRATATRAServicesStruct ohs = (OTAHNS.OtaDRATATRAServicesStruct)lvDRATATRAMappingServices.SelectedItems[0].Tag;
            ozls = m_otaMappingServices.getMapping("DRATATRA", string.Format("{0}",ohs.Id));

            if (ozls != null)
            {
                this.m_otaMappingServices.delete(ozls.Id);
                lvDRATATRAMappingServices.SelectedItems[0].SubItems[3].Text = "";

                setInvisibleDRATATRAMappingServices();
            }
        }

        /// <summary>
        /// Saves or updates the extras mapping for the selected row with the additional service
        /// chosen in cbDRATATRAOtaZLAuswahl; without a choice nothing happens. An existing mapping
        /// for the same id is reused, and a new one gets Id 0.
        /// </summary>
        private void btnDRATATRAMappingZLSave_Click(object sender, EventArgs e)
        {
            if (cbDRATATRAOtaZLAuswahl.SelectedItem != null)
            {
                OtaMappingServicesStruct ozls = new OtaMappingServicesStruct();
                OTAHNS.OtaDRATATRAServicesStruct ohs = (OTAHNS.OtaDRATATRAServicesStruct)lvDRATATRAMappingServices.SelectedItems[0].Tag;
                ozls = m_otaMappingServices.getMapping("DRATATRA", string.Format("{0}",ohs.Id));

                if (ozls == null)
                {
                    ozls = new OtaMappingServicesStruct();
                    ozls.Id = 0;
                }

                ozls.ExtBez = ohs.Title;
                ozls.ExtId = string.Format("{0}",ohs.Id);
                ozls.ExtSystem = "DRATATRA";
                // The raw charge type code is stored, not the German text shown in the list.
                ozls.ExtType = ohs.Type;
                ozls.Lastchange = DateTime.Now;
                ozls.Lastchangeuserid = this.m_f.m_userinfo.Id;
                ozls.MandantId = int.Parse(bbMandanten.SelectedItem.Key);
                ozls.Status = 0;
                ozls.ZLeistungid = ((ComboValue)cbDRATATRAOtaZLAuswahl.SelectedItem).Value;

                this.m_otaMappingServices.save(ozls);
                // Cell 3 shows the chosen name at once; its Tag keeps whatever value it had
                // before.
                lvDRATATRAMappingServices.SelectedItems[0].SubItems[3].Text = ((ComboValue)cbDRATATRAOtaZLAuswahl.SelectedItem).Bezeichnung;
                this.cbDRATATRAOtaZLAuswahl.Text = "";
                this.setInvisibleDRATATRAMappingServices();
            }
        }

        /// <summary>
        /// Places the extras editors: combo box over cell 3, save button over cell 4 and, when the
        /// row has a record in Tag, delete button over cell 5, matching the six cells built by
        /// loadDRATATRAMappingServiceEntries.
        /// </summary>
        private void  lvDRATATRAMappingServices_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.ListViewHitTestInfo info = lvDRATATRAMappingServices.HitTest(e.X, e.Y);
            ListViewItem.ListViewSubItem lvsi = null;
            int width = 0;
            int left = 0;

            if (info.Item == null) return;
            if (info.SubItem == null) return;

            width = this.cbDRATATRAOtaZLAuswahl.Width;
            lvsi = info.Item.SubItems[3];
            left = lvsi.Bounds.Left + 2;
            this.cbDRATATRAOtaZLAuswahl.SetBounds(left + lvDRATATRAMappingServices.Left,
                                           lvsi.Bounds.Top + lvDRATATRAMappingServices.Top,
                                           width, lvsi.Bounds.Height);
            this.cbDRATATRAOtaZLAuswahl.Text = lvsi.Text;
            // The combo box Tag receives the mapping id, or 0 when the cell shows no mapping.
            if (lvsi.Tag != null)
            {
                this.cbDRATATRAOtaZLAuswahl.Tag = (int)lvsi.Tag;
            }
            else
            {
                this.cbDRATATRAOtaZLAuswahl.Tag = 0;
            }
            this.cbDRATATRAOtaZLAuswahl.Show();
            this.cbDRATATRAOtaZLAuswahl.Focus();

            width = this.btnDRATATRAMappingZLSave.Width;
            lvsi = info.Item.SubItems[4];
            left = lvsi.Bounds.Left + 4;
            this.btnDRATATRAMappingZLSave.SetBounds(left + lvDRATATRAMappingServices.Left,
                                           lvsi.Bounds.Top + lvDRATATRAMappingServices.Top,
                                           width, lvsi.Bounds.Height + 2);
            this.btnDRATATRAMappingZLSave.Show();

            if (info.Item.Tag != null)
            {
                width = this.btnDRATATRAMappingZLDelete.Width;
                lvsi = info.Item.SubItems[5];
                left = lvsi.Bounds.Left + 4;
                this.btnDRATATRAMappingZLDelete.SetBounds(left + lvDRATATRAMappingServices.Left,
                                               lvsi.Bounds.Top + lvDRATATRAMappingServices.Top,
                                               width, lvsi.Bounds.Height + 2);
                this.btnDRATATRAMappingZLDelete.Show();

            }
        }



        /// <summary>
        /// Places the rate plan editors: board type combo box over cell 1, price group combo box
        /// over cell 2, save button over cell 3 and, when the row has a record in Tag, delete
        /// button over cell 4.
        /// </summary>
        private void lvDRATATRAMappingLogies_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.ListViewHitTestInfo info = lvDRATATRAMappingLogies.HitTest(e.X, e.Y);
            ListViewItem.ListViewSubItem lvsi = null;
            int width = 0;
            int left = 0;

            if (info.Item == null) return;
            if (info.SubItem == null) return;

            width = this.cbDRATATRAOtaLAuswahl.Width;
            lvsi = info.Item.SubItems[1];
            left = lvsi.Bounds.Left + 2;
            this.cbDRATATRAOtaLAuswahl.SetBounds(left + lvDRATATRAMappingLogies.Left,
                                           lvsi.Bounds.Top + lvDRATATRAMappingLogies.Top,
                                           width, lvsi.Bounds.Height);
            this.cbDRATATRAOtaLAuswahl.Text = lvsi.Text;
            if (lvsi.Tag != null)
            {
                this.cbDRATATRAOtaLAuswahl.Tag = (int)lvsi.Tag;
            }
            else
            {
                this.cbDRATATRAOtaLAuswahl.Tag = 0;
            }
            this.cbDRATATRAOtaLAuswahl.Show();
            this.cbDRATATRAOtaLAuswahl.Focus();

            width = this.cbDRATATRAOtaPAuswahl.Width;
            lvsi = info.Item.SubItems[2];
            left = lvsi.Bounds.Left + 2;
            this.cbDRATATRAOtaPAuswahl.SetBounds(left + lvDRATATRAMappingLogies.Left,
                                           lvsi.Bounds.Top + lvDRATATRAMappingLogies.Top,
                                           width, lvsi.Bounds.Height);
            this.cbDRATATRAOtaPAuswahl.Text = lvsi.Text;
            if (lvsi.Tag != null)
            {
                this.cbDRATATRAOtaPAuswahl.Tag = (int)lvsi.Tag;
            }
            else
            {
                this.cbDRATATRAOtaPAuswahl.Tag = 0;
            }
            this.cbDRATATRAOtaPAuswahl.Show();
            // Both combo boxes get Focus in turn, so focus ends on the price group box.
            this.cbDRATATRAOtaPAuswahl.Focus();


            width = this.btnDRATATRAMappingLSave.Width;
            lvsi = info.Item.SubItems[3];
            left = lvsi.Bounds.Left + 4;
            this.btnDRATATRAMappingLSave.SetBounds(left + lvDRATATRAMappingLogies.Left,
                                           lvsi.Bounds.Top + lvDRATATRAMappingLogies.Top,
                                           width, lvsi.Bounds.Height + 2);
            this.btnDRATATRAMappingLSave.Show();

            if (info.Item.Tag != null)
            {
                width = this.btnDRATATRAMappingLDelete.Width;
                lvsi = info.Item.SubItems[4];
                left = lvsi.Bounds.Left + 4;
                this.btnDRATATRAMappingLDelete.SetBounds(left + lvDRATATRAMappingLogies.Left,
                                               lvsi.Bounds.Top + lvDRATATRAMappingLogies.Top,
                                               width, lvsi.Bounds.Height + 2);
                this.btnDRATATRAMappingLDelete.Show();

            }
        }

        /// <summary>
        /// Saves or updates the rate plan mapping with the chosen board type and price group; the
        /// first selected row supplies the rate plan, and a new mapping gets Id 0.
        /// </summary>
        private void btnDRATATRAMappingLSave_Click(object sender, EventArgs e)
        {
            if (cbDRATATRAOtaLAuswahl.SelectedItem != null && cbDRATATRAOtaPAuswahl.SelectedItem != null)
            {
                OtaMappingLogiesStruct omls = new OtaMappingLogiesStruct();
                OTAHNS.OtaDRATATRARoomRateStruct ohs = (OTAHNS.OtaDRATATRARoomRateStruct)lvDRATATRAMappingLogies.SelectedItems[0].Tag;
                omls = m_otaMappingLogies.getMapping("DRATATRA", string.Format("{0}",ohs.RatePlanID));

                if (omls == null)
                {
                    omls = new OtaMappingLogiesStruct();
                    omls.Id = 0;
                }

                omls.ExtId = string.Format("{0}", ohs.RatePlanID);
                omls.ExtSystem = "DRATATRA";
                omls.Lastchange = DateTime.Now;
                omls.Lastchangeuserid = this.m_f.m_userinfo.Id;
                omls.MandantId = int.Parse(bbMandanten.SelectedItem.Key);
                omls.Status = 0;
                omls.LogieId = ((ComboValue)cbDRATATRAOtaLAuswahl.SelectedItem).Value;
                // Both combo boxes must have a selection. Both are checked above.
                omls.Preisegruppeid = ((ComboValue)cbDRATATRAOtaPAuswahl.SelectedItem).Value;

                this.m_otaMappingLogies.save(omls);
                // The cells show the new names at once, without another fetch from DRATATRA.
                lvDRATATRAMappingLogies.SelectedItems[0].SubItems[1].Text = ((ComboValue)cbDRATATRAOtaLAuswahl.SelectedItem).Bezeichnung;
                lvDRATATRAMappingLogies.SelectedItems[0].SubItems[2].Text = ((ComboValue)cbDRATATRAOtaPAuswahl.SelectedItem).Bezeichnung;
                // Only the board type box is emptied here; the price group box keeps its text
                // until the next double-click overwrites it.
                this.cbDRATATRAOtaLAuswahl.Text = "";

                this.setInvisibleDRATATRAMappingLogies();
            }
        }

        /// <summary>
        /// Removes the rate plan mapping of the selected row and blanks the board type and price
        /// group cells; nothing happens when none is stored. A row must be selected, otherwise
        /// indexing SelectedItems throws.
        /// </summary>
        private void btnDRATATRAMappingLDelete_Click(object sender, EventArgs e)
        {
            OtaMappingLogiesStruct omls = new OtaMappingLogiesStruct();
            OTAHNS.OtaDRATATRARoomRateStruct ohs = (OTAHNS.OtaDRATATRARoomRateStruct)lvDRATATRAMappingLogies.SelectedItems[0].Tag;
            omls = m_otaMappingLogies.getMapping("DRATATRA", string.Format("{0}", ohs.RatePlanID));

            if (omls != null)
            {
                this.m_otaMappingLogies.delete(omls.Id);
                lvDRATATRAMappingLogies.SelectedItems[0].SubItems[1].Text = "";
                lvDRATATRAMappingLogies.SelectedItems[0].SubItems[2].Text = "";
                
                this.setInvisibleDRATATRAMappingLogies();
            }
        }




        #endregion


        #region Mailingprofile

        /// <summary>
        /// Adds an empty action editor (action id 0) for the current profile to the flow panel. A
        /// profile must have been saved or loaded first, which m_dCurrentMailingProfil above 0
        /// shows.
        /// </summary>
        private void tsbtnNeueMailingprofilAktionAnlegen_Click(object sender, EventArgs e)
        {

            if (m_dCurrentMailingProfil > 0)
            {
                MailingprofilAktionItem mpai = new MailingprofilAktionItem(this, 0, this.m_dCurrentMailingProfil);
                flowMailingprofilaktionen.Controls.Add(mpai);

            }
            else
            {
                MessageBox.Show("Bitte zuerst ein Mailingprofil anlegen oder auswählen!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }


        }

        /// <summary>
        /// Starts a new profile: clears the fields, suggests port 25 and sets
        /// m_dCurrentMailingProfil to 0 so the next save creates a record. The action editors are
        /// removed, as they were created with the previous profile id; the sender and reply
        /// addresses are not cleared.
        /// </summary>
        private void tsbtnNeuesMailingprofil_Click(object sender, EventArgs e)
        {
            this.tbMailingprofilBezeichnung.Text = "";
            this.tbSmtpServer.Text = "";
            this.tbMailKennung.Text = "";
            this.tbMailPassword.Text = "";
            this.tbPort.Text = "25";
            tbMailingprofilBezeichnung.Focus();
            this.m_dCurrentMailingProfil = 0;
            this.flowMailingprofilaktionen.Controls.Clear();
        }

        /// <summary>
        /// lvMailingprofile_MouseClick sets the button's Tag to the profile id before showing it,
        /// and fillMailingProfile hides the button again once the list is rebuilt.
        /// </summary>
        private void btnMailingprofileLoeschen_Click(object sender, EventArgs e)
        {
            if ((int)btnMailingprofileLoeschen.Tag > 0)
            {
                this.m_mpb.delete((int)btnMailingprofileLoeschen.Tag);
                this.fillMailingProfile();
            }
        }

        /// <summary>
        /// Saves the profile from the form fields. Invalid addresses only raise warnings; the
        /// profile is still saved with them.
        /// </summary>
        private void btnMailingProfilBezSpeichern_Click(object sender, EventArgs e)
        {

            if (Util.checkEMailAddress(this.tbAbsenderEMail.Text) == false)
            {
                MessageBox.Show("Achtung, die Absender-EMailadresse scheint falsch zu sein!", "Warnung", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

            if (Util.checkEMailAddress(this.tbAntwortEMail.Text) == false)
            {
                MessageBox.Show("Achtung, die Antwort-EMailadresse scheint falsch zu sein!", "Warnung", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

            MailingprofilStruct ms = new MailingprofilStruct();
            ms.Id = this.m_dCurrentMailingProfil;
            ms.Bezeichnung = this.tbMailingprofilBezeichnung.Text;
            ms.SmtpServer = this.tbSmtpServer.Text;
            ms.SmtpKennung = this.tbMailKennung.Text;
            ms.SmtpPasswort = this.tbMailPassword.Text;
            // Only a FormatException falls back to port 25, e.g. an empty box or "abc".
            try
            {
                ms.SmtpPort = int.Parse(this.tbPort.Text);
            }
            catch (FormatException)
            {
                ms.SmtpPort = 25;
            }
            ms.Status = Constants.STATUS_GUELTIG;
            ms.LastChangeUserId = this.m_f.m_userinfo.Id;
            ms.LastChange = DateTime.Now;
            // The tenant comes from the main form here, while the DRATATRA and transfer records use the
            // tenant chosen in bbMandanten.
            ms.MandantId = this.m_f.getCurrentMandant();
            ms.AbsenderEMail = tbAbsenderEMail.Text;
            ms.AntwortEMail = tbAntwortEMail.Text;


            // After a successful save the id in ms becomes the current profile and the list is
            // rebuilt. fillMailingProfile also clears the action editors, so they show again only
            // after the profile is loaded.
            if (this.m_mpb.save(ms))
            {
                this.m_dCurrentMailingProfil = ms.Id;
                this.fillMailingProfile();
            }
            
        }


        /// <summary>
        /// Rebuilds the profile list for the tenant of the main form. Each row holds the profile id
        /// in Tag and one empty cell where lvMailingprofile_MouseClick places the delete button;
        /// the action editors are cleared and the delete button hidden, as no row is chosen in the
        /// new list.
        /// </summary>
        public void fillMailingProfile()
        {
            flowMailingprofilaktionen.Controls.Clear();
            btnMailingprofileLoeschen.Hide();
            lvMailingprofile.Items.Clear();
            List<MailingprofilStruct> l = m_mpb.getList(m_f.getCurrentMandant());
            ListViewItem lvi = null;
            ListViewItem.ListViewSubItem lvsi = null;

            foreach (MailingprofilStruct ms in l)
            {
                lvi = new ListViewItem();
                lvi.Text = ms.Bezeichnung;
                lvi.Tag = ms.Id;
                this.lvMailingprofile.Items.Add(lvi);
                lvsi = new ListViewItem.ListViewSubItem();
                lvi.SubItems.Add(lvsi);
            }

        }

        /// <summary>
        /// A click on a row loads that profile into the form and puts the delete button over the
        /// row's cell 1 with the profile id in its Tag. The row's Tag must be an int id, as set by
        /// fillMailingProfile.
        /// </summary>
        private void lvMailingprofile_MouseClick(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.ListViewHitTestInfo info = lvMailingprofile.HitTest(e.X, e.Y);

            if (info.Item == null) return;
            if (info.SubItem == null) return;

            loadMailingprofil((int)info.Item.Tag);
           
            ListViewItem.ListViewSubItem lvsi = null;
            int width = 0;
            int left = 0;

            width = this.btnMailingprofileLoeschen.Width;
            lvsi = info.Item.SubItems[1];
            left = lvsi.Bounds.Left + 2;
            this.btnMailingprofileLoeschen.SetBounds(left + lvMailingprofile.Left,
                                           lvsi.Bounds.Top + lvMailingprofile.Top,
                                           width, lvsi.Bounds.Height);
            this.btnMailingprofileLoeschen.Tag = (int)info.Item.Tag;
            this.btnMailingprofileLoeschen.Show();
        }

        /// <summary>
        /// Makes id the current profile and shows its settings and one editor per stored action.
        /// get must return a profile for this id, since ms is used without a null check.
        /// </summary>
        public void loadMailingprofil(int id)
        {
            this.m_dCurrentMailingProfil = id;

            MailingprofilStruct ms = this.m_mpb.get(id);
            tbMailingprofilBezeichnung.Text = ms.Bezeichnung;
            tbSmtpServer.Text = ms.SmtpServer;
            tbMailKennung.Text = ms.SmtpKennung;
            tbMailPassword.Text = ms.SmtpPasswort;
            tbPort.Text = string.Format("{0}", ms.SmtpPort);
            tbAntwortEMail.Text = ms.AntwortEMail;
            tbAbsenderEMail.Text = ms.AbsenderEMail;
            this.flowMailingprofilaktionen.Controls.Clear();

            foreach (MailingprofilAktionenStruct ma in ms._listAktionen)
            {
                flowMailingprofilaktionen.Controls.Add(new MailingprofilAktionItem(this, ma.Id, this.m_dCurrentMailingProfil));
            }

        }




#endregion


        /// <summary>
        /// Saves a transfer schedule entry from the weekday box and the time text. The time must be
        /// "hours:minutes"; the DateTime built from it checks the range only, and the text itself
        /// is stored. "7:30" passes; "25:00" throws ArgumentOutOfRangeException, "7" throws
        /// IndexOutOfRangeException and "ab:cd" throws FormatException, all shown as the same
        /// message; "7:30:15" passes and is stored as typed.
        /// </summary>
        private void btnSaveCT_Click(object sender, EventArgs e)
        {

            if (cbWt.SelectedItem != null)
            {
                try
                {
                    string[] sa = tbUhrzeit.Text.Split(':');
                    DateTime dt = new DateTime(1900, 1, 1, int.Parse(sa[0]), int.Parse(sa[1]), 0);
                    OtaCompleteTransferStruct oct = null;

                    // A positive id in the button's Tag edits that record; a null Tag, 0 or an id
                    // that is not found leads to a new record with Id 0.
                    if (this.btnSaveCT.Tag != null)
                    {
                        if ((int)this.btnSaveCT.Tag > 0)
                        {
                            oct = this.m_omb.get((int)this.btnSaveCT.Tag);
                        }
                    }
                    if (oct == null)
                    {
                        oct = new OtaCompleteTransferStruct();
                        oct.Id = 0;

                    }

                    oct.Wochentag = ((ComboValue)cbWt.SelectedItem).Value;
                    oct.Uhrzeit = tbUhrzeit.Text;
                    oct.ExtSystem = "Evlerex";
                    oct.Lastchange = DateTime.Now;
                    oct.Lastchangeuserid = this.m_f.m_userinfo.Id;
                    oct.MandantId = int.Parse(bbMandanten.SelectedItem.Key);
                    oct.Status = 0;
                    // Only a successful save refreshes the schedule on the main form; the fields
                    // are hidden and the list refilled either way.
                    if (this.m_omb.save(oct))
                    {
                        this.m_f.setCTZeitplan();
                    }
                    hideCTFields();
                    fillCTEntries();
                }
                catch (ArgumentOutOfRangeException)
                {
                    MessageBox.Show("Bitte korrekte Uhrzeit angeben!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Bitte korrekte Uhrzeit angeben!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                catch (IndexOutOfRangeException)
                {
                    MessageBox.Show("Bitte korrekte Uhrzeit angeben!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Deletes the transfer entry whose id is in the button's Tag if it still exists, then
        /// hides the fields and refills the list in every case.
        /// </summary>
        private void btnDeleteCT_Click(object sender, EventArgs e)
        {
            if (this.btnDeleteCT.Tag != null)
            {
                if ((int)this.btnDeleteCT.Tag > 0)
                {
                    OtaCompleteTransferStruct oct = this.m_omb.get((int)this.btnDeleteCT.Tag);
                    if (oct != null)
                    {
                        this.m_omb.delete((int)this.btnDeleteCT.Tag);
                    }
                }
            }
            hideCTFields();
            fillCTEntries();
        }

        /// <summary>
        /// Fills both weekday boxes with the same seven days, Monday first and Sunday last. The
        /// values are 1 to 6 for Monday to Saturday and 0 for Sunday, the numbering of
        /// System.DayOfWeek.
        /// </summary>
        private void fillWochentage()
        {
            cbWt.Items.Clear();
            cbWtDirs21.Items.Clear();
            cbWt.Items.Add(new ComboValue("Montag", 1));
            cbWt.Items.Add(new ComboValue("Dienstag", 2));
            cbWt.Items.Add(new ComboValue("Mittwoch", 3));
            cbWt.Items.Add(new ComboValue("Donnerstag", 4));
            cbWt.Items.Add(new ComboValue("Freitag", 5));
            cbWt.Items.Add(new ComboValue("Samstag", 6));
            cbWt.Items.Add(new ComboValue("Sonntag", 0));
            cbWtDirs21.Items.Add(new ComboValue("Montag", 1));
            cbWtDirs21.Items.Add(new ComboValue("Dienstag", 2));
            cbWtDirs21.Items.Add(new ComboValue("Mittwoch", 3));
            cbWtDirs21.Items.Add(new ComboValue("Donnerstag", 4));
            cbWtDirs21.Items.Add(new ComboValue("Freitag", 5));
            cbWtDirs21.Items.Add(new ComboValue("Samstag", 6));
            cbWtDirs21.Items.Add(new ComboValue("Sonntag", 0));

        }
    }
}
