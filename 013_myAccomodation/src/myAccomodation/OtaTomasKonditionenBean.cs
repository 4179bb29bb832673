/*
 * Keeps the otaTomasKonditionen table, which holds dated int values for each hotel, invcode and
 * rate. It reads the rows waiting for transfer, marks transferred rows, and writes a new value so
 * that the Von–Bis ranges already stored for that key are split and rewritten around the new
 * range. save(KonditionenStruct, userId) spreads one value over every mapping row of its
 * Leistungid and hands each result to save(OtaTomasKonditionenStruct). That method reads the
 * overlapping rows through getKonditionen, plans the pieces in memory and writes each one through
 * save(struct, id). Every written piece gets status 0, the status the transfer queries select, and
 * setTransfered sets status 1 so those rows leave the next transfer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace myAccomodation
{
    public class OtaTomasKonditionenBean
    {
        /// <summary>
        /// The bean's own database object. It is opened in the constructor and closed only by the
        /// finalizer, and every query and write of this bean runs on it.
        /// </summary>
        private database m_db = null;

        private string TABLENAME = "otaTomasKonditionen";


        public OtaTomasKonditionenBean(database db)
        {
            // Only the connection string of the passed object is used, so the bean works on a
            // database object of its own.
            m_db = new database(db.getConnectionString());
        }

        ~OtaTomasKonditionenBean()
        {

            if (m_db != null) { m_db.Close(); }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, for example it's
        /// becomes it''s. Null stays null, and String.Format then renders it as an empty string,
        /// which gives hotelid = ''.
        /// </summary>
        private static string escape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Marks each listed row as transferred by setting status 1, which takes it out of the
        /// status = 0 selection of getOtaTomasKonditionen and getKonditionen2Transfer. Only the Id
        /// of each item is used. The lastchange text is built from the current date and time in the
        /// current culture's short date and long time formats, and one update statement runs per
        /// item.
        /// </summary>
        public void setTransfered(List<OtaTomasKonditionenStruct> list)
        {
            foreach (OtaTomasKonditionenStruct b in list)
            {
                m_db.execute(String.Format("update {0} set status=1,lastchange = '{2} {3}' where id = {1}", TABLENAME, b.Id, DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString()));
            }
        }


        /// <summary>
        /// Maps the current reader row to a struct by casting each column directly, so every column
        /// read here must hold a value of the cast type or the cast throws.
        /// </summary>
        private OtaTomasKonditionenStruct fill(FormDataHandler fdh)
        {
            return new OtaTomasKonditionenStruct() { Wert = (int)fdh.get("wert"), Bis = (DateTime)fdh.get("bis"), InvCode = (string)fdh.get("invcode"), HotelId = (string)fdh.get("hotelid"), Rate = (string)fdh.get("rate"), Id = (int)fdh.get("id"), Lastchange = (DateTime)fdh.get("lastchange"), Lastchangeuserid = (int)fdh.get("lastchangeuserid"), LeistungId = (int)fdh.get("leistungid"), Bereich = (string)fdh.get("bereich"), MandantId = (int)fdh.get("mandantid"), Status = (int)fdh.get("status"), Von = (DateTime)fdh.get("von") };
        }

        /// <summary>
        /// Returns one mandant's rows that are still at status 0, ordered by hotelid, invcode and
        /// rate so the rows of one key come together. Returns an empty list when no row matches.
        /// </summary>
        public List<OtaTomasKonditionenStruct> getOtaTomasKonditionen(int mandantId)
        {
            List<OtaTomasKonditionenStruct> list = new List<OtaTomasKonditionenStruct>();
            OtaTomasKonditionenStruct info = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where mandantId = " + mandantId.ToString() +" and status=0 order by hotelid,invcode,rate"));

            if (fdh.check()) do
                {
                    info = fill(fdh);
                    list.Add(info);

                } while (fdh.next());

            return list;
        }

        /// <summary>
        /// Loads a row by id whatever its status, or returns null when no row has that id.
        /// save(struct, id) uses it to choose between update and insert.
        /// </summary>
        public OtaTomasKonditionenStruct getOtaTomasKondition(int id)
        {
            OtaTomasKonditionenStruct info = null;

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));

            if (fdh.check())
            {
                info = fill(fdh);
            }

            return info;
        }

        /// <summary>
        /// Passes leistungid 0, so a non-zero mandantid filters by mandant and hotel. With
        /// mandantid 0 the query falls through to the hotelid-only filter.
        /// </summary>
        public List<OtaTomasKonditionenStruct> getKonditionen2TransferOnMandant(int mandantid, string hotelid,int selektor)
        {
            return getKonditionen2Transfer(mandantid, hotelid,0, selektor);
        }

        /// <summary>
        /// Builds a status-0 query in two steps. The first filter is mandantid when it is non-zero,
        /// else leistungid when it is non-zero, else hotelid alone, and hotelid applies in every
        /// case. The selektor then adds a bereich test. Example: mandantid 0, leistungid 7 and the
        /// MINTAGE selektor give status = 0 and leistungid = 7 and hotelid = '…' and (bereich =
        /// 'Mintage'). When both ids are non-zero, only mandantid is used.
        /// </summary>
        public List<OtaTomasKonditionenStruct> getKonditionen2Transfer(int mandantid, string hotelid,int leistungid, int selektor)
        {
            List<OtaTomasKonditionenStruct> list = new List<OtaTomasKonditionenStruct>();
            OtaTomasKonditionenStruct info = null;

            string sql = "";
            if (mandantid != 0)
            {
                sql = String.Format("select * from " + TABLENAME + " where status = 0 and mandantid = {0} and hotelid = '{1}'", mandantid, escape(hotelid));
            }
            else if (leistungid != 0)
            {
                sql = String.Format("select * from " + TABLENAME + " where status = 0 and leistungid = {0} and hotelid = '{1}'", leistungid, escape(hotelid));
            }
            else
            {
                sql = String.Format("select * from " + TABLENAME + " where status = 0 and hotelid = '{0}'",  escape(hotelid));

            }

            if (selektor == Constants.OTA_KONDITION_TRANSFER_ANABREISE)
            {
                sql +=  " and (bereich = 'Abreise' or bereich = 'Anreise')";
            }
            else if (selektor == Constants.OTA_KONDITION_TRANSFER_MINTAGE)
            {
                sql +=  " and (bereich = 'Mintage')";
            }
            else
            {
                // Any other selektor returns null rather than an empty list, and no query runs, so
                // callers must test for null.
                return null;
            }

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sql));

            if (fdh.check()) do
                {
                    list.Add(fill(fdh));

                } while (fdh.next());

            return list;
        }

        /// <summary>
        /// Spreads one value over every mapping row of its Leistungid. Each mapping's hotel,
        /// invcode and rate receive the range, which then goes through the overlap logic of
        /// save(OtaTomasKonditionenStruct). The result turns false when any mapping fails, but the
        /// remaining mappings are still saved. With no mappings nothing is written and true is
        /// returned.
        /// </summary>
        public bool save(KonditionenStruct newdata, int dUserId)
        {
            bool bRet = true;

            // A range whose Bis lies before today is skipped and counts as success.
            if (newdata.Bis.CompareTo(DateTime.Today) < 0) return true;

            OtaTomasMappingBean b = new OtaTomasMappingBean(m_db);
            List<OtaTomasMappingStruct> mappinglist = b.getMappingOnLeistungid(newdata.Leistungid);


            foreach (OtaTomasMappingStruct m in mappinglist)
            {
                OtaTomasKonditionenStruct d = new OtaTomasKonditionenStruct();

                d.Bereich = newdata.Bereich;
                d.Bis = newdata.Bis;
                d.Von = newdata.Von;
                // A range with Von after Bis is skipped without an error. The dates come from
                // newdata, so this test gives the same answer for every mapping: either all
                // mappings are saved or none.
                if (d.Von.CompareTo(d.Bis) <= 0)
                {
                    d.Id = 0;
                    d.Lastchange = DateTime.Now;
                    d.Lastchangeuserid = dUserId;
                    d.LeistungId = newdata.Leistungid;
                    d.MandantId = newdata.Mandantid;
                    d.Status = 0;
                    d.Wert = newdata.Wert;                   
                    d.InvCode = m.InvCode;
                    d.HotelId = m.HotelID;
                    d.Rate = m.Rate;

                    if (!save(d))
                    {
                        bRet = false;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// Returns the rows of one hotel, invcode, rate and Leistungid whose Von–Bis range touches
        /// dtVon–dtBis, ordered by von and then bis, and the loop in save depends on that order.
        /// The four tests catch a row that starts inside the range, ends inside it, strictly
        /// encloses it, or lies strictly inside it. For days 5–15, a row 10–20 matches by its von
        /// while a row 1–4 does not. Any exception is swallowed and the rows read so far are
        /// returned.
        /// </summary>
        public List<OtaTomasKonditionenStruct> getKonditionen(string hotelid, string invcode, string rate, int dLeistungid, string sBereich, DateTime dtVon, DateTime dtBis)
        {
            List<OtaTomasKonditionenStruct> konditionsList = new List<OtaTomasKonditionenStruct>();

            OtaTomasKonditionenStruct konditionen = null;

            FormDataHandler fdh = null;

            database db = null;

            string sql = "";
            try
            {
                db = new database(m_db.getConnectionString());

                if (sBereich != null)
                {


                    // The dates enter the SQL as short date strings of the current culture, so the
                    // between tests and comparisons work on the database's reading of that text.
                    sql = String.Format("select p.* from {0} p where p.hotelid = '{5}' and p.invcode='{6}' and p.rate='{7}' and p.leistungid = {1} and bereich = '{2}' and " +
                 "(p.von between '{3}' and '{4}' or p.bis between '{3}' and '{4}' or (p.von < '{3}' and p.bis > '{4}') or (p.von > '{3}' and p.bis < '{4}')) order by von,bis"
                 , TABLENAME, dLeistungid, escape(sBereich), dtVon.ToShortDateString(), dtBis.ToShortDateString(), escape(hotelid), escape(invcode), escape(rate));
                }
                else
                {
                    // The same query without the bereich test, so rows of every bereich are
                    // returned.
                    sql = String.Format("select p.* from {0} p where p.hotelid = '{5}' and p.invcode='{6}' and p.rate='{7}' and p.leistungid = {1} and " +
                "(p.von between '{3}' and '{4}' or p.bis between '{3}' and '{4}' or (p.von < '{3}' and p.bis > '{4}') or (p.von > '{3}' and p.bis < '{4}')) order by von,bis"
                , TABLENAME, dLeistungid, escape(sBereich), dtVon.ToShortDateString(), dtBis.ToShortDateString(), escape(hotelid), escape(invcode), escape(rate));
                }

                fdh = new FormDataHandler(m_db.dtrSelectSQL(sql));

                if (fdh.check()) do
                    {
                        konditionen = fill(fdh);

                        konditionsList.Add(konditionen);
                    } while (fdh.next());

            }
            catch (Exception)
            {
            }
            finally
            {
                if (db != null) { db.Close(); }
            }

            return konditionsList;
        }

        /// <summary>
        /// Seeds a key that has no overlapping row. It inserts a copy of newdata, under id 0,
        /// stretched over the whole span between the two bounds that
        /// save(OtaTomasKonditionenStruct) accepts. The reload in save then finds this row and
        /// splits it around the new range.
        /// </summary>
        private bool init(OtaTomasKonditionenStruct newdata)
        {

            OtaTomasKonditionenStruct neu = null;


            neu = new OtaTomasKonditionenStruct(newdata);
            neu.Von = new DateTime(2018, 1, 1);
            neu.Bis = new DateTime(2100, 1, 1);
            neu.Lastchange = DateTime.Now;

            return save(neu, 0);                           // 1. insert

        }

        /// <summary>
        /// Writes a new value for the Von–Bis range of one key. It first plans in memory the pieces
        /// the overlapping rows split into, then writes each piece: pieces that carry an existing
        /// row's id update that row, and pieces with id 0 are inserted. Rows are handled in von
        /// order. When the new range runs past a row's end, newdata.Von moves to the day after that
        /// end, so the next row sees only the rest; this changes the caller's object. Returns false
        /// when the range is out of bounds, the read reports an error, or any write fails.
        /// </summary>
        public bool save(OtaTomasKonditionenStruct newdata)
        {

            // The overlap reads go through a second bean with its own database object, while the
            // writes below use this bean's m_db.
            OtaTomasKonditionenBean bean = new OtaTomasKonditionenBean(m_db);

            List<OtaTomasKonditionenStruct> kondOld;

            // Ranges outside the span that init seeds are refused, so a seeded row always covers
            // any accepted range.
            if (newdata.Von < new DateTime(2018, 1, 1)) return false;
            if (newdata.Bis > new DateTime(2100, 1, 1)) return false;



            kondOld = bean.getKonditionen(newdata.HotelId, newdata.InvCode, newdata.Rate, newdata.LeistungId, newdata.Bereich,   newdata.Von, newdata.Bis);

            // A read that failed is not taken for "no overlap": nothing is written.
            if (bean.getLastError().Length > 0)
                return false;

            List<OtaTomasKonditionenStruct> kondSave = new List<OtaTomasKonditionenStruct>();

            OtaTomasKonditionenStruct kond = null;

            // With no overlapping row, a full-span row is seeded and read back so that the cases
            // below split it. Example: a first value 3 for days 5–15 seeds a full-span row with 3.
            // Case 4 then yields the lower bound to day 4 under the seeded id, plus days 5–15 and
            // day 16 to the upper bound as inserts, all with 3.
            if (kondOld.Count == 0)
            {
                init(newdata);
                kondOld = bean.getKonditionen(newdata.HotelId, newdata.InvCode, newdata.Rate,  newdata.LeistungId, newdata.Bereich,   newdata.Von, newdata.Bis);
            }

            // Fall 1 ----neuvon-------------neubis-------------
            //
            //           ---kondVon------------------kondBis----
            //
            foreach (OtaTomasKonditionenStruct cond in kondOld)
            {
                // Case 1, the same range: only the value changes, and it is written under the
                // row's id.
                if (newdata.Von == cond.Von && newdata.Bis == cond.Bis)
                {
                    cond.Wert = newdata.Wert;
                    kondSave.Add(cond);
                    continue;                                               // all is done
                }

                // Fall 2 --neuvon--------llll--------llll--------llll-----neubis----
                //
                //           -----------kondVon--------------------kondBis----
                //
                if (newdata.Von == cond.Von)
                {
                    // Case 2, the same start: the row keeps its id and takes the new value.
                    // Example: a row 10–20 with 2 and new data 10–15 with 5 give 10–15 with 5
                    // under the row's id and 16–20 with 2 inserted. New data 10–25 gives 10–20
                    // with 5 and moves newdata.Von to 21 for the next row.
                    kond = new OtaTomasKonditionenStruct(cond);
                    kond.Wert = newdata.Wert;

                    if (newdata.Bis < cond.Bis)
                    {
                        kond.Bis = newdata.Bis;
                        kondSave.Add(kond);
                        kond = new OtaTomasKonditionenStruct(cond);
                        kond.Von = newdata.Bis.AddDays(1);
                        kond.Id = 0;
                        kondSave.Add(kond);
                    }
                    else
                    {
                        kond.Bis = cond.Bis;
                        kondSave.Add(kond);
                        newdata.Von = Util.cloneDate(cond.Bis).AddDays(1);
                    }
                    continue;
                }

                // Fall 3 --neuvon--------llll--------llll--------llll----- / ----neubis------
                //
                //  ---kondVon-------------------------kondBis------------
                //
                if (newdata.Von < cond.Von)
                {
                    // The new range starts before the row. Example for a Bis inside the row: a row
                    // from the 10th to the 20th with value 2 and new data from the 5th to the 15th
                    // with value 5 give 5th–10th with 5 (insert), 11th–15th with 5 under the row's
                    // id, and 16th–20th with 2 (insert). New data ending on the 10th gives 5th–10th
                    // with 5 (insert) and 11th–20th with 2 under the row's id. New data reaching the
                    // row's end gives the row's id from the new Von to its end with 5, and
                    // newdata.Von moves past the row's end, as in case 2.
                    kond = new OtaTomasKonditionenStruct(cond);
                    kond.Von = Util.cloneDateTime(newdata.Von);

                    if (newdata.Bis >= cond.Bis)
                    {
                        kond.Bis = Util.cloneDateTime(cond.Bis);
                    }
                    else
                    {
                        kond.Bis = Util.cloneDateTime(cond.Von);
                        kond.Id = 0;
                    }
                    kond.Wert = newdata.Wert;
                    kondSave.Add(kond);

                    if (newdata.Bis >= cond.Bis)
                    {
                        newdata.Von = Util.cloneDate(cond.Bis).AddDays(1);
                        continue;
                    }

                    kond = new OtaTomasKonditionenStruct(cond);
                    kond.Von = kond.Von.AddDays(1);
                    kond.Bis = Util.cloneDateTime(newdata.Bis);
                    kond.Wert = newdata.Wert;
                    // When the new range ends on the row's first day, the middle piece would run
                    // backwards (Von after Bis), so it is left out.
                    if (newdata.Bis > cond.Von)
                    {
                        kondSave.Add(kond);
                    }

                    kond = new OtaTomasKonditionenStruct(cond);
                    kond.Von = newdata.Bis.AddDays(1);
                    // Exactly one of the middle and tail pieces keeps the row's id, so the row
                    // itself is rewritten and not left beside its replacements. The middle piece,
                    // copied from cond, keeps the id when it is added; otherwise the tail takes
                    // it.
                    kond.Id = newdata.Bis > cond.Von ? 0 : cond.Id;
                    kondSave.Add(kond);

                    continue;
                }

                // Fall 4 -------------llll--------llll--------llll--neuvon---llll-
                //
                // -------kondVon--------------------------kondBis------------
                //                                        
                if (newdata.Von > cond.Von)
                {
                    // Case 4, the new range starts inside the row: the part before newdata.Von
                    // keeps the row's id and its old value. Example: a row 1–20 with 2 and new
                    // data 10–15 with 5 give 1–9 with 2 under the row's id, then 10–15 with 5 and
                    // 16–20 with 2 as inserts. New data 10–25 gives 1–9 with 2 and 10–20 with 5,
                    // and moves newdata.Von to 21.
                    kond = new OtaTomasKonditionenStruct(cond);
                    kond.Bis = Util.cloneDateTime(newdata.Von).Subtract(new TimeSpan(1, 0, 0, 0));
                    kondSave.Add(kond);

                    kond = new OtaTomasKonditionenStruct(cond);
                    kond.Wert = newdata.Wert;
                    kond.Von = newdata.Von;
                    kond.Id = 0;
                    if (newdata.Bis < cond.Bis)
                    {
                        kond.Bis = newdata.Bis;
                        kondSave.Add(kond);
                        kond = new OtaTomasKonditionenStruct(cond);
                        kond.Von = newdata.Bis.AddDays(1);
                        kond.Id = 0;
                        kondSave.Add(kond);
                    }
                    else
                    {
                        kond.Bis = cond.Bis;
                        kondSave.Add(kond);
                        newdata.Von = Util.cloneDate(cond.Bis).AddDays(1);
                    }

                    continue;
                }

            }

            bool ret = true;
            // Every piece is stamped with the current time, newdata's user id and status 0, so it
            // is offered for transfer again. Each write stands alone: a failure only turns the
            // result to false, and the remaining pieces are still written.
            foreach (OtaTomasKonditionenStruct cond in kondSave)
            {

                cond.Lastchange = DateTime.Now;
                cond.Lastchangeuserid = newdata.Lastchangeuserid;
                cond.Status = 0;

                if (!save(cond, cond.Id))
                {
                    ret = false;
                }

            }

            return ret;
        }

        /// <summary>
        /// Updates the row with this id when id is positive and the row exists, and inserts
        /// otherwise, so id 0 or an unknown id always inserts. newdata.Id is not consulted, and the
        /// new row's id is not read back. The field array is filled by position, so each index must
        /// match its place in the column name list.
        /// </summary>
        public bool save(OtaTomasKonditionenStruct newdata, int id)
        {
            bool _ret = false;

            OtaTomasKonditionenStruct kon = null;

            if (id > 0)
            {
                kon = getOtaTomasKondition(id);
            }

            dbfield[] _stringfields = null;

            if (kon != null)
            {
                keytype[] kt = Util.getKeyField("id", id);

                _stringfields =
                    Util.getDbFields(12, new string[] { "mandantid", "hotelid", "invcode", "rate", "leistungid", "bereich", "von", "bis", "wert", "status", "lastchange", "lastchangeuserid" }, null);

                _stringfields[0].setValue(newdata.MandantId);
                _stringfields[1].setValue(newdata.HotelId);
                _stringfields[2].setValue(newdata.InvCode);
                _stringfields[3].setValue(newdata.Rate);


                _stringfields[4].setValue(newdata.LeistungId);
                _stringfields[5].setValue(newdata.Bereich);
                _stringfields[6].setValue(newdata.Von);
                _stringfields[7].setValue(newdata.Bis);
                _stringfields[8].setValue(newdata.Wert);
                _stringfields[9].setValue(newdata.Status);
                _stringfields[10].setValue(newdata.Lastchange);
                _stringfields[11].setValue(newdata.Lastchangeuserid);


                _ret = m_db.update(TABLENAME, _stringfields, kt);
            }
            else
            {
                _stringfields = Util.getDbFields(12, new string[] { "mandantid", "hotelid", "invcode", "rate", "leistungid", "bereich", "von", "bis", "wert", "status", "lastchange", "lastchangeuserid" }, null);

                _stringfields[0].setValue(newdata.MandantId);
                _stringfields[1].setValue(newdata.HotelId);
                _stringfields[2].setValue(newdata.InvCode);
                _stringfields[3].setValue(newdata.Rate);
                _stringfields[4].setValue(newdata.LeistungId);
                _stringfields[5].setValue(newdata.Bereich);
                _stringfields[6].setValue(newdata.Von);
                _stringfields[7].setValue(newdata.Bis);
                _stringfields[8].setValue(newdata.Wert);
                _stringfields[9].setValue(newdata.Status);
                _stringfields[10].setValue(newdata.Lastchange);
                _stringfields[11].setValue(newdata.Lastchangeuserid);

                _ret = m_db.save(TABLENAME, _stringfields);
            }

            return _ret;
        }

        /// <summary>
        /// Returns the last error text of this bean's own database object, not that of any other
        /// bean.
        /// </summary>
        public string getLastError()
        {
            return m_db.getLastError();
        }
    }
}
