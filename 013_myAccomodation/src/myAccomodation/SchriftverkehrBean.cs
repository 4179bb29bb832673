/*
 * Reads and writes rows of the schriftverkehr table. Each row carries a document body, an optional
 * XML body, reference ids, a guest id and a predecessor id. In plain mode every call runs against
 * the one database passed in. In DokDB mode a SchriftverkehrIndexBean on the base database first
 * reports which numbered archive database holds the wanted rows. The method then closes m_db and
 * reopens it on base + "_Dok" + number before querying. That switch is shared state: m_db stays on
 * the last chosen database, so save, archivieren and deleteReal, which do no routing, write
 * wherever the previous call left it.
 */
using System.Data;
using System.Collections;
using System.Collections.Generic;
using DatabaseHandling;

namespace myAccomodation
{
    ///////////////////////////////////////////////////////////////////////////////////
    /// bean
    //
    public class SchriftverkehrBean
    {
        /// <summary>
        /// Connection that all table statements go through. In DokDB mode each routed call closes
        /// it and replaces it with a new instance, so a reference held elsewhere can end up
        /// pointing at a closed connection.
        /// </summary>
        public database m_db;
        /// <summary>
        /// Connection to the base database. It is created only in DokDB mode and handed to
        /// SchriftverkehrIndexBean to look up which archive database holds a row; otherwise it
        /// stays null.
        /// </summary>
        private database m_dbidx = null;
        public string LastError { get; set; }
        /// <summary>
        /// Set once by the constructor; every method uses it to choose between the single-database
        /// path and the index-routed path.
        /// </summary>
        private bool DokDB { get; set; }
        /// <summary>
        /// Built on the connection m_db had at construction time; later reconnects do not replace
        /// it.
        /// </summary>
        private ParameterBean m_pb = null;

        /// <summary>
        /// Bracketed so the name is quoted as an identifier in the generated SQL.
        /// </summary>
        private string TABLENAME = "[schriftverkehr]";
        /// <summary>
        /// Base database name, kept apart from m_db.DB so that each reconnect appends the suffix to
        /// the base. Building from m_db.DB would stack suffixes, e.g. hotel_Dok3_Dok2.
        /// </summary>
        private string m_sDBName = "";

        /// <summary>
        /// Opens new connections from db's server, user and password rather than reusing db itself.
        /// With bDokDB and db.DB = "hotel", m_dbidx opens hotel and m_db opens hotel_Dok. Without
        /// bDokDB, m_db opens hotel and m_dbidx stays null.
        /// </summary>
        public SchriftverkehrBean(database db, bool bDokDB)
        {
            m_sDBName = db.DB;
            if (bDokDB == true)
            {
                m_dbidx = new database(db.Server, db.User, db.Pwd, db.DB);
                m_db = new database(db.Server, db.User, db.Pwd, db.DB + "_Dok");
                DokDB = true;
            }
            else
                m_db = new database(db.Server, db.User, db.Pwd, db.DB);

            m_pb   = new ParameterBean(m_db);
        }

