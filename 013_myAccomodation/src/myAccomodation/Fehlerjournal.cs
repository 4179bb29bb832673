/*
 * Reads and writes rows of the fehlerjournal table. FehlerjournalStruct holds one row and can be
 * filled from given values, from a positional dbfield array, or from the current row of a
 * FormDataHandler. FehlerjournalBean runs its queries on its own database object, built from the
 * caller's connection string and closed by the bean's finalizer. save either updates an existing
 * entry by id, or inserts and then copies the id reported by database.getLastInsertedid back into
 * the struct.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace myAccomodation
{
    /// <summary>
    /// One journal row; numbers start at 0, texts empty and lastchange at DateTime.MinValue.
    /// </summary>
    public class FehlerjournalStruct
    {
        int id = 0;
        int mandantid = 0;
        string modul = "";
        string typ = "";
        string meldung = "";
        DateTime lastchange = DateTime.MinValue;
        int lastchangeuser = 0;
        int status = 0;

        public FehlerjournalStruct()
        {

        }

        /// <summary>
        /// Builds a new entry stamped with the current time, the given user id and STATUS_GUELTIG;
        /// Id stays 0 until an insert through save assigns it.
        /// </summary>
        public FehlerjournalStruct(int ma, string mo, string t, string m, int userid) :
            this()
        {
            mandantid = ma;
            modul = mo;
            typ = t;
            meldung = m;

            lastchange = DateTime.Now;
            lastchangeuser = userid;
            status = Constants.STATUS_GUELTIG;
        }

        /// <summary>
        /// Reads by position: entries 0 to 4 give id through meldung, and 16 to 18 give lastchange,
        /// lastchangeuser and status. The array therefore needs at least 19 entries in that column
        /// order; entries 5 to 15 are not read.
        /// </summary>
        public FehlerjournalStruct(dbfield[] dbf) :
            this()
        {
            Id = (int)dbf[0].getValue();
            Mandantid = (int)dbf[1].getValue();
            Modul = (string)dbf[2].getValue();
            Typ = (string)dbf[3].getValue();
            Meldung = (string)dbf[4].getValue();
            Lastchange = (DateTime)dbf[16].getValue();
            Lastchangeuser = (int)dbf[17].getValue();
            Status = (int)dbf[18].getValue();
        }

        /// <summary>
        /// Reads the handler's current row by column name. The casts require int, text and datetime
        /// columns as named.
        /// </summary>
        public FehlerjournalStruct(FormDataHandler fdh) :
            this()
        {
            Id = (int)fdh.get("id");
            Mandantid = (int)fdh.get("mandantid");
            Modul = (string)fdh.get("modul");
            Typ = (string)fdh.get("typ");
            Meldung = (string)fdh.get("meldung");
            Lastchange = (DateTime)fdh.get("lastchange");
            Lastchangeuser = (int)fdh.get("lastchangeuser");
            Status = (int)fdh.get("status");

        }

        public int Id
        {
            set { id = value; }
            get { return id; }
        }

        public int Mandantid
        {
            set { mandantid = value; }
            get { return mandantid; }
        }

        public String Modul
        {
            set { modul = value; }
            get { return modul; }
        }

        public String Typ
        {
            set { typ = value; }
            get { return typ; }
        }
        public string Meldung
        {
            set { meldung = value; }
            get { return meldung; }
        }
        public DateTime Lastchange
        {
            set { lastchange = value; }
            get { return lastchange; }
        }
        public int Lastchangeuser
        {
            set { lastchangeuser = value; }
            get { return lastchangeuser; }
        }

        public int Status
        {
            set { status = value; }
            get { return status; }
        }
    }
    public class FehlerjournalBean
    {
        database m_db;
        string TABLENAME = "fehlerjournal";

        /// <summary>
        /// Builds a separate database object from the caller's connection string, so this bean's
        /// connection, last error and last inserted id are independent of the caller's.
        /// </summary>
        public FehlerjournalBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }
        /// <summary>
        /// Runs only when the garbage collector finalizes the bean, and closes its private
        /// connection then.
        /// </summary>
        ~FehlerjournalBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }
        /// <summary>
        /// Returns null when no row has this id.
        /// </summary>
        public FehlerjournalStruct getJournaleintrag(int id)
        {
            FehlerjournalStruct ret = null;

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (fdh.check())
            {
                ret = new FehlerjournalStruct(fdh);
            }

            return ret;
        }

        /// <summary>
        /// Only rows with status 0 for the given mandantid are returned; the list is empty, not
        /// null, when none match.
        /// </summary>
        public List<FehlerjournalStruct> getJournaleintraegeFromMandantid(int mandantid)
        {
            List<FehlerjournalStruct> aaufenthalte = new List<FehlerjournalStruct>();

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where status = 0 and mandantid = " + mandantid.ToString()));
            if (fdh.check())
            {
                do
                {
                    aaufenthalte.Add(new FehlerjournalStruct(fdh));
                }
                while (fdh.next());
            }

            return aaufenthalte;
        }
        /// <summary>
        /// Removes the row itself, unlike database.delete, which only sets status.
        /// </summary>
        public bool delete(int id)
        {
            return m_db.execute(string.Format("delete from " + TABLENAME + " where id = {0}", id));
        }

        /// <summary>
        /// id 0 skips the lookup, so this overload always inserts.
        /// </summary>
        public bool save(FehlerjournalStruct newdata)
        {
            return save(newdata, 0);
        }
        /// <summary>
        /// Updates by id only when id is above 0 and that row exists; otherwise it inserts, even
        /// for a positive id that has no row.
        /// </summary>
        public bool save(FehlerjournalStruct newdata, int id)
        {
            bool ok = false;

            dbfield[] fields = null;

            FehlerjournalStruct d = null;
            if (id > 0)
                d = getJournaleintrag(id);

            if (d != null)
            {
                keytype[] keys = Util.getKeyField("id", id);
                fields = Util.getDbFields(7, new string[] { "mandantid", "modul", "typ", "meldung", "lastchange", "lastchangeuser", "status" }, null);

                fields[0].setValue(newdata.Mandantid);
                fields[1].setValue(newdata.Modul);
                fields[2].setValue(newdata.Typ);
                fields[3].setValue(newdata.Meldung);
                fields[4].setValue(newdata.Lastchange);
                fields[5].setValue(newdata.Lastchangeuser);
                fields[6].setValue(newdata.Status);

                ok = m_db.update(TABLENAME, fields, keys);
            }
            else
            {
                fields = Util.getDbFields(7, new string[] { "mandantid", "modul", "typ", "meldung", "lastchange", "lastchangeuser", "status" }, null);

                fields[0].setValue(newdata.Mandantid);
                fields[1].setValue(newdata.Modul);
                fields[2].setValue(newdata.Typ);
                fields[3].setValue(newdata.Meldung);
                fields[4].setValue(newdata.Lastchange);
                fields[5].setValue(newdata.Lastchangeuser);
                fields[6].setValue(newdata.Status);

                ok = m_db.save(TABLENAME, fields);

                // The id is the table's highest id read right after the insert. If that read
                // failed, newdata.Id receives whatever getLastInsertedid held before.
                if (ok)
                    newdata.Id = m_db.getLastInsertedid();
            }
            return ok;
        }

        public string getLastError()
        {
            return m_db.getLastError();
        }
    }
}
