using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.Ribbon;
using Janus.Windows.TimeLine;

namespace myAccomodation
{
	public partial class Belegungsplan : Form
	{
		/// <summary>
		/// Index 0 is the "no filter" entry; every other entry carries its key into
		/// terminplan.StoredFilters in its Value.
		/// </summary>
		private void tscbFilter_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (tscbFilter.SelectedItem != null)
			{
				if (tscbFilter.SelectedIndex == 0)
				{
					terminplan.FilterCondition = null;
				}
				else
				{
					terminplan.FilterCondition = terminplan.StoredFilters[((ComboValue)tscbFilter.SelectedItem).Value];
				}
			}
			else
			{
				terminplan.FilterCondition = null;
			}
		}

		private void terminplan_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Builds the tooltip for the first selected item only. Row ids starting with "0:" are
		/// events; all other rows are bookings looked up by pid.
		/// </summary>
		private void terminplan_SelectedItemsChanged(object sender, EventArgs e)
		{
			if (((TimeLine)sender).SelectedItems.Count <= 0)
			{
				return;
			}
			currentTLI = ((TimeLine)sender).SelectedItems[0].Item;
			if (currentTLI != null)
			{
				belegungsplanDataSet.DataTable1Row dataTable1Row = (belegungsplanDataSet.DataTable1Row)((DataRowView)currentTLI.DataRow).Row;
				if (!dataTable1Row.id.StartsWith("0:"))
				{
					// A booking's details come from its first booking position; if no position
					// exists, the tooltip is left as it was.
					List<BuchungposStruct> buchungposFromBelegungid = m_bpb.getBuchungposFromBelegungid(dataTable1Row.pid);
					if (buchungposFromBelegungid != null && buchungposFromBelegungid.Count > 0)
					{
						BuchungenStruct buchung = m_bb.getBuchung(buchungposFromBelegungid[0].Buchungid);
						if (buchung != null)
						{
							currentTLI.ToolTipText = buchung.getGastname(m_db) + "\r\n";
							List<BuchungposStruct> buchungposFromBuchungid = m_bpb.getBuchungposFromBuchungid(buchungposFromBelegungid[0].Buchungid);
							// hashtable maps each Logieid to the summed Anzpers of all positions;
							// hashtable2 only collects the distinct Leistungseinheitid values, and
							// its value is unused.
							Hashtable hashtable = new Hashtable();
							Hashtable hashtable2 = new Hashtable();
							foreach (BuchungposStruct item in buchungposFromBuchungid)
							{
								if (!hashtable.ContainsKey(item.Logieid))
								{
									hashtable.Add(item.Logieid, item.Anzpers);
								}
								else
								{
									int num = (int)hashtable[item.Logieid];
									num += item.Anzpers;
									hashtable[item.Logieid] = num;
								}
								if (!hashtable2.ContainsKey(item.Leistungseinheitid))
								{
									hashtable2.Add(item.Leistungseinheitid, 1);
								}
							}
							if (hashtable.Count > 0)
							{
								currentTLI.ToolTipText += "Verpflegung: ";
								LogieBean logieBean = new LogieBean(m_db);
								foreach (DictionaryEntry item2 in hashtable)
								{
									LogieStruct logie = logieBean.getLogie((int)item2.Key);
									if (logie != null)
									{
										string bezeichnung = logie.Bezeichnung;
										TimeLineItem timeLineItem = currentTLI;
										timeLineItem.ToolTipText = timeLineItem.ToolTipText + $"{(int)item2.Value}x {bezeichnung}" + ", ";
									}
								}
							}
							if (hashtable2.Count > 0)
							{
								try
								{
									currentTLI.ToolTipText += "\r\n\nZimmer: ";
									LeistungseinheitBean leistungseinheitBean = new LeistungseinheitBean(m_db);
									// flag stays true only if every unit's sort key (TPOrder, or
									// Nummer when TPOrder is "-") parses as an int. Then units
									// sort numerically; otherwise they sort as strings, e.g. keys
									// "2" and "10" give 2,10 numerically but "10","2" as strings.
									bool flag = true;
									foreach (DictionaryEntry item3 in hashtable2)
									{
										LeistungseinheitStruct einheit = leistungseinheitBean.getEinheit((int)item3.Key);
										if (einheit == null)
										{
											continue;
										}
										try
										{
											int.Parse(einheit.TPOrder.Equals("-") ? einheit.Nummer : einheit.TPOrder);
										}
										catch (FormatException)
										{
											flag = false;
											break;
										}
									}
									SortedDictionary<string, List<string>> sortedDictionary = new SortedDictionary<string, List<string>>();
									SortedDictionary<int, List<string>> sortedDictionary2 = new SortedDictionary<int, List<string>>();
									List<string> value = null;
									foreach (DictionaryEntry item4 in hashtable2)
									{
										LeistungseinheitStruct einheit2 = leistungseinheitBean.getEinheit((int)item4.Key);
										if (einheit2 == null)
										{
											continue;
										}
										// A single non-numeric key switches all units to string
										// sorting, so the two dictionaries are never mixed.
										if (!flag)
										{
											string text = (einheit2.TPOrder.Equals("-") ? einheit2.Nummer : einheit2.TPOrder);
											if (!sortedDictionary.ContainsKey(text))
											{
												value = new List<string>();
											}
											else
											{
												value = sortedDictionary[text];
											}
											value.Add(einheit2.Nummer);
											// Units sharing the same sort key are kept in one
											// list, in hashtable order.
											sortedDictionary[text] = value;
											continue;
										}
										// Cannot throw here: the first loop already parsed every
										// key while flag is true.
										int num2 = ((!einheit2.TPOrder.Equals("-")) ? int.Parse(einheit2.TPOrder) : int.Parse(einheit2.Nummer));
										if (!sortedDictionary2.ContainsKey(num2))
										{
											value = new List<string>();
										}
										else
										{
											value = sortedDictionary2[num2];
										}
										value.Add(einheit2.Nummer);
										sortedDictionary2[num2] = value;
									}
									string text2 = "";
									if (!flag)
									{
										foreach (KeyValuePair<string, List<string>> item5 in sortedDictionary)
										{
											foreach (string item6 in item5.Value)
											{
												text2 += $"{item6},";
											}
										}
									}
									else
									{
										foreach (KeyValuePair<int, List<string>> item7 in sortedDictionary2)
										{
											foreach (string item8 in item7.Value)
											{
												text2 += $"{item8},";
											}
										}
									}
									// Drops the trailing comma. If no unit was found, text2 is
									// empty, Substring throws, and the surrounding catch leaves
									// "Zimmer: " without numbers.
									currentTLI.ToolTipText += text2.Substring(0, text2.Length - 1);
								}
								catch (Exception)
								{
								}
							}
							if (buchung.Besonderheit.Length > 0)
							{
								TimeLineItem timeLineItem2 = currentTLI;
								timeLineItem2.ToolTipText = timeLineItem2.ToolTipText + "\r\n\n" + buchung.Besonderheit;
							}
							if (buchung.Lastchangeuser > 0)
							{
								TimeLineItem timeLineItem3 = currentTLI;
								timeLineItem3.ToolTipText = timeLineItem3.ToolTipText + "\r\n\nLetzte Änderung: " + buchung.Lastchange.ToString() + " von " + UserInfo.getUsername(m_db, buchung.Lastchangeuser);
							}
						}
					}
				}
				else
				{
					EventStruct @event = m_eb.getEvent(dataTable1Row.pid);
					if (@event != null)
					{
						currentTLI.ToolTipText = @event.Bezeichnung + "\r\n";
						if (@event.EventOrt.Trim().Length > 0)
						{
							TimeLineItem timeLineItem4 = currentTLI;
							timeLineItem4.ToolTipText = timeLineItem4.ToolTipText + "Ort: " + @event.EventOrt + "\r\n";
						}
						// A start at exactly midnight is treated as date-only, and no time is
						// shown; the same rule applies to the end below.
						if (@event.EventStart.Hour == 0 && @event.EventStart.Minute == 0 && @event.EventStart.Second == 0)
						{
							currentTLI.ToolTipText += @event.EventStart.ToShortDateString();
						}
						else
						{
							TimeLineItem timeLineItem5 = currentTLI;
							timeLineItem5.ToolTipText = timeLineItem5.ToolTipText + @event.EventStart.ToShortDateString() + " " + @event.EventStart.ToShortTimeString() + " Uhr";
						}
						if (@event.EventEnde.Hour == 0 && @event.EventEnde.Minute == 0 && @event.EventEnde.Second == 0)
						{
							TimeLineItem timeLineItem6 = currentTLI;
							timeLineItem6.ToolTipText = timeLineItem6.ToolTipText + " bis " + @event.EventEnde.ToShortDateString() + "\r\n";
						}
						else
						{
							TimeLineItem timeLineItem7 = currentTLI;
							timeLineItem7.ToolTipText = timeLineItem7.ToolTipText + " bis " + @event.EventEnde.ToShortDateString() + " " + @event.EventEnde.ToShortTimeString() + " Uhr\r\n";
						}
						if (@event.Anmeldung == 1)
						{
							currentTLI.ToolTipText += "Anmeldung ist erforderlich\r\n";
						}
						if (@event.Beschreibung.Trim().Length > 0)
						{
							TimeLineItem timeLineItem8 = currentTLI;
							timeLineItem8.ToolTipText = timeLineItem8.ToolTipText + "\r\n" + @event.Beschreibung;
						}
					}
				}
			}
		}

