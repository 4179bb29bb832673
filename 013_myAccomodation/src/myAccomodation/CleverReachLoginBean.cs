/*
 * Reads and writes rows of the cleverreachLogin table, each holding a mandant's customer number,
 * user name, password, a status and a last-change stamp. Every read returns only rows whose status
 * equals Constants.STATUS_GUELTIG and maps them through the public fill. save writes whatever
 * Status the struct carries and chooses update or insert only from whether Id is above 0. The bean
 * works over a connection it opens from the caller's connection string and closes in its
 * finalizer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace myAccomodation
{
    /// <summary>
    /// Struktur Tabelle cleverreachLogin
    /// </summary>
    public class CleverReachLoginStruct
    {
        private Int32 id;
        private Int32 mandantid;
        private Int32 kdnr;
        private String benutzer = "";
        private String passwort = "";
        private Int32 status;
        /// <summary>
        /// Stays DateTime.MinValue until set; save writes it exactly as given.
        /// </summary>
        private DateTime lastchange = DateTime.MinValue;
        private Int32 lastchangeuserid ;

        public CleverReachLoginStruct()
        {

        }

        public int Id { get => id; set => id = value; }
        public int MandantId { get => mandantid; set => mandantid = value; }
        public int Kundennummer { get => kdnr; set => kdnr = value; }
        public String Benutzer { get => benutzer; set => benutzer = value; }
        public String Passwort { get => passwort; set => passwort = value; }
        public int Status { get => status; set => status = value; }
        public DateTime Lastchange { get => lastchange; set => lastchange = value; }
        public int Lastchangeuserid { get => lastchangeuserid; set => lastchangeuserid = value; }
    }

    /// <summary>
    /// Beanklasse cleverreach
    /// </summary>
    public class CleverReachLoginBean
    {
        database m_db;
        String TABLENAME = "cleverreachLogin";

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="db">Referenz zur Datenbank</param>
        public CleverReachLoginBean(database db)
        {
            // Opens a separate connection owned by this bean.
            m_db = new database(db.getConnectionString());
        }

        /// <summary>
        /// Destruktor
        /// </summary>
        ~CleverReachLoginBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        public String getLastError()
        {
            return m_db.getLastError();
        }


        /// <summary>
        /// Public, so any code holding a FormDataHandler on this table can map a row. The column
        /// kundennummer lands in the kdnr field, and a NULL in lastchange or any Int32 column makes
        /// its cast throw.
        /// </summary>
        public CleverReachLoginStruct fill(FormDataHandler fdh)
        {
           return new CleverReachLoginStruct
            {
                Id = (Int32)fdh.get("id"),
                MandantId = (Int32)fdh.get("mandantid"),
                Kundennummer = (Int32)fdh.get("kundennummer"),
                Benutzer = (String)fdh.get("benutzer"),
                Passwort = (String)fdh.get("passwort"),
                Status = (Int32)fdh.get("status"),
                Lastchange = (DateTime)fdh.get("lastchange"),
                Lastchangeuserid = (Int32)fdh.get("lastchangeuserid")
            };
        }
        /// <summary>
        /// gibt einen einzelnen Datensatz zurück anhand der Id
        /// </summary>
        /// <param name="id">Id des Datensatzes </param>
        public CleverReachLoginStruct getLogin(Int32 id)
        {
            CleverReachLoginStruct dataS = null;
            // Because of the status filter, a stored row with another status gives null here, just
            // as a missing id does.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where status=" + Constants.STATUS_GUELTIG.ToString() + " and id = " + id.ToString()));
            if (fdh.check())
            {
                dataS = fill(fdh);
            }
            return dataS;
        }

        public List<CleverReachLoginStruct> getLogins()
        {
            List<CleverReachLoginStruct> retval = new List<CleverReachLoginStruct>();
            CleverReachLoginStruct dataS = null;
            // Returns every valid login across all mandants, with no order set by the query.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where status = " + Constants.STATUS_GUELTIG.ToString()));
            if (fdh.check())
            {
                do
                {
                    dataS = fill(fdh);
                    retval.Add(dataS);
                } while (fdh.next());
            }
            return retval;
        }

        public CleverReachLoginStruct getLoginOnMandantid(int mandantid)
        {
            CleverReachLoginStruct dataS = null;
            // With several valid rows for one mandantid, only the first row the reader yields is
            // returned; the query has no order by, so which one that is isn't fixed.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from " + TABLENAME + " where status=" + Constants.STATUS_GUELTIG.ToString() + " and mandantid = {0}", mandantid)));
            if (fdh.check())
            {
                dataS = fill(fdh);
            }
            return dataS;
        }

       

        /// <summary>
        /// Sichert eine CleverReachLoginStruct in die Datenbank
        /// Bei vorhandener Id wird ein Update ausgeführt sonst ein Insert
        /// </summary>
        public bool save(CleverReachLoginStruct newdata)
        {
            bool bret = false;
            dbfield[] data = null;
            // Any id above 0 is updated by id regardless of status, so a stored row is not inserted
            // again; database.update inserts when no row has this id.
            if (newdata.Id > 0)
            {
                //update
                keytype[] keyf = Util.getKeyField("id", newdata.Id);
                // id is not written; both branches use the same seven columns, with each data
                // index matching its name.
                data = Util.getDbFields(7, new String[] { "mandantid", "kundennummer", "benutzer", "passwort", "status", "lastchange", "lastchangeuserid" }, null);
                data[0].setValue(newdata.MandantId);
                data[1].setValue(newdata.Kundennummer);
                data[2].setValue(newdata.Benutzer);
                data[3].setValue(newdata.Passwort);
                data[4].setValue(newdata.Status);
                data[5].setValue(newdata.Lastchange);
                data[6].setValue(newdata.Lastchangeuserid);
                
                bret = m_db.update(TABLENAME, data, keyf);
            }
            else
            {
                //insert
                data = Util.getDbFields(7, new String[] { "mandantid", "kundennummer", "benutzer", "passwort", "status", "lastchange", "lastchangeuserid" }, null);
                data[0].setValue(newdata.MandantId);
                data[1].setValue(newdata.Kundennummer);
                data[2].setValue(newdata.Benutzer);
                data[3].setValue(newdata.Passwort);
                data[4].setValue(newdata.Status);
                data[5].setValue(newdata.Lastchange);
                data[6].setValue(newdata.Lastchangeuserid);
                // The id of the inserted row is not copied back, so the struct keeps Id 0 and
                // saving it again inserts another row.
                bret = m_db.save(TABLENAME, data);
            }
            return bret;
        }

    }
}
