/*
 * Reads and writes rows of the datevExporteDetails table, each loaded into a
 * DatevExporteDetailStruct through a FormDataHandler over the query result. The bean opens its own
 * database from the passed connection string and closes it in its finalizer. Lookups return null
 * or an empty list when nothing matches, and save either updates an existing row by id or inserts
 * a new one and writes the generated id back into the struct.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace myAccomodation
{
    public class DatevExporteDetailsBean
    {
        private database m_db;
        private String TABLENAME = "datevExporteDetails";
        public DatevExporteDetailsBean(database db)
        {
            m_db = new database(db.getConnectionString()); //niemals das übergebene db-object zu klassenvariablen machen, da sie im using-constrakt geschlossen wird.
        }

        /// <summary>
        /// Closing happens only when the garbage collector finalizes the bean, not at a point the
        /// caller controls.
        /// </summary>
        ~DatevExporteDetailsBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        public DatevExporteDetailStruct get(int id)
        {
            DatevExporteDetailStruct datum = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (fdh.check())
            {
                datum = new DatevExporteDetailStruct(fdh);
            }
            return datum;
        }

        /// <summary>
        /// The do-while adds the current row before calling next, so the first row is read once
        /// check succeeds; a query without rows gives an empty list.
        /// </summary>
        public List<DatevExporteDetailStruct> getSaetzeVonUebergabe(int exportid)
        {
            List<DatevExporteDetailStruct> saetze = new List<DatevExporteDetailStruct>();
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where exportid = " + exportid.ToString()));
            if (fdh.check())
            {
                do
                {
                    saetze.Add(new DatevExporteDetailStruct(fdh));
                }
                while (fdh.next());
            }
            return saetze;
        }

        /// <summary>
        /// Considers only detail rows of the given invoice number, copy and year whose export has
        /// integriert=1, ordered newest id first, and judges by the first row alone: true when that
        /// latest row has Storniert 0, false when it is already cancelled or no such row exists.
        /// </summary>
        public bool darfStornoUebergeben(int rechnr, int ausfertigung, int rechjahr)
        {
            bool ret = false;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select d.* from {0} d inner join datevExporte e on d.exportid=e.id where e.integriert=1 and d.rechnr={1} and d.ausfertigung={2} and d.rechjahr={3} order by d.id desc", TABLENAME, rechnr, ausfertigung, rechjahr)));
            if (fdh.check() && new DatevExporteDetailStruct(fdh).Storniert == 0)
            {
                ret = true;
            }
            return ret;
        }

        public bool save(DatevExporteDetailStruct newdata)
        {
            return save(newdata, 0);
        }

        /// <summary>
        /// Updates only when id &gt; 0 and get(id) finds the row; any other id, including a
        /// positive one with no row, inserts a new row and sets newdata.Id to the new key on
        /// success. Both branches write the same nine columns, and each dbfs index must stay
        /// aligned with its position in the name array.
        /// </summary>
        public bool save(DatevExporteDetailStruct newdata, int id)
        {
            bool ret = false;

            dbfield[] dbfs = null;
            DatevExporteDetailStruct datum = null;
            if (id > 0)
            {
                datum = get(id);
            }
            if (datum != null)
            {
                keytype[] keyfield = Util.getKeyField("id", id);

                dbfs = Util.getDbFields(9, new String[] { "exportid", "rechid", "rechnr", "ausfertigung", "rechjahr", "bruttobetrag", "lastchange", "lastchangeuserid", "storniert" }, null);
                dbfs[0].setValue(newdata.ExportId);
                dbfs[1].setValue(newdata.RechId);
                dbfs[2].setValue(newdata.RechNr);
                dbfs[3].setValue(newdata.Ausfertigung);
                dbfs[4].setValue(newdata.RechJahr);
                dbfs[5].setValue(newdata.BruttoBetrag);
                dbfs[6].setValue(newdata.Lastchange);
                dbfs[7].setValue(newdata.Lastchangeuser);
                dbfs[8].setValue(newdata.Storniert);

                ret = m_db.update(TABLENAME, dbfs, keyfield);
            }
            else
            {
                dbfs = Util.getDbFields(9, new String[] { "exportid", "rechid", "rechnr", "ausfertigung", "rechjahr", "bruttobetrag", "lastchange", "lastchangeuserid", "storniert" }, null);
                dbfs[0].setValue(newdata.ExportId);
                dbfs[1].setValue(newdata.RechId);
                dbfs[2].setValue(newdata.RechNr);
                dbfs[3].setValue(newdata.Ausfertigung);
                dbfs[4].setValue(newdata.RechJahr);
                dbfs[5].setValue(newdata.BruttoBetrag);
                dbfs[6].setValue(newdata.Lastchange);
                dbfs[7].setValue(newdata.Lastchangeuser);
                dbfs[8].setValue(newdata.Storniert);

                ret = m_db.save(TABLENAME, dbfs);
                if (ret)
                {
                    newdata.Id = m_db.getLastInsertedid();
                }
            }

            return ret;
        }

        public string getLastError()
        {
            return m_db.getLastError();
        }

        /// <summary>
        /// Hands the table, the exportid column and the export id as text to deleteReal.
        /// </summary>
        public bool deleteOnExportId(int exportid)
        {
            return m_db.deleteReal(TABLENAME, "exportid", exportid.ToString());
        }

    }
}
