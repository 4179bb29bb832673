/*
 * Reads and writes rows of the konten4export table, each linking a client id, an internal account
 * and a tax rate to an external account number. It builds SQL text and runs it on a database
 * object that each bean instance creates for itself. FormDataHandler's check() decides whether a
 * row is mapped, and next() moves a list read on to the following row. Single lookups return null
 * when nothing matches and the list returns empty. save() reads the row with the given id first
 * and then chooses between update and insert.
 */
using myAccomodation;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace myAccomodation
{
    public class Konten4ExportBean
    {
        public static String TABLENAME = "konten4export";

        /// <summary>
        /// Built from the caller's connection string, so the caller's database object is not kept;
        /// the finalizer closes this one.
        /// </summary>
        private database m_db = null;

        public Konten4ExportBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~Konten4ExportBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        /// <summary>
        /// Returns every row in whatever order the database yields, since the query has no order
        /// by; an empty list means check() failed or there were no rows.
        /// </summary>
        public List<Konten4ExportStruct> getKonten()
        {
            List<Konten4ExportStruct> retliste = new List<Konten4ExportStruct>();
            Konten4ExportStruct data = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0}", TABLENAME)));
            if (fdh.check())
            {
                // The body runs once before next() is first called, so the row current after
                // check() is the first one added.
                do
                {
                    data = new Konten4ExportStruct();
                    data.Id = (int)fdh.get("id");
                    data.MandantId = (int)fdh.get("mandantid");
                    data.Bezeichnung = (string)fdh.get("bezeichnung");
                    data.Steuersatz = (double)fdh.get("steuersatz");
                    data.KontoIntern = (int)fdh.get("kontointern");
                    data.KontoExtern = (int)fdh.get("kontoextern");

                    retliste.Add(data);
                }
                while (fdh.next());
            }

            return retliste;
        }

        /// <summary>
        /// Returns the first row whose client id, internal account and tax rate match, or null when none does.
        /// </summary>
        public Konten4ExportStruct getKonto(int mandantid, int kontointern, double dblSteuersatz)
        {
            Konten4ExportStruct data = null;
            // InvariantCulture keeps a decimal point in the tax rate, so 19.5 is written as 19.5;
            // a German culture would give 19,5 and break the where clause. The rate is compared
            // for exact equality.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format(CultureInfo.InvariantCulture, "select * from {0} where mandantid = {1} and kontointern = {2} and steuersatz= {3}", TABLENAME, mandantid, kontointern, dblSteuersatz)));
            if (fdh.check())
            {
                data = new Konten4ExportStruct();
                data.Id = (int)fdh.get("id");
                data.MandantId = (int)fdh.get("mandantid");
                data.Bezeichnung = (string)fdh.get("bezeichnung");
                data.Steuersatz = (double)fdh.get("steuersatz");
                data.KontoIntern = (int)fdh.get("kontointern");
                data.KontoExtern = (int)fdh.get("kontoextern");
            }

            return data;
        }

        public Konten4ExportStruct getKonto(int id)
        {
            Konten4ExportStruct data = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0} where id = {1}", TABLENAME, id)));
            if (fdh.check())
            {
                data = new Konten4ExportStruct();
                data.Id = (int)fdh.get("id");
                data.MandantId = (int)fdh.get("mandantid");
                data.Bezeichnung = (string)fdh.get("bezeichnung");
                data.Steuersatz = (double)fdh.get("steuersatz");
                data.KontoIntern = (int)fdh.get("kontointern");
                data.KontoExtern = (int)fdh.get("kontoextern");
            }

            return data;
        }

        public Boolean delete(int id)
        {
            // Removes the row outright; no status column is involved.
            return m_db.execute(String.Format("delete from " + TABLENAME + " where id = {0}", id));
        }

        public Boolean save(Konten4ExportStruct newdata)
        {
            return save(newdata, 0);
        }

        /// <summary>
        /// An update happens only when id is positive and getKonto(id) finds a row. save(x) passes
        /// 0 and so always inserts, as does a positive id with no stored row. The id column is not
        /// among the written fields, so an insert never takes its id from the argument.
        /// </summary>
        public Boolean save(Konten4ExportStruct newdata, int id)
        {
            Boolean retval = false;
            dbfield[] dbdaten = null;
            Konten4ExportStruct olddata = null;

            if (id > 0)
            {
                olddata = getKonto(id);
            }

            if (olddata != null)
            {
                keytype[] schluessel = Util.getKeyField("id", id);

                // Only the first five field slots are filled, in the same order as the column
                // names.
                dbdaten = Util.getDbFields(8, new String[] {"mandantid", "bezeichnung", "steuersatz", "kontointern", "kontoextern" }, null);
                dbdaten[0].setValue(newdata.MandantId);
                dbdaten[1].setValue(newdata.Bezeichnung);
                dbdaten[2].setValue(newdata.Steuersatz);
                dbdaten[3].setValue(newdata.KontoIntern);
                dbdaten[4].setValue(newdata.KontoExtern);

                retval = m_db.update(TABLENAME, dbdaten, schluessel);
            }
            else
            {
                dbdaten = Util.getDbFields(8, new String[] { "mandantid", "bezeichnung", "steuersatz", "kontointern", "kontoextern" }, null);
                dbdaten[0].setValue(newdata.MandantId);
                dbdaten[1].setValue(newdata.Bezeichnung);
                dbdaten[2].setValue(newdata.Steuersatz);
                dbdaten[3].setValue(newdata.KontoIntern);
                dbdaten[4].setValue(newdata.KontoExtern);

                retval = m_db.save(TABLENAME, dbdaten);
            }

            return retval;
        }

        public String getLastError()
        {
            return m_db.getLastError();
        }
    }
}
