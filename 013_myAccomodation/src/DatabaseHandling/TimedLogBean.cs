/*
 * Uses the timedLog table as a per-id lock with a timeout: getAccess succeeds when it can insert a
 * row for the id, or when the existing row is older than maxtime seconds and can be replaced.
 * TimedLogStruct mirrors the row layout, and removeEntry frees an id explicitly.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using myAccomodation;

namespace DatabaseHandling
{
    public class TimedLogStruct
    {
        public int id { get; set; }
        public string ip { get; set; }
        /// <summary>
        /// A new instance takes the current local time as lastchange.
        /// </summary>
        public DateTime lastchange { get; set; } = DateTime.Now;
        public int lastchangeuserid { get; set; }
    };

    public class TimedLogBean
    {
        private database m_db;
        private string TABLENAME = "timedLog";

        public TimedLogBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~TimedLogBean()
        {
            if (m_db != null)
                m_db.Close();
        }

        private static string escapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public bool getAccess(int id, string ip, int userid, int maxtime)
        {
            bool result = false;
            // Values go in by position as id, ip, time and userid, so the table's column order
            // must match; DateTime.Now is written as text in the current culture's format, and a
            // failed insert is treated as the id being held.
            if (m_db.execute(string.Format("insert into {0} values ({1},'{2}','{3}',{4})", TABLENAME,id,escapeSql(ip),DateTime.Now,userid)))
            {
                result = true;
            }
            else
            {
                DateTime entrytime = getEntryTime(id);
                // Example with maxtime 60: a row written 90 seconds ago is removed and replaced,
                // while one written 30 seconds ago makes the call return false.
                if (DateTime.Now.Subtract(entrytime).TotalSeconds>maxtime)
                {
                    if (removeEntry(id))
                    {
                        // Re-inserts only after getEntryTime confirms no row is left, since it
                        // returns Util.getMinDate() when the query finds nothing.
                        if (getEntryTime(id) == Util.getMinDate())
                        {
                            if (m_db.execute(string.Format("insert into {0} values ({1},'{2}','{3}',{4})", TABLENAME, id, escapeSql(ip), DateTime.Now, userid)))
                            {
                                result = true;
                            }
                        }
                    }
                }
            }
            return result;
        }

        private DateTime getEntryTime(int id)
        {
            DateTime entrytime = Util.getMinDate();
            DataTableReader dtr = m_db.dtrSelectSQL("select lastchange from " + TABLENAME + " where id = " + id.ToString());
            FormDataHandler fdh = new FormDataHandler(dtr);
            if (fdh.check())
            {
                entrytime = (DateTime)fdh.get("lastchange");
            }
            return entrytime;
        }

        public bool removeEntry(int id)
        {
            return m_db.execute(string.Format("delete from {0} where id={1}", TABLENAME, id));
        }
    }
}
