/*
 * Reads and writes rows of the csvimportjobs table as CSVImportJobsStruct objects over a private
 * connection built from the caller's connection string. Every read goes through fill, which casts
 * each column of the current FormDataHandler row into the struct, so the column types must match
 * those casts. save picks update or insert from an explicit id argument rather than from the
 * struct's Id; the one-argument overload passes 0 and therefore always inserts. Errors are not
 * kept in the bean; getLastError asks the connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace myAccomodation
{
    /// <summary>
    /// Struktur Tabelle csvimportjobs
    /// </summary>
    public class CSVImportJobsStruct
    {
        private Int32 id;
       
        private string jobname = "";
        private Int32 mandantid;
        private string profilname = "";
        private string importsource = "";
        private Int32 selectfile;
        private Int32 useaddresscheck;
        private Int32 erstezeileUeberschrift;

        public CSVImportJobsStruct()
        {
        }
        public Int32 Id { get => id; set => id = value; }
        public string Jobname { get => jobname; set => jobname = value; }
        public Int32 MandantId { get => mandantid; set => mandantid = value; }
        public string Profilname { get => profilname; set => profilname = value; }
        public string ImportSource { get => importsource; set => importsource = value; }
        public Int32 SelectFile { get => selectfile; set => selectfile = value; }
        public Int32 UseAddressCheck { get => useaddresscheck; set => useaddresscheck = value; }
        public Int32 ErsteZeileUeberschrift { get => erstezeileUeberschrift; set => erstezeileUeberschrift = value; }
    }

    /// <summary>
    /// Beanklasse csvimportjobs
    /// </summary>
    public class CSVImportJobsBean
    {
        database m_db;
        string TABLENAME = "csvimportjobs";

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="db">Referenz zur Datenbank</param>
        public CSVImportJobsBean(database db)
        {
            // Opens a connection of its own from the passed connection string; the finalizer below
            // closes it.
            m_db = new database(db.getConnectionString());
        }

        /// <summary>
        /// Destruktor
        /// </summary>
        ~CSVImportJobsBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

       

        /// <summary>
        /// Casts each column by unboxing, so a NULL or a value of another type in any column makes
        /// the cast throw instead of giving a default.
        /// </summary>
        private CSVImportJobsStruct fill(FormDataHandler fdh)
        {
            return new CSVImportJobsStruct
            {
                Id = (Int32)fdh.get("id"),
                Jobname = (String)fdh.get("jobname"),
                MandantId = (Int32)fdh.get("mandantid"),
                Profilname = (String)fdh.get("profilname"),
                ImportSource = (String)fdh.get("importsource"),
                SelectFile = (Int32)fdh.get("selectfile"),
                UseAddressCheck = (Int32)fdh.get("useaddresscheck"),
                ErsteZeileUeberschrift = (Int32)fdh.get("erstezeileUeberschrift")
            };
        }

        public List<CSVImportJobsStruct> getImportJobs()
        {
            List<CSVImportJobsStruct> sret = new List<CSVImportJobsStruct>();
            // No where clause: every job is returned, in whatever order the database yields.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0}", TABLENAME)));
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
        /// Get csv import job
        /// </summary>
        public CSVImportJobsStruct getRecord(Int32 id)
        {
            CSVImportJobsStruct sret = null;
            // Returns null when no row has this id.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (fdh.check())
            {
                sret = fill(fdh);
            }
            return sret;
        }

        /// <summary>
        /// DELETE CSV import job
        /// </summary>
        public bool delete(Int32 id)
        {
            return m_db.execute(String.Format("delete from " + TABLENAME + " where id = {0}", id));
        }

        public bool save(CSVImportJobsStruct newdata)
        {
            // Passes id 0, so the lookup is skipped and a new row is inserted even when newdata.Id
            // is already set.
            return save(newdata, 0);
        }

        /// <summary>
        /// Sichert eine CSVImportJobsStruct in die Datenbank
        /// Bei vorhandener Id wird ein Update ausgeführt sonst ein Insert
        /// </summary>
        public bool save(CSVImportJobsStruct newdata,int id)
        {
            bool bret = false;
            dbfield[] data = null;
            CSVImportJobsStruct dbdata = null;
            // Only a positive id is looked up; an id of 0 or below, or a positive id with no row,
            // leads to the insert branch.
            if (id > 0)
            {
                dbdata = getRecord(id);
            }
            if (dbdata != null)
            {
                //update
                keytype[] keyf = Util.getKeyField("id", id);
                // id is not among the seven written columns; each data index matches its position
                // in the name list, and both branches use the same list.
                data = Util.getDbFields(7, new String[] { "jobname", "mandantid", "profilname", "importsource", "selectfile", "useaddresscheck", "erstezeileueberschrift" }, null);
                data[0].setValue(newdata.Jobname);
                data[1].setValue(newdata.MandantId);
                data[2].setValue(newdata.Profilname);
                data[3].setValue(newdata.ImportSource);
                data[4].setValue(newdata.SelectFile);
                data[5].setValue(newdata.UseAddressCheck);
                data[6].setValue(newdata.ErsteZeileUeberschrift);
                bret = m_db.update(TABLENAME, data, keyf);
            }
            else
            {
                //insert
                data = Util.getDbFields(7, new String[] { "jobname", "mandantid", "profilname", "importsource", "selectfile", "useaddresscheck", "erstezeileueberschrift"}, null);
                data[0].setValue(newdata.Jobname);
                data[1].setValue(newdata.MandantId);
                data[2].setValue(newdata.Profilname);
                data[3].setValue(newdata.ImportSource);
                data[4].setValue(newdata.SelectFile);
                data[5].setValue(newdata.UseAddressCheck);
                data[6].setValue(newdata.ErsteZeileUeberschrift);
                // The id of the inserted row is not read back, so newdata.Id keeps its old value.
                bret = m_db.save(TABLENAME, data);
            }
            return bret;
        }

        public String getLastError()
        {
            // Returns the connection's last error, which may come from any earlier call made on
            // m_db.
            return m_db.getLastError();
        }

    }
}
