/*
 * Maps rows of the bundeslaender table, keyed by the pair id and landid, to BundeslaenderStruct
 * objects and writes them back. Each BundeslaenderBean opens its own database object from the
 * connection string of the one passed in and closes it in its finalizer. Reads build SQL from the
 * integer keys and read the result through a FormDataHandler: check() confirms the first row, then
 * next() steps through the rest. save first calls get to choose between update and insert, and
 * keeps the failure text for getLastError. getNextId lets a caller pick the next free id within
 * one landid before inserting.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace myAccomodation
{
        /// <summary>
        /// Struktur Tabelle bundeslaender
        /// </summary>
        public class BundeslaenderStruct
        {
            private int id;
            private int landid;
            private String bezeichnung = "";
	       

            public int Id { get => id; set => id = value; }
            public int LandId { get => landid; set => landid = value; }
            public String Bezeichnung { get => bezeichnung; set => bezeichnung = value; }
    }

    /// <summary>
    /// Beanklasse bundeslaender
    /// </summary>
    public class BundeslaenderBean
    {
        database m_db;
        String TABLENAME = "bundeslaender";
        String m_sLastError = "";

       public BundeslaenderBean(database db)
        {
            // Builds a second connection from the passed database's connection string, so this
            // bean owns m_db and closes it itself instead of closing the caller's object.
            m_db = new database(db.getConnectionString());
        }

        ~BundeslaenderBean()
        {
            // Runs in the finalizer, when the garbage collector chooses, so the connection can
            // stay open long after the bean is last used.
            if (m_db != null)
            {
                m_db.Close();
            }
        }

              
        /// <summary>
        /// gibt einen einzelnen Datensatz zurück anhand der Id
        /// </summary>
        /// <param name="id">Id des Datensatzes </param>
        public BundeslaenderStruct get(int id, int landid)
        {
            BundeslaenderStruct dataS = null;
            // A row is identified only by id together with landid; with no matching row the method
            // returns null.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString() + " and landid = " + landid.ToString() ));
            // When check() is false, dataS stays null, and save relies on that null to choose an
            // insert.
            if (fdh.check())
            {
                dataS = new BundeslaenderStruct();
                dataS.Id = (Int32)fdh.get("id");
                dataS.LandId = (Int32)fdh.get("landid");
                dataS.Bezeichnung = (String)fdh.get("bezeichnung");
            }
            return dataS;
        }

        public List<BundeslaenderStruct> getEntries(int landid)
        {
            List<BundeslaenderStruct> crStructs = new List<BundeslaenderStruct>();
            BundeslaenderStruct crStruct = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where landid = " + landid.ToString() + " order by bezeichnung"));
            if (fdh.check())
            {
                // do-while because check() has already placed the handler on the first row; an
                // empty result gives an empty list, never null.
                do
                {
                    crStruct = new BundeslaenderStruct();
                    crStruct.Id = (Int32)fdh.get("id");
                    crStruct.LandId = (Int32)fdh.get("landid");
                    crStruct.Bezeichnung = (String)fdh.get("bezeichnung");
                    crStructs.Add(crStruct);
                } while (fdh.next());
            }
            return crStructs;
        }

        public int getNextId(int landid)
        {
            int numret = 1;
            dbfield[] fields = m_db.aSelectSQL("select max(id) as maxid from "+TABLENAME+" where landid = "+landid.ToString());
            // max(id) is NULL when no row has this landid, so numbering starts at 1; with ids 1, 2
            // and 5 under one landid the result is 6. Ids are counted per landid.
            if (fields != null && fields.Length > 0 && fields[0].getValue() != System.DBNull.Value && fields[0].getValue() != null)
            {
                numret = (int)fields[0].getValue();
                numret++;
            }
            return numret;
        }


        public List<int> getLaenderIds()
        {
            List<int> retval = new List<int>();
            // group by returns each landid used in the table once.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select landid from " + TABLENAME + " group by landid" ));
            if (fdh.check())
            {
                do
                {
                    retval.Add((Int32)fdh.get("landid"));
                } while (fdh.next());
            }
            return retval;
        }

        public bool delete(int id, int landid)
        {
            return m_db.execute(String.Format("delete from " + TABLENAME + " where id = {0} and landid = {1}", id, landid ));
        }
        /// <summary>
        /// Sichert ein Bundesland in die Datenbank
        /// Bei vorhandener Id wird ein Update ausgeführt sonst ein Insert
        /// </summary>
        public bool save(BundeslaenderStruct newdata)
        {
            bool bret = false;
            dbfield[] data = null;
            // The existence of the (Id, LandId) pair decides update versus insert, at the cost of
            // one extra select before every write.
            if (get(newdata.Id, newdata.LandId) != null)
            {
                //update
                keytype[] keyf = Util.getKeyFields(2, new String[] { "id", "landid" }, new String[] { String.Format("{0}",newdata.Id), String.Format("{0}", newdata.LandId) });

                // Only bezeichnung is changed on update; id and landid serve as the two key
                // fields.
                data = Util.getDbFields(1, new String[] { "bezeichnung" }, null);
                data[0].setValue(newdata.Bezeichnung);

                bret = m_db.update(TABLENAME, data, keyf);
                // Cleared on each save, so getLastError reports only the outcome of the latest
                // save; delete does not touch it.
                m_sLastError = "";
                if (!bret)
                {
                    m_sLastError = m_db.getLastError();
                }
            }
            else
            {
                //insert
                data = Util.getDbFields(3, new String[] { "id", "landid", "bezeichnung"}, null);
                // On insert the caller's Id is written as given, for example a value from
                // getNextId; nothing is read back.
                data[0].setValue(newdata.Id);
                data[1].setValue(newdata.LandId);
                data[2].setValue(newdata.Bezeichnung);

                bret = m_db.save(TABLENAME, data);
                m_sLastError = "";
                if (!bret)
                {
                    m_sLastError = m_db.getLastError();
                }
            }
            return bret;
        }

        /// <summary>
        /// Returns the text stored by the last failed save, or empty after a successful one,
        /// instead of asking m_db.
        /// </summary>
        public String getLastError()
        {
            return m_sLastError;
        }

    }
}
