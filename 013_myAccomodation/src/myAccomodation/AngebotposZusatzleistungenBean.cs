/*
 * Manages the rows of angebotpos_zusatzleistungen as AngebotposZusatzleistungenStruct objects,
 * reading them by id, by angebotid or by rekopfid through FormDataHandler. Status drives the flow.
 * setReKopfId links a row to a rekopfid and sets status 2. setVerrechnet and setZuVerrechnen first
 * read the current status and switch it only when it is 0 or 2 respectively, and the list readers
 * choose rows by status. save inserts when the given id has no row and updates otherwise; delete
 * removes a row physically, while the static deleteOnAngebotid only marks all rows of one
 * angebotid as STATUS_GELOESCHT.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace myAccomodation
{	
	public class AngebotposZusatzleistungenBean
	{
		/// <summary>
		/// Own database object built from the caller's connection string and closed by the
		/// finalizer.
		/// </summary>
		private database m_db;
		private Hashtable ht4edit = new Hashtable();
		/// <summary>
		/// Public and static so that the static deleteOnAngebotid can build its query without an
		/// instance.
		/// </summary>
		public static string TABLENAME = "angebotpos_zusatzleistungen";

		public AngebotposZusatzleistungenBean(database db)
		{
			m_db = new database(db.getConnectionString());
		}
		~AngebotposZusatzleistungenBean()
		{
			if (m_db != null)
			{
				m_db.Close();
			}
		}

		/// <summary>
		/// Two steps: the status is read first, and the update runs only when it equals 0. Returns
		/// false when the id has no row, the status has any other value, or the update fails; a row
		/// already at status 2, for example, is left untouched.
		/// </summary>
		public bool setVerrechnet(int id)
		{
			bool ret = false;
			string query = string.Format("select status from {0} where id = {1}", TABLENAME, id);
			dbfield[] dbf = m_db.aSelectSQL(query);
			if ((dbf != null) && (dbf.Length > 0) && ((int)dbf[0].getValue() == 0))
			{
				query = string.Format("update {0} set status={2} where id = {1}", TABLENAME, id, Constants.STATUS_VERRECHNET);
				ret = m_db.execute(query);
			}
			return ret;
		}

		/// <summary>
		/// Counterpart of setVerrechnet: only a row whose status reads 2 is set to STATUS_GUELTIG
		/// and has its rekopfid reset to 0; any other status returns false without writing.
		/// </summary>
		public bool setZuVerrechnen(int id)
		{
			bool ret = false;
			string query = string.Format("select status from {0} where id = {1}", TABLENAME, id);
			dbfield[] dbf = m_db.aSelectSQL(query);
			if ((dbf != null) && (dbf.Length > 0) && ((int)dbf[0].getValue() == 2))
			{
				query = string.Format("update {0} set status={2}, rekopfid=0 where id = {1}", TABLENAME, id, Constants.STATUS_GUELTIG);
				ret = m_db.execute(query);
			}
			return ret;
		}

		/// <summary>
		/// Sets rekopfid and status 2 in one statement, without checking the current status first.
		/// </summary>
		public bool setReKopfId(int id, int rekopfid)
		{
			string query = string.Format("update {0} set rekopfid = {2}, status=2 where id = {1}", TABLENAME, id, rekopfid);
			return m_db.execute(query);
		}

		/// <summary>
		/// Returns null when no row has this id; otherwise the struct built from the row, including
		/// its filled vars table.
		/// </summary>
		public AngebotposZusatzleistungenStruct getAngebotposZusatzleistung(int id)
		{
			AngebotposZusatzleistungenStruct retw = null;

			string query = "select * from " + TABLENAME +
				" where id = " + id.ToString();
			DataTableReader rdr = m_db.dtrSelectSQL(query);
			FormDataHandler fdh = new FormDataHandler(rdr);
			if (fdh.check())
			{
				retw = new AngebotposZusatzleistungenStruct(fdh);
			}

			return retw;
		}

		/// <summary>
		/// With bNurStatus0, only STATUS_GUELTIG rows are returned; otherwise STATUS_VERRECHNET
		/// rows are included too. The parentheses around the status test matter: AND binds tighter
		/// than OR, so without them the second form would return every STATUS_GUELTIG row of any
		/// angebotid. No match gives an empty list, not null.
		/// </summary>
		public List<AngebotposZusatzleistungenStruct> getAngebotposZusatzleistungenFromAngebotid(int angebotid, bool bNurStatus0)
		{
			List<AngebotposZusatzleistungenStruct> ret = new List<AngebotposZusatzleistungenStruct>();

			string zusatz = "";
			if (bNurStatus0)
			{
				zusatz = "status = " + Constants.STATUS_GUELTIG;

			}
			else
			{
				zusatz = "status = " + Constants.STATUS_GUELTIG + " or status = " + Constants.STATUS_VERRECHNET;
			}
			
			string query = "select * from " + TABLENAME +
				" where (" + zusatz + ") and angebotid = " + angebotid.ToString();
			
			DataTableReader rdr = m_db.dtrSelectSQL(query);

			FormDataHandler fdh = new FormDataHandler(rdr);
			if (fdh.check())
			{
				do
				{
					ret.Add(new AngebotposZusatzleistungenStruct(fdh));
				} while (fdh.next());
			}			
			return ret;
		}

		/// <summary>
		/// Returns only rows that have status STATUS_VERRECHNET and this rekopfid; an empty list
		/// when none match.
		/// </summary>
		public List<AngebotposZusatzleistungenStruct> getAngebotposZusatzleistungFromRekopfid(int rekopfid)
		{
			List<AngebotposZusatzleistungenStruct> ret = new List<AngebotposZusatzleistungenStruct>();

			string query = string.Format("select * from {0} where status={1} and rekopfid = {2}", TABLENAME, Constants.STATUS_VERRECHNET, rekopfid);

			DataTableReader rdr = m_db.dtrSelectSQL(query);

			FormDataHandler fdh = new FormDataHandler(rdr);
			if (fdh.check())
			{
				do
				{
					ret.Add(new AngebotposZusatzleistungenStruct(fdh));
				} while (fdh.next());
			}			
			return ret;
		}

		/// <summary>
		/// Physical delete, unlike deleteOnAngebotid, which keeps rows and only changes their
		/// status.
		/// </summary>
		public bool delete(int id)
		{			
			string query = "delete from " + TABLENAME +
				" where id = " + id.ToString();			
			
			return m_db.execute(query);
		}

		/// <summary>
		/// Uses the passed database rather than a bean's own and marks every row of the angebotid
		/// at once; lastchange is written as quoted text, the current culture's short date and long
		/// time.
		/// </summary>
		public static bool deleteOnAngebotid(database db, int angebotid, int dUserId)
		{
			string query = string.Format("update {0} set status={5}, lastchange='{1} {2}', lastchangeuser={3} where angebotid = {4}", TABLENAME, DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), dUserId, angebotid, Constants.STATUS_GELOESCHT);
			return db.execute(query);
		}

		/// <summary>
		/// Delegates with id 0, which always takes the insert path.
		/// </summary>
		public bool save(AngebotposZusatzleistungenStruct newdata)
		{
			return this.save(newdata, 0);
		}

		/// <summary>
		/// The id decides the path: an id above zero whose row still exists is updated in place,
		/// keyed by id; otherwise a new row is inserted and its new id written into newdata.Id.
		/// Example: save(p, 42) after row 42 has been removed inserts p as a new row, so p.Id ends
		/// up with the new id instead of 42.
		/// </summary>
		public bool save(AngebotposZusatzleistungenStruct newdata, int id)
		{
			bool ret = false;
			dbfield[] dbf = null;

			AngebotposZusatzleistungenStruct oldta = null;
			if (id > 0)
			{
				oldta = this.getAngebotposZusatzleistung(id);
			}

			if (oldta == null)
			{
				// The 15 names leave out id so the database assigns it; dbf[i] must follow the
				// position of its name, the same order the update branch repeats.
				dbf = Util.getDbFields(15, new string[] { 
										   "angebotid", 
										   "von",
										   "bis",
										   "zusatzleistungid",
										   "beschreibung1",
										   "beschreibung2",
										   "preiseinheitid",
										   "kontoid",							   
										   "anzahl",
										   "epreis",
										   "gpreis",
										   "manuellerpreis",				
										   "lastchange",			   
										   "lastchangeuser",
										   "status"
									   }, null);

				dbf[0].setValue(newdata.Angebotid);
				dbf[1].setValue(newdata.Von);
				dbf[2].setValue(newdata.Bis);
				dbf[3].setValue(newdata.ZusatzleistungId);
				dbf[4].setValue(newdata.Beschreibung1);
				dbf[5].setValue(newdata.Beschreibung2);
				dbf[6].setValue(newdata.PreiseinheitId);
				dbf[7].setValue(newdata.KontoId);
				dbf[8].setValue(newdata.Anzahl);
				dbf[9].setValue(newdata.EPreis);
				dbf[10].setValue(newdata.GPreis);
				dbf[11].setValue(newdata.ManuellerPreis);
				dbf[12].setValue(newdata.Lastchange);
				dbf[13].setValue(newdata.Lastchangeuser);
				dbf[14].setValue(newdata.Status);

				ret = m_db.save(TABLENAME, dbf);
				if (ret)
				{
					newdata.Id = m_db.getLastInsertedid();
				}
			}
			else
			{
				// Update branch: the same 15 columns are written and id serves only as the key, so
				// the row keeps its id.
				keytype[] keys = Util.getKeyField("id", id);

				dbf = Util.getDbFields(15, new string[] { 
										   "angebotid", 
										   "von",
										   "bis",
										   "zusatzleistungid",
										   "beschreibung1",
										   "beschreibung2",
										   "preiseinheitid",
										   "kontoid",							   
										   "anzahl",
										   "epreis",
										   "gpreis",
										   "manuellerpreis",				
										   "lastchange",			   
										   "lastchangeuser",
										   "status"
									   }, null);


				dbf[0].setValue(newdata.Angebotid);
				dbf[1].setValue(newdata.Von);
				dbf[2].setValue(newdata.Bis);
				dbf[3].setValue(newdata.ZusatzleistungId);
				dbf[4].setValue(newdata.Beschreibung1);
				dbf[5].setValue(newdata.Beschreibung2);
				dbf[6].setValue(newdata.PreiseinheitId);
				dbf[7].setValue(newdata.KontoId);
				dbf[8].setValue(newdata.Anzahl);
				dbf[9].setValue(newdata.EPreis);
				dbf[10].setValue(newdata.GPreis);
				dbf[11].setValue(newdata.ManuellerPreis);
				dbf[12].setValue(newdata.Lastchange);
				dbf[13].setValue(newdata.Lastchangeuser);
				dbf[14].setValue(newdata.Status);

				ret = m_db.update(TABLENAME, dbf, keys);
			}

			return ret;
		}
		/// <summary>
		/// Passes on the database object's last error text, useful after save returns false.
		/// </summary>
		public string getLastError()
		{
			return m_db.getLastError();
		}
	}
}
