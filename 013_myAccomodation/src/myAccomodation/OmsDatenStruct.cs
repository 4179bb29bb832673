/*
 * Holds one flat registration record and keeps it in step with booking data. clone copies the
 * properties one by one into a new instance. Both updateStruct overloads take the stay dates from
 * a BelegungenStruct and the guest id from a BuchungenStruct, and report whether anything changed.
 * The Hashtable overload also reconciles ten pairs of group classification id and count against a
 * table of counts per classification, and hands classifications that have no slot yet to
 * setzeFreienSlot. A slot whose classification id is 0 is treated as free throughout.
 */
using System;
using System.Collections;

namespace myAccomodation
{
	/// <summary>
	/// Setters do no checking, so any value can be stored, including null over the empty-string
	/// defaults of the string properties.
	/// </summary>
	public class OmsDatenStruct
	{
		public OmsDatenStruct()
		{
		}

		/// <summary>
		/// Returns a separate instance built by assigning each property in turn; a property added
		/// to the class is not carried into the copy unless it is also assigned here.
		/// </summary>
		public OmsDatenStruct clone()
		{
			// The new instance starts from the constructor defaults, so anything not assigned
			// below keeps its default rather than the source value.
			OmsDatenStruct ods = new OmsDatenStruct();

			// DateTime is a value type and strings are immutable, so after these assignments the
			// copy shares nothing mutable with the original and later changes to either do not
			// affect the other.
			ods.Abreise = Abreise;
			ods.AGVersNr = AGVersNr;
			ods.Anreise = Anreise;
			ods.Anreiseart = Anreiseart;
			ods.Aufenthaltsart = Aufenthaltsart;
			ods.AufmerksamDurch = AufmerksamDurch;
			ods.Firma = Firma;
            ods.Reisegruppe = Reisegruppe;
			ods.B1Anrede = B1Anrede;
			ods.B1AnredeId = B1AnredeId;
			ods.B1GastId = B1GastId;
			ods.B1GebDatum = B1GebDatum;
			ods.B1Klassifizierung = B1Klassifizierung;
			ods.B1Nachname = B1Nachname;
			ods.B1Passnummer = B1Passnummer;
			ods.B1Staatsangehid = B1Staatsangehid;
			ods.B1Vorname = B1Vorname;
			ods.B2GebDatum = B2GebDatum;
			ods.B2Klassifizierung = B2Klassifizierung;
			ods.B2Vorname = B2Vorname;
			ods.B3GebDatum = B3GebDatum;
			ods.B3Klassifizierung = B3Klassifizierung;
			ods.B3Vorname = B3Vorname;
			ods.B4GebDatum = B4GebDatum;
			ods.B4Klassifizierung = B4Klassifizierung;
			ods.B4Vorname = B4Vorname;
			ods.B5GebDatum = B5GebDatum;
			ods.B5Klassifizierung = B5Klassifizierung;
			ods.B5Vorname = B5Vorname;
			ods.BuchposId = BuchposId;
			ods.BuchungId = BuchungId;
			// The ten classification id and count pairs are copied as they stand, free slots with
			// id 0 included, so the copy has the same slot layout.
			ods.GruppeKlassifizierung0 = GruppeKlassifizierung0;
			ods.GruppeKlassifizierungAnzahl0 = GruppeKlassifizierungAnzahl0;
			ods.GruppeKlassifizierung1 = GruppeKlassifizierung1;
			ods.GruppeKlassifizierungAnzahl1 = GruppeKlassifizierungAnzahl1;
			ods.GruppeKlassifizierung2 = GruppeKlassifizierung2;
			ods.GruppeKlassifizierungAnzahl2 = GruppeKlassifizierungAnzahl2;
			ods.GruppeKlassifizierung3 = GruppeKlassifizierung3;
			ods.GruppeKlassifizierungAnzahl3 = GruppeKlassifizierungAnzahl3;
			ods.GruppeKlassifizierung4 = GruppeKlassifizierung4;
			ods.GruppeKlassifizierungAnzahl4 = GruppeKlassifizierungAnzahl4;
			ods.GruppeKlassifizierung5 = GruppeKlassifizierung5;
			ods.GruppeKlassifizierungAnzahl5 = GruppeKlassifizierungAnzahl5;
			ods.GruppeKlassifizierung6 = GruppeKlassifizierung6;
			ods.GruppeKlassifizierungAnzahl6 = GruppeKlassifizierungAnzahl6;
			ods.GruppeKlassifizierung7 = GruppeKlassifizierung7;
			ods.GruppeKlassifizierungAnzahl7 = GruppeKlassifizierungAnzahl7;
			ods.GruppeKlassifizierung8 = GruppeKlassifizierung8;
			ods.GruppeKlassifizierungAnzahl8 = GruppeKlassifizierungAnzahl8;
			ods.GruppeKlassifizierung9 = GruppeKlassifizierung9;
			ods.GruppeKlassifizierungAnzahl9 = GruppeKlassifizierungAnzahl9;
			ods.HAnrede = HAnrede;
			ods.HAnredeId = HAnredeId;
			ods.HausId = HausId;
			ods.HEmail = HEmail;
			ods.HEmailErlaubt = HEmailErlaubt;
			ods.HGastId = HGastId;
			ods.HGebDatum = HGebDatum;
			ods.HKlassifizierung = HKlassifizierung;
			ods.HLandid = HLandid;
			ods.HNachname = HNachname;
			ods.HOrt = HOrt;
			ods.HPassnummer = HPassnummer;
			ods.HPlz = HPlz;
			ods.HStaatsangehid = HStaatsangehid;
			ods.HStrasse = HStrasse;
			ods.HVorname = HVorname;
			ods.Id = Id;
			ods.KfzKennzeichen = KfzKennzeichen;
			ods.Lastchange = Lastchange;
			ods.LastchangeUserId = LastchangeUserId;
			ods.MandantId = MandantId;
			ods.MsArt = MsArt;
			ods.MsNr = MsNr;
			ods.OrtId = OrtId;
            ods.RefId = RefId;
			ods.Satzart = Satzart;
			ods.Status = Status;
			ods.SendElektrGastkartenEMail = SendElektrGastkartenEMail;
			ods.Testzugang = Testzugang;
			ods.WieOft = WieOft;

			return ods;
		}

