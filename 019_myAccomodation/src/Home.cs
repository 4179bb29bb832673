/*
 * Turns the start page's internal events into screen updates and turns an online booking record
 * into local bookings. The constructor builds the settings bean, fills the front-office panel and
 * the settings, then attaches one handler each to the fill, action and error events.
 * errorEventFunction shows or hides the error label on the online-bookings list item, and
 * fillEventFunction routes each fill event id to its matching fill method. doAutoBuchung takes one
 * online booking and, for each booked unit, saves an occupancy, a booking and its booking
 * positions with split price details. It can also create a guest first, and at the end it opens a
 * booking dialog for each saved occupancy.
 */
using System;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;

using System.Security.Cryptography;
using System.Collections;
using System.Collections.Generic;

using Janus.Windows.ButtonBar;

using System.Drawing.Printing;

using Janus.Windows.TimeLine;


namespace myAccomodation
{
	public partial class Home : System.Windows.Forms.Form
	{
		/// <summary>
		/// Main form; doAutoBuchung reads the current user id from it and hands it to each
		/// LeistungBuchen dialog it opens.
		/// </summary>
		MainForm m_f;
		/// <summary>
		/// Database used for the settings bean, the parameter lookup, guest creation and category
		/// lookup, while doAutoBuchung builds most of its beans from its own db argument.
		/// </summary>
		database m_db;
		HomeListItem hliGuest;
		HomeListItem hliVerpflegung;
		HomeListItem hliAnmeldung;
		HomeListItem2 hliReservierung;
		HomeListItem2 hliOffenePosten;
		/// <summary>
		/// Target of errorEventFunction; both error branches check it for null before use.
		/// </summary>
		HomeListItem3 hliOnlineBuchungen;
		HomeListItem4 hliListenHeute;
		HomeListItem2 hliGastNachrichten;
		HomeListItem2 hliEvents;

		int dGuestIdx;
		int dVerpflegungIdx;
		int dAnmeldungIdx;
		int dReservierungIdx;
		int dOffenePostenIdx;
		int dOnlineBuchungenIdx;
		int dListenHeuteIdx;
		int dGastNachrichtenIdx;
		int dEventIdx;

		/// <summary>
		/// Created in the constructor from m_db before any fill call runs, so it already exists
		/// when those calls run.
		/// </summary>
		HomeSettingsBean hsb;

		bool bLoading;

		System.ComponentModel.IContainer components;
		System.Windows.Forms.SplitContainer splitContainer1;
		Janus.Windows.ButtonBar.ButtonBar bbNavigation;
		System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		System.Windows.Forms.ImageList imageList1;
		Janus.Windows.UI.Dock.UIPanelManager uiPanelManager1;
		Janus.Windows.UI.Dock.UIPanel uiPanelEinstellungenFrontOffice;
		Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel0Container;
		System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		Janus.Windows.UI.Dock.UIPanel uiPanelEinstellungenListen;
		Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel1Container;
		Janus.Windows.UI.Dock.UIPanel uiPanelEinstellungenManager;
		Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel3Container;
		System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		Janus.Windows.UI.Dock.UIPanel uiPanelEinstellungenBackOffice;
		Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel2Container;
		System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		System.Windows.Forms.ImageList imageList2;
		Janus.Windows.UI.Dock.UIPanel uiPanelEinstellungenExport;
		Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel4Container;
		Janus.Windows.UI.Dock.UIPanel uiPanel0;
		Janus.Windows.UI.Dock.UIPanel uiPanel1;
		Janus.Windows.UI.Dock.UIPanel uiPanel2;
		Janus.Windows.UI.Dock.UIPanel uiPanel3;
		System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
		Janus.Windows.UI.Dock.UIPanel uiPanelEinstellungenEvents;
		Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelEinstellungenEventsContainer;
		System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;

		/// <summary>
		/// Each of these three events gets exactly one handler in the constructor, and every
		/// handler casts its param to MyEventArgs.
		/// </summary>
		event fillEvent fill;
		event actionEvent action;
		event errorEvent error;

