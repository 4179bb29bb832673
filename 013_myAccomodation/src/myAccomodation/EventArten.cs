/*
 * Holds event-type records and EventArtenBean, which reads, soft-deletes and saves rows of the
 * eventarten table through its own database connection. getArten lists only rows with status
 * STATUS_GUELTIG, getEventart fetches one row by id regardless of status, and save updates an
 * existing id or inserts and writes the new id back. Every read goes through a FormDataHandler and
 * the private get mapper.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace myAccomodation
{
    public class EventArtenStruct
    {
         public Int32 Id { get; set; }
         public String Bezeichnung { get; set; }
         public System.DateTime Lastchange { get; set; }
         public Int32 LastchangeUserId { get; set; }
        /// <summary>
        /// Status (1)= gültig, (0) gelöscht
        /// </summary>
         public Int32 Status { get; set; }
    }

    /// <summary>
    /// Event-Arten-Datenbank
    /// </summary>
    public class EventArtenBean
    {
        private database m_db;
        public static String TABLENAME = "eventarten";
        public EventArtenBean(database db)
        {
            m_db = new database(db.getConnectionString()); //niemals das übergebene db-object zu klassenvariablen machen, da sie im using-constrakt geschlossen wird.
        }

        /// <summary>
        /// Closes the private connection only when the object is finalized.
        /// </summary>
        ~EventArtenBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        public List<EventArtenStruct> getArten()
        {
            List<EventArtenStruct> arten = new List<EventArtenStruct>();
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0} where status={1}", TABLENAME, Constants.STATUS_GUELTIG)));
            if (fdh.check())
            {
                do
                {
                    arten.Add(get(fdh));
                }
                while (fdh.next());
            }
            return arten;
        }

        /// <summary>
        /// Only lastchange and lastchangeuserid fall back to DateTime.MinValue and 0 on null or
        /// DBNull; a DBNull in id, bezeichnung or status makes the cast throw InvalidCastException.
        /// </summary>
        private EventArtenStruct get(FormDataHandler fdh)
        {
            return new EventArtenStruct()
            {
                Id = (Int32)fdh.get("id"),
                Bezeichnung = (String)fdh.get("bezeichnung"),
                Lastchange = fdh.get("lastchange") != null && fdh.get("lastchange") != System.DBNull.Value ? (DateTime)fdh.get("lastchange") : DateTime.MinValue,
                LastchangeUserId = fdh.get("lastchangeuserid") != null && fdh.get("lastchangeuserid") != System.DBNull.Value ? (Int32)fdh.get("lastchangeuserid") : 0,
                Status = (Int32)fdh.get("status")
            };

        }
        /// <summary>
        /// liefert bestimmte Event-Art
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public EventArtenStruct getEventart(Int32 id)
        {
            EventArtenStruct data = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (fdh.check())
            {
                data = get(fdh);
            }
            return data;
        }

        /// <summary>
        /// Soft delete that sets status to STATUS_GELOESCHT, {0} being the id and {1} the status,
        /// so getArten skips the row afterwards while getEventart still returns it.
        /// </summary>
        public bool delete(Int32 id)
        {
            return m_db.execute(String.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
        }

        public bool save(EventArtenStruct newdata)
        {
            return save(newdata, 0);
        }

        /// <summary>
        /// The four names and the dbf indexes are paired by position. A positive id with no
        /// matching row falls through to an insert, and newdata.Id receives the generated key only
        /// when that insert succeeds.
        /// </summary>
        public bool save(EventArtenStruct newdata, Int32 id)
        {
            bool ret = false;

            dbfield[] dbf = null;
            EventArtenStruct data = null;
            if (id > 0)
            {
                data = getEventart(id);
            }
            if (data != null)
            {
                keytype[] keyfield = Util.getKeyField("id", id);

                dbf = Util.getDbFields(4, new String[] { "bezeichnung", "status", "lastchange", "lastchangeuserid" });
                dbf[0].setValue(newdata.Bezeichnung);
                dbf[1].setValue(newdata.Status);
                dbf[2].setValue(newdata.Lastchange);
                dbf[3].setValue(newdata.LastchangeUserId);

                ret = m_db.update(TABLENAME, dbf, keyfield);
            }
            else
            {
                dbf = Util.getDbFields(4, new String[] { "bezeichnung", "status", "lastchange", "lastchangeuserid" });
                dbf[0].setValue(newdata.Bezeichnung);
                dbf[1].setValue(newdata.Status);
                dbf[2].setValue(newdata.Lastchange);
                dbf[3].setValue(newdata.LastchangeUserId);

                ret = m_db.save(TABLENAME, dbf);
                if (ret)
                {
                    newdata.Id = m_db.getLastInsertedid();
                }
            }
            return ret;
        }

        public string getLastError()
        {
            return m_db.getLastError();
        }

    }
}
