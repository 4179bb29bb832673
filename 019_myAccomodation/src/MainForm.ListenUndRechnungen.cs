/*
 * Builds and opens the main window's reports and opens its invoice, payment and extra-service
 * windows. The reports cover occupancy, payments, the cash book, deposits, offers, invoices,
 * cancellations and a daily meal list. Each report method first checks a right on m_userinfo and
 * returns after a warning if it is missing. It then shows the print indicator and creates a
 * CrystalReport for one .rpt file. Next it passes loadData a filter built from the date range and,
 * in most cases, the current client from getCurrentMandant, and finally shows the report or sends
 * it to a named printer. The meal list works differently: it first computes per-day counts into a
 * table tagged with the workstation IP, and its report reads only that IP's rows.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml.Serialization;


using Janus.Windows.Ribbon;


namespace myAccomodation
{
	public partial class MainForm : Form
	{
        /// <summary>
        /// Shows the occupancy list on screen by passing no printer to the overload below.
        /// </summary>
        public void druckenBelegungsliste(DateTime dt, DateTime dtB)
        {
			druckenBelegungsliste(dt, dtB, null);
        }
        /// <summary>
        /// A null drucker opens a preview; any other value is handed to Print as the printer name.
        /// </summary>
        public void druckenBelegungsliste(DateTime dt, DateTime dtB, String drucker)
        {
            if (!m_userinfo.darfBelegungenVerwalten())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler",
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            try
            {
                showDruckAnzeige();

                CrystalReport dlgCrReport = new CrystalReport(this, "belegungsliste.rpt");
                // Keeps active occupancies with active booking lines and bookings, drops rows
                // whose info is the text Dummy, and uses an overlap test, von <= end and bis >=
                // start. For days 10 to 12, a stay from day 8 to day 10 is included, while one
                // starting on day 13 is not. Dates are written as numeric Date(year, month, day),
                // so the culture's date format does not enter the filter.
                dlgCrReport.loadData(
                    "{belegungen.info} <> \"Dummy\" and "
                            + "{belegungen.status}=0 and "
                            + "{buchungpos.status}=0 and "
                            + "{buchungen.status}=0" +
                    " and ("
                        + "{belegungen.von} <= Date(" + dtB.Year + "," + dtB.Month + "," + dtB.Day + ")"
                        + " and "
                        + "{belegungen.bis} >= Date(" + dt.Year + "," + dt.Month + "," + dt.Day + 
                    "))"
                );

                // The Auswertungstag parameter shows a single date when start and end are equal,
                // otherwise both dates joined by a dash.
                if (dt.Equals(dtB))
                {
                    dlgCrReport.addParameter("Auswertungstag", dt.ToShortDateString());
                }
                else
                {
                    dlgCrReport.addParameter("Auswertungstag", dt.ToShortDateString() + "-" + dtB.ToShortDateString());
                }

                if (drucker == null)
                {
                    dlgCrReport.Show();
                }
                else
                {
                    dlgCrReport.Print(drucker);
                }
                dlgCrReport.BringToFront();
                hideDruckAnzeige();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

        }

        /// <summary>
        /// A dAuswahl of 0 lists all payment accounts, and any other value restricts zahlkonto to
        /// that number. Both branches share the client condition and the lastchange range.
        /// </summary>
        public void druckenZahlungsliste(DateTime dtV, DateTime dtB, int dAuswahl)
        {
            if (!m_userinfo.darfZahlungErfassen())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler",
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            try
            {
                showDruckAnzeige();

                CrystalReport dlgCrReport = new CrystalReport(this, "zahlungsliste.rpt");
                
                String sFilter = "";
                if (dAuswahl != 0)
                {
                    sFilter = "{v_kassenbuch_zahlungen.mandantid} = " + getCurrentMandant()
							+ " and "
						    + "({v_kassenbuch_zahlungen.lastchange} >= Date(" + dtV.Year + "," + dtV.Month + "," + dtV.Day + ")"
								+ " and "
							    + "{v_kassenbuch_zahlungen.lastchange} <= Date(" + dtB.Year + "," + dtB.Month + "," + dtB.Day + ")"
							+ ") and "
							+ "{v_kassenbuch_zahlungen.zahlkonto}=" + dAuswahl;
                  
                }
                else
                {
                    sFilter = "{v_kassenbuch_zahlungen.mandantid} = " + getCurrentMandant()
						+ " and "
						+ "({v_kassenbuch_zahlungen.lastchange} >= Date(" + dtV.Year + "," + dtV.Month + "," + dtV.Day + ")"
							+ " and "
							+ "{v_kassenbuch_zahlungen.lastchange} <= Date(" + dtB.Year + "," + dtB.Month + "," + dtB.Day + ")"
						+ ")";
                   
                }
                dlgCrReport.loadData(sFilter);
                dlgCrReport.Show();
                dlgCrReport.BringToFront();
				hideDruckAnzeige();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}
		
		/// <summary>
		/// Like the payment list, except that a nonzero dAuswahl matches when any of zahlkonto,
		/// zahlkonto2 or zahlkonto3 equals it, so an entry naming the account in any of the three
		/// columns is included.
		/// </summary>
		public void druckenKassenbuch(DateTime dtV, DateTime dtB, int dAuswahl)
		{
            if (!m_userinfo.darfZahlungErfassen())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler",
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            try
            {
				showDruckAnzeige();
				
				string sFilter = "";

				CrystalReport dlgCrReport = new CrystalReport(this, "kassenbuch.rpt");

				if (dAuswahl != 0)
				{
					sFilter = "{kassbuch.mandantid} = " + getCurrentMandant()
							+ " and "
						    + "({kassbuch.lastchange} >= Date(" + dtV.Year + "," + dtV.Month + "," + dtV.Day + ")"
								+ " and "
							    + "{kassbuch.lastchange} <= Date(" + dtB.Year + "," + dtB.Month + "," + dtB.Day + ")"
							+ ") and "
							+ "({kassbuch.zahlkonto}=" + dAuswahl
								+ " or "
								+ "{kassbuch.zahlkonto2}=" + dAuswahl
								+ " or "
								+ "{kassbuch.zahlkonto3}=" + dAuswahl
							+ ")";
				}
				else
				{
					sFilter = "{kassbuch.mandantid} = " + getCurrentMandant()
						+ " and "
						+ "({kassbuch.lastchange} >= Date(" + dtV.Year + "," + dtV.Month + "," + dtV.Day + ")"
							+ " and "
							+ "{kassbuch.lastchange} <= Date(" + dtB.Year + "," + dtB.Month + "," + dtB.Day + ")"
						+ ")";
				}
				// The report receives AuswahlZahlart in both cases, including 0 for all accounts.
				dlgCrReport.addParameter("AuswahlZahlart", dAuswahl.ToString());
				dlgCrReport.loadData(sFilter);
				dlgCrReport.Show();
				dlgCrReport.BringToFront();
				hideDruckAnzeige();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}

        /// <summary>
        /// Lists bookings whose deposit amount anzvbbetrag is positive and whose deposit date
        /// anzvbdatum lies in the range. It excludes deleted occupancies and other clients.
        /// </summary>
        public void druckenAnzahlungsliste(DateTime dt, DateTime dtB)
        {
            if (!m_userinfo.darfZahlungErfassen())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler",
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            try
            {
                showDruckAnzeige();

                CrystalReport dlgCrReport = new CrystalReport(this, "anzahlungsliste.rpt");
                dlgCrReport.loadData("({belegungen.status} <> " + Constants.STATUS_GELOESCHT + ") and " +
                                     "({belegungen.mandantid} = " + getCurrentMandant() + ") and "
                        + "{buchungen.anzvbbetrag} > 0 and "
                        + "({buchungen.anzvbdatum} >= Date(" + dt.Year + "," + dt.Month + "," + dt.Day + ")"
							+ " and "
                            + "{buchungen.anzvbdatum} <= Date(" + dtB.Year + "," + dtB.Month + "," + dtB.Day + ")"
						+ ")");
                dlgCrReport.Show();
                dlgCrReport.BringToFront();
				hideDruckAnzeige();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}

        /// <summary>
        /// Uses the same report as the dated deposit list but with no date range, keeping only
        /// deposits whose balance is not zero.
        /// </summary>
        public void druckenAnzahlungslisteOffen()
        {
            if (!m_userinfo.darfZahlungErfassen())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler",
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            try
            {
                showDruckAnzeige();

                CrystalReport dlgCrReport = new CrystalReport(this, "anzahlungsliste.rpt");
                // A booking stays in the list when v_geleistete_anzahlungen has no gpreis for it
                // (IsNull), or when anzvbbetrag plus gpreis is not 0. For example, 200 with gpreis
                // -200 sums to 0 and drops out, while 200 with gpreis -50 sums to 150 and stays.
                dlgCrReport.loadData("({belegungen.status} <> " + Constants.STATUS_GELOESCHT + ") and " +
                                     "({belegungen.mandantid} = " + getCurrentMandant() + ") and "
                        + "{buchungen.anzvbbetrag} > 0 and "
                        + "(IsNull({v_geleistete_anzahlungen.gpreis}) or "
                        + "(({buchungen.anzvbbetrag}+{v_geleistete_anzahlungen.gpreis}) <> 0))");
                dlgCrReport.Show();
                dlgCrReport.BringToFront();
				hideDruckAnzeige();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}

        /// <summary>
        /// Selects offers by arrival. A position's von is cut to its date, so the time of day is
        /// ignored, and that date must fall in the range.
        /// </summary>
        public void druckenAngebotslisteNachAnreise(DateTime dt, DateTime dtB)
        {
            if (!m_userinfo.darfBelegungenVerwalten())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler",
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            try
            {
                showDruckAnzeige();

                CrystalReport dlgCrReport = new CrystalReport(this, "angebotsliste.rpt");
                dlgCrReport.loadData("({angebote.status} <> " + Constants.STATUS_GELOESCHT + ") and " +
                                     "({angebote.mandantid} = " + getCurrentMandant() + ") and "
                        + "(Date({angebotpos.von}) >= Date(" + dt.Year + "," + dt.Month + "," + dt.Day + ")"
							+ " and "
                            + "Date({angebotpos.von}) <= Date(" + dtB.Year + "," + dtB.Month + "," + dtB.Day +")"
						+ ")");
                dlgCrReport.Show();
                dlgCrReport.BringToFront();
				hideDruckAnzeige();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}
		
		/// <summary>
		/// Same report as the arrival-based offer list, but filtered by the offer's lastchange
		/// instead of its positions' von.
		/// </summary>
		public void druckenAngebotlisteNachErstellung(DateTime dt, DateTime dtB)
		{
            if (!m_userinfo.darfBelegungenVerwalten())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler",
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            try
            {
				showDruckAnzeige();
				
				CrystalReport dlgCrReport = new CrystalReport(this, "angebotsliste.rpt");
				dlgCrReport.loadData("({angebote.status} <> " + Constants.STATUS_GELOESCHT + ") and " +
								     "({angebote.mandantid} = " + getCurrentMandant() + ") and "
								+ "({angebote.lastchange} >= Date(" + dt.Year + "," + dt.Month + "," + dt.Day + ")"
									+ " and "
									+ "{angebote.lastchange} <= Date(" + dtB.Year + "," + dtB.Month + "," + dtB.Day + ")"
								+ ")");
				dlgCrReport.Show();
				dlgCrReport.BringToFront();
				hideDruckAnzeige();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}

        /// <summary>
        /// Shows the meal list on screen by passing no printer to the overload below.
        /// </summary>
        public void druckenVerpflegungsliste(DateTime dt2, DateTime dtB)
        {
            druckenVerpflegungsliste(dt2, dtB, null);
        }

		/// <summary>
		/// Works in three stages. Counts per day, arrangement and price group are built in memory,
		/// then saved as rows tagged with this workstation's IP, and the report then reads only
		/// rows with that IP. The report output therefore depends on the delete and save steps in
		/// this same call running first.
		/// </summary>
		public void druckenVerpflegungsliste(DateTime dt2, DateTime dtB, String drucker)
		{
            if (!m_userinfo.darfBelegungenVerwalten())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler",
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            try
            {
				showDruckAnzeige();
				
				// Removes the rows this workstation stored on an earlier run so they are not shown
				// again. Quotes in the IP are doubled for the SQL literal, and a null IP becomes
				// an empty string.
				string sSQL = "delete from verpflegungsliste where ip = '" + (ArbeitsplatzIP ?? "").Replace("'", "''") + "'";
				m_db.execute(sSQL);

				// prepare data for each date
				List<DateTime> dlDt = new List<DateTime>();
				// An end date of DateTime.MinValue means only a start date was chosen.
				if (dtB.Equals(DateTime.MinValue))
                {
					dlDt.Add(dt2);

					// in this case only one date was selected! 
					// kind of default: set interval to 1 or view setting
					ParameterStruct ps = new ParameterBean(m_db).get("StdVerpflListeIntervall");
					// With StdVerpflListeIntervall set to 3, the days are dt2, dt2+1 and dt2+2. A
					// value of 1 or below adds nothing beyond dt2, and a non-numeric value raises
					// FormatException, which is swallowed and also leaves only dt2.
					if (ps != null)
					{
						try
						{
							int Intervall = int.Parse(ps.Wert);
							for (int i = 1; i < Intervall; i++)
                            {
								dlDt.Add(dt2.AddDays(i));
							}
						}
						catch (FormatException) { }
					}
					else
                    {
						// Without the parameter, two days are listed: dt2 and the day after.
						dlDt.Add(dt2.AddDays(1));
					}
				} else
				{
					// With a real end date, the days come from Util.EachDay between dt2 and dtB.
					foreach(DateTime dt in Util.EachDay(dt2, dtB))
					{
						dlDt.Add(dt);
					}
				}

				// Holds one VerpflegungslisteStruct per key across all days, so rows from
				// different bookings with the same day, arrangement and price group add into one
				// entry.
				Hashtable hstVerpflListStruktur = new Hashtable();
				VerpflegungslisteStruct vplStr = null;
				foreach(DateTime dt in dlDt)
				{
                    // Summe aller Gäste mit den verschiedenen Bewirtungsmöglichkeiten pro Tag
                    String sqlDateTimeFormat1 = "{0:00}.{1:00}.{2:0000} 00:00:00";
                    String sqlDateTimeFormat2 = "{0:00}.{1:00}.{2:0000} 23:59:59";
					// Selects active booking lines of active occupancies that touch the day. A
					// stay counts if the day's start at 00:00:00 or its end at 23:59:59 lies
					// between von and bis, so stays that begin or end during the day are included.
					// Dates are written as zero-padded day.month.year.
					string sSQL2 = "select p.anzpers, p.logieid, p.preisgruppe, p.arrangementid, l.morgens, l.mittags, l.nachmittags, l.abends, " 
                                + "b.von, b.bis "
                                + "from belegungen as b "
                                + "inner join buchungpos as p on b.id = p.belegungid "
                                + "inner join logies as l on l.id = p.logieid "
						        + "where b.status=0 and p.status=0 and ("
							        + "('" + String.Format(sqlDateTimeFormat1,dt.Day,dt.Month,dt.Year) + "' "
									    + "between b.von and b.bis) "
								    + "or ('" + String.Format(sqlDateTimeFormat2,dt.Day,dt.Month,dt.Year) + "' "
									    + "between b.von and b.bis" 
							    + "))";
					FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sSQL2));
					String key = "";
                    // check tells whether the result has a current row, and the do-while reads
                    // rows until next returns false, so an empty result adds nothing for that day.
                    if (fdh.check())
                    {
                        do
						{
							// The key joins the short date, arrangementid and preisgruppe. For
							// example, arrangement 7 and price group 2 give the short date
							// followed by -7-2.
							key = dt.ToShortDateString() + "-" + (int)fdh.get("arrangementid") + "-" + (int)fdh.get("preisgruppe");
                            if (hstVerpflListStruktur.ContainsKey(key))
                            {
								vplStr = (VerpflegungslisteStruct)hstVerpflListStruktur[key];
                            }
                            else
                            {
								// A new entry takes its identity fields once; later rows with the
								// same key only add to its counters.
								vplStr = new VerpflegungslisteStruct();
								vplStr.IP = ArbeitsplatzIP;
								vplStr.Arrangementid = (int)fdh.get("arrangementid");
								vplStr.Preisgruppe = (int)fdh.get("preisgruppe");
								vplStr.Datum = dt;
								hstVerpflListStruktur.Add(key, vplStr);
							}
								
							// These values are unboxed with (int), so the query must return them
							// as int; the meal flags are then compared with 1 below.
							int anzpers = (int)fdh.get("anzpers");
							int morgens = (int)fdh.get("morgens");
							int mittags = (int)fdh.get("mittags");
							int nachmittags = (int)fdh.get("nachmittags");
							int abends = (int)fdh.get("abends");

                            bool IstAbreistag = false;
                            bool IstAnreisetag = false;
							// Day and stay bounds are compared as short date strings, so the time
							// of day in von and bis does not matter.
							if (((DateTime) fdh.get("bis")).ToShortDateString().Equals(dt.ToShortDateString()))
                            {
								// letzter Tag im Intervall
								mittags = 0;
								nachmittags = 0;
								abends = 0;
								IstAbreistag = true;
							}
							if (((DateTime) fdh.get("von")).ToShortDateString().Equals(dt.ToShortDateString()))
                            {
								// erster Tag im Intervall
								morgens = 0;
								IstAnreisetag = true;
							}
							// Each meal goes to the board counter when the lodging includes it,
							// otherwise to the à la carte counter. Breakfast is left out entirely
							// on the arrival day, and lunch, afternoon and evening on the
							// departure day. Example: for 2 persons on the arrival day with
							// morgens 1, mittags 0, nachmittags 0 and abends 1, breakfast adds
							// nothing, the à la carte lunch and afternoon counters get 2 each, and
							// Abends gets 2. A stay that starts and ends on the same day adds
							// nothing at all.
							if (morgens == 1)
							{
								vplStr.Morgens += anzpers;
							} else if (!IstAnreisetag) 
							{
								vplStr.alaCarteMorgens += anzpers;
							}
							if (mittags == 1)
                            {
								vplStr.Mittags += anzpers;
							} else if (!IstAbreistag)
							{
								vplStr.alaCarteMittags += anzpers;
							}
							if (nachmittags == 1)
                            {
								vplStr.Nachmittags += anzpers;
							} else if (!IstAbreistag)
							{
								vplStr.alaCarteNachmittags += anzpers;
							}

							if (abends == 1)
                            {
								vplStr.Abends += anzpers;
							} else if (!IstAbreistag)
							{
								vplStr.alaCarteAbends += anzpers;
							}

                        } while (fdh.next());
                    }
				}

				//Save to DB
				VerpflegungslisteBean vplBean = new VerpflegungslisteBean(m_db);
				// Writes every collected entry through VerpflegungslisteBean; Hashtable
				// enumeration order is not defined, so the save order is arbitrary.
				foreach (DictionaryEntry de in hstVerpflListStruktur)
				{
					vplBean.save((VerpflegungslisteStruct) de.Value);
				}


				CrystalReport dlgCrReport = new CrystalReport(this, "verpflegungsliste.rpt");
				// The report sees only this workstation's rows, which the delete above and the
				// saves just done have replaced.
				dlgCrReport.loadData("{verpflegungsliste.ip} = '" + ArbeitsplatzIP + "'");
				if (drucker == null)
				{
					dlgCrReport.Show();
				}
				else
				{
					dlgCrReport.Print(drucker);
				}
				dlgCrReport.BringToFront();
				hideDruckAnzeige();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}
	
        /// <summary>
        /// Lists non-deleted extra-service entries of account 9000 whose lastchange lies in the
        /// range. The client is checked on kassbuch rather than on the service table.
        /// </summary>
        public void druckenAnzahlungen(DateTime dt, DateTime dtB)
        {
            if (!m_userinfo.darfZahlungErfassen())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler",
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            try
            {
                showDruckAnzeige();

                CrystalReport dlgCrReport = new CrystalReport(this, "anzahlungen.rpt");
                dlgCrReport.loadData("({buchungpos_zusatzleistungen.status} <> " + Constants.STATUS_GELOESCHT + ") and " +
                                     "({kassbuch.mandantid} = " + getCurrentMandant() + ") and "
                        + "{buchungpos_zusatzleistungen.kontoid}=9000 and "
                        + "({buchungpos_zusatzleistungen.lastchange} >= Date(" + dt.Year + "," + dt.Month + "," + dt.Day + ")"
							+ " and "
                            + "{buchungpos_zusatzleistungen.lastchange} <= Date(" + dtB.Year + "," + dtB.Month + "," + dtB.Day +")"
						+ ")");
                dlgCrReport.Show();
                dlgCrReport.BringToFront();
				hideDruckAnzeige();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}

        /// <summary>
        /// Lists non-deleted invoice headers of the current client by lastchange, and requires the
        /// invoice-management right.
        /// </summary>
        public void druckenRechnungsliste(DateTime dt, DateTime dtB)
        {
            if (!m_userinfo.darfRechnungenVerwalten())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler",
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            try
            {
                showDruckAnzeige();

                CrystalReport dlgCrReport = new CrystalReport(this, "rechnungsliste.rpt");
                dlgCrReport.loadData("({rechkopf.status} <> " + Constants.STATUS_GELOESCHT + ") and " +
                                     "({rechkopf.mandantid} = " + getCurrentMandant() + ") and "
                        + "({rechkopf.lastchange} >= Date(" + dt.Year + "," + dt.Month + "," + dt.Day + ")"
							+ " and "
                            + "{rechkopf.lastchange} <= Date(" + dtB.Year + "," + dtB.Month + "," + dtB.Day +")"
						+ ")");
                dlgCrReport.Show();
                dlgCrReport.BringToFront();
				hideDruckAnzeige();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}
		
		/// <summary>
		/// Selects invoices by their cancellation date storniert, with no status condition, and
		/// requires the cancel-invoices right.
		/// </summary>
		public void druckenStornolisteRechnungen(DateTime dt, DateTime dtB)
		{
            if (!m_userinfo.darfRechnungenStornieren())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler",
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            try
            {
				showDruckAnzeige();
				
				CrystalReport dlgCrReport = new CrystalReport(this, "stornolisteRechnungen.rpt");
				dlgCrReport.loadData("({rechkopf.mandantid} = " + getCurrentMandant() + ") and "
								+ "({rechkopf.storniert} >= Date(" + dt.Year + "," + dt.Month + "," + dt.Day + ")"
									+ " and "
									+ "{rechkopf.storniert} <= Date(" + dtB.Year + "," + dtB.Month + "," + dtB.Day + ")"
								+ ")");
				dlgCrReport.Show();
				dlgCrReport.BringToFront();
				hideDruckAnzeige();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}
		
		/// <summary>
		/// Unlike the payment list, this keeps only payments whose status equals STATUS_GELOESCHT,
		/// within the lastchange range.
		/// </summary>
		public void druckenStornolisteZahlungen(DateTime dt, DateTime dtB)
		{
            if (!m_userinfo.darfZahlungStornieren())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler",
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            try
            {
				showDruckAnzeige();
				
				CrystalReport dlgCrReport = new CrystalReport(this, "stornolisteZahlungen.rpt");
				dlgCrReport.loadData("({v_kassenbuch_zahlungen.status} = " + Constants.STATUS_GELOESCHT + ") and " +
								     "({v_kassenbuch_zahlungen.mandantid} = " + getCurrentMandant() + ") and "
								+ "({v_kassenbuch_zahlungen.lastchange} >= Date(" + dt.Year + "," + dt.Month + "," + dt.Day + ")"
									+ " and "
									+ "{v_kassenbuch_zahlungen.lastchange} <= Date(" + dtB.Year + "," + dtB.Month + "," + dtB.Day + ")"
								+ ")");
				dlgCrReport.Show();
				dlgCrReport.BringToFront();
				hideDruckAnzeige();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}

        /// <summary>
        /// Selects by the booking's cancellation date storniert and by the client stored on
        /// buchungpos.
        /// </summary>
        public void druckenStornolisteBuchungen(DateTime dt, DateTime dtB)
        {
            if (!m_userinfo.darfBuchungenStornieren())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler",
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            try
            {
                showDruckAnzeige();

                CrystalReport dlgCrReport = new CrystalReport(this, "stornolisteBuchungen.rpt");
                dlgCrReport.loadData("({buchungpos.mandantid} = " + getCurrentMandant() + ") and "
                                + "({buchungen.storniert} >= Date(" + dt.Year + "," + dt.Month + "," + dt.Day + ")"
                                    + " and "
                                    + "{buchungen.storniert} <= Date(" + dtB.Year + "," + dtB.Month + "," + dtB.Day + ")"
                                + ")");
                dlgCrReport.Show();
                dlgCrReport.BringToFront();
                hideDruckAnzeige();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

        }

        /// <summary>
        /// Opens an empty invoice dialog, because zero ids skip both loading branches in
        /// RechnungErfassen, which also performs the permission check.
        /// </summary>
        private void btnAbrechnen_Click(object sender, CommandEventArgs e)
        {
            RechnungErfassen(0, 0,DateTime.MinValue);
        }

        /// <summary>
        /// Creates a new invoice dialog on every call and shows it modally, so the method returns
        /// only once the dialog is closed. A positive dBuchId loads that booking and takes
        /// precedence; otherwise a positive dGastId loads the guest, with refDate as the reference
        /// date. The dialog's Tag keeps its tsFenster entry, which reactivates it.
        /// </summary>
        public void RechnungErfassen(int dBuchId, int dGastId, DateTime refDate)
        {
            if (!m_userinfo.darfRechnungenVerwalten())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler",
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            dlgRechnungErfassen = new RechnungErfassen(this, m_db);
            dlgRechnungErfassen.Tag = tsFenster.Items.Add(dlgRechnungErfassen.Text, imageList1.Images[5], new EventHandler(ActivateRechnungErfassen));
            if (dBuchId > 0)
            {
                dlgRechnungErfassen.LoadBuchId = dBuchId;
            }
            else if (dGastId > 0)
            {
                dlgRechnungErfassen.dtRefDate = refDate;
                dlgRechnungErfassen.LoadGastId = dGastId;
            }

            dlgRechnungErfassen.ShowDialog();
        }

        /// <summary>
        /// Opens a new modal invoice dialog and loads the invoice header dReKopfId into it before
        /// showing it.
        /// </summary>
        public void RechnungLaden(int dReKopfId)
        {
            if (!m_userinfo.darfRechnungenVerwalten())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler",
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            dlgRechnungErfassen = new RechnungErfassen(this, m_db);
            dlgRechnungErfassen.Tag = tsFenster.Items.Add(dlgRechnungErfassen.Text, imageList1.Images[5], new EventHandler(ActivateRechnungErfassen));
            dlgRechnungErfassen.loadRechnungKopfId(dReKopfId);
            dlgRechnungErfassen.ShowDialog();
        }

        /// <summary>
        /// Keeps a single payment window as an MDI child. It is created, maximized and listed in
        /// tsFenster only when none exists or the old one was disposed; otherwise the existing
        /// window is just brought to the front.
        /// </summary>
        public void ZahlungErfassen(int dBuchId, int dGastId)
        {
            if (!m_userinfo.darfZahlungErfassen())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler",
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            if (dlgZahlungErfassen == null || dlgZahlungErfassen.IsDisposed)
            {
                dlgZahlungErfassen = new Zahlung(this, m_db, null);
                dlgZahlungErfassen.MdiParent = this;
                dlgZahlungErfassen.WindowState = FormWindowState.Maximized;
                dlgZahlungErfassen.ShowInTaskbar = false;
                dlgZahlungErfassen.Show();
				dlgZahlungErfassen.Tag = tsFenster.Items.Add(dlgZahlungErfassen.Text, imageList1.Images[5], new EventHandler(ActivateZahlungErfassen));
            }
            dlgZahlungErfassen.BringToFront();
        }

		/// <summary>
		/// Reuses or creates the payment window the same way as ZahlungErfassen, then loads the
		/// cash book entry dKassbuchId into it.
		/// </summary>
		public void loadZahlung(int dKassbuchId)
		{
            if (!m_userinfo.darfZahlungErfassen())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler",
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            if (dlgZahlungErfassen == null || dlgZahlungErfassen.IsDisposed)
            {
                dlgZahlungErfassen = new Zahlung(this, m_db, null);
                dlgZahlungErfassen.MdiParent = this;
				dlgZahlungErfassen.WindowState = FormWindowState.Maximized;
				dlgZahlungErfassen.ShowInTaskbar = false;
                dlgZahlungErfassen.Show();
				dlgZahlungErfassen.Tag = tsFenster.Items.Add(dlgZahlungErfassen.Text, imageList1.Images[5], new EventHandler(ActivateZahlungErfassen));
            }
			dlgZahlungErfassen.loadZahlung(dKassbuchId);
            dlgZahlungErfassen.BringToFront();
		}

        private void btnZusatzleistungenVerwalten_Click(object sender, CommandEventArgs e)
        {
            if (!m_userinfo.darfZusatzleistungenVerwalten())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler",
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            // The extra-services window follows the same single-instance rule: it is recreated
            // only when it is null or disposed.
            if (dlgZusatzleistungen == null || dlgZusatzleistungen.IsDisposed)
            {
                dlgZusatzleistungen = new ZusatzleistungenStamm(this, m_db);
                dlgZusatzleistungen.MdiParent = this;
				dlgZusatzleistungen.WindowState = FormWindowState.Maximized;
				dlgZusatzleistungen.ShowInTaskbar = false;
                dlgZusatzleistungen.Show();
				dlgZusatzleistungen.Tag = tsFenster.Items.Add(dlgZusatzleistungen.Text, imageList1.Images[5], new EventHandler(ActivateZusatzleistungen));
            }
            dlgZusatzleistungen.BringToFront();
        }

        /// <summary>
        /// On a client change, each of these windows is told to reload if it exists and is not
        /// disposed; the home window refreshes its front office panel instead.
        /// </summary>
        private void tscbMandanten_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dlgLeistungen != null && !dlgLeistungen.IsDisposed) dlgLeistungen.Mandantwechsel();
            if (dlgBelegungsplan != null && !dlgBelegungsplan.IsDisposed) dlgBelegungsplan.Mandantwechsel();
            if (dlgHome != null && !dlgHome.IsDisposed) dlgHome.refreshFrontOfficePanel();
            if (dlgStatistik != null && !dlgStatistik.IsDisposed) dlgStatistik.Mandantwechsel();
            if (dlgAngebote != null && !dlgAngebote.IsDisposed) dlgAngebote.Mandantwechsel();
            if (dlgKBS != null && !dlgKBS.IsDisposed) dlgKBS.Mandantwechsel();
            if (dlgTagAbschl != null && !dlgTagAbschl.IsDisposed) dlgTagAbschl.Mandantwechsel();
            if (dlgTagAbschlArchiv != null && !dlgTagAbschlArchiv.IsDisposed) dlgTagAbschlArchiv.Mandantwechsel();
            if (dlgKontenUndSalden != null && !dlgKontenUndSalden.IsDisposed) dlgKontenUndSalden.Mandantwechsel();
        }

        /// <summary>
        /// Starts the update-check executable from sAppPath with sDataPath as its argument,
        /// appending beta when beta updates are enabled. It does not wait for the process: true
        /// means only that it started, and any exception yields false.
        /// </summary>
        private bool runUpdateVersionCheck(string sAppPath, string sDataPath)
        {
            try
            {
                String sPath = sAppPath + "myZalvenexationUpdateCheck.exe";
                String sArg = sDataPath;
                if (settings.einst.betaUpdates) sArg += " beta";
                Process myProcess = new Process();
                myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                myProcess.StartInfo.FileName = sPath;
                myProcess.StartInfo.Arguments = sArg;
                myProcess.Start();
                return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Starts the update installer from sAppPath with sDatei as its only argument; returns true
        /// if it started and false on any exception.
        /// </summary>
        private bool runUpdateInstall(string sAppPath, String sDatei)
        {
            try
            {
                String sPath = sAppPath + "myZalvenexationUpdateInstall.exe";
                String sArg = String.Format("{0}", sDatei);
                Process myProcess = new Process();
                myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                myProcess.StartInfo.FileName = sPath;
                myProcess.StartInfo.Arguments = sArg;
                myProcess.Start();
                return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Returns false only when the downloaded version file loads and its latest entry, with
        /// .zip removed, differs from sDatei. A missing file, an unloaded file or an exception all
        /// leave the result true. The beta setting decides which version file is downloaded into
        /// the user's application data folder.
        /// </summary>
        private Boolean checkProgrammUpdate()
        {
            Boolean res = true;
            String sVersUpd = System.Windows.Forms.Application.UserAppDataPath + @"\version.xml";
            if(settings.einst.betaUpdates) Util.DownloadFile("www.updates.example/updateBeta/version.xml", sVersUpd);
            else Util.DownloadFile("www.updates.example/update/version.xml", sVersUpd);

            if (File.Exists(sVersUpd))
            {
                try
                {
                    XmlUpdate xmlU = new XmlUpdate(sVersUpd);
                    if (xmlU.bLoaded)
                    {
                        if (!xmlU.vuc.latest.Replace(".zip", "").Equals(sDatei)) res = false;
                    }
                }
                catch(Exception)
                {
                    // Nothing... Error -> return true to start Program
                }
            }
            return res;
        }

        /// <summary>
        /// The using block disposes the license dialog once it closes.
        /// </summary>
        private void btnLizenzinfo_Click(object sender, CommandEventArgs e)
        {
            using (LicenseInfo licDlg = new LicenseInfo())
            {
                licDlg.licInfo.ShowLicenseInfo(_lic);
                licDlg.ShowDialog();
            }
        }

        /// <summary>
        /// The timer disables itself first, so the check runs only once. A license for 3 stations
        /// with 3 already counted gives 3 &lt; 4, so this station is rejected and closer is
        /// enabled.
        /// </summary>
        private void checkLicenseMaxStations_Tick(object sender, EventArgs e)
        {
            checkLicenseMaxStations.Enabled = false;
            if (Lizenz.AnzahlArbeitsplaetze < logonBean.getCurrentStationsCount() + 1)
            {
                // Maximale Anzahl Arbeitsplätze erreicht
                MessageBox.Show("Die maximal erlaubte Anzahl an Arbeitsplätzen ist bereits erreicht!", "Fehler",
                MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                closer.Enabled = true;
            }
        }

        private void btnLizenzErneuern_Click(object sender, CommandEventArgs e)
        {
            LizenzErneuern(false);
        }
    }
}
