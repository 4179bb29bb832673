/*
 * Keeps one status and timestamp row per ip and key in the dirtyVals table, and lets callers set,
 * test and clear that status. DirtyValsStruct holds one row. DirtyValsBean reads rows through
 * FormDataHandler over database.dtrSelectSQL and writes through database.execute, update and save.
 * The static setDirty marks a key for every ip in one statement, while setClean, isDirty and get
 * work on a single ip and key. A key marked once therefore stays dirty for each ip until that ip
 * clears its own row. init resets an ip to a single clean row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace myAccomodation
{
    /// <summary>
    /// One dirtyVals row. Until a setter runs, ip and schluessel are empty strings, status is 0 and
    /// lastchange is DateTime.MinValue.
    /// </summary>
    public class DirtyValsStruct
    {
        string ip = "";
        string schluessel = "";
        int status;
        DateTime lastchange = DateTime.MinValue;

        public DirtyValsStruct()
        {

        }

        public string IP
        {
            set { ip = value;  }
            get { return ip; }
        }
        public string Schluessel
        {
            set { schluessel = value; }
            get { return schluessel; }
        }
        public int Status
        {
            set { status = value; }
            get { return status; }
        }
        public DateTime Lastchange
        {
            set { lastchange = value; }
            get { return lastchange; }
        }
    }

    public class DirtyValsBean
    {
        private database m_db;
        string TABLENAME = "dirtyVals";

        public DirtyValsBean(database db)
        {
            m_db = db;
        }

        /// <summary>
        /// Doubles each single quote so the value stays one SQL string literal, e.g. O'Neil becomes
        /// O''Neil; null becomes an empty string.
        /// </summary>
        private static string sqlText(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Reads the row for ip and key, or returns null when none matches. The loop replaces dvs
        /// on each row, so if several rows match, the last one read is returned. The casts require
        /// text ip and schluessel, an int status and a datetime lastchange.
        /// </summary>
        public static DirtyValsStruct get(database db, string sIP, string sSchluessel )
        {
            DirtyValsStruct dvs = null;

            FormDataHandler fdh = new FormDataHandler(db.dtrSelectSQL(String.Format("select * from {0} where ip='{1}' and schluessel='{2}'", "dirtyVals", sqlText(sIP), sqlText(sSchluessel) )));
            if (fdh.check())
            {
                do
                {
                    dvs = new DirtyValsStruct();

                    dvs.IP = (string)fdh.get("ip");
                    dvs.Schluessel = (string)fdh.get("schluessel");
                    dvs.Status = (int)fdh.get("status");
                    dvs.Lastchange = (DateTime)fdh.get("lastchange");
                }
                while (fdh.next());
            }
            return dvs;
        }
        /// <summary>
        /// Same lookup as get, but through this bean's database; save uses it to choose between
        /// update and insert.
        /// </summary>
        public DirtyValsStruct get2(string sIP, string sSchluessel )
        {
            DirtyValsStruct dvs = null;

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0} where ip='{1}' and schluessel='{2}'", TABLENAME, sqlText(sIP), sqlText(sSchluessel))));
            if (fdh.check())
            {
                do
                {
                    dvs = new DirtyValsStruct();

                    dvs.IP = (string)fdh.get("ip");
                    dvs.Schluessel = (string)fdh.get("schluessel");
                    dvs.Status = (int)fdh.get("status");
                    dvs.Lastchange = (DateTime)fdh.get("lastchange");
                }
                while (fdh.next());
            }
            return dvs;
        }

        /// <summary>
        /// Collects every row of the ip in read order; the list is empty, never null, when no row
        /// matches or the query yields no reader.
        /// </summary>
        public List<DirtyValsStruct> getList(string sIP)
        {
            List<DirtyValsStruct> dvList = new List<DirtyValsStruct>();

            DirtyValsStruct dvs = null;

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0} where ip='{1}'", TABLENAME, sqlText(sIP))));
            if (fdh.check())
            {
                do
                {
                    dvs = new DirtyValsStruct();

                    dvs.IP = (string)fdh.get("ip");
                    dvs.Schluessel = (string)fdh.get("schluessel");
                    dvs.Status = (int)fdh.get("status");
                    dvs.Lastchange = (DateTime)fdh.get("lastchange");

                    dvList.Add(dvs);
                }
                while (fdh.next());
            }
            return dvList;
        }

        public bool delete(string sIP, String sSchluessel)
        {
            return m_db.execute(string.Format("delete from {0} where ip='{1}' and schluessel='{2}'",TABLENAME,sqlText(sIP),sqlText(sSchluessel)));
        }
        /// <summary>
        /// Removes every key of the ip; init depends on this to start from nothing.
        /// </summary>
        public bool deleteAll(string sIP)
        {
            return m_db.execute(string.Format("delete from {0} where ip='{1}'", TABLENAME, sqlText(sIP)));
        }

        /// <summary>
        /// Marks the key for every ip and stamps lastchange with the current date and long time as
        /// text in the current culture's format. Rows are only updated, never created, so a key
        /// without rows stays unmarked. execute still returns true then, because zero affected rows
        /// is not -1.
        /// </summary>
        public static bool setDirty(database db, string sSchluessel)
        {
            return db.execute(string.Format("update {0} set status={1},lastchange='{3} {4}' where schluessel='{2}'", "dirtyVals", Constants.DIRTYVAL_DIRTY, sqlText(sSchluessel), DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString()));
        }
        /// <summary>
        /// Unlike setDirty, this touches only the given ip's row for the key; the same timestamp
        /// and missing-row rules apply.
        /// </summary>
        public static bool setClean(database db, string sIP, string sSchluessel)
        {
            return db.execute(string.Format("update {0} set status={1},lastchange='{4} {5}' where ip='{2}' and schluessel='{3}'", "dirtyVals", Constants.DIRTYVAL_CLEAN, sqlText(sIP), sqlText(sSchluessel), DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString()));
        }

        /// <summary>
        /// A missing row counts as clean. Any status other than DIRTYVAL_CLEAN counts as dirty, not
        /// only DIRTYVAL_DIRTY.
        /// </summary>
        public static bool isDirty(database db, string sIP, string sSchluessel)
        {
            bool bRet = false;
            DirtyValsStruct dvs = DirtyValsBean.get(db, sIP, sSchluessel);
            if (dvs != null)
            {
                bRet = dvs.Status != Constants.DIRTYVAL_CLEAN;
            }
            return bRet;
        }

        /// <summary>
        /// Deletes every key of the ip, then inserts one clean row for DIRTYVAL_KEY_TERMINPLAN
        /// stamped with the current time. The results of both calls are not passed back to the
        /// caller.
        /// </summary>
        public void init(string sIP)
        {
            deleteAll(sIP);

            DirtyValsStruct newdata = new DirtyValsStruct();

            newdata.IP = sIP;
            newdata.Lastchange = DateTime.Now;
            newdata.Schluessel = Constants.DIRTYVAL_KEY_TERMINPLAN;
            newdata.Status = Constants.DIRTYVAL_CLEAN;

            save(newdata);
        }

        /// <summary>
        /// Updates the row keyed by ip and schluessel when get2 finds one, otherwise inserts; both
        /// branches write all four columns. Returns the database call's result, with any message
        /// available from getLastError.
        /// </summary>
        public bool save(DirtyValsStruct newdata)
        {
            bool ok = false;

            dbfield[] fields = null;
            if (get2(newdata.IP, newdata.Schluessel) != null)
            {
                keytype[] keys = null;
                keys = new keytype[] { new keytype("ip", newdata.IP), new keytype("schluessel", newdata.Schluessel) };

                fields = Util.getDbFields(4, new string[] { "ip", "schluessel", "status", "lastchange" }, null);

                fields[0].setValue(newdata.IP);
                fields[1].setValue(newdata.Schluessel);
                fields[2].setValue(newdata.Status);
                fields[3].setValue(newdata.Lastchange);

                ok = m_db.update(TABLENAME, fields, keys);
            }
            else
            {
                fields = Util.getDbFields(4, new string[] { "ip", "schluessel", "status", "lastchange" }, null);

                fields[0].setValue(newdata.IP);
                fields[1].setValue(newdata.Schluessel);
                fields[2].setValue(newdata.Status);
                fields[3].setValue(newdata.Lastchange);

                ok = m_db.save(TABLENAME, fields);
            }

            return ok;
        }

        public string getLastError()
        {
            return m_db.getLastError();
        }

    }
}
