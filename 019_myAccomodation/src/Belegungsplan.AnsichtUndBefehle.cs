/*
 * Event handlers for an occupancy timeline form. They switch its stored filters, build a tooltip
 * for the selected item from booking or event data, and jump to a typed date. They also redraw a
 * strip of day labels coloured by holiday, offer three size presets, and run ribbon commands. Each
 * command reads an int id from its own button's Tag, so Tag must hold one before the click, since
 * the cast runs unchecked. Handlers share currentTLI, the timeline control and the m_-prefixed
 * data objects, and several end by calling aktualisiereTerminplan to reload the plan.
 */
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
		/// Entry 0 and an empty selection both clear the filter. Any other entry's ComboValue.Value
		/// is used as the key into terminplan.StoredFilters.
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
		/// Rebuilds the tooltip of the first selected item only, each time the selection changes.
		/// An empty selection leaves currentTLI unchanged.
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
				// Assumes every timeline item is bound through a DataRowView over a DataTable1Row;
				// another row type would make this cast throw.
				belegungsplanDataSet.DataTable1Row planZeile = (belegungsplanDataSet.DataTable1Row)((DataRowView)currentTLI.DataRow).Row;
				// Rows whose id starts with "0:" are events, and their pid is looked up in the
				// else branch. All other rows treat pid as an occupancy id whose booking positions
				// are fetched.
				if (!planZeile.id.StartsWith("0:"))
				{
					List<BuchungposStruct> belegungPositionen = m_bpb.getBuchungposFromBelegungid(planZeile.pid);
					if (belegungPositionen != null && belegungPositionen.Count > 0)
					{
						// The booking is taken from the first position only; positions are assumed
						// to share one Buchungid.
						BuchungenStruct buchung = m_bb.getBuchung(belegungPositionen[0].Buchungid);
						if (buchung != null)
						{
							// Plain assignment resets any earlier tooltip; every later step
							// appends to it.
							currentTLI.ToolTipText = buchung.getGastname(m_db) + "\r\n";
							// Fetches every position of the whole booking, not just this
							// occupancy, so meals and rooms below cover the entire booking.
							List<BuchungposStruct> buchungPositionen = m_bpb.getBuchungposFromBuchungid(belegungPositionen[0].Buchungid);
							// htVerpflegung maps each Logieid to the summed Anzpers of all positions;
							// htEinheiten only collects the distinct Leistungseinheitid values, and
							// its value is unused.
							Hashtable htVerpflegung = new Hashtable();
							Hashtable htEinheiten = new Hashtable();
							foreach (BuchungposStruct pos in buchungPositionen)
							{
								if (!htVerpflegung.ContainsKey(pos.Logieid))
								{
									htVerpflegung.Add(pos.Logieid, pos.Anzpers);
								}
								else
								{
									// Example: positions with Logieid 3 and Anzpers 2 and 1 give
									// the entry 3 -> 3, shown later as "3x <Bezeichnung>, ".
									int anzpers = (int)htVerpflegung[pos.Logieid];
									anzpers += pos.Anzpers;
									htVerpflegung[pos.Logieid] = anzpers;
								}
								if (!htEinheiten.ContainsKey(pos.Leistungseinheitid))
								{
									htEinheiten.Add(pos.Leistungseinheitid, 1);
								}
							}
							// Entries come out in Hashtable order, which is not sorted, and the
							// final ", " is left in place.
							if (htVerpflegung.Count > 0)
							{
								currentTLI.ToolTipText += "Verpflegung: ";
								LogieBean logieBean = new LogieBean(m_db);
								foreach (DictionaryEntry verpflegung in htVerpflegung)
								{
									// A Logieid with no matching record is skipped without any
									// text.
									LogieStruct logie = logieBean.getLogie((int)verpflegung.Key);
									if (logie != null)
									{
										string bezeichnung = logie.Bezeichnung;
										currentTLI.ToolTipText += $"{(int)verpflegung.Value}x {bezeichnung}" + ", ";
									}
								}
							}
							if (htEinheiten.Count > 0)
							{
								// Any exception while building the room list ends this block. Text
								// appended so far stays, and the handler goes on with
								// Besonderheit.
								try
								{
									currentTLI.ToolTipText += "\r\n\nZimmer: ";
									LeistungseinheitBean leistungseinheitBean = new LeistungseinheitBean(m_db);
									// bNumerisch stays true only if every unit's sort key (TPOrder, or
									// Nummer when TPOrder is "-") parses as an int. Then units
									// sort numerically; otherwise they sort as strings, e.g. keys
									// "2" and "10" give 2,10 numerically but "10","2" as strings.
									bool bNumerisch = true;
									foreach (DictionaryEntry eintrag in htEinheiten)
									{
										// Units that cannot be loaded are skipped and do not
										// affect bNumerisch.
										LeistungseinheitStruct einheit = leistungseinheitBean.getEinheit((int)eintrag.Key);
										if (einheit == null)
										{
											continue;
										}
										try
										{
											// Example: TPOrder "-" with Nummer "12" parses 12;
											// TPOrder "A3" throws and switches to text sorting.
											int.Parse(einheit.TPOrder.Equals("-") ? einheit.Nummer : einheit.TPOrder);
										}
										catch (FormatException)
										{
											bNumerisch = false;
											break;
										}
									}
									// Only one of these two dictionaries is filled, chosen by
									// bNumerisch; both map a sort key to the room numbers sharing
									// it.
									SortedDictionary<string, List<string>> sdNachText = new SortedDictionary<string, List<string>>();
									SortedDictionary<int, List<string>> sdNachZahl = new SortedDictionary<int, List<string>>();
									List<string> nummern = null;
									foreach (DictionaryEntry eintrag in htEinheiten)
									{
										LeistungseinheitStruct einheit = leistungseinheitBean.getEinheit((int)eintrag.Key);
										if (einheit == null)
										{
											continue;
										}
										if (!bNumerisch)
										{
											string sortText = (einheit.TPOrder.Equals("-") ? einheit.Nummer : einheit.TPOrder);
											if (!sdNachText.ContainsKey(sortText))
											{
												nummern = new List<string>();
											}
											else
											{
												nummern = sdNachText[sortText];
											}
											nummern.Add(einheit.Nummer);
											// Units sharing the same sort key are kept in one
											// list, in htEinheiten order.
											sdNachText[sortText] = nummern;
											continue;
										}
										// Cannot throw here: the first loop already parsed every
										// key while bNumerisch is true.
										int sortZahl = ((!einheit.TPOrder.Equals("-")) ? int.Parse(einheit.TPOrder) : int.Parse(einheit.Nummer));
										if (!sdNachZahl.ContainsKey(sortZahl))
										{
											nummern = new List<string>();
										}
										else
										{
											nummern = sdNachZahl[sortZahl];
										}
										nummern.Add(einheit.Nummer);
										sdNachZahl[sortZahl] = nummern;
									}
									// Numbers are joined in ascending key order, each followed by
									// a comma, e.g. "2,10,".
									string zimmerListe = "";
									if (!bNumerisch)
									{
										foreach (KeyValuePair<string, List<string>> eintrag in sdNachText)
										{
											foreach (string nummer in eintrag.Value)
											{
												zimmerListe += $"{nummer},";
											}
										}
									}
									else
									{
										foreach (KeyValuePair<int, List<string>> eintrag in sdNachZahl)
										{
											foreach (string nummer in eintrag.Value)
											{
												zimmerListe += $"{nummer},";
											}
										}
									}
									// Drops the trailing comma. If no unit was found, zimmerListe is
									// empty, Substring throws, and the surrounding catch leaves
									// "Zimmer: " without numbers.
									currentTLI.ToolTipText += zimmerListe.Substring(0, zimmerListe.Length - 1);
								}
								catch (Exception)
								{
								}
							}
							// The booking's special note follows after a blank line.
							if (buchung.Besonderheit.Length > 0)
							{
								currentTLI.ToolTipText += "\r\n\n" + buchung.Besonderheit;
							}
							// A last-change line is added only when Lastchangeuser is above zero,
							// with the user's name resolved through UserInfo.
							if (buchung.Lastchangeuser > 0)
							{
								currentTLI.ToolTipText += "\r\n\nLetzte Änderung: " + buchung.Lastchange.ToString() + " von " + UserInfo.getUsername(m_db, buchung.Lastchangeuser);
							}
						}
					}
				}
				else
				{
					// Event branch: pid is used as the event id.
					EventStruct ereignis = m_eb.getEvent(planZeile.pid);
					if (ereignis != null)
					{
						currentTLI.ToolTipText = ereignis.Bezeichnung + "\r\n";
						if (ereignis.EventOrt.Trim().Length > 0)
						{
							currentTLI.ToolTipText += "Ort: " + ereignis.EventOrt + "\r\n";
						}
						// A start exactly at midnight counts as date-only; e.g. 10:30 instead
						// gives "<date> <time> Uhr".
						if (ereignis.EventStart.Hour == 0 && ereignis.EventStart.Minute == 0 && ereignis.EventStart.Second == 0)
						{
							currentTLI.ToolTipText += ereignis.EventStart.ToShortDateString();
						}
						else
						{
							currentTLI.ToolTipText += ereignis.EventStart.ToShortDateString() + " " + ereignis.EventStart.ToShortTimeString() + " Uhr";
						}
						if (ereignis.EventEnde.Hour == 0 && ereignis.EventEnde.Minute == 0 && ereignis.EventEnde.Second == 0)
						{
							currentTLI.ToolTipText += " bis " + ereignis.EventEnde.ToShortDateString() + "\r\n";
						}
						else
						{
							currentTLI.ToolTipText += " bis " + ereignis.EventEnde.ToShortDateString() + " " + ereignis.EventEnde.ToShortTimeString() + " Uhr\r\n";
						}
						// Only the value 1 adds the registration note.
						if (ereignis.Anmeldung == 1)
						{
							currentTLI.ToolTipText += "Anmeldung ist erforderlich\r\n";
						}
						if (ereignis.Beschreibung.Trim().Length > 0)
						{
							currentTLI.ToolTipText += "\r\n" + ereignis.Beschreibung;
						}
					}
				}
			}
		}

		/// <summary>
		/// Entry 0 acts as a select-all switch. ItemCheck fires before the state changes, hence
		/// e.NewValue. Nested SetItemChecked calls raise ItemCheck for index 1 and up, which this
		/// handler ignores.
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

		/// <summary>
		/// On Enter, "h", "m" and "g" (any case) jump to today, tomorrow and yesterday. Other text
		/// without dots is rewritten in the box to dd.MM.yyyy by length before parsing.
		/// </summary>
		private void tstbGeheZuDatum_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Enter)
			{
				return;
			}
			try
			{
				DateTime datum = DateTime.MinValue;
				if (tstbGeheZuDatum.Text.ToLower().Equals("h"))
				{
					datum = DateTime.Today;
				}
				else if (tstbGeheZuDatum.Text.ToLower().Equals("m"))
				{
					datum = DateTime.Today;
					datum = datum.AddDays(1);
				}
				else if (tstbGeheZuDatum.Text.ToLower().Equals("g"))
				{
					datum = DateTime.Today;
					datum = datum.Subtract(new TimeSpan(1, 0, 0, 0));
				}
				else
				{
					if (!tstbGeheZuDatum.Text.Contains("."))
					{
						if (tstbGeheZuDatum.Text.Length == 3)
						{
							// Three digits: "312" becomes "03.12.<current year>".
							tstbGeheZuDatum.Text = $"0{tstbGeheZuDatum.Text.Substring(0, 1)}.{tstbGeheZuDatum.Text.Substring(1, 2)}.{DateTime.Today.Year:0000}";
						}
						else if (tstbGeheZuDatum.Text.Length == 4)
						{
							// Four digits: "0312" becomes "03.12.<current year>".
							tstbGeheZuDatum.Text = $"{tstbGeheZuDatum.Text.Substring(0, 2)}.{tstbGeheZuDatum.Text.Substring(2, 2)}.{DateTime.Today.Year:0000}";
						}
						else if (tstbGeheZuDatum.Text.Length == 6)
						{
							// Six digits: "031224" becomes "03.12.2024", always assuming the
							// 2000s.
							tstbGeheZuDatum.Text = $"{tstbGeheZuDatum.Text.Substring(0, 2)}.{tstbGeheZuDatum.Text.Substring(2, 2)}.20{tstbGeheZuDatum.Text.Substring(4)}";
						}
						else if (tstbGeheZuDatum.Text.Length == 5)
						{
							// Five digits: "31224" becomes "03.12.2024".
							tstbGeheZuDatum.Text = $"0{tstbGeheZuDatum.Text.Substring(0, 1)}.{tstbGeheZuDatum.Text.Substring(1, 2)}.20{tstbGeheZuDatum.Text.Substring(3)}";
						}
						else if (tstbGeheZuDatum.Text.Length == 8)
						{
							// Eight digits: "03122024" becomes "03.12.2024". Other lengths are
							// passed on unchanged.
							tstbGeheZuDatum.Text = $"{tstbGeheZuDatum.Text.Substring(0, 2)}.{tstbGeheZuDatum.Text.Substring(2, 2)}.{tstbGeheZuDatum.Text.Substring(4)}";
						}
					}
					// Parsing uses the current culture. A FormatException is swallowed, so the
					// view simply does not move.
					datum = DateTime.Parse(tstbGeheZuDatum.Text);
				}
				// The view starts seven days before the target, so the target date appears with
				// the previous week in front of it.
				datum = datum.Subtract(new TimeSpan(7, 0, 0, 0));
				terminplan.FirstDate = datum;
			}
			catch (FormatException)
			{
			}
		}

		/// <summary>
		/// Redraws one label per day above the timeline, only while holidays are shown.
		/// </summary>
		private void terminplan_LastDateChanged(object sender, EventArgs e)
		{
			if (!m_bShowFeiertage)
			{
				return;
			}
			// The range is captured before FirstDate is moved to midnight, so the labels cover the
			// range as it was on entry.
			DateTime firstDate = terminplan.FirstDate;
			DateTime lastDate = terminplan.LastDate;
			terminplan.FirstDate = new DateTime(terminplan.FirstDate.Year, terminplan.FirstDate.Month, terminplan.FirstDate.Day, 0, 0, 0);
			// Hidden during the rebuild. Clearing drops the previous range's labels before new
			// ones are added in date order.
			panelFeiertage.Visible = false;
			panelFeiertage.Controls.Clear();
			panelFeiertage.Left = 1;
			// The width leaves room for the timeline's vertical scroll bar.
			panelFeiertage.Width = ((Control)terminplan).Width - SystemInformation.VerticalScrollBarWidth - 1;
			panelFeiertage.Margin = new Padding(0);
			panelFeiertage.Top = 57;
			Label label = null;
			foreach (DateTime tag in Util.EachDay(firstDate, lastDate))
			{
				// keyJahr is the holiday for this exact year (e.g. 25 Dec 2024 gives "25122024").
				// keyJaehrlich is a recurring holiday stored with year 0 ("25120000").
				string keyJahr = string.Format("{0:00}{1:00}{2:0000}", tag.Day, tag.Month, tag.Year);
				string keyJaehrlich = string.Format("{0:00}{1:00}{2:0000}", tag.Day, tag.Month, 0);
				FeiertageShowStruct feiertagJahr = null;
				FeiertageShowStruct feiertagJaehrlich = null;
				bool bFeiertag = false;
				// A day can match both a year-specific and a yearly holiday; both are kept for
				// merging below.
				if (m_htFeiertage.ContainsKey(keyJahr))
				{
					feiertagJahr = (FeiertageShowStruct)m_htFeiertage[keyJahr];
					bFeiertag = true;
				}
				if (m_htFeiertage.ContainsKey(keyJaehrlich))
				{
					feiertagJaehrlich = (FeiertageShowStruct)m_htFeiertage[keyJaehrlich];
					bFeiertag = true;
				}
				label = new Label
				{
					Width = 43,
					BackColor = terminplan.BackColor,
					TextAlign = ContentAlignment.MiddleCenter,
					Text = $"{Util.getWochentag((int)tag.DayOfWeek)} {tag.Day:00}",
					Margin = new Padding(0)
				};
				if (bFeiertag)
				{
					// With both matches, each colour is chosen separately, with the year-specific
					// entry first and -1 meaning unset. Example: year text -1 and yearly text set
					// gives the yearly text colour, while a set year background still wins.
					if (feiertagJahr != null && feiertagJaehrlich != null)
					{
						if (feiertagJahr.textfarbe != -1)
						{
							// Color.FromArgb(int) reads the stored value as packed ARGB.
							label.ForeColor = Color.FromArgb(feiertagJahr.textfarbe);
						}
						else if (feiertagJaehrlich.textfarbe != -1)
						{
							label.ForeColor = Color.FromArgb(feiertagJaehrlich.textfarbe);
						}
						if (feiertagJahr.hintergrundfarbe != -1)
						{
							label.BackColor = Color.FromArgb(feiertagJahr.hintergrundfarbe);
						}
						else if (feiertagJaehrlich.hintergrundfarbe != -1)
						{
							label.BackColor = Color.FromArgb(feiertagJaehrlich.hintergrundfarbe);
						}
					}
					else if (feiertagJahr != null)
					{
						if (feiertagJahr.textfarbe != -1)
						{
							label.ForeColor = Color.FromArgb(feiertagJahr.textfarbe);
						}
						if (feiertagJahr.hintergrundfarbe != -1)
						{
							label.BackColor = Color.FromArgb(feiertagJahr.hintergrundfarbe);
						}
					}
					else if (feiertagJaehrlich != null)
					{
						if (feiertagJaehrlich.textfarbe != -1)
						{
							label.ForeColor = Color.FromArgb(feiertagJaehrlich.textfarbe);
						}
						if (feiertagJaehrlich.hintergrundfarbe != -1)
						{
							label.BackColor = Color.FromArgb(feiertagJaehrlich.hintergrundfarbe);
						}
					}
					if ((feiertagJahr != null && feiertagJahr.bezeichnung.Length > 0) || (feiertagJaehrlich != null && feiertagJaehrlich.bezeichnung.Length > 0))
					{
						// Each holiday label gets its own ToolTip. When both names exist they are
						// joined, year-specific first.
						ToolTip toolTip = new ToolTip();
						if (feiertagJahr != null && feiertagJahr.bezeichnung.Length > 0 && feiertagJaehrlich != null && feiertagJaehrlich.bezeichnung.Length > 0)
						{
							toolTip.SetToolTip(label, feiertagJahr.bezeichnung + ", " + feiertagJaehrlich.bezeichnung);
						}
						else if (feiertagJahr != null && feiertagJahr.bezeichnung.Length > 0)
						{
							toolTip.SetToolTip(label, feiertagJahr.bezeichnung);
						}
						else if (feiertagJaehrlich != null && feiertagJaehrlich.bezeichnung.Length > 0)
						{
							toolTip.SetToolTip(label, feiertagJaehrlich.bezeichnung);
						}
					}
				}
				// Today's label is drawn in bold on top of any holiday colours.
				if (tag.Equals(DateTime.Today))
				{
					if (label == null)
					{
						label = new Label
						{
							Width = 43,
							BackColor = terminplan.BackColor,
							TextAlign = ContentAlignment.MiddleCenter,
							Text = $"{Util.getWochentag((int)tag.DayOfWeek)} {tag.Day:00}",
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

		/// <summary>
		/// Opens the print dialog for the current timeline as a modal window.
		/// </summary>
		private void tsbtnTerminplanDrucken_Click(object sender, EventArgs e)
		{
			TerminplanDrucken terminplanDrucken = new TerminplanDrucken(m_db, terminplan);
			terminplanDrucken.ShowDialog();
		}

		/// <summary>
		/// Enter in the calendar start box reloads the whole plan.
		/// </summary>
		private void tstbKalenderStart_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				aktualisiereTerminplan();
			}
		}

		/// <summary>
		/// Moves the occupancy whose id is in the button's Tag to a unit chosen in a dialog.
		/// Nothing happens on cancel or when either id is 0. Von and Bis are saved unchanged, and
		/// the plan reloads only after save returns true.
		/// </summary>
		private void btnUmparken_Click(object sender, CommandEventArgs e)
		{
			LeistungWaehlen leistungWaehlen = new LeistungWaehlen(m_db, m_f.getCurrentMandant());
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
			// The Tag id is passed unchanged to the main form's message view.
			m_f.showNachrichten((int)btnNachrichten.Tag);
		}

		private void btnAenderungsverlauf_Click(object sender, CommandEventArgs e)
		{
			// Shows the change history for the occupancy id in the Tag, owned by this form.
			BelegungHistorie belegungHistorie = new BelegungHistorie(m_db, (int)btnAenderungsverlauf.Tag);
			belegungHistorie.ShowDialog(this);
		}

		private void btnEventBuchen_Click(object sender, CommandEventArgs e)
		{
			EventBuchen eventBuchen = new EventBuchen(m_f, m_db);
			eventBuchen.loadEventBuchungOnBelegungId((int)btnEventBuchen.Tag);
			// A NullReferenceException thrown while the dialog runs is swallowed, so the handler
			// returns quietly.
			try
			{
				eventBuchen.ShowDialog(this);
			}
			catch (NullReferenceException)
			{
			}
		}

		/// <summary>
		/// Sends a pre-check-in link. It needs the license flag and a loaded oks, then follows the
		/// occupancy to its first position, booking and guest. It sends the request through
		/// MeldescheinWorker and stores a request record when an answer comes back.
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
			List<BuchungposStruct> positionen = m_bpb.getBuchungposFromBelegungid(belegung.Id);
			if (positionen == null || positionen.Count <= 0)
			{
				return;
			}
			BuchungenStruct buchung = m_bb.getBuchung(positionen[0].Buchungid);
			if (buchung == null)
			{
				return;
			}
			string email = "";
			GastdatenBean gastdatenBean = new GastdatenBean(m_db);
			GastdatenStruct gast = gastdatenBean.getGast(buchung.GastId);
			// The booking's address wins over the guest's; a value counts only if it contains "@".
			if (buchung.EMail != null && buchung.EMail.Contains("@"))
			{
				email = buchung.EMail;
			}
			else if (gast != null && gast.EMail != null && gast.EMail.Contains("@"))
			{
				email = gast.EMail;
			}
			if (email.Length <= 0)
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
			converted.email = email;
			converted.sendMail = true;
			converted.action = "new";
			converted.gast = new PciGast[1];
			converted.gast[0] = new PciGast();
			// Without a guest record these fields stay null and only the booking data is sent.
			converted.gast[0].vorname = gast?.Vorname;
			converted.gast[0].nachname = gast?.Nachname;
			converted.tel = gast?.Telefon;
			converted.strasse = gast?.Strasse;
			converted.plz = gast?.Plz;
			converted.ort = gast?.Ort;
			converted.arbeitgeber = gast?.Firma;
			// Landid and Staatsangehid both write landIso, so when both resolve, the nationality's
			// Code2 overwrites the country of residence.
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
			// A null answer ends the handler with no message shown.
			pciExchange antwort = meldescheinWorker.doPreCheckIn(converted);
			if (antwort != null)
			{
				OmsPreCheckInRequestBean omsPreCheckInRequestBean = new OmsPreCheckInRequestBean(m_db);
				OmsPreCheckInRequestStruct omsPreCheckInRequestStruct = new OmsPreCheckInRequestStruct();
				omsPreCheckInRequestStruct.mandantid = m_f.getCurrentMandant();
				omsPreCheckInRequestStruct.ortid = antwort.ortId;
				omsPreCheckInRequestStruct.hausid = antwort.hausId;
				omsPreCheckInRequestStruct.uuid = antwort.uuid;
				omsPreCheckInRequestStruct.internalid = antwort.internalId;
				omsPreCheckInRequestStruct.gastid = buchung.GastId;
				omsPreCheckInRequestStruct.belegungid = belegung.Id;
				omsPreCheckInRequestStruct.buchungid = buchung.Id;
				omsPreCheckInRequestStruct.buchposid = positionen[0].Id;
				omsPreCheckInRequestStruct.anreise = belegung.Von;
				omsPreCheckInRequestStruct.abreise = belegung.Bis;
				omsPreCheckInRequestStruct.email = email;
				omsPreCheckInRequestStruct.ccmail = 0;
				omsPreCheckInRequestStruct.sendmail = 1;
				omsPreCheckInRequestStruct.fillstatus = "o";
				omsPreCheckInRequestStruct.testzugang = oks.Testzugang;
				omsPreCheckInRequestStruct.status = Constants.STATUS_GUELTIG;
				omsPreCheckInRequestStruct.lastchange = DateTime.Now;
				omsPreCheckInRequestStruct.lastchangeuserid = m_f.m_userinfo.Id;
				// The stored link is cut to its first 255 characters.
				if (antwort.link.Length > 255)
				{
					omsPreCheckInRequestStruct.link = antwort.link.Substring(0, 255);
				}
				else
				{
					omsPreCheckInRequestStruct.link = antwort.link;
				}
				if (!omsPreCheckInRequestBean.save(omsPreCheckInRequestStruct))
				{
					MessageBox.Show("Datensatz von preCheckInRequest konnte nicht gespeichert werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
				else
				{
					MessageBox.Show("Der Link zur CheckIn Gastdaten-Erfassung wurde an die Adresse " + email + " versendet!", "Erfolg", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				}
			}
		}

		/// <summary>
		/// The three presets scale bar height, font and row height together: 5/6.75/20, 10/9.75/30
		/// and 15/11.75/40.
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

		/// <summary>
		/// The printer comes from the parameter "DruckerMSFormular"; if it is missing, an empty
		/// name is passed to Print. The value "Bildschirm" shows the report on screen instead of
		/// printing.
		/// </summary>
		private void btnMSFormularDrucken_Click(object sender, CommandEventArgs e)
		{
			ParameterStruct parameterStruct = new ParameterBean(m_db).get("DruckerMSFormular");
			string drucker = "";
			if (parameterStruct != null)
			{
				drucker = parameterStruct.Wert;
			}
			CrystalReport crystalReport = new CrystalReport(m_f, "msformular.rpt");
			List<BuchungposStruct> positionen = new BuchungposBean(m_db).getBuchungposFromBelegungid((int)btnMSFormularDrucken.Tag);
			if (positionen != null && positionen.Count > 0)
			{
				// The report is filtered by the booking of the occupancy's first position; e.g.
				// Buchungid 42 gives "{buchungen.id}=42". With no positions, nothing is shown or
				// printed.
				crystalReport.loadData($"{{buchungen.id}}={positionen[0].Buchungid}");
				if (drucker.Equals("Bildschirm"))
				{
					crystalReport.Show();
				}
				else
				{
					crystalReport.Print(drucker);
				}
			}
		}

		/// <summary>
		/// Disposes the form's components container only on an explicit dispose, then lets the base
		/// Form release its own resources.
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
