/*
 * Stores price rules per client, each tied to a person count, a number of nights and an
 * arrangement, with a base price, surcharges and a status. PreisregelnBean builds its select list,
 * its row mapping and its field values through the DBI base members getFieldsAsString, setValues
 * and fillValues, applied to PreisregelnStruct. The struct's properties therefore decide which
 * columns are read and written. getList returns only rows with status RECORD_VALID, and
 * clearDeleted removes a client's rows whose status is RECORD_DELETED.
 */
using System;
using System.Collections.Generic;

namespace myAccomodation
{
    public class PreisregelnStruct
    {
        public int id { get; set; }
        public int mandantid { get; set; }
        public int personen { get; set; }				/* zu diesen Personenzahl */
        public int naechte { get; set; }				/* zu diesem Naechtesatz */
        public int arrangementid { get; set; }			/* zu diesem Arrangement */
        public Decimal preis { get; set; }
        public Decimal minderbelegung { get; set; }
        public Decimal weitereperson { get; set; }
        public Decimal zuschlag1n { get; set; }
        public Decimal zuschlag2n { get; set; }
        public Decimal zuschlag3n { get; set; }
        public Decimal zuschlag4n { get; set; }
        public Decimal zuschlag5n { get; set; }
        public int status { get; set; }
        public DateTime lastchange { get; set; }
        public int lastchangeuserid { get; set; }
    }

    public class PreisregelnBean : DBI
    {
        /// <summary>
        /// Private connection opened from the caller's connection string and closed only in the
        /// finalizer.
        /// </summary>
        private database m_db;
        /// <summary>
        /// Set only when save fails; a later successful save leaves the earlier text in place.
        /// </summary>
        public string LastError { get; set; }

        public string TABLENAME
        {
            get
            {
                return "Preisregeln";
            }
        }

        public PreisregelnBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~PreisregelnBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        public PreisregelnStruct getRecord(int id)
        {
            PreisregelnStruct d = null;
            // Returns null when no row has this id. The column list is built from an empty struct,
            // so every property of the struct has to exist as a column.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select {2} from {0} where id={1}", TABLENAME, id, getFieldsAsString(new PreisregelnStruct()))));
            if (fdh.check())
            {
                d = (PreisregelnStruct)setValues(new PreisregelnStruct(), fdh);
            }
            return d;
        }

        public List<PreisregelnStruct> getList(int dMandantId)
        {
            List<PreisregelnStruct> l = new List<PreisregelnStruct>();
            // Returns an empty list when the client has no rows with status RECORD_VALID.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select {2} from " + TABLENAME + " where mandantid={0} and status={1}", dMandantId, Constants.RECORD_VALID, getFieldsAsString(new PreisregelnStruct()))));
            if (fdh.check())
            {
                do
                {
                    l.Add((PreisregelnStruct)setValues(new PreisregelnStruct(), fdh));
                } while (fdh.next());
            }
            return l;
        }

        /// <summary>
        /// Returns nothing; the result of execute is not passed on to the caller.
        /// </summary>
        public void clearDeleted(int dMandantId)
        {
            m_db.execute(string.Format("delete from " + TABLENAME + " where mandantid={0} and status={1}", dMandantId, Constants.RECORD_DELETED));
        }

        public bool save(PreisregelnStruct newdata)
        {
            bool success = false;
            // Existence is decided by reading the record with newdata.id. An id of 0 or an unknown
            // id leads to an insert, and newdata.id is not updated afterwards.
            if (getRecord(newdata.id)!=null)
            {
                // update
                keytype[] k = Util.getKeyFields(1, new string[] { "id" }, new string[] { newdata.id.ToString() });
                success = m_db.update(TABLENAME, fillValues(newdata, true), k);

            } else
            {
                // save
                success = m_db.save(TABLENAME, fillValues(newdata, true), null);
            }

            if (success == false)
            {
                LastError = m_db.getLastError();
            }
            return success;
        }
    }
}
