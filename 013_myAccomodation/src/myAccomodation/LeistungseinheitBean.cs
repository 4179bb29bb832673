/*
 * Reads and writes the leistungseinheit table as LeistungseinheitStruct objects, and every reader
 * passes its rows through getFDH. Readers that filter on status return only rows with
 * Constants.STATUS_GUELTIG, and the client-wide readers reach mandantid by joining to leistungen.
 * delete only sets the status to Constants.STATUS_GELOESCHT. getEinheit(int) still finds such
 * rows, so save updates them instead of inserting again. After a successful insert, save copies
 * the new key into newdata.Id. The zaehlernr helpers return plain strings, with an empty string
 * for no match.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace myAccomodation
{
    public class LeistungseinheitBean
    {
        private database m_db;
        private String TABLENAME="leistungseinheit";

        public LeistungseinheitBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~LeistungseinheitBean() {
            if (m_db != null) {
                m_db.Close();
            }
        }

        /// <summary>
        /// Doubles single quotes only; % and _ in the input keep their LIKE meaning in the prefix
        /// search.
        /// </summary>
        private static String escapeSql(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Maps the current row without advancing it. The casts need non-null values of exactly the
        /// cast type, except for dcoat, where a null becomes Util.getMinDate().
        /// </summary>
        private LeistungseinheitStruct getFDH(FormDataHandler fdh)
        {
            LeistungseinheitStruct leistungseinheit = new LeistungseinheitStruct();
            leistungseinheit.Id = (int)fdh.get("id");
            leistungseinheit.LeistungId = (int)fdh.get("leistungid");
            leistungseinheit.Nummer = (string)fdh.get("nummer");
            leistungseinheit.Bezeichnung = (string)fdh.get("bezeichnung");
            leistungseinheit.Beschreibung = (string)fdh.get("beschreibung");
            leistungseinheit.Etage = (string)fdh.get("etage");
            leistungseinheit.Lastchange = (DateTime)fdh.get("lastchange");
            leistungseinheit.LastchangeUserid = (int)fdh.get("lastchangeuserid");
            leistungseinheit.Status = (int)fdh.get("status");
            leistungseinheit.ZaehlerNr = (string)fdh.get("zaehlernr");
            leistungseinheit.XCoord = (int)fdh.get("xcoord");
            leistungseinheit.YCoord = (int)fdh.get("ycoord");
            leistungseinheit.Laenge = (Double)fdh.get("laenge");
            leistungseinheit.Breite = (Double)fdh.get("breite");
            leistungseinheit.TPOrder = (String)fdh.get("tporder");
            leistungseinheit.DCOStatus = (String)fdh.get("dcostatus");
            // get is called twice, once for the null test and once for the value.
            leistungseinheit.DCOAt = (fdh.get("dcoat") != null ? (DateTime)fdh.get("dcoat") : Util.getMinDate());
            return leistungseinheit;
        }

        public List<LeistungseinheitStruct> getEinheiten(int dLeistungid)
        {
            List<LeistungseinheitStruct> leistungseinheiten = new List<LeistungseinheitStruct>();
            // Returns only STATUS_GUELTIG rows for that leistungid, in whatever order the database
            // returns them.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0} where status={2} and leistungid = {1}", TABLENAME, dLeistungid, Constants.STATUS_GUELTIG)));
            if (fdh.check())
            {
                do
                {
                    leistungseinheiten.Add(getFDH(fdh));
                }
                while (fdh.next());
            }
            return leistungseinheiten;
        }

        public List<LeistungseinheitStruct> getEinheiten(string sZiNr)
        {
            List<LeistungseinheitStruct> leistungseinheiten = new List<LeistungseinheitStruct>();
            // Prefix match: sZiNr "1" finds nummer 1, 10 and 1A. A null or empty sZiNr formats as
            // '%', which matches every valid row whose nummer is not null.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0} where status={2} and nummer like '{1}%'", TABLENAME, escapeSql(sZiNr),Constants.STATUS_GUELTIG)));
            if (fdh.check())
            {
                do
                {
                    leistungseinheiten.Add(getFDH(fdh));
                }
                while (fdh.next());
            }
            return leistungseinheiten;
        }

        public List<LeistungseinheitStruct> getAllEinheiten(int dMandantId)
        {
            List<LeistungseinheitStruct> leistungseinheiten = new List<LeistungseinheitStruct>();
            // The join keeps only units whose leistung belongs to dMandantId, and the result is
            // sorted by nummer.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select le.* from {0} le inner join leistungen l on l.id = le.leistungid where le.status={2} and l.mandantid = {1} order by nummer", TABLENAME, dMandantId,Constants.STATUS_GUELTIG)));
            if (fdh.check())
            {
                do
                {
                    leistungseinheiten.Add(getFDH(fdh));
                }
                while (fdh.next());
            }
            return leistungseinheiten;
        }

        public Hashtable getAllEinheitenAsHashtable(int dMandantId)
        {
            Hashtable htLeistungseinheiten = new Hashtable();
            LeistungseinheitStruct einheit = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select le.* from {0} le inner join leistungen l on l.id = le.leistungid where le.status={2} and l.mandantid = {1} order by nummer", TABLENAME, dMandantId,Constants.STATUS_GUELTIG)));
            if (fdh.check())
            {
                do
                {
                    einheit = getFDH(fdh);
                    // Keyed by unit Id; a repeated Id would make Add throw ArgumentException.
                    htLeistungseinheiten.Add(einheit.Id,einheit);
                }
                while (fdh.next());
            }
            return htLeistungseinheiten;
        }

        public Hashtable getNummern(int dMandantId)
        {
            Hashtable htLeistungseinheiten = new Hashtable();
            // Selects only id and nummer and maps each valid unit's id to its nummer; a null
            // nummer is stored as a null value.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select le.id,le.nummer from {0} le inner join leistungen l on l.id = le.leistungid where le.status={2} and l.mandantid = {1}", TABLENAME, dMandantId,Constants.STATUS_GUELTIG)));
            if (fdh.check())
            {
                do
                {
                    htLeistungseinheiten.Add((int)fdh.get("id"),(String)fdh.get("nummer"));
                }
                while (fdh.next());
            }
            return htLeistungseinheiten;
        }
        
        /// <summary>
        /// There is no status filter, so soft-deleted units are returned too; save relies on this
        /// lookup to choose between update and insert.
        /// </summary>
        public LeistungseinheitStruct getEinheit(int id)
        {
            LeistungseinheitStruct leistungseinheit = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id));
            if (fdh.check())
            {
                leistungseinheit = getFDH(fdh);
            }
            return leistungseinheit;
        }

        public LeistungseinheitStruct getEinheit(int leistungid,String sNummer)
        {
            LeistungseinheitStruct leistungseinheit = null;
            // Filters on status, leistungid and the exact nummer; only the first match is mapped.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where status=" + Constants.STATUS_GUELTIG + " and leistungid = " + leistungid + " and nummer = '" + escapeSql(sNummer)+"'"));
            if (fdh.check())
            {
                leistungseinheit = getFDH(fdh);
            }
            return leistungseinheit;
        }

        public LeistungseinheitStruct getEinheit(String sNummer)
        {
            LeistungseinheitStruct leistungseinheit = null;
            // Same as the overload above without leistungid, so when several leistungen use the
            // same nummer, the first row returned wins.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where status=" + Constants.STATUS_GUELTIG + " and nummer = '" + escapeSql(sNummer) + "'"));
            if (fdh.check())
            {
                leistungseinheit = getFDH(fdh);
            }
            return leistungseinheit;
        }

        public String existsZaehlerNr(String sZaehlerNr)
        {
           String sRetVal="";
            // Returns the nummer from the first element that aSelectSQL yields for this zaehlernr,
            // whatever that unit's status. It returns an empty string when nothing is found or the
            // value is null.
            dbfield[] dbz = m_db.aSelectSQL(String.Format("select nummer from {0} where zaehlernr = '{1}'", TABLENAME, escapeSql(sZaehlerNr)));
            if ((dbz != null) && (dbz.Length > 0))
            {
                sRetVal = dbz[0].getValue() != null ? (String)dbz[0].getValue() : "";
            }
            return sRetVal;
        }

        public String getZaehlerNr(int leistungseinheitid)
        {
            String sRetVal = "";
            // Reads zaehlernr by id regardless of status; the result is an empty string for no row
            // or a null value.
            dbfield[] dbz = m_db.aSelectSQL(String.Format("select zaehlernr from {0} where id = {1}", TABLENAME, leistungseinheitid));
            if ((dbz != null) && (dbz.Length > 0))
            {
                sRetVal = dbz[0].getValue() != null ? (String)dbz[0].getValue() : "";
            }
            return sRetVal;
        }

        public bool delete(int leistungseinheitid)
        {
            // Soft delete: the row stays and gets STATUS_GELOESCHT, so readers that filter on
            // STATUS_GUELTIG stop seeing it. The table name is literal here and must match
            // TABLENAME.
            return m_db.execute(String.Format("update leistungseinheit set status={1} where id = {0}", leistungseinheitid, Constants.STATUS_GELOESCHT));
        }

        /// <summary>
        /// newdata.Id selects update or insert through getEinheit(int), which ignores status.
        /// Status is not among the written columns, so an update keeps the stored status, and
        /// delete is the only method here that changes it.
        /// </summary>
        public bool save(LeistungseinheitStruct newdata)
        {
            bool save = false;
            dbfield[] fields = null;
            LeistungseinheitStruct oldData = getEinheit(newdata.Id);
            if (oldData != null)
            {
                keytype[] kt = Util.getKeyField("id", newdata.Id);
                // Fifteen names matched to setValue indexes 0 to 14, so the count, the array and
                // the indexes must change together.
                fields = Util.getDbFields(15, new String[] {
                    "leistungid","nummer", "bezeichnung", "beschreibung", "etage", "lastchange", "lastchangeuserid","zaehlernr","xcoord","ycoord","laenge","breite", "tporder","DCOstatus","DCOat"
                });
                fields[0].setValue(newdata.LeistungId);
                fields[1].setValue(newdata.Nummer);
                fields[2].setValue(newdata.Bezeichnung);
                fields[3].setValue(newdata.Beschreibung);
                fields[4].setValue(newdata.Etage);
                fields[5].setValue(newdata.Lastchange);
                fields[6].setValue(newdata.LastchangeUserid);
                fields[7].setValue(newdata.ZaehlerNr);
                fields[8].setValue(newdata.XCoord);
                fields[9].setValue(newdata.YCoord);
                fields[10].setValue(newdata.Laenge);
                fields[11].setValue(newdata.Breite);
                fields[12].setValue(newdata.TPOrder);
                fields[13].setValue(newdata.DCOStatus);
                fields[14].setValue(newdata.DCOAt);
                save = m_db.update(TABLENAME, fields, kt);
            }
            else
            {
                fields = Util.getDbFields(15, new String[] {
                    "leistungid","nummer", "bezeichnung", "beschreibung", "etage", "lastchange", "lastchangeuserid","zaehlernr","xcoord","ycoord","laenge","breite", "tporder","DCOstatus","DCOat"
                });
                fields[0].setValue(newdata.LeistungId);
                fields[1].setValue(newdata.Nummer);
                fields[2].setValue(newdata.Bezeichnung);
                fields[3].setValue(newdata.Beschreibung);
                fields[4].setValue(newdata.Etage);
                fields[5].setValue(newdata.Lastchange);
                fields[6].setValue(newdata.LastchangeUserid);
                fields[7].setValue(newdata.ZaehlerNr);
                fields[8].setValue(newdata.XCoord);
                fields[9].setValue(newdata.YCoord);
                fields[10].setValue(newdata.Laenge);
                fields[11].setValue(newdata.Breite);
                fields[12].setValue(newdata.TPOrder);
                fields[13].setValue(newdata.DCOStatus);
                fields[14].setValue(newdata.DCOAt);
                save = m_db.save(TABLENAME, fields);
                // Only on success is newdata.Id replaced with the key from getLastInsertedid, so a
                // failed insert leaves the caller's Id unchanged, e.g. 0.
                if (save)
                {
                    newdata.Id = m_db.getLastInsertedid();
                }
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
