/*
 * Reads, inserts and deletes rows of the tseTransaktionen table. It does this through its own
 * database connection, which it opens from the connection string of the database passed in and
 * closes in the finalizer. get maps a row's columns onto a TSETransaktionenStruct. save inserts
 * twelve parameterized columns and writes the generated id back into the struct.
 */
using System.Data;

namespace myAccomodation
{
    public class TSETransaktionenBean
    {
        database m_db = null;


        public TSETransaktionenBean(database db)
        {
            // A separate connection is opened, so closing it here does not affect the caller's
            // database object.
            m_db = new database(db.getConnectionString());
        }

        /// <summary>
        /// The connection is closed only when the garbage collector finalizes this object, not at a
        /// fixed point.
        /// </summary>
        ~TSETransaktionenBean()
        {
            if (m_db != null)
                m_db.Close();
        }

        /// <summary>
        /// Returns null when fdh.check() finds no row. Otherwise each column is cast directly to
        /// the struct's type, so a column of another type throws an InvalidCastException.
        /// </summary>
        public TSETransaktionenStruct get(int id)
        {
            TSETransaktionenStruct ret = null;

            // The int id is written into the SQL text as a decimal number.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (fdh.check())
            {
                ret = new TSETransaktionenStruct();

                ret.Id = (int)fdh.get("id");
                ret.Start = (string)fdh.get("Start");
                ret.Ende = (string)fdh.get("Ende");
                ret.TransaktionsNummer = (string)fdh.get("Transaktionsnummer");
                ret.Signatur = (string)fdh.get("Signatur");
                ret.ClientId = (string)fdh.get("ClientId");
                ret.SignaturCounter = (string)fdh.get("SignaturCounter");
                ret.SerialNumber = (string)fdh.get("SerialNumber");
                ret.SignatureAlg = (string)fdh.get("SignatureAlg");
                ret.TimeFormat = (string)fdh.get("TimeFormat");
                ret.PublicKey = (string)fdh.get("PublicKey");
                ret.ProcessData = (string)fdh.get("ProcessData");
                ret.QRCode = (byte[])fdh.get("qrcode");

            }

            return ret;
        }

        public static string TABLENAME = "tseTransaktionen";

        public string getLastError()
        {
            return m_db.getLastError();
        }

        public bool delete(int id)
        {
            return m_db.execute(string.Format("delete from "+TABLENAME+" where id = {0}",id));
        }

        public bool save(TSETransaktionenStruct newdata)
        {
            // Forwards with id 0; the two-argument overload always inserts a new row.
            return save(newdata, 0);
        }

        public bool save(TSETransaktionenStruct newdata, int id)
        {
            // The twelve column names set the order of the dbfields array. Indices 0 to 11 below
            // must follow the same order.
            dbfield[] dbfields = Util.getDbFields(12, new string[] { "Start", "Ende", "Transaktionsnummer", 
                "Signatur", "ClientId", "SignaturCounter", "SerialNumber", "SignatureAlg", "TimeFormat", "PublicKey",
                "ProcessData", "qrcode" }, null);

            dbfields[0].setValue(newdata.Start);
            dbfields[1].setValue(newdata.Ende);
            dbfields[2].setValue(newdata.TransaktionsNummer);
            dbfields[3].setValue(newdata.Signatur);
            dbfields[4].setValue(newdata.ClientId);
            dbfields[5].setValue(newdata.SignaturCounter);
            dbfields[6].setValue(newdata.SerialNumber);
            dbfields[7].setValue(newdata.SignatureAlg);
            dbfields[8].setValue(newdata.TimeFormat);
            dbfields[9].setValue(newdata.PublicKey);
            dbfields[10].setValue(newdata.ProcessData);
            dbfields[11].setValue(newdata.QRCode);


            dbfields[0].setType(SqlDbType.VarChar);
            dbfields[1].setType(SqlDbType.VarChar);
            dbfields[2].setType(SqlDbType.VarChar);
            dbfields[3].setType(SqlDbType.VarChar);
            dbfields[4].setType(SqlDbType.VarChar);
            dbfields[5].setType(SqlDbType.VarChar);
            dbfields[6].setType(SqlDbType.VarChar);
            dbfields[7].setType(SqlDbType.VarChar);
            dbfields[8].setType(SqlDbType.VarChar);
            dbfields[9].setType(SqlDbType.VarChar);
            dbfields[10].setType(SqlDbType.VarChar);
            // Only qrcode is binary; the eleven other columns are sent as VarChar.
            dbfields[11].setType(SqlDbType.VarBinary);

            bool ok = m_db.insertWithParameters(TABLENAME, dbfields);

            // The struct's Id is overwritten only on a successful insert; on failure it keeps its
            // old value.
            if (ok)
                newdata.Id = m_db.getLastInsertedid();

            return ok;
        }



    }
}
