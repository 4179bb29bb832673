/*
 * Reads and writes rows of the housekeepingLostAndFound table through this bean's own database
 * object. Every read builds a SQL string, wraps the result in a FormDataHandler and turns each row
 * into a HousekeepingLostAndFoundStruct with getFDH. The list methods return only rows whose
 * status is STATUS_GUELTIG. delete never removes a row; it switches the row's status, so the row
 * drops out of those lists. save first calls get with the struct's Id to choose between update and
 * insert, and getLastError gives the database's message when a write returns false.
 */
using System;
using System.Collections.Generic;

namespace myAccomodation
{
    public class HousekeepingLostAndFoundBean
    {

        #region Attribute

        /// <summary>
        /// Used by every query and write in this class; it is created in the constructor and closed
        /// in the finalizer.
        /// </summary>
        private database m_db;
        private string TABLENAME = "housekeepingLostAndFound";

        #endregion

        #region Konstruktor / Destruktor

        public HousekeepingLostAndFoundBean(database db)
        {
            // A new database object is built from the caller's connection string instead of
            // keeping db, so the finalizer closes this bean's object and not the caller's.
            m_db = new database(db.getConnectionString());
        }

        ~HousekeepingLostAndFoundBean()
        {
            // Guards the finalizer for the case where the constructor failed before m_db was
            // assigned.
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        #endregion

        #region Private Methoden

        /// <summary>
        /// Maps the row the FormDataHandler currently points at, so callers must have called
        /// check() or next() first. Only rueckgabe is tested for null; a null becomes
        /// Util.getMinDate(), the value getList2 treats as not yet returned. Every other column is
        /// cast directly to its property type.
        /// </summary>
        private HousekeepingLostAndFoundStruct getFDH(FormDataHandler fdh)
        {
            return new HousekeepingLostAndFoundStruct
            {
                Id = (int)fdh.get("id"),
                Tag = (DateTime)fdh.get("tag"),
                BuchungId = (int)fdh.get("buchungid"),
                BelegungId = (int)fdh.get("belegungid"),
                LeId = (int)fdh.get("leid"),
                Gastinfo = (string)fdh.get("gastinfo"),
                MobilErfasst = (int)fdh.get("mobilerfasst"),
                FounderUserId = (int)fdh.get("founderuserid"),
                FoundAt = (DateTime)fdh.get("foundat"),
                Notiz = (string)fdh.get("notiz"),
                Verwahrung = (string)fdh.get("verwahrung"),
                Status = (int)fdh.get("status"),
                LastChange = (DateTime)fdh.get("lastchange"),
                LastChangeUserId = (int)fdh.get("lastchangeuserid"),
                Rueckgabe = (fdh.get("rueckgabe") != null ? (DateTime)fdh.get("rueckgabe") : Util.getMinDate()),
                Fundort = (string)fdh.get("fundort"),
            };
        }
        #endregion

        #region Public Methoden

        public List<HousekeepingLostAndFoundStruct> getList()
        {
            List<HousekeepingLostAndFoundStruct> ret = new List<HousekeepingLostAndFoundStruct>();
            // The status filter hides soft-deleted rows, and the result is sorted by ascending id.
            string query = String.Format("select * from {0} where status={1} order by id", TABLENAME, Constants.STATUS_GUELTIG);
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(query));
            // check() guards the do/while, so an empty result gives an empty list rather than
            // null. Each pass maps the current row, and next() ends the loop when no rows are
            // left.
            if (fdh.check())
            {
                do
                {
                    ret.Add(getFDH(fdh));
                } while (fdh.next());
            }
            return ret;

        }

