/*
 * Reads and writes rows of the otaloginDorderel table as OtaLoginDorderelStruct objects over the
 * bean's own database connection, which is opened from the caller's connection string and closed
 * in the finalizer. Every read builds a SQL string, wraps the DataTableReader in a FormDataHandler
 * and converts rows through getRecord. All reads return only rows whose status equals
 * Constants.STATUS_GUELTIG. save decides between update and insert by first looking the id up
 * through getOtaLogin.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using myAccomodation;

namespace DatabaseHandling
{
    public class OtaLoginDorderelBean
    {
        private database m_db;
        private string TABLENAME = "otaloginDorderel";

        public OtaLoginDorderelBean(database db)
        {
            // A separate database object from the caller's connection string gives this bean a
            // connection of its own to close.
            m_db = new database(db.getConnectionString());
        }

        ~OtaLoginDorderelBean()
        {
            if (m_db != null)
                m_db.Close();
        }

        public OtaLoginDorderelStruct getOtaLogin(int id)
        {
            OtaLoginDorderelStruct otalogin = null;
            // Returns null when no row has this id with status STATUS_GUELTIG.
            DataTableReader dtr = m_db.dtrSelectSQL("select * from " + TABLENAME + " where status=" + Constants.STATUS_GUELTIG.ToString() + " and id = " + id.ToString());
            FormDataHandler fdh = new FormDataHandler(dtr);
            if (fdh.check())
            {
                otalogin = getRecord(fdh);
            }
            return otalogin;
        }

        private OtaLoginDorderelStruct getRecord(FormDataHandler fdh)
        {
            // Column values are cast straight to the field types, so get must return an int,
            // string or DateTime matching each cast or the cast throws.
            return new OtaLoginDorderelStruct
            {
                Id = (int)fdh.get("id"),
                MandantId = (int)fdh.get("mandantid"),
                Hotelname = (string)fdh.get("hotelname"),
                HotelCode = (string)fdh.get("hotelcode"),
                Login = (string)fdh.get("login"),
                Passwort = (string)fdh.get("passwort"),
                Status = (int)fdh.get("status"),
                Lastchange = (DateTime)fdh.get("lastchange"),
                Lastchangeuserid = (int)fdh.get("lastchangeuserid")
            };
        }

        public List<OtaLoginDorderelStruct> getOtaLogins()
        {
            List<OtaLoginDorderelStruct> list = new List<OtaLoginDorderelStruct>();
            DataTableReader dtr = m_db.dtrSelectSQL("select * from " + TABLENAME + " where status = " + Constants.STATUS_GUELTIG.ToString());
            FormDataHandler fdh = new FormDataHandler(dtr);
            if (fdh.check())
            {
                // check() has already placed the handler on the first row, so the body runs before
                // next() is asked for more; an empty result gives an empty list.
                do
                {
                    list.Add(getRecord(fdh));
                } while (fdh.next());
            }
            return list;
        }

        public OtaLoginDorderelStruct getOtaLoginOnMandantid(int mandantid)
        {
            OtaLoginDorderelStruct otalogin = null;
            // Only the first row read is returned if several valid rows share the mandant id.
            DataTableReader dtr = m_db.dtrSelectSQL(string.Format("select * from " + TABLENAME + " where status=" + Constants.STATUS_GUELTIG.ToString() + " and mandantid = {0}", mandantid));
            FormDataHandler fdh = new FormDataHandler(dtr);
            if (fdh.check())
            {
                otalogin = getRecord(fdh);
            }
            return otalogin;
        }

        public bool save(OtaLoginDorderelStruct newdata)
        {
            bool result = false;
            dbfield[] dbfields = null;
            // Because the lookup filters on STATUS_GUELTIG, an existing row with another status is
            // not found and a new row is inserted instead.
            OtaLoginDorderelStruct olddata = getOtaLogin(newdata.Id);
            if (olddata != null)
            {
                keytype[] keyfields = Util.getKeyField("id", newdata.Id);
                // The eight column names and setValue indices must stay aligned, e.g. index 3 is
                // login and index 4 passwort.
                dbfields = Util.getDbFields(8, new string[] { "mandantid", "hotelname", "hotelcode", "login", "passwort", "status", "lastchange", "lastchangeuserid" });
                dbfields[0].setValue(newdata.MandantId);
                dbfields[1].setValue(newdata.Hotelname);
                dbfields[2].setValue(newdata.HotelCode);
                dbfields[3].setValue(newdata.Login);
                dbfields[4].setValue(newdata.Passwort);
                dbfields[5].setValue(newdata.Status);
                dbfields[6].setValue(newdata.Lastchange);
                dbfields[7].setValue(newdata.Lastchangeuserid);
                result = m_db.update(TABLENAME, dbfields, keyfields);
            }
            else
            {
                // The insert lists no id column and newdata.Id is not changed afterwards.
                dbfields = Util.getDbFields(8, new string[] { "mandantid", "hotelname", "hotelcode", "login", "passwort", "status", "lastchange", "lastchangeuserid" });
                dbfields[0].setValue(newdata.MandantId);
                dbfields[1].setValue(newdata.Hotelname);
                dbfields[2].setValue(newdata.HotelCode);
                dbfields[3].setValue(newdata.Login);
                dbfields[4].setValue(newdata.Passwort);
                dbfields[5].setValue(newdata.Status);
                dbfields[6].setValue(newdata.Lastchange);
                dbfields[7].setValue(newdata.Lastchangeuserid);
                result = m_db.save(TABLENAME, dbfields);
            }
            return result;
        }
    }
}
