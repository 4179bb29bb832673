/*
 * Reads and writes rows of the statlaender table, each a number and a name, through a private
 * database connection. StatLaenderStruct carries one row, and StatLaenderBean maps rows to and
 * from it. save checks with getLand whether the number already exists, and that decides between an
 * update and an insert.
 */
using System.Collections.Generic;

namespace myAccomodation
{
    public class StatLaenderStruct
    {
        private int nr = 0;
        private string bezeichnung = "";

        public StatLaenderStruct()
        {
        }

        public int Nr
        {
            get { return nr; }
            set { nr = value; }
        }
        public string Bezeichnung
        {
            get { return bezeichnung; }
            set { bezeichnung = value; }
        }
    }

    public class StatLaenderBean
    {
        private database m_db;
        private string TABLENAME = "statlaender";

        /// <summary>
        /// Builds a separate database object from the caller's connection string instead of sharing
        /// db, and the finalizer closes that object.
        /// </summary>
        public StatLaenderBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~StatLaenderBean()
        {
            if (m_db != null) { m_db.Close(); }
        }

        public List<StatLaenderStruct> getLaender()
        {
            List<StatLaenderStruct> ls = new List<StatLaenderStruct>();
            StatLaenderStruct s = null;

            // Rows come back sorted by name. The do/while reads the current row before calling
            // next(), so check() must leave the handler on the first row; an empty table yields an
            // empty list.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} order by Bezeichnung", TABLENAME)));
            if (fdh.check())
            {
                do
                {
                    s = new StatLaenderStruct();
                    s.Nr = (int)fdh.get("nr");
                    s.Bezeichnung = (string)fdh.get("Bezeichnung");
                    ls.Add(s);
                }
                while (fdh.next());
            }

            return ls;
        }

        /// <summary>
        /// Returns null when no row has this number, and save relies on that null to choose an
        /// insert.
        /// </summary>
        public StatLaenderStruct getLand(int nr)
        {
            StatLaenderStruct ret = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where nr = " + nr));

            if (fdh.check())
            {
                ret = new StatLaenderStruct();
                ret.Nr = (int)fdh.get("nr");
                ret.Bezeichnung = (string)fdh.get("Bezeichnung");
            }

            return ret;
        }

        public bool delete(int nr)
        {
            return (m_db.execute(string.Format("delete from " + TABLENAME + " where nr = {0}", nr)));
        }

        public bool save(StatLaenderStruct newdata)
        {
            // Passing 0 skips the lookup, so this overload always takes the insert path.
            return save(newdata, 0);
        }

        public bool save(StatLaenderStruct newdata, int nr)
        {
            string[] feldnamen = { "Bezeichnung" };
            int anzFields = 1;

            bool erg = false;
            dbfield[] dbs = null;
            StatLaenderStruct testStruct = null;
            // Only a positive number that already exists leads to an update of Bezeichnung under
            // key nr. Any other number inserts a new row with the caller's Nr as its key.
            if (nr > 0)
            {
                testStruct = getLand(nr);
            }
            if (testStruct != null)
            {
                keytype[] ketp = Util.getKeyField("nr", nr);
                dbs = Util.getDbFields(anzFields, feldnamen, null);
                dbs[0].setValue(newdata.Bezeichnung);

                erg = m_db.update(TABLENAME, dbs, ketp); // hier alle dbs in die Tabelle speichern
            }
            else
            {
                string[] s = { "nr", "Bezeichnung" };
                dbs = Util.getDbFields(anzFields + 1, s, null);
                dbs[0].setValue(newdata.Nr);
                dbs[1].setValue(newdata.Bezeichnung);

                erg = m_db.save(TABLENAME, dbs); // hier alle dbs in die Tabelle speichern
            }
            return erg;
        }

        public string getLastError()
        {
            return m_db.getLastError();
        }

    }
}
