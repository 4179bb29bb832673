/*
 * Maps rows of the housekeeping table to HousekeepingStruct and back. Each row is tied to a tag
 * and to a buchungid, belegungid and leid, and holds gastinfo, a mobilerfasst flag, a
 * reinigunguserid with start and end times, a note, a status and a change stamp. The bean opens
 * its own connection from the caller's connection string and closes it in its finalizer. All reads
 * go through getFDH, delete only changes status, and save calls get first to choose between update
 * and insert.
 */
using System;
using System.Collections.Generic;

namespace myAccomodation
{
    /// <summary>
    /// Numbers start at 0, strings empty and dates at Util.getMinDate(), so a fresh struct has Id 0
    /// when handed to save.
    /// </summary>
    public class HousekeepingStruct
    {
        public int Id { get; set; } = 0;
        public DateTime Tag { get; set; } = Util.getMinDate();
        public int BuchungId { get; set; } = 0;
        public int BelegungId { get; set; } = 0;
        public int LeId { get; set; } = 0;
        public string Gastinfo { get; set; } = "";
        public int MobilErfasst { get; set; } = 0;
        public int ReinigunguserId { get; set; } = 0;
        public DateTime ReinigungStart { get; set; } = Util.getMinDate();
        public DateTime ReinigungEnde { get; set; } = Util.getMinDate();
        public string Notiz { get; set; } = "";
        public int Status { get; set; } = 0;
        public DateTime LastChange { get; set; } = Util.getMinDate();
        public int LastChangeUserId { get; set; } = 0;
    }

    public class HousekeepingBean
    {
        private database m_db;
        private string TABLENAME = "housekeeping";

        public HousekeepingBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~HousekeepingBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        /// <summary>
        /// Unlike HistorieBean.getFDH, this method has no null handling; every column, including
        /// the four DateTime ones, is cast directly to its property type.
        /// </summary>
        private HousekeepingStruct getFDH(FormDataHandler fdh)
        {
            HousekeepingStruct s = new HousekeepingStruct();

            s.Id = (int)fdh.get("id");
            s.Tag = (DateTime)fdh.get("tag");
            s.BuchungId = (int)fdh.get("buchungid");
            s.BelegungId = (int)fdh.get("belegungid");
            s.LeId = (int)fdh.get("leid");
            s.Gastinfo = (string)fdh.get("gastinfo");
            s.MobilErfasst = (int)fdh.get("mobilerfasst");
            s.ReinigunguserId = (int)fdh.get("reinigunguserid");
            s.ReinigungStart = (DateTime)fdh.get("reinigungstart");
            s.ReinigungEnde = (DateTime)fdh.get("reinigungende");
            s.Notiz = (string)fdh.get("notiz");
            s.Status = (int)fdh.get("status");
            s.LastChange = (DateTime)fdh.get("lastchange");
            s.LastChangeUserId = (int)fdh.get("lastchangeuserid");

            return s;
        }

        /// <summary>
        /// Returns only rows with status Constants.STATUS_GUELTIG, ordered by id, so soft-deleted
        /// rows drop out.
        /// </summary>
        public List<HousekeepingStruct> getList()
        {
            List<HousekeepingStruct> ll = new List<HousekeepingStruct>();

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format(
                "select * from {0} where status={1} order by id", TABLENAME, Constants.STATUS_GUELTIG)));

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
        /// Has no status filter, so soft-deleted rows are found too; returns null when no row has
        /// this id.
        /// </summary>
        public HousekeepingStruct get(int id)
        {
            HousekeepingStruct s = null;

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));

            if (fdh.check())
            {
                s = getFDH(fdh);
            }

            return s;
        }

        /// <summary>
        /// Finds the row for one belegungid on one day. tag goes into the SQL as its
        /// ToShortDateString text, so its time of day plays no part. When several rows match, the
        /// row fdh is first positioned on is returned.
        /// </summary>
        public HousekeepingStruct get(int belegungid, DateTime tag)
        {
            HousekeepingStruct s = null;

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where belegungid = " + belegungid.ToString() + " and tag = '" + tag.ToShortDateString() + "'"));

            if (fdh.check())
            {
                s = getFDH(fdh);
            }

            return s;
        }

        /// <summary>
        /// Performs a soft delete by setting the status to Constants.STATUS_GELOESCHT, which
        /// removes the row from getList but not from get.
        /// </summary>
        public bool delete(int id)
        {
            return m_db.execute(string.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
        }

        /// <summary>
        /// Existence is checked by Id, and the update is keyed by Id as well.
        /// </summary>
        public bool save(HousekeepingStruct newdata)
        {
            bool bret = false;
            dbfield[] fields = null;
            HousekeepingStruct old = null;

            // A struct whose Id matches no row is inserted. Because the id column is not written
            // and newdata.Id is not refreshed afterwards, the struct keeps its old Id after the
            // insert.
            old = get(newdata.Id);

            if (old != null)  //gefunden, also Update
            {
                // The key name and key value arrays are parallel and have length 1; the value is
                // the Id as text.
                keytype[] keys = Util.getKeyFields(1, new string[] { "id" }, new string[] { newdata.Id.ToString() });

                // These thirteen columns must follow the same order as the setValue indexes, and
                // id is not among them.
                fields = Util.getDbFields(13, new string[] { "tag", "buchungid", "belegungid", "leid", "gastinfo", "mobilerfasst", "reinigunguserid", "reinigungstart", "reinigungende", "notiz", "status", "lastchange", "lastchangeuserid" });

                fields[0].setValue(newdata.Tag);
                fields[1].setValue(newdata.BuchungId);
                fields[2].setValue(newdata.BelegungId);
                fields[3].setValue(newdata.LeId);
                fields[4].setValue(newdata.Gastinfo);
                fields[5].setValue(newdata.MobilErfasst);
                fields[6].setValue(newdata.ReinigunguserId);
                fields[7].setValue(newdata.ReinigungStart);
                fields[8].setValue(newdata.ReinigungEnde);
                fields[9].setValue(newdata.Notiz);
                fields[10].setValue(newdata.Status);
                fields[11].setValue(newdata.LastChange);
                fields[12].setValue(newdata.LastChangeUserId);

                bret = m_db.update(TABLENAME, fields, keys);
            }
            else
            {
                // The insert uses the same thirteen columns and index order as the update branch,
                // so both lists must change together.
                fields = Util.getDbFields(13, new string[] { "tag", "buchungid", "belegungid", "leid", "gastinfo", "mobilerfasst", "reinigunguserid", "reinigungstart", "reinigungende", "notiz", "status", "lastchange", "lastchangeuserid" });

                fields[0].setValue(newdata.Tag);
                fields[1].setValue(newdata.BuchungId);
                fields[2].setValue(newdata.BelegungId);
                fields[3].setValue(newdata.LeId);
                fields[4].setValue(newdata.Gastinfo);
                fields[5].setValue(newdata.MobilErfasst);
                fields[6].setValue(newdata.ReinigunguserId);
                fields[7].setValue(newdata.ReinigungStart);
                fields[8].setValue(newdata.ReinigungEnde);
                fields[9].setValue(newdata.Notiz);
                fields[10].setValue(newdata.Status);
                fields[11].setValue(newdata.LastChange);
                fields[12].setValue(newdata.LastChangeUserId);

                bret = m_db.save(TABLENAME, fields);
            }

            return bret;
        }

        public string getLastError()
        {
            return m_db.getLastError();
        }
    }
}