		/// <summary>
		/// Brings the arrival date, departure date and main guest id in line with the occupancy and
		/// booking, and returns true if any of them was replaced.
		/// </summary>
		public bool updateStruct(BuchungposStruct bps, BelegungenStruct bs, BuchungenStruct b)
		{
			// Zeitraum und GastId immer wieder aktualisieren
            bool retValue = false;

			// Any null argument ends the call at once with true, before any property is touched,
			// so a caller that acts on true must not assume the dates or guest id were updated.
			if (bs == null ||  bps == null || b == null)
					return true;

			// Anreise is replaced only when Util.isDateEqual reports a difference, so retValue
			// reflects a real change rather than every call.
			if(!Util.isDateEqual(Anreise, bs.Von))
			{
				Anreise = bs.Von;
				retValue = true;
			}
			if(!Util.isDateEqual(Abreise, bs.Bis))
			{
				Abreise = bs.Bis;
				retValue = true;
			}
			// Plain integer comparison; if the booking carries a different guest id, the record is
			// switched to it.
			if(b.GastId != HGastId)
			{
				HGastId = b.GastId;
				retValue = true;
			}

			return retValue;
		}

		/// <summary>
		/// Same date and guest sync as the other overload, with no null check, so bs and b must not
		/// be null. Every key and value in ht must be a boxed int, or the casts below throw
		/// InvalidCastException. ht is changed in place: after the call, keys that matched a slot
		/// hold the difference between the table count and the old slot count.
		/// </summary>
		public bool updateStruct(BelegungenStruct bs, BuchungenStruct b, Hashtable ht)
		{
			// Zeitraum und GastId immer wieder aktualisieren
			bool retValue = false;

			if (Util.isDateEqual(Anreise, bs.Von) == false)
			{
				Anreise = bs.Von;
				retValue = true;
			}
			if (Util.isDateEqual(Abreise, bs.Bis) == false)
			{
				Abreise = bs.Bis;
				retValue = true;
			}
			if (b.GastId != HGastId)
			{
				HGastId = b.GastId;
				retValue = true;
			}

			int lt;
			// All ten ids being 0 means no slot is in use yet, so the slots are filled straight
			// from the table instead of reconciled.
			if ((GruppeKlassifizierung0 == 0) && (GruppeKlassifizierung1 == 0) && (GruppeKlassifizierung2 == 0) &&
				(GruppeKlassifizierung3 == 0) && (GruppeKlassifizierung4 == 0) && (GruppeKlassifizierung5 == 0) &&
				(GruppeKlassifizierung6 == 0) && (GruppeKlassifizierung7 == 0) && (GruppeKlassifizierung8 == 0) &&
				(GruppeKlassifizierung9 == 0))
			{
				// Struct neu initialisieren
				retValue = true;
				lt = 0;
				// Hashtable enumeration order is not defined, so which classification lands in
				// which slot depends on the table. lt counts entries; the default case drops every
				// entry after the tenth. With three entries, slots 0 to 2 are filled and 3 to 9
				// keep id 0.
				foreach (DictionaryEntry de in ht)
				{
					switch (lt)
					{
						case 0:
							// The table key becomes the slot's classification id and the table
							// value its count.
							GruppeKlassifizierung0 =(int)de.Key;
							GruppeKlassifizierungAnzahl0 = (int)de.Value;
							break;
						case 1:
							GruppeKlassifizierung1 =(int)de.Key;
							GruppeKlassifizierungAnzahl1 = (int)de.Value;
							break;
						case 2:
							GruppeKlassifizierung2 =(int)de.Key;
							GruppeKlassifizierungAnzahl2 = (int)de.Value;
							break;
						case 3:
							GruppeKlassifizierung3 =(int)de.Key;
							GruppeKlassifizierungAnzahl3 = (int)de.Value;
							break;
						case 4:
							GruppeKlassifizierung4 =(int)de.Key;
							GruppeKlassifizierungAnzahl4 = (int)de.Value;
							break;
						case 5:
							GruppeKlassifizierung5 =(int)de.Key;
							GruppeKlassifizierungAnzahl5 = (int)de.Value;
							break;
						case 6:
							GruppeKlassifizierung6 =(int)de.Key;
							GruppeKlassifizierungAnzahl6 = (int)de.Value;
							break;
						case 7:
							GruppeKlassifizierung7 =(int)de.Key;
							GruppeKlassifizierungAnzahl7 = (int)de.Value;
							break;
						case 8:
							GruppeKlassifizierung8 =(int)de.Key;
							GruppeKlassifizierungAnzahl8 = (int)de.Value;
							break;
						case 9:
							GruppeKlassifizierung9 =(int)de.Key;
							GruppeKlassifizierungAnzahl9 = (int)de.Value;
							break;
						default:
							break;
					}
					lt++;
				}
			}
			else
			{
				// Herausfinden wie groß die Klassifizierungen sein soll
				bool[] exist;
				// Collects table entries whose classification has no slot yet; they are placed
				// only after unused slots have been cleared, so they can take those freed
				// positions.
				ArrayList neue = new ArrayList();

				// Anzahl alter Belegung subtrahieren
				if (GruppeKlassifizierung0 > 0)
				{
					// Each used slot subtracts its old count from the table entry for its id,
					// turning the entry into the change needed. Example: slot 0 holds id 5 with
					// count 2 and ht[5] is 3, so ht[5] becomes 1. A used slot whose id is missing
					// from the table marks a change here and is cleared further down.
					if (ht.ContainsKey(GruppeKlassifizierung0)) 
						ht[GruppeKlassifizierung0] = (int)ht[GruppeKlassifizierung0] - GruppeKlassifizierungAnzahl0;
					else
						retValue = true;
				}
				// Slots with id 0 are skipped, so a free slot never subtracts anything from the
				// table.
				if (GruppeKlassifizierung1 > 0)
				{
					if (ht.ContainsKey(GruppeKlassifizierung1)) 
						ht[GruppeKlassifizierung1] = (int) ht[GruppeKlassifizierung1] - GruppeKlassifizierungAnzahl1;
					else
						retValue = true;
				}
				if (GruppeKlassifizierung2 > 0)
				{
					if (ht.ContainsKey(GruppeKlassifizierung2)) 
						ht[GruppeKlassifizierung2] = (int) ht[GruppeKlassifizierung2] - GruppeKlassifizierungAnzahl2;
					else
						retValue = true;
				}
				if (GruppeKlassifizierung3 > 0)
				{
					if (ht.ContainsKey(GruppeKlassifizierung3))
						ht[GruppeKlassifizierung3] = (int) ht[GruppeKlassifizierung3] - GruppeKlassifizierungAnzahl3;
					else
						retValue = true;
				}
				if (GruppeKlassifizierung4 > 0)
				{
					if (ht.ContainsKey(GruppeKlassifizierung4)) 
						ht[GruppeKlassifizierung4] = (int) ht[GruppeKlassifizierung4] - GruppeKlassifizierungAnzahl4;
					else
						retValue = true;
				}
				if (GruppeKlassifizierung5 > 0)
				{
					if (ht.ContainsKey(GruppeKlassifizierung5))
						ht[GruppeKlassifizierung5] = (int) ht[GruppeKlassifizierung5] - GruppeKlassifizierungAnzahl5;
					else
						retValue = true;
				}
				if (GruppeKlassifizierung6 > 0)
				{
					if (ht.ContainsKey(GruppeKlassifizierung6)) 
						ht[GruppeKlassifizierung6] = (int) ht[GruppeKlassifizierung6] - GruppeKlassifizierungAnzahl6;
					else
						retValue = true;
				}
				if (GruppeKlassifizierung7 > 0)
				{
					if (ht.ContainsKey(GruppeKlassifizierung7)) 
						ht[GruppeKlassifizierung7] = (int) ht[GruppeKlassifizierung7] - GruppeKlassifizierungAnzahl7;
					else
						retValue = true;
				}
				if (GruppeKlassifizierung8 > 0)
				{
					if (ht.ContainsKey(GruppeKlassifizierung8)) 
						ht[GruppeKlassifizierung8] = (int) ht[GruppeKlassifizierung8] - GruppeKlassifizierungAnzahl8;
					else
						retValue = true;
				}
				if (GruppeKlassifizierung9 > 0)
				{
					if (ht.ContainsKey(GruppeKlassifizierung9)) 
						ht[GruppeKlassifizierung9] = (int) ht[GruppeKlassifizierung9] - GruppeKlassifizierungAnzahl9;
					else
						retValue = true;
				}

				// Jetzt zählen wir die Gruppen-Mitglieder
				exist = new bool[10];

				// Adding the difference back makes each matched slot's count equal to the table's
				// original count. Example: slot 0 is id 5 with count 2, slot 1 is id 7 with count
				// 1, and ht is {5:3, 9:2}. The subtraction left ht[5] at 1 and found 7 missing;
				// here slot 0 becomes 3, key 9 goes to neue, slot 1 is cleared below, and 9 then
				// takes slot 1 with count 2.
				foreach (DictionaryEntry de in ht)
				{
					// A nonzero value is either a changed count for a matched slot or the full
					// count of a classification not yet held, so either way the record differs.
					if ((int) de.Value != 0) retValue = true;
					// The chain stops at the first slot with a matching id. A key of 0 would
					// therefore match the first free slot and add its value to that slot's count.
					if ((int)de.Key == GruppeKlassifizierung0)
					{
						GruppeKlassifizierungAnzahl0 += (int) de.Value;
						exist[0] = true;
					}
					else if ((int)de.Key == GruppeKlassifizierung1)
					{
						GruppeKlassifizierungAnzahl1 += (int) de.Value;
						exist[1] = true;
					}
					else if ((int)de.Key == GruppeKlassifizierung2)
					{
						GruppeKlassifizierungAnzahl2 += (int) de.Value;
						exist[2] = true;
					}
					else if ((int)de.Key == GruppeKlassifizierung3)
					{
						GruppeKlassifizierungAnzahl3 += (int) de.Value;
						exist[3] = true;
					}
					else if ((int)de.Key == GruppeKlassifizierung4)
					{
						GruppeKlassifizierungAnzahl4 += (int) de.Value;
						exist[4] = true;
					}
					else if ((int)de.Key == GruppeKlassifizierung5)
					{
						GruppeKlassifizierungAnzahl5 += (int) de.Value;
						exist[5] = true;
					}
					else if ((int)de.Key == GruppeKlassifizierung6)
					{
						GruppeKlassifizierungAnzahl6 += (int) de.Value;
						exist[6] = true;
					}
					else if ((int)de.Key == GruppeKlassifizierung7)
					{
						GruppeKlassifizierungAnzahl7 += (int) de.Value;
						exist[7] = true;
					}
					else if ((int)de.Key == GruppeKlassifizierung8)
					{
						GruppeKlassifizierungAnzahl8 += (int) de.Value;
						exist[8] = true;
					}
					else if ((int)de.Key == GruppeKlassifizierung9)
					{
						GruppeKlassifizierungAnzahl9 += (int) de.Value;
						exist[9] = true;
					}
					else
					{
						// The entry keeps the table value, which was never reduced because no slot
						// held this id.
						neue.Add(de);
					}
				}

				// Get rid of empty fields
				for (int i=0; i < exist.Length; i++)
				{
					// Clears every slot whose id got no match in the table. That covers slots that
					// were already free and slots whose classification is no longer in the table,
					// so their ids and counts drop to 0 together.
					if (exist[i] == false)
					{
						switch (i)
						{
							case 0:
								GruppeKlassifizierung0 = 0;
								GruppeKlassifizierungAnzahl0 = 0;
								break;
							case 1:
								GruppeKlassifizierung1 = 0;
								GruppeKlassifizierungAnzahl1 = 0;
								break;
							case 2:
								GruppeKlassifizierung2 = 0;
								GruppeKlassifizierungAnzahl2 = 0;
								break;
							case 3:
								GruppeKlassifizierung3 = 0;
								GruppeKlassifizierungAnzahl3 = 0;
								break;
							case 4:
								GruppeKlassifizierung4 = 0;
								GruppeKlassifizierungAnzahl4 = 0;
								break;
							case 5:
								GruppeKlassifizierung5 = 0;
								GruppeKlassifizierungAnzahl5 = 0;
								break;
							case 6:
								GruppeKlassifizierung6 = 0;
								GruppeKlassifizierungAnzahl6 = 0;
								break;
							case 7:
								GruppeKlassifizierung7 = 0;
								GruppeKlassifizierungAnzahl7 = 0;
								break;
							case 8:
								GruppeKlassifizierung8 = 0;
								GruppeKlassifizierungAnzahl8 = 0;
								break;
							case 9:
								GruppeKlassifizierung9 = 0;
								GruppeKlassifizierungAnzahl9 = 0;
								break;
							default:
								break;
						}
					}
				}

				// Runs after the clearing loop, so new classifications can reuse the slots just
				// freed.
				foreach (DictionaryEntry de in neue)
				{
					retValue = true;
					// If all ten slots are already taken, setzeFreienSlot stores nothing and this
					// classification is lost, although retValue is still set.
					setzeFreienSlot((int)de.Key, (int)de.Value);
				}
			}

			return retValue;
		}