		public Home(MainForm f, database db)
		{
			// Must run first, because the fill calls and the AutoHide settings below use controls
			// that it creates.
			InitializeComponent();

			m_f = f;
			m_db = db;
			
			hsb = new HomeSettingsBean(m_db);
			fillFrontOfficePanel();
			
			fillEinstellungen();
			// The handlers are attached only after the initial fill calls have run.
			fill += new fillEvent(fillEventFunction);
			action += new actionEvent(actionEventFunction);
			error += new errorEvent(errorEventFunction);
			
			// All six settings panels are set to auto-hide once setup is complete.
			uiPanelEinstellungenFrontOffice.AutoHide = true;
			uiPanelEinstellungenListen.AutoHide = true;
			uiPanelEinstellungenBackOffice.AutoHide = true;
			uiPanelEinstellungenManager.AutoHide = true;
			uiPanelEinstellungenExport.AutoHide = true;
			uiPanelEinstellungenEvents.AutoHide = true;
		}
		
		/// <summary>
		/// Handles only the two online-booking error ids and ignores any other id; a param that is
		/// not a MyEventArgs throws InvalidCastException at the cast.
		/// </summary>
		public void errorEventFunction(object sender, object param)
		{
			MyEventArgs args = (MyEventArgs) param;
			
			if (args.eventid == Constants.EVENT_ERROR_OTA_SHOW && hliOnlineBuchungen != null)
			{
				// For the show event, oValue is cast to string[] and its first two entries become
				// the label's two texts, so an array shorter than two throws.
				if (args.oValue != null)
				{
					string[] fehlertexte = (string[]) args.oValue;
					
					hliOnlineBuchungen.showErrorLabel3(
						fehlertexte[0],
						fehlertexte[1]);
				}
				else
				{
					// With no texts supplied, a generic error text is shown with an empty second
					// line.
					hliOnlineBuchungen.showErrorLabel3(
						"Unbekannter Fehler",
						"");
				}
			}
			else if (args.eventid == Constants.EVENT_ERROR_OTA_HIDE)
			{
				if (hliOnlineBuchungen != null)
				{
					hliOnlineBuchungen.hideErrorLabel3();
				}
			}
		}

		/// <summary>
		/// Runs at most one branch per event; an id with no matching branch does nothing.
		/// </summary>
		public void fillEventFunction(object sender, object param)
		{
			MyEventArgs args = (MyEventArgs) param;
			if (args.eventid == Constants.EVENT_FILLGUEST)
			{
				fillGuestWork();
			}
			else if (args.eventid == Constants.EVENT_FILLVERPFLEGUNG)
			{
				fillVerpflegungWork();
			}
			else if (args.eventid == Constants.EVENT_FILLANMELDUNG)
			{
				fillAnmeldungWork();
			}
			else if (args.eventid == Constants.EVENT_FILLRESERVIERUNG)
			{
				fillReservierungWork();
			}
			else if (args.eventid == Constants.EVENT_FILLOFFENEPOSTEN)
			{
				fillOffenePostenWork();
			}
			else if (args.eventid == Constants.EVENT_FILLONLINEBUCHUNGEN)
			{
				fillOnlineBuchungenWork();
			}
			else if (args.eventid == Constants.EVENT_FILLGASTNACHRICHTEN)
			{
				fillGastNachrichtenWork();
			}
			else if (args.eventid == Constants.EVENT_FILLEVENTS)
			{
				fillEventsWork();
			}
		}

