/*
 * Handlers on the Mandant master form that edit list rows in place and store interface settings.
 * Each double-click handler (lvLogies, lvWtMapping, lvArrZuw) lays editor controls over the cells
 * of the clicked row, fills them from the cell text and Tags, and shows the matching save and
 * delete buttons; those buttons write records through the beans and patch the row text directly
 * instead of reloading. For Evlerex, saving the login wipes every stored mapping and rebuilds the
 * category list by asking the interface live, and saving a mapping also creates Belegungen. Saving
 * the OMS settings rebuilds four lookup lists from the Ortdaten. The printer can only be stored
 * once those settings exist. currentArrZuwItem carries the edited row from
 * lvArrZuw_MouseDoubleClick to btnArrZuwSpeichern_Click.
 */
using DatabaseHandling;
using Janus.Windows.Common;
using Janus.Windows.GridEX;
using Janus.Windows.UI;
using Janus.Windows.UI.StatusBar;
using Janus.Windows.UI.Tab;
using OTAHNS;
using OTABelvoRio;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Security;
using OTAEvleRex;
using System.Data.SqlClient;
using TXTextControl;
using OTADorderel;

namespace myAccomodation
{
    public partial class MandantenStamm : Form
    {
        /// <summary>
        /// Places one editor per cell over the double-clicked row of lvLogies, reading cells 0 to
        /// 18, so each row must have at least 19 cells. Every editor stays visible until other code
        /// hides it.
        /// </summary>
        private void lvLogies_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Both a row and a cell must be hit; a click on empty space below the last row, or
            // beside the columns, does nothing.
            ListViewHitTestInfo info = lvLogies.HitTest(e.X, e.Y);
            if (info.Item == null) return;
            if (info.SubItem == null) return;

            int iWidth = 0;
            int iX = 0;

            ListViewItem.ListViewSubItem subItem = null;
            ListViewItem.ListViewSubItem subItem2 = null;

            // Kuerzel der Logie
            iWidth = tbLogieKuerzel.Width;
            subItem = info.Item.SubItems[0];
            iX = subItem.Bounds.Left + 2;
            // Cell Bounds are relative to the list, so the list's Left and Top are added to place
            // the editor in the coordinates of the list's parent. The extra 2 pixels keep the
            // editor inside the cell border. For example, a cell at Left 120 in a list at Left 10
            // puts the box at x 132.
            tbLogieKuerzel.SetBounds(iX + lvLogies.Left, subItem.Bounds.Top + lvLogies.Top, iWidth, subItem.Bounds.Height);
            tbLogieKuerzel.Text = info.Item.Text;
            // The row Tag is unboxed as an int id and handed on through the text box's Tag.
            tbLogieKuerzel.Tag = (int)info.Item.Tag;
            tbLogieKuerzel.Show();
            tbLogieKuerzel.Focus();

            // Bezeichnung der Logie
            iWidth = tbLogieBezeichnung.Width;
            subItem = info.Item.SubItems[1];
            iX = subItem.Bounds.Left + 2;
            tbLogieBezeichnung.SetBounds(iX + lvLogies.Left, subItem.Bounds.Top + lvLogies.Top, iWidth, subItem.Bounds.Height);
            tbLogieBezeichnung.Text = info.Item.SubItems[1].Text;
            tbLogieBezeichnung.Show();

            // 2.Bezeichnung der Logie
            iWidth = tbLogieBezeichnung.Width;
            subItem = info.Item.SubItems[2];
            iX = subItem.Bounds.Left + 2;
            tbLogieBezeichnung2.SetBounds(iX + lvLogies.Left, subItem.Bounds.Top + lvLogies.Top, iWidth, subItem.Bounds.Height);
            tbLogieBezeichnung2.Text = info.Item.SubItems[2].Text;
            tbLogieBezeichnung2.Show();

            // Konto, Fibu-Konto
            iWidth = cbLogieKonto.Width;
            subItem = info.Item.SubItems[3];
            iX = subItem.Bounds.Left + 2;
            cbLogieKonto.SetBounds(iX + lvLogies.Left, subItem.Bounds.Top + lvLogies.Top, iWidth, subItem.Bounds.Height);
            // The account combo is only set when the cell shows text. A FormatException from the
            // selection is caught, and the combo is shown either way.
            if (info.Item.SubItems[3].Text.Length > 0)
                try
                {
                    // The account id comes from the cell's Tag, not from its text.
                    Util.selectComboBoxValue(cbLogieKonto, (int)info.Item.SubItems[3].Tag);
                }
                catch (FormatException fe)
                {
                }		// ignorieren
            cbLogieKonto.Show();

            // Konto, Fibu-Konto
            iWidth = cbLogieKonto2.Width;
            subItem = info.Item.SubItems[4];
            iX = subItem.Bounds.Left + 2;
            cbLogieKonto2.SetBounds(iX + lvLogies.Left, subItem.Bounds.Top + lvLogies.Top, iWidth, subItem.Bounds.Height);
            if (info.Item.SubItems[4].Text.Length > 0)
                try
                {
                    Util.selectComboBoxValue(cbLogieKonto2, (int)info.Item.SubItems[4].Tag);
                }
                catch (FormatException fe)
                {
                }
            cbLogieKonto2.Show();

