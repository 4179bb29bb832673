/*
 * Stores date-ranged condition rows in the konditionen table, keyed by leistungid, bereich and
 * rateplancode, each with an integer Wert. createKonditionen seeds four bereiche with Wert 1 over
 * the full allowed span through init. save(KonditionenStruct) then changes the value for a
 * sub-range by splitting each overlapping row into before, inside and after pieces, and writes
 * them through save(KonditionenStruct, int). Rows with an empty rateplancode act as the general
 * set: getKonditionen falls back to them when a code has no rows, and save may copy them under a
 * new code before splitting. Each bean opens its own connection from the caller's connection
 * string, and with Constants.OTA_KONDITIONEN_AKTIV set, each successful row write is also passed
 * to OtaKonditionenBean.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Security.Cryptography;
using myAccomodation;

namespace myAccomodation
{
    /// <summary>
    /// Holder for one konditionen row. Von and Bis default to DateTime.MinValue, which
    /// save(KonditionenStruct) rejects, so both must be set before saving through it.
    /// </summary>
    public class KonditionenStruct
    {
        private int id = 0;
        private int mandantid = 0;
        private int leistungid = 0;
        private string bereich = "";
        private DateTime von = DateTime.MinValue;
        private DateTime bis = DateTime.MinValue;
        private int wert = 0;
        private string rateplancode = "";

        public KonditionenStruct()
        {

        }

        /// <summary>
        /// Field-by-field copy that save uses to build split pieces. A piece keeps the source Id,
        /// and so updates that row, until a branch sets Id to 0 to force an insert.
        /// </summary>
        public KonditionenStruct(KonditionenStruct s)
        {
            this.id = s.id;
            this.mandantid = s.mandantid;
            this.leistungid = s.leistungid;
            this.bereich = s.bereich;
            this.von = Util.cloneDateTime(s.Von);
            this.bis = Util.cloneDateTime(s.Bis);
            this.wert = s.wert;
            this.rateplancode = s.rateplancode;
        }

        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        public int Mandantid
        {
            get
            {
                return mandantid;
            }
            set
            {
                mandantid = value;
            }
        }
        public int Leistungid
        {
            get
            {
                return leistungid;
            }
            set
            {
                leistungid = value;
            }
        }

        public string Bereich
        {
            get
            {
                return bereich;
            }
            set
            {
                bereich = value;
            }
        }

        public DateTime Von
        {
            get
            {
                return von;
            }
            set
            {
                von = value;
            }
        }

        public DateTime Bis
        {
            get
            {
                return bis;
            }
            set
            {
                bis = value;
            }
        }

        public int Wert
        {
            get
            {
                return wert;
            }
            set
            {
                wert = value;
            }
        }

        public string RatePlanCode
        {
            get
            {
                return this.rateplancode;
            }
            set
            {
                this.rateplancode = value;
            }
        }
    }

    /// <summary>
    /// A von/bis pair as returned by getZeitraueme.
    /// </summary>
    public class KonditionZeitraumStruct
    {
        public DateTime dtVon;
        public DateTime dtBis;

        public KonditionZeitraumStruct(DateTime v, DateTime b)
        {
            dtVon = v;
            dtBis = b;
        }
    }



    public class KonditionenBean
    {
        private database m_db;
        private string TABLENAME = "konditionen";

        /// <summary>
        /// Works on a new connection from db's connection string, so closing this bean's connection
        /// leaves the caller's connection open.
        /// </summary>
        public KonditionenBean(database db)
        {
            // clone db-connection!
            m_db = new database(db.getConnectionString());
        }

        ~KonditionenBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        /// <summary>
        /// Inserts four rows for the leistung, one each for the bereiche Anreise, Abreise, Mintage
        /// and VorausFrist, all with Wert 1 and an empty rateplancode. init stretches each row over
        /// the full allowed range and inserts it directly, without the splitting in
        /// save(KonditionenStruct). Calling this twice adds a second set, and need2create can be
        /// checked first.
        /// </summary>
        public void createKonditionen(int dMandantId, int dLeistungId)
        {
            KonditionenStruct kds = new KonditionenStruct();
            kds.Id = 0;
            kds.Leistungid = dLeistungId;
            kds.Mandantid = dMandantId;
            kds.Bereich = "Anreise";
            kds.Wert = 1;
            init(kds);

            kds = new KonditionenStruct();
            kds.Id = 0;
            kds.Leistungid = dLeistungId;
            kds.Mandantid = dMandantId;
            kds.Bereich = "Abreise";
            kds.Wert = 1;
            init(kds);

            kds = new KonditionenStruct();
            kds.Id = 0;
            kds.Leistungid = dLeistungId;
            kds.Mandantid = dMandantId;
            kds.Bereich = "Mintage";
            kds.Wert = 1;
            init(kds);

            kds = new KonditionenStruct();
            kds.Id = 0;
            kds.Leistungid = dLeistungId;
            kds.Mandantid = dMandantId;
            kds.Bereich = "VorausFrist";
            kds.Wert = 1;
            init(kds);

        }

        /// <summary>
        /// Copies every general row of the leistung, across all bereiche and ranges, as new rows
        /// under sRatePlanCode with the same Wert, Von and Bis. Each copy goes through save(kds,
        /// 0), so it is inserted and, with the OTA flag on, mirrored too. An exception ends the
        /// loop: rows inserted before it stay and the caller is not told.
        /// </summary>
        public void cloneKondition2RatePlanCode(int dLeistungId, string sRatePlanCode)
        {
            database db = null;
            FormDataHandler fdh = null;
            KonditionenStruct kds = null;

            try
            {
                db = new database(m_db.getConnectionString());
                string strSql = string.Format("select * from {0} where leistungid = {1} and rateplancode=''",
            TABLENAME,
            dLeistungId
            );
                fdh = new FormDataHandler(m_db.dtrSelectSQL(strSql));
                if (fdh.check())
                {
                    do
                    {
                        kds = new KonditionenStruct();
                        kds.Id = 0;
                        kds.Mandantid = (int)fdh.get("mandantid");
                        kds.Leistungid = (int)fdh.get("leistungid");
                        kds.Bereich = (string)fdh.get("bereich");
                        kds.Wert = (int)fdh.get("wert");
                        kds.Von = (DateTime)fdh.get("von");
                        kds.Bis = (DateTime)fdh.get("bis");
                        kds.RatePlanCode = sRatePlanCode;
                        save(kds, 0);

                    } while (fdh.next());
                }
            }
            catch (Exception e)
            {
            }
            finally
            {
                if (db != null)
                {
                    db.Close();
                }
            }
        }

        /// <summary>
        /// Returns each distinct von/bis pair of the leistung across all bereiche and
        /// rateplancodes. No order by is given, and the list is empty when nothing matches or an
        /// exception occurs.
        /// </summary>
        public List<KonditionZeitraumStruct> getZeitraueme(int dLeistungId)
        {
            database db = null;
            List<KonditionZeitraumStruct> listZR = new List<KonditionZeitraumStruct>();
            FormDataHandler fdh = null;

            try
            {
                db = new database(m_db.getConnectionString());
                string strSql = string.Format("select von,bis from {0} where leistungid = {1} group by von,bis",
            TABLENAME,
            dLeistungId
            );
                fdh = new FormDataHandler(m_db.dtrSelectSQL(strSql));
                if (fdh.check())
                {
                    do
                    {

                        listZR.Add(new KonditionZeitraumStruct(
                            (DateTime)fdh.get("von"),
                            (DateTime)fdh.get("bis")
                            )
                            );

                    } while (fdh.next());
                }
            }
            catch (Exception e)
            {
            }
            finally
            {
                if (db != null)
                {
                    db.Close();
                }
            }
            return listZR;
        }


        /// <summary>
        /// True only when the count for the leistung is 0, and a missing result gives false. The
        /// count is cast to int, so it must come back as an int.
        /// </summary>
        public bool need2create(int dLeistungid)
        {
            bool bRetVal = false;
            dbfield[] dbFields = m_db.aSelectSQL(string.Format(
                    "select count(*) as cnt from " + TABLENAME + " where leistungid = {0}",
                    dLeistungid));
            if (dbFields != null && dbFields.Length > 0)
            {
                bRetVal = ((int)dbFields[0].getValue()) <= 0;
            }
            return bRetVal;
        }



        public List<KonditionenStruct> getKonditionen(int dLeistungid, string sBereich, DateTime dtVon, DateTime dtBis, string rateplancode)
        {
            // Same query with VorausFrist rows kept.
            return getKonditionen(dLeistungid, sBereich, dtVon, dtBis, rateplancode, false);
        }

        public List<KonditionenStruct> getKonditionen(int dLeistungid, string sBereich, DateTime dtVon, DateTime dtBis, string rateplancode, bool bOhneVorausfrist)
        {
            List<KonditionenStruct> listKonds = new List<KonditionenStruct>();
            KonditionenStruct kds = null;
            FormDataHandler fdh = null;
            database db = null;
            string sSql = "";

            try
            {
                db = new database(m_db.getConnectionString());
                string sSuffix = " order by von,bis";
                // A non-null bereich limits the rows to that bereich. The OR-ed terms select rows
                // overlapping dtVon..dtBis: for days 10 to 20, a row from 5 to 25 matches through
                // the enclosing term and a row from 12 to 18 through von between. Dates are
                // written with ToShortDateString, the current culture's short pattern, so the
                // database must read that format.
                if (sBereich != null)
                {
                    sSql = string.Format("select p.* from {0} p where p.leistungid = {1} and bereich = '{2}' and (p.von between '{3}' and '{4}' or p.bis between '{3}' and '{4}' or (p.von < '{3}' and p.bis > '{4}') or (p.von > '{3}' and p.bis < '{4}'))",
                        TABLENAME, dLeistungid, sBereich.Replace("'", "''"), dtVon.ToShortDateString(), dtBis.ToShortDateString());
                }
                else
                {
                    // bOhneVorausfrist only takes effect when sBereich is null, and it drops the
                    // VorausFrist rows.
                    if (bOhneVorausfrist)
                    {
                        sSql = string.Format("select p.* from {0} p where p.leistungid = {1} and bereich <> 'VorausFrist' and (p.von between '{3}' and '{4}' or p.bis between '{3}' and '{4}' or (p.von < '{3}' and p.bis > '{4}') or (p.von > '{3}' and p.bis < '{4}'))",
                            TABLENAME, dLeistungid, sBereich, dtVon.ToShortDateString(), dtBis.ToShortDateString());
                    }
                    else
                    {
                        sSql = string.Format("select p.* from {0} p where p.leistungid = {1} and (p.von between '{3}' and '{4}' or p.bis between '{3}' and '{4}' or (p.von < '{3}' and p.bis > '{4}') or (p.von > '{3}' and p.bis < '{4}'))",
                            TABLENAME, dLeistungid, sBereich, dtVon.ToShortDateString(), dtBis.ToShortDateString());
                    }
                }
                string sSuffix2 = "";
                // A null rateplancode adds no filter, so every code is returned. An empty one
                // selects the general rows, and any other value selects that code.
                if (rateplancode != null)
                {
                    if (rateplancode.Length > 0)
                    {
                        sSuffix2 = string.Format(" and (rateplancode='{0}')", rateplancode.Replace("'", "''"));
                    }
                    else
                    {
                        sSuffix2 = " and (rateplancode='')";
                    }
                }
                fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql + sSuffix2 + sSuffix));
                if (!fdh.check()) // falls nicht für diesen Rateplancode definiert, holen wir die für den allgemeinen Rateplancode
                {
                    // The retry also runs when the first query had no code filter. A caller can
                    // spot a fallback result because RatePlanCode is empty on the returned rows.
                    sSuffix2 = " and (rateplancode='')";
                    fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql + sSuffix2 + sSuffix));
                }
                if (fdh.check())
                {
                    do
                    {
                        kds = new KonditionenStruct();
                        kds.Id = (int)fdh.get("id");
                        kds.Mandantid = (int)fdh.get("mandantid");
                        kds.Leistungid = (int)fdh.get("leistungid");
                        kds.Bereich = (string)fdh.get("bereich");
                        kds.Wert = (int)fdh.get("wert");
                        kds.Von = (DateTime)fdh.get("von");
                        kds.Bis = (DateTime)fdh.get("bis");
                        kds.RatePlanCode = (string)fdh.get("rateplancode");
                        listKonds.Add(kds);

                    } while (fdh.next());
                }
            }
            catch (Exception e)
            {
            }
            finally
            {
                if (db != null)
                {
                    db.Close();
                }
            }
            // On an exception, the rows read before it are returned, so a failure looks like a
            // short result.
            return listKonds;
        }

        public KonditionenStruct getKondition(int id)
        {
            // Stays null when no row has this id.
            KonditionenStruct kds = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(
                "select * from " + TABLENAME + " where id = " + id.ToString()
                ));

            if (fdh.check() == true)
            {
                kds = new KonditionenStruct();
                kds.Id = (int)fdh.get("id");
                kds.Mandantid = (int)fdh.get("mandantid");
                kds.Leistungid = (int)fdh.get("leistungid");
                kds.Bereich = (string)fdh.get("bereich");
                kds.Wert = (int)fdh.get("wert");
                kds.Von = (DateTime)fdh.get("von");
                kds.Bis = (DateTime)fdh.get("bis");
                kds.RatePlanCode = (string)fdh.get("rateplancode");
            }
            return kds;
        }


        public bool delete(int id)
        {
            // Removes the row outright, with no OTA mirroring.
            return m_db.execute(string.Format("delete from " + TABLENAME + " where id = {0}",
                id));
        }

        /// <summary>
        /// Works on a copy, spreads it over the full allowed range and inserts it with id 0,
        /// without the overlap handling.
        /// </summary>
        private bool init(KonditionenStruct newdata)
        {
            KonditionenStruct k = new KonditionenStruct(newdata);
            k.Von = new DateTime(2018, 1, 1);
            k.Bis = new DateTime(2100, 1, 1);
            return save(k, 0);
        }

        /// <summary>
        /// Applies newdata.Wert to the range Von..Bis by reshaping each stored row of the same
        /// leistung and bereich that overlaps it. newdata itself is never written: only the derived
        /// pieces in liSave are, so any part of the range that no row overlaps stays unset. Rows
        /// from init span the whole allowed range, so normally every day is covered. newdata.Von
        /// may be moved forward in the loop, which changes the caller's object.
        /// </summary>
        public bool save(KonditionenStruct newdata)
        {
            // "von" darf nicht < 2018 und "bis" nicht > 2100 sein
            if (newdata.Von.CompareTo(new DateTime(2018, 1, 1)) < 0)
            {
                return false;
            }
            if (newdata.Bis.CompareTo(new DateTime(2100, 1, 1)) > 0)
            {
                return false;
            }
            // A separate bean with its own connection does the reads. Without a code, listKond
            // holds the general rows.
            KonditionenBean kb = new KonditionenBean(m_db);
            List<KonditionenStruct> listKond = kb.getKonditionen(newdata.Leistungid, newdata.Bereich, newdata.Von, newdata.Bis, "");
            // Because getKonditionen falls back to general rows, the count below is 0 only when
            // neither code rows nor general rows overlap the range. Only then are all general rows
            // of the leistung copied under the code, and listKond is read again afterwards.
            if (newdata.RatePlanCode.Length > 0)
            {
                if (kb.getKonditionen(newdata.Leistungid, newdata.Bereich, newdata.Von, newdata.Bis, newdata.RatePlanCode).Count == 0)
                {
                    kb.cloneKondition2RatePlanCode(newdata.Leistungid, newdata.RatePlanCode);
                }
                listKond = kb.getKonditionen(newdata.Leistungid, newdata.Bereich, newdata.Von, newdata.Bis, newdata.RatePlanCode);
            }

            List<KonditionenStruct> liSave = new List<KonditionenStruct>();
            // Rows arrive ordered by von and bis. Once newdata.Von has been moved forward, later
            // rows are compared with the remaining range.
            foreach (KonditionenStruct k in listKond)
            {
                KonditionenStruct schnittKondition = null;
                // Exact match: the row keeps its range and takes the new Wert. For a general row
                // while a code is being saved, Id 0 turns the update into an insert of a copy
                // under the code, and the general row stays unchanged.
                if (newdata.Von.CompareTo(k.Von) == 0 && newdata.Bis.CompareTo(k.Bis) == 0)
                {
                    k.Wert = newdata.Wert;
                    if (!k.RatePlanCode.Equals(newdata.RatePlanCode))
                    {
                        k.Id = 0;
                        k.RatePlanCode = newdata.RatePlanCode;
                    }
                    liSave.Add(k);
                }
                else
                {
                    // Same start, for example stored days 1 to 30 with Wert 2 and new days 1 to 10
                    // with Wert 5: the row becomes 1 to 10 with Wert 5, and a new row 11 to 30
                    // keeps Wert 2.
                    if (newdata.Von.CompareTo(k.Von) == 0)
                    {

                        schnittKondition = new KonditionenStruct(k);
                        schnittKondition.Wert = newdata.Wert;
                        if (newdata.Bis.CompareTo(k.Bis) < 0)
                        {
                            schnittKondition.Bis = newdata.Bis;
                            if (!schnittKondition.RatePlanCode.Equals(newdata.RatePlanCode))
                            {
                                schnittKondition.Id = 0;
                                schnittKondition.RatePlanCode = newdata.RatePlanCode;
                            }
                            liSave.Add(schnittKondition);
                            schnittKondition = new KonditionenStruct(k);
                            // The tail keeps the old Wert and is inserted. It takes the new code
                            // only when one is given and otherwise keeps k's code.
                            schnittKondition.Von = newdata.Bis.AddDays(1);
                            schnittKondition.Id = 0;
                            if (newdata.RatePlanCode.Length > 0)
                            {
                                schnittKondition.RatePlanCode = newdata.RatePlanCode;
                            }
                            liSave.Add(schnittKondition);
                        }
                        else
                        {
                            // The new range reaches past this row: the whole row takes the new
                            // Wert, and newdata.Von moves to the day after k.Bis for the rows that
                            // follow.
                            schnittKondition.Bis = k.Bis;
                            if (!schnittKondition.RatePlanCode.Equals(newdata.RatePlanCode))
                            {
                                schnittKondition.Id = 0;
                                schnittKondition.RatePlanCode = newdata.RatePlanCode;
                            }
                            liSave.Add(schnittKondition);
                            newdata.Von = Util.cloneDate(k.Bis).AddDays(1);
                        }
                    }
                    else
                    {
                        // Earlier start, for example stored 10 to 30 with Wert 2 and new 5 to 20
                        // with Wert 7: a new row 5 to 10 with Wert 7 is inserted, k's row becomes
                        // 11 to 20 with Wert 7, and a new row 21 to 30 keeps Wert 2.
                        if (newdata.Von.CompareTo(k.Von) < 0)
                        {
                            schnittKondition = new KonditionenStruct(k);
                            schnittKondition.Von = Util.cloneDateTime(newdata.Von);
                            if (newdata.Bis.CompareTo(k.Bis) == 0)
                            {
                                // When both ranges end together, this single piece keeps k's Id
                                // and covers the new start through k.Bis, so k's row is widened
                                // instead of split.
                                schnittKondition.Bis = Util.cloneDateTime(k.Bis);
                            }
                            else
                            {
                                schnittKondition.Bis = Util.cloneDateTime(k.Von);
                                schnittKondition.Id = 0;
                            }
                            schnittKondition.Wert = newdata.Wert;
                            if (!schnittKondition.RatePlanCode.Equals(newdata.RatePlanCode))
                            {
                                schnittKondition.Id = 0;
                                schnittKondition.RatePlanCode = newdata.RatePlanCode;
                            }
                            liSave.Add(schnittKondition);
                            schnittKondition = new KonditionenStruct(k);
                            schnittKondition.Von = schnittKondition.Von.AddDays(1);
                            schnittKondition.Bis = Util.cloneDateTime(newdata.Bis);
                            schnittKondition.Wert = newdata.Wert;
                            if (!schnittKondition.RatePlanCode.Equals(newdata.RatePlanCode))
                            {
                                schnittKondition.Id = 0;
                                schnittKondition.RatePlanCode = newdata.RatePlanCode;
                            }
                            // The middle piece is needed only when the two ranges end on different
                            // days.
                            if (newdata.Bis.CompareTo(k.Bis) != 0)
                            {
                                liSave.Add(schnittKondition);
                            }
                            schnittKondition = new KonditionenStruct(k);
                            schnittKondition.Von = newdata.Bis.AddDays(1);
                            schnittKondition.Id = 0;
                            if (newdata.RatePlanCode.Length > 0)
                            {
                                schnittKondition.RatePlanCode = newdata.RatePlanCode;
                            }
                            // The tail exists only if the new range ends before k does.
                            if (newdata.Bis.CompareTo(k.Bis) < 0)
                            {
                                liSave.Add(schnittKondition);
                            }
                        }
                        else
                        {
                            // Later start, for example stored 1 to 30 with Wert 2 and new 10 to 20
                            // with Wert 5: k's row is cut to 1 to 9 and keeps Wert 2, a new row 10
                            // to 20 gets Wert 5, and a new row 21 to 30 keeps Wert 2.
                            if (newdata.Von.CompareTo(k.Von) > 0)
                            {
                                schnittKondition = new KonditionenStruct(k);
                                // Subtracting one day ends the kept head on the day before the new
                                // start.
                                schnittKondition.Bis = Util.cloneDateTime(newdata.Von).Subtract(new TimeSpan(1, 0, 0, 0));
                                if (!schnittKondition.RatePlanCode.Equals(newdata.RatePlanCode))
                                {
                                    schnittKondition.Id = 0;
                                    schnittKondition.RatePlanCode = newdata.RatePlanCode;
                                }
                                liSave.Add(schnittKondition);
                                schnittKondition = new KonditionenStruct(k);
                                schnittKondition.Wert = newdata.Wert;
                                schnittKondition.Von = newdata.Von;
                                schnittKondition.Id = 0;
                                if (newdata.Bis.CompareTo(k.Bis) < 0)
                                {
                                    schnittKondition.Bis = newdata.Bis;
                                    if (!schnittKondition.RatePlanCode.Equals(newdata.RatePlanCode))
                                    {
                                        schnittKondition.Id = 0;
                                        schnittKondition.RatePlanCode = newdata.RatePlanCode;
                                    }
                                    liSave.Add(schnittKondition);
                                    schnittKondition = new KonditionenStruct(k);
                                    schnittKondition.Von = newdata.Bis.AddDays(1);
                                    schnittKondition.Id = 0;
                                    if (newdata.RatePlanCode.Length > 0)
                                    {
                                        schnittKondition.RatePlanCode = newdata.RatePlanCode;
                                    }
                                    liSave.Add(schnittKondition);
                                }
                                else
                                {
                                    // The new range runs past k: the inserted piece ends at k.Bis,
                                    // and newdata.Von moves to the next day for the rows that
                                    // follow.
                                    schnittKondition.Bis = k.Bis;
                                    if (!schnittKondition.RatePlanCode.Equals(newdata.RatePlanCode))
                                    {
                                        schnittKondition.Id = 0;
                                        schnittKondition.RatePlanCode = newdata.RatePlanCode;
                                    }
                                    liSave.Add(schnittKondition);
                                    newdata.Von = Util.cloneDate(k.Bis).AddDays(1);
                                }
                            }
                        }
                    }
                }
            }

            // Every piece is saved even after a failure. The result is false if any write failed,
            // and earlier writes are not undone.
            bool bRetVal = true;
            foreach (KonditionenStruct kS in liSave)
            {
                // kS.Id decides the path: a kept Id updates that row, and 0 inserts a new one.
                if (!save(kS, kS.Id))
                {
                    bRetVal = false;
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Updates when id names an existing row and inserts otherwise. The inserted key is not
        /// written back to newdata.Id.
        /// </summary>
        public bool save(KonditionenStruct newdata, int id)
        {
            bool bRetVal = false;
            dbfield[] dbFields = null;
            KonditionenStruct existdata = null;
            if (id > 0)
            {
                existdata = getKondition(id);
            }
            if (existdata != null)
            {
                keytype[] keys = Util.getKeyField("id", id);
                dbFields = Util.getDbFields(7,
                    new string[] { "mandantid",
                "leistungid","bereich","von",
                "bis","wert","rateplancode"});
                dbFields[0].setValue(newdata.Mandantid);
                dbFields[1].setValue(newdata.Leistungid);
                dbFields[2].setValue(newdata.Bereich);
                dbFields[3].setValue(newdata.Von);
                dbFields[4].setValue(newdata.Bis);
                dbFields[5].setValue(newdata.Wert);
                dbFields[6].setValue(newdata.RatePlanCode);
                bRetVal = m_db.update(TABLENAME, dbFields, keys);
            }
            else
            {
                dbFields = Util.getDbFields(7,
                    new string[] { "mandantid",
                    "leistungid","bereich","von",
                    "bis","wert","rateplancode"});
                dbFields[0].setValue(newdata.Mandantid);
                dbFields[1].setValue(newdata.Leistungid);
                dbFields[2].setValue(newdata.Bereich);
                dbFields[3].setValue(newdata.Von);
                dbFields[4].setValue(newdata.Bis);
                dbFields[5].setValue(newdata.Wert);
                dbFields[6].setValue(newdata.RatePlanCode);
                bRetVal = m_db.save(TABLENAME, dbFields);
                id = m_db.getLastInsertedid();
            }
            // With the OTA flag on, each successful write is also passed to
            // OtaKonditionenBean.save with id 0. Its result does not affect the return value.
            if (bRetVal && Constants.OTA_KONDITIONEN_AKTIV)
            {
                OtaKonditionenBean okb = new OtaKonditionenBean(m_db);
                okb.save(newdata, 0);
            }
            return bRetVal;
        }

        public string getLastError()
        {
            // Reflects the most recent failure on this bean's own connection.
            return m_db.getLastError();
        }

    }


    /// <summary>
    /// Bundles one request for a date, leistungid, rateplancode and extId, with three Wert slots
    /// and a table of ids.
    /// </summary>
    public class KondReqStruct
    {
        public DateTime datum { get; set; }
        public int leistungid { get; set; }
        public string extId { get; set; }
        public string rateplancode { get; set; }
        public int anreiseWert { get; set; }
        public int abreiseWert { get; set; }
        public int mintageWert { get; set; }
        public Hashtable htIds { get; set; }

        /// <summary>
        /// The argument order is date, leistungid, rateplancode, extId. The three Wert fields start
        /// at -1, and htIds starts as an empty, non-null table.
        /// </summary>
        public KondReqStruct(DateTime d, int l, string rp, string ei)
        {
            this.datum = d;
            this.extId = ei;
            this.rateplancode = rp;
            this.leistungid = l;
            this.anreiseWert = -1;
            this.abreiseWert = -1;
            this.mintageWert = -1;
            this.htIds = new Hashtable();
        }
    }
}
