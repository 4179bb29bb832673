/*
 * Loads and stores the omsKonfig row of a mandant as an OmsKonfigStruct, keyed by mandant id.
 * getKonfig reads the first matching row regardless of status. save calls getKonfig to decide
 * between updating the existing row and inserting a new one, and delete only sets the status to
 * STATUS_GELOESCHT. The bean owns its own database object, closed by the finalizer, and
 * getLastError reports that object's last error.
 */
using System;

namespace myAccomodation
{
    public class OmsKonfigBean
    {
        private database m_db;
        private string TABLENAME = "omsKonfig";

        public OmsKonfigBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~OmsKonfigBean()
        {
            if (m_db != null)
                m_db.Close();
        }

        public OmsKonfigStruct getKonfig(int mandantid)
        {
            OmsKonfigStruct omsKonfig = null;
            // Returns null when the mandant has no row. Because status is not filtered, a row
            // marked deleted is still returned, and save will then update it rather than insert.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where mandantid = " + mandantid.ToString()));
            if (fdh.check())
            {
                omsKonfig = new OmsKonfigStruct();
                omsKonfig.MandantId = (int)fdh.get("mandantid");
                omsKonfig.OrtId = (int)fdh.get("ortid");
                omsKonfig.HausId = (int)fdh.get("hausid");
                omsKonfig.XOffset = (int)fdh.get("xoffset");
                omsKonfig.YOffset = (int)fdh.get("yoffset");
                omsKonfig.Testzugang = (int)fdh.get("testzugang");
                omsKonfig.Status = (int)fdh.get("status");
                // Only lastchange and lastchangeuserid are guarded against null and DBNull. The
                // int casts and the string casts for drucker and preCheckInToken throw if those
                // columns are null.
                omsKonfig.Lastchange = fdh.get("lastchange") != null && fdh.get("lastchange") != DBNull.Value ? (DateTime)fdh.get("lastchange") : DateTime.MinValue;
                omsKonfig.LastchangeUserId = fdh.get("lastchangeuserid") != null && fdh.get("lastchangeuserid") != DBNull.Value ? (int)fdh.get("lastchangeuserid") : 0;
                omsKonfig.Drucker = (string)fdh.get("drucker");
                omsKonfig.preCheckInToken = (string)fdh.get("preCheckInToken");
                omsKonfig.PdfTimeout = (int)fdh.get("pdfTimeout");
            }
            return omsKonfig;
        }

        public bool delete(int mandantid)
        {
            // Argument {0} is the mandant id and {1} the deleted status; the row stays in the
            // table.
            return m_db.execute(string.Format("update " + TABLENAME + " set status={1} where mandantid = {0}", mandantid, Constants.STATUS_GELOESCHT));
        }


        public bool save(OmsKonfigStruct newdata, int mandantid)
        {
            bool bSuccess = false;
            dbfield[] arrdbfields = null;
            OmsKonfigStruct current = null;
            // A mandant id of 0 or less skips the lookup and always leads to an insert.
            if (mandantid > 0)
            {
                current = getKonfig(mandantid);
            }
            if (current != null)
            {
                // update
                keytype[] arrkeyfields = Util.getKeyField("mandantid", mandantid);
                // The update is keyed on the mandantid parameter, while the mandantid column is
                // overwritten with newdata.MandantId, so differing values move the row to another
                // mandant. Index i of arrdbfields is the i-th column name, so both lists must stay
                // in the same order.
                arrdbfields = Util.getDbFields(12, new string[] { "mandantid", "ortid", "hausid", "xoffset", "yoffset", "testzugang", "status", "lastchange", "lastchangeuserid", "drucker", "preCheckInToken", "pdfTimeout" });
                arrdbfields[0].setValue(newdata.MandantId);
                arrdbfields[1].setValue(newdata.OrtId);
                arrdbfields[2].setValue(newdata.HausId);
                arrdbfields[3].setValue(newdata.XOffset);
                arrdbfields[4].setValue(newdata.YOffset);
                arrdbfields[5].setValue(newdata.Testzugang);
                arrdbfields[6].setValue(newdata.Status);
                arrdbfields[7].setValue(newdata.Lastchange);
                arrdbfields[8].setValue(newdata.LastchangeUserId);
                arrdbfields[9].setValue(newdata.Drucker);
                arrdbfields[10].setValue(newdata.preCheckInToken);
                arrdbfields[11].setValue(newdata.PdfTimeout);
                bSuccess = m_db.update(TABLENAME, arrdbfields, arrkeyfields);
            }
            else
            {
                // new
                arrdbfields = Util.getDbFields(12, new string[] { "mandantid", "ortid", "hausid", "xoffset", "yoffset", "testzugang", "status", "lastchange", "lastchangeuserid", "drucker", "preCheckInToken", "pdfTimeout" });
                // The insert writes the same twelve columns in the same order as the update,
                // including mandantid from newdata.
                arrdbfields[0].setValue(newdata.MandantId);
                arrdbfields[1].setValue(newdata.OrtId);
                arrdbfields[2].setValue(newdata.HausId);
                arrdbfields[3].setValue(newdata.XOffset);
                arrdbfields[4].setValue(newdata.YOffset);
                arrdbfields[5].setValue(newdata.Testzugang);
                arrdbfields[6].setValue(newdata.Status);
                arrdbfields[7].setValue(newdata.Lastchange);
                arrdbfields[8].setValue(newdata.LastchangeUserId);
                arrdbfields[9].setValue(newdata.Drucker);
                arrdbfields[10].setValue(newdata.preCheckInToken);
                arrdbfields[11].setValue(newdata.PdfTimeout);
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
