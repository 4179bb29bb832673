/*
 * Stores per-user visibility of home items in the homeSettings table, with one row per userid and
 * itemid pair and a hide flag. The bean opens its own connection from the caller's connection
 * string and closes it in its finalizer. Reads return structs or a boolean. save first looks up
 * the pair through getSetting and then either updates or inserts.
 */
using System.Collections.Generic;

namespace myAccomodation
{
    public class HomeSettingsStruct
    {
        private int itemid = 0;
        private int userid = 0;
        private int hide = 0;

        public HomeSettingsStruct()
        {
        }

        public int ItemId
        {
            get { return itemid; }
            set { itemid = value; }
        }

        public int UserId
        {
            get { return userid; }
            set { userid = value; }
        }

        public int Hide
        {
            get { return hide; }
            set { hide = value; }
        }
    }

    public class HomeSettingsBean
    {
        private database m_db;
        private string TABLENAME = "homeSettings";

        public HomeSettingsBean(database db)
        {
			this.m_db = new database(db.getConnectionString());
        }

        ~HomeSettingsBean()
        {
            if (this.m_db != null)
            {
                this.m_db.Close();
            }
        }

        /// <summary>
        /// Returns all rows for one user in no set order; a user without rows gets an empty list.
        /// </summary>
        public List<HomeSettingsStruct> getSettings(int dUserId)
        {
            List<HomeSettingsStruct> hl = new List<HomeSettingsStruct>();
            HomeSettingsStruct s = null;

            FormDataHandler fdh = new FormDataHandler(this.m_db.dtrSelectSQL(
                string.Format("select * from {0} where userid={1}", TABLENAME, dUserId)));

            if (fdh.check())
            {
                do
                {
                    s = new HomeSettingsStruct();

                    s.ItemId = (int)fdh.get("itemid");
                    s.UserId = (int)fdh.get("userid");
                    s.Hide = (int)fdh.get("hide");

                    hl.Add(s);
                }
                while (fdh.next());
            }

            return hl;
        }

        /// <summary>
        /// Returns null when the user has no row for that item.
        /// </summary>
        public HomeSettingsStruct getSetting(int dUserid, int dItemId)
        {
            HomeSettingsStruct s = null;

            FormDataHandler fdh = new FormDataHandler(this.m_db.dtrSelectSQL("select * from " + TABLENAME + " where userid = " + dUserid.ToString() + " and itemid = " + dItemId.ToString()));

            if (fdh.check())
            {
                s = new HomeSettingsStruct();

                s.ItemId = (int)fdh.get("itemid");
                s.UserId = (int)fdh.get("userid");
                s.Hide = (int)fdh.get("hide");
            }

            return s;
        }

        /// <summary>
        /// Returns true only when a row exists and hide is exactly 1. No row, a null result, or any
        /// other value such as 0 or 2 gives false.
        /// </summary>
        public bool isHidden(int dUserId, int dItemId)
        {
            bool bret = false;

            dbfield[] db = this.m_db.aSelectSQL(string.Format(
                "select hide from {0} where userid={1} and itemid={2}",
                TABLENAME, dUserId, dItemId));

            if ((db != null) && (db.Length > 0))
            {
                bret = ((int)db[0].getValue() == 1 ? true : false);
            }

            return bret;
        }

        /// <summary>
        /// Returns the exact opposite of isHidden in every case: it starts as true and turns false
        /// only when a row exists with hide equal to 1. An item with no row therefore counts as
        /// visible.
        /// </summary>
        public bool isVisible(int dUserId, int dItemId)
        {
            bool bret = true;

            dbfield[] db = this.m_db.aSelectSQL(string.Format(
                "select hide from {0} where userid={1} and itemid={2}",
                TABLENAME, dUserId, dItemId));

            if ((db != null) && (db.Length > 0))
            {
                bret = ((int)db[0].getValue() == 1 ? false : true);
            }

            return bret;
        }

        /// <summary>
        /// The userid and itemid pair acts as the key: if getSetting finds the pair the row is
        /// updated, otherwise a new one is inserted. The update also writes itemid and userid, but
        /// with the same values it is keyed on, so only hide changes.
        /// </summary>
        public bool save(HomeSettingsStruct newdata)
        {
            bool bret = false;
            dbfield[] fields = null;

            if (getSetting(newdata.UserId, newdata.ItemId) != null)  //gefunden, also Update
            {
                keytype[] keys = new keytype[2];
                keys[0] = new keytype();
                keys[1] = new keytype();

                keys[0].setKeyField("itemid");
                keys[1].setKeyField("userid");

                // Key values are passed as strings formatted from the ints, and index 0 and 1 must
                // match the key fields set just above.
                keys[0].setKeyValue(string.Format("{0}", newdata.ItemId));
                keys[1].setKeyValue(string.Format("{0}", newdata.UserId));

                fields = Util.getDbFields(3, new string[] { "itemid", "userid", "hide" });

                fields[0].setValue(newdata.ItemId);
                fields[1].setValue(newdata.UserId);
                fields[2].setValue(newdata.Hide);

                bret = this.m_db.update(TABLENAME, fields, keys);
            }
            else
            {
                fields = Util.getDbFields(3, new string[] { "itemid", "userid", "hide" });

                fields[0].setValue(newdata.ItemId);
                fields[1].setValue(newdata.UserId);
                fields[2].setValue(newdata.Hide);

                bret = this.m_db.save(TABLENAME, fields);
            }

            return bret;
        }

        public string getLastError()
        {
            return this.m_db.getLastError();
        }
    }
}
