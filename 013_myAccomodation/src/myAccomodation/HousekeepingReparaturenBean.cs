/*
 * Stores housekeeping repair entries as HousekeepingReparaturenStruct and loads and saves them in
 * the housekeepingReparaturen table. An entry counts as open while repairedat still equals
 * Util.getMinDate(). Both list methods build their filters from that marker, the STATUS_GUELTIG
 * status and an optional ort. getFDH maps rows from a FormDataHandler. delete only sets the status
 * to deleted, and save looks the Id up with get to choose between update and insert.
 */
using System;
using System.Collections.Generic;

namespace myAccomodation
{
    /// <summary>
    /// One repair entry. Strings start empty and dates start at Util.getMinDate(), so a new entry
    /// has RepairedAt at the open-entry marker that the list queries test for.
    /// </summary>
    public class HousekeepingReparaturenStruct
    {
        public int Id { get; set; }
        public string Ort { get; set; } = "";
        public int MobilErfasst { get; set; }
        public int CreatorUserId { get; set; }
        public DateTime CreatedAt { get; set; } = Util.getMinDate();
        public string CreatorNotiz { get; set; } = "";
        public int RepairUserId { get; set; }
        public DateTime RepairedAt { get; set; } = Util.getMinDate();
        public string RepairNotiz { get; set; } = "";
        public int Status { get; set; }
        public DateTime LastChange { get; set; } = Util.getMinDate();
        public int LastChangeUserId { get; set; }
    }

    public class HousekeepingReparaturenBean
    {

        #region Attribute

        private database m_db;
        private string TABLENAME = "housekeepingReparaturen";

        #endregion

        #region Konstruktor / Destruktor

        /// <summary>
        /// Builds a separate database object from db's connection string; the finalizer closes only
        /// that object.
        /// </summary>
        public HousekeepingReparaturenBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~HousekeepingReparaturenBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        #endregion

        #region Private Methoden

        /// <summary>
        /// Maps the row the handler currently points at. No column is null-checked, so each value
        /// is cast straight to its property type.
        /// </summary>
        private HousekeepingReparaturenStruct getFDH(FormDataHandler fdh)
        {
            return new HousekeepingReparaturenStruct
            {
                Id = (int)fdh.get("id"),
                Ort = (string)fdh.get("ort"),
                MobilErfasst = (int)fdh.get("mobilerfasst"),
                CreatorUserId = (int)fdh.get("creatoruserid"),
                CreatedAt = (DateTime)fdh.get("createdat"),
                CreatorNotiz = (string)fdh.get("creatornotiz"),
                RepairUserId = (int)fdh.get("repairuserid"),
                RepairedAt = (DateTime)fdh.get("repairedat"),
                RepairNotiz = (string)fdh.get("repairnotiz"),
                Status = (int)fdh.get("status"),
                LastChange = (DateTime)fdh.get("lastchange"),
                LastChangeUserId = (int)fdh.get("lastchangeuserid"),
            };
        }
        #endregion

        #region Public Methoden

        /// <summary>
        /// Lists valid entries, optionally filtered by ort, ordered by id. bWildcard turns the ort
        /// test into a prefix match; bAuchErledigte false keeps only entries whose repairedat is
        /// still the min date.
        /// </summary>
        public List<HousekeepingReparaturenStruct> getList(string ort, bool bWildcard, bool bAuchErledigte)
        {
            List<HousekeepingReparaturenStruct> ret = new List<HousekeepingReparaturenStruct>();
            string erledigte = "";
            if (!bAuchErledigte)
            {
                // The min date enters the SQL as its default ToString() text, so the comparison
                // relies on the database reading that text as the stored min date.
                erledigte = " and repairedat='" + Util.getMinDate().ToString() + "'";
            }

            string query = "";
            // A null or empty ort drops the ort condition entirely; it does not match entries
            // whose ort is empty.
            if (ort != null && ort.Length > 0)
            {
                // Single quotes are doubled for the SQL literal, e.g. Flur's becomes Flur''s; with
                // bWildcard the condition then reads ort like 'Flur''s%'.
                string ortSql = ort.Replace("'", "''");
                if (bWildcard)
                {
                    query = String.Format("select * from {0} where status={1} and ort like '{2}%' " + erledigte + " order by id", TABLENAME, Constants.STATUS_GUELTIG, ortSql);
                }
                else
                {
                    query = String.Format("select * from {0} where status={1} and ort='{2}' " + erledigte + " order by id", TABLENAME, Constants.STATUS_GUELTIG, ortSql);
                }
            }
            else
            {
                query = String.Format("select * from {0} where status={1} " +erledigte + " order by id", TABLENAME, Constants.STATUS_GUELTIG);
            }
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(query));
            // An empty result gives an empty list. Otherwise each row is mapped before next()
            // moves on, until next() returns false.
            if (fdh.check())
            {
                do
                {
                    ret.Add(getFDH(fdh));
                } while (fdh.next());
            }
            return ret;

        }

