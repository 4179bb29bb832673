/*
 * Keeps the owner's master data per mandant. InhaberStruct carries the address, contact and tax
 * fields, and InhaberBean reads and writes them in the inhaber table, keyed by mandantid.
 * getInhaber loads one row into a new struct or returns null, and save uses the same lookup to
 * choose between updating the existing row and inserting a new one. The caller supplies mandantid,
 * and it is written on insert.
 */
using System;


namespace myAccomodation
{
    /// <summary>
    /// Plain data holder. The string fields start empty, so unset values are written as empty text;
    /// Lastchange starts at DateTime.MinValue and LandId at 45 until they are assigned.
    /// </summary>
    public class InhaberStruct
    {
        private int mandantid, lastchangeuserid;
        private string firma1 = "", firma2 = "";
        private string titel = "", anrede = "", vorname = "", nachname = "";
        private string strasse = "", plz = "", ort = "";
        private string telefon = "", telefax = "", mobil = "", email = "";
        private string ustid = "";
        private string steuernr = "";
        private DateTime lastchange = DateTime.MinValue;
        private int landid = 45;

        public InhaberStruct()
        {
        }
        public int MandantId { get { return mandantid; } set { mandantid = value; } }
        public string Firma1 { get { return firma1; } set { firma1 = value; } }
        public string Firma2 { get { return firma2; } set { firma2 = value; } }
        public string Titel { get { return titel; } set { titel = value; } }
        public string Anrede { get { return anrede; } set { anrede = value; } }
        public string Vorname { get { return vorname; } set { vorname = value; } }
        public string Nachname { get { return nachname; } set { nachname = value; } }
        public string Strasse { get { return strasse; } set { strasse = value; } }
        public string Plz { get { return plz; } set { plz = value; } }
        public string Ort { get { return ort; } set { ort = value; } }
        public string Telefon { get { return telefon; } set { telefon = value; } }
        public string Telefax { get { return telefax; } set { telefax = value; } }
        public string Mobil { get { return mobil; } set { mobil = value; } }
        public string eMail { get { return email; } set { email = value; } }
        public string UstId { get { return ustid; } set { ustid = value; } }
        public string SteuerNr { get { return steuernr; } set { steuernr = value; } }
        public DateTime Lastchange { get { return lastchange; } set { lastchange = value; } }
        public int Lastchangeuserid { get { return lastchangeuserid; } set { lastchangeuserid = value; } }
        public int LandId { get { return landid; } set { landid = value; } }

    }


    public class InhaberBean
    {

        #region Attribute

        /// <summary>
        /// Used by getInhaber and save; the finalizer closes it when the bean is collected.
        /// </summary>
        private database m_db;
        private string TABLENAME = "inhaber";

        #endregion

        #region Konstruktor / Destruktor

        /// <summary>
        /// Works on its own database object, built from db's connection string; the finalizer
        /// closes that object, not db.
        /// </summary>
        public InhaberBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~InhaberBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }
        #endregion

        #region Public Methoden

