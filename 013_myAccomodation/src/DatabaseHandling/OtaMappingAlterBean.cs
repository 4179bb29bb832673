/*
 * Reads, writes and deletes rows of the otamappingAlter table, each tying an extSystem and extId,
 * an age range minAge to maxAge and an arrangementid to a mandant. Lookups build SQL strings, pass
 * string arguments through escapeSql, wrap the DataTableReader in a FormDataHandler and convert
 * rows with getFDH. None of these reads filters on status. save updates by id when getMapping(id)
 * finds the row, otherwise it inserts and copies the new id back into the struct.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using myAccomodation;

namespace DatabaseHandling
{
    public class OtaMappingAlterBean
    {
        private database m_db;
        private string TABLENAME = "otamappingAlter";

        public OtaMappingAlterBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~OtaMappingAlterBean()
        {
            if (m_db != null)
                m_db.Close();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null stays null, and string.Format renders it as an empty string, giving
        /// extSystem = ''.
        /// </summary>
        private static string escapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public OtaMappingAlterStruct getMapping(int id)
        {
            OtaMappingAlterStruct mapping = null;
            // No status filter, so a row of any status with this id is returned, which save relies
            // on to choose update or insert.
            DataTableReader dtr = m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString());
            FormDataHandler fdh = new FormDataHandler(dtr);
            if (fdh.check())
            {
                mapping = getFDH(fdh);
            }
            return mapping;
        }

        /// <summary>
        /// Each value is cast directly to the field type, so a column that get returns as another
        /// type makes the cast fail.
        /// </summary>
        private OtaMappingAlterStruct getFDH(FormDataHandler fdh)
        {
            return new OtaMappingAlterStruct
            {
                Id = (int)fdh.get("id"),
                MandantId = (int)fdh.get("mandantid"),
                ExtSystem = (string)fdh.get("extSystem"),
                ExtId = (string)fdh.get("extId"),
                minAge = (int)fdh.get("minAge"),
                maxAge = (int)fdh.get("maxAge"),
                Arrangementid = (int)fdh.get("arrangementid"),
                Status = (int)fdh.get("status"),
                Lastchange = (DateTime)fdh.get("lastchange"),
                Lastchangeuserid = (int)fdh.get("lastchangeuserid")
            };
        }

        public List<OtaMappingAlterStruct> getMappingOnArrangementid(int arrangementid)
        {
            List<OtaMappingAlterStruct> list = new List<OtaMappingAlterStruct>();
            DataTableReader dtr = m_db.dtrSelectSQL("select * from " + TABLENAME + " where arrangementid = " + arrangementid.ToString());
            FormDataHandler fdh = new FormDataHandler(dtr);
            if (fdh.check())
            {
                // Every row with this arrangementid is added; an arrangementid without rows gives
                // an empty list, not null.
                do
                {
                    list.Add(getFDH(fdh));
                } while (fdh.next());
            }
            return list;
        }

        public OtaMappingAlterStruct getMapping(string extSystem, string extId)
        {
            OtaMappingAlterStruct mapping = null;
            // If several rows share this extSystem and extId, only the row the handler is on after
            // check() is used.
            DataTableReader dtr = m_db.dtrSelectSQL(string.Format("select * from " + TABLENAME + " where extSystem = '{0}' and extId = '{1}'", escapeSql(extSystem), escapeSql(extId)));
            FormDataHandler fdh = new FormDataHandler(dtr);
            if (fdh.check())
            {
                mapping = getFDH(fdh);
            }
            return mapping;
        }

        public OtaMappingAlterStruct getMapping(string extSystem, int arrangementid)
        {
            OtaMappingAlterStruct mapping = null;
            // Returns one mapping although an arrangementid can have several rows; with more than
            // one match for this extSystem, the first row read is returned.
            DataTableReader dtr = m_db.dtrSelectSQL(string.Format("select * from " + TABLENAME + " where extSystem = '{0}' and arrangementid={1}", escapeSql(extSystem), arrangementid));
            FormDataHandler fdh = new FormDataHandler(dtr);
            if (fdh.check())
            {
                mapping = getFDH(fdh);
            }
            return mapping;
        }

        public List<OtaMappingAlterStruct> getList(string extSystem)
        {
            List<OtaMappingAlterStruct> list = new List<OtaMappingAlterStruct>();
            DataTableReader dtr = m_db.dtrSelectSQL(string.Format("select * from " + TABLENAME + " where extSystem = '{0}'", escapeSql(extSystem)));
            FormDataHandler fdh = new FormDataHandler(dtr);
            if (fdh.check())
            {
                do
                {
                    list.Add(getFDH(fdh));
                } while (fdh.next());
            }
            return list;
        }

        public bool save(OtaMappingAlterStruct newdata)
        {
            bool result = false;
            dbfield[] dbfields = null;
            // Any existing row with this id is updated whatever its status; an id without a row
            // leads to an insert.
            OtaMappingAlterStruct olddata = getMapping(newdata.Id);
            if (olddata != null)
            {
                keytype[] keyfields = Util.getKeyField("id", newdata.Id);
                // The nine names and setValue indices must stay in the same order, e.g. index 3 is
                // minAge and index 4 maxAge.
                dbfields = Util.getDbFields(9, new string[] { "mandantid", "extSystem", "extId", "minAge", "maxAge", "arrangementid", "status", "lastchange", "lastchangeuserid" });
                dbfields[0].setValue(newdata.MandantId);
                dbfields[1].setValue(newdata.ExtSystem);
                dbfields[2].setValue(newdata.ExtId);
                dbfields[3].setValue(newdata.minAge);
                dbfields[4].setValue(newdata.maxAge);
                dbfields[5].setValue(newdata.Arrangementid);
                dbfields[6].setValue(newdata.Status);
                dbfields[7].setValue(newdata.Lastchange);
                dbfields[8].setValue(newdata.Lastchangeuserid);
                result = m_db.update(TABLENAME, dbfields, keyfields);
            }
            else
            {
                dbfields = Util.getDbFields(9, new string[] { "mandantid", "extSystem", "extId", "minAge", "maxAge", "arrangementid", "status", "lastchange", "lastchangeuserid" });
                dbfields[0].setValue(newdata.MandantId);
                dbfields[1].setValue(newdata.ExtSystem);
                dbfields[2].setValue(newdata.ExtId);
                dbfields[3].setValue(newdata.minAge);
                dbfields[4].setValue(newdata.maxAge);
                dbfields[5].setValue(newdata.Arrangementid);
                dbfields[6].setValue(newdata.Status);
                dbfields[7].setValue(newdata.Lastchange);
                dbfields[8].setValue(newdata.Lastchangeuserid);
                result = m_db.save(TABLENAME, dbfields);
                // Only after a successful insert is the last inserted id read back into
                // newdata.Id, so saving the same object again updates that row.
                if (result)
                    newdata.Id = m_db.getLastInsertedid();
            }
            return result;
        }

        public bool delete(int Id)
        {
            // Passes the table, the key column "id" and the id as text to deleteReal and returns
            // its result.
            return m_db.deleteReal(TABLENAME,"id",Id.ToString());
        }
    }
}
