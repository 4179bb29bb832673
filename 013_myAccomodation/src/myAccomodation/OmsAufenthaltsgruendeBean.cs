/*
 * Keeps the omsAufenthaltsgruende entries, labelled values with a status that each belong to a
 * mandant. Reading goes through getList, which returns the Constants.STATUS_GUELTIG entries, and
 * getAufenthaltsgrund, which fetches one entry by id and mandant. Deleting only sets the status to
 * Constants.STATUS_GELOESCHT, for one id or for a whole mandant. save asks getAufenthaltsgrund
 * whether the entry exists and then updates or inserts. Missing lastchange values become
 * DateTime.MinValue and missing lastchangeuserid values become 0.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net.NetworkInformation;

namespace myAccomodation
{
    /// <summary>
    /// One row of the table; values default to 0, an empty string or DateTime.MinValue.
    /// </summary>
    public class OmsAufenthaltsgruendeStruct
    {
        private int id = 0;
        private int status = 0;
        private string bezeichnung = "";
        private DateTime lastchange = DateTime.MinValue;
        private int lastchangeuserid = 0;
        private int mandantid = 0;

        public OmsAufenthaltsgruendeStruct()
        {
        }
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public string Bezeichnung
        {
            get { return bezeichnung; }
            set { bezeichnung = value; }
        }
        public int Status
        {
            get { return status; }
            set { status = value; }
        }
        public DateTime Lastchange
        {
            get { return lastchange; }
            set { lastchange = value; }
        }
        public int LastchangeUserId
        {
            get { return lastchangeuserid; }
            set { lastchangeuserid = value; }
        }
        public int MandantId
        {
            get { return mandantid; }
            set { mandantid = value; }
        }
    }
    /// <summary>
    /// Holds a private database instance made from the caller's connection string and closes it in
    /// the finalizer.
    /// </summary>
    public class OmsAufenthaltsgruendeBean
    {
        private database m_db;
        private string TABLENAME = "omsAufenthaltsgruende";

        /// <summary>
        /// Nothing but the connection string is taken from db.
        /// </summary>
        public OmsAufenthaltsgruendeBean(database db)
        {
            this.m_db = new database(db.getConnectionString());
        }
        ~OmsAufenthaltsgruendeBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        /// <summary>
        /// Collects the valid entries into a new list; no match gives an empty list.
        /// </summary>
        public List<OmsAufenthaltsgruendeStruct> getList()
        {
            List<OmsAufenthaltsgruendeStruct> lData = new List<OmsAufenthaltsgruendeStruct>();
            OmsAufenthaltsgruendeStruct data = null;

            // No mandantid condition, so entries of every mandant appear in one list.
            FormDataHandler dha_Data = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where status={1}", TABLENAME, Constants.STATUS_GUELTIG)));
            if (dha_Data.check())
            {
                // Reads the handler's current row first and advances with next until it returns
                // false.
                do
                {
                    data = new OmsAufenthaltsgruendeStruct();
                    {
                        data.Id = (int)dha_Data.get("id");
                        data.Bezeichnung = (string)dha_Data.get("bezeichnung");
                        data.Status = (int)dha_Data.get("status");
                        // A null or DBNull lastchange or lastchangeuserid falls back to
                        // DateTime.MinValue or 0; id, bezeichnung, status and mandantid are cast
                        // without such a check.
                        data.Lastchange = dha_Data.get("lastchange") != null && dha_Data.get("lastchange") != DBNull.Value ? (DateTime)dha_Data.get("lastchange") : DateTime.MinValue;
                        data.LastchangeUserId = dha_Data.get("lastchangeuserid") != null && dha_Data.get("lastchangeuserid") != DBNull.Value ? (int)dha_Data.get("lastchangeuserid") : 0;
                        data.MandantId = (int)dha_Data.get("mandantid");
                    }

                    // Each row gets its own struct, so the list holds independent objects.
                    lData.Add(data);
                } while (dha_Data.next());
            }

            return lData;
        }

        /// <summary>
        /// Looks up one entry by id and mandant with no status condition, so deleted entries are
        /// found too; returns null on a miss.
        /// </summary>
        public OmsAufenthaltsgruendeStruct getAufenthaltsgrund(int id, int mandantid)
        {
            OmsAufenthaltsgruendeStruct data = null;
            FormDataHandler dha_Data = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id + " and mandantid = " + mandantid));
            if (dha_Data.check())
            {
                data = new OmsAufenthaltsgruendeStruct();
                {
                    data.Id = (int)dha_Data.get("id");
                    data.Bezeichnung = (string)dha_Data.get("bezeichnung");
                    data.Status = (int)dha_Data.get("status");
                    data.Lastchange = dha_Data.get("lastchange") != null && dha_Data.get("lastchange") != DBNull.Value ? (DateTime)dha_Data.get("lastchange") : DateTime.MinValue;
                    data.LastchangeUserId = dha_Data.get("lastchangeuserid") != null && dha_Data.get("lastchangeuserid") != DBNull.Value ? (int)dha_Data.get("lastchangeuserid") : 0;
                    data.MandantId = (int)dha_Data.get("mandantid");
                }

            }

            return data;
        }

        /// <summary>
        /// Soft delete by id only, across mandants; the row stays in the table with the deleted
        /// status.
        /// </summary>
        public bool delete(int id)
        {
            // {0} takes the id and {1} the status, the opposite order to markAllAsDeleted.
            return m_db.execute(string.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
        }
        /// <summary>
        /// Marks all entries of the mandant as deleted in one statement.
        /// </summary>
        public bool markAllAsDeleted(int mandantid)
        {
            return m_db.execute(string.Format("update " + TABLENAME + " set status={0} where mandantid = {1}", Constants.STATUS_GELOESCHT, mandantid));
        }
        public bool save(OmsAufenthaltsgruendeStruct newdata)
        {
            // Looks up newdata.Id. A stored entry with that id for that
            // mandant is updated; otherwise a row is inserted.
            return save(newdata, newdata.Id, newdata.MandantId);
        }
        /// <summary>
        /// Chooses update when getAufenthaltsgrund returns an entry for id and mandantid, insert
        /// otherwise; the result is the success flag of that call.
        /// </summary>
        public bool save(OmsAufenthaltsgruendeStruct newdata, int id, int mandantid)
        {
            bool ret = false;
            dbfield[] dbf_new = null;

            // prüfen ob Objekt bereits besteht
            OmsAufenthaltsgruendeStruct old_data = null;
            // With a negative id no lookup happens and the entry is always inserted.
            if (id >= 0)
            {
                old_data = getAufenthaltsgrund(id, mandantid);
            }
            // A deleted entry counts as existing, so it is updated and can be made valid again by
            // newdata.Status.
            if (old_data != null)
            {
                // Only id keys the update, not mandantid.
                keytype[] ktUpd = Util.getKeyField("id", id);

                string[] fields = { "bezeichnung", "status", "lastchange", "lastchangeuserid", "mandantid" };
                dbf_new = Util.getDbFields(5, fields);

                dbf_new[0].setValue(newdata.Bezeichnung);
                dbf_new[1].setValue(newdata.Status);
                dbf_new[2].setValue(newdata.Lastchange);
                dbf_new[3].setValue(newdata.LastchangeUserId);
                // The stored mandant is newdata.MandantId, which replaces the row's mandant if it
                // differs from the parameter.
                dbf_new[4].setValue(newdata.MandantId);

                ret = m_db.update(TABLENAME, dbf_new, ktUpd);
            }
            // insert
            else
            {
                // Unlike the update list, id is included, so the caller supplies it.
                string[] fields = { "id", "bezeichnung", "status", "lastchange", "lastchangeuserid", "mandantid" };
                dbf_new = Util.getDbFields(6, fields);

                // Writes newdata.Id rather than the id parameter; via save(newdata) they are the
                // same value.
                dbf_new[0].setValue(newdata.Id);
                dbf_new[1].setValue(newdata.Bezeichnung);
                dbf_new[2].setValue(newdata.Status);
                dbf_new[3].setValue(newdata.Lastchange);
                dbf_new[4].setValue(newdata.LastchangeUserId);
                dbf_new[5].setValue(newdata.MandantId);

                ret = m_db.save(TABLENAME, dbf_new);

            }

            return ret;
        }
        /// <summary>
        /// Gives the last error of this bean's own database instance.
        /// </summary>
        public string getLastError() { return m_db.getLastError(); }
    }
}