            // Als Standard
            iWidth = cbAlsStd.Width;
            subItem = info.Item.SubItems[5];
            // The checkbox is inset further, 8 pixels across and 4 down, than the text boxes' 2
            // pixels.
            iX = subItem.Bounds.Left + 8;
            cbAlsStd.SetBounds(iX + lvLogies.Left, subItem.Bounds.Top + 4 + lvLogies.Top, iWidth, subItem.Bounds.Height + 2);
            // Only the exact text "J" checks the box; an empty cell or any other text leaves it
            // unchecked.
            if (subItem.Text.Equals("J"))
                cbAlsStd.Checked = true;
            else
                cbAlsStd.Checked = false;
            cbAlsStd.Show();

            // Abreisedatum 01
            iWidth = tbAbDatum1.Width;
            // Cells 6 to 14 form three groups of three: a departure date, a price, and a price for
            // the second person. Each is copied as plain text into its box, with no parsing here.
            subItem = info.Item.SubItems[6];
            iX = subItem.Bounds.Left + 2;
            tbAbDatum1.SetBounds(iX + lvLogies.Left, subItem.Bounds.Top + lvLogies.Top, iWidth, subItem.Bounds.Height);
            tbAbDatum1.Text = info.Item.SubItems[6].Text;
            tbAbDatum1.Show();

            // Preis 01
            iWidth = tbPreis1.Width;
            subItem = info.Item.SubItems[7];
            iX = subItem.Bounds.Left + 2;
            tbPreis1.SetBounds(iX + lvLogies.Left, subItem.Bounds.Top + lvLogies.Top, iWidth, subItem.Bounds.Height);
            tbPreis1.Text = info.Item.SubItems[7].Text;
            tbPreis1.Show();

            // Preis 01 2.Person
            iWidth = tbPreis12.Width;
            subItem = info.Item.SubItems[8];
            iX = subItem.Bounds.Left + 2;
            tbPreis12.SetBounds(iX + lvLogies.Left, subItem.Bounds.Top + lvLogies.Top, iWidth, subItem.Bounds.Height);
            tbPreis12.Text = info.Item.SubItems[8].Text;
            tbPreis12.Show();

            // Abreisedatum 02
            iWidth = tbAbDatum2.Width;
            subItem = info.Item.SubItems[9];
            iX = subItem.Bounds.Left + 2;
            tbAbDatum2.SetBounds(iX + lvLogies.Left, subItem.Bounds.Top + lvLogies.Top, iWidth, subItem.Bounds.Height);
            tbAbDatum2.Text = info.Item.SubItems[9].Text;
            tbAbDatum2.Show();

            // Preis 02
            iWidth = tbPreis2.Width;
            subItem = info.Item.SubItems[10];
            iX = subItem.Bounds.Left + 2;
            tbPreis2.SetBounds(iX + lvLogies.Left, subItem.Bounds.Top + lvLogies.Top, iWidth, subItem.Bounds.Height);
            tbPreis2.Text = info.Item.SubItems[10].Text;
            tbPreis2.Show();

            // Preis 02 2.Person
            iWidth = tbPreis22.Width;
            subItem = info.Item.SubItems[11];
            iX = subItem.Bounds.Left + 2;
            tbPreis22.SetBounds(iX + lvLogies.Left, subItem.Bounds.Top + lvLogies.Top, iWidth, subItem.Bounds.Height);
            tbPreis22.Text = info.Item.SubItems[11].Text;
            tbPreis22.Show();

            // Abreisedatum 03
            iWidth = tbAbDatum3.Width;
            subItem = info.Item.SubItems[12];
            iX = subItem.Bounds.Left + 2;
            tbAbDatum3.SetBounds(iX + lvLogies.Left, subItem.Bounds.Top + lvLogies.Top, iWidth, subItem.Bounds.Height);
            tbAbDatum3.Text = info.Item.SubItems[12].Text;
            tbAbDatum3.Show();

            // Preis 03
            iWidth = tbPreis3.Width;
            subItem = info.Item.SubItems[13];
            iX = subItem.Bounds.Left + 2;
            tbPreis3.SetBounds(iX + lvLogies.Left, subItem.Bounds.Top + lvLogies.Top, iWidth, subItem.Bounds.Height);
            tbPreis3.Text = info.Item.SubItems[13].Text;
            tbPreis3.Show();

            // Preis 03 2.Person
            iWidth = tbPreis32.Width;
            subItem = info.Item.SubItems[14];
            iX = subItem.Bounds.Left + 2;
            tbPreis32.SetBounds(iX + lvLogies.Left, subItem.Bounds.Top + lvLogies.Top, iWidth, subItem.Bounds.Height);
            tbPreis32.Text = info.Item.SubItems[14].Text;
            tbPreis32.Show();

            // Zeitpunkte
            iWidth = panelVerpflegungszeitpunkte.Width;
            subItem = info.Item.SubItems[1];        // Position ist egal wir benutzen nur den Y-Wert; 14 war zu weit rechts
            subItem2 = info.Item.SubItems[15];
            iX = 2;		// eine Spalte nach links
            // The panel starts 2 pixels in from the list's left edge and 7 pixels below the row's
            // bottom, so it opens under the row instead of over a cell.
            panelVerpflegungszeitpunkte.SetBounds(iX + lvLogies.Left, subItem.Bounds.Top + lvLogies.Top + subItem.Bounds.Height + 7, iWidth, panelVerpflegungszeitpunkte.Bounds.Height);
            // Each meal letter is tested on its own, case-sensitively, in cell 15. For example,
            // the text "FA" checks cbF and cbA and clears cbM and cbS.
            if (subItem2.Text.Contains("F"))
                cbF.Checked = true;
            else
                cbF.Checked = false;
            if (subItem2.Text.Contains("M"))
                cbM.Checked = true;
            else
                cbM.Checked = false;
            if (subItem2.Text.Contains("S"))
                cbS.Checked = true;
            else
                cbS.Checked = false;
            if (subItem2.Text.Contains("A"))
                cbA.Checked = true;
            else
                cbA.Checked = false;

