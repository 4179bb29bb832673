/*
 * Reads and writes the historie table, where each row ties a mandantid, gastid, eventid and
 * referenzid to a note, a manuell flag, a status and a change stamp. The instance methods share
 * one connection, which the constructor opens from the caller's connection string and the
 * finalizer closes. All reads map rows through getFDH. Each static fire* helper builds its own
 * bean, fills a struct for one fixed eventid, and inserts it through saveAndClose. That helper
 * closes the bean's connection at once rather than leaving it for finalization.
 */
using System;
using System.Collections.Generic;

namespace myAccomodation
{
	public class HistorieBean
	{
		/// <summary>
		/// This is a separate database object built from the caller's connection string, so Close
		/// on it acts on this bean's own object and not on the one passed in.
		/// </summary>
		private database m_db;
		private string TABLENAME = "historie";

		public HistorieBean(database db)
		{
			m_db = new database(db.getConnectionString());
		}

		/// <summary>
		/// Closes the connection when the bean is finalized. The null check skips beans whose
		/// connection saveAndClose has already closed and set to null.
		/// </summary>
		~HistorieBean()
		{
			if (m_db != null)
			{
				m_db.Close();
			}
		}

		/// <summary>
		/// Returns the rows whose status equals Constants.STATUS_GUELTIG, so rows soft-deleted by
		/// delete are left out, and no order is requested. The do/while reads the row fdh is on
		/// before calling next(), so once check() succeeds the first row is taken. When check()
		/// fails, the result is an empty list and not null.
		/// </summary>
		public List<HistorieStruct> listAll()
		{
			List<HistorieStruct> ll = new List<HistorieStruct>();
			FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(
				string.Format("select * from {0} where status={1}", TABLENAME, Constants.STATUS_GUELTIG)));

			if (fdh.check())
			{
				do
				{
					ll.Add(getFDH(fdh));
				}
				while (fdh.next());
			}

			return ll;
		}

		/// <summary>
		/// Works like listAll but is restricted to one gastid, which is formatted straight into the
		/// SQL text.
		/// </summary>
		public List<HistorieStruct> listGast(int dGastId)
		{
			List<HistorieStruct> ll = new List<HistorieStruct>();
			FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(
				string.Format("select * from {0} where status={1} and gastid={2}", TABLENAME, Constants.STATUS_GUELTIG, dGastId)));

			if (fdh.check())
			{
				do
				{
					ll.Add(getFDH(fdh));
				}
				while (fdh.next());
			}

