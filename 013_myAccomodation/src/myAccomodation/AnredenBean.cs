/*
 * Reads and writes rows of the anreden table as AnredenStruct objects. Three readers load every
 * STATUS_GUELTIG row and return them as a list, as a Hashtable keyed by the anrede text, or as a
 * Hashtable keyed by id. Two more load a single row by id or by anrede text, regardless of status.
 * Every reader copies the same nine columns and treats only lastchange and lastchangeuser as
 * nullable. save updates when the id names an existing row and inserts otherwise, and delete only
 * sets the status.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace myAccomodation
{
	/// <summary>
	/// Summary description for AnredenBean.
	/// </summary>
	public class AnredenBean
	{
		/// <summary>
		/// Own database object built from the caller's connection string and closed by the
		/// finalizer when the bean is collected.
		/// </summary>
		private database m_db;
		string TABLENAME = "anreden";

		public AnredenBean(database db)
		{
			m_db = new database(db.getConnectionString());
		}
		~AnredenBean()
		{
			if (m_db != null)
			{
				m_db.Close();
			}
		}
		
		/// <summary>
		/// Returns an empty list when no row is valid. A null or DBNull lastchange becomes
		/// DateTime.MinValue and a null or DBNull lastchangeuser becomes 0; the other columns are
		/// cast directly, so DBNull in any of them throws InvalidCastException.
		/// </summary>
		public List<AnredenStruct> getAnreden()
		{
			List<AnredenStruct> ret = new List<AnredenStruct>();
			AnredenStruct data = null;
			string query = string.Format("select * from {0} where status={1}", TABLENAME, Constants.STATUS_GUELTIG);
			DataTableReader rdr = m_db.dtrSelectSQL(query);
			FormDataHandler fdh = new FormDataHandler(rdr);
			if (fdh.check())
			{
				do
				{
					data = new AnredenStruct();
					data.Id        = (int)fdh.get("id");
					data.Sprache   = (string)fdh.get("sprache");
					data.Anrede    = (string)fdh.get("anrede");
					data.Briefanrede    = (string)fdh.get("briefanrede");
					data.Personenanrede = (int)fdh.get("personenanrede");
					data.Geschlecht    = (string)fdh.get("geschlecht");
					data.Lastchange   = ((fdh.get("lastchange") != null) && (fdh.get("lastchange") != System.DBNull.Value)) ? (DateTime)fdh.get("lastchange") : DateTime.MinValue;
					data.LastchangeUser = ((fdh.get("lastchangeuser") != null) && (fdh.get("lastchangeuser") != System.DBNull.Value)) ? (int)fdh.get("lastchangeuser") : 0;
					data.Status    = (int)fdh.get("status");

					ret.Add(data);
				}while(fdh.next());
			}
			return ret;
		}
	
		/// <summary>
		/// Keyed by the anrede text. Hashtable.Add throws ArgumentException when two valid rows
		/// share the same anrede, and a null anrede throws as well. Keys compare case-sensitively,
		/// so "A" and "a" become separate entries.
		/// </summary>
		public Hashtable getAnredenHashtable()
		{
			Hashtable ret = new Hashtable();
			AnredenStruct data = null;
			string query = string.Format("select * from {0} where status={1}", TABLENAME, Constants.STATUS_GUELTIG);
			DataTableReader rdr = m_db.dtrSelectSQL(query);
			FormDataHandler fdh = new FormDataHandler(rdr);
			if (fdh.check())
			{
				do
				{
					data = new AnredenStruct();
					data.Id        = (int)fdh.get("id");
					data.Sprache   = (string)fdh.get("sprache");
					data.Anrede    = (string)fdh.get("anrede");
					data.Briefanrede    = (string)fdh.get("briefanrede");
					data.Personenanrede = (int)fdh.get("personenanrede");
					data.Geschlecht    = (string)fdh.get("geschlecht");
					data.Lastchange   = ((fdh.get("lastchange") != null) && (fdh.get("lastchange") != System.DBNull.Value)) ? (DateTime)fdh.get("lastchange") : DateTime.MinValue;
					data.LastchangeUser = ((fdh.get("lastchangeuser") != null) && (fdh.get("lastchangeuser") != System.DBNull.Value)) ? (int)fdh.get("lastchangeuser") : 0;
					data.Status    = (int)fdh.get("status");

					ret.Add(data.Anrede, data);
				}while(fdh.next());
			}
			return ret;
		}

		/// <summary>
		/// Keyed by the boxed int id, so callers must look up with an int; a long or a string
		/// holding the same number finds nothing.
		/// </summary>
		public Hashtable getAnredenHashtableOnId()
		{
			Hashtable ret = new Hashtable();
			AnredenStruct data = null;
			string query = string.Format("select * from {0} where status={1}", TABLENAME, Constants.STATUS_GUELTIG);
			DataTableReader rdr = m_db.dtrSelectSQL(query);
			FormDataHandler fdh = new FormDataHandler(rdr);
			if (fdh.check())
			{
				do
				{
					data = new AnredenStruct();
					data.Id        = (int)fdh.get("id");
					data.Sprache   = (string)fdh.get("sprache");
					data.Anrede    = (string)fdh.get("anrede");
					data.Briefanrede    = (string)fdh.get("briefanrede");
					data.Personenanrede = (int)fdh.get("personenanrede");
					data.Geschlecht    = (string)fdh.get("geschlecht");
					data.Lastchange   = ((fdh.get("lastchange") != null) && (fdh.get("lastchange") != System.DBNull.Value)) ? (DateTime)fdh.get("lastchange") : DateTime.MinValue;
					data.LastchangeUser = ((fdh.get("lastchangeuser") != null) && (fdh.get("lastchangeuser") != System.DBNull.Value)) ? (int)fdh.get("lastchangeuser") : 0;
					data.Status    = (int)fdh.get("status");

					ret.Add(data.Id, data);
				}while(fdh.next());
			}
			return ret;
		}

		/// <summary>
		/// Returns null when no row has this id. Status is not checked, so a row marked deleted is
		/// still found; save relies on this lookup to decide between update and insert.
		/// </summary>
		public AnredenStruct getAnrede(int id)
		{
			AnredenStruct data = null;

			string query = "select * from " + TABLENAME +
				" where id = " + id.ToString();
			DataTableReader rdr = m_db.dtrSelectSQL(query);
			FormDataHandler fdh = new FormDataHandler(rdr);
			if (fdh.check())
			{
				data = new AnredenStruct();
				data.Id        = (int)fdh.get("id");
				data.Sprache   = (string)fdh.get("sprache");
				data.Anrede    = (string)fdh.get("anrede");
				data.Briefanrede    = (string)fdh.get("briefanrede");
				data.Personenanrede = (int)fdh.get("personenanrede");
				data.Geschlecht    = (string)fdh.get("geschlecht");
				data.Lastchange   = ((fdh.get("lastchange") != null) && (fdh.get("lastchange") != System.DBNull.Value)) ? (DateTime)fdh.get("lastchange") : DateTime.MinValue;
				data.LastchangeUser = ((fdh.get("lastchangeuser") != null) && (fdh.get("lastchangeuser") != System.DBNull.Value)) ? (int)fdh.get("lastchangeuser") : 0;
				data.Status    = (int)fdh.get("status");
		
			}

			// The reader is closed once the row has been copied out; the null check skips the call
			// when dtrSelectSQL returned no reader.
			if (rdr != null)
			{
				rdr.Close();
			}

			return data;
		}

		/// <summary>
		/// Single quotes are doubled so the value stays one SQL string literal: an input of a'b
		/// becomes 'a''b'. A null argument is searched as the empty string. Only the first matching
		/// row is used, without a status check, and the reader is closed afterwards.
		/// </summary>
		public AnredenStruct getAnrede(string anrede)
		{
			AnredenStruct data = null;

			string query = "select * from " + TABLENAME +
				" where anrede = '" + (anrede ?? "").Replace("'", "''") + "'";
			DataTableReader rdr = m_db.dtrSelectSQL(query);
			FormDataHandler fdh = new FormDataHandler(rdr);
			if (fdh.check())
			{
				data = new AnredenStruct();
				data.Id        = (int)fdh.get("id");
				data.Sprache   = (string)fdh.get("sprache");
				data.Anrede    = (string)fdh.get("anrede");
				data.Briefanrede    = (string)fdh.get("briefanrede");
				data.Personenanrede = (int)fdh.get("personenanrede");
				data.Geschlecht    = (string)fdh.get("geschlecht");
				data.Lastchange   = ((fdh.get("lastchange") != null) && (fdh.get("lastchange") != System.DBNull.Value)) ? (DateTime)fdh.get("lastchange") : DateTime.MinValue;
				data.LastchangeUser = ((fdh.get("lastchangeuser") != null) && (fdh.get("lastchangeuser") != System.DBNull.Value)) ? (int)fdh.get("lastchangeuser") : 0;
				data.Status    = (int)fdh.get("status");		
			}

			if (rdr != null)
			{
				rdr.Close();
			}

			return data;
		}

		/// <summary>
		/// Soft delete that sets only the status, leaving lastchange and lastchangeuser unchanged.
		/// </summary>
		public bool delete(int id)
		{			
			string query = string.Format("update " + TABLENAME + " set " + 
				"status    = " + Constants.STATUS_GELOESCHT + 
				" where id = {0}", id);

			return m_db.execute(query);
		}

		/// <summary>
		/// Delegates with id 0, which always leads to an insert.
		/// </summary>
		public bool save(AnredenStruct newdata)
		{
			return this.save(newdata, 0);
		}

		/// <summary>
		/// Updates when id is above zero and getAnrede(id) finds a row, whatever that row's status,
		/// so a row marked deleted is overwritten as well; otherwise it inserts. After an insert
		/// newdata.Id stays as it was, because no last inserted id is read. Example: save(a, 9)
		/// with row 9 present rewrites that row's eight columns, while save(a, 0) adds a new row.
		/// </summary>
		public bool save(AnredenStruct newdata, int id)
		{
			bool ret = false;
			dbfield[] dbf = null;

			AnredenStruct oldta = null;
			if (id > 0)
			{
				oldta = this.getAnrede(id);
			}

			if (oldta != null)
			{
				keytype[] keys = Util.getKeyField("id", id);

				// Eight columns without id; each dbf index must follow the position of its name,
				// and the insert branch repeats the same list.
				dbf = Util.getDbFields(8, new string[] { 
										  "sprache", 
										  "anrede",
										  "briefanrede",
										  "personenanrede",
										  "geschlecht",
										  "lastchange",			   
										  "lastchangeuser",
										  "status"
									  }, null);


				dbf[0].setValue(newdata.Sprache);
				dbf[1].setValue(newdata.Anrede);
				dbf[2].setValue(newdata.Briefanrede);
				dbf[3].setValue(newdata.Personenanrede);
				dbf[4].setValue(newdata.Geschlecht);
				dbf[5].setValue(newdata.Lastchange);
				dbf[6].setValue(newdata.LastchangeUser);
				dbf[7].setValue(newdata.Status);

				ret = m_db.update(TABLENAME, dbf, keys);
			}
			else
			{

				dbf = Util.getDbFields(8, new string[] { 
										  "sprache", 
										  "anrede",
										  "briefanrede",
										  "personenanrede",
										  "geschlecht",
										  "lastchange",			   
										  "lastchangeuser",
										  "status"
									  }, null);

				dbf[0].setValue(newdata.Sprache);
				dbf[1].setValue(newdata.Anrede);
				dbf[2].setValue(newdata.Briefanrede);
				dbf[3].setValue(newdata.Personenanrede);
				dbf[4].setValue(newdata.Geschlecht);
				dbf[5].setValue(newdata.Lastchange);
				dbf[6].setValue(newdata.LastchangeUser);
				dbf[7].setValue(newdata.Status);

				ret = m_db.save(TABLENAME, dbf);				
			}

			return ret;
		}

		/// <summary>
		/// Passes on the database object's last error text, for use after save returns false.
		/// </summary>
		public string getLastError()
		{
			return m_db.getLastError();
		}
	}
}
