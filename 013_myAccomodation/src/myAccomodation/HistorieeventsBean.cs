/*
 * Reads the historieevents lookup table, which pairs an eventid with a bezeichnung and a manuell
 * flag. HistorieeventsStruct carries one row. The bean opens its own connection from the caller's
 * connection string and closes it in its finalizer. It returns the rows as a list sorted by
 * bezeichnung, as a Hashtable keyed by eventid, as the manuell=1 subset, or as a single row by
 * eventid.
 */
using System.Collections;
using System.Collections.Generic;

namespace myAccomodation
{
	public class HistorieeventsStruct
	{
		private int eventid = 0;
		private int manuell = 0;
		private string bezeichnung = "";

		public HistorieeventsStruct()
		{
		}

		public int EventId
		{
			get { return eventid; }
			set { eventid = value; }
		}

		public string Bezeichnung
		{
			get { return bezeichnung; }
			set { bezeichnung = value; }
		}

		public int Manuell
		{
			get { return manuell; }
			set { manuell = value; }
		}
	}

	public class HistorieeventsBean
	{
		private database m_db;
		private string TABLENAME = "historieevents";

		public HistorieeventsBean(database db)
		{
			m_db = new database(db.getConnectionString());
		}

		~HistorieeventsBean()
		{
			if (m_db != null)
			{
				m_db.Close();
			}
		}

		public List<HistorieeventsStruct> listAll()
		{
			List<HistorieeventsStruct> ll = new List<HistorieeventsStruct>();
			HistorieeventsStruct hs = null;

			FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(
				string.Format("select * from {0} order by bezeichnung", this.TABLENAME)));

			if (fdh.check())
			{
				do
				{
					hs = new HistorieeventsStruct();
					hs.EventId = (int)fdh.get("eventid");
					hs.Bezeichnung = (string)fdh.get("bezeichnung");
					hs.Manuell = (int)fdh.get("manuell");

					ll.Add(hs);
				}
				while (fdh.next());
			}

			return ll;
		}

		/// <summary>
		/// Keys are the boxed int EventId, so lookups must use an int key. Hashtable.Add throws
		/// ArgumentException if two rows share an eventid, and an empty result gives an empty
		/// table.
		/// </summary>
		public Hashtable htAll()
		{
			Hashtable ht = new Hashtable();
			HistorieeventsStruct hs = null;

			FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(
				string.Format("select * from {0} order by eventid", this.TABLENAME)));

			if (fdh.check())
			{
				do
				{
					hs = new HistorieeventsStruct();
					hs.EventId = (int)fdh.get("eventid");
					hs.Bezeichnung = (string)fdh.get("bezeichnung");
					hs.Manuell = (int)fdh.get("manuell");

					ht.Add(hs.EventId, hs);
				}
				while (fdh.next());
			}

			return ht;
		}

		/// <summary>
		/// Returns only the rows whose manuell equals 1, sorted by bezeichnung.
		/// </summary>
		public List<HistorieeventsStruct> listManuell()
		{
			List<HistorieeventsStruct> ll = new List<HistorieeventsStruct>();
			HistorieeventsStruct hs = null;

			FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(
				string.Format("select * from {0} where manuell=1 order by bezeichnung", this.TABLENAME)));

			if (fdh.check())
			{
				do
				{
					hs = new HistorieeventsStruct();
					hs.EventId = (int)fdh.get("eventid");
					hs.Bezeichnung = (string)fdh.get("bezeichnung");
					hs.Manuell = (int)fdh.get("manuell");

					ll.Add(hs);
				}
				while (fdh.next());
			}

			return ll;
		}

		/// <summary>
		/// Returns null when no row has this eventid.
		/// </summary>
		public HistorieeventsStruct get(int eventid)
		{
			HistorieeventsStruct s = null;

			FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where eventid = " + eventid.ToString()));

			if (fdh.check())
			{
				s = new HistorieeventsStruct();
				s.EventId = (int)fdh.get("eventid");
				s.Bezeichnung = (string)fdh.get("bezeichnung");
				s.Manuell = (int)fdh.get("manuell");
			}

			return s;
		}

		public string getLastError()
		{
			return m_db.getLastError();
		}
	}
}
