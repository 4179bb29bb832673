/*
 * Turns the invoices listed in a ListView into a booking file and, optionally, a debtor
 * master-data file. exportBuchungen writes a header from generateBuchungsheader, then reads each
 * non-gray row's invoice head and rechpos rows, maps each position to an external account and
 * writes one line per position. Extra lines cover cancelled positions, a split-out meal share and
 * payments from the linked cash book entry. Problems go to the message ListView, and a protocol
 * record with per-invoice details keeps count and gross sum. Guests met on the way are collected
 * for exportDebitor, which uses replaceUmlaute on text fields.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using DatabaseHandling;

namespace myAccomodation
{
	/// <summary>
	/// Holds no fields, so every call works only on its arguments and locals and one instance can
	/// serve any number of exports.
	/// </summary>
	public class DatevExport
	{
		public DatevExport()
		{
		}

		/// <summary>
		/// Replaces each of the seven German special letters with a two-letter ASCII form, e.g.
		/// "Müßig" becomes "Muessig". Other characters pass through unchanged. The input must not
		/// be null because Replace is called on it directly.
		/// </summary>
		public string replaceUmlaute(string sSource)
		{
			string sReturn = sSource;
			sReturn = sReturn.Replace("ä", "ae");
			sReturn = sReturn.Replace("ö", "oe");
			sReturn = sReturn.Replace("ü", "ue");
			sReturn = sReturn.Replace("Ä", "Ae");
			sReturn = sReturn.Replace("Ö", "Oe");
			sReturn = sReturn.Replace("Ü", "Ue");
			sReturn = sReturn.Replace("ß", "ss");
			return sReturn;
		}

		/// <summary>
		/// Builds the single header line that precedes the column line in the booking file, ending
		/// in CRLF. The period dates and fiscal-year start come in as DateTime and are written as
		/// eight digits each; sBerater and sMandant are inserted verbatim and unquoted.
		/// </summary>
		public string generateBuchungsheader(string sBerater, string sMandant, System.DateTime dtWJBeginn, System.DateTime dtStart, System.DateTime dtEnde)
		{
			// Fixed leading fields, kept exactly as written, since the reading side expects them
			// in this order.
			string sReturn="\"EXTF\";700;21;\"Buchungsstapel\";9;";
			// Creation stamp of 17 digits: four for the year, two each for month, day, hour,
			// minute and second, then three for milliseconds. DateTime.Now is read seven times,
			// once per part.
			sReturn += String.Format("{0:0000}{1:00}{2:00}{3:00}{4:00}{5:00}{6:000}",
				System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 
				System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second, System.DateTime.Now.Millisecond);
			sReturn += ";;\"RE\";\"myAccomodation\";;"+sBerater+";"+sMandant+";";
			// Year, month and day zero-padded to 4, 2 and 2 digits, so any date yields exactly
			// eight characters.
			sReturn += String.Format("{0:0000}{1:00}{2:00}", dtWJBeginn.Year, dtWJBeginn.Month, dtWJBeginn.Day); //WJ-Beginn);
			sReturn += ";4;";
			sReturn += String.Format("{0:0000}{1:00}{2:00}", dtStart.Year, dtStart.Month, dtStart.Day); //DatumVon);
			sReturn += ";";
			
			sReturn += String.Format("{0:0000}{1:00}{2:00}", dtEnde.Year, dtEnde.Month, dtEnde.Day); //DatumBis);
			// Closes the line with the fixed text fields, the currency and a long run of empty
			// fields. The trailing CRLF puts the column line from buchung.header() on its own
			// line.
			sReturn += ";\"Rechnungen\";\"MS\";;0;0;\"EUR\";;;;;;;;;\"myAccomodation\";;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;\r\n";

			return sReturn;
		}

		/// <summary>
		/// sPfad is concatenated directly with sFile and sDebFile, so it must already end in a path
		/// separator. Each row of lvDaten carries the invoice head id in its Text and, in
		/// SubItems[4], the account used as Gegenkonto for payment lines. lvMeldungen is cleared
		/// and then receives one row per problem found.
		/// </summary>
		public void exportBuchungen(database db, string sPfad, string sFile, 
			string sDebFile,
			ListView lvDaten, ListView lvMeldungen, string sBerater, string sMandant, 
			System.DateTime dtWJBeginn, System.DateTime dtStart, System.DateTime dtEnde, int dUserId, int dMandantId)
		{
			DatevFileHandling file=null;
			DatevBuchungen buchung = new DatevBuchungen();
			DatevExporteBean datevExporteBean = new DatevExporteBean(db);
			DatevExporteDetailsBean datevExporteDetailsBean = new DatevExporteDetailsBean(db);
			DatevExporteStruct datevExporteStruct = null;
			DatevExporteDetailStruct datevExporteDetailStruct = null;
			GastdatenBean gastdatenBean = new GastdatenBean(db);
			// A non-empty DatevSammelDeb value is later used as the customer account for every
			// line, and in that case no debtor file is written.
			bool bDebitorenDatei = true;
			ParameterBean parameter = new ParameterBean(db);
			ParameterStruct pstruct = parameter.get("DatevSammelDeb");
			if(pstruct!=null && pstruct.Wert.Length>0)
			{
				bDebitorenDatei = false;
			}
			// Umfänge/Zimmerpreise in Verpflegungskonto 
			string sVerpflegungsKuerzel = "ÜF";
			// The meal abbreviation defaults to "ÜF" and is replaced only by a non-empty parameter
			// value.
			ParameterStruct pstructVP = parameter.get("DatevÜFKürzel");
			if(pstructVP!=null && pstructVP.Wert.Length>0)
			{
				sVerpflegungsKuerzel = pstructVP.Wert;
			}
			// tmpdb serves only the rechpos query, whose rows are walked with dr.next() across the
			// whole position loop; the lookups inside that loop run on tmpdb2 or db.
			database tmpdb = null;
			database tmpdb2 = null;

			// Maps GastId to the customer account string written for that guest; it is filled only
			// when no collective account is set and later drives exportDebitor.
			Hashtable htDebitoren = new Hashtable();

			lvMeldungen.Items.Clear();
			try
			{
				file = new DatevFileHandling(sPfad+sFile);
				tmpdb = new database(db.getConnectionString());
				tmpdb2 = new database(db.getConnectionString());

				Konten4ExportBean konten4ExportBean = new Konten4ExportBean(tmpdb2);
				BuchungposPreisdetailsBean buchungposPreisdetailBean = new BuchungposPreisdetailsBean(tmpdb2);
				BuchungposBean buchungposBean = new BuchungposBean(tmpdb2);
				BelegungenBean belegungenBean = new BelegungenBean(tmpdb2);
				LogieBean logieBean = new LogieBean(tmpdb2);
				RechkopfBean rechkopfBean = new RechkopfBean(db);
				KontenBean kb = new KontenBean(tmpdb2);
				KassenbuchBean kassenbuchBean = new KassenbuchBean(db);

				string sData = buchung.header()+"\r\n";
				string sHeaderDefinition = generateBuchungsheader(sBerater, sMandant, dtWJBeginn, dtStart, dtEnde);

				// Every line goes out through the same init, add2string, write sequence, so header
				// and column line land in the file before any booking.
				file.init();
				file.add2string(sHeaderDefinition, sHeaderDefinition.Length);
				file.add2string(sData, sData.Length);
				file.write();
				// The protocol record starts with zero invoices and zero sum; both are accumulated
				// in the loop and written back by the second save after it.
				datevExporteStruct = new DatevExporteStruct();
				datevExporteStruct.Am = DateTime.Now;
				datevExporteStruct.Bis = dtEnde;
				datevExporteStruct.Datei = sFile;
				datevExporteStruct.Id = 0;
				datevExporteStruct.Lastchange = DateTime.Now;
				datevExporteStruct.Lastchangeuser = dUserId;
				datevExporteStruct.Mandantid = dMandantId;
				datevExporteStruct.AnzRech = 0;
				datevExporteStruct.SumRech = 0.0;
				datevExporteStruct.Verzeichnis = sPfad;
				datevExporteStruct.Von= dtStart;
				// Set of cash book ids already booked in this run, so a payment shared by several
				// invoices produces its lines only once.
				Hashtable ht = new Hashtable();
				// Detail records refer to datevExporteStruct.Id, so this save comes before any
				// booking. If it fails, the file keeps only header and column line and no row is
				// processed.
				if(datevExporteBean.save(datevExporteStruct))
				{
					foreach(ListViewItem lvi in lvDaten.Items)
					{
						// Gray rows are skipped entirely and keep their current image.
						if(lvi.ForeColor.Equals(Color.Gray))
						{
						}
						else
						{
							buchung = new DatevBuchungen();
							// Set by any message for this invoice; it picks image 2 instead of 1
							// for the row at the end.
							bool bHatPruefung=false;
							// A row text that is not an integer makes int.Parse throw, which ends
							// the whole run through the catch below.
							RechkopfStruct rechkopf = rechkopfBean.getRechkopf(int.Parse(lvi.Text));
							if(rechkopf!=null)
							{
								KassenbuchStruct kbstruct = null;
								// The cash book entry is fetched only for a positive KassbuchId;
								// otherwise no payment lines are written for this invoice.
								if(rechkopf.KassbuchId>0)
								{
									kbstruct = kassenbuchBean.getZahlung(rechkopf.KassbuchId);
								}
								string sSQL = string.Format("select * from rechpos where rechkopfid = {0}", rechkopf.Id);
								FormDataHandler dr = new FormDataHandler(tmpdb.dtrSelectSQL(sSQL));
								// Only after dr.check() succeeds is the invoice counted and given
								// a detail record, so AnzRech counts invoices, not position lines.
								if(dr.check())
								{
									datevExporteStruct.AnzRech ++;
									datevExporteDetailStruct = new DatevExporteDetailStruct();
									datevExporteDetailStruct.ExportId = datevExporteStruct.Id;
									datevExporteDetailStruct.Id = 0;
									datevExporteDetailStruct.Lastchange = DateTime.Now;
									datevExporteDetailStruct.Lastchangeuser = dUserId;
									datevExporteDetailStruct.RechId = rechkopf.Id;
									datevExporteDetailStruct.RechJahr = rechkopf.Rechjahr;
									datevExporteDetailStruct.RechNr = rechkopf.Rechnr;
									datevExporteDetailStruct.Ausfertigung = rechkopf.Ausfertigung;

									// The first row is processed before dr.next() is called, which
									// relies on dr.check() having positioned the reader on it.
									do
									{
										buchung = new DatevBuchungen();
										// The mapping key is client, internal account and VAT rate
										// together. Without a match the position writes nothing
										// and gets the message built further down.
										Konten4ExportStruct kstruct = konten4ExportBean.getKonto(rechkopf.Mandantid, (int) dr.get("kontoid"), (double) dr.get("mwstsatz"));
										if(kstruct!=null)
										{
											double dTrueBetrag = (double) dr.get("gbrutto");
											// The sign lives only in the flag: negative gross
											// gives "H", zero or positive gives "S", and the
											// amount is later written as its absolute value.
											// Example: gbrutto -50 gives "H" with Betrag "50.00"
											// (the decimal separator follows the current culture).
											if(dTrueBetrag<0)
											{
												buchung.Kennzeichen = "H";
											}
											else
											{
												buchung.Kennzeichen = "S";
											}
											double dFruehstueckspreis = 0.0;
											int iKontoIdVP = 0;
											// The meal split is tried only for positions
											// referencing buchungpos_preisdetails whose account
											// belongs to the group "Verpflegung".
											if(((string) dr.get("referenz")).Equals("buchungpos_preisdetails.id"))
											{
												int iRefId= (int) dr.get("referenzid");
												int iKtoId= (int) dr.get("kontoid");
												KontenStruct kstru = kb.getKonto(iKtoId);
												if(kstru!=null)
												{
													if(kstru.Kontengruppe.Equals("Verpflegung"))
													{
														// hole buchungpos_preisdetail-IFd, buchungpos-Id, belegungid
														BuchungposPreisdetailsStruct bpdstruct =  buchungposPreisdetailBean.getBuchungposPreisdetail(iRefId);
														if(bpdstruct!=null)
														{
															// hole buchungpos
															BuchungposStruct bstruct = buchungposBean.getBuchungpos(bpdstruct.Buchposid);
															if(bstruct!=null)
															{
																LogieStruct logieStructByPakage = logieBean.getLogie(bstruct.Logieid);
																if(logieStructByPakage != null)
																{
																	// The split applies only when the package has
																	// Abends, Mittags or Nachmittags equal to 1.
																	if(logieStructByPakage.Abends == 1 || logieStructByPakage.Mittags == 1 || logieStructByPakage.Nachmittags == 1)
																	{
																		// The meal record is looked up by abbreviation and
																		// client; its account receives the split-out share.
																		LogieStruct logieStructVP = logieBean.getLogieOnKuerzelAndMandant(sVerpflegungsKuerzel, rechkopf.Mandantid, true);
																		if(logieStructVP!=null)
																		{
																			// hole belegungen von buchungpos
																			BelegungenStruct belegungenStruct = belegungenBean.getBelegung(bstruct.Belegungid);

																			if(belegungenStruct!=null)
																			{
																				iKontoIdVP = logieStructVP.Konto;
																				// rechne Frühstücksbetrag raus
																				if(iKontoIdVP > 0 && logieStructByPakage.Konto != logieStructVP.Konto)
																				{
																					// Bis counts as the departure day, so the range
																					// handed to Util.EachDay ends one day earlier; a
																					// stay with Bis on the 4th passes the 3rd as its
																					// end.
																					DateTime dtLetzterTag = belegungenStruct.Bis.Subtract(new TimeSpan(1,0,0,0));

																					foreach (DateTime day in Util.EachDay(belegungenStruct.Von, dtLetzterTag)) 
																					{
																						// Preis aus der Logie holen, zunächst unabhängig von der Belegung
																						dFruehstueckspreis += logieStructVP.getPreis1(day) * bstruct.Anzpers;
																						dFruehstueckspreis += logieStructVP.getPreis2(day) * bstruct.Anzpers;
																					}
																				}
																			}
																		}
																		else
																		{
																			// Without the meal record the position is still
																			// booked with its full amount; only a warning is
																			// added.
																			ListViewItem lvmi = new ListViewItem();
																			ListViewItem.ListViewSubItem  lvsi = null;
	
																			lvmi.Text = lvi.Text;
																			lvmi.ImageIndex = 2;
																			lvsi = new ListViewItem.ListViewSubItem();
																			lvsi.Text = string.Format("{0}", (int) dr.get("posnr"));
																			lvmi.SubItems.Add(lvsi);

																			lvsi = new ListViewItem.ListViewSubItem();
																			lvsi.Text = "Achtung, Frühstückspreis kann nicht rausgerechnet werden, da Verpflegungsdatensatz mit Kürzel " + sVerpflegungsKuerzel + " nicht existiert!";
																			lvmi.SubItems.Add(lvsi);
																			lvMeldungen.Items.Add(lvmi);
																			bHatPruefung=true;
																		}														
																	}
																}
															}
														}
													}
												}
												
												
											}

											// With a meal share the revenue line carries the
											// remainder. Example: gross 300 and meal 60 give
											// "240.00".
											if(dFruehstueckspreis > 0)
											{
												buchung.Betrag = String.Format("{0:0.00}", Math.Abs(dTrueBetrag - dFruehstueckspreis));
											}
											else
											{
												buchung.Betrag = String.Format("{0:0.00}", Math.Abs(dTrueBetrag));
											}
											buchung.Gegenkonto = String.Format("{0}", kstruct.KontoExtern);
											// Totals add the signed full gross, meal share
											// included, so credits reduce SumRech and
											// BruttoBetrag.
											datevExporteStruct.SumRech += dTrueBetrag;
											datevExporteDetailStruct.BruttoBetrag += dTrueBetrag;
											DateTime dt = rechkopf.Lastchange;
											// Belegdatum is day then month (ddMM) with the year in
											// a separate field. Either minimum-date marker falls
											// back to the invoice head's Lastchange.
											if(rechkopf.BelegDatum.Equals(Util.getMinDate()) || rechkopf.BelegDatum.Equals(DateTime.MinValue))
											{
												buchung.Belegdatum = String.Format("{0:00}{1:00}", dt.Day, dt.Month);
												buchung.Veranlagungsjahr = String.Format("{0:0000}", dt.Year);
											}
											else
											{
												buchung.Belegdatum = String.Format("{0:00}{1:00}", rechkopf.BelegDatum.Day, rechkopf.BelegDatum.Month);
												buchung.Veranlagungsjahr = String.Format("{0:0000}", rechkopf.BelegDatum.Year);
											}
											buchung.Kost1 = "";
											GastdatenStruct gstruct = null;
											// Name and address on the invoice head take precedence
											// over the guest record; with neither, the text names
											// the missing guest id.
											if(rechkopf.Vorname.Length>0 || rechkopf.Nachname.Length>0)
											{
												gstruct = new GastdatenStruct();
												gstruct.Vorname = rechkopf.Vorname;
												gstruct.Nachname = rechkopf.Nachname;
												gstruct.Strasse = rechkopf.Strasse;
												gstruct.Plz = rechkopf.Plz;
												gstruct.Ort = rechkopf.Ort;
												gstruct.Landid = rechkopf.Landid;
											}
											else if(rechkopf.GastId>0)
											{
												gstruct = gastdatenBean.getGast(rechkopf.GastId);
											}
											if(gstruct!=null)
											{
												if(gstruct.Vorname.Length>0)
												{
													buchung.Buchungstext =gstruct.Vorname + ", " + gstruct.Nachname;
												}
												else
												{
													buchung.Buchungstext =gstruct.Nachname;
												}
											}
											else
											{
												buchung.Buchungstext =string.Format("Gast mit Id {0} nicht gefunden", rechkopf.GastId);
											}
											// Invoice number and Ausfertigung are joined without a
											// separator.
											buchung.Belegfeld1 =string.Format("{0}{1}", rechkopf.Rechnr, rechkopf.Ausfertigung);
											buchung.WKZUmsatz = "EUR";
											buchung.Postensperre = "0";
											// Without a collective account the customer account is
											// 10000 + GastId, e.g. GastId 42 gives "10042". Each
											// guest enters htDebitoren once, however many lines
											// use it.
											if(pstruct!=null && pstruct.Wert.Length>0)
											{
												buchung.Kontonummer = pstruct.Wert;
											}
											else
											{
												buchung.Kontonummer = string.Format("{0}", 10000 + rechkopf.GastId);
												if(!htDebitoren.ContainsKey(rechkopf.GastId))
												{
													htDebitoren.Add(rechkopf.GastId, buchung.Kontonummer);
												}
											}

											string sLine = buchung.record()+"\r\n";
											file.init();
											file.add2string(sLine, sLine.Length);
											file.write();

											// buche etwaige Storni/GS als Haben Position
											if(buchung.Kennzeichen.Equals("S"))
											{
												if((int) dr.get("status") == Constants.STATUS_STORNIERT)
												{
													buchung.Kennzeichen = "H";
													sLine = buchung.record()+"\r\n";
													file.init();
													file.add2string(sLine, sLine.Length);
													file.write();
												}
											}

											// Frühstück auf Verpflegung buchen
											if(dFruehstueckspreis > 0)
											{
												// The breakfast line reuses the revenue line's
												// object, with its flag set again from the gross
												// sign, and is mapped with the reduced VAT rate.
												kstruct = konten4ExportBean.getKonto(rechkopf.Mandantid, iKontoIdVP, Constants.MWST_RED_1);
												if(kstruct!=null)
												{
													// The remaining fields are set again here because
													// the same object has just carried the revenue line
													// and the mirror line may have flipped its flag.
													buchung.Kennzeichen = dTrueBetrag<0 ? "H" : "S";
													buchung.Betrag = String.Format("{0:0.00}", Math.Abs(dFruehstueckspreis));
													buchung.Gegenkonto = String.Format("{0}", kstruct.KontoExtern);
													dt = rechkopf.Lastchange;
													if(rechkopf.BelegDatum.Equals(Util.getMinDate()) || rechkopf.BelegDatum.Equals(DateTime.MinValue))
													{
														buchung.Belegdatum = String.Format("{0:00}{1:00}", dt.Day, dt.Month);
														buchung.Veranlagungsjahr = String.Format("{0:0000}", dt.Year);
													}
													else
													{
														buchung.Belegdatum = String.Format("{0:00}{1:00}", rechkopf.BelegDatum.Day, rechkopf.BelegDatum.Month);
														buchung.Veranlagungsjahr = String.Format("{0:0000}", rechkopf.BelegDatum.Year);
													}
													buchung.Kost1 = "";
													if(gstruct!=null)
													{
														if(gstruct.Vorname.Length>0)
														{
															buchung.Buchungstext =gstruct.Vorname + ", " + gstruct.Nachname;
														}
														else
														{
															buchung.Buchungstext =gstruct.Nachname;
														}
													}
													else
													{
														buchung.Buchungstext =string.Format("Gast mit Id {0} nicht gefunden", rechkopf.GastId);
													}
													buchung.Belegfeld1 =string.Format("{0}{1}", rechkopf.Rechnr, rechkopf.Ausfertigung);
													buchung.WKZUmsatz = "EUR";
													buchung.Postensperre = "0";
													if(pstruct!=null && pstruct.Wert.Length>0)
													{
														buchung.Kontonummer = pstruct.Wert;
													}
													else
													{
														buchung.Kontonummer = string.Format("{0}", 10000 + rechkopf.GastId);
														if(!htDebitoren.ContainsKey(rechkopf.GastId))
														{
															htDebitoren.Add(rechkopf.GastId, buchung.Kontonummer);
														}
													}
													sLine = buchung.record()+"\r\n";
													file.init();
													file.add2string(sLine, sLine.Length);
													file.write();
													// buche etwaige Storni/GS als Haben Position
													if(buchung.Kennzeichen.Equals("S"))
													{
														if((int) dr.get("status") == Constants.STATUS_STORNIERT)
														{
															buchung.Kennzeichen = "H";
															sLine = buchung.record()+"\r\n";
															file.init();
															file.add2string(sLine, sLine.Length);
															file.write();
														}
													}
												}
											}

											// Buche Teilzahlungen auf Kassenkonten
											if(kbstruct!=null)
											{
												// Payment lines are skipped when the entry was
												// booked earlier in this run, when status 0 already
												// has DatevUebergabe, when status 1 already has
												// DatevStornoUebergabe, or when status 1 has no
												// DatevUebergabe yet. Example: status 1 with
												// DatevUebergabe 1 and DatevStornoUebergabe 0 is
												// booked as a reversal.
												bool bBuchen = true;
												if(ht.ContainsKey(kbstruct.Id))
												{
													bBuchen = false;
												}
												if(kbstruct.Status==0)
												{
													if(kbstruct.DatevUebergabe>0)
													{
														bBuchen = false;
													}
												}
												if(kbstruct.Status==1)
												{
													if(kbstruct.DatevStornoUebergabe>0)
													{
														bBuchen = false;
													}
												}
												if(kbstruct.Status==1)
												{
													if(kbstruct.DatevUebergabe==0)
													{
														bBuchen = false;
													}
												}
												if(bBuchen)
												{
													// buche Zahlbetrag, Zahlbetrag2, Zahlbetrag3
													ht.Add(kbstruct.Id, kbstruct.Id);
													if(kbstruct.Zahlbetrag!=0.0)
													{
														// buche Zahlung
														kstruct = konten4ExportBean.getKonto(rechkopf.Mandantid, kbstruct.Zahlkonto, 0.0);
														if(kstruct!=null)
														{
															// Account roles swap here: the row's column becomes
															// Gegenkonto and the cash account's external number
															// becomes Kontonummer.
															buchung.Gegenkonto = lvi.SubItems[4].Text;
															buchung.Kontonummer = string.Format("{0}", kstruct.KontoExtern);
															// Status 1 starts with "H", anything else with "S",
															// and a negative amount flips the flag. Example:
															// status 0 with Zahlbetrag -20 gives "H" and Betrag
															// "20.00".
															buchung.Kennzeichen = kbstruct.Status==1?"H":"S";

															buchung.Betrag = String.Format("{0:0.00}", Math.Abs(kbstruct.Zahlbetrag));
															if(kbstruct.Zahlbetrag<0)
															{
																if(buchung.Kennzeichen.Equals("S"))
																{
																	buchung.Kennzeichen = "H";
																}
																else if(buchung.Kennzeichen.Equals("H"))
																{
																	buchung.Kennzeichen = "S";
																}
															}
															if(rechkopf!=null && rechkopf.RechEmpfaenger.Length>0)
															{
																buchung.Buchungstext = "Zahlung: " + kstruct.Bezeichnung + ", " + rechkopf.RechEmpfaenger;
															}
															else
															{
																buchung.Buchungstext = "Zahlung: " + kstruct.Bezeichnung;
															}
															// Only the Util.getMinDate marker counts as missing
															// here; the payment's Lastchange then supplies the
															// date.
															if(!kbstruct.Zahldatum.Equals(Util.getMinDate()))
															{
																buchung.Belegdatum = String.Format("{0:00}{1:00}", kbstruct.Zahldatum.Day, kbstruct.Zahldatum.Month);
																buchung.Veranlagungsjahr = String.Format("{0:0000}", kbstruct.Zahldatum.Year);
															}
															else
															{
																buchung.Belegdatum = String.Format("{0:00}{1:00}", kbstruct.Lastchange.Day, kbstruct.Lastchange.Month);
																buchung.Veranlagungsjahr = String.Format("{0:0000}", kbstruct.Lastchange.Year);
															}
															sLine = buchung.record()+"\r\n";
															file.init();
															file.add2string(sLine, sLine.Length);
															file.write();
														}
														else
														{
															ListViewItem lvmi = new ListViewItem();
															ListViewItem.ListViewSubItem  lvsi = null;
	
															lvmi.Text = lvi.Text;
															lvmi.ImageIndex = 2;
															lvsi = new ListViewItem.ListViewSubItem();
															lvsi.Text = string.Format("{0}", (int)dr.get("posnr"));
															lvmi.SubItems.Add(lvsi);
															string sKontoKurz13 = "";
															KontenStruct kstru = kb.getKonto(kbstruct.Zahlkonto);
															if(kstru!=null)
															{
																sKontoKurz13 = kstru.Bezeichnung;
															}

															lvsi = new ListViewItem.ListViewSubItem();
															lvsi.Text = string.Format("Es wurde keine Kontenzuordnung für Konto {0} ({1}) angelegt!", kbstruct.Zahlkonto, sKontoKurz13);
															lvmi.SubItems.Add(lvsi);
															lvMeldungen.Items.Add(lvmi);
															bHatPruefung=true;
														}
													}
													// Same steps as for the first amount, with the
													// second amount and its own account.
													if(kbstruct.Zahlbetrag2!=0.0)
													{
														// buche Zahlung
														kstruct = konten4ExportBean.getKonto(rechkopf.Mandantid, kbstruct.Zahlkonto2, 0.0);
														if(kstruct!=null)
														{
															buchung.Gegenkonto = lvi.SubItems[4].Text;
															buchung.Kontonummer = string.Format("{0}", kstruct.KontoExtern);
															buchung.Kennzeichen = kbstruct.Status==1?"H":"S";

															buchung.Betrag = String.Format("{0:0.00}", Math.Abs(kbstruct.Zahlbetrag2));
															if(kbstruct.Zahlbetrag2<0)
															{
																if(buchung.Kennzeichen.Equals("S"))
																{
																	buchung.Kennzeichen = "H";
																}
																else if(buchung.Kennzeichen.Equals("H"))
																{
																	buchung.Kennzeichen = "S";
																}
															}
															if(rechkopf!=null && rechkopf.RechEmpfaenger.Length>0)
															{
																buchung.Buchungstext = "Zahlung: " + kstruct.Bezeichnung + ", " + rechkopf.RechEmpfaenger;
															}
															else
															{
																buchung.Buchungstext = "Zahlung: " + kstruct.Bezeichnung;
															}
															if(!kbstruct.Zahldatum.Equals(Util.getMinDate()))
															{
																buchung.Belegdatum = String.Format("{0:00}{1:00}", kbstruct.Zahldatum.Day, kbstruct.Zahldatum.Month);
																buchung.Veranlagungsjahr = String.Format("{0:0000}", kbstruct.Zahldatum.Year);
															}
															else
															{
																buchung.Belegdatum = String.Format("{0:00}{1:00}", kbstruct.Lastchange.Day, kbstruct.Lastchange.Month);
																buchung.Veranlagungsjahr = String.Format("{0:0000}", kbstruct.Lastchange.Year);
															}
															sLine = buchung.record()+"\r\n";
															file.init();
															file.add2string(sLine, sLine.Length);
															file.write();
														}
														else
														{
															ListViewItem lvmi = new ListViewItem();
															ListViewItem.ListViewSubItem  lvsi = null;
	
															lvmi.Text = lvi.Text;
															lvmi.ImageIndex = 2;
															lvsi = new ListViewItem.ListViewSubItem();
															lvsi.Text = string.Format("{0}", (int)dr.get("posnr"));
															lvmi.SubItems.Add(lvsi);
															string sKontoKurz13 = "";
															KontenStruct kstru = kb.getKonto(kbstruct.Zahlkonto2);
															if(kstru!=null)
															{
																sKontoKurz13 = kstru.Bezeichnung;
															}

															lvsi = new ListViewItem.ListViewSubItem();
															lvsi.Text = string.Format("Es wurde keine Kontenzuordnung für Konto {0} ({1}) angelegt!", kbstruct.Zahlkonto2, sKontoKurz13);
															lvmi.SubItems.Add(lvsi);
															lvMeldungen.Items.Add(lvmi);
															bHatPruefung=true;
														}
													}
													// Same steps again for the third amount and account.
													if(kbstruct.Zahlbetrag3!=0.0)
													{
														// buche Zahlung
														kstruct = konten4ExportBean.getKonto(rechkopf.Mandantid, kbstruct.Zahlkonto3, 0.0);
														if(kstruct!=null)
														{
															buchung.Gegenkonto = lvi.SubItems[4].Text;
															buchung.Kontonummer = string.Format("{0}", kstruct.KontoExtern);
															buchung.Kennzeichen = kbstruct.Status==1?"H":"S";

															buchung.Betrag = String.Format("{0:0.00}", Math.Abs(kbstruct.Zahlbetrag3));
															if(kbstruct.Zahlbetrag3<0)
															{
																if(buchung.Kennzeichen.Equals("S"))
																{
																	buchung.Kennzeichen = "H";
																}
																else if(buchung.Kennzeichen.Equals("H"))
																{
																	buchung.Kennzeichen = "S";
																}
															}
															if(rechkopf!=null && rechkopf.RechEmpfaenger.Length>0)
															{
																buchung.Buchungstext = "Zahlung: " + kstruct.Bezeichnung + ", " + rechkopf.RechEmpfaenger;
															}
															else
															{
																buchung.Buchungstext = "Zahlung: " + kstruct.Bezeichnung;
															}
															if(!kbstruct.Zahldatum.Equals(Util.getMinDate()))
															{
																buchung.Belegdatum = String.Format("{0:00}{1:00}", kbstruct.Zahldatum.Day, kbstruct.Zahldatum.Month);
																buchung.Veranlagungsjahr = String.Format("{0:0000}", kbstruct.Zahldatum.Year);
															}
															else
															{
																buchung.Belegdatum = String.Format("{0:00}{1:00}", kbstruct.Lastchange.Day, kbstruct.Lastchange.Month);
																buchung.Veranlagungsjahr = String.Format("{0:0000}", kbstruct.Lastchange.Year);
															}
															sLine = buchung.record()+"\r\n";
															file.init();
															file.add2string(sLine, sLine.Length);
															file.write();
														}
														else
														{
															ListViewItem lvmi = new ListViewItem();
															ListViewItem.ListViewSubItem  lvsi = null;

															lvmi.Text = lvi.Text;
															lvmi.ImageIndex = 2;
															lvsi = new ListViewItem.ListViewSubItem();
															lvsi.Text = string.Format("{0}", (int)dr.get("posnr"));
															lvmi.SubItems.Add(lvsi);
															string sKontoKurz13 = "";
															KontenStruct kstru = kb.getKonto(kbstruct.Zahlkonto3);
															if(kstru!=null)
															{
																sKontoKurz13 = kstru.Bezeichnung;
															}

															lvsi = new ListViewItem.ListViewSubItem();
															lvsi.Text = string.Format("Es wurde keine Kontenzuordnung für Konto {0} ({1}) angelegt!", kbstruct.Zahlkonto3, sKontoKurz13);
															lvmi.SubItems.Add(lvsi);
															lvMeldungen.Items.Add(lvmi);
															bHatPruefung=true;
														}
													}
													// The discount always uses the first configured
													// discount account. A missing mapping writes nothing
													// and adds no message.
													if(kbstruct.Rabatt!=0.0)
													{
														// hole Rabattkonto
														System.Collections.Generic.List<KontenStruct> alKonten = kb.getRabattKonten();
														if(alKonten.Count>0)
														{
															if(alKonten.Count>1)
															{
																// The modal box appears for every invoice with a
																// discount while more than one discount account
																// exists.
																System.Windows.Forms.MessageBox.Show(String.Format("Achtung, es wurde mehr als ein Rabattkonto angelegt. Es wird das Konto {0} verwendet", alKonten[0].KontoId), "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
															}
															// buche Zahlung
															kstruct = konten4ExportBean.getKonto(rechkopf.Mandantid, alKonten[0].KontoId, 0.0);
															if(kstruct!=null)
															{
																buchung.Gegenkonto = lvi.SubItems[4].Text;
																buchung.Kontonummer = string.Format("{0}", kstruct.KontoExtern);
																buchung.Kennzeichen = kbstruct.Status==1?"H":"S";
																// Unlike the other lines the amount is written
																// negative, e.g. Rabatt 15 gives "-15.00", and its
																// sign does not change the flag.
																buchung.Betrag = String.Format("{0:0.00}", (Math.Abs(kbstruct.Rabatt) * -1.0));
																buchung.Buchungstext = "Zahlung: " + kstruct.Bezeichnung;
																if(!kbstruct.Zahldatum.Equals(Util.getMinDate()))
																{
																	buchung.Belegdatum = String.Format("{0:00}{1:00}", kbstruct.Zahldatum.Day, kbstruct.Zahldatum.Month);
																	buchung.Veranlagungsjahr = String.Format("{0:0000}", kbstruct.Zahldatum.Year);
																}
																else
																{
																	buchung.Belegdatum = String.Format("{0:00}{1:00}", kbstruct.Lastchange.Day, kbstruct.Lastchange.Month);
																	buchung.Veranlagungsjahr = String.Format("{0:0000}", kbstruct.Lastchange.Year);
																}
																sLine = buchung.record()+"\r\n";
																file.init();
																file.add2string(sLine, sLine.Length);
																file.write();
															}
														}
													}
												}
											}
										}
										else
										{
											// No account mapping exists for this position, so only
											// the message is added and the position contributes
											// nothing to the file or the totals.
											ListViewItem lvmi = new ListViewItem();
											ListViewItem.ListViewSubItem  lvsi = null;

											lvmi.Text = lvi.Text;
											lvmi.ImageIndex = 2;
											lvsi = new ListViewItem.ListViewSubItem();
											lvsi.Text = string.Format("{0}", (int)dr.get("posnr"));
											lvmi.SubItems.Add(lvsi);
											lvsi = new ListViewItem.ListViewSubItem();
											lvsi.Text = string.Format("Es wurde keine Kontenzuordnung für Konto {0} in Verbindung mit MwSt-Satz {1} angelegt!", (int)dr.get("kontoid"), (double) dr.get("mwstsatz"));
											lvmi.SubItems.Add(lvsi);
											lvMeldungen.Items.Add(lvmi);
											bHatPruefung=true;
										}
									} while(dr.next());
									// Saved once per invoice after all positions, with
									// BruttoBetrag holding the sum of their signed gross amounts.
									datevExporteDetailsBean.save(datevExporteDetailStruct);
								}
							}
							else
							{
								// The invoice head could not be read; the position column stays
								// empty and no line is written for this row.
								ListViewItem lvmi = new ListViewItem();
								ListViewItem.ListViewSubItem  lvsi = null;

								lvmi.Text = lvi.Text;
								lvmi.ImageIndex = 2;
								lvsi = new ListViewItem.ListViewSubItem();
								lvsi.Text = "";
								lvmi.SubItems.Add(lvsi);

								lvsi = new ListViewItem.ListViewSubItem();
								lvsi.Text = string.Format("Fehler beim Lesen des Rechnungskopfes von Id {0}", lvi.Text);
								lvmi.SubItems.Add(lvsi);

								lvMeldungen.Items.Add(lvmi);
								bHatPruefung=true;
							}
							if(bHatPruefung)
							{
								lvi.ImageIndex = 2;
							}
							else
							{
								lvi.ImageIndex = 1;
							}
						}				
					}
					// Writes the final invoice count and gross sum back into the protocol record
					// under its id.
					datevExporteBean.save(datevExporteStruct, datevExporteStruct.Id);
					// Called even when htDebitoren is empty, which yields a debtor file with only
					// its column line.
					if(bDebitorenDatei)
					{
						exportDebitor(db, sPfad+sDebFile, htDebitoren);
					}
				}
				else
				{
					MessageBox.Show("Protokollsatz konnte nicht angelegt werden, Abbruch!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
				// An exception ends the run with an error message. Lines already written stay in the
				// file, and the run record keeps its last saved values.
				return ;
			}
			catch(Exception ex)
			{
				// Rows already written stay in the booking file; the finally block still closes
				// both extra connections and the file.
				MessageBox.Show("Export abgebrochen: " + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return ;
			}
			finally
			{
				if(tmpdb!=null)
				{
					tmpdb.Close();
				}
				if(tmpdb2!=null)
				{
					tmpdb2.Close();
				}
				file.Close();
			}
		}

		/// <summary>
		/// Writes the column line, then one master record per entry of hmGastIds, using the stored
		/// account string for Konto. Guests not found are skipped without a message. Hashtable
		/// enumeration order is unspecified, so record order can differ between runs.
		/// </summary>
		public void exportDebitor(database db, string sFile, Hashtable hmGastIds)
		{
			DatevFileHandling file=null;
			// One object is reused for every guest. Both branches below set the same seven name,
			// company and phone fields, so no value from a previous guest carries over.
			DatevStammdaten stamm = new DatevStammdaten();
			database tmpdb = null;
			GastdatenBean gb = new GastdatenBean(db);

			try
			{
				file = new DatevFileHandling(sFile);
				tmpdb = new database(db.getConnectionString());
				LaenderBean lb = new LaenderBean(tmpdb);
				string sData = stamm.header()+"\r\n";

				file.init();
				file.add2string(sData, sData.Length);
				file.write();

				foreach (DictionaryEntry entry in hmGastIds)
				{
					GastdatenStruct gb_gastdaten = gb.getGast((int) entry.Key);
					if(gb_gastdaten!=null)
					{
						stamm.Adressart = "STR";
						stamm.Konto = (string) entry.Value;
						string sFirma = gb_gastdaten.Firma;
						sFirma = replaceUmlaute(sFirma);
						// A non-empty company name makes the record address type "2", with the
						// guest's name as contact person; otherwise type "1" with the person's own
						// name and phone.
						if(sFirma.Length>0)
						{
							stamm.AdressTyp = "2";
							stamm.Unternehmen = sFirma;
							stamm.Nachname = "";
							stamm.Vorname = "";
							stamm.Telefon = "";
							stamm.TelefonGeschaeftlich = gb_gastdaten.Telefon;
							if(gb_gastdaten.Vorname.Length>0)
							{
								stamm.Ansprechpartner = gb_gastdaten.Vorname + ", " + gb_gastdaten.Nachname;
							}
							else
							{
								stamm.Ansprechpartner = gb_gastdaten.Nachname;
							}
							stamm.Ansprechpartner = replaceUmlaute(stamm.Ansprechpartner);
						}
						else
						{
							stamm.Unternehmen = "";
							stamm.TelefonGeschaeftlich = "";
							stamm.Ansprechpartner = "";
							stamm.AdressTyp = "1";
							stamm.Nachname = gb_gastdaten.Nachname;
							stamm.Vorname = gb_gastdaten.Vorname;
							stamm.Telefon = gb_gastdaten.Telefon;
							stamm.Nachname = replaceUmlaute(stamm.Nachname);
							stamm.Vorname = replaceUmlaute(stamm.Vorname);
						}

						// eMail, Plz, Anrede and the phone fields are passed on without
						// replaceUmlaute.
						stamm.eMail = gb_gastdaten.EMail;
						stamm.Fax = "";
						stamm.Internet = "";
						stamm.Ort = gb_gastdaten.Ort;
						stamm.Ort = replaceUmlaute(stamm.Ort);
						stamm.Plz = gb_gastdaten.Plz;
						stamm.Strasse = gb_gastdaten.Strasse;
						stamm.Strasse = replaceUmlaute(stamm.Strasse);
						stamm.Anrede = gb_gastdaten.AnredeBez;
						// A Landid of 0 or less leaves Land empty; otherwise the country's Code2
						// is used.
						if(gb_gastdaten.Landid>0)
						{
							LaenderStruct lstruct = lb.getLand(gb_gastdaten.Landid);
							stamm.Land = lstruct.Code2;
							stamm.Land = replaceUmlaute(stamm.Land);
						}
						else
						{
							stamm.Land = "";
						}

						string sLine = stamm.record()+"\r\n";
						file.init();
						file.add2string(sLine, sLine.Length);
						file.write();
					}
				}
				return;
			}
			catch(Exception ex)
			{
				// A failure here ends only the debtor file; the booking file has already been
				// completed and closed.
				MessageBox.Show("Export der Debitoren abgebrochen: " + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return;
			}
			finally
			{
				if(tmpdb!=null)
				{
					tmpdb.Close();
				}
				file.Close();
			}

		}
	}
}
