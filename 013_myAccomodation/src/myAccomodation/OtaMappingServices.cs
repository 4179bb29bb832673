/*
 * Holds external service mappings and stores them in the otamappingServices table.
 * OtaMappingServicesStruct carries one row: an external system and id with a label, price and
 * type, linked to a zleistungid. OtaMappingServicesBean builds SQL text for its own database
 * instance and turns each result row into a struct through getFDH. In save it picks update or
 * insert by first looking the Id up with getMapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace myAccomodation
{
    public class OtaMappingServicesStruct
    {
        /// <summary>
        /// Fields start at 0, empty strings and DateTime.MinValue, so a new struct has Id 0 and
        /// save inserts it unless a row with id 0 exists.
        /// </summary>
        int id = 0;       
        int mandantid = 0;
        string extSystem = "";
        string extId = "";
        string extBez = "";
        double extPrice = 0.0;
        string extType = "";
        int zleistungid = 0;
        int status = 0;
        DateTime lastchange = DateTime.MinValue;
        int lastchangeuserid = 0;

       
        public OtaMappingServicesStruct()
        {
        }

        public int Id
        {
            get{ return id; }
            set{ id = value; }
        }

        public int MandantId
        {
            get { return mandantid; }
            set { mandantid = value; }
        }
        public string ExtSystem
        {
            get { return extSystem; }
            set { extSystem = value; }
        }
        public string ExtId
        {
            get { return extId; }
            set { extId = value; }
        }
        public string ExtBez
        {
            get { return extBez; }
            set { extBez = value; }
        }
        public double ExtPrice
        {
            get { return extPrice; }
            set { extPrice = value; }
        }
        public string ExtType
        {
            get { return extType; }
            set { extType = value; }
        }
        public int ZLeistungid
        {
            get { return zleistungid; }
            set { zleistungid = value; }
        }
        public int Status
        {
            get { return status; }
            set { status = value; }
        }
        public DateTime Lastchange
        {
            get { return lastchange; }
            set { lastchange = value; }
        }
        public int Lastchangeuserid
        {
            get { return lastchangeuserid; }
            set { lastchangeuserid = value; }
        }

    }

    public class OtaMappingServicesBean
    {
        /// <summary>
        /// Separate database instance built from the caller's connection string; it is closed only
        /// in the finalizer.
        /// </summary>
        private database m_db;
        private String TABLENAME = "otamappingServices";

        public OtaMappingServicesBean(database db)
        {

            m_db = new database(db.getConnectionString());
        }
        ~OtaMappingServicesBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        /// <summary>
        /// Doubles single quotes for the quoted literals below, e.g. O'Neil becomes O''Neil; null
        /// turns into the empty string.
        /// </summary>
        private static string sqlEscape(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Null when no row has this id, which sends save down the insert path.
        /// </summary>
        public OtaMappingServicesStruct getMapping(int id)
        {
            OtaMappingServicesStruct newItem = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));

            if (fdh.check())
            {
                newItem = getFDH(fdh);
            }

            return newItem;
        }

        /// <summary>
        /// Maps the current row. Each cast expects its column to come back as exactly that type, so
        /// extPrice must arrive as a double and the id columns as int.
        /// </summary>
        OtaMappingServicesStruct getFDH(FormDataHandler fdh)
        {
            OtaMappingServicesStruct newItem = new OtaMappingServicesStruct();

            newItem.Id = (int)fdh.get("id");
            newItem.MandantId = (int)fdh.get("mandantid");
            newItem.ExtSystem = (string)fdh.get("extSystem");
            newItem.ExtId = (string)fdh.get("extId");
            newItem.ExtBez = (string)fdh.get("extBez");
            newItem.ExtPrice = (double)fdh.get("extPrice");
            newItem.ExtType = (string)fdh.get("extType");
            newItem.ZLeistungid = (int)fdh.get("zleistungid");
            newItem.Status = (int)fdh.get("status");
            newItem.Lastchange = (DateTime)fdh.get("lastchange");
            newItem.Lastchangeuserid = (int)fdh.get("lastchangeuserid");

            return newItem;
        }

        /// <summary>
        /// Reads the first row after a successful check() and one more row per successful next();
        /// no match gives an empty list.
        /// </summary>
        public List<OtaMappingServicesStruct> getMappingOnLeistungid(int zleistungid)
        {
            List<OtaMappingServicesStruct> list = new List<OtaMappingServicesStruct>();
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where zleistungid = " + zleistungid.ToString()));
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
        /// Lookup by external key; only the first matching row is returned, and null means none.
        /// </summary>
        public OtaMappingServicesStruct getMapping(string extSystem, string extId)
        {
            OtaMappingServicesStruct newItem = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from " + TABLENAME + " where extSystem = '{0}' and extId = '{1}'", sqlEscape(extSystem), sqlEscape(extId))));
            if (fdh.check())
            {
                newItem = getFDH(fdh);
            }

            return newItem;
        }

        /// <summary>
        /// Updates the row keyed by id when the Id exists, otherwise inserts and, only on success,
        /// stores the generated id in newdata.Id. The ten column names and setValue indices 0 to 9
        /// must line up in both branches.
        /// </summary>
        public bool save(OtaMappingServicesStruct newdata)
        {
            bool bResult = false;
            dbfield[] dbFields = null;

            if (this.getMapping(newdata.Id) != null)
            {
                keytype[] keyFields = Util.getKeyField("id", newdata.Id);
                dbFields = Util.getDbFields(10, "mandantid", "extSystem", "extId", "extBez", "extPrice", "extType", "zleistungid", "status", "lastchange", "lastchangeuserid");
                dbFields[0].setValue(newdata.MandantId);
                dbFields[1].setValue(newdata.ExtSystem);
                dbFields[2].setValue(newdata.ExtId);
                dbFields[3].setValue(newdata.ExtBez);
                dbFields[4].setValue(newdata.ExtPrice);
                dbFields[5].setValue(newdata.ExtType);
                dbFields[6].setValue(newdata.ZLeistungid);
                dbFields[7].setValue(newdata.Status);
                dbFields[8].setValue(newdata.Lastchange);
                dbFields[9].setValue(newdata.Lastchangeuserid);

                bResult = m_db.update(TABLENAME, dbFields, keyFields);
            }
            else
            {

                dbFields = Util.getDbFields(10, "mandantid", "extSystem", "extId", "extBez", "extPrice", "extType", "zleistungid", "status", "lastchange", "lastchangeuserid");
                dbFields[0].setValue(newdata.MandantId);
                dbFields[1].setValue(newdata.ExtSystem);
                dbFields[2].setValue(newdata.ExtId);
                dbFields[3].setValue(newdata.ExtBez);
                dbFields[4].setValue(newdata.ExtPrice);
                dbFields[5].setValue(newdata.ExtType);
                dbFields[6].setValue(newdata.ZLeistungid);
                dbFields[7].setValue(newdata.Status);
                dbFields[8].setValue(newdata.Lastchange);
                dbFields[9].setValue(newdata.Lastchangeuserid);
       
                bResult = m_db.save(TABLENAME, dbFields);

                if (bResult)
                {
                    newdata.Id = m_db.getLastInsertedid();
                }

            }
            return bResult;
        }

        /// <summary>
        /// Deletes by id via deleteReal and returns that call's result.
        /// </summary>
        public bool delete(int Id)
        {
            return m_db.deleteReal(TABLENAME, "id", Id.ToString());
        }
    }
}
