/*
 * Reads and writes rows of the user_settings table, each holding one integer value per user, IP
 * address and key, and carries them in UserSettingsStruct. The bean opens its own database
 * connection from the caller's connection string and closes it in its finalizer. Rows are fetched
 * by id or by the user, IP and key triple; save decides between update and insert by first looking
 * up the row by Id.
 */
using System;
using System.Linq;

namespace myAccomodation
{
    public class UserSettingsStruct
    {
        private int id = 0;
        private int userid = 0;
        private string ip = "";
        private string schluessel = "";
        private int wert = 0;
        private DateTime lastchange = DateTime.MinValue;

        public UserSettingsStruct()
        {
        }

        public int Id { get => id; set => id = value; }
        public int UserId { get => userid; set => userid = value; }
        public string IP { get => ip; set => ip = value; }
        public string Schluessel { get => schluessel; set => schluessel = value; }
        public int Wert { get => wert; set => wert = value; }
        public DateTime Lastchange { get => lastchange; set => lastchange = value; }
    }

    public class UserSettingsBean
    {
        /// <summary>
        /// Opens a separate database instance built from the given connection string, so work done
        /// here does not go through the caller's connection object.
        /// </summary>
        public UserSettingsBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        /// <summary>
        /// Runs only when the garbage collector finalizes the bean, so the connection stays open
        /// until then.
        /// </summary>
        ~UserSettingsBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }
        

        /// <summary>
        /// Returns null when no row has this id; a null or DBNull lastchange becomes
        /// DateTime.MinValue.
        /// </summary>
        public UserSettingsStruct get(int id)
        {
            UserSettingsStruct res = null;

            FormDataHandler handler = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));

            if (handler.check())
            {
                res = new UserSettingsStruct();
                res.Id = (int)handler.get("id");
                res.UserId = (int)handler.get("userid");
                res.IP = (string)handler.get("ip");
                res.Schluessel = (string)handler.get("schluessel");
                res.Wert = (int)handler.get("wert");
                res.Lastchange = (handler.get("lastchange") == null || handler.get("lastchange") == System.DBNull.Value) ? DateTime.MinValue : (DateTime)handler.get("lastchange");
            }

            return res;
        }

        public UserSettingsStruct get(int userid, string ip, string schluessel)
        {
            UserSettingsStruct res = null;

            // Both text values are quoted with escapeSql, so a quote in the IP or key cannot end
            // the SQL literal early.
            FormDataHandler handler = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where userid = " + userid.ToString() + " and ip = '" + escapeSql(ip) + "' and schluessel = '" + escapeSql(schluessel) + "'"));

            if (handler.check())
            {
                res = new UserSettingsStruct();
                res.Id = (int)handler.get("id");
                res.UserId = (int)handler.get("userid");
                res.IP = (string)handler.get("ip");
                res.Schluessel = (string)handler.get("schluessel");
                res.Wert = (int)handler.get("wert");
                res.Lastchange = (handler.get("lastchange") == null || handler.get("lastchange") == System.DBNull.Value) ? DateTime.MinValue : (DateTime)handler.get("lastchange");
            }

            return res;
        }

        /// <summary>
        /// An Id above 0 whose row still exists is updated in place; an Id of 0, or one whose row
        /// is gone, leads to an insert of the same five columns. The result is the database call's
        /// success flag, and getLastError explains a false.
        /// </summary>
        public bool save(UserSettingsStruct newdata)
        {
            bool ret = false;
            dbfield[] saveFields = null;

            UserSettingsStruct og = null;
            if (newdata.Id > 0)
            {
                //upd
                og = get(newdata.Id);
            }

            if (og != null)
            {
                keytype[] key = Util.getKeyField("id", newdata.Id);

                // field daten abfuellen
                saveFields = Util.getDbFields(5, new String[] {  "userid", "ip", "schluessel", "wert", "lastchange"   }, null);

                saveFields[0].setValue(newdata.UserId);
                saveFields[1].setValue(newdata.IP);
                saveFields[2].setValue(newdata.Schluessel);
                saveFields[3].setValue(newdata.Wert);
                saveFields[4].setValue(newdata.Lastchange);

                ret = m_db.update(TABLENAME, saveFields, key);
            }
            else
            {

                // field daten abfuellen
                saveFields = Util.getDbFields(5, new String[] { "userid", "ip", "schluessel", "wert", "lastchange" }, null);

                saveFields[0].setValue(newdata.UserId);
                saveFields[1].setValue(newdata.IP);
                saveFields[2].setValue(newdata.Schluessel);
                saveFields[3].setValue(newdata.Wert);
                saveFields[4].setValue(newdata.Lastchange);

                ret = m_db.save(TABLENAME, saveFields);

            }

            return ret;
        }

        public string getLastError()
        {
            return m_db.getLastError();
        }

        /// <summary>
        /// Doubles single quotes for SQL literals and turns null into an empty string, for example
        /// a'b becomes a''b.
        /// </summary>
        private static string escapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        // attributes
        private string TABLENAME = "user_settings";

        private database m_db = null;
    }
}
