/*
 * Fills and edits the service form: it lays out a year of per-day prices and per-day conditions as
 * month-by-month list views, loads the selection combo boxes, and moves a service record between
 * the input mask and a LeistungStruct. Both grid builders take the same path. They clear the
 * twelve month lists, expand each database row's date range into one SortedList entry per day of
 * the selected year, create empty rows keyed by month and row id, write each day's value into its
 * day cell, then add the rows that received data to the matching month list. The grid builders
 * read the combo box selections at the moment they are called, so they show only the selections
 * current at that call. The mask methods share the form's text boxes: clearMask resets them,
 * fillMask loads a record, and fillStruct reads them back.
 */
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
		/// Rebuilds the price grid for the selected service, price group, stay length and year;
		/// only the clearing of the twelve month lists happens unless all four combo boxes have a
		/// selection. The lists are cleared once here, so the rows built for each person count from
		/// MinPers to MaxPers accumulate in the same month lists.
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
				int monat = 0;
				ListViewItem lvi = null;
				PreisBean preisBean = new PreisBean(m_db);
				int preisgruppeId = ((ComboValue)cbPreisgruppe.SelectedItem).Value;
				int leistungId = ((ComboValue)tscbLeistungAuswahl.SelectedItem).Value;
				int aufenthaltsdauer = ((ComboValue)cbAufenthaltsdauer.SelectedItem).Value;
				LeistungStruct leistung = new LeistungBean(m_db).getLeistung(leistungId);
				bool bErsatzpreise = false;
				// Holds the stay length whose prices were actually found. It is read only when
				// bErsatzpreise is set, and every fallback path assigns it before that.
				int gefundeneDauer = 1;
				// One pass per person count. Each pass builds its own day table and row table, so
				// one person count's prices never overwrite another's.
				for (int i = leistung.MinPers; i <= leistung.MaxPers; i++)
				{
					SortedList slTagespreise = new SortedList();
					// Prices are requested for the selected year only, as the range from 1 January
					// of that year to 1 January of the next.
					List<PreisStruct> preise = preisBean.getPreise(preisgruppeId, leistungId, aufenthaltsdauer, new DateTime(((ComboValue)cbJahrAuswahl.SelectedItem).Value, 1, 1), new DateTime(((ComboValue)cbJahrAuswahl.SelectedItem).Value + 1, 1, 1), i);
					if (preise.Count == 0)
					{
						bool bGefunden = false;
						// When the exact stay length has no prices for this person count, the
						// longest shorter length that has any is used. Stay length 1 is queried
						// last if none of them has prices, and bErsatzpreise marks the block as fallback.
						for (int j = aufenthaltsdauer; j > 1; j--)
						{
							preise = preisBean.getPreise(preisgruppeId, leistungId, j, new DateTime(((ComboValue)cbJahrAuswahl.SelectedItem).Value, 1, 1), new DateTime(((ComboValue)cbJahrAuswahl.SelectedItem).Value + 1, 1, 1), i);
							if (preise.Count > 0)
							{
								bGefunden = true;
								gefundeneDauer = j;
								break;
							}
						}
						if (!bGefunden)
						{
							gefundeneDauer = 1;
							preise = preisBean.getPreise(preisgruppeId, leistungId, 1, new DateTime(((ComboValue)cbJahrAuswahl.SelectedItem).Value, 1, 1), new DateTime(((ComboValue)cbJahrAuswahl.SelectedItem).Value + 1, 1, 1), i);
						}
						bErsatzpreise = true;
					}
					else
					{
						bErsatzpreise = false;
					}
					// When Util.isUebLeistungOnId is true, each row label carries the person count
					// in front of the arrangement short form, and the arrangement list below comes
					// from getList instead of getListLeistung.
					bool bUebLeistung = Util.isUebLeistungOnId(m_db, leistungId);
					foreach (PreisStruct preisStruct in preise)
					{
						string zeilenText = "";
						if (bUebLeistung)
						{
							zeilenText = $"{preisStruct.Anzpers} {preisStruct.ArrangementKurzform}";
						}
						else
						{
							zeilenText = $"{preisStruct.ArrangementKurzform}";
						}
						lvi = new ListViewItem();
						lvi.Text = zeilenText;
						// The walk starts at the date part of Von and steps one day at a time up
						// to Bis. Days before the selected year are skipped, and the walk ends at
						// 1 January of the next year, so a range from 20 December of the prior
						// year to 10 January yields only 1 to 10 January.
						DateTime tag = new DateTime(preisStruct.Von.Year, preisStruct.Von.Month, preisStruct.Von.Day);
						DateTime folgejahrBeginn = new DateTime(((ComboValue)cbJahrAuswahl.SelectedItem).Value + 1, 1, 1);
						DateTime jahrBeginn = new DateTime(((ComboValue)cbJahrAuswahl.SelectedItem).Value, 1, 1);
						while (tag.CompareTo(preisStruct.Bis) <= 0)
						{
							if (tag.CompareTo(jahrBeginn) < 0)
							{
								tag = tag.AddDays(1);
								continue;
							}
							if (tag.CompareTo(folgejahrBeginn) >= 0)
							{
								break;
							}
							// The key is the arrangement id padded to two digits, then the date as
							// yyyyMMdd; for example, arrangement 7 on 3 March gives "07", the
							// four-digit year, then "0303". The SortedList therefore groups
							// entries by arrangement and then by date, and a later price row for
							// the same arrangement and day replaces the earlier one.
							string key = $"{preisStruct.Arrangementid:00}{tag.Year:0000}{tag.Month:00}{tag.Day:00}";
							// Fallback prices are rescaled to the requested stay length. A price
							// of 300.00 found for 3 nights when 5 were asked gives 300 / 3 * 5 =
							// 500.00. A price found only at length 1 is multiplied by the
							// requested length, so 80.00 becomes 400.00 for 5 nights.
							if (bErsatzpreise)
							{
								if (slTagespreise.ContainsKey(key))
								{
									slTagespreise[key] = new object[3]
									{
										preisStruct.Betrag / gefundeneDauer * aufenthaltsdauer,
										zeilenText,
										preisStruct.Id
									};
								}
								else
								{
									slTagespreise.Add(key, new object[3]
									{
										preisStruct.Betrag / gefundeneDauer * aufenthaltsdauer,
										zeilenText,
										preisStruct.Id
									});
								}
							}
							else if (slTagespreise.ContainsKey(key))
							{
								slTagespreise[key] = new object[3]
								{
									preisStruct.Betrag,
									zeilenText,
									preisStruct.Id
								};
							}
							else
							{
								slTagespreise.Add(key, new object[3]
								{
									preisStruct.Betrag,
									zeilenText,
									preisStruct.Id
								});
							}
							tag = tag.AddDays(1);
						}
					}
					// The pass color comes from this pass's fallback decision: light gray marks
					// rescaled fallback prices and white marks exact ones. It is applied to every
					// row added and to each filled cell except Sundays.
					if (bErsatzpreise)
					{
						color = Color.LightGray;
					}
					else
					{
						color = Color.White;
					}
					// htZeilen holds one empty row per month and arrangement, keyed
					// "month-arrangementId", for example "3-7". Each row gets 32 subitems after
					// the item's own text, so SubItems[day] addresses days 1 to 31 directly.
					Hashtable htZeilen = new Hashtable();
					ListViewItem.ListViewSubItem zelle = null;
					string zeilenKey = "";
					ArrangementBean arrangementBean = new ArrangementBean(m_db);
					// Every arrangement id that appears in a price must be in this list. The
					// Hashtable lookup below yields null for an unknown key, and the row access on
					// that null then throws.
					List<ArrangementStruct> arrangements = (!bUebLeistung) ? arrangementBean.getListLeistung(((ComboValue)m_f.tscbMandanten.SelectedItem).Value) : arrangementBean.getList(((ComboValue)m_f.tscbMandanten.SelectedItem).Value);
					for (int k = 1; k < 13; k++)
					{
						foreach (ArrangementStruct arrangement in arrangements)
						{
							zeilenKey = $"{k}-{arrangement.Id}";
							lvi = new ListViewItem();
							for (int l = 0; l < 32; l++)
							{
								zelle = new ListViewItem.ListViewSubItem();
								zelle.BackColor = Color.White;
								lvi.SubItems.Add(zelle);
							}
							htZeilen.Add(zeilenKey, lvi);
						}
					}
					foreach (DictionaryEntry eintrag in slTagespreise)
					{
						// Parses the key back: characters 0 and 1 give the arrangement id, the
						// last two give the day, and the two before them give the month. The
						// stored array holds the amount as a double, the row label and the price
						// id.
						int arrangementId = int.Parse(((string)eintrag.Key).Substring(0, 2));
						monat = int.Parse(((string)eintrag.Key).Substring(6, 2));
						double betrag = (double)((object[])eintrag.Value)[0];
						string eintragText = (string)((object[])eintrag.Value)[1];
						int zellenTag = int.Parse(((string)eintrag.Key).Substring(((string)eintrag.Key).Length - 2, 2));
						int zellenMonat = int.Parse(((string)eintrag.Key).Substring(((string)eintrag.Key).Length - 4, 2));
						lvi = (ListViewItem)htZeilen[$"{zellenMonat}-{arrangementId}"];
						lvi.UseItemStyleForSubItems = false;
						lvi.Text = eintragText;
						zelle = lvi.SubItems[zellenTag];
						zelle.BackColor = Color.White;
						// The cell's Tag keeps the id of the price row that won for this day.
						zelle.Tag = (int)((object[])eintrag.Value)[2];
						DateTime zellenDatum = new DateTime(((ComboValue)cbJahrAuswahl.SelectedItem).Value, zellenMonat, zellenTag);
						// Sundays are always marked pink, whether or not the price is a fallback;
						// all other days take the pass color.
						if (zellenDatum.DayOfWeek.Equals(DayOfWeek.Sunday))
						{
							zelle.BackColor = Color.Pink;
						}
						else
						{
							if (zellenDatum.DayOfWeek.Equals(DayOfWeek.Saturday))
							{
								zelle.BackColor = color;
							}
							else
							{
								zelle.BackColor = color;
							}
						}
						zelle.ForeColor = Color.Black;
						// The amount is shown with two decimals in the current culture, so 500
						// becomes "500.00" or "500,00".
						zelle.Text = $"{betrag:0.00}";
					}
					// Only rows whose text was set by at least one day entry are added. Hashtable
					// enumeration order is unspecified, so within a month the rows are not sorted
					// by arrangement.
					foreach (DictionaryEntry zeile in htZeilen)
					{
						monat = int.Parse(((string)zeile.Key).Split('-')[0]);
						lvi = (ListViewItem)htZeilen[zeile.Key];
						if (lvi.Text.Length == 0)
						{
							continue;
						}
						lvi.BackColor = color;
						switch (monat)
						{
						case 1:
							lvJanuar.Items.Add(lvi);
							break;
						case 2:
							lvFebruar.Items.Add(lvi);
							break;
						case 3:
							lvMaerz.Items.Add(lvi);
							break;
						case 4:
							lvApril.Items.Add(lvi);
							break;
						case 5:
							lvMai.Items.Add(lvi);
							break;
						case 6:
							lvJuni.Items.Add(lvi);
							break;
						case 7:
							lvJuli.Items.Add(lvi);
							break;
						case 8:
							lvAugust.Items.Add(lvi);
							break;
						case 9:
							lvSeptember.Items.Add(lvi);
							break;
						case 10:
							lvOktober.Items.Add(lvi);
							break;
						case 11:
							lvNovember.Items.Add(lvi);
							break;
						case 12:
							lvDezember.Items.Add(lvi);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the conditions grid for the selected service and condition year; it needs both
		/// selections and otherwise only clears the lists. Before anything is loaded, default
		/// conditions are created for the service when need2create reports that they are needed.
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
				int monat = 0;
				ListViewItem lvi = null;
				ListViewItem.ListViewSubItem zelle = null;
				int leistungId = ((ComboValue)tscbLeistungAuswahl.SelectedItem).Value;
				int jahr = ((ComboValue)cbKondJahre.SelectedItem).Value;
				KonditionenBean konditionenBean = new KonditionenBean(m_db);
				new LeistungBean(m_db).getLeistung(leistungId);
				if (konditionenBean.need2create(leistungId))
				{
					konditionenBean.createKonditionen(m_f.getCurrentMandant(), leistungId);
				}
				// sdZeilen is sorted by its string key, so within each month the condition rows
				// appear ordered by area name.
				SortedDictionary<string, ListViewItem> sdZeilen = new SortedDictionary<string, ListViewItem>();
				SortedList slTageswerte = new SortedList();
				List<KonditionenStruct> konditionen;
				// With m_bOTADorderel or m_bOTAHNS set, all areas are loaded with an empty rate
				// and a trailing true argument. Without any of the flags checked here, the
				// five-argument call is used instead.
				if (m_f.m_bOTADorderel || m_f.m_bOTAHNS)
				{
					konditionen = konditionenBean.getKonditionen(leistungId, null, new DateTime(jahr, 1, 1), new DateTime(jahr + 1, 1, 1), "", true);
				}
				else if (m_f.m_bOTADirs21)
				{
					// For m_bOTADirs21 with a non-empty rate selected, Anreise, Abreise and
					// Mintage are each loaded for that rate. Any of these areas with no rows for
					// the rate falls back to its rows with an empty rate.
					if (cbRate.SelectedItem != null && ((ComboValue)cbRate.SelectedItem).sValue.Length > 0)
					{
						List<KonditionenStruct> anreiseKonditionen = konditionenBean.getKonditionen(leistungId, "Anreise", new DateTime(jahr, 1, 1), new DateTime(jahr + 1, 1, 1), ((ComboValue)cbRate.SelectedItem).sValue, true);
						List<KonditionenStruct> abreiseKonditionen = konditionenBean.getKonditionen(leistungId, "Abreise", new DateTime(jahr, 1, 1), new DateTime(jahr + 1, 1, 1), ((ComboValue)cbRate.SelectedItem).sValue, true);
						List<KonditionenStruct> mintageKonditionen = konditionenBean.getKonditionen(leistungId, "Mintage", new DateTime(jahr, 1, 1), new DateTime(jahr + 1, 1, 1), ((ComboValue)cbRate.SelectedItem).sValue, true);
						if (anreiseKonditionen.Count == 0)
						{
							anreiseKonditionen = konditionenBean.getKonditionen(leistungId, "Anreise", new DateTime(jahr, 1, 1), new DateTime(jahr + 1, 1, 1), "", true);
						}
						if (abreiseKonditionen.Count == 0)
						{
							abreiseKonditionen = konditionenBean.getKonditionen(leistungId, "Abreise", new DateTime(jahr, 1, 1), new DateTime(jahr + 1, 1, 1), "", true);
						}
						if (mintageKonditionen.Count == 0)
						{
							mintageKonditionen = konditionenBean.getKonditionen(leistungId, "Mintage", new DateTime(jahr, 1, 1), new DateTime(jahr + 1, 1, 1), "", true);
						}
						konditionen = new List<KonditionenStruct>();
						konditionen.AddRange(abreiseKonditionen);
						konditionen.AddRange(anreiseKonditionen);
						konditionen.AddRange(mintageKonditionen);
					}
					else
					{
						konditionen = konditionenBean.getKonditionen(leistungId, null, new DateTime(jahr, 1, 1), new DateTime(jahr + 1, 1, 1), "", true);
					}
				}
				else
				{
					konditionen = konditionenBean.getKonditionen(leistungId, null, new DateTime(jahr, 1, 1), new DateTime(jahr + 1, 1, 1), "");
				}
				foreach (KonditionenStruct kondition in konditionen)
				{
					string bereich = $"{kondition.Bereich}";
					lvi = new ListViewItem();
					lvi.Text = bereich;
					DateTime tag = new DateTime(kondition.Von.Year, kondition.Von.Month, kondition.Von.Day);
					DateTime folgejahrBeginn = new DateTime(((ComboValue)cbKondJahre.SelectedItem).Value + 1, 1, 1);
					DateTime jahrBeginn = new DateTime(((ComboValue)cbKondJahre.SelectedItem).Value, 1, 1);
					while (tag.CompareTo(kondition.Bis) <= 0)
					{
						if (tag.CompareTo(jahrBeginn) < 0)
						{
							tag = tag.AddDays(1);
							continue;
						}
						if (tag.CompareTo(folgejahrBeginn) >= 0)
						{
							break;
						}
						// The key is the area, a semicolon, then yyyyMMdd; for example, Anreise on
						// 3 March gives "Anreise;" plus the year plus "0303". Unlike the price
						// grid, the first row that covers a day for an area wins, and later
						// overlapping rows are ignored.
						string key = $"{kondition.Bereich};{tag.Year:0000}{tag.Month:00}{tag.Day:00}";
						if (!slTageswerte.ContainsKey(key))
						{
							slTageswerte.Add(key, new object[3]
							{
								kondition.Wert,
								bereich,
								kondition.Id
							});
						}
						tag = tag.AddDays(1);
					}
				}
				string zeilenKey = "";
				// For each month a header row is added first, holding weekday labels taken from
				// htWoTag. After it come empty rows for every area in sBereiche, which are added
				// to the month list later.
				for (int i = 1; i < 13; i++)
				{
					lvi = new ListViewItem();
					lvi.Text = "";
					lvi.BackColor = Color.WhiteSmoke;
					lvi.UseItemStyleForSubItems = false;
					// The header row gets 31 subitems after its text, so day j sits at
					// SubItems[j]. A day that does not exist in the month, such as 30 February,
					// makes the DateTime constructor throw, and its cell shows "-".
					for (int j = 1; j < 32; j++)
					{
						zelle = new ListViewItem.ListViewSubItem();
						zelle.BackColor = Color.WhiteSmoke;
						try
						{
							zelle.Text = (string)htWoTag[new DateTime(jahr, i, j).DayOfWeek];
						}
						catch (Exception)
						{
							zelle.Text = "-";
						}
						lvi.SubItems.Add(zelle);
					}
					switch (i)
					{
					case 1:
						lvJanuarKond.Items.Add(lvi);
						break;
					case 2:
						lvFebruarKond.Items.Add(lvi);
						break;
					case 3:
						lvMaerzKond.Items.Add(lvi);
						break;
					case 4:
						lvAprilKond.Items.Add(lvi);
						break;
					case 5:
						lvMaiKond.Items.Add(lvi);
						break;
					case 6:
						lvJuniKond.Items.Add(lvi);
						break;
					case 7:
						lvJuliKond.Items.Add(lvi);
						break;
					case 8:
						lvAugustKond.Items.Add(lvi);
						break;
					case 9:
						lvSeptemberKond.Items.Add(lvi);
						break;
					case 10:
						lvOktoberKond.Items.Add(lvi);
						break;
					case 11:
						lvNovemberKond.Items.Add(lvi);
						break;
					case 12:
						lvDezemberKond.Items.Add(lvi);
						break;
					}
					foreach (string sBereich in sBereiche)
					{
						zeilenKey = $"{i}-{sBereich}";
						lvi = new ListViewItem();
						for (int k = 0; k < 32; k++)
						{
							zelle = new ListViewItem.ListViewSubItem();
							zelle.BackColor = Color.White;
							lvi.SubItems.Add(zelle);
						}
						// SortedDictionary.Add throws on a duplicate key, so sBereiche must not
						// name an area twice.
						sdZeilen.Add(zeilenKey, lvi);
					}
				}
				foreach (DictionaryEntry eintrag in slTageswerte)
				{
					string[] keyTeile = ((string)eintrag.Key).Split(';');
					string eintragBereich = keyTeile[0];
					string jahrText = keyTeile[1].Substring(0, 4);
					monat = int.Parse(keyTeile[1].Substring(4, 2));
					string tagText = keyTeile[1].Substring(6, 2);
					int wert = (int)((object[])eintrag.Value)[0];
					string zeilenText = (string)((object[])eintrag.Value)[1];
					int zellenTag = int.Parse(((string)eintrag.Key).Substring(((string)eintrag.Key).Length - 2, 2));
					int zellenMonat = int.Parse(((string)eintrag.Key).Substring(((string)eintrag.Key).Length - 4, 2));
					// Every area returned by the queries must appear in sBereiche; otherwise this
					// indexer throws KeyNotFoundException.
					lvi = sdZeilen[$"{zellenMonat}-{eintragBereich}"];
					lvi.UseItemStyleForSubItems = false;
					lvi.Text = zeilenText;
					zelle = lvi.SubItems[zellenTag];
					zelle.BackColor = Color.White;
					// The cell's Tag holds the condition id and the cell's date, rebuilt from the
					// key.
					zelle.Tag = new object[2]
					{
						(int)((object[])eintrag.Value)[2],
						new DateTime(int.Parse(jahrText), zellenMonat, int.Parse(tagText))
					};
					zelle.ForeColor = Color.Black;
					// Anreise and Abreise are yes/no flags: the value 1 shows "J" on green, and
					// any other value shows "N" on red. Other areas show the number itself, and
					// Wert must be a boxed int for the unboxing above.
					if (eintragBereich.Equals("Anreise") || eintragBereich.Equals("Abreise"))
					{
						zelle.Text = $"{((wert == 1) ? "J" : "N")}";
						if (wert == 1)
						{
							zelle.BackColor = Color.Green;
						}
						else
						{
							zelle.BackColor = Color.Red;
						}
					}
					else
					{
						zelle.Text = $"{wert}";
					}
				}
				// These data rows are added after the header row, so the weekday labels stay at
				// the top of each month list. Rows that never received an entry are skipped, and
				// color stays white in this method.
				foreach (KeyValuePair<string, ListViewItem> zeile in sdZeilen)
				{
					monat = int.Parse(zeile.Key.Split('-')[0]);
					lvi = sdZeilen[zeile.Key];
					if (lvi.Text.Length == 0)
					{
						continue;
					}
					lvi.BackColor = color;
					switch (monat)
					{
					case 1:
						lvJanuarKond.Items.Add(lvi);
						break;
					case 2:
						lvFebruarKond.Items.Add(lvi);
						break;
					case 3:
						lvMaerzKond.Items.Add(lvi);
						break;
					case 4:
						lvAprilKond.Items.Add(lvi);
						break;
					case 5:
						lvMaiKond.Items.Add(lvi);
						break;
					case 6:
						lvJuniKond.Items.Add(lvi);
						break;
					case 7:
						lvJuliKond.Items.Add(lvi);
						break;
					case 8:
						lvAugustKond.Items.Add(lvi);
						break;
					case 9:
						lvSeptemberKond.Items.Add(lvi);
						break;
					case 10:
						lvOktoberKond.Items.Add(lvi);
						break;
					case 11:
						lvNovemberKond.Items.Add(lvi);
						break;
					case 12:
						lvDezemberKond.Items.Add(lvi);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Refills the service selector for the client selected in the main window, which must have
		/// a selection. No item is selected afterwards.
		/// </summary>
		private void fillLeistungAuswahl()
		{
			tscbLeistungAuswahl.Items.Clear();
			List<LeistungStruct> leistungen = m_lb.getLeistungen(((ComboValue)m_f.tscbMandanten.SelectedItem).Value);
			for (int i = 0; i < leistungen.Count; i++)
			{
				tscbLeistungAuswahl.ComboBox.Items.Add(new ComboValue(leistungen[i].Bezeichnung, leistungen[i].Id));
			}
		}

		/// <summary>
		/// Selects the first price group when there is one, so the price grid's price group
		/// condition can be met without user action.
		/// </summary>
		private void fillPreisgruppenAuswahl()
		{
			cbPreisgruppe.Items.Clear();
			List<PreisgruppeStruct> preisgruppen = m_pg.getPreisgruppen(((ComboValue)m_f.tscbMandanten.SelectedItem).Value);
			for (int i = 0; i < preisgruppen.Count; i++)
			{
				cbPreisgruppe.Items.Add(new ComboValue(preisgruppen[i].Bezeichnung, preisgruppen[i].Id));
			}
			if (cbPreisgruppe.Items.Count > 0)
			{
				cbPreisgruppe.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Replaces the lab field with a new bean on each call. A null result leaves the combo box
		/// empty.
		/// </summary>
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

		/// <summary>
		/// Replaces the category list with the categories of the given service type, again
		/// replacing the lkb field. A null result leaves the list empty.
		/// </summary>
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

		/// <summary>
		/// Maps the button bar keys to their panels; a key not listed here does nothing.
		/// </summary>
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

		/// <summary>
		/// Refills the category list whenever a service type is chosen. Setting the index to -1
		/// leaves SelectedItem null, and then the list is left as it was.
		/// </summary>
		private void cbLeistungart_SelectedValueChanged(object sender, EventArgs e)
		{
			if (cbLeistungart.SelectedItem != null)
			{
				fillLeistungskategorien(((ComboValue)cbLeistungart.SelectedItem).Value);
			}
		}

		/// <summary>
		/// Removes this window's entry, held in Tag, from the main window's list, and closes bu
		/// when it exists and is not disposed.
		/// </summary>
		private void Leistungen_FormClosing(object sender, FormClosingEventArgs e)
		{
			m_f.removeFromFensterliste((ToolStripItem)Tag);
			if (bu != null && !bu.IsDisposed)
			{
				bu.Close();
			}
		}

		/// <summary>
		/// Resets the mask for a new entry. The Id box gets "0", which fillStruct then passes on as
		/// the Id.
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
		/// Builds a LeistungStruct from the mask, or shows a message and returns null when no
		/// client is selected, so callers must check for null. Each numeric box that is empty or
		/// not a number becomes 0. Only FormatException is caught, so a value outside the int range
		/// throws OverflowException. Groesse is parsed in the current culture, matching fillMask's
		/// two-decimal format.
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
			// The service type and category keep the struct's default values when nothing is
			// selected.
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

		/// <summary>
		/// Loads a record into the mask. The category list is refilled for ls.Leistungart before
		/// the category is selected, because selectComboBoxValue can only pick a value that is
		/// already in the list.
		/// </summary>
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
			fillLeistungskategorien(ls.Leistungart);
			Util.selectComboBoxValue(cbLeistungkategorie, ls.Leistungkategorie);
		}

		/// <summary>
		/// Clears the mask and puts the cursor in the number field for a new service.
		/// </summary>
		private void tsbtnNeu_Click(object sender, EventArgs e)
		{
			clearMask();
			tbNummer.Focus();
		}

		/// <summary>
		/// Deletes the selected service. It does nothing without a selection or when the service
		/// cannot be loaded.
		/// </summary>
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
			// A service with units assigned is refused with a notice. Otherwise the user must
			// confirm, with No as the default button, and after a successful delete the selector
			// is refilled.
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
					fillLeistungAuswahl();
				}
			}
		}
	}
}
