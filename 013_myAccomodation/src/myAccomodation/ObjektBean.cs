/*
 * Holds one row per mandant of address, contact and stat fields in ObjektStruct and moves it to
 * and from the objekte table, where mandantid is the key. getObjekt reads the single row for a
 * mandant into a fresh struct or returns null when there is none. save calls getObjekt first and
 * uses that null or non-null result to pick between updating the existing row and inserting a new
 * one. In both directions columns are matched to properties by name, and in save the column-name
 * arrays must stay in step with the setValue indexes that follow them.
 */
using System;
using System.Data.SqlClient;
using System.Net.NetworkInformation;

namespace myAccomodation
{
    /////////////
    // Struktur einer Objektzeile
    ////////////
    public class ObjektStruct
    {
        /// <summary>
        /// Fields start as 0, empty strings or DateTime.MinValue, so a struct built with new writes
        /// these values for any property the caller leaves unset.
        /// </summary>
        private int mandantid = 0;
        private string hausname = "";
        private string strasse = "";
        private string plz = "";
        private string ort = "";
        private string telefon = "";
        private string telefax = "";
        private string mobil = "";
        private string homepage = "";
        private string email = "";
        private string titel = "";
        private string anrede = "";
        private string ansprechpartner = "";
        private string apemail = "";
        private DateTime lastchange = DateTime.MinValue;
        private int lastchangeuserid = 0;
        /// <summary>
        /// These five fields have no access modifier and are therefore private like the rest; they
        /// are reached only through their Stat properties.
        /// </summary>
        string statmelderid = "";
        int statbundesland = 0;
        string statbetrnr = "";
        int statbetrart = 0;
        string statpassword = "";
        /// <summary>
        /// LandId is the one field with a nonzero default, 45, which save writes unless the caller
        /// sets another value.
        /// </summary>
        private int landid = 45;

        /// <summary>
        /// No setup beyond the field initializers; getObjekt fills every property from the row.
        /// </summary>
        public ObjektStruct()
        {
        }
        public int MandantId
        {
            get { return mandantid; }
            set { mandantid = value; }
        }
        public string Hausname
        {
            get { return hausname; }
            set { hausname = value; }
        }
        public string Strasse
        {
            get { return strasse; }
            set { strasse = value; }
        }
        public string Plz
        {
            get { return plz; }
            set { plz = value; }
        }
        public string Ort
        {
            get { return ort; }
            set { ort = value; }
        }
        public string Telefon
        {
            get { return telefon; }
            set { telefon = value; }
        }
        public string Telefax
        {
            get { return telefax; }
            set { telefax = value; }
        }
        public string Mobil
        {
            get { return mobil; }
            set { mobil = value; }
        }
        public string Homepage
        {
            get { return homepage; }
            set { homepage = value; }
        }
        /// <summary>
        /// eMail maps to the column email, while AnsprechpartnerEmail below maps to the column
        /// apemail.
        /// </summary>
        public string eMail
        {
            get { return email; }
            set { email = value; }
        }
        public string Titel
        {
            get { return titel; }
            set { titel = value; }
        }
        public string Anrede
        {
            get { return anrede; }
            set { anrede = value; }
        }
        public string Ansprechpartner
        {
            get { return ansprechpartner; }
            set { ansprechpartner = value; }
        }
        public string AnsprechpartnerEmail
        {
            get { return apemail; }
            set { apemail = value; }
        }
        public DateTime Lastchange
        {
            get { return lastchange; }
            set { lastchange = value; }
        }
        public int Lastchangeuserid
        {
            get { return lastchangeuserid; }
            set { lastchangeuserid = value; }
        }
        public string StatMelderId
        {
            get { return statmelderid; }
            set { statmelderid = value; }
        }
        public int StatBundesland
        {
            get { return statbundesland; }
            set { statbundesland = value; }
        }
        public string StatBetrNr
        {
            get { return statbetrnr; }
            set { statbetrnr = value; }
        }
        public int StatBetrArt
        {
            get { return statbetrart; }
            set { statbetrart = value; }
        }
        public string StatPassword
        {
            get { return statpassword; }
            set { statpassword = value; }
        }
        public int LandId
        {
            get { return landid; }
            set { landid = value; }
        }
    }


