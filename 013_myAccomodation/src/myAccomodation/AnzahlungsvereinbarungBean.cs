/*
 * Loads, lists, soft-deletes and saves rows of the anzahlungsvereinbarungen table as
 * AnzahlungsvereinbarungStruct objects. Every read builds SQL text, runs it on the bean's own
 * database instance and walks the result with a FormDataHandler, copying the same nine columns
 * into a new struct. save looks the record up by the id argument and then chooses between update
 * and insert; after an insert the generated id is written back into the passed struct. delete only
 * changes the status column, and getList with bDeleted false returns only rows whose status equals
 * STATUS_GUELTIG.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.Common;

namespace myAccomodation
{
    public class AnzahlungsvereinbarungBean
    {
        /// <summary>
        /// The bean's own database instance, created in the constructor; every query and write of
        /// this bean goes through it, and the finalizer closes it.
        /// </summary>
        database            m_db;
        string TABLENAME = "anzahlungsvereinbarungen";
        /// <summary>
        /// Only the connection string of db is used; the passed instance itself is not kept.
        /// </summary>
        public AnzahlungsvereinbarungBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }
        /// <summary>
        /// Runs when the garbage collector finalizes the bean, so Close happens at a time the
        /// caller does not control, not when the caller stops using the bean.
        /// </summary>
        ~AnzahlungsvereinbarungBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }
        // -------------------------------------------------------
        private static string escape(string sValue)
        {
            // Doubles each backslash and each single quote so the value can sit inside a quoted
            // SQL literal, as getOnBez uses it; null becomes an empty string. Example: d'Or
            // becomes d''Or.
            return (sValue == null) ? "" : sValue.Replace("\\", "\\\\").Replace("'", "''");
        }
        // -------------------------------------------------------
        public List<AnzahlungsvereinbarungStruct> getList(int dMandantid, bool bDeleted)
        {
            List<AnzahlungsvereinbarungStruct> lst = new List<AnzahlungsvereinbarungStruct>();
            AnzahlungsvereinbarungStruct struc = null;
            string sSql = "";
            // With bDeleted true the status filter is dropped, so rows of every status are
            // returned, including those marked by delete; both variants sort by bezeichnung.
            if (bDeleted)
            {
                sSql = String.Format("select * from {0} where mandantid = {1} order by bezeichnung", TABLENAME, dMandantid);
            }
            else
            {
                sSql = String.Format("select * from {0} where mandantid = {1} and status={2} order by bezeichnung", TABLENAME, dMandantid, Constants.STATUS_GUELTIG);
            }
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));
            // check decides whether there is a row to read; the do-while copies the current row
            // before calling next, so the first row is not skipped. An empty result gives an empty
            // list, never null.
            if (fdh.check())
            {
                do
                {
                    struc = new AnzahlungsvereinbarungStruct();
                    struc.Id = (int)fdh.get("id");
                    struc.MandantId = (int)fdh.get("mandantid");
                    struc.Bezeichnung = (string)fdh.get("bezeichnung");
                    // These are unboxing casts: each column must arrive as exactly the cast type,
                    // so prozent must come back as double and frist as int, or the cast throws.
                    struc.Prozent = (double)fdh.get("prozent");
                    struc.Frist = (int)fdh.get("frist");
                    struc.FristbezugId = (int)fdh.get("fristbezug");
                    struc.Status = (int)fdh.get("status");
                    struc.Lastchange = (DateTime)fdh.get("lastchange");
                    struc.LastchangeUserId = (int)fdh.get("lastchangeuserid");
                    lst.Add(struc);
                } while (fdh.next());
            }
            return lst;
        }
        // -------------------------------------------------------
        public AnzahlungsvereinbarungStruct get(int id)
        {
            AnzahlungsvereinbarungStruct struc=null;
            string sSql = String.Format("select * from {0} where id = {1}", TABLENAME, id);
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));
            // Returns null when no row has this id; only the first row is read.
            if (fdh.check())
            {
                struc = new AnzahlungsvereinbarungStruct();
                struc.Id = (int)fdh.get("id");
                struc.MandantId = (int)fdh.get("mandantid");
                struc.Bezeichnung = (string)fdh.get("bezeichnung");
                struc.Prozent = (double)fdh.get("prozent");
                struc.Frist = (int)fdh.get("frist");
                struc.FristbezugId = (int)fdh.get("fristbezug");
                struc.Status = (int)fdh.get("status");
                struc.Lastchange = (DateTime)fdh.get("lastchange");
                struc.LastchangeUserId = (int)fdh.get("lastchangeuserid");
            }
            return struc;
        }
        // -------------------------------------------------------
        public AnzahlungsvereinbarungStruct getOnBez(string sBez)
        {
            AnzahlungsvereinbarungStruct struc = null;
            // Matches bezeichnung exactly across all Mandanten and all statuses; if several rows
            // share the name only the first returned row is used, and null means none matched.
            string sSql = String.Format("select * from {0} where bezeichnung = '{1}'", TABLENAME, escape(sBez));
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));
            if (fdh.check())
            {
                struc = new AnzahlungsvereinbarungStruct();
                struc.Id = (int)fdh.get("id");
                struc.MandantId = (int)fdh.get("mandantid");
                struc.Bezeichnung = (string)fdh.get("bezeichnung");
                struc.Prozent = (double)fdh.get("prozent");
                struc.Frist = (int)fdh.get("frist");
                struc.FristbezugId = (int)fdh.get("fristbezug");
                struc.Status = (int)fdh.get("status");
                struc.Lastchange = (DateTime)fdh.get("lastchange");
                struc.LastchangeUserId = (int)fdh.get("lastchangeuserid");
            }
            return struc;
        }
        // -------------------------------------------------------
        public bool delete(int id)
        {
            // Soft delete: the row stays and only its status becomes STATUS_GELOESCHT. In the
            // format string {0} is the id and {1} the status.
            return m_db.execute(String.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
        }
        // -------------------------------------------------------
        public bool save(AnzahlungsvereinbarungStruct newdata)
        {
            // With id 0 the lookup in the two-argument save is skipped, so this overload always
            // inserts.
            return save(newdata, 0);
        }
        // -------------------------------------------------------
        public bool save(AnzahlungsvereinbarungStruct newdata, int id)
        {
            bool            erg = false;
            dbfield[]       fields = null;
            AnzahlungsvereinbarungStruct struc = null;

            // An update needs an existing row under id; id <= 0, or an id with no row, falls
            // through to insert. newdata.Id plays no part in this choice.
            if (id > 0)
            {
                struc = get(id);
            }
            if (struc != null)
            // update
            {
                // The key comes from the id argument, not from newdata.Id. The eight column names
                // line up with fields[0..7] by position, so a change to the name list needs the
                // same change in the setValue indices.
                keytype[] key = Util.getKeyField("id", id);
                fields = Util.getDbFields(8, new string[] { "mandantid", "bezeichnung", "prozent", "frist", "fristbezug", "lastchange", "lastchangeuserid", "status" });
                fields[0].setValue(newdata.MandantId);
                fields[1].setValue(newdata.Bezeichnung);
                fields[2].setValue(newdata.Prozent);
                fields[3].setValue(newdata.Frist);
                fields[4].setValue(newdata.FristbezugId);
                fields[5].setValue(newdata.Lastchange);
                fields[6].setValue(newdata.LastchangeUserId);
                fields[7].setValue(newdata.Status);
                erg = m_db.update(TABLENAME, fields, key);
            }
            else
            // insert
            {
                fields = Util.getDbFields(8, new string[] { "mandantid", "bezeichnung", "prozent", "frist", "fristbezug", "lastchange", "lastchangeuserid", "status" });
                fields[0].setValue(newdata.MandantId);
                fields[1].setValue(newdata.Bezeichnung);
                fields[2].setValue(newdata.Prozent);
                fields[3].setValue(newdata.Frist);
                fields[4].setValue(newdata.FristbezugId);
                fields[5].setValue(newdata.Lastchange);
                fields[6].setValue(newdata.LastchangeUserId);
                fields[7].setValue(newdata.Status);
                erg = m_db.save(TABLENAME, fields,"id");
                if (erg)
                {
                    // The generated id is copied into newdata only when the insert succeeded, so
                    // callers can read it after the call.
                    newdata.Id = m_db.getLastInsertedid();
                }
            }
            return erg;
        }
    }
}
