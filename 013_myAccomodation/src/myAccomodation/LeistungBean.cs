/*
 * Reads and writes the leistungen table as LeistungStruct objects. The bulk reads are limited to
 * one mandantid and sorted by tporder, then bezeichnung, and come back either as a list or as a
 * Hashtable keyed by Id. Single rows are fetched by id, or by mandantid plus nummer. The public
 * get(FormDataHandler) maps the current row and is shared by all readers except getLeistung(int,
 * String), which repeats the mapping inline. save picks update or insert by first reading the row
 * with newdata.Id, and delete removes rows outright; all work goes through a database object built
 * from the caller's connection string.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace myAccomodation
{
    public class LeistungBean
    {
        /// <summary>
        /// A private database object built in the constructor; the caller's instance is used only
        /// for its connection string.
        /// </summary>
        private database m_db;
        private String TABLENAME = "leistungen";

        public LeistungBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        /// <summary>
        /// Closing happens at finalization, so when it happens is up to the garbage collector.
        /// </summary>
        ~LeistungBean() {
            if (m_db != null) {
                m_db.Close();
            }
        }

        /// <summary>
        /// Doubles single quotes for the quoted nummer literal, e.g. A'1 becomes A''1.
        /// </summary>
        private static String escapeSql(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public List<LeistungStruct> getLeistungen(int dMandantid)
        {
            List<LeistungStruct> leistungen = new List<LeistungStruct>();
            LeistungStruct leistung = null;
            // dMandantid is formatted into the SQL as a number, so only that client's rows come
            // back, ordered by tporder and then bezeichnung.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0} where mandantid = {1} order by tporder,bezeichnung", TABLENAME, dMandantid)));
            // The loop reads before it advances, so the row current after check becomes the first
            // entry; an empty result gives an empty list.
            if (fdh.check())
            {
                do
                {
                    leistung = get(fdh);
                    leistungen.Add(leistung);
                }
                while (fdh.next());
            }
            return leistungen;
        }

        public Hashtable getLeistungenAsHashtable(int dMandantid)
        {
            Hashtable htLeistungen = new Hashtable();
            LeistungStruct leistung = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0} where mandantid = {1} order by tporder,bezeichnung", TABLENAME, dMandantid)));
            if (fdh.check())
            {
                do
                {
                    leistung = get(fdh);
                    // A repeated Id makes Hashtable.Add throw ArgumentException.
                    htLeistungen.Add(leistung.Id, leistung);
                }
                while (fdh.next());
            }
            return htLeistungen;
        }

        /// <summary>
        /// Maps the current row of fdh without moving it, so the caller must already have a row.
        /// Each cast needs the column to hold a non-null value of exactly that type; for example,
        /// groesse must come back as a double, because a boxed decimal or int fails the cast.
        /// </summary>
        public LeistungStruct get(FormDataHandler fdh)
        {
            LeistungStruct leistung = new LeistungStruct();
            leistung.Id = (int)fdh.get("id");
            leistung.MandantId = (int)fdh.get("mandantid");
            // Column leistungsart feeds property Leistungart.
            leistung.Leistungart = (int)fdh.get("leistungsart");
            leistung.Leistungkategorie = (int)fdh.get("leistungskategorie");
            leistung.Nummer = (string)fdh.get("nummer");
            leistung.Bezeichnung = (string)fdh.get("bezeichnung");
            leistung.GueltigAb = (DateTime)fdh.get("gueltigab");
            leistung.GueltigBis = (DateTime)fdh.get("gueltigbis");
            leistung.MinPers = (int)fdh.get("minpers");
            leistung.MaxPers = (int)fdh.get("maxpers");
            leistung.DavonZusatzbetten = (int)fdh.get("davonzusatzbetten");
            leistung.MinErw = (int)fdh.get("minerw");
            leistung.MaxErw = (int)fdh.get("maxerw");
            leistung.MinKinder = (int)fdh.get("minkinder");
            leistung.MaxKinder = (int)fdh.get("maxkinder");
            leistung.DTVFw = (int)fdh.get("dtvfw");
            leistung.Betten = (int)fdh.get("betten");
            leistung.Wohneinheiten = (int)fdh.get("wohneinheiten");
            leistung.Schlafraeume = (int)fdh.get("schlafraeume");
            // The column is wschlafraeume while the property is WohnSchlafraeume; save writes it
            // back under the same column name.
            leistung.WohnSchlafraeume = (int)fdh.get("wschlafraeume");
            leistung.Groesse = (double)fdh.get("groesse");
            leistung.Lastchange = (DateTime)fdh.get("lastchange");
            leistung.Lastchangeuserid = (int)fdh.get("lastchangeuserid");
            leistung.TPOrder = (String)fdh.get("tporder");
            return leistung;
        }

        public LeistungStruct getLeistung(int id)
        {
            LeistungStruct leistung = null;
            // id is concatenated as an integer; only the first matching row is mapped, and null
            // means no row.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id));
            if (fdh.check())
            {
                leistung = get(fdh);
            }
            return leistung;
        }

        public LeistungStruct getLeistung(int mandantid, String sNummer)
        {
            LeistungStruct leistung = null;
            // Only the first row matching both mandantid and the escaped nummer is used.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where mandantid = " + mandantid + " and nummer = '" + escapeSql(sNummer) + "'"));
            if (fdh.check())
            {
                // This mapping repeats get(fdh) field for field, so any column change must be made
                // here too.
                leistung = new LeistungStruct();
                leistung.Id = (int)fdh.get("id");
                leistung.MandantId = (int)fdh.get("mandantid");
                leistung.Leistungart = (int)fdh.get("leistungsart");
                leistung.Leistungkategorie = (int)fdh.get("leistungskategorie");
                leistung.Nummer = (string)fdh.get("nummer");
                leistung.Bezeichnung = (string)fdh.get("bezeichnung");
                leistung.GueltigAb = (DateTime)fdh.get("gueltigab");
                leistung.GueltigBis = (DateTime)fdh.get("gueltigbis");
                leistung.MinPers = (int)fdh.get("minpers");
                leistung.MaxPers = (int)fdh.get("maxpers");
                leistung.DavonZusatzbetten = (int)fdh.get("davonzusatzbetten");
                leistung.MinErw = (int)fdh.get("minerw");
                leistung.MaxErw = (int)fdh.get("maxerw");
                leistung.MinKinder = (int)fdh.get("minkinder");
                leistung.MaxKinder = (int)fdh.get("maxkinder");
                leistung.DTVFw = (int)fdh.get("dtvfw");
                leistung.Betten = (int)fdh.get("betten");
                leistung.Wohneinheiten = (int)fdh.get("wohneinheiten");
                leistung.Schlafraeume = (int)fdh.get("schlafraeume");
                leistung.WohnSchlafraeume = (int)fdh.get("wschlafraeume");
                leistung.Groesse = (double)fdh.get("groesse");
                leistung.Lastchange = (DateTime)fdh.get("lastchange");
                leistung.Lastchangeuserid = (int)fdh.get("lastchangeuserid");
                leistung.TPOrder = (String)fdh.get("tporder");
            }
            return leistung;
        }

        public bool delete(int leistungid)
        {
            // Deletes the row outright by id; the table name is written literally here instead of
            // taken from TABLENAME, so the two must stay equal.
            return m_db.execute(String.Format("delete from leistungen where id = {0}", leistungid));
        }

        /// <summary>
        /// newdata.Id decides the path: if getLeistung finds that id the row is updated under it,
        /// otherwise a new row is inserted. For example, Id 17 with row 17 present updates row 17,
        /// while Id 0 with no row 0 inserts.
        /// </summary>
        public bool save(LeistungStruct newdata)
        {
            bool save = false;
            dbfield[] fields = null;
            LeistungStruct oldData = getLeistung(newdata.Id);
            if (oldData != null)
            {
                keytype[] kt = Util.getKeyField("id", newdata.Id);
                // Each fields index follows this 23-name array, so the count argument, the array
                // and the setValue indexes must change together.
                fields = Util.getDbFields(23, new String[] { 
                    "mandantid", "leistungsart", "leistungskategorie", 
                    "nummer", "bezeichnung", "gueltigab", "gueltigbis", 
                    "minpers", "maxpers", "davonzusatzbetten", 
                    "minerw", "maxerw", "minkinder", "maxkinder", 
                    "dtvfw", "betten", "wohneinheiten", "schlafraeume","wschlafraeume",
                    "groesse",
                    "lastchange",
                    "lastchangeuserid",
                    "tporder"
                });
                fields[0].setValue(newdata.MandantId);
                fields[1].setValue(newdata.Leistungart);
                fields[2].setValue(newdata.Leistungkategorie);
                fields[3].setValue(newdata.Nummer);
                fields[4].setValue(newdata.Bezeichnung);
                fields[5].setValue(newdata.GueltigAb);
                fields[6].setValue(newdata.GueltigBis);
                fields[7].setValue(newdata.MinPers);
                fields[8].setValue(newdata.MaxPers);
                fields[9].setValue(newdata.DavonZusatzbetten);
                fields[10].setValue(newdata.MinErw);
                fields[11].setValue(newdata.MaxErw);
                fields[12].setValue(newdata.MinKinder);
                fields[13].setValue(newdata.MaxKinder);
                fields[14].setValue(newdata.DTVFw);
                fields[15].setValue(newdata.Betten);
                fields[16].setValue(newdata.Wohneinheiten);
                fields[17].setValue(newdata.Schlafraeume);
                fields[18].setValue(newdata.WohnSchlafraeume);
                fields[19].setValue(newdata.Groesse);
                // Lastchange and Lastchangeuserid are written exactly as the caller set them;
                // nothing here stamps the current time or user.
                fields[20].setValue(newdata.Lastchange);
                fields[21].setValue(newdata.Lastchangeuserid);
                fields[22].setValue(newdata.TPOrder);
                save = m_db.update(TABLENAME, fields, kt);
            }
            else
            {
                // The insert list leaves out id, so newdata.Id is not written, and it is not
                // refreshed after the insert.
                fields = Util.getDbFields(23, new String[] { 
                    "mandantid", "leistungsart", "leistungskategorie", 
                    "nummer", "bezeichnung", "gueltigab", "gueltigbis", 
                    "minpers", "maxpers", "davonzusatzbetten", 
                    "minerw", "maxerw", "minkinder", "maxkinder", 
                    "dtvfw", "betten", "wohneinheiten", "schlafraeume","wschlafraeume",
                    "groesse",
                    "lastchange",
                    "lastchangeuserid",
                    "tporder"
                });
                fields[0].setValue(newdata.MandantId);
                fields[1].setValue(newdata.Leistungart);
                fields[2].setValue(newdata.Leistungkategorie);
                fields[3].setValue(newdata.Nummer);
                fields[4].setValue(newdata.Bezeichnung);
                fields[5].setValue(newdata.GueltigAb);
                fields[6].setValue(newdata.GueltigBis);
                fields[7].setValue(newdata.MinPers);
                fields[8].setValue(newdata.MaxPers);
                fields[9].setValue(newdata.DavonZusatzbetten);
                fields[10].setValue(newdata.MinErw);
                fields[11].setValue(newdata.MaxErw);
                fields[12].setValue(newdata.MinKinder);
                fields[13].setValue(newdata.MaxKinder);
                fields[14].setValue(newdata.DTVFw);
                fields[15].setValue(newdata.Betten);
                fields[16].setValue(newdata.Wohneinheiten);
                fields[17].setValue(newdata.Schlafraeume);
                fields[18].setValue(newdata.WohnSchlafraeume);
                fields[19].setValue(newdata.Groesse);
                fields[20].setValue(newdata.Lastchange);
                fields[21].setValue(newdata.Lastchangeuserid);
                fields[22].setValue(newdata.TPOrder);
                save = m_db.save(TABLENAME, fields);
            }
            return save;
        }

        public String getLastError()
        {
            // Reads the last error from this bean's own database object.
            return m_db.getLastError();
        }

    }
}
