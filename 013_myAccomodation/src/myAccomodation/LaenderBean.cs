/*
 * Reads and writes rows of the laender table and turns each row into a LaenderStruct. The
 * constructor builds a database object of its own from the caller's connection string. Every query
 * runs through that object, and the finalizer closes it. The three bulk readers run the same query
 * sorted by Deutsch and differ only in the container they return: a list in that order, a
 * Hashtable keyed by both country codes, or one keyed by LandId. getLand fetches a single row,
 * save chooses between update and insert, and getLastError reads the last error from the bean's
 * own database object.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace myAccomodation
{
    public class LaenderBean
    {
        /// <summary>
        /// A separate instance built in the constructor; the database passed in is used only for
        /// its connection string and is not kept.
        /// </summary>
        private database m_db;
        private String TABLENAME = "laender";

        public LaenderBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        /// <summary>
        /// Runs when the garbage collector finalizes the bean, not at a point the caller controls;
        /// m_db is the only thing it closes.
        /// </summary>
        ~LaenderBean() {
            if (m_db != null) {
                m_db.Close();
            }
        }

        /// <summary>
        /// Doubles every single quote so the value stays inside a quoted SQL literal, e.g. O'Brien
        /// becomes O''Brien. Null comes back as null, and string concatenation then turns it into
        /// an empty literal.
        /// </summary>
        private static String escapeSql(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public List<LaenderStruct> getLaender()
        {
            List<LaenderStruct> laenderisos = new List<LaenderStruct>();
            LaenderStruct land = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0} order by Deutsch", TABLENAME)));
            // The do/while reads the current row before calling next, so the row available right
            // after check is included; when check fails the list is returned empty.
            if (fdh.check())
            {
                do
                {
                    land = new LaenderStruct();
                    // Each cast unboxes the column value, so a null or a value of another numeric
                    // type throws here. The English column feeds the Englisch property.
                    land.LandId = (int)fdh.get("LandId");
                    land.Deutsch = (string)fdh.get("Deutsch");
                    land.Englisch = (string)fdh.get("English");
                    land.Code2 = (string)fdh.get("Code2");
                    land.Code3 = (string)fdh.get("Code3");
                    land.StatLandNr = (int)fdh.get("statlandnr");
                    laenderisos.Add(land);
                }
                while (fdh.next());
            }
            return laenderisos;
        }

        public Hashtable getLaenderHashtable()
        {
            Hashtable hashtable = new Hashtable();
            LaenderStruct land = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0} order by Deutsch", TABLENAME)));
            if (fdh.check())
            {
                do
                {
                    land = new LaenderStruct();
                    land.LandId = (int)fdh.get("LandId");
                    land.Deutsch = (string)fdh.get("Deutsch");
                    land.Englisch = (string)fdh.get("English");
                    land.Code2 = (string)fdh.get("Code2");
                    land.Code3 = (string)fdh.get("Code3");
                    land.StatLandNr = (int)fdh.get("statlandnr");
                    // Code2 and Code3 share one key space, and a row with Code2 AT and Code3 AUT
                    // is stored under both keys pointing to the same object. A code is skipped
                    // when it is empty, "...", "..", or already present, so when rows share a code
                    // the first one in Deutsch order wins. Both codes must be non-null because
                    // Equals is called on them.
                    if (!land.Code2.Equals("...") && !land.Code2.Equals("..") && (land.Code2.Length > 0) && !hashtable.ContainsKey(land.Code2))
                    {
                        hashtable.Add(land.Code2, land);
                    }
                    if (!land.Code3.Equals("...") && !land.Code3.Equals("..") && (land.Code3.Length > 0) && !hashtable.ContainsKey(land.Code3))
                    {
                        hashtable.Add(land.Code3, land);
                    }
                }
                while (fdh.next());
            }
            return hashtable;
        }

        public Hashtable getLaenderHashtableOnId()
        {
            Hashtable hashtable = new Hashtable();
            LaenderStruct land = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0} order by Deutsch", TABLENAME)));
            if (fdh.check())
            {
                do
                {
                    land = new LaenderStruct();
                    land.LandId = (int)fdh.get("LandId");
                    land.Deutsch = (string)fdh.get("Deutsch");
                    land.Englisch = (string)fdh.get("English");
                    land.Code2 = (string)fdh.get("Code2");
                    land.Code3 = (string)fdh.get("Code3");
                    land.StatLandNr = (int)fdh.get("statlandnr");
                    // Hashtable.Add throws ArgumentException on a repeated LandId; no duplicate
                    // check is made here.
                    hashtable.Add(land.LandId, land);
                }
                while (fdh.next());
            }
            return hashtable;
        }



        public LaenderStruct getLand(int landid)
        {
            LaenderStruct land = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where landid = " + landid));
            // Only the first returned row is read; null is returned when no row has that landid.
            if (fdh.check())
            {
                land = new LaenderStruct();
                land.LandId = (int)fdh.get("LandId");
                land.Deutsch = (string)fdh.get("Deutsch");
                land.Englisch = (string)fdh.get("English");
                land.Code2 = (string)fdh.get("Code2");
                land.Code3 = (string)fdh.get("Code3");
                land.StatLandNr = (int)fdh.get("statlandnr");
            }
            return land;
        }

        /// <summary>
        /// Matches on Code2 only, so a three-letter code finds nothing unless it is stored in
        /// Code2.
        /// </summary>
        public LaenderStruct getLand(String iso)
        {
            LaenderStruct land = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where Code2 = '" + escapeSql(iso) + "'"));
            if (fdh.check())
            {
                land = new LaenderStruct();
                land.LandId = (int)fdh.get("LandId");
                land.Deutsch = (string)fdh.get("Deutsch");
                land.Englisch = (string)fdh.get("English");
                land.Code2 = (string)fdh.get("Code2");
                land.Code3 = (string)fdh.get("Code3");
                land.StatLandNr = (int)fdh.get("statlandnr");
            }
            return land;
        }

        public bool delete(int landid)
        {
            // Removes the row outright and returns whatever execute reports.
            return m_db.execute(String.Format("delete from " + TABLENAME + " where landid = {0}", landid));
        }

        public bool save(LaenderStruct newdata)
        {
            // A landid of 0 skips the lookup, so this overload always inserts.
            return save(newdata, 0);
        }

        /// <summary>
        /// With landid &gt; 0 and an existing row, that row is updated under the landid argument
        /// and newdata.LandId is not written; otherwise a row is inserted with newdata.LandId. For
        /// example, save(x, 5) updates row 5 if it exists and otherwise inserts a row keyed
        /// x.LandId, which need not be 5.
        /// </summary>
        public bool save(LaenderStruct newdata, int landid)
        {
            bool save = false;
            dbfield[] fields = null;
            LaenderStruct oldData = null;
            if (landid > 0)
            {
                oldData = getLand(landid);
            }
            if (oldData != null)
            {
                keytype[] kt = Util.getKeyField("landid", landid);
                // Each setValue index follows the order of this name array, so adding a column
                // means changing the count, the array and the indexes together.
                fields = Util.getDbFields(5, new String[] { "Deutsch", "English", "Code2", "Code3", "statlandnr" });
                fields[0].setValue(newdata.Deutsch);
                fields[1].setValue(newdata.Englisch);
                fields[2].setValue(newdata.Code2);
                fields[3].setValue(newdata.Code3);
                fields[4].setValue(newdata.StatLandNr);
                save = m_db.update(TABLENAME, fields, kt);
            }
            else
            {
                fields = Util.getDbFields(6, new String[] { "LandId", "Deutsch", "English", "Code2", "Code3", "statlandnr" });
                fields[0].setValue(newdata.LandId);
                fields[1].setValue(newdata.Deutsch);
                fields[2].setValue(newdata.Englisch);
                fields[3].setValue(newdata.Code2);
                fields[4].setValue(newdata.Code3);
                fields[5].setValue(newdata.StatLandNr);
                save = m_db.save(TABLENAME, fields);
            }
            return save;
        }

        public String getLastError()
        {
            // Delegates to the bean's own database object, not to the one passed to the
            // constructor.
            return m_db.getLastError();
        }
    }
}