        /// <summary>
        /// Returns null when no row exists for mandantid. The first row is mapped column by column,
        /// and no status column is read or filtered.
        /// </summary>
        public InhaberStruct getInhaber(int mandantid)
        {
            InhaberStruct ret = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where mandantid = " + mandantid.ToString()));
            if (fdh.check())
            {
                ret = new InhaberStruct();

                // Each cast expects the column's type, e.g. landid as int; a boxed value of
                // another type throws InvalidCastException.
                ret.MandantId = (int)fdh.get("mandantid");
                ret.Firma1 = (string)fdh.get("firma1");
                ret.Firma2 = (string)fdh.get("firma2");
                ret.Titel = (string)fdh.get("titel");
                ret.Anrede = (string)fdh.get("anrede");
                ret.Vorname = (string)fdh.get("vorname");
                ret.Nachname = (string)fdh.get("nachname");
                ret.Strasse = (string)fdh.get("strasse");
                ret.Plz = (string)fdh.get("plz");
                ret.Ort = (string)fdh.get("ort");
                ret.Telefon = (string)fdh.get("telefon");
                ret.Telefax = (string)fdh.get("telefax");
                ret.Mobil = (string)fdh.get("mobil");
                ret.eMail = (string)fdh.get("email");
                ret.UstId = (string)fdh.get("ustid");
                ret.SteuerNr = (string)fdh.get("steuernr");
                ret.Lastchange = (DateTime)fdh.get("lastchange");
                ret.Lastchangeuserid = (int)fdh.get("lastchangeuserid");
                ret.LandId = (int)fdh.get("landid");
            }
            return ret;
        }
        public bool save(InhaberStruct newdata)
        {
            bool ret = false;
            dbfield[] fld = null;

            // If a row exists, it is updated with mandantid as the key, and mandantid is left out
            // of the field list because the key does not change.
            if (getInhaber(newdata.MandantId) != null)
            {
                keytype[] key = Util.getKeyField("mandantid", newdata.MandantId);


                // The 18 names, fld[0] to fld[17], map Firma1 through LandId in this order, and
                // the setValue calls must follow the array.
                fld = Util.getDbFields(18, new string[] { "firma1", "firma2", "titel", "anrede", "vorname", "nachname", "strasse", "plz", "ort", "telefon", "telefax", "mobil", "email", "ustid", "steuernr", "lastchange", "lastchangeuserid", "landid" });
                fld[0].setValue(newdata.Firma1);
                fld[1].setValue(newdata.Firma2);
                fld[2].setValue(newdata.Titel);
                fld[3].setValue(newdata.Anrede);
                fld[4].setValue(newdata.Vorname);
                fld[5].setValue(newdata.Nachname);
                fld[6].setValue(newdata.Strasse);
                fld[7].setValue(newdata.Plz);
                fld[8].setValue(newdata.Ort);
                fld[9].setValue(newdata.Telefon);
                fld[10].setValue(newdata.Telefax);
                fld[11].setValue(newdata.Mobil);
                fld[12].setValue(newdata.eMail);
                fld[13].setValue(newdata.UstId);
                fld[14].setValue(newdata.SteuerNr);
                fld[15].setValue(newdata.Lastchange);
                fld[16].setValue(newdata.Lastchangeuserid);
                fld[17].setValue(newdata.LandId);
                ret = m_db.update(TABLENAME, fld, key);
            }
            else
            {
                // The insert adds mandantid as fld[0], so every later index is one higher than in
                // the update branch, e.g. Firma1 is fld[1] here but fld[0] above. Keep both lists
                // in step when adding a column.
                fld = Util.getDbFields(19, new string[] { "mandantid", "firma1", "firma2", "titel", "anrede", "vorname", "nachname", "strasse", "plz", "ort", "telefon", "telefax", "mobil", "email", "ustid", "steuernr", "lastchange", "lastchangeuserid", "landid" });
                fld[0].setValue(newdata.MandantId);
                fld[1].setValue(newdata.Firma1);
                fld[2].setValue(newdata.Firma2);
                fld[3].setValue(newdata.Titel);
                fld[4].setValue(newdata.Anrede);
                fld[5].setValue(newdata.Vorname);
                fld[6].setValue(newdata.Nachname);
                fld[7].setValue(newdata.Strasse);
                fld[8].setValue(newdata.Plz);
                fld[9].setValue(newdata.Ort);
                fld[10].setValue(newdata.Telefon);
                fld[11].setValue(newdata.Telefax);
                fld[12].setValue(newdata.Mobil);
                fld[13].setValue(newdata.eMail);
                fld[14].setValue(newdata.UstId);
                fld[15].setValue(newdata.SteuerNr);
                fld[16].setValue(newdata.Lastchange);
                fld[17].setValue(newdata.Lastchangeuserid);
                fld[18].setValue(newdata.LandId);
                ret = m_db.save(TABLENAME, fld);
            }
            return ret;
        }
        #endregion
    }
}
