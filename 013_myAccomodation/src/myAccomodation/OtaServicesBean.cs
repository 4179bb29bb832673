/*
 * Reads and writes rows of the otaServices table through one database connection, keyed either by
 * numeric id or by the pair of external system and external id. Every read goes through getFDH,
 * which turns the current row of a FormDataHandler into an OtaServicesStruct, so get, getDeleted
 * and getAll differ only in their WHERE clauses. Deletion only changes the status column:
 * markAsDeleted writes Constants.STATUS_GELOESCHT and getDeleted finds such rows again. save first
 * calls get with the struct's Id to choose between an update and an insert.
 */
using System;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;

#region gast application
namespace myAccomodation
{
	/// <summary>
	/// Summary description for OtaServicesBean.
	/// </summary>
	public class OtaServicesBean
	{
		//----------------------------- membervariables --------------------------------------------------  
		private database m_db;
		/// <summary>
		/// Table name spliced into every statement this class builds, so changing it retargets all
		/// queries at once.
		/// </summary>
		private string TABLENAME = "otaServices";

		public OtaServicesBean(database db)
		{
			// Opens a separate connection from the caller's connection string instead of sharing
			// the caller's object; the finalizer below is what closes it.
			m_db = new database(db.getConnectionString());
		}
		~OtaServicesBean()
		{
			// A finalizer runs only when the garbage collector reaches the object, so the
			// connection stays open until then.
			if (m_db != null)
				m_db.Close();
		}
		//----------------------------- Methods --------------------------------------------------------
		private static string sqlText(string s)
		{
			// Doubles each single quote so the value can sit inside a '...' literal in the
			// hand-built SQL; null stays null, which string.Format then renders as an empty
			// string.
			return s == null ? null : s.Replace("'", "''");
		}
		public OtaServicesStruct get(int id)
		{
			OtaServicesStruct mystruct = null;
			FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where id = {1}", TABLENAME, id)));
			// When check reports no row, get returns null, and save relies on that null to choose
			// an insert.
			if (fdh.check())
				mystruct = getFDH(fdh);
			return mystruct;
		}
		public bool markAsDeleted(string extSystem, string extId)
		{
			// Affects every row with this external pair, including rows already marked; all other
			// columns are left as they were.
			return m_db.execute(string.Format("update {0} set status={3} where extSystem='{1}' and extId='{2}'", TABLENAME, sqlText(extSystem), sqlText(extId), Constants.STATUS_GELOESCHT));
		}
		public OtaServicesStruct getFDH(FormDataHandler fdh)
		{
			OtaServicesStruct mystruct = new OtaServicesStruct();
			mystruct.Id = (int)fdh.get("id");
			mystruct.extSystem = (string)fdh.get("extSystem");
			mystruct.extId = (string)fdh.get("extId");
			mystruct.MandantId = (int)fdh.get("mandantid");
			mystruct.KatId = (int)fdh.get("katid");
			mystruct.RphId = (int)fdh.get("rphid");
			// A null von or bis becomes Constants.MIN_DATE_VALUE instead of failing the cast; the
			// other columns are cast directly, so a null in any of them throws.
			mystruct.Von = (System.DateTime)(fdh.get("von") != null ? fdh.get("von") : Constants.MIN_DATE_VALUE);
			mystruct.Bis = (System.DateTime)(fdh.get("bis") != null ? fdh.get("bis") : Constants.MIN_DATE_VALUE);
			mystruct.Bezeichnung = (string)fdh.get("bezeichnung");
			mystruct.Berechnung = (string)fdh.get("berechnung");
			mystruct.Anzahl = (int)fdh.get("anzahl");
			// Unboxing needs the exact type, so the betrag column must come back as a double, not
			// as a decimal or float.
			mystruct.Betrag = (double)fdh.get("betrag");
			mystruct.Inklusiv = (int)fdh.get("inklusiv");
			mystruct.Status = (int)fdh.get("status");
			mystruct.Lastchange = (System.DateTime)fdh.get("lastchange");
			return mystruct;
		}
		public OtaServicesStruct getDeleted(string extSystem, string extId, int rphid)
		{
			OtaServicesStruct mystruct = null;
			// Also requires rphid to match, so a marked row under the same external pair but with
			// another rphid is not returned.
			FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where status={4} and extSystem='{1}' and extId='{2}' and rphid={3}", TABLENAME, sqlText(extSystem), sqlText(extId), rphid, Constants.STATUS_GELOESCHT)));
			if (fdh.check())
				mystruct = getFDH(fdh);
			return mystruct;
		}
		public System.Collections.Generic.List<OtaServicesStruct> getAll(string extSystem, string extId)
		{
			System.Collections.Generic.List<OtaServicesStruct> myClist = new System.Collections.Generic.List<OtaServicesStruct>();
			// No status filter here, so rows marked as deleted are included; with no match the
			// list comes back empty, never null.
			FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where extSystem='{1}' and extId='{2}'", TABLENAME, sqlText(extSystem), sqlText(extId))));
			if (fdh.check())
			{
				// do/while reads the row check already reached before next is asked for another
				// one.
				do
				{
					myClist.Add(getFDH(fdh));
				} while (fdh.next());
			}
			return myClist;
		}
		public bool save(OtaServicesStruct newdata)
		{
			bool ret = false;
			dbfield[] dbfs = null;
			keytype[] keys = null;
			// The existing row is looked up by Id alone, so an Id of 0 or one not in the table
			// leads to an insert.
			OtaServicesStruct mystruct = get(newdata.Id);
			if (mystruct != null)
			{
				// Id is not in the field list: it serves only as the update key and is not written
				// from newdata on insert.
				dbfs = Util.getDbFields(14, new string[] { "extSystem", "extId", "mandantid", "katid", "rphid", "von", "bis", "bezeichnung", "berechnung", "anzahl", "betrag", "inklusiv", "status", "lastchange"}, null);
				dbfs[0].setValue(newdata.extSystem);
				dbfs[1].setValue(newdata.extId);
				dbfs[2].setValue(newdata.MandantId);
				dbfs[3].setValue(newdata.KatId);
				dbfs[4].setValue(newdata.RphId);
				dbfs[5].setValue(newdata.Von);
				dbfs[6].setValue(newdata.Bis);
				dbfs[7].setValue(newdata.Bezeichnung);
				dbfs[8].setValue(newdata.Berechnung);
				dbfs[9].setValue(newdata.Anzahl);
				dbfs[10].setValue(newdata.Betrag);
				dbfs[11].setValue(newdata.Inklusiv);
				dbfs[12].setValue(newdata.Status);
				dbfs[13].setValue(newdata.Lastchange);
				keys = new keytype[1];
				keys[0] = new keytype();
				keys[0].setKeyField("id");
				keys[0].setKeyValue(newdata.Id);
				ret = m_db.update(TABLENAME, dbfs, keys);
			}
			else
			{
				dbfs = Util.getDbFields(14, new string[] { "extSystem", "extId", "mandantid", "katid", "rphid", "von", "bis", "bezeichnung", "berechnung", "anzahl", "betrag", "inklusiv", "status", "lastchange"}, null);
				dbfs[0].setValue(newdata.extSystem);
				dbfs[1].setValue(newdata.extId);
				dbfs[2].setValue(newdata.MandantId);
				dbfs[3].setValue(newdata.KatId);
				dbfs[4].setValue(newdata.RphId);
				dbfs[5].setValue(newdata.Von);
				dbfs[6].setValue(newdata.Bis);
				dbfs[7].setValue(newdata.Bezeichnung);
				dbfs[8].setValue(newdata.Berechnung);
				dbfs[9].setValue(newdata.Anzahl);
				dbfs[10].setValue(newdata.Betrag);
				dbfs[11].setValue(newdata.Inklusiv);
				dbfs[12].setValue(newdata.Status);
				dbfs[13].setValue(newdata.Lastchange);
				ret = m_db.save(TABLENAME, dbfs);
			}
			return ret;
		}
	}
}
#endregion
