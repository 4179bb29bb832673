/*
 * Reads and writes booking rows of the otaTomasBuchungen table through a database object of its
 * own, mapping each row's columns by name onto an OtaTomasBuchungenStruct. Lookups build SQL text,
 * pass quoted values through escapeSql and read the result with FormDataHandler. A lookup of a
 * single booking also fills its person and service lists through OtaTomasPersonsBean and
 * OtaTomasServicesBean, keyed by the row id. save first calls get with hotel code and resid value
 * to choose between update and insert. getLastChangeDate returns the newest change stamp, and
 * getNew returns every booking whose status4show equals the open status.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace myAccomodation
{   
    public class OtaTomasBuchungenBean
    {
        /// <summary>
        /// Built in the constructor from the caller's connection string and closed by the
        /// finalizer; the person and service beans created in get receive this instance.
        /// </summary>
        private database m_db;
        /// <summary>
        /// Table name spliced into every statement of this class.
        /// </summary>
        private string TABLENAME = "otaTomasBuchungen";
        //#######################################################################################
        //- constructor for OtaTomasBuchungenBean
        //#######################################################################################
        public OtaTomasBuchungenBean(database db)
        {
            // A new database object is made instead of keeping the caller's, so Close in the
            // finalizer acts on this object only.
            m_db = new database(db.getConnectionString());
        }

        //#######################################################################################
        //- destructor for OtaTomasBuchungenBean
        //#######################################################################################
        ~OtaTomasBuchungenBean()
        {
            // The finalizer runs on the garbage collector's schedule, so this connection stays
            // open until the bean is collected.
            if (m_db != null)
            {
                m_db.Close();
            }
        }
        //#######################################################################################
        //- escapes a value used inside a quoted sql string
        //#######################################################################################
        private static string escapeSql(string value)
        {
            // Doubles each single quote so the value stays inside a '...' literal; for example
            // ab'c becomes ab''c. null stays null, and String.Format writes a null argument as an
            // empty string.
            return value == null ? null : value.Replace("'", "''");
        }
        public DateTime getLastChangeDate()
        {
            // Stays at Util.getMinDate() when no row is read or when maxl comes back null, which
            // max() gives on an empty table.
            DateTime dtRes = Util.getMinDate();
            
            FormDataHandler frm = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select max(lastchange) as maxl from {0}", TABLENAME)));
            if (frm.check())
            {
                dtRes = (frm.get("maxl") != null ? (DateTime)frm.get("maxl") : Util.getMinDate());
            }
            return dtRes;
        }
        //#######################################################################################
        //- get one otaTomasBuchung, for further information ..
        //#######################################################################################
        public OtaTomasBuchungenStruct get(string residValue)
        {
            // Passing null as hotel code makes the two-argument overload build its query without a
            // hotelcode condition.
            return get(null,residValue);
        }
        //#######################################################################################
        //- here residValue unique and hotelcode over all same so can use only here
        //#######################################################################################
        public OtaTomasBuchungenStruct get(string hotelcode, string residValue)
        {
            // Returns null when nothing matches; otherwise maps only the row that frm.check()
            // positions on, even if several rows match, and then runs further queries for persons
            // and services.
            OtaTomasBuchungenStruct retval = null;

            string sSql;
            // For example, get("H1", "R9") builds select * from otaTomasBuchungen where residValue
            // = 'R9' and hotelcode = 'H1'; without a hotel code only residValue is compared.
            if (hotelcode != null)
            {
                sSql = String.Format("select * from {0} where residValue = '{1}' and hotelcode = '{2}'", TABLENAME, escapeSql(residValue), escapeSql(hotelcode));
            }
            else
            {
                sSql = String.Format("select * from {0} where residValue = '{1}'", TABLENAME, escapeSql(residValue));
            }
            FormDataHandler frm = new FormDataHandler(m_db.dtrSelectSQL(sSql));
            
            if (frm.check())
            {

                retval = new OtaTomasBuchungenStruct();

                // Each unboxing cast to int, double or DateTime throws if frm.get returns null or
                // a value of another type, so a NULL in such a column aborts the whole lookup.
                retval.Id                   = (int)      frm.get("id");
                retval.MandantId            = (int)      frm.get("mandantid");

                retval.BuchungId            = (int)      frm.get("buchungid");
                retval.BelegungId           = (int)      frm.get("belegungid");
                retval.LeistungId           = (int)      frm.get("leistungid");

                // Casts to string accept null, so empty text columns come through as null rather
                // than failing.
                retval.ResidValue           = (string)   frm.get("residValue");
                retval.ResidDate            = (DateTime) frm.get("residDate");
                retval.ResidContext         = (string)   frm.get("residContext");
                retval.ResidSource          = (string)   frm.get("residSource");

                retval.Anrede               = (string)   frm.get("anrede");
                retval.Vorname              = (string)   frm.get("vorname");
                retval.Nachname             = (string)   frm.get("nachname");
                retval.Strasse              = (string)   frm.get("strasse");
                retval.Plz                  = (string)   frm.get("plz");
                retval.Ort                  = (string)   frm.get("ort");
                retval.Landcode             = (string)   frm.get("landcode");
                retval.EMail                = (string)   frm.get("email");
                retval.Kommentar            = (string)   frm.get("kommentar");

                retval.Hotelcode            = (string)   frm.get("hotelcode");
                retval.Brandcode            = (string)   frm.get("brandcode");
                retval.Brandname            = (string)   frm.get("brandname");
                retval.Description          = (string)   frm.get("description");

                retval.Start                = (DateTime) frm.get("start");
                retval.Ende                 = (DateTime) frm.get("ende");

                retval.Invcode              = (string)   frm.get("invcode");
                retval.Rate                 = (string)   frm.get("rate");
                retval.Ratecat              = (string)   frm.get("ratecat");

                retval.AnzahlLeistungen     = (int)      frm.get("anzahlLeistungen");

                // Unboxing to double succeeds only if the column arrives as a double; a boxed
                // decimal or float would throw.
                retval.Betrag               = (double)   frm.get("betrag");
                retval.Waehrung             = (string)   frm.get("waehrung");

                retval.Status               = (int)      frm.get("status");
                retval.Status4Work          = (int)      frm.get("status4work");
                retval.Status4Show          = (int)      frm.get("status4show");

                retval.Buchungsdatum        = (DateTime) frm.get("buchungsdatum");
                retval.Stornodatum          = (DateTime) frm.get("stornodatum");
                retval.Lastchange           = (DateTime) frm.get("lastchange");

                retval.Firma                = (string)   frm.get("firma");

                // The child lists are read only after retval.Id has been set, because both beans
                // are asked for the entries belonging to that id.
                OtaTomasPersonsBean ToPeBean = new OtaTomasPersonsBean(m_db);
                retval.listPersonen = ToPeBean.getAll(retval.Id);

                OtaTomasServicesBean ToServBean = new OtaTomasServicesBean(m_db);
                retval.listServices = ToServBean.getAll(retval.Id);
            }

            return retval;
        }
        //#######################################################################################
        //- get  all new "Optionen"
        //#######################################################################################
        public List<OtaTomasBuchungenStruct> getNew()
        {
            // Collects every row whose status4show equals Constants.OTA_STATUS_OPEN, in the order
            // the database returns them. No match gives an empty list, never null. Unlike get, it
            // doesn't fill the person and service lists.
            List<OtaTomasBuchungenStruct> listRetval = new List<OtaTomasBuchungenStruct>();
            OtaTomasBuchungenStruct stOnew = null;

            FormDataHandler frm = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where status4show = {1}", TABLENAME, Constants.OTA_STATUS_OPEN)));
            if (frm.check())
            {
                // The do/while maps the row already positioned by check() before calling next(),
                // so the first row isn't skipped.
                do
                {
                    // A fresh struct for each row keeps the list entries independent; reusing one
                    // object would leave every entry holding the last row.
                    stOnew = new OtaTomasBuchungenStruct();

                    stOnew.Id = (int)frm.get("id");
                    stOnew.MandantId = (int)frm.get("mandantid");

                    stOnew.BuchungId = (int)frm.get("buchungid");
                    stOnew.BelegungId = (int)frm.get("belegungid");
                    stOnew.LeistungId = (int)frm.get("leistungid");

                    stOnew.ResidValue = (string)frm.get("residValue");
                    stOnew.ResidDate = (DateTime)frm.get("residDate");
                    stOnew.ResidContext = (string)frm.get("residContext");
                    stOnew.ResidSource = (string)frm.get("residSource");

                    stOnew.Anrede = (string)frm.get("anrede");
                    stOnew.Vorname = (string)frm.get("vorname");
                    stOnew.Nachname = (string)frm.get("nachname");
                    stOnew.Strasse = (string)frm.get("strasse");
                    stOnew.Plz = (string)frm.get("plz");
                    stOnew.Ort = (string)frm.get("ort");
                    stOnew.Landcode = (string)frm.get("landcode");
                    stOnew.EMail = (string)frm.get("email");
                    stOnew.Kommentar = (string)frm.get("kommentar");

                    stOnew.Hotelcode = (string)frm.get("hotelcode");
                    stOnew.Brandcode = (string)frm.get("brandcode");
                    stOnew.Brandname = (string)frm.get("brandname");
                    stOnew.Description = (string)frm.get("description");

                    stOnew.Start = (DateTime)frm.get("start");
                    stOnew.Ende = (DateTime)frm.get("ende");

                    stOnew.Invcode = (string)frm.get("invcode");
                    stOnew.Rate = (string)frm.get("rate");
                    stOnew.Ratecat = (string)frm.get("ratecat");

                    stOnew.AnzahlLeistungen = (int)frm.get("anzahlLeistungen");

                    stOnew.Betrag = (double)frm.get("betrag");
                    stOnew.Waehrung = (string)frm.get("waehrung");

                    stOnew.Status = (int)frm.get("status");
                    stOnew.Status4Work = (int)frm.get("status4work");
                    stOnew.Status4Show = (int)frm.get("status4show");

                    stOnew.Buchungsdatum = (DateTime)frm.get("buchungsdatum");
                    stOnew.Stornodatum = (DateTime)frm.get("stornodatum");
                    stOnew.Lastchange = (DateTime)frm.get("lastchange");

                    stOnew.Firma = (string)frm.get("firma");

                    listRetval.Add(stOnew);
                } while (frm.next());
            }

            return listRetval;
        }
        //#######################################################################################
        //- save an entry 
        //#######################################################################################
        public bool save(OtaTomasBuchungenStruct newdata)
        {
            // Returns the result of m_db.update or m_db.save, so false means the chosen database
            // call failed.
            bool bRetval = false;
            dbfield[] dbf = null;
            keytype[] ktp = null;

            // The existence check filters on hotelcode and residValue, whereas the update below is
            // keyed on residValue and residSource.
            OtaTomasBuchungenStruct dbAvailable = get(newdata.Hotelcode, newdata.ResidValue);
            if (dbAvailable != null)
            {
                // The count 36 and the name list go together, and the setValue indexes below
                // follow the list order. Adding or moving a column means changing the count, the
                // names and every index together. id is not in the list.
                dbf = Util.getDbFields(36, new string[] { 
                "mandantid", 
                "buchungid", 
                "belegungid", 
                "leistungid",
                "residValue",
                "residDate",
                "residContext",
                "residSource",
                "anrede",
                "vorname",
                "nachname",
                "strasse",
                "plz",
                "ort",
                "landcode",
                "email",
                "kommentar",
                "hotelcode",
                "brandcode",
                "brandname",
                "description",
                "start",
                "ende",
                "invcode",
                "rate",
                "ratecat",
                "anzahlLeistungen",
                "betrag",
                "waehrung",
                "status",
                "status4work",
                "status4show",
                "buchungsdatum",
                "stornodatum",
                "lastchange",
                "firma"}, null);

                // Index and name pair up positionally; for example, dbf[27] carries Betrag into
                // betrag and dbf[35] carries Firma into firma.
                dbf[0].setValue(newdata.MandantId);
                dbf[1].setValue(newdata.BuchungId);
                dbf[2].setValue(newdata.BelegungId);
                dbf[3].setValue(newdata.LeistungId);
                dbf[4].setValue(newdata.ResidValue);
                dbf[5].setValue(newdata.ResidDate);
                dbf[6].setValue(newdata.ResidContext);
                dbf[7].setValue(newdata.ResidSource);
                dbf[8].setValue(newdata.Anrede);
                dbf[9].setValue(newdata.Vorname);
                dbf[10].setValue(newdata.Nachname);
                dbf[11].setValue(newdata.Strasse);
                dbf[12].setValue(newdata.Plz);
                dbf[13].setValue(newdata.Ort);
                dbf[14].setValue(newdata.Landcode);
                dbf[15].setValue(newdata.EMail);
                dbf[16].setValue(newdata.Kommentar);
                dbf[17].setValue(newdata.Hotelcode);
                dbf[18].setValue(newdata.Brandcode);
                dbf[19].setValue(newdata.Brandname);
                dbf[20].setValue(newdata.Description);
                dbf[21].setValue(newdata.Start);
                dbf[22].setValue(newdata.Ende);
                dbf[23].setValue(newdata.Invcode);
                dbf[24].setValue(newdata.Rate);
                dbf[25].setValue(newdata.Ratecat);
                dbf[26].setValue(newdata.AnzahlLeistungen);
                dbf[27].setValue(newdata.Betrag);
                dbf[28].setValue(newdata.Waehrung);
                dbf[29].setValue(newdata.Status);
                dbf[30].setValue(newdata.Status4Work);
                dbf[31].setValue(newdata.Status4Show);
                dbf[32].setValue(newdata.Buchungsdatum);
                dbf[33].setValue(newdata.Stornodatum);
                dbf[34].setValue(newdata.Lastchange);
                dbf[35].setValue(newdata.Firma);

                // keys from database 
                ktp = new keytype[]
                {new keytype(), 
                new keytype()};

                // The two keytypes hand residValue and residSource to m_db.update as the columns
                // that pick the row to change.
                ktp[0].setKeyField("residValue");
                ktp[1].setKeyField("residSource");

                ktp[0].setKeyValue(newdata.ResidValue);
                ktp[1].setKeyValue(newdata.ResidSource);

                bRetval = m_db.update(TABLENAME, dbf, ktp);
            }
            else
            {
                // The insert path repeats the same 36 names in the same order, so both lists and
                // both index runs have to change in step.
                dbf = Util.getDbFields(36, new string[] { 
                "mandantid", 
                "buchungid", 
                "belegungid", 
                "leistungid",
                "residValue",
                "residDate",
                "residContext",
                "residSource",
                "anrede",
                "vorname",
                "nachname",
                "strasse",
                "plz",
                "ort",
                "landcode",
                "email",
                "kommentar",
                "hotelcode",
                "brandcode",
                "brandname",
                "description",
                "start",
                "ende",
                "invcode",
                "rate",
                "ratecat",
                "anzahlLeistungen",
                "betrag",
                "waehrung",
                "status",
                "status4work",
                "status4show",
                "buchungsdatum",
                "stornodatum",
                "lastchange",
                "firma"}, null);

                dbf[0].setValue(newdata.MandantId);
                dbf[1].setValue(newdata.BuchungId);
                dbf[2].setValue(newdata.BelegungId);
                dbf[3].setValue(newdata.LeistungId);
                dbf[4].setValue(newdata.ResidValue);
                dbf[5].setValue(newdata.ResidDate);
                dbf[6].setValue(newdata.ResidContext);
                dbf[7].setValue(newdata.ResidSource);
                dbf[8].setValue(newdata.Anrede);
                dbf[9].setValue(newdata.Vorname);
                dbf[10].setValue(newdata.Nachname);
                dbf[11].setValue(newdata.Strasse);
                dbf[12].setValue(newdata.Plz);
                dbf[13].setValue(newdata.Ort);
                dbf[14].setValue(newdata.Landcode);
                dbf[15].setValue(newdata.EMail);
                dbf[16].setValue(newdata.Kommentar);
                dbf[17].setValue(newdata.Hotelcode);
                dbf[18].setValue(newdata.Brandcode);
                dbf[19].setValue(newdata.Brandname);
                dbf[20].setValue(newdata.Description);
                dbf[21].setValue(newdata.Start);
                dbf[22].setValue(newdata.Ende);
                dbf[23].setValue(newdata.Invcode);
                dbf[24].setValue(newdata.Rate);
                dbf[25].setValue(newdata.Ratecat);
                dbf[26].setValue(newdata.AnzahlLeistungen);
                dbf[27].setValue(newdata.Betrag);
                dbf[28].setValue(newdata.Waehrung);
                dbf[29].setValue(newdata.Status);
                dbf[30].setValue(newdata.Status4Work);
                dbf[31].setValue(newdata.Status4Show);
                dbf[32].setValue(newdata.Buchungsdatum);
                dbf[33].setValue(newdata.Stornodatum);
                dbf[34].setValue(newdata.Lastchange);
                dbf[35].setValue(newdata.Firma);

                // getLastInsertedid is read only after a successful insert, so when the insert
                // fails newdata.Id keeps its previous value.
                bRetval = m_db.save(TABLENAME, dbf);
                if (bRetval)
                {
                    newdata.Id = m_db.getLastInsertedid();
                }
            }

            return bRetval;
        }
    }
}
