/*
 * Defines the event record and EventBean, which loads, filters, soft-deletes and saves rows of the
 * event table. Every query passes its result through a FormDataHandler and the private get(fdh)
 * mapper, so column names and casts sit in one place. The list methods return only rows with
 * status STATUS_GUELTIG, while delete just sets status to STATUS_GELOESCHT. Date filters compare
 * eventstart and eventende with today or a given range, and save picks update or insert by whether
 * the id already exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace myAccomodation
{
    /// <summary>
    /// Plain data holder for one event row; Buchbar is compared with 1 in the bookable queries, and
    /// Status uses the values named below.
    /// </summary>
    public class EventStruct
    {
        public Int32 Id { get; set; }
        public String EventGruppe { get; set; }
        public String Bezeichnung { get; set; }
        public System.DateTime Lastchange { get; set; }
        public Int32 LastchangeUserId { get; set; }
        /// <summary>
        /// Status (1)= gültig, (0) gelöscht
        /// </summary>
        public Int32 Status { get; set; }
        /// <summary>
        /// These defaults apply only to objects created directly; get(fdh) replaces a null column
        /// with DateTime.MinValue instead.
        /// </summary>
        public System.DateTime EventStart { get; set; } = Util.getMinDate();
        public System.DateTime EventEnde { get; set; } = Util.getMinDate();
        public String EventOrt { get; set; }
        public String Beschreibung { get; set; }
        public Int32 Anmeldung { get; set; }
        public Int32 Eventart { get; set; }
        public Int32 ZusatzleistungId { get; set; }
        public Int32 Buchbar { get; set; }
        public Int32 TnUnbegrenzt { get; set; }
        public Int32 MindPers { get; set; }

    }

    /// <summary>
    /// Event-Datenbank
    /// </summary>
    public class EventBean
    {
        private database m_db;
        public static String TABLENAME = "event";
        public EventBean(database db)
        {
            m_db = new database(db.getConnectionString()); //niemals das übergebene db-object zu klassenvariablen machen, da sie im using-constrakt geschlossen wird.
        }

        ~EventBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        public List<EventStruct> getEvents()
        {
            List<EventStruct> events = new List<EventStruct>();
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0} where status={1}", TABLENAME, Constants.STATUS_GUELTIG)));
            if (fdh.check())
            {
                do
                {
                    events.Add(get(fdh));
                }
                while (fdh.next());
            }
            return events;
        }

        /// <summary>
        /// liefert alle buchbaren Events
        /// </summary>
        /// <param name="bAll"></param>
        /// <returns></returns>
        public List<EventStruct> getBookableEvents(Boolean bAll)
        {
            return getBookableEvents(bAll, Util.getMinDate(), Util.getMinDate());
        }

        /// <summary>
        /// liefert alle buchbaren Events nach event-ende
        /// </summary>
        /// <param name="bAll"></param>
        /// <param name="von"></param>
        /// <param name="bis"></param>
        /// <returns></returns>
        public List<EventStruct> getBookableEvents(Boolean bAll, System.DateTime von, System.DateTime bis)
        {
            List<EventStruct> events = new List<EventStruct>();
            String sql = "";
            if (bAll)
            {
                sql = String.Format("select * from {0} where status={1} and buchbar=1", TABLENAME, Constants.STATUS_GUELTIG);
            }
            else
            {
                // Both bounds must be unset for the from-today filter; year 1 also counts as
                // unset, so default DateTime values work too. If only one bound is unset, the
                // range branch runs with that year-1 value as a literal bound.
                if ((von.Equals(Util.getMinDate()) && bis.Equals(Util.getMinDate())) || (von.Year == 1 && bis.Year == 1))
                {
                    // DateTime.Today is formatted by String.Format with the current culture and
                    // includes a time part, and the range branch uses ToShortDateString, so the
                    // literal's form depends on the machine culture and must be one the database
                    // can parse.
                    sql = String.Format("select * from {0} where status={1} and buchbar=1 and eventende >= '{2}'", TABLENAME, Constants.STATUS_GUELTIG, DateTime.Today);
                }
                else
                {
                    sql = String.Format("select * from {0} where status={1} and buchbar=1 and eventstart >= '{2}' and eventende <= '{3}'", TABLENAME, Constants.STATUS_GUELTIG, von.ToShortDateString(), bis.ToShortDateString());
                }
            }
            sql += " order by eventstart,eventende";
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sql));
            if (fdh.check())
            {
                do
                {
                    events.Add(get(fdh));
                }
                while (fdh.next());
            }
            return events;
        }

        /// <summary>
        /// liefert alle Events
        /// </summary>
        /// <param name="bAll"></param>
        /// <returns></returns>
        public List<EventStruct> getEvents(Boolean bAll)
        {
            return getEvents(bAll, Util.getMinDate(), Util.getMinDate());
        }

        /// <summary>
        /// liefert einen Auschnitt aus den Events
        /// </summary>
        /// <param name="bAll"></param>
        /// <param name="von"></param>
        /// <param name="bis"></param>
        /// <returns></returns>
        public List<EventStruct> getEvents(Boolean bAll, System.DateTime von, System.DateTime bis)
        {
            List<EventStruct> events = new List<EventStruct>();
            String sql = "";
            if (bAll)
            {
                sql = String.Format("select * from {0} where status={1}", TABLENAME, Constants.STATUS_GUELTIG);
            }
            else
            {
                if ((von.Equals(Util.getMinDate()) && bis.Equals(Util.getMinDate())) || (von.Year == 1 && bis.Year == 1))
                {
                    sql = String.Format("select * from {0} where status={1} and eventende >= '{2}'", TABLENAME, Constants.STATUS_GUELTIG, DateTime.Today);
                }
                else
                {
                    sql = String.Format("select * from {0} where status={1} and eventstart >= '{2}' and eventende <= '{3}'", TABLENAME, Constants.STATUS_GUELTIG, von.ToShortDateString(), bis.ToShortDateString());
                }
            }
            sql += " order by eventstart,eventende";
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sql));
            if (fdh.check())
            {
                do
                {
                    events.Add(get(fdh));
                }
                while (fdh.next());
            }
            return events;
        }

        /// <summary>
        /// liefert das Event
        /// </summary>
        /// <param name="fdh"></param>
        /// <returns></returns>
        private EventStruct get(FormDataHandler fdh)
        {
            return new EventStruct()
            {
                Id = (Int32)fdh.get("id"),
                EventGruppe = (String)fdh.get("eventGruppe"),
                Bezeichnung = (String)fdh.get("bezeichnung"),
                Lastchange = fdh.get("lastchange") != null && fdh.get("lastchange") != System.DBNull.Value ? (DateTime)fdh.get("lastchange") : DateTime.MinValue,
                LastchangeUserId = fdh.get("lastchangeuserid") != null && fdh.get("lastchangeuserid") != System.DBNull.Value ? (Int32)fdh.get("lastchangeuserid") : 0,
                Status = (Int32)fdh.get("status"),
                EventStart = fdh.get("eventstart") != null && fdh.get("eventstart") != System.DBNull.Value ? (DateTime)fdh.get("eventstart") : DateTime.MinValue,
                EventEnde = fdh.get("eventende") != null && fdh.get("eventende") != System.DBNull.Value ? (DateTime)fdh.get("eventende") : DateTime.MinValue,
                EventOrt = (String)fdh.get("eventort"),
                Beschreibung = (String)fdh.get("beschreibung"),
                Anmeldung = (Int32)fdh.get("anmeldung"),
                Eventart = (Int32)fdh.get("eventart"),
                ZusatzleistungId = (Int32)fdh.get("zusatzleistungid"),
                Buchbar = (Int32)fdh.get("buchbar"),
                TnUnbegrenzt = (Int32)fdh.get("tnunbegrenzt"),
                MindPers = (Int32)fdh.get("mindpers")
            };

        }
        /// <summary>
        /// liefert bestimmtes Event
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public EventStruct getEvent(Int32 id)
        {
            EventStruct data = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (fdh.check())
            {
                data = get(fdh);
            }
            return data;
        }

        /// <summary>
        /// Soft delete: the row stays and only status changes, with {0} taking the id and {1} the
        /// deleted status; the list methods no longer return it afterwards.
        /// </summary>
        public bool delete(Int32 id)
        {
            return m_db.execute(String.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
        }

        public bool save(EventStruct newdata)
        {
            return save(newdata, 0);
        }

        /// <summary>
        /// Updates only when id &gt; 0 and getEvent finds a row, which also holds for soft-deleted
        /// rows; otherwise inserts and stores the new key in newdata.Id on success. The fifteen
        /// names and the dbf indexes must keep the same order, since values are set by position.
        /// </summary>
        public bool save(EventStruct newdata, Int32 id)
        {
            bool ret = false;

            dbfield[] dbf = null;
            EventStruct data = null;
            if (id > 0)
            {
                data = getEvent(id);
            }
            if (data != null)
            {
                keytype[] keyfield = Util.getKeyField("id", id);

                dbf = Util.getDbFields(15, new String[] { "eventGruppe", "bezeichnung", "status", "lastchange", "lastchangeuserid", "eventstart", "eventende", "eventort", "beschreibung", "anmeldung", "eventart", "zusatzleistungid", "buchbar", "tnunbegrenzt", "mindpers" });

                dbf[0].setValue(newdata.EventGruppe);
                dbf[1].setValue(newdata.Bezeichnung);
                dbf[2].setValue(newdata.Status);
                dbf[3].setValue(newdata.Lastchange);
                dbf[4].setValue(newdata.LastchangeUserId);
                dbf[5].setValue(newdata.EventStart);
                dbf[6].setValue(newdata.EventEnde);
                dbf[7].setValue(newdata.EventOrt);
                dbf[8].setValue(newdata.Beschreibung);
                dbf[9].setValue(newdata.Anmeldung);
                dbf[10].setValue(newdata.Eventart);
                dbf[11].setValue(newdata.ZusatzleistungId);
                dbf[12].setValue(newdata.Buchbar);
                dbf[13].setValue(newdata.TnUnbegrenzt);
                dbf[14].setValue(newdata.MindPers);
                ret = m_db.update(TABLENAME, dbf, keyfield);
            }
            else
            {

                dbf = Util.getDbFields(15, new String[] { "eventGruppe", "bezeichnung", "status", "lastchange", "lastchangeuserid", "eventstart", "eventende", "eventort", "beschreibung", "anmeldung", "eventart", "zusatzleistungid", "buchbar", "tnunbegrenzt", "mindpers"  });
                dbf[0].setValue(newdata.EventGruppe);
                dbf[1].setValue(newdata.Bezeichnung);
                dbf[2].setValue(newdata.Status);
                dbf[3].setValue(newdata.Lastchange);
                dbf[4].setValue(newdata.LastchangeUserId);
                dbf[5].setValue(newdata.EventStart);
                dbf[6].setValue(newdata.EventEnde);
                dbf[7].setValue(newdata.EventOrt);
                dbf[8].setValue(newdata.Beschreibung);
                dbf[9].setValue(newdata.Anmeldung);
                dbf[10].setValue(newdata.Eventart);
                dbf[11].setValue(newdata.ZusatzleistungId);
                dbf[12].setValue(newdata.Buchbar);
                dbf[13].setValue(newdata.TnUnbegrenzt);
                dbf[14].setValue(newdata.MindPers);


                ret = m_db.save(TABLENAME, dbf);
                if (ret)
                {
                    newdata.Id = m_db.getLastInsertedid();
                }
            }
            return ret;
        }

        /// <summary>
        /// Delegates to this bean's own database object, not to the one passed to the constructor.
        /// </summary>
        public string getLastError()
        {
            return m_db.getLastError();
        }

    }
}
