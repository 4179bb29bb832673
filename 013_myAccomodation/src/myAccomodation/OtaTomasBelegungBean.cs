/*
 * Keeps one availability string per hotel, service, year and month in the otaTomasBelegung table
 * and tracks which version has been handed on. modifyBelegung and createBelegungen read the
 * mappings from OtaTomasMappingBean and the daily booked counts from BelegungenBean, subtract each
 * day's count from the mapping's capped maximum, look the free number up in the table from
 * Util.prepareEncodingBelegungBytes and store the joined result through save.
 * getBelegungen2Transfer returns rows whose Belegung differs from BelegungTransfered, and
 * saveTransfered copies the sent value across so the row drops out until the next change. Only
 * mappings whose Rate is "Standard" produce rows.
 */
using System;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using System.Collections;

#region gast application
namespace myAccomodation
{
	/// <summary>
	/// Summary description for OtaTomasBelegungBean.
	/// </summary>
	public class OtaTomasBelegungStruct
	{
		private int id;
		private int mandantid;
		private int leistungid;
		private int jahr;
		private int monat;
		private int status;
		private int lastchangeuserid;
		/// <summary>
		/// String fields start empty rather than null, so a struct built in code saves empty
		/// strings for any field left unset.
		/// </summary>
		private string hotelid = "";
        private string invcode = "";
        private string rate = "";
        private string ratecat = "";
        private string belegung = "";
        private string belegungTransfered = "";
		private DateTime lastchange = DateTime.MinValue;
		public OtaTomasBelegungStruct()
		{ }
		public int Id
		{
			set { id = value; }
			get { return id; }
		}
		public int MandantId
		{
			set { mandantid = value; }
			get { return mandantid; }
		}
		public string HotelID
		{
			set { hotelid = value; }
			get { return hotelid; }
		}
		public string InvCode
		{
			set { invcode = value; }
			get { return invcode; }
		}
		public string Rate
		{
			set { rate = value; }
			get { return rate; }
		}
		public string RateCat
		{
			set { ratecat = value; }
			get { return ratecat; }
		}
		public int LeistungId
		{
			set { leistungid = value; }
			get { return leistungid; }
		}
		public int Jahr
		{
			set { jahr = value; }
			get { return jahr; }
		}
		public int Monat
		{
			set { monat = value; }
			get { return monat; }
		}
		public string Belegung
		{
			set { belegung = value; }
			get { return belegung; }
		}
		public string BelegungTransfered
		{
			set { belegungTransfered = value; }
			get { return belegungTransfered; }
		}
		public int Status
		{
			set { status = value; }
			get { return status; }
		}
		public DateTime Lastchange
		{
			set { lastchange = value; }
			get { return lastchange; }
		}
		public int Lastchangeuserid
		{
			set { lastchangeuserid = value; }
			get { return lastchangeuserid; }
		}
	}
	/// <summary>
	/// Each instance owns its own connection, built from the given connection string and closed in
	/// the finalizer.
	/// </summary>
	public class OtaTomasBelegungBean
	{
		//----------------------------- membervariables ---------------------------------------------
		private database m_db;
		private string TABLENAME = "otaTomasBelegung";

