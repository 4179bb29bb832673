/*
 * Keeps otaCompleteTransfer rows, each tying a mandant and external system to a weekday number, a
 * time string and a status, and reads, saves and deletes them by id. get and getList both map rows
 * through getFDH. save calls get first to choose between update and insert and, after a successful
 * insert, writes the new id back into the struct. Unlike the other beans, it works on the caller's
 * connection.
 */
using System;
using System.Collections.Generic;

namespace myAccomodation
{

    /// <summary>
    /// One row; with Id 0, save normally finds no stored row and inserts, then fills Id.
    /// </summary>
    public class OtaCompleteTransferStruct
    {
        private int id = 0;
        private int mandantid = 0;
        private String extSystem = "";
        /// <summary>
        /// Wochentag and Uhrzeit are stored as given, an int and a string; nothing here checks
        /// their range or format.
        /// </summary>
        private int wochentag = 0;
        private String uhrzeit = "";
        private int status = 0;
        private DateTime lastchange = DateTime.MinValue;
        private int lastchangeuserid = 0;

        public OtaCompleteTransferStruct()
        {
        }

        public int Id { get => id; set => id = value; }
        public int MandantId { get => mandantid; set => mandantid = value; }
        public String ExtSystem { get => extSystem; set => extSystem = value; }
        public int Wochentag { get => wochentag; set => wochentag = value; }
        public String Uhrzeit { get => uhrzeit; set => uhrzeit = value; }
        public int Status { get => status; set => status = value; }
        public DateTime Lastchange { get => lastchange; set => lastchange = value; }
        public int Lastchangeuserid { get => lastchangeuserid; set => lastchangeuserid = value; }
    }

    /// <summary>
    /// Each instance uses the caller's database object. That object belongs to the caller and is
    /// closed by the caller.
    /// </summary>
    public class OtaCompleteTransferBean
    {
        /// <summary>
        /// The caller's object is used directly, and there is no finalizer, so nothing in this
        /// class closes it.
        /// </summary>
        database m_db;
        private String TABLENAME = "otaCompleteTransfer";

        public OtaCompleteTransferBean(database db)
        {
            m_db = db;
        }

        /// <summary>
        /// Doubles single quotes for the extSystem literal in getList; null stays null.
        /// </summary>
        private static String escapeSql(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// gibt den Datensatz zur Id zurück
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public OtaCompleteTransferStruct get(int id)
        {
            OtaCompleteTransferStruct ret = null;
            // The int id goes into the SQL unquoted; null is returned when no row has it.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (fdh.check())
            {
                ret = getFDH(fdh);
            }
            return ret;
        }

        /// <summary>
        /// Maps the reader's current row without moving it.
        /// </summary>
        private OtaCompleteTransferStruct getFDH(FormDataHandler fdh)
        {
            return new OtaCompleteTransferStruct()
            {
                Id = (int)fdh.get("id"),
                MandantId = (int)fdh.get("mandantid"),
                ExtSystem = ((string)fdh.get("extSystem")),
                Wochentag = (int)fdh.get("wochentag"),
                Uhrzeit = (string)fdh.get("uhrzeit"),
                Status = (int)fdh.get("status"),
                Lastchange = (DateTime)fdh.get("lastchange"),
                Lastchangeuserid = (int)fdh.get("lastchangeuserid")
            };
        }

        /// <summary>
        /// gibt alle Datensätze eines externen Systems zurück
        /// </summary>
        /// <param name="extSystem"></param>
        /// <returns></returns>
        public List<OtaCompleteTransferStruct> getList(String extSystem)
        {
            List<OtaCompleteTransferStruct> ret = new List<OtaCompleteTransferStruct>();

            // Empty list when the system has no rows; with no order by, rows come in whatever
            // order the database returns.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from " + TABLENAME + " where extSystem = '{0}'", escapeSql(extSystem))));
            if (fdh.check())
            {
                do
                {
                    ret.Add(getFDH(fdh));
                } while (fdh.next());
            }
            return ret;
        }

        /// <summary>
        /// Datensatz speichern
        /// </summary>
        /// <param name="newdata"></param>
        /// <returns></returns>
        public bool save(OtaCompleteTransferStruct newdata)
        {
            bool bRet = false;
            dbfield[] fields = null;

            // An Id with no row, including 0, leads to an insert, and the stored row then gets the
            // database's id rather than the one in newdata.
            if (this.get(newdata.Id) != null)
            {
                keytype[] key = Util.getKeyField("id", newdata.Id);
                fields = Util.getDbFields(7, new string[] { "mandantid", "extSystem", "wochentag", "uhrzeit", "status", "lastchange", "lastchangeuserid" }, null);
                fields[0].setValue(newdata.MandantId);
                fields[1].setValue(newdata.ExtSystem);
                fields[2].setValue(newdata.Wochentag);
                fields[3].setValue(newdata.Uhrzeit);
                fields[4].setValue(newdata.Status);
                fields[5].setValue(newdata.Lastchange);
                fields[6].setValue(newdata.Lastchangeuserid);
                bRet = m_db.update(TABLENAME, fields, key);

            }
            else
            {
                fields = Util.getDbFields(7, new string[] { "mandantid", "extSystem", "wochentag", "uhrzeit", "status", "lastchange", "lastchangeuserid" }, null);
                fields[0].setValue(newdata.MandantId);
                fields[1].setValue(newdata.ExtSystem);
                fields[2].setValue(newdata.Wochentag);
                fields[3].setValue(newdata.Uhrzeit);
                fields[4].setValue(newdata.Status);
                fields[5].setValue(newdata.Lastchange);
                fields[6].setValue(newdata.Lastchangeuserid);
                bRet = m_db.save(TABLENAME, fields);
                // Reads the id on the same connection right after the insert, and only when the
                // insert reported success.
                if (bRet)
                    newdata.Id = m_db.getLastInsertedid();
            }

            return bRet;
        }

        /// <summary>
        /// löscht den Datensatz
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public bool delete(int Id)
        {
            // Deletes by id; the result is what deleteReal reports.
            return (m_db.deleteReal(TABLENAME, "id", Id.ToString()));
        }


    }
}
