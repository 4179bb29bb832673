/*
 * Reads and writes booking-occupancy rows in the "belegungen" table. Each method builds SQL text
 * with string formatting and walks the result with FormDataHandler's check/get/next cursor. Most
 * date queries build a window from the date part of the arguments plus Constants.anreise_zeit and
 * Constants.abreise_zeit, and most skip rows whose info is 'Dummy'. save updates an existing row
 * or inserts a new one. Before an update it copies the old state into the history table when
 * tracked fields differ. After saving it marks the planner dirty and passes the old and new date
 * ranges to OtaBelegungBean and OtaTomasBelegungBean, keeping two OtaBelegungBean results in
 * public flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace myAccomodation
{
    /// <summary>
    /// Each instance owns a separate database object built from a connection string. It is closed
    /// only in the finalizer, so its lifetime follows garbage collection and not the caller's
    /// scope.
    /// </summary>
    public class BelegungenBean
    {
        /// <summary>
        /// Every query, update and delete here runs on this object. Helper beans created inside
        /// methods (LeistungseinheitBean, BuchungposBean) are handed the same object.
        /// </summary>
        private database m_db;
        /// <summary>
        /// Result of OtaBelegungBean.modifyBelegung for the original date range in the latest save
        /// call. Each save first resets it to true, so it stays true when no original range was
        /// passed or the row is a 'Dummy'.
        /// </summary>
        public bool OtaEvlerexModifyReturn1 { get; set; }
        /// <summary>
        /// Result of OtaBelegungBean.modifyBelegung for the new date range in the latest save call.
        /// It is reset to true at the start of every save, so it stays true for 'Dummy' rows.
        /// </summary>
        public bool OtaEvlerexModifyReturn2 { get; set; }

        /// <summary>
        /// Table used by every query in this class except the guest-stay lookups, which name
        /// belegungen directly in their SQL.
        /// </summary>
        private string TABLENAME = "belegungen";
        /// <summary>
        /// Receives a snapshot of the previous row from historize before save updates it.
        /// </summary>
        private string TABLENAME_HISTORIE = "belegungenHistorie";
        /// <summary>
        /// Builds a new database object from db's connection string instead of keeping db itself.
        /// Closing this bean's m_db therefore never touches the caller's object.
        /// </summary>
        public BelegungenBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }
        /// <summary>
        /// Runs only when the garbage collector finalizes the bean. Until then m_db is not closed
        /// by this class.
        /// </summary>
        ~BelegungenBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        /// <summary>
        /// Returns one counter per day of the given month; index 0 is day 1. Each counter is the
        /// number of non-dummy, status-0 rows on channel 1, 2 or 99, for units of the given
        /// leistung, that occupy that night. Rows sharing the same von, bis and unit are grouped
        /// and counted once.
        /// </summary>
        public int[] getBelStr4OtaCheck(int dJahr, int dMonat, int dLeistungId)
        {
            // Util.daysOfMonth takes the month first and the year second, here and in the clamping
            // below.
            int[] res = new int[Util.daysOfMonth(dMonat, dJahr)];
            DateTime von = new DateTime(dJahr, dMonat, 1);
            // bis is the first day of the following month. The between filters therefore also
            // match stays that start or end on that day, and the day loop later clamps them back
            // into the month.
            DateTime bis = von.AddMonths(1);
            // The three overlap tests catch stays that start inside the window, end inside it, or
            // span all of it. The SQL dates are the culture's short date text, so the database has
            // to parse that format.
            string strSQL = string.Format("select von,bis from {0} b inner join leistungseinheit l on b.leistungseinheitid=l.id where b.info <> 'Dummy' and b.status=0 and (b.buchungskanal=1 or b.buchungskanal=2 or b.buchungskanal=99) and l.leistungid = {1} and ((b.von between '{2}' and '{3}') or (b.bis between '{2}' and '{3}') or (b.von <= '{2}' and b.bis >= '{3}')) group by b.von,b.bis,b.leistungseinheitid",
                TABLENAME, dLeistungId, von.ToShortDateString(), bis.ToShortDateString());
             
            FormDataHandler data = new FormDataHandler(m_db.dtrSelectSQL(strSQL));

            for (int i = 0; i < res.Length; i++)
            {
                res[i] = 0;
            }

            // check tells whether there is a current row; the do/while then visits each row,
            // advancing with next until it reports no more.
            if (data.check())
            {
                do
                {
                    DateTime belVon = (DateTime)data.get("von");
                    DateTime belBis = (DateTime)data.get("bis");

                    // i1 is the exclusive upper bound of the 0-based day loop. It starts as the
                    // departure day and is adjusted below so that the departure night is not
                    // counted.
                    int i1 = belBis.Day;
                    bool bAddLast = false;

                    // Rows whose bis is not later than von add nothing.
                    if (belBis.CompareTo(belVon) > 0)
                    {
                        // A stay that began before this month is clamped to day 1. i1 is
                        // decremented here so the departure day inside the month is excluded, and
                        // bAddLast records that this has already been done.
                        if (belVon.CompareTo(new DateTime(dJahr, dMonat, 1)) < 0)
                        {
                            belVon = new DateTime(dJahr, dMonat, 1);
                            i1--;
                            bAddLast = true;
                        }

                        // The compare limit is the last day of the month at 11:00. A departure
                        // after that limit is treated as running through the month's end, and i1
                        // becomes the day count so the last day is included.
                        if (belBis.CompareTo(new DateTime(dJahr, dMonat, Util.daysOfMonth(dMonat, dJahr),11,0,0)) > 0)
                        {
                            belBis = new DateTime(dJahr, dMonat, Util.daysOfMonth(dMonat, dJahr));
                            i1 = belBis.Day;
                        }
                        else if(!bAddLast) // alright end of month
                        {
                            // A departure inside the month does not occupy its own day, so the
                            // bound drops by one, unless the clamp at the start already did so.
                            i1--;
                        }

                        // Example, 30-day month: a stay from the 5th to the 8th gives i1 = 7 and
                        // indexes 4 to 6, which are days 5, 6 and 7. A stay from the 28th of the
                        // previous month to the 3rd gives start day 1 and i1 = 2, which are days 1
                        // and 2. A stay from the 29th to the 2nd of the next month gives i1 = 30
                        // and indexes 28 to 29.
                        for (int i = belVon.Day - 1; i < i1; i++)
                        {
                            res[i]++;
                        }
                    }

                } while (data.next());
            }

            return res;
        }
        /// <summary>
        /// Returns the id of the first active, non-dummy row of unit dLeId that overlaps the
        /// window, or 0 when there is none. The comparisons are strict, so a row whose bis equals
        /// the window start, or whose von equals the window end, is not a hit. Back-to-back stays
        /// therefore do not collide.
        /// </summary>
        public int getBelegung(int dLeId, DateTime dtVon, DateTime dtBis)
        {
            int dBelId = 0;

            // The window runs from dtVon's date at the arrival time to dtBis's date at the
            // departure time. The time parts of the DateTime arguments are ignored.
            string dVon = dtVon.ToShortDateString()+" "+Constants.anreise_zeit;
            string dBis = dtBis.ToShortDateString() + " " + Constants.abreise_zeit;

            FormDataHandler data = new FormDataHandler(m_db.dtrSelectSQL(
                string.Format("select id from {0} where info <> 'Dummy' and status=0 and leistungseinheitid = {1} and ((von < '{2}' and bis > '{3}') or (von >= '{2}' and bis <= '{3}') or (von < '{3}' and bis > '{3}') or (von < '{2}' and bis > '{2}') )",
                TABLENAME, dLeId, dVon, dBis)));
            // Only the first returned row is read; further overlapping rows are not looked at.
            if (data.check())
            {
                dBelId = (int)data.get("id");
            }
            return dBelId;
        }

        /// <summary>
        /// Same overlap test as the overload above, but a row only counts when one of its booking
        /// positions belongs to a booking other than dNotBuchId. Rows without any positions never
        /// count. Later matching rows overwrite earlier ones, so the last one found in result order
        /// is returned, or 0.
        /// </summary>
        public int getBelegung(int dLeId, DateTime dtVon, DateTime dtBis,int dNotBuchId)
        {
            int dBelId = 0;
            string dVon = dtVon.ToShortDateString() + " " + Constants.anreise_zeit;
            string dBis = dtBis.ToShortDateString() + " " + Constants.abreise_zeit;

            // This helper is given m_db, so it runs its position lookups on this bean's database
            // object.
            BuchungposBean bpBean = new BuchungposBean(m_db);
            FormDataHandler data = new FormDataHandler(m_db.dtrSelectSQL(
                string.Format("select id from {0} where info <> 'Dummy' and status=0 and leistungseinheitid = {1} and ((von < '{2}' and bis > '{3}') or (von >= '{2}' and bis <= '{3}') or (von < '{3}' and bis > '{3}') or (von < '{2}' and bis > '{2}') )",
                TABLENAME, dLeId, dVon, dBis)));
            if (data.check())
            {
                do
                {
                    // One position lookup is made for each overlapping row.
                    List<BuchungposStruct> lBP = bpBean.getBuchungposFromBelegungid((int)data.get("id"));
                    foreach (BuchungposStruct bp in lBP)
                    {
                        // Once some id has been found, a position belonging to dNotBuchId ends the
                        // scan of this row's remaining positions, and the id found earlier is
                        // kept.
                        if (bp.Buchungid != dNotBuchId)
                        {
                            dBelId = (int)data.get("id");
                            break;
                        }
                        else if (dBelId != 0) break;
                    }

                } while (data.next());
            }
            return dBelId;
        }

        /// <summary>
        /// Returns the ids of units of leistung dLeId that have no active, non-dummy row
        /// overlapping the window. The unit list comes from LeistungseinheitBean.getEinheiten; rows
        /// whose unit is not in that list are ignored.
        /// </summary>
        public List<int> getVerfuegbarkeiten(int dLeId, DateTime dtVon, DateTime dtBis)
        {
            List<int> dVerfueg = new List<int>();
            string dVon = dtVon.ToShortDateString() + " " + Constants.anreise_zeit;
            string dBis = dtBis.ToShortDateString() + " " + Constants.abreise_zeit;

            LeistungseinheitBean lBean = new LeistungseinheitBean(m_db);
            List<LeistungseinheitStruct> lEinheiten = lBean.getEinheiten(dLeId);

            // Maps each unit id to itself. An occupied unit's value is later set to 0, so values
            // still above 0 mark free units. Hashtable.Add throws ArgumentException if
            // getEinheiten returns the same id twice.
            Hashtable htLeEI = new Hashtable();
            foreach (LeistungseinheitStruct LEI in lEinheiten)
            {
                htLeEI.Add(LEI.Id, LEI.Id);
            }

            // The overlap test uses strict comparisons, as in getBelegung, and filters on the
            // row's own leistungid column.
            FormDataHandler data = new FormDataHandler(m_db.dtrSelectSQL(
                string.Format("select leistungseinheitid from {0} where info <> 'Dummy' and status=0 and leistungid = {1} and ((von < '{2}' and bis > '{3}') or (von >= '{2}' and bis <= '{3}') or (von < '{3}' and bis > '{3}') or (von < '{2}' and bis > '{2}') )",
                TABLENAME, dLeId, dVon, dBis)));
            if (data.check())
            {
                do
                {
                    // The value is only overwritten for units in the table, so no new keys are
                    // added here.
                    if (htLeEI.ContainsKey((int)data.get("leistungseinheitid")))
                        htLeEI[(int)data.get("leistungseinheitid")] = 0;
                } while (data.next());
            }

            // Hashtable enumeration order is unspecified, so the returned list has no defined
            // order. Units with an id of 0 or below could never pass the > 0 test.
            foreach (DictionaryEntry DE in htLeEI)
            {
                if ((int)DE.Value > 0)
                {
                    dVerfueg.Add((int)DE.Value);
                } 
            }

            return dVerfueg;
        }

        /// <summary>
        /// Same free-unit calculation as getVerfuegbarkeiten, but over all units of a mandant from
        /// getAllEinheiten, and the occupied rows are filtered by mandantid.
        /// </summary>
        public List<int> getAllVerfuegbarkeitenOnMandant(int dMandantid, DateTime dtVon, DateTime dtBis)
        {
            List<int> dVerfueg = new List<int>();
            string dVon = dtVon.ToShortDateString() + " " + Constants.anreise_zeit;
            string dBis = dtBis.ToShortDateString() + " " + Constants.abreise_zeit;

            LeistungseinheitBean lBean = new LeistungseinheitBean(m_db);
            List<LeistungseinheitStruct> lEinheiten = lBean.getAllEinheiten(dMandantid);

            // The unit id is used as both key and value; 0 marks an occupied unit. A duplicate id
            // in getAllEinheiten's result makes Add throw.
            Hashtable htLeEI = new Hashtable();
            foreach (LeistungseinheitStruct LEI in lEinheiten)
            {
                htLeEI.Add(LEI.Id, LEI.Id);
            }

            FormDataHandler data = new FormDataHandler(m_db.dtrSelectSQL(
                string.Format("select leistungseinheitid from {0} where info <> 'Dummy' and status=0 and mandantid = {1} and ((von < '{2}' and bis > '{3}') or (von >= '{2}' and bis <= '{3}') or (von < '{3}' and bis > '{3}') or (von < '{2}' and bis > '{2}') )",
                TABLENAME, dMandantid, dVon, dBis)));
            if (data.check())
            {
                do
                {
                    if (htLeEI.ContainsKey((int)data.get("leistungseinheitid")))
                        htLeEI[(int)data.get("leistungseinheitid")] = 0;
                } while (data.next());
            }

            foreach (DictionaryEntry DE in htLeEI)
            {
                if ((int)DE.Value > 0)
                {
                    dVerfueg.Add((int)DE.Value);
                } 
            }

            return dVerfueg;
        }

        /// <summary>
        /// Returns a Hashtable whose keys and values are the ids of the units with at least one
        /// valid, non-dummy row of the mandant overlapping the window. The caller can use
        /// ContainsKey to test occupancy.
        /// </summary>
        public Hashtable getBelegungen(int dMandantId, DateTime dtVon, DateTime dtBis)
        {
            Hashtable res = new Hashtable();
            BelegungenStruct bel_res = null;
            string dVon = dtVon.ToShortDateString() + " " + Constants.anreise_zeit;
            string dBis = dtBis.ToShortDateString() + " " + Constants.abreise_zeit;

            FormDataHandler data = new FormDataHandler(m_db.dtrSelectSQL(
                string.Format("select * from {0} where info <> 'Dummy' and status={4} and mandantid = {1} and ((von < '{2}' and bis > '{3}') or (von >= '{2}' and bis <= '{3}') or (von < '{3}' and bis > '{3}') or (von < '{2}' and bis > '{2}') )",
                TABLENAME, dMandantId, dVon, dBis,Constants.STATUS_GUELTIG)));

            if (data.check())
            {
                do
                {
                    bel_res = new BelegungenStruct(data);
                    // A unit with several overlapping rows is added once; the ContainsKey guard
                    // prevents the exception Hashtable.Add would raise for a repeated key.
                    if (!res.ContainsKey(bel_res.Leistungseinheitid))
                        res.Add(bel_res.Leistungseinheitid, bel_res.Leistungseinheitid);
                } while (data.next());
            }

            return res;
        }

        /// <summary>
        /// Returns the valid rows with info exactly 'Blocker' on channel 99 whose von and bis equal
        /// the window bounds exactly. Rows stored with other times of day are not found.
        /// </summary>
        public List<BelegungenStruct> getBlocker(int dMandantId, DateTime dtVon, DateTime dtBis)
        {
            List<BelegungenStruct> res = new List<BelegungenStruct>();
            BelegungenStruct bel_res = null;
            string dVon = dtVon.ToShortDateString() + " " + Constants.anreise_zeit;
            string dBis = dtBis.ToShortDateString() + " " + Constants.abreise_zeit;

            FormDataHandler data = new FormDataHandler(m_db.dtrSelectSQL(
                string.Format("select * from {0} where info='Blocker' and buchungskanal=99 and status={4} and mandantid = {1} and von='{2}' and bis='{3}'",
                TABLENAME, dMandantId, dVon, dBis,Constants.STATUS_GUELTIG)));

            if (data.check())
            {
                do
                {
                    bel_res = new BelegungenStruct(data);
                    res.Add(bel_res);
                } while (data.next());
            }
            return res;
        }

        /// <summary>
        /// Returns the rows that are checked in, not checked out and valid. A row matches when its
        /// von equals dtDatum's date at 13:00:00, or when dtDatum, date and time, lies between von
        /// and bis inclusive.
        /// </summary>
        public List<BelegungenStruct> getCheckedInBelegungen(int dMandantId, DateTime dtDatum)
        {
            List<BelegungenStruct> res = new List<BelegungenStruct>();
            BelegungenStruct bel_res = null;

            // Date and time are both rendered with the current culture's formats, so the database
            // must be able to parse that combination.
            string dVon = dtDatum.ToShortDateString() + " " + dtDatum.ToLongTimeString();
            string dBis = dtDatum.ToShortDateString() + " 13:00:00";
            
            string query = string.Format("select * from {0} where info <> 'Dummy' and checkedIn=1 and checkedOut=0 and status={3} and mandantid = {1} and ((von='{4}') or ('{2}' between von and bis))",
                             TABLENAME, dMandantId, dVon, Constants.STATUS_GUELTIG,dBis);

            FormDataHandler data = new FormDataHandler(m_db.dtrSelectSQL(query));

            if (data.check())
            {
                do
                {
                    bel_res = new BelegungenStruct(data);
                    res.Add(bel_res);
                } while (data.next());
            }

            return res;
        }
        /// <summary>
        /// Same filter as the overload above, restricted to the unit whose number equals the
        /// trimmed sNummer. A null sNummer throws at Trim.
        /// </summary>
        public List<BelegungenStruct> getCheckedInBelegungen(int dMandantId, DateTime dtDatum,string sNummer)
        {
            List<BelegungenStruct> res = new List<BelegungenStruct>();
            BelegungenStruct bel_res = null;

            string dVon = dtDatum.ToShortDateString() + " " + dtDatum.ToLongTimeString();
            string dBis = dtDatum.ToShortDateString() + " 13:00:00";

            LeistungseinheitBean leBean=new LeistungseinheitBean(m_db);
            LeistungseinheitStruct leStruct=leBean.getEinheit(sNummer.Trim());
            // When getEinheit finds no unit, no query runs and the empty list is returned.
            if (leStruct != null)
            {
                string query=string.Format("select * from {0} where info <> 'Dummy' and checkedIn=1 and checkedOut=0 and status={3} and leistungseinheitid = {4} and mandantid = {1} and ((von='{5}') or ('{2}' between von and bis))",
                                                                     TABLENAME, dMandantId, dVon, Constants.STATUS_GUELTIG, leStruct.Id, dBis);
                FormDataHandler data = new FormDataHandler(m_db.dtrSelectSQL(query));

                if (data.check())
                {
                    do
                    {
                        bel_res = new BelegungenStruct(data);
                        res.Add(bel_res);
                    } while (data.next());
                }
            }

            return res;
        }

        /// <summary>
        /// Same unit and date matching as the checked-in lookup for a unit number, but without the
        /// checkedIn/checkedOut filter, so rows in any check-in state are returned.
        /// </summary>
        public List<BelegungenStruct> getBelegungen(int dMandantId, DateTime dtDatum, string sNummer)
        {
            List<BelegungenStruct> res = new List<BelegungenStruct>();
            BelegungenStruct bel_res = null;

            string dVon = dtDatum.ToShortDateString() + " " + dtDatum.ToLongTimeString();
            string dBis = dtDatum.ToShortDateString() + " 13:00:00";

            LeistungseinheitBean leBean = new LeistungseinheitBean(m_db);
            LeistungseinheitStruct leStruct = leBean.getEinheit(sNummer.Trim());
            // An unknown unit number leaves the list empty without querying belegungen.
            if (leStruct != null)
            {
                string query = string.Format("select * from {0} where info <> 'Dummy' and status={3} and leistungseinheitid = {4} and mandantid = {1} and ((von='{5}') or ('{2}' between von and bis))",
                                                                     TABLENAME, dMandantId, dVon, Constants.STATUS_GUELTIG, leStruct.Id, dBis);
                FormDataHandler data = new FormDataHandler(m_db.dtrSelectSQL(query));

                if (data.check())
                {
                    do
                    {
                        bel_res = new BelegungenStruct(data);
                        res.Add(bel_res);
                    } while (data.next());
                }
            }

            return res;
        }

        /// <summary>
        /// Returns the checked-in, not checked-out rows whose info contains sInfo, using the same
        /// date matching as getCheckedInBelegungen. A null sInfo becomes an empty string, giving
        /// the pattern '%%', which matches any non-null info.
        /// </summary>
        public List<BelegungenStruct> getCheckedInBelegungenOnInfo(int dMandantId, DateTime dtDatum, string sInfo)
        {
            List<BelegungenStruct> res = new List<BelegungenStruct>();
            BelegungenStruct bel_res = null;

            string dVon = dtDatum.ToShortDateString() + " " + dtDatum.ToLongTimeString();
            string dBis = dtDatum.ToShortDateString() + " 13:00:00";

            // Single quotes are doubled so they stay inside the string literal. LIKE wildcards
            // such as % and _ in sInfo keep their pattern meaning.
            string query = string.Format("select * from {0} where info <> 'Dummy' and info like '%{4}%' and checkedIn=1 and checkedOut=0 and status={3} and mandantid = {1} and ((von='{5}') or ('{2}' between von and bis))",
                             TABLENAME, dMandantId, dVon, Constants.STATUS_GUELTIG, (sInfo ?? "").Replace("'", "''"), dBis);

            FormDataHandler data = new FormDataHandler(m_db.dtrSelectSQL(query));

            if (data.check())
            {
                do
                {
                    bel_res = new BelegungenStruct(data);
                    res.Add(bel_res);
                } while (data.next());
            }

            return res;
        }

        /// <summary>
        /// Looks up a row by external id within a mandant, with no status or 'Dummy' filter. When
        /// several rows match, each one overwrites bel, so the last row read is returned; null when
        /// none match.
        /// </summary>
        public BelegungenStruct getBelegungOnExternalid(int dMandantId, int dExternalid)
        {
            BelegungenStruct bel = null;

            string strSQL = string.Format("select * from {0} where externalid={2} and mandantid = {1}", TABLENAME, dMandantId,
                dExternalid);

            FormDataHandler data = new FormDataHandler(m_db.dtrSelectSQL(strSQL));


            if (data.check())
            {
                do
                {
                    bel = new BelegungenStruct(data);
                } while (data.next());
            }

            return bel;
        }

        /// <summary>
        /// Returns 0 when there is no row or it is neither checked in nor out, 1 when checked in
        /// but not out, and 2 when checked out. Only the first valid, non-dummy row of the unit
        /// whose von..bis contains dtDatum is inspected.
        /// </summary>
        public int getCheckIOStatus(int dLeistungseinheitId, DateTime dtDatum)
        {
            int dRes = 0;
            string dVon = dtDatum.ToShortDateString() + " " + dtDatum.ToLongTimeString();

            string query = string.Format("select checkedIn,checkedOut from {0} where info <> 'Dummy' and status={3} and leistungseinheitid={1} and ('{2}' between von and bis)",
                             TABLENAME, dLeistungseinheitId, dVon, Constants.STATUS_GUELTIG);

            FormDataHandler data = new FormDataHandler(m_db.dtrSelectSQL(query));

            if (data.check())
            {
                // The branches are tested in order. checkedOut = 1 gives 2 whatever checkedIn
                // holds; any other combination, such as checkedIn = 2, leaves the result at 0.
                if ((int)data.get("checkedIn") == 0 && (int)data.get("checkedOut") == 0)
                {
                    dRes = 0; // nix
                }
                else if ((int)data.get("checkedIn") == 1 && (int)data.get("checkedOut") == 0)
                {
                    dRes = 1; // in
                }
                else if ((int)data.get("checkedOut") == 1)
                {
                    dRes = 2; // out
                }
            }

            return dRes;
        }

        /// <summary>
        /// Counts check-ins whose checkinDatum lies between dtV and dtB inclusive, using the full
        /// date and time of both. The inner grouping by von, bis and unit means several rows for
        /// the same stay add one to the count.
        /// </summary>
        public int getCntCheckIn(int dMandantId, DateTime dtV, DateTime dtB)
        {
            int dRes = 0;
            string dVon = dtV.ToShortDateString() + " " + dtV.ToLongTimeString();
            string dBis = dtB.ToShortDateString() + " " + dtB.ToLongTimeString();

            // Rows whose checkinDatum equals Util.getMinDate(), formatted the same way as the
            // bounds, are excluded explicitly.
            string query = string.Format("select count(*) as cnt from (select von,bis,leistungseinheitid from {0} where status={6} and info <> 'Dummy' and mandantid = {1} and checkedIn=1 and checkinDatum <> '{4} {5}' and (checkinDatum between '{2}' and '{3}') group by von,bis,leistungseinheitid) t",
                             TABLENAME, dMandantId, dVon, dBis, Util.getMinDate().ToShortDateString(), Util.getMinDate().ToLongTimeString(),
                             Constants.STATUS_GUELTIG);

            FormDataHandler data = new FormDataHandler(m_db.dtrSelectSQL(query));

            if (data.check())
            {
                dRes = (int)data.get("cnt");
            }

            return dRes;
        }

        /// <summary>
        /// Counts check-outs whose checkoutDatum falls in the inclusive range. Rows are grouped per
        /// von, bis and unit as in getCntCheckIn, and rows whose checkoutDatum equals
        /// Util.getMinDate() are excluded.
        /// </summary>
        public int getCntCheckOut(int dMandantId, DateTime dtV, DateTime dtB)
        {
            int dRes = 0;
            string dVon = dtV.ToShortDateString() + " " + dtV.ToLongTimeString();
            string dBis = dtB.ToShortDateString() + " " + dtB.ToLongTimeString();

            string query = string.Format("select count(*) as cnt from (select von,bis,leistungseinheitid from {0} where status={6} and info <> 'Dummy' and mandantid = {1} and checkedOut=1 and checkoutDatum <> '{4} {5}' and (checkoutDatum between '{2}' and '{3}') group by von,bis,leistungseinheitid) t",
                             TABLENAME, dMandantId, dVon, dBis, Util.getMinDate().ToShortDateString(),
                             Util.getMinDate().ToLongTimeString(), Constants.STATUS_GUELTIG);

            FormDataHandler data = new FormDataHandler(m_db.dtrSelectSQL(query));

            if (data.check())
            {
                dRes = (int)data.get("cnt");
            }

            return dRes;
        }

        /// <summary>
        /// Counts stays of the mandant that start within the range but are neither checked in nor
        /// out. Rows are grouped per von, bis and unit, so duplicate rows of one stay count once.
        /// </summary>
        public int getCntNoShow(int dMandantId, DateTime dtV, DateTime dtB)
        {
            int dRes = 0;
            string dVon = dtV.ToShortDateString() + " " + dtV.ToLongTimeString();
            string dBis = dtB.ToShortDateString() + " " + dtB.ToLongTimeString();

            string query = string.Format("select count(*) as cnt from (select von,bis,leistungseinheitid from {0} where status={6} and info <> 'Dummy' and mandantid = {1} and checkedIn=0 and checkedOut=0 and von <> '{4} {5}' and (von between '{2}' and '{3}') group by von,bis,leistungseinheitid) t",
                             TABLENAME, dMandantId, dVon, dBis,Util.getMinDate().ToShortDateString(),
                             Util.getMinDate().ToLongTimeString(), Constants.STATUS_GUELTIG);

            FormDataHandler data = new FormDataHandler(m_db.dtrSelectSQL(query));

            if (data.check())
            {
                dRes = (int)data.get("cnt");
            }

            return dRes;
        }

        /// <summary>
        /// Returns the ids of valid, non-dummy rows present during a meal window. The boundary
        /// rules depend on dVerpflArt. For a value matching none of the four meal constants, no
        /// branch assigns the query.
        /// </summary>
        public List<int> getBelegungIds4Verpflegung(int dMandantId, DateTime dtVon, DateTime dtBis, int dVerpflArt)
        {
            List<int> dBelIds = new List<int>();
            string dVon = dtVon.ToShortDateString() + " " + Constants.anreise_zeit;
            string dBis = dtBis.ToShortDateString() + " " + Constants.abreise_zeit;
            string query = "";
            // Breakfast uses bis >= and strict von <, so a stay whose bis equals the window start
            // is included, while one whose von equals the window end is not.
            if (dVerpflArt == Constants.VERPFLEGUNG_MORGENS)
            {
                query = string.Format("select id from {0} where info <> 'Dummy' and status={4} and mandantid = {1} and ((von < '{2}' and bis >= '{3}') or (von >= '{2}' and bis <= '{3}') or (von < '{3}' and bis >= '{3}') or (von < '{2}' and bis >= '{2}') )",
                TABLENAME, dMandantId, dVon, dBis,Constants.STATUS_GUELTIG);
            }
            else if (dVerpflArt == Constants.VERPFLEGUNG_MITTAGS)
            {
                // Lunch uses von <= and strict bis >, the reverse of breakfast. A stay whose bis
                // equals the window start is excluded, and one whose von equals the window end is
                // included.
                query = string.Format("select id from {0} where info <> 'Dummy' and status={4} and mandantid = {1} and ((von <= '{2}' and bis > '{3}') or (von >= '{2}' and bis <= '{3}') or (von <= '{3}' and bis > '{3}') or (von <= '{2}' and bis > '{2}') )",
                     TABLENAME, dMandantId, dVon, dBis,Constants.STATUS_GUELTIG);
            }
            else if (dVerpflArt == Constants.VERPFLEGUNG_NACHMITTAGS)
            {
                // Same boundary rule as the lunch query.
                query = string.Format("select id from {0} where info <> 'Dummy' and status={4} and mandantid = {1} and ((von <= '{2}' and bis > '{3}') or (von >= '{2}' and bis <= '{3}') or (von <= '{3}' and bis > '{3}') or (von <= '{2}' and bis > '{2}') )",
                     TABLENAME, dMandantId, dVon, dBis,Constants.STATUS_GUELTIG);
            }
            else if (dVerpflArt == Constants.VERPFLEGUNG_ABENDS)
            {
                // Same boundary rule as the lunch query.
                query = string.Format("select id from {0} where info <> 'Dummy' and status={4} and mandantid = {1} and ((von <= '{2}' and bis > '{3}') or (von >= '{2}' and bis <= '{3}') or (von <= '{3}' and bis > '{3}') or (von <= '{2}' and bis > '{2}') )",
                     TABLENAME, dMandantId, dVon, dBis,Constants.STATUS_GUELTIG);
            }

            FormDataHandler data = new FormDataHandler(m_db.dtrSelectSQL(query));

            if (data.check())
            {
                do
                {
                    // One id is added per row; rows are not grouped, so the list can hold several
                    // rows of the same stay.
                    dBelIds.Add((int)data.get("id"));
                } while (data.next());
            }

            return dBelIds;
        }

        /// <summary>
        /// Returns the status-0, non-dummy rows of a mandant that overlap the window, optionally
        /// narrowed by unit ids or leistung ids, and by channels. Unit ids take precedence: when
        /// that list is non-empty, dLeistungId is ignored.
        /// </summary>
        public List<BelegungenStruct> getBelegungenList(int dMandantId, DateTime dtVon, DateTime dtBis,
                                                         List<int> dLeistungId, 
                                                         List<int> dLeistungseinheitId,
                                                         List<int> dBuchungskanal)
        {
            List<BelegungenStruct> res = new List<BelegungenStruct>();
            BelegungenStruct bel_res = null;
            string dVon = dtVon.ToShortDateString() + " " + Constants.anreise_zeit;
            string dBis = dtBis.ToShortDateString() + " " + Constants.abreise_zeit;

            // Branches three and four use <= and >=, so unlike getBelegung, a row whose bis equals
            // the window start, or whose von equals its end, is included.
            string query = string.Format("select * from {0} where info <> 'Dummy' and status=0 and mandantid = {1} and ((von < '{2}' and bis > '{3}') or (von >= '{2}' and bis <= '{3}') or (von <= '{3}' and bis >= '{3}') or (von <= '{2}' and bis >= '{2}') )",
                TABLENAME, dMandantId, dVon, dBis);

            // Example: units [3, 7] and channels [1] append "and (leistungseinheitid=3 or
            // leistungseinheitid=7)" and then "and (buchungskanal=1)". Each group starts straight
            // after the previous closing parenthesis. A null or empty list adds no condition.
            if (dLeistungseinheitId != null && dLeistungseinheitId.Count > 0)
            {
                query += "and (";
                bool bnot1st = false;
                foreach (int d in dLeistungseinheitId)
                {
                    if (bnot1st)
                        query += " or ";

                    query += string.Format("leistungseinheitid={0}", d);
                    bnot1st = true;
                }
                query += ")";
            }
            else if (dLeistungId != null && dLeistungId.Count > 0)
            {
                query += "and (";
                bool bnot1st = false;
                foreach (int d in dLeistungId)
                {
                    if (bnot1st)
                        query += " or ";

                    query += string.Format("leistungid={0}", d);
                    bnot1st = true;
                }
                query += ")";
            }

            // The channel group is combined with AND, so a row must match both the unit or
            // leistung group and one of the channels.
            if (dBuchungskanal != null && dBuchungskanal.Count > 0)
            {
                query += "and (";
                bool bnot1st = false;
                foreach (int d in dBuchungskanal)
                {
                    if (bnot1st)
                        query += " or ";

                    query += string.Format("buchungskanal={0}", d);
                    bnot1st = true;
                }
                query += ")";
            }

            FormDataHandler data = new FormDataHandler(m_db.dtrSelectSQL(query));


            if (data.check())
            {
                do
                {
                    bel_res = new BelegungenStruct(data);
                    res.Add(bel_res);
                } while (data.next());
            }

            return res;
        }

        /// <summary>
        /// Statistics variant of getBelegungenList that joins leistungseinheit, so the leistung
        /// filter uses the unit's leistungid (l.leistungid) and not the row's own column. Overlap
        /// comparisons here are strict, as in getBelegung.
        /// </summary>
        public List<BelegungenStruct> getBelegungen4StatistikList(int dMandantId, DateTime dtVon, DateTime dtBis,
                                                                 List<int> dLeistungId,
                                                                 List<int> dLeistungseinheitId,
                                                                 List<int> dBuchungskanal,
                                                                 bool bInklReservierung)
        {
            List<BelegungenStruct> res = new List<BelegungenStruct>();
            BelegungenStruct bel_res = null;
            string dVon = dtVon.ToShortDateString() + " " + Constants.anreise_zeit;
            string dBis = dtBis.ToShortDateString() + " " + Constants.abreise_zeit;

            string query = "";
            // When reservations are excluded, only rows with reservierung = 0 are returned;
            // otherwise the reservierung column is not filtered.
            if (bInklReservierung)
            {
                query = string.Format("select b.* from {0} b inner join leistungseinheit l on b.leistungseinheitid=l.id where b.info <> 'Dummy' and b.status=0 and b.mandantid = {1} and ((b.von < '{2}' and b.bis > '{3}') or (b.von >= '{2}' and b.bis <= '{3}') or (b.von < '{3}' and b.bis > '{3}') or (b.von < '{2}' and b.bis > '{2}') )",
                TABLENAME, dMandantId, dVon, dBis);
            }
            else
            {
                query = string.Format("select b.* from {0} b inner join leistungseinheit l on b.leistungseinheitid=l.id where b.reservierung=0 and b.info <> 'Dummy' and b.status=0 and b.mandantid = {1} and ((b.von < '{2}' and b.bis > '{3}') or (b.von >= '{2}' and b.bis <= '{3}') or (b.von < '{3}' and b.bis > '{3}') or (b.von < '{2}' and b.bis > '{2}') )",
                  TABLENAME, dMandantId, dVon, dBis);
            }

            // As in getBelegungenList, a non-empty unit list replaces the leistung list, and each
            // OR group is appended right after the previous closing parenthesis.
            if (dLeistungseinheitId != null && dLeistungseinheitId.Count > 0)
            {
                query += "and (";
                bool bnot1st = false;
                foreach (int d in dLeistungseinheitId)
                {
                    if (bnot1st)
                        query += " or ";

                    query += string.Format("b.leistungseinheitid={0}", d);
                    bnot1st = true;
                }
                query += ")";
            }
            else if (dLeistungId != null && dLeistungId.Count > 0)
            {
                query += "and (";
                bool bnot1st = false;
                foreach (int d in dLeistungId)
                {
                    if (bnot1st)
                        query += " or ";

                    query += string.Format("l.leistungid={0}", d);
                    bnot1st = true;
                }
                query += ")";
            }

            if (dBuchungskanal != null && dBuchungskanal.Count > 0)
            {
                query += "and (";
                bool bnot1st = false;
                foreach (int d in dBuchungskanal)
                {
                    if (bnot1st)
                        query += " or ";

                    query += string.Format("b.buchungskanal={0}", d);
                    bnot1st = true;
                }
                query += ")";
            }

            FormDataHandler data = new FormDataHandler(m_db.dtrSelectSQL(query));


            if (data.check())
            {
                do
                {
                    bel_res = new BelegungenStruct(data);
                    res.Add(bel_res);
                } while (data.next());
            }

            return res;
        }

        /// <summary>
        /// Returns status-0 rows flagged as reservations that have a reservierungBis later than the
        /// base literal, earliest deadline first. ISNULL maps a missing reservierungBis to that
        /// same literal, so rows without a deadline are dropped. No 'Dummy' filter applies.
        /// </summary>
        public List<BelegungenStruct> getReservierungen(int dMandantId)
        {
            List<BelegungenStruct> res = new List<BelegungenStruct>();
            BelegungenStruct bel_res = null;
            FormDataHandler data = new FormDataHandler(m_db.dtrSelectSQL(
                string.Format("select * from {0} where mandantid = {1} and status=0 and reservierung=1 and ISNULL(reservierungBis,'0001-01-01') > '0001-01-01' order by reservierungBis",
                TABLENAME, dMandantId)));

            if (data.check())
            {
                do
                {
                    bel_res = new BelegungenStruct(data);
                    res.Add(bel_res);
                } while (data.next());
            }

            return res;
        }

        /// <summary>
        /// Loads one row by id regardless of status or info, so deleted or dummy rows are returned
        /// too; null when no row exists.
        /// </summary>
        public BelegungenStruct getBelegung(int id)
        {
            BelegungenStruct res = null;

            FormDataHandler datalp = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));

            if (datalp.check())
            {
                res = new BelegungenStruct(datalp);
            }

            return res;
        }

        /// <summary>
        /// Returns every row of the unit, without status, info or date filters.
        /// </summary>
        public List<BelegungenStruct> getBelegungenFromLeistungeinheitId(int leid)
        {
            List<BelegungenStruct> res = new List<BelegungenStruct>();
            BelegungenStruct bel_res = null;
            FormDataHandler datalp = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where leistungseinheitid = " + leid.ToString()));

            if (datalp.check())
            {
                do
                {
                    bel_res = new BelegungenStruct(datalp);
                    res.Add(bel_res);
                } while (datalp.next());
            }

            return res;
        }

        /// <summary>
        /// Returns every row with the given gruppeid, without status or info filters.
        /// </summary>
        public List<BelegungenStruct> getBelegungenFromGruppeId(int gid)
        {
            List<BelegungenStruct> res = new List<BelegungenStruct>();
            BelegungenStruct bel_res = null;
            FormDataHandler datalp = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where gruppeid = " + gid.ToString()));

            if (datalp.check())
            {
                do
                {
                    bel_res = new BelegungenStruct(datalp);
                    res.Add(bel_res);
                } while (datalp.next());
            }

            return res;
        }

        /// <summary>
        /// Returns the valid rows of the unit whose von is later than the current local date and
        /// time, dummy rows included. An empty list means the unit has no future occupancy.
        /// </summary>
        public List<BelegungenStruct> checkExistingLeistungeinheitenInFuture(int leid)
        {
            List<BelegungenStruct> res = new List<BelegungenStruct>();
            BelegungenStruct bel_res = null;
            string query = string.Format("select * from {0} where status={3} and leistungseinheitid = {4} and von > '{1} {2}'",TABLENAME,DateTime.Now.ToShortDateString(),DateTime.Now.ToLongTimeString(),Constants.STATUS_GUELTIG,leid);
            FormDataHandler datalp = new FormDataHandler(m_db.dtrSelectSQL(query));

            if (datalp.check())
            {
                do
                {
                    bel_res = new BelegungenStruct(datalp);
                    res.Add(bel_res);
                } while (datalp.next());
            }

            return res;
        }

        /// <summary>
        /// Finds a guest's earliest finished stay, joined through buchungpos to valid bookings with
        /// bis before today. It returns von and writes bis into dtBis. Without a match it returns
        /// DateTime.MinValue and leaves dtBis as the caller passed it.
        /// </summary>
        public DateTime getFirstAufenthalt(int dGastId, ref DateTime dtBis)
        {
            DateTime dt = DateTime.MinValue;
            // DateTime.Today goes into the SQL through string.Format's default formatting, which
            // is current-culture date and time at midnight.
            string strSQL = string.Format("select TOP(1) bel.von, bel.bis from belegungen bel inner join buchungpos p on p.belegungid = bel.id inner join buchungen bu on bu.id = p.buchungid where bu.status={2} and bel.status={2} and bu.gastid = {0} and bel.bis < '{1}' order by bel.von asc",
                                    dGastId,DateTime.Today,Constants.STATUS_GUELTIG);
            dbfield[] res = m_db.aSelectSQL(strSQL);
            if (res != null && res.Length > 0)
            {
                // res[0] and res[1] follow the select-list order, von then bis. A DBNull or null
                // value leaves the matching output unchanged.
                if (res[0].getValue() != null && res[0].getValue() != DBNull.Value)
                    dt = (DateTime)res[0].getValue();
                if (res[1].getValue() != null && res[1].getValue() != DBNull.Value)
                    dtBis = (DateTime)res[1].getValue();
            }
            return dt;
        }

        /// <summary>
        /// Like getFirstAufenthalt, but ordered by bis descending, so the stay with the latest
        /// departure before today is read.
        /// </summary>
        public DateTime getLastAufenthalt(int dGastId, ref DateTime dtBis)
        {
            DateTime dt = DateTime.MinValue;
            string strSQL = string.Format("select bel.von, bel.bis from belegungen bel inner join buchungpos p on p.belegungid = bel.id inner join buchungen bu on bu.id = p.buchungid where bu.status={2} and bel.status={2} and bu.gastid = {0} and bel.bis < '{1}' order by bel.bis desc",
                                    dGastId,DateTime.Today,Constants.STATUS_GUELTIG);
            dbfield[] res = m_db.aSelectSQL(strSQL);
            if (res != null && res.Length > 0)
            {
                if (res[0].getValue() != null && res[0].getValue() != DBNull.Value)
                    dt = (DateTime)res[0].getValue();
                if (res[1].getValue() != null && res[1].getValue() != DBNull.Value)
                    dtBis = (DateTime)res[1].getValue();
            }
            return dt;
        }

        /// <summary>
        /// Returns the number of finished stays of the guest and writes the earliest von into
        /// dtSeit. Because the count runs over the join, a belegung linked through several
        /// positions of valid bookings is counted once per position.
        /// </summary>
        public int getCntAufenthalte(int dGastId, ref DateTime dtSeit)
        {
            int dCnt = 0;
            string strSQL = string.Format("select count(*) as cnt, min(bel.von) from belegungen bel inner join buchungpos p on p.belegungid = bel.id inner join buchungen bu on bu.id = p.buchungid where bu.status={2} and bel.status={2} and bu.gastid = {0} and bel.bis < '{1}'",
                                    dGastId,DateTime.Today,Constants.STATUS_GUELTIG);
            dbfield[] res = m_db.aSelectSQL(strSQL);
            if (res != null && res.Length > 0)
            {
                if (res[0].getValue() != null && res[0].getValue() != DBNull.Value)
                    dCnt = (int)res[0].getValue();
                if (res[1].getValue() != null && res[1].getValue() != DBNull.Value)
                    dtSeit = (DateTime)res[1].getValue();
            }
            return dCnt;
        }

        /// <summary>
        /// Returns the unit number of the stay with the latest departure before today, or an empty
        /// string when the guest has none.
        /// </summary>
        public string getLastZimmer(int dGastId)
        {
            string sZim = "";
            
            string strSQL = string.Format("select nummer from belegungen bel inner join buchungpos p on p.belegungid = bel.id inner join buchungen bu on bu.id = p.buchungid inner join leistungseinheit le on le.id = bel.leistungseinheitid where bu.status={2} and bel.status={2} and bu.gastid = {0} and bel.bis < '{1}' order by bel.bis desc",
                                    dGastId,DateTime.Today,Constants.STATUS_GUELTIG);
            dbfield[] res = m_db.aSelectSQL(strSQL);
            if (res != null && res.Length > 0)
            {
                if (res[0].getValue() != null && res[0].getValue() != DBNull.Value)
                    sZim = (string)res[0].getValue();
            }
            return sZim;
        }

        /// <summary>
        /// Finds the guest's next stay: the one with the earliest von after today at midnight, so a
        /// stay starting later today qualifies. von is returned and bis is written into dtBis.
        /// </summary>
        public DateTime getNextAufenthalt(int dGastId, ref DateTime dtBis)
        {
            DateTime dt = DateTime.MinValue;
            string strSQL = string.Format("select bel.von,bel.bis from belegungen bel inner join buchungpos p on p.belegungid = bel.id inner join buchungen bu on bu.id = p.buchungid where bu.status={2} and bel.status={2} and bu.gastid = {0} and bel.von > '{1}' order by bel.von",
                                    dGastId,DateTime.Today,Constants.STATUS_GUELTIG);
            dbfield[] res = m_db.aSelectSQL(strSQL);
            if (res != null && res.Length > 0)
            {
                if (res[0].getValue() != null && res[0].getValue() != DBNull.Value)
                    dt = (DateTime)res[0].getValue();
                if (res[1].getValue() != null && res[1].getValue() != DBNull.Value)
                    dtBis = (DateTime)res[1].getValue();
            }
            return dt;
        }
        
        /// <summary>
        /// Deletes a row by id. On success it marks the planner dirty and, if the row could be read
        /// beforehand, notifies both OTA beans with its leistung and date range. The row is read
        /// before deletion because its data is gone afterwards.
        /// </summary>
        public bool delete(int id)
        {
            // The row is read through a second bean, which builds its own database object from
            // m_db's connection string.
            BelegungenBean belBean = new BelegungenBean(m_db);
            BelegungenStruct bel = belBean.getBelegung(id);

            bool bRes = m_db.execute(string.Format("delete from " + TABLENAME + " where id = {0}", id));
            if (bRes)
            {
                DirtyValsBean.setDirty(m_db, Constants.DIRTYVAL_KEY_TERMINPLAN);
                if (bel != null)
                {
                    OtaBelegungBean.modifyBelegung(m_db, bel.Leistungid, bel.Von, bel.Bis, bel.Lastchangeuser);
                    OtaTomasBelegungBean.modifyBelegung(m_db, bel.Leistungid, bel.Von, bel.Bis, bel.Lastchangeuser);
                }

            }

            return bRes;
        }

        /// <summary>
        /// Double quotes become single quotes, then every single quote is doubled for the SQL
        /// literal. For example, a"b is stored as a'b. A null sBelInfo throws at Replace.
        /// </summary>
        public bool updateBelInfo(int id,string sBelInfo)
        {
            string strSQL = string.Format("update {0} set info='{1}' where id={2}", TABLENAME,sBelInfo.Replace("\"","'").Replace("'","''"), id);
            return m_db.execute(strSQL);
        }

        /// <summary>
        /// id 0 forces the insert path. DateTime.MinValue as the original start skips the old-range
        /// OTA notification.
        /// </summary>
        public bool save(BelegungenStruct newdata)
        {
            return save(newdata, 0,DateTime.MinValue,DateTime.MinValue);
        }

        /// <summary>
        /// Returns true as soon as one of the compared fields differs, and false when either side
        /// is null. The check-in and check-out fields, abgerechnet, the counters and the
        /// last-change data are not compared, so changes only to those produce no history row.
        /// </summary>
        public bool hasChanges(BelegungenStruct histdata, BelegungenStruct newdata)
        {
            bool bRes = false;

            if (histdata != null && newdata != null)
            {
                if (histdata.Mandantid != newdata.Mandantid)
                    bRes = true;
                else if (histdata.Leistungid != newdata.Leistungid)
                    bRes = true;
                else if (histdata.Leistungseinheitid != newdata.Leistungseinheitid)
                    bRes = true;
                else if (histdata.Von != newdata.Von)
                    bRes = true;
                else if (histdata.Bis != newdata.Bis)
                    bRes = true;
                else if (histdata.Info != newdata.Info)
                    bRes = true;
                else if (histdata.Buchungskanal != newdata.Buchungskanal)
                    bRes = true;
                else if (histdata.Status != newdata.Status)
                    bRes = true;
                else if (histdata.Reservierung != newdata.Reservierung)
                    bRes = true;
                else if (histdata.Externalid != newdata.Externalid)
                    bRes = true;
                else if (histdata.GruppeId != newdata.GruppeId)
                    bRes = true;
                else if (histdata.ReservierungBis != newdata.ReservierungBis)
                    bRes = true; 
            }
            return bRes;
        }

        public bool historize(BelegungenStruct histdata, BelegungenStruct newdata)
        {
            // Saving a row with deleted status writes no history.
            if (newdata.Status == Constants.STATUS_GELOESCHT)
                return false;

            // An old row whose info is exactly "Neue Buchung" is not historized. A null histdata
            // or null Info throws here; save catches that.
            if (histdata.Info.Equals("Neue Buchung"))
                return false;

            if (hasChanges(histdata, newdata))
            {
                dbfield[] fields = null;
                // The 25 names and the setValue indexes below must stay in the same order; index i
                // fills column names[i].
                fields = Util.getDbFields(25, new string[] { "histat", "histuser", "id", "mandantid", "leistungid", "leistungseinheitid", "von", "bis", "info", "buchungskanal", "lastchange", "lastchangeuser", "status", "reservierung", "checkedin", "checkedout", "abgerechnet", "externalid", "gruppeid", "reservierungBis", "checkinZaehlerstand", "checkinDatum", "checkoutZaehlerstand", "checkoutDatum","externalidIdxNumber" }, null);
                // The history timestamp and user describe this change, while every later field
                // copies the old row.
                fields[0].setValue(DateTime.Now);
                fields[1].setValue(newdata.Lastchangeuser);

                fields[2].setValue(histdata.Id);
                fields[3].setValue(histdata.Mandantid);
                fields[4].setValue(histdata.Leistungid);
                fields[5].setValue(histdata.Leistungseinheitid);
                fields[6].setValue(histdata.Von);
                fields[7].setValue(histdata.Bis);
                fields[8].setValue(histdata.Info);
                fields[9].setValue(histdata.Buchungskanal);
                fields[10].setValue(histdata.Lastchange);
                fields[11].setValue(histdata.Lastchangeuser);

                fields[12].setValue(histdata.Status);
                fields[13].setValue(histdata.Reservierung);
                fields[14].setValue(histdata.CheckedIn);
                fields[15].setValue(histdata.CheckedOut);
                fields[16].setValue(histdata.Abgerechnet);
                fields[17].setValue(histdata.Externalid);
                fields[18].setValue(histdata.GruppeId);
                fields[19].setValue(histdata.ReservierungBis);
                fields[20].setValue(histdata.CheckInZaehlerstand);
                fields[21].setValue(histdata.CheckInDatum);
                fields[22].setValue(histdata.CheckOutZaehlerstand);
                fields[23].setValue(histdata.CheckOutDatum);
                fields[24].setValue(histdata.ExternalidIdxNumber);

                // Returns whether the history insert succeeded, or false when nothing was written.
                return m_db.save(TABLENAME_HISTORIE, fields);
            }
            return false;
        }

        /// <summary>
        /// Updates when id &gt; 0 and a row with that id exists; otherwise it inserts, even for a
        /// positive id that no longer exists. dtVonOrg and dtBisOrg give the range before the edit,
        /// and DateTime.MinValue for dtVonOrg means there was none.
        /// </summary>
        public bool save(BelegungenStruct newdata, int id, DateTime dtVonOrg, DateTime dtBisOrg)
        {
            bool bRes = false;
            dbfield[] fields = null;
            // Both OTA flags are reset first, so a call that skips the OTA notifications leaves
            // them true.
            OtaEvlerexModifyReturn1 = true;
            OtaEvlerexModifyReturn2 = true;

            BelegungenStruct histdata = null;
            if (id > 0)
            {
                histdata = getBelegung(id);
            }

            if (histdata != null)
            {
                // The key is built only for the update path, from the id argument and not from
                // newdata.Id.
                keytype[] key = Util.getKeyField("id", id);

                // A failure while writing history is swallowed, so the update below still runs.
                try
                {
                    historize(histdata, newdata);
                }
                catch (Exception)
                {
                }

                // 22 columns. The setValue indexes must match this name order, and the insert
                // branch repeats the same list.
                fields = Util.getDbFields(22, new string[] { "mandantid", "leistungid", "leistungseinheitid", "von", "bis", "info", "buchungskanal", "lastchange", "lastchangeuser", "status", "reservierung", "checkedin", "checkedout", "abgerechnet", "externalid", "gruppeid", "reservierungBis", "checkinZaehlerstand", "checkinDatum", "checkoutZaehlerstand", "checkoutDatum", "externalidIdxNumber" }, null);
                fields[0].setValue(newdata.Mandantid);
                fields[1].setValue(newdata.Leistungid);
                fields[2].setValue(newdata.Leistungseinheitid);
                fields[3].setValue(newdata.Von);
                fields[4].setValue(newdata.Bis);
                fields[5].setValue(newdata.Info);
                fields[6].setValue(newdata.Buchungskanal);
                fields[7].setValue(newdata.Lastchange);
                fields[8].setValue(newdata.Lastchangeuser);

                fields[9].setValue(newdata.Status);
                fields[10].setValue(newdata.Reservierung);
                fields[11].setValue(newdata.CheckedIn);
                fields[12].setValue(newdata.CheckedOut);
                fields[13].setValue(newdata.Abgerechnet);
                fields[14].setValue(newdata.Externalid);
                fields[15].setValue(newdata.GruppeId);
                fields[16].setValue(newdata.ReservierungBis);
                fields[17].setValue(newdata.CheckInZaehlerstand);
                fields[18].setValue(newdata.CheckInDatum);
                fields[19].setValue(newdata.CheckOutZaehlerstand);
                fields[20].setValue(newdata.CheckOutDatum);
                fields[21].setValue(newdata.ExternalidIdxNumber);

                bRes = m_db.update(TABLENAME, fields, key);
            }
            else
            {
                fields = Util.getDbFields(22, new string[] { "mandantid", "leistungid", "leistungseinheitid", "von", "bis", "info", "buchungskanal", "lastchange", "lastchangeuser", "status", "reservierung", "checkedin", "checkedout", "abgerechnet", "externalid", "gruppeid", "reservierungBis", "checkinZaehlerstand", "checkinDatum", "checkoutZaehlerstand", "checkoutDatum", "externalidIdxNumber" }, null);
                fields[0].setValue(newdata.Mandantid);
                fields[1].setValue(newdata.Leistungid);
                fields[2].setValue(newdata.Leistungseinheitid);
                fields[3].setValue(newdata.Von);
                fields[4].setValue(newdata.Bis);
                fields[5].setValue(newdata.Info);
                fields[6].setValue(newdata.Buchungskanal);
                fields[7].setValue(newdata.Lastchange);
                fields[8].setValue(newdata.Lastchangeuser);

                fields[9].setValue(newdata.Status);
                fields[10].setValue(newdata.Reservierung);
                fields[11].setValue(newdata.CheckedIn);
                fields[12].setValue(newdata.CheckedOut);
                fields[13].setValue(newdata.Abgerechnet);
                fields[14].setValue(newdata.Externalid);
                fields[15].setValue(newdata.GruppeId);
                fields[16].setValue(newdata.ReservierungBis);
                fields[17].setValue(newdata.CheckInZaehlerstand);
                fields[18].setValue(newdata.CheckInDatum);
                fields[19].setValue(newdata.CheckOutZaehlerstand);
                fields[20].setValue(newdata.CheckOutDatum);
                fields[21].setValue(newdata.ExternalidIdxNumber);

                // On a successful insert, newdata.Id receives the new row's id, so the caller's
                // object can be used for a later update.
                bRes = m_db.save(TABLENAME, fields);
                if (bRes)
                {
                    newdata.Id = m_db.getLastInsertedid();
                }
            }
            // The planner's dirty flag is set only when the write succeeded.
            if (bRes)
            {
                DirtyValsBean.setDirty(m_db, Constants.DIRTYVAL_KEY_TERMINPLAN);
            }
            // The OTA notifications run whether or not the write succeeded. When a stay is moved,
            // the old range is passed first and the new range next, so both date spans reach both
            // OTA beans. A null newdata.Info throws here.
            if (!dtVonOrg.Equals(DateTime.MinValue) && !newdata.Info.Equals("Dummy"))
            {
                OtaEvlerexModifyReturn1 = OtaBelegungBean.modifyBelegung(m_db, newdata.Leistungid, dtVonOrg, dtBisOrg, newdata.Lastchangeuser);
                OtaTomasBelegungBean.modifyBelegung(m_db, newdata.Leistungid, dtVonOrg, dtBisOrg, newdata.Lastchangeuser);
            }

            // Every non-dummy save notifies both OTA beans with the new range; only
            // OtaBelegungBean's result is kept.
            if (!newdata.Info.Equals("Dummy"))
            {
                OtaEvlerexModifyReturn2 = OtaBelegungBean.modifyBelegung(m_db, newdata.Leistungid, newdata.Von, newdata.Bis, newdata.Lastchangeuser);
                OtaTomasBelegungBean.modifyBelegung(m_db, newdata.Leistungid, newdata.Von, newdata.Bis, newdata.Lastchangeuser);
            }

            return bRes;
        }

        /// <summary>
        /// Returns the database object's last error text, for example after save, delete or
        /// updateBelInfo returns false.
        /// </summary>
        public string getLastError()
        {
            return m_db.getLastError();
        }
    }
}