        /// <summary>
        /// Finalizer that closes whichever connections exist. It runs only when the garbage
        /// collector finalizes the object, so the connections stay open until then.
        /// </summary>
        ~SchriftverkehrBean()
        {
            if (m_db != null)
                m_db.Close();
            if (m_dbidx != null)
                m_dbidx.Close();
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' literal, e.g. it's becomes
        /// it''s. Null passes through unchanged.
        /// </summary>
        private static string sqlString(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Soft delete: sets status to Constants.STATUS_GELOESCHT and stamps lastchange and
        /// lastchangeuserid, leaving the row in the table. In DokDB mode the index bean's number
        /// for id picks the database first; a number of 0 or less falls back to the unnumbered _Dok
        /// database.
        /// </summary>
        public bool delete(int id, int userid)
        {
            DatabaseHandling.SchriftverkehrIndexBean sib;
            int dDBNu = 0;
            // dDBNu stays 0 in plain mode and is not used there.
            if (DokDB == true)
            {
                sib = new SchriftverkehrIndexBean(m_dbidx);
                dDBNu = sib.getDocument(id);
                if (dDBNu > 0)
                {
                    // The replacement is built from the Server, User and Pwd of the instance just
                    // closed, so the credentials carry over and only the database name changes.
                    // With base hotel, dDBNu 3 gives hotel_Dok3.
                    m_db.Close();
                    m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok" + dDBNu.ToString());
                }
                else
                {
                    m_db.Close();
                    m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok");
                }
            }

            // The timestamp is sent as text: the current culture's short date and long time joined
            // by a space. Placeholders are positional: {0} id, {1} status, {2} timestamp, {3}
            // user.
            return m_db.execute(string.Format("update " + TABLENAME + " set status={1}, lastchange='{2}', lastchangeuserid={3} where id = {0}", id, Constants.STATUS_GELOESCHT, System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToLongTimeString(), userid));
        }

        /// <summary>
        /// Same soft delete and routing as the overload above, but it changes only status and
        /// leaves lastchange and lastchangeuserid untouched.
        /// </summary>
        public bool delete(int id)
        {
            DatabaseHandling.SchriftverkehrIndexBean sib;
            int dDBNu = 0;
            if (DokDB == true)
            {
                sib = new SchriftverkehrIndexBean(m_dbidx);
                dDBNu = sib.getDocument(id);
                if (dDBNu > 0)
                {
                    m_db.Close();
                    m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok" + dDBNu.ToString());
                }
                else
                {
                    m_db.Close();
                    m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok");
                }
            }

            return m_db.execute(string.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
        }

        /// <summary>
        /// Sets status back to Constants.STATUS_GUELTIG, using the same routing and change stamp as
        /// delete(int, int).
        /// </summary>
        public bool unDelete(int id, int userid)
        {
            DatabaseHandling.SchriftverkehrIndexBean sib;
            int dDBNu = 0;
            if (DokDB == true)
            {
                sib = new SchriftverkehrIndexBean(m_dbidx);
                dDBNu = sib.getDocument(id);
                if (dDBNu > 0)
                {
                    m_db.Close();
                    m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok" + dDBNu.ToString());
                }
                else
                {
                    m_db.Close();
                    m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok");
                }
            }

            return m_db.execute(string.Format("update " + TABLENAME + " set status={1}, lastchange='{2}', lastchangeuserid={3} where id = {0}", id, Constants.STATUS_GUELTIG, System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToLongTimeString(), userid));
        }

        /// <summary>
        /// Sets status to Constants.STATUS_GUELTIG without touching the change stamp.
        /// </summary>
        public bool unDelete(int id)
        {
            DatabaseHandling.SchriftverkehrIndexBean sib;
            int dDBNu = 0;
            if (DokDB == true)
            {
                sib = new SchriftverkehrIndexBean(m_dbidx);
                dDBNu = sib.getDocument(id);
                if (dDBNu > 0)
                {
                    m_db.Close();
                    m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok" + dDBNu.ToString());
                }
                else
                {
                    m_db.Close();
                    m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok");
                }
            }

            return m_db.execute(string.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GUELTIG));
        }

        /// <summary>
        /// Copies the current row of fdh into a new struct by column name. The caller must already
        /// have positioned fdh on a row with check() or next(). The prevdocid column maps to
        /// PreviousDocumentId, and xmldata is the only column tested for null before its cast.
        /// </summary>
        static public SchriftverkehrStruct fillFDH(FormDataHandler fdh)
        {
            SchriftverkehrStruct lp = new SchriftverkehrStruct();
            lp.Id = (int)fdh.get("id");
            lp.MandantId = (int)fdh.get("mandantid");
            lp.Art = (string)fdh.get("art");
            lp.RefId = (int)fdh.get("refid");
            lp.RefId2 = (int)fdh.get("refid2");
            lp.GastId = (int)fdh.get("gastid");
            lp.DocData = (byte[])fdh.get("docdata");
            lp.DocType = (string)fdh.get("doctype");
            lp.Status = (int)fdh.get("status");
            lp.Lastchange = (System.DateTime)fdh.get("lastchange");
            lp.LastchangeUserId = (int)fdh.get("lastchangeuserid");
            lp.PreviousDocumentId = (int)fdh.get("prevdocid");
            lp.XmlData = (fdh.get("xmldata") != null) ? (byte[])fdh.get("xmldata") : null;
            
            return lp;
        }

        /// <summary>
        /// Returns the newest row (highest id) with the given art and refid regardless of status,
        /// or null when none exists. In DokDB mode only the one database the index names for art
        /// and dRefId is searched.
        /// </summary>
        public SchriftverkehrStruct getLastDocumentOnRefId(string art, int dRefId)
        {
            DatabaseHandling.SchriftverkehrIndexBean sib;
            int dDBNu = 0;
            if (DokDB == true)
            {
                sib = new SchriftverkehrIndexBean(m_dbidx);
                dDBNu = sib.getLastDocumentOnRefId(art, dRefId);
                if (dDBNu > 0)
                {
                    m_db.Close();
                    m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok" + dDBNu.ToString());
                }
                else
                {
                    m_db.Close();
                    m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok");
                }
            }

            SchriftverkehrStruct lp = null;
            // Ordering by id desc puts the newest row first, and fillFDH reads just that first
            // row.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where art='{1}' and refid={2} order by id desc", TABLENAME, sqlString(art), dRefId)));
            if (fdh.check())
                lp = fillFDH(fdh);

            return lp;
        }

        /// <summary>
        /// Unlike the singular variant, this returns every matching row of any status, newest first
        /// within each database.
        /// </summary>
        public List<SchriftverkehrStruct> getLastDocumentsOnRefId(string art, int dRefId)
        {
            List<SchriftverkehrStruct> list = new List<SchriftverkehrStruct>();
            FormDataHandler fdh;

            if (DokDB == true)
            {
                DatabaseHandling.SchriftverkehrIndexBean sib = new SchriftverkehrIndexBean(m_dbidx);
                // Each key is a database number; the values are never read here.
                Hashtable ht = sib.getLastDocumentsOnRefId(art, dRefId);
                // Hashtable enumeration order is unspecified, so rows from different databases are
                // concatenated in no fixed order. The id desc ordering holds only within each
                // database's block.
                foreach (DictionaryEntry de in ht)
                {
                    var value = (int)de.Key;
                    if (value > 0)
                    {
                        m_db.Close();
                        m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok" + value.ToString());
                    }
                    else
                    {
                        m_db.Close();
                        m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok");
                    }

                    // The same query text is run against each database; only the connection
                    // changes between iterations.
                    fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where art='{1}' and refid={2} order by id desc", TABLENAME, sqlString(art), dRefId)));
                    if (fdh.check())
                    {
                        // check() has already placed fdh on the first row, so the do/while adds
                        // that row before next() advances.
                        do
                        {
                            list.Add(fillFDH(fdh));
                        } while (fdh.next());
                    }
                }
            }
            else
            {
                fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where art='{1}' and refid={2} order by id desc", TABLENAME, sqlString(art), dRefId)));
                if (fdh.check())
                {
                    do
                    {
                        list.Add(fillFDH(fdh));
                    } while (fdh.next());
                }
            }
            
            return list;
        }

        /// <summary>
        /// Returns the newest Word document row (doctype 'docx', status 0) matching art and both
        /// reference ids, or null. Status is compared with the literal 0 in this query.
        /// </summary>
        public SchriftverkehrStruct getLastDocumentOnRefIds(string art, int dRefId, int dRefId2)
        {
            DatabaseHandling.SchriftverkehrIndexBean sib;
            int dDBNu = 0;
            if (DokDB == true)
            {
                sib = new SchriftverkehrIndexBean(m_dbidx);
                dDBNu = sib.getLastDocumentOnRefIds(art, dRefId, dRefId2);
                if (dDBNu > 0)
                {
                    m_db.Close();
                    m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok" + dDBNu.ToString());
                }
                else
                {
                    m_db.Close();
                    m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok");
                }
            }

            SchriftverkehrStruct lp = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where doctype='docx' and art='{1}' and refid={2} and refid2={3} and status=0 order by id desc", TABLENAME, sqlString(art), dRefId, dRefId2)));
            if (fdh.check())
                lp = fillFDH(fdh);

            return lp;
        }

        /// <summary>
        /// Returns every row that shares art, refid and refid2 with any of the given ids, not only
        /// the rows with those ids. Example: ids [5], where row 5 has art 're', refid 10 and refid2
        /// 0, yields all 're' rows with refid 10 and refid2 0, ordered by art and then by id
        /// descending.
        /// </summary>
        public List<SchriftverkehrStruct> getAllDocumentsOnIds(List<int> ids)
        {
            List<SchriftverkehrStruct> list = new List<SchriftverkehrStruct>();
            // Builds a comma-separated list, e.g. [5, 9, 12] gives 5,9,12.
            string dIds = "";
            bool bFirst = true;
            foreach (int id in ids)
            {
                if (!bFirst)
                    dIds += ",";
                dIds += id.ToString();
                bFirst = false;
            }

            // The first query collapses the given ids to their distinct (art, refid, refid2)
            // groups; the second query fetches the full rows of those groups.
            string theSql = string.Format("select art,refid,refid2 from {0} where id in ({1}) group by art,refid,refid2", TABLENAME, dIds);
            FormDataHandler fdh;

            // Both queries run once per database the index returns for ids, and each database's
            // rows are appended to the list.
            if (DokDB == true)
            {
                DatabaseHandling.SchriftverkehrIndexBean sib = new SchriftverkehrIndexBean(m_dbidx);
                Hashtable ht = sib.getAllDocumentsOnIds(ids);
                foreach (DictionaryEntry de in ht)
                {
                    var value = (int)de.Key;
                    if (value > 0)
                    {
                        m_db.Close();
                        m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok" + value.ToString());
                    }
                    else
                    {
                        m_db.Close();
                        m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok");
                    }

                    fdh = new FormDataHandler(m_db.dtrSelectSQL(theSql));
                    // Group conditions are joined with or, e.g. (art = 're' and refid = 10 and
                    // refid2 = 0) or (art = 'anf' and refid = 4 and refid2 = 0).
                    string dwhere = "";
                    if (fdh.check())
                    {
                        bFirst = true;
                        do
                        {
                            if (!bFirst) dwhere += " or ";
                            dwhere += string.Format("(art = '{0}' and refid = {1} and refid2 = {2})", sqlString((string)fdh.get("art")), (int)fdh.get("refid"), (int)fdh.get("refid2"));
                            bFirst = false;
                        } while (fdh.next());
                    }

                    string theSql2 = string.Format("select * from {0} where ({1}) order by art,id desc", TABLENAME, dwhere);
                    fdh = new FormDataHandler(m_db.dtrSelectSQL(theSql2));
                    if (fdh.check())
                    {
                        do
                        {
                            list.Add(fillFDH(fdh));
                        } while (fdh.next());
                    }
                }
            }
            else
            {
                fdh = new FormDataHandler(m_db.dtrSelectSQL(theSql));
                string dwhere = "";
                if (fdh.check())
                {
                    bFirst = true;
                    do
                    {
                        if (!bFirst) dwhere += " or ";
                        dwhere += string.Format("(art = '{0}' and refid = {1} and refid2 = {2})", sqlString((string)fdh.get("art")), (int)fdh.get("refid"), (int)fdh.get("refid2"));
                        bFirst = false;
                    } while (fdh.next());
                }

                string theSql2 = string.Format("select * from {0} where ({1}) order by art,id desc", TABLENAME, dwhere);
                fdh = new FormDataHandler(m_db.dtrSelectSQL(theSql2));
                if (fdh.check())
                {
                    do
                    {
                        list.Add(fillFDH(fdh));
                    } while (fdh.next());
                }
            }
            
            return list;
        }

        // art the type of document or empty for all types
        public List<SchriftverkehrStruct> getDocumentsOnGastId(string art, int dGastId, bool bOnlyValid)
        {
            // Guest id 0 returns an empty list without querying. art must not be null, because
            // art.Equals is called on it; an empty art drops the art filter. bOnlyValid limits the
            // result to Constants.STATUS_GUELTIG.
            List<SchriftverkehrStruct> list = new List<SchriftverkehrStruct>();
            if (dGastId == 0)
                return list;

            string theSql = "";
            if (bOnlyValid)
            { 
                if (art.Equals(""))
                    theSql = string.Format("select * from {0} where gastid = {1} and status={2} order by id desc", TABLENAME, dGastId, Constants.STATUS_GUELTIG);
                else
                    theSql = string.Format("select * from {0} where art='{1}' and gastid = {2} and status={3} order by id desc", TABLENAME, sqlString(art), dGastId, Constants.STATUS_GUELTIG);
            }
            else
            {
                if (art.Equals(""))
                    theSql = string.Format("select * from {0} where gastid = {1} order by id desc", TABLENAME, dGastId);
                else
                    theSql = string.Format("select * from {0} where art='{1}' and gastid = {2} order by id desc", TABLENAME, sqlString(art), dGastId);
            }

            FormDataHandler fdh;

            if (DokDB == true)
            {
                DatabaseHandling.SchriftverkehrIndexBean sib = new SchriftverkehrIndexBean(m_dbidx);
                // In DokDB mode the query runs against every database the index knows, not only
                // those holding this guest's rows.
                Hashtable ht = sib.getAll();

                foreach (DictionaryEntry de in ht)
                {
                    var value = (int)de.Key;
                    if (value > 0)
                    {
                        m_db.Close();
                        m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok" + value.ToString());
                    }
                    else
                    {
                        m_db.Close();
                        m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok");
                    }

                    fdh = new FormDataHandler(m_db.dtrSelectSQL(theSql));
                    if (fdh.check())
                    {
                        do
                        {
                            list.Add(fillFDH(fdh));
                        } while (fdh.next());
                    }
                }
            }
            else
            {
                fdh = new FormDataHandler(m_db.dtrSelectSQL(theSql));
                if (fdh.check())
                {
                    do
                    {
                        list.Add(fillFDH(fdh));
                    } while (fdh.next());
                }
            }
            return list;
        }

        /// <summary>
        /// Returns all rows of any status, newest first within each database. In DokDB mode it
        /// visits every database from the index in Hashtable order.
        /// </summary>
        public List<SchriftverkehrStruct> getAll()
        {
            List<SchriftverkehrStruct> list = new List<SchriftverkehrStruct>();

            string theSql = "";
            theSql = string.Format("select * from {0} order by id desc", TABLENAME);

            FormDataHandler fdh;

            if (DokDB == true)
            {
                DatabaseHandling.SchriftverkehrIndexBean sib = new SchriftverkehrIndexBean(m_dbidx);
                Hashtable ht = sib.getAll();

                foreach (DictionaryEntry de in ht)
                {
                    var value = (int)de.Key;
                    if (value > 0)
                    {
                        m_db.Close();
                        m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok" + value.ToString());
                    }
                    else
                    {
                        m_db.Close();
                        m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok");
                    }

                    fdh = new FormDataHandler(m_db.dtrSelectSQL(theSql));
                    if (fdh.check())
                    {
                        do
                        {
                            list.Add(fillFDH(fdh));
                        } while (fdh.next());
                    }
                }
            }
            else
            {
                fdh = new FormDataHandler(m_db.dtrSelectSQL(theSql));
                if (fdh.check())
                {
                    do
                    {
                        list.Add(fillFDH(fdh));
                    } while (fdh.next());
                }
            }
            return list;
        }

        /// <summary>
        /// Follows the version chain. The query finds dId itself plus the rows whose prevdocid is
        /// dId, and the highest id wins.
        /// </summary>
        public SchriftverkehrStruct getLastDocument(int dId)
        {
            DatabaseHandling.SchriftverkehrIndexBean sib;
            int dDBNu = 0;
            if (DokDB == true)
            {
                sib = new SchriftverkehrIndexBean(m_dbidx);
                dDBNu = sib.getLastDocument(dId);
                if (dDBNu > 0)
                {
                    m_db.Close();
                    m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok" + dDBNu.ToString());
                }
                else
                {
                    m_db.Close();
                    m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok");
                }
            }

            SchriftverkehrStruct lp = null;

            // Example: row 10 has a successor 12 with prevdocid 10 and status 1.
            // getLastDocument(10) sees row 12 first, and since 12 is not 10 it recurses as
            // getLastDocument(12). That call returns 12's own newest successor, or row 12 itself
            // when nothing references it, even though its status is 1.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where ((id = {1}) or (prevdocid={1})) order by id desc", TABLENAME, dId)));
            if (fdh.check())
            {
                //note: this enables the schriftverkehrsanzeige to skip over deleted documents
                if ((int)fdh.get("status") == 1 && (int)fdh.get("id") != dId)
                {
                    // The recursive call repeats the index lookup for the new id in DokDB mode
                    // before querying.
                    return getLastDocument((int)fdh.get("id"));
                }
                else
                    lp = fillFDH(fdh);
            }

            return lp;
        }

        /// <summary>
        /// Fetches exactly the row with id dId regardless of status, or null.
        /// </summary>
        public SchriftverkehrStruct getDocument(int dId)
        {
            DatabaseHandling.SchriftverkehrIndexBean sib;
            int dDBNu = 0;
            if (DokDB == true)
            {
                sib = new SchriftverkehrIndexBean(m_dbidx);
                dDBNu = sib.getDocument(dId);
                if (dDBNu > 0)
                {
                    m_db.Close();
                    m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok" + dDBNu.ToString());
                }
                else
                {
                    m_db.Close();
                    m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok");
                }
            }

            SchriftverkehrStruct lp = null;

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where (id = {1})", TABLENAME, dId)));
            if (fdh.check())
                lp = fillFDH(fdh);

            return lp;
        }

        /// <summary>
        /// Returns a row of art 're', doctype 'xml' and status 0 whose prevdocid is dId, or null.
        /// </summary>
        public SchriftverkehrStruct getXMLOnPrevDocId(int dId)
        {
            DatabaseHandling.SchriftverkehrIndexBean sib;
            int dDBNu = 0;
            if (DokDB == true)
            {
                sib = new SchriftverkehrIndexBean(m_dbidx);
                dDBNu = sib.getXMLOnPrevDocId(dId);
                if (dDBNu > 0)
                {
                    m_db.Close();
                    m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok" + dDBNu.ToString());
                }
                else
                {
                    m_db.Close();
                    m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok");
                }
            }

            SchriftverkehrStruct lp = null;

            // The query has no order by, so when several rows match, the row returned is whichever
            // one the database yields first.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where art='re' and doctype='xml' and status=0 and (prevdocid = {1})", TABLENAME, dId)));
            if (fdh.check())
                lp = fillFDH(fdh);

            return lp;
        }

        /// <summary>
        /// Inserts a new row through parameters, so the values are not spliced into SQL text. Index
        /// positions tie each field name to its setValue and setType calls, so all three lists must
        /// stay in the same order. id is not sent. On success the id read back from the connection
        /// is written into newdata.Id; on failure LastError receives the connection's message.
        /// </summary>
        public bool save(SchriftverkehrStruct newdata)
        {
            dbfield[] f = null;
            f = Util.getDbFields(12, new[]{ "mandantid",
					                        "art",
					                        "refid",
                                            "refid2",
					                        "gastid",
            	                            "docdata",
                                            "doctype",
            		                        "status",
            		                        "lastchange",
					                        "lastchangeuserid",
					                        "prevdocid",
            	                            "xmldata"}, null);

            f[0].setValue(newdata.MandantId);
            f[1].setValue(newdata.Art);
            f[2].setValue(newdata.RefId);
            f[3].setValue(newdata.RefId2);
            f[4].setValue(newdata.GastId);
            f[5].setValue(newdata.DocData);
            f[6].setValue(newdata.DocType);
            f[7].setValue(newdata.Status);
            f[8].setValue(newdata.Lastchange);
            f[9].setValue(newdata.LastchangeUserId);
            f[10].setValue(newdata.PreviousDocumentId);
            f[11].setValue(newdata.XmlData);

            f[0].setType(SqlDbType.Int);
            f[1].setType(SqlDbType.VarChar);
            f[2].setType(SqlDbType.Int);
            f[3].setType(SqlDbType.Int);
            f[4].setType(SqlDbType.Int);
            f[5].setType(SqlDbType.VarBinary);
            f[6].setType(SqlDbType.VarChar);
            f[7].setType(SqlDbType.Int);
            f[8].setType(SqlDbType.DateTime);
            f[9].setType(SqlDbType.Int);
            f[10].setType(SqlDbType.Int);
            f[11].setType(SqlDbType.VarBinary);

            var bSuccess = m_db.insertWithParameters(TABLENAME, f);
            if(bSuccess == true)
            {
                newdata.Id = m_db.getLastInsertedid();
                return bSuccess;
            }

            LastError = m_db.getLastError();
            return bSuccess;
        }
        
        /// <summary>
        /// Same insert as save, except that Id is sent as the first of 13 fields. The row therefore
        /// keeps its existing id instead of receiving a new one, and newdata is left unchanged;
        /// LastError is set only on failure.
        /// </summary>
        public bool archivieren(SchriftverkehrStruct newdata)
        {
            dbfield[] f = null;
            f = Util.getDbFields(13, new[]{ "id",
                                            "mandantid",
					                        "art",
					                        "refid",
                                            "refid2",
					                        "gastid",
            	                            "docdata",
                                            "doctype",
            		                        "status",
            		                        "lastchange",
					                        "lastchangeuserid",
					                        "prevdocid",
            	                            "xmldata"}, null);

            f[0].setValue(newdata.Id);
            f[1].setValue(newdata.MandantId);
            f[2].setValue(newdata.Art);
            f[3].setValue(newdata.RefId);
            f[4].setValue(newdata.RefId2);
            f[5].setValue(newdata.GastId);
            f[6].setValue(newdata.DocData);
            f[7].setValue(newdata.DocType);
            f[8].setValue(newdata.Status);
            f[9].setValue(newdata.Lastchange);
            f[10].setValue(newdata.LastchangeUserId);
            f[11].setValue(newdata.PreviousDocumentId);
            f[12].setValue(newdata.XmlData);

            f[0].setType(SqlDbType.Int);
            f[1].setType(SqlDbType.Int);
            f[2].setType(SqlDbType.VarChar);
            f[3].setType(SqlDbType.Int);
            f[4].setType(SqlDbType.Int);
            f[5].setType(SqlDbType.Int);
            f[6].setType(SqlDbType.VarBinary);
            f[7].setType(SqlDbType.VarChar);
            f[8].setType(SqlDbType.Int);
            f[9].setType(SqlDbType.DateTime);
            f[10].setType(SqlDbType.Int);
            f[11].setType(SqlDbType.Int);
            f[12].setType(SqlDbType.VarBinary);

            var bSuccess = m_db.insertWithParameters(TABLENAME, f);
            if (bSuccess == false)
            {
                LastError = m_db.getLastError();
            }

            return bSuccess;
        }
        
        /// <summary>
        /// Removes the row permanently by newdata.Id from whichever database m_db currently points
        /// to. No index lookup is done, so in DokDB mode the target depends on the preceding call.
        /// </summary>
        public bool deleteReal(SchriftverkehrStruct newdata)
        {
            return m_db.execute(string.Format("delete from {0} where id={1}", TABLENAME, newdata.Id));
        }
        
        /// <summary>
        /// Null data returns false without touching a database. Otherwise it soft-deletes by
        /// data.Id, setting status to the literal 1 and placing date and time together inside one
        /// quoted lastchange literal.
        /// </summary>
        public bool delete(SchriftverkehrStruct data, int userid)
        {
            if (data != null)
            {
                DatabaseHandling.SchriftverkehrIndexBean sib;
                int dDBNu = 0;
                if (DokDB == true)
                {
                    sib = new SchriftverkehrIndexBean(m_dbidx);
                    dDBNu = sib.getDocument(data.Id);
                    if (dDBNu > 0)
                    {
                        m_db.Close();
                        m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok" + dDBNu.ToString());
                    }
                    else
                    {
                        m_db.Close();
                        m_db = new database(m_db.Server, m_db.User, m_db.Pwd, m_sDBName + "_Dok");
                    }
                }

                return m_db.execute(string.Format("update {0} set status=1, " +
                    "lastchange='{1} {2}', " +
                    "lastchangeuserid='{3}' where id = {4}",
                    TABLENAME, System.DateTime.Now.ToShortDateString(), System.DateTime.Now.ToLongTimeString(),
                    userid, data.Id));

            }

            return false;
        }

        /// <summary>
        /// Returns the latest lastchange among rows with status 0 and art 'anf' for the guest and
        /// mandant, or DateTime.MinValue when there is none. In DokDB mode the answer comes
        /// entirely from the index bean.
        /// </summary>
        public System.DateTime getLastAnfrage(int dMandantid, int dGastId)
        {
            System.DateTime dt = System.DateTime.MinValue;

            if (DokDB == true)
            {
                DatabaseHandling.SchriftverkehrIndexBean sib = new SchriftverkehrIndexBean(m_dbidx);
                dt = sib.getLastAnfrage(dMandantid, dGastId);

                return dt;
            }

            dbfield[] res;
            res = m_db.aSelectSQL(string.Format("select max(lastchange) as lastchange from {0} where status=0 and gastid={1} and mandantid={2} and art='anf'", TABLENAME, dGastId, dMandantid));
            // max() over no rows still returns one row holding NULL, which arrives as DBNull. Each
            // check leaves dt at MinValue unless a real date is present.
            if (res != null)
                if (res.Length > 0)
                    if (res[0].getValue() != null)
                        if (res[0].getValue() !=  System.DBNull.Value)
                            dt = (System.DateTime)res[0].getValue();

            return dt;
        }
    }
}