		/// <summary>
		/// Writes the pair into the lowest-numbered slot whose id is 0 and leaves the other slots
		/// alone. When no slot has id 0, the call changes nothing.
		/// </summary>
		private void setzeFreienSlot(int klass, int anzahl)
		{
			if (GruppeKlassifizierung0 == 0) { GruppeKlassifizierung0 = klass; GruppeKlassifizierungAnzahl0 = anzahl; }
			else if (GruppeKlassifizierung1 == 0) { GruppeKlassifizierung1 = klass; GruppeKlassifizierungAnzahl1 = anzahl; }
			else if (GruppeKlassifizierung2 == 0) { GruppeKlassifizierung2 = klass; GruppeKlassifizierungAnzahl2 = anzahl; }
			else if (GruppeKlassifizierung3 == 0) { GruppeKlassifizierung3 = klass; GruppeKlassifizierungAnzahl3 = anzahl; }
			else if (GruppeKlassifizierung4 == 0) { GruppeKlassifizierung4 = klass; GruppeKlassifizierungAnzahl4 = anzahl; }
			else if (GruppeKlassifizierung5 == 0) { GruppeKlassifizierung5 = klass; GruppeKlassifizierungAnzahl5 = anzahl; }
			else if (GruppeKlassifizierung6 == 0) { GruppeKlassifizierung6 = klass; GruppeKlassifizierungAnzahl6 = anzahl; }
			else if (GruppeKlassifizierung7 == 0) { GruppeKlassifizierung7 = klass; GruppeKlassifizierungAnzahl7 = anzahl; }
			else if (GruppeKlassifizierung8 == 0) { GruppeKlassifizierung8 = klass; GruppeKlassifizierungAnzahl8 = anzahl; }
			else if (GruppeKlassifizierung9 == 0) { GruppeKlassifizierung9 = klass; GruppeKlassifizierungAnzahl9 = anzahl; }
		}

