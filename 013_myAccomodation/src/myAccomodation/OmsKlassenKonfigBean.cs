/*
 * Reads and writes rows of the omsKlassenKonfig table, each linking an arrangement id to a klassen
 * id for a mandant id, and maps each row to an OmsKlassenKonfigStruct. The read methods build a
 * SELECT, wrap the reader in a FormDataHandler and copy columns into structs. save first looks up
 * the existing row by arrangement id, then either updates it or inserts a new one. Deleting only
 * changes the status; the row stays. Every call runs on the bean's own database object, whose last
 * error getLastError reports.
 */
using System;
using System.Collections.Generic;

namespace myAccomodation
{
    public class OmsKlassenKonfigBean
    {

        /// <summary>
        /// Separate database object built from the caller's connection string; every query of this
        /// bean runs on it, and the finalizer closes it.
        /// </summary>
        private database m_db;
        private string TABLENAME = "omsKlassenKonfig";

        public OmsKlassenKonfigBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        /// <summary>
        /// Closes the connection only when the garbage collector finalizes the bean; no other
        /// member here closes it.
        /// </summary>
        ~OmsKlassenKonfigBean()
        {
            if (m_db != null)
                m_db.Close();
        }

        /// <summary>
        /// Returns every row with status STATUS_GUELTIG for the mandant, or an empty list when none
        /// match. The do/while reads the row that check() positioned on before calling next(), so
        /// the first row is not skipped.
        /// </summary>
        public List<OmsKlassenKonfigStruct> getList(int mandantid)
        {
            List<OmsKlassenKonfigStruct> retList = new List<OmsKlassenKonfigStruct>();
            OmsKlassenKonfigStruct omsKlassenKonfig = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where status={1} and mandantid = {2}", TABLENAME, Constants.STATUS_GUELTIG, mandantid)));
            if (fdh.check())
            {
                do
                {
                    omsKlassenKonfig = new OmsKlassenKonfigStruct();
                    // These columns are cast directly, so each must hold a non-null int or the
                    // cast throws. Only lastchange and lastchangeuserid are checked for null and
                    // DBNull, and they fall back to DateTime.MinValue and 0.
                    omsKlassenKonfig.ArrangementId = (int)fdh.get("arrangementid");
                    omsKlassenKonfig.MandantId = (int)fdh.get("mandantid");
                    omsKlassenKonfig.KlassenId = (int)fdh.get("klassenid");
                    omsKlassenKonfig.Status = (int)fdh.get("status");
                    omsKlassenKonfig.Lastchange = fdh.get("lastchange") != null && fdh.get("lastchange") != DBNull.Value ? (DateTime)fdh.get("lastchange") : DateTime.MinValue;
                    omsKlassenKonfig.LastchangeUserId = fdh.get("lastchangeuserid") != null && fdh.get("lastchangeuserid") != DBNull.Value ? (int)fdh.get("lastchangeuserid") : 0;
                    retList.Add(omsKlassenKonfig);
                } while (fdh.next());
            }
            return retList;
        }

        /// <summary>
        /// Although it returns a list, the list holds at most one entry, because only the first row
        /// for the klassen id is read. No status filter is applied, so rows marked deleted are
        /// returned too.
        /// </summary>
        public List<OmsKlassenKonfigStruct> getAssignmentOnKlasseid(int klasseid)
        {
            List<OmsKlassenKonfigStruct> retList = new List<OmsKlassenKonfigStruct>();
            OmsKlassenKonfigStruct omsKlassenKonfig = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where klassenid = " + klasseid.ToString()));
            if (fdh.check())
            {
                omsKlassenKonfig = new OmsKlassenKonfigStruct();
                omsKlassenKonfig.ArrangementId = (int)fdh.get("arrangementid");
                omsKlassenKonfig.MandantId = (int)fdh.get("mandantid");
                omsKlassenKonfig.KlassenId = (int)fdh.get("klassenid");
                omsKlassenKonfig.Status = (int)fdh.get("status");
                omsKlassenKonfig.Lastchange = fdh.get("lastchange") != null && fdh.get("lastchange") != DBNull.Value ? (DateTime)fdh.get("lastchange") : DateTime.MinValue;
                omsKlassenKonfig.LastchangeUserId = fdh.get("lastchangeuserid") != null && fdh.get("lastchangeuserid") != DBNull.Value ? (int)fdh.get("lastchangeuserid") : 0;
                retList.Add(omsKlassenKonfig);
            }
            return retList;
        }

