/*
 * Reads and writes rows of the werbesources table through the project's database and
 * FormDataHandler helpers, mapping each row to a WerbesourceStruct. WerbesourceBean builds its own
 * database object from the caller's connection string and keeps it until the finalizer closes it,
 * so all its methods share that one object and getLastError reports on it. The list contains only
 * rows whose status equals Constants.STATUS_GUELTIG, while delete marks a row with
 * STATUS_GELOESCHT instead of removing it. save looks the row up first and chooses update or
 * insert from the result of that lookup.
 */
using System;
using System.Collections.Generic;

namespace myAccomodation
{
	/// <summary>
	/// In-memory copy of one werbesources row; dates start at DateTime.MinValue, numbers at 0 and
	/// strings empty until a bean fills them.
	/// </summary>
	public class WerbesourceStruct
	{
		int id = 0;
		string bezeichnung = "";
		DateTime werbedatum = DateTime.MinValue;
		string medium = "";
		string werber = "";
		string zielgruppe = "";
		DateTime lastchange = DateTime.MinValue;
		int lastchangeuser = 0;
		int status = 0;

		public WerbesourceStruct()
		{
		}

		public int Id { get { return id; } set { id = value; } }
		public string Bezeichnung { get { return bezeichnung; } set { bezeichnung = value; } }
		public DateTime Werbedatum { get { return werbedatum; } set { werbedatum = value; } }
		public string Medium { get { return medium; } set { medium = value; } }
		public string Werber { get { return werber; } set { werber = value; } }
		public string Zielgruppe { get { return zielgruppe; } set { zielgruppe = value; } }
		public DateTime Lastchange { get { return lastchange; } set { lastchange = value; } }
		public int LastchangeUser { get { return lastchangeuser; } set { lastchangeuser = value; } }
		public int Status { get { return status; } set { status = value; } }

	}

	public class WerbesourceBean
	{
		private database m_db = null;
		private string TABLENAME = "werbesources";

		public WerbesourceBean(database db)
		{
			// A new database object is built from the connection string instead of keeping db, so
			// the finalizer below closes only this bean's own object and not the caller's.
			this.m_db = new database(db.getConnectionString());
		}

		~WerbesourceBean()
		{
			if (m_db != null)
				this.m_db.Close();
		}

		public List<WerbesourceStruct> getWerbesources()
		{
			List<WerbesourceStruct> data = new List<WerbesourceStruct>();
			WerbesourceStruct wsrs = null;

			// Only rows with status STATUS_GUELTIG are selected, so rows marked by delete no
			// longer appear in this list.
			string sqlselect = String.Format("select * from {0} where status={1}", this.TABLENAME, Constants.STATUS_GUELTIG);
			FormDataHandler fdhWerbesource = new FormDataHandler(this.m_db.dtrSelectSQL(sqlselect));
			// check() must succeed before the first get; the do/while reads that first row before
			// next() advances, and stops when next() returns false. With no matching rows the
			// empty list is returned.
			if (fdhWerbesource.check())
			{
				do
				{
					wsrs = new WerbesourceStruct();
					wsrs.Id = (int)fdhWerbesource.get("id");
					wsrs.Bezeichnung = (string)fdhWerbesource.get("bezeichnung");
					// Only werbedatum, lastchange and lastchangeuser are guarded against null and
					// DBNull, falling back to Util.getMinDate(), DateTime.MinValue and 0; every
					// other column is cast directly.
					wsrs.Werbedatum = (fdhWerbesource.get("werbedatum") != null && fdhWerbesource.get("werbedatum") != DBNull.Value ? (DateTime)fdhWerbesource.get("werbedatum") : Util.getMinDate());
					wsrs.Medium = (string)fdhWerbesource.get("medium");
					wsrs.Werber = (string)fdhWerbesource.get("werber");
					wsrs.Zielgruppe = (string)fdhWerbesource.get("zielgruppe");
					wsrs.Lastchange = (fdhWerbesource.get("lastchange") != null && fdhWerbesource.get("lastchange") != DBNull.Value ? (DateTime)fdhWerbesource.get("lastchange") : DateTime.MinValue);
					wsrs.LastchangeUser = (fdhWerbesource.get("lastchangeuser") != null && fdhWerbesource.get("lastchangeuser") != DBNull.Value ? (int)fdhWerbesource.get("lastchangeuser") : 0);
					wsrs.Status = (int)fdhWerbesource.get("status");
					data.Add(wsrs);
				} while (fdhWerbesource.next());
			}

			return data;
		}

