/*
 * Event handlers of the GrundStamm form that save and delete master-data records and add new rows
 * to its list views. For most record types the id of the row being edited sits in the Tag of an
 * editor control. A null, zero or empty Tag means a new record, and a positive value or non-empty
 * key means an existing one. Save handlers build the matching struct from the editor controls and
 * pass it to the m_ bean field for that type. They then reload the list and hide the overlay
 * editors. Delete handlers ask for confirmation and refresh only when the bean reports success.
 * Channels and tour operators are edited in place instead: a double-click lays the editor controls
 * over the clicked row, and the id is parsed from a text box.
 */
using myAccomodation.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation
{
    public partial class GrundStamm : Form
    {
        /// <summary>
        /// Builds an AnredenStruct from the editor controls. Both combo boxes need a selection,
        /// because sValue is read straight from the selected ComboValue.
        /// </summary>
        private void btnAnredeSpeichern_Click(object sender, EventArgs e)
        {
            AnredenStruct sAnrede = new AnredenStruct();
            sAnrede.Sprache = ((ComboValue)cbAnredeSprache.SelectedItem).sValue;
            sAnrede.Anrede = tbAnrede.Text;
            sAnrede.Briefanrede = tbAnredeBrief.Text;
            // The check box is stored as an int flag: checked gives 1, unchecked gives 0.
            sAnrede.Personenanrede = cbAnredePerson.Checked ? 1 : 0;
            sAnrede.Geschlecht = ((ComboValue)cbAnredeGeschlecht.SelectedItem).sValue;
            // Every save stamps the current time, the logged-in user's id and the valid status,
            // whether the record is new or existing.
            sAnrede.Lastchange = DateTime.Now;
            sAnrede.LastchangeUser = m_f.m_userinfo.Id;
            sAnrede.Status = Constants.STATUS_GUELTIG;
            // A null Tag or the placeholder Tag 0 means a new record. A positive value is passed as the record id to update.
            if (tbAnrede.Tag != null && (int)tbAnrede.Tag > 0)
            {
                m_anreden.save(sAnrede, (int)tbAnrede.Tag);
            }
            else
            {
                m_anreden.save(sAnrede);
            }

            // Reloads the list so it shows the saved record, then hides the editor controls so the
            // form leaves edit mode.
            this.FillAnreden();
            this.setInvisibleAnreden();
        }

        /// <summary>
        /// Saves the advertising-source record shown in the editor controls, following the same
        /// insert-or-update rule as the salutation save.
        /// </summary>
        private void btnWerbesourceSave_Click(object sender, EventArgs e)
        {
            WerbesourceStruct aWerbesource = new WerbesourceStruct();
            aWerbesource.Bezeichnung = tbWerbeSourceBez.Text;
            try
            {
                // An empty or unparsable date does not block the save. DateTime.Parse("") throws
                // FormatException, and the catch below stores Util.getMinDate() instead.
                aWerbesource.Werbedatum = DateTime.Parse(tbWerbeSourceDatum.Text);
            }
            catch (FormatException f)
            {
                aWerbesource.Werbedatum = Util.getMinDate();
            }
            aWerbesource.Medium = tbWerbeSourceMedium.Text;
            aWerbesource.Werber = tbWerbeSourceWerber.Text;
            aWerbesource.Zielgruppe = tbWerbeSourceZielgruppe.Text;
            aWerbesource.Lastchange = DateTime.Now;
            aWerbesource.LastchangeUser = m_f.m_userinfo.Id;
            aWerbesource.Status = Constants.STATUS_GUELTIG;

            // A null Tag or a Tag of 0 inserts a new record. A positive Tag is passed as the id of
            // the record to update.
            if (tbWerbeSourceBez.Tag != null && (int)tbWerbeSourceBez.Tag > 0)
            {
                m_werbesource.save(aWerbesource, (int)tbWerbeSourceBez.Tag);
            }
            else
            {
                m_werbesource.save(aWerbesource);
            }

            this.FillWerbesources();
            this.setInvisibleWerbesources();
        }

        /// <summary>
        /// Saves the colour picked for one booking status. The status string is taken from the
        /// panel's Tag, so nothing happens while that Tag is null.
        /// </summary>
        private void btnSaveBuchStatusFarbe_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.panelBuchStatusFarbe.Tag != null)
                {
                    BuchStatusFarbenStruct aBuchStatusFarbe = new BuchStatusFarbenStruct();
                    aBuchStatusFarbe.BuchStatus = (string)panelBuchStatusFarbe.Tag;
                    // The colour is stored as a packed ARGB int. FillBuchungStatusFarben turns it
                    // back into a Color with Color.FromArgb.
                    aBuchStatusFarbe.Farbe = panelBuchStatusFarbe.BackColor.ToArgb();

                    // Only after a successful save is the open occupancy plan, if getBelegungsplan
                    // returns one, told to recolour, and the list reloaded and the editor hidden.
                    // A failed save leaves the editor open.
                    if (this.m_bsf.save(aBuchStatusFarbe))
                    {
                        if (m_f.getBelegungsplan() != null)
                            m_f.getBelegungsplan().FarbwechselBuchStatus();
                        FillBuchungStatusFarben();
                        setInvisibleBuchStatusFarben();
                    }
                }
            }
            catch (FormatException f)
            {
            }
        }

        /// <summary>
        /// Saves a holiday entry. The start text from tbFTVon is stored as typed. An end text turns
        /// the entry into a range, and then both texts must parse as dates.
        /// </summary>
        private void btnFTSave_Click(object sender, EventArgs e)
        {
            FeiertageStruct aFeiertag = new FeiertageStruct();
            aFeiertag.Bezeichnung = this.tbFTBezeichnung.Text;
            aFeiertag.Tag = this.tbFTVon.Text;
            try
            {
                if (this.tbFTBis.Text.Length > 0)
                {
                    // Both parsed values serve only as a check. A FormatException from either one
                    // aborts the save with a warning, and only the raw end text is kept.
                    DateTime aDatumBis = DateTime.Parse(this.tbFTBis.Text);
                    DateTime aDatumVon = DateTime.Parse(this.tbFTVon.Text);

                    aFeiertag.TagBis = this.tbFTBis.Text;
                }
            }
            catch (FormatException)
            {
                MessageBox.Show("Bei Bereichsangaben muss ein gültiges Datum angegeben werden!", "Fehler",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            // Ranges store the background colour and set the text colour to -1. Single days store
            // the text colour and set the background colour to -1. For example, an empty end field
            // takes the else branch.
            if (aFeiertag.TagBis != null && aFeiertag.TagBis.Length > 0)
            {
                aFeiertag.HintergrundFarbe = this.pFTHintergrundfarbe.BackColor.ToArgb();
                aFeiertag.TextFarbe = -1;
            }
            else
            {
                aFeiertag.TextFarbe = this.pFTTextfarbe.BackColor.ToArgb();
                aFeiertag.HintergrundFarbe = -1;
            }
            aFeiertag.Lastchange = DateTime.Now;
            aFeiertag.LastchangeUser = m_f.m_userinfo.Id;
            aFeiertag.Status = Constants.STATUS_GUELTIG;

            // Same Tag rule as the other saves: null or 0 inserts, a positive id updates that
            // record.
            if (this.tbFTBezeichnung.Tag != null && (int)this.tbFTBezeichnung.Tag > 0)
            {
                m_ftb.save(aFeiertag, (int)tbFTBezeichnung.Tag);
            }
            else
            {
                m_ftb.save(aFeiertag);
            }

            this.FillFeiertage();
            this.setInvisibleFeiertage();
            // After the list refresh the main form's schedule is updated as well. The holiday
            // delete handler does the same.
            m_f.aktualisiereTerminplan();
        }

        /// <summary>
        /// Deletes the account whose id is in the Tag of tbKontoNummer. The placeholder row from
        /// tsbtnNeuKonto_Click carries Tag 0, so it never reaches the confirmation.
        /// </summary>
        private void btnDeleteKonten_Click(object sender, EventArgs e)
        {
            int kontoNummer = (int)tbKontoNummer.Tag;
            if (kontoNummer > 0)
            {
                if (MessageBox.Show("Achtung, Vorgang kann nicht rückgänig gemacht werden! Wirklich löschen?", "Frage",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // A false result from delete leaves the editors and the list as they are. Only
                    // a successful delete hides the editors and reloads the list.
                    if (m_konto.delete(kontoNummer))
                    {
                        setInvisibleKonten();
                        FillKonten();
                    }
                }
            }
        }

        /// <summary>
        /// Languages are keyed by a string in the Tag rather than an int id. A null or empty key
        /// marks the unsaved row, which tsBtnSpracheNeu_Click creates with a null Tag.
        /// </summary>
        private void btnSpracheDelete_Click(object sender, EventArgs e)
        {
            if ((string)tbSpracheKuerzel.Tag != null && ((string)tbSpracheKuerzel.Tag).Length > 0)
            {
                if (MessageBox.Show("Achtung, Vorgang kann nicht rückgänig gemacht werden! Wirklich löschen?", "Frage",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    if (m_sprache.delete((string)tbSpracheKuerzel.Tag))
                    {
                        setInvisibleSprachen();
                        FillSprachen();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the salutation whose id is in the Tag of tbAnrede. A value of 0 or less, as on a
        /// new row, skips the confirmation.
        /// </summary>
        private void btnAnredeLoeschen_Click(object sender, EventArgs e)
        {
            int iAnrede = (int)tbAnrede.Tag;
            if (iAnrede > 0)
            {
                if (MessageBox.Show("Achtung, Vorgang kann nicht rückgänig gemacht werden! Wirklich löschen?", "Frage",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    if (m_anreden.delete(iAnrede))
                    {
                        setInvisibleAnreden();
                        FillAnreden();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the country whose id is in the Tag of tbLandId, after confirmation. Only
        /// positive ids are considered.
        /// </summary>
        private void btnLandDelete_Click(object sender, EventArgs e)
        {
            int id = (int)tbLandId.Tag;
            if (id > 0)
            {
                if (MessageBox.Show("Achtung, Vorgang kann nicht rückgänig gemacht werden! Wirklich löschen?", "Frage",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    if (m_land.delete(id))
                    {
                        setInvisibleLaender();
                        FillLaender();
                    }
                }
            }

        }

        /// <summary>
        /// Deletes the advertising source identified by the Tag of tbWerbeSourceBez. That Tag is
        /// the same one the save handler reads to choose between update and insert.
        /// </summary>
        private void btnWerbesourceDelete_Click(object sender, EventArgs e)
        {
            int id = (int)tbWerbeSourceBez.Tag;
            if (id > 0)
            {
                if (MessageBox.Show("Achtung, Vorgang kann nicht rückgänig gemacht werden! Wirklich löschen?", "Frage",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    if (m_werbesource.delete(id))
                    {
                        setInvisibleWerbesources();
                        FillWerbesources();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the holiday identified by the Tag of tbFTBezeichnung. A successful delete also
        /// refreshes the main form's schedule, as saving does.
        /// </summary>
        private void btnFTDelete_Click(object sender, EventArgs e)
        {
            int id = (int)tbFTBezeichnung.Tag;
            if (id > 0)
            {
                if (MessageBox.Show("Achtung, Vorgang kann nicht rückgänig gemacht werden! Wirklich löschen?", "Frage",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    if (m_ftb.delete(id))
                    {
                        setInvisibleFeiertage();
                        FillFeiertage();
                        m_f.aktualisiereTerminplan();
                    }
                }
            }
        }

        /// <summary>
        /// Inserts an unsaved placeholder row, "&lt;Neu&gt;", at the top of the account list with
        /// Tag 0. Tag 0 is the value the account delete handler treats as not yet stored. The five
        /// empty sub-items give the row six cells in all.
        /// </summary>
        private void tsbtnNeuKonto_Click(object sender, EventArgs e)
        {
            ListViewItem item = new ListViewItem();
            item.Name = "0";
            item.Tag = 0;
            item.Text = "<Neu>";
            ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "1";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "2";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "3";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "4";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "5";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            this.lvKonten.Items.Insert(0, item);
        }

        /// <summary>
        /// Inserts an unsaved placeholder row at the top of the language list. Its Tag is null
        /// rather than 0 because language keys are strings, which matches the null-or-empty check
        /// in btnSpracheDelete_Click. The row gets four cells.
        /// </summary>
        private void tsBtnSpracheNeu_Click(object sender, EventArgs e)
        {
            ListViewItem item = new ListViewItem();
            item.Name = "0";
            item.Tag = null;
            item.Text = "<Neu>";
            ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "1";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "2";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "3";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            this.lvSprachen.Items.Insert(0, item);
        }

        /// <summary>
        /// Inserts an unsaved salutation row with Tag 0 and seven empty sub-items, eight cells in
        /// all. Tag 0 routes a later save to the insert branch and keeps the delete handler from
        /// acting.
        /// </summary>
        private void tsBtnAnredeNeu_Click(object sender, EventArgs e)
        {
            ListViewItem item = new ListViewItem();
            item.Name = "0";
            item.Tag = 0;
            item.Text = "<Neu>";
            ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "1";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "2";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "3";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "4";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "5";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "6";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "7";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            this.lvAnreden.Items.Insert(0, item);
        }

        /// <summary>
        /// Inserts an unsaved country row with Tag 0 and six empty sub-items. Tag 0 keeps
        /// btnLandDelete_Click from deleting it.
        /// </summary>
        private void tsBtnLaenderNeu_Click(object sender, EventArgs e)
        {
            ListViewItem item = new ListViewItem();
            item.Name = "0";
            item.Tag = 0;
            item.Text = "<Neu>";
            ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "1";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "2";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "3";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "4";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "5";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "6";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            this.lvLaender.Items.Insert(0, item);
        }

        /// <summary>
        /// Inserts an unsaved advertising-source row with Tag 0, so saving it inserts a new record.
        /// </summary>
        private void tsBtnWerbesourceNeu_Click(object sender, EventArgs e)
        {
            ListViewItem item = new ListViewItem();
            item.Name = "0";
            item.Tag = 0;
            item.Text = "<Neu>";
            ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "1";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "2";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "3";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "4";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "5";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "6";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            this.lvWerbesources.Items.Insert(0, item);
        }

        /// <summary>
        /// Inserts an unsaved holiday row with Tag 0 and seven empty sub-items, so saving it
        /// inserts a new record.
        /// </summary>
        private void tsbtnFTNeu_Click(object sender, EventArgs e)
        {
            ListViewItem item = new ListViewItem();
            item.Name = "0";
            item.Tag = 0;
            item.Text = "<Neu>";
            ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "1";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "2";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "3";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "4";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "5";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "6";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "7";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            this.lvFeiertage.Items.Insert(0, item);
        }

        /// <summary>
        /// Saves one parameter value, keyed by the string in the Tag of whichever editor is in use.
        /// A visible combo box means the value is picked from a fixed list. Otherwise the free text
        /// of tbParameterWert is saved.
        /// </summary>
        private void btnSaveParameter_Click(object sender, EventArgs e)
        {
            ParameterStruct sParameter = new ParameterStruct();
            if (cbParameterWerte.Visible)
            {
                sParameter.Schluessel = (string)cbParameterWerte.Tag;
                try
                {
                    // With no item selected, SelectedItem is null and reading sValue throws. The
                    // catch reports that the value is not among the choices and returns before
                    // anything is saved.
                    sParameter.Wert = ((ComboValue)cbParameterWerte.SelectedItem).sValue;
                }
                catch (NullReferenceException)
                {
                    MessageBox.Show("Ausgewählter Wert kann nicht gespeichert werden, er steht nicht zur Auswahl!", "Hinweis",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            else
            {
                sParameter.Schluessel = (string)tbParameterWert.Tag;
                sParameter.Wert = tbParameterWert.Text;
            }
            // A new ParameterBean over m_db is created for each save, and the key is passed both
            // inside the struct and as the record id. The restart hint appears only when save
            // returns true.
            if ((new ParameterBean(m_db)).save(sParameter, sParameter.Schluessel))
            {
                MessageBox.Show("Damit die Einstellung aktiv wird muss ggf. das Programm neu gestartet werden!", "Hinweis",
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            // The parameter list is reloaded and the editors hidden whether or not the save
            // succeeded.
            this.FillParameter();
            this.setInvisibleParameter();
        }

        /// <summary>
        /// Starts in-place editing of a channel row. Each editor is laid over one cell of the
        /// double-clicked row using that sub-item's Bounds. A click outside any item or sub-item
        /// does nothing.
        /// </summary>
        private void lvChannels_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo info = this.lvChannels.HitTest(e.X, e.Y);
            if (info.Item == null)
                return;
            if (info.SubItem == null)
                return;

            int iWidth = 0;
            int iStart = 0;
            ListViewItem.ListViewSubItem subItem = null;

            iWidth = this.tbChannelsId.Width;
            subItem = info.Item.SubItems[0];
            iStart = subItem.Bounds.Left + 2;

            // Sub-item Bounds are relative to the list view, so the list view's Left and Top are
            // added. This puts the editor over the cell as long as it shares the list's parent.
            this.tbChannelsId.SetBounds(iStart + this.lvChannels.Left, subItem.Bounds.Top + this.lvChannels.Top, iWidth, subItem.Bounds.Height);
            this.tbChannelsId.Text = subItem.Text;
            this.tbChannelsId.Tag = subItem.Tag;
            // For the two fixed channels the id box is filled but stays hidden.
            // btnChannelsSave_Click still reads their id from it, but the user cannot change it.
            if ((int)info.Item.Tag != Constants.CHANNEL_STANDARDBUCHUNG && (int)info.Item.Tag != Constants.CHANNEL_ONLINEBUCHUNG)
                tbChannelsId.Show();

            iWidth = this.tbChannelsBez.Width;
            subItem = info.Item.SubItems[1];
            iStart = subItem.Bounds.Left + 2;

            this.tbChannelsBez.SetBounds(iStart + this.lvChannels.Left, subItem.Bounds.Top + this.lvChannels.Top, iWidth, subItem.Bounds.Height);
            this.tbChannelsBez.Text = subItem.Text;
            this.tbChannelsBez.Show();

            // Channels standard
            iWidth = this.cbChannelsStd.Width;
            subItem = info.Item.SubItems[2];
            iStart = subItem.Bounds.Left + 2;

            this.cbChannelsStd.SetBounds(iStart + this.lvChannels.Left + 5, subItem.Bounds.Top + this.lvChannels.Top + 4, iWidth, subItem.Bounds.Height);
            // The check box state is read back from the "J" or "N" text that FillChannels writes
            // into this cell.
            this.cbChannelsStd.Checked = (subItem.Text.Equals("J")) ? true : false;
            this.cbChannelsStd.Show();

            // save button
            iWidth = this.btnChannelsSave.Width;
            subItem = info.Item.SubItems[3];
            iStart = subItem.Bounds.Left + 4;

            this.btnChannelsSave.SetBounds(iStart + this.lvChannels.Left, subItem.Bounds.Top + this.lvChannels.Top, iWidth, subItem.Bounds.Height + 2);
            this.btnChannelsSave.Show();

            // The delete button is offered only for channels other than the two fixed ones, in the
            // fifth cell, which FillChannels and tsbtnChannelsNew_Click leave empty for it.
            if (info.Item.Tag != null && (int)info.Item.Tag != Constants.CHANNEL_STANDARDBUCHUNG && (int)info.Item.Tag != Constants.CHANNEL_ONLINEBUCHUNG)
            {
                // delete button
                iWidth = this.btnWerbesourceDelete.Width;
                subItem = info.Item.SubItems[4];
                iStart = subItem.Bounds.Left + 4;

                this.btnChannelsDelete.SetBounds(iStart + this.lvChannels.Left, subItem.Bounds.Top + this.lvChannels.Top, iWidth, subItem.Bounds.Height + 2);
                this.btnChannelsDelete.Show();
            }
        }

        /// <summary>
        /// Saves the channel shown in the overlay editors. The id comes from the text box, not from
        /// a Tag, and goes inside the struct in a single save call.
        /// </summary>
        private void btnChannelsSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Text that is not an int, such as "<Neu>" copied from a placeholder row, throws
                // FormatException. The empty catch then leaves the editors open and saves nothing.
                int iId = int.Parse(tbChannelsId.Text);
                if (iId == 0)
                {
                    MessageBox.Show("Buchungskanal mit Nummer 0 ist nicht möglich!", "Fehler",
                                MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return;
                }

                ChannelsStruct aChannels = new ChannelsStruct();
                aChannels.ChannelId = iId;
                aChannels.Bezeichnung = tbChannelsBez.Text;
                aChannels.Standard = (this.cbChannelsStd.Checked) ? 1 : 0;

                ChannelsBean channelBean = new ChannelsBean(m_db);
                // The result of save is not checked, so the list is reloaded and the editors
                // hidden even if the save failed.
                channelBean.save(aChannels);

                FillChannels();
                setInvisibleChannels();
            }
            catch (FormatException f)
            {
            }
        }

        /// <summary>
        /// Deletes the channel whose id is typed in tbChannelsId. Zero, negative ids and the two
        /// fixed channels are never deleted, and an unparsable id is silently ignored.
        /// </summary>
        private void btnChannelsDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int iId = int.Parse(tbChannelsId.Text);
                if (iId > 0 && iId != Constants.CHANNEL_STANDARDBUCHUNG && iId != Constants.CHANNEL_ONLINEBUCHUNG)
                {
                    if (MessageBox.Show("Achtung, Vorgang kann nicht rückgänig gemacht werden! Wirklich löschen?", "Frage",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        if (this.m_channels.delete(iId))
                        {
                            setInvisibleChannels();
                            FillChannels();
                        }
                    }
                }

            }
            catch (FormatException f)
            {
            }
        }

        /// <summary>
        /// Inserts an unsaved channel row with Tag 0 and four empty sub-items, five cells like the
        /// rows from FillChannels. Its "&lt;Neu&gt;" id text must be replaced with a number before
        /// btnChannelsSave_Click will accept it.
        /// </summary>
        private void tsbtnChannelsNew_Click(object sender, EventArgs e)
        {
            ListViewItem item = new ListViewItem();
            item.Name = "0";
            item.Tag = 0;
            item.Text = "<Neu>";
            ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "1";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "2";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "3";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "4";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            this.lvChannels.Items.Insert(0, item);
        }

        /// <summary>
        /// Rebuilds the channel list from m_channels.getChannels(). Each row holds the id as text
        /// and as Tag, then the name, the "J" or "N" standard flag, and two empty cells. The
        /// double-click handler places the save and delete buttons in those two empty cells.
        /// </summary>
        private void FillChannels()
        {
            lvChannels.Items.Clear();
            ListViewItem item = null;
            ListViewItem.ListViewSubItem subItem = null;
            foreach (ChannelsStruct sChannels in m_channels.getChannels())
            {
                item = new ListViewItem();
                item.Text = $"{ sChannels.ChannelId }"; 
                item.Tag = sChannels.ChannelId;

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = sChannels.Bezeichnung;
                item.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = (sChannels.Standard == 1) ? "J" : "N";
                item.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = "";
                item.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = "";
                item.SubItems.Add(subItem);

                lvChannels.Items.Add(item);
            }
        }

        /// <summary>
        /// Hides all five overlay controls, returning the channel list to its browse state after a
        /// save or delete.
        /// </summary>
        private void setInvisibleChannels()
        {
            tbChannelsBez.Visible = false;
            tbChannelsId.Visible = false;
            cbChannelsStd.Visible = false;
            btnChannelsDelete.Visible = false;
            btnChannelsSave.Visible = false;
        }

        /// <summary>
        /// Starts in-place editing of a tour-operator row, laying each editor over its cell as the
        /// channel handler does. Here the item's own Tag is copied into the Tag of the id box.
        /// </summary>
        private void lvReiseverasntalter_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo info = this.lvReiseveranstalter.HitTest(e.X, e.Y);
            if (info.Item == null)
                return;
            if (info.SubItem == null)
                return;

            int iWidth = 0;
            int iStart = 0;
            ListViewItem.ListViewSubItem subItem = null;

            iWidth = this.tbRVId.Width;
            subItem = info.Item.SubItems[0];
            iStart = subItem.Bounds.Left + 2;

            this.tbRVId.SetBounds(iStart + this.lvReiseveranstalter.Left, subItem.Bounds.Top + this.lvReiseveranstalter.Top, iWidth, subItem.Bounds.Height);
            this.tbRVId.Text = subItem.Text;
            this.tbRVId.Tag = info.Item.Tag;
            // The id box is hidden only for REISEVERANSTALTER_KEINER. A new row has a null Tag, so
            // its id box is shown and its proposed id can be edited.
            if (info.Item.Tag == null || (int)info.Item.Tag != Constants.REISEVERANSTALTER_KEINER)
                tbRVId.Show();
            else
                tbRVId.Hide();

            iWidth = this.tbRVBez.Width;
            subItem = info.Item.SubItems[1];
            iStart = subItem.Bounds.Left + 2;

            this.tbRVBez.SetBounds(iStart + this.lvReiseveranstalter.Left, subItem.Bounds.Top + this.lvReiseveranstalter.Top, iWidth, subItem.Bounds.Height);
            this.tbRVBez.Text = subItem.Text;
            this.tbRVBez.Show();

            // Reiseveranstalter standard
            iWidth = this.cbRVStd.Width;
            subItem = info.Item.SubItems[2];
            iStart = subItem.Bounds.Left + 2;

            this.cbRVStd.SetBounds(iStart + this.lvReiseveranstalter.Left + 5, subItem.Bounds.Top + this.lvReiseveranstalter.Top + 4, iWidth, subItem.Bounds.Height);
            this.cbRVStd.Checked = (subItem.Text.Equals("J")) ? true : false;
            this.cbRVStd.Show();

            // Farbe
            iWidth = this.panelFarbe.Width;
            subItem = info.Item.SubItems[3];
            iStart = subItem.Bounds.Left + 2;

            this.panelFarbe.SetBounds(iStart + this.lvReiseveranstalter.Left, subItem.Bounds.Top + this.lvReiseveranstalter.Top, iWidth, subItem.Bounds.Height + 2);
            // The colour panel takes the cell's BackColor, which FillReiseveranstalter sets from
            // the stored ARGB value.
            this.panelFarbe.BackColor = subItem.BackColor;
            this.panelFarbe.Show();

            // save button
            iWidth = this.btnRVSave.Width;
            subItem = info.Item.SubItems[4];
            iStart = subItem.Bounds.Left + 4;

            this.btnRVSave.SetBounds(iStart + this.lvReiseveranstalter.Left, subItem.Bounds.Top + this.lvReiseveranstalter.Top, iWidth, subItem.Bounds.Height + 2);
            this.btnRVSave.Show();

            // A new row from tsbtnRVNeu_Click has only five cells. Its null Tag keeps this branch,
            // and so SubItems[5], from being reached. The REISEVERANSTALTER_KEINER row gets no
            // delete button either.
            if (info.Item.Tag != null && (int)info.Item.Tag != Constants.REISEVERANSTALTER_KEINER)
            {
                // delete button
                iWidth = this.btnRVDelete.Width;
                subItem = info.Item.SubItems[5];
                iStart = subItem.Bounds.Left + 4;

                this.btnRVDelete.SetBounds(iStart + this.lvReiseveranstalter.Left, subItem.Bounds.Top + this.lvReiseveranstalter.Top, iWidth, subItem.Bounds.Height + 2);
                this.btnRVDelete.Show();
            }
            else
                this.btnRVDelete.Hide();
        }

        /// <summary>
        /// Saves the tour operator in the editors. The id is parsed from the text box, so a new row
        /// uses the id proposed by m_rv.getNextId() unless the user changed it. A non-numeric id is
        /// swallowed by the empty catch.
        /// </summary>
        private void btnRVSave_Click(object sender, EventArgs e)
        {
            try
            {
                int iId = int.Parse(tbRVId.Text);

                ReiseveranstalterStruct sRV = new ReiseveranstalterStruct();
                sRV.Id = iId;
                sRV.Bezeichnung = tbRVBez.Text;
                sRV.Standard = (cbRVStd.Checked == true) ? 1 : 0;
                sRV.Status = Constants.STATUS_GUELTIG;
                sRV.Lastchange = DateTime.Now;
                sRV.Lastchangeuserid = this.m_f.m_userinfo.Id;
                // The colour chosen through panelFarbe_Click is stored as an ARGB int.
                sRV.Farbe = this.panelFarbe.BackColor.ToArgb();

                ReiseveranstalterBean rvBean = new ReiseveranstalterBean(m_db);
                rvBean.save(sRV);

                // The open occupancy plan, if any, is recoloured after every save, because the
                // result of save is not checked.
                if (m_f.getBelegungsplan() != null)
                    m_f.getBelegungsplan().Farbwechsel();

                FillReiseveranstalter();
                setInvisibleReiseveranstalter();
            }
            catch (FormatException f)
            {
            }
        }

        /// <summary>
        /// Deletes the tour operator whose id is typed in tbRVId after confirmation. Any parsed id
        /// other than REISEVERANSTALTER_KEINER gets as far as the confirmation.
        /// </summary>
        private void btnRVDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int iId = int.Parse(tbRVId.Text);
                if (iId != Constants.REISEVERANSTALTER_KEINER)
                {
                    if (MessageBox.Show("Wirklich löschen?", "Frage",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        if (this.m_rv.delete(iId))
                        {
                            setInvisibleReiseveranstalter();
                            FillReiseveranstalter();
                        }
                    }
                }
            }
            catch (FormatException f)
            {
            }
        }

        /// <summary>
        /// Inserts an unsaved tour-operator row at the top with a null Tag and the next id from
        /// m_rv.getNextId() as its text. The null Tag later shows the id box and hides the delete
        /// button. The row has five cells, one fewer than rows built by FillReiseveranstalter.
        /// </summary>
        private void tsbtnRVNeu_Click(object sender, EventArgs e)
        {
            ListViewItem item = new ListViewItem();
            item.Name = "0";
            item.Tag = null;
            item.Text = $"{ m_rv.getNextId() }";
            ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "1";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "2";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "3";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Name = "4";
            subItem.Text = "";
            item.SubItems.Add(subItem);
            this.lvReiseveranstalter.Items.Insert(0, item);
        }

        /// <summary>
        /// Rebuilds the tour-operator list from m_rv.getEntries(false). Entries whose status is not
        /// the valid status are listed too, marked with image 1 instead of 0.
        /// </summary>
        private void FillReiseveranstalter()
        {
            lvReiseveranstalter.Items.Clear();
            ListViewItem item = null;
            ListViewItem.ListViewSubItem subItem = null;
            List<ReiseveranstalterStruct> reiseveranstalterList = m_rv.getEntries(false);
            foreach (ReiseveranstalterStruct sRV in reiseveranstalterList)
            {
                item = new ListViewItem();
                item.Text = $"{ sRV.Id }";
                item.Tag = sRV.Id;
                // Sub-items draw their own BackColor only when this is false. Without it the
                // colour cell would take the row's style and hide the stored colour.
                item.UseItemStyleForSubItems = false;
                if (sRV.Status == Constants.STATUS_GUELTIG)
                    item.ImageIndex = 0;
                else
                    item.ImageIndex = 1;

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = sRV.Bezeichnung;
                item.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = (sRV.Standard == 1) ? "J" : "N";
                item.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = "";
                // Color.FromArgb turns the stored int back into the same colour that ToArgb
                // produced when saving.
                subItem.BackColor = Color.FromArgb(sRV.Farbe);
                item.SubItems.Add(subItem);

                // Two empty cells follow, as slots for the save and delete buttons that the
                // double-click handler places at SubItems[4] and SubItems[5].
                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = "";
                item.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = "";
                item.SubItems.Add(subItem);

                lvReiseveranstalter.Items.Add(item);
            }
        }

        /// <summary>
        /// Hides the six overlay controls for the tour-operator list, including the colour panel.
        /// </summary>
        private void setInvisibleReiseveranstalter()
        {
            tbRVBez.Visible = false;
            tbRVId.Visible = false;
            cbRVStd.Visible = false;
            btnRVDelete.Visible = false;
            btnRVSave.Visible = false;
            panelFarbe.Visible = false;
        }

        /// <summary>
        /// Opens the colour dialog preset with the current panel colour and keeps the new colour
        /// only on OK. Nothing is stored until btnRVSave_Click runs.
        /// </summary>
        private void panelFarbe_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = panelFarbe.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
                panelFarbe.BackColor = colorDialog1.Color;
        }


        /// <summary>
        /// Rebuilds the booking-status colour list from m_bsf.getEntries(). Each row shows the
        /// status string, a cell painted with its stored colour and one empty cell. The row's Tag
        /// is not set, so btnSaveBuchStatusFarbe_Click takes the status from the panel's Tag
        /// instead.
        /// </summary>
        private void FillBuchungStatusFarben()
        {
            lvBuchStatusFarben.Items.Clear();
            ListViewItem item = null;
            ListViewItem.ListViewSubItem subItem = null;
            List<BuchStatusFarbenStruct> bsfList = m_bsf.getEntries();
            foreach (BuchStatusFarbenStruct sBSF in bsfList)
            {
                item = new ListViewItem();
                item.Text = sBSF.BuchStatus;
                // Turned off so the colour cell shows its own BackColor rather than the row style.
                item.UseItemStyleForSubItems = false;

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = "";
                subItem.BackColor = Color.FromArgb(sBSF.Farbe);
                item.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = "";
                item.SubItems.Add(subItem);

                lvBuchStatusFarben.Items.Add(item);
            }
        }


    }
}