		/// <summary>
		/// Item 0 toggles all other items. SetItemChecked raises ItemCheck again, but only for
		/// indexes above 0, so this does not recurse.
		/// </summary>
		private void clbLeistungen_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (e.Index == 0)
			{
				for (int i = 1; i < clbLeistungen.Items.Count; i++)
				{
					clbLeistungen.SetItemChecked(i, e.NewValue == CheckState.Checked);
				}
			}
		}

		private void tstbGeheZuDatum_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyValue 13 is Enter; other keys are ignored.
			if (e.KeyValue != 13)
			{
				return;
			}
			try
			{
				DateTime dateTime = DateTime.MinValue;
				// Shortcuts: "h" is today, "m" is tomorrow, "g" is yesterday, case-insensitive.
				if (tstbGeheZuDatum.Text.ToLower().Equals("h"))
				{
					dateTime = DateTime.Today;
				}
				else if (tstbGeheZuDatum.Text.ToLower().Equals("m"))
				{
					dateTime = DateTime.Today;
					dateTime = dateTime.AddDays(1.0);
				}
				else if (tstbGeheZuDatum.Text.ToLower().Equals("g"))
				{
					dateTime = DateTime.Today;
					dateTime = dateTime.Subtract(new TimeSpan(1, 0, 0, 0));
				}
				else
				{
					// Digit-only input is expanded to dd.MM.yyyy and written back into the box.
					// Examples: "105" becomes 01.05.<current year>, "1005" becomes 10.05.<current
					// year>, "10525" becomes 01.05.2025, "100525" becomes 10.05.2025, "10052025"
					// becomes 10.05.2025. Other lengths go to Parse unchanged.
					if (!tstbGeheZuDatum.Text.Contains("."))
					{
						if (tstbGeheZuDatum.Text.Length == 3)
						{
							tstbGeheZuDatum.Text = $"0{tstbGeheZuDatum.Text.Substring(0, 1)}.{tstbGeheZuDatum.Text.Substring(1, 2)}.{DateTime.Today.Year:0000}";
						}
						else if (tstbGeheZuDatum.Text.Length == 4)
						{
							tstbGeheZuDatum.Text = $"{tstbGeheZuDatum.Text.Substring(0, 2)}.{tstbGeheZuDatum.Text.Substring(2, 2)}.{DateTime.Today.Year:0000}";
						}
						else if (tstbGeheZuDatum.Text.Length == 6)
						{
							tstbGeheZuDatum.Text = $"{tstbGeheZuDatum.Text.Substring(0, 2)}.{tstbGeheZuDatum.Text.Substring(2, 2)}.20{tstbGeheZuDatum.Text.Substring(4)}";
						}
						else if (tstbGeheZuDatum.Text.Length == 5)
						{
							tstbGeheZuDatum.Text = $"0{tstbGeheZuDatum.Text.Substring(0, 1)}.{tstbGeheZuDatum.Text.Substring(1, 2)}.20{tstbGeheZuDatum.Text.Substring(3)}";
						}
						else if (tstbGeheZuDatum.Text.Length == 8)
						{
							tstbGeheZuDatum.Text = $"{tstbGeheZuDatum.Text.Substring(0, 2)}.{tstbGeheZuDatum.Text.Substring(2, 2)}.{tstbGeheZuDatum.Text.Substring(4)}";
						}
					}
					// Parses with the current culture. Input that cannot be parsed throws
					// FormatException, which is ignored, and the view does not move.
					dateTime = DateTime.Parse(tstbGeheZuDatum.Text);
				}
				// Starts the view one week before the target, so the chosen day does not sit at
				// the left edge.
				dateTime = dateTime.Subtract(new TimeSpan(7, 0, 0, 0));
				terminplan.FirstDate = dateTime;
			}
			catch (FormatException)
			{
			}
		}

		/// <summary>
		/// Rebuilds the day header whenever the visible range changes, but only when holidays are
		/// enabled.
		/// </summary>
		private void terminplan_LastDateChanged(object sender, EventArgs e)
		{
			if (!m_bShowFeiertage)
			{
				return;
			}
			// The range is captured before FirstDate is cut to midnight, so the loop uses the
			// original bounds.
			DateTime firstDate = terminplan.FirstDate;
			DateTime lastDate = terminplan.LastDate;
			terminplan.FirstDate = new DateTime(terminplan.FirstDate.Year, terminplan.FirstDate.Month, terminplan.FirstDate.Day, 0, 0, 0);
			panelFeiertage.Visible = false;
			panelFeiertage.Controls.Clear();
			panelFeiertage.Left = 1;
			panelFeiertage.Width = ((Control)terminplan).Width - SystemInformation.VerticalScrollBarWidth - 1;
			panelFeiertage.Margin = new Padding(0);
			panelFeiertage.Top = 57;
			Label label = null;
			foreach (DateTime item in Util.EachDay(firstDate, lastDate))
			{
				// key is the holiday for this exact year (e.g. 25 Dec 2024 gives "25122024"). key2
				// is a recurring holiday stored with year 0 ("25120000").
				string key = string.Format("{0:00}{1:00}{2:0000}", item.Day, item.Month, item.Year);
				string key2 = string.Format("{0:00}{1:00}{2:0000}", item.Day, item.Month, 0);
				FeiertageShowStruct feiertageShowStruct = null;
				FeiertageShowStruct feiertageShowStruct2 = null;
				bool flag = false;
				if (m_htFeiertage.ContainsKey(key))
				{
					feiertageShowStruct = (FeiertageShowStruct)m_htFeiertage[key];
					flag = true;
				}
				if (m_htFeiertage.ContainsKey(key2))
				{
					feiertageShowStruct2 = (FeiertageShowStruct)m_htFeiertage[key2];
					flag = true;
				}
				// One label per visible day. They are added in order to panelFeiertage, which is
				// cleared above, so each refresh starts empty.
				label = new Label
				{
					Width = 43,
					BackColor = terminplan.BackColor,
					TextAlign = ContentAlignment.MiddleCenter,
					Text = $"{Util.getWochentag((int)item.DayOfWeek)} {item.Day:00}",
					Margin = new Padding(0)
				};
				if (flag)
				{
					// When both entries exist, the year-specific one wins for each colour
					// separately, and -1 means "no colour set".
					if (feiertageShowStruct != null && feiertageShowStruct2 != null)
					{
						if (feiertageShowStruct.textfarbe != -1)
						{
							label.ForeColor = Color.FromArgb(feiertageShowStruct.textfarbe);
						}
						else if (feiertageShowStruct2.textfarbe != -1)
						{
							label.ForeColor = Color.FromArgb(feiertageShowStruct2.textfarbe);
						}
						if (feiertageShowStruct.hintergrundfarbe != -1)
						{
							label.BackColor = Color.FromArgb(feiertageShowStruct.hintergrundfarbe);
						}
						else if (feiertageShowStruct2.hintergrundfarbe != -1)
						{
							label.BackColor = Color.FromArgb(feiertageShowStruct2.hintergrundfarbe);
						}
					}
					else if (feiertageShowStruct != null)
					{
						if (feiertageShowStruct.textfarbe != -1)
						{
							label.ForeColor = Color.FromArgb(feiertageShowStruct.textfarbe);
						}
						if (feiertageShowStruct.hintergrundfarbe != -1)
						{
							label.BackColor = Color.FromArgb(feiertageShowStruct.hintergrundfarbe);
						}
					}
					else if (feiertageShowStruct2 != null)
					{
						if (feiertageShowStruct2.textfarbe != -1)
						{
							label.ForeColor = Color.FromArgb(feiertageShowStruct2.textfarbe);
						}
						if (feiertageShowStruct2.hintergrundfarbe != -1)
						{
							label.BackColor = Color.FromArgb(feiertageShowStruct2.hintergrundfarbe);
						}
					}
					if ((feiertageShowStruct != null && feiertageShowStruct.bezeichnung.Length > 0) || (feiertageShowStruct2 != null && feiertageShowStruct2.bezeichnung.Length > 0))
					{
						ToolTip toolTip = new ToolTip();
						// If both entries have names, both are shown, joined with a comma.
						if (feiertageShowStruct != null && feiertageShowStruct.bezeichnung.Length > 0 && feiertageShowStruct2 != null && feiertageShowStruct2.bezeichnung.Length > 0)
						{
							toolTip.SetToolTip(label, feiertageShowStruct.bezeichnung + ", " + feiertageShowStruct2.bezeichnung);
						}
						else if (feiertageShowStruct != null && feiertageShowStruct.bezeichnung.Length > 0)
						{
							toolTip.SetToolTip(label, feiertageShowStruct.bezeichnung);
						}
						else if (feiertageShowStruct2 != null && feiertageShowStruct2.bezeichnung.Length > 0)
						{
							toolTip.SetToolTip(label, feiertageShowStruct2.bezeichnung);
						}
					}
				}
				// Today's label is shown in bold.
				if (item.Equals(DateTime.Today))
				{
					if (label == null)
					{
						label = new Label
						{
							Width = 43,
							BackColor = terminplan.BackColor,
							TextAlign = ContentAlignment.MiddleCenter,
							Text = $"{Util.getWochentag((int)item.DayOfWeek)} {item.Day:00}",
							Font = new Font(label.Font.FontFamily, label.Font.Size, FontStyle.Bold),
							Margin = new Padding(0)
						};
					}
					else
					{
						label.Font = new Font(label.Font.FontFamily, label.Font.Size, FontStyle.Bold);
					}
				}
				panelFeiertage.Controls.Add(label);
			}
			panelFeiertage.Visible = true;
		}

		private void tsbtnTerminplanDrucken_Click(object sender, EventArgs e)
		{
			TerminplanDrucken terminplanDrucken = new TerminplanDrucken(m_db, terminplan);
			terminplanDrucken.ShowDialog();
		}

		private void tstbKalenderStart_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyValue == 13)
			{
				aktualisiereTerminplan();
			}
		}

		private void btnUmparken_Click(object sender, CommandEventArgs e)
		{
			LeistungWaehlen leistungWaehlen = new LeistungWaehlen(m_db, m_f.getCurrentMandant());
			// btnUmparken.Tag holds the Belegung id, and 0 means none. The move keeps Von and Bis
			// and changes only the unit, then refreshes the plan if the save succeeds.
			if (leistungWaehlen.ShowDialog() == DialogResult.OK && leistungWaehlen.selectedLeid != 0 && (int)btnUmparken.Tag != 0)
			{
				BelegungenStruct belegung = m_belb.getBelegung((int)btnUmparken.Tag);
				belegung.Leistungseinheitid = leistungWaehlen.selectedLeid;
				if (m_belb.save(belegung, belegung.Id, belegung.Von, belegung.Bis))
				{
					aktualisiereTerminplan();
				}
			}
		}

		private void btnNachrichten_Click(object sender, CommandEventArgs e)
		{
			m_f.showNachrichten((int)btnNachrichten.Tag);
		}

		private void btnAenderungsverlauf_Click(object sender, CommandEventArgs e)
		{
			BelegungHistorie belegungHistorie = new BelegungHistorie(m_db, (int)btnAenderungsverlauf.Tag);
			belegungHistorie.ShowDialog(this);
		}

		private void btnEventBuchen_Click(object sender, CommandEventArgs e)
		{
			EventBuchen eventBuchen = new EventBuchen(m_f, m_db);
			eventBuchen.loadEventBuchungOnBelegungId((int)btnEventBuchen.Tag);
			try
			{
				eventBuchen.ShowDialog(this);
			}
			catch (NullReferenceException)
			{
			}
		}

		/// <summary>
		/// Needs the registration-form licence and the oks settings. Tag holds the Belegung id.
		/// </summary>
		private void btnPreCheckIn_Click(object sender, CommandEventArgs e)
		{
			if (!m_f.Lizenz.AnbindungMeldeschein || oks == null)
			{
				MessageBox.Show("Für diese Funktion ist die Lizenz zur EvleRex-Meldeschein-Anbindung nötig!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return;
			}
			BelegungenStruct belegung = m_belb.getBelegung((int)btnPreCheckIn.Tag);
			if (belegung == null)
			{
				return;
			}
			List<BuchungposStruct> buchungposFromBelegungid = m_bpb.getBuchungposFromBelegungid(belegung.Id);
			if (buchungposFromBelegungid == null || buchungposFromBelegungid.Count <= 0)
			{
				return;
			}
			BuchungenStruct buchung = m_bb.getBuchung(buchungposFromBelegungid[0].Buchungid);
			if (buchung == null)
			{
				return;
			}
			string text = "";
			GastdatenBean gastdatenBean = new GastdatenBean(m_db);
			GastdatenStruct gast = gastdatenBean.getGast(buchung.GastId);
			// The booking's address is preferred over the guest record's. The only check is that
			// the string contains "@".
			if (buchung.EMail != null && buchung.EMail.Contains("@"))
			{
				text = buchung.EMail;
			}
			else if (gast != null && gast.EMail != null && gast.EMail.Contains("@"))
			{
				text = gast.EMail;
			}
			if (text.Length <= 0)
			{
				MessageBox.Show("Für diese Funktion muss eine eMail-Adresse beim Gast hinterlegt sein!", "eMail-Adresse fehlt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return;
			}
			MeldescheinWorker meldescheinWorker = new MeldescheinWorker(m_f.getCurrentMandant(), m_db, m_f, oks.Testzugang == 1, oks.preCheckInToken);
			pciExchange converted = new pciExchange();
			converted.version = "1.0";
			converted.ortId = oks.OrtId;
			converted.hausUid = oks.HausId;
			converted.anreise = belegung.Von.ToShortDateString();
			converted.abreise = belegung.Bis.ToShortDateString();
			converted.email = text;
			converted.sendMail = true;
			converted.action = "new";
			converted.gast = new PciGast[1];
			converted.gast[0] = new PciGast();
			converted.gast[0].vorname = gast?.Vorname;
			converted.gast[0].nachname = gast?.Nachname;
			converted.tel = gast?.Telefon;
			converted.strasse = gast?.Strasse;
			converted.plz = gast?.Plz;
			converted.ort = gast?.Ort;
			converted.arbeitgeber = gast?.Firma;
			// If both are set, the nationality's code overwrites the country of residence, so
			// landIso ends up as the nationality.
			if (gast != null && (gast.Landid > 0 || gast.Staatsangehid > 0))
			{
				LaenderBean laenderBean = new LaenderBean(m_db);
				LaenderStruct laenderStruct = null;
				if (gast.Landid > 0)
				{
					laenderStruct = laenderBean.getLand(gast.Landid);
					if (laenderStruct != null)
					{
						converted.landIso = laenderStruct.Code2;
					}
				}
				if (gast.Staatsangehid > 0)
				{
					laenderStruct = laenderBean.getLand(gast.Staatsangehid);
					if (laenderStruct != null)
					{
						converted.landIso = laenderStruct.Code2;
					}
				}
			}
			// A null result means no request record is stored and no message is shown.
			pciExchange pciExchange = meldescheinWorker.doPreCheckIn(converted);
			if (pciExchange != null)
			{
				OmsPreCheckInRequestBean omsPreCheckInRequestBean = new OmsPreCheckInRequestBean(m_db);
				OmsPreCheckInRequestStruct omsPreCheckInRequestStruct = new OmsPreCheckInRequestStruct();
				omsPreCheckInRequestStruct.mandantid = m_f.getCurrentMandant();
				omsPreCheckInRequestStruct.ortid = pciExchange.ortId;
				omsPreCheckInRequestStruct.hausid = pciExchange.hausId;
				omsPreCheckInRequestStruct.uuid = pciExchange.uuid;
				omsPreCheckInRequestStruct.internalid = pciExchange.internalId;
				omsPreCheckInRequestStruct.gastid = buchung.GastId;
				omsPreCheckInRequestStruct.belegungid = belegung.Id;
				omsPreCheckInRequestStruct.buchungid = buchung.Id;
				// The record refers to the first booking position of this Belegung.
				omsPreCheckInRequestStruct.buchposid = buchungposFromBelegungid[0].Id;
				omsPreCheckInRequestStruct.anreise = belegung.Von;
				omsPreCheckInRequestStruct.abreise = belegung.Bis;
				omsPreCheckInRequestStruct.email = text;
				omsPreCheckInRequestStruct.ccmail = 0;
				omsPreCheckInRequestStruct.sendmail = 1;
				omsPreCheckInRequestStruct.fillstatus = "o";
				omsPreCheckInRequestStruct.testzugang = oks.Testzugang;
				omsPreCheckInRequestStruct.status = Constants.STATUS_GUELTIG;
				omsPreCheckInRequestStruct.lastchange = DateTime.Now;
				omsPreCheckInRequestStruct.lastchangeuserid = m_f.m_userinfo.Id;
				// The stored link is cut to at most 255 characters.
				if (pciExchange.link.Length > 255)
				{
					omsPreCheckInRequestStruct.link = pciExchange.link.Substring(0, 255);
				}
				else
				{
					omsPreCheckInRequestStruct.link = pciExchange.link;
				}
				if (!omsPreCheckInRequestBean.save(omsPreCheckInRequestStruct))
				{
					MessageBox.Show("Datensatz von preCheckInRequest konnte nicht gespeichert werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
				else
				{
					MessageBox.Show("Der Link zur CheckIn Gastdaten-Erfassung wurde an die Adresse " + text + " versendet!", "Erfolg", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				}
			}
		}

		/// <summary>
		/// The three size presets scale the font, bar height and row height together: 6.75/5/20,
		/// 9.75/10/30 and 11.75/15/40.
		/// </summary>
		private void fontKlein_Click(object sender, EventArgs e)
		{
			terminplan.ItemsDurationBarHeight = 5;
			((Control)terminplan).Font = new Font("Arial", 6.75f);
			terminplan.RowHeight = 20;
		}

		private void fontMittel_Click(object sender, EventArgs e)
		{
			terminplan.ItemsDurationBarHeight = 10;
			((Control)terminplan).Font = new Font("Arial", 9.75f);
			terminplan.RowHeight = 30;
		}

		private void fontGross_Click(object sender, EventArgs e)
		{
			terminplan.ItemsDurationBarHeight = 15;
			((Control)terminplan).Font = new Font("Arial", 11.75f);
			terminplan.RowHeight = 40;
		}

		private void btnMSFormularDrucken_Click(object sender, CommandEventArgs e)
		{
			// The "DruckerMSFormular" value "Bildschirm" means preview on screen. Any other value
			// is passed to Print as the printer. If the parameter is missing, the value is empty.
			ParameterStruct parameterStruct = new ParameterBean(m_db).get("DruckerMSFormular");
			string text = "";
			if (parameterStruct != null)
			{
				text = parameterStruct.Wert;
			}
			CrystalReport crystalReport = new CrystalReport(m_f, "msformular.rpt");
			List<BuchungposStruct> buchungposFromBelegungid = new BuchungposBean(m_db).getBuchungposFromBelegungid((int)btnMSFormularDrucken.Tag);
			if (buchungposFromBelegungid != null && buchungposFromBelegungid.Count > 0)
			{
				// The doubled braces in the interpolated string produce the literal selection
				// formula {buchungen.id}=<id>. Only the booking of the first position is printed.
				crystalReport.loadData($"{{buchungen.id}}={buchungposFromBelegungid[0].Buchungid}");
				if (text.Equals("Bildschirm"))
				{
					crystalReport.Show();
				}
				else
				{
					crystalReport.Print(text);
				}
			}
		}

		/// <summary>
		/// components holds designer-created components and is disposed only on an explicit
		/// dispose, not from the finaliser.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
