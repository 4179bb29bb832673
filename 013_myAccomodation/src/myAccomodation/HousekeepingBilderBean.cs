/*
 * Stores images for housekeeping records in the housekeepingBilder table. Each row holds a
 * vorgangart string and a vorgangid, the image bytes, a status and a change stamp. The bean opens
 * its own connection from the caller's connection string and closes it in its finalizer. Reads map
 * rows through getFDH, while save only inserts, using a parameterized insert, and writes the new
 * id back into the struct.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace myAccomodation
{
    public class HousekeepingBilderStruct
    {
        public int Id { get; set; } = 0;
        public string Vorgangart { get; set; } = "";
        public int VorgangId { get; set; } = 0;
        /// <summary>
        /// Holds the raw image bytes and stays null until set.
        /// </summary>
        public byte[] Bild { get; set; } = null;
        public int Status { get; set; } = 0;
        public DateTime LastChange { get; set; } = Util.getMinDate();
        public int LastChangeUserId { get; set; } = 0;
    }

    public class HousekeepingBilderBean
    {
        private database m_db;
        private string TABLENAME = "housekeepingBilder";

        public HousekeepingBilderBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~HousekeepingBilderBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        private HousekeepingBilderStruct getFDH(FormDataHandler fdh)
        {
            HousekeepingBilderStruct s = new HousekeepingBilderStruct();

            s.Id = (int)fdh.get("id");
            s.Vorgangart = (string)fdh.get("vorgangart");
            s.VorgangId = (int)fdh.get("vorgangid");
            s.Bild = (byte[])fdh.get("bild");
            s.Status = (int)fdh.get("status");
            s.LastChange = (DateTime)fdh.get("lastchange");
            s.LastChangeUserId = (int)fdh.get("lastchangeuserid");

            return s;
        }

        /// <summary>
        /// Returns every row ordered by id; since the query has no where clause, soft-deleted rows
        /// are included.
        /// </summary>
        public List<HousekeepingBilderStruct> getList()
        {
            List<HousekeepingBilderStruct> ll = new List<HousekeepingBilderStruct>();

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format(
                "select * from {0} order by id", TABLENAME, Constants.STATUS_GUELTIG)));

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

        public HousekeepingBilderStruct get(int id)
        {
            HousekeepingBilderStruct s = null;

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));

            if (fdh.check())
            {
                s = getFDH(fdh);
            }

            return s;
        }

        /// <summary>
        /// Performs a soft delete; the row keeps its bytes and still appears in getList and get.
        /// </summary>
        public bool delete(int id)
        {
            return m_db.execute(string.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
        }

        public bool save(HousekeepingBilderStruct newdata)
        {
            bool bret = false;
            dbfield[] fields = null;
            HousekeepingBilderStruct old = null;

            // The method writes only when get finds no row for newdata.Id; if a row exists,
            // nothing is written and false is returned. After a successful insert newdata.Id holds
            // the new id, so saving the same struct again finds the row and does nothing.
            old = get(newdata.Id);

            if (old == null)
            {
                fields = Util.getDbFields(6, new string[] { "vorgangart", "vorgangid", "bild", "status", "lastchange", "lastchangeuserid" });

                fields[0].setValue(newdata.Vorgangart);
                fields[1].setValue(newdata.VorgangId);
                fields[2].setValue(newdata.Bild);
                fields[3].setValue(newdata.Status);
                fields[4].setValue(newdata.LastChange);
                fields[5].setValue(newdata.LastChangeUserId);

                // Each parameter gets an explicit SQL type, index for index with the values above,
                // and VarBinary carries the byte array.
                fields[0].setType(System.Data.SqlDbType.VarChar);
                fields[1].setType(System.Data.SqlDbType.Int);
                fields[2].setType(System.Data.SqlDbType.VarBinary);
                fields[3].setType(System.Data.SqlDbType.Int);
                fields[4].setType(System.Data.SqlDbType.DateTime);
                fields[5].setType(System.Data.SqlDbType.Int);

                bret = m_db.insertWithParameters(TABLENAME, fields);

                // The id is read back only after a successful insert; on failure newdata.Id keeps
                // its previous value.
                if (bret == true)
                {
                    newdata.Id = m_db.getLastInsertedid();
                }
            }

            return bret;
        }

        public string getLastError()
        {
            return m_db.getLastError();
        }
    }
}
