/*
 * Drives the Mandant part of a settings form. A left button bar lists the stored Mandanten plus a
 * "Neu" entry, and a second button bar switches between setting areas. Choosing a Mandant sets
 * m_dCurrentMandantId, passes it to the main form through m_f.setCurrentMandant, clears the masks
 * with ClearMask and refills them from the object, owner and bank beans. The save handlers build
 * fresh structs from the masks and require that id to be nonzero. Renaming goes through a
 * toolstrip text box and the Enter key, gated by the bTextChanged flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using DatabaseHandling;
using System.Data.Odbc;
using System.Net.NetworkInformation;
using myAccomodation;

namespace myAccomodation
{
    public partial class MandantenStamm : Form
    {
        /// <summary>
        /// The "Neu" key creates a Mandant and any other key is treated as a stored Mandant id. The
        /// closing block runs whenever uiPanelMandanten is enabled, so it also runs when creation
        /// is declined but the panel was already enabled by an earlier selection.
        /// </summary>
        private void bbMandanten_ItemClick(object sender, Janus.Windows.ButtonBar.ItemEventArgs e)
        {
            // String.Equals is an ordinal, case-sensitive comparison, so only the exact key "Neu"
            // starts creation.
            if (e.Item.Key.Equals("Neu"))
            {

                // prüfen, ob bereits die maximale Anzahl an Mandanten erreicht ist
                if (m_bean.getMandanten().Count >= m_f.Lizenz.AnzahlMandanten)
                {
                    // Reached when the stored count is at least the licensed count. For example, a
                    // licence for 3 with 3 stored gives 3 >= 3, so nothing is created.
                    MessageBox.Show("Die maximal erlaubte Anzahl an Mandanten ist bereits erreicht, zur Anlage eines weiteren Mandanten ist eine Lizenzerweiterung nötig!", "Mandantlimit erreicht", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }

                // Button2 (No) is the default, so pressing Enter on this prompt does not create
                // anything.
                if (MessageBox.Show("Soll ein neuer Mandant angelegt werden?", "Anlegen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // m_struct is a form field. After save the code reads m_struct.Id for the
                    // button key, the main form list and the current id.
                    m_struct = new MandantenStruct();
                    m_struct.Name = "Neuer Mandant";
                    if (m_bean.save(m_struct))
                    {
                        // The panel is enabled and the button item is added only when save returns
                        // true.
                        uiPanelMandanten.Enabled = true;
                        // einen neuen Eintrag in die MandantenbuttonBar schreiben
                        Janus.Windows.ButtonBar.ButtonBarItem item = new Janus.Windows.ButtonBar.ButtonBarItem();
                        // The key holds the id as a decimal string. The selection, delete and
                        // rename handlers turn it back into a number with Int32.Parse.
                        item.Key = String.Format("{0}", m_struct.Id);
                        item.Text = "Neuer Mandant";
                        item.LargeImageIndex = 0;

                        bbMandanten.Groups[0].Items.Add(item);                        
                        bbMandanten.SelectedItem = item;
                    }
                    // Refills the main window's Mandant list and selects the new id there.
                    m_f.fillMandanten(m_f.tscbMandanten, m_struct.Id);

                    m_dCurrentMandantId = m_struct.Id;
                    // A new Mandant starts with the masks reset to default struct values.
                    ClearMask();
                    m_f.setCurrentMandant(m_dCurrentMandantId);
                    // The caption comes from the clicked item, which here is the "Neu" entry.
                    uiPanelMandanten.Text = e.Item.Text;
                    // Tells the main form that at least one Mandant now exists.
                    m_f.setMandantExists(true);
                }
            }
            else
            {
                uiPanelMandanten.Enabled = true;
                uiPanelMandanten.Text = e.Item.Text;
                // Int32.Parse throws FormatException for a non-numeric key, so every item except
                // "Neu" must carry a numeric id.
                m_dCurrentMandantId = Int32.Parse(e.Item.Key);
                m_f.setCurrentMandant(m_dCurrentMandantId);
                // Felder initialisieren
                ClearMask();
                // Daten neu laden
                ObjektStruct o = new ObjektBean(m_db).getObjekt(m_dCurrentMandantId);
                // The object, owner and bank records load independently. A null result leaves that
                // mask as ClearMask set it.
                if (o != null)
                {
                    ObjektName.Text = o.Hausname;
                    ObjektStrasse.Text = o.Strasse;
                    ObjektPlz.Text = o.Plz;
                    ObjektOrt.Text = o.Ort;
                    ObjektTelefon.Text = o.Telefon;
                    ObjektTelefax.Text = o.Telefax;
                    ObjektMobil.Text = o.Mobil;
                    ObjektHomepage.Text = o.Homepage;
                    ObjektEmail.Text = o.eMail;
                    tbObjektStatMelderId.Text = o.StatMelderId;
                    tbObjektStatBetrNr.Text = o.StatBetrNr;
                    tbObjektStatPassword.Text = o.StatPassword;
                    Util.selectComboBoxValue(cbObjektStatBundesland, o.StatBundesland);
                    Util.selectComboBoxValue(cbObjektStatBetriebArt, o.StatBetrArt);
                    ObjektAnsprechpartnerTitel.Text = o.Titel;
                    ObjektAnsprechpartnerAnrede.Text = o.Anrede;
                    ObjektAnsprechpartner.Text = o.Ansprechpartner;
                    ObjektAnsprechpartnerEmail.Text = o.AnsprechpartnerEmail;

                    Util.selectComboBoxValue(cbObjektLand, o.LandId);
                }
                // Owner data is looked up by the same Mandant id as the object record.
                InhaberStruct i = new InhaberBean(m_db).getInhaber(m_dCurrentMandantId);
                if (i != null)
                {
                    InhaberFirma1.Text = i.Firma1;
                    InhaberFirma2.Text = i.Firma2;
                    InhaberTitel.Text = i.Titel;
                    InhaberAnrede.Text = i.Anrede;
                    InhaberVorname.Text = i.Vorname;
                    InhaberNachname.Text = i.Nachname;
                    InhaberStrasse.Text = i.Strasse;
                    InhaberPlz.Text = i.Plz;
                    InhaberOrt.Text = i.Ort;
                    InhaberTelefon.Text = i.Telefon;
                    InhaberTelefax.Text = i.Telefax;
                    InhaberMobil.Text = i.Mobil;
                    InhaberEmail.Text = i.eMail;
                    inhaberUstId.Text = i.UstId;
                    inhaberSteuerNr.Text = i.SteuerNr;
                    Util.selectComboBoxValue(cbInhaberLand, i.LandId);
                }
                // Covers up to three bank connections, each with a name, BIC and IBAN.
                BankverbindungStruct b = new BankverbindungBean(m_db).getBankverbindung(m_dCurrentMandantId);
                if (b != null)
                {
                    Bankname1.Text = b.Bankname1;
                    BankBIC1.Text = b.BIC1;
                    BankIBAN1.Text = b.IBAN1;
                    Bankname2.Text = b.Bankname2;
                    BankBIC2.Text = b.BIC2;
                    BankIBAN2.Text = b.IBAN2;
                    Bankname3.Text = b.Bankname3;
                    BankBIC3.Text = b.BIC3;
                    BankIBAN3.Text = b.IBAN3;
                }
                // fillPreisgruppen and fillArrangementAuswahl run again in the shared block below,
                // which also serves the new-Mandant branch.
                fillLeistungen();               
                fillZusatzleistungen();
                fillLogies();
                fillPreisgruppen();
                fillArrangementAuswahl();
                fillKlassen();
                loadMeldescheinDaten();

                // mandant is used without a null check, so the id parsed from the key must name an
                // existing record.
                MandantenStruct mandant = m_bean.getMandant(m_dCurrentMandantId);
                // The flag is stored as an integer. Only 1 checks the box, and any other value
                // clears it.
                cbUseBelegungUebersicht.Checked = (mandant.Uebersicht == 1);
                tbGrafikdatei.Text = mandant.Grafikdatei;

                // Whether the "Uebersicht" entry can be chosen depends on the licence, not on the
                // Mandant's own setting in cbUseBelegungUebersicht.
                if (m_f.Lizenz.BelegungUebersicht)
                {
                    // Groups[2] is the third group of the area bar, and the entry is found by its
                    // key.
                    bbBereiche.Groups[2].Items["Uebersicht"].Enabled = true;
                }
                else
                {
                    bbBereiche.Groups[2].Items["Uebersicht"].Enabled = false;
                }

                // Uses the same 1-means-checked mapping as the TSE branch in bbBereiche_ItemClick.
                if(mandant.NoTSE == 1)
                {
                    cbKeinTSEVerwenden.Checked = true;
                }
                else
                {
                    cbKeinTSEVerwenden.Checked = false;
                }
            }

            // abhängig vom gewählten Mandanten gewisse Daten laden
            if (uiPanelMandanten.Enabled)
            {
                // These loaders depend on the current Mandant. They run after the id has been
                // handed to the main form, in both branches.
                FillArrangements();
                FillAltersbewertung();
                FillGleicherPreisWie();
                FillPreisgruppen();
                FillLogies();
                fillPreisgruppen();
                fillArrangementAuswahl();
                FillServiceleistungen();
                FillMerkmalstamm();
                FillAnzahlungenStamm();
                fillHotelIDs();
                loadOtaTomasLoginDaten();
                FillDatevExport();
                FillTSE();
            }
        }

        /// <summary>
        /// Resets the masks by copying values from freshly constructed structs, so the blank
        /// defaults come from the struct constructors. cbObjektLand and cbInhaberLand are not
        /// touched here. They keep their selection until a loaded record sets them.
        /// </summary>
        private void ClearMask()
        {
            ObjektStruct o = new ObjektStruct();
            ObjektName.Text = o.Hausname;
            ObjektStrasse.Text = o.Strasse;
            ObjektPlz.Text = o.Plz;
            ObjektOrt.Text = o.Ort;
            ObjektTelefon.Text = o.Telefon;
            ObjektTelefax.Text = o.Telefax;
            ObjektMobil.Text = o.Mobil;
            ObjektHomepage.Text = o.Homepage;
            ObjektEmail.Text = o.eMail;

            tbObjektStatMelderId.Text = o.StatMelderId;
            tbObjektStatBetrNr.Text = o.StatBetrNr;
            tbObjektStatPassword.Text = o.StatPassword;
            // A default of 0 or less falls back to value 9. btnObjektSpeichern_Click stores the
            // same value when nothing is selected.
            if (o.StatBundesland > 0)
                Util.selectComboBoxValue(cbObjektStatBundesland, o.StatBundesland);
            else
                Util.selectComboBoxValue(cbObjektStatBundesland, 9);

            // Same fallback pattern, with value 11, which matches the save handler.
            if (o.StatBetrArt > 0)
                Util.selectComboBoxValue(cbObjektStatBetriebArt, o.StatBetrArt);
            else
                Util.selectComboBoxValue(cbObjektStatBetriebArt, 11);

            ObjektAnsprechpartnerTitel.Text = o.Titel;
            ObjektAnsprechpartnerAnrede.Text = o.Anrede;
            ObjektAnsprechpartner.Text = o.Ansprechpartner;
            ObjektAnsprechpartnerEmail.Text = o.AnsprechpartnerEmail;

            InhaberStruct i = new InhaberStruct();
            InhaberFirma1.Text = i.Firma1;
            InhaberFirma2.Text = i.Firma2;
            InhaberTitel.Text = i.Titel;
            InhaberAnrede.Text = i.Anrede;
            InhaberVorname.Text = i.Vorname;
            InhaberNachname.Text = i.Nachname;
            InhaberStrasse.Text = i.Strasse;
            InhaberPlz.Text = i.Plz;
            InhaberOrt.Text = i.Ort;
            InhaberTelefon.Text = i.Telefon;
            InhaberTelefax.Text = i.Telefax;
            InhaberMobil.Text = i.Mobil;
            InhaberEmail.Text = i.eMail;
            inhaberUstId.Text = i.UstId;
            inhaberSteuerNr.Text = i.SteuerNr;
            BankverbindungStruct b = new BankverbindungStruct();
            Bankname1.Text = b.Bankname1;
            BankBIC1.Text = b.BIC1;
            BankIBAN1.Text = b.IBAN1;
            Bankname2.Text = b.Bankname2;
            BankBIC2.Text = b.BIC2;
            BankIBAN2.Text = b.IBAN2;
            Bankname3.Text = b.Bankname3;
            BankBIC3.Text = b.BIC3;
            BankIBAN3.Text = b.IBAN3;


            // The CleverReach area is reset together with the other masks.
            clearCleverReach();
        }

        /// <summary>
        /// Each key is tested by its own if statement. All keys listed are distinct, so at most one
        /// branch runs per click. An unknown key only closes any open wait dialog.
        /// </summary>
        private void bbBereiche_ItemClick(object sender, Janus.Windows.ButtonBar.ItemEventArgs e)
        {
			try
			{
                // Closes any wait dialog left open, for example when loadOtaLoginEvlerex threw
                // before its own close. Errors are swallowed so that switching areas always
                // proceeds.
                Warten.CloseWarten();
            }
			catch (Exception)
			{
                // ignore
			}

            if (e.Item.Key.Equals("Basis"))
            {
                uiPanelBasis.Activate();
            }

            // Activates and repaints the panel before its weekday and entry lists are filled.
            if (e.Item.Key.Equals("myEvleRex"))
            {
                uiPanelmyEvleRex.Activate();
                uiPanelmyEvleRex.Refresh();
                // fillWochentage is shared with the Dirs21 branch at the end of this method.
                fillWochentage();
                fillCTEntries();
                // The wait dialog covers only loadOtaLoginEvlerex. If that call throws, the close
                // below is skipped and the next area click closes the dialog at the top of this
                // method.
                Warten.ShowWarten();
                loadOtaLoginEvlerex();
				try
				{
                    Warten.CloseWarten();
				}
				catch (Exception)
				{
                    // ignore
                }
            }

            // Meldeschein data and the printer list are rebuilt every time the area opens, so
            // newly installed printers appear without reopening the form.
            if (e.Item.Key.Equals("eMeldeschein"))
            {
                uiPaneleMeldeschein.Activate();
                loadMeldescheinDaten();
                PopulateInstalledPrintersCombo();
            }

            if (e.Item.Key.Equals("Inhaber"))
            {
                uiPanelInhaber.Activate();
            }

            if (e.Item.Key.Equals("Bank"))
            {
                uiPanelBank.Activate();
            }

            if (e.Item.Key.Equals("Arrangement"))
            {
                uiPanelArrangements.Activate();
            }

            if (e.Item.Key.Equals("Preisgruppen"))
            {
                uiPanelPreisgruppen.Activate();
            }

            if (e.Item.Key.Equals("Logies"))
            {
                uiPanelLogies.Activate();
            }

            if (e.Item.Key.Equals("Serviceleistungen"))
            {
                uiPanelServiceleistungen.Activate();
            }

            if (e.Item.Key.Equals("Merkmalstamm"))
            {
                // The list is refilled before activation, so the panel never shows stale rows from
                // an earlier Mandant.
                FillMerkmalstamm();
                uiPanelMerkmalstamm.Activate();
            }

            // Deposit master data is reloaded in the same way on each opening.
            if (e.Item.Key.Equals("Anzahlungen"))
            {
                FillAnzahlungenStamm();
                uiPanelAnzahlungen.Activate();
            }

            // Hotel ids are loaded before the login data that is shown beside them.
            if(e.Item.Key.Equals("TOMAS"))
            {
                fillHotelIDs();
                loadOtaTomasLoginDaten();
                uiPanelTOMAS.Activate();
            }
            // The "hotelnetsolutions" key opens the DRATATRA panel and loads its login data.
            if(e.Item.Key.Equals("hotelnetsolutions"))
            {
                loadOtaDRATATRALoginDaten();
                uiPanelDRATATRA.Activate();
            }

            // Login data is reloaded on each opening, like the other interface panels.
            if (e.Item.Key.Equals("Dorderel"))
            {
                loadOtaDorderelLoginDaten();
                uiPanelDorderel.Activate();
            }


            // prüfen, ob Anzeige der Belegungsliste aktiv ist
            if (e.Item.Key.Equals("Uebersicht"))
            {
                uiPanelBelegungUebersicht.Activate();

                // usb.get reads a setting per user id, per sIP value and per key name. Both
                // coordinates must be present to fill the boxes. If either is missing, the boxes
                // keep their previous text.
                ussX = usb.get(m_f.m_userinfo.Id, sIP, "uebersicht_xcoord");
                ussY = usb.get(m_f.m_userinfo.Id, sIP, "uebersicht_ycoord");

                if (ussX != null && ussY != null)
                {
                    // Wert is written out with String.Format, so any type it holds appears in its
                    // default string form.
                    tbXKoord.Text = String.Format("{0}", ussX.Wert);
                    tbYKoord.Text = String.Format("{0}", ussY.Wert);
                }
            }

            // prüfen, ob Export der Gästedaten aktiv ist
            if (e.Item.Key.Equals("CleverReach"))
            {
                loadCleverReachLoginDaten();
                uiPanelCleverReach.Activate();
            }
            if(e.Item.Key.Equals("DATEV"))
            {
                uiPanelDatevExport.Activate();
            }
            if(e.Item.Key.Equals("TSE"))
            {
                // The flag is read from the database on each opening. Unsaved toggles of the
                // checkbox are overwritten by the stored value.
                if (m_bean.getMandant(m_dCurrentMandantId).NoTSE == 1)
                {
                    cbKeinTSEVerwenden.Checked = true;
                }
                else
                {
                    cbKeinTSEVerwenden.Checked = false;
                }
                uiPanelTSE.Activate();
            }

            if(e.Item.Key.Equals("Mailingprofile"))
            {
                // Unlike most branches, the panel is activated before its list is filled.
                uiPanelMailingprofil.Activate();
                fillMailingProfile();
            }

            // Mirrors the myEvleRex branch: login data, weekdays and the Dirs21 entry list.
            if (e.Item.Key.Equals("Dirs21"))
            {
                loadOtaDirs21LoginDaten();
                uiPanelDirs21.Activate();
                fillWochentage();
                fillCTEntriesDirs21();
            }
        }

        /// <summary>
        /// Clearing first prevents duplicates when the eMeldeschein area is opened again. Names are
        /// added in the order PrinterSettings.InstalledPrinters returns them, and no entry is
        /// preselected.
        /// </summary>
        private void PopulateInstalledPrintersCombo()
        {
            // Add list of installed printers found to the combo box.
            // The pkInstalledPrinters string will be used to provide the display string.
            cbDruckerAuswahl.Items.Clear();
            String pkInstalledPrinters;
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; ++i)
            {
                pkInstalledPrinters = PrinterSettings.InstalledPrinters[i];
                cbDruckerAuswahl.Items.Add(pkInstalledPrinters);
            }
        }

        /// <summary>
        /// Casts the plain EventArgs to MouseEventArgs. A right click on an item opens the context
        /// menu at the pointer, with the item's text in the first menu entry.
        /// </summary>
        private void bbMandanten_Click(object sender, EventArgs e)
        {
            if (((MouseEventArgs)e).Button == MouseButtons.Right)
            {
                Janus.Windows.ButtonBar.ButtonBarItem item = bbMandanten.GetItemFromPoint(((MouseEventArgs)e).Location);
                // This check compares the item's Text with "Neu", whereas bbMandanten_ItemClick
                // compares the Key.
                if (item != null && !item.Text.Equals("Neu"))
                {
                    mandantenContextMenu.Items[0].Text = item.Text;
                    // gefundenen Eintrag im ButtonBar selektieren
                    bbMandanten.SelectedItem = item;

                    mandantenContextMenu.Show(bbMandanten, ((MouseEventArgs)e).Location);
                }
            }
        }

        /// <summary>
        /// Marks an edit so that tsMandantname_KeyDown saves only when the name was actually
        /// changed.
        /// </summary>
        private void tsMandantname_TextChanged(object sender, EventArgs e)
        {
            bTextChanged = true;
        }

        /// <summary>
        /// Deletes the selected Mandant without asking for confirmation. Keys that parse to 0 or
        /// less are skipped.
        /// </summary>
        private void tsbtnMandantLoeschen_Click(object sender, EventArgs e)
        {
            Janus.Windows.ButtonBar.ButtonBarItem item = bbMandanten.SelectedItem;
            if (item != null)
            {
                Int32 mandantID = Int32.Parse(item.Key);
                if (mandantID > 0)
                {
                    m_bean.delete(mandantID);
                    // The button is removed from the first group, the same group where new
                    // Mandanten are added.
                    bbMandanten.Groups[0].Items.Remove(item);
                }
            }
        }

        /// <summary>
        /// Saves the new name on Enter, but only after a text change.
        /// </summary>
        private void tsMandantname_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && bTextChanged)
            {
                // The flag is reset first, so a second Enter without a new edit does not save
                // again.
                bTextChanged = false;
                Janus.Windows.ButtonBar.ButtonBarItem item = bbMandanten.SelectedItem;
                if (item != null)
                {
                    Int32 mandantID = Int32.Parse(item.Key);
                    if (mandantID > 0)
                    {
                        // stammdatensatz holen und aktualisieren
                        MandantenStruct mandant = m_bean.getMandant(mandantID);
                        mandant.Name = tsMandantname.Text;
                        m_bean.save(mandant);
                        // Refills the main window's list while keeping its current Mandant
                        // selected.
                        m_f.fillMandanten(m_f.tscbMandanten, m_f.getCurrentMandant());

                        // buttonbar entsprechend aktualisieren
                        int pos = item.Index;
                        bbMandanten.Groups[0].Items.Remove(item);
                        item.Text = mandant.Name;
                        bbMandanten.Groups[0].Items.Insert(pos, item);
                        // Closes the context menu that holds the name box.
                        mandantenContextMenu.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new ObjektStruct from the mask rather than updating the loaded one. Fields not
        /// on the mask keep the struct defaults, and the change time and user are stamped on every
        /// save.
        /// </summary>
        private void btnObjektSpeichern_Click(object sender, EventArgs e)
        {
            if (m_dCurrentMandantId == 0)
            {
                MessageBox.Show("Es wurde noch kein Mandant geladen!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }
            // Objektdaten holen
            ObjektBean ob = new ObjektBean(m_db);
            ObjektStruct o = new ObjektStruct();
            o.MandantId = m_dCurrentMandantId;
            o.Hausname = ObjektName.Text;
            o.Strasse = ObjektStrasse.Text;
            o.Plz = ObjektPlz.Text;
            o.Ort = ObjektOrt.Text;
            o.Telefon = ObjektTelefon.Text;
            o.Telefax = ObjektTelefax.Text;
            o.Mobil = ObjektMobil.Text;
            o.Homepage = ObjektHomepage.Text;
            o.eMail = ObjektEmail.Text;
            o.Titel = ObjektAnsprechpartnerTitel.Text;
            o.Anrede = ObjektAnsprechpartnerAnrede.Text;
            o.Ansprechpartner = ObjektAnsprechpartner.Text;
            o.AnsprechpartnerEmail = ObjektAnsprechpartnerEmail.Text;
            o.Lastchange = DateTime.Now;
            o.Lastchangeuserid = m_f.m_userinfo.Id;

            o.StatMelderId = tbObjektStatMelderId.Text;
            o.StatBetrNr = tbObjektStatBetrNr.Text;
            o.StatPassword = tbObjektStatPassword.Text;
            // Fallback values 9 and 11 match the ones ClearMask selects when the defaults are not
            // positive.
            if (cbObjektStatBundesland.SelectedItem != null)
                o.StatBundesland = ((ComboValue)cbObjektStatBundesland.SelectedItem).Value;
            else
                o.StatBundesland = 9;
            if (cbObjektStatBetriebArt.SelectedItem != null)
                o.StatBetrArt = ((ComboValue)cbObjektStatBetriebArt.SelectedItem).Value;
            else
                o.StatBetrArt = 11;

            // Falls back to 45, the same value the owner save uses.
            if (cbObjektLand.SelectedItem != null)
                o.LandId = ((ComboValue)cbObjektLand.SelectedItem).Value;
            else
                o.LandId = 45;

            // On failure the method returns before the Mandant name can be changed.
            if (!ob.save(o))
            {
                MessageBox.Show("Daten konnten nicht gespeichert werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            // den Mandantennamen aktualisieren
            MandantenBean mb = new MandantenBean(m_db, m_f.m_userinfo);
            MandantenStruct ms = mb.getMandant(m_dCurrentMandantId);
            // "Neuer Mandant" is the placeholder set at creation. Only a Mandant still carrying it
            // takes its name from the house name, so a renamed Mandant is left alone.
            if (ms.Name.Equals("Neuer Mandant"))
            {
                // The house name is cut to its first 50 characters. For example, a 60-character
                // house name keeps characters 0 to 49.
                if(o.Hausname.Length > 50)
                {
                    ms.Name = o.Hausname.Substring(0, 50);
                }
                else
                {
                    ms.Name = o.Hausname;
                }
                // Saves through a separately created MandantenBean, not through m_bean.
                mb.save(ms);
                // Refreshes the unit bar and the main window's list so the new name appears.
                fillMandanten();
                m_f.fillMandanten(m_f.tscbMandanten, m_f.getCurrentMandant());
            }
        }

        /// <summary>
        /// Follows the same pattern as the object save. A failed save only shows a message, because
        /// nothing comes after it.
        /// </summary>
        private void btnInhaberSpeichern_Click(object sender, EventArgs e)
        {
            if (m_dCurrentMandantId == 0)
            {
                MessageBox.Show("Es wurde noch kein Mandant geladen!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }
            // Inhaberdaten holen
            InhaberBean ib = new InhaberBean(m_db);
            InhaberStruct i = new InhaberStruct();
            i.MandantId = m_dCurrentMandantId;
            i.Firma1 = InhaberFirma1.Text;
            i.Firma2 = InhaberFirma2.Text;
            i.Titel = InhaberTitel.Text;
            i.Anrede = InhaberAnrede.Text;
            i.Vorname = InhaberVorname.Text;
            i.Nachname = InhaberNachname.Text;
            i.Strasse = InhaberStrasse.Text;
            i.Plz = InhaberPlz.Text;
            i.Ort = InhaberOrt.Text;
            i.Telefon = InhaberTelefon.Text;
            i.Telefax = InhaberTelefax.Text;
            i.Mobil = InhaberMobil.Text;
            i.eMail = InhaberEmail.Text;
            i.UstId = inhaberUstId.Text;
            i.SteuerNr = inhaberSteuerNr.Text;
            i.Lastchange = DateTime.Now;
            i.Lastchangeuserid = m_f.m_userinfo.Id;

            // Without a selection, the country falls back to 45, as in the object save.
            if (cbInhaberLand.SelectedItem != null)
                i.LandId = ((ComboValue)cbInhaberLand.SelectedItem).Value;
            else
                i.LandId = 45;

            if (!ib.save(i))
                MessageBox.Show("Daten konnten nicht gespeichert werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

        }

        /// <summary>
        /// Writes all three bank slots at once. Empty boxes are saved as empty strings.
        /// </summary>
        private void btnBankSpeichern_Click(object sender, EventArgs e)
        {

            if (m_dCurrentMandantId == 0)
            {
                MessageBox.Show("Es wurde noch kein Mandant geladen!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }
            // Bankdaten holen
            BankverbindungBean bb = new BankverbindungBean(m_db);
            BankverbindungStruct b = new BankverbindungStruct();
            b.MandantId = m_dCurrentMandantId;
            b.Bankname1 = Bankname1.Text;
            b.BIC1 = BankBIC1.Text;
            b.IBAN1 = BankIBAN1.Text;
            b.Bankname2 = Bankname2.Text;
            b.BIC2 = BankBIC2.Text;
            b.IBAN2 = BankIBAN2.Text;
            b.Bankname3 = Bankname3.Text;
            b.BIC3 = BankBIC3.Text;
            b.IBAN3 = BankIBAN3.Text;

            b.Lastchange = DateTime.Now;
            b.Lastchangeuserid = m_f.m_userinfo.Id;

            if (!bb.save(b))
                MessageBox.Show("Daten konnten nicht gespeichert werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Puts a blank "&lt;Neu&gt;" row at the top of lvArrangements. The row and its first added
        /// subitem carry Tag 0.
        /// </summary>
        private void tsbtnNeu_Click(object sender, EventArgs e)
        {
            ListViewItem item = new ListViewItem();
            item.Name = "0";
            item.Tag = 0;
            item.Text = "<Neu>";

            // A ListViewItem already holds its own text as subitem 0. The fifteen subitems added
            // here therefore sit at indices 1 to 15, matching their names.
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
            subitem = new ListViewItem.ListViewSubItem();
            subitem.Name = "5";
            subitem.Text = "";
            item.SubItems.Add(subitem);
            subitem = new ListViewItem.ListViewSubItem();
            subitem.Name = "6";
            subitem.Text = "";
            item.SubItems.Add(subitem);
            subitem = new ListViewItem.ListViewSubItem();
            subitem.Name = "7";
            subitem.Text = "";
            item.SubItems.Add(subitem);
            subitem = new ListViewItem.ListViewSubItem();
            subitem.Name = "8";
            subitem.Text = "";
            item.SubItems.Add(subitem);
            subitem = new ListViewItem.ListViewSubItem();
            subitem.Name = "9";
            subitem.Text = "";
            item.SubItems.Add(subitem);
            subitem = new ListViewItem.ListViewSubItem();
            subitem.Name = "10";
            subitem.Text = "";
            item.SubItems.Add(subitem);
            subitem = new ListViewItem.ListViewSubItem();
            subitem.Name = "11";
            subitem.Text = "";
            item.SubItems.Add(subitem);
            subitem = new ListViewItem.ListViewSubItem();
            subitem.Name = "12";
            subitem.Text = "";
            item.SubItems.Add(subitem);
            subitem = new ListViewItem.ListViewSubItem();
            subitem.Name = "13";
            subitem.Text = "";
            item.SubItems.Add(subitem);
            subitem = new ListViewItem.ListViewSubItem();
            subitem.Name = "14";
            subitem.Text = "";
            item.SubItems.Add(subitem);
            subitem = new ListViewItem.ListViewSubItem();
            subitem.Name = "15";
            subitem.Text = "";
            item.SubItems.Add(subitem);

            // Inserting at index 0 places the new row first, above the existing rows.
            lvArrangements.Items.Insert(0, item);
        }
    }
}
