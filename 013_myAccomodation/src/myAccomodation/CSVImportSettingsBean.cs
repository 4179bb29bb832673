/*
 * Stores CSV import profiles in the csvimportsettings table, one row per mapping of a CSV field
 * and position to a database field, grouped by profilname. CSVImportSettingsStruct can be filled
 * from a FormDataHandler row through the bean's fill, from a dbfield array matched by field name,
 * or copied with clone. The bean lists profile names, loads one profile's rows in id order,
 * fetches, deletes and saves single rows. save picks update or insert by an explicit id argument,
 * so the one-argument overload always inserts. All access runs on the bean's own connection, whose
 * last error getLastError returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace myAccomodation
{
    /// <summary>
    /// Struktur Tabelle csvimportsettings
    /// </summary>
    public class CSVImportSettingsStruct
    {
        private Int32 id;
        private String profilname = "";
        private String csvfeld = "";
        private Int32 csvposition;
        private String dbfeld = "";
        private String dbfeldbez = "";
        private String dbstamm = "";
        private String fixwert = "";
        private String codierung = "";
        private String trennzeichen = "";

        public CSVImportSettingsStruct()
        { }

        /// <summary>
        /// Copies every property one by one; the strings are shared, but since strings are
        /// immutable, setting a property on the copy leaves the original unchanged.
        /// </summary>
        public CSVImportSettingsStruct clone()
        {
            return new CSVImportSettingsStruct
            {
                Codierung = Codierung,
                CSVFeld = CSVFeld,
                CSVPosition = CSVPosition,
                DBFeld = DBFeld,
                DBFeldBez = DBFeldBez,
                DBStamm = DBStamm,
                Fixwert = Fixwert,
                Id = Id,
                Profilname = Profilname,
                Trennzeichen = Trennzeichen
            };
        }
        /// <summary>
        /// Matches names exactly and case-sensitively; unknown names are ignored, absent ones keep
        /// their defaults (empty string or 0), and a repeated name ends with the last value. A null
        /// array yields a struct of defaults.
        /// </summary>
        public CSVImportSettingsStruct(dbfield[] dbf)
        {
            if (dbf != null)
            {
                for (int i = 0; i < dbf.Length; i++)
                {
                    // The else-if chain sets at most one property per element, so each dbfield is
                    // tested against the names in this order until one matches.
                    if (dbf[i].getFieldname().Equals("id"))
                    {
                        // Unboxes directly, so a NULL or non-Int32 value for id throws.
                        Id = (Int32)dbf[i].getValue();
                    }
                    else
                    if (dbf[i].getFieldname().Equals("profilname"))
                    {
                        Profilname = (String)dbf[i].getValue();
                    }
                    else
                    if (dbf[i].getFieldname().Equals("csvfeld"))
                    {
                        CSVFeld = (String)dbf[i].getValue();
                    }
                    else
                    if (dbf[i].getFieldname().Equals("csvposition"))
                    {
                        CSVPosition = (Int32)dbf[i].getValue();
                    }
                    else
                    if (dbf[i].getFieldname().Equals("dbfeld"))
                    {
                        DBFeld = (String)dbf[i].getValue();
                    }
                    else
                    if (dbf[i].getFieldname().Equals("dbfeldbez"))
                    {
                        DBFeldBez = (String)dbf[i].getValue();
                    }
                    else
                    if (dbf[i].getFieldname().Equals("dbstamm"))
                    {
                        DBStamm = (String)dbf[i].getValue();
                    }
                    else
                    if (dbf[i].getFieldname().Equals("fixwert"))
                    {
                        Fixwert = (String)dbf[i].getValue();
                    }
                    else
                    if (dbf[i].getFieldname().Equals("codierung"))
                    {
                        Codierung = (String)dbf[i].getValue();
                    }
                    else
                    if (dbf[i].getFieldname().Equals("trennzeichen"))
                    {
                        Trennzeichen = (String)dbf[i].getValue();
                    }
                }
            }
        }
        public int Id { get => id; set => id = value; }
        public String Profilname { get => profilname; set => profilname = value; }
        public String CSVFeld { get => csvfeld; set => csvfeld = value; }
        public Int32 CSVPosition { get => csvposition; set => csvposition = value; }
        public String DBFeld { get => dbfeld; set => dbfeld = value; }
        public String DBFeldBez { get => dbfeldbez; set => dbfeldbez = value; }
        public String DBStamm { get => dbstamm; set => dbstamm = value; }
        public String Fixwert { get => fixwert; set => fixwert = value; }
        public String Codierung { get => codierung; set => codierung = value; }
        public String Trennzeichen { get => trennzeichen; set => trennzeichen = value; }
    }

    /// <summary>
    /// Beanklasse csvimportsettings
    /// </summary>
    public class CSVImportSettingsBean
    {
        database m_db;
        string TABLENAME = "csvimportsettings";

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="db">Referenz zur Datenbank</param>
        public CSVImportSettingsBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        /// <summary>
        /// Destruktor
        /// </summary>
        ~CSVImportSettingsBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        /// <summary>
        /// Same direct casts as the dbfield constructor, but every column must be present in the
        /// row, since each is read by name.
        /// </summary>
        private CSVImportSettingsStruct fill(FormDataHandler fdh)
        {
            return new CSVImportSettingsStruct
            {
                Id = (Int32)fdh.get("id"),
                Profilname = (String)fdh.get("profilname"),
                CSVFeld = (String)fdh.get("csvfeld"),
                CSVPosition = (Int32)fdh.get("csvposition"),
                DBFeld = (String)fdh.get("dbfeld"),
                DBFeldBez = (String)fdh.get("dbfeldbez"),
                DBStamm = (String)fdh.get("dbstamm"),
                Fixwert = (String)fdh.get("fixwert"),
                Codierung = (String)fdh.get("codierung"),
                Trennzeichen = (String)fdh.get("trennzeichen"),
            };
        }

        public List<CSVImportSettingsStruct> getImportSettings(String sProfil)
        {
            List<CSVImportSettingsStruct> sret = new List<CSVImportSettingsStruct>();
            // Single quotes in sProfil are doubled, so a name like O'Neil becomes O''Neil and
            // stays inside the SQL literal. A null sProfil formats as an empty string, matching
            // profilname=''. Rows come back in ascending id order.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0} where profilname='{1}' order by id", TABLENAME, sProfil?.Replace("'", "''"))));
            if (fdh.check())
            {
                do
                {
                    sret.Add(fill(fdh));
                } while (fdh.next());
            }
            return sret;
        }

        /// <summary>
        /// This overload returns profile names, not settings rows.
        /// </summary>
        public List<String> getImportSettings()
        {
            List<String> sret = new List<String>();
            // group by returns each profilname once, in no order the query fixes.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select profilname from {0} group by profilname", TABLENAME)));
            if (fdh.check())
            {
                do
                {
                    // A NULL profilname would fail this cast.
                    sret.Add((String)fdh.get("profilname"));
                } while (fdh.next());
            }
            return sret;
        }

        /// <summary>
        /// Get csv import profile
        /// </summary>
        public CSVImportSettingsStruct getRecord(Int32 id)
        {
            CSVImportSettingsStruct sret = null;
            // Returns null when no row has this id.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (fdh.check())
            {
                sret = fill(fdh);
            }
            return sret;
        }

        /// <summary>
        /// DELETE CSV import profile
        /// </summary>
        public bool delete(Int32 id)
        {
            return m_db.execute(String.Format("delete from " + TABLENAME + " where id = {0}", id));
        }

        public bool save(CSVImportSettingsStruct newdata)
        {
            // Passes id 0, so this overload always inserts a new row, even if newdata.Id is set.
            return save(newdata, 0);
        }

        /// <summary>
        /// Sichert eine CSVImportSettingsStruct in die Datenbank
        /// Bei vorhandener Id wird ein Update ausgeführt sonst ein Insert
        /// </summary>
        public bool save(CSVImportSettingsStruct newdata,int id)
        {
            bool bret = false;
            dbfield[] data = null;
            CSVImportSettingsStruct dbdata = null;
            // Only a positive id is looked up; 0, a negative id, or an id with no row all go to
            // the insert branch.
            if (id > 0)
            {
                dbdata = getRecord(id);
            }
            if (dbdata != null)
            {
                //update
                keytype[] keyf = Util.getKeyField("id", id);
                // Nine columns without id, in the same order in both branches; each data index
                // refers to its position in this name list.
                data = Util.getDbFields(9, new String[] { "profilname", "csvfeld", "csvposition", "dbfeld", "dbfeldbez", "dbstamm", "fixwert", "codierung", "trennzeichen" }, null);
                data[0].setValue(newdata.Profilname);
                data[1].setValue(newdata.CSVFeld);
                data[2].setValue(newdata.CSVPosition);
                data[3].setValue(newdata.DBFeld);
                data[4].setValue(newdata.DBFeldBez);
                data[5].setValue(newdata.DBStamm);
                data[6].setValue(newdata.Fixwert);
                data[7].setValue(newdata.Codierung);
                data[8].setValue(newdata.Trennzeichen);
                bret = m_db.update(TABLENAME, data, keyf);
            }
            else
            {
                //insert
                data = Util.getDbFields(9, new String[] { "profilname", "csvfeld", "csvposition", "dbfeld", "dbfeldbez", "dbstamm", "fixwert", "codierung", "trennzeichen" }, null);
                data[0].setValue(newdata.Profilname);
                data[1].setValue(newdata.CSVFeld);
                data[2].setValue(newdata.CSVPosition);
                data[3].setValue(newdata.DBFeld);
                data[4].setValue(newdata.DBFeldBez);
                data[5].setValue(newdata.DBStamm);
                data[6].setValue(newdata.Fixwert);
                data[7].setValue(newdata.Codierung);
                data[8].setValue(newdata.Trennzeichen);
                // The new row's id is not read back into newdata.
                bret = m_db.save(TABLENAME, data);
            }
            return bret;
        }

        public String getLastError()
        {
            // Returns the connection's last error, which may belong to any earlier call on m_db.
            return m_db.getLastError();
        }

    }
}
