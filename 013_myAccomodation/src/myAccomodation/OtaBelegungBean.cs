/*
 * Keeps per-month availability strings for each service and external system in the otaBelegung
 * table, and tracks which of them still need sending. modifyBelegung and createBelegungen build a
 * month's string the same way. For each day they take the mapping's Maxanzahl capped at 80,
 * subtract the booked count from BelegungenBean.getBelStr4OtaCheck, floor the result at zero and
 * append the matching entry of Util.prepareEncodingBelegungBytes. save upserts rows, either by id
 * or by service, year, month and system. getBelegungen2Transfer selects rows whose string differs
 * from the last one sent, and saveTransfered records what was sent so those rows drop out of the
 * next selection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace myAccomodation
{
   public class OtaBelegungBean
    {
        /// <summary>
        /// Private connection built in the constructor; every query of this instance runs on it,
        /// not on the database object passed in.
        /// </summary>
        database m_db;
        /// <summary>
        /// Spliced into most statements here; the final update in createBelegungen spells the table
        /// name out instead, so a rename must touch both places.
        /// </summary>
        private String TABLENAME = "otaBelegung";

        /// <summary>
        /// Only the connection string is taken from db, so the finalizer closes this instance's own
        /// connection and never the caller's object.
        /// </summary>
        public OtaBelegungBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        /// <summary>
        /// Runs when the garbage collector finalizes the instance, so the connection stays open
        /// until then.
        /// </summary>
        ~OtaBelegungBean()
        {
            if (m_db != null)
                m_db.Close();
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' literal in the hand-built SQL;
        /// null stays null, and String.Format renders a null argument as an empty string.
        /// </summary>
        private static String escapeSql(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Recomputes the strings of every month from dtVon's month to dtBis's month, inclusive,
        /// for each mapping of service dLeistungId, but only for months that already have a row.
        /// Each rewritten row keeps its id, status and BelegungTransfered and gets the caller's
        /// user id and the current time. A failed save sets the result to false, but the loop goes
        /// on; no mappings, or none with Id &gt; 0, yields true.
        /// </summary>
        public static bool modifyBelegung(database db, int dLeistungId, DateTime dtVon, DateTime dtBis, int dUserId)
        {
            bool bRet = true;
            OtaMappingBean mapping = new OtaMappingBean(db);
            OtaBelegungStruct item = null;
            // The method is static, so it creates its own bean, and with it its own connection,
            // for the reads and saves below.
            OtaBelegungBean ota = new OtaBelegungBean(db);
            BelegungenBean bel = new BelegungenBean(db);
            List<OtaMappingStruct> dataList = mapping.getMappingOnLeistungid(dLeistungId);
            if (dataList.Count > 0)
            {
                foreach (OtaMappingStruct ms in dataList)
                {
                    if (ms != null && ms.Id > 0)
                    {
                        // Lookup from a free count to the text appended for one day, built once
                        // per mapping.
                        Hashtable h = Util.prepareEncodingBelegungBytes();
                        // Example: dtVon in November of year Y and dtBis in February of Y+1 gives
                        // months 11 to 12 of Y, then months 1 to 2 of Y+1; if dtBis lies in an
                        // earlier year than dtVon, nothing runs.
                        for (int year = dtVon.Year; year <= dtBis.Year; year++)
                        {
                            int endMonth = 12; ;
                            if (dtBis.Year == year)
                                endMonth = dtBis.Month;
                            int startMonth = 1;
                            if (dtVon.Year == year)
                                startMonth = dtVon.Month;
                            for (int month = startMonth; month <= endMonth; month++)
                            {
                                // Months without an existing row for this service and system are
                                // skipped, so this method never extends the stored range;
                                // createBelegungen writes new months.
                                if (ota.getBelegung(ms.Leistungid, year, month, ms.ExtSystem) != null)
                                {
                                    // Booked count per day, indexed from 0 for the first day of
                                    // the month; it must hold at least as many entries as the
                                    // month has days.
                                    int[] arBelegung = bel.getBelStr4OtaCheck(year, month, ms.Leistungid);
                                    String sBelStr = "";
                                    for (int tag = 0; tag < Util.daysOfMonth(month, year); tag++)
                                    {
                                        // Caps the maximum in the in-memory mapping object, so
                                        // later days and months of the same mapping see the capped
                                        // value too.
                                        if (ms.Maxanzahl > 80)
                                            ms.Maxanzahl = 80;
                                        // Free units for the day: Maxanzahl 5 with 3 booked gives
                                        // 2, while 6 booked gives -1, which is floored to 0 before
                                        // the lookup.
                                        Int32 iAnz = ms.Maxanzahl - arBelegung[tag];
                                        if (iAnz < 0)
                                            iAnz = 0;

                                        // h is keyed by the boxed int; a count with no entry
                                        // yields null, which formats as an empty string and so
                                        // adds nothing for that day.
                                        sBelStr += string.Format("{0}", h[iAnz]);
                                    }
                                    // Fetched again to get the full row to overwrite; the null
                                    // branch only applies if the row is gone after the check
                                    // above, and it then builds a new row with status 0.
                                    item = ota.getBelegung(ms.Leistungid, year, month, ms.ExtSystem);
                                    if (item == null)
                                    {
                                        item = new OtaBelegungStruct();
                                        item.Id = 0;
                                        item.ExtId = ms.ExtId;
                                        item.ExtSystem = ms.ExtSystem;
                                        item.Jahr = year;
                                        item.Monat = month;
                                        item.MandantId = ms.MandantId;
                                        item.Status = 0;
                                        item.LeistungId = ms.Leistungid;
                                    }
                                    item.Lastchange = DateTime.Now;
                                    item.Lastchangeuserid = dUserId;
                                    item.Belegung = sBelStr;
                                    // save finds the row by its Id and writes back the loaded
                                    // values, so only belegung, lastchange and the user change;
                                    // the stored BelegungTransfered stays, letting
                                    // getBelegungen2Transfer see the difference.
                                    if (ota.save(item) == false)
                                        bRet = false;
                                }
                            }
                        }


                    }

                }
            }
            else
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Writes the strings for mapping dMappingid from the current month through dtUntil's
        /// month, inclusive, then releases them for transfer. Rows are saved with status 2 and an
        /// empty BelegungTransfered, so getBelegungen2Transfer, which needs status 0, skips them
        /// while the batch is written. The closing update sets them all to 0 together, and since
        /// the sent string is empty, each month is picked up in full. Returns false only when
        /// dMappingid is not positive; individual save results are not checked.
        /// </summary>
        public bool createBelegungen(int dMappingid, DateTime dtUntil, int dUserId)
        {
            bool bRet = true;
            if (dMappingid > 0)
            {
                Hashtable h = Util.prepareEncodingBelegungBytes();
                OtaMappingBean mapping = new OtaMappingBean(m_db);
                OtaMappingStruct ms1 = mapping.getMapping(dMappingid); ;
                OtaBelegungStruct item = null;
                OtaBelegungBean ota = new OtaBelegungBean(m_db);
                BelegungenBean bel = new BelegungenBean(m_db);


                DateTime dtToday = System.DateTime.Today;
                // Starts at today's year and month, so past months are never rewritten; a dtUntil
                // before the current month runs no month at all, but the final update still runs.
                for (int year = dtToday.Year; year <= dtUntil.Year; year++)
                {
                    int endMonth = 12; ;
                    if (dtUntil.Year == year)
                        endMonth = dtUntil.Month;
                    int startMonth = 1;
                    if (dtToday.Year == year)
                        startMonth = dtToday.Month;
                    for (int month = startMonth; month <= endMonth; month++)
                    {

                        int[] arBelegung = bel.getBelStr4OtaCheck(year, month, ms1.Leistungid);
                        String sBelStr = "";
                        for (int tag = 0; tag < Util.daysOfMonth(month, year); tag++)
                        {
                            // Same cap, subtraction and floor as in modifyBelegung: Maxanzahl 100
                            // becomes 80, and 80 minus 85 booked is floored to 0.
                            if (ms1.Maxanzahl > 80)
                                ms1.Maxanzahl = 80;
                            Int32 iAnz = ms1.Maxanzahl - arBelegung[tag];
                            if (iAnz < 0)
                                iAnz = 0;

                            sBelStr += string.Format("{0}", h[iAnz]);
                        }

                        // Id 0 makes save look for an existing row by service, year, month and
                        // system and update it, so running this again overwrites months instead of
                        // duplicating them.
                        item = new OtaBelegungStruct();
                        item.ExtId = ms1.ExtId;
                        item.ExtSystem = ms1.ExtSystem;
                        item.Id = 0;
                        item.Jahr = year;
                        item.Monat = month;
                        item.MandantId = ms1.MandantId;
                        item.Status = 2;
                        item.LeistungId = ms1.Leistungid;
                        item.BelegungTransfered = "";


                        item.Lastchange = DateTime.Now;
                        item.Lastchangeuserid = dUserId;
                        item.Belegung = sBelStr;
                        ota.save(item);
                    }
                }
                // reset complete transfer after creating new complete transfer
                m_db.execute(string.Format("update otaBelegung set status=0 where leistungid = {0} and extId = '{1}' and mandantid = {2} and status=2", ms1.Leistungid, escapeSql(ms1.ExtId), ms1.MandantId));

            }
            else
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Größe eines Objekts als HASH um gleiche Datensätze zu erkennen
        /// </summary>
        /// <param name="sBelStr"></param>
        /// <returns></returns>
        public int getHash(String sBelStr)
        {
            // Equal strings give equal values, but different strings can share a value, so an
            // equal hash alone does not prove equal contents.
            return sBelStr.GetHashCode();
        }

        /// <summary>
        /// gibt den Belegungs-Datensatz zur Id zurück
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public OtaBelegungStruct getBelegung(int id)
        {
            OtaBelegungStruct ret = null;
            // The int id goes into the SQL unquoted; null is returned when no row matches.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (fdh.check())
            {
                ret = new OtaBelegungStruct();
                ret.Id = (int)fdh.get("id");
                ret.MandantId = (int)fdh.get("mandantid");
                ret.ExtSystem = ((string)fdh.get("extSystem"));
                ret.ExtId = ((string)fdh.get("extId"));
                ret.LeistungId = (int)fdh.get("leistungid");
                ret.Jahr = (int)fdh.get("jahr");
                ret.Monat = (int)fdh.get("monat");
                ret.Belegung = ((string)fdh.get("belegung"));
                ret.BelegungTransfered = ((string)fdh.get("belegungTransfered"));
                ret.Status = (int)fdh.get("status");
                ret.Lastchange = (DateTime)fdh.get("lastchange");
                ret.Lastchangeuserid = (int)fdh.get("lastchangeuserid");

            }
            return ret;
        }

        /// <summary>
        /// gibt den Belegungs-Datensatz zu Leistung, Jahr, Monat und externem System zurück
        /// </summary>
        /// <param name="leistungid"></param>
        /// <param name="jahr"></param>
        /// <param name="monat"></param>
        /// <param name="extSystem"></param>
        /// <returns></returns>
        public OtaBelegungStruct getBelegung(int leistungid, int jahr, int monat, string extSystem)
        {
            OtaBelegungStruct ret = null;
            // Does not filter on mandant or extId; if several rows match, only the first row the
            // reader yields is mapped. save uses this lookup to find an existing month when Id is
            // 0.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from " + TABLENAME + " where extSystem='{3}' and leistungid = {0} and jahr = {1} and monat = {2}", leistungid, jahr, monat, escapeSql(extSystem))));
            if (fdh.check())
            {
                ret = new OtaBelegungStruct();
                ret.Id = (int)fdh.get("id");
                ret.MandantId = (int)fdh.get("mandantid");
                ret.ExtSystem = ((string)fdh.get("extSystem"));
                ret.ExtId = ((string)fdh.get("extId"));
                ret.LeistungId = (int)fdh.get("leistungid");
                ret.Jahr = (int)fdh.get("jahr");
                ret.Monat = (int)fdh.get("monat");
                ret.Belegung = ((string)fdh.get("belegung"));
                ret.BelegungTransfered = ((string)fdh.get("belegungTransfered"));
                ret.Status = (int)fdh.get("status");
                ret.Lastchange = (DateTime)fdh.get("lastchange");
                ret.Lastchangeuserid = (int)fdh.get("lastchangeuserid");

            }
            return ret;
        }

        /// <summary>
        /// gibt die zu übertragenden Belegungen eines externen Systems zurück
        /// </summary>
        /// <param name="extSystem"></param>
        /// <returns></returns>
        public List<OtaBelegungStruct> getBelegungen2Transfer(String extSystem)
        {
            // Both filters 0, so the full overload takes its branch without a mandant or service
            // restriction.
            return getBelegungen2Transfer(0, 0, extSystem);
        }

        /// <summary>
        /// gibt die zu übertragenden Belegungen einer Leistung zurück
        /// </summary>
        /// <param name="leistungid"></param>
        /// <param name="extSystem"></param>
        /// <returns></returns>
        public List<OtaBelegungStruct> getBelegungen2TransferOnLeistung(int leistungid, String extSystem)
        {
            // Mandant 0, so the full overload takes its leistungid branch.
            return getBelegungen2Transfer(0, leistungid, extSystem);
        }

        /// <summary>
        /// gibt die zu übertragenden Belegungen eines Mandanten zurück
        /// </summary>
        /// <param name="mandantid"></param>
        /// <param name="extSystem"></param>
        /// <returns></returns>
        public List<OtaBelegungStruct> getBelegungen2TransferOnMandant(int mandantid, String extSystem)
        {
            // A non-zero mandantid takes precedence in the full overload, so the service filter 0
            // is irrelevant here anyway.
            return getBelegungen2Transfer(mandantid, 0, extSystem);
        }

         /// <summary>
        /// gibt die zu übertragenden Belegungen der nächsten zwei Jahre zurück
        /// </summary>
        /// <param name="mandantid"></param>
        /// <param name="leistungid"></param>
        /// <param name="extSystem"></param>
        /// <returns></returns>
        public List<OtaBelegungStruct> getBelegungen2Transfer(int mandantid, int leistungid, String extSystem)
        {
            List<OtaBelegungStruct> ret = new List<OtaBelegungStruct>();
            OtaBelegungStruct item = null; 
            string sStatement = "";

            // The window runs from the current year and month through the same month two years
            // ahead, both inclusive: in month 3 of year Y that is Y/3 up to (Y+2)/3. status = 0
            // excludes rows still held at 2 by a running createBelegungen.
            DateTime twoYearsFromToday = System.DateTime.Today.AddYears(2);
            // A non-zero mandantid wins, so leistungid is ignored whenever both are given; with
            // both 0 the query covers the whole system.
            if (mandantid != 0)
                sStatement = string.Format("select * from " + TABLENAME + " where status = 0 and extSystem = '{3}' and (jahr > {1} or (jahr = {1} and monat >= {2})) and (jahr < {4} or (jahr = {4} and monat <= {5})) and belegung <> belegungTransfered and mandantid = {0}", mandantid, DateTime.Now.Year, DateTime.Now.Month, escapeSql(extSystem), twoYearsFromToday.Year, twoYearsFromToday.Month);
            else if (leistungid != 0)
                sStatement = string.Format("select * from " + TABLENAME + " where status = 0 and extSystem = '{3}' and (jahr > {1} or (jahr = {1} and monat >= {2})) and (jahr < {4} or (jahr = {4} and monat <= {5})) and belegung <> belegungTransfered and leistungid = {0}",leistungid, DateTime.Now.Year, DateTime.Now.Month, escapeSql(extSystem),twoYearsFromToday.Year, twoYearsFromToday.Month);
            else
                sStatement = string.Format("select * from " + TABLENAME + " where status = 0 and extSystem = '{2}' and (jahr > {0} or (jahr = {0} and monat >= {1})) and (jahr < {3} or (jahr = {3} and monat <= {4})) and belegung <> belegungTransfered",  DateTime.Now.Year, DateTime.Now.Month, escapeSql(extSystem), twoYearsFromToday.Year, twoYearsFromToday.Month);


            // belegung <> belegungTransfered drops rows whose string was already sent unchanged;
            // under standard SQL a NULL in either column also fails this test.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sStatement));
            if (fdh.check())
            {
                // check() has already positioned on the first row, so the body runs before next()
                // advances; next() returning false ends the loop.
                do
                {
                    item = new OtaBelegungStruct();
                    item.Id = (int)fdh.get("id");
                    item.MandantId = (int)fdh.get("mandantid");
                    item.ExtSystem = ((string)fdh.get("extSystem"));
                    item.ExtId = ((string)fdh.get("extId"));
                    item.LeistungId = (int)fdh.get("leistungid");
                    item.Jahr = (int)fdh.get("jahr");
                    item.Monat = (int)fdh.get("monat");
                    item.Belegung = ((string)fdh.get("belegung"));
                    item.BelegungTransfered = ((string)fdh.get("belegungTransfered"));
                    item.Status = (int)fdh.get("status");
                    item.Lastchange = (DateTime)fdh.get("lastchange");
                    item.Lastchangeuserid = (int)fdh.get("lastchangeuserid");
                    ret.Add(item);
                    
                } while (fdh.next());
            }
            return ret;
        }

        public bool saveTransfered(int id, String sTransferedString)
        {
            String strSave = "";

            // Stores the string that was sent, so the row stops matching belegung <>
            // belegungTransfered until a later recompute changes belegung; the result is whatever
            // execute reports.
            strSave = String.Format("update {0} set BelegungTransfered='{1}' where id={2}", TABLENAME, escapeSql(sTransferedString), id);
            return m_db.execute(strSave);
        }


        /// <summary>
        /// Datensatz speichern
        /// </summary>
        /// <param name="newdata"></param>
        /// <returns></returns>
        public bool save(OtaBelegungStruct newdata)
        {
            bool bRet = false;
            dbfield[] fields = null;
            OtaBelegungStruct existingdata = null;
            keytype[] key = null;

            // Id > 0 looks the row up by id; otherwise the lookup is by service, year, month and
            // system, and a hit there updates that row instead of inserting a second one for the
            // month. An Id > 0 with no matching row falls through to an insert.
            if (newdata.Id > 0)
            {
                existingdata = getBelegung(newdata.Id);
                if (existingdata != null)
                    key = Util.getKeyField("id", newdata.Id);
            }
            else
            {
                existingdata = getBelegung(newdata.LeistungId, newdata.Jahr, newdata.Monat, newdata.ExtSystem);
                if (existingdata != null)
                    key = Util.getKeyField("id", existingdata.Id);
            }

            if (existingdata != null)
            {

                // Every column except id is written, so an update copies all of newdata, including
                // Status and BelegungTransfered; pass a fully loaded struct to keep them. Each
                // setValue index must follow this name array.
                fields = Util.getDbFields(11, new string[] { "mandantid", "extSystem", "extId", "leistungid", "jahr", "monat", "belegung", "belegungTransfered", "status", "lastchange", "lastchangeuserid" }, null);

                fields[0].setValue(newdata.MandantId);
                fields[1].setValue(newdata.ExtSystem);
                fields[2].setValue(newdata.ExtId);
                fields[3].setValue(newdata.LeistungId);
                fields[4].setValue(newdata.Jahr);
                fields[5].setValue(newdata.Monat);
                fields[6].setValue(newdata.Belegung);
                fields[7].setValue(newdata.BelegungTransfered);
                fields[8].setValue(newdata.Status);
                fields[9].setValue(newdata.Lastchange);
                fields[10].setValue(newdata.Lastchangeuserid);
                // key was set from whichever lookup found existingdata, so it always targets that
                // row's id.
                bRet = m_db.update(TABLENAME, fields, key);

            }
            else
            {
                fields = Util.getDbFields(11, new string[] { "mandantid", "extSystem", "extId", "leistungid", "jahr", "monat", "belegung", "belegungTransfered", "status", "lastchange", "lastchangeuserid" }, null);
                fields[0].setValue(newdata.MandantId);
                fields[1].setValue(newdata.ExtSystem);
                fields[2].setValue(newdata.ExtId);
                fields[3].setValue(newdata.LeistungId);
                fields[4].setValue(newdata.Jahr);
                fields[5].setValue(newdata.Monat);
                fields[6].setValue(newdata.Belegung);
                fields[7].setValue(newdata.BelegungTransfered);
                fields[8].setValue(newdata.Status);
                fields[9].setValue(newdata.Lastchange);
                fields[10].setValue(newdata.Lastchangeuserid);
                // newdata.Id is left unchanged after the insert; the new row's id is not read back
                // here.
                bRet = m_db.save(TABLENAME, fields);
            }

            return bRet;
        }

        /// <summary>
        /// löscht den Datensatz
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public bool delete(int Id)
        {
            // Removes the row by id; the result is what deleteReal returns.
            return (m_db.deleteReal(TABLENAME, "id", Id.ToString()));
        }


    }
}
