/*
 * Records which characteristics a guest has, as a MerkmalzuweisungStruct per assignment.
 * MerkmalzuweisungBean reads a guest's assignments for one tenant into a lookup table and writes
 * single assignments back through the shared database object.
 */
using System;
using System.Collections;

namespace myAccomodation
{
    /// <summary>
    /// A characteristic assigned to a guest (table merkmalzuweisung, key gastid + merkmalid).
    /// Status 1 = assignment removed.
    /// </summary>
    public class MerkmalzuweisungStruct
    {
        public int MandantId { get; set; }
        public int GastId { get; set; }
        public int MerkmalId { get; set; }
        public int Status { get; set; }
        /// <summary>
        /// save writes this value unchanged, so a struct whose Lastchange was never set stores
        /// DateTime.MinValue.
        /// </summary>
        public DateTime Lastchange { get; set; } = DateTime.MinValue;
        public int LastchangeUserId { get; set; }
    }

    public class MerkmalzuweisungBean
    {
        private database m_db;
        private string TABLENAME = "merkmalzuweisung";

        public MerkmalzuweisungBean(database db)
        {
            m_db = db;
        }

        /// <summary>
        /// The guest's characteristics as merkmalid (int) -> merkmalid; with bGeloeschte false
        /// only assignments with status 0.
        /// </summary>
        public Hashtable getHashtable(int mandantid, int gastid, bool bGeloeschte)
        {
            Hashtable ht = new Hashtable();
            // With bGeloeschte true the last placeholder is empty, so rows of every status are
            // read.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select merkmalid from {0} where mandantid = {1} and gastid = {2} {3}",
                TABLENAME, mandantid, gastid, bGeloeschte ? "" : "and status = 0")));
            if (fdh.check())
            {
                do
                {
                    int id = (int)fdh.get("merkmalid");
                    // Hashtable.Add throws on an existing key, so repeated rows for one merkmalid
                    // leave a single entry instead of failing.
                    if (!ht.ContainsKey(id))
                        ht.Add(id, id);
                } while (fdh.next());
            }
            return ht;
        }

        /// <summary>
        /// Updates the assignment of this guest and characteristic, or inserts it.
        /// </summary>
        public bool save(MerkmalzuweisungStruct newdata)
        {
            dbfield[] fields = Util.getDbFields(6, "mandantid", "gastid", "merkmalid", "status", "lastchange", "lastchangeuserid");
            fields[0].setValue(newdata.MandantId);
            fields[1].setValue(newdata.GastId);
            fields[2].setValue(newdata.MerkmalId);
            fields[3].setValue(newdata.Status);
            fields[4].setValue(newdata.Lastchange);
            fields[5].setValue(newdata.LastchangeUserId);
            // Only gastid and merkmalid form the key. mandantid is written as a value but not
            // matched, so the same guest and characteristic under another tenant updates this same
            // row.
            return m_db.update(TABLENAME, fields, Util.getKeyFields(2, new string[] { "gastid", "merkmalid" },
                new string[] { string.Format("{0}", newdata.GastId), string.Format("{0}", newdata.MerkmalId) }));
        }
    }
}
