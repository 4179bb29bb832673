/*
 * Reads and writes the language list in the sprachen table, where each row is a kuerzel with a
 * bezeichnung. Unlike the other beans, delete removes the row outright. save either updates the
 * bezeichnung of the row named by the given kuerzel or inserts newdata as a new row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace myAccomodation
{
    //################################
    //
    //               SPRACHEN
    //
    //################################
    public class SprachenStruct
    {
        private string kuerzel = "";
        private string bezeichnung = "";
        public SprachenStruct()
        {

        }
        public string Kuerzel
        {
            get
            {
                return this.kuerzel;
            }
            set
            {
                this.kuerzel = value;
            }
        }
        public string Bezeichnung
        {
            get
            {
                return this.bezeichnung;
            }
            set
            {
                this.bezeichnung = value;
            }
        }
    }

    public class SprachenBean
    {
        private database m_db = null;
        private string TABLENAME = "sprachen";
        public SprachenBean(database db)
        {
            // Only the connection string is reused; queries run on this bean's own instance,
            // closed in the finalizer.
            m_db = new database(db.getConnectionString());
        }
        ~SprachenBean()
        {
            if (this.m_db != null)
            {
                this.m_db.Close();
            }
        }
        private static string escape(string value)
        {
            // Doubles single quotes so kuerzel fits inside a quoted SQL literal; null stays null.
            return (value == null) ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Returns all rows in reader order, or an empty list.
        /// </summary>
        public List<SprachenStruct> getSprachen()
        {
            List<SprachenStruct> erglist = new List<SprachenStruct>();
            SprachenStruct erg = null;
            FormDataHandler fdh = new FormDataHandler(this.m_db.dtrSelectSQL("select * from " + TABLENAME));
            if (false != fdh.check())
            {
                do
                {
                    erg = new SprachenStruct();
                    erg.Kuerzel = (string)fdh.get("kuerzel");
                    erg.Bezeichnung = (string)fdh.get("bezeichnung");
                    erglist.Add(erg);
                } while (fdh.next());
            }
            return erglist;
        }
        /// <summary>
        /// Finds a language by its kuerzel; returns null when none matches.
        /// </summary>
        public SprachenStruct getSprache(string kuerzel)
        {
            SprachenStruct erg = null;

            FormDataHandler fdh = new FormDataHandler(this.m_db.dtrSelectSQL("select * from " + TABLENAME + " where kuerzel = '" + escape(kuerzel) + "'"));
            if (false != fdh.check())
            {
                erg = new SprachenStruct();
                erg.Kuerzel = (string)fdh.get("kuerzel");
                erg.Bezeichnung = (string)fdh.get("bezeichnung");
            }

            return erg;
        }

        /// <summary>
        /// Removes the row physically, so getSprache and save no longer find it afterwards.
        /// </summary>
        public bool delete(string kuerzel)
        {
            return this.m_db.execute(String.Format("delete from " + TABLENAME + " where kuerzel = '{0}'", escape(kuerzel)));
        }
        public bool save(SprachenStruct newdata)
        {
            // A null kuerzel skips the lookup, so this overload always inserts.
            return this.save(newdata, null);
        }
        public bool save(SprachenStruct newdata, string kuerzel)
        {
            bool result = false;
            keytype[] keys = null;
            dbfield[] fields = null;
            SprachenStruct sprStruct = null;
            if (kuerzel != null)
            {
                sprStruct = this.getSprache(kuerzel);
            }
            // Update path: only bezeichnung changes, keyed by the kuerzel argument, so
            // newdata.Kuerzel is not used and the key cannot be renamed here.
            if (null != sprStruct)
            {
                keys = Util.getKeyField("kuerzel", kuerzel);
                fields = Util.getDbFields(1, new string[] { "bezeichnung" });
                fields[0].setValue(newdata.Bezeichnung);
                result = this.m_db.update(TABLENAME, fields, keys);
            }
            else
            {
                // Insert path uses newdata.Kuerzel, not the argument; it also runs when the
                // argument names a kuerzel that does not exist.
                fields = Util.getDbFields(2, new string[] { "kuerzel", "bezeichnung" });
                fields[0].setValue(newdata.Kuerzel);
                fields[1].setValue(newdata.Bezeichnung);
                result = this.m_db.save(TABLENAME, fields);
            }

            return result;
        }
        public string getLastError()
        {
            return m_db.getLastError();
        }
    }
}
