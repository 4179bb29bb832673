/*
 * Keeps one row per client IP in the logon table, holding a counter of active sessions and the
 * last logon and logoff times. registerLogon and registerLogoff read the row through getLogon,
 * change the counter and times, and write it back through save. save updates by ip when a row
 * exists and inserts otherwise. getCurrentStationsCount counts rows whose counter is at least 1.
 */
using System;

namespace myAccomodation
{
    /// <summary>
    /// Defaults are an empty ip, counter 0 and Util.getMinDate() for both times; registerLogon
    /// relies on the 0 so that a new row starts at 1.
    /// </summary>
    public class LogonStruct
    {
        private string ip = "";
        public string IP
        {
            set
            {
                ip = value;
            }

            get
            {
                return ip;
            }
        }
        private DateTime logonat = Util.getMinDate();
        public DateTime LogonAt
        {
            set
            {
                logonat = value;
            }

            get
            {
                return logonat;
            }
        }
        private int aktiv = 0;
        public int Aktiv
        {
            set
            {
                aktiv = value;
            }
            get
            {
                return aktiv;
            }
        }
        private DateTime logoffat = Util.getMinDate();
        public DateTime LogoffAt
        {
            set
            {
                logoffat = value;
            }

            get
            {
                return logoffat;
            }
        }
    }

    public class LogonBean
    {
        private database m_db;
        private string TABLENAME = "logon";

        /// <summary>
        /// A null db leaves m_db null. getLogon then returns null, but save and
        /// getCurrentStationsCount call m_db without a check and so need a non-null db.
        /// </summary>
        public LogonBean(database db)
        {
            if (db != null)
            {
                m_db = new database(db.getConnectionString());
            }
        }

        ~LogonBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        public LogonStruct getLogon(string ip)
        {
            LogonStruct logon = null;
            if (m_db != null)
            {
                // Null becomes an empty string and single quotes are doubled before the ip is
                // placed between quotes.
                FormDataHandler dtr = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where ip = '" + (ip ?? "").Replace("'", "''") + "'"));
                if (dtr.check())
                {
                    logon = new LogonStruct();
                    logon.IP = (string)dtr.get("ip");
                    logon.LogonAt = (DateTime)dtr.get("logonat");
                    logon.Aktiv = (int)dtr.get("aktiv");
                    logon.LogoffAt = (DateTime)dtr.get("logoffat");
                }
            }

            return logon;
        }

        public bool save(LogonStruct newdata)
        {
            bool bSuccess = false;
            dbfield[] feldInhalt = null;

            // The update is keyed on ip, so as long as rows are written only through this method,
            // each ip keeps a single row.
            if (getLogon(newdata.IP) != null)
            {
                //Update
                keytype[] key = Util.getKeyField("ip", newdata.IP);

                feldInhalt = Util.getDbFields(3, new string[] { "logonat", "aktiv", "logoffat" });
                feldInhalt[0].setValue(newdata.LogonAt);
                feldInhalt[1].setValue(newdata.Aktiv);
                feldInhalt[2].setValue(newdata.LogoffAt);

                bSuccess = m_db.update(TABLENAME, feldInhalt, key);
            }
            else
            {
                feldInhalt = Util.getDbFields(4, new string[] { "ip", "logonat", "aktiv", "logoffat" });

                feldInhalt[0].setValue(newdata.IP);
                feldInhalt[1].setValue(newdata.LogonAt);
                feldInhalt[2].setValue(newdata.Aktiv);
                feldInhalt[3].setValue(newdata.LogoffAt);

                bSuccess = m_db.save(TABLENAME, feldInhalt);
            }

            return bSuccess;
        }

        /// <summary>
        /// Adds one to the counter for Util.getIP(), e.g. 2 becomes 3, stamps the logon time and
        /// resets the logoff time to the minimum date while the session is open.
        /// </summary>
        public void registerLogon(string sHostname)
        {
            LogonStruct logon = null;
            string ip = Util.getIP();

            logon = getLogon(ip);
            if (logon == null)
            {
                logon = new LogonStruct();
                logon.IP = Util.getIP();
            }

            logon.Aktiv += 1;
            logon.LogonAt = DateTime.Now;
            logon.LogoffAt = Util.getMinDate();

            save(logon);
        }

        /// <summary>
        /// Subtracts one from the counter and clamps at 0, so a logoff at 0 stores 0 rather than
        /// -1, then stamps the logoff time. Nothing is written when no row matches the passed
        /// string.
        /// </summary>
        public void registerLogoff(string sHostname)
        {
            LogonStruct logon = getLogon(sHostname);
            if (logon != null)
            {
                logon.LogoffAt = DateTime.Now;
                logon.Aktiv -= 1;
                if (logon.Aktiv < 0)
                {
                    logon.Aktiv = 0;
                }

                save(logon);
            }
        }

        public int getCurrentStationsCount()
        {
            int iAnz = 0;
            // Counts stations with at least one open session, not the sum of the counters; for
            // example, counters 3, 1 and 0 give 2.
            dbfield[] feld = m_db.aSelectSQL("select count(aktiv) from logon where aktiv>=1");
            if (feld != null)
            {
                // Only the first field is read, and the cast needs the count boxed as int.
                iAnz = (int)feld[0].getValue();
            }
            return iAnz;
        }

    }
}