			return ll;
		}

		/// <summary>
		/// Looks up a row by id without a status filter, so soft-deleted rows are still returned;
		/// when check() finds no row, the result is null. save uses this method to choose between
		/// update and insert.
		/// </summary>
		public HistorieStruct get(int id)
		{
			HistorieStruct  s = null;

			FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + this.TABLENAME + " where id = " + id.ToString()));

			if (fdh.check())
			{
				s = getFDH(fdh);
			}

			return s;
		}

		/// <summary>
		/// Counts rows with status 0 for the given mandantid and gastid, eventid 16 or 17,
		/// referenzid equal to buchid, and an eventnotiz that starts with the action id and a
		/// semicolon. With mailprofilaktionid 5 the pattern is '5;%', which matches '5;x' but not
		/// '15;x'. The result starts as true and turns false only when a count comes back equal to
		/// 0, so a null or empty result also reads as done.
		/// </summary>
		public bool isMailingprofilAktionDone(int mandantid, int gastid, int buchid, int mailprofilaktionid)
		{
			bool bret = true;

			dbfield[] db = m_db.aSelectSQL(string.Format(
				"select count(*) as cnt from {0} where status=0 and mandantid={4} and gastid={1} and (eventid=16 or eventid=17) and referenzid={2} and eventnotiz like '{3};%'",
				this.TABLENAME, gastid, buchid, mailprofilaktionid, mandantid));

			if (db != null && db.Length > 0 && (int)db[0].getValue() == 0)
			{
				bret = false;
			}

			return bret;
		}

		/// <summary>
		/// Uses the same filter as isMailingprofilAktionDone, except that eventnotiz must match the
		/// whole text with no wildcard, for example '5;Sendevorschlag gelöscht;' for action 5. It
		/// also returns true when the query gives no result.
		/// </summary>
		public bool isSendevorschlagGeloescht(int mandantid, int gastid, int buchid, int mailprofilaktionid)
		{
			bool bret = true;

			dbfield[] db = m_db.aSelectSQL(string.Format(
				"select count(*) as cnt from {0} where status=0 and mandantid={4} and gastid={1} and (eventid=16 or eventid=17) and referenzid={2} and eventnotiz like '{3};Sendevorschlag gelöscht;'",
				this.TABLENAME, gastid, buchid, mailprofilaktionid, mandantid));

			if (db != null && db.Length > 0 && (int)db[0].getValue() == 0)
			{
				bret = false;
			}

			return bret;
		}

		/// <summary>
		/// Maps the current row of fdh into a struct. Only lastchange and lastchangeuserid accept
		/// null or DBNull, which become DateTime.MinValue and 0. Every other column is cast
		/// directly to its property type.
		/// </summary>
		private HistorieStruct getFDH(FormDataHandler fdh)
		{
			HistorieStruct s = new HistorieStruct();

			s.Id = (int)fdh.get("id");
			s.MandantId = (int)fdh.get("mandantid");
			s.GastId = (int)fdh.get("gastid");
			s.EventId = (int)fdh.get("eventid");
			s.EventNotiz = (string)fdh.get("eventnotiz");
			s.ReferenzId = (int)fdh.get("referenzid");
			s.Manuell = (int)fdh.get("manuell");
			s.Lastchange = (fdh.get("lastchange") != null && fdh.get("lastchange") != DBNull.Value ? (DateTime)fdh.get("lastchange") : DateTime.MinValue);
			s.LastchangeUserId = (fdh.get("lastchangeuserid") != null && fdh.get("lastchangeuserid") != DBNull.Value ? (int)fdh.get("lastchangeuserid") : 0);
			s.Status = (int)fdh.get("status");

			return s;
		}

		/// <summary>
		/// Performs a soft delete by setting status to Constants.STATUS_GELOESCHT instead of
		/// removing the row. This hides the row from listAll and listGast but not from get. The
		/// method returns the result of execute.
		/// </summary>
		public bool delete(int id)
		{
			return m_db.execute(string.Format("update " + this.TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
		}

		public bool save(HistorieStruct newdata)
		{
			// Passing id 0 means get is never called, so the struct is always inserted and
			// newdata.Id plays no part.
			return this.save(newdata, 0);
		}

		/// <summary>
		/// Writes eventid 1 with referenzid set to schriftverkehrid. Like every fire* helper, it
		/// opens a second connection through its own bean and sets Id 0, status 0, manuell 0 and
		/// Lastchange to DateTime.Now. It returns the insert's result after that connection has
		/// been closed.
		/// </summary>
		public static bool fireNeueAnfrage(database db, int mandantid, int gastid, int schriftverkehrid, int userid)
		{
			HistorieBean hb = new HistorieBean(db);
			HistorieStruct hs = new HistorieStruct();

			hs.Id = 0;
			hs.GastId = gastid;
			hs.EventId = 1;
			hs.EventNotiz = "";
			hs.Lastchange = DateTime.Now;
			hs.LastchangeUserId = userid;
			hs.Status = 0;
			hs.ReferenzId = schriftverkehrid;
			hs.Manuell = 0;
			hs.MandantId = mandantid;

			return saveAndClose(hb, hs);
		}

		/// <summary>
		/// Writes eventid 2 with referenzid set to angebotid; the other fields are filled as in
		/// fireNeueAnfrage.
		/// </summary>
		public static bool fireNeuesAngebot(database db, int mandantid, int gastid, int angebotid, int userid)
		{
			HistorieBean hb = new HistorieBean(db);
			HistorieStruct hs = new HistorieStruct();

			hs.Id = 0;
			hs.GastId = gastid;
			hs.EventId = 2;
			hs.EventNotiz = "";
			hs.Lastchange = DateTime.Now;
			hs.LastchangeUserId = userid;
			hs.Status = 0;
			hs.ReferenzId = angebotid;
			hs.Manuell = 0;
			hs.MandantId = mandantid;

			return saveAndClose(hb, hs);
		}

		/// <summary>
		/// Writes eventid 3, keyed to a belegungid.
		/// </summary>
		public static bool fireNeueReservierung(database db, int mandantid, int gastid, int belegungid, int userid)
		{
			HistorieBean hb = new HistorieBean(db);
			HistorieStruct hs = new HistorieStruct();

			hs.Id = 0;
			hs.GastId = gastid;
			hs.EventId = 3;
			hs.EventNotiz = "";
			hs.Lastchange = DateTime.Now;
			hs.LastchangeUserId = userid;
			hs.Status = 0;
			hs.ReferenzId = belegungid;
			hs.Manuell = 0;
			hs.MandantId = mandantid;

			return saveAndClose(hb, hs);
		}

		/// <summary>
		/// Writes eventid 4 with a belegungid as referenzid. For the same belegungid, this row and
		/// the one from fireNeueReservierung differ only in eventid, 3 versus 4.
		/// </summary>
		public static bool fireReservierungStorniert(database db, int mandantid, int gastid, int belegungid, int userid)
		{
			HistorieBean hb = new HistorieBean(db);
			HistorieStruct hs = new HistorieStruct();

			hs.Id = 0;
			hs.GastId = gastid;
			hs.EventId = 4;
			hs.EventNotiz = "";
			hs.Lastchange = DateTime.Now;
			hs.LastchangeUserId = userid;
			hs.Status = 0;
			hs.ReferenzId = belegungid;
			hs.Manuell = 0;
			hs.MandantId = mandantid;

			return saveAndClose(hb, hs);
		}

		/// <summary>
		/// Writes eventid 5, referencing a belegungid.
		/// </summary>
		public static bool fireNeueBuchung(database db, int mandantid, int gastid, int belegungid, int userid)
		{
			HistorieBean hb = new HistorieBean(db);
			HistorieStruct hs = new HistorieStruct();

			hs.Id = 0;
			hs.GastId = gastid;
			hs.EventId = 5;
			hs.EventNotiz = "";
			hs.Lastchange = DateTime.Now;
			hs.LastchangeUserId = userid;
			hs.Status = 0;
			hs.ReferenzId = belegungid;
			hs.Manuell = 0;
			hs.MandantId = mandantid;

			return saveAndClose(hb, hs);
		}

		/// <summary>
		/// Writes eventid 6, referencing a belegungid just as fireNeueBuchung does.
		/// </summary>
		public static bool fireBuchungStorniert(database db, int mandantid, int gastid, int belegungid, int userid)
		{
			HistorieBean hb = new HistorieBean(db);
			HistorieStruct hs = new HistorieStruct();

			hs.Id = 0;
			hs.GastId = gastid;
			hs.EventId = 6;
			hs.EventNotiz = "";
			hs.Lastchange = DateTime.Now;
			hs.LastchangeUserId = userid;
			hs.Status = 0;
			hs.ReferenzId = belegungid;
			hs.Manuell = 0;
			hs.MandantId = mandantid;

			return saveAndClose(hb, hs);
		}

		/// <summary>
		/// Writes eventid 7 with buchungid as referenzid.
		/// </summary>
		public static bool fireGastAngereist(database db, int mandantid, int gastid, int buchungid, int userid)
		{
			HistorieBean hb = new HistorieBean(db);
			HistorieStruct hs = new HistorieStruct();

			hs.Id = 0;
			hs.GastId = gastid;
			hs.EventId = 7;
			hs.EventNotiz = "";
			hs.Lastchange = DateTime.Now;
			hs.LastchangeUserId = userid;
			hs.Status = 0;
			hs.ReferenzId = buchungid;
			hs.Manuell = 0;
			hs.MandantId = mandantid;

			return saveAndClose(hb, hs);
		}

		/// <summary>
		/// Writes eventid 8 with buchungid as referenzid.
		/// </summary>
		public static bool fireGastAbgereist(database db, int mandantid, int gastid, int buchungid, int userid)
		{
			HistorieBean hb = new HistorieBean(db);
			HistorieStruct hs = new HistorieStruct();

			hs.Id = 0;
			hs.GastId = gastid;
			hs.EventId = 8;
			hs.EventNotiz = "";
			hs.Lastchange = DateTime.Now;
			hs.LastchangeUserId = userid;
			hs.Status = 0;
			hs.ReferenzId = buchungid;
			hs.Manuell = 0;
			hs.MandantId = mandantid;

			return saveAndClose(hb, hs);
		}

		/// <summary>
		/// Writes eventid 9 for a rechkopfid and stores sNotiz unchanged as the note.
		/// </summary>
		public static bool fireRechnungErstellt(database db, int mandantid, int gastid, int rechkopfid, int userid, string sNotiz)
		{
			HistorieBean hb = new HistorieBean(db);
			HistorieStruct hs = new HistorieStruct();

			hs.Id = 0;
			hs.GastId = gastid;
			hs.EventId = 9;
			hs.EventNotiz = sNotiz;
			hs.Lastchange = DateTime.Now;
			hs.LastchangeUserId = userid;
			hs.Status = 0;
			hs.ReferenzId = rechkopfid;
			hs.Manuell = 0;
			hs.MandantId = mandantid;

			return saveAndClose(hb, hs);
		}

		/// <summary>
		/// Writes eventid 10. When bFehlerhaft is true, the note gets a fixed suffix: sNotiz "R-1"
		/// becomes "R-1 (Vorgang war ganz oder teilweise fehlerhaft)".
		/// </summary>
		public static bool fireRechnungStorniert(database db, int mandantid, int gastid, int rechkopfid, int userid, bool bFehlerhaft, string sNotiz)
		{
			HistorieBean hb = new HistorieBean(db);
			HistorieStruct hs = new HistorieStruct();

			hs.Id = 0;
			hs.GastId = gastid;
			hs.EventId = 10;
			if (bFehlerhaft)
			{
				hs.EventNotiz = sNotiz + " (Vorgang war ganz oder teilweise fehlerhaft)";
			}
			else
			{
				hs.EventNotiz = sNotiz;
			}
			hs.Lastchange = DateTime.Now;
			hs.LastchangeUserId = userid;
			hs.Status = 0;
			hs.ReferenzId = rechkopfid;
			hs.Manuell = 0;
			hs.MandantId = mandantid;

			return saveAndClose(hb, hs);
		}

		/// <summary>
		/// Writes eventid 11 with kassbuchid as referenzid and sNotiz as the note.
		/// </summary>
		public static bool fireZahlungseingang(database db, int mandantid, int gastid, int kassbuchid, int userid, string sNotiz)
		{
			HistorieBean hb = new HistorieBean(db);
			HistorieStruct hs = new HistorieStruct();

			hs.Id = 0;
			hs.GastId = gastid;
			hs.EventId = 11;
			hs.EventNotiz = sNotiz;
			hs.Lastchange = DateTime.Now;
			hs.LastchangeUserId = userid;
			hs.Status = 0;
			hs.ReferenzId = kassbuchid;
			hs.Manuell = 0;
			hs.MandantId = mandantid;

			return saveAndClose(hb, hs);
		}

		/// <summary>
		/// Writes eventid 12, with the same fields as fireZahlungseingang.
		/// </summary>
		public static bool fireZahlungstorno(database db, int mandantid, int gastid, int kassbuchid, int userid, string sNotiz)
		{
			HistorieBean hb = new HistorieBean(db);
			HistorieStruct hs = new HistorieStruct();

			hs.Id = 0;
			hs.GastId = gastid;
			hs.EventId = 12;
			hs.EventNotiz = sNotiz;
			hs.Lastchange = DateTime.Now;
			hs.LastchangeUserId = userid;
			hs.Status = 0;
			hs.ReferenzId = kassbuchid;
			hs.Manuell = 0;
			hs.MandantId = mandantid;

			return saveAndClose(hb, hs);
		}

		/// <summary>
		/// Runs the insert and, in the finally block, closes and clears the bean's connection even
		/// when save throws; the exception still reaches the caller. Setting m_db to null makes the
		/// finalizer skip a second Close.
		/// </summary>
		private static bool saveAndClose(HistorieBean hb, HistorieStruct hs)
		{
			try
			{
				return hb.save(hs);
			}
			finally
			{
				if (hb.m_db != null)
				{
					hb.m_db.Close();
					hb.m_db = null;
				}
			}
		}

		/// <summary>
		/// Updates only when id is positive and get(id) finds a row, and the update is keyed on
		/// that id; otherwise the method inserts. A positive id that matches no row therefore leads
		/// to an insert. The id column is not among the written fields in either branch.
		/// </summary>
		public bool save(HistorieStruct newdata, int id)
		{
			bool bret = false;
			dbfield[] fields = null;
			HistorieStruct old = null;

			if (id > 0)
			{
				old = get(id);
			}

			if (old != null)  //gefunden, also Update
			{
				keytype[] keys = Util.getKeyField("id", id);

				// These nine names must stay in the same order as the setValue indexes below, and
				// the insert branch repeats the same list.
				fields = Util.getDbFields(9, new string[] { "mandantid", "gastid", "eventid", "eventnotiz", "referenzid", "manuell", "status", "lastchange", "lastchangeuserid" });

				fields[0].setValue(newdata.MandantId);
				fields[1].setValue(newdata.GastId);
				fields[2].setValue(newdata.EventId);
				fields[3].setValue(newdata.EventNotiz);
				fields[4].setValue(newdata.ReferenzId);
				fields[5].setValue(newdata.Manuell);
				fields[6].setValue(newdata.Status);
				fields[7].setValue(newdata.Lastchange);
				fields[8].setValue(newdata.LastchangeUserId);

				bret = m_db.update(this.TABLENAME, fields, keys);
			}
			else
			{
				fields = Util.getDbFields(9, new string[] { "mandantid", "gastid", "eventid", "eventnotiz", "referenzid", "manuell", "status", "lastchange", "lastchangeuserid" });

				fields[0].setValue(newdata.MandantId);
				fields[1].setValue(newdata.GastId);
				fields[2].setValue(newdata.EventId);
				fields[3].setValue(newdata.EventNotiz);
				fields[4].setValue(newdata.ReferenzId);
				fields[5].setValue(newdata.Manuell);
				fields[6].setValue(newdata.Status);
				fields[7].setValue(newdata.Lastchange);
				fields[8].setValue(newdata.LastchangeUserId);

				bret = m_db.save(this.TABLENAME, fields);
			}

			return bret;
		}

		/// <summary>
		/// Reads the error from this bean's own connection, so it reflects only calls made through
		/// this bean.
		/// </summary>
		public string getLastError()
		{
			return m_db.getLastError();
		}
	}
}
