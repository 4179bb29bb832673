/*
 * Reads and writes otaTomasMapping rows, each of which ties a hotelid, invcode and rate to a
 * Leistungid together with further int settings. Every read goes through fill. The lookups are by
 * id, by Leistungid (which OtaTomasKonditionenBean.save uses to spread a value over all mapped
 * keys), by the hotelid, invcode and rate triple, or by hotelid alone. save updates when
 * getMapping(newdata.Id) finds a row, and otherwise inserts and writes the generated id back into
 * newdata.Id. delete passes the id to deleteReal for the id column.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace myAccomodation
{
    public class OtaTomasMappingBean
    {
        private database m_db = null;

        private string TABLENAME = "otaTomasMapping";


        public OtaTomasMappingBean(database db)
        {
            m_db = new database(db.getConnectionString());

        }

        ~OtaTomasMappingBean()
        {
            if (m_db != null) { m_db.Close(); }
        }

        /// <summary>
        /// Doubles single quotes for use inside quoted SQL literals. Null passes through, and
        /// String.Format then turns it into an empty string.
        /// </summary>
        private static string escape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }


        /// <summary>
        /// The maxageforchild, defaultoccupancy and minfullpayers columns may be DBNull or null and
        /// then read as 0, the struct's own default. Every other column is cast directly and must
        /// hold a value.
        /// </summary>
        public OtaTomasMappingStruct fill(FormDataHandler fdh)
        {
            return new OtaTomasMappingStruct() { Id = (int)fdh.get("id"), MandantId = (int)fdh.get("mandantid"), HotelID = (string)fdh.get("hotelid"), InvCode = (string)fdh.get("invcode"), Rate = (string)fdh.get("rate"), RateCat = (string)fdh.get("ratecat"), Leistungid = (int)fdh.get("leistungid"), Preisgruppe = (int)fdh.get("preisgruppe"), Maxanzahl = (int)fdh.get("maxanzahl"), Status = (int)fdh.get("status"), Lastchange = (DateTime)fdh.get("lastchange"), Lastchangeuserid = (int)fdh.get("lastchangeuserid")
                , MaxAgeForChilds = fdh.get("maxageforchild") != DBNull.Value && fdh.get("maxageforchild") != null ? (int)fdh.get("maxageforchild") : 0
                , DefaultOccupancy = fdh.get("defaultoccupancy") != DBNull.Value && fdh.get("defaultoccupancy") != null ? (int)fdh.get("defaultoccupancy") : 0
                , MinFullPayers = fdh.get("minfullpayers") != DBNull.Value && fdh.get("minfullpayers") != null ? (int)fdh.get("minfullpayers") : 0
            };

        }

        /// <summary>
        /// Returns the row with this id whatever its status, or null when there is none; save
        /// relies on this to choose update or insert.
        /// </summary>
        public OtaTomasMappingStruct getMapping(int id)
        {
            OtaTomasMappingStruct s = null;

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));

            if (fdh.check())
            {

                s = fill(fdh);
            }
            return s;
        }
        /// <summary>
        /// Returns every row of the Leistungid, with no status filter, in database order, or an
        /// empty list when there are none.
        /// </summary>
        public List<OtaTomasMappingStruct> getMappingOnLeistungid(int leistungid)
        {
            List<OtaTomasMappingStruct> list = new List<OtaTomasMappingStruct>();
            OtaTomasMappingStruct s = null;

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where leistungid = " + leistungid.ToString()));

            if (fdh.check())
            {

                do
                {
                    s = fill(fdh);
                    list.Add(s);
                } while (fdh.next());
            }
            return list;
        }
        /// <summary>
        /// Returns only the first row read when several rows share the triple, and null when none
        /// matches.
        /// </summary>
        public OtaTomasMappingStruct getMapping(string hotelid, string invcode, string rate)
        {
            OtaTomasMappingStruct s = null;

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from " + TABLENAME + " where hotelid = '{0}' and invcode = '{1}' and rate = '{2}'", escape(hotelid),escape(invcode),escape(rate))));

            if (fdh.check())
            {

                s = fill(fdh);
            }
            return s;
        }

        public List<OtaTomasMappingStruct> getMappings(string hotelid)
        {
            List<OtaTomasMappingStruct> list = new List<OtaTomasMappingStruct>();
            OtaTomasMappingStruct s = null;

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from " + TABLENAME + " where hotelid = '{0}'", escape(hotelid))));

            if (fdh.check())
            {
                do
                {
                    s = fill(fdh);
                    list.Add(s);
                } while (fdh.next());
            }
            return list;
        }


        /// <summary>
        /// Updates the row keyed by newdata.Id when it exists; with Id 0 or an unknown Id the
        /// insert path runs. The fourteen values are placed by index and must line up with the
        /// column names.
        /// </summary>
        public bool save(OtaTomasMappingStruct newdata)
        {
            bool _ret = false;

            dbfield[] _stringfields = null;

            if (getMapping(newdata.Id) != null)
            {
                keytype[] kt = Util.getKeyField("id", newdata.Id);
                _stringfields =
                    Util.getDbFields(14, new string[] { "mandantid", "hotelid", "invcode", "rate", "ratecat", "leistungid", "preisgruppe", "maxanzahl", "status", "lastchange", "lastchangeuserid", "maxageforchild", "defaultoccupancy", "minfullpayers" }, null);

                _stringfields[0].setValue(newdata.MandantId);
                _stringfields[1].setValue(newdata.HotelID);
                _stringfields[2].setValue(newdata.InvCode);
                _stringfields[3].setValue(newdata.Rate);
                _stringfields[4].setValue(newdata.RateCat);
                _stringfields[5].setValue(newdata.Leistungid);
                _stringfields[6].setValue(newdata.Preisgruppe);
                _stringfields[7].setValue(newdata.Maxanzahl);
                _stringfields[8].setValue(newdata.Status);
                _stringfields[9].setValue(newdata.Lastchange);
                _stringfields[10].setValue(newdata.Lastchangeuserid);
                _stringfields[11].setValue(newdata.MaxAgeForChilds);
                _stringfields[12].setValue(newdata.DefaultOccupancy);
                _stringfields[13].setValue(newdata.MinFullPayers);

                _ret = m_db.update(TABLENAME, _stringfields, kt);
            }
            else
            {
                _stringfields = Util.getDbFields(14, new string[] { "mandantid", "hotelid", "invcode", "rate", "ratecat", "leistungid", "preisgruppe", "maxanzahl", "status", "lastchange", "lastchangeuserid", "maxageforchild", "defaultoccupancy", "minfullpayers" }, null);
                _stringfields[0].setValue(newdata.MandantId);
                _stringfields[1].setValue(newdata.HotelID);
                _stringfields[2].setValue(newdata.InvCode);
                _stringfields[3].setValue(newdata.Rate);
                _stringfields[4].setValue(newdata.RateCat);
               _stringfields[5].setValue(newdata.Leistungid);
                _stringfields[6].setValue(newdata.Preisgruppe);
                _stringfields[7].setValue(newdata.Maxanzahl);
                _stringfields[8].setValue(newdata.Status);
                _stringfields[9].setValue(newdata.Lastchange);
                _stringfields[10].setValue(newdata.Lastchangeuserid);
                _stringfields[11].setValue(newdata.MaxAgeForChilds);
                _stringfields[12].setValue(newdata.DefaultOccupancy);
                _stringfields[13].setValue(newdata.MinFullPayers);

                _ret = m_db.save(TABLENAME, _stringfields);
                // The generated id is written back, so a later save of the same object finds the
                // row by id and updates it.
                newdata.Id = m_db.getLastInsertedid();
            }

            return _ret;
        }


        public bool delete(int Id)
        {

            return m_db.deleteReal(TABLENAME, "id", Id.ToString());
        }

    }
}
