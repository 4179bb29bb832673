/*
 * Imports one Tomas online booking into the local database and returns false only when the booked
 * service is unmapped or too few free units exist. It looks for free units in the booked category
 * and, if there are not enough, falls back to any free unit of the Mandant. For each booked unit
 * it saves a Belegung, a Buchung and an adult Buchungsposition, whose price is split into
 * overnight, Logie, FV and service details. It then adds child positions grouped by age-matched
 * arrangement. Finally it opens a LeistungBuchen dialog for every saved Belegung.
 */
using Aga.Controls.Tree;
using CleverReachClient;
using DatabaseHandling;
using Janus.Windows.GridEX;
using OTAHNS;
using OTABelvoRio;
using PrintableListView;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;

namespace myAccomodation
{
	public partial class Home : Form
	{
		/// <summary>
		/// Erstellt die automatisierten Buchungen für den Fall, dass Online-Buchungen aus Tomas vorhanden sind
		/// </summary>
		/// <param name="db"></param>
		/// <param name="obs"></param>
		public bool doTomasAutoBuchung(database db, OtaTomasBuchungenStruct obs)
		{
			// Stays true even when single saves below fail; only the not-enough-units branch sets
			// it to false, and the unmapped case returns early.
			bool ret = true;
			BelegungenBean bellBean = new BelegungenBean(db);
			BuchungenBean bBean = new BuchungenBean(db);
			BuchungposBean bpBean = new BuchungposBean(db);
			LogieBean lBean = new LogieBean(db);
			ArrangementBean aBean = new ArrangementBean(db);
			ServiceleistungenBean svBean = new ServiceleistungenBean(db);

			Double preisArr = 0;
			Double preisService = 0;

			// A LeistungId of 0 means the booked service has no local mapping, so nothing is
			// written and the caller gets false.
			if (obs.LeistungId == 0)
			{
				MessageBox.Show("Buchung kann nicht eingetragen werden, da die gebuchte Leistung anscheinend nicht gemappt ist!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return false;
			}
			/* create entries in db */

			//first check if a Kat free is
			List<int> fe = bellBean.getVerfuegbarkeiten(obs.LeistungId, obs.Start, obs.Ende);
			// fe holds the ids of free units. If the category cannot cover AnzahlLeistungen, the
			// list is replaced by all free units of the Mandant regardless of category, so
			// imported units may lie outside the booked category.
			if (fe.Count < obs.AnzahlLeistungen)
			{
				//emergency - set onlinekategorie to free so we can use it - otherwise the booking cannot be imported!
				MessageBox.Show("Es sind nicht genügend Zimmer in der online gebuchten Kategorie frei, es werden deshalb generell verfügbare Einheiten verwendet!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				fe = bellBean.getAllVerfuegbarkeitenOnMandant(obs.MandantId, obs.Start, obs.Ende);
			}
			// Checked again because the fallback list may still be too short. In that case the
			// else branch writes nothing.
			if (fe.Count >= obs.AnzahlLeistungen)
			{
				//create buchung
				List<int> belgls = new List<int>();
				// One Belegung per booked unit, taking units from fe in list order. The check
				// above guarantees that fe[i] is in range.
				for (int i = 0; i < obs.AnzahlLeistungen; i++)
				{

					//safe belegung
					BelegungenStruct bels = new BelegungenStruct();
					bels.Id = 0;
					bels.Info = obs.Gastname;
					bels.Lastchange = DateTime.Now;
					bels.Lastchangeuser = 0;
					bels.Leistungid = obs.LeistungId;
					bels.Leistungseinheitid = fe[i];
					bels.Mandantid = obs.MandantId;
					// Builds the end time from the date part of Ende plus the configured departure
					// time. Von does the same with Start and the arrival time.
					bels.Bis = Util.ToDateTime(obs.Ende.ToShortDateString() + " " + Constants.abreise_zeit);
					bels.Buchungskanal = 0;
					bels.Externalid = obs.ResidValue;
					bels.ExternalidIdxNumber = 0;
					bels.Status = Constants.STATUS_GUELTIG;
					bels.Von = Util.ToDateTime(obs.Start.ToShortDateString() + " " + Constants.anreise_zeit);
					// Overrides the 0 set a few lines earlier, so the stored channel is the
					// online-booking channel.
					bels.Buchungskanal = Constants.CHANNEL_ONLINEBUCHUNG;
					// If this save fails, the unit gets no Buchung or positions, and the loop
					// moves on to the next unit.
					if (bellBean.save(bels))
					{
						// Overwritten on every iteration, so obs.BelegungId holds the current
						// unit's id; every position saved in this iteration links to it. belgls
						// keeps all of them for the dialogs at the end.
						obs.BelegungId = bels.Id;
						belgls.Add(bels.Id);

						//save buchung
						BuchungenStruct bst = new BuchungenStruct();
						bst.GastId = 0;
						bst.Id = 0;
						bst.Lastchange = DateTime.Now;
						bst.Lastchangeuser = 0;
						bst.Status = 0;
						bst.Storniert = Util.getMinDate();
						bst.Besonderheit = "Online-Buchung: " + obs.Gastname;
						// obs.BuchungId is updated only on a successful save, but the positions
						// below use bst.Id either way.
						if (bBean.save(bst))
						{
							obs.BuchungId = bst.Id;
						}

						//safe buchungsposition
						BuchungposStruct bposts = new BuchungposStruct();
						bposts.Id = 0;
						DateTime a = obs.Start, b = obs.Ende;

						// Whole days of the difference, e.g. Start on the 10th and Ende on the
						// 13th at the same time gives 3 nights. Later prices multiply by this
						// value.
						bposts.AnzNaechte = b.Subtract(a).Days;
						bposts.Anzpers = obs.AnzahlErwachsene;
						// The adult position uses the Mandant's standard arrangement, Logie, price
						// group and service.
						bposts.Arrangementid = aBean.getStd(obs.MandantId).Id;
						bposts.Buchungid = bst.Id;
						bposts.Lastchange = DateTime.Now;
						bposts.Lastchangeuser = 0;
						bposts.Logieid = lBean.getStdLogie(obs.MandantId).Id;
						bposts.Mandantid = obs.MandantId;
						// The whole booking amount becomes both the day price and the total of
						// this position.
						bposts.ManuellerPreis = true;
						bposts.MsNr = "";
						bposts.NichtUmbuchen = false;
						bposts.Preisgruppe = PreisgruppenBean.getStd(db, obs.MandantId);
						bposts.Serviceleistungid = ServiceleistungenBean.getStd(db, obs.MandantId);
						bposts.Status = 0;
						bposts.Tagespreis = obs.Betrag;
						bposts.FVAbgabe = 0;
						bposts.Gesamtpreis = obs.Betrag;
						bposts.Leistungid = obs.LeistungId;
						bposts.Leistungseinheitid = bels.Leistungseinheitid;
						bposts.Storniert = Util.getMinDate();
						bposts.Belegungid = obs.BelegungId;
						bpBean.save(bposts);

						//calculate prices for arrangement
						LogieStruct logieS = lBean.getLogie(bposts.Logieid);
						// Logie prices taken at the arrival day, times persons and nights. E.g.
						// getPreis1 of 10, 2 adults and 3 nights gives 60.
						Double preisArr1 = logieS.getPreis1(a) * bposts.Anzpers * bposts.AnzNaechte;
						Double preisArr2 = logieS.getPreis2(a) * bposts.Anzpers * bposts.AnzNaechte;

						// A Logie without its own account books to KONTO_VERPFLEGUNG.
						int KontoArr1 = logieS.Konto == 0 ? Constants.KONTO_VERPFLEGUNG : logieS.Konto;
						int KontoArr2 = logieS.Konto2 == 0 ? Constants.KONTO_VERPFLEGUNG : logieS.Konto2;
						Double preis = 0;
						try
						{
							// The overnight share is what remains of Betrag after both Logie
							// amounts. E.g. 300 − 60 − 0 = 240 on KONTO_UEBERNACHTUNG. It is
							// negative if the Logie amounts exceed Betrag.
							preis = obs.Betrag;
							preis -= preisArr1;
							preis -= preisArr2;

							List<PreisdetailStruct> pl = new List<PreisdetailStruct>();
							PreisdetailStruct pds = new PreisdetailStruct();
							pds.Id = 0;
							pds.Konto = Constants.KONTO_UEBERNACHTUNG;
							pds.MandantId = obs.MandantId;
							pds.Betrag = preis;
							pl.Add(pds);

							// Logie detail lines are added only for positive amounts, while the
							// overnight line is always present.
							if (preisArr1 > 0)
							{
								pds = new PreisdetailStruct();
								pds.Id = 0;
								pds.Konto = KontoArr1;
								pds.MandantId = obs.MandantId;
								pds.Betrag = preisArr1;
								pl.Add(pds);
							}
							if (preisArr2 > 0)
							{
								pds = new PreisdetailStruct();
								pds.Id = 0;
								pds.Konto = KontoArr2;
								pds.MandantId = obs.MandantId;
								pds.Betrag = preisArr2;
								pl.Add(pds);
							}

							ArrangementStruct arrS = aBean.getArrangement(bposts.Arrangementid);
							// The FV amount is added as an extra line on top of Betrag and is not
							// deducted from the overnight share.
							Double preisFV = arrS.FVAbgabe * bposts.Anzpers * bposts.AnzNaechte;
							int KontoFV = arrS.KontoId;
							// Only warns: the FV line is still added below, even with account 0.
							if (preisFV > 0 && KontoFV == 0)
							{
								MessageBox.Show("Achtung, mindestens einem Arrangement wurde noch kein Konto für die Kurtaxe zugewiesen! Bitte legen Sie ggf. ein Konto für Kurtaxe an und ordnen Sie es den Arrangements zu!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
							}
							if (preisFV > 0)
							{
								pds = new PreisdetailStruct();
								pds = new PreisdetailStruct();
								pds.Id = 0;
								pds.Konto = KontoFV;
								pds.MandantId = obs.MandantId;
								pds.Betrag = preisFV;
								pl.Add(pds);
								preisArr += preisFV;
							}
							//load stdService
							ServiceleistungenStruct svS = svBean.getStdServiceleistung(obs.MandantId);
							int KontoService = 0;
							if (svS != null)
							{
								KontoService = svS.Konto;
								// Three calculation modes. Per person per night, per night, or a
								// percentage of the overnight share. E.g. Preis 10 with preis 240
								// gives 24. Other modes leave preisService unchanged.
								if (svS.Berechnung == Constants.BERECHNUNG_STAMM_PRO_PERSON_TAG)
								{
									preisService = svS.Preis * bposts.AnzNaechte * bposts.Anzpers;
								}
								else if (svS.Berechnung == Constants.BERECHNUNG_STAMM_PRO_TAG)
								{
									preisService = svS.Preis * bposts.AnzNaechte;
								}
								else if (svS.Berechnung == Constants.BERECHNUNG_STAMM_PROZENTUAL)
								{
									preisService = ((Double)preis / 100) * svS.Preis;
								}
							}
							//calculate prices for service
							if (preisService > 0)
							{
								pds = new PreisdetailStruct();
								pds.Id = 0;
								pds.Konto = KontoService;
								pds.MandantId = obs.MandantId;
								pds.Betrag = preisService;
								pl.Add(pds);
							}
							//safe priceDetails
							PreisdetailBean pdBean = new PreisdetailBean(db);
							(new BuchungposPreisdetailsBean(db)).savePreisdetails(pl, bposts.Id, 0, bposts.AnzNaechte, 0, 0, 0, preisService);
							//save ueberschriebene preise
							BuchposPreiseBean bppBean = new BuchposPreiseBean(db);
							// The stored overridden price is the overnight share preis, not the
							// full Betrag.
							PreisStruct ps = new PreisStruct();
							ps.Id = 0;
							ps.Leistungid = bposts.Leistungid;
							ps.Mandantid = obs.MandantId;
							ps.Preisgruppeid = bposts.Preisgruppe;
							ps.Anznaechte = bposts.AnzNaechte;
							ps.Anzpers = bposts.Anzpers;
							ps.Arrangementid = bposts.Arrangementid;
							ps.Betrag = preis;
							bppBean.savePreis(ps, bposts.Id, 0);
						}
						catch (FormatException)
						{

						}

						//safe Kind
						if (obs.AnzahlKinder > 0)
						{
							if (obs.AlterKinder.Length > 0)
							{
								//find arrangement that fits the age of each child
								int firstKindArrId = aBean.getFirstKind(obs.MandantId).Id;
								// AlterKinder is read as semicolon-separated ages.
								String[] sts = obs.AlterKinder.Split(';');
								// Maps arrangement id to the number of children booked under it.
								Hashtable val_anz = new Hashtable();
								// Children without a listed age are counted under the first child
								// arrangement. E.g. AnzahlKinder 3 with "4;9" puts 1 child there
								// before the ages are mapped.
								if (sts.Length < obs.AnzahlKinder)
								{
									val_anz.Add(firstKindArrId, obs.AnzahlKinder - (sts.Length));
								}
								foreach (String st in sts)
								{
									int val = 0;
									try
									{
										// A non-numeric age leaves val at 0, and so does an
										// arrangement lookup returning Id 0; both cases fall
										// through to the first child arrangement.
										val = aBean.getArrangementOnAge(obs.MandantId, int.Parse(st)).Id;
									}
									catch (FormatException)
									{

									}

									if (val > 0)
									{
										int anz = 0;
										if (val_anz.ContainsKey(val))
										{
											anz = (int)val_anz[val];
											anz++;
											val_anz[val] = anz;
										}
										else
										{
											anz++;
											val_anz.Add(val, anz);
										}
									}
									else
									{
										int anzL = 0;
										if (val_anz.ContainsKey(firstKindArrId))
										{
											anzL = (int)val_anz[firstKindArrId];
											anzL++;
											val_anz[firstKindArrId] = anzL;
										}
										else
										{
											anzL++;
											val_anz.Add(firstKindArrId, anzL);
										}
									}
								}
								// One position per arrangement, with Anzpers set to the number of
								// children counted for it.
								foreach (DictionaryEntry de in val_anz)
								{
									//prepare new buchungpos entry
									bposts = new BuchungposStruct();
									bposts.Id = 0;
									bposts.AnzNaechte = b.Subtract(a).Days;
									bposts.Anzpers = (int)de.Value;
									bposts.Arrangementid = (int)de.Key;
									bposts.Buchungid = bst.Id;
									bposts.Lastchange = DateTime.Now;
									bposts.Lastchangeuser = 0;
									bposts.Logieid = lBean.getStdLogie(obs.MandantId).Id;
									bposts.Mandantid = obs.MandantId;
									bposts.ManuellerPreis = true;
									bposts.MsNr = "";
									bposts.NichtUmbuchen = false;
									bposts.Preisgruppe = PreisgruppenBean.getStd(db, obs.MandantId);
									bposts.Serviceleistungid = ServiceleistungenBean.getStd(db, obs.MandantId);
									bposts.Status = 0;
									// Day price is Betrag divided by nights, and the total is set
									// to that same value. The price detail and overridden price
									// below are stored as 0.
									bposts.Tagespreis = obs.Betrag / bposts.AnzNaechte;
									bposts.FVAbgabe = 0;
									bposts.Gesamtpreis = bposts.Tagespreis;
									bposts.Leistungid = obs.LeistungId;
									bposts.Leistungseinheitid = bels.Leistungseinheitid;
									bposts.Storniert = Util.getMinDate();
									bposts.Belegungid = obs.BelegungId;
									bpBean.save(bposts);

									try
									{
										//save priceDetails
										List<PreisdetailStruct> pl = new List<PreisdetailStruct>();
										PreisdetailStruct pds = new PreisdetailStruct();
										pds.Id = 0;
										pds.Konto = Constants.KONTO_UEBERNACHTUNG;
										pds.MandantId = obs.MandantId;
										pds.Betrag = 0;
										pl.Add(pds);
										PreisdetailBean pdBean = new PreisdetailBean(db);
										(new BuchungposPreisdetailsBean(db)).savePreisdetails(pl, bposts.Id, 0, bposts.AnzNaechte, 0, 0, 0, 0);
										//save ueberschriebene preise
										BuchposPreiseBean bppBean = new BuchposPreiseBean(db);
										PreisStruct ps = new PreisStruct();
										ps.Id = 0;
										ps.Leistungid = bposts.Leistungid;
										ps.Mandantid = obs.MandantId;
										ps.Preisgruppeid = bposts.Preisgruppe;
										ps.Anznaechte = bposts.AnzNaechte;
										ps.Anzpers = bposts.Anzpers;
										ps.Arrangementid = bposts.Arrangementid;
										ps.Betrag = 0;
										bppBean.savePreis(ps, bposts.Id, 0);
									}
									catch (FormatException)
									{

									}

								}
							}
							else
							{
								//prepare new buchungpos entry
								bposts = new BuchungposStruct();
								bposts.Id = 0;
								bposts.AnzNaechte = b.Subtract(a).Days;
								bposts.Anzpers = obs.AnzahlKinder;
								bposts.Arrangementid = aBean.getFirstKind(obs.MandantId).Id;
								bposts.Buchungid = bst.Id;
								bposts.Lastchange = DateTime.Now;
								bposts.Lastchangeuser = 0;
								bposts.Logieid = lBean.getStdLogie(obs.MandantId).Id;
								bposts.Mandantid = obs.MandantId;
								bposts.ManuellerPreis = true;
								bposts.MsNr = "";
								bposts.NichtUmbuchen = false;
								bposts.Preisgruppe = PreisgruppenBean.getStd(db, obs.MandantId);
								bposts.Serviceleistungid = ServiceleistungenBean.getStd(db, obs.MandantId);
								bposts.Status = 0;
								bposts.Tagespreis = obs.Betrag / bposts.AnzNaechte;
								bposts.FVAbgabe = 0;
								bposts.Gesamtpreis = bposts.Tagespreis;
								bposts.Leistungid = obs.LeistungId;
								bposts.Leistungseinheitid = bels.Leistungseinheitid;
								bposts.Storniert = Util.getMinDate();
								bposts.Belegungid = obs.BelegungId;
								bpBean.save(bposts);

								try
								{
									//save priceDetails
									List<PreisdetailStruct> pl = new List<PreisdetailStruct>();
									PreisdetailStruct pds = new PreisdetailStruct();
									pds.Id = 0;
									pds.Konto = Constants.KONTO_UEBERNACHTUNG;
									pds.MandantId = obs.MandantId;
									pds.Betrag = 0;
									pl.Add(pds);
									PreisdetailBean pdBean = new PreisdetailBean(db);
									(new BuchungposPreisdetailsBean(db)).savePreisdetails(pl, bposts.Id, 0, bposts.AnzNaechte, 0, 0, 0, 0);
									//save ueberschriebene preise
									BuchposPreiseBean bppBean = new BuchposPreiseBean(db);
									PreisStruct ps = new PreisStruct();
									ps.Id = 0;
									ps.Leistungid = bposts.Leistungid;
									ps.Mandantid = obs.MandantId;
									ps.Preisgruppeid = bposts.Preisgruppe;
									ps.Anznaechte = bposts.AnzNaechte;
									ps.Anzpers = bposts.Anzpers;
									ps.Arrangementid = bposts.Arrangementid;
									ps.Betrag = 0;
									bppBean.savePreis(ps, bposts.Id, 0);
								}
								catch (FormatException)
								{

								}
							}
						}
					}
				}
				// Runs after all units are processed and opens a modal LeistungBuchen dialog for
				// each saved Belegung id in order. It uses the form's m_f and m_db rather than the
				// db parameter.
				foreach (int i in belgls)
				{
					LeistungBuchen lb = new LeistungBuchen(m_f, m_db, 0, 0);
					lb.load(i);
					lb.ShowDialog();
				}
			}
			else
			{
				// Even the fallback found too few free units, so nothing is written for this
				// booking.
				ret = false;
				System.Windows.Forms.MessageBox.Show("Buchung konnte nicht automatisch eingetragen werden, da nicht genügend freie Einheiten zur Verfügung stehen!", "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}
			return ret;
		}
	}
}
