/*
 * Reads and writes invoice header rows of the rechkopf table through a private database
 * connection, and builds a RechkopfStruct from each row it reads. Query methods build SQL strings
 * by concatenation and formatting and filter on mandant, guest, number, year, dates, status and
 * payment via kassbuchid. Several of them merge joins over rechpos and the booking tables and drop
 * duplicates by header Id. save with an id and delete first copy the current row into the history
 * table through historize; if that copy fails, HistorizeFailed is set and the row is left
 * unchanged. save writes all 50 columns, stamps linked positions and booking details with the
 * header Id, and when it inserts a later Ausfertigung it cancels the earlier ones through storno.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;

namespace myAccomodation
{
    public class RechkopfBean
    {
        /// <summary>
        /// The bean's own connection, opened in the constructor and closed in the finalizer. Every
        /// query and save in this class runs through it, and it is also handed to the nested beans
        /// created here.
        /// </summary>
        private database m_db;
        /// <summary>
        /// Set to true by delete and by save when the history copy cannot be written. Nothing in
        /// this class sets it back to false, so a caller that reuses the bean has to reset it
        /// through the property.
        /// </summary>
        private Boolean bHistorizeFailed = false;
        /// <summary>
        /// Spliced into every SQL string below. The join queries alias it as rk and name rechpos
        /// and the booking tables directly.
        /// </summary>
        private string TABLENAME = "rechkopf";

        //----------------------------------------------------------------------
        public RechkopfBean(database db)
        {
            // Only the connection string is taken from db, so this bean opens its own connection
            // object rather than sharing the caller's.
            m_db = new database(db.getConnectionString());
        }

        ~RechkopfBean()
        {
            // The connection is closed only when the garbage collector finalizes the bean, not at
            // any defined point in the caller's code.
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        //----------------------------------------------------------------------
        public bool HistorizeFailed
        {
            get { return bHistorizeFailed; }
            set { bHistorizeFailed = value; }
        }

        //----------------------------------------------------------------------
        private static string escapeSql(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
            // becomes a''b. Null passes through unchanged. Only the name, address and search-text
            // inputs are run through it.
            return value == null ? value : value.Replace("'", "''");
        }

        public bool checkGastExists(int gastid)
        {
            Boolean bRetval = false;

            // Counts the guest's header rows whose status is anything other than the deleted
            // status.
            dbfield[] rows = m_db.aSelectSQL("select count(*) as cnt from " + TABLENAME + " where status <> " + Constants.STATUS_GELOESCHT.ToString() + " and gastid = " + gastid.ToString());
            // A null or empty result counts as false. The count is cast straight to int, so the
            // value must come back as an int.
            if ((rows != null) && (rows.Length > 0) && ((int)rows[0].getValue() > 0))
            {
                bRetval = true;
            }

            return bRetval;
        }

        public RechkopfStruct getRechkopf(int id)
        {
            RechkopfStruct rechkopf = null;
            // No status filter is applied, so cancelled and deleted headers are returned too. The
            // result is null when no row has the id.
            FormDataHandler dtr = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));

            if (dtr.check())
            {
                rechkopf = new RechkopfStruct(dtr);
            }

            return rechkopf;
        }


        //----------------------------------------------------------------------
        public int getCntRechnungenInJahr(int jahr)
        {
            int retval = -1;

            // Counts every header of the year across all mandants and statuses.
            string sql = string.Format("select count(*) as cnt from {0} where rechjahr={1}", TABLENAME, jahr);
            dbfield[] rows = m_db.aSelectSQL(sql);
            // A result of -1 means the query produced no row, which is distinct from a real count
            // of 0.
            if ((rows != null) && (rows.Length > 0))
            {
                retval = (int)rows[0].getValue();
            }

            return retval;
        }

        //----------------------------------------------------------------------
        public bool isBezahlt(int id)
        {
            bool retval = false;
            RechkopfStruct rkstruct = getRechkopf(id);
            // A header counts as paid once a KassbuchId above 0 is set. A header that does not
            // exist gives false, the same as an unpaid one.
            if ((rkstruct != null) && (rkstruct.KassbuchId > 0))
            {
                retval = true;
            }
            return retval;
        }

        //----------------------------------------------------------------------
        public List<RechkopfStruct> getRechkoepfe(int mandantid, int rechnr, int rechjahr, string gastname)
        {
            // The shortest overload: every status, no date filter and no amount filter.
            // Util.getMinDate() is the no-date marker that the full overload compares against.
            return getRechkoepfe(mandantid, rechnr, rechjahr, gastname, false, Util.getMinDate());
        }

        //----------------------------------------------------------------------
        public List<RechkopfStruct> getRechkoepfe(int mandantid, int rechnr, int rechjahr, string gastname, DateTime dtBelegDatum)
        {
            return getRechkoepfe(mandantid, rechnr, rechjahr, gastname, false, dtBelegDatum);
        }

        public List<RechkopfStruct> getRechkoepfe(int mandantid, int rechnr, int rechjahr, string gastname, DateTime dtBelegDatum, string sReBetrag)
        {
            // Same as the full overload with bUnbezahlte false, so every status is included.
            return getRechkoepfe(mandantid, rechnr, rechjahr, gastname, false, dtBelegDatum, sReBetrag);
        }

        //----------------------------------------------------------------------
        public List<RechkopfStruct> getRechkoepfe(int mandantid, int rechnr, int rechjahr, string gastname, bool bUnbezahlte, DateTime dtBelegDatum)
        {
            // An empty sReBetrag switches the amount filter off.
            return getRechkoepfe(mandantid, rechnr, rechjahr, gastname, bUnbezahlte, dtBelegDatum, "");
        }


        public List<RechkopfStruct> getRechkoepfe(int mandantid, int rechnr, int rechjahr, string gastname, bool bUnbezahlte, DateTime dtBelegDatum, string sReBetrag)
        {
            List<RechkopfStruct> rechkopfList = new List<RechkopfStruct>();
            RechkopfStruct rechkopf = null;

            // Each fragment ends in ' and ', which relies on the if/else chain below always
            // appending one more condition to close the clause.
            string sql = "select * from " + TABLENAME + " where ";

            sql += string.Format("mandantid={0} and ", mandantid);

            Boolean bNeedAnd = false;

            if (bUnbezahlte)
            {
                // Unpaid means status valid or settled here. Any other status, such as cancelled,
                // drops out.
                sql += string.Format("(status = {0} or status = {1}) and ", Constants.STATUS_GUELTIG, Constants.STATUS_VERRECHNET);
                bNeedAnd = true;
            }

            // At most one of these branches applies, in this order: number and year, number alone,
            // year alone, document date, then name search. For example, rechnr 57 with rechjahr 0
            // filters on the number only and ignores both dtBelegDatum and gastname.
            if (rechnr > 0 && rechjahr > 0)
            {
                sql += "(rechnr = " + rechnr.ToString() + ") and (rechjahr = " + rechjahr.ToString() + ")";
                bNeedAnd = true;
            }
            else if (rechnr > 0)
            {
                sql += "(rechnr = " + rechnr.ToString() + ")";
                bNeedAnd = true;
            }
            else if (rechjahr > 0)
            {
                sql += "(rechjahr = " + rechjahr.ToString() + ")";
                bNeedAnd = true;
            }
            else if (dtBelegDatum.CompareTo(Util.getMinDate()) != 0)
            {
                sql += "(belegdatum = '" + dtBelegDatum.ToShortDateString() + "')";
                bNeedAnd = true;
            }
            else
            {
                string sGastname = escapeSql(gastname);
                // This fallback runs when no number, year or date is given. An empty gastname
                // yields like '%%', which matches any non-null value, so the call then returns
                // every header of the mandant that has at least one non-null name field, subject
                // to the status filter.
                sql += "(firma like '%" + sGastname + "%' or nachname like '%" + sGastname + "%' or vorname like '%" + sGastname + "%')";
                bNeedAnd = true;
            }

            // sReBetrag is dereferenced here, so it must be a string; only a non-empty one adds
            // the amount filter.
            if (sReBetrag.Length > 0)
            {
                double dRechnungsbetrag = 0.00;
                // Text that cannot be parsed raises FormatException, which is swallowed. The query
                // then runs without the amount filter instead of failing.
                try
                {
                    // Parsed with the current culture, then written with two decimals and any
                    // comma swapped for a dot so SQL reads it as a number. Under a comma culture,
                    // '12,5' parses to 12.5, formats as '12,50' and ends up in the query as 12.50.
                    dRechnungsbetrag = Double.Parse(sReBetrag);
                    // Every branch of the chain above sets bNeedAnd, so the amount condition is
                    // always joined with ' and '.
                    if (bNeedAnd)
                    {
                        sql += " and ";
                    }
                    sql += string.Format("(bruttobetrag = {0:0.00})", dRechnungsbetrag).Replace(",",".");
                }
                catch (FormatException)
                {
                }
            }

            FormDataHandler dtr = new FormDataHandler(m_db.dtrSelectSQL(sql));

            // check() gates the first row. The do/while then builds one struct per row and
            // advances with next() until no row is left. The list methods below read their results
            // the same way.
            if (dtr.check())
            {
                do
                {
                    rechkopf = new RechkopfStruct(dtr);
                    rechkopfList.Add(rechkopf);
                }
                while (dtr.next());
            }

            return rechkopfList;
        }

        //----------------------------------------------------------------------
        public List<RechkopfStruct> getRechkoepfe()
        {
            List<RechkopfStruct> rechkopfList = new List<RechkopfStruct>();
            RechkopfStruct rechkopf = null;

            string sql = "select * from " + TABLENAME + " where ";

            // This query spans all mandants; its only filter is status valid or settled.
            sql += string.Format("(status = {0} or status = {1})", Constants.STATUS_GUELTIG, Constants.STATUS_VERRECHNET);

            FormDataHandler dtr = new FormDataHandler(m_db.dtrSelectSQL(sql));

            if (dtr.check())
            {
                do
                {
                    rechkopf = new RechkopfStruct(dtr);
                    rechkopfList.Add(rechkopf);
                }
                while (dtr.next());
            }

            return rechkopfList;
        }

        //----------------------------------------------------------------------
        public List<RechkopfStruct> getRechkoepfeOnLastchange(int mandantid, DateTime von, DateTime bis)
        {
            List<RechkopfStruct> rechkopfList = new List<RechkopfStruct>();
            RechkopfStruct rechkopf = null;

            string sql = "select * from " + TABLENAME + " where mandantid=";

            // Each bound combines the culture-specific short date string with the long time
            // string, and SQL between includes both ends.
            sql += string.Format("{0} and lastchange between '{1} {2}' and '{3} {4}'", mandantid, von.ToShortDateString(), von.ToLongTimeString(), bis.ToShortDateString(), bis.ToLongTimeString());

            FormDataHandler dtr = new FormDataHandler(m_db.dtrSelectSQL(sql));

            if (dtr.check())
            {
                do
                {
                    rechkopf = new RechkopfStruct(dtr);
                    rechkopfList.Add(rechkopf);
                }
                while (dtr.next());
            }

            return rechkopfList;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Liefert die Rechnungen, die im angegebenen Zeitraum (andhand des Belegdatums) erstellt wurden und noch
        /// nicht an Datev gemeldet worden sind. 
        /// </summary>
        /// <param name="mandantid">Der zugehörige Mandant</param>
        /// <param name="von">Belegdatum von</param>
        /// <param name="bis">Belegdatum bis</param>
        public List<RechkopfStruct> getRechkoepfeOnBelegDatumAndNoDatev(int mandantid, DateTime von, DateTime bis)
        {
            List<RechkopfStruct> rechkopfList = new List<RechkopfStruct>();
            RechkopfStruct rechkopf = null;

            string sql = "select * from " + TABLENAME + " where mandantid=";

            // A header whose storniert equals the min-date marker counts as not cancelled and is
            // listed while datevUebergabe is 0. A cancelled header is listed while
            // datevStornoUebergabe is 0, so after cancellation an already exported invoice is
            // listed again, this time for the cancellation. Only the date part of von and bis is
            // used.
            sql += string.Format("{0} and (belegdatum between '{1}' and '{2}') and ((storniert='{3}' and datevUebergabe=0) or (storniert<>'{3}' and datevStornoUebergabe=0))", mandantid, von.ToShortDateString(), bis.ToShortDateString(), Util.getMinDate().ToShortDateString());

            FormDataHandler dtr = new FormDataHandler(m_db.dtrSelectSQL(sql));

            if (dtr.check())
            {
                do
                {
                    rechkopf = new RechkopfStruct(dtr);
                    rechkopfList.Add(rechkopf);
                }
                while (dtr.next());
            }

            return rechkopfList;
        }

        //----------------------------------------------------------------------
        public DateTime getRechkopfMaxLastchange(int mandantid, DateTime von, DateTime bis)
        {
            // Two sentinels are possible. DateTime.MinValue is returned when the query yields no
            // row, and Util.getMinDate() when max is NULL because no header falls in the range.
            DateTime retval = DateTime.MinValue;
            
            string sql = "select max(lastchange) as maxlc from " + TABLENAME + " where mandantid=";

            sql += string.Format("{0} and lastchange between '{1} {2}' and '{3} {4}'", mandantid, von.ToShortDateString(), von.ToLongTimeString(), bis.ToShortDateString(), bis.ToLongTimeString());

            FormDataHandler dtr = new FormDataHandler(m_db.dtrSelectSQL(sql));

            if (dtr.check())
            {
                do
                {
                    // The aggregate returns a single row, so the loop body runs once.
                    retval = (dtr.get("maxlc") != null && !dtr.get("maxlc").Equals(DBNull.Value)) ? (DateTime)dtr.get("maxlc") : Util.getMinDate();
                }
                while (dtr.next());
            }

            return retval;
        }

        //----------------------------------------------------------------------
        public DateTime getRechkopfMinLastchange(int mandantid, DateTime von, DateTime bis)
        {
            // Mirrors the maximum lookup, with the same two sentinels: DateTime.MinValue for no
            // row and Util.getMinDate() for a NULL minimum.
            DateTime retval = DateTime.MinValue;

            string sql = "select min(lastchange) as minlc from " + TABLENAME + " where mandantid=";

            sql += string.Format("{0} and lastchange between '{1} {2}' and '{3} {4}'", mandantid, von.ToShortDateString(), von.ToLongTimeString(), bis.ToShortDateString(), bis.ToLongTimeString());

            FormDataHandler dtr = new FormDataHandler(m_db.dtrSelectSQL(sql));

            if (dtr.check())
            {
                do
                {
                    retval = (dtr.get("minlc") != null && !dtr.get("minlc").Equals(DBNull.Value)) ? (DateTime)dtr.get("minlc") : Util.getMinDate();
                }
                while (dtr.next());
            }

            return retval;
        }

        //----------------------------------------------------------------------
        public RechkopfStruct getRechkopf(int rechnr, int rechjahr)
        {
            RechkopfStruct rechkopf = null;

            // No mandant or status filter is applied. Sorting by ausfertigung descending makes the
            // first row, which is the only one read, the highest issue; for example, issues 1, 2
            // and 3 yield 3.
            string sql = string.Format("select * from {0} where rechnr = {1} and rechjahr={2} order by ausfertigung desc", TABLENAME, rechnr, rechjahr);
            FormDataHandler dtr = new FormDataHandler(m_db.dtrSelectSQL(sql));

            if (dtr.check())
            {
                rechkopf = new RechkopfStruct(dtr);
            }

            return rechkopf;
        }

        //----------------------------------------------------------------------
        public RechkopfStruct getRechkopf(int rechnr, int ausfertigung, int rechjahr)
        {
            RechkopfStruct rechkopf = null;

            // The placeholders are not in argument order: {2} is rechjahr and {3} is ausfertigung.
            // Each still lands in its matching where condition.
            string sql = string.Format("select * from {0} where rechnr = {1} and ausfertigung={3} and rechjahr={2}", TABLENAME, rechnr, rechjahr, ausfertigung);
            FormDataHandler dtr = new FormDataHandler(m_db.dtrSelectSQL(sql));

            if (dtr.check())
            {
                rechkopf = new RechkopfStruct(dtr);
            }

            return rechkopf;
        }

        //----------------------------------------------------------------------
        public List<RechkopfStruct> getRechkoepfe(int gastid, bool bUnbezahlte)
        {
            List<RechkopfStruct> rechkopfList = new List<RechkopfStruct>();
            RechkopfStruct rechkopf = null;

            // Without bUnbezahlte every status is returned, including cancelled headers.
            string sql = string.Format("select * from " + TABLENAME + " where gastid = {0}", gastid);

            if (bUnbezahlte)
            {
                sql += string.Format(" and (status = {0} or status = {1})", Constants.STATUS_GUELTIG, Constants.STATUS_VERRECHNET);
            }

            FormDataHandler dtr = new FormDataHandler(m_db.dtrSelectSQL(sql));
            if (dtr.check())
            {
                do
                {
                    rechkopf = new RechkopfStruct(dtr);
                    rechkopfList.Add(rechkopf);
                }
                while (dtr.next());
            }
            
            return rechkopfList;
        }

        //----------------------------------------------------------------------
        public List<RechkopfStruct> getRechkoepfe(string firma, string nachname, string vorname, string strasse, string plz, string ort, bool bUnbezahlte)
        {
            List<RechkopfStruct> rechkopfList = new List<RechkopfStruct>();
            RechkopfStruct rechkopf = null;

            string sql = "select * from " + TABLENAME + " where ";

            if (bUnbezahlte)
            {
                sql += string.Format("(status = {0} or status = {1}) and ", Constants.STATUS_GUELTIG, Constants.STATUS_VERRECHNET);
            }

            // Names use like without added wildcards, so they match whole values unless the caller
            // puts % or _ into them. Street, postcode and town must match exactly. A null argument
            // comes out of escapeSql as null, and string concatenation turns it into an empty
            // literal.
            sql += "(firma like '" + escapeSql(firma) + "' and nachname like '" + escapeSql(nachname) + "' and vorname like '" + escapeSql(vorname) + "' and strasse = '" + escapeSql(strasse) + "' and plz = '" + escapeSql(plz) + "' and ort = '" + escapeSql(ort) + "')";

            FormDataHandler dtr = new FormDataHandler(m_db.dtrSelectSQL(sql));

            if (dtr.check())
            {
                do
                {
                    rechkopf = new RechkopfStruct(dtr);
                    rechkopfList.Add(rechkopf);
                }
                while (dtr.next());
            }

            return rechkopfList;
        }

        //----------------------------------------------------------------------
        public List<RechkopfStruct> getRechkoepfeFromKassbuchid(int dKassbuchid)
        {
            // The Hashtable is keyed by header Id and merges the three result sets. A header with
            // several matching positions comes back once per position, and only the first struct
            // seen for each Id is kept.
            Hashtable hashRechkopfe = new Hashtable();

            RechkopfStruct rechkopf = null;

            List<RechkopfStruct> rechkopfList = new List<RechkopfStruct>();

            // First source: positions that refer to price-detail rows of booking positions, for
            // headers booked on the given cash-book entry. Each joined row must carry the status
            // value shown.
            string sql = string.Format("select rk.* from {1} as rk inner join rechpos as rp on rk.id = rp.rechkopfid inner join buchungpos_preisdetails as p on p.id = rp.referenzid inner join buchungpos as bp on p.buchposid = bp.id where rk.kassbuchid = {0} and (p.status=2) and (rp.status=0) and (bp.status=0) and (rk.status=0) and (rp.referenz = 'buchungpos_preisdetails.id')", dKassbuchid, TABLENAME);

            FormDataHandler dtr = new FormDataHandler(m_db.dtrSelectSQL(sql));
            if (dtr.check())
            {
                do
                {
                    rechkopf = new RechkopfStruct(dtr);
                    if (!hashRechkopfe.ContainsKey(rechkopf.Id))
                    {
                        hashRechkopfe.Add(rechkopf.Id, rechkopf);
                    }
                }
                while (dtr.next());
            }

            // Second source: positions that refer to additional-service rows. These rows are
            // joined to booking positions through the shared booking id rather than through a
            // position id.
            sql = string.Format("select rk.* from {1} as rk inner join rechpos as rp on rk.id = rp.rechkopfid inner join buchungpos_zusatzleistungen as p on p.id = rp.referenzid inner join buchungpos as bp on p.buchungid = bp.buchungid where rk.kassbuchid = {0} and (p.status=2) and (rp.status=0) and (bp.status=0) and (rk.status=0) and (rp.referenz = 'buchungpos_zusatzleistungen.id')", dKassbuchid, TABLENAME);
            dtr = new FormDataHandler(m_db.dtrSelectSQL(sql));
            if (dtr.check())
            {
                do
                {
                    rechkopf = new RechkopfStruct(dtr);
                    if (!hashRechkopfe.ContainsKey(rechkopf.Id))
                    {
                        hashRechkopfe.Add(rechkopf.Id, rechkopf);
                    }
                }
                while (dtr.next());
            }

            // Third source: positions whose reference is zusatzleistungen.id. Only the position
            // and header statuses are checked, with no join to the booking tables.
            sql = string.Format("select rk.* from {1} as rk inner join rechpos as rp on rk.id = rp.rechkopfid where rk.kassbuchid = {0} and (rp.status=0) and (rk.status=0) and (rp.referenz = 'zusatzleistungen.id')", dKassbuchid, TABLENAME);
            dtr = new FormDataHandler(m_db.dtrSelectSQL(sql));
            if (dtr.check())
            {
                do
                {
                    rechkopf = new RechkopfStruct(dtr);
                    if (!hashRechkopfe.ContainsKey(rechkopf.Id))
                    {
                        hashRechkopfe.Add(rechkopf.Id, rechkopf);
                    }
                }
                while (dtr.next());
            }

            // Hashtable enumeration order is unspecified, so the returned list has no defined
            // order.
            foreach (DictionaryEntry eRechkopf in hashRechkopfe)
            {
                rechkopfList.Add((RechkopfStruct)eRechkopf.Value);
            }

            return rechkopfList;
        }

        //----------------------------------------------------------------------
        public List<RechkopfStruct> getRechkoepfe(int dLeistungseinheitid)
        {
            Hashtable hashRechkopfe = new Hashtable();

            RechkopfStruct rechkopf = null;

            List<RechkopfStruct> rechkopfList = new List<RechkopfStruct>();

            // Same merge by header Id as the cash-book lookup, but filtered on the service unit of
            // the booking position. There is no cash-book filter and no third source.
            string sql = string.Format("select rk.* from {1} as rk inner join rechpos as rp on rk.id = rp.rechkopfid inner join buchungpos_preisdetails as p on p.id = rp.referenzid inner join buchungpos as bp on p.buchposid = bp.id where (p.status=2) and (rp.status=0) and (bp.status=0) and (rk.status=0) and (rp.referenz = 'buchungpos_preisdetails.id') and (bp.leistungseinheitid={0})", dLeistungseinheitid, TABLENAME);

            FormDataHandler dtr = new FormDataHandler(m_db.dtrSelectSQL(sql));
            if (dtr.check())
            {
                do
                {
                    rechkopf = new RechkopfStruct(dtr);
                    if (!hashRechkopfe.ContainsKey(rechkopf.Id))
                    {
                        hashRechkopfe.Add(rechkopf.Id, rechkopf);
                    }
                }
                while (dtr.next());
            }

            sql = string.Format("select rk.* from {1} as rk inner join rechpos as rp on rk.id = rp.rechkopfid inner join buchungpos_zusatzleistungen as p on p.id = rp.referenzid inner join buchungpos as bp on p.buchungid = bp.buchungid where (p.status=2) and (rp.status=0) and (bp.status=0) and (rk.status=0) and (rp.referenz = 'buchungpos_zusatzleistungen.id') and (bp.leistungseinheitid={0})", dLeistungseinheitid, TABLENAME);
            dtr = new FormDataHandler(m_db.dtrSelectSQL(sql));
            if (dtr.check())
            {
                do
                {
                    rechkopf = new RechkopfStruct(dtr);
                    if (!hashRechkopfe.ContainsKey(rechkopf.Id))
                    {
                        hashRechkopfe.Add(rechkopf.Id, rechkopf);
                    }
                }
                while (dtr.next());
            }

            foreach (DictionaryEntry eRechkopf in hashRechkopfe)
            {
                rechkopfList.Add((RechkopfStruct)eRechkopf.Value);
            }

            return rechkopfList;
        }

        //----------------------------------------------------------------------
        public List<RechkopfStruct> getRechkoepfeUnbezahlt(int dGastId)
        {
            Hashtable hashRechkopfe = new Hashtable();

            RechkopfStruct rechkopf = null;

            List<RechkopfStruct> rechkopfList = new List<RechkopfStruct>();

            string sql = "";
            // Unpaid means header status 0 with kassbuchid 0. A dGastId of 0 drops the guest
            // filter and covers all guests.
            if (dGastId == 0)
            {
                // The price-detail tables are left-joined, with the reference type inside the join
                // condition. Positions that refer to something else therefore still qualify: their
                // p and bp columns are NULL, and Isnull maps them to the passing values 1 and 0.
                sql = string.Format("select rk.* from {0} as rk inner join rechpos as rp on rk.id = rp.rechkopfid left join buchungpos_preisdetails as p on p.id = rp.referenzid and rp.referenz='buchungpos_preisdetails.id' left join buchungpos as bp on p.buchposid = bp.id where (Isnull(p.status,1)=1 or p.status=2) and (rp.status=0) and (IsNull(bp.status,0)=0) and (rk.status=0) and (rk.kassbuchid=0)", TABLENAME);
            }
            else
            {
                sql = string.Format("select rk.* from {0} as rk inner join rechpos as rp on rk.id = rp.rechkopfid left join buchungpos_preisdetails as p on p.id = rp.referenzid and rp.referenz='buchungpos_preisdetails.id' left join buchungpos as bp on p.buchposid = bp.id where (Isnull(p.status,1)=1 or p.status=2) and (rp.status=0) and (IsNull(bp.status,0)=0) and (rk.status=0) and (rk.kassbuchid=0) and (rk.gastid={1})", TABLENAME, dGastId);
            }

            FormDataHandler dtr = new FormDataHandler(m_db.dtrSelectSQL(sql));
            if (dtr.check())
            {
                do
                {
                    rechkopf = new RechkopfStruct(dtr);
                    if (!hashRechkopfe.ContainsKey(rechkopf.Id))
                    {
                        hashRechkopfe.Add(rechkopf.Id, rechkopf);
                    }
                }
                while (dtr.next());
            }

            if (dGastId == 0)
            {
                // The additional-service source uses inner joins, so a header qualifies here only
                // through such a position with status 2 and a matching booking position.
                sql = string.Format("select rk.* from {0} as rk inner join rechpos as rp on rk.id = rp.rechkopfid inner join buchungpos_zusatzleistungen as p on p.id = rp.referenzid and rp.referenz='buchungpos_zusatzleistungen.id' inner join buchungpos as bp on p.buchungid = bp.buchungid where (p.status=2) and (rp.status=0) and (bp.status=0) and (rk.status=0) and (rk.kassbuchid=0)", TABLENAME);
            }
            else
            {
                sql = string.Format("select rk.* from {0} as rk inner join rechpos as rp on rk.id = rp.rechkopfid inner join buchungpos_zusatzleistungen as p on p.id = rp.referenzid and rp.referenz='buchungpos_zusatzleistungen.id' inner join buchungpos as bp on p.buchungid = bp.buchungid where (p.status=2) and (rp.status=0) and (bp.status=0) and (rk.status=0) and (rk.kassbuchid=0) and (rk.gastid={1})", TABLENAME, dGastId);
            }

            dtr = new FormDataHandler(m_db.dtrSelectSQL(sql));
            if (dtr.check())
            {
                do
                {
                    rechkopf = new RechkopfStruct(dtr);
                    if (!hashRechkopfe.ContainsKey(rechkopf.Id))
                    {
                        hashRechkopfe.Add(rechkopf.Id, rechkopf);
                    }
                }
                while (dtr.next());
            }
            
            // The SortedDictionary both orders the final list and removes entries that share a
            // sort key.
            SortedDictionary<int, RechkopfStruct> sortedList = new SortedDictionary<int, RechkopfStruct>();
            foreach (DictionaryEntry eRechkopf in hashRechkopfe)
            {
                // The sort key combines year and number; for example, Rechjahr 12 and Rechnr 345
                // give 120345. For numbers below 10000 the list therefore comes out by year, then
                // number. When two headers share a key, only the first one enumerated from the
                // Hashtable is kept.
                int dRechjahrRechnr = ((RechkopfStruct)eRechkopf.Value).Rechjahr * 10000 + ((RechkopfStruct)eRechkopf.Value).Rechnr;
                if (!sortedList.ContainsKey(dRechjahrRechnr))
                {
                    // Headers whose Rechnungsbetrag is exactly 0 are left out.
                    if (((RechkopfStruct)eRechkopf.Value).Rechnungsbetrag != 0)
                    {
                        sortedList.Add(dRechjahrRechnr, (RechkopfStruct)eRechkopf.Value);
                    }
                }
            }

            foreach (KeyValuePair<int, RechkopfStruct> sortEntry in sortedList)
            {
                rechkopfList.Add(sortEntry.Value);
            }

            return rechkopfList;
        }

        //----------------------------------------------------------------------
        public Double getRechkoepfeUnbezahltSumme(int dGastId)
        {
            Double dRetval = 0.00;

            string sql = "";
            if (dGastId == 0)
            {
                // First part: sums the gross amounts of the qualifying price-detail positions
                // themselves.
                sql = string.Format("select sum(rp.gbrutto) as bruttosumme from {0} as rk inner join rechpos as rp on rk.id = rp.rechkopfid inner join buchungpos_preisdetails as p on p.id = rp.referenzid inner join buchungpos as bp on p.buchposid = bp.id where (p.status=2) and (rp.status=0) and (bp.status=0) and (rk.status=0) and (rk.kassbuchid=0)", TABLENAME);
            }
            else
            {
                sql = string.Format("select sum(rp.gbrutto) as bruttosumme from {0} as rk inner join rechpos as rp on rk.id = rp.rechkopfid inner join buchungpos_preisdetails as p on p.id = rp.referenzid inner join buchungpos as bp on p.buchposid = bp.id where (p.status=2) and (rp.status=0) and (bp.status=0) and (rk.status=0) and (rk.kassbuchid=0) and (rk.gastid={1})", TABLENAME, dGastId);
            }

            dbfield[] rows = m_db.aSelectSQL(sql);
            if ((rows != null) && (rows.Length > 0))
            {
                if (rows[0].getValue() != null && !rows[0].getValue().Equals(DBNull.Value))
                {
                    // The sum is read as a string, parsed with the current culture and divided by
                    // 100; for example, '12345' becomes 123.45. A NULL sum, as when nothing
                    // matches, adds nothing.
                    dRetval += Double.Parse((string)rows[0].getValue()) / 100;
                }
            }

            if (dGastId == 0)
            {
                // Second part: sums the whole bruttobetrag of each unpaid header that has at least
                // one qualifying additional-service position. The in subquery counts each header
                // once, even when several of its positions match.
                sql = string.Format("select sum(bruttobetrag) as bruttosumme from {0} where id in (select rk.id from {0} as rk inner join rechpos as rp on rk.id = rp.rechkopfid inner join buchungpos_zusatzleistungen as p on p.id = rp.referenzid inner join buchungpos as bp on p.buchungid = bp.buchungid where (p.status=2) and (rp.status=0) and (bp.status=0) and (rk.status=0) and (rk.kassbuchid=0))", TABLENAME);
            }
            else
            {
                sql = string.Format("select sum(bruttobetrag) as bruttosumme from {0} where id in (select rk.id from {0} as rk inner join rechpos as rp on rk.id = rp.rechkopfid inner join buchungpos_zusatzleistungen as p on p.id = rp.referenzid inner join buchungpos as bp on p.buchungid = bp.buchungid where (p.status=2) and (rp.status=0) and (bp.status=0) and (rk.status=0) and (rk.kassbuchid=0) and (rk.gastid={1}))", TABLENAME, dGastId);
            }

            rows = m_db.aSelectSQL(sql);
            if ((rows != null) && (rows.Length > 0))
            {
                if (rows[0].getValue() != null && !rows[0].getValue().Equals(DBNull.Value))
                {
                    dRetval += Double.Parse((string)rows[0].getValue()) / 100;
                }
            }

            return dRetval;
        }

        //----------------------------------------------------------------------
        public List<string[]> getRechEmpf(string gastname)
        {
            List<string[]> vals = new List<string[]>();

            string sql = "select firma,nachname,vorname,strasse,plz,ort from " + TABLENAME + " where ";

            string sGastname = escapeSql(gastname);
            sql += "firma like '%" + sGastname + "%' or nachname like '%" + sGastname + "%' or vorname like '%" + sGastname + "%'";

            // No mandant or status filter applies. The group by returns each distinct combination
            // of name and address once.
            sql += " group by firma,nachname,vorname,strasse,plz,ort";

            FormDataHandler dtr = new FormDataHandler(m_db.dtrSelectSQL(sql));

            if (dtr.check())
            {
                do
                {
                    // The first element is a display label: the company when set, otherwise
                    // 'Nachname, Vorname', otherwise the last name alone. For example, an empty
                    // company with last name A and first name B gives 'A, B'. string.Format turns
                    // a null company into an empty string.
                    string vorname = string.Format("{0}", (String)dtr.get("firma"));
                    if (vorname.Length == 0)
                    {
                        if (((string)dtr.get("vorname")).Length > 0)
                        {
                            vorname = string.Format("{0}, {1}", (String)dtr.get("nachname"), (String)dtr.get("vorname"));
                        }
                        else
                        {
                            vorname = string.Format("{0}", (String)dtr.get("nachname"));
                        }
                    }
                    // Array layout: label, company, last name, first name, street, postcode, town.
                    vals.Add(new string[] { vorname, (String)dtr.get("firma"), (string)dtr.get("nachname"), (string)dtr.get("vorname"), (string)dtr.get("strasse"), (string)dtr.get("plz"), (string)dtr.get("ort") });
                }
                while (dtr.next());
            }

            return vals;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Storniert den Rechkopf und seine gültigen Rechnungspositionen.
        /// </summary>
        /// <param name="id">Id des Rechkopfs</param>
        /// <param name="userid">stornierender Benutzer</param>
        /// <param name="sGrund">Stornogrund</param>
        /// <param name="sErrList">
        /// liefert Meldungen, zb
        ///      "Rechpos mit Id {0} konnte nicht storniert werden",
        ///      "Rechpos mit Id {0} war bereits storniert",
        ///      "Rechkopf mit Id {0} konnte nicht storniert werden",
        ///      "Rechkopf mit Id {0} war bereits storniert"
        /// </param>
        /// <returns>
        /// false, wenn eine Rechnungsposition oder der Rechkopf nicht gespeichert werden konnte, sonst true.
        /// </returns>
        public bool storno(int id, int userid, string sGrund, ref List<string> sErrList)
        {
            Boolean retval = true;

            // The header is loaded first, and its positions are fetched through RechposBean by the
            // header's own Id.
            RechkopfStruct rechkopf = getRechkopf(id);

            if (sErrList == null)
            {
                sErrList = new List<string>();
            }

            RechposBean rpb = new RechposBean(m_db);
            List<RechposStruct> rpl = rpb.getRechpositionen(rechkopf.Id);

            // One timestamp is shared, so the header and all its positions carry the same
            // cancellation time.
            DateTime now = DateTime.Now;

            foreach (RechposStruct rp in rpl)
            {
                // Only valid positions are cancelled. A position with any other status, not just
                // cancelled, gets the 'already cancelled' message and does not make the result
                // false.
                if (rp.Status == Constants.STATUS_GUELTIG)
                {
                    rp.Storniert = now ;
                    rp.Stornogrund = sGrund;
                    rp.Stornouser = userid;
                    rp.Status = Constants.STATUS_STORNIERT;
                    // A failed position save is recorded and makes the result false, but the loop
                    // continues and the header is still cancelled afterwards.
                    if (!rpb.save(rp, rp.Id))
                    {
                        sErrList.Add(string.Format("Rechpos mit Id {0} konnte nicht storniert werden", rp.Id));
                        retval = false;
                    }
                }
                else
                {
                    sErrList.Add(string.Format("Rechpos mit Id {0} war bereits storniert", rp.Id));
                }
            }

            if (rechkopf.Status == Constants.STATUS_GUELTIG)
            {
                rechkopf.Storniert = now;
                rechkopf.Stornogrund = sGrund;
                rechkopf.Stornouser = userid;
                rechkopf.Status = Constants.STATUS_STORNIERT;
                // save with an id first writes a history copy of the header. If that copy fails,
                // the header is not changed and HistorizeFailed is set.
                if (!save(rechkopf, rechkopf.Id))
                {
                    sErrList.Add(string.Format("Rechkopf mit Id {0} konnte nicht storniert werden", rechkopf.Id));
                    retval = false;
                }
            }
            else
            {
                sErrList.Add(string.Format("Rechkopf mit Id {0} war bereits storniert", rechkopf.Id));
            }

            return retval;
        }

        //----------------------------------------------------------------------
        public Boolean delete(int id, int userid)
        {
            Boolean retval = false;

            // The row is deleted only after its current state has been copied to history. The
            // result is false both when that copy fails, which also sets the flag, and when the
            // delete statement fails.
            if (historize(id, userid))
            {
                retval = m_db.execute(string.Format("delete from " + TABLENAME + " where id = {0}", id));
            }
            else
            {
                HistorizeFailed = true;
            }

            return retval;
        }

        //----------------------------------------------------------------------
        public Boolean historize(int id, int userid)
        {
            Boolean retval = false;

            RechkopfHistorieBean bean = new RechkopfHistorieBean(m_db);

            // The copy is taken from the row as it now stands in the database, not from any
            // unsaved changes. The result is false when no header has the id or when the history
            // save fails.
            RechkopfStruct original = getRechkopf(id);
            if (original != null)
            {
                RechkopfHistorieStruct historyEntry = new RechkopfHistorieStruct();
                historyEntry.fill(original);
                historyEntry.Histsave = DateTime.Now;
                historyEntry.Histsaveuser = userid;
                retval = bean.save(historyEntry);
            }

            return retval;
        }

        public bool save(RechkopfStruct newdata)
        {
            // An id of 0 skips the history copy and the update branch, so the data is always
            // inserted.
            return save(newdata, 0);
        }

        //----------------------------------------------------------------------
        public bool save(RechkopfStruct newdata, int id)
        {
            Boolean retval = false;
            dbfield[] data = null;

            RechkopfStruct original = null;
            if (id > 0)
            {
                // For an id above 0, the history copy must succeed before anything is written.
                // newdata.Lastchangeuser is recorded as the history user.
                if (!historize(id, newdata.Lastchangeuser))
                {
                    HistorizeFailed = true;
                    return false;
                }

                // If no row has the id, original stays null and the data is inserted as a new row
                // instead of updated.
                original = getRechkopf(id);
            }

            // Called before the field arrays are filled, so the hash column receives Hash as it
            // stands after this call.
            newdata.generateHash();
            
            if (original != null)
            {
                keytype[] key = Util.getKeyField("id", id);

                // Names and setValue indices go together: data[i] holds the i-th name, so index
                // 37, 'rbetrag', takes Rechnungsbetrag. Adding a column means changing the count
                // 50, the name list and the indices, in this branch and in the insert branch
                // alike.
                data = Util.getDbFields(50, new string[] { "rechnr", "ausfertigung", "rechjahr", "mandantid", "bruttobetrag", "nettobetrag", "mwstbetrag1", "mwstsatz1", "mwstbetrag2", "mwstsatz2", "mwstbetrag3", "mwstsatz3", "gastid", "anredeid", "anrede", "firma", "vorname", "nachname", "strasse", "plz", "ort", "landid", "staatsangehid", "telefon", "telefonalt", "mobil", "telefax", "email", "besonderheit", "lastchange", "lastchangeuser", "status", "storniert", "stornogrund", "stornouser", "hash", "kassbuchid", "rbetrag", "bruttobetrag1", "nettobetrag1", "bruttobetrag2", "nettobetrag2", "bruttobetrag3", "nettobetrag3", "belegdatum", "svusereid", "datevUebergabe", "datevStornoUebergabe", "zahlkondid", "steuernr" }, null);
                data[0].setValue(newdata.Rechnr);
                data[1].setValue(newdata.Ausfertigung);
                data[2].setValue(newdata.Rechjahr);
                data[3].setValue(newdata.Mandantid);
                data[4].setValue(newdata.Bruttobetrag);
                data[5].setValue(newdata.Nettobetrag);
                data[6].setValue(newdata.Mwstbetrag1);
                data[7].setValue(newdata.Mwstsatz1);
                data[8].setValue(newdata.Mwstbetrag2);
                data[9].setValue(newdata.Mwstsatz2);
                data[10].setValue(newdata.Mwstbetrag3);
                data[11].setValue(newdata.Mwstsatz3);
                data[12].setValue(newdata.GastId);
                data[13].setValue(newdata.AnredeId);
                data[14].setValue(newdata.Anrede);
                data[15].setValue(newdata.Firma);
                data[16].setValue(newdata.Vorname);
                data[17].setValue(newdata.Nachname);
                data[18].setValue(newdata.Strasse);
                data[19].setValue(newdata.Plz);
                data[20].setValue(newdata.Ort);
                data[21].setValue(newdata.Landid);
                data[22].setValue(newdata.Staatsangehid);
                data[23].setValue(newdata.Telefon);
                data[24].setValue(newdata.TelefonAlt);
                data[25].setValue(newdata.Mobil);
                data[26].setValue(newdata.Telefax);
                data[27].setValue(newdata.EMail);
                data[28].setValue(newdata.Besonderheit);
                data[29].setValue(newdata.Lastchange);
                data[30].setValue(newdata.Lastchangeuser);
                data[31].setValue(newdata.Status);
                data[32].setValue(newdata.Storniert);
                data[33].setValue(newdata.Stornogrund);
                data[34].setValue(newdata.Stornouser);
                data[35].setValue(newdata.Hash);
                data[36].setValue(newdata.KassbuchId);
                data[37].setValue(newdata.Rechnungsbetrag);
                data[38].setValue(newdata.Bruttobetrag1);
                data[39].setValue(newdata.Nettobetrag1);
                data[40].setValue(newdata.Bruttobetrag2);
                data[41].setValue(newdata.Nettobetrag2);
                data[42].setValue(newdata.Bruttobetrag3);
                data[43].setValue(newdata.Nettobetrag3);                
                // Both the Util.getMinDate() marker and DateTime.MinValue store NULL in
                // belegdatum.
                if (newdata.BelegDatum.Equals(Util.getMinDate()) || newdata.BelegDatum.Equals(DateTime.MinValue))
                {
                    data[44].setValue(DBNull.Value);
                }
                else
                {
                    data[44].setValue(newdata.BelegDatum);
                }
                data[45].setValue(newdata.SvUseReId);
                data[46].setValue(newdata.DatevUebergabe);
                data[47].setValue(newdata.DatevStornoUebergabe);
                data[48].setValue(newdata.ZahlKondId);
                data[49].setValue(newdata.SteuerNr);

                retval = m_db.update(TABLENAME, data, key);
            }
            else
            {
                data = Util.getDbFields(50, new string[] { "rechnr", "ausfertigung", "rechjahr", "mandantid", "bruttobetrag", "nettobetrag", "mwstbetrag1", "mwstsatz1", "mwstbetrag2", "mwstsatz2", "mwstbetrag3", "mwstsatz3", "gastid", "anredeid", "anrede", "firma", "vorname", "nachname", "strasse", "plz", "ort", "landid", "staatsangehid", "telefon", "telefonalt", "mobil", "telefax", "email", "besonderheit", "lastchange", "lastchangeuser", "status", "storniert", "stornogrund", "stornouser", "hash", "kassbuchid", "rbetrag", "bruttobetrag1", "nettobetrag1", "bruttobetrag2", "nettobetrag2", "bruttobetrag3", "nettobetrag3", "belegdatum", "svusereid", "datevUebergabe", "datevStornoUebergabe", "zahlkondid", "steuernr" }, null);
                data[0].setValue(newdata.Rechnr);
                data[1].setValue(newdata.Ausfertigung);
                data[2].setValue(newdata.Rechjahr);
                data[3].setValue(newdata.Mandantid);
                data[4].setValue(newdata.Bruttobetrag);
                data[5].setValue(newdata.Nettobetrag);
                data[6].setValue(newdata.Mwstbetrag1);
                data[7].setValue(newdata.Mwstsatz1);
                data[8].setValue(newdata.Mwstbetrag2);
                data[9].setValue(newdata.Mwstsatz2);
                data[10].setValue(newdata.Mwstbetrag3);
                data[11].setValue(newdata.Mwstsatz3);
                data[12].setValue(newdata.GastId);
                data[13].setValue(newdata.AnredeId);
                data[14].setValue(newdata.Anrede);
                data[15].setValue(newdata.Firma);
                data[16].setValue(newdata.Vorname);
                data[17].setValue(newdata.Nachname);
                data[18].setValue(newdata.Strasse);
                data[19].setValue(newdata.Plz);
                data[20].setValue(newdata.Ort);
                data[21].setValue(newdata.Landid);
                data[22].setValue(newdata.Staatsangehid);
                data[23].setValue(newdata.Telefon);
                data[24].setValue(newdata.TelefonAlt);
                data[25].setValue(newdata.Mobil);
                data[26].setValue(newdata.Telefax);
                data[27].setValue(newdata.EMail);
                data[28].setValue(newdata.Besonderheit);
                data[29].setValue(newdata.Lastchange);
                data[30].setValue(newdata.Lastchangeuser);
                data[31].setValue(newdata.Status);
                data[32].setValue(newdata.Storniert);
                data[33].setValue(newdata.Stornogrund);
                data[34].setValue(newdata.Stornouser);
                data[35].setValue(newdata.Hash);
                data[36].setValue(newdata.KassbuchId);
                data[37].setValue(newdata.Rechnungsbetrag);
                data[38].setValue(newdata.Bruttobetrag1);
                data[39].setValue(newdata.Nettobetrag1);
                data[40].setValue(newdata.Bruttobetrag2);
                data[41].setValue(newdata.Nettobetrag2);
                data[42].setValue(newdata.Bruttobetrag3);
                data[43].setValue(newdata.Nettobetrag3);
                if (newdata.BelegDatum.Equals(Util.getMinDate()) || newdata.BelegDatum.Equals(DateTime.MinValue))
                {
                    data[44].setValue(DBNull.Value);
                }
                else
                {
                    data[44].setValue(newdata.BelegDatum);
                }
                data[45].setValue(newdata.SvUseReId);
                data[46].setValue(newdata.DatevUebergabe);
                data[47].setValue(newdata.DatevStornoUebergabe);
                data[48].setValue(newdata.ZahlKondId);
                data[49].setValue(newdata.SteuerNr);

                retval = m_db.save(TABLENAME, data);
                if (retval)
                {
                    // The new Id is taken from this bean's connection right after the insert. The
                    // cancellation check and the position links below both depend on it.
                    newdata.Id = m_db.getLastInsertedid();
                    // Ausfertigung > 1: bisherige gueltige Ausfertigungen stornieren
                    if (newdata.Ausfertigung > 1)
                    {
                        // A separate bean with its own connection does the lookup and the
                        // cancellation. With number and year both above 0, getRechkoepfe matches
                        // on mandant, number and year only, across all statuses.
                        RechkopfBean reb = new RechkopfBean(m_db);
                        FehlerjournalBean fjb = new FehlerjournalBean(m_db);

                        List<RechkopfStruct> reList = reb.getRechkoepfe(newdata.Mandantid, newdata.Rechnr, newdata.Rechjahr, "");
                        foreach (RechkopfStruct rk in reList)
                        {
                            // The new row is skipped by its Id, and only rows with status 0 are
                            // cancelled, with the reason Umbuchung.
                            if ((rk.Id != newdata.Id) && (rk.Status == 0))
                            {
                                List<string> sErrList = new List<string>();
                                reb.storno(rk.Id, newdata.Lastchangeuser, "Umbuchung", ref sErrList);
                                // Every message storno returns, including 'already cancelled'
                                // notes, becomes a critical error-journal entry for the mandant.
                                foreach( string s in sErrList)
                                {
                                    FehlerjournalStruct fj = new FehlerjournalStruct();
                                    fj.Id = 0;
                                    fj.Lastchange = DateTime.Now;
                                    fj.Lastchangeuser = newdata.Lastchangeuser;
                                    fj.Status = 0;
                                    fj.Typ = "Kritisch";
                                    fj.Modul = "RechkopfBean-Umbuchung";
                                    fj.Meldung = s;
                                    fj.Mandantid = newdata.Mandantid;
                                    fjb.save(fj);
                                }
                            }
                        }
                    }
                }
            }

            // Runs after either branch, even when the header write failed. retval reflects only
            // the header write; the results of the position saves and the back-reference updates
            // do not change it.
            if ((newdata.Positionen != null) && (newdata.Positionen.Count > 0))
            {
                RechposBean reb = new RechposBean(m_db);
                BuchungposPreisdetailsBean bpdb = new BuchungposPreisdetailsBean(m_db);
                BuchungposZusatzleistungenBean bszb = new BuchungposZusatzleistungenBean(m_db);

                foreach (RechposStruct rps in newdata.Positionen)
                {
                    // Each position is tied to the header Id before saving. The booking row it
                    // refers to then gets the header Id written back, chosen by the Referenz text.
                    // Other reference types get no back reference.
                    rps.Rechkopfid = newdata.Id;
                    reb.save(rps);
                    if (rps.Referenz.Equals("buchungpos_preisdetails.id"))
                    {
                        bpdb.setReKopfId(rps.Referenzid, newdata.Id);
                    }
                    else if (rps.Referenz.Equals("buchungpos_zusatzleistungen.id"))
                    {
                        bszb.setReKopfId(rps.Referenzid, newdata.Id);
                    }
                }

            }

            return retval;
        }

        //----------------------------------------------------------------------
        public string getLastError()
        {
            // Reports the last error of this bean's own connection, which also serves the beans
            // that were handed m_db.
            return m_db.getLastError();
        }

        //----------------------------------------------------------------------
        public bool setIntegriert(int rechid, bool storno)
        {
            Boolean retval = false;

            // Marks a header as exported: storno true sets datevStornoUebergabe, otherwise
            // datevUebergabe is set. Once the flag is set, getRechkoepfeOnBelegDatumAndNoDatev
            // stops listing the header for that kind of export. No history copy is made.
            if (storno)
            {
                retval = m_db.execute(string.Format("update {0} set datevStornoUebergabe=1 where id={1}", TABLENAME, rechid));
            }
            else
            {
                retval = m_db.execute(string.Format("update {0} set datevUebergabe=1 where id={1}", TABLENAME, rechid));
            }

            return retval;
        }

        public bool setNotIntegriert(int rechid, bool storno)
        {
            Boolean retval = false;

            // Reverses setIntegriert by setting the chosen flag back to 0, so the header is listed
            // for export again. No history copy is made here either.
            if (storno)
            {
                retval = m_db.execute(string.Format("update {0} set datevStornoUebergabe=0 where id={1}", TABLENAME, rechid));
            }
            else
            {
                retval = m_db.execute(string.Format("update {0} set datevUebergabe=0 where id={1}", TABLENAME, rechid));
            }

            return retval;
        }

    }

}
