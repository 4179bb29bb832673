/*
 * Stores the extra texts of angebot_zusatztexte, each row holding an angebotid, a nr, the text as
 * a byte array written as VarBinary, a status and last-change data. AngebotZusatztexteStruct
 * carries one row between the database and callers. AngebotZusatztexteBean reads a row by id or by
 * the angebotid and nr pair, switches its status, and saves it. The delete and unDelete methods
 * only change the status column, so rows stay in the table. Only save removes a row physically: it
 * deletes the old id before inserting a fresh row, then writes the new id back into the passed
 * struct.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace myAccomodation
{
	/// <summary>
	/// Summary description for AngebotZusatztexteStruct.
	/// </summary>
	public class AngebotZusatztexteStruct
	{
		private int id;
		private int angebotid;
		private byte[] text;
		private int nr;
		private DateTime lastchange = DateTime.MinValue;
		private int lastchangeuserid;
		private int status;
		
		/// <summary>
		/// Filled only by the FormDataHandler constructor, keyed by lower-case column name; a
		/// struct built with the empty constructor, as the bean's getters do, has an empty vars
		/// table.
		/// </summary>
		public System.Collections.Hashtable vars = new Hashtable();

		public AngebotZusatztexteStruct()
		{
		}
		
		/// <summary>
		/// Each value is unboxed with an exact cast, so a column holding DBNull or another CLR
		/// type, for example a long id, throws InvalidCastException; vars receives each value after
		/// it has been stored through its property.
		/// </summary>
		public AngebotZusatztexteStruct(FormDataHandler fdh)
		{
			this.Id = (int)fdh.get("id"); vars.Add("id", Id);
			this.AngebotId = (int)fdh.get("angebotid"); vars.Add("angebotid", AngebotId);
			this.Text      = (byte[])fdh.get("text"); vars.Add("text", Text);			
			this.Nr        = (int)fdh.get("nr"); vars.Add("nr", Nr);			
			this.Status       = (int)fdh.get("status"); vars.Add("status", Status);
			this.Lastchange = (DateTime)fdh.get("lastchange"); vars.Add("lastchange", Lastchange);			
			this.LastchangeuserId = (int)fdh.get("lastchangeuserid"); vars.Add("lastchangeuserid", LastchangeuserId);
		}

		public int Id
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}
		public int AngebotId
		{
			get
			{
				return this.angebotid;
			}
			set
			{
				this.angebotid = value;
			}
		}

        public byte[] Text
		{
			get
			{
				return this.text;
			}
			set
			{
				this.text = value;
			}
		}
		public int Nr
		{
			get
			{
				return this.nr;
			}
			set
			{
				this.nr = value;
			}
		}
		public DateTime Lastchange
		{
			get
			{
				return this.lastchange;
			}
			set
			{
				this.lastchange = value;
			}
		}

		public int LastchangeuserId
		{
			get
			{
				return this.lastchangeuserid;
			}
			set
			{
				this.lastchangeuserid = value;
			}
		}
		public int Status
		{
			get
			{
				return this.status;
			}
			set
			{
				this.status = value;
			}
		}
	}

	/// <summary>
	/// Summary description for AngebotZusatztexteBean.
	/// </summary>
	public class AngebotZusatztexteBean
	{
		/// <summary>
		/// Each bean builds its own database object from the caller's connection string, so it
		/// never shares the caller's instance; the finalizer closes it whenever the garbage
		/// collector collects the bean, at no fixed time.
		/// </summary>
		private database m_db;
		string TABLENAME = "angebot_zusatztexte";		

		public AngebotZusatztexteBean(database db)
		{
			m_db = new database(db.getConnectionString());
		}
		~AngebotZusatztexteBean()
		{
			if (m_db != null)
			{
				m_db.Close();
			}
		}
		
		/// <summary>
		/// Soft delete: sets the status to STATUS_GELOESCHT and stamps lastchange as quoted text,
		/// the current culture's short date and long time joined by a space, so the database has to
		/// parse that format.
		/// </summary>
		public bool delete(int id, int userid)
		{
			string query =             
				string.Format("update " + TABLENAME + " set " + 
				"status    = " + Constants.STATUS_GELOESCHT + ", " +
				"lastchange       = '" + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "', " +
				"lastchangeuserid = " + userid +
				" where id = {0}", id);

			return m_db.execute(query);
		}


		/// <summary>
		/// Same status change, but lastchange and lastchangeuser are left as they were.
		/// </summary>
		public bool delete(int id)
		{
			string query =             
				string.Format("update " + TABLENAME + " set " + 
				"status    = " + Constants.STATUS_GELOESCHT +
				" where id = {0}", id);

			return m_db.execute(query);
		}

		/// <summary>
		/// Reverses delete by setting STATUS_GUELTIG, with the same text-form last-change stamp as
		/// the two-argument delete.
		/// </summary>
		public bool unDelete(int id, int userid)
		{
			string query =             
				string.Format("update " + TABLENAME + " set " + 
				"status    = " + Constants.STATUS_GUELTIG + ", " +
				"lastchange       = '" + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "', " +
				"lastchangeuserid = " + userid +
				" where id = {0}", id);

			return m_db.execute(query);
		}

		public bool unDelete(int id)
		{
			string query =             
				string.Format("update " + TABLENAME + " set " + 
				"status    = " + Constants.STATUS_GUELTIG +
				" where id = {0}", id);

			return m_db.execute(query);
		}

		/// <summary>
		/// Returns null when no row has this id; there is no status filter, so a row marked deleted
		/// is still returned.
		/// </summary>
		public AngebotZusatztexteStruct getText(int dId)
		{
			AngebotZusatztexteStruct data = null;
			string query = string.Format("select * from {0} where (id = {1})", TABLENAME, dId);
			DataTableReader rdr = m_db.dtrSelectSQL(query);
			FormDataHandler fdh = new FormDataHandler(rdr);
			if (fdh.check())
			{
				data = new AngebotZusatztexteStruct();
                data.Id = (int)fdh.get("id");
				data.AngebotId = (int)fdh.get("angebotid");
				data.Text = (byte[])fdh.get("text");                
                data.Nr = (int)fdh.get("nr");
				data.Status = (int)fdh.get("status");
				data.Lastchange = (DateTime)fdh.get("lastchange");
				data.LastchangeuserId = (int)fdh.get("lastchangeuserid");
			}
			return data;
		}

		/// <summary>
		/// Uses the first row the reader yields for the pair, again regardless of status; returns
		/// null when none matches.
		/// </summary>
		public AngebotZusatztexteStruct getTextOnAngebotId(int dAngebotId, int dNr)
		{
			AngebotZusatztexteStruct data = null;
			string query = string.Format("select * from {0} where (angebotid = {1} and nr = {2})", TABLENAME, dAngebotId, dNr);
			DataTableReader rdr = m_db.dtrSelectSQL(query);
			FormDataHandler fdh = new FormDataHandler(rdr);
			if (fdh.check())
			{
				data = new AngebotZusatztexteStruct();
				data.Id = (int)fdh.get("id");
				data.AngebotId = (int)fdh.get("angebotid");
				data.Text = (byte[])fdh.get("text");
				data.Nr = (int)fdh.get("nr");
				data.Status = (int)fdh.get("status");
				data.Lastchange = (DateTime)fdh.get("lastchange");
				data.LastchangeuserId = (int)fdh.get("lastchangeuserid");
			}
			return data;
		}
		/// <summary>
		/// A textId above zero makes this a replace: the old row is deleted first, and any
		/// exception from that delete is caught and discarded so the insert still runs. Example:
		/// save(t, 17) deletes row 17 and inserts t as a new row, after which t.Id holds the
		/// database's new id rather than 17. With textId 0 or below, only the insert happens.
		/// </summary>
		public bool save(AngebotZusatztexteStruct newdata, int textId)
		{
			dbfield[] dbf = null;			
			if (textId > 0)
			{
				string query = string.Format("delete from {0} where id={1}", TABLENAME, textId);

				try
				{
					m_db.execute(query);
				}
				catch(Exception ex)
				{
					ex.ToString();
				}
			}
			// The id column is left out so the database assigns it; each dbf index must match the
			// position of its column name here, for setValue and setType alike.
			dbf = Util.getDbFields(6, new string[]{"angebotid", "text", "nr", "status", "lastchange", "lastchangeuserid"}, null);
			dbf[0].setValue(newdata.AngebotId);
			dbf[1].setValue(newdata.Text);
			dbf[2].setValue(newdata.Nr);
			dbf[3].setValue(newdata.Status);
			dbf[4].setValue(newdata.Lastchange);
			dbf[5].setValue(newdata.LastchangeuserId);

			dbf[0].setType(SqlDbType.Int);
			dbf[1].setType(SqlDbType.VarBinary);
			dbf[2].setType(SqlDbType.Int);
			dbf[3].setType(SqlDbType.Int);
			dbf[4].setType(SqlDbType.DateTime);
			dbf[5].setType(SqlDbType.Int);

			// getLastInsertedid is read on the same m_db right after the insert; when the insert
			// fails, newdata.Id keeps its previous value.
			bool ret = m_db.insertWithParameters(TABLENAME, dbf);
			if (ret)
			{
				newdata.Id = m_db.getLastInsertedid();
			}
			return ret;
		}

		/// <summary>
		/// Writes the literal status 1 and puts the user id inside quotes; a null struct returns
		/// false without running any query.
		/// </summary>
		public bool delete(AngebotZusatztexteStruct data, int userid)
		{
			if (data != null)
			{
				string query = string.Format("update {0} set " +
					"status=1, " + 
					"lastchange='" + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() +"', " + 
					"lastchangeuserid='" + userid + "' " +
					"where id = {1}", TABLENAME, data.Id);
				return m_db.execute(query);
			}
			return false;
		}

    }
}
