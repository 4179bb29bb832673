/*
 * Reads the master list of relation types from the gastbezugstamm table, each with an id and two
 * descriptions. The constructor opens its own connection from the passed connection's string, and
 * the finalizer closes it. SQL is built by concatenating the int id into the statement. The bean
 * only reads: listAll returns every row sorted by bezeichnung1, get returns one record or null,
 * and getBezeichnung2 returns just the second description.
 */
using System.Collections.Generic;

#pragma warning disable CA2101
namespace myAccomodation {
    public class GastbezugStammBean {
        private database m_db = null;
        private string TABLENAME = "gastbezugstamm";

        //------------------------------------------
        // Konstruktor / Destruktor.
        //------------------------------------------
        //
        public GastbezugStammBean(database db) {
            m_db = new database(db.getConnectionString());
        }

        ~GastbezugStammBean() {
            if (m_db != null)
                m_db.Close();
        }

        //------------------------------------------
        // public Stored Procedures
        //------------------------------------------
        //
        public List<GastbezugStammStruct> listAll() {
            List<GastbezugStammStruct> list = new List<GastbezugStammStruct>();
            GastbezugStammStruct gbss = null;

            // An empty table gives an empty list. The do/while reads the first row before next is
            // called, so check must position the handler on it.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} order by bezeichnung1", TABLENAME)));
            if (fdh.check()) {
                do {
                    gbss = new GastbezugStammStruct();
                    gbss.Id = (int) fdh.get("id");
                    gbss.Bezeichnung1 = (string) fdh.get("bezeichnung1");
                    gbss.Bezeichnung2 = (string) fdh.get("bezeichnung2");

                    list.Add(gbss);
                }
                while (fdh.next());
            }

            return list;
        }

        public string getBezeichnung2(int id) {
            string strret = "";

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select bezeichnung2 from " + TABLENAME + " where id = " + id));
            // With no matching id the method returns "" rather than null, so a caller cannot tell
            // a missing id from an empty description.
            if (fdh.check())
                strret = (string) fdh.get("bezeichnung2");

            return strret;
        }

        public GastbezugStammStruct get(int id) {
            GastbezugStammStruct gbss = null;

            // Only the first matching row is read. When nothing matches, null is returned so
            // callers can test for existence.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id));
            if (fdh.check()) {
                gbss = new GastbezugStammStruct();
                gbss.Id = (int) fdh.get("id");
                gbss.Bezeichnung1 = (string) fdh.get("bezeichnung1");
                gbss.Bezeichnung2 = (string) fdh.get("bezeichnung2");
            }

            return gbss;
        }
        //------------------------------------------
        // public event procedures
        //------------------------------------------
        //
        public string getLastError() {
            return m_db.getLastError();
        }
    }
}
#pragma warning restore CA2101