            panelVerpflegungszeitpunkte.Show();

            // OTA Hotel ID
            List<OtaTomasHotelIDsStruct> lstHotelsSetupInTomar = new OtaTomasHotelIDsBean(m_db).getHotelsOnMandantid(m_f.getCurrentMandant());

            // The OTA configuration combo appears only when the flag is set and at least one hotel
            // exists. In every other case it is cleared and hidden, so no old selection survives.
            if (m_f.m_bOTABelvoRio && lstHotelsSetupInTomar.Count > 0)
            {
                iWidth = cbOtaKonfig.Width;
                subItem = info.Item.SubItems[16];
                iX = subItem.Bounds.Left + 2;
                cbOtaKonfig.SetBounds(iX + lvLogies.Left, subItem.Bounds.Top + lvLogies.Top, iWidth, subItem.Bounds.Height);
                // Here the value is matched by the cell text, unlike the account combos, which are
                // matched by the cell Tag.
                Util.selectComboBoxValue(cbOtaKonfig, info.Item.SubItems[16].Text);
                cbOtaKonfig.Show();
            }
            else
            {
                cbOtaKonfig.SelectedIndex = -1;
                cbOtaKonfig.Visible = false;
            }

            // Ablegen
            iWidth = btnSaveSource.Width;
            // The save button takes its width from btnSaveSource and sits in cell 17, 4 pixels in
            // and 2 pixels taller than the row.
            subItem = info.Item.SubItems[17];
            iX = subItem.Bounds.Left + 4;
            btnLogieSave.SetBounds(iX + lvLogies.Left, subItem.Bounds.Top + lvLogies.Top, iWidth, subItem.Bounds.Height + 2);
            btnLogieSave.Show();

            // Loeschen
            if (info.Item.Tag != null)
            {
                // The delete button is placed in cell 18 only when the row has a Tag.
                iWidth = btnDeleteSource.Width;
                subItem = info.Item.SubItems[18];
                iX = subItem.Bounds.Left + 4;
                btnLogieDelete.SetBounds(iX + lvLogies.Left, subItem.Bounds.Top + lvLogies.Top, iWidth, subItem.Bounds.Height + 2);
                btnLogieDelete.Show();
            }
        }

        /// <summary>
        /// Saves the Evlerex login for the selected Mandant, then removes every mapping listed under
        /// "Evlerex" and reloads the categories. After a save, every category shows as unassigned
        /// and has to be mapped again.
        /// </summary>
        private void btnOtaLoginSpeichern_Click(object sender, EventArgs e)
        {
            // The wait indicator is opened and the button disabled before any work. The finally
            // block undoes both on every path, including the early return.
            Warten.ShowWarten();
            btnOtaLoginSpeichern.Enabled = false;
            try
            {
                // The Mandant id is the parsed Key of the selected entry in bbMandanten; a
                // non-numeric Key ends in the FormatException branch.
                int iMandantId = int.Parse(bbMandanten.SelectedItem.Key);

                OtaLoginEvlerexStruct item = m_otaLoginEvlerex.getOtaLoginOnMandantid(iMandantId);
                // With no stored login for this Mandant, a new record with Id 0 is built and then
                // filled like an existing one.
                if (item == null)
                {
                    item = new OtaLoginEvlerexStruct();
                    item.Id = 0;
                }

                // All numbers are parsed before anything is stored, so a non-numeric house or user
                // id leaves both the login and the mappings unchanged.
                item.HausId = int.Parse(tbWtHausId.Text);
                item.Hausname = tbWtHausname.Text;
                item.Kennung = tbWtKennung.Text;
                item.MandantId = iMandantId;
                item.UserId = int.Parse(tbWtUserId.Text);
                item.Lastchange = DateTime.Now;
                item.Lastchangeuserid = m_f.m_userinfo.Id;
                item.Status = 0;

                // The login is saved before the mappings are deleted. If save throws, the mappings
                // stay in place and the general catch reports the error.
                m_otaLoginEvlerex.save(item);

                // und das Mapping löschen
                List<OtaMappingStruct> lstDelete = m_otaMapping.getList("Evlerex");
                foreach (OtaMappingStruct delItem in lstDelete)
                {
                    // Each mapping is deleted by its Id, one call per entry.
                    m_otaMapping.delete(delItem.Id);
                }

                lvWtMapping.Items.Clear();

                // Rebuilds the rows from the interface using the values now in the text boxes, so
                // every category appears with empty service and max cells.
                loadMappingEntries();
            }
            catch (FormatException fe)
            {
                // A parse failure ends the handler without any message; the finally block still
                // runs.
                return;
            }
            catch (Exception f)
            {
                // Any other error is shown with its full ToString text, stack trace included.
                MessageBox.Show(f.ToString());
            }
            finally
            {
                btnOtaLoginSpeichern.Enabled = true;
                Warten.CloseWarten();
            }
        }