		/// <summary>
		/// Numeric ids default to 0, and string fields below default to the empty string rather
		/// than null.
		/// </summary>
		int id = 0;
		public int Id
		{
			set { id = value; }
			get { return id; }
		}
		int mandantid = 0;
		public int MandantId
		{
			set { mandantid = value; }
			get { return mandantid;  }
		}
		int buchungid = 0;
		public int BuchungId
		{
			set { buchungid = value; }
			get { return buchungid;  }
		}
		int buchposid = 0;
		public int BuchposId
		{
			set { buchposid = value; }
			get { return buchposid;  }
		}
		string satzart = "";
		public string Satzart
		{
			set { satzart = value; }
			get { return satzart; }
		}
		string msart = "";
		public string MsArt
		{
			set { msart = value; }
			get { return msart;  }
		}
        string msnr = "";
		public string MsNr
		{
			set { msnr = value; }
			get { return msnr; }
		}
        /// <summary>
        /// Anreise, Abreise and the birth dates start at Util.getMinDate(); updateStruct compares
        /// Anreise and Abreise through Util.isDateEqual, so an unset date still counts as different
        /// from any occupancy date it does not equal.
        /// </summary>
        DateTime anreise = Util.getMinDate();
		public DateTime Anreise
		{
			set { anreise = value; }
			get { return anreise;  }
		}
        DateTime abreise = Util.getMinDate();
		public DateTime Abreise
		{
			set { abreise = value; }
			get { return abreise;  }
		}
		/// <summary>
		/// Compared with the booking's GastId in both updateStruct overloads and overwritten when
		/// they differ.
		/// </summary>
		int hgastid = 0;
		public int HGastId
		{
			set { hgastid = value; }
			get { return hgastid;  }
		}
		string firma = "";
		public string Firma
		{
			set { firma = value; }
			get { return firma;  }
		}
        string reisegruppe = "";
		public string Reisegruppe
		{
			set { reisegruppe = value; }
			get { return reisegruppe;  }
		}
		int hanredeid = 0;
		public int HAnredeId
		{
			set { hanredeid = value; }
			get { return hanredeid;  }
		}
		string hanrede = "";
		public string HAnrede
		{
			set { hanrede = value; }
			get { return hanrede;  }
		}
		string hvorname = "";
		public string HVorname
		{
			set { hvorname = value; }
			get { return hvorname;  }
		}
		string hnachname = "";
		public string HNachname
		{
			set { hnachname = value; }
			get { return hnachname;  }
		}
		string hstrasse = "";
		public string HStrasse
		{
			set { hstrasse = value; }
			get { return hstrasse;  }
		}
		string hplz = "";
		public string HPlz
		{
			set { hplz = value; }
			get { return hplz;  }
		}
		string hort = "";
		public string HOrt
		{
			set { hort = value; }
			get { return hort;  }
		}
		int hlandid = 0;
		public int HLandid
		{
			set { hlandid = value; }
			get { return hlandid;  }
		}
		int hstaatsangehid = 0;
		public int HStaatsangehid
		{
			set { hstaatsangehid = value; }
			get { return hstaatsangehid;  }
		}
		string hpassnummer = "";
		public string HPassnummer
		{
			set { hpassnummer = value; }
			get { return hpassnummer;  }
		}
		string hemail = "";
		public string HEmail
		{
			set { hemail = value; }
			get { return hemail;  }
		}
		/// <summary>
		/// The only bool in this group; it defaults to false, so a new record does not have the
		/// flag set.
		/// </summary>
		bool hemailErlaubt = false;
		public bool HEmailErlaubt
		{
			set { hemailErlaubt = value; }
			get { return hemailErlaubt; }
		}
        DateTime hgebdatum = Util.getMinDate();
		public DateTime HGebDatum
		{
			set { hgebdatum = value; }
			get { return hgebdatum;  }
		}
		int hklassifizierung = 0;
		public int HKlassifizierung
		{
			set { hklassifizierung = value; }
			get { return hklassifizierung;  }
		}
		/// <summary>
		/// Only the first companion group (B1) has guest id, salutation, surname, nationality and
		/// passport fields; B2 to B5 hold first name, birth date and classification only.
		/// </summary>
		int b1gastid = 0;
		public int B1GastId
		{
			set { b1gastid = value; }
			get { return b1gastid;  }
		}
		int b1anredeid = 0;
		public int B1AnredeId
		{
			set { b1anredeid = value; }
			get { return b1anredeid;  }
		}
		string b1anrede = "";
		public string B1Anrede
		{
			set { b1anrede = value; }
			get { return b1anrede;  }
		}
		string b1vorname = "";
		public string B1Vorname
		{
			set { b1vorname = value; }
			get { return b1vorname;  }
		}
		string b1nachname = "";
		public string B1Nachname
		{
			set { b1nachname = value; }
			get { return b1nachname;  }
		}
		int b1staatsangehid = 0;
		public int B1Staatsangehid
		{
			set { b1staatsangehid = value; }
			get { return b1staatsangehid;  }
		}
		string b1passnummer = "";
		public string B1Passnummer
		{
			set { b1passnummer = value; }
			get { return b1passnummer;  }
		}
        DateTime b1gebdatum = Util.getMinDate();
		public DateTime B1GebDatum
		{
			set { b1gebdatum = value; }
			get { return b1gebdatum;  }
		}
		int b1klassifizierung = 0;
		public int B1Klassifizierung
		{
			set { b1klassifizierung = value; }
			get { return b1klassifizierung;  }
		}
		string b2vorname = "";
		public string B2Vorname
		{
			set { b2vorname = value; }
			get { return b2vorname;  }
		}
        DateTime b2gebdatum = Util.getMinDate();
		public DateTime B2GebDatum
		{
			set { b2gebdatum = value; }
			get { return b2gebdatum;  }
		}
		int b2klassifizierung = 0;
		public int B2Klassifizierung
		{
			set { b2klassifizierung = value; }
			get { return b2klassifizierung;  }
		}
		string b3vorname = "";
		public string B3Vorname
		{
			set { b3vorname = value; }
			get { return b3vorname;  }
		}
        DateTime b3gebdatum = Util.getMinDate();
		public DateTime B3GebDatum
		{
			set { b3gebdatum = value; }
			get { return b3gebdatum;  }
		}
		int b3klassifizierung = 0;
		public int B3Klassifizierung
		{
			set { b3klassifizierung = value; }
			get { return b3klassifizierung;  }
		}
		string b4vorname = "";
		public string B4Vorname
		{
			set { b4vorname = value; }
			get { return b4vorname;  }
		}
        DateTime b4gebdatum = Util.getMinDate();
		public DateTime B4GebDatum
		{
			set { b4gebdatum = value; }
			get { return b4gebdatum;  }
		}
		int b4klassifizierung = 0;
		public int B4Klassifizierung
		{
			set { b4klassifizierung = value; }
			get { return b4klassifizierung;  }
		}
		string b5vorname = "";
		public string B5Vorname
		{
			set { b5vorname = value; }
			get { return b5vorname;  }
		}
        DateTime b5gebdatum = Util.getMinDate();
		public DateTime B5GebDatum
		{
			set { b5gebdatum = value; }
			get { return b5gebdatum;  }
		}
		int b5klassifizierung = 0;
		public int B5Klassifizierung
		{
			set { b5klassifizierung = value; }
			get { return b5klassifizierung;  }
		}
		int aufenthaltsart = 0;
		public int Aufenthaltsart
		{
			set { aufenthaltsart = value; }
			get { return aufenthaltsart;  }
		}
		int aufmerksamdurch = 0;
		public int AufmerksamDurch
		{
			set { aufmerksamdurch = value; }
			get { return aufmerksamdurch;  }
		}
		int anreiseart = 0;
		public int Anreiseart
		{
			set { anreiseart = value; }
			get { return anreiseart;  }
		}
		string agversnr = "";
		public string AGVersNr
		{
			set { agversnr = value; }
			get { return agversnr;  }
		}
		int wieoft = 0;
		public int WieOft
		{
			set { wieoft = value; }
			get { return wieoft;  }
		}
		string kfzkennzeichen = "";
		public string KfzKennzeichen
		{
			set { kfzkennzeichen = value; }
			get { return kfzkennzeichen;  }
		}
		/// <summary>
		/// First of ten pairs; each classification id goes with the count of the same index. Id 0
		/// marks the pair as free for setzeFreienSlot, and the all-zero test in updateStruct treats
		/// the record as having no slots in use.
		/// </summary>
		int gklass0 = 0;
		public int GruppeKlassifizierung0
		{
			set { gklass0 = value; }
			get { return gklass0;  }
		}
		/// <summary>
		/// Only meaningful while the matching id is nonzero; whenever the id is cleared,
		/// updateStruct sets this to 0 at the same time.
		/// </summary>
		int gklassanzahl0 = 0;
		public int GruppeKlassifizierungAnzahl0
		{
			set { gklassanzahl0 = value; }
			get { return gklassanzahl0;  }
		}
		int gklass1 = 0;
		public int GruppeKlassifizierung1
		{
			set { gklass1 = value; }
			get { return gklass1;  }
		}
		int gklassanzahl1 = 0;
		public int GruppeKlassifizierungAnzahl1
		{
			set { gklassanzahl1 = value; }
			get { return gklassanzahl1;  }
		}
		int gklass2 = 0;
		public int GruppeKlassifizierung2
		{
			set { gklass2 = value; }
			get { return gklass2;  }
		}
		int gklassanzahl2 = 0;
		public int GruppeKlassifizierungAnzahl2
		{
			set { gklassanzahl2 = value; }
			get { return gklassanzahl2;  }
		}
		int gklass3 = 0;
		public int GruppeKlassifizierung3
		{
			set { gklass3 = value; }
			get { return gklass3;  }
		}
		int gklassanzahl3 = 0;
		public int GruppeKlassifizierungAnzahl3
		{
			set { gklassanzahl3 = value; }
			get { return gklassanzahl3;  }
		}
		int gklass4 = 0;
		public int GruppeKlassifizierung4
		{
			set { gklass4 = value; }
			get { return gklass4;  }
		}
		int gklassanzahl4 = 0;
		public int GruppeKlassifizierungAnzahl4
		{
			set { gklassanzahl4 = value; }
			get { return gklassanzahl4;  }
		}
		int gklass5 = 0;
		public int GruppeKlassifizierung5
		{
			set { gklass5 = value; }
			get { return gklass5;  }
		}
		int gklassanzahl5 = 0;
		public int GruppeKlassifizierungAnzahl5
		{
			set { gklassanzahl5 = value; }
			get { return gklassanzahl5;  }
		}
		int gklass6 = 0;
		public int GruppeKlassifizierung6
		{
			set { gklass6 = value; }
			get { return gklass6;  }
		}
		int gklassanzahl6 = 0;
		public int GruppeKlassifizierungAnzahl6
		{
			set { gklassanzahl6 = value; }
			get { return gklassanzahl6;  }
		}
		int gklass7 = 0;
		public int GruppeKlassifizierung7
		{
			set { gklass7 = value; }
			get { return gklass7;  }
		}
		int gklassanzahl7 = 0;
		public int GruppeKlassifizierungAnzahl7
		{
			set { gklassanzahl7 = value; }
			get { return gklassanzahl7;  }
		}
		int gklass8 = 0;
		public int GruppeKlassifizierung8
		{
			set { gklass8 = value; }
			get { return gklass8;  }
		}
		int gklassanzahl8 = 0;
		public int GruppeKlassifizierungAnzahl8
		{
			set { gklassanzahl8 = value; }
			get { return gklassanzahl8;  }
		}
		int gklass9 = 0;
		public int GruppeKlassifizierung9
		{
			set { gklass9 = value; }
			get { return gklass9;  }
		}
		int gklassanzahl9 = 0;
		public int GruppeKlassifizierungAnzahl9
		{
			set { gklassanzahl9 = value; }
			get { return gklassanzahl9;  }
		}
		int ortid = 0;
		public int OrtId
		{
			set { ortid = value; }
			get { return ortid;  }
		}
		int hausid = 0;
		public int HausId
		{
			set { hausid = value; }
			get { return hausid;  }
		}
		int testzugang = 0;
		public int Testzugang
		{
			set { testzugang = value; }
			get { return testzugang;  }
		}
		int status = 0;
		public int Status
		{
			set { status = value; }
			get { return status;  }
		}
        /// <summary>
        /// Unlike the other dates, this defaults to DateTime.MinValue directly instead of
        /// Util.getMinDate().
        /// </summary>
        DateTime lastchange = DateTime.MinValue;
		public DateTime Lastchange
		{
			set { lastchange = value; }
			get { return lastchange;  }
		}
		int lastchangeuserid = 0;
		public int LastchangeUserId
		{
			set { lastchangeuserid = value; }
			get { return lastchangeuserid;  }
		}
        int refid = 0;
		public int RefId
		{
			set { refid = value; }
			get { return refid;  }
		}
		/// <summary>
		/// Defaults to false, so a new record does not have this option set until a caller turns it
		/// on.
		/// </summary>
		bool sendelektronischegastkartenemail = false;
		public bool SendElektrGastkartenEMail
		{
			set { sendelektronischegastkartenemail = value; }
			get { return sendelektronischegastkartenemail;  }
		}
	}
}
