/*
 * Reads and writes rows of the otaTomasPersons table, one OtaTomasPersonsStruct per row, keyed by
 * id and grouped by parentid. Each query goes through the bean's own database object, and a
 * FormDataHandler wraps the returned reader: check() tells whether a row is present and next()
 * advances to the following one. Rows are soft-deleted for a whole parent by setting status to 1,
 * and getDeleted finds such a row again by parent and personalter. save chooses between update and
 * insert by first calling get with the struct's Id.
 */
using System;
using System.Collections.Generic;

namespace myAccomodation
{
    /// <summary>
    /// Keeps a private database built from the caller's connection string, so this bean's queries
    /// run on a separate database object and not on the one passed in.
    /// </summary>
    public class OtaTomasPersonsBean
    {
        /// <summary>
        /// Opened in the constructor and closed only by the finalizer, so it stays open until the
        /// garbage collector finalizes the bean.
        /// </summary>
        private myAccomodation.database m_db;
        private string TABLENAME = "otaTomasPersons";

        public OtaTomasPersonsBean(database db) //Konstruktor, der von einer bestehenden Datenbankverbindung ausgeht
        {
            this.m_db = new database(db.getConnectionString());
        }

        ~OtaTomasPersonsBean()  // destructor
        {
            if (this.m_db != null)
            {
                this.m_db.Close();
            }
        }

        #region SELECTS
        #region SINGLE
        public OtaTomasPersonsStruct get(int id)
        {
            OtaTomasPersonsStruct tpdata = null;

            System.Data.DataTableReader rd = m_db.dtrSelectSQL(string.Format("select * from {0} where id = {1}",TABLENAME,id));
            myAccomodation.FormDataHandler fdh = new FormDataHandler(rd);

            // When no row matches, check() is false and null is returned rather than an empty
            // struct.
            if (fdh.check())
            {
                tpdata = new OtaTomasPersonsStruct();
                // The casts require each column to come back with exactly these types; a NULL
                // column or a different numeric type throws InvalidCastException.
                tpdata.Id = (int)fdh.get("id");
                tpdata.ParentId = (int)fdh.get("parentid");
                tpdata.MandantId = (int)fdh.get("mandantid");
                tpdata.PersonAlter = (int)fdh.get("personalter");
                tpdata.AnzPers = (int)fdh.get("anzpers");
                tpdata.Status = (int)fdh.get("status");
                tpdata.Lastchange = (DateTime)fdh.get("lastchange");
            }
            return tpdata;
        }

        #endregion

        #region LISTS
        #endregion

        #endregion

        #region SAVE&DELETE&RESTORE
        #region INSERT
        #endregion


        public bool markAsDeleted(int parentid)
        {
            // Marks every row of the parent in one statement; the rows are kept, and the result is
            // whatever execute reports.
            return this.m_db.execute(string.Format("update {0} set status=1 where parentid={1}", TABLENAME, parentid));
        }

        /// <summary>
        /// Finds a row that markAsDeleted flagged, matching both parent and personalter; with
        /// several matches only the first row read is returned, and with none the result is null.
        /// </summary>
        public OtaTomasPersonsStruct getDeleted(int parentid, int palter)
        {
            OtaTomasPersonsStruct tpdata = null;

            System.Data.DataTableReader rd = m_db.dtrSelectSQL(string.Format("select * from {0} where status=1 and parentid={1} and personalter={2}"
                                                            ,this.TABLENAME,parentid,palter));
            myAccomodation.FormDataHandler fdh = new FormDataHandler(rd);

            if (fdh.check())
            {
                tpdata = new OtaTomasPersonsStruct();
                tpdata.Id = (int)fdh.get("id");
                tpdata.ParentId = (int)fdh.get("parentid");
                tpdata.MandantId = (int)fdh.get("mandantid");
                tpdata.PersonAlter = (int)fdh.get("personalter");
                tpdata.AnzPers = (int)fdh.get("anzpers");
                tpdata.Status = (int)fdh.get("status");
                tpdata.Lastchange = (DateTime)fdh.get("lastchange");
            }
            return tpdata;
        }

        #region UPDATE
        public List<OtaTomasPersonsStruct> getAll(int parentid)
        {
            List<OtaTomasPersonsStruct> lsData = new List<OtaTomasPersonsStruct>();
            OtaTomasPersonsStruct tpdata = null;

            System.Data.DataTableReader rd = m_db.dtrSelectSQL(string.Format("select * from {0} where parentid = {1}", TABLENAME, parentid));
            myAccomodation.FormDataHandler fdh = new FormDataHandler(rd);

            // The do/while reads the current row before calling next(), because check() has
            // already positioned on the first row; an empty result gives an empty list, never
            // null.
            if (fdh.check())
            {
                do
                {
                    tpdata = new OtaTomasPersonsStruct();
                    tpdata.Id = (int)fdh.get("id");
                    tpdata.ParentId = (int)fdh.get("parentid");
                    tpdata.MandantId = (int)fdh.get("mandantid");
                    tpdata.PersonAlter = (int)fdh.get("personalter");
                    tpdata.AnzPers = (int)fdh.get("anzpers");
                    tpdata.Status = (int)fdh.get("status");
                    tpdata.Lastchange = (DateTime)fdh.get("lastchange");

                    lsData.Add(tpdata);

                } while (fdh.next());
            }

            return lsData;
        }

        public bool save(OtaTomasPersonsStruct newdata)
        {
            bool bReturn = false;
            myAccomodation.dbfield[] dbfields = null;
            myAccomodation.keytype[] keys = null;

            // Existence is tested with a round-trip get on Id, so an Id of 0 or one with no row
            // takes the insert branch.
            if (this.get(newdata.Id) != null)
            {
                dbfields = myAccomodation.Util.getDbFields(6, "parentid", "mandantid", "personalter", "anzpers", "status", "lastchange");
                dbfields[0].setValue(newdata.ParentId);
                dbfields[1].setValue(newdata.MandantId);
                dbfields[2].setValue(newdata.PersonAlter);
                dbfields[3].setValue(newdata.AnzPers);
                dbfields[4].setValue(newdata.Status);
                dbfields[5].setValue(newdata.Lastchange);

                // The only key is id, so the update touches exactly the row with newdata.Id.
                keys = new keytype[1];
                keys[0] = new keytype();
                keys[0].setKeyField("id");
                keys[0].setKeyValue(newdata.Id);

                bReturn = m_db.update(this.TABLENAME, dbfields, keys);
            }
            else
            {
                // The insert writes the same six columns but not id, so newdata.Id is neither sent
                // nor changed by the insert.
                dbfields = myAccomodation.Util.getDbFields(6, "parentid", "mandantid", "personalter", "anzpers", "status", "lastchange");              
                dbfields[0].setValue(newdata.ParentId);
                dbfields[1].setValue(newdata.MandantId);
                dbfields[2].setValue(newdata.PersonAlter);
                dbfields[3].setValue(newdata.AnzPers);
                dbfields[4].setValue(newdata.Status);
                dbfields[5].setValue(newdata.Lastchange);

                bReturn = m_db.save(this.TABLENAME, dbfields);
            }

            return bReturn;
        }
        #endregion

        #region DELETE
        #endregion
        #endregion
    }
}
