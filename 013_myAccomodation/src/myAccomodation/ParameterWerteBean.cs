/*
 * Reads the "parameterWerte" table, in which one schluessel can have several rows, each with a
 * bezeichnung and a wert. ParameterWerteStruct carries one such row. ParameterWerteBean fetches
 * all rows for a key, the bezeichnung for a key and wert pair, or the list of distinct keys. The
 * bean builds its own database object from the caller's connection string and closes it in its
 * finalizer, and it has no methods that write.
 */
using System;
using Diagnostics = System.Diagnostics;
using System.Collections.Generic;
using myAccomodation;
using System.Data.Common;

namespace myAccomodation
{
    /**
     * struct ParameterWerte
     */
    public class ParameterWerteStruct
    {
        private string schluessel = "";
        private string bezeichnung = "";
        private string wert = "";
        /**
         * Konstruktor
         */
        public ParameterWerteStruct(){} 
        /// <summary>
        /// Assigns through the properties. The parameterless constructor leaves all three fields as
        /// empty strings.
        /// </summary>
        public ParameterWerteStruct(string s, string b, string w) {
            Schluessel = s;
            Bezeichnung = b;
            Wert = w;
        }

        public string Schluessel { get {return schluessel;} set {schluessel = value;} }
        public string Bezeichnung { get {return bezeichnung;} set {bezeichnung = value;} }
        public string Wert { get {return wert;} set {wert = value;} }
    }

    /**
     * Parameterwerte
     */
    public class ParameterWerteBean
    {
        // Attribut der database-Klasse
        private database m_db = null;
        private string TABLENAME = "parameterWerte";
        /**
         * Konstruktoren
         */
        public ParameterWerteBean(database db)
        {
            // Only the connection string of db is taken, so this bean works on its own database
            // instance and not on the caller's.
            m_db = new database(db.getConnectionString());
        }

        /**
        *  dtor - Destruktor
        */
        ~ParameterWerteBean()
        {
            if (m_db != null) m_db.Close();
        }

        private static string escape(string s)
        {
            // Doubling single quotes keeps an embedded quote inside the quoted SQL literal; null
            // stays null.
            return s == null ? null : s.Replace("'", "''");
        }

        /**
        * Selektion
        */
        public List<ParameterWerteStruct> get(string schluessel)
        {
            List<ParameterWerteStruct> l = new List<ParameterWerteStruct>();
            ParameterWerteStruct s = null;
            // Every row for the key becomes its own ParameterWerteStruct, in the order the reader
            // returns them. A key with no rows gives an empty list rather than null.
            FormDataHandler dtr = new FormDataHandler(
                m_db.dtrSelectSQL(String.Format("select * from " + TABLENAME + " where schluessel = '{0}'", 
                escape(schluessel))));
            if (dtr.check() == true)
            {
                do
                {
                    s = new ParameterWerteStruct();
                    s.Schluessel = (string)dtr.get("schluessel");
                    s.Bezeichnung = (string)dtr.get("bezeichnung");
                    s.Wert = (string)dtr.get("wert");
                    l.Add(s);
                }while(dtr.next());
            }

            return l;
        }
        /**
        * Selektion
        */
        public string getBezeichnung(string schluessel,string wert)
        {
            string bezeich = "";

            FormDataHandler dtr = new FormDataHandler(
                m_db.dtrSelectSQL(String.Format("select bezeichnung from " + TABLENAME + " where schluessel = '{0}' and wert = '{1}'",
                escape(schluessel),escape(wert))));
            // With no match the empty string is returned. If several rows share the same key and
            // wert, only the first one read is used.
            if (dtr.check() == true)
            {
                bezeich = (string)dtr.get("bezeichnung");
            }

            return bezeich;
        }

        /**
         * gibt eine Liste mit Schluesseln zurueck.
         * 
         */
        public List<string> getSchluessel()
        {
            List<string> listSchluessel = new List<string>();
            // Unlike the sorted key list in ParameterBean, there is no order by here, so keys come
            // in whatever order the database groups them.
            FormDataHandler dtr = new FormDataHandler(m_db.dtrSelectSQL("select schluessel from " + TABLENAME + " group by schluessel"));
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
