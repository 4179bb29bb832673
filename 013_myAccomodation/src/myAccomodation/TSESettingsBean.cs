/*
 * Reads and writes rows of the tseSettings table, where a tenant (mandantid) can have several
 * rows, each taking effect from its abdatum. There are lookups by id, by tenant for the row in
 * force now, for every tenant's row in force, and by tenant plus USB serial number. Each lookup
 * builds an SQL string and maps the result rows into TSESettingsStruct objects. save looks the id
 * up first and then either updates that row or inserts a new one. Each instance works through its
 * own database object, which the finalizer closes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace myAccomodation
{
    public class TSESettingsBean
    {
        private database m_db;
        private string TABLENAME = "tseSettings";

        public TSESettingsBean(database db)
        {
            // A separate database object is built from the caller's connection string, so this
            // bean's queries, and the close in the finalizer, do not act on the object the caller
            // passed in.
            m_db = new database(db.getConnectionString());
        }
        ~TSESettingsBean()
        {
            // This runs only when the garbage collector finalizes the bean, so the close happens
            // at an unspecified time after the last use.
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        /// <summary>
        /// Returns the row with the given id, or null when there is none. Every column is cast
        /// directly to its field type, and only ipport is checked for an empty value. A row with no
        /// port therefore reads as IPPort 2011 rather than the struct's default of 0.
        /// </summary>
        public TSESettingsStruct get(int id)
        {
            TSESettingsStruct result = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (fdh.check())
            {
                result = new TSESettingsStruct();
                result.Id = (int)fdh.get("id");
                result.MandantId = (int)fdh.get("mandantid");
                result.AbDatum = (DateTime)fdh.get("abdatum");
                result.ClientId = (string)fdh.get("clientid");
                result.TimePIN = (string)fdh.get("timePIN");
                result.AdminPIN = (string)fdh.get("adminPIN");
                result.AdminPUK = (string)fdh.get("adminPUK");
                result.Credential = (string)fdh.get("credential");
                result.USBSerNr = (string)fdh.get("usbsernr");
                result.Laufwerk = (string)fdh.get("laufwerk");
                result.IPPort = fdh.get("ipport") != null && fdh.get("ipport") != DBNull.Value ?
                    (int)fdh.get("ipport") : 2011;
            }

            return result;
        }

        /// <summary>
        /// Returns the settings in force now for one tenant, or null if none of its rows has an
        /// abdatum at or before the local time. Because of the descending order, the row read after
        /// check is the newest one already in force. With rows starting at A and at a later B, and
        /// now after B, B's row is returned; with now between A and B, A's row is returned.
        /// </summary>
        public TSESettingsStruct getOnMandantId(int mandantid)
        {
            TSESettingsStruct result = null;
            // The current date and time are written in the culture-independent ISO 8601 form,
            // so the database reads the same value on every machine.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where mandantid = " + mandantid.ToString() + " and " +
                "abdatum <= '" + DateTime.Now.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture) + "' " +
                "order by abdatum desc"));
            if (fdh.check())
            {
                result = new TSESettingsStruct();
                result.Id = (int)fdh.get("id");
                result.MandantId = (int)fdh.get("mandantid");
                result.AbDatum = (DateTime)fdh.get("abdatum");
                result.ClientId = (string)fdh.get("clientid");
                result.TimePIN = (string)fdh.get("timePIN");
                result.AdminPIN = (string)fdh.get("adminPIN");
                result.AdminPUK = (string)fdh.get("adminPUK");
                result.Credential = (string)fdh.get("credential");
                result.USBSerNr = (string)fdh.get("usbsernr");
                result.Laufwerk = (string)fdh.get("laufwerk");
                result.IPPort = fdh.get("ipport") != null && fdh.get("ipport") != DBNull.Value ?
                    (int)fdh.get("ipport") : 2011;
            }

            return result;
        }

        //Alle aktuellen Einstellungen
        public List<TSESettingsStruct> getAll()
        {
            // getdate() below is the database server's clock, whereas getOnMandantId compares with
            // the local machine's clock, so the two can disagree near a change of abdatum.
            List<TSESettingsStruct> result = new List<TSESettingsStruct>();
            TSESettingsStruct data = null;
            // As in getOnMandantId, only rows whose abdatum has come are read, so a row with a
            // future abdatum does not yet replace its tenant's row in force.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where abdatum <= getdate() order by abdatum desc"));
            //Only the last values are relevant
            System.Collections.Hashtable mandantlist = new System.Collections.Hashtable();
            if (fdh.check())
            {
                do
                {
                    // Rows arrive newest first, so the first row seen for a tenant is the one in
                    // force, and later rows for that tenant are skipped. For a tenant with past
                    // rows starting at A and at a later B, B's row is added and A's is skipped,
                    // giving one entry per tenant.
                    if (!mandantlist.ContainsKey((int)fdh.get("mandantid")))
                    {
                        data = new TSESettingsStruct();
                        data.Id = (int)fdh.get("id");
                        data.MandantId = (int)fdh.get("mandantid");
                        data.AbDatum = (DateTime)fdh.get("abdatum");
                        data.ClientId = (string)fdh.get("clientid");
                        data.TimePIN = (string)fdh.get("timePIN");
                        data.AdminPIN = (string)fdh.get("adminPIN");
                        data.AdminPUK = (string)fdh.get("adminPUK");
                        data.Credential = (string)fdh.get("credential");
                        data.USBSerNr = (string)fdh.get("usbsernr");
                        data.Laufwerk = (string)fdh.get("laufwerk");
                        data.IPPort = fdh.get("ipport") != null && fdh.get("ipport") != DBNull.Value ?
                            (int)fdh.get("ipport") : 2011;
                        result.Add(data);
                        // The tenant id serves as both key and value; only the key is ever
                        // checked.
                        mandantlist.Add((int)fdh.get("mandantid"), (int)fdh.get("mandantid"));
                    }

                } while (fdh.next());
            }

            // The list is empty when no row has an abdatum at or before the server's current time.
            return result;
        }

        /// <summary>
        /// Returns the id of the newest row by abdatum, future ones included, for the tenant and
        /// USB serial number, or 0 when none matches. A null serial is searched as an empty string.
        /// Each single quote is doubled so that a serial such as O'1 stays inside the SQL string
        /// literal.
        /// </summary>
        public int find(int mandantid, string usbsernr)
        {
            int result = 0;
            string s = String.Format("select id from {0} where mandantid={1} and usbsernr='{2}' order by abdatum desc",
                TABLENAME, mandantid, (usbsernr ?? "").Replace("'", "''"));
            dbfield[] db = m_db.aSelectSQL(s);
            if (db != null && db.Length > 0)
            {
                // Only the first returned value is used, which under the descending order is the
                // newest matching row's id.
                result = (int)db[0].getValue();
            }

            return result;
        }

        /// <summary>
        /// Updates the row whose id equals newdata.Id if get finds it, and otherwise inserts a new
        /// row, so an Id for which get finds nothing leads to an insert. Returns whatever the
        /// database object's update or save reports.
        /// </summary>
        public bool save(TSESettingsStruct newdata)
        {
            bool result = false;
            dbfield[] f = null;
            if (this.get(newdata.Id) != null)
            {
                keytype[] ke = Util.getKeyField("id", newdata.Id);

                // The positions in the name array and the indexes of f must match, since f[9] is
                // written to ipport. Adding a column means extending the name list, the count
                // passed in and the setValue calls together.
                f = Util.getDbFields(10, new string[] { 
                    "mandantid", "abdatum", "clientid", "timePIN", 
                    "adminPIN","adminPUK","credential","usbsernr","laufwerk","ipport" }, null);
                f[0].setValue(newdata.MandantId);
                f[1].setValue(newdata.AbDatum);
                f[2].setValue(newdata.ClientId);
                f[3].setValue(newdata.TimePIN);
                f[4].setValue(newdata.AdminPIN);
                f[5].setValue(newdata.AdminPUK);
                f[6].setValue(newdata.Credential);
                f[7].setValue(newdata.USBSerNr);
                f[8].setValue(newdata.Laufwerk);
                f[9].setValue(newdata.IPPort);
                // The key field limits the update to the single row with this id; id itself is not
                // among the written columns.
                result = m_db.update(TABLENAME, f, ke);
            }
            else
            {
                f = Util.getDbFields(10, new string[] { 
                    "mandantid", "abdatum", "clientid", "timePIN" ,
                    "adminPIN","adminPUK","credential","usbsernr","laufwerk","ipport" }, null);
                f[0].setValue(newdata.MandantId);
                f[1].setValue(newdata.AbDatum);
                f[2].setValue(newdata.ClientId);
                f[3].setValue(newdata.TimePIN);
                f[4].setValue(newdata.AdminPIN);
                f[5].setValue(newdata.AdminPUK);
                f[6].setValue(newdata.Credential);
                f[7].setValue(newdata.USBSerNr);
                f[8].setValue(newdata.Laufwerk);
                f[9].setValue(newdata.IPPort);
                // The insert writes no id column and leaves newdata.Id unchanged, so a caller that
                // needs the new row's id has to read it back, for example through find.
                result = m_db.save(TABLENAME, f);
            }


            return result;
        }

    } //TSESettingsBean


} //Namespace