        /// <summary>
        /// Returns null when no row has this arrangement id, and save relies on that to choose
        /// between update and insert. Otherwise it returns the first matching row, whatever its
        /// status.
        /// </summary>
        public OmsKlassenKonfigStruct getAssignmentOnArrangement(int arrangementid)
        {
            OmsKlassenKonfigStruct omsKlassenKonfig = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where arrangementid = " + arrangementid.ToString()));
            if (fdh.check())
            {
                omsKlassenKonfig = new OmsKlassenKonfigStruct();
                omsKlassenKonfig.ArrangementId = (int)fdh.get("arrangementid");
                omsKlassenKonfig.MandantId = (int)fdh.get("mandantid");
                omsKlassenKonfig.KlassenId = (int)fdh.get("klassenid");
                omsKlassenKonfig.Status = (int)fdh.get("status");
                omsKlassenKonfig.Lastchange = fdh.get("lastchange") != null && fdh.get("lastchange") != DBNull.Value ? (DateTime)fdh.get("lastchange") : DateTime.MinValue;
                omsKlassenKonfig.LastchangeUserId = fdh.get("lastchangeuserid") != null && fdh.get("lastchangeuserid") != DBNull.Value ? (int)fdh.get("lastchangeuserid") : 0;
            }
            return omsKlassenKonfig;
        }

        public bool delete(int id)
        {
            // Soft delete: format argument {0} is the id and {1} the deleted status, so the row
            // remains with status STATUS_GELOESCHT.
            return m_db.execute(string.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
        }

        public bool markAllAsDeleted(int mandantid)
        {
            // Marks every row of the mandant as deleted in one statement and returns the result of
            // execute.
            return m_db.execute(string.Format("update " + TABLENAME + " set status={0} where mandantid = {1}", Constants.STATUS_GELOESCHT, mandantid));
        }

        public bool save(OmsKlassenKonfigStruct newdata)
        {
            // Passes arrangement id 0, so an existing row with arrangementid 0 is updated;
            // otherwise a new row is inserted.
            return save(newdata, 0);
        }

        public bool save(OmsKlassenKonfigStruct newdata, int arrangementid)
        {
            bool bSuccess = false;
            dbfield[] arrdbfields = null;
            OmsKlassenKonfigStruct current = null;
            // A negative arrangement id skips the lookup and always leads to an insert.
            if (arrangementid >= 0)
            {
                current = getAssignmentOnArrangement(arrangementid);
            }
            if (current != null)
            {
                // update
                keytype[] arrkeyfields = Util.getKeyField("arrangementid", arrangementid);
                // The update is keyed on the arrangementid parameter, not on
                // newdata.ArrangementId, and leaves the arrangementid column unchanged. Indexes 0
                // to 4 must follow the order of the column names in this array.
                arrdbfields = Util.getDbFields(5, new string[] { "mandantid", "klassenid", "status", "lastchange", "lastchangeuserid" });

                arrdbfields[0].setValue(newdata.MandantId);
                arrdbfields[1].setValue(newdata.KlassenId);
                arrdbfields[2].setValue(newdata.Status);
                arrdbfields[3].setValue(newdata.Lastchange);
                arrdbfields[4].setValue(newdata.LastchangeUserId);
                bSuccess = m_db.update(TABLENAME, arrdbfields, arrkeyfields);
            }
            else
            {
                // new
                arrdbfields = Util.getDbFields(6, new string[] { "arrangementid", "mandantid", "klassenid", "status", "lastchange", "lastchangeuserid" });

                // The insert takes the arrangement id from newdata, so a caller of save(newdata)
                // must set ArrangementId itself.
                arrdbfields[0].setValue(newdata.ArrangementId);
                arrdbfields[1].setValue(newdata.MandantId);
                arrdbfields[2].setValue(newdata.KlassenId);
                arrdbfields[3].setValue(newdata.Status);
                arrdbfields[4].setValue(newdata.Lastchange);
                arrdbfields[5].setValue(newdata.LastchangeUserId);
                bSuccess = m_db.save(TABLENAME, arrdbfields);
            }
            return bSuccess;
        }

        public string getLastError()
        {
            return m_db.getLastError();
        }

    }
}
