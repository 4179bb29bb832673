/*
 * Reads and writes rows of the otamappingLogies table, each linking an external system and
 * external id to a logie, a price group and a label. Every query builds its SQL text, sends it to
 * the bean's own database instance and turns each returned row into an OtaMappingLogiesStruct
 * through getFDH, so the lookups by id, logie, price group, external key or system all share one
 * column mapping. save chooses between update and insert by first looking the struct's Id up with
 * getMapping. OtaPreiseBean.save reads these rows through getList to find the rate plan code and
 * logie prices for an external system.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace myAccomodation
{
    public class OtaMappingLogiesBean
    {
        /// <summary>
        /// Separate database instance opened from the caller's connection string in the constructor
        /// and closed by the finalizer; the caller's instance is only used to read that string.
        /// </summary>
        private database m_db;
        private String TABLENAME = "otamappingLogies";

        public OtaMappingLogiesBean(database db)
        {

            m_db = new database(db.getConnectionString());
        }
        /// <summary>
        /// Runs only when the garbage collector finalizes the bean, so the connection closes at a
        /// time the caller does not control.
        /// </summary>
        ~OtaMappingLogiesBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null becomes the empty string, so a null key matches rows whose column
        /// is empty.
        /// </summary>
        private static string sqlEscape(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns null when no row has this id; save relies on that null to choose the insert
        /// path.
        /// </summary>
        public OtaMappingLogiesStruct getMapping(int id)
        {
            OtaMappingLogiesStruct newItem = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));

            if (fdh.check())
            {
                newItem = getFDH(fdh);
            }

            return newItem;
        }

        /// <summary>
        /// Copies the current row into a new struct. Each cast expects the column to come back as
        /// exactly that type; the preisgruppeid column goes into Preisegruppeid.
        /// </summary>
        OtaMappingLogiesStruct getFDH(FormDataHandler fdh)
        {
            OtaMappingLogiesStruct newItem = new OtaMappingLogiesStruct();

            newItem.Id = (int)fdh.get("id");
            newItem.MandantId = (int)fdh.get("mandantid");
            newItem.ExtSystem = (string)fdh.get("extSystem");
            newItem.ExtId = (string)fdh.get("extId");
            newItem.LogieId = (int)fdh.get("logieid");
            newItem.Status = (int)fdh.get("status");
            newItem.Lastchange = (DateTime)fdh.get("lastchange");
            newItem.Lastchangeuserid = (int)fdh.get("lastchangeuserid");
            newItem.Preisegruppeid = (int)fdh.get("preisgruppeid");
            newItem.Bezeichnung = (string)fdh.get("bezeichnung");

            return newItem;
        }

        /// <summary>
        /// The first row is read once check() succeeds, then one more row per successful next(). No
        /// match gives an empty list, not null.
        /// </summary>
        public List<OtaMappingLogiesStruct> getMappingOnLogieid(int logieid)
        {
            List<OtaMappingLogiesStruct> list = new List<OtaMappingLogiesStruct>();
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where logieid = " + logieid.ToString()));
            if (fdh.check())
            {
                do
                {
                    list.Add(getFDH(fdh));
                } while (fdh.next());
            }

            return list;
        }

        /// <summary>
        /// Same row loop as getMappingOnLogieid, filtered on the price group instead.
        /// </summary>
        public List<OtaMappingLogiesStruct> getMappingOnPreisgruppeid(int preisgruppeid)
        {
            List<OtaMappingLogiesStruct> list = new List<OtaMappingLogiesStruct>();
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where preisgruppeid = " + preisgruppeid.ToString()));
            if (fdh.check())
            {
                do
                {
                    list.Add(getFDH(fdh));
                } while (fdh.next());
            }

            return list;
        }
        
        /// <summary>
        /// Lookup by external key; if several rows share it, only the first returned row is used,
        /// and null means no match.
        /// </summary>
        public OtaMappingLogiesStruct getMapping(string extSystem, string extId)
        {
            OtaMappingLogiesStruct newItem = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from " + TABLENAME + " where extSystem = '{0}' and extId = '{1}'", sqlEscape(extSystem), sqlEscape(extId))));
            if (fdh.check())
            {
                newItem = getFDH(fdh);
            }
         
            return newItem;
        }

        /// <summary>
        /// All mappings of one external system, or an empty list; OtaPreiseBean.save walks this
        /// list once per price mapping.
        /// </summary>
        public List<OtaMappingLogiesStruct> getList(string extSystem)
        {
            List<OtaMappingLogiesStruct> list = new List<OtaMappingLogiesStruct>();
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from " + TABLENAME + " where extSystem = '{0}'", sqlEscape(extSystem))));
            if (fdh.check())
            { 
                do
                {
                    list.Add(getFDH(fdh));
                } while (fdh.next());
            }

            return list;
        }



        /// <summary>
        /// Updates the row when Id already exists, otherwise inserts; returns the database call's
        /// result. The nine column names and the setValue indices 0 to 8 must stay in the same
        /// order in both branches, so a new column means raising the count and extending both index
        /// runs.
        /// </summary>
        public bool save(OtaMappingLogiesStruct newdata)
        {
            bool bResult = false;
            dbfield[] dbFields = null;

            if (this.getMapping(newdata.Id) != null)
            {
                keytype[] keyFields = Util.getKeyField("id", newdata.Id);
                dbFields = Util.getDbFields(9, "mandantid", "extSystem", "extId", "logieid", "status", "lastchange", "lastchangeuserid", "preisgruppeid", "bezeichnung");
                dbFields[0].setValue(newdata.MandantId);
                dbFields[1].setValue(newdata.ExtSystem);
                dbFields[2].setValue(newdata.ExtId);
                dbFields[3].setValue(newdata.LogieId);
                dbFields[4].setValue(newdata.Status);
                dbFields[5].setValue(newdata.Lastchange);
                dbFields[6].setValue(newdata.Lastchangeuserid);
                dbFields[7].setValue(newdata.Preisegruppeid);
                dbFields[8].setValue(newdata.Bezeichnung);

                bResult = m_db.update(TABLENAME, dbFields, keyFields);
            } else
            {

                dbFields = Util.getDbFields(9, "mandantid", "extSystem", "extId", "logieid", "status", "lastchange", "lastchangeuserid", "preisgruppeid", "bezeichnung");
                dbFields[0].setValue(newdata.MandantId);
                dbFields[1].setValue(newdata.ExtSystem);
                dbFields[2].setValue(newdata.ExtId);
                dbFields[3].setValue(newdata.LogieId);
                dbFields[4].setValue(newdata.Status);
                dbFields[5].setValue(newdata.Lastchange);
                dbFields[6].setValue(newdata.Lastchangeuserid);
                dbFields[7].setValue(newdata.Preisegruppeid);
                dbFields[8].setValue(newdata.Bezeichnung);

                bResult = m_db.save(TABLENAME, dbFields);

                if (bResult)
                {
                    // After a successful insert the struct holds the generated key, so saving the
                    // same struct again updates that row instead of inserting a second one.
                    newdata.Id = m_db.getLastInsertedid();
                }
            }
           



            return bResult;
        }

        /// <summary>
        /// Removes the row by id through deleteReal and returns that call's result.
        /// </summary>
        public bool delete(int Id)
        {
            return m_db.deleteReal(TABLENAME, "id", Id.ToString());
        }
    }
}
