/*
 * Stores booking records received from external systems in the otaBuchungen table and reads them
 * back. OtaBuchungenStruct carries one record. OtaBuchungenBean identifies a record by the triple
 * extSystem, extId and idxnumber: get uses it for lookup, and save uses it both to choose between
 * update and insert and as the update key. getNew lists records by their status4show value, and
 * getFDH is the single place that turns a result row into a struct. Each bean instance opens its
 * own connection from the caller's connection string and closes it in its finalizer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace myAccomodation
{
    /// <summary>
    /// Data holder for one booking row; it has no id of its own, so rows are told apart only by
    /// ExtSystem, ExtId and IdxNumber.
    /// </summary>
    public class OtaBuchungenStruct
    {
        /// <summary>
        /// Defaults are 0 for numbers, empty for strings and DateTime.MinValue for dates, and save
        /// writes every field, so an unset field is stored as that default rather than left out.
        /// </summary>
        private int mandantid = 0;
        private String extSystem = "";
        private String extId = "";
        private String extLeistungId = "";
        private int anzahlLeistungen = 0;
        private int anzahlErw = 0;
        private int anzahlKnd = 0;
        /// <summary>
        /// Kept as a plain string, stored and read back unchanged; nothing here parses it.
        /// </summary>
        private String alterKnd = "";
        private int belegungid = 0;
        private int buchungid = 0;
        private int leistungid = 0;
        private String gastname = "";
        private DateTime von = DateTime.MinValue;
        private DateTime bis = DateTime.MinValue;
        /// <summary>
        /// Read back in getFDH with a direct (Double) cast.
        /// </summary>
        private Double gesamtpreis = 0;
        private int status = 0;
        /// <summary>
        /// Status4Work and Status4Show are separate codes; of the three statuses, only Status4Show
        /// is queried in this file, by getNew.
        /// </summary>
        private int status4work = 0;
        private int status4show = 0;
        private DateTime buchungsdatum = DateTime.MinValue;
        private DateTime stornodatum = DateTime.MinValue;
        private DateTime lastchange = DateTime.MinValue;

        /// <summary>
        /// Contact and note fields; getFDH maps a null column to an empty string for each of them,
        /// so a loaded record never has null here.
        /// </summary>
        String bemerkung = "";
        String rateplanid = "";
        String firma = "";
        String anrede = "";
        String vorname = "";
        String nachname = "";
        String strasse = "";
        String plz = "";
        String ort = "";
        String land = "";
        String email = "";
        String telefon = "";
        /// <summary>
        /// Third part of the key used by get and save, next to extSystem and extId.
        /// </summary>
        int idxnumber = 0;
        /// <summary>
        /// Empty constructor; the object initializer in getFDH fills the properties.
        /// </summary>
        public OtaBuchungenStruct()
        {
        }

        public int MandantId { get => mandantid; set => mandantid = value; }
        public String ExtSystem { get => extSystem; set => extSystem = value; }
        public String ExtId { get => extId; set => extId = value; }
        public String ExtLeistungId { get => extLeistungId; set => extLeistungId = value; }
        public int AnzahlLeistungen { get => anzahlLeistungen; set => anzahlLeistungen = value; }
        /// <summary>
        /// Property and column names differ here: AnzahlErwachsene, AnzahlKinder and AlterKinder
        /// map to anzahlErw, anzahlKnd and alterKnd in getFDH and save.
        /// </summary>
        public int AnzahlErwachsene { get => anzahlErw; set => anzahlErw = value; }
        public int AnzahlKinder { get => anzahlKnd; set => anzahlKnd = value; }
        public String AlterKinder { get => alterKnd; set => alterKnd = value; }
        public int BelegungId { get => belegungid; set => belegungid = value; }
        public int BuchungId { get => buchungid; set => buchungid = value; }
        public int LeistungId { get => leistungid; set => leistungid = value; }
        public String Gastname { get => gastname; set => gastname = value; }
        public DateTime Von { get => von; set => von = value; }
        public DateTime Bis { get => bis; set => bis = value; }
        public Double Gesamtpreis { get => gesamtpreis; set => gesamtpreis = value; }
        public int Status { get => status; set => status = value; }
        public int Status4Work { get => status4work; set => status4work = value; }
        public int Status4Show { get => status4show; set => status4show = value; }
        public DateTime Buchungsdatum { get => buchungsdatum; set => buchungsdatum = value; }
        public DateTime Stornodatum { get => stornodatum; set => stornodatum = value; }
        public DateTime Lastchange { get => lastchange; set => lastchange = value; }
        public String Bemerkung { get => bemerkung; set => bemerkung = value; }
        /// <summary>
        /// Maps to the column rateplanid, read with the same null-to-empty fallback as the contact
        /// fields.
        /// </summary>
        public String RatePlanID { get => rateplanid; set => rateplanid = value; }
        public String Firma { get => firma; set => firma = value; }
        public String Anrede { get => anrede; set => anrede = value; }
        public String Vorname { get => vorname; set => vorname = value; }
        public String Nachname { get => nachname; set => nachname = value; }
        public String Strasse { get => strasse; set => strasse = value; }
        public String Plz { get => plz; set => plz = value; }
        public String Ort { get => ort; set => ort = value; }
        public String Land { get => land; set => land = value; }
        public String EMail { get => email; set => email = value; }
        public String Telefon { get => telefon; set => telefon = value; }
        public int IdxNumber { get => idxnumber; set => idxnumber = value; }
    }

    public class OtaBuchungenBean
    {
        /// <summary>
        /// Own connection built in the constructor and closed in the finalizer.
        /// </summary>
        database m_db;
        private String TABLENAME = "otaBuchungen";

        /// <summary>
        /// Copies only the connection string, so this bean never closes the caller's database
        /// object.
        /// </summary>
        public OtaBuchungenBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~OtaBuchungenBean()
        {
            if (m_db != null)
                m_db.Close();
        }

        /// <summary>
        /// Doubles single quotes for the '...' literals in get; null stays null and formats as an
        /// empty string.
        /// </summary>
        private static String escapeSql(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// gibt die Buchung zu externem System, externer Id und Index zurück
        /// </summary>
        /// <param name="extSystem"></param>
        /// <param name="extId"></param>
        /// <param name="idxNumber"></param>
        /// <returns></returns>
        public OtaBuchungenStruct get(String extSystem, String extId, int idxNumber)
        {
            OtaBuchungenStruct ret = null;
            // Both strings are escaped, while idxNumber is an int and needs no escaping. Returns
            // null when nothing matches; otherwise only the first row is mapped.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0} where extSystem='{1}' and extid='{2}' and idxnumber={3}", TABLENAME, escapeSql(extSystem), escapeSql(extId), idxNumber)));
            if (fdh.check())
            {
                ret = getFDH(fdh);
            }
            return ret;
        }

        /// <summary>
        /// Maps the reader's current row without advancing it, so callers loop with next(). Core
        /// columns are cast directly, while the contact and note columns fall back to an empty
        /// string when null.
        /// </summary>
        private OtaBuchungenStruct getFDH(FormDataHandler fdh)
        {
            return new OtaBuchungenStruct()
            {
                MandantId = (int)fdh.get("mandantid"),
                ExtSystem = ((string)fdh.get("extSystem")),
                ExtId = ((string)fdh.get("extId")),
                ExtLeistungId = ((string)fdh.get("extLeistungId")),
                BelegungId = (int)fdh.get("belegungid"),
                BuchungId = (int)fdh.get("buchungid"),
                LeistungId = (int)fdh.get("leistungid"),
                AnzahlLeistungen = (int)fdh.get("anzahlLeistungen"),
                AnzahlErwachsene = (int)fdh.get("anzahlErw"),
                AnzahlKinder = (int)fdh.get("anzahlKnd"),
                AlterKinder = ((string)fdh.get("alterKnd")),
                Gastname = ((string)fdh.get("gastname")),
                Von = (DateTime)fdh.get("von"),
                Bis = (DateTime)fdh.get("bis"),
                Gesamtpreis = (Double)fdh.get("gesamtpreis"),
                Status = (int)fdh.get("status"),
                Status4Work = (int)fdh.get("status4work"),
                Status4Show = (int)fdh.get("status4show"),
                Buchungsdatum = (DateTime)fdh.get("buchungsdatum"),
                Stornodatum = (DateTime)fdh.get("stornodatum"),
                Lastchange = (DateTime)fdh.get("lastchange"),
                Bemerkung = (fdh.get("bemerkung") != null ? (string)fdh.get("bemerkung") : ""),
                RatePlanID = (fdh.get("rateplanid") != null ? (string)fdh.get("rateplanid") : ""),
                Firma = (fdh.get("firma") != null ? (string)fdh.get("firma") : ""),
                Anrede = (fdh.get("anrede") != null ? (string)fdh.get("anrede") : ""),
                Vorname = (fdh.get("vorname") != null ? (string)fdh.get("vorname") : ""),
                Nachname = (fdh.get("nachname") != null ? (string)fdh.get("nachname") : ""),
                Strasse = (fdh.get("strasse") != null ? (string)fdh.get("strasse") : ""),
                Plz = (fdh.get("plz") != null ? (string)fdh.get("plz") : ""),
                Ort = (fdh.get("ort") != null ? (string)fdh.get("ort") : ""),
                Land = (fdh.get("land") != null ? (string)fdh.get("land") : ""),
                EMail = (fdh.get("email") != null ? (string)fdh.get("email") : ""),
                Telefon = (fdh.get("telefon") != null ? (string)fdh.get("telefon") : ""),
                IdxNumber = (int)fdh.get("idxnumber")
            };
        }

        /// <summary>
        /// gibt die offenen Buchungen zurück
        /// </summary>
        /// <returns></returns>
        public List<OtaBuchungenStruct> getNew()
        {
            // Same as getNew(false): only rows whose status4show equals OTA_STATUS_OPEN.
            return getNew(false);
        }

        /// <summary>
        /// gibt die offenen Buchungen zurück, auf Wunsch inklusive der erledigten
        /// </summary>
        /// <param name="bErledigteAnzeigen"></param>
        /// <returns></returns>
        public List<OtaBuchungenStruct> getNew(bool bErledigteAnzeigen)
        {
            List<OtaBuchungenStruct> ret = new List<OtaBuchungenStruct>();
            string strSQL1 = "";


            // With the flag, the clause becomes status4show = OPEN or status4show = DONE. The
            // WHERE has no other condition, so the appended or needs no parentheses; any further
            // and-condition would need them.
            strSQL1 = String.Format("select * from {0} where status4show = {1}", TABLENAME, Constants.OTA_STATUS_OPEN);
            if (bErledigteAnzeigen)
                strSQL1 += String.Format(" or status4show = {0}", Constants.OTA_STATUS_DONE);

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(strSQL1));
            // An empty result gives an empty list, not null.
            if (fdh.check())
            {
                do
                {
                    // getFDH reads the current row; next() moves on and returns false after the
                    // last one.
                    ret.Add(getFDH(fdh));
                } while (fdh.next());
            }
            return ret;
        }

        /// <summary>
        /// Datensatz speichern
        /// </summary>
        /// <param name="newdata"></param>
        /// <returns></returns>
        public bool save(OtaBuchungenStruct newdata)
        {
            bool bRet = false;
            dbfield[] fields = null;

            keytype[] key = null;

            // Existence is checked with get on the composite key, so both paths depend on
            // ExtSystem, ExtId and IdxNumber being set before save.
            if (this.get(newdata.ExtSystem, newdata.ExtId, newdata.IdxNumber) != null)
            {
                  // 34 names and 34 setValue calls; index i must match the i-th name, so a new
                  // column means extending the name array and the assignments in both branches.
                  fields = Util.getDbFields(34, new string[] { "mandantid", "extSystem", "extId", "extLeistungId",  "belegungid", "buchungid", "leistungid", "anzahlLeistungen", "anzahlErw", "anzahlKnd", "alterKnd", "gastname", "von", "bis", "gesamtpreis", "status", "status4work", "status4show", "buchungsdatum", "stornodatum", "lastchange", "bemerkung", "rateplanid", "firma", "anrede", "vorname", "nachname", "strasse", "plz", "ort", "land", "email", "telefon", "idxnumber" }, null);
                fields[0].setValue(newdata.MandantId);
                fields[1].setValue(newdata.ExtSystem);
                fields[2].setValue(newdata.ExtId);
                fields[3].setValue(newdata.ExtLeistungId);
                fields[4].setValue(newdata.BelegungId);
                fields[5].setValue(newdata.BuchungId);
                fields[6].setValue(newdata.LeistungId);
                fields[7].setValue(newdata.AnzahlLeistungen);
                fields[8].setValue(newdata.AnzahlErwachsene);
                fields[9].setValue(newdata.AnzahlKinder);
                fields[10].setValue(newdata.AlterKinder);
                fields[11].setValue(newdata.Gastname);
                fields[12].setValue(newdata.Von);
                fields[13].setValue(newdata.Bis);
                fields[14].setValue(newdata.Gesamtpreis);
                fields[15].setValue(newdata.Status);
                fields[16].setValue(newdata.Status4Work);
                fields[17].setValue(newdata.Status4Show);
                fields[18].setValue(newdata.Buchungsdatum);
                fields[19].setValue(newdata.Stornodatum);
                fields[20].setValue(newdata.Lastchange);
                fields[21].setValue(newdata.Bemerkung);
                fields[22].setValue(newdata.RatePlanID);
                fields[23].setValue(newdata.Firma);
                fields[24].setValue(newdata.Anrede);
                fields[25].setValue(newdata.Vorname);
                fields[26].setValue(newdata.Nachname);
                fields[27].setValue(newdata.Strasse);
                fields[28].setValue(newdata.Plz);
                fields[29].setValue(newdata.Ort);
                fields[30].setValue(newdata.Land);
                fields[31].setValue(newdata.EMail);
                fields[32].setValue(newdata.Telefon);
                fields[33].setValue(newdata.IdxNumber);

                // Three-part key matching get's lookup, so the update targets the rows with this
                // extSystem, extId and idxnumber and rewrites those key columns with the same
                // values.
                key = new keytype[3];
                key[0] = new keytype();
                key[1] = new keytype();
                key[2] = new keytype();

                key[0].setKeyField("extSystem");
                key[1].setKeyField("extId");
                key[2].setKeyField("idxnumber");

                key[0].setKeyValue(newdata.ExtSystem);
                key[1].setKeyValue(newdata.ExtId);
                key[2].setKeyValue(newdata.IdxNumber);

                // The result is whatever update reports; a false here is not retried as an insert.
                bRet = m_db.update(TABLENAME, fields, key);

            }
            else
            {
                fields = Util.getDbFields(34, new string[] { "mandantid", "extSystem", "extId", "extLeistungId", "belegungid", "buchungid", "leistungid", "anzahlLeistungen", "anzahlErw", "anzahlKnd", "alterKnd", "gastname", "von", "bis", "gesamtpreis", "status", "status4work", "status4show", "buchungsdatum", "stornodatum", "lastchange", "bemerkung", "rateplanid", "firma", "anrede", "vorname", "nachname", "strasse", "plz", "ort", "land", "email", "telefon", "idxnumber" }, null);
                fields[0].setValue(newdata.MandantId);
                fields[1].setValue(newdata.ExtSystem);
                fields[2].setValue(newdata.ExtId);
                fields[3].setValue(newdata.ExtLeistungId);
                fields[4].setValue(newdata.BelegungId);
                fields[5].setValue(newdata.BuchungId);
                fields[6].setValue(newdata.LeistungId);
                fields[7].setValue(newdata.AnzahlLeistungen);
                fields[8].setValue(newdata.AnzahlErwachsene);
                fields[9].setValue(newdata.AnzahlKinder);
                fields[10].setValue(newdata.AlterKinder);
                fields[11].setValue(newdata.Gastname);
                fields[12].setValue(newdata.Von);
                fields[13].setValue(newdata.Bis);
                fields[14].setValue(newdata.Gesamtpreis);
                fields[15].setValue(newdata.Status);
                fields[16].setValue(newdata.Status4Work);
                fields[17].setValue(newdata.Status4Show);
                fields[18].setValue(newdata.Buchungsdatum);
                fields[19].setValue(newdata.Stornodatum);
                fields[20].setValue(newdata.Lastchange);
                fields[21].setValue(newdata.Bemerkung);
                fields[22].setValue(newdata.RatePlanID);
                fields[23].setValue(newdata.Firma);
                fields[24].setValue(newdata.Anrede);
                fields[25].setValue(newdata.Vorname);
                fields[26].setValue(newdata.Nachname);
                fields[27].setValue(newdata.Strasse);
                fields[28].setValue(newdata.Plz);
                fields[29].setValue(newdata.Ort);
                fields[30].setValue(newdata.Land);
                fields[31].setValue(newdata.EMail);
                fields[32].setValue(newdata.Telefon);
                fields[33].setValue(newdata.IdxNumber);

                // No generated id is read back; the record is found later through the same three
                // key values.
                bRet = m_db.save(TABLENAME, fields, "");
            }

            return bRet;
        }

    }
}
