/*
 * Reads and writes rows of the otaloginDirs21 table as OtaLoginDirs21Struct objects over the
 * bean's own database connection, which the finalizer closes. Each read builds a SQL string, wraps
 * the DataTableReader in a FormDataHandler and turns rows into structs through getRecord. All
 * reads see only rows whose status equals Constants.STATUS_GUELTIG. save looks the id up with
 * getOtaLogin first, then updates that row by id or inserts a new one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using myAccomodation;

namespace DatabaseHandling
{
    public class OtaLoginDirs21Bean
    {
        private database m_db;
        private string TABLENAME = "otaloginDirs21";

        public OtaLoginDirs21Bean(database db)
        {
            // A new database object is built from the caller's connection string, so this bean
            // does not share the caller's object and closes only its own.
            m_db = new database(db.getConnectionString());
        }

        ~OtaLoginDirs21Bean()
        {
            if (m_db != null)
                m_db.Close();
        }

        public OtaLoginDirs21Struct getOtaLogin(int id)
        {
            OtaLoginDirs21Struct otalogin = null;
            DataTableReader dtr = m_db.dtrSelectSQL("select * from " + TABLENAME + " where status=" + Constants.STATUS_GUELTIG.ToString() + " and id = " + id.ToString());
            FormDataHandler fdh = new FormDataHandler(dtr);
            if (fdh.check())
            {
                otalogin = getRecord(fdh);
            }
            return otalogin;
        }

        private OtaLoginDirs21Struct getRecord(FormDataHandler fdh)
        {
            // Each column value is cast directly to the field type, so a column that yields
            // another type through get makes the cast throw.
            return new OtaLoginDirs21Struct
            {
                Id = (int)fdh.get("id"),
                MandantId = (int)fdh.get("mandantId"),
                PropertyId = (int)fdh.get("propertyId"),
                PropertyPasswort = (string)fdh.get("propertyPasswort"),
                Status = (int)fdh.get("status"),
                Lastchange = (DateTime)fdh.get("lastchange"),
                Lastchangeuserid = (int)fdh.get("lastchangeuserid")
            };
        }

        public List<OtaLoginDirs21Struct> getOtaLogins()
        {
            List<OtaLoginDirs21Struct> list = new List<OtaLoginDirs21Struct>();
            DataTableReader dtr = m_db.dtrSelectSQL("select * from " + TABLENAME + " where status = " + Constants.STATUS_GUELTIG.ToString());
            FormDataHandler fdh = new FormDataHandler(dtr);
            if (fdh.check())
            {
                // do/while fits because check() already leaves the handler on the first row and
                // next() moves on until the rows run out; with no rows the list comes back empty,
                // not null.
                do
                {
                    list.Add(getRecord(fdh));
                } while (fdh.next());
            }
            return list;
        }

        public OtaLoginDirs21Struct getOtaLoginOnMandantid(int mandantid)
        {
            OtaLoginDirs21Struct otalogin = null;
            // When several valid rows share the mandant id, only the row the handler is on after
            // check() is returned.
            DataTableReader dtr = m_db.dtrSelectSQL(string.Format("select * from " + TABLENAME + " where status=" + Constants.STATUS_GUELTIG.ToString() + " and mandantid = {0}", mandantid));
            FormDataHandler fdh = new FormDataHandler(dtr);
            if (fdh.check())
            {
                otalogin = getRecord(fdh);
            }
            return otalogin;
        }

        public bool save(OtaLoginDirs21Struct newdata)
        {
            bool result = false;
            dbfield[] dbfields = null;
            // getOtaLogin only finds rows with status STATUS_GUELTIG, so an id whose row has
            // another status also takes the insert branch.
            OtaLoginDirs21Struct olddata = getOtaLogin(newdata.Id);
            if (olddata != null)
            {
                keytype[] keyfields = Util.getKeyField("id", newdata.Id);
                // Names and values line up by index, so the six setValue calls must follow the
                // order of this column array.
                dbfields = Util.getDbFields(6, new string[] { "mandantid", "propertyId", "propertyPasswort", "status", "lastchange", "lastchangeuserid" });
                dbfields[0].setValue(newdata.MandantId);
                dbfields[1].setValue(newdata.PropertyId);
                dbfields[2].setValue(newdata.PropertyPasswort);
                dbfields[3].setValue(newdata.Status);
                dbfields[4].setValue(newdata.Lastchange);
                dbfields[5].setValue(newdata.Lastchangeuserid);
                result = m_db.update(TABLENAME, dbfields, keyfields);
            }
            else
            {
                // The insert writes the same six columns, none of them id, and newdata.Id is left
                // as it was.
                dbfields = Util.getDbFields(6, new string[] { "mandantid", "propertyId", "propertyPasswort", "status", "lastchange", "lastchangeuserid" });
                dbfields[0].setValue(newdata.MandantId);
                dbfields[1].setValue(newdata.PropertyId);
                dbfields[2].setValue(newdata.PropertyPasswort);
                dbfields[3].setValue(newdata.Status);
                dbfields[4].setValue(newdata.Lastchange);
                dbfields[5].setValue(newdata.Lastchangeuserid);
                result = m_db.save(TABLENAME, dbfields);
            }
            return result;
        }
    }
}
