/*
 * Reads and writes rows of the gastbeziehungen table, each linking two guest ids with a relation
 * value (bezug). Every method builds its SQL by concatenating the int arguments into the statement
 * text and runs it on a connection the bean opens itself. checkGastExists, listGast and the
 * one-argument delete match a guest in either id column. get and the two-argument delete match the
 * ordered pair only. save calls get first to choose between an update and an insert. Failures show
 * up as false or null results, and getLastError then exposes the connection's last message.
 */
using System.Collections.Generic;

#pragma warning disable CA2101
namespace myAccomodation {
    public class GastbeziehungenBean {
        private database m_db = null;
        private string TABLENAME = "gastbeziehungen";

        //------------------------------------------
        // Konstruktor / Destruktor.
        //------------------------------------------
        //
        public GastbeziehungenBean(database db) {
            // A new database object is built from the caller's connection string instead of
            // keeping the caller's object, so the finalizer below closes only this bean's own
            // connection.
            m_db = new database(db.getConnectionString());
        }

        /// <summary>
        /// Runs only when the garbage collector finalizes the bean, so the connection stays open
        /// for an unpredictable time after the bean is no longer used.
        /// </summary>
        ~GastbeziehungenBean() {
            if (m_db != null)
                m_db.Close();
        }

        //------------------------------------------
        // public Stored Procedures
        //------------------------------------------
        //
        public bool checkGastExists(int gastid) {
            bool blnret = false;

            // Counting over both columns makes a guest count whether it is stored as the first or
            // the second partner of a relation.
            dbfield[] fields = m_db.aSelectSQL("select count(*) as cnt from " + TABLENAME + " where gastid = " + gastid + " or gastid2 = " + gastid);
            // A null or empty result yields false; the cast expects the count to come back boxed
            // as an int.
            if (fields != null && fields.Length > 0 && (int) fields[0].getValue() > 0)
                blnret = true;

            return blnret;
        }

        public List<GastbeziehungenStruct> listGast(int dGastId) {
            List<GastbeziehungenStruct> list = new List<GastbeziehungenStruct>();
            GastbeziehungenStruct gbs = null;

            // Format index {1} appears twice, so the one id fills both conditions. The rows come
            // back sorted by bezug.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where (gastid={1} or gastid2={1}) order by bezug", TABLENAME, dGastId)));
            if (fdh.check()) {
                // The do/while reads the current row before calling next, so check must already
                // leave the handler on the first row. With no rows the list stays empty, never
                // null.
                do {
                    gbs = new GastbeziehungenStruct();
                    gbs.GastId = (int) fdh.get("gastid");
                    gbs.GastId2 = (int) fdh.get("gastid2");
                    gbs.Bezug = (int) fdh.get("bezug");

                    list.Add(gbs);
                }
                while (fdh.next());
            }

            return list;
        }

        /// <summary>
        /// The pair is ordered: get(1, 2) does not find a row stored as gastid 2, gastid2 1.
        /// Returns null when no row matches and reads only the first row.
        /// </summary>
        public GastbeziehungenStruct get(int gastid, int gastid2) {
            GastbeziehungenStruct gbs = null;

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where gastid = " + gastid + " and gastid2 = " + gastid2));
            if (fdh.check()) {
                gbs = new GastbeziehungenStruct();
                gbs.GastId = (int) fdh.get("gastid");
                gbs.GastId2 = (int) fdh.get("gastid2");
                gbs.Bezug = (int) fdh.get("bezug");
            }

            return gbs;
        }

        public bool delete(int gastid) {
            // Removes every relation the guest takes part in, on either side, for example before
            // the guest itself is removed.
            return m_db.execute(string.Format("delete from " + TABLENAME + " where gastid = {0} or gastid2 = {0}", gastid));
        }

        public bool delete(int gastid, int gastid2) {
            // Removes only the row with exactly this ordered pair.
            return m_db.execute(string.Format("delete from " + TABLENAME + " where gastid = {0} and gastid2 = {1}", gastid, gastid2));
        }

        public bool save(GastbeziehungenStruct newdata) {
            bool blnret = false;
            dbfield[] data = null;

            // The existence check decides the path. An existing pair only gets its bezug
            // rewritten, and a new pair is inserted.
            if (get(newdata.GastId, newdata.GastId2) != null) {
                // Bezugsart aktualisieren.
                keytype[] kt = {
                    new keytype("gastid", string.Format("{0}", newdata.GastId)),
                    new keytype("gastid2", string.Format("{0}", newdata.GastId2))
                };

                // The update writes all three columns, and the keytype array restricts it to the
                // row whose gastid and gastid2 equal the new values.
                data = Util.getDbFields(3, new string[] { "gastid", "gastid2", "bezug" }, null);
                data[0].setValue(newdata.GastId);
                data[1].setValue(newdata.GastId2);
                data[2].setValue(newdata.Bezug);
                blnret = m_db.update(TABLENAME, data, kt);
            } else {
                // Bezugsart anlegen.
                data = Util.getDbFields(3, new string[] { "gastid", "gastid2", "bezug" }, null);
                data[0].setValue(newdata.GastId);
                data[1].setValue(newdata.GastId2);
                data[2].setValue(newdata.Bezug);
                blnret = m_db.save(TABLENAME, data);
            }

            return blnret;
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
