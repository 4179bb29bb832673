/*
 * Event handlers for the guest form in three areas: listing and picking related guests, syncing
 * the guest's e-mail address with CleverReach groups, and filling town and federal state from a
 * postal code. Every CleverReach action first checks the licence flag and the e-mail, then loads
 * the login for the current mandant through m_crlb. It then calls ApiHandler, passing
 * lvCleverReach for the result. The postal-code path uses Util.GetOrtFromPlz and
 * Plz2BundeslandBean, and checks the state only when the country value is 45. Creating a related
 * guest keeps the loaded id in m_dOrgGastId4Beziehnung and clears the form for new entry.
 */
using CleverReachClient;
using DatabaseHandling;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace myAccomodation
{
	public partial class Gastdaten : System.Windows.Forms.Form
	{
		/// <summary>
		/// Reads only the first selected item and assumes it has at least four subitems. Its Tag
		/// goes to tstbGastBeziehungAuswahl. The display text is the item text plus each non-empty
		/// subitem 1 to 3, joined with ", ". For example "A" with subitems "B", "", "C" gives "A,
		/// B, C". The selection panel is then hidden.
		/// </summary>
		private void lvGastauswahl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(lvGastauswahl.SelectedItems != null)
			{
				if(lvGastauswahl.SelectedItems.Count > 0)
				{
					tstbGastBeziehungAuswahl.Tag = lvGastauswahl.SelectedItems[0].Tag;
					string s = lvGastauswahl.SelectedItems[0].Text;
					if(lvGastauswahl.SelectedItems[0].SubItems[1].Text.Length > 0)
					{
						s += ", " + lvGastauswahl.SelectedItems[0].SubItems[1].Text;
					}
					if(lvGastauswahl.SelectedItems[0].SubItems[2].Text.Length > 0)
					{
						s += ", " + lvGastauswahl.SelectedItems[0].SubItems[2].Text;
					}
					if(lvGastauswahl.SelectedItems[0].SubItems[3].Text.Length > 0)
					{
						s += ", " + lvGastauswahl.SelectedItems[0].SubItems[3].Text;
					}
					tstbGastBeziehungAuswahl.Text = s;
					panelGastauswahl.Visible = false;
				}
			}
		}

		private void fillGastbeziehungen()
		{
			lvGastbeziehungen.Items.Clear();
			// The list stays empty when no guest is loaded (id 0 or less).
			if(CurrentGastId > 0)
			{
                List<GastbeziehungenStruct> arr = this.m_gastbeziehung.listGast(CurrentGastId);

				ListViewItem item = null;
				ListViewItem.ListViewSubItem subItem = null;
				GastdatenBean beanGast = new GastdatenBean(this.m_db);
				GastbezugStammBean bonGastbezugStamm = new GastbezugStammBean(this.m_db);

				GastdatenStruct gast = null;
				GastbezugStammStruct gastBezugStamm = null;
				foreach(GastbeziehungenStruct struc in arr)
				{
					if(struc != null)
					{
						item = new ListViewItem();
						item.Tag = struc;
						gastBezugStamm = bonGastbezugStamm.get(struc.Bezug);
						if(gastBezugStamm != null)
						{
							// A relation can name the current guest on either side. If it is
							// GastId, the other guest is GastId2 and the label is Bezeichnung1.
							// Otherwise the other guest is GastId and the label is Bezeichnung2. A
							// row is skipped when the relation type or the other guest is not
							// found.
							if(struc.GastId == CurrentGastId)
							{
								gast = beanGast.getGast(struc.GastId2);
								item.Text = gastBezugStamm.Bezeichnung1;
							}
							else
							{
								gast = beanGast.getGast(struc.GastId);
								item.Text = gastBezugStamm.Bezeichnung2;
							}
							if(gast != null)
							{
								subItem = new ListViewItem.ListViewSubItem();
								// Shows "Nachname (Firma)" when a company is set, otherwise just
								// the surname. The guest id in Tag and the name "LoadGast"
								// identify this cell.
								subItem.Text = (gast.Firma.Length > 0 ? gast.Nachname + " (" + gast.Firma + ")" :  gast.Nachname);
								subItem.Tag = gast.Id;
								subItem.Name = "LoadGast";
								item.SubItems.Add(subItem);
						
								subItem = new ListViewItem.ListViewSubItem();
								subItem.Text = gast.Vorname;
								item.SubItems.Add(subItem);

								subItem = new ListViewItem.ListViewSubItem();
								subItem.Text = gast.Strasse;
								item.SubItems.Add(subItem);

								subItem = new ListViewItem.ListViewSubItem();
								subItem.Text = gast.Ort;
								item.SubItems.Add(subItem);

								// Two empty subitems fill the remaining columns of the row.
								item.SubItems.Add(new ListViewItem.ListViewSubItem());
								item.SubItems.Add(new ListViewItem.ListViewSubItem());

								this.lvGastbeziehungen.Items.Add(item);
							}
						}
					}
				}
			}
		}

		private void uiPanel11_SelectedPanelChanged(object sender, Janus.Windows.UI.Dock.PanelActionEventArgs e)
		{
			// Panel changes made while the form is loading are ignored.
			if(bLoading)
			{
				return;
			}
			if(e.Panel.Name.Equals("uiPanelCleverReach"))
			{
				// Unsaved changes are saved first, and then the groups are loaded for the address
				// currently in the text box.
				if(this.btnGastSpeichern.Enabled)
				{
					this.doGastSpeichern();
				}
				fillCleverReach(tbEMail.Text);
			}
		}

		private void tbEMail_TextChanged(object sender, System.EventArgs e)
		{
			// Any edit enables saving. The CleverReach panel is enabled only with a licence and a
			// non-blank address.
			this.btnGastSpeichern.Enabled = true;
			if(tbEMail.Text.Trim().Length > 0 && m_f.Lizenz.AnbindungCleverReach)
			{
				this.uiPanelCleverReach.Enabled = true;
			}
			else
			{
				this.uiPanelCleverReach.Enabled = false;
			}
		}

		private void fillCleverReach(string sEMail)
		{
			// Without a login for the mandant the list is left unchanged. Without a licence or an
			// address it is cleared.
			if(m_f.Lizenz.AnbindungCleverReach && sEMail.Trim().Length > 0)
			{
				CleverReachLoginStruct struc = m_crlb.getLoginOnMandantid(m_f.getCurrentMandant());
				if(struc != null)
				{
					ApiHandler.GruppenHolenGastdaten(struc.Kundennummer, struc.Benutzer, struc.Passwort, this.lvCleverReach, sEMail);
				}
			}
			else
			{
				lvCleverReach.Items.Clear();
			}
		}	

		private void lvCleverReach_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(m_f.Lizenz.AnbindungCleverReach && tbEMail.Text.Length > 0)
			{
				CleverReachLoginStruct struc = m_crlb.getLoginOnMandantid(m_f.getCurrentMandant());
				if(struc != null)
				{
					// Only a double-click that lands on an item and a subitem does anything.
					ListViewHitTestInfo info = lvCleverReach.HitTest(e.X, e.Y);
					if(info.Item == null)
					{
						return;
					}
					if(info.SubItem == null)
					{
						return;
					}
					// Items with ImageIndex 1 add the address to that group and any other item
					// removes it. The salutation comes from the text box, or from the combo text
					// if the box is empty. The birth date goes through Util.ToDateTime and is sent
					// as a short date string.
					if(info.Item.ImageIndex == 1)
					{
						ApiHandler.AdresseAnlegen(struc.Kundennummer, struc.Benutzer, struc.Passwort, info.Item.Text, tbEMail.Text, tbFirma.Text, tbVorname.Text, tbNachname.Text, tbPlz.Text, tbOrt.Text, (tbAnrede.Text.Length > 0 ? tbAnrede.Text : cbAnrede.Text), Util.ToDateTime(tbGeburtsdatum.Text).ToShortDateString(), lvCleverReach);
						
					}
					else
					{
						ApiHandler.AdresseLoeschen(struc.Kundennummer, struc.Benutzer, struc.Passwort, info.Item.Text, tbEMail.Text, lvCleverReach);
					}
				}

			}
		}

		private void tsbtnInCRAllenGruppenLoeschen_Click(object sender, System.EventArgs e)
		{
			if(m_f.Lizenz.AnbindungCleverReach && tbEMail.Text.Length > 0)
			{
				CleverReachLoginStruct struc = m_crlb.getLoginOnMandantid(m_f.getCurrentMandant());
				if(struc != null)
				{
					// A single call removes the address from all groups.
					ApiHandler.AdresseLoeschenAlle(struc.Kundennummer, struc.Benutzer, struc.Passwort, tbEMail.Text, lvCleverReach);
				}
					
			}
		}

		private void tsbtnInCRAllenGruppenEintragen_Click(object sender, System.EventArgs e)
		{
			if(m_f.Lizenz.AnbindungCleverReach && tbEMail.Text.Length > 0)
			{
				CleverReachLoginStruct struc = m_crlb.getLoginOnMandantid(m_f.getCurrentMandant());
				if(struc != null)
				{
					// Makes one AdresseAnlegen call for each listed group with ImageIndex 1,
					// sending the same field values as the double-click handler.
					foreach(ListViewItem i in lvCleverReach.Items)
					{
						if(i.ImageIndex == 1)
						{
							ApiHandler.AdresseAnlegen(struc.Kundennummer, struc.Benutzer, struc.Passwort, i.Text, tbEMail.Text, tbFirma.Text, tbVorname.Text, tbNachname.Text, tbPlz.Text, tbOrt.Text, (tbAnrede.Text.Length > 0 ? tbAnrede.Text : cbAnrede.Text), Util.ToDateTime(tbGeburtsdatum.Text).ToShortDateString(), lvCleverReach);
						}
					}
				}
			}
		}

		private void tsbtnCRSync_Click(object sender, System.EventArgs e)
		{
            // Sends the attributes one ApiHandler call per key. The order of calls follows
            // Hashtable enumeration, which is not defined.
            Hashtable ht = new Hashtable();
			GastdatenStruct res = null;

			// Nothing is sent for a record that has not been saved yet.
			if(m_dCurrentRecordId > 0)
			{
				res = this.m_gast.getGast(m_dCurrentRecordId);

                if(tbAnrede.Text.Length > 0)
                {
                    ht.Add("anrede", tbAnrede.Text);
                }
                else
                {
                    // When nothing is selected in the combo, the value 0 is passed to
                    // Util.getComboBoxValue.
                    ht.Add("anrede", Util.getComboBoxValue(cbAnrede, (cbAnrede.SelectedItem != null ? ((ComboValue)cbAnrede.SelectedItem).Value : 0)));
                }
				
				ht.Add("firma", tbFirma.Text);				
				ht.Add("nachname", tbNachname.Text);				
				ht.Add("ort", tbOrt.Text);				
				ht.Add("plz", tbPlz.Text);				
				ht.Add("vorname", tbVorname.Text);				
				ht.Add("gebdatum", Util.ToDateTime(tbGeburtsdatum.Text).ToShortDateString());
				
				// The e-mail used is the stored record's address, not the text box, so an unsaved
				// address change is not synced.
				if(m_f.Lizenz.AnbindungCleverReach && res.EMail.Length > 0)
				{
					if(ht.Count > 0)
					{
						CleverReachLoginStruct struc = m_crlb.getLoginOnMandantid(m_f.getCurrentMandant());
						if(struc != null)
						{
							if(ht.Count > 0)
							{
								foreach(System.Collections.DictionaryEntry de in ht) 
								{
									ApiHandler.AttributeAendern(struc.Kundennummer, struc.Benutzer, struc.Passwort, res.EMail, (string)de.Key, (string)de.Value);
								}
							}
						}
					}
				}
			}
		}

		private void tbPlz_Leave(object sender, System.EventArgs e)
		{
			// The lookup runs only when the postal code has exactly five characters and no town
			// has been entered. The country id defaults to 45 when no country is selected.
			if(tbPlz.Text.Length == 5)
			{
				if(tbOrt.Text.Trim().Length == 0)
				{
					ArrayList arr = null;
					int iLandId = 45;
					if(cbLand.SelectedItem != null)
					{
						iLandId = ((ComboValue)cbLand.SelectedItem).Value;
					}
					lbOrtauswahl.Items.Clear();
					arr = Util.GetOrtFromPlz(m_db, tbPlz.Text, iLandId);
					if(arr.Count > 0)
					{
						for(int i = 0 ; i < arr.Count ; i++)
						{
							lbOrtauswahl.Items.Add((string)arr[i]);
						}
						// Several towns open the selection list, a single town is filled in
						// directly, and no match leaves the town unchanged.
						if(lbOrtauswahl.Items.Count > 1)
						{
							showOrtauswahl();
						}
						else if(lbOrtauswahl.Items.Count == 1)
						{
							this.tbOrt.Text = lbOrtauswahl.Items[0].ToString();
						}
					}
				}

				// For country value 45 the chosen state is checked against the states assigned to
				// the postal code. An empty assignment list counts as a match.
				if(cbLand.SelectedItem != null && ((ComboValue)cbLand.SelectedItem).Value == 45)
				{
					List<int> zuweisungen = new Plz2BundeslandBean(m_db).getZuweisungen(tbPlz.Text);									
					if(this.cbBundesland.SelectedItem != null && ((ComboValue)cbBundesland.SelectedItem).Value > 0)
					{
						bool bOK = false;						
						if(zuweisungen.Count == 0)
						{
							bOK = true;						
						}
						else
						{
							for(int i = 0 ; i < zuweisungen.Count ; i++)
							{
								if(zuweisungen[i] == ((ComboValue)cbBundesland.SelectedItem).Value)
								{
									bOK = true;
									break;
								}
							}
						}
						if(bOK == false)
						{
							// If the user answers yes, the state list is narrowed to the assigned
							// states and index 1 is selected. The early return skips the refills
							// below.
							if(MessageBox.Show("Die Postleitzahl passt anscheinend nicht zum gewählten Bundesland, soll das korrekte Bundesland eingetragen werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == DialogResult.Yes)
							{
								if(cbLand.SelectedItem != null)
								{
									this.FillBundeslaender(zuweisungen, ((ComboValue)cbLand.SelectedItem).Value);
									if(zuweisungen.Count > 0)
									{
										this.cbBundesland.SelectedIndex = 1;
									}
									return;
								}
							}
						}
					}
					else
					{						
                        // When no state has been chosen yet, the list is narrowed and index 1
                        // selected without asking.
                        if(cbLand.SelectedItem != null)
                        {
                            this.FillBundeslaender(zuweisungen, ((ComboValue)cbLand.SelectedItem).Value);
					        if(zuweisungen.Count > 0)
					        {
						        this.cbBundesland.SelectedIndex = 1;
						        return;
					        }
                        }						
					}
				}
                else
                {
                    // For any other country the full state list for that country is loaded.
                    if (cbLand.SelectedItem != null)
                    {
                        this.FillBundeslaender(((ComboValue)cbLand.SelectedItem).Value);
                    }                    
                }
			} 
            else
            {
                // With a postal code that is not five characters, the state list is simply
                // reloaded for the selected country.
                if (cbLand.SelectedItem != null)
                {
                    this.FillBundeslaender(((ComboValue)cbLand.SelectedItem).Value);
                }                
		    }
        }

		private void cbLand_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Casts SelectedItem directly, so a country must be selected when this runs.
			this.FillBundeslaender(((ComboValue)cbLand.SelectedItem).Value);
			if(((ComboValue)cbLand.SelectedItem).Value == 45)
			{
				// For country value 45, if no state is set, the list is narrowed to the states
				// assigned to the current postal code. For any other country the state selection
				// and text are cleared.
				if((this.cbBundesland.SelectedItem == null || ((ComboValue)cbBundesland.SelectedItem).Value <= 0) && cbBundesland.Text.Length == 0)
				{
					List<int> zuweisungen = new Plz2BundeslandBean(m_db).getZuweisungen(tbPlz.Text);
					this.FillBundeslaender(zuweisungen, ((ComboValue)cbLand.SelectedItem).Value);
					if(zuweisungen.Count > 0)
					{
						this.cbBundesland.SelectedIndex = 1;
						return;
					}
				}
			}
			else
			{
				this.cbBundesland.SelectedIndex = -1;
				this.cbBundesland.Text = "";
			}
		}

		private void cbBundesland_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A state change marks the record as changed.
			btnGastSpeichern.Enabled = true;
		}

		private void timerSetFocus_Tick(object sender, System.EventArgs e)
		{
			// The timer disables itself first, so the focus is set once each time it is enabled.
			this.timerSetFocus.Enabled = false;
			this.suchFirmaName.Focus();
		}

		private void lbOrtauswahl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Choosing a town fills tbOrt and hides the list.
			if(lbOrtauswahl.SelectedItem != null)
			{
				this.tbOrt.Text = lbOrtauswahl.SelectedItem.ToString();
				this.hideOrtauswahl();
			}
		}

		private void btnOrtdatenClose_Click(object sender, System.EventArgs e)
		{
			this.hideOrtauswahl();
		}

		/// <summary>
		/// The list and its close button are always hidden and shown together.
		/// </summary>
		private void hideOrtauswahl()
		{
			this.btnOrtdatenClose.Visible = false;
			this.lbOrtauswahl.Visible = false;
		}

		private void showOrtauswahl()
		{
			this.btnOrtdatenClose.Visible = true;
			this.lbOrtauswahl.Visible = true;
		}

		private void tsbtnNeuAnlegen_Click(object sender, System.EventArgs e)
		{
			// Needs a loaded guest and a chosen relation type. Otherwise a message is shown and
			// nothing changes.
			if(m_dCurrentRecordId <= 0)
			{
				MessageBox.Show("Für diese Funktion muss eine Gastadresse, zu der die neue Adresse in Beziehung gesetzt werden soll, geladen werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return;
			}
			if(tscbGastBezugAuswahl.SelectedItem == null)
			{
				MessageBox.Show("Bitte wählen Sie die Art der Beziehung aus!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return;
			}
			// The loaded guest's id is kept, and the current id is set to 0, which other handlers
			// here treat as no stored record. Surname, company and address fields are not cleared,
			// so the new guest inherits them.
			this.m_dOrgGastId4Beziehnung = m_dCurrentRecordId;
			m_dCurrentRecordId = 0;
			this.tbVorname.Text = "";
			this.tbGeburtsdatum.Text = "";
			this.tbKfzKennzeichen.Text = "";
			this.tbBemerkung.Text = "";
			this.tbInterneNotiz.Text = "";
			this.tbKonfession.Text = "";
			this.checkGast.Checked = false;
			this.checkVerstorben.Checked = false;
			this.checkWerbungEMail.Checked = false;
			this.checkWerbungFacebook.Checked = false;
			this.checkWerbungMobil.Checked = false;
			this.checkWerbungPost.Checked = false;
			this.checkWerbungTelefax.Checked = false;
			this.checkWerbungTelefon.Checked = false;
			this.checkWerbungTelefonAlt.Checked = false;
			this.tbMobil.Text = "";
			this.tbTelefax.Text = "";
			this.tbTelefon.Text = "";
			this.tbTwitter.Text = "";
			this.tbWebsite.Text = "";
			this.tbStammzimmer.Text = "";
			this.tbPassnummer.Text = "";
			this.tbInstagram.Text = "";
			this.tbIBAN.Text = "";
			this.tbGastSeit.Text = "";
			this.tbFacebook.Text = "";
			this.tbEMail.Text = "";
			this.tbBuchungsperre.Text = "";
			this.checkBuchungssperre.Checked = false;
			this.tbBIC.Text = "";
			this.tbBeruf.Text = "";
			this.tbBank.Text = "";
			this.tbAnrede.Text = "";
			this.cbAnrede.SelectedIndex = -1;
			// The chosen relation type id is stored for use when the new guest is saved.
			this.m_dNewBeziehungStammId = ((ComboValue)this.tscbGastBezugAuswahl.SelectedItem).Value;
			this.uiPanelGastdaten.Activate();
		}

		private void cbUseLetzteAnfrage_CheckedChanged(object sender, System.EventArgs e)
		{
			// Keeps exactly one of the two search criteria enabled: the last-stay date or the
			// number of stays.
			if(this.cbUseLetzteAnfrage.Checked)
			{
				this.dtpLetzterAufenthalt.Enabled = true;
				suchAnzAufenthalte.Enabled = false;
			}
			else
			{
				dtpLetzterAufenthalt.Enabled = false;
				suchAnzAufenthalte.Enabled = true;
			}
		}

		private void cbZahlKondAuswahl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Changes made while the form is loading do not enable saving.
			if(bLoading == false)
			{
				btnGastSpeichern.Enabled = true;
			}
		}

		private void btnAufdatenRefresh_Click(object sender, System.EventArgs e)
		{
			setLabels();
		}

		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit dispose, and then the base form
			// is disposed.
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