		/// <summary>
		/// Returns false when the category is not mapped or too few free units exist, and in both
		/// cases nothing is saved. Otherwise it returns true, even if single saves inside the loop
		/// fail.
		/// </summary>
		public bool doAutoBuchung(database db, OtaBuchungenStruct obs)
		{
			bool bSuccess = true;
			
			BelegungenBean bbe = new BelegungenBean(db);
			BuchungenBean bbu = new BuchungenBean(db);
			BuchungposBean bbp = new BuchungposBean(db);
			LogieBean lb = new LogieBean(db);
			ArrangementBean ab = new ArrangementBean(db);
			ServiceleistungenBean sb = new ServiceleistungenBean(db);
			
			// dKurtaxeGesamt adds up the tourist tax of every unit, while dServiceleistungGesamt
			// is assigned anew on each pass and is not reset between units.
			double dKurtaxeGesamt = 0;
			double dServiceleistungGesamt = 0;
			
			bool bGastanlage = false;
			
			// Guest creation is on only when this parameter exists and its value equals "Ja"
			// exactly, which is case-sensitive; a missing parameter means no guest.
			ParameterStruct ps = new ParameterBean(m_db).get("OTAEvlerexAutoGastanlage");
			
			// Gast anlegen?
			if (ps != null)
			{
				if (ps.Wert.Equals("Ja"))
				{
					bGastanlage = true;
				}
			}
			
			// wenn die Leistung nicht auf eine lokale Leistung gemappt ist,
			// beenden wir die Buchung gleich hier
			if (obs.LeistungId == 0)
			{
				MessageBox.Show("Buchung kann nicht eingetragen werden, da die gebuchte Leistung anscheinend nicht gemappt ist!", "Fehler",
				                MessageBoxButtons.OK, MessageBoxIcon.Hand, 
				                MessageBoxDefaultButton.Button1);
				
				// Leaves before any bean saves anything.
				return false;
			}
			
			// Each entry is used below as a unit id (Leistungseinheitid), so the list is read as
			// the free units of the booked category for the stay.
			List<int> lleis = bbe.getVerfuegbarkeiten(obs.LeistungId, obs.Von, obs.Bis);
			
			// wir suchen verfügbare Kategorie
			if (lleis.Count < obs.AnzahlLeistungen)
			{
				MessageBox.Show("Es sind nicht genügend Zimmer in der online gebuchten Kategorie frei, es werden deshalb generell verfügbare Einheiten verwendet!", "Hinweis",
				                MessageBoxButtons.OK, MessageBoxIcon.Warning, 
				                MessageBoxDefaultButton.Button1);
				
				// The fallback draws from every free unit of the Mandant, but each occupancy still
				// records obs.LeistungId as its category.
				lleis = bbe.getAllVerfuegbarkeitenOnMandant(obs.MandantId, obs.Von, obs.Bis);
			}
			
			// Also guards the fallback list; with too few units even there, the else branch
			// reports the problem and returns false.
			if (lleis.Count >= obs.AnzahlLeistungen)
			{
				// Gast soll angelegt werden
				int iGastId = 0;
				
				if (bGastanlage)
				{
					GastdatenBean gb = new GastdatenBean(m_db);
					
					GastdatenStruct gs = new GastdatenStruct();
					
					gs.Nachname = obs.Gastname;
					gs.Lastchange = DateTime.Now;
					gs.LastchangeUser = m_f.m_userinfo.Id;
					gs.GastSeit = DateTime.Today;
					
					// iGastId is taken from gs.Id only after a successful save; if the save fails
					// it stays 0, and the bookings get no guest.
					if (gb.save(gs))
					{
						iGastId = gs.Id;
					}
				}
				
				// jetzt die Buchungen anlegen
				List<int> lbids = new List<int>();
				
				// One occupancy, booking and set of positions is made per booked unit, with unit i
				// taken from lleis[i]; for example, 2 units with lleis [7, 9] books units 7 and 9.
				for (int i = 0; i < obs.AnzahlLeistungen; i++)
				{
					BelegungenStruct bs = new BelegungenStruct();
					bs.Id = 0;
					bs.Info = obs.Gastname;
					bs.Lastchange = DateTime.Now;
					bs.Lastchangeuser = 0;
					bs.Leistungid = obs.LeistungId;
					bs.Leistungseinheitid = lleis[i];
					bs.Mandantid = obs.MandantId;
					// The date part of Von and Bis is joined with the fixed arrival or departure
					// time and parsed back into a DateTime.
					bs.Bis = Util.ToDateTime(obs.Bis.ToShortDateString() + " " + Constants.abreise_zeit);
					bs.Buchungskanal = 0;
					bs.Externalid = obs.ExtId;
					bs.ExternalidIdxNumber = 0;
					bs.Status = Constants.STATUS_GUELTIG;
					bs.Von = Util.ToDateTime(obs.Von.ToShortDateString() + " " + Constants.anreise_zeit);
					bs.Buchungskanal = Constants.CHANNEL_ONLINEBUCHUNG;
					
					// If the occupancy save fails, that unit gets no booking, no positions and no
					// dialog.
					if (bbe.save(bs))
					{
						// obs.BelegungId is overwritten on each pass, so the positions below
						// always point at the current unit's occupancy.
						obs.BelegungId = bs.Id;
						lbids.Add(bs.Id);
						
						// Buchung anlegen
						BuchungenStruct bus = new BuchungenStruct();
						bus.GastId = 0;
						bus.Id = 0;
						bus.Lastchange = DateTime.Now;
						bus.Lastchangeuser = 0;
						bus.Status = 0;
						bus.Storniert = Util.getMinDate();
						
						// Besonderheit is built up from the guest name, the booked category (if
						// found), the online total and any remark, one per line.
						bus.Besonderheit = "Online-Buchung: " + obs.Gastname;
						
						if (bGastanlage && iGastId > 0)
						{
							bus.GastId = iGastId;
						}
						
						LeistungStruct ls = new LeistungBean(m_db).getLeistung(obs.LeistungId);
						
						if (ls != null)
						{
							bus.Besonderheit += "\r\ngebuchte Kategorie: " + ls.Bezeichnung;
						}
						
						bus.Besonderheit += "\r\ngebuchter Gesamtpreis: " + obs.Gesamtpreis;
						
						if (obs.Bemerkung != null && obs.Bemerkung.Length > 0)
						{
							bus.Besonderheit += "\r\n" + obs.Bemerkung;
						}
						
						// obs.BuchungId changes only when the booking save succeeds; the positions
						// below use bus.Id.
						if (bbu.save(bus))
						{
							obs.BuchungId = bus.Id;
						}
						
						// erste Pos. anlegen
						BuchungposStruct bps = new BuchungposStruct();
						bps.Id = 0;
						DateTime dtd = obs.Von;
						DateTime dtb = obs.Bis;
						// Nights are the whole days between the raw Von and Bis dates; for
						// example, arrival on the 3rd and departure on the 6th gives 3.
						bps.AnzNaechte = dtb.Subtract(dtd).Days;
						
						// The first position covers adults only; children get their own
						// zero-priced positions further down.
						bps.Anzpers = obs.AnzahlErwachsene;
						
						bps.Arrangementid = ab.getStd(obs.MandantId).Id;
						
						bps.Buchungid = bus.Id;
						bps.Lastchange = DateTime.Now;
						bps.Lastchangeuser = 0;
						
						bps.Logieid = lb.getStdLogie(obs.MandantId).Id;
						
						bps.Mandantid = obs.MandantId;
						
						// The price is fixed by hand, and both the daily and the total price take
						// the full online total.
						bps.ManuellerPreis = true;
						bps.MsNr = "";
						bps.NichtUmbuchen = false;
						bps.Preisgruppe = PreisgruppenBean.getStd(db, obs.MandantId);
						
						bps.Serviceleistungid = ServiceleistungenBean.getStd(db, obs.MandantId);
						bps.Status = 0;
						
						bps.Tagespreis = obs.Gesamtpreis;
						
						bps.FVAbgabe = 0;
						
						bps.Gesamtpreis = obs.Gesamtpreis;
						
						bps.Leistungid = obs.LeistungId;
						bps.Leistungseinheitid = bs.Leistungseinheitid;
						bps.Storniert = Util.getMinDate();
						bps.Belegungid = obs.BelegungId;
						
						bbp.save(bps);
						
						// manuelle Zuweisung von Unterkunft, Verpflegung, Gebühren
						LogieStruct l = lb.getLogie(bps.Logieid);
						double dUnterkunft = 0;
						double dVerpflegung = 0;
						int iUnterkunft = 0;
						int iVerpflegung = 0;
						if (l != null)
						{
							dUnterkunft = 
								l.getPreis1(dtd) *
								bps.Anzpers *
								bps.AnzNaechte;
							dVerpflegung = 
								l.getPreis2(dtd) *
								bps.Anzpers *
								bps.AnzNaechte;
							iUnterkunft = l.Konto == 0 ? Constants.KONTO_VERPFLEGUNG : l.Konto;
							iVerpflegung = l.Konto2 == 0 ? Constants.KONTO_VERPFLEGUNG : l.Konto2;
						}
						
						double dLeistung = 0;
						
						try
						{
							// The remainder is the online total minus lodging and board, and it
							// goes to KONTO_UEBERNACHTUNG. For example, 300 − 2×3×20 − 2×3×10
							// gives 120. It is always added, even when zero or negative, while
							// lodging and board lines are added only when positive.
							dLeistung = obs.Gesamtpreis;
							dLeistung -= dUnterkunft;
							dLeistung -= dVerpflegung;
							
							List<PreisdetailStruct> lpds = new List<PreisdetailStruct>();
							PreisdetailStruct pds = new PreisdetailStruct();
							pds.Id = 0;
							pds.Konto = Constants.KONTO_UEBERNACHTUNG;
							pds.MandantId = obs.MandantId;
							pds.Betrag = dLeistung;
							lpds.Add(pds);
							
							if (dUnterkunft > 0)
							{
								pds = new PreisdetailStruct();
								pds.Id = 0;
								pds.Konto = iUnterkunft;
								pds.MandantId = obs.MandantId;
								pds.Betrag = dUnterkunft;
								lpds.Add(pds);
							}
							
							if (dVerpflegung > 0)
							{
								pds = new PreisdetailStruct();
								pds.Id = 0;
								pds.Konto = iVerpflegung;
								pds.MandantId = obs.MandantId;
								pds.Betrag = dVerpflegung;
								lpds.Add(pds);
							}
							
							ArrangementStruct ar = ab.getArrangement(bps.Arrangementid);
							
							// Kurtaxen berechnen
							double dKurtaxe = ar.FVAbgabe * bps.Anzpers * bps.AnzNaechte;
							int iKurtaxe = ar.KontoId;
							
							if (dKurtaxe > 0 && iKurtaxe == 0)
							{
								MessageBox.
									Show(
									"Achtung, mindestens einem Arrangement wurde noch kein Konto für die Kurtaxe zugewiesen! Bitte legen Sie ggf. ein Konto für Kurtaxe an und ordnen Sie es den Arrangements zu!", "Fehler",
									MessageBoxButtons.OK, MessageBoxIcon.Warning, 
									MessageBoxDefaultButton.Button1);
							}
							
							if (dKurtaxe > 0)
							{
								pds = new PreisdetailStruct();
								
								pds = new PreisdetailStruct();
								pds.Id = 0;
								pds.Konto = iKurtaxe;
								pds.MandantId = obs.MandantId;
								pds.Betrag = dKurtaxe;
								lpds.Add(pds);
								
								dKurtaxeGesamt += dKurtaxe;
							}
							
							// Serviceleistungen berechnen
							ServiceleistungenStruct sls = sb.getStdServiceleistung(obs.MandantId);
							
							int iKontoServiceleistung = 0;
							
							if (sls != null)
							{
								iKontoServiceleistung = sls.Konto;
								
								// Service is per person and day, per day, or a percentage of the
								// remainder; for example, 5 % of 120 gives 6. Any other Berechnung
								// value leaves the amount from the previous unit in place.
								if (sls.Berechnung == Constants.BERECHNUNG_STAMM_PRO_PERSON_TAG)
								{
									dServiceleistungGesamt = sls.Preis * bps.AnzNaechte * bps.Anzpers;
								}
								else if (sls.Berechnung == Constants.BERECHNUNG_STAMM_PRO_TAG)
								{
									dServiceleistungGesamt = sls.Preis * bps.AnzNaechte;
								}
								else if (sls.Berechnung == Constants.BERECHNUNG_STAMM_PROZENTUAL)
								{
									dServiceleistungGesamt = (dLeistung / 100) * sls.Preis;
								}
							}
							
							if (dServiceleistungGesamt > 0)
							{
								pds = new PreisdetailStruct();
								pds.Id = 0;
								pds.Konto = iKontoServiceleistung;
								pds.MandantId = obs.MandantId;
								pds.Betrag = dServiceleistungGesamt;
								lpds.Add(pds);
							}
							
							// The price details are stored against the position id set by the save
							// above, together with the nights and the service total.
							new BuchungposPreisdetailsBean(db).savePreisdetails(lpds, bps.Id, 0, bps.AnzNaechte, 0, 0, 0, dServiceleistungGesamt);
							
							BuchposPreiseBean bpb = new BuchposPreiseBean(db);
							PreisStruct pst = new PreisStruct();
							
							pst.Id = 0;
							pst.Leistungid = bps.Leistungid;
							pst.Mandantid = obs.MandantId;
							pst.Preisgruppeid = bps.Preisgruppe;
							pst.Anznaechte = bps.AnzNaechte;
							pst.Anzpers = bps.Anzpers;
							pst.Arrangementid = bps.Arrangementid;
							// The stored price record carries only the remainder, not the full
							// online total.
							pst.Betrag = dLeistung;
							bpb.savePreis(pst, bps.Id, 0);
							
						}catch (System.FormatException fe) {}
						
						// kind anlegen?
						if (obs.AnzahlKinder > 0)
						{
							// wenn die Kinder namentlich benannt sind,
							// können wir die pers. Aufteilung unter den
							// Kindern berechnen, ansonsten wird die Anzahl
							// auf die Gesamtzahl erhöht
							
							if (obs.AlterKinder.Length > 0)
							{
								int iArrangement = ab.getFirstKind(obs.MandantId).Id;
								
								String[] sKinder = obs.AlterKinder.Split(';');
								
								Hashtable htKinder = new Hashtable();
								
								// Children without a listed age are counted under the first child
								// arrangement up front.
								if (sKinder.Length < obs.AnzahlKinder)
								{
									htKinder.Add(iArrangement, obs.AnzahlKinder - sKinder.Length);
								}
								
								foreach (String skind in sKinder)
								{
									int iA = 0;
									
									try{
										// An age that does not parse leaves iA at 0, so that child
										// falls back to the first child arrangement. For example,
										// 3 children with "4;x" give 1 + 1 = 2 under the first
										// child arrangement and 1 under the arrangement for age 4.
										iA = ab.getArrangementOnAge(obs.MandantId, int.Parse(skind)).Id;
									}catch (System.FormatException fe) {}
									
									if (iA > 0)
									{
										int iAnz = 0;
										
										if (htKinder.ContainsKey(iA))
										{
											iAnz = (int) htKinder[iA];
											iAnz++;
											htKinder[iA] = iAnz;
										}
										else
										{
											iAnz++;
											htKinder.Add(iA, iAnz);
										}
									}
									else
									{
										int iAnz = 0;
										
										if (htKinder.ContainsKey(iArrangement))
										{
											iAnz = (int) htKinder[iArrangement];
											iAnz++;
											htKinder[iArrangement] = iAnz;
										}
										else
										{
											iAnz++;
											htKinder.Add(iArrangement, iAnz);
										}
									}
								}
								
								// One zero-priced position is saved per arrangement, with its
								// child count as the person count; Hashtable gives no fixed order.
								foreach (System.Collections.DictionaryEntry de in htKinder)
								{
									bps = new BuchungposStruct();
									bps.Id = 0;
									bps.AnzNaechte = dtb.Subtract(dtd).Days;
									bps.Anzpers = ((int) de.Value);
									
									bps.Arrangementid = ((int) de.Key);
									
									bps.Buchungid = bus.Id;
									bps.Lastchange = DateTime.Now;
									bps.Lastchangeuser = 0;
									
									bps.Logieid = lb.getStdLogie(obs.MandantId).Id;
									
									bps.Mandantid = obs.MandantId;
									
									bps.ManuellerPreis = true;
									bps.MsNr = "";
									bps.NichtUmbuchen = false;
									bps.Preisgruppe = PreisgruppenBean.getStd(db, obs.MandantId);
									
									bps.Serviceleistungid = ServiceleistungenBean.getStd(db, obs.MandantId);
									bps.Status = 0;
									
									bps.Tagespreis = 0;
									
									bps.FVAbgabe = 0;
									
									bps.Gesamtpreis = bps.Tagespreis;
									
									bps.Leistungid = obs.LeistungId;
									bps.Leistungseinheitid = bs.Leistungseinheitid;
									bps.Storniert = Util.getMinDate();
									bps.Belegungid = obs.BelegungId;
									
									bbp.save(bps);
									
									try
									{
										List<PreisdetailStruct> lpds = new List<PreisdetailStruct>();
										
										PreisdetailStruct p = new PreisdetailStruct();
										p.Id = 0;
										p.Konto = Constants.KONTO_UEBERNACHTUNG;
										p.MandantId = obs.MandantId;
										p.Betrag = 0;
										lpds.Add(p);
										
										new BuchungposPreisdetailsBean(db).savePreisdetails(lpds, bps.Id, 0, bps.AnzNaechte, 0, 0, 0, 0);
										
										BuchposPreiseBean bpb = new BuchposPreiseBean(db);
										PreisStruct pst = new PreisStruct();
										
										pst.Id = 0;
										pst.Leistungid = bps.Leistungid;
										pst.Mandantid = obs.MandantId;
										pst.Preisgruppeid = bps.Preisgruppe;
										pst.Anznaechte = bps.AnzNaechte;
										pst.Anzpers = bps.Anzpers;
										pst.Arrangementid = bps.Arrangementid;
										pst.Betrag = 0;
										bpb.savePreis(pst, bps.Id, 0);
										
									}catch (System.FormatException fe) {}

								}
							}
							else
							{
								// Without ages, all children share one zero-priced position under
								// the first child arrangement.
								bps = new BuchungposStruct();
								bps.Id = 0;
								bps.AnzNaechte = dtb.Subtract(dtd).Days;
								bps.Anzpers = obs.AnzahlKinder;
								
								bps.Arrangementid = ab.getFirstKind(obs.MandantId).Id;
								
								bps.Buchungid = bus.Id;
								bps.Lastchange = DateTime.Now;
								bps.Lastchangeuser = 0;
								
								bps.Logieid = lb.getStdLogie(obs.MandantId).Id;
								
								bps.Mandantid = obs.MandantId;
								
								bps.ManuellerPreis = true;
								bps.MsNr = "";
								bps.NichtUmbuchen = false;
								bps.Preisgruppe = PreisgruppenBean.getStd(db, obs.MandantId);
								
								bps.Serviceleistungid = ServiceleistungenBean.getStd(db, obs.MandantId);
								bps.Status = 0;
								
								bps.Tagespreis = 0;
								
								bps.FVAbgabe = 0;
								
								bps.Gesamtpreis = bps.Tagespreis;
								
								bps.Leistungid = obs.LeistungId;
								bps.Leistungseinheitid = bs.Leistungseinheitid;
								bps.Storniert = Util.getMinDate();
								bps.Belegungid = obs.BelegungId;
								
								bbp.save(bps);
								
								try
								{
									List<PreisdetailStruct> lpds = new List<PreisdetailStruct>();
									
									PreisdetailStruct p = new PreisdetailStruct();
									p.Id = 0;
									p.Konto = Constants.KONTO_UEBERNACHTUNG;
									p.MandantId = obs.MandantId;
									p.Betrag = 0;
									lpds.Add(p);
									
									new BuchungposPreisdetailsBean(db).savePreisdetails(lpds, bps.Id, 0, bps.AnzNaechte, 0, 0, 0, 0);
									
									BuchposPreiseBean bpb = new BuchposPreiseBean(db);
									PreisStruct pst = new PreisStruct();
									
									pst.Id = 0;
									pst.Leistungid = bps.Leistungid;
									pst.Mandantid = obs.MandantId;
									pst.Preisgruppeid = bps.Preisgruppe;
									pst.Anznaechte = bps.AnzNaechte;
									pst.Anzpers = bps.Anzpers;
									pst.Arrangementid = bps.Arrangementid;
									pst.Betrag = 0;
									bpb.savePreis(pst, bps.Id, 0);
									
								}catch (System.FormatException fe) {}
							}
						}
						
					}
				}
				
				// After the loop, a modal LeistungBuchen dialog opens for each saved occupancy,
				// each one only after the previous dialog is closed.
				foreach (int i in lbids)
				{
					LeistungBuchen lbu = new LeistungBuchen(m_f, m_db, 0, 0);
					lbu.load(i);
					lbu.ShowDialog();
				}
			}
			else
			{
				// Reached when even the fallback list has fewer free units than were booked.
				bSuccess = false;
				MessageBox.Show("Buchung konnte nicht automatisch eingetragen werden, da nicht genügend freie Einheiten zur Verfügung stehen!", "Fehler",
				                MessageBoxButtons.OK, MessageBoxIcon.Warning, 
				                MessageBoxDefaultButton.Button1);
			}
			
			return bSuccess;
		}
	}
}
