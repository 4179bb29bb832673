/*
 * Loads every row of the werbetextarten table as a WerbetextartStruct holding id and bezeichnung.
 * Unlike the other beans it keeps only the connection string and opens a fresh database object on
 * each getArten call, closing it in a finally block so it is released even when reading throws.
 */
using System.Collections.Generic;

namespace myAccomodation
{
	public class WerbetextartStruct
	{

		int id = 0;
		string bezeichnung = "";

		public WerbetextartStruct() { }

		public int Id { get { return id; } set { id = value; } }
		public string Bezeichnung { get { return bezeichnung; } set { bezeichnung = value; } }

	}

	/// <summary>
	/// Beinhaltet alle Werbetextarten (Vorschlaege)
	/// </summary>
	public class WerbetextartenBean
	{
		private database m_db = null;
		private string TABLENAME = "werbetextarten";
		private string m_connectionString = null;

		public WerbetextartenBean(database db)
		{
			this.m_connectionString = db.getConnectionString();
		}

		~WerbetextartenBean()
		{
			if (m_db != null)
				this.m_db.Close();
		}
		public List<WerbetextartStruct> getArten()
		{
			List<WerbetextartStruct> data = new List<WerbetextartStruct>();
			WerbetextartStruct wsrs = null;

			this.m_db = new database(this.m_connectionString);
			try
			{
				FormDataHandler fdhWerbetextarten = new FormDataHandler(this.m_db.dtrSelectSQL("select * from " + TABLENAME));
				if (fdhWerbetextarten.check())
				{
					do
					{
						wsrs = new WerbetextartStruct();
						wsrs.Id = (int)fdhWerbetextarten.get("id");
						wsrs.Bezeichnung = (string)fdhWerbetextarten.get("bezeichnung");
						data.Add(wsrs);
					} while (fdhWerbetextarten.next());
				}
			}
			finally
			{
				// Setting m_db to null after closing keeps the finalizer from closing the same
				// object a second time.
				this.m_db.Close();
				this.m_db = null;
			}
			return data;
		}

	}
}