        public List<HousekeepingLostAndFoundStruct> getList2(bool bNurNeue)
        {
            List<HousekeepingLostAndFoundStruct> ret = new List<HousekeepingLostAndFoundStruct>();
            string query = "";
            // true selects rows whose rueckgabe still equals the min date (not yet returned);
            // false selects rows with a real return date. The min date enters the SQL as its
            // default ToString() text, so the database must read that text as the stored value.
            if (bNurNeue)
            {
                query = String.Format("select * from {0} where status={1} and rueckgabe='{2}' order by id", TABLENAME, Constants.STATUS_GUELTIG, Util.getMinDate());
            }
            else
            {
                query = String.Format("select * from {0} where status={1} and rueckgabe<>'{2}' order by id", TABLENAME, Constants.STATUS_GUELTIG, Util.getMinDate());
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
        /// Returns null when no row has this id. Status is not checked, so soft-deleted rows are
        /// returned too, and save will update them instead of inserting.
        /// </summary>
        public HousekeepingLostAndFoundStruct get(int id)
        {
            HousekeepingLostAndFoundStruct ret = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (fdh.check())
            {
                ret = getFDH(fdh);
            }
            return ret;
        }
        public HousekeepingLostAndFoundStruct get(int belegungid, DateTime tag)
        {
            HousekeepingLostAndFoundStruct ret = null;
            // tag is matched by its ToShortDateString() text, which follows the current culture;
            // only the first matching row is mapped.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where belegungid = " + belegungid.ToString() + " and tag = '" + tag.ToShortDateString() + "'"));
            if (fdh.check())
            {
                ret = getFDH(fdh);
            }
            return ret;
        }

        public bool delete(int id)
        {
            // Soft delete: {0} is the id and {1} the deleted status. The row stays in the table,
            // only its status changes, and the result of execute is returned.
            return m_db.execute(String.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
        }
        public bool save(HousekeepingLostAndFoundStruct newdata)
        {
            bool ret = false;
            dbfield[] fld = null;

            // If a row with this Id exists, the row is updated with id as the key; otherwise a new
            // row is saved. id itself is not among the written fields in either branch.
            if (get(newdata.Id) != null)
            {
                keytype[] key = Util.getKeyField("id", newdata.Id);

                // The setValue calls below assume fld[i] belongs to the i-th name here. To add a
                // column, change the count, the names and the calls together, in both branches.
                fld = Util.getDbFields(15, new string[] { "tag", "buchungid", "belegungid", "leid", "gastinfo", "mobilerfasst", "founderuserid", "foundat", "notiz", "verwahrung", "status", "lastchange", "lastchangeuserid", "rueckgabe", "fundort" });
                fld[0].setValue(newdata.Tag);
                fld[1].setValue(newdata.BuchungId);
                fld[2].setValue(newdata.BelegungId);
                fld[3].setValue(newdata.LeId);
                fld[4].setValue(newdata.Gastinfo);
                fld[5].setValue(newdata.MobilErfasst);
                fld[6].setValue(newdata.FounderUserId);
                fld[7].setValue(newdata.FoundAt);
                fld[8].setValue(newdata.Notiz);
                fld[9].setValue(newdata.Verwahrung);
                fld[10].setValue(newdata.Status);
                fld[11].setValue(newdata.LastChange);
                fld[12].setValue(newdata.LastChangeUserId);
                fld[13].setValue(newdata.Rueckgabe);
                fld[14].setValue(newdata.Fundort);

                ret = m_db.update(TABLENAME, fld, key);
            }
            else
            {
                fld = Util.getDbFields(15, new string[] { "tag", "buchungid", "belegungid", "leid", "gastinfo", "mobilerfasst", "founderuserid", "foundat", "notiz", "verwahrung", "status", "lastchange", "lastchangeuserid", "rueckgabe", "fundort" });
                fld[0].setValue(newdata.Tag);
                fld[1].setValue(newdata.BuchungId);
                fld[2].setValue(newdata.BelegungId);
                fld[3].setValue(newdata.LeId);
                fld[4].setValue(newdata.Gastinfo);
                fld[5].setValue(newdata.MobilErfasst);
                fld[6].setValue(newdata.FounderUserId);
                fld[7].setValue(newdata.FoundAt);
                fld[8].setValue(newdata.Notiz);
                fld[9].setValue(newdata.Verwahrung);
                fld[10].setValue(newdata.Status);
                fld[11].setValue(newdata.LastChange);
                fld[12].setValue(newdata.LastChangeUserId);
                fld[13].setValue(newdata.Rueckgabe);
                fld[14].setValue(newdata.Fundort);

                ret = m_db.save(TABLENAME, fld);
            }
            return ret;
        }

        /// <summary>
        /// Passes on the last error text of this bean's database object; read it after save or
        /// delete returns false.
        /// </summary>
        public string getLastError()
        {
            return m_db.getLastError();
        }

        #endregion
    }
}