        /// <summary>
        /// Asks the Evlerex interface live, using the values currently in the text boxes rather than
        /// the stored login, and builds one row per category. Every row gets exactly six cells:
        /// count, name with KatId, mapped service, max count, and two empty cells where the save
        /// and delete buttons are placed. lvWtMapping_MouseDoubleClick indexes up to cell 5.
        /// </summary>
        private void loadMappingEntries()
        {
            lvWtMapping.Items.Clear();
            // int.Parse throws FormatException on a non-numeric house or user id before the
            // interface is contacted; this method does not catch it.
            List<OtaLeistungenStruct> lstLeistungen = new OTAEvleRex.OtaInterface(
                new OtaLoginStruct()
                {
                    HausId = int.Parse(tbWtHausId.Text),
                    Kennung = tbWtKennung.Text,
                    Hausname = tbWtHausname.Text,
                    UserId = int.Parse(tbWtUserId.Text)
                }
            ).listKategorien();

            ListViewItem item = null;
            ListViewItem.ListViewSubItem subItem = null;
            foreach (OtaLeistungenStruct leistungStruct in lstLeistungen)
            {
                item = new ListViewItem();
                item.Text = "" + leistungStruct.Anzahl;
                // The whole category struct is kept as the row Tag. The mapping save and delete
                // handlers read KatId, Bezeichnung, Anzahl and the type fields from it.
                item.Tag = leistungStruct;

                subItem = new ListViewItem.ListViewSubItem();
                // For example, a category "Suite" with KatId 12 is shown as "Suite (12)".
                subItem.Text = leistungStruct.Bezeichnung + " (" + leistungStruct.KatId + ")";
                item.SubItems.Add(subItem);

                // Mappings are keyed by system name plus KatId as text. For example, KatId 12 is
                // looked up as ("Evlerex", "12").
                OtaMappingStruct mapItem = m_otaMapping.getMapping("Evlerex", "" + leistungStruct.KatId);
                // With no mapping stored, the service and max cells are both added empty, which
                // keeps the row at six cells.
                if (mapItem != null)
                {
                    subItem = new ListViewItem.ListViewSubItem();
                    LeistungStruct menueItem = m_leistungen.getLeistung(mapItem.Leistungid);
                    // The mapping Id goes on the service cell's Tag. If the service is no longer
                    // found, a new empty cell is added in its place, so that cell has no Tag.
                    subItem.Tag = mapItem.Id;

                    if (menueItem != null)
                    {
                        subItem.Text = menueItem.Bezeichnung;
                        item.SubItems.Add(subItem);
                    }
                    else
                    {
                        subItem = new ListViewItem.ListViewSubItem();
                        subItem.Text = "";
                        item.SubItems.Add(subItem);
                    }

                    subItem = new ListViewItem.ListViewSubItem();
                    // The max count is shown as text even when the service lookup failed.
                    subItem.Text = "" + mapItem.Maxanzahl;
                    item.SubItems.Add(subItem);
                }
                else
                {
                    subItem = new ListViewItem.ListViewSubItem();
                    subItem.Text = "";
                    item.SubItems.Add(subItem);

                    subItem = new ListViewItem.ListViewSubItem();
                    subItem.Text = "";
                    item.SubItems.Add(subItem);
                }

                // These two empty cells are the positions where lvWtMapping_MouseDoubleClick
                // places the save and delete buttons.
                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = "";
                item.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = "";
                item.SubItems.Add(subItem);

                lvWtMapping.Items.Add(item);
            }
        }

        /// <summary>
        /// Places the service combo, the max-count combo and the two buttons over cells 2 to 5 of
        /// the double-clicked mapping row.
        /// </summary>
        private void lvWtMapping_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo info = lvWtMapping.HitTest(e.X, e.Y);
            if (info.Item == null) return;
            if (info.SubItem == null) return;

            int iWidth = 0;
            int iX = 0;

            ListViewItem.ListViewSubItem subItem = null;

            // Leistung
            iWidth = cbWtOtaKatZuordnung.Width;
            subItem = info.Item.SubItems[2];
            iX = subItem.Bounds.Left + 2;
            cbWtOtaKatZuordnung.SetBounds(iX + lvWtMapping.Left, subItem.Bounds.Top + lvWtMapping.Top, iWidth, subItem.Bounds.Height);
            // Only the text is copied from the cell; no list entry is selected here. The max-count
            // choices are filled later by the combo's SelectedIndexChanged handler.
            cbWtOtaKatZuordnung.Text = subItem.Text;
            // The combo's Tag receives the mapping Id from the cell, or 0 when the cell has none,
            // for example on an unmapped category.
            if (subItem.Tag != null)
                cbWtOtaKatZuordnung.Tag = subItem.Tag;
            else
                cbWtOtaKatZuordnung.Tag = 0;
            cbWtOtaKatZuordnung.Show();
            cbWtOtaKatZuordnung.Focus();

