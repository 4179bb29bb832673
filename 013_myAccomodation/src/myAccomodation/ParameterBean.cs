/*
 * Reads, deletes and writes rows of the "parameter" table, where each row pairs a schluessel with
 * a wert. The bean builds its own database object from the caller's connection string and closes
 * it in its finalizer. Lookups wrap the reader from dtrSelectSQL in a FormDataHandler. save calls
 * get first to choose between an update and an insert.
 */
using System;
using Diagnostics = System.Diagnostics;
using System.Collections.Generic;
using myAccomodation;
using System.Data.Common;

namespace myAccomodation
{
    /**
     * Parameter
     */
    public class ParameterBean
    {
        // Attribut der database-Klasse
        private database m_db = null;
        /// <summary>
        /// The table name is joined into every SQL string as it stands, while only the key values
        /// go through escape.
        /// </summary>
        private string TABLENAME = "parameter";
        /**
         * Konstruktoren
         */
        public ParameterBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        /**
        *  dtor - Destruktor
        */
        ~ParameterBean()
        {
            if (m_db != null) m_db.Close();
        }

        private static string escape(string s)
        {
            // Doubling single quotes keeps a value such as O'Hara inside the quoted SQL literal as
            // O''Hara; a null value is passed on as null.
            return s == null ? null : s.Replace("'", "''");
        }

        /**
        * Selektion
        */
        public ParameterStruct get(string schluessel)
        {
            ParameterStruct s = null;
            FormDataHandler dtr = new FormDataHandler(
                m_db.dtrSelectSQL(String.Format("select * from " + TABLENAME + " where schluessel = '{0}'",
                escape(schluessel))));
            // Only the first matching row is read. With no match the method returns null, which
            // save relies on to choose an insert.
            if (dtr.check() == true)
            {
                s = new ParameterStruct();
                s.Schluessel = (string)dtr.get("schluessel");
                s.Wert = (string)dtr.get("wert");
            }

            return s;
        }
        /**
        * Loeschen eines Datensatzes mit dem angegebenen Schluessel
        */
        public bool delete(string schluessel)
        {
            bool ok = false;

            // The key is quoted and escaped as in get, and the result is whatever m_db.execute
            // reports.
            ok = m_db.execute(String.Format("delete from " + TABLENAME + " where schluessel = '{0}'", escape(schluessel)));
            return ok;
        }
        /**
        * Speichern der Struktur, wenn der Schluessel existiert,
        * als Update, ansonsten als Insert
        */

        public bool save(ParameterStruct newdata, string schluessel)
        {
            bool ok = false;

            dbfield[] dbfields = null;
            ParameterStruct newParam = null;
            // The key must not be null, since Length is read. An empty key skips the lookup, so
            // the record is then always inserted.
            if (schluessel.Length > 0)
                newParam = get(schluessel);
            if (newParam != null)
            {
                // The row is found by the old key passed in, while the written schluessel comes
                // from newdata. For example, save(newdata with Schluessel "B", "A") on an existing
                // row "A" renames that row to "B".
                keytype[] key = Util.getKeyField("schluessel", schluessel);
                dbfields = Util.getDbFields(2, new string[] { "schluessel", "wert" }, null);
                dbfields[0].setValue(newdata.Schluessel);
                dbfields[1].setValue(newdata.Wert);

                ok = m_db.update(TABLENAME, dbfields, key);
            }
            else
            {
                dbfields = Util.getDbFields(2, new string[] { "schluessel", "wert" }, null);
                dbfields[0].setValue(newdata.Schluessel);
                dbfields[1].setValue(newdata.Wert);

                ok = m_db.save(TABLENAME, dbfields);
            }
            return ok;
        }
        /**
         * letzter Fehler
         */
        public string getLastError() { return m_db.getLastError(); }


        /**
         * gibt eine Liste mit Schluesseln zurueck.
         * 
         */
        public List<string> getSchluessel()
        {
            List<string> listSchluessel = new List<string>();
            // Grouping by schluessel yields each key once, in sorted order. The do/while adds the
            // row that check() positioned on before next() advances, so the first row is kept and
            // an empty table gives an empty list.
            FormDataHandler dtr = new FormDataHandler(m_db.dtrSelectSQL("select schluessel from " + TABLENAME + " group by schluessel order by schluessel"));
            if (dtr.check())
            {
                do
                {
                    listSchluessel.Add((string)dtr.get("schluessel"));
                } while (dtr.next());
            }
            return listSchluessel;
        }
    }
}