        /// <summary>
        /// Unlike getList, the ort match is always exact and the repair filter always applies.
        /// bNurNeue true returns open entries; false returns only repaired ones, whose repairedat
        /// differs from the min date.
        /// </summary>
        public List<HousekeepingReparaturenStruct> getList2(string ort, bool bNurNeue)
        {
            List<HousekeepingReparaturenStruct> ret = new List<HousekeepingReparaturenStruct>();
            string neue = "";
            if (bNurNeue)
            {
                neue = " and repairedat='" + Util.getMinDate().ToString() + "'";
            }
            else
            {
                neue = " and repairedat<>'" + Util.getMinDate().ToString() + "'";
            }

            string query = "";
            if (ort != null && ort.Length > 0)
            {
                query = String.Format("select * from {0} where status={1} and ort='{2}' " + neue + " order by id", TABLENAME, Constants.STATUS_GUELTIG, ort.Replace("'", "''"));
            }
            else
            {
                query = String.Format("select * from {0} where status={1} " + neue + " order by id", TABLENAME, Constants.STATUS_GUELTIG);
            }
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(query));
            if (fdh.check())
            {
                do
                {
                    ret.Add(getFDH(fdh));
                } while (fdh.next());
            }
            return ret;

        }
        /// <summary>
        /// Returns null when the id is absent. Status is not filtered, so deleted entries are
        /// found, and save updates them instead of inserting again.
        /// </summary>
        public HousekeepingReparaturenStruct get(int id)
        {
            HousekeepingReparaturenStruct ret = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (fdh.check())
            {
                ret = getFDH(fdh);
            }
            return ret;
        }

        public bool delete(int id)
        {
            // {0} is the id and {1} the deleted status. The row remains in the table, but the list
            // methods no longer return it because they filter on STATUS_GUELTIG.
            return m_db.execute(String.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
        }
        public bool save(HousekeepingReparaturenStruct newdata)
        {
            bool ret = false;
            dbfield[] fld = null;

            // Upsert on Id: an existing row is updated by key id, otherwise a new row is saved. id
            // is not among the written columns in either branch.
            if (get(newdata.Id) != null)
            {
                keytype[] key = Util.getKeyField("id", newdata.Id);

                // fld[i] is filled for the i-th name of this array, so the column names, the count
                // 11 and the setValue order must change together in both branches.
                fld = Util.getDbFields(11, new string[] { "ort", "mobilerfasst", "creatoruserid", "createdat", "creatornotiz", "repairuserid", "repairedat", "repairnotiz", "status", "lastchange", "lastchangeuserid" });
                fld[0].setValue(newdata.Ort);
                fld[1].setValue(newdata.MobilErfasst);
                fld[2].setValue(newdata.CreatorUserId);
                fld[3].setValue(newdata.CreatedAt);
                fld[4].setValue(newdata.CreatorNotiz);
                fld[5].setValue(newdata.RepairUserId);
                fld[6].setValue(newdata.RepairedAt);
                fld[7].setValue(newdata.RepairNotiz);
                fld[8].setValue(newdata.Status);
                fld[9].setValue(newdata.LastChange);
                fld[10].setValue(newdata.LastChangeUserId);
                ret = m_db.update(TABLENAME, fld, key);
            }
            else
            {
                fld = Util.getDbFields(11, new string[] { "ort", "mobilerfasst", "creatoruserid", "createdat", "creatornotiz", "repairuserid", "repairedat", "repairnotiz", "status", "lastchange", "lastchangeuserid" });
                fld[0].setValue(newdata.Ort);
                fld[1].setValue(newdata.MobilErfasst);
                fld[2].setValue(newdata.CreatorUserId);
                fld[3].setValue(newdata.CreatedAt);
                fld[4].setValue(newdata.CreatorNotiz);
                fld[5].setValue(newdata.RepairUserId);
                fld[6].setValue(newdata.RepairedAt);
                fld[7].setValue(newdata.RepairNotiz);
                fld[8].setValue(newdata.Status);
                fld[9].setValue(newdata.LastChange);
                fld[10].setValue(newdata.LastChangeUserId);
                ret = m_db.save(TABLENAME, fld);
            }
            return ret;
        }

        /// <summary>
        /// Returns the last error of this bean's database object; it is useful after a write
        /// returned false.
        /// </summary>
        public string getLastError()
        {
            return m_db.getLastError();
        }

        #endregion
    }
}
