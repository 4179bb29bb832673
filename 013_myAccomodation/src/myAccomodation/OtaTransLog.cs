/*
 * Logs transfers to an external system in two tables: one otaTransLog row per request, with hotel
 * code, count, time, result code and request and response XML, and otaTransLogDetail rows that
 * point back to it through tlid. When a new log row is saved, the id from getLastInsertedid is
 * written back into the struct, so detail structs can be built with that id through
 * OtaTransLogDetailStruct(ti). OtaTransLogBean does not write the listDetails collection; details
 * are saved one by one through OtaTransLogDetailBean.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace myAccomodation
{
    /// <summary>
    /// listDetails starts as an empty list rather than null, so callers can add to it right away.
    /// </summary>
    public class OtaTransLogStruct
    {
        public int id { get; set; }
        public string extSystem { get; set; }
        public string hotelcode { get; set; }
        public int anzmeld { get; set; }
        public DateTime at { get; set; }
        public int result { get; set; }
        public string requestxml { get; set; }
        public string resultxml { get; set; }
        public List<OtaTransLogDetailStruct> listDetails { get; set; }
        public OtaTransLogStruct()
        {
            id = 0;
            listDetails = new List<OtaTransLogDetailStruct>();
        }
    }

    /// <summary>
    /// Opens its own database from the caller's connection string; the finalizer closes it.
    /// </summary>
    public class OtaTransLogBean
    {
        private database m_db;
        private string TABLENAME = "otaTransLog";

        public OtaTransLogBean(database db) //Konstruktor, der von einer bestehenden Datenbankverbindung ausgeht
        {
            m_db = new database(db.getConnectionString());
        }

        ~OtaTransLogBean()  // destructor
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        #region SELECTS
        #region SINGLE

        /// <summary>
        /// Returns null when no row has this id. anzmeld, requestxml and listDetails are not read
        /// and keep their defaults.
        /// </summary>
        public OtaTransLogStruct get(int id)
        {
            OtaTransLogStruct tldata = null;

            System.Data.DataTableReader rd = m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id);
            FormDataHandler fdh = new FormDataHandler(rd);

            if (fdh.check())
            {
                tldata = new OtaTransLogStruct();

                tldata.id = (int)fdh.get("id");
                tldata.extSystem = (string)fdh.get("extSystem");
                tldata.hotelcode = (string)fdh.get("hotelcode");
                tldata.at = (DateTime)fdh.get("at");
                tldata.result = (int)fdh.get("result");
                tldata.resultxml = (string)fdh.get("resultxml");
            }
            return tldata;
        }

        #endregion

        #endregion

        #region SAVE&DELETE&RESTORE
        #region INSERT
        public bool save(OtaTransLogStruct newdata)
        {
            bool bReturn = false;
            myAccomodation.dbfield[] dbfields = null;
            OtaTransLogStruct existingdata = null;
            keytype[] keys = null;

            // An id of 0 or less, or one with no row, leads to an insert.
            if (newdata.id > 0)
            {
                existingdata = this.get(newdata.id);
                if (existingdata != null)
                {
                    keys = myAccomodation.Util.getKeyField("id", newdata.id);
                }
            }


            if (existingdata != null)
            {
                dbfields = myAccomodation.Util.getDbFields(7, "extSystem", "hotelcode", "anzmeld", "at", "result", "requestxml", "resultxml");
                dbfields[0].setValue(newdata.extSystem);
                dbfields[1].setValue(newdata.hotelcode);
                dbfields[2].setValue(newdata.anzmeld);
                dbfields[3].setValue(newdata.at);
                dbfields[4].setValue(newdata.result);
                dbfields[5].setValue(newdata.requestxml);
                dbfields[6].setValue(newdata.resultxml);

                bReturn = m_db.update(this.TABLENAME, dbfields, keys);
            }
            else
            {
                dbfields = myAccomodation.Util.getDbFields(7, "extSystem", "hotelcode", "anzmeld", "at", "result", "requestxml", "resultxml");
                dbfields[0].setValue(newdata.extSystem);
                dbfields[1].setValue(newdata.hotelcode);
                dbfields[2].setValue(newdata.anzmeld);
                dbfields[3].setValue(newdata.at);
                dbfields[4].setValue(newdata.result);
                dbfields[5].setValue(newdata.requestxml);
                dbfields[6].setValue(newdata.resultxml);

                bReturn = m_db.save(this.TABLENAME, dbfields);
                // id is replaced only after a successful insert, so a failed insert leaves it
                // unchanged; getLastInsertedid is called on the same m_db that just ran the
                // insert.
                if (bReturn)
                {
                    newdata.id = m_db.getLastInsertedid();
                }
            }

            return bReturn;
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// One detail row. The parameterless constructor leaves every property at its default, so the
    /// strings are null.
    /// </summary>
    public class OtaTransLogDetailStruct
    {
        public int id { get; set; }
        public int tlid { get; set; }
        public string invcode { get; set; }
        public DateTime von { get; set; }
        public DateTime bis { get; set; }
        public int anzahl { get; set; }
        public string status { get; set; }
        public OtaTransLogDetailStruct()
        {
        }
        /// <summary>
        /// Sets tlid to the parent log's id and id to 0, so the bean's save inserts the row.
        /// </summary>
        public OtaTransLogDetailStruct(int ti)
        {
            id = 0;
            tlid = ti;
        }
    }

    /// <summary>
    /// Opens its own database from the caller's connection string; the finalizer closes it.
    /// </summary>
    public class OtaTransLogDetailBean
    {
        private database m_db;
        private string TABLENAME = "otaTransLogDetail";

        public OtaTransLogDetailBean(database db) //Konstruktor, der von einer bestehenden Datenbankverbindung ausgeht
        {
            m_db = new database(db.getConnectionString());
        }

        ~OtaTransLogDetailBean()  // destructor
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        #region SELECTS
        #region SINGLE

        /// <summary>
        /// Returns null when no row matches; each column is read with a cast that throws on NULL.
        /// </summary>
        public OtaTransLogDetailStruct get(int id)
        {
            OtaTransLogDetailStruct tldata = null;

            System.Data.DataTableReader rd = m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id);
            FormDataHandler fdh = new FormDataHandler(rd);

            if (fdh.check())
            {
                tldata = new OtaTransLogDetailStruct();

                tldata.id = (int)fdh.get("id");
                tldata.tlid = (int)fdh.get("tlid");
                tldata.invcode = (string)fdh.get("invcode");
                tldata.von = (DateTime)fdh.get("von");
                tldata.bis = (DateTime)fdh.get("bis");
                tldata.anzahl = (int)fdh.get("anzahl");
                tldata.status = (string)fdh.get("status");
            }
            return tldata;
        }

        #endregion

        #endregion

        #region SAVE&DELETE&RESTORE
        #region INSERT
        public bool save(OtaTransLogDetailStruct newdata)
        {
            bool bReturn = false;
            myAccomodation.dbfield[] dbfields = null;
            OtaTransLogDetailStruct existingdata = null;
            keytype[] keys = null;

            // An id of 0 or less, or one with no row, leads to an insert.
            if (newdata.id > 0)
            {
                existingdata = this.get(newdata.id);
                if (existingdata != null)
                {
                    keys = myAccomodation.Util.getKeyField("id", newdata.id);
                }
            }


            if (existingdata != null)
            {
                dbfields = myAccomodation.Util.getDbFields(6, "tlid", "invcode", "von", "bis", "anzahl","status");
                dbfields[0].setValue(newdata.tlid);
                dbfields[1].setValue(newdata.invcode);
                dbfields[2].setValue(newdata.von);
                dbfields[3].setValue(newdata.bis);
                dbfields[4].setValue(newdata.anzahl);
                dbfields[5].setValue(newdata.status);

                bReturn = m_db.update(this.TABLENAME, dbfields, keys);
            }
            else
            {
                dbfields = myAccomodation.Util.getDbFields(6, "tlid", "invcode", "von", "bis", "anzahl","status");
                dbfields[0].setValue(newdata.tlid);
                dbfields[1].setValue(newdata.invcode);
                dbfields[2].setValue(newdata.von);
                dbfields[3].setValue(newdata.bis);
                dbfields[4].setValue(newdata.anzahl);
                dbfields[5].setValue(newdata.status);

                // Unlike OtaTransLogBean.save, this does not copy the new id back into newdata.
                bReturn = m_db.save(this.TABLENAME, dbfields);
            }

            return bReturn;
        }
        #endregion
        #endregion
    }
}
