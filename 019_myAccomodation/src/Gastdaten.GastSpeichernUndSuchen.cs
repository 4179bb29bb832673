/*
 * Partial part of the guest-data form that fills the country and region pick lists, creates and
 * opens inquiry letters, saves the guest record and searches for guests. Clicks on the side button
 * bar go through gdBereiche_ItemClick, which hands off to these helpers. Most of them depend on
 * m_dCurrentRecordId, the id of the guest being edited, where 0 means an unsaved guest.
 * setCurrentRecord and setStatusLoeschen keep the button states and the relationship panel in step
 * with that id. doGastSpeichern writes the form fields into a GastdatenStruct, saves it, and for
 * an existing guest sends changed address fields to CleverReach.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using CleverReachClient;
using DatabaseHandling;

namespace myAccomodation
{
    public partial class Gastdaten : Form
    {
        /// <summary>
        /// Marks each top-level feature node as checked when every child node is checked. If even
        /// one child is unchecked, the parent is unchecked and the loop over the children stops
        /// early. A parent with no children keeps the flag at true, so it ends up checked.
        /// </summary>
        private void checkParentTreenodeCheck()
        {
            foreach (TreeNode parentNode in tvMerkmale.Nodes)
            {
                // Only nodes without a parent are processed, so checked states move upward by one
                // level only.
                if (parentNode.Parent == null)
                {
                    // Despite its name, this flag stays true only while every child seen so far is
                    // checked.
                    bool bAllUnchecked = true;

                    foreach (TreeNode childNode in parentNode.Nodes)
                    {
                        if (!childNode.Checked)
                        {
                            childNode.Parent.Checked = false;
                            bAllUnchecked = false;
                            break;
                        }
                    }

                    // Parents are only ever switched to checked here; the uncheck happens inside
                    // the child loop, through childNode.Parent.
                    if (bAllUnchecked)
                        parentNode.Checked = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds the country and nationality combo boxes from one country list, so both offer
        /// the same entries. Each entry shows the German name and carries LandId as its value.
        /// </summary>
        private void FillLaender()
        {
            cbLand.Items.Clear();
            cbStaatsangeh.Items.Clear();
            List<LaenderStruct> entries = m_laender.getLaender();
            for (int i = 0; i < entries.Count; i++)
            {
                cbLand.Items.Add(new ComboValue(entries[i].Deutsch, entries[i].LandId));
                cbStaatsangeh.Items.Add(new ComboValue(entries[i].Deutsch, entries[i].LandId));
            }
        }

        /// <summary>
        /// Fills the region combo with the regions of one country. The leading blank entry has
        /// value 0, the same 0 that doGastSpeichern stores when no region applies.
        /// </summary>
        private void FillBundeslaender(int landid)
        {
            cbBundesland.Items.Clear();
            cbBundesland.Items.Add(new ComboValue("", 0));
            List<BundeslaenderStruct> entries = m_bundeslaender.getEntries(landid);
            for (int i = 0; i < entries.Count; i++)
                cbBundesland.Items.Add(new ComboValue((string)entries[i].Bezeichnung, entries[i].Id));
        }

        /// <summary>
        /// Variant that adds only the regions whose ids are given, each looked up by id and
        /// country. It keeps the same leading blank 0 entry, and entries appear in the order of the
        /// id list.
        /// </summary>
        private void FillBundeslaender(List<int> ids, int landid)
        {
            cbBundesland.Items.Clear();
            cbBundesland.Items.Add(new ComboValue("", 0));
            foreach (int id in ids)
            {
                BundeslaenderStruct entry = m_bundeslaender.get(id, landid);
                cbBundesland.Items.Add(new ComboValue((string)entry.Bezeichnung, entry.Id));
            }
        }

        /// <summary>
        /// Opens the latest document of a correspondence record in the editor, but only for users
        /// allowed to manage bookings. If no document is found, nothing happens.
        /// </summary>
        private void loadAnfrage(int schriftverkehrid)
        {
            if (!m_f.m_userinfo.darfBelegungenVerwalten())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1);
                return;
            }

            SchriftverkehrStruct doc = m_svbean.getLastDocument(schriftverkehrid);
            if (doc != null)
            {
                SchriftverkehrEditor svEditor = new SchriftverkehrEditor(m_db, m_f, doc);
                svEditor.getDocumentHandling();
                svEditor.Show();
                // The stored bytes are loaded into the text control only after the editor window
                // has been shown.
                svEditor.getTextControl().Load(doc.DocData, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
            }
        }

        /// <summary>
        /// Creates a new inquiry letter from the "Vorlage Anfragen" template and fills its
        /// placeholders. It then saves the document and writes a history entry. The document record
        /// is tied to m_dCurrentRecordId, while dAdressid supplies the guest data and the history
        /// reference; gdBereiche_ItemClick passes the same id for both.
        /// </summary>
        private void neueAnfrage(int dAdressid)
        {
            if (!m_f.m_userinfo.darfBelegungenVerwalten())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1);
                return;
            }

            // Id 0 marks a new document record; RefId and GastId both point at the current guest,
            // and Art "anf" classes it as an inquiry.
            SchriftverkehrStruct doc = new SchriftverkehrStruct
            {
                DocType = "docx",
                Art = "anf",
                Id = 0,
                Lastchange = DateTime.Now,
                LastchangeUserId = m_f.m_userinfo.Id,
                MandantId = ((ComboValue)m_f.tscbMandanten.SelectedItem).Value,
                RefId = m_dCurrentRecordId,
                RefId2 = 0,
                GastId = m_dCurrentRecordId,
                Status = 0
            };

            SchriftverkehrEditor svEditor = new SchriftverkehrEditor(m_db, m_f, doc);
            svEditor.Show();
            // The template has to be loaded before the replacements below, because they search the
            // loaded text.
            svEditor.LoadFile(m_f.VorlagenVerzeichnis, "Vorlage Anfragen", "dotx", "anf_");
    
            // Placeholders take the form $Rubrik.Variable$; for example, rubric "gast" and
            // variable "nachname" give "$gast.nachname$". If no guest is found, gast stays null
            // and the guest-field placeholders are left unreplaced.
            GastdatenStruct gast = m_gast.getGast(dAdressid);
            VariablenBean vb = new VariablenBean(m_db);
            List<VariablenStruct> vars = vb.getVariablen("gast");

            // Erstmal die allgemeinen Variablen ersetzen, die von allen Rubriken genutzt werden.
            foreach (VariablenStruct var in vb.getVariablen("cmn"))
            {
                // A common variable is filled by its function when one is set; only "Datum.Heute"
                // is handled, giving today's short date. Otherwise it is filled from the stored
                // value named by Ablageid. Variables with neither are skipped.
                if (var.Funktion != null && var.Funktion.Length > 0)
                {
                    if (var.Funktion.Equals("Datum.Heute"))
                        svEditor.getDocumentHandling().replaceText(string.Format("${0}.{1}$", var.Rubrik, var.Variable), DateTime.Now.ToShortDateString());
                }
                else if (var.Ablageid != null && var.Ablageid.Length > 0)
                {
                    svEditor.getDocumentHandling().replaceText(string.Format("${0}.{1}$", var.Rubrik, var.Variable), m_f.getAblageWert(var.Ablageid));
                }
            }

            // Jetzt die besonderen Variablen für Gäste ersetzen:
            foreach (VariablenStruct var in vars)
            {
                // Guest variables are resolved in priority order: a function first, then a stored
                // value through Ablageid, then a field of the guest record named by DbFeld.
                if (var.Funktion != null && var.Funktion.Length > 0)
                {
                    // The letter salutation is built from the integer stored in the field named by
                    // DbFeld and from the guest's surname.
                    if (var.Funktion.Equals("getBriefanrede"))
                    {
                        if (gast != null)
                        {
                            string anrede = Util.getBriefanrede(m_db, (int)gast.vars[var.DbFeld], gast.Nachname);
                            svEditor.getDocumentHandling().replaceText(string.Format("${0}.{1}$", var.Rubrik, var.Variable), anrede);
                        }
                    }
                    else if (var.Funktion.Equals("Datum.Heute"))
                    {
                        svEditor.getDocumentHandling().replaceText(string.Format("${0}.{1}$", var.Rubrik, var.Variable), DateTime.Now.ToShortDateString());
                    }
                }
                else if (var.Ablageid != null && var.Ablageid.Length > 0)
                {
                    svEditor.getDocumentHandling().replaceText(string.Format("${0}.{1}$", var.Rubrik, var.Variable), m_f.getAblageWert(var.Ablageid));
                }
                else
                {
                    // A field value is only used when a field name is set and the guest was found.
                    if (var.DbFeld.Length > 0)
                    {
                        if (gast != null)
                        {
                            // Integer fields that have a reference table are replaced by the
                            // looked-up description from that table, for example an id turned into
                            // its text. Without a reference table the number itself is inserted.
                            // Any non-integer value is cast to string.
                            if (gast.vars[var.DbFeld].GetType().ToString().Equals("System.Int32"))
                            {
                                if (var.DbTabelleRef != null && var.DbTabelleRef.Length > 0)
                                {
                                    string valDb = Util.getRefValue(m_db, var.DbTabelleRef, (int)gast.vars[var.DbFeld], var.DbFeldRefId, var.DbFeldRefBez);
                                    svEditor.getDocumentHandling().replaceText(string.Format("${0}.{1}$", var.Rubrik, var.Variable), valDb);
                                }
                                else
                                {
                                    svEditor.getDocumentHandling().replaceText(string.Format("${0}.{1}$", var.Rubrik, var.Variable), string.Format("{0}", (int)gast.vars[var.DbFeld]));
                                }
                            }
                            else
                            {
                                svEditor.getDocumentHandling().replaceText(string.Format("${0}.{1}$", var.Rubrik, var.Variable), (string)gast.vars[var.DbFeld]);
                            }
                        }
                    }
                }
            }

            // The filled document is serialized back to bytes, so that what is stored matches what
            // the editor shows.
            byte[] binDocData = null;
            svEditor.getTextControl().Save(out binDocData, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
            doc.DocData = binDocData;

            SchriftverkehrBean svbean = null;
            // The parameter "usedokdb" decides which storage mode SchriftverkehrBean gets: exactly
            // "ja" passes true, and any other value or a missing parameter passes false.
            ParameterStruct param = new ParameterBean(m_db).get("usedokdb");
            if (param != null && param.Wert.Equals("ja"))
                svbean = new SchriftverkehrBean(m_db, true);
            else
                svbean = new SchriftverkehrBean(m_db, false);

            // The history entry below uses doc.Id as it stands after this save.
            svbean.save(doc);

            // Historie anlegen:
            HistorieBean.fireNeueAnfrage(m_db, m_f.getCurrentMandant(), dAdressid, doc.Id, m_f.m_userinfo.Id);
        }

        /// <summary>
        /// Starts a new guest with an empty form and no prefilled data.
        /// </summary>
        private void doNeuerGast()
        {
            doNeuerGast(null);
        }

        /// <summary>
        /// Resets the form to a new, unsaved guest, then fills it from one source in priority
        /// order. The search parameters are used only when both m_ots and m_obs are null; otherwise
        /// m_ots comes next, then m_obs. setCurrentRecord(0) runs before clearMask, so the delete,
        /// inquiry and print buttons start disabled.
        /// </summary>
        private void doNeuerGast(GastdatenStruct neuerGast)
        {
            uiPanelGastdaten.Activate();
            setCurrentRecord(0);
            clearMask();
            // The search patterns end with "*" as a wildcard, so it is stripped before the text
            // lands in the fields; for example, "Muster*" becomes "Muster".
            if (neuerGast != null && m_ots == null && m_obs == null)
            {
                string vorname = neuerGast.Vorname.Replace("*", "");
                string nachname = neuerGast.Nachname.Replace("*", "");
                string firma = neuerGast.Firma.Replace("*", "");
                string plz = neuerGast.Plz.Replace("*", "");
                string ort = neuerGast.Ort.Replace("*", "");
                string email = neuerGast.EMail.Replace("*", "");
                string stammzimmer = neuerGast.Stammzimmer.Replace("*", "");
                tbVorname.Text = vorname;
                tbNachname.Text = nachname;
                tbFirma.Text = firma;
                tbPlz.Text = plz;
                tbOrt.Text = ort;
                tbEMail.Text = email;
                tbStammzimmer.Text = stammzimmer;
                btnGastSpeichern.Enabled = true;
                gdBereiche.Groups[0].Items[2].Enabled = false;   // Gast löschen (erst nach dem Speichern)
                gdBereiche.Groups[0].Items[3].Enabled = false;   // Neue Anfrage
                gdBereiche.Groups[0].Items[4].Enabled = false;   // Datenblatt drucken
            }
            else if (m_ots != null)
            {
                tbAnrede.Text = m_ots.Anrede;
                tbVorname.Text = m_ots.Vorname;
                tbNachname.Text = m_ots.Nachname;
                tbFirma.Text = m_ots.Firma;
                tbStrasse.Text = m_ots.Strasse;
                tbPlz.Text = m_ots.Plz;
                tbOrt.Text = m_ots.Ort;
                tbEMail.Text = m_ots.EMail;
                btnGastSpeichern.Enabled = true;
                gdBereiche.Groups[0].Items[2].Enabled = false;   // Gast löschen (erst nach dem Speichern)
                gdBereiche.Groups[0].Items[3].Enabled = false;   // Neue Anfrage
                gdBereiche.Groups[0].Items[4].Enabled = false;   // Datenblatt drucken
            }
            else if (m_obs != null)
            {
                // With no surname and no company, the combined guest name is split at the first
                // comma. "Muster, Erika" gives surname "Muster" and first name "Erika". Text
                // without a comma goes entirely into the surname field.
                if (m_obs.Nachname.Length == 0 && m_obs.Firma.Length == 0)
                {
                    // Split always returns at least one element, so one of the two branches below
                    // always runs.
                    string[] gastname = m_obs.Gastname.Split(',');
                    if (gastname.Length > 1)
                    {
                        tbVorname.Text = gastname[1].Trim();
                        tbNachname.Text = gastname[0].Trim();
                    }
                    else if (gastname.Length > 0)
                    {
                        tbNachname.Text = gastname[0].Trim();
                    }
                }
                else
                {
                    tbFirma.Text = m_obs.Firma;
                    tbVorname.Text = m_obs.Vorname;
                    tbNachname.Text = m_obs.Nachname;
                    tbTelefon.Text = m_obs.Telefon;
                    // A salutation that matches a known entry selects it in the combo box and
                    // clears the free-text field. An unknown salutation is kept as free text
                    // instead.
                    if (m_obs.Anrede.Length > 0)
                    {
                        AnredenStruct entry = m_anrede.getAnrede(m_obs.Anrede);
                        if (entry != null)
                        {
                            Util.selectComboBoxValue(cbAnrede, entry.Id);
                            tbAnrede.Text = "";
                        }
                        else
                        {
                            tbAnrede.Text = m_obs.Anrede;
                        }
                    }
                    else
                    {
                        tbAnrede.Text = "";
                    }
                    tbStrasse.Text = m_obs.Strasse;
                    tbPlz.Text = m_obs.Plz;
                    tbOrt.Text = m_obs.Ort;
                    tbEMail.Text = m_obs.EMail;
                    // The country is selected only when its text matches a known country;
                    // otherwise the country combo keeps whatever clearMask left.
                    if (m_obs.Land.Length > 0)
                    {
                        LaenderStruct lentry = m_laender.getLand(m_obs.Land);
                        if (lentry != null)
                        {
                            Util.selectComboBoxValue(cbLand, lentry.LandId);
                        }
                    }
                }
                btnGastSpeichern.Enabled = true;
                gdBereiche.Groups[0].Items[2].Enabled = false;   // Gast löschen (erst nach dem Speichern)
                gdBereiche.Groups[0].Items[3].Enabled = false;   // Neue Anfrage
                gdBereiche.Groups[0].Items[4].Enabled = false;   // Datenblatt drucken

            }
            else
            {
                // Without any source data there is nothing to save yet, so the save button stays
                // disabled.
                btnGastSpeichern.Enabled = false;
                gdBereiche.Groups[0].Items[2].Enabled = false;   // Gast löschen
                gdBereiche.Groups[0].Items[3].Enabled = false;   // Neue Anfrage
                gdBereiche.Groups[0].Items[4].Enabled = false;   // Datenblatt drucken
            }
            // Taking over the address is not possible until the new guest has been saved and has
            // an id.
            gdBereiche.Groups[0].Items["AdresseUebernehmen"].Enabled = false;   // Adresse übernehmen und schließen
        }

        /// <summary>
        /// Dispatches button-bar clicks by item key. Unknown keys do nothing.
        /// </summary>
        private void gdBereiche_ItemClick(object sender, Janus.Windows.ButtonBar.ItemEventArgs e)
        {
            if (e.Item.Key.Equals("NeuerGast"))
            {
                doNeuerGast();
            }
            else if (e.Item.Key.Equals("NeueAnfrage"))
            {
                neueAnfrage(m_dCurrentRecordId);
            }
            else if (e.Item.Key.Equals("GastSuchen"))
            {
                uiPanelGastSuchen.Activate();
            }
            else if (e.Item.Key.Equals("AdresseUebernehmen"))
            {
                // A guest marked as deceased cannot be handed back to the caller, and the dialog
                // stays open.
                var gast = m_gast.getGast(m_dCurrentRecordId);
                if (gast.Verstorben)
                {
                    MessageBox.Show("Gast wurde als verstorben markiert und kann deshalb nicht mehr zur Buchung verwendet werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
                // Closing with OK signals to the caller of this dialog that the current guest was
                // chosen.
                DialogResult = DialogResult.OK;
                Close();
            }
            else if (e.Item.Key.Equals("GastLoeschen"))
            {
                RechkopfBean rechBean = new RechkopfBean(m_db);
                AngeboteBean angBean = new AngeboteBean(m_db);
                BuchungenBean buchBean = new BuchungenBean(m_db);
                GastbeziehungenBean gastBezBena = new GastbeziehungenBean(m_db);

                // A guest still referenced by an invoice, offer, booking or guest relationship may
                // only be marked as deleted. A physical delete is offered only when none of these
                // exist.
                if (rechBean.checkGastExists(m_dCurrentRecordId) ||
                    angBean.checkGastExists(m_dCurrentRecordId) ||
                    buchBean.checkGastExists(m_dCurrentRecordId) ||
                    gastBezBena.checkGastExists(m_dCurrentRecordId))
                {
                    if (MessageBox.Show(string.Format("Die Gastadresse {0} ist noch mit mindestens einem Vorgang verbunden. Es ist deshalb nur möglich " +
                        "den Gast als gelöscht zu markieren. Soll der Gast als gelöscht markiert werden?", getGastname(tbFirma.Text, tbNachname.Text, tbVorname.Text)),
                        "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        GastdatenBean.markAsDeleted(m_db, m_dCurrentRecordId);
                        Suchen();
                    }
                }
                else
                {
                    DialogResult res = MessageBox.Show(string.Format("Soll die Gastadresse {0} als gelöscht markiert (JA) oder komplett gelöscht (NEIN) werden?",
                        getGastname(tbFirma.Text, tbNachname.Text, tbVorname.Text)),
                        "Frage", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    // Yes marks the guest as deleted, and No leads to a second confirmation for
                    // permanent deletion. Cancel does nothing.
                    if (res != DialogResult.Cancel)
                    {
                        if (res == DialogResult.Yes)
                        {
                            GastdatenBean.markAsDeleted(m_db, m_dCurrentRecordId);
                            Suchen();
                        }
                        if (res == DialogResult.No)
                        {
                            // The confirmation defaults to No (Button2). When confirmed, the
                            // guest's relationships are deleted along with the guest, and the
                            // result list is refreshed.
                            if (MessageBox.Show("Soll wirklich gelöscht werden, die Gastadresse wird unwiederbringlich vernichtet?", "Achtung",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                GastdatenBean.delete(m_db, m_dCurrentRecordId);
                                m_gastbeziehung.delete(m_dCurrentRecordId);
                                Suchen();
                            }
                        }
                    }
                }
            }
            else if (e.Item.Key.Equals("SchriftverkehrAlles"))
            {
                uiPanelSchriftverkehr.Activate();
                // When index 0 is already selected, assigning it again would change nothing, so
                // the list is filled directly instead. The other correspondence keys only set
                // their filter index.
                if (tscbDokumentArtFilter.SelectedIndex == 0)
                    fillSchriftverkehr();
                else
                    tscbDokumentArtFilter.SelectedIndex = 0;
            }
            else if (e.Item.Key.Equals("SchriftverkehrAnfragen"))
            {
                uiPanelSchriftverkehr.Activate();
                tscbDokumentArtFilter.SelectedIndex = 1;
            }
            else if (e.Item.Key.Equals("SchriftverkehrBuchBest"))
            {
                uiPanelSchriftverkehr.Activate();
                tscbDokumentArtFilter.SelectedIndex = 2;
            }
            else if (e.Item.Key.Equals("SchriftverkehrRechnungen"))
            {
                uiPanelSchriftverkehr.Activate();
                tscbDokumentArtFilter.SelectedIndex = 3;
            }
            else if (e.Item.Key.Equals("SchriftverkehrAngebote"))
            {
                uiPanelSchriftverkehr.Activate();
                tscbDokumentArtFilter.SelectedIndex = 4;
            }
            else if (e.Item.Key.Equals("DatenblattDrucken"))
            {
                if (m_dCurrentRecordId > 0)
                {
                    CrystalReport report = new CrystalReport(m_f, "datenblatt.rpt");
                    // Doubled braces in the format string produce literal braces, so id 42 gives
                    // the selection formula "{gastdaten.id} = 42" for the report.
                    report.loadData(string.Format("{{gastdaten.id}} = {0}", m_dCurrentRecordId));
                    report.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Removes this window's entry, kept in Tag, from the main window's window list.
        /// </summary>
        private void Gastdaten_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_f.removeFromFensterliste((ToolStripItem)Tag);
        }

        /// <summary>
        /// Central setter for the current guest id: any id above 0 enables the delete, inquiry,
        /// print and takeover buttons, enables the relationship panel and reloads the
        /// relationships. An id of 0 or below disables them.
        /// </summary>
        private void setCurrentRecord(int id)
        {
            m_dCurrentRecordId = id;
            if (m_dCurrentRecordId > 0)
                setStatusLoeschen(true);
            else
                setStatusLoeschen(false);

            if (m_dCurrentRecordId > 0)
            {
                uiPanelGastbeziehungen.Enabled = true;
                fillGastbeziehungen();
            }
            else
                uiPanelGastbeziehungen.Enabled = false;
        }

        /// <summary>
        /// Items are addressed by position 2, 3 and 4 in the first group, so these lines depend on
        /// the button order in that group. Only "AdresseUebernehmen" is addressed by key.
        /// </summary>
        private void setStatusLoeschen(bool bEnable)
        {
            gdBereiche.Groups[0].Items[2].Enabled = bEnable;   // Gast löschen
            gdBereiche.Groups[0].Items[3].Enabled = bEnable;   // Neue Anfrage
            gdBereiche.Groups[0].Items[4].Enabled = bEnable;   // Datenblatt drucken
            gdBereiche.Groups[0].Items["AdresseUebernehmen"].Enabled = bEnable;   // Adresse übernehmen und schließen
        }

        private void btnGastSpeichern_Click(object sender, EventArgs e)
        {
            doGastSpeichern();
        }

        /// <summary>
        /// Copies every form field into the stored guest, or into a new one when the id is 0, and
        /// saves it. Before each tracked field is overwritten, its old value is compared with the
        /// form value. Changes to salutation, company, surname, city, postcode, first name and
        /// birth date go into htItems, and an e-mail change goes into htEMail. That comparison has
        /// to come before the assignment, or no change would ever be seen.
        /// </summary>
        private void doGastSpeichern()
        {
            // htItems maps a CleverReach attribute name to its new value. htEMail maps the old
            // e-mail address to the new one and holds at most one pair.
            Hashtable htItems = new Hashtable();
            Hashtable htEMail = new Hashtable();
            GastdatenStruct entry;
            if (m_dCurrentRecordId > 0)
                entry = m_gast.getGast(m_dCurrentRecordId);
            else
                entry = new GastdatenStruct();

            entry.Id = m_dCurrentRecordId;
            // A change counts when the free-text salutation or the selected salutation id differs.
            // The value sent is the free text if it is filled, otherwise the combo value for the
            // selected id, with 0 when nothing is selected.
            if ((entry.Anrede != null && !entry.Anrede.Equals(tbAnrede.Text)) || entry.AnredeId != ((cbAnrede.SelectedItem != null) ? ((ComboValue)cbAnrede.SelectedItem).Value : 0))
            {
                if (tbAnrede.Text.Length > 0)
                {
                    htItems.Add("anrede", tbAnrede.Text);
                }
                else
                {
                    htItems.Add("anrede", Util.getComboBoxValue(cbAnrede, (cbAnrede.SelectedItem != null) ? ((ComboValue)cbAnrede.SelectedItem).Value : 0));
                }
            }
            entry.Anrede = tbAnrede.Text;
            entry.AnredeId = (cbAnrede.SelectedItem != null) ? ((ComboValue)cbAnrede.SelectedItem).Value : 0;
            // Text typed into the combo without picking an item is matched against known
            // salutations by name. If a match is found, its id is stored instead of 0.
            if (entry.AnredeId == 0 && cbAnrede.SelectedItem == null && cbAnrede.Text.Length > 0)
            {
                AnredenStruct anrede = m_anrede.getAnrede(cbAnrede.Text);
                if (anrede != null)
                {
                    entry.AnredeId = anrede.Id;
                }
            }

            entry.Bank = tbBank.Text;
            entry.Bemerkung = tbBemerkung.Text;
            entry.Beruf = tbBeruf.Text;
            entry.BIC = tbBIC.Text;
            entry.Buchungssperre = checkBuchungssperre.Checked;
            entry.BuchungssperreSeit = Util.ToDateTime(tbBuchungsperre.Text);
            // Changing from an old address to a new one, including clearing the field, records the
            // old address as key and the new text as value.
            if (entry.EMail != null && !entry.EMail.Equals(tbEMail.Text))
            {
                htEMail.Add(entry.EMail, tbEMail.Text);
            }
            entry.EMail = tbEMail.Text;
            entry.Facebook = tbFacebook.Text;
            if (!entry.Firma.Equals(tbFirma.Text))
            {
                htItems.Add("firma", tbFirma.Text);
            }
            entry.Firma = tbFirma.Text;
            entry.Gast = checkGast.Checked;
            entry.GastSeit = Util.ToDateTime(tbGastSeit.Text);
            entry.IBAN = tbIBAN.Text;
            entry.Instagram = tbInstagram.Text;
            entry.KfzKennzeichen = tbKfzKennzeichen.Text;
            entry.Konfession = tbKonfession.Text;
            entry.Landid = (cbLand.SelectedItem != null) ? ((ComboValue)cbLand.SelectedItem).Value : 0;
            entry.Lastchange = DateTime.Now;
            entry.LastchangeUser = m_f.m_userinfo.Id;
            entry.MandantId = ((ComboValue)m_f.tscbMandanten.SelectedItem).Value;
            entry.Mobil = tbMobil.Text;
            if (entry.Nachname != null && !entry.Nachname.Equals(tbNachname.Text))
            {
                htItems.Add("nachname", tbNachname.Text);
            }
            entry.Nachname = tbNachname.Text;
            entry.Notizintern = tbInterneNotiz.Text;
            if (entry.Ort != null && !entry.Ort.Equals(tbOrt.Text))
            {
                htItems.Add("ort", tbOrt.Text);
            }
            entry.Ort = tbOrt.Text;
            entry.Passnummer = tbPassnummer.Text;
            if (entry.Plz != null && !entry.Plz.Equals(tbPlz.Text))
            {
                htItems.Add("plz", tbPlz.Text);
            }
            entry.Plz = tbPlz.Text;
            entry.Staatsangehid = (cbStaatsangeh.SelectedItem != null) ? ((ComboValue)cbStaatsangeh.SelectedItem).Value : 0;
            entry.Stammzimmer = tbStammzimmer.Text;
            entry.Status = Constants.STATUS_GUELTIG;
            entry.Strasse = tbStrasse.Text;
            entry.Telefax = tbTelefax.Text;
            entry.Telefon = tbTelefon.Text;
            entry.TelefonAlt = tbTelefonAlt.Text;
            entry.Twitter = tbTwitter.Text;
            entry.Verstorben = checkVerstorben.Checked;
            entry.VerstorbenSeit = Util.ToDateTime(tbVerstorben.Text);
            if (entry.Vorname != null && !entry.Vorname.Equals(tbVorname.Text))
            {
                htItems.Add("vorname", tbVorname.Text);
            }
            entry.Vorname = tbVorname.Text;
            entry.Website = tbWebsite.Text;
            entry.Werbesourceid = (cbWerbesource.SelectedItem != null) ? ((ComboValue)cbWerbesource.SelectedItem).Value : 0;
            entry.WerbungPerEMail = checkWerbungEMail.Checked;
            entry.WerbungPerFacebook = checkWerbungFacebook.Checked;
            entry.WerbungPerPost = checkWerbungPost.Checked;
            entry.WerbungPerTelefax = checkWerbungTelefax.Checked;
            entry.WerbungPerTelefon = checkWerbungTelefon.Checked;
            entry.WerbungPerTelefonAlt = checkWerbungTelefonAlt.Checked;
            entry.WerbungPerTelefonMobil = checkWerbungMobil.Checked;
            // The birth date is compared as a DateTime, and a change is sent in short date format.
            if (!entry.Geburtsdatum.Equals(Util.ToDateTime(tbGeburtsdatum.Text)))
            {
                htItems.Add("gebdatum", Util.ToDateTime(tbGeburtsdatum.Text).ToShortDateString());
            }
            entry.Geburtsdatum = Util.ToDateTime(tbGeburtsdatum.Text);

            entry.BundeslandId = (cbBundesland.SelectedItem != null) ? ((ComboValue)cbBundesland.SelectedItem).Value : 0;
            entry.SteuerNr = tbSteuerNr.Text;
            if (cbZahlKondAuswahl.SelectedItem != null)
                entry.ZahlKondId = ((ComboValue)cbZahlKondAuswahl.SelectedItem).Value;
            else
                entry.ZahlKondId = 0;

            // The sync below only runs when m_dCurrentRecordId was above 0, so a newly created
            // guest is never sent to CleverReach here.
            m_gast.save(entry, m_dCurrentRecordId);

            // With a non-empty new e-mail, an address change takes precedence. If the e-mail
            // changed, only the address is updated, and attribute changes made in the same save
            // are not sent. Attributes are sent only when the e-mail stayed the same.
            if (m_dCurrentRecordId > 0 )
            {
                if (m_f.Lizenz.AnbindungCleverReach && entry.EMail.Length > 0)
                {
                    // Both branches need CleverReach login data for the current client; without
                    // it, nothing is sent.
                    if (htItems.Count > 0 || htEMail.Count > 0)
                    {
                        CleverReachLoginStruct crlogin = m_crlb.getLoginOnMandantid(m_f.getCurrentMandant());
                        if (crlogin != null)
                        {
                            if (htEMail.Count > 0)
                            {
                                foreach (DictionaryEntry item in htEMail)
                                {
                                    ApiHandler.EMailAendern(crlogin.Kundennummer, crlogin.Benutzer, crlogin.Passwort, (string)item.Key, (string)item.Value);
                                }
                            }
                            else if (htItems.Count > 0)
                            {
                                foreach (DictionaryEntry item in htItems)
                                {
                                    ApiHandler.AttributeAendern(crlogin.Kundennummer, crlogin.Benutzer, crlogin.Passwort, entry.EMail, (string)item.Key, (string)item.Value);
                                }
                            }
                        }
                    }
                }
                else if (m_f.Lizenz.AnbindungCleverReach && htEMail.Count > 0)
                {
                    // This branch is reached when the e-mail field is now empty but had an old
                    // address. After confirmation, the old address is removed from all lists using
                    // the login data.
                    CleverReachLoginStruct crlogin = m_crlb.getLoginOnMandantid(m_f.getCurrentMandant());
                    if (crlogin != null)
                    {
                        if (MessageBox.Show("Sie haben das EMail-Adresse Feld geleert. Die EMail-Adresse ist auch in CleverReach gespeichert, " +
                        "soll Sie von dort auch entfernt werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            CleverReachLoginStruct crlogin1 = m_crlb.getLoginOnMandantid(m_f.getCurrentMandant());
                            if (crlogin1 != null)
                            {
                                foreach (DictionaryEntry item in htEMail)
                                {
                                    ApiHandler.AdresseLoeschenAlle(crlogin.Kundennummer, crlogin.Benutzer, crlogin.Passwort, (string)item.Key, lvCleverReach);
                                }
                            }
                        }
                    }
                }
            }

            // Adopts the id of the saved record, so the buttons and relationship panel match a
            // stored guest.
            if (entry.Id > 0)
            {
                setCurrentRecord(entry.Id);
            }

            // In address-takeover mode, CurrentGastId receives the saved guest's id, whether the
            // guest is new or existing.
            if (isAdressUebernahme())
            {
                // Neue Adresse übernehmen:
                if (m_dCurrentRecordId == 0)
                    CurrentGastId = entry.Id;
                else
                    CurrentGastId = m_dCurrentRecordId;
            }
            btnGastSpeichern.Enabled = false;
            setStatusLoeschen(true);
            labelGastname.Text = entry.getGastname();

            // Verwandte Beziehung erstellen:
            if (CurrentGastId > 0 && m_dNewBeziehungStammId > 0)
            {
                // If a relationship was pending, the new or updated guest is linked to the guest
                // it started from. The form then switches back to that original guest and reloads
                // its data and relationships.
                GastbeziehungenStruct gb = new GastbeziehungenStruct();
                gb.GastId = m_dOrgGastId4Beziehnung;
                gb.GastId2 = CurrentGastId;
                gb.Bezug = m_dNewBeziehungStammId;
                m_gastbeziehung.save(gb);
                tstbGastBeziehungAuswahl.Tag = null;
                // Auf alten Gast zurückwechseln:
                setCurrentRecord(m_dOrgGastId4Beziehnung);
                loadData();
                fillGastbeziehungen();
            }
        }

        /// <summary>
        /// Builds the display name for lists and messages. "Muster", "Erika" and "Beispiel GmbH"
        /// give "Muster (Beispiel GmbH), Erika". Without a company the result is "Muster, Erika".
        /// With a company but no surname only the company is shown, even if a first name exists.
        /// All fields empty give "".
        /// </summary>
        private string getGastname(string sFirma, string sNachname, string sVorname)
        {
            string gastname = "";
            if (sFirma.Length > 0)
            {
                if (sVorname.Length > 0 && sNachname.Length > 0)
                    gastname = sNachname + " (" + sFirma + "), " + sVorname;
                else if (sNachname.Length > 0)
                    gastname = sNachname + " (" + sFirma + ")";
                else
                    gastname = sFirma;
            }
            else
            {
                if (sVorname.Length > 0 && sNachname.Length > 0)
                    gastname = sNachname + ", " + sVorname;
                else if (sNachname.Length > 0)
                    gastname = sNachname;
                else if (sVorname.Length > 0)
                    gastname = sVorname;
            }
            return gastname;
        }

        private void btnSuchen_Click(object sender, EventArgs e)
        {
            Suchen();
        }

        /// <summary>
        /// Runs a guest search from the search fields and shows the hits in the result list. If
        /// nothing is found, it offers to create a new guest prefilled from the search values.
        /// Every criterion is a prefix match built by appending "*".
        /// </summary>
        public void Suchen()
        {
            lvSuchergebnis.Items.Clear();
            ListViewItem li = null;
            ListViewItem.ListViewSubItem lis = null;
            GastdatenStruct searchParams = new GastdatenStruct();

            // Namen prüfen:
            string[] namen = suchFirmaName.Text.Split(',');
            // "Muster, Erika" searches surname "Muster*" and first name "Erika*". Text without a
            // comma searches surname or company. An empty field yields "*".
            bool bVorUndNachname = false;
            if (namen.Length <= 1)
            {
                searchParams.Nachname = string.Format("{0}*", suchFirmaName.Text);
                searchParams.Firma = string.Format("{0}*", suchFirmaName.Text);
            }
            else
            {
                searchParams.Nachname = string.Format("{0}*", namen[0].Trim());
                searchParams.Vorname = string.Format("{0}*", namen[1].Trim());
                bVorUndNachname = true;
            }
            if (suchPLZ.Text.Trim().Length > 0)
            {
                searchParams.Plz = string.Format("{0}*", suchPLZ.Text);
            }
            if (suchOrt.Text.Trim().Length > 0)
            {
                searchParams.Ort = string.Format("{0}*", suchOrt.Text);
            }
            if (suchStammzimmer.Text.Trim().Length > 0)
            {
                searchParams.Stammzimmer = string.Format("{0}*", suchStammzimmer.Text);
            }
            if (suchEMail.Text.Trim().Length > 0)
            {
                searchParams.EMail = string.Format("{0}*", suchEMail.Text);
            }
            int anzAufenthalte = 0;
            DateTime dtLetzterAufenthalt = Util.getMinDate();
            // The stay count is ignored when the last-stay date is used; text that is not a number
            // leaves it at 0.
            if (suchAnzAufenthalte.Text.Trim().Length > 0 && !cbUseLetzteAnfrage.Checked)
            {
                try
                {
                    anzAufenthalte = int.Parse(suchAnzAufenthalte.Text);
                }
                catch (FormatException)
                {
                }
            }
            if (cbUseLetzteAnfrage.Checked)
            {
                dtLetzterAufenthalt = dtpLetzterAufenthalt.Value;
            }
            // The result limit defaults to 500, and an invalid entry is reset to 500 in the text
            // box.
            int nMaxEintraege = 500;
            if (tbMaxEintraege.Text.Length > 0)
            {
                try
                {
                    nMaxEintraege = int.Parse(tbMaxEintraege.Text);
                }
                catch (FormatException)
                {
                    tbMaxEintraege.Text = "500";
                }
            }
            // One extra row is requested so that overflow can be detected. With a limit of 500, up
            // to 501 rows are fetched, and 501 returned rows show the "more entries" label.
            nMaxEintraege++;    // hier 1 Eintrag mehr pruefen
            List<GastdatenStruct> resultList = null;
            if (bVorUndNachname)
                resultList = m_gast.searchGaesteVorNachname(searchParams, anzAufenthalte, dtLetzterAufenthalt, nMaxEintraege);
            else
                resultList = m_gast.searchGaesteFirmaNachname(searchParams, anzAufenthalte, dtLetzterAufenthalt, nMaxEintraege);
            // nMaxEintraege now holds the limit plus one, so this compares against the limit the
            // user entered.
            if (resultList.Count > nMaxEintraege - 1)
            {
                labelMehrEintraegeVorhanden.Visible = true;
            }
            else
            {
                labelMehrEintraegeVorhanden.Visible = false;
            }

            if (resultList.Count > 0)
            {
                foreach (GastdatenStruct entry in resultList)
                {
                    li = new ListViewItem();
                    li.Text = entry.Id.ToString();
                    li.Tag = entry.Id;

                    lis = new ListViewItem.ListViewSubItem();
                    lis.Text = getGastname(entry.Firma, entry.Nachname, entry.Vorname);
                    li.SubItems.Add(lis);
                    lis = new ListViewItem.ListViewSubItem();
                    lis.Text = entry.Strasse;
                    li.SubItems.Add(lis);
                    lis = new ListViewItem.ListViewSubItem();
                    lis.Text = entry.Plz;
                    li.SubItems.Add(lis);
                    lis = new ListViewItem.ListViewSubItem();
                    lis.Text = entry.Ort;
                    li.SubItems.Add(lis);

                    lvSuchergebnis.Items.Add(li);
                }
            }
            else
            {
                // The search parameters, wildcards included, become the seed for the new guest;
                // doNeuerGast strips the "*" again.
                if (MessageBox.Show("Es existiert noch kein Gast mit diesen Suchkriterien. Soll ein neuer Gast angelegt werden?", "Frage",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    doNeuerGast(searchParams);
                }
            }
        }

        /// <summary>
        /// Opens the double-clicked hit, whose guest id is kept in the item's Tag. The id is
        /// assigned directly rather than through setCurrentRecord, then the guest data and
        /// correspondence are loaded for it.
        /// </summary>
        private void lvSuchergebnis_DoubleClick(object sender, EventArgs e)
        {
            m_dCurrentRecordId = (int)lvSuchergebnis.SelectedItems[0].Tag;
            loadData();
            fillSchriftverkehr();
            uiPanelGastdaten.Activate();
        }
    }
}
