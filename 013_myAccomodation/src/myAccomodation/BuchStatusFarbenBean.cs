/*
 * Reads and updates the buchstatusfarben table, where each row pairs a buchstatus string with an
 * int farbe and the buchstatus text itself serves as the key. getEntries lists every row sorted by
 * buchstatus, get looks one up by its text, and save can only change the farbe of a buchstatus
 * that already exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace myAccomodation
{
	/// <summary>
	/// Summary description for BuchStatusFarbenBean.cs.
	/// </summary>
	public class BuchStatusFarbenBean
	{
		private database m_db;
		string TABLENAME = "buchstatusfarben";

		public BuchStatusFarbenBean(database db)
		{
			m_db = new database(db.getConnectionString());
		}
		~BuchStatusFarbenBean()
		{
			if (m_db != null)
			{
				m_db.Close();
			}
		}

		public List<BuchStatusFarbenStruct> getEntries()
		{
			List<BuchStatusFarbenStruct> ret = new List<BuchStatusFarbenStruct>();
			BuchStatusFarbenStruct data = null;
			string query = string.Format("select * from {0} order by buchstatus", TABLENAME);
			DataTableReader rdr = m_db.dtrSelectSQL(query);
			FormDataHandler fdh = new FormDataHandler(rdr);
			if (fdh.check())
			{
				do
				{
					data = new BuchStatusFarbenStruct();
					data.BuchStatus = (string)fdh.get("buchstatus");
					data.Farbe = (int)fdh.get("farbe");

					ret.Add(data);
				}while(fdh.next());
			}
			return ret;
		}

		/// <summary>
		/// Single quotes are doubled to keep the value one SQL literal, and a null value is
		/// searched as the empty string; returns null when nothing matches.
		/// </summary>
		public BuchStatusFarbenStruct get(string value)
		{
			BuchStatusFarbenStruct data = null;

			string query = "select * from " + TABLENAME +
				" where buchstatus = '" + (value ?? "").Replace("'", "''") +"'";
			DataTableReader rdr = m_db.dtrSelectSQL(query);
			FormDataHandler fdh = new FormDataHandler(rdr);
			if (fdh.check())
			{
				data = new BuchStatusFarbenStruct();
				data.BuchStatus = (string)fdh.get("buchstatus");
				data.Farbe = (int)fdh.get("farbe");
			}

			return data;
		}

		/// <summary>
		/// No insert path: when get finds no row for newdata.BuchStatus, nothing is written and
		/// false is returned. Otherwise only farbe is written, keyed by buchstatus.
		/// </summary>
		public bool save(BuchStatusFarbenStruct newdata)
		{
			bool ret = false;

			BuchStatusFarbenStruct oldta = this.get(newdata.BuchStatus);
			if (oldta != null)
			{
				keytype[] keys = Util.getKeyField("buchstatus", newdata.BuchStatus);

				dbfield[] dbf = Util.getDbFields(1, new string[] { "farbe"}, null);

				dbf[0].setValue(newdata.Farbe);

				ret = m_db.update(TABLENAME, dbf, keys);
			}

			return ret;
		}

		public string getLastError()
		{
			return m_db.getLastError();
		}
	}
}