            // MaximaleAnzahl
            iWidth = cbWtOtaZuordnungMaxAnzahl.Width;
            subItem = info.Item.SubItems[3];
            iX = subItem.Bounds.Left + 2;
            cbWtOtaZuordnungMaxAnzahl.SetBounds(iX + lvWtMapping.Left, subItem.Bounds.Top + lvWtMapping.Top, iWidth, subItem.Bounds.Height);
            cbWtOtaZuordnungMaxAnzahl.Text = subItem.Text;
            cbWtOtaZuordnungMaxAnzahl.Show();

            // Ablegen
            iWidth = btnWtMappingSave.Width;
            // The save button sits in cell 4, 4 pixels in and 2 pixels taller than the row.
            subItem = info.Item.SubItems[4];
            iX = subItem.Bounds.Left + 4;
            btnWtMappingSave.SetBounds(iX + lvWtMapping.Left, subItem.Bounds.Top + lvWtMapping.Top, iWidth, subItem.Bounds.Height + 2);
            btnWtMappingSave.Show();

            // Loeschen
            if (info.Item.Tag != null)
            {
                // Rows built by loadMappingEntries carry their category as Tag, so for them the
                // delete button is shown.
                iWidth = btnWtMappingDelete.Width;
                subItem = info.Item.SubItems[5];
                iX = subItem.Bounds.Left + 4;
                btnWtMappingDelete.SetBounds(iX + lvWtMapping.Left, subItem.Bounds.Top + lvWtMapping.Top, iWidth, subItem.Bounds.Height + 2);
                btnWtMappingDelete.Show();
            }
        }

        /// <summary>
        /// Offers every maximum from the number of units of the chosen service down to 0 inclusive,
        /// highest first. For example, 3 units give 3, 2, 1, 0. With no service chosen, e.g. after
        /// the box's text is emptied on a save, it offers none.
        /// </summary>
        private void cbWtOtaKatZuordnung_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbWtOtaZuordnungMaxAnzahl.Items.Clear();
            if (cbWtOtaKatZuordnung.SelectedItem == null)
                return;
            // Only the number of units stored for the chosen service is used here, not their
            // content.
            int count = (new LeistungseinheitBean(m_db)).getEinheiten(((ComboValue)cbWtOtaKatZuordnung.SelectedItem).Value).Count;
            for (int i = count; i >= 0; i--)
            {
                // Each choice shows the number as text and carries the same number as its value.
                cbWtOtaZuordnungMaxAnzahl.Items.Add(new ComboValue(string.Format("{0}", i), i));
            }
        }

        /// <summary>
        /// Nothing happens unless a max count is chosen and a row is selected. The mapping is
        /// fetched by ("Evlerex", KatId) and reused if it exists, so each category keeps a single
        /// mapping.
        /// </summary>
        private void btnWtMappingSave_Click(object sender, EventArgs e)
        {
            if (cbWtOtaZuordnungMaxAnzahl.SelectedItem != null && lvWtMapping.SelectedItems.Count > 0)
            {
                OtaMappingBean bean = new OtaMappingBean(m_db);
                OtaMappingStruct item = new OtaMappingStruct();
                // The category comes from the selected row's Tag, as set by loadMappingEntries.
                OtaLeistungenStruct leistung = (OtaLeistungenStruct)lvWtMapping.SelectedItems[0].Tag;

                // The mapping is looked up by system name and KatId as text. For KatId 12 this is
                // ("Evlerex", "12").
                item = bean.getMapping("Evlerex", "" + leistung.KatId);
                if (item == null)
                {
                    item = new OtaMappingStruct();
                    item.Id = 0;
                }

                // The external fields are copied from the category on every save, so an existing
                // mapping picks up the interface's current name, count and type.
                item.ExtBez = leistung.Bezeichnung;
                item.ExtCount = leistung.Anzahl;
                item.ExtId = "" + leistung.KatId;
                item.ExtSystem = "Evlerex";
                item.ExtTypeCode = leistung.TypCode;
                item.ExtTypeName = leistung.TypName;
                item.Lastchange = DateTime.Now;
                item.Lastchangeuserid = m_f.m_userinfo.Id;
                // The Mandant is the parsed Key of the selection in bbMandanten, as in
                // btnOtaLoginSpeichern_Click, not m_dCurrentMandantId.
                item.MandantId = int.Parse(bbMandanten.SelectedItem.Key);
                item.Status = 0;
                // The service id and the max count are the Values of the two selected combo
                // entries.
                item.Leistungid = ((ComboValue)cbWtOtaKatZuordnung.SelectedItem).Value;
                item.Maxanzahl = ((ComboValue)cbWtOtaZuordnungMaxAnzahl.SelectedItem).Value;

                bean.save(item);

                // Belegungen are created after the save, from item.Id as it stands once save has
                // returned, with Constants.OTA_TP_ENDE and the current user.
                new OtaBelegungBean(m_db).createBelegungen(item.Id, Constants.OTA_TP_ENDE, m_f.m_userinfo.Id);

                // The row is updated from the combos' display texts, with no reload from the
                // interface.
                lvWtMapping.SelectedItems[0].SubItems[2].Text = ((ComboValue)cbWtOtaKatZuordnung.SelectedItem).Bezeichnung;
                lvWtMapping.SelectedItems[0].SubItems[3].Text = ((ComboValue)cbWtOtaZuordnungMaxAnzahl.SelectedItem).Bezeichnung;

                // Both combo texts are emptied before the editors are hidden.
                cbWtOtaKatZuordnung.Text = "";
                cbWtOtaZuordnungMaxAnzahl.Text = "";

                setInvisibleWtMapping();
            }
        }

        /// <summary>
        /// Removes the stored mapping for the category of the selected row and empties its service
        /// and max cells. It reads SelectedItems[0], so it depends on a row being selected.
        /// </summary>
        private void btnWtMappingDelete_Click(object sender, EventArgs e)
        {
            OtaMappingBean bean = new OtaMappingBean(m_db);
            OtaMappingStruct item = new OtaMappingStruct();
            OtaLeistungenStruct leistung = (OtaLeistungenStruct)lvWtMapping.SelectedItems[0].Tag;

            item = bean.getMapping("Evlerex", "" + leistung.KatId);
            // When no mapping exists, nothing is deleted and the editors stay visible.
            if (item != null)
            {
                bean.delete(item.Id);
                lvWtMapping.SelectedItems[0].SubItems[2].Text = "";
                lvWtMapping.SelectedItems[0].SubItems[3].Text = "";

                setInvisibleWtMapping();
            }
        }

        /// <summary>
        /// Hides the four mapping editors; used after a save or a delete on a mapping row.
        /// </summary>
        private void setInvisibleWtMapping()
        {
            btnWtMappingDelete.Visible = false;
            btnWtMappingSave.Visible = false;
            cbWtOtaKatZuordnung.Visible = false;
            cbWtOtaZuordnungMaxAnzahl.Visible = false;
        }


        /// <summary>
        /// Stores the OMS settings for m_dCurrentMandantId. After a successful save it replaces the
        /// classes, stay reasons, attention types and arrival types with the current Ortdaten, both
        /// in the database and in the four list views.
        /// </summary>
        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            try
            {
                OmsKonfigBean bean = new OmsKonfigBean(m_db);
                OmsKonfigStruct item = new OmsKonfigStruct();

                // A non-numeric Ort or house id throws before anything is saved; the outer catch
                // shows the message.
                item.OrtId = int.Parse(tbOmsOrtId.Text);
                item.HausId = int.Parse(tbOmsHausId.Text);
                item.Lastchange = DateTime.Now;
                item.LastchangeUserId = m_f.m_userinfo.Id;
                item.Status = 0;
                item.Testzugang = cbOmsTestzugang.Checked ? 1 : 0;
                item.preCheckInToken = tbPreCheckInToken.Text;
                try
                {
                    // A PDF timeout that is not a number, empty text included, falls back to 20.
                    item.PdfTimeout = int.Parse(tbPDFTimeout.Text);
                }
                catch (FormatException fe)
                {
                    item.PdfTimeout = 20;
                }

                // Offsets are only set when text is present; otherwise the struct keeps its
                // default value. A non-numeric offset throws and ends the handler through the
                // outer catch.
                if (tbOmsXOffset.Text.Length > 0)
                    item.XOffset = int.Parse(tbOmsXOffset.Text);

                if (tbOmsYOffset.Text.Length > 0)
                    item.YOffset = int.Parse(tbOmsYOffset.Text);

                item.MandantId = m_dCurrentMandantId;

                // The printer controls and the rebuild of the lookup lists run only when save
                // returns true.
                if (bean.save(item, m_dCurrentMandantId))
                {
                    // drucker kann eingetragen werden
                    cbDruckerAuswahl.Enabled = true;
                    btnDruckerSpeichern.Enabled = true;

                    // jetzt die einzelnen Teile bearbeiten:
                    // Anreisearten, ...
                    OmsAnreiseartenBean anreiseBean = new OmsAnreiseartenBean(m_db);
                    OmsAufenthaltsgruendeBean gruendeBean = new OmsAufenthaltsgruendeBean(m_db);
                    OmsAufmerksamBean aufmerkBean = new OmsAufmerksamBean(m_db);

                    // Every existing entry of the four kinds is marked deleted first, then each
                    // entry now delivered is saved again. Entries no longer in the Ortdaten
                    // therefore remain marked deleted.
                    anreiseBean.markAllAsDeleted(m_dCurrentMandantId);
                    gruendeBean.markAllAsDeleted(m_dCurrentMandantId);
                    aufmerkBean.markAllAsDeleted(m_dCurrentMandantId);
                    m_klassen.markAllAsDeleted(m_dCurrentMandantId);

                    // Liste leeren
                    lvKlassen.Items.Clear();
                    lvAufmerksam.Items.Clear();
                    lvGruende.Items.Clear();
                    lvAnreisearten.Items.Clear();

                    ListViewItem litem = null;
                    ListViewItem.ListViewSubItem subitem = null;

                    // jetzt zuerst die Ortdaten besorgen
                    MeldescheinWorker mw = new MeldescheinWorker(m_dCurrentMandantId, m_db, m_f, false, "");

                    // The Ortdaten are fetched through a MeldescheinWorker for the current
                    // Mandant; all four loops read from this single result.
                    ortdaten ortd = mw.getOrtdaten();
                    foreach (klasse klass in ortd.klassen)
                    {
                        // Class rows have four cells: name, number, assignment, and an empty cell.
                        // The other three lists get three cells.
                        litem = new ListViewItem();
                        litem.Text = klass.text;
                        litem.Tag = klass.nr;

                        subitem = new ListViewItem.ListViewSubItem();
                        subitem.Text = "" + klass.nr;
                        litem.SubItems.Add(subitem);

                        subitem = new ListViewItem.ListViewSubItem();
                        subitem.Text = "-nicht zugeordnet-";
                        // Every rebuilt row starts as "-nicht zugeordnet-" with Tag -1.
                        subitem.Tag = -1;
                        litem.SubItems.Add(subitem);

                        subitem = new ListViewItem.ListViewSubItem();
                        subitem.Text = "";
                        litem.SubItems.Add(subitem);

                        lvKlassen.Items.Add(litem);

                        // The number from the Ortdaten is used as the record Id and also passed to
                        // save along with the Mandant.
                        OmsKlassenStruct kts = new OmsKlassenStruct();
                        kts.Id = klass.nr;
                        kts.Lastchange = DateTime.Now;
                        kts.LastchangeUserId = m_f.m_userinfo.Id;
                        kts.Bezeichnung = klass.text;
                        kts.MandantId = m_dCurrentMandantId;
                        kts.Status = 0;

                        m_klassen.save(kts, klass.nr, m_dCurrentMandantId);
                    }

                    // Stay types from the Ortdaten are listed in lvGruende and stored through
                    // gruendeBean as stay reasons.
                    foreach (aufenthaltart art in ortd.aufenthaltarten)
                    {
                        litem = new ListViewItem();
                        litem.Text = art.text;
                        litem.Tag = art.nr;

                        subitem = new ListViewItem.ListViewSubItem();
                        subitem.Text = "" + art.nr;
                        litem.SubItems.Add(subitem);

                        subitem = new ListViewItem.ListViewSubItem();
                        subitem.Text = "-nicht zugeordnet-";
                        subitem.Tag = -1;
                        litem.SubItems.Add(subitem);

                        lvGruende.Items.Add(litem);

                        OmsAufenthaltsgruendeStruct gruende = new OmsAufenthaltsgruendeStruct();
                        gruende.Id = art.nr;
                        gruende.Lastchange = DateTime.Now;
                        gruende.LastchangeUserId = m_f.m_userinfo.Id;
                        gruende.Bezeichnung = art.text;
                        gruende.MandantId = m_dCurrentMandantId;
                        gruende.Status = 0;

                        gruendeBean.save(gruende, art.nr, m_dCurrentMandantId);
                    }

                    // Attention types are listed and stored the same way as the stay types.
                    foreach (aufmerksamart art in ortd.aufmerksamarten)
                    {
                        litem = new ListViewItem();
                        litem.Text = art.text;
                        litem.Tag = art.nr;

                        subitem = new ListViewItem.ListViewSubItem();
                        subitem.Text = "" + art.nr;
                        litem.SubItems.Add(subitem);

                        subitem = new ListViewItem.ListViewSubItem();
                        subitem.Text = "-nicht zugeordnet-";
                        subitem.Tag = -1;
                        litem.SubItems.Add(subitem);

                        lvAufmerksam.Items.Add(litem);

                        OmsAufmerksamStruct am = new OmsAufmerksamStruct();
                        am.Id = art.nr;
                        am.Lastchange = DateTime.Now;
                        am.LastchangeUserId = m_f.m_userinfo.Id;
                        am.Bezeichnung = art.text;
                        am.MandantId = m_dCurrentMandantId;
                        am.Status = 0;

                        aufmerkBean.save(am, art.nr, m_dCurrentMandantId);
                    }


                    // Arrival types are listed and stored the same way. An exception in any loop
                    // leaves the entries saved before it in place and the lists partly filled.
                    foreach (anreiseart art in ortd.anreisearten)
                    {
                        litem = new ListViewItem();
                        litem.Text = art.text;
                        litem.Tag = art.nr;

                        subitem = new ListViewItem.ListViewSubItem();
                        subitem.Text = "" + art.nr;
                        litem.SubItems.Add(subitem);

                        subitem = new ListViewItem.ListViewSubItem();
                        subitem.Text = "-nicht zugeordnet-";
                        subitem.Tag = -1;
                        litem.SubItems.Add(subitem);

                        lvAnreisearten.Items.Add(litem);

                        OmsAnreiseartenStruct ar = new OmsAnreiseartenStruct();
                        ar.Id = art.nr;
                        ar.Lastchange = DateTime.Now;
                        ar.LastchangeUserId = m_f.m_userinfo.Id;
                        ar.Bezeichnung = art.text;
                        ar.MandantId = m_dCurrentMandantId;
                        ar.Status = 0;

                        anreiseBean.save(ar, art.nr, m_dCurrentMandantId);
                    }
                }
            }
            catch (Exception fex)
            {
                // Any failure in the handler is shown as its Message text only.
                MessageBox.Show(fex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Changes only the printer of the stored OMS settings for m_dCurrentMandantId, taking the
        /// combo's text.
        /// </summary>
        private void btnDruckerSpeichern_Click(object sender, EventArgs e)
        {
            try
            {
                // hier wird nur der Drucker gespeichert
                OmsKonfigBean bean = new OmsKonfigBean(m_db);
                // The stored settings are loaded rather than built from the form, so no other
                // field is changed by this save.
                OmsKonfigStruct item = bean.getKonfig(m_dCurrentMandantId);

                if (item != null)
                {
                    item.Drucker = cbDruckerAuswahl.Text;
                    // Errors thrown by the load or the save are caught and not reported.
                    bean.save(item, m_dCurrentMandantId);
                }
                else
                {
                    MessageBox.Show("Sie müssen zuerst die Einstellungen speichern um den Drucker zuweisen zu können!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// Stores the class chosen for the arrangement in currentArrZuwItem, which
        /// lvArrZuw_MouseDoubleClick must have set beforehand.
        /// </summary>
        private void btnArrZuwSpeichern_Click(object sender, EventArgs e)
        {
            if (cbKlassifizierungAuswahl.SelectedItem != null)
            {
                OmsKlassenKonfigStruct item = new OmsKlassenKonfigStruct();
                // An existing assignment for the arrangement is reused; a new one is created
                // without setting an Id.
                item = m_klassenKonfig.getAssignmentOnArrangement((int)currentArrZuwItem.Tag);
                if (item == null)
                {
                    item = new OmsKlassenKonfigStruct();
                    // ID nicht setzen
                }
                item.Status = 0;
                item.MandantId = m_dCurrentMandantId;
                item.Lastchange = DateTime.Now;
                item.LastchangeUserId = m_f.m_userinfo.Id;
                item.ArrangementId = (int)currentArrZuwItem.Tag;
                item.KlassenId = ((ComboValue)cbKlassifizierungAuswahl.SelectedItem).Value;

                // The arrangement id is passed again as the key of the save.
                m_klassenKonfig.save(item, (int)currentArrZuwItem.Tag);

                // Bezeichnung holen und in die ListView schreiben
                currentArrZuwItem.SubItems[1].Text = ((ComboValue)cbKlassifizierungAuswahl.SelectedItem).Bezeichnung;
                // The cell keeps both the class name and the class id, so the row reflects the
                // stored assignment without a reload.
                currentArrZuwItem.SubItems[1].Tag = ((ComboValue)cbKlassifizierungAuswahl.SelectedItem).Value;
            }

            // The editors are hidden and the current row is cleared even when no class was chosen,
            // which discards the edit.
            btnArrZuwSpeichern.Visible = false;
            cbKlassifizierungAuswahl.Visible = false;
            currentArrZuwItem = null;
        }

        /// <summary>
        /// Opens the class combo and the save button over cells 1 and 2 of the double-clicked
        /// arrangement row. Both are positioned using lvKlassen's Left and Top.
        /// </summary>
        private void lvArrZuw_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo info = lvArrZuw.HitTest(e.X, e.Y);
            if (info.Item == null) return;
            if (info.SubItem == null) return;

            int iWidth = 0;
            int iX = 0;

            ListViewItem.ListViewSubItem subItem = null;

            // Kept in a field so that btnArrZuwSpeichern_Click knows which row and arrangement id
            // to write.
            currentArrZuwItem = info.Item;

            // Klassifizierung
            iWidth = cbKlassifizierungAuswahl.Width;
            subItem = info.Item.SubItems[1];
            iX = subItem.Bounds.Left + 2;
            cbKlassifizierungAuswahl.SetBounds(iX + lvKlassen.Left, subItem.Bounds.Top + lvKlassen.Top, iWidth, subItem.Bounds.Height);
            cbKlassifizierungAuswahl.Text = subItem.Text;
            // The row Tag is unboxed as the arrangement id.
            cbKlassifizierungAuswahl.Tag = (int)info.Item.Tag;
            cbKlassifizierungAuswahl.Show();
            cbKlassifizierungAuswahl.Focus();

            // Ablegen
            iWidth = btnArrZuwSpeichern.Width;
            subItem = info.Item.SubItems[2];
            iX = subItem.Bounds.Left + 4;
            btnArrZuwSpeichern.SetBounds(iX + lvKlassen.Left, subItem.Bounds.Top + lvKlassen.Top, iWidth, subItem.Bounds.Height + 2);
            btnArrZuwSpeichern.Show();
        }


        /// <summary>
        /// Inserts an empty row at the top of lvServiceleistungen. It has ten cells named "0" to
        /// "9", and the first one reads "&lt;Neu&gt;".
        /// </summary>
        private void tsbtnSLNeu_Click(object sender, EventArgs e)
        {
            ListViewItem lvItem = new ListViewItem();

            lvItem.Name = "0";
            // The row and cells 1, 3 and 4 get Tag 0; cells 2 and 5 to 9 get no Tag.
            lvItem.Tag = 0;
            lvItem.Text = "<Neu>";

            ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "1";
            subItem.Text = "";
            subItem.Tag = 0;
            lvItem.SubItems.Add(subItem);

            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "2";
            subItem.Text = "";
            lvItem.SubItems.Add(subItem);

            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "3";
            subItem.Text = "";
            subItem.Tag = 0;
            lvItem.SubItems.Add(subItem);

            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "4";
            subItem.Text = "";
            subItem.Tag = 0;
            lvItem.SubItems.Add(subItem);

            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "5";
            subItem.Text = "";
            lvItem.SubItems.Add(subItem);

            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "6";
            subItem.Text = "";
            lvItem.SubItems.Add(subItem);

            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "7";
            subItem.Text = "";
            lvItem.SubItems.Add(subItem);

            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "8";
            subItem.Text = "";
            lvItem.SubItems.Add(subItem);

            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "9";
            subItem.Text = "";
            lvItem.SubItems.Add(subItem);

            // Inserting at index 0 puts the new row first.
            lvServiceleistungen.Items.Insert(0, lvItem);
        }
    }
}
