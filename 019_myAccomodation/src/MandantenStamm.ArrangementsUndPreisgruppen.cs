/*
 * Two in-place editors for the tables arrangements and preisgruppen, each scoped to the current
 * Mandant (m_dCurrentMandantId). A fill method loads the rows into a ListView whose columns are a
 * fixed sequence of sub-item slots. A double-click on a row lays the matching editor controls over
 * those slots and copies the row's values and key into them. The save handler turns the editor
 * values into dbfield arrays and updates or inserts the row, then reloads the list and hides the
 * editors again. The row key travels from ListViewItem.Tag to the first editor's Tag, which the
 * save and delete handlers read back.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

namespace myAccomodation
{
    public partial class MandantenStamm : Form
    {
        #region Eventhandler
        /// <summary>
        /// Opens the arrangement editors over the clicked row. Each block reads SubItems[n] by
        /// position, so n must match the order in which FillArrangements adds sub-items (0 Kurzform
        /// through 13 OTA, with 14 and 15 as empty slots for the two buttons).
        /// </summary>
        private void lvArrangements_MouseDoubleClick(object sender, MouseEventArgs e)
        {   
            // HitTest uses the mouse position relative to the list's client area. A click on empty
            // space below the last row returns no item, and the handler then does nothing.
            ListViewHitTestInfo info = lvArrangements.HitTest(e.X, e.Y);
            if (info.Item == null)
                return;
            if (info.SubItem == null)
                return;

            int width = 0;
            int left = 0;
            ListViewItem.ListViewSubItem subitem = null;

            /* Kurzform Beginn*/
            width = tbKurzform.Width;
            // SubItems[0] is the item itself, so its bounds and text are those of the Kurzform
            // column.
            subitem = info.Item.SubItems[0];
            left = subitem.Bounds.Left + 2;
            // Sub-item bounds are relative to the list, while the editor sits in the list's
            // parent, so the list's Left and Top are added. Example: a column at Left 120 in a
            // list at Left 10 gives an editor at 132, after the 2-pixel inset. The width stays the
            // editor's own designed width, and the height follows the row height.
            tbKurzform.SetBounds(left + lvArrangements.Left, subitem.Bounds.Top + lvArrangements.Top, width, subitem.Bounds.Height);
            tbKurzform.Text = info.Item.Text;
            // The row's database id moves into tbKurzform.Tag. Save, delete and the OTA and
            // standard queries all read the key from here.
            tbKurzform.Tag = (int)info.Item.Tag;
            tbKurzform.Show();
            // Only the first editor takes focus. The others are just shown.
            tbKurzform.Focus();
            /* Kurzform Ende*/
            /* Langform Beginn*/
            width = tbLangform.Width;
            subitem = info.Item.SubItems[1];
            left = subitem.Bounds.Left + 2;
            tbLangform.SetBounds(left + lvArrangements.Left, subitem.Bounds.Top + lvArrangements.Top, width, subitem.Bounds.Height);
            tbLangform.Text = subitem.Text;
            tbLangform.Show();
            /* Langform Ende*/
            /* Abgabe (netto) Beginn*/
            width = tbAbgabe.Width;
            subitem = info.Item.SubItems[2];
            left = subitem.Bounds.Left + 2;
            tbAbgabe.SetBounds(left + lvArrangements.Left, subitem.Bounds.Top + lvArrangements.Top, width, subitem.Bounds.Height);
            tbAbgabe.Text = subitem.Text;
            tbAbgabe.Show();
            /* Abgabe (netto) Ende*/
            /* Abgabe bis (netto) Beginn*/
            width = tbAbgabeBis.Width;
            subitem = info.Item.SubItems[3];
            left = subitem.Bounds.Left + 2;
            tbAbgabeBis.SetBounds(left + lvArrangements.Left, subitem.Bounds.Top + lvArrangements.Top, width, subitem.Bounds.Height);
            tbAbgabeBis.Text = subitem.Text;
            tbAbgabeBis.Show();
            /* Abgabe bis(netto) Ende*/

            /* Abgabe2 (netto) Beginn*/
            width = tbAbgabe2.Width;
            subitem = info.Item.SubItems[4];
            left = subitem.Bounds.Left + 2;
            tbAbgabe2.SetBounds(left + lvArrangements.Left, subitem.Bounds.Top + lvArrangements.Top, width, subitem.Bounds.Height);
            tbAbgabe2.Text = subitem.Text;
            tbAbgabe2.Show();
            /* Abgabe2 (netto) Ende*/
            /* Abgabe2 bis (netto) Beginn*/
            width = tbAbgabeBis2.Width;
            subitem = info.Item.SubItems[5];
            left = subitem.Bounds.Left + 2;
            tbAbgabeBis2.SetBounds(left + lvArrangements.Left, subitem.Bounds.Top + lvArrangements.Top, width, subitem.Bounds.Height);
            tbAbgabeBis2.Text = subitem.Text;
            tbAbgabeBis2.Show();
            /* Abgabe2 bis(netto) Ende*/


            /* Abgabe3 (netto) Beginn*/
            width = tbAbgabe3.Width;
            subitem = info.Item.SubItems[6];
            left = subitem.Bounds.Left + 2;
            tbAbgabe3.SetBounds(left + lvArrangements.Left, subitem.Bounds.Top + lvArrangements.Top, width, subitem.Bounds.Height);
            tbAbgabe3.Text = subitem.Text;
            tbAbgabe3.Show();
            /* Abgabe3 (netto) Ende*/
            /* Abgabe3 bis (netto) Beginn*/
            width = tbAbgabeBis3.Width;
            subitem = info.Item.SubItems[7];
            left = subitem.Bounds.Left + 2;
            tbAbgabeBis3.SetBounds(left + lvArrangements.Left, subitem.Bounds.Top + lvArrangements.Top, width, subitem.Bounds.Height);
            tbAbgabeBis3.Text = subitem.Text;
            tbAbgabeBis3.Show();
            /* Abgabe3 bis(netto) Ende*/

            /* Kontoauwahl Beginn*/
            width = cbArrangementKontoauswahl.Width;
            // The account column's Tag holds the KontoId, or an empty string when the account
            // could not be resolved. Both text and tag are copied into the combo box.
            subitem = info.Item.SubItems[8];
            left = subitem.Bounds.Left + 2;
            cbArrangementKontoauswahl.SetBounds(left + lvArrangements.Left, subitem.Bounds.Top + lvArrangements.Top, width, subitem.Bounds.Height);
            cbArrangementKontoauswahl.Text = subitem.Text;
            cbArrangementKontoauswahl.Tag = subitem.Tag;
            cbArrangementKontoauswahl.Show();
            /* Kontoauswahl Ende*/

            width = tbKindalterVon.Width;
            subitem = info.Item.SubItems[9];
            left = subitem.Bounds.Left + 2;
            // The age range uses three controls side by side in one column: the von box, the dash
            // label right after it and the bis box after the label. The label is moved down 5
            // pixels to line up with the text baseline.
            tbKindalterVon.SetBounds(left + lvArrangements.Left + 2, subitem.Bounds.Top + lvArrangements.Top, width, subitem.Bounds.Height);
            labelArrangementStrich.SetBounds(left + lvArrangements.Left + tbKindalterVon.Width, subitem.Bounds.Top + lvArrangements.Top + 5, width, subitem.Bounds.Height);
            tbKindalterBis.SetBounds(left + lvArrangements.Left + tbKindalterVon.Width + labelArrangementStrich.Width, subitem.Bounds.Top + lvArrangements.Top, width, subitem.Bounds.Height);
            // Splits the text "von-bis" that FillArrangements writes. "3-12" gives 3 and 12. Any
            // text without exactly one dash, such as an empty cell, puts 0 into both boxes.
            String[] parts = subitem.Text.Split('-');
            tbKindalterVon.Text = parts.Length == 2 ? parts[0] : "0";
            tbKindalterVon.Show();
            tbKindalterBis.Text = parts.Length == 2 ? parts[1] : "0";
            tbKindalterBis.Show();
            labelArrangementStrich.Show();

            /* Altersbewertung Beginn*/
            width = cbAltersbewertung.Width;
            subitem = info.Item.SubItems[10];
            left = subitem.Bounds.Left + 2;
            cbAltersbewertung.SetBounds(left + lvArrangements.Left, subitem.Bounds.Top + lvArrangements.Top, width, subitem.Bounds.Height);
            cbAltersbewertung.Text = subitem.Text;
            cbAltersbewertung.Show();
            /* Altersbewertung Ende*/

            /* gleicherPreisWie Beginn*/
            width = cbPreisverknuepfung.Width;
            subitem = info.Item.SubItems[11];
            left = subitem.Bounds.Left + 2;
            cbPreisverknuepfung.SetBounds(left + lvArrangements.Left, subitem.Bounds.Top + lvArrangements.Top, width, subitem.Bounds.Height);
            cbPreisverknuepfung.Text = subitem.Text;
            cbPreisverknuepfung.Show();
            /* gleicherPreisWie Ende*/

            /* Standard Beginn*/
            width = cbArrangementStandard.Width;
            subitem = info.Item.SubItems[12];
            left = subitem.Bounds.Left + 6;
            cbArrangementStandard.SetBounds(left + lvArrangements.Left, subitem.Bounds.Top + lvArrangements.Top + 4, width, subitem.Bounds.Height);
            // Standard and OTA are shown in the list as "J" or "N". Any other text leaves the box
            // unchecked. Check boxes get a larger inset (6 left, 4 down) than the text boxes.
            cbArrangementStandard.Checked = subitem.Text.Equals("J") ? true : false;
            cbArrangementStandard.Show();
            /* Standard Ende*/

            /* OTA Beginn*/
            width = cbArrangementOTA.Width;
            subitem = info.Item.SubItems[13];
            left = subitem.Bounds.Left + 6;
            cbArrangementOTA.SetBounds(left + lvArrangements.Left, subitem.Bounds.Top + lvArrangements.Top + 4, width, subitem.Bounds.Height);
            cbArrangementOTA.Checked = subitem.Text.Equals("J") ? true : false;
            cbArrangementOTA.Show();
            /* OTA Ende*/

            /* Save button Beginn*/
            width = btnSaveSource.Width;
            // The save button goes into slot 14, which FillArrangements leaves empty for it. The
            // delete button goes into slot 15, and only for rows that carry a Tag.
            subitem = info.Item.SubItems[14];
            left = subitem.Bounds.Left + 4;
            btnSaveSource.SetBounds(left + lvArrangements.Left, subitem.Bounds.Top + lvArrangements.Top, width, subitem.Bounds.Height + 2);
            btnSaveSource.Show();
            /* Save button Ende*/
            /* Delete button Beginn*/
            if (info.Item.Tag != null)
            {
                width = btnDeleteSource.Width;
                subitem = info.Item.SubItems[15];
                left = subitem.Bounds.Left+4;
                btnDeleteSource.SetBounds(left + lvArrangements.Left, subitem.Bounds.Top + lvArrangements.Top, width, subitem.Bounds.Height + 2);
                btnDeleteSource.Show();
            }
            /* Delete button Ende*/
        }
        /// <summary>
        /// Validates the editors, builds all 19 column values and resolves OTA conflicts. It then
        /// updates or inserts the row, clears the standard flag on the other rows of the same
        /// account, and finally reloads the list and resets the editors.
        /// </summary>
        private void btnSaveSource_Click(object sender, EventArgs e)
        {
            // An account is required. Without one the save stops before anything is written.
            if(cbArrangementKontoauswahl.SelectedItem==null)
            {
                System.Windows.Forms.MessageBox.Show("Es wurde kein Konto hinterlegt, dies ist aber zwingend nötig. Bitte hinterlegen Sie vor dem Speichern ein Konto!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            // Each Bis date starts as the Util.getMinDate() value, which the code treats as "not
            // set". It is kept when the text box is empty or cannot be parsed.
            DateTime fvAbgabeBis = Util.getMinDate();
            DateTime fvAbgabeBis2 = Util.getMinDate();
            DateTime fvAbgabeBis3 = Util.getMinDate();

            try {
                fvAbgabeBis = DateTime.Parse(tbAbgabeBis.Text);
            } catch (System.FormatException ex) { }
            try {
                fvAbgabeBis2 = DateTime.Parse(tbAbgabeBis2.Text);
            } catch (System.FormatException ex) { }
            try {
                fvAbgabeBis3 = DateTime.Parse(tbAbgabeBis3.Text);
            } catch (System.FormatException ex) { }

            // The Bis dates must not go down from tier to tier. A tier left at the "not set" value
            // skips its check. Example: Bis 31.03. with Bis2 30.04. passes, while Bis3 15.04.
            // would be rejected against Bis2. When Bis2 is unset, Bis3 is compared with the "not
            // set" date and so passes.
            if(!fvAbgabeBis3.Equals(Util.getMinDate()) && fvAbgabeBis3.CompareTo(fvAbgabeBis2) < 0)
            {
                MessageBox.Show("FV-Abgabe3 Bis-Datum ist kleiner als FV-Abgabe2 Bis-Datum, muss größer sein oder Initialwert 01.01.1900 haben. Bitte korrigieren!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            if (!fvAbgabeBis2.Equals(Util.getMinDate()) && fvAbgabeBis2.CompareTo(fvAbgabeBis) < 0)
            {
                MessageBox.Show("FV-Abgabe2 Bis-Datum ist kleiner als FV-Abgabe1 Bis-Datum, muss größer sein oder Initialwert 01.01.1900 haben. Bitte korrigieren!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            // The order of the array does not matter to the columns, but the indexes are reused
            // below: fields[13] (ota) may be overwritten after the OTA check. That check must
            // therefore run before the update or save.
            dbfield[] fields = new dbfield[19];

            fields[0] = new dbfield();
            fields[0].setFieldname("mandantid");
            fields[0].setValue(this.m_dCurrentMandantId);
            fields[1] = new dbfield();
            fields[1].setFieldname("kurzform");
            fields[1].setValue(tbKurzform.Text);
            fields[2] = new dbfield();
            fields[2].setFieldname("langform");
            fields[2].setValue(tbLangform.Text);
            fields[3] = new dbfield();
            fields[3].setFieldname("fvabgabe");
            Double fvabgabe = 0;
            try
            {
                fvabgabe = Double.Parse(tbAbgabe.Text);
            }
            catch (FormatException ex) { }
            // Parses with the current culture and falls back to 0 on bad input. The value is then
            // formatted with two decimals and the comma turned into a dot. Example: "12,5" becomes
            // 12.5, then "12,50", then "12.50".
            fields[3].setValue(String.Format("{0:0.00}", fvabgabe).Replace(",", "."));
            fields[4] = new dbfield();
            fields[4].setFieldname("kontoid");
            if (cbArrangementKontoauswahl.SelectedItem != null)
                fields[4].setValue(((ComboValue)cbArrangementKontoauswahl.SelectedItem).Value);
            else
                fields[4].setValue(0);
            fields[5] = new dbfield();
            fields[5].setFieldname("altersbewertung");
            fields[5].setValue(cbAltersbewertung.Text);
            fields[6] = new dbfield();
            fields[6].setFieldname("selberpreiswie");
            fields[6].setValue(cbPreisverknuepfung.Text);
            fields[7] = new dbfield();
            fields[7].setFieldname("lastchange");
            fields[7].setValue(DateTime.Now);
            fields[8] = new dbfield();
            fields[8].setFieldname("lastchangeuser");
            fields[8].setValue(this.m_f.m_userinfo.Id);
            fields[9] = new dbfield();
            fields[9].setFieldname("status");
            // Every save writes status 0. FillArrangements shows only rows with status 0.
            fields[9].setValue(0);
            fields[10] = new dbfield();
            fields[10].setFieldname("standard");
            fields[10].setValue(cbArrangementStandard.Checked ? 1 : 0);
            fields[11] = new dbfield();
            fields[11].setFieldname("kindalterVon");
            try
            {
                // An age that cannot be parsed is stored as 0, the same default the double-click
                // handler uses for a missing range.
                fields[11].setValue(Int32.Parse(tbKindalterVon.Text));
            }
            catch(FormatException ex)
            {
                fields[11].setValue(0);
            }
            fields[12] = new dbfield();
            fields[12].setFieldname("kindalterBis");
            try
            {
                fields[12].setValue(Int32.Parse(tbKindalterBis.Text));
            }
            catch (FormatException ex)
            {
                fields[12].setValue(0);
            }
            fields[13] = new dbfield();
            fields[13].setFieldname("ota");
            fields[13].setValue(cbArrangementOTA.Checked ? 1 : 0);
            fields[14] = new dbfield();
            fields[14].setFieldname("fvabgabeBis");
            fields[14].setValue(fvAbgabeBis);
            fields[15] = new dbfield();
            fields[15].setFieldname("fvabgabe2");
            fvabgabe = 0;
            try
            {
                fvabgabe = Double.Parse(tbAbgabe2.Text);
            }
            catch (FormatException ex) { }
            fields[15].setValue(String.Format("{0:0.00}", fvabgabe).Replace(",", "."));
            fields[16] = new dbfield();
            fields[16].setFieldname("fvabgabe2Bis");
            fields[16].setValue(fvAbgabeBis2);
            fields[17] = new dbfield();
            fields[17].setFieldname("fvabgabe3");
            fvabgabe = 0;
            try
            {
                fvabgabe = Double.Parse(tbAbgabe3.Text);
            }
            catch (FormatException ex) { }
            fields[17].setValue(String.Format("{0:0.00}", fvabgabe).Replace(",", "."));
            fields[18] = new dbfield();
            fields[18].setFieldname("fvabgabe3Bis");
            fields[18].setValue(fvAbgabeBis3);

            // An arrangement with ota=1 should be unique per Mandant and age range. This looks for
            // another such row, excluding the one being edited by the id in tbKurzform.Tag.
            if (cbArrangementOTA.Checked)
            {
                int kindalterVon = 0;
                int kindalterBis = 0;
                Int32.TryParse(tbKindalterVon.Text, out kindalterVon);
                Int32.TryParse(tbKindalterBis.Text, out kindalterBis);
                // Placeholder {0} is the edited id and {1} the Mandant. The arguments are listed
                // in the order id, Mandant, which is why the indexes in the text differ from their
                // position in the query.
                string sql = String.Format(@"select * from arrangements where mandantid = {1} and id <> {0} and ota=1 and kindalterVon={2} and kindalterBis={3}",
                            (int)tbKurzform.Tag, m_dCurrentMandantId, kindalterVon, kindalterBis);
                FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sql));
                if (fdh.check())
                {
                    // Answering No keeps the existing OTA row and saves this one with ota=0.
                    // Answering Yes clears ota on the conflicting row that the handler read first,
                    // and saves this one with ota=1.
                    if (System.Windows.Forms.MessageBox.Show("Es existiert bereits eine OTA-Freigabe mit der gleichen Konfiguration! Soll die neue OTA-Freigabe gewechselt werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                    {
                        fields[13].setValue(0);
                    }
                    else
                    {
                        string sSql = String.Format("update arrangements set ota=0 where id = {0} and mandantid={1}", fdh.get("id"), fdh.get("mandantid"));
                        m_db.execute(sSql);
                    }
                }
            }
            
            // A positive id in the tag means the row already exists, so it is updated by id.
            // Otherwise the Kurzform is looked up, and a match is updated instead of adding a
            // second row with the same Kurzform.
            if (tbKurzform.Tag != null && (int)tbKurzform.Tag > 0)
            {
                keytype[] k = new keytype[1];

                k[0] = new keytype();
                k[0].setKeyField("id");
                k[0].setKeyValue(String.Format("{0}", (int)tbKurzform.Tag));
                m_db.update("arrangements", fields, k);
            }
            else
            {
                // Only when no row with this Kurzform exists for the Mandant is a new row
                // inserted.
                ArrangementStruct an=new ArrangementBean(m_db).getArrangementOnKuerzel(m_dCurrentMandantId, tbKurzform.Text, false);
                if (an.Id > 0)
                {
                    keytype[] k = new keytype[1];

                    k[0] = new keytype();
                    k[0].setKeyField("id");
                    k[0].setKeyValue(String.Format("{0}", an.Id));
                    m_db.update("arrangements", fields, k);
                }
                else
                {
                    m_db.save("arrangements", fields);
                }
                
                // The tag takes the id of the row just written, which the standard reset excludes.
                tbKurzform.Tag = new ArrangementBean(m_db).getArrangementOnKuerzel(m_dCurrentMandantId, tbKurzform.Text, false).Id;
            }
            // Keeps at most one standard arrangement per Mandant and account. Every other row with
            // the same kontoid gets standard=0, and the row just saved is excluded by the id in
            // tbKurzform.Tag.
            if (cbArrangementStandard.Checked)
            {
                m_db.execute(String.Format(@"update arrangements set standard=0 where mandantid = {1} and id <> {0} and kontoid={2}",
                               (int)tbKurzform.Tag, m_dCurrentMandantId, ((ComboValue)cbArrangementKontoauswahl.SelectedItem).Value));
            }
            // The list is rebuilt from the database so it shows the saved values. The editors are
            // then cleared and hidden, so a later double-click fills them from the row again.
            FillArrangements();
            tbKurzform.Text = "";
            tbLangform.Text = "";
            tbAbgabe.Text = "";
            tbAbgabe2.Text = "";
            tbAbgabe3.Text = "";
            tbAbgabeBis.Text = "";
            tbAbgabeBis2.Text = "";
            tbAbgabeBis3.Text = "";
            cbAltersbewertung.SelectedIndex = -1;
            cbPreisverknuepfung.SelectedIndex = -1;
            tbKindalterVon.Text = ""; 
            tbKindalterBis.Text = "";
            cbArrangementOTA.Checked = false;
            cbArrangementStandard.Checked = false;
            setInvisibleArrangements();
            FillGleicherPreisWie();
        }
        /// <summary>
        /// Marks the arrangement whose id is in tbKurzform.Tag as deleted, after a confirmation. A
        /// tag of 0 or below, meaning a row that was never saved, does nothing.
        /// </summary>
        private void btnDeleteSource_Click(object sender, EventArgs e)
        {
            int arrangementId = (int)tbKurzform.Tag;
            if (arrangementId > 0)
            {
                if (System.Windows.Forms.MessageBox.Show("Wirklich löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The row is kept and only its status set to Constants.STATUS_GELOESCHT.
                    // Because FillArrangements selects status = 0, the row leaves the list.
                    string sql = String.Format("update arrangements set status={1} where id = {0}", arrangementId, Constants.STATUS_GELOESCHT);
                    // The list and editors are refreshed only when execute reports success. On
                    // failure the editors stay open.
                    if (m_db.execute(sql))
                    {
                        setInvisibleArrangements();
                        FillArrangements();
                        FillGleicherPreisWie();
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// Hides every editor control that the arrangement double-click can show, including the
        /// dash label between the two age boxes.
        /// </summary>
        private void setInvisibleArrangements()
        {
            btnSaveSource.Visible = false;
            btnDeleteSource.Visible = false;
            tbLangform.Visible = false;
            tbKurzform.Visible = false;
            cbPreisverknuepfung.Visible = false;
            cbAltersbewertung.Visible = false;
            tbAbgabe.Visible = false;
            tbAbgabe2.Visible = false;
            tbAbgabe3.Visible = false;
            tbAbgabeBis.Visible = false;
            tbAbgabeBis2.Visible = false;
            tbAbgabeBis3.Visible = false;
            cbArrangementStandard.Visible = false;
            cbArrangementKontoauswahl.Visible = false;
            tbKindalterBis.Visible = false;
            tbKindalterVon.Visible = false;
            cbArrangementOTA.Visible = false;
            labelArrangementStrich.Visible = false;
        }

        /// <summary>
        /// Rebuilds lvArrangements from the active arrangements of the current Mandant, sorted by
        /// Kurzform. Each row gets 16 cells in the positions that the double-click handler reads.
        /// </summary>
        private void FillArrangements()
        {
            lvArrangements.Items.Clear();
            ListViewItem item = null;
            ListViewItem.ListViewSubItem subitem = null;
            string sql = String.Format(@"select * from arrangements where status = 0 and mandantid = {0} order by kurzform asc", m_dCurrentMandantId);
            FormDataHandler fdm = new FormDataHandler(m_db.dtrSelectSQL(sql));
            // check() reports whether the reader has a row, and next() moves to the following one.
            // The do/while therefore handles the first row before calling next(), and an empty
            // result leaves the list empty.
            if (fdm.check())
            {
                do
                {
                    string kurzform = (string)fdm.get("kurzform");
                    item = new ListViewItem();
                    // Without this, the item's style would apply to all cells and the strikeout
                    // fonts set below would not be shown.
                    item.UseItemStyleForSubItems = false;
                    item.Text = kurzform;
                    // The id in Tag is what the double-click handler casts back to int and passes
                    // on to save and delete.
                    item.Tag = (int)(int)fdm.get("id");

                    subitem = new ListViewItem.ListViewSubItem();
                    subitem.Text = (string)fdm.get("langform");
                    item.SubItems.Add(subitem);

                    subitem = new ListViewItem.ListViewSubItem();
                    subitem.Text = String.Format("{0:0.00}", (Double)fdm.get("fvabgabe"));
                    item.SubItems.Add(subitem);


                    subitem = new ListViewItem.ListViewSubItem();
                    // A database null becomes the "not set" date, so the later checks compare
                    // against the same value the save handler uses.
                    DateTime dtAbgabeBis = fdm.get("fvabgabeBis") != null ? (DateTime)fdm.get("fvabgabeBis") : Util.getMinDate();
                        
                    subitem.Text = String.Format("{0}", dtAbgabeBis.ToShortDateString());
                    item.SubItems.Add(subitem);

                    subitem = new ListViewItem.ListViewSubItem();
                    subitem.Text = String.Format("{0:0.00}", (Double)fdm.get("fvabgabe2"));
                    // The second price is shown struck out when the first Bis date is not set. The
                    // third price is struck out when either of the first two is not set. Example:
                    // Bis 31.03. and Bis2 unset strikes only the third price.
                    if (dtAbgabeBis.Equals(Util.getMinDate()))
                    {
                        subitem.Font = new Font(subitem.Font.FontFamily, subitem.Font.Size, FontStyle.Strikeout);
                    }
                    item.SubItems.Add(subitem);

                    subitem = new ListViewItem.ListViewSubItem();
                    DateTime dtAbgabeBis2 = fdm.get("fvabgabe2Bis") != null ? (DateTime)fdm.get("fvabgabe2Bis") : Util.getMinDate();

                    subitem.Text = String.Format("{0}", dtAbgabeBis2.ToShortDateString());
                    item.SubItems.Add(subitem);

                    subitem = new ListViewItem.ListViewSubItem();
                    subitem.Text = String.Format("{0:0.00}", (Double)fdm.get("fvabgabe3"));
                    if (dtAbgabeBis.Equals(Util.getMinDate()) || dtAbgabeBis2.Equals(Util.getMinDate()))
                    {
                        subitem.Font = new Font(subitem.Font.FontFamily, subitem.Font.Size, FontStyle.Strikeout);
                    }
                    item.SubItems.Add(subitem);

                    subitem = new ListViewItem.ListViewSubItem();
                    subitem.Text = String.Format("{0}", (fdm.get("fvabgabe3Bis")!=null?(DateTime)fdm.get("fvabgabe3Bis"):Util.getMinDate()).ToShortDateString());
                    item.SubItems.Add(subitem);

                    subitem = new ListViewItem.ListViewSubItem();
                    // Looks up the account by kontoid. An unknown account leaves the cell and its
                    // Tag empty, and the save handler then asks for an account.
                    KontenStruct kt =m_konten.getKonto((int)fdm.get("kontoid"));
                    if (kt != null)
                    {
                        subitem.Text = kt.Bezeichnung;
                        subitem.Tag = kt.KontoId;
                    }
                    else
                    {
                        subitem.Text = "";
                        subitem.Tag = "";
                    }
                    item.SubItems.Add(subitem);

                    subitem = new ListViewItem.ListViewSubItem();
                    // Writes the range as "von-bis", for example "3-12", which the double-click
                    // handler splits on the dash.
                    subitem.Text = String.Format("{0}-{1}",(int)fdm.get("KindalterVon"), (int)fdm.get("KindalterBis"));
                    item.SubItems.Add(subitem);

                    subitem = new ListViewItem.ListViewSubItem();
                    subitem.Text = (string)fdm.get("altersbewertung");
                    item.SubItems.Add(subitem);

                    subitem = new ListViewItem.ListViewSubItem();
                    subitem.Text = (string)fdm.get("selberpreiswie");
                    item.SubItems.Add(subitem);

                    subitem = new ListViewItem.ListViewSubItem();
                    // Flags are stored as 1 or 0 and shown as "J" or "N". Any value other than 1
                    // shows "N".
                    subitem.Text = ((int)fdm.get("standard")==1?"J":"N");
                    item.SubItems.Add(subitem);

                    subitem = new ListViewItem.ListViewSubItem();
                    subitem.Text = ((int)fdm.get("ota") == 1 ? "J" : "N");
                    item.SubItems.Add(subitem);

                    // The two empty cells are slots 14 and 15, where the save and delete buttons
                    // are placed.
                    subitem = new ListViewItem.ListViewSubItem();
                    subitem.Text = "";
                    item.SubItems.Add(subitem);

                    subitem = new ListViewItem.ListViewSubItem();
                    subitem.Text = "";
                    item.SubItems.Add(subitem);

                    lvArrangements.Items.Add(item);
                }
                while (fdm.next());
            }
        }

        /// <summary>
        /// Adds a blank preisgruppe row at the top of the list, with the same five cells as
        /// FillPreisgruppen, so the double-click handler can open editors on it.
        /// </summary>
        private void tsbtnNeuPreisgruppe_Click(object sender, EventArgs e)
        {
            ListViewItem item = new ListViewItem();

            item.Name = "0";
            // An empty-string Tag marks the row as new. The save handler inserts instead of
            // updating when the tag is empty, and delete ignores it.
            item.Tag = "";
            item.Text = "<Neu>";

            ListViewItem.ListViewSubItem subitem = new ListViewItem.ListViewSubItem();
            subitem.Name = "1";
            subitem.Text = "";
            subitem.Tag = 0;
            item.SubItems.Add(subitem);

            subitem = new ListViewItem.ListViewSubItem();
            subitem.Name = "2";
            subitem.Text = "";
            item.SubItems.Add(subitem);

            subitem = new ListViewItem.ListViewSubItem();
            subitem.Name = "3";
            subitem.Text = "";
            item.SubItems.Add(subitem);

            subitem = new ListViewItem.ListViewSubItem();
            subitem.Name = "4";
            subitem.Text = "";
            item.SubItems.Add(subitem);

            lvPreisgruppen.Items.Insert(0, item);
        }

        /// <summary>
        /// Saves the edited preisgruppe. It is updated when the editor carries an existing name in
        /// its Tag and inserted otherwise. If the standard box is checked, the flag is then cleared
        /// on every other group of the Mandant.
        /// </summary>
        private void btnSavePreisgruppe_Click(object sender, EventArgs e)
        {
            // A group cannot be both standard and hidden, so this combination is refused before
            // anything is written.
            if (cbPreisgruppeAusblenden.Checked && cbPreisgruppeStd.Checked)
            {
                System.Windows.Forms.MessageBox.Show("Preisgruppe die als Standard definiert wurde, kann nicht ausgeblendet werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }    
            dbfield[] fields = new dbfield[4];

            fields[0] = new dbfield();
            fields[0].setFieldname("mandantid");
            fields[0].setValue(this.m_dCurrentMandantId);
            fields[1] = new dbfield();
            fields[1].setFieldname("bezeichnung");
            fields[1].setValue(tbPreisgruppeBezeichnung.Text);
            fields[2] = new dbfield();
            fields[2].setFieldname("standard");
            fields[2].setValue(cbPreisgruppeStd.Checked ? 1 : 0);
            fields[3] = new dbfield();
            fields[3].setFieldname("ausblenden");
            fields[3].setValue(cbPreisgruppeAusblenden.Checked ? 1 : 0);

            // The update is keyed by Mandant and the name the row had when it was opened, held in
            // the Tag. This lets a rename write the new name from fields[1] over the old one.
            if (tbPreisgruppeBezeichnung.Tag != null && ((string)tbPreisgruppeBezeichnung.Tag).Length>0)
            {
                keytype[] k = new keytype[2];

                k[0] = new keytype();
                k[0].setKeyField("mandantid");
                k[0].setKeyValue(m_dCurrentMandantId.ToString());
                k[1] = new keytype();
                k[1].setKeyField("bezeichnung");
                k[1].setKeyValue((string)tbPreisgruppeBezeichnung.Tag);
                m_db.update("preisgruppen", fields, k);
            }
            else
            {
                m_db.save("preisgruppen", fields);
            }
            if(cbPreisgruppeStd.Checked)
            {
                // Other groups are matched by the new name from the text box. Single quotes in it
                // are doubled to stay inside the SQL string literal, so a name with one ' is
                // compared as ''.
                m_db.execute(String.Format(@"update preisgruppen set standard=0 where mandantid = {1} and bezeichnung <> '{0}'",
                              (tbPreisgruppeBezeichnung.Text ?? "").Replace("'", "''"), m_dCurrentMandantId));
            }
            FillPreisgruppen();
            tbPreisgruppeBezeichnung.Text = "";
            setInvisiblePreisgruppen();
        }

        /// <summary>
        /// Rebuilds lvPreisgruppen from all groups of the current Mandant, sorted by name, with
        /// cells in the order name, standard, ausblenden and two empty button slots.
        /// </summary>
        private void FillPreisgruppen()
        {
            lvPreisgruppen.Items.Clear();
            ListViewItem item = null;
            ListViewItem.ListViewSubItem subitem = null;
            string sql = String.Format(@"select * from preisgruppen where mandantid = {0} order by bezeichnung asc", m_dCurrentMandantId);
            FormDataHandler fdm = new FormDataHandler(m_db.dtrSelectSQL(sql));
            if (fdm.check())
            {
                do
                {
                    string bezeichnung = (string)fdm.get("bezeichnung");
                    item = new ListViewItem();
                    item.Text = bezeichnung;
                    // The name doubles as the key. The save and delete handlers read it back from
                    // the editor's Tag to find the row.
                    item.Tag = bezeichnung;

                    subitem = new ListViewItem.ListViewSubItem();
                    subitem.Text = (String.Format("{0}",(int)fdm.get("standard")==1?"J":"N"));
                    item.SubItems.Add(subitem);
                    
                    subitem = new ListViewItem.ListViewSubItem();
                    subitem.Text = (String.Format("{0}", (int)fdm.get("ausblenden") == 1 ? "J" : "N"));
                    item.SubItems.Add(subitem);

                    subitem = new ListViewItem.ListViewSubItem();
                    subitem.Text = "";
                    item.SubItems.Add(subitem);

                    subitem = new ListViewItem.ListViewSubItem();
                    subitem.Text = "";
                    item.SubItems.Add(subitem);

                    lvPreisgruppen.Items.Add(item);
                }
                while (fdm.next());
            }
        }

        /// <summary>
        /// Hides every editor control that the preisgruppe double-click can show.
        /// </summary>
        private void setInvisiblePreisgruppen()
        {
            btnSavePreisgruppe.Visible = false;
            btnDeletePreisgruppe.Visible = false;
            tbPreisgruppeBezeichnung.Visible = false;
            cbPreisgruppeStd.Visible = false;
            cbPreisgruppeAusblenden.Visible = false;
        }

        /// <summary>
        /// Deletes the group whose name is in the editor's Tag, after a confirmation. A null or
        /// empty tag, as on a new "&lt;Neu&gt;" row, does nothing.
        /// </summary>
        private void btnDeletePreisgruppe_Click(object sender, EventArgs e)
        {
            string bezeichnung = (string)tbPreisgruppeBezeichnung.Tag;
            if (bezeichnung!=null && bezeichnung.Length > 0)
            {
                if (System.Windows.Forms.MessageBox.Show("Wirklich löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                {
                    // This removes the row, unlike arrangements, which only get a status. The name
                    // is matched with single quotes doubled.
                    string sql = String.Format("delete from preisgruppen where mandantid = {0} and bezeichnung = '{1}'", m_dCurrentMandantId, bezeichnung.Replace("'", "''"));
                    if (m_db.execute(sql))
                    {
                        setInvisiblePreisgruppen();
                        FillPreisgruppen();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the preisgruppe editors over the clicked row, using cell positions 0 to 4 as built
        /// by FillPreisgruppen and tsbtnNeuPreisgruppe_Click.
        /// </summary>
        private void lvPreisgruppen_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo info = lvPreisgruppen.HitTest(e.X, e.Y);
            if (info.Item == null)
                return;
            if (info.SubItem == null)
                return;

            int width = 0;
            int left = 0;
            ListViewItem.ListViewSubItem subitem = null;

            /* Preisgruppen Beginn*/
            width = tbPreisgruppeBezeichnung.Width;
            subitem = info.Item.SubItems[0];
            left = subitem.Bounds.Left + 2;
            tbPreisgruppeBezeichnung.SetBounds(left + lvPreisgruppen.Left, subitem.Bounds.Top + lvPreisgruppen.Top, width, subitem.Bounds.Height);
            tbPreisgruppeBezeichnung.Text = info.Item.Text;
            // Copies the row's key, the original name or an empty string for a new row, into the
            // editor. Save and delete rely on this to choose between update, insert and no-op.
            tbPreisgruppeBezeichnung.Tag = (string)info.Item.Tag;
            tbPreisgruppeBezeichnung.Show();
            tbPreisgruppeBezeichnung.Focus();
            /* Preisgruppen Ende*/
            
            /* Standard Beginn*/
            width = cbPreisgruppeStd.Width;
            subitem = info.Item.SubItems[1];
            left = subitem.Bounds.Left + 6;
            // The check boxes mirror the "J"/"N" text of the standard and ausblenden cells, with
            // the same 6/4-pixel inset used for arrangements.
            cbPreisgruppeStd.SetBounds(left + lvPreisgruppen.Left, subitem.Bounds.Top + lvPreisgruppen.Top + 4, width, subitem.Bounds.Height + 2);
            cbPreisgruppeStd.Checked = subitem.Text.Equals("J") ? true:false;
            cbPreisgruppeStd.Show();
            /* Standard Ende*/
            
            /* Ausblenden Beginn*/
            width = cbPreisgruppeAusblenden.Width;
            subitem = info.Item.SubItems[2];
            left = subitem.Bounds.Left + 6;
            cbPreisgruppeAusblenden.SetBounds(left + lvPreisgruppen.Left, subitem.Bounds.Top + lvPreisgruppen.Top + 4, width, subitem.Bounds.Height + 2);
            cbPreisgruppeAusblenden.Checked = subitem.Text.Equals("J") ? true : false;
            cbPreisgruppeAusblenden.Show();
            /* Ausblenden Ende*/

            /* Save button Beginn*/
            width = btnSaveSource.Width;
            subitem = info.Item.SubItems[3];
            left = subitem.Bounds.Left + 4;
            btnSavePreisgruppe.SetBounds(left + lvPreisgruppen.Left, subitem.Bounds.Top + lvPreisgruppen.Top, width, subitem.Bounds.Height + 2);
            btnSavePreisgruppe.Show();
            /* Save button Ende*/

            /* Delete button Beginn*/
            if (info.Item.Tag != null)
            {
                // The delete button goes into slot 4. Rows from the database and the "<Neu>" row
                // both have a non-null Tag, so it is shown for both, and the delete handler itself
                // ignores an empty key.
                width = btnDeleteSource.Width;
                subitem = info.Item.SubItems[4];
                left = subitem.Bounds.Left + 4;
                btnDeletePreisgruppe.SetBounds(left + lvPreisgruppen.Left, subitem.Bounds.Top + lvPreisgruppen.Top, width, subitem.Bounds.Height + 2);
                btnDeletePreisgruppe.Show();
            }
            /* Delete button Ende*/
        }
    }
}
