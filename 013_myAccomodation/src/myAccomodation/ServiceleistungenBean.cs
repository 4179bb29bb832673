/*
 * Keeps the service items of each mandant in the serviceleistungen table and reads the list of
 * calculation kinds from serviceleistungenBerechnungStamm. ServiceleistungenBean maps reader rows
 * field by field into ServiceleistungenStruct in each lookup, turning a null price or date into 0
 * or DateTime.MinValue. It marks rows deleted through the status column rather than removing them.
 * Its save chooses between update by id, overwrite of a row with the same kuerzel and mandant, and
 * insert, and may ask the user in a message box first. ServiceleistungenBerechnungStammBean only
 * reads id and bezeichnung pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace myAccomodation
{
    //##############
    // Service-LEISTUNGEN
    //##############
    public class ServiceleistungenStruct
    {
        private int id = 0;
        private int mandantid = 0;
        private string kuerzel = "";
        private string bezeichnung = "";
        /// <summary>
        /// Rows with standard = 1 are the ones getStdServiceleistung and getStd look for.
        /// </summary>
        private int standard = 0;
        /// <summary>
        /// Stays 0 when the preis column is DBNull in any of the lookups.
        /// </summary>
        private double preis = 0;
        private int berechnung = 0;
        /// <summary>
        /// DateTime.MinValue here and in bisdatum also stands for a DBNull date read from the
        /// table.
        /// </summary>
        private DateTime abdatum = System.DateTime.MinValue;
        private DateTime bisdatum = System.DateTime.MinValue;
        private int konto = 0;
        private DateTime lastchange = System.DateTime.MinValue;
        private int lastchangeuser = 0;
        /// <summary>
        /// save's overwrite path compares this with 0 to decide whether to ask before overwriting.
        /// </summary>
        private int status = 0;
        public ServiceleistungenStruct()
        {

        }
        //GETTER/SETTER
        public int Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }
        public int MandantId
        {
            get
            {
                return this.mandantid;
            }
            set
            {
                this.mandantid = value;
            }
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
        public DateTime Lastchange
        {
            get
            {
                return this.lastchange;
            }
            set
            {
                this.lastchange = value;
            }
        }
        public int LastchangeUser
        {
            get
            {
                return this.lastchangeuser;
            }
            set
            {
                this.lastchangeuser = value;
            }
        }
        public int Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
            }
        }
        public int Standard
        {
            get
            {
                return standard;
            }
            set
            {
                standard = value;
            }
        }
        public DateTime AbDatum
        {
            get
            {
                return abdatum;
            }
            set
            {
                abdatum = value;
            }
        }
        public double Preis
        {
            get
            {
                return preis;
            }
            set
            {
                preis = value;
            }
        }
        public DateTime BisDatum
        {
            get
            {
                return bisdatum;
            }
            set
            {
                bisdatum = value;
            }
        }
        public int Konto
        {
            get
            {
                return konto;
            }
            set
            {
                konto = value;
            }
        }
        public int Berechnung
        {
            get
            {
                return berechnung;
            }
            set
            {
                berechnung = value;
            }
        }
    }
    public class ServiceleistungenBean
    {
        private database m_db = null;
        /// <summary>
        /// Public and static so the static getStd can build its query without an instance.
        /// </summary>
        public static string TABLENAME = "serviceleistungen";
        public ServiceleistungenBean(database db)
        {
            // Only the connection string is reused; this bean queries through its own database
            // instance, closed in the finalizer.
            m_db = new database(db.getConnectionString());
        }
        ~ServiceleistungenBean()
        {
            if (this.m_db != null)
            {
                this.m_db.Close();
            }
        }
        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL literal; null stays null and is then
        /// formatted as an empty string.
        /// </summary>
        private static string escape(string value)
        {
            return (value == null) ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Returns the valid rows of one mandant in reader order, or an empty list. lastchange,
        /// konto and the other columns without a DBNull check are cast directly and must hold
        /// values.
        /// </summary>
        public List<ServiceleistungenStruct> getList(int dMandantid)
        {
            List<ServiceleistungenStruct> erglist = new List<ServiceleistungenStruct>();

            ServiceleistungenStruct erg = null;
            FormDataHandler fdh = new FormDataHandler(this.m_db.dtrSelectSQL(String.Format("select * from {0} where mandantid = {1} and status={2}", TABLENAME, dMandantid, Constants.STATUS_GUELTIG)));
            if (false != fdh.check())
            {
                do
                {
                    erg = new ServiceleistungenStruct();
                    erg.Id = (int)fdh.get("id");
                    erg.MandantId = (int)fdh.get("mandantid");
                    erg.Kuerzel = (string)fdh.get("kuerzel");
                    erg.Bezeichnung = (string)fdh.get("bezeichnung");
                    erg.Standard = (int)fdh.get("standard");
                    erg.Preis = (fdh.get("preis") != System.DBNull.Value)?((double)fdh.get("preis")):0;
                    erg.Berechnung = (int)fdh.get("berechnung");
                    erg.AbDatum = (fdh.get("abdatum") != System.DBNull.Value) ? ((DateTime)fdh.get("abdatum")) : System.DateTime.MinValue;
                    erg.BisDatum = (fdh.get("bisdatum") != System.DBNull.Value) ? ((DateTime)fdh.get("bisdatum")) : System.DateTime.MinValue; ;
                    erg.Konto = (int)fdh.get("konto");
                    erg.Lastchange = (DateTime)fdh.get("lastchange");
                    erg.LastchangeUser = (int)fdh.get("lastchangeuser");
                    erg.Status = (int)fdh.get("status");
                    erglist.Add(erg);
                } while (fdh.next());
            }
            return erglist;
        }
        /// <summary>
        /// Looks up by id in any status, which save uses to tell whether logieId names an existing
        /// row; returns null when no row has that id.
        /// </summary>
        public ServiceleistungenStruct getServiceleistung(int dId)
        {
            ServiceleistungenStruct erg = null;

            FormDataHandler fdh = new FormDataHandler(this.m_db.dtrSelectSQL(String.Format("select * from {0} where id = {1}",TABLENAME, dId)));
            if (false != fdh.check())
            {
                erg = new ServiceleistungenStruct();
                erg.Id = (int)fdh.get("id");
                erg.MandantId = (int)fdh.get("mandantid");
                erg.Kuerzel = (string)fdh.get("kuerzel");
                erg.Bezeichnung = (string)fdh.get("bezeichnung");
                erg.Standard = (int)fdh.get("standard");
                erg.Preis = (fdh.get("preis") != System.DBNull.Value) ? ((double)fdh.get("preis")) : 0;
                erg.Berechnung = (int)fdh.get("berechnung");
                erg.AbDatum = (fdh.get("abdatum") != System.DBNull.Value) ? ((DateTime)fdh.get("abdatum")) : System.DateTime.MinValue;
                erg.BisDatum = (fdh.get("bisdatum") != System.DBNull.Value) ? ((DateTime)fdh.get("bisdatum")) : System.DateTime.MinValue; ;
                erg.Konto = (int)fdh.get("konto");
                erg.Lastchange = (DateTime)fdh.get("lastchange");
                erg.LastchangeUser = (int)fdh.get("lastchangeuser");
                erg.Status = (int)fdh.get("status");
            }

            return erg;
        }
        /// <summary>
        /// With bIgnoreDeleted true the status filter is dropped, so deleted rows are found as
        /// well; false returns only valid rows. Only the first match is read, null if none.
        /// </summary>
        public ServiceleistungenStruct getServiceleistungOnKuerzelAndMandant(string sKuerzel, int dMandantId, bool bIgnoreDeleted)
        {
            ServiceleistungenStruct erg = null;

            FormDataHandler fdh = null;
            if (false != bIgnoreDeleted)
            {
                fdh = new FormDataHandler(this.m_db.dtrSelectSQL(String.Format("select * from {0} where kuerzel = '{1}' and mandantid = {2}", TABLENAME, escape(sKuerzel), dMandantId)));
            }
            else
            {
                fdh = new FormDataHandler(this.m_db.dtrSelectSQL(String.Format("select * from {0} where kuerzel = '{1}' and mandantid = {2} and status={3}", TABLENAME, escape(sKuerzel), dMandantId, Constants.STATUS_GUELTIG)));
            }
            if (false != fdh.check())
            {
                erg = new ServiceleistungenStruct();
                erg.Id = (int)fdh.get("id");
                erg.MandantId = (int)fdh.get("mandantid");
                erg.Kuerzel = (string)fdh.get("kuerzel");
                erg.Bezeichnung = (string)fdh.get("bezeichnung");
                erg.Standard = (int)fdh.get("standard");
                erg.Preis = (fdh.get("preis") != System.DBNull.Value) ? ((double)fdh.get("preis")) : 0;
                erg.Berechnung = (int)fdh.get("berechnung");
                erg.AbDatum = (fdh.get("abdatum") != System.DBNull.Value) ? ((DateTime)fdh.get("abdatum")) : System.DateTime.MinValue;
                erg.BisDatum = (fdh.get("bisdatum") != System.DBNull.Value) ? ((DateTime)fdh.get("bisdatum")) : System.DateTime.MinValue; ;
                erg.Konto = (int)fdh.get("konto");
                erg.Lastchange = (DateTime)fdh.get("lastchange");
                erg.LastchangeUser = (int)fdh.get("lastchangeuser");
                erg.Status = (int)fdh.get("status");
            }

            return erg;
        }
        public ServiceleistungenStruct getLogieOnKontoAndMandant(int dKontoId, int dMandantId)
        {
            ServiceleistungenStruct erg = null;

            // The konto id is written as a quoted literal; only a valid row is returned, null
            // otherwise.
            FormDataHandler fdh = new FormDataHandler(this.m_db.dtrSelectSQL(String.Format("select * from {0} where konto = '{1}' and mandantid = {2} and status={3}", TABLENAME, dKontoId, dMandantId, Constants.STATUS_GUELTIG)));
            if (false != fdh.check())
            {
                erg = new ServiceleistungenStruct();
                erg.Id = (int)fdh.get("id");
                erg.MandantId = (int)fdh.get("mandantid");
                erg.Kuerzel = (string)fdh.get("kuerzel");
                erg.Bezeichnung = (string)fdh.get("bezeichnung");
                erg.Standard = (int)fdh.get("standard");
                erg.Preis = (fdh.get("preis") != System.DBNull.Value) ? ((double)fdh.get("preis")) : 0;
                erg.Berechnung = (int)fdh.get("berechnung");
                erg.AbDatum = (fdh.get("abdatum") != System.DBNull.Value) ? ((DateTime)fdh.get("abdatum")) : System.DateTime.MinValue;
                erg.BisDatum = (fdh.get("bisdatum") != System.DBNull.Value) ? ((DateTime)fdh.get("bisdatum")) : System.DateTime.MinValue; ;
                erg.Konto = (int)fdh.get("konto");
                erg.Lastchange = (DateTime)fdh.get("lastchange");
                erg.LastchangeUser = (int)fdh.get("lastchangeuser");
                erg.Status = (int)fdh.get("status");
            }

            return erg;
        }
        /// <summary>
        /// Returns the first row flagged standard = 1 for the mandant, in any status; when none
        /// exists it returns an empty struct with Id 0 instead of null.
        /// </summary>
        public ServiceleistungenStruct getStdServiceleistung(int dMandantid)
        {
            ServiceleistungenStruct erg = null;

            FormDataHandler fdh = new FormDataHandler(this.m_db.dtrSelectSQL(String.Format("select * from {0} where mandantid = {1} and standard = 1",TABLENAME, dMandantid)));
            if (false != fdh.check())
            {
                erg = new ServiceleistungenStruct();
                erg.Id = (int)fdh.get("id");
                erg.MandantId = (int)fdh.get("mandantid");
                erg.Kuerzel = (string)fdh.get("kuerzel");
                erg.Bezeichnung = (string)fdh.get("bezeichnung");
                erg.Standard = (int)fdh.get("standard");
                erg.Preis = (fdh.get("preis") != System.DBNull.Value) ? ((double)fdh.get("preis")) : 0;
                erg.Berechnung = (int)fdh.get("berechnung");
                erg.AbDatum = (fdh.get("abdatum") != System.DBNull.Value) ? ((DateTime)fdh.get("abdatum")) : System.DateTime.MinValue;
                erg.BisDatum = (fdh.get("bisdatum") != System.DBNull.Value) ? ((DateTime)fdh.get("bisdatum")) : System.DateTime.MinValue; ;
                erg.Konto = (int)fdh.get("konto");
                erg.Lastchange = (DateTime)fdh.get("lastchange");
                erg.LastchangeUser = (int)fdh.get("lastchangeuser");
                erg.Status = (int)fdh.get("status");
            }
            else
            {
                erg = new ServiceleistungenStruct();
            }

            return erg;
        }
        /// <summary>
        /// Static variant on a caller-supplied database that returns only the id of the standard
        /// row, or 0 when there is none.
        /// </summary>
        public static int getStd(database db, int dMandantid)
        {
            int erg = 0;

            FormDataHandler fdh = new FormDataHandler(db.dtrSelectSQL(String.Format("select * from {0} where mandantid = {1} and standard = 1", TABLENAME, dMandantid)));
            if (false != fdh.check())
            {
                erg = (int)fdh.get("id");
            }

            return erg;
        }
        /// <summary>
        /// Soft-deletes by setting the status to deleted; getServiceleistung and save's kuerzel
        /// lookup still find the row afterwards.
        /// </summary>
        public bool delete(int logieId)
        {
            return this.m_db.execute(String.Format("update " + TABLENAME + " set status={1} where id = {0}", logieId, Constants.STATUS_GELOESCHT));
        }
        public bool save(ServiceleistungenStruct newdata)
        {
            // Passing 0 skips the id lookup, so this always goes through the kuerzel check in the
            // two-argument save.
            return this.save(newdata, 0);
        }
        public bool save(ServiceleistungenStruct newdata, int logieId)
        {
            bool result = false;
            keytype[] keys = null;
            dbfield[] fields = null;
            ServiceleistungenStruct gast = null;
            // Only a positive logieId is looked up; 0 or a negative id goes straight to the
            // kuerzel check.
            if (logieId > 0)
            {
                gast = this.getServiceleistung(logieId);
            }
            // Existing row by id: all twelve columns are overwritten from newdata, including
            // kuerzel and mandantid.
            if (null != gast)
            {
                keys = Util.getKeyField("id", logieId);
                fields = Util.getDbFields(12, new string[] { "mandantid", "kuerzel", "bezeichnung", "standard", "preis", "berechnung", "abdatum", "bisdatum", "konto", "lastchange", "lastchangeuser", "status" });
                fields[0].setValue(newdata.MandantId);
                fields[1].setValue(newdata.Kuerzel);
                fields[2].setValue(newdata.Bezeichnung);
                fields[3].setValue(newdata.Standard);
                fields[4].setValue(newdata.Preis);
                fields[5].setValue(newdata.Berechnung);
                fields[6].setValue(newdata.AbDatum);
                fields[7].setValue(newdata.BisDatum);
                fields[8].setValue(newdata.Konto);
                fields[9].setValue(newdata.Lastchange);
                fields[10].setValue(newdata.LastchangeUser);
                fields[11].setValue(newdata.Status);
                result = this.m_db.update(TABLENAME, fields, keys);
            }
            else
            {
                // No row by id: search by kuerzel and mandant in any status, so a deleted entry is
                // reused instead of a second row being inserted.
                gast = this.getServiceleistungOnKuerzelAndMandant(newdata.Kuerzel, newdata.MandantId, true);
                if (null != gast)
                {
                    bool wegravieren = false;
                    // A row with status 0 needs the user's Yes; the dialog defaults to No and
                    // blocks until answered. Rows with any other status are overwritten without
                    // asking.
                    if (gast.Status == 0)
                    {
                        if (DialogResult.Yes == MessageBox.Show("Logie mit Kürzel ist bereits vorhanden, wenn Sie fortfahren wird Logie überschrieben! Fortfahren?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                        {
                            wegravieren = true;
                        }
                    }
                    else
                    {
                        wegravieren = true;
                    }
                    // When the user declines, nothing is written and save returns false.
                    if (wegravieren)
                    {
                        // The update is matched on the found row's id, and status is taken from
                        // newdata, so an overwritten deleted row takes newdata's status.
                        keys = Util.getKeyField("id", gast.Id);
                        fields = Util.getDbFields(12, new string[] { "mandantid", "kuerzel", "bezeichnung", "standard", "preis", "berechnung", "abdatum", "bisdatum", "konto", "lastchange", "lastchangeuser", "status" });
                        fields[0].setValue(newdata.MandantId);
                        fields[1].setValue(newdata.Kuerzel);
                        fields[2].setValue(newdata.Bezeichnung);
                        fields[3].setValue(newdata.Standard);
                        fields[4].setValue(newdata.Preis);
                        fields[5].setValue(newdata.Berechnung);
                        fields[6].setValue(newdata.AbDatum);
                        fields[7].setValue(newdata.BisDatum);
                        fields[8].setValue(newdata.Konto);
                        fields[9].setValue(newdata.Lastchange);
                        fields[10].setValue(newdata.LastchangeUser);
                        fields[11].setValue(newdata.Status);
                        result = this.m_db.update(TABLENAME, fields, keys);
                    }
                }
                else
                {
                    // No row has this kuerzel for the mandant, so a new one is inserted with all
                    // twelve columns from newdata; newdata.Id is not written.
                    fields = Util.getDbFields(12, new string[] { "mandantid", "kuerzel", "bezeichnung", "standard", "preis", "berechnung", "abdatum", "bisdatum", "konto", "lastchange", "lastchangeuser", "status" });
                    fields[0].setValue(newdata.MandantId);
                    fields[1].setValue(newdata.Kuerzel);
                    fields[2].setValue(newdata.Bezeichnung);
                    fields[3].setValue(newdata.Standard);
                    fields[4].setValue(newdata.Preis);
                    fields[5].setValue(newdata.Berechnung);
                    fields[6].setValue(newdata.AbDatum);
                    fields[7].setValue(newdata.BisDatum);
                    fields[8].setValue(newdata.Konto);
                    fields[9].setValue(newdata.Lastchange);
                    fields[10].setValue(newdata.LastchangeUser);
                    fields[11].setValue(newdata.Status);
                    result = this.m_db.save(TABLENAME, fields);
                }
            }

            return result;
        }
    }
    //##############LEISTUNGEN BERECHNUNG
    public class ServiceleistungenBerechnungStammStruct
    {
        private int id = 0;
        private string bezeichnung = "";
        public ServiceleistungenBerechnungStammStruct()
        {

        }
        //GETTER/SETTER
        public int Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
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

    public class ServiceleistungenBerechnungStammBean
    {
        private database m_db = null;
        /// <summary>
        /// Lookup table read in full; these queries use no mandant or status column.
        /// </summary>
        private string TABLENAME = "serviceleistungenBerechnungStamm";

        public ServiceleistungenBerechnungStammBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }
        ~ServiceleistungenBerechnungStammBean()
        {
            if (this.m_db != null)
            {
                this.m_db.Close();
            }
        }
        /// <summary>
        /// Returns every row in reader order, or an empty list when the table is empty.
        /// </summary>
        public List<ServiceleistungenBerechnungStammStruct> getList()
        {
            List<ServiceleistungenBerechnungStammStruct> erglist = new List<ServiceleistungenBerechnungStammStruct>();

            ServiceleistungenBerechnungStammStruct erg = null;
            FormDataHandler fdh = new FormDataHandler(this.m_db.dtrSelectSQL(String.Format("select * from {0}", TABLENAME)));
            if (false != fdh.check())
            {
                do
                {
                    erg = new ServiceleistungenBerechnungStammStruct();
                    erg.Id = (int)fdh.get("id");
                    erg.Bezeichnung = (string)fdh.get("bezeichnung");
                    erglist.Add(erg);
                } while (fdh.next());
            }
            return erglist;
        }
        /// <summary>
        /// Returns the row with that id, or null when there is none.
        /// </summary>
        public ServiceleistungenBerechnungStammStruct getBerechnung(int id)
        {
            ServiceleistungenBerechnungStammStruct erg = null;

            FormDataHandler fdh = new FormDataHandler(this.m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (false != fdh.check())
            {
                erg = new ServiceleistungenBerechnungStammStruct();
                erg.Id = (int)fdh.get("id");
                erg.Bezeichnung = (string)fdh.get("bezeichnung");
            }

            return erg;
        }
        /// <summary>
        /// Returns the error text held by this bean's own database instance.
        /// </summary>
        public string getLastError()
        {
            return m_db.getLastError();
        }
    }
}
