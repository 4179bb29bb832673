/*
 * Queries and maintains the schriftverkehrIndex table, whose rows link an art, two reference ids,
 * a gastid, a doctype and docid/prevdocid values to a dokdb number. Most lookups return a single
 * dokdb int, 0 when nothing matches, or a Hashtable of distinct dokdb values that always holds key
 * 0. All queries run over the bean's own database connection, built from the caller's connection
 * string and closed in the finalizer, and rows are read through FormDataHandler. save updates by
 * id or inserts and copies the new id back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using myAccomodation;

namespace DatabaseHandling
{
    public class SchriftverkehrIndexBean
    {
        public string LastError { get; set; }

        //Klassenvariablen
        public database m_db;

        //Klassenkonstanten
        private string TABLENAME = "schriftverkehrIndex";

        //Klassenkonstruktor:Methodeninitialisierung bestimmter Variablen werden Standardwerte zugewiesen
        public SchriftverkehrIndexBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~SchriftverkehrIndexBean()
        {
            if (m_db != null)
                m_db.Close();
        }

        /// <summary>
        /// Doubles single quotes for values placed inside quoted SQL literals, e.g. a'b becomes
        /// a''b; null stays null and string.Format turns it into an empty string.
        /// </summary>
        private static string escapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public DateTime getLastAnfrage(int dMandantid, int dGastId)
        {
            DateTime lastanfrage = DateTime.MinValue;
            // max over no matching rows yields one row holding NULL, so the value is checked for
            // null and DBNull before the cast; with no matching anf row DateTime.MinValue is
            // returned.
            dbfield[] fields = m_db.aSelectSQL(string.Format("select max(lastchange) as lastchange from {0} where status=0 and gastid={1} and mandantid={2} and art='anf'",
                TABLENAME,
                dGastId,
                dMandantid));
            if (fields != null && fields.Length > 0 && fields[0].getValue() != null && fields[0].getValue() != DBNull.Value)
            {
                lastanfrage = (DateTime)fields[0].getValue();
            }
            return lastanfrage;
        }


        public int getXMLOnPrevDocId(int dId)
        {
            int dokdb = 0;
            // Only the first matching row is read and 0 doubles as the not-found value; with no
            // order by clause, which of several matches comes first is up to the database.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select dokdb from {0} where art='re' and doctype='xml' and status=0 and (prevdocid = {1})", TABLENAME, dId)));
            if (fdh.check())
            {
                dokdb = (int)fdh.get("dokdb");
            }
            return dokdb;
        }

        public int getDocument(int dId)
        {
            int dokdb = 0;
            // Unlike most lookups here this one ignores status, so a row of any status with this
            // docid counts.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select dokdb from {0} where (docid = {1})", TABLENAME, dId)));
            if (fdh.check())
            {
                dokdb = (int)fdh.get("dokdb");
            }
            return dokdb;
        }

        public int getLastDocument(int dId)
        {
            int dokdb = 0;
            // Matches the row whose docid is dId as well as any row whose prevdocid is dId; with
            // several matches only one dokdb comes back.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select dokdb from {0} where ((docid = {1}) or (prevdocid={1})) and status=0", TABLENAME, dId)));
            if (fdh.check())
            {
                dokdb = (int)fdh.get("dokdb");
            }
            return dokdb;
        }

        public Hashtable getAll()
        {
            Hashtable hts = new Hashtable();
            // Key 0 is added up front, so the table is never empty and 0 is always present
            // whatever the query returns.
            hts.Add(0, 0);
            string sql = string.Format("select dokdb from {0} group by dokdb", TABLENAME);
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sql));
            if (fdh.check())
            {
                do
                {
                    int dokid = (int)fdh.get("dokdb");
                    // Hashtable.Add throws on a duplicate key; group by already yields distinct
                    // values, so this check guards mainly the pre-seeded 0, e.g. rows 0, 5 and 7
                    // give the keys 0, 5 and 7.
                    if (!hts.ContainsKey(dokid))
                    {
                        hts.Add(dokid, dokid);
                    }
                } while (fdh.next());
            }
            return hts;
        }

        public Hashtable getAllDocumentsOnIds(List<int> ids)
        {
            Hashtable hts = new Hashtable();
            hts.Add(0, 0);
            string ids_str = "";
            bool first = true;
            // Builds a comma list with no leading comma, e.g. ids 3, 8 and 12 give "3,8,12" and
            // the clause id in (3,8,12); integers need no quoting.
            foreach (int id in ids)
            {
                if (!first)
                {
                    ids_str += ",";
                }
                ids_str += id.ToString();
                first = false;
            }
            string sql = string.Format("select dokdb from {0} where id in ({1}) group by dokdb", TABLENAME, ids_str);
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sql));
            if (fdh.check())
            {
                do
                {
                    int dokid = (int)fdh.get("dokdb");
                    if (!hts.ContainsKey(dokid))
                    {
                        hts.Add(dokid, dokid);
                    }
                } while (fdh.next());
            }
            return hts;
        }

        public Hashtable getLastDocumentsOnRefId(string art, int dRefId)
        {
            Hashtable hts = new Hashtable();
            hts.Add(0, 0);
            // Same distinct dokdb collection as getAll, narrowed to one art and refid with status
            // 0.
            string sql = string.Format("select dokdb from {0} where art='{1}' and refid={2} and status=0 group by dokdb", TABLENAME, escapeSql(art), dRefId);
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sql));
            if (fdh.check())
            {
                do
                {
                    int dokid = (int)fdh.get("dokdb");
                    if (!hts.ContainsKey(dokid))
                    {
                        hts.Add(dokid, dokid);
                    }
                } while (fdh.next());
            }
            return hts;
        }

        public int getLastDocumentOnRefIds(string art, int dRefId, int dRefId2)
        {
            int dDokId = 0;
            // select * is used but only dokdb is read; only docx rows qualify here, whereas
            // getLastDocumentOnRefId accepts any doctype.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where doctype='docx' and art='{1}' and refid={2} and refid2={3} and status=0", TABLENAME, escapeSql(art), dRefId, dRefId2)));
            if (fdh.check())
            {
                dDokId = (int)fdh.get("dokdb");
            }
            return dDokId;
        }

        public int getLastDocumentOnRefId(string art, int dRefId)
        {
            int dDokId = 0;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where art='{1}' and refid={2} and status=0", TABLENAME, escapeSql(art), dRefId)));
            if (fdh.check())
            {
                dDokId = (int)fdh.get("dokdb");
            }
            return dDokId;
        }

        public SchriftverkehrIndexStruct getDokDB(int id)
        {
            SchriftverkehrIndexStruct dokdb = null;
            // No status filter, so save finds any existing row with this id.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where id={1}", TABLENAME, id)));
            if (fdh.check())
            {
                dokdb = fillFDH(fdh);
            }
            return dokdb;
        }

        private SchriftverkehrIndexStruct fillFDH(FormDataHandler fdh)
        {
            // Every column is cast directly to its field type, so a column that get returns as
            // another type makes the cast fail.
            return new SchriftverkehrIndexStruct
            {
                Id = (int)fdh.get("id"),
                Art = (string)fdh.get("art"),
                RefId = (int)fdh.get("refid"),
                RefId2 = (int)fdh.get("refid2"),
                GastId = (int)fdh.get("gastid"),
                DocType = (string)fdh.get("doctype"),
                DokDB = (int)fdh.get("dokdb"),
                DocId = (int)fdh.get("docid"),
                PrevDocId = (int)fdh.get("prevdocid"),
                Status = (int)fdh.get("status"),
                Lastchange = (DateTime)fdh.get("lastchange"),
                LastchangeUserId = (int)fdh.get("lastchangeuserid")
            };
        }

        public bool save(SchriftverkehrIndexStruct newdata)
        {
            bool result = false;
            dbfield[] dbfields = null;
            // Updates when a row with this id exists, otherwise inserts, which is also what
            // happens for a new struct whose Id is still 0 unless a row with id 0 exists.
            SchriftverkehrIndexStruct olddata = getDokDB(newdata.Id);
            if (olddata != null)
            {
                keytype[] keyfields = Util.getKeyField("id", newdata.Id);
                // The eleven names and eleven setValue indices must stay aligned; dokdb sits at
                // index 7, after prevdocid.
                dbfields = Util.getDbFields(11, new string[] { "art", "refid", "refid2", "gastid", "doctype", "docid", "prevdocid", "dokdb", "status", "lastchange", "lastchangeuserid" });
                dbfields[0].setValue(newdata.Art);
                dbfields[1].setValue(newdata.RefId);
                dbfields[2].setValue(newdata.RefId2);
                dbfields[3].setValue(newdata.GastId);
                dbfields[4].setValue(newdata.DocType);
                dbfields[5].setValue(newdata.DocId);
                dbfields[6].setValue(newdata.PrevDocId);
                dbfields[7].setValue(newdata.DokDB);
                dbfields[8].setValue(newdata.Status);
                dbfields[9].setValue(newdata.Lastchange);
                dbfields[10].setValue(newdata.LastchangeUserId);
                result = m_db.update(TABLENAME, dbfields, keyfields);
            }
            else
            {
                dbfields = Util.getDbFields(11, new string[] { "art", "refid", "refid2", "gastid", "doctype", "docid", "prevdocid", "dokdb", "status", "lastchange", "lastchangeuserid" });
                dbfields[0].setValue(newdata.Art);
                dbfields[1].setValue(newdata.RefId);
                dbfields[2].setValue(newdata.RefId2);
                dbfields[3].setValue(newdata.GastId);
                dbfields[4].setValue(newdata.DocType);
                dbfields[5].setValue(newdata.DocId);
                dbfields[6].setValue(newdata.PrevDocId);
                dbfields[7].setValue(newdata.DokDB);
                dbfields[8].setValue(newdata.Status);
                dbfields[9].setValue(newdata.Lastchange);
                dbfields[10].setValue(newdata.LastchangeUserId);
                result = m_db.save(TABLENAME, dbfields);
                // Only a successful insert reads back the last inserted id, so a later save of the
                // same object updates instead of inserting again.
                if (result)
                    newdata.Id = m_db.getLastInsertedid();
            }
            return result;
        }

        public string getLastError()
        {
            // Returns the error text held by the database object, not the LastError property.
            return m_db.getLastError();
        }
    }
}
