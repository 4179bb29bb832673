/*
 * Partial form code for the tenant master data screen: it edits the Tomas/BelvoRio OTA login, the
 * CleverReach login with its recipient groups, and the mapping of channel room and rate codes to
 * local services. Logins are looked up for the current tenant through m_otl and m_crlb, shown in
 * text boxes, and saved as upserts: an existing record is updated, otherwise a new one with Id 0
 * is created. The mapping tab loads the channel's offers for the selected hotel ID into
 * lvTomasMapping, and double-clicking a row lays combo and text editors over its cells. Saving a
 * mapping stores it, transfers occupancy conditions to the channel, then stores occupancies,
 * prices and conditions for three years ahead. Hotel ID rows get the same overlay editing, and
 * overview coordinates are stored as per-user, per-IP settings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.UI.Dock;
using Janus.Windows.ButtonBar;
using OTABelvoRio;
using OTAHNS;
using CleverReachClient;

namespace myAccomodation
{
	/// <summary>
	/// Stammdaten zu den Häusern bzw. Mandanten
	/// </summary>
	public partial class MandantenStamm : System.Windows.Forms.Form
	{
		//´Auslesen der Tomas-Logindaten
		private OtaTomasLoginStruct loadOtaTomasLoginDaten()
		{
			OtaTomasLoginStruct otl = null;
			// The login is looked up for the tenant from m_f.getCurrentMandant(), so the form
			// shows whatever tenant is current at call time.
			otl = m_otl.getOtaLoginOnMandantid(m_f.getCurrentMandant());
			if (otl != null)
			{
                // A stored code equal to the BelvoRio live constant unchecks the test access box;
                // any other code, including one typed by hand, checks it.
                if (otl.AgentDutyCode.Equals(Constants.BELVORIO_AGENT_DUTY_CODE))
                {
                    cbBelvoRioTestzugang.Checked = false;
                }
                else
                {
                    cbBelvoRioTestzugang.Checked = true;
                }
				// Set after the checkbox, whose CheckedChanged writes the live or test constant.
				tbOtaTomasAgentDutyCode.Text = otl.AgentDutyCode;
                tbOtaTomasBenutzer.Text = otl.Benutzer;
				tbOtaTomasMandant.Text = otl.Mandant;
				tbOtaTomasPasswort.Text = otl.Passwort;
				// DebugLog is stored as an int flag: only 1 checks the box, and 0 or any other
				// value leaves it unchecked.
				cbDebugLog.Checked = (otl.DebugLog == 1);
			}
			else
			{
				//Alle Werte löschen
				clearTomasLogin();
			}
			// Returns null when the tenant has no login, after the fields were emptied, so callers
			// can tell that nothing is stored yet.
			return otl;
		}

		//alle Werte Amadeus/Tomas-Werte löschen
		private void clearTomasLogin()
		{
			// Only the text boxes and the debug flag are reset; the test access checkbox keeps its
			// last state.
			tbOtaTomasAgentDutyCode.Text = "";
			tbOtaTomasBenutzer.Text = "";
			tbOtaTomasMandant.Text = "";
			tbOtaTomasPasswort.Text = "";
			cbDebugLog.Checked = false;
		}

		//Alle Werte des Reiters CleverReach löschen
		private void clearCleverReach()
		{
			// Removes the group rows along with the credentials, so no groups from a previously
			// shown tenant stay in the list.
			lvCleverReachGruppen.Items.Clear();
			tbCRKdNr.Text = "";
			tbCRUser.Text = "";
			tbCRPwd.Text = "";
			tsCRStatus.Text = "";
		}

		//´Auslesen der CleverReach-Logindaten
		private CleverReachLoginStruct loadCleverReachLoginDaten()
		{
			// Clearing first means a tenant without CleverReach data ends up with empty fields and
			// only the status text below, not the previous tenant's values.
			clearCleverReach();
			CleverReachLoginStruct crlbs = null;
			crlbs = m_crlb.getLoginOnMandantid(m_f.getCurrentMandant());
			if (crlbs != null)
			{
				// The customer number is numeric in the record and is formatted as text for the
				// box, e.g. 12345 becomes "12345".
				tbCRKdNr.Text = string.Format("{0}", crlbs.Kundennummer);
				tbCRUser.Text = crlbs.Benutzer;
				tbCRPwd.Text = crlbs.Passwort;
				//Empfängergruppen holen
				fillGruppen(crlbs);
			}
			else
			{
				// Shown in the status strip instead of contacting the API when no login is stored.
				tsCRStatus.Text = "noch keine Zugangsdaten hinterlegt";
			}
			return crlbs;
		}

		//alle Gruppen abholen
		private void fillGruppen(CleverReachLoginStruct crls)
		{
			// The list view and status label are handed to ApiHandler, which fills the group rows
			// and reports status in them; this method adds nothing itself.
			ApiHandler.GruppenHolen(crls.Kundennummer, crls.Benutzer, crls.Passwort, lvCleverReachGruppen, tsCRStatus);
		}

        //´ Speichert die Logindaten für OTA-Tomas
		private void btnTomasZugangSpeichern_Click(object sender, System.EventArgs e)
		{
			OtaTomasLoginStruct otl = null;

            // Upsert: the tenant's existing record is reused so its Id is kept, and only when none
            // exists is a new one created with Id 0 and the current tenant.
            otl = m_otl.getOtaLoginOnMandantid(m_f.getCurrentMandant());
            if (otl == null)
            {
                otl = new OtaTomasLoginStruct();
                otl.Id = 0;
                otl.MandantId = m_f.getCurrentMandant();
            }
            // Every save stamps the change time and the logged-in user and resets Status to 0, for
            // new and existing records alike.
            otl.Lastchange = System.DateTime.Now;
            otl.Lastchangeuserid = m_f.m_userinfo.Id;
            otl.Status = 0;
            otl.Mandant = tbOtaTomasMandant.Text;
            otl.AgentDutyCode = tbOtaTomasAgentDutyCode.Text;
            otl.Benutzer = tbOtaTomasBenutzer.Text;
            otl.Passwort = tbOtaTomasPasswort.Text;
            otl.DebugLog = (cbDebugLog.Checked ? 1 : 0);
            // The debug directory is set to this fixed path on every save; the form has no field
            // for it.
            otl.DebugVz = "c:\\tmp";

            // On failure the bean's last error text is appended to the message; on success nothing
            // is shown.
            if (!m_otl.save(otl))
            {
                MessageBox.Show("Fehler beim Speichern: "+m_otl.getLastError(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
			
		}

        //´Speichert die CleverReach-Logindaten
		private void btnCRZugangSpeichern_Click(object sender, System.EventArgs e)
		{
			// int.Parse raises FormatException for an empty or non-numeric customer number, e.g.
			// "" or "12a", which the catch below turns into a message; nothing is saved then.
			int kdnr = 0;
			try
			{
				kdnr = int.Parse(tbCRKdNr.Text);
				// User and password must contain more than whitespace; "  " counts as empty and
				// stops the save, yet the untrimmed text is what gets stored.
				if (tbCRUser.Text.Trim().Length == 0 || tbCRPwd.Text.Trim().Length ==0)
				{
					MessageBox.Show("Kein Benutzer und/oder Passwort angegeben, bitte korrigieren!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
				else
				{
					CleverReachLoginStruct crl = null;
					// Same upsert pattern as the Tomas login: reuse the tenant's record or create
					// one with Id 0 for the current tenant.
					crl = m_crlb.getLoginOnMandantid(m_f.getCurrentMandant());
					if (crl == null)
					{
						crl = new CleverReachLoginStruct();
						crl.Id = 0;
						crl.MandantId = m_f.getCurrentMandant();
					}
					crl.Lastchange = System.DateTime.Now;
					crl.Lastchangeuserid = m_f.m_userinfo.Id;
					crl.Status = 0;
					crl.Kundennummer = kdnr;
					crl.Benutzer = tbCRUser.Text;
					crl.Passwort = tbCRPwd.Text;
					if (!m_crlb.save(crl))
					{
						MessageBox.Show("Fehler beim Speichern: "+m_crlb.getLastError(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					}
				}
			}
			catch (System.FormatException)
			{
				MessageBox.Show("Fehlerhafte und unvollständige Daten angegeben, bitte korrigieren!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}

		}

		//Fügt eine neue, noch nicht angelegte CleverReach-Gruppe oben in die Liste ein
		private void tsBtnCRNeueGruppe_Click(object sender, System.EventArgs e)
		{
			// The placeholder row gets name "0" and Tag 0, and its sub-items are named "1" to "5",
			// so it carries no stored group key.
			ListViewItem lvi = new ListViewItem();
			lvi.Name = "0";
			lvi.Tag = 0;
			lvi.Text = "<Neu>";
			ListViewItem.ListViewSubItem lvsi = new ListViewItem.ListViewSubItem();
			lvsi.Name = "1";
			lvsi.Text = "";
			lvsi.Tag = 0;
			lvi.SubItems.Add(lvsi);
			lvsi = new ListViewItem.ListViewSubItem();
			lvsi.Name = "2";
			// The third column marks the row as "not created" until a group is actually set up.
			lvsi.Text = "nicht angelegt";
			lvi.SubItems.Add(lvsi);
			lvsi = new ListViewItem.ListViewSubItem();
			lvsi.Name = "3";
			lvsi.Text = "";
			lvi.SubItems.Add(lvsi);
			lvsi = new ListViewItem.ListViewSubItem();
			lvsi.Name = "4";
			lvsi.Text = "";
			lvi.SubItems.Add(lvsi);
			lvsi = new ListViewItem.ListViewSubItem();
			lvsi.Name = "5";
			lvsi.Text = "";
			lvi.SubItems.Add(lvsi);
			// Inserted at index 0 so the new row appears above the groups loaded from CleverReach.
			lvCleverReachGruppen.Items.Insert(0, lvi);
		}

        //Speichert ein OTA-Mapping-Eintrag
		private void btnTomasLeistungSave_Click(object sender, System.EventArgs e)
		{
			// The save runs only with a count, a service, a price group and a list row all chosen;
			// otherwise the click does nothing and shows no message.
			if (cbTomasAnzahl.SelectedItem != null && cbTomasLeistungAccomod.SelectedItem != null && cbTomasAccomodPreisgruppe.SelectedItem != null && lvTomasMapping.SelectedItems.Count > 0)
			{
				OtaTomasMappingBean otm = new OtaTomasMappingBean(m_db);
				OtaTomasMappingStruct ostu = new OtaTomasMappingStruct();
                // Each mapping row's Tag holds the channel offer it was built from in
                // loadTomasMappingEntries, which supplies the key fields below.
                OtaBelvoRioLeistungenStruct omls = (OtaBelvoRioLeistungenStruct)lvTomasMapping.SelectedItems[0].Tag;

                // Mappings are keyed by hotel ID, inventory code and rate plan code; an existing
                // match is updated, otherwise a new record with Id 0 is made.
                ostu = otm.getMapping(omls.HotelID, omls.InvCode, omls.RatePlanCode);
                if (ostu == null)
                {
                    ostu = new OtaTomasMappingStruct();
                    ostu.Id = 0;
                }
                ostu.HotelID = omls.HotelID;
                ostu.InvCode = omls.InvCode;
                ostu.Rate = omls.RatePlanCode;
                ostu.RateCat = omls.RatePlanCategory;
                ostu.Lastchange = System.DateTime.Now;
                ostu.Lastchangeuserid = m_f.m_userinfo.Id;
                // The tenant comes from the button bar's selected key, not from
                // m_f.getCurrentMandant(); a non-numeric key would throw here.
                ostu.MandantId = int.Parse(bbMandanten.SelectedItem.Key);
                ostu.Status = 0;
                ostu.Leistungid = ((ComboValue)cbTomasLeistungAccomod.SelectedItem).Value;
                ostu.Maxanzahl = ((ComboValue)cbTomasAnzahl.SelectedItem).Value;
                ostu.Preisgruppe = ((ComboValue)cbTomasAccomodPreisgruppe.SelectedItem).Value;
                try
                {
                    // Non-numeric input falls back to defaults: max child age 0, default occupancy
                    // 2 and minimum full payers 1, e.g. an empty box gives 0, 2 and 1.
                    ostu.MaxAgeForChilds = int.Parse(tbTomasMaxKndAlter.Text);
                }
                catch (System.FormatException)
                {
                    ostu.MaxAgeForChilds = 0;
                }
                try
                {
                    ostu.DefaultOccupancy = int.Parse(tbTomasStdBel.Text);
                }
                catch (System.FormatException)
                {
                    ostu.DefaultOccupancy = 2;
                }
                try
                {
                    ostu.MinFullPayers = int.Parse(tbTomasVollzahler.Text);
                }
                catch (System.FormatException)
                {
                    ostu.MinFullPayers = 1;
                }

                if (otm.save(ostu))
                {
                    //Belegungskonditionen eintragen
                    if (ostu.Id > 0)
                    {
                        OtaTomasLoginStruct otl = null;
                        // The login is read again for the mapping's tenant, and the channel
                        // interface is built from it with the mapping's own hotel ID.
                        otl = (new OtaTomasLoginBean(m_db)).getOtaLoginOnMandantid(ostu.MandantId);
                        if (otl != null)
                        {
                            OtaBelvoRioInterface omi = new OtaBelvoRioInterface(new OtaBelvoRioLoginStruct
                            {
                                AgentDutyCode = otl.AgentDutyCode,
                                ERSP_UserID = otl.Benutzer,
                                HotelID = ostu.HotelID,
                                TerminalID = otl.Mandant,
                                Password = otl.Passwort
                            }, 60000);

                            //die Belegungskonditionen übertragen
                            if (omi.transferBelegungskondition(m_db, ostu.Id) != null)
                            {
                                //Nach dem erfolgreichen Eintrag der Belegungskonditionen alle Belegungen, Preise und Konditionen holen

                                //Belegungen holen
                                OtaTomasBelegungBean otb = new OtaTomasBelegungBean(m_db);
                                // Occupancies for this mapping are created up to
                                // Constants.OTA_TP_ENDE and stamped with the current user.
                                otb.createBelegungen(ostu.Id, Constants.OTA_TP_ENDE, m_f.m_userinfo.Id);


                                //Preise holen
                                OtaTomasPreiseBean otp = new OtaTomasPreiseBean(m_db);
                                ArrangementBean ab = new ArrangementBean(m_db);
                                PreisBean pb = new PreisBean(m_db);
                                // Prices are gathered for every OTA arrangement of the tenant and
                                // the mapped service, from today to three years ahead, and each is
                                // saved one by one.
                                foreach (ArrangementStruct abs in ab.getListOnOTA(ostu.MandantId))
                                {
                                    foreach (PreisStruct ps in pb.getPreise4OTAPreisgenerierung(ostu.Leistungid, System.DateTime.Today, System.DateTime.Today.AddYears(3), abs.Id))
                                    {
                                        otp.save(ps, m_f.m_userinfo.Id);
                                    }
                                }

                                //Konditionen holen
                                //Mindesttage
                                OtaTomasKonditionenBean oktb = new OtaTomasKonditionenBean(m_db);
                                KonditionenBean kb = new KonditionenBean(m_db);
                                // Three condition kinds are copied for the same three-year window:
                                // minimum days, arrival and departure, each through its own query.
                                foreach (KonditionenStruct ks in kb.getKonditionen(ostu.Leistungid, "Mintage", System.DateTime.Today, System.DateTime.Today.AddYears(3), ""))
                                {
                                    oktb.save(ks, m_f.m_userinfo.Id);
                                }
                                //Anreise
                                foreach (KonditionenStruct ks in kb.getKonditionen(ostu.Leistungid, "Anreise", System.DateTime.Today, System.DateTime.Today.AddYears(3), ""))
                                {
                                    oktb.save(ks, m_f.m_userinfo.Id);
                                }
                                //Abreise
                                foreach (KonditionenStruct ks in kb.getKonditionen(ostu.Leistungid, "Abreise", System.DateTime.Today, System.DateTime.Today.AddYears(3), ""))
                                {
                                    oktb.save(ks, m_f.m_userinfo.Id);
                                }
                                //ok, erfolgreich
                                lvTomasMapping.SelectedItems[0].SubItems[3].Text = ((ComboValue)cbTomasLeistungAccomod.SelectedItem).Bezeichnung;
                                lvTomasMapping.SelectedItems[0].SubItems[4].Text = ((ComboValue)cbTomasAnzahl.SelectedItem).Bezeichnung;
                                lvTomasMapping.SelectedItems[0].SubItems[5].Text = ((ComboValue)cbTomasAccomodPreisgruppe.SelectedItem).Bezeichnung;
                                lvTomasMapping.SelectedItems[0].SubItems[6].Text = tbTomasMaxKndAlter.Text;
                                lvTomasMapping.SelectedItems[0].SubItems[7].Text = tbTomasStdBel.Text;
                                lvTomasMapping.SelectedItems[0].SubItems[8].Text = tbTomasVollzahler.Text;
                                // Emptying the service combo's text fires its selection change,
                                // which clears the count list as well.
                                cbTomasLeistungAccomod.Text = "";
                                cbTomasAnzahl.Text = "";
                                tbTomasVollzahler.Text = "";
                                tbTomasStdBel.Text = "";
                                tbTomasMaxKndAlter.Text = "";
                                // Hides the overlay editors laid over the row by the double-click.
                                setInvisibleTomasMapping();

                            }
                            else
                            {
                                MessageBox.Show("Die Belegungskonditionen konnten nicht eingetragen werden! Der Vorgang wird deshalb abgebrochen.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Es konnten keine Logindaten ermittelt werden! Der Vorgang wird deshalb abgebrochen.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Es konnten keine gültige Mapping-Id ermittelt werden! Der Vorgang wird deshalb abgebrochen.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    MessageBox.Show("Beim Speichern des Mapping-Eintrages ist ein Fehler aufgetreten! Der Vorgang wird deshalb abgebrochen.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
			}
		}

        //Löscht ein OTA-Mapping-Eintrag
        private void btnTomasLeistungDelete_Click(object sender, System.EventArgs e)
		{
			// Assumes a selected row; the delete button is only shown by a double-click on a row.
			OtaTomasMappingBean otm = new OtaTomasMappingBean(m_db);
			OtaTomasMappingStruct ostu = new OtaTomasMappingStruct();
			OtaBelvoRioLeistungenStruct omls = (OtaBelvoRioLeistungenStruct)lvTomasMapping.SelectedItems[0].Tag;

			ostu = otm.getMapping(omls.HotelID, omls.InvCode, omls.RatePlanCode);
			// A row without a stored mapping has nothing to delete, so the click is ignored.
			if (ostu != null)
			{
				//Belegungen löschen
                (new OtaTomasBelegungBean(m_db)).deleteOnMandantAndLeistungid(ostu.MandantId, ostu.Leistungid);

				// The tenant's occupancies for the mapped service are removed first, while the
				// mapping's tenant and service ids are still at hand, and then the mapping itself.
				otm.delete(ostu.Id);
				lvTomasMapping.SelectedItems[0].SubItems[3].Text = "";
				lvTomasMapping.SelectedItems[0].SubItems[4].Text = "";
				lvTomasMapping.SelectedItems[0].SubItems[5].Text = "";
				lvTomasMapping.SelectedItems[0].SubItems[6].Text = "";
				lvTomasMapping.SelectedItems[0].SubItems[7].Text = "";
				setInvisibleTomasMapping();
			}
		}

		//lädt die OTA-Mapping-Daten
		private void loadTomasMappingEntries()
		{
			// The list is rebuilt from scratch and price groups are reloaded for
			// m_dCurrentMandantId before any rows are added.
			lvTomasMapping.Items.Clear();
			fillTomasAccomodPreisgruppe(m_dCurrentMandantId);
			OtaTomasMappingBean otm = new OtaTomasMappingBean(m_db);

			// Nothing is loaded without a selected hotel ID row; the first selected row's text is
			// the hotel ID sent to the channel.
			if (lvHotelIDs.SelectedItems != null && lvHotelIDs.SelectedItems.Count > 0)
			{
				// A null login, e.g. no BelvoRio licence or no stored credentials, leaves the list
				// empty.
				OtaBelvoRioLoginStruct omils = loadOtaLogionTomas(lvHotelIDs.SelectedItems[0].Text);
				if (omils != null)
				{
					// The new interface is kept in the otaTomas field, replacing any earlier one,
					// so later code sees the channel for the last loaded hotel.
					otaTomas = new OtaBelvoRioInterface(omils, 60000);
					List<OtaBelvoRioLeistungenStruct> lomi = otaTomas.listOtaBelvoRioLeistungen();
					if (lomi != null)
					{
						ListViewItem lvi = null;
						ListViewItem.ListViewSubItem lvsi = null;
						Hashtable htLeistungs = new Hashtable();
						Hashtable htRates = new Hashtable();
						Hashtable htRatesCats = new Hashtable();

						foreach (OtaBelvoRioLeistungenStruct oml in lomi)
						{
							//die im Haus vorhandenen Ratepläne und RateCats sammeln
							if (!htRates.ContainsKey(oml.RatePlanCode))
							{
								htRates.Add(oml.RatePlanCode, oml.RatePlanCode);
							}
							if (!htRatesCats.ContainsKey(oml.RatePlanCategory))
							{
								htRatesCats.Add(oml.RatePlanCategory, oml.RatePlanCategory);
							}

							// Offers are de-duplicated by hotel|inventory|rate plan; e.g. two
							// offers "H1|DZ|BAR" with different categories produce one row, from
							// the first offer.
							string sKey = oml.HotelID+"|"+oml.InvCode+"|"+oml.RatePlanCode;
							if (!htLeistungs.ContainsKey(sKey))
							{
								htLeistungs.Add(sKey, oml);
								lvi = new ListViewItem();
								lvi.Text = oml.InvCode;
								lvi.Tag = oml;
								// Rows with a stored mapping show its saved values; rows without
								// show the channel's codes and empty editable cells.
								OtaTomasMappingStruct otp = otm.getMapping(oml.HotelID, oml.InvCode, oml.RatePlanCode);
								if (otp != null)
								{
									//rateplan
									lvsi = new ListViewItem.ListViewSubItem();
									lvsi.Text = otp.Rate;
									lvi.SubItems.Add(lvsi);
									//ratecategory
									lvsi = new ListViewItem.ListViewSubItem();
									lvsi.Text = otp.RateCat;
									lvi.SubItems.Add(lvsi);
									//Leistungsart
									lvsi = new ListViewItem.ListViewSubItem();
									LeistungStruct ls = m_leistungen.getLeistung(otp.Leistungid);
									// The service cell's Tag holds the mapping Id; the
									// double-click handler copies it to the service combo's Tag.
									lvsi.Tag = otp.Id;
									if (ls != null)
									{
										lvsi.Text = ls.Bezeichnung;
										lvi.SubItems.Add(lvsi);
									}
									else
									{
										// An unknown service id yields a fresh empty cell, so the
										// column count stays the same.
										lvsi = new ListViewItem.ListViewSubItem();
										lvsi.Text = "";
										lvi.SubItems.Add(lvsi);
									}
									//anzahl
									lvsi = new ListViewItem.ListViewSubItem();
									lvsi.Text = string.Format("{0}", otp.Maxanzahl);
									lvi.SubItems.Add(lvsi);
									//Preisgruppe
									lvsi = new ListViewItem.ListViewSubItem();
                                    PreisgruppeStruct ps = m_preisgruppe.getGruppe(otp.Preisgruppe);
                                    if (ps != null)
                                    {
                                        lvsi.Text = string.Format("{0}", ps.Bezeichnung);
                                    }
                                    else
                                    {
                                        // An unknown price group shows a "choose" placeholder,
                                        // while the Tag still keeps the stored group id.
                                        lvsi.Text = "-wählen-";
                                    }
									lvsi.Tag = otp.Preisgruppe;
									lvi.SubItems.Add(lvsi);
									//maxKndAlter
									lvsi = new ListViewItem.ListViewSubItem();
									lvsi.Text = string.Format("{0}", otp.MaxAgeForChilds);
									lvsi.Tag = otp.MaxAgeForChilds;
									lvi.SubItems.Add(lvsi);
									//defaultOccupancy
									lvsi = new ListViewItem.ListViewSubItem();
									lvsi.Text = string.Format("{0}", otp.DefaultOccupancy);
									lvsi.Tag = otp.DefaultOccupancy;
									lvi.SubItems.Add(lvsi);
									//MinFullPayers
									lvsi = new ListViewItem.ListViewSubItem();
									lvsi.Text = string.Format("{0}", otp.MinFullPayers);
									lvsi.Tag = otp.MinFullPayers;
									lvi.SubItems.Add(lvsi);
								}
								else
								{
									//rateplan
									lvsi = new ListViewItem.ListViewSubItem();
									lvsi.Text = oml.RatePlanCode;
									lvi.SubItems.Add(lvsi);
									//ratecategory
									lvsi = new ListViewItem.ListViewSubItem();
									lvsi.Text = oml.RatePlanCategory;
									lvi.SubItems.Add(lvsi);
									//Leistungsart
									lvsi = new ListViewItem.ListViewSubItem();
									lvsi.Text = "";
									lvi.SubItems.Add(lvsi);
									//anzahl
									lvsi = new ListViewItem.ListViewSubItem();
									lvsi.Text = "";
									lvi.SubItems.Add(lvsi);
									//Preisgruppe
									lvsi = new ListViewItem.ListViewSubItem();
									lvsi.Text = "";
									lvi.SubItems.Add(lvsi);
									//maxKndAlter
									lvsi = new ListViewItem.ListViewSubItem();
									lvsi.Text = "";
									lvi.SubItems.Add(lvsi);
									//defaultOccupancy
									lvsi = new ListViewItem.ListViewSubItem();
									lvsi.Text = "";
									lvi.SubItems.Add(lvsi);
									//MinFullPayers
									lvsi = new ListViewItem.ListViewSubItem();
									lvsi.Text = "";
									lvi.SubItems.Add(lvsi);
								}
								//status
								lvsi = new ListViewItem.ListViewSubItem();
								lvsi.Text = "";
								lvi.SubItems.Add(lvsi);
								//agent
								lvsi = new ListViewItem.ListViewSubItem();
								lvsi.Text = "";
								lvi.SubItems.Add(lvsi);

								lvTomasMapping.Items.Add(lvi);
							}
						}
					}
				}
			}
		}

		

		//GUI-Anpassung, KondDialog
		private void uiPanel6_Resize(object sender, System.EventArgs e)
		{
			// Setting Width raises Resize again; the inequality check stops that second call from
			// resizing once more.
			if (uiPanel6.Width != 135)
			{
				uiPanel6.Width = 135; //Wert gefunden über Experimentieren
			}
		}
		//uiPanel4 betrifft Beleg.Cond - OTABelvoRio 
		private void uiPanel4_Resize(object sender, System.EventArgs e)
		{
			// Pins the panel's height the same way, checking first so the Resize raised by the
			// assignment ends the loop.
			if (uiPanel4.Height != 125)
			{
				uiPanel4.Height = 125; //Wert gefunden über Experimentieren
			}
		}
		private void uiPanel8_Resize(object sender, System.EventArgs e)
		{

		}


		//Speichert die Koordinaten der Übersicht
		private void btnKoordSpeichern_Click(object sender, System.EventArgs e)
		{
			// The X coordinate is saved before Y is parsed, so a valid X with an invalid Y stores
			// only X; any FormatException is swallowed without a message.
			try
			{
				//X-Position
				ussX = usb.get(m_f.m_userinfo.Id, sIP, "uebersicht_xcoord");
				if (ussX == null)
				{
					ussX = new UserSettingsStruct();
					ussX.Id = 0;
					ussX.IP = sIP;
					ussX.Lastchange = System.DateTime.Now;
					ussX.Schluessel = "uebersicht_xcoord";
					ussX.UserId = m_f.m_userinfo.Id;
				};
				// Only Wert changes on existing records; Lastchange is set just when a new record
				// is created.
				ussX.Wert = int.Parse(tbXKoord.Text);
				usb.save(ussX);

				//Y-Position
				ussY = usb.get(m_f.m_userinfo.Id, sIP, "uebersicht_ycoord");
				if (ussY == null)
				{
					ussY = new UserSettingsStruct();
					ussY.Id = 0;
					ussY.IP = sIP;
					ussY.Lastchange = System.DateTime.Now;
					ussY.Schluessel = "uebersicht_ycoord";
					ussY.UserId = m_f.m_userinfo.Id;
				};
				ussY.Wert = int.Parse(tbYKoord.Text);
				usb.save(ussY);
			}
			catch (System.FormatException)
			{
			}
		}


		//Privete Hilfsmethoden

		//Loginstruktur für Tomas laden
		private OtaBelvoRioLoginStruct loadOtaLogionTomas(string sHotelID)
		{
            OtaBelvoRioLoginStruct omls = null;

            // Without the BelvoRio licence no login is built, so no channel codes are ever fetched.
            if (m_f.Lizenz.AnbindungBelvoRio)
            {
                try
                {
                    OtaTomasLoginStruct otl = m_otl.getOtaLoginOnMandantid(Int32.Parse(bbMandanten.SelectedItem.Key));
                    if (otl != null)
                    {
                        omls = new OtaBelvoRioLoginStruct();
                        omls.AgentDutyCode = otl.AgentDutyCode;
                        omls.ERSP_UserID = otl.Benutzer;
                        // The channel login combines the tenant's stored credentials with the
                        // hotel ID given by the caller, while the stored Mandant value becomes the
                        // terminal ID.
                        omls.HotelID = sHotelID;
                        omls.TerminalID = otl.Mandant;
                        omls.Password = otl.Passwort;
                    }
                }
                catch (System.Exception)
                {

                }
            }
            return omls;
		}


		//Die Mapping-Daten werden neu geholt
		//maxForChlids, defaultOccupancy, minfullpayers -> OtaMapping, preisgruppen -> Datenbank
		private void btnAbholen_Click(object sender, System.EventArgs e)
		{
			// Re-reads the channel offers and stored mappings for the selected hotel ID, which
			// drops any unsaved edits in the list.
			loadTomasMappingEntries();
		}


		//Die Anzahl setzt im Gegensatz zu Accomod deutlich mehr Schritte voraus, da die zugeordnete Leistung verschiedene Einheiten haben können
		//d.h. das man ggf. 1 bis x Zimmer wählen kann
		private void cbTomasLeistungAccomod_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			cbTomasAnzahl.Items.Clear();
			// With no service chosen, e.g. after the box's text is emptied on a save, no count is
			// offered.
			if (cbTomasLeistungAccomod.SelectedItem == null)
				return;
			List<LeistungseinheitStruct> llems = (new LeistungseinheitBean(m_db)).getEinheiten(((ComboValue)cbTomasLeistungAccomod.SelectedItem).Value);
			// Counts run from the number of units down to 0, e.g. 3 units give the entries 3, 2,
			// 1, 0 in that order.
			for (int i = llems.Count; i >= 0; i--)
			{
				cbTomasAnzahl.Items.Add(new ComboValue(string.Format("{0}", i), i));
			}
		}

		//Durch Doppelklick auf die betreffenden Felder der ListView können die Mapping-Daten bearbeitet werden
		private void lvTomasMapping_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Returns early unless the click hit a cell of a row.
			ListViewHitTestInfo hitInfo = lvTomasMapping.HitTest(e.X, e.Y);

			if (hitInfo.Item == null)
				return;

			if (hitInfo.SubItem == null)
				return;

			int x = 0;
			int w = 0;
			ListViewItem.ListViewSubItem subItem = null;

			// Cell Bearbeiten Leistung-Accomod
			//X-Position wird am linken Rand der Spalte ermittelt
			w = cbTomasLeistungAccomod.Width;
			// Cell bounds are relative to the list view; adding its Left and Top moves them into
			// its parent's coordinates, plus a small inset.
			subItem = hitInfo.Item.SubItems[3];
			x = subItem.Bounds.Left + 2; // für Randabstand + 2
			cbTomasLeistungAccomod.SetBounds(x + lvTomasMapping.Left, subItem.Bounds.Top + lvTomasMapping.Top, w, subItem.Bounds.Height);
			cbTomasLeistungAccomod.Text = subItem.Text;
			// The service cell's Tag, the mapping Id in mapped rows, is copied to the combo; cells
			// without a Tag give 0.
			if (subItem.Tag != null)
			{
				cbTomasLeistungAccomod.Tag = (int)subItem.Tag; 
			}
			else
			{
				cbTomasLeistungAccomod.Tag = 0;
			}
			cbTomasLeistungAccomod.Show();
			// Only the service combo takes focus; the other editors are just shown over their
			// cells.
			cbTomasLeistungAccomod.Focus();

			// Cell Bearbeiten Anzahl
			w = cbTomasAnzahl.Width;
			subItem = hitInfo.Item.SubItems[4];
			x = subItem.Bounds.Left + 2; // für Randabstand + 2
			cbTomasAnzahl.SetBounds(x + lvTomasMapping.Left, subItem.Bounds.Top + lvTomasMapping.Top, w, subItem.Bounds.Height);
			cbTomasAnzahl.Text = subItem.Text;
			cbTomasAnzahl.Show();


			// Cell Bearbeiten Preisgruppe
			w = cbTomasAccomodPreisgruppe.Width;
			subItem = hitInfo.Item.SubItems[5];
			x = subItem.Bounds.Left + 2; // für Randabstand + 2
			cbTomasAccomodPreisgruppe.SetBounds(x + lvTomasMapping.Left, subItem.Bounds.Top + lvTomasMapping.Top, w, subItem.Bounds.Height);
			cbTomasAccomodPreisgruppe.Text = subItem.Text;
			cbTomasAccomodPreisgruppe.Show();


			//Cell bearbeiten Alter
			w = tbTomasMaxKndAlter.Width;
			subItem = hitInfo.Item.SubItems[6];
			x = subItem.Bounds.Left + 2; // für Randabstand + 2
			tbTomasMaxKndAlter.SetBounds(x + lvTomasMapping.Left, subItem.Bounds.Top + lvTomasMapping.Top, w, subItem.Bounds.Height);
			tbTomasMaxKndAlter.Text = subItem.Text;
			tbTomasMaxKndAlter.Show();


			//Cell bearbeiten StandardBelegung
			w = tbTomasStdBel.Width;
			subItem = hitInfo.Item.SubItems[7];
			x = subItem.Bounds.Left + 2; // für Randabstand + 2
			tbTomasStdBel.SetBounds(x + lvTomasMapping.Left, subItem.Bounds.Top + lvTomasMapping.Top, w, subItem.Bounds.Height);
			tbTomasStdBel.Text = subItem.Text;
			tbTomasStdBel.Show();


			//Cell bearbeiten Mindestbelegung durch Vollzahler
			w = tbTomasVollzahler.Width;
			subItem = hitInfo.Item.SubItems[8];
			x = subItem.Bounds.Left + 2; // für Randabstand + 2
			tbTomasVollzahler.SetBounds(x + lvTomasMapping.Left, subItem.Bounds.Top + lvTomasMapping.Top, w, subItem.Bounds.Height);
			tbTomasVollzahler.Text = subItem.Text;
			tbTomasVollzahler.Show();


			//Speichernbutton
			w = btnTomasLeistungSave.Width;
			// Columns 9 and 10 hold no data here and are used only to place the save and delete
			// buttons, with a wider inset and 2 pixels of extra height.
			subItem = hitInfo.Item.SubItems[9];
			x = subItem.Bounds.Left + 4; // für Randabstand + 4
			btnTomasLeistungSave.SetBounds(x + lvTomasMapping.Left, subItem.Bounds.Top + lvTomasMapping.Top, w, subItem.Bounds.Height + 2);
			btnTomasLeistungSave.Show();

			//Löschenbutton
			if (hitInfo.Item.Tag != null)
			{
				w = btnTomasLeistungDelete.Width;
				subItem = hitInfo.Item.SubItems[10];
				x = subItem.Bounds.Left + 4; // für Randabstand + 4
				btnTomasLeistungDelete.SetBounds(x + lvTomasMapping.Left, subItem.Bounds.Top + lvTomasMapping.Top, w, subItem.Bounds.Height + 2);
				btnTomasLeistungDelete.Show();
			}
		}

		private void lvHotelIDs_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			ListViewHitTestInfo hitInfo = lvHotelIDs.HitTest(e.X, e.Y);

			if (hitInfo.Item == null)
				return;

			if (hitInfo.SubItem == null)
				return;

			int x = 0;
			int w = 0;
			ListViewItem.ListViewSubItem subItem = null;
			// The fetch button is hidden while a hotel ID row is being edited, so it cannot
			// overlap the editors.
			btnTomasLeistungenAbholen.Visible = false;

			//Cell bearbeiten Hotel
			w = tbHotelID.Width;
			subItem = hitInfo.Item.SubItems[0];
			x = subItem.Bounds.Left + 2; // für Randabstand + 2
			tbHotelID.SetBounds(x + lvHotelIDs.Left, subItem.Bounds.Top + lvHotelIDs.Top, w, subItem.Bounds.Height);
			tbHotelID.Text = subItem.Text;
			// A saved row's Tag is its int key and goes to the text box's Tag; a new row without a
			// Tag gives 0.
			tbHotelID.Tag = (hitInfo.Item.Tag != null) ? (int)hitInfo.Item.Tag : 0;
			tbHotelID.Show();
			tbHotelID.Focus();

			//Cell bearbeiten Datum
			w = dtpAbholenAb.Width;
			subItem = hitInfo.Item.SubItems[1];
			x = subItem.Bounds.Left + 4; // für Randabstand + 4
			dtpAbholenAb.SetBounds(x + lvHotelIDs.Left, subItem.Bounds.Top + lvHotelIDs.Top, w, subItem.Bounds.Height + 2);
			try
			{
				// Dates that cannot be parsed, e.g. an empty cell in a new row, fall back to a
				// fixed date.
				dtpAbholenAb.Value = System.DateTime.Parse(subItem.Text);
			}
			catch (System.FormatException)
			{
				dtpAbholenAb.Value = new System.DateTime(2018, 1, 1);
			}
			dtpAbholenAb.Show();


			//Speichernbutton
			w = btnHotelIDSave.Width;
			subItem = hitInfo.Item.SubItems[2];
			x = subItem.Bounds.Left + 4; // für Randabstand + 4
			btnHotelIDSave.SetBounds(x + lvHotelIDs.Left, subItem.Bounds.Top + lvHotelIDs.Top, w, subItem.Bounds.Height + 2);
			btnHotelIDSave.Show();

			//Löschenbutton
			if (hitInfo.Item.Tag != null)
			{
				w = btnHotelIDDelete.Width;
				subItem = hitInfo.Item.SubItems[3];
				x = subItem.Bounds.Left + 4; // für Randabstand + 4
				btnHotelIDDelete.SetBounds(x + lvHotelIDs.Left, subItem.Bounds.Top + lvHotelIDs.Top, w, subItem.Bounds.Height + 2);
				btnHotelIDDelete.Show();
			}
		}
		private void lvHotelIDs_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Any selected row with a Tag gets the fetch button placed over its fifth column; with
			// no selection the button is hidden.
			if (lvHotelIDs.SelectedItems != null && lvHotelIDs.SelectedItems.Count > 0)
			{
				int w = 0;
				int x = 0;
				ListViewItem lvi = lvHotelIDs.SelectedItems[0];
				ListViewItem.ListViewSubItem subItem = null;
				if (lvi.Tag != null)
				{
					w = btnTomasLeistungenAbholen.Width;
					subItem = lvi.SubItems[4];
					x = subItem.Bounds.Left + 4; // für Randabstand + 4
					btnTomasLeistungenAbholen.SetBounds(x + lvHotelIDs.Left, subItem.Bounds.Top + lvHotelIDs.Top, w, subItem.Bounds.Height + 2);
					btnTomasLeistungenAbholen.Show();
				}
			}
			else
			{
				btnTomasLeistungenAbholen.Visible = false;
			}
		}
	}
}
