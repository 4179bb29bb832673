using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DatabaseHandling;
using Janus.Windows.ButtonBar;

namespace myAccomodation
{
	public partial class Leistungen : Form
	{
		/// <summary>
		/// Rebuilds the twelve month lists of nightly prices for the selected unit, price group,
		/// stay length and year. Rows come in one block per person count. If any of the four
		/// selections is missing, the lists are only cleared.
		/// </summary>
		private void fillPreiseControls()
		{
			lvJanuar.Items.Clear();
			lvFebruar.Items.Clear();
			lvMaerz.Items.Clear();
			lvApril.Items.Clear();
			lvMai.Items.Clear();
			lvJuni.Items.Clear();
			lvJuli.Items.Clear();
			lvAugust.Items.Clear();
			lvSeptember.Items.Clear();
			lvOktober.Items.Clear();
			lvNovember.Items.Clear();
			lvDezember.Items.Clear();
			Color color = Color.White;
			if (tscbLeistungAuswahl.SelectedItem != null && cbPreisgruppe.SelectedItem != null && cbAufenthaltsdauer.SelectedItem != null && cbJahrAuswahl.SelectedItem != null)
			{
				int num = 0;
				ListViewItem listViewItem = null;
				PreisBean preisBean = new PreisBean(m_db);
				int value = ((ComboValue)cbPreisgruppe.SelectedItem).Value;
				int value2 = ((ComboValue)tscbLeistungAuswahl.SelectedItem).Value;
				int value3 = ((ComboValue)cbAufenthaltsdauer.SelectedItem).Value;
				LeistungStruct leistung = new LeistungBean(m_db).getLeistung(value2);
				bool flag = false;
				int num2 = 1;
				// One block of rows per person count from MinPers to MaxPers. Every block adds its
				// rows to the same month lists.
				for (int i = leistung.MinPers; i <= leistung.MaxPers; i++)
				{
					SortedList sortedList = new SortedList();
					List<PreisStruct> preise = preisBean.getPreise(value, value2, value3, new DateTime(((ComboValue)cbJahrAuswahl.SelectedItem).Value, 1, 1), new DateTime(((ComboValue)cbJahrAuswahl.SelectedItem).Value + 1, 1, 1), i);
					if (preise.Count == 0)
					{
						bool flag2 = false;
						// When the exact stay length has no prices for this person count, the
						// longest shorter length that has any is used. Stay length 1 is queried
						// last if none of them has prices, and flag marks the block as fallback.
						for (int j = value3; j > 1; j--)
						{
							preise = preisBean.getPreise(value, value2, j, new DateTime(((ComboValue)cbJahrAuswahl.SelectedItem).Value, 1, 1), new DateTime(((ComboValue)cbJahrAuswahl.SelectedItem).Value + 1, 1, 1), i);
							if (preise.Count > 0)
							{
								flag2 = true;
								num2 = j;
								break;
							}
						}
						if (!flag2)
						{
							num2 = 1;
							preise = preisBean.getPreise(value, value2, 1, new DateTime(((ComboValue)cbJahrAuswahl.SelectedItem).Value, 1, 1), new DateTime(((ComboValue)cbJahrAuswahl.SelectedItem).Value + 1, 1, 1), i);
						}
						flag = true;
					}
					else
					{
						flag = false;
					}
					// With this set, row text is prefixed with the person count, and the
					// arrangement rows come from getList instead of getListLeistung.
					bool flag3 = Util.isUebLeistungOnId(m_db, value2);
					foreach (PreisStruct preisStruct in preise)
					{
						string text = "";
						if (flag3)
						{
							text = $"{preisStruct.Anzpers} {preisStruct.ArrangementKurzform}";
						}
						else
						{
							text = $"{preisStruct.ArrangementKurzform}";
						}
						listViewItem = new ListViewItem();
						listViewItem.Text = text;
						// Drops the time of day so that the day steps and the key follow calendar
						// days.
						DateTime dateTime = new DateTime(preisStruct.Von.Year, preisStruct.Von.Month, preisStruct.Von.Day);
						DateTime dateTime2 = new DateTime(((ComboValue)cbJahrAuswahl.SelectedItem).Value + 1, 1, 1);
						DateTime dateTime3 = new DateTime(((ComboValue)cbJahrAuswahl.SelectedItem).Value, 1, 1);
						// Walks the period day by day, skipping days before the selected year and
						// stopping at the first day of the next year, so only the selected year is
						// filled.
						while (dateTime.CompareTo(preisStruct.Bis) <= 0)
						{
							if (dateTime.CompareTo(dateTime3) < 0)
							{
								dateTime = dateTime.AddDays(1.0);
								continue;
							}
							if (dateTime.CompareTo(dateTime2) >= 0)
							{
								break;
							}
							// The key is the two-digit arrangement id followed by the four-digit
							// year, month and day. Example: arrangement 3 on 5 March 2024 gives
							// "0320240305". The parse below reads the id from the first two
							// characters and month and day from the last four.
							string key = $"{preisStruct.Arrangementid:00}{dateTime.Year:0000}{dateTime.Month:00}{dateTime.Day:00}";
							if (flag)
							{
								// When a later price period covers the same arrangement and day,
								// it replaces the earlier one, so the last record returned wins.
								if (sortedList.ContainsKey(key))
								{
									// Fallback prices are rescaled to the selected stay length as
									// price / found length * selected length. Example: a 7-night
									// price of 700 shown for a 14-night selection becomes 700 / 7
									// * 14 = 1400.
									sortedList[key] = new object[3]
									{
										preisStruct.Betrag / (double)num2 * (double)value3,
										text,
										preisStruct.Id
									};
								}
								else
								{
									sortedList.Add(key, new object[3]
									{
										preisStruct.Betrag / (double)num2 * (double)value3,
										text,
										preisStruct.Id
									});
								}
							}
							else if (sortedList.ContainsKey(key))
							{
								sortedList[key] = new object[3]
								{
									preisStruct.Betrag,
									text,
									preisStruct.Id
								};
							}
							else
							{
								sortedList.Add(key, new object[3]
								{
									preisStruct.Betrag,
									text,
									preisStruct.Id
								});
							}
							dateTime = dateTime.AddDays(1.0);
						}
					}
					// The whole block is shown grey when it displays fallback prices.
					if (flag)
					{
						color = Color.LightGray;
					}
					else
					{
						color = Color.White;
					}
					Hashtable hashtable = new Hashtable();
					ListViewItem.ListViewSubItem value4 = null;
					string key2 = "";
					ArrangementBean arrangementBean = new ArrangementBean(m_db);
					List<ArrangementStruct> list = null;
					list = ((!flag3) ? arrangementBean.getListLeistung(((ComboValue)m_f.tscbMandanten.SelectedItem).Value) : arrangementBean.getList(((ComboValue)m_f.tscbMandanten.SelectedItem).Value));
					for (int k = 1; k < 13; k++)
					{
						foreach (ArrangementStruct item in list)
						{
							key2 = $"{k}-{item.Id}";
							listViewItem = new ListViewItem();
							// Adding 32 sub-items after the item's own sub-item 0 lets
							// SubItems[day] address the day directly.
							for (int l = 0; l < 32; l++)
							{
								value4 = new ListViewItem.ListViewSubItem();
								value4.BackColor = Color.White;
								listViewItem.SubItems.Add(value4);
							}
							hashtable.Add(key2, listViewItem);
						}
					}
					foreach (DictionaryEntry item2 in sortedList)
					{
						int num3 = int.Parse(((string)item2.Key).Substring(0, 2));
						num = int.Parse(((string)item2.Key).Substring(6, 2));
						double num4 = (double)((object[])item2.Value)[0];
						string text2 = (string)((object[])item2.Value)[1];
						int num5 = int.Parse(((string)item2.Key).Substring(((string)item2.Key).Length - 2, 2));
						int num6 = int.Parse(((string)item2.Key).Substring(((string)item2.Key).Length - 4, 2));
						listViewItem = (ListViewItem)hashtable[$"{num6}-{num3}"];
						listViewItem.UseItemStyleForSubItems = false;
						listViewItem.Text = text2;
						value4 = listViewItem.SubItems[num5];
						value4.BackColor = Color.White;
						value4.Tag = (int)((object[])item2.Value)[2];
						DateTime dateTime4 = new DateTime(((ComboValue)cbJahrAuswahl.SelectedItem).Value, num6, num5);
						DayOfWeek dayOfWeek = dateTime4.DayOfWeek;
						// Sundays are pink; Saturdays and weekdays both take the block colour.
						if (dayOfWeek.Equals(DayOfWeek.Sunday))
						{
							value4.BackColor = Color.Pink;
						}
						else
						{
							dayOfWeek = dateTime4.DayOfWeek;
							if (dayOfWeek.Equals(DayOfWeek.Saturday))
							{
								value4.BackColor = color;
							}
							else
							{
								value4.BackColor = color;
							}
						}
						value4.ForeColor = Color.Black;
						value4.Text = $"{num4:0.00}";
					}
					// Hashtable order is undefined, so rows within a month are not sorted by
					// arrangement.
					foreach (DictionaryEntry item3 in hashtable)
					{
						num = int.Parse(((string)item3.Key).Split(new char[1] { '-' })[0]);
						listViewItem = (ListViewItem)hashtable[item3.Key];
						// Rows that received no price keep empty text and are not shown, so a
						// month lists only arrangements that have prices.
						if (listViewItem.Text.Length == 0)
						{
							continue;
						}
						listViewItem.BackColor = color;
						switch (num)
						{
						case 1:
							lvJanuar.Items.Add(listViewItem);
							break;
						case 2:
							lvFebruar.Items.Add(listViewItem);
							break;
						case 3:
							lvMaerz.Items.Add(listViewItem);
							break;
						case 4:
							lvApril.Items.Add(listViewItem);
							break;
						case 5:
							lvMai.Items.Add(listViewItem);
							break;
						case 6:
							lvJuni.Items.Add(listViewItem);
							break;
						case 7:
							lvJuli.Items.Add(listViewItem);
							break;
						case 8:
							lvAugust.Items.Add(listViewItem);
							break;
						case 9:
							lvSeptember.Items.Add(listViewItem);
							break;
						case 10:
							lvOktober.Items.Add(listViewItem);
							break;
						case 11:
							lvNovember.Items.Add(listViewItem);
							break;
						case 12:
							lvDezember.Items.Add(listViewItem);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the twelve month lists of booking conditions for the selected unit and year.
		/// Each list gets a weekday header row, then one row per area in sBereiche that has values.
		/// </summary>
		private void fillKonditionControls()
		{
			lvJanuarKond.Items.Clear();
			lvFebruarKond.Items.Clear();
			lvMaerzKond.Items.Clear();
			lvAprilKond.Items.Clear();
			lvMaiKond.Items.Clear();
			lvJuniKond.Items.Clear();
			lvJuliKond.Items.Clear();
			lvAugustKond.Items.Clear();
			lvSeptemberKond.Items.Clear();
			lvOktoberKond.Items.Clear();
			lvNovemberKond.Items.Clear();
			lvDezemberKond.Items.Clear();
			Color color = Color.White;
			if (tscbLeistungAuswahl.SelectedItem != null && cbKondJahre.SelectedItem != null)
			{
				int num = 0;
				ListViewItem listViewItem = null;
				ListViewItem.ListViewSubItem listViewSubItem = null;
				int value = ((ComboValue)tscbLeistungAuswahl.SelectedItem).Value;
				int value2 = ((ComboValue)cbKondJahre.SelectedItem).Value;
				KonditionenBean konditionenBean = new KonditionenBean(m_db);
				new LeistungBean(m_db).getLeistung(value);
				// Condition records are created for the unit before reading when need2create
				// reports that they are needed.
				if (konditionenBean.need2create(value))
				{
					konditionenBean.createKonditionen(m_f.getCurrentMandant(), value);
				}
				SortedDictionary<string, ListViewItem> sortedDictionary = new SortedDictionary<string, ListViewItem>();
				SortedList sortedList = new SortedList();
				List<KonditionenStruct> konditionen;
				if (m_f.m_bOTADorderel || m_f.m_bOTAHNS)
				{
					konditionen = konditionenBean.getKonditionen(value, null, new DateTime(value2, 1, 1), new DateTime(value2 + 1, 1, 1), "", true);
				}
				else if (m_f.m_bOTADirs21)
				{
					if (cbRate.SelectedItem != null && ((ComboValue)cbRate.SelectedItem).sValue.Length > 0)
					{
						// With a rate selected, each of the three areas falls back on its own to
						// the records stored without a rate when the rate has none.
						List<KonditionenStruct> konditionen2 = konditionenBean.getKonditionen(value, "Anreise", new DateTime(value2, 1, 1), new DateTime(value2 + 1, 1, 1), ((ComboValue)cbRate.SelectedItem).sValue, true);
						List<KonditionenStruct> konditionen3 = konditionenBean.getKonditionen(value, "Abreise", new DateTime(value2, 1, 1), new DateTime(value2 + 1, 1, 1), ((ComboValue)cbRate.SelectedItem).sValue, true);
						List<KonditionenStruct> konditionen4 = konditionenBean.getKonditionen(value, "Mintage", new DateTime(value2, 1, 1), new DateTime(value2 + 1, 1, 1), ((ComboValue)cbRate.SelectedItem).sValue, true);
						if (konditionen2.Count == 0)
						{
							konditionen2 = konditionenBean.getKonditionen(value, "Anreise", new DateTime(value2, 1, 1), new DateTime(value2 + 1, 1, 1), "", true);
						}
						if (konditionen3.Count == 0)
						{
							konditionen3 = konditionenBean.getKonditionen(value, "Abreise", new DateTime(value2, 1, 1), new DateTime(value2 + 1, 1, 1), "", true);
						}
						if (konditionen4.Count == 0)
						{
							konditionen4 = konditionenBean.getKonditionen(value, "Mintage", new DateTime(value2, 1, 1), new DateTime(value2 + 1, 1, 1), "", true);
						}
						// The keys carry the area, so the order of the three lists does not change
						// which record is kept for a day.
						konditionen = new List<KonditionenStruct>();
						konditionen.AddRange(konditionen3);
						konditionen.AddRange(konditionen2);
						konditionen.AddRange(konditionen4);
					}
					else
					{
						konditionen = konditionenBean.getKonditionen(value, null, new DateTime(value2, 1, 1), new DateTime(value2 + 1, 1, 1), "", true);
					}
				}
				else
				{
					konditionen = konditionenBean.getKonditionen(value, null, new DateTime(value2, 1, 1), new DateTime(value2 + 1, 1, 1), "");
				}
				foreach (KonditionenStruct item in konditionen)
				{
					string text = $"{item.Bereich}";
					listViewItem = new ListViewItem();
					listViewItem.Text = text;
					DateTime dateTime = new DateTime(item.Von.Year, item.Von.Month, item.Von.Day);
					DateTime dateTime2 = new DateTime(((ComboValue)cbKondJahre.SelectedItem).Value + 1, 1, 1);
					DateTime dateTime3 = new DateTime(((ComboValue)cbKondJahre.SelectedItem).Value, 1, 1);
					while (dateTime.CompareTo(item.Bis) <= 0)
					{
						if (dateTime.CompareTo(dateTime3) < 0)
						{
							dateTime = dateTime.AddDays(1.0);
							continue;
						}
						if (dateTime.CompareTo(dateTime2) >= 0)
						{
							break;
						}
						// The key is the area and the date separated by ';', e.g.
						// "Anreise;20240305". The split below relies on the area containing no
						// ';'.
						string key = $"{item.Bereich};{dateTime.Year:0000}{dateTime.Month:00}{dateTime.Day:00}";
						// Unlike the prices, the first record for an area and day is kept and
						// later ones are ignored.
						if (!sortedList.ContainsKey(key))
						{
							sortedList.Add(key, new object[3]
							{
								item.Wert,
								text,
								item.Id
							});
						}
						dateTime = dateTime.AddDays(1.0);
					}
				}
				string key2 = "";
				for (int i = 1; i < 13; i++)
				{
					listViewItem = new ListViewItem();
					listViewItem.Text = "";
					listViewItem.BackColor = Color.WhiteSmoke;
					listViewItem.UseItemStyleForSubItems = false;
					// Every month gets days 1 to 31. For a day the month lacks, such as 30
					// February, the DateTime constructor throws and the header shows "-".
					for (int j = 1; j < 32; j++)
					{
						listViewSubItem = new ListViewItem.ListViewSubItem();
						listViewSubItem.BackColor = Color.WhiteSmoke;
						try
						{
							listViewSubItem.Text = (string)htWoTag[new DateTime(value2, i, j).DayOfWeek];
						}
						catch (Exception)
						{
							listViewSubItem.Text = "-";
						}
						listViewItem.SubItems.Add(listViewSubItem);
					}
					switch (i)
					{
					case 1:
						lvJanuarKond.Items.Add(listViewItem);
						break;
					case 2:
						lvFebruarKond.Items.Add(listViewItem);
						break;
					case 3:
						lvMaerzKond.Items.Add(listViewItem);
						break;
					case 4:
						lvAprilKond.Items.Add(listViewItem);
						break;
					case 5:
						lvMaiKond.Items.Add(listViewItem);
						break;
					case 6:
						lvJuniKond.Items.Add(listViewItem);
						break;
					case 7:
						lvJuliKond.Items.Add(listViewItem);
						break;
					case 8:
						lvAugustKond.Items.Add(listViewItem);
						break;
					case 9:
						lvSeptemberKond.Items.Add(listViewItem);
						break;
					case 10:
						lvOktoberKond.Items.Add(listViewItem);
						break;
					case 11:
						lvNovemberKond.Items.Add(listViewItem);
						break;
					case 12:
						lvDezemberKond.Items.Add(listViewItem);
						break;
					}
					foreach (string sBereich in sBereiche)
					{
						key2 = $"{i}-{sBereich}";
						listViewItem = new ListViewItem();
						for (int k = 0; k < 32; k++)
						{
							listViewSubItem = new ListViewItem.ListViewSubItem();
							listViewSubItem.BackColor = Color.White;
							listViewItem.SubItems.Add(listViewSubItem);
						}
						// Add throws on a duplicate key, so sBereiche must hold each area only
						// once.
						sortedDictionary.Add(key2, listViewItem);
					}
				}
				foreach (DictionaryEntry item2 in sortedList)
				{
					string[] array = ((string)item2.Key).Split(new char[1] { ';' });
					string text2 = array[0];
					string value3 = array[1].Substring(0, 4);
					num = int.Parse(array[1].Substring(4, 2));
					string value4 = array[1].Substring(6, 2);
					// Wert is unboxed as int, so it must be stored as an int.
					int num2 = (int)((object[])item2.Value)[0];
					string text3 = (string)((object[])item2.Value)[1];
					int num3 = int.Parse(((string)item2.Key).Substring(((string)item2.Key).Length - 2, 2));
					int num4 = int.Parse(((string)item2.Key).Substring(((string)item2.Key).Length - 4, 2));
					// Every area found in the records must be listed in sBereiche, or this lookup
					// throws.
					listViewItem = sortedDictionary[$"{num4}-{text2}"];
					listViewItem.UseItemStyleForSubItems = false;
					listViewItem.Text = text3;
					listViewSubItem = listViewItem.SubItems[num3];
					listViewSubItem.BackColor = Color.White;
					// The tag carries the record id together with the cell's date.
					listViewSubItem.Tag = new object[2]
					{
						(int)((object[])item2.Value)[2],
						new DateTime(int.Parse(value3), num4, int.Parse(value4))
					};
					listViewSubItem.ForeColor = Color.Black;
					// Arrival and departure values of 1 show "J" in green, and anything else shows
					// "N" in red. Other areas show the number itself.
					if (text2.Equals("Anreise") || text2.Equals("Abreise"))
					{
						listViewSubItem.Text = $"{((num2 == 1) ? "J" : "N")}";
						if (num2 == 1)
						{
							listViewSubItem.BackColor = Color.Green;
						}
						else
						{
							listViewSubItem.BackColor = Color.Red;
						}
					}
					else
					{
						listViewSubItem.Text = $"{num2}";
					}
				}
				// Keys sort as strings, so "10-..." comes before "2-...". Rows still reach the
				// right list through the parsed month, and within a month they are ordered by area
				// name.
				foreach (KeyValuePair<string, ListViewItem> item3 in sortedDictionary)
				{
					num = int.Parse(item3.Key.Split(new char[1] { '-' })[0]);
					listViewItem = sortedDictionary[item3.Key];
					// The weekday header row was already added above, so a month with no values
					// still shows it.
					if (listViewItem.Text.Length == 0)
					{
						continue;
					}
					listViewItem.BackColor = color;
					switch (num)
					{
					case 1:
						lvJanuarKond.Items.Add(listViewItem);
						break;
					case 2:
						lvFebruarKond.Items.Add(listViewItem);
						break;
					case 3:
						lvMaerzKond.Items.Add(listViewItem);
						break;
					case 4:
						lvAprilKond.Items.Add(listViewItem);
						break;
					case 5:
						lvMaiKond.Items.Add(listViewItem);
						break;
					case 6:
						lvJuniKond.Items.Add(listViewItem);
						break;
					case 7:
						lvJuliKond.Items.Add(listViewItem);
						break;
					case 8:
						lvAugustKond.Items.Add(listViewItem);
						break;
					case 9:
						lvSeptemberKond.Items.Add(listViewItem);
						break;
					case 10:
						lvOktoberKond.Items.Add(listViewItem);
						break;
					case 11:
						lvNovemberKond.Items.Add(listViewItem);
						break;
					case 12:
						lvDezemberKond.Items.Add(listViewItem);
						break;
					}
				}
			}
		}

		private void fillLeistungAuswahl()
		{
			tscbLeistungAuswahl.Items.Clear();
			List<LeistungStruct> leistungen = m_lb.getLeistungen(((ComboValue)m_f.tscbMandanten.SelectedItem).Value);
			for (int i = 0; i < leistungen.Count; i++)
			{
				tscbLeistungAuswahl.ComboBox.Items.Add(new ComboValue(leistungen[i].Bezeichnung, leistungen[i].Id));
			}
		}

		private void fillPreisgruppenAuswahl()
		{
			cbPreisgruppe.Items.Clear();
			List<PreisgruppeStruct> preisgruppen = m_pg.getPreisgruppen(((ComboValue)m_f.tscbMandanten.SelectedItem).Value);
			for (int i = 0; i < preisgruppen.Count; i++)
			{
				cbPreisgruppe.Items.Add(new ComboValue(preisgruppen[i].Bezeichnung, preisgruppen[i].Id));
			}
			// Selecting the first group lets the price view fill without a manual pick. With no
			// groups, nothing is selected and the price lists stay empty.
			if (cbPreisgruppe.Items.Count > 0)
			{
				cbPreisgruppe.SelectedIndex = 0;
			}
		}

		private void fillLeistungsarten()
		{
			cbLeistungart.Items.Clear();
			lab = new LeistungsartBean(m_db);
			List<LeistungsartStruct> arten = lab.getArten();
			if (arten != null)
			{
				for (int i = 0; i < arten.Count; i++)
				{
					cbLeistungart.Items.Add(new ComboValue(arten[i].Bezeichnung, arten[i].Id));
				}
			}
		}

		private void fillLeistungskategorien(int leistungsart)
		{
			cbLeistungkategorie.Items.Clear();
			lkb = new LeistungskategorienBean(m_db);
			List<LeistungskategorienStruct> leistungskategorien = lkb.getLeistungskategorien(leistungsart);
			if (leistungskategorien != null)
			{
				for (int i = 0; i < leistungskategorien.Count; i++)
				{
					cbLeistungkategorie.Items.Add(new ComboValue(leistungskategorien[i].Bezeichnung, leistungskategorien[i].Id));
				}
			}
		}

		private void bbBereiche_ItemClick(object sender, ItemEventArgs e)
		{
			if (e.Item.Key.Equals("Basis"))
			{
				uiPanelLeistungGrunddaten.Activate();
			}
			else if (e.Item.Key.Equals("Preise"))
			{
				uiPanelLeistungPreise.Activate();
			}
			else if (e.Item.Key.Equals("Einheiten"))
			{
				uiPanelLeistungEinheiten.Activate();
			}
			else if (e.Item.Key.Equals("Zeitraeume"))
			{
				uiPanelZeitraeume.Activate();
			}
			else if (e.Item.Key.Equals("Konditionen"))
			{
				// The conditions panel opens only for a EvleRex, DRATATRA, Dorderel or Dirs21 link;
				// otherwise only a notice is shown.
				if (m_f.m_bOTAEvleRex || m_f.m_bOTAHNS || m_f.m_bOTADorderel || m_f.m_bOTADirs21)
				{
					uiPanelKonditionen.Activate();
				}
				else
				{
					MessageBox.Show("Der Konditionen-Dialog ist nur relevant wenn eine myEvleRex-, hotelnetsolutions-, Dorderel- oder Dirs21-Anbindung existiert!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				}
			}
		}

		private void cbLeistungart_SelectedValueChanged(object sender, EventArgs e)
		{
			if (cbLeistungart.SelectedItem != null)
			{
				fillLeistungskategorien(((ComboValue)cbLeistungart.SelectedItem).Value);
			}
		}

		private void Leistungen_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Tag holds this window's entry in the main form's window list.
			m_f.removeFromFensterliste((ToolStripItem)Tag);
			// bu is closed only if it still exists and has not been disposed.
			if (bu != null && !bu.IsDisposed)
			{
				bu.Close();
			}
		}

		/// <summary>
		/// Id "0" marks the mask as a new unit, and the valid-to date is set to a far-future
		/// default.
		/// </summary>
		private void clearMask()
		{
			tbId.Text = "0";
			tbNummer.Text = "";
			tbAnzBetten.Text = "";
			tbAnzWohneinheiten.Text = "";
			tbBezeichnung.Text = "";
			tbBisErw.Text = "";
			tbBisKinder.Text = "";
			tbBisPers.Text = "";
			tbDtvFwSterne.Text = "";
			tbGroesse.Text = "";
			tbSchlafraeume.Text = "";
			tbVonErw.Text = "";
			tbVonKinder.Text = "";
			tbVonPers.Text = "";
			tbWSchlafraeume.Text = "";
			tbZusatzbetten.Text = "";
			cbLeistungart.SelectedIndex = -1;
			cbLeistungkategorie.SelectedIndex = -1;
			dtpGueltigVon.Value = DateTime.Now;
			dtpGueltigBis.Value = new DateTime(2060, 1, 1);
		}

		/// <summary>
		/// Returns null after a message when no Mandant is selected. Numeric fields that do not
		/// parse, including empty ones, are stored as 0.
		/// </summary>
		private LeistungStruct fillStruct()
		{
			if (m_f.tscbMandanten.SelectedItem == null)
			{
				MessageBox.Show("Es wurde kein Mandant ausgewählt!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return null;
			}
			LeistungStruct leistungStruct = new LeistungStruct();
			try
			{
				leistungStruct.Betten = int.Parse(tbAnzBetten.Text);
			}
			catch (FormatException)
			{
				leistungStruct.Betten = 0;
			}
			leistungStruct.Bezeichnung = tbBezeichnung.Text;
			try
			{
				leistungStruct.DavonZusatzbetten = int.Parse(tbZusatzbetten.Text);
			}
			catch (FormatException)
			{
				leistungStruct.DavonZusatzbetten = 0;
			}
			try
			{
				leistungStruct.DTVFw = int.Parse(tbDtvFwSterne.Text);
			}
			catch (FormatException)
			{
				leistungStruct.DTVFw = 0;
			}
			try
			{
				leistungStruct.Groesse = double.Parse(tbGroesse.Text);
			}
			catch (FormatException)
			{
				leistungStruct.Groesse = 0.0;
			}
			leistungStruct.GueltigAb = dtpGueltigVon.Value;
			leistungStruct.GueltigBis = dtpGueltigBis.Value;
			try
			{
				leistungStruct.Id = int.Parse(tbId.Text);
			}
			catch (FormatException)
			{
				leistungStruct.Id = 0;
			}
			if (cbLeistungart.SelectedItem != null)
			{
				leistungStruct.Leistungart = ((ComboValue)cbLeistungart.SelectedItem).Value;
			}
			if (cbLeistungkategorie.SelectedItem != null)
			{
				leistungStruct.Leistungkategorie = ((ComboValue)cbLeistungkategorie.SelectedItem).Value;
			}
			if (m_f.tscbMandanten.SelectedItem != null)
			{
				leistungStruct.MandantId = ((ComboValue)m_f.tscbMandanten.SelectedItem).Value;
			}
			try
			{
				leistungStruct.MaxErw = int.Parse(tbBisErw.Text);
			}
			catch (FormatException)
			{
				leistungStruct.MaxErw = 0;
			}
			try
			{
				leistungStruct.MaxKinder = int.Parse(tbBisKinder.Text);
			}
			catch (FormatException)
			{
				leistungStruct.MaxKinder = 0;
			}
			try
			{
				leistungStruct.MaxPers = int.Parse(tbBisPers.Text);
			}
			catch (FormatException)
			{
				leistungStruct.MaxPers = 0;
			}
			try
			{
				leistungStruct.MinErw = int.Parse(tbVonErw.Text);
			}
			catch (FormatException)
			{
				leistungStruct.MinErw = 0;
			}
			try
			{
				leistungStruct.MinKinder = int.Parse(tbVonKinder.Text);
			}
			catch (FormatException)
			{
				leistungStruct.MinKinder = 0;
			}
			try
			{
				leistungStruct.MinPers = int.Parse(tbVonPers.Text);
			}
			catch (FormatException)
			{
				leistungStruct.MinPers = 0;
			}
			leistungStruct.Nummer = tbNummer.Text;
			try
			{
				leistungStruct.Schlafraeume = int.Parse(tbSchlafraeume.Text);
			}
			catch (FormatException)
			{
				leistungStruct.Schlafraeume = 0;
			}
			try
			{
				leistungStruct.Wohneinheiten = int.Parse(tbAnzWohneinheiten.Text);
			}
			catch (FormatException)
			{
				leistungStruct.Wohneinheiten = 0;
			}
			try
			{
				leistungStruct.WohnSchlafraeume = int.Parse(tbWSchlafraeume.Text);
			}
			catch (FormatException)
			{
				leistungStruct.WohnSchlafraeume = 0;
			}
			leistungStruct.TPOrder = tbSortierungLeistung.Text;
			return leistungStruct;
		}

		private void fillMask(LeistungStruct ls)
		{
			tbAnzBetten.Text = $"{ls.Betten}";
			tbAnzWohneinheiten.Text = $"{ls.Wohneinheiten}";
			tbBezeichnung.Text = ls.Bezeichnung;
			tbBisErw.Text = $"{ls.MaxErw}";
			tbBisKinder.Text = $"{ls.MaxKinder}";
			tbBisPers.Text = $"{ls.MaxPers}";
			tbDtvFwSterne.Text = $"{ls.DTVFw}";
			tbGroesse.Text = $"{ls.Groesse:0.00}";
			tbId.Text = $"{ls.Id}";
			tbNummer.Text = ls.Nummer;
			tbSchlafraeume.Text = $"{ls.Schlafraeume}";
			tbVonErw.Text = $"{ls.MinErw}";
			tbVonKinder.Text = $"{ls.MinKinder}";
			tbVonPers.Text = $"{ls.MinPers}";
			tbWSchlafraeume.Text = $"{ls.WohnSchlafraeume}";
			tbZusatzbetten.Text = $"{ls.DavonZusatzbetten}";
			tbSortierungLeistung.Text = ls.TPOrder;
			Util.selectComboBoxValue(cbLeistungart, ls.Leistungart);
			// The category list depends on the unit type, so it is reloaded for the stored type
			// before the stored category is selected.
			fillLeistungskategorien(ls.Leistungart);
			Util.selectComboBoxValue(cbLeistungkategorie, ls.Leistungkategorie);
		}

		private void tsbtnNeu_Click(object sender, EventArgs e)
		{
			clearMask();
			tbNummer.Focus();
		}

		private void tsbtnLoeschen_Click(object sender, EventArgs e)
		{
			if (tscbLeistungAuswahl.ComboBox.SelectedItem == null)
			{
				return;
			}
			LeistungStruct leistung = m_lb.getLeistung(((ComboValue)tscbLeistungAuswahl.ComboBox.SelectedItem).Value);
			if (leistung == null)
			{
				return;
			}
			// A unit that still has sub-units cannot be deleted; the message offers changing its
			// validity period instead. The confirmation that follows defaults to No.
			if (m_leb.getEinheiten(leistung.Id).Count > 0)
			{
				MessageBox.Show("Der Leistung sind noch Leistungseinheiten zugewiesen. Sie müssen zuerst die Leistungseinheiten löschen bevor Sie die Leistung löschen können! Sie können alternativ auch den Gültigkeitszeitraum der Leistung ändern!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			else if (MessageBox.Show("Sie sind im Begriff eine Leistung zu löschen, dieser Vorgang kann nicht rückgängig gemacht werden! Wollen Sie wirklich die Leistung löschen?", "Warnung", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				if (!m_lb.delete(leistung.Id))
				{
					MessageBox.Show("Leistung konnte nicht gelöscht werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
				else
				{
					MessageBox.Show("Leistung wurde gelöscht!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					// Reloads the unit list so that the deleted unit no longer appears.
					fillLeistungAuswahl();
				}
			}
		}
	}
}
