/*
 * Reads and stores single rows of the werbetexte table as WerbetexteStruct objects. WerbetexteBean
 * builds its own database object from the caller's connection string and closes it only in its
 * finalizer. save first calls getWerbetext with newdata.Id to choose between updating the existing
 * row and inserting a new one, so one save touches the database twice.
 */
using System;

namespace myAccomodation
{
	public class WerbetexteStruct
	{
		int id = 0;
		int werbetextart = 0;
		int mandantid = 0;
		int leistungid = 0;
		string sprache = "";
		string textinhalt = "";
		DateTime lastchange = DateTime.MinValue;
		int lastchangeuserid = 0;

		public WerbetexteStruct()
		{
		}

		public int Id { get { return id; } set { id = value; } }
		public int Werbetextart { get { return werbetextart; } set { werbetextart = value; } }
		public int MandantId { get { return mandantid; } set { mandantid = value; } }
		public int LeistungId { get { return leistungid; } set { leistungid = value; } }
		public string Sprache { get { return sprache; } set { sprache = value; } }
		public string Textinhalt { get { return textinhalt; } set { textinhalt = value; } }
		public DateTime Lastchange { get { return lastchange; } set { lastchange = value; } }
		public int Lastchangeuserid { get { return lastchangeuserid; } set { lastchangeuserid = value; } }



	}

	public class WerbetexteBean
	{

		private database m_db = null;
		private string TABLENAME = "werbetexte";

		public WerbetexteBean(database db)
		{
			this.m_db = new database(db.getConnectionString());
		}

		~WerbetexteBean()
		{
			if (m_db != null)
				this.m_db.Close();
		}

		/// <summary>
		/// liefert ein bestimmtes Werbetext
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public WerbetexteStruct getWerbetext(int id)
		{
			WerbetexteStruct data = null;

			// Every column, lastchange included, is cast directly with no null or DBNull check;
			// null is returned when no row has the id.
			FormDataHandler fdhWerbetext = new FormDataHandler(this.m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
			if (fdhWerbetext.check())
			{
				data = new WerbetexteStruct();
				data.Id = (int)fdhWerbetext.get("id");
				data.Werbetextart = (int)fdhWerbetext.get("werbetextart");
				data.MandantId = (int)fdhWerbetext.get("mandantid");
				data.LeistungId = (int)fdhWerbetext.get("leistungid");
				data.Sprache = (string)fdhWerbetext.get("sprache");
				data.Textinhalt = (string)fdhWerbetext.get("textinhalt");
				data.Lastchange = (DateTime)fdhWerbetext.get("lastchange");
				data.Lastchangeuserid = (int)fdhWerbetext.get("lastchangeuserid");
			}
			return data;
		}

		/// <summary>
		/// speichert ein Werbetext
		/// </summary>
		/// <param name="newdata"></param>
		/// <returns></returns>
		public bool save(WerbetexteStruct newdata)
		{
			bool bret = false;
			dbfield[] fields = null;
			// The lookup uses newdata.Id, so the struct's own Id decides the branch; e.g. Id 12
			// with row 12 present updates that row's seven other columns, keyed by id 12.
			if (this.getWerbetext(newdata.Id) != null)
			{
				// update
				keytype[] keys = Util.getKeyField("id", newdata.Id);
				// Seven columns without id; indexes 0 to 6 below follow this order.
				fields = Util.getDbFields(7, new string[] { "werbetextart", "mandantid", "leistungid", "sprache", "textinhalt", "lastchange", "lastchangeuserid" }, null);
				fields[0].setValue(newdata.Werbetextart);
				fields[1].setValue(newdata.MandantId);
				fields[2].setValue(newdata.LeistungId);
				fields[3].setValue(newdata.Sprache);
				fields[4].setValue(newdata.Textinhalt);
				fields[5].setValue(newdata.Lastchange);
				fields[6].setValue(newdata.Lastchangeuserid);
				bret = this.m_db.update(TABLENAME, fields, keys);
			}
			else
			{
				// insert
				fields = Util.getDbFields(8, new string[] { "id", "werbetextart", "mandantid", "leistungid", "sprache", "textinhalt", "lastchange", "lastchangeuserid" }, null);
				// The insert writes the id column itself from newdata.Id, so the caller supplies
				// the key; e.g. Id 12 with no row 12 inserts a row with id 12. Each index must
				// match its name's position in the array above.
				fields[0].setValue(newdata.Id);
				fields[1].setValue(newdata.Werbetextart);
				fields[2].setValue(newdata.MandantId);
				fields[3].setValue(newdata.LeistungId);
				fields[4].setValue(newdata.Sprache);
				fields[5].setValue(newdata.Textinhalt);
				fields[6].setValue(newdata.Lastchange);
				fields[7].setValue(newdata.Lastchangeuserid);
				bret = this.m_db.save(TABLENAME, fields);
			}
			return bret;
		}



	}
}
