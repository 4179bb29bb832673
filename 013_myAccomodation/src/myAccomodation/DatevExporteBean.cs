/*
 * Records export runs in the datevExporte table: mandant, export date, covered period from von to
 * bis, target directory and file, invoice count and sum, and an integriert flag.
 * DatevExporteStruct maps a FormDataHandler row in its own constructor, which get and getExporte
 * both use. getMaxExport gives the latest bis across all mandants. save updates by id or inserts
 * and then copies the new id into the struct. delete removes a row only after get has found it.
 * The bean runs on its own connection built from the caller's connection string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace myAccomodation
{
    /// <summary>
    /// Struktur Tabelle datevExporte
    /// </summary>
    public class DatevExporteStruct
    {
        private Int32 id;
        private Int32 mandantid;
        private DateTime am = DateTime.MinValue;
        private DateTime von = DateTime.MinValue;
        private DateTime bis = DateTime.MinValue;
        private String verzeichnis = "";
        private String datei = "";
        private Int32 anzrech;
        private Double sumrech;
        private DateTime lastchange = DateTime.MinValue;
        private Int32 lastchangeuser;
        private Int32 integriert;

        public DatevExporteStruct()
        {
        }

        /// <summary>
        /// Unboxes each column directly, so a NULL in any of them throws; the column
        /// lastchangeuserid fills the Lastchangeuser property.
        /// </summary>
        public DatevExporteStruct(FormDataHandler fdh)
        {
            Id = (Int32)fdh.get("id");
            Mandantid = (Int32)fdh.get("mandantid");
            Am = (DateTime)fdh.get("am");
            Von = (DateTime)fdh.get("von");
            Bis = (DateTime)fdh.get("bis");
            Verzeichnis = (String)fdh.get("verzeichnis");
            Datei = (String)fdh.get("datei");
            AnzRech = (Int32)fdh.get("anzrech");
            // Unboxing needs the exact type: sumrech must come back as Double, and a decimal value
            // would make this cast throw.
            SumRech = (Double)fdh.get("sumrech");
            Lastchange = (DateTime)fdh.get("lastchange");
            Lastchangeuser = (Int32)fdh.get("lastchangeuserid");
            Integriert = (Int32)fdh.get("integriert");

        }
        public int Id { get => id; set => id = value; }
        public int Mandantid { get => mandantid; set => mandantid = value; }
        public DateTime Am { get => am; set => am = value; }
        public DateTime Von { get => von; set => von = value; }
        public DateTime Bis { get => bis; set => bis = value; }
        public String Verzeichnis { get => verzeichnis; set => verzeichnis = value; }
        public String Datei { get => datei; set => datei = value; }
        public int AnzRech { get => anzrech; set => anzrech = value; }
        public double SumRech { get => sumrech; set => sumrech = value; }
        public DateTime Lastchange { get => lastchange; set => lastchange = value; }
        public int Lastchangeuser { get => lastchangeuser; set => lastchangeuser = value; }
        public int Integriert { get => integriert; set => integriert = value; }
    }

    public class DatevExporteBean
    {
        database m_db;
        String TABLENAME = "datevExporte";

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="db">Referenz zur Datenbank</param>
        public DatevExporteBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        /// <summary>
        /// Destruktor
        /// </summary>
        ~DatevExporteBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }


        public DateTime getMaxExport()
        {
            DateTime retVal = DateTime.MinValue;
            dbfield[] field = null;
            // Takes the maximum of bis over all mandants, not per mandant; String.Format with no
            // arguments just returns the text.
            String sSQL = String.Format("select max(bis) from "+TABLENAME);
            field = m_db.aSelectSQL(sSQL);
            if (field != null)
            {
                // An empty table gives NULL from max, mapped to DateTime.MinValue; otherwise the
                // latest bis of all rows is returned.
                retVal = (field[0].getValue() != null && field[0].getValue() != System.DBNull.Value) ? (DateTime)field[0].getValue() : DateTime.MinValue;
            }
            return retVal;
        }

        public DatevExporteStruct get(Int32 id)
        {
            DatevExporteStruct dataS = null;
            // Returns null when no row has this id; save and delete both use that null.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (fdh.check())
            {
                dataS = new DatevExporteStruct(fdh);
            }
            return dataS;
        }

        public List<DatevExporteStruct> getExporte(int mandantid)
        {
            List<DatevExporteStruct> exports = new List<DatevExporteStruct>();
            
            // Returns every export of the mandant, in no order the query fixes, or an empty list.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where mandantid = " + mandantid.ToString()));
            if (fdh.check())
            {
                do
                {
                    exports.Add(new DatevExporteStruct(fdh));
                } while (fdh.next());
            }
            return exports;
        }
        
        /// <summary>
        /// Sichert eine DatevExporteStruct in die Datenbank
        /// Bei vorhandener Id wird ein Update ausgeführt sonst ein Insert
        /// </summary>
        public bool save(DatevExporteStruct newdata)
        {
            // Passes newdata.Id, so an existing row is updated and otherwise a new one is inserted.
            return save(newdata, newdata.Id);
        }
        
        /// <summary>
        /// Sichert eine DatevExporteStruct in die Datenbank
        /// Bei vorhandener Id wird ein Update ausgeführt sonst ein Insert
        /// </summary>
        public bool save(DatevExporteStruct newdata,int id)
        {
            bool bret = false;
            dbfield[] data = null;
            DatevExporteStruct dbdata = null;
            // Only a positive id is looked up; 0 or below, or an id with no row, goes to the
            // insert branch.
            if (id > 0)
            {
                dbdata = get(id);
            }
            if (dbdata != null)
            {
                //update
                keytype[] keyf = Util.getKeyField("id", id);
                // Eleven columns without id, the same in both branches; Lastchangeuser is written
                // to the column lastchangeuserid.
                data = Util.getDbFields(11, new String[] { "mandantid", "am", "von", "bis", "verzeichnis", "datei", "anzrech", "sumrech", "lastchange", "lastchangeuserid", "integriert" }, null);
                data[0].setValue(newdata.Mandantid);
                data[1].setValue(newdata.Am);
                data[2].setValue(newdata.Von);
                data[3].setValue(newdata.Bis);
                data[4].setValue(newdata.Verzeichnis);
                data[5].setValue(newdata.Datei);
                data[6].setValue(newdata.AnzRech);
                data[7].setValue(newdata.SumRech);
                data[8].setValue(newdata.Lastchange);
                data[9].setValue(newdata.Lastchangeuser);
                data[10].setValue(newdata.Integriert);
                bret = m_db.update(TABLENAME, data, keyf);
            }
            else
            {
                //insert
                data = Util.getDbFields(11, new String[] { "mandantid", "am", "von", "bis", "verzeichnis", "datei", "anzrech", "sumrech", "lastchange", "lastchangeuserid", "integriert" }, null);
                data[0].setValue(newdata.Mandantid);
                data[1].setValue(newdata.Am);
                data[2].setValue(newdata.Von);
                data[3].setValue(newdata.Bis);
                data[4].setValue(newdata.Verzeichnis);
                data[5].setValue(newdata.Datei);
                data[6].setValue(newdata.AnzRech);
                data[7].setValue(newdata.SumRech);
                data[8].setValue(newdata.Lastchange);
                data[9].setValue(newdata.Lastchangeuser);
                data[10].setValue(newdata.Integriert);
                bret = m_db.save(TABLENAME, data);
                if (bret)
                {
                    // Only after a successful insert is the new id copied into newdata, so a later
                    // save(newdata) updates this row instead of adding another.
                    newdata.Id = m_db.getLastInsertedid();
                }
            }
            return bret;
        }

        public String getLastError()
        {
            // Returns the connection's last error, from whichever call on m_db failed last.
            return m_db.getLastError();
        }

        public bool delete(Int32 id)
        {
            bool booret = false;
            // A missing row returns false without calling deleteReal, which receives the key
            // column name and the id as text.
            if (get(id) != null)
            {
                booret = m_db.deleteReal(TABLENAME, "id", id.ToString());
            }

            return booret;

        }


    }
}
