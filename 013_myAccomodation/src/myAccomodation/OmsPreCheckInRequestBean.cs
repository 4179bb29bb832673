/*
 * Reads and writes rows of the omsPreCheckInRequest table as OmsPreCheckInRequestStruct objects.
 * Each query method builds a SELECT, wraps the reader in a FormDataHandler and hands the current
 * row to assignValues, so the column mapping lives in one place. getList loops over all rows,
 * while the single-record lookups take only the first. save finds an existing row by id and
 * updates it, or it inserts and then writes the new id back into the struct. delete only changes
 * the status. Every statement runs on the bean's own database object.
 */
using System;
using System.Collections.Generic;

namespace myAccomodation
{
    public class OmsPreCheckInRequestBean
    {
        private database m_db;
        private string TABLENAME = "omsPreCheckInRequest";

        public OmsPreCheckInRequestBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~OmsPreCheckInRequestBean()
        {
            if (m_db != null)
                m_db.Close();
        }

        /// <summary>
        /// Returns rows with status STATUS_GUELTIG for the mandant; a non-empty sValue further
        /// restricts them to that fillstatus. sValue must not be null, since its Length is read
        /// first. An empty result gives an empty list.
        /// </summary>
        public List<OmsPreCheckInRequestStruct> getList(int mandantid, string sValue)
        {
            List<OmsPreCheckInRequestStruct> retList = new List<OmsPreCheckInRequestStruct>();
            OmsPreCheckInRequestStruct request = null;
            string sSql = "";
            if (sValue.Length > 0)
            {
                // Single quotes in sValue are doubled so the value stays inside the quoted
                // literal. Placeholder {3} carries it, {1} the status and {2} the mandant.
                sSql = string.Format("select * from {0} where fillstatus='{3}' and status={1} and mandantid = {2}", TABLENAME, Constants.STATUS_GUELTIG, mandantid, sValue.Replace("'", "''"));
            }
            else
            {
                sSql = string.Format("select * from {0} where status={1} and mandantid = {2}", TABLENAME, Constants.STATUS_GUELTIG, mandantid);
            }
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));
            if (fdh.check())
            {
                do
                {
                    request = assignValues(ref fdh);
                    retList.Add(request);
                } while (fdh.next());
            }
            return retList;
        }

        public OmsPreCheckInRequestStruct getRecord(string uuid)
        {
            OmsPreCheckInRequestStruct data = null;
            // A null uuid is treated as an empty string, and quotes are doubled as in getList.
            // Returns null when nothing matches, otherwise the first row of any status.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where uuid = '" + (uuid ?? "").Replace("'", "''") + "'"));
            if (fdh.check())
            {
                data = assignValues(ref fdh);
            }
            return data;
        }

        /// <summary>
        /// Returns null when no row has the id. Status is not checked, so save also finds and
        /// updates rows marked deleted.
        /// </summary>
        public OmsPreCheckInRequestStruct getRecord(int id)
        {
            OmsPreCheckInRequestStruct data = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (fdh.check())
            {
                data = assignValues(ref fdh);
            }
            return data;
        }

        /// <summary>
        /// Open means status STATUS_GUELTIG and fillstatus 'b' or 'o'. A new
        /// OmsPreCheckInRequestStruct starts with fillstatus 'o', so a freshly saved request
        /// matches. Returns the first such row or null.
        /// </summary>
        public OmsPreCheckInRequestStruct getOpenRecordOnGastid(int gastid)
        {
            OmsPreCheckInRequestStruct data = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where gastid = " + gastid.ToString() + " and status=" + Constants.STATUS_GUELTIG.ToString() + " and (fillstatus='b' or fillstatus='o')"));
            if (fdh.check())
            {
                data = assignValues(ref fdh);
            }
            return data;
        }

        /// <summary>
        /// Unlike the guest lookup, this one filters only on status, so any fillstatus counts.
        /// </summary>
        public OmsPreCheckInRequestStruct getOpenRecordOnBuchposid(int buchposid)
        {
            OmsPreCheckInRequestStruct data = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where buchposid = " + buchposid.ToString() + " and status=" + Constants.STATUS_GUELTIG.ToString()));
            if (fdh.check())
            {
                data = assignValues(ref fdh);
            }
            return data;
        }

        /// <summary>
        /// Copies the row the handler is currently on into a new struct. It neither advances nor
        /// checks the reader, so callers must first confirm a row with check() or next().
        /// </summary>
        private OmsPreCheckInRequestStruct assignValues(ref FormDataHandler fdh)
        {
            OmsPreCheckInRequestStruct data = new OmsPreCheckInRequestStruct();
            data.id = (int)fdh.get("id");
            data.mandantid = (int)fdh.get("mandantid");
            data.ortid = (int)fdh.get("ortid");
            data.hausid = (int)fdh.get("hausid");
            data.uuid = (string)fdh.get("uuid");
            data.internalid = (int)fdh.get("internalid");
            data.gastid = (int)fdh.get("gastid");
            data.belegungid = (int)fdh.get("belegungid");
            data.buchungid = (int)fdh.get("buchungid");
            data.buchposid = (int)fdh.get("buchposid");
            // anreise and abreise are cast without a null check and must hold dates; only
            // lastchange and lastchangeuserid fall back to DateTime.MinValue and 0.
            data.anreise = (DateTime)fdh.get("anreise");
            data.abreise = (DateTime)fdh.get("abreise");
            data.email = (string)fdh.get("email");
            data.ccmail = (int)fdh.get("ccmail");
            data.sendmail = (int)fdh.get("sendmail");
            data.fillstatus = (string)fdh.get("fillstatus");
            data.testzugang = (int)fdh.get("testzugang");
            data.link = (string)fdh.get("link");
            data.status = (int)fdh.get("status");
            data.lastchange = fdh.get("lastchange") != null && fdh.get("lastchange") != DBNull.Value ? (DateTime)fdh.get("lastchange") : DateTime.MinValue;
            data.lastchangeuserid = fdh.get("lastchangeuserid") != null && fdh.get("lastchangeuserid") != DBNull.Value ? (int)fdh.get("lastchangeuserid") : 0;
            return data;
        }

        public bool delete(int id)
        {
            return m_db.execute(string.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
        }


        public bool save(OmsPreCheckInRequestStruct newdata)
        {
            // Passes id 0, so it inserts unless a row with id 0 exists.
            return save(newdata, 0);
        }

        public bool save(OmsPreCheckInRequestStruct newdata, int id)
        {
            bool bSuccess = false;
            dbfield[] arrdbfields = null;
            OmsPreCheckInRequestStruct current = null;
            // A negative id skips the lookup and always leads to an insert.
            if (id >= 0)
            {
                current = getRecord(id);
            }
            if (current != null)
            {
                // update
                keytype[] arrkeyfields = Util.getKeyField("id", id);
                // The id column is never written: updates are keyed on the id parameter, and
                // inserts leave the id to the database. Index i must match the i-th column name in
                // this array.
                arrdbfields = Util.getDbFields(20, new string[] { "mandantid", "ortid", "hausid", "uuid", "internalid", "gastid", "belegungid", "buchungid", "buchposid", "anreise", "abreise", "email", "ccmail", "sendmail", "fillstatus", "testzugang", "link", "status", "lastchange", "lastchangeuserid" });
                arrdbfields[0].setValue(newdata.mandantid);
                arrdbfields[1].setValue(newdata.ortid);
                arrdbfields[2].setValue(newdata.hausid);
                arrdbfields[3].setValue(newdata.uuid);
                arrdbfields[4].setValue(newdata.internalid);
                arrdbfields[5].setValue(newdata.gastid);
                arrdbfields[6].setValue(newdata.belegungid);
                arrdbfields[7].setValue(newdata.buchungid);
                arrdbfields[8].setValue(newdata.buchposid);
                arrdbfields[9].setValue(newdata.anreise);
                arrdbfields[10].setValue(newdata.abreise);
                arrdbfields[11].setValue(newdata.email);
                arrdbfields[12].setValue(newdata.ccmail);
                arrdbfields[13].setValue(newdata.sendmail);
                arrdbfields[14].setValue(newdata.fillstatus);
                arrdbfields[15].setValue(newdata.testzugang);
                arrdbfields[16].setValue(newdata.link);
                arrdbfields[17].setValue(newdata.status);
                arrdbfields[18].setValue(newdata.lastchange);
                arrdbfields[19].setValue(newdata.lastchangeuserid);
                bSuccess = m_db.update(TABLENAME, arrdbfields, arrkeyfields);
            }
            else
            {
                // new
                arrdbfields = Util.getDbFields(20, new string[] { "mandantid", "ortid", "hausid", "uuid", "internalid", "gastid", "belegungid", "buchungid", "buchposid", "anreise", "abreise", "email", "ccmail", "sendmail", "fillstatus", "testzugang", "link", "status", "lastchange", "lastchangeuserid" });
                arrdbfields[0].setValue(newdata.mandantid);
                arrdbfields[1].setValue(newdata.ortid);
                arrdbfields[2].setValue(newdata.hausid);
                arrdbfields[3].setValue(newdata.uuid);
                arrdbfields[4].setValue(newdata.internalid);
                arrdbfields[5].setValue(newdata.gastid);
                arrdbfields[6].setValue(newdata.belegungid);
                arrdbfields[7].setValue(newdata.buchungid);
                arrdbfields[8].setValue(newdata.buchposid);
                arrdbfields[9].setValue(newdata.anreise);
                arrdbfields[10].setValue(newdata.abreise);
                arrdbfields[11].setValue(newdata.email);
                arrdbfields[12].setValue(newdata.ccmail);
                arrdbfields[13].setValue(newdata.sendmail);
                arrdbfields[14].setValue(newdata.fillstatus);
                arrdbfields[15].setValue(newdata.testzugang);
                arrdbfields[16].setValue(newdata.link);
                arrdbfields[17].setValue(newdata.status);
                arrdbfields[18].setValue(newdata.lastchange);
                arrdbfields[19].setValue(newdata.lastchangeuserid);
                bSuccess = m_db.save(TABLENAME, arrdbfields);
                // Copies the generated id into newdata so the caller can use it. This runs whether
                // or not the insert reported success.
                newdata.id = m_db.getLastInsertedid();
            }
            return bSuccess;
        }

        public string getLastError()
        {
            return m_db.getLastError();
        }

    }
}