    /// <summary>
    /// Reads and writes the single objekte row of a mandant; there is no separate id column, and
    /// mandantid is both the lookup key and the update key.
    /// </summary>
    public class ObjektBean
    {
        /// <summary>
        /// Own database instance built from the caller's connection string; the finalizer closes
        /// it.
        /// </summary>
        private database m_db;
        private string TABLENAME = "objekte";

        /// <summary>
        /// Only the connection string is taken from db.
        /// </summary>
        public ObjektBean(database db)
        {
            this.m_db = new database(db.getConnectionString());
        }
        /// <summary>
        /// Runs when the bean is finalized, at no fixed time after its last use.
        /// </summary>
        ~ObjektBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        // -----------
        // get
        // Objektdaten für mandantid holen
        // -----------
        public ObjektStruct getObjekt(int mandantid)
        {
            // Stays null when no row matches, which save reads as the signal to insert.
            ObjektStruct data = null;
            // Only the row the handler stands on after check is read; next is never called, so any
            // further rows with the same mandantid are ignored here and in save's existence check.
            FormDataHandler dha_Object = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where mandantid = " + mandantid));
            if (dha_Object.check())
            {
                data = new ObjektStruct();

                // Each column is cast directly to its property's type, so a database null in any
                // of them makes the cast throw instead of leaving the field's default.
                data.MandantId = (int)dha_Object.get("mandantid");
                data.Hausname = (string)dha_Object.get("hausname");
                data.Strasse = (string)dha_Object.get("strasse");
                data.Plz = (string)dha_Object.get("plz");
                data.Ort = (string)dha_Object.get("ort");
                data.Telefon = (string)dha_Object.get("telefon");
                data.Telefax = (string)dha_Object.get("telefax");
                data.Mobil = (string)dha_Object.get("mobil");
                data.Homepage = (string)dha_Object.get("homepage");
                data.eMail = (string)dha_Object.get("email");
                data.Titel = (string)dha_Object.get("titel");
                data.Anrede = (string)dha_Object.get("anrede");
                data.Ansprechpartner = (string)dha_Object.get("ansprechpartner");
                data.AnsprechpartnerEmail = (string)dha_Object.get("apemail");
                data.Lastchange = (DateTime)dha_Object.get("lastchange");
                data.Lastchangeuserid = (int)dha_Object.get("lastchangeuserid");

                // The stat columns and landid are cast the same way and must hold values of the
                // matching type.
                data.StatMelderId = (string)dha_Object.get("statmelderid");
                data.StatBundesland = (int)dha_Object.get("statbundesland");
                data.StatBetrNr = (string)dha_Object.get("statbetrnr");
                data.StatBetrArt = (int)dha_Object.get("statbetrart");
                data.StatPassword = (string)dha_Object.get("statpassword");
                data.LandId = (int)dha_Object.get("landid");

            }

            // null for an unknown mandant, otherwise a struct with every property set from the
            // row.
            return data;
        }
        // ------------
        // save
        // Objektdaten speichern
        // ------------
        public bool save(ObjektStruct newdata)
        {
            // Returns the result of the update or insert; no id is read back because the row is
            // found again through mandantid.
            bool ret = false;
            dbfield[] dbf_new = null;

            // prüfen ob Objekt bereits besteht
            ObjektStruct old_data = getObjekt(newdata.MandantId);
            // Any row found for the mandant leads to an update, whatever its stored values.
            if (old_data != null)
            {
                // The key is the MandantId of newdata, so changing that property before saving
                // targets a different row, or creates one if none exists.
                keytype[] ktUpd = Util.getKeyField("mandantid", newdata.MandantId);

                // Twenty-one columns without mandantid, which serves as the key; statbetrnr comes
                // before statbundesland here, unlike the property order in ObjektStruct.
                string[] fields = { "hausname", "strasse", "plz", "ort", "telefon", "telefax", "mobil", "homepage", "email", "titel", "anrede", "ansprechpartner", "apemail",
                                    "lastchange","lastchangeuserid",
                                    "statmelderid", "statbetrnr", "statbundesland", "statbetrart", "statpassword", "landid"};
                // The count 21 matches the array length, and each setValue index below refers to a
                // position in this array.
                dbf_new = Util.getDbFields(21, fields);

                dbf_new[0].setValue(newdata.Hausname);
                dbf_new[1].setValue(newdata.Strasse);
                dbf_new[2].setValue(newdata.Plz);
                dbf_new[3].setValue(newdata.Ort);
                dbf_new[4].setValue(newdata.Telefon);
                dbf_new[5].setValue(newdata.Telefax);
                dbf_new[6].setValue(newdata.Mobil);
                dbf_new[7].setValue(newdata.Homepage);
                dbf_new[8].setValue(newdata.eMail);
                dbf_new[9].setValue(newdata.Titel);
                dbf_new[10].setValue(newdata.Anrede);
                dbf_new[11].setValue(newdata.Ansprechpartner);
                dbf_new[12].setValue(newdata.AnsprechpartnerEmail);
                dbf_new[13].setValue(newdata.Lastchange);
                dbf_new[14].setValue(newdata.Lastchangeuserid);

                // Index 16 is statbetrnr and 17 is statbundesland, following the names array, so
                // StatBetrNr is set before StatBundesland.
                dbf_new[15].setValue(newdata.StatMelderId);
                dbf_new[16].setValue(newdata.StatBetrNr);
                dbf_new[17].setValue(newdata.StatBundesland);
                dbf_new[18].setValue(newdata.StatBetrArt);
                dbf_new[19].setValue(newdata.StatPassword);
                dbf_new[20].setValue(newdata.LandId);

                // Only the listed columns are changed; mandantid keeps its value.
                ret = m_db.update(TABLENAME, dbf_new, ktUpd);
            }
            // insert
            else
            {
                // The same list with mandantid added at the front, 22 columns in all, so every
                // later index is one higher than in the update branch.
                string[] fields = { "mandantid", "hausname", "strasse", "plz", "ort", "telefon", "telefax", "mobil", "homepage", "email", "titel", "anrede", "ansprechpartner", "apemail",
                                    "lastchange","lastchangeuserid",
                                    "statmelderid", "statbetrnr", "statbundesland", "statbetrart", "statpassword", "landid"};
                // 22 matches the longer array.
                dbf_new = Util.getDbFields(22, fields);


                // mandantid is written explicitly because the row has no other key.
                dbf_new[0].setValue(newdata.MandantId);
                dbf_new[1].setValue(newdata.Hausname);
                dbf_new[2].setValue(newdata.Strasse);
                dbf_new[3].setValue(newdata.Plz);
                dbf_new[4].setValue(newdata.Ort);
                dbf_new[5].setValue(newdata.Telefon);
                dbf_new[6].setValue(newdata.Telefax);
                dbf_new[7].setValue(newdata.Mobil);
                dbf_new[8].setValue(newdata.Homepage);
                dbf_new[9].setValue(newdata.eMail);
                dbf_new[10].setValue(newdata.Titel);
                dbf_new[11].setValue(newdata.Anrede);
                dbf_new[12].setValue(newdata.Ansprechpartner);
                dbf_new[13].setValue(newdata.AnsprechpartnerEmail);
                dbf_new[14].setValue(newdata.Lastchange);
                dbf_new[15].setValue(newdata.Lastchangeuserid);

                // Example of the shift: statmelderid sits at index 15 in the update branch and at
                // 16 here.
                dbf_new[16].setValue(newdata.StatMelderId);
                dbf_new[17].setValue(newdata.StatBetrNr);
                dbf_new[18].setValue(newdata.StatBundesland);
                dbf_new[19].setValue(newdata.StatBetrArt);
                dbf_new[20].setValue(newdata.StatPassword);
                dbf_new[21].setValue(newdata.LandId);

                // Nothing is fetched after the insert; the new row is found again through its
                // mandantid.
                ret = m_db.save(TABLENAME, dbf_new);

            }

            // true only when the chosen update or insert reported success.
            return ret;
        }
    }
}
