/*
 * Reads and writes rows of the omsKlassen table as OmsKlassenStruct objects through a private
 * database object built from the caller's connection string. The reads map columns inline, turning
 * a null or DBNull lastchange into DateTime.MinValue and lastchangeuserid into 0. Lookups and
 * updates key rows by id together with mandantid, deletion only sets the status, and save chooses
 * between update and insert by calling getKlasse first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace myAccomodation
{
    public class OmsKlassenBean
    {
        private database m_db;
        private string TABLENAME = "omsKlassen";

        public OmsKlassenBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~OmsKlassenBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        /// <summary>
        /// Returns only the tenant's classes with status Constants.STATUS_GUELTIG, in database
        /// order; an empty list when none match.
        /// </summary>
        public List<OmsKlassenStruct> getList(int mandantid)
        {
            List<OmsKlassenStruct> result = new List<OmsKlassenStruct>();
            OmsKlassenStruct os = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0} where status={1} and mandantid = {2}", TABLENAME, Constants.STATUS_GUELTIG, mandantid)));
            if (fdh.check())
            {
                do
                {
                    os = new OmsKlassenStruct();
                    os.Id = (int)fdh.get("id");
                    os.MandantId = (int)fdh.get("mandantid");
                    os.Bezeichnung = (string)fdh.get("bezeichnung");
                    os.Status = (int)fdh.get("status");
                    os.Lastchange = fdh.get("lastchange") != null && fdh.get("lastchange") != DBNull.Value ? (DateTime)fdh.get("lastchange") : DateTime.MinValue;
                    os.LastchangeUserId = fdh.get("lastchangeuserid") != null && fdh.get("lastchangeuserid") != DBNull.Value ? (int)fdh.get("lastchangeuserid") : 0;
                    result.Add(os);
                } while (fdh.next());
            }
            return result;
        }

        /// <summary>
        /// Matches id and tenant together without checking status, so a class marked deleted is
        /// returned too; null when no row matches.
        /// </summary>
        public OmsKlassenStruct getKlasse(int id, int mandantid)
        {
            OmsKlassenStruct result = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id + " and mandantid = " + mandantid));
            if (fdh.check())
            {
                result = new OmsKlassenStruct();
                result.Id = (int)fdh.get("id");
                result.MandantId = (int)fdh.get("mandantid");
                result.Bezeichnung = (string)fdh.get("bezeichnung");
                result.Status = (int)fdh.get("status");
                result.Lastchange = fdh.get("lastchange") != null && fdh.get("lastchange") != DBNull.Value ? (DateTime)fdh.get("lastchange") : DateTime.MinValue;
                result.LastchangeUserId = fdh.get("lastchangeuserid") != null && fdh.get("lastchangeuserid") != DBNull.Value ? (int)fdh.get("lastchangeuserid") : 0;
            }
            return result;
        }

        /// <summary>
        /// Filters by id alone, so a row with that id is marked deleted under any tenant. {0} takes
        /// id and {1} the deleted status.
        /// </summary>
        public bool delete(int id)
        {
            return m_db.execute(String.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
        }

        /// <summary>
        /// Marks every class of the tenant as deleted whatever its current status; a later save
        /// that writes a valid Status brings a row back.
        /// </summary>
        public bool markAllAsDeleted(int mandantid)
        {
            return m_db.execute(String.Format("update " + TABLENAME + " set status={0} where mandantid = {1}", Constants.STATUS_GELOESCHT, mandantid));
        }

        public bool save(OmsKlassenStruct newdata)
        {
            // Updates the class with newdata.Id of the tenant if it exists, and otherwise inserts.
            return save(newdata, newdata.Id, newdata.MandantId);
        }

        /// <summary>
        /// The update path writes mandantid from newdata while matching on the mandantid argument,
        /// so a differing newdata.MandantId moves the row to that tenant. The insert path writes
        /// newdata.Id explicitly and reads no generated key, so the caller supplies the id.
        /// </summary>
        public bool save(OmsKlassenStruct newdata, int id, int mandantid)
        {
            bool result = false;
            dbfield[] dbFields = null;
            OmsKlassenStruct ns = null;
            if (id >= 0)
            {
                ns = getKlasse(id, mandantid);
            }
            if (ns != null)
            {
                // Key values go in as strings, so id 4 and mandantid 2 become "4" and "2".
                keytype[] keytype = Util.getKeyFields(2, new string[] { "id", "mandantid" }, new string[] { String.Format("{0}", id), String.Format("{0}", mandantid) });
                dbFields = Util.getDbFields(5, new string[] { "mandantid", "bezeichnung", "status", "lastchange", "lastchangeuserid" });
                dbFields[0].setValue(newdata.MandantId);
                dbFields[1].setValue(newdata.Bezeichnung);
                dbFields[2].setValue(newdata.Status);
                dbFields[3].setValue(newdata.Lastchange);
                dbFields[4].setValue(newdata.LastchangeUserId);
                result = m_db.update(TABLENAME, dbFields, keytype);
            }
            else
            {
                dbFields = Util.getDbFields(6, new string[] { "id", "mandantid", "bezeichnung", "status", "lastchange", "lastchangeuserid" });
                dbFields[0].setValue(newdata.Id);
                dbFields[1].setValue(newdata.MandantId);
                dbFields[2].setValue(newdata.Bezeichnung);
                dbFields[3].setValue(newdata.Status);
                dbFields[4].setValue(newdata.Lastchange);
                dbFields[5].setValue(newdata.LastchangeUserId);
                result = m_db.save(TABLENAME, dbFields);
            }
            return result;

        }


        public string getLastError()
        {
            return m_db.getLastError();
        }

    }
}
