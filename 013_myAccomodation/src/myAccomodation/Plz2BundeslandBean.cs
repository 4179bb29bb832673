/*
 * Maps postal codes to Bundesland ids through the "plz2bundesland" table, whose rows hold id, blid
 * and plz. Plz2BundeslandStruct carries one row. The bean can look up the blids for one plz, load
 * the whole table into a Hashtable, read single rows by id, mark them as deleted and save them. It
 * builds its own database object from the caller's connection string and closes it in its
 * finalizer. save consults get to decide between an update and an insert, and getLastError passes
 * on the last error of that database object.
 */
using System;
using Diagnostics = System.Diagnostics;
using System.Collections;
using System.Collections.Generic;

namespace myAccomodation
{
    /**
     * struct Plz2Bundesland
     */
    public class Plz2BundeslandStruct
    {
        private int id = 0;
        private int blid = 0;
        private string plz = "";
        /**
         * Konstruktoren
         */
        public Plz2BundeslandStruct() { }
        public int Id { get { return id; } set { id = value; } }
        public int BundeslandId { get { return blid; } set { blid = value; } }
        public string Postleitzahl { get { return plz; } set { plz = value; } }

    }
    /**
     * Bean Plz2Bundesland
     */
    public class Plz2BundeslandBean
    {
        // Attribut der database-Klasse
        private database m_db = null;
        private string TABLENAME = "plz2bundesland";

        /**
         * Konstruktoren
         */
        public Plz2BundeslandBean(database db)
        {
            // Only the connection string is reused, so each bean holds a separate database
            // instance.
            m_db = new database(db.getConnectionString());
        }

        /**
        *  dtor - Destruktor
        */
        ~Plz2BundeslandBean()
        {
            if (m_db != null) m_db.Close();
        }
        /*
         * gibt es Bundeslandzuweisungen ?
         */
        public List<int> getZuweisungen(string sPlz)
        {
            // A plz can map to several Bundesland ids, and each matching row adds its blid, so an
            // unknown plz yields an empty list. The plz is quoted after doubling single quotes.
            List<int> bl = new List<int>();
            FormDataHandler dtr = new FormDataHandler(
               m_db.dtrSelectSQL(String.Format("select blid from {0} where plz='{1}'",
                    TABLENAME, sPlz == null ? null : sPlz.Replace("'", "''"))));
            if (dtr.check())
            {
                do
                {
                    bl.Add((int)dtr.get("blid"));
                } while (dtr.next());
            }
            return bl;
        }

        /*
         * liest alle Zuweisungen in einen Hash 
         */
        public Hashtable getZuweisungenHashtable()
        {
            Hashtable hash = new Hashtable();

            Plz2BundeslandStruct p = null;
            FormDataHandler dtr = new FormDataHandler(
               m_db.dtrSelectSQL(String.Format("select * from {0}",
                    TABLENAME)));
            if (dtr.check())
            {
                do
                {
                    p = new Plz2BundeslandStruct();
                    p.Id = (int)dtr.get("id");
                    p.BundeslandId = (int)dtr.get("blid");
                    p.Postleitzahl = (string)dtr.get("plz");

                    // The table is keyed by plz with the blid as value. Only the first row per plz
                    // is kept, since Hashtable.Add throws ArgumentException on a repeated key.
                    // Which row comes first depends on the unordered select.
                    if (hash.ContainsKey(p.Postleitzahl) == false)
                    {
                        hash.Add(p.Postleitzahl, p.BundeslandId);
                    }
                } while (dtr.next());
            }
            return hash;
        }

        /**
       * Selektion
       */
        public Plz2BundeslandStruct get(int id)
        {
            Plz2BundeslandStruct a = null;

            FormDataHandler dtr = new FormDataHandler(
                m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (dtr.check() == true)
            {
                a = new Plz2BundeslandStruct();
                a.Id = (int)dtr.get("id");
                a.BundeslandId = (int)dtr.get("blid");
                a.Postleitzahl = (string)dtr.get("plz");

            }

            return a;
        }
        /**
        * Loeschen eines Datensatzes mit der angegebenen Id
        */
        public bool delete(int id)
        {
            bool ok = false;

            // No row is removed. The row's status column is set to Constants.STATUS_GELOESCHT,
            // with {0} filled by the id and {1} by the status value.
            ok = m_db.execute(String.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
            return ok;
        }
        /**
        * Speichern der Struktur, wenn eine id angegeben wurde, 
        * als Update, ansonsten als Insert
        */
        public bool save(Plz2BundeslandStruct newdata)
        {
            // With id 0 the lookup in the other overload is skipped, so this overload always
            // inserts.
            return save(newdata, 0);
        }
        public bool save(Plz2BundeslandStruct newdata, int id)
        {
            bool ok = false;

            dbfield[] dbfields = null;
            Plz2BundeslandStruct P2b = null;
            // An id that is zero, negative or not found leads to an insert. Both branches write
            // only blid and plz and never id, so an update keeps the row's id.
            if (id > 0)
                P2b = get(id);
            if (P2b != null)
            {
                keytype[] key = Util.getKeyField("id", id);
                dbfields = Util.getDbFields(2, new string[] { "blid", "plz" }, null);
                dbfields[0].setValue(newdata.BundeslandId);
                dbfields[1].setValue(newdata.Postleitzahl);

                ok = m_db.update(TABLENAME, dbfields, key);
            }
            else
            {
                dbfields = Util.getDbFields(2, new string[] { "blid", "plz" }, null);
                dbfields[0].setValue(newdata.BundeslandId);
                dbfields[1].setValue(newdata.Postleitzahl);

                ok = m_db.save(TABLENAME, dbfields);
            }
            return ok;
        }
        /**
         * letzter Fehler
         */
        public string getLastError() { return m_db.getLastError(); }
    }
}
