/*
 * Reads and writes price group rows of the preisgruppen table for one client id (mandantid)
 * through the database wrapper. The instance methods use a private connection opened from the
 * caller's connection string and closed in the finalizer. The two static lookups run on whatever
 * database object the caller passes in. save chooses between update and insert by first loading
 * the existing row with getGruppe, and after an insert it writes the new key back into the struct
 * it was given.
 */
using System.Collections.Generic;

namespace myAccomodation
{
    public class PreisgruppenBean
    {
        /// <summary>
        /// This connection is built in the constructor and closed only by the finalizer, so it
        /// stays open until the garbage collector runs.
        /// </summary>
        private database m_db;
        public static string TABLENAME = "preisgruppen";

        public PreisgruppenBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }
        ~PreisgruppenBean()
        {
            if (m_db!=null)
            {
                m_db.Close();
            }
        }
        /// <summary>
        /// Returns an empty list, never null, when the client has no rows. check() gates the first
        /// read, and the do/while reads the current row before next() advances, so each row is
        /// added once.
        /// </summary>
        public List<PreisgruppeStruct> getPreisgruppen(int dMandantid)
        {
            List<PreisgruppeStruct> l = new List<PreisgruppeStruct>();
            PreisgruppeStruct g = null;

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where mandantid = {1}", TABLENAME, dMandantid)));
            if (fdh.check() == true)
            {
                do
                {
                    g = new PreisgruppeStruct();
                    g.Id = (int)fdh.get("id");
                    g.Bezeichnung = (string)fdh.get("bezeichnung");
                    g.Standard = (int)fdh.get("standard");
                    g.Ausblenden = (int)fdh.get("ausblenden");
                    l.Add(g);
                } while (fdh.next() == true);
            }
            return l;
        }

        /// <summary>
        /// Returns null when no row matches. Only Id, Bezeichnung and MandantId are filled, and
        /// save relies on MandantId.
        /// </summary>
        public PreisgruppeStruct getGruppe(int dId)
        {
            PreisgruppeStruct g = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where id = {1}", TABLENAME, dId)));
            if (fdh.check() == true)
            {
                g = new PreisgruppeStruct();
                g.Id = (int)fdh.get("id");
                g.Bezeichnung = (string)fdh.get("bezeichnung");
                g.MandantId = (int)fdh.get("mandantid");
            }
            return g;
        }

        /// <summary>
        /// Returns "" when no row has standard=1; when several rows match, only the current one is
        /// read.
        /// </summary>
        public static string getStandard(database db, int dMandantid)
        {
            string s = "";
            FormDataHandler fdh = new FormDataHandler(db.dtrSelectSQL(string.Format("select bezeichnung from {0} where mandantid = {1} and standard=1", TABLENAME, dMandantid)));
            if (fdh.check() == true)
            {
                s = (string)fdh.get("bezeichnung");
            }
            return s;
        }

        /// <summary>
        /// Works like getStandard but yields the id, or 0 when no row has standard=1.
        /// </summary>
        public static int getStd(database db, int dMandantid)
        {
            int i = 0;
            FormDataHandler fdh = new FormDataHandler(db.dtrSelectSQL(string.Format("select id from {0} where mandantid = {1} and standard=1", TABLENAME, dMandantid)));
            if (fdh.check() == true)
            {
                i = (int)fdh.get("id");
            }
            return i;
        }

        public bool delete(int id)
        {
            return m_db.execute(string.Format("delete from " + TABLENAME + " where id = {0}", id, Constants.STATUS_GELOESCHT));
        }

        public bool save(PreisgruppeStruct newdata)
        {
            return save(newdata, 0);
        }
        /// <summary>
        /// An id of 0 or less, or an id with no row, leads to an insert. An existing row whose
        /// MandantId is 0, or a new struct with MandantId 0, makes save return false without
        /// writing. Example: save(x, 5) where row 5 exists with mandantid 3 updates row 5 with all
        /// four columns from x, including x.MandantId.
        /// </summary>
        public bool save(PreisgruppeStruct newdata, int id)
        {
            bool ok = false;
            dbfield[] df = null;
            PreisgruppeStruct g = null;

            if (id > 0)
            {
                g = getGruppe(id);
            }

            if (g != null)
            {
                if (g.MandantId == 0) return false;

                keytype[] k1 = Util.getKeyField("id", id);
                df = Util.getDbFields(4, new string[] { "mandantid", "bezeichnung", "standard", "ausblenden" }, null);
                df[0].setValue(newdata.MandantId);
                df[1].setValue(newdata.Bezeichnung);
                df[2].setValue(newdata.Standard);
                df[3].setValue(newdata.Ausblenden);
                ok = m_db.update(TABLENAME, df, k1);
            }
            else
            {
                if (newdata.MandantId == 0) return false;

                df = Util.getDbFields(4, new string[] { "mandantid", "bezeichnung", "standard", "ausblenden" }, null);
                df[0].setValue(newdata.MandantId);
                df[1].setValue(newdata.Bezeichnung);
                df[2].setValue(newdata.Standard);
                df[3].setValue(newdata.Ausblenden);
                ok = m_db.save(TABLENAME, df);
                if (ok == true)
                {
                    // The generated key is copied back only on insert; on update newdata.Id is
                    // left as passed.
                    newdata.Id = m_db.getLastInsertedid();
                }
            }
            return ok;
        }

        public string getLastError()
        {
            return m_db.getLastError();
        }
    }
}
