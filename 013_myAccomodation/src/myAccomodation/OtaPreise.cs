/*
 * Builds and stores the prices that are passed on to external systems in the otaPreise table.
 * OtaPreiseStruct is one row, and its Key and Key2 strings identify a row by external id, period
 * and rate plan, with Key2 adding persons, ages and price. OtaPreiseBean.save(PreisStruct, ...)
 * turns one internal price into rows: for each price mapping of the service it adds the logie
 * price for each matching logie mapping, splits the period where that price changes, and for
 * Dirs21 can add rows for other person counts. New rows start with status 0; getOtaPreise and
 * getOtaPreise2 read only those, and setTransfered sets them to 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace myAccomodation
{
    public class OtaPreiseStruct
    {
        int id = 0;
        int mandantid = 0;
        string extSystem = "";
        string extId = "";
        string rateplancode = "";
        int leistungid = 0;
        /// <summary>
        /// The bean rejects a row whose Von is later than Bis, and its day splitting writes Bis as
        /// the last day of a segment.
        /// </summary>
        DateTime dtVon = DateTime.MinValue;
        DateTime dtBis = DateTime.MinValue;
        int dAnzPers = 0;
        int dAlterVon = 0;
        int dAlterBis = 0;
        double dblPreis = 0;
        /// <summary>
        /// Status 0 marks a row as not yet transferred; the bean's list reads filter on it and
        /// setTransfered sets it to 1.
        /// </summary>
        int status = 0;
        DateTime lastchange = DateTime.MinValue;
        int lastchangeuserid = 0;
        int arrangementid = 0;

        public OtaPreiseStruct()
        {
        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public int MandantId
        {
            get { return mandantid; }
            set { mandantid = value; }
        }
        public string ExtSystem
        {
            get { return extSystem; }
            set { extSystem = value; }
        }
        public string ExtId
        {
            get { return extId; }
            set { extId = value; }
        }

        public int LeistungId
        {
            get { return leistungid; }
            set { leistungid = value; }
        }

        public DateTime Von
        {
            get { return dtVon; }
            set { dtVon = value; }
        }

        public DateTime Bis
        {
            get { return dtBis; }
            set { dtBis = value; }
        }

        public int AnzPers
        {
            get { return dAnzPers; }
            set { dAnzPers = value; }
        }

        public int AlterVon
        {
            get { return dAlterVon; }
            set { dAlterVon = value; }
        }

        public int AlterBis
        {
            get { return dAlterBis; }
            set { dAlterBis = value; }
        }

        public double Preis
        {
            get { return dblPreis; }
            set { dblPreis = value; }
        }

        public int Status
        {
            get { return status; }
            set { status = value; }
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

        public string RatePlanCode
        {
            get { return rateplancode; }
            set { rateplancode = value; }
        }

        public int ArrangementId
        {
            get { return arrangementid; }
            set { arrangementid = value; }
        }

        /// <summary>
        /// Identifies a price by external id, period and rate plan code, leaving persons, ages and
        /// amount out. ToShortDateString follows the current culture, so the same period gives
        /// different key text under different cultures; ExtId A with plan R gives A|start date|end
        /// date|R.
        /// </summary>
        public string Key
        {
            get
            {
                return string.Format("{0}|{1}|{2}|{3}", ExtId, Von.ToShortDateString(), Bis.ToShortDateString(), RatePlanCode);
            }
        }

        /// <summary>
        /// Adds persons, age bounds and the price with two decimals, so rows that differ only in
        /// amount get different keys; Preis 12.5 is written as 12.50 under an English culture and
        /// 12,50 under a German one.
        /// </summary>
        public string Key2
        {
            get
            {
                return string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6:0.00}|{7}",
                    ExtId, Von.ToShortDateString(), Bis.ToShortDateString(), AnzPers, AlterVon, AlterBis, Preis, RatePlanCode);
            }
        }

    }

    public class OtaPreiseBean
    {
        /// <summary>
        /// Own database instance created from the caller's connection string and closed only by the
        /// finalizer; the helper beans in save receive this instance.
        /// </summary>
        private database m_db;
        private String TABLENAME = "otaPreise";

        public OtaPreiseBean(database db)
        {

            m_db = new database(db.getConnectionString());
        }
        ~OtaPreiseBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        /// <summary>
        /// Doubles single quotes for quoted SQL literals; null becomes the empty string, so a null
        /// system matches rows with an empty extSystem.
        /// </summary>
        private static string sqlEscape(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Sends one UPDATE per item, setting status 1 so getOtaPreise and getOtaPreise2 no longer
        /// return the row. Only Id is taken from each item; lastchange is written as text from the
        /// current culture's short date and long time.
        /// </summary>
        public void setTransfered(List<OtaPreiseStruct> list)
        {
            foreach (OtaPreiseStruct item in list)
            {

                m_db.execute(String.Format("update {0} set status=1,lastchange = '{2} {3}' where id = {1}", TABLENAME, item.Id, DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString()));
            }

        }

        /// <summary>
        /// Pending rows (status 0) for one mandantId and external system, in the SQL order by
        /// external id, rate plan, period, ages, persons and price; an empty list when none match.
        /// </summary>
        public List<OtaPreiseStruct> getOtaPreise(int mandantId, string extSystem)
        {
            List<OtaPreiseStruct> list = new List<OtaPreiseStruct>();
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where extSystem='" + sqlEscape(extSystem) + "' and mandantId = " + mandantId.ToString() + " and status=0 order by extId,rateplancode,von,bis,altervon,alterbis,anzpers,preis"));
            if (fdh.check())
            {
                do
                {
                    list.Add(get(fdh));
                } while (fdh.next());
            }

            return list;
        }

        /// <summary>
        /// Same query as getOtaPreise, grouped by ExtId. Each key's list keeps the SQL order of its
        /// rows, while the keys follow the dictionary's default string comparer; rows with ExtId A,
        /// A, B give A with two rows and B with one.
        /// </summary>
        public SortedDictionary<string, List<OtaPreiseStruct>> getOtaPreise2(int mandantId, string extSystem)
        {
            SortedDictionary<string, List<OtaPreiseStruct>> list = new SortedDictionary<string, List<OtaPreiseStruct>>();
            List<OtaPreiseStruct> tmplist = null;
            OtaPreiseStruct item = null;

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where extSystem='" + sqlEscape(extSystem) + "' and mandantId = " + mandantId.ToString() + " and status=0 order by extId,rateplancode,von,bis,altervon,alterbis,anzpers,preis"));
            if (fdh.check())
            {
                do
                {
                    item = get(fdh);
                    if (!list.ContainsKey(item.ExtId))
                    {
                        tmplist = new List<OtaPreiseStruct>();
                        tmplist.Add(item);
                        list.Add(item.ExtId, tmplist);
                    }
                    else
                    {
                        tmplist = list[item.ExtId];
                        tmplist.Add(item);
                    }

                } while (fdh.next());
            }

            return list;
        }

        /// <summary>
        /// Null when no row has this id; save(newdata, id) uses it to decide between update and
        /// insert.
        /// </summary>
        public OtaPreiseStruct getOtaPreis(int id)
        {
            OtaPreiseStruct newItem = null;

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (fdh.check())
            {
                newItem = get(fdh);
            }

            return newItem;
        }

        /// <summary>
        /// Maps the current row; each cast expects the column to arrive as exactly that type, so
        /// preis must be a double and von and bis must be DateTime.
        /// </summary>
        OtaPreiseStruct get(FormDataHandler fdh)
        {
            OtaPreiseStruct newItem = new OtaPreiseStruct();
            newItem.AlterBis = (int)fdh.get("alterbis");
            newItem.AlterVon = (int)fdh.get("altervon");
            newItem.AnzPers = (int)fdh.get("anzpers");
            newItem.Bis = (DateTime)fdh.get("bis");
            newItem.ExtId = (string)fdh.get("extId");
            newItem.RatePlanCode = (string)fdh.get("rateplancode");
            newItem.ExtSystem = (string)fdh.get("extSystem");
            newItem.Id = (int)fdh.get("id");
            newItem.Lastchange = (DateTime)fdh.get("lastchange");
            newItem.Lastchangeuserid = (int)fdh.get("lastchangeuserid");
            newItem.LeistungId = (int)fdh.get("leistungid");
            newItem.MandantId = (int)fdh.get("mandantid");
            newItem.Preis = (double)fdh.get("preis");
            newItem.Status = (int)fdh.get("status");
            newItem.Von = (DateTime)fdh.get("von");
            newItem.ArrangementId = (int)fdh.get("arrangementid");

            return newItem;
        }

        /// <summary>
        /// Passes id 0, so this always inserts a new row.
        /// </summary>
        public bool save(OtaPreiseStruct newdata)
        {
            return save(newdata, 0);
        }

        /// <summary>
        /// Turns one internal price into otaPreise rows. It returns false if any of its direct row
        /// writes fails and true otherwise, including when nothing is written. Rows go through
        /// save(preis, 0), so each call adds rows and never updates earlier ones.
        /// bDRATATRARecalcMode limits the work to DRATATRA mappings. bPersonExtends false limits it
        /// to Dirs21 mappings and turns the person expansion off, which is how the expansion calls
        /// this method for its variants.
        /// </summary>
        public bool save(PreisStruct newdata, int dUserId, bool bDRATATRARecalcMode, bool bPersonExtends = true)
        {
            // A zero amount is accepted but writes nothing.
            if (newdata.Betrag == 0)
            {
                return true;
            }

            // Only Anznaechte 0 or 1 is processed; any other count returns true without writing.
            if (newdata.Anznaechte < 0 || newdata.Anznaechte > 1)
            {
                return true;
            }

            ParameterBean pb = new ParameterBean(m_db);
            // A EvlerexOTAPreise value of "2" leaves out Evlerex mappings. A missing parameter or
            // any other value keeps them.
            ParameterStruct pars = pb.get("EvlerexOTAPreise");
            bool bEvlerex = true;
            if (pars != null)
            {
                if (pars.Wert.Equals("2"))
                    bEvlerex = false;
            }

            OtaPreiseStruct preis = new OtaPreiseStruct();

            // Only ever set to false, by a failed direct save, so a later success does not clear
            // an earlier failure.
            bool result = true;

            ArrangementBean arrBean = new ArrangementBean(m_db);
            ArrangementStruct arrangement = arrBean.getArrangement(newdata.Arrangementid);
            // An unknown arrangement writes nothing and returns true.
            if (arrangement != null)
            {
                if (arrangement.Ota == 0)       // Aranbgement not send to OTA
                {
                    return true;
                }

                // When the arrangement has a child age range, only single-person prices are passed
                // on; Anzpers 2 with ages 2 to 12 returns at once.
                if (arrangement.KindalterVon != 0 || arrangement.KindalterBis != 0)
                {
                    if (newdata.Anzpers > 1)
                    {
                        return true;
                    }
                }

                // preis is one template reused for every row this call writes; ExtId, ExtSystem,
                // RatePlanCode, Preis, Von and Bis are overwritten per row and restored from the
                // copies below.
                preis.AlterVon = arrangement.KindalterVon;
                preis.AlterBis = arrangement.KindalterBis;
                preis.AnzPers = newdata.Anzpers;
                preis.Bis = newdata.Bis;
                preis.Von = newdata.Von;
                preis.Lastchange = System.DateTime.Now;
                preis.Lastchangeuserid = dUserId;
                preis.LeistungId = newdata.Leistungid;
                preis.MandantId = newdata.Mandantid;
                preis.Preis = newdata.Betrag;
                preis.Status = 0;
                preis.Id = 0;
                preis.ArrangementId = newdata.Arrangementid;
                #region MappingPrice
                OtaMappingBean mapPriceBean = new OtaMappingBean(m_db);
                OtaMappingLogiesBean mapLogieBean = new OtaMappingLogiesBean(m_db);
                LogieBean logieBean = new LogieBean(m_db);
                PreisgruppenBean pgBean = new PreisgruppenBean(m_db);

                // Price mappings of the service; each one that passes the filters below yields its
                // own set of rows.
                List<OtaMappingStruct> list = mapPriceBean.getMappingOnLeistungid(preis.LeistungId);
                // Original period and amount, kept because preis.Von, preis.Bis and preis.Preis
                // change while segments are written and must be reset before the next logie or
                // mapping.
                DateTime dtVon = Util.cloneDate(preis.Von);
                DateTime dtBis = Util.cloneDate(preis.Bis);
                double basePrice = preis.Preis;
                // Person variant prices already saved in this call; each is saved for all mappings at once.
                HashSet<string> expandedPrices = new HashSet<string>();

                foreach (OtaMappingStruct map in list)
                {
                    if (map != null)
                    {
                        // In nested expansion calls only Dirs21 mappings pass this filter.
                        if (!bPersonExtends
                            && !map.ExtSystem.Equals("Dirs21"))
                        {
                            continue;
                        }
                        if (bDRATATRARecalcMode && !map.ExtSystem.Equals("DRATATRA"))
                        {
                            continue;
                        }
                        if (!bEvlerex && map.ExtSystem.Equals("Evlerex"))
                        {
                            continue;
                        }

                        preis.ExtId = map.ExtId;
                        preis.ExtSystem = map.ExtSystem;
                        // Reset so a mapping without logie mappings writes its row with an empty
                        // rate plan code.
                        preis.RatePlanCode = "";

                        preis.Von = Util.cloneDate(dtVon);
                        preis.Bis = Util.cloneDate(dtBis);
                        //Get all mapping for this logie add check every logie
                        //maybe we have to calc more prices, because logie has different prices in the year
                        
                        List<OtaMappingLogiesStruct> listLogie = mapLogieBean.getList(map.ExtSystem);
                        // listLogie holds every logie mapping of the external system, not only
                        // those of this service; each one is checked against the price group
                        // below.
                        if (listLogie != null && listLogie.Count > 0)
                        {
                            foreach (OtaMappingLogiesStruct mapLogie in listLogie)
                            {
                                LogieStruct logie = logieBean.getLogie(mapLogie.LogieId);
                                PreisgruppeStruct pg = pgBean.getGruppe(mapLogie.Preisegruppeid);
                                // Only logie mappings in the price's own price group are used; the
                                // others leave preis untouched.
                                if (newdata.Preisgruppeid != pg.Id)
                                {
                                    continue;
                                }
                                // A mapping whose logie is not found writes nothing; preis is
                                // still reset after this block.
                                if (logie != null)
                                {
                                    // The logie mapping's external id becomes the row's rate plan
                                    // code.
                                    preis.RatePlanCode = mapLogie.ExtId;

                                    // The day price is the sum of the logie's two price lookups.
                                    // Only the first and last day are compared, so a change in
                                    // between with equal ends still takes the single-row path.
                                    double tmpBasePrice = logie.getPreis1(preis.Von) + logie.getPreis2(preis.Von);
                                    double tmpEndPrice = logie.getPreis1(preis.Bis) + logie.getPreis2(preis.Bis);

                                    if (tmpBasePrice == tmpEndPrice)
                                    {
                                        // Row amount is the base amount plus the day price per
                                        // person; amount 20, a day price of 50 + 10 and 2 persons
                                        // give 20 + 60 * 2 = 140.
                                        preis.Preis = preis.Preis + tmpBasePrice * preis.AnzPers;

                                        if (!this.save(preis, 0))
                                        {
                                            result = false;
                                        } else
                                        {
                                            // After a row for a Dirs21 mapping without child ages
                                            // is written, the service's other adult counts are
                                            // fetched for the same period and saved through a
                                            // nested call with bPersonExtends false, which does
                                            // not expand again. Persons run from MinErw, or 1 when
                                            // MinErw is 0 or less, up to MaxErw and skip AnzPers;
                                            // MinErw 0, MaxErw 3 and AnzPers 2 give 1 and 3.
                                            if (bPersonExtends
                                                && map.ExtSystem.Equals("Dirs21")
                                                && preis.AlterVon == 0
                                                && preis.AlterBis == 0)
                                            {
                                                LeistungBean bean = new LeistungBean(m_db);
                                                PreisBean prBean = new PreisBean(m_db);
                                                LeistungStruct leistung = bean.getLeistung(preis.LeistungId);
                                                int anzpers = preis.AnzPers;
                                                if (leistung != null)
                                                {
                                                    for (int pers = leistung.MinErw > 0 ? leistung.MinErw : 1; pers <= leistung.MaxErw; pers++)
                                                    {
                                                        if (pers == anzpers)
                                                        {
                                                            continue;
                                                        }

                                                        List<PreisStruct> lP = prBean.getPreise(newdata.Preisgruppeid, newdata.Leistungid, newdata.Anznaechte, preis.Von, preis.Bis, pers, newdata.Arrangementid);
                                                        foreach (PreisStruct pP in lP)
                                                        {
                                                            // The key Anzpers|Von|Bis|Betrag skips variants this
                                                            // call already saved; the nested call's return value
                                                            // does not change result.
                                                            if (expandedPrices.Add(String.Format("{0}|{1}|{2}|{3}", pP.Anzpers, pP.Von, pP.Bis, pP.Betrag)))
                                                                save(pP, dUserId, bDRATATRARecalcMode, false);
                                                        }
                                                    }
                                                }
                                            }

                                        }
                                        // Reset because the amount is added into preis.Preis;
                                        // without it the next logie would add its price on top of
                                        // this row's total.
                                        preis.Preis = basePrice;
                                    }
                                    else
                                    {
                                        // First and last day prices differ: walk the days and
                                        // write one row per run of equal day prices. startDt holds
                                        // the first day of the current run and tmpBasePrice its
                                        // day price.
                                        DateTime startDt = DateTime.MinValue;
                                        double otherBaseprice = 0.0;

                                        // With base 20 and 2 persons, days 1 to 3 at 60 and days 4
                                        // to 5 at 70 write days 1 to 3 at 140 when day 4 is
                                        // reached, and the tail after the loop writes days 4 to 5
                                        // at 160.
                                        foreach (DateTime day in Util.EachDay(dtVon, dtBis))
                                        {
                                            // MinValue means no day has been seen yet, so the
                                            // first day opens the first run.
                                            if (startDt.Equals(DateTime.MinValue))
                                            {
                                                startDt = Util.cloneDate(day);
                                            }
                                            otherBaseprice = logie.getPreis1(day) + logie.getPreis2(day);
                                            if (otherBaseprice != tmpBasePrice)
                                            {
                                                // Closes the run with the price it had, not with the
                                                // new day's price.
                                                preis.Preis = preis.Preis + tmpBasePrice * preis.AnzPers;
                                                preis.Von = Util.cloneDate(startDt);
                                                // The segment ends the day before the changed day,
                                                // and the next one starts on the changed day.
                                                // Example: a change on day 6 writes days 1 to 5 and
                                                // starts the next segment on day 6.
                                                preis.Bis = day.Subtract(new TimeSpan(1, 0, 0, 0));

                                                if (!this.save(preis, 0))
                                                {
                                                    result = false;
                                                } else
                                                {
                                                    if (bPersonExtends
                                                        && map.ExtSystem.Equals("Dirs21")
                                                        && preis.AlterVon == 0
                                                        && preis.AlterBis == 0)
                                                    {
                                                        LeistungBean bean = new LeistungBean(m_db);
                                                        PreisBean prBean = new PreisBean(m_db);
                                                        LeistungStruct leistung = bean.getLeistung(preis.LeistungId);
                                                        int anzpers = preis.AnzPers;
                                                        if (leistung != null)
                                                        {
                                                            for (int pers = leistung.MinErw > 0 ? leistung.MinErw : 1; pers <= leistung.MaxErw; pers++)
                                                            {
                                                                if (pers == anzpers)
                                                                {
                                                                    continue;
                                                                }

                                                                List<PreisStruct> lP = prBean.getPreise(newdata.Preisgruppeid, newdata.Leistungid, newdata.Anznaechte, preis.Von, preis.Bis, pers, newdata.Arrangementid);
                                                                foreach (PreisStruct pP in lP)
                                                                {
                                                                    if (expandedPrices.Add(String.Format("{0}|{1}|{2}|{3}", pP.Anzpers, pP.Von, pP.Bis, pP.Betrag)))
                                                                        save(pP, dUserId, bDRATATRARecalcMode, false);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }      
                                                // The changed day opens the next run with its own
                                                // price, and the amount goes back to the base for
                                                // that run.
                                                startDt = Util.cloneDate(day);
                                                tmpBasePrice = otherBaseprice;
                                                preis.Preis = basePrice;
                                            }
                                        }
                                        // Writes the last run, which no later price change closes.
                                        // otherBaseprice is the last day's price, equal to
                                        // tmpBasePrice here because no change followed it.
                                        if (startDt.CompareTo(dtBis) <= 0)
                                        {
                                            preis.Preis = preis.Preis + otherBaseprice * preis.AnzPers;
                                            preis.Von = Util.cloneDate(startDt);
                                            preis.Bis = Util.cloneDate(dtBis);

                                            if (!this.save(preis, 0))
                                            {
                                                result = false;
                                            } else
                                            {
                                                if (bPersonExtends
                                                    && map.ExtSystem.Equals("Dirs21")
                                                    && preis.AlterVon == 0
                                                    && preis.AlterBis == 0)
                                                {
                                                    LeistungBean bean = new LeistungBean(m_db);
                                                    PreisBean prBean = new PreisBean(m_db);
                                                    LeistungStruct leistung = bean.getLeistung(preis.LeistungId);
                                                    int anzpers = preis.AnzPers;
                                                    if (leistung != null)
                                                    {
                                                        for (int pers = leistung.MinErw > 0 ? leistung.MinErw : 1; pers <= leistung.MaxErw; pers++)
                                                        {
                                                            if (pers == anzpers)
                                                            {
                                                                continue;
                                                            }

                                                            List<PreisStruct> lP = prBean.getPreise(newdata.Preisgruppeid, newdata.Leistungid, newdata.Anznaechte, preis.Von, preis.Bis, pers, newdata.Arrangementid);
                                                            foreach (PreisStruct pP in lP)
                                                            {
                                                                if (expandedPrices.Add(String.Format("{0}|{1}|{2}|{3}", pP.Anzpers, pP.Von, pP.Bis, pP.Betrag)))
                                                                    save(pP, dUserId, bDRATATRARecalcMode, false);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                    }
                                }
                                // Restores the template for the next logie mapping, also after a
                                // skipped price group or a missing logie.
                                preis.Preis = basePrice;
                                preis.Von = Util.cloneDate(dtVon);
                                preis.Bis = Util.cloneDate(dtBis);
                            }
                        } else
                        {
                            // No logie mappings for the system: one row for the whole period with
                            // the plain amount and no logie price added.
                            if (!this.save(preis, 0))
                            {
                                result = false;
                            } else
                            {
                                if (bPersonExtends 
                                    && map.ExtSystem.Equals("Dirs21")
                                    && preis.AlterVon == 0
                                    && preis.AlterBis == 0)
                                {
                                    LeistungBean bean = new LeistungBean(m_db);
                                    PreisBean prBean = new PreisBean(m_db);
                                    LeistungStruct leistung = bean.getLeistung(preis.LeistungId);
                                    int anzpers = preis.AnzPers;
                                    // Without the service record this mapping gets no person
                                    // variants, and the loop moves on to the next mapping.
                                    if (leistung == null)
                                    {
                                        continue;
                                    }

                                    for (int pers = leistung.MinErw > 0 ? leistung.MinErw : 1; pers <= leistung.MaxErw; pers++)
                                    {
                                        if (pers == anzpers)
                                        {
                                            continue;
                                        }

                                        List<PreisStruct> lP = prBean.getPreise(newdata.Preisgruppeid, newdata.Leistungid, newdata.Anznaechte, preis.Von, preis.Bis, pers, newdata.Arrangementid);
                                        foreach (PreisStruct pP in lP)
                                        {
                                            if (expandedPrices.Add(String.Format("{0}|{1}|{2}|{3}", pP.Anzpers, pP.Von, pP.Bis, pP.Betrag)))
                                                save(pP, dUserId, bDRATATRARecalcMode, false);
                                        }
                                    }
                                }
                            }
                        }
                    }


                }
            }
            #endregion
            return result;
        }

        /// <summary>
        /// Writes one row: updates the row with this id when id &gt; 0 and that row exists,
        /// otherwise inserts. The new row's id is not read back. Returns false without touching the
        /// table when Von is later than Bis, e.g. Von 5 March and Bis 1 March. The fifteen names
        /// and indices 0 to 14 must stay aligned in both branches.
        /// </summary>
        public bool save(OtaPreiseStruct newdata, int id)
        {

            bool bResult = false;
            dbfield[] dbFields = null;

            if (newdata.Von.CompareTo(newdata.Bis) > 0)
            {
                return bResult;
            }
            
            OtaPreiseStruct data = null;
            if (id > 0)
            {
                data = this.getOtaPreis(id);
            }

            if (data != null)
            {
                keytype[] keyFields = Util.getKeyField("id", id);
                dbFields = Util.getDbFields(15, "mandantid", "extSystem", "extId", "leistungid", "von", "bis", "anzpers", "altervon", "alterbis", "preis", "status", "lastchange", "lastchangeuserid", "rateplancode", "arrangementid");
                dbFields[0].setValue(newdata.MandantId);
                dbFields[1].setValue(newdata.ExtSystem);
                dbFields[2].setValue(newdata.ExtId);
                dbFields[3].setValue(newdata.LeistungId);
                dbFields[4].setValue(newdata.Von);
                dbFields[5].setValue(newdata.Bis);
                dbFields[6].setValue(newdata.AnzPers);
                dbFields[7].setValue(newdata.AlterVon);
                dbFields[8].setValue(newdata.AlterBis);
                dbFields[9].setValue(newdata.Preis);
                dbFields[10].setValue(newdata.Status);
                dbFields[11].setValue(newdata.Lastchange);
                dbFields[12].setValue(newdata.Lastchangeuserid);
                dbFields[13].setValue(newdata.RatePlanCode);
                dbFields[14].setValue(newdata.ArrangementId);
                bResult = m_db.update(TABLENAME, dbFields, keyFields);
            }
            else
            {
                dbFields = Util.getDbFields(15, "mandantid", "extSystem", "extId", "leistungid", "von", "bis", "anzpers", "altervon", "alterbis", "preis", "status", "lastchange", "lastchangeuserid", "rateplancode", "arrangementid");
                dbFields[0].setValue(newdata.MandantId);
                dbFields[1].setValue(newdata.ExtSystem);
                dbFields[2].setValue(newdata.ExtId);
                dbFields[3].setValue(newdata.LeistungId);
                dbFields[4].setValue(newdata.Von);
                dbFields[5].setValue(newdata.Bis);
                dbFields[6].setValue(newdata.AnzPers);
                dbFields[7].setValue(newdata.AlterVon);
                dbFields[8].setValue(newdata.AlterBis);
                dbFields[9].setValue(newdata.Preis);
                dbFields[10].setValue(newdata.Status);
                dbFields[11].setValue(newdata.Lastchange);
                dbFields[12].setValue(newdata.Lastchangeuserid);
                dbFields[13].setValue(newdata.RatePlanCode);
                dbFields[14].setValue(newdata.ArrangementId);
                bResult = m_db.save(TABLENAME, dbFields);
            }

            return bResult;
        }
        
        /// <summary>
        /// Returns the last error recorded by this bean's own database instance, not by the
        /// instance passed to the constructor.
        /// </summary>
        public string getLastError()
        {
            return m_db.getLastError();
        }
    }
}