		//----------------------------- constructors ---------------------------------------------
		public OtaTomasBelegungBean(database db)
		{
			m_db = new database(db.getConnectionString());
		}
		~OtaTomasBelegungBean()
		{
			if (m_db != null)
				m_db.Close();
		}
		//----------------------------- Methods ------------------------------------------------------
		private static string sqlText(string s)
		{
			// Doubles single quotes for use inside quoted SQL literals; null stays null.
			return s == null ? null : s.Replace("'", "''");
		}
		/// <summary>
		/// Recomputes existing monthly rows for every Standard mapping of one service from dtVon's
		/// month through dtBis's month. Months that have no row are skipped, not created. Returns
		/// false only when the service has no mapping at all, and true otherwise even if nothing
		/// was written.
		/// </summary>
		public static bool modifyBelegung(database db, int dLeistungId, DateTime dtVon, DateTime dtBis, int dUserId)
		{
			bool ret = true;
			OtaTomasMappingBean otmb = new OtaTomasMappingBean(db);
			OtaTomasBelegungStruct otbs = null;
			OtaTomasBelegungBean otbb = new OtaTomasBelegungBean(db);
			BelegungenBean bb = new BelegungenBean(db);

			System.Collections.Generic.List<OtaTomasMappingStruct> clist = otmb.getMappingOnLeistungid(dLeistungId);
			if (clist != null && clist.Count > 0)
			{
				foreach (OtaTomasMappingStruct otmb2 in clist)
				{
					// Mappings with Id 0 or with any other rate are passed over.
					if (otmb2 != null && otmb2.Id > 0 && otmb2.Rate.Equals("Standard")) //only standard rate does belegungen
					{
						Hashtable ht = Util.prepareEncodingBelegungBytes();
						// Example: dtVon in November of one year and dtBis in February of the next
						// give months 11 and 12 of the first year, then 1 and 2 of the second; a
						// dtBis before dtVon gives no months.
						for (int jahr = dtVon.Year; jahr <= dtBis.Year; jahr++)
						{
							int maxMonat = 12;
							if (dtBis.Year == jahr)
							{
								maxMonat = dtBis.Month;
							}
							int minMonat = 1;
							if (dtVon.Year == jahr)
							{
								minMonat = dtVon.Month;
							}
							for (int monat = minMonat; monat <= maxMonat; monat++)
							{
								otbs = otbb.getBelegung(otmb2.HotelID, otmb2.Leistungid, jahr, monat);
								if (otbs != null)
								{
									// One booked count per day of the month, read at index day
									// minus one in the loop below.
									int[] ibows = bb.getBelStr4OtaCheck(jahr, monat, otmb2.Leistungid);
									string sBelegungseinheiten = "";
									DateTime dtStart = new DateTime(jahr, monat, 1);
									for (int iTag = 0; iTag < Util.daysOfMonth(monat, jahr); iTag++)
									{
										// The cap is written back into the mapping object, so it
										// also holds for the remaining days and months of this
										// call. Example: Maxanzahl 100 becomes 80; with 83 booked
										// the difference −3 is raised to 0, and with 5 booked it
										// is 75.
										if (otmb2.Maxanzahl > 80)
										{
											otmb2.Maxanzahl = 80;
										}
										int iObap = otmb2.Maxanzahl - ibows[iTag];
										if (iObap < 0)
										{
											iObap = 0;
										}
										// The free count is the key into ht, and the value found
										// is appended, giving one entry per day in calendar order.
										sBelegungseinheiten += string.Format("{0}", ht[iObap]);
									}
									// Re-read just before saving so the update uses the row's
									// current id; if the row is gone by now, a fresh one with
									// status 0 and this mapping's keys is built instead.
									otbs = otbb.getBelegung(otmb2.HotelID, otmb2.Leistungid, jahr, monat);
									if (otbs == null)
									{
										otbs = new OtaTomasBelegungStruct();
										otbs.Id = 0;
										otbs.HotelID = otmb2.HotelID;
										otbs.InvCode = otmb2.InvCode;
										otbs.Jahr = jahr;
										otbs.Monat = monat;
										otbs.MandantId = otmb2.MandantId;
										otbs.Status = 0;
										otbs.LeistungId = otmb2.Leistungid;
									}
									otbs.Lastchange = DateTime.Now;
									otbs.Lastchangeuserid = dUserId;
									// Only Belegung, Lastchange and Lastchangeuserid change, and
									// BelegungTransfered keeps its stored value, so a changed
									// encoding makes the row differ from it and brings it back
									// into getBelegungen2Transfer.
									otbs.Belegung = sBelegungseinheiten;
									otbb.save(otbs);
								}
							}
						}
					}
				}
			}
			else
			{
				ret = false;
			}

			return ret;
		}
		/// <summary>
		/// creates nessesary records in tomasBelegung for a standard rate mapping
		/// </summary>
		public bool createBelegungen(int dMappingid, DateTime dtUntil, int dUserId)
		{
			// Returns false only for a mapping id of 0 or below; a non-Standard mapping leaves the
			// table untouched and still returns true.
			bool ret = true;
			if (dMappingid > 0)
			{
				Hashtable ht = Util.prepareEncodingBelegungBytes();
				OtaTomasMappingBean otmb = new OtaTomasMappingBean(m_db);
				OtaTomasMappingStruct otms = otmb.getMapping(dMappingid);
				if (otms.Rate.Equals("Standard")) //only standard rate does belegungen
				{
					OtaTomasBelegungStruct otbs = null;
					OtaTomasBelegungBean otbb = new OtaTomasBelegungBean(m_db);
					BelegungenBean bb = new BelegungenBean(m_db);
					DateTime dtNow = DateTime.Today;
					for (int jahr = dtNow.Year; jahr <= dtUntil.Year; jahr++)
					{
						int maxMonat = 12;
						if (dtUntil.Year == jahr)
						{
							maxMonat = dtUntil.Month;
						}
						int minMonat = 1;
						if (dtNow.Year == jahr)
						{
							minMonat = dtNow.Month;
						}
						for (int monat = minMonat; monat <= maxMonat; monat++)
						{
							// Day counts and the encoding are built the same way as in
							// modifyBelegung, including the cap written back into the mapping.
							int[] ibows = bb.getBelStr4OtaCheck(jahr, monat, otms.Leistungid);
							string sBelegungseinheiten = "";
							DateTime dtStart=new DateTime(jahr, monat, 1);
							for (int iTag = 0; iTag < Util.daysOfMonth(monat, jahr); iTag++)
							{
								if (otms.Maxanzahl > 80)
								{
									otms.Maxanzahl = 80;
								}
								int iObap = otms.Maxanzahl - ibows[iTag];
								if (iObap < 0)
								{
									iObap = 0;
								}
								sBelegungseinheiten += string.Format("{0}", ht[iObap]);
							}
							// A new struct with Id 0 goes through save's natural-key lookup, so an
							// existing Standard row for this hotel, service, year and month is
							// updated, not duplicated, and its stored BelegungTransfered is
							// replaced by an empty string.
							otbs = new OtaTomasBelegungStruct();
							otbs.HotelID = otms.HotelID;
							otbs.InvCode = otms.InvCode;
							otbs.Rate = otms.Rate;
							otbs.RateCat = otms.RateCat;
							otbs.Id = 0;
							otbs.Jahr = jahr;
							otbs.Monat = monat;
							otbs.MandantId = otms.MandantId;
							// Status 2 keeps the row out of getBelegungen2Transfer, which selects
							// only status 0, while months are still being written.
							otbs.Status = 2;
							otbs.LeistungId = otms.Leistungid;
							otbs.Lastchange = DateTime.Now;
							otbs.Lastchangeuserid = dUserId;
							otbs.Belegung = sBelegungseinheiten;
							otbb.save(otbs);
						}
					}
					// Once the loop is done, every status 2 row for this mapping's service, hotel,
					// inventory code, rate, rate category and mandant is set to 0 in one
					// statement. This also runs when dtUntil lies before the current month and the
					// loop wrote nothing.
					string s = string.Format("update {6} set status=0 where leistungid = {0} and hotelid = '{1}' and invcode = '{2}' and rate = '{3}' and ratecat = '{4}' and mandantid = {5} and status=2",
						otms.Leistungid, sqlText(otms.HotelID), sqlText(otms.InvCode), sqlText(otms.Rate), sqlText(otms.RateCat), otms.MandantId, TABLENAME);
					m_db.execute(s);
				}
			}
			else
			{
				ret = false;
			}
			return ret;
		}
		public int getHash(string sBelStr)
		{
			// Equal strings give equal values within one process, but string.GetHashCode values
			// are not meant to be stored or compared across runs.
			return sBelStr.GetHashCode();
		}
		public OtaTomasBelegungStruct getBelegung(int id)
		{
			OtaTomasBelegungStruct mystruct = null;
			// Looks up by primary key only, with no rate filter, unlike the overload below.
			FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
			if (fdh.check())
			{
				mystruct = new OtaTomasBelegungStruct();
				mystruct.Id = (int)fdh.get("id");
				mystruct.MandantId = (int)fdh.get("mandantid");
				mystruct.HotelID = (string)fdh.get("hotelid");
				mystruct.InvCode = (string)fdh.get("invcode");
				mystruct.Rate = (string)fdh.get("rate");
				mystruct.RateCat = (string)fdh.get("ratecat");
				mystruct.LeistungId = (int)fdh.get("leistungid");
				mystruct.Jahr = (int)fdh.get("jahr");
				mystruct.Monat = (int)fdh.get("monat");
				mystruct.Belegung = (string)fdh.get("belegung");
				mystruct.BelegungTransfered = (string)fdh.get("belegungTransfered");
				mystruct.Status = (int)fdh.get("status");
				mystruct.Lastchange = (DateTime)fdh.get("lastchange");
				mystruct.Lastchangeuserid = (int)fdh.get("lastchangeuserid");
			}
			return mystruct;
		}
		public OtaTomasBelegungStruct getBelegung(string hotelid, int leistungid, int jahr, int monat)
		{
			OtaTomasBelegungStruct mystruct = null;
			// Matches service, year, month, hotel and rate 'Standard' but not mandant; when
			// several rows match, the first one the reader yields is returned.
			FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from " + TABLENAME + " where leistungid = {0} and jahr = {1} and monat = {2} and hotelid = '{3}' and rate = 'Standard'", leistungid, jahr, monat, sqlText(hotelid))));
			if (fdh.check())
			{
				mystruct = new OtaTomasBelegungStruct();
				mystruct.Id = (int)fdh.get("id");
				mystruct.MandantId = (int)fdh.get("mandantid");
				mystruct.HotelID = (string)fdh.get("hotelid");
				mystruct.InvCode = (string)fdh.get("invcode");
				mystruct.Rate = (string)fdh.get("rate");
				mystruct.RateCat = (string)fdh.get("ratecat");
				mystruct.LeistungId = (int)fdh.get("leistungid");
				mystruct.Jahr = (int)fdh.get("jahr");
				mystruct.Monat = (int)fdh.get("monat");
				mystruct.Belegung = (string)fdh.get("belegung");
				mystruct.BelegungTransfered = (string)fdh.get("belegungTransfered");
				mystruct.Status = (int)fdh.get("status");
				mystruct.Lastchange = (DateTime)fdh.get("lastchange");
				mystruct.Lastchangeuserid = (int)fdh.get("lastchangeuserid");
			}
			return mystruct;
		}
		/// <summary>
		/// Passes service id 0, so with mandantid 0 as well this falls through to the query on the
		/// hotel alone.
		/// </summary>
		public System.Collections.Generic.List<OtaTomasBelegungStruct> getBelegungen2TransferOnMandant(int mandantid, string hotelid)
		{
			return getBelegungen2Transfer(mandantid, hotelid, 0);
		}
		public System.Collections.Generic.List<OtaTomasBelegungStruct> getBelegungen2Transfer(int mandantid, string hotelid, int leistungid)
		{
			System.Collections.Generic.List<OtaTomasBelegungStruct> clist = new System.Collections.Generic.List<OtaTomasBelegungStruct>();
			OtaTomasBelegungStruct mystruct = null;
			string s = "";
			// Only one filter is added to the hotel: a non-zero mandantid wins over leistungid,
			// and with both zero every service of the hotel is returned. Each variant selects
			// status 0 rows from the current month on whose Belegung differs from
			// BelegungTransfered; in March of year Y that is jahr > Y, or jahr = Y with monat 3 or
			// later.
			if (mandantid != 0)
			{
				s = string.Format("select * from " + TABLENAME + " where status = 0 and (jahr > {1} or (jahr = {1} and monat >= {2})) and belegung <> belegungTransfered and mandantid = {0} and hotelid = '{3}'", mandantid, DateTime.Now.Year, DateTime.Now.Month, sqlText(hotelid));
			}
			else if (leistungid != 0)
			{
				s = string.Format("select * from " + TABLENAME + " where status = 0 and (jahr > {1} or (jahr = {1} and monat >= {2})) and belegung <> belegungTransfered and leistungid = {0} and hotelid = '{3}'", leistungid, DateTime.Now.Year, DateTime.Now.Month, sqlText(hotelid));
			}
			else
			{
				s = string.Format("select * from " + TABLENAME + " where status = 0 and (jahr > {0} or (jahr = {0} and monat >= {1})) and belegung <> belegungTransfered and hotelid = '{2}'", DateTime.Now.Year, DateTime.Now.Month, sqlText(hotelid));
			}
			FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(s));
			if (fdh.check())
			{
				do
				{
					mystruct = new OtaTomasBelegungStruct();
					mystruct.Id = (int)fdh.get("id");
					mystruct.MandantId = (int)fdh.get("mandantid");
					mystruct.HotelID = (string)fdh.get("hotelid");
					mystruct.InvCode = (string)fdh.get("invcode");
					mystruct.Rate = (string)fdh.get("rate");
					mystruct.RateCat = (string)fdh.get("ratecat");
					mystruct.LeistungId = (int)fdh.get("leistungid");
					mystruct.Jahr = (int)fdh.get("jahr");
					mystruct.Monat = (int)fdh.get("monat");
					mystruct.Belegung = (string)fdh.get("belegung");
					mystruct.BelegungTransfered = (string)fdh.get("belegungTransfered");
					mystruct.Status = (int)fdh.get("status");
					mystruct.Lastchange = (DateTime)fdh.get("lastchange");
					mystruct.Lastchangeuserid = (int)fdh.get("lastchangeuserid");
					clist.Add(mystruct);
				} while (fdh.next());
			}
			return clist;
		}
		public bool saveTransfered(int id, string sTransferedString)
		{
			// After this the row's two strings are equal, so getBelegungen2Transfer skips it until
			// a later save changes Belegung.
			string sSQL = string.Format("update {0} set BelegungTransfered='{1}' where id={2}", TABLENAME, sqlText(sTransferedString), id);
			return m_db.execute(sSQL);
		}
		public bool save(OtaTomasBelegungStruct newdata)
		{
			bool ret = false;
			dbfield[] dbfs = null;
			OtaTomasBelegungStruct mystruct = null;
			keytype[] keys = null;
			// With a positive Id the row is looked up by id, and if none exists keys stays null
			// and the else branch inserts. With Id 0 or below the Standard-rate natural key is
			// used, and the id of the row it finds becomes the update key.
			if (newdata.Id > 0)
			{
				mystruct = getBelegung(newdata.Id);
				if (mystruct != null)
				{
					keys = Util.getKeyField("id", newdata.Id);
				}
			}
			else
			{
				mystruct = getBelegung(newdata.HotelID, newdata.LeistungId, newdata.Jahr, newdata.Monat);
				if (mystruct != null)
				{
					keys = Util.getKeyField("id", mystruct.Id);
				}
			}
			if (mystruct != null)
			{
				// All thirteen columns are overwritten from newdata, including status and
				// BelegungTransfered, so callers must pass any values they want kept.
				dbfs = Util.getDbFields(13, new string[] { "mandantid", "hotelid", "invcode", "rate", "ratecat", "leistungid", "jahr", "monat", "belegung", "belegungTransfered", "status", "lastchange", "lastchangeuserid" }, null);
				dbfs[0].setValue(newdata.MandantId);
				dbfs[1].setValue(newdata.HotelID);
				dbfs[2].setValue(newdata.InvCode);
				dbfs[3].setValue(newdata.Rate);
				dbfs[4].setValue(newdata.RateCat);
				dbfs[5].setValue(newdata.LeistungId);
				dbfs[6].setValue(newdata.Jahr);
				dbfs[7].setValue(newdata.Monat);
				dbfs[8].setValue(newdata.Belegung);
				dbfs[9].setValue(newdata.BelegungTransfered);
				dbfs[10].setValue(newdata.Status);
				dbfs[11].setValue(newdata.Lastchange);
				dbfs[12].setValue(newdata.Lastchangeuserid);
				ret = m_db.update(TABLENAME, dbfs, keys);
			}
			else
			{
				dbfs = Util.getDbFields(13, new string[] { "mandantid", "hotelid", "invcode", "rate", "ratecat", "leistungid", "jahr", "monat", "belegung", "belegungTransfered", "status", "lastchange", "lastchangeuserid" }, null);
				dbfs[0].setValue(newdata.MandantId);
				dbfs[1].setValue(newdata.HotelID);
				dbfs[2].setValue(newdata.InvCode);
				dbfs[3].setValue(newdata.Rate);
				dbfs[4].setValue(newdata.RateCat);
				dbfs[5].setValue(newdata.LeistungId);
				dbfs[6].setValue(newdata.Jahr);
				dbfs[7].setValue(newdata.Monat);
				dbfs[8].setValue(newdata.Belegung);
				dbfs[9].setValue(newdata.BelegungTransfered);
				dbfs[10].setValue(newdata.Status);
				dbfs[11].setValue(newdata.Lastchange);
				dbfs[12].setValue(newdata.Lastchangeuserid);
				ret = m_db.save(TABLENAME, dbfs);
			}
			return ret;
		}
		public bool deleteOnMandantAndLeistungid(int mandantid, int leistungid)
		{
			// Removes every month for this pair across all hotels, rates and statuses.
			return m_db.execute(string.Format("delete from {0} where mandantid={1} and leistungid={2}", TABLENAME, mandantid, leistungid));
		}
		public bool delete(int Id)
		{
			// Removes the single row with this id through deleteReal.
			return m_db.deleteReal(TABLENAME, "id", Id.ToString());
		}
	}
}
#endregion
