/*
 * Holds one guest characteristic per MerkmalstammStruct and moves it to and from the merkmalstamm
 * table through the shared database object. getList builds a select for one client and maps each
 * result row into a struct. save writes six columns and picks update or insert from the merkmalid
 * argument, not from the struct.
 */
using System;
using System.Collections.Generic;

namespace myAccomodation
{
    /// <summary>
    /// One guest characteristic of a client (table merkmalstamm), shown grouped by Gruppe.
    /// </summary>
    public class MerkmalstammStruct
    {
        public int MerkmalId { get; set; }
        public int MandantId { get; set; }
        public string Bezeichnung { get; set; } = "";
        public string Gruppe { get; set; } = "";
        public int Status { get; set; }
        public DateTime Lastchange { get; set; } = DateTime.MinValue;
        public int LastchangeUserId { get; set; }
    }

    public class MerkmalstammBean
    {
        private database m_db;
        private string TABLENAME = "merkmalstamm";

        public MerkmalstammBean(database db)
        {
            m_db = db;
        }

        /// <summary>
        /// The characteristics of the client sorted by Gruppe and Bezeichnung; with
        /// bGeloeschte false only status 0 rows.
        /// </summary>
        public List<MerkmalstammStruct> getList(int mandantid, bool bGeloeschte)
        {
            List<MerkmalstammStruct> list = new List<MerkmalstammStruct>();
            // With bGeloeschte true the third placeholder is empty, so the query reads "where
            // mandantid = 5  order by gruppe, bezeichnung" and deleted rows are included.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where mandantid = {1} {2} order by gruppe, bezeichnung",
                TABLENAME, mandantid, bGeloeschte ? "" : "and status = 0")));
            // The do/while maps the current row before calling next(), so it runs only after
            // check() succeeds. An empty result returns an empty list.
            if (fdh.check())
            {
                do
                {
                    MerkmalstammStruct data = new MerkmalstammStruct();
                    data.MerkmalId = (int)fdh.get("merkmalid");
                    data.MandantId = (int)fdh.get("mandantid");
                    data.Bezeichnung = (string)fdh.get("bezeichnung");
                    data.Gruppe = (string)fdh.get("gruppe");
                    data.Status = (int)fdh.get("status");
                    // A missing lastchange becomes DateTime.MinValue, the same value as the
                    // struct's default.
                    data.Lastchange = fdh.get("lastchange") != null ? (DateTime)fdh.get("lastchange") : DateTime.MinValue;
                    data.LastchangeUserId = (int)fdh.get("lastchangeuserid");
                    list.Add(data);
                } while (fdh.next());
            }
            return list;
        }

        /// <summary>
        /// Updates the characteristic merkmalid, or inserts a new one when merkmalid is 0 (the
        /// table numbers it).
        /// </summary>
        public bool save(MerkmalstammStruct newdata, int merkmalid)
        {
            // Field positions 0 to 5 must follow this name order, because the setValue calls below
            // fill them by index.
            dbfield[] fields = Util.getDbFields(6, "mandantid", "bezeichnung", "gruppe", "status", "lastchange", "lastchangeuserid");
            fields[0].setValue(newdata.MandantId);
            fields[1].setValue(newdata.Bezeichnung);
            fields[2].setValue(newdata.Gruppe);
            fields[3].setValue(newdata.Status);
            fields[4].setValue(newdata.Lastchange);
            fields[5].setValue(newdata.LastchangeUserId);

            // The key comes from the merkmalid argument. newdata.MerkmalId is neither read nor
            // written here.
            if (merkmalid > 0)
            {
                return m_db.update(TABLENAME, fields, Util.getKeyField("merkmalid", merkmalid));
            }
            return m_db.save(TABLENAME, fields, "merkmalid");
        }
    }
}