		public WerbesourceStruct getWerbesource(int id)
		{
			WerbesourceStruct data = null;

			// Unlike getWerbesources this lookup ignores status, so a row marked as deleted is
			// still found; null is returned when no row has the id.
			FormDataHandler fdhWerbesource = new FormDataHandler(this.m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
			if (fdhWerbesource.check())
			{
				data = new WerbesourceStruct();
				data.Id = (int)fdhWerbesource.get("id");
				data.Bezeichnung = (string)fdhWerbesource.get("bezeichnung");
				data.Werbedatum = (fdhWerbesource.get("werbedatum") != null && fdhWerbesource.get("werbedatum") != DBNull.Value ? (DateTime)fdhWerbesource.get("werbedatum") : Util.getMinDate());
				data.Medium = (string)fdhWerbesource.get("medium");
				data.Werber = (string)fdhWerbesource.get("werber");
				data.Zielgruppe = (string)fdhWerbesource.get("zielgruppe");
				data.Lastchange = (fdhWerbesource.get("lastchange") != null && fdhWerbesource.get("lastchange") != DBNull.Value ? (DateTime)fdhWerbesource.get("lastchange") : DateTime.MinValue);
				data.LastchangeUser = (fdhWerbesource.get("lastchangeuser") != null && fdhWerbesource.get("lastchangeuser") != DBNull.Value ? (int)fdhWerbesource.get("lastchangeuser") : 0);
				data.Status = (int)fdhWerbesource.get("status");
			}

			return data;
		}

		public bool delete(int id)
		{
			// The format fills {0} with id and {1} with STATUS_GELOESCHT, so e.g. id 7 sets status
			// to STATUS_GELOESCHT on row 7; the result is whatever execute reports.
			return this.m_db.execute(String.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
		}

		public bool save(WerbesourceStruct newdata)
		{
			// Passing id 0 makes the two-argument save skip the lookup, so this overload always
			// takes the insert branch.
			return this.save(newdata, 0);
		}

		public bool save(WerbesourceStruct newdata, int id)
		{
			bool bret = false;
			dbfield[] fields = null;
			WerbesourceStruct odata = null;
			// The row key comes from the id parameter, not from newdata.Id; an id of 0 or below,
			// or an id with no row, leads to an insert.
			if (id > 0)
				odata = this.getWerbesource(id);

			if (odata != null)
			{
				keytype[] keys = Util.getKeyField("id", id);
				// The index used in each setValue below must match the position of its column name
				// in this array.
				fields = Util.getDbFields(8, new string[] { "bezeichnung", "werbedatum", "medium", "werber", "zielgruppe", "lastchange", "lastchangeuser", "status" }, null);
				fields[0].setValue(newdata.Bezeichnung);
				fields[1].setValue(newdata.Werbedatum);
				fields[2].setValue(newdata.Medium);
				fields[3].setValue(newdata.Werber);
				fields[4].setValue(newdata.Zielgruppe);
				fields[5].setValue(newdata.Lastchange);
				fields[6].setValue(newdata.LastchangeUser);
				fields[7].setValue(newdata.Status);
				bret = this.m_db.update(TABLENAME, fields, keys);
			}
			else
			{
				// The insert lists no id column, so newdata.Id is never written.
				fields = Util.getDbFields(8, new string[] { "bezeichnung", "werbedatum", "medium", "werber", "zielgruppe", "lastchange", "lastchangeuser", "status" }, null);
				fields[0].setValue(newdata.Bezeichnung);
				fields[1].setValue(newdata.Werbedatum);
				fields[2].setValue(newdata.Medium);
				fields[3].setValue(newdata.Werber);
				fields[4].setValue(newdata.Zielgruppe);
				fields[5].setValue(newdata.Lastchange);
				fields[6].setValue(newdata.LastchangeUser);
				fields[7].setValue(newdata.Status);
				bret = this.m_db.save(TABLENAME, fields);
			}

			return bret;
		}

		public string getLastError()
		{
			return this.m_db.getLastError();
		}

	}
}
